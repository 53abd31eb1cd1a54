using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Monkey : MonoBehaviour {
	
	/// <summary>
	/// Resolves the target by actor number. If it is missing or has no CharacterControl, the
	/// coroutine ends at once and leaves the hero's action state untouched.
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
				// Marks the hero busy with this command. The loop below acts only while
				// actionState and myCommand still hold these values, so any later command cancels
				// the order.
				characterControl_0.actionState="attack";
				characterControl_0.actionTime=Time.time;
				characterControl_0.myCommand="summonAttack";
				characterControl_0.addTimeOut("summonAttack",3);
				// Snaps to the sender's position and faces the flattened direction, so every
				// client starts the action from the same pose.
				transform_0.position=mPos;
				transform_0.LookAt(mPos+Math.vFlat(tDir));
				PlayAnimation("summonAttack",0.2f);
				animation.wrapMode=WrapMode.Once;
				characterControl_0.vMovement=transform_0.forward;
				// Zero speed holds the hero in place for the whole action.
				characterControl_0.moveSpeed=0;
				// The voice plays only if the "pvoice" preference is nonzero (it defaults to 1
				// when unset), the game type is above 4, and the local team matches the hero's
				// original layer minus 7. The owner hears it at full volume; other clients hear it
				// at 0.75.
				if (PlayerPrefs.GetInt("pvoice",1)!=0 && Game.mGameType>4 && Game.mTeam==characterControl_0.mOriginalLayer-7)
				{
					// The clip is loaded on first use and cached in the field. If loading fails,
					// each later use retries and logs the error again.
					if (!audioClip_5) audioClip_5=(AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/summonAttack",typeof(AudioClip));
					if (audioClip_5) this.audio.PlayOneShot(audioClip_5,(characterControl_0.isMine) ? 1.0f : 0.75f);
					else Debug.LogError("Cannot find summonAttack voice");
				}
				// The order goes out 0.3 s after the animation starts, and only if no other
				// command has replaced this one in the meantime.
				yield return new WaitForSeconds(0.3f);
				// The body runs at most once. After the second wait it either resets to standby
				// and breaks, or the condition fails because another command took over.
				while (characterControl_0.actionState=="attack" && characterControl_0.myCommand=="summonAttack" )
				{
					// Only the owning client sends the summon's RPC, so the order is issued once
					// and not by every client.
					if (characterControl_0.isMine && gameObject_0)
					{
						s=eMonkeySummonType_0;
				        if (s==eMonkeySummonType.pheonix){
							// The summon gets the order only while it shares the hero's layer.
							if (gameObject_0.layer==gameObject.layer)
							{
								phoenix=(Phoenix)gameObject_0.GetComponent(typeof(Phoenix));
								if (phoenix) phoenix.RPC_summonAttack(gameObject_0.transform.position,gameObject_0.transform.forward,targetChar.ActorNr);
							}
							}else if (s==eMonkeySummonType.gadina){
							if (gameObject_0.layer==gameObject.layer)
							{
								gadina=(Gadina)gameObject_0.GetComponent(typeof(Gadina));
								if (gadina) gadina.RPC_summonAttack(gameObject_0.transform.position,gameObject_0.transform.forward,targetChar.ActorNr);
							}
						}else if (s==eMonkeySummonType.ja){
							if (gameObject_0.layer==gameObject.layer)
							{
				        		ja=(Ja)gameObject_0.GetComponent(typeof(Ja));
				        		if (ja) ja.RPC_summonAttack(gameObject_0.transform.position,gameObject_0.transform.forward,targetChar.ActorNr);
							}
						}else if (s==eMonkeySummonType.buiten)
						{
							// Buiten and Lavu have no attack order. The owner only sees a game
							// message.
							Camera.main.SendMessage("newGameMessage","Buiten try to attack but it has no arms!");
						}else if (s==eMonkeySummonType.lavu)
						{
							Camera.main.SendMessage("newGameMessage","Lavu can only attack by holding attack button");
						}else if (s==eMonkeySummonType.gaos)
						{
							if (gameObject_0.layer==gameObject.layer)
							{
								gaos=(Gaos)gameObject_0.GetComponent(typeof(Gaos));
								if (gaos) gaos.RPC_summonAttack(gameObject_0.transform.position,gameObject_0.transform.forward,targetChar.ActorNr);
							}
						}
					} 
					yield return new WaitForSeconds(0.3f);
					// The hero returns to standby only if this command is still current. A newer
					// command keeps its own state.
					if (characterControl_0.actionState=="attack" && characterControl_0.myCommand=="summonAttack") 
					{
						characterControl_0.actionState="standby";
						characterControl_0.actionTime=Time.time;
						characterControl_0.myCommand="none";
						// Stores the current position as nPosition when standby begins.
						characterControl_0.nPosition=transform_0.position;
						break;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Follows the same flow as summonAttackCoroutine, but has no target and passes 0 as the actor
	/// number. There is no Gaos branch, so a Gaos summon does nothing here.
	/// </summary>
	IEnumerator summonDefenseCoroutine(Vector3 mPos, Vector3 tDir) {
		eMonkeySummonType s;
		Phoenix phoenix;
	    Gadina gadina;
		Ja ja;
		characterControl_0.actionState="attack";
		characterControl_0.actionTime=Time.time;
		characterControl_0.myCommand="summonDefense";
		characterControl_0.addTimeOut("summonDefense",3);
		transform_0.position=mPos;
		transform_0.LookAt(mPos+Math.vFlat(tDir));
		PlayAnimation("summonDefense",0.2f);
		animation.wrapMode=WrapMode.Once;
		characterControl_0.vMovement=transform_0.forward;
		characterControl_0.moveSpeed=0;
		if (PlayerPrefs.GetInt("pvoice",1)!=0 && Game.mGameType>4 && Game.mTeam==characterControl_0.mOriginalLayer-7)
				{
					if (!audioClip_6) audioClip_6=(AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/summonDefense",typeof(AudioClip));
					if (audioClip_6) this.audio.PlayOneShot(audioClip_6,(characterControl_0.isMine) ? 1.0f : 0.75f);
					else Debug.LogError("Cannot find summonDefense voice");
				}
		yield return new WaitForSeconds(0.3f);
		while (characterControl_0.actionState=="attack" && characterControl_0.myCommand=="summonDefense" )
		{
			if (characterControl_0.isMine && gameObject_0)
			{
				s=eMonkeySummonType_0;
		        if (s==eMonkeySummonType.pheonix){
					if (gameObject_0.layer==gameObject.layer)
					{
						phoenix=(Phoenix)gameObject_0.GetComponent(typeof(Phoenix));
						if (phoenix) phoenix.RPC_summonDefense(gameObject_0.transform.position,gameObject_0.transform.forward,0);
					}
					}else if (s==eMonkeySummonType.gadina){
					if (gameObject_0.layer==gameObject.layer)
					{
						gadina=(Gadina)gameObject_0.GetComponent(typeof(Gadina));
						if (gadina) gadina.RPC_summonDefense(gameObject_0.transform.position,gameObject_0.transform.forward,0);
					}
				}else if (s==eMonkeySummonType.ja){
					if (gameObject_0.layer==gameObject.layer)
					{
		        		ja=(Ja)gameObject_0.GetComponent(typeof(Ja));
		        		if (ja) ja.RPC_summonDefense(gameObject_0.transform.position,gameObject_0.transform.forward,0);
					}
				}else if (s==eMonkeySummonType.buiten)
				{
					Camera.main.SendMessage("newGameMessage","Buiten is trying its best!");
				}else if (s==eMonkeySummonType.lavu)
				{
					Camera.main.SendMessage("newGameMessage","Lavu cannot defense");
				}
				
			} 
			yield return new WaitForSeconds(0.3f);
			if (characterControl_0.actionState=="attack" && characterControl_0.myCommand=="summonDefense") 
			{
				characterControl_0.actionState="standby";
				characterControl_0.actionTime=Time.time;
				characterControl_0.myCommand="none";
				characterControl_0.nPosition=transform_0.position;
				break;
			}
		}
	}

	IEnumerator unSummonCoroutine(Vector3 mPos, Vector3 tDir) {
		CharacterControl hc;
		string _type;
		characterControl_0.actionState="attack";
		characterControl_0.actionTime=Time.time;
		characterControl_0.myCommand="unSummon";
		characterControl_0.addTimeOut("unSummon",3);
		transform_0.position=mPos;
		transform_0.LookAt(mPos+Math.vFlat(tDir));
		PlayAnimation("summonRelease",0.2f);
		animation.wrapMode=WrapMode.Once;
		characterControl_0.vMovement=transform_0.forward;
		characterControl_0.moveSpeed=0;
		if (PlayerPrefs.GetInt("pvoice",1)!=0 && Game.mGameType>4 && Game.mTeam==characterControl_0.mOriginalLayer-7)
				{
					if (!audioClip_7) audioClip_7=(AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/unsummon",typeof(AudioClip));
					if (audioClip_7) this.audio.PlayOneShot(audioClip_7,(characterControl_0.isMine) ? 1.0f : 0.75f);
					else Debug.LogError("Cannot find unsummon voice");
				}
		yield return new WaitForSeconds(0.3f);
		while (characterControl_0.actionState=="attack" && characterControl_0.myCommand=="unSummon" )
		{
			// This check runs on every client. Only the owner applies the heal, but every client
			// sends "unsummon" to its own copy.
			if (gameObject_0)
			{
				if (characterControl_0.isMine)
				{
					// A Lavu summon heals int_1*25+50 regardless of its hp. For example, int_1 = 2
					// gives 100.
					if (eMonkeySummonType_0==eMonkeySummonType.lavu)
						characterControl_0.RPC_AddHeal(1,0,int_1*25+50,0,0,0,characterControl_0.ActorNr);
					else 
					{
						hc=(CharacterControl)gameObject_0.GetComponent(typeof(CharacterControl));
						// Other summons heal only while alive. The amount grows with the tier in
						// the type name, and Gaos gives a flat 75. A type not listed here gives no
						// heal.
						if(hc.hp>0)
						{
							_type=hc.Type;
							if (_type=="Phoenix1")  characterControl_0.RPC_AddHeal(1,0,12,0,0,0,characterControl_0.ActorNr);
							else if (_type=="Phoenix2")  characterControl_0.RPC_AddHeal(1,0,20,0,0,0,characterControl_0.ActorNr);
							else if (_type=="Phoenix3")  characterControl_0.RPC_AddHeal(1,0,27,0,0,0,characterControl_0.ActorNr);
							else if (_type=="Phoenix4")  characterControl_0.RPC_AddHeal(1,0,35,0,0,0,characterControl_0.ActorNr);
							else if (_type=="Ja1")  characterControl_0.RPC_AddHeal(1,0,7,0,0,0,characterControl_0.ActorNr);
							else if (_type=="Ja2")  characterControl_0.RPC_AddHeal(1,0,15,0,0,0,characterControl_0.ActorNr);
							else if (_type=="Ja3")  characterControl_0.RPC_AddHeal(1,0,22,0,0,0,characterControl_0.ActorNr);
							else if (_type=="Ja4")  characterControl_0.RPC_AddHeal(1,0,30,0,0,0,characterControl_0.ActorNr);
							else if (_type=="Gadina1")  characterControl_0.RPC_AddHeal(1,0,13,0,0,0,characterControl_0.ActorNr);
							else if (_type=="Gadina2")  characterControl_0.RPC_AddHeal(1,0,23,0,0,0,characterControl_0.ActorNr);
							else if (_type=="Gadina3")  characterControl_0.RPC_AddHeal(1,0,33,0,0,0,characterControl_0.ActorNr);
							else if (_type=="Gadina4")  characterControl_0.RPC_AddHeal(1,0,43,0,0,0,characterControl_0.ActorNr);
							else if (_type=="Buiten1")  characterControl_0.RPC_AddHeal(1,0,12,0,0,0,characterControl_0.ActorNr);
							else if (_type=="Buiten2")  characterControl_0.RPC_AddHeal(1,0,19,0,0,0,characterControl_0.ActorNr);
							else if (_type=="Buiten3")  characterControl_0.RPC_AddHeal(1,0,26,0,0,0,characterControl_0.ActorNr);
							else if (_type=="Buiten4")  characterControl_0.RPC_AddHeal(1,0,33,0,0,0,characterControl_0.ActorNr);
							else if (_type=="Gaos")  characterControl_0.RPC_AddHeal(1,0,75,0,0,0,characterControl_0.ActorNr);
						}
					}
				}						
				gameObject_0.SendMessage("unsummon");
			}
			// The summon reference and type are cleared even when the object was already gone.
			// This keeps the hero from referring to a dismissed summon.
			gameObject_0=null;
			eMonkeySummonType_0=eMonkeySummonType.none;
			yield return new WaitForSeconds(0.3f);
			if (characterControl_0.actionState=="attack" && characterControl_0.myCommand=="unSummon") 
			{
				characterControl_0.actionState="standby";
				characterControl_0.actionTime=Time.time;
				characterControl_0.myCommand="none";
				characterControl_0.nPosition=transform_0.position;
				break;
			}
		}
	}
	
	
	/// <summary>
	/// Uses the same animation and voice as unSummon but grants no heal.
	/// </summary>
	IEnumerator summonReleaseCoroutine(Vector3 mPos, Vector3 tDir) {
		characterControl_0.actionState="attack";
		characterControl_0.actionTime=Time.time;
		characterControl_0.myCommand="summonRelease";
		characterControl_0.addTimeOut("summonRelease",3);
		transform_0.position=mPos;
		transform_0.LookAt(mPos+Math.vFlat(tDir));
		PlayAnimation("summonRelease",0.2f);
		animation.wrapMode=WrapMode.Once;
		characterControl_0.vMovement=transform_0.forward;
		characterControl_0.moveSpeed=0;
		if (PlayerPrefs.GetInt("pvoice",1)!=0 && Game.mGameType>4 && Game.mTeam==characterControl_0.mOriginalLayer-7)
				{
					if (!audioClip_7) audioClip_7=(AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/unsummon",typeof(AudioClip));
					if (audioClip_7) this.audio.PlayOneShot(audioClip_7,(characterControl_0.isMine) ? 1.0f : 0.75f);
					else Debug.LogError("Cannot find unsummon voice");
				}
		yield return new WaitForSeconds(0.3f);
		while (characterControl_0.actionState=="attack" && characterControl_0.myCommand=="summonRelease" )
		{
			if (gameObject_0)
			{
				// Lavu and Buiten receive "unsummon" instead of "summonRelease".
				if (eMonkeySummonType_0==eMonkeySummonType.lavu||eMonkeySummonType_0==eMonkeySummonType.buiten)
				{
					 gameObject_0.SendMessage("unsummon");
				}else gameObject_0.SendMessage("summonRelease");
			}
			gameObject_0=null;
			eMonkeySummonType_0=eMonkeySummonType.none;
			yield return new WaitForSeconds(0.3f);
			if (characterControl_0.actionState=="attack" && characterControl_0.myCommand=="summonRelease") 
			{
				characterControl_0.actionState="standby";
				characterControl_0.actionTime=Time.time;
				characterControl_0.myCommand="none";
				characterControl_0.nPosition=transform_0.position;
				break;
			}
		}
	}
	
	/// <summary>
	/// Passes the current summon's soul to the target as a status. Each summon can give its soul
	/// only once.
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
				characterControl_0.actionState="attack";
				characterControl_0.actionTime=Time.time;
				characterControl_0.myCommand="summonSoul";
				characterControl_0.addTimeOut("summonSoul",3);
				transform_0.position=mPos;
				transform_0.LookAt(mPos+Math.vFlat(tDir));
				PlayAnimation("summonRelease",0.2f);
				animation.wrapMode=WrapMode.Once;
				characterControl_0.vMovement=transform_0.forward;
				characterControl_0.moveSpeed=0;
				if (PlayerPrefs.GetInt("pvoice",1)!=0 && Game.mGameType>4 && Game.mTeam==characterControl_0.mOriginalLayer-7)
				{
					if (!audioClip_8) audioClip_8=(AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/summonSoul",typeof(AudioClip));
					if (audioClip_8) this.audio.PlayOneShot(audioClip_8,(characterControl_0.isMine) ? 1.0f : 0.75f);
					else Debug.LogError("Cannot find summonSoul voice");
				}
				// Waits 0.4 s before acting, longer than the other actions. Its final wait is 0.2
				// s.
				yield return new WaitForSeconds(0.4f);
				while (characterControl_0.actionState=="attack" && characterControl_0.myCommand=="summonSoul" )
				{
					if (characterControl_0.isMine && gameObject_0)
					{
						hc=(CharacterControl)gameObject_0.GetComponent(typeof(CharacterControl));
						if (hc)
						{
							// The summon's own "summonSoul" timeout marks the soul as used. A
							// nonzero value blocks a second transfer and shows a message instead.
							if (hc.isTimeOut("summonSoul")!=0) Camera.main.SendMessage("newGameMessage","SummonSoul has already been used");
							else
							{
								// A timeout of 999 outlasts any realistic life of the summon, so
								// the soul counts as used from then on.
								hc.addTimeOut("summonSoul",999); // all time have been taken, all summonSoul can only be taken once
								if (!gameObject_3) gameObject_3=(GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/summonSoul_ring",typeof(GameObject));
								// The ring effect spawns at the hero's position and rotation, not
								// the target's.
								if (gameObject_3) characterControl_0.createEffect(gameObject_3,transform_0.position,transform_0.rotation);
								else Debug.LogError("Cannot find summonSoul_ring Effect");
								if (characterControl_0.isMine)
								{
									_type=hc.Type;
									// The level passed is the tier in the type name, 1 to 4, and
									// Gaos passes 5. Every status lasts 240 and names the hero as
									// its source. A type not listed here still uses up the soul
									// but gives no status.
									if (_type=="Phoenix1") targetChar.RPC_AddStatus("phoenixSoul",1,240,0,characterControl_0.ActorNr);
									else if (_type=="Phoenix2") targetChar.RPC_AddStatus("phoenixSoul",2,240,0,characterControl_0.ActorNr);
									else if (_type=="Phoenix3") targetChar.RPC_AddStatus("phoenixSoul",3,240,0,characterControl_0.ActorNr);
									else if (_type=="Phoenix4") targetChar.RPC_AddStatus("phoenixSoul",4,240,0,characterControl_0.ActorNr);
									else if (_type=="Ja1")targetChar.RPC_AddStatus("jaSoul",1,240,0,characterControl_0.ActorNr);
									else if (_type=="Ja2")targetChar.RPC_AddStatus("jaSoul",2,240,0,characterControl_0.ActorNr);
									else if (_type=="Ja3")targetChar.RPC_AddStatus("jaSoul",3,240,0,characterControl_0.ActorNr);
									else if (_type=="Ja4")targetChar.RPC_AddStatus("jaSoul",4,240,0,characterControl_0.ActorNr);
									else if (_type=="Gadina1")targetChar.RPC_AddStatus("gadinaSoul",1,240,0,characterControl_0.ActorNr);
									else if (_type=="Gadina2")targetChar.RPC_AddStatus("gadinaSoul",2,240,0,characterControl_0.ActorNr);
									else if (_type=="Gadina3")targetChar.RPC_AddStatus("gadinaSoul",3,240,0,characterControl_0.ActorNr);
									else if (_type=="Gadina4")targetChar.RPC_AddStatus("gadinaSoul",4,240,0,characterControl_0.ActorNr);
									else if (_type=="Buiten1")targetChar.RPC_AddStatus("buitenSoul",1,240,0,characterControl_0.ActorNr);
									else if (_type=="Buiten2")targetChar.RPC_AddStatus("buitenSoul",2,240,0,characterControl_0.ActorNr);
									else if (_type=="Buiten3")targetChar.RPC_AddStatus("buitenSoul",3,240,0,characterControl_0.ActorNr);
									else if (_type=="Buiten4")targetChar.RPC_AddStatus("buitenSoul",4,240,0,characterControl_0.ActorNr);
									else if (_type=="Gaos")targetChar.RPC_AddStatus("gaosSoul",5,240,0,characterControl_0.ActorNr);
								}
							}
						}
					} 
					yield return new WaitForSeconds(0.2f);
					if (characterControl_0.actionState=="attack" && characterControl_0.myCommand=="summonSoul") 
					{
						characterControl_0.actionState="standby";
						characterControl_0.actionTime=Time.time;
						characterControl_0.myCommand="none";
						characterControl_0.nPosition=transform_0.position;
						break;
					}
				}
			}
		}
	}
}
