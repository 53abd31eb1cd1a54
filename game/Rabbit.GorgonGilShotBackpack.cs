/*
 * Three Rabbit skill attacks run as coroutines: a petrifying piercing shot, a single-target shot
 * that costs gil, and a backpack slam that hits the area in three pulses. Each public RPC_ entry
 * point only returns the iterator, so nothing runs until the caller starts it as a coroutine. Each
 * attack sets mChar.actionState to "attack" and myCommand to its skill name, then checks both
 * after every wait and stops if either changed. Only the owning client (mChar.isMine) does hit
 * detection and damage; it plays the matching *_hit effect locally and sends it through
 * ActionEvent. Every client plays the animation and effects, and the attack ends by returning the
 * character to "standby".
 */
using UnityEngine;
using System.Collections;

public partial class Rabbit : MonoBehaviour {
    /// <summary>
    /// tID is passed on as an index into PhotonClient.ActorNrList so the shot can aim at that
    /// actor's collider.
    /// </summary>
    public virtual IEnumerator RPC_gorgonShot(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return gorgonShot_2(mPos, tDir, tID, sLv); }

    IEnumerator gorgonShot_2(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        // eTarget may be null, in which case aiming falls back to tDir.
        GameObject eTarget= (PhotonClient.ActorNrList[tID] as GameObject);
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "gorgonShot";
        // The timeout is keyed by skill name and scaled by agiAdjust, so it ends the action
        // through that helper if the coroutine never finishes.
        mChar.addTimeOut("gorgonShot", mChar.agiAdjust(180));
        mTransform.position = mPos;
        // vFlat is used so the character only turns around the vertical axis.
        mTransform.LookAt(mPos + Math.vFlat(tDir));
        PlayAnimation("gorgonShot", 0.2f);
        animation.wrapMode = WrapMode.ClampForever;
        mChar.vMovement = mTransform.forward;
        mChar.moveSpeed = 0;
        // Voices play only when the pvoice preference is not 0, and only for your own character
        // or, in game types above 4, for a character whose original layer minus 7 equals your
        // team. Volume is 1 for your own character and 0.75 for teammates.
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            if (mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (mChar.mOriginalLayer - 7))))
                if (Random.Range(0, 2) == 0) {
                    // Clips and prefabs load on first use and are kept in fields, so later casts
                    // reuse them.
                    if (!gorgonShot1Voice) gorgonShot1Voice = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/gorgonShot1", typeof(AudioClip)) as AudioClip;
                    if (gorgonShot1Voice) audio.PlayOneShot(gorgonShot1Voice, mChar.isMine?1f:0.75f);
                    else Debug.LogError("Cannot find gorgonShot1 voice");
                } else {
                    if (!gorgonShot2Voice) gorgonShot2Voice = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/gorgonShot2", typeof(AudioClip)) as AudioClip;
                    if (gorgonShot2Voice) audio.PlayOneShot(gorgonShot2Voice, mChar.isMine?1f:0.75f);
                    else Debug.LogError("Cannot find gorgonShot2 voice");
                }
        if (!gorgonShotRingPrefab) gorgonShotRingPrefab = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/gorgonShot_ring") as GameObject;
        if (gorgonShotRingPrefab) mChar.createEffect(gorgonShotRingPrefab, mTransform.position, mTransform.rotation);
        else Debug.LogError("Cannot find gorgonShot_ring Effect");
        CameraEffect effect = Camera.main.gameObject.GetComponent(typeof(CameraEffect)) as CameraEffect;
        // Motion blur is applied only when this Rabbit is the local player's object.
        if (gameObject == Game.mPlayer)
            effect.AddMotionBlur(1f, 1f, 1f, new Vector4(0.5f, 0.5f, 0, 0), "none", new Vector4(0.2f, 0.4f, 0.4f, 0.2f));
        yield return new WaitForSeconds(1.3f); 
        // Stops silently if another action or command replaced this one during the wind-up.
        if (mChar.actionState != "attack" || mChar.myCommand != "gorgonShot") yield break;      
        // The origin sits one unit up and one unit forward along the character's facing, in world
        // space.
        Vector3 hDir = mPos + mTransform.TransformDirection(0, 1, 1);
        Vector3 vDir = tDir - Vector3.up;
        // With a target, the aim runs from the caster toward the center of the target's bounds,
        // lowered by one unit.
        if (eTarget) vDir= eTarget.collider.bounds.center - mPos - Vector3.up;
        Quaternion hRot = Quaternion.FromToRotation(Vector3.forward, vDir);
        yield return new WaitForSeconds(0.1f);
        if (mChar.actionState != "attack" || mChar.myCommand != "gorgonShot") yield break;
        // Negative speed moves the character backwards for the 0.2 s after the shot.
        mChar.moveSpeed = -3; 
        if (!gorgonShotFirePrefab) gorgonShotFirePrefab = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/gorgonShot_fire") as GameObject;
        if (gorgonShotFirePrefab) Instantiate(gorgonShotFirePrefab, hDir, hRot);
        else Debug.LogError("Cannot find gorgonShot_fire Effect");
        if (mChar.isMine) {
            // Leaves out the caster's own layer and layers 1 and 2 so the cast does not hit the
            // caster.
            int projectMask= ~((1 << gameObject.layer) + (1 << 1) + (1 << 2));
            // SphereCastAll returns every collider within 36 units along the path, so one shot can
            // hit and petrify several targets.
            RaycastHit[] hits = Physics.SphereCastAll(hDir, 1f, vDir, 36f, projectMask);
            foreach(RaycastHit hit in hits) {
                GameObject eTarget2 = hit.collider.gameObject;
                // A nonzero result from hit counts as a landed hit. Only then do the hit effect,
                // the petrify status and the +1 sp follow. Skill id 270 + sLv gives each level its
                // own id.
                if (mChar.hit(270 + sLv, eTarget2, mChar.talAdjust(sLv * 50), 0, 0, Math.vFlat(vDir.normalized)) != 0) {
                    RPC_gorgonShot_hit(hit.point, mTransform.forward, 0);
                    if (PhotonClient.IsInitialized()) ActionEvent("RPC_gorgonShot_hit", hit.point, mTransform.forward, 0);
                    CharacterControl cc= eTarget2.GetComponent(typeof(CharacterControl)) as CharacterControl;
                    // The debuff base grows with level; for example, sLv 2 gives 2*3+3 = 9 before
                    // Damage.getDebuff adjusts it by both characters' cha values.
                    int dty = Damage.getDebuff(sLv * 3 + 3, mChar.cha, cc.cha);
                    if (cc) cc.RPC_AddStatus("petrify", sLv, dty, 0, mChar.ActorNr);
                    mChar.sp += 1;
                }
            }   
        }
        yield return new WaitForSeconds(0.2f);           
        if (mChar.actionState != "attack" || mChar.myCommand != "gorgonShot") yield break;
        mChar.moveSpeed = 0;
        //act after turn
        yield return new WaitForSeconds(0.2f);
        // The action resets to standby only if it is still this skill, so a newer action is never
        // overwritten.
        if (mChar.actionState == "attack" && mChar.myCommand == "gorgonShot") {
            mChar.moveSpeed = 0;
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            // On remote copies, the networked position and direction targets are set to where the
            // action left the character.
            if (!mChar.isMine) {
                mChar.nPosition = mTransform.position;
                mChar.oPosition = mTransform.position;
                mChar.nDirection = mTransform.forward;
            }        
        }     
    }

    /// <summary>
    /// Same flow as the gorgon shot, with a shorter timeout base of 30 and a gil cost paid when
    /// cast.
    /// </summary>
    public virtual IEnumerator RPC_gilShot(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return gilShot_3(mPos, tDir, tID, sLv); }

    IEnumerator gilShot_3(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
        GameObject eTarget= (PhotonClient.ActorNrList[tID] as GameObject);
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "gilShot";
        mChar.addTimeOut("gilShot", mChar.agiAdjust(30));
        mTransform.position = mPos;
        mTransform.LookAt(mPos + Math.vFlat(tDir));
        PlayAnimation("gilShot", 0.2f);
        animation.wrapMode = WrapMode.ClampForever;
        mChar.vMovement = mTransform.forward;
        mChar.moveSpeed = 0;
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            if (mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (mChar.mOriginalLayer - 7))))
                if (Random.Range(0, 2) == 0) {
                    if (!gilShot1Voice) gilShot1Voice = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/gilShot1", typeof(AudioClip)) as AudioClip;
                    if (gilShot1Voice) audio.PlayOneShot(gilShot1Voice, mChar.isMine?1f:0.75f);
                    else Debug.LogError("Cannot find gilShot1_vc voice");
                } else {
                    if (!gilShot2Voice) gilShot2Voice = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/gilShot2", typeof(AudioClip)) as AudioClip;
                    if (gilShot2Voice) audio.PlayOneShot(gilShot2Voice, mChar.isMine?1f:0.75f);
                    else Debug.LogError("Cannot find gilShot2 voice");
                }
        // Gil is charged only on the local player's own object. Each of skills 311 to 314 lowers
        // the cost by 20 percent, but only if skill 413 is present.
        if (gameObject == Game.mPlayer) {
            int giladj= 0;
            if (mChar.hasSkill(413)) {
                if (mChar.hasSkill(311)) giladj++;
                if (mChar.hasSkill(312)) giladj++;
                if (mChar.hasSkill(313)) giladj++;
                if (mChar.hasSkill(314)) giladj++;
            }
            // Worked example: sLv 3 with giladj 2 costs ceil(3 * 0.6) = 2, so 10 gil becomes 8.
            // Mathf.Max keeps the balance from going negative, so 1 gil becomes 0.
            int ngil= Mathf.Max(0, PlayerData.Gil - Mathf.CeilToInt(sLv * (1 - 0.2f * giladj)));     
            // igil is the amount actually taken, which can be less than the cost when gil runs
            // short.
            int igil= -(ngil - PlayerData.Gil);
            // The server request (code 254, player UID under key 43 and amount under key 26) is
            // sent only when some gil was actually deducted.
            if (igil > 0) {
                Hashtable ht= new Hashtable();
                ht.Add((byte) 43, PlayerData.UID);
                ht.Add((byte) 26, igil);
                PhotonClient.Connection.OpCustom(254, ht, true);
            }
            PlayerData.Gil= ngil;
        }
        if (!gilShotRingPrefab) gilShotRingPrefab = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/gilShot_ring") as GameObject;
        if (gilShotRingPrefab) mChar.createEffect(gilShotRingPrefab, mTransform.position, mTransform.rotation);
        else Debug.LogError("Cannot find gilShot_ring Effect");           
        yield return new WaitForSeconds(1f); 
        if (mChar.actionState != "attack" || mChar.myCommand != "gilShot") yield break;      
        // The character moves backwards at speed 1 while firing.
        mChar.moveSpeed = -1;
        Vector3 hDir = mPos + Vector3.up;
        Vector3 vDir = tDir - Vector3.up;
        if (eTarget) vDir = eTarget.collider.bounds.center - mPos - Vector3.up;
        Quaternion hRot = Quaternion.FromToRotation(Vector3.forward, vDir);
        if (!gilShotFirePrefab) gilShotFirePrefab = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/gilShot_fire") as GameObject;
        if (gilShotFirePrefab) Instantiate(gilShotFirePrefab, hDir, hRot);
        else Debug.LogError("Cannot find gilShot_fire Effect");
        if (mChar.isMine) {
            //find target for damage
            int projectMask= ~((1 << gameObject.layer) + (1 << 1) + (1 << 2));
            RaycastHit hit = new RaycastHit();
            // Range grows with normal attack level; for example, level 2 gives 16 + 10 = 26 units.
            int range= 16 + 5 * getNormalAttackLv();
            // Raycast returns only the first collider hit, so unlike the gorgon shot this hits one
            // target. The hit effect plays even if hit() later reports no damage.
            if (Physics.Raycast(hDir, vDir, out hit, range, projectMask)) {
                RPC_gilShot_hit(hit.point, mTransform.forward, 0);
                if (PhotonClient.IsInitialized()) ActionEvent("RPC_gilShot_hit", hit.point, mTransform.forward, 0);
                GameObject eTarget2= hit.collider.gameObject;
                // Damage is (0.6 + 0.1*sLv)*atk plus talAdjust of sLv*10, with 20 more if skill
                // 403 is present. For example, sLv 2 and atk 100 give 80 plus talAdjust(20), or
                // talAdjust(40) with skill 403. Knockback is sLv + 1.
                if (mChar.hit(300 + sLv, eTarget2, (int) ((0.6f + 0.1f * sLv) * mChar.atk + mChar.talAdjust(sLv * 10 + (!mChar.hasSkill(403)?0:20))), sLv + 1, 0, Math.vFlat(vDir.normalized)) != 0)
                    mChar.sp += 1;                
            } 
        }                      
        yield return new WaitForSeconds(0.2f);           
        if (mChar.actionState != "attack" || mChar.myCommand != "gilShot") yield break;
        mChar.moveSpeed = 0;
        //act after turn
        yield return new WaitForSeconds(0.1f);
        if (mChar.actionState == "attack" && mChar.myCommand == "gilShot") {
            mChar.moveSpeed = 0;
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            if (!mChar.isMine) {
                mChar.nPosition = mTransform.position;
                mChar.oPosition = mTransform.position;
                mChar.nDirection = mTransform.forward;
            }        
        }     
    }

    /// <summary>
    /// tID is dropped here because the backpack attack does not aim at a target.
    /// </summary>
    public virtual IEnumerator RPC_backpack(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return backpack_4(mPos, tDir, sLv); }

    IEnumerator backpack_4(Vector3 mPos, Vector3 tDir, int sLv) {
        mTransform.position = mPos;
        mTransform.LookAt(mPos + tDir);
        PlayAnimation("backpack", 0f);
        animation.wrapMode = WrapMode.ClampForever;
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "backpack";
        mChar.vMovement = mTransform.forward;
        mChar.moveSpeed = 0;
        mChar.addTimeOut("backpack", mChar.agiAdjust(60));
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            if (mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (mChar.mOriginalLayer - 7))))
                if (Random.Range(0, 2) == 0) {
                    if (!backpack1Voice) backpack1Voice = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/backpack1", typeof(AudioClip)) as AudioClip;
                    if (backpack1Voice) audio.PlayOneShot(backpack1Voice, mChar.isMine?1f:0.75f);
                    else Debug.LogError("Cannot find backpack1_vc voice");
                } else {
                    if (!backpack2Voice) backpack2Voice = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/backpack2", typeof(AudioClip)) as AudioClip;
                    if (backpack2Voice) audio.PlayOneShot(backpack2Voice, mChar.isMine?1f:0.75f);
                    else Debug.LogError("Cannot find backpack2 voice");
                }
        yield return new WaitForSeconds(0.2f); 
        if (mChar.actionState != "attack" || mChar.myCommand != "backpack") yield break;          
        // Every MeshRenderer under the first weapon is hidden during the attack and turned back on
        // at each exit unless the invisible status is active.
        Component[] sComp = mChar.mWep1.GetComponentsInChildren(typeof(MeshRenderer));
        foreach(MeshRenderer mr in sComp) mr.enabled= false; //hide arrow
        // Skill 423 switches to the big bag, which adds one to the radius multiplier and adds
        // quantity-based damage.
        bool isBig= mChar.hasSkill(423);
        if (isBig) {
            if (!bigbagRingPrefab) bigbagRingPrefab= Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/bigbag_ring") as GameObject;
            if (bigbagRingPrefab) mChar.createEffect(bigbagRingPrefab, mTransform.position, mTransform.rotation);
            else Debug.LogError("Cannot find backpack Effect");
        } else {
            if (!backpackRingPrefab) backpackRingPrefab = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/backpack_ring") as GameObject;
            // The normal ring is rotated by Euler(270, 90, 0) relative to the character, while the
            // big bag ring uses the character's rotation unchanged.
            if (backpackRingPrefab) mChar.createEffect(backpackRingPrefab, mTransform.position, mTransform.rotation * Quaternion.Euler(270, 90, 0));
            else Debug.LogError("Cannot find backpack Effect");
        }
        yield return new WaitForSeconds(0.1f);
        if (mChar.actionState == "attack" && mChar.myCommand == "backpack") {
            int countQuantity= 0;
            int countWeight = 0;
            CharacterDataClass cdc = CharacterData.current;
            int i;
            // Slots named "none" are empty. Each filled slot adds its num to the quantity, and its
            // item weight is added once per slot whatever its num is.
            for (i= 0; i < cdc.inventory.Length; i++) {
                if (cdc.inventory[i].name != "none") {
                    countQuantity += cdc.inventory[i].num;
                    ItemClass ict = ItemData.getItemData(cdc.inventory[i].name);
                    if (ict.weight > 0) countWeight += ict.weight;
                    else countWeight = (int) (countWeight + 0.5f);
                }               
            }
            // Three damage pulses, each repeating the area search so targets that move in or out
            // are counted per pulse.
            for(int count= 0; count < 3; count++) {       
                if (mChar.isMine) {
                    // (1<<17) - (1<<8) sets bits 8 to 16. Taking away the caster's layer bit
                    // removes it when that layer is in the range; for example, layer 10 leaves
                    // bits 8, 9 and 11 to 16.
                    int projectMask= ((1 << 17) - (1 << 8)) - (1 << gameObject.layer); //all but ghost, objs and my own layer
                    UnityScript.Lang.Array cTargets= Damage.FindAreaTarget(mTransform.position, (2 + (!isBig?0:1)) * mChar.rangeMod, 3.0f, projectMask);
                    // Worked example: sLv 2, weight 30 and quantity 12 with the big bag give
                    // 0.5*2*30 + 0.25*12 = 33, which is cast to int when passed to hit.
                    float chp= (0.5f * sLv * countWeight) + (!isBig?0:(0.25f * countQuantity));
                    foreach (GameObject co in cTargets) {
                        // Knockback points flat away from the caster and is scaled to 0.3. The hit
                        // effect is placed on the target's bounds nearest a point one unit above
                        // the caster.
                        if (mChar.hit(320 + 2 * sLv, co, (int) chp, sLv * 10, 0, 0.3f * Math.vFlat(co.transform.position - mTransform.position).normalized) != 0) {
                            Vector3 cPos= co.collider.ClosestPointOnBounds(mTransform.position + Vector3.up);
                            RPC_backpack_hit(cPos, mTransform.forward, 0);
                            if (PhotonClient.IsInitialized()) ActionEvent("RPC_backpack_hit", cPos, mTransform.forward, 0);
                        }
                    }                        
                }  
                if (i != 2) yield return new WaitForSeconds(0.2f); 
                // On interruption the weapon renderers are restored before leaving, because the
                // later restore is skipped by yield break.
                if (mChar.actionState != "attack" || mChar.myCommand != "backpack") {
                    if (mChar.getStatus("invisible") == null) {
                        foreach(MeshRenderer mr in sComp) mr.enabled= true; //back arrow
                    }
                    yield break;
                }
            } 
            yield return new WaitForSeconds(0.1f);         
        } 
        if (mChar.getStatus("invisible") == null) {
            foreach(MeshRenderer mr in sComp) mr.enabled= true; //back arrow            
        }
        //act after turn
        if (mChar.actionState == "attack" && mChar.myCommand == "backpack") {
            mChar.moveSpeed = 0;
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            if (!mChar.isMine) {
                mChar.nPosition = mTransform.position;
                mChar.oPosition = mTransform.position;
                mChar.nDirection = mTransform.forward;
            }        
        }     
        if (mChar.getStatus("invisible") == null) {
            foreach(MeshRenderer mr in sComp) mr.enabled= true; //back arrow            
        }              
    }
}
