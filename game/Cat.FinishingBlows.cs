using UnityEngine;
using System.Collections;

public partial class Cat : MonoBehaviour
{
	internal sealed partial class DeltaStrikeGenerator : Boo.Lang.GenericGenerator<WaitForSeconds> {
		internal Vector3 tjj;
		internal Vector3 tjk;
		internal int tjl;
		internal Cat tjm;
		public DeltaStrikeGenerator(Vector3 mPos, Vector3 tDir, int sLv, Cat self_) {
			tjj = mPos;
			tjk = tDir;
			tjl = sLv;
			tjm = self_;
		}
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() {
			return new DeltaStrikeEnumerator(tjj, tjk, tjl, tjm);
		}
		internal sealed partial class DeltaStrikeEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator {
			internal CameraEffect tjn;
			internal int tjo;
			internal UnityScript.Lang.Array tjp;
			internal CharacterControl tjq;
			internal GameObject tjr;
			internal System.Collections.IEnumerator tjs;
			internal GameObject tjt;
			internal System.Collections.IEnumerator tju;
			internal RaycastHit tjv;
			internal Vector3 tjw;
			internal Quaternion tjx;
			internal Vector3 tjy;
			internal Quaternion tjz;
			internal GameObject tka;
			internal System.Collections.IEnumerator tkb;
			internal GameObject tkc;
			internal int tkd;
			internal GameObject tke;
			internal System.Collections.IEnumerator tkf;
			internal GameObject tkg;
			internal System.Collections.IEnumerator tkh;
			internal Vector3 tki;
			internal Vector3 tkj;
			internal int tkk;
			internal Cat tkl;
			public DeltaStrikeEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Cat self_) {
				tki = mPos;
				tkj = tDir;
				tkk = sLv;
				tkl = self_;
			}
			private System.Collections.Generic.IEnumerator<WaitForSeconds> routine;
			public override bool MoveNext() {
				// The body runs lazily on the first MoveNext; each value it yields is passed
				// through Yield.
				if (routine == null) routine = Run();
				if (routine.MoveNext()) return Yield(2, routine.Current);
				return false;
			}
			private System.Collections.Generic.IEnumerator<WaitForSeconds> Run() {
				tkl.mChar.actionState = "attack";
				tkl.mChar.actionTime = Time.time;
				tkl.mChar.myCommand = "deltaStrike";
				// With tkk = 1 this asks agiAdjust for 120 before agility scaling.
				tkl.mChar.addTimeOut("deltaStrike", tkl.mChar.agiAdjust((float)(60 + tkk * 60)));
				tkl.transform_0.position = tki;
				tkl.transform_0.LookAt(tki + Math.vFlat(tkj));
				tkl.PlayAnimation("deltaStrike", 0f);
				tkl.animation.wrapMode = WrapMode.Once;
				tkl.mChar.vMovement = tkl.transform_0.forward;
				tkl.mChar.moveSpeed = 0f;
				tkl.mChar.StartCoroutine_Auto(tkl.mChar.addStatus("noForce", 1, 3, 0, tkl.mChar.ActorNr));
				tjn = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
				if (tkl.gameObject == Game.mPlayer) tjn.AddColorRamp("deltaRamp", "none", 10f, new Vector4(0f, 0.3f, 1.3f, 0.3f));
				// Voice plays for the owner, or for a teammate when Game.mGameType is above 4; one
				// of two clips is picked at random.
				if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (tkl.mChar.isMine || Game.mGameType > 4 && Game.mTeam == tkl.mChar.mOriginalLayer - 7) if (Random.Range(0, 2) == 0) {
					// The clip is loaded on first use and cached on the Cat; a missing asset only
					// logs an error and the strike continues.
					if (!tkl.deltaStrikeVoice1) tkl.deltaStrikeVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/deltaStrike1", typeof(AudioClip));
					if (tkl.deltaStrikeVoice1) tkl.audio.PlayOneShot(tkl.deltaStrikeVoice1, !tkl.mChar.isMine ? 0.75f : 1f); else Debug.LogError("Cannot find  deltaStrike1 voice");
				} else {
					if (!tkl.deltaStrikeVoice2) tkl.deltaStrikeVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/deltaStrike2", typeof(AudioClip));
					if (tkl.deltaStrikeVoice2) tkl.audio.PlayOneShot(tkl.deltaStrikeVoice2, !tkl.mChar.isMine ? 0.75f : 1f); else Debug.LogError("Cannot find  deltaStrike2 voice");
				}
				yield return new WaitForSeconds(0.3f);
				// After every wait, give up if another action has replaced this one; the state
				// fields act as the cancellation token.
				if (tkl.mChar.actionState != "attack" || tkl.mChar.myCommand != "deltaStrike") {
					yield break;
				}
				if (!tkl.deltaStrikeRingEffect) tkl.deltaStrikeRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/deltaStrike_ring", typeof(GameObject));
				if (tkl.deltaStrikeRingEffect) tkl.mChar.createEffect(tkl.deltaStrikeRingEffect, tkl.transform_0.position, tkl.transform_0.rotation); else Debug.LogError("Cannot find deltaStrike_ring Effect");
				// The mask drops the caster's own layer bit, so the caster's own layer is never
				// searched; every later search in this routine reuses this mask.
				tjo = 130816 - (1 << tkl.gameObject.layer);
				// Box ahead of the caster, its size scaling with tkk: with tkk = 1 it is 6 by 6,
				// with tkk = 2 it is 9 by 8. The same arguments are used in every search below, so
				// keep them in step.
				tjp = Damage.FindRecTarget(tkl.transform_0.position, tkl.transform_0.forward, 1f, 3 * tkk + 3, 2 * tkk + 4, 6f, tjo);
				tjq = null;
				tjs = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(tjp);
				while (tjs.MoveNext()) {
					object m = tjs.Current;
					if (!(m is GameObject)) m = Boo.Lang.Runtime.RuntimeServices.Coerce(m, typeof(GameObject));
					tjr = (GameObject)m;
					tjq = (CharacterControl)tjr.GetComponent(typeof(CharacterControl));
					UnityScript.Lang.UnityRuntimeServices.Update(tjs, tjr);
					// The lock status is applied only by the client that owns the target, so each
					// enemy gets it once rather than once per viewer.
					if (tjq && tjq.isMine) tjq.RPC_AddStatus("lock", 1, 3, 0, tkl.mChar.ActorNr);
				}
				yield return new WaitForSeconds(0.5f);
				if (tkl.mChar.actionState != "attack" || tkl.mChar.myCommand != "deltaStrike") {
					yield break;
				}
				tjp = Damage.FindRecTarget(tkl.transform_0.position, tkl.transform_0.forward, 1f, 3 * tkk + 3, 2 * tkk + 4, 6f, tjo);
				tju = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(tjp);
				while (tju.MoveNext()) {
					object o = tju.Current;
					if (!(o is GameObject)) o = Boo.Lang.Runtime.RuntimeServices.Coerce(o, typeof(GameObject));
					tjt = (GameObject)o;
					tjq = (CharacterControl)tjt.GetComponent(typeof(CharacterControl));
					UnityScript.Lang.UnityRuntimeServices.Update(tju, tjt);
					if (tjq && tjq.isMine) tjq.RPC_AddStatus("lock", 1, 3, 0, tkl.mChar.ActorNr);
				}
				yield return new WaitForSeconds(0.5f);
				if (tkl.mChar.actionState != "attack" || tkl.mChar.myCommand != "deltaStrike") {
					yield break;
				}
				if (!tkl.deltaStrikeCatEffect) tkl.deltaStrikeCatEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/deltaStrike_cat", typeof(GameObject));
				if (tkl.deltaStrikeCatEffect) {
					tjv = default(RaycastHit);
					// Two effects are placed on either side of the box's far edge, each at x =
					// ±(1.5 × tkk + 1.5) and z = 2 × tkk + 4, for example ±3 and 6 with tkk = 1.
					tjw = tki + tkl.transform_0.TransformDirection(1.5f * tkk + 1.5f, 0f, (float)(2 * tkk + 4));
					// Drop the point onto ground under layer mask 1 if any lies within 4 units
					// below a point 2 units above; otherwise the flat position is kept.
					if (Physics.Raycast(tjw + 2f * Vector3.up, -Vector3.up, out tjv, 4f, 1)) tjw = tjv.point;
					// Each effect faces from a point ahead of tki toward its own spot.
					tjx = Quaternion.LookRotation(tjw - (tki + (1.5f * tkk + 1.5f) * tkl.transform.forward));
					Object.Instantiate(tkl.deltaStrikeCatEffect, tjw, tjx);
					tjy = tki + tkl.transform_0.TransformDirection(-1.5f * tkk - 1.5f, 0f, (float)(2 * tkk + 4));
					if (Physics.Raycast(tjy + 2f * Vector3.up, -Vector3.up, out tjv, 4f, 1)) tjy = tjv.point;
					tjz = Quaternion.LookRotation(tjy - (tki + (1.5f * tkk + 1.5f) * tkl.transform.forward));
					Object.Instantiate(tkl.deltaStrikeCatEffect, tjy, tjz);
				} else Debug.LogError("Cannot find deltaStrike_cat Effect");
				tjp = Damage.FindRecTarget(tkl.transform_0.position, tkl.transform_0.forward, 1f, 3 * tkk + 3, 2 * tkk + 4, 6f, tjo);
				tkb = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(tjp);
				while (tkb.MoveNext()) {
					object r = tkb.Current;
					if (!(r is GameObject)) r = Boo.Lang.Runtime.RuntimeServices.Coerce(r, typeof(GameObject));
					tka = (GameObject)r;
					tjq = (CharacterControl)tka.GetComponent(typeof(CharacterControl));
					UnityScript.Lang.UnityRuntimeServices.Update(tkb, tka);
					if (tjq && tjq.isMine) tjq.RPC_AddStatus("lock", 1, 3, 0, tkl.mChar.ActorNr);
				}
				yield return new WaitForSeconds(0.2f);
				if (tkl.mChar.actionState != "attack" || tkl.mChar.myCommand != "deltaStrike") {
					yield break;
				}
				if (!tkl.deltaStrikeEffect) tkl.deltaStrikeEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/deltaStrike", typeof(GameObject));
				if (tkl.deltaStrikeEffect) {
					tkc = (GameObject)Object.Instantiate(tkl.deltaStrikeEffect, tkl.transform_0.position + 0.5f * tkl.transform.forward, tkl.transform_0.rotation);
					// The effect is enlarged only at tkk == 2 to roughly match the larger box.
					if (tkk == 2) tkc.transform.localScale = 1.5f * Vector3.one;
				} else Debug.LogError("Cannot find deltaStrike Effect");
				yield return new WaitForSeconds(0.6f);
				// Six ticks 0.1 s apart, each taking 0.5 × atk; the box is searched again every
				// tick, so targets that leave mid-flurry stop being hit.
				for (tkd = 0; tkd < 6; tkd++) {
					if (tkl.mChar.actionState != "attack" || tkl.mChar.myCommand != "deltaStrike") {
						yield break;
					}
					// Only the owning client searches and deals damage; other clients only replay
					// the motion and effects, so hits are not counted twice.
					if (tkl.mChar.isMine) {
						tjp = Damage.FindRecTarget(tkl.transform_0.position, tkl.transform_0.forward, 1f, 3 * tkk + 3, 2 * tkk + 4, 6f, tjo);
						tkf = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(tjp);
						while (tkf.MoveNext()) {
							object t = tkf.Current;
							if (!(t is GameObject)) t = Boo.Lang.Runtime.RuntimeServices.Coerce(t, typeof(GameObject));
							tke = (GameObject)t;
							// A nonzero return from hit means the hit landed; only then is a wound
							// opened.
							if (tkl.mChar.hit(370 + tkk, tke, (int)(0.5f * tkl.mChar.atk), 1, 0, Vector3.up) != 0) {
								tkl.OpenWound(tke);
								UnityScript.Lang.UnityRuntimeServices.Update(tkf, tke);
							}
						}
					}
					yield return new WaitForSeconds(0.1f);
				}
				yield return new WaitForSeconds(0.2f);
				if (tkl.mChar.actionState != "attack" || tkl.mChar.myCommand != "deltaStrike") {
					yield break;
				}
				if (tkl.mChar.isMine) {
					tjp = Damage.FindRecTarget(tkl.transform_0.position, tkl.transform_0.forward, 1f, 3 * tkk + 3, 2 * tkk + 4, 6f, tjo);
					tkh = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(tjp);
					while (tkh.MoveNext()) {
						object w = tkh.Current;
						if (!(w is GameObject)) w = Boo.Lang.Runtime.RuntimeServices.Coerce(w, typeof(GameObject));
						tkg = (GameObject)w;
						// The final blow adds the talent-scaled bonus talAdjust(90 × tkk + 90) to
						// half of atk, for example talAdjust(180) when tkk = 1.
						if (tkl.mChar.hit(372 + tkk, tkg, (int)(0.5f * tkl.mChar.atk + tkl.mChar.talAdjust(90 * tkk + 90)), 1, 0, Vector3.up) != 0) {
							tkl.OpenWound(tkg);
							UnityScript.Lang.UnityRuntimeServices.Update(tkh, tkg);
						}
					}
					// The camera blur is shown only on the local player's screen.
					if (tkl.gameObject == Game.mPlayer) tjn.AddMotionBlur(4f, 4f, 4f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0f, 0.2f, 0.2f, 0.2f));
				}
				yield return new WaitForSeconds(0.1f);
				// Reset to standby only if this strike still owns the state, so a newer action
				// started meanwhile is left alone.
				if (tkl.mChar.actionState == "attack" && tkl.mChar.myCommand == "deltaStrike") {
					tkl.mChar.actionState = "standby";
					tkl.mChar.actionTime = Time.time;
					tkl.mChar.myCommand = "none";
					// Non-owned copies have their network targets synced to where the strike left
					// them, so they do not slide back to an older position.
					if (!tkl.mChar.isMine) {
						tkl.mChar.nPosition = tkl.transform_0.position;
						tkl.mChar.oPosition = tkl.transform_0.position;
						tkl.mChar.nDirection = tkl.transform_0.forward;
					}
				}
			}
		}
	}
	[System.Serializable]
	internal sealed class FinishingBlow1Generator : Boo.Lang.GenericGenerator<WaitForSeconds> {
		internal Vector3 mPos;
		internal Vector3 tDir;
		internal int tID;
		internal Cat cat;
		public FinishingBlow1Generator(Vector3 mPos, Vector3 tDir, int tID, Cat self_) {
			this.mPos = mPos;
			this.tDir = tDir;
			this.tID = tID;
			cat = self_;
		}
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() {
			return new Cat.FinishingBlow1Generator.FinishingBlow1Enumerator(mPos, tDir, tID, cat);
		}
		[System.Serializable]
		internal sealed class FinishingBlow1Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator {
			internal GameObject target;
			internal Vector3 mPos;
			internal Vector3 tDir;
			internal int tID;
			internal Cat cat;
			private System.Collections.Generic.IEnumerator<WaitForSeconds> routine;
			public FinishingBlow1Enumerator(Vector3 mPos, Vector3 tDir, int tID, Cat self_) {
				this.mPos = mPos;
				this.tDir = tDir;
				this.tID = tID;
				cat = self_;
			}
			public override bool MoveNext() {
				// The body runs lazily on the first MoveNext, the same way as the delta strike
				// enumerator.
				if (routine == null) routine = Run();
				if (routine.MoveNext()) return Yield(2, routine.Current);
				return false;
			}
			private System.Collections.Generic.IEnumerator<WaitForSeconds> Run() {
				cat.mChar.actionState = "attack";
				cat.mChar.actionTime = Time.time;
				cat.mChar.myCommand = "finishingBlow1";
				// The cooldown is registered under "heartRipper", not "finishingBlow1", so it
				// shares a timer with whatever reads that key.
				cat.mChar.addTimeOut("heartRipper", cat.mChar.agiAdjust(120f));
				cat.transform_0.position = mPos;
				cat.transform_0.LookAt(mPos + Math.vFlat(tDir));
				cat.PlayAnimation("finishingBlow1", 0f);
				cat.animation.wrapMode = WrapMode.Once;
				cat.mChar.vMovement = cat.transform_0.forward;
				cat.mChar.moveSpeed = 0f;
				if (!cat.finishingBlowRing1Effect) cat.finishingBlowRing1Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/finishingBlow_ring1", typeof(GameObject));
				if (cat.finishingBlowRing1Effect) Object.Instantiate(cat.finishingBlowRing1Effect, cat.transform_0.position, cat.transform_0.rotation); else Debug.LogError("Cannot find finishingBlow_ring1 Effect");
				yield return new WaitForSeconds(0.2f);
				if (cat.mChar.actionState != "attack" || cat.mChar.myCommand != "finishingBlow1") {
					yield break;
				}
				// A short dash lasting 0.2 s at speed 5, then a stop.
				cat.mChar.moveSpeed = 5f;
				yield return new WaitForSeconds(0.2f);
				if (cat.mChar.actionState != "attack" || cat.mChar.myCommand != "finishingBlow1") {
					yield break;
				}
				cat.mChar.moveSpeed = 0f;
				if (cat.mChar.isMine) {
					// Only the owner resolves the target by actor number and decides whether the
					// follow-up happens; other clients learn of it through the RPC.
					object g = PhotonClient.ActorNrList[tID];
					if (!(g is GameObject)) g = Boo.Lang.Runtime.RuntimeServices.Coerce(g, typeof(GameObject));
					target = (GameObject)g;
					if (target) {
						// Aim for a point behind the target along the caster's facing, offset by
						// the target collider's half-width.
						mPos = target.transform.position - cat.transform_0.forward * target.collider.bounds.extents.x;
						mPos = Math.getSpawnPos(mPos);
						// A zero vector from getSpawnPos is treated as no valid spot, and the
						// follow-up is skipped.
						if (mPos != Vector3.zero) {
							tDir = Math.vFlat(mPos - cat.transform_0.position).normalized;
							// Start the follow-up locally first, then send it to the other clients
							// only when Photon is initialized, so offline play still works.
							cat.StartCoroutine_Auto(cat.RPC_finishingBlow2(mPos, tDir, tID));
							if (PhotonClient.IsInitialized()) cat.ActionEvent("RPC_finishingBlow2", mPos, tDir, tID);
						}
					}
				}
				yield return new WaitForSeconds(0.5f);
				if (cat.mChar.actionState == "attack" && cat.mChar.myCommand == "finishingBlow1") {
					cat.mChar.actionState = "standby";
					cat.mChar.actionTime = Time.time;
					cat.mChar.myCommand = "none";
					if (!cat.mChar.isMine) {
						cat.mChar.nPosition = cat.transform_0.position;
						cat.mChar.oPosition = cat.transform_0.position;
						cat.mChar.nDirection = cat.transform_0.forward;
					}
				}
			}
		}
	}
	[System.Serializable]
	internal sealed partial class FinishingBlow2Generator : Boo.Lang.GenericGenerator<WaitForSeconds> {
		internal Vector3 mPos;
		internal Vector3 tDir;
		internal int tID;
		internal Cat cat;
		public FinishingBlow2Generator(Vector3 mPos, Vector3 tDir, int tID, Cat self_) {
			this.mPos = mPos;
			this.tDir = tDir;
			this.tID = tID;
			cat = self_;
		}
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() {
			return new Cat.FinishingBlow2Generator.FinishingBlow2Enumerator(mPos, tDir, tID, cat);
		}
		[System.Serializable]
		internal sealed partial class FinishingBlow2Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator {
			internal GameObject effectObject;
			internal int layerMask;
			internal UnityScript.Lang.Array targets;
			internal GameObject target1;
			internal System.Collections.IEnumerator targetEnumerator1;
			internal GameObject target2;
			internal System.Collections.IEnumerator targetEnumerator2;
			internal GameObject target3;
			internal System.Collections.IEnumerator targetEnumerator3;
			internal GameObject target4;
			internal System.Collections.IEnumerator targetEnumerator4;
			internal Vector3 mPos;
			internal Vector3 tDir;
			internal int tID;
			internal Cat cat;
			public FinishingBlow2Enumerator(Vector3 mPos, Vector3 tDir, int tID, Cat self_) {
				this.mPos = mPos;
				this.tDir = tDir;
				this.tID = tID;
				cat = self_;
			}
			// The body of this coroutine is Cat.finishingBlow2 (Cat_CS.cs); this runs it step by step.
			private System.Collections.IEnumerator routine;
			public override bool MoveNext() {
				if (routine == null) routine = cat.finishingBlow2(mPos, tDir, tID);
				return routine.MoveNext() && Yield(2, routine.Current as WaitForSeconds);
			}
		}
	}
}
