/*
 * Runs three coroutine state machines for a Chameleon character: a death sequence, a revive
 * sequence, and a weapon and accessory effect roll after a normal attack lands. Each enumerator's
 * MoveNext switches on _state. The default branch does the first step and yields into state 2,
 * case 2 does the follow-up and calls YieldDefault(1), and case 1 just ends. Death and revive cast
 * a position and a direction out of the array they are given. All three read and write the owner's
 * mChar action fields, so a later step checks whether actionState changed during the wait. Voice
 * clips and the death effect are loaded from Resources on first use and cached on the owner.
 */
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;
using UnityEngine;
using Boo.Lang;
public partial class Chameleon : MonoBehaviour
{
	internal sealed partial class RPC_deadRoutine : GenericGenerator<WaitForSeconds>
	{
		internal sealed partial class DeadEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			public override bool MoveNext()
			{
				switch (_state)
				{
					default:
						{
							// If the character is already dead, the coroutine ends at once, so a
							// repeated death call replays no sound or effect and does not reset
							// actionTime.
							if (!(owner.mChar.actionState != "dead"))
							{
								return false;
							}
							// mArray holds the death position at index 0 and the facing direction at
							// index 1; both are cast to Vector3, so other element types fail the
							// cast.
							position = (Vector3)mArray[0];
							direction = (Vector3)mArray[1];
							owner.transform.position = position;
							// LookAt aims at a point one direction step ahead, e.g. position
							// (0,0,0) and direction (0,0,1) face the body along +z.
							owner.transform.LookAt(position + direction);
							owner.mChar.hp = 0;
							owner.mChar.actionState = "dead";
							owner.mChar.actionTime = Time.time;
							owner.mChar.myCommand = "none";
							owner.mChar.vMovement = Vector3.zero;
							owner.mChar.moveSpeed = 0f;
							// Rewinding first makes "ko" start from its first frame even if it
							// played before, and WrapMode.Once keeps it from looping.
							owner.animation.Rewind();
							owner.PlayAnimation("ko", 0f);
							owner.animation.wrapMode = WrapMode.Once;
							// The "pvoice" preference defaults to 1, so voices play unless it has
							// been set to 0.
							if (PlayerPrefs.GetInt("pvoice", 1) != 0)
							{
								// && binds tighter than ||, so the voice plays for the owner's own
								// character, or when mGameType is above 4 and mTeam equals
								// mOriginalLayer - 7 (e.g. layer 8 with team 1).
								if (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7)
								{
									// Random.Range with int bounds excludes the upper bound, so
									// this is a 50/50 pick between the two death clips.
									if (Random.Range(0, 2) == 0)
									{
										if ((bool)owner.dead1Voice)
										{
										}
										else
										{
											owner.dead1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/dead1", typeof(AudioClip));
										}
										if ((bool)owner.dead1Voice)
										{
											// Other characters' voices play at 0.75 volume and the
											// owner's own at full volume.
											owner.audio.PlayOneShot(owner.dead1Voice, (!owner.mChar.isMine ? 0.75f : 1f));
										}
										else
										{
											Debug.LogError("Cannot find dead1 voice");
										}
									}
									else
									{
										if ((bool)owner.dead2Voice)
										{
										}
										else
										{
											owner.dead2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/dead2", typeof(AudioClip));
										}
										if ((bool)owner.dead2Voice)
										{
											owner.audio.PlayOneShot(owner.dead2Voice, (!owner.mChar.isMine ? 0.75f : 1f));
										}
										else
										{
											Debug.LogError("Cannot find dead2 voice");
										}
									}
								}
							}
							if ((bool)owner.deadEffectPrefab)
							{
							}
							else
							{
								owner.deadEffectPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/deadEffect", typeof(GameObject));
							}
							if ((bool)owner.deadEffectPrefab)
							{
								// The effect spawns at the transform that was just moved to the
								// death position.
								Instantiate(owner.deadEffectPrefab, owner.transform.position, owner.transform.rotation);
							}
							else
							{
								Debug.LogError("Cannot find deadEffect Effect");
							}
							// Resumes in case 2 after three seconds.
							return Yield(2, new WaitForSeconds(3f));
						}
					case 1:
						{
							return false;
						}
					case 2:
						{
							// Only acts if the character is still dead after the wait, so a revive
							// within those three seconds leaves the object and camera alone.
							if (!(owner.mChar.actionState != "dead"))
							{
								// Non-player characters are destroyed. The owner's own player
								// instead notifies the main camera, and other players' characters
								// are left in place.
								if (!owner.mChar.isPlayer)
								{
									Destroy(owner.gameObject);
								}
								else if (owner.mChar.isMine)
								{
									Camera.main.SendMessage("onDeadPlayer", owner.gameObject);
								}
								// Sets the state to 1 so any later MoveNext returns false.
								YieldDefault(1);
							}
							return false;
						}
				}
			}
		}
	}
	[System.Serializable]
	internal sealed class RPC_reviveRoutine : GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// Holds the position and direction that each enumerator casts to Vector3.
		/// </summary>
		internal UnityScript.Lang.Array mArray;
		internal Chameleon owner;
		public RPC_reviveRoutine(UnityScript.Lang.Array nArray, Chameleon self_)
		{
			mArray = nArray;
			owner = self_;
		}
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new ReviveEnumerator(mArray, owner);
		}
		[System.Serializable]
		internal sealed class ReviveEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal Vector3 position;
			internal Vector3 direction;
			internal UnityScript.Lang.Array mArray;
			internal Chameleon owner;
			public ReviveEnumerator(UnityScript.Lang.Array nArray, Chameleon self_) : base()
			{
				mArray = nArray;
				owner = self_;
			}
			public override bool MoveNext()
			{
				switch (_state)
				{
					default:
						{
							// Reads the same two-element layout as the death routine, so other
							// element types fail the cast.
							position = (Vector3)mArray[0];
							direction = (Vector3)mArray[1];
							owner.mChar.actionState = "revive";
							owner.mChar.actionTime = Time.time;
							owner.mChar.myCommand = "none";
							owner.mChar.vMovement = Vector3.zero;
							owner.mChar.moveSpeed = 0f;
							if (PlayerPrefs.GetInt("pvoice", 1) != 0)
							{
								if (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7)
								{
									if ((bool)owner.reviveVoice)
									{
									}
									else
									{
										owner.reviveVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/revive", typeof(AudioClip));
									}
									if ((bool)owner.reviveVoice)
									{
										owner.audio.PlayOneShot(owner.reviveVoice, (!owner.mChar.isMine ? 0.75f : 1f));
									}
									else
									{
										Debug.LogError("Cannot find revive voice");
									}
								}
							}
							// Runs addStatus as a coroutine on mChar, applying "noDamage" credited
							// to this character's ActorNr.
							owner.mChar.StartCoroutine_Auto(owner.mChar.addStatus("noDamage", 1, 1, 0, owner.mChar.ActorNr));
							owner.animation.Play("getUp");
							owner.animation.wrapMode = WrapMode.Once;
							// Resumes in case 2 after one second.
							return Yield(2, new WaitForSeconds(1f));
						}
					case 1:
						{
							return false;
						}
					case 2:
						{
							// Moves to standby only if actionState is still "revive", so a death
							// or other action during the second is not overwritten.
							if (!(owner.mChar.actionState != "revive"))
							{
								owner.mChar.actionState = "standby";
								owner.mChar.actionTime = Time.time;
								owner.mChar.myCommand = "none";
								// Resets ko to its maximum, mko.
								owner.mChar.ko = owner.mChar.mko;
								if (owner.mChar.isPlayer && owner.mChar.isMine)
								{
									Camera.main.SendMessage("onRevivePlayer", owner.gameObject);
								}
								YieldDefault(1);
							}
							return false;
						}
				}
			}
		}
	}
	[System.Serializable]
	internal sealed class onNormalAttackHitRoutine : GenericGenerator<object>
	{
		internal GameObject hitObject;
		internal Chameleon owner;
		public onNormalAttackHitRoutine(GameObject hitObject, Chameleon self_)
		{
			this.hitObject = hitObject;
			owner = self_;
		}
		public override System.Collections.Generic.IEnumerator<object> GetEnumerator()
		{
			return new OnNormalAttackHitEnumerator(hitObject, owner);
		}
		[System.Serializable]
		internal sealed class OnNormalAttackHitEnumerator : GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
		{
			internal CharacterControl target;
			/// <summary>
			/// Percent chances pooled from the weapon and the accessory, rolled once each after
			/// both are read.
			/// </summary>
			internal int multiplier;
			internal int plagueChance;
			internal int hpDrainChance;
			internal int mpDrainChance;
			internal string weaponName;
			internal GameObject revertEffect;
			internal string accessoryName;
			internal GameObject hitObject;
			internal Chameleon owner;
			public OnNormalAttackHitEnumerator(GameObject hitObject, Chameleon self_)
			{
				this.hitObject = hitObject;
				owner = self_;
			}
			public override bool MoveNext()
			{
				switch (_state)
				{
					default:
						{
							// Yields once with no value and moves to state 2, so the roll happens
							// on the next MoveNext.
							return YieldDefault(2);
						}
					case 1:
						{
							return false;
						}
					case 2:
						{
							// The hit object may have been destroyed during the yield. Unity's
							// bool conversion is false for destroyed objects, and then the routine
							// just ends.
							if ((bool)hitObject)
							{
								target = (CharacterControl)hitObject.GetComponent(typeof(CharacterControl));
								if ((bool)target && target.hp > 0)
								{
									// Skill 431 doubles the multiplier, which scales most chances
									// and strengths below, e.g. w_chm14 rolls against
									// lckAdjust(28) instead of lckAdjust(14).
									multiplier = ((!owner.mChar.hasSkill(431)) ? 1 : 2);
									plagueChance = 0;
									hpDrainChance = 0;
									mpDrainChance = 0;
									weaponName = owner.mChar.weapon;
									// Only one weapon branch can match. Most roll their effect
									// here, while w_chm46, w_chm56 and w_chm66 only add 12 to a
									// pooled chance.
									if (weaponName == "w_chm3")
									{
										// Random.Range(0, 100) yields 0 to 99, so comparing it
										// with the lckAdjust result is a percent roll. This branch
										// and w_chm19 ignore the multiplier.
										if (Random.Range(0, 100) < owner.mChar.lckAdjust(12))
										{
											target.RPC_AddStatus("happy", 3, 1, 0, owner.mChar.ActorNr);
											Camera.main.SendMessage("newGameMessage", "WeaponEffect: happy3");
										}
									}
									else if (weaponName == "w_chm14")
									{
										// Charm is only rolled against player targets.
										if (target.isPlayer && Random.Range(0, 100) < owner.mChar.lckAdjust(multiplier * 14))
										{
											target.RPC_AddStatus("charm", 1, Damage.getDebuff(multiplier * 3, owner.mChar.cha, target.cha), owner.mChar.mOriginalLayer, owner.mChar.ActorNr);
											Camera.main.SendMessage("newGameMessage", "WeaponEffect: charm1");
										}
									}
									else if (weaponName == "w_chm15")
									{
										if (Random.Range(0, 100) < owner.mChar.lckAdjust(multiplier * 6))
										{
											target.RPC_AddStatus("sticky", 1, multiplier * 2, 10, owner.mChar.ActorNr);
											Camera.main.SendMessage("newGameMessage", "WeaponEffect: sticky1");
										}
									}
									else if (weaponName == "w_chm19")
									{
										if (Random.Range(0, 100) < owner.mChar.lckAdjust(3))
										{
											owner.mChar.RPC_createEffect("heal1");
											owner.mChar.RPC_AddHeal(1, 300, 0, 0, 0, 0, owner.mChar.ActorNr);
											Camera.main.SendMessage("newGameMessage", "WeaponEffect: heal");
										}
									}
									else if (weaponName == "w_chm39")
									{
										if (Random.Range(0, 100) < owner.mChar.lckAdjust(multiplier * 12))
										{
											target.RPC_AddStatus("burn", 2, multiplier * Damage.getDebuff(4f, owner.mChar.cha, target.cha), 0, owner.mChar.ActorNr);
											Camera.main.SendMessage("newGameMessage", "WeaponEffect: burn2");
										}
									}
									else if (weaponName == "w_chm46")
									{
										plagueChance += 12;
									}
									else if (weaponName == "w_chm49")
									{
										if (Random.Range(0, 100) < owner.mChar.lckAdjust(multiplier * 6))
										{
											target.RPC_AddStatus("heavy", 2, multiplier * Damage.getDebuff(15f, owner.mChar.cha, target.cha), 0, owner.mChar.ActorNr);
											Camera.main.SendMessage("newGameMessage", "WeaponEffect: heavy2!");
										}
									}
									else if (weaponName == "w_chm56")
									{
										mpDrainChance += 12;
									}
									else if (weaponName == "w_chm66")
									{
										hpDrainChance += 12;
									}
									else if (weaponName == "w_chm69")
									{
										if (Random.Range(0, 100) < owner.mChar.lckAdjust(multiplier * 1))
										{
											// Loaded from the Sheep hero's folder on every
											// trigger, with no caching on the owner.
											revertEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/revert", typeof(GameObject));
											if ((bool)revertEffect)
											{
												owner.mChar.createEffect(revertEffect, owner.transform.position, Quaternion.identity);
											}
											else
											{
												Debug.LogError("Cannot find revert Effect");
											}
											// Heals back to the owner's maximum hp, mp and ko
											// values.
											owner.mChar.RPC_AddHeal(1, owner.mChar.mhp, owner.mChar.mmp, 0, owner.mChar.mko, 0, owner.mChar.ActorNr);
											Camera.main.SendMessage("newGameMessage", "WeaponEffect: Revert!");
										}
									}
									else if (weaponName == "w_chm79" && Random.Range(0, 100) < 13)
									{
										// This roll is a flat 13 percent, with no lckAdjust or
										// multiplier applied.
										target.RPC_AddEffectDamage(1, 666, 0, 0, Vector3.zero, owner.mChar.ActorNr);
									}
									// The accessory adds to the same pools, e.g. w_chm46 with
									// c_all46 gives plagueChance 20, rolled as lckAdjust(40) when
									// skill 431 doubles it.
									accessoryName = owner.mChar.accessory;
									if (accessoryName == "c_all46")
									{
										plagueChance += 8;
									}
									else if (accessoryName == "c_all56")
									{
										mpDrainChance += 8;
									}
									else if (accessoryName == "c_all66")
									{
										hpDrainChance += 8;
									}
									// Each pooled effect rolls on its own, and a zero chance skips
									// the roll entirely.
									if (plagueChance > 0 && Random.Range(0, 100) < owner.mChar.lckAdjust(multiplier * plagueChance))
									{
										target.RPC_AddStatus("plague", 1, multiplier * Damage.getDebuff(30f, owner.mChar.cha, target.cha), owner.mChar.mOriginalLayer, owner.mChar.ActorNr);
										Camera.main.SendMessage("newGameMessage", "WeaponEffect: plague1");
									}
									if (mpDrainChance > 0 && Random.Range(0, 100) < owner.mChar.lckAdjust(multiplier * mpDrainChance))
									{
										// The fourth argument is 2% of the owner's mmp, floored,
										// e.g. mmp 450 gives 9.
										target.RPC_AddStatus("mpDrain", 2, 1, Mathf.FloorToInt(0.02f * owner.mChar.mmp), owner.mChar.ActorNr);
										Camera.main.SendMessage("newGameMessage", "WeaponEffect: mpDrain2");
									}
									if (hpDrainChance > 0 && Random.Range(0, 100) < owner.mChar.lckAdjust(multiplier * hpDrainChance))
									{
										// Same as the mp drain but based on mhp, e.g. mhp 1230
										// gives 24.
										target.RPC_AddStatus("hpDrain", 2, 1, Mathf.FloorToInt(0.02f * owner.mChar.mhp), owner.mChar.ActorNr);
										Camera.main.SendMessage("newGameMessage", "WeaponEffect: hpDrain2");
									}
								}
								// Ends the routine after the roll. If hitObject was gone, the
								// method returns false without this.
								YieldDefault(1);
							}
							return false;
						}
				}
			}
		}
	}
}
