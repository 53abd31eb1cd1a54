/*
 * Runs the Sheep hero's seal, repel, reverse, soul-of-arms and purifying-tear skills as Boo-style
 * generator state machines, which are stepped through MoveNext. Each enumerator starts in its
 * default state, claims the shared mChar action fields (actionState, myCommand, actionTime), plays
 * the cast animation and effects, then yields a WaitForSeconds or a one-frame wait until it can
 * hand the action back to "standby". Later states first check that actionState and myCommand still
 * hold this skill's values, so a skill replaced by another command stops without undoing the newer
 * action. Statuses, hits and seal combos are applied only when mChar.isMine, while animation,
 * sound and effects run on every client. Prefabs and voice clips are loaded from Resources on
 * first use and cached on the Sheep instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
using Boo.Lang.Runtime;

public partial class Sheep : MonoBehaviour
{
    internal sealed partial class SealGenerator : GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class SealEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// Seal cast in three timed steps: face and animate, place a seal 0.2 s later, then
            /// release the action 0.3 s after that. _state selects the step, and Yield stores the
            /// next step number and hands the wait to the caller.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    // First step. Unlike the other casts here, it does not require myCommand to be
                    // "cast" beforehand. It takes over the action unconditionally and sets the
                    // seal timeout to agiAdjust of a base of 12.
                    default:
                        self.mChar.actionState = "attack";
                        self.mChar.actionTime = Time.time;
                        self.mChar.myCommand = "seal";
                        self.mChar.addTimeOut("seal", self.mChar.agiAdjust(12f));
                        self.transform_0.position = position;
                        // Faces position plus the vFlat of direction. moveSpeed is zeroed below so
                        // the character stays where it was placed during the cast.
                        self.transform_0.LookAt(position + Math.vFlat(direction));
                        self.PlayAnimation("cast3", 0f);
                        self.animation.wrapMode = WrapMode.Once;
                        self.mChar.vMovement = self.transform_0.forward;
                        self.mChar.moveSpeed = 0f;
                        // Only the owning client calls getFreeCast for this seal at the given
                        // skill level.
                        if (self.mChar.isMine) self.getFreeCast("seal", skillLevel);
                        // The cast flash spawns 1 unit up and 0.7 units forward in the character's
                        // local space, which TransformDirection converts to world space.
                        if (self.castEffect2) self.mChar.createEffect(self.castEffect2, self.transform_0.position + self.transform_0.TransformDirection(0f, 1f, 0.7f), self.transform_0.rotation);
                        return Yield(2, new WaitForSeconds(0.2f));
                    case 2:
                        // Second step, 0.2 s later. If another action or command replaced the seal
                        // during the wait, the routine ends without placing a seal or touching the
                        // newer action.
                        if (self.mChar.actionState != "attack" || self.mChar.myCommand != "seal")
                        {
                            return false;
                        }
                        newSeal = null;
                        // Fallback placement when no ground is hit: one unit in front of the cast
                        // position, oriented to the character's up vector.
                        sealPosition = position + self.transform_0.forward;
                        sealNormal = self.transform_0.up;
                        groundHit = default(RaycastHit);
                        // Casts straight down from 2 units above the spot for 4 units, so ground
                        // from 2 above to 2 below is accepted. The mask 1 << 0 tests only layer 0.
                        if (Physics.Raycast(sealPosition + 2f * Vector3.up, -Vector3.up, out groundHit, 4f, 1 << 0))
                        {
                            sealPosition = groundHit.point;
                            // Vector3.Min caps x and z at 0.2 and y at 1, while negative values
                            // pass unchanged. This limits how far a seal tilts on a slope. For
                            // example, a normal of (0.6, 0.8, 0) becomes (0.2, 0.8, 0);
                            // FromToRotation uses only its direction.
                            sealNormal = Vector3.Min(groundHit.normal, new Vector3(0.2f, 1f, 0.2f));
                        }
                        // Skill level 1 places a red seal, and every other level places a blue
                        // one.
                        if (skillLevel == 1)
                        {
                            if (!self.redSealEffect) self.redSealEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/redSeal", typeof(GameObject));
                            if (self.redSealEffect) newSeal = (GameObject)UnityEngine.Object.Instantiate(self.redSealEffect, sealPosition, Quaternion.FromToRotation(Vector3.up, sealNormal));
                            else Debug.LogError("Cannot find sealOfHeaven Effect");
                        }
                        else
                        {
                            if (!self.blueSealEffect) self.blueSealEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/blueSeal", typeof(GameObject));
                            if (self.blueSealEffect) newSeal = (GameObject)UnityEngine.Object.Instantiate(self.blueSealEffect, sealPosition, Quaternion.FromToRotation(Vector3.up, sealNormal));
                            else Debug.LogError("Cannot find sealOfEarth Effect");
                        }
                        // If neither prefab could be loaded, no seal is added and the slots stay
                        // as they were, but the combo check below still runs on the existing
                        // seals.
                        if (newSeal)
                        {
                            // The object name serves as the seal's color tag, and the combo tests
                            // below compare the three slots by these names.
                            if (skillLevel == 1) newSeal.name = "redSeal";
                            else newSeal.name = "blueSeal";
                            // The prefab must carry an EffectControl, because the result is used
                            // without a null check. The seal's life is chaAdjust of a base of 60.
                            sealControl = (EffectControl)newSeal.GetComponent(typeof(EffectControl));
                            sealControl.life = self.mChar.chaAdjust(60);
                            // firstSeal, secondSeal and thirdSeal form a three-slot queue from
                            // oldest to newest. When all three are alive, the oldest is destroyed,
                            // the others shift down, and the new seal becomes thirdSeal.
                            if (self.firstSeal && self.secondSeal && self.thirdSeal)
                            {
                                UnityEngine.Object.Destroy(self.firstSeal);
                                self.firstSeal = self.secondSeal;
                                self.secondSeal = self.thirdSeal;
                                self.thirdSeal = newSeal;
                            }
                            else
                            {
                                // Close gaps left by expired seals so placement order is kept.
                                if (!self.firstSeal) { self.firstSeal = self.secondSeal; self.secondSeal = self.thirdSeal; self.thirdSeal = null; }
                                // Unity's bool test counts destroyed objects as missing. The
                                // first-slot shift runs twice so that two leading gaps both close:
                                // (null, null, A) becomes (null, A, null) and then (A, null,
                                // null).
                                if (!self.firstSeal) { self.firstSeal = self.secondSeal; self.secondSeal = self.thirdSeal; self.thirdSeal = null; }
                                // A gap in the middle slot is then filled from the third, so (A,
                                // null, B) becomes (A, B, null).
                                if (!self.secondSeal) { self.secondSeal = self.thirdSeal; self.thirdSeal = null; }
                                // The new seal goes into the first empty slot, so with (A, null,
                                // null) it becomes secondSeal.
                                if (!self.firstSeal) self.firstSeal = newSeal;
                                else if (!self.secondSeal) self.secondSeal = newSeal;
                                else self.thirdSeal = newSeal;
                            }
                        }
                        // Combos are decided only on the owning client and only when three live
                        // seals exist. When every name is redSeal or blueSeal, exactly one of the
                        // four tests below matches.
                        if (self.mChar.isMine && self.firstSeal && self.secondSeal && self.thirdSeal)
                        {
                            // The combo spawns at the mean of the three seal positions. For
                            // example, seals at x = 0, 3 and 6 give x = 3.
                            comboCenter = (self.firstSeal.transform.position + self.secondSeal.transform.position + self.thirdSeal.transform.position) / 3f;
                            // Three red seals give combo type 1. Each combo runs locally through
                            // RPC_seal_create and, when PhotonClient is initialized, is also sent
                            // as a matching action event.
                            if (self.firstSeal.name == "redSeal" && self.secondSeal.name == "redSeal" && self.thirdSeal.name == "redSeal")
                            {
                                self.RPC_seal_create(comboCenter, direction, targetId, 1);
                                if (PhotonClient.IsInitialized()) self.ActionEvent("RPC_seal_create1", comboCenter, direction, targetId);
                            }
                            // Three blue seals give combo type 2.
                            if (self.firstSeal.name == "blueSeal" && self.secondSeal.name == "blueSeal" && self.thirdSeal.name == "blueSeal")
                            {
                                self.RPC_seal_create(comboCenter, direction, targetId, 2);
                                if (PhotonClient.IsInitialized()) self.ActionEvent("RPC_seal_create2", comboCenter, direction, targetId);
                            }
                            // Two blue seals and one red, in any order, give type 3. For example,
                            // red, blue, blue matches the last alternative.
                            if (self.firstSeal.name == "blueSeal" && self.secondSeal.name == "blueSeal" && self.thirdSeal.name == "redSeal" || (self.firstSeal.name == "blueSeal" && self.secondSeal.name == "redSeal" && self.thirdSeal.name == "blueSeal" || self.firstSeal.name == "redSeal" && self.secondSeal.name == "blueSeal" && self.thirdSeal.name == "blueSeal"))
                            {
                                self.RPC_seal_create(comboCenter, direction, targetId, 3);
                                if (PhotonClient.IsInitialized()) self.ActionEvent("RPC_seal_create3", comboCenter, direction, targetId);
                            }
                            // Two red seals and one blue, in any order, give type 4.
                            if (self.firstSeal.name == "redSeal" && self.secondSeal.name == "redSeal" && self.thirdSeal.name == "blueSeal" || (self.firstSeal.name == "redSeal" && self.secondSeal.name == "blueSeal" && self.thirdSeal.name == "redSeal" || self.firstSeal.name == "blueSeal" && self.secondSeal.name == "redSeal" && self.thirdSeal.name == "redSeal"))
                            {
                                self.RPC_seal_create(comboCenter, direction, targetId, 4);
                                if (PhotonClient.IsInitialized()) self.ActionEvent("RPC_seal_create4", comboCenter, direction, targetId);
                            }
                        }
                        // Waits another 0.3 s before releasing the action, so the whole seal cast
                        // lasts about 0.5 s.
                        return Yield(3, new WaitForSeconds(0.3f));
                    case 3:
                        // Third step: returns to standby and records the current position as
                        // nPosition, but only if the seal still owns the action.
                        if (self.mChar.actionState == "attack" && self.mChar.myCommand == "seal")
                        {
                            self.mChar.actionState = "standby";
                            self.mChar.actionTime = Time.time;
                            self.mChar.myCommand = "none";
                            self.mChar.nPosition = self.transform_0.position;
                            // Moves to state 1 so any later MoveNext returns false. Its true
                            // result is unused because the routine ends here.
                            YieldDefault(1);
                        }
                        return false;
                    // Finished state.
                    case 1:
                        return false;
                }
            }
        }
    }
    /// <summary>
    /// Holds the target actor number, skill level and owner for a repel cast. Each GetEnumerator
    /// call starts a new RepelCastEnumerator with these values copied in, so every enumeration runs
    /// on its own.
    /// </summary>
    [Serializable]
    internal sealed class RepelCastGenerator : GenericGenerator<WaitForSeconds>
    {
        internal int targetID;
        internal int skillLevel;
        internal Sheep self;

        public RepelCastGenerator(int tID, int sLv, Sheep self_)
        {
            targetID = tID;
            skillLevel = sLv;
            self = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new RepelCastGenerator.RepelCastEnumerator(targetID, skillLevel, self);
        }

        [Serializable]
        internal sealed class RepelCastEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal GameObject target;
            internal CharacterControl targetControl;
            internal int targetID;
            internal int skillLevel;
            internal Sheep self;

            public RepelCastEnumerator(int tID, int sLv, Sheep self_)
            {
                targetID = tID;
                skillLevel = sLv;
                self = self_;
            }

            /// <summary>
            /// Repel cast in two steps: start the action and apply the status, then release the
            /// action 0.5 s later.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        // Precondition: the caller must already have set actionState "attack" with
                        // myCommand "cast"; otherwise the routine ends at once. The command is
                        // then renamed "repel" so that later checks can recognise this skill.
                        if (self.mChar.actionState != "attack" || self.mChar.myCommand != "cast")
                        {
                            return false;
                        }
                        self.mChar.actionState = "attack";
                        self.mChar.actionTime = Time.time;
                        self.mChar.myCommand = "repel";
                        self.PlayAnimation("cast3", 0.2f);
                        self.animation.wrapMode = WrapMode.Once;
                        // A voice line plays only if the pvoice preference is non-zero (default
                        // 1). The caster must also be this client's own character, or the game
                        // type must be above 4 with Game.mTeam equal to mOriginalLayer minus 7.
                        // Random.Range(0, 2) returns 0 or 1, which picks one of two clips with
                        // equal odds.
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7) if (UnityEngine.Random.Range(0, 2) == 0)
                                    {
                                        if (!self.repel1Voice) self.repel1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/repel1", typeof(AudioClip));
                                        // Other players' voices play at 0.75 volume, and the own
                                        // character's plays at full volume.
                                        if (self.repel1Voice) self.audio.PlayOneShot(self.repel1Voice, !self.mChar.isMine ? 0.75f : 1f);
                                        else Debug.LogError("Cannot find repel1 voice");
                                    }
                                    else
                                    {
                                        if (!self.repel2Voice) self.repel2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/repel2", typeof(AudioClip));
                                        if (self.repel2Voice) self.audio.PlayOneShot(self.repel2Voice, !self.mChar.isMine ? 0.75f : 1f);
                                        else Debug.LogError("Cannot find repel2 voice");
                                    }
                        if (self.mChar.isMine) self.getFreeCast("repel", skillLevel);
                        if (self.castEffect2) self.mChar.createEffect(self.castEffect2, self.transform_0.position + self.transform_0.TransformDirection(0f, 1f, 0.7f), self.transform_0.rotation);
                        target = null;
                        targetControl = null;
                        // A targetID of 0 means no target. The cast still animates and waits, but
                        // no status is applied.
                        if (targetID != 0)
                        {
                            // Actor numbers resolve to objects through PhotonClient.ActorNrList.
                            // An entry that is not a GameObject is coerced by the Boo runtime
                            // before the cast.
                            object obj = PhotonClient.ActorNrList[targetID];
                            if (!(obj is GameObject)) obj = RuntimeServices.Coerce(obj, typeof(GameObject));
                            target = (GameObject)obj;
                        }
                        if (target) targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                        // Only the owning client adds the "repel" status, naming itself as the
                        // source by ActorNr. The third argument is chaAdjust of a base of 6.
                        if (targetControl && self.mChar.isMine) targetControl.RPC_AddStatus("repel", skillLevel, self.mChar.chaAdjust(6), 0, self.mChar.ActorNr);
                        return Yield(2, new WaitForSeconds(0.5f));
                    case 2:
                        // Returns to standby only if repel still owns the action. If another
                        // command took over during the 0.5 s wait, that command is left alone.
                        if (self.mChar.actionState == "attack" && self.mChar.myCommand == "repel")
                        {
                            self.mChar.actionState = "standby";
                            self.mChar.actionTime = Time.time;
                            self.mChar.myCommand = "none";
                            self.mChar.nPosition = self.transform_0.position;
                            YieldDefault(1);
                        }
                        return false;
                    case 1:
                        return false;
                }
            }
        }
    }
    /// <summary>
    /// Same structure as the repel cast, except that it renames the command "reverse" and adds the
    /// "reverse" status with chaAdjust of a base of 3 instead of 6.
    /// </summary>
    [Serializable]
    internal sealed class ReverseCastGenerator : GenericGenerator<WaitForSeconds>
    {
        internal int targetID;
        internal int skillLevel;
        internal Sheep self;

        public ReverseCastGenerator(int tID, int sLv, Sheep self_)
        {
            targetID = tID;
            skillLevel = sLv;
            self = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new ReverseCastGenerator.ReverseCastEnumerator(targetID, skillLevel, self);
        }

        [Serializable]
        internal sealed class ReverseCastEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal GameObject target;
            internal CharacterControl targetControl;
            internal int targetID;
            internal int skillLevel;
            internal Sheep self;

            public ReverseCastEnumerator(int tID, int sLv, Sheep self_)
            {
                targetID = tID;
                skillLevel = sLv;
                self = self_;
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        // Same precondition as repel: only a character already in "attack" with
                        // command "cast" proceeds.
                        if (self.mChar.actionState != "attack" || self.mChar.myCommand != "cast")
                        {
                            return false;
                        }
                        self.mChar.actionState = "attack";
                        self.mChar.actionTime = Time.time;
                        self.mChar.myCommand = "reverse";
                        self.PlayAnimation("cast3", 0.2f);
                        self.animation.wrapMode = WrapMode.Once;
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7) if (UnityEngine.Random.Range(0, 2) == 0)
                                    {
                                        if (!self.reverse1Voice) self.reverse1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/reverse1", typeof(AudioClip));
                                        if (self.reverse1Voice) self.audio.PlayOneShot(self.reverse1Voice, !self.mChar.isMine ? 0.75f : 1f);
                                        else Debug.LogError("Cannot find reverse1 voice");
                                    }
                                    else
                                    {
                                        if (!self.reverse2Voice) self.reverse2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/reverse2", typeof(AudioClip));
                                        if (self.reverse2Voice) self.audio.PlayOneShot(self.reverse2Voice, !self.mChar.isMine ? 0.75f : 1f);
                                        else Debug.LogError("Cannot find reverse2 voice");
                                    }
                        if (self.mChar.isMine) self.getFreeCast("reverse", skillLevel);
                        if (self.castEffect2) self.mChar.createEffect(self.castEffect2, self.transform_0.position + self.transform_0.TransformDirection(0f, 1f, 0.7f), self.transform_0.rotation);
                        target = null;
                        targetControl = null;
                        if (targetID != 0)
                        {
                            object obj = PhotonClient.ActorNrList[targetID];
                            if (!(obj is GameObject)) obj = RuntimeServices.Coerce(obj, typeof(GameObject));
                            target = (GameObject)obj;
                        }
                        if (target) targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                        // Only the owning client applies the reverse status.
                        if (targetControl && self.mChar.isMine) targetControl.RPC_AddStatus("reverse", skillLevel, self.mChar.chaAdjust(3), 0, self.mChar.ActorNr);
                        return Yield(2, new WaitForSeconds(0.5f));
                    case 2:
                        // Hands back to standby only if reverse still owns the action after the
                        // 0.5 s wait.
                        if (self.mChar.actionState == "attack" && self.mChar.myCommand == "reverse")
                        {
                            self.mChar.actionState = "standby";
                            self.mChar.actionTime = Time.time;
                            self.mChar.myCommand = "none";
                            self.mChar.nPosition = self.transform_0.position;
                            YieldDefault(1);
                        }
                        return false;
                    case 1:
                        return false;
                }
            }
        }
    }
    /// <summary>
    /// Soul-of-arms enumerates plain objects rather than WaitForSeconds, because it yields a null
    /// wait every frame to drive a time-based hit schedule.
    /// </summary>
    [Serializable]
    internal sealed class SoulOfArmsCastGenerator : GenericGenerator<object>
    {
        internal Vector3 position;
        internal Vector3 direction;
        internal int targetID;
        internal int skillLevel;
        internal Sheep self;

        public SoulOfArmsCastGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Sheep self_)
        {
            position = mPos;
            direction = tDir;
            targetID = tID;
            skillLevel = sLv;
            self = self_;
        }

        public override IEnumerator<object> GetEnumerator()
        {
            return new SoulOfArmsCastGenerator.SoulOfArmsCastEnumerator(position, direction, targetID, skillLevel, self);
        }

        [Serializable]
        internal sealed class SoulOfArmsCastEnumerator : GenericGeneratorEnumerator<object>, IEnumerator
        {
            internal GameObject trailEffect;
            internal GameObject target;
            internal CharacterControl targetControl;
            /// <summary>
            /// Time.time at setup; every hit threshold below is measured from it.
            /// </summary>
            internal float startTime;
            /// <summary>
            /// Number of scheduled hits already done, from 0 to 7. It selects which threshold is
            /// tested next.
            /// </summary>
            internal int hitCount;
            internal int currentHit;
            internal Vector3 position;
            internal Vector3 direction;
            internal int targetID;
            internal int skillLevel;
            internal Sheep self;

            public SoulOfArmsCastEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Sheep self_)
            {
                position = mPos;
                direction = tDir;
                targetID = tID;
                skillLevel = sLv;
                self = self_;
            }

            /// <summary>
            /// State 1 is finished and state 2 is the per-frame loop. Any other state is the first
            /// call, which sets the skill up and then falls into the loop within the same call.
            /// </summary>
            public override bool MoveNext()
            {
                if (_state == 1)
                {
                    return false;
                }
                if (_state != 2)
                {
                    // Same precondition as the other casts: the character must already be in
                    // "attack" with command "cast".
                    if (self.mChar.actionState != "attack" || self.mChar.myCommand != "cast")
                    {
                        return false;
                    }
                    self.mChar.actionState = "attack";
                    self.mChar.actionTime = Time.time;
                    self.mChar.myCommand = "soulOfArms";
                    // Snaps the caster to the given position and turns it toward the cast
                    // direction before the animation starts.
                    self.transform_0.position = position;
                    self.transform_0.LookAt(position + Math.vFlat(direction));
                    self.PlayAnimation("soulOfArms", 0.2f);
                    self.animation.wrapMode = WrapMode.Once;
                    if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7) if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    if (!self.soulOfArms1Voice) self.soulOfArms1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/soulOfArms1", typeof(AudioClip));
                                    if (self.soulOfArms1Voice) self.audio.PlayOneShot(self.soulOfArms1Voice, !self.mChar.isMine ? 0.75f : 1f);
                                    else Debug.LogError("Cannot find soulOfArms1 voice");
                                }
                                else
                                {
                                    if (!self.soulOfArms2Voice) self.soulOfArms2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/soulOfArms2", typeof(AudioClip));
                                    if (self.soulOfArms2Voice) self.audio.PlayOneShot(self.soulOfArms2Voice, !self.mChar.isMine ? 0.75f : 1f);
                                    else Debug.LogError("Cannot find soulOfArms2 voice");
                                }
                    // The ring effect spawns at the caster's feet with its current rotation.
                    if (!self.soulOfArmsRingEffect) self.soulOfArmsRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/soulOfArms_ring", typeof(GameObject));
                    if (self.soulOfArmsRingEffect) self.mChar.createEffect(self.soulOfArmsRingEffect, self.transform_0.position, self.transform_0.rotation);
                    else Debug.LogError("Cannot find soulOfArms_ring Effect");
                    if (!self.soulOfArmsTrailEffect) self.soulOfArmsTrailEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/soulOfArms_trail", typeof(GameObject));
                    if (self.soulOfArmsTrailEffect)
                    {
                        // The trail is parented to the child found as mount_Hand_R, with zeroed
                        // local offset and rotation, so it follows that hand.
                        trailEffect = self.mChar.createEffect(self.soulOfArmsTrailEffect, self.transform_0.position, self.transform_0.rotation);
                        trailEffect.transform.parent = Math.findChildObject(self.gameObject.transform, "mount_Hand_R");
                        trailEffect.transform.localPosition = Vector3.zero;
                        trailEffect.transform.localRotation = Quaternion.identity;
                    }
                    else Debug.LogError("Cannot find soulOfArms_trail Effect");
                    {
                        // Resolves the target through PhotonClient.ActorNrList, coercing an entry
                        // that is not a GameObject as in the other casts.
                        object obj = PhotonClient.ActorNrList[targetID];
                        if (!(obj is GameObject)) obj = RuntimeServices.Coerce(obj, typeof(GameObject));
                        target = (GameObject)obj;
                    }
                    // If no target or CharacterControl is found, no new target effect is stored,
                    // and the loop below then depends on whatever soulOfArmsTargetEffect already
                    // holds.
                    if (target)
                    {
                        targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                        if (targetControl)
                        {
                            if (!self.soulOfArmsEffect) self.soulOfArmsEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/soulOfArms", typeof(GameObject));
                            // The target's effect is stored in soulOfArmsTargetEffect, and the loop below
                            // runs only while it exists. Its lifetime therefore decides how long
                            // the skill lasts.
                            if (self.soulOfArmsEffect) self.soulOfArmsTargetEffect = targetControl.createEffect(self.soulOfArmsEffect, target.collider.bounds.center, Quaternion.LookRotation(direction));
                            else Debug.LogError("Cannot find soulOfArms Effect");
                        }
                    }
                    // All hit times below are counted from this point.
                    startTime = Time.time;
                    hitCount = 0;
                }
                // Runs every frame. Once the target effect is gone, whether it expired, was
                // destroyed or had its reference cleared below, the routine releases the action if
                // soul-of-arms still owns it, then ends.
                if (!self.soulOfArmsTargetEffect)
                {
                    if (self.mChar.actionState == "attack" && self.mChar.myCommand == "soulOfArms")
                    {
                        self.mChar.actionState = "standby";
                        self.mChar.actionTime = Time.time;
                        self.mChar.myCommand = "none";
                        self.mChar.nPosition = self.transform_0.position;
                        YieldDefault(1);
                    }
                    return false;
                }
                // If another action replaced soul-of-arms, the reference to the target effect is
                // dropped and one more frame passes. The next call takes the branch above, sees
                // the changed command and ends without touching the newer action. The effect
                // object itself is not destroyed here.
                if (self.mChar.actionState != "attack" || self.mChar.myCommand != "soulOfArms")
                {
                    self.soulOfArmsTargetEffect = null;
                    return YieldDefault(2);
                }
                // hitCount selects one threshold per call through this chain, so at most one hit
                // lands per frame. If frames run late, the remaining hits land on consecutive
                // frames.
                currentHit = hitCount;
                if (currentHit == 0)
                {
                    // Hits at 4.6, 5.1, 5.3, 5.5, 5.7 and 6.2 s each use talAdjust of 20 ×
                    // skillLevel + 10, which is 50 at level 2. The hit id is 370 + skillLevel.
                    // Every client advances hitCount, but only the owning client deals the hit.
                    if (!(Time.time - startTime < 4.6f))
                    {
                        hitCount++;
                        if (self.mChar && target && self.mChar.isMine)
                            self.mChar.hit(370 + skillLevel, target, self.mChar.talAdjust(20 * skillLevel + 10), 2, 0, Vector3.zero);
                    }
                }
                else if (currentHit == 1)
                {
                    if (!(Time.time - startTime < 5.1f))
                    {
                        hitCount++;
                        if (self.mChar && target && self.mChar.isMine)
                            self.mChar.hit(370 + skillLevel, target, self.mChar.talAdjust(20 * skillLevel + 10), 2, 0, Vector3.zero);
                    }
                }
                else if (currentHit == 2)
                {
                    if (!(Time.time - startTime < 5.3f))
                    {
                        hitCount++;
                        if (self.mChar && target && self.mChar.isMine)
                            self.mChar.hit(370 + skillLevel, target, self.mChar.talAdjust(20 * skillLevel + 10), 2, 0, Vector3.zero);
                    }
                }
                else if (currentHit == 3)
                {
                    if (!(Time.time - startTime < 5.5f))
                    {
                        hitCount++;
                        if (self.mChar && target && self.mChar.isMine)
                            self.mChar.hit(370 + skillLevel, target, self.mChar.talAdjust(20 * skillLevel + 10), 2, 0, Vector3.zero);
                    }
                }
                else if (currentHit == 4)
                {
                    if (!(Time.time - startTime < 5.7f))
                    {
                        hitCount++;
                        if (self.mChar && target && self.mChar.isMine)
                            self.mChar.hit(370 + skillLevel, target, self.mChar.talAdjust(20 * skillLevel + 10), 2, 0, Vector3.zero);
                    }
                }
                else if (currentHit == 5)
                {
                    if (!(Time.time - startTime < 6.2f))
                    {
                        hitCount++;
                        if (self.mChar && target && self.mChar.isMine)
                            self.mChar.hit(370 + skillLevel, target, self.mChar.talAdjust(20 * skillLevel + 10), 2, 0, Vector3.zero);
                    }
                }
                else if (currentHit == 6)
                {
                    // The seventh and final hit, at 9.5 s, is larger: talAdjust of 50 × skillLevel
                    // + 50, which is 150 at level 2.
                    if (!(Time.time - startTime < 9.5f))
                    {
                        hitCount++;
                        if (self.mChar && target && self.mChar.isMine)
                            self.mChar.hit(370 + skillLevel, target, self.mChar.talAdjust(50 * skillLevel + 50), 2, 0, Vector3.zero);
                    }
                }
                else if (currentHit == 7)
                {
                    // At 9.8 s the action is handed back. If another command already took over,
                    // the routine ends here. Otherwise it sets standby without advancing hitCount.
                    // The next frame is then caught by the command check above, which clears the
                    // effect reference, and the frame after that ends the routine.
                    if (!(Time.time - startTime < 9.8f))
                    {
                        if (self.mChar.actionState != "attack" || self.mChar.myCommand != "soulOfArms")
                        {
                            return false;
                        }
                        self.mChar.actionState = "standby";
                        self.mChar.actionTime = Time.time;
                        self.mChar.myCommand = "none";
                        self.mChar.nPosition = self.transform_0.position;
                    }
                }
                // Yields a null wait in state 2. As a Unity coroutine, this resumes on the next
                // frame.
                return YieldDefault(2);
            }
        }
    }
    [Serializable]
    internal sealed partial class PurifyingTearGenerator : GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// position and direction are copied into each enumerator that GetEnumerator creates, which
        /// passes them on to purifyingTear.
        /// </summary>
        internal Vector3 position;
        internal Vector3 direction;
        internal Sheep self;

        public PurifyingTearGenerator(Vector3 mPos, Vector3 tDir, Sheep self_)
        {
            position = mPos;
            direction = tDir;
            self = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new PurifyingTearGenerator.PurifyingTearEnumerator(position, direction, self);
        }

        [Serializable]
        internal sealed partial class PurifyingTearEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal int abpr;
            internal UnityScript.Lang.Array abps;
            internal GameObject abpt;
            internal CharacterControl abpu;
            /// <summary>
            /// The inner routine from purifyingTear. It is created on the first MoveNext and reused
            /// after that.
            /// </summary>
            internal IEnumerator purifyingTearRoutine;
            internal Vector3 position;
            internal Vector3 direction;
            internal Sheep self;

            public PurifyingTearEnumerator(Vector3 mPos, Vector3 tDir, Sheep self_)
            {
                position = mPos;
                direction = tDir;
                self = self_;
            }

            /// <summary>
            /// The purifying tear body is purifyingTear; each step of it is passed on as this
            /// routine's step.
            /// </summary>
            public override bool MoveNext()
            {
                // Created lazily, so each enumerator begins its own purifyingTear run with its
                // stored position and direction.
                if (purifyingTearRoutine == null) purifyingTearRoutine = self.purifyingTear(position, direction);
                // When the inner routine finishes, this one finishes too.
                if (!purifyingTearRoutine.MoveNext()) return false;
                // The as cast turns any yielded value that is not a WaitForSeconds into null,
                // which a Unity coroutine treats as a one-frame wait.
                return Yield(2, purifyingTearRoutine.Current as WaitForSeconds);
            }
        }
    }
}
