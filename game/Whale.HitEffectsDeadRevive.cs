/*
 * Applies a Whale character's on-hit weapon and accessory effects, and runs its death and revive
 * sequences. big waits one frame, then, if the struck object still has a CharacterControl with hp
 * above zero, rolls the chance effect tied to mChar.weapon and sums plague, mpDrain and hpDrain
 * chances from both weapon and accessory before rolling each once. deadState and revive read a
 * position and a direction from the array, overwrite mChar's action state, play animation,
 * optional voice and effect, then wait and act only if that state was not changed meanwhile.
 */
using UnityEngine;
using System.Collections;

public partial class Whale : MonoBehaviour
{
	public IEnumerator big (GameObject hitObject){
		// Waiting one frame means the target is checked after that frame; the Unity bool test on
		// hitObject fails if it was destroyed in between.
		yield return null;
		if(hitObject){
			CharacterControl ko = hitObject.GetComponent(typeof(CharacterControl)) as CharacterControl;
			if(ko && ko.hp >0){
				// These accumulate percent chances from weapon and accessory, e.g. w_whl46 plus
				// c_all46 gives ke 12+8=20, passed through lckAdjust and rolled once below.
				int ke=0;
				int kep=0;
				int kemp=0;
				string weapon = mChar.weapon;
		
				if(weapon=="w_whl3"){
					if(Random.Range(0,100)<mChar.lckAdjust(12)){
						ko.RPC_AddStatus("happy",3,1,0,mChar.ActorNr);
						Camera.main.SendMessage("newGameMessage","WeaponEffect: happy3");
					}
				}else if(weapon=="w_whl14"){
					if(ko.isPlayer){
						if(Random.Range(0,100)<mChar.lckAdjust(14)){
							ko.RPC_AddStatus("charm",1, Damage.getDebuff(3f, mChar.cha,ko.cha),mChar.mOriginalLayer, mChar.ActorNr);
							Camera.main.SendMessage("newGameMessage","WeaponEffect: charm1");
						}
					}
				}else if(weapon=="w_whl15"){
					if(Random.Range(0,100)<mChar.lckAdjust(6)){
						ko.RPC_AddStatus("defDown",1, Damage.getDebuff(12f, mChar.cha,ko.cha),10, mChar.ActorNr);
						Camera.main.SendMessage("newGameMessage","WeaponEffect: defDown -10");
					}
				}else if(weapon=="w_whl19"){
					if(Random.Range(0,100)<mChar.lckAdjust(3)){
						mChar.RPC_createEffect("heal1");
						mChar.RPC_AddHeal(1,300,0,0,0,0, mChar.ActorNr);
						Camera.main.SendMessage("newGameMessage","WeaponEffect: heal");
					}
				}else if(weapon=="w_whl39"){
					if(Random.Range(0,100)<mChar.lckAdjust(12)){
						mChar.RPC_AddStatus("bubbleShield",2, mChar.chaAdjust(12), mChar.talAdjust(40), mChar.ActorNr);
						Camera.main.SendMessage("newGameMessage","WeaponEffect: bubbleShield2");
					}
				
				}else if(weapon=="w_whl46"){
					ke=ke+12;
					
				}else if(weapon=="w_whl49"){
					if(Random.Range(0,100)<mChar.lckAdjust(6)){
						ko.RPC_AddStatus("heavy",2, Damage.getDebuff(15f, mChar.cha,ko.cha),0, mChar.ActorNr);
						Camera.main.SendMessage("newGameMessage","WeaponEffect: heavy2!");
					}
				
				}else if(weapon=="w_whl56"){
					kep=kep+12;
				
				}else if(weapon=="w_whl66"){
					kemp=kemp+12;
				
				}else if(weapon=="w_whl69"){
					// A 1 percent luck-adjusted chance; the effect is loaded from the Sheep hero's
					// asset folder, not Whale's.
					if(Random.Range(0,100)<mChar.lckAdjust(1)){
						GameObject revertEffect = Resources.Load("GameAssets/Characters/Heroes/"+ "Sheep" + "/Effects/revert",typeof(GameObject)) as GameObject;
						if(revertEffect){
							mChar.createEffect(revertEffect,transform.position,Quaternion.identity);
							
						}else{
							Debug.LogError("Cannot find revert Effect");
						}
						// Passes the caster's own maximum values mhp, mmp and mko to the heal
						// call.
						mChar.RPC_AddHeal(1,mChar.mhp,mChar.mmp,0,mChar.mko,0, mChar.ActorNr);
						Camera.main.SendMessage("newGameMessage","WeaponEffect: Revert!");
					}
				}else if(weapon=="w_whl79"){
					// This chance is a flat 13 in 100 with no lckAdjust, unlike the other
					// branches.
					if(Random.Range(0,100)<13){
						ko.RPC_AddEffectDamage(1,666,0,0,Vector3.zero, mChar.ActorNr);
					}
					

				}
				string acce = mChar.accessory;
		
				if(acce=="c_all46"){
					ke=ke+8;
					
				}else if(acce=="c_all56"){
					kep=kep+8;
				
				}else if(acce=="c_all66"){
					kemp=kemp+8;
				}
				if(ke>0){
					if(Random.Range(0,100)<mChar.lckAdjust(ke)){
						ko.RPC_AddStatus("plague", 1, Damage.getDebuff(30f, mChar.cha,ko.cha), mChar.mOriginalLayer, mChar.ActorNr);
						Camera.main.SendMessage("newGameMessage","WeaponEffect: plague1");
					}
				}
				if(kep>0){
					if(Random.Range(0,100)<mChar.lckAdjust(kep)){
						// The amount is 2 percent of the caster's mmp, floored, e.g. mmp 450 gives
						// 9.
						ko.RPC_AddStatus("mpDrain",2,1,Mathf.FloorToInt(0.02f*mChar.mmp), mChar.ActorNr);
						Camera.main.SendMessage("newGameMessage","WeaponEffect: mpDrain2");
					
					}
				}
				if(kemp>0){
					if(Random.Range(0,100)<mChar.lckAdjust(kemp)){
						// Same as above but from mhp; note kemp feeds hpDrain while kep feeds
						// mpDrain.
						ko.RPC_AddStatus("hpDrain",2,1,Mathf.FloorToInt(0.02f*mChar.mhp), mChar.ActorNr);
						Camera.main.SendMessage("newGameMessage","WeaponEffect: hpDrain2");
					}
				}
				
			}
		}
	}
	public IEnumerator deadState(UnityScript.Lang.Array nArray){
		// If the character is already dead the whole sequence is skipped, so repeated calls do not
		// replay it.
		if(mChar.actionState!="dead"){
			
			Vector3 p = (Vector3)nArray[0];
			Vector3 q = (Vector3)nArray[1];
			transform.position=p;
			
			// Faces along direction q from position p.
			transform.LookAt(p+q);

			mChar.hp=0;
			mChar.actionState="dead";
			mChar.actionTime=Time.time;
			mChar.myCommand="none";
			mChar.vMovement=Vector3.zero;
			mChar.moveSpeed=0f;
			animation.Rewind();
			PlayAnimation("ko",0f);
			
			animation.wrapMode = WrapMode.Once;
			
			if(PlayerPrefs.GetInt("pvoice",1)!=0){
				// Voice plays for the local character, or when mGameType is above 4 for a
				// character whose mOriginalLayer minus 7 matches Game.mTeam; others hear it at
				// 0.75 volume.
				if(mChar.isMine || (Game.mGameType>4&& Game.mTeam==mChar.mOriginalLayer-7)){
					int r = Random.Range(0,2);
					if(r==0){
						// Clips and effects are loaded once and kept in fields for later deaths.
						if(!dead1Voice) dead1Voice = Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/dead1", typeof(AudioClip)) as AudioClip;
						if(dead1Voice){
							audio.PlayOneShot(dead1Voice,mChar.isMine?1f:0.75f);
						}else{
							Debug.LogError("Cannot find dead1 voice");
						}
					}else{
							
						
						if(!dead2Voice) dead2Voice = Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/dead2", typeof(AudioClip)) as AudioClip;
						if(dead2Voice){
							audio.PlayOneShot(dead2Voice,mChar.isMine?1f:0.75f);
						}else{
							Debug.LogError("Cannot find dead2 voice");
						}
	
					}
				}
			}
			if(!deadEffect) deadEffect = Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/deadEffect") as GameObject;
			
			if(deadEffect){
				Instantiate(deadEffect,transform.position,transform.rotation);
				
			}else{
				Debug.LogError("Effect deadEffect not found");
			}		
			
			
			yield return new WaitForSeconds(3);
		
			// A revive during the 3 second wait changes actionState, so the object is then neither
			// destroyed nor reported.
			if(mChar.actionState=="dead"){
				if(!mChar.isPlayer){
					Destroy(gameObject);
				}else{
					if(mChar.isMine){
						Camera.main.SendMessage("onDeadPlayer",gameObject);
					}
				}
			}
		}
	}
	
	public IEnumerator revive(UnityScript.Lang.Array nArray){
		Vector3 p = (Vector3)nArray[0];
		Vector3 q = (Vector3)nArray[1];
		
		
		mChar.actionState="revive";
		mChar.actionTime=Time.time;
		mChar.myCommand="none";
		mChar.vMovement=Vector3.zero;
		mChar.moveSpeed=0f;
		// Starts a noDamage status while the get-up animation plays.
		mChar.StartCoroutine(mChar.addStatus("noDamage",1,1,0,mChar.ActorNr));
		animation.Play("getUp");
		animation.wrapMode = WrapMode.Once;
			
		if(PlayerPrefs.GetInt("pvoice",1)!=0){
			if(mChar.isMine || (Game.mGameType>4&& Game.mTeam==mChar.mOriginalLayer-7)){
				if(!reviveVoice) reviveVoice = Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/revive", typeof(AudioClip)) as AudioClip;
				if(reviveVoice){
					audio.PlayOneShot(reviveVoice,mChar.isMine?1f:0.75f);
				}else{
					Debug.LogError("Cannot find revive voice");
				}
			}
		}
		yield return new WaitForSeconds(1);
		// Only returns to standby if nothing else changed the state in the 1 second wait; ko is
		// refilled to mko.
		if(mChar.actionState=="revive"){
			mChar.actionState="standby";
			mChar.actionTime=Time.time;
			mChar.myCommand="none";
			mChar.ko=mChar.mko;
			if(mChar.isPlayer && mChar.isMine){
				Camera.main.SendMessage("onRevivePlayer",gameObject);
			}
			
		}	
	}
}
