using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public partial class Wolf : MonoBehaviour
{
	/// <summary>
	/// Mount cast coroutine. Each GetEnumerator call returns a fresh enumerator with its own copies
	/// of the position, direction and id.
	/// </summary>
	[Serializable]
	internal sealed class MountGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForFixedUpdate>
	{
		internal Vector3 mPos;

		internal Vector3 tDir;

		internal int tID;

		internal Wolf self;

		public MountGenerator(Vector3 mPos, Vector3 tDir, int tID, Wolf self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.tID = tID;
			this.self = self_;
		}

		public override IEnumerator<UnityEngine.WaitForFixedUpdate> GetEnumerator()
		{
			return new MountEnumerator(this.mPos, this.tDir, this.tID, this.self);
		}
		[Serializable]
		internal sealed class MountEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForFixedUpdate>, IEnumerator
		{
			internal float castTime;

			internal float castEnd;

			internal string mountCode;

			internal Vector3 mPos;

			internal Vector3 tDir;

			internal int tID;

			internal Wolf self;

			public MountEnumerator(Vector3 mPos, Vector3 tDir, int tID, Wolf self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.tID = tID;
				this.self = self_;
			}

			public override bool MoveNext()
			{
				// Generator states: 1 is finished, 2 is waiting in the cast loop, and any other
				// value is the first call, which runs setup once.
				if (base._state == 1)
				{
					return false;
				}
				if (base._state != 2)
				{
					this.self.mChar.actionState = "attack";
					this.self.mChar.actionTime = Time.time;
					this.self.mChar.myCommand = "mount";
					this.self.mChar.addTimeOut("mount", 12f);
					// Position and facing come from the arguments, not from the current transform.
					this.self.mTransform.position = this.mPos;
					this.self.mTransform.LookAt(this.mPos + Math.vFlat(this.tDir));
					this.self.PlayAnimation("battle", 0.2f);
					this.self.animation.wrapMode = WrapMode.Loop;
					// The movement vector keeps the facing, while a speed of 0 holds the hero in
					// place during the cast.
					this.self.mChar.vMovement = this.self.mTransform.forward;
					this.self.mChar.moveSpeed = 0f;
					// The voice plays only when the pvoice preference is not 0 (it defaults to 1).
					// It then plays for the owner, or when mGameType is above 4 and the original
					// layer minus 7 equals the local team. Other clients play it at 0.75 volume.
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (this.self.mChar.isMine || (Game.mGameType > 4) && (Game.mTeam == this.self.mChar.mOriginalLayer - 7)))
					{
						// The clip loads on first use and is cached on the hero. A failed load
						// leaves it null, so the load is tried again next time.
						if (!this.self.castVoice)
						{
							this.self.castVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/cast", typeof(AudioClip));
						}
						if (this.self.castVoice)
						{
							this.self.audio.PlayOneShot(this.self.castVoice, (!this.self.mChar.isMine) ? 0.75f : 1f);
						}
						else
						{
							Debug.LogError("Cannot find cast voice");
						}
					}
					this.castTime = 6f;
					// The base cast time of 6 s passes through magAdjust. The cast bar appears
					// only when this hero is the local player.
					this.castTime = this.self.mChar.magAdjust(this.castTime);
					this.castEnd = Time.time + this.castTime;
					if (this.self.gameObject == Game.mPlayer)
					{
						this.self.mGameGui.DisplayCastBar(this.castTime);
					}
				}
				// Any change to actionState or myCommand, such as a knockout, ends the cast
				// without mounting.
				if (this.self.mChar.actionState == "attack" && this.self.mChar.myCommand == "mount")
				{
					// Only the owner ends the cast and triggers the mount. Other clients keep
					// looping until the state is changed elsewhere.
					if (this.self.mChar.isMine && Time.time >= this.castEnd)
					{
						this.self.mChar.actionState = "standby";
						this.self.mChar.actionTime = Time.time;
						this.self.mChar.myCommand = "none";
						if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (this.self.mChar.isMine || (Game.mGameType > 4) && (Game.mTeam == this.self.mChar.mOriginalLayer - 7)))
						{
							if (Random.Range(0, 2) == 0)
							{
								if (!this.self.mountVoice1)
								{
									this.self.mountVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/mount1", typeof(AudioClip));
								}
								if (this.self.mountVoice1)
								{
									this.self.audio.PlayOneShot(this.self.mountVoice1, (!this.self.mChar.isMine) ? 0.75f : 1f);
								}
								else
								{
									Debug.LogError("Cannot find mount1 voice");
								}
							}
							else
							{
								if (!this.self.mountVoice2)
								{
									this.self.mountVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/mount2", typeof(AudioClip));
								}
								if (this.self.mountVoice2)
								{
									this.self.audio.PlayOneShot(this.self.mountVoice2, (!this.self.mChar.isMine) ? 0.75f : 1f);
								}
								else
								{
									Debug.LogError("Cannot find mount2 voice");
								}
							}
						}
						this.mountCode = MountData.getCode(this.tID);
						// "none" marks an id MountData doesn't map, and no mount event is sent for
						// it.
						if (this.mountCode != "none")
						{
							this.self.mChar.MountEvent(this.mountCode, this.self.mTransform.position, this.self.mTransform.forward);
						}
						else
						{
							Debug.LogError("Unknown mount id:" + this.tID);
						}
					}
					// After the owner sets standby, this yields once more, and the next check
					// fails and ends the coroutine.
					return Yield(2, new WaitForFixedUpdate());
				}
				YieldDefault(1);
				return false;
			}
		}
	}
	[Serializable]
	internal sealed class CoinGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForFixedUpdate>
	{
		internal Vector3 mPos;

		internal Vector3 tDir;

		internal int tID;

		internal Wolf self;

		public CoinGenerator(Vector3 mPos, Vector3 tDir, int tID, Wolf self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.tID = tID;
			this.self = self_;
		}

		public override IEnumerator<UnityEngine.WaitForFixedUpdate> GetEnumerator()
		{
			return new CoinEnumerator(this.mPos, this.tDir, this.tID, this.self);
		}
		[Serializable]
		internal sealed class CoinEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForFixedUpdate>, IEnumerator
		{
			internal string coinType;

			internal float castEnd;

			internal Vector3 spawnPos;

			internal Vector3 mPos;

			internal Vector3 tDir;

			internal int tID;

			internal Wolf self;

			public CoinEnumerator(Vector3 mPos, Vector3 tDir, int tID, Wolf self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.tID = tID;
				this.self = self_;
			}

			public override bool MoveNext()
			{
				if (base._state == 1)
				{
					return false;
				}
				if (base._state != 2)
				{
					this.self.mChar.actionState = "attack";
					this.self.mChar.actionTime = Time.time;
					this.self.mChar.myCommand = "coin";
					this.self.mTransform.position = this.mPos;
					this.self.mTransform.LookAt(this.mPos + Math.vFlat(this.tDir));
					this.self.PlayAnimation("battle", 0.2f);
					this.self.animation.wrapMode = WrapMode.Loop;
					this.self.mChar.vMovement = this.self.mTransform.forward;
					this.self.mChar.moveSpeed = 0f;
					this.coinType = CoinData.getType(CoinData.getCommand(this.tID));
					// The owner only raises a flag. Other clients append the coin type, one entry
					// per cast, repeats included.
					if (this.self.mChar.isMine)
					{
						Game.useCoin = true;
					}
					else
					{
						Game.useCoinList.Add(this.coinType);
					}
					// The coin cast is a fixed 3 s and is not passed through magAdjust.
					this.castEnd = Time.time + 3f;
					if (this.self.gameObject == Game.mPlayer)
					{
						this.self.mGameGui.DisplayCastBar(3f);
					}
				}
				if (this.self.mChar.actionState == "attack" && this.self.mChar.myCommand == "coin")
				{
					// This is not gated on isMine. Every client leaves the coin cast after the
					// fixed 3 s, but only the owner spawns the summon.
					if (Time.time >= this.castEnd)
					{
						this.self.mChar.actionState = "standby";
						this.self.mChar.actionTime = Time.time;
						this.self.mChar.myCommand = "none";
						if (this.self.mChar.isMine)
						{
							this.spawnPos = Math.getSpawnVector(this.self.transform.position + Vector3.up, this.self.transform.TransformDirection(0f, -1f, 3f));
							// A zero vector is taken as no spawn point found, and the summon then
							// appears at the hero's own position.
							if (this.spawnPos == Vector3.zero)
							{
								this.spawnPos = this.self.transform.position;
							}
							this.self.mChar.SummonEvent(this.coinType, this.spawnPos, this.self.transform.forward);
						}
					}
					return Yield(2, new WaitForFixedUpdate());
				}
				YieldDefault(1);
				return false;
			}
		}
	}
	[Serializable]
	internal sealed class PetEffectGenerator : Boo.Lang.GenericGenerator<UnityEngine.YieldInstruction>
	{
		internal Vector3 mPos;

		internal int tID;

		internal Wolf self;

		public PetEffectGenerator(Vector3 mPos, int tID, Wolf self_)
		{
			this.mPos = mPos;
			this.tID = tID;
			this.self = self_;
		}

		public override IEnumerator<UnityEngine.YieldInstruction> GetEnumerator()
		{
			return new PetSkillEnumerator(this.mPos, this.tID, this.self);
		}
		[Serializable]
		internal sealed class PetSkillEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.YieldInstruction>, IEnumerator
		{
			internal int layerMask;

			internal int counter;

			internal UnityScript.Lang.Array targets;

			internal CharacterControl targetControl;

			internal int skillId;

			internal GameObject punchHitPrefab;

			internal GameObject fanHitPrefab;

			internal GameObject bubbleHitPrefab;

			internal GameObject iceFieldPrefab;

			internal GameObject awarenessPrefab;

			internal GameObject lightningPrefab;

			internal GameObject crystalDropPrefab;

			internal GameObject thornStrikePrefab;

			internal GameObject meteoraPrefab;

			internal GameObject areaTarget;

			internal IEnumerator targetEnumerator;

			internal GameObject earthQuakePrefab;

			internal GameObject multiStrikePrefab;

			internal GameObject chaosRayPrefab;

			internal GameObject chaosRay;

			internal GameObject rayTarget;

			internal float nextTick;

			internal int tickCount;

			internal BoltEmitter bolt;

			internal Vector3 mPos;

			internal int tID;

			internal Wolf self;

			public PetSkillEnumerator(Vector3 mPos, int tID, Wolf self_)
			{
				this.mPos = mPos;
				this.tID = tID;
				this.self = self_;
			}

			public override bool MoveNext()
			{
				if (base._state == 1)
				{
					return false;
				}
				// State 2 is reached only from skill 644, after its 1 s wait, so the meteora
				// damage lands then rather than when the effect spawns.
				if (base._state == 2)
				{
					// Damage is sent only by the owner, and only when mGameType is above 4.
					if (this.self.mChar.isMine && Game.mGameType > 4)
					{
						// 130816 covers layers 8 through 16. Subtracting 1 << own layer drops the
						// caster's layer, which only works while that layer lies in 8–16.
						this.layerMask = 130816 - (1 << this.self.gameObject.layer);
						this.targets = Damage.FindAreaTarget(this.mPos, 6f, 3f * this.self.mChar.rangeMod, this.layerMask);
						this.targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.targets);
						while (this.targetEnumerator.MoveNext())
						{
							object current = this.targetEnumerator.Current;
							// Targets come from an untyped array, so each entry is coerced to
							// GameObject before the cast.
							if (!(current is GameObject))
							{
								current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
							}
							this.areaTarget = (GameObject)current;
							this.targetControl = (CharacterControl)this.areaTarget.GetComponent(typeof(CharacterControl));
							UnityScript.Lang.UnityRuntimeServices.Update(this.targetEnumerator, this.areaTarget);
							// Targets without a CharacterControl take no damage.
							if (this.targetControl)
							{
								// Owner-side area damage, sent once after the 1 s wait. For
								// example, petLevel = 3 gives 40 + 60 = 100.
								this.targetControl.RPC_AddDamage(644, 40 + 20 * this.self.petLevel, 0, 0, Vector3.zero, this.self.mChar.ActorNr);
							}
						}
					}
					YieldDefault(1);
					return false;
				}
				// State 3 is the chaos ray loop. Resuming there skips the setup below, so no
				// effect is spawned twice.
				if (base._state != 3)
				{
					this.layerMask = 0;
					this.counter = 0;
					this.targets = null;
					this.targetControl = null;
					this.skillId = this.tID;
					if (this.skillId == 311)
					{
						this.punchHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniPunch_hit", typeof(GameObject));
						if (this.punchHitPrefab)
						{
							Object.Instantiate(this.punchHitPrefab, this.mPos, Quaternion.identity);
						}
						else
						{
							Debug.LogError("Cannot find mMiniPunch_hit effect");
						}
					}
					else if (this.skillId == 312)
					{
						this.fanHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniFan_hit", typeof(GameObject));
						if (this.fanHitPrefab)
						{
							Object.Instantiate(this.fanHitPrefab, this.mPos, Quaternion.identity);
						}
						else
						{
							Debug.LogError("Cannot find mMiniFan_hit effect");
						}
					}
					else if (this.skillId == 313)
					{
						this.bubbleHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniBubble_hit", typeof(GameObject));
						if (this.bubbleHitPrefab)
						{
							Object.Instantiate(this.bubbleHitPrefab, this.mPos, Quaternion.identity);
						}
						else
						{
							Debug.LogError("Cannot find mMiniBubble_hit effect");
						}
					}
					else if (this.skillId == 411)
					{
						this.iceFieldPrefab = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/smallIceField", typeof(GameObject));
						if (this.iceFieldPrefab)
						{
							Object.Instantiate(this.iceFieldPrefab, this.mPos, Quaternion.identity);
						}
						else
						{
							Debug.LogError("Cannot find mSmallIceField effect");
						}
					}
					else if (this.skillId == 451)
					{
						this.awarenessPrefab = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/smallAwareness", typeof(GameObject));
						if (this.awarenessPrefab)
						{
							Object.Instantiate(this.awarenessPrefab, this.mPos, Quaternion.identity);
						}
						else
						{
							Debug.LogError("Cannot find smallAwareness effect");
						}
					}
					else if (this.skillId == 641)
					{
						this.lightningPrefab = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniLightning", typeof(GameObject));
						if (this.lightningPrefab)
						{
							// The lightning effect spawns 12 units above the target point.
							Object.Instantiate(this.lightningPrefab, this.mPos + 12f * Vector3.up, Quaternion.identity);
						}
						else
						{
							Debug.LogError("Cannot find mMiniLightning effect");
						}
					}
					else if (this.skillId == 642)
					{
						this.crystalDropPrefab = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniCrystalDrop", typeof(GameObject));
						if (this.crystalDropPrefab)
						{
							Object.Instantiate(this.crystalDropPrefab, this.mPos, Quaternion.identity);
						}
						else
						{
							Debug.LogError("Cannot find mMiniCrystalDrop effect");
						}
					}
					else if (this.skillId == 643)
					{
						this.thornStrikePrefab = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniThornStrike", typeof(GameObject));
						if (this.thornStrikePrefab)
						{
							Object.Instantiate(this.thornStrikePrefab, this.mPos, Quaternion.identity);
						}
						else
						{
							Debug.LogError("Cannot find mMiniThornStrike effect");
						}
					}
					else if (this.skillId == 644)
					{
						this.meteoraPrefab = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniMeteora", typeof(GameObject));
						if (this.meteoraPrefab)
						{
							Object.Instantiate(this.meteoraPrefab, this.mPos, Quaternion.identity);
						}
						else
						{
							Debug.LogError("Cannot find mMiniMeteora effect");
						}
						// Only meteora yields from the setup. Its damage step follows this 1 s
						// delay.
						return Yield(2, new WaitForSeconds(1f));
					}
					else if (this.skillId == 645)
					{
						this.earthQuakePrefab = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniEarthQuake", typeof(GameObject));
						if (this.earthQuakePrefab)
						{
							Object.Instantiate(this.earthQuakePrefab, this.mPos, Quaternion.identity);
						}
						else
						{
							Debug.LogError("Cannot find mMiniEarthQuake effect");
						}
					}
					else if (this.skillId == 646)
					{
						this.multiStrikePrefab = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniMultiStrike", typeof(GameObject));
						if (this.multiStrikePrefab)
						{
							Object.Instantiate(this.multiStrikePrefab, this.mPos, Quaternion.identity);
						}
						else
						{
							Debug.LogError("Cannot find mMiniMultiStrike effect");
						}
					}
					else if (this.skillId == 647)
					{
						this.chaosRayPrefab = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniChaosRay", typeof(GameObject));
						if (this.chaosRayPrefab)
						{
							// The ray starts at the pet and reads mPet's transform directly, so
							// mPet must be set when 647 is cast.
							this.chaosRay = (GameObject)Object.Instantiate(this.chaosRayPrefab, this.self.mChar.mPet.transform.position, Quaternion.identity);
							// The target is the closest non-dead one within 6 of mPos, using the
							// same layer mask as the meteora damage.
							this.rayTarget = Damage.FindClosestNonDeadTarget(this.mPos, 6f, 130816 - (1 << this.self.gameObject.layer));
							this.nextTick = Time.time + 0.4f;
							this.tickCount = 0;
							if (this.chaosRay && this.rayTarget)
							{
								this.bolt = (BoltEmitter)this.chaosRay.GetComponent(typeof(BoltEmitter));
								if (this.bolt)
								{
									this.bolt.TargetObject = this.rayTarget;
								}
							}
						}
						else
						{
							Debug.LogError("Cannot find miniChaosRay effect");
						}
					}
					// Only 647 keeps running. Every other id, including one that matched no
					// branch, ends after this first step.
					if (this.skillId != 647)
					{
						YieldDefault(1);
						return false;
					}
				}
				// The ray lasts while pet, ray and target all exist. Unity's object check turns
				// false once any is destroyed, and a missing prefab or no target ends the loop at
				// once.
				if (this.self.mChar.mPet && this.chaosRay && this.rayTarget)
				{
					this.chaosRay.transform.position = this.self.mChar.mPet.transform.position + Vector3.up;
					// Ticks come every 0.4 s. Every client moves the ray, but only the owner sends
					// damage; for example, petLevel = 2 gives 15 + 10 = 25 per tick.
					if (Time.time > this.nextTick)
					{
						this.nextTick = Time.time + 0.4f;
						if (this.self.mChar.isMine)
						{
							this.targetControl = (CharacterControl)this.rayTarget.GetComponent(typeof(CharacterControl));
							if (this.targetControl)
							{
								this.targetControl.RPC_AddDamage(647, 15 + 5 * this.self.petLevel, 0, 0, Vector3.zero, this.self.mChar.ActorNr);
							}
						}
					}
					return Yield(3, new WaitForFixedUpdate());
				}
				YieldDefault(1);
				return false;
			}
		}
	}
	[Serializable]
	internal sealed class ActivateIconGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForFixedUpdate>
	{
		internal Vector3 mPos;

		internal Vector3 tDir;

		internal int tID;

		internal Wolf self;

		public ActivateIconGenerator(Vector3 mPos, Vector3 tDir, int tID, Wolf self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.tID = tID;
			this.self = self_;
		}

		public override IEnumerator<UnityEngine.WaitForFixedUpdate> GetEnumerator()
		{
			return new ActivateIconEnumerator(this.mPos, this.tDir, this.tID, this.self);
		}
		[Serializable]
		internal sealed class ActivateIconEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForFixedUpdate>, IEnumerator
		{
			internal float castTime;

			internal float castEnd;

			internal Vector3 mPos;

			internal Vector3 tDir;

			internal int tID;

			internal Wolf self;

			public ActivateIconEnumerator(Vector3 mPos, Vector3 tDir, int tID, Wolf self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.tID = tID;
				this.self = self_;
			}

			public override bool MoveNext()
			{
				if (base._state == 1)
				{
					return false;
				}
				if (base._state != 2)
				{
					this.self.mChar.actionState = "attack";
					this.self.mChar.actionTime = Time.time;
					this.self.mChar.myCommand = "activateIcon";
					this.self.mTransform.position = this.mPos;
					this.self.mTransform.LookAt(this.mPos + Math.vFlat(this.tDir));
					this.self.PlayAnimation("battle", 0.2f);
					this.self.animation.wrapMode = WrapMode.Loop;
					this.self.mChar.vMovement = this.self.mTransform.forward;
					this.self.mChar.moveSpeed = 0f;
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (this.self.mChar.isMine || (Game.mGameType > 4) && (Game.mTeam == this.self.mChar.mOriginalLayer - 7)))
					{
						if (!this.self.activateVoice1)
						{
							this.self.activateVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/activate1", typeof(AudioClip));
						}
						if (this.self.activateVoice1)
						{
							this.self.audio.PlayOneShot(this.self.activateVoice1, (!this.self.mChar.isMine) ? 0.75f : 1f);
						}
						else
						{
							Debug.LogError("Cannot find activate1 voice");
						}
					}
					this.castTime = 12f;
					// A tID of 100 or more packs the cast time into its hundreds and the icon id
					// into the remainder. For example, 805 gives icon 5 and a cast time of
					// Math.div(805, 100f).
					if (this.tID >= 100)
					{
						this.castTime = Math.div(this.tID, 100f);
						this.tID %= 100;
					}
					this.castTime = this.self.mChar.magAdjust(this.castTime);
					this.castEnd = Time.time + this.castTime;
					if (this.self.gameObject == Game.mPlayer)
					{
						this.self.mGameGui.DisplayCastBar(this.castTime);
					}
				}
				if (this.self.mChar.actionState == "attack" && this.self.mChar.myCommand == "activateIcon")
				{
					// This block leaves actionState and myCommand unchanged, so the loop ends only
					// when something else changes them.
					if (this.self.mChar.isMine && Time.time >= this.castEnd)
					{
						// The call runs locally first, then is broadcast only when PhotonClient is
						// initialized.
						this.self.RPC_activateIcon2(this.self.mTransform.position, this.self.mTransform.forward, this.tID);
						if (PhotonClient.IsInitialized())
						{
							this.self.ActionEvent("RPC_activateIcon2", this.self.mTransform.position, this.self.mTransform.forward, this.tID);
						}
					}
					return Yield(2, new WaitForFixedUpdate());
				}
				YieldDefault(1);
				return false;
			}
		}
	}
	[Serializable]
	internal sealed class KnockOutGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityScript.Lang.Array args;

		internal Wolf self;

		public KnockOutGenerator(UnityScript.Lang.Array nArray, Wolf self_)
		{
			this.args = nArray;
			this.self = self_;
		}

		public override IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new KnockOutEnumerator(this.args, this.self);
		}
		[Serializable]
		internal sealed class KnockOutEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, IEnumerator
		{
			internal Vector3 hitPosition;

			internal Vector3 hitDirection;

			internal UnityScript.Lang.Array args;

			internal Wolf self;

			public KnockOutEnumerator(UnityScript.Lang.Array nArray, Wolf self_)
			{
				this.args = nArray;
				this.self = self_;
			}

			public override bool MoveNext()
			{
				switch (base._state)
				{
					case 1:
						return false;
					case 2:
						// After 3 s the hero gets up only if still knocked out. If another state
						// replaced ko, the coroutine stops here.
						if (this.self.mChar.actionState != "ko")
						{
							return false;
						}
						this.self.PlayAnimation("getUp", 0f);
						this.self.animation.wrapMode = WrapMode.Once;
						return Yield(3, new WaitForSeconds(1f));
					case 3:
						// The state is checked again after the 1 s get-up, since it can change
						// meanwhile.
						if (this.self.mChar.actionState == "ko")
						{
							this.self.mChar.actionState = "standby";
							this.self.mChar.actionTime = Time.time;
							this.self.mChar.myCommand = "none";
							this.self.mChar.ko = this.self.mChar.mko;
							YieldDefault(1);
						}
						return false;
				}
				// A hero already knocked out or dead ignores a new knockout.
				if (this.self.mChar.actionState == "ko" || this.self.mChar.actionState == "dead")
				{
					return false;
				}
				// args must hold two Vector3 values, because unboxing any other type throws.
				this.hitPosition = (Vector3)this.args[0];
				this.hitDirection = (Vector3)this.args[1];
				// ko is zeroed during the knockout and restored from mko on getting up.
				this.self.mChar.ko = 0;
				this.self.mChar.actionState = "ko";
				this.self.mChar.actionTime = Time.time;
				this.self.mChar.myCommand = "none";
				this.self.mChar.vMovement = Vector3.zero;
				this.self.mChar.moveSpeed = 0f;
				this.self.PlayAnimation("ko", 0f);
				this.self.animation.wrapMode = WrapMode.Once;
				if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (this.self.mChar.isMine || (Game.mGameType > 4) && (Game.mTeam == this.self.mChar.mOriginalLayer - 7)))
				{
					if (Random.Range(0, 2) == 0)
					{
						if (!this.self.koVoice1)
						{
							this.self.koVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/ko1", typeof(AudioClip));
						}
						if (this.self.koVoice1)
						{
							this.self.audio.PlayOneShot(this.self.koVoice1, (!this.self.mChar.isMine) ? 0.75f : 1f);
						}
						else
						{
							Debug.LogError("Cannot find ko1 voice");
						}
					}
					else
					{
						if (!this.self.koVoice2)
						{
							this.self.koVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/ko2", typeof(AudioClip));
						}
						if (this.self.koVoice2)
						{
							this.self.audio.PlayOneShot(this.self.koVoice2, (!this.self.mChar.isMine) ? 0.75f : 1f);
						}
						else
						{
							Debug.LogError("Cannot find ko2 voice");
						}
					}
				}
				return Yield(2, new WaitForSeconds(3f));
			}
		}
	}
#if WOLF_REPEAT // generator half of RPC_dead; its body is built from death in Wolf.DeathAndSecretSong.cs
	[Serializable]
	internal sealed partial class HitReactionGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityScript.Lang.Array args;

		internal Wolf self;

		public HitReactionGenerator(UnityScript.Lang.Array nArray, Wolf self_)
		{
			this.args = nArray;
			this.self = self_;
		}

		public override IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new HitReactionEnumerator(this.args, this.self);
		}
		[Serializable]
		internal sealed partial class HitReactionEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, IEnumerator
		{
			internal Vector3 hitPosition;

			internal Vector3 hitDirection;

			internal UnityScript.Lang.Array args;

			internal Wolf self;

			public HitReactionEnumerator(UnityScript.Lang.Array nArray, Wolf self_)
			{
				this.args = nArray;
				this.self = self_;
			}
		}
	}
#endif
}
