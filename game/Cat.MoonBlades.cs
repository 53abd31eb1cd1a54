/*
 * Drives two timed melee skills for the Cat hero as coroutines: each sets the shared mChar action
 * state, plays animation, effect and an optional voice, dashes forward, and then deals area damage
 * on fixed ticks. After every wait a skill checks that mChar.actionState is still "attack" and
 * myCommand still names it. If another command has replaced it, the skill stops touching the
 * character. Only the owning client (mChar.isMine) searches for targets and applies hits, while
 * every copy plays the visuals and movement. Effects and voice clips are loaded from Resources on
 * first use and cached in fields.
 */
using System.Collections;
using UnityEngine;

public partial class Cat : MonoBehaviour
{
    /// <summary>
    /// Runs about 0.8 s in all (0.2 + 0.1 + 0.1 + 0.1 + 0.3) and hits on two ticks. mPos and tDir
    /// put the caster where the cast started, and sLv scales damage and the cut status.
    /// </summary>
    private IEnumerator castMoonBlade(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv)
    {
        mChar.actionState = "attack";
        mChar.actionTime = UnityEngine.Time.time;
        mChar.myCommand = "moonBlade";
        // The timeout length comes from agiAdjust, so agility changes the 90 base before it is
        // stored under the skill's name.
        mChar.addTimeOut("moonBlade", mChar.agiAdjust(90.0f));
        transform.position = mPos;
        // vFlat is applied to tDir before LookAt, so the caster faces mPos + vFlat(tDir).
        transform.LookAt(mPos + Math.vFlat(tDir));
        PlayAnimation("moonBlade", 0f);
        animation.wrapMode = WrapMode.Once;
        // The dash direction is fixed to the facing set just above; moveSpeed then stages the dash
        // at 0.5, then 2, then 0.
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0.5f;
        // Unity's bool conversion is false for null or destroyed objects, so the prefab is loaded
        // once and reused; a failed load only logs an error.
        if (!(bool)moonBladeEffect)
            moonBladeEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/moonBlade", typeof(GameObject));
        if ((bool)moonBladeEffect)
            mChar.createEffect(moonBladeEffect, transform.position, transform.rotation);
        else
            Debug.LogError("Cannot find moonBlade Effect");
        // Voice plays only when the "pvoice" preference is nonzero (default 1). The character must
        // also be the local one, or mGameType must be above 4 with mTeam equal to mOriginalLayer -
        // 7.
        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
        {
            // Range(0, 2) on ints returns 0 or 1, giving an even pick between the two clips; other
            // players' voices play at 0.75 volume.
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                if (!(bool)moonBladeVoice1)
                    moonBladeVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/moonBlade1", typeof(AudioClip));
                if ((bool)moonBladeVoice1)
                    audio.PlayOneShot(moonBladeVoice1, mChar.isMine ? 1.0f : 0.75f);
                else
                    Debug.LogError("Cannot find  moonBlade1 voice");
            }
            else
            {
                if (!(bool)moonBladeVoice2)
                    moonBladeVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/moonBlade2", typeof(AudioClip));
                if ((bool)moonBladeVoice2)
                    audio.PlayOneShot(moonBladeVoice2, mChar.isMine ? 1.0f : 0.75f);
                else
                    Debug.LogError("Cannot find  moonBlade2 voice");
            }
        }
        yield return new WaitForSeconds(0.2f);
        // This state check repeats after every wait, so a cast interrupted by any other command
        // leaves moveSpeed, state and position to whatever replaced it.
        if (mChar.actionState == "attack" && mChar.myCommand == "moonBlade")
        {
            mChar.moveSpeed = 2.0f;
            // Only the local player's own camera gets the motion blur; remote copies of this
            // character skip it.
            if (gameObject == Game.mPlayer)
            {
                CameraEffect cameraEf = (CameraEffect)UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                cameraEf.AddMotionBlur(4.0f, 2.0f, 2.0f, new UnityEngine.Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new UnityEngine.Vector4(0f, 0.1f, 0.3f, 0.2f));
            }
            yield return new WaitForSeconds(0.1f);
            if (mChar.actionState == "attack" && mChar.myCommand == "moonBlade")
            {
                // The mask subtracts the bit of the caster's own layer from 130816, so the
                // caster's layer is not among the searched targets.
                int nLayerMask = 130816 - (1 << gameObject.layer);
                UnityScript.Lang.Array muObjs = null;
                CharacterControl gCon = null;
                if (mChar.isMine)
                {
                    // First tick searches 3 × rangeMod around the current position; the second
                    // tick widens it to 4 × rangeMod after the dash has moved on.
                    muObjs = Damage.FindAreaTarget(transform.position, 3.0f * mChar.rangeMod, 3.0f, nLayerMask);
                    foreach (UnityEngine.GameObject muObj in muObjs)
                    {
                        // Damage is half of atk plus talAdjust(15 + 10·sLv); at sLv 2, talAdjust
                        // gets 35. A nonzero hit result counts as landed.
                        if (mChar.hit(350 + sLv, muObj, (int)(0.5f * mChar.atk + mChar.talAdjust(15 + sLv * 10)), 1, 0, Vector3.zero) != 0)
                        {
                            // Each landed target adds 1 sp and gets a cut status of strength sLv ×
                            // 2, sent through the target's own CharacterControl when it has one.
                            mChar.sp = mChar.sp + 1;
                            OpenWound(muObj);
                            gCon = (CharacterControl)muObj.GetComponent(typeof(CharacterControl));
                            if ((bool)gCon)
                                gCon.RPC_AddStatus("cut", sLv * 2, 1, 0, mChar.ActorNr);
                        }
                    }
                }
                yield return new WaitForSeconds(0.1f);
                if (mChar.actionState == "attack" && mChar.myCommand == "moonBlade")
                {
                    if (mChar.isMine)
                    {
                        muObjs = Damage.FindAreaTarget(transform.position, 4.0f * mChar.rangeMod, 3.0f, nLayerMask);
                        foreach (UnityEngine.GameObject muObj in muObjs)
                        {
                            if (mChar.hit(350 + sLv, muObj, (int)(0.5f * mChar.atk + mChar.talAdjust(15 + sLv * 10)), 1, 0, Vector3.zero) != 0)
                            {
                                mChar.sp = mChar.sp + 1;
                                OpenWound(muObj);
                                gCon = (CharacterControl)muObj.GetComponent(typeof(CharacterControl));
                                if ((bool)gCon)
                                    gCon.RPC_AddStatus("cut", sLv * 2, 1, 0, mChar.ActorNr);
                            }
                        }
                    }
                    yield return new WaitForSeconds(0.1f);
                    if (mChar.actionState == "attack" && mChar.myCommand == "moonBlade")
                    {
                        // Dash stops here, leaving a 0.3 s recovery before standby.
                        mChar.moveSpeed = 0f;
                        yield return new WaitForSeconds(0.3f);
                        if (mChar.actionState == "attack" && mChar.myCommand == "moonBlade")
                        {
                            mChar.actionState = "standby";
                            mChar.actionTime = UnityEngine.Time.time;
                            mChar.myCommand = "none";
                            // Remote copies reset their stored positions and direction to where
                            // the dash ended, so later updates start from the caster's real spot.
                            if (!mChar.isMine)
                            {
                                mChar.nPosition = transform.position;
                                mChar.oPosition = transform.position;
                                mChar.nDirection = transform.forward;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs about 1.0 s (0.2 + six 0.1 s ticks + two 0.1 s ticks) and stops at the first
    /// interrupted tick via yield break. Unlike castMoonBlade, damage areas are measured from the
    /// fixed mPos, not the moving caster.
    /// </summary>
    private IEnumerator castMoonStorm(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv)
    {
        mChar.actionState = "attack";
        mChar.actionTime = UnityEngine.Time.time;
        mChar.myCommand = "moonStorm";
        mChar.addTimeOut("moonStorm", mChar.agiAdjust(120.0f));
        transform.position = mPos;
        transform.LookAt(mPos + Math.vFlat(tDir));
        PlayAnimation("moonStorm", 0f);
        animation.wrapMode = WrapMode.Once;
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0.5f;
        if (!(bool)moonStormEffect)
            moonStormEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/moonStorm", typeof(GameObject));
        if ((bool)moonStormEffect)
            mChar.createEffect(moonStormEffect, transform.position, transform.rotation);
        else
            Debug.LogError("Cannot find moonStorm Effect");
        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
        {
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                if (!(bool)moonStormVoice1)
                    moonStormVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/moonStorm1", typeof(AudioClip));
                if ((bool)moonStormVoice1)
                    audio.PlayOneShot(moonStormVoice1, mChar.isMine ? 1.0f : 0.75f);
                else
                    Debug.LogError("Cannot find  moonStorm1 voice");
            }
            else
            {
                if (!(bool)moonStormVoice2)
                    moonStormVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/moonStorm2", typeof(AudioClip));
                if ((bool)moonStormVoice2)
                    audio.PlayOneShot(moonStormVoice2, mChar.isMine ? 1.0f : 0.75f);
                else
                    Debug.LogError("Cannot find  moonStorm2 voice");
            }
        }
        if (gameObject == Game.mPlayer)
        {
            CameraEffect cameraEf = (CameraEffect)UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect));
            // The blur starts at cast time here, not after the first wait as in castMoonBlade, and
            // uses the "none" mask.
            cameraEf.AddMotionBlur(4.0f, 0f, 2.0f, new UnityEngine.Vector4(0.5f, 0.5f, 0f, 0f), "none", new UnityEngine.Vector4(0.2f, 0.2f, 0.6f, 0.2f));
        }
        yield return new WaitForSeconds(0.2f);
        if (mChar.actionState == "attack" && mChar.myCommand == "moonStorm")
        {
            // The dash runs at 3 until tick index 2, so it lasts about 0.2 s of the six ticks.
            mChar.moveSpeed = 3.0f;
            int nLayerMask = 130816 - (1 << gameObject.layer);
            UnityScript.Lang.Array muObjs = null;
            CharacterControl gCon = null;
            int i = 0;
            for (; i < 6; i++)
            {
                yield return new WaitForSeconds(0.1f);
                if (mChar.actionState == "attack" && mChar.myCommand == "moonStorm")
                {
                    if (i == 2)
                        mChar.moveSpeed = 0f;
                    if (mChar.isMine)
                    {
                        // Tick i centers a radius-2 search at mPos + 1.5·i along forward: 0, 1.5,
                        // 3, 4.5, 6 and 7.5 units out. A target standing in overlapping circles
                        // can be hit on several ticks.
                        muObjs = Damage.FindAreaTarget((Vector3)(mPos + (float)i * 1.5f * transform.forward), 2.0f, 2.0f, nLayerMask);
                        foreach (UnityEngine.GameObject muObj in muObjs)
                        {
                            // Base is talAdjust(10·sLv + 5), smaller than castMoonBlade's; at sLv
                            // 2 it gets 25.
                            if (mChar.hit(350 + sLv, muObj, (int)(0.5f * mChar.atk + mChar.talAdjust(sLv * 10 + 5)), 1, 0, Vector3.zero) != 0)
                            {
                                mChar.sp = mChar.sp + 1;
                                OpenWound(muObj);
                                gCon = (CharacterControl)muObj.GetComponent(typeof(CharacterControl));
                                if ((bool)gCon)
                                    gCon.RPC_AddStatus("cut", sLv * 2, 1, 0, mChar.ActorNr);
                            }
                        }
                    }
                }
                else
                    yield break;
            }
            int j = 0;
            for (; j < 2; j++)
            {
                yield return new WaitForSeconds(0.1f);
                if (!(mChar.actionState == "attack" && mChar.myCommand == "moonStorm"))
                    yield break;
                if (mChar.isMine)
                {
                    // The two closing ticks hit a wider radius-3 area 12 units ahead of mPos, past
                    // the last line tick at 7.5.
                    muObjs = Damage.FindAreaTarget((Vector3)(mPos + 12.0f * transform.forward), 3.0f, 2.0f, nLayerMask);
                    foreach (UnityEngine.GameObject muObj in muObjs)
                    {
                        if (mChar.hit(350 + sLv, muObj, (int)(0.5f * mChar.atk + mChar.talAdjust(sLv * 10 + 5)), 1, 0, Vector3.zero) != 0)
                        {
                            mChar.sp = mChar.sp + 1;
                            OpenWound(muObj);
                            gCon = (CharacterControl)muObj.GetComponent(typeof(CharacterControl));
                            if ((bool)gCon)
                                gCon.RPC_AddStatus("cut", sLv * 2, 1, 0, mChar.ActorNr);
                        }
                    }
                }
            }
            // Reached only if the last closing tick was not interrupted; the caster then returns
            // to standby with the same remote position resync as castMoonBlade.
            if (mChar.actionState == "attack" && mChar.myCommand == "moonStorm")
            {
                mChar.actionState = "standby";
                mChar.actionTime = UnityEngine.Time.time;
                mChar.myCommand = "none";
                if (!mChar.isMine)
                {
                    mChar.nPosition = transform.position;
                    mChar.oPosition = transform.position;
                    mChar.nDirection = transform.forward;
                }
            }
        }
    }
}
