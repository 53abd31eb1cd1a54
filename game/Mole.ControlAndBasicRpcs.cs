using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class Mole : MonoBehaviour
{
    public virtual void PlayerControl()
    {
        if (Talnerex.__spear931 && mChar.isPlayer)
            mChar.recieveGravity = false;
        var speed = mChar.moveSpeed;
        var runSpd = mChar.runSpeed;
        var direction = Vector3.zero;
        var mDir = Vector3.zero;
        float dist = 0f;
        if (Game.mGameType == 2 || Game.mGameType == 3)
            runSpd = Mathf.Clamp(runSpd, 4f, 8f);
        if (mChar.isMine)
        {
            // Only bit 4 of the character flags is read. When it is clear, the character ignores
            // input and can only fall.
            int flags = (int)mChar.CFlags & 4;
            if (Talnerex.__spear931 && mChar.isPlayer)
            {
                // While __spear931 holds for the player, input is always read and gravity is
                // switched off above, so the hero moves freely in three dimensions.
                flags = 1;
            }
            if (flags != 0)
            {
                direction = Camera.main.transform.TransformDirection(Vector3.forward);
                direction.y = 0f;
                direction = direction.normalized;
                mDir = Input.GetAxisRaw("Vertical") * direction + Input.GetAxisRaw("Horizontal") * new Vector3(direction.z, 0f, -direction.x);
                mDir = mDir.normalized;
                if (mChar.hasStatus("drunk")) mDir *= -1f;
                bool running = false;
                if (Game.mGameState == eGameState.Normal)
                {
                    if (Talnerex.__spear931 && mChar.isPlayer)
                        mDir.y = mDir.y + ((float)(Input.GetKey(KeyCode.Space) ? 1 : 0) - (float)(Input.GetKey(KeyCode.LeftControl) ? 1 : 0));
                    if (mDir != Vector3.zero && !Chat.ChatActive && !Input.GetKey(KeyCode.LeftAlt))
                    {
                        mChar.actionState = "run";
                        // The run speed is capped at 12 before easing toward it, at a rate of 4
                        // per second scaled by the frame time.
                        speed = Mathf.Lerp(speed, Mathf.Clamp(runSpd, 0f, 12f), 4f * Time.deltaTime);
                        transform.rotation = Quaternion.LookRotation(mDir);
                        animation.Play("run");
                        animation.wrapMode = WrapMode.Loop;
                        running = true;
                    }
                }
                if (!running)
                {
                    mChar.actionState = "standby";
                    speed = Mathf.Lerp(speed, 0f, 4f * Time.deltaTime);
                    // This snaps a slow drift to a full stop. With runSpd 6, any speed under 0.6
                    // becomes zero, so the idle state never leaves a tiny residual glide.
                    if (speed < 0.1f * runSpd) speed = 0f;
                    animation.CrossFade("root", 0.2f);
                    animation.wrapMode = WrapMode.Loop;
                }
            }
            else if ((mChar.actionState == "standby" || mChar.actionState == "run") && mChar.verticalSpeed < -9.18f)
            {
                speed = Mathf.Lerp(speed, 0f, 4f * Time.deltaTime);
                PlayAnimation("falling", 0.2f);
                animation.wrapMode = WrapMode.Loop;
            }
        }
        else
        {
            // For remote characters, mDir is the flattened gap to the last networked position.
            // dist is its squared length, so the thresholds below compare against squared
            // distances.
            mDir = Math.vFlat(mChar.nPosition - transform.position);
            dist = mDir.sqrMagnitude;
            if (mChar.nSpeed != 0f)
            {
                // The squared distance is compared with the plain run speed. For example, with
                // runSpd 6 a gap above about 2.45 units counts as too far to catch up, and the
                // character is teleported just behind the network position.
                if (dist > runSpd)
                    transform.position = mChar.nPosition - 0.1f * speed * mChar.transform.forward;
                else if (dist > 0.01f)
                {
                    // Above 1 unit of gap, the character speeds up to 1.2 times the run speed to
                    // close in. Nearer than that, it blends toward the sender's reported speed.
                    if (dist > 1f)
                        speed = Mathf.Lerp(speed, 1.2f * runSpd, 10f * Time.deltaTime);
                    else speed = Mathf.Lerp(speed, mChar.nSpeed, 10f * Time.deltaTime);
                    // A small turn (cosine above 0.5, so under 60 degrees) is smoothed. Anything
                    // sharper snaps at once, so the character never runs sideways for long.
                    if (Vector3.Dot(transform.forward, mDir) > 0.5f)
                        transform.rotation = Quaternion.LookRotation(Vector3.Slerp(transform.forward, mDir, 10f * Time.deltaTime));
                    else transform.rotation = Quaternion.LookRotation(mDir);
                    animation.Play("run");
                    animation.wrapMode = WrapMode.Loop;
                }
                else if (Time.time > mChar.nSpeed + 0.3f)
                {
                    speed = Mathf.Lerp(speed, 0f, 4f * Time.deltaTime);
                    if (speed < 0.01f) speed = 0f;
                    transform.rotation = Quaternion.LookRotation(mChar.nDirection);
                    animation.CrossFade("root", 0.2f);
                    animation.wrapMode = WrapMode.Loop;
                }
            }
            else if (speed != 0f)
            {
                if (dist > runSpd)
                {
                    // A remote character that is controlled is never snapped to nPosition. It
                    // keeps its current place while the gap is large.
                    if (!mChar.isControlled) transform.position = mChar.nPosition;
                }
                else if (dist > 0.01f)
                {
                    transform.rotation = Quaternion.LookRotation(Vector3.Slerp(transform.forward, mDir, 10f * Time.deltaTime));
                    if (dist > 0.1f)
                        speed = Mathf.Lerp(speed, runSpd, 10f * Time.deltaTime);
                    else speed = Mathf.Lerp(speed, 1f, 10f * Time.deltaTime);
                    animation.CrossFade("run", 0.5f);
                    animation.wrapMode = WrapMode.Loop;
                }
                else
                {
                    transform.rotation = Quaternion.LookRotation(mChar.nDirection);
                    speed = 0f;
                    animation.CrossFade("root", 0.2f);
                    animation.wrapMode = WrapMode.Loop;
                }
            }
            else
            {
                animation.CrossFade("root", 0.2f);
                animation.wrapMode = WrapMode.Loop;
            }
        }
        // These two writes run on every path, so remote characters also publish their derived
        // direction and speed each frame.
        mChar.vMovement = mDir;
        mChar.moveSpeed = speed;
    }

    public virtual void doNormalAttack(UnityScript.Lang.Array targetArray)
    {
        if (mChar.isMine)
        {
            // Game code 967 replaces the shot with an item use, limited to once per second by the
            // "nAttack" timeout.
            if (Game.mGameCode == 967)
            {
                if (mChar.isTimeOut("nAttack") == 0f)
                {
                    useItem("f_wtb1");
                    mChar.addTimeOut("nAttack", 1f);
                }
            }
            else
            {
                var firePos = (Vector3)targetArray[0];
                var fireDir = firePos - transform.position;
                // A target nearer than 3 units (squared 9) is replaced by a fixed aim 4 units
                // ahead, flattened and raised by 1. This keeps the trajectory from degenerating at
                // point-blank range.
                if (fireDir.sqrMagnitude < 9f)
                {
                    float len = 4f;
                    Vector3 vFlat = Math.vFlat(fireDir);
                    fireDir = len * vFlat.normalized + Vector3.up;
                }
                var fTarget = (GameObject)RuntimeServices.Coerce(targetArray[1], typeof(GameObject));
                if (mChar.actionState == "standby" || mChar.actionState == "run")
                {
                    if (mChar.isTimeOut("nAttack") == 0f)
                    {
                        StartCoroutine(RPC_nAttack1(transform.position, fireDir, 0));
                        if (PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack1", transform.position, fireDir, 0);
                    }
                }
                else if (mChar.actionState == "attack" && mChar.myCommand == "nAttack1")
                {
                    // Each follow-up in the combo needs its own skill (101 to 104) and must come
                    // before a growing window after the last action: 0.5, 0.8, 1.1 and 1.4
                    // seconds. The repeat count passed on rises from 2 to 5.
                    if (mChar.hasSkill(101) && Time.time < mChar.actionTime + 0.5f)
                    {
                        StartCoroutine(RPC_nAttack2(transform.position, fireDir, 2));
                        if (PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack2", transform.position, fireDir, 2);
                    }
                }
                else if (mChar.actionState == "attack" && mChar.myCommand == "nAttack2")
                {
                    if (mChar.hasSkill(102) && Time.time < mChar.actionTime + 0.8f)
                    {
                        StartCoroutine(RPC_nAttack2(transform.position, fireDir, 3));
                        if (PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack3", transform.position, fireDir, 3);
                    }
                }
                else if (mChar.actionState == "attack" && mChar.myCommand == "nAttack3")
                {
                    if (mChar.hasSkill(103) && Time.time < mChar.actionTime + 1.1f)
                    {
                        StartCoroutine(RPC_nAttack2(transform.position, fireDir, 4));
                        if (PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack4", transform.position, fireDir, 4);
                    }
                }
                else if (mChar.actionState == "attack" && mChar.myCommand == "nAttack4")
                {
                    if (mChar.hasSkill(104) && Time.time < mChar.actionTime + 1.4f)
                    {
                        StartCoroutine(RPC_nAttack2(transform.position, fireDir, 5));
                        if (PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack5", transform.position, fireDir, 5);
                    }
                }
            }
        }
    }

    public virtual void doBeginCharge(UnityScript.Lang.Array targetArray)
    {
        Vector3 tPos;
        if (mChar.isMine)
        {
            tPos = (Vector3)targetArray[0];
            var direction = Math.vFlat(tPos - transform.position).normalized;
            var tTarget = (GameObject)RuntimeServices.Coerce(targetArray[1], typeof(GameObject));
            if (mChar.actionState == "standby" || mChar.actionState == "run")
            {
                // A charge can start only after 0.1 seconds have passed since the last action, and
                // only with skill 111 and the "cAttack" timeout clear.
                if (mChar.isTimeOut("cAttack") == 0f && mChar.hasSkill(111) && mChar.actionTime + 0.1f <= Time.time)
                {
                    StartCoroutine(RPC_cAttack1(transform.position, transform.forward, 0));
                    if (PhotonClient.IsInitialized()) ActionEvent("RPC_cAttack1", transform.position, transform.forward, 0);
                }
            }
        }
    }

    public virtual void doReleaseCharge(UnityScript.Lang.Array targetArray)
    {
        if (mChar.isMine)
        {
            var tPos = Math.getExpandPos(transform.position, 1f, 0.4f);
            var tPos2 = (Vector3)targetArray[0];
            var direction = Math.vFlat(tPos2 - transform.position);
            var tTarget = (GameObject)RuntimeServices.Coerce(targetArray[1], typeof(GameObject));
            int drillLv = getSkyDrillLv();
            if (mChar.actionState == "attack" && mChar.myCommand == "cAttack1")
            {
                // Sky drill needs a drill level above 0, a hold longer than 3 seconds, and a game
                // type above 4. Any other release fires the plain orb.
                if (drillLv > 0 && Time.time - mChar.actionTime > 3f && Game.mGameType > 4)
                {
                    StartCoroutine(RPC_skyDrill(tPos, direction, 0, drillLv));
                    // The level is appended to the event name, so receivers must handle one RPC
                    // name per drill level.
                    if (PhotonClient.IsInitialized()) ActionEvent("RPC_skyDrill" + drillLv, tPos, direction, 0);
                }
                else
                {
                    StartCoroutine(RPC_cAttack0(tPos, direction, 0));
                    if (PhotonClient.IsInitialized()) ActionEvent("RPC_cAttack0", tPos, direction, 0);
                }
            }
        }
    }

    public virtual IEnumerator RPC_nAttack1(Vector3 mPos, Vector3 tDir, int tID)
    {
        Quaternion rot;
        // The shot is angled as a lob with parameter 15 toward one direction step ahead of the
        // muzzle. Its life scales with rangeMod.
        var trajectoryVec = Math.getTrajectoryVector(mPos, mPos + tDir, 15f);
        rot = Quaternion.LookRotation(trajectoryVec);
        var cAttack = (GameObject)UnityEngine.Object.Instantiate(nAttack_fire, mPos, rot);
        var projCtrl = (ProjectileControl)cAttack.GetComponent(typeof(ProjectileControl));
        projCtrl.Init(mChar.ActorNr);
        projCtrl.life = 10f * mChar.rangeMod;
        yield return 0;
    }

    public virtual IEnumerator RPC_nAttack2(Vector3 mPos, Vector3 tDir, int repeat)
    {
        int i = 1;
        // Shots are fired repeat times, 0.2 seconds apart. All of them start from the same offset
        // position captured at call time, even if the hero moves.
        while (i <= repeat)
        {
            StartCoroutine(RPC_nAttack1(mPos + tDir, tDir, 0));
            // Each sub-shot is also broadcast, so remote clients spawn it through their own
            // RPC_nAttack1 rather than by repeating this loop.
            if (PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack1", mPos + tDir, tDir, 0);
            yield return new WaitForSeconds(0.2f);
            ++i;
        }
        yield return 0;
    }

    public virtual void RPC_nAttack_fire(Vector3 firePos, Vector3 fireDir, int targetID)
    {
        var trajectoryVec = Math.getTrajectoryVector(firePos, firePos + fireDir, 15f);
        var cAttack = (GameObject)Instantiate(nAttack_fire, firePos, Quaternion.LookRotation(trajectoryVec));
        var projCtrl = (ProjectileControl)cAttack.GetComponent(typeof(ProjectileControl));
        projCtrl.Init(mChar.ActorNr);
        projCtrl.life = 10f * mChar.rangeMod;
    }

    public virtual void RPC_nAttack_hit(Vector3 hitPos, Vector3 hitDir, int hitID) => Instantiate(nAttack_hit, hitPos, Quaternion.identity);

    /// <summary>
    /// The highest owned skill wins: 113 gives 3, 112 gives 2, 111 gives 1, and none gives 0.
    /// </summary>
    public virtual int getChargeAttackLv()
        => mChar.hasSkill(113) ? 3 : (mChar.hasSkill(112) ? 2 : (mChar.hasSkill(111) ? 1 : 0));

    public virtual IEnumerator RPC_cAttack1(Vector3 mPos, Vector3 tDir, int tID)
    {
        if (mChar.isMine)
        {
            // The owner locks into the attack state for the 2.2 second charge. Other clients only
            // show the ready effect.
            float charge = 2.2f;
            mChar.actionState = "attack";
            mChar.actionTime = Time.time;
            mChar.myCommand = "cAttack1";
            mChar.animStatus = "orb_e1.2";
            mChar.timeOut = 1f;
            yield return new WaitForSeconds(charge);
        }
        else
        {
            mChar.effFlags = "orb_ready";
        }
        yield return 0;
    }

    public virtual IEnumerator RPC_cAttack0(Vector3 mPos, Vector3 tDir, int tID)
    {
        if (mChar.isMine)
        {
            tDir = Math.vFlat(tDir);
            // The orb is launched from half a unit below the origin, along a flattened direction,
            // so it travels low. Its life is 3 times rangeMod.
            var trajectoryVec = Math.getTrajectoryVector(mPos - 0.5f * Vector3.up, (mPos + tDir) - 0.5f * Vector3.up, 15f);
            var cAttack = (GameObject)Instantiate(cAttack_orb, mPos - 0.5f * Vector3.up, Quaternion.LookRotation(trajectoryVec));
            var projCtrl = (ProjectileControl)cAttack.GetComponent(typeof(ProjectileControl));
            projCtrl.Init(mChar.ActorNr);
            projCtrl.life = 3f * mChar.rangeMod;
        }
        yield return 0;
    }

    public virtual void RPC_reload(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        // Reload clears the base ability cooldowns. Level 2 and higher also clear the ultimate
        // group, and skill 431 clears the advanced group.
        mChar.removeTimeOut("mine", 999f);
        mChar.removeTimeOut("mortarShot", 999f);
        mChar.removeTimeOut("bunker", 999f);
        mChar.removeTimeOut("tnt1", 999f);
        mChar.removeTimeOut("tnt2", 999f);
        mChar.removeTimeOut("tnt3", 999f);
        mChar.removeTimeOut("tnt4", 999f);
        mChar.removeTimeOut("stunMine", 999f);
        mChar.removeTimeOut("stunGrenade", 999f);
        mChar.removeTimeOut("autoGyroGun", 999f);
        mChar.removeTimeOut("barrelBot", 999f);
        mChar.removeTimeOut("megaPunch", 999f);
        mChar.removeTimeOut("megaHammer", 999f);
        if (sLv > 1)
        {
            mChar.removeTimeOut("flameTurret", 999f);
            mChar.removeTimeOut("fireBarrage", 999f);
            mChar.removeTimeOut("bombardment", 999f);
            mChar.removeTimeOut("timeNuke", 999f);
            mChar.removeTimeOut("detonate", 999f);
            mChar.removeTimeOut("chopper", 999f);
            mChar.removeTimeOut("missile", 999f);
            mChar.removeTimeOut("synchroMole", 999f);
            mChar.removeTimeOut("kingKaiser", 999f);
        }
        if (mChar.hasSkill(431))
        {
            mChar.removeTimeOut("advanceRepair", 999f);
            mChar.removeTimeOut("grenadeCluster", 999f);
            mChar.removeTimeOut("napalm", 999f);
            mChar.removeTimeOut("flameCarnival", 999f);
            mChar.removeTimeOut("megaDrill", 999f);
            mChar.removeTimeOut("barrelCannon", 999f);
            mChar.removeTimeOut("warFactory", 999f);
            mChar.removeTimeOut("warCapital", 999f);
        }
        // SP gains half of sLv times msp, rounded up and clamped to 0 to 100. For example, sLv 2
        // with msp 30 gives +30.
        mChar.sp = Mathf.Clamp(mChar.sp + Mathf.CeilToInt(0.5f * sLv * mChar.msp), 0, 100);
        mChar.addTimeOut("reload", mChar.agiAdjust(240f));
        if (!reloadEffect) reloadEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/reload", typeof(GameObject));
        if (reloadEffect) mChar.createEffect(reloadEffect, transform.position, transform.rotation);
        else Debug.LogError("Cannot find reload effect");
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
        {
            // The voice plays for the owner, or in game types above 4 for a viewer on the hero's
            // team (original layer minus 7). Non-owners hear it at 0.75 volume.
            if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
            {
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    if (!reload1Voice) reload1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/reload1", typeof(AudioClip));
                    if (reload1Voice) audio.PlayOneShot(reload1Voice, !mChar.isMine ? 0.75f : 1f);
                    else Debug.LogError("Cannot find reload1 voice");
                }
                else
                {
                    if (!reload2Voice) reload2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/reload2", typeof(AudioClip));
                    if (reload2Voice) audio.PlayOneShot(reload2Voice, !mChar.isMine ? 0.75f : 1f);
                    else Debug.LogError("Cannot find reload2 voice");
                }
            }
        }
    }

    public virtual IEnumerator RPC_assemble1(string sType, Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        // The race's body of this action is HandleAssemble (Mole.MortarMinesAssemble.cs); the lines kept below are a
        // shorter form of it that builds nothing.
        return HandleAssemble(sType, mPos, tDir, sLv);
#if MOLE_REPEAT
        if (mChar.isMine)
        {
            // The charge time is 0.5 + 0.2 × sLv, clamped to 0.5–2.9 seconds, so level 12 and
            // above hit the cap. Cargo is always 3 seconds.
            float charge = Mathf.Clamp(0.5f + 0.2f * sLv, 0.5f, 2.9f);
            if (sType == "cargo") charge = 3f;
            mChar.actionState = "attack";
            mChar.actionTime = Time.time;
            mChar.myCommand = "assemble";
            mChar.animStatus = "assemble1.2";
            mChar.addTimeOut("assemble", charge);
            yield return new WaitForSeconds(charge);
        }
#endif
    }

    public virtual void RPC_assemble0(Vector3 mPos, Vector3 tDir, int tID)
    {
        // This is reset only while still assembling, so a late call cannot cancel another action.
        if (mChar.actionState == "attack" && mChar.myCommand == "assemble")
        {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
        }
    }

#if MOLE_REPEAT // a form of HandleCreateMine (Mole.MortarMinesAssemble.cs) without its action and cooldown; RPC_mine there starts it
    public virtual IEnumerator RPC_mine(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        if (mChar.isMine)
        {
            int hmine = 1;
            if (mChar.hasSkill(1035))
                hmine = 2;
            for (int i = 1; i <= hmine; i++)
            {
                // With one mine, it lands 1 unit straight ahead (angle 90). With skill 1035 there
                // are two, at 1 unit ahead (angle 0) and 1.5 units behind (angle 180).
                StartCoroutine(RPC_mine_create(
                    mPos + (0.5f + 0.5f * i) * (Quaternion.Euler(0f, (-90f * hmine) + (180f * i), 0f) * Vector3.forward),
                    tDir, tID, sLv));
                if (PhotonClient.IsInitialized())
                    ActionEvent("RPC_mine_create", mPos + (0.5f + 0.5f * i) * (Quaternion.Euler(0f, (-90f * hmine) + (180f * i), 0f) * Vector3.forward), tDir, tID, sLv);
            }
        }
        yield return 0;
    }
#endif

    public virtual IEnumerator RPC_mine_create(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        GameObject tmp;
        if (!mineEffect) mineEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/mine", typeof(GameObject));
        if (mineEffect)
        {
            tmp = (GameObject)Instantiate(mineEffect, mPos, Quaternion.identity);
            var mineCtrl = (Mole_mine)tmp.GetComponent(typeof(Mole_mine));
            if (mineCtrl != null) mineCtrl.mLv = sLv;
        }
        else Debug.LogError("Cannot find Mole.tnt1");
        yield return 0;
    }

    public virtual void RPC_mine_hit(Vector3 hitPos, Vector3 hitDir, int hitID, int sLv)
    {
        var mineHit = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/mine_hit", typeof(GameObject));
        if (mineHit) Instantiate(mineHit, hitPos, Quaternion.identity);
        else Debug.LogError("Cannot find mine_hit");
        if (mChar.isMine)
        {
            // The blast radius starts at 4 and grows by 1 per extra-powder level. Damage is
            // computed and applied only on the owning client.
            float radius = 4 + getExtraPowderLv();
            // The hero's own layer is subtracted from the mask, so allies on that layer are not
            // hit.
            var layerMask = 130816 - (1 << gameObject.layer);
            var targetArray = Damage.FindAreaTarget(hitPos, radius, 4f, layerMask);
            foreach (GameObject target in targetArray)
            {
                // Damage is 10 × (sLv + 1) before the talent adjustment, then ×1.25 with skill
                // 402, floored. Targets with "insight" are skipped.
                int damHit = mChar.talAdjust(sLv * 10 + 10);
                if (mChar.hasSkill(402))
                    damHit = Mathf.FloorToInt(1.25f * damHit);
                var charObj = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                if (!charObj.hasStatus("insight"))
                    mChar.hit(200 + sLv, target, damHit, 1, 0, 0.5f * (target.transform.position - hitPos).normalized);
            }
        }
        // Every client removes the matching mine by ID, so the mine disappears everywhere once it
        // triggers.
        if (placedMines != null)
        {
            foreach (GameObject mine in placedMines)
            {
                if (mine != null)
                {
                    var mineCtrl = mine.GetComponent(typeof(Mole_mine)) as Mole_mine;
                    if (mineCtrl != null && mineCtrl.getID() == hitID)
                        Destroy(mine);
                }
            }
        }
    }

#if MOLE_REPEAT // a form of HandleMortarShot (Mole.MortarMinesAssemble.cs) without its action and cooldown, firing from a shell no prefab holds; RPC_mortarShot there starts it
    public virtual IEnumerator RPC_mortarShot(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        if (mChar.isMine)
        {
            var mortarGub = (GameObject)Instantiate(mortarShot_gub, mPos, Quaternion.identity);
            var moleCtrl = (Mole_mortarShot)mortarGub.GetComponent(typeof(Mole_mortarShot));
            if (moleCtrl != null)
            {
                moleCtrl.mLv = sLv;
            }
            RPC_mortarShot_fire(mPos + 0.7f * Vector3.up, tDir, 0);
        }
        yield return 0;
    }
#endif

    public virtual void RPC_mortarShot_fire(Vector3 firePos, Vector3 fireDir, int tID)
    {
        if (!mortarShotFireEffect) mortarShotFireEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/mortarShot_fire", typeof(GameObject));
        if (mortarShotFireEffect)
        {
            Quaternion rot = Quaternion.LookRotation(Math.getMortarVector(firePos, firePos + fireDir, 20f));
            var cAttack = (GameObject)Instantiate(mortarShotFireEffect, firePos, rot);
            var projCtrl = (ProjectileControl)cAttack.GetComponent(typeof(ProjectileControl));
            projCtrl.Init(mChar.ActorNr);
            projCtrl.life = 5f * mChar.rangeMod;
        }
        else Debug.LogError("Cannot find mortarShot_hit gameObject");
    }

    public virtual void RPC_mortarShot_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        if (!mortarShotHitEffect) mortarShotHitEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/mortarShot_hit", typeof(GameObject));
        if (mortarShotHitEffect) Instantiate(mortarShotHitEffect, hitPos, Quaternion.identity);
        else Debug.LogError("Cannot mortarShot_hit gameObject");
        if (mChar.isMine)
        {
            float radius = 4 + getExtraPowderLv();
            var layerMask = 130816 - (1 << gameObject.layer);
            var array = Damage.FindAreaTarget(hitPos, radius, 4f, layerMask);
            foreach (GameObject target in array)
            {
                // Damage falls off linearly to half at the edge. For example, at 2 units from the
                // centre with radius 4, the factor is 0.75.
                var hitPercent = 1f - 0.5f * ((target.transform.position - hitPos).magnitude / radius);
                int damHit = Mathf.FloorToInt(hitPercent * (0.5f * mChar.atk + mChar.talAdjust(15)));
                var charObj = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                // Structures take double damage. Each hit that lands gives 1 SP.
                if (charObj != null && charObj.Race == eRace.Structure)
                    damHit = (int)(2f * damHit);
                if (mChar.hit(1, target, damHit, 1, 0, 0.3f * (target.transform.position - hitPos).normalized) != 0)
                    mChar.sp += 1;
            }
        }
    }

#if MOLE_REPEAT // a form of RPC_bunker (Mole.BunkerTntStunMine.cs) without its cooldown; the four-argument RPC_bunker there starts it
    public virtual IEnumerator RPC_bunker(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        if (mChar.isMine)
        {
            // The pose lasts 2/sLv seconds (2 at level 1, 1 at level 2), with invincibility and
            // timeout extended 0.2 seconds past it. sLv must not be 0.
            float charge = 2f / sLv;
            mChar.actionState = "attack";
            mChar.actionTime = Time.time;
            mChar.myCommand = "bunker" + sLv;
            mChar.animStatus = "powerup1.2";
            mChar.timeOut = charge + 0.2f;
            mChar.invincible = charge + 0.2f;
            yield return new WaitForSeconds(charge);
            StartCoroutine(RPC_bunker0(transform.position, tDir, 0));
            if (PhotonClient.IsInitialized()) ActionEvent("RPC_bunker0", transform.position, tDir, 0);
        }
    }
#endif

    public virtual IEnumerator RPC_bunker0(Vector3 mPos, Vector3 tDir, int tID)
    {
        if (mChar.actionState == "attack")
        {
            // Only bunker1 or bunker2 end here. Other levels stay in the attack state.
            if (mChar.myCommand == "bunker1" || mChar.myCommand == "bunker2")
            {
                mChar.actionState = "standby";
                mChar.actionTime = Time.time;
                mChar.myCommand = "none";
                mChar.nPosition = transform.position;
                mChar.Race = eRace.Tails;
            }
        }
        // The bunker ends at once: a caller that starts it has nothing to wait for.
        return new object[0].GetEnumerator();
    }

    public virtual IEnumerator RPC_tnt(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        if (mChar.isMine)
        {
            Quaternion rot = Quaternion.Euler(0f, mChar.transform.eulerAngles.y, 0f);
            Vector3 offset;
            string index;
            // All four charges use the same offset, 1 unit ahead of the hero's facing. Each is
            // broadcast under a numbered event name, RPC_tnt_create1 to RPC_tnt_create4.
            for (int i = 1; i <= 4; i++)
            {
                offset = rot * Vector3.forward;
                index = Convert.ToString(i);
                StartCoroutine(RPC_tnt_create(mPos + offset, tDir, tID, sLv));
                if (PhotonClient.IsInitialized()) ActionEvent("RPC_tnt_create" + index, mPos + offset, tDir, tID, sLv);
            }
        }
        yield return 0;
    }

    /// <summary>
    /// Sets off the charges RPC_tnt places: the tnt of level sLv (RPC_tnt in Mole.BunkerTntStunMine.cs) goes off
    /// once for the charges one throw places, from where the mole stands.
    /// </summary>
    public virtual IEnumerator RPC_tnt_create(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        if (mChar.myCommand == "tnt" && mChar.actionTime == Time.time)
        {
            yield break;
        }
        IEnumerator tnt = RPC_tnt(transform.position, tDir, sLv);
        while (tnt.MoveNext())
        {
            yield return tnt.Current;
        }
    }

    /// <summary>An event of level sLv: the event of its name and level, as ActionEvent's table names them (RPC_stunMine_create1).</summary>
    public virtual void ActionEvent(string ActionName, Vector3 nPos, Vector3 tPos, int tID, int sLv)
    {
        ActionEvent(ActionName + sLv, nPos, tPos, tID);
    }

#if MOLE_REPEAT // a form of RPC_stunMine (Mole.BunkerTntStunMine.cs) without its action and cooldown; the four-argument RPC_stunMine there starts it
    public virtual IEnumerator RPC_stunMine(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        if (mChar.isMine)
        {
            StartCoroutine(RPC_stunMine_create(mPos + 0.25f * Vector3.up, mChar.transform.forward, tID, sLv));
            if (PhotonClient.IsInitialized())
                ActionEvent("RPC_stunMine_create", mPos + 0.25f * Vector3.up, mChar.transform.forward, tID, sLv);
        }
        yield return 0;
    }
#endif

#if MOLE_REPEAT // repeat of RPC_stunMine_create; built from Mole.BunkerTntStunMine.cs
    public virtual IEnumerator RPC_stunMine_create(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        GameObject tmp;
        if (!gameObject_17) gameObject_17 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/stunMine", typeof(GameObject));
        if (gameObject_17)
        {
            tmp = (GameObject)Instantiate(gameObject_17, mPos, Quaternion.identity);
            var stunMineCtrl = (Mole_stunMine)tmp.GetComponent(typeof(Mole_stunMine));
            // Skill 1036 adds one level to the stun mine.
            if (stunMineCtrl != null) stunMineCtrl.mLv = sLv + (!mChar.hasSkill(1036) ? 0 : 1);
        }
        else Debug.LogError("Cannot find Mole.stunMine_create");
        yield return 0;
    }
#endif

    public virtual void RPC_stunMine_hit(Vector3 hitPos, Vector3 hitDir, int hitID, int sLv)
    {
        if (!gameObject_17) gameObject_17 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/stunMine_hit", typeof(GameObject));
        if (gameObject_17) Instantiate(gameObject_17, hitPos, Quaternion.identity);
        else Debug.LogError("Cannot find stunMine_hit");
        if (mChar.isMine)
        {
            float radius = 4 + getExtraPowderLv();
            int lv = getSmartShellLv();
            // This mask keeps the hero's own layer, so allies are caught too. With a smart-shell
            // level above 0, same-layer targets get a status of 5 × sLv with no knockback, instead
            // of the stun.
            var targetArray = Damage.FindAreaTarget(hitPos, radius, 4f, 130816);
            // The stun value is 10 × (sLv, plus 1 with skill 432), ×1.25 with skill 402. For
            // example, sLv 2 with both skills gives floor(37.5) = 37.
            int tm = 10 * (sLv + (!mChar.hasSkill(432) ? 0 : 1));
            if (mChar.hasSkill(402))
                tm = Mathf.FloorToInt(1.25f * tm);
            foreach (GameObject target in targetArray)
            {
                var tccCtrl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                if (!tccCtrl.hasStatus("insight"))
                {
                    if (lv > 0 && target.layer == gameObject.layer)
                        mChar.hit(242 + sLv, target, 0, 5 * sLv, 0, Vector3.zero);
                    else
                        mChar.hit(242 + sLv, target, 0, tm, 0, 0.5f * (target.transform.position - hitPos).normalized);
                }
            }
        }
        if (placedStunMines != null)
        {
            foreach (GameObject mine in placedStunMines)
            {
                if (mine != null)
                {
                    var mtcCtrl = (Mole_stunMine)mine.GetComponent(typeof(Mole_stunMine));
                    if (mtcCtrl != null && mtcCtrl.getID() == hitID)
                        Destroy(mine);
                }
            }
        }
    }

#if MOLE_REPEAT // repeat of RPC_stunGrenade; built from Mole.BarrageTurretGrenade.cs
    public virtual IEnumerator RPC_stunGrenade(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        if (mChar.isMine)
        {
            float charge = 0.5f;
            mChar.actionState = "attack";
            mChar.actionTime = Time.time;
            // The command name carries the effective level, so skill 432 raises it by one.
            mChar.myCommand = "attack" + (sLv + (!mChar.hasSkill(432) ? 0 : 1));
            mChar.timeOut = charge;
            yield return new WaitForSeconds(charge);
            // The grenade fires after the 0.5 second wind-up, from the hero's current facing, not
            // the requested direction.
            RPC_stunGrenade_fire(mPos + 0.2f * Vector3.up, mChar.transform.forward, tID, sLv);
            if (PhotonClient.IsInitialized())
                ActionEvent("RPC_stunGrenade_fire", mPos + 0.2f * Vector3.up, mChar.transform.forward, tID, sLv);
        }
    }
#endif

    public virtual void RPC_stunGrenade_fire(Vector3 firePos, Vector3 fireDir, int tID, int sLv)
    {
        if (!stunGrenadeEffect) stunGrenadeEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/stunGrenade", typeof(GameObject));
        if (stunGrenadeEffect)
        {
            Quaternion rot = Quaternion.LookRotation(Math.getTrajectoryVector(firePos, firePos + fireDir, 15f));
            var cAttack = (GameObject)Instantiate(stunGrenadeEffect, firePos, rot);
            var projCtrl = (ProjectileControl)cAttack.GetComponent(typeof(ProjectileControl));
            projCtrl.Init(mChar.ActorNr);
            projCtrl.life = 3f * mChar.rangeMod;
            var ordCtrl = (Mole_stunGrenade)cAttack.GetComponent(typeof(Mole_stunGrenade));
            if (ordCtrl != null)
                ordCtrl.mLv = sLv + (!mChar.hasSkill(432) ? 0 : 1);
        }
        else Debug.LogError("Cannot find stunGrenade effect");
    }

    public virtual void RPC_stunGrenade_hit(Vector3 hitPos, Vector3 hitDir, int hitID, int sLv)
    {
        if (!gameObject_19) gameObject_19 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/pummel_hit", typeof(GameObject));
        if (gameObject_19) Instantiate(gameObject_19, hitPos, Quaternion.identity);
        else Debug.LogError("Cannot find stunGrenade_hit effect");
    }
}
