/*
 * Coroutines that play the Panda hero's charged qi strike and its release, the delayed-qi variant,
 * and the pummel combo. Each one writes "attack", the current time and its own command name into
 * mChar. After every wait it checks that pair again, and stops acting once another action has
 * overwritten it. Only the owning client (mChar.isMine) finds targets, applies hits and, when
 * PhotonClient is initialized, broadcasts follow-up events through ActionEvent; other clients play
 * only the visuals. Prefabs and clips are loaded from Resources on first use and cached in fields.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

public partial class Panda : MonoBehaviour {

public IEnumerator qiStrike1(Vector3 mPos, Vector3 tDir, int aNo, int sLv) {
	GameObject tGameObject= null;
		// A nonzero aNo looks up an actor's GameObject so the charge can keep turning toward it;
		// zero leaves tGameObject null and the facing fixed.
		if(aNo!=0)  tGameObject=(GameObject)PhotonClient.ActorNrList[aNo];
	
	mChar.actionState="attack";
	mChar.actionTime=Time.time;
	mChar.myCommand="qiStrike1";
	mChar.addTimeOut("qiStrike",mChar.agiAdjust(90));
	transform.position=mPos;
	transform.LookAt(mPos + Math.vFlat(tDir));

	PlayAnimation("qiStrike1",0.2f);
	animation.wrapMode=WrapMode.Once;
	mChar.vMovement= transform.forward;
	mChar.moveSpeed= 0;
	// Voices play only when the "pvoice" pref is nonzero (default 1 when unset), and then only for
	// the local character or, in game types above 4, for a character whose mOriginalLayer minus 7
	// equals the local team; those remote allies play at 0.75 volume.
	if(PlayerPrefs.GetInt("pvoice",1) != 0 && (mChar.isMine || (Game.mGameType>4 && Game.mTeam==mChar.mOriginalLayer-7))) {  
		// Integer Random.Range(0,2) returns 0 or 1, so each of the two voice lines has an even
		// chance.
		if(Random.Range(0,2)==0){
			if(!qiStrike1Voice) qiStrike1Voice= (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/qiStrike1", typeof(AudioClip));
			if(qiStrike1Voice) audio.PlayOneShot(qiStrike1Voice, (!mChar.isMine) ? 0.75f : 1);
			else Debug.LogError("Cannot find qiStrike1 voice");
		}
		else {
			if(!qiStrike2Voice) qiStrike2Voice= (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/qiStrike2", typeof(AudioClip));
			if(qiStrike2Voice) audio.PlayOneShot(qiStrike2Voice, (!mChar.isMine) ? 0.75f : 1);
			else Debug.LogError("Cannot find qiStrike2 voice");
		}
	}

	if(!qiStrikeRingPrefab) qiStrikeRingPrefab= (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/qiStrike_ring", typeof(GameObject));
	if(qiStrikeRingPrefab) mChar.createEffect(qiStrikeRingPrefab, transform.position, transform.rotation);
	else Debug.LogError("Cannot find qiStrike_ring Effect");

	// Runs once per frame for as long as this charge is the current action.
	while(mChar.actionState=="attack" && mChar.myCommand=="qiStrike1"){
		if(tGameObject) transform.LookAt(Math.cFlat(tGameObject.transform.position,transform.position.y));
		
		// The release waits 1+sLv seconds after actionTime, so sLv 2 charges for 3 seconds. The
		// condition stays true on every later frame, so the loop relies on the started routine, or
		// some other action, changing actionState or myCommand to end it.
		if(mChar.isMine && Time.time >= mChar.actionTime+1+sLv) {
			// Skill 214 replaces the normal release with the delayed-qi routine.
			if(mChar.hasSkill(214)) {
				StartCoroutine(RPC_delayQi(transform.position, transform.forward, 0, sLv));
				// The skill level is appended to the event name, so sLv 1 sends "RPC_delayQi1".
				if(PhotonClient.IsInitialized()) ActionEvent("RPC_delayQi"+sLv, transform.position, transform.forward, 0);
			}
			else {
				StartCoroutine(RPC_qiStrike2(transform.position, transform.forward, 0, sLv));
				if(PhotonClient.IsInitialized()) ActionEvent("RPC_qiStrike2"+sLv, transform.position, transform.forward, 0);
			}	
		}
		yield return null;
	}
}

public IEnumerator qiStrike2(Vector3 mPos, Vector3 tDir, int aNo, int sLv) {
	mChar.actionState="attack";
	mChar.actionTime=Time.time;
	mChar.myCommand="qiStrike2";
	PlayAnimation("qiStrike2",0.2f);
	animation.wrapMode=WrapMode.Once;
	transform.position=mPos;
	transform.LookAt(mPos + Math.vFlat(tDir));
	mChar.vMovement= transform.forward;
	// The caster dashes forward at speed 16 during the 0.2 s windup; speed returns to 0 before the
	// hit check.
	mChar.moveSpeed= 16; 

	if(PlayerPrefs.GetInt("pvoice",1) != 0 && (mChar.isMine || (Game.mGameType>4 && Game.mTeam==mChar.mOriginalLayer-7))) {  
		if(!qiStrike3Voice) qiStrike3Voice= (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/qiStrike3", typeof(AudioClip));
		if(qiStrike3Voice) audio.PlayOneShot(qiStrike3Voice, (!mChar.isMine) ? 0.75f : 1);
		else Debug.LogError("Cannot find qiStrike3 voice");
	}

	// A "delayQi" status, added by delayQi through RPC_AddStatus, is used up here and shows an
	// extra fire effect.
	if(mChar.hasStatus("delayQi")) {
		mChar.removeStatus("delayQi");
		if(!delayQiFirePrefab) delayQiFirePrefab= (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/delayQi_fire");
		if(delayQiFirePrefab) Instantiate(delayQiFirePrefab, transform.position, transform.rotation);
		else Debug.LogError("Cannot find delayQi_ring Effect"); 
	}

	// Any qi burst level swaps the plain strike effect for the burst effect.
	if(getQiBurstLv()>0) {
		if(!qiBurstPrefab) qiBurstPrefab= (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/qiBurst");
		if(qiBurstPrefab) mChar.createEffect(qiBurstPrefab, transform.position, transform.rotation);
		else Debug.LogError("Cannot find qiBurst Effect");	
	}
	else { 
		if(!qiStrikePrefab) qiStrikePrefab= (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/qiStrike");
		if(qiStrikePrefab) mChar.createEffect(qiStrikePrefab, transform.position, transform.rotation);
		else Debug.LogError("Cannot find qiStrike Effect");	
	}

	// Motion blur is added only on the camera of the player's own object.
	if(gameObject==Game.mPlayer){
		CameraEffect cEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
		cEffect.AddMotionBlur(4, -4, 4, new Vector4(0.5f, 0.6f, 0, 0), "zoomMask", new Vector4(0, 0.2f, 0, 0.2f));
	}

	if(!qiStrikeSound) qiStrikeSound= (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Sounds/qiStrike", typeof(AudioClip));
	if(qiStrikeSound) audio.PlayOneShot(qiStrikeSound);
	else Debug.LogError("Cannot find qiStrike sound");

	yield return new WaitForSeconds(0.2f);
	if(mChar.actionState=="attack" && mChar.myCommand=="qiStrike2"){
		mChar.moveSpeed = 0;
		
		// Removes the caster's own layer bit from the search mask, provided that bit is one of
		// those set in 130816.
		int wLayer= 130816 - (1 << gameObject.layer);
		Array tGameObjects = null;
		Vector3 tTarColPos;
		if(mChar.isMine) {
			// The fifth extent grows by 5 per qi burst level; with rangeMod 1 and burst level 2 it
			// is 11.
			tGameObjects= Damage.FindRecTarget(transform.position, transform.forward, 1*mChar.rangeMod, 1*mChar.rangeMod, 1*mChar.rangeMod+5*getQiBurstLv(),  2*mChar.rangeMod, wLayer);
			foreach(GameObject tGameObject in tGameObjects) {
				// Damage is sLv*(atk+focused art damage): sLv 3, atk 40 and 10 focused gives 150.
				// A nonzero return from hit counts as a landed hit, which spawns a hit effect and
				// grants 1 sp.
				if(mChar.hit(210+sLv,tGameObject,(int)(sLv*(mChar.atk+getFocusedArtDmg())),10*sLv,0, 3*transform.forward) != 0){
					// The hit effect sits on the point of the target's bounds closest to one unit
					// above the caster.
					tTarColPos= tGameObject.collider.ClosestPointOnBounds( transform.position + 1*Vector3.up );
					RPC_qiStrike_hit(tTarColPos, transform.forward, 0);
					if(PhotonClient.IsInitialized()) ActionEvent("RPC_qiStrike_hit", tTarColPos, transform.forward, 0);					
					mChar.sp=mChar.sp+1;
				}
			}
			// Adds one combo step if any target was found, whether or not hit returned nonzero.
			if(tGameObjects.length>0) ComboPlus();
		}
		// A 0.4 s recovery, applied only while the strike is still the current action.
		yield return new WaitForSeconds(0.4f);
	}

	if(mChar.actionState=="attack" && mChar.myCommand=="qiStrike2"){
		mChar.moveSpeed = 0;
		mChar.actionState="standby";
		mChar.actionTime=Time.time;
		mChar.myCommand="none";

		// Remote copies copy their final transform into the network position and direction fields.
		if(!mChar.isMine) {
			mChar.nPosition = transform.position;
			mChar.oPosition = transform.position;
			mChar.nDirection = transform.forward;
		}
	}
}

public IEnumerator delayQi(Vector3 mPos, Vector3 tDir, int aNo, int sLv) {
	mChar.actionState="attack";
	mChar.actionTime=Time.time;
	mChar.myCommand="delayQi";
	// Delayed qi has no dash and holds the caster in place.
	mChar.vMovement=Vector3.zero;


	if(PlayerPrefs.GetInt("pvoice",1) != 0 && (mChar.isMine || (Game.mGameType>4 && Game.mTeam==mChar.mOriginalLayer-7))) {  
		if(!delayQiVoice) delayQiVoice= (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/delayQi", typeof(AudioClip));
		if(delayQiVoice) audio.PlayOneShot(delayQiVoice, (!mChar.isMine) ? 0.75f : 1);
		else Debug.LogError("Cannot find delayQi voice");
	}

	// The ring is created at the current transform, before the position is moved to mPos.
	if(!delayQiRingPrefab) delayQiRingPrefab= (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/delayQi_ring");
	if(delayQiRingPrefab) mChar.createEffect(delayQiRingPrefab, transform.position, transform.rotation);
	else Debug.LogError("Cannot find delayQi_ring Effect");	

	transform.position=mPos;
	animation.CrossFade("root", 0.2f);
		
	// Only the owner adds the status, with level sLv; the third argument is chaAdjust(3) plus 3
	// per qi burst level.
	if(mChar.isMine) mChar.RPC_AddStatus("delayQi", sLv, mChar.chaAdjust(3)+3*getQiBurstLv(), 0, mChar.ActorNr);
	yield return new WaitForSeconds(0.2f);
	
	if(mChar.actionState=="attack" && mChar.myCommand=="delayQi"){
		mChar.actionState="standby";
		mChar.actionTime=Time.time;
		mChar.nPosition= transform.position;
	}
}

public IEnumerator pummel(Vector3 mPos, Vector3 tDir, int aNo, int sLv) {
	mChar.actionState="attack";
	mChar.actionTime=Time.time;
	mChar.myCommand="pummel";
	// Registers the "pummel" timeout with the agiAdjust(30) value, the same way qiStrike1 does
	// with 90.
	mChar.addTimeOut("pummel",mChar.agiAdjust(30));

	transform.position=mPos;
	transform.LookAt(mPos + Math.vFlat(tDir));
	PlayAnimation("pummel",0.1f);
	animation.wrapMode=WrapMode.Once;
	mChar.vMovement= transform.forward;
	mChar.moveSpeed= 0; 

	if(PlayerPrefs.GetInt("pvoice",1) != 0 && (mChar.isMine || (Game.mGameType>4 && Game.mTeam==mChar.mOriginalLayer-7))) {  
		if(Random.Range(0,2)==0){
			if(!pummel1Voice) pummel1Voice= (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/pummel1", typeof(AudioClip));
			if(pummel1Voice) audio.PlayOneShot(pummel1Voice, (!mChar.isMine) ? 0.75f : 1);
			else Debug.LogError("Cannot find pummel1 voice");		
		}
		else {
			if(!pummel2Voice) pummel2Voice= (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/pummel2", typeof(AudioClip));
			if(pummel2Voice) audio.PlayOneShot(pummel2Voice, (!mChar.isMine) ? 0.75f : 1);
			else Debug.LogError("Cannot find pummel2 voice");		
		}
	}

	if(!pummelDustPrefab) pummelDustPrefab= (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/pummel_dust");
	if(pummelDustPrefab) Instantiate(pummelDustPrefab, transform.position, transform.rotation);
	else Debug.LogError("Cannot find pummel_hit Effect");

	// The caster stands still for 0.1 s, then lunges at speed 16 for another 0.1 s.
	yield return new WaitForSeconds(0.1f);
	
	if(mChar.actionState=="attack" && mChar.myCommand=="pummel"){
		mChar.moveSpeed= 16;
		yield return new WaitForSeconds(0.1f);
	}
	
	if(mChar.actionState=="attack" && mChar.myCommand=="pummel"){
		mChar.moveSpeed= 0;
		if(mChar.hasSkill(422)) {
			if(!pummelOgrePrefab) pummelOgrePrefab= (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/pummel_ogre");
			if(pummelOgrePrefab) mChar.createEffect(pummelOgrePrefab, transform.position, transform.rotation);
			else Debug.LogError("Cannot find pummel_ogre Effect");
		}
		
		int i;
		int wLayer= 130816 - (1 << gameObject.layer);
		Array tGameObjects= null;
		int point= 0;
		Vector3 tTarColPos= Vector3.zero;

		// Five punch rounds. Each round the owner scans once and may hit every target it finds.
		for(i=0; i<5; i++) {
			if(mChar.isMine) {
				if(mChar.hasSkill(422)) {
					// The ogre variant uses a fixed 2,2,3,3 box that rangeMod does not scale. Its
					// damage is 0.35 of attack plus talAdjust(5*sLv+5), against 0.25 of attack
					// plus talAdjust(5*sLv) for the normal punch.
					tGameObjects= Damage.FindRecTarget(transform.position, transform.forward, 2f, 2f, 3f,  3f, wLayer);
					point=(int)(0.35f*(mChar.atk+getFocusedArtDmg())+mChar.talAdjust(5*sLv+5));
				}
				else {
					audio.PlayOneShot(punch1Fx);
					tGameObjects= Damage.FindRecTarget(transform.position, transform.forward, 1*mChar.rangeMod, 1*mChar.rangeMod, 1*mChar.rangeMod, 3*mChar.rangeMod, wLayer);
					point=(int)(0.25f*(mChar.atk+getFocusedArtDmg())+mChar.talAdjust(5*sLv));
				}

				foreach(GameObject tGameObject in tGameObjects) {
					// The hit id is 219+2*sLv, so sLv 2 gives 223. The hit point is jittered
					// inside a 0.3 radius so repeated impacts don't stack on one spot.
					if(mChar.hit(219+sLv*2,tGameObject, point, sLv,0, Vector3.zero) != 0) {
						tTarColPos= tGameObject.collider.ClosestPointOnBounds( transform.position + 0.6f*Vector3.up ) + 0.3f* Random.insideUnitSphere;
						RPC_pummel_hit(tTarColPos, transform.forward, 0);
						if(PhotonClient.IsInitialized()) ActionEvent("RPC_pummel_hit", tTarColPos, transform.forward, 0);
						mChar.sp=mChar.sp+1;
					}
				}
				if(tGameObjects.length>0) ComboPlus();
			}

			// Both branches wait 0.1 s per round, so five rounds take about 0.5 s. The ogre branch
			// splits the wait to spawn one arm effect at a positive local x offset and one at a
			// negative offset.
			if(mChar.hasSkill(422)) {
				yield return new WaitForSeconds(0.05f);

				if(!pummelOgreArm1Prefab) pummelOgreArm1Prefab= (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/pummel_ogreArm1");
				if(pummelOgreArm1Prefab) Instantiate(pummelOgreArm1Prefab, transform.position+transform.TransformDirection(Random.Range(0.2f,0.6f), Random.Range(0.5f,1.5f), Random.Range(0.5f,0.7f)), transform.rotation);
				else Debug.LogError("Cannot find pummel_ogreArm1 Effect");
				yield return new WaitForSeconds(0.05f);

				if(!pummelOgreArm2Prefab) pummelOgreArm2Prefab= (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/pummel_ogreArm2");
				if(pummelOgreArm2Prefab) Instantiate(pummelOgreArm2Prefab, transform.position+transform.TransformDirection(Random.Range(-0.6f,-0.2f), Random.Range(0.5f,1.5f), Random.Range(0.5f,0.7f)), transform.rotation);
				else Debug.LogError("Cannot find pummel_ogreArm2 Effect");
			}
			else  yield return new WaitForSeconds(0.1f);

			// Stops right away if another action has taken over mid-combo, leaving the state to
			// that action.
			if(mChar.actionState!="attack" || mChar.myCommand!="pummel") yield break;
		}
		yield return new WaitForSeconds(0.1f);

		if(mChar.actionState=="attack" && mChar.myCommand=="pummel"){
			// A short backward step at speed -6 for 0.2 s, then a 0.2 s pause.
			mChar.moveSpeed = -6;
			yield return new WaitForSeconds(0.2f);
		}

		if(mChar.actionState=="attack" && mChar.myCommand=="pummel"){
			mChar.moveSpeed = 0;
			yield return new WaitForSeconds(0.2f);
		}
	}

	// Reached only while pummel is still current; it returns the character to standby with no
	// command.
	if(mChar.actionState=="attack" && mChar.myCommand=="pummel"){
		mChar.moveSpeed = 0;
		mChar.actionState="standby";
		mChar.actionTime=Time.time;
		mChar.myCommand="none";

		if(!mChar.isMine) {
			mChar.nPosition = transform.position;
			mChar.oPosition = transform.position;
			mChar.nDirection = transform.forward;
		}
	}
}
}
