/*
 * Runs three timed casting sequences for the Rabbit hero, plus two coroutines that spawn a potion
 * object chosen by level. Each public _cast entry point forwards to a private coroutine that puts
 * the character into an attack state and waits 0.3 s. The coroutine then continues only if no
 * other command has replaced its own. If it continues, it shows a cast ring, spreads casts evenly
 * around the hero and may play a voice line, then after 0.5 s returns the character to standby if
 * still unchanged. Only the owning client starts the follow-up create coroutines and broadcasts
 * them, numbering each cast with the shared magicCount counter. RPC_hpPot and RPC_spPot wait 0.4
 * s, instantiate a prefab picked by sLv and register it in potions.
 */
using System.Collections;
using UnityEngine;

public partial class Rabbit : MonoBehaviour{
	
	/// <summary>
	/// Drops sLv and forwards tID, which RPC_mix later uses as the suffix of the create event name.
	/// </summary>
	public virtual IEnumerator RPC_mix_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv){ return RPC_mix(mPos, tDir, tID); }

	/// <summary>
	/// mDir sets both the facing of each star effect and the direction the cast points are offset
	/// in.
	/// </summary>
	private IEnumerator RPC_mix(Vector3 mPos, Vector3 mDir, int tID){
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "mix";
		// Snaps to the position sent with the cast, so every client starts the effects from the
		// same point.
		mTransform.position = mPos;
		animation.Rewind();
		PlayAnimation("mix3", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = mTransform.forward;
		mChar.moveSpeed = 0.0f;
		yield return new WaitForSeconds(0.3f);
		// After the wind-up, the cast continues only if the state set above is still in place; if
		// another command took over, the rest is silently dropped.
		if(mChar.actionState == "attack" && mChar.myCommand == "mix"){
			// The prefab is loaded on first use and cached in the field, so later casts reuse it.
			if(!castRingPrefab)
				castRingPrefab = ((GameObject)(Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/cast_ring")));
			if(castRingPrefab)
				mChar.createEffect(castRingPrefab, mTransform.position, Quaternion.identity);
			else
				Debug.LogError("Cannot find cast_ring");
			// Casts are spread over a full turn: 3 x 120 = 360 degrees by default, or 5 x 72 = 360
			// with skill 412.
			int castCount = 3;
			int angle = 120;
			if(mChar.hasSkill(412)){
				castCount = 5;
				angle = 72;
			}
			for(int i = 0; i < castCount; ++i){
				// magicCount is incremented before use, so each cast gets a new number; the same
				// value goes to the local create coroutine and to the broadcast.
				magicCount += 1;
				Instantiate(castStar1, mTransform.position, Quaternion.LookRotation(mDir) * Quaternion.Euler(0, i * angle, 0));
				// The point is the direction scaled to 1.5 units, passed through Math.rotateH with
				// the step angle; for example, i = 2 with angle 120 uses 240.
				var pos = (Vector3)(mTransform.position + Math.rotateH((1.5f * mDir), (i * angle)));
				// Star effects appear on every client, but only the owner starts the create step
				// and broadcasts it.
				if(mChar.isMine){
					StartCoroutine(RPC_mix_create(pos, mTransform.forward, magicCount, tID));
					// The event name carries tID as a suffix, so tID 2 gives "RPC_mix_create2";
					// the broadcast is skipped when PhotonClient is not initialized.
					if(PhotonClient.IsInitialized())ActionEvent("RPC_mix_create"+tID, pos, mTransform.forward, magicCount);
				}
			}
			// A voice plays only if the pvoice preference is nonzero (default 1) and the hero is
			// local or, in game types above 4, on the viewer's team, which is compared with
			// mOriginalLayer minus 7.
			if(PlayerPrefs.GetInt("pvoice", 1)!=0 && (mChar.isMine || (Game.mGameType >4 && Game.mTeam == (mChar.mOriginalLayer-7)))){
				// With ints, Random.Range(0, 2) yields 0 or 1, so the second line plays half the
				// time, and never while a rapidTrance status is present.
				if(Random.Range(0, 2)!=0 && mChar.getStatus("rapidTrance")==null){
					if(!mix2Voice)
						mix2Voice = ((AudioClip)(Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/mix2", typeof(AudioClip))));
					// Other players' voices play at 0.75 volume and the owner's at full volume.
					if(mix2Voice)
						audio.PlayOneShot(mix2Voice, !mChar.isMine ? (0.75f) : (1.0f));
					else
						Debug.LogError("Cannot find mix2 voice");
				}else{
					if(!mix1Voice)
						mix1Voice = ((AudioClip)(Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/mix1", typeof(AudioClip))));
					if(mix1Voice)
						audio.PlayOneShot(mix1Voice, !mChar.isMine ? (0.75f) : (1.0f));
					else
						Debug.LogError("Cannot find mix1 voice");
				}
			}
			// Recovery wait, which makes the whole cast last about 0.8 s.
			yield return new WaitForSeconds(0.5f);
			// Standby is restored only if nothing took over during the wait, so a newer command
			// keeps its own state.
			if((mChar.actionState == "attack") && (mChar.myCommand == "mix")){
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				mChar.nPosition = mTransform.position;
			}
		}
	}
	
	/// <summary>
	/// Unlike mix, this forwards sLv and drops tID; sLv then both picks the create event name and
	/// is passed to RPC_shake_create.
	/// </summary>
	public virtual IEnumerator RPC_shake_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv){ return RPC_shake(mPos, tDir, sLv); }

	private IEnumerator RPC_shake(Vector3 mPos, Vector3 tDir, int sLv){
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "shake";
		mTransform.position = mPos;
		animation.Rewind();
		PlayAnimation("mix3", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = mTransform.forward;
		mChar.moveSpeed = 0.0f;
		yield return new WaitForSeconds(0.3f);
		if((mChar.actionState == "attack") && (mChar.myCommand == "shake")){
			if(!castRingPrefab)
				castRingPrefab = ((GameObject)(Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/cast_ring")));
			if(castRingPrefab)
				mChar.createEffect(castRingPrefab, mTransform.position, Quaternion.identity);
			else
				Debug.LogError("Cannot find cast_ring");
			// Always three casts at 120-degree steps; no skill changes the count here.
			for(int i = 0; i < 3; ++i){
				magicCount += 1;
				Instantiate(castStar1, mTransform.position, Quaternion.LookRotation(tDir) * Quaternion.Euler(0, i * 120, 0));
				var pos = (Vector3)(mTransform.position + Math.rotateH((1.5f * tDir), (i * 120)));
				if(mChar.isMine){
					StartCoroutine(RPC_shake_create(pos, mTransform.forward, magicCount, sLv));
					// For example, sLv 3 sends "RPC_shake_create3".
					if(PhotonClient.IsInitialized())ActionEvent("RPC_shake_create"+sLv, pos, mTransform.forward, magicCount);
				}
			}
			if(PlayerPrefs.GetInt("pvoice", 1)!=0 && (mChar.isMine || (Game.mGameType >4 && Game.mTeam == (mChar.mOriginalLayer-7 )))){
				if(Random.Range(0, 2)!=0 && mChar.getStatus("rapidTrance")==null){
					if(!shake2Voice)
						shake2Voice = ((AudioClip)(Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/shake2", typeof(AudioClip))));
					if(shake2Voice)
						audio.PlayOneShot(shake2Voice, !mChar.isMine ? (0.75f) : (1.0f));
					else
						Debug.LogError("Cannot find shake2 voice");
				}else{
					if(!shake1Voice)
						shake1Voice = ((AudioClip)(Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/shake1", typeof(AudioClip))));
					if(shake1Voice)
						audio.PlayOneShot(shake1Voice, !mChar.isMine ? (0.75f) : (1.0f));
					else
						Debug.LogError("Cannot find shake1 voice");
				}
			}
			yield return new WaitForSeconds(0.5f);
			if((mChar.actionState == "attack") && (mChar.myCommand == "shake")){
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				mChar.nPosition = mTransform.position;
			}
		}
	}
	
	/// <summary>
	/// Spawns a level 1 to 4 potion at mPos. castLight appears for any sLv, but any other level
	/// creates no potion and logs nothing.
	/// </summary>
	private IEnumerator RPC_hpPot(Vector3 mPos, int tID, int sLv){
		yield return new WaitForSeconds(0.4f);
		Instantiate(castLight, mPos, Quaternion.identity);
		GameObject pot = null;
		var i = sLv;
		if(i==1){
			if(!hpPot1Prefab)
				hpPot1Prefab = ((GameObject)(Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/hpPot1")));
			if(hpPot1Prefab)
				pot = ((GameObject)(Instantiate(hpPot1Prefab, mPos, Quaternion.identity)));
			else
				Debug.LogError("Cannot find hpPot1");
		}else if(i==2){
			if(!hpPot2Prefab)
				hpPot2Prefab = ((GameObject)(Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/hpPot2")));
			if(hpPot2Prefab)
				pot = ((GameObject)(Instantiate(hpPot2Prefab, mPos, Quaternion.identity)));
			else
				Debug.LogError("Cannot find hpPot2");
		}else if(i==3){
			if(!hpPot3Prefab)
				hpPot3Prefab = ((GameObject)(Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/hpPot3")));
			if(hpPot3Prefab)
				pot = ((GameObject)(Instantiate(hpPot3Prefab, mPos, Quaternion.identity)));
			else
				Debug.LogError("Cannot find hpPot3");
		}else if(i==4){
			if(!hpPot4Prefab)
				hpPot4Prefab = ((GameObject)(Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/hpPot4")));
			if(hpPot4Prefab)
				pot = ((GameObject)(Instantiate(hpPot4Prefab, mPos, Quaternion.identity)));
			else
				Debug.LogError("Cannot find hpPot4");
		}
		if(pot){
			// Potions are kept in potions so they can be tracked after this coroutine ends.
			potions.Add(pot);
			// Each potion prefab is expected to carry a Rabbit_potion component, which is
			// initialised right after registration with chaAdjust(60), tID and the owner's
			// ActorNr.
			var rPotion = ((Rabbit_potion)(pot.GetComponent(typeof(Rabbit_potion))));
			rPotion.Init(mChar.chaAdjust(60), tID, mChar.ActorNr);
		}
	}
	
	/// <summary>
	/// Same flow as RPC_hpPot, but only levels 1 to 3 produce a potion.
	/// </summary>
	private IEnumerator RPC_spPot(Vector3 mPos, int tID, int sLv){
		yield return new WaitForSeconds(0.4f);
		Instantiate(castLight, mPos, Quaternion.identity);
		GameObject pot = null;
		var i = sLv;
		if(i==1){
			if(!spPot1Prefab)
				spPot1Prefab = ((GameObject)(Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/spPot1")));
			if(spPot1Prefab)
				pot = ((GameObject)(Instantiate(spPot1Prefab, mPos, Quaternion.identity)));
			else
				Debug.LogError("Cannot find spPot1");
		}else if(i==2){
			if(!spPot2Prefab)
				spPot2Prefab = ((GameObject)(Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/spPot2")));
			if(spPot2Prefab)
				pot = ((GameObject)(Instantiate(spPot2Prefab, mPos, Quaternion.identity)));
			else
				Debug.LogError("Cannot find spPot2");
		}else if(i==3){
			// Level 3 caches its prefab in gameObject_23 rather than in a field named after spPot.
			if(!gameObject_23)
				gameObject_23 = ((GameObject)(Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/spPot3")));
			if(gameObject_23)
				pot = ((GameObject)(Instantiate(gameObject_23, mPos, Quaternion.identity)));
			else
				Debug.LogError("Cannot find spPot3");
		}
		if(pot){
			// Registered in potions the same way as the potions from RPC_hpPot.
			potions.Add(pot);
			var rPotion = ((Rabbit_potion)(pot.GetComponent(typeof(Rabbit_potion))));
			rPotion.Init(mChar.chaAdjust(60), tID, mChar.ActorNr);
		}
	}
	
	/// <summary>
	/// Both tID and sLv are dropped, because the levels are rolled inside RPC_miracleBlend.
	/// </summary>
	public virtual IEnumerator RPC_miracleBlend_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv){ return RPC_miracleBlend(mPos, tDir); }

	private IEnumerator RPC_miracleBlend(Vector3 mPos, Vector3 tDir){
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "miracleBlend";
		mTransform.position = mPos;
		animation.Rewind();
		PlayAnimation("mix3", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = mTransform.forward;
		mChar.moveSpeed = 0.0f;
		yield return new WaitForSeconds(0.3f);
		if((mChar.actionState == "attack") && (mChar.myCommand == "miracleBlend")){
			if(!castRingPrefab)
				castRingPrefab = ((GameObject)(Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/cast_ring")));
			if(castRingPrefab)
				mChar.createEffect(castRingPrefab, mTransform.position, Quaternion.identity);
			else
				Debug.LogError("Cannot find cast_ring");
			// Skill 422 raises the cast count from 3 to 4 (4 x 90 = 360 degrees) and widens the
			// level range.
			if(mChar.hasSkill(422)){
				for(int i = 0; i < 4; ++i){
					magicCount += 1;
					Instantiate(castStar1, mTransform.position, Quaternion.LookRotation(tDir) * Quaternion.Euler(0, i * 90, 0));
					var pos = (Vector3)(mTransform.position + Math.rotateH((1.5f * tDir), (i * 90)));
					var sLv = 0;
					// Each cast rolls on its own: level 6 when a 0 to 99 roll is below
					// lckAdjust(5), otherwise 1 to 5 because the int upper bound is exclusive. If
					// lckAdjust(5) returned 5, a roll of 4 would give level 6, while a roll of 50
					// would fall to the 1 to 5 range.
					if(Random.Range(0, 100) < mChar.lckAdjust(5))
						sLv = 6;
					else
						sLv = Random.Range(1, 6);
					// Levels are rolled on every client, but only the owner's roll is used,
					// carried in the event name such as "RPC_miracleBlend_create6".
					if(mChar.isMine){
						StartCoroutine(RPC_miracleBlend_create(pos, mTransform.forward, magicCount, sLv));
						if(PhotonClient.IsInitialized())ActionEvent("RPC_miracleBlend_create"+sLv, pos, mTransform.forward, magicCount);
					}
				}
			}else{
				for(int i = 0; i < 3; ++i){
					magicCount += 1;
					Instantiate(castStar1, mTransform.position, Quaternion.LookRotation(tDir) * Quaternion.Euler(0, i * 120, 0));
					var pos = (Vector3)(mTransform.position + Math.rotateH((1.5f * tDir), (i * 120)));
					// Without the skill, Random.Range(1, 5) gives levels 1 to 4.
					var level = Random.Range(1, 5);
					if(mChar.isMine){
						StartCoroutine(RPC_miracleBlend_create(pos, mTransform.forward, magicCount, level));
						if(PhotonClient.IsInitialized())ActionEvent("RPC_miracleBlend_create"+level, pos, mTransform.forward, magicCount);
					}
				}
			}
			if(PlayerPrefs.GetInt("pvoice", 1)!=0 && (mChar.isMine || (Game.mGameType >4 && Game.mTeam == (mChar.mOriginalLayer-7 )))){
				if(Random.Range(0, 2)!=0 && mChar.getStatus("rapidTrance")==null){
					if(!miracleBlend2Voice)
						miracleBlend2Voice = ((AudioClip)(Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/miracleBlend2", typeof(AudioClip))));
					if(miracleBlend2Voice)
						audio.PlayOneShot(miracleBlend2Voice, !mChar.isMine ? (0.75f) : (1.0f));
					else
						Debug.LogError("Cannot find miracleBlend2 voice");
				}else{
					if(!miracleBlend1Voice)
						miracleBlend1Voice = ((AudioClip)(Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/miracleBlend1", typeof(AudioClip))));
					if(miracleBlend1Voice)
						audio.PlayOneShot(miracleBlend1Voice, !mChar.isMine ? (0.75f) : (1.0f));
					else
						Debug.LogError("Cannot find miracleBlend1 voice");
				}
			}
			// Same 0.5 s recovery as the other casts before standby is restored.
			yield return new WaitForSeconds(0.5f);
			if((mChar.actionState == "attack") && (mChar.myCommand == "miracleBlend")){
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				mChar.nPosition = mTransform.position;
			}
		}
	}
}
