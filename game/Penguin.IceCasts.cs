/*
 * Runs the Penguin hero's timed spells as step-by-step state machines. Each enumerator's MoveNext
 * switches on _state and calls a step method. A step that must wait calls Yield with the next
 * state and a WaitForSeconds. Reaching state 1, or returning false, ends the cast. The cast steps
 * share the character's actionState, myCommand, actionTime and movement fields: a step stops the
 * cast if another action has replaced its command, and the final step resets to standby only while
 * its own command is still current. Only the owning client (mChar.isMine) picks targets, consumes
 * status boosts and sends status or damage calls, while every client plays the pose, voice and
 * effects.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Penguin : MonoBehaviour {
	internal sealed partial class brk : Boo.Lang.GenericGenerator<WaitForSeconds> {
		internal sealed partial class brl : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds> {
			/// <summary>
			/// Dispatches on _state: the default entry runs Begin, state 2 resumes after each 0.2 s
			/// wait to hit one wave and advance the wave counter, and state 1 marks a finished run
			/// so further calls return false.
			/// </summary>
			public override bool MoveNext() {
				switch (_state) {
				case 1:
					return false;
				case 2:
					HitWave();
					zdw++;
					return NextWave();
				default:
					return Begin();
				}
			}

			/// <summary>
			/// Spawns the visual on every client: the deadly-frost effect when skill 413 is known,
			/// and the arctic-wind effect otherwise, each loaded once and then cached on the
			/// Penguin.
			/// </summary>
			bool Begin() {
				if (zeh.mChar.hasSkill(413)) {
					if (zeh.deadlyFrostEffect == null) {
						zeh.deadlyFrostEffect = ((GameObject)(Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/deadlyFrost", typeof(GameObject))) as GameObject);
					}
					if (zeh.deadlyFrostEffect != null) {
						// The effect appears 1 unit up and 1.2 units ahead of zee in the caster's
						// local frame, using the caster's rotation.
						UnityEngine.Object.Instantiate(zeh.deadlyFrostEffect, (zee + zeh.cachedTransform.TransformDirection(0f, 1f, 1.2f)), zeh.cachedTransform.rotation);
					}
				} else {
					if (zeh.gameObject_23 == null) {
						zeh.gameObject_23 = ((GameObject)(Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/arcticWind", typeof(GameObject))) as GameObject);
					}
					if (zeh.gameObject_23 != null) {
						UnityEngine.Object.Instantiate(zeh.gameObject_23, (zee + zeh.cachedTransform.TransformDirection(0f, 1f, 1.2f)), zeh.cachedTransform.rotation);
					}
				}
				// Other clients stop after the visual, so hits, statuses and sp gains happen once,
				// on the owner.
				if (!zeh.mChar.isMine) {
					return Finish();
				}
				zdt = zeh.getFrostBiteLv();
				// focusIntellect is read before it is removed, so it boosts every wave of this
				// cast and no later cast.
				zdu = ((int)(zeh.mChar.getStatusValue("focusIntellect")));
				if (zeh.mChar.isMine) {
					zeh.mChar.RPC_RemoveStatus("focusIntellect");
				}
				// Kept for the white flash that HitWave shows when a deadly-frost burst lands.
				zdv = ((CameraEffect)(((UnityEngine.Component)(Camera.main)).gameObject.GetComponent(typeof(CameraEffect))));
				// Normalizing makes each wave in HitWave step exactly one unit along zef.
				zef = zef.normalized;
				zdw = 0;
				return NextWave();
			}

			/// <summary>
			/// Allows 4 waves, or 8 when skill 413 is known; each wave waits 0.2 s first, so with
			/// skill 413 the last wave lands about 1.6 s after the start.
			/// </summary>
			bool NextWave() {
				if (zdw < (4 + (!zeh.mChar.hasSkill(413) ? 0 : 4))) {
					return Yield(2, new WaitForSeconds(0.2f));
				}
				return Finish();
			}

			/// <summary>
			/// Sets state 1 and returns false, which ends the run; the state keeps any later
			/// MoveNext at false.
			/// </summary>
			bool Finish() {
				YieldDefault(1);
				return false;
			}

			void HitWave() {
				// Subtracts the caster's own layer bit from a fixed mask, so that layer drops out
				// of the target search when it is set in the mask.
				zdx = (130816 - (1 << ((UnityEngine.Component)(zeh)).gameObject.layer));
				// The search point moves one unit per wave: wave zdw starts at zee + zdw·zef, so
				// the fourth wave (zdw = 3) searches from zee + 3·zef.
				zdy = Damage.FindRecTarget((zee + (((float)(zdw)) * zef)), zef, 2f, 2.5f, 4f, 3f, zdx);
				// Damage is talAdjust(zeg·10 + 5) scaled by 1 + zdu/100 and truncated; for
				// example, zeg 3 with zdu 20 gives talAdjust(35) × 1.2.
				zdz = ((int)(zeh.mChar.talAdjust(((zeg * 10) + 5)) * (1f + (0.01f * ((float)(zdu))))));
				// Reset each wave, so the burst feedback below reflects only this wave's targets.
				zea = false;
				zed = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(zdy);
				while (zed.MoveNext()) {
					object current = zed.Current;
					if (!(current is GameObject)) {
						current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
					}
					zeb = ((GameObject)(current));
					zec = ((CharacterControl)(zeb.GetComponent(typeof(CharacterControl))));
					UnityScript.Lang.UnityRuntimeServices.Update(zed, ((object)(zeb)));
					if (((bool)zec)) {
						// The frost check runs before this wave's hit, so frost that this wave
						// applies can only be burst by a later wave.
						if (zeh.mChar.hasSkill(413) && zec.hasStatus("frost")) {
							zec.RPC_AddEffectDamage(413, 50, 0, 0, Vector3.zero, zeh.mChar.ActorNr);
							zea = true;
						}
						// The hit id is 210 + zeg, and any non-zero result counts as a landed hit.
						if (zeh.mChar.hit((210 + zeg), zeb, zdz, 1, 0, (0.5f * ((UnityEngine.Component)(zeh)).transform.forward)) != 0) {
							// Landed hits apply frost at level 1 for chaAdjust(2) when arctic
							// frost is on, and otherwise ice at level zeg for chaAdjust(3); each
							// one also gives one sp.
							if (zeh.getArcticFrost()) {
								zec.RPC_AddStatus("frost", 1, zeh.mChar.chaAdjust(2), 0, zeh.mChar.ActorNr);
							} else {
								zec.RPC_AddStatus("ice", zeg, zeh.mChar.chaAdjust(3), 0, zeh.mChar.ActorNr);
							}
							zeh.mChar.sp = (zeh.mChar.sp + 1);
						}
					}
				}
				// Sound, banner and white flash play at most once per wave, however many targets
				// burst.
				if (zea) {
					if (zeh.iceBreakSFX == null) {
						zeh.iceBreakSFX = ((AudioClip)(Resources.Load("GameAssets/Characters/Heroes/Penguin/Sounds/iceBreak", typeof(AudioClip))) as AudioClip);
					}
					if (zeh.iceBreakSFX != null) {
						((UnityEngine.Component)(zeh)).audio.PlayOneShot(zeh.iceBreakSFX);
					} else {
						Debug.LogError("Missing iceBreak_fx");
					}
					((UnityEngine.Component)(Camera.main)).SendMessage("newGameMessage", "Deadly Frost!");
					zdv.AddColorRamp("whiteRamp", "burstMask", 1f, new Vector4(0f, 0f, 0.1f, 0.1f));
				}
			}
		}
	}
	/// <summary>
	/// Each call builds a new generator and enumerator that hold the cast arguments, so overlapping
	/// casts keep separate step state.
	/// </summary>
	public virtual IEnumerator RPC_iceShield_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new IceShieldCastGenerator(mPos, tDir, tID, sLv, this).GetEnumerator(); }
	[Serializable] internal sealed class IceShieldCastGenerator : Boo.Lang.GenericGenerator<WaitForSeconds> {
		internal Vector3 mPos;
		internal Vector3 tDir;
		internal int tID;
		internal int sLv;
		internal Penguin self_;
		public IceShieldCastGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Penguin self_) {
			this.mPos = mPos;
			this.tDir = tDir;
			this.tID = tID;
			this.sLv = sLv;
			this.self_ = self_;
		}
		public override IEnumerator<WaitForSeconds> GetEnumerator() {
			return new IceShieldCastEnumerator(mPos, tDir, tID, sLv, self_);
		}
		/// <summary>
		/// Begin sets the pose and voice, CastShield applies the shield after 0.4 s, and EndCast
		/// returns the character to standby after another 0.4 s.
		/// </summary>
		[Serializable] internal sealed class IceShieldCastEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds> {
			internal int focusIntellect;
			internal GameObject target;
			internal CharacterControl targetControl;
			internal int duration;
			internal int shieldValue;
			internal Vector3 mPos;
			internal Vector3 tDir;
			internal int tID;
			internal int sLv;
			internal Penguin self_;
			public IceShieldCastEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Penguin self_) {
				this.mPos = mPos;
				this.tDir = tDir;
				this.tID = tID;
				this.sLv = sLv;
				this.self_ = self_;
			}
			public override bool MoveNext() {
				switch (_state) {
				case 1:
					return false;
				case 2:
					return CastShield();
				case 3:
					return EndCast();
				default:
					return Begin();
				}
			}

			bool Begin() {
				// Runs only when the character is already attacking with a pending cast command;
				// renaming the command to iceShield lets later steps detect whether another action
				// replaced it.
				if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "cast") {
					return false;
				}
				self_.mChar.actionState = "attack";
				self_.mChar.actionTime = Time.time;
				self_.mChar.myCommand = "iceShield";
				((UnityEngine.Component)(self_)).transform.position = mPos;
				((UnityEngine.Component)(self_)).transform.LookAt((mPos + Math.vFlat(tDir)));
				((UnityEngine.Component)(self_)).animation.Rewind();
				self_.PlayAnimation("cast3", 0f);
				((UnityEngine.Component)(self_)).animation.wrapMode = UnityEngine.WrapMode.Once;
				self_.mChar.vMovement = self_.cachedTransform.forward;
				self_.mChar.moveSpeed = 0f;
				// Other players' voices play at 0.75 volume; the pvoice preference counts as on
				// when it was never set.
				if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self_.mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (self_.mChar.mOriginalLayer - 7))))) {
					// Range with integer bounds excludes the maximum and returns 0 or 1, so each
					// of the two voices plays about half the time.
					if (UnityEngine.Random.Range(0, 2) == 0) {
						if (self_.iceShieldVoice1 == null) {
							self_.iceShieldVoice1 = ((AudioClip)(Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/iceShield1", typeof(AudioClip))) as AudioClip);
						}
						if (self_.iceShieldVoice1 != null) {
							((UnityEngine.Component)(self_)).audio.PlayOneShot(self_.iceShieldVoice1, (self_.mChar.isMine ? 1f : 0.75f));
						} else {
							Debug.LogError("Cannot find iceShield1 voice");
						}
					} else {
						if (self_.iceShieldVoice2 == null) {
							self_.iceShieldVoice2 = ((AudioClip)(Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/iceShield2", typeof(AudioClip))) as AudioClip);
						}
						if (self_.iceShieldVoice2 != null) {
							((UnityEngine.Component)(self_)).audio.PlayOneShot(self_.iceShieldVoice2, (self_.mChar.isMine ? 1f : 0.75f));
						} else {
							Debug.LogError("Cannot find iceShield2 voice");
						}
					}
				}
				return Yield(2, new WaitForSeconds(0.4f));
			}

			bool CastShield() {
				// If another action changed the command during the 0.4 s wait, the cast stops with
				// no effect and no reset.
				if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "iceShield") {
					return false;
				}
				UnityEngine.Object.Instantiate(self_.castEffect, (self_.cachedTransform.position + self_.cachedTransform.TransformDirection(0f, 1f, 1f)), self_.cachedTransform.rotation);
				// Every client reads focusIntellect, but only the owner removes it and uses it
				// below.
				focusIntellect = ((int)(self_.mChar.getStatusValue("focusIntellect")));
				if (self_.mChar.isMine) {
					self_.mChar.RPC_RemoveStatus("focusIntellect");
				}
				// A tID of 0 means no target, so no shield is applied.
				if (self_.mChar.isMine && tID != 0) {
					object actor = PhotonClient.ActorNrList[((object)(tID))];
					if (!(actor is GameObject)) {
						actor = Boo.Lang.Runtime.RuntimeServices.Coerce(actor, typeof(GameObject));
					}
					target = ((GameObject)(actor));
					targetControl = ((CharacterControl)(target.GetComponent(typeof(CharacterControl))));
					duration = self_.mChar.chaAdjust(30);
					// With sLv 2, skill 423 and Lv 10, the shield is talAdjust(50) + 10; a
					// focusIntellect of 30 then scales that by 1.3, truncated.
					shieldValue = (self_.mChar.talAdjust((10 + (sLv * 20))) + (!self_.mChar.hasSkill(423) ? 0 : self_.mChar.Lv));
					if (focusIntellect > 0) {
						shieldValue = ((int)(shieldValue * (1f + (0.01f * ((float)(focusIntellect))))));
					}
					targetControl.RPC_AddStatus("iceShield", sLv, duration, shieldValue, self_.mChar.ActorNr);
				}
				return Yield(3, new WaitForSeconds(0.4f));
			}

			bool EndCast() {
				// Resets only while the shield command is still current, so a newer action is not
				// overwritten; it returns false either way.
				if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "iceShield") {
					self_.mChar.actionState = "standby";
					self_.mChar.actionTime = Time.time;
					self_.mChar.myCommand = "none";
					self_.mChar.nPosition = self_.cachedTransform.position;
					YieldDefault(1);
				}
				return false;
			}
		}
	}
	/// <summary>
	/// Same pattern as the shield cast: a fresh generator and enumerator per call.
	/// </summary>
	public virtual IEnumerator RPC_iceBlock_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new IceBlockCastGenerator(mPos, tDir, tID, sLv, this).GetEnumerator(); }
	[Serializable] internal sealed class IceBlockCastGenerator : Boo.Lang.GenericGenerator<WaitForSeconds> {
		internal Vector3 mPos;
		internal Vector3 tDir;
		internal int tID;
		internal int sLv;
		internal Penguin self_;
		public IceBlockCastGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Penguin self_) {
			this.mPos = mPos;
			this.tDir = tDir;
			this.tID = tID;
			this.sLv = sLv;
			this.self_ = self_;
		}
		public override IEnumerator<WaitForSeconds> GetEnumerator() {
			return new IceBlockCastEnumerator(mPos, tDir, tID, sLv, self_);
		}
		/// <summary>
		/// State map: the default state runs Begin, 2 runs BeginBlocks, 3, 5 and 6 advance to the
		/// next index, and 4 fires the mirrored left block.
		/// </summary>
		[Serializable] internal sealed class IceBlockCastEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds> {
			internal int multiCast;
			internal int blockCount;
			internal int blockIndex;
			internal RaycastHit groundHit;
			internal Vector3 mPos;
			internal Vector3 tDir;
			internal int tID;
			internal int sLv;
			internal Penguin self_;
			public IceBlockCastEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Penguin self_) {
				this.mPos = mPos;
				this.tDir = tDir;
				this.tID = tID;
				this.sLv = sLv;
				this.self_ = self_;
			}
			public override bool MoveNext() {
				switch (_state) {
				case 1:
					return false;
				case 2:
					return BeginBlocks();
				case 3:
				case 5:
				case 6:
					return NextBlock();
				case 4:
					return FireLeftBlock();
				default:
					return Begin();
				}
			}

			bool IsCasting() {
				return self_.mChar.actionState == "attack" && self_.mChar.myCommand == "iceBlock";
			}

			/// <summary>
			/// Unlike the shield and snowman casts, this step does not check for a pending cast
			/// command and sets attack and iceBlock directly.
			/// </summary>
			bool Begin() {
				self_.mChar.actionState = "attack";
				self_.mChar.actionTime = Time.time;
				self_.mChar.myCommand = "iceBlock";
				((UnityEngine.Component)(self_)).transform.position = mPos;
				((UnityEngine.Component)(self_)).transform.LookAt((mPos + Math.vFlat(tDir)));
				((UnityEngine.Component)(self_)).animation.Rewind();
				self_.PlayAnimation("cast3", 0f);
				((UnityEngine.Component)(self_)).animation.wrapMode = UnityEngine.WrapMode.Once;
				self_.mChar.vMovement = self_.cachedTransform.forward;
				self_.mChar.moveSpeed = 0f;
				if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self_.mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (self_.mChar.mOriginalLayer - 7))))) {
					if (UnityEngine.Random.Range(0, 2) == 0) {
						if (self_.iceBlockVoice1 == null) {
							self_.iceBlockVoice1 = ((AudioClip)(Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/iceBlock1", typeof(AudioClip))) as AudioClip);
						}
						if (self_.iceBlockVoice1 != null) {
							((UnityEngine.Component)(self_)).audio.PlayOneShot(self_.iceBlockVoice1, (self_.mChar.isMine ? 1f : 0.75f));
						} else {
							Debug.LogError("Cannot find iceBlock1 voice");
						}
					} else {
						if (self_.LtywfrOnHH == null) {
							self_.LtywfrOnHH = ((AudioClip)(Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/iceBlock2", typeof(AudioClip))) as AudioClip);
						}
						if (self_.LtywfrOnHH != null) {
							((UnityEngine.Component)(self_)).audio.PlayOneShot(self_.LtywfrOnHH, (self_.mChar.isMine ? 1f : 0.75f));
						} else {
							Debug.LogError("Cannot find iceBlock2 voice");
						}
					}
				}
				return Yield(2, new WaitForSeconds(0.4f));
			}

			bool BeginBlocks() {
				if (!IsCasting()) {
					return false;
				}
				UnityEngine.Object.Instantiate(self_.castEffect, (self_.cachedTransform.position + self_.cachedTransform.TransformDirection(0f, 1f, 1f)), self_.cachedTransform.rotation);
				// The multiCast level is read here and removed only on the owner, and only when it
				// is positive.
				multiCast = ((int)(self_.mChar.getStatusLv("multiCast")));
				if (self_.mChar.isMine && (multiCast > 0)) {
					self_.mChar.RPC_RemoveStatus("multiCast");
				}
				// Equals sLv × (1 + multiCast); for example, sLv 2 with multiCast 1 gives 4.
				blockCount = (sLv + (sLv * multiCast));
				blockIndex = 0;
				return PlaceBlocks();
			}

			bool NextBlock() {
				if (!IsCasting()) {
					return false;
				}
				blockIndex++;
				return PlaceBlocks();
			}

			bool PlaceBlocks() {
				// Indices run from 0 to blockCount inclusive. Index 0 fires one center block and
				// each later index fires one right and one left block, so a blockCount of 4 yields
				// 9 blocks at offsets 0, ±1.5, ±3, ±4.5 and ±6 along the caster's right.
				if (blockIndex >= (blockCount + 1)) {
					if (IsCasting()) {
						self_.mChar.actionState = "standby";
						self_.mChar.actionTime = Time.time;
						self_.mChar.myCommand = "none";
						self_.mChar.nPosition = self_.cachedTransform.position;
						YieldDefault(1);
					}
					return false;
				}
				// Remote clients fire nothing and step through the indices at 0.1 s each, which
				// brings them to the same standby reset.
				if (!self_.mChar.isMine) {
					return Yield(6, new WaitForSeconds(0.1f));
				}
				groundHit = new RaycastHit();
				if (blockIndex == 0) {
					// The center block aims 1.5 units ahead of the caster; after it, state 3 waits
					// 0.1 s and moves to index 1.
					FireBlock(((self_.cachedTransform.position + (1.5f * ((UnityEngine.Component)(self_)).transform.forward)) + (9f * Vector3.up)));
					return Yield(3, new WaitForSeconds(0.1f));
				}
				FireBlock((((self_.cachedTransform.position + (1.5f * ((UnityEngine.Component)(self_)).transform.forward)) + (((float)(blockIndex)) * (1.5f * ((UnityEngine.Component)(self_)).transform.right))) + (9f * Vector3.up)));
				// Fires the right block now and the mirrored left block 0.05 s later through state
				// 4.
				return Yield(4, new WaitForSeconds(0.05f));
			}

			bool FireLeftBlock() {
				if (!IsCasting()) {
					return false;
				}
				FireBlock((((self_.cachedTransform.position + (1.5f * ((UnityEngine.Component)(self_)).transform.forward)) - (((float)(blockIndex)) * (1.5f * ((UnityEngine.Component)(self_)).transform.right))) + (9f * Vector3.up)));
				return Yield(5, new WaitForSeconds(0.05f));
			}

			void FireBlock(Vector3 origin) {
				// The ray starts 9 units above the caster's height and is 12 units long against
				// layer mask 1, so ground more than about 3 units below the caster is missed and
				// that block is skipped silently.
				if (UnityEngine.Physics.Raycast(origin, -Vector3.up, out groundHit, 12f, 1)) {
					// Fires the block locally, then broadcasts it under a name that carries sLv,
					// such as RPC_iceBlock_fire2 for level 2.
					self_.RPC_iceBlock_fire(groundHit.point, self_.cachedTransform.forward, tID, sLv);
					if (PhotonClient.IsInitialized()) {
						self_.ActionEvent((("RPC_iceBlock_fire" + sLv)), groundHit.point, self_.cachedTransform.forward, tID);
					}
				}
			}
		}
	}
	/// <summary>
	/// Same pattern again: a fresh generator and enumerator per call.
	/// </summary>
	public virtual IEnumerator RPC_snowMan_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new SnowManCastGenerator(mPos, tDir, tID, sLv, this).GetEnumerator(); }
	[Serializable] internal sealed class SnowManCastGenerator : Boo.Lang.GenericGenerator<WaitForSeconds> {
		internal Vector3 mPos;
		internal Vector3 tDir;
		internal int tID;
		internal int sLv;
		internal Penguin self_;
		public SnowManCastGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Penguin self_) {
			this.mPos = mPos;
			this.tDir = tDir;
			this.tID = tID;
			this.sLv = sLv;
			this.self_ = self_;
		}
		public override IEnumerator<WaitForSeconds> GetEnumerator() {
			return new SnowManCastEnumerator(mPos, tDir, tID, sLv, self_);
		}
		/// <summary>
		/// Begin sets the pose and voice, CastSnowMan applies the debuff after 0.4 s, and EndCast
		/// returns to standby after another 0.4 s.
		/// </summary>
		[Serializable] internal sealed class SnowManCastEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds> {
			internal GameObject target;
			internal CharacterControl targetControl;
			internal int duration;
			internal Vector3 mPos;
			internal Vector3 tDir;
			internal int tID;
			internal int sLv;
			internal Penguin self_;
			public SnowManCastEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Penguin self_) {
				this.mPos = mPos;
				this.tDir = tDir;
				this.tID = tID;
				this.sLv = sLv;
				this.self_ = self_;
			}
			public override bool MoveNext() {
				switch (_state) {
				case 1:
					return false;
				case 2:
					return CastSnowMan();
				case 3:
					return EndCast();
				default:
					return Begin();
				}
			}

			bool Begin() {
				// Like the shield cast, this needs a pending cast command and renames it snowMan
				// so later steps can detect interruption.
				if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "cast") {
					return false;
				}
				self_.mChar.actionState = "attack";
				self_.mChar.actionTime = Time.time;
				self_.mChar.myCommand = "snowMan";
				((UnityEngine.Component)(self_)).transform.position = mPos;
				((UnityEngine.Component)(self_)).transform.LookAt((mPos + Math.vFlat(tDir)));
				((UnityEngine.Component)(self_)).animation.Rewind();
				self_.PlayAnimation("cast3", 0f);
				((UnityEngine.Component)(self_)).animation.wrapMode = UnityEngine.WrapMode.Once;
				self_.mChar.vMovement = self_.cachedTransform.forward;
				self_.mChar.moveSpeed = 0f;
				if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self_.mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (self_.mChar.mOriginalLayer - 7))))) {
					if (UnityEngine.Random.Range(0, 2) == 0) {
						if (self_.snowManVoice1 == null) {
							self_.snowManVoice1 = ((AudioClip)(Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/snowMan1", typeof(AudioClip))) as AudioClip);
						}
						if (self_.snowManVoice1 != null) {
							((UnityEngine.Component)(self_)).audio.PlayOneShot(self_.snowManVoice1, (self_.mChar.isMine ? 1f : 0.75f));
						} else {
							Debug.LogError("Cannot find snowMan1 voice");
						}
					} else {
						if (self_.snowManVoice2 == null) {
							self_.snowManVoice2 = ((AudioClip)(Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/snowMan2", typeof(AudioClip))) as AudioClip);
						}
						if (self_.snowManVoice2 != null) {
							((UnityEngine.Component)(self_)).audio.PlayOneShot(self_.snowManVoice2, (self_.mChar.isMine ? 1f : 0.75f));
						} else {
							Debug.LogError("Cannot find snowMan2 voice");
						}
					}
				}
				return Yield(2, new WaitForSeconds(0.4f));
			}

			bool CastSnowMan() {
				if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "snowMan") {
					return false;
				}
				UnityEngine.Object.Instantiate(self_.castEffect, (self_.cachedTransform.position + self_.cachedTransform.TransformDirection(0f, 1f, 1f)), self_.cachedTransform.rotation);
				// Cleared first, so the truth checks below fail when tID is 0 or the lookup yields
				// no character.
				target = null;
				targetControl = null;
				if (self_.mChar.isMine) {
					if (tID != 0) {
						object actor = PhotonClient.ActorNrList[((object)(tID))];
						if (!(actor is GameObject)) {
							actor = Boo.Lang.Runtime.RuntimeServices.Coerce(actor, typeof(GameObject));
						}
						target = ((GameObject)(actor));
					}
					// Unity's bool conversion of an object is false for null and for destroyed
					// objects.
					if (((bool)target)) {
						targetControl = ((CharacterControl)(target.GetComponent(typeof(CharacterControl))));
					}
					if (((bool)targetControl)) {
						if (self_.gameObject_26 == null) {
							self_.gameObject_26 = ((GameObject)(Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/snowMan_ring", typeof(GameObject))) as GameObject);
						}
						if (self_.gameObject_26 != null) {
							targetControl.createEffect(self_.gameObject_26, target.transform.position, target.transform.rotation);
						} else {
							Debug.LogError("Cannot find snowMan_ring");
						}
						// The base duration is 2 + 4·sLv, adjusted by both characters' cha; sLv 3
						// gives a base of 14 and a status value of talAdjust(150).
						duration = Damage.getDebuff((2 + (4 * sLv)), self_.mChar.cha, targetControl.cha);
						targetControl.RPC_AddStatus("snowMan", sLv, duration, self_.mChar.talAdjust((sLv * 50)), self_.mChar.ActorNr);
					}
				}
				return Yield(3, new WaitForSeconds(0.4f));
			}

			bool EndCast() {
				// Resets only while the snowMan command is still current; it returns false either
				// way.
				if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "snowMan") {
					self_.mChar.actionState = "standby";
					self_.mChar.actionTime = Time.time;
					self_.mChar.myCommand = "none";
					self_.mChar.nPosition = self_.cachedTransform.position;
					YieldDefault(1);
				}
				return false;
			}
		}
	}
	[Serializable] internal sealed partial class brs : Boo.Lang.GenericGenerator<WaitForSeconds> {
		internal Vector3 zfy;
		internal Vector3 zfz;
		internal int zga;
		internal int zgb;
		internal Penguin zgc;
		public brs(Vector3 mPos, Vector3 tDir, int tID, int sLv, Penguin self_) {
			this.zfy = mPos;
			this.zfz = tDir;
			this.zga = tID;
			this.zgb = sLv;
			this.zgc = self_;
		}
		public override IEnumerator<WaitForSeconds> GetEnumerator() {
			return new brt(zfy, zfz, zga, zgb, zgc);
		}
		[Serializable] internal sealed partial class brt : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds> {
			internal Vector3 zgd;
			internal float zge;
			internal PlayerCameraControl zgf;
			internal Vector3 zgg;
			internal Vector3 zgh;
			internal int zgi;
			internal int zgj;
			internal Penguin zgk;
			public brt(Vector3 mPos, Vector3 tDir, int tID, int sLv, Penguin self_) {
				this.zgg = mPos;
				this.zgh = tDir;
				this.zgi = tID;
				this.zgj = sLv;
				this.zgk = self_;
			}
			internal IEnumerator routine;
			// The steps of this cast are written as TornadoCast (Penguin.Storms); this runs them step
			// by step.
			public override bool MoveNext() {
				// Created on the first step only and then reused, so TornadoCast keeps its place
				// between calls.
				if (routine == null) routine = zgk.TornadoCast(zgg, zgh, zgi, zgj);
				// Stops when TornadoCast stops; a yielded value that is not a WaitForSeconds is
				// passed on as null.
				return routine.MoveNext() && Yield(2, routine.Current as WaitForSeconds);
			}
		}
	}
}
