/*
 * Runs the Chameleon hero's timed casts as step-by-step coroutines, one state per resume, for
 * Unity to drive. The channelled-skill enumerator looks up the cast time and timeout for the skill
 * name and plays a wind-up. It then re-checks every frame that the character is still in the
 * "attack"/"cast" action, and once the fire time passes on the owning client it starts the
 * matching RPC coroutine and broadcasts it. The immunity enumerator runs a shorter wind-up, adds
 * the immunity status, then restores the weapon and standby state. All of them treat a change to
 * mChar.actionState or mChar.myCommand as a cancel signal, and cache their clips and prefabs on
 * the owning Chameleon.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Chameleon : MonoBehaviour
{
    internal sealed partial class Cast1Generator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class Cast1Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            public override bool MoveNext()
            {
                // _state picks where to resume: 0 is the first run and 2, 3 and 4 are resume
                // points set by Yield. State 1 has no case here, so a value of 1 falls to the
                // default branch and MoveNext reports finished.
                switch (_state)
                {
                    case 0:
                        // Default channel time is 3 seconds with a 15 timeout for names not listed
                        // below. Level-scaled skills grow with skillLevel; for example, massInvisibility
                        // at level 3 channels 4 + 2*3 = 10 seconds before the magic adjustment.
                        castTime = 3f;
                        timeout = 15;
                        // tyl holds the skill name for the comparison chain. A name that matches
                        // none of the branches keeps the 3 second, 15 timeout defaults.
                        tyl = skillName;
                        if (tyl == "campFire")
                        {
                            castTime = 3 + skillLevel;
                            timeout = 60;
                        }
                        else if (tyl == "trueInvisibility")
                        {
                            castTime = 3 + skillLevel;
                            timeout = 90;
                        }
                        else if (tyl == "massInvisibility")
                        {
                            castTime = 4 + 2 * skillLevel;
                            timeout = 300;
                        }
                        else if (tyl == "finalEntrapment")
                        {
                            castTime = 6f;
                            timeout = 300;
                        }
                        else if (tyl == "tent")
                        {
                            castTime = 6f;
                            timeout = 240;
                        }
                        else if (tyl == "markOfSlayer")
                        {
                            castTime = 7f;
                            timeout = 150;
                        }
                        // magAdjust rescales the chosen channel time before anything reads it.
                        // Both the fire time and the cast bar use this adjusted value, not the raw
                        // one.
                        castTime = owner.mChar.magAdjust(castTime);
                        // Setting actionState to "attack" and myCommand to "cast" marks this cast
                        // as the current action. Each later resume checks this pair, and anything
                        // that overwrites it cancels the cast.
                        owner.mChar.actionState = "attack";
                        owner.mChar.actionTime = Time.time;
                        owner.mChar.myCommand = "cast";
                        // The cooldown is keyed by the skill name, and its length is the per-skill
                        // timeout passed through agiAdjust. It starts at the beginning of the
                        // cast, not when the spell fires, so an interrupted cast still goes on
                        // cooldown.
                        owner.mChar.addTimeOut(skillName, owner.mChar.agiAdjust(timeout));
                        // The hero is snapped to the position it was given and turned to face that
                        // position plus the direction passed through Math.vFlat. This way every
                        // client starts the cast from the same pose.
                        owner.transform.position = position;
                        owner.transform.LookAt(position + Math.vFlat(direction));
                        owner.PlayAnimation("cast1", 0.2f);
                        owner.animation.wrapMode = WrapMode.Once;
                        // vMovement keeps the facing direction while moveSpeed 0 stops motion for
                        // the whole channel.
                        owner.mChar.vMovement = owner.transform.forward;
                        owner.mChar.moveSpeed = 0f;
                        // Voices play only when the "pvoice" preference is nonzero (it defaults to
                        // 1). They also require either the local hero, or a game type above 4 with
                        // a teammate whose original layer minus 7 equals Game.mTeam; for example,
                        // layer 8 matches team 1.
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7)))
                        {
                            // The integer Random.Range excludes its upper bound, so this returns 0
                            // or 1 and each of the two clips has an even chance.
                            if (UnityEngine.Random.Range(0, 2) == 0)
                            {
                                if (!owner.cast1Voice)
                                {
                                    // The clip is loaded lazily on first use and stored on the
                                    // owner, so later casts reuse it instead of calling
                                    // Resources.Load again.
                                    owner.cast1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/cast1", typeof(AudioClip));
                                }
                                if (owner.cast1Voice)
                                {
                                    // The owner hears the voice at full volume, and other heroes'
                                    // voices play at 0.75.
                                    owner.audio.PlayOneShot(owner.cast1Voice, (!owner.mChar.isMine) ? 0.75f : 1f);
                                }
                                else
                                {
                                    Debug.LogError("Cannot find cast1 voice");
                                }
                            }
                            else
                            {
                                if (!owner.cast2Voice)
                                {
                                    owner.cast2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/cast2", typeof(AudioClip));
                                }
                                if (owner.cast2Voice)
                                {
                                    owner.audio.PlayOneShot(owner.cast2Voice, (!owner.mChar.isMine) ? 0.75f : 1f);
                                }
                                else
                                {
                                    Debug.LogError("Cannot find cast2 voice");
                                }
                            }
                        }
                        // Every renderer under the second weapon is hidden while the hero casts.
                        weaponRenderers = owner.mChar.mWep2.GetComponentsInChildren(typeof(Renderer));
                        hideIndex = 0;
                        hideRenderers = weaponRenderers;
                        hideCount = ((Array)hideRenderers).Length;
                        for (; hideIndex < hideCount; hideIndex++)
                        {
                            ((Renderer)hideRenderers[hideIndex]).enabled = false;
                        }
                        // castRingObject stays null when the effect asset is missing; the later loop start
                        // checks for this.
                        castRingObject = null;
                        if (!owner.castRingPrefab)
                        {
                            owner.castRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/castRing");
                        }
                        if (owner.castRingPrefab)
                        {
                            // The ring is spawned at the hero's feet with a fixed Euler rotation
                            // of (270, 90, 0), independent of the hero's facing.
                            castRingObject = owner.mChar.createEffect(owner.castRingPrefab, owner.transform.position, Quaternion.Euler(270f, 90f, 0f));
                        }
                        else
                        {
                            Debug.LogError("Cannot find castRing effect");
                        }
                        // The first wind-up lasts 0.4 seconds, and resuming continues at state 2.
                        return Yield(2, new WaitForSeconds(0.4f));
                    case 2:
                        // If another action has replaced the attack/cast pair during the wait, the
                        // cast ends here without firing anything.
                        if (!(owner.mChar.actionState == ("attack") && owner.mChar.myCommand == ("cast")))
                        {
                            return false;
                        }
                        // The one-shot "cast1" wind-up gives way to the looping "cast2" channel
                        // pose, which lasts until the cast ends.
                        owner.PlayAnimation("cast2", 0f);
                        owner.animation.wrapMode = WrapMode.Loop;
                        return Yield(3, new WaitForSeconds(0.1f));
                    case 3:
                        if (!(owner.mChar.actionState == ("attack") && owner.mChar.myCommand == ("cast")))
                        {
                            return false;
                        }
                        if (castRingObject)
                        {
                            // The ring's "root" animation starts looping only now, after the
                            // wind-up, and only if the ring was created.
                            castRingObject.animation.Play("root");
                            castRingObject.animation.wrapMode = WrapMode.Loop;
                        }
                        // fireTime is the time at which the spell fires. It is set only after the 0.4 +
                        // 0.1 second wind-up, so the total cast time is 0.5 seconds plus castTime.
                        fireTime = Time.time + castTime;
                        // The cast bar is shown only on the machine whose player object is this
                        // hero.
                        if (owner.gameObject == Game.mPlayer)
                        {
                            owner.gameGui.DisplayCastBar(castTime);
                        }
                        targetObject = null;
                        targetControl = null;
                        lookPosition = default(Vector3);
                        // A targetId of zero means there is no target, and the hero keeps its initial
                        // facing.
                        if (targetId != 0)
                        {
                            // targetId is used as a key into PhotonClient.ActorNrList, and the
                            // entry is cast to a GameObject.
                            this.targetObject = (GameObject)PhotonClient.ActorNrList[targetId];
                        }
                        if (targetObject)
                        {
                            // targetControl is looked up here but is not read anywhere in this
                            // class.
                            targetControl = (CharacterControl)targetObject.GetComponent(typeof(CharacterControl));
                        }
                        // The first channel check runs in the same resume that set fireTime, so
                        // the hero turns toward its target at once.
                        return ChannelCast();
                    case 4:
                        return ChannelCast();
                    default:
                        return false;
                }
            }

            /// <summary>
            /// Handles one frame of channelling and is reached from state 3 and from every later
            /// resume in state 4. It cancels the loop if the action changed, keeps facing the
            /// target, and once fireTime passes on the owning client it launches the skill's cast
            /// coroutine. Nothing in this method ends the loop after firing. The loop stops only
            /// when the attack/cast check at the top fails.
            /// </summary>
            private bool ChannelCast()
            {
                if (!(owner.mChar.actionState == ("attack") && owner.mChar.myCommand == ("cast")))
                {
                    // State 1 is parked so any further MoveNext falls to the default branch and
                    // returns false.
                    YieldDefault(1);
                    return false;
                }
                // The hero turns toward a live target on its own horizontal plane, because the
                // look point takes the cast position's y. Self-targets are skipped so the hero
                // does not turn to look at itself.
                if (targetObject && targetObject != owner.gameObject)
                {
                    lookPosition = targetObject.transform.position;
                    lookPosition.y = position.y;
                    owner.transform.LookAt(lookPosition);
                }
                // Only the owning client fires. Other clients only run the channel animation here,
                // and the cast reaches them through ActionEvent.
                if (owner.mChar.isMine && !(Time.time < fireTime))
                {
                    tyt = skillName;
                    if (tyt == ("trueInvisibility"))
                    {
                        // Firing has two parts: the cast coroutine runs locally, and then, if
                        // Photon is initialized, an event is sent with the same position, facing
                        // and target. Leveled skills append the level to the event name, so level
                        // 2 sends "RPC_trueInvisibility_cast2".
                        owner.StartCoroutine_Auto(owner.RPC_trueInvisibility_cast(owner.transform.position, owner.transform.forward, targetId, skillLevel));
                        if (PhotonClient.IsInitialized())
                        {
                            owner.ActionEvent("RPC_trueInvisibility_cast" + skillLevel, owner.transform.position, owner.transform.forward, targetId);
                        }
                    }
                    else
                    {
                        if (tyt == ("massInvisibility"))
                        {
                            owner.StartCoroutine_Auto(owner.RPC_massInvisibility_cast(owner.transform.position, owner.transform.forward, targetId, skillLevel));
                            if (PhotonClient.IsInitialized())
                            {
                                owner.ActionEvent("RPC_massInvisibility_cast" + skillLevel, owner.transform.position, owner.transform.forward, targetId);
                            }
                        }
                        else
                        {
                            if (tyt == ("campFire"))
                            {
                                owner.StartCoroutine_Auto(owner.RPC_campFire_cast(owner.transform.position, owner.transform.forward, targetId, skillLevel));
                                if (PhotonClient.IsInitialized())
                                {
                                    owner.ActionEvent("RPC_campFire_cast" + skillLevel, owner.transform.position, owner.transform.forward, targetId);
                                }
                            }
                            else
                            {
                                if (tyt == ("finalEntrapment"))
                                {
                                    owner.StartCoroutine_Auto(owner.RPC_finalEntrapment_cast(owner.transform.position, owner.transform.forward, targetId, skillLevel));
                                    if (PhotonClient.IsInitialized())
                                    {
                                        owner.ActionEvent("RPC_finalEntrapment_cast" + skillLevel, owner.transform.position, owner.transform.forward, targetId);
                                    }
                                }
                                else
                                {
                                    if (tyt == ("tent"))
                                    {
                                        // tent and markOfSlayer take no skill level, and their
                                        // event names carry no suffix.
                                        owner.StartCoroutine_Auto(owner.RPC_tent_cast(owner.transform.position, owner.transform.forward, targetId));
                                        if (PhotonClient.IsInitialized())
                                        {
                                            owner.ActionEvent("RPC_tent_cast", owner.transform.position, owner.transform.forward, targetId);
                                        }
                                    }
                                    else
                                    {
                                        if (tyt == ("markOfSlayer"))
                                        {
                                            owner.StartCoroutine_Auto(owner.RPC_markOfSlayer_cast(owner.transform.position, owner.transform.forward, targetId));
                                            if (PhotonClient.IsInitialized())
                                            {
                                                owner.ActionEvent("RPC_markOfSlayer_cast", owner.transform.position, owner.transform.forward, targetId);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // YieldDefault yields the default WaitForSeconds, which is null, so Unity resumes
                // the coroutine on the next frame in state 4.
                return YieldDefault(4);
            }
        }
    }

    /// <summary>
    /// Captures the immunity cast's position, facing, skill level and hero so that each
    /// GetEnumerator call starts a fresh run from state 0.
    /// </summary>
    [Serializable]
    internal sealed class ImmunityGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal int sLv;
        internal Chameleon self_;
        public ImmunityGenerator(Vector3 mPos, Vector3 tDir, int sLv, Chameleon self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.sLv = sLv;
            this.self_ = self_;
        }
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new ImmunityGenerator.ImmunityEnumerator(mPos, tDir, sLv, self_);
        }

        [Serializable]
        internal sealed class ImmunityEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// The weapon renderer list is kept across yields so that the same renderers hidden in
            /// state 0 can be shown again in state 2 or 3.
            /// </summary>
            internal Component[] weaponRenderers;
            internal Renderer hiddenRenderer;
            internal Renderer shownRenderer;
            internal int hideIndex;
            internal Component[] hideList;
            internal int hideCount;
            internal int showIndex;
            internal Component[] showList;
            internal int showCount;
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal int sLv;
            internal Chameleon self_;
            public ImmunityEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Chameleon self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.sLv = sLv;
                this.self_ = self_;
            }
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 0:
                        // The "attack"/"immunity" pair marks this action as current, and later
                        // resumes stop early if it has been replaced.
                        self_.mChar.actionState = "attack";
                        self_.mChar.actionTime = Time.time;
                        self_.mChar.myCommand = "immunity";
                        // Immunity has a fixed base cooldown of 120 passed through agiAdjust, and
                        // it starts at the beginning of the cast.
                        self_.mChar.addTimeOut("immunity", self_.mChar.agiAdjust(120f));
                        // As with the channelled cast, the hero snaps to the given position and
                        // faces the given direction.
                        self_.transform.position = mPos;
                        self_.transform.LookAt(mPos + Math.vFlat(tDir));
                        self_.PlayAnimation("cast3", 0.2f);
                        self_.animation.wrapMode = WrapMode.Once;
                        self_.mChar.vMovement = self_.transform.forward;
                        self_.mChar.moveSpeed = 0f;
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self_.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7)))
                        {
                            if (UnityEngine.Random.Range(0, 2) == 0)
                            {
                                if (!self_.immunity1Voice)
                                {
                                    self_.immunity1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/immunity1", typeof(AudioClip));
                                }
                                if (self_.immunity1Voice)
                                {
                                    self_.audio.PlayOneShot(self_.immunity1Voice, (!self_.mChar.isMine) ? 0.75f : 1f);
                                }
                                else
                                {
                                    Debug.LogError("Cannot find immunity1 voice");
                                }
                            }
                            else
                            {
                                if (!self_.immunity2Voice)
                                {
                                    self_.immunity2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/immunity2", typeof(AudioClip));
                                }
                                if (self_.immunity2Voice)
                                {
                                    self_.audio.PlayOneShot(self_.immunity2Voice, (!self_.mChar.isMine) ? 0.75f : 1f);
                                }
                                else
                                {
                                    Debug.LogError("Cannot find immunity2 voice");
                                }
                            }
                        }
                        weaponRenderers = self_.mChar.mWep2.GetComponentsInChildren(typeof(Renderer));
                        hideIndex = 0;
                        hideList = weaponRenderers;
                        hideCount = ((Array)hideList).Length;
                        for (; hideIndex < hideCount; hideIndex++)
                        {
                            ((Renderer)hideList[hideIndex]).enabled = false;
                        }
                        // After a 0.2 second wind-up the routine resumes in state 2, where the
                        // effect applies. The full routine lasts 0.5 seconds.
                        return Yield(2, new WaitForSeconds(0.2f));
                    case 2:
                        // An interrupt during the wind-up ends the routine before the ring or
                        // status is created, so a cancelled cast gives no immunity.
                        if (!(self_.mChar.actionState == ("attack") && self_.mChar.myCommand == ("immunity")))
                        {
                            // The weapon hidden at the start is shown again, unless the hero is invisible.
                            if (self_.mChar.getStatus("invisible") == null)
                            {
                                for (int i = 0; i < weaponRenderers.Length; i++) ((Renderer)weaponRenderers[i]).enabled = true;
                            }
                            return false;
                        }
                        if (!self_.immunityRingPrefab)
                        {
                            self_.immunityRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/immunity_ring");
                        }
                        if (self_.immunityRingPrefab)
                        {
                            // The ring effect uses the hero's current position and rotation,
                            // unlike the fixed rotation of the cast ring.
                            self_.mChar.createEffect(self_.immunityRingPrefab, self_.transform.position, self_.transform.rotation);
                        }
                        else
                        {
                            Debug.LogError("Cannot find immunity_ring Effect");
                        }
                        if (self_.mChar.isMine)
                        {
                            // Only the owning client adds the status, using RPC_AddStatus. Its
                            // strength is 2 * sLv plus 1 when skill 421 is known, so level 3 with
                            // that skill gives 7, and level 3 without it gives 6. Its duration is
                            // 12 passed through chaAdjust, and the last argument is the hero's own
                            // ActorNr.
                            self_.mChar.RPC_AddStatus("immunity", 2 * sLv + (!self_.mChar.hasSkill(421) ? 0 : 1), self_.mChar.chaAdjust(12), 0, self_.mChar.ActorNr);
                        }
                        // After another 0.3 seconds the routine finishes in state 3.
                        return Yield(3, new WaitForSeconds(0.3f));
                    case 3:
                        if (self_.mChar.getStatus("invisible") == null)
                        {
                            showIndex = 0;
                            showList = weaponRenderers;
                            showCount = ((Array)showList).Length;
                            for (; showIndex < showCount; showIndex++)
                            {
                                // Each entry is tested first, because a renderer can be destroyed
                                // during the waits and would then compare false.
                                if (showList[showIndex])
                                {
                                    ((Renderer)showList[showIndex]).enabled = true;
                                }
                            }
                        }
                        // The hero is returned to standby only if immunity is still the current
                        // action, so an action that started during the wait is not overwritten.
                        if (self_.mChar.actionState == ("attack") && self_.mChar.myCommand == ("immunity"))
                        {
                            self_.mChar.moveSpeed = 0f;
                            self_.mChar.actionState = "standby";
                            self_.mChar.actionTime = Time.time;
                            self_.mChar.myCommand = "none";
                            if (!self_.mChar.isMine)
                            {
                                // On copies the local client does not own, the network position
                                // fields and the direction field are reset to the current
                                // transform.
                                self_.mChar.nPosition = self_.transform.position;
                                self_.mChar.oPosition = self_.transform.position;
                                self_.mChar.nDirection = self_.transform.forward;
                            }
                        }
                        // The enumerator is parked in state 1 so a later MoveNext falls to the
                        // default branch.
                        YieldDefault(1);
                        return false;
                    default:
                        return false;
                }
            }
        }
    }

    [Serializable]
    internal sealed partial class QuickFireGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// Stores the arguments for one quick-fire run, and GetEnumerator hands a copy of them to
        /// each new enumerator.
        /// </summary>
        internal Vector3 position;
        internal Vector3 direction;
        internal int targetId;
        internal int skillLevel;
        internal Chameleon owner;
        public QuickFireGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Chameleon self_)
        {
            position = mPos;
            direction = tDir;
            targetId = tID;
            skillLevel = sLv;
            owner = self_;
        }
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new QuickFireGenerator.QuickFireEnumerator(position, direction, targetId, skillLevel, owner);
        }

        [Serializable]
        internal sealed partial class QuickFireEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// These fields live on the enumerator rather than in locals, so their values are kept
            /// between resumes.
            /// </summary>
            internal GameObject target;
            internal CameraEffect cameraEffect;
            internal Component[] weaponRenderers;
            internal Renderer uac;
            internal Vector3 muzzlePosition;
            internal Vector3 aimDirection;
            internal int layerMask;
            internal RaycastHit rayHit;
            internal int range;
            internal GameObject hitObject;
            internal CharacterControl hitControl;
            internal int shotCount;
            internal Vector3 lookPosition;
            internal Renderer uam;
            internal int hideIndex;
            internal Component[] hideRenderers;
            internal int hideCount;
            internal int showIndex;
            internal Component[] showRenderers;
            internal int showCount;
            internal Vector3 position;
            internal Vector3 direction;
            internal int targetId;
            internal int skillLevel;
            internal Chameleon owner;
            /// <summary>
            /// The constructor copies the captured arguments into the enumerator's own fields, so
            /// each run works from its own copy of position, direction, target and level.
            /// </summary>
            public QuickFireEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Chameleon self_)
            {
                position = mPos;
                direction = tDir;
                targetId = tID;
                skillLevel = sLv;
                owner = self_;
            }
        }
    }
}
