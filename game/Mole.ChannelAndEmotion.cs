/*
 * Runs two networked actions for the Mole character as coroutines. The first is a channel skill:
 * it plays a ring effect and a randomly chosen voice, and on the owning client it heals itself and
 * nearby objects on its own layer. The second is an emote: it plays a voice and an animation. Both
 * read and write the shared mChar state. RPC_emotion sets actionState, actionTime and myCommand so
 * that its later checks can tell whether the same emote is still running. Voices play only when
 * the pvoice preference is nonzero and the viewer passes the ownership or team test.
 */
using System;
using UnityEngine;
using System.Collections;

public partial class Mole : MonoBehaviour
{
    public virtual IEnumerator RPC_divineChannel(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.addTimeOut("divineChannel", 600f);
        // The ring prefab is loaded only on first use and cached in the field, so later casts skip
        // Resources.Load.
        if (!(divineChannelRingEffect))
            divineChannelRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/divineChannel_ring", typeof(GameObject));
        if (divineChannelRingEffect)
            mChar.createEffect(divineChannelRingEffect, myTransform.position, Quaternion.identity);
        else
            Debug.LogError(("Cannot find divineChannel_ring Effect"));
        // The pvoice preference defaults to 1, so voices are on unless it is set to 0. Teammates
        // also hear the voice when Game.mTeam equals mOriginalLayer minus 7 and the game type is
        // above 4.
        if ((((PlayerPrefs.GetInt("pvoice", 1) != 0) && (mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (mChar.mOriginalLayer - 7)))))))
            if ((UnityEngine.Random.Range(0, 2) == 0))
            {
                if (!(divineChannel1Voice))
                    divineChannel1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divineChannel1", typeof(AudioClip));
                if (divineChannel1Voice)
                    GetComponent<AudioSource>().PlayOneShot(divineChannel1Voice, (!(mChar.isMine) ? (float)0.75f : (float)1));
                else
                    Debug.LogError(("Cannot find divineChannel1 voice"));
            }
            else
            {
                if (!(divineChannel2Voice))
                    divineChannel2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divineChannel2", typeof(AudioClip));
                if (divineChannel2Voice)
                    GetComponent<AudioSource>().PlayOneShot(divineChannel2Voice, (!(mChar.isMine) ? (float)0.75f : (float)1));
                else
                    Debug.LogError(("Cannot find divineChannel2 voice"));
            }
        // Only the owning client applies heals, which keeps each heal from being sent once per
        // client.
        if ((mChar.isMine))
        {
            yield return ((WaitForSeconds)new WaitForSeconds(0.2f));
            // The heal base is the Sheep type level, clamped to 0..60. If it exceeds the
            // character's level, it is averaged down. For example, a type level of 40 with Lv 20
            // gives floor(0.5*60) = 30, so self-heal is 240 and each ally gets 120. If the type
            // level is at or below Lv, it is used as is.
            var hpBool = UnityEngine.Mathf.Clamp(CharacterData.getTypeLv("Sheep"), 0, 60);
            if (hpBool > mChar.Lv)
                hpBool = UnityEngine.Mathf.FloorToInt((0.5f * (hpBool + mChar.Lv)));
            // A base of 0 means the type level was 0 or less, so no heal is sent and an error is
            // logged.
            if (hpBool > 0)
            {
                mChar.RPC_AddHeal(180, UnityEngine.Mathf.FloorToInt((hpBool * 8)), 0, 0, 0, 0, mChar.ActorNr);
                var layermask = (1 << gameObject.layer);
                var array = Damage.FindAreaTarget(myTransform.position, 12f, 4f, layermask);
                var healNum = 0;
                foreach (GameObject target0 in array)
                {
                    GameObject target = target0;
                    // The caster is skipped, and at most five other targets are healed. healNum
                    // counts every non-self target, even one without a CharacterControl, so such a
                    // target still uses up one of the five slots.
                    if ((target != gameObject && (healNum < 5)))
                    {
                        var charectercontrol = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                        if ((charectercontrol))
                            charectercontrol.RPC_AddHeal(180, UnityEngine.Mathf.FloorToInt((hpBool * 4)), 0, 0, 0, 0, mChar.ActorNr);
                        healNum++;
                    }
                }
            }
            else
                Debug.LogError(("Support Skill Error"));
        }
    }

    public virtual IEnumerator RPC_emotion(string eType, Vector3 mPos, Vector3 tDir, int tID)
    {
        if ((((((PlayerPrefs.GetInt("pvoice", 1) != 0) && (Time.time > (mChar.actionTime + 2f))) && (mChar.isMine || (Game.mGameCode == 31) || ((Game.mGameType > 4) && (Game.mTeam == (mChar.mOriginalLayer - 7))))))))
        {
            AudioClip voice = null;
            switch (eType)
            {
                case ("emo_chat"):
                    // The int Range(1, 4) yields 1 to 3, so one of three chat clips is picked.
                    voice = (AudioClip)Resources.Load((("GameAssets/Characters/Heroes/Mole/Voices/chat" + UnityEngine.Random.Range(1, 4))), typeof(AudioClip));
                    break;
                default:
                    // Drops the four-character prefix, so "emo_cry" loads Voices/cry. A missing
                    // clip leaves voice null and simply plays nothing.
                    voice = (AudioClip)Resources.Load((("GameAssets/Characters/Heroes/Mole/Voices/" + eType.Substring(4, (eType.Length - 4)))), typeof(AudioClip));
                    break;
            }
            if (voice)
                GetComponent<AudioSource>().PlayOneShot(voice);
        }
        transform.position = mPos;
        // Snaps to the sent position and faces along tDir as returned by Math.vFlat, so every
        // client shows the same pose and facing.
        transform.LookAt((mPos + Math.vFlat(tDir)));
        mChar.actionState = "emotion";
        mChar.actionTime = Time.time;
        mChar.myCommand = eType;
        // The animation and state changes below run for every eType, even one with no case. An
        // unknown eType then changes no animation but still falls through to the loop branch.
        mChar.addTimeOut(eType, 0.3f);
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0f;
        var playOnce = false;
        switch (eType)
        {
            case ("emo_hi"):
            case ("emo_wave"):
                PlayAnimation("wave", 0.2f);
                playOnce = true;
                break;
            case ("emo_ty"):
            case ("emo_bow"):
                PlayAnimation("bow", 0.2f);
                playOnce = true;
                break;
            case ("emo_laugh"):
                PlayAnimation("laugh", 0.2f);
                playOnce = true;
                break;
            case ("emo_sit"):
                PlayAnimation("sit", 0.2f);
                break;
            case ("emo_sleep"):
                PlayAnimation("sleep", 0.2f);
                break;
            case ("emo_cheer"):
                PlayAnimation("cheer", 0.2f);
                break;
            case ("emo_beg"):
                PlayAnimation("beg", 0.2f);
                break;
            case ("emo_cry"):
                PlayAnimation("cry", 0.2f);
                break;
            case ("emo_chat"):
                PlayAnimation("talk", 0.2f);
                break;
            case ("emo_talk"):
                PlayAnimation("talk", 0.2f);
                break;
            case ("emo_pose"):
                // Checks equipment sets in order and takes the first full match, so reordering the
                // branches changes which pose wins. The w_mol56 set stops the animation instead of
                // playing a pose. Anything unmatched uses the default "pose".
                if ((((mChar.weapon == "w_mol5") && (mChar.armor == "a_mol5")) && (mChar.accessory == "c_mol5")))
                    PlayAnimation("pose5", 0.2f);
                else
                    if ((((mChar.armor == "a_mol15") && (mChar.accessory == "c_mol15"))))
                        PlayAnimation("pose15", 0.2f);
                    else
                        if ((((mChar.weapon == "w_mol25") && (mChar.armor == "a_mol25")) && (mChar.accessory == "c_mol25")))
                            PlayAnimation("pose25", 0.2f);
                        else
                            if ((((mChar.weapon == "w_mol35") && (mChar.armor == "a_mol35")) && (mChar.accessory == "c_mol35")))
                                PlayAnimation("pose35", 0.2f);
                            else
                                if ((((mChar.weapon == "w_mol45") && (mChar.armor == "a_mol45")) && (mChar.accessory == "c_mol45")))
                                    PlayAnimation("pose45", 0.2f);
                                else
                                    if ((((mChar.weapon == "w_mol58") && (mChar.armor == "a_all58")) && (mChar.accessory == "c_all58")))
                                        PlayAnimation("pose58", 0.2f);
                                    else
                                        if ((((mChar.weapon == "w_mol65") && (mChar.armor == "a_mol65")) && (mChar.accessory == "c_mol65")))
                                            PlayAnimation("pose65", 0.2f);
                                        else
                                            if ((((mChar.weapon == "w_mol46") && (mChar.accessory == "c_all46"))))
                                                PlayAnimation("pose46", 0.2f);
                                            else
                                                if ((((mChar.weapon == "w_mol56") && (mChar.accessory == "c_all56"))))
                                                    GetComponent<Animation>().Stop();
                                                else
                                                    if ((((mChar.weapon == "w_mol66") && (mChar.accessory == "c_all66"))))
                                                        PlayAnimation("pose66", 0.2f);
                                                    else
                                                        PlayAnimation("pose", 0.2f);
                break;
            case ("emo_battle"):
                PlayAnimation("battle", 0.2f);
                break;
            case ("emo_dance"):
                PlayAnimation("dance", 0.2f);
                break;
        }
        // Wave, bow and laugh play once, and then the character returns to standby by itself.
        if (playOnce)
        {
            GetComponent<Animation>().wrapMode = WrapMode.Once;
            yield return ((WaitForSeconds)new WaitForSeconds(1.2f));
            // The character is reset only if this same emote is still active, so a newer action
            // started during the 1.2-second wait is not overwritten.
            if ((mChar.actionState == "emotion") && (mChar.myCommand == eType))
            {
                mChar.actionState = "standby";
                mChar.actionTime = Time.time;
                mChar.myCommand = "none";
                mChar.nPosition = transform.position;
            }
            yield break;
        }
        GetComponent<Animation>().wrapMode = WrapMode.Loop;
        // Looping emotes end only through the owner's input. Other clients wait for the
        // RPC_emotion0 event that the owner sends.
        if ((mChar.isMine))
        {
            // The 0.5-second delay keeps input that is still held from the moment the emote
            // started from cancelling it at once.
            yield return ((WaitForSeconds)new WaitForSeconds(0.5f));
            while (true)
            {
                if ((!((mChar.actionState == "emotion"))))
                    break;
                if ((!((mChar.myCommand == eType))))
                    break;
                // Axis values are summed, so Vertical 1 with Horizontal -1 totals 0 and does not
                // cancel the emote. Input is ignored while chat is open.
                if ((!(Chat.ChatActive) && ((Input.GetAxisRaw("Vertical") + Input.GetAxisRaw("Horizontal")) != 0f)))
                {
                    // Ends the emote locally and then sends the same call to the other clients
                    // through ActionEvent.
                    RPC_emotion0(transform.position, transform.forward, 0);
                    ActionEvent("RPC_emotion0", transform.position, transform.forward, 0);
                    break;
                }
                // Yielding null rechecks the state and input once per frame.
                yield return (null);
            }
        }
    }
}
