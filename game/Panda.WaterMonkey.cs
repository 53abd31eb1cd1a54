/*
 * Runs two of Panda's attacks as timed coroutines. DrunkenFistEnumerator and WaterMonkeyEnumerator
 * are hand-written state machines: MoveNext switches on _state, runs one slice of the move, then
 * returns Yield(next state, WaitForSeconds) so the caller waits before resuming at the next case.
 * Both put mChar into the "attack" state with their own command name, and every later slice first
 * checks that state and command. If another action has replaced them, the routine stops quietly.
 * Target search, damage, sp gain and debuffs run only where mChar.isMine is true; other copies
 * only move, animate, voice and spawn effects. bmz gives waterCrane's enumerator the same
 * generator shape.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

public partial class Panda : MonoBehaviour
{
    internal sealed partial class DrunkenFistRoutine
        : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class DrunkenFistEnumerator
            : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Each case is one slice of the move. The yielded delays add up to 0.2 + 0.3 + 0.07 +
            /// 0.13 + 0.16 + 0.34 = 1.2 seconds from the first slice to the standby reset. Hit
            /// checks run in cases 2, 3, 5 and 6, and effects spawn in cases 2 and 3.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    // Entry slice, reached for any state not listed below: it sets up the action,
                    // starts the lunge and queues case 2.
                    default:
                    {
                        // Later slices test these two values. If other code changes either one
                        // before a resume, the routine returns false and leaves them as that code
                        // set them.
                        xzv.mChar.actionState = "attack";
                        xzv.mChar.actionTime = Time.time;
                        xzv.mChar.myCommand = "drunkenFist";
                        // Registers the "drunkenFist" timeout with 30 passed through agiAdjust, so
                        // the wait depends on that adjustment.
                        xzv.mChar.addTimeOut("drunkenFist", xzv.mChar.agiAdjust(30.0F));
                        // Snaps to xzs and faces along xzt flattened by Math.vFlat. From here on,
                        // transform_0.forward drives movement, effect placement and every hit box.
                        xzv.transform_0.position = xzs;
                        xzv.transform_0.LookAt(xzs + Math.vFlat(xzt));
                        xzv.PlayAnimation("drunkenFist", 0.2F);
                        // WrapMode.Once plays the clip a single time instead of looping it.
                        xzv.animation.wrapMode = WrapMode.Once;
                        // The lunge starts at speed 3 along the new forward. Later slices set
                        // moveSpeed to 0, 7, 9 and 0 to shape the dash.
                        xzv.mChar.vMovement = xzv.transform_0.forward;
                        xzv.mChar.moveSpeed = 3.0F;
                        // A voice line plays only if the "pvoice" preference is nonzero (it
                        // defaults to 1). In addition, this copy must own the character, or the
                        // game type must be above 4 with Game.mTeam equal to mOriginalLayer minus
                        // 7.
                        if ((PlayerPrefs.GetInt("pvoice", 1) != 0 && (xzv.mChar.isMine || ((Game.mGameType > 4 && Game.mTeam == (xzv.mChar.mOriginalLayer - 7))))))
                        {
                            // Random.Range with int bounds excludes the upper bound, so this picks
                            // 0 or 1 and each line plays about half the time.
                            if (Random.Range(0, 2) == 0)
                            {
                                // The clip is loaded on first use and cached in the field. A
                                // missing Unity object tests false, so a failed load is logged now
                                // and tried again next time.
                                if (!xzv.drunkenFist1Voice)
                                {
                                    xzv.drunkenFist1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/drunkenFist1", typeof(AudioClip));
                                }

                                if (xzv.drunkenFist1Voice)
                                {
                                    // The owner hears the line at full volume; everyone else hears
                                    // it at 0.75.
                                    xzv.audio.PlayOneShot(xzv.drunkenFist1Voice, (xzv.mChar.isMine ? 1.0F : 0.75F));
                                }

                                else
                                {
                                    Debug.LogError("Cannot find drunkenFist1 voice");
                                }
                            }

                            else
                            {
                                if (!xzv.drunkenFist2Voice)
                                {
                                    xzv.drunkenFist2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/drunkenFist2", typeof(AudioClip));
                                }

                                if (xzv.drunkenFist2Voice)
                                {
                                    xzv.audio.PlayOneShot(xzv.drunkenFist2Voice, (xzv.mChar.isMine ? 1.0F : 0.75F));
                                }

                                else
                                {
                                    Debug.LogError("Cannot find drunkenFist2 voice");
                                }
                            }
                        }

                        // xzg comes from getDrunkenPlusLv. When it is above 0, the owner gives its
                        // own character "drunken" at level xzg for chaAdjust(12), credited to its
                        // own ActorNr. At level 0 nothing is added.
                        xzg = xzv.getDrunkenPlusLv();
                        if ((xzv.mChar.isMine && xzg > 0))
                        {
                            xzv.mChar.RPC_AddStatus("drunken", xzg, xzv.mChar.chaAdjust(12), 0, xzv.mChar.ActorNr);
                        }

                        // Resume at case 2 after 0.2 seconds.
                        return Yield(2, new WaitForSeconds(0.2F));
                    }

                    case 2:
                    {
                        // If actionState is no longer "attack" or the command is no longer
                        // "drunkenFist", the routine ends here without touching the character's
                        // state.
                        if ((xzv.mChar.actionState != "attack" || !(xzv.mChar.myCommand == "drunkenFist")))
                        {
                            return false;
                        }

                        // A drunkenSpin level above 0 swaps the fist effect for the spin effect.
                        // Either one spawns 0.5 up and 0.5 ahead in local space, with the
                        // character's rotation.
                        if (xzv.getDrunkenSpinLv() > 0)
                        {
                            if (!xzv.drunkenSpinPrefab)
                            {
                                xzv.drunkenSpinPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/drunkenSpin");
                            }

                            if (xzv.drunkenSpinPrefab)
                            {
                                Instantiate(xzv.drunkenSpinPrefab, xzv.transform_0.position + xzv.transform_0.TransformDirection(0.0F, 0.5F, 0.5F), xzv.transform_0.rotation);
                            }

                            else
                            {
                                Debug.LogError("Cannot find drunkenSpin Effect");
                            }
                        }

                        else
                        {
                            if (!xzv.drunkenFistPrefab)
                            {
                                xzv.drunkenFistPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/drunkenFist");
                            }

                            if (xzv.drunkenFistPrefab)
                            {
                                Instantiate(xzv.drunkenFistPrefab, xzv.transform_0.position + xzv.transform_0.TransformDirection(0.0F, 0.5F, 0.5F), xzv.transform_0.rotation);
                            }

                            else
                            {
                                Debug.LogError("Cannot find drunkenFist Effect");
                            }
                        }

                        // xzh is 130816 minus 1 shifted by this object's layer. It is computed
                        // once here and passed as the last argument to every FindRecTarget call in
                        // cases 2, 3, 5 and 6.
                        xzh = (130816 - (1 << xzv.gameObject.layer));
                        xzi = null;
                        xzj = null;
                        // Only the owning copy searches for targets. Other copies go straight to
                        // the wait, so no damage is dealt there.
                        if (xzv.mChar.isMine)
                        {
                            // FindRecTarget gets the current position and forward, three sizes of
                            // 1 and a fourth of 2, each multiplied by rangeMod, plus xzh. The
                            // result is walked as a collection of GameObjects.
                            xzi = Damage.FindRecTarget(xzv.transform_0.position, xzv.transform_0.forward, (1.0F * xzv.mChar.rangeMod), (1.0F * xzv.mChar.rangeMod), (1.0F * xzv.mChar.rangeMod), (2.0F * xzv.mChar.rangeMod), xzh);
                            xzl = UnityRuntimeServices.GetEnumerator(xzi);
                            while (xzl.MoveNext())
                            {
                                object item = xzl.Current;
                                // An item that is not already a GameObject is converted with the
                                // Boo runtime's Coerce before the cast.
                                if (!(item is GameObject))
                                {
                                    item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(GameObject));
                                }

                                xzk = ((GameObject)(item));
                                // hit receives id 300+xzu, the target, and damage (int)(0.4*atk +
                                // talAdjust(3+xzu*3)), then 1, 0 and a push of 0.3 along forward.
                                // A nonzero result means the hit landed. For atk 100 and xzu 2,
                                // damage is 40 plus talAdjust(9), truncated. Only this first check
                                // adds the extra 3 inside talAdjust.
                                if ((xzv.mChar.hit((300 + xzu), xzk, ((int)((0.4F * xzv.mChar.atk) + xzv.mChar.talAdjust(3 + xzu * 3))), 1, 0, (0.3F * xzv.transform.forward)) != 0))
                                {
                                    // The hit effect plays locally 1.5 above the target. It is
                                    // also sent by ActionEvent when PhotonClient is initialized,
                                    // so other clients show it as well.
                                    xzv.RPC_nAttack1_hit((xzk.transform.position + (1.5F * Vector3.up)), xzv.transform_0.forward, 0);
                                    UnityRuntimeServices.Update(xzl, xzk);
                                    if (PhotonClient.IsInitialized())
                                    {
                                        xzv.ActionEvent("RPC_nAttack1_hit", (xzk.transform.position + (1.5F * Vector3.up)), xzv.transform_0.forward, 0);
                                        UnityRuntimeServices.Update(xzl, xzk);
                                    }

                                    // Each landed hit adds 1 to sp and starts ShadowFist on that
                                    // target.
                                    xzv.mChar.sp = xzv.mChar.sp + 1;
                                    xzv.StartCoroutine_Auto(xzv.ShadowFist(xzk));
                                    UnityRuntimeServices.Update(xzl, xzk);
                                    // With a drunkenSpin level, a target that has a
                                    // CharacterControl and is not already "drunk" gets "drunk" at
                                    // level 1. The duration comes from Damage.getDebuff with base
                                    // 12 in this first check, and both characters' cha. A target
                                    // that is already drunk is not refreshed.
                                    if (xzv.getDrunkenSpinLv() > 0)
                                    {
                                        xzj = ((CharacterControl)(xzk.GetComponent(typeof(CharacterControl))));
                                        UnityRuntimeServices.Update(xzl, xzk);
                                        if (xzj && !xzj.hasStatus("drunk"))
                                        {
                                            xzj.RPC_AddStatus("drunk", 1, Damage.getDebuff(12.0F, xzv.mChar.cha, xzj.cha), 0, xzv.mChar.ActorNr);
                                        }
                                    }
                                }
                            }
                        }

                        // Resume at case 3 after 0.3 seconds.
                        return Yield(3, new WaitForSeconds(0.3F));
                    }

                    case 3:
                    {
                        if ((xzv.mChar.actionState != "attack" || !(xzv.mChar.myCommand == "drunkenFist")))
                        {
                            return false;
                        }

                        // The lunge stops for the second strike, and the same effect choice as
                        // case 2 spawns again at the new position.
                        xzv.mChar.moveSpeed = 0.0F;
                        if (xzv.getDrunkenSpinLv() > 0)
                        {
                            if (!xzv.drunkenSpinPrefab)
                            {
                                xzv.drunkenSpinPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/drunkenSpin");
                            }

                            if (xzv.drunkenSpinPrefab)
                            {
                                Instantiate(xzv.drunkenSpinPrefab, xzv.transform_0.position + xzv.transform_0.TransformDirection(0.0F, 0.5F, 0.5F), xzv.transform_0.rotation);
                            }

                            else
                            {
                                Debug.LogError("Cannot find drunkenSpin Effect");
                            }
                        }

                        else
                        {
                            if (!xzv.drunkenFistPrefab)
                            {
                                xzv.drunkenFistPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/drunkenFist");
                            }

                            if (xzv.drunkenFistPrefab)
                            {
                                Instantiate(xzv.drunkenFistPrefab, xzv.transform_0.position + xzv.transform_0.TransformDirection(0.0F, 0.5F, 0.5F), xzv.transform_0.rotation);
                            }

                            else
                            {
                                Debug.LogError("Cannot find drunkenFist Effect");
                            }
                        }

                        // Second hit check with the same box and xzh. Damage drops the extra 3
                        // inside talAdjust, and the drunk debuff uses base 6 instead of 12.
                        if (xzv.mChar.isMine)
                        {
                            xzi = Damage.FindRecTarget(xzv.transform_0.position, xzv.transform_0.forward, (1.0F * xzv.mChar.rangeMod), (1.0F * xzv.mChar.rangeMod), (1.0F * xzv.mChar.rangeMod), (2.0F * xzv.mChar.rangeMod), xzh);
                            xzn = UnityRuntimeServices.GetEnumerator(xzi);
                            while (xzn.MoveNext())
                            {
                                object item = xzn.Current;
                                if (!(item is GameObject))
                                {
                                    item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(GameObject));
                                }

                                xzm = ((GameObject)(item));
                                if ((xzv.mChar.hit((300 + xzu), xzm, ((int)((0.4F * xzv.mChar.atk) + xzv.mChar.talAdjust(xzu * 3))), 1, 0, (0.3F * xzv.transform.forward)) != 0))
                                {
                                    xzv.RPC_nAttack1_hit((xzm.transform.position + (1.5F * Vector3.up)), xzv.transform_0.forward, 0);
                                    UnityRuntimeServices.Update(xzn, xzm);
                                    if (PhotonClient.IsInitialized())
                                    {
                                        xzv.ActionEvent("RPC_nAttack1_hit", (xzm.transform.position + (1.5F * Vector3.up)), xzv.transform_0.forward, 0);
                                        UnityRuntimeServices.Update(xzn, xzm);
                                    }

                                    xzv.mChar.sp = xzv.mChar.sp + 1;
                                    xzv.StartCoroutine_Auto(xzv.ShadowFist(xzm));
                                    UnityRuntimeServices.Update(xzn, xzm);
                                    if (xzv.getDrunkenSpinLv() > 0)
                                    {
                                        xzj = ((CharacterControl)(xzm.GetComponent(typeof(CharacterControl))));
                                        UnityRuntimeServices.Update(xzn, xzm);
                                        if (xzj && !xzj.hasStatus("drunk"))
                                        {
                                            xzj.RPC_AddStatus("drunk", 1, Damage.getDebuff(6.0F, xzv.mChar.cha, xzj.cha), 0, xzv.mChar.ActorNr);
                                        }
                                    }
                                }
                            }
                        }

                        // A short 0.07 second pause comes before the dash resumes.
                        return Yield(4, new WaitForSeconds(0.07F));
                    }

                    case 4:
                    {
                        if ((xzv.mChar.actionState != "attack" || !(xzv.mChar.myCommand == "drunkenFist")))
                        {
                            return false;
                        }

                        // The dash restarts at speed 7 for 0.13 seconds.
                        xzv.mChar.moveSpeed = 7.0F;
                        return Yield(5, new WaitForSeconds(0.13F));
                    }

                    case 5:
                    {
                        if ((xzv.mChar.actionState != "attack" || !(xzv.mChar.myCommand == "drunkenFist")))
                        {
                            return false;
                        }

                        // Speed rises to 9 for the third strike. This check pushes targets 2.0
                        // along forward instead of 0.3.
                        xzv.mChar.moveSpeed = 9.0F;
                        if (xzv.mChar.isMine)
                        {
                            xzi = Damage.FindRecTarget(xzv.transform_0.position, xzv.transform_0.forward, (1.0F * xzv.mChar.rangeMod), (1.0F * xzv.mChar.rangeMod), (1.0F * xzv.mChar.rangeMod), (2.0F * xzv.mChar.rangeMod), xzh);
                            xzp = UnityRuntimeServices.GetEnumerator(xzi);
                            while (xzp.MoveNext())
                            {
                                object item = xzp.Current;
                                if (!(item is GameObject))
                                {
                                    item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(GameObject));
                                }

                                xzo = ((GameObject)(item));
                                if ((xzv.mChar.hit((300 + xzu), xzo, ((int)((0.4F * xzv.mChar.atk) + xzv.mChar.talAdjust(xzu * 3))), 1, 0, (2.0F * xzv.transform.forward)) != 0))
                                {
                                    xzv.RPC_nAttack1_hit((xzo.transform.position + (1.5F * Vector3.up)), xzv.transform_0.forward, 0);
                                    UnityRuntimeServices.Update(xzp, xzo);
                                    if (PhotonClient.IsInitialized())
                                    {
                                        xzv.ActionEvent("RPC_nAttack1_hit", (xzo.transform.position + (1.5F * Vector3.up)), xzv.transform_0.forward, 0);
                                        UnityRuntimeServices.Update(xzp, xzo);
                                    }

                                    xzv.mChar.sp = xzv.mChar.sp + 1;
                                    xzv.StartCoroutine_Auto(xzv.ShadowFist(xzo));
                                    UnityRuntimeServices.Update(xzp, xzo);
                                    if (xzv.getDrunkenSpinLv() > 0)
                                    {
                                        xzj = ((CharacterControl)(xzo.GetComponent(typeof(CharacterControl))));
                                        UnityRuntimeServices.Update(xzp, xzo);
                                        if (xzj && !xzj.hasStatus("drunk"))
                                        {
                                            xzj.RPC_AddStatus("drunk", 1, Damage.getDebuff(6.0F, xzv.mChar.cha, xzj.cha), 0, xzv.mChar.ActorNr);
                                        }
                                    }
                                }
                            }
                        }

                        // Resume at case 6 after 0.16 seconds.
                        return Yield(6, new WaitForSeconds(0.16F));
                    }

                    case 6:
                    {
                        if ((xzv.mChar.actionState != "attack" || !(xzv.mChar.myCommand == "drunkenFist")))
                        {
                            return false;
                        }

                        // The dash stops, and the fourth and last hit check runs with the same
                        // damage, push and debuff values as the third.
                        xzv.mChar.moveSpeed = 0.0F;
                        if (xzv.mChar.isMine)
                        {
                            xzi = Damage.FindRecTarget(xzv.transform_0.position, xzv.transform_0.forward, (1.0F * xzv.mChar.rangeMod), (1.0F * xzv.mChar.rangeMod), (1.0F * xzv.mChar.rangeMod), (2.0F * xzv.mChar.rangeMod), xzh);
                            xzr = UnityRuntimeServices.GetEnumerator(xzi);
                            while (xzr.MoveNext())
                            {
                                object item = xzr.Current;
                                if (!(item is GameObject))
                                {
                                    item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(GameObject));
                                }

                                xzq = ((GameObject)(item));
                                if ((xzv.mChar.hit((300 + xzu), xzq, ((int)((0.4F * xzv.mChar.atk) + xzv.mChar.talAdjust(xzu * 3))), 1, 0, (2.0F * xzv.transform.forward)) != 0))
                                {
                                    xzv.RPC_nAttack1_hit((xzq.transform.position + (1.5F * Vector3.up)), xzv.transform_0.forward, 0);
                                    UnityRuntimeServices.Update(xzr, xzq);
                                    if (PhotonClient.IsInitialized())
                                    {
                                        xzv.ActionEvent("RPC_nAttack1_hit", (xzq.transform.position + (1.5F * Vector3.up)), xzv.transform_0.forward, 0);
                                        UnityRuntimeServices.Update(xzr, xzq);
                                    }

                                    xzv.mChar.sp = xzv.mChar.sp + 1;
                                    xzv.StartCoroutine_Auto(xzv.ShadowFist(xzq));
                                    UnityRuntimeServices.Update(xzr, xzq);
                                    if (xzv.getDrunkenSpinLv() > 0)
                                    {
                                        xzj = ((CharacterControl)(xzq.GetComponent(typeof(CharacterControl))));
                                        UnityRuntimeServices.Update(xzr, xzq);
                                        if (xzj && !xzj.hasStatus("drunk"))
                                        {
                                            xzj.RPC_AddStatus("drunk", 1, Damage.getDebuff(6.0F, xzv.mChar.cha, xzj.cha), 0, xzv.mChar.ActorNr);
                                        }
                                    }
                                }
                            }
                        }

                        // A 0.34 second recovery comes before the final slice.
                        return Yield(7, new WaitForSeconds(0.34F));
                    }

                    case 7:
                    {
                        // The reset to standby happens only while this action still owns the
                        // state, so an action that interrupted it is not overwritten.
                        if ((xzv.mChar.actionState == "attack" && xzv.mChar.myCommand == "drunkenFist"))
                        {
                            xzv.mChar.moveSpeed = 0.0F;
                            xzv.mChar.actionState = "standby";
                            xzv.mChar.actionTime = Time.time;
                            xzv.mChar.myCommand = "none";
                            // On copies that do not own the character, nPosition, oPosition and
                            // nDirection are set from the transform where the dash ended.
                            if (!xzv.mChar.isMine)
                            {
                                xzv.mChar.nPosition = xzv.transform_0.position;
                                xzv.mChar.oPosition = xzv.transform_0.position;
                                xzv.mChar.nDirection = xzv.transform_0.forward;
                            }
                        }

                        // YieldDefault(1) leaves _state at 1, so any further MoveNext lands in
                        // case 1 and returns false again.
                        YieldDefault(1);
                        return false;
                    }

                    // Finished state: the enumerator reports no more items.
                    case 1:
                    {
                        return false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Holds the start position, aim direction, skill level and Panda for one use of the move. Each
    /// GetEnumerator call builds a new WaterMonkeyEnumerator from these values, so every
    /// enumeration starts at the first slice with its own fields.
    /// </summary>
    [System.Serializable]
    internal sealed class WaterMonkeyRoutine
        : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 mPos;

        internal Vector3 tDir;

        internal int sLv;

        internal Panda self_;

        public WaterMonkeyRoutine(Vector3 mPos, Vector3 tDir, int sLv, Panda self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.sLv = sLv;
            this.self_ = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new WaterMonkeyEnumerator(mPos, tDir, sLv, self_);
        }

        [System.Serializable]
        internal sealed class WaterMonkeyEnumerator
            : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Set in case 3 from the same formula as xzh in the fist routine, then used by both
            /// hit pulses.
            /// </summary>
            internal int mask;

            internal UnityScript.Lang.Array targets;

            internal Vector3 hitPoint;

            /// <summary>
            /// 1 when mChar has skill 433, else 0. It is added to the first three FindRecTarget
            /// sizes.
            /// </summary>
            internal int rangeBonus;

            /// <summary>
            /// Counts hit pulses: steps 0 and 1 search for targets, and step 2 ends the move.
            /// </summary>
            internal int step;

            internal GameObject target;

            internal System.Collections.IEnumerator targetIterator;

            /// <summary>
            /// Copies of the constructor arguments, read by MoveNext.
            /// </summary>
            internal Vector3 mPos;

            internal Vector3 tDir;

            internal int sLv;

            internal Panda self_;

            public WaterMonkeyEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Panda self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.sLv = sLv;
                this.self_ = self_;
            }

            /// <summary>
            /// Timeline: a 0.2 second wind-up standing still, 0.3 seconds moving at speed 3, then
            /// two hit pulses 0.2 seconds apart, and the end 0.2 seconds after the second. Cases 3
            /// and 4 break out of the switch into the shared step code below instead of returning.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                    {
                        // Same setup as the fist routine, except the command and timeout are
                        // "waterMonkey" and moveSpeed starts at 0.
                        self_.mChar.actionState = "attack";
                        self_.mChar.actionTime = Time.time;
                        self_.mChar.myCommand = "waterMonkey";
                        self_.mChar.addTimeOut("waterMonkey", self_.mChar.agiAdjust(30.0F));
                        self_.transform_0.position = mPos;
                        self_.transform_0.LookAt(mPos + Math.vFlat(tDir));
                        self_.PlayAnimation("waterMonkey", 0.2F);
                        self_.animation.wrapMode = WrapMode.Once;
                        self_.mChar.vMovement = self_.transform_0.forward;
                        self_.mChar.moveSpeed = 0.0F;
                        if ((PlayerPrefs.GetInt("pvoice", 1) != 0 && (self_.mChar.isMine || ((Game.mGameType > 4 && Game.mTeam == (self_.mChar.mOriginalLayer - 7))))))
                        {
                            if (Random.Range(0, 2) == 0)
                            {
                                if (!self_.waterMonkey1Voice)
                                {
                                    self_.waterMonkey1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/waterMonkey1", typeof(AudioClip));
                                }

                                if (self_.waterMonkey1Voice)
                                {
                                    self_.audio.PlayOneShot(self_.waterMonkey1Voice, (self_.mChar.isMine ? 1.0F : 0.75F));
                                }

                                else
                                {
                                    Debug.LogError("Cannot find waterMonkey1 voice");
                                }
                            }

                            else
                            {
                                if (!self_.waterMonkey2Voice)
                                {
                                    self_.waterMonkey2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/waterMonkey2", typeof(AudioClip));
                                }

                                if (self_.waterMonkey2Voice)
                                {
                                    self_.audio.PlayOneShot(self_.waterMonkey2Voice, (self_.mChar.isMine ? 1.0F : 0.75F));
                                }

                                else
                                {
                                    Debug.LogError("Cannot find waterMonkey2 voice");
                                }
                            }
                        }

                        // A timeAndTide level above 0 selects the timeAndTideMonkey effect. Either
                        // effect is made through mChar.createEffect at the character's position
                        // and rotation with no offset.
                        if (self_.getTimeAndTideLv() > 0)
                        {
                            if (!self_.timeAndTideMonkeyPrefab)
                            {
                                self_.timeAndTideMonkeyPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/timeAndTideMonkey");
                            }

                            if (self_.timeAndTideMonkeyPrefab)
                            {
                                self_.mChar.createEffect(self_.timeAndTideMonkeyPrefab, self_.transform_0.position, self_.transform_0.rotation);
                            }

                            else
                            {
                                Debug.LogError("Cannot find timeAndTideMonkey Effect");
                            }
                        }

                        else
                        {
                            if (!self_.waterMonkeyPrefab)
                            {
                                self_.waterMonkeyPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/waterMonkey");
                            }

                            if (self_.waterMonkeyPrefab)
                            {
                                self_.mChar.createEffect(self_.waterMonkeyPrefab, self_.transform_0.position, self_.transform_0.rotation);
                            }

                            else
                            {
                                Debug.LogError("Cannot find waterMonkey Effect");
                            }
                        }

                        // Resume at case 2 after 0.2 seconds.
                        return Yield(2, new WaitForSeconds(0.2F));
                    }

                    case 2:
                    {
                        if ((self_.mChar.actionState != "attack" || !(self_.mChar.myCommand == "waterMonkey")))
                        {
                            return false;
                        }

                        // The character moves forward at speed 3 for 0.3 seconds.
                        self_.mChar.moveSpeed = 3.0F;
                        return Yield(3, new WaitForSeconds(0.3F));
                    }

                    case 3:
                    {
                        if ((self_.mChar.actionState != "attack" || !(self_.mChar.myCommand == "waterMonkey")))
                        {
                            return false;
                        }

                        // The character stops, and the hit loop is prepared. The break falls
                        // through to the step code with step 0.
                        self_.mChar.moveSpeed = 0.0F;
                        mask = (130816 - (1 << self_.gameObject.layer));
                        targets = null;
                        hitPoint = default(Vector3);
                        rangeBonus = (!self_.mChar.hasSkill(433) ? 0 : 1);
                        step = 0;
                        break;
                    }

                    case 4:
                    {
                        if ((self_.mChar.actionState != "attack" || !(self_.mChar.myCommand == "waterMonkey")))
                        {
                            return false;
                        }

                        // Each resume after 0.2 seconds advances step before the check below, so
                        // the second pulse runs at step 1.
                        step++;
                        break;
                    }

                    case 1:
                    {
                        return false;
                    }
                }

                // When step reaches 2, the move resets to standby if it still owns the state. It
                // then falls through to the final return false.
                if (step >= 2)
                {
                    if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "waterMonkey")
                    {
                        self_.mChar.moveSpeed = 0.0F;
                        self_.mChar.actionState = "standby";
                        self_.mChar.actionTime = Time.time;
                        self_.mChar.myCommand = "none";
                        if (!self_.mChar.isMine)
                        {
                            self_.mChar.nPosition = self_.transform_0.position;
                            self_.mChar.oPosition = self_.transform_0.position;
                            self_.mChar.nDirection = self_.transform_0.forward;
                        }
                    }

                    YieldDefault(1);
                }

                else
                {
                    // Only the owning copy searches for targets and deals damage.
                    if (self_.mChar.isMine)
                    {
                        // Box centre is position + step*2*forward - forward: 1 behind the
                        // character at step 0 and 1 ahead at step 1, so the second pulse reaches
                        // further. The first three sizes are 2, or 3 with skill 433, and the
                        // fourth is 3*rangeMod.
                        targets = Damage.FindRecTarget(self_.transform_0.position + (step * 2) * self_.transform.forward - self_.transform_0.forward, self_.transform_0.forward, (2 + rangeBonus), (2 + rangeBonus), (2 + rangeBonus), (3.0F * self_.mChar.rangeMod), mask);
                        targetIterator = UnityRuntimeServices.GetEnumerator(targets);
                        while (targetIterator.MoveNext())
                        {
                            object item = targetIterator.Current;
                            if (!(item is GameObject))
                            {
                                item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(GameObject));
                            }

                            target = ((GameObject)(item));
                            // hit receives id 310+sLv and damage (int)(0.5*atk +
                            // talAdjust(sLv*10)*(1 + 0.5*timeAndTide level)). The fourth argument
                            // is 5*sLv, with a push of one unit along forward. For atk 100, sLv 2
                            // and timeAndTide level 1, damage is 50 + talAdjust(20)*1.5,
                            // truncated, and the fourth argument is 10.
                            if ((self_.mChar.hit((310 + sLv), target, ((int)((0.5F * self_.mChar.atk) + (self_.mChar.talAdjust(sLv * 10) * (1 + 0.5F * self_.getTimeAndTideLv())))), (5 * sLv), 0, self_.transform_0.forward) != 0))
                            {
                                // The effect point is the spot on the target's collider bounds
                                // closest to a point 0.5 above the character, rather than a fixed
                                // height above the target.
                                hitPoint = target.collider.ClosestPointOnBounds(self_.transform_0.position + 0.5F * Vector3.up);
                                UnityRuntimeServices.Update(targetIterator, target);
                                // The hit effect plays locally first, then goes out through
                                // ActionEvent when PhotonClient is initialized.
                                self_.RPC_waterMonkey_hit(hitPoint, self_.transform_0.forward, 0);
                                if (PhotonClient.IsInitialized())
                                {
                                    self_.ActionEvent("RPC_waterMonkey_hit", hitPoint, self_.transform_0.forward, 0);
                                }

                                // Each landed hit adds 1 to sp and starts ShadowFist on that
                                // target.
                                self_.mChar.sp = self_.mChar.sp + 1;
                                self_.StartCoroutine_Auto(self_.ShadowFist(target));
                                UnityRuntimeServices.Update(targetIterator, target);
                            }
                        }
                    }

                    // Resume at case 4 after 0.2 seconds for the next step.
                    return Yield(4, new WaitForSeconds(0.2F));
                }

                // Reached only from the step-2 branch, which ends the enumeration.
                return false;
            }
        }
    }

    [System.Serializable]
    internal sealed partial class bmz
        : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 mPos;

        internal Vector3 tDir;

        internal int sLv;

        internal Panda self_;

        /// <summary>
        /// Stores the arguments for each later GetEnumerator call.
        /// </summary>
        public bmz(Vector3 mPos, Vector3 tDir, int sLv, Panda self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.sLv = sLv;
            this.self_ = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            // Each call creates a new bna, so each enumeration starts a fresh waterCrane run.
            return new bna(mPos, tDir, sLv, self_);
        }

        [System.Serializable]
        internal sealed partial class bna
            : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int yap;

            internal UnityScript.Lang.Array yaq;

            internal int yar;

            internal int yas;

            internal GameObject yat;

            internal Vector3 yau;

            internal System.Collections.IEnumerator yav;

            internal Vector3 yaw;

            internal Vector3 yax;

            internal int yay;

            internal Panda yaz;

            /// <summary>
            /// The constructor arguments are kept in yaw, yax, yay and yaz, in that order.
            /// </summary>
            public bna(Vector3 mPos, Vector3 tDir, int sLv, Panda self_)
            {
                yaw = mPos;
                yax = tDir;
                yay = sLv;
                yaz = self_;
            }

            /// <summary>
            /// Holds the inner waterCrane enumerator and stays null until the first MoveNext.
            /// </summary>
            internal System.Collections.IEnumerator yba;

            // The body of this coroutine is Panda.waterCrane (Panda.DeathBlow.cs); this runs it step by step.
            public override bool MoveNext()
            {
                // The inner enumerator is created once, on the first MoveNext, from the stored
                // arguments.
                if (yba == null) yba = yaz.waterCrane(yaw, yax, yay);
                // The && stops at the first false, so once waterCrane finishes no Yield happens
                // and false is returned. Otherwise its Current is passed on through as, so a value
                // that is not a WaitForSeconds arrives as null.
                return yba.MoveNext() && Yield(1, yba.Current as WaitForSeconds);
            }
        }
    }
}
