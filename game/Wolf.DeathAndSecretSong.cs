/*
 * Coroutines on the Wolf character drive its death, revive, on-hit weapon and accessory procs, and
 * two versions of the secretSong attack. They share state through mChar: each one writes
 * actionState, actionTime and myCommand when it starts, and after each wait it checks that those
 * values are unchanged before continuing. An action started in between therefore cancels the later
 * steps. Voice clips and effect prefabs are loaded from Resources the first time they are needed
 * and cached in fields. Voices play only if the "pvoice" preference is nonzero and the character
 * is local or, in game types above 4, on the local team.
 */
using UnityEngine;
using System.Collections;

public partial class Wolf : MonoBehaviour
{
    /// <summary>
    /// nArray must hold a Vector3 at index 0, the position to snap to, and one at index 1, the
    /// direction the character turns to face. After a 3 second wait, a local player's character
    /// notifies the camera, and a non-player character is destroyed.
    /// </summary>
    IEnumerator death(UnityScript.Lang.Array nArray)
    {
        // Both casts unbox, so a missing or non-Vector3 element throws before any state changes.
        Vector3 senderPosition = (Vector3)nArray[0];
        Vector3 bulletVector = (Vector3)nArray[1];
        // Guarding on "dead" keeps a second death call from replaying the animation, voice and
        // effect.
        if (mChar.actionState != "dead")
        {
            // The body is placed at the sender's position and turned to face along bulletVector
            // from there.
            transform.position = senderPosition;
            transform.LookAt(senderPosition + bulletVector);
            mChar.hp = 0;
            mChar.actionState = "dead";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            mChar.vMovement = Vector3.zero;
            mChar.moveSpeed = 0;
            // Rewinding before PlayAnimation restarts "ko" from its first frame even if it was
            // already playing. WrapMode.Once stops it from looping.
            animation.Rewind();
            PlayAnimation("ko", 0f);
            animation.wrapMode = WrapMode.Once;
            // The default of 1 keeps voices on unless the preference was saved as 0.
            if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            {
                // A remote character's voice is heard only when the game type is above 4 and
                // Game.mTeam equals its mOriginalLayer minus 7.
                if (mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (mChar.mOriginalLayer - 7))))
                {
                    // The integer Random.Range excludes its upper bound, so this gives 0 or 1 and
                    // picks each clip half the time.
                    if (Random.Range(0, 2) == 0)
                    {
                        // The clip is loaded only while the field is empty, so later deaths reuse
                        // the cached clip.
                        if (!deadVoice1)
                        {
                            deadVoice1 = ((AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/dead1", typeof(AudioClip)));
                        }
                        if (deadVoice1)
                        {
                            // A teammate's voice plays at 0.75 volume and the local character's at
                            // full volume.
                            audio.PlayOneShot(deadVoice1, !mChar.isMine ? 0.75f : 1f);
                        }
                        else
                        {
                            Debug.LogError("Cannot find dead1 voice");
                        }
                    }
                    else
                    {
                        if (!deadVoice2)
                        {
                            deadVoice2 = ((AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/dead2", typeof(AudioClip)));
                        }
                        if (deadVoice2)
                        {
                            audio.PlayOneShot(deadVoice2, !mChar.isMine ? 0.75f : 1f);
                        }
                        else
                        {
                            Debug.LogError("Cannot find dead2 voice");
                        }
                    }
                }
            }
            if (!deadEffect)
            {
                deadEffect = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/deadEffect", typeof(GameObject)));
            }
            if (deadEffect)
            {
                // This effect is created with Instantiate directly, not through mChar.createEffect
                // like the other effects.
                Instantiate(deadEffect, transform.position, transform.rotation);
            }
            else
            {
                Debug.LogError("Effect deadEffect not found");
            }
            yield return new WaitForSeconds(3f);
            // If a revive has changed actionState during the 3 seconds, the camera message and
            // Destroy are skipped.
            if (mChar.actionState == "dead")
            {
                // A player character that is not local is left in place with no further action.
                if (mChar.isPlayer)
                {
                    if (mChar.isMine)
                    {
                        Camera.main.SendMessage("onDeadPlayer", gameObject);
                    }
                }
                else
                {
                    Destroy(gameObject);
                }
                yield break;
            }
        }
    }

    /// <summary>
    /// Puts the character in "revive" state, grants a "noDamage" status and plays "getUp". After 1
    /// second it returns to "standby" unless another action has taken over.
    /// </summary>
    IEnumerator revive(UnityScript.Lang.Array nArray)
    {
        Vector3 senderPosition = (Vector3)nArray[0];
        Vector3 bulletVector = (Vector3)nArray[1];
        mChar.actionState = "revive";
        mChar.actionTime = Time.time;
        mChar.myCommand = "none";
        mChar.vMovement = Vector3.zero;
        mChar.moveSpeed = 0;
        // The status coroutine is started on mChar, so it runs on that component and not on this
        // one.
        mChar.StartCoroutine_Auto(mChar.addStatus("noDamage", 1, 1, 0, mChar.ActorNr));
        // Unlike death and secretSong, this calls animation.Play directly with no rewind or
        // crossfade.
        animation.Play("getUp");
        animation.wrapMode = WrapMode.Once;
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
        {
            if (mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (mChar.mOriginalLayer - 7))))
            {
                if (!reviveVoice)
                {
                    reviveVoice = ((AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/revive", typeof(AudioClip)));
                }
                if (reviveVoice)
                {
                    audio.PlayOneShot(reviveVoice, !mChar.isMine ? 0.75f : 1f);
                }
                else
                {
                    Debug.LogError("Cannot find revive voice");
                }
            }
        }
        // The wait matches the window of the noDamage status added above.
        yield return new WaitForSeconds(1f);
        if (mChar.actionState == "revive")
        {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            // ko is restored to its mko value only when the revive completes without interruption.
            mChar.ko = mChar.mko;
            if (mChar.isPlayer && mChar.isMine)
            {
                Camera.main.SendMessage("onRevivePlayer", gameObject);
            }
            yield break;
        }
    }

    /// <summary>
    /// Rolls the equipped weapon's and accessory's on-hit effects against a target that is still
    /// alive. A weapon either rolls its own proc at once or adds to a shared plague, mp-drain or
    /// hp-drain chance. Each shared chance is then rolled once.
    /// </summary>
    IEnumerator combatComboHit(GameObject hitObject)
    {
        // Waiting one frame means the target may be destroyed by now, so it is checked again
        // below.
        yield return null;
        if (hitObject)
        {
            CharacterControl tarControl = (CharacterControl)hitObject.GetComponent(typeof(CharacterControl));
            if (tarControl)
            {
                // A target with 0 hp or less gets no procs.
                if (tarControl.hp > 0)
                {
                    int hpDrainChance = 0;
                    int plagueChance = 0;
                    int mpDrainChance = 0;
                    string weaponName = mChar.weapon;
                    string accessoryName = mChar.accessory;
                    // Only one weapon branch can match. The accessory chain below is separate, so
                    // its chance adds to the weapon's.
                    if (weaponName == "w_wlf3")
                    {
                        // Random.Range(0, 100) returns 0 to 99, so a luck-adjusted value of 12
                        // succeeds on 12 of 100 rolls.
                        if (Random.Range(0, 100) < mChar.lckAdjust(12))
                        {
                            tarControl.RPC_AddStatus("happy", 3, 1, 0, mChar.ActorNr);
                            Camera.main.SendMessage("newGameMessage", "WeaponEffect: happy3");
                        }
                    }
                    else if (weaponName == "w_wlf14")
                    {
                        // Charm is rolled only against player targets. Its layer argument is the
                        // attacker's mOriginalLayer.
                        if (tarControl.isPlayer)
                        {
                            if (Random.Range(0, 100) < mChar.lckAdjust(14))
                            {
                                tarControl.RPC_AddStatus("charm", 1, Damage.getDebuff(3f, mChar.cha, tarControl.cha), mChar.mOriginalLayer, mChar.ActorNr);
                                Camera.main.SendMessage("newGameMessage", "WeaponEffect: charm1");
                            }
                        }
                    }
                    else if (weaponName == "w_wlf15")
                    {
                        if (Random.Range(0, 100) < mChar.lckAdjust(6))
                        {
                            tarControl.RPC_AddStatus("blind", 1, Damage.getDebuff(15f, mChar.cha, tarControl.cha), 0, mChar.ActorNr);
                            Camera.main.SendMessage("newGameMessage", "WeaponEffect: blind1");
                        }
                    }
                    else if (weaponName == "w_wlf19")
                    {
                        // On success the wolf heals itself, not the target, for 300 through
                        // RPC_AddHeal.
                        if (Random.Range(0, 100) < mChar.lckAdjust(3))
                        {
                            mChar.RPC_createEffect("heal1");
                            mChar.RPC_AddHeal(1, 300, 0, 0, 0, 0, mChar.ActorNr);
                            Camera.main.SendMessage("newGameMessage", "WeaponEffect: heal");
                        }
                    }
                    else if (weaponName == "w_wlf39")
                    {
                        if (Random.Range(0, 100) < mChar.lckAdjust(12))
                        {
                            tarControl.RPC_AddStatus("bleed", 1, Damage.getDebuff(12f, mChar.cha, tarControl.cha), 0, mChar.ActorNr);
                            Camera.main.SendMessage("newGameMessage", "WeaponEffect: bleed1");
                        }
                    }
                    else if (weaponName == "w_wlf46")
                    {
                        // These three weapons only raise a shared chance that is rolled after the
                        // accessory is added.
                        plagueChance += 12;
                    }
                    else if (weaponName == "w_wlf49")
                    {
                        if (Random.Range(0, 100) < mChar.lckAdjust(6))
                        {
                            tarControl.RPC_AddStatus("heavy", 2, Damage.getDebuff(15f, mChar.cha, tarControl.cha), 0, mChar.ActorNr);
                            Camera.main.SendMessage("newGameMessage", "WeaponEffect: heavy2!");
                        }
                    }
                    else if (weaponName == "w_wlf56")
                    {
                        mpDrainChance += 12;
                    }
                    else if (weaponName == "w_wlf66")
                    {
                        hpDrainChance += 12;
                    }
                    else if (weaponName == "w_wlf69")
                    {
                        if (Random.Range(0, 100) < mChar.lckAdjust(1))
                        {
                            // This effect prefab comes from the Sheep hero's folder and is loaded
                            // again on every successful roll, with no cache.
                            GameObject effectSource2 = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/revert", typeof(GameObject)));
                            if (effectSource2)
                            {
                                mChar.createEffect(effectSource2, transform.position, Quaternion.identity);
                            }
                            else
                            {
                                Debug.LogError("Cannot find revert Effect");
                            }
                            // Passes the wolf's own mhp, mmp and mko values as the heal amounts.
                            mChar.RPC_AddHeal(1, mChar.mhp, mChar.mmp, 0, mChar.mko, 0, mChar.ActorNr);
                            Camera.main.SendMessage("newGameMessage", "WeaponEffect: Revert!");
                        }
                    }
                    else if (weaponName == "w_wlf79")
                    {
                        // This roll uses a flat 13 with no lckAdjust, so it succeeds on 13 of 100
                        // rolls regardless of luck.
                        if (Random.Range(0, 100) < 13)
                        {
                            tarControl.RPC_AddEffectDamage(1, 666, 0, 0, Vector3.zero, mChar.ActorNr);
                        }
                    }
                    // The accessory bonus stacks on the weapon's. For example, w_wlf66 with
                    // c_all66 gives hpDrainChance 12 + 8 = 20, which is then rolled against
                    // lckAdjust(20).
                    if (accessoryName == "c_all46")
                    {
                        plagueChance += 8;
                    }
                    else if (accessoryName == "c_all56")
                    {
                        mpDrainChance += 8;
                    }
                    else if (accessoryName == "c_all66")
                    {
                        hpDrainChance += 8;
                    }
                    // A chance of 0 skips its roll entirely, so lckAdjust is never called with 0
                    // here.
                    if (plagueChance > 0)
                    {
                        if (Random.Range(0, 100) < mChar.lckAdjust(plagueChance))
                        {
                            tarControl.RPC_AddStatus("plague", 1, Damage.getDebuff(30f, mChar.cha, tarControl.cha), mChar.mOriginalLayer, mChar.ActorNr);
                            Camera.main.SendMessage("newGameMessage", "WeaponEffect: plague1");
                        }
                    }
                    if (mpDrainChance > 0)
                    {
                        if (Random.Range(0, 100) < mChar.lckAdjust(mpDrainChance))
                        {
                            // The drain amount is 2% of the attacker's max mp, floored. With mmp
                            // 1000 it is 20, and with mmp 49 it floors to 0.
                            tarControl.RPC_AddStatus("mpDrain", 2, 1, Mathf.FloorToInt(0.02f * (float)mChar.mmp), mChar.ActorNr);
                            Camera.main.SendMessage("newGameMessage", "WeaponEffect: mpDrain2");
                        }
                    }
                    if (hpDrainChance > 0)
                    {
                        if (Random.Range(0, 100) < mChar.lckAdjust(hpDrainChance))
                        {
                            // The same 2% floored rule uses the attacker's mhp. With mhp 2500 it
                            // is 50.
                            tarControl.RPC_AddStatus("hpDrain", 2, 1, Mathf.FloorToInt(0.02f * (float)mChar.mhp), mChar.ActorNr);
                            Camera.main.SendMessage("newGameMessage", "WeaponEffect: hpDrain2");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs the secretSong attack on a fixed timeline. The ring effect appears at 0.3s and
    /// moveSpeed is set at 0.7s. At 1.0s the final blade effect plays and the local owner deals
    /// damage. The character returns to standby after 1.2s, or 1.4s if it was still attacking at
    /// 1.2s. Each step after a wait runs only if actionState is still "attack" and myCommand is
    /// still "secretSong".
    /// </summary>
    IEnumerator secretSong(Vector3 mPos, Vector3 tDir)
    {
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "secretSong";
        // When getDoubleArt returns true, a "secretSong" timeout of agiAdjust(60) is added.
        if (getDoubleArt())
        {
            mChar.addTimeOut("secretSong", mChar.agiAdjust(60f));
        }
        // The character snaps to mPos and faces mPos plus Math.vFlat(tDir), so every client starts
        // the attack from the same pose.
        transform.position = mPos;
        transform.LookAt(mPos + Math.vFlat(tDir));
        // vMovement is set to the facing while moveSpeed stays 0. The -2 applied later acts along
        // this same vector.
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0;
        animation.Rewind();
        PlayAnimation("bladeSong4", 0.2f);
        animation.wrapMode = WrapMode.Once;
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
        {
            if (mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (mChar.mOriginalLayer - 7))))
            {
                if (Random.Range(0, 2) == 0)
                {
                    if (!bladeSongVoice1)
                    {
                        bladeSongVoice1 = ((AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/bladeSong1", typeof(AudioClip)));
                    }
                    if (bladeSongVoice1)
                    {
                        audio.PlayOneShot(bladeSongVoice1, !mChar.isMine ? 0.75f : 1f);
                    }
                    else
                    {
                        Debug.LogError("Cannot find bladeSong1 voice");
                    }
                }
                else
                {
                    if (!bladeSongVoice2)
                    {
                        bladeSongVoice2 = ((AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/bladeSong2", typeof(AudioClip)));
                    }
                    if (bladeSongVoice2)
                    {
                        audio.PlayOneShot(bladeSongVoice2, !mChar.isMine ? 0.75f : 1f);
                    }
                    else
                    {
                        Debug.LogError("Cannot find bladeSong2 voice");
                    }
                }
            }
        }
        // The ring effect is created only if no other action has replaced this attack during the
        // first 0.3s.
        yield return new WaitForSeconds(0.3f);
        if ((mChar.actionState == "attack") && (mChar.myCommand == "secretSong"))
        {
            if (!bladeSongRingEffect)
            {
                bladeSongRingEffect = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bladeSong_ring", typeof(GameObject)));
            }
            if (bladeSongRingEffect)
            {
                mChar.createEffect(bladeSongRingEffect, transform.position, transform.rotation);
            }
            else
            {
                Debug.LogError("Cannot find bladeSong_ring effect");
            }
        }
        yield return new WaitForSeconds(0.4f);
        // This assignment and the mask below run after the wait with no state check.
        mChar.moveSpeed = -2f;
        // The character's own layer bit is subtracted from the fixed mask so its own layer is not
        // targeted. For layer 9 the result is 130816 - 512 = 130304.
        int mask = 130816 - (1 << gameObject.layer);
        // hitIndex is never changed in this method, so the talent term below always uses
        // talAdjust(45).
        int hitIndex = 0;
        yield return new WaitForSeconds(0.3f);
        if ((mChar.actionState == "attack") && (mChar.myCommand == "secretSong"))
        {
            // Motion blur is added only when this object is Game.mPlayer, so other characters'
            // attacks do not blur the local screen.
            if (((GameObject)gameObject) == Game.mPlayer)
            {
                ((CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect))).AddMotionBlur(4f, 2f, 2f, new Vector4(0.5f, 0.5f, 0, 0), "speedMask", new Vector4(0, 0.1f, 0.1f, 0.2f));
            }
            if (!bladeSongFinalBladeEffect)
            {
                bladeSongFinalBladeEffect = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bladeSong_finalBlade", typeof(GameObject)));
            }
            if (bladeSongFinalBladeEffect)
            {
                mChar.createEffect(bladeSongFinalBladeEffect, transform.position, transform.rotation);
            }
            else
            {
                Debug.LogError("Cannot find bladeSong_finalBlade effect");
            }
            // Only the owning client finds targets and calls hit. Other clients only show the
            // effects.
            if (mChar.isMine)
            {
                // All four extents passed to FindRecTarget scale with rangeMod, so a rangeMod of
                // 1.5 gives 1.5, 3, 15 and 4.5.
                foreach (GameObject tarHit in Damage.FindRecTarget(transform.position, transform.forward, 1f * mChar.rangeMod, 2f * mChar.rangeMod, 10f * mChar.rangeMod, 3f * mChar.rangeMod, mask))
                {
                    // Damage is 0.6 times atk plus the talent bonus, truncated to int. With atk
                    // 100 and a bonus of 20 it is 80.
                    mChar.hit(354, tarHit, (int)((0.6f) * mChar.atk + mChar.talAdjust(45 + hitIndex * 5)), 5, 1, 0.2f * transform.forward);
                }
            }
        }
        yield return new WaitForSeconds(0.2f);
        // The extra 0.2s is waited only if the attack is still running, so an interrupted attack
        // ends at 1.2s.
        if ((mChar.actionState == "attack") && (mChar.myCommand == "secretSong"))
        {
            yield return new WaitForSeconds(0.2f);
        }
        // The nested checks repeat this condition. Standby is restored only if nothing replaced
        // the attack during the final wait.
        if ((mChar.actionState == "attack") && (mChar.myCommand == "secretSong"))
        {
            if (mChar.actionState == "attack")
            {
                if (mChar.myCommand == "secretSong")
                {
                    mChar.actionState = "standby";
                    mChar.actionTime = Time.time;
                    mChar.myCommand = "none";
                    // On non-owned copies, nPosition, oPosition and nDirection are reset to the
                    // current transform, so they match where the attack ended.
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

    /// <summary>
    /// Runs the same timeline as the two-argument overload, with two differences. Each hit target
    /// also gets "cut" and "bleed" statuses attributed to tID instead of mChar.ActorNr. The talent
    /// bonus is a fixed talAdjust(75).
    /// </summary>
    IEnumerator secretSong(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "secretSong";
        if (getDoubleArt())
        {
            mChar.addTimeOut("secretSong", mChar.agiAdjust(60f));
        }
        transform.position = mPos;
        transform.LookAt(mPos + Math.vFlat(tDir));
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0;
        animation.Rewind();
        PlayAnimation("bladeSong4", 0.2f);
        animation.wrapMode = WrapMode.Once;
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
        {
            if (mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (mChar.mOriginalLayer - 7))))
            {
                if (Random.Range(0, 2) == 0)
                {
                    if (!bladeSongVoice1)
                    {
                        bladeSongVoice1 = ((AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/bladeSong1", typeof(AudioClip)));
                    }
                    if (bladeSongVoice1)
                    {
                        audio.PlayOneShot(bladeSongVoice1, !mChar.isMine ? 0.75f : 1f);
                    }
                    else
                    {
                        Debug.LogError("Cannot find bladeSong1 voice");
                    }
                }
                else
                {
                    if (!bladeSongVoice2)
                    {
                        bladeSongVoice2 = ((AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/bladeSong2", typeof(AudioClip)));
                    }
                    if (bladeSongVoice2)
                    {
                        audio.PlayOneShot(bladeSongVoice2, !mChar.isMine ? 0.75f : 1f);
                    }
                    else
                    {
                        Debug.LogError("Cannot find bladeSong2 voice");
                    }
                }
            }
        }
        yield return new WaitForSeconds(0.3f);
        if ((mChar.actionState == "attack") && (mChar.myCommand == "secretSong"))
        {
            if (!bladeSongRingEffect)
            {
                bladeSongRingEffect = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bladeSong_ring", typeof(GameObject)));
            }
            if (bladeSongRingEffect)
            {
                mChar.createEffect(bladeSongRingEffect, transform.position, transform.rotation);
            }
            else
            {
                Debug.LogError("Cannot find bladeSong_ring effect");
            }
        }
        yield return new WaitForSeconds(0.4f);
        mChar.moveSpeed = -2f;
        // The mask is built the same way as in the other overload: the character's own layer bit
        // is removed.
        int mask = 130816 - (1 << gameObject.layer);
        yield return new WaitForSeconds(0.3f);
        if ((mChar.actionState == "attack") && (mChar.myCommand == "secretSong"))
        {
            if (((GameObject)gameObject) == Game.mPlayer)
            {
                ((CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect))).AddMotionBlur(4f, 2f, 2f, new Vector4(0.5f, 0.5f, 0, 0), "speedMask", new Vector4(0, 0.1f, 0.1f, 0.2f));
            }
            if (!bladeSongFinalBladeEffect)
            {
                bladeSongFinalBladeEffect = ((GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bladeSong_finalBlade", typeof(GameObject)));
            }
            if (bladeSongFinalBladeEffect)
            {
                mChar.createEffect(bladeSongFinalBladeEffect, transform.position, transform.rotation);
            }
            else
            {
                Debug.LogError("Cannot find bladeSong_finalBlade effect");
            }
            if (mChar.isMine)
            {
                foreach (GameObject tarHit in Damage.FindRecTarget(transform.position, transform.forward, 1f * mChar.rangeMod, 2f * mChar.rangeMod, 10f * mChar.rangeMod, 3f * mChar.rangeMod, mask))
                {
                    // The statuses need a CharacterControl, but hit below is called for every
                    // target found, with or without one.
                    CharacterControl tarControl = tarHit.GetComponent<CharacterControl>();
                    if (tarControl)
                    {
                        // The "cut" and "bleed" statuses are added before the damage hit for each
                        // target.
                        tarControl.RPC_AddStatus("cut", 1, 3, 0, tID);
                        tarControl.RPC_AddStatus("bleed", 3, 12, 0, tID);
                    }
                    // With atk 100 and talAdjust(75) returning 30, the hit deals (int)(60 + 30) =
                    // 90.
                    mChar.hit(354, tarHit, (int)((0.6f) * mChar.atk + mChar.talAdjust(75)), 5, 1, 0.2f * transform.forward);
                }
            }
        }
        yield return new WaitForSeconds(0.2f);
        // As in the other overload, the extra 0.2s is waited only while the attack is still
        // running.
        if ((mChar.actionState == "attack") && (mChar.myCommand == "secretSong"))
        {
            yield return new WaitForSeconds(0.2f);
        }
        if ((mChar.actionState == "attack") && (mChar.myCommand == "secretSong"))
        {
            if (mChar.actionState == "attack")
            {
                if (mChar.myCommand == "secretSong")
                {
                    mChar.actionState = "standby";
                    mChar.actionTime = Time.time;
                    mChar.myCommand = "none";
                    // Non-owned copies reset their network position and direction fields to the
                    // final transform.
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
