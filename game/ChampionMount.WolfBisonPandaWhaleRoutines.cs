/*
 * Runs the timed normal and special attacks of the wolf, bison, panda and whale mounts as
 * coroutines that yield WaitForSeconds. Each routine first puts the mount into an attack state at
 * a given position and facing. After fixed delays it plays a voice clip, spawns an effect prefab
 * and, on the owning client only, searches a box or area for targets and calls hit on each one.
 * Before acting, each intermediate resume checks that actionState is still "attack" and quits
 * quietly otherwise, so an interrupting action cancels the rest. The last step returns to standby
 * only if myCommand still names this attack, and clips and prefabs are loaded on first use into
 * fields of the mount that later attacks reuse.
 */
using System;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class ChampionMount : UnityEngine.MonoBehaviour
{
    /// <summary>The wolf's normal attack: it stands and strikes twice, 0.2 s apart, for 0.75 atk each.</summary>
    [Serializable]
    internal sealed class NAttackWolfGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// Arguments captured by the constructor and read when enumeration starts. owner supplies
        /// mChar, transform, audio and the cached clip and prefab fields.
        /// </summary>
        internal Vector3 position; internal Vector3 direction; internal ChampionMount owner;
        public NAttackWolfGenerator(Vector3 mPos, Vector3 tDir, ChampionMount self_) { position = mPos; direction = tDir; owner = self_; }
        /// <summary>
        /// Timeline from the first MoveNext: voice at 0 s, effect at 0.2 s, strikes at 0.4 s and
        /// 0.6 s, and a standby attempt at 0.9 s. That is inside the 1.5 s timeout that
        /// standAndAttack registers.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            // Local copies let the iterator body read the character and transform after every
            // yield without going back through owner.
            CharacterControl mChar = owner.mChar;
            Transform transform = owner.transform;
            // Sets actionState to "attack" and myCommand to "nAttack". Every later check in this
            // routine, and toStandby at the end, compares against these two values.
            owner.standAndAttack(position, direction);
            // Voice plays only when the pvoice preference is non-zero (it defaults to 1 when
            // unset) and either this client owns the mount or mGameType is above 4 and Game.mTeam
            // equals mOriginalLayer minus 7. The && binds tighter than the ||, so the game-type
            // test applies only to the team branch.
            if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
            {
                // Loaded on first use and kept on the mount. Unity's object truth test also treats
                // a destroyed clip as missing, so the clip is loaded again in that case.
                if (!owner.wolfNAttack2Voice) owner.wolfNAttack2Voice = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/nAttack2", typeof(AudioClip)) as AudioClip;
                // The own mount plays at full volume and other mounts at 0.75. A failed load is
                // logged, and because the field stays empty the load is tried again on the next
                // attack.
                if (owner.wolfNAttack2Voice) owner.audio.PlayOneShot(owner.wolfNAttack2Voice, mChar.isMine ? 1f : 0.75f);
                else Debug.LogError("Cannot find wolf_nAttack voice");
            }
            yield return new WaitForSeconds(0.2f);
            // Any other actionState means something replaced the attack during the wait. yield
            // break ends the routine without calling toStandby, so the newer state is left alone.
            if (mChar.actionState != "attack") yield break;
            if (!owner.wolfNAttackPrefab) owner.wolfNAttackPrefab = Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/wolf_nAttack", typeof(GameObject)) as GameObject;
            // The effect spawns at the mount's current pose, which standAndAttack set from mPos
            // and tDir.
            if (owner.wolfNAttackPrefab) mChar.createEffect(owner.wolfNAttackPrefab, transform.position, transform.rotation);
            else Debug.LogError("Cannot find nAttack_wolf effect");
            // Two passes, each behind its own 0.2 s wait and state check. An interruption after
            // the first strike therefore cancels the second one.
            for (int strikeCount = 0; strikeCount < 2; strikeCount++)
            {
                yield return new WaitForSeconds(0.2f);
                if (mChar.actionState != "attack") yield break;
                // Only the owning client searches for targets and deals damage. Other clients run
                // the same timing, sound and effect but apply no hits here.
                if (mChar.isMine)
                {
                    // Box search ahead of the mount, using the fixed mask 130816 less the bit of
                    // the mount's own layer. The list is rebuilt on every pass, so a target that
                    // stays in range is hit by both strikes.
                    foreach (GameObject target in Damage.FindRecTarget(transform.position, transform.forward, 1f, 1f, 3f, 3f, 130816 - (1 << owner.gameObject.layer)))
                    {
                        // Damage is 0.75 x atk, cut toward zero by the int cast: for example, atk
                        // 50 gives 37.5, which becomes 37. A 0.3 push along forward is passed as
                        // well. Hit effects follow only when hit returns non-zero.
                        if (mChar.hit(1, target, (int)(0.75f * mChar.atk), 1, 0, 0.3f * transform.forward) != 0)
                        {
                            // Point on the target's bounds nearest a spot 2 units above the mount.
                            // This is where the hit effect is shown.
                            Vector3 hitPoint = target.collider.ClosestPointOnBounds(transform.position + 2f * Vector3.up);
                            // Runs the hit handler locally first. ActionEvent is then given the
                            // same method name and arguments, so other copies can replay the
                            // effect.
                            owner.RPC_nAttack_wolf_hit(hitPoint, transform.forward, 0);
                            owner.ActionEvent("RPC_nAttack_wolf_hit", hitPoint, transform.forward, 0);
                        }
                    }
                }
            }
            // Recovery time before leaving the attack. The routine's total length is 0.9 s.
            yield return new WaitForSeconds(0.3f);
            // Resets only while actionState and myCommand still match "nAttack", so a command
            // issued since then is not overwritten.
            owner.toStandby("nAttack");
        }
    }

    /// <summary>The bison's normal attack: it stands, voices after 0.3 s and strikes the 3 x 3 box in front for its atk 0.3 s later.</summary>
    [Serializable]
    internal sealed class NAttackBisonGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 position; internal Vector3 direction; internal ChampionMount owner;
        public NAttackBisonGenerator(Vector3 mPos, Vector3 tDir, ChampionMount self_) { position = mPos; direction = tDir; owner = self_; }
        /// <summary>
        /// Timeline: voice at 0.3 s, effect at 0.5 s, one strike at 0.6 s and a standby attempt at
        /// 0.8 s. A state check follows each wait.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            CharacterControl mChar = owner.mChar;
            Transform transform = owner.transform;
            owner.standAndAttack(position, direction);
            // Unlike the wolf, the voice waits for this delay and its state check, so an attack
            // cancelled in the first 0.3 s makes no sound.
            yield return new WaitForSeconds(0.3f);
            if (mChar.actionState != "attack") yield break;
            if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
            {
                if (!owner.bisonNAttack1Voice) owner.bisonNAttack1Voice = Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/nAttack1", typeof(AudioClip)) as AudioClip;
                if (owner.bisonNAttack1Voice) owner.audio.PlayOneShot(owner.bisonNAttack1Voice, mChar.isMine ? 1f : 0.75f);
                else Debug.LogError("Cannot find bison_nAttack voice");
            }
            yield return new WaitForSeconds(0.2f);
            if (mChar.actionState != "attack") yield break;
            if (!owner.bisonNAttackPrefab) owner.bisonNAttackPrefab = Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/bison_nAttack", typeof(GameObject)) as GameObject;
            if (owner.bisonNAttackPrefab) mChar.createEffect(owner.bisonNAttackPrefab, transform.position, transform.rotation);
            else Debug.LogError("Cannot find nAttack_bison effect");
            yield return new WaitForSeconds(0.1f);
            if (mChar.actionState != "attack") yield break;
            if (mChar.isMine)
            {
                // Same search call as the wolf, but the first two sizes are 3 and 3 instead of 1
                // and 1. There is a single pass rather than two.
                foreach (GameObject target in Damage.FindRecTarget(transform.position, transform.forward, 3f, 3f, 3f, 3f, 130816 - (1 << owner.gameObject.layer)))
                {
                    // Full atk with no push. The first argument is 2, where the wolf passes 1.
                    if (mChar.hit(2, target, mChar.atk, 1, 0, Vector3.zero) != 0)
                    {
                        Vector3 hitPoint = target.collider.ClosestPointOnBounds(transform.position + 2f * Vector3.up);
                        owner.RPC_nAttack_bison_hit(hitPoint, transform.forward, 0);
                        owner.ActionEvent("RPC_nAttack_bison_hit", hitPoint, transform.forward, 0);
                    }
                }
            }
            // Recovery wait before the standby attempt at 0.8 s.
            yield return new WaitForSeconds(0.2f);
            owner.toStandby("nAttack");
        }
    }

    /// <summary>Starts a normal attack standing at mPos, facing tDir on the ground plane, for 1.5 s at the most.</summary>
    void standAndAttack(Vector3 mPos, Vector3 tDir)
    {
        // State and command are written first so that the routine's checks after its first wait
        // see this attack. actionTime stamps when it began.
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "nAttack";
        // Registers a 1.5 s timeout keyed "nAttack" with the character, on top of the routine's
        // own standby step.
        mChar.addTimeOut("nAttack", 1.5f);
        // Overwrites the current position with mPos, so the attack starts exactly where the caller
        // says rather than where the mount has drifted.
        transform.position = mPos;
        transform.LookAt(mPos + Math.vFlat(tDir));
        animation.CrossFade("nAttack", 0.2f);
        // Once lets the clip stop at its end instead of looping while the routine waits.
        animation.wrapMode = WrapMode.Once;
        // vMovement follows the new facing, while moveSpeed 0 keeps the mount in place for the
        // whole attack.
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0;
    }

    /// <summary>Back to standby if the attack named command is still the mount's action; a copy keeps where the attack left it.</summary>
    void toStandby(string command)
    {
        // Both tests are needed. A different command or a non-attack state means a newer action
        // owns the mount, and an older routine finishing must not reset it.
        if (mChar.actionState == "attack" && mChar.myCommand == command)
        {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            // On copies not owned by this client, nPosition, oPosition and nDirection are set to
            // the current transform. Later movement toward them then starts from here instead of
            // an older target.
            if (!mChar.isMine)
            {
                mChar.nPosition = transform.position;
                mChar.oPosition = transform.position;
                mChar.nDirection = transform.forward;
            }
        }
    }

    /// <summary>
    /// The compiled coroutine classes whose body stands in a written method of the mount: enumerating
    /// one runs that body (ChampionMount.BatAndChargeRpcs.cs, .6.cs, .7.cs).
    /// </summary>
    internal abstract class Written
    {
        /// <summary>
        /// Enumerator produced once, in the constructor, by calling the wrapped method on the
        /// mount.
        /// </summary>
        readonly System.Collections.IEnumerator body;
        protected Written(System.Collections.IEnumerator nBody) { body = nBody; }
        /// <summary>
        /// Returns the same enumerator on every call. Enumerating one object twice therefore
        /// continues the first run rather than starting over.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() { return body; }
    }
    /// <summary>
    /// Each subclass only forwards its constructor arguments to one mount method. This one passes
    /// mPos, tDir and a fixed 0 to rAttack_wolf.
    /// </summary>
    internal sealed class RAttackWolfRoutine : Written { public RAttackWolfRoutine(Vector3 mPos, Vector3 tDir, ChampionMount self_) : base(self_.rAttack_wolf(mPos, tDir, 0)) { } }
    internal sealed class ProtoMountNAttackRoutine : Written { public ProtoMountNAttackRoutine(Vector3 mPos, Vector3 tDir, int tID, ChampionMount self_) : base(self_.Proto_mount_nAttack(mPos, tDir, tID)) { } }
    internal sealed class ProtoMountRAttackRoutine : Written { public ProtoMountRAttackRoutine(Vector3 mPos, Vector3 tDir, int tID, ChampionMount self_) : base(self_.Proto_mount_rAttack(mPos, tDir, tID)) { } }
    internal sealed class NAttackMoleRoutine : Written { public NAttackMoleRoutine(Vector3 mPos, Vector3 tDir, int tID, ChampionMount self_) : base(self_.nAttack_mole(mPos, tDir, tID)) { } }
    /// <summary>
    /// Routines that take only a position, such as this one and the monkey routines, pass just that
    /// value to their method.
    /// </summary>
    internal sealed class RAttackMoleRoutine : Written { public RAttackMoleRoutine(Vector3 mPos, ChampionMount self_) : base(self_.rAttack_mole(mPos)) { } }
    /// <summary>
    /// The argument here is a hit position rather than the mount's position, and it is forwarded
    /// unchanged to RPC_rAttack_mole_fire.
    /// </summary>
    internal sealed class RAttackMoleFireRoutine : Written { public RAttackMoleFireRoutine(Vector3 hitPos, ChampionMount self_) : base(self_.RPC_rAttack_mole_fire(hitPos)) { } }
    internal sealed class NAttackMonkeyRoutine : Written { public NAttackMonkeyRoutine(Vector3 mPos, ChampionMount self_) : base(self_.nAttack_monkey(mPos)) { } }
    internal sealed class RAttackMonkeyRoutine : Written { public RAttackMonkeyRoutine(Vector3 mPos, ChampionMount self_) : base(self_.rAttack_monkey(mPos)) { } }
    internal sealed class NAttackSheepRoutine : Written { public NAttackSheepRoutine(Vector3 mPos, Vector3 tDir, int tID, ChampionMount self_) : base(self_.nAttack_sheep(mPos, tDir, tID)) { } }

    internal sealed partial class RAttackBisonGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        /// <summary>
        /// Constructor arguments, copied into each new enumerator by GetEnumerator.
        /// </summary>
        internal UnityEngine.Vector3 position;
        internal UnityEngine.Vector3 direction;
        internal ChampionMount owner;

        public RAttackBisonGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, ChampionMount self_)
        {
            this.position = mPos;
            this.direction = tDir;
            this.owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            // A fresh enumerator is built on every call, so each enumeration replays the attack
            // from its setup step.
            return new ChampionMount.RAttackBisonGenerator.RAttackBisonEnumerator(this.position, this.direction, this.owner);
        }

        internal sealed partial class RAttackBisonEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// akpw holds the layer mask, akpx the area search result, akpy the current target,
            /// akpz its hit point and akqa the enumerator over akpx. All of them are written only
            /// in state 4.
            /// </summary>
            internal int akpw;
            internal UnityScript.Lang.Array akpx;
            internal UnityEngine.GameObject akpy;
            internal UnityEngine.Vector3 akpz;
            internal System.Collections.IEnumerator akqa;
            internal UnityEngine.Vector3 akqb;
            internal UnityEngine.Vector3 akqc;
            internal ChampionMount akqd;

            public RAttackBisonEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, ChampionMount self_)
            {
                // akqb, akqc and akqd hold mPos, tDir and the mount. They are read by the setup
                // branch and by the later states.
                this.akqb = mPos;
                this.akqc = tDir;
                this.akqd = self_;
            }

            /// <summary>
            /// State machine: the default branch runs on the first call, then states 2 to 5 follow
            /// in order, each entered after the wait yielded by the one before. Timeline: voice at
            /// 0.4 s, effect at 0.7 s, area hit at 0.9 s and a standby attempt at 1.2 s.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    // State 1 is set by YieldDefault(1) at the end, so any call after completion
                    // keeps returning false.
                    case 1:
                        return false;
                    case 2:
                        // First resume, 0.4 s into the charge. A changed actionState ends the
                        // routine without a standby reset.
                        if (this.akqd.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            // Same voice rule as the normal attacks: own mount, or mGameType above
                            // 4 with Game.mTeam equal to mOriginalLayer minus 7.
                            if (this.akqd.mChar.isMine || Game.mGameType > 4 && Game.mTeam == this.akqd.mChar.mOriginalLayer - 7)
                            {
                                if (!(bool)this.akqd.bisonRAttackVoice)
                                {
                                    // The path loaded is the bison nAttack1 voice, but it is kept
                                    // in its own field, bisonRAttackVoice, separate from
                                    // bisonNAttack1Voice.
                                    this.akqd.bisonRAttackVoice = Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/nAttack1", typeof(UnityEngine.AudioClip)) as UnityEngine.AudioClip;
                                }
                                if (this.akqd.bisonRAttackVoice)
                                {
                                    // Full volume for the own mount and 0.75 for others, as in the
                                    // normal attacks.
                                    this.akqd.audio.PlayOneShot(this.akqd.bisonRAttackVoice, !this.akqd.mChar.isMine ? 0.75f : 1f);
                                }
                                else
                                {
                                    UnityEngine.Debug.LogError("Cannot find bison_rAttack voice");
                                }
                            }
                        }
                        // Yield records the next state and hands the wait to the caller. The
                        // following MoveNext then enters state 3.
                        return Yield(3, new UnityEngine.WaitForSeconds(0.3f));
                    case 3:
                        if (this.akqd.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        if (!(bool)this.akqd.bisonRAttackPrefab)
                        {
                            // Loaded once per mount and reused. A failed load leaves the field
                            // empty and logs the error below.
                            this.akqd.bisonRAttackPrefab = Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/bison_rAttack", typeof(UnityEngine.GameObject)) as UnityEngine.GameObject;
                        }
                        if (this.akqd.bisonRAttackPrefab)
                        {
                            this.akqd.mChar.createEffect(this.akqd.bisonRAttackPrefab, this.akqd.transform.position, this.akqd.transform.rotation);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("Cannot find rAttack_bison effect");
                        }
                        // Hits land 0.2 s after the effect.
                        return Yield(4, new UnityEngine.WaitForSeconds(0.2f));
                    case 4:
                        if (this.akqd.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        // Only the owning client searches and deals damage.
                        if (this.akqd.mChar.isMine)
                        {
                            // Fixed mask 130816 less the bit of the mount's own layer.
                            this.akpw = 130816 - (1 << this.akqd.gameObject.layer);
                            // Area search around the mount's position, in contrast to the box
                            // searches ahead of the mount that the normal attacks use.
                            this.akpx = Damage.FindAreaTarget(this.akqd.transform.position, 8f, 3f, this.akpw);
                            this.akqa = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.akpx);
                            while (this.akqa.MoveNext())
                            {
                                // Elements come from an untyped UnityScript array. Any element
                                // that is not already a GameObject is converted through the Boo
                                // runtime before the cast.
                                object mc = this.akqa.Current;
                                if (!(mc is UnityEngine.GameObject))
                                {
                                    mc = RuntimeServices.Coerce(mc, typeof(UnityEngine.GameObject));
                                }
                                this.akpy = (UnityEngine.GameObject)mc;
                                // Damage is 1.6 x atk, truncated: for example, atk 33 gives 52.8,
                                // which becomes 52. No push is passed, and the first argument is
                                // 22.
                                if (this.akqd.mChar.hit(22, this.akpy, (int)(1.6f * this.akqd.mChar.atk), 1, 0, UnityEngine.Vector3.zero) != 0)
                                {
                                    // Hit point on the target's bounds nearest a spot 2 units
                                    // above the mount.
                                    this.akpz = this.akpy.collider.ClosestPointOnBounds(this.akqd.transform.position + 2f * UnityEngine.Vector3.up);
                                    UnityScript.Lang.UnityRuntimeServices.Update(this.akqa, this.akpy);
                                    // This attack's hits reuse the bison normal attack's hit
                                    // handler and event name.
                                    this.akqd.RPC_nAttack_bison_hit(this.akpz, this.akqd.transform.forward, 0);
                                    this.akqd.ActionEvent("RPC_nAttack_bison_hit", this.akpz, this.akqd.transform.forward, 0);
                                }
                            }
                        }
                        // Recovery of 0.3 s before the standby attempt.
                        return Yield(5, new UnityEngine.WaitForSeconds(0.3f));
                    case 5:
                        // Same check as toStandby, but for the "rAttack" command. The reset
                        // happens only if this attack is still current.
                        if (this.akqd.mChar.actionState == "attack" && this.akqd.mChar.myCommand == "rAttack")
                        {
                            this.akqd.mChar.actionState = "standby";
                            this.akqd.mChar.actionTime = UnityEngine.Time.time;
                            this.akqd.mChar.myCommand = "none";
                            if (!this.akqd.mChar.isMine)
                            {
                                this.akqd.mChar.nPosition = this.akqd.transform.position;
                                this.akqd.mChar.oPosition = this.akqd.transform.position;
                                this.akqd.mChar.nDirection = this.akqd.transform.forward;
                            }
                        }
                        // Moves to state 1 so that later MoveNext calls return false at once.
                        this.YieldDefault(1);
                        return false;
                    default:
                        // Entry on the first MoveNext. The setup matches standAndAttack, except
                        // that the command and clip are "rAttack" and moveSpeed is 9, so the mount
                        // keeps moving forward during the attack.
                        this.akqd.mChar.actionState = "attack";
                        this.akqd.mChar.actionTime = UnityEngine.Time.time;
                        this.akqd.mChar.myCommand = "rAttack";
                        // The timeout is registered under the key "nAttack" even though myCommand
                        // is "rAttack".
                        this.akqd.mChar.addTimeOut("nAttack", 1.5f);
                        this.akqd.transform.position = this.akqb;
                        this.akqd.transform.LookAt(this.akqb + Math.vFlat(this.akqc));
                        this.akqd.animation.CrossFade("rAttack", 0.2f);
                        this.akqd.animation.wrapMode = UnityEngine.WrapMode.Once;
                        this.akqd.mChar.vMovement = this.akqd.transform.forward;
                        this.akqd.mChar.moveSpeed = 9f;
                        // The charge runs 0.4 s before the first check.
                        return Yield(2, new UnityEngine.WaitForSeconds(0.4f));
                }
            }
        }
    }

    [Serializable]
    internal sealed class NAttackPandaGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal UnityEngine.Vector3 position;
        internal UnityEngine.Vector3 direction;
        internal ChampionMount owner;

        public NAttackPandaGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, ChampionMount self_)
        {
            this.position = mPos;
            this.direction = tDir;
            this.owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new ChampionMount.NAttackPandaGenerator.NAttackPandaEnumerator(this.position, this.direction, this.owner);
        }

        [Serializable]
        internal sealed class NAttackPandaEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// hitCount carries the number of finished strikes between resumes, so state 3 runs
            /// twice before state 4.
            /// </summary>
            internal int hitCount;
            internal int layerMask;
            internal UnityScript.Lang.Array targets;
            internal UnityEngine.GameObject target;
            internal UnityEngine.Vector3 hitPoint;
            internal System.Collections.IEnumerator targetEnumerator;
            internal UnityEngine.Vector3 position;
            internal UnityEngine.Vector3 direction;
            internal ChampionMount owner;

            public NAttackPandaEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, ChampionMount self_)
            {
                this.position = mPos;
                this.direction = tDir;
                this.owner = self_;
            }

            /// <summary>
            /// Timeline: sound and voice at 0.5 s, strikes at 0.7 s and 0.9 s, and a standby
            /// attempt at 1.3 s, inside the 2 s timeout set on entry.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        if (this.owner.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        // The attack sound ignores the pvoice preference and always plays at full
                        // volume. Only the voice below depends on the setting and on ownership.
                        if (!(bool)this.owner.pandaNAttackSound)
                        {
                            this.owner.pandaNAttackSound = Resources.Load("GameAssets/Characters/Mounts/PvpMount/Sounds/panda_nAttack", typeof(UnityEngine.AudioClip)) as UnityEngine.AudioClip;
                        }
                        if (this.owner.pandaNAttackSound)
                        {
                            this.owner.audio.PlayOneShot(this.owner.pandaNAttackSound, 1f);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("Missing panda_nAttackFx sounds");
                        }
                        if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            // Voice rule as before: own mount, or mGameType above 4 with
                            // Game.mTeam equal to mOriginalLayer minus 7.
                            if (this.owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == this.owner.mChar.mOriginalLayer - 7)
                            {
                                if (!(bool)this.owner.pandaNAttack1Voice)
                                {
                                    this.owner.pandaNAttack1Voice = Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/nAttack1", typeof(UnityEngine.AudioClip)) as UnityEngine.AudioClip;
                                }
                                if (this.owner.pandaNAttack1Voice)
                                {
                                    this.owner.audio.PlayOneShot(this.owner.pandaNAttack1Voice, !this.owner.mChar.isMine ? 0.75f : 1f);
                                }
                                else
                                {
                                    UnityEngine.Debug.LogError("Cannot find panda_nAttack_vc voice");
                                }
                            }
                        }
                        // The counter starts at 0, so this expression always picks state 3 after
                        // 0.2 s. The same expression after each strike decides whether to strike
                        // again or recover.
                        this.hitCount = 0;
                        return this.hitCount < 2 ? Yield(3, new UnityEngine.WaitForSeconds(0.2f)) : Yield(4, new UnityEngine.WaitForSeconds(0.4f));
                    case 3:
                        if (this.owner.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        if (this.owner.mChar.isMine)
                        {
                            this.layerMask = 130816 - (1 << this.owner.gameObject.layer);
                            // Same box as the wolf's normal attack: sizes 1, 1, 3, 3 ahead of the
                            // mount, searched afresh on each strike.
                            this.targets = Damage.FindRecTarget(this.owner.transform.position, this.owner.transform.forward, 1f, 1f, 3f, 3f, this.layerMask);
                            this.targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.targets);
                            while (this.targetEnumerator.MoveNext())
                            {
                                object mc = this.targetEnumerator.Current;
                                if (!(mc is UnityEngine.GameObject))
                                {
                                    mc = RuntimeServices.Coerce(mc, typeof(UnityEngine.GameObject));
                                }
                                this.target = (UnityEngine.GameObject)mc;
                                // Full atk with a 0.3 push along forward. Hit effects and the
                                // event follow only when hit returns non-zero.
                                if (this.owner.mChar.hit(1, this.target, this.owner.mChar.atk, 1, 0, 0.3f * this.owner.transform.forward) != 0)
                                {
                                    // Hit point on the target's bounds nearest a spot 2 units
                                    // above the mount.
                                    this.hitPoint = this.target.collider.ClosestPointOnBounds(this.owner.transform.position + 2f * UnityEngine.Vector3.up);
                                    UnityScript.Lang.UnityRuntimeServices.Update(this.targetEnumerator, this.target);
                                    this.owner.RPC_nAttack_panda_hit(this.hitPoint, this.owner.transform.forward, 0);
                                    this.owner.ActionEvent("RPC_nAttack_panda_hit", this.hitPoint, this.owner.transform.forward, 0);
                                }
                            }
                        }
                        // After the first strike hitCount is 1, which loops back to state 3 after
                        // 0.2 s. After the second it is 2, which leads to state 4 after 0.4 s.
                        this.hitCount++;
                        return this.hitCount < 2 ? Yield(3, new UnityEngine.WaitForSeconds(0.2f)) : Yield(4, new UnityEngine.WaitForSeconds(0.4f));
                    case 4:
                        // Resets only while this nAttack is still current. A copy not owned by
                        // this client keeps its current pose as its network targets.
                        if (this.owner.mChar.actionState == "attack" && this.owner.mChar.myCommand == "nAttack")
                        {
                            this.owner.mChar.actionState = "standby";
                            this.owner.mChar.actionTime = UnityEngine.Time.time;
                            this.owner.mChar.myCommand = "none";
                            if (!this.owner.mChar.isMine)
                            {
                                this.owner.mChar.nPosition = this.owner.transform.position;
                                this.owner.mChar.oPosition = this.owner.transform.position;
                                this.owner.mChar.nDirection = this.owner.transform.forward;
                            }
                        }
                        this.YieldDefault(1);
                        return false;
                    default:
                        // Entry: the same setup as standAndAttack, but with a 2 s timeout and a
                        // 0.5 s wait before the sound.
                        this.owner.mChar.actionState = "attack";
                        this.owner.mChar.actionTime = UnityEngine.Time.time;
                        this.owner.mChar.myCommand = "nAttack";
                        this.owner.mChar.addTimeOut("nAttack", 2f);
                        this.owner.transform.position = this.position;
                        this.owner.transform.LookAt(this.position + Math.vFlat(this.direction));
                        this.owner.animation.CrossFade("nAttack", 0.2f);
                        this.owner.animation.wrapMode = UnityEngine.WrapMode.Once;
                        this.owner.mChar.vMovement = this.owner.transform.forward;
                        this.owner.mChar.moveSpeed = 0f;
                        return Yield(2, new UnityEngine.WaitForSeconds(0.5f));
                }
            }
        }
    }

    [Serializable]
    internal sealed class RAttackPandaGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal UnityEngine.Vector3 position;
        internal UnityEngine.Vector3 direction;
        internal ChampionMount owner;

        public RAttackPandaGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, ChampionMount self_)
        {
            this.position = mPos;
            this.direction = tDir;
            this.owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new ChampionMount.RAttackPandaGenerator.RAttackPandaEnumerator(this.position, this.direction, this.owner);
        }

        [Serializable]
        internal sealed class RAttackPandaEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// hitCount counts finished area passes across resumes. Two passes run before recovery.
            /// </summary>
            internal int hitCount;
            internal int layerMask;
            internal UnityScript.Lang.Array targets;
            internal UnityEngine.GameObject target;
            internal System.Collections.IEnumerator targetEnumerator;
            internal UnityEngine.Vector3 position;
            internal UnityEngine.Vector3 direction;
            internal ChampionMount owner;

            public RAttackPandaEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, ChampionMount self_)
            {
                this.position = mPos;
                this.direction = tDir;
                this.owner = self_;
            }

            /// <summary>
            /// Timeline: voice at the start, effect at 0.3 s, area hits at 0.5 s and 0.7 s, and a
            /// standby attempt at 1.0 s.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        if (this.owner.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        if (!(bool)this.owner.pandaRAttackPrefab)
                        {
                            this.owner.pandaRAttackPrefab = Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/panda_rAttack", typeof(UnityEngine.GameObject)) as UnityEngine.GameObject;
                        }
                        if (this.owner.pandaRAttackPrefab)
                        {
                            this.owner.mChar.createEffect(this.owner.pandaRAttackPrefab, this.owner.transform.position, this.owner.transform.rotation);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("Cannot find panda_rAttack effect");
                        }
                        // The counter starts at 0, so the first wait always leads to state 3.
                        this.hitCount = 0;
                        return this.hitCount < 2 ? Yield(3, new UnityEngine.WaitForSeconds(0.2f)) : Yield(4, new UnityEngine.WaitForSeconds(0.3f));
                    case 3:
                        if (this.owner.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        if (this.owner.mChar.isMine)
                        {
                            this.layerMask = 130816 - (1 << this.owner.gameObject.layer);
                            // Area search around the mount, given 6 and 3 with the fixed mask less
                            // the mount's own layer bit.
                            this.targets = Damage.FindAreaTarget(this.owner.transform.position, 6f, 3f, this.layerMask);
                            this.targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.targets);
                            while (this.targetEnumerator.MoveNext())
                            {
                                object mc = this.targetEnumerator.Current;
                                if (!(mc is UnityEngine.GameObject))
                                {
                                    mc = RuntimeServices.Coerce(mc, typeof(UnityEngine.GameObject));
                                }
                                this.target = (UnityEngine.GameObject)mc;
                                // The result of hit is not checked, and no hit handler or event
                                // follows. Each pass just deals full atk to everything the search
                                // returns, so a target that stays inside takes two hits.
                                this.owner.mChar.hit(1, this.target, this.owner.mChar.atk, 1, 0, UnityEngine.Vector3.zero);
                                UnityScript.Lang.UnityRuntimeServices.Update(this.targetEnumerator, this.target);
                            }
                        }
                        // After two passes the 0.3 s recovery wait leads to state 4.
                        this.hitCount++;
                        return this.hitCount < 2 ? Yield(3, new UnityEngine.WaitForSeconds(0.2f)) : Yield(4, new UnityEngine.WaitForSeconds(0.3f));
                    case 4:
                        // Resets only while the "rAttack" command is still current.
                        if (this.owner.mChar.actionState == "attack" && this.owner.mChar.myCommand == "rAttack")
                        {
                            this.owner.mChar.actionState = "standby";
                            this.owner.mChar.actionTime = UnityEngine.Time.time;
                            this.owner.mChar.myCommand = "none";
                            if (!this.owner.mChar.isMine)
                            {
                                this.owner.mChar.nPosition = this.owner.transform.position;
                                this.owner.mChar.oPosition = this.owner.transform.position;
                                this.owner.mChar.nDirection = this.owner.transform.forward;
                            }
                        }
                        this.YieldDefault(1);
                        return false;
                    default:
                        // Entry: moveSpeed 9 keeps the mount moving forward, and the timeout is
                        // keyed "nAttack".
                        this.owner.mChar.actionState = "attack";
                        this.owner.mChar.actionTime = UnityEngine.Time.time;
                        this.owner.mChar.myCommand = "rAttack";
                        this.owner.mChar.addTimeOut("nAttack", 1.5f);
                        this.owner.transform.position = this.position;
                        this.owner.transform.LookAt(this.position + Math.vFlat(this.direction));
                        this.owner.animation.CrossFade("rAttack", 0.2f);
                        this.owner.animation.wrapMode = UnityEngine.WrapMode.Once;
                        this.owner.mChar.vMovement = this.owner.transform.forward;
                        this.owner.mChar.moveSpeed = 9f;
                        // Here the voice plays immediately on entry rather than after the first
                        // wait.
                        if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            if (this.owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == this.owner.mChar.mOriginalLayer - 7)
                            {
                                if (!(bool)this.owner.pandaNAttack3Voice)
                                {
                                    this.owner.pandaNAttack3Voice = Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/nAttack3", typeof(UnityEngine.AudioClip)) as UnityEngine.AudioClip;
                                }
                                if (this.owner.pandaNAttack3Voice)
                                {
                                    this.owner.audio.PlayOneShot(this.owner.pandaNAttack3Voice, !this.owner.mChar.isMine ? 0.75f : 1f);
                                }
                                else
                                {
                                    UnityEngine.Debug.LogError("Cannot find panda_rAttack_vc voice");
                                }
                            }
                        }
                        // The effect appears after 0.3 s.
                        return Yield(2, new UnityEngine.WaitForSeconds(0.3f));
                }
            }
        }
    }

    [Serializable]
    internal sealed class NAttackWhaleGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal UnityEngine.Vector3 position;
        internal UnityEngine.Vector3 direction;
        internal ChampionMount owner;

        public NAttackWhaleGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, ChampionMount self_)
        {
            this.position = mPos;
            this.direction = tDir;
            this.owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new ChampionMount.NAttackWhaleGenerator.NAttackWhaleEnumerator(this.position, this.direction, this.owner);
        }

        [Serializable]
        internal sealed class NAttackWhaleEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int layerMask;
            internal UnityScript.Lang.Array targets;
            internal UnityEngine.GameObject target;
            internal UnityEngine.Vector3 hitPoint;
            internal System.Collections.IEnumerator targetEnumerator;
            internal UnityEngine.Vector3 position;
            internal UnityEngine.Vector3 direction;
            internal ChampionMount owner;

            public NAttackWhaleEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, ChampionMount self_)
            {
                this.position = mPos;
                this.direction = tDir;
                this.owner = self_;
            }

            /// <summary>
            /// Timeline: voice and effect at 0.4 s, one strike at 0.6 s and a standby attempt at
            /// 0.8 s.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        if (this.owner.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        // Voice rule as before: own mount, or mGameType above 4 with Game.mTeam
                        // equal to mOriginalLayer minus 7.
                        if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            if (this.owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == this.owner.mChar.mOriginalLayer - 7)
                            {
                                if (!(bool)this.owner.whaleNAttack1Voice)
                                {
                                    this.owner.whaleNAttack1Voice = Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/nAttack1", typeof(UnityEngine.AudioClip)) as UnityEngine.AudioClip;
                                }
                                if (this.owner.whaleNAttack1Voice)
                                {
                                    this.owner.audio.PlayOneShot(this.owner.whaleNAttack1Voice, !this.owner.mChar.isMine ? 0.75f : 1f);
                                }
                                else
                                {
                                    UnityEngine.Debug.LogError("Cannot find whale_nAttack voice");
                                }
                            }
                        }
                        // The effect is spawned in the same resume as the voice, after the state
                        // check.
                        if (!(bool)this.owner.whaleNAttackPrefab)
                        {
                            this.owner.whaleNAttackPrefab = Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/whale_nAttack", typeof(UnityEngine.GameObject)) as UnityEngine.GameObject;
                        }
                        if (this.owner.whaleNAttackPrefab)
                        {
                            this.owner.mChar.createEffect(this.owner.whaleNAttackPrefab, this.owner.transform.position, this.owner.transform.rotation);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("Cannot find whale_nAttack effect");
                        }
                        return Yield(3, new UnityEngine.WaitForSeconds(0.2f));
                    case 3:
                        if (this.owner.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        if (this.owner.mChar.isMine)
                        {
                            this.layerMask = 130816 - (1 << this.owner.gameObject.layer);
                            // Box search with sizes 4, 3, 4, 4 ahead of the mount, the widest of
                            // the normal attacks here.
                            this.targets = Damage.FindRecTarget(this.owner.transform.position, this.owner.transform.forward, 4f, 3f, 4f, 4f, this.layerMask);
                            this.targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.targets);
                            while (this.targetEnumerator.MoveNext())
                            {
                                object mc = this.targetEnumerator.Current;
                                if (!(mc is UnityEngine.GameObject))
                                {
                                    mc = RuntimeServices.Coerce(mc, typeof(UnityEngine.GameObject));
                                }
                                this.target = (UnityEngine.GameObject)mc;
                                // Full atk, with a push of 0.5 along the direction from the mount
                                // to each target, so targets are pushed outward from the mount. A
                                // target at the mount's exact position gets no push, because
                                // normalized returns a zero vector for a zero-length input. The
                                // first argument is 24.
                                if (this.owner.mChar.hit(24, this.target, this.owner.mChar.atk, 1, 0, 0.5f * (this.target.transform.position - this.owner.transform.position).normalized) != 0)
                                {
                                    // Hit point on the target's bounds nearest a spot 2 units
                                    // above the mount.
                                    this.hitPoint = this.target.collider.ClosestPointOnBounds(this.owner.transform.position + 2f * UnityEngine.Vector3.up);
                                    UnityScript.Lang.UnityRuntimeServices.Update(this.targetEnumerator, this.target);
                                    this.owner.RPC_nAttack_whale_hit(this.hitPoint, this.owner.transform.forward, 0);
                                    this.owner.ActionEvent("RPC_nAttack_whale_hit", this.hitPoint, this.owner.transform.forward, 0);
                                }
                            }
                        }
                        // Recovery of 0.2 s before the standby attempt.
                        return Yield(4, new UnityEngine.WaitForSeconds(0.2f));
                    case 4:
                        if (this.owner.mChar.actionState == "attack" && this.owner.mChar.myCommand == "nAttack")
                        {
                            this.owner.mChar.actionState = "standby";
                            this.owner.mChar.actionTime = UnityEngine.Time.time;
                            this.owner.mChar.myCommand = "none";
                            if (!this.owner.mChar.isMine)
                            {
                                this.owner.mChar.nPosition = this.owner.transform.position;
                                this.owner.mChar.oPosition = this.owner.transform.position;
                                this.owner.mChar.nDirection = this.owner.transform.forward;
                            }
                        }
                        this.YieldDefault(1);
                        return false;
                    default:
                        // Entry: the same setup as standAndAttack, with a 0.4 s wait before the
                        // voice and effect.
                        this.owner.mChar.actionState = "attack";
                        this.owner.mChar.actionTime = UnityEngine.Time.time;
                        this.owner.mChar.myCommand = "nAttack";
                        this.owner.mChar.addTimeOut("nAttack", 1.5f);
                        this.owner.transform.position = this.position;
                        this.owner.transform.LookAt(this.position + Math.vFlat(this.direction));
                        this.owner.animation.CrossFade("nAttack", 0.2f);
                        this.owner.animation.wrapMode = UnityEngine.WrapMode.Once;
                        this.owner.mChar.vMovement = this.owner.transform.forward;
                        this.owner.mChar.moveSpeed = 0f;
                        return Yield(2, new UnityEngine.WaitForSeconds(0.4f));
                }
            }
        }
    }

    [Serializable]
    internal sealed class RAttackWhaleGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal UnityEngine.Vector3 position;
        internal UnityEngine.Vector3 direction;
        internal ChampionMount owner;

        public RAttackWhaleGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, ChampionMount self_)
        {
            this.position = mPos;
            this.direction = tDir;
            this.owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new ChampionMount.RAttackWhaleGenerator.RAttackWhaleEnumerator(this.position, this.direction, this.owner);
        }

        [Serializable]
        internal sealed class RAttackWhaleEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int layerMask;
            internal UnityScript.Lang.Array targets;
            internal UnityEngine.GameObject target;
            internal UnityEngine.Vector3 hitPoint;
            internal System.Collections.IEnumerator targetEnumerator;
            internal UnityEngine.Vector3 position;
            internal UnityEngine.Vector3 direction;
            internal ChampionMount owner;

            public RAttackWhaleEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, ChampionMount self_)
            {
                this.position = mPos;
                this.direction = tDir;
                this.owner = self_;
            }

            /// <summary>
            /// Timeline: voice at the start, effect at 0.5 s, one strike at 0.6 s and a standby
            /// attempt at 0.8 s.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        if (this.owner.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        if (!(bool)this.owner.whaleRAttackPrefab)
                        {
                            this.owner.whaleRAttackPrefab = Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/whale_rAttack", typeof(UnityEngine.GameObject)) as UnityEngine.GameObject;
                        }
                        if (this.owner.whaleRAttackPrefab)
                        {
                            this.owner.mChar.createEffect(this.owner.whaleRAttackPrefab, this.owner.transform.position, this.owner.transform.rotation);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("Cannot find whale_rAttack effect");
                        }
                        // The strike follows the effect by only 0.1 s.
                        return Yield(3, new UnityEngine.WaitForSeconds(0.1f));
                    case 3:
                        if (this.owner.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        if (this.owner.mChar.isMine)
                        {
                            this.layerMask = 130816 - (1 << this.owner.gameObject.layer);
                            // The box origin is moved one unit to the mount's right, since
                            // transform.right has length 1. Its sizes are 1.5, 1.5, 8 and 4 ahead
                            // of the mount.
                            this.targets = Damage.FindRecTarget(this.owner.transform.position + this.owner.transform.right, this.owner.transform.forward, 1.5f, 1.5f, 8f, 4f, this.layerMask);
                            this.targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.targets);
                            while (this.targetEnumerator.MoveNext())
                            {
                                object mc = this.targetEnumerator.Current;
                                if (!(mc is UnityEngine.GameObject))
                                {
                                    mc = RuntimeServices.Coerce(mc, typeof(UnityEngine.GameObject));
                                }
                                this.target = (UnityEngine.GameObject)mc;
                                // Damage is 2.2 x atk, truncated: for example, atk 12 gives 26.4,
                                // which becomes 26. The push is the full unit forward vector.
                                if (this.owner.mChar.hit(2, this.target, (int)(2.2f * this.owner.mChar.atk), 1, 0, this.owner.transform.forward) != 0)
                                {
                                    this.hitPoint = this.target.collider.ClosestPointOnBounds(this.owner.transform.position + 2f * UnityEngine.Vector3.up);
                                    UnityScript.Lang.UnityRuntimeServices.Update(this.targetEnumerator, this.target);
                                    // These hits reuse the bison normal attack's hit handler and
                                    // event name.
                                    this.owner.RPC_nAttack_bison_hit(this.hitPoint, this.owner.transform.forward, 0);
                                    this.owner.ActionEvent("RPC_nAttack_bison_hit", this.hitPoint, this.owner.transform.forward, 0);
                                }
                            }
                        }
                        return Yield(4, new UnityEngine.WaitForSeconds(0.2f));
                    case 4:
                        // Resets only while the "rAttack" command is still current.
                        if (this.owner.mChar.actionState == "attack" && this.owner.mChar.myCommand == "rAttack")
                        {
                            this.owner.mChar.actionState = "standby";
                            this.owner.mChar.actionTime = UnityEngine.Time.time;
                            this.owner.mChar.myCommand = "none";
                            if (!this.owner.mChar.isMine)
                            {
                                this.owner.mChar.nPosition = this.owner.transform.position;
                                this.owner.mChar.oPosition = this.owner.transform.position;
                                this.owner.mChar.nDirection = this.owner.transform.forward;
                            }
                        }
                        this.YieldDefault(1);
                        return false;
                    default:
                        // Entry: moveSpeed 9 keeps the mount moving forward during the 0.5 s
                        // before the effect. The timeout is keyed "nAttack".
                        this.owner.mChar.actionState = "attack";
                        this.owner.mChar.actionTime = UnityEngine.Time.time;
                        this.owner.mChar.myCommand = "rAttack";
                        this.owner.mChar.addTimeOut("nAttack", 1.5f);
                        this.owner.transform.position = this.position;
                        this.owner.transform.LookAt(this.position + Math.vFlat(this.direction));
                        this.owner.animation.CrossFade("rAttack", 0.2f);
                        this.owner.animation.wrapMode = UnityEngine.WrapMode.Once;
                        this.owner.mChar.vMovement = this.owner.transform.forward;
                        this.owner.mChar.moveSpeed = 9f;
                        // The voice plays immediately on entry, before the first wait.
                        if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            if (this.owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == this.owner.mChar.mOriginalLayer - 7)
                            {
                                if (!(bool)this.owner.whaleNAttack3Voice)
                                {
                                    this.owner.whaleNAttack3Voice = Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/nAttack3", typeof(UnityEngine.AudioClip)) as UnityEngine.AudioClip;
                                }
                                if (this.owner.whaleNAttack3Voice)
                                {
                                    this.owner.audio.PlayOneShot(this.owner.whaleNAttack3Voice, !this.owner.mChar.isMine ? 0.75f : 1f);
                                }
                                else
                                {
                                    UnityEngine.Debug.LogError("Cannot find whale_rAttack voice");
                                }
                            }
                        }
                        return Yield(2, new UnityEngine.WaitForSeconds(0.5f));
                }
            }
        }
    }

    [Serializable]
    internal sealed partial class NAttackCatGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        /// <summary>
        /// The constructor stores mPos in akrx, tDir in akry and the mount in akrz.
        /// </summary>
        internal UnityEngine.Vector3 akrx;
        internal UnityEngine.Vector3 akry;
        internal ChampionMount akrz;

        public NAttackCatGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, ChampionMount self_)
        {
            this.akrx = mPos;
            this.akry = tDir;
            this.akrz = self_;
        }
    }
}
