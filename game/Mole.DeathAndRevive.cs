/*
 * Handles the Mole character's death, revival and on-hit weapon effects by changing state on the
 * shared mChar character object. RPC_dead and RPC_revive each read a position and a facing from an
 * array, reset the action state and movement, play an animation and an optional voice, then wait
 * and check actionState again before finishing. A revive that arrives during the death wait
 * therefore cancels the death cleanup. onHit waits one frame, then rolls chance-based statuses for
 * the equipped weapon and adds weapon and accessory bonuses into three more rolls.
 */
using UnityEngine;
using System;
using System.Collections;
using Random = UnityEngine.Random;

public partial class Mole : MonoBehaviour {

    public IEnumerator RPC_dead(UnityScript.Lang.Array nArray)
    {
        // Returns at once if already dead, so a repeated death call does not replay the animation,
        // voice or effect.
        if (mChar.actionState == "dead")
            yield break;
    
        // nArray must hold a Vector3 position at index 0 and a direction at index 1, or the casts
        // fail.
        Vector3 pos = (Vector3)nArray[0];
        Vector3 dir = (Vector3)nArray[1];
 
 
        transform.position = pos;
        transform.LookAt(pos + dir);
        
        mChar.hp = 0;
        mChar.actionState="dead";
        mChar.actionTime=Time.time;
        mChar.myCommand="none";
        mChar.vMovement=Vector3.zero;
        mChar.moveSpeed=0;
        
        // Rewind before Play restarts "ko" from its first frame, and ClampForever holds the last
        // pose until another animation plays.
        animation.Rewind();
        animation.Play("ko");
        animation.wrapMode=WrapMode.ClampForever;
            
        // A voice plays only if the pvoice preference is nonzero (default 1), and only for the
        // owner or, in a game type above None, for a character whose original layer minus 7 equals
        // the local team. Random.Range(0,2) returns 0 or 1, so each clip has an even chance.
        if(PlayerPrefs.GetInt("pvoice",1)!=0)
        if(mChar.isMine||(Game.mGameType>GameType.None&&Game.mTeam==mChar.mOriginalLayer-7))
        if(Random.Range(0,2)==0){
            // Each clip is loaded on first use and cached in its field; the owner hears it at full
            // volume, teammates at 0.75.
            if(!dead1Voice)dead1Voice=Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/dead1",typeof(AudioClip)) as AudioClip;
            if(dead1Voice)audio.PlayOneShot(dead1Voice,mChar.isMine?1.0f:0.75f);else Debug.LogError("Cannot find dead1 voice");
        }else{
            if(!dead2Voice)dead2Voice=Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/dead2",typeof(AudioClip)) as AudioClip;
            if(dead2Voice)audio.PlayOneShot(dead2Voice,mChar.isMine?1.0f:0.75f);else Debug.LogError("Cannot find dead2 voice");
        }    
        Instantiate(deadEffect,transform.position,transform.rotation);
        yield return new WaitForSeconds(3);
        // Still dead after 3 seconds means no revive came. Non-player actors are destroyed, the
        // owner's camera gets onDeadPlayer, and other players' copies stay as they are.
        if(mChar.actionState=="dead"){//if actor is not revived
            if(!mChar.isPlayer)
                Destroy(gameObject);                
            else if(mChar.isMine)
                Camera.main.SendMessage("onDeadPlayer",gameObject);
            yield break;
        }
    }
       
    public IEnumerator RPC_revive(UnityScript.Lang.Array nArray)
    {
        Vector3 pos = (Vector3)nArray[0];
        Vector3 dir = (Vector3)nArray[1];
        
        // Setting "revive" makes a pending RPC_dead check fail at its 3-second mark, so a revived
        // actor is not destroyed.
        mChar.actionState="revive";    
        mChar.actionTime=Time.time;
        mChar.myCommand="none";
        mChar.vMovement=Vector3.zero;
        mChar.moveSpeed=0;
        
        mChar.StartCoroutine(mChar.addStatus("noDamage",1,1,0,mChar.ActorNr));       
        
        if(PlayerPrefs.GetInt("pvoice",1)!=0)
        if(mChar.isMine||(Game.mGameType>GameType.None&&Game.mTeam==mChar.mOriginalLayer-7)){
            if(!reviveVoice)reviveVoice=Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/revive",typeof(AudioClip)) as AudioClip;
            if(reviveVoice)audio.PlayOneShot(reviveVoice,mChar.isMine?1.0f:0.75f);else Debug.LogError("Cannot find revive voice");
        }

        animation.Play("getUp");
        animation.wrapMode=WrapMode.ClampForever;

        // After one second the actor returns to standby and ko is restored to mko, but only if
        // nothing else changed actionState meanwhile.
        yield return new WaitForSeconds(1);
        if(mChar.actionState=="revive"){//if actor is revived
            mChar.actionState="standby"; 
            mChar.actionTime=Time.time;
            mChar.myCommand="none";       
            mChar.ko=mChar.mko;
            if(mChar.isPlayer&&mChar.isMine)
                Camera.main.SendMessage("onRevivePlayer",gameObject);
            yield break;
        }
    }
    
    public IEnumerator onHit(GameObject hitObject){
        // Yielding null delays the hit handling by one frame, so hitObject is checked again
        // afterwards.
        yield return null;    
        if(hitObject){
            CharacterControl target=hitObject.GetComponent(typeof(CharacterControl)) as CharacterControl;
            // A target with no CharacterControl, or with hp at 0 or below, gets no effects.
            if(target&&target.hp>0){
                int fear=0;
                int tal=0;
                int lck=0;
                var weaponName=mChar.weapon;
                var accName=mChar.accessory;
                // Most branches compare Random.Range(0,100), which gives 0 to 99, with
                // lckAdjust(n). If lckAdjust(12) returned 12, rolls 0 to 11 would pass, a 12%
                // chance.
                if(weaponName=="w_mol3"){
                    if(Random.Range(0,100)<mChar.lckAdjust(12)){
                        target.RPC_AddStatus("happy",3,1,0,mChar.ActorNr);
                         Camera.main.SendMessage("newGameMessage","WeaponEffect: happy3");
                    }
                }else if(weaponName=="w_mol14"){
                    // Charm is applied only to player targets.
                    if(target.isPlayer&&Random.Range(0,100)<mChar.lckAdjust(14)){
                        target.RPC_AddStatus("charm",1,Damage.getDebuff(3,mChar.cha,target.cha),mChar.mOriginalLayer,mChar.ActorNr); 
                        Camera.main.SendMessage("newGameMessage","WeaponEffect: charm1");
                   }
                }else if(weaponName=="w_mol15"){
                    if(Random.Range(0,100)<mChar.lckAdjust(6)){
                        // talUp goes on the Mole itself, not on the target.
                        mChar.RPC_AddStatus("talUp",1,mChar.chaAdjust(12),10,mChar.ActorNr);
                        Camera.main.SendMessage("newGameMessage","WeaponEffect: +10 tal!");
                    }
                }else if(weaponName=="w_mol19"){
                    if(Random.Range(0,100)<mChar.lckAdjust(3)){
                        mChar.RPC_createEffect("heal1");
                        mChar.RPC_AddHeal(1,300,0,0,0,0,mChar.ActorNr);
                        Camera.main.SendMessage("newGameMessage","WeaponEffect: heal");
                    }
                }else if(weaponName=="w_mol39"){
                    if(Random.Range(0,100)<mChar.lckAdjust(12)){
                        target.RPC_AddStatus("phantomBane",2,Damage.getDebuff(12,mChar.cha,target.cha),0,mChar.ActorNr);
                        Camera.main.SendMessage("newGameMessage","WeaponEffect: phantomBane2");
                    }
                }else if(weaponName=="w_mol46"){
                    // These weapons roll nothing here and only add to fear, lck or tal for the
                    // shared rolls below.
                    fear+=12;
                }else if(weaponName=="w_mol49"){
                    if(Random.Range(0,100)<mChar.lckAdjust(6)){
                        target.RPC_AddStatus("heavy",2,Damage.getDebuff(15,mChar.cha,target.cha),0,mChar.ActorNr);
                        Camera.main.SendMessage("newGameMessage","WeaponEffect: heavy2!");
                    }           
                }else if(weaponName=="w_mol56"){
                    lck+=12;
                }else if(weaponName=="w_mol66"){
                    tal+=12;
                }else if(weaponName=="w_mol69"){
                    if(Random.Range(0,100)<mChar.lckAdjust(1)){
                        // The revert effect is loaded from the Sheep folder each time this
                        // triggers.
                        GameObject effect=Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/revert",typeof(GameObject)) as GameObject;
                        if(effect)
                            mChar.createEffect(effect,transform.position,Quaternion.identity);
                        else
                            Debug.LogError("Cannot find revert Effect");
                        mChar.RPC_AddHeal(1,mChar.mhp,mChar.mmp,0,mChar.mko,0,mChar.ActorNr);
                        Camera.main.SendMessage("newGameMessage","WeaponEffect: Revert!");
                    }
                }else if(weaponName=="w_mol79"){
                    // Fixed 13% chance (rolls 0 to 12), not adjusted by luck.
                    if(Random.Range(0,100)<13){
                        target.RPC_AddEffectDamage(1,666,0,0,Vector3.zero,mChar.ActorNr);
                    }           
                }
                // The accessory adds 8 to the same counters. For example, w_mol46 with c_all46
                // gives fear 20, then one roll against lckAdjust(20).
                if(accName=="c_all46"){
                    fear+=8;
                }else if(accName=="c_all56"){
                    lck+=8;
                }else if(accName=="c_all66"){
                    tal+=8;
                }
                if(fear>0)
                if(Random.Range(0,100)<mChar.lckAdjust(fear)){
                    target.RPC_AddStatus("plague",1,Damage.getDebuff(30,mChar.cha,target.cha),mChar.mOriginalLayer,mChar.ActorNr);
                    Camera.main.SendMessage("newGameMessage","WeaponEffect: plague1");
                }
                if(lck>0)
                if(Random.Range(0,100)<mChar.lckAdjust(lck)){
                    // The drain amount is 2% of the Mole's max mp, floored: mmp 1000 gives 20, and
                    // mmp 40 gives 0.
                    target.RPC_AddStatus("mpDrain",2,1,Mathf.FloorToInt(0.02f*mChar.mmp),mChar.ActorNr);
                    Camera.main.SendMessage("newGameMessage","WeaponEffect: mpDrain2");
                }
                if(tal>0)
                if(Random.Range(0,100)<mChar.lckAdjust(tal)){
                    // Likewise 2% of the Mole's max hp, floored.
                    target.RPC_AddStatus("hpDrain",2,1,Mathf.FloorToInt(0.02f*mChar.mhp),mChar.ActorNr);
                    Camera.main.SendMessage("newGameMessage","WeaponEffect: hpDrain2");
                }
            }
        }
        
    }
}
