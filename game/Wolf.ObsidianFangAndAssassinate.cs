/*
 * Runs as coroutines the Wolf's own cone attack and four skills borrowed from other heroes, each
 * starting a 600-second timeout through mChar.addTimeOut. Voice clips and effect prefabs are
 * loaded from Resources on first use and cached in the private fields. Damage, healing and
 * targeting run only on the owning client (mChar.isMine). Hit visuals are played locally through
 * an RPC_ method and then broadcast through ActionEvent. Each borrowed skill's power comes from
 * CharacterData.getTypeLv for its hero type, clamped to 0..60 and averaged down toward the
 * character's own level when it is higher.
 */
using UnityEngine;
using UnityScript.Lang;
using System.Collections;
using System.Collections.Generic;

public partial class Wolf : MonoBehaviour {
	/// <summary>
	/// Prefabs cached after the first Resources.Load, so later casts skip the load.
	/// </summary>
	private GameObject twinResonance_fire, assassinate_hit, mineWalker_ring, divineChannel_ring;
	private AudioClip obsidianFang1, obsidianFang2, assassinate1, assassinate2, divineChannel1, divineChannel2;

 	/// <summary>
 	/// Sweeps an expanding cone from firePos for 40 ticks of 0.4 s, about 16 s, unless the caster
 	/// is downed first.
 	/// </summary>
 	IEnumerator twinResonance( Vector3 firePos, Vector3 fireDir )
	{	int tID;
		GameObject tEffect = null;
		if(!twinResonance_fire)
		{	twinResonance_fire = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/twinResonance_fire", typeof(GameObject));
		}
		if(twinResonance_fire)
		{	tEffect = (GameObject)Instantiate
			(	 twinResonance_fire
				,firePos
				,Quaternion.LookRotation(fireDir)
			);
		}
		else { Debug.LogError("Cannot find twinResonance_fire effect"); }
		// tID is the tick index and sets how far the wavefront has travelled.
		for(tID=0;tID<40;tID++)
		{	if(mChar.isMine)
			{	int tLayer = 130816 - (1<<gameObject.layer);
				// The search radius is 0.8*tID+3, and the check below skips anything within
				// 0.8*tID+1, so only a 2-unit band is hit. At tID 10 that band runs from 9 to 11.
				Array tList = Damage.FindAngleTarget(firePos,fireDir,0.8f*tID+3,190,2,tLayer);
				foreach(GameObject nTarget in tList)
				{	if( (nTarget.transform.position-firePos).magnitude <= 0.8f * tID + 1 ) {}
					else if (mChar.hit
					(	 eID : 444
						,eTarget : nTarget
						,eAtk : Mathf.FloorToInt(0.75f*mChar.atk + mChar.talAdjust(50))
						,eType : 2
						,eAddType : 0
						,ePos : Vector3.zero
					) == 0) {}
					else 
					{	Vector3 hitPos = nTarget.collider.ClosestPointOnBounds(firePos+Vector3.up);
						// The hit effect is played on this client first and then sent to the
						// others.
						RPC_twinResonance_hit(hitPos,transform.forward,0);
						ActionEvent("RPC_twinResonance_hit",hitPos,transform.forward,0);
					}
				}
			}
			yield return new WaitForSeconds(0.4f);
			// The effect is destroyed and the sweep ends as soon as hp or ko drops to zero or
			// below.
			if(mChar.hp <= 0 || mChar.ko <= 0) 
			{	Destroy( tEffect );
				yield break;
			}
		}
	}

	// 흑요석 발톱
	public IEnumerator obsidianFang()
	{	mChar.addTimeOut("obsidianFang", 600f);
		// Voice plays only when the pvoice preference is on (default 1). It plays for the owner,
		// or for a teammate when mGameType is above 4. Other listeners hear it at 0.75 volume.
		if(PlayerPrefs.GetInt("pvoice",1)!=0) if(mChar.isMine || (Game.mGameType>4 && (Game.mTeam==mChar.mOriginalLayer-7)))
		{	if ( Random.Range(0,2) == 0)
			{	if(!obsidianFang1) { obsidianFang1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/obsidianFang1", typeof(AudioClip)); }
				if(obsidianFang1) { GetComponent<AudioSource>().PlayOneShot(obsidianFang1, ((!mChar.isMine)?(0.75f):(1.0f))); }
				else { Debug.LogError("Cannot find obsidianFang1 voice"); }
			}
			else
			{	if(!obsidianFang2) { obsidianFang2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/obsidianFang2", typeof(AudioClip)); }
				if(obsidianFang2) { GetComponent<AudioSource>().PlayOneShot(obsidianFang2, ((!mChar.isMine)?(0.75f):(1.0f))); }
				else { Debug.LogError("Cannot find obsidianFang2 voice"); }
			}
		}
		if (mChar.isMine)
		{	int fang = Mathf.Clamp(CharacterData.getTypeLv("Wolf"),0,60);
			// Example: type level 50 with own Lv 30 gives floor(0.5*80) = 40.
			if(fang>mChar.Lv) fang = Mathf.FloorToInt(0.5f*(fang+mChar.Lv));
			if(fang>0)
			{	CameraEffect cameffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
				int tLayer = 130816 - (1<<gameObject.layer);
				// Targets within radius 24 are struck one by one, 0.2 s apart, up to 6 of them.
				Array tList = Damage.FindAreaTarget(transform.position,24,4,tLayer);
				int tID = 0;
				// tID rises for every listed target, even when hit returns 0. Misses still use a
				// slot and the delay, and damage 0.5*fang*(5+tID) grows per slot. With fang 40
				// that runs from 100 to 200.
				foreach(GameObject nTarget in tList)
				{	if(tID==6) { break; }
					else if (mChar.hit
					(	 eID : 171
						,eTarget : nTarget
						,eAtk : Mathf.FloorToInt(0.5f * fang * (5+tID))
						,eType : 0
						,eAddType : 0
						,ePos : Vector3.zero
					) == 0) {}
					else 
					{	Vector3 hitPos;
						if(nTarget.collider) { hitPos = nTarget.collider.bounds.center; }
						else { hitPos = nTarget.transform.position+Vector3.up; }
						Vector3 randDir = Random.insideUnitSphere;
						RPC_obsidianFang_hit(hitPos,randDir,0);
						ActionEvent("RPC_obsidianFang_hit",hitPos,randDir,0);
						
						// The screen flash is applied only on the machine whose local player cast
						// the skill.
						if(cameffect && gameObject==Game.mPlayer) 
						{	cameffect.AddColorRamp("whiteRamp","zoomMask",1,new Vector4(0.07f,0,0.03f,0));
						}
					}
					tID++;
					yield return new WaitForSeconds(0.2f);
				}

			}
			else { Debug.LogError("Support Skill Error"); }
		}
		yield break;
	}
	// 단독 암살
	IEnumerator assassinate(int tID)
	{	mChar.addTimeOut("assassinate", 600f);
		if(PlayerPrefs.GetInt("pvoice",1)!=0) if(mChar.isMine || (Game.mGameType>4 && (Game.mTeam==mChar.mOriginalLayer-7)))
		{	if ( Random.Range(0,2) == 0)
			{	if(!assassinate1) { assassinate1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/assassinate1", typeof(AudioClip)); }
				if(assassinate1) { GetComponent<AudioSource>().PlayOneShot(assassinate1, ((!mChar.isMine)?(0.75f):(1.0f))); }
				else { Debug.LogError("Cannot find assassinate1 voice"); }
			}
			else
			{	if(!assassinate2) { assassinate2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/assassinate2", typeof(AudioClip)); }
				if(assassinate2) { GetComponent<AudioSource>().PlayOneShot(assassinate2, ((!mChar.isMine)?(0.75f):(1.0f))); }
				else { Debug.LogError("Cannot find assassinate2 voice"); }
			}
		}
		if (tID!=0)
		{	GameObject tTar = (GameObject)PhotonClient.ActorNrList[tID];
			if(tTar) 
			{	if(gameObject==Game.mPlayer || tTar==Game.mPlayer)  
				{	CameraEffect cameffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
					cameffect.AddColorRamp("redRamp","none",1,new Vector4(0.1f,0.1f,0.0f,0));
				}
			}
			// The hit effect and damage come 0.2 s after the flash.
			yield return new WaitForSeconds(0.2f);
			if(tTar)
			{	if(!assassinate_hit) { assassinate_hit = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/assassinate_hit", typeof(GameObject)); }
				if(assassinate_hit) { Instantiate(assassinate_hit, tTar.collider.bounds.center, Quaternion.identity); }
				else { Debug.LogError("Cannot find assassinate_hit Effect"); }
			}
			if(mChar.isMine && mChar.hp>0)
			{	int tPower = Mathf.Clamp(CharacterData.getTypeLv("Cat"),0,60);
				if(tPower>mChar.Lv) tPower = Mathf.FloorToInt(0.5f*(tPower+mChar.Lv));
				if(tPower>0 && tTar)
				{	float tDis = Mathf.Clamp(40-(tTar.transform.position-transform.position).magnitude,10,40);
					CharacterControl mTarget = (CharacterControl)tTar.GetComponent(typeof(CharacterControl));
					if (mTarget) mChar.hit
					(	 eID : 175
						,eTarget : tTar
						,eAtk : (int)Mathf.Min(0.5f*tPower*tDis,0.5f*mTarget.mhp)
						,eType : 0
						,eAddType : 0
						,ePos : Vector3.zero
					);
				}
				else { Debug.LogError("Support Skill Error"); }
			}
		
		}
		yield break;
	}

	IEnumerator mineWalker()
	{	mChar.addTimeOut("mineWalker", 600f);
		onSupport();
		
		if(!mineWalker_ring) { mineWalker_ring = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/mineWalker_ring", typeof(GameObject)); }
		if(mineWalker_ring) { mChar.createEffect(mineWalker_ring,transform.position,Quaternion.identity); }
		else { Debug.LogError("Cannot find mineWalker_ring Effect"); }
		
		if (mChar.isMine)
		{	int drain = Mathf.Clamp(CharacterData.getTypeLv("Mole"),0,60);
			if(drain>mChar.Lv) drain = Mathf.FloorToInt(0.5f*(drain+mChar.Lv));
			if(drain>0)
			{	for(int nTime=0;nTime<24;nTime++)
				{	yield return new WaitForSeconds(0.5f);
					if(mChar.hp>0)
					{	int tLayer = 130816 - (1<<gameObject.layer);
						Array tList = Damage.FindAreaTarget(transform.position,4,4,tLayer);
						foreach(GameObject nTarget in tList)
						{	int eAtk = Mathf.FloorToInt(drain*0.04f*(40-(nTarget.transform.position-transform.position).sqrMagnitude));
							mChar.hit(eID : 177,eTarget : nTarget,eAtk : eAtk,eType : 1,eAddType : 0,ePos : Vector3.zero);
						}
					}
				}
			}
			else { Debug.LogError("Support Skill Error"); }
		}
		yield break;
	}

// 신성한 채널링
	IEnumerator divineChannel()
	{	mChar.addTimeOut("divineChannel", 600f);
		if(!divineChannel_ring) { divineChannel_ring = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/divineChannel_ring", typeof(GameObject)); }
		if(divineChannel_ring) { mChar.createEffect(divineChannel_ring,transform.position,Quaternion.identity); }
		else { Debug.LogError("Cannot find divineChannel_ring Effect"); }
		if (PlayerPrefs.GetInt("pvoice",1)!=0) if (mChar.isMine || (Game.mGameType>4 && (Game.mTeam==mChar.mOriginalLayer-7)))
		{	if ( Random.Range(0, 2) == 0)
			{	if (!divineChannel1) { divineChannel1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divineChannel1", typeof(AudioClip)); }
				if (divineChannel1) { GetComponent<AudioSource>().PlayOneShot(divineChannel1, ((!mChar.isMine) ? (0.75f) : (1.0f))); }
				else { Debug.LogError("Cannot find divineChannel1 voice"); }
			}
			else
			{	if (!divineChannel2) { divineChannel2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divineChannel2", typeof(AudioClip)); }
				if (divineChannel2) { GetComponent<AudioSource>().PlayOneShot(divineChannel2, ((!mChar.isMine) ? (0.75f) : (1.0f))); }
				else { Debug.LogError("Cannot find divineChannel2 voice"); }
			}
		}
		if (mChar.isMine)
		{	yield return new WaitForSeconds(0.2f);
			int cover = Mathf.Clamp(CharacterData.getTypeLv("Sheep"), 0, 60);
			if (cover > mChar.Lv) cover = Mathf.FloorToInt(0.5f * (cover + mChar.Lv));
			if (cover > 0)
			{	mChar.RPC_AddHeal(180,Mathf.FloorToInt(cover*8),0,0,0,0,mChar.ActorNr);
				// The mask holds only the caster's own layer, so the search finds same-side
				// characters.
				int tLayer = 1 << gameObject.layer;
				Array tList = Damage.FindAreaTarget(transform.position,12,4,tLayer);
				int tID = 0;
				foreach(GameObject nTarget in tList)
				{	if(nTarget != gameObject && tID<5)
					{	CharacterControl Cat = (CharacterControl)nTarget.GetComponent(typeof(CharacterControl));
						if(Cat) Cat.RPC_AddHeal(180,Mathf.FloorToInt(cover*4),0,0,0,0,mChar.ActorNr);
						tID++;
					}
				}
			}
			else { Debug.LogError("Support Skill Error"); }
		}
		yield break;
	}
}
