/*
 * Runs three Panda skill sequences, Rising Dragons, Ashura and Ashura Fist, as timed state
 * machines built on the Boo generator classes, and holds the captured inputs for a fourth, Drunken
 * Fist. Each routine object stores the cast position, facing, skill level and owning Panda, and
 * hands them to a fresh enumerator whose MoveNext switches on _state, runs one stage, then yields
 * a WaitForSeconds and the next state number. Every later stage first checks that the character's
 * actionState is still "attack" and myCommand still names the skill, and stops otherwise. Only the
 * owning client (mChar.isMine) deals damage or applies statuses, while every copy plays the
 * animation, effects and voices. Prefabs and voice clips are loaded lazily into fields on the
 * Panda and reused by later casts.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public partial class Panda : UnityEngine.MonoBehaviour
{
    internal sealed partial class RisingDragonsRoutine : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        /// <summary>
        /// xxl, xxm, xxn and xxk hold the cast position, aim direction, skill level and Panda until
        /// GetEnumerator passes them on.
        /// </summary>
        internal UnityEngine.Vector3 xxl;

        internal UnityEngine.Vector3 xxm;

        internal int xxn;

        internal Panda xxk;

        /// <summary>
        /// Only stores the arguments; nothing runs until the routine is enumerated.
        /// </summary>
        public RisingDragonsRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Panda self_)
        {
            xxl = mPos;
            xxm = tDir;
            xxn = sLv;
            xxk = self_;
        }

        /// <summary>
        /// Each call builds a new enumerator whose _state starts at 0, so it enters the default
        /// branch and the whole sequence replays from the start.
        /// </summary>
        public override IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new RisingDragonsEnumerator(xxl, xxm, xxn, xxk);
        }

        internal sealed partial class RisingDragonsEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// Camera effect on the main camera, fetched only when this Panda is the local player.
            /// </summary>
            internal CameraEffect xxo;

            /// <summary>
            /// Target layer mask built in state 3 and reused by every StrikeDragons pass. State 7
            /// overwrites it with a wider mask.
            /// </summary>
            internal int xxp;

            /// <summary>
            /// Result of the latest area query. StrikeDragons and state 7 read its length to decide
            /// on a combo bump.
            /// </summary>
            internal UnityScript.Lang.Array xxq;

            internal UnityEngine.GameObject xxr;

            internal CharacterControl xxs;

            internal IEnumerator xxt;

            /// <summary>
            /// Counts completed dragon strikes. It is set to 0 in state 5 and raised in state 6,
            /// and the strikes stop once it reaches 8.
            /// </summary>
            internal int xxu;

            internal UnityEngine.GameObject xxv;

            internal IEnumerator xxw;

            internal UnityEngine.GameObject xxx;

            internal IEnumerator xxy;

            /// <summary>
            /// xxz, xya, xyb and xyc are this enumerator's own copies of position, direction, skill
            /// level and Panda.
            /// </summary>
            internal UnityEngine.Vector3 xxz;

            internal UnityEngine.Vector3 xya;

            internal int xyb;

            internal Panda xyc;

            public RisingDragonsEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Panda self_)
            {
                xxz = mPos;
                xya = tDir;
                xyb = sLv;
                xyc = self_;
            }

            /// <summary>
            /// Timeline from state 0: setup, 0.1s, ring effect, 0.2s, lock nearby targets, 0.1s,
            /// dragon effect, 0.2s, eight strikes 0.15s apart, 0.3s, closing fist blow, 0.4s, stop
            /// moving, 0.1s, return to standby. That adds up to 0.6 + 1.2 + 0.3 + 0.5 = 2.6 seconds
            /// if nothing interrupts it.
            /// </summary>
            public override bool MoveNext()
            {
                // State 0 falls to default and acts as the entry stage. State 1 marks a finished
                // run, and any later MoveNext returns false.
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // Another action replacing "attack" or "risingDragons" ends the routine
                        // here without resetting anything. The same guard opens the later stages.
                        if (xyc.mChar.actionState != "attack" || xyc.mChar.myCommand != "risingDragons")
                            return false;
                        // Unity's object truth test treats a missing or destroyed prefab as false.
                        // The prefab is loaded once and cached on the Panda for later casts.
                        if (!xyc.risingDragonRingPrefab)
                            xyc.risingDragonRingPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/risingDragon_ring");
                        if (xyc.risingDragonRingPrefab)
                            xyc.mChar.createEffect(xyc.risingDragonRingPrefab, xyc.transform_0.position, xyc.transform_0.rotation);
                        else
                            UnityEngine.Debug.LogError("Cannot find risingDragon_ring Effect");
                        // Screen effects are applied only for the Panda that is the local player's
                        // own object, so remote heroes do not tint this client's camera.
                        if (((UnityEngine.Component)xyc).gameObject == Game.mPlayer)
                        {
                            xxo = (CameraEffect)UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                            xxo.AddColorRamp("deltaRamp", "none", 10f, new UnityEngine.Vector4(0f, 0.2f, 0.1f, 0f));
                        }
                        _current = new UnityEngine.WaitForSeconds(0.2f);
                        return Yield(3, _current);
                    case 3:
                        if (xyc.mChar.actionState != "attack" || xyc.mChar.myCommand != "risingDragons")
                            return false;
                        // Subtracts the bit for the Panda's own layer from the base mask, so the
                        // query skips objects on the caster's layer.
                        xxp = 130816 - (1 << ((UnityEngine.Component)xyc).gameObject.layer);
                        // Both sizes scale with rangeMod. For example, rangeMod 1.5 gives 4.5 and
                        // 9.
                        xxq = Damage.FindAreaTarget(xyc.transform_0.position, 3f * xyc.mChar.rangeMod, 6f * xyc.mChar.rangeMod, xxp);
                        xxt = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(xxq);
                        // Each result may come back untyped, so it is coerced to GameObject before
                        // use.
                        while (xxt.MoveNext())
                        {
                            object target = xxt.Current;
                            if (!(target is UnityEngine.GameObject))
                                target = Boo.Lang.Runtime.RuntimeServices.Coerce(target, typeof(UnityEngine.GameObject));
                            xxr = (UnityEngine.GameObject)target;
                            xxs = (CharacterControl)xxr.GetComponent(typeof(CharacterControl));
                            UnityScript.Lang.UnityRuntimeServices.Update(xxt, xxr);
                            // The lock status is applied only by the client that owns the target.
                            // It is tagged with the caster's ActorNr.
                            if (xxs && xxs.isMine)
                                xxs.RPC_AddStatus("lock", 1, 2, 0, xyc.mChar.ActorNr);
                        }
                        _current = new UnityEngine.WaitForSeconds(0.1f);
                        return Yield(4, _current);
                    case 4:
                        if (xyc.mChar.actionState != "attack" || xyc.mChar.myCommand != "risingDragons")
                            return false;
                        // Same lazy load and cache as the ring prefab, this time for the rising
                        // dragon effect.
                        if (!xyc.risingDragonPrefab)
                            xyc.risingDragonPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/risingDragon");
                        if (xyc.risingDragonPrefab)
                            xyc.mChar.createEffect(xyc.risingDragonPrefab, xyc.transform_0.position, xyc.transform_0.rotation);
                        else
                            UnityEngine.Debug.LogError("Cannot find risingDragon Effect");
                        // The camera shake reaches Main Camera through SendMessage by name, so a
                        // receiver method with exactly that spelling must exist.
                        if (((UnityEngine.Component)xyc).gameObject == Game.mPlayer)
                            UnityEngine.Camera.main.SendMessage("AddCamereShake", 0.5f);
                        _current = new UnityEngine.WaitForSeconds(0.2f);
                        return Yield(5, _current);
                    case 5:
                        if (xyc.mChar.actionState != "attack" || xyc.mChar.myCommand != "risingDragons")
                            return false;
                        // Starts the strike loop at 0. StrikeDragons runs strike 0 right away,
                        // without a further wait.
                        xxu = 0;
                        return StrikeDragons();
                    case 6:
                        // Reached after each 0.15s strike wait. The counter goes up before
                        // StrikeDragons checks it, so strikes 0 to 7 run, eight in all.
                        xxu++;
                        return StrikeDragons();
                    case 7:
                        if (xyc.mChar.actionState != "attack" || xyc.mChar.myCommand != "risingDragons")
                            return false;
                        // A negative speed sets the character moving opposite to vMovement, which
                        // setup pointed forward, for the 0.4s until state 8 zeroes it.
                        xyc.mChar.moveSpeed = -4f;
                        if (!xyc.ashuraFistPrefab)
                            xyc.ashuraFistPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/ashuraFist");
                        // Unlike the other effects, this one is created with Instantiate and
                        // identity rotation rather than through createEffect.
                        if (xyc.ashuraFistPrefab)
                            UnityEngine.Object.Instantiate(xyc.ashuraFistPrefab, xyc.transform_0.position, UnityEngine.Quaternion.identity);
                        else
                            UnityEngine.Debug.LogError("Cannot find ashuraFist Effect");
                        if (((UnityEngine.Component)xyc).gameObject == Game.mPlayer)
                            UnityEngine.Camera.main.SendMessage("AddCamereShake", 0.5f);
                        // The closing blow hits and adds sp only on the owning client. Other
                        // clients see just the effect and the shake.
                        if (xyc.mChar.isMine)
                        {
                            // Same base as state 3 minus the own-layer bit, then 2 and 4 are
                            // added. This wider mask replaces xxp.
                            xxp = 130816 - (1 << ((UnityEngine.Component)xyc).gameObject.layer) + 2 + 4;
                            xxq = Damage.FindAreaTarget(xyc.transform_0.position, 4f * xyc.mChar.rangeMod, 3f * xyc.mChar.rangeMod, xxp);
                            xxy = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(xxq);
                            while (xxy.MoveNext())
                            {
                                object target = xxy.Current;
                                if (!(target is UnityEngine.GameObject))
                                    target = Boo.Lang.Runtime.RuntimeServices.Coerce(target, typeof(UnityEngine.GameObject));
                                xxx = (UnityEngine.GameObject)target;
                                // Hit id 254 + skill level. Damage is half of (atk + focused art
                                // damage) plus talAdjust(40 × level), truncated to int. For
                                // example, atk 100, focus 20 and level 3 give 60 + talAdjust(120).
                                // The push is 3 units along the direction from Panda to target.
                                // Each nonzero hit result adds one sp.
                                if (xyc.mChar.hit(254 + xyb, xxx, (int)(0.5f * (xyc.mChar.atk + xyc.getFocusedArtDmg()) + xyc.mChar.talAdjust(40 * xyb)), 1, 0, 3f * (xxx.transform.position - xyc.transform_0.position).normalized) != 0)
                                    xyc.mChar.sp = xyc.mChar.sp + 1;
                            }
                            // One combo increment per query that found anything, however many
                            // targets were hit.
                            if (xxq.length > 0)
                                xyc.ComboPlus();
                        }
                        _current = new UnityEngine.WaitForSeconds(0.4f);
                        return Yield(8, _current);
                    case 8:
                        if (xyc.mChar.actionState != "attack" || xyc.mChar.myCommand != "risingDragons")
                            return false;
                        // Stops the backward drift started in state 7.
                        xyc.mChar.moveSpeed = 0f;
                        _current = new UnityEngine.WaitForSeconds(0.1f);
                        return Yield(9, _current);
                    case 9:
                        // This cleanup runs only if the skill is still the current action, so a
                        // newer action's state is not overwritten.
                        if (xyc.mChar.actionState == "attack" && xyc.mChar.myCommand == "risingDragons")
                        {
                            xyc.mChar.moveSpeed = 0f;
                            xyc.mChar.actionState = "standby";
                            xyc.mChar.actionTime = UnityEngine.Time.time;
                            xyc.mChar.myCommand = "none";
                            // On copies this client does not own, the network position and
                            // direction targets are set to where the skill left the transform.
                            if (!xyc.mChar.isMine)
                            {
                                xyc.mChar.nPosition = xyc.transform_0.position;
                                xyc.mChar.oPosition = xyc.transform_0.position;
                                xyc.mChar.nDirection = xyc.transform_0.forward;
                            }
                        }
                        // Moves to finished state 1, so any further MoveNext returns false.
                        YieldDefault(1);
                        return false;
                    default:
                        // Claims the action slot that every later stage's guard checks.
                        xyc.mChar.actionState = "attack";
                        xyc.mChar.actionTime = UnityEngine.Time.time;
                        xyc.mChar.myCommand = "risingDragons";
                        // Registers a timeout keyed by the command name, with a length that
                        // agiAdjust derives from 240.
                        xyc.mChar.addTimeOut("risingDragons", xyc.mChar.agiAdjust(240f));
                        xyc.transform_0.position = xxz;
                        // vFlat is applied to the direction before LookAt, and the Panda is first
                        // moved to the cast position.
                        xyc.transform_0.LookAt(xxz + Math.vFlat(xya));
                        xyc.PlayAnimation("risingDragons", 0.2f);
                        ((UnityEngine.Component)xyc).animation.wrapMode = UnityEngine.WrapMode.Once;
                        xyc.mChar.vMovement = xyc.transform_0.forward;
                        xyc.mChar.moveSpeed = 0f;
                        // The noForce status is added through a coroutine started on mChar,
                        // alongside this sequence.
                        xyc.mChar.StartCoroutine_Auto(xyc.mChar.addStatus("noForce", 1, 3, 0, xyc.mChar.ActorNr));
                        // Voice lines follow the pvoice preference, which is on when the key is
                        // unset (default 1).
                        if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            // A voice plays for the owner, or in game types above 4 when the local
                            // team equals this character's original layer minus 7.
                            if (xyc.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (xyc.mChar.mOriginalLayer - 7)))
                            {
                                // Random.Range with int bounds excludes the upper bound, so it
                                // returns 0 or 1 and each of the two voice lines gets half of the
                                // casts.
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    if (!xyc.risingDragon1Voice)
                                        xyc.risingDragon1Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/risingDragon1", typeof(UnityEngine.AudioClip));
                                    if (xyc.risingDragon1Voice)
                                        ((UnityEngine.Component)xyc).audio.PlayOneShot(xyc.risingDragon1Voice, (!xyc.mChar.isMine) ? 0.75f : 1f);
                                    else
                                        UnityEngine.Debug.LogError("Cannot find risingDragon1 voice");
                                }
                                else
                                {
                                    if (!xyc.risingDragon2Voice)
                                        xyc.risingDragon2Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/risingDragon2", typeof(UnityEngine.AudioClip));
                                    if (xyc.risingDragon2Voice)
                                        ((UnityEngine.Component)xyc).audio.PlayOneShot(xyc.risingDragon2Voice, (!xyc.mChar.isMine) ? 0.75f : 1f);
                                    else
                                        UnityEngine.Debug.LogError("Cannot find risingDragon2 voice");
                                }
                            }
                        }
                        _current = new UnityEngine.WaitForSeconds(0.1f);
                        return Yield(2, _current);
                }
            }

            /// <summary>
            /// Runs one dragon strike, or ends the loop. When xxu reaches 8 it waits 0.3s and moves
            /// to state 7, before the action guard is checked; state 7 checks that guard itself.
            /// Otherwise it checks the guard, hits on the owning client, and yields 0.15s back to
            /// state 6.
            /// </summary>
            private bool StrikeDragons()
            {
                if (xxu >= 8)
                {
                    _current = new UnityEngine.WaitForSeconds(0.3f);
                    return Yield(7, _current);
                }
                // This guard covers every strike after the first, because state 6 calls this
                // method without a check of its own.
                if (xyc.mChar.actionState != "attack" || xyc.mChar.myCommand != "risingDragons")
                    return false;
                if (xyc.mChar.isMine)
                {
                    // Reuses the mask built in state 3, so the targets match the earlier lock
                    // step.
                    xxq = Damage.FindAreaTarget(xyc.transform_0.position, 3f * xyc.mChar.rangeMod, 6f * xyc.mChar.rangeMod, xxp);
                    xxw = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(xxq);
                    while (xxw.MoveNext())
                    {
                        object target = xxw.Current;
                        if (!(target is UnityEngine.GameObject))
                            target = Boo.Lang.Runtime.RuntimeServices.Coerce(target, typeof(UnityEngine.GameObject));
                        xxv = (UnityEngine.GameObject)target;
                        // Hit id 252 + skill level. Damage is 0.35 × (atk + focused art damage) +
                        // talAdjust(5 × level), truncated. For example, atk 100, focus 20 and
                        // level 2 give 42 + talAdjust(10). The push is straight up with a size of
                        // 2.
                        if (xyc.mChar.hit(252 + xyb, xxv, (int)(0.35f * (xyc.mChar.atk + xyc.getFocusedArtDmg()) + xyc.mChar.talAdjust(5 * xyb)), 1, 0, 2f * UnityEngine.Vector3.up) != 0)
                        {
                            // Plays the hit effect locally one unit above the target.
                            xyc.RPC_risingDragon_hit(xxv.transform.position + UnityEngine.Vector3.up, xyc.transform_0.forward, 0);
                            UnityScript.Lang.UnityRuntimeServices.Update(xxw, xxv);
                            // When the Photon client is running, the same hit is also sent as an
                            // action event, placed 1.5 units above the target.
                            if (PhotonClient.IsInitialized())
                            {
                                xyc.ActionEvent("RPC_risingDragon_hit", xxv.transform.position + 1.5f * UnityEngine.Vector3.up, xyc.transform_0.forward, 0);
                                UnityScript.Lang.UnityRuntimeServices.Update(xxw, xxv);
                            }
                            // Each landed strike adds one sp, so eight strikes on one target can
                            // add up to 8.
                            xyc.mChar.sp = xyc.mChar.sp + 1;
                        }
                    }
                    if (xxq.length > 0)
                        xyc.ComboPlus();
                }
                // The wait goes to state 6, which increments the counter and calls this method
                // again.
                _current = new UnityEngine.WaitForSeconds(0.15f);
                return Yield(6, _current);
            }
        }
    }

    /// <summary>
    /// A shorter sequence: setup, then 0.4s steps that show a ring effect, give the owner the
    /// "ashura" status, and return to standby.
    /// </summary>
    [Serializable]
    internal sealed class AshuraRoutine : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal UnityEngine.Vector3 position;

        internal UnityEngine.Vector3 direction;

        internal int skillLevel;

        internal Panda self;

        /// <summary>
        /// Only stores the arguments; nothing runs until the routine is enumerated.
        /// </summary>
        public AshuraRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Panda self_)
        {
            position = mPos;
            direction = tDir;
            skillLevel = sLv;
            self = self_;
        }

        /// <summary>
        /// A fresh enumerator per call restarts the sequence at its default setup branch.
        /// </summary>
        public override IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new AshuraEnumerator(position, direction, skillLevel, self);
        }

        [Serializable]
        internal sealed class AshuraEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// Camera effect component, fetched only when this Panda is the local player.
            /// </summary>
            internal CameraEffect cameraEffect;

            internal UnityEngine.Vector3 position;

            internal UnityEngine.Vector3 direction;

            internal int skillLevel;

            internal Panda self;

            public AshuraEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Panda self_)
            {
                position = mPos;
                direction = tDir;
                skillLevel = sLv;
                self = self_;
            }

            /// <summary>
            /// Timeline from state 0: setup, 0.4s, ring and motion blur, 0.4s, the owner adds the
            /// status, 0.4s, standby. That is 1.2 seconds if the "ashura" command stays current.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // Any other action or command now in place ends the sequence without
                        // cleanup.
                        if (self.mChar.actionState != "attack" || self.mChar.myCommand != "ashura")
                            return false;
                        if (!self.ashuraRingPrefab)
                            self.ashuraRingPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/ashuraRing");
                        if (self.ashuraRingPrefab)
                            self.mChar.createEffect(self.ashuraRingPrefab, self.transform_0.position, self.transform_0.rotation);
                        else
                            UnityEngine.Debug.LogError("Cannot find ashuraRing Effect");
                        // Motion blur is added only to the local player's own camera.
                        if (((UnityEngine.Component)self).gameObject == Game.mPlayer)
                        {
                            cameraEffect = (CameraEffect)UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                            cameraEffect.AddMotionBlur(8f, 4f, 4f, new UnityEngine.Vector4(0.5f, 0.6f, 0f, 0f), "speedMask", new UnityEngine.Vector4(0f, 0f, 0.2f, 0.2f));
                        }
                        _current = new UnityEngine.WaitForSeconds(0.4f);
                        return Yield(3, _current);
                    case 3:
                        if (self.mChar.actionState != "attack" || self.mChar.myCommand != "ashura")
                            return false;
                        // Only the owner adds the status, through an RPC, using the skill level
                        // and a duration from chaAdjust(24).
                        if (self.mChar.isMine)
                            self.mChar.RPC_AddStatus("ashura", skillLevel, self.mChar.chaAdjust(24), 0, self.mChar.ActorNr);
                        _current = new UnityEngine.WaitForSeconds(0.4f);
                        return Yield(4, _current);
                    case 4:
                        // Returns to standby only if "ashura" is still the current command.
                        // Otherwise the newer action's state is left as it is.
                        if (self.mChar.actionState == "attack" && self.mChar.myCommand == "ashura")
                        {
                            self.mChar.moveSpeed = 0f;
                            self.mChar.actionState = "standby";
                            self.mChar.actionTime = UnityEngine.Time.time;
                            self.mChar.myCommand = "none";
                            // Non-owned copies get their network position and direction targets
                            // set to the current transform.
                            if (!self.mChar.isMine)
                            {
                                self.mChar.nPosition = self.transform_0.position;
                                self.mChar.oPosition = self.transform_0.position;
                                self.mChar.nDirection = self.transform_0.forward;
                            }
                        }
                        // Moves to finished state 1 so later calls return false.
                        YieldDefault(1);
                        return false;
                    default:
                        self.mChar.actionState = "attack";
                        self.mChar.actionTime = UnityEngine.Time.time;
                        self.mChar.myCommand = "ashura";
                        // The timeout length comes from agiAdjust(300), longer than the 240 base
                        // used by Rising Dragons.
                        self.mChar.addTimeOut("ashura", self.mChar.agiAdjust(300f));
                        self.transform_0.position = position;
                        // Moves the Panda to the cast position and faces it along the flattened
                        // aim direction.
                        self.transform_0.LookAt(position + Math.vFlat(direction));
                        self.PlayAnimation("ashura", 0.2f);
                        ((UnityEngine.Component)self).animation.wrapMode = UnityEngine.WrapMode.Once;
                        self.mChar.vMovement = self.transform_0.forward;
                        self.mChar.moveSpeed = 0f;
                        if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            // Same voice rule as Rising Dragons: the owner, or a same-team
                            // character in game types above 4.
                            if (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (self.mChar.mOriginalLayer - 7)))
                            {
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    if (!self.ashuraGate1Voice)
                                        self.ashuraGate1Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/ashuraGate1", typeof(UnityEngine.AudioClip));
                                    if (self.ashuraGate1Voice)
                                        ((UnityEngine.Component)self).audio.PlayOneShot(self.ashuraGate1Voice, (!self.mChar.isMine) ? 0.75f : 1f);
                                    else
                                        UnityEngine.Debug.LogError("Cannot find ashuraGate1 voice");
                                }
                                else
                                {
                                    if (!self.ashuraGate2Voice)
                                        self.ashuraGate2Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/ashuraGate2", typeof(UnityEngine.AudioClip));
                                    if (self.ashuraGate2Voice)
                                        ((UnityEngine.Component)self).audio.PlayOneShot(self.ashuraGate2Voice, (!self.mChar.isMine) ? 0.75f : 1f);
                                    else
                                        UnityEngine.Debug.LogError("Cannot find ashuraGate2 voice");
                                }
                            }
                        }
                        // The first stage comes 0.4s after setup.
                        _current = new UnityEngine.WaitForSeconds(0.4f);
                        return Yield(2, _current);
                }
            }
        }
    }

    /// <summary>
    /// A dash followed by two close strikes. The strike damage grows with the sp the character had
    /// when the dash ended, and sp is set to 0 once both strikes finish.
    /// </summary>
    [Serializable]
    internal sealed class AshuraFistRoutine : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal UnityEngine.Vector3 position;

        internal UnityEngine.Vector3 direction;

        internal int skillLevel;

        internal Panda self;

        public AshuraFistRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Panda self_)
        {
            position = mPos;
            direction = tDir;
            skillLevel = sLv;
            self = self_;
        }

        public override IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new AshuraFistEnumerator(position, direction, skillLevel, self);
        }

        [Serializable]
        internal sealed class AshuraFistEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// Built in state 3 without the extra bits that Rising Dragons adds in its closing
            /// blow.
            /// </summary>
            internal int targetMask;

            internal UnityScript.Lang.Array targets;

            /// <summary>
            /// sp recorded once before the first strike. Sp gained from strike one does not raise
            /// strike two's damage.
            /// </summary>
            internal int startSp;

            internal UnityEngine.Vector3 tempVector;

            internal UnityEngine.Vector3 pushDirection;

            /// <summary>
            /// Strike counter: 0 for the first strike, 1 for the second. At 2 the routine finishes.
            /// </summary>
            internal int hitIndex;

            internal UnityEngine.GameObject target;

            internal IEnumerator targetEnumerator;

            internal UnityEngine.Vector3 position;

            internal UnityEngine.Vector3 direction;

            internal int skillLevel;

            internal Panda self;

            public AshuraFistEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Panda self_)
            {
                position = mPos;
                direction = tDir;
                skillLevel = sLv;
                self = self_;
            }

            /// <summary>
            /// Timeline from state 0: setup, 0.3s, dash at speed 6, 0.6s, stop, effect, strike 0,
            /// 0.2s, strike 1, 0.2s, finish. That is 1.3 seconds in all.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        if (self.mChar.actionState != "attack" || self.mChar.myCommand != "ashuraFist")
                            return false;
                        // Speed 6 along vMovement, which setup pointed forward.
                        self.mChar.moveSpeed = 6f;
                        _current = new UnityEngine.WaitForSeconds(0.6f);
                        return Yield(3, _current);
                    case 3:
                        if (self.mChar.actionState != "attack" || self.mChar.myCommand != "ashuraFist")
                            return false;
                        // Ends the dash before the strikes.
                        self.mChar.moveSpeed = 0f;
                        if (!self.ashuraFistPrefab)
                            self.ashuraFistPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/ashuraFist");
                        if (self.ashuraFistPrefab)
                            UnityEngine.Object.Instantiate(self.ashuraFistPrefab, self.transform_0.position, UnityEngine.Quaternion.identity);
                        else
                            UnityEngine.Debug.LogError("Cannot find ashuraFist Effect");
                        if (((UnityEngine.Component)self).gameObject == Game.mPlayer)
                            UnityEngine.Camera.main.SendMessage("AddCamereShake", 0.5f);
                        // The caster's own layer bit is removed from the base mask.
                        targetMask = 130816 - (1 << ((UnityEngine.Component)self).gameObject.layer);
                        targets = null;
                        // Records sp now, before NextStrike adds any.
                        startSp = self.mChar.sp;
                        tempVector = default(UnityEngine.Vector3);
                        pushDirection = default(UnityEngine.Vector3);
                        hitIndex = 0;
                        // First strike runs right away. hitIndex is still 0.
                        return NextStrike();
                    case 4:
                        // The guard runs before the increment. An interruption here returns before
                        // NextStrike, so sp is not reset.
                        if (self.mChar.actionState != "attack" || self.mChar.myCommand != "ashuraFist")
                            return false;
                        hitIndex++;
                        return NextStrike();
                    default:
                        self.mChar.actionState = "attack";
                        self.mChar.actionTime = UnityEngine.Time.time;
                        self.mChar.myCommand = "ashuraFist";
                        // Fixed timeout of 12, unlike the agiAdjust-scaled timeouts of the other
                        // skills.
                        self.mChar.addTimeOut("ashuraFist", 12f);
                        self.transform_0.position = position;
                        self.transform_0.LookAt(position + Math.vFlat(direction));
                        // Crossfade time 0 starts the animation at once.
                        self.PlayAnimation("ashuraFist", 0f);
                        ((UnityEngine.Component)self).animation.wrapMode = UnityEngine.WrapMode.Once;
                        self.mChar.vMovement = self.transform_0.forward;
                        self.mChar.moveSpeed = 0f;
                        if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            if (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (self.mChar.mOriginalLayer - 7)))
                            {
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    if (!self.ashuraFist1Voice)
                                        self.ashuraFist1Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/ashuraFist1", typeof(UnityEngine.AudioClip));
                                    if (self.ashuraFist1Voice)
                                        ((UnityEngine.Component)self).audio.PlayOneShot(self.ashuraFist1Voice, (!self.mChar.isMine) ? 0.75f : 1f);
                                    else
                                        UnityEngine.Debug.LogError("Cannot find ashuraFist1 voice");
                                }
                                else
                                {
                                    if (!self.ashuraFist2Voice)
                                        self.ashuraFist2Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/ashuraFist2", typeof(UnityEngine.AudioClip));
                                    if (self.ashuraFist2Voice)
                                        ((UnityEngine.Component)self).audio.PlayOneShot(self.ashuraFist2Voice, (!self.mChar.isMine) ? 0.75f : 1f);
                                    else
                                        UnityEngine.Debug.LogError("Cannot find ashuraFist2 voice");
                                }
                            }
                        }
                        // The dash starts 0.3s after setup.
                        _current = new UnityEngine.WaitForSeconds(0.3f);
                        return Yield(2, _current);
                }
            }

            /// <summary>
            /// Runs one strike on the owning client and waits 0.2s back to state 4. At hitIndex 2
            /// it zeroes sp and, if the skill is still current, returns to standby and finishes.
            /// </summary>
            private bool NextStrike()
            {
                if (hitIndex >= 2)
                {
                    // sp is cleared even when another action has already taken over, as long as
                    // both strikes were reached.
                    self.mChar.sp = 0;
                    if (self.mChar.actionState == "attack" && self.mChar.myCommand == "ashuraFist")
                    {
                        self.mChar.actionState = "standby";
                        self.mChar.actionTime = UnityEngine.Time.time;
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
                if (self.mChar.isMine)
                {
                    // Fixed sizes of 3 and 3, with no rangeMod scaling.
                    targets = Damage.FindAreaTarget(self.transform_0.position, 3f, 3f, targetMask);
                    targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
                    while (targetEnumerator.MoveNext())
                    {
                        object current = targetEnumerator.Current;
                        if (!(current is UnityEngine.GameObject))
                            current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(UnityEngine.GameObject));
                        target = (UnityEngine.GameObject)current;
                        // The push points horizontally from Panda to target. A target at the same
                        // flattened position gives a zero vector.
                        pushDirection = Math.vFlat(target.transform.position - self.transform_0.position).normalized;
                        UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                        // Hit id 272 + skill level. Damage is 0.5 × atk + talAdjust((int)(0.25 ×
                        // startSp × level)). For example, startSp 10 and level 2 give
                        // talAdjust(5), and atk 100 adds 50. Each nonzero hit result adds one sp.
                        if (self.mChar.hit(272 + skillLevel, target, (int)(0.5f * self.mChar.atk + self.mChar.talAdjust((int)(0.25f * startSp * skillLevel))), 5, 0, pushDirection) != 0)
                            self.mChar.sp = self.mChar.sp + 1;
                    }
                    // One combo increment per strike that found any target.
                    if (targets.length > 0)
                        self.ComboPlus();
                }
                // The wait goes to state 4, which increments hitIndex and calls this method again.
                _current = new UnityEngine.WaitForSeconds(0.2f);
                return Yield(4, _current);
            }
        }
    }

    [Serializable]
    internal sealed partial class DrunkenFistRoutine : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        /// <summary>
        /// position, direction, skillLevel and self hold the cast inputs until GetEnumerator passes
        /// them on.
        /// </summary>
        internal UnityEngine.Vector3 position;

        internal UnityEngine.Vector3 direction;

        internal int skillLevel;

        internal Panda self;

        public DrunkenFistRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Panda self_)
        {
            position = mPos;
            direction = tDir;
            skillLevel = sLv;
            self = self_;
        }

        /// <summary>
        /// Each call returns a new enumerator built from the stored inputs.
        /// </summary>
        public override IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new DrunkenFistEnumerator(position, direction, skillLevel, self);
        }

        [Serializable]
        internal sealed partial class DrunkenFistEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, IEnumerator
        {
            internal int xzg;

            internal int xzh;

            internal UnityScript.Lang.Array xzi;

            internal CharacterControl xzj;

            internal UnityEngine.GameObject xzk;

            internal IEnumerator xzl;

            internal UnityEngine.GameObject xzm;

            internal IEnumerator xzn;

            internal UnityEngine.GameObject xzo;

            internal IEnumerator xzp;

            internal UnityEngine.GameObject xzq;

            internal IEnumerator xzr;

            internal UnityEngine.Vector3 xzs;

            internal UnityEngine.Vector3 xzt;

            internal int xzu;

            internal Panda xzv;

            /// <summary>
            /// Keeps the cast position, direction, skill level and Panda in xzs, xzt, xzu and xzv.
            /// </summary>
            public DrunkenFistEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Panda self_)
            {
                xzs = mPos;
                xzt = tDir;
                xzu = sLv;
                xzv = self_;
            }
        }
    }
}
