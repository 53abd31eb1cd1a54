using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;
using Random = UnityEngine.Random;

public partial class Cat : MonoBehaviour
{
	internal sealed partial class CAttack1Coroutine : GenericGenerator<YieldInstruction>
	{
		internal sealed partial class CAttack1Enumerator : GenericGeneratorEnumerator<YieldInstruction>, IEnumerator
		{
			/// <summary>
			/// Resume points for the charge attack: state 0 (the switch falls through) starts the
			/// move and waits 0.5 s, state 2 runs the one-time charge setup, state 3 re-enters
			/// UpdateCharge on every physics step, and state 1 means finished. The cAttack1 command
			/// set at start is what every later step checks to tell whether the charge is still the
			/// current action.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
				{
					// If another command replaced the charge during the 0.5 s wait, the looping
					// animation is skipped and the setup still runs, but UpdateCharge then ends
					// the coroutine on its first call.
					if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "cAttack1")
					{
						self_.PlayAnimation("cAttack2", 0f);
						self_.animation.wrapMode = WrapMode.Loop;
					}
					// Worked out once per charge and reused as the duration of every damagePlus
					// status sent while charging.
					statusTime = self_.mChar.chaAdjust(12);
					// actionTime was set at start, before the 0.5 s wait, so the first stack tick
					// comes about 1 s after the move starts, or about 0.5 s after this setup step.
					nextStackTime = self_.mChar.actionTime + 1f;
					// Stack cap: charge level, plus 2 with skill 411. Each tick may raise the
					// count to chargeLevel + 1.
					chargeLevel = self_.getChargeLv() + (!self_.mChar.hasSkill(411) ? 0 : 2);
					stackCount = 0;
					// The prefab is cached on the Cat and loaded only when that slot is empty; the
					// second check only logs if loading failed, and the charge goes on without a
					// hand effect.
					if (!self_.damagePlusEffect)
					{
						self_.damagePlusEffect = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/damagePlus", typeof(GameObject)));
					}
					if (!self_.damagePlusEffect)
					{
						Debug.LogError("Cannot find damagePlus effect");
					}
					// Runs the first charge update in this same step instead of waiting a frame.
					return UpdateCharge();
				}
				case 3:
					return UpdateCharge();
				}
				// State 0: puts the character into the attack state under the cAttack1 command,
				// which all later steps compare against to detect an interruption.
				self_.mChar.actionState = "attack";
				self_.mChar.actionTime = Time.time;
				self_.mChar.myCommand = "cAttack1";
				self_.mChar.addTimeOut("cAttack", 1f);
				// Snaps to the requested position and turns to face along the direction given by
				// Math.vFlat(tDir).
				self_.transform_0.position = mPos;
				self_.transform_0.LookAt(mPos + Math.vFlat(tDir));
				self_.PlayAnimation("cAttack1", 0f);
				self_.animation.wrapMode = WrapMode.Once;
				// Movement direction is set to facing but speed is zero, so the cat holds still
				// while charging.
				self_.mChar.vMovement = self_.transform_0.forward;
				self_.mChar.moveSpeed = 0f;
				// The pvoice preference counts as on when unset (default 1). A voice plays for the
				// owning client, or in game types above 4 when Game.mTeam equals the character's
				// mOriginalLayer minus 7.
				if (PlayerPrefs.GetInt("pvoice", 1) != 0)
				{
					if (self_.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7)
					{
						// Two-second cooldown shared by both charge voices through
						// cAttackVoiceTime.
						if (Time.time > self_.cAttackVoiceTime)
						{
							self_.cAttackVoiceTime = Time.time + 2f;
							// The integer overload excludes its upper bound, so this returns 0 or
							// 1 and each voice has an even chance.
							if (Random.Range(0, 2) == 0)
							{
								if (!self_.cAttackVoice1)
								{
									self_.cAttackVoice1 = ((AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/cAttack1", typeof(AudioClip)));
								}
								if ((bool)self_.cAttackVoice1)
								{
									// Full volume for the local player's own character, 0.75 for
									// others.
									self_.audio.PlayOneShot(self_.cAttackVoice1, self_.mChar.isMine ? 1f : 0.75f);
								}
								else
								{
									Debug.LogError("Cannot find cAttack1 voice");
								}
							}
							else
							{
								if (!self_.cAttackVoice2)
								{
									self_.cAttackVoice2 = ((AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/cAttack2", typeof(AudioClip)));
								}
								if ((bool)self_.cAttackVoice2)
								{
									self_.audio.PlayOneShot(self_.cAttackVoice2, self_.mChar.isMine ? 1f : 0.75f);
								}
								else
								{
									Debug.LogError("Cannot find cAttack2 voice");
								}
							}
						}
					}
				}
				// Resumes in state 2 after 0.5 s.
				return Yield(2, new WaitForSeconds(0.5f));
			}

			/// <summary>
			/// Polls once per physics step while the charge command is still active, returning
			/// Yield(3, WaitForFixedUpdate) so MoveNext comes back here. Once the action state or
			/// command changes, it sets state 1 and returns false, which ends the coroutine.
			/// </summary>
			private bool UpdateCharge()
			{
				if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "cAttack1")
				{
					// Stacks build only in game types above 4, and at most once per second; nextStackTime
					// holds the next allowed tick time.
					if (Game.mGameType > 4 && Time.time > nextStackTime)
					{
						nextStackTime = Time.time + 1f;
						// Stack count = current damagePlus value + 1 (+1 more with skill 411),
						// clamped to 0..chargeLevel+1. With chargeLevel = 3, no skill and a current value of 2,
						// stackCount becomes 3; from a value of 4 it stays capped at 4.
						stackCount = (int)Mathf.Clamp(self_.mChar.getStatusValue("damagePlus") + 1f + (!self_.mChar.hasSkill(411) ? 0 : 1), 0f, (float)(chargeLevel + 1));
						// The clamp keeps stackCount at or below chargeLevel + 1, so this check always passes and
						// the ring and message play on every one-second tick.
						if (stackCount <= chargeLevel + 1)
						{
							// The ring prefab is loaded on each tick into the enumerator's field
							// and is not cached on the Cat.
							damagePlusRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/damagePlus_ring");
							if ((bool)damagePlusRingEffect)
							{
								self_.mChar.createEffect(damagePlusRingEffect, self_.transform_0.position, self_.transform_0.rotation);
							}
							else
							{
								Debug.LogError("Cannot find damagePlus_ring effect");
							}
							if (self_.mChar.isMine)
							{
								// With chargeLevel 3 and stackCount 2 the message reads
								// "DamagePlus3: 2/4".
								Camera.main.SendMessage("newGameMessage", "DamagePlus" + chargeLevel + ": " + stackCount + "/" + (chargeLevel + 1));
							}
						}
						// Only the owning client sends the status RPC. Its fourth argument is 1,
						// or 2 with skill 411, the same increment added into stackCount above.
						if (self_.mChar.isMine)
						{
							self_.mChar.RPC_AddStatus("damagePlus", chargeLevel, statusTime, 1 + (!self_.mChar.hasSkill(411) ? 0 : 1), self_.mChar.ActorNr);
						}
						// Only one hand effect is kept; damagePlusHandEffect stays set until the effect
						// object is destroyed.
						if ((bool)self_.damagePlusEffect && !self_.damagePlusHandEffect)
						{
							// Spawned at the cat's position, then reparented to the hand mount
							// below.
							self_.damagePlusHandEffect = ((GameObject)Instantiate(self_.damagePlusEffect, self_.transform_0.position, Quaternion.identity));
							if ((bool)self_.damagePlusHandEffect)
							{
								statusControl = (StatusControl)self_.damagePlusHandEffect.GetComponent(typeof(StatusControl));
								// If the prefab has no StatusControl, the instance is destroyed.
								// Once Unity's deferred Destroy takes effect, damagePlusHandEffect
								// tests false, so a later tick spawns another one.
								if ((bool)statusControl)
								{
									// Parented to the child named mount_Hand_R with zero local
									// offset, so it follows that mount.
									self_.damagePlusHandEffect.transform.parent = Math.findChildObject(self_.transform_0, "mount_Hand_R");
									self_.damagePlusHandEffect.transform.localPosition = Vector3.zero;
									statusControl.Init(self_.mChar, "damagePlus");
								}
								else
								{
									Destroy(self_.damagePlusHandEffect);
								}
							}
						}
					}
					// Stays in state 3 and runs again on the next fixed update.
					return Yield(3, new WaitForFixedUpdate());
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Holds the move's arguments; each GetEnumerator call returns a new enumerator with copies of
	/// them, so enumerating twice runs the move twice.
	/// </summary>
	[Serializable]
	internal sealed class CAttack0Coroutine : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 mPos;
		internal Vector3 tDir;
		internal Cat self;

		public CAttack0Coroutine(Vector3 mPos, Vector3 tDir, Cat self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new CAttack0Enumerator(mPos, tDir, self);
		}

		[Serializable]
		internal sealed class CAttack0Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal Vector3 mPos;
			internal Vector3 tDir;
			internal Cat self;

			public CAttack0Enumerator(Vector3 mPos, Vector3 tDir, Cat self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				self = self_;
			}

			/// <summary>
			/// State 0 starts the move and waits 0.2 s. State 2 returns to standby only if cAttack0
			/// is still the current command, so a command issued during the wait is left alone.
			/// State 1 means finished.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					if (self.mChar.actionState == "attack" && self.mChar.myCommand == "cAttack0")
					{
						self.mChar.actionState = "standby";
						self.mChar.actionTime = Time.time;
						// nPosition is set to where the cat stands now, after the snap to mPos at
						// start.
						self.mChar.nPosition = self.transform_0.position;
					}
					YieldDefault(1);
					return false;
				}
				self.mChar.actionState = "attack";
				self.mChar.actionTime = Time.time;
				self.mChar.myCommand = "cAttack0";
				self.transform_0.position = mPos;
				self.transform_0.LookAt(mPos + Math.vFlat(tDir));
				self.PlayAnimation("root", 0.2f);
				self.mChar.vMovement = self.transform_0.forward;
				self.mChar.moveSpeed = 0f;
				return Yield(2, new WaitForSeconds(0.2f));
			}
		}
	}

	[Serializable]
	internal sealed class LuckyCardGenerator : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 mPos;
		internal Vector3 tDir;
		internal int tID;
		internal int sLv;
		internal Cat self;

		public LuckyCardGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Cat self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.tID = tID;
			this.sLv = sLv;
			self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new LuckyCardEnumerator(mPos, tDir, tID, sLv, self);
		}

		[Serializable]
		internal sealed class LuckyCardEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// Resolved at start from PhotonClient.ActorNrList using tID. When it tests false, the
			/// throw aims along tDir instead of at the target.
			/// </summary>
			internal GameObject target;
			internal Component[] renderers;
			internal Vector3 origin;
			internal Vector3 direction;
			internal Quaternion rotation;
			internal int mask;
			internal RaycastHit hit;
			internal GameObject hitObject;
			internal CharacterControl hitChar;
			internal int damage;
			internal Vector3 mPos;
			internal Vector3 tDir;
			internal int tID;
			internal int sLv;
			internal Cat self;

			public LuckyCardEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Cat self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.tID = tID;
				this.sLv = sLv;
				self = self_;
			}

			/// <summary>
			/// Each entry is cast to MeshRenderer, which holds because the array comes from
			/// GetComponentsInChildren(typeof(MeshRenderer)). Throws if called before state 2 fills
			/// renderers.
			/// </summary>
			private void SetRenderersEnabled(bool value)
			{
				for (int i = 0; i < renderers.Length; i++)
				{
					((MeshRenderer)renderers[i]).enabled = value;
				}
			}

			/// <summary>
			/// Timeline: state 0 starts the throw and waits 0.4 s; state 2 hides the weapon and
			/// fires after 0.1 s; state 3 raycasts and deals damage; state 4 waits; state 5 returns
			/// to standby; state 6 shows the weapon again. About 0.8 s in all. States 3 and 4 show
			/// the weapon again if the command changed.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// Interrupted during the wind-up: ends before the weapon is hidden, so nothing
					// needs restoring.
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "luckyCard")
					{
						return false;
					}
					renderers = self.mChar.mWep1.GetComponentsInChildren(typeof(MeshRenderer));
					SetRenderersEnabled(false);
					// The shot starts 1.2 units above mPos. With a target, it aims from that
					// raised point at the centre of the target's collider bounds: mPos (0,0,0) and
					// centre (0,1,10) give direction (0,-0.2,10).
					origin = mPos + 1.2f * Vector3.up;
					direction = tDir - 1.2f * Vector3.up;
					if ((bool)target)
					{
						direction = target.collider.bounds.center - mPos - 1.2f * Vector3.up;
					}
					// Used only to orient the fire effect; the raycast below uses direction
					// directly.
					rotation = Quaternion.FromToRotation(Vector3.forward, direction);
					if (!self.luckyCardFireEffect)
					{
						self.luckyCardFireEffect = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/luckyCard_fire", typeof(GameObject)));
					}
					if ((bool)self.luckyCardFireEffect)
					{
						Instantiate(self.luckyCardFireEffect, origin, rotation);
					}
					else
					{
						Debug.LogError("Cannot find luckyCard_fire Effect");
					}
					if (PlayerPrefs.GetInt("pvoice", 1) != 0)
					{
						if (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)
						{
							if (Random.Range(0, 2) == 0)
							{
								if (!self.luckyCardVoice1)
								{
									self.luckyCardVoice1 = ((AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/luckyCard1", typeof(AudioClip)));
								}
								if ((bool)self.luckyCardVoice1)
								{
									self.audio.PlayOneShot(self.luckyCardVoice1, self.mChar.isMine ? 1f : 0.75f);
								}
								else
								{
									Debug.LogError("Cannot find luckyCard1 voice");
								}
							}
							else
							{
								if (!self.luckyCardVoice2)
								{
									self.luckyCardVoice2 = ((AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/luckyCard2", typeof(AudioClip)));
								}
								if ((bool)self.luckyCardVoice2)
								{
									self.audio.PlayOneShot(self.luckyCardVoice2, self.mChar.isMine ? 1f : 0.75f);
								}
								else
								{
									Debug.LogError("Cannot find luckyCard2 voice");
								}
							}
						}
					}
					return Yield(3, new WaitForSeconds(0.1f));
				case 3:
					// Interrupted after the weapon was hidden, so it is shown again before ending.
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "luckyCard")
					{
						SetRenderersEnabled(true);
						return false;
					}
					if (self.mChar.isMine)
					{
						// Casts against every layer except the caster's own layer and layers 1 and
						// 2 (bits 2 and 4). For a caster on layer 8 this is ~(256 + 6).
						mask = ~((1 << self.gameObject.layer) + 2 + 4);
						hit = default(RaycastHit);
						// Only the owner casts the 20-unit ray. The hit is applied locally through
						// RPC_luckyCard_hit and also sent through ActionEvent when PhotonClient is
						// initialized.
						if (Physics.Raycast(origin, direction, out hit, 20f, mask))
						{
							self.RPC_luckyCard_hit(hit.point, self.transform_0.forward, 0);
							if (PhotonClient.IsInitialized())
							{
								self.ActionEvent("RPC_luckyCard_hit", hit.point, self.transform_0.forward, 0);
							}
							hitObject = hit.collider.gameObject;
							hitChar = null;
							if ((bool)hitObject)
							{
								hitChar = (CharacterControl)hitObject.GetComponent(typeof(CharacterControl));
							}
							if ((bool)hitChar)
							{
								// Half of atk plus a random bonus of up to (0.5·sLv + 0.5) × the
								// luck difference, floored at zero and truncated to int. atk 100,
								// sLv 2, luck 30 against 10 gives 50 + [0, 30], so 50 to 80. If
								// the target has the higher luck, the damage is exactly 50.
								damage = (int)(0.5f * self.mChar.atk + Random.Range(0f, Mathf.Max((0.5f * sLv + 0.5f) * (self.mChar.lck - hitChar.lck), 0f)));
								if (self.mChar.hasSkill(402))
								{
									// Skill 402 adds half the luck difference outright; with the
									// numbers above that adds 10, and a negative difference lowers
									// the damage.
									damage = (int)(damage + 0.5f * (self.mChar.lck - hitChar.lck));
								}
								// The bonus effects below happen only when mChar.hit returns
								// nonzero.
								if (self.mChar.hit(200 + sLv, hitObject, damage, 1, 0, self.transform_0.forward) != 0)
								{
									// Doom applies only to a target without it, with a chance of
									// lckAdjust(6) out of 100, since Random.Range(0, 100) yields 0
									// to 99. Its duration comes from Damage.getDebuff(30, ...)
									// using both characters' cha values.
									if (self.mChar.hasSkill(402) && !hitChar.hasStatus("doom") && Random.Range(0, 100) < self.mChar.lckAdjust(6))
									{
										hitChar.RPC_AddStatus("doom", 1, Damage.getDebuff(30f, hitChar.cha, self.mChar.cha), 0, self.mChar.ActorNr);
										Camera.main.SendMessage("newGameMessage", "Joker Card!");
									}
									// sp goes up by one for each hit that mChar.hit reports,
									// whether or not doom was applied.
									self.mChar.sp++;
								}
							}
						}
					}
					return Yield(4, new WaitForSeconds(0.1f));
				case 4:
					if (self.mChar.actionState == "attack" && self.mChar.myCommand == "luckyCard")
					{
						return Yield(5, new WaitForSeconds(0.1f));
					}
					SetRenderersEnabled(true);
					return false;
				case 5:
					// Returns to standby only if the throw is still the current command.
					// Non-owners also reset nPosition, oPosition and nDirection to the current
					// transform.
					if (self.mChar.actionState == "attack" && self.mChar.myCommand == "luckyCard")
					{
						self.mChar.moveSpeed = 0f;
						self.mChar.actionState = "standby";
						self.mChar.actionTime = Time.time;
						self.mChar.myCommand = "none";
						if (!self.mChar.isMine)
						{
							self.mChar.nPosition = self.transform_0.position;
							self.mChar.oPosition = self.transform_0.position;
							self.mChar.nDirection = self.transform_0.forward;
						}
					}
					return Yield(6, new WaitForSeconds(0.1f));
				case 6:
					// The weapon stays hidden while the invisible status is present.
					if (self.mChar.getStatus("invisible") == null)
					{
						SetRenderersEnabled(true);
					}
					YieldDefault(1);
					return false;
				}
				// State 0: looks up the target by actor number, coercing the entry to GameObject
				// when it is stored as another type.
				object found = PhotonClient.ActorNrList[tID];
				if (!(found is GameObject))
				{
					found = RuntimeServices.Coerce(found, typeof(GameObject));
				}
				target = (GameObject)found;
				self.mChar.actionState = "attack";
				self.mChar.actionTime = Time.time;
				self.mChar.myCommand = "luckyCard";
				// The timeout grows with skill level: sLv 2 gives agiAdjust(18).
				self.mChar.addTimeOut("luckyCard", self.mChar.agiAdjust(12f + sLv * 3));
				self.transform_0.position = mPos;
				self.transform_0.LookAt(mPos + Math.vFlat(tDir));
				// Rewinds so the throw animation restarts from its first frame even if it is
				// already playing.
				self.animation.Rewind();
				self.PlayAnimation("throw1", 0f);
				self.animation.wrapMode = WrapMode.Once;
				self.mChar.vMovement = self.transform_0.forward;
				self.mChar.moveSpeed = 0f;
				return Yield(2, new WaitForSeconds(0.4f));
			}
		}
	}

	[Serializable]
	internal sealed class FateDrawGenerator : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 mPos;
		internal Vector3 tDir;
		internal int sLv;
		internal Cat self;

		public FateDrawGenerator(Vector3 mPos, Vector3 tDir, int sLv, Cat self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.sLv = sLv;
			self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new FateDrawEnumerator(mPos, tDir, sLv, self);
		}

		[Serializable]
		internal sealed class FateDrawEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal int mask;
			internal Array targets;
			internal Vector3 mPos;
			internal Vector3 tDir;
			internal int sLv;
			internal Cat self;

			public FateDrawEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Cat self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.sLv = sLv;
				self = self_;
			}

			/// <summary>
			/// Timeline: state 0 starts the cast and plays the ring and voice, waits 0.4 s; state 2
			/// applies fortune to everyone in the area; state 3 returns to standby after 0.3 s
			/// more. If the command changes during the first wait, state 2 ends without applying
			/// anything.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "fateDraw")
					{
						return false;
					}
					if (self.mChar.isMine)
					{
						// Selects only the caster's own layer, the reverse of LuckyCard's mask, so
						// the area search finds characters on the caster's layer.
						mask = 1 << self.gameObject.layer;
						// Only the owner searches; the radius and the second size argument are 15
						// and 3, both scaled by rangeMod.
						targets = Damage.FindAreaTarget(self.transform_0.position, 15f * self.mChar.rangeMod, 3f * self.mChar.rangeMod, mask);
						foreach (GameObject target in targets)
						{
							CharacterControl targetChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
							// With skill 412 the status is one level higher and uses chaAdjust(30)
							// instead of chaAdjust(15); sLv 2 gives fortune level 3 instead of 2.
							if (self.mChar.hasSkill(412))
							{
								targetChar.RPC_AddStatus("fortune", sLv + 1, self.mChar.chaAdjust(30), 0, self.mChar.ActorNr);
							}
							else
							{
								targetChar.RPC_AddStatus("fortune", sLv, self.mChar.chaAdjust(15), 0, self.mChar.ActorNr);
							}
						}
					}
					return Yield(3, new WaitForSeconds(0.3f));
				case 3:
					if (self.mChar.actionState == "attack" && self.mChar.myCommand == "fateDraw")
					{
						// Same standby reset as LuckyCard's state 5, applied only if fateDraw is
						// still the current command.
						self.mChar.moveSpeed = 0f;
						self.mChar.actionState = "standby";
						self.mChar.actionTime = Time.time;
						self.mChar.myCommand = "none";
						if (!self.mChar.isMine)
						{
							self.mChar.nPosition = self.transform_0.position;
							self.mChar.oPosition = self.transform_0.position;
							self.mChar.nDirection = self.transform_0.forward;
						}
					}
					YieldDefault(1);
					return false;
				}
				self.mChar.actionState = "attack";
				self.mChar.actionTime = Time.time;
				self.mChar.myCommand = "fateDraw";
				// The action stays registered under the fateDraw timeout for agiAdjust(30).
				self.mChar.addTimeOut("fateDraw", self.mChar.agiAdjust(30f));
				self.transform_0.position = mPos;
				self.transform_0.LookAt(mPos + Math.vFlat(tDir));
				self.PlayAnimation("instantCast", 0f);
				self.animation.wrapMode = WrapMode.Once;
				self.mChar.vMovement = self.transform_0.forward;
				self.mChar.moveSpeed = 0f;
				// Skill 412 swaps in the ladyLuck ring and voices for the fateDraw ones; both
				// branches use the same load-once caching, error logging and voice gating.
				if (self.mChar.hasSkill(412))
				{
					if (!self.ladyLuckRingEffect)
					{
						self.ladyLuckRingEffect = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/ladyLuck_ring", typeof(GameObject)));
					}
					if ((bool)self.ladyLuckRingEffect)
					{
						self.mChar.createEffect(self.ladyLuckRingEffect, self.transform_0.position, self.transform_0.rotation);
					}
					else
					{
						Debug.LogError("Cannot find ladyLuck_ring Effect");
					}
					if (PlayerPrefs.GetInt("pvoice", 1) != 0)
					{
						if (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)
						{
							if (Random.Range(0, 2) == 0)
							{
								if (!self.ladyLuckVoice1)
								{
									self.ladyLuckVoice1 = ((AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/ladyLuck1", typeof(AudioClip)));
								}
								if ((bool)self.ladyLuckVoice1)
								{
									self.audio.PlayOneShot(self.ladyLuckVoice1, self.mChar.isMine ? 1f : 0.75f);
								}
								else
								{
									Debug.LogError("Cannot find ladyLuck1 voice");
								}
							}
							else
							{
								if (!self.ladyLuckVoice2)
								{
									self.ladyLuckVoice2 = ((AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/ladyLuck2", typeof(AudioClip)));
								}
								if ((bool)self.ladyLuckVoice2)
								{
									self.audio.PlayOneShot(self.ladyLuckVoice2, self.mChar.isMine ? 1f : 0.75f);
								}
								else
								{
									Debug.LogError("Cannot find ladyLuck2 voice");
								}
							}
						}
					}
				}
				else
				{
					if (!self.fateDrawRingEffect)
					{
						self.fateDrawRingEffect = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/fateDraw_ring", typeof(GameObject)));
					}
					if ((bool)self.fateDrawRingEffect)
					{
						self.mChar.createEffect(self.fateDrawRingEffect, self.transform_0.position, self.transform_0.rotation);
					}
					else
					{
						Debug.LogError("Cannot find fateDraw_ring Effect");
					}
					if (PlayerPrefs.GetInt("pvoice", 1) != 0)
					{
						if (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)
						{
							if (Random.Range(0, 2) == 0)
							{
								if (!self.fateDrawVoice1)
								{
									self.fateDrawVoice1 = ((AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/fateDraw1", typeof(AudioClip)));
								}
								if ((bool)self.fateDrawVoice1)
								{
									self.audio.PlayOneShot(self.fateDrawVoice1, self.mChar.isMine ? 1f : 0.75f);
								}
								else
								{
									Debug.LogError("Cannot find fateDraw1 voice");
								}
							}
							else
							{
								if (!self.fateDrawVoice2)
								{
									self.fateDrawVoice2 = ((AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/fateDraw2", typeof(AudioClip)));
								}
								if ((bool)self.fateDrawVoice2)
								{
									self.audio.PlayOneShot(self.fateDrawVoice2, self.mChar.isMine ? 1f : 0.75f);
								}
								else
								{
									Debug.LogError("Cannot find fateDraw2 voice");
								}
							}
						}
					}
				}
				// Resumes in state 2 after 0.4 s.
				return Yield(2, new WaitForSeconds(0.4f));
			}
		}
	}

	[Serializable]
	internal sealed partial class SkillCastRoutine : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 mPos;
		internal Vector3 tDir;
		internal int sLv;
		internal Cat self;

		/// <summary>
		/// Stores the cast arguments; each GetEnumerator call copies them into a new
		/// SkillCastEnumerator.
		/// </summary>
		public SkillCastRoutine(Vector3 mPos, Vector3 tDir, int sLv, Cat self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.sLv = sLv;
			self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new SkillCastEnumerator(mPos, tDir, sLv, self);
		}

		[Serializable]
		internal sealed partial class SkillCastEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal int value1;
			internal int value2;
			internal int value3;
			internal int value4;
			internal int value5;
			internal Vector3 mPos;
			internal Vector3 tDir;
			internal int sLv;
			internal Cat self;

			public SkillCastEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Cat self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.sLv = sLv;
				self = self_;
			}

			// No piece holds this coroutine's body and nothing starts it: it ends at once.
			public override bool MoveNext()
			{
				return false;
			}
		}
	}
}
