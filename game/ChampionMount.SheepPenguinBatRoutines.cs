/*
 * Runs timed attack sequences for a mount in sheep, penguin and bat forms as Unity coroutines.
 * Each generator class captures its start arguments and hands out a fresh enumerator, whose
 * MoveNext is a switch on _state that yields a WaitForSeconds between steps. Every sequence first
 * marks the owner's character as attacking under a command name and snaps the owner's transform to
 * the given position. On each resume it stops if actionState is no longer "attack", and at the end
 * it returns the character to standby only if neither state nor command changed. Effect prefabs
 * and voice clips are loaded lazily from Resources and cached in fields on the owner, while
 * healing, damage and projectile firing run only when the character reports isMine.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class ChampionMount : MonoBehaviour
{
    internal sealed partial class RAttackSheepGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// Start position, facing direction and owning mount, kept so that every enumerator built
        /// by GetEnumerator starts from the same arguments.
        /// </summary>
        internal Vector3 position; internal Vector3 direction; internal ChampionMount owner;
        public RAttackSheepGenerator(Vector3 mPos, Vector3 tDir, ChampionMount self_) { position = mPos; direction = tDir; owner = self_; }
        /// <summary>
        /// Each call builds a new enumerator from the stored arguments, so one generator can be
        /// iterated more than once and every run begins in the default state.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new RAttackSheepEnumerator(position, direction, owner);

        internal sealed partial class RAttackSheepEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// Layer mask for the heal search in case 2; it holds only the owner's own layer bit.
            /// </summary>
            internal int akyw;
            /// <summary>
            /// Area search results (akyx), the current object (akyy), its CharacterControl (akyz)
            /// and the iterator (akza) are fields because all of the state machine's working values
            /// live on the enumerator.
            /// </summary>
            internal UnityScript.Lang.Array akyx;
            internal GameObject akyy;
            internal CharacterControl akyz;
            internal IEnumerator akza;
            /// <summary>
            /// akzb, akzc and akzd hold the constructor's position, direction and owner for the
            /// whole run.
            /// </summary>
            internal Vector3 akzb;
            internal Vector3 akzc;
            internal ChampionMount akzd;

            public RAttackSheepEnumerator(Vector3 mPos, Vector3 tDir, ChampionMount self_)
            {
                akzb = mPos;
                akzc = tDir;
                akzd = self_;
            }

            /// <summary>
            /// Sheep special attack: setup, voice and effect at once, a heal pulse after 0.2 s, and
            /// a return to standby after another 0.3 s. A false return ends the coroutine.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    // The default branch runs on the first MoveNext, before any Yield has stored a
                    // state, so the character is claimed for the attack before any wait starts.
                    default:
                        akzd.mChar.actionState = "attack";
                        akzd.mChar.actionTime = Time.time;
                        akzd.mChar.myCommand = "rAttack";
                        // Registers a 2 second "nAttack" timeout on the character, although this
                        // sequence's own waits add up to only 0.5 s.
                        akzd.mChar.addTimeOut("nAttack", 2f);
                        akzd.transform.position = akzb;
                        // Faces the point that lies Math.vFlat(direction) away from the start, and
                        // the next lines send the character along that new forward at speed 9
                        // while the attack runs.
                        akzd.transform.LookAt(akzb + Math.vFlat(akzc));
                        akzd.mChar.vMovement = akzd.transform.forward;
                        akzd.mChar.moveSpeed = 9f;
                        // Voice plays only when the pvoice preference is non-zero, with a missing
                        // key counting as 1. It also needs either the owned character, or
                        // Game.mGameType above 4 together with Game.mTeam equal to the character's
                        // original layer minus 7.
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            if (akzd.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == akzd.mChar.mOriginalLayer - 7))
                            {
                                // The clip is loaded once and cached on the owner. If the load
                                // fails, the field stays null, an error is logged, and the next
                                // attack tries the load again.
                                if (akzd.sheepNAttack2Voice == null)
                                {
                                    akzd.sheepNAttack2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/nAttack2", typeof(AudioClip));
                                }
                                if (akzd.sheepNAttack2Voice)
                                {
                                    // The owned character hears the clip at full volume; any other
                                    // character it plays for is heard at 0.75.
                                    akzd.audio.PlayOneShot(akzd.sheepNAttack2Voice, !akzd.mChar.isMine ? 0.75f : 1f);
                                }
                                else
                                {
                                    Debug.LogError("Cannot find sheep_rAttack voice");
                                }
                            }
                        }
                        // The effect prefab uses the same lazy load and cache pattern and spawns
                        // through createEffect at the owner's current position and rotation.
                        if (akzd.sheepRAttackPrefab == null)
                        {
                            akzd.sheepRAttackPrefab = (GameObject)Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/sheep_rAttack", typeof(GameObject));
                        }
                        if (akzd.sheepRAttackPrefab)
                        {
                            akzd.mChar.createEffect(akzd.sheepRAttackPrefab, akzd.transform.position, akzd.transform.rotation);
                        }
                        else
                        {
                            Debug.LogError("Cannot find sheep_rAttack effect");
                        }
                        // Yield stores state 2 and hands Unity the 0.2 s wait; the next MoveNext
                        // resumes in case 2.
                        return Yield(2, new WaitForSeconds(0.2f));
                    // State 1 is the finished state set by YieldDefault, so any later MoveNext
                    // reports that nothing is left.
                    case 1:
                        return false;
                    case 2:
                        // If the action state changed during the wait, the attack was cut off, and
                        // the routine ends without healing or resetting anything.
                        if (akzd.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        // Healing runs only where isMine is true; on other copies the routine only
                        // moves the character and times the pose.
                        if (akzd.mChar.isMine)
                        {
                            // The mask holds just the owner's layer, so the search looks only at
                            // objects on that same layer. For example, layer 9 gives a mask of
                            // 512.
                            akyw = 1 << akzd.gameObject.layer;
                            // Search extents are 6 and 3 scaled by rangeMod; a rangeMod of 1.5
                            // gives 9 and 4.5.
                            akyx = Damage.FindAreaTarget(akzd.transform.position, 6f * akzd.mChar.rangeMod, 3f * akzd.mChar.rangeMod, akyw);
                            akza = UnityRuntimeServices.GetEnumerator(akyx);
                            while (akza.MoveNext())
                            {
                                akyy = (GameObject)(RuntimeServices.Coerce(akza.Current, typeof(GameObject)));
                                akyz = (CharacterControl)akyy.GetComponent(typeof(CharacterControl));
                                UnityRuntimeServices.Update(akza, akyy);
                                // Each found character gets RPC_AddHeal with amount talAdjust(10),
                                // tagged with the owner's ActorNr.
                                akyz.RPC_AddHeal(1, akzd.mChar.talAdjust(10), 0, 0, 0, 0, akzd.mChar.ActorNr);
                            }
                        }
                        // Holds the attack for 0.3 s more before the wrap-up step.
                        return Yield(3, new WaitForSeconds(0.3f));
                    case 3:
                        // Standby is set only if the state and command still belong to this
                        // attack, so an action started during the wait is not overwritten.
                        if (akzd.mChar.actionState == "attack" && akzd.mChar.myCommand == "rAttack")
                        {
                            akzd.mChar.actionState = "standby";
                            akzd.mChar.actionTime = Time.time;
                            akzd.mChar.myCommand = "none";
                            // On characters not owned here, nPosition, oPosition and nDirection
                            // are set to the transform this routine moved, so they match where the
                            // attack ended.
                            if (!akzd.mChar.isMine)
                            {
                                akzd.mChar.nPosition = akzd.transform.position;
                                akzd.mChar.oPosition = akzd.transform.position;
                                akzd.mChar.nDirection = akzd.transform.forward;
                            }
                        }
                        // Stores the finished state 1 before returning false, so further calls
                        // also return false.
                        YieldDefault(1);
                        return false;
                }
            }
        }
    }

    [Serializable]
    internal sealed class NAttackPenguinGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 position; internal Vector3 direction; internal ChampionMount owner;
        public NAttackPenguinGenerator(Vector3 mPos, Vector3 tDir, ChampionMount self_) { position = mPos; direction = tDir; owner = self_; }
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new PenguinNormalAttackEnumerator(position, direction, owner);
        [Serializable]
        internal sealed class PenguinNormalAttackEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// targetPoint is fixed in the first step from position plus direction, so the shot
            /// later aims at that point whatever the character does in between.
            /// </summary>
            internal Vector3 targetPoint; internal Vector3 firePoint; internal Vector3 fireDirection; internal Vector3 position; internal Vector3 direction; internal ChampionMount owner;
            public PenguinNormalAttackEnumerator(Vector3 mPos, Vector3 tDir, ChampionMount self_) { position = mPos; direction = tDir; owner = self_; }
            /// <summary>
            /// Penguin normal attack: animation at once, voice after 0.1 s, the shot after another
            /// 0.2 s, and standby after another 0.3 s.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        targetPoint = position + direction;
                        owner.mChar.actionState = "attack";
                        owner.mChar.actionTime = Time.time;
                        owner.mChar.myCommand = "nAttack";
                        // Sets a 1 s timeout, half the 2 s used by the sheep and bat routines.
                        owner.mChar.addTimeOut("nAttack", 1f);
                        owner.transform.position = position;
                        // Cross-fades into the nAttack clip over 0.2 s and plays it once. A move
                        // speed of 0 keeps the character still during the shot.
                        owner.animation.CrossFade("nAttack", 0.2f);
                        owner.animation.wrapMode = WrapMode.Once;
                        owner.mChar.vMovement = owner.transform.forward;
                        owner.mChar.moveSpeed = 0f;
                        return Yield(2, new WaitForSeconds(0.1f));
                    case 1:
                        return false;
                    case 2:
                        // Stops with no voice, shot or reset if the attack state was replaced
                        // during the first wait.
                        if (owner.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            if (owner.mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (owner.mChar.mOriginalLayer - 7))))
                            {
                                if (owner.penguinNAttack1Voice == null) { owner.penguinNAttack1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/nAttack1", typeof(AudioClip)); }
                                if (owner.penguinNAttack1Voice) { owner.audio.PlayOneShot(owner.penguinNAttack1Voice, !owner.mChar.isMine ? 0.75f : 1f); }
                                else { Debug.LogError("Cannot find  penguin_nAttack voice"); }
                            }
                        }
                        return Yield(3, new WaitForSeconds(0.2f));
                    case 3:
                        // Checked again because another 0.2 s has passed; an attack cut off here
                        // fires nothing.
                        if (owner.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        // Firing needs the owned character and a game type of at least 5.
                        if (owner.mChar.isMine && (Game.mGameType >= 5))
                        {
                            // The fire point is the start position plus the local offset (-0.15,
                            // 2.2, 1), turned by the current rotation. With no rotation and a
                            // start at the origin, it is (-0.15, 2.2, 1).
                            firePoint = position + owner.transform.TransformDirection(-0.15f, 2.2f, 1f);
                            // Unit vector from the fire point to the target point. For a target at
                            // (0, 0, 5), the difference (0.15, -2.2, 4) normalizes to about (0.03,
                            // -0.48, 0.88).
                            fireDirection = (targetPoint - firePoint).normalized;
                            // Fires locally first. Then, if PhotonClient is initialized, the same
                            // call name and arguments are sent through ActionEvent.
                            owner.RPC_nAttack_penguin_fire(firePoint, fireDirection, 0);
                            if (PhotonClient.IsInitialized())
                            {
                                owner.ActionEvent("RPC_nAttack_penguin_fire", firePoint, fireDirection, 0);
                            }
                        }
                        return Yield(4, new WaitForSeconds(0.3f));
                    case 4:
                        // Standby only if state and command still belong to this attack; otherwise
                        // the newer action is left alone.
                        if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "nAttack")
                        {
                            owner.mChar.actionState = "standby";
                            owner.mChar.actionTime = Time.time;
                            owner.mChar.myCommand = "none";
                            if (!owner.mChar.isMine)
                            {
                                owner.mChar.nPosition = owner.transform.position;
                                owner.mChar.oPosition = owner.transform.position;
                                owner.mChar.nDirection = owner.transform.forward;
                            }
                        }
                        YieldDefault(1);
                        return false;
                }
            }
        }
    }

    [Serializable]
    internal sealed class RAttackPenguinGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 position; internal Vector3 direction; internal ChampionMount owner;
        public RAttackPenguinGenerator(Vector3 mPos, Vector3 tDir, ChampionMount self_) { position = mPos; direction = tDir; owner = self_; }
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new PenguinSpecialAttackEnumerator(position, direction, owner);
        [Serializable]
        internal sealed class PenguinSpecialAttackEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// Mask, search results, current target and iterator for the damage step in case 2.
            /// </summary>
            internal int layerMask;
            internal UnityScript.Lang.Array targets;
            internal GameObject target;
            internal IEnumerator targetEnumerator;
            internal Vector3 position;
            internal Vector3 direction;
            internal ChampionMount owner;

            public PenguinSpecialAttackEnumerator(Vector3 mPos, Vector3 tDir, ChampionMount self_)
            {
                position = mPos;
                direction = tDir;
                owner = self_;
            }

            /// <summary>
            /// Penguin special attack: dash setup, effect and cast voice at once, area damage after
            /// 0.1 s, and standby 0.2 s later.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        owner.mChar.actionState = "attack";
                        owner.mChar.actionTime = Time.time;
                        owner.mChar.myCommand = "rAttack";
                        // The timeout key is "nAttack", as in the other routines, here for 1 s.
                        owner.mChar.addTimeOut("nAttack", 1f);
                        owner.transform.position = position;
                        // Faces Math.vFlat(direction) from the start point and moves along the new
                        // forward at speed 9 while the effect plays.
                        owner.transform.LookAt(position + Math.vFlat(direction));
                        owner.mChar.vMovement = owner.transform.forward;
                        owner.mChar.moveSpeed = 9f;
                        if (owner.penguinRAttackPrefab == null)
                        {
                            owner.penguinRAttackPrefab = (GameObject)Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/penguin_rAttack", typeof(GameObject));
                        }
                        if (owner.penguinRAttackPrefab)
                        {
                            owner.mChar.createEffect(owner.penguinRAttackPrefab, owner.transform.position, owner.transform.rotation);
                        }
                        else
                        {
                            Debug.LogError("Cannot find penguin_rAttack effect");
                        }
                        // Same audibility rule and volumes as the other voices, using the penguin
                        // cast clip cached on the owner.
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            if (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
                            {
                                if (owner.penguinCastVoice == null)
                                {
                                    owner.penguinCastVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/cast", typeof(AudioClip));
                                }
                                if (owner.penguinCastVoice)
                                {
                                    owner.audio.PlayOneShot(owner.penguinCastVoice, !owner.mChar.isMine ? 0.75f : 1f);
                                }
                                else
                                {
                                    Debug.LogError("Cannot find  penguin_rAttack voice");
                                }
                            }
                        }
                        return Yield(2, new WaitForSeconds(0.1f));
                    case 1:
                        return false;
                    case 2:
                        // Stops with no damage if the attack state was replaced during the 0.1 s
                        // wait.
                        if (owner.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        if (owner.mChar.isMine)
                        {
                            // The mask is the fixed constant minus the owner's own layer bit,
                            // unlike the sheep heal, which searches with only that bit.
                            layerMask = 130816 - (1 << owner.gameObject.layer);
                            // Search extents are 6 and 3, each scaled by rangeMod.
                            targets = Damage.FindAreaTarget(owner.transform.position, 6f * owner.mChar.rangeMod, 3f * owner.mChar.rangeMod, layerMask);
                            targetEnumerator = UnityRuntimeServices.GetEnumerator(targets);
                            while (targetEnumerator.MoveNext())
                            {
                                target = (GameObject)(RuntimeServices.Coerce(targetEnumerator.Current, typeof(GameObject)));
                                // Each target is hit with power talAdjust(30); the hit result is
                                // not used here.
                                owner.mChar.hit(1, target, owner.mChar.talAdjust(30), 1, 0, Vector3.zero);
                                UnityRuntimeServices.Update(targetEnumerator, target);
                            }
                        }
                        return Yield(3, new WaitForSeconds(0.2f));
                    case 3:
                        // Standby only if state and command still belong to this attack.
                        if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "rAttack")
                        {
                            owner.mChar.actionState = "standby";
                            owner.mChar.actionTime = Time.time;
                            owner.mChar.myCommand = "none";
                            if (!owner.mChar.isMine)
                            {
                                owner.mChar.nPosition = owner.transform.position;
                                owner.mChar.oPosition = owner.transform.position;
                                owner.mChar.nDirection = owner.transform.forward;
                            }
                        }
                        YieldDefault(1);
                        return false;
                }
            }
        }
    }

    [Serializable]
    internal sealed class NAttackBatGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 position; internal Vector3 direction; internal ChampionMount owner;
        public NAttackBatGenerator(Vector3 mPos, Vector3 tDir, ChampionMount self_) { position = mPos; direction = tDir; owner = self_; }
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new BatNormalAttackEnumerator(position, direction, owner);
        [Serializable]
        internal sealed class BatNormalAttackEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// The target point is captured once in the first step; the fire point and direction
            /// are filled in when the shot happens.
            /// </summary>
            internal Vector3 targetPoint; internal Vector3 firePoint; internal Vector3 fireDirection; internal Vector3 position; internal Vector3 direction; internal ChampionMount owner;
            public BatNormalAttackEnumerator(Vector3 mPos, Vector3 tDir, ChampionMount self_) { position = mPos; direction = tDir; owner = self_; }
            /// <summary>
            /// Bat normal attack: animation at once, voice after 0.3 s, the shot after another 0.3
            /// s, and standby after another 0.2 s.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        targetPoint = position + direction;
                        owner.mChar.actionState = "attack";
                        owner.mChar.actionTime = Time.time;
                        owner.mChar.myCommand = "nAttack";
                        // 2 s timeout under the shared "nAttack" key; speed 0 holds the bat in
                        // place.
                        owner.mChar.addTimeOut("nAttack", 2f);
                        owner.transform.position = position;
                        owner.animation.CrossFade("nAttack", 0.2f);
                        owner.animation.wrapMode = WrapMode.Once;
                        owner.mChar.vMovement = owner.transform.forward;
                        owner.mChar.moveSpeed = 0f;
                        return Yield(2, new WaitForSeconds(0.3f));
                    case 1:
                        return false;
                    case 2:
                        // Stops with no voice or shot if the action state changed during the first
                        // 0.3 s.
                        if (owner.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            // Same audibility rule as the other voices: the owned character, or a
                            // team match when the game type is above 4.
                            if (owner.mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (owner.mChar.mOriginalLayer - 7))))
                            {
                                if (owner.batNAttack1Voice == null) { owner.batNAttack1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/nAttack1", typeof(AudioClip)); }
                                if (owner.batNAttack1Voice) { owner.audio.PlayOneShot(owner.batNAttack1Voice, !owner.mChar.isMine ? 0.75f : 1f); }
                                else { Debug.LogError("Cannot find bat_nAttack voice"); }
                            }
                        }
                        return Yield(3, new WaitForSeconds(0.3f));
                    case 3:
                        // Checked again after the second wait, so an attack cut off here fires
                        // nothing.
                        if (owner.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        if (owner.mChar.isMine && (Game.mGameType > 4))
                        {
                            // Unlike the penguin shot, the offset (0, 2.2, 1.2) is added to the
                            // transform's current position, not to the start position.
                            firePoint = owner.transform.position + owner.transform.TransformDirection(0f, 2.2f, 1.2f);
                            fireDirection = (targetPoint - firePoint).normalized;
                            // Local fire first, then the same call is sent through ActionEvent
                            // when PhotonClient is initialized.
                            owner.RPC_nAttack_bat_fire(firePoint, fireDirection, 0);
                            if (PhotonClient.IsInitialized())
                            {
                                owner.ActionEvent("RPC_nAttack_bat_fire", firePoint, fireDirection, 0);
                            }
                        }
                        return Yield(4, new WaitForSeconds(0.2f));
                    case 4:
                        // Standby only if state and command still belong to this attack.
                        if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "nAttack")
                        {
                            owner.mChar.actionState = "standby";
                            owner.mChar.actionTime = Time.time;
                            owner.mChar.myCommand = "none";
                            if (!owner.mChar.isMine)
                            {
                                owner.mChar.nPosition = owner.transform.position;
                                owner.mChar.oPosition = owner.transform.position;
                                owner.mChar.nDirection = owner.transform.forward;
                            }
                        }
                        YieldDefault(1);
                        return false;
                }
            }
        }
    }

    [Serializable]
    internal sealed class RAttackBatGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// No direction is passed, so this attack keeps whatever facing the owner already has.
        /// </summary>
        internal Vector3 position; internal ChampionMount owner;
        public RAttackBatGenerator(Vector3 mPos, ChampionMount self_) { position = mPos; owner = self_; }
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new BatSpecialAttackEnumerator(position, owner);
        [Serializable]
        internal sealed class BatSpecialAttackEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal int layerMask;
            internal UnityScript.Lang.Array targets;
            internal GameObject target;
            internal CharacterControl targetControl;
            internal IEnumerator targetEnumerator;
            internal Vector3 position;
            internal ChampionMount owner;

            public BatSpecialAttackEnumerator(Vector3 mPos, ChampionMount self_)
            {
                position = mPos;
                owner = self_;
            }

            /// <summary>
            /// Bat special attack: pose and speed at once, voice and effect after 0.2 s, area hit
            /// and curse after another 0.2 s, and standby 0.4 s later.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        owner.mChar.actionState = "attack";
                        owner.mChar.actionTime = Time.time;
                        owner.mChar.myCommand = "rAttack";
                        owner.mChar.addTimeOut("nAttack", 2f);
                        owner.transform.position = position;
                        // Cross-fades into the rAttack clip and moves forward at speed 9 for the
                        // attack.
                        owner.animation.CrossFade("rAttack", 0.2f);
                        owner.animation.wrapMode = WrapMode.Once;
                        owner.mChar.vMovement = owner.transform.forward;
                        owner.mChar.moveSpeed = 9f;
                        return Yield(2, new WaitForSeconds(0.2f));
                    case 1:
                        return false;
                    case 2:
                        if (owner.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            if (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
                            {
                                // audioClip_27 caches the bat nAttack4 voice; it is loaded on
                                // first use and loaded again on a later attack if that load
                                // failed.
                                if (owner.audioClip_27 == null)
                                {
                                    owner.audioClip_27 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/nAttack4", typeof(AudioClip));
                                }
                                if (owner.audioClip_27)
                                {
                                    owner.audio.PlayOneShot(owner.audioClip_27, !owner.mChar.isMine ? 0.75f : 1f);
                                }
                                else
                                {
                                    Debug.LogError("Cannot find bat_rAttack voice");
                                }
                            }
                        }
                        // The effect spawns only after the interrupt check, so an attack cut off
                        // in its first 0.2 s shows no effect.
                        if (owner.batRAttackPrefab == null)
                        {
                            owner.batRAttackPrefab = (GameObject)Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/bat_rAttack", typeof(GameObject));
                        }
                        if (owner.batRAttackPrefab)
                        {
                            owner.mChar.createEffect(owner.batRAttackPrefab, owner.transform.position, owner.transform.rotation);
                        }
                        else
                        {
                            Debug.LogError("Cannot find bat_rAttack effect");
                        }
                        return Yield(3, new WaitForSeconds(0.2f));
                    case 3:
                        // Stops before any damage if the action state changed during the second
                        // wait.
                        if (owner.mChar.actionState != "attack")
                        {
                            return false;
                        }
                        if (owner.mChar.isMine)
                        {
                            // Built the same way as the penguin special's mask: the fixed constant
                            // minus the owner's layer bit.
                            layerMask = 130816 - (1 << owner.gameObject.layer);
                            // Search extents are a fixed 6 by 3, without the rangeMod scaling the
                            // penguin special uses.
                            targets = Damage.FindAreaTarget(owner.transform.position, 6f, 3f, layerMask);
                            targetEnumerator = UnityRuntimeServices.GetEnumerator(targets);
                            while (targetEnumerator.MoveNext())
                            {
                                target = (GameObject)(RuntimeServices.Coerce(targetEnumerator.Current, typeof(GameObject)));
                                // Each target is hit with power talAdjust(45), and a curse follows
                                // only when hit returns non-zero.
                                if (owner.mChar.hit(1, target, owner.mChar.talAdjust(45), 1, 0, Vector3.zero) != 0)
                                {
                                    targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                                    UnityRuntimeServices.Update(targetEnumerator, target);
                                    // The GetComponent result is checked, so a hit target without
                                    // a CharacterControl takes damage but no curse.
                                    if (targetControl)
                                    {
                                        // The curse level rises by one per landed hit and is
                                        // clamped to 1..4: 0 becomes 1, 2 becomes 3, and 4 stays
                                        // 4. Its duration comes from Damage.getDebuff with base 15
                                        // and both characters' cha values.
                                        targetControl.RPC_AddStatus("curse", Mathf.Clamp(targetControl.getStatusLv("curse") + 1, 1, 4), Damage.getDebuff(15f, owner.mChar.cha, targetControl.cha), 0, owner.mChar.ActorNr);
                                    }
                                }
                            }
                        }
                        // Holds the pose 0.4 s before the wrap-up.
                        return Yield(4, new WaitForSeconds(0.4f));
                    case 4:
                        // Standby only if state and command still belong to this attack.
                        if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "rAttack")
                        {
                            owner.mChar.actionState = "standby";
                            owner.mChar.actionTime = Time.time;
                            owner.mChar.myCommand = "none";
                            if (!owner.mChar.isMine)
                            {
                                owner.mChar.nPosition = owner.transform.position;
                                owner.mChar.oPosition = owner.transform.position;
                                owner.mChar.nDirection = owner.transform.forward;
                            }
                        }
                        YieldDefault(1);
                        return false;
                }
            }
        }
    }

    [Serializable]
    internal sealed partial class dwf : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// alap, alaq, alar and alas hold the position, direction, integer ID and owning mount
        /// passed to the constructor.
        /// </summary>
        internal Vector3 alap; internal Vector3 alaq; internal int alar; internal ChampionMount alas;
        public dwf(Vector3 mPos, Vector3 tDir, int tID, ChampionMount self_) { alap = mPos; alaq = tDir; alar = tID; alas = self_; }
        /// <summary>
        /// Each call creates a new dwg from the four stored arguments.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new dwg(alap, alaq, alar, alas);
        [Serializable]
        internal sealed partial class dwg : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal int alat;
            internal int alau;
            internal UnityScript.Lang.Array alav;
            internal GameObject alaw;
            internal Vector3 alax;
            internal IEnumerator alay;
            internal Vector3 alaz;
            internal Vector3 alba;
            internal int albb;
            internal ChampionMount albc;

            /// <summary>
            /// Copies the constructor arguments into alaz, alba, albb and albc; the constructor
            /// does not set the other fields.
            /// </summary>
            public dwg(Vector3 mPos, Vector3 tDir, int tID, ChampionMount self_)
            {
                alaz = mPos;
                alba = tDir;
                albb = tID;
                albc = self_;
            }
        }
    }
}
