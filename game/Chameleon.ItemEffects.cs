/*
 * Runs a consumable item's effect as a coroutine-style state machine: the first MoveNext call
 * enters Begin, which branches on skillID to spawn a visual prefab at targetEffPos and then either
 * ends at once or records a follow-up state and a WaitForSeconds delay. Later MoveNext calls
 * dispatch on that recorded state to apply the delayed gameplay part, such as area damage,
 * statuses or heals. War flags keep re-entering their own state every two seconds until their
 * deadline passes. All area effects go through ForEachTarget with a layer mask from AllyLayer or
 * EnemyLayers. Gameplay effects are mostly gated on the owner's own character (isMine).
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

public partial class Chameleon : MonoBehaviour
{
    internal sealed partial class UseItemGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class UseItemEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// Each call resumes from the _state left by the previous step; 1 is the terminal state
            /// that Finish stores, and any unlisted state, including the initial one, falls through
            /// to Begin. Returning true keeps the coroutine alive with the value set by Yield as
            /// the wait; returning false ends it.
            /// </summary>
            public override bool MoveNext()
            {
                // States 2–12 and 17–20 are one-shot follow-ups scheduled by Begin after a delay,
                // while 13–16 are the repeating flag ticks that keep rescheduling themselves.
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // Only the owning client with a game type above 4 applies the hit, so
                        // every other client sees the effect but sends no RPCs, and the damage is
                        // not sent once per viewer.
                        if (IsActiveInBattle())
                        {
                            // Enemy-layer targets within radius 12 and height 3 of the impact
                            // point receive damage with a zero push vector, so there is no
                            // knockback.
                            ForEachTarget(EnemyLayers(), 12f, 3f, (target, cc) => cc.RPC_AddDamage(581, 30, 0, 0, Vector3.zero, owner.mChar.ActorNr));
                        }
                        return Finish();
                    case 3:
                        if (IsActiveInBattle())
                        {
                            // Same area and mask as state 2, but this variant fills the second and
                            // third damage arguments (5 and 5) instead of a single 30.
                            ForEachTarget(EnemyLayers(), 12f, 3f, (target, cc) => cc.RPC_AddDamage(582, 5, 5, 0, Vector3.zero, owner.mChar.ActorNr));
                        }
                        return Finish();
                    case 4:
                        if (IsActiveInBattle())
                        {
                            ForEachTarget(EnemyLayers(), 12f, 3f, (target, cc) => cc.RPC_AddStatus("awareness", 2, 1, 0, owner.mChar.ActorNr));
                        }
                        return Finish();
                    case 5:
                        if (IsActiveInBattle())
                        {
                            ForEachTarget(EnemyLayers(), 12f, 3f, (target, cc) => cc.RPC_AddStatus("mpSap", 1, 1, 10, owner.mChar.ActorNr));
                        }
                        return Finish();
                    case 6:
                        if (IsActiveInBattle())
                        {
                            // Unlike the neighbouring states, this one uses the owner's own layer,
                            // so the status reaches allies and not enemies.
                            ForEachTarget(AllyLayer(), 12f, 3f, (target, cc) => cc.RPC_AddStatus("bless", 2, 15, 0, owner.mChar.ActorNr));
                        }
                        return Finish();
                    case 7:
                        if (IsActiveInBattle())
                        {
                            // Here the height is scaled by the owner's rangeMod, and the push is
                            // four times the offset from the blast point. A target 2 units east of
                            // targetEffPos gets (8,0,0), whereas the other bomb states pass the
                            // raw (2,0,0).
                            ForEachTarget(EnemyLayers(), 12f, 3f * owner.mChar.rangeMod, (target, cc) =>
                                cc.RPC_AddDamage(585, 120, 0, 0, 4f * (target.transform.position - targetEffPos), owner.mChar.ActorNr));
                        }
                        return Finish();
                    case 8:
                        if (IsActiveInBattle())
                        {
                            // States 8–12 share one pattern: damage with a knockback equal to the
                            // target's offset from the blast, then a status on the same target.
                            // Only the damage id, amount and status arguments differ.
                            ForEachTarget(EnemyLayers(), 12f, 3f * owner.mChar.rangeMod, (target, cc) =>
                            {
                                cc.RPC_AddDamage(585, 90, 0, 0, target.transform.position - targetEffPos, owner.mChar.ActorNr);
                                cc.RPC_AddStatus("burn", 2, 6, 0, owner.mChar.ActorNr);
                            });
                        }
                        return Finish();
                    case 9:
                        if (IsActiveInBattle())
                        {
                            ForEachTarget(EnemyLayers(), 12f, 3f * owner.mChar.rangeMod, (target, cc) =>
                            {
                                cc.RPC_AddDamage(585, 75, 0, 0, target.transform.position - targetEffPos, owner.mChar.ActorNr);
                                cc.RPC_AddStatus("paralysis", 2, 3, 0, owner.mChar.ActorNr);
                            });
                        }
                        return Finish();
                    case 10:
                        if (IsActiveInBattle())
                        {
                            ForEachTarget(EnemyLayers(), 12f, 3f * owner.mChar.rangeMod, (target, cc) =>
                            {
                                cc.RPC_AddDamage(585, 60, 0, 0, target.transform.position - targetEffPos, owner.mChar.ActorNr);
                                cc.RPC_AddStatus("blind", 2, 12, 0, owner.mChar.ActorNr);
                            });
                        }
                        return Finish();
                    case 11:
                        if (IsActiveInBattle())
                        {
                            ForEachTarget(EnemyLayers(), 12f, 3f * owner.mChar.rangeMod, (target, cc) =>
                            {
                                cc.RPC_AddDamage(589, 100, 0, 0, target.transform.position - targetEffPos, owner.mChar.ActorNr);
                                cc.RPC_AddStatus("plague", 4, 15, 0, owner.mChar.ActorNr);
                            });
                        }
                        return Finish();
                    case 12:
                        if (IsActiveInBattle())
                        {
                            ForEachTarget(EnemyLayers(), 12f, 3f * owner.mChar.rangeMod, (target, cc) =>
                            {
                                cc.RPC_AddDamage(590, 100, 0, 0, target.transform.position - targetEffPos, owner.mChar.ActorNr);
                                cc.RPC_AddStatus("frost", 4, 3, 0, owner.mChar.ActorNr);
                            });
                        }
                        return Finish();
                    case 13:
                        // States 13–16 are reached only when a flag tick has rescheduled itself.
                        // Re-entering the tick re-checks the deadline before doing anything else.
                        return YellowFlagTick();
                    case 14:
                        return BlueFlagTick();
                    case 15:
                        return RedFlagTick();
                    case 16:
                        return WhiteFlagTick();
                    case 17:
                        // The heal states skip the IsActiveInBattle gate. Each target is filtered
                        // itself, so only a player character controlled on this client is healed,
                        // using radius 16 and height 4 around the effect point.
                        ForEachTarget(AllyLayer(), 16f, 4f, (target, cc) =>
                        {
                            // This per-target isMine check means each client heals only its own
                            // player. The ring effect is still seen by all clients.
                            if (cc.isMine && cc.isPlayer)
                                cc.RPC_AddHeal(201, 600, 0, 0, 0, 0, owner.mChar.ActorNr);
                        });
                        return Finish();
                    case 18:
                        ForEachTarget(AllyLayer(), 16f, 4f, (target, cc) =>
                        {
                            if (cc.isMine && cc.isPlayer)
                                cc.RPC_AddHeal(201, 0, 200, 0, 0, 0, owner.mChar.ActorNr);
                        });
                        return Finish();
                    case 19:
                        ForEachTarget(AllyLayer(), 16f, 4f, (target, cc) =>
                        {
                            if (cc.isMine && cc.isPlayer)
                                cc.RPC_AddHeal(201, 0, 0, 30, 0, 0, owner.mChar.ActorNr);
                        });
                        return Finish();
                    case 20:
                        ForEachTarget(AllyLayer(), 16f, 4f, (target, cc) =>
                        {
                            if (cc.isMine && cc.isPlayer)
                                cc.RPC_AddHeal(201, 0, 0, 0, 100, 0, owner.mChar.ActorNr);
                        });
                        return Finish();
                    default:
                        return Begin();
                }
            }

            /// <summary>
            /// Runs on the first step. It spawns the visual, then either calls Finish for immediate
            /// items or calls Yield with the state that applies the gameplay part and the delay
            /// before it. It also ends at once for any skillID not listed.
            /// </summary>
            private bool Begin()
            {
                switch (skillID)
                {
                    case 81:
                        SpawnEffect(LoadEffect("GameAssets/Effects/Special/firework1"), "Cannot find mFirework_red Effect");
                        // The 0.5 s wait lets the visual play before state 2 applies its damage.
                        // Cases 82–85 follow the same pattern, mapping to states 3–6.
                        return Yield(2, new WaitForSeconds(0.5f));
                    case 82:
                        SpawnEffect(LoadEffect("GameAssets/Effects/Special/firework2"), "Cannot find mFirework_yellow Effect");
                        return Yield(3, new WaitForSeconds(0.5f));
                    case 83:
                        SpawnEffect(LoadEffect("GameAssets/Effects/Special/firework3"), "Cannot find mFirework_green Effect");
                        return Yield(4, new WaitForSeconds(0.5f));
                    case 84:
                        SpawnEffect(LoadEffect("GameAssets/Effects/Special/firework4"), "Cannot find mFirework_blue Effect");
                        return Yield(5, new WaitForSeconds(0.5f));
                    case 85:
                        {
                            GameObject firework;
                            // Picks a server-specific prefab. Any server other than the two named
                            // gets the same prefab as Carronion.
                            switch (Game.server)
                            {
                                case E_GameServer.Carronion:
                                    firework = LoadEffect("GameAssets/Effects/Special/firework5_carronian");
                                    break;
                                case E_GameServer.Mupia:
                                    firework = LoadEffect("GameAssets/Effects/Special/firework5_mupia");
                                    break;
                                default:
                                    firework = LoadEffect("GameAssets/Effects/Special/firework5_carronian");
                                    break;
                            }
                            SpawnEffect(firework, "Cannot find mFirework5 Effect");
                            return Yield(6, new WaitForSeconds(0.5f));
                        }
                    case 86:
                        SpawnEffect(LoadEffect("GameAssets/Effects/Special/fireCracker"), "Cannot find mFireCracker Effect");
                        // The cracker has no delayed state: its ally status is applied in the same
                        // step as the visual, over a wider radius of 24.
                        if (IsActiveInBattle())
                        {
                            ForEachTarget(AllyLayer(), 24f, 3f, (target, cc) => cc.RPC_AddStatus("awake", 4, 3, 10, owner.mChar.ActorNr));
                        }
                        return Finish();
                    case 87:
                        {
                            GameObject popper = LoadEffect("GameAssets/Effects/Special/partyPopper");
                            if (popper)
                            {
                                // Unlike SpawnEffect, which always uses the identity rotation,
                                // this prefab is turned to face along targetEffRot.
                                UnityEngine.Object.Instantiate(popper, targetEffPos, Quaternion.LookRotation(targetEffRot));
                            }
                            else
                            {
                                Debug.LogError("Cannot find PartyPopper Effect");
                            }
                            return Finish();
                        }
                    case 91:
                        SpawnEffect(LoadEffect("GameAssets/Effects/Special/bomb1"), "Cannot find bomb1 effect");
                        // Bombs wait 3 s before exploding. Cases 91–96 map to states 7–12 in
                        // order, so state 7 is the bomb1 blast.
                        return Yield(7, new WaitForSeconds(3f));
                    case 92:
                        SpawnEffect(LoadEffect("GameAssets/Effects/Special/bomb2"), "Cannot find bomb2 effect");
                        return Yield(8, new WaitForSeconds(3f));
                    case 93:
                        SpawnEffect(LoadEffect("GameAssets/Effects/Special/bomb3"), "Cannot find bomb3 effect");
                        return Yield(9, new WaitForSeconds(3f));
                    case 94:
                        SpawnEffect(LoadEffect("GameAssets/Effects/Special/bomb4"), "Cannot find bomb4 effect");
                        return Yield(10, new WaitForSeconds(3f));
                    case 95:
                        SpawnEffect(LoadEffect("GameAssets/Effects/Special/bomb5"), "Cannot find bomb5 effect");
                        return Yield(11, new WaitForSeconds(3f));
                    case 96:
                        SpawnEffect(LoadEffect("GameAssets/Effects/Special/bomb6"), "Cannot find bomb6 effect");
                        return Yield(12, new WaitForSeconds(3f));
                    case 101:
                        SpawnEffect(LoadEffect("GameAssets/Effects/Special/warFlag1"), "Cannot find warFlag1 effect");
                        // Every client shows the flag, but only the owner's client keeps ticking.
                        // Others end here, so the flag's effects are applied once and not once per
                        // viewer.
                        if (!owner.mChar.isMine)
                        {
                            return Finish();
                        }
                        // Each flag colour keeps its own end-time field, so flags of different
                        // colours used close together do not overwrite each other's 60 s deadline.
                        endTime = Time.time + 60f;
                        // The first tick runs at once rather than after a delay. Every tick after
                        // it comes two seconds apart through state 13.
                        return YellowFlagTick();
                    case 102:
                        SpawnEffect(LoadEffect("GameAssets/Effects/Special/warFlag2"), "Cannot find warFlag2 effect");
                        if (!owner.mChar.isMine)
                        {
                            return Finish();
                        }
                        blueFlagEndTime = Time.time + 60f;
                        return BlueFlagTick();
                    case 103:
                        SpawnEffect(LoadEffect("GameAssets/Effects/Special/warFlag3"), "Cannot find warFlag3 effect");
                        if (!owner.mChar.isMine)
                        {
                            return Finish();
                        }
                        redFlagEndTime = Time.time + 60f;
                        return RedFlagTick();
                    case 104:
                        SpawnEffect(LoadEffect("GameAssets/Effects/Special/warFlag4"), "Cannot find warFlag4 effect");
                        if (!owner.mChar.isMine)
                        {
                            return Finish();
                        }
                        whiteFlagEndTime = Time.time + 60f;
                        return WhiteFlagTick();
                    case 111:
                    case 112:
                        {
                            // Both ids share this prefab. skillID is passed to Init so the spawned
                            // BoostEraser can tell them apart.
                            GameObject eraserPrefab = LoadEffect("GameAssets/Effects/Special/boostEraser");
                            // Each failure here ends the effect silently with no log, unlike the
                            // SpawnEffect cases, which report a missing prefab.
                            if (!eraserPrefab)
                            {
                                return Finish();
                            }
                            // The object starts one unit above the effect point and faces
                            // targetEffRot tilted upward by 0.2, so it launches slightly upward.
                            GameObject eraserObj = (GameObject)UnityEngine.Object.Instantiate(eraserPrefab, targetEffPos + Vector3.up, Quaternion.LookRotation(targetEffRot + 0.2f * Vector3.up));
                            if (!eraserObj)
                            {
                                return Finish();
                            }
                            BoostEraser eraser = (BoostEraser)eraserObj.GetComponent(typeof(BoostEraser));
                            if (!eraser)
                            {
                                return Finish();
                            }
                            eraser.Init(skillID, owner.mChar.ActorNr);
                            return Finish();
                        }
                    case 121:
                    case 122:
                        {
                            // skillID - 120 turns 121 into "skyLantern1" and 122 into
                            // "skyLantern2". No other skillID reaches this branch.
                            GameObject lantern = LoadEffect("GameAssets/Effects/Special/skyLantern" + (skillID - 120));
                            if (!lantern)
                            {
                                return Finish();
                            }
                            // targetEffRot is added as a position offset here, placing the lantern
                            // one targetEffRot step ahead of the effect point and one unit up.
                            UnityEngine.Object.Instantiate(lantern, targetEffPos + targetEffRot + Vector3.up, Quaternion.identity);
                            return Finish();
                        }
                    case 131:
                        {
                            GameObject ballPrefab = LoadEffect("GameAssets/Effects/Special/waterBall");
                            if (!ballPrefab)
                            {
                                return Finish();
                            }
                            GameObject ballObj = (GameObject)UnityEngine.Object.Instantiate(ballPrefab, targetEffPos + Vector3.up, Quaternion.LookRotation(targetEffRot + 0.2f * Vector3.up));
                            if (!ballObj)
                            {
                                return Finish();
                            }
                            WaterBall wb = (WaterBall)ballObj.GetComponent(typeof(WaterBall));
                            if (!wb)
                            {
                                return Finish();
                            }
                            // The water ball gets the owner's GameObject along with ActorNr, so
                            // its own Init receives both.
                            wb.Init(owner.gameObject, owner.mChar.ActorNr);
                            return Finish();
                        }
                    case 141:
                        {
                            GameObject planePrefab = LoadEffect("GameAssets/Effects/Special/paperPlane");
                            if (!planePrefab)
                            {
                                return Finish();
                            }
                            // The paper plane spawns 1.2 units up and 0.4 units along targetEffRot
                            // from the effect point. It is given the owner's atk and tal, which
                            // are read at spawn time.
                            GameObject planeObj = (GameObject)UnityEngine.Object.Instantiate(planePrefab, targetEffPos + 1.2f * Vector3.up + 0.4f * targetEffRot, Quaternion.LookRotation(targetEffRot + 0.2f * Vector3.up));
                            if (!planeObj)
                            {
                                return Finish();
                            }
                            PaperPlane pp = (PaperPlane)planeObj.GetComponent(typeof(PaperPlane));
                            if (!pp)
                            {
                                return Finish();
                            }
                            pp.Init(owner.gameObject, owner.mChar.atk, owner.mChar.tal);
                            return Finish();
                        }
                    case 151:
                        {
                            GameObject dove = LoadEffect("GameAssets/Effects/Special/whiteDove");
                            if (!dove)
                            {
                                return Finish();
                            }
                            UnityEngine.Object.Instantiate(dove, targetEffPos, Quaternion.identity);
                            return Finish();
                        }
                    case 201:
                        // The ring plays at the owner's position, not at targetEffPos. After 0.1 s
                        // the matching heal state (17–20) searches around targetEffPos.
                        SpawnRing("Cannot find mAllHpDrug1 Effect");
                        return Yield(17, new WaitForSeconds(0.1f));
                    case 202:
                        SpawnRing("Cannot find mAllMpDrug1 Effect");
                        return Yield(18, new WaitForSeconds(0.1f));
                    case 203:
                        SpawnRing("Cannot find mAllSpDrug1 Effect");
                        return Yield(19, new WaitForSeconds(0.1f));
                    case 204:
                        SpawnRing("Cannot find mAllKoDrug1 Effect");
                        return Yield(20, new WaitForSeconds(0.1f));
                    default:
                        return Finish();
                }
            }

            /// <summary>
            /// The yellow flag restores to players in range an amount of 1% of their mmp, floored
            /// and clamped to 1–9. For example, mmp 450 gives 4, mmp 50 gives 0 and is raised to 1,
            /// and mmp 2000 gives 20 and is capped at 9. It then refreshes the yellowFlag status.
            /// </summary>
            private bool YellowFlagTick()
            {
                return FlagTick(endTime, AllyLayer(), 13, (target, cc) =>
                {
                    if (cc.isPlayer)
                    {
                        cc.RPC_AddHeal(101, 0, (int)Mathf.Clamp(Mathf.Floor(0.01f * cc.mmp), 1f, 9f), 2, 0, 0, owner.mChar.ActorNr);
                        cc.RPC_AddStatus("yellowFlag", 1, 3, 0, owner.mChar.ActorNr);
                    }
                });
            }

            /// <summary>
            /// The blue flag refreshes cleanse and blueFlag on allied players. Characters that are
            /// not players are skipped.
            /// </summary>
            private bool BlueFlagTick()
            {
                return FlagTick(blueFlagEndTime, AllyLayer(), 14, (target, cc) =>
                {
                    if (cc.isPlayer)
                    {
                        cc.RPC_AddStatus("cleanse", 4, 1, 0, owner.mChar.ActorNr);
                        cc.RPC_AddStatus("blueFlag", 1, 3, 0, owner.mChar.ActorNr);
                    }
                });
            }

            /// <summary>
            /// The red flag targets the enemy mask and skips the player check. Damage is 2% of mhp,
            /// floored and clamped to 1–99, so mhp 3000 gives 60 and mhp 10000 gives 200, capped at
            /// 99.
            /// </summary>
            private bool RedFlagTick()
            {
                return FlagTick(redFlagEndTime, EnemyLayers(), 15, (target, cc) =>
                {
                    cc.RPC_AddDamage(103, (int)Mathf.Clamp(Mathf.Floor(0.02f * cc.mhp), 1f, 99f), 0, 0, Vector3.zero, owner.mChar.ActorNr);
                    cc.RPC_AddStatus("redFlag", 1, 3, 0, owner.mChar.ActorNr);
                });
            }

            /// <summary>
            /// The white flag heals allied players by 2% of mhp, using the same clamp of 1–99 as
            /// the red flag's damage.
            /// </summary>
            private bool WhiteFlagTick()
            {
                return FlagTick(whiteFlagEndTime, AllyLayer(), 16, (target, cc) =>
                {
                    if (cc.isPlayer)
                    {
                        cc.RPC_AddHeal(104, (int)Mathf.Clamp(Mathf.Floor(0.02f * cc.mhp), 1f, 99f), 0, 0, 0, 0, owner.mChar.ActorNr);
                        cc.RPC_AddStatus("whiteFlag", 1, 3, 0, owner.mChar.ActorNr);
                    }
                });
            }

            /// <summary>
            /// Shared tick logic. It stops once the deadline is reached or the owner's hp drops to
            /// zero or below. Otherwise it applies the effect over radius 12 with height scaled by
            /// rangeMod, then re-enters the given state after 2 s. A 60 s flag that is not cut
            /// short therefore ticks about thirty times.
            /// </summary>
            private bool FlagTick(float flagEndTime, int layerMask, int state, Action<GameObject, CharacterControl> apply)
            {
                if (Time.time >= flagEndTime || owner.mChar.hp <= 0)
                {
                    return Finish();
                }
                ForEachTarget(layerMask, 12f, 3f * owner.mChar.rangeMod, apply);
                return Yield(state, new WaitForSeconds(2f));
            }

            /// <summary>
            /// Stores the terminal state 1 so any later MoveNext returns false at once, and returns
            /// false here so the current step also ends.
            /// </summary>
            private bool Finish()
            {
                YieldDefault(1);
                return false;
            }

            private bool IsActiveInBattle()
            {
                return owner.mChar.isMine && Game.mGameType > 4;
            }

            private int AllyLayer()
            {
                // A mask holding only the owner's own layer bit, so "allies" means characters on
                // the same layer as the user.
                return 1 << owner.gameObject.layer;
            }

            private int EnemyLayers()
            {
                // A fixed layer mask with the owner's layer bit subtracted, so the area search
                // leaves out the user's own side.
                return 130816 - (1 << owner.gameObject.layer);
            }

            private static GameObject LoadEffect(string path)
            {
                // Resources.Load returns null when nothing exists at the path. Callers test the
                // result with Unity's implicit bool before using it.
                return (GameObject)Resources.Load(path, typeof(GameObject));
            }

            /// <summary>
            /// Spawns the effect at targetEffPos with the identity rotation, or logs the given
            /// message when the prefab could not be loaded.
            /// </summary>
            private void SpawnEffect(GameObject effect, string missingMessage)
            {
                if (effect)
                {
                    UnityEngine.Object.Instantiate(effect, targetEffPos, Quaternion.identity);
                }
                else
                {
                    Debug.LogError(missingMessage);
                }
            }

            private void SpawnRing(string missingMessage)
            {
                // All four group-potion ids share this one ring prefab. Only the error message
                // passed in differs between them.
                GameObject ring = LoadEffect("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring");
                if (ring)
                {
                    owner.mChar.createEffect(ring, owner.transform.position, owner.transform.rotation);
                }
                else
                {
                    Debug.LogError(missingMessage);
                }
            }

            /// <summary>
            /// Finds characters in a cylinder-like area around targetEffPos by radius, height and
            /// layer mask. It calls apply for each hit that has a CharacterControl; hits without
            /// one are skipped without error.
            /// </summary>
            private void ForEachTarget(int layerMask, float radius, float height, Action<GameObject, CharacterControl> apply)
            {
                object area = Damage.FindAreaTarget(targetEffPos, radius, height, layerMask);
                // The search result is a plain object, so it is walked with the runtime's generic
                // enumerator rather than a typed foreach.
                IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(area);
                while (enumerator.MoveNext())
                {
                    object current = enumerator.Current;
                    if (!(current is GameObject))
                    {
                        // Coerces elements that are not already GameObjects before the cast below,
                        // which would otherwise throw.
                        current = RuntimeServices.Coerce(current, typeof(GameObject));
                    }
                    GameObject target = (GameObject)current;
                    CharacterControl cc = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                    // Writes the cast element back through the enumerator before apply runs,
                    // keeping the runtime's collection in step with the local variable.
                    UnityRuntimeServices.Update(enumerator, target);
                    if (cc)
                    {
                        apply(target, cc);
                    }
                }
            }
        }
    }
}
