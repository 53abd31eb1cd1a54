using UnityEngine;
using System.Collections;

public partial class Rabbit {


// ==============
// OVERRIDE SKILL
// ==============

	public virtual IEnumerator RPC_contract(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return contract(mPos, tDir, sLv); }

	public IEnumerator contract(Vector3 hitObjPos, Vector3 hitObjDir, int contractType) {
		GameObject mFlag = null;

		//WARP
		mTransform.position = hitObjPos;
		mTransform.LookAt(hitObjPos + hitObjDir);

		//Setup
		PlayAnimation("truceTrading", 0.2f);
        animation.wrapMode = WrapMode.Loop;
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "contract";
		mChar.vMovement = mTransform.forward;
		mChar.moveSpeed = 0.0f;
		mChar.addTimeOut("contract", mChar.agiAdjust(180.0f));		
		
		//발현 효과
		if(!bigCastRingPrefab) {
			bigCastRingPrefab = Resources.Load ("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject)) as GameObject;
		}
		if(bigCastRingPrefab) {
			mChar.createEffect(bigCastRingPrefab, mTransform.position, mTransform.rotation);
		} else {
			Debug.LogError("Cannot find contract_ring");
		}
		
		if(!contractFlagPrefab) {
			contractFlagPrefab = Resources.Load ("GameAssets/Characters/Heroes/Rabbit/Effects/contract_flag", typeof(GameObject)) as GameObject;
		}
		if(contractFlagPrefab) {
			mFlag = (GameObject) Instantiate(contractFlagPrefab, Vector3.zero, Quaternion.identity);
			mFlag.transform.parent = Math.findChildObject(gameObject.transform, "mountHand_L");
			mFlag.transform.localPosition = Vector3.zero;
			mFlag.transform.localRotation = Quaternion.identity;
		}
		
		//ING CAST
		var fWait = mChar.magAdjust(3f + 3f * contractType);
		if(gameObject == Game.mPlayer) {
			gameGui.DisplayCastBar(fWait);
		}
        // fWait is measured from actionTime, which was set when the cast started. Any outside
        // change to actionState or myCommand cancels the cast and removes the hand flag.
        while(mChar.actionTime + fWait > Time.time) {
			if(mChar.actionState != "attack" || mChar.myCommand != "contract") {
				if(mFlag) Destroy(mFlag);
				yield break;
			}
			yield return null;
		}
		
		//CAST 성공
		if(mChar.isMine) {
			var mType = contractType;
           	if (mType == 1) {
				var mPos1 = Math.getSpawnVector(mTransform.position + Vector3.up, mTransform.TransformDirection( -1.5f, -1f, 2.6f));
				var mPos2 = Math.getSpawnVector(mTransform.position + Vector3.up, mTransform.TransformDirection( 1.5f, -1f, 2.6f));
				if(PhotonClient.IsInitialized())
				    ActionEvent("RPC_contract_create1", Math.getExpandPos(mPos1, 1.0f, 0.5f), mTransform.forward, 0);
				if(PhotonClient.IsInitialized())
				    ActionEvent("RPC_contract_create1", Math.getExpandPos(mPos2, 1.0f, 0.5f), mTransform.forward, 0);
			} else if(mType == 2) {
				var mPos1 = Math.getSpawnVector(mTransform.position + Vector3.up, mTransform.TransformDirection( -1.5f, -1f, 2.6f));
				var mPos2 = Math.getSpawnVector(mTransform.position + Vector3.up, mTransform.TransformDirection( 1.5f, -1f, 2.6f));
				if(PhotonClient.IsInitialized())
				    ActionEvent("RPC_contract_create2", Math.getExpandPos(mPos1, 1.0f, 0.5f), mTransform.forward, 0);
				if(PhotonClient.IsInitialized())
				    ActionEvent("RPC_contract_create2", Math.getExpandPos(mPos2, 1.0f, 0.5f), mTransform.forward, 0);
			} else if(mType == 3) {
				var mPos1 = Math.getSpawnVector(mTransform.position + Vector3.up, mTransform.TransformDirection( 0f, -1f, 3f));
				if(PhotonClient.IsInitialized())
				    ActionEvent("RPC_contract_create3", Math.getExpandPos(mPos1, 1.0f, 0.5f), mTransform.forward, 0);
			}
		}

		//VOICE
		if(PlayerPrefs.GetInt("pvoice", 1) != 0) {
			// The voice plays for the owner, and in game types above 4 also for teammates.
			// mOriginalLayer - 7 maps the hero's layer to a team number compared with Game.mTeam.
			if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer - 7))) {
				if(Random.Range(0, 2) == 0) {
					if(!contract1Voice) {
						contract1Voice = Resources.Load ("GameAssets/Characters/Heroes/Rabbit/Voices/contract1", typeof(AudioClip)) as AudioClip;
					}
					if(contract1Voice) {
						audio.PlayOneShot(contract1Voice, mChar.isMine ? 1f : 0.75f);
					} else {
						Debug.LogError("Cannot find contract1 voice");
					}
				} else {
					if(!contract2Voice) {
						contract2Voice = Resources.Load ("GameAssets/Characters/Heroes/Rabbit/Voices/contract2", typeof(AudioClip)) as AudioClip;
					}
					if(contract2Voice) {
						audio.PlayOneShot(contract2Voice, mChar.isMine ? 1f : 0.75f);
					} else {
						Debug.LogError("Cannot find contract2 voice");
					}
				}
			}
		}

		//end
		PlayAnimation("bow", 0.2f);
        animation.wrapMode = WrapMode.Once;
		yield return new WaitForSeconds(1.2f);
		if(mFlag) Destroy(mFlag);
		
		//SURE CAST
		if(mChar.actionState == "attack" && mChar.myCommand == "contract") {
			mChar.moveSpeed = 0.0f;
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			// On remote copies the network target is reset to the current spot, so interpolation
			// does not pull the hero back toward an older position.
			if(!mChar.isMine) {
				mChar.nPosition = mTransform.position;
				mChar.oPosition = mTransform.position;
				mChar.nDirection = mTransform.forward;
			}
		}
	}

	public IEnumerator obsidianFang() {

		mChar.addTimeOut("obsidianFang", 600.0f);
		
		//VOICE
		if(PlayerPrefs.GetInt("pvoice", 1) != 0) {
			if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer - 7))) {
				if(Random.Range(0, 2) == 0) {
					if(!obsidianFang1Voice) {
						obsidianFang1Voice = Resources.Load ("GameAssets/Characters/Heroes/Wolf/Voices/obsidianFang1", typeof(AudioClip)) as AudioClip;
					}
					if(obsidianFang1Voice) {
						audio.PlayOneShot(obsidianFang1Voice, mChar.isMine ? 1f : 0.75f);
					} else {
						Debug.LogError("Cannot find obsidianFang1 voice");
					}
				} else {
					if(!obsidianFang2Voice) {
						obsidianFang2Voice = Resources.Load ("GameAssets/Characters/Heroes/Wolf/Voices/obsidianFang2", typeof(AudioClip)) as AudioClip;
					}
					if(obsidianFang2Voice) {
						audio.PlayOneShot(obsidianFang2Voice, mChar.isMine ? 1f : 0.75f);
					} else {
						Debug.LogError("Cannot find obsidianFang2 voice");
					}
				}
			}
		}

		if(mChar.isMine) {
			var wlv = Mathf.Clamp(CharacterData.getTypeLv("Wolf"), 0, 60);
			// A support level above the hero's own level is pulled halfway back down: wlv 40 with
			// Lv 20 gives floor(0.5*60) = 30. The clamp to 0..60 comes first, so the input here is
			// never above 60.
			if(wlv > mChar.Lv) wlv = Mathf.FloorToInt(0.5f * (wlv + mChar.Lv));
			if(wlv > 0) {

				var camEffect = Camera.main.gameObject.GetComponent(typeof(CameraEffect)) as CameraEffect;

				// 130816 is bits 8 to 16 (0x1FF00); subtracting this object's own layer bit leaves
				// the other eight layers as targets. This only works while gameObject.layer is one
				// of 8..16, otherwise the subtraction borrows into unrelated bits.
				var mLayer = 130816 - (1 << gameObject.layer);
				var targets = Damage.FindAreaTarget(mTransform.position, 24f, 4f, mLayer);
				int cnt = 0;
				foreach (GameObject mTarget in targets) {
					
					if(cnt >= 6)
						break;
					
					//Check hit
                    if( mChar.hit(171, mTarget, (int)(0.5f * wlv * (5 + cnt)), 0, 0, Vector3.zero) != 0 ) {

						//SYNC
						Vector3 hitPos = Vector3.zero;
						if (mTarget.collider) {
							hitPos = mTarget.collider.bounds.center;
						} else {
							hitPos = mTarget.transform.position + Vector3.up;
						}
						var randDir = Random.insideUnitSphere;
						// The hit effect is applied locally right away, and ActionEvent sends the
						// same position and random direction so other clients show the same burst.
						RPC_obsidianFang_hit(hitPos, randDir, 0);
						ActionEvent("RPC_obsidianFang_hit", hitPos, randDir, 0);

						if(camEffect && gameObject == Game.mPlayer) camEffect.AddColorRamp ("whiteRamp", "zoomMask", 1f, new Vector4(0.07f, 0f, 0.03f, 0f));

					}
						
					cnt++;
					// The 0.2s pause comes after each target, hit or not, so six targets take
					// about 1.2s in total.
					yield return new WaitForSeconds(0.2f);
				}
			} else {
				Debug.LogError("Support Skill Error");
			}
		}
	}

	public IEnumerator assassinate( int tID ) {
		
        mChar.addTimeOut("assassinate", 600.0f);
		
		//VOICE
		if(PlayerPrefs.GetInt("pvoice", 1) != 0) {
			if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer - 7))) {
				if(Random.Range(0, 2) == 0) {
					if(!assassinate1Voice) {
						assassinate1Voice = Resources.Load ("GameAssets/Characters/Heroes/Cat/Voices/assassinate1", typeof(AudioClip)) as AudioClip;
					}
					if(assassinate1Voice) {
						audio.PlayOneShot(assassinate1Voice, mChar.isMine ? 1f : 0.75f);
					} else {
						Debug.LogError("Cannot find assassinate1 voice");
					}
				} else {
					if(!assassinate2Voice) {
						assassinate2Voice = Resources.Load ("GameAssets/Characters/Heroes/Cat/Voices/assassinate2", typeof(AudioClip)) as AudioClip;
					}
					if(assassinate2Voice) {
						audio.PlayOneShot(assassinate2Voice, mChar.isMine ? 1f : 0.75f);
					} else {
						Debug.LogError("Cannot find assassinate2 voice");
					}
				}
			}
		}
		
		if(tID == 0) {yield break;}
		// tID 0 is handled above as no target, so this lookup only runs with a nonzero actor
		// number.
		GameObject mTarget = (PhotonClient.ActorNrList[tID] as GameObject);
		if(mTarget) {
			if(gameObject == Game.mPlayer || mTarget == Game.mPlayer) {
				var camEffect = Camera.main.gameObject.GetComponent(typeof(CameraEffect)) as CameraEffect;
				camEffect.AddColorRamp ("redRamp", "none", 1f, new Vector4(0.1f, 0.1f, 0f, 0f));
			}
		}
		yield return new WaitForSeconds(0.2f);
		
		//피해 이펙트
		if(mTarget) {
			if(!assassinateHitPrefab) {
				assassinateHitPrefab = Resources.Load ("GameAssets/Characters/Heroes/Cat/Effects/assassinate_hit", typeof(GameObject)) as GameObject;
			}
			if(assassinateHitPrefab) {
				Instantiate(assassinateHitPrefab, mTarget.collider.bounds.center, Quaternion.identity);
			} else {
				Debug.LogError("Cannot find assassinate_hit Effect");
			}
		}

		//데미지
		if(mChar.isMine && mChar.hp > 0) {
			var skilllv = Mathf.Clamp(CharacterData.getTypeLv("Cat"), 0, 60);
			if(skilllv > mChar.Lv) skilllv = Mathf.FloorToInt(0.5f * (skilllv + mChar.Lv));
			if(skilllv > 0 && mTarget) {
				
				// Damage scale shrinks with distance and is clamped to 10..40: at 25 units it is
				// 15, and at 30 units or more it stays at 10.
				var mScale = Mathf.Clamp(40f - (mTarget.transform.position - mTransform.position).magnitude, 10f, 40f);
				var eChar = mTarget.GetComponent(typeof(CharacterControl)) as CharacterControl;
				if(eChar) {
					// Damage is capped at half the target's max hp, so one assassinate can never
					// take more than 50% of eChar.mhp.
					mChar.hit(175, mTarget, (int)Mathf.Min(0.5f * skilllv * mScale, 0.5f * eChar.mhp), 0, 0, Vector3.zero);
				}
			} else {
				Debug.LogError("Support Skill Error");
			}
		}
	}

	public IEnumerator mineWalker() {
		
        mChar.addTimeOut("mineWalker", 600.0f);
		onSupport();
		
		//SPAWN EFFECT
		if(!mineWalkerRingPrefab) {
			mineWalkerRingPrefab = Resources.Load ("GameAssets/Characters/Heroes/Mole/Effects/mineWalker_ring", typeof(GameObject)) as GameObject;
		}
		if(mineWalkerRingPrefab) {
			mChar.createEffect(mineWalkerRingPrefab, mTransform.position, Quaternion.identity);
		} else {
			Debug.LogError("Cannot find mineWalker_ring Effect");
		}
		
		if(mChar.isMine) {
			var wlv = Mathf.Clamp(CharacterData.getTypeLv("Mole"), 0, 60);
			if(wlv > mChar.Lv) wlv = Mathf.FloorToInt(0.5f * (wlv + mChar.Lv));
			if(wlv > 0) {
				// 24 ticks at 0.5s apart give a pulse area of about 12s. Each tick checks hp
				// first, so a dead hero skips that pulse but the loop keeps running to the end.
				for(int i = 0; i < 24; i++) {
					yield return new WaitForSeconds(0.5f);
					if(mChar.hp > 0) {
						
						var mLayer = 130816 - (1 << gameObject.layer);
						var targets = Damage.FindAreaTarget(mTransform.position, 4f, 4f, mLayer);
						foreach (GameObject mTarget in targets) {
						
							// Falloff uses squared distance, so at 4 units the factor is 40-16 =
							// 24, and wlv 30 gives floor(30*0.04*24) = 28. The value only goes
							// negative beyond about 6.3 units.
							var dmgValue = Mathf.FloorToInt( wlv * 0.04f * (40f - (mTarget.transform.position - mTransform.position).sqrMagnitude));
						
							//Check hit
							mChar.hit(177, mTarget, dmgValue, 1, 0, Vector3.zero);

						}
						
					}
				}
			} else {
				Debug.LogError("Support Skill Error");
			}
		}
	}
	

	//DivineChannel
	public IEnumerator divineChannel() {

        mChar.addTimeOut("divineChannel", 600.0f);
		
		
		//SPAWN EFFECT
		if(!divineChannelRingPrefab) {
			divineChannelRingPrefab = Resources.Load ("GameAssets/Characters/Heroes/Sheep/Effects/divineChannel_ring", typeof(GameObject)) as GameObject;
		}
		if(divineChannelRingPrefab) {
			mChar.createEffect(divineChannelRingPrefab, mTransform.position, Quaternion.identity);
		} else {
			Debug.LogError("Cannot find divineChannel_ring Effect");
		}

		//VOICE
		if(PlayerPrefs.GetInt("pvoice", 1) != 0) {
			if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer - 7))) {
				if(Random.Range(0, 2) == 0) {
					if(!divineChannel1Voice) {
						divineChannel1Voice = Resources.Load ("GameAssets/Characters/Heroes/Sheep/Voices/divineChannel1", typeof(AudioClip)) as AudioClip;
					}
					if(divineChannel1Voice) {
						audio.PlayOneShot(divineChannel1Voice, mChar.isMine ? 1f : 0.75f);
					} else {
						Debug.LogError("Cannot find divineChannel1 voice");
					}
				} else {
					if(!divineChannel2Voice) {
						divineChannel2Voice = Resources.Load ("GameAssets/Characters/Heroes/Sheep/Voices/divineChannel2", typeof(AudioClip)) as AudioClip;
					}
					if(divineChannel2Voice) {
						audio.PlayOneShot(divineChannel2Voice, mChar.isMine ? 1f : 0.75f);
					} else {
						Debug.LogError("Cannot find divineChannel2 voice");
					}
				}
			}
		}

		// Only the owner applies heals. The ring and voice above still play on every client.
		if(!mChar.isMine) {yield break;}
		yield return new WaitForSeconds(0.2f);

		//HEAL
		var hLv = Mathf.Clamp(CharacterData.getTypeLv("Sheep"), 0, 60);
		if(hLv > mChar.Lv) hLv = Mathf.FloorToInt(0.5f * (hLv + mChar.Lv));
		if(hLv > 0) {
			mChar.RPC_AddHeal(180, Mathf.FloorToInt(hLv * 8), 0, 0, 0, 0, mChar.ActorNr);
			
			// Only the caster's own layer is searched, so the heal reaches allies only.
			var mLayer = 1 << gameObject.layer;
			var targets = Damage.FindAreaTarget(mTransform.position, 12f, 4f, mLayer);
			int cnt = 0;
			foreach (GameObject mTarget in targets) {					
				// The caster is skipped here because it already got the larger self-heal (hLv*8)
				// above. Up to five other allies get hLv*4 each.
				if(mTarget != gameObject && cnt < 5) {					
					var tChar = mTarget.GetComponent(typeof(CharacterControl)) as CharacterControl;
					if(tChar) tChar.RPC_AddHeal(180, Mathf.FloorToInt(hLv * 4), 0, 0, 0, 0, mChar.ActorNr);
					cnt++;
				}				
			}
		} else {
			Debug.LogError("Support Skill Error");
		}
	}

#if false // phaseMove: no caller, and its Path helper class and hitObjPos/hitLook exist in no file
	public IEnumerator phaseMove(string eType, Vector3 mPos, Vector3 tDir) {
		
		//Setup
		var moveVoice = Resources.Load ("GameAssets/Characters/Heroes/Rabbit/Voices/phaseMove1", typeof(AudioClip)) as AudioClip;
		var outEffect = "GameAssets/Characters/Heroes/Rabbit/Effects/phaseMove_out";
		var effectType = "bigSpawnA";
		var noEffect = "none";
		var inEffect = "GameAssets/Characters/Heroes/Rabbit/Effects/phaseMove_in";

		// Network position and direction are set to the destination only when this object is the
		// one registered for its actor number.
		if((PhotonClient.ActorNrList[mChar.ActorNr] as GameObject) == gameObject) {
			mChar.nPosition = mPos;
			mChar.oPosition = mPos;
			mChar.nDirection = tDir;
		}
		PlayAnimation("jump_start", 0.1f);
        animation.wrapMode = WrapMode.Default;
		mChar.actionState = "standby";
        // The hero is invincible and moved to a separate layer while travelling. Both are restored
        // at the end from mLayer and by setting invincible back to 0.
        mChar.invincible = 5000;
        mChar.addTimeOut("phaseMove", 600.0f);
		var mLayer = gameObject.layer;
		if(Game.mGameType > 4) {
			gameObject.layer = 10 + Game.mTeam;
		} else {
			gameObject.layer = 17;
		}

		//VOICE
		if(PlayerPrefs.GetInt("pvoice", 1) != 0) {
			if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer - 7))) {
				if(moveVoice) {
					audio.PlayOneShot(moveVoice, mChar.isMine ? 1f : 0.75f);
				} else {
					Debug.LogError("Cannot find phaseMove1 voice");
				}
			}
		}
		
		//위치 찍기
		if(!GameObject.Find("summonPos")) {
			GameObject marker = GameObject.CreatePrimitive(PrimitiveType.Sphere);
			marker.name = "summonPos";
			Destroy(marker.GetComponent(typeof(Collider)) as Collider);
			marker.GetComponent<Renderer>().material.color = new Vector4(1f,0f,0f,0.25f);
			marker.transform.position = mPos;
		}
		
		//Effect
		Vector3 mPos2;
		// -1 from getObstacleTerrain means no ground was found below mPos, so the trail starts
		// from a forward trace instead of at mPos.
		if(Path.getObstacleTerrain(mPos, Vector3.down, 100f + mPos.y) == -1) {
			mPos2 = (Vector3)Path.arrowTrace(mTransform.position, mTransform.forward, 550.0f, 25.0f, 0,
							   		130816);
		} else {
			mPos2 = mPos;
		}
		Vector3 tDir2;
		
		tDir2 = (mPos + tDir) - mPos2;
		tDir2.y = 0.0f;
		tDir2 = tDir2.normalized;
		
		// Each frame the Lerp closes 7.5*deltaTime of the remaining gap, about 12.5% at 60fps. The
		// loop ends once the point is within 1 unit of mPos.
		while ( Vector3.Distance(mPos2, mPos) >= 1f ) {
			var wolflv = Mathf.Clamp(CharacterData.getTypeLv("Wolf"), 0, 60);
			if(wolflv > 0) mChar.createTailEffect();
			mPos2 = Vector3.Lerp(mPos2, mPos, 7.5f * Time.deltaTime);
			tDir2 = (mPos + tDir) - mPos2;
			tDir2.y = 0.0f;
			tDir2 = tDir2.normalized;
			if(outEffect != noEffect) {
				// The older out effects are removed before a new one is made, so only one stays on
				// the moving point.
				Path.removeEffect(gameObject, outEffect + "B");
				Path.removeEffect(gameObject, outEffect + "A"); 
				mChar.createRoundEffect(outEffect, mPos2, tDir2, effectType, new string[] {}, 0.2f);
			} else {
				Path.removeEffect(gameObject, outEffect + "B");
				Path.removeEffect(gameObject, outEffect + "A"); 
			}
			if(inEffect != noEffect) {
				mChar.createRoundEffect(inEffect, mPos2, tDir2, effectType, new string[] {}, 0.2f);
			}
			yield return new WaitForSeconds(0.01666667f);
		}
		if(outEffect != noEffect) {
			Path.removeEffect(gameObject, outEffect + "B");
			Path.removeEffect(gameObject, outEffect + "A"); 
			mChar.createRoundEffect(outEffect, mPos2, tDir2, effectType, new string[] {}, 0.2f);
		} else {
			Path.removeEffect(gameObject, outEffect + "B");
			Path.removeEffect(gameObject, outEffect + "A"); 
		}
		if(inEffect != noEffect) {
			mChar.createRoundEffect(inEffect, mPos2, tDir2, effectType, new string[] {}, 0.2f);
		}
		// Two extra frames of tail effect cover the last stretch after the point arrives.
		for(int i = 0; i < 2; i++) {
			var wolflv = Mathf.Clamp(CharacterData.getTypeLv("Wolf"), 0, 60);
			if(wolflv > 0) mChar.createTailEffect();
			yield return new WaitForSeconds(0.01666667f);
		}

		// Jump and summon effects still attached from other skills are cleared so they do not
		// carry over to the arrival spot.
		Path.removeEffect(gameObject, "GameAssets/Characters/Monster/Magician/Effects/summonMagician_magic");
		//remove normal skill Effects
		Path.removeEffect(gameObject, "Effects/jumpEffect_boot_fire"); 
		Path.removeEffect(gameObject, "Effects/jumpEffect_boot_ice"); 
		Path.removeEffect(gameObject, "Effects/jumpEffect_boot_poison"); 
		Path.removeEffect(gameObject, "Effects/jumpEffect_boot_light"); 
		Path.removeEffect(gameObject, "Effects/jumpEffect_boot_gauge"); 
		//remove rising skill Effects
		Path.removeEffect(gameObject, "Effects/jumpEffect_mon_fire"); 
		Path.removeEffect(gameObject, "Effects/jumpEffect_mon_ice"); 
		Path.removeEffect(gameObject, "Effects/jumpEffect_mon_poison"); 
		Path.removeEffect(gameObject, "Effects/jumpEffect_mon_light"); 
		Path.removeEffect(gameObject, "Effects/jumpEffect_mon_gauge");
		if(mTransform.position.y > mPos.y + 50.0f) {
			mTransform.position = hitObjPos;
			mTransform.forward = Vector3.Lerp(mTransform.forward, hitLook, 10f * Time.deltaTime);
		}
		
		//wait
		yield return new WaitForSeconds(0.01666667f);

		//end
		PlayAnimation("jump_end", 0.1f);
        animation.wrapMode = WrapMode.Once;

		//remove pos
		var summonMarker = GameObject.Find ("summonPos");
		Destroy (summonMarker);
		gameObject.layer = mLayer;
		mChar.invincible = 0;
		mChar.actionState = "standby";
		mChar.actionTime = Time.time;
		mChar.moveSpeed = 0.0f;
		mChar.vMovement = mTransform.forward;
		
		// A catlv of 1 through 5 gives the same gauge effect at landing. Other levels, including
		// 0, add nothing.
		var catlv = Mathf.Clamp(CharacterData.getTypeLv("Cat"), 0, 60);
		//create normal skill effect
		if(catlv == 1) {
		    mChar.createEffect("Effects/jumpEffect_boot_gauge", mPos, tDir2);
		} else if(catlv == 2) {
		    mChar.createEffect("Effects/jumpEffect_boot_gauge", mPos, tDir2);
		} else if(catlv == 3) {
		    mChar.createEffect("Effects/jumpEffect_boot_gauge", mPos, tDir2);
		} else if(catlv == 4) {
		    mChar.createEffect("Effects/jumpEffect_boot_gauge", mPos, tDir2);
		} else if(catlv == 5) {
		    mChar.createEffect("Effects/jumpEffect_boot_gauge", mPos, tDir2);
		}
	}
#endif
}
