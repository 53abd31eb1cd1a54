#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class Mole : MonoBehaviour
{
	public virtual IEnumerator RPC_useMount(Vector3 mPos, Vector3 tDir, int tID) { return new MountGenerator(mPos, tDir, tID, this).GetEnumerator(); }
	public virtual IEnumerator RPC_useCoin(Vector3 mPos, Vector3 tDir, int tID) { return new CoinGenerator(mPos, tDir, tID, this).GetEnumerator(); }
	public virtual IEnumerator RPC_petEffect(Vector3 mPos, Vector3 tDir, int tID) { return new PetEffectGenerator(mPos, tID, this).GetEnumerator(); }
	public virtual IEnumerator RPC_activateIcon1(Vector3 mPos, Vector3 tDir, int tID) { return new ActivateIconGenerator(mPos, tDir, tID, this).GetEnumerator(); }
	public virtual IEnumerator RPC_ko(UnityScript.Lang.Array nArray) { return new KnockOutGenerator(nArray, this).GetEnumerator(); }
	/// <summary>
	/// Coroutine for the mount cast: the hero stands still for the adjusted cast time, then the
	/// owner spawns the mount chosen by id.
	/// </summary>
	[Serializable]
	internal sealed class MountGenerator : GenericGenerator<WaitForFixedUpdate>
	{
		internal Vector3 position;
		internal Vector3 direction;
		internal int id;
		internal Mole self;

		public MountGenerator(Vector3 mPos, Vector3 tDir, int tID, Mole self_)
		{
			position = mPos;
			direction = tDir;
			id = tID;
			self = self_;
		}

		public override IEnumerator<WaitForFixedUpdate> GetEnumerator()
		{
			return new MountEnumerator(position, direction, id, self);
		}

		[Serializable]
		internal sealed class MountEnumerator : GenericGeneratorEnumerator<WaitForFixedUpdate>, IEnumerator
		{
			internal float castTime;
			internal float endTime;
			internal string mountCode;
			internal UnityScript.Lang.Array players;
			internal GameObject player;
			internal CharacterControl playerControl;
			internal IEnumerator playerEnumerator;
			internal Vector3 position;
			internal Vector3 direction;
			internal int id;
			internal Mole self;

			public MountEnumerator(Vector3 mPos, Vector3 tDir, int tID, Mole self_)
			{
				position = mPos;
				direction = tDir;
				id = tID;
				self = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					break;
				default:
					self.mChar.actionState = "attack";
					self.mChar.actionTime = Time.time;
					self.mChar.myCommand = "mount";
					// Registers a 12 s timeout for the mount command, longer than the unadjusted 6
					// s cast.
					self.mChar.addTimeOut("mount", 12f);
					self.transform.position = position;
					self.transform.LookAt(position + Math.vFlat(direction));
					self.PlayAnimation("battle", 0.2f);
					self.animation.wrapMode = WrapMode.Loop;
					self.mChar.vMovement = self.transform.forward;
					self.mChar.moveSpeed = 0f;
					if (PlayerPrefs.GetInt("pvoice", 1) != 0)
					{
						// Voices play for the owner, and, in game types above 4, for clients on
						// the same team, at reduced volume. Team is derived as original layer
						// minus 7.
						if (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
						{
							if (!self.castVoice)
								self.castVoice = Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/cast", typeof(AudioClip)) as AudioClip;
							if ((bool)self.castVoice)
								self.audio.PlayOneShot(self.castVoice, self.mChar.isMine ? 1f : 0.75f);
							else
								Debug.LogError("Cannot find cast voice");
						}
					}
					castTime = 6f;
					castTime = self.mChar.magAdjust(castTime);
					endTime = Time.time + castTime;
					if (self.gameObject == Game.mPlayer)
						self.gameGui.DisplayCastBar(castTime);
					break;
				}
				// Each fixed update checks that the cast is still the current action; anything
				// that changes actionState or myCommand, such as a KO, cancels the mount silently.
				if (self.mChar.actionState == "attack" && self.mChar.myCommand == "mount")
				{
					// Only the owner completes the cast. Remote copies stay in "attack"/"mount"
					// until that state is overwritten by synced data or by another action.
					if (self.mChar.isMine && Time.time >= endTime)
					{
						self.mChar.actionState = "standby";
						self.mChar.actionTime = Time.time;
						self.mChar.myCommand = "none";
						if (PlayerPrefs.GetInt("pvoice", 1) != 0)
						{
							if (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
							{
								if (UnityEngine.Random.Range(0, 2) == 0)
								{
									if (!self.mount1Voice)
										self.mount1Voice = Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/mount1", typeof(AudioClip)) as AudioClip;
									if ((bool)self.mount1Voice)
										self.audio.PlayOneShot(self.mount1Voice, self.mChar.isMine ? 1f : 0.75f);
									else
										Debug.LogError("Cannot find mount1 voice");
								}
								else
								{
									if (!self.mount2Voice)
										self.mount2Voice = Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/mount2", typeof(AudioClip)) as AudioClip;
									if ((bool)self.mount2Voice)
										self.audio.PlayOneShot(self.mount2Voice, self.mChar.isMine ? 1f : 0.75f);
									else
										Debug.LogError("Cannot find mount2 voice");
								}
							}
						}
						mountCode = MountData.getCode(id);
						if (mountCode != "none")
						{
							if (mountCode == "mol3")
							{
								players = (UnityScript.Lang.Array)GameObject.FindGameObjectsWithTag("Player");
								playerEnumerator = UnityRuntimeServices.GetEnumerator(players);
								while (playerEnumerator.MoveNext())
								{
									object current = playerEnumerator.Current;
									player = current as GameObject;
									if (player == null)
										player = (GameObject)RuntimeServices.Coerce(current, typeof(GameObject));
									playerControl = (CharacterControl)player.GetComponent(typeof(CharacterControl));
									UnityRuntimeServices.Update(playerEnumerator, player);
									// At most one GigaCannon per team: the mount is refused if any
									// player object of that type shares this hero's layer. Every
									// tagged Player must have a CharacterControl, or the Type read
									// fails.
									if (!(playerControl.Type == "GigaCannon"))
										continue;
									if (!(player.layer == self.gameObject.layer))
										continue;
									Camera.main.SendMessage("newGameMessage", "Only one GagaCannon is allowed per team.");
									// Returns without setting the finished state, so a later
									// MoveNext still resumes in the wait branch.
									return false;
								}
								self.mChar.MountEvent("mol3", self.transform.position, self.transform.forward);
							}
							else
								self.mChar.MountEvent(mountCode, self.myTransform.position, self.myTransform.forward);
						}
						else
							Debug.LogError(RuntimeServices.op_Addition("Unknown mount id:", id));
					}
					return Yield(2, new WaitForFixedUpdate());
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Coroutine for spending a coin: a fixed 3 s cast, then the owner summons the coin's unit in
	/// front of the hero.
	/// </summary>
	[Serializable]
	internal sealed class CoinGenerator : GenericGenerator<WaitForFixedUpdate>
	{
		internal Vector3 position;
		internal Vector3 direction;
		internal int id;
		internal Mole self;

		public CoinGenerator(Vector3 mPos, Vector3 tDir, int tID, Mole self_)
		{
			position = mPos;
			direction = tDir;
			id = tID;
			self = self_;
		}

		public override IEnumerator<WaitForFixedUpdate> GetEnumerator()
		{
			return new CoinEnumerator(position, direction, id, self);
		}

		[Serializable]
		internal sealed class CoinEnumerator : GenericGeneratorEnumerator<WaitForFixedUpdate>, IEnumerator
		{
			internal string coinType;
			internal float endTime;
			internal Vector3 spawnPosition;
			internal Vector3 position;
			internal Vector3 direction;
			internal int id;
			internal Mole self;

			public CoinEnumerator(Vector3 mPos, Vector3 tDir, int tID, Mole self_)
			{
				position = mPos;
				direction = tDir;
				id = tID;
				self = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					break;
				default:
					self.mChar.actionState = "attack";
					self.mChar.actionTime = Time.time;
					self.mChar.myCommand = "coin";
					self.myTransform.position = position;
					self.myTransform.LookAt(position + Math.vFlat(direction));
					self.PlayAnimation("battle", 0.2f);
					self.animation.wrapMode = WrapMode.Loop;
					self.mChar.vMovement = self.myTransform.forward;
					self.mChar.moveSpeed = 0f;
					coinType = CoinData.getType(CoinData.getCommand(id));
					// The owner flags its own coin use. Remote copies queue the coin type instead,
					// so each client records coins it saw others spend.
					if (self.mChar.isMine)
						Game.useCoin = true;
					else
						Game.useCoinList.Add(coinType);
					endTime = Time.time + 3f;
					if (self.gameObject == Game.mPlayer)
						self.gameGui.DisplayCastBar(3f);
					break;
				}
				if (self.mChar.actionState == "attack" && self.mChar.myCommand == "coin")
				{
					// Unlike mount, every copy leaves the cast state when the timer ends, but only
					// the owner summons.
					if (Time.time >= endTime)
					{
						self.mChar.actionState = "standby";
						self.mChar.actionTime = Time.time;
						self.mChar.myCommand = "none";
						if (self.mChar.isMine)
						{
							spawnPosition = Math.getSpawnVector(self.transform.position + Vector3.up, self.transform.TransformDirection(0f, -1f, 3f));
							// getSpawnVector returning zero is treated as no valid spot, and the
							// unit spawns at the hero's feet instead.
							if (spawnPosition == Vector3.zero)
								spawnPosition = self.transform.position;
							self.mChar.SummonEvent(coinType, spawnPosition, self.transform.forward);
						}
					}
					return Yield(2, new WaitForFixedUpdate());
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Coroutine that plays a pet attack visual selected by effect id at position. Ids 644 and 647
	/// also deal damage.
	/// </summary>
	[Serializable]
	internal sealed class PetEffectGenerator : GenericGenerator<YieldInstruction>
	{
		internal Vector3 position;
		internal int id;
		internal Mole self;

		public PetEffectGenerator(Vector3 mPos, int tID, Mole self_)
		{
			position = mPos;
			id = tID;
			self = self_;
		}

		public override IEnumerator<YieldInstruction> GetEnumerator()
		{
			return new PetEffectEnumerator(position, id, self);
		}

		[Serializable]
		internal sealed class PetEffectEnumerator : GenericGeneratorEnumerator<YieldInstruction>, IEnumerator
		{
			internal int layerMask;
			internal UnityScript.Lang.Array targets;
			internal CharacterControl targetControl;
			internal int effectId;
			internal GameObject punchHitPrefab;
			internal GameObject fanHitPrefab;
			internal GameObject bubbleHitPrefab;
			internal GameObject iceFieldPrefab;
			internal GameObject awarenessPrefab;
			internal GameObject lightningPrefab;
			internal GameObject crystalDropPrefab;
			internal GameObject thornStrikePrefab;
			internal GameObject meteoraPrefab;
			internal GameObject target;
			internal IEnumerator targetEnumerator;
			internal GameObject earthQuakePrefab;
			internal GameObject multiStrikePrefab;
			internal GameObject chaosRayPrefab;
			internal GameObject rayEffect;
			internal GameObject rayTarget;
			internal float nextTick;
			internal BoltEmitter boltEmitter;
			internal Vector3 position;
			internal int id;
			internal Mole self;

			public PetEffectEnumerator(Vector3 mPos, int tID, Mole self_)
			{
				position = mPos;
				id = tID;
				self = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// Area damage one second after the meteor lands, dealt only by the owning
					// client and only in game types above 4, so each hit is sent once. Damage is
					// 40 + 20 * petLevel, e.g. 80 at petLevel = 2.
					if (self.mChar.isMine && Game.mGameType > 4)
					{
						// Targets every layer in the 8..16 range except this hero's own: 130816 is
						// bits 8 through 16 set, and the own-layer bit is subtracted. This assumes
						// the hero's layer lies in that range; otherwise the subtraction clears
						// nothing and borrows.
						layerMask = 130816 - (1 << self.gameObject.layer);
						targets = Damage.FindAreaTarget(position, 6f, 3f * self.mChar.rangeMod, layerMask);
						targetEnumerator = UnityRuntimeServices.GetEnumerator(targets);
						while (targetEnumerator.MoveNext())
						{
							object current = targetEnumerator.Current;
							target = current as GameObject;
							if (target == null)
								target = (GameObject)RuntimeServices.Coerce(current, typeof(GameObject));
							targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
							UnityRuntimeServices.Update(targetEnumerator, target);
							if ((bool)targetControl)
								targetControl.RPC_AddDamage(644, 40 + 20 * self.petLevel, 0, 0, Vector3.zero, self.mChar.ActorNr);
						}
					}
					break;
				case 3:
					return FollowChaosRay();
				default:
					layerMask = 0;
					targets = null;
					targetControl = null;
					effectId = id;
					if (effectId == 311)
					{
						punchHitPrefab = Resources.Load("GameAssets/Characters/Pet/Effects/miniPunch_hit", typeof(GameObject)) as GameObject;
						if ((bool)punchHitPrefab)
							Instantiate(punchHitPrefab, position, Quaternion.identity);
						else
							Debug.LogError("Cannot find mMiniPunch_hit effect");
					}
					else if (effectId == 312)
					{
						fanHitPrefab = Resources.Load("GameAssets/Characters/Pet/Effects/miniFan_hit", typeof(GameObject)) as GameObject;
						if ((bool)fanHitPrefab)
							Instantiate(fanHitPrefab, position, Quaternion.identity);
						else
							Debug.LogError("Cannot find mMiniFan_hit effect");
					}
					else if (effectId == 313)
					{
						bubbleHitPrefab = Resources.Load("GameAssets/Characters/Pet/Effects/miniBubble_hit", typeof(GameObject)) as GameObject;
						if ((bool)bubbleHitPrefab)
							Instantiate(bubbleHitPrefab, position, Quaternion.identity);
						else
							Debug.LogError("Cannot find mMiniFan_hit effect");
					}
					else if (effectId == 411)
					{
						iceFieldPrefab = Resources.Load("GameAssets/Characters/Pet/Effects/smallIceField", typeof(GameObject)) as GameObject;
						if ((bool)iceFieldPrefab)
							Instantiate(iceFieldPrefab, position, Quaternion.identity);
						else
							Debug.LogError("Cannot find mSmallIceField effect");
					}
					else if (effectId == 451)
					{
						awarenessPrefab = Resources.Load("GameAssets/Characters/Pet/Effects/smallAwareness", typeof(GameObject)) as GameObject;
						if ((bool)awarenessPrefab)
							Instantiate(awarenessPrefab, position, Quaternion.identity);
						else
							Debug.LogError("Cannot find smallAwareness effect");
					}
					else if (effectId == 641)
					{
						lightningPrefab = Resources.Load("GameAssets/Characters/Pet/Effects/miniLightning", typeof(GameObject)) as GameObject;
						if ((bool)lightningPrefab)
							Instantiate(lightningPrefab, position + 12f * Vector3.up, Quaternion.identity);
						else
							Debug.LogError("Cannot find mMiniLightning effect");
					}
					else if (effectId == 642)
					{
						crystalDropPrefab = Resources.Load("GameAssets/Characters/Pet/Effects/miniCrystalDrop", typeof(GameObject)) as GameObject;
						if ((bool)crystalDropPrefab)
							Instantiate(crystalDropPrefab, position, Quaternion.identity);
						else
							Debug.LogError("Cannot find mMiniCrystalDrop effect");
					}
					else if (effectId == 643)
					{
						thornStrikePrefab = Resources.Load("GameAssets/Characters/Pet/Effects/miniThornStrike", typeof(GameObject)) as GameObject;
						if ((bool)thornStrikePrefab)
							Instantiate(thornStrikePrefab, position, Quaternion.identity);
						else
							Debug.LogError("Cannot find mMiniThornStrike effect");
					}
					else if (effectId == 644)
					{
						meteoraPrefab = Resources.Load("GameAssets/Characters/Pet/Effects/miniMeteora", typeof(GameObject)) as GameObject;
						if ((bool)meteoraPrefab)
							Instantiate(meteoraPrefab, position, Quaternion.identity);
						else
							Debug.LogError("Cannot find mMiniMeteora effect");
						// Only effect 644 resumes at state 2 after one second to apply its damage.
						// Every other effect id just spawns its visual and ends.
						return Yield(2, new WaitForSeconds(1f));
					}
					else if (effectId == 645)
					{
						earthQuakePrefab = Resources.Load("GameAssets/Characters/Pet/Effects/miniEarthQuake", typeof(GameObject)) as GameObject;
						if ((bool)earthQuakePrefab)
							Instantiate(earthQuakePrefab, position, Quaternion.identity);
						else
							Debug.LogError("Cannot find mMiniEarthQuake effect");
					}
					else if (effectId == 646)
					{
						multiStrikePrefab = Resources.Load("GameAssets/Characters/Pet/Effects/miniMultiStrike", typeof(GameObject)) as GameObject;
						if ((bool)multiStrikePrefab)
							Instantiate(multiStrikePrefab, position, Quaternion.identity);
						else
							Debug.LogError("Cannot find mMiniMultiStrike effect");
					}
					else if (effectId == 647)
					{
						chaosRayPrefab = Resources.Load("GameAssets/Characters/Pet/Effects/miniChaosRay", typeof(GameObject)) as GameObject;
						if ((bool)chaosRayPrefab)
						{
							rayEffect = Instantiate(chaosRayPrefab, self.mChar.mPet.transform.position, Quaternion.identity) as GameObject;
							rayTarget = Damage.FindClosestNonDeadTarget(position, 6f, 130816 - (1 << self.gameObject.layer));
							nextTick = Time.time + 0.4f;
							// With no target within 6 units, the ray still spawns, but
							// FollowChaosRay ends at once because rayTarget is null.
							if ((bool)rayEffect && (bool)rayTarget)
							{
								boltEmitter = (BoltEmitter)rayEffect.GetComponent(typeof(BoltEmitter));
								if ((bool)boltEmitter)
									boltEmitter.TargetObject = rayTarget;
							}
							return FollowChaosRay();
						}
						Debug.LogError("Cannot find miniChaosRay effect");
					}
					break;
				}
				YieldDefault(1);
				return false;
			}

			/// <summary>
			/// Keeps the chaos ray attached to the pet and ticks damage every 0.4 s while pet, ray
			/// object and target all exist. When any of them is destroyed or missing, the coroutine
			/// ends and the ray object is left as it is.
			/// </summary>
			private bool FollowChaosRay()
			{
				if ((bool)self.mChar.mPet && (bool)rayEffect && (bool)rayTarget)
				{
					rayEffect.transform.position = self.mChar.mPet.transform.position + Vector3.up;
					if (!(Time.time <= nextTick))
					{
						nextTick = Time.time + 0.4f;
						if (self.mChar.isMine)
						{
							targetControl = (CharacterControl)rayTarget.GetComponent(typeof(CharacterControl));
							if ((bool)targetControl)
								targetControl.RPC_AddDamage(647, 15 + 5 * self.petLevel, 0, 0, Vector3.zero, self.mChar.ActorNr);
						}
					}
					return Yield(3, new WaitForFixedUpdate());
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Coroutine for the icon activation cast. id may carry a packed cast time.
	/// </summary>
	[Serializable]
	internal sealed class ActivateIconGenerator : GenericGenerator<WaitForFixedUpdate>
	{
		internal Vector3 position;
		internal Vector3 direction;
		internal int id;
		internal Mole self;

		public ActivateIconGenerator(Vector3 mPos, Vector3 tDir, int tID, Mole self_)
		{
			position = mPos;
			direction = tDir;
			id = tID;
			self = self_;
		}

		public override IEnumerator<WaitForFixedUpdate> GetEnumerator()
		{
			return new ActivateIconEnumerator(position, direction, id, self);
		}

		[Serializable]
		internal sealed class ActivateIconEnumerator : GenericGeneratorEnumerator<WaitForFixedUpdate>, IEnumerator
		{
			internal float castTime;
			internal float endTime;
			internal Vector3 position;
			internal Vector3 direction;
			internal int id;
			internal Mole self;

			public ActivateIconEnumerator(Vector3 mPos, Vector3 tDir, int tID, Mole self_)
			{
				position = mPos;
				direction = tDir;
				id = tID;
				self = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					break;
				default:
					self.mChar.actionState = "attack";
					self.mChar.actionTime = Time.time;
					self.mChar.myCommand = "activateIcon";
					self.transform.position = position;
					self.transform.LookAt(position + Math.vFlat(direction));
					self.PlayAnimation("pose", 0.2f);
					self.animation.wrapMode = WrapMode.Loop;
					self.mChar.vMovement = self.transform.forward;
					self.mChar.moveSpeed = 0f;
					if (PlayerPrefs.GetInt("pvoice", 1) != 0)
					{
						if (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
						{
							if (!self.activate1Voice)
								self.activate1Voice = Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/activate1", typeof(AudioClip)) as AudioClip;
							if ((bool)self.activate1Voice)
								self.audio.PlayOneShot(self.activate1Voice, self.mChar.isMine ? 1f : 0.75f);
							else
								Debug.LogError("Cannot find activate1 voice");
						}
					}
					castTime = 12f;
					// An id of 100 or more packs the cast time into its hundreds: 1205 gives 12.05
					// s and icon id 5. The remainder has to be taken after the division, since the
					// division reads the full id.
					if (id >= 100)
					{
						castTime = Math.div(id, 100f);
						id %= 100;
					}
					// magAdjust runs on the unpacked or default time, so cast-speed modifiers
					// apply to both.
					castTime = self.mChar.magAdjust(castTime);
					endTime = Time.time + castTime;
					if (self.gameObject == Game.mPlayer)
						self.gameGui.DisplayCastBar(castTime);
					break;
				}
				if (self.mChar.actionState == "attack" && self.mChar.myCommand == "activateIcon")
				{
					if (self.mChar.isMine && Time.time >= endTime)
					{
						// The owner runs the completion locally and then broadcasts it. Only that
						// call, not this loop, ends the cast; the loop keeps yielding until
						// actionState or myCommand changes.
						self.RPC_activateIcon2(self.transform.position, self.transform.forward, id);
						if (PhotonClient.IsInitialized())
							self.ActionEvent("RPC_activateIcon2", self.transform.position, self.transform.forward, id);
					}
					return Yield(2, new WaitForFixedUpdate());
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Coroutine for a knockout: 3 s down, 1 s getting up, then back to standby.
	/// </summary>
	[Serializable]
	internal sealed class KnockOutGenerator : GenericGenerator<WaitForSeconds>
	{
		internal UnityScript.Lang.Array args;
		internal Mole self;

		public KnockOutGenerator(UnityScript.Lang.Array nArray, Mole self_)
		{
			args = nArray;
			self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new KnockOutEnumerator(args, self);
		}

		[Serializable]
		internal sealed class KnockOutEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal Vector3 hitPosition;
			internal Vector3 hitDirection;
			internal UnityScript.Lang.Array args;
			internal Mole self;

			public KnockOutEnumerator(UnityScript.Lang.Array nArray, Mole self_)
			{
				args = nArray;
				self = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				// After the 3 s KO, the hero only gets up if still knocked out; death or another
				// state set meanwhile ends this coroutine.
				case 2:
					if (self.mChar.actionState != "ko")
						return false;
					self.animation.Play("getUp");
					self.animation.wrapMode = WrapMode.Once;
					return Yield(3, new WaitForSeconds(1f));
				case 3:
					// Standby is restored only if nothing replaced the KO during the 1 s get-up
					// animation.
					if (self.mChar.actionState == "ko")
					{
						self.mChar.actionState = "standby";
						self.mChar.actionTime = Time.time;
						self.mChar.myCommand = "none";
						// ko was zeroed on knockdown and is refilled from mko on recovery.
						self.mChar.ko = self.mChar.mko;
						YieldDefault(1);
					}
					return false;
				default:
					// A new knockout is ignored while already KO or dead, so repeated hits do not
					// restart the timers.
					if (self.mChar.actionState == "ko" || self.mChar.actionState == "dead")
						return false;
					// args must hold the hit position and direction as Vector3 at indices 0 and 1,
					// or the unboxing throws.
					hitPosition = (Vector3)args[0];
					hitDirection = (Vector3)args[1];
					self.mChar.ko = 0;
					self.mChar.actionState = "ko";
					self.mChar.actionTime = Time.time;
					self.mChar.myCommand = "none";
					self.mChar.vMovement = Vector3.zero;
					self.mChar.moveSpeed = 0f;
					self.animation.Play("ko");
					self.animation.wrapMode = WrapMode.Once;
					if (PlayerPrefs.GetInt("pvoice", 1) != 0)
					{
						if (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
						{
							if (UnityEngine.Random.Range(0, 2) == 0)
							{
								if (!self.ko1Voice)
									self.ko1Voice = Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/ko1", typeof(AudioClip)) as AudioClip;
								if ((bool)self.ko1Voice)
									self.audio.PlayOneShot(self.ko1Voice, self.mChar.isMine ? 1f : 0.75f);
								else
									Debug.LogError("Cannot find ko1 voice");
							}
							else
							{
								if (!self.ko2Voice)
									self.ko2Voice = Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/ko2", typeof(AudioClip)) as AudioClip;
								if ((bool)self.ko2Voice)
									self.audio.PlayOneShot(self.ko2Voice, self.mChar.isMine ? 1f : 0.75f);
								else
									Debug.LogError("Cannot find ko2 voice");
							}
						}
					}
					return Yield(2, new WaitForSeconds(3f));
				}
			}
		}
	}

#if MOLE_REPEAT // orphan coroutine fragment (its enumerator bfp is in no piece, no caller); RPC_dead is built from Mole.DeathAndRevive.cs
	[Serializable]
	internal sealed partial class bfo : GenericGenerator<WaitForSeconds>
	{
		internal UnityScript.Lang.Array args;
		internal Mole self;

		public bfo(UnityScript.Lang.Array nArray, Mole self_)
		{
			args = nArray;
			self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new bfp(args, self);
		}
	}
#endif
}
