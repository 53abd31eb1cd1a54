/*
 * Runs a hero's attack and summon commands as timed coroutines that share the actionState,
 * actionTime and myCommand fields on characterControl. Each routine claims those fields, then
 * waits in steps, and after each wait goes on only if the same state and command are still set.
 * Any other action that overwrites them ends the routine early. A routine that completes sets the
 * character back to "standby" and records its position. Projectiles and summon skills are fired
 * only on the owning client and then sent to other clients through ActionEvent, while sounds and
 * effects are loaded once into cached fields.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Monkey : MonoBehaviour
{	
	public IEnumerator nAttack1(Vector3 mPos, Vector3 tDir, int tID)
	{
		// Reads the idle time before actionTime is overwritten below, so this must stay first. The
		// charge level starts at 1 and gains one step past each of 3, 6 and 9 seconds, up to 4.
		// For example, 7 seconds idle gives 3.
		float time = Time.time - characterControl.actionTime;
		int spatk = 1;
		if(time>3f)spatk++;
		if(time>6f)spatk++;
		if(time>9f)spatk++;
		
		
		// Voices play only when the "pvoice" preference is nonzero (it defaults to on), the game
		// type is above 4, and the team matches the character's original layer minus 7.
		if(PlayerPrefs.GetInt("pvoice",1)!=0 && Game.mGameType>4 && Game.mTeam == (characterControl.mOriginalLayer-7))
		{
			// Level 1 plays the first voice, levels 2 and 3 share the second, and level 4 plays
			// the third.
			int one = spatk;
			if(one==1)
			{
				if(!sAttack1Voice) sAttack1Voice = Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/sAttack1", typeof(AudioClip)) as AudioClip;
				// Plays at full volume for the owning client's own character and at 0.75 for
				// anyone else's.
				if(sAttack1Voice) audio.PlayOneShot(sAttack1Voice, characterControl.isMine?1.0f:0.75f);
				else Debug.LogError("Cannot find sAttack1 voice");
			}
			else if(one==2||one==3)
			{
				if(!sAttack2Voice) sAttack2Voice = Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/sAttack2", typeof(AudioClip)) as AudioClip;
				if(sAttack2Voice) audio.PlayOneShot(sAttack2Voice, characterControl.isMine?1.0f:0.75f);
				else Debug.LogError("Cannot find sAttack2 voice");
			}
			else if(one==4)
			{
				if(!sAttack3Voice) sAttack3Voice = Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/sAttack3", typeof(AudioClip)) as AudioClip;
				if(sAttack3Voice) audio.PlayOneShot(sAttack3Voice, characterControl.isMine?1.0f:0.75f);
				else Debug.LogError("Cannot find sAttack3 voice");
			}
		}
		
		
		// Claiming these three fields is what the later checks test. Any action that changes them
		// cancels the rest of this routine.
		characterControl.actionState = "attack";
		characterControl.actionTime = Time.time;
		characterControl.myCommand = "pAttack";

		characterControl.addTimeOut ("nAttack", 1f);
		
		myTransform.position = mPos;
		myTransform.LookAt(mPos+ Math.vFlat(tDir));
		characterControl.vMovement = myTransform.forward;
		characterControl.moveSpeed = 0f;
		
		// The armor only exists after fireAvatar has created it, so this animation is skipped
		// otherwise.
		if(mPhoenixArmor)
		{
			mPhoenixArmor.animation.Rewind();
			mPhoenixArmor.animation.Play("nAttack");
			mPhoenixArmor.animation.wrapMode = WrapMode.Once;
		}
		
		if(characterControl.isMine || Game.mGameType>4)
		{
			if(!audioClip_0) audioClip_0 = Resources.Load("GameAssets/Characters/Heroes/Monkey/Sounds/nAttack1", typeof(AudioClip)) as AudioClip;
			if(audioClip_0) audio.PlayOneShot(audioClip_0);
			else Debug.Log("Cannot find nAttack1_fx");
		}

		yield return new WaitForSeconds(0.4f);

		// Runs only if nothing else has changed the state during the 0.4 second windup.
		if(characterControl.actionState=="attack" && characterControl.myCommand=="pAttack")
		{
			if(characterControl.isMine)
			{
				// The spawn point is offset 0.2 right, 1.5 up and 1.5 forward in local space. The
				// same offset is taken off the direction, so pos + dir still equals mPos + tDir,
				// the same aim point as the input.
				Vector3 pos = mPos+ myTransform.TransformDirection(0.2f,1.5f,1.5f);
				Vector3 dir = tDir-myTransform.TransformDirection(0.2f,1.5f,1.5f);
				// Fires locally with the charge level, then broadcasts with the level added to the
				// event name, for example "RPC_fireBall_fire3".
				RPC_fireBall_fire(pos, dir, tID, spatk);
				
				if(PhotonClient.IsInitialized())
					ActionEvent("RPC_fireBall_fire"+spatk, pos, dir, tID);
			}
			
			// The ring effect is shown on every client, not only on the owner's.
			if(!pAttack_ring) pAttack_ring = Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/pAttack_ring", typeof(GameObject)) as GameObject;
			if(pAttack_ring) characterControl.createEffect(pAttack_ring, myTransform.position, myTransform.rotation);
			else Debug.LogError("Cannot find pAttack_ring Effect");
			
			yield return new WaitForSeconds(0.4f);
		}

		if(characterControl.actionState=="attack" && characterControl.myCommand=="pAttack")
		{
			// FireRune and the reset to standby happen only if this routine still owns the state
			// after both waits.
			FireRune();
			characterControl.actionState = "standby";
			characterControl.actionTime = Time.time;
			characterControl.myCommand = "none";
			characterControl.nPosition = myTransform.position;
		}
	}
	
	public IEnumerator fireAvatar()
	{
		// Runs only if the caller has already set the state to "attack" with command "cast". The
		// routine then replaces that command with its own.
		if(!(characterControl.actionState=="attack" && characterControl.myCommand=="cast"))
			yield break;
		
		characterControl.actionState = "attack";
		characterControl.actionTime = Time.time;
		characterControl.myCommand = "fireAvatar";
		PlayAnimation("cast3", 0.2f);
		animation.wrapMode = WrapMode.Once;
		
		if(PlayerPrefs.GetInt("pvoice",1)!=0 && Game.mGameType>4 && Game.mTeam == (characterControl.mOriginalLayer-7))
		{
			if(!sAttack3Voice) sAttack3Voice = Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/sAttack3", typeof(AudioClip)) as AudioClip;
			if(sAttack3Voice) audio.PlayOneShot(sAttack3Voice, characterControl.isMine?1.0f:0.75f);
			else Debug.LogError("Cannot find sAttack3 voice");
		}
		
		yield return new WaitForSeconds(0.3f);

		if(characterControl.actionState=="attack" && characterControl.myCommand=="fireAvatar")
		{
			Instantiate(castEffect_fire, myTransform.position + myTransform.TransformDirection(0f,1f,1f), myTransform.rotation);

			// Any current summon is told to unsummon and the reference is cleared before the armor
			// is created.
			if(summonObject)summonObject.SendMessage("unsummon");
			summonObject=null;
			
			yield return new WaitForSeconds(0.4f);
		}
	
		if(characterControl.actionState=="attack" && characterControl.myCommand=="fireAvatar")
		{

			if(characterControl.isMine)
				characterControl.RPC_AddStatus("fireAvatar", 5, characterControl.chaAdjust(120), 0, characterControl.ActorNr);
			
			if(!phoenixArmorPrefab) phoenixArmorPrefab = Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/phoenixArmor", typeof(GameObject)) as GameObject;
			if(phoenixArmorPrefab)
			{
				// Any earlier armor is destroyed first, so only one copy stays parented to the
				// character. Zero local position and rotation make it follow the body exactly.
				if(mPhoenixArmor)Destroy(mPhoenixArmor);
				mPhoenixArmor = Instantiate(phoenixArmorPrefab, myTransform.position, myTransform.rotation)as GameObject;
				if(mPhoenixArmor)
				{
					mPhoenixArmor.name = "phoenixArmor";
					mPhoenixArmor.transform.parent = myTransform;
					mPhoenixArmor.transform.localPosition = Vector3.zero;
					mPhoenixArmor.transform.localRotation = Quaternion.identity;
					mPhoenixArmor.animation.Play("summon");
					
					if(!phoenixArmorCreateEffect) phoenixArmorCreateEffect = Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/phoenixArmor_create", typeof(GameObject)) as GameObject;
					if(phoenixArmorCreateEffect) characterControl.createEffect(phoenixArmorCreateEffect, myTransform.position, myTransform.rotation);
					else Debug.LogError("Cannot find phoenixArmor_create Effect");
				}
			}
			else Debug.LogError("Cannot find phoenixArmor Effect");

				
			if(!phoenixArmorCreateEffect) phoenixArmorCreateEffect = Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/phoenixArmor_create", typeof(GameObject)) as GameObject;
			if(phoenixArmorCreateEffect) characterControl.createEffect(phoenixArmorCreateEffect, myTransform.position, myTransform.rotation);
			else Debug.LogError("Cannot find phoenixArmor_create Effect");
			
			// The camera blur is applied only when this character is the local player's object.
			if(gameObject == Game.mPlayer)
			{
				CameraEffect cf = Camera.main.gameObject.GetComponent(typeof(CameraEffect)) as CameraEffect;
				cf.AddMotionBlur(4,4,6,new Vector4(0.5f,0.5f,0f,0f), "burstMask", new Vector4(0f,0.1f,0.2f,0.4f));
			}

			yield return new WaitForSeconds(0.8f);
		}

		if(characterControl.actionState=="attack" && characterControl.myCommand=="fireAvatar")
		{
			FireRune();
			characterControl.actionState = "standby";
			characterControl.actionTime = Time.time;
			characterControl.myCommand = "none";
			characterControl.nPosition = myTransform.position;
		}	
	}
	
	/// <summary>
	/// sLv is passed on as the fireball level and is not worked out from idle time as it is in
	/// nAttack1.
	/// </summary>
	public IEnumerator fireBall(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		characterControl.actionState = "attack";
		characterControl.actionTime = Time.time;
		characterControl.myCommand = "fireKeep";
		
		myTransform.position = mPos;
		myTransform.LookAt(mPos+ Math.vFlat(tDir));
		
		PlayAnimation("cast3", 0.2f);
		animation.wrapMode = WrapMode.Once;
		characterControl.vMovement = myTransform.forward;
		characterControl.moveSpeed = 0f;

		yield return new WaitForSeconds(0.3f);
		
		if(characterControl.actionState=="attack" && characterControl.myCommand=="fireKeep")
		{
			Instantiate(castEffect_fire, myTransform.position + myTransform.TransformDirection(0f,1f,1f), myTransform.rotation);
			
			yield return new WaitForSeconds(0.1f);
		}
		
		if(characterControl.actionState=="attack" && characterControl.myCommand=="fireKeep")
		{
			if(characterControl.isMine)
			{
				// The offset is 1 up and 1 forward. pos + dir equals mPos + tDir, unless a target
				// is found below.
				Vector3 pos = mPos+ myTransform.TransformDirection(0f,1f,1f);
				Vector3 dir = tDir-myTransform.TransformDirection(0f,1f,1f);
				
				// If there is a target actor, the aim changes to that actor's collider centre.
				// Here pos + dir equals bounds.center. If the actor number does not resolve to an
				// object, the aim from tDir is kept.
				if(tID!=0)
				{
					GameObject o = PhotonClient.ActorNrList[tID] as GameObject;
					if(o)dir = (o.collider.bounds.center - mPos - myTransform.TransformDirection(0f,1f,1f));
				}
				RPC_fireBall_fire(pos, dir, tID, sLv);
				
				if(PhotonClient.IsInitialized())
					ActionEvent("RPC_fireBall_fire"+sLv, pos, dir, tID);
			}
				
			// This last wait and the reset below only happen if the cast was not interrupted.
			yield return new WaitForSeconds(0.4f);
		}
		
		if(characterControl.actionState=="attack" && characterControl.myCommand=="fireKeep")
		{
			FireRune();
			characterControl.actionState = "standby";
			characterControl.actionTime = Time.time;
			characterControl.myCommand = "none";
			characterControl.nPosition = myTransform.position;	
		}	
	}
	
	public IEnumerator instantBlaze(Vector3 mPos, Vector3 tDir, int tID)
	{
		characterControl.actionState = "attack";
		characterControl.actionTime = Time.time;
		characterControl.myCommand = "instantBlaze";
		// The timeout length is passed through agiAdjust, so the "instantBlaze" cooldown depends
		// on that scaling of 30.
		characterControl.addTimeOut("instantBlaze", characterControl.agiAdjust(30f));
		
		myTransform.position = mPos;
		myTransform.LookAt(mPos+ Math.vFlat(tDir));
		animation.Rewind();
		PlayAnimation("summonAttack", 0.2f);
		animation.wrapMode = WrapMode.Once;
		characterControl.vMovement = myTransform.forward;
		characterControl.moveSpeed = 0f;
		
		yield return new WaitForSeconds(0.3f);

		if(!(characterControl.actionState=="attack" && characterControl.myCommand=="instantBlaze"))
			yield break;

		// Only the owner drives the summon, and only when a summon exists. Other clients get the
		// skill through the broadcast below.
		if(characterControl.isMine && summonObject)
		{
			CharacterControl avatar = summonObject.GetComponent(typeof(CharacterControl)) as CharacterControl;
			
			// The summon must be of type "Phoenix4". The skill also needs it alive and in the
			// standby, run or attack state, and any other case shows a message instead.
			if(avatar.Type!="Phoenix4")
			{
				Camera.main.SendMessage("newGameMessage", "Instant Blaze can only be used with Phoenix4");
			}
			else if(avatar.hp>0 && (avatar.actionState=="standby" || avatar.actionState=="run" || avatar.actionState=="attack"))
			{
				Phoenix phoenix = summonObject.GetComponent(typeof(Phoenix)) as Phoenix;
				Vector3 dir = summonObject.transform.forward;
				if(tID!=0)
				{
					GameObject o = PhotonClient.ActorNrList[tID] as GameObject;
					// The direction to the target is flattened and normalized from the summon's
					// position. Without a valid target it stays the summon's forward vector.
					if(o)dir = Math.vFlat(o.transform.position - summonObject.transform.position).normalized;
				}
				
				// Starts the phoenix's coroutine locally, then broadcasts the same call with the
				// same position and direction.
				phoenix.StartCoroutine(phoenix.RPC_instantBlaze(summonObject.transform.position, dir, 0));
				phoenix.ActionEvent("RPC_instantBlaze", summonObject.transform.position, dir, 0);
			}
			else
			{
				Camera.main.SendMessage("newGameMessage", "Phoenix is not ready");
			}
		}
		
		yield return new WaitForSeconds(0.3f);
		
		// This routine does not call FireRune. It only returns to standby.
		if(characterControl.actionState=="attack" && characterControl.myCommand=="instantBlaze")
		{
			characterControl.actionState = "standby";
			characterControl.actionTime = Time.time;
			characterControl.myCommand = "none";
			characterControl.nPosition = myTransform.position;
		}
	}
	
	public IEnumerator earthGuard(Vector3 mPos, Vector3 tDir, int tID)
	{
		characterControl.actionState = "attack";
		characterControl.actionTime = Time.time;
		characterControl.myCommand = "earthGuard";
		// Same cooldown pattern as instantBlaze, with a base value of 60 passed through agiAdjust.
		characterControl.addTimeOut("earthGuard", characterControl.agiAdjust(60f));
		
		myTransform.position = mPos;
		myTransform.LookAt(mPos+ Math.vFlat(tDir));
		animation.Rewind();
		PlayAnimation("summonAttack", 0.2f);
		animation.wrapMode = WrapMode.Once;
		characterControl.vMovement = myTransform.forward;
		characterControl.moveSpeed = 0f;

		if(PlayerPrefs.GetInt("pvoice",1)!=0 && Game.mGameType>4 && Game.mTeam == (characterControl.mOriginalLayer-7))
		{
			if(!summonDefenseVoice) summonDefenseVoice = Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/summonDefense", typeof(AudioClip)) as AudioClip;
			if(summonDefenseVoice) audio.PlayOneShot(summonDefenseVoice, characterControl.isMine?1.0f:0.75f);
			else Debug.LogError("Cannot find summonDefense voice");
		}
		
		yield return new WaitForSeconds(0.3f);

		if(!(characterControl.actionState=="attack" && characterControl.myCommand=="earthGuard"))
			yield break;

		if(characterControl.isMine && summonObject)
		{
			CharacterControl avatar = summonObject.GetComponent(typeof(CharacterControl)) as CharacterControl;
			
			// The else branches belong to the inner if. If the summon has no CharacterControl, no
			// message is shown and the guard does not start.
			if(avatar)if(avatar.Type!="Gadina4")
			{
				Camera.main.SendMessage("newGameMessage", "Earth Guard can only be used with Gadina4");
			}
			else if( avatar.hp>0 && (avatar.actionState=="standby" || avatar.actionState=="run" || avatar.actionState=="attack") )
			{
				Vector3 dir = summonObject.transform.forward;
				
				if(tID!=0)
				{
					GameObject o = PhotonClient.ActorNrList[tID] as GameObject;
					if(o)
					{
						dir = Math.vFlat(o.transform.position - summonObject.transform.position).normalized;
						CharacterControl cc = o.GetComponent(typeof(CharacterControl)) as CharacterControl;
						// Before the guard starts, the target takes RPC_AddDamage with a value of
						// 1000, credited to the summon's actor number.
						if(cc)cc.RPC_AddDamage(-1,0,0,1000,Vector3.zero,avatar.ActorNr);
					}
				}
				
				Gadina gadina = summonObject.GetComponent(typeof(Gadina)) as Gadina;
				// Starts the guard locally on the Gadina component, then broadcasts it to other
				// clients.
				gadina.StartCoroutine(gadina.RPC_earthGuard(summonObject.transform.position, dir, 0));
				gadina.ActionEvent("RPC_earthGuard", summonObject.transform.position, dir, 0);
			}
			else
			{
				Camera.main.SendMessage("newGameMessage", "Gadina is not ready");
			}
		}
		
		yield return new WaitForSeconds(0.3f);
		
		// Returns to standby only if no other action took over during the final 0.3 seconds.
		if(characterControl.actionState=="attack" && characterControl.myCommand=="earthGuard")
		{
			characterControl.actionState = "standby";
			characterControl.actionTime = Time.time;
			characterControl.myCommand = "none";
			characterControl.nPosition = myTransform.position;
		}
	}
}
