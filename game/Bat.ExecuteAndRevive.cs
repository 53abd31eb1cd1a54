/*
 * Runs the bat hero's death, revive and on-hit weapon effects as coroutines that all act on the
 * shared mChar character state. Death and revive each set mChar's action fields at once, play an
 * animation and voice, then wait and finish only if actionState still holds the value they set. So
 * a revive that starts during the 3-second death wait stops the death cleanup. weaponDamage waits
 * one frame, then rolls weapon and accessory chances against the hit target.
 */
using UnityEngine;
using System.Collections;
public partial class Bat : MonoBehaviour
{
    /// <summary>
    /// nArray must hold the destination Vector3 at index 0 and the facing direction at index 1. The
    /// early exit keeps a second death call from replaying the sequence.
    /// </summary>
    IEnumerator execute (UnityScript.Lang.Array nArray) 
    {
    	if (mChar.actionState == "dead") yield break;
		
        Vector3 mDestination = (Vector3)nArray[0];
        Vector3 mDirection = (Vector3)nArray[1];

		myTransform.position = mDestination;
		// Looking at destination plus direction turns the bat to face along mDirection from its
		// new position.
		myTransform.LookAt( mDestination + mDirection );
        	
        mChar.hp = 0;
        mChar.actionState = "dead";
        mChar.actionTime = Time.time; 
		mChar.myCommand = "none"; 	    
		mChar.vMovement = Vector3.zero; mChar.moveSpeed = 0; 
	    // Rewind restarts the clip from its first frame, and ClampForever then holds the final
	    // knocked-out pose.
	    animation.Rewind();
	    PlayAnimation("ko", 0);
	    animation.wrapMode = WrapMode.ClampForever;
	    
		// Voices play only if the pvoice preference is not 0, and only for the owner or a
		// teammate. In game types above 4, a character with original layer 8 matches team 1.
		// Teammates hear it at 0.75 volume.
		if(PlayerPrefs.GetInt("pvoice",1) != 0)
		if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer -7))
		{
			// Random.Range with int bounds excludes the upper bound, so this picks 0 or 1 with
			// even odds.
			if(Random.Range(0,2) == 0)	
			{
				// The clip is loaded once and kept in the field for later deaths.
				if(!deadVoice1) deadVoice1 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/dead1",typeof(AudioClip));
				if(deadVoice1) audio.PlayOneShot(deadVoice1, mChar.isMine ? 1 : 0.75f);  
				else Debug.LogError("Cannot find dead1 voice");
			}	
			else	
			{
				if(!deadVoice2) deadVoice2 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/dead2",typeof(AudioClip));
				if(deadVoice2) audio.PlayOneShot(deadVoice2, mChar.isMine ? 1 : 0.75f);  
				else Debug.LogError("Cannot find dead2 voice");
			}
		}	
	    
	        // The death effect is spawned whatever the voice setting.
	        if(!deathEffect) deathEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/deadEffect");
	        if(deathEffect) Instantiate(deathEffect, myTransform.position, myTransform.rotation);
	        else Debug.LogError("Effect deadEffect not found");
        yield return new WaitForSeconds(3.0f);
        // If a revive has changed actionState during the wait, none of this runs. Non-player
        // characters are destroyed, and only the owning player tells the camera.
        if (mChar.actionState == "dead") {
			if(!mChar.isPlayer) Destroy(gameObject);
			else if(mChar.isMine) 
				Camera.main.SendMessage("onDeadPlayer", gameObject );
			yield return null;
		}
    }
    
    IEnumerator revive (UnityScript.Lang.Array nArray) 
    {	Vector3 mDestination = (Vector3)nArray[0];
        Vector3 mDirection = (Vector3)nArray[1];

	    mChar.actionState = "revive";
        mChar.actionTime = Time.time; 
		mChar.myCommand = "none"; 
		mChar.vMovement = Vector3.zero; mChar.moveSpeed = 0; 
  		// Starts a noDamage status on the character while it gets up.
  		mChar.StartCoroutine(mChar.addStatus("noDamage",1,1,0,mChar.ActorNr));	    
	    animation.Play("getUp"); 
	       animation.wrapMode = WrapMode.ClampForever;
		if(PlayerPrefs.GetInt("pvoice",1) != 0)
		if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer -7))
		{
			if(!reviveVoice) reviveVoice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/revive",typeof(AudioClip));
			if(reviveVoice) audio.PlayOneShot(reviveVoice, mChar.isMine ? 1 : 0.75f);  
			else Debug.LogError("Cannot find revive voice");
		}

		yield return new WaitForSeconds(1.0f);
    	// Standby and the ko reset to mko happen only if nothing else changed the state during the
    	// 1-second get-up.
    	if (mChar.actionState == "revive") {
			mChar.actionState = "standby";
    		mChar.actionTime = Time.time; 
			mChar.myCommand = "none"; 	    

			mChar.ko = mChar.mko;
			if(mChar.isPlayer && mChar.isMine) 
				Camera.main.SendMessage("onRevivePlayer", gameObject );
			
			yield return null;
		}
    }
    
    
    /// <summary>
    /// Waits one frame before applying effects, so the target may be gone by then.
    /// </summary>
    IEnumerator weaponDamage (GameObject hitObject) {
		yield return null;
		// Unity's implicit bool check treats a destroyed object as false.
		if(hitObject)
		{
			CharacterControl tmpHit = (CharacterControl) hitObject.GetComponent(typeof(CharacterControl));
			// Targets already at 0 hp get no effects.
			if(tmpHit && tmpHit.hp > 0)
			{
				// These three values gather chance bonuses from weapon and accessory, and each
				// gets one roll after both are checked.
				int tmpLck = 0;
				int LckforHp = 0;
				int LckforMgc = 0;
				string tmpWeapon = mChar.weapon;
						 // Random.Range(0,100) gives 0 to 99, so "< n" is an n percent chance.
						 // Here n comes from mChar.lckAdjust(12).
						 if (tmpWeapon == "w_bat3")
				{
					if (Random.Range(0, 100) < mChar.lckAdjust(12) ) 
					{
						tmpHit.RPC_AddStatus("happy",3,1,0, mChar.ActorNr);
						Camera.main.SendMessage("newGameMessage","WeaponEffect: happy3");
					}
				} else if(tmpWeapon == "w_bat14")
				{
					// This charm applies only to player targets.
					if(tmpHit.isPlayer && Random.Range(0, 100) < mChar.lckAdjust(14)) 
					{
						tmpHit.RPC_AddStatus("charm",1,Damage.getDebuff(3, mChar.cha, tmpHit.cha),mChar.mOriginalLayer, mChar.ActorNr);
						Camera.main.SendMessage("newGameMessage","WeaponEffect: charm1");
					}
				} else if(tmpWeapon == "w_bat15")
				{
					if (Random.Range(0, 100) < mChar.lckAdjust(6) ) 
					{
						tmpHit.RPC_AddStatus("charm",1,Damage.getDebuff(6, mChar.cha, tmpHit.cha),mChar.mOriginalLayer, mChar.ActorNr);
						Camera.main.SendMessage("newGameMessage","WeaponEffect: charm1");
					}
				} else if(tmpWeapon == "w_bat19")
				{
					if (Random.Range(0, 100) < mChar.lckAdjust(3) ) 
					{
						// Weapons w_bat19, w_bat39 and w_bat69 act on the attacker, not on the
						// target.
						mChar.RPC_createEffect("heal1");
						mChar.RPC_AddHeal(1, 300, 0, 0,0,0, mChar.ActorNr);
						Camera.main.SendMessage("newGameMessage","WeaponEffect: heal");
					}
				} else if(tmpWeapon == "w_bat39")
				{
					if (Random.Range(0, 100) < mChar.lckAdjust(12) ) 
					{
						mChar.RPC_AddStatus("illuminate",2,mChar.chaAdjust(12),0, mChar.ActorNr);
						Camera.main.SendMessage("newGameMessage","WeaponEffect: illuminate2");
					}
				} else if(tmpWeapon == "w_bat46") tmpLck += 12;
				else if(tmpWeapon == "w_bat49")
				{
					if (Random.Range(0, 100) < mChar.lckAdjust(6) ) 
					{
						tmpHit.RPC_AddStatus("heavy",2,Damage.getDebuff(15, mChar.cha, tmpHit.cha),0, mChar.ActorNr);
						Camera.main.SendMessage("newGameMessage","WeaponEffect: heavy2!");
					}
				}
				else if(tmpWeapon == "w_bat56") LckforMgc += 12;
				else if(tmpWeapon == "w_bat66") LckforHp += 12;
				else if(tmpWeapon == "w_bat69") 
				{
					if (Random.Range(0, 100) < mChar.lckAdjust(1) ) 
					{
						GameObject tmpEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/revert", typeof(GameObject));
						if(tmpEffect) mChar.createEffect(tmpEffect,transform.position, Quaternion.identity);
						else Debug.LogError("Cannot find revert Effect");
						mChar.RPC_AddHeal(1, mChar.mhp, mChar.mmp,0,mChar.mko,0, mChar.ActorNr);
						Camera.main.SendMessage("newGameMessage","WeaponEffect: Revert!");
					}
				} else if(tmpWeapon == "w_bat79") 
					{if (Random.Range(0, 100) < 13) tmpHit.RPC_AddEffectDamage(1, 666, 0, 0, Vector3.zero, mChar.ActorNr); }
				

				string tmpAcc =mChar.accessory;
				// For example, w_bat46 with c_all46 gives tmpLck 20, which makes one roll against
				// lckAdjust(20).
				if(tmpAcc == "c_all46") tmpLck += 8;
				else if(tmpAcc == "c_all56") LckforMgc += 8;
				else if(tmpAcc == "c_all66") LckforHp += 8;
				if (tmpLck > 0)
				if (Random.Range(0, 100) < mChar.lckAdjust(tmpLck) ) 
				{
					tmpHit.RPC_AddStatus("plague",1,Damage.getDebuff(30, mChar.cha, tmpHit.cha),mChar.mOriginalLayer, mChar.ActorNr);
					Camera.main.SendMessage("newGameMessage","WeaponEffect: plague1");
				}
				if (LckforMgc > 0)
				if (Random.Range(0, 100) < mChar.lckAdjust(LckforMgc) )
				{
					// The drain value is 2% of the attacker's max mp, floored, so an mmp of 250
					// gives 5.
					tmpHit.RPC_AddStatus("mpDrain",2,1, Mathf.FloorToInt(0.02f*mChar.mmp) ,mChar.ActorNr);
					Camera.main.SendMessage("newGameMessage","WeaponEffect: mpDrain2");
				}
				if(LckforHp > 0)	
				if (Random.Range(0, 100) < mChar.lckAdjust(LckforHp) ) {
					tmpHit.RPC_AddStatus("hpDrain",2,1, Mathf.FloorToInt(0.02f*mChar.mhp) ,mChar.ActorNr);
					Camera.main.SendMessage("newGameMessage","WeaponEffect: hpDrain2");
				}
				
			}
			yield return null;

		}
	}    
    
    
    
}
