using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

#if WOLF_REPEAT // repeat of the attribute; built from Wolf.cs
[Serializable]
#endif
[RequireComponent(typeof(CharacterControl))]
[RequireComponent(typeof(CharacterController))]
public partial class Wolf : MonoBehaviour
{
    /// <summary>
    /// Coroutine for one cast: sets the "secretSong" attack state, waits 0.3 s, spawns the ring and
    /// final blade, applies hits, then waits up to 0.4 s more before standby. Every later step
    /// checks the state and command again so another action can interrupt the cast.
    /// </summary>
    private System.Collections.Generic.IEnumerator<object> Special3(CharacterControl cCtrl, Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "secretSong";
        if (getDoubleArt())
            mChar.addTimeOut("secretSong", mChar.agiAdjust(30));
        transform.position = mPos;
        transform.LookAt(mPos + Math.vFlat(tDir));
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0;
        animation.Rewind();
        PlayAnimation("bladeSong4", 0.2f);
        animation.wrapMode = WrapMode.Once;
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
        {
            // Voice lines play for the owner, or in game types above 4 for allies, where the team
            // number is mOriginalLayer minus 7. Non-owners hear them at 0.75 volume.
            if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
            {
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    // Clips and prefabs load once and are kept in fields. Special4 fills the same
                    // bladeSongVoice1 and bladeSongVoice2 fields with lastBlade clips, so whichever
                    // routine runs first decides which clips both will play.
                    if (!bladeSongVoice1)
                        bladeSongVoice1 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/bladeSong1", typeof(AudioClip)) as AudioClip;
                    if (bladeSongVoice1)
                        audio.PlayOneShot(bladeSongVoice1, (!mChar.isMine ? 0.75f : 1));
                    else
                        Debug.LogError("Cannot find bladeSong1 voice");
                }
                else
                {
                    if (!bladeSongVoice2)
                        bladeSongVoice2 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/bladeSong2", typeof(AudioClip)) as AudioClip;
                    if (bladeSongVoice2)
                        audio.PlayOneShot(bladeSongVoice2, (!mChar.isMine ? 0.75f : 1));
                    else
                        Debug.LogError("Cannot find bladeSong2 voice");
                }
            }
        }
        yield return (object)new WaitForSeconds(0.3f);
        // Another action may have replaced the attack during the 0.3 s wait; the ring spawns only
        // if this cast is still running.
        if (mChar.actionState == "attack" && mChar.myCommand == "secretSong")
        {
            if (!bladeSongRingEffect)
                bladeSongRingEffect = Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bladeSong_ring", typeof(GameObject)) as GameObject;
            if (bladeSongRingEffect)
                mChar.createEffect(bladeSongRingEffect, transform.position, transform.rotation);
            else
                Debug.LogError("Cannot find bladeSong_ring effect");
        }
        // Set even if the cast was interrupted, since the check comes after it.
        mChar.moveSpeed = -2;
        // Starts from layers 8 to 16 (130816 is 0x1FF00) and removes the caster's own layer so it
        // never hits its own side. This assumes the caster's layer is in that range; otherwise the
        // subtraction changes other bits.
        int mask = 130816 - (1 << this.gameObject.layer);
        if (mChar.actionState == "attack" && mChar.myCommand == "secretSong")
        {
            if (this.gameObject == Game.mPlayer)
                Camera.main.gameObject.GetComponent<CameraEffect>().AddMotionBlur(4.0f, 2.0f, 2.0f, new Vector4(0.5f, 0.5f, 0.0f, 0.0f), "speedMask", new Vector4(0.0f, 0.1f, 0.1f, 0.2f));
            if (!bladeSongFinalBladeEffect)
                bladeSongFinalBladeEffect = Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bladeSong_finalBlade", typeof(GameObject)) as GameObject;
            if (bladeSongFinalBladeEffect)
                mChar.createEffect(bladeSongFinalBladeEffect, transform.position, transform.rotation);
            else
                Debug.LogError("Cannot find bladeSong_finalBlade effect");
            // Only the owning client finds targets and applies damage and statuses, so each hit is
            // counted once across the network; other clients show only the effects.
            if (mChar.isMine)
            {
                // Rectangle ahead of the caster. Every size scales with rangeMod, so a rangeMod of
                // 1.5 makes the 10.0 value 15.0.
                foreach (GameObject loopEnemy in Damage.FindRecTarget(transform.position, transform.forward, 1.0f * mChar.rangeMod, 2.0f * mChar.rangeMod, 10.0f * mChar.rangeMod, 3.0f * mChar.rangeMod, mask))
                {
                    CharacterControl eChar = loopEnemy.GetComponent<CharacterControl>();
                    // Targets without a CharacterControl still take the hit below but get no
                    // statuses.
                    if (eChar)
                    {
                        eChar.RPC_AddStatus("cut", 5, 3, 0, tID);
                        eChar.RPC_AddStatus("bleed", 2, 12, 0, tID);
                    }
                    // Damage is atk plus talAdjust(50). Special4 uses 60 here and is otherwise the
                    // same.
                    mChar.hit(354, loopEnemy, (int)(mChar.atk + mChar.talAdjust(50)), 5, 1, 0.2f * transform.forward);
                }
            }
        }
        // 0.2 s always passes. The extra 0.2 s runs only if the cast is still active, so an
        // interrupted cast finishes sooner.
        yield return (object)new WaitForSeconds(0.2f);
        if (mChar.actionState == "attack" && mChar.myCommand == "secretSong")
            yield return (object)new WaitForSeconds(0.2f);
        // Standby is set only if no other action has taken over, so a newer action's state is
        // never overwritten.
        if (mChar.actionState == "attack" && mChar.myCommand == "secretSong")
        {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            // On non-owned copies the network position and direction targets are reset to the
            // current pose, which stops the copy from moving back to an older position.
            if (!mChar.isMine)
            {
                mChar.nPosition = transform.position;
                mChar.oPosition = transform.position;
                mChar.nDirection = transform.forward;
            }
        }
    }

    /// <summary>
    /// Same sequence as Special3 with lastBlade voice lines and a talent bonus of 60 instead of 50.
    /// </summary>
    private System.Collections.Generic.IEnumerator<object> Special4(CharacterControl cCtrl, Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "secretSong";
        if (getDoubleArt())
            mChar.addTimeOut("secretSong", mChar.agiAdjust(30));
        transform.position = mPos;
        transform.LookAt(mPos + Math.vFlat(tDir));
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0;
        animation.Rewind();
        PlayAnimation("bladeSong4", 0.2f);
        animation.wrapMode = WrapMode.Once;
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
        {
            if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
            {
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    if (!bladeSongVoice1)
                        bladeSongVoice1 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/lastBlade1", typeof(AudioClip)) as AudioClip;
                    if (bladeSongVoice1)
                        audio.PlayOneShot(bladeSongVoice1, (!mChar.isMine ? 0.75f : 1));
                    else
                        Debug.LogError("Cannot find lastBlade1 voice");
                }
                else
                {
                    if (!bladeSongVoice2)
                        bladeSongVoice2 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/lastBlade2", typeof(AudioClip)) as AudioClip;
                    if (bladeSongVoice2)
                        audio.PlayOneShot(bladeSongVoice2, (!mChar.isMine ? 0.75f : 1));
                    else
                        Debug.LogError("Cannot find lastBlade2 voice");
                }
            }
        }
        yield return (object)new WaitForSeconds(0.3f);
        if (mChar.actionState == "attack" && mChar.myCommand == "secretSong")
        {
            if (!bladeSongRingEffect)
                bladeSongRingEffect = Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bladeSong_ring", typeof(GameObject)) as GameObject;
            if (bladeSongRingEffect)
                mChar.createEffect(bladeSongRingEffect, transform.position, transform.rotation);
            else
                Debug.LogError("Cannot find bladeSong_ring effect");
        }
        mChar.moveSpeed = -2;
        int mask = 130816 - (1 << this.gameObject.layer);
        if (mChar.actionState == "attack" && mChar.myCommand == "secretSong")
        {
            if (this.gameObject == Game.mPlayer)
                Camera.main.gameObject.GetComponent<CameraEffect>().AddMotionBlur(4.0f, 2.0f, 2.0f, new Vector4(0.5f, 0.5f, 0.0f, 0.0f), "speedMask", new Vector4(0.0f, 0.1f, 0.1f, 0.2f));
            if (!bladeSongFinalBladeEffect)
                bladeSongFinalBladeEffect = Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bladeSong_finalBlade", typeof(GameObject)) as GameObject;
            if (bladeSongFinalBladeEffect)
                mChar.createEffect(bladeSongFinalBladeEffect, transform.position, transform.rotation);
            else
                Debug.LogError("Cannot find bladeSong_finalBlade effect");
            if (mChar.isMine)
            {
                foreach (GameObject loopEnemy in Damage.FindRecTarget(transform.position, transform.forward, 1.0f * mChar.rangeMod, 2.0f * mChar.rangeMod, 10.0f * mChar.rangeMod, 3.0f * mChar.rangeMod, mask))
                {
                    CharacterControl eChar = loopEnemy.GetComponent<CharacterControl>();
                    if (eChar)
                    {
                        eChar.RPC_AddStatus("cut", 5, 3, 0, tID);
                        eChar.RPC_AddStatus("bleed", 2, 12, 0, tID);
                    }
                    mChar.hit(354, loopEnemy, (int)(mChar.atk + mChar.talAdjust(60)), 5, 1, 0.2f * transform.forward);
                }
            }
        }
        yield return (object)new WaitForSeconds(0.2f);
        if (mChar.actionState == "attack" && mChar.myCommand == "secretSong")
            yield return (object)new WaitForSeconds(0.2f);
        if (mChar.actionState == "attack" && mChar.myCommand == "secretSong")
        {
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
