///////////////////////////////////////////////////////////// whale skill code /////////////////////////////////////////////////////////////////////
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

public partial class Whale : MonoBehaviour
{
	IEnumerator peninsulaRound_made (Vector3 mPos , Vector3 tDir , int sLv)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "peninsulaRound";
		// The cooldown drops by 40 for each level of getKnightOfTheDeepLv before agiAdjust runs:
		// level 0 gives 120 and level 2 gives 40. At level 3 or higher the base value is zero or
		// negative.
		mChar.addTimeOut("peninsulaRound",mChar.agiAdjust(120-40*getKnightOfTheDeepLv()));
		transform.position = mPos;
		transform.LookAt (mPos + Math.vFlat(tDir));
		PlayAnimation ("peninsulaRound", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;	
		mChar.moveSpeed = 0;

		if (PlayerPrefs.GetInt("pvoice",1) != 0)
		if (mChar.isMine || ( Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
		{
			int voiceType = Random.Range(0,2);
			if (voiceType == 0)
			{
				if (!peninsulaRound1Voice) peninsulaRound1Voice = Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/peninsulaRound1", typeof(AudioClip)) as AudioClip;
				if (peninsulaRound1Voice) audio.PlayOneShot (peninsulaRound1Voice , (mChar.isMine) ? 1.0f : 0.75f );
				else Debug.LogError("Cannot find peninsulaRound1 voice");
			}
			else
			{
				if (!peninsulaRound2Voice) peninsulaRound2Voice = Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/peninsulaRound2", typeof(AudioClip)) as AudioClip;
				if (peninsulaRound2Voice) audio.PlayOneShot (peninsulaRound2Voice , (mChar.isMine) ? 1.0f : 0.75f );
				else Debug.LogError("Cannot find peninsulaRound2 voice");
			}
		}

		if (!peninsulaRoundRingEffect) peninsulaRoundRingEffect = Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/peninsulaRound_ring", typeof(GameObject)) as GameObject;
		if (peninsulaRoundRingEffect) mChar.createEffect( peninsulaRoundRingEffect , transform.position, transform.rotation);
		else Debug.Log("Cannot find peninsulaRound_ring effect");
	

		yield return new WaitForSeconds(0.8f);
		// Between each wait the skill checks that it still owns the action. Another command or a
		// stun changes actionState or myCommand, and the rest of the sequence then stops.
		if (mChar.actionState == "attack" && mChar.myCommand == "peninsulaRound")
		{
			mChar.moveSpeed = 3;
			yield return new WaitForSeconds(0.2f);
			if (mChar.actionState == "attack" && mChar.myCommand == "peninsulaRound")
			{
				mChar.moveSpeed = 0;
				if (gameObject == Game.mPlayer)
				{
					CameraEffect cEff = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
					cEff.AddMotionBlur(4, 2,2, new Vector4(0.5f,0.5f,0,0),"speedMask",new Vector4(0,0.2f,1.2f + sLv*0.8f,0.2f));
				}
				Transform mount = Math.findChildObject(gameObject.transform, "mount_Hand_R");
				// The slash count is 12 + 8*sLv, one every 0.1s. For sLv 2 that is 28 slashes over
				// about 2.8s.
				for(int i = 0 ; i < 12 + sLv*8 ; i++)
				{
					if (mChar.actionState != "attack" || mChar.myCommand != "peninsulaRound") break;
					if (mount)
					{
						if (mChar.hasSkill(442))
						{
							if (!asunderRoundEffect) asunderRoundEffect = Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/asunderRound", typeof(GameObject)) as GameObject;
							if (asunderRoundEffect) Instantiate( asunderRoundEffect, mount.transform.position, mount.transform.rotation * Quaternion.Euler(0, 0, Random.Range(-30,30)));
							else Debug.Log("Cannot find asunderRound effect");
						}
						else
						{
							if (!peninsulaRoundEffect) peninsulaRoundEffect = Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/peninsulaRound", typeof(GameObject)) as GameObject;
							if (peninsulaRoundEffect) Instantiate( peninsulaRoundEffect, mount.transform.position, mount.transform.rotation * Quaternion.Euler(0, 0, Random.Range(-30,30)));
							else Debug.Log("Cannot find peninsulaRound effect");
						}

						// Only the owning client deals damage, and only on every fourth slash. For
						// sLv 1 that gives 5 damage checks out of 20 slashes. Other clients play
						// the effects alone.
						if (mChar.isMine && i%4 == 0)
						{
							// 130816 sets bits 8 through 16, so the mask covers layers 8 to 16
							// minus the caster's own layer, which keeps the hero and its own team
							// out of the target search.
							int mask = 130816-(1<<this.gameObject.layer);
							Array gObj = null;
							if (mChar.hasSkill(442))
								gObj = Damage.FindRecTarget(transform.position - transform.forward, transform.forward, 3.0f, 3.0f, 5.0f, 3.0f, mask);
							else
								gObj = Damage.FindRecTarget(transform.position, transform.forward, 1.5f, 1.5f, 4.0f, 3.0f, mask);
							foreach(GameObject target in gObj)
							{
								// hit returns nonzero only when the target was actually struck.
								// The hit effect and the sp gain depend on that result.
								if (mChar.hit(240+sLv, target, (int)(0.5f*mChar.atk + mChar.talAdjust(sLv*5+5)), 1, 0 , Vector3.zero) != 0)
								{
									Vector3 hPos = Math.vFlat(target.collider.bounds.center) + new Vector3(0,transform.position.y+1,0);
									Vector3 pushDir = Math.vFlat(target.transform.position - transform.position).normalized;
									// The hit effect is played locally first and then sent through
									// ActionEvent so other clients show it as well.
									RPC_nAttack_hit(hPos,transform.forward, 0);
									ActionEvent("RPC_nAttack_hit",hPos,transform.forward, 0);
									mChar.sp++;
								}
							}
						}
					}
					yield return new WaitForSeconds(0.1f);
				}
				yield return new WaitForSeconds(0.2f);
			}
		}
		// Standby is restored only if this skill still owns the action, so a command that
		// interrupted it is not overwritten.
		if (mChar.actionState == "attack" && mChar.myCommand == "peninsulaRound")
		{
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			// On remote copies the network position and direction snapshots are reset to where the
			// skill ended. Without this the character would be pulled back toward stale values.
			if (!mChar.isMine)
			{
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}
	}

	
	IEnumerator kingdomKnight_made (Vector3 mPos , Vector3 tDir , int sLv)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "kingdomKnight";
		mChar.addTimeOut("12thKingdomKnight",mChar.agiAdjust(600));
		transform.position = mPos;
		transform.LookAt (mPos + Math.vFlat(tDir));
		PlayAnimation ("cast3", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;	
		mChar.moveSpeed = 0;

		if (PlayerPrefs.GetInt("pvoice",1) != 0)
		if (mChar.isMine || ( Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
		{
			int kikoeVersion = Random.Range(0,2);
			if (kikoeVersion == 0)
			{
				if (!kingdomKnight1Voice) kingdomKnight1Voice = Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/kingdomKnight1", typeof(AudioClip)) as AudioClip;
				if (kingdomKnight1Voice) audio.PlayOneShot (kingdomKnight1Voice , (mChar.isMine) ? 1.0f : 0.75f );
				else Debug.LogError("Cannot find kingdomKnight1 voice");
			}
			else
			{
				if (!kingdomKnight2Voice) kingdomKnight2Voice = Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/kingdomKnight2", typeof(AudioClip)) as AudioClip;
				if (kingdomKnight2Voice) audio.PlayOneShot (kingdomKnight2Voice , (mChar.isMine) ? 1.0f : 0.75f );
				else Debug.LogError("Cannot find kingdomKnight2 voice");
			}
		}
		
		if (!kingdomKnightRingEffect) kingdomKnightRingEffect = Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/kingdomKnight_ring1", typeof(GameObject)) as GameObject;
		if (kingdomKnightRingEffect) mChar.createEffect( kingdomKnightRingEffect , transform.position, transform.rotation);
		else Debug.Log("Cannot find kingdomKnight_ring1 effect");

		// Summoned knights from an earlier cast are unsummoned before new ones are added, so the
		// list never mixes old and new sets.
		if (kingdomKnights == null) kingdomKnights = new Array();
		if (kingdomKnights.length != 0)
		{
			RPC_kingdomKnight_unsummon(transform.position, transform.forward, 0);
		}
		yield return new WaitForSeconds(0.5f);
		if (mChar.actionState == "attack" && mChar.myCommand == "kingdomKnight")
		{
			// The knight count is 2 + 2*sLv. sLv 1 uses the kingdomKnight1 prefab and every other
			// level uses kingdomKnight2.
			for(int i = 0 ; i < 2 + sLv*2 ; i++)
			{
				GameObject target = null;
				if (sLv == 1)
				{
					if (!kingdomKnight1Prefab) kingdomKnight1Prefab = Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/kingdomKnight1", typeof(GameObject)) as GameObject;
					if (kingdomKnight1Prefab) target = Instantiate( kingdomKnight1Prefab) as GameObject;
					else Debug.Log("Cannot find kingdomKnight effect");
				}
				else
				{
					if (!kingdomKnight2Prefab) kingdomKnight2Prefab = Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/kingdomKnight2", typeof(GameObject)) as GameObject;
					if (kingdomKnight2Prefab) target = Instantiate( kingdomKnight2Prefab) as GameObject;
					else Debug.Log("Cannot find kingdomKnight effect");
				}
				if (target)
				{
					whale_kingdomKnight eff= (whale_kingdomKnight)target.GetComponent(typeof(whale_kingdomKnight));
					// The loop index i is passed to each knight so it can tell itself apart from
					// the others in the group.
					eff.Init(gameObject,sLv,i);
					kingdomKnights.Add(target);
				}
				
			}
			int dur = mChar.chaAdjust(60);
			if (mChar.isMine) mChar.RPC_AddStatus("kingdomKnight" , sLv , dur , 0 , mChar.ActorNr);
			// kingdomKnightEndTime marks when the summon expires, using the chaAdjust duration. nextKnightAttackTime is set
			// 3s ahead, and roundTable_made pushes it forward again on each tick.
			kingdomKnightEndTime = Time.time + dur;
			nextKnightAttackTime = Time.time + 3;
			yield return new WaitForSeconds(0.5f);
		}
		if (mChar.actionState == "attack" && mChar.myCommand == "kingdomKnight")
		{
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			if (!mChar.isMine)
			{
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}
	}
	
	IEnumerator kingdomKnight_unsummon (int tID)
	{
		if (kingdomKnights != null)
		{
			if (tID != 0)
			{
				// A tID of 0 means there is no target, and then nothing is dispatched. Otherwise
				// each knight is sent to attack tObj, staggered by 0.1s.
				GameObject tObj = (GameObject)PhotonClient.ActorNrList[tID];
				foreach(GameObject target in kingdomKnights)
				{
					whale_kingdomKnight eff= (whale_kingdomKnight)target.GetComponent(typeof(whale_kingdomKnight));
					if (eff) eff.StartCoroutine(eff.knightAttack(tObj));
					yield return new WaitForSeconds(0.1f);
				}
			}
		}
	}
	
	IEnumerator roundTable_made ()
	{
		// Round Table runs only while knights exist. Damage grows by 15 for each living knight;
		// with atk 200 and 4 knights it is floor(40 + 60) = 100.
		if (kingdomKnights != null && kingdomKnights.length > 0)
		{
			if (!roundTableRingEffect) roundTableRingEffect = Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/roundTable_ring", typeof(GameObject)) as GameObject;
			if (roundTableRingEffect) mChar.createEffect( roundTableRingEffect , transform.position, transform.rotation);
			else Debug.Log("Cannot find roundTable_ring effect");
			if (PlayerPrefs.GetInt("pvoice",1) != 0)
			if (mChar.isMine || ( Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
			{
				int type = Random.Range(0,2);
				if (type == 0)
				{
					if (!roundTable1Voice) roundTable1Voice = Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/roundTable1", typeof(AudioClip)) as AudioClip;
					if (roundTable1Voice) audio.PlayOneShot (roundTable1Voice , (mChar.isMine) ? 1.0f : 0.75f );
					else Debug.LogError("Cannot find roundTable1 voice");
				}
				else
				{
					if (!roundTable2Voice) roundTable2Voice = Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/roundTable2", typeof(AudioClip)) as AudioClip;
					if (roundTable2Voice) audio.PlayOneShot (roundTable2Voice , (mChar.isMine) ? 1.0f : 0.75f );
					else Debug.LogError("Cannot find roundTable2 voice");
				}
			}
			yield return new WaitForSeconds(0.5f);

			while( kingdomKnights.length > 0 )
			{
				// The area ticks continue every 0.5s only while the owner stays in the cAttack1
				// attack. Each tick costs 1 sp, clamped to the range 0 to 100.
				if (mChar.isMine && mChar.actionState == "attack" && mChar.myCommand == "cAttack1")
				{
					int mask = 130816-(1<<this.gameObject.layer);
					Array gObj = Damage.FindAreaTarget(transform.position, 4.0f, 3.0f, mask);
					int dmg = Mathf.FloorToInt(0.2f * mChar.atk + kingdomKnights.length*15);
					foreach(GameObject target in gObj)
					{
						mChar.hit(276, target, dmg , 1, 0 , Vector3.zero);
					}
					nextKnightAttackTime = Time.time + 3;
					mChar.sp = Mathf.Clamp(mChar.sp - 1 , 0 , 100);
					yield return new WaitForSeconds(0.5f);
				}
				else
					break;
			}
		}
	}

	// Left out of the build: nothing starts roundTable_unsummon, and what it calls (RotateMap,
	// RPC_roundTable_unsummon, array_1) is held by no file.
#if WHALE_ROUNDTABLE_UNSUMMON
	IEnumerator roundTable_unsummon (int tID , int sLv)
	{
		CameraEffect cEff = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
		bool nearMap = false;
		
		{
			GameObject m = Instantiate(gameObject_31) as GameObject;
			RotateMap eff = (RotateMap)m.GetComponent(typeof(RotateMap));
			eff.initEffect(transform.position, sLv);
			eff.init();
			if (gameObject == Game.mPlayer)
			{
				if (cEff) cEff.AddBlackWhite();
			}
		}
		CharacterControl playerChar =(CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
		// The move speed is saved here and restored after the loop, because iteration 0 lowers it
		// by 2.
		float originalMS = playerChar.mProperty.moveSpeed;
		int BWorItem = 0;
		float bwSize = 0;
		float bwa = 1;
		// The loop runs while the hero is on layer 14. For the local player it also keeps going
		// until the screen fade finishes and at least 4 iterations have passed.
		while( gameObject.layer == 14 || (gameObject == Game.mPlayer && (cEff.forwardOut != 0 || BWorItem < 4 ) ) )
		{
			if (gameObject == Game.mPlayer)
			{
				bwa = Mathf.Clamp(bwa - Time.deltaTime , 1 - cEff.forwardOut , 1);;
				cEff.blackWhite.setAlpha(bwa);
				cEff.colorWhite.setAlpha(1-bwa);
				yield return null;
			}
			// The near-center notice is sent once, the first time the hero comes within 10 units
			// of the world origin.
			if (!nearMap && Vector3.Distance(transform.position,Vector3.zero) < 10)
			{
				nearMap = true;
				RPC_roundTable_unsummon(tID,sLv,1);
			}
			if (BWorItem == 0)
			{
				playerChar.mProperty.moveSpeed = Mathf.Clamp(playerChar.mProperty.moveSpeed -2 , 0 , 100);
			}
			else if (BWorItem == 2)
			{
				foreach(GameObject target in kingdomKnights)
				{
					target.transform.localScale = Vector3.one * (500 - bwSize) / 500; 
				}
				foreach(GameObject target in array_1)
				{
					target.transform.localScale = Vector3.one * (500 - bwSize) / 500; 
				}
				bwSize = Mathf.Clamp(bwSize + Time.deltaTime * 500, 0 ,500);
			}
			if (gameObject == Game.mPlayer)
			{
				// forwardOut rises at 0.5 per second, so the fade takes about 2s to complete. bwa
				// is clamped so it falls no lower than 1 - forwardOut.
				cEff.forwardOut = Mathf.Clamp(cEff.forwardOut + Time.deltaTime*(1/2.0f) , 0 , 1);
				yield return null;
			}
			else
				yield return new WaitForSeconds(0.04f);
			BWorItem++;
		}
		playerChar.mProperty.moveSpeed = originalMS;
		yield return null;
	}
#endif
}
