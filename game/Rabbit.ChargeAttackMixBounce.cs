/*
 * Runs the Rabbit hero's charged sniper shot, its channelled "cast" skills and its bounce movement
 * as coroutines on the shared mChar state. Each coroutine claims the character by setting
 * actionState to "attack" with its own myCommand tag. After every yield it checks that both still
 * match, so any other action that overwrites them ends the rest of the sequence. Only the owning
 * client (mChar.isMine) raycasts for hits, fires the follow-up cast and reads steering input,
 * reporting these through ActionEvent; non-owners steer toward nPosition. Prefabs and voice clips
 * are loaded on first use and cached in fields for later calls.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

public partial class Rabbit : MonoBehaviour
{
    /// <summary>
    /// Ends a charged shot without firing: it tags the action "cAttack0", snaps to mPos, removes
    /// the sniper camera and returns to standby after 0.2 s if nothing else has taken over.
    /// </summary>
    public IEnumerator cAttack(Vector3 mPos)
    {
        this.mChar.actionState = "attack";
        this.mChar.actionTime = Time.time;
        this.mChar.myCommand = "cAttack0";
        this.mChar.vMovement = Vector3.zero;
        this.mTransform.position = mPos;
        this.animation.CrossFade("root", 0.2f);
        // The camera's specialTarget is cleared only when it points at this sniper camera, and
        // before the Destroy below, so a target set by something else is left alone.
        var pcControl = (PlayerCameraControl)Camera.main.GetComponent(typeof(PlayerCameraControl)) as PlayerCameraControl;
        if (pcControl && pcControl.specialTarget == this.sniperCameraObject)
            pcControl.specialTarget = null;
        if (this.sniperCameraObject)
            Destroy(this.sniperCameraObject);
        yield return new WaitForSeconds(0.2f);
        // Standby is restored only if this same cancel is still the current action; a newer action
        // started during the wait keeps its state.
        if (this.mChar.actionState == "attack" && this.mChar.myCommand == "cAttack0")
        {
            this.mChar.actionState = "standby";
            this.mChar.actionTime = Time.time;
            // nPosition is set to where the character now stands, the same field bounce0 makes
            // non-owner copies steer toward.
            this.mChar.nPosition = this.mTransform.position;
        }
    }

    /// <summary>
    /// Fires the charged shot: spawns the muzzle effect, lets the owner raycast and apply damage,
    /// then after 0.2 s removes the sniper camera and after 0.5 s more returns to standby.
    /// </summary>
    public IEnumerator cAttack_strong(Vector3 mPos, Vector3 tDir)
    {
        this.mChar.actionState = "attack";
        this.mChar.actionTime = Time.time;
        this.mChar.myCommand = "cAttack2";
        this.mChar.vMovement = Vector3.zero;
        this.mTransform.position = mPos;
        this.mTransform.LookAt(mPos + Math.vFlat(tDir));
        this.PlayAnimation("cAttack3", 0.0f);
        this.animation.wrapMode = WrapMode.Once;
        // moveSpeed is negative along the new forward vector; it is put back to 0 after the first
        // 0.2 s wait.
        this.mChar.vMovement = this.mTransform.forward;
        this.mChar.moveSpeed = -2f;
        // The effect and the knockback direction follow the sniper camera's aim when it exists,
        // otherwise the character's facing.
        var spawnDir = this.mTransform.forward;
        if (this.sniperCameraObject)
            spawnDir = this.sniperCameraObject.transform.forward;
        var spawnRot = Quaternion.LookRotation(spawnDir);
        // Loaded once and kept in the field, so later shots reuse the same prefab.
        if (!this.cAttackFirePrefab)
            this.cAttackFirePrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/cAttack_fire");
        if (this.cAttackFirePrefab)
            Instantiate(this.cAttackFirePrefab, this.mTransform.position + Vector3.up, spawnRot);
        else
            Debug.LogError("Cannot find cAttack_fire");
        // hit detection
        if (this.mChar.isMine)
        {
            // Excludes the character's own layer plus bits 2 and 4 (layers 1 and 2); e.g. on layer
            // 8 the sum is 256 + 2 + 4 = 262 and its complement hits every other layer.
            var hitLayerMask = ~((1 << this.gameObject.layer) + 2 + 4);
            var hitInfo = default(RaycastHit);
            // The ray starts at sniperCameraObject's transform, so this path needs sniperCameraObject to exist
            // while isMine. Range is 20 plus 5 per normal-attack level.
            if (Physics.Raycast(this.sniperCameraObject.transform.position, this.sniperCameraObject.transform.forward, out hitInfo,
                                 20 + 5 * this.getNormalAttackLv(), hitLayerMask))
            {
                // Plays the hit locally, then sends the same call to the other clients.
                this.RPC_cAttack_hit(hitInfo.point, this.mTransform.forward, 0);
                this.ActionEvent("RPC_cAttack_hit", hitInfo.point, this.mTransform.forward, 0);
                var victim = hitInfo.collider.gameObject;
                if (victim)
                {
                    var sLv = this.getChargeAttackLv();
                    var hmLv = this.getHypershotLv();
                    // Charge bonus is 30% of atk per charge-attack level, truncated to int; atk
                    // 100 at level 2 gives 60.
                    var sBonus = (int)(0.3f * sLv * this.mChar.atk);
                    var hsBonus = 0;
                    var dsBonus = 1.00f;
                    int hmBonus = 0;
                    // headshot check
                    if (hitInfo.point.y - hitInfo.collider.bounds.center.y > 0.5f * hitInfo.collider.bounds.extents.y)
                    {
                        // A headshot is a hit point more than half the vertical half-extent above
                        // the collider's bounds center, i.e. the top quarter of the box; bounds
                        // from y 0 to 2 need y above 1.5. It adds a second bonus equal to sBonus.
                        hsBonus = (int)(0.3f * sLv * this.mChar.atk);
                        // skillcheck
                        if (this.mChar.hasSkill(411) && this.sniperCameraObject && this.sniperCameraObject)
                        {
                            // Dead shot only applies on a headshot with skill 411: the multiplier
                            // grows by 0.5 per second since mDeadShotTimer, clamped to 4 s, so it
                            // spans 1.0 to 3.0; 2 s gives 2.0.
                            var skCL = (Rabbit_sniperCamera)(this.sniperCameraObject.GetComponent(typeof(Rabbit_sniperCamera)));
                            if (skCL && skCL.mDeadShotTimer > 0 && Time.time - skCL.mDeadShotTimer > 0)
                                dsBonus = 1.0f + 0.5f * Mathf.Clamp(Time.time - skCL.mDeadShotTimer, 0.0f, 4.0f);
                        }
                    }
                    // hs dist
                    var hsDist = Math.vFlat(this.mTransform.position - hitInfo.point).magnitude;
                    // Hyper shot adds the horizontal distance beyond 16 times the hypershot level,
                    // floored; 20 units at level 2 gives 8.
                    if (hsDist > 16.0f && hmLv > 0)
                    {
                        hmBonus = Mathf.FloorToInt((hsDist - 16.0f) * hmLv);
                    }
                    // Dead shot scales the base and both bonuses but not hmBonus. With atk 100,
                    // charge level 2, a headshot, no dead shot and hmBonus 8: 1.0 × (50 + 60 + 60)
                    // + 8 = 178.
                    var dmg = Mathf.FloorToInt(dsBonus * (0.5f * this.mChar.atk + sBonus + hsBonus) + hmBonus);
                    // A nonzero return from hit counts as a landed hit; only then are messages,
                    // voices and sp applied.
                    if (this.mChar.hit(1, victim, dmg, 2 * sLv, 0, Math.vFlat(spawnDir)) != 0)
                    {
                        // At most one message is shown per hit, by priority: dead shot, then head
                        // shot, then hyper shot.
                        if (dsBonus > 1.00f)
                        {
                            Camera.main.SendMessage("newGameMessage", "Dead Shot!");
                            // The voice plays only with the pvoice preference on, for the owner
                            // or, when mGameType is above 4, for the player whose mTeam equals
                            // mOriginalLayer - 7; other listeners hear it at 0.75 volume.
                            if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (this.mChar.isMine || Game.mGameType > 4 && Game.mTeam == this.mChar.mOriginalLayer - 7))
                            {
                                if (!this.headShotVoice)
                                    this.headShotVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/headShot", typeof(AudioClip));
                                if (this.headShotVoice)
                                    this.audio.PlayOneShot(this.headShotVoice, !this.mChar.isMine ? 0.75f : 1.0f);
                                else
                                    Debug.LogError("Cannot find headShot voice");
                            }
                        }
                        else if (hsBonus > 0)
                        {
                            Camera.main.SendMessage("newGameMessage", "Head Shot!");
                            if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (this.mChar.isMine || Game.mGameType > 4 && Game.mTeam == this.mChar.mOriginalLayer - 7))
                            {
                                if (!this.headShotVoice)
                                    this.headShotVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/headShot", typeof(AudioClip));
                                if (this.headShotVoice)
                                    this.audio.PlayOneShot(this.headShotVoice, !this.mChar.isMine ? 0.75f : 1.0f);
                                else
                                    Debug.LogError("Cannot find headShot voice");
                            }
                        }
                        else if (hmBonus > 0)
                        {
                            Camera.main.SendMessage("newGameMessage", "Hyper Shot!");
                            if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                            {
                                if (this.mChar.isMine || Game.mGameType > 4 && Game.mTeam == this.mChar.mOriginalLayer - 7)
                                {
                                    if (!this.hyperShotVoice)
                                        this.hyperShotVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/hyperShot", typeof(AudioClip));
                                    if (this.hyperShotVoice)
                                        this.audio.PlayOneShot(this.hyperShotVoice, !this.mChar.isMine ? 0.75f : 1.0f);
                                    else
                                        Debug.LogError("Cannot find hyperShot voice");
                                }
                            }
                        }
                        // sp rises by one for every landed hit, with or without a bonus message.
                        this.mChar.sp += 1;
                    }
                }
            }
        }
        // done casting
        yield return new WaitForSeconds(0.2f);
        // If another action took over during the cast, the rest is skipped, including removal of
        // the sniper camera.
        if (this.mChar.actionState != "attack" || this.mChar.myCommand != "cAttack2")
            yield break;
        this.mChar.moveSpeed = 0.0f;
        if (this.sniperCameraObject)
        {
            var pcControl = (PlayerCameraControl)Camera.main.GetComponent(typeof(PlayerCameraControl)) as PlayerCameraControl;
            if (pcControl)
                pcControl.specialTarget = null;
            // Destroying sniperCameraObject ends the aim. The camera's specialTarget is cleared first so
            // it does not keep following a destroyed object.
            Destroy(this.sniperCameraObject);
        }
        // Standby follows 0.5 s later, 0.7 s after the shot, and only if the shot is still the
        // current action.
        yield return new WaitForSeconds(0.5f);
        if (this.mChar.actionState == "attack" && this.mChar.myCommand == "cAttack2")
        {
            this.mChar.actionState = "standby";
            this.mChar.actionTime = Time.time;
            this.mChar.nPosition = this.mTransform.position;   
        }
    }

    /// <summary>
    /// Network entry point that hands all arguments to mix.
    /// </summary>
    public virtual IEnumerator RPC_cast1(string sType, Vector3 mPos, Vector3 tDir, int tID, int sLv) { return mix(sType, mPos, tDir, tID, sLv); }

    /// <summary>
    /// Channels a skill named by sType: a 0.6 s wind-up, then a looping animation for sTime
    /// seconds, after which the owner starts the matching RPC_*_cast coroutine and broadcasts it.
    /// </summary>
    public IEnumerator mix(string sType, Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        // Defaults used when sType matches no case; the loop below then starts nothing and runs
        // until another action replaces this one.
        var sTime = 3f;
        var sCD = 15;
        switch (sType)
        {
            case "mix":
                // Channel time scales with skill level; level 2 gives 2 + 1 = 3 s before
                // magAdjust.
                sTime = 2 + 0.5f * sLv;
                sCD = 30;
                break;
            case "shake":
                sTime = 2.5f + 0.5f * sLv;
                sCD = 30;
                break;
            case "miracleBlend":
                sTime = 5f;
                sCD = 60;
                break;
            case "stickyGum":
                sTime = 1 + sLv;
                sCD = 60;
                break;
            case "acidicField":
                sTime = 1 + sLv;
                sCD = 60;
                break;
            case "healingField":
                sTime = 5f;
                sCD = 120;
                break;
        }
        sTime = this.mChar.magAdjust(sTime);
        this.mChar.actionState = "attack";
        this.mChar.actionTime = Time.time;
        this.mChar.myCommand = "cast";
        // The cooldown is registered at the start, so an interrupted cast still uses it up.
        this.mChar.addTimeOut(sType, this.mChar.agiAdjust(sCD));
        this.mTransform.position = mPos;
        this.mTransform.LookAt(mPos + Math.vFlat(tDir));
        this.PlayAnimation("mix1", 0.0f);
        this.animation.wrapMode = WrapMode.Once;
        this.mChar.vMovement = this.mTransform.forward;
        this.mChar.moveSpeed = 0.0f;
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
        {
            if (this.mChar.isMine || Game.mGameType > 4 && Game.mTeam == this.mChar.mOriginalLayer - 7)
            {
                // Random.Range with int bounds excludes the maximum, so this picks 0 or 1 for an
                // even choice between the two voice lines.
                if (Random.Range(0, 2) == 0)
                {
                    if (!this.cast1Voice)
                        this.cast1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/cast1", typeof(AudioClip));
                    if (this.cast1Voice)
                        this.audio.PlayOneShot(this.cast1Voice, !this.mChar.isMine ? 0.75f : 1.0f);
                    else
                        Debug.LogError("Cannot find cast1 voice");
                }
                else
                {
                    if (!this.cast2Voice)
                        this.cast2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/cast2", typeof(AudioClip));
                    if (this.cast2Voice)
                        this.audio.PlayOneShot(this.cast2Voice, !this.mChar.isMine ? 0.75f : 1.0f);
                    else
                        Debug.LogError("Cannot find cast2 voice");
                }
            }
        }
        yield return new WaitForSeconds(0.6f);
        if (this.mChar.actionState == "attack" && this.mChar.myCommand == "cast")
        {
            this.PlayAnimation("mix2", 0.0f);
            this.animation.wrapMode = WrapMode.Loop;
            // Measured after the 0.6 s wind-up, so the full cast takes 0.6 + sTime seconds.
            var completeTime = Time.time + sTime;
            if (this.gameObject == Game.mPlayer)
                this.gameGui.DisplayCastBar(sTime);
            // One random horizontal direction is picked for the whole cast; mix, shake and
            // miracleBlend aim at it, while the other three use the facing direction.
            var mTarget = Math.rotateH(this.mTransform.forward, Random.Range(0, 360));
            // The loop never changes actionState itself; it ends only when the started cast
            // coroutine or another action changes actionState or myCommand, and until then each
            // frame past completeTime reaches the switch again.
            while (this.mChar.actionState == "attack" && this.mChar.myCommand == "cast")
            {
                if (this.mChar.isMine)
                {
                    if (Time.time >= completeTime)
                    {
                        switch (sType)
                        {
                            case "mix":
                                // The local coroutine always runs; the broadcast name carries the
                                // level as a suffix, e.g. "RPC_mix_cast2", and is sent only when
                                // the Photon client is initialized.
                                this.StartCoroutine(this.RPC_mix_cast(this.mTransform.position, mTarget, tID, sLv));
                                if (PhotonClient.IsInitialized())
                                    this.ActionEvent("RPC_mix_cast" + sLv, this.mTransform.position, mTarget, tID);
                                
                                break;
                            case "shake":
                                this.StartCoroutine(this.RPC_shake_cast(this.mTransform.position, mTarget, tID, sLv));
                                if (PhotonClient.IsInitialized())
                                    this.ActionEvent("RPC_shake_cast" + sLv, this.mTransform.position, mTarget, tID);
                                break;
                            case "miracleBlend":
                                this.StartCoroutine(this.RPC_miracleBlend_cast(this.mTransform.position, mTarget, tID, sLv));
                                if (PhotonClient.IsInitialized())
                                    this.ActionEvent("RPC_miracleBlend_cast" + sLv, this.mTransform.position, mTarget, tID);
                                break;
                            case "stickyGum":
                                this.StartCoroutine(this.RPC_stickyGum_cast(this.mTransform.position, this.mTransform.forward, tID, sLv));
                                if (PhotonClient.IsInitialized())
                                    this.ActionEvent("RPC_stickyGum_cast" + sLv, this.mTransform.position, this.mTransform.forward, tID);
                                break;
                            case "acidicField":
                                this.StartCoroutine(this.RPC_acidicField_cast(this.mTransform.position, this.mTransform.forward, tID, sLv));
                                if (PhotonClient.IsInitialized())
                                    this.ActionEvent("RPC_acidicField_cast" + sLv, this.mTransform.position, this.mTransform.forward, tID);
                                break;
                            case "healingField":
                                // healingField takes no level, and its broadcast name has no level
                                // suffix.
                                this.StartCoroutine(this.RPC_healingField_cast(this.mTransform.position, this.mTransform.forward, tID));
                                if (PhotonClient.IsInitialized())
                                    this.ActionEvent("RPC_healingField_cast", this.mTransform.position, this.mTransform.forward, tID);
                                break;
                        }
                    }
                }
                yield return null;
            }
        }
    }

    /// <summary>
    /// Network entry point for bounce; tID is not passed on.
    /// </summary>
    public virtual IEnumerator RPC_bounce(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return bounce0(mPos, tDir, sLv); }

    /// <summary>
    /// Bounce skill: 0.5 s wind-up, the bounce effect, 0.4 s more, then a status is added and the
    /// character is steered for 4 × sLv seconds before RPC_bounce0 is started.
    /// </summary>
    public IEnumerator bounce0(Vector3 mPos, Vector3 tDir, int sLv)
    {
        this.mChar.actionState = "attack";
        this.mChar.actionTime = Time.time;
        this.mChar.myCommand = "bounce";
        this.mChar.addTimeOut("bounce", this.mChar.agiAdjust(30));
        this.mTransform.position = mPos;
        this.mTransform.LookAt(mPos + Math.vFlat(tDir));
        this.PlayAnimation("bounce1", 0.0f);
        this.animation.wrapMode = WrapMode.Once;
        this.mChar.vMovement = this.mTransform.forward;
        this.mChar.moveSpeed = 0.0f;
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
        {
            if (this.mChar.isMine || Game.mGameType > 4 && Game.mTeam == this.mChar.mOriginalLayer - 7)
            {
                if (Random.Range(0, 2) == 0)
                {
                    if (!this.bounce1Voice)
                        this.bounce1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/bounce1", typeof(AudioClip));
                    if (this.bounce1Voice)
                        this.audio.PlayOneShot(this.bounce1Voice, !this.mChar.isMine ? 0.75f : 1.0f);
                    else
                        Debug.LogError("Cannot find bounce1 voice");
                }
                else
                {
                    if (!this.bounce2Voice)
                        this.bounce2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/bounce2", typeof(AudioClip));
                    if (this.bounce2Voice)
                        this.audio.PlayOneShot(this.bounce2Voice, !this.mChar.isMine ? 0.75f : 1.0f);
                    else
                        Debug.LogError("Cannot find bounce2 voice");
                }
            }
        }
        // Each wait is followed by a check that bounce is still the current action, so an
        // interrupt stops the effect and the status.
        yield return new WaitForSeconds(0.5f);
        if (this.mChar.actionState != "attack" || this.mChar.myCommand != "bounce")
            yield break;
        if (!this.bounce1Prefab)
            this.bounce1Prefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/bounce1");
        if (this.bounce1Prefab)
            Instantiate(this.bounce1Prefab, this.mTransform.position, this.mTransform.rotation);
        else
            Debug.LogError("Cannot find bounce1 Effect");
        yield return new WaitForSeconds(0.4f);
        if (this.mChar.actionState == "attack" && this.mChar.myCommand == "bounce")
        {   
            // The status gets 4 × sLv + 1, one more than the steering window set next; level 2
            // gives 9 against an 8 s window.
            this.mChar.StartCoroutine(this.mChar.addStatus("hide", 1, 4 * sLv + 1, 0, this.mChar.ActorNr));
            var cDuration = Time.time + 4 * sLv;
            while (this.mChar.actionState == "attack" && this.mChar.myCommand == "bounce")
            {
                if (this.mChar.isMine)
                {
                    if (Time.time <= cDuration)
                    {
                        var mTarget = new Vector3();
                        var camForward = Math.vFlat(Camera.main.transform.TransformDirection(Vector3.forward)).normalized;
                        // Input is made camera-relative: vertical moves along the flattened camera
                        // forward, and horizontal along (z, 0, -x), that forward turned 90° right.
                        // With no input the vector stays zero.
                        mTarget = (Input.GetAxisRaw("Vertical") * camForward + Input.GetAxisRaw("Horizontal") * new Vector3(camForward.z, 0, -camForward.x)).normalized;
                        // Steering is ignored outside the normal game state, while chat is open or
                        // while LeftAlt is held; speed then eases toward 0.
                        if (Game.mGameState == eGameState.Normal && mTarget != Vector3.zero && !Chat.ChatActive && !Input.GetKey(KeyCode.LeftAlt))
                        {
                            this.mChar.vMovement = mTarget;
                            // Speed closes 4 × Time.deltaTime of the gap to 3 on each step instead
                            // of jumping to it.
                            this.mChar.moveSpeed = Mathf.Lerp(this.mChar.moveSpeed, 3, 4 * Time.deltaTime);
                        }
                        else
                            this.mChar.moveSpeed = Mathf.Lerp(this.mChar.moveSpeed, 0, 4 * Time.deltaTime);
                    }
                    else
                    {
                        // When the window runs out, the owner starts RPC_bounce0 and broadcasts
                        // it; like the mix loop, this loop ends only once actionState or myCommand
                        // changes.
                        this.StartCoroutine(this.RPC_bounce0(this.mTransform.position, this.mTransform.forward, 0));
                        if (PhotonClient.IsInitialized())
                            this.ActionEvent("RPC_bounce0", this.mTransform.position, this.mTransform.forward, 0);
                    }
                }
                else
                {
                    // Non-owners chase the synced nPosition at twice the remaining distance,
                    // eased; 1.5 units away gives a target speed of 3.
                    var mTarget = Math.vFlat(this.mChar.nPosition - this.mTransform.position);
                    this.mChar.vMovement = mTarget.normalized;
                    this.mChar.moveSpeed = Mathf.Lerp(this.mChar.moveSpeed, 2 * mTarget.magnitude, 4 * Time.deltaTime);
                }
                // The loop advances once per physics step rather than once per rendered frame.
                yield return new WaitForFixedUpdate();
            }
        }
    }
}
