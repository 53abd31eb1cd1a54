/*
 * Runs the visual and gameplay effect of a used item as a hand-built coroutine. RPC_useItem packs
 * the position, facing, item type and Mole into a generator, and each enumerator copies them. On
 * the first MoveNext the default branch calls Begin, which spawns a prefab loaded from Resources
 * for the item type. Begin then either ends or yields a WaitForSeconds after storing the state to
 * resume in. Later MoveNext calls jump to that state to damage, apply statuses to, or heal targets
 * found by Damage.FindAreaTarget, and Finish parks the machine in state 1.
 */
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class Mole : MonoBehaviour
{
	internal sealed partial class EffectAreaCoroutineGenerator : GenericGenerator<WaitForSeconds>
	{
		internal sealed partial class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// Per-target work run by ForEachTarget on each found CharacterControl.
			/// </summary>
			private delegate void TargetAction(CharacterControl target);

			/// <summary>
			/// _state is the resume point written by Yield or YieldDefault. States 2 to 6 resume
			/// fireworks, 7 to 12 bombs, 13 to 16 war flags and 17 to 20 drugs, and the starting
			/// state falls to the default branch.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				// Finish leaves the enumerator in state 1, so any later call ends the coroutine
				// right away.
				case 1:
					return false;
				case 2:
					// The area effect runs only when CanAffectTargets passes, so other clients
					// show just the spawned prefab and the hit is applied once from the owner's
					// side.
					if (CanAffectTargets())
					{
						ForEachTarget(Damage.FindAreaTarget(pos, 12f, 3f, EnemyMask()), target => target.RPC_AddDamage(581, 30, 0, 0, Vector3.zero, mole.mChar.ActorNr));
					}
					return Finish();
				case 3:
					if (CanAffectTargets())
					{
						ForEachTarget(Damage.FindAreaTarget(pos, 12f, 3f, EnemyMask()), target => target.RPC_AddDamage(582, 5, 5, 0, Vector3.zero, mole.mChar.ActorNr));
					}
					return Finish();
				case 4:
					if (CanAffectTargets())
					{
						ForEachTarget(Damage.FindAreaTarget(pos, 12f, 3f, EnemyMask()), target => target.RPC_AddStatus("awareness", 2, 1, 0, mole.mChar.ActorNr));
					}
					return Finish();
				case 5:
					if (CanAffectTargets())
					{
						ForEachTarget(Damage.FindAreaTarget(pos, 12f, 3f, EnemyMask()), target => target.RPC_AddStatus("mpSap", 1, 1, 10, mole.mChar.ActorNr));
					}
					return Finish();
				case 6:
					if (CanAffectTargets())
					{
						ForEachTarget(Damage.FindAreaTarget(pos, 12f, 3f, FriendlyMask()), target => target.RPC_AddStatus("bless", 2, 15, 0, mole.mChar.ActorNr));
					}
					return Finish();
				case 7:
					if (CanAffectTargets())
					{
						// Bombs scale the search's third argument by the user's rangeMod, and the
						// other fireworks and heals do not.
						ForEachTarget(Damage.FindAreaTarget(pos, 12f, 3f * mole.mChar.rangeMod, EnemyMask()), target =>
						{
							// The vector passed is four times the offset from the blast centre. A
							// target 2 units away gets a vector of length 8, where bombs 92 to 96
							// pass the plain offset.
							target.RPC_AddDamage(585, 120, 0, 0, 4f * (target.transform.position - pos), mole.mChar.ActorNr);
						});
					}
					return Finish();
				case 8:
					if (CanAffectTargets())
					{
						ForEachTarget(Damage.FindAreaTarget(pos, 12f, 3f * mole.mChar.rangeMod, EnemyMask()), target =>
						{
							target.RPC_AddDamage(585, 90, 0, 0, target.transform.position - pos, mole.mChar.ActorNr);
							target.RPC_AddStatus("burn", 2, 6, 0, mole.mChar.ActorNr);
						});
					}
					return Finish();
				case 9:
					if (CanAffectTargets())
					{
						ForEachTarget(Damage.FindAreaTarget(pos, 12f, 3f * mole.mChar.rangeMod, EnemyMask()), target =>
						{
							target.RPC_AddDamage(585, 75, 0, 0, target.transform.position - pos, mole.mChar.ActorNr);
							target.RPC_AddStatus("paralysis", 2, 3, 0, mole.mChar.ActorNr);
						});
					}
					return Finish();
				case 10:
					if (CanAffectTargets())
					{
						ForEachTarget(Damage.FindAreaTarget(pos, 12f, 3f * mole.mChar.rangeMod, EnemyMask()), target =>
						{
							target.RPC_AddDamage(585, 60, 0, 0, target.transform.position - pos, mole.mChar.ActorNr);
							target.RPC_AddStatus("blind", 2, 12, 0, mole.mChar.ActorNr);
						});
					}
					return Finish();
				case 11:
					if (CanAffectTargets())
					{
						ForEachTarget(Damage.FindAreaTarget(pos, 12f, 3f * mole.mChar.rangeMod, EnemyMask()), target =>
						{
							target.RPC_AddDamage(589, 100, 0, 0, target.transform.position - pos, mole.mChar.ActorNr);
							target.RPC_AddStatus("plague", 4, 15, 0, mole.mChar.ActorNr);
						});
					}
					return Finish();
				case 12:
					if (CanAffectTargets())
					{
						ForEachTarget(Damage.FindAreaTarget(pos, 12f, 3f * mole.mChar.rangeMod, EnemyMask()), target =>
						{
							target.RPC_AddDamage(590, 100, 0, 0, target.transform.position - pos, mole.mChar.ActorNr);
							target.RPC_AddStatus("frost", 4, 3, 0, mole.mChar.ActorNr);
						});
					}
					return Finish();
				// All four flags share FlagTick, and the state number both picks the flag's effect
				// and becomes the state to resume in.
				case 13:
				case 14:
				case 15:
				case 16:
					return FlagTick(_state);
				case 17:
					// Each drug fills just one of the four heal amounts passed to HealOwnPlayers.
					HealOwnPlayers(600, 0, 0, 0);
					return Finish();
				case 18:
					HealOwnPlayers(0, 200, 0, 0);
					return Finish();
				case 19:
					HealOwnPlayers(0, 0, 30, 0);
					return Finish();
				case 20:
					HealOwnPlayers(0, 0, 0, 100);
					return Finish();
				default:
					return Begin();
				}
			}

			/// <summary>
			/// Chooses the effect by item type. Types that hit an area after a delay return Yield
			/// with their resume state, and one-shot visuals return Finish. Unknown types end with
			/// no effect.
			/// </summary>
			private bool Begin()
			{
				switch (type)
				{
				case 81:
					SpawnEffect("GameAssets/Effects/Special/firework1", "Cannot find mFirework_red Effect");
					return Yield(2, new WaitForSeconds(0.5f));
				case 82:
					SpawnEffect("GameAssets/Effects/Special/firework2", "Cannot find mFirework_yellow Effect");
					return Yield(3, new WaitForSeconds(0.5f));
				case 83:
					SpawnEffect("GameAssets/Effects/Special/firework3", "Cannot find mFirework_green Effect");
					return Yield(4, new WaitForSeconds(0.5f));
				case 84:
					SpawnEffect("GameAssets/Effects/Special/firework4", "Cannot find mFirework_blue Effect");
					return Yield(5, new WaitForSeconds(0.5f));
				case 85:
					// The firework 85 prefab variant is chosen by Game.server.
					if (Game.server == 1)
					{
						SpawnEffect("GameAssets/Effects/Special/firework5_mupia", "Cannot find mFirework5 Effect");
					}
					else
					{
						SpawnEffect("GameAssets/Effects/Special/firework5_carronian", "Cannot find mFirework5 Effect");
					}
					return Yield(6, new WaitForSeconds(0.5f));
				case 86:
					SpawnEffect("GameAssets/Effects/Special/fireCracker", "Cannot find mFireCracker Effect");
					// The firecracker applies its status at once, with no delay, and searches with
					// 24f where the other area items use 12f or 16f.
					if (CanAffectTargets())
					{
						ForEachTarget(Damage.FindAreaTarget(pos, 24f, 3f, FriendlyMask()), target => target.RPC_AddStatus("awake", 4, 3, 10, mole.mChar.ActorNr));
					}
					return Finish();
				case 87:
				{
					GameObject effect = LoadEffect("GameAssets/Effects/Special/partyPopper");
					if (effect)
					{
						// Party popper is the only firework rotated toward the facing direction.
						UnityEngine.Object.Instantiate(effect, pos, Quaternion.LookRotation(dir));
					}
					else
					{
						Debug.LogError("Cannot find PartyPopper Effect");
					}
					return Finish();
				}
				case 91:
					SpawnEffect("GameAssets/Effects/Special/bomb1", "Cannot find bomb1 effect");
					return Yield(7, new WaitForSeconds(3f));
				case 92:
					SpawnEffect("GameAssets/Effects/Special/bomb2", "Cannot find bomb2 effect");
					return Yield(8, new WaitForSeconds(3f));
				case 93:
					SpawnEffect("GameAssets/Effects/Special/bomb3", "Cannot find bomb3 effect");
					return Yield(9, new WaitForSeconds(3f));
				case 94:
					SpawnEffect("GameAssets/Effects/Special/bomb4", "Cannot find bomb4 effect");
					return Yield(10, new WaitForSeconds(3f));
				case 95:
					SpawnEffect("GameAssets/Effects/Special/bomb5", "Cannot find bomb5 effect");
					return Yield(11, new WaitForSeconds(3f));
				case 96:
					SpawnEffect("GameAssets/Effects/Special/bomb6", "Cannot find bomb6 effect");
					return Yield(12, new WaitForSeconds(3f));
				case 101:
					return StartFlag("GameAssets/Effects/Special/warFlag1", "Cannot find warFlag1 effect", 13);
				case 102:
					return StartFlag("GameAssets/Effects/Special/warFlag2", "Cannot find warFlag2 effect", 14);
				case 103:
					return StartFlag("GameAssets/Effects/Special/warFlag3", "Cannot find warFlag3 effect", 15);
				case 104:
					return StartFlag("GameAssets/Effects/Special/warFlag4", "Cannot find warFlag4 effect", 16);
				case 111:
				case 112:
				{
					GameObject effect = LoadEffect("GameAssets/Effects/Special/boostEraser");
					if (effect)
					{
						// Spawned one unit above the user and tilted slightly upward. Init
						// receives the type, so 111 and 112 share one prefab and differ only
						// inside BoostEraser.
						GameObject particle = (GameObject)UnityEngine.Object.Instantiate(effect, pos + Vector3.up, Quaternion.LookRotation(dir + 0.2f * Vector3.up));
						if (particle)
						{
							BoostEraser eraser = (BoostEraser)particle.GetComponent(typeof(BoostEraser));
							if (eraser)
							{
								eraser.Init(type, mole.mChar.ActorNr);
							}
						}
					}
					return Finish();
				}
				case 121:
				case 122:
				{
					// The prefab name is built from the type, so 121 loads skyLantern1 and 122
					// loads skyLantern2.
					GameObject effect = LoadEffect("GameAssets/Effects/Special/skyLantern" + (type - 120));
					if (effect)
					{
						UnityEngine.Object.Instantiate(effect, pos + dir + Vector3.up, Quaternion.identity);
					}
					return Finish();
				}
				case 131:
				{
					GameObject effect = LoadEffect("GameAssets/Effects/Special/waterBall");
					if (effect)
					{
						GameObject particle = (GameObject)UnityEngine.Object.Instantiate(effect, pos + Vector3.up, Quaternion.LookRotation(dir + 0.2f * Vector3.up));
						if (particle)
						{
							WaterBall waterBall = (WaterBall)particle.GetComponent(typeof(WaterBall));
							if (waterBall)
							{
								waterBall.Init(mole.gameObject, mole.mChar.ActorNr);
							}
						}
					}
					return Finish();
				}
				case 141:
				{
					GameObject effect = LoadEffect("GameAssets/Effects/Special/paperPlane");
					if (effect)
					{
						// Starts 1.2 units up and 0.4 units along the facing, and the user's atk
						// and tal are passed on to PaperPlane.
						GameObject particle = (GameObject)UnityEngine.Object.Instantiate(effect, pos + 1.2f * Vector3.up + 0.4f * dir, Quaternion.LookRotation(dir + 0.2f * Vector3.up));
						if (particle)
						{
							PaperPlane paperPlane = (PaperPlane)particle.GetComponent(typeof(PaperPlane));
							if (paperPlane)
							{
								paperPlane.Init(mole.gameObject, mole.mChar.atk, mole.mChar.tal);
							}
						}
					}
					return Finish();
				}
				case 151:
				{
					GameObject effect = LoadEffect("GameAssets/Effects/Special/whiteDove");
					if (effect)
					{
						UnityEngine.Object.Instantiate(effect, pos, Quaternion.identity);
					}
					return Finish();
				}
				case 201:
					// The drugs resume after only 0.1 s, against 0.5 s for fireworks and 3 s for
					// bombs.
					CastDrugEffect("Cannot find mAllHpDrug1 Effect");
					return Yield(17, new WaitForSeconds(0.1f));
				case 202:
					CastDrugEffect("Cannot find mAllMpDrug1 Effect");
					return Yield(18, new WaitForSeconds(0.1f));
				case 203:
					CastDrugEffect("Cannot find mAllSpDrug1 Effect");
					return Yield(19, new WaitForSeconds(0.1f));
				case 204:
					CastDrugEffect("Cannot find mAllKoDrug1 Effect");
					return Yield(20, new WaitForSeconds(0.1f));
				default:
					return Finish();
				}
			}

			/// <summary>
			/// The flag prefab appears on every client, but only the owner runs the repeating
			/// ticks. The 60 second endTime is set before the first tick.
			/// </summary>
			private bool StartFlag(string path, string missingMessage, int state)
			{
				SpawnEffect(path, missingMessage);
				if (!mole.mChar.isMine)
				{
					return Finish();
				}
				// With the first tick run now and one every 2 s after, the loop ticks about 30
				// times before Time.time reaches endTime.
				endTime = Time.time + 60f;
				return FlagTick(state);
			}

			/// <summary>
			/// One pulse of a war flag, then a yield back into the same state. The loop stops early
			/// if the flag user's hp reaches zero.
			/// </summary>
			private bool FlagTick(int state)
			{
				if (Time.time >= endTime || mole.mChar.hp <= 0)
				{
					return Finish();
				}
				// Flag 15 (type 103) is the only one aimed at enemies; the others search the
				// friendly layer.
				if (state == 15)
				{
					ForEachTarget(Damage.FindAreaTarget(pos, 12f, 3f * mole.mChar.rangeMod, EnemyMask()), target =>
					{
						// The damage is 2% of the target's mhp, floored and clamped to 1..99. An
						// mhp of 3000 gives 60, 10000 gives 99, and 40 gives 0.8, floored to 0 and
						// then raised to 1.
						target.RPC_AddDamage(103, (int)Mathf.Clamp(Mathf.Floor(0.02f * target.mhp), 1f, 99f), 0, 0, Vector3.zero, mole.mChar.ActorNr);
						target.RPC_AddStatus("redFlag", 1, 3, 0, mole.mChar.ActorNr);
					});
				}
				else
				{
					ForEachTarget(Damage.FindAreaTarget(pos, 12f, 3f * mole.mChar.rangeMod, FriendlyMask()), target =>
					{
						// Friendly flags skip friendly targets that are not players.
						if (!target.isPlayer)
						{
							return;
						}
						if (state == 13)
						{
							// MP regain is 1% of mmp, clamped to 1..9. An mmp of 500 gives 5.
							target.RPC_AddHeal(101, 0, (int)Mathf.Clamp(Mathf.Floor(0.01f * target.mmp), 1f, 9f), 2, 0, 0, mole.mChar.ActorNr);
							target.RPC_AddStatus("yellowFlag", 1, 3, 0, mole.mChar.ActorNr);
						}
						else if (state == 14)
						{
							target.RPC_AddStatus("cleanse", 4, 1, 0, mole.mChar.ActorNr);
							target.RPC_AddStatus("blueFlag", 1, 3, 0, mole.mChar.ActorNr);
						}
						else
						{
							target.RPC_AddHeal(104, (int)Mathf.Clamp(Mathf.Floor(0.02f * target.mhp), 1f, 99f), 0, 0, 0, 0, mole.mChar.ActorNr);
							target.RPC_AddStatus("whiteFlag", 1, 3, 0, mole.mChar.ActorNr);
						}
					});
				}
				// Yielding the same state brings the next MoveNext back to this flag's case two
				// seconds later.
				return Yield(state, new WaitForSeconds(2f));
			}

			/// <summary>
			/// Heals only player characters owned by this client in the friendly area. This isMine
			/// filter stands in for the CanAffectTargets check that the area items use.
			/// </summary>
			private void HealOwnPlayers(int hp, int mp, int sp, int ko)
			{
				ForEachTarget(Damage.FindAreaTarget(pos, 16f, 4f, FriendlyMask()), target =>
				{
					if (target.isMine && target.isPlayer)
					{
						target.RPC_AddHeal(201, hp, mp, sp, ko, 0, mole.mChar.ActorNr);
					}
				});
			}

			private void CastDrugEffect(string missingMessage)
			{
				// All four drugs share this ring prefab, and only the error text differs.
				GameObject effect = LoadEffect("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring");
				if (effect)
				{
					// The ring is placed at the Mole's current transform rather than at pos, and
					// created through the character's createEffect.
					mole.mChar.createEffect(effect, mole.transform.position, mole.transform.rotation);
				}
				else
				{
					Debug.LogError(missingMessage);
				}
			}

			private void SpawnEffect(string path, string missingMessage)
			{
				// A missing prefab only logs the given message, and the coroutine still goes on to
				// its delayed effect.
				GameObject effect = LoadEffect(path);
				if (effect)
				{
					UnityEngine.Object.Instantiate(effect, pos, Quaternion.identity);
				}
				else
				{
					Debug.LogError(missingMessage);
				}
			}

			private static GameObject LoadEffect(string path)
			{
				// Resources.Load returns null for a missing path, and callers test the result
				// before using it.
				return (GameObject)Resources.Load(path, typeof(GameObject));
			}

			private bool CanAffectTargets()
			{
				return mole.mChar.isMine && Game.mGameType > 4;
			}

			private int FriendlyMask()
			{
				// Layer mask holding only the user's own layer, used for allies.
				return 1 << mole.gameObject.layer;
			}

			private int EnemyMask()
			{
				// Fixed constant minus the bit FriendlyMask returns, used as the mask for enemy
				// searches.
				return 130816 - (1 << mole.gameObject.layer);
			}

			private static void ForEachTarget(object targetList, TargetAction action)
			{
				// The target list is an untyped UnityScript collection, so it is walked through
				// the runtime's enumerator.
				IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(targetList);
				while (enumerator.MoveNext())
				{
					object current = enumerator.Current;
					if (!(current is GameObject))
					{
						// Items that are not already GameObjects are coerced by the Boo runtime
						// before the cast.
						current = RuntimeServices.Coerce(current, typeof(GameObject));
					}
					GameObject item = (GameObject)current;
					CharacterControl target = (CharacterControl)item.GetComponent(typeof(CharacterControl));
					// Hits without a CharacterControl are skipped silently.
					if (target)
					{
						action(target);
					}
				}
			}

			private bool Finish()
			{
				// Stores state 1 with no current value. Returning false ends the coroutine on this
				// call as well.
				YieldDefault(1);
				return false;
			}
		}
	}
}

public partial class Mole
{
	/// <summary>
	/// Each call builds a new generator and returns its enumerator for the caller to drive. Nothing
	/// runs until the first MoveNext.
	/// </summary>
	public virtual IEnumerator RPC_useItem(Vector3 mPos, Vector3 tDir, int tID) { return new EffectAreaCoroutineGenerator(mPos, tDir, tID, this).GetEnumerator(); }

	// Arguments of the item effect coroutine: where it is used, the facing, the item type and the user.
	internal sealed partial class EffectAreaCoroutineGenerator
	{
		internal Vector3 pos;
		internal Vector3 dir;
		internal int type;
		internal Mole mole;

		public EffectAreaCoroutineGenerator(Vector3 mPos, Vector3 tDir, int tID, Mole self_)
		{
			pos = mPos;
			dir = tDir;
			type = tID;
			mole = self_;
		}

		/// <summary>
		/// Each enumeration gets its own copies of the arguments plus its own endTime and state, so
		/// repeated runs never share progress.
		/// </summary>
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new Enumerator(pos, dir, type, mole);
		}

		internal sealed partial class Enumerator
		{
			internal Vector3 pos;
			internal Vector3 dir;
			internal int type;
			internal Mole mole;
			/// <summary>
			/// Used only by the war flags, as the absolute Time.time at which ticking ends.
			/// </summary>
			internal float endTime;

			public Enumerator(Vector3 mPos, Vector3 tDir, int tID, Mole self_)
			{
				pos = mPos;
				dir = tDir;
				type = tID;
				mole = self_;
			}
		}
	}
}
