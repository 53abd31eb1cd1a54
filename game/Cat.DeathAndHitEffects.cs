/*
 * Runs a Cat character's death and revive sequences and the random extras rolled on its normal
 * attack hits. playDieAnim and RevivePlayerDelay each read two Vector3 values from an array, set
 * mChar.actionState, play an animation and an optional voice, then wait. The step after the wait
 * only runs if actionState still holds the value set before it, so any state change during the
 * wait cancels it. onNormalAttackHit waits a frame, then rolls chances from the equipped weapon
 * and accessory to apply statuses, heals or damage through RPC calls.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public partial class Cat : MonoBehaviour
{
	IEnumerator playDieAnim(UnityScript.Lang.Array nArray)
	{
		// Guard so the sequence runs once; a repeat call while already dead does nothing.
		if(mChar.actionState != "dead")
		{
			var target = (Vector3)nArray[0];
			var position = (Vector3)nArray[1];
			transform.position = target;
			// The first array value is where the character is placed, and the second is added to
			// it as the point to face.
			transform.LookAt(target + position);
			mChar.hp = 0;
			mChar.actionState = "dead";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			mChar.vMovement = Vector3.zero;
			mChar.moveSpeed = 0;
			animation.Rewind();
			PlayAnimation("ko",0);
			animation.wrapMode = WrapMode.Once;
			if(PlayerPrefs.GetInt("pvoice",1) != 0)
			{
				// The voice plays for the local player's own character, or for a teammate when the
				// game type is above 4.
				if(mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer-7)
				{
					// With int arguments Range excludes the upper bound, so it returns 0 or 1 and
					// each clip has an even chance.
					if(UnityEngine.Random.Range(0,2) == 0)
					{
						// Clips are loaded on first use and kept in fields, so later deaths skip
						// the Resources lookup.
						if(!deadVoice1)deadVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/dead1",typeof(AudioClip));
						if(deadVoice1) audio.PlayOneShot(deadVoice1,(mChar.isMine)?1.0f:0.75f);
						else Debug.LogError("Cannot find dead1 voice");
					}else{
						if(!deadVoice2)deadVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/dead2",typeof(AudioClip));
						if(deadVoice2) audio.PlayOneShot(deadVoice2,(mChar.isMine)?1.0f:0.75f);
						else Debug.LogError("Cannot find dead2 voice");
					}
				}
			}
			animation.Rewind();
			animation.Play("ko");
			animation.wrapMode = WrapMode.Once;
			Instantiate(deadEffect,transform_0.position,transform_0.rotation);
			yield return new WaitForSeconds(3);
			// After three seconds, only act if nothing has moved the character out of "dead", such
			// as a revive.
			if(mChar.actionState == "dead")
			{
				// Non-player characters are removed; a player's object stays, and only the local
				// player's camera is told.
				if(!mChar.isPlayer) Destroy(gameObject);
				else if(mChar.isMine) Camera.main.SendMessage("onDeadPlayer",gameObject);
				yield return 0;
			}
		}
	}
	IEnumerator RevivePlayerDelay(UnityScript.Lang.Array nArray)
	{
		var target = (Vector3)nArray[0];
		var position = (Vector3)nArray[1];
		mChar.actionState = "revive";
		mChar.actionTime = Time.time;
		mChar.myCommand = "none";
		mChar.vMovement = transform_0.forward;
		mChar.moveSpeed = 0;
		// Gives the reviving character the "noDamage" status through mChar's own coroutine.
		mChar.StartCoroutine_Auto(mChar.addStatus("noDamage",1,1,0,mChar.ActorNr));
		if(PlayerPrefs.GetInt("pvoice",1) != 0)
		{
			if(mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer-7)
			{
				if(!reviveVoice)reviveVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/revive",typeof(AudioClip));
				if(reviveVoice) audio.PlayOneShot(reviveVoice,(mChar.isMine)?1.0f:0.75f);
				else Debug.LogError("Cannot find revive voice");
			}
		}
		animation.Play("getUp");
		animation.wrapMode = WrapMode.Once;
		yield return new WaitForSeconds(1);
		// Only finish if still reviving after the one-second get-up animation.
		if(mChar.actionState == "revive"){
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			// Restores ko to its maximum, mko.
			mChar.ko = mChar.mko;
			if(mChar.isPlayer && mChar.isMine) Camera.main.SendMessage("onRevivePlayer",gameObject);
			yield return 0;
		}
	}
	public IEnumerator onNormalAttackHit(GameObject hitObject)
	{
		// Waits one frame before checking the hit object, which may be destroyed by then.
		yield return 0;
		if(hitObject){
			var target = (CharacterControl)hitObject.GetComponent(typeof(CharacterControl));
			if(target) 
			{
				// Extras only roll against a living target.
				if(target.hp > 0)
       			{
       				// These counters add weapon and accessory chances for shared effects so each
       				// effect rolls once; w_cat46 plus c_all46 gives plagueLuck 20 and one roll
       				// against lckAdjust(20).
       				int plagueLuck = 0;
       				int hpLuck = 0;
       				int mpLuck = 0;
					var weapon = mChar.weapon;
					if(weapon == "w_cat3")
					{
						//Happy
	            		if(UnityEngine.Random.Range(0,100) < mChar.lckAdjust(12))
						{
							//RPC
							target.RPC_AddStatus("happy",3,1,0,mChar.ActorNr);
							Camera.main.SendMessage("newGameMessage","WeaponEffect: happy3");
						}
					}
					else if(weapon == "w_cat14")
					{
						//charm
						if(target.isPlayer && UnityEngine.Random.Range(0,100) < mChar.lckAdjust(14))
						{
							//RPC
							target.RPC_AddStatus("charm",1,Damage.getDebuff(3,mChar.cha,target.cha),mChar.mOriginalLayer,mChar.ActorNr);
							Camera.main.SendMessage("newGameMessage","WeaponEffect: charm1");
						}
					}
					else if(weapon == "w_cat15")
					{
						//paralysis
						if((target.actionState == "standby" || target.actionState == "run") && UnityEngine.Random.Range(0,100) < mChar.lckAdjust(6))
						{
							//RPC
							target.RPC_AddStatus("paralysis",1,Damage.getDebuff(3,mChar.cha,target.cha),0,mChar.ActorNr);
							Camera.main.SendMessage("newGameMessage","WeaponEffect: paralysis1");
						}
					}
					else if(weapon == "w_cat19")
					{
						//Heal
						if(UnityEngine.Random.Range(0,100) < mChar.lckAdjust(3))
						{
							//RPC
							mChar.RPC_createEffect("heal1");
							mChar.RPC_AddHeal(1,300,0,0,0,0,mChar.ActorNr);
							Camera.main.SendMessage("newGameMessage","WeaponEffect: heal");
						}
					}
					else if(weapon == "w_cat39")
					{
						//lckup
						if(UnityEngine.Random.Range(0,100) < mChar.lckAdjust(12))
						{
							//RPC
							mChar.RPC_AddStatus("lckUp",2,mChar.chaAdjust(12),20,mChar.ActorNr);
							Camera.main.SendMessage("newGameMessage","WeaponEffect: +20 lck");
						}
					}
					else if(weapon == "w_cat46")
					{
						//plague
						plagueLuck += 12;
					}
					else if(weapon == "w_cat49")
					{
						//heavy
						if(UnityEngine.Random.Range(0,100) < mChar.lckAdjust(6))
						{
							//RPC
							target.RPC_AddStatus("heavy",2,Damage.getDebuff(15,mChar.cha,target.cha),0,mChar.ActorNr);
							Camera.main.SendMessage("newGameMessage","WeaponEffect: heavy2!");
						}
					}
					else if(weapon == "w_cat56")
					{
						//MP Drain
						mpLuck += 12;
					}
					else if(weapon == "w_cat66")
					{
						//HP Drain
						hpLuck += 12;
					}
					else if(weapon == "w_cat69")
					{
						//Revert Wand1
						if(UnityEngine.Random.Range(0,100) < mChar.lckAdjust(1))
						{
							var ef = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/revert",typeof(GameObject));
							if(ef) mChar.createEffect(ef,transform.position,Quaternion.identity);
							else Debug.LogError("Cannot find revert Effect");
							// Restores hp, mp and ko to their maximums on the attacker.
							mChar.RPC_AddHeal(1,mChar.mhp,mChar.mmp,0,mChar.mko,0,mChar.ActorNr);
							Camera.main.SendMessage("newGameMessage","WeaponEffect: Revert!");
						}
					}
					else if(weapon == "w_cat79")
					{
						//death
						if(UnityEngine.Random.Range(0,100) < 13)
							target.RPC_AddEffectDamage(1,666,0,0,Vector3.zero,mChar.ActorNr);
					}
					
					var accessory = mChar.accessory;
					if(accessory == "c_all46") plagueLuck += 8;
					else if(accessory == "c_all56") mpLuck += 8;
					else if(accessory == "c_all66") hpLuck += 8;
					
					// Plague, mp drain and hp drain are rolled separately, so one hit can trigger
					// several.
					if(plagueLuck > 0)
					{
						if(UnityEngine.Random.Range(0,100) < mChar.lckAdjust(plagueLuck))
						{
							//plague
							target.RPC_AddStatus("plague",1,Damage.getDebuff(30,mChar.cha,target.cha),mChar.mOriginalLayer,mChar.ActorNr);
							Camera.main.SendMessage("newGameMessage","WeaponEffect: plague1");
						}
					}
					if(mpLuck > 0)
					{
						if(UnityEngine.Random.Range(0,100) < mChar.lckAdjust(mpLuck))
						{
							//RPC
							target.RPC_AddStatus("mpDrain",2,1,Mathf.FloorToInt((0.02f*mChar.mmp)),mChar.ActorNr);
							Camera.main.SendMessage("newGameMessage","WeaponEffect: mpDrain2");
						}
					}
					if(hpLuck > 0)
					{
						if(UnityEngine.Random.Range(0,100) < mChar.lckAdjust(hpLuck))
						{
							//RPC
							target.RPC_AddStatus("hpDrain",2,1,Mathf.FloorToInt((0.02f*mChar.mhp)),mChar.ActorNr);
							Camera.main.SendMessage("newGameMessage","WeaponEffect: hpDrain2");
						}
					}
				}
			}
			yield return 0;
		}
	}
}
