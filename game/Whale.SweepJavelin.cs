using UnityEngine;
using System.Collections;

public partial class Whale : MonoBehaviour{
	public IEnumerator usePSweep(Vector3 mPos, Vector3 tDir, int sLv){
		mChar.actionState="attack";
		mChar.actionTime=Time.time;
		mChar.myCommand="sweep";
		// The timeout shrinks by 10 per KnightOfTheDeep level. At level 3 the base value 30-10*3
		// reaches 0 before agiAdjust is applied.
		mChar.addTimeOut("sweep", mChar.agiAdjust(30-10*getKnightOfTheDeepLv()));
		// The caster is snapped to the start position sent with the command, so every client
		// starts the sweep from the same point.
		transform.position=mPos;
		transform.LookAt(mPos+ Math.vFlat(tDir));
		PlayAnimation("sweep", 0.2f);
		animation.wrapMode=WrapMode.Once;
		mChar.vMovement=transform.forward;
		// A negative moveSpeed along forward pulls the hero back during the wind-up. The speed
		// then steps through -0.3, 0, a lunge at 9, and 6.
		mChar.moveSpeed=-0.5f;
		if(mChar.hasSkill(402)) {
			// Each asset is loaded from Resources once and then cached in its field. If the load
			// fails, it is retried on every later use.
			if (!tideCutterRingEffect) tideCutterRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/tideCutter_ring", typeof(GameObject));
			if (tideCutterRingEffect) mChar.createEffect(tideCutterRingEffect, transform.position, transform.rotation);
			else Debug.Log("Cannot find tideCutter_ring effect");
			// Voices play only if the pvoice preference is on. They play for the owner, or for a
			// teammate when mGameType is above 4. Remote voices are quieter, at 0.75 volume.
			if (PlayerPrefs.GetInt("pvoice", 1) !=0){ if (mChar.isMine||Game.mGameType>4 && Game.mTeam==mChar.mOriginalLayer-7) { if(Random.Range(0,2)==0) {
					 if (!tideCutter1Voice) tideCutter1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/tideCutter1", typeof(AudioClip));
					 if (tideCutter1Voice) audio.PlayOneShot(tideCutter1Voice, mChar.isMine? 1.0f : 0.75f); else Debug.LogError("Cannot find tideCutter1 voice");
				} else {
					if (!tideCutter2Voice) tideCutter2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/tideCutter2", typeof(AudioClip));
					if (tideCutter2Voice) audio.PlayOneShot(tideCutter2Voice, mChar.isMine? 1.0f : 0.75f); else Debug.LogError("Cannot find tideCutter2 voice");
				}}}
		}else{
		if (!sweepRingEffect) sweepRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/sweep_ring", typeof(GameObject));
		if (sweepRingEffect) mChar.createEffect(sweepRingEffect, transform.position, transform.rotation);
		else Debug.Log("Cannot find sweep_ring effect");		
		if ( PlayerPrefs.GetInt("pvoice", 1)!=0){
			if (mChar.isMine || Game.mGameType>4 && Game.mTeam==mChar.mOriginalLayer-7) { if(Random.Range(0,2)==0) {
				if (!sweep1Voice) sweep1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/sweep1", typeof(AudioClip));
				if (sweep1Voice) 	audio.PlayOneShot(sweep1Voice, mChar.isMine? 1.0f : 0.75f); else Debug.LogError("Cannot find sweep1 voice");
			}else {
				if (!sweep2Voice) sweep2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/sweep2", typeof(AudioClip));
				if (sweep2Voice) 	audio.PlayOneShot(sweep2Voice, mChar.isMine? 1.0f : 0.75f); else Debug.LogError("Cannot find sweep2 voice");
			}}}
		}
		yield return new WaitForSeconds(0.2f);
		// Every pause is followed by this check because another command can change actionState or
		// myCommand while the coroutine waits. If that happens, the remaining steps are skipped
		// and the final reset is left to whichever action took over.
		if (mChar.actionState=="attack"&& mChar.myCommand=="sweep"){
			mChar.moveSpeed=-0.3f;
			yield return new WaitForSeconds(0.3f);
			if (mChar.actionState=="attack"&& mChar.myCommand=="sweep") {
				mChar.moveSpeed=0;
				yield return new WaitForSeconds(0.5f);
				if (mChar.actionState=="attack"&& mChar.myCommand=="sweep") {
					mChar.moveSpeed=9;
					if (!sweepSound) sweepSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Sounds/sweep", typeof(AudioClip));
					if (sweepSound) 	audio.PlayOneShot(sweepSound);
					else Debug.LogError("Cannot find sweep_fx sound");
					yield return new WaitForSeconds(0.1f);
					if (mChar.actionState=="attack"&& mChar.myCommand=="sweep") {					
						mChar.moveSpeed=6;
						// Only the owning client finds targets and applies damage. Remote copies
						// just replay the movement and sounds, and they receive hit effects
						// through ActionEvent.
						if (mChar.isMine) {
							// The caster's own layer bit is subtracted, so the area search leaves
							// out the caster's side. This only holds while that bit is set in the
							// mask.
							int targetLayer=130816;
							targetLayer-=1<<gameObject.layer;
							// The radius is 4, or 6 with skill 402, and is not scaled by rangeMod.
							// The second sweep uses 5*rangeMod instead.
							UnityScript.Lang.Array mList=Damage.FindAreaTarget(transform.position, 4+(mChar.hasSkill(402)==true ? 2 : 0), 3*mChar.rangeMod, targetLayer);
							Vector3 hitPos=new Vector3();
							Vector3 mDir=new Vector3();
							bool hit_flag=false;
							if (getWallPuncture()){
								foreach (GameObject gameObject2 in mList){
									CharacterControl target= (CharacterControl)gameObject2.GetComponent(typeof(CharacterControl));
									if (target && target.hp>0){
										// Damage is half of atk plus talAdjust of (5+5*sLv), with
										// 20 more with skill 402. For example, sLv 2 with skill
										// 402 passes 35 to talAdjust. The same formula is repeated
										// in all four damage loops, so change them together.
										target.RPC_AddEffectDamage(251, (int)(0.5f*mChar.atk + mChar.talAdjust(5+5*sLv+(mChar.hasSkill(402)==true? 20 : 0))), 0, 0, Vector3.zero, mChar.ActorNr);  //for player
										target.RPC_AddStatus("puncture", getWallPunctureLv(), 1, 0, mChar.ActorNr);
										hitPos=Math.vFlat(gameObject2.collider.bounds.center)+new Vector3(0, transform.position.y+1, 0);
										mDir=Math.vFlat(gameObject2.transform.position-transform.position);
										// The hit effect is played locally and then broadcast as
										// an ActionEvent, because the event is not expected to
										// reach the sender.
										RPC_wallPuncture_hit(hitPos, mDir, 0);
										ActionEvent("RPC_wallPuncture_hit", hitPos, mDir, 0);
										hit_flag=true;
									}
								}
								// The message and camera blur are shown once per sweep, after the
								// loop, and only on the local player's own hero.
								if (hit_flag && gameObject==Game.mPlayer){
									Camera.main.SendMessage("newGameMessage", "WallPuncture");
									CameraEffect cameraEffect=(CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
									cameraEffect.AddMotionBlur(5,2,2, new Vector4(0.5f, 0.5f, 0, 0), "speedMask", new Vector4(0,0.1f, 0.1f, 0.2f));
								}
							}else{
								foreach (GameObject gameObject2 in mList){
									// The hit counts only when hit returns non-zero, and each
									// counted hit adds one sp. The last argument is a half-unit
									// push away from the caster.
									if (mChar.hit(200+sLv, gameObject2, (int)(0.5f*mChar.atk + mChar.talAdjust(5+5*sLv+(mChar.hasSkill(402)==true? 20 : 0))), 2, 0, (gameObject2.transform.position-transform.position).normalized/2)!=0) { //for player
										hitPos=Math.vFlat(gameObject2.collider.bounds.center)+new Vector3(0, transform.position.y+1, 0);
										RPC_nAttack_hit(hitPos, transform.forward, 0);
										ActionEvent("RPC_nAttack_hit", hitPos, transform.forward, 0);
										mChar.sp++;
									}
								}
							}
						}
						yield return new WaitForSeconds(0.3f);
						if (mChar.actionState=="attack"&& mChar.myCommand=="sweep") {
							mChar.moveSpeed=0;
							if (mChar.isMine) {
								int targetLayer=130816;
								targetLayer-=1<<gameObject.layer;
								UnityScript.Lang.Array mList=Damage.FindAreaTarget(transform.position, 5*mChar.rangeMod, 3*mChar.rangeMod, targetLayer);
								Vector3 hitPos=new Vector3();
								Vector3 mDir=new Vector3();
								bool hit_flag=false;
								if (getWallPuncture()){
									foreach (GameObject gameObject2 in mList){
										CharacterControl target= (CharacterControl)gameObject2.GetComponent(typeof(CharacterControl));
										if (target && target.hp>0){
											target.RPC_AddEffectDamage(251, (int)(0.5f*mChar.atk + mChar.talAdjust(5+5*sLv+(mChar.hasSkill(402)==true? 20 : 0))), 0, 0, Vector3.zero, mChar.ActorNr);  //for player
											target.RPC_AddStatus("puncture", getWallPunctureLv(), 1, 0, mChar.ActorNr);
											hitPos=Math.vFlat(gameObject2.collider.bounds.center)+new Vector3(0, transform.position.y+1, 0);
											mDir=Math.vFlat(gameObject2.transform.position-transform.position);
											RPC_wallPuncture_hit(hitPos, mDir, 0);
											ActionEvent("RPC_wallPuncture_hit", hitPos, mDir, 0);
											hit_flag=true;
										}
									}
									if (hit_flag && gameObject==Game.mPlayer){
										Camera.main.SendMessage("newGameMessage", "WallPuncture");
										CameraEffect cameraEffect=(CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
										cameraEffect.AddMotionBlur(5,2,2, new Vector4(0.5f, 0.5f, 0, 0), "speedMask", new Vector4(0,0.1f, 0.1f, 0.2f));
									}
								}else{
									foreach (GameObject gameObject2 in mList){
										if (mChar.hit(200+sLv, gameObject2, (int)(0.5f*mChar.atk + mChar.talAdjust(5+5*sLv+(mChar.hasSkill(402)==true? 20 : 0))), 2, 0, (gameObject2.transform.position-transform.position).normalized/2)!=0) { //for player
											hitPos=Math.vFlat(gameObject2.collider.bounds.center)+new Vector3(0, transform.position.y+1, 0);
											RPC_nAttack_hit(hitPos, transform.forward, 0);
											ActionEvent("RPC_nAttack_hit", hitPos, transform.forward, 0);
											mChar.sp++;
										}
									}
								}
							}
							yield return new WaitForSeconds(0.2f);							
						}
					}
				}
			}
		}
		// The state goes back to standby only if this attack still owns it. On remote copies, the
		// network position and direction are reset to the final pose so interpolation does not
		// pull the hero back.
		if (mChar.actionState=="attack"&& mChar.myCommand=="sweep") { 
			mChar.actionState="standby";
			mChar.actionTime=Time.time;
			mChar.myCommand="none";
			if (!mChar.isMine) {
				mChar.nPosition=transform.position;
				mChar.oPosition=transform.position;
				mChar.nDirection=transform.forward;
			}
		}
	}
	
	public IEnumerator usePJavelin(Vector3 mPos, Vector3 tDir, int tID, int sLv){
		mChar.actionState="attack";
		mChar.actionTime=Time.time;
		mChar.myCommand="javelin";
		mChar.addTimeOut("javelin", mChar.agiAdjust(30-10*getKnightOfTheDeepLv()));		
		transform.position=mPos;
		transform.LookAt(mPos+ Math.vFlat(tDir));
		// Rewind restarts the animation from its first frame even when the javelin is cast twice
		// in a row.
		animation.Rewind();
		PlayAnimation("javelin", 0.2f);
		animation.wrapMode=WrapMode.Once;
		mChar.vMovement=transform.forward;
		mChar.moveSpeed=0;
		if ( PlayerPrefs.GetInt("pvoice", 1)!=0){
			if (mChar.isMine || Game.mGameType>4 && Game.mTeam==mChar.mOriginalLayer-7) { if(Random.Range(0,2)==0) {
				if (!javelin1Voice) javelin1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/javelin1", typeof(AudioClip));
				if (javelin1Voice) 	audio.PlayOneShot(javelin1Voice, mChar.isMine? 1.0f : 0.75f); else Debug.LogError("Cannot find javelin1 voice");
			}else {
				if (!javelin2Voice) javelin2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/javelin2", typeof(AudioClip));
				if (javelin2Voice) 	audio.PlayOneShot(javelin2Voice, mChar.isMine? 1.0f : 0.75f); else Debug.LogError("Cannot find javelin2 voice");
			}}}
		yield return  new WaitForSeconds(0.4f);
		if (mChar.actionState=="attack"&& mChar.myCommand=="javelin"){
			mChar.moveSpeed=2;
			yield return new WaitForSeconds(0.1f);
			if (mChar.actionState=="attack"&& mChar.myCommand=="javelin"){
				if (mChar.isMine){
					Vector3 sPos=mPos+transform.TransformDirection(new Vector3(1.2f, 2.2f, 1f));
					Vector3 ePos=new Vector3();
					GameObject target;
					// A tID of 0 means there is no target, and the javelin is aimed 20 units
					// ahead. When the actor has no object, ePos stays at zero.
					if (tID != 0) {
						// The lookup casts whatever is stored under tID in ActorNrList.
						target=(GameObject)PhotonClient.ActorNrList[tID];
						if (target) ePos=Math.getTrajectoryVector(sPos, target.collider.bounds.center, 24);
					}else
						ePos=Math.getTrajectoryVector(sPos, mPos+20*transform.forward, 24);
					RPC_javelin_fire(sPos, ePos, 0, sLv);
					// The skill level is added to the event name, so remote clients get the level
					// from the name and not from an argument.
					if (PhotonClient.IsInitialized()) ActionEvent("RPC_javelin_fire"+sLv, sPos, ePos, 0);
				}
				// The held weapon is hidden while the thrown javelin is in flight. Both branches
				// below show it again, so an interrupted throw does not leave it invisible.
				Component[] mCompArray=mChar.mWep2.GetComponentsInChildren(typeof(MeshRenderer));							
				foreach(MeshRenderer i in mCompArray) i.enabled=false;
				yield return new WaitForSeconds(0.1f);
				if (!(mChar.actionState!="attack" || mChar.myCommand!="javelin")){					
					mChar.moveSpeed=0;
					yield return new WaitForSeconds(0.4f);
					foreach(MeshRenderer i in mCompArray) i.enabled=true;
				}else foreach(MeshRenderer i in mCompArray) i.enabled=true;
			}
		}
		if (mChar.actionState=="attack"&& mChar.myCommand=="javelin") { 
			mChar.actionState="standby";
			mChar.actionTime=Time.time;
			mChar.myCommand="none";
			if (!mChar.isMine) {
				mChar.nPosition=transform.position;
				mChar.oPosition=transform.position;
				mChar.nDirection=transform.forward;
			}
		}
	}
	
	// Left out of the build: nothing starts usePRange, and what it calls (RPC_range_fire,
	// getStormIII, DamageFlag) is held by no file.
#if WHALE_RANGE_ATTACK
	public IEnumerator usePRange(Vector3 mPos, Vector3 tDir, int sLv){
		mChar.actionState="attack";
		mChar.actionTime=Time.time;
		mChar.myCommand="range";
		// The barrage timeout starts at 50, not 30, and also drops by 10 per KnightOfTheDeep
		// level.
		mChar.addTimeOut("range", mChar.agiAdjust(50-10*getKnightOfTheDeepLv()));
		transform.position=mPos;
		mChar.vMovement=transform.forward;
		mChar.moveSpeed=0;
		if (!gameObject_9) gameObject_9 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/barrage_ring", typeof(GameObject));
		if (gameObject_9) mChar.createEffect(gameObject_9, transform.position, transform.rotation);
		else Debug.Log("Cannot find barrage_ring effect");

		if ( PlayerPrefs.GetInt("pvoice", 1)!=0){
			if (mChar.isMine || Game.mGameType>4 && Game.mTeam==mChar.mOriginalLayer-7) {
				if(Random.Range(0,2)==0) {
					if (!audioClip_36) audioClip_36 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/barrage1", typeof(AudioClip));
					if (audioClip_36) audio.PlayOneShot(audioClip_36, mChar.isMine? 1.0f : 0.75f);
					else Debug.LogError("Cannot find barrage1 voice");
				}else{
					if (!audioClip_37) audioClip_37 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/barrage2", typeof(AudioClip));
					if (audioClip_37) audio.PlayOneShot(audioClip_37, mChar.isMine? 1.0f : 0.75f);
					else Debug.LogError("Cannot find barrage2 voice");
				}
			}
		}
		yield return new WaitForSeconds(0.3f);
		if (mChar.actionState=="attack"&& mChar.myCommand=="range"){
			mChar.moveSpeed=6f;
			if (mChar.isMine){
				// StormIII only adds the explosive flag. The spread of 0.03 and the count of 90
				// are the same either way.
				if (getStormIII())
					RPC_range_fire(mPos+transform.TransformDirection(new Vector3(1.5f, 2.2f, 1f)), transform.up, 0.03f, 90, DamageFlag.DF_RANDOM|DamageFlag.DF_AREA|DamageFlag.DF_EXPLOSE, ActorNr, 0);
				else
					RPC_range_fire(mPos+transform.TransformDirection(new Vector3(1.5f, 2.2f, 1f)), transform.up, 0.03f, 90, DamageFlag.DF_RANDOM|DamageFlag.DF_AREA, ActorNr, 0);
				if (PhotonClient.IsInitialized()) {
					if (getStormIII())
						ActionEvent("RPC_range_fire", mPos+transform.TransformDirection(new Vector3(1.2f, 2.2f, 1f)), transform.up, 0.03f, (int)90, (int)(DamageFlag.DF_RANDOM|DamageFlag.DF_AREA|DamageFlag.DF_EXPLOSE), mChar.ActorNr, 0);
					else
						ActionEvent("RPC_range_fire", mPos+transform.TransformDirection(new Vector3(1.2f, 2.2f, 1f)), transform.up, 0.03f, (int)90, (int)(DamageFlag.DF_RANDOM|DamageFlag.DF_AREA), mChar.ActorNr, 0);
				}
			}
			yield return new WaitForSeconds(0.7f);
			// Unlike the other two attacks, this reset is inside the first state check. If the
			// barrage is interrupted before it fires, it leaves the state to the command that took
			// over.
			if (mChar.actionState=="attack"&& mChar.myCommand=="range") { 
				mChar.actionState="standby";
				mChar.actionTime=Time.time;
				mChar.myCommand="none";
				if (!mChar.isMine) {
					mChar.nPosition=transform.position;
					mChar.oPosition=transform.position;
					mChar.nDirection=transform.forward;
				}
			}
		}
	}
#endif
}
