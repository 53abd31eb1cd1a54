/*
 * Plays three mount attacks as coroutines: the chameleon ranged attack and the rabbit normal and
 * ranged attacks. Each one takes over mChar by setting actionState to "attack" and its own
 * myCommand, and snaps the mount to mPos. It then bends the Spine1 and Spine2 bones toward the
 * target over a short wind-up, spawns an effect, and applies damage through mChar.hit on the
 * owning client only (mChar.isMine). Between waits it checks whether actionState is still "attack"
 * and quits early if not. At the end it returns to "standby" only if myCommand still names this
 * attack. Effect prefabs and voice clips are loaded from Resources the first time they are needed
 * and kept in fields.
 */
using UnityEngine;
using System.Collections;

public partial class PvpMount : MonoBehaviour {
	/// <summary>
	/// tID indexes PhotonClient.ActorNrList; when that entry is null, the tDir passed in is the
	/// only aim the attack has.
	/// </summary>
	IEnumerator chameleon_rAttack(Vector3 mPos, Vector3 tDir, int tID) {
		GameObject tObj = (GameObject)(PhotonClient.ActorNrList[tID]);
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "rAttack";
		// The 0.6 second timeout is registered under the "nAttack" key even though this is the
		// rAttack.
		mChar.addTimeOut("nAttack", 0.6f);
		transform.position=mPos;
		transform.LookAt(mPos+Math.vFlat(tDir));
		animation.Rewind();
		animation.Play("rAttack");
		animation.wrapMode = WrapMode.Once;
		// The chameleon keeps moving forward at speed 8 while it attacks.
		mChar.vMovement = transform.forward;
		mChar.moveSpeed =8;
		Transform tChild1 = Math.findChildObject(gameObject.transform, "Spine1");
		Transform tChild2 = Math.findChildObject(gameObject.transform, "Spine2");
		int tAngle = 0;
		float t1 = Time.time;
		// During the 0.2 second wind-up the aim is refreshed each frame toward the target
		// collider's centre. The Slerp factor 5*elapsed reaches 1 at 0.2 seconds; at 0.1 seconds
		// the bones are halfway to their aim pose.
		while(Time.time<t1+0.2f){
			if (mChar.actionState!="attack") yield break;
			if(tObj) tDir = tObj.collider.bounds.center - transform.position;
			// tAngle is clamped to 0..120 and reused after the loop to offset where the effect
			// starts.
			tAngle = (int)Mathf.Clamp(Vector3.Angle(Math.vFlat(tDir), transform.forward), 0, 120);
			// An angle under 90 to -right puts the target on the left. Spine1 yaw then heads to
			// 360-0.5*tAngle, so a tAngle of 60 gives 330.
			if(Vector3.Angle(Math.vFlat(tDir), -transform.right)<90){
				if(tChild1) tChild1.localEulerAngles = Vector3.Slerp(new Vector3(3,358,284), new Vector3(0,360-0.5f*tAngle,270), 5*(Time.time-t1));
				if(tChild2) tChild2.localEulerAngles = Vector3.Slerp(new Vector3(1.7f,3.11f,18), new Vector3(.5f*tAngle,0,0), 5*(Time.time-t1));
			}else{
				if(tChild1) tChild1.localEulerAngles = Vector3.Slerp(new Vector3(3,-2,284), new Vector3(0,0.5f*tAngle,270), 5*(Time.time-t1));
				if(tChild2) tChild2.localEulerAngles = Vector3.Slerp(new Vector3(361.7f,3.11f,18), new Vector3(360-0.5f*tAngle,0,0), 5*(Time.time-t1));
			}
			yield return null;
		}
		// The weapon is hidden from here on. Every exit after this point shows it again unless the
		// "invisible" status is active.
		Component[] tRenderers = mChar.mWep2.GetComponentsInChildren(typeof(Renderer));
		foreach(Renderer tRenderer in tRenderers) tRenderer.enabled = false;
		// The projectile and its damage happen only when Game.mGameType is above 4.
		if(Game.mGameType>4){
			// A target closer than 4 units is pushed out to 4 along the same direction.
			if(tDir.magnitude<4) tDir = 4*tDir.normalized;
			// The angle is negated for targets on the right, so rotateH turns the muzzle offset
			// toward that side.
			if(Vector3.Angle(Math.vFlat(tDir), transform.right)<90) tAngle *= -1;
			Vector3 startP = transform.position + Math.rotateH(transform.TransformDirection(0, 2.5f, 2), tAngle);
			Vector3 staticP = tDir - transform.TransformDirection(Math.rotateH(new Vector3(0, 2.5f, 2), tAngle));
			// With a live target, the ray aims from startP straight at its collider centre,
			// replacing the offset-based estimate.
			if(tObj) staticP = tObj.collider.bounds.center - startP;
			if(!this.chameleonRAttackPrefab) this.chameleonRAttackPrefab = (GameObject)Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/chameleon_rAttack");
			if(this.chameleonRAttackPrefab) 	Instantiate(this.chameleonRAttackPrefab, startP, Quaternion.LookRotation(staticP)); else Debug.LogError("Cannot find chameleon_rAttack effect");
			if (mChar.isMine) {
				// 130816 sets bits 8 through 16; subtracting the mount's own layer bit keeps its
				// own colliders out of the ray.
				int tMask = 130816 - (1 << gameObject.layer);
				// RaycastAll hits every collider along 36 units, and each one takes half of atk,
				// truncated to an int (atk 15 gives 7).
				RaycastHit[] tHits = Physics.RaycastAll(startP, staticP, 36, tMask);
				for(int i=0; i<tHits.Length; i++){
					GameObject tTarget = tHits[i].collider.gameObject;
					if(tTarget) mChar.hit(1, tTarget, (int)(0.5f*mChar.atk), 2, 0, 0.2f*transform.forward);
				}
			}
		}
		yield return new WaitForSeconds(0.2f);
		if (mChar.actionState!="attack") {
			if(mChar.getStatus("invisible")==null) foreach(Renderer tRenderer in tRenderers) tRenderer.enabled = true;
			yield break;
		}
		// Over 0.1 seconds the spines ease back to rest. The code picks the rest value (358 or -2,
		// and 361.7 or 1.7) that lies on the same side of 180 as the current angle.
		animation.CrossFade("run", 0.1f);
		animation.wrapMode = WrapMode.Loop;
		t1 = Time.time;
		while(Time.time<t1+0.1f){
			if(tChild1){
				if(tChild1.localEulerAngles.y<180) tChild1.localEulerAngles = Vector3.Slerp(tChild1.localEulerAngles, new Vector3(3,-2,284), 10*(Time.time-t1));
				else tChild1.localEulerAngles = Vector3.Slerp(tChild1.localEulerAngles, new Vector3(3,358,284), 10*(Time.time-t1));
			}
			if(tChild2){
				if(tChild2.localEulerAngles.x<180) tChild2.localEulerAngles = Vector3.Slerp(tChild2.localEulerAngles, new Vector3(1.7f,3.11f,18), 10*(Time.time-t1));
				else tChild2.localEulerAngles = Vector3.Slerp(tChild2.localEulerAngles, new Vector3(361.7f,3.11f,18), 10*(Time.time-t1));
			}
			yield return null;
			if (mChar.actionState!="attack") {
				if(mChar.getStatus("invisible")==null) foreach(Renderer tRenderer in tRenderers) tRenderer.enabled = true;
				yield break;
			}
		}
		if(mChar.getStatus("invisible")==null){
			foreach(Renderer tRenderer in tRenderers) tRenderer.enabled = true;
		}
		// Standby is restored only if no other command replaced this attack during the coroutine.
		if (mChar.actionState=="attack" && mChar.myCommand=="rAttack") {
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			// On remote copies, the stored position and direction fields are reset to where the
			// mount now stands.
			if(!mChar.isMine) {
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}
	}

	/// <summary>
	/// The rabbit's normal attack stands still (moveSpeed 0), winds up for 0.4 seconds and fires a
	/// single ray.
	/// </summary>
	IEnumerator rabbit_nAttack(Vector3 mPos, Vector3 tDir, int tID) {
		GameObject tObj = (GameObject)(PhotonClient.ActorNrList[tID]);
		// Despite its name, tar_dir holds a world point, mPos+tDir, which is replaced by the
		// collider centre when tObj exists.
		Vector3 tar_dir = mPos+tDir; //target direction
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "nAttack";
		mChar.addTimeOut("nAttack", 2f);
		transform.position=mPos;
		animation.Play("nAttack");
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed =0;

		// The voice plays when the "pvoice" pref is not 0 (the default is 1) and the mount is our
		// own, or when game types above 4 have Game.mTeam equal to mOriginalLayer-7. Other
		// players' mounts play at 0.75 volume.
		if(PlayerPrefs.GetInt("pvoice",1)!=0){
			if(mChar.isMine||(Game.mGameType>4&&Game.mTeam==(mChar.mOriginalLayer-7))){
				if(!this.rabbitNAttack1Voice) this.rabbitNAttack1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/nAttack1", typeof(AudioClip));
				if(this.rabbitNAttack1Voice) audio.PlayOneShot(this.rabbitNAttack1Voice, !(mChar.isMine)?0.75f:1f); else Debug.LogError("Cannot find rabbit_nAttack voice");
			}
		}
		
		Transform tChild1 = Math.findChildObject(gameObject.transform, "Spine1");
		Transform tChild2 = Math.findChildObject(gameObject.transform, "Spine2");
		Vector3 targetRot1 = new Vector3();
		Vector3 targetRot2 = new Vector3();
		int tAng = 0;
		float t1 = Time.time;
		while(Time.time<t1+0.4f){ //Casting Time = 0.4s
			if (mChar.actionState=="attack") {
				if(tObj) {
					tar_dir = tObj.collider.bounds.center;
					tDir = tar_dir - transform.position;
				}
				// tAng runs from 0 to 180. Under 90 the pose blends from front to side with a
				// factor of 0.011*tAng, so 45 gives 0.495. From 90 up it blends from side to back
				// with 0.011*(tAng-90).
				tAng = (int)Vector3.Angle(Math.vFlat(tDir), transform.forward);
				if(tAng<90){
					targetRot1 = Vector3.Slerp(
						new Vector3(51,10,17.5f), 
						new Vector3(80,144,149), 0.011f*tAng);
					targetRot2 = Vector3.Slerp(
						new Vector3(-16,35,292), 
						new Vector3(7,-1,297), 0.011f*tAng);
				}else{
					targetRot1 = Vector3.Slerp(
						new Vector3(80,144,149), 
						new Vector3(1.5f,180,185), 0.011f*(tAng-90));
					targetRot2 = Vector3.Slerp(
						new Vector3(7,-1,297), 
						new Vector3(15,-10,298), 0.011f*(tAng-90));
				}
				// The bones move from a fixed rest pose to the aim pose within 0.2 seconds and
				// hold it for the rest of the wind-up.
				if(tChild1) tChild1.localEulerAngles = Vector3.Slerp(new Vector3(69,46.5f,48), targetRot1, 5*(Time.time-t1));
				if(tChild2) tChild2.localEulerAngles = Vector3.Slerp(new Vector3(-5,13.6f,290), targetRot2, 5*(Time.time-t1));
			}else yield break;
			yield return null;
		}
		yield return new WaitForSeconds(0.1f);
		if (mChar.actionState!="attack") yield break;
		// The muzzle is the local offset (0,2.2,1) turned by the unsigned tAng. staticP points
		// from the muzzle to tar_dir.
		Vector3 startP = transform.position + Math.rotateH(transform.TransformDirection(0, 2.2f, 1),tAng);
		Vector3 staticP = tar_dir - transform.position - 
								Math.rotateH(transform.TransformDirection(0, 2.2f, 1),tAng);
		Quaternion tRot = Quaternion.LookRotation(staticP);
		if(!this.rabbitNAttackFirePrefab) this.rabbitNAttackFirePrefab = (GameObject)Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/rabbit_nAttack_fire");
		if(this.rabbitNAttackFirePrefab) 	Instantiate(this.rabbitNAttackFirePrefab, startP, tRot); else Debug.LogError("Cannot find rabbit_nAttack Effect");

		if (mChar.isMine) {
			// The mask leaves out the mount's own layer and layers 1 and 2 (the values 2 and 4).
			int tMask = ~((1 << gameObject.layer) + 2 + 4);
			RaycastHit tHit = new RaycastHit();
			int tDis =32;
			// On a hit within 32 units, the hit effect runs locally and is also sent as an
			// ActionEvent when Photon is initialized. sp goes up only when mChar.hit returns
			// nonzero.
			if(Physics.Raycast(startP, staticP, out tHit, tDis, tMask)) {
				RPC_nAttack_rabbit_hit(tHit.point, transform.forward, 0);
				if(PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack_rabbit_hit", tHit.point, transform.forward, 0);
				if(mChar.hit(1, tHit.collider.gameObject, mChar.atk, 1, 0,  Math.vFlat(staticP.normalized))!=0){
					mChar.sp++;
				}
			}
		}
		yield return new WaitForSeconds(0.2f);
		if (mChar.actionState!="attack") yield break;
		// The spines blend from the aim pose back to rest over 0.2 seconds.
		animation.CrossFade("root", 0.2f);
		animation.wrapMode = WrapMode.Loop;
		t1 = Time.time;
		while(Time.time<t1+.2f){
			if(tChild1) tChild1.localEulerAngles = Vector3.Slerp(targetRot1, new Vector3(69,46.5f,48), 5*(Time.time-t1));
			if(tChild2) tChild2.localEulerAngles = Vector3.Slerp(targetRot2, new Vector3(-5,13.6f,290), 5*(Time.time-t1));
			yield return null;
		}
		// Standby is restored only if myCommand is still "nAttack".
		if (mChar.actionState=="attack" && mChar.myCommand=="nAttack") {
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
	
	/// <summary>
	/// This follows rabbit_nAttack but moves at speed 8, winds up for 0.2 seconds, waits 0.3
	/// seconds, deals 2*atk and ends by crossfading to "run".
	/// </summary>
	IEnumerator rabbit_rAttack(Vector3 mPos, Vector3 tDir, int tID) {
		GameObject tObj = (GameObject)(PhotonClient.ActorNrList[tID]);
		Vector3 tar_dir = mPos+tDir; //target direction
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "rAttack";
		// The 2 second timeout uses the "nAttack" key.
		mChar.addTimeOut("nAttack", 2f);
		transform.position=mPos;
		animation.Play("rAttack");
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed =8;
		Transform tChild1 = Math.findChildObject(gameObject.transform, "Spine1");
		Transform tChild2 = Math.findChildObject(gameObject.transform, "Spine2");
		Vector3 targetRot1 = new Vector3();
		Vector3 targetRot2 = new Vector3();
		int tAng = 0;
		float t1 = Time.time;
		while(Time.time<t1+.2f){
			if (mChar.actionState=="attack") {
				if(tObj) {
					tar_dir = tObj.collider.bounds.center;
					tDir = tar_dir - transform.position;
				}
				tAng = (int)Vector3.Angle(Math.vFlat(tDir), transform.forward);
				if(tAng<90){
					targetRot1 = Vector3.Slerp(
						new Vector3(58,4.5f,18), 
						new Vector3(90,0,0), 0.011f*tAng);
					targetRot2 = Vector3.Slerp(
						new Vector3(-24,43,288), 
						new Vector3(0,0,300), 0.011f*tAng);
				}else{
					targetRot1 = Vector3.Slerp(
						new Vector3(90,0,0), 
						new Vector3(160,4,6), 0.011f*(tAng-90));
					targetRot2 = Vector3.Slerp(
						new Vector3(0,0,300), 
						new Vector3(16,-30,295), 0.011f*(tAng-90));
				}
				if(tChild1) tChild1.localEulerAngles = Vector3.Slerp(new Vector3(54,66,55.5f), targetRot1, 5*(Time.time-t1));
				if(tChild2) tChild2.localEulerAngles = Vector3.Slerp(new Vector3(23,32.5f,310), targetRot2, 5*(Time.time-t1));
			}else yield break;
			yield return null;
		}
		yield return new WaitForSeconds(0.3f);
		if (mChar.actionState!="attack") yield break;
		Vector3 startP = transform.position + Math.rotateH(transform.TransformDirection(0, 2.2f, 1),tAng);
		Vector3 staticP = tar_dir - transform.position - 
								Math.rotateH(transform.TransformDirection(0, 2.2f, 1),tAng);
		Quaternion tRot = Quaternion.LookRotation(staticP);
		
		// It reuses the nAttack fire prefab and the same cached field.
		if(!this.rabbitNAttackFirePrefab) this.rabbitNAttackFirePrefab = (GameObject)Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/rabbit_nAttack_fire");
		if(this.rabbitNAttackFirePrefab) 	Instantiate(this.rabbitNAttackFirePrefab, startP, tRot); else Debug.LogError("Cannot find rabbit_nAttack Effect");

		// The cast voice plays after the effect spawns, under the same pref and team rules as the
		// normal attack.
		if(PlayerPrefs.GetInt("pvoice",1)!=0){
			if(mChar.isMine||(Game.mGameType>4&&Game.mTeam==(mChar.mOriginalLayer-7))){
				if(!this.rabbitCast1Voice) this.rabbitCast1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/cast1", typeof(AudioClip));
				if(this.rabbitCast1Voice) audio.PlayOneShot(this.rabbitCast1Voice, !(mChar.isMine)?0.75f:1f); else Debug.LogError("Cannot find rabbit_rAttack voice");
			}
		}
		
		if (mChar.isMine) {
			int tMask = ~((1 << gameObject.layer) + 2 + 4);
			RaycastHit tHit = new RaycastHit();
			int tDis =32;
			if(Physics.Raycast(startP, staticP, out tHit, tDis, tMask)) {
				// The hit is reported through the same RPC_nAttack_rabbit_hit used by the normal
				// attack.
				RPC_nAttack_rabbit_hit(tHit.point, transform.forward, 0);
				if(PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack_rabbit_hit", tHit.point, transform.forward, 0);
				if(mChar.hit(1, tHit.collider.gameObject, 2*mChar.atk, 1, 0,  Math.vFlat(staticP.normalized))!=0){
					mChar.sp++;
				}
			}
		}
		yield return new WaitForSeconds(0.2f);
		if (mChar.actionState!="attack") yield break;
		animation.CrossFade("run", 0.2f);
		animation.wrapMode = WrapMode.Loop;
		t1 = Time.time;
		while(Time.time<t1+.2f){
			// The spines return to this attack's own rest pose, which differs from the nAttack
			// rest values.
			if(tChild1) tChild1.localEulerAngles = Vector3.Slerp(targetRot1, new Vector3(54,66,55.5f), 5*(Time.time-t1));
			if(tChild2) tChild2.localEulerAngles = Vector3.Slerp(targetRot2, new Vector3(23,32.5f,310), 5*(Time.time-t1));
			yield return null;
		}
		// Standby is restored only if myCommand is still "rAttack".
		if (mChar.actionState=="attack" && mChar.myCommand=="rAttack") {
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
}
