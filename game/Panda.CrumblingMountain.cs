/*
 * Two coroutines play Panda hero skills: a 28-tick grab combo on one target and a two-pulse area
 * attack. Each one sets the character's action state and command, snaps its position and facing,
 * and starts the animation, voice and effects. It then yields in timed steps and quits as soon as
 * the state or command no longer matches, meaning another action took over. Damage is dealt only
 * when mChar.isMine, and hit effects are mirrored through ActionEvent when PhotonClient is
 * initialized. If the action is still current at the end, the character returns to standby.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang.Runtime;

public partial class Panda : MonoBehaviour
{
    /// <summary>
    /// tID is used as an index into PhotonClient.ActorNrList to find the target, and sLv offsets
    /// the skill id to 262 + sLv. The loop runs 28 ticks of 0.1 s each, so about 2.8 s.
    /// </summary>
    public IEnumerator crumblingMountain(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        // The loop and the final cleanup compare against these three values to detect
        // interruption, so they must be set before the first yield.
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "crumblingMountain";

        // The timeout is registered under the key "tigerToss", not under this skill's name, and
        // its length is agiAdjust applied to 300.
        mChar.addTimeOut("tigerToss", mChar.agiAdjust(300f));

        transform.position = mPos;
        transform.LookAt(mPos + Math.vFlat(tDir));
        PlayAnimation("crumblingMountain", 0f);
        GetComponent<Animation>().wrapMode = WrapMode.Once;
        mChar.vMovement = transform.forward;
        // Zero speed holds the character in place until tick 24 changes it.
        mChar.moveSpeed = 0f;
        mChar.StartCoroutine(mChar.addStatus("noForce", 1, 3, 0, mChar.ActorNr));

        // The voice plays only if the "pvoice" pref is nonzero (it defaults to 1). The character
        // must be the local one, or, in game types above 4, on the local team, where the team is
        // mOriginalLayer - 7 (layer 8 gives team 1). Volume is 1 for the local character and 0.75
        // for a teammate.
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer - 7)))
            {
                // The clip is cached in a field after the first Resources.Load, so a missing asset
                // logs an error on every cast.
                if (!climbingCliffVoice)
                    climbingCliffVoice = (Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/climbingCliff", typeof(AudioClip))) as AudioClip;
                if (climbingCliffVoice)
                    GetComponent<AudioSource>().PlayOneShot(climbingCliffVoice, (mChar.isMine) ? (1f) : (0.75f));
                else
                    Debug.LogError("Cannot find climbingCliff voice");
            }

        // The on-screen callout shows only for the local player object.
        if (gameObject == Game.mPlayer)
            Camera.main.SendMessage("newGameMessage", "ClimbingCliff!");

        if (!climbingCliffRingPrefab)
            climbingCliffRingPrefab = (Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/climbingCliff_ring")) as GameObject;
        if (climbingCliffRingPrefab)
            mChar.createEffect(climbingCliffRingPrefab, transform.position, transform.rotation);
        else
            Debug.LogError("Cannot find climbingCliff_ring Effect");

        // The "Root" child anchors the hit effects. If it is missing, hits still deal damage and
        // add sp, but no hit effect plays.
        Transform child = Math.findChildObject(gameObject.transform, "Root");
        // Skill 432 replaces the normal hits and also places three monolith effects around the
        // target once, at the start.
        if (mChar.hasSkill(432))
        {
            if (!crushingMonolithPrefab)
                crushingMonolithPrefab = (Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/crushingMonolith")) as GameObject;
            if (crushingMonolithPrefab)
            {
                object obj2 = PhotonClient.ActorNrList[tID];
                // List entries that are not already GameObjects are coerced through the Boo
                // runtime before the null check.
                GameObject mTarget2 = (obj2 is GameObject) ? (GameObject)obj2 : (GameObject)RuntimeServices.Coerce(obj2, typeof(GameObject));
                if (mTarget2)
                {
                    CharacterController cc2 = (CharacterController)mTarget2.GetComponent(typeof(CharacterController));
                    if (cc2)
                    {
                        // The offset is the target's controller radius plus 0.1, so a radius of
                        // 0.5 puts each effect 0.6 units from the target's center. The three
                        // effects sit along the caster's backward, right and left axes.
                        mChar.createEffect(crushingMonolithPrefab, mTarget2.transform.position - (cc2.radius + 0.1f) * transform.forward,
                            Quaternion.LookRotation(-1 * transform.forward));
                        mChar.createEffect(crushingMonolithPrefab, mTarget2.transform.position + (cc2.radius + 0.1f) * transform.right,
                            Quaternion.LookRotation(-1 * transform.right));
                        mChar.createEffect(crushingMonolithPrefab, mTarget2.transform.position - (cc2.radius + 0.1f) * transform.right,
                            Quaternion.LookRotation(transform.right));
                    }
                }
            }
            else
                Debug.LogError("Cannot find crushingMonolith Effect");
        }

        // Each pass waits 0.1 s at the end, so tick i starts about i × 0.1 s after the setup.
        for (int i = 0; i < 28; i++)
        {
            // Another action replacing this one ends the coroutine at once, without resetting
            // state.
            if (mChar.actionState != "attack" || mChar.myCommand != "crumblingMountain")
                yield break;

            // Damage falls on 13 of the 28 ticks. The target is looked up again each time because
            // it may have left the list.
            if (mChar.isMine && (i == 2 || i == 5 || i == 9 || i == 10 || i == 11 || i == 15 || i == 16 || i == 17 || i == 18 || i == 19 || i == 20 || i == 21 || i == 22))
            {
                object obj = PhotonClient.ActorNrList[tID];
                GameObject mTarget = (obj is GameObject) ? (GameObject)obj : (GameObject)RuntimeServices.Coerce(obj, typeof(GameObject));
                if (mTarget)
                {
                    // For example, atk 100 and a focused art damage of 20 give 0.3 × 120 = 36,
                    // plus talAdjust(10), truncated to an int.
                    int mAttack = (int)(0.3f * (mChar.atk + getFocusedArtDmg()) + mChar.talAdjust(10));
                    if (mChar.hasSkill(432))
                    {
                        CharacterController cc = (CharacterController)mTarget.GetComponent(typeof(CharacterController));
                        if (cc)
                            mAttack += mChar.talAdjust((int)(cc.height * 10f));
                        // A nonzero return from hit is treated as a landed hit. Only then are sp
                        // and the combo raised and the effect played.
                        if (mChar.hit(432, mTarget, mAttack, 1, 0, Vector3.zero) != 0)
                        {
                            mChar.sp += 1;
                            ComboPlus();
                            if (child)
                            {
                                // The effect plays locally first, then is broadcast to other
                                // clients, at a point shifted a full forward unit instead of 0.3.
                                RPC_crushingMonolith_hit(child.position + 0.3f * transform.forward, transform.forward, 0);
                                if (PhotonClient.IsInitialized())
                                    ActionEvent("RPC_crushingMonolith_hit", child.position + transform.forward, transform.forward, 0);
                            }
                        }
                    }
                    else if (mChar.hit(262 + sLv, mTarget, mAttack, 1, 0, Vector3.zero) != 0)
                    {
                        mChar.sp += 1;
                        ComboPlus();
                        if (child)
                        {
                            RPC_climbingCliff_hit(child.position + 0.3f * transform.forward, transform.forward, 0);
                            if (PhotonClient.IsInitialized())
                                ActionEvent("RPC_climbingCliff_hit", child.position + transform.forward, transform.forward, 0);
                        }
                    }
                }
            }

            // Tick 16, about 1.6 s in, triggers the second callout and voice, gated the same way
            // as the first.
            if (i == 16)
            {
                if (gameObject == Game.mPlayer)
                    Camera.main.SendMessage("newGameMessage", "Crumbling Mountain!");

                if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                    if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer - 7)))
                    {
                        if (!crumblingMountainVoice)
                            crumblingMountainVoice = (Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/crumblingMountain", typeof(AudioClip))) as AudioClip;
                        if (crumblingMountainVoice)
                            GetComponent<AudioSource>().PlayOneShot(crumblingMountainVoice, (mChar.isMine) ? (1f) : (0.75f));
                        else
                            Debug.LogError("Cannot find crumblingMountain voice");
                    }
            }

            // From tick 24 through 26, a negative speed along vMovement moves the character
            // opposite its facing for about 0.3 s. Tick 27 stops it.
            if (i == 24)
                mChar.moveSpeed = -4f;
            if (i == 27)
                mChar.moveSpeed = 0f;
            yield return new WaitForSeconds(0.1f);
        }

        // The character is reset only if this skill still owns the action, so an action that took
        // over is not overwritten.
        if (mChar.actionState == "attack" && mChar.myCommand == "crumblingMountain")
        {
            mChar.moveSpeed = 0f;
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            // Copies the local client does not own get their network position and direction
            // targets set to the current transform, so they stay where the skill left them.
            if (!mChar.isMine)
            {
                mChar.nPosition = transform.position;
                mChar.oPosition = transform.position;
                mChar.nDirection = transform.forward;
            }
        }
    }

    /// <summary>
    /// Two area pulses land at about 0.4 s and 0.6 s, and the action ends about 1.0 s after the
    /// start unless it is interrupted.
    /// </summary>
    public IEnumerator RPC_risingVortex(Vector3 mPos, Vector3 tDir, int sLv)
    {
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "risingVortex";

        // Unlike crumblingMountain, the timeout key here matches the skill name, and its length is
        // agiAdjust applied to 60.
        mChar.addTimeOut("risingVortex", mChar.agiAdjust(60f));

        transform.position = mPos;
        transform.LookAt(mPos + Math.vFlat(tDir));
        PlayAnimation("risingVortex", 0.2f);
        GetComponent<Animation>().wrapMode = WrapMode.Once;
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0f;

        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer - 7)))
            {
                // Random.Range with int arguments excludes the upper bound, so this returns 0 or 1
                // and picks each clip half the time.
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    if (!risingVortex1Voice)
                        risingVortex1Voice = (Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/risingVortex1", typeof(AudioClip))) as AudioClip;
                    if (risingVortex1Voice)
                        GetComponent<AudioSource>().PlayOneShot(risingVortex1Voice, (mChar.isMine) ? (1f) : (0.75f));
                    else
                        Debug.LogError("Cannot find risingVortex1 voice");
                }
                else
                {
                    if (!risingVortex2Voice)
                        risingVortex2Voice = (Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/risingVortex2", typeof(AudioClip))) as AudioClip;
                    if (risingVortex2Voice)
                        GetComponent<AudioSource>().PlayOneShot(risingVortex2Voice, (mChar.isMine) ? (1f) : (0.75f));
                    else
                        Debug.LogError("Cannot find risingVortex2 voice");
                }
            }

        if (!risingVortexPrefab)
            risingVortexPrefab = (Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/risingVortex")) as GameObject;
        if (risingVortexPrefab)
            mChar.createEffect(risingVortexPrefab, transform.position, transform.rotation);
        else
            Debug.LogError("Cannot find risingVortex Effect");

        // Damage waits 0.4 s after the start, and the action check that follows drops the pulse if
        // the skill was interrupted.
        yield return new WaitForSeconds(0.4f);

        if (mChar.actionState != "attack" || mChar.myCommand != "risingVortex")
            yield break;
        if (mChar.isMine)
        {
            // The mask sums the bits for layers 8 through 16 and subtracts the caster's own layer
            // bit. For example, layer 9 leaves bits 8 and 10 to 16.
            int excludeLayerMask = (1 << 8) + (1 << 9) + (1 << 10) + (1 << 11) + (1 << 12) + (1 << 13) + (1 << 14) + (1 << 15) + (1 << 16)
                - (1 << gameObject.layer);
            // Both size arguments are 3 × rangeMod, so a rangeMod of 1.5 gives 4.5.
            UnityScript.Lang.Array oArray = Damage.FindAreaTarget(transform.position, 3f * mChar.rangeMod, 3f * mChar.rangeMod,
                excludeLayerMask);
            foreach (GameObject mTarget in oArray)
            {
                // Damage is 0.5 × (atk + focused art damage) + talAdjust(sLv × 10). The direction
                // argument points from the target toward the caster.
                if (mChar.hit(250 + sLv, mTarget, (int)(0.5f * (mChar.atk + getFocusedArtDmg()) + mChar.talAdjust(sLv * 10)), 1, 0,
                    (transform.position - mTarget.transform.position).normalized) != 0)
                {
                    RPC_risingVortex_hit(mTarget.transform.position + Vector3.up, transform.forward, 0);
                    if (PhotonClient.IsInitialized())
                        ActionEvent("RPC_risingVortex_hit", mTarget.transform.position + Vector3.up, transform.forward, 0);
                    mChar.sp += 1;
                }
            }
            // ComboPlus runs once per pulse whenever any target was found, even if no hit landed,
            // unlike sp, which rises per landed hit.
            if (oArray.length > 0)
                ComboPlus();
        }
        yield return new WaitForSeconds(0.2f);

        if (mChar.actionState != "attack" || mChar.myCommand != "risingVortex")
            yield break;
        if (mChar.isMine)
        {
            // The second pulse uses the same mask plus bits 1 and 2.
            int excludeLayerMask = (1 << 8) + (1 << 9) + (1 << 10) + (1 << 11) + (1 << 12) + (1 << 13) + (1 << 14) + (1 << 15) + (1 << 16)
                - (1 << gameObject.layer) + (1 << 1) + (1 << 2);
            UnityScript.Lang.Array oArray = Damage.FindAreaTarget(transform.position, 3f * mChar.rangeMod, 3f * mChar.rangeMod,
                excludeLayerMask);
            foreach (GameObject mTarget in oArray)
            {
                if (mChar.hit(250 + sLv, mTarget, (int)(0.5f * (mChar.atk + getFocusedArtDmg()) + mChar.talAdjust(sLv * 10)), 1, 0,
                    (transform.position - mTarget.transform.position).normalized) != 0)
                {
                    // Second-pulse effects spawn 1.5 units above the target instead of 1.
                    RPC_risingVortex_hit(mTarget.transform.position + (3f / 2f) * Vector3.up, transform.forward, 0);
                    if (PhotonClient.IsInitialized())
                        ActionEvent("RPC_risingVortex_hit", mTarget.transform.position + (3f / 2f) * Vector3.up, transform.forward, 0);
                    mChar.sp += 1;
                }
            }
            if (oArray.length > 0)
                ComboPlus();
        }
        yield return new WaitForSeconds(0.1f);

        // After the second pulse, the skill waits 0.1 s, checks the action once more, then waits
        // the final 0.3 s.
        if (mChar.actionState != "attack" || mChar.myCommand != "risingVortex")
            yield break;
        yield return new WaitForSeconds(0.3f);

        // This is the same end-of-action reset as crumblingMountain: standby for everyone, and the
        // network targets snapped to the current transform on copies the local client does not
        // own.
        if (mChar.actionState == "attack" && mChar.myCommand == "risingVortex")
        {
            mChar.moveSpeed = 0f;
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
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
