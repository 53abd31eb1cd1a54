/*
 * Coroutines for a Panda character's four support skills and its emotes. Each Support_ coroutine
 * first registers a named timeout of 600 on mChar. Most then play one of two voice clips chosen at
 * random, loading each clip from Resources on first use and caching it in a field. Effects that
 * others should see run on every client, while damage and heals run only where mChar.isMine.
 * emotion_X puts the character into the "emotion" state and plays an animation. It then either
 * returns to standby after 1.2 seconds, or loops until local movement input cancels it through
 * RPC_emotion0 and ActionEvent.
 */
using UnityEngine;
using System.Collections;

public partial class Panda : MonoBehaviour
{
    IEnumerator Support_X(int tID)
    {
        // The timeout is registered before the voice and owner checks, so every client that runs
        // this coroutine records it.
        mChar.addTimeOut("obsidianFang", 600);
        
        // Play Voice
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
        if (mChar.isMine || Game.mGameType > 4 && Game.mTeam==mChar.mOriginalLayer-7)
        if (Random.Range(0, 2) == 0)
        {
            // Reached only when the pvoice preference is nonzero (it is on when unset), the voice
            // is relevant (own character, or game type above 4 and mTeam equals mOriginalLayer
            // minus 7), and the coin flip gives 0. The else below pairs with the coin flip, so if
            // an outer test fails, no voice plays.
            if (obsidianFang1Voice == null)
                obsidianFang1Voice = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/obsidianFang1", typeof(AudioClip)) as AudioClip;
            // A failed load leaves the field null, so the load is retried on the next cast and the
            // error is logged each time.
            if (obsidianFang1Voice)
                audio.PlayOneShot(obsidianFang1Voice, (mChar.isMine) ? 1.0f : 0.75f);
            else
                Debug.LogError("Cannot find obsidianFang1 voice");
        }
        else
        {
            if (obsidianFang2Voice == null)
                obsidianFang2Voice = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/obsidianFang2", typeof(AudioClip)) as AudioClip;
            if (obsidianFang2Voice)
                audio.PlayOneShot(obsidianFang2Voice, (mChar.isMine) ? 1.0f : 0.75f);
            else
                Debug.LogError("Cannot find obsidianFang2 voice");
        }

        // Perform Skill
        if (mChar.isMine == true)
        {
            // Uses the account's Wolf level clamped to 0..60; above the character's own Lv it is
            // averaged down, e.g. type level 50 with Lv 30 gives floor(80 * 0.5) = 40.
            int SkillLv = Mathf.Clamp(CharacterData.getTypeLv("Wolf"), 0, 60);
            if (SkillLv > mChar.Lv) SkillLv = Mathf.FloorToInt((SkillLv + mChar.Lv) * 0.5f);
            if (SkillLv > 0)
            {
                CameraEffect myCamera = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                // (1 << 17) - (1 << 8) sets bits for layers 8 through 16; subtracting the caster's
                // layer bit clears it when that layer is in the range, so the caster's own layer
                // is not searched.
                int layerMask = (1 << 17) - (1 << 8) - (1 << gameObject.layer);
                var targets = Damage.FindAreaTarget(transform_0.position, 6 * 4, 4, layerMask);
                int i = 0;
                foreach (GameObject target in targets)
                {
                    // Only the first six targets are hit; further entries are iterated but
                    // ignored.
                    if (i < 6)
                    {
                        // Damage grows per target with integer division: at SkillLv 40 the first
                        // target takes 40 * 5 / 2 = 100 and the sixth takes 40 * 10 / 2 = 200.
                        if (mChar.hit(171, target, SkillLv * (5 + i) / 2) != 0)
                        {
                            Vector3 ePos;
                            // The effect is centred on the collider bounds, or one unit above the
                            // pivot when the target has no collider.
                            if (target.collider) ePos = target.collider.bounds.center;
                            else ePos = target.transform.position + Vector3.up * 1.0f;
                            Vector3 eDir = Random.insideUnitSphere;
                            // The hit effect runs locally and the same call is passed by name to
                            // ActionEvent with identical arguments.
                            RPC_obsidianFang_hit(ePos, eDir, 0);
                            ActionEvent("RPC_obsidianFang_hit", ePos, eDir, 0);
                            // The white flash is shown only when this Panda is the local player.
                            if (myCamera && gameObject == Game.mPlayer)
                                myCamera.AddColorRamp("whiteRamp", "zoomMask", 1.0f, new Vector4(0.07f, 0.0f, 0.03f, 0.0f));
                        }
                        // The counter advances even when hit returns 0, so a missed target still
                        // uses one of the six slots and one 0.2 second step; six targets span
                        // about 1.2 seconds.
                        i++;
                        yield return new WaitForSeconds(0.2f);
                    }
                }
            }
            else Debug.LogError("Support Skill Error");
        }
    }

    /// <summary>
    /// tID is an actor number looked up in PhotonClient.ActorNrList; with tID 0 only the timeout
    /// and voice happen.
    /// </summary>
    IEnumerator Support_C(int tID)
    {
        mChar.addTimeOut("assassinate", 600);

        // Play Voice
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
        if (mChar.isMine || Game.mGameType > 4 && Game.mTeam==mChar.mOriginalLayer-7)
        if (Random.Range(0, 2) == 0)
        {
            if (assassinate1Voice == null)
                assassinate1Voice = Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/assassinate1", typeof(AudioClip)) as AudioClip;
            if (assassinate1Voice)
                audio.PlayOneShot(assassinate1Voice, (mChar.isMine) ? 1.0f : 0.75f);
            else
                Debug.LogError("Cannot find assassinate1 voice");
        }
        else
        {
            if (assassinate2Voice == null)
                assassinate2Voice = Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/assassinate2", typeof(AudioClip)) as AudioClip;
            if (assassinate2Voice)
                audio.PlayOneShot(assassinate2Voice, (mChar.isMine) ? 1.0f : 0.75f);
            else
                Debug.LogError("Cannot find assassinate2 voice");
        }

        // Perform Skill
        if (tID != 0)
        {
            GameObject target = PhotonClient.ActorNrList[tID] as GameObject;
            if (target)
            if (gameObject == Game.mPlayer || target == Game.mPlayer)
            {
                // The red flash is shown if either the caster or the target is the local player.
                CameraEffect myCamera = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                myCamera.AddColorRamp("redRamp", "none", 1.0f, new Vector4(0.1f, 0.1f, 0.0f, 0.0f));
            }
            // The target is checked again after the delay because it may no longer exist once the
            // wait is over.
            yield return new WaitForSeconds(0.2f);

            if (target)
            {
                if (assassinateHitPrefab == null)
                    assassinateHitPrefab = Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/assassinate_hit", typeof(GameObject)) as GameObject;
                if (assassinateHitPrefab)
                    Instantiate(assassinateHitPrefab, target.collider.bounds.center, Quaternion.identity);
                else
                    Debug.LogError("Cannot find assassinate_hit Effect");
            }
            // Damage is applied only by the owner and only if the caster is still alive after the
            // delay.
            if (mChar.isMine && mChar.hp > 0)
            {
                int SkillLv = Mathf.Clamp(CharacterData.getTypeLv("Cat"), 0, 60);
                if (SkillLv > mChar.Lv) SkillLv = Mathf.FloorToInt((SkillLv + mChar.Lv) * 0.5f);
                // The error below is also logged when the target disappeared during the delay.
                if (SkillLv > 0 && target)
                {
                    // Closer targets take more damage: dScale is 40 minus the distance, clamped to
                    // 10..40, so a distance of 5 gives 35 and any distance of 30 or more gives 10.
                    float dScale = Mathf.Clamp(40 - (target.transform.position - transform_0.position).magnitude, 10, 40);
                    CharacterControl tChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                    // Damage is capped at half the target's mhp; at SkillLv 40 and dScale 35 the
                    // raw value 700 is used unless mhp is below 1400.
                    if (tChar) mChar.hit(175, target, (int)Mathf.Min(0.5f * SkillLv * dScale, 0.5f * tChar.mhp));
                }
                else Debug.LogError("Support Skill Error");
            }
        }
    }

    IEnumerator Support_Z()
    {
        // This skill plays no voice; the ring effect is created on every client.
        mChar.addTimeOut("mineWalker", 600);

        onSupport();
        if (mineWalkerRingPrefab == null)
            mineWalkerRingPrefab = Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/mineWalker_ring", typeof(GameObject)) as GameObject;
        if (mineWalkerRingPrefab)
            mChar.createEffect(mineWalkerRingPrefab, transform_0.position, Quaternion.identity);
        else
            Debug.LogError("Cannot find mineWalker_ring Effect");

        if (mChar.isMine == true)
        {
            // The skill level is derived the same way as for the other skills, here from the Mole
            // type level.
            int SkillLv = Mathf.Clamp(CharacterData.getTypeLv("Mole"), 0, 60);
            if (SkillLv > mChar.Lv) SkillLv = Mathf.FloorToInt((SkillLv + mChar.Lv) * 0.5f);
            if (SkillLv > 0)
            {
                // 24 ticks of 0.5 seconds give 12 seconds of pulses; the wait comes first, so the
                // first pulse lands 0.5 seconds after the cast.
                for (int i = 0; i < 24; i++)
                {
                    yield return new WaitForSeconds(0.5f);
                    // A pulse is skipped while the caster is dead, but the loop keeps counting
                    // down.
                    if (mChar.hp > 0)
                    {
                        int layerMask = (1 << 17) - (1 << 8) - (1 << gameObject.layer);
                        var targets = Damage.FindAreaTarget(transform_0.position, 4, 4, layerMask);
                        foreach (GameObject target in targets)
                        {
                            // Falloff uses squared distance: at SkillLv 40 and distance 2, 40 *
                            // 0.04 * (40 - 4) = 57.6, floored to 57.
                            int tSkillLv = Mathf.FloorToInt(SkillLv * 0.04f * (40 - (target.transform.position - transform_0.position).sqrMagnitude));
                            mChar.hit(177, target, tSkillLv, 1);
                        }
                    }
                }
            }
            else Debug.LogError("Support Skill Error");
        }
    }

    IEnumerator Support_A()
    {
        // Unlike the other skills, the ring effect here is rendered before the voice.
        mChar.addTimeOut("divineChannel", 600);

        // Render Effect
        if (sheepDivineChannelRingPrefab == null)
            sheepDivineChannelRingPrefab = Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/divineChannel_ring", typeof(GameObject)) as GameObject;
        if (sheepDivineChannelRingPrefab)
            mChar.createEffect(sheepDivineChannelRingPrefab, transform_0.position, Quaternion.identity);
        else
            Debug.LogError("Cannot find divineChannel_ring Effect");

        // Play Voice
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
        if (mChar.isMine || Game.mGameType > 4 && Game.mTeam==mChar.mOriginalLayer-7)
        if (Random.Range(0, 2) == 0)
        {
            if (divineChannel1Voice == null)
                divineChannel1Voice = Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divineChannel1", typeof(AudioClip)) as AudioClip;
            if (divineChannel1Voice)
                audio.PlayOneShot(divineChannel1Voice, (mChar.isMine) ? 1.0f : 0.75f);
            else
                Debug.LogError("Cannot find divineChannel1 voice");
        }
        else
        {
            if (divineChannel2Voice == null)
                divineChannel2Voice = Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divineChannel2", typeof(AudioClip)) as AudioClip;
            if (divineChannel2Voice)
                audio.PlayOneShot(divineChannel2Voice, (mChar.isMine) ? 1.0f : 0.75f);
            else
                Debug.LogError("Cannot find divineChannel2 voice");
        }

        // Perform Skill
        if (mChar.isMine == true)
        {
            // Healing starts 0.2 seconds after the cast and only on the owner's client.
            yield return new WaitForSeconds(0.2f);

            int SkillLv = Mathf.Clamp(CharacterData.getTypeLv("Sheep"), 0, 60);
            if (SkillLv > mChar.Lv) SkillLv = Mathf.FloorToInt((SkillLv + mChar.Lv) * 0.5f);
            if (SkillLv > 0)
            {
                // The caster heals for SkillLv * 8, e.g. 320 at SkillLv 40, tagged with its own
                // ActorNr.
                mChar.RPC_AddHeal(180, Mathf.FloorToInt(SkillLv * 4 * 2), 0, 0, 0, 0, mChar.ActorNr);

                // Only the caster's own layer is searched, so heals go to the same layer and not
                // to the damage layers used by the other skills.
                int layerMask = 1 << gameObject.layer;
                var targets = Damage.FindAreaTarget(transform_0.position, 3 * 4, 4, layerMask);
                int Count = 0;
                foreach (GameObject target in targets)
                {
                    // The caster is excluded, and at most five other characters are healed, each
                    // for SkillLv * 4.
                    if (target != gameObject && Count < 5)
                    {
                        CharacterControl tChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                        if (tChar) tChar.RPC_AddHeal(180, Mathf.FloorToInt(SkillLv * 2 * 2), 0, 0, 0, 0, mChar.ActorNr);
                        // Count rises even when a target has no CharacterControl, so such objects
                        // still use up one of the five slots.
                        Count++;
                    }
                }
            }
            else Debug.LogError("Support Skill Error");
        }
    }

    #region EmoCommands
    /// <summary>
    /// Voices need the pvoice preference, more than 2 seconds since the last actionTime, and
    /// relevance: own character, game code 31, or the team test used for skills.
    /// </summary>
    IEnumerator emotion_X(Vector3 mPos, Vector3 tDir, string eType)
    {
        // Play Voice
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
        if (Time.time > mChar.actionTime+2.0f)
        if (mChar.isMine || Game.mGameCode == 31 || Game.mGameType > 4 && Game.mTeam==mChar.mOriginalLayer-7)
        {
            AudioClip evoice = null;
            switch (eType)
            {
                case "emo_chat":
                    // Random.Range with ints excludes the upper bound, so one of chat1 to chat5 is
                    // picked.
                    evoice = Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/chat" + Random.Range(1, 6), typeof(AudioClip)) as AudioClip;
                    break;
                default:
                    // Other emotes drop the first four characters of eType, e.g. "emo_hi" loads
                    // "hi"; a clip that fails to load is skipped silently.
                    evoice = Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/" + eType.Substring(4, eType.Length-4), typeof(AudioClip)) as AudioClip;
                    break;
            }
            if (evoice) audio.PlayOneShot(evoice);
        }

        // Start Emotion
        mChar.actionState = "emotion";
        // Resetting actionTime here feeds the 2 second voice gate for the next emote.
        mChar.actionTime = Time.time;
        mChar.myCommand = eType;
        mChar.addTimeOut(eType, 0.3f);
        // The character snaps to the sent position and faces along Math.vFlat(tDir), so every
        // client shows the same pose, and movement stops.
        transform_0.position = mPos;
        transform_0.LookAt(mPos + Math.vFlat(tDir));
        mChar.vMovement = transform_0.forward;
        mChar.moveSpeed = 0;
        // Emotes loop unless a case clears isLoop; an unknown eType plays no animation but still
        // takes the loop path.
        bool isLoop = true;
        switch (eType)
        {
            case "emo_hi":
            case "emo_wave":
                PlayAnimation("wave", 0.2f);
                isLoop = false;
                break;
            case "emo_ty":
            case "emo_bow":
                PlayAnimation("bow", 0.2f);
                isLoop = false;
                break;
            case "emo_laugh":
                PlayAnimation("laugh", 0.2f);
                isLoop = false;
                break;
            case "emo_sit":
                PlayAnimation("sit", 0.2f);
                break;
            case "emo_sleep":
                PlayAnimation("sleep", 0.2f);
                break;
            case "emo_cheer":
                PlayAnimation("cheer", 0.2f);
                break;
            case "emo_beg":
                PlayAnimation("beg", 0.2f);
                break;
            case "emo_cry":
                PlayAnimation("cry", 0.2f);
                break;
            case "emo_talk":
            case "emo_chat":
                PlayAnimation("talk", 0.2f);
                break;
            case "emo_pose":
                // The pose variant depends on the equipped weapon, armor and accessory, and the
                // first matching branch wins; the w_pnd56 set stops the animation, and gear that
                // matches no branch gets the plain pose.
                if (mChar.weapon == "w_pnd5" && mChar.armor == "a_pnd5" && mChar.accessory == "c_pnd5")
                    PlayAnimation("pose5", 0.2f);
                else if (mChar.armor == "a_pnd15" && mChar.accessory == "c_pnd15")
                    PlayAnimation("pose15", 0.2f);
                else if (mChar.weapon == "w_pnd25" && mChar.armor == "a_pnd25" && mChar.accessory == "c_pnd25")
                    PlayAnimation("pose25", 0.2f);
                else if (mChar.weapon == "w_pnd35" && mChar.armor == "a_pnd35" && mChar.accessory == "c_pnd35")
                    PlayAnimation("pose35", 0.2f);
                else if (mChar.weapon == "w_pnd45" && mChar.armor == "a_pnd45" && mChar.accessory == "c_pnd45")
                    PlayAnimation("pose45", 0.2f);
                else if (mChar.weapon == "w_pnd58" && mChar.armor == "a_all58" && mChar.accessory == "c_all58")
                    PlayAnimation("pose58", 0.2f);
                else if (mChar.weapon == "w_pnd65" && mChar.armor == "a_pnd65" && mChar.accessory == "c_pnd65")
                    PlayAnimation("pose65", 0.2f);
                else if (mChar.weapon == "w_pnd46" && mChar.accessory == "c_all46")
                    PlayAnimation("pose46", 0.2f);
                else if (mChar.weapon == "w_pnd56" && mChar.accessory == "c_all56")
                    animation.Stop();
                else if (mChar.weapon == "w_pnd66" && mChar.accessory == "c_all66")
                    PlayAnimation("pose66", 0.2f);
                else
                    PlayAnimation("pose", 0.2f);

                break;
            case "emo_battle":
                PlayAnimation("battle", 0.2f);
                break;
            case "emo_dance":
                PlayAnimation("dance", 0.2f);
                break;
            default:
                break;
        }

        if (!isLoop)
        {
            // One-shot emotes play once and wait 1.2 seconds before standing by.
            animation.wrapMode = WrapMode.Once;
            yield return new WaitForSeconds(1.2f);
            // State is restored only if no newer command replaced this emote, so a later action is
            // not overwritten.
            if (mChar.actionState == "emotion" && mChar.myCommand==eType)
            {
                mChar.actionState = "standby";
                mChar.actionTime = Time.time;
                mChar.myCommand = "none";
                // nPosition is updated to where the emote ended.
                mChar.nPosition = transform_0.position;
            }
        }
        else
        {
            animation.wrapMode = WrapMode.Loop;

            // Only the owner watches for input; other clients rely on the owner's RPC_emotion0 to
            // end a looping emote.
            if (mChar.isMine)
            {
                // The 0.5 second delay keeps the keypress that started the emote from cancelling
                // it at once.
                yield return new WaitForSeconds(0.5f); 
                while (mChar.actionState == "emotion" && mChar.myCommand==eType)
                {
                    // A nonzero sum of the raw movement axes while chat is closed cancels the
                    // emote locally and through ActionEvent; the loop also ends if the state or
                    // command changes elsewhere.
                    if (!Chat.ChatActive && Input.GetAxisRaw("Vertical") + Input.GetAxisRaw("Horizontal") != 0)
                    {
                        RPC_emotion0(transform_0.position, transform_0.forward, 0);
                        ActionEvent("RPC_emotion0", transform_0.position, transform_0.forward, 0);
                        break;
                    }
                    // Yielding null polls the input once per frame.
                    yield return null;
                }
            }
        }
    }
    #endregion
}
