/*
 * Runs two Wolf skills as coroutines that script timed animation, voice, effects and, on the
 * owning client only, hit detection. Both claim the shared mChar action state by setting
 * actionState "attack" and their own myCommand. After every wait they check those fields are
 * unchanged and quit silently if another action has taken over. bladeFang dashes forward with an
 * opening under slash and then sLv alternating follow-up sweeps; skill 403 swaps in blood-themed
 * voices and effects and enlarges both the hit area and the damage. provoke keeps the Wolf turned
 * toward a target for 0.8 seconds and then gives it a "provoke" status. Each returns mChar to
 * "standby" only if it still holds the action state.
 */
using UnityEngine;
using System.Collections;

public partial class Wolf : MonoBehaviour
{

	public IEnumerator bladeFang (Vector3 mPos, Vector3 tDir, int sLv){
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "bladeFang";
		// With getDoubleArt true, a timeout keyed by the command name is registered, its length
		// passed through agiAdjust.
		if(getDoubleArt())	mChar.addTimeOut("bladeFang", mChar.agiAdjust(30));
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));

		// Rewind makes the clip start from its first frame even if the same animation was already
		// playing.
		animation.Rewind();
		PlayAnimation("bladeFang1", 0.2f);
		animation.wrapMode = WrapMode.Once;

		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;

		// The two else branches bind to the nearest open if. The first picks the second clip of a
		// random pair, and the second belongs to the hasSkill(403) test. So with skill 403 a
		// bloodFang voice plays and without it a bladeFang voice plays. Voices play only for the
		// owner, or when mGameType is above 4 and Game.mTeam equals mOriginalLayer-7; others hear
		// them at 0.75 volume.
		if(PlayerPrefs.GetInt("pvoice", 1) != 0)
		if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer-7))
		if(mChar.hasSkill(403))
		if(Random.Range(0, 2) == 0)
		{
			// Clips and effect prefabs are loaded on first use and cached in fields, so later
			// casts skip Resources.Load; a failed load is logged and that cue is skipped.
			if(!bloodFangVoice1)	bloodFangVoice1 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/bloodFang1", typeof(AudioClip)) as AudioClip;
			if(bloodFangVoice1)	audio.PlayOneShot(bloodFangVoice1, mChar.isMine ? 1 : 0.75f);
			else	Debug.LogError("Cannot find bloodFang1 voice");
		}
		else
		{
			if(!bloodFangVoice2)	bloodFangVoice2 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/bloodFang2", typeof(AudioClip)) as AudioClip;
			if(bloodFangVoice2)	audio.PlayOneShot(bloodFangVoice2, mChar.isMine ? 1 : 0.75f);
			else	Debug.LogError("Cannot find bloodFang2 voice");
		}
		else
		if(Random.Range(0, 2) == 0)
		{
			if(!bladeFangVoice1)	bladeFangVoice1 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/bladeFang1", typeof(AudioClip)) as AudioClip;
			if(bladeFangVoice1)	audio.PlayOneShot(bladeFangVoice1, mChar.isMine ? 1 : 0.75f);
			else	Debug.LogError("Cannot find bladeFang1 voice");
		}
		else
		{
			if(!bladeFangVoice2)	bladeFangVoice2 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/bladeFang2", typeof(AudioClip)) as AudioClip;
			if(bladeFangVoice2)	audio.PlayOneShot(bladeFangVoice2, mChar.isMine ? 1 : 0.75f);
			else	Debug.LogError("Cannot find bladeFang2 voice");
		}

		if(!bladeFangRingEffect)	bladeFangRingEffect = Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bladeFang_ring", typeof(GameObject)) as GameObject;
		if(bladeFangRingEffect)	mChar.createEffect(bladeFangRingEffect, transform.position, transform.rotation);
		else	Debug.LogError("Cannot find grandCross Effect");

		yield return new WaitForSeconds(0.5f);

		// This guard follows every wait: if a new command has replaced this one, the coroutine
		// stops without touching the state the new action set.
		if(mChar.actionState != "attack" || mChar.myCommand != "bladeFang")	yield break;
		// The opening slash moves the Wolf at 12; after its hit check, speed drops to 6 for the
		// rest of the sequence.
		mChar.moveSpeed = 12;
		Instantiate(dust_forward, transform.position, transform.rotation);
		if(!mChar.hasSkill(403))
		{
			if(!bladeFangUnderSlashEffect)	bladeFangUnderSlashEffect = Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bladeFang_underSlash", typeof(GameObject)) as GameObject;
			if(bladeFangUnderSlashEffect)	mChar.createEffect(bladeFangUnderSlashEffect, transform.position, transform.rotation * Quaternion.Euler(270, 90, 0));
			else	Debug.LogError("Cannot find bladeFang_underSlash Effect");
		}
		else
		{
			if(!bloodFangUnderSlashEffect)	bloodFangUnderSlashEffect = Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bloodFang_underSlash", typeof(GameObject)) as GameObject;
			if(bloodFangUnderSlashEffect)	mChar.createEffect(bloodFangUnderSlashEffect, transform.position, transform.rotation * Quaternion.Euler(270, 90, 0));
			else	Debug.LogError("Cannot find bloodFang_underSlash Effect");
		}
		yield return new WaitForSeconds(0.2f);

		if(mChar.actionState != "attack" || mChar.myCommand != "bladeFang")	yield break;
		mChar.moveSpeed = 6;
		var des = Vector3.zero;
		// Only the owning client searches for and damages targets; other clients play just the
		// visuals, and the owner's ActionEvent call carries the hit.
		if(mChar.isMine){
			// The mask with the Wolf's own layer bit subtracted is used for the first sweep. Later
			// sweeps add 2+4 (layers 1 and 2), which this one leaves out.
			int layerMask = 130816 - (1 << gameObject.layer);
			// The search starts rangeMod behind the Wolf and faces forward. Skill 403 adds one to
			// each size argument, turning 1, 1, 4 into 2, 2, 5.
			UnityScript.Lang.Array dir = Damage.FindRecTarget (transform.position - mChar.rangeMod * transform.forward, transform.forward, 1 + (mChar.hasSkill(403) ? 1 : 0), 1 + (mChar.hasSkill(403) ? 1 : 0), 4 + (mChar.hasSkill(403) ? 1 : 0), mChar.rangeMod * 2.0f, layerMask);
			foreach(GameObject mp in dir){
				
				// Damage is half of atk plus talAdjust(6+6*sLv, +6 with skill 403); for example
				// sLv 2 gives talAdjust(18), or talAdjust(24) with 403. A nonzero return counts as
				// a landed hit. Under slashes pass a 0.5 upward vector here, and upper slashes
				// pass -0.5.
				if(mChar.hit(300+sLv, mp, (int)(mChar.atk * 0.5f + mChar.talAdjust(6+sLv*6+(mChar.hasSkill(403) ? 6 : 0))), 0,0,(0.5f) * Vector3.up) != 0){

					// The hit point takes Math.vFlat of the target's collider centre and adds the
					// Wolf's own height plus 1.7 on the y axis.
					des = Math.vFlat(mp.collider.bounds.center) + new Vector3(0, transform.position.y + 1.7f, 0);
					// The hit is applied locally and also passed to ActionEvent under the same
					// method name and arguments, and each landed hit raises sp by one.
					RPC_bladeFang_hit(des, transform.forward, 0);
					ActionEvent("RPC_bladeFang_hit", des, transform.forward, 0);
					mChar.sp++;
				}
			}
		}
		var wave = 0;

		// Each pass does an upper-slash sweep and, if wave is still below sLv, an under-slash
		// sweep, so exactly sLv follow-ups run. For sLv 3 this gives upper, under, upper, with the
		// break at the mid-pass check. For sLv 0 the loop is skipped.
		while(wave < sLv){
			PlayAnimation("bladeFang2", 0);
			animation.wrapMode = WrapMode.Once;
			yield return new WaitForSeconds(0.1f);

			if(mChar.actionState != "attack" || mChar.myCommand != "bladeFang")	yield break;
			Instantiate(dust_forward, transform.position, transform.rotation);
			if(!mChar.hasSkill(403))
			{
				if(!bladeFangUpperSlashEffect)	bladeFangUpperSlashEffect = Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bladeFang_upperSlash", typeof(GameObject)) as GameObject;
				if(bladeFangUpperSlashEffect)	mChar.createEffect(bladeFangUpperSlashEffect, transform.position, transform.rotation * Quaternion.Euler(270, 90, 0));
				else	Debug.LogError("Cannot find bladeFang_upperSlash Effect");
			}
			else
			{
				if(!bloodFangUpperSlashEffect)	bloodFangUpperSlashEffect = Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bloodFang_upperSlash", typeof(GameObject)) as GameObject;
				if(bloodFangUpperSlashEffect)	mChar.createEffect(bloodFangUpperSlashEffect, transform.position, transform.rotation * Quaternion.Euler(270, 90, 0));
				else	Debug.LogError("Cannot find bloodFang_upperSlash Effect");
			}
			wave ++;
			yield return new WaitForSeconds(0.1f);

			if(mChar.actionState != "attack" || mChar.myCommand != "bladeFang")	yield break;
			if(mChar.isMine){
				int layerMask = 130816 - (1 << gameObject.layer) + 2+4;
				UnityScript.Lang.Array dir = Damage.FindRecTarget (transform.position - mChar.rangeMod * transform.forward, transform.forward, 1 + (mChar.hasSkill(403) ? 1 : 0), 1 + (mChar.hasSkill(403) ? 1 : 0), 4 + (mChar.hasSkill(403) ? 1 : 0), mChar.rangeMod * 2.0f, layerMask);
				foreach(GameObject mp in dir){
					
					if(mChar.hit(300+sLv, mp, (int)(mChar.atk * 0.5f + mChar.talAdjust(6+sLv*6+(mChar.hasSkill(403) ? 6 : 0))), 0,0,(-0.5f) * Vector3.up) != 0){

						des = Math.vFlat(mp.collider.bounds.center) + new Vector3(0, transform.position.y + 1.7f, 0);
						RPC_bladeFang_hit(des, transform.forward, 0);
						ActionEvent("RPC_bladeFang_hit", des, transform.forward, 0);
						mChar.sp++;
					}
				}
			}
			yield return new WaitForSeconds(0.1f);

			if(mChar.actionState != "attack" || mChar.myCommand != "bladeFang")	yield break;
			// This check ends a pass after its upper sweep when the count has been reached, so an
			// odd sLv finishes on an upper slash.
			if(wave >= sLv)	break;
			PlayAnimation("bladeFang3", 0);
			animation.wrapMode = WrapMode.Once;
			Instantiate(dust_forward, transform.position, transform.rotation);
			yield return new WaitForSeconds(0.1f);

			if(mChar.actionState != "attack" || mChar.myCommand != "bladeFang")	yield break;
			if(!mChar.hasSkill(403))
			{
				if(!bladeFangUnderSlashEffect)	bladeFangUnderSlashEffect = Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bladeFang_underSlash", typeof(GameObject)) as GameObject;
				if(bladeFangUnderSlashEffect)	mChar.createEffect(bladeFangUnderSlashEffect, transform.position, transform.rotation * Quaternion.Euler(270, 90, 0));
				else	Debug.LogError("Cannot find bladeFang_underSlash Effect");
			}
			else
			{
				if(!bloodFangUnderSlashEffect)	bloodFangUnderSlashEffect = Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bloodFang_underSlash", typeof(GameObject)) as GameObject;
				if(bloodFangUnderSlashEffect)	mChar.createEffect(bloodFangUnderSlashEffect, transform.position, transform.rotation * Quaternion.Euler(270, 90, 0));
				else	Debug.LogError("Cannot find bloodFang_underSlash Effect");
			}
			wave ++;
			yield return new WaitForSeconds(0.1f);

			if(mChar.actionState != "attack" || mChar.myCommand != "bladeFang")	yield break;
			if(mChar.isMine){
				int layerMask = 130816 - (1 << gameObject.layer) + 2+4;
				UnityScript.Lang.Array dir = Damage.FindRecTarget (transform.position - mChar.rangeMod * transform.forward, transform.forward, 1 + (mChar.hasSkill(403) ? 1 : 0), 1 + (mChar.hasSkill(403) ? 1 : 0), 4 + (mChar.hasSkill(403) ? 1 : 0), mChar.rangeMod * 2.0f, layerMask);
				foreach(GameObject mp in dir){
					
					if(mChar.hit(300+sLv, mp, (int)(mChar.atk * 0.5f + mChar.talAdjust(6+sLv*6+(mChar.hasSkill(403) ? 6 : 0))), 0,0,(0.5f) * Vector3.up) != 0){

						des = Math.vFlat(mp.collider.bounds.center) + new Vector3(0, transform.position.y + 1.7f, 0);
						RPC_bladeFang_hit(des, transform.forward, 0);
						ActionEvent("RPC_bladeFang_hit", des, transform.forward, 0);
						mChar.sp++;
					}
				}
			}
			yield return new WaitForSeconds(0.1f);

			if(mChar.actionState != "attack" || mChar.myCommand != "bladeFang")	yield break;
		}
		// The Wolf stops moving and waits 0.1 seconds before it is released to standby.
		mChar.moveSpeed = 0;
		yield return new WaitForSeconds(0.1f);

		// The state is cleared only if bladeFang still owns it, so the coroutine never overwrites
		// a newer action.
		if(mChar.actionState == "attack" && mChar.myCommand == "bladeFang"){
		mChar.actionState = "standby";
		mChar.actionTime = Time.time;
		mChar.myCommand = "none";
		// On non-owning copies, the stored positions and direction are reset to the current
		// transform so they match where the dash left the character.
		if(!mChar.isMine)
		{
			mChar.nPosition = transform.position;
			mChar.oPosition = transform.position;
			mChar.nDirection = transform.forward;
		}
		}
	}

	public IEnumerator provoke (Vector3 mPos, Vector3 tDir, int tID, int sLv){
		// Zero or a missing target ends the coroutine before any state is claimed, so nothing
		// plays. An entry that is not a GameObject becomes null through the as-cast.
		if(tID == 0)	yield break;
		GameObject target = PhotonClient.ActorNrList[tID] as GameObject;
		if(!target)	yield break;

		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "provoke";
		if(getDoubleArt())	mChar.addTimeOut("provoke", mChar.agiAdjust(60));
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));

		PlayAnimation("provoke", 0.2f);
		animation.wrapMode = WrapMode.Once;

		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;
		if(PlayerPrefs.GetInt("pvoice", 1) != 0)
		if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer-7))
		if(Random.Range(0, 2) == 0)
		{
			if(!provokeVoice1)	provokeVoice1 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/provoke1", typeof(AudioClip)) as AudioClip;
			if(provokeVoice1)	audio.PlayOneShot(provokeVoice1, mChar.isMine ? 1 : 0.75f);
			else	Debug.LogError("Cannot find provoke1 voice");
		}
		else
		{
			if(!provokeVoice2)	provokeVoice2 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/provoke2", typeof(AudioClip)) as AudioClip;
			if(provokeVoice2)	audio.PlayOneShot(provokeVoice2, mChar.isMine ? 1 : 0.75f);
			else	Debug.LogError("Cannot find provoke2 voice");
		}

		var finish = Time.time + 0.8F;

		// For 0.8 seconds, the Wolf turns toward the target once per frame. The target's y is
		// replaced with the cast height so the turn stays level. If the target is destroyed,
		// turning stops but the wait goes on.
		while(Time.time < finish){
			if(mChar.actionState == "attack" && mChar.myCommand == "provoke"){
			if(target){
				var lookatTarget = target.transform.position;
				lookatTarget.y = mPos.y;
				transform.LookAt(lookatTarget);
			}
			yield return null;

			}else	yield break;
		}

		if(mChar.isMine && target){
			CharacterControl target_cha = target.GetComponent(typeof(CharacterControl)) as CharacterControl;
			// Debuff strength grows with sLv and getWildHeartLv: sLv 2 with WildHeart 1 gives
			// 6+6+3=15. The duration is talAdjust(60*sLv+60*WildHeart), so talAdjust(180) in that
			// case.
			var debuff = Damage.getDebuff(6+3*sLv+3*getWildHeartLv(), mChar.cha, target_cha.cha);
			// The status records the caster's ActorNr, and only the owner applies it.
			if(target_cha)	target_cha.RPC_AddStatus("provoke", sLv, debuff, mChar.talAdjust(60*sLv + 60*getWildHeartLv()), mChar.ActorNr);
		}
		yield return new WaitForSeconds(0.1f);

		// As with bladeFang, standby is restored only while provoke still owns the action state.
		if(mChar.actionState == "attack" && mChar.myCommand == "provoke"){
		mChar.actionState = "standby";
		mChar.actionTime = Time.time;
		mChar.myCommand = "none";
		if(!mChar.isMine)
		{
			mChar.nPosition = transform.position;
			mChar.oPosition = transform.position;
			mChar.nDirection = transform.forward;
		}
		}
	}
}
