/*
 * Runs three timed skill sequences for the Cat character: the area combo "deltaStrike", the dash
 * "finishingBlow1", and a wrapper that steps through Cat.finishingBlow2. Each generator stores the
 * call arguments and gives out a new enumerator. The enumerator's MoveNext builds the inner
 * iterator on first use and passes on every WaitForSeconds it yields. Each sequence puts mChar
 * into actionState "attack" with its own myCommand, and stops after any wait if either value has
 * changed. At the end it goes back to "standby"/"none" only if it still holds that state. Hits and
 * hand-offs run only where mChar.isMine; other copies play just the visuals.
 */
using UnityEngine;
using System.Collections;

public partial class Cat : MonoBehaviour
{
	internal sealed partial class DeltaStrikeGenerator : Boo.Lang.GenericGenerator<WaitForSeconds> {
		/// <summary>
		/// Arguments kept so that each GetEnumerator call can start the strike again from its
		/// beginning.
		/// </summary>
		internal Vector3 mPos;
		internal Vector3 tDir;
		internal int sLv;
		internal Cat self_;
		public DeltaStrikeGenerator(Vector3 mPos, Vector3 tDir, int sLv, Cat self_) {
			this.mPos = mPos;
			this.tDir = tDir;
			this.sLv = sLv;
			this.self_ = self_;
		}
		/// <summary>
		/// Each call returns a new enumerator with its own timeline, so two enumerations never
		/// share progress.
		/// </summary>
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() {
			return new DeltaStrikeEnumerator(mPos, tDir, sLv, self_);
		}
		internal sealed partial class DeltaStrikeEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator {
			/// <summary>
			/// Read once at the start and used again for the motion blur after the final blow.
			/// </summary>
			internal CameraEffect cameraEffect;
			internal int layerMask;
			/// <summary>
			/// Overwritten by each of the area searches; only the latest result is kept.
			/// </summary>
			internal UnityScript.Lang.Array targets;
			internal CharacterControl targetControl;
			internal GameObject lockTarget1;
			internal System.Collections.IEnumerator lockEnumerator1;
			internal GameObject lockTarget2;
			internal System.Collections.IEnumerator lockEnumerator2;
			internal RaycastHit groundHit;
			internal Vector3 rightCatPosition;
			internal Quaternion rightCatRotation;
			internal Vector3 leftCatPosition;
			internal Quaternion leftCatRotation;
			internal GameObject lockTarget3;
			internal System.Collections.IEnumerator lockEnumerator3;
			internal GameObject strikeEffect;
			internal int i;
			internal GameObject flurryTarget;
			internal System.Collections.IEnumerator flurryEnumerator;
			internal GameObject finalTarget;
			internal System.Collections.IEnumerator finalEnumerator;
			internal Vector3 mPos;
			internal Vector3 tDir;
			internal int sLv;
			internal Cat self_;
			public DeltaStrikeEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Cat self_) {
				this.mPos = mPos;
				this.tDir = tDir;
				this.sLv = sLv;
				this.self_ = self_;
			}
			private System.Collections.Generic.IEnumerator<WaitForSeconds> routine;
			/// <summary>
			/// Creates Run() on the first call and then forwards each value it yields through
			/// Yield. Once Run ends it returns false and stays finished.
			/// </summary>
			public override bool MoveNext() {
				if (routine == null) routine = Run();
				if (routine.MoveNext()) return Yield(2, routine.Current);
				return false;
			}
			/// <summary>
			/// Timeline if each wait ends on time: ring and first lock at 0.3 s, second lock at 0.8
			/// s, side effects and third lock at 1.3 s, main effect at 1.5 s, six flurry hits from
			/// 2.1 to 2.6 s, final blow near 2.9 s and reset near 3.0 s.
			/// </summary>
			private System.Collections.Generic.IEnumerator<WaitForSeconds> Run() {
				// These two values are the marker that every later check compares against. Any
				// other action that replaces them ends the strike at its next wait.
				self_.mChar.actionState = "attack";
				self_.mChar.actionTime = Time.time;
				self_.mChar.myCommand = "deltaStrike";
				// With sLv = 1 this asks agiAdjust for 120 before agility scaling.
				self_.mChar.addTimeOut("deltaStrike", self_.mChar.agiAdjust((float)(60 + sLv * 60)));
				// The caster snaps to mPos and faces along Math.vFlat(tDir), so every box search
				// below is measured from this pose.
				self_.transform_0.position = mPos;
				self_.transform_0.LookAt(mPos + Math.vFlat(tDir));
				self_.PlayAnimation("deltaStrike", 0f);
				self_.animation.wrapMode = WrapMode.Once;
				// With moveSpeed at 0 the caster stays on the spot for the whole strike.
				self_.mChar.vMovement = self_.transform_0.forward;
				self_.mChar.moveSpeed = 0f;
				self_.mChar.StartCoroutine_Auto(self_.mChar.addStatus("noForce", 1, 3, 0, self_.mChar.ActorNr));
				cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
				// The colour ramp is applied only on the machine whose player object is this Cat.
				if (self_.gameObject == Game.mPlayer) cameraEffect.AddColorRamp("deltaRamp", "none", 10f, new Vector4(0f, 0.3f, 1.3f, 0.3f));
				// A voice plays only when the "pvoice" pref is nonzero (default 1), and then only
				// for the owner or, when mGameType > 4, for a team that matches mOriginalLayer -
				// 7. Random.Range(0, 2) returns 0 or 1, so each clip has an even chance.
				if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (self_.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7) if (Random.Range(0, 2) == 0) {
					if (!self_.deltaStrikeVoice1) self_.deltaStrikeVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/deltaStrike1", typeof(AudioClip));
					// Clips are loaded on first use and cached on the Cat. Non-owners hear them at
					// 0.75 volume and the owner at full volume.
					if (self_.deltaStrikeVoice1) self_.audio.PlayOneShot(self_.deltaStrikeVoice1, !self_.mChar.isMine ? 0.75f : 1f); else Debug.LogError("Cannot find  deltaStrike1 voice");
				} else {
					if (!self_.deltaStrikeVoice2) self_.deltaStrikeVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/deltaStrike2", typeof(AudioClip));
					if (self_.deltaStrikeVoice2) self_.audio.PlayOneShot(self_.deltaStrikeVoice2, !self_.mChar.isMine ? 0.75f : 1f); else Debug.LogError("Cannot find  deltaStrike2 voice");
				}
				yield return new WaitForSeconds(0.3f);
				// Stops here without resetting, so whatever action took over keeps its own state.
				if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "deltaStrike") {
					yield break;
				}
				if (!self_.deltaStrikeRingEffect) self_.deltaStrikeRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/deltaStrike_ring", typeof(GameObject));
				if (self_.deltaStrikeRingEffect) self_.mChar.createEffect(self_.deltaStrikeRingEffect, self_.transform_0.position, self_.transform_0.rotation); else Debug.LogError("Cannot find deltaStrike_ring Effect");
				// The caster's own layer bit is subtracted from a fixed mask, and the result is
				// used in all five searches of this strike.
				layerMask = 130816 - (1 << self_.gameObject.layer);
				// Box ahead of the caster, its size scaling with sLv: with sLv = 1 it is 6 by 6,
				// with sLv = 2 it is 9 by 8. The same arguments are used in every search below, so
				// keep them in step.
				targets = Damage.FindRecTarget(self_.transform_0.position, self_.transform_0.forward, 1f, 3 * sLv + 3, 2 * sLv + 4, 6f, layerMask);
				targetControl = null;
				// First lock pass. Found entries that are not GameObjects are coerced into
				// GameObjects before use.
				lockEnumerator1 = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
				while (lockEnumerator1.MoveNext()) {
					object m = lockEnumerator1.Current;
					if (!(m is GameObject)) m = Boo.Lang.Runtime.RuntimeServices.Coerce(m, typeof(GameObject));
					lockTarget1 = (GameObject)m;
					targetControl = (CharacterControl)lockTarget1.GetComponent(typeof(CharacterControl));
					UnityScript.Lang.UnityRuntimeServices.Update(lockEnumerator1, lockTarget1);
					// The "lock" status is sent only by the client that owns the target. An object
					// without a CharacterControl tests false and is skipped.
					if (targetControl && targetControl.isMine) targetControl.RPC_AddStatus("lock", 1, 3, 0, self_.mChar.ActorNr);
				}
				// The second lock pass repeats the first 0.5 s later, so targets that walk into
				// the box in the meantime are caught too.
				yield return new WaitForSeconds(0.5f);
				if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "deltaStrike") {
					yield break;
				}
				targets = Damage.FindRecTarget(self_.transform_0.position, self_.transform_0.forward, 1f, 3 * sLv + 3, 2 * sLv + 4, 6f, layerMask);
				lockEnumerator2 = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
				while (lockEnumerator2.MoveNext()) {
					object o = lockEnumerator2.Current;
					if (!(o is GameObject)) o = Boo.Lang.Runtime.RuntimeServices.Coerce(o, typeof(GameObject));
					lockTarget2 = (GameObject)o;
					targetControl = (CharacterControl)lockTarget2.GetComponent(typeof(CharacterControl));
					UnityScript.Lang.UnityRuntimeServices.Update(lockEnumerator2, lockTarget2);
					if (targetControl && targetControl.isMine) targetControl.RPC_AddStatus("lock", 1, 3, 0, self_.mChar.ActorNr);
				}
				yield return new WaitForSeconds(0.5f);
				if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "deltaStrike") {
					yield break;
				}
				if (!self_.deltaStrikeCatEffect) self_.deltaStrikeCatEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/deltaStrike_cat", typeof(GameObject));
				if (self_.deltaStrikeCatEffect) {
					// Cleared so that a failed raycast leaves no hit from an earlier call.
					groundHit = default(RaycastHit);
					// Two effects are placed on either side of the box's far edge, each at x =
					// ±(1.5 × sLv + 1.5) and z = 2 × sLv + 4, for example ±3 and 6 with sLv = 1.
					rightCatPosition = mPos + self_.transform_0.TransformDirection(1.5f * sLv + 1.5f, 0f, (float)(2 * sLv + 4));
					// Casts from 2 units above, 4 units down, against layer 0 only. Ground within
					// 2 units above or below replaces the spot; otherwise the computed point
					// stays.
					if (Physics.Raycast(rightCatPosition + 2f * Vector3.up, -Vector3.up, out groundHit, 4f, 1)) rightCatPosition = groundHit.point;
					// Each effect faces from a point ahead of mPos toward its own spot.
					rightCatRotation = Quaternion.LookRotation(rightCatPosition - (mPos + (1.5f * sLv + 1.5f) * self_.transform.forward));
					Object.Instantiate(self_.deltaStrikeCatEffect, rightCatPosition, rightCatRotation);
					leftCatPosition = mPos + self_.transform_0.TransformDirection(-1.5f * sLv - 1.5f, 0f, (float)(2 * sLv + 4));
					if (Physics.Raycast(leftCatPosition + 2f * Vector3.up, -Vector3.up, out groundHit, 4f, 1)) leftCatPosition = groundHit.point;
					leftCatRotation = Quaternion.LookRotation(leftCatPosition - (mPos + (1.5f * sLv + 1.5f) * self_.transform.forward));
					Object.Instantiate(self_.deltaStrikeCatEffect, leftCatPosition, leftCatRotation);
				} else Debug.LogError("Cannot find deltaStrike_cat Effect");
				// The third lock pass runs even when the side effect could not be loaded.
				targets = Damage.FindRecTarget(self_.transform_0.position, self_.transform_0.forward, 1f, 3 * sLv + 3, 2 * sLv + 4, 6f, layerMask);
				lockEnumerator3 = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
				while (lockEnumerator3.MoveNext()) {
					object r = lockEnumerator3.Current;
					if (!(r is GameObject)) r = Boo.Lang.Runtime.RuntimeServices.Coerce(r, typeof(GameObject));
					lockTarget3 = (GameObject)r;
					targetControl = (CharacterControl)lockTarget3.GetComponent(typeof(CharacterControl));
					UnityScript.Lang.UnityRuntimeServices.Update(lockEnumerator3, lockTarget3);
					if (targetControl && targetControl.isMine) targetControl.RPC_AddStatus("lock", 1, 3, 0, self_.mChar.ActorNr);
				}
				yield return new WaitForSeconds(0.2f);
				if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "deltaStrike") {
					yield break;
				}
				if (!self_.deltaStrikeEffect) self_.deltaStrikeEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/deltaStrike", typeof(GameObject));
				if (self_.deltaStrikeEffect) {
					// Placed 0.5 units ahead of the caster, using the caster's current rotation.
					strikeEffect = (GameObject)Object.Instantiate(self_.deltaStrikeEffect, self_.transform_0.position + 0.5f * self_.transform.forward, self_.transform_0.rotation);
					// The effect is enlarged only at sLv == 2 to roughly match the larger box.
					if (sLv == 2) strikeEffect.transform.localScale = 1.5f * Vector3.one;
				} else Debug.LogError("Cannot find deltaStrike Effect");
				yield return new WaitForSeconds(0.6f);
				// Six passes 0.1 s apart. The state check runs before every pass, so an
				// interrupted strike can stop part-way through the flurry.
				for (i = 0; i < 6; i++) {
					if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "deltaStrike") {
						yield break;
					}
					// Only the owner searches and deals damage; other copies just wait through the
					// same timing.
					if (self_.mChar.isMine) {
						targets = Damage.FindRecTarget(self_.transform_0.position, self_.transform_0.forward, 1f, 3 * sLv + 3, 2 * sLv + 4, 6f, layerMask);
						flurryEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
						while (flurryEnumerator.MoveNext()) {
							object t = flurryEnumerator.Current;
							if (!(t is GameObject)) t = Boo.Lang.Runtime.RuntimeServices.Coerce(t, typeof(GameObject));
							flurryTarget = (GameObject)t;
							// Hit id 370 + sLv, for example 371 at sLv = 1, with damage (int)(0.5
							// × atk), so 50 when atk is 100. OpenWound runs only when hit returns
							// nonzero.
							if (self_.mChar.hit(370 + sLv, flurryTarget, (int)(0.5f * self_.mChar.atk), 1, 0, Vector3.up) != 0) {
								self_.OpenWound(flurryTarget);
								UnityScript.Lang.UnityRuntimeServices.Update(flurryEnumerator, flurryTarget);
							}
						}
					}
					yield return new WaitForSeconds(0.1f);
				}
				yield return new WaitForSeconds(0.2f);
				if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "deltaStrike") {
					yield break;
				}
				// Same box as before. Hit id 372 + sLv gives 373 at sLv = 1.
				if (self_.mChar.isMine) {
					targets = Damage.FindRecTarget(self_.transform_0.position, self_.transform_0.forward, 1f, 3 * sLv + 3, 2 * sLv + 4, 6f, layerMask);
					finalEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
					while (finalEnumerator.MoveNext()) {
						object w = finalEnumerator.Current;
						if (!(w is GameObject)) w = Boo.Lang.Runtime.RuntimeServices.Coerce(w, typeof(GameObject));
						finalTarget = (GameObject)w;
						// The final blow adds the talent-scaled bonus talAdjust(90 × sLv + 90) to
						// half of atk, for example talAdjust(180) when sLv = 1.
						if (self_.mChar.hit(372 + sLv, finalTarget, (int)(0.5f * self_.mChar.atk + self_.mChar.talAdjust(90 * sLv + 90)), 1, 0, Vector3.up) != 0) {
							self_.OpenWound(finalTarget);
							UnityScript.Lang.UnityRuntimeServices.Update(finalEnumerator, finalTarget);
						}
					}
					// Motion blur shows only for the owner when this Cat is also the local player.
					if (self_.gameObject == Game.mPlayer) cameraEffect.AddMotionBlur(4f, 4f, 4f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0f, 0.2f, 0.2f, 0.2f));
				}
				yield return new WaitForSeconds(0.1f);
				// Restores standby only if nothing else has taken the state.
				if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "deltaStrike") {
					self_.mChar.actionState = "standby";
					self_.mChar.actionTime = Time.time;
					self_.mChar.myCommand = "none";
					// On copies not owned here, the stored n/o positions and direction are set to
					// where the strike left the model.
					if (!self_.mChar.isMine) {
						self_.mChar.nPosition = self_.transform_0.position;
						self_.mChar.oPosition = self_.transform_0.position;
						self_.mChar.nDirection = self_.transform_0.forward;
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
		/// <summary>
		/// The stored Cat is named cat here rather than self_, but it holds the same reference.
		/// </summary>
		public FinishingBlow1Generator(Vector3 mPos, Vector3 tDir, int tID, Cat self_) {
			this.mPos = mPos;
			this.tDir = tDir;
			this.tID = tID;
			cat = self_;
		}
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() {
			// Each call returns a new enumerator, which starts the dash sequence again.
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
			/// <summary>
			/// Creates Run() on the first call and forwards each WaitForSeconds through Yield until
			/// Run ends.
			/// </summary>
			public override bool MoveNext() {
				if (routine == null) routine = Run();
				if (routine.MoveNext()) return Yield(2, routine.Current);
				return false;
			}
			/// <summary>
			/// Timeline: ring effect at once, dash from 0.2 to 0.4 s, hand-off at 0.4 s, reset
			/// check at 0.9 s.
			/// </summary>
			private System.Collections.Generic.IEnumerator<WaitForSeconds> Run() {
				cat.mChar.actionState = "attack";
				cat.mChar.actionTime = Time.time;
				cat.mChar.myCommand = "finishingBlow1";
				// The timeout key is "heartRipper", not the command name "finishingBlow1", with
				// agiAdjust(120) as its length.
				cat.mChar.addTimeOut("heartRipper", cat.mChar.agiAdjust(120f));
				cat.transform_0.position = mPos;
				cat.transform_0.LookAt(mPos + Math.vFlat(tDir));
				cat.PlayAnimation("finishingBlow1", 0f);
				cat.animation.wrapMode = WrapMode.Once;
				cat.mChar.vMovement = cat.transform_0.forward;
				cat.mChar.moveSpeed = 0f;
				if (!cat.finishingBlowRing1Effect) cat.finishingBlowRing1Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/finishingBlow_ring1", typeof(GameObject));
				// Instantiated directly, unlike deltaStrike's ring, which goes through
				// mChar.createEffect.
				if (cat.finishingBlowRing1Effect) Object.Instantiate(cat.finishingBlowRing1Effect, cat.transform_0.position, cat.transform_0.rotation); else Debug.LogError("Cannot find finishingBlow_ring1 Effect");
				yield return new WaitForSeconds(0.2f);
				if (cat.mChar.actionState != "attack" || cat.mChar.myCommand != "finishingBlow1") {
					yield break;
				}
				// For 0.2 s the caster moves along vMovement, which was set to the facing
				// direction above.
				cat.mChar.moveSpeed = 5f;
				yield return new WaitForSeconds(0.2f);
				if (cat.mChar.actionState != "attack" || cat.mChar.myCommand != "finishingBlow1") {
					yield break;
				}
				cat.mChar.moveSpeed = 0f;
				if (cat.mChar.isMine) {
					// Only the owner looks up the target, by tID in PhotonClient.ActorNrList. A
					// missing or destroyed target tests false and ends the hand-off.
					object g = PhotonClient.ActorNrList[tID];
					if (!(g is GameObject)) g = Boo.Lang.Runtime.RuntimeServices.Coerce(g, typeof(GameObject));
					target = (GameObject)g;
					if (target) {
						// The point lies on the caster's side of the target, pulled back by its
						// collider's x half-extent. With an extent of 0.5 it sits 0.5 units before
						// the target's centre along the caster's forward.
						mPos = target.transform.position - cat.transform_0.forward * target.collider.bounds.extents.x;
						mPos = Math.getSpawnPos(mPos);
						// A zero result from getSpawnPos means no spot was found, so
						// finishingBlow2 is skipped.
						if (mPos != Vector3.zero) {
							tDir = Math.vFlat(mPos - cat.transform_0.position).normalized;
							// Starts finishingBlow2 locally first, then sends the same arguments
							// through ActionEvent when PhotonClient is initialized.
							cat.StartCoroutine_Auto(cat.RPC_finishingBlow2(mPos, tDir, tID));
							if (PhotonClient.IsInitialized()) cat.ActionEvent("RPC_finishingBlow2", mPos, tDir, tID);
						}
					}
				}
				yield return new WaitForSeconds(0.5f);
				// Resets only if finishingBlow1 still holds the state, so a running finishingBlow2
				// that changed it is left alone.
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
				// The inner iterator comes from cat.finishingBlow2 with the stored arguments and
				// is created on the first MoveNext.
				if (routine == null) routine = cat.finishingBlow2(mPos, tDir, tID);
				// Ends once the inner iterator ends. A yielded value that is not a WaitForSeconds
				// is passed on as null.
				return routine.MoveNext() && Yield(2, routine.Current as WaitForSeconds);
			}
		}
	}
}
