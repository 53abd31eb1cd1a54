/*
 * Adds to CharacterControl its helpers for status effects, cooldowns and stats. Status and
 * cooldown lookups do a linear search of mStatusList or mTimeOutList by type name, and cooldowns
 * are stored as absolute expiry times measured against Time.time. Most formula methods scale a
 * value by one stat plus a random luck bonus. The delta methods change a stat and add the same
 * amount to a matching bonus field, so resetDelta can subtract it later. updateStat and onUpdate
 * rebuild the hp, mp, sp and ko maxima from vit, mag, tal and def, and rescale hp, mp and ko so
 * each keeps its ratio to its maximum.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityScript.Lang;

public partial class CharacterControl : MonoBehaviour 
{
	#region CChanger
		
	/// <summary>
	/// Returns on the first entry whose sType matches, so with duplicate types only the earliest
	/// one counts. The getters below search the same way and return null or 0 when nothing matches.
	/// </summary>
	public virtual bool hasStatus(string sType){
		foreach(statusClass mStatus in mStatusList){
			if(mStatus.sType==sType){
				return true;
			}
		}
		return false;
	}
	public virtual statusClass getStatus(string sType){
		foreach(statusClass mStatus in mStatusList){
			if(mStatus.sType==sType){
				return mStatus;				
			}
		}
		return null;
	}
	public virtual int getStatusLv(string sType){
		foreach(statusClass mStatus in mStatusList){
			if(mStatus.sType==sType){
				return mStatus.sLv;				
			}
		}
		return 0;
	}
	public virtual float getStatusValue(string sType){
		foreach(statusClass mStatus in mStatusList){
			if(mStatus.sType==sType){				
				return mStatus.sValue;				
			}
		}
		return 0;
	}
	public virtual float getStatusTime(string sType){
		foreach(statusClass mStatus in mStatusList){
			if(mStatus.sType==sType){
				// This is the remaining time, since sTime is an absolute expiry. It goes negative
				// once the expiry has passed.
				return mStatus.sTime-Time.time;
			}
		}
		return 0;
	}
	public virtual int getStatusID(string sType){
		foreach(statusClass mStatus in mStatusList){
			if(mStatus.sType==sType){
				return mStatus.sID;
			}
		}
		return 0;
	}
	/// <summary>
	/// Only the owning client changes levels, and "remedy" is never reduced. The status is removed
	/// and then added again at the lower level with its floored remaining time. For example, level
	/// 3 with 10.7 s left and minus 1 becomes level 2 for 10 s. If the level would not stay above
	/// zero, or at most 1 s remains, the status stays removed. The return value is the new level,
	/// or 0.
	/// </summary>
	public virtual int reduceStatusLv(string sType, int minus){
		if(!isMine)return 0;
		if(sType=="remedy")return 0;
		statusClass mStatus=getStatus(sType);
		if(mStatus!=null){
			string sT=sType;
			int sL=mStatus.sLv;
			int sD=Mathf.FloorToInt(mStatus.sTime-Time.time);
			int sV=(int)mStatus.sValue;
			int sI=mStatus.sID;
			RPC_RemoveStatus(sType);
			if(sL>minus && sD>1)
				{RPC_AddStatus(sT, sL-minus, sD, sV, sI);
				 return sL-minus;}
			else
				{return 0;}
		}
		else{
			return 0;
		}
	}
	public virtual void removeAllStatus(){	
		// Each pass removes the type of the first entry, so the loop ends only once removeStatus
		// has taken every entry out of mStatusList.
		while(mStatusList.length > 0){
			statusClass mStatus = (statusClass)mStatusList[0];		
			removeStatus(mStatus.sType);			
		}
	}
	public virtual void removeLockStatus(int nLv){	
		// A missing status reads as level 0, so with any positive nLv each lock type is passed to
		// removeStatus whether or not it is present.
		if(getStatusLv("groundLock")<nLv)removeStatus("groundLock");
		if(getStatusLv("needlePrison")<nLv)removeStatus("needlePrison");				
		if(getStatusLv("sticky")<nLv)removeStatus("sticky");
		if(getStatusLv("frost")<nLv)removeStatus("frost");
		if(getStatusLv("lightBind")<nLv)removeStatus("lightBind");
	}
	public virtual void removePowerStatus(){		
		removeStatus("atkUp");
		removeStatus("defUp");
		removeStatus("agiUp");
		removeStatus("vitUp");
		removeStatus("magUp");
		removeStatus("chaUp");
		removeStatus("talUp");
		removeStatus("lckUp");		
		removeStatus("atkDown");
		removeStatus("defDown");
		removeStatus("agiDown");
		removeStatus("vitDown");
		removeStatus("magDown");
		removeStatus("chaDown");
		removeStatus("talDown");
		removeStatus("lckDown");
	}
	public virtual void removeDebuff(){		
		removeStatus("curse");
		removeStatus("groundLock");		
		removeStatus("needlePrison");
		removeStatus("heavy");
		removeStatus("phantomBane");
		removeStatus("paralysis");
		removeStatus("ice");
		removeStatus("snowMan");
		removeStatus("sleep");
	}
	public virtual void removeDot(){		
		removeStatus("phantomBane");
		removeStatus("poison");
		removeStatus("burn");
		removeStatus("plague");
		removeStatus("rust");
	}
	public virtual void releaseTarget(){
		// Clears the GUI target only when it points at this character, so another character's
		// targeting is left alone.
		GameGui cReticle = Camera.main.gameObject.GetComponent(typeof(GameGui)) as GameGui;
		if(cReticle && cReticle.targetObject==this.gameObject)cReticle.targetObject=null;
	}
	private bool getPetProtection(string nType){
			if(pet=="none")return(false);
			// The five-character prefix picks the protected status, and the trailing digit raises
			// the base chance of 3 or 5. For example, a sleep pet with digit 2 has sVal 5. With
			// lck 20, lckAdjust(5) gives 5, so the roll blocks sleep in 5 of 100 cases.
			string sType=Stringf.getString(pet, 0, 5);
			int sIdx=Stringf.getLastDigit(pet);
			string sTg="none";
			int sVal=0;
			switch(sType){
			case "p_lcr" :
				sTg="sleep";sVal=3+sIdx;break;
			case "p_lmp" :
				sTg="maim";sVal=3+sIdx;break;
			case "p_lpp" :
				sTg="ice";sVal=3+sIdx;break;
			case "p_lct" :
				sTg="poison";sVal=3+sIdx;break;
			case "p_lcc" :
				sTg="burn";sVal=3+sIdx;break;
			case "p_lpk" :
				sTg="curse";sVal=3+sIdx;break;
			case "p_lml" :
				sTg="cut";sVal=3+sIdx;break;
			case "p_ldc" :
				sTg="lightBind";sVal=5+sIdx;break;
			case "p_ldm" :
				sTg="paralysis";sVal=5+sIdx;break;
			case "p_ldp" :
				sTg="petrify";sVal=5+sIdx;break;
			case "p_ldt" :
				sTg="groundLock";sVal=5+sIdx;break;
			case "p_ldn" :
				sTg="provoke";sVal=5+sIdx;break;
			case "p_ldk" :
				sTg="nightmare";sVal=5+sIdx;break;
			}
			
			// A pet guards only its one status. Any other nType, or an unknown prefix that leaves
			// sTg at "none", returns false.
			if(sTg==nType){
				if(UnityEngine.Random.Range(0,100)<lckAdjust(sVal))return(true);
				else return(false);
			}
			return(false);
	}
	/////---------------------------------
	public virtual float isTimeOut(string cType){
		foreach(timeOutClass mTimeOut in mTimeOutList){
			if(mTimeOut.cType==cType){
				// Gives the seconds left, clamped to 0..999, and 0 when no entry exists. A caller
				// can treat any positive value as still on cooldown.
				return Mathf.Clamp(mTimeOut.cTime-Time.time,0,999);
			}
		}
		return 0;
	}
	public virtual float getTimeOut(string cType){
		foreach(timeOutClass mTimeOut in mTimeOutList){
			if(mTimeOut.cType==cType){
				return Mathf.Clamp(mTimeOut.cTime-Time.time,0,999);
			}
		}
		return 0;
	}		
	public virtual IEnumerator addTimeOut(string cType, float cTime){
		// What a caller that starts it waits on: the time out as asked.
		IEnumerator wait = timeOutWait(cTime);
		
		//reduced time outs using 火薬投法
		if(hasSkill(424)){
			switch(cType){
			case "nAttack" : break;
			case "cAttack" : break;
			case "emoticon" : break;
			case "potion" : break;
			case "drug" : break;
			case "salve" : break;
			case "boost" : break;
			case "tonic" : break;
			case "elixir" : break;
			case "firework" : break;
			case "bomb" : break;
			case "flag" : break;
			case "key" : break;
			case "prize" : break;
			case "special" : break;
			case "food" : break;
			case "desert" : break;
			case "drink" : break;
			// Skill 424 shortens every cooldown type not listed above by 12 %, rounded up, so 10 s
			// becomes ceil(8.8) = 9 s.
			default : cTime=Mathf.CeilToInt(0.88F*cTime);break;
			}		
		}
		
		foreach(timeOutClass mTimeOut in mTimeOutList){
			if(mTimeOut.cType==cType){				
				// A repeated type overwrites the old expiry instead of adding to it, so the list
				// keeps one entry per type.
				mTimeOut.cTime=Time.time+cTime;return wait;
			}
		}
		timeOutClass cTimeOut=new timeOutClass();
		cTimeOut.cType=cType;cTimeOut.cTime=Time.time+cTime;
		mTimeOutList.Push(cTimeOut);
		return wait;
	}
	IEnumerator timeOutWait(float cTime){ yield return new WaitForSeconds(cTime); }
	/// <summary>
	/// Only the owning client shortens cooldowns. cTime is subtracted from every matching entry.
	/// </summary>
	public virtual void removeTimeOut(string cType, float cTime){//reduce timeouts
		if(isMine){
			foreach(timeOutClass mTimeOut in mTimeOutList){
				if(mTimeOut.cType==cType){
					mTimeOut.cTime-=cTime;
				}
			}
		}
	}
	public virtual void resetTimeOut(){//reset timeouts
		this.mTimeOutList.Clear();
	}
	
	//////// Methods Formulas
	public virtual bool isHeroType(){
		// Exactly the twelve type names below count as heroes, and any other Type returns false.
		switch(Type){
			case "Wolf": return true;
			case "Bison": return true;
			case "Panda": return true;
			case "Whale": return true;
			case "Cat": return true;
			case "Chameleon": return true;
			
			case "Rabbit": return true;
			case "Mole": return true;			
			case "Monkey": return true;
			case "Sheep": return true;
			case "Penguin": return true;
			case "Bat": return true;
			
		}
		return false;
	}
	//-----Formulas------------
	public virtual int dmgAdjust(int nDamage){
		// damageMod is clamped to 0..5 before scaling. The luck bonus is a random integer from 0
		// up to ceil(0.2*lck) minus one, so lck 10 adds 0 or 1.
		float val=Mathf.Clamp(damageMod,0,5)*nDamage+UnityEngine.Random.Range(0,Mathf.CeilToInt(0.2F*lck));
		return Mathf.CeilToInt(val);
	}
	public virtual int koAdjust(int nKo){
		return Mathf.Clamp(Mathf.FloorToInt(koMod*nKo),0,99);
	}
	public virtual Vector3 forceAdjust(Vector3 nForce){
		return forceMod*nForce;
	}
	public virtual int hateAdjust(int nHate){
		return Mathf.Clamp(Mathf.FloorToInt(hateMod*nHate),0,999);
	}
	public virtual int atkAdjust(int nPow){
		// The result is clamped to 1..512. For example, nPow 2 with atk 30 and lck 10 gives 60 or
		// 62.
		float val=Mathf.Clamp(nPow*(atk+UnityEngine.Random.Range(0,Mathf.CeilToInt(0.2F*lck))),1,512);
		return Mathf.FloorToInt(val);
	}//default formula 
	public virtual int defAdjust(int nDamage){
		int val=Mathf.Clamp(def+UnityEngine.Random.Range(0,Mathf.CeilToInt(0.2F*lck)),1,512);
		int minDamage;
		int linearDamage;
		
		// Two reductions are blended: a flat cut of half the defense, and a proportional cut of
		// val/(val+64). With nDamage 100 and val 64, the flat cut gives 68 and the proportional
		// one 50, so the result is ceil(23.8 + 32.5) = 57. Each part is at least 1.
		minDamage=(int)(nDamage-0.5F*val);
		if(minDamage<1)minDamage=1;
		linearDamage=(int)(nDamage*(1-1F*val/(val+64)));
		if(linearDamage<1)linearDamage=1;
		return Mathf.CeilToInt(minDamage*0.35F+linearDamage*0.65F);
	}
	public virtual float agiAdjust(float nTimeout){
		int val=agi+UnityEngine.Random.Range(0,Mathf.CeilToInt(0.2F*lck));
		// The timeout shrinks by val/(val+128), so agi 128 halves it. It never drops below zero
		// while val is positive.
		nTimeout*=(1-1F*val/(val+128));
		return nTimeout;
	}
	public virtual float magAdjust(float nCastTime){
		int val=Mathf.Clamp(mag+UnityEngine.Random.Range(0,Mathf.CeilToInt(0.2F*lck)),1,512);
		// val/32 is integer division, so cast time falls in whole seconds per 32 points. mag 64
		// cuts 2 s, and the result is kept within 0.1..600.
		nCastTime=Mathf.Clamp(nCastTime-val/32,0.1F,600);
		return nCastTime;
	}
	public virtual int chaAdjust(int nTimer){
		int val=Mathf.Clamp(cha+UnityEngine.Random.Range(0,Mathf.CeilToInt(0.2F*lck)),1,512);
		// Each point of cha adds 1.5 % to the timer, so cha 100 gives 2.5 times. The int cast
		// truncates before the ceiling.
		nTimer=(int)(nTimer*(1+0.015F*val));		
		return (nTimer>0)?Mathf.CeilToInt(nTimer):nTimer;
	}
	public virtual int talAdjust(int nPower){//talent should be avoided
		if(nPower<=0)return 0;
		int val=Mathf.Clamp(tal+UnityEngine.Random.Range(0,Mathf.CeilToInt(0.2F*lck)),1,512);
		// Each point of tal adds 2 %, so tal 50 doubles nPower. Zero or negative power returns 0.
		nPower=(int)(nPower*(1+0.02F*val));
		return Mathf.CeilToInt(nPower);
	}
	public virtual int lckAdjust(int nChance){
		if(nChance <=0)return 0;
		// Luck inflates the chance and then maps it back so it stays below 100. With lck 100 and
		// nChance 50, val is 100, and 100*100/(100-50+100) floors to 66.
		float val=nChance*(1+0.01F*Mathf.Clamp(lck,1,512));
		return Mathf.FloorToInt(100*val/(val-nChance+100));
	}
	public virtual int getNoDeltaStat(int i){//get original stats
		int val=0;
		// Indexes 0..7 are atk through lck. Any other index returns 0.
		switch(i){
		// bonusAtk..bonusLck hold the bonus added by the delta methods, so subtracting them gives the
		// stat without bonuses.
		case 0:val=atk-bonusAtk;break;
		case 1:val=def-bonusDef;break;
		case 2:val=agi-bonusAgi;break;
		case 3:val=vit-bonusVit;break;
		case 4:val=mag-bonusMag;break;
		case 5:val=cha-bonusCha;break;
		case 6:val=tal-bonusTal;break;
		case 7:val=lck-bonusLck;break;
		}
		return val;
	}
	//---Adjust Stats
	public virtual void deltaHP(int nDelta){
		// Keeps the hp-to-max ratio across the change. At 50/100 with +20, mhp becomes 120 and hp
		// becomes 60.
		float hpChange=1.0F*hp/mhp;
		bonusHp+=nDelta;
		mhp+=nDelta;
		hp=Mathf.CeilToInt(hpChange*mhp);
	}
	public virtual void deltaMP(int nDelta){
		float mpChange=1.0F*mp/mmp;
		bonusMp+=nDelta;
		mmp+=nDelta;
		mp=Mathf.CeilToInt(mpChange*mmp);
	}
	public virtual void deltaSP(int nDelta){
	}
	public virtual void deltaKO(int nDelta){
	}
	public virtual void deltaRunSpeed(float nDelta){
		runSpeed+=nDelta;
		bonusRunSpeed+=nDelta;
	}
	
	public virtual void deltaAtk(int nDelta){
		atk+=nDelta;
		bonusAtk+=nDelta;
	}
	public virtual void deltaDef(int nDelta){
		def+=nDelta;
		bonusDef+=nDelta;
		if(isPlayer){
			float koChange=1.0F*ko/mko;
			// nDelta/3 is integer division, truncating toward zero, so +5 adds 1 to mko and -4
			// removes 1. Only players get the ko change.
			mko+=Mathf.FloorToInt(nDelta/3);////def-ko
			ko=Mathf.CeilToInt(koChange*mko);
		}
	}//def-ko
	public virtual void deltaAgi(int nDelta){
		agi+=nDelta;
		bonusAgi+=nDelta;
		// Each agi point also adds 0.02 run speed. It goes into bonusRunSpeed as well, so
		// resetDelta removes it with the agi bonus.
		runSpeed+=0.02F*nDelta;
		bonusRunSpeed+=0.02F*nDelta;
	}//agi-run speed
	public virtual void deltaVit(int nDelta){
		vit+=nDelta;
		bonusVit+=nDelta;
		float hpChange=1.0F*hp/mhp;
		// Each vit point is worth 10 max hp. bonusHp is left untouched because updateStat derives
		// this part from vit.
		mhp+=10*nDelta;
		hp=Mathf.CeilToInt(hpChange*mhp);
	}//vit-hp
	public virtual void deltaMag(int nDelta){
		mag+=nDelta;
		bonusMag+=nDelta;
		if(mag > 0){
		// When mmp was 0, the maximum is rebuilt as 3*mag and mp starts full, with ratio 1. A mag
		// of zero or below empties both mp and mmp.
		float mpChange=(mmp>0)?1.0F*mp/mmp:1;
		mmp=(mmp>0)?mmp+3*nDelta:3*mag;
		mp=Mathf.CeilToInt(mpChange*mmp);
		}
		else{
		mp=0;
		mmp=0;
		}
	}//mag-mp
	public virtual void deltaCha(int nDelta){
		cha+=nDelta;
		bonusCha+=nDelta;
	}//cha-cast time
	public virtual void deltaTal(int nDelta){
		tal+=nDelta;
		bonusTal+=nDelta;
		// One sp is added per five talent, truncated, so +4 adds nothing.
		msp+=Mathf.FloorToInt(nDelta/5);//tal-sp
	}//tal-sp
	public virtual void deltaLck(int nDelta){
		lck+=nDelta;
		bonusLck+=nDelta;
	}//lck-crit chance, probability, rate		
	//------------
	public virtual void addSkill(int nSkill){
		//if not in skill list, store skill
		if(!hasSkill(nSkill))mSkillList.Add(nSkill);
		//whale skills alters scale, height, radius and center of character controller
		if(Type=="Whale"){
			int val=0;
			switch(nSkill){
			// Skills 131–134 give val 1–4 and skill 431 gives val 5. The scale is 0.8+0.05*val, so
			// val 4 restores the scale to 1.
			case 131: case 132: case 133: vit+=15;hp+=150;mhp+=150;weight+=2;val=nSkill-130;break;
			case 134	: vit+=15;hp+=150;mhp+=150;weight+=2;val=nSkill-130;break;
			case 431	: vit+=40;hp+=400;mhp+=400;weight+=10;val=5;break;
			}
			//modifies height=2 to height=2.5 and center =(0,1.1,0) to (0,1.35,0)
			//modifies radius=0.6 to radius=0.85
			if(val>0){
				Transform charModel=mTransform.Find("Whale_tri");
				CharacterController charController=this.gameObject.GetComponent(typeof(CharacterController)) as CharacterController;
				if(charModel && charController){				
					charModel.transform.localScale=Vector3.one*(0.8F+0.05F*val);
					charController.height=2+0.1F*val;
					charController.radius=0.6F+0.05F*val;
					
					float newCenter=1.1F+0.05F*val;
					Vector3 center=charController.center;center.y=newCenter; charController.center=center;
					
					if(Game.mGameType<4){//arena
						// In the modes below 4, collisions with every other Player-tagged object
						// are turned off, so the enlarged collider does not push other players.
						GameObject[] players=GameObject.FindGameObjectsWithTag("Player");
						for(int i=0;i<players.Length;i++)
							if(players[i] && this.gameObject!=players[i])Physics.IgnoreCollision(this.gameObject.collider,players[i].collider);	
					}
				}
			}
		}
		//cat skills alters agility and weight
		if(Type=="Cat"){
			switch(nSkill){
			case 131: case 132: case 133: case 134:agi+=5;weight-=3;break;
			}
		}
		if(Type=="Penguin"){
			switch(nSkill){
			case 121: case 122: case 123: case 124:mag+=10;mp+=30;mmp+=30;break;
			}
		}
		if(Type=="Penguin"){
			switch(nSkill){
			case 261: case 262: case 263: case 264:tal+=10;sp+=2;msp+=2;break;
			}
		}
		switch(nSkill){
		// Skills 141–144 each raise all eight base stats by 2.
		case 141: case 142: case 143: case 144 :atk+=2;def+=2;agi+=2;vit+=2;mag+=2;cha+=2;tal+=2;lck+=2; break;
		}
		updateStat();
	}
	
	public virtual bool hasSkill(int nSkill){
		foreach(int skill in mSkillList){
			if(skill==nSkill)return true;
		}
		return(false);
	}
	public virtual void getPath(Vector3 targetPosition){}
	public virtual bool getVision(GameObject targetObject, float vRange){			
			RaycastHit hit;
			Vector3 nStart=mChar.bounds.center;
			Vector3 nEnd=targetObject.collider.bounds.center;			
			
			Vector3 nDir=nEnd-nStart;
				
					
			// Casts from this character's bounds centre toward the target's centre, and is true
			// when the ray hits any collider within vRange on the default layers.
			return (Physics.Raycast(nStart,nDir,out hit,vRange,Physics.DefaultRaycastLayers))?true:false;
	}
	public virtual void runToPos(Vector3 TargetPos) {
		this.animation.CrossFade("run");
		nDirection=TargetPos;
	}
	public virtual void autoRuntoPos(){
		
		// nDirection is the destination, and Vector3.zero means there is none. stop() sets it back
		// to zero, which ends this steering.
		if(nDirection!=Vector3.zero){
			vMovement=Math.vFlat(nDirection-mTransform.position);
			//if next position is too near
		if(vMovement.magnitude <=1){				
				// Within 1 unit the character slows down by lerping toward 0, and stops once speed
				// is 0.1 or less. Further away it speeds up toward runSpeed and faces the path.
				// The lerp rate grows with runSpeed.
				if(moveSpeed>0.1F){//slow down
				vMovement=vMovement.normalized;
				moveSpeed=Mathf.Lerp(moveSpeed, 0, 0.5F*runSpeed * Time.deltaTime);}				
				else stop();//converge to stop				
				
			}
			else{
				moveSpeed=Mathf.Lerp(moveSpeed, runSpeed, 0.5F*runSpeed * Time.deltaTime);
				this.transform.rotation = Quaternion.LookRotation(vMovement);
			}
		}
	}
	public virtual void turnToPos(Vector3 TargetPos) {
		this.transform.rotation = Quaternion.LookRotation(Math.vFlat(TargetPos-mTransform.position));
		vMovement=mTransform.forward;
	}
	public virtual void lookAtObject(GameObject TargetObject) {}
	public virtual void playAnim(string Sequence){}
	public virtual void stop(){
		print("stop");
		moveSpeed=0;
		this.animation.CrossFade("Root");
		nDirection=Vector3.zero;
	}
	public virtual void setColor(Color nColor){
		// Replaces only the RGB channels and keeps each material's alpha. Renderers without a
		// _Color property are skipped. Renderer.material gives each renderer its own material
		// instance.
		Renderer[] renderers = this.GetComponentsInChildren<Renderer>();
		for (int i = 0; i < renderers.Length; i++)
	      	if (renderers[i].material.HasProperty("_Color")){
	      		Color colorR = renderers[i].material.color; colorR.r = nColor.r; renderers[i].material.color = colorR;
				Color colorG = renderers[i].material.color; colorG.g = nColor.g; renderers[i].material.color = colorG;
				Color colorB = renderers[i].material.color; colorB.b = nColor.b; renderers[i].material.color = colorB;
	      	}
	}
	public virtual void playAudioAtPoint(AudioClip nAudioClip, Vector3 nPosition) {
		// A temporary object plays the clip with linear falloff out to 50 units. It is destroyed
		// after the clip length, so nothing is left behind.
		GameObject go = new GameObject("AudioObject");
        if( go )
        {
            go.transform.position = nPosition;
            AudioSource source = go.AddComponent( typeof(AudioSource) ) as AudioSource;
            if( source )
            {
                source.clip = nAudioClip;
                source.rolloffMode = AudioRolloffMode.Linear;
                source.maxDistance = 50.0f;
                source.Play();
            }
            Destroy( go, nAudioClip.length );
        }
	}
	
	public virtual void resetDelta(){		
		bonusHp=0;bonusMp=0;
		// Subtracting each bonus restores the base stats. bonusHp and bonusMp are only zeroed,
		// because mhp and mmp are rebuilt from vit and mag below. hp and mp are not rescaled here.
		atk-=bonusAtk;def-=bonusDef;agi-=bonusAgi;vit-=bonusVit;mag-=bonusMag;cha-=bonusCha;tal-=bonusTal;lck-=bonusLck;
		weight=(int)(weight-bonusWeight);runSpeed-=bonusRunSpeed;
		mhp=0;mmp=0;msp=0;
		bonusAtk=0;bonusDef=0;bonusAgi=0;bonusVit=0;bonusMag=0;bonusCha=0;bonusTal=0;bonusLck=0;
		bonusWeight=0;bonusRunSpeed=0;
		mhp=vit*10;mmp=mag*3;
		mko=Math.div(def,3F)+10;msp=Math.div(tal,5F)+10;
	}
	public virtual void updateStat(){
		// Only players are recomputed. Each current value keeps its ratio, and a maximum of 0 is
		// treated as ratio 1. Every maximum is at least 1.
		if(isPlayer){
			//look for change in stat then update
			float hpChange=1;
			if(mhp >0)hpChange=1.0F*hp/mhp;
			mhp=Mathf.Max(10*vit+bonusHp,1);
			hp=Mathf.CeilToInt(hpChange*mhp);
			
			float mpChange=1;
			if(mmp>0)mpChange=1.0F*mp/mmp;
			mmp=Mathf.Max(3*mag+bonusMp,1);
			mp=Mathf.CeilToInt(mpChange*mmp);
			
			msp=Mathf.Max(Mathf.FloorToInt(tal/5)+10+bonusSp,1);		
			
			float koChange=1;
			if(mko>0)koChange=1.0F*ko/mko;
			// def*0.3333 floors slightly low, so def 30 gives 9 and mko becomes 19.
			mko=Mathf.Max(Mathf.FloorToInt(def*0.3333F)+10+bonusKo,1);
			ko=Mathf.CeilToInt(koChange*mko);

		}
	}
	//Photon
	public virtual void HPMPSPKOEvent(){
		if(PhotonClient.IsInitialized()){
			// Sends hp, mp, sp and ko under keys 101–104, each converted with cInt16, as event
			// code 78.
			Hashtable Params = new Hashtable();	Params.Add((byte)101, PhotonClient.cInt16(hp));Params.Add((byte)102, PhotonClient.cInt16(mp));Params.Add((byte)103, PhotonClient.cInt16(sp));Params.Add((byte)104, PhotonClient.cInt16(ko));
			PhotonClient.SendEvent(ActorNr, (byte)78, Params, true, true);
		}
	}
	public virtual void onHPMPSPKOEvent(Hashtable data){
		
		// Values are absolute and overwrite only the keys present. The keys match onUpdate, plus
		// 100 for mhp and 116 for Lv. Maxima are assigned before current values, and nothing here
		// is rescaled.
		if(data[(byte)100] != null)mhp= Convert.ToInt32(data[(byte)100]);if(data[(byte)116] != null)Lv= Convert.ToInt32(data[(byte)116]);
		if(data[(byte)105] != null)atk= Convert.ToInt32(data[(byte)105]);if(data[(byte)106] != null)def= Convert.ToInt32(data[(byte)106]);if(data[(byte)107] != null)agi= Convert.ToInt32(data[(byte)107]);if(data[(byte)108] != null)vit= Convert.ToInt32(data[(byte)108]);
		if(data[(byte)109] != null)mag= Convert.ToInt32(data[(byte)109]);if(data[(byte)110] != null)cha= Convert.ToInt32(data[(byte)110]);if(data[(byte)111] != null)tal= Convert.ToInt32(data[(byte)111]);if(data[(byte)112] != null)lck= Convert.ToInt32(data[(byte)112]);
		if(data[(byte)101] != null)hp= Convert.ToInt32(data[(byte)101]);
		if(data[(byte)102] != null)mp= Convert.ToInt32(data[(byte)102]);
		if(data[(byte)103] != null)sp= Convert.ToInt32(data[(byte)103]);
		if(data[(byte)104] != null)ko= Convert.ToInt32(data[(byte)104]);
	}
	public virtual void onUpdate(Hashtable data){
		
		// Keys 100..114 hold deltas, not absolute values.
		for(byte i=100;i<115;i++){
			if(data[i]!=null){
			int val=Convert.ToInt32(data[i]);
			// Key 100 has no case, so a value under it is read and ignored.
			switch(i){
			case 101 : hp+=val;break; //hp		
			case 102 : mp+=val;break; //mp	
			case 103 : sp+=val;break; //sp	
			case 104 : ko+=val;break; //ko	
			case 105 : atk+=val;break; //atk					
			case 106 : def+=val;break; //def	
			case 107 : agi+=val;break; //agi	
			case 108 : vit+=val;break; //vit	
			case 109 : mag+=val;break; //mag	
			case 110 : cha+=val;break; //cha	
			case 111 : tal+=val;break; //tal	
			case 112 : lck+=val;break; //lck	
			case 113 : weight+=val;break; //wei	
			case 114 : runSpeed+=val;break; //speed											
			}
			}
		}
			
		// The ratios are captured after this message's hp/mp/ko deltas, against the maxima before
		// it; the maxima are then rebuilt from the updated stats and the current values rescaled.
		float hpChange=(mhp>0)?1.0F*hp/mhp:1;
		float mpChange=(mmp>0)?1.0F*mp/mmp:1;
		float koChange=(mko>0)?1.0F*ko/mko:1;
		mhp=10*vit+bonusHp;
		mmp=3*mag+bonusMp;
		msp=Mathf.FloorToInt(tal/5)+10;
		mko=Mathf.FloorToInt(def/3)+10;		
		
		hp=Mathf.CeilToInt(hpChange*mhp);
		mp=Mathf.CeilToInt(mpChange*mmp);
		ko=Mathf.CeilToInt(koChange*mko);
		
	}
	public virtual int getStat(int nNum){
	int val=0;
	// The order differs from the delta keys: 2 is sp and 3 is mp. Numbers outside 1..16 return 0.
	switch(nNum){
		case 1: val=hp;break;
		case 2: val=sp;break;
		case 3: val=mp;break;
		case 4: val=ko;break;
		case 5: val=mhp;break;
		case 6: val=msp;break;
		case 7: val=mmp;break;
		case 8: val=mko;break;
		case 9: val=atk;break;
		case 10: val=def;break;
		case 11: val=agi;break;
		case 12: val=vit;break;
		case 13: val=mag;break;
		case 14: val=cha;break;
		case 15: val=tal;break;
		case 16 :val=lck;break;
	}
		return val;
		}
		
	#endregion	
}
