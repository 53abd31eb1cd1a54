public partial class Whale
{
		
	/// <summary>
	/// Runs a named skill for the locally owned Whale. skillArray holds the skill name at [0], a
	/// world point at [1] and an optional target GameObject at [2]. Each case first starts the
	/// effect locally as a coroutine or direct call, then calls ActionEvent with the matching RPC
	/// name so other clients replay it, but only when PhotonClient is initialized.
	/// </summary>
	public virtual void  doSkill (UnityScript.Lang.Array skillArray) 
	{
		// Only the owning client decides skill use; remote copies get the effect through the
		// broadcast RPC_ calls instead.
		if(!this.mChar.isMine)	return;
		// First deal with confusion status
		if(this.mChar.hasStatus("confuse"))
		{
			// Random.Range with int bounds returns 0 to 99, so the chance is (level*6+6) percent.
			// At confuse level 2 that is 2*6+6 = 18, so values 0 to 17 (18 of 100) make the skill
			// fail.
			if(UnityEngine.Random.Range(0,100) < this.mChar.getStatusLv("confuse")*6+6)
			{
				this.mChar.RPC_AddDamage(-87,0,0,0,UnityEngine.Vector3.zero,this.mChar.ActorNr);
				// On failure the skill's cooldown is still set to 30 seconds and the switch below
				// never runs.
				this.mChar.addTimeOut(SkillData.getSkillCD((string)skillArray[0]),30f);
				return;
			}
		}
		
		// Unpack arguements
		string sName		= (string)skillArray[0];
		// mPos is the aimed world point. vFlat is applied before normalizing, so tDir is the unit
		// direction from the Whale toward that point.
		UnityEngine.Vector3  mPos	=  (UnityEngine.Vector3)skillArray[1];
		UnityEngine.Vector3 tDir  = Math.vFlat(mPos - this.transform.position).normalized;
		UnityEngine.GameObject target	= (UnityEngine.GameObject)skillArray[2];
		CharacterControl tChar	= null;
		int  tID	= 0;
		// Both steps may fail: a missing target or a target with no CharacterControl leaves tID at
		// 0. The skill cases below treat 0 as "no target".
		if(target)	tChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
		if(tChar)	tID = tChar.ActorNr;
		// Skills start only from these idle-like states. In any other actionState, such as
		// mid-attack, the request is dropped silently and nothing is refunded.
		if(this.mChar.actionState == "standby" || this.mChar.actionState == "run" ||
			this.mChar.actionState == "emotion" )
		{
			// sLv counts up through the goto fall-throughs, so a higher numbered skill name adds
			// one per step before reaching the shared level-1 body.
			int sLv = 1;
			switch(sName)
			{
			// Example: "whl_sweep2" raises sLv from 1 to 2, then jumps to the sweep1 body, so
			// RPC_sweep runs with level 2 and broadcasts "RPC_sweep2".
			case "whl_sweep2":	++sLv;
								goto case "whl_sweep1";
			// Aim falls back to the Whale's facing when there is no target, when it targets
			// itself, or when the autoAimSkill preference is 0. The preference defaults to 1,
			// which keeps auto-aim on.
			case "whl_sweep1":	if(!target || target == this.gameObject || UnityEngine.PlayerPrefs.GetInt("autoAimSkill",1) == 0) tDir = this.transform.forward;					
								// The local coroutine starts before the Photon check. Offline play
								// still shows the skill, and only the broadcast is skipped.
								StartCoroutine(RPC_sweep(this.transform.position,tDir,0,sLv));
								if(!PhotonClient.IsInitialized())	return;
								this.ActionEvent("RPC_sweep"+sLv,this.transform.position,tDir,0);
								break;
			case "whl_javelin2": ++sLv;
								goto case "whl_javelin1";
			// In the fallback case javelin also resets tID to 0, so a manually aimed javelin
			// carries no target id locally or in the broadcast.
			case "whl_javelin1": if(!target || target == this.gameObject || UnityEngine.PlayerPrefs.GetInt("autoAimSkill",1) == 0){
										tDir = transform.forward;
										tID = 0;}
								StartCoroutine(RPC_javelin(this.transform.position,tDir,tID,sLv));
								if(!PhotonClient.IsInitialized())	return;
								this.ActionEvent("RPC_javelin"+sLv,this.transform.position,tDir,tID);
								break;
			// Four-level chain: "whl_honor4" increments three times (1→2→3→4) before reaching the
			// honor1 body.
			case "whl_honor4": ++sLv; goto case "whl_honor3";
			case "whl_honor3": ++sLv; goto case "whl_honor2";
			case "whl_honor2": ++sLv; goto case "whl_honor1";
			case "whl_honor1":
				// Honor ignores both the aim point and the target and always uses the current
				// facing with id 0.
				StartCoroutine(RPC_honor(this.transform.position,this.transform.forward,0,sLv));
				if(!PhotonClient.IsInitialized())	return;
				this.ActionEvent("RPC_honor"+sLv,this.transform.position,this.transform.forward,0);
				break;
				
			case "whl_shieldRush2": ++sLv;
								goto case "whl_shieldRush1";
			case "whl_shieldRush1": 
				// Shield skills refuse to start while the noShield status is active. The player
				// sees a message, returnMPSP gives back the cost, and the method returns.
				if(this.mChar.hasStatus("noShield"))
				{
					UnityEngine.Camera.main.SendMessage("newGameMessage","Whale has no shield!");
					returnMPSP(sName);
					return;
				}
				if(!target || target == this.gameObject || UnityEngine.PlayerPrefs.GetInt("autoAimSkill",1) == 0) tDir = this.transform.forward;
									StartCoroutine(RPC_shieldRush(this.transform.position,tDir,0,sLv));
									if(!PhotonClient.IsInitialized())	return;
									this.ActionEvent("RPC_shieldRush"+sLv,this.transform.position,tDir,0);
									break;
			case "whl_flyingShield2": ++sLv;
								goto case "whl_flyingShield1";
			case "whl_flyingShield1": 
				if(this.mChar.hasStatus("noShield"))
				{
					UnityEngine.Camera.main.SendMessage("newGameMessage","Whale has no shield!");
					returnMPSP(sName);
					return;
				}
				if(!target || target == this.gameObject ||  UnityEngine.PlayerPrefs.GetInt("autoAimSkill",1) == 0) tDir = this.transform.forward;
									StartCoroutine(RPC_flyingShield(this.transform.position,tDir,0,sLv));
									if(!PhotonClient.IsInitialized())	return;
			    					this.ActionEvent("RPC_flyingShield"+sLv,this.transform.position,tDir,0);
									break;			
			case "whl_swallow2": ++sLv;
								goto case "whl_swallow1";
			case "whl_swallow1":
				// Swallow needs a character target. Without one it returns here without calling
				// returnMPSP.
				if(tID == 0)	return;
				// mSwallowObject marks a held victim. A second swallow while it is set is refused
				// and refunded instead.
				if(!mSwallowObject)
				{
					StartCoroutine(RPC_swallow(this.transform.position,tDir,tID,sLv));
					if(!PhotonClient.IsInitialized())	return;
					this.ActionEvent("RPC_swallow"+sLv,this.transform.position,tDir,tID);
				}
				else
				{
					UnityEngine.Camera.main.SendMessage("newGameMessage","Cannot use swallow: mouth is full!");
					returnMPSP(sName);
				}
				break;
			// gobbleUp has only one level, so sLv stays 1. It only works while mSwallowObject is
			// set, which makes it the follow-up to a successful swallow.
			case "whl_gobbleUp1":
				if(mSwallowObject)
				{
					if(!target || target == this.gameObject || UnityEngine.PlayerPrefs.GetInt("autoAimSkill",1) == 0) tDir = this.transform.forward;
					StartCoroutine(RPC_gobbleUp(this.transform.position,tDir,tID,sLv));
					// Unlike most cases, the Photon check wraps only the broadcast here, so
					// control still reaches the break either way.
					if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_gobbleUp"+sLv,this.transform.position,tDir,tID);
				}
				else
				{
					UnityEngine.Camera.main.SendMessage("newGameMessage","Cannot use gobbleUp: mouth is empty!");	
					returnMPSP(sName);
				}
				break;
			
			case "whl_peninsulaImpale2": ++sLv;
								goto case "whl_peninsulaImpale1";
			case "whl_peninsulaImpale1": 
				// Impale passes the target id through, but peninsulaRound below always sends 0.
				if(!target || target == this.gameObject || UnityEngine.PlayerPrefs.GetInt("autoAimSkill",1) == 0) tDir = this.transform.forward;
									StartCoroutine(RPC_peninsulaImpale(this.transform.position,tDir,tID,sLv));
									if(!PhotonClient.IsInitialized())	return;
									this.ActionEvent("RPC_peninsulaImpale"+sLv,this.transform.position,tDir,tID);
									break;				
			case "whl_peninsulaRound2": ++sLv;
								goto case "whl_peninsulaRound1";
			case "whl_peninsulaRound1": 
				if(!target || target == this.gameObject || UnityEngine.PlayerPrefs.GetInt("autoAimSkill",1) == 0) tDir = this.transform.forward;
									StartCoroutine(RPC_peninsulaRound(this.transform.position,tDir,0,sLv));
									if(!PhotonClient.IsInitialized())	return;
									this.ActionEvent("RPC_peninsulaRound"+sLv,this.transform.position,tDir,0);
									break;			
									
			case "whl_12thKingdomKnight2": ++sLv;
								goto case "whl_12thKingdomKnight1";
			// The kingdomKnight action always uses the Whale's facing, but it still forwards tID,
			// which may be 0.
			case "whl_12thKingdomKnight1": StartCoroutine(RPC_kingdomKnight(this.transform.position,this.transform.forward,tID,sLv));
									if(!PhotonClient.IsInitialized())	return;
									this.ActionEvent("RPC_kingdomKnight"+sLv,this.transform.position,this.transform.forward,tID);
									break;
			case "whl_bubbleShield4": ++sLv; goto case "whl_bubbleShield3";
			case "whl_bubbleShield3": ++sLv; goto case "whl_bubbleShield2";
			case "whl_bubbleShield2": ++sLv; goto case "whl_bubbleShield1";
			case "whl_bubbleShield1": 
				// The buff and heal skills below share RPC_cast1 and pass a type string. Locally
				// that string picks the effect, while the broadcast uses a per-skill RPC name with
				// the level suffix.
				if(tID == 0)	return;
									StartCoroutine(RPC_cast1("bubbleShield",this.transform.position,tDir,tID,sLv));
									if(!PhotonClient.IsInitialized())	return;
									this.ActionEvent("RPC_bubbleShield"+sLv,this.transform.position,tDir,tID);
									break;		
			case "whl_heavyWeight2": ++sLv;
								goto case "whl_heavyWeight1";
			// Target-only skills return early without calling returnMPSP when tID is 0.
			case "whl_heavyWeight1": if(tID == 0)	return;
									StartCoroutine(RPC_cast1("heavyWeight",this.transform.position,tDir,tID,sLv));
									if(!PhotonClient.IsInitialized())	return;
									this.ActionEvent("RPC_heavyWeight"+sLv,this.transform.position,tDir,tID);
									break;				
			case "whl_hydroBlast4": ++sLv; goto case "whl_hydroBlast3";
			case "whl_hydroBlast3": ++sLv; goto case "whl_hydroBlast2";
			case "whl_hydroBlast2": ++sLv; goto case "whl_hydroBlast1";
			case "whl_hydroBlast1": if(tID == 0)	return;
									StartCoroutine(RPC_cast1("hydroBlast",this.transform.position,tDir,tID,sLv));
									if(!PhotonClient.IsInitialized())	return;
									this.ActionEvent("RPC_hydroBlast"+sLv,this.transform.position,tDir,tID);
									break;
			case "whl_rejuvenate4": ++sLv; goto case "whl_rejuvenate3";
			case "whl_rejuvenate3": ++sLv; goto case "whl_rejuvenate2";
			case "whl_rejuvenate2": ++sLv; goto case "whl_rejuvenate1";
			case "whl_rejuvenate1": if(tID == 0)	return;
									StartCoroutine(RPC_cast1("rejuvenate",this.transform.position,tDir,tID,sLv));
									if(!PhotonClient.IsInitialized())	return;
									this.ActionEvent("RPC_rejuvenate"+sLv,this.transform.position,tDir,tID);
									break;
			
			
			case "whl_whaleWave2": ++sLv;
								goto case "whl_whaleWave1";
			case "whl_whaleWave1": StartCoroutine(RPC_whaleWave(this.transform.position,this.transform.forward,0,sLv));
									if(!PhotonClient.IsInitialized())	return;
									this.ActionEvent("RPC_whaleWave"+sLv,this.transform.position,this.transform.forward,0);
									break;
			case "whl_malStorm2": ++sLv;
								goto case "whl_malStorm1";
			case "whl_malStorm1": StartCoroutine(RPC_malStorm(this.transform.position,this.transform.forward,0,sLv));
									if(!PhotonClient.IsInitialized())	return;
									this.ActionEvent("RPC_malStorm"+sLv,this.transform.position,this.transform.forward,0);
									break;				
			case "whl_callToArm1": 
				// The Whale's parent transform is treated as its party. With no parent the skill
				// is cancelled and the cost refunded.
				UnityEngine.Transform alliance = this.gameObject.transform.parent;		//the party is the parent
				if(!alliance)
				{
					UnityEngine.Camera.main.SendMessage("newGameMessage","Cannot find ally target");
					returnMPSP(sName);
					break;
				}
				var allyNum = 0;
				// Counts sibling objects tagged "Player", excluding the Whale itself, so a party
				// containing only the Whale also fails below.
				foreach(UnityEngine.Transform a in alliance)
				{
					if(this.gameObject != a.gameObject && a.tag == "Player")
						allyNum++;
				}
				if(allyNum == 0)
				{
					UnityEngine.Camera.main.SendMessage("newGameMessage","Cannot find ally target");
					returnMPSP(sName);
					// break and return end the method the same way here, since nothing follows the
					// switch.
					break;
				}
				// callToArm has no higher levels: sLv is 1 and the broadcast name is the fixed
				// "RPC_callToArm1".
				StartCoroutine(RPC_cast1("callToArm",this.transform.position,this.transform.forward,0,sLv));
									if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_callToArm1",this.transform.position,this.transform.forward,0);
									break;				
			case "whl_salvation2": ++sLv;
								goto case "whl_salvation1";
			case "whl_salvation1": StartCoroutine(RPC_cast1("salvation",this.transform.position,this.transform.forward,0,sLv));
									if(!PhotonClient.IsInitialized())	return;
									this.ActionEvent("RPC_salvation"+sLv,this.transform.position,this.transform.forward,0);
									break;						
			case "whl_megalodon2": ++sLv;
								goto case "whl_megalodon1";
			case "whl_megalodon1": if(tID == 0)	return;
									StartCoroutine(RPC_cast1("megalodon",this.transform.position,tDir,tID,sLv));
									if(!PhotonClient.IsInitialized())	return;
									this.ActionEvent("RPC_megalodon"+sLv,this.transform.position,tDir,tID);
									break;				
			// From here on the level-5 and "sup_" skills pass no sLv, and their broadcast names
			// carry no level suffix.
			case "whl_bubbleBurst5": StartCoroutine(RPC_bubbleBurst(this.transform.position,this.transform.forward,0));
									if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_bubbleBurst",this.transform.position,this.transform.forward,0); 
									break;
			// With no target, homingShield neither fires nor refunds.
			case "whl_homingShield5": if(tID != 0){
										StartCoroutine(RPC_homingShield(this.transform.position,this.transform.forward,tID));
										if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_homingShield",this.transform.position,this.transform.forward,tID); 
								}						
									break;
			// revitalize goes through RPC_cast1 with an explicit level of 1.
			case "whl_revitalize5": StartCoroutine(RPC_cast1("revitalize",this.transform.position,tDir,tID,1));
									if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_revitalize",this.transform.position,tDir,tID); 
									break;
			
			case "whl_bowlingWhale5": StartCoroutine(RPC_bowlingWhale(this.transform.position,this.transform.forward,0));
									if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_bowlingWhale",this.transform.position,this.transform.forward,0); 
									break;
			// grandTide uses the aimed direction tDir and the target id, unlike its level-5
			// neighbours that use facing.
			case "whl_grandTide5": StartCoroutine(RPC_grandTide(this.transform.position,tDir,tID));
									if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_grandTide",this.transform.position,tDir,tID); 
			 
									break;									
			case "sup_obsidianFang": StartCoroutine(RPC_obsidianFang(this.transform.position,this.transform.forward,tID)); 
									if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_obsidianFang",this.transform.position,this.transform.forward,tID); 
									break;
			// Several sup_ skills are called directly rather than through StartCoroutine. If one
			// of them becomes a coroutine, it must be wrapped in StartCoroutine or its body will
			// not run.
			case "sup_stunningGround":RPC_stunningGround(this.transform.position,this.transform.forward,tID);
									if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_stunningGround",this.transform.position,this.transform.forward,tID); 
									break;
			case "sup_psalmOfEnergy":RPC_psalmOfEnergy(this.transform.position,this.transform.forward,tID); 
									if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_psalmOfEnergy",this.transform.position,this.transform.forward,tID); 
								    break;
			case "sup_seaAegis": RPC_seaAegis(this.transform.position,this.transform.forward,tID); 
								if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_seaAegis",this.transform.position,this.transform.forward,tID); 
								break;
			case "sup_assassinate": StartCoroutine(RPC_assassinate(this.transform.position,this.transform.forward,tID));
								if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_assassinate",this.transform.position,this.transform.forward,tID); 
								break;
			case "sup_zephyrLore": RPC_zephyrLore(this.transform.position,this.transform.forward,tID); 
								if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_zephyrLore",this.transform.position,this.transform.forward,tID); 
								break;
			case "sup_mineWalker": StartCoroutine(RPC_mineWalker(this.transform.position,this.transform.forward,tID));
									if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_mineWalker",this.transform.position,this.transform.forward,tID); 
									break;
			case "sup_replenishment": RPC_replenishment(this.transform.position,this.transform.forward,tID); 
									if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_replenishment",this.transform.position,this.transform.forward,tID); 
									break;
			case "sup_elementalBound": RPC_elementalBound(this.transform.position,this.transform.forward,tID); 
									if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_elementalBound",this.transform.position,this.transform.forward,tID); 
									break;
			case "sup_divineChannel": StartCoroutine(RPC_divineChannel(this.transform.position,this.transform.forward,tID)); 
									if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_divineChannel",this.transform.position,this.transform.forward,tID); 
									break;
			case "sup_astralShift": RPC_astralShift(this.transform.position,this.transform.forward,tID); 
									if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_astralShift",this.transform.position,this.transform.forward,tID); 
									break;
			case "sup_bloodCarnage": RPC_bloodCarnage(this.transform.position,this.transform.forward,tID); 
									if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_bloodCarnage",this.transform.position,this.transform.forward,tID); 
									break;										
			 			
			// Names outside this switch are only logged. No cost is refunded and no event is sent.
			default: UnityEngine.Debug.LogError("unknown skill :" + sName); break;
			
			}
		}
	}
	/// <summary>
	/// Gives back the cost of a skill that was rejected after use, applying the same reductions the
	/// character's skills grant.
	/// </summary>
	public virtual void  returnMPSP (string skillName) 
	{
		int	sp		=	SkillData.getSkillSP(skillName);
		int 	mp		=	SkillData.getSkillMP(skillName);
		// Add trick in skill for reducing sp, mp
		if(this.mChar.hasSkill(404))	sp	=	UnityEngine.Mathf.CeilToInt(0.5f*sp);
		if(this.mChar.hasSkill(414))	mp 	=	UnityEngine.Mathf.CeilToInt(0.8f*mp);
		
		// sp is refunded only when the stored value is negative, and its magnitude is added. mp is
		// refunded only when it is positive. A zero cost refunds nothing.
		if(sp<0)	this.mChar.sp += UnityEngine.Mathf.Abs(sp);
		if(mp>0)	this.mChar.mp += mp;
	}
	/// <summary>
	/// Handles the basic attack input. targetArray holds the aimed point at [0] and an optional
	/// target GameObject at [1], and a successful press advances the combo by one step.
	/// </summary>
	public virtual void  doNormalAttack (UnityScript.Lang.Array targetArray) 
	{
		if(!this.mChar.isMine)	return;
		// Item use cost
		if(Game.mGameCode==967 )
		{
			// Prevent Spam: 1s CD for each use
			if(this.mChar.isTimeOut("nAttack") == 0)
			{
				this.useItem("f_wtb1");
				// The "nAttack" timeout gates the next use. isTimeOut returning 0 is the only case
				// that lets the item be used.
				this.mChar.addTimeOut("nAttack",1.0f);
			}
			return;
		}
		// Normal Attack deal with attack combo
		UnityEngine.Vector3  mPos	=  (UnityEngine.Vector3)targetArray[0];
		UnityEngine.Vector3 tDir  = Math.vFlat(mPos - this.transform.position).normalized;
		UnityEngine.GameObject target	= (UnityEngine.GameObject)targetArray[1];
		CharacterControl tChar	= null;
		int  tID	= 0;
		if(target)	tChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
		if(tChar)	tID = tChar.ActorNr;
		// First hit: allowed only from standby or run and only when no "nAttack" timeout is
		// pending. It uses the aimed direction.
		if(this.mChar.actionState == "standby" || this.mChar.actionState == "run" )
		{			
			if(this.mChar.isTimeOut("nAttack") == 0)
			{
				StartCoroutine(RPC_nAttack1(this.transform.position,tDir,tID));
				if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_nAttack1",this.transform.position,tDir,tID);
			}
		}
		else if(this.mChar.actionState == "attack" && this.mChar.myCommand == "nAttack1")
		{
			// The second hit needs skill 101 and a press inside a window measured from actionTime.
			// Example: with actionTime 10.0, presses at 10.31 to 10.79 chain, while 10.2 or 10.9
			// do nothing.
			if(this.mChar.hasSkill(101) && UnityEngine.Time.time > this.mChar.actionTime + 0.3f
				&& UnityEngine.Time.time < this.mChar.actionTime + 0.8f)
				{
					StartCoroutine(RPC_nAttack2(this.transform.position,this.transform.forward,tID));
					if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_nAttack2",this.transform.position,this.transform.forward,tID);
					
				}
		}
		else if(this.mChar.actionState == "attack" && this.mChar.myCommand == "nAttack2")
		{
			// The third hit needs skill 102 and at least 1.0 s after the second hit began. It has
			// no upper limit while the action is still nAttack2.
			if(this.mChar.hasSkill(102) && UnityEngine.Time.time > this.mChar.actionTime+1.0f )
			{
				StartCoroutine(RPC_nAttack3(this.transform.position,this.transform.forward,tID));
				if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_nAttack3",this.transform.position,this.transform.forward,tID); 								
			}
		}
		else
		{
			// Any other state, such as casting or mid-nAttack3, ignores the input.
			return;
		}
	}
	/// <summary>
	/// These wrappers hand the parameters to generator objects. The second and third hits take only
	/// the target id, so their mPos and tDir arguments go unused.
	/// </summary>
	public virtual System.Collections.IEnumerator RPC_nAttack1 (UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) 
	{
		return new Whale.NAttack1Generator(mPos,tDir,tID,this).GetEnumerator();
	}
	public virtual System.Collections.IEnumerator RPC_nAttack2 (UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) 
	{
		return new Whale.NAttack2Generator(tID,this).GetEnumerator();
	}
	public virtual System.Collections.IEnumerator RPC_nAttack3 (UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) 
	{
		return new Whale.NAttack3Generator(tID,this).GetEnumerator();
	}
	public virtual void  RPC_nAttack_hit (UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int hitID) 
	{
		// The effect prefab is loaded once on first hit and cached in the field, so later hits
		// skip Resources.Load.
		if(!this.nAttackHitEffect)	this.nAttackHitEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/nAttack_hit",typeof(UnityEngine.GameObject));
		if(this.nAttackHitEffect) UnityEngine.Object.Instantiate(this.nAttackHitEffect,hitPos,this.transform.rotation);
		else	UnityEngine.Debug.Log("Cannot find nAttack_hit effect");
		//Sound part
		if(UnityEngine.Time.time > this.nextNAttackHitSoundTime)
		{
		this.nextNAttackHitSoundTime = UnityEngine.Time.time+0.1f; //0.1 seconds
		if(!this.nAttackHitSound)	this.nAttackHitSound = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Whale/Sounds/nAttack_hit",typeof(UnityEngine.AudioClip));
		if(this.nAttackHitSound) this.audio.PlayOneShot(this.nAttackHitSound);
		else	UnityEngine.Debug.Log("Cannot find nAttack_hit sound");
		}
	}
	
	
	
	
	/// <summary>
	/// Starts the shield charge. It needs skill 111, an idle state, a shield (no noShield status),
	/// no pending "cAttack" timeout, and at least 1.0 s since actionTime.
	/// </summary>
	public virtual void  doBeginCharge (UnityScript.Lang.Array targetArray) 
	{
		if(!this.mChar.isMine)	return;
		UnityEngine.Vector3  mPos	=  (UnityEngine.Vector3)targetArray[0];
		UnityEngine.Vector3 tDir  = Math.vFlat(mPos - this.transform.position).normalized;
		UnityEngine.GameObject target	= (UnityEngine.GameObject)targetArray[1];
		
		if(this.mChar.actionState == "standby" || this.mChar.actionState == "run" )
		{
				
			if(this.mChar.hasSkill(111))
			{
				if(this.mChar.hasStatus("noShield"))
				{
					UnityEngine.Camera.main.SendMessage("newGameMessage","Whale has no shield!");
					return;
				}
				// !(actionTime+1.0 > now) means now ≥ actionTime+1.0. Example: with actionTime
				// 4.0, pressing at 4.7 is ignored and pressing at 5.0 starts cAttack1.
				if(this.mChar.isTimeOut("cAttack") == 0 && !(this.mChar.actionTime+1.0f > UnityEngine.Time.time))
				{
					StartCoroutine(RPC_cAttack1(this.transform.position,tDir,0));
					if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_cAttack1",this.transform.position,tDir,0);
				}
			}
		}
	}
	
	/// <summary>
	/// Ends a charge started by doBeginCharge. How long it was held, counted from actionTime when
	/// cAttack1 began, decides which follow-up runs.
	/// </summary>
	public virtual void  doReleaseCharge (UnityScript.Lang.Array targetArray) 
	{
		if(!this.mChar.isMine)	return;
		UnityEngine.Vector3  mPos	=  (UnityEngine.Vector3)targetArray[0];
		// Unlike the other handlers, tDir is not normalized here, so its length equals the flat
		// distance to the aimed point.
		UnityEngine.Vector3 tDir  = Math.vFlat(mPos - this.transform.position);
		UnityEngine.GameObject target	= (UnityEngine.GameObject)targetArray[1];
				
		if(this.mChar.hasSkill(111) && this.mChar.actionState == "attack" 
			&& this.mChar.myCommand == "cAttack1")
		{
			// A release before 1.0 s runs cAttack0 (the else branch). A release after 1.0 s runs
			// one of the two attacks below.
			if(!(this.mChar.actionTime+1.0f > UnityEngine.Time.time))
			{
				var sLv = 0;
				if(this.mChar.hasSkill(114))	sLv = 1;
				// shieldBash needs a hold of at least 3.0 s, skill 114 (which sets sLv to 1), and
				// Game.mGameType above 4. Example: a hold of 3.5 s without skill 114 still falls
				// to cAttack2.
				if(!(this.mChar.actionTime+3.0f > UnityEngine.Time.time) && sLv > 0
					&& Game.mGameType > 4)
				{
					StartCoroutine(RPC_shieldBash(this.transform.position,this.transform.forward,0,sLv));
					if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_shieldBash"+sLv,this.transform.position,this.transform.forward,0);
				}
				else
				{
					StartCoroutine(RPC_cAttack2(this.transform.position,tDir,0));
					if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_cAttack2",this.transform.position,tDir,0);
				}
				
			} else
			{	
				StartCoroutine(RPC_cAttack0(this.transform.position,tDir,0));
				if(PhotonClient.IsInitialized())	this.ActionEvent("RPC_cAttack0",this.transform.position,tDir,0);
				return;
			}
		}
		
	}
	
	/// <summary>
	/// The charge wrappers differ in what they forward: cAttack1 takes position and direction,
	/// cAttack2 takes nothing, and cAttack0 takes only the position. tID is unused by all three.
	/// </summary>
	public virtual System.Collections.IEnumerator RPC_cAttack1 (UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) 
	{
		return new Whale.CAttack1Routine(mPos,tDir,this).GetEnumerator();
	}
	public virtual System.Collections.IEnumerator RPC_cAttack2 (UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) 
	{
		return new Whale.CAttack2Routine(this).GetEnumerator();
	}
	public virtual System.Collections.IEnumerator RPC_cAttack0 (UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) 
	{
		return new Whale.CAttack0Routine(mPos,this).GetEnumerator();
	}
	public virtual System.Collections.IEnumerator RPC_shieldBash (UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) 
	{
		return new Whale.ShieldBashRoutine(mPos,tDir,sLv,this).GetEnumerator();
	}
	/// <summary>
	/// Spawns the bash hit effect facing hitDir. The prefab is loaded on first use and cached like
	/// the normal-attack hit.
	/// </summary>
	public virtual void  RPC_shieldBash_hit (UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int hitID) 
	{
		if(!this.shieldBashHitEffect)	this.shieldBashHitEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/shieldBash_hit",typeof(UnityEngine.GameObject));
		if(this.shieldBashHitEffect) UnityEngine.Object.Instantiate(this.shieldBashHitEffect,hitPos,UnityEngine.Quaternion.LookRotation(hitDir));
		else	UnityEngine.Debug.Log("Cannot find Jevalin Hit Effect");
	}
	
	/// <summary>
	/// Shared entry for the typed casts: sType selects the effect inside RPC_cast, and sLv is
	/// forwarded unchanged.
	/// </summary>
	public virtual System.Collections.IEnumerator RPC_cast1 (string sType, UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) 
	{
		return new Whale.Cast1Routine(sType,mPos,tDir,tID,sLv,this).GetEnumerator();
	}
	/// <summary>
	/// Returns the character to standby with no command, resets the action timer and syncs
	/// nPosition to the current position. Later state checks such as doSkill's rely on these fields
	/// being reset.
	/// </summary>
	public virtual void  RPC_cast0 (UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) 
	{
		this.mChar.actionState = "standby";
		this.mChar.actionTime = UnityEngine.Time.time;
		this.mChar.myCommand = "none";
		this.mChar.nPosition = this.transform.position;
		
	}
	
	public virtual System.Collections.IEnumerator RPC_sweep (UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) 
	{
		return new Whale.SweepRoutine(mPos,tDir,sLv,this).GetEnumerator();
	}
	
	/// <summary>
	/// Javelin is the only one of these two that forwards tID, so a targeted javelin carries the
	/// target id into usePJavelin.
	/// </summary>
	public virtual System.Collections.IEnumerator RPC_javelin (UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) 
	{
		return new Whale.JavelinRoutine(mPos,tDir,tID,sLv,this).GetEnumerator();
	}
	
	// The coroutine classes named above, each running the method that holds its body.
	internal sealed class CAttack1Routine : Routine { public CAttack1Routine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Whale self_) : base(self_.cAttack1(mPos, tDir)) {} }
	internal sealed class CAttack2Routine : Routine { public CAttack2Routine(Whale self_) : base(self_.cAttack2()) {} }
	internal sealed class CAttack0Routine : Routine { public CAttack0Routine(UnityEngine.Vector3 mPos, Whale self_) : base(self_.cAttack0(mPos)) {} }
	internal sealed class ShieldBashRoutine : Routine { public ShieldBashRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Whale self_) : base(self_.shieldBash(mPos, tDir, sLv)) {} }
	/// <summary>
	/// The typed casts run the method RPC_cast, not RPC_cast1. RPC_cast1 is only the entry that
	/// builds this wrapper.
	/// </summary>
	internal sealed class Cast1Routine : Routine { public Cast1Routine(string sType, UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv, Whale self_) : base(self_.RPC_cast(sType, mPos, tDir, tID, sLv)) {} }
	internal sealed class SweepRoutine : Routine { public SweepRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Whale self_) : base(self_.usePSweep(mPos, tDir, sLv)) {} }
	internal sealed class JavelinRoutine : Routine { public JavelinRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv, Whale self_) : base(self_.usePJavelin(mPos, tDir, tID, sLv)) {} }
}
