using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

public partial class Rabbit : MonoBehaviour
{
	public virtual IEnumerator RPC_truceTrading1(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new TruceTrading1Generator(mPos, tDir, tID, sLv, this).GetEnumerator(); }

	internal sealed partial class TruceTrading1Generator : GenericGenerator<WaitForFixedUpdate>
	{
		internal sealed partial class TruceTrading1Enumerator : GenericGeneratorEnumerator<WaitForFixedUpdate>, IEnumerator
		{
			/// <summary>
			/// Truce-trade cast loop: plays the cast pose, then each fixed update turns toward the
			/// target until the cast time passes, and only the owning client rolls the outcome once
			/// and broadcasts it.
			/// </summary>
			public override bool MoveNext()
			{
				// State 1 means finished, state 2 resumes the per-tick loop after a yield; any
				// other value runs the one-time setup below.
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					break;
				default:
				{
					// targetId is an actor number; the entry may come back untyped, so it is coerced
					// to GameObject before the cast.
					object obj = PhotonClient.ActorNrList[targetId];
					if (!(obj is GameObject))
					{
						obj = RuntimeServices.Coerce(obj, typeof(GameObject));
					}
					targetObject = (GameObject)obj;
					owner.mTransform.position = position;
					owner.mTransform.LookAt(position + direction);
					owner.PlayAnimation("truceTrading", 0.2f);
					owner.animation.wrapMode = WrapMode.Loop;
					owner.mChar.actionState = "attack";
					owner.mChar.actionTime = Time.time;
					owner.mChar.myCommand = "truceTrading1";
					owner.mChar.vMovement = owner.mTransform.forward;
					owner.mChar.moveSpeed = 0f;
					// The timeout is scaled by agility, so faster heroes get a shorter window; 240
					// is the base passed to agiAdjust.
					owner.mChar.addTimeOut("truceTrading", owner.mChar.agiAdjust(240f));
					// The prefab is cached on the hero after the first load, so later casts skip
					// Resources.Load.
					if (!owner.truceTradingRingPrefab)
					{
						owner.truceTradingRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/truceTrading_ring", typeof(GameObject));
					}
					if (owner.truceTradingRingPrefab)
					{
						owner.mChar.createEffect(owner.truceTradingRingPrefab, owner.mTransform.position, owner.mTransform.rotation);
					}
					else
					{
						Debug.LogError("Cannot find truceTrading_ring");
					}
					if (!owner.truceTradingFlagPrefab)
					{
						owner.truceTradingFlagPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/truceTrading_flag", typeof(GameObject));
					}
					if (owner.truceTradingFlagPrefab)
					{
						// The flag is instantiated rather than spawned as an effect because it is
						// parented to the left hand and has to be destroyed when the loop ends.
						flagObject = (GameObject)UnityEngine.Object.Instantiate(owner.truceTradingFlagPrefab, Vector3.zero, Quaternion.identity);
						flagObject.transform.parent = Math.findChildObject(owner.gameObject.transform, "mountHand_L");
						flagObject.transform.localPosition = Vector3.zero;
						flagObject.transform.localRotation = Quaternion.identity;
					}
					// Voices play only when enabled in prefs ("pvoice" defaults to on) and only
					// for the caster's own hero or, in game types above 4, for a teammate;
					// mOriginalLayer - 7 maps the hero's layer to a team number.
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7)))
					{
						// Random.Range with int bounds excludes the upper bound, so this picks one
						// of two voice lines with equal odds.
						if (UnityEngine.Random.Range(0, 2) == 0)
						{
							if (!owner.truceTrading1Voice)
							{
								owner.truceTrading1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/truceTrading1", typeof(AudioClip));
							}
							if (owner.truceTrading1Voice)
							{
								// Other players' heroes are heard at 0.75 volume, the local hero
								// at full volume.
								owner.audio.PlayOneShot(owner.truceTrading1Voice, (!owner.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								Debug.LogError("Cannot find truceTrading1 voice");
							}
						}
						else
						{
							if (!owner.truceTrading2Voice)
							{
								owner.truceTrading2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/truceTrading2", typeof(AudioClip));
							}
							if (owner.truceTrading2Voice)
							{
								owner.audio.PlayOneShot(owner.truceTrading2Voice, (!owner.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								Debug.LogError("Cannot find truceTrading2 voice");
							}
						}
					}
					// Cast duration in seconds, scaled by magAdjust from a base of 12; outcomeSent
					// records whether the outcome has already been sent.
					castTime = owner.mChar.magAdjust(12f);
					outcomeSent = false;
					// Only the local player's hero shows the cast bar.
					if (owner.gameObject == Game.mPlayer)
					{
						owner.gameGui.DisplayCastBar(castTime);
					}
					break;
				}
				}
				// The loop continues only while no other action has replaced this command; any
				// state change elsewhere ends the cast without sending an outcome.
				while (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "truceTrading1")
				{
					// If the target object was destroyed mid-cast, the hero drops back to standby;
					// remote copies also pin their interpolation targets to the current pose so
					// they do not slide.
					if (!targetObject)
					{
						owner.mChar.moveSpeed = 0f;
						owner.mChar.actionState = "standby";
						owner.mChar.actionTime = Time.time;
						owner.mChar.myCommand = "none";
						if (!owner.mChar.isMine)
						{
							owner.mChar.nPosition = owner.mTransform.position;
							owner.mChar.oPosition = owner.mTransform.position;
							owner.mChar.nDirection = owner.mTransform.forward;
						}
						break;
					}
					// The height is flattened to the hero's own y so turning to face the target
					// never tilts the model.
					owner.mTransform.LookAt(Math.vFlat(targetObject.transform.position) + Vector3.up * owner.transform.position.y);
					// Fires once, only on the owning client, after actionTime + castTime has passed.
					if (!outcomeSent && owner.mChar.isMine && !(Time.time - owner.mChar.actionTime <= castTime))
					{
						targetChar = (CharacterControl)targetObject.GetComponent(typeof(CharacterControl));
						// Success chance grows with luck times skillLevel and shrinks with the target's
						// hp: for example luck 10, skillLevel 2 against hp 100 succeeds when a roll in
						// 0..99 is below 20, about 20%. Targets already traded always fail.
						if (targetChar != null && !targetChar.isTraded && owner.mChar.lck * skillLevel > UnityEngine.Random.Range(0, targetChar.hp))
						{
							if (PhotonClient.IsInitialized())
							{
								// The RPC name carries skillLevel as a suffix; a nonzero actor number
								// means success and 0 means failure.
								owner.ActionEvent("RPC_truceTrading_fire" + skillLevel, owner.mTransform.position, owner.mTransform.forward, targetId);
							}
						}
						else if (PhotonClient.IsInitialized())
						{
							owner.ActionEvent("RPC_truceTrading_fire" + skillLevel, owner.mTransform.position, owner.mTransform.forward, 0);
						}
						outcomeSent = true;
					}
					// Resume at state 2 on the next physics step.
					return Yield(2, new WaitForFixedUpdate());
				}
				// Whether the cast completed or was interrupted, the hand flag is removed here.
				if (flagObject)
				{
					UnityEngine.Object.Destroy(flagObject);
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	// The other half of TruceTrading1Generator, which no piece holds: the trade's place, direction, target and level (its outcome's name
	// RPC_truceTrading_fire1 or 2) as doSkill starts it, and the steps' fields.
	internal sealed partial class TruceTrading1Generator
	{
		internal Vector3 position;
		internal Vector3 direction;
		internal int targetId;
		internal int skillLevel;
		internal Rabbit owner;

		public TruceTrading1Generator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Rabbit self_)
		{
			position = mPos;
			direction = tDir;
			targetId = tID;
			skillLevel = sLv;
			owner = self_;
		}

		public override IEnumerator<WaitForFixedUpdate> GetEnumerator()
		{
			return new TruceTrading1Enumerator(position, direction, targetId, skillLevel, owner);
		}

		internal sealed partial class TruceTrading1Enumerator
		{
			internal GameObject targetObject;
			internal GameObject flagObject;
			internal float castTime;
			internal bool outcomeSent;
			internal CharacterControl targetChar;
			internal Vector3 position;
			internal Vector3 direction;
			internal int targetId;
			internal int skillLevel;
			internal Rabbit owner;

			public TruceTrading1Enumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Rabbit self_)
			{
				position = mPos;
				direction = tDir;
				targetId = tID;
				skillLevel = sLv;
				owner = self_;
			}
		}
	}

	public virtual IEnumerator RPC_truceTrading2(Vector3 mPos, Vector3 tDir, int tID) { return new TruceTrading2Generator(mPos, tDir, tID, this).GetEnumerator(); }

	[Serializable]
	internal sealed class TruceTrading2Generator : GenericGenerator<WaitForSeconds>
	{
		[Serializable]
		internal sealed class TruceTrading2Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal GameGui gameGui;

			internal Vector3 position;

			internal Vector3 direction;

			internal int targetId;

			internal Rabbit owner;

			public TruceTrading2Enumerator(Vector3 mPos, Vector3 tDir, int tID, Rabbit self_)
			{
				position = mPos;
				direction = tDir;
				targetId = tID;
				owner = self_;
			}

			/// <summary>
			/// Plays the truce-trade outcome on every client: celebrate on success (targetId != 0),
			/// otherwise cry; then holds the pose for 2 seconds.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// Returns to standby only if nothing else took over during the 2 second hold,
					// so a newer action is never cancelled.
					if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "truceTrading2")
					{
						owner.mChar.moveSpeed = 0f;
						owner.mChar.actionState = "standby";
						owner.mChar.actionTime = Time.time;
						owner.mChar.myCommand = "none";
						if (!owner.mChar.isMine)
						{
							owner.mChar.nPosition = owner.mTransform.position;
							owner.mChar.oPosition = owner.mTransform.position;
							owner.mChar.nDirection = owner.mTransform.forward;
						}
					}
					YieldDefault(1);
					return false;
				}
				owner.mChar.actionState = "attack";
				owner.mChar.actionTime = Time.time;
				owner.mChar.myCommand = "truceTrading2";
				owner.mChar.vMovement = owner.mTransform.forward;
				owner.mChar.moveSpeed = 0f;
				// Snaps to the position and facing sent with the event so every client shows the
				// pose at the same spot.
				owner.mTransform.position = position;
				owner.mTransform.LookAt(position + direction);
				if (targetId != 0)
				{
					owner.PlayAnimation("cheer", 0.2f);
					owner.animation.wrapMode = WrapMode.Loop;
					if (!owner.truceTradingSuccessPrefab)
					{
						owner.truceTradingSuccessPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/truceTrading_success", typeof(GameObject));
					}
					if (owner.truceTradingSuccessPrefab)
					{
						owner.mChar.createEffect(owner.truceTradingSuccessPrefab, owner.mTransform.position, owner.mTransform.rotation);
					}
					else
					{
						Debug.LogError("Cannot find truceTrading_success");
					}
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7)))
					{
						if (!owner.tradeSuccessVoice)
						{
							owner.tradeSuccessVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/tradeSuccess", typeof(AudioClip));
						}
						if (owner.tradeSuccessVoice)
						{
							owner.audio.PlayOneShot(owner.tradeSuccessVoice, (!owner.mChar.isMine) ? 0.75f : 1f);
						}
						else
						{
							Debug.LogError("Cannot find tradeSuccess voice");
						}
					}
				}
				else
				{
					owner.PlayAnimation("cry", 0.2f);
					owner.animation.wrapMode = WrapMode.Loop;
					if (!owner.truceTradingFailPrefab)
					{
						owner.truceTradingFailPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/truceTrading_fail", typeof(GameObject));
					}
					if (owner.truceTradingFailPrefab)
					{
						owner.mChar.createEffect(owner.truceTradingFailPrefab, owner.mTransform.position, owner.mTransform.rotation);
					}
					else
					{
						Debug.LogError("Cannot find truceTrading_fail");
					}
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7)))
					{
						if (!owner.tradeFailVoice)
						{
							owner.tradeFailVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/tradeFail", typeof(AudioClip));
						}
						if (owner.tradeFailVoice)
						{
							owner.audio.PlayOneShot(owner.tradeFailVoice, (!owner.mChar.isMine) ? 0.75f : 1f);
						}
						else
						{
							Debug.LogError("Cannot find tradeFail voice");
						}
					}
				}
				owner.animation.wrapMode = WrapMode.Loop;
				if (owner.mChar.isMine)
				{
					// After a trade, the owner's item menu is refreshed; GameGui may be absent
					// from the main camera, so it is checked first.
					gameGui = (GameGui)Camera.main.GetComponent(typeof(GameGui));
					if ((bool)gameGui)
					{
						gameGui.ResetItemMenu();
					}
				}
				return Yield(2, new WaitForSeconds(2f));
			}
		}

		internal Vector3 position;

		internal Vector3 direction;

		internal int targetId;

		internal Rabbit owner;

		public TruceTrading2Generator(Vector3 mPos, Vector3 tDir, int tID, Rabbit self_)
		{
			position = mPos;
			direction = tDir;
			targetId = tID;
			owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new TruceTrading2Enumerator(position, direction, targetId, owner);
		}
	}

	public virtual IEnumerator RPC_shootingArray(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new ShootingArrayGenerator(mPos, tDir, tID, sLv, this).GetEnumerator(); }

	[Serializable]
	internal sealed class ShootingArrayGenerator : GenericGenerator<WaitForSeconds>
	{
		[Serializable]
		internal sealed class ShootingArrayEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal GameObject target;

			internal Vector3 targetPosition;

			internal int hitMask;

			internal UnityScript.Lang.Array targets;

			internal Vector3 hitPoint;

			internal GameObject hitTarget;

			internal IEnumerator hitEnumerator;

			internal GameObject hitTarget2;

			internal IEnumerator hitEnumerator2;

			internal GameObject hitTarget3;

			internal IEnumerator hitEnumerator3;

			internal GameObject finalTarget;

			internal IEnumerator finalEnumerator;

			internal Vector3 position;

			internal Vector3 direction;

			internal int targetId;

			internal int skillLevel;

			internal Rabbit owner;

			public ShootingArrayEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Rabbit self_)
			{
				position = mPos;
				direction = tDir;
				targetId = tID;
				skillLevel = sLv;
				owner = self_;
			}

			/// <summary>
			/// Shooting volley: a 0.5 s wind-up, then several muzzle flashes and damage pulses 0.1
			/// to 0.2 s apart, ending with a heavier hit. Each step aborts as soon as the hero's
			/// action is replaced.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// Stopping here leaves the hero's state to whichever action took over.
					if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "shootingArray")
					{
						return false;
					}
					if (!owner.shootingArrayFirePrefab)
					{
						owner.shootingArrayFirePrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/shootingArray_fire");
					}
					if (owner.shootingArrayFirePrefab)
					{
						UnityEngine.Object.Instantiate(owner.shootingArrayFirePrefab, owner.mTransform.position + owner.mTransform.TransformDirection(0f, 0.8f, 1f), Quaternion.LookRotation(owner.mTransform.forward));
					}
					else
					{
						Debug.LogError("Cannot find shootingArray Effect");
					}
					if (owner.mChar.isMine)
					{
						// The owner plays the hit locally, then broadcasts it; remote clients get
						// only the visual, not the damage.
						owner.RPC_shootingArray_hit(targetPosition, owner.mTransform.forward, 0);
						if (PhotonClient.IsInitialized())
						{
							owner.ActionEvent("RPC_shootingArray_hit", targetPosition, owner.mTransform.forward, 0);
						}
					}
					// 130816 sets bits 8 through 16; removing the hero's own layer bit leaves the
					// other layers as targets, so allies sharing that layer are not hit.
					hitMask = 130816 - (1 << owner.gameObject.layer);
					targets = null;
					hitPoint = default(Vector3);
					return Yield(3, new WaitForSeconds(0.1f));
				case 3:
					if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "shootingArray")
					{
						return false;
					}
					if ((bool)owner.shootingArrayFirePrefab)
					{
						UnityEngine.Object.Instantiate(owner.shootingArrayFirePrefab, owner.mTransform.position + owner.mTransform.TransformDirection(0f, 0.8f, 1f), Quaternion.LookRotation(owner.mTransform.forward));
					}
					if (owner.mChar.isMine)
					{
						owner.RPC_shootingArray_hit(targetPosition, owner.mTransform.forward, 0);
						if (PhotonClient.IsInitialized())
						{
							owner.ActionEvent("RPC_shootingArray_hit", targetPosition, owner.mTransform.forward, 0);
						}
						// Only the owner applies damage. Radius is 6 times rangeMod and 3 is the
						// height passed to FindAreaTarget; an empty result simply hits nobody.
						targets = Damage.FindAreaTarget(targetPosition, 6f * owner.mChar.rangeMod, 3f, hitMask);
						hitEnumerator = UnityRuntimeServices.GetEnumerator(targets);
						while (hitEnumerator.MoveNext())
						{
							object obj2 = hitEnumerator.Current;
							if (!(obj2 is GameObject))
							{
								obj2 = RuntimeServices.Coerce(obj2, typeof(GameObject));
							}
							hitTarget = (GameObject)obj2;
							// Pulse damage is half of atk plus a talent bonus of 15 per skill
							// level, truncated to int; for example atk 100 at level 2 gives 50 +
							// talAdjust(30).
							owner.mChar.hit(350 + skillLevel, hitTarget, (int)(0.5f * owner.mChar.atk + owner.mChar.talAdjust(15 * skillLevel)), 1, 0, Vector3.zero);
						}
					}
					return Yield(4, new WaitForSeconds(0.1f));
				case 4:
					if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "shootingArray")
					{
						return false;
					}
					if ((bool)owner.shootingArrayFirePrefab)
					{
						UnityEngine.Object.Instantiate(owner.shootingArrayFirePrefab, owner.mTransform.position + owner.mTransform.TransformDirection(0f, 0.8f, 1f), Quaternion.LookRotation(owner.mTransform.forward));
					}
					if (owner.mChar.isMine)
					{
						owner.RPC_shootingArray_hit(targetPosition, owner.mTransform.forward, 0);
						if (PhotonClient.IsInitialized())
						{
							owner.ActionEvent("RPC_shootingArray_hit", targetPosition, owner.mTransform.forward, 0);
						}
					}
					return Yield(5, new WaitForSeconds(0.1f));
				case 5:
					if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "shootingArray")
					{
						return false;
					}
					if (owner.mChar.isMine)
					{
						targets = Damage.FindAreaTarget(targetPosition, 6f * owner.mChar.rangeMod, 3f, hitMask);
						hitEnumerator2 = UnityRuntimeServices.GetEnumerator(targets);
						while (hitEnumerator2.MoveNext())
						{
							object obj3 = hitEnumerator2.Current;
							if (!(obj3 is GameObject))
							{
								obj3 = RuntimeServices.Coerce(obj3, typeof(GameObject));
							}
							hitTarget2 = (GameObject)obj3;
							owner.mChar.hit(350 + skillLevel, hitTarget2, (int)(0.5f * owner.mChar.atk + owner.mChar.talAdjust(15 * skillLevel)), 1, 0, Vector3.zero);
						}
					}
					return Yield(6, new WaitForSeconds(0.2f));
				case 6:
					if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "shootingArray")
					{
						return false;
					}
					if (owner.mChar.isMine)
					{
						targets = Damage.FindAreaTarget(targetPosition, 6f * owner.mChar.rangeMod, 3f, hitMask);
						hitEnumerator3 = UnityRuntimeServices.GetEnumerator(targets);
						while (hitEnumerator3.MoveNext())
						{
							object obj4 = hitEnumerator3.Current;
							if (!(obj4 is GameObject))
							{
								obj4 = RuntimeServices.Coerce(obj4, typeof(GameObject));
							}
							hitTarget3 = (GameObject)obj4;
							owner.mChar.hit(350 + skillLevel, hitTarget3, (int)(0.5f * owner.mChar.atk + owner.mChar.talAdjust(15 * skillLevel)), 1, 0, Vector3.zero);
						}
					}
					return Yield(7, new WaitForSeconds(0.2f));
				case 7:
					if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "shootingArray")
					{
						return false;
					}
					if ((bool)owner.shootingArrayFirePrefab)
					{
						UnityEngine.Object.Instantiate(owner.shootingArrayFirePrefab, owner.mTransform.position + owner.mTransform.TransformDirection(-0.15f, 0.7f, 0.25f), Quaternion.LookRotation(owner.mTransform.forward));
					}
					return Yield(8, new WaitForSeconds(0.1f));
				case 8:
					if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "shootingArray")
					{
						return false;
					}
					if (owner.mChar.isMine)
					{
						targets = Damage.FindAreaTarget(targetPosition, 6f * owner.mChar.rangeMod, 3f, hitMask);
						finalEnumerator = UnityRuntimeServices.GetEnumerator(targets);
						while (finalEnumerator.MoveNext())
						{
							object obj5 = finalEnumerator.Current;
							if (!(obj5 is GameObject))
							{
								obj5 = RuntimeServices.Coerce(obj5, typeof(GameObject));
							}
							finalTarget = (GameObject)obj5;
							// The final hit uses full atk plus a talent bonus of 30 per level, and
							// each struck target gets its own final-hit effect at its collider
							// center.
							owner.mChar.hit(350 + skillLevel, finalTarget, owner.mChar.atk + owner.mChar.talAdjust(30 * skillLevel), 1, 0, Vector3.zero);
							owner.RPC_shootingArray_finalhit(finalTarget.collider.bounds.center, owner.mTransform.forward, 0);
							if (PhotonClient.IsInitialized())
							{
								owner.ActionEvent("RPC_shootingArray_finalhit", finalTarget.collider.bounds.center, owner.mTransform.forward, 0);
							}
						}
					}
					return Yield(9, new WaitForSeconds(0.5f));
				case 9:
					// The 0.5 s recovery after the last hit ends in standby, unless another action
					// took over first.
					if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "shootingArray")
					{
						owner.mChar.moveSpeed = 0f;
						owner.mChar.actionState = "standby";
						owner.mChar.actionTime = Time.time;
						owner.mChar.myCommand = "none";
						if (!owner.mChar.isMine)
						{
							owner.mChar.nPosition = owner.mTransform.position;
							owner.mChar.oPosition = owner.mTransform.position;
							owner.mChar.nDirection = owner.mTransform.forward;
						}
					}
					YieldDefault(1);
					return false;
				}
				// The target is resolved once, and its position is kept, so later pulses land at
				// that spot even if the target moves or is destroyed.
				object obj = PhotonClient.ActorNrList[targetId];
				if (!(obj is GameObject))
				{
					obj = RuntimeServices.Coerce(obj, typeof(GameObject));
				}
				target = (GameObject)obj;
				targetPosition = target.transform.position;
				owner.mChar.actionState = "attack";
				owner.mChar.actionTime = Time.time;
				owner.mChar.myCommand = "shootingArray";
				// The timeout is agility-scaled from a base of 120, like the truce-trade cast.
				owner.mChar.addTimeOut("shootingArray", owner.mChar.agiAdjust(120f));
				owner.mTransform.position = position;
				owner.mTransform.LookAt(position + direction);
				owner.PlayAnimation("shootingArray", 0.2f);
				// Once is used because the volley animation should not loop over the recovery.
				owner.animation.wrapMode = WrapMode.Once;
				owner.mChar.vMovement = owner.mTransform.forward;
				owner.mChar.moveSpeed = 0f;
				if (!owner.shootingArrayRingPrefab)
				{
					owner.shootingArrayRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/shootingArray_ring");
				}
				if (owner.shootingArrayRingPrefab)
				{
					owner.mChar.createEffect(owner.shootingArrayRingPrefab, owner.mTransform.position, owner.mTransform.rotation);
				}
				else
				{
					Debug.LogError("Cannot find shootingArray_ring Effect");
				}
				if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7)))
				{
					if (UnityEngine.Random.Range(0, 2) == 0)
					{
						if (!owner.shootingArray1Voice)
						{
							owner.shootingArray1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/shootingArray1", typeof(AudioClip));
						}
						if (owner.shootingArray1Voice)
						{
							owner.audio.PlayOneShot(owner.shootingArray1Voice, (!owner.mChar.isMine) ? 0.75f : 1f);
						}
						else
						{
							Debug.LogError("Cannot find shootingArray1 voice");
						}
					}
					else
					{
						if (!owner.shootingArray2Voice)
						{
							owner.shootingArray2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/shootingArray2", typeof(AudioClip));
						}
						if (owner.shootingArray2Voice)
						{
							owner.audio.PlayOneShot(owner.shootingArray2Voice, (!owner.mChar.isMine) ? 0.75f : 1f);
						}
						else
						{
							Debug.LogError("Cannot find shootingArray2 voice");
						}
					}
				}
				return Yield(2, new WaitForSeconds(0.5f));
			}
		}

		internal Vector3 position;

		internal Vector3 direction;

		internal int targetId;

		internal int skillLevel;

		internal Rabbit owner;

		public ShootingArrayGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Rabbit self_)
		{
			position = mPos;
			direction = tDir;
			targetId = tID;
			skillLevel = sLv;
			owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new ShootingArrayEnumerator(position, direction, targetId, skillLevel, owner);
		}
	}

#if false // half of a compiled coroutine class (its MoveNext is in no file) that nothing starts
	[Serializable]
	internal sealed partial class bwh : GenericGenerator<WaitForSeconds>
	{
		[Serializable]
		internal sealed partial class bwi : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal int aanm;

			internal UnityScript.Lang.Array aann;

			internal Vector3 aano;

			internal int aanp;

			internal bool aanq;

			internal GameObject aanr;

			internal int aans;

			internal float aant;

			internal int aanu;

			internal IEnumerator aanv;

			internal Vector3 aanw;

			internal Vector3 aanx;

			internal int aany;

			internal Rabbit aanz;

			public bwi(Vector3 mPos, Vector3 tDir, int sLv, Rabbit self_)
			{
				aanw = mPos;
				aanx = tDir;
				aany = sLv;
				aanz = self_;
			}
		}

		internal Vector3 aani;

		internal Vector3 aanj;

		internal int aank;

		internal Rabbit aanl;

		public bwh(Vector3 mPos, Vector3 tDir, int sLv, Rabbit self_)
		{
			aani = mPos;
			aanj = tDir;
			aank = sLv;
			aanl = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new bwi(aani, aanj, aank, aanl);
		}
	}
#endif
}
