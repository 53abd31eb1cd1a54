using UnityEngine;
using System.Collections;
using UnityScript.Lang;
using Boo.Lang.Runtime;

public partial class Whale : MonoBehaviour
{

public virtual void RPC_psalmOfEnergy (Vector3 mPos, Vector3 tDir, int tID)
{
   
   	// The cooldown and the effect run on every client that gets this call. The heal only runs on
   	// the owning client, so it is applied once.
   	mChar.addTimeOut("psalmOfEnergy",600.0f);
    	onSupport();
    	if(!psalmOfEnergyRingEffect) psalmOfEnergyRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/psalmOfEnergy_ring", typeof(GameObject));
		if(psalmOfEnergyRingEffect)
			mChar.createEffect(psalmOfEnergyRingEffect,transform.position,Quaternion.identity);
         else
		 {
		Debug.LogError("Cannot find psalmOfEnergy_ring Effect");
         }
    if(mChar.isMine )
    {
    	// Skill power is the caster's "Panda" type level, clamped to 0..60. If that exceeds the
    	// character level it becomes the floored average, e.g. type 60 with Lv 20 gives 40. A
    	// result of 0 skips the effect and logs an error.
    	int statusPt =  Mathf.Clamp(CharacterData.getTypeLv("Panda"),0,60);
    	if(statusPt >  mChar.Lv)
	  		statusPt = Mathf.FloorToInt( 0.5f * ( statusPt + mChar.Lv));
    	if(statusPt > 0)
    	{
    		mChar.RPC_AddHeal(173,0,0,statusPt,0,0,mChar.ActorNr);
    		// The mask holds only the caster's own layer, so the area search returns same-layer
    		// characters, and the caster is skipped below.
    		int mask = (1 << this.gameObject.layer);
    		Array listObj = Damage.FindAreaTarget(	transform.position,	12.0f,4.0f,mask);
    		
    		// At most 5 other characters are healed, in the order the search returns them. Each
    		// gets half the caster's amount, e.g. 40 becomes 20.
    		var cnt = 0;
    		foreach(GameObject listItem in listObj)
    		{       	
    			if(listItem != this.gameObject && cnt < 5)
    			{
    				CharacterControl addChar = (CharacterControl)listItem.GetComponent(typeof(CharacterControl));
    				if(addChar)
    					addChar.RPC_AddHeal(173,0,0,Mathf.FloorToInt(statusPt*0.5f),0,0,mChar.ActorNr);
	    			// The counter only grows for objects that pass the filter, even when they have
	    			// no CharacterControl, so such objects still use up one of the 5 slots.
	    			cnt++;
    			}
    		}
	  		
    	}
    	else Debug.LogError("Support Skill Error");
    }
}
    
public virtual void RPC_seaAegis (Vector3 mPos, Vector3 tDir, int tID)
{
   
   	mChar.addTimeOut("seaAegis",600.0f);
    	if(!seaAegisRingEffect) seaAegisRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/seaAegis_ring", typeof(GameObject));
		if(seaAegisRingEffect)
			mChar.createEffect(seaAegisRingEffect,transform.position,transform.rotation);
         else
		 {
		Debug.LogError("Cannot find seaAegis_ring Effect");
         }
    // A voice line plays when voices are enabled (default on), for the owner, and for same-team
    // viewers when the game type is above 4. One of two clips is picked at random. Other players
    // hear it at 0.75 volume.
    if(PlayerPrefs.GetInt("pvoice",1)!=0) if(mChar.isMine||Game.mGameType>4&&Game.mTeam==mChar.mOriginalLayer-7){if(Random.Range(0,2)==0){if (!seaAegis1Voice) seaAegis1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/seaAegis1", typeof(AudioClip));if(seaAegis1Voice)audio.PlayOneShot(seaAegis1Voice,mChar.isMine ? 1:0.75f);else Debug.LogError("Cannot find seaAegis1 voice");} else {if (!seaAegis2Voice) seaAegis2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/seaAegis2", typeof(AudioClip));if(seaAegis2Voice)audio.PlayOneShot(seaAegis2Voice,mChar.isMine ? 1:0.75f);else Debug.LogError("Cannot find seaAegis2 voice");}}
    if(mChar.isMine )
    {
    	// Same power rule as the other support skills, using the "Whale" type level: clamp to
    	// 0..60, then average with Lv if above it.
    	int statusPt =  Mathf.Clamp(CharacterData.getTypeLv("Whale"),0,60);
    	if(statusPt >  mChar.Lv)
	  		statusPt = Mathf.FloorToInt( 0.5f * ( statusPt + mChar.Lv));
    	if(statusPt > 0)
    	{
    		mChar.RPC_AddStatus("seaAegis",9,12,statusPt,mChar.ActorNr);
    	}
    	else Debug.LogError("Support Skill Error");
    }
}
    
public virtual IEnumerator RPC_assassinate (Vector3 mPos, Vector3 tDir, int tID)

{
	return new AssassinateGenerator(tID, this).GetEnumerator();
#if WHALE_REPEAT // repeat of RPC_assassinate, a shorter form without the hit; built from AssassinateGenerator in Whale.SupportAndEmotionRoutines.cs
	
		
        // Timeline: 0.3 s windup, then the attack state for 0.5 s, then back to standby.
        // actionTime -1 clears the action timer.
        yield return new WaitForSeconds(0.3f);

        	mChar.actionState = "assassinate_attack";
		
		mChar.addTimeOut("assassinate_attack",0.25f);
		
        	yield return new WaitForSeconds(0.5f);
        
        mChar.actionState = "standby";
	mChar.actionTime = -1.0f;
#endif
}

public virtual void RPC_zephyrLore (Vector3 mPos, Vector3 tDir, int tID)
{
   
   	mChar.addTimeOut("zephyrLore",600.0f);
    	onSupport();
    	if(!zephyrLoreRingEffect) zephyrLoreRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/zephyrLore_ring", typeof(GameObject));
		if(zephyrLoreRingEffect)
			mChar.createEffect(zephyrLoreRingEffect,transform.position,Quaternion.identity);
         else
		 {
		Debug.LogError("Cannot find zephyrLore_ring Effect");
         }
    if(mChar.isMine )
    {
    	int statusPt =  Mathf.Clamp(CharacterData.getTypeLv("Chameleon"),0,60);
    	if(statusPt >  mChar.Lv)
	  		statusPt = Mathf.FloorToInt( 0.5f * ( statusPt + mChar.Lv));
    	if(statusPt > 0)
    	{
    		mChar.RPC_AddStatus("zephyrLore",9,12,statusPt,mChar.ActorNr);
    	}
    	else Debug.LogError("Support Skill Error");
    }
}
    
public virtual IEnumerator RPC_mineWalker (Vector3 mPos, Vector3 tDir, int tID)

{
	// The race's body of this action is MineWalkerGenerator (Whale.SupportAndEmotionRoutines.cs); the lines kept below call members that no file holds.
	return new MineWalkerGenerator(this).GetEnumerator();
#if WHALE_UNJOINED_BODIES
	
		
		// The lifetime argument works out to 3 + 4000*0.001 = 7 s.
		mChar.RPC_CreateSkillObject(149, "", mPos, (0.0f + (3.0f + 4000.0f * 0.001f)));

		


		mChar.actionState = "mine_tile";
        
		mChar.addTimeOut("mine_tile",1.0f);
		
        yield return new WaitForSeconds(0.35f);
		

        
        mChar.actionState = "standby";
		mChar.actionTime = -1.0f;
#endif
}

public virtual void RPC_replenishment (Vector3 mPos, Vector3 tDir, int tID)
{
   
   	mChar.addTimeOut("replenishment",600.0f);
    	onSupport();
    	// tID is an actor number that indexes the Photon actor list. Actor 0 is rejected, so the
    	// effect and heal need a valid target character.
    	GameObject addObj = (GameObject)PhotonClient.ActorNrList[tID];
    	if(addObj&&tID != 0)
    	{
    		CharacterControl addContl = (CharacterControl)addObj.GetComponent(typeof(CharacterControl));
    		if(addContl)
    		{
    			if(!replenishmentRingEffect) replenishmentRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/replenishment_ring", typeof(GameObject));
		if(replenishmentRingEffect)
			mChar.createEffect(replenishmentRingEffect,transform.position,Quaternion.identity);
         else
		 {
		Debug.LogError("Cannot find replenishment_ring Effect");
         }
    if(mChar.isMine )
    {
    	int statusPt =  Mathf.Clamp(CharacterData.getTypeLv("Rabbit"),0,60);
    	if(statusPt >  mChar.Lv)
	  		statusPt = Mathf.FloorToInt( 0.5f * ( statusPt + mChar.Lv));
    	if(statusPt > 0)
    	{
    		// Each pool is restored by statusPt percent of the target's maximum, floored. For
    		// example, statusPt 40 with mhp 1000 restores 400 hp.
    		addContl.RPC_AddHeal(178,Mathf.FloorToInt(statusPt*0.01f*addContl.mhp),Mathf.FloorToInt(statusPt*0.01f*addContl.mmp),Mathf.FloorToInt(statusPt*0.01f*addContl.msp),Mathf.FloorToInt(statusPt*0.01f*addContl.mko),0,mChar.ActorNr);
    	}
    	else Debug.LogError("Support Skill Error");
    }
    		}
    	}
}
    
public virtual void RPC_elementalBound (Vector3 mPos, Vector3 tDir, int tID)
{
   
   	mChar.addTimeOut("elementalBound",600.0f);
    	onSupport();
    	if(!elementalBoundRingEffect) elementalBoundRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/elementalBound_ring", typeof(GameObject));
		if(elementalBoundRingEffect)
			mChar.createEffect(elementalBoundRingEffect,transform.position,Quaternion.identity);
         else
		 {
		Debug.LogError("Cannot find elementalBound_ring Effect");
         }
    if(mChar.isMine )
    {
    	int statusPt =  Mathf.Clamp(CharacterData.getTypeLv("Monkey"),0,60);
    	if(statusPt >  mChar.Lv)
	  		statusPt = Mathf.FloorToInt( 0.5f * ( statusPt + mChar.Lv));
    	if(statusPt > 0)
    	{
    		// 130816 is bits 8..16 (0x1FF00). Removing the caster's own bit leaves the other
    		// character layers, so this version targets characters on other layers. If the
    		// caster's layer were outside 8..16, the subtraction would corrupt the mask.
    		int mask = 130816 - (1 << this.gameObject.layer);
	  		Array listObj = Damage.FindAreaTarget(	transform.position,	12.0f,4.0F,mask);
	  		
    		foreach(GameObject listItem in listObj)
    		{
    			
    			CharacterControl addChar = (CharacterControl)listItem.GetComponent(typeof(CharacterControl));
    			// The status value is a fifth of the power, floored, e.g. 40 gives 8.
    			if(addChar) addChar.RPC_AddStatus("elementalBound",9,Mathf.FloorToInt(statusPt*0.2f),0,mChar.ActorNr);
    			
    		}
    	}
    	else Debug.LogError("Support Skill Error");
    }
}
    
public virtual IEnumerator RPC_divineChannel (Vector3 mPos, Vector3 tDir, int tID)

{
	// The race's body of this action is DivineChannelGenerator (Whale.SupportAndEmotionRoutines.cs); the lines kept below call members that no file holds.
	return new DivineChannelGenerator(this).GetEnumerator();
#if WHALE_UNJOINED_BODIES
	
		
		// Lifetime is 3 + 5 = 8 s. The ten objects below are staggered 0.5 s apart, covering
		// 0..4.5 s.
		mChar.RPC_CreateSkillObject(142, "", mPos, (0.0f + (3.0f + 5000.0f * 0.001f)));

		for(int i=0;i<10;i++)
	   {
		mChar.RPC_CreateSkillObject(143, "", Vector3.zero, i * 0.5f);
        }

		mChar.actionState = "GuidStart";
		mChar.actionTime = -1.0f;
		// The attack counter is bumped and the next-attack time is reset, so the channel counts as
		// an attack for whatever reads these fields.
		mChar.attackCount++;
		mChar.nextAttack = 0.0f;

		// After 3.2 s the state returns to standby. actionTime was already set to -1 when the
		// channel began.
		yield return new WaitForSeconds(3.2f);
		

        
        mChar.actionState = "standby";
		
#endif
}

public virtual void RPC_astralShift (Vector3 mPos, Vector3 tDir, int tID)
{
   
   	mChar.addTimeOut("astralShift",600.0f);
   	
   	if(!astralShiftRingEffect) astralShiftRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/astralShift_ring", typeof(GameObject));
		if(astralShiftRingEffect)
			mChar.createEffect(astralShiftRingEffect,transform.position,Quaternion.identity);
         else
		 {
		Debug.LogError("Cannot find astralShift_ring Effect");
         }
    if(PlayerPrefs.GetInt("pvoice",1)!=0) if(mChar.isMine||Game.mGameType>4&&Game.mTeam==mChar.mOriginalLayer-7){if(Random.Range(0,2)==0){if (!astralShift1Voice) astralShift1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/astralShift1", typeof(AudioClip));if(astralShift1Voice)audio.PlayOneShot(astralShift1Voice,mChar.isMine ? 1:0.75f);else Debug.LogError("Cannot find astralShift1 voice");} else {if (!astralShift2Voice) astralShift2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/astralShift2", typeof(AudioClip));if(astralShift2Voice)audio.PlayOneShot(astralShift2Voice,mChar.isMine ? 1:0.75f);else Debug.LogError("Cannot find astralShift2 voice");}}
    if(mChar.isMine )
    {
    	int statusPt =  Mathf.Clamp(CharacterData.getTypeLv("Penguin"),0,60);
    	if(statusPt >  mChar.Lv)
	  		statusPt = Mathf.FloorToInt( 0.5f * ( statusPt + mChar.Lv));
    	if(statusPt > 0)
    	{
    		// Restores three times the power to the second heal pool, e.g. 40 gives 120.
    		mChar.RPC_AddHeal(180,0,Mathf.FloorToInt(statusPt*3),0,0,0,mChar.ActorNr);
    		// Here addStatus runs locally as a coroutine, not through RPC_AddStatus as the other
    		// skills do.
    		mChar.StartCoroutine_Auto(mChar.addStatus("astralShift",9,12,statusPt,mChar.ActorNr));
    	}
    	else Debug.LogError("Support Skill Error");
    }
}
    
public virtual void RPC_bloodCarnage (Vector3 mPos, Vector3 tDir, int tID)
{
   
   	mChar.addTimeOut("bloodCarnage",600.0f);
   	
    	if(!bloodCarnageRingEffect) bloodCarnageRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bloodCarnage_ring", typeof(GameObject));
		if(bloodCarnageRingEffect)
			mChar.createEffect(bloodCarnageRingEffect,transform.position,Quaternion.identity);
         else
		 {
		Debug.LogError("Cannot find bloodCarnage_ring Effect");
         }
    if(PlayerPrefs.GetInt("pvoice",1)!=0) if(mChar.isMine||Game.mGameType>4&&Game.mTeam==mChar.mOriginalLayer-7){if(Random.Range(0,2)==0){if (!bloodCarnage1Voice) bloodCarnage1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/bloodCarnage1", typeof(AudioClip));if(bloodCarnage1Voice)audio.PlayOneShot(bloodCarnage1Voice,mChar.isMine ? 1:0.75f);else Debug.LogError("Cannot find bloodCarnage1 voice");} else {if (!bloodCarnage2Voice) bloodCarnage2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/bloodCarnage2", typeof(AudioClip));if(bloodCarnage2Voice)audio.PlayOneShot(bloodCarnage2Voice,mChar.isMine ? 1:0.75f);else Debug.LogError("Cannot find bloodCarnage2 voice");}}
    if(mChar.isMine )
    {
    	int statusPt =  Mathf.Clamp(CharacterData.getTypeLv("Bat"),0,60);
    	if(statusPt >  mChar.Lv)
	  		statusPt = Mathf.FloorToInt( 0.5f * ( statusPt + mChar.Lv));
    	if(statusPt > 0)
    	{
    		// The status goes to the tID target character, not to the caster.
    		GameObject addObj = (GameObject)PhotonClient.ActorNrList[tID];
    		if(addObj)
    		{
    			CharacterControl addContl = (CharacterControl)addObj.GetComponent(typeof(CharacterControl));
    			if(addContl) addContl.RPC_AddStatus("bloodCarnage",9,12,statusPt,mChar.ActorNr);
    		}
    	}
    	else Debug.LogError("Support Skill Error");
    }
}
    
/// <summary>
/// emotionArray holds the emote name, a position and an optional target object, in that order. Only
/// the owning client acts on it.
/// </summary>
public virtual void doEmotion (Array emotionArray)
{
	GameObject addObj;
	Vector3 tDir;
	Vector3 tDir2;
	CharacterControl addContl;
	if(mChar.isMine)
	{
		var eDms = emotionArray[0];
		Vector3 ePos = (Vector3)emotionArray[1];
		tDir2 = transform.forward;

		addObj = (GameObject) emotionArray[2];
		int eID=0;
		if(addObj)
		{
		    addContl = (CharacterControl) addObj.GetComponent(typeof(CharacterControl));
		    if(addContl)
		    {
		    	eID = addContl.ActorNr;
		    	
		    	// Sit and sleep keep the current facing. Other emotes turn toward the target on
		    	// the flattened direction.
		    	if(!RuntimeServices.EqualityOperator(eDms,"emo_sit") && !RuntimeServices.EqualityOperator(eDms,"emo_sleep"))
	    		{
		    	tDir = Math.vFlat(addObj.transform.position - this.transform.position);
		    	tDir2 = tDir.normalized;
		    	}
		    }
		}
		
		// Emotes can only start from standby, run or an existing emotion. The emote is played
		// locally and also broadcast through ActionEvent.
		if(mChar.actionState == "standby" || mChar.actionState == "run" || mChar.actionState == "emotion")
		{
		StartCoroutine_Auto(RPC_emotion((string)RuntimeServices.Coerce(eDms, typeof(string)),transform.position,tDir2,eID));
		ActionEvent((string)RuntimeServices.Coerce(eDms, typeof(string)),transform.position,tDir2,eID);
		}
	}
	
}

public virtual IEnumerator RPC_emotion (string eType, Vector3 mPos, Vector3 tDir, int tID)

{
	// The race's body of this action is EmotionGenerator (Whale.SupportAndEmotionRoutines.cs); the lines kept below call members that no file holds.
	return new EmotionGenerator(eType, mPos, tDir, this).GetEnumerator();
#if WHALE_UNJOINED_BODIES
	
		
		if(eType=="emo_sit")
		{
			mChar.actionState = "emosit2";
		}
		else if(eType=="emo_sleep")
		
		{
			// Sleep does not override a character that is knocked down ("getdown").
			if(mChar.actionState != "getdown") mChar.actionState = "emosleep2";
		}
		
		else if(eType=="emo_bow")

		{
			mChar.actionState = "emobow2";
		}

		else if(eType=="emo_tumble")

		{
			mChar.actionState = "emotumble2";
		
		}

		else if(eType=="emo_jump")

		{
			mChar.actionState = "emojump2";
		
		}

		else if(eType=="emo_wave")

		{
			mChar.actionState = "emowave2";
		
		}

		else if(eType=="emo_sh")

		{
			mChar.actionState = "emosh2";
		
		}

		else if(eType=="emo_chicken")

		{
			mChar.actionState = "emochicken2";
		}

		else if(eType=="emo_tap")

		{
			mChar.actionState = "emotap3";
		}

		else if(eType=="emo_clap")

		{
			mChar.actionState = "emoclap3";
		}

		else if(eType=="emo_cheer")

		{
			mChar.actionState = "emocheer3";
		
		}

		else if(eType=="emo_battlecry")

		{
			mChar.actionState = "emobattlecry3";
		}

		else if(eType=="emo_lol")

		{
			mChar.actionState = "emolol3";
		
		}

		else if(eType=="emo_rush")

		{
			mChar.actionState = "emorush3";
		
		}

		else if(eType=="emo_doubt")

		{
			mChar.actionState = "emodoubt3";
		
		}

		else if(eType=="emo_squeeze")

		{
			mChar.actionState = "emosqueeze4";
		}

		else if(eType=="emo_hammer")

		{
			mChar.actionState = "emohammer4";
		
		}

		else if(eType=="emo_aggressive")

		{
			mChar.actionState = "emocharge4";
		
		}

		else if(eType=="emo_toss")

		{
			mChar.actionState = "emotoss4";
		
		}

		else if(eType=="emo_happy")

		{
			mChar.actionState = "emohappy4";
		
		}

		else if(eType=="emo_sad")

		{
			mChar.actionState = "emosad5";
		
		}

		else if(eType=="emo_nervous")

		{
			mChar.actionState = "emonervous5";
		
		}

		else if(eType=="emo_sorry")

		{
			mChar.actionState = "emosorry5";
		
		}

		else if(eType=="emo_hungry")

		{
			mChar.actionState = "emohungry5";
		
		}

		else if(eType=="emo_irritation")

		{
			mChar.actionState = "emoirritation6";
		
		}

		else if(eType=="emo_yawn")

		{
		
		    // Yawn reuses the cheer animation state, so it is reset with the other emotes after 3
		    // s. It also spawns object 176, which lasts 8 s.
		    mChar.actionState = "emocheer3";

		    mChar.RPC_CreateSkillObject(176, "", mPos, (0.0f + (3.0f + 5000.0f * 0.001f)));

		}

		

		
		mChar.actionTime = Time.time;
	// Remote copies pin their interpolation targets to the current pose so they do not slide
	// during the emote.
	if(mChar.isMine == false)
	{
	mChar.nPosition = transform.position;
	mChar.oPosition = transform.position;
	mChar.nDirection = transform.forward;
	}
	yield return new WaitForSeconds(3.0f);

		// The state only returns to standby if it is still the emote state. Anything that replaced
		// it during the 3 s, such as a skill or a knockdown, is kept. Emote states added above
		// must be listed here too.
		if(mChar.actionState == "emosit2" || mChar.actionState == "emosleep2" || mChar.actionState == "emobow2" || mChar.actionState == "emotumble2" || mChar.actionState == "emojump2" || mChar.actionState == "emowave2" || mChar.actionState == "emosh2" || mChar.actionState == "emochicken2" || mChar.actionState == "emotap3" || mChar.actionState == "emoclap3" || mChar.actionState == "emocheer3" || mChar.actionState == "emobattlecry3" || mChar.actionState == "emolol3" || mChar.actionState == "emorush3" || mChar.actionState == "emodoubt3" || mChar.actionState == "emosqueeze4" || mChar.actionState == "emohammer4" || mChar.actionState == "emocharge4" || mChar.actionState == "emotoss4" || mChar.actionState == "emohappy4" || mChar.actionState == "emosad5" || mChar.actionState == "emonervous5" || mChar.actionState == "emosorry5" || mChar.actionState == "emohungry5" || mChar.actionState == "emoirritation6"){
	mChar.actionState = "standby";
	mChar.actionTime = -1.0f;
	mChar.myCommand = "none";
	}
	if(mChar.isMine == false)
	{
	mChar.nPosition = transform.position;
	mChar.oPosition = transform.position;
	mChar.nDirection = transform.forward;
	}
#endif
}

/// <summary>
/// Cancels a generic "emotion" state. Other states are left untouched.
/// </summary>
public virtual void RPC_emotion0(Vector3 mPos, Vector3 tDir, int tID)
{
	if(mChar.actionState == "emotion")
	{
	mChar.actionState = "standby";
	mChar.actionTime = Time.time;
	mChar.myCommand = "none";
	
	if(mChar.isMine == false)
	{
	mChar.nPosition = transform.position;
	mChar.oPosition = transform.position;
	mChar.nDirection = transform.forward;
	}
	}
}

public virtual void useItem(string nItem)
{
int idx=0;

// Item names map to numeric codes that travel over the network. An unknown name stays 0 and
// nothing is sent.
if(nItem=="f_fwk1") idx=81;
else if(nItem=="f_fwk2") idx=82;
else if(nItem=="f_fwk3") idx=83;
else if(nItem=="f_fwk4") idx=84;
else if(nItem=="f_fwk5") idx=85;
else if(nItem=="f_fwk6") idx=86;
else if(nItem=="f_fwk7") idx=87;
else if(nItem=="f_bmb1") idx=91;
else if(nItem=="f_bmb2") idx=92;
else if(nItem=="f_bmb3") idx=93;
else if(nItem=="f_bmb4") idx=94;
else if(nItem=="f_bmb5") idx=95;
else if(nItem=="f_bmb6") idx=96;
else if(nItem=="f_wfg1") idx=101;
else if(nItem=="f_wfg2") idx=102;
else if(nItem=="f_wfg3") idx=103;
else if(nItem=="f_wfg4") idx=104;
else if(nItem=="f_ebs1") idx=111;
else if(nItem=="f_ebs2") idx=112;
else if(nItem=="f_skl1") idx=121;
else if(nItem=="f_skl2") idx=122;
else if(nItem=="f_wtb1") idx=131;
else if(nItem=="f_ppl1") idx=141;
else if(nItem=="f_wdv1") idx=151;
else if(nItem=="f_ahb1") idx=201;
else if(nItem=="f_amb1") idx=202;
else if(nItem=="f_asb1") idx=203;
else if(nItem=="f_akb1") idx=204;
else Debug.LogError("Unknown used item command :" + nItem);

if(mChar.isMine && idx!=0)
{
	
	// Runs locally first, then broadcasts only when connected, so the item still works offline.
	StartCoroutine_Auto(RPC_useItem(transform.position,transform.forward,idx)); if(PhotonClient.IsInitialized()) ActionEvent("RPC_useItem",transform.position,transform.forward,idx);
	
	
	
}

}

public virtual IEnumerator RPC_useItem (Vector3 mPos, Vector3 tDir, int tID)

{
	// The race's body of this action is UseItemGenerator (Whale.SupportAndEmotionRoutines.cs), which runs SpecialEffect (Whale.ItemEffects.cs); the lines kept below call members that no file holds.
	return new UseItemGenerator(mPos, tDir, tID, this).GetEnumerator();
#if WHALE_UNJOINED_BODIES
	
		// The object's lifetime is 10 s. The three animation frames are 1 s apart, and standby
		// follows right after frame 3.
		mChar.RPC_CreateSkillObject(90, "", mPos, (0.0f + (0.0f + 10000.0f * 0.001f)));
		
		mChar.actionState = "item_use";
		mChar.actionTime = -1.0f;
		
		mChar.animationFrame = 1;

		yield return new WaitForSeconds(1.0f);
		mChar.animationFrame = 2;
		yield return new WaitForSeconds(1.0f);
		mChar.animationFrame = 3;
		

        
        mChar.actionState = "standby";
#endif
}

public virtual void useMount(string nMount)
{
// An ID of 0 means an unknown mount, and nothing happens.
int idx = MountData.getID(nMount);

if(mChar.isMine && idx!=0)
{
	// The spawn point is moved out from the character by the expand offsets.
	Vector3 myPos = Math.getExpandPos(transform.position,1.0f,1.0f);
	
	
	StartCoroutine_Auto(RPC_useMount(myPos,transform.forward,idx)); if(PhotonClient.IsInitialized()) ActionEvent("RPC_useMount",myPos,transform.forward,idx);
	

	
}
}

public virtual IEnumerator RPC_useMount (Vector3 mPos, Vector3 tDir, int tID)

{
	// The race's body of this action is mountEvent (Whale.MountCoinIconKoEvents.cs); the lines kept below call members that no file holds.
	return mountEvent(mPos, tDir, tID);
#if WHALE_UNJOINED_BODIES
	
		mChar.RPC_CreateSkillObject(90, "", mPos, (0.0f + (0.0f + 10000.0f * 0.001f)));
		
		mChar.actionState = "mount_use";
		mChar.actionTime = -1.0f;
		
		mChar.animationFrame = 1;

		yield return new WaitForSeconds(1.0f);
		mChar.animationFrame = 2;
		yield return new WaitForSeconds(1.0f);
		mChar.animationFrame = 3;
		

        
        mChar.actionState = "standby";

#endif
}

public virtual void useCoin(string nCoin)
{
// A code of 0 means an unknown coin. Coins reuse the "mount_use" action state.
int idx = CoinData.getCode(nCoin);

if(mChar.isMine && idx!=0)
{
	
	StartCoroutine_Auto(RPC_useCoin(transform.position,transform.forward,idx)); if(PhotonClient.IsInitialized()) ActionEvent("RPC_useCoin",transform.position,transform.forward,idx);
	


}
}

public virtual IEnumerator RPC_useCoin (Vector3 mPos, Vector3 tDir, int tID)

{
	// The race's body of this action is coinEvent (Whale.MountCoinIconKoEvents.cs); the lines kept below call members that no file holds.
	return coinEvent(mPos, tDir, tID);
#if WHALE_UNJOINED_BODIES
	
		mChar.RPC_CreateSkillObject(90, "", mPos, (0.0f + (0.0f + 10000.0f * 0.001f)));
		
		mChar.actionState = "mount_use";
		mChar.actionTime = -1.0f;
		
		mChar.animationFrame = 1;

		yield return new WaitForSeconds(1.0f);
		mChar.animationFrame = 2;
		yield return new WaitForSeconds(1.0f);
		mChar.animationFrame = 3;
		

        
        mChar.actionState = "standby";
#endif
}

public virtual void WeaponUpdate()
{
	// Bonuses only run when the game type is above 4, during normal play, while alive, with the
	// slot filled.
	if(Game.mGameType >  4)
	{
	if(Game.mGameState!=eGameState.Normal) return;
	if(mChar.hp <= 0) return;
	if(mChar.weapon=="none") return;
	
	string nWeapon = mChar.weapon;
	// The item code is parsed from the weapon name. Codes 81..84 deal effect damage every 4 s,
	// with the damage ID equal to 1500 plus the code.
	int wItemCode=Stringf.getInteger(nWeapon);
	// The timer only ticks past the early returns, so time spent dead or outside normal play does
	// not count. It accumulates fixedDeltaTime, so this assumes it is called once per fixed step.
	weaponTimer += Time.fixedDeltaTime;
	
	if(wItemCode>=81&&wItemCode<85){
		if(weaponTimer > 4.0f)
		{		
			weaponTimer = 0.0f;
			mChar.RPC_AddEffectDamage(1500+wItemCode,39,0,0,Vector3.zero,mChar.ActorNr);
		}
		return;
	}
	}
}

public virtual void TrinketUpdate()
{
	if(Game.mGameType > 4)
	{
	if(Game.mGameState!=eGameState.Normal) return;
	if(mChar.hp <= 0) return;
	if(mChar.trinket=="none") return;
	
	// The shared trinket timer keeps counting for trinkets without a bonus. After equipping one
	// that has a bonus, the first tick can come right away.
	trinketTimer += Time.fixedDeltaTime;
	
	string nTrinket = mChar.trinket;
	

	if(nTrinket=="t_all68")
	{
		// Every 13 s, t_all68 restores 270 to the first pool and t_all69 restores 70 to the
		// second.
		if(trinketTimer > 13.0f)
		{		
			mChar.RPC_AddHeal(1,270,0,0,0,0,mChar.ActorNr);
			trinketTimer = 0.0f;
		}
		return;
	}
	
	if(nTrinket=="t_all69")
	{
		if(trinketTimer > 13.0f)
		{		
			mChar.RPC_AddHeal(1,0,70,0,0,0,mChar.ActorNr);
			trinketTimer = 0.0f;
		}
		return;
	}
	}
}

public virtual void BootUpdate()
{
	if(Game.mGameType > 4)
	{
	if(Game.mGameState!=eGameState.Normal) return;
	if(mChar.hp <= 0) return;
	if(mChar.boot=="none") return;
	
	bootTimer += Time.fixedDeltaTime;
	
	string nBoot = mChar.boot;
	
	if(nBoot=="b_all66")
	{
		// Every 13 s, these boots restore 13 to the third pool.
		if(bootTimer > 13.0f)
		{		
			mChar.RPC_AddHeal(1,0,0,13,0,0,mChar.ActorNr);
			bootTimer = 0.0f;
		}
		return;
	}
	
	}
}
}
