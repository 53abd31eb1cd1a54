/*
 * Runs four of this character's skills as Unity coroutines: three single-target casts (revert,
 * lightBind, illuminate) and one channelled area skill (holyLight). Each routine claims the
 * character's action by writing the shared mChar fields actionState, myCommand and actionTime.
 * After every wait it checks that those fields still name its own command, so any code that
 * rewrites them cancels the routine. Gameplay changes such as heals, statuses and hits are sent
 * only when mChar.isMine, so other clients play just the visuals. Voice clips and effect prefabs
 * load from Resources on first use and are cached in fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public partial class Sheep : MonoBehaviour
{
    /// <summary>
    /// Plays the revert cast. When the owner runs it, the target gets a heal through RPC_AddHeal.
    /// After 0.5 s the character returns to standby, unless another command has replaced "revert"
    /// in the meantime.
    /// </summary>
    IEnumerator revert(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        // The caller must already have put the character in "attack" with command "cast"; in any
        // other state the coroutine ends at once and does nothing.
        if (mChar.actionState == "attack" && mChar.myCommand == "cast")
        {
            mChar.actionState = "attack";
            mChar.actionTime = Time.time;
            // Renaming the command to "revert" is what the check after the wait compares against;
            // any action that overwrites it stops this routine from resetting the character.
            mChar.myCommand = "revert";

            // Snaps to the sent position and faces the flattened direction, so each client shows
            // the cast from the same spot and heading.
            this.transform.position = mPos;
            this.transform.LookAt(mPos + Math.vFlat(tDir));
            PlayAnimation("cast3", 0.2f);
            this.animation.wrapMode = WrapMode.Once;

            // The voice plays only when the "pvoice" preference is not 0 (it defaults to 1). The
            // character must also be the local one, or, when mGameType is above 4, have
            // mOriginalLayer minus 7 equal Game.mTeam. For example, layer 8 matches team 1.
            if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)))
            {
                // Range with int arguments excludes the upper bound, so this yields 0 or 1 and
                // picks each clip half the time.
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    // The clip is cached in the field after the first load; remote characters are
                    // heard at 0.75 volume and the local one at full volume.
                    if (!revert1Voice) revert1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/revert1", typeof(AudioClip));
                    if (revert1Voice) audio.PlayOneShot(revert1Voice, (mChar.isMine ? 1 : 0.75f));
                    else Debug.LogError("Cannot find revert1 voice");
                }
                else
                {
                    if (!revert2Voice) revert2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/revert2", typeof(AudioClip));
                    if (revert2Voice) audio.PlayOneShot(revert2Voice, (mChar.isMine ? 1 : 0.75f));
                    else Debug.LogError("Cannot find revert2 voice");
                }
            }

            if (mChar.isMine) getFreeCast("revert", sLv);
            // The effect's rotation is the character's facing combined with a fixed Euler(270, 90,
            // 0) offset.
            if (castEffect1) mChar.createEffect(castEffect1, this.transform.position, this.transform.rotation * Quaternion.Euler(270, 90, 0));

            {
                GameObject targetObject = null;
                CharacterControl target = null;
                // A tID of 0 means no target. Otherwise the id is looked up in ActorNrList, and a
                // missing object or one without a CharacterControl leaves target null, which skips
                // both the effect and the heal.
                if (tID != 0) targetObject = (GameObject)PhotonClient.ActorNrList[tID];
                if (targetObject) target = (CharacterControl)targetObject.GetComponent(typeof(CharacterControl));
                if (target)
                {
                    if (!revertEffect) revertEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/revert", typeof(GameObject));
                    if (revertEffect) target.createEffect(revertEffect, targetObject.transform.position, Quaternion.identity);
                    else Debug.LogError("Cannot find revert Effect");

                    // Sent only from the owning client, so it is issued once rather than once per
                    // client. It passes the target's own mhp, mmp and mko fields and the caster's
                    // ActorNr.
                    if (mChar.isMine) target.RPC_AddHeal(1, target.mhp, target.mmp, 0, target.mko, 0, mChar.ActorNr);
                }
            }

            yield return new WaitForSeconds(0.5f);
        }
        else yield break;

        // After the wait, if anything changed the state or command, the routine leaves both
        // untouched; only an uninterrupted revert resets to standby.
        if (mChar.actionState != "attack" || mChar.myCommand != "revert")
        {
            yield break;
        }
        else
        {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            // nPosition is set to where the character now stands, after the snap to mPos.
            mChar.nPosition = this.transform.position;
        }
    }

    /// <summary>
    /// A channelled skill with four phases: a 0.6 s wind-up, a channel lasting magAdjust(6)
    /// seconds, a release, and a sustained phase. The sustained phase drains mp and strikes area
    /// targets once per second until movement input or low mp ends it. Unlike the other three
    /// routines, it starts without checking the current state.
    /// </summary>
    IEnumerator holyLight(Vector3 mPos, Vector3 tDir, int sLv)
    {
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "holyLight";
        // Registers a timeout keyed "holyLight", with a length taken from agiAdjust(60).
        mChar.addTimeOut("holyLight", mChar.agiAdjust(60));

        this.transform.position = mPos;
        this.transform.LookAt(mPos + Math.vFlat(tDir));
        PlayAnimation("holyLight1", 0.2f);
        this.animation.wrapMode = WrapMode.Once;

        // A zero moveSpeed with a forward vector holds the character in place while it keeps
        // facing its cast direction.
        mChar.vMovement = this.transform.forward;
        mChar.moveSpeed = 0.0f;

        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)))
        {
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                if (!cast1Voice) cast1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/cast1", typeof(AudioClip));
                if (cast1Voice) audio.PlayOneShot(cast1Voice, (mChar.isMine ? 1 : 0.75f));
                else Debug.LogError("Cannot find cast1 voice");
            }
            else
            {
                if (!cast2Voice) cast2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/cast2", typeof(AudioClip));
                if (cast2Voice) audio.PlayOneShot(cast2Voice, (mChar.isMine ? 1 : 0.75f));
                else Debug.LogError("Cannot find cast2 voice");
            }
        }

        // castRing is instanced directly rather than through createEffect; InitEffectControl binds
        // it to this object, and the channel phase later replays it.
        GameObject castFX = (GameObject)Instantiate(castRing, transform.position, Quaternion.Euler(270, 90, 0));
        EffectControl castFXControl = (EffectControl)castFX.GetComponent(typeof(EffectControl));
        castFXControl.InitEffectControl(this.gameObject);

        yield return new WaitForSeconds(0.6f);

        // This cancellation check is repeated after every yield; if another command took over
        // during the wind-up, nothing further happens.
        if (mChar.actionState != "attack" || mChar.myCommand != "holyLight") yield break;
        PlayAnimation("holyLight2", 0);
        this.animation.wrapMode = WrapMode.ClampForever;
        if (castFX)
        {
            castFX.animation.Play("root");
            castFX.animation.wrapMode = WrapMode.ClampForever;
        }
        // isTime is a duration, not a timestamp. The channel ends when Time.time reaches
        // actionTime + 0.6 + isTime, so with actionTime 10 and isTime 6 it ends at 16.6; the 0.6
        // covers the wind-up already spent.
        float isTime = mChar.magAdjust(6);
        // Only the object that is Game.mPlayer shows the cast bar.
        if (this.gameObject == Game.mPlayer) playerControl.DisplayCastBar(isTime);
        while (Time.time < isTime + mChar.actionTime + 0.6f)
        {
            if (mChar.actionState != "attack" || mChar.myCommand != "holyLight") yield break;

            yield return null;
        }

        // Release: the cast ring is removed, and the ring effect is kept in FX so its "root"
        // animation can start after the 0.1 s pause below.
        PlayAnimation("holyLight3", 0);
        this.animation.wrapMode = WrapMode.Once;
        if (mChar.isMine) getFreeCast("holyLight", sLv);
        if (castFX) Destroy(castFX);
        if (!holylightStartSound) holylightStartSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Sounds/holylight_start", typeof(AudioClip));
        if (holylightStartSound) audio.PlayOneShot(holylightStartSound);
        else Debug.LogError("Cannot find holylight_startFx sound");
        GameObject FX = null;
        if (!holylightRingEffect) holylightRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/holylight_ring", typeof(GameObject));
        if (holylightRingEffect) FX = mChar.createEffect(holylightRingEffect, this.transform.position, Quaternion.Euler(270, 90, 0));
        else Debug.LogError("Cannot find holylight Effect");

        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)))
        {
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                if (!holylight1Voice) holylight1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/holylight1", typeof(AudioClip));
                if (holylight1Voice) audio.PlayOneShot(holylight1Voice, (mChar.isMine ? 1 : 0.75f));
                else Debug.LogError("Cannot find holylight1 voice");
            }
            else
            {
                if (!holylight2Voice) holylight2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/holylight2", typeof(AudioClip));
                if (holylight2Voice) audio.PlayOneShot(holylight2Voice, (mChar.isMine ? 1 : 0.75f));
                else Debug.LogError("Cannot find holylight2 voice");
            }
        }

        yield return new WaitForSeconds(0.4f);

        if (mChar.actionState != "attack" || mChar.myCommand != "holyLight") yield break;
        PlayAnimation("holyLight4", 0);
        this.animation.wrapMode = WrapMode.ClampForever;

        mChar.vMovement = this.transform.forward;
        mChar.moveSpeed = 0.0f;

        yield return new WaitForSeconds(0.1f);

        if (mChar.actionState != "attack" || mChar.myCommand != "holyLight") yield break;

        if (FX) FX.animation.Play("root");
        float lastHoly = 0.0f;

        // The sustained phase runs once per fixed update for as long as the command is still
        // holyLight.
        while (mChar.actionState == "attack" && mChar.myCommand == "holyLight")
        {
            // The owner ends the channel on any non-zero movement axis while chat is inactive, or
            // when mp falls below the full per-tick cost sLv * 4 + 4 (12 at level 2). This check
            // ignores the discount from skill 414.
            if (mChar.isMine && ((!Chat.ChatActive && (Input.GetAxisRaw("Vertical") != 0 || Input.GetAxisRaw("Horizontal") != 0)) || mChar.mp < sLv * 4 + 4))
            {
                {
                    // Ends the skill locally and, when Photon is initialised, sends the same RPC
                    // through ActionEvent so other clients end it too. The routine then stops
                    // without the standby reset at the bottom.
                    this.RPC_holyLight0(transform.position, transform.forward, 0);
                    if (PhotonClient.IsInitialized()) ActionEvent("RPC_holyLight0", transform.position, transform.forward, 0);
                    yield break;
                }
            }

            // lastHoly starts at 0, so the first pass ticks at once; later ticks come at most once
            // per second.
            if (lastHoly <= Time.time)
            {
                {
                    lastHoly = Time.time + 1;
                }
                {
                    // Skill 414 lowers the cost to floor(0.8 * cost), e.g. level 2 gives
                    // floor(9.6) = 9 instead of 12. This drain is not limited to the owner.
                    if (mChar.hasSkill(414)) mChar.mp = mChar.mp - Mathf.FloorToInt(0.8f * (sLv * 4 + 4));
                    else mChar.mp = mChar.mp - (sLv * 4 + 4);
                }
                {
                    // Subtracting 1 << layer takes the caster's own layer out of the mask; this
                    // works as a removal only when that bit is set in 130816, which holds for
                    // layers 8 to 16.
                    int lMask = 130816 - (1 << this.gameObject.layer);
                    var targets = Damage.FindAreaTarget(this.transform.position, 24, 6, lMask);
                    foreach (GameObject target in targets)
                    {
                        if (!holylightEffect) holylightEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/holylight", typeof(GameObject));
                        if (holylightEffect)
                        {
                            // Each target carries at most one child named "holylightFx". If it is
                            // present, the tick deals damage (owner only) and extends that
                            // effect's life by 1. If it is absent, the tick only creates it, so a
                            // newly found target takes no damage on its first tick.
                            var HFX = target.transform.Find("holylightFx");
                            if (HFX)
                            {
                                // The hit id is 270 + sLv and the amount is talAdjust(sLv * 12 +
                                // 12), e.g. talAdjust(36) at level 2.
                                if (mChar.isMine) mChar.hit(270 + sLv, target, mChar.talAdjust(sLv * 12 + 12), 1, 0, Vector3.zero);
                                EffectControl FXC = (EffectControl)HFX.GetComponent(typeof(EffectControl));
                                if (FXC) FXC.life = FXC.life + 1;
                            }
                            else
                            {
                                // The effect is parented to the target so it follows it, and it
                                // must keep the name "holylightFx", because the lookup above finds
                                // it by that name.
                                var NFX = (GameObject)Instantiate(holylightEffect, target.transform.position, Quaternion.identity);
                                NFX.name = "holylightFx";
                                NFX.transform.parent = target.transform;
                                NFX.transform.localScale = Vector3.one;
                            }
                        }
                        else Debug.LogError("Cannot find holylight Effect");
                    }
                }
            }
            // Waiting for fixed update keeps the loop on the physics step rather than once per
            // rendered frame.
            yield return new WaitForFixedUpdate();
        }

        if (mChar.actionState != "attack" || mChar.myCommand != "holyLight")
        {
            yield break;
        }
        else
        {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            mChar.nPosition = this.transform.position;
        }
    }

    /// <summary>
    /// Same cast pattern as revert, but when the owner runs it the target gets a "lightBind" status
    /// instead of a heal.
    /// </summary>
    IEnumerator lightBind(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        if (mChar.actionState == "attack" && mChar.myCommand == "cast")
        {
            mChar.actionState = "attack";
            mChar.actionTime = Time.time;
            mChar.myCommand = "lightBind";

            this.transform.position = mPos;
            this.transform.LookAt(mPos + Math.vFlat(tDir));
            PlayAnimation("cast3", 0.2f);
            this.animation.wrapMode = WrapMode.Once;

            if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)))
            {
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    if (!lightBind1Voice) lightBind1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/lightBind1", typeof(AudioClip));
                    if (lightBind1Voice) audio.PlayOneShot(lightBind1Voice, (mChar.isMine ? 1 : 0.75f));
                    else Debug.LogError("Cannot find lightBind1 voice");
                }
                else
                {
                    if (!lightBind2Voice) lightBind2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/lightBind2", typeof(AudioClip));
                    if (lightBind2Voice) audio.PlayOneShot(lightBind2Voice, (mChar.isMine ? 1 : 0.75f));
                    else Debug.LogError("Cannot find lightBind2 voice");
                }
            }

            if (mChar.isMine) getFreeCast("lightBind", sLv);
            // castEffect2 is placed 1 unit up and 0.7 forward in the character's local space,
            // roughly in front of the chest.
            if (castEffect2) mChar.createEffect(castEffect2, this.transform.position + this.transform.TransformDirection(0, 1, 0.7f), this.transform.rotation);

            {
                GameObject targetObject = null;
                CharacterControl target = null;
                if (tID != 0) targetObject = (GameObject)PhotonClient.ActorNrList[tID];
                if (targetObject) target = (CharacterControl)targetObject.GetComponent(typeof(CharacterControl));
                if (target)
                {
                    if (mChar.isMine)
                    {
                        // Skill 403 adds 1 to both the status level and its strength. For example,
                        // sLv 3 with 403 gives level 4 and strength getDebuff(...) + 1.
                        int leg = (mChar.hasSkill(403) ? 1 : 0);
                        // The strength comes from Damage.getDebuff with 3 and the cha values of
                        // caster and target.
                        int lStr = Damage.getDebuff(3, mChar.cha, target.cha) + leg;
                        target.RPC_AddStatus("lightBind", sLv + leg, lStr, 0, mChar.ActorNr);
                    }
                }
            }

            yield return new WaitForSeconds(0.5f);
        }
        else yield break;

        // As in revert, an interrupted lightBind skips the reset to standby.
        if (mChar.actionState != "attack" || mChar.myCommand != "lightBind")
        {
            yield break;
        }
        else
        {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            mChar.nPosition = this.transform.position;
        }
    }

    /// <summary>
    /// Same cast pattern again; the target gets an "illuminate" effect and, when the owner runs it,
    /// an "illuminate" status.
    /// </summary>
    IEnumerator illuminate(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        if (mChar.actionState == "attack" && mChar.myCommand == "cast")
        {
            mChar.actionState = "attack";
            mChar.actionTime = Time.time;
            mChar.myCommand = "illuminate";

            this.transform.position = mPos;
            this.transform.LookAt(mPos + Math.vFlat(tDir));
            PlayAnimation("cast3", 0.2f);
            this.animation.wrapMode = WrapMode.Once;

            if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)))
            {
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    if (!illuminate1Voice) illuminate1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/illuminate1", typeof(AudioClip));
                    if (illuminate1Voice) audio.PlayOneShot(illuminate1Voice, (mChar.isMine ? 1 : 0.75f));
                    else Debug.LogError("Cannot find illuminate1 voice");
                }
                else
                {
                    if (!illuminate2Voice) illuminate2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/illuminate2", typeof(AudioClip));
                    if (illuminate2Voice) audio.PlayOneShot(illuminate2Voice, (mChar.isMine ? 1 : 0.75f));
                    else Debug.LogError("Cannot find illuminate2 voice");
                }
            }

            if (mChar.isMine) getFreeCast("illuminate", sLv);
            if (castEffect2) mChar.createEffect(castEffect2, this.transform.position + this.transform.TransformDirection(0, 1, 0.7f), this.transform.rotation);

            {
                GameObject targetObject = null;
                CharacterControl target = null;
                if (tID != 0) targetObject = (GameObject)PhotonClient.ActorNrList[tID];
                if (targetObject) target = (CharacterControl)targetObject.GetComponent(typeof(CharacterControl));
                if (target)
                {
                    if (!illuminateEffect) illuminateEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/illuminate", typeof(GameObject));
                    // This effect is centred on the target's collider bounds rather than on its
                    // transform position, which revert uses.
                    if (illuminateEffect) target.createEffect(illuminateEffect, targetObject.collider.bounds.center, Quaternion.identity);
                    else Debug.LogError("Cannot find illuminate Effect");
                }
                if (target)
                {
                    if (mChar.isMine)
                    {
                        // Skill 413 raises the status level by 2, e.g. sLv 1 becomes 3; the
                        // strength is chaAdjust(12) whatever the level.
                        int leg = (mChar.hasSkill(413) ? 2 : 0);
                        target.RPC_AddStatus("illuminate", sLv + leg, mChar.chaAdjust(12), 0, mChar.ActorNr);
                    }
                }
            }

            yield return new WaitForSeconds(0.5f);
        }
        else yield break;

        // As in the other casts, the reset happens only if illuminate is still the current command
        // after the 0.5 s wait.
        if (mChar.actionState != "attack" || mChar.myCommand != "illuminate")
        {
            yield break;
        }
        else
        {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            mChar.nPosition = this.transform.position;
        }
    }
}
