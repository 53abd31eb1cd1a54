using UnityEngine;

public partial class Rabbit : MonoBehaviour {

    /// <summary>
    /// Only the owning client fires the charged shot; remote copies replay it through ActionEvent.
    /// It fires only when releasing during a normal attack ("cAttack1"). targetArray must hold a
    /// Vector3 at index 0 and a GameObject at index 1.
    /// </summary>
    public virtual void doReleaseCharge(UnityScript.Lang.Array targetArray) {
        if (mChar.isMine) {
            Vector3 TargetPosition = (Vector3)targetArray[0];
            Vector3 TargetDirection = Math.vFlat(TargetPosition - mTransform.position);
            GameObject TargetGameObject = targetArray[1] as GameObject;

            if (mChar.actionState == "attack" && mChar.myCommand == "cAttack1") {
                // Game types above 4 with sniperCameraObject present fire cAttack2 along that object's
                // flattened forward; otherwise cAttack0 fires toward the flattened target
                // direction.
                if (Game.mGameType > 4 && sniperCameraObject) {
                    // The local coroutine runs first, then ActionEvent mirrors the same arguments
                    // only when Photon is initialized, so offline play still shows the shot.
                    StartCoroutine(RPC_cAttack2(mTransform.position, Math.vFlat(sniperCameraObject.transform.forward).normalized, 0));
                    if (PhotonClient.IsInitialized())
                        ActionEvent("RPC_cAttack2", mTransform.position, Math.vFlat(sniperCameraObject.transform.forward).normalized, 0);
                }
                else {
                    StartCoroutine(RPC_cAttack0(mTransform.position, TargetDirection, 0));
                    if (PhotonClient.IsInitialized())
                        ActionEvent("RPC_cAttack0", mTransform.position, TargetDirection, 0);
                }
            }
        }
    }

    //Normal Attack
    public virtual System.Collections.IEnumerator RPC_cAttack1(Vector3 mPos, Vector3 tDir, int tID) {
        mChar.nPosition = transform.position + mChar.CCenter;
        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "cAttack1";
        mChar.mBuf.setBufDone(mChar.mGauge.position);
        mChar.targetDir = tDir;
        mChar.MoveSpeed = mChar.mBuf.advanceActiveSpeed();
        // Movement keeps going during the shot at the buffed speed from advanceActiveSpeed.
        mChar.mBuf.setMoveSpeed();

        PlayAnimation("walk", 1.0f);
        animation.wrapMode = WrapMode.Loop;
        // Waiting for end of frame first gives PlayAnimation one rendered frame before the wind-up
        // delay starts.
        yield return new WaitForEndOfFrame();
        // The wind-up shrinks by 0.1 s per getSL point and is clamped to [0, 0.5]: getSL 2 gives
        // 0.3 s, and getSL 5 or more gives 0 s. A negative getSL still waits only 0.5 s.
        yield return new WaitForSeconds(Mathf.Clamp(0.5f - mChar.getSL() * 0.1f, 0.0f, 0.5f));
        // Damage truncates to int, e.g. power 37 with multiplier 1.5 gives 55.
        Fire("WeaponMuzzle", tDir, (int)(mChar.power * mChar.BasicAttackMultiplier), tID, "cAttack1");
        {
            Vector3 firePos = mTransform.position;
            // The effects spawn at sniperCameraObject when it exists, falling back to the character's
            // own position.
            if (sniperCameraObject) {
                firePos = sniperCameraObject.transform.position;
            }

            GameObject attackEffect;
            attackEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/cAttack1");
            if (attackEffect)
                Instantiate(attackEffect, firePos, mTransform.rotation);

            GameObject muzzleEffect;
            muzzleEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/cAttack_muzzle");
            if (muzzleEffect)
                Instantiate(muzzleEffect, firePos, mTransform.rotation);
        }
    }

    public virtual System.Collections.IEnumerator RPC_cAttack2(Vector3 mPos, Vector3 tDir, int tID) {
        mChar.nPosition = transform.position + mChar.CCenter;
        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "cAttack2";
        mChar.mBuf.setBufDone(mChar.mGauge.position);

        PlayAnimation("specWalk", 1.0f);
        animation.wrapMode = WrapMode.Loop;
        yield return new WaitForEndOfFrame();
        yield return new WaitForSeconds(Mathf.Clamp(0.5f - mChar.getSL() * 0.1f, 0.0f, 0.5f));

        Fire("WeaponMuzzle", tDir, (int)(mChar.power * mChar.BasicAttackMultiplier), tID, "cAttack2");

        {

            GameObject landingEffect;
            landingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/Shot_Fire_Landing_Spes_Song");
            if (landingEffect)
                Instantiate(landingEffect, mPos, Quaternion.FromToRotation(Vector3.up, tDir));

        }
    }

    public virtual System.Collections.IEnumerator RPC_cAttack0(Vector3 mPos, Vector3 tDir, int tID) {
        mChar.nPosition = transform.position + mChar.CCenter;
        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "cAttack0";
        mChar.mBuf.setBufDone(mChar.mGauge.position);

        playAttackAnimJUN();

        yield return new WaitForEndOfFrame();
        yield return new WaitForSeconds(Mathf.Clamp(0.5f - mChar.getSL() * 0.1f, 0.0f, 0.5f));
        // Game types 5 and up deal triple power and the rest double, e.g. power 40 gives 120 or
        // 80.
        if (Game.mGameType >= 5)
            Fire("WeaponMuzzle", tDir, (int)(mChar.power * 3.0f), tID, "cAttack0");
        else
            Fire("WeaponMuzzle", tDir, (int)(mChar.power * 2.0f), tID, "cAttack0");
    }

    public virtual void RPC_cAttack_hit(Vector3 hitPos, Vector3 hitDir, int hitID) {
        // Loads the hit prefab once and caches it; later hits reuse the cached copy.
        if (!cAttackHitPrefab) cAttackHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/cAttack_hit");
        if (cAttackHitPrefab) Instantiate(cAttackHitPrefab, hitPos, Quaternion.LookRotation(hitDir));
        else Debug.LogError("Cannot find cAttack_hit");
    }

    /// <summary>
    /// Each check overrides the last, so the highest learned rank among 131-134 wins regardless of
    /// order learned; with none learned the level is 0.
    /// </summary>
    public virtual int getHypershotLv() {
        int hypershotLv = 0;
        if (mChar.hasSkill(131))
            hypershotLv = 1;
        if (mChar.hasSkill(132))
            hypershotLv = 2;
        if (mChar.hasSkill(133))
            hypershotLv = 3;
        if (mChar.hasSkill(134))
            hypershotLv = 4;
        return hypershotLv;
    }

#if false // a form of mix (Rabbit.ChargeAttackMixBounce.cs) whose cast never ends; mix is built
    /// <summary>
    /// Casting state is written before the wait so other systems see the cast immediately; only the
    /// owner raises the "Casting" event and clears its particles.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_cast1(string sType, Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        {
            //-----------------------------------------------------------------------------
            //  Update Character State
            //-----------------------------------------------------------------------------
            enemyOutScope(mPos);
            mChar.nPosition = transform.position + mChar.CCenter;
            mChar.nRotation = transform.rotation;
            mChar.SetHP();
            mChar.targetDir = tDir;

            mChar.actionState = sType;
            mChar.actionTime = Time.time;
            mChar.myCommand = sType;
            mChar.targetID = tID;
            mChar.setSkillCastNumber(sType);

            //-----------------------------------------------------------------------------
            //  Check Event
            //-----------------------------------------------------------------------------
            if (isMine) {
                mChar.updateEvent("Casting");
                mChar.clearParticleList();
            }

            //-----------------------------------------------------------------------------
            //  Play Casting Animation
            //-----------------------------------------------------------------------------
            PlayAnimation("specWalk", 1.0f);
            animation.wrapMode = WrapMode.Loop;

            yield return new WaitForEndOfFrame();
            yield return new WaitForSeconds(Mathf.Clamp(0.5f - mChar.getSL() * 0.1f, 0.0f, 0.5f));
        }
    }
#endif

    /// <summary>
    /// The highest learned rank among 101-104 wins; returns 0 with none.
    /// </summary>
    public virtual int getNormalAttackLv() {
        int normalAttackLv = 0;
        if (mChar.hasSkill(101))
            normalAttackLv = 1;
        if (mChar.hasSkill(102))
            normalAttackLv = 2;
        if (mChar.hasSkill(103))
            normalAttackLv = 3;
        if (mChar.hasSkill(104))
            normalAttackLv = 4;
        return normalAttackLv;
    }

    /// <summary>
    /// The highest of 111-113 wins; returns 0 with none.
    /// </summary>
    public virtual int getChargeAttackLv() {
        int chargeAttackLv = 0;
        if (mChar.hasSkill(111))
            chargeAttackLv = 1;
        if (mChar.hasSkill(112))
            chargeAttackLv = 2;
        if (mChar.hasSkill(113))
            chargeAttackLv = 3;
        return chargeAttackLv;
    }


#if false // a form of bounce0 (Rabbit.ChargeAttackMixBounce.cs) that never ends the action; bounce0 is built
    public virtual System.Collections.IEnumerator RPC_bounce(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        mChar.nPosition = transform.position + mChar.CCenter;

        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "skill";
        mChar.actionTime = Time.time;
        mChar.myCommand = "bounce";

        PlayAnimation("casting", 1.0f);
        animation.wrapMode = WrapMode.Loop;
        yield return new WaitForEndOfFrame();
        yield return new WaitForSeconds(Mathf.Clamp(0.5f - mChar.getSL() * 0.1f, 0.0f, 0.5f));

        {
            GameObject ballPrefab;
            ballPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/charge_Ball");
            if (ballPrefab) {
                // Only one ball exists at a time: the previous instance is destroyed before a new
                // one is made.
                if (gameObject_5) Destroy(gameObject_5);
                gameObject_5 = (GameObject)Instantiate(ballPrefab, mPos, Quaternion.FromToRotation(Vector3.up, tDir));
                // Scale grows 0.3 per skill level from 0.6, e.g. sLv 2 gives 1.2 on every axis.
                gameObject_5.transform.localScale = new Vector3(0.6f + 0.3f * sLv, 0.6f + 0.3f * sLv, 0.6f + 0.3f * sLv);
            }
        }
    }
#endif

#if false // a form of PlaybounceAnimation (Rabbit.BounceStatScanMaimShot.cs) that never ends the action; PlaybounceAnimation is built
    public virtual System.Collections.IEnumerator RPC_bounce0(Vector3 mPos, Vector3 tDir, int tID) {
        mChar.nPosition = transform.position + mChar.CCenter;

        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "skill";
        mChar.actionTime = Time.time;
        mChar.myCommand = "bounce0";

        PlayAnimation("casting", 1.0f);
        animation.wrapMode = WrapMode.Loop;
        yield return new WaitForEndOfFrame();

        yield return new WaitForSeconds(Mathf.Clamp(0.5f - mChar.getSL() * 0.1f, 0.0f, 0.5f));

        {

            GameObject specialEffect;
            specialEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/specialAttack");
            if (specialEffect)
                Instantiate(specialEffect, mPos, Quaternion.FromToRotation(Vector3.up, tDir));
        }
    }
#endif


    public virtual System.Collections.IEnumerator RPC_fromTheAbove(Vector3 mPos, Vector3 tDir, int tID) {
        mChar.nPosition = transform.position + mChar.CCenter;

        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "skill";
        mChar.actionTime = Time.time;
        mChar.myCommand = "fromTheAbove";
        mChar.targetDir = tDir;
        mChar.MoveSpeed = mChar.mBuf.advanceActiveSpeed();
        mChar.mBuf.setMoveSpeed();

        playAttackAnimJUN1();

        {
            GameObject landingEffect1;
            landingEffect1 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/Raid_Fire_Landing_01");
            if (landingEffect1)
                Instantiate(landingEffect1, mPos, Quaternion.FromToRotation(Vector3.up, tDir));
        }
        {
            GameObject landingEffect2;
            landingEffect2 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/Raid_Fire_Landing_02");
            if (landingEffect2)
                Instantiate(landingEffect2, mPos, Quaternion.FromToRotation(Vector3.up, tDir));
        }
        {
            GameObject bombEffect;
            bombEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/Raid_Bomb");
            if (bombEffect)
                Instantiate(bombEffect, mPos, Quaternion.FromToRotation(Vector3.up, tDir));
        }

        // Effects spawn at once with no wind-up; the single yield only keeps this method a
        // coroutine.
        yield return null;
    }

#if false // a form of PlaystatScanAnimation (Rabbit.BounceStatScanMaimShot.cs) that never ends the action; PlaystatScanAnimation is built
    public virtual System.Collections.IEnumerator RPC_statScan(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        mChar.nPosition = transform.position + mChar.CCenter;

        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "skill";
        mChar.actionTime = Time.time;
        mChar.myCommand = "statScan";

        PlayAnimation("statScan", 1.0f);
        animation.wrapMode = WrapMode.ClampForever;
        // Holds the action for 25 frames, so its length depends on frame rate, not seconds.
        for (int i = 0; i < 25; i++) {
            yield return new WaitForEndOfFrame();
        }
    }
#endif

#if false // a form of PlaymaimShotAnimation (Rabbit.BounceStatScanMaimShot.cs) that never ends the action; PlaymaimShotAnimation is built
    public virtual System.Collections.IEnumerator RPC_maimShot(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        mChar.nPosition = transform.position + mChar.CCenter;
        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "maimShot";
        mChar.targetID = tID;

        PlayAnimation("gunAttack2", 1.0f);
        animation.wrapMode = WrapMode.ClampForever;
        // Speeds up the clip that "gunAttack2" plays; the state name "Gun_attack02" must exist on
        // the Animation component or this indexer returns null.
        animation["Gun_attack02"].speed = 1.5f;

        yield return new WaitForEndOfFrame();
        yield return new WaitForSeconds(Mathf.Clamp(0.5f - mChar.getSL() * 0.1f, 0.0f, 0.5f));

        // Damage is triple power raised 30% per skill level, e.g. power 50 at sLv 2 gives
        // (int)(50*3*1.6)=240.
        int power = (int)(mChar.power * 3.0f * (1.0f + 0.3f * sLv));
        Fire("WeaponMuzzle", tDir, power, tID, "maimShot");
        
        {

            GameObject maimShotEffect;
            maimShotEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/maimShot");
            if (maimShotEffect)
                Instantiate(maimShotEffect, mPos, Quaternion.LookRotation(tDir));
        }
    }
#endif

    public virtual void RPC_maimShot_hit(Vector3 hitPos, Vector3 hitDir, int hitID) {
        if (!maimShotHitPrefab) maimShotHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/maimShot_hit");
        if (maimShotHitPrefab) Instantiate(maimShotHitPrefab, hitPos, Quaternion.LookRotation(hitDir));
        else Debug.LogError("Cannot find maimShot_hit Effect");
    }

    public virtual void RPC_kneeShot_hit(Vector3 hitPos, Vector3 hitDir, int hitID) {
        if (!kneeShotHitPrefab) kneeShotHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/pummel_hit");
        if (kneeShotHitPrefab) Instantiate(kneeShotHitPrefab, hitPos, Quaternion.LookRotation(hitDir));
        else Debug.LogError("Cannot find kneeShot_hit Effect");
    }

#if false // a form of RPC_mix (Rabbit.PotionMixing.cs) that does nothing; RPC_mix is built
    public virtual System.Collections.IEnumerator RPC_mix_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        yield return null;
    }
#endif

    public virtual System.Collections.IEnumerator RPC_mix_create(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        mChar.effectSelfOnly("mix");
        yield return null;

    }

#if false // a form of RPC_shake (Rabbit.PotionMixing.cs) that never ends the action; RPC_shake is built
    public virtual System.Collections.IEnumerator RPC_shake_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        mChar.nPosition = transform.position + mChar.CCenter;

        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "skill";
        mChar.actionTime = Time.time;
        mChar.myCommand = "shake_cast";

        PlayAnimation("shake_cast", 0.2f);
        animation.wrapMode = WrapMode.ClampForever;
        for (int i = 0; i < 89; i++) {
            yield return new WaitForEndOfFrame();
        }
    }
#endif

    public virtual System.Collections.IEnumerator RPC_shake_create(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        // Only checks that the prefab loads; nothing is instantiated from it here.
        if (!gameObject_23) gameObject_23 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/Particle_Used_Potion_MIX");
        if (gameObject_23) {
        } else Debug.LogError("Cannot find Particle_Used_Potion_MIX");

        mChar.effectSelfOnly("shake");
        yield return null;
    }

#if false // a form of RPC_miracleBlend (Rabbit.PotionMixing.cs) that never ends the action; RPC_miracleBlend is built
    public virtual System.Collections.IEnumerator RPC_miracleBlend_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        mChar.nPosition = transform.position + mChar.CCenter;

        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "skill";
        mChar.actionTime = Time.time;
        mChar.myCommand = "shake_cast";

        PlayAnimation("shake_cast", 0.2f);
        animation.wrapMode = WrapMode.ClampForever;
        for (int i = 0; i < 89; i++) {
            yield return new WaitForEndOfFrame();
        }
    }
#endif
    public virtual System.Collections.IEnumerator RPC_miracleBlend_create(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        mChar.effectSelfOnly("miracle");
        yield return null;
    }

    public virtual void RPC_potion_hit(Vector3 mPos, Vector3 tDir, int tID) {
        // Rebuilds the potion list: the matching potion is destroyed and dropped, others are kept.
        // Null entries and objects without Rabbit_potion are dropped too, not carried over.
        UnityScript.Lang.Array remainingPotions = new UnityScript.Lang.Array();
        foreach (GameObject gObj in potions) {
            if (gObj) {
                Rabbit_potion potion = (Rabbit_potion)gObj.GetComponent(typeof(Rabbit_potion));
                if (potion) {
                    // Every potion whose ID matches tID is consumed, not just the first.
                    if (potion.getID() == tID) {
                        // Potion types not listed still get destroyed, only without a hit effect.
                        switch (potion.potionType) {
                            case eRabbitPotionType.hpPot1:
                            case eRabbitPotionType.hpPot2:  
                            case eRabbitPotionType.hpPot3:
                            case eRabbitPotionType.hpPot4:
                                if (!hpPotHitPrefab) hpPotHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/hpPot_hit");
                                if (hpPotHitPrefab) Instantiate(hpPotHitPrefab, mPos, Quaternion.identity);
                                else Debug.LogError("Cannot find hpPot_hit");
                                break;
                            case eRabbitPotionType.spPot1:
                            case eRabbitPotionType.spPot2:
                            case eRabbitPotionType.spPot3:
                                if (!spPotHitPrefab) spPotHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/spPot_hit");
                                if (spPotHitPrefab) Instantiate(spPotHitPrefab, mPos, Quaternion.identity);
                                else Debug.LogError("Cannot find spPot_hit");
                                break;
                            case eRabbitPotionType.rdPot5:
                                if (!mpPotHitPrefab) mpPotHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/mpPot_hit");
                                if (mpPotHitPrefab) Instantiate(mpPotHitPrefab, mPos, Quaternion.identity);
                                else Debug.LogError("Cannot find mpPot_hit");
                                break;
                        }

                        Destroy(gObj);
                    }
                    else remainingPotions.Add(gObj);
                }
            }
        }
        potions = remainingPotions;
    }


#if false // a form of Usc_StickyGum (Rabbit.StickyGumAcidicField.cs) that never ends the action; Usc_StickyGum is built
    public virtual System.Collections.IEnumerator RPC_stickyGum_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        mChar.nPosition = transform.position + mChar.CCenter;

        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "skill";
        mChar.actionTime = Time.time;
        mChar.myCommand = "stickyGum_cast";

        PlayAnimation("stickyGum_cast", 0.2f);
        animation.wrapMode = WrapMode.ClampForever;
        for (int i = 0; i < 49; i++) {
            yield return new WaitForEndOfFrame();
        }
    }
#endif

    public virtual void RPC_stickyGum_create(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        if (!stickyGumPrefab) stickyGumPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/stickyGum");
        if (stickyGumPrefab) {
            // Only one gum exists at a time; a new cast replaces the old one.
            if (stickyGumObject) Destroy(stickyGumObject);
            stickyGumObject = (GameObject)Instantiate(stickyGumPrefab, mPos, Quaternion.FromToRotation(Vector3.up, tDir));
            // Width grows with level while height stays 1, e.g. sLv 2 gives 2.5 by 1 by 2.5.
            stickyGumObject.transform.localScale = new Vector3(sLv + 0.5f, 1, sLv + 0.5f);

            Rabbit_stickyGum vScript = (Rabbit_stickyGum)stickyGumObject.GetComponent(typeof(Rabbit_stickyGum));
            if (vScript) vScript.Init(sLv, tID, mChar.ActorNr);
        }
    }

#if false // a form of Usc_AcidicField (Rabbit.StickyGumAcidicField.cs) that never ends the action; Usc_AcidicField is built
    public virtual System.Collections.IEnumerator RPC_acidicField_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        mChar.nPosition = transform.position + mChar.CCenter;

        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "skill";
        mChar.actionTime = Time.time;
        mChar.myCommand = "acidicField_cast";

        PlayAnimation("acidicField_cast", 0.2f);
        animation.wrapMode = WrapMode.ClampForever;
        for (int i = 0; i < 59; i++) {
            yield return new WaitForEndOfFrame();
        }
    }
#endif

    public virtual void RPC_acidicField_create(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        if (!acidicFieldPrefab) acidicFieldPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/acidicField");
        if (acidicFieldPrefab) {
            // Only one acidic field exists at a time.
            if (acidicFieldObject) Destroy(acidicFieldObject);
            acidicFieldObject = (GameObject)Instantiate(acidicFieldPrefab, mPos, Quaternion.LookRotation(tDir));

            Rabbit_acidicField vScript = (Rabbit_acidicField)acidicFieldObject.GetComponent(typeof(Rabbit_acidicField));
            // Skill 442 raises the field's effective level by one.
            if (vScript) vScript.Init(sLv + (mChar.hasSkill(442) ? 1 : 0), tID, mChar.ActorNr);
        }

        if (!acidicFieldFirePrefab) acidicFieldFirePrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/acidicField_fire");
        if (acidicFieldFirePrefab) Instantiate(acidicFieldFirePrefab, mPos, Quaternion.identity);
        else Debug.LogError("Cannot find Acidic Fire Effect");
    }

    // medicalShot
#if false // a form of MedicalShotGenerator (Rabbit.MedicalShotRapidTrance.cs) that never ends the action; RPC_medicalShot there starts MedicalShotGenerator
    public virtual System.Collections.IEnumerator RPC_medicalShot(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        mChar.nPosition = transform.position + mChar.CCenter;
        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "medicalShot";
        mChar.targetID = tID;

        PlayAnimation("gunAttack2", 1.0f);
        animation.wrapMode = WrapMode.ClampForever;
        animation["Gun_attack02"].speed = 1.2f;

        yield return new WaitForEndOfFrame();
        yield return new WaitForSeconds(Mathf.Clamp(0.5f - mChar.getSL() * 0.1f, 0.0f, 0.5f));

        int power = (int)(mChar.power * 3.0f * (1.0f + 0.3f * sLv));
        Fire("WeaponMuzzle", tDir, power, tID, "medicalShot");
        
        {

            
            GameObject medicalShotEffect;
            medicalShotEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/medicalShot");
            if (medicalShotEffect)
                Instantiate(medicalShotEffect, mPos, Quaternion.LookRotation(tDir));
        }
    }
#endif

    public virtual void RPC_immuneShot_hit(Vector3 hitPos, Vector3 hitDir, int hitID) {
        if (!immuneShotPrefab) immuneShotPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/immuneShot");
        if (immuneShotPrefab) Instantiate(immuneShotPrefab, hitPos, Quaternion.LookRotation(hitDir));
        else Debug.LogError("Cannot find immuneShot Effect");
    }
    public virtual void RPC_boostShot_hit(Vector3 hitPos, Vector3 hitDir, int hitID) {
        if (!boostShotPrefab) boostShotPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/boostShot");
        if (boostShotPrefab) Instantiate(boostShotPrefab, hitPos, Quaternion.LookRotation(hitDir));
        else Debug.LogError("Cannot find boostShot Effect");
    }
    public virtual void RPC_heatShot_hit(Vector3 hitPos, Vector3 hitDir, int hitID) {
        if (!heatShotPrefab) heatShotPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/heatShot");
        if (heatShotPrefab) Instantiate(heatShotPrefab, hitPos, Quaternion.LookRotation(hitDir));
        else Debug.LogError("Cannot find heatShot Effect");
    }
    public virtual void RPC_lifeShot_hit(Vector3 hitPos, Vector3 hitDir, int hitID) {
        if (!lifeShotPrefab) lifeShotPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/lifeShot");
        if (lifeShotPrefab) Instantiate(lifeShotPrefab, hitPos, Quaternion.LookRotation(hitDir));
        else Debug.LogError("Cannot find lifeShot Effect");
    }

    /// <summary>
    /// The highest of 261-263 wins; returns 0 with none.
    /// </summary>
    public virtual int getMedicalEnhancementLv() {
        int medicalEnhancementLv = 0;
        if (mChar.hasSkill(261))
            medicalEnhancementLv = 1;
        if (mChar.hasSkill(262))
            medicalEnhancementLv = 2;
        if (mChar.hasSkill(263))
            medicalEnhancementLv = 3;
        return medicalEnhancementLv;
    }

    // Rabbit RPC_rapidTrance
#if false // a form of RapidTranceGenerator (Rabbit.MedicalShotRapidTrance.cs) that never ends the action; RapidTranceGenerator is built
    public virtual System.Collections.IEnumerator RPC_rapidTrance(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        mChar.nPosition = transform.position + mChar.CCenter;
        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "skill";
        mChar.actionTime = Time.time;
        mChar.myCommand = "rapidTrance";

        PlayAnimation("rapidTrance", 1.0f);
        animation.wrapMode = WrapMode.ClampForever;
        for (int i = 0; i < 64; i++) {
            yield return new WaitForEndOfFrame();
        }
    }
#endif

    // gorgonShot
#if false // a form of gorgonShot_2 (Rabbit.GorgonGilShotBackpack.cs) that never ends the action; gorgonShot_2 is built
    public virtual System.Collections.IEnumerator RPC_gorgonShot(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        mChar.nPosition = transform.position + mChar.CCenter;
        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "gorgonShot";
        mChar.targetID = tID;
        mChar.setSkillCastNumber("gorgonShot");

        PlayAnimation("gunAttack2", 1.0f);
        animation.wrapMode = WrapMode.ClampForever;
        animation["Gun_attack02"].speed = 1.5f;

        yield return new WaitForEndOfFrame();
        yield return new WaitForSeconds(Mathf.Clamp(0.5f - mChar.getSL() * 0.1f, 0.0f, 0.5f));

        int power = (int)(mChar.power * 3.0f * (1.0f + 0.3f * sLv));
        Fire("WeaponMuzzle", tDir, power, tID, "gorgonShot");
        {
            {

                GameObject gorgonShotEffect;
                gorgonShotEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/gorgonShot");
                if (gorgonShotEffect)
                    Instantiate(gorgonShotEffect, mPos, Quaternion.LookRotation(tDir));
            }
        }
    }
#endif

    // gorgonShot FX
    public virtual void RPC_gorgonShot_hit(Vector3 hitPos, Vector3 hitDir, int hitID) {
        if (!gorgonShotHitPrefab) gorgonShotHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/gorgonShot_hit");
        if (gorgonShotHitPrefab) Instantiate(gorgonShotHitPrefab, hitPos, Quaternion.LookRotation(hitDir));
        else Debug.LogError("Cannot find gorgonShot_hit Effect");
    }

    // gilShot
#if false // a form of gilShot_3 (Rabbit.GorgonGilShotBackpack.cs) that never ends the action; gilShot_3 is built
    public virtual System.Collections.IEnumerator RPC_gilShot(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        mChar.nPosition = transform.position + mChar.CCenter;
        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "gilShot";
        mChar.targetID = tID;
        mChar.setSkillCastNumber("gilShot");

        PlayAnimation("gunAttack2", 1.0f);
        animation.wrapMode = WrapMode.ClampForever;
        animation["Gun_attack02"].speed = 1.5f;

        yield return new WaitForEndOfFrame();
        yield return new WaitForSeconds(Mathf.Clamp(0.5f - mChar.getSL() * 0.1f, 0.0f, 0.5f));

        int power = (int)(mChar.power * 3.0f * (1.0f + 0.3f * sLv));
        Fire("WeaponMuzzle", tDir, power, tID, "gilShot");
        
        {

            GameObject gilShotEffect;
            gilShotEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/gilShot");
            if (gilShotEffect)
                Instantiate(gilShotEffect, mPos, Quaternion.LookRotation(tDir));
        }
    }
#endif

    // gilShot
    public virtual void RPC_gilShot_hit(Vector3 hitPos, Vector3 hitDir, int hitID) {
        if (!gilShotHitPrefab) gilShotHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/gilShot_hit");
        if (gilShotHitPrefab) Instantiate(gilShotHitPrefab, hitPos, Quaternion.identity);
        else Debug.LogError("Cannot find gilShot_hit Effect");
    }

    // herbFinder
    public virtual void RPC_herbFinder(Vector3 firePos, Vector3 fireDir, int tID, int sLv) {
        if (!herbFinderPrefab) herbFinderPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/herbFinder", typeof(GameObject));
        // Spawns with no rotation at the fire position; fireDir is ignored.
        if (herbFinderPrefab) Instantiate(herbFinderPrefab, firePos, Quaternion.identity);
        else Debug.LogError("Cannot find herbFinder Effect");
    }

    public virtual int getHerbFinderLv() {
        int herbFinderLv = 0;
        if (mChar.hasSkill(321))
            herbFinderLv = 1;
        // Skill 322 is not checked, so only 321 and 323 set a level; when both are learned, 323
        // wins because it is tested last.
        if (mChar.hasSkill(323))
            herbFinderLv = 2;
        return herbFinderLv;
    }

    public virtual bool getHerbFinder() {
        // Skill 423 always finds herbs, so the roll is skipped; without 423, 321 or 323 the result
        // is always false.
        if (mChar.hasSkill(423))
            return true;
        int herbFinderLv = 0;
        if (mChar.hasSkill(321))
            herbFinderLv = 1;
        if (mChar.hasSkill(323))
            herbFinderLv = 2;
        // Level 1 gives 20 and level 2 gives 40 before lckAdjust; Random.Range(0, 100) yields
        // 0..99 and the test is <=, so an adjusted value of 20 passes on 21 of 100 rolls.
        if ((herbFinderLv > 0) && (Random.Range(0, 100) <= mChar.lckAdjust(herbFinderLv * 20)))
            return true;
        else return false;
    }

#if false // a form of backpack_4 (Rabbit.GorgonGilShotBackpack.cs) that never ends the action; backpack_4 is built
    public virtual System.Collections.IEnumerator RPC_backpack(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        mChar.nPosition = transform.position + mChar.CCenter;
        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "backpack";
        mChar.targetID = tID;
        mChar.setSkillCastNumber("backpack");

        PlayAnimation("gunAttack2", 1.0f);
        animation.wrapMode = WrapMode.ClampForever;
        animation["Gun_attack02"].speed = 1.5f;

        yield return new WaitForEndOfFrame();
        yield return new WaitForSeconds(Mathf.Clamp(0.5f - mChar.getSL() * 0.1f, 0.0f, 0.5f));

        int power = (int)(mChar.power * 3.0f * (1.0f + 0.3f * sLv));
        Fire("WeaponMuzzle", tDir, power, tID, "backpack");

        {

            GameObject backpackEffect;
            backpackEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/gilShot");
            if (backpackEffect)
                Instantiate(backpackEffect, mPos, Quaternion.LookRotation(tDir));
        }
    }
#endif

    public virtual void RPC_backpack_hit(Vector3 hitPos, Vector3 hitDir, int hitID) {
        if (!backpackHitPrefab) backpackHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/backpack_hit");
        if (backpackHitPrefab) Instantiate(backpackHitPrefab, hitPos, Quaternion.identity);
        else Debug.LogError("Cannot find backpack_hit Effect");
    }

#if false // a form of fourShot (Rabbit.FourCircleShotMall.cs) that never ends the action; fourShot is built
    public virtual System.Collections.IEnumerator RPC_fourShot(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        mChar.nPosition = transform.position + mChar.CCenter;
        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "fourShot";
        mChar.targetID = tID;

        PlayAnimation("gunAttack2", 1.0f);
        animation.wrapMode = WrapMode.ClampForever;
        animation["Gun_attack02"].speed = 1.5f;

        yield return new WaitForEndOfFrame();
        yield return new WaitForSeconds(Mathf.Clamp(0.5f - mChar.getSL() * 0.1f, 0.0f, 0.5f));

        int power = (int)(mChar.power * 3.0f * (1.0f + 0.3f * sLv));
        Fire("WeaponMuzzle", tDir, power, tID, "fourShot");

        {
            GameObject fourShotEffect;
            fourShotEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/fourShot");
            if (fourShotEffect)
                Instantiate(fourShotEffect, mPos, Quaternion.LookRotation(tDir));
        }
    }
#endif

    public virtual void RPC_fourShot_hit(Vector3 hitPos, Vector3 hitDir, int hitID) {
        if (!fourShotHitPrefab) fourShotHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/pummel_hit");
        if (fourShotHitPrefab) Instantiate(fourShotHitPrefab, hitPos, Quaternion.identity);
        else Debug.LogError("Cannot find fourShot_hit Effect");
    }

    // circleShot
#if false // a form of circleShot (Rabbit.FourCircleShotMall.cs) that never ends the action; circleShot is built
    public virtual System.Collections.IEnumerator RPC_circleShot(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        mChar.nPosition = transform.position + mChar.CCenter;

        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "skill";
        mChar.actionTime = Time.time;
        mChar.myCommand = "circleShot";

        PlayAnimation("gunAttack3", 1.0f);
        animation.wrapMode = WrapMode.ClampForever;
        for (int i = 0; i < 60; i++) {
            yield return new WaitForEndOfFrame();
        }
    }
#endif

    public virtual void RPC_circleShot_hit(Vector3 hitPos, Vector3 hitDir, int hitID) {
        if (!circleShotHitPrefab) circleShotHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/pummel_hit");
        if (circleShotHitPrefab) Instantiate(circleShotHitPrefab, hitPos, Quaternion.identity);
        else Debug.LogError("Cannot find circleShot_hit Effect");
    }

    // mall
#if false // a form of mall1 (Rabbit.FourCircleShotMall.cs) that only plays the animation; mall1 is built
    public virtual System.Collections.IEnumerator RPC_mall(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        mChar.nPosition = transform.position + mChar.CCenter;
        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "mall";

        PlayAnimation("mall2", 1.0f);
        animation.wrapMode = WrapMode.ClampForever;
        for (int i = 0; i < 37; i++) {
            yield return new WaitForEndOfFrame();
        }
    }
#endif

    public virtual void RPC_mall_setup(Vector3 mPos, Vector3 tDir, int tID) {
        mChar.myCommand = "mallSetup";
        PlayAnimation("mall1", 0.2f);
        animation.wrapMode = WrapMode.ClampForever;
    }
    public virtual System.Collections.IEnumerator RPC_mall_open(Vector3 mPos, Vector3 tDir, int tID) {
        // Waits until RPC_mall_setup has set "mallSetup", so the open animation never starts
        // before setup. If setup never arrives, this coroutine keeps yielding every frame.
        do {
            yield return null;
        } while(mChar.myCommand != "mallSetup");

        mChar.myCommand = "mallOpen";
        PlayAnimation("mall3", 0.2f);
        animation.wrapMode = WrapMode.ClampForever;

        // Holds "mallOpen" for 15 frames before marking the open as complete.
        for (int i = 0; i < 15; i++) {
            yield return null;
        }
        mChar.myCommand = "mallOpenComplete";
    }

    public virtual void RPC_mall_close(Vector3 mPos, Vector3 tDir, int tID) {
        // Only a setup or opening mall is cancelled, and only while actionState is "attack";
        // mall1 sets it with "mallSetup", so any other state leaves the close as a no-op.
        if (mChar.actionState == "attack") {
            if (mChar.myCommand == "mallSetup" || mChar.myCommand == "mallOpen") {
                mChar.actionState = "standby";
                mChar.actionTime = Time.time;
                mChar.myCommand = "none";
                // CCenter is not added here, unlike the cast methods, so nPosition lands on the
                // raw transform position.
                mChar.nPosition = mTransform.position;
            }
        }
    }

#if false // forms of TruceTrading1Generator and TruceTrading2Generator (Rabbit.TruceTradingShootingArray.cs) that never end the action; RPC_truceTrading1 and RPC_truceTrading2 there start them
    public virtual System.Collections.IEnumerator RPC_truceTrading1(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        mChar.nPosition = transform.position + mChar.CCenter;
        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "skill";
        mChar.actionTime = Time.time;

        mChar.myCommand = "truceTrading1";
        mChar.targetID = tID;

        mChar.updateEvent("Activate");

        // Trades a share of current gold that starts at 25% and adds 5% per level, truncated, e.g.
        // 1000 gold at sLv 2 gives 350.
        int iCoinChange = (int)(mChar.gold * (0.05f * sLv + 0.25f));
        mChar.tradeGold(iCoinChange);

        PlayAnimation("tradingStart", 1.0f);
        animation.wrapMode = WrapMode.ClampForever;

        {
            for (int i = 0; i < 20; i++) {
                yield return new WaitForEndOfFrame();
            }
        }
    }

    public virtual System.Collections.IEnumerator RPC_truceTrading2(Vector3 mPos, Vector3 tDir, int tID) {
        mChar.nPosition = transform.position + mChar.CCenter;
        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "skill";
        mChar.actionTime = Time.time;

        mChar.myCommand = "truceTrading2";
        mChar.targetID = tID;

        PlayAnimation("tradingEnd", 1.0f);
        animation.wrapMode = WrapMode.ClampForever;

        {
            for (int i = 0; i < 10; i++) {
                yield return new WaitForEndOfFrame();
            }
        }
    }
#endif

    //Shooting Array
#if false // a form of ShootingArrayGenerator (Rabbit.TruceTradingShootingArray.cs) that never ends the action; ShootingArrayGenerator is built
    public virtual System.Collections.IEnumerator RPC_shootingArray(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        mChar.nPosition = transform.position + mChar.CCenter;
        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "skill";
        mChar.actionTime = Time.time;
        mChar.targetID = tID;
        mChar.myCommand = "shootingArray";

        mChar.updateEvent("Activate");

        PlayAnimation("specWalk", 1.0f);
        animation.wrapMode = WrapMode.Loop;

        {
            for (int i = 0; i < 20; i++) {
                yield return new WaitForEndOfFrame();
            }
        }
    }
#endif

    public virtual void RPC_shootingArray_hit(Vector3 hitPos, Vector3 hitDir, int tID) {
        if (!shootingArrayHitPrefab) shootingArrayHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/shootingArray_hit");
        // A random yaw varies each hit effect; the hit direction is ignored.
        if (shootingArrayHitPrefab) Instantiate(shootingArrayHitPrefab, hitPos, Quaternion.Euler(0, Random.Range(0, 360), 0));
        else Debug.LogError("Cannot find shootingArray Effect");
    }

    public virtual void RPC_shootingArray_finalhit(Vector3 hitPos, Vector3 hitDir, int tID) {
        if (!shootingArrayFinalHitPrefab) shootingArrayFinalHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/shootingArray_finalhit");
        if (shootingArrayFinalHitPrefab) Instantiate(shootingArrayFinalHitPrefab, hitPos, Quaternion.LookRotation(hitDir));
        else Debug.LogError("Cannot find shootingArray2 Effect");
    }

    // RPC Shotgun
    public virtual System.Collections.IEnumerator RPC_shotgun(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        mChar.nPosition = transform.position + mChar.CCenter;
        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "shotgun";
        mChar.targetID = tID;
        // The return value is discarded, so this call changes nothing here.
        getNormalAttackLv();
        mChar.setSkillCastNumber("shotgun");

        PlayAnimation("gunAttack2", 1.0f);
        animation.wrapMode = WrapMode.ClampForever;
        animation["Gun_attack02"].speed = 1.5f;

        yield return new WaitForEndOfFrame();
        yield return new WaitForSeconds(Mathf.Clamp(0.5f - mChar.getSL() * 0.1f, 0.0f, 0.5f));

        Fire("WeaponMuzzle", tDir, (int)(mChar.power * 3.0f), tID, "shotgun");

        {

            GameObject shotgunEffect;
            shotgunEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/shotgun");
            // Spawns at WeaponMuzzle rather than mPos, so the effect follows the local muzzle
            // position.
            if (shotgunEffect)
                Instantiate(shotgunEffect, WeaponMuzzle.transform.position, mTransform.rotation);

        }

    }

    public virtual void RPC_shotgun_hit(Vector3 hitPos, Vector3 hitDir, int hitID) {
        if (!shotgunHitPrefab) shotgunHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/shotgun_hit");
        if (shotgunHitPrefab) Instantiate(shotgunHitPrefab, hitPos, mTransform.rotation);
        else Debug.LogError("Cannot find shotgun_hit Effect");
    }

    public virtual int getCustomizedShotgunLv() {
        int customizedShotgunLv = 0;
        // Shotgun upgrades count only while a weapon listed in isShotgun is equipped; 353 gives 1
        // and 354 gives 2.
        if (isShotgun()) {
            if (mChar.hasSkill(353))
                customizedShotgunLv = 1;
            if (mChar.hasSkill(354))
                customizedShotgunLv = 2;
        }
        return customizedShotgunLv;
    }

    public virtual bool isShotgun() {
        // Shotgun status is a fixed list of weapon IDs; a new shotgun weapon must be added here.
        if (mChar.weapon == "w_rab22" || mChar.weapon == "w_rab24" || mChar.weapon == "w_rab32" || mChar.weapon == "w_rab34" || mChar.weapon == "w_rab39" || mChar.weapon == "w_rab47" || mChar.weapon == "w_rab48" || mChar.weapon == "w_rab50" || mChar.weapon == "w_rab51" || mChar.weapon == "w_rab52" || mChar.weapon == "w_rab55" || mChar.weapon == "w_rab69")
            return true;
        return false;
    }

#if false // a form of attack_millionaire (Rabbit.MillionaireHealingField.cs) that never ends the action; attack_millionaire is built
    public virtual System.Collections.IEnumerator RPC_millionaire(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        mChar.nPosition = transform.position + mChar.CCenter;

        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "skill";
        mChar.actionTime = Time.time;
        mChar.myCommand = "casting";

        PlayAnimation("casting", 1.0f);
        animation.wrapMode = WrapMode.Loop;
        for (int i = 0; i < 38; i++) {
            yield return new WaitForEndOfFrame();
        }
        yield return null;

    }
#endif

#if false // repeat of millionaire_createPeppon; the copy in Rabbit.MillionaireHealingField.cs is built
    public virtual System.Collections.IEnumerator millionaire_createPeppon() {
        GameObject pepponPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Avatars/pickupPeppon");
        // The pickup is spawned before this object is destroyed, so it keeps the rabbit's final
        // pose and position.
        var peppon = Instantiate(pepponPrefab, mTransform.position, mTransform.rotation) as GameObject;
        Rabbit_product rabbitP = (Rabbit_product)peppon.GetComponent(typeof(Rabbit_product));

        GameObject deathBodyPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/DeathBody");
        GameObject deathBody = (GameObject)Instantiate(deathBodyPrefab, mTransform.position, mTransform.rotation);
        // The death body removes itself after 1.2 s.
        Destroy(deathBody, 1.2f);

        // Destroys the rabbit itself, so nothing after this can rely on this component.
        Destroy(gameObject);
        yield return null;
    }

#endif

#if false // a form of attack_healingField (Rabbit.MillionaireHealingField.cs) that never ends the action; attack_healingField is built
    public virtual System.Collections.IEnumerator RPC_healingField_cast(Vector3 mPos, Vector3 tDir, int tID) {
        mChar.nPosition = transform.position + mChar.CCenter;

        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "skill";
        mChar.actionTime = Time.time;
        mChar.myCommand = "healingField_cast";

        PlayAnimation("acidicField_cast", 0.2f);
        animation.wrapMode = WrapMode.ClampForever;
        for (int i = 0; i < 64; i++) {
            yield return new WaitForEndOfFrame();
        }
    }
#endif

    public virtual void RPC_healingField_create(Vector3 mPos, Vector3 tDir, int tID) {
        if (!healingFieldPrefab) healingFieldPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/healingField", typeof(GameObject));
        if (healingFieldPrefab) {
            // Only one healing field exists at a time.
            if (healingFieldObject) Destroy(healingFieldObject);
            healingFieldObject = (GameObject)Instantiate(healingFieldPrefab, mPos, Quaternion.LookRotation(tDir));
            if (healingFieldObject) {
                Rabbit_healingField vScript = (Rabbit_healingField)healingFieldObject.GetComponent(typeof(Rabbit_healingField));
                if (vScript) vScript.Init(tID, mChar.ActorNr);
            }
        }

        if (!healingFieldFirePrefab) healingFieldFirePrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/healingField_fire", typeof(GameObject));
        if (healingFieldFirePrefab) Instantiate(healingFieldFirePrefab, mPos, Quaternion.identity);
        else Debug.LogError("Cannot find Acidic Fire Effect");
    }

    // diamondShot
#if false // a form of Action_diamondShot (Rabbit.DiamondTenShotExtravagance.cs) that never ends the action; Action_diamondShot is built
    public virtual System.Collections.IEnumerator RPC_diamondShot(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        mChar.nPosition = transform.position + mChar.CCenter;
        mChar.nRotation = transform.rotation;
        mChar.SetHP();
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "diamondShot";
        mChar.targetID = tID;
        // Records the cast so other systems can count it.
        mChar.setSkillCastNumber("diamondShot");

        PlayAnimation("gunAttack2", 1.0f);
        animation.wrapMode = WrapMode.ClampForever;
        animation["Gun_attack02"].speed = 1.5f;

        yield return new WaitForEndOfFrame();
        yield return new WaitForSeconds(Mathf.Clamp(0.5f - mChar.getSL() * 0.1f, 0.0f, 0.5f));

        // Game types 5 and up deal 4.5x power and the rest 3x, e.g. power 40 gives 180 or 120.
        if (Game.mGameType >= 5)
            Fire("WeaponMuzzle", tDir, (int)(mChar.power * 4.5f), tID, "diamondShot");
        else
            Fire("WeaponMuzzle", tDir, (int)(mChar.power * 3.0f), tID, "diamondShot");
    }
#endif


    // The muzzle the shots leave from: the child of that name, or the character itself.
    GameObject WeaponMuzzle {
        get { return findMuzzle("WeaponMuzzle"); }
    }

    GameObject findMuzzle(string nName) {
        foreach (Transform t in GetComponentsInChildren<Transform>())
            if (t.name == nName) return t.gameObject;
        return gameObject;
    }

    // The owner's shot: a ray from the muzzle along tDir, as far as the normal attack reaches;
    // the first one hit takes nDmg and every client shows the hit.
    void Fire(string nMuzzle, Vector3 tDir, int nDmg, int tID, string sType) {
        if (!mChar.isMine) return;
        int layerMask = ~((1 << gameObject.layer) + 2 + 4);
        RaycastHit hInfo;
        if (Physics.Raycast(findMuzzle(nMuzzle).transform.position, tDir, out hInfo, 20 + 5 * getNormalAttackLv(), layerMask)) {
            mChar.hit(1, hInfo.collider.gameObject, nDmg, 0, 0, Math.vFlat(tDir));
            RPC_cAttack_hit(hInfo.point, tDir, 0);
            if (PhotonClient.IsInitialized())
                ActionEvent("RPC_cAttack_hit", hInfo.point, tDir, 0);
        }
    }

    // The shot animations of cAttack0 and fromTheAbove.
    void playAttackAnimJUN() {
        PlayAnimation("nAttack", 0.0f);
        animation.wrapMode = WrapMode.Once;
    }

    void playAttackAnimJUN1() {
        PlayAnimation("cAttack3", 0.0f);
        animation.wrapMode = WrapMode.Once;
    }

    // A cast takes this character out of the local player's aim.
    void enemyOutScope(Vector3 mPos) {
        mChar.releaseTarget();
    }
}
