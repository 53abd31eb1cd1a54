/*
 * Rabbit's basic shotgun attack, the Millionaire skill and the Healing Field cast run as
 * coroutines on the character state in mChar. Each one sets actionState, myCommand and actionTime,
 * waits, and then acts only while that state is still its own, so another action that overwrites
 * the state cuts it short. Hit checks, damage and network broadcasts through ActionEvent run only
 * where mChar.isMine is true. Gil is deducted only on the local player's client. Effect prefabs
 * and voice clips are loaded lazily into fields and reused.
 */
using UnityEngine;
using System.Collections;

public partial class Rabbit : MonoBehaviour {

	public IEnumerator attack_nAttack(Vector3 mPos, Vector3 tDir, int sLv)
	{
		this.mChar.actionState = "attack";
		this.mChar.actionTime = Time.time;
		this.mChar.myCommand = "nAttack";
		
		// The timeout is registered under the same name as myCommand, so it appears to be tied to
		// this action.
		this.mChar.addTimeOut("nAttack", 1.5f);
		
		// move to target's position
		this.mTransform.position = mPos; this.mTransform.LookAt(mPos + Math.vFlat(tDir));
		base.animation.Play("nAttack"); base.animation.wrapMode = WrapMode.Once;
		
		// temporary movement
		this.mChar.vMovement = this.mTransform.forward;
		this.mChar.moveSpeed = 0f;
		
		yield return new WaitForSeconds(0.3f);
		
		// The loop runs at most once because it ends in break. It works as a guarded if that is
		// re-checked after the first wait.
		while((this.mChar.actionState == "attack")&&(this.mChar.myCommand == "nAttack"))
		{
			// vMovement is forward, so a negative speed pushes the character backward as recoil
			// for the next 0.15 seconds.
			this.mChar.moveSpeed = -3f;
			
			if(!this.shotgunFirePrefab) this.shotgunFirePrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/shotgun_fire");
			if(this.shotgunFirePrefab) Object.Instantiate(this.shotgunFirePrefab, this.mTransform.position + this.mTransform.TransformDirection(0f, 1f, 1f), this.mTransform.rotation);
			else Debug.LogError("Cannot find shotgun_fire Effect");
			if(this.mChar.isMine)
			{
				// The bit for this object's own layer is subtracted from the fixed mask before the
				// target search.
				int layerMask = 130816 - (1 << this.gameObject.layer);
				UnityScript.Lang.Array recTarget = null;
				Vector3 vPos = new Vector3();
				
				// Base damage is half of atk, passed through getCritPlus.
				int tAtk = this.getCritPlus((int)(0.5f * this.mChar.atk));
				bool hitFlag = false;
				
				// The search sizes scale with sLv and rangeMod. For example, sLv 1 and rangeMod 1
				// pass 1, 3, 12 and 4.
				recTarget = Damage.FindRecTarget(this.mTransform.position + this.mTransform.forward, this.mTransform.forward, (0.5f * sLv + 0.5f) * this.mChar.rangeMod, (sLv + 2) * this.mChar.rangeMod, 12f * this.mChar.rangeMod, 4f * this.mChar.rangeMod, layerMask);
				foreach(GameObject target in recTarget)
				{
					int hsLv = this.getHypershotLv();
					// The bonus falls off with flat distance. At 10 units hsMod is 6, so hypershot
					// level 2 gives 12. Skill 431 raises that to 18. At 16 units or more the bonus
					// is 0.
					float hsMod = Mathf.Clamp(16f - Math.vFlat(this.mTransform.position - target.transform.position).magnitude, 0f, 16f);
					
					int hsBonus = (int)(hsMod * hsLv);
					if((this.mChar.hasSkill(431)) && (hsBonus > 0)) hsBonus = Mathf.FloorToInt(1.5f * hsBonus);
					// A nonzero return from hit counts as a landed hit and starts the on-hit
					// coroutine.
					if(this.mChar.hit(350 + sLv, target, tAtk + hsBonus, 1, 0, Math.vFlat(target.transform.position - this.mTransform.position).normalized) != 0)
					{
						hitFlag = true;
						
						this.StartCoroutine(this.onNormalAttackHit(target));
					}
					
					// The hit effect plays locally for every target found, even when hit returned
					// 0. It is then mirrored to other clients.
					this.RPC_shotgun_hit(target.transform.position + Vector3.up, this.mTransform.forward, 0);
					
					if(PhotonClient.IsInitialized()) this.ActionEvent("RPC_shotgun_hit", target.transform.position + Vector3.up, this.mTransform.forward, 0);
				}
				
				// sp rises by one per shot, not per target, and only if at least one target was
				// hit.
				if(hitFlag) this.mChar.sp = this.mChar.sp + 1;
			}
			
			yield return new WaitForSeconds(0.15f);
			
			this.mChar.moveSpeed = 0f;
			
			yield return new WaitForSeconds(0.34f);
			
			if((this.mChar.actionState == "attack")&&(this.mChar.myCommand == "nAttack"))
			{
				this.mChar.actionState = "standby";
				this.mChar.actionTime = Time.time;
				this.mChar.myCommand = "none";
				// On a non-owner, the network position and direction targets are reset to the
				// current transform so the character is not pulled back to a stale position.
				if(!this.mChar.isMine)
				{
					this.mChar.nPosition = this.mTransform.position;
					this.mChar.oPosition = this.mTransform.position;
					this.mChar.nDirection = this.mTransform.forward;
				}
			}
			
			break;
		}
	}
		
	/// <summary>
	/// The tID argument is not passed on; the call forwards straight into attack_millionaire.
	/// </summary>
	public virtual IEnumerator RPC_millionaire(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return attack_millionaire(mPos, tDir, sLv); }

	public IEnumerator attack_millionaire(Vector3 mPos, Vector3 tDir, int sLv)
	{
		this.mTransform.position = mPos;
		this.mTransform.LookAt(mPos + tDir);
		this.PlayAnimation("millionaire", 0.2f);
		base.animation.wrapMode = WrapMode.Once;
		
		this.mChar.actionState = "attack";
		this.mChar.actionTime = Time.time;
		this.mChar.myCommand = "millionaire";
		this.mChar.vMovement = this.mTransform.forward;
		this.mChar.moveSpeed = 0f;
		// The timeout length comes from agiAdjust applied to 300.
		this.mChar.addTimeOut("millionaire", this.mChar.agiAdjust(300f));
		
		if(gameObject == Game.mPlayer)
		{
			// The cost is 250 Gil per skill level, and skill 413 cuts it to 60%. For example, sLv
			// 3 costs 750, or 450 with skill 413. With only 300 Gil, gilLoss2 is 0 and gilDec2 is
			// 300, the amount actually removed.
			int gilDamage2 = sLv * 250;
			if(this.mChar.hasSkill(413)) gilDamage2 = Mathf.FloorToInt(0.6f * gilDamage2);
			int gilLoss2 = Mathf.Max(0, PlayerData.Gil - gilDamage2);
			int gilDec2 = -(gilLoss2 - PlayerData.Gil);
			
			// The server operation is sent only when something was removed, and it carries the
			// real decrease rather than the nominal cost.
			if(gilDec2 > 0)
			{
				Hashtable parameters = new Hashtable();
				
				parameters.Add((byte)43, PlayerData.UID);
				parameters.Add((byte)26, gilDec2);

				PhotonClient.Connection.OpCustom(254, parameters, true);
			}
			
			PlayerData.Gil = gilLoss2;
		}

		if(!this.millionaireRingPrefab) this.millionaireRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/millionaire_ring");
		if(this.millionaireRingPrefab) this.mChar.createEffect(this.millionaireRingPrefab, this.mTransform.position, this.mTransform.rotation);
		else Debug.LogError("Cannot find millionaire_ring Effect");
		
		// A voice plays when the pvoice setting is on and the character is either the owner's or a
		// teammate's in game types above 4. Random.Range(0, 2) returns 0 or 1, so each clip has an
		// even chance.
		if(PlayerPrefs.GetInt("pvoice", 1) != 0)
		if((this.mChar.isMine)||(((Game.mGameType > 4)&&(Game.mTeam == this.mChar.mOriginalLayer - 7))))
		if(Random.Range(0, 2) == 0)
		{
			if(!this.millionaire1Voice) this.millionaire1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/millionaire1", typeof(AudioClip));
			if(this.millionaire1Voice) base.audio.PlayOneShot(this.millionaire1Voice, (!this.mChar.isMine)? 0.75f:1f);
			else Debug.LogError("Cannot find millionaire1 voice");
		}
		else
		{
			if(!this.millionaire2Voice) this.millionaire2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/millionaire2", typeof(AudioClip));
			if(this.millionaire2Voice) base.audio.PlayOneShot(this.millionaire2Voice, (!this.mChar.isMine)? 0.75f:1f);
			else Debug.LogError("Cannot find millionaire2 voice");
		}
		
		yield return new WaitForSeconds(0.5f);
		
		while((this.mChar.actionState == "attack")&&(this.mChar.myCommand == "millionaire"))
		{
			// The coin-like peppon effect runs as its own coroutine, so it keeps spawning during
			// the waits below.
			this.StartCoroutine(this.millionaire_createPeppon());
			
			if(gameObject == Game.mPlayer)
			{
				CameraEffect CE = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
				CE.AddMotionBlur(2f, 1f, 1f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0f, 0.3f, 3f, 0.2f));
			}
			
			int layerMask = 130816 - (1 << this.gameObject.layer);
			UnityScript.Lang.Array targets = null;
			Vector3 vPos = new Vector3();
			
			// Six pulses alternate between two effects. Even pulses wait 0.5 seconds; odd pulses
			// wait a time that depends on i through Math.div.
			for(int i = 0; i < 6; i++)
			{
				if(i % 2 == 0)
				{
					if(!this.millionaire1Prefab) this.millionaire1Prefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/millionaire1");
					if(this.millionaire1Prefab) Object.Instantiate(this.millionaire1Prefab, this.mTransform.position, this.mTransform.rotation);
					else Debug.LogError("Cannot find millionaire1 Effect");
					yield return new WaitForSeconds(0.5f);
				}
				else
				{
					if(!this.millionaire2Prefab) this.millionaire2Prefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/millionaire2");
					if(this.millionaire2Prefab) this.mChar.createEffect(this.millionaire2Prefab, this.mTransform.position, this.mTransform.rotation);
					else Debug.LogError("Cannot find millionaire2 Effect");		
					yield return new WaitForSeconds(0.7f - 0.1f * Math.div(i, 5f));
				}
				
				// The check comes after each wait, so an interrupted cast stops before dealing
				// that pulse's damage.
				if((this.mChar.actionState != "attack")||(this.mChar.myCommand != "millionaire")) break;
				if(this.mChar.isMine)
				{
					targets = Damage.FindAreaTarget(this.mTransform.position, 8f * this.mChar.rangeMod, 3f, layerMask);
					
					foreach(GameObject target in targets)
					{
						// Damage is 0.5% per level of the Gil and Jil total, capped at 99999. For
						// example, sLv 2 with 50000 total gives 500.
						if(this.mChar.hit(370 + sLv, target, Mathf.CeilToInt(0.005f * sLv * Mathf.Clamp(PlayerData.Gil + PlayerData.Jil, 0, 99999)), 1, 0, Vector3.zero) != 0)
						{
							// The hit effect is placed on the target's bounds nearest a point one
							// unit above the caster.
							vPos = target.collider.ClosestPointOnBounds(this.mTransform.position + Vector3.up);
							
							
							this.RPC_nAttack_hit(vPos, this.mTransform.forward, 0);
							
							if(PhotonClient.IsInitialized()) this.ActionEvent("RPC_nAttack_hit", vPos, this.mTransform.forward, 0);
						}
					}
				}
			}
			
			if((this.mChar.actionState == "attack")&&(this.mChar.myCommand == "millionaire"))
			{
				this.mChar.moveSpeed = 0f;
				
				this.mChar.actionState = "standby";
				this.mChar.actionTime = Time.time;
				this.mChar.myCommand = "none";
				if(!this.mChar.isMine)
				{
					this.mChar.nPosition = this.mTransform.position;
					this.mChar.oPosition = this.mTransform.position;
					this.mChar.nDirection = this.mTransform.forward;
				}
			}
			break;
		}
	}
	
	public IEnumerator millionaire_createPeppon()
	{
		// There are 18 spawns 0.15 seconds apart, each at a random flat offset of up to 2 units
		// from the current position.
		for (int i = 0; i < 18; i++) 
		{
			if(!this.millionairePepponPrefab) this.millionairePepponPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/millionaire_peppon");
			if(this.millionairePepponPrefab) Object.Instantiate(this.millionairePepponPrefab, this.mTransform.position + Math.vFlat(Random.onUnitSphere * 2f), Quaternion.Euler(270, Random.Range(0, 360), 0));
			else Debug.LogError("Cannot find millionaire_peppon Effect");
			yield return new WaitForSeconds(0.15f);
		}
	}
	
	/// <summary>
	/// The tID argument is not passed on; the call forwards to attack_healingField.
	/// </summary>
	public virtual IEnumerator RPC_healingField_cast(Vector3 mPos, Vector3 tDir, int tID) { return attack_healingField(mPos, tDir); }

	public IEnumerator attack_healingField(Vector3 mPos, Vector3 tDir)
	{
		this.mChar.actionState = "attack";
		this.mChar.actionTime = Time.time;
		this.mChar.myCommand = "healingField";
		
		// move to target's position
		this.mTransform.position = mPos; this.mTransform.LookAt(mPos + Math.vFlat(tDir));
		// The animation is rewound so that a repeated cast replays mix4 from its start.
		base.animation.Rewind();
		this.PlayAnimation("mix4", 0.2f);
		base.animation.wrapMode = WrapMode.Once;
		
		// temporary movement
		this.mChar.vMovement = this.mTransform.forward;
		this.mChar.moveSpeed = 0f;
		
		yield return new WaitForSeconds(0.4f);
		
		while((this.mChar.actionState == "attack")&&(this.mChar.myCommand == "healingField"))
		{
			// The character lunges forward at speed 5 for 0.1 seconds before stopping in the inner
			// loop.
			this.mChar.moveSpeed = 5f;
			if(PlayerPrefs.GetInt("pvoice", 1) != 0)
			if((this.mChar.isMine)||(((Game.mGameType > 4)&&(Game.mTeam == this.mChar.mOriginalLayer - 7))))
			if((Random.Range(0, 2) != 0)&&(this.mChar.getStatus("rapidTrance") == null))
			{
				if(!this.shake2Voice) this.shake2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/shake2", typeof(AudioClip));
				if(this.shake2Voice) base.audio.PlayOneShot(this.shake2Voice, (!this.mChar.isMine)? 0.75f:1f);
				else Debug.LogError("Cannot find shake2 voice");
			}
			else
			{
				if(!this.mix2Voice) this.mix2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/mix2", typeof(AudioClip));
				if(this.mix2Voice) base.audio.PlayOneShot(this.mix2Voice, (!this.mChar.isMine)? 0.75f:1f);
				else Debug.LogError("Cannot find mix2 voice");
			}
			
			yield return new WaitForSeconds(0.1f);
			
			// Like the outer loop, this ends in break and runs at most once. It re-checks the
			// state after the 0.1 second wait.
			while((this.mChar.actionState == "attack")&&(this.mChar.myCommand == "healingField"))
			{
				this.mChar.moveSpeed = 0f;
				
				if(this.mChar.isMine)
				{
					RaycastHit hInfo = new RaycastHit();
					// The field is placed 2 units ahead of the cast position mPos, not ahead of
					// the lunged position.
					Vector3 mPosition = mPos + 2f * base.transform.forward;
					// The area value comes from chaAdjust applied to 12. It is sent as the third
					// argument to both the local and the remote create call.
					int aoe = this.mChar.chaAdjust(12);
					
					// A downward ray starts 2 units above that point and reaches 4 units against
					// layer mask 1, so it snaps the field onto ground found within 2 units up or
					// down. Otherwise the field keeps the unsnapped point.
					if(Physics.Raycast(mPosition + 2f * Vector3.up, -Vector3.up, out hInfo, 4, 1)) mPosition = hInfo.point;
					
					this.RPC_healingField_create(mPosition, this.mTransform.forward, aoe);
					
					if(PhotonClient.IsInitialized()) this.ActionEvent("RPC_healingField_create", mPosition, this.mTransform.forward, aoe);
				}

				yield return new WaitForSeconds(0.3f);
				
				if((this.mChar.actionState == "attack")&&(this.mChar.myCommand == "healingField"))
				{
					this.mChar.actionState = "standby";
					this.mChar.actionTime = Time.time;
					this.mChar.myCommand = "none";
					// Unlike the other actions, only nPosition is refreshed here, and it is
					// refreshed on every client, not just non-owners.
					this.mChar.nPosition = this.mTransform.position;
				}
				break;
			}
			break;
		}
	}
	
}
