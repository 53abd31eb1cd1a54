/*
 * Drives a charged dash attack as a resumable coroutine step machine. Begin puts the character
 * into the "cAttack2" attack, plays the ring effect and waits 0.2 seconds; each resume then runs
 * one hit pass and waits 0.3 seconds. Resumes stop as soon as the character leaves that attack, so
 * other commands can cut the dash short.
 */
using UnityEngine;

public partial class ChampionMount : MonoBehaviour {
	internal sealed partial class dwf : Boo.Lang.GenericGenerator<WaitForSeconds> {
		internal sealed partial class dwg : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator {
			/// <summary>
			/// The state chooses the step: the default case starts the attack, 2 is the first hit
			/// with the counter reset, 3 is each later hit, and 1 is finished.
			/// </summary>
			public override bool MoveNext() {
				switch (_state) {
				case 1:
					return false;
				case 2:
					if (!IsRunningCAttack2()) {
						return false;
					}
					alat = 0;
					return NextHit();
				case 3:
					if (!IsRunningCAttack2()) {
						return false;
					}
					alat++;
					return NextHit();
				default:
					return Begin();
				}
			}

			private bool IsRunningCAttack2() {
				return albc.mChar.actionState == "attack" && albc.mChar.myCommand == "cAttack2";
			}

			private bool Begin() {
				albc.chargeStartTime = 0f;
				if (albc.chargeRing != null) {
					UnityEngine.Object.Destroy(albc.chargeRing);
				}
				albc.mChar.actionState = "attack";
				albc.mChar.actionTime = Time.time;
				albc.mChar.myCommand = "cAttack2";
				albc.mChar.addTimeOut("cAttack", albc.mChar.agiAdjust(30.0f));
				albc.transform.position = alaz;
				albc.transform.LookAt((alaz + Math.vFlat(alba)));
				albc.animation.CrossFade("cAttack", 0.2f);
				albc.animation.wrapMode = WrapMode.Loop;
				albc.mChar.vMovement = albc.transform.forward;
				albc.mChar.moveSpeed = 10f;
				if (albc.cAttack2RingPrefab == null) {
					albc.cAttack2RingPrefab = ((GameObject)(Resources.Load("GameAssets/Characters/Mounts/ChampionMount/Effects/cAttack2_ring", typeof(GameObject))));
				}
				if (albc.cAttack2RingPrefab != null) {
					albc.mChar.createEffect(albc.cAttack2RingPrefab, albc.transform.position, albc.transform.rotation);
				}
				else {
					Debug.LogError("Cannot find cAttack2_ring effect");
				}
				// Motion blur is added only when this mount is the local player's object.
				if (albc.gameObject == Game.mPlayer && albc.mCameraEffect != null) {
					albc.mCameraEffect.AddMotionBlur(5.0f, 2.0f, 2.0f, new Vector4(0.5f, 0.5f, 0.0f, 0.0f), "burstMask", new Vector4(0.0f, 0.2f, albb, 0.2f));
				}
				return Yield(2, new WaitForSeconds(0.2f));
			}

			private bool NextHit() {
				// The attack ends once albb * 3 hit passes have run; for example, with albb = 2,
				// passes run for alat 0 to 5, about 0.3 seconds apart.
				if (alat >= albb * 3) {
					if (IsRunningCAttack2()) {
						albc.mChar.actionState = "standby";
						albc.mChar.actionTime = Time.time;
						albc.mChar.myCommand = "none";
						// Copies of the mount owned by other clients take on the final pose, so
						// they do not move back toward an older network position.
						if (!albc.mChar.isMine) {
							albc.mChar.nPosition = albc.transform.position;
							albc.mChar.oPosition = albc.transform.position;
							albc.mChar.nDirection = albc.transform.forward;
						}
					}
					YieldDefault(1);
					return false;
				}
				// Only the owning client finds targets and sends hit events.
				if (albc.mChar.isMine) {
					// The mask subtracts the bit of the mount's own layer from a fixed constant.
					alau = 130816 - (1 << albc.gameObject.layer);
					alav = Damage.FindRecTarget(albc.transform.position, albc.transform.forward, 2.0f, 2.0f, 3.0f, 3.0f, alau);
					alay = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(alav);
					while (alay.MoveNext()) {
						object item = alay.Current;
						if (!(item is GameObject)) {
							item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(GameObject));
						}
						alaw = (GameObject)item;
						if (albc.mChar.hit(41, alaw, 400, 4, 0, 2f * albc.transform.forward) != 0) {
							alax = alaw.collider.ClosestPointOnBounds(albc.transform.position + (2.0f * Vector3.up));
							UnityScript.Lang.UnityRuntimeServices.Update(alay, alaw);
							albc.RPC_cAttack_hit(alax, albc.transform.forward, 0);
							albc.ActionEvent("RPC_cAttack_hit", alax, albc.transform.forward, 0);
						}
					}
				}
				// Later passes resume in state 3, which adds one to the counter.
				return Yield(3, new WaitForSeconds(0.3f));
			}
		}
	}
}
