/*
 * Runs the Rabbit hero's bounce, basic shot (nAttack), statScan and maimShot as timed coroutines,
 * and the RPC_ wrappers return the same coroutines for network-invoked calls. Bounce, statScan and
 * maimShot snap the transform to the sent position, set mChar's actionState, myCommand and
 * actionTime, then advance in WaitForSeconds steps. After each wait they continue only while
 * actionState is still "attack" and myCommand still names the action, so a newer command cuts them
 * short. Prefabs and voices are loaded lazily from Resources into cached fields. Raycasts, damage
 * and chat run only on the owning client (isMine), which relays hit effects through ActionEvent
 * when PhotonClient is initialized.
 */
using System;
using System.Collections;
using UnityEngine;


[RequireComponent(typeof(CharacterController))]
[RequireComponent(typeof(CharacterControl))]
public partial class Rabbit : MonoBehaviour {

	/// <summary>
	/// Returns the bounce enumerator without starting it, so the caller must run it as a coroutine;
	/// tID is not used.
	/// </summary>
	public virtual IEnumerator RPC_bounce0( Vector3 mPos, Vector3 tDir, int tID ) { return PlaybounceAnimation( mPos, tDir ); }

	/// Actions: bounce
	public IEnumerator PlaybounceAnimation( Vector3 mPos, Vector3 mDir ) {
		// These three fields are what every later guard in this coroutine compares against.
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "bounce0";

		mTransform.position = mPos;
		mTransform.LookAt( mPos + Math.vFlat(mDir) );
		mChar.vMovement = mTransform.forward;
		mChar.moveSpeed = 0.0f;
		// A voice plays only when the "pvoice" preference is nonzero (default 1), and only for the
		// owner or, when mGameType is above 4, for a listener whose mTeam equals the character's
		// original layer minus 7; remote listeners hear it at 0.75 volume.
		if ( PlayerPrefs.GetInt("pvoice", 1) != 0 ) { if ( mChar.isMine || ( ( Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7 ) ) ) { if ( bounce0Voice == null ) { bounce0Voice = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Rabbit/Voices/bounce0", typeof(AudioClip) ); } if ( bounce0Voice ) { audio.PlayOneShot( bounce0Voice, !mChar.isMine ? 0.75F : 1.0F ); } else { Debug.LogError( "Cannot find bounce0 voice" ); }  }  }
		// Skill 421 swaps the bounce2 effect for the fromTheAbove ring effect and later enables
		// the area hit.
		if ( mChar.hasSkill(421) ) {
			if ( fromTheAboveRingPrefab == null ) { fromTheAboveRingPrefab = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Rabbit/Effects/fromTheAbove_ring" ); }
			if ( fromTheAboveRingPrefab ) { Instantiate( fromTheAboveRingPrefab, mTransform.position, mTransform.rotation ); }
			else { Debug.LogError( "Cannot find fromTheAbove_ring Effect" ); } }
		else {
			if ( bounce2Prefab == null ) { bounce2Prefab = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Rabbit/Effects/bounce2" ); }
			if ( bounce2Prefab ) { Instantiate( bounce2Prefab, mTransform.position, mTransform.rotation ); }
			else { Debug.LogError( "Cannot find bounce2 Effect" ); } }
		// Timeline: 0.6 s windup, then the bounce2 animation and a 0.4 s wait, then a backward
		// move and a 0.4 s wait before standby, 1.4 s in all.
		yield return new WaitForSeconds(0.6F);
		if ( mChar.actionState == "attack" && mChar.myCommand == "bounce0" ) {
			mChar.removeStatus("hide");
			PlayAnimation( "bounce2", 0.0F );
			animation.wrapMode = WrapMode.Once;
			yield return new WaitForSeconds(0.4F);
			if ( mChar.actionState == "attack" && mChar.myCommand == "bounce0" ) {
				// A negative moveSpeed moves the character opposite to vMovement, which was set to
				// its facing.
				mChar.moveSpeed = -5.0F;
				if ( mChar.hasSkill(421) && mChar.isMine ) {
					// Subtracts the bit for this object's current layer from the fixed mask passed
					// to FindAreaTarget.
					int layerMask = 130816 - ( 1 << gameObject.layer );
					// The radius scales with rangeMod, so rangeMod 1.5 gives 4.5.
					UnityScript.Lang.Array targets = Damage.FindAreaTarget( mTransform.position, 3.0F * mChar.rangeMod, 3.0F, layerMask );
						// Enumerates a copy of the result array.
						for(var _nescapeEnum = (new UnityScript.Lang.Array(targets)).GetEnumerator(); _nescapeEnum.MoveNext(); ){ GameObject target = (GameObject)_nescapeEnum.Current; 
						{
							// The direction passed to hit runs from the Rabbit toward each target.
							mChar.hit( 421, target, mChar.atk, 20, 0, Math.vFlat(target.transform.position - mTransform.position).normalized );
						}}
				}
				yield return new WaitForSeconds(0.4F);
				if ( mChar.actionState == "attack" && mChar.myCommand == "bounce0" ) {
					mChar.moveSpeed = 0.0F;
					mChar.actionState = "standby";
					mChar.actionTime = Time.time;
					mChar.myCommand = "none";
					// On remote copies, nPosition, oPosition and nDirection are reset to the pose
					// the animation ended in.
					if ( !( mChar.isMine ) ) { mChar.nPosition = mTransform.position; }
					if ( !( mChar.isMine ) ) { mChar.oPosition = mTransform.position; }
					if ( !( mChar.isMine ) ) { mChar.nDirection = mTransform.forward;  }
				}
			}
		}
	}

	/// Actions: nAttack
	public IEnumerator PlaynAttackAnimation( Vector3 mPos, Vector3 tDir ) {
		// Leaves actionState and myCommand untouched, so this shot has no guards and cannot be cut
		// short; it also puts bounce on an agility-adjusted timeout.
		mChar.addTimeOut( "nAttack", 1.5F );
		mChar.addTimeOut( "bounce", mChar.agiAdjust(36.0F) );
		// The shot starts 12 units above mPos and aims along tDir minus 12 up, so it ends at mPos
		// + tDir; for tDir (0,0,10), the origin is mPos + (0,12,0) and the direction is
		// (0,-12,10).
		Vector3 mTarget = mPos + 12.0F * Vector3.up;
		Vector3 shotDir = tDir - 12.0F * Vector3.up;
		Quaternion shotRot = Quaternion.LookRotation( shotDir );
		yield return new WaitForSeconds(0.1F);
		if ( nAttackFirePrefab == null ) { nAttackFirePrefab = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Rabbit/Effects/nAttack_fire" ); }
		if ( nAttackFirePrefab ) { Instantiate( nAttackFirePrefab, mTarget, shotRot ); }
		else { Debug.LogError( "Cannot find nAttack_fire Effect" ); }
		if ( mChar.isMine ) {
			// Clears the bit for the original layer plus bits 1 and 2, so the ray ignores those
			// layers.
			int layerMask = ~( ( 1 << mChar.mOriginalLayer ) + 2 + 4 );
			RaycastHit hit = new RaycastHit ();
			// Range grows by 5 per normal-attack level; level 2 gives 26.
			int shotRange = 16 + 5 * getNormalAttackLv();
			if ( Physics.Raycast( mTarget, shotDir, out hit, shotRange, layerMask ) ) {
				// Plays the hit effect locally first, then broadcasts it to other clients.
				RPC_nAttack_hit( hit.point, mTransform.forward, 0 );
				if ( PhotonClient.IsInitialized() ) { ActionEvent( "RPC_nAttack_hit", hit.point, mTransform.forward, 0 ); }
				var oHit = hit.collider.gameObject;
				if ( oHit ) {
					var hypershotDist = Math.vFlat( mTarget - hit.point ).magnitude;
					var hypershotLv = getHypershotLv();
					var hypershotDmg = 0;
					// Bonus damage starts only beyond 16 units of flat distance; a distance of 20
					// at hypershot level 3 gives floor(4 × 3) = 12.
					if ( !( hypershotDist <= 16.0F ) && hypershotLv > 0 ) { hypershotDmg = Mathf.FloorToInt( ( hypershotDist - 16.0F ) * hypershotLv ); }
					// The base is half of atk plus the hypershot bonus before getCritPlus; atk 100
					// with the bonus above passes 62.
					var hitID = mChar.hit( 1, oHit, getCritPlus( (int)( 0.5F * mChar.atk + hypershotDmg ) ), 1, 0, Math.vFlat(shotDir.normalized) );
					// A nonzero hitID counts as a landed hit, and only then do the message, the
					// on-hit coroutine and the sp gain occur.
					if ( hitID != 0 ) {
						if ( hypershotDmg > 0 ) { Camera.main.SendMessage( "newGameMessage", "HyperShot" ); }
						StartCoroutine_Auto( onNormalAttackHit( oHit ) );
						mChar.sp++;  }  }  }  }
	}

	/// <summary>
	/// sLv is accepted but not forwarded, since the scan does not depend on a skill level.
	/// </summary>
	public virtual IEnumerator RPC_statScan( Vector3 mPos, Vector3 tDir, int tID, int sLv ) { return PlaystatScanAnimation( mPos, tDir, tID ); }

	/// Actions: statScan
	public IEnumerator PlaystatScanAnimation( Vector3 mPos, Vector3 tDir, int tID ) {
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "statScan";
		// The cooldown starts at once, even if the scan is later cut short.
		mChar.addTimeOut( "statScan", mChar.agiAdjust(30.0F) );
		mTransform.position = mPos;
		mTransform.LookAt( mPos + Math.vFlat(tDir) );
		PlayAnimation( "statScan", 0.0F );
		// Rewind restarts the clip when statScan is still playing from an earlier use.
		animation.Rewind();
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = mTransform.forward;
		mChar.moveSpeed = 0.0F;
		// Random.Range(0, 2) returns 0 or 1, so each of the two voice lines has an even chance.
		if ( PlayerPrefs.GetInt("pvoice", 1) != 0 ) { if ( mChar.isMine || ( ( Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7 ) ) ) { if ( UnityEngine.Random.Range(0, 2) == 0 ) { if ( statScan1Voice == null ) { statScan1Voice = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Rabbit/Voices/statScan1", typeof(AudioClip) ); } if ( statScan1Voice ) { audio.PlayOneShot( statScan1Voice, !mChar.isMine ? 0.75F : 1.0F ); } else { Debug.LogError( "Cannot find statScan1 voice" ); }  }  else { if ( statScan2Voice == null ) { statScan2Voice = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Rabbit/Voices/statScan2", typeof(AudioClip) ); } if ( statScan2Voice ) { audio.PlayOneShot( statScan2Voice, !mChar.isMine ? 0.75F : 1.0F ); } else { Debug.LogError( "Cannot find statScan2 voice" ); }  } }  }
		yield return new WaitForSeconds(0.2F);
		if ( mChar.actionState == "attack" && mChar.myCommand == "statScan" ) {
			// The target is looked up by actor number after the first wait; if it is missing, the
			// target effect and chat report are skipped, but the dust still spawns.
			GameObject mTarget = (GameObject)PhotonClient.ActorNrList[tID];
			CharacterControl mtChar = null;
			if ( mTarget ) {
				mtChar = (CharacterControl)mTarget.GetComponent( typeof(CharacterControl) );
				if ( statScanPrefab == null ) { statScanPrefab = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Rabbit/Effects/statScan" ); }
				// The effect is placed on the target's bounds at the point nearest a spot 1.5
				// units above the Rabbit.
				if ( statScanPrefab ) { mtChar.createEffect( statScanPrefab, mTarget.collider.ClosestPointOnBounds(mTransform.position+1.5F * Vector3.up), Quaternion.identity ); }
				else { Debug.LogError( "Cannot find statScan Effect" ); } }
			if ( statScanDustPrefab == null ) { statScanDustPrefab = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Rabbit/Effects/statScan_dust" ); }
			if ( statScanDustPrefab ) { Instantiate( statScanDustPrefab, mTransform.position, mTransform.rotation ); }
			else { Debug.LogError( "Cannot find statScan_dust Effect" ); }
			yield return new WaitForSeconds(0.5F);
			if ( mChar.actionState == "attack" && mChar.myCommand == "statScan" ) {
				// Only the caster posts the target's name, weight and eight stats, as three
				// self-type area chat lines.
				if ( mChar.isMine && mtChar ) {
					var lTag = "statScan@ "+mtChar.Name+" weigth:"+mtChar.weight;
						Chat.SubmitChat(PlayerData.User, lTag, eChatType.self, eChatMode.area);

					string text = string.Empty;
					text += " atk:"+mtChar.atk;
					text += " def:"+mtChar.def;
					text += " agi:"+mtChar.agi;
					text += " vit:"+mtChar.vit;
						Chat.SubmitChat(PlayerData.User, text, eChatType.self, eChatMode.area);

					string text2 = string.Empty;
					text2 += " mag:"+mtChar.mag;
					text2 += " cha:"+mtChar.cha;
					text2 += " tal:"+mtChar.tal;
					text2 += " lck:"+mtChar.lck;
						Chat.SubmitChat(PlayerData.User, text2, eChatType.self, eChatMode.area);
				}
				yield return new WaitForSeconds(0.1F);
				if ( mChar.actionState == "attack" && mChar.myCommand == "statScan" ) {
					mChar.actionState = "standby";
					mChar.actionTime = Time.time;
					mChar.myCommand = "none";
					// Unlike bounce and maimShot, nPosition is reset here on every client, not
					// only on remote copies.
					mChar.nPosition = mTransform.position;  }  }  }
	}

	public virtual IEnumerator RPC_maimShot( Vector3 mPos, Vector3 tDir, int tID, int sLv ) { return PlaymaimShotAnimation( mPos, tDir, tID, sLv ); }

	/// Actions: maimShot
	public IEnumerator PlaymaimShotAnimation( Vector3 mPos, Vector3 tDir, int tID, int sLv ) {
		// The target is resolved before the windup, and the shot aims at it even if it moves
		// during the 0.5 s.
		GameObject mTarget = (GameObject)PhotonClient.ActorNrList[tID];
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "maimShot";
		mChar.addTimeOut( "maimShot", mChar.agiAdjust(15.0F) );
		mTransform.position = mPos;
		mTransform.LookAt( mPos + Math.vFlat(tDir) );
		PlayAnimation( "maim", 0.2F );
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = mTransform.forward;
		mChar.moveSpeed = 0.0F;
		if ( PlayerPrefs.GetInt("pvoice", 1) != 0 ) { if ( mChar.isMine || ( ( Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7 ) ) ) { if ( UnityEngine.Random.Range(0, 2) == 0 ) { if ( maimShot1Voice == null ) { maimShot1Voice = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Rabbit/Voices/maimShot1", typeof(AudioClip) ); } if ( maimShot1Voice ) { audio.PlayOneShot( maimShot1Voice, !mChar.isMine ? 0.75F : 1.0F ); } else { Debug.LogError( "Cannot find maimShot1 voice" ); }  }  else { if ( maimShot2Voice == null ) { maimShot2Voice = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Rabbit/Voices/maimShot2", typeof(AudioClip) ); } if ( maimShot2Voice ) { audio.PlayOneShot( maimShot2Voice, !mChar.isMine ? 0.75F : 1.0F ); } else { Debug.LogError( "Cannot find maimShot2 voice" ); }  } }  }
		yield return new WaitForSeconds(0.5F);
		if ( mChar.actionState == "attack" && mChar.myCommand == "maimShot" ) {
			mChar.moveSpeed = -1.0F;
			// Origin and aim are raised by one unit; with a live target, the direction points from
			// that origin to the centre of the target's collider bounds.
			Vector3 shotOrigin = mPos + Vector3.up;
			Vector3 shotDir = tDir - Vector3.up;
			if ( mTarget ) { shotDir = mTarget.collider.bounds.center - mPos - Vector3.up; }
			Quaternion shotRot = Quaternion.FromToRotation( Vector3.forward, shotDir );
			if ( maimShotFirePrefab == null ) { maimShotFirePrefab = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Rabbit/Effects/maimShot_fire" ); }
			if ( maimShotFirePrefab ) { Instantiate( maimShotFirePrefab, shotOrigin, shotRot ); }
			else { Debug.LogError( "Cannot find maimShot_fire Effect" ); }
			yield return new WaitForSeconds(0.1F);
			if ( mChar.actionState == "attack" && mChar.myCommand == "maimShot" ) {
				if ( mChar.isMine ) {
					// This mask uses the current gameObject.layer, where nAttack uses
					// mOriginalLayer.
					int layerMask = ~( ( 1 << gameObject.layer ) + 2 + 4 );
					RaycastHit hit = new RaycastHit ();
					int shotRange = 16 + 5 * getNormalAttackLv();
					if ( Physics.Raycast( shotOrigin, shotDir, out hit, shotRange, layerMask ) ) {
						RPC_nAttack_hit( hit.point, mTransform.forward, 0 );
						if ( PhotonClient.IsInitialized() ) { ActionEvent( "RPC_nAttack_hit", hit.point, mTransform.forward, 0 ); }
						var hitObj = hit.collider.gameObject;
						var atkMod = 1;
						var isKneeShot = false;
						// Random.Range(0, 100) returns 0 to 99, so a lckAdjust(20) result of 20
						// gives a 20% knee-shot chance, which raises atkMod from 1 to 40.
						if ( mChar.hasSkill(402) && UnityEngine.Random.Range(0, 100) < mChar.lckAdjust(20) ) {
							atkMod = 40;
							isKneeShot = true; }
						// Damage is half of atk plus talAdjust of 5 per skill level, plus 20 with
						// skill 402; sLv 3 with 402 passes talAdjust(35).
						var hitID = mChar.hit( 99, hitObj, ((int)(0.5F * mChar.atk + mChar.talAdjust(( sLv * 5 + ( mChar.hasSkill(402) ? 20 : 0) )))), atkMod, 0, Math.vFlat(shotDir.normalized) );
						if ( hitID != 0 ) {
							// Only one of the two hit effects plays, chosen by the knee-shot roll.
							if ( isKneeShot ) {
								RPC_kneeShot_hit( hit.point, mTransform.forward, 0 );
								if ( PhotonClient.IsInitialized() ) { ActionEvent( "RPC_kneeShot_hit", hit.point, mTransform.forward, 0 ); } }
							else {
								RPC_maimShot_hit( hit.point, mTransform.forward, 0 );
								if ( PhotonClient.IsInitialized() ) { ActionEvent( "RPC_maimShot_hit", hit.point, mTransform.forward, 0 ); } }
							var Char = (CharacterControl)hitObj.GetComponent( typeof(CharacterControl) );
							var debuffRate = Damage.getDebuff( 3.0F, mChar.cha, Char.cha );
							// Applies the maim status at level sLv for the computed duration,
							// crediting this actor number.
							if ( Char ) { Char.RPC_AddStatus( "maim", sLv, debuffRate, 0, mChar.ActorNr ); }
							mChar.sp++;  }  }  }
				// Recovery: 0.1 s, the move stops, then 0.1 s more before standby.
				yield return new WaitForSeconds(0.1F);
				if ( mChar.actionState == "attack" && mChar.myCommand == "maimShot" ) {
					mChar.moveSpeed = 0.0F;
					yield return new WaitForSeconds(0.1F);
					if ( mChar.actionState == "attack" && mChar.myCommand == "maimShot" ) {
						mChar.moveSpeed = 0.0F;
						mChar.actionState = "standby";
						mChar.actionTime = Time.time;
						mChar.myCommand = "none";
						if ( !( mChar.isMine ) ) { mChar.nPosition = mTransform.position; }
						if ( !( mChar.isMine ) ) { mChar.oPosition = mTransform.position; }
						if ( !( mChar.isMine ) ) { mChar.nDirection = mTransform.forward;  }  }  }  }  }
	}
}
