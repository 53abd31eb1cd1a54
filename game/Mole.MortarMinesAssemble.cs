/*
 * Runs the Mole hero's skill actions as coroutines: a dig that moves the hero, a mortar burst,
 * mine placing and a timed assemble that builds a construct. Each action sets mChar.actionState to
 * "attack" and writes its own command string, then checks both again after every wait and stops if
 * another action has replaced them. Only the owning client (mChar.isMine) spawns shells, mines or
 * constructs, and it sends the same call to others through ActionEvent when PhotonClient is
 * initialized. Effects and sounds load through Resources.Load on first use and are cached in
 * fields.
 */
using UnityEngine;
using System.Collections;

public partial class Mole : MonoBehaviour {
	
	/// <summary>
	/// Spawns three dust effects where the hero stands, then moves it to position facing along
	/// direction. It returns to standby after 0.2 seconds only if no other command took over during
	/// the wait.
	/// </summary>
	IEnumerator HandleKatay(Vector3 position, Vector3 direction)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "cAttack0";
		// The prefab is loaded once and kept in digDustEffect, so later digs skip the Resources
		// lookup.
		if(null == digDustEffect)digDustEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/dig_dust",typeof(GameObject));
		if(digDustEffect){			
			GameObject.Instantiate(digDustEffect, this.transform.position, this.transform.rotation);	
			GameObject.Instantiate(digDustEffect, this.transform.position, this.transform.rotation);	
			GameObject.Instantiate(digDustEffect, this.transform.position, this.transform.rotation);	
		}else Debug.LogError("Cannot find dig_dust");
		this.transform.position=position;
		this.transform.LookAt(position+Math.vFlat(direction));
		mChar.vMovement=transform.forward;
		mChar.moveSpeed=0.0f;
		animation.CrossFade("root",0.2f);		
		yield return new WaitForSeconds(0.2f);	//Time to play root animation
		if(mChar.actionState=="attack" && mChar.myCommand=="cAttack0")
		{
			mChar.actionState="standby";
			mChar.actionTime=Time.time;
		}
	}
	
	/// <summary>
	/// Only forwards to HandleMortarShot; the returned enumerator does nothing until it is run as a
	/// coroutine.
	/// </summary>
	public virtual IEnumerator RPC_mortarShot(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return HandleMortarShot(mPos, tDir, tID, sLv); }

	IEnumerator HandleMortarShot(Vector3 position,Vector3 direction, int targetID, int skillLv)
	{
		// The target position is read once here, so every shell in the burst aims where the target
		// stood when the shot began.
		GameObject target = (GameObject)PhotonClient.ActorNrList[targetID];
		Vector3 targetPos = target.transform.position;
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "mortarShot";
		mChar.addTimeOut("mortarShot",mChar.agiAdjust(30));		
		transform.position = position;
		transform.LookAt(position+Math.vFlat(direction));
		PlayAnimation("mortarShot", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed=0.0f;
		// A voice plays only if the "pvoice" preference is nonzero (default 1) and the hero is
		// one's own, or, when Game.mGameType is above 4, a teammate whose mOriginalLayer minus 7
		// equals Game.mTeam. Teammates hear it at 0.75 volume.
		if(PlayerPrefs.GetInt("pvoice",1)!=0)
		if(mChar.isMine || (Game.mGameType>4 && Game.mTeam==(mChar.mOriginalLayer-7)))
		{
            if (Random.Range(0, 2) == 0)
            {
                if (null == mortarShot1Voice) mortarShot1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/mortarShot1", typeof(AudioClip));
                if (mortarShot1Voice) audio.PlayOneShot(mortarShot1Voice, mChar.isMine ? 1.0f : 0.75f);
                else Debug.LogError("Cannot find mortarShot1 voice");
            }
            else
            {
                if (null == mortarShot2Voice) mortarShot2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/mortarShot2", typeof(AudioClip));
                if (mortarShot2Voice) audio.PlayOneShot(mortarShot2Voice, mChar.isMine ? 1.0f : 0.75f);
                else Debug.LogError("Cannot find mortarShot2 voice");
            }
		}					
		yield return new WaitForSeconds(0.1f);
		if(mChar.actionState != "attack" || mChar.myCommand != "mortarShot") yield break;
		// The loop runs 2*skillLv+1 times, 0.2 seconds apart: skillLv 1 fires 3 shells and skillLv
		// 3 fires 7. The first shell comes 0.3 seconds after the start.
		for (int i = 0;i <= (2*skillLv);i++)
		{
			yield return new WaitForSeconds(0.2f);
			if(mChar.actionState == "attack" && mChar.myCommand == "mortarShot"){
				if(mChar.mWep1 && mChar.mWep1.animation)
				{
					mChar.mWep1.animation.Rewind();
					mChar.mWep1.animation.Play("fire");	//Firing
				}				
				if(nAttack_fireFx) audio.PlayOneShot(nAttack_fireFx,1f);
				if(mChar.isMine)
				{
					// The default muzzle offset is 0.2 right, 1 up and 0.6 forward in local space,
					// turned into world space. A "firePoint" child on the weapon replaces it with
					// that point's world position minus the action's start position.
					Vector3 direct = transform.TransformDirection(new Vector3(0.2f, 1.0f, 0.6f));
					Transform wp_trans = Math.findChildObject(mChar.mWep1.transform, "firePoint");
					
					if(wp_trans)
					{
						direct = (wp_trans.position - position);
					}
					Vector3 firePos = position+direct;
					Vector3 fireDir = targetPos-firePos;
					// The owner fires locally first and then broadcasts the same position and
					// direction, so every client launches from identical values.
					RPC_mortarShot_fire(firePos, fireDir, 0);
					if(PhotonClient.IsInitialized())
					{
						ActionEvent("RPC_mortarShot_fire", firePos, fireDir, 0);
					}
				}
			} else yield break;
		}		
		// The weapon goes back to its "root" clip only if that clip exists on it.
		if(mChar && mChar.mWep1 && mChar.mWep1.animation && mChar.mWep1.animation["root"])
		{
			mChar.mWep1.animation.Play("root");	//BackNormal
		}
		if(mChar.actionState=="attack" && mChar.myCommand == "mortarShot")
		{
			mChar.moveSpeed=0.0f;
			mChar.actionState="standby";
			mChar.actionTime=Time.time;
			mChar.myCommand="none";
		// Copies on other clients set their network position and direction fields to where the
		// action left the transform.
		if(!mChar.isMine)	{
			mChar.nPosition=transform.position;
			mChar.oPosition=transform.position;
			mChar.nDirection = transform.forward;
		}

		} else yield break;
	}
	/// <summary>
	/// tID is dropped; mines take no target.
	/// </summary>
	public virtual IEnumerator RPC_mine(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return HandleCreateMine(mPos, tDir, sLv); }

	IEnumerator HandleCreateMine(Vector3 position, Vector3 direction, int skillLv)
	{
		mChar.actionState="attack";
		mChar.actionTime=Time.time;
		mChar.myCommand="mine";
		// Owning skill 402 lowers the base cooldown from 15 to 8 before agiAdjust scales it.
		if(mChar.hasSkill(402))	//More mines use
			mChar.addTimeOut("mine",mChar.agiAdjust(8));
		else	
			mChar.addTimeOut("mine",mChar.agiAdjust(15));
		transform.position=position;
		transform.LookAt(position+Math.vFlat(direction));		
		PlayAnimation("mine", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement=transform.forward;
		mChar.moveSpeed=0.0f;
		if(PlayerPrefs.GetInt("pvoice",1)!=0)
		if(mChar.isMine || (Game.mGameType>4 && Game.mTeam==(mChar.mOriginalLayer-7)))
		if(Random.Range(0,2)==0)		
		{
			if(null==mine1Voice) mine1Voice=(AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/mine1", typeof(AudioClip));
			if(mine1Voice) audio.PlayOneShot(mine1Voice, mChar.isMine ? 1.0f : 0.75f);
			else Debug.LogError("Cannot find mine1 voice");
		}else
		{
			if(null==audioClip_12) audioClip_12=(AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/mine2", typeof(AudioClip));
			if(audioClip_12) audio.PlayOneShot(audioClip_12, mChar.isMine ? 1.0f : 0.75f);
			else Debug.LogError("Cannot find mine2 voice");
		}
		yield return new WaitForSeconds(0.3f);	
		if(mChar.actionState=="attack" && mChar.myCommand=="mine")
		{
				if(mChar.isMine){			
					// mineCount grows only on the owner and serves as the new mine's ID; other
					// clients receive that ID through the broadcast.
					mineCount += 1;	//Mines created
					// The mine appears half of direction ahead of position, which is 0.5 units for
					// a unit vector.
					StartCoroutine_Auto(RPC_mine_create(position+(0.5f*direction),transform.forward,mineCount,skillLv));					
					// The level is appended to the event name, so a level 2 mine sends
					// "RPC_mine_create2".
					if(PhotonClient.IsInitialized())
						ActionEvent("RPC_mine_create"+skillLv,position+(0.5f*direction),transform.forward,mineCount);
				}				
				if(null==audioClip_10) audioClip_10=(AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Sounds/mine", typeof(AudioClip));
				if(audioClip_10) audio.PlayOneShot(audioClip_10);	//Playing fx sound
				else Debug.LogError("Cannot find mineFx sound");				
				// This is a further 0.5 seconds after the 0.3-second wind-up, so a mine action
				// holds the hero for 0.8 seconds in all.
				yield return new WaitForSeconds(0.5f);		
			if(mChar.actionState=="attack" && mChar.myCommand=="mine")
			{
				mChar.moveSpeed=0.0f;
				mChar.actionState="standby";
				mChar.actionTime=Time.time;
				mChar.myCommand="none";
				if(!mChar.isMine)	{
					mChar.nPosition=transform.position;
					mChar.oPosition=transform.position;
					mChar.nDirection = transform.forward;
				}				
			} else yield break;
		} else yield break;	//Action was interrupted unfortunately
	}
	
	/// <summary>
	/// Picks a prefab by skillLv 1 to 4 and spawns it with a fixed Euler(270, 90, 0) rotation. Any
	/// other level spawns nothing and the coroutine ends at the next check.
	/// </summary>
	IEnumerator RPC_mine_create(Vector3 position, int mineID, int skillLv)
	{
		GameObject m_Prefab = null;
		if(skillLv==1) //Level 1
		{
			if(null==mine1Effect) mine1Effect=(GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/mine1",typeof(GameObject));
			if(mine1Effect) m_Prefab = (GameObject)Instantiate(mine1Effect,position, Quaternion.Euler(270.0f,90.0f,0));
			else Debug.LogError("Cannot find mine1");
		}else
		if(skillLv==2) //Level 2
		{
			if(null==mine2Effect) mine2Effect=(GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/mine2",typeof(GameObject));
			if(mine2Effect) m_Prefab = (GameObject)Instantiate(mine2Effect,position, Quaternion.Euler(270.0f,90.0f,0));
			else Debug.LogError("Cannot find mine2");
		}else
		if(skillLv==3) //Level 3
		{
			if(null==mine3Effect) mine3Effect=(GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/mine3",typeof(GameObject));
			if(mine3Effect) m_Prefab = (GameObject)Instantiate(mine3Effect,position, Quaternion.Euler(270.0f,90.0f,0));
			else Debug.LogError("Cannot find mine3");
		}else
		if(skillLv==4) //Level 4
		{
			if(null==mine4Effect) mine4Effect=(GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/mine4",typeof(GameObject));
			if(mine4Effect) m_Prefab = (GameObject)Instantiate(mine4Effect,position, Quaternion.Euler(270.0f,90.0f,0));
			else Debug.LogError("Cannot find mine4");
		}
		if(!m_Prefab) yield break;
		yield return new WaitForSeconds(0.3f);	//Mine appearing animation
		// The list is created on the first mine that gets placed. It gathers every mine this Mole
		// has spawned.
		if(null==placedMines)placedMines=new UnityScript.Lang.Array();
		placedMines.Add(m_Prefab);
		Mole_mine mole_mine = (Mole_mine)m_Prefab.GetComponent(typeof(Mole_mine));
		// Binds the mine to its ID and to the owner's ActorNr.
		mole_mine.Init(mineID,mChar.ActorNr);
		
	}
	
	/// <summary>
	/// sType sets cast time and cooldown: autoGyroGun takes 1+skillLv seconds, barrelBot 3+skillLv,
	/// warCapital 24 and any other type 3. For example, barrelBot at level 2 casts for 5 seconds
	/// before magAdjust.
	/// </summary>
	IEnumerator HandleAssemble(string sType, Vector3 position, Vector3 direction, int skillLv)
	{
		float cTime = 3.0f;
		int cooldown = 0;
		switch (sType) {
            case "autoGyroGun":
                cTime = 1+skillLv;
                cooldown = 30;
                break;
            case "barrelBot":
                cTime = 3+skillLv;
                cooldown = 240;
                break;
            case "warCapital":
                cTime = 24.0f;
                cooldown = 300;
                break;
            default:
                cTime = 3.0f;
                cooldown = 15;
                break;
		}  	
		cTime=mChar.magAdjust(cTime);		//Duration		
		mChar.actionState="attack";
		mChar.actionTime=Time.time;
		mChar.myCommand="assemble";		
		// The cooldown is keyed by sType, so each construct type keeps its own timer.
		mChar.addTimeOut(sType,mChar.agiAdjust(cooldown));				
		transform.position=position;
		transform.LookAt(position+Math.vFlat(direction));					
		PlayAnimation("assemble1", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement=transform.forward;
		mChar.moveSpeed=0.0f;
		if(PlayerPrefs.GetInt("pvoice",1)!=0)
		if(mChar.isMine || (Game.mGameType>4 && Game.mTeam==(mChar.mOriginalLayer-7)))
		{			
			if(null==castVoice) castVoice=(AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/cast", typeof(AudioClip));
			if(castVoice) audio.PlayOneShot(castVoice, mChar.isMine ? 1.0f : 0.75f);
			else Debug.LogError("Cannot find cast voice");			
		}
		// The first 0.6 seconds play assemble1; after that the looping assemble2 holds until the
		// cast ends.
		yield return new WaitForSeconds(0.6f);		
		if(mChar.actionState=="attack" && mChar.myCommand=="assemble")
		{	//Time to finish animation and to do actual action
			PlayAnimation("assemble2", 0.0f);
			animation.wrapMode = WrapMode.Loop;
			GameObject box=null;
			if(null==assembleBoxEffect) assembleBoxEffect=(GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/assemble_box",typeof(GameObject));
			if(assembleBoxEffect) box = mChar.createEffect(assembleBoxEffect, transform.position, transform.rotation);
			else Debug.LogError("Cannot find assemble_box effect");
			// timer is an absolute deadline, compared against Time.time each frame.
			float timer=Time.time+cTime;
			// The cast bar appears only for the local player's own GameObject.
			if(gameObject==Game.mPlayer)
				gameGui.DisplayCastBar(cTime);			
			// The loop never changes actionState or myCommand itself. It ends only when something
			// else changes them; until then the owner reruns the deadline branch on every frame
			// after timer passes.
			while(mChar.actionState=="attack" && mChar.myCommand=="assemble")
			{
				if(mChar.isMine && (Time.time>=timer)){
					RPC_assemble0(transform.position,transform.forward,0);
					if(PhotonClient.IsInitialized())
						ActionEvent("RPC_assemble0",transform.position,transform.forward,0);							
					switch (sType)
				    {
				    case "autoGyroGun":
				    	// The spawn search starts 1 unit above the hero and aims 0.7 forward and
				    	// down. A zero result means no spot was found, so the hero's own position
				    	// is used instead.
				    	position=Math.getSpawnVector(transform.position+(Vector3.up),0.7f*transform.forward-Vector3.up);				    	
						if(position != Vector3.zero)
							position=Math.getExpandPos(position,1.0f,0.3f);	//use this because otherwise thigns can spawn in holes of the map	
						if(position == Vector3.zero)
							position=transform.position;
			            // Both the local creation and the broadcast sit inside this check, so the
			            // construct is built only while PhotonClient is initialized.
			            if(PhotonClient.IsInitialized())
						{
							RPC_autoGyroGun_create(position, transform.forward, 1, skillLv);
							// The level goes into the event name, for example
							// "RPC_autoGyroGun_create3", and the broadcast passes 0 where the
							// local call passes 1.
							ActionEvent("RPC_autoGyroGun_create"+skillLv,position, transform.forward, 0);	
						}
					    break;
				    case "barrelBot":
				    	position=Math.getSpawnVector(transform.position+(Vector3.up),0.7f*transform.forward-Vector3.up);			
						if(position == Vector3.zero)
							position=transform.position;
			            if(PhotonClient.IsInitialized())
						{
							RPC_barrelBot_create(position, transform.forward, 1, skillLv);
							ActionEvent("RPC_barrelBot_create"+skillLv,position, transform.forward, 0);	
						}
					    break;
				    case "warCapital":
				    	// warCapital searches 2 units forward rather than 0.7.
				    	position=Math.getSpawnVector(transform.position+(Vector3.up),2.0f*transform.forward-Vector3.up);				    	
						if(position == Vector3.zero)
							position=transform.position;
			            if(PhotonClient.IsInitialized())
						{
							RPC_warCapital_create(position, transform.forward, 1);
							ActionEvent("RPC_warCapital_create",position, transform.forward, 0);	
						}
					    break;
				    }
				}						
				// Yielding 0 waits one frame before the state is checked again.
				yield return 0;
			}
			// The box effect is removed however the loop ended.
			if(box) Destroy(box);
		} else yield break;//Interrupted unfortunately
	}		
		
}
