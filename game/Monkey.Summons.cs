/*
 * Monkey's summon actions (attack, defense, unsummon, release and soul) run as coroutines that
 * share one pattern. Each takes over characterControl by setting actionState to "attack" and
 * myCommand to its own name, then places and turns the hero, plays an animation and maybe a voice
 * clip. After a short wait it acts once on the current summonObject and resets the character to
 * "standby". The fields summonObject and eMonSummonType hold the active summon for all five. The
 * unsummon and release coroutines clear them, so any later summon action finds no summon until
 * they are set again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Monkey : MonoBehaviour {
	
	/// <summary>
	/// Looks up the target GameObject by tID in PhotonClient.ActorNrList. If that entry gives no
	/// object, or the object has no CharacterControl, the coroutine ends with no change to the
	/// character's state.
	/// </summary>
	IEnumerator summonAttackCoroutine(Vector3 mPos, Vector3 tDir, int tID) {
		GameObject Target= (GameObject)PhotonClient.ActorNrList[tID];
		CharacterControl targetChar;
		eMonkeySummonType s;
		Phoenix phoenix;
	    Gaos gaos;
	    Gadina gadina;
		Ja ja;
		if (Target)
		{
			 targetChar=(CharacterControl)Target.GetComponent(typeof(CharacterControl));
			if (targetChar)
			{
				characterControl.actionState="attack";
				characterControl.actionTime=Time.time;
				characterControl.myCommand="summonAttack";
				characterControl.addTimeOut("summonAttack",3);
				myTransform.position=mPos;
				// The hero is snapped to mPos and faces along the vector that Math.vFlat returns
				// for tDir, so every client starts the action from the same pose.
				myTransform.LookAt(mPos+Math.vFlat(tDir));
				PlayAnimation("summonAttack",0.2f);
				animation.wrapMode=WrapMode.Once;
				characterControl.vMovement=myTransform.forward;
				characterControl.moveSpeed=0;
				// The voice plays only when the "pvoice" pref is nonzero (a missing pref reads as
				// 1), Game.mGameType is above 4, and Game.mTeam equals mOriginalLayer minus 7. The
				// clip is loaded once and cached in a field. The owner hears it at volume 1.0 and
				// other players at 0.75.
				if (PlayerPrefs.GetInt("pvoice",1)!=0 && Game.mGameType>4 && Game.mTeam==characterControl.mOriginalLayer-7)
				{
					if (!summonAttackVoice) summonAttackVoice=(AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/summonAttack",typeof(AudioClip));
					if (summonAttackVoice) this.audio.PlayOneShot(summonAttackVoice,(characterControl.isMine) ? 1.0f : 0.75f);
					else Debug.LogError("Cannot find summonAttack voice");
				}
				// The summon acts 0.3 s after the animation starts.
				yield return new WaitForSeconds(0.3f);
				// The loop body runs at most once. After its wait it either resets the state and
				// breaks, or finds that the state already changed, which ends the loop.
				while (characterControl.actionState=="attack" && characterControl.myCommand=="summonAttack" )
				{
					// Only the owning client sends the summon's RPC, so the attack is issued once
					// over the network. Other clients only play the animation and the voice.
					if (characterControl.isMine && summonObject)
					{
						s=eMonSummonType;
				        if (s==eMonkeySummonType.pheonix){
							// The summon is ordered to attack only if it is on the same layer as
							// the Monkey.
							if (summonObject.layer==gameObject.layer)
							{
								phoenix=(Phoenix)summonObject.GetComponent(typeof(Phoenix));
								// The RPC gets the summon's own position and forward direction,
								// not the Monkey's, together with the target's ActorNr.
								if (phoenix) phoenix.RPC_summonAttack(summonObject.transform.position,summonObject.transform.forward,targetChar.ActorNr);
							}
							}else if (s==eMonkeySummonType.gadina){
							if (summonObject.layer==gameObject.layer)
							{
								gadina=(Gadina)summonObject.GetComponent(typeof(Gadina));
								if (gadina) gadina.RPC_summonAttack(summonObject.transform.position,summonObject.transform.forward,targetChar.ActorNr);
							}
						}else if (s==eMonkeySummonType.ja){
							if (summonObject.layer==gameObject.layer)
							{
				        		ja=(Ja)summonObject.GetComponent(typeof(Ja));
				        		if (ja) ja.RPC_summonAttack(summonObject.transform.position,summonObject.transform.forward,targetChar.ActorNr);
							}
						}else if (s==eMonkeySummonType.buiten)
						{
							// Buiten and Lavu cannot attack here. The owner only gets an on-screen
							// message through Camera.main.
							Camera.main.SendMessage("newGameMessage","Buiten try to attack but it has no arms!");
						}else if (s==eMonkeySummonType.lavu)
						{
							Camera.main.SendMessage("newGameMessage","Lavu can only attack by holding attack button");
						}else if (s==eMonkeySummonType.gaos)
						{
							if (summonObject.layer==gameObject.layer)
							{
								gaos=(Gaos)summonObject.GetComponent(typeof(Gaos));
								if (gaos) gaos.RPC_summonAttack(summonObject.transform.position,summonObject.transform.forward,targetChar.ActorNr);
							}
						}
					} 
					yield return new WaitForSeconds(0.3f);
					// The state is reset only if this action still owns it, so a command issued
					// during the wait is not overwritten.
					if (characterControl.actionState=="attack" && characterControl.myCommand=="summonAttack") 
					{
						characterControl.actionState="standby";
						characterControl.actionTime=Time.time;
						characterControl.myCommand="none";
						// nPosition is set to where the hero now stands, so the character stays at
						// mPos after the action ends.
						characterControl.nPosition=myTransform.position;
						break;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Works like the attack coroutine but takes no target and passes 0 as the RPC's third
	/// argument. It has no Gaos branch, so a Gaos summon does nothing here.
	/// </summary>
	IEnumerator summonDefenseCoroutine(Vector3 mPos, Vector3 tDir) {
		eMonkeySummonType s;
		Phoenix phoenix;
	    Gadina gadina;
		Ja ja;
		characterControl.actionState="attack";
		characterControl.actionTime=Time.time;
		characterControl.myCommand="summonDefense";
		characterControl.addTimeOut("summonDefense",3);
		myTransform.position=mPos;
		myTransform.LookAt(mPos+Math.vFlat(tDir));
		PlayAnimation("summonDefense",0.2f);
		animation.wrapMode=WrapMode.Once;
		characterControl.vMovement=myTransform.forward;
		characterControl.moveSpeed=0;
		if (PlayerPrefs.GetInt("pvoice",1)!=0 && Game.mGameType>4 && Game.mTeam==characterControl.mOriginalLayer-7)
				{
					if (!summonDefenseVoice) summonDefenseVoice=(AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/summonDefense",typeof(AudioClip));
					if (summonDefenseVoice) this.audio.PlayOneShot(summonDefenseVoice,(characterControl.isMine) ? 1.0f : 0.75f);
					else Debug.LogError("Cannot find summonDefense voice");
				}
		yield return new WaitForSeconds(0.3f);
		while (characterControl.actionState=="attack" && characterControl.myCommand=="summonDefense" )
		{
			if (characterControl.isMine && summonObject)
			{
				s=eMonSummonType;
		        // As in the attack, only a summon on the Monkey's layer is ordered to defend.
		        if (s==eMonkeySummonType.pheonix){
					if (summonObject.layer==gameObject.layer)
					{
						phoenix=(Phoenix)summonObject.GetComponent(typeof(Phoenix));
						if (phoenix) phoenix.RPC_summonDefense(summonObject.transform.position,summonObject.transform.forward,0);
					}
					}else if (s==eMonkeySummonType.gadina){
					if (summonObject.layer==gameObject.layer)
					{
						gadina=(Gadina)summonObject.GetComponent(typeof(Gadina));
						if (gadina) gadina.RPC_summonDefense(summonObject.transform.position,summonObject.transform.forward,0);
					}
				}else if (s==eMonkeySummonType.ja){
					if (summonObject.layer==gameObject.layer)
					{
		        		ja=(Ja)summonObject.GetComponent(typeof(Ja));
		        		if (ja) ja.RPC_summonDefense(summonObject.transform.position,summonObject.transform.forward,0);
					}
				}else if (s==eMonkeySummonType.buiten)
				{
					// Buiten and Lavu only produce a message for the owner.
					Camera.main.SendMessage("newGameMessage","Buiten is trying its best!");
				}else if (s==eMonkeySummonType.lavu)
				{
					Camera.main.SendMessage("newGameMessage","Lavu cannot defense");
				}
				
			} 
			yield return new WaitForSeconds(0.3f);
			// The reset at the end is the same as in the attack coroutine.
			if (characterControl.actionState=="attack" && characterControl.myCommand=="summonDefense") 
			{
				characterControl.actionState="standby";
				characterControl.actionTime=Time.time;
				characterControl.myCommand="none";
				characterControl.nPosition=myTransform.position;
				break;
			}
		}
	}

	/// <summary>
	/// Heals the Monkey according to the current summon, then removes the summon.
	/// </summary>
	IEnumerator unSummonCoroutine(Vector3 mPos, Vector3 tDir) {
		CharacterControl hc;
		string _type;
		characterControl.actionState="attack";
		characterControl.actionTime=Time.time;
		characterControl.myCommand="unSummon";
		characterControl.addTimeOut("unSummon",3);
		myTransform.position=mPos;
		myTransform.LookAt(mPos+Math.vFlat(tDir));
		PlayAnimation("summonRelease",0.2f);
		animation.wrapMode=WrapMode.Once;
		characterControl.vMovement=myTransform.forward;
		characterControl.moveSpeed=0;
		if (PlayerPrefs.GetInt("pvoice",1)!=0 && Game.mGameType>4 && Game.mTeam==characterControl.mOriginalLayer-7)
				{
					if (!unsummonVoice) unsummonVoice=(AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/unsummon",typeof(AudioClip));
					if (unsummonVoice) this.audio.PlayOneShot(unsummonVoice,(characterControl.isMine) ? 1.0f : 0.75f);
					else Debug.LogError("Cannot find unsummon voice");
				}
		yield return new WaitForSeconds(0.3f);
		while (characterControl.actionState=="attack" && characterControl.myCommand=="unSummon" )
		{
			// With no summon present, no heal is given, but the summon fields are still cleared
			// below.
			if (summonObject)
			{
				// Only the owner sends the heal RPC, so the heal is applied once.
				if (characterControl.isMine)
				{
					// A Lavu summon heals lavuLevel*25+50 regardless of its hp. For example, lavuLevel = 2
					// gives 100.
					if (eMonSummonType==eMonkeySummonType.lavu)
						characterControl.RPC_AddHeal(1,0,lavuLevel*25+50,0,0,0,characterControl.ActorNr);
					else 
					{
						// For summons other than Lavu, the heal depends on the summon's Type
						// string, and only a summon with hp above 0 heals. For example, "Gadina3"
						// gives 33. A Type that matches no branch gives no heal.
						hc=(CharacterControl)summonObject.GetComponent(typeof(CharacterControl));
						if(hc.hp>0)
						{
							_type=hc.Type;
							if (_type=="Phoenix1")  characterControl.RPC_AddHeal(1,0,12,0,0,0,characterControl.ActorNr);
							else if (_type=="Phoenix2")  characterControl.RPC_AddHeal(1,0,20,0,0,0,characterControl.ActorNr);
							else if (_type=="Phoenix3")  characterControl.RPC_AddHeal(1,0,27,0,0,0,characterControl.ActorNr);
							else if (_type=="Phoenix4")  characterControl.RPC_AddHeal(1,0,35,0,0,0,characterControl.ActorNr);
							else if (_type=="Ja1")  characterControl.RPC_AddHeal(1,0,7,0,0,0,characterControl.ActorNr);
							else if (_type=="Ja2")  characterControl.RPC_AddHeal(1,0,15,0,0,0,characterControl.ActorNr);
							else if (_type=="Ja3")  characterControl.RPC_AddHeal(1,0,22,0,0,0,characterControl.ActorNr);
							else if (_type=="Ja4")  characterControl.RPC_AddHeal(1,0,30,0,0,0,characterControl.ActorNr);
							else if (_type=="Gadina1")  characterControl.RPC_AddHeal(1,0,13,0,0,0,characterControl.ActorNr);
							else if (_type=="Gadina2")  characterControl.RPC_AddHeal(1,0,23,0,0,0,characterControl.ActorNr);
							else if (_type=="Gadina3")  characterControl.RPC_AddHeal(1,0,33,0,0,0,characterControl.ActorNr);
							else if (_type=="Gadina4")  characterControl.RPC_AddHeal(1,0,43,0,0,0,characterControl.ActorNr);
							else if (_type=="Buiten1")  characterControl.RPC_AddHeal(1,0,12,0,0,0,characterControl.ActorNr);
							else if (_type=="Buiten2")  characterControl.RPC_AddHeal(1,0,19,0,0,0,characterControl.ActorNr);
							else if (_type=="Buiten3")  characterControl.RPC_AddHeal(1,0,26,0,0,0,characterControl.ActorNr);
							else if (_type=="Buiten4")  characterControl.RPC_AddHeal(1,0,33,0,0,0,characterControl.ActorNr);
							else if (_type=="Gaos")  characterControl.RPC_AddHeal(1,0,75,0,0,0,characterControl.ActorNr);
						}
					}
				}						
				// "unsummon" is sent on every client, not just the owner, so each copy of the
				// summon removes itself locally.
				summonObject.SendMessage("unsummon");
			}
			// The shared summon state is cleared even when summonObject was already null. After
			// this, the attack, defense and soul coroutines find no summon.
			summonObject=null;
			eMonSummonType=eMonkeySummonType.none;
			yield return new WaitForSeconds(0.3f);
			if (characterControl.actionState=="attack" && characterControl.myCommand=="unSummon") 
			{
				characterControl.actionState="standby";
				characterControl.actionTime=Time.time;
				characterControl.myCommand="none";
				characterControl.nPosition=myTransform.position;
				break;
			}
		}
	}
	
	
	/// <summary>
	/// Releases the summon without healing the Monkey. It uses the "summonRelease" animation and
	/// reuses the unsummon voice.
	/// </summary>
	IEnumerator summonReleaseCoroutine(Vector3 mPos, Vector3 tDir) {
		characterControl.actionState="attack";
		characterControl.actionTime=Time.time;
		characterControl.myCommand="summonRelease";
		characterControl.addTimeOut("summonRelease",3);
		myTransform.position=mPos;
		myTransform.LookAt(mPos+Math.vFlat(tDir));
		PlayAnimation("summonRelease",0.2f);
		animation.wrapMode=WrapMode.Once;
		characterControl.vMovement=myTransform.forward;
		characterControl.moveSpeed=0;
		if (PlayerPrefs.GetInt("pvoice",1)!=0 && Game.mGameType>4 && Game.mTeam==characterControl.mOriginalLayer-7)
				{
					if (!unsummonVoice) unsummonVoice=(AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/unsummon",typeof(AudioClip));
					if (unsummonVoice) this.audio.PlayOneShot(unsummonVoice,(characterControl.isMine) ? 1.0f : 0.75f);
					else Debug.LogError("Cannot find unsummon voice");
				}
		yield return new WaitForSeconds(0.3f);
		while (characterControl.actionState=="attack" && characterControl.myCommand=="summonRelease" )
		{
			if (summonObject)
			{
				// Lavu and Buiten are sent "unsummon" instead of "summonRelease", so they are
				// removed rather than released.
				if (eMonSummonType==eMonkeySummonType.lavu||eMonSummonType==eMonkeySummonType.buiten)
				{
					 summonObject.SendMessage("unsummon");
				}else summonObject.SendMessage("summonRelease");
			}
			// As in unsummon, the fields are cleared on every client whether or not a summon
			// existed.
			summonObject=null;
			eMonSummonType=eMonkeySummonType.none;
			yield return new WaitForSeconds(0.3f);
			if (characterControl.actionState=="attack" && characterControl.myCommand=="summonRelease") 
			{
				characterControl.actionState="standby";
				characterControl.actionTime=Time.time;
				characterControl.myCommand="none";
				characterControl.nPosition=myTransform.position;
				break;
			}
		}
	}
	
	/// <summary>
	/// Grants the target a status based on the current summon. Each summon can do this only once.
	/// </summary>
	IEnumerator summonSoulCoroutine(Vector3 mPos, Vector3 tDir, int tID) {
		GameObject Target= (GameObject)PhotonClient.ActorNrList[tID];
		CharacterControl targetChar,hc;
		string _type;
		if (Target)
		{
			 targetChar=(CharacterControl)Target.GetComponent(typeof(CharacterControl));
			if (targetChar)
			{
				characterControl.actionState="attack";
				characterControl.actionTime=Time.time;
				characterControl.myCommand="summonSoul";
				characterControl.addTimeOut("summonSoul",3);
				myTransform.position=mPos;
				myTransform.LookAt(mPos+Math.vFlat(tDir));
				PlayAnimation("summonRelease",0.2f);
				animation.wrapMode=WrapMode.Once;
				characterControl.vMovement=myTransform.forward;
				characterControl.moveSpeed=0;
				if (PlayerPrefs.GetInt("pvoice",1)!=0 && Game.mGameType>4 && Game.mTeam==characterControl.mOriginalLayer-7)
				{
					if (!summonSoulVoice) summonSoulVoice=(AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/summonSoul",typeof(AudioClip));
					if (summonSoulVoice) this.audio.PlayOneShot(summonSoulVoice,(characterControl.isMine) ? 1.0f : 0.75f);
					else Debug.LogError("Cannot find summonSoul voice");
				}
				// This action waits 0.4 s before acting and 0.2 s after, unlike the 0.3 s waits in
				// the other coroutines.
				yield return new WaitForSeconds(0.4f);
				while (characterControl.actionState=="attack" && characterControl.myCommand=="summonSoul" )
				{
					if (characterControl.isMine && summonObject)
					{
						// A summon without a CharacterControl is skipped silently.
						hc=(CharacterControl)summonObject.GetComponent(typeof(CharacterControl));
						if (hc)
						{
							// A nonzero isTimeOut result for "summonSoul" on the summon means it
							// was already used, and the owner only sees a message.
							if (hc.isTimeOut("summonSoul")!=0) Camera.main.SendMessage("newGameMessage","SummonSoul has already been used");
							else
							{
								hc.addTimeOut("summonSoul",999); // all time have been taken, all summonSoul can only be taken once
								// The ring effect prefab is loaded once and cached. It is created
								// at the Monkey's own position, not at the target.
								if (!summonSoulRingEffect) summonSoulRingEffect=(GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/summonSoul_ring",typeof(GameObject));
								if (summonSoulRingEffect) characterControl.createEffect(summonSoulRingEffect,myTransform.position,myTransform.rotation);
								else Debug.LogError("Cannot find summonSoul_ring Effect");
								if (characterControl.isMine)
								{
									_type=hc.Type;
									// The Type string chooses the status name and the level. For
									// example, "Ja3" gives "jaSoul" at level 3, and "Gaos" gives
									// "gaosSoul" at level 5. All of them pass 240 as the third
									// argument. A Type that matches no branch still uses up the
									// summon's "summonSoul" timeout but gives no status.
									if (_type=="Phoenix1") targetChar.RPC_AddStatus("phoenixSoul",1,240,0,characterControl.ActorNr);
									else if (_type=="Phoenix2") targetChar.RPC_AddStatus("phoenixSoul",2,240,0,characterControl.ActorNr);
									else if (_type=="Phoenix3") targetChar.RPC_AddStatus("phoenixSoul",3,240,0,characterControl.ActorNr);
									else if (_type=="Phoenix4") targetChar.RPC_AddStatus("phoenixSoul",4,240,0,characterControl.ActorNr);
									else if (_type=="Ja1")targetChar.RPC_AddStatus("jaSoul",1,240,0,characterControl.ActorNr);
									else if (_type=="Ja2")targetChar.RPC_AddStatus("jaSoul",2,240,0,characterControl.ActorNr);
									else if (_type=="Ja3")targetChar.RPC_AddStatus("jaSoul",3,240,0,characterControl.ActorNr);
									else if (_type=="Ja4")targetChar.RPC_AddStatus("jaSoul",4,240,0,characterControl.ActorNr);
									else if (_type=="Gadina1")targetChar.RPC_AddStatus("gadinaSoul",1,240,0,characterControl.ActorNr);
									else if (_type=="Gadina2")targetChar.RPC_AddStatus("gadinaSoul",2,240,0,characterControl.ActorNr);
									else if (_type=="Gadina3")targetChar.RPC_AddStatus("gadinaSoul",3,240,0,characterControl.ActorNr);
									else if (_type=="Gadina4")targetChar.RPC_AddStatus("gadinaSoul",4,240,0,characterControl.ActorNr);
									else if (_type=="Buiten1")targetChar.RPC_AddStatus("buitenSoul",1,240,0,characterControl.ActorNr);
									else if (_type=="Buiten2")targetChar.RPC_AddStatus("buitenSoul",2,240,0,characterControl.ActorNr);
									else if (_type=="Buiten3")targetChar.RPC_AddStatus("buitenSoul",3,240,0,characterControl.ActorNr);
									else if (_type=="Buiten4")targetChar.RPC_AddStatus("buitenSoul",4,240,0,characterControl.ActorNr);
									else if (_type=="Gaos")targetChar.RPC_AddStatus("gaosSoul",5,240,0,characterControl.ActorNr);
								}
							}
						}
					} 
					yield return new WaitForSeconds(0.2f);
					// The reset at the end is the same as in the other coroutines, and it clears
					// the command so the loop cannot grant the status a second time.
					if (characterControl.actionState=="attack" && characterControl.myCommand=="summonSoul") 
					{
						characterControl.actionState="standby";
						characterControl.actionTime=Time.time;
						characterControl.myCommand="none";
						characterControl.nPosition=myTransform.position;
						break;
					}
				}
			}
		}
	}
}
