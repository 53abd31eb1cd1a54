/*
 * Runs three timed mount attack sequences as coroutines. Each one stamps the attack into mChar's
 * action state and moves the transform to the given position. It then plays a one-shot animation
 * and, over a few frames, bends the Spine1 and Spine2 bones toward a target. After that it spawns
 * an effect, and only the owning client raycasts and applies damage. After every yield a sequence
 * quits if mChar.actionState is no longer "attack". It returns to "standby" only if its own
 * command is still current. Prefabs and voice clips live in fields that are loaded once and reused
 * by later calls.
 */
using UnityEngine;
using System.Collections;

public partial class ChampionMount : MonoBehaviour 
{

	//==============NormalAttack : chameleon_rAttack==============
	IEnumerator Chameleon_mount(Vector3 mPos, Vector3 tDir, int tID){
		// The target actor is looked up by id. Every later use is guarded by `if (actor)`, so when
		// the actor is absent the tDir passed in stays the aim.
		GameObject actor = (GameObject)PhotonClient.ActorNrList [tID];
		// Other code that changes actionState cancels this coroutine at its next check, which is
		// how another action can interrupt this one.
		mChar.actionState = "attack"; mChar.actionTime = Time.time; mChar.myCommand = "rAttack";
		mChar.addTimeOut ("nAttack", 0.6f);
		transform.position = mPos;
		transform.LookAt (mPos + Math.vFlat (tDir));

		animation.Rewind(); animation.Play ("rAttack");
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 9;

		Transform player_Spine1 = Math.findChildObject (gameObject.transform, "Spine1");
		Transform player_Spine2 = Math.findChildObject (gameObject.transform, "Spine2");
		int angle = 0;
		float time1 = Time.time;
		// This is a 0.2 s aim window. The Slerp factor 5 × elapsed reaches 1 at 0.2 s, so the
		// spine lands on the target pose as the loop ends; at 0.1 s it is halfway.
		while (Time.time < time1 + 0.2f) {
			if (mChar.actionState != "attack") yield break;
			if (actor) {
				Bounds bounds = actor.collider.bounds; tDir = bounds.center - transform.position;
			}
			// The angle is the horizontal angle to the target, clamped to 0..120 and truncated to
			// int, and the spine yaw uses half of it: a target at 100° twists 50°. The left and
			// right branches write 360 − 0.5·angle versus 0.5·angle, so the twist goes the
			// opposite way while the values stay within 0..360.
			angle = (int)Mathf.Clamp (Vector3.Angle(Math.vFlat(tDir), transform.forward), 0, 120);
			if (Vector3.Angle(Math.vFlat(tDir), -transform.right) < 90) {
				if (player_Spine1) player_Spine1.localEulerAngles = Vector3.Slerp (new Vector3 (3f, 358f, 284f), new Vector3 (0, 360f-0.5f*angle, 270f), 5f * (Time.time - time1));
				if (player_Spine2) player_Spine2.localEulerAngles = Vector3.Slerp(new Vector3(1.7f, 3.11f, 18f), new Vector3(0.5f*angle, 0f, 0f), 5f*(Time.time-time1));
			} else {
				if (player_Spine1) player_Spine1.localEulerAngles = Vector3.Slerp (new Vector3 (3f, -2f, 284f), new Vector3 (0f, 0.5f*angle, 270f), 5f * (Time.time - time1));
				if (player_Spine2) player_Spine2.localEulerAngles = Vector3.Slerp(new Vector3(361.7f, 3.11f, 18), new Vector3(360f-0.5f*angle, 0f, 0f), 5f * (Time.time - time1));
			}
			yield return null; 
		} 
		// The mWep2 renderers are hidden for the shot. Each later exit turns them back on unless
		// an "invisible" status is present.
		Component[] comps = mChar.mWep2.GetComponentsInChildren (typeof(Renderer));
		foreach (Component comp in comps) ((Renderer)comp).enabled = false;
		// The projectile, the effect and the damage run only when Game.mGameType is above 4.
		// Otherwise only the animation plays.
		if (Game.mGameType > 4) {
			// Short target vectors are stretched to length 4 before the muzzle offset is
			// subtracted: a 1-unit tDir becomes 4 units in the same direction.
			if (tDir.magnitude < 4f) tDir = 4f * tDir.normalized;
			// Here the angle becomes negative for a target on the right, so rotateH receives the
			// opposite sign from a target on the left.
			if (Vector3.Angle(Math.vFlat(tDir), transform.right) < 90) angle *= -1;
			Vector3 startPos = transform.position + Math.rotateH (transform.TransformDirection (0f, 2.5f, 2f), angle);
			Vector3 startDir = tDir - transform.TransformDirection (Math.rotateH (new Vector3 (0f, 2.5f, 2f), angle));
			// With a live actor, the aim is recomputed from the actual start point to the collider
			// centre, replacing the offset-based estimate.
			if (actor) startDir = actor.collider.bounds.center - startPos;

			// The prefab is loaded once into the field and reused by later attacks.
			if (!chameleonRAttackPrefab) chameleonRAttackPrefab = Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/chameleon_rAttack") as GameObject;
			if (chameleonRAttackPrefab) Instantiate (chameleonRAttackPrefab, startPos, Quaternion.LookRotation(startDir));
			else Debug.LogError ("Cannot find chameleon_rAttack effect");

			// Only the owning client casts rays and deals damage; other clients only show the
			// effect. RaycastAll returns every collider within 36 units, so each one is hit.
			if (mChar.isMine) {
				int layerMask = 130816 - (1 << gameObject.layer);
				RaycastHit[] hits = Physics.RaycastAll (startPos, startDir, 36f, layerMask);
				for (int i = 0; i < hits.Length; i++) {
					GameObject target = hits[i].collider.gameObject;
					// Each hit deals half of atk, truncated: atk 45 gives 22.
					if (target) mChar.hit (1, target, (int)(0.5f * mChar.atk), 2, 0, 0.2f * transform.forward);
				}
			}
		}
		yield return new WaitForSeconds (0.2f);
		// This exit restores the weapon renderers before quitting, so an interrupted attack does
		// not leave the weapon hidden.
		if (mChar.actionState != "attack") { if (mChar.getStatus ("invisible") == null) foreach (Component comp in comps) ((Renderer)comp).enabled = true; yield break; }

		animation.CrossFade ("run", 0.1f);
		animation.wrapMode = WrapMode.Loop;

		// This is a 0.1 s recovery, with a factor of 10 × elapsed. The < 180 tests choose between
		// two equivalent rest poses (−2 and 358, 1.7 and 361.7), so the Euler Slerp starts from
		// the same side of the 0/360 wrap as the current reading.
		time1 = Time.time; 
		while (Time.time < time1 + 0.1f) {
			if (player_Spine1) if (player_Spine1.localEulerAngles.y < 180) player_Spine1.localEulerAngles = Vector3.Slerp (player_Spine1.localEulerAngles, new Vector3 (3f, -2f, 284f), 10f * (Time.time - time1)); else  player_Spine1.localEulerAngles = Vector3.Slerp (player_Spine1.localEulerAngles, new Vector3 (3f, 358f, 284f), 10f * (Time.time - time1));
			if (player_Spine2) if (player_Spine2.localEulerAngles.x < 180) player_Spine2.localEulerAngles = Vector3.Slerp(player_Spine2.localEulerAngles, new Vector3(1.7f, 3.11f, 18f), 10f * (Time.time - time1)); else player_Spine2.localEulerAngles = Vector3.Slerp (player_Spine2.localEulerAngles, new Vector3 (361.7f, 3.11f, 18f), 10f * (Time.time - time1));
			yield return null; 
			if (mChar.actionState != "attack") { if (mChar.getStatus ("invisible") == null) foreach (Component comp in comps) ((Renderer)comp).enabled = true; yield break; }
		}
		if (mChar.getStatus ("invisible") == null) {
			foreach (Component comp in comps) ((Renderer)comp).enabled = true;
		}
		// The reset happens only if this attack still owns the state. For copies not owned by this
		// client, nPosition, oPosition and nDirection are set to the current pose, so movement
		// continues from where the attack ended.
		if ((mChar.actionState == "attack") && (mChar.myCommand == "rAttack")) {
			mChar.actionState = "standby"; mChar.actionTime = Time.time; mChar.myCommand = "none";
			if (!mChar.isMine) { mChar.nPosition = transform.position; mChar.oPosition = transform.position; mChar.nDirection = transform.forward;}
		} 
	}
	
	
	//==============SkillNAttack : rabbit_nAttack==============
	IEnumerator Proto_mount_nAttack(Vector3 mPos, Vector3 tDir, int tID){
		// When no actor is found, the target point falls back to mPos + tDir.
		GameObject actor = (GameObject)PhotonClient.ActorNrList [tID];
		Vector3 tPos = mPos + tDir;  //default

		mChar.actionState = "attack"; mChar.actionTime = Time.time; mChar.myCommand = "nAttack";
		mChar.addTimeOut ("nAttack", 2f);
		transform.position = mPos;
		animation.Play ("nAttack");
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		// Speed is zero, so this attack is cast standing still, unlike the rAttack variants, which
		// move at 9.
		mChar.moveSpeed = 0;
		// The && binds first, so the voice plays if the pvoice setting is on and either this
		// client owns the mount or the game type and team test pass. Non-owners hear it at 0.75
		// volume.
		if (PlayerPrefs.GetInt ("pvoice", 1) != 0) if (mChar.isMine || (Game.mGameType > 4) && (Game.mTeam == mChar.mOriginalLayer - 7)) {
			if (rabbitNAttack1Voice == null) rabbitNAttack1Voice = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/nAttack1",typeof(AudioClip)) as AudioClip;
			if (rabbitNAttack1Voice) this.audio.PlayOneShot (rabbitNAttack1Voice, (!mChar.isMine)? 0.75f:1.0f); 
			else Debug.LogError ("Cannot find rabbit_nAttack voice");
		}

		Transform player_Spine1 = Math.findChildObject (gameObject.transform, "Spine1");
		Transform player_Spine2 = Math.findChildObject (gameObject.transform, "Spine2");
		Vector3 end1 = Vector3.zero, end2 = Vector3.zero;
		int angle = 0;
		float time1 = Time.time;
		// The loop runs 0.4 s, but the factor 5 × elapsed reaches 1 at 0.2 s. Vector3.Slerp clamps
		// t, so the pose holds on end1 and end2 for the rest of the loop.
		while (Time.time < time1 + 0.4f) {
			if (mChar.actionState != "attack") yield break;
			if (actor) { tPos = actor.collider.bounds.center; tDir = tPos - transform.position; }
			// The unclamped angle (0..180) blends the poses in two segments that meet at 90. For
			// example, 45° gives t = 0.495 on the first pair, and 180° gives t = 0.99 on the
			// second pair.
			angle = (int)Vector3.Angle (Math.vFlat(tDir), transform.forward);
			if (angle < 90) {
				end1 = Vector3.Slerp (new Vector3 (51f, 10f, 17.5f), new Vector3 (80f, 144f, 149f), 0.011f*angle);
				end2 = Vector3.Slerp (new Vector3 (-16f, 35f, 292f), new Vector3 (7f, -1f, 297f), 0.011f*angle);
			} else {
				end1 = Vector3.Slerp (new Vector3 (80f, 144f, 149f), new Vector3 (1.5f, 180f, 185f), 0.011f*(angle-90));
				end2 = Vector3.Slerp (new Vector3 (7f, -1, 297f), new Vector3 (15f, -10f, 298f), 0.011f*(angle-90));
			}
			if (player_Spine1) player_Spine1.localEulerAngles = Vector3.Slerp (new Vector3 (69f, 46.5f, 48f), end1, 5f * (Time.time - time1));
			if (player_Spine2) player_Spine2.localEulerAngles = Vector3.Slerp (new Vector3 (-5f, 13.6f, 290f), end2, 5f * (Time.time - time1));
			yield return null; 
		}
		yield return new WaitForSeconds (0.1f);
		if (mChar.actionState != "attack") yield break;
		// This angle is never negative, so the muzzle offset always turns the same way whichever
		// side the target is on.
		Vector3 startPos = transform.position + Math.rotateH(transform.TransformDirection (0f, 2.2f, 1f), angle);
		Vector3 startDir = tPos - transform.position - Math.rotateH (transform.TransformDirection (0f, 2.2f, 1f), angle);
		Quaternion startRot = Quaternion.LookRotation(startDir);

		if (!rabbitNAttackFirePrefab) rabbitNAttackFirePrefab = Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/rabbit_nAttack_fire") as GameObject; 
		if (rabbitNAttackFirePrefab) Instantiate (rabbitNAttackFirePrefab, startPos, startRot);
		else Debug.LogError ("Cannot find rabbit_nAttack Effect");

		if (mChar.isMine) {
			// The mask drops the mount's own layer and layers 1 and 2.
			int layerMask = ~(1 << gameObject.layer | 1 << 1 | 1 << 2 );
			RaycastHit hit; int range = 32;
			// A single Raycast stops at the first collider within 32 units. The hit effect plays
			// locally and is sent through ActionEvent once Photon is initialised. sp increases
			// only when hit returns non-zero.
			if (Physics.Raycast(startPos, startDir, out hit, range, layerMask)) {
				RPC_nAttack_rabbit_hit(hit.point, transform.forward, 0);
				if (PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack_rabbit_hit", hit.point, transform.forward, 0);
				if (mChar.hit (1, hit.collider.gameObject, mChar.atk, 1, 0, Math.vFlat(startDir.normalized)) != 0) mChar.sp ++;
			}
		}
		yield return new WaitForSeconds (0.20f);
		if (mChar.actionState != "attack") yield break;

		// The pose blends from end1 and end2 back to the rest pose over 0.2 s while the animation
		// crossfades to "root".
		animation.CrossFade ("root", 0.2f);
		animation.wrapMode = WrapMode.Loop;
		time1 = Time.time; 
		while (Time.time < time1 + 0.2f) {
			if (player_Spine1) player_Spine1.localEulerAngles = Vector3.Slerp (end1, new Vector3 (69f, 46.5f, 48f), 5f * (Time.time - time1));
			if (player_Spine2) player_Spine2.localEulerAngles = Vector3.Slerp (end2, new Vector3 (-5f, 13.6f, 290f), 5f * (Time.time - time1));
			yield return null; 
			if (mChar.actionState != "attack") yield break;
		}
		// This is the same ownership check as the other attacks, keyed on the "nAttack" command.
		if ((mChar.actionState == "attack") && (mChar.myCommand == "nAttack")) {
			mChar.actionState = "standby"; mChar.actionTime = Time.time; mChar.myCommand = "none";
			if (!mChar.isMine) { mChar.nPosition = transform.position; mChar.oPosition = transform.position; mChar.nDirection = transform.forward;}
		}
	}
	
	
	//==============SkillRAttack : rabbit_rAttack==============
	IEnumerator Proto_mount_rAttack(Vector3 mPos, Vector3 tDir, int tID){
		// This follows the same flow as Proto_mount_nAttack, with these differences: speed 9, a
		// 0.2 s aim followed by a 0.3 s hold, a cast voice played after the effect, double atk
		// damage, and a crossfade to "run". It reuses the nAttack fire prefab and hit RPC.
		GameObject actor = (GameObject)PhotonClient.ActorNrList [tID];
		Vector3 tPos = mPos + tDir;  //default

		mChar.actionState = "attack"; mChar.actionTime = Time.time; mChar.myCommand = "rAttack";
		// The timeout key is "nAttack" here too, with the same 2 s as the normal attack.
		mChar.addTimeOut ("nAttack", 2f);
		transform.position = mPos;
		animation.Play ("rAttack");
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 9;

		Transform player_Spine1 = Math.findChildObject (gameObject.transform, "Spine1");
		Transform player_Spine2 = Math.findChildObject (gameObject.transform, "Spine2");
		Vector3 end1 = Vector3.zero, end2 = Vector3.zero;
		int angle = 0;
		float time1 = Time.time;
		// Because the aim loop lasts exactly 0.2 s and the factor is 5 × elapsed, the spine
		// reaches end1 and end2 just as the loop ends, without the hold that nAttack has.
		while (Time.time < time1 + 0.2f) {
			if (mChar.actionState != "attack") yield break;
			if (actor) { tPos = actor.collider.bounds.center; tDir = tPos - transform.position; }
			angle = (int)Vector3.Angle (Math.vFlat(tDir), transform.forward);
			if (angle < 90) {
				end1 = Vector3.Slerp (new Vector3 (58f, 4.5f, 18f), new Vector3 (90f, 0f, 0f), 0.011f*angle);
				end2 = Vector3.Slerp (new Vector3 (-24f, 43f, 288f), new Vector3 (0f, 0f, 300f), 0.011f*angle);
			} else {
				end1 = Vector3.Slerp (new Vector3 (90f, 0f, 0f), new Vector3 (160f, 4f, 6f), 0.011f*(angle-90));
				end2 = Vector3.Slerp (new Vector3 (0f, 0f, 300f), new Vector3 (16f, -30f, 295f), 0.011f*(angle-90));
			}
			if (player_Spine1) player_Spine1.localEulerAngles = Vector3.Slerp (new Vector3 (54f, 66f, 55.5f), end1, 5f * (Time.time - time1));
			if (player_Spine2) player_Spine2.localEulerAngles = Vector3.Slerp (new Vector3 (23f, 32.5f, 310f), end2, 5f * (Time.time - time1));
			yield return null; 
		}
		yield return new WaitForSeconds (0.3f);
		if (mChar.actionState != "attack") yield break;
		Vector3 startPos = transform.position + Math.rotateH(transform.TransformDirection (0f, 2.2f, 1f), angle);
		Vector3 startDir = tPos - transform.position - Math.rotateH (transform.TransformDirection (0f, 2.2f, 1f), angle);
		Quaternion startRot = Quaternion.LookRotation(startDir);

		if (!rabbitNAttackFirePrefab) rabbitNAttackFirePrefab = Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/rabbit_nAttack_fire") as GameObject; 
		if (rabbitNAttackFirePrefab) Instantiate (rabbitNAttackFirePrefab, startPos, startRot);
		else Debug.LogError ("Cannot find rabbit_nAttack Effect");

		if (PlayerPrefs.GetInt ("pvoice", 1) != 0) if (mChar.isMine || (Game.mGameType > 4) && (Game.mTeam == mChar.mOriginalLayer - 7)) {
			if (rabbitCast1Voice == null) rabbitCast1Voice = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/cast1",typeof(AudioClip)) as AudioClip;
			if (rabbitCast1Voice) this.audio.PlayOneShot (rabbitCast1Voice, (!mChar.isMine)? 0.75f:1.0f); 
			else Debug.LogError ("Cannot find rabbit_rAttack voice");
		}

		if (mChar.isMine) {
			int layerMask = ~(1 << gameObject.layer | 1 << 1 | 1 << 2 );
			RaycastHit hit; int range = 32;
			if (Physics.Raycast(startPos, startDir, out hit, range, layerMask)) {
				RPC_nAttack_rabbit_hit(hit.point, transform.forward, 0);
				if (PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack_rabbit_hit", hit.point, transform.forward, 0);
				// Damage is 2 × atk, so atk 30 deals 60. sp rises only on a non-zero hit result.
				if (mChar.hit (1, hit.collider.gameObject, 2 * mChar.atk, 1, 0, Math.vFlat(startDir.normalized)) != 0) mChar.sp ++;
			} 
		}
		yield return new WaitForSeconds (0.2f);
		if (mChar.actionState != "attack") yield break;

		animation.CrossFade ("run", 0.2f);
		animation.wrapMode = WrapMode.Loop;
		time1 = Time.time; 
		while (Time.time < time1 + 0.2f) {
			if (player_Spine1) player_Spine1.localEulerAngles = Vector3.Slerp (end1, new Vector3 (54f, 66f, 55.5f), 5f * (Time.time - time1));
			if (player_Spine2) player_Spine2.localEulerAngles = Vector3.Slerp (end2, new Vector3 (23f, 32.5f, 310f), 5f * (Time.time - time1));
			yield return null; 
			if (mChar.actionState != "attack") yield break;
		}
		// The reset checks for "rAttack", so a newer command set during the sequence keeps control
		// of the state.
		if ((mChar.actionState == "attack") && (mChar.myCommand == "rAttack")) {
			mChar.actionState = "standby"; mChar.actionTime = Time.time; mChar.myCommand = "none";
			if (!mChar.isMine) { mChar.nPosition = transform.position; mChar.oPosition = transform.position; mChar.nDirection = transform.forward;}
		}
	}
	
}
