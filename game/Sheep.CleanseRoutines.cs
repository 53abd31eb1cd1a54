/*
 * Runs five support-skill coroutines for this character: clear, cleanse, allCleanse, overHeal and
 * revive. Each one proceeds only while the character is in "attack" with command "cast", then
 * renames the command to its own skill name and plays the "cast3" animation. It may speak one of
 * two voice lines, then shows effects on the target found by actor number, or on every
 * "Player"-tagged sibling for allCleanse. Only the owning client (isMine) calls getFreeCast and
 * sends the status or heal RPCs. After half a second the character returns to standby, but only if
 * the command still names that skill.
 */
using UnityEngine;
using System.Collections;

public partial class Sheep : MonoBehaviour{
	/// <summary>
	/// Voice clips may be set in the inspector; a null clip is loaded from Resources the first time
	/// it is needed and kept in the field.
	/// </summary>
	public AudioClip clearVoice1;
	public AudioClip clearVoice2;
	public AudioClip cleanseVoice1;
	public AudioClip cleanseVoice2;
	public AudioClip allCleanseVoice1;
	public AudioClip allCleanseVoice2;
	public AudioClip overHealVoice1;
	public AudioClip overHealVoice2;
	public AudioClip reviveVoice1;
	public AudioClip reviveVoice2;
	
	/// <summary>
	/// Effect prefabs follow the same load-once rule; cleanseEffect is shared by cleanse and
	/// allCleanse.
	/// </summary>
	public GameObject clearEffect;
	public GameObject cleanseEffect;
	public GameObject overHealEffect;
	public GameObject reviveEffect;
	
	// Clear Status
	IEnumerator clear(Vector3 mPos, Vector3 tDir, int tID, int sLv){
		// If the character is not casting, the coroutine ends at once and does nothing.
		if(mChar.actionState == "attack" && mChar.myCommand == "cast"){
			mChar.actionState = "attack";
			mChar.actionTime = Time.time;
			// Replacing "cast" with the skill name lets the check after the wait see whether this
			// cast still owns the action; if another command replaced it meanwhile, standby is not
			// forced.
			mChar.myCommand = "clear";
			transform.position = mPos;
			transform.LookAt(mPos + Math.vFlat(tDir));
			PlayAnimation("cast3", 0.2f);
			// ClampForever holds the final cast pose until the state is reset after the wait.
			animation.wrapMode = WrapMode.ClampForever;
			// A voice plays only when the "pvoice" preference is nonzero (it defaults to 1). The
			// character must also be the player's own or, when Game.mGameType > 4, on Game.mTeam;
			// the team is taken as mOriginalLayer - 7, so layer 8 gives team 1.
			if(PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || ((Game.mGameType>4) && (Game.mTeam == mChar.mOriginalLayer - 7)))){
				// The integer Random.Range(0,2) yields 0 or 1, picking either clip. The owner
				// hears it at volume 1.0 and a teammate at 0.75.
				if(Random.Range(0,2) == 0){
					if(!clearVoice1) clearVoice1=Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/clear1", typeof(AudioClip)) as AudioClip;
					if(clearVoice1)
						audio.PlayOneShot(clearVoice1, (mChar.isMine) ? 1.0f : 0.75f);
					else
						Debug.LogError("Cannot find clear1 voice");
				}else{
					if(!clearVoice2) clearVoice2=Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/clear2", typeof(AudioClip)) as AudioClip;
					if(clearVoice2)
						audio.PlayOneShot(clearVoice2, (mChar.isMine) ? 1.0f : 0.75f);
					else
						Debug.LogError("Cannot find clear2 voice");
				}
			}
			if(mChar.isMine)
				getFreeCast("clear", sLv);
			// castEffect1 is spawned at the caster, rotated by Euler(270,90,0) relative to its
			// facing.
			if(castEffect1) mChar.createEffect(castEffect1, transform.position, transform.rotation * Quaternion.Euler(270,90,0));
			
			GameObject other=null;
			CharacterControl ch=null;
			// A tID of 0 means no target; any other value is looked up in
			// PhotonClient.ActorNrList.
			other = tID != 0 ? (GameObject)PhotonClient.ActorNrList[tID] : null;
			ch = other ? (CharacterControl)other.GetComponent(typeof(CharacterControl)) : null;
			// Without a CharacterControl on the target, no effect or status is applied, but the
			// caster still waits and returns to standby.
			if(ch){
				if(!clearEffect)	clearEffect=Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/clear", typeof(GameObject)) as GameObject;
				if(clearEffect)
					ch.createEffect(clearEffect, ch.transform.position, Quaternion.identity);
				else
					Debug.LogError("Cannot find clearCast Effect");
				// The clear status uses sLv*2 plus 1 with skill 442, and a second value of 1, or 6
				// with skill 442. For example, sLv 3 gives 6 and 1 without the skill, or 7 and 6
				// with it.
				if(mChar.isMine)
					ch.RPC_AddStatus("clear", (sLv*2)+(mChar.hasSkill(442)?1:0), 1+(mChar.hasSkill(442)?5:0), 0, mChar.ActorNr);
			}
			// The half-second wait is how long the caster stays locked in "attack" before it may
			// act again.
			yield return new WaitForSeconds(0.5f);
			if(mChar.actionState == "attack" && mChar.myCommand == "clear"){
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand	= "none";
				// nPosition is set to the current position so the character stays where the cast
				// put it.
				mChar.nPosition = transform.position;
			}
		}
	}
	
	// Cleanse Status
	IEnumerator cleanse(Vector3 mPos, Vector3 tDir, int tID, int sLv){
		if(mChar.actionState == "attack" && mChar.myCommand == "cast"){
			mChar.actionState = "attack";
			mChar.actionTime = Time.time;
			mChar.myCommand = "cleanse";
			transform.position = mPos;
			transform.LookAt(mPos + Math.vFlat(tDir));
			PlayAnimation("cast3", 0.2f);
			animation.wrapMode = WrapMode.ClampForever;
			if(PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || ((Game.mGameType>4) && (Game.mTeam == mChar.mOriginalLayer - 7)))){
				if(Random.Range(0,2) == 0){
					if(!cleanseVoice1) cleanseVoice1=Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/cleanse1", typeof(AudioClip)) as AudioClip;
					if(cleanseVoice1)
						audio.PlayOneShot(cleanseVoice1, (mChar.isMine) ? 1.0f : 0.75f);
					else
						Debug.LogError("Cannot find cleanse1 voice");
				}else{
					if(!cleanseVoice2) cleanseVoice2=Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/cleanse2", typeof(AudioClip)) as AudioClip;
					if(cleanseVoice2)
						audio.PlayOneShot(cleanseVoice2, (mChar.isMine) ? 1.0f : 0.75f);
					else
						Debug.LogError("Cannot find cleanse2 voice");
				}
			}
			if(mChar.isMine)
				getFreeCast("cleanse", sLv);
			if(castEffect1) mChar.createEffect(castEffect1, transform.position, transform.rotation * Quaternion.Euler(270,90,0));
			
			GameObject other=null;
			CharacterControl ch=null;
			other = tID != 0 ? (GameObject)PhotonClient.ActorNrList[tID] : null;
			ch = other ? (CharacterControl)other.GetComponent(typeof(CharacterControl)) : null;
			if(ch){
				if(!cleanseEffect)	cleanseEffect=Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/cleanse", typeof(GameObject)) as GameObject;
				if(cleanseEffect)
					ch.createEffect(cleanseEffect, ch.transform.position, Quaternion.identity);
				else
					Debug.LogError("Cannot find cleanse Effect");
				// Unlike clear, the cleanse value is fixed at 4, or 5 with skill 442; sLv only
				// reaches getFreeCast.
				if(mChar.isMine)
					ch.RPC_AddStatus("cleanse", 4+(mChar.hasSkill(442)?1:0), 1+(mChar.hasSkill(442)?5:0), 0, mChar.ActorNr);
			}
			yield return new WaitForSeconds(0.5f);
			if(mChar.actionState == "attack" && mChar.myCommand == "cleanse"){
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand	= "none";
				mChar.nPosition = transform.position;
			}
		}
	}
	
	// All Cleanse
	IEnumerator allCleanse(int sLv){
		// allCleanse takes no position or direction, so the caster neither moves nor turns.
		if(mChar.actionState == "attack" && mChar.myCommand == "cast"){
			mChar.actionState = "attack";
			mChar.actionTime = Time.time;
			mChar.myCommand	= "allCleanse";
			PlayAnimation("cast3", 0.2f);
			animation.wrapMode = WrapMode.ClampForever;
			if(PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || ((Game.mGameType>4) && (Game.mTeam == mChar.mOriginalLayer - 7)))){
				if(Random.Range(0,2) == 0){
					if(!allCleanseVoice1) allCleanseVoice1=Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/allCleanse1", typeof(AudioClip)) as AudioClip;
					if(allCleanseVoice1)
						audio.PlayOneShot(allCleanseVoice1, (mChar.isMine) ? 1.0f : 0.75f);
					else
						Debug.LogError("Cannot find allCleanse1 voice");
				}else{
					if(!allCleanseVoice2) allCleanseVoice2=Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/allCleanse2", typeof(AudioClip)) as AudioClip;
					if(allCleanseVoice2)
						audio.PlayOneShot(allCleanseVoice2, (mChar.isMine) ? 1.0f : 0.75f);
					else
						Debug.LogError("Cannot find allCleanse2 voice");
				}
			}
			if(mChar.isMine)
				getFreeCast("allCleanse", sLv);
			if(castEffect1) mChar.createEffect(castEffect1, transform.position, transform.rotation * Quaternion.Euler(270,90,0));
			
			// Iterates all children of this object's parent, itself included. Every child tagged
			// "Player" with a CharacterControl is cleansed, with no team test in this loop.
			Transform objCont = gameObject.transform.parent;
			CharacterControl ch;
			foreach(Transform Child in objCont){
				if(Child.tag == "Player"){
					ch = (CharacterControl)Child.GetComponent(typeof(CharacterControl));
					if(ch){
						// Only the first matching child triggers the Resources load; later
						// iterations reuse the cached prefab.
						if(!cleanseEffect)	cleanseEffect=Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/cleanse", typeof(GameObject)) as GameObject;
						if(cleanseEffect)
							ch.createEffect(cleanseEffect, ch.transform.position, Quaternion.identity);
						else
							Debug.LogError("Cannot find cleanse Effect");
						if(mChar.isMine)
							ch.RPC_AddStatus("cleanse", 4+(mChar.hasSkill(442)?1:0), 1+(mChar.hasSkill(442)?5:0), 0, mChar.ActorNr);
					}
				}
			}
			yield return new WaitForSeconds(0.5f);
			if(mChar.actionState == "attack" && mChar.myCommand == "allCleanse"){
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand	= "none";
				mChar.nPosition = transform.position;
			}
		}
	}
				
	// Over Heal
	IEnumerator overHeal(Vector3 mPos, Vector3 tDir, int tID, int sLv){
		if(mChar.actionState == "attack" && mChar.myCommand == "cast"){
			mChar.actionState = "attack";
			mChar.actionTime = Time.time;
			mChar.myCommand = "overHeal";
			transform.position = mPos;
			transform.LookAt(mPos + Math.vFlat(tDir));
			PlayAnimation("cast3", 0.2f);
			animation.wrapMode = WrapMode.ClampForever;
			if(PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || ((Game.mGameType>4) && (Game.mTeam == mChar.mOriginalLayer - 7)))){
				if(Random.Range(0,2) == 0){
					if(!overHealVoice1) overHealVoice1=Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/overHeal1", typeof(AudioClip)) as AudioClip;
					if(overHealVoice1)
						audio.PlayOneShot(overHealVoice1, (mChar.isMine) ? 1.0f : 0.75f);
					else
						Debug.LogError("Cannot find overHeal1 voice");
				}else{
					if(!overHealVoice2) overHealVoice2=Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/overHeal2", typeof(AudioClip)) as AudioClip;
					if(overHealVoice2)
						audio.PlayOneShot(overHealVoice2, (mChar.isMine) ? 1.0f : 0.75f);
					else
						Debug.LogError("Cannot find overHeal2 voice");
				}
			}
			if(mChar.isMine)
				getFreeCast("overHeal", sLv);
			if(castEffect1) mChar.createEffect(castEffect1, transform.position, transform.rotation * Quaternion.Euler(270,90,0));
			
			GameObject other=null;
			CharacterControl ch=null;
			other = tID != 0 ? (GameObject)PhotonClient.ActorNrList[tID] : null;
			ch = other ? (CharacterControl)other.GetComponent(typeof(CharacterControl)) : null;
			// The overHeal effect is loaded even when there is no target, but it is only spawned
			// on one.
			if(!overHealEffect)	overHealEffect=Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/overHeal", typeof(GameObject)) as GameObject;
			if(overHealEffect){
				// The effect is placed at the target's position and rotation; other is the object
				// that ch was taken from.
				if(ch) ch.createEffect(overHealEffect, other.transform.position, other.transform.rotation); 
			}else
				Debug.LogError("Cannot find overHeal Effect");
			if(mChar.isMine && ch){
				int bene = getBenedictionLv();
				// The base heal is (1 + 0.15*benediction level) * (20 + 30*sLv), truncated to int.
				// For example, benediction 0 and sLv 2 give 80.
				int healPoint = (int)((1+(0.15f*bene)) * (20 + (sLv*30)));
				// talAdjust runs before the cap below, so the cap bounds the adjusted value.
				healPoint = mChar.talAdjust(healPoint);
				// A target below full health gets 0. At full health the heal is capped at
				// floor((0.2 + 0.1*sLv) * mhp), so sLv 2 with mhp 500 caps at 200, and 80 stays
				// 80.
				if(ch.hp != ch.mhp)
					healPoint = 0;
				else
					healPoint = Mathf.Min(healPoint, Mathf.FloorToInt((0.2f+(0.1f*sLv)) * ch.mhp));
				// The first argument is 250+sLv; the RPC is still sent when healPoint is 0.
				ch.RPC_AddDamage(250+sLv, healPoint, 0, 0, Vector3.zero, mChar.ActorNr);
			}
			yield return new WaitForSeconds(0.5f);
			if(mChar.actionState == "attack" && mChar.myCommand == "overHeal"){
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand	= "none";
				mChar.nPosition = transform.position;
			}
		}
	}
	
	// Revive
	IEnumerator revive(Vector3 mPos, Vector3 tDir, int tID, int sLv){
		if(mChar.actionState == "attack" && mChar.myCommand == "cast"){
			mChar.actionState = "attack";
			mChar.actionTime = Time.time;
			mChar.myCommand = "revive";
			transform.position = mPos;
			transform.LookAt(mPos + Math.vFlat(tDir));
			PlayAnimation("cast3", 0.2f);
			animation.wrapMode = WrapMode.ClampForever;
			if(PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || ((Game.mGameType>4) && (Game.mTeam == mChar.mOriginalLayer - 7)))){
				if(Random.Range(0,2) == 0){
					if(!reviveVoice1) reviveVoice1=Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/revive1", typeof(AudioClip)) as AudioClip;
					if(reviveVoice1)
						audio.PlayOneShot(reviveVoice1, (mChar.isMine) ? 1.0f : 0.75f);
					else
						Debug.LogError("Cannot find revive1 voice");
				}else{
					if(!reviveVoice2) reviveVoice2=Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/revive2", typeof(AudioClip)) as AudioClip;
					if(reviveVoice2)
						audio.PlayOneShot(reviveVoice2, (mChar.isMine) ? 1.0f : 0.75f);
					else
						Debug.LogError("Cannot find revive2 voice");
				}
			}
			if(mChar.isMine)
				getFreeCast("revive", sLv);
			if(castEffect1) mChar.createEffect(castEffect1, transform.position, transform.rotation * Quaternion.Euler(270,90,0));
			
			GameObject other=null;
			CharacterControl ch=null;
			other = tID != 0 ? (GameObject)PhotonClient.ActorNrList[tID] : null;
			ch = other ? (CharacterControl)other.GetComponent(typeof(CharacterControl)) : null;
			if(ch){
				if(!reviveEffect)	reviveEffect=Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/revive", typeof(GameObject)) as GameObject;
				if(reviveEffect)
					ch.createEffect(reviveEffect, other.transform.position, Quaternion.identity); 
				else
					Debug.LogError("Cannot find revive Effect");
				// The revive amount is computed and sent here without the isMine check the other
				// skills use, so every client running this coroutine calls ReviveEvent.
				int bene = getBenedictionLv();
				// uHp is talAdjust((1 + 0.15*benediction) * 50*sLv). For example, sLv 2 with
				// benediction 0 gives talAdjust(100), and sLv 0 gives talAdjust(0).
				int uHp = mChar.talAdjust((int)((1+(0.15f*bene)) * (sLv*50)));
				// The first argument is 252+sLv, with uHp as the amount passed to the target.
				ch.ReviveEvent(252+sLv, uHp, 0, 0, 0, 0, mChar.ActorNr); // Revive
			}
			yield return new WaitForSeconds(0.5f);
			// This is the same ownership check as in the other skills; a command issued during the
			// wait keeps control.
			if(mChar.actionState == "attack" && mChar.myCommand == "revive"){
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand	= "none";
				mChar.nPosition = transform.position;
			}
		}
	}
}
