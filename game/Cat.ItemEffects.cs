/*
 * Runs the coroutine body for a used item: the first resume reads tID, spawns that item's visual
 * prefab at mPos and either ends or waits, and later resumes run the item's area effect. The
 * effect reaches characters through ForEachTarget, which turns Damage.FindAreaTarget results into
 * CharacterControl targets and sends them damage, heal or status RPCs. Finish leaves the state
 * machine in its terminal state. Flag items re-enter their tick state every 2 seconds until their
 * stored end time passes or the caster's hp drops to 0.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using static TTOEffects;
using static TTOModelLoader;
using UnityEngine;
using UnityScript.Lang;

public partial class Cat : MonoBehaviour {

    internal sealed partial class UseItemGenerator : Boo.Lang.GenericGenerator<WaitForSeconds> {

        internal sealed partial class UseItemEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator {

            /// <summary>
            /// Generator state machine: state 0 (default) starts the item effect chosen by tID,
            /// states 2-20 resume after a wait, and state 1 is the terminal state reached through
            /// Finish. Each resume state runs once and finishes, except the flag states 13-16,
            /// which re-enter themselves every 2 seconds.
            /// </summary>
            public override bool MoveNext() {
                // Each Yield call stores the state number that the next MoveNext switches on here
                // and hands its WaitForSeconds to the coroutine. So the order is always:
                // StartEffect in the default state, then one of states 2-20 after the wait.
                switch (_state) {
                    case 1:
                        return false;
                    case 2:
                        // Area effects run only on the caster's own instance and only when
                        // mGameType is above 4. Other clients still spawn the visual in
                        // StartEffect, but only the owner sends the RPCs.
                        if (CanAffectArea())
                            ForEachTarget(EnemyMask(), 12f, 3f, (control, target) =>
                                control.RPC_AddDamage(581, 30, 0, 0, Vector3.zero, self_.mChar.ActorNr));
                        // Finish sets state 1 and returns false, so a further MoveNext also
                        // returns false through case 1.
                        return Finish();
                    case 3:
                        if (CanAffectArea())
                            ForEachTarget(EnemyMask(), 12f, 3f, (control, target) =>
                                control.RPC_AddDamage(582, 5, 5, 0, Vector3.zero, self_.mChar.ActorNr));
                        return Finish();
                    case 4:
                        if (CanAffectArea())
                            ForEachTarget(EnemyMask(), 12f, 3f, (control, target) =>
                                control.RPC_AddStatus("awareness", 2, 1, 0, self_.mChar.ActorNr));
                        return Finish();
                    case 5:
                        if (CanAffectArea())
                            ForEachTarget(EnemyMask(), 12f, 3f, (control, target) =>
                                control.RPC_AddStatus("mpSap", 1, 1, 10, self_.mChar.ActorNr));
                        return Finish();
                    case 6:
                        if (CanAffectArea())
                            ForEachTarget(AllyMask(), 12f, 3f, (control, target) =>
                                control.RPC_AddStatus("bless", 2, 15, 0, self_.mChar.ActorNr));
                        return Finish();
                    case 7:
                        // The bomb states scale the range by the caster's rangeMod and pass target
                        // position minus mPos as the damage vector, pointing away from the blast.
                        // Case 7 multiplies that vector by 4, and the others pass it unscaled.
                        if (CanAffectArea())
                            ForEachTarget(EnemyMask(), 12f, 3f * self_.mChar.rangeMod, (control, target) =>
                                control.RPC_AddDamage(585, 120, 0, 0, 4f * (target.transform.position - mPos), self_.mChar.ActorNr));
                        return Finish();
                    case 8:
                        if (CanAffectArea())
                            ForEachTarget(EnemyMask(), 12f, 3f * self_.mChar.rangeMod, (control, target) => {
                                control.RPC_AddDamage(585, 90, 0, 0, target.transform.position - mPos, self_.mChar.ActorNr);
                                control.RPC_AddStatus("burn", 2, 6, 0, self_.mChar.ActorNr);
                            });
                        return Finish();
                    case 9:
                        if (CanAffectArea())
                            ForEachTarget(EnemyMask(), 12f, 3f * self_.mChar.rangeMod, (control, target) => {
                                control.RPC_AddDamage(585, 75, 0, 0, target.transform.position - mPos, self_.mChar.ActorNr);
                                control.RPC_AddStatus("paralysis", 2, 3, 0, self_.mChar.ActorNr);
                            });
                        return Finish();
                    case 10:
                        if (CanAffectArea())
                            ForEachTarget(EnemyMask(), 12f, 3f * self_.mChar.rangeMod, (control, target) => {
                                control.RPC_AddDamage(585, 60, 0, 0, target.transform.position - mPos, self_.mChar.ActorNr);
                                control.RPC_AddStatus("blind", 2, 12, 0, self_.mChar.ActorNr);
                            });
                        return Finish();
                    case 11:
                        if (CanAffectArea())
                            ForEachTarget(EnemyMask(), 12f, 3f * self_.mChar.rangeMod, (control, target) => {
                                control.RPC_AddDamage(589, 100, 0, 0, target.transform.position - mPos, self_.mChar.ActorNr);
                                control.RPC_AddStatus("plague", 4, 15, 0, self_.mChar.ActorNr);
                            });
                        return Finish();
                    case 12:
                        if (CanAffectArea())
                            ForEachTarget(EnemyMask(), 12f, 3f * self_.mChar.rangeMod, (control, target) => {
                                control.RPC_AddDamage(590, 100, 0, 0, target.transform.position - mPos, self_.mChar.ActorNr);
                                control.RPC_AddStatus("frost", 4, 3, 0, self_.mChar.ActorNr);
                            });
                        return Finish();
                    case 13:
                        // The flag states call the same tick method that first ran in StartEffect,
                        // so each tick decides for itself whether to yield again or finish.
                        return YellowFlagTick();
                    case 14:
                        return BlueFlagTick();
                    case 15:
                        return RedFlagTick();
                    case 16:
                        return WhiteFlagTick();
                    case 17:
                        // States 17-20 are reached from CastDrugRing 0.1 s after the ring effect.
                        // Each passes one non-zero value in the hp, mp, sp or ko slot.
                        return HealOwnPlayers(600, 0, 0, 0);
                    case 18:
                        return HealOwnPlayers(0, 200, 0, 0);
                    case 19:
                        return HealOwnPlayers(0, 0, 30, 0);
                    case 20:
                        return HealOwnPlayers(0, 0, 0, 100);
                    default:
                        // The default branch runs on the first MoveNext, while _state is still 0.
                        return StartEffect();
                }
            }

            private bool StartEffect() {
                // An item either spawns its prefab and ends at once, or yields a wait with the
                // state that applies its effect afterwards.
                switch (tID) {
                    case 81:
                        SpawnEffect("GameAssets/Effects/Special/firework1", "Cannot find mFirework_red Effect");
                        // Fireworks wait 0.5 s before the area effect in states 2-6, with size 12
                        // and range 3 around mPos.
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
                        // Game.server picks which of the two firework5 prefabs is spawned. The
                        // missing-prefab message is the same for both.
                        if (Game.server == 1)
                            SpawnEffect("GameAssets/Effects/Special/firework5_mupia", "Cannot find mFirework5 Effect");
                        else
                            SpawnEffect("GameAssets/Effects/Special/firework5_carronian", "Cannot find mFirework5 Effect");
                        return Yield(6, new WaitForSeconds(0.5f));
                    case 86:
                        SpawnEffect("GameAssets/Effects/Special/fireCracker", "Cannot find mFireCracker Effect");
                        // The firecracker affects allies at once, with no wait, using a larger
                        // size of 24.
                        if (CanAffectArea())
                            ForEachTarget(AllyMask(), 24f, 3f, (control, target) =>
                                control.RPC_AddStatus("awake", 4, 3, 10, self_.mChar.ActorNr));
                        return Finish();
                    case 87: {
                        // The party popper faces along tDir, unlike SpawnEffect, which always uses
                        // the identity rotation.
                        GameObject popper = LoadPrefab("GameAssets/Effects/Special/partyPopper");
                        if (popper)
                            UnityEngine.Object.Instantiate(popper, mPos, Quaternion.LookRotation(tDir));
                        else
                            Debug.LogError("Cannot find PartyPopper Effect");
                        return Finish();
                    }
                    case 91:
                        SpawnEffect("GameAssets/Effects/Special/bomb1", "Cannot find bomb1 effect");
                        // Bombs wait 3 s after the prefab appears, then states 7-12 apply damage
                        // plus a status.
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
                        SpawnEffect("GameAssets/Effects/Special/warFlag1", "Cannot find warFlag1 effect");
                        // Flags only tick on the caster's own instance. Every other copy just
                        // shows the flag prefab. With a 60 s end time and 2 s waits, a flag fires
                        // about 30 ticks if the caster stays alive.
                        if (!self_.mChar.isMine) return Finish();
                        // yellowFlagEndTime, blueFlagEndTime, redFlagEndTime and whiteFlagEndTime each hold the expiry time of one flag colour, read
                        // by the matching tick method.
                        yellowFlagEndTime = Time.time + 60f;
                        return YellowFlagTick();
                    case 102:
                        SpawnEffect("GameAssets/Effects/Special/warFlag2", "Cannot find warFlag2 effect");
                        if (!self_.mChar.isMine) return Finish();
                        blueFlagEndTime = Time.time + 60f;
                        return BlueFlagTick();
                    case 103:
                        SpawnEffect("GameAssets/Effects/Special/warFlag3", "Cannot find warFlag3 effect");
                        if (!self_.mChar.isMine) return Finish();
                        redFlagEndTime = Time.time + 60f;
                        return RedFlagTick();
                    case 104:
                        SpawnEffect("GameAssets/Effects/Special/warFlag4", "Cannot find warFlag4 effect");
                        if (!self_.mChar.isMine) return Finish();
                        whiteFlagEndTime = Time.time + 60f;
                        return WhiteFlagTick();
                    case 111:
                    case 112: {
                        GameObject eraserPrefab = LoadPrefab("GameAssets/Effects/Special/boostEraser");
                        // A missing prefab or a failed instantiate ends quietly, without the error
                        // log used by SpawnEffect.
                        if (!eraserPrefab) return Finish();
                        // Spawned 1 unit above the origin and aimed along tDir, tilted slightly
                        // upward. The same placement is used by the water ball.
                        GameObject eraser = (GameObject)UnityEngine.Object.Instantiate(eraserPrefab, mPos + Vector3.up, Quaternion.LookRotation(tDir + 0.2f * Vector3.up));
                        if (!eraser) return Finish();
                        BoostEraser boostEraser = (BoostEraser)eraser.GetComponent(typeof(BoostEraser));
                        // Init gets tID, so the spawned eraser can tell item 111 from 112.
                        if (boostEraser) boostEraser.Init(tID, self_.mChar.ActorNr);
                        return Finish();
                    }
                    case 121:
                    case 122: {
                        // tID 121 and 122 map to the prefab suffixes 1 and 2.
                        GameObject lantern = LoadPrefab("GameAssets/Effects/Special/skyLantern" + (tID - 120));
                        // The lantern appears one unit along tDir from mPos and one unit up,
                        // without rotation.
                        if (lantern) UnityEngine.Object.Instantiate(lantern, mPos + tDir + Vector3.up, Quaternion.identity);
                        return Finish();
                    }
                    case 131: {
                        GameObject ballPrefab = LoadPrefab("GameAssets/Effects/Special/waterBall");
                        if (!ballPrefab) return Finish();
                        GameObject ball = (GameObject)UnityEngine.Object.Instantiate(ballPrefab, mPos + Vector3.up, Quaternion.LookRotation(tDir + 0.2f * Vector3.up));
                        if (!ball) return Finish();
                        WaterBall waterBall = (WaterBall)ball.GetComponent(typeof(WaterBall));
                        // The water ball gets the caster's GameObject and ActorNr, while the paper
                        // plane below gets the GameObject with atk and tal instead.
                        if (waterBall) waterBall.Init(self_.gameObject, self_.mChar.ActorNr);
                        return Finish();
                    }
                    case 141: {
                        GameObject planePrefab = LoadPrefab("GameAssets/Effects/Special/paperPlane");
                        if (!planePrefab) return Finish();
                        // The paper plane starts higher and 0.4 units ahead along tDir, and is
                        // given the caster's atk and tal.
                        GameObject plane = (GameObject)UnityEngine.Object.Instantiate(planePrefab, mPos + 1.2f * Vector3.up + 0.4f * tDir, Quaternion.LookRotation(tDir + 0.2f * Vector3.up));
                        if (!plane) return Finish();
                        PaperPlane paperPlane = (PaperPlane)plane.GetComponent(typeof(PaperPlane));
                        if (paperPlane) paperPlane.Init(self_.gameObject, self_.mChar.atk, self_.mChar.tal);
                        return Finish();
                    }
                    case 151: {
                        GameObject dove = LoadPrefab("GameAssets/Effects/Special/whiteDove");
                        // The dove appears at mPos with no rotation and no further effect.
                        if (dove) UnityEngine.Object.Instantiate(dove, mPos, Quaternion.identity);
                        return Finish();
                    }
                    case 201:
                        // The drug items differ only in their log message and in the heal state
                        // that follows the ring.
                        return CastDrugRing("Cannot find mAllHpDrug1 Effect", 17);
                    case 202:
                        return CastDrugRing("Cannot find mAllMpDrug1 Effect", 18);
                    case 203:
                        return CastDrugRing("Cannot find mAllSpDrug1 Effect", 19);
                    case 204:
                        return CastDrugRing("Cannot find mAllKoDrug1 Effect", 20);
                    // An unknown tID value spawns nothing and ends immediately.
                    default:
                        return Finish();
                }
            }

            private bool YellowFlagTick() {
                // The check runs before any effect, so a tick that resumes after the end time or
                // after the caster's death applies nothing. Allies count only when
                // control.isPlayer is set.
                if (Time.time >= yellowFlagEndTime || self_.mChar.hp <= 0) return Finish();
                ForEachTarget(AllyMask(), 12f, 3f * self_.mChar.rangeMod, (control, target) => {
                    if (!control.isPlayer) return;
                    // The mp amount is 1% of the target's mmp, floored, then clamped to 1-9. For
                    // example, mmp 500 gives 5, mmp 2000 gives 20 clamped to 9, and mmp 50 gives 0
                    // raised to 1.
                    control.RPC_AddHeal(101, 0, (int)Mathf.Clamp(Mathf.Floor(0.01f * control.mmp), 1f, 9f), 2, 0, 0, self_.mChar.ActorNr);
                    control.RPC_AddStatus("yellowFlag", 1, 3, 0, self_.mChar.ActorNr);
                });
                // Resumes in state 13, which calls this method again 2 s later.
                return Yield(13, new WaitForSeconds(2f));
            }

            private bool BlueFlagTick() {
                if (Time.time >= blueFlagEndTime || self_.mChar.hp <= 0) return Finish();
                ForEachTarget(AllyMask(), 12f, 3f * self_.mChar.rangeMod, (control, target) => {
                    if (!control.isPlayer) return;
                    control.RPC_AddStatus("cleanse", 4, 1, 0, self_.mChar.ActorNr);
                    control.RPC_AddStatus("blueFlag", 1, 3, 0, self_.mChar.ActorNr);
                });
                return Yield(14, new WaitForSeconds(2f));
            }

            private bool RedFlagTick() {
                if (Time.time >= redFlagEndTime || self_.mChar.hp <= 0) return Finish();
                ForEachTarget(EnemyMask(), 12f, 3f * self_.mChar.rangeMod, (control, target) => {
                    // Damage is 2% of the target's mhp, floored and clamped to 1-99. For example,
                    // mhp 3000 gives 60, and mhp 10000 gives 200, which is cut to 99. Unlike the
                    // other flags, this one hits enemies and does not check isPlayer.
                    control.RPC_AddDamage(103, (int)Mathf.Clamp(Mathf.Floor(0.02f * control.mhp), 1f, 99f), 0, 0, Vector3.zero, self_.mChar.ActorNr);
                    control.RPC_AddStatus("redFlag", 1, 3, 0, self_.mChar.ActorNr);
                });
                return Yield(15, new WaitForSeconds(2f));
            }

            private bool WhiteFlagTick() {
                if (Time.time >= whiteFlagEndTime || self_.mChar.hp <= 0) return Finish();
                ForEachTarget(AllyMask(), 12f, 3f * self_.mChar.rangeMod, (control, target) => {
                    if (!control.isPlayer) return;
                    // This uses the same 2% and 1-99 rule as the red flag, but passed in the first
                    // heal slot to allied players.
                    control.RPC_AddHeal(104, (int)Mathf.Clamp(Mathf.Floor(0.02f * control.mhp), 1f, 99f), 0, 0, 0, 0, self_.mChar.ActorNr);
                    control.RPC_AddStatus("whiteFlag", 1, 3, 0, self_.mChar.ActorNr);
                });
                return Yield(16, new WaitForSeconds(2f));
            }

            /// <summary>
            /// Used by tID 201-204; nextState picks which of the HP, MP, SP or KO restores follows.
            /// </summary>
            private bool CastDrugRing(string missingMessage, int nextState) {
                // The ring is placed at the caster's transform rather than at mPos, through the
                // character's createEffect.
                GameObject ring = LoadPrefab("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring");
                if (ring)
                    self_.mChar.createEffect(ring, self_.transform_0.position, self_.transform_0.rotation);
                else
                    Debug.LogError(missingMessage);
                // A missing ring still goes on to the heal state.
                return Yield(nextState, new WaitForSeconds(0.1f));
            }

            private bool HealOwnPlayers(int hp, int mp, int sp, int ko) {
                // No CanAffectArea check applies here, so every instance running the generator
                // heals. The isMine test limits each instance to the player characters it owns
                // within size 16, range 4 of mPos.
                ForEachTarget(AllyMask(), 16f, 4f, (control, target) => {
                    if (control.isMine && control.isPlayer)
                        control.RPC_AddHeal(201, hp, mp, sp, ko, 0, self_.mChar.ActorNr);
                });
                return Finish();
            }

            private bool CanAffectArea() {
                // Both conditions must hold. A remote copy or a low game type yields false, and
                // the caller skips the whole area effect.
                return self_.mChar.isMine && Game.mGameType > 4;
            }

            private int AllyMask() {
                // An ally is anything on exactly the caster's own layer.
                return 1 << self_.gameObject.layer;
            }

            private int EnemyMask() {
                // Subtracts the caster's layer bit from a fixed mask. When that bit is part of the
                // mask, the result covers every other layer in it.
                return 130816 - (1 << self_.gameObject.layer);
            }

            private static GameObject LoadPrefab(string path) {
                // Resources.Load returns null when nothing is found at the path, so callers test
                // the result before they instantiate.
                return (GameObject)Resources.Load(path, typeof(GameObject));
            }

            private void SpawnEffect(string path, string missingMessage) {
                GameObject prefab = LoadPrefab(path);
                // The prefab is spawned at mPos with the identity rotation. If it is missing, the
                // given message is logged and nothing is spawned.
                if (prefab)
                    UnityEngine.Object.Instantiate(prefab, mPos, Quaternion.identity);
                else
                    Debug.LogError(missingMessage);
            }

            private void ForEachTarget(int mask, float size, float range, Action<CharacterControl, GameObject> action) {
                // FindAreaTarget gets mPos, size, range and the layer mask and returns an untyped
                // collection, which is then walked through the Boo/UnityScript runtime enumerator.
                object targets = Damage.FindAreaTarget(mPos, size, range, mask);
                IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(targets);
                while (enumerator.MoveNext()) {
                    object current = enumerator.Current;
                    // Elements that are not already GameObjects are coerced by the runtime before
                    // the cast.
                    if (!(current is GameObject))
                        current = RuntimeServices.Coerce(current, typeof(GameObject));
                    GameObject target = (GameObject)current;
                    CharacterControl control = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                    // Writes the element back through the runtime enumerator, as the Boo runtime
                    // does for loop variables.
                    UnityRuntimeServices.Update(enumerator, target);
                    // Targets without a CharacterControl component are skipped, so the action
                    // always receives a non-null control.
                    if (control)
                        action(control, target);
                }
            }

            private bool Finish() {
                // State 1 is the terminal case in MoveNext. Returning false ends the coroutine
                // now.
                YieldDefault(1);
                return false;
            }
        }
    }
}
