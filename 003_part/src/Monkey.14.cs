using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Monkey : MonoBehaviour
{	
	public IEnumerator nAttack1(Vector3 mPos, Vector3 tDir, int tID)
	{
		// Charge level comes from the time since the last action, from 1 to 4. Each threshold is
		// strictly greater than, so 7 s gives 3 and exactly 3 s still gives 1.
		float time = Time.time - characterControl_0.actionTime;
		int spatk = 1;
		if(time>3f)spatk++;
		if(time>6f)spatk++;
		if(time>9f)spatk++;
		
		
		// The voice plays only when voices are on, the game type is above 4, and the hero is on
		// the local team. Team is the original layer minus 7.
		if(PlayerPrefs.GetInt("pvoice",1)!=0 && Game.mGameType>4 && Game.mTeam == (characterControl_0.mOriginalLayer-7))
		{
			// Level 1 uses the first line, levels 2 and 3 share the second, and level 4 uses the
			// third.
			int one = spatk;
			if(one==1)
			{
				if(!audioClip_30) audioClip_30 = Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/sAttack1", typeof(AudioClip)) as AudioClip;
				if(audioClip_30) audio.PlayOneShot(audioClip_30, characterControl_0.isMine?1.0f:0.75f);
				else Debug.LogError("Cannot find sAttack1 voice");
			}
			else if(one==2||one==3)
			{
				if(!audioClip_31) audioClip_31 = Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/sAttack2", typeof(AudioClip)) as AudioClip;
				if(audioClip_31) audio.PlayOneShot(audioClip_31, characterControl_0.isMine?1.0f:0.75f);
				else Debug.LogError("Cannot find sAttack2 voice");
			}
			else if(one==4)
			{
				if(!audioClip_32) audioClip_32 = Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/sAttack3", typeof(AudioClip)) as AudioClip;
				if(audioClip_32) audio.PlayOneShot(audioClip_32, characterControl_0.isMine?1.0f:0.75f);
				else Debug.LogError("Cannot find sAttack3 voice");
			}
		}
		
		
		characterControl_0.actionState = "attack";
		characterControl_0.actionTime = Time.time;
		characterControl_0.myCommand = "pAttack";

		// Registers the nAttack timeout for 1 second from now.
		characterControl_0.addTimeOut ("nAttack", 1f);
		
		transform_0.position = mPos;
		transform_0.LookAt(mPos+ Math.vFlat(tDir));
		characterControl_0.vMovement = transform_0.forward;
		characterControl_0.moveSpeed = 0f;
		
		// An active phoenix armour repeats the attack animation from its start, so it stays in
		// step with the hero.
		if(mPhoenixArmor)
		{
			mPhoenixArmor.animation.Rewind();
			mPhoenixArmor.animation.Play("nAttack");
			mPhoenixArmor.animation.wrapMode = WrapMode.Once;
		}
		
		// The cast sound plays for the owner, or for everyone in game types above 4.
		if(characterControl_0.isMine || Game.mGameType>4)
		{
			if(!audioClip_0) audioClip_0 = Resources.Load("GameAssets/Characters/Heroes/Monkey/Sounds/nAttack1", typeof(AudioClip)) as AudioClip;
			if(audioClip_0) audio.PlayOneShot(audioClip_0);
			else Debug.Log("Cannot find nAttack1_fx");
		}

		// After every wait the state and command are checked again. If another action has replaced
		// "attack"/"pAttack", this coroutine does nothing more and leaves the hero state alone.
		yield return new WaitForSeconds(0.4f);

		if(characterControl_0.actionState=="attack" && characterControl_0.myCommand=="pAttack")
		{
			// Only the owner creates the fireball. Other clients get it through the action event.
			if(characterControl_0.isMine)
			{
				// The fireball starts at a point offset in the hero's local space. Subtracting the
				// same offset from tDir makes the direction start from that point instead of from
				// mPos.
				Vector3 pos = mPos+ transform_0.TransformDirection(0.2f,1.5f,1.5f);
				Vector3 dir = tDir-transform_0.TransformDirection(0.2f,1.5f,1.5f);
				RPC_fireBall_fire(pos, dir, tID, spatk);
				
				// The event name carries the charge level, so level 3 sends "RPC_fireBall_fire3".
				if(PhotonClient.IsInitialized())
					ActionEvent("RPC_fireBall_fire"+spatk, pos, dir, tID);
			}
			
			if(!pAttack_ring) pAttack_ring = Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/pAttack_ring", typeof(GameObject)) as GameObject;
			if(pAttack_ring) characterControl_0.createEffect(pAttack_ring, transform_0.position, transform_0.rotation);
			else Debug.LogError("Cannot find pAttack_ring Effect");
			
			yield return new WaitForSeconds(0.4f);
		}

		// This resets the hero to standby only if the attack still owns the state. A newer action
		// keeps its own state.
		if(characterControl_0.actionState=="attack" && characterControl_0.myCommand=="pAttack")
		{
			FireRune();
			characterControl_0.actionState = "standby";
			characterControl_0.actionTime = Time.time;
			characterControl_0.myCommand = "none";
			characterControl_0.nPosition = transform_0.position;
		}
	}
	
	public IEnumerator fireAvatar()
	{
		// Fire armour only starts from an attack in the "cast" command. In any other state it
		// returns at once.
		if(!(characterControl_0.actionState=="attack" && characterControl_0.myCommand=="cast"))
			yield break;
		
		characterControl_0.actionState = "attack";
		characterControl_0.actionTime = Time.time;
		characterControl_0.myCommand = "fireAvatar";
		PlayAnimation("cast3", 0.2f);
		animation.wrapMode = WrapMode.Once;
		
		if(PlayerPrefs.GetInt("pvoice",1)!=0 && Game.mGameType>4 && Game.mTeam == (characterControl_0.mOriginalLayer-7))
		{
			if(!audioClip_32) audioClip_32 = Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/sAttack3", typeof(AudioClip)) as AudioClip;
			if(audioClip_32) audio.PlayOneShot(audioClip_32, characterControl_0.isMine?1.0f:0.75f);
			else Debug.LogError("Cannot find sAttack3 voice");
		}
		
		yield return new WaitForSeconds(0.3f);

		if(characterControl_0.actionState=="attack" && characterControl_0.myCommand=="fireAvatar")
		{
			Instantiate(castEffect_fire, transform_0.position + transform_0.TransformDirection(0f,1f,1f), transform_0.rotation);

			// The current summon is dismissed and the reference cleared, because the armour takes
			// its place.
			if(gameObject_0)gameObject_0.SendMessage("unsummon");
			gameObject_0=null;
			
			yield return new WaitForSeconds(0.4f);
		}
	
		if(characterControl_0.actionState=="attack" && characterControl_0.myCommand=="fireAvatar")
		{

			// Only the owner adds the fireAvatar status, so it is applied once.
			if(characterControl_0.isMine)
				characterControl_0.RPC_AddStatus("fireAvatar", 5, characterControl_0.chaAdjust(120), 0, characterControl_0.ActorNr);
			
			if(!gameObject_51) gameObject_51 = Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/phoenixArmor", typeof(GameObject)) as GameObject;
			if(gameObject_51)
			{
				// Any earlier armour is destroyed first, so only one is ever parented to the hero.
				if(mPhoenixArmor)Destroy(mPhoenixArmor);
				mPhoenixArmor = Instantiate(gameObject_51, transform_0.position, transform_0.rotation)as GameObject;
				if(mPhoenixArmor)
				{
					mPhoenixArmor.name = "phoenixArmor";
					// The armour is parented with a zero local offset and rotation, so it follows
					// the hero exactly.
					mPhoenixArmor.transform.parent = transform_0;
					mPhoenixArmor.transform.localPosition = Vector3.zero;
					mPhoenixArmor.transform.localRotation = Quaternion.identity;
					mPhoenixArmor.animation.Play("summon");
					
					if(!gameObject_52) gameObject_52 = Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/phoenixArmor_create", typeof(GameObject)) as GameObject;
					if(gameObject_52) characterControl_0.createEffect(gameObject_52, transform_0.position, transform_0.rotation);
					else Debug.LogError("Cannot find phoenixArmor_create Effect");
				}
			}
			else Debug.LogError("Cannot find phoenixArmor Effect");

				
			if(!gameObject_52) gameObject_52 = Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/phoenixArmor_create", typeof(GameObject)) as GameObject;
			if(gameObject_52) characterControl_0.createEffect(gameObject_52, transform_0.position, transform_0.rotation);
			else Debug.LogError("Cannot find phoenixArmor_create Effect");
			
			// Camera blur is applied only on the local player's own screen.
			if(gameObject == Game.mPlayer)
			{
				CameraEffect cf = Camera.main.gameObject.GetComponent(typeof(CameraEffect)) as CameraEffect;
				cf.AddMotionBlur(4,4,6,new Vector4(0.5f,0.5f,0f,0f), "burstMask", new Vector4(0f,0.1f,0.2f,0.4f));
			}

			yield return new WaitForSeconds(0.8f);
		}

		// Resets to standby only if fireAvatar still owns the state.
		if(characterControl_0.actionState=="attack" && characterControl_0.myCommand=="fireAvatar")
		{
			FireRune();
			characterControl_0.actionState = "standby";
			characterControl_0.actionTime = Time.time;
			characterControl_0.myCommand = "none";
			characterControl_0.nPosition = transform_0.position;
		}	
	}
	
	/// <summary>
	/// Casts one fireball at charge level sLv, under the "fireKeep" command.
	/// </summary>
	public IEnumerator fireBall(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		characterControl_0.actionState = "attack";
		characterControl_0.actionTime = Time.time;
		characterControl_0.myCommand = "fireKeep";
		
		transform_0.position = mPos;
		transform_0.LookAt(mPos+ Math.vFlat(tDir));
		
		PlayAnimation("cast3", 0.2f);
		animation.wrapMode = WrapMode.Once;
		characterControl_0.vMovement = transform_0.forward;
		characterControl_0.moveSpeed = 0f;

		yield return new WaitForSeconds(0.3f);
		
		if(characterControl_0.actionState=="attack" && characterControl_0.myCommand=="fireKeep")
		{
			Instantiate(castEffect_fire, transform_0.position + transform_0.TransformDirection(0f,1f,1f), transform_0.rotation);
			
			yield return new WaitForSeconds(0.1f);
		}
		
		if(characterControl_0.actionState=="attack" && characterControl_0.myCommand=="fireKeep")
		{
			if(characterControl_0.isMine)
			{
				Vector3 pos = mPos+ transform_0.TransformDirection(0f,1f,1f);
				Vector3 dir = tDir-transform_0.TransformDirection(0f,1f,1f);
				
				// A tID of 0 means no target. Otherwise the shot aims at the target's collider
				// centre from the spawn point, if that actor is still listed.
				if(tID!=0)
				{
					GameObject o = PhotonClient.ActorNrList[tID] as GameObject;
					if(o)dir = (o.collider.bounds.center - mPos - transform_0.TransformDirection(0f,1f,1f));
				}
				RPC_fireBall_fire(pos, dir, tID, sLv);
				
				if(PhotonClient.IsInitialized())
					ActionEvent("RPC_fireBall_fire"+sLv, pos, dir, tID);
			}
				
			yield return new WaitForSeconds(0.4f);
		}
		
		if(characterControl_0.actionState=="attack" && characterControl_0.myCommand=="fireKeep")
		{
			// FireRune runs before the state is reset to standby.
			FireRune();
			characterControl_0.actionState = "standby";
			characterControl_0.actionTime = Time.time;
			characterControl_0.myCommand = "none";
			characterControl_0.nPosition = transform_0.position;	
		}	
	}
	
	/// <summary>
	/// Orders the summoned Phoenix to use instantBlaze. Only the owner gives the order.
	/// </summary>
	public IEnumerator instantBlaze(Vector3 mPos, Vector3 tDir, int tID)
	{
		characterControl_0.actionState = "attack";
		characterControl_0.actionTime = Time.time;
		characterControl_0.myCommand = "instantBlaze";
		// The cooldown timeout is 30 seconds, scaled by agiAdjust.
		characterControl_0.addTimeOut("instantBlaze", characterControl_0.agiAdjust(30f));
		
		transform_0.position = mPos;
		transform_0.LookAt(mPos+ Math.vFlat(tDir));
		animation.Rewind();
		PlayAnimation("summonAttack", 0.2f);
		animation.wrapMode = WrapMode.Once;
		characterControl_0.vMovement = transform_0.forward;
		characterControl_0.moveSpeed = 0f;
		
		yield return new WaitForSeconds(0.3f);

		// The order is dropped if another action has taken over during the wind-up.
		if(!(characterControl_0.actionState=="attack" && characterControl_0.myCommand=="instantBlaze"))
			yield break;

		if(characterControl_0.isMine && gameObject_0)
		{
			CharacterControl avatar = gameObject_0.GetComponent(typeof(CharacterControl)) as CharacterControl;
			
			// Only a Phoenix4 summon can take this order. Any other type gets an on-screen message
			// instead.
			if(avatar.Type!="Phoenix4")
			{
				Camera.main.SendMessage("newGameMessage", "Instant Blaze can only be used with Phoenix4");
			}
			else if(avatar.hp>0 && (avatar.actionState=="standby" || avatar.actionState=="run" || avatar.actionState=="attack"))
			{
				Phoenix phoenix = gameObject_0.GetComponent(typeof(Phoenix)) as Phoenix;
				Vector3 dir = gameObject_0.transform.forward;
				// Facing defaults to the summon's forward direction. With a target it turns toward
				// it on the flat plane.
				if(tID!=0)
				{
					GameObject o = PhotonClient.ActorNrList[tID] as GameObject;
					if(o)dir = Math.vFlat(o.transform.position - gameObject_0.transform.position).normalized;
				}
				
				// The summon runs the blaze locally and sends its own action event, so other
				// clients replay it from the summon.
				phoenix.StartCoroutine(phoenix.RPC_instantBlaze(gameObject_0.transform.position, dir, 0));
				phoenix.ActionEvent("RPC_instantBlaze", gameObject_0.transform.position, dir, 0);
			}
			else
			{
				Camera.main.SendMessage("newGameMessage", "Phoenix is not ready");
			}
		}
		
		yield return new WaitForSeconds(0.3f);
		
		if(characterControl_0.actionState=="attack" && characterControl_0.myCommand=="instantBlaze")
		{
			characterControl_0.actionState = "standby";
			characterControl_0.actionTime = Time.time;
			characterControl_0.myCommand = "none";
			characterControl_0.nPosition = transform_0.position;
		}
	}
	
	/// <summary>
	/// Orders the summoned Gadina to use earthGuard, with a 60-second timeout scaled by agiAdjust.
	/// </summary>
	public IEnumerator earthGuard(Vector3 mPos, Vector3 tDir, int tID)
	{
		characterControl_0.actionState = "attack";
		characterControl_0.actionTime = Time.time;
		characterControl_0.myCommand = "earthGuard";
		characterControl_0.addTimeOut("earthGuard", characterControl_0.agiAdjust(60f));
		
		transform_0.position = mPos;
		transform_0.LookAt(mPos+ Math.vFlat(tDir));
		animation.Rewind();
		PlayAnimation("summonAttack", 0.2f);
		animation.wrapMode = WrapMode.Once;
		characterControl_0.vMovement = transform_0.forward;
		characterControl_0.moveSpeed = 0f;

		if(PlayerPrefs.GetInt("pvoice",1)!=0 && Game.mGameType>4 && Game.mTeam == (characterControl_0.mOriginalLayer-7))
		{
			if(!audioClip_6) audioClip_6 = Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/summonDefense", typeof(AudioClip)) as AudioClip;
			if(audioClip_6) audio.PlayOneShot(audioClip_6, characterControl_0.isMine?1.0f:0.75f);
			else Debug.LogError("Cannot find summonDefense voice");
		}
		
		yield return new WaitForSeconds(0.3f);

		if(!(characterControl_0.actionState=="attack" && characterControl_0.myCommand=="earthGuard"))
			yield break;

		if(characterControl_0.isMine && gameObject_0)
		{
			CharacterControl avatar = gameObject_0.GetComponent(typeof(CharacterControl)) as CharacterControl;
			
			// Only a Gadina4 summon can take this order.
			if(avatar)if(avatar.Type!="Gadina4")
			{
				Camera.main.SendMessage("newGameMessage", "Earth Guard can only be used with Gadina4");
			}
			else if( avatar.hp>0 && (avatar.actionState=="standby" || avatar.actionState=="run" || avatar.actionState=="attack") )
			{
				Vector3 dir = gameObject_0.transform.forward;
				
				if(tID!=0)
				{
					GameObject o = PhotonClient.ActorNrList[tID] as GameObject;
					if(o)
					{
						dir = Math.vFlat(o.transform.position - gameObject_0.transform.position).normalized;
						CharacterControl cc = o.GetComponent(typeof(CharacterControl)) as CharacterControl;
						// A targeted actor receives RPC_AddDamage credited to the summon's
						// ActorNr.
						if(cc)cc.RPC_AddDamage(-1,0,0,1000,Vector3.zero,avatar.ActorNr);
					}
				}
				
				Gadina gadina = gameObject_0.GetComponent(typeof(Gadina)) as Gadina;
				// As with the Phoenix, the summon runs the ability locally and then broadcasts it.
				gadina.StartCoroutine(gadina.RPC_earthGuard(gameObject_0.transform.position, dir, 0));
				gadina.ActionEvent("RPC_earthGuard", gameObject_0.transform.position, dir, 0);
			}
			else
			{
				Camera.main.SendMessage("newGameMessage", "Gadina is not ready");
			}
		}
		
		yield return new WaitForSeconds(0.3f);
		
		// Only resets if earthGuard is still the active command.
		if(characterControl_0.actionState=="attack" && characterControl_0.myCommand=="earthGuard")
		{
			characterControl_0.actionState = "standby";
			characterControl_0.actionTime = Time.time;
			characterControl_0.myCommand = "none";
			characterControl_0.nPosition = transform_0.position;
		}
	}
}
