/*
 * Drives three of the Whale's timed abilities and one support strike as Unity coroutines. Each
 * ability claims the shared mChar action state, then yields through its phases and checks after
 * each wait that the state is still its own, so any newer action cancels it. The owning client
 * alone decides hits and resource costs. The channelled tide ends by starting RPC_grandTide0
 * locally and broadcasting it, which hands control from one coroutine to the other through
 * myCommand. Voice clips and effect prefabs are loaded from Resources on first use and cached in
 * fields.
 */
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

public partial class Whale : MonoBehaviour {
    /// <summary>
    /// Charge-up, launch, then up to six seconds of rolling. It returns the character to standby
    /// only if no other action took over.
    /// </summary>
    public IEnumerator RPC_bowlingWhale(Vector3 mPos, Vector3 tDir) {
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "bowlingWhale";
        mChar.addTimeOut("bowlingWhale", mChar.agiAdjust(180f));
        transform.position = mPos;
        transform.LookAt(mPos + Math.vFlat(tDir));
        PlayAnimation("bowlingWhale1", 0.2f);
        animation.wrapMode = WrapMode.Once;
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0f;
        // Voices play only when the pvoice preference is nonzero and the caster is either local or
        // passes the game-type and team test. Remote casters play at 0.75 volume.
        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)) {
            if (Random.Range(0, 2) == 0) {
                if (!bowlingWhale1Voice) bowlingWhale1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/bowlingWhale1", typeof(AudioClip));
                if (bowlingWhale1Voice) audio.PlayOneShot(bowlingWhale1Voice, mChar.isMine ? 1f : 0.75f); else Debug.LogError("Cannot find bowlingWhale1 voice");
            } else {
                if (!bowlingWhale2Voice) bowlingWhale2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/bowlingWhale2", typeof(AudioClip));
                if (bowlingWhale2Voice) audio.PlayOneShot(bowlingWhale2Voice, mChar.isMine ? 1f : 0.75f); else Debug.LogError("Cannot find bowlingWhale2 voice");
            }
        }
        if (!bowlingWhaleRingEffect) bowlingWhaleRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/bowlingWhale_ring", typeof(GameObject));
        if (bowlingWhaleRingEffect) mChar.createEffect(bowlingWhaleRingEffect, transform.position, transform.rotation); else Debug.Log("Cannot find bowlingWhale_ring effect");
        // The screen warp is shown only on the client whose player object is this whale.
        if (gameObject == Game.mPlayer) {
            CameraEffect cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
            cameraEffect.AddScreenWarp(0.1f, "ringMask", 2f, new Vector4(0.3f, 0.2f, 0f, 0.2f));
        }
        yield return new WaitForSeconds(0.5f);
        // Every wait is followed by this check. If another action replaced actionState or
        // myCommand during the wait, the coroutine quits without touching that newer state.
        if (mChar.actionState != "attack" || mChar.myCommand != "bowlingWhale") yield break;
        if (!bowlingWhaleEffect) bowlingWhaleEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/bowlingWhale", typeof(GameObject));
        if (bowlingWhaleEffect) mChar.createEffect(bowlingWhaleEffect, transform.position, transform.rotation); else Debug.Log("Cannot find bowlingWhale effect");
        mChar.moveSpeed = 7f;
        yield return new WaitForSeconds(0.5f);
        if (mChar.actionState != "attack" || mChar.myCommand != "bowlingWhale") yield break;
        PlayAnimation("bowlingWhale2", 0f);
        animation.wrapMode = WrapMode.Loop;
        float endTime = Time.time + 6f;
        float nextHitTime = Time.time + 0.25f;
        float nextUnlockTime = Time.time + 0.5f;
        // The loop ends at endTime, or as soon as any other action takes over the character.
        while (Time.time < endTime && mChar.actionState == "attack" && mChar.myCommand == "bowlingWhale") {
            if (mChar.isMine) {
                if (!Chat.ChatActive && !Input.GetKey(KeyCode.LeftAlt)) {
                    // Steering bends forward by a small sideways step each frame. With deltaTime
                    // 0.02 and full input it adds 0.04 of right, about 2.3 degrees of turn per
                    // frame. Steering is ignored while chatting or holding LeftAlt.
                    Vector3 direction = transform.forward + 2f * Time.deltaTime * Input.GetAxisRaw("Horizontal") * transform.right;
                    transform.rotation = Quaternion.LookRotation(direction);
                    mChar.vMovement = direction;
                }
                // Each frame this closes 4*deltaTime of the gap to speed 7, about 8% per frame at
                // 0.02 seconds.
                mChar.moveSpeed = Mathf.Lerp(mChar.moveSpeed, 7f, 4f * Time.deltaTime);
            } else {
                // Remote copies chase the networked position instead of reading input. Their
                // target speed is twice the flat distance, so a copy that has fallen further
                // behind catches up faster.
                Vector3 offset = Math.vFlat(mChar.nPosition - transform.position);
                mChar.vMovement = offset.normalized;
                mChar.moveSpeed = Mathf.Lerp(mChar.moveSpeed, 2f * offset.magnitude, 4f * Time.deltaTime);
            }
            yield return new WaitForFixedUpdate();
            if (mChar.actionState != "attack" || mChar.myCommand != "bowlingWhale") yield break;
            // Hits land at most every 0.25 seconds, and only on the owning client.
            if (Time.time > nextHitTime) {
                nextHitTime = Time.time + 0.25f;
                if (mChar.isMine) {
                    // The mask is a fixed constant minus the bit for the caster's layer. On layer
                    // 8, for example, that is 130816 - 256 = 130560.
                    int targetMask = 130816 - (1 << gameObject.layer);
                    Array targets = Damage.FindAreaTarget(transform.position, 3f, 3f, targetMask);
                    foreach (object item in targets) {
                        GameObject target = (GameObject)item;
                        mChar.hit(434, target, (int)(0.7f * mChar.atk + mChar.talAdjust(35)), 1, 0, 0.5f * transform.forward);
                    }
                }
            }
            // Every 0.5 seconds lock status 5 is removed for as long as the roll lasts.
            if (Time.time > nextUnlockTime) {
                nextUnlockTime = Time.time + 0.5f;
                mChar.removeLockStatus(5);
            }
        }
        // Standby is restored only if this ability still owns the state. nPosition is synced to
        // the current spot so remote interpolation does not pull the character back.
        if (mChar.actionState == "attack" && mChar.myCommand == "bowlingWhale") {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            mChar.nPosition = transform.position;
        }
    }

    /// <summary>
    /// Two one-second phases: wind-up, then tide creation. After that it channels until
    /// RPC_grandTide0 or another action changes myCommand.
    /// </summary>
    public IEnumerator RPC_grandTide(Vector3 mPos, Vector3 tDir) {
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "grandTide";
        mChar.addTimeOut("grandTide", mChar.agiAdjust(300f));
        transform.position = mPos;
        transform.LookAt(mPos + Math.vFlat(tDir));
        PlayAnimation("grandTide1", 0.2f);
        animation.wrapMode = WrapMode.Once;
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0f;
        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)) {
            if (Random.Range(0, 2) == 0) {
                if (!grandTide1Voice) grandTide1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/grandTide1", typeof(AudioClip));
                if (grandTide1Voice) audio.PlayOneShot(grandTide1Voice, mChar.isMine ? 1f : 0.75f); else Debug.LogError("Cannot find grandTide1 voice");
            } else {
                if (!grandTide2Voice) grandTide2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/grandTide2", typeof(AudioClip));
                if (grandTide2Voice) audio.PlayOneShot(grandTide2Voice, mChar.isMine ? 1f : 0.75f); else Debug.LogError("Cannot find grandTide2 voice");
            }
        }
        if (!grandTideRingEffect) grandTideRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/grandTide_ring", typeof(GameObject));
        if (grandTideRingEffect) mChar.createEffect(grandTideRingEffect, transform.position, transform.rotation); else Debug.Log("Cannot find grandTide_ring effect");
        yield return new WaitForSeconds(1f);
        if (mChar.actionState != "attack" || mChar.myCommand != "grandTide") yield break;
        mChar.moveSpeed = 2f;
        // Collision with everything this mask finds within radius 400 is switched off for the
        // duration. Every exit after this point switches it back on.
        int ignoreMask = 130818;
        Array ignoredTargets = Damage.FindAreaTarget(transform.position, 400f, 3f, ignoreMask);
        mChar.SetIgnoreCollision(ignoredTargets, true);
        GameObject tide = null;
        if (!grandTideEffect) grandTideEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/grandTide", typeof(GameObject));
        if (grandTideEffect) {
            tide = mChar.createEffect(grandTideEffect, transform.position, transform.rotation);
            if (tide) {
                tide.animation.Play("create");
                tide.animation.wrapMode = WrapMode.Once;
            }
        } else Debug.Log("Cannot find grandTide effect");
        yield return new WaitForSeconds(1f);
        // Exits at this point must restore collisions, unlike the earlier check, which ran before
        // anything was ignored.
        if (mChar.actionState != "attack" || mChar.myCommand != "grandTide") {
            mChar.SetIgnoreCollision(ignoredTargets, false);
            yield break;
        }
        PlayAnimation("grandTide2", 0f);
        animation.wrapMode = WrapMode.Loop;
        mChar.moveSpeed = 3f;
        if (tide) {
            tide.animation.Play("root");
            tide.animation.wrapMode = WrapMode.Loop;
        }
        // Starting at 0 makes the first tick fire at once.
        float nextHitTime = 0f;
        while (mChar.actionState == "attack" && mChar.myCommand == "grandTide") {
            if (mChar.isMine) {
                // The channel continues while the player is not moving (or while chat is open) and
                // has at least 10 mp and 20 sp. Otherwise the tide is ended.
                if ((Chat.ChatActive || Input.GetAxisRaw("Vertical") == 0f && Input.GetAxisRaw("Horizontal") == 0f) && mChar.mp >= 10 && mChar.sp >= 20) {
                    if (nextHitTime <= Time.time) {
                        nextHitTime = Time.time + 1f;
                        // Each tick costs 20 sp and 10 mp, or 10 sp with skill 404 and 8 mp with
                        // skill 414. The check above still requires the full 20 and 10.
                        mChar.sp = mChar.sp - (mChar.hasSkill(404) ? 10 : 20);
                        mChar.mp = mChar.mp - (mChar.hasSkill(414) ? 8 : 10);
                        int targetMask = 130816 - (1 << gameObject.layer);
                        // The rectangle search starts four units behind the caster and extends
                        // along its facing.
                        Array targets = Damage.FindRecTarget(transform.position - 4f * transform.forward, transform.forward, 8f, 8f, 7f, 4f, targetMask);
                        foreach (object item in targets) {
                            GameObject target = (GameObject)item;
                            mChar.hit(444, target, mChar.atk + mChar.talAdjust(200), 0, 0, transform.forward);
                        }
                    }
                } else {
                    // The local call runs up to its first wait at once, so it sets myCommand to
                    // "grandTide0" here. That ends this loop on its next check.
                    StartCoroutine_Auto(RPC_grandTide0(transform.position, transform.forward, 0));
                    // Other clients receive the ending only through this event, and it is sent
                    // only when the Photon client is initialized.
                    if (PhotonClient.IsInitialized()) ActionEvent("RPC_grandTide0", transform.position, transform.forward, 0);
                }
            }
            yield return new WaitForFixedUpdate();
        }
        // Reached after any takeover, so collisions are always restored and the tide plays its
        // destroy animation.
        mChar.SetIgnoreCollision(ignoredTargets, false);
        if (tide) {
            tide.animation.Play("destroy");
            tide.animation.wrapMode = WrapMode.Once;
        }
        if (mChar.actionState == "attack" && mChar.myCommand == "grandTide") {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            mChar.nPosition = transform.position;
        }
    }

    /// <summary>
    /// Runs only while grandTide is still active. This works both locally and when it arrives as a
    /// remote event. It then holds the state for 0.8 seconds at a slow crawl before going back to
    /// standby.
    /// </summary>
    public IEnumerator RPC_grandTide0(Vector3 mPos, Vector3 tDir, int tID) {
        if (mChar.actionState != "attack" || mChar.myCommand != "grandTide") yield break;
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "grandTide0";
        PlayAnimation("grandTide0", 0f);
        animation.wrapMode = WrapMode.Once;
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 2f;
        yield return new WaitForSeconds(0.8f);
        if (mChar.actionState == "attack" && mChar.myCommand == "grandTide0") {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            // Uses transform and stops movement, unlike the other endings, so the recovery does
            // not drift.
            mChar.nPosition = transform.position;
            mChar.moveSpeed = 0f;
        }
    }

    /// <summary>
    /// Support strike with a 600 cooldown. Only the owning client deals damage and sends the hit
    /// visuals to the others.
    /// </summary>
    public IEnumerator ObsidianFang() {
        mChar.addTimeOut("obsidianFang", 600f);
        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)) {
            if (Random.Range(0, 2) == 0) {
                if (!obsidianFang1Voice) obsidianFang1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/obsidianFang1", typeof(AudioClip));
                if (obsidianFang1Voice) audio.PlayOneShot(obsidianFang1Voice, mChar.isMine ? 1f : 0.75f); else Debug.LogError("Cannot find obsidianFang1 voice");
            } else {
                if (!obsidianFang2Voice) obsidianFang2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/obsidianFang2", typeof(AudioClip));
                if (obsidianFang2Voice) audio.PlayOneShot(obsidianFang2Voice, mChar.isMine ? 1f : 0.75f); else Debug.LogError("Cannot find obsidianFang2 voice");
            }
        }
        // Remote copies stop after the voice, because hits and their effects come from the owner.
        if (!mChar.isMine) yield break;
        int supportLv = Mathf.Clamp(CharacterData.getTypeLv("Wolf"), 0, 60);
        // A support level above the caster's own level is averaged down. For example, type level
        // 40 with Lv 20 gives floor(0.5 * 60) = 30.
        if (supportLv > mChar.Lv) supportLv = Mathf.FloorToInt(0.5f * (supportLv + mChar.Lv));
        if (supportLv > 0) {
            CameraEffect cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
            int targetMask = 130816 - (1 << gameObject.layer);
            Array targets = Damage.FindAreaTarget(transform.position, 24f, 4f, targetMask);
            int hitCount = 0;
            foreach (object item in targets) {
                GameObject target = (GameObject)item;
                // Only the first six targets are struck. Later ones are skipped by continue, which
                // also skips the delay.
                if (hitCount >= 6) continue;
                // Damage grows with each target reached. At support level 30 the first does
                // 0.5*30*5 = 75, and the sixth does 0.5*30*10 = 150. A zero return counts as a
                // miss, so no effect is shown, but hitCount still advances.
                if (mChar.hit(171, target, (int)(0.5f * supportLv * (5 + hitCount)), 0, 0, Vector3.zero) != 0) {
                    Vector3 hitPoint;
                    // Targets with a collider are hit at their bounds centre. Targets without one
                    // are hit one unit above their pivot.
                    if (target.collider) {
                        hitPoint = target.collider.bounds.center;
                    } else {
                        hitPoint = target.transform.position + Vector3.up;
                    }
                    Vector3 hitDirection = Random.insideUnitSphere;
                    // The effect is played here directly and then broadcast, so the owner does not
                    // wait for its own event.
                    RPC_obsidianFang_hit(hitPoint, hitDirection, 0);
                    ActionEvent("RPC_obsidianFang_hit", hitPoint, hitDirection, 0);
                    if (cameraEffect && gameObject == Game.mPlayer) cameraEffect.AddColorRamp("whiteRamp", "zoomMask", 1f, new Vector4(0.07f, 0f, 0.03f, 0f));
                }
                hitCount++;
                // Spacing the hits 0.2 seconds apart strikes the targets one by one instead of all
                // at once.
                yield return new WaitForSeconds(0.2f);
            }
        } else {
            Debug.LogError("Support Skill Error");
        }
    }
}
