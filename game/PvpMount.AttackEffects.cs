/*
 * Drives three timed attack sequences for a mounted character as coroutines. Each sequence sets
 * the shared mChar action fields, then plays animation, voice, effects and damage at fixed delays.
 * After every wait it checks that actionState is still "attack", so any state change made
 * elsewhere cancels the rest of the sequence. Only the owning client (mChar.isMine) applies damage
 * or fires the projectile. Each sequence ends by returning to standby, but only if its own command
 * is still current.
 */
using UnityEngine;
using System.Collections;

public partial class PvpMount : MonoBehaviour
{
	/// <summary>
	/// Sequence timing: the voice plays at 0.3 s, the effect at 0.4 s, area damage at 0.5 s and
	/// standby at 0.8 s, all well inside the 1.5 s timeout.
	/// </summary>
	IEnumerator nAttack1_effect (Vector3 mPos, Vector3 tDir)
	{
	 	mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "nAttack";
		mChar.addTimeOut("nAttack", 1.5f);

		transform.position = mPos;
		transform.LookAt (mPos + Math.vFlat(tDir));
		animation.CrossFade("nAttack", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;

		yield return new WaitForSeconds (0.3f);

		if (mChar.actionState != "attack") yield break;
		if (PlayerPrefs.GetInt ("pvoice", 1) != 0) {
			// Voices play for the local character or, in game types above 4, for characters whose
			// original layer minus 7 equals the local team; other players' voices play at 0.75
			// volume.
			if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7) {
				if (catNAttack1Voice == null) catNAttack1Voice = Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/nAttack1", typeof(AudioClip)) as AudioClip;
				if (catNAttack1Voice) audio.PlayOneShot(catNAttack1Voice, mChar.isMine ? 1f : 0.75f); else Debug.LogError("Cannot find  cat_nAttack voice");
			}
		}

		yield return new WaitForSeconds (0.1f);

		if (mChar.actionState != "attack") yield break;
		if (catNAttackPrefab == null) catNAttackPrefab = Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/cat_nAttack", typeof(GameObject)) as GameObject;
		if (catNAttackPrefab) mChar.createEffect(catNAttackPrefab, transform.position, transform.rotation); else Debug.LogError("Cannot find cat_nAttack effect");

		yield return new WaitForSeconds (0.1f);

		if (mChar.actionState != "attack") yield break;
   		if (mChar.isMine) {
   			// Every target returned gets 0.75 × atk (atk 100 gives 75) and a push of 0.5 along the
   			// unflattened direction from the mount to that target.
   			var areaTarget = Damage.FindAreaTarget(transform.position, 7f, 3f, 130816 - (1 << gameObject.layer));
   			foreach (GameObject target2 in areaTarget) {
				mChar.hit(1, target2, (int)(0.75f * mChar.atk), 1, 0, 0.5f * (target2.transform.position - transform.position).normalized);
			}
		}

		yield return new WaitForSeconds (0.3f);

		// Checking myCommand as well stops this sequence from overwriting a newer action that
		// started while it waited. On remote copies the synced position and direction are reset to
		// the current transform.
		if (mChar.actionState == "attack" && mChar.myCommand == "nAttack") {
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			
			if (!mChar.isMine) {
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}		
	}

	/// <summary>
	/// Ranged shot: the mount slides forward at speed 8 while the shot fires at 0.6 s and standby
	/// follows at 0.8 s. With tID 0 it aims at mPos + tDir.
	/// </summary>
	IEnumerator rAttack_effect (Vector3 mPos, Vector3 tDir, int tID)
	{		
 		var targetPoint = mPos + tDir;

 		GameObject target = null;
 		if (tID != 0) {
 			object obj2 = PhotonClient.ActorNrList[tID];
 			target = obj2 as GameObject;
 		} 		

	 	mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "rAttack";
		mChar.addTimeOut("nAttack", 1.5f);

		transform.position = mPos;
		animation.CrossFade("rAttack", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 8f;

		yield return new WaitForSeconds (0.4f);

		if (mChar.actionState != "attack") yield break;
		if (PlayerPrefs.GetInt ("pvoice", 1) != 0) {
			if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7) {
				if (catNAttack4Voice == null) catNAttack4Voice = Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/nAttack4", typeof(AudioClip)) as AudioClip;
				if (catNAttack4Voice) audio.PlayOneShot(catNAttack4Voice, mChar.isMine ? 1f : 0.75f); else Debug.LogError("Cannot find  cat_rAttack voice");
			}
		}

		yield return new WaitForSeconds (0.1f);

		if (mChar.actionState != "attack") yield break;
		// Refreshes the aim to the target's collider centre just before firing, so a moving target
		// is tracked.
		if (target) targetPoint = target.collider.bounds.center;

		yield return new WaitForSeconds (0.1f);

		if (mChar.actionState != "attack") yield break;
		var tPoint = transform.position + transform.TransformDirection(0, 2.2f, 1.2f);
		var tDirection = (targetPoint - tPoint).normalized;
		// If the target lies behind the muzzle, it fires forward and slightly downward instead (6
		// forward, 1 down, about 9.5°).
		if (Vector3.Dot(transform.forward, tDirection) < 0f) tDirection = (6f * transform.forward - Vector3.up).normalized;

		var myQuat = Quaternion.FromToRotation(Vector3.forward, tDirection);
		
		if (catRAttackPrefab == null) catRAttackPrefab = Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/cat_rAttack", typeof(GameObject)) as GameObject;
		if (catRAttackPrefab) Instantiate (catRAttackPrefab, tPoint, myQuat); else Debug.LogError("Cannot find cat_rAttack effect");

	   	if (mChar.isMine) {
	    	// The mask excludes the mount's own layer and the bits with values 2 and 4.
	    	var obstacleLayer = ~((1 << gameObject.layer) + 2 + 4);
	   		RaycastHit point;
			if (Physics.Raycast(tPoint, tDirection, out point, 40f, obstacleLayer)) {
				// The hit effect runs locally and is also sent to other clients when Photon is up.
				// Damage is 1.5 × atk, so atk 100 gives 150.
				RPC_rAttack_cat_hit(point.point, transform.forward, 0);
				if (PhotonClient.IsInitialized ()) ActionEvent("RPC_rAttack_cat_hit", point.point, transform.forward, 0);

				var target2 = point.collider.gameObject;
				if (target2) mChar.hit(25, target2, (int)(1.5f * mChar.atk), 3, 0, transform.forward);
	   		}
	  	}

		yield return new WaitForSeconds (0.2f);

		if (mChar.actionState == "attack" && mChar.myCommand == "rAttack") {
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			
			if (!mChar.isMine) {
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}		
	}

	/// <summary>
	/// Turret-style shot: the spine bones twist toward the target for 0.2 s and weapon 2 is hidden.
	/// The projectile is fired, then the pose eases back over 0.1 s.
	/// </summary>
	IEnumerator wAttack_effect (Vector3 mPos, Vector3 tDir, int tID)
	{
		GameObject target;

 		object obj2 = PhotonClient.ActorNrList[tID];
 		target = obj2 as GameObject;

	 	mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "nAttack";
		mChar.addTimeOut("nAttack", 0.6f);
		
		transform.position = mPos;		
		animation.Rewind();
		animation.Play("nAttack");
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;

		Transform spine1 = Math.findChildObject (gameObject.transform, "Spine1");
		Transform spine2 = Math.findChildObject (gameObject.transform, "Spine2");
		float tStart = Time.time;
		int theta = 0;

		while (Time.time < tStart + 0.2f) {
			if (mChar.actionState != "attack") yield break;
			if (target) tDir = target.collider.bounds.center - transform.position;

			// theta is the horizontal angle from forward to the target, clamped to 120. The branch
			// picks the twist side; theta 60 on the left gives spine1 yaw 330 and spine2 x 30.
			theta = (int)Mathf.Clamp(Vector3.Angle(Math.vFlat(tDir), transform.forward), 0, 120);
			if (Vector3.Angle(Math.vFlat(tDir), -transform.right) < 90) {
				// The factor 5 × elapsed reaches 1 at 0.2 s, when the loop ends.
				if (spine1) spine1.localEulerAngles = Vector3.Slerp(new Vector3(2.5f, 357, 272), new Vector3(0, 360 - 0.5f * theta, 270), 5 * (Time.time - tStart));
				if (spine2) spine2.localEulerAngles = Vector3.Slerp(new Vector3(2.15f, 2.8f, 9.71f), new Vector3(0.5f * theta, 0, 0), 5 * (Time.time - tStart));
			} else {
				if (spine1) spine1.localEulerAngles = Vector3.Slerp(new Vector3(2.5f, -3, 272), new Vector3(0, 0.5f * theta, 270), 5 * (Time.time - tStart));
				if (spine2) spine2.localEulerAngles = Vector3.Slerp(new Vector3(362.15f, 2.8f, 9.71f), new Vector3(360 - 0.5f * theta, 0, 0), 5 * (Time.time - tStart));
			}

			yield return null;
		}

		Component[] renderers = mChar.mWep2.GetComponentsInChildren(typeof(Renderer));
		foreach (Component r1 in renderers) ((Renderer)r1).enabled = false;

		if (mChar.isMine && Game.mGameType > 4) {
			// Very close aims are stretched to length 4, and theta is negated for targets on the
			// right. The fire origin is the twisted muzzle offset, and the fire direction is taken
			// from that twisted muzzle.
			if (tDir.magnitude < 4) tDir = 4 * tDir.normalized;
			if (Vector3.Angle(Math.vFlat(tDir), transform.right) < 90) theta *= -1;
			Vector3 firePos = transform.position + Math.rotateH(transform.TransformDirection(0, 2.5f, 2), theta);
			Vector3 fireDir = tDir - transform.TransformDirection(Math.rotateH(new Vector3(0, 2.5f, 2), theta));
			RPC_nAttack_chameleon_fire(firePos, fireDir, 0);
			if (PhotonClient.IsInitialized ()) ActionEvent("RPC_nAttack_chameleon_fire", firePos, fireDir, 0);
		}

		yield return new WaitForSeconds (0.2f);

		if (mChar.actionState != "attack") {
			// Renderers come back only when no "invisible" status exists, so an invisible mount
			// stays hidden on every exit path.
			if (mChar.getStatus("invisible") == null) foreach (Component r3 in renderers) ((Renderer)r3).enabled = true;
			yield break;
		}
		animation.CrossFade("root", 0.1f);
		animation.wrapMode = WrapMode.Loop;
		tStart = Time.time;

		while (Time.time < tStart + 0.1f) {
			// Unity returns localEulerAngles in 0–360. Choosing 357 or -3 (and 2.15 or 362.15) by
			// the current angle's half keeps each blend near the current value rather than
			// sweeping through 180.
			if (spine1) if (spine1.localEulerAngles.y < 180) spine1.localEulerAngles = Vector3.Slerp(spine1.localEulerAngles, new Vector3(2.5f, -3, 272), 5 * (Time.time - tStart)); else spine1.localEulerAngles = Vector3.Slerp(spine1.localEulerAngles, new Vector3(2.5f, 357, 272), 5 * (Time.time - tStart));
			if (spine2) if (spine2.localEulerAngles.x < 180) spine2.localEulerAngles = Vector3.Slerp(spine2.localEulerAngles, new Vector3(2.15f, 2.8f, 9.7f), 5 * (Time.time - tStart)); else spine2.localEulerAngles = Vector3.Slerp(spine2.localEulerAngles, new Vector3(362.15f, 2.8f, 9.71f), 5 * (Time.time - tStart));
			yield return null;
			if (mChar.actionState != "attack") {
				if (mChar.getStatus("invisible") == null) foreach (Component r3 in renderers) ((Renderer)r3).enabled = true;
				yield break;
			}
		}

		if (mChar.getStatus("invisible") == null) {
			foreach (Component r2 in renderers) ((Renderer)r2).enabled = true;
		}

		if (mChar.actionState == "attack" && mChar.myCommand == "nAttack") {
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			
			if (!mChar.isMine) {
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}
	}
}
