using UnityEngine;
using System.Collections;

public partial class Penguin : MonoBehaviour
{
	IEnumerator PA_nAttack1 (Vector3 mPos, Vector3 tDir)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "nAttack1";
		mChar.addTimeOut("nAttack", 1.5f);
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		PlayAnimation("nAttack1", 0.0f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;
		yield return new WaitForSeconds(0.1f);
		
		if(mChar.actionState == "attack") {
			mChar.moveSpeed = -1.0f;
			// Voices play only when the pvoice preference is on, for the owner, or in game types
			// above 4 for a teammate. Layers above 7 map to team numbers.
			if(PlayerPrefs.GetInt("pvoice",1) != 0 &&
			   (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)) {
				if(audioClip_0 == null) audioClip_0 = Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/nAttack1", typeof(AudioClip)) as AudioClip;
				if(audioClip_0)
					audio.PlayOneShot(audioClip_0, (mChar.isMine)? 1.0f : 0.75f);
				else 
					Debug.LogError("Cannot find  nAttack1 voice");
			}
		} else yield break;
		yield return new WaitForSeconds(0.2f);

		if(mChar.actionState == "attack") {
			mChar.moveSpeed = 0;
			// Only the owner fires, and only in game types 5 and up. Other clients get the shot
			// through the ActionEvent relay.
			if(mChar.isMine && Game.mGameType >= 5) {
				Vector3 hsPos = mPos + transform.TransformDirection(new Vector3(0.0f, 0.75f, 0.5f));
				Vector3 hfDir = tDir - transform.TransformDirection(new Vector3(0.00f, 0.75f, 0.5f));
				//Create bullets....
				if(mChar.hasSkill(401) && Random.Range(0, 100) <= mChar.lckAdjust(20)) {
					RPC_spreadShot_fire(hsPos, hfDir, 0);
					if(PhotonClient.IsInitialized()) ActionEvent("RPC_spreadShot_fire", hsPos, hfDir, 0);
				} else {
					RPC_nAttack_fire(hsPos, hfDir, 0);
					if(PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack_fire", hsPos, hfDir, 0);
				}
			}
		} else yield break;
		yield return new WaitForSeconds(0.2f);
		
		//return to idle...
		if(mChar.actionState == "attack" && mChar.myCommand == "nAttack1") {
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			// Remote copies snap their network targets to the current pose so interpolation does
			// not pull them back.
			if(!mChar.isMine) {
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}
	}

	IEnumerator PA_nAttack2 (Vector3 mPos, Vector3 tDir)
	{
		
		mChar.actionState = "attack";
		mChar.myCommand = "nAttack2";
		// Waits until 0.5 s after the actionTime set by the attack that started the chain, so this
		// hit lands on the combo rhythm. If that moment has already passed, the wait is negative
		// and the coroutine resumes on the next frame.
		yield return new WaitForSeconds(mChar.actionTime - Time.time + 0.5f);

		if(mChar.actionState == "attack") {
			transform.LookAt(mPos + Math.vFlat(tDir));
			mChar.moveSpeed = 0;
			mChar.addTimeOut("nAttack", 1.5f);
			PlayAnimation("nAttack2", 0.2f);
			animation.wrapMode = WrapMode.Once;
		} else yield break;
		yield return new WaitForSeconds(0.2f);
		
		if(mChar.actionState == "attack") {
			mChar.moveSpeed = -1.0f;
			if(PlayerPrefs.GetInt("pvoice",1) != 0 &&
			   (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)) {
				if(audioClip_1 == null) audioClip_1 = Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/nAttack2", typeof(AudioClip)) as AudioClip;
				if(audioClip_1)
					audio.PlayOneShot(audioClip_1, (mChar.isMine)? 1.0f : 0.75f);
				else 
					Debug.LogError("Cannot find  nAttack2 voice");
			}
		} else yield break;
		yield return new WaitForSeconds(0.1f);

		if(mChar.actionState == "attack") {
			mChar.moveSpeed = 0;
			if(mChar.isMine && Game.mGameType >= 5) {
				Vector3 hsPos = mPos + transform.TransformDirection(new Vector3(0.0f, 0.75f, 0.5f));
				Vector3 hfDir = tDir - transform.TransformDirection(new Vector3(0.00f, 0.75f, 0.5f));
				if(mChar.hasSkill(401) && Random.Range(0, 100) <= mChar.lckAdjust(20)) {
					RPC_spreadShot_fire(hsPos, hfDir, 0);
					if(PhotonClient.IsInitialized()) ActionEvent("RPC_spreadShot_fire", hsPos, hfDir, 0);
				} else {
					RPC_nAttack_fire(hsPos, hfDir, 0);
					if(PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack_fire", hsPos, hfDir, 0);
				}
			}
		} else yield break;
		yield return new WaitForSeconds(0.2f);

		//return to idle...
		if(mChar.actionState == "attack" && mChar.myCommand == "nAttack2") {
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			if(!mChar.isMine) {
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}
	}

	IEnumerator PA_nAttack3 (Vector3 mPos, Vector3 tDir)
	{
		mChar.actionState = "attack";
		mChar.myCommand = "nAttack3";
		// Same timing rule as nAttack2 but one second after the chain start. actionTime is only
		// refreshed by nAttack1 and the return to standby, so it measures from the opening hit.
		yield return new WaitForSeconds(mChar.actionTime - Time.time + 1.0f);

		if(mChar.actionState == "attack") {
			transform.LookAt(mPos + Math.vFlat(tDir));
			mChar.moveSpeed = 0;
			mChar.addTimeOut("nAttack", 1.5f);
			PlayAnimation("nAttack3", 0.2f);
			animation.wrapMode = WrapMode.Once;
		} else yield break;
		yield return new WaitForSeconds(0.1f);

		if(mChar.actionState == "attack") {
			mChar.moveSpeed = -0.5f;
			if(PlayerPrefs.GetInt("pvoice",1) != 0 &&
			   (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)) {
				if(audioClip_2 == null) audioClip_2 = Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/nAttack3", typeof(AudioClip)) as AudioClip;
				if(audioClip_2)
					audio.PlayOneShot(audioClip_2, (mChar.isMine)? 1.0f : 0.75f);
				else 
					Debug.LogError("Cannot find  nAttack3 voice");
			}
		} else yield break;
		yield return new WaitForSeconds(0.2f);
		
		if(mChar.actionState == "attack") {
			mChar.moveSpeed = 0;
			if(mChar.isMine && Game.mGameType >= 5) {
				Vector3 hsPos = mPos + transform.TransformDirection(new Vector3(0.0f, 0.75f, 0.5f));
				Vector3 hfDir = tDir - transform.TransformDirection(new Vector3(0.00f, 0.75f, 0.5f));
				//Create bullets....
				if(mChar.hasSkill(401) && Random.Range(0, 100) <= mChar.lckAdjust(40)) {
					RPC_spreadShot_fire(hsPos, hfDir, 0);
					if(PhotonClient.IsInitialized()) ActionEvent("RPC_spreadShot_fire", hsPos, hfDir, 0);
				} else {
					RPC_nAttack_fire(hsPos, hfDir, 0);
					if(PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack_fire", hsPos, hfDir, 0);
				}
			}
		} else yield break;
		yield return new WaitForSeconds(0.2f);
		
		//return to idle...
		if(mChar.actionState == "attack" && mChar.myCommand == "nAttack3") {
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			if(!mChar.isMine) {
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}
	}

	IEnumerator PA_cAttack1 (Vector3 mPos, Vector3 tDir)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "cAttack1";
		mChar.vMovement = Vector3.zero;
		mChar.addTimeOut("cAttack", 1.0f);
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		
		PlayAnimation("cAttack1", 0.0f);
		animation.wrapMode = WrapMode.Once;
		
		if(PlayerPrefs.GetInt("pvoice",1) != 0 &&
		   (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)) {
			// A 2-second voice cooldown keeps repeated charges from overlapping lines.
			if(Time.time > this.voiceTime) {
				voiceTime = Time.time + 2.0f;
				if(mChar.hasSkill(411))
					if(Random.Range(0, 2) == 0) {
						if(audioClip_5 == null) audioClip_5 = Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/manaField1", typeof(AudioClip)) as AudioClip;
						if(audioClip_5)
							audio.PlayOneShot(audioClip_5, (mChar.isMine)? 1.0f : 0.75f);
						else 
							Debug.LogError("Cannot find manaField1 voice");
					} else {
						if(audioClip_6 == null) audioClip_6 = Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/manaField2", typeof(AudioClip)) as AudioClip;
						if(audioClip_6)
							audio.PlayOneShot(audioClip_6, (mChar.isMine)? 1.0f : 0.75f);
						else 
							Debug.LogError("Cannot find manaField2 voice");
					}
				else if(Random.Range(0, 2) == 0) {
					if(audioClip_3 == null) audioClip_3 = Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/cAttack1", typeof(AudioClip)) as AudioClip;
					if(audioClip_3)
						audio.PlayOneShot(audioClip_3, (mChar.isMine)? 1.0f : 0.75f);
					else 
						Debug.LogError("Cannot find cAttack1 voice");
				} else {
					if(audioClip_4 == null) audioClip_4 = Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/cAttack2", typeof(AudioClip)) as AudioClip;
					if(audioClip_4)
						audio.PlayOneShot(audioClip_4, (mChar.isMine)? 1.0f : 0.75f);
					else 
						Debug.LogError("Cannot find cAttack2 voice");
				}
			}
		}
		// Charge wind-up. The loop below runs only if the charge was not cancelled during it.
		yield return new WaitForSeconds(0.7f);


		if(mChar.actionState == "attack" && mChar.myCommand == "cAttack1") {
			PlayAnimation("cAttack2", 0.2f);
			animation.wrapMode = WrapMode.Loop;
			
			float hiTime = Time.time;
			int attackLv = getChargeAttackLv();
			if(Game.mGameType > 4) {
				if(mChar.hasSkill(411)) {
					if(gameObject_1 == null) gameObject_1 = Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/manaField_ring") as GameObject;
					if(gameObject_1)
						mChar.createEffect(gameObject_1, transform.position, transform.rotation);
					else 
						Debug.LogError("Cannot find manaField_ring Effect");
				} else {
					if(gameObject_0 == null) gameObject_0 = Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/cAttack_ring", typeof(GameObject)) as GameObject;
					if(gameObject_0)
						mChar.createEffect(gameObject_0, transform.position, transform.rotation);
					else 
						Debug.LogError("Cannot find cAttack_ring effect");
				}
			}

			//Check condition...
			while(mChar.actionState == "attack" && mChar.myCommand == "cAttack1") {
				//heal-mp & hp
				if(hiTime + 1.0f <= Time.time) {
					hiTime = Time.time;
					// Heal per tick scales with charge level and atk and is held between 3x and 6x
					// the level. Example: attackLv 2, atk 100 gives ceil(6) = 6, clamped to 6..12,
					// so 6. With skill 411 it becomes 8.
					int hp = Mathf.Clamp(Mathf.CeilToInt(0.03f * attackLv * mChar.atk) + ((!mChar.hasSkill(411))? 0 : attackLv), attackLv * 3, attackLv * 6);
					// Only the owning client applies its self heal, so the heal is not applied
					// once per client that runs this coroutine.
					if(mChar.isMine)
						mChar.RPC_AddHeal(364, 0, hp, 0, 0, 0, mChar.ActorNr);
						
					// heal other.
					if(mChar.hasSkill(411) && Game.mPlayer != null && gameObject != Game.mPlayer && 
					    Game.mPlayer.layer == gameObject.layer && (gameObject.transform.position - Game.mPlayer.transform.position).sqrMagnitude < 64) {
						CharacterControl hae = Game.mPlayer.GetComponent(typeof(CharacterControl)) as CharacterControl;
						if(hae)
							hae.RPC_AddHeal(411, 0, attackLv, 0, 0, 0, mChar.ActorNr);
					}
				}
				// The heal loop ends when the action or command changes. Another action must end
				// it, because nothing inside sets it.
				yield return new WaitForFixedUpdate();
			}
		} else yield break;
	}
	
	IEnumerator PA_cAttack0 (Vector3 mPos)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "cAttack0";
		mChar.vMovement = Vector3.zero;
		transform.position = mPos;
		// CrossFade to root, then PlayAnimation with the same fade time. The 0.35 s wait matches
		// that blend before standby.
		animation.CrossFade("root", 0.35f);
		PlayAnimation("root", 0.35f);
		yield return new WaitForSeconds(0.35f);

		if(mChar.actionState == "attack" && mChar.myCommand == "cAttack0") {
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.nPosition = transform.position;
		}
	}

// Nothing calls this, and it is written for another character framework (mUID, mFocus, Summonable, StartArea ...) that exists nowhere in this project.
#if UNPORTED_FRAMEWORK
	IEnumerator PA_special (string sType, Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		float hTime = 0.0f;
		int hCatch = 0;
		bool hfClear = false;
		string exitAction = "";
		GameObject kFx = null;
		CharacterControl hChar;
		Vector3 hPos;
		float hTimer;
		string preAction, curAnimName;
		Vector3 tgPos, hsPos, hfDir;
		
		switch (sType) {
		case "attack":
			mChar.actionState = "attack";
			mChar.actionTime = Time.time + 3.0f;
			mChar.close_target = null;
			mChar.myCommand = "special_"+sType;
			mChar.vMovement = Vector3.zero;
			PlayAnimation("cAttack2", 0.0f);
			animation.wrapMode = WrapMode.Loop;
			// hTime is 0 here, so this stance resets to standby on the next frame.
			yield return new WaitForSeconds(hTime);

			if(mChar.actionState == "attack" && mChar.myCommand == "special_attack") {
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				mChar.nPosition = transform.position;
			}
			break;
		case "steady":
			mChar.actionState = "attack";
			mChar.actionTime = Time.time;
			mChar.myCommand = "special_"+sType;
			mChar.close_target = null;
			mChar.vMovement = Vector3.zero;
			// Places the hero 1 unit ahead of and 0.5 above the local player. This needs
			// Game.mPlayer to be set.
			transform.position = Game.mPlayer.transform.position + transform.TransformDirection(new Vector3(0, 0.5f, 1.0f));
			transform.LookAt(Game.mPlayer.transform.position + Math.vFlat(Game.mPlayer.transform.forward));
			PlayAnimation("cAttack1", 0.0f);
			animation.wrapMode = WrapMode.Once;
			if(mChar.hasSkill(413)) {
				hPos = Game.mPlayer.transform.position + Game.mPlayer.transform.TransformDirection(new Vector3(0, 0.5f, 1.0f));
				// Fixed spawn height for the wolf whatever the ground level.
				hPos.y = 2.5f;
				GameObject wolf_0 = Instantiate(Resources.Load("GameAssets/Characters/Mobs/Wolf"), hPos, Game.mPlayer.transform.rotation) as GameObject;
				if(wolf_0 != null) {
					Wolf wp = (Wolf) wolf_0.GetComponent(typeof(Wolf));
					if(wp) {
						// The wolf's gold and exp rolls use atk/4..atk/2 and wis/2..wis. Int
						// Random.Range excludes the upper bound.
						wp.mChar.mGold = Random.Range(mChar.atk >> 2, mChar.atk >> 1);
						wp.mChar.mExp = Random.Range(mChar.wis >> 1, mChar.wis);
						wp.mChar.mLevel = mChar.level;
						wp.mChar.mMaxHP = 2;
						wp.mChar.mHP = 2;
						wp.mChar.atk = mChar.atk;
						wp.mChar.dfs = mChar.camp >> 1;
						wp.mChar.maxSpeed = 6.0f;
						wp.mChar.close_target = mPlayer;
						wp.life = 10.0f;
					}
				}
				if(hasBq == null) hasBq = new ArrayList();
				// Walks backwards so RemoveAt does not shift entries still to be visited.
				// Destroyed or component-less entries are pruned, and live sheep owned by this
				// hero are counted.
				if(hasBq.Count > 0) {
					for (int i = hasBq.Count - 1;i >= 0;i--) {
						kFx = (GameObject) hasBq[i];
						if(kFx) {
							hChar = (CharacterControl) kFx.GetComponent(typeof(CharacterControl));
							if(hChar) {
								if(hChar.mUID == mChar.mUID)
									hCatch++;
							} else hasBq.RemoveAt(i);
						} else hasBq.RemoveAt(i);
					}
				}
				// A new heal sheep is summoned only when this owner has none alive, so repeated
				// casts do not stack.
				if(hCatch <= 0 && Game.mGameType >= 4) {
					if(gameObject_6 == null) gameObject_6 = Resources.Load("GameAssets/Characters/Summonables/Sheep_Heal") as GameObject;
					if(gameObject_6) {
						if(Game.mGameType == 7) {
							Vector3 tmPos;
							// Game type 7 spawns three sheep scattered within 2.5 units. Their
							// life is sLv * (20 + 5 * spell * level). Other modes spawn one sheep
							// with a 30 base.
							for (int i = 0; i < 3; i++) {
								tmPos = mPos + transform.TransformDirection(new Vector3(Random.Range(-2.5f, 2.5f), 1.5f, Random.Range(-2.5f, 2.5f)));
								kFx = MonoBehaviour.Instantiate(gameObject_6, tmPos, transform.rotation) as GameObject;
								if(kFx == null) continue;
								hasBq.Add(kFx);
								hChar = (CharacterControl) kFx.GetComponent(typeof(CharacterControl));
								hChar.moveSpeed = 2.5f;
								hChar.mUID = mChar.mUID;
								hChar.mFocus = mChar.gameObject;
								Summonable sp = (Summonable) kFx.GetComponent(typeof(Summonable));
								sp.life = sLv * (20.0f + 5.0f * mChar.mSpell * mChar.level);
							}
						} else {
							kFx = MonoBehaviour.Instantiate(gameObject_6, mPos + transform.TransformDirection(new Vector3(0, 3, 1.5f)), transform.rotation) as GameObject;
							if(kFx) {
								hasBq.Add(kFx);
								hChar = (CharacterControl) kFx.GetComponent(typeof(CharacterControl));
								hChar.moveSpeed = 2.5f;
								hChar.mUID = mChar.mUID;
								hChar.mFocus = mChar.gameObject;
								Summonable sp = (Summonable) kFx.GetComponent(typeof(Summonable));
								sp.life = sLv * (30.0f + 5.0f * mChar.mSpell * mChar.level);
							}
						}
					} else Debug.LogError("Sheep Heal is Missing!!!");
				}
			} else {
				if(Game.mPlayer != null) {
					hTimer = Time.time;
					// hTime is still 0 here, so this condition is false at once and the loop body
					// does not run. The stance then falls through to the standby reset below.
					while(hTimer + hTime > Time.time) {
						if(mChar.actionState != "attack" || mChar.myCommand != "special_steady") break;
						if(mChar.hasSkill(410)) {
							exitAction = "";
							foreach (AnimationState state in animation) {
								curAnimName = state.name.ToString().ToLower();
								if(curAnimName.StartsWith("attack") || curAnimName.StartsWith("cattack")) {
									if(state.enabled == true) exitAction += curAnimName;
								}
							}
							// Length is never negative, so this test always passes. With skill
							// 410, playing attack animations end the stance; otherwise the loop
							// stops.
							if(exitAction.Length >= 0) {
								if(exitAction.StartsWith("attack")) {
									mChar.actionState = "standby";
									mChar.actionTime = Time.time;
									mChar.myCommand = "none";
									mChar.nPosition = transform.position;
									mChar.nRotationY = transform.rotation.y;
								} else break;
							}
						}
						
						string defLayer = Game.getEnemyLayer(mChar.mOriginalLayer);
	
						Ray sRay;
						float hitDist = 0.0f;
						RaycastHit hit;
						Transform trans;
						CharacterControl chara;
						string mHitObs = "";
						
						sRay = new Ray(mPos, transform.forward - Game.mPlayer.transform.up);
						if(Physics.Raycast(sRay, out hit, 16.0f, 1 << LayerMask.NameToLayer(defLayer))) {
							trans = hit.transform;
							chara = (CharacterControl) trans.gameObject.GetComponent(typeof(CharacterControl));
							if(trans && ((chara && (chara.mHP > 0 && chara.actionState != "dead") && this.mChar.mUID != chara.mUID) || (Game.mGameType == 6 && Game.mLctControl) ||
							   (Game.mGameType == 7 && ((CharacterControl) trans.gameObject.GetComponent(typeof(CharacterControl))))) ||
							   hit.transform.gameObject.name.IndexOf("(SBuilding)") >= 0) {
								mChar.close_target = hit.transform.gameObject;
								hitDist = hit.distance;
							}
						}
	
						// Casts back from the hit point, or from the hero's own spot when nothing
						// was hit. A blocker found more than 4 units beyond the target distance
						// drops the target, which stops aiming through walls.
						hit = (mChar.close_target != null)? makeBackRayCast(new Vector3(hit.point.x, 0, hit.point.z), mPos, 16.0f, 0.5f, ref mHitObs) :
							makeBackRayCast(new Vector3(mPos.x, 0, mPos.z), mPos, 16.0f, 0.5f, ref mHitObs);
						if(hit.distance > 0.5f && hit.distance > hitDist + 4.0f) mChar.close_target = null;

						if(mChar.close_target == null) {
							Vector3 hPos2, cPos;
							// Fallback sweep in eight 45-degree steps around the hero's facing. It
							// stops at the first direction whose target passes the back-ray check.
							for(int i = 0 ; i < 8 ; i++)
							{
								hPos2 = mPos + Vector3.up + Quaternion.AngleAxis(45 * i, Vector3.up) * transform.forward;
								hitDist = 0.0f;
								sRay = new Ray(mPos, hPos2);
								// Default back-ray origin at 6.5 units along the ray, used when
								// the cast hits nothing valid. With hitDist 0, a back distance
								// above 4 then clears the target.
								cPos = sRay.GetPoint(6.5f);
								if(Physics.Raycast(sRay, out hit, 16.0f, 1 << LayerMask.NameToLayer(defLayer))) {
									trans = hit.transform;
									chara = (CharacterControl) trans.gameObject.GetComponent(typeof(CharacterControl));
									if(trans && ((chara && (chara.mHP > 0 && chara.actionState != "dead") && this.mChar.mUID != chara.mUID) || (Game.mGameType == 6 && Game.mLctControl) ||
									   (Game.mGameType == 7 && ((CharacterControl) trans.gameObject.GetComponent(typeof(CharacterControl)))))) {
										cPos = hit.point;
										mChar.close_target = hit.transform.gameObject;
										hitDist = hit.distance;
										break;
									}
								}

								hit = makeBackRayCast(new Vector3(cPos.x, 0, cPos.z), mPos + Vector3.up, 16.0f, 0.5f, ref mHitObs);
								if(hit.distance <= 0.5f || hit.distance > hitDist + 4.0f)
								{
									mChar.close_target = null;
								} else break;
							}
						} 

						if(mChar.close_target != null) {
							hit = makeBackRayCast(new Vector3(hit.point.x, 0, hit.point.z), mPos, 16.0f, 2.0f, ref mHitObs);
							// A wider back-cast (radius 2.0) and a looser 18-unit margin give the
							// final line-of-sight check. A solid-tagged obstacle always cancels
							// the target.
							if(hit.distance < 0.5f || hit.distance > hitDist + 18.0f || isSolidTag(mHitObs)) {
								mChar.close_target = null;
							} else {
								if(mChar.close_target.layer == mChar.gameObject.layer &&
								   mChar.close_target.tag != "Destructable") {
									chara = mChar.close_target.GetComponent(typeof(CharacterControl)) as CharacterControl;
									if(chara && chara.mHP <= 0) mChar.close_target = null;
								}
							}
						}

						if(mChar.close_target != null) {
							tgPos = mChar.close_target.transform.position + Vector3.up * 0.5f;
							transform.LookAt(tgPos);
							// hfClear stays set for the rest of the loop, so each steady stance
							// fires at most one shot even though the loop repeats every 0.2 s.
							if(!hfClear) {
								hfClear = true;
								hsPos = mPos + transform.TransformDirection(new Vector3(0.0f, 0.5f * mChar.close_target.renderer.bounds.size.y, 0.3f));
								hfDir = tgPos - transform.TransformDirection(new Vector3(0.0f, 0.5f * mChar.close_target.renderer.bounds.size.y, 0.3f));
								if(mChar.isMine) {
									// Hit chance is luck-adjusted. The shift binds looser than the
									// subtraction, so this multiplies by (3 - dodg) >> 1. Skill
									// 415 replaces the whole formula with a plain luck roll.
									int hared = mChar.lckAdjust(50, 5) * (3 - mChar.dodg >> 1);
									if(mChar.hasSkill(415)) hared = mChar.lckAdjust(50);
									if(Random.Range(0, 100) < hared) {
										// Shot tier: 2 with skill 415, else 1 with skill 414, else
										// 0. The same tier is sent to remote clients.
										RPC_steadyShot_fire(hsPos, hfDir, mChar.hasSkill(415)? 2 : mChar.hasSkill(414)? 1 : 0);
										if(PhotonClient.IsInitialized()) ActionEvent("RPC_steadyShot_fire", hsPos, hfDir, mChar.hasSkill(415)? 2 : mChar.hasSkill(414)? 1 : 0);
									}
								}
							}
						} else {
							chara = Game.mPlayer.GetComponent(typeof(CharacterControl)) as CharacterControl;
							tgPos = mPos + Vector3.up * 0.5f + transform.forward * 8.0f;
							transform.LookAt(tgPos);
							if(chara != null) {
								// With no target, the hero faces 8 units ahead. The local player's
								// focus moves to this hero unless that player is dead, attacking
								// or running while standing still.
								if((chara.actionState != "dead" && chara.actionState != "attack" && chara.actionState != "run") || chara.moveSpeed > 0) chara.mFocus = gameObject;
							}
						}
						yield return new WaitForSeconds(0.2f);
					}
				} else {
					mChar.actionState = "standby";
					mChar.actionTime = Time.time;
					mChar.myCommand = "none";
					mChar.nPosition = transform.position;
				}
				if(mChar.actionState == "attack" && mChar.myCommand == "special_steady") {
					mChar.actionState = "standby";
					mChar.actionTime = Time.time;
					mChar.myCommand = "none";
					mChar.nPosition = transform.position;
				}
			}
			break;
		case "magic":
			mChar.actionState = "attack";
			mChar.actionTime = Time.time + 3.0f;
			mChar.myCommand = "special_"+sType;
			mChar.vMovement = Vector3.zero;
			transform.position = mPos;
			transform.LookAt(mPos + Math.vFlat(tDir));
			PlayAnimation("cAttack1", 0.0f);
			animation.wrapMode = WrapMode.Once;

			yield return new WaitForSeconds(0.75f);
			if(mChar.actionState == "attack" && mChar.myCommand == "special_magic") {
				PlayAnimation("cAttack2", 0.0f);
				animation.wrapMode = WrapMode.Loop;
				if(gameObject_5 == null) gameObject_5 = Resources.Load("GameAssets/Characters/Heroes/Knight2/Effects/Holy_Field_1") as GameObject;
				if(gameObject_5) {
					kFx = MonoBehaviour.Instantiate(gameObject_5, transform.position, transform.rotation) as GameObject;
					if(kFx) {
						StartArea sp = (StartArea) kFx.GetComponent(typeof(StartArea));
						// Field life is wis * level clamped to 40..160. Example: wis 5, level 10
						// gives 50.
						sp.life = Mathf.Clamp(mChar.wis * mChar.level, 10 << 2, 20 << 3);
					}
				} else Debug.LogError("Holy Field is Missing!!!");
				hTime = Time.time;
				hCatch = 0;
				// Grants the local player special immunity for 15 s. DontRequireReceiver avoids an
				// error if nothing handles the message.
				Game.mPlayer.SendMessage("setSpecialImmuneTime", Time.time + 15.0f, SendMessageOptions.DontRequireReceiver);
				while(mChar.actionState == "attack" && mChar.myCommand == "special_magic") {
					// Heals at most 15 times, once every 15 s, and then ends the stance.
					if(hCatch < 15) {
						if(hTime + 15.0f <= Time.time) {
							hTime = Time.time;
							hCatch++;
							if(mChar.isMine) {
								mChar.RPC_AddHeal(22, 0, mChar.mSpell * mChar.level, 0, 0, 0, mChar.ActorNr);
								hChar = Game.mPlayer.GetComponent(typeof(CharacterControl)) as CharacterControl;
								// The ally heal needs the local player alive and within 4 units of
								// close_player, since the squared distance is at most 16.
								if(hChar.mHP > 0 && Vector3.SqrMagnitude(hChar.transform.position - mChar.close_player.transform.position) <= 16.0f) {
									mChar.RPC_AddHeal(22, 0, mChar.mSpell * mChar.level, 0, 0, 0, hChar.ActorNr);
								}
							}
						}
					} else break;
					yield return new WaitForFixedUpdate();
				}
			}

			if(mChar.actionState == "attack" && mChar.myCommand == "special_magic") {
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				mChar.nPosition = transform.position;
			}
			break;
		default:
			break;
		}
	}
#endif
}
