/*
 * Runs timed hero skill actions as resumable state machines that pause on WaitForSeconds between
 * steps: a multi-shot burst, a backstep that applies a blend status, a cast that gives an
 * invisible status to a chosen actor, and the stored setup of a needle prison. Each generator
 * keeps the arguments of one skill use and builds a fresh enumerator from them on each
 * GetEnumerator call, so every enumeration starts at the first step. The enumerators share the
 * owner's mChar.actionState and mChar.myCommand: the opening step claims them, each later step
 * checks they still hold its command and stops early if another action has replaced them, and the
 * last step hands the character back to standby. Effects, sounds and voices are loaded from
 * Resources when first needed and cached on the Chameleon owner. Raycast hits and added statuses
 * are applied only where mChar.isMine holds, while animations and effects play on every instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Chameleon : MonoBehaviour
{
    internal sealed partial class QuickFireGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class QuickFireEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>
        {
            // An interrupted burst shows the hidden weapon again, unless the hero is invisible.
            private bool ShowWeapon()
            {
                // Renderers go through Unity's bool conversion, so any destroyed since they were
                // hidden are skipped; returning false ends the routine, which lets each interrupt
                // exit write return ShowWeapon().
                if (owner.mChar.getStatus("invisible") == null)
                    for (int i = 0; i < weaponRenderers.Length; i++) if ((bool)(Renderer)weaponRenderers[i]) ((Renderer)weaponRenderers[i]).enabled = true;
                return false;
            }

            /// <summary>
            /// _state picks the step to run; each step returns Yield(n, wait) to hand a wait to the
            /// caller and resume at case n next time, and the last step sets state 1 through
            /// YieldDefault.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        // State 1 is the finished state, so every call after the burst ends
                        // returns false.
                        return false;

                    // The first call lands here because the starting state matches no listed case.
                    default:
                    {
                        // The target is looked up by actor number in the Photon actor list and
                        // coerced to a GameObject. If the entry is missing or not a live object,
                        // target fails its bool checks and shots fire forward.
                        object obj = PhotonClient.ActorNrList[targetId];
                        if (!(obj is GameObject)) obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
                        target = (GameObject)obj;
                        // These three fields claim the character for this skill; every later step
                        // compares actionState and myCommand against these values to detect an
                        // interruption.
                        owner.mChar.actionState = "attack";
                        owner.mChar.actionTime = Time.time;
                        owner.mChar.myCommand = "quickFire";
                        // Timeout grows with level: 20 + 10 * skillLevel before agility scaling, e.g.
                        // level 2 gives 40.
                        owner.mChar.addTimeOut("quickFire", owner.mChar.agiAdjust((float)(20 + skillLevel * 10)));
                        // The hero is placed at the position passed in and turned toward the given
                        // direction before the animation starts.
                        owner.transform.position = position;
                        owner.transform.LookAt(position + Math.vFlat(direction));
                        owner.PlayAnimation("quickFire1", 0f);
                        owner.animation.wrapMode = WrapMode.Once;
                        // vMovement points forward but moveSpeed is zero, so the hero stays in
                        // place for the whole burst.
                        owner.mChar.vMovement = owner.transform.forward;
                        owner.mChar.moveSpeed = 0f;
                        // A voice plays only when the pvoice preference is nonzero (it defaults to
                        // 1), and only for the owning player or, when Game.mGameType is above 4,
                        // for a player whose team equals mOriginalLayer - 7; the else below
                        // belongs to the innermost if, so Random.Range(0, 2), which returns 0 or
                        // 1, picks one of two clips.
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7) if (UnityEngine.Random.Range(0, 2) == 0)
                            {
                                if (!(bool)owner.quickFire1Voice) owner.quickFire1Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/quickFire1", typeof(AudioClip));
                                // Listeners other than the owner hear the voice at 0.75 volume.
                                if ((bool)owner.quickFire1Voice) owner.audio.PlayOneShot(owner.quickFire1Voice, !owner.mChar.isMine ? 0.75f : 1f);
                                else Debug.LogError((object)"Cannot find quickFire1 voice");
                            }
                          else
                            {
                                if (!(bool)owner.quickFire2Voice) owner.quickFire2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/quickFire2", typeof(AudioClip));
                                if ((bool)owner.quickFire2Voice) owner.audio.PlayOneShot(owner.quickFire2Voice, !owner.mChar.isMine ? 0.75f : 1f);
                                else Debug.LogError((object)"Cannot find quickFire2 voice");
                            }
                        // Only the local player's hero gets the camera effect; the third blur
                        // component grows with level, e.g. skillLevel 2 gives 0.2 + 0.1 * 2 = 0.4.
                        if ((UnityEngine.Object)owner.gameObject == (UnityEngine.Object)Game.mPlayer)
                        {
                            cameraEffect = (CameraEffect)UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                            cameraEffect.AddMotionBlur(3f, 0f, 0f, new Vector4(0.5f, 0.5f, 0f, 0f), "none", new Vector4(0f, 0.4f, 0.2f + 0.1f * skillLevel, 0.1f));
                        }

                        // A 0.4 s wind-up passes before the first shot.
                        return Yield(2, new WaitForSeconds(0.4f));
                    }

                    case 2:
                    {
                        // Every resumed step first checks that the action was not interrupted. Any
                        // other command or state ends the routine; the later exits show the weapon
                        // renderers hidden in state 2 again.
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "quickFire")
                        {
                            // Nothing is hidden yet at this point, so the routine ends without
                            // restoring renderers.
                            return false;
                        }

                        // The secondary weapon's renderers are hidden for the whole burst. They
                        // are kept in weaponRenderers so state 9 can show the same renderers again.
                        weaponRenderers = owner.mChar.mWep2.GetComponentsInChildren(typeof(Renderer));
                        hideIndex = 0;
                        hideRenderers = weaponRenderers;
                        // The hide loop has no null check, since the renderers were just collected
                        // in this step.
                        for (hideCount = hideRenderers.Length; hideIndex < hideCount; hideIndex++) ((Renderer)hideRenderers[hideIndex]).enabled = false;
                        // The muzzle sits 1.5 units up and 1 unit ahead in the hero's local space;
                        // later shots recompute it after the hero turns.
                        muzzlePosition = owner.transform.position + owner.transform.TransformDirection(0f, 1.5f, 1f);
                        aimDirection = owner.transform.forward;
                        // With a live target the shot aims at the centre of its collider bounds;
                        // without one it keeps the hero's forward direction.
                        if ((bool)target) aimDirection = (target.collider.bounds.center - muzzlePosition).normalized;
                        // The mask leaves out the owner's own layer plus layers 1 and 2 (bit
                        // values 2 and 4); e.g. an owner on layer 8 gives ~(256 + 2 + 4), which
                        // excludes layers 1, 2 and 8.
                        layerMask = ~((1 << owner.gameObject.layer) + 2 + 4);
                        rayHit = new RaycastHit();
                        // Reach grows by 4 per far reach level, e.g. level 3 gives 20 + 12 = 32
                        // units.
                        range = 20 + 4 * owner.getFarReachLv();
                        if (!(bool)owner.quickFireFirePrefab) owner.quickFireFirePrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/quickFire_fire");
                        if ((bool)owner.quickFireFirePrefab) UnityEngine.Object.Instantiate((UnityEngine.Object)owner.quickFireFirePrefab, muzzlePosition, Quaternion.LookRotation(aimDirection));
                        else Debug.LogError((object)"Cannot find quickFire_fire effect");
                        if (!(bool)owner.quickFireSound) owner.quickFireSound = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Chameleon/Sounds/quickFire");
                        if ((bool)owner.quickFireSound) owner.audio.PlayOneShot(owner.quickFireSound);
                        else Debug.LogError((object)"Cannot find quickFireFx Sound");
                        // The flash and sound fire now; this shot's raycast and damage are
                        // resolved 0.1 s later in state 3.
                        return Yield(3, new WaitForSeconds(0.1f));
                    }

                    case 3:
                    {
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "quickFire")
                        {
                            return ShowWeapon();
                        }

                        // Results of an earlier shot are cleared before this shot is resolved.
                        hitObject = null;
                        hitControl = null;
                        // Only the owning instance raycasts; other instances see the flash and
                        // sound but apply no hit.
                        if (owner.mChar.isMine && UnityEngine.Physics.Raycast(muzzlePosition, aimDirection, out rayHit, (float)range, layerMask))
                        {
                            hitObject = rayHit.collider.gameObject;
                            // The hit effect is played locally first and then sent to other
                            // clients as an action event when Photon is initialized.
                            owner.RPC_nAttack_hit(rayHit.point, owner.transform.forward, 0);
                            if (PhotonClient.IsInitialized()) owner.ActionEvent("RPC_nAttack_hit", rayHit.point, owner.transform.forward, 0);
                            // Objects without a CharacterControl, such as scenery, get the hit
                            // effect but take no damage.
                            hitControl = (CharacterControl)hitObject.GetComponent(typeof(CharacterControl));
                            // Hit id 200 + skillLevel and a quarter of attack, e.g. atk 120 gives 30
                            // damage. A nonzero result from hit() adds the target to the slain
                            // list and grants one sp.
                            if ((bool)hitControl && owner.mChar.hit(200 + skillLevel, hitObject, (int)(0.25f * owner.mChar.atk), 0, 0, 0.2f * owner.transform.forward) != 0)
                            {
                                owner.addAllSlainList(hitObject);
                                owner.mChar.sp = owner.mChar.sp + 1;
                            }
                        }

                        // The looping part of the burst starts in state 4 after 0.1 s.
                        return Yield(4, new WaitForSeconds(0.1f));
                    }

                    // States 4 and 5 share one body: state 4 starts the looping animation and
                    // resets shotCount, while state 5 first resolves the shot fired on the
                    // previous pass and counts it. Each pass ends by firing a new flash and
                    // yielding to state 5, so a shot's damage lands 0.1 s after its flash.
                    case 4:
                    case 5:
                    {
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "quickFire")
                        {
                            return ShowWeapon();
                        }

                        if (_state == 4)
                        {
                            owner.PlayAnimation("quickFire2", 0f);
                            owner.animation.wrapMode = WrapMode.Loop;
                            shotCount = 0;
                        }
                        else
                        {
                            if (owner.mChar.isMine && UnityEngine.Physics.Raycast(muzzlePosition, aimDirection, out rayHit, (float)range, layerMask))
                            {
                                hitObject = rayHit.collider.gameObject;
                                owner.RPC_nAttack_hit(rayHit.point, owner.transform.forward, 0);
                                if (PhotonClient.IsInitialized()) owner.ActionEvent("RPC_nAttack_hit", rayHit.point, owner.transform.forward, 0);
                                hitControl = (CharacterControl)hitObject.GetComponent(typeof(CharacterControl));
                                // Skill 402 raises looped shots to 0.35 of attack, e.g. atk 100
                                // gives 35 damage instead of 25.
                                if ((bool)hitControl) if (owner.mChar.hit(200 + skillLevel, hitObject, (int)((0.25f + (!owner.mChar.hasSkill(402) ? 0f : 0.1f)) * owner.mChar.atk), 0, 0, 0.2f * owner.transform.forward) != 0)
                                    {
                                        owner.addAllSlainList(hitObject);
                                        owner.mChar.sp = owner.mChar.sp + 1;
                                    }
                            }

                            // Every resolved pass counts, whether the raycast hit or not.
                            shotCount++;
                        }

                        // The loop ends after 2 * skillLevel shots, or 4 * skillLevel with skill 402. For
                        // example, skillLevel = 3 gives 6 looped shots, or 12 with the skill, on top of
                        // the opening shot and the closing shot. If skillLevel is 0, the first check
                        // already passes, so the loop is skipped and only those two shots fire.
                        if (shotCount >= (!owner.mChar.hasSkill(402) ? 2 * skillLevel : 4 * skillLevel))
                        {
                            // The shot flashed on this pass is not resolved in the loop; state 6
                            // moves on to the closing shot.
                            return Yield(6, new WaitForSeconds(0.1f));
                        }

                        // The hero turns toward the target only on the horizontal plane, because
                        // the look point takes its height from the burst's start position.
                        lookPosition = new Vector3();
                        if ((bool)target)
                        {
                            lookPosition = target.transform.position;
                            lookPosition.y = position.y;
                            owner.transform.LookAt(lookPosition);
                        }

                        // The muzzle is recomputed after the turn; without a target aimDirection
                        // keeps its earlier value.
                        muzzlePosition = owner.transform.position + owner.transform.TransformDirection(0f, 1.5f, 1f);
                        if ((bool)target) aimDirection = (target.collider.bounds.center - muzzlePosition).normalized;
                        // No load is tried here, since state 2 already tried; if that load failed,
                        // no flash appears.
                        if ((bool)owner.quickFireFirePrefab) UnityEngine.Object.Instantiate((UnityEngine.Object)owner.quickFireFirePrefab, muzzlePosition, Quaternion.LookRotation(aimDirection));
                        if ((bool)owner.quickFireSound) owner.audio.PlayOneShot(owner.quickFireSound);
                        return Yield(5, new WaitForSeconds(0.1f));
                    }

                    case 6:
                    {
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "quickFire")
                        {
                            return ShowWeapon();
                        }

                        // The closing shot swaps to a one-time animation before its flash.
                        owner.PlayAnimation("quickFire3", 0f);
                        owner.animation.wrapMode = WrapMode.Once;
                        muzzlePosition = owner.transform.position + owner.transform.TransformDirection(0f, 1.5f, 1f);
                        if ((bool)target) aimDirection = (target.collider.bounds.center - muzzlePosition).normalized;
                        if ((bool)owner.quickFireFirePrefab) UnityEngine.Object.Instantiate((UnityEngine.Object)owner.quickFireFirePrefab, muzzlePosition, Quaternion.LookRotation(aimDirection));
                        if ((bool)owner.quickFireSound) owner.audio.PlayOneShot(owner.quickFireSound);
                        // The closing shot is resolved 0.1 s later in state 7.
                        return Yield(7, new WaitForSeconds(0.1f));
                    }

                    case 7:
                    {
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "quickFire")
                        {
                            return ShowWeapon();
                        }

                        // The closing shot deals the base quarter of attack; the skill 402 bonus
                        // applies only to looped shots.
                        if (owner.mChar.isMine && UnityEngine.Physics.Raycast(muzzlePosition, aimDirection, out rayHit, (float)range, layerMask))
                        {
                            hitObject = rayHit.collider.gameObject;
                            owner.RPC_nAttack_hit(rayHit.point, owner.transform.forward, 0);
                            if (PhotonClient.IsInitialized()) owner.ActionEvent("RPC_nAttack_hit", rayHit.point, owner.transform.forward, 0);
                            hitControl = (CharacterControl)hitObject.GetComponent(typeof(CharacterControl));
                            if ((bool)hitControl && owner.mChar.hit(200 + skillLevel, hitObject, (int)(0.25f * owner.mChar.atk), 0, 0, 0.2f * owner.transform.forward) != 0)
                            {
                                owner.addAllSlainList(hitObject);
                                owner.mChar.sp = owner.mChar.sp + 1;
                            }
                        }

                        return Yield(8, new WaitForSeconds(0.1f));
                    }

                    case 8:
                    {
                        // State 8 has no interrupt check; it blends back to the root pose over 0.2
                        // s and then state 9 restores the weapon.
                        owner.animation.CrossFade("root", 0.2f);
                        owner.animation.wrapMode = WrapMode.Once;
                        return Yield(9, new WaitForSeconds(0.2f));
                    }

                    case 9:
                    {
                        // Weapon renderers stay hidden while the hero has an invisible status, so
                        // the burst does not reveal an invisible hero.
                        if (owner.mChar.getStatus("invisible") == null)
                        {
                            showIndex = 0;
                            showRenderers = weaponRenderers;
                            for (showCount = showRenderers.Length; showIndex < showCount; showIndex++) if ((bool)(Renderer)showRenderers[showIndex]) ((Renderer)showRenderers[showIndex]).enabled = true;
                        }

                        // Standby is set only if this burst still owns the action, so a newer
                        // action that took over is not cancelled.
                        if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "quickFire")
                        {
                            owner.mChar.moveSpeed = 0f;
                            owner.mChar.actionState = "standby";
                            owner.mChar.actionTime = Time.time;
                            owner.mChar.myCommand = "none";
                            // On instances that do not own the hero, nPosition, oPosition and
                            // nDirection are reset to the pose the burst left.
                            if (!owner.mChar.isMine)
                            {
                                owner.mChar.nPosition = owner.transform.position;
                                owner.mChar.oPosition = owner.transform.position;
                                owner.mChar.nDirection = owner.transform.forward;
                            }
                        }

                        // Marking state 1 makes any later MoveNext return false.
                        YieldDefault(1);
                        return false;
                    }
                }
            }
        }
    }


    /// <summary>
    /// Stores the position, direction and level of one blend use so each enumeration can replay the
    /// sequence from the start.
    /// </summary>
    [Serializable]
    internal sealed class PerfectBlendGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 position;
        internal Vector3 direction;
        internal int skillLevel;
        internal Chameleon owner;
        public PerfectBlendGenerator(Vector3 mPos, Vector3 tDir, int sLv, Chameleon self_)
        {
            position = mPos;
            direction = tDir;
            skillLevel = sLv;
            owner = self_;
        }

        /// <summary>
        /// Each call builds a new enumerator from the stored arguments, so enumerations never share
        /// progress.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new PerfectBlendEnumerator(position, direction, skillLevel, owner);

        [Serializable]
        internal sealed class PerfectBlendEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>
        {
            internal Vector3 position;
            internal Vector3 direction;
            internal int skillLevel;
            internal Chameleon owner;

            public PerfectBlendEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Chameleon self_)
            {
                position = mPos;
                direction = tDir;
                skillLevel = sLv;
                owner = self_;
            }

            /// <summary>
            /// The steps run backstep start, 0.1 s, a 0.2 s slide with the ring effect, the blend
            /// effect and status, 0.2 s, then standby; the slide and blend steps stop if another
            /// command has replaced perfectBlend.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;

                    default:
                    {
                        owner.mChar.actionState = "attack";
                        owner.mChar.actionTime = Time.time;
                        owner.mChar.myCommand = "perfectBlend";
                        // The timeout is a fixed 60 before agility scaling and does not depend on
                        // skillLevel.
                        owner.mChar.addTimeOut("perfectBlend", owner.mChar.agiAdjust(60f));
                        owner.transform.position = position;
                        owner.transform.LookAt(position + Math.vFlat(direction));
                        owner.PlayAnimation("backStep", 0f);
                        owner.animation.wrapMode = WrapMode.Once;
                        owner.mChar.vMovement = owner.transform.forward;
                        owner.mChar.moveSpeed = 0f;
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7) if (UnityEngine.Random.Range(0, 2) == 0)
                            {
                                if (!(bool)owner.perfectBlend1Voice) owner.perfectBlend1Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/perfectBlend1", typeof(AudioClip));
                                if ((bool)owner.perfectBlend1Voice) owner.audio.PlayOneShot(owner.perfectBlend1Voice, !owner.mChar.isMine ? 0.75f : 1f);
                                else Debug.LogError((object)"Cannot find perfectBlend1 voice");
                            }
                          else
                            {
                                if (!(bool)owner.perfectBlend2Voice) owner.perfectBlend2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/perfectBlend2", typeof(AudioClip));
                                if ((bool)owner.perfectBlend2Voice) owner.audio.PlayOneShot(owner.perfectBlend2Voice, !owner.mChar.isMine ? 0.75f : 1f);
                                else Debug.LogError((object)"Cannot find perfectBlend2_vc voice");
                            }

                        return Yield(2, new WaitForSeconds(0.1f));
                    }

                    case 2:
                    {
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "perfectBlend")
                        {
                            return false;
                        }

                        // A negative speed along the forward vMovement set in the first step
                        // slides the hero away from the facing direction for the 0.2 s until state
                        // 3.
                        owner.mChar.moveSpeed = -8f;
                        if (!(bool)owner.perfectBlendRingPrefab) owner.perfectBlendRingPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/perfectBlend_ring");
                        if ((bool)owner.perfectBlendRingPrefab) owner.mChar.createEffect(owner.perfectBlendRingPrefab, owner.transform.position, owner.transform.rotation);
                        else Debug.LogError((object)"Cannot find perfectBlend_ring Effect");
                        return Yield(3, new WaitForSeconds(0.2f));
                    }

                    case 3:
                    {
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "perfectBlend")
                        {
                            return false;
                        }

                        owner.mChar.moveSpeed = 0f;
                        if (!(bool)owner.blendPrefab) owner.blendPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/blend");
                        // The blend effect spawns 1.2 units above the hero's position.
                        if ((bool)owner.blendPrefab) owner.mChar.createEffect(owner.blendPrefab, owner.transform.position + 1.2f * Vector3.up, owner.transform.rotation);
                        else Debug.LogError((object)"Cannot find blend Effect");
                        // Only the owner adds the status; the value given to chaAdjust is 2 *
                        // skillLevel, plus 4 with skill 412, e.g. level 3 gives chaAdjust(6), or
                        // chaAdjust(10) with the skill.
                        if (owner.mChar.isMine) owner.mChar.RPC_AddStatus("blend", skillLevel, owner.mChar.chaAdjust(2 * skillLevel + (!owner.mChar.hasSkill(412) ? 0 : 4)), 0, owner.mChar.ActorNr);
                        // isBlend is set on every instance, not only the owner's.
                        owner.isBlend = true;
                        return Yield(4, new WaitForSeconds(0.2f));
                    }

                    case 4:
                    {
                        // As in the burst, standby is restored only if perfectBlend still owns the
                        // action.
                        if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "perfectBlend")
                        {
                            owner.mChar.moveSpeed = 0f;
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

                        // State 1 marks the routine finished so later calls return false.
                        YieldDefault(1);
                        return false;
                    }
                }
            }
        }
    }


    /// <summary>
    /// Stores the target actor number and level of one invisibility cast for replay through new
    /// enumerators.
    /// </summary>
    [Serializable]
    internal sealed class TrueInvisibilityGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal int targetId;
        internal int skillLevel;
        internal Chameleon owner;
        public TrueInvisibilityGenerator(int tID, int sLv, Chameleon self_)
        {
            targetId = tID;
            skillLevel = sLv;
            owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new TrueInvisibilityEnumerator(targetId, skillLevel, owner);

        [Serializable]
        internal sealed class TrueInvisibilityEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>
        {
            internal GameObject target;
            internal CharacterControl targetControl;
            internal int targetId;
            internal int skillLevel;
            internal Chameleon owner;

            public TrueInvisibilityEnumerator(int tID, int sLv, Chameleon self_)
            {
                targetId = tID;
                skillLevel = sLv;
                owner = self_;
            }

            /// <summary>
            /// The cast waits 0.4 s, applies the status on the owner's instance, waits 0.3 s and
            /// then returns the character to standby.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;

                    default:
                        // Unlike the other skills, the first step requires that the character is
                        // already attacking under the cast command; if not, the routine ends with
                        // no effect and then renames the command to trueInvisibility.
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "cast")
                        {
                            return false;
                        }

                        owner.mChar.actionState = "attack";
                        owner.mChar.actionTime = Time.time;
                        owner.mChar.myCommand = "trueInvisibility";
                        owner.PlayAnimation("cast3", 0.2f);
                        owner.animation.wrapMode = WrapMode.Once;
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7) if (UnityEngine.Random.Range(0, 2) == 0)
                            {
                                if (!(bool)owner.trueInvisibility1Voice) owner.trueInvisibility1Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/trueInvisibility1", typeof(AudioClip));
                                if ((bool)owner.trueInvisibility1Voice) owner.audio.PlayOneShot(owner.trueInvisibility1Voice, !owner.mChar.isMine ? 0.75f : 1f);
                                else Debug.LogError((object)"Cannot find trueInvisibility1 voice");
                            }
                          else
                            {
                                if (!(bool)owner.trueInvisibility2Voice) owner.trueInvisibility2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/trueInvisibility2", typeof(AudioClip));
                                if ((bool)owner.trueInvisibility2Voice) owner.audio.PlayOneShot(owner.trueInvisibility2Voice, !owner.mChar.isMine ? 0.75f : 1f);
                                else Debug.LogError((object)"Cannot find trueInvisibility2 voice");
                            }

                        // The status is applied 0.4 s into the cast animation.
                        return Yield(2, new WaitForSeconds(0.4f));
                    case 2:
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "trueInvisibility")
                        {
                            return false;
                        }

                        // Only the owner resolves the target and adds the status; other instances
                        // only wait out this step.
                        if (owner.mChar.isMine)
                        {
                            target = null;
                            // A targetId of 0 skips the lookup, so target stays null and no status
                            // is added.
                            if (targetId != 0)
                            {
                                object obj = PhotonClient.ActorNrList[targetId];
                                if (!(obj is GameObject)) obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
                                target = (GameObject)obj;
                            }

                            if ((bool)target)
                            {
                                targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                                // The status gets chaAdjust(4 + 4 * skillLevel, plus 4 with skill
                                // 412) and talAdjust(10 * skillLevel), e.g. level 2 gives
                                // chaAdjust(12) or chaAdjust(16) with the skill, and
                                // talAdjust(20).
                                if ((bool)targetControl && owner.mChar.isMine) targetControl.RPC_AddStatus("invisible", skillLevel, owner.mChar.chaAdjust(4 + 4 * skillLevel + (!owner.mChar.hasSkill(412) ? 0 : 4)), owner.mChar.talAdjust(10 * skillLevel), owner.mChar.ActorNr);
                            }
                        }

                        return Yield(3, new WaitForSeconds(0.3f));
                    case 3:
                        // Both conditions are negated mismatches, so this branch runs only when
                        // the action is still attack under trueInvisibility.
                        if (!(owner.mChar.actionState != "attack") && !(owner.mChar.myCommand != "trueInvisibility"))
                        {
                            owner.mChar.actionState = "standby";
                            owner.mChar.actionTime = Time.time;
                            owner.mChar.myCommand = "none";
                            // Unlike the other skills, only nPosition is reset here, and on every
                            // instance rather than only remote ones.
                            owner.mChar.nPosition = owner.transform.position;
                            YieldDefault(1);
                        }

                        // The routine ends here whether or not the branch ran; only the branch
                        // marks state 1.
                        return false;
                }
            }
        }
    }


    [Serializable]
    internal sealed partial class NeedlePrisonGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 position;
        internal Vector3 direction;
        internal int targetId;
        internal int skillLevel;
        internal Chameleon owner;
        /// <summary>
        /// Keeps the start position, direction, target actor number and level of one needle prison
        /// use.
        /// </summary>
        public NeedlePrisonGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Chameleon self_)
        {
            position = mPos;
            direction = tDir;
            targetId = tID;
            skillLevel = sLv;
            owner = self_;
        }

        /// <summary>
        /// Each call builds a new enumerator from the stored arguments, so every enumeration starts
        /// from the first step.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new NeedlePrisonEnumerator(position, direction, targetId, skillLevel, owner);

        [Serializable]
        internal sealed partial class NeedlePrisonEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>
        {
            internal GameObject ubt;
            internal bool ubu;
            internal Component[] ubv;
            internal Renderer ubw;
            internal int ubx;
            internal UnityScript.Lang.Array uby;
            internal GameObject ubz;
            internal CharacterControl uca;
            internal int ucb;
            internal System.Collections.IEnumerator ucc;
            internal Renderer ucd;
            internal int uce;
            internal Component[] ucf;
            internal int ucg;
            internal int uch;
            internal Component[] uci;
            internal int ucj;
            /// <summary>
            /// These copies of the generator's arguments are the inputs the enumerator works from.
            /// </summary>
            internal Vector3 position;
            internal Vector3 direction;
            internal int targetId;
            internal int skillLevel;
            internal Chameleon owner;

            /// <summary>
            /// The constructor only copies the skill arguments; every other field starts at its
            /// default value.
            /// </summary>
            public NeedlePrisonEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Chameleon self_)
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
