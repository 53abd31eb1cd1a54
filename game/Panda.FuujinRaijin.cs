/*
 * Drives the Panda hero's combo-link, fuujinKen, raijinKen and raijinKen-hit moves as hand-written
 * Boo generator state machines that Unity runs as coroutines, plus an enumerator that steps
 * through Support_X. Each routine class stores its constructor arguments and gives copies to a new
 * enumerator from GetEnumerator. That enumerator's MoveNext switches on _state, does one step, and
 * returns Yield(next, WaitForSeconds), so the matching case runs after the wait. The three move
 * routines mark mChar as attacking with their own command string, and later steps stop when
 * another action has replaced it. Area hits and the combo buff run only when mChar.isMine, while
 * animations, effects and voices run on every client.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

public partial class Panda : MonoBehaviour
{
    internal sealed partial class ComboLinkRoutine : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class ComboEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Runs the combo link as three timed steps: the default case starts it, case 2 applies
            /// the buff 0.4 s later, and case 3 returns to standby after another 0.4 s. Case 1 is
            /// the finished state.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // Ends the coroutine if actionState or myCommand changed during the wait,
                        // so an interrupted combo link neither adds the buff nor resets the
                        // character.
                        if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "comboLink")
                            return false;
                        // Only the owning client calls RPC_AddStatus with nComboCount, so clients
                        // playing the move for a remote character do not add the buff themselves.
                        if (self_.mChar.isMine)
                            self_.mChar.RPC_AddStatus("atkUp", 5, self_.mChar.chaAdjust(6), nComboCount, self_.mChar.ActorNr);
                        // Sent on every client; with nComboCount 3 the text is "ComboLink: +3
                        // combo".
                        Camera.main.SendMessage("newGameMessage", "ComboLink: +" + nComboCount + " combo");
                        return Yield(3, new WaitForSeconds(0.4f));
                    case 3:
                        // Resets only while comboLink is still the active command; if another
                        // action took over, its state is left untouched.
                        if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "comboLink")
                        {
                            self_.mChar.moveSpeed = 0f;
                            self_.mChar.actionState = "standby";
                            self_.mChar.actionTime = Time.time;
                            self_.mChar.myCommand = "none";
                            // For a character controlled elsewhere, nPosition, oPosition and
                            // nDirection are set to the transform's current position and facing,
                            // so they match where the move left the model.
                            if (!self_.mChar.isMine)
                            {
                                self_.mChar.nPosition = self_.transform_0.position;
                                self_.mChar.oPosition = self_.transform_0.position;
                                self_.mChar.nDirection = self_.transform_0.forward;
                            }
                        }

                        // YieldDefault(1) parks the enumerator in case 1, which returns false on
                        // any further MoveNext.
                        YieldDefault(1);
                        return false;
                    default:
                        // First call (state 0): marks the character as attacking with command
                        // "comboLink" and registers a timeout of agiAdjust(240f). The later cases
                        // test these two strings to confirm the move is still running.
                        self_.mChar.actionState = "attack";
                        self_.mChar.actionTime = Time.time;
                        self_.mChar.myCommand = "comboLink";
                        self_.mChar.addTimeOut("comboLink", self_.mChar.agiAdjust(240f));
                        // Snaps to the given start position and faces along tDir passed through
                        // Math.vFlat, so every client starts the move from the same pose.
                        self_.transform_0.position = mPos;
                        self_.transform_0.LookAt(mPos + Math.vFlat(tDir));
                        self_.PlayAnimation("comboLink", 0.2f);
                        self_.animation.wrapMode = WrapMode.Once;
                        self_.mChar.vMovement = self_.transform_0.forward;
                        self_.mChar.moveSpeed = 0f;
                        // The prefab is loaded from Resources on first use and cached on the
                        // Panda. If loading fails, the error is logged and the move continues
                        // without the effect.
                        if (!self_.comboLinkRingPrefab)
                            self_.comboLinkRingPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/comboLink_ring");
                        if (self_.comboLinkRingPrefab)
                            self_.mChar.createEffect(self_.comboLinkRingPrefab, self_.transform_0.position, self_.transform_0.rotation);
                        else Debug.LogError("Cannot find comboLink_ring Effect");
                        // Motion blur is added only on the machine whose Game.mPlayer is this
                        // Panda's GameObject.
                        if (self_.gameObject == Game.mPlayer)
                        {
                            cameraEffect = Camera.main.gameObject.GetComponent<CameraEffect>();
                            cameraEffect.AddMotionBlur(4f, 4f, 4f, new Vector4(0.5f, 0.6f, 0f, 0f), "burstMask", new Vector4(0.2f, 0f, 0.1f, 0.2f));
                        }

                        return Yield(2, new WaitForSeconds(0.4f));
                }
            }
        }
    }

    /// <summary>
    /// Holds the fuujinKen arguments. GetEnumerator builds a new enumerator from them on each call,
    /// so every enumeration starts again from state 0.
    /// </summary>
    [Serializable]
    internal sealed class FuujinKenRoutine : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 startPosition;

        internal Vector3 targetDirection;

        internal Panda owner;

        public FuujinKenRoutine(Vector3 mPos, Vector3 tDir, Panda self_)
        {
            startPosition = mPos;
            targetDirection = tDir;
            owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Panda.FuujinKenRoutine.FuujinKenEnumerator(startPosition, targetDirection, owner);
        }

        [Serializable]
        internal sealed class FuujinKenEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal CameraEffect cameraEffect;

            /// <summary>
            /// Counts damage ticks after the first one of the spin; case 3 resets it to 0 and each
            /// case 4 pass adds one.
            /// </summary>
            internal int spinCount;

            /// <summary>
            /// targetMask through targetEnumerator are scratch values for one damage tick and are
            /// overwritten for every target.
            /// </summary>
            internal int targetMask;

            internal Array areaTargets;

            internal GameObject target;

            internal Vector3 offset;

            internal float sqrDistance;

            internal float damage;

            internal Vector3 pushDirection;

            internal System.Collections.IEnumerator targetEnumerator;

            internal Vector3 startPosition;

            internal Vector3 targetDirection;

            internal Panda owner;

            public FuujinKenEnumerator(Vector3 mPos, Vector3 tDir, Panda self_)
            {
                startPosition = mPos;
                targetDirection = tDir;
                owner = self_;
            }

            /// <summary>
            /// Order of steps: the default case plays fujinKen1 (0.5 s), and case 2 adds the second
            /// ring and blur (0.5 s). Cases 3 and 4 are the spin loop, with one damage tick every
            /// 0.4 s. The finisher goes to case 5, which resets the character.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // Stops silently if the move was interrupted during the opening wait; the
                        // second ring and blur are then skipped.
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "fuujinKen")
                            return false;
                        if (!owner.fuujinKenRing2Prefab)
                            owner.fuujinKenRing2Prefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/fuujinKen_ring2");
                        if (owner.fuujinKenRing2Prefab)
                            owner.mChar.createEffect(owner.fuujinKenRing2Prefab, owner.transform_0.position, owner.transform_0.rotation);
                        else Debug.LogError("Cannot find fuujinKen_ring2 Effect");
                        if (owner.gameObject == Game.mPlayer)
                        {
                            cameraEffect = Camera.main.gameObject.GetComponent<CameraEffect>();
                            cameraEffect.AddMotionBlur(3f, -1f, 6f, new Vector4(0.5f, 0.3f, 0f, 0f), "speedMask", new Vector4(0f, 1f, 7f, 1f));
                        }

                        return Yield(3, new WaitForSeconds(0.5f));
                    case 3:
                    case 4:
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "fuujinKen")
                            return false;
                        // Case 3 is reached only once, so it starts the looping fujinKen2
                        // animation and zeroes the counter. Case 4 is every later tick.
                        if (_state == 3)
                        {
                            owner.PlayAnimation("fujinKen2", 0f);
                            owner.animation.wrapMode = WrapMode.Loop;
                            spinCount = 0;
                        }
                        else
                            spinCount++;

                        // Trace: case 3 leaves spinCount at 0 and each case 4 pass adds one.
                        // Counts 0 through 19 deal damage, which is 20 ticks or about 8 s. On the
                        // 21st pass the count is 20, so fujinKen3 and the third ring play and the
                        // move ends 0.7 s later.
                        if (spinCount >= 20)
                        {
                            owner.PlayAnimation("fujinKen3", 0f);
                            owner.animation.wrapMode = WrapMode.Once;
                            if (!owner.fuujinKenRing3Prefab)
                                owner.fuujinKenRing3Prefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/fuujinKen_ring3");
                            if (owner.fuujinKenRing3Prefab)
                                owner.mChar.createEffect(owner.fuujinKenRing3Prefab, owner.transform_0.position, owner.transform_0.rotation);
                            else Debug.LogError("Cannot find fuujinKen_ring3 Effect");
                            return Yield(5, new WaitForSeconds(0.7f));
                        }

                        // Only the owner searches for and hits targets; other clients just keep
                        // the spin animation running.
                        if (owner.mChar.isMine)
                        {
                            // The search mask is the constant 130816 minus 1 << the owner's
                            // current gameObject.layer, recomputed on every tick.
                            targetMask = 130816 - (1 << owner.gameObject.layer);
                            areaTargets = Damage.FindAreaTarget(owner.transform_0.position, 12f, 9f, targetMask);
                            targetEnumerator = UnityRuntimeServices.GetEnumerator(areaTargets);
                            while (targetEnumerator.MoveNext())
                            {
                                object current = targetEnumerator.Current;
                                // Elements of the UnityScript Array come out as object, so
                                // anything not already a GameObject is coerced through Boo's
                                // runtime before the cast.
                                if (!(current is GameObject))
                                    current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                                target = (GameObject) current;
                                offset = target.transform.position - owner.transform_0.position;
                                UnityRuntimeServices.Update(targetEnumerator, target);
                                sqrDistance = offset.sqrMagnitude;
                                // Damage falls with squared distance. The factor 0.004 * (225 -
                                // sqrDistance) is clamped to [0.25, 1] and multiplied by (atk +
                                // talAdjust(15)). For example, sqrDistance 0 gives 0.9, 100 gives
                                // 0.5, and 200 gives 0.1, which is raised to 0.25. Since
                                // sqrDistance is never negative, the factor tops out at 0.9, and
                                // the (int) cast below truncates the product.
                                damage = Mathf.Clamp(0.004f * (225f - sqrDistance), 0.25f, 1f) * (owner.mChar.atk + owner.mChar.talAdjust(15));
                                pushDirection = Vector3.up;
                                // A target within 2 units (sqrDistance up to 4) is pushed straight
                                // up. A farther one is pushed by half of its flattened offset
                                // reversed, which points from the target back toward the Panda.
                                if (sqrDistance > 4f)
                                    pushDirection = 0.5f * Math.vFlat(-offset);
                                // The hit effect is triggered only when hit returns non-zero and
                                // the target is strictly inside 2 units. A target at exactly
                                // sqrDistance 4 is pushed up but gets no effect.
                                if (owner.mChar.hit(434, target, (int) damage, 0, 0, pushDirection) != 0 && sqrDistance < 4f)
                                {
                                    owner.RPC_fuujinKen_hit(target.transform.position + Vector3.up, owner.transform_0.forward, 0);
                                    UnityRuntimeServices.Update(targetEnumerator, target);
                                    // RPC_fuujinKen_hit was already called locally above;
                                    // ActionEvent is also called with the same method name and
                                    // arguments, but only once PhotonClient is initialized.
                                    if (PhotonClient.IsInitialized())
                                    {
                                        owner.ActionEvent("RPC_fuujinKen_hit", target.transform.position + Vector3.up, owner.transform_0.forward, 0);
                                        UnityRuntimeServices.Update(targetEnumerator, target);
                                    }
                                }
                            }
                        }

                        return Yield(4, new WaitForSeconds(0.4f));
                    case 5:
                        // Same end step as the combo link: the character returns to standby only
                        // if fuujinKen is still the active command.
                        if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "fuujinKen")
                        {
                            owner.mChar.moveSpeed = 0f;
                            owner.mChar.actionState = "standby";
                            owner.mChar.actionTime = Time.time;
                            owner.mChar.myCommand = "none";
                            if (!owner.mChar.isMine)
                            {
                                owner.mChar.nPosition = owner.transform_0.position;
                                owner.mChar.oPosition = owner.transform_0.position;
                                owner.mChar.nDirection = owner.transform_0.forward;
                            }
                        }

                        YieldDefault(1);
                        return false;
                    default:
                        // Start of the move: attack state, command "fuujinKen" and an
                        // agiAdjust(240f) timeout, which the later cases check.
                        owner.mChar.actionState = "attack";
                        owner.mChar.actionTime = Time.time;
                        owner.mChar.myCommand = "fuujinKen";
                        owner.mChar.addTimeOut("fuujinKen", owner.mChar.agiAdjust(240f));
                        owner.transform_0.position = startPosition;
                        owner.transform_0.LookAt(startPosition + Math.vFlat(targetDirection));
                        owner.PlayAnimation("fujinKen1", 0.2f);
                        owner.animation.wrapMode = WrapMode.Once;
                        owner.mChar.vMovement = owner.transform_0.forward;
                        owner.mChar.moveSpeed = 0f;
                        // The "noForce" status coroutine is started on every client, not only the
                        // owner, with arguments 1, 9, 0 and the owner's ActorNr.
                        owner.mChar.StartCoroutine_Auto(owner.mChar.addStatus("noForce", 1, 9, 0, owner.mChar.ActorNr));
                        // A voice plays when the "pvoice" preference is non-zero (default 1) and
                        // the character is local or passes the game-type and team test.
                        // Random.Range(0, 2) returns 0 or 1, so each clip is chosen half the time.
                        // Volume is 1 for the local character and 0.75 for others.
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                            if (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    if (!owner.fuujinKen1Voice)
                                        owner.fuujinKen1Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/fuujinKen1", typeof(AudioClip));
                                    if (owner.fuujinKen1Voice)
                                        owner.audio.PlayOneShot(owner.fuujinKen1Voice, owner.mChar.isMine ? 1f : 0.75f);
                                    else Debug.LogError("Cannot find fuujinKen1 voice");
                                }
                                else
                                {
                                    if (!owner.fuujinKen2Voice)
                                        owner.fuujinKen2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/fuujinKen2", typeof(AudioClip));
                                    if (owner.fuujinKen2Voice)
                                        owner.audio.PlayOneShot(owner.fuujinKen2Voice, owner.mChar.isMine ? 1f : 0.75f);
                                    else Debug.LogError("Cannot find fuujinKen2 voice");
                                }
                        // Same lazy load-and-cache pattern as the other effects, stored in the
                        // QegMxsdpwb field.
                        if (!owner.QegMxsdpwb)
                            owner.QegMxsdpwb = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/fuujinKen_ring1");
                        if (owner.QegMxsdpwb)
                            owner.mChar.createEffect(owner.QegMxsdpwb, owner.transform_0.position, owner.transform_0.rotation);
                        else Debug.LogError("Cannot find fuujinKen_ring1 Effect");
                        return Yield(2, new WaitForSeconds(0.5f));
                }
            }
        }
    }

    /// <summary>
    /// Holds the raijinKen arguments, including the target id, and copies them into a new
    /// enumerator on each GetEnumerator call.
    /// </summary>
    [Serializable]
    internal sealed class RaijinKenRoutine : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 startPosition;

        internal Vector3 targetDirection;

        /// <summary>
        /// Key into PhotonClient.ActorNrList, used to find the target object and passed on
        /// unchanged to RPC_raijinKen_hit.
        /// </summary>
        internal int targetId;

        internal Panda owner;

        public RaijinKenRoutine(Vector3 mPos, Vector3 tDir, int tID, Panda self_)
        {
            startPosition = mPos;
            targetDirection = tDir;
            targetId = tID;
            owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Panda.RaijinKenRoutine.RaijinKenEnumerator(startPosition, targetDirection, targetId, owner);
        }

        [Serializable]
        internal sealed class RaijinKenEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Resolved once in case 2. If it is null, the Panda neither turns toward a target nor
            /// starts the hit.
            /// </summary>
            internal GameObject targetObject;

            internal Vector3 hitDirection;

            internal Vector3 hitPosition;

            internal Vector3 startPosition;

            internal Vector3 targetDirection;

            internal int targetId;

            internal Panda owner;

            public RaijinKenEnumerator(Vector3 mPos, Vector3 tDir, int tID, Panda self_)
            {
                startPosition = mPos;
                targetDirection = tDir;
                targetId = tID;
                owner = self_;
            }

            /// <summary>
            /// Order of steps: default plays cAttack1 (0.7 s), and cases 2 and 3 track the target
            /// frame by frame. After 5 s the strike wind-up plays (0.5 s). Case 4 launches the hit
            /// (1.2 s), case 5 plays raijinKen2 (0.8 s), and case 6 resets.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                    case 3:
                        // Only the first pass (state 2) checks for interruption, starts the
                        // looping cAttack2 animation and looks up the target. Later passes arrive
                        // as state 3.
                        if (_state == 2)
                        {
                            if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "raijinKen")
                                return false;
                            owner.PlayAnimation("cAttack2", 0f);
                            owner.animation.wrapMode = WrapMode.Loop;
                            // The entry is coerced to GameObject through Boo's runtime when it is
                            // not one already.
                            object found = PhotonClient.ActorNrList[targetId];
                            if (!(found is GameObject))
                                found = Boo.Lang.Runtime.RuntimeServices.Coerce(found, typeof(GameObject));
                            targetObject = (GameObject) found;
                        }

                        // Tracking ends once 5 s have passed since the actionTime set in the
                        // default case; after the 0.7 s opening wait, that leaves about 4.3 s of
                        // tracking. The step then faces forward, stops, plays raijinKen1 with the
                        // second ring and a voice, and waits 0.5 s before the strike.
                        if (!(Time.time < owner.mChar.actionTime + 5f))
                        {
                            owner.mChar.vMovement = owner.transform_0.forward;
                            owner.mChar.moveSpeed = 0f;
                            owner.PlayAnimation("raijinKen1", 0f);
                            owner.animation.wrapMode = WrapMode.Once;
                            if (!owner.raijinKenRing2Prefab)
                                owner.raijinKenRing2Prefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/raijinKen_ring2", typeof(GameObject));
                            if (owner.raijinKenRing2Prefab)
                                owner.mChar.createEffect(owner.raijinKenRing2Prefab, owner.transform_0.position, owner.transform_0.rotation);
                            else Debug.LogError("Cannot find raijinKen_ring2 Effect");
                            if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                                if (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
                                {
                                    if (!owner.nAttack3Voice)
                                        owner.nAttack3Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/nAttack3", typeof(AudioClip));
                                    if (owner.nAttack3Voice)
                                        owner.audio.PlayOneShot(owner.nAttack3Voice, owner.mChar.isMine ? 1f : 0.75f);
                                    else Debug.LogError("Cannot find nAttack3 voice");
                                }
                            return Yield(4, new WaitForSeconds(0.5f));
                        }

                        // Until then, the Panda turns each frame toward the target at its own
                        // height via Math.cFlat. YieldDefault(3) yields with no wait, so case 3
                        // runs again on the next frame.
                        if (targetObject)
                            owner.transform_0.LookAt(Math.cFlat(targetObject.transform.position, owner.transform_0.position.y));
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "raijinKen")
                            return false;
                        return YieldDefault(3);
                    case 4:
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "raijinKen")
                            return false;
                        // The "hide" status coroutine starts on every client, whether or not a
                        // target was found.
                        owner.mChar.StartCoroutine_Auto(owner.mChar.addStatus("hide", 1, 1, 0, owner.mChar.ActorNr));
                        if (owner.mChar.isMine && targetObject != null)
                        {
                            // The strike point is pulled back from the target's collider center
                            // toward the Panda by the collider's x extent. For example, center
                            // (10, 1, 0), extents.x 0.5 and direction (1, 0, 0) give (9.5, 1, 0).
                            hitDirection = Math.vFlat(targetObject.transform.position - owner.transform.position).normalized;
                            hitPosition = targetObject.collider.bounds.center - targetObject.collider.bounds.extents.x * hitDirection;
                            // The owner starts RPC_raijinKen_hit locally as a coroutine and, when
                            // PhotonClient is initialized, also passes the same arguments to
                            // ActionEvent.
                            owner.StartCoroutine_Auto(owner.RPC_raijinKen_hit(hitPosition, hitDirection, targetId));
                            if (PhotonClient.IsInitialized())
                                owner.ActionEvent("RPC_raijinKen_hit", hitPosition, hitDirection, targetId);
                        }

                        return Yield(5, new WaitForSeconds(1.2f));
                    case 5:
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "raijinKen")
                            return false;
                        owner.mChar.vMovement = owner.transform_0.forward;
                        owner.mChar.moveSpeed = 0f;
                        // Recovery animation after the hit; the character still counts as
                        // attacking until case 6.
                        owner.PlayAnimation("raijinKen2", 0f);
                        owner.animation.wrapMode = WrapMode.Once;
                        return Yield(6, new WaitForSeconds(0.8f));
                    case 6:
                        // Returns to standby only if raijinKen is still the active command, in the
                        // same way as the other moves.
                        if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "raijinKen")
                        {
                            owner.mChar.moveSpeed = 0f;
                            owner.mChar.actionState = "standby";
                            owner.mChar.actionTime = Time.time;
                            owner.mChar.myCommand = "none";
                            if (!owner.mChar.isMine)
                            {
                                owner.mChar.nPosition = owner.transform_0.position;
                                owner.mChar.oPosition = owner.transform_0.position;
                                owner.mChar.nDirection = owner.transform_0.forward;
                            }
                        }

                        YieldDefault(1);
                        return false;
                    default:
                        owner.mChar.actionState = "attack";
                        owner.mChar.actionTime = Time.time;
                        owner.mChar.myCommand = "raijinKen";
                        // RaijinKen's timeout starts from agiAdjust(300f), while the other two
                        // moves use 240f.
                        owner.mChar.addTimeOut("raijinKen", owner.mChar.agiAdjust(300f));
                        owner.transform_0.position = startPosition;
                        owner.transform_0.LookAt(startPosition + Math.vFlat(targetDirection));
                        owner.PlayAnimation("cAttack1", 0f);
                        owner.animation.wrapMode = WrapMode.Once;
                        owner.mChar.vMovement = owner.transform_0.forward;
                        owner.mChar.moveSpeed = 0f;
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                            if (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    if (!owner.raijinKen1Voice)
                                        owner.raijinKen1Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/raijinKen1", typeof(AudioClip));
                                    if (owner.raijinKen1Voice)
                                        owner.audio.PlayOneShot(owner.raijinKen1Voice, owner.mChar.isMine ? 1f : 0.75f);
                                    else Debug.LogError("Cannot find raijinKen voice");
                                }
                                else
                                {
                                    if (!owner.raijinKen2Voice)
                                        owner.raijinKen2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/raijinKen2", typeof(AudioClip));
                                    if (owner.raijinKen2Voice)
                                        owner.audio.PlayOneShot(owner.raijinKen2Voice, owner.mChar.isMine ? 1f : 0.75f);
                                    else Debug.LogError("Cannot find raijinKen2 voice");
                                }
                        if (!owner.raijinKenRing1Prefab)
                            owner.raijinKenRing1Prefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/raijinKen_ring1", typeof(GameObject));
                        if (owner.raijinKenRing1Prefab)
                            owner.mChar.createEffect(owner.raijinKenRing1Prefab, owner.transform_0.position, owner.transform_0.rotation);
                        else Debug.LogError("Cannot find raijinKen_ring1 Effect");
                        return Yield(2, new WaitForSeconds(0.7f));
                }
            }
        }
    }

    /// <summary>
    /// Carries the strike position and direction into a new enumerator on each GetEnumerator call;
    /// the enumerator shows the hit effect, deals area damage and restores the camera.
    /// </summary>
    [Serializable]
    internal sealed class RaijinKenHitRoutine : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 hitPosition;

        internal Vector3 hitDirection;

        internal Panda owner;

        public RaijinKenHitRoutine(Vector3 hitPos, Vector3 hitDir, Panda self_)
        {
            hitPosition = hitPos;
            hitDirection = hitDir;
            owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Panda.RaijinKenHitRoutine.RaijinKenHitEnumerator(hitPosition, hitDirection, owner);
        }

        [Serializable]
        internal sealed class RaijinKenHitEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal GameObject hitEffect;

            internal PlayerCameraControl cameraControl;

            internal Transform effectCamera;

            internal int targetMask;

            internal Array areaTargets;

            internal GameObject target;

            internal System.Collections.IEnumerator targetEnumerator;

            internal CameraEffect cameraEffect;

            internal Vector3 hitPosition;

            internal Vector3 hitDirection;

            internal Panda owner;

            public RaijinKenHitEnumerator(Vector3 hitPos, Vector3 hitDir, Panda self_)
            {
                hitPosition = hitPos;
                hitDirection = hitDir;
                owner = self_;
            }

            /// <summary>
            /// Order of steps: the default case spawns the hit effect and may hand the camera to it
            /// (0.4 s). Case 2 deals area damage and adds a white color ramp (0.4 s), and case 3
            /// gives the camera back.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        if (owner.mChar.isMine)
                        {
                            // Unlike fuujinKen, this mask subtracts 1 << mOriginalLayer rather
                            // than the current gameObject.layer, and the search is centered on
                            // hitPosition instead of the Panda.
                            targetMask = 130816 - (1 << owner.mChar.mOriginalLayer);
                            areaTargets = Damage.FindAreaTarget(hitPosition, 8f, 8f, targetMask);
                            targetEnumerator = UnityRuntimeServices.GetEnumerator(areaTargets);
                            while (targetEnumerator.MoveNext())
                            {
                                object current = targetEnumerator.Current;
                                if (!(current is GameObject))
                                    current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                                target = (GameObject) current;
                                // Every target in range takes the same damage, 4 * atk +
                                // talAdjust(180), with no distance falloff; for example, atk 50
                                // gives 200 plus the talent term.
                                owner.mChar.hit(444, target, 4 * owner.mChar.atk + owner.mChar.talAdjust(180), 60, 0, Vector3.zero);
                                UnityRuntimeServices.Update(targetEnumerator, target);
                            }

                            // The color ramp is added only on the owner's machine, after the hits.
                            cameraEffect = Camera.main.gameObject.GetComponent<CameraEffect>();
                            cameraEffect.AddColorRamp("whiteRamp", "none", 10f, new Vector4(0f, 0.2f, 0f, 0.3f));
                        }

                        return Yield(3, new WaitForSeconds(0.4f));
                    case 3:
                        // Gives the camera back on the owner's machine. This runs even if the
                        // effect camera was never set, and is skipped when no PlayerCameraControl
                        // was found.
                        if (cameraControl && owner.mChar.isMine)
                            cameraControl.resetPlayerCamera();
                        YieldDefault(1);
                        return false;
                    default:
                        // hitEffect is cleared first so that a failed prefab load leaves it null
                        // rather than holding an earlier object.
                        hitEffect = null;
                        cameraControl = Camera.main.GetComponent<PlayerCameraControl>();
                        if (!owner.raijinKenHitPrefab)
                            owner.raijinKenHitPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/raijinKen_hit");
                        if (owner.raijinKenHitPrefab)
                        {
                            // The effect is placed at hitPosition, facing back along hitDirection
                            // toward the Panda. For the owner, its child "Camera/effectCamera"
                            // becomes the camera's special target.
                            hitEffect = owner.mChar.createEffect(owner.raijinKenHitPrefab, hitPosition, Quaternion.LookRotation(-hitDirection));
                            if (hitEffect && owner.mChar.isMine && cameraControl)
                            {
                                effectCamera = hitEffect.transform.Find("Camera/effectCamera");
                                if (effectCamera)
                                    cameraControl.setSpecialTarget(effectCamera.gameObject, 0f);
                                else Debug.LogError("Cannot find effectCamera gameObject");
                            }
                        }
                        else Debug.LogError("Cannot find raijinKen_hit effect");
                        return Yield(2, new WaitForSeconds(0.4f));
                }
            }
        }
    }

    [Serializable]
    internal sealed partial class ObsidianFangRoutine : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// The Panda passed to each new ObsidianFangEnumerator created by GetEnumerator.
        /// </summary>
        internal Panda yil;

        public ObsidianFangRoutine(Panda self_)
        {
            yil = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Panda.ObsidianFangRoutine.ObsidianFangEnumerator(yil);
        }

        [Serializable]
        internal sealed partial class ObsidianFangEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int yim;

            internal CameraEffect yin;

            internal int yio;

            internal Array yip;

            internal int yiq;

            internal GameObject yir;

            internal Vector3 yis;

            internal Vector3 yit;

            internal System.Collections.IEnumerator yiu;

            /// <summary>
            /// The Panda whose Support_X supplies the steps this enumerator runs.
            /// </summary>
            internal Panda yiv;

            public ObsidianFangEnumerator(Panda self_)
            {
                yiv = self_;
            }

            /// <summary>
            /// Inner enumerator created on the first MoveNext and kept for the rest of this
            /// enumeration.
            /// </summary>
            internal System.Collections.IEnumerator yiw;

            // The body of this coroutine is Panda.Support_X (Panda.Support.cs), which does not use its
            // tID; this runs it step by step.
            public override bool MoveNext()
            {
                // Support_X is called only once per enumerator. Each GetEnumerator call makes a
                // new outer enumerator, so every enumeration gets its own inner one.
                if (yiw == null) yiw = yiv.Support_X(0);
                // When the inner enumerator ends, && skips Yield and false is returned. Any value
                // that is not a WaitForSeconds, null included, becomes null through the "as" cast
                // before it is yielded.
                return yiw.MoveNext() && Yield(1, yiw.Current as WaitForSeconds);
            }
        }
    }
}
