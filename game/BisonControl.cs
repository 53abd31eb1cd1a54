/*
 * Four skill coroutines for the Bison hero, each started with a cast position, a facing direction
 * and a skill level. Each one claims the shared action state by setting actionState to "attack"
 * and myCommand to the skill name, registers a timeout, snaps to the cast position, plays an
 * animation, and may play a voice line and a ring effect before waiting in stages. After every
 * wait it re-checks that actionState and myCommand still hold its own values, so any other action
 * that overwrites them cancels the remaining steps. Statuses, heals, projectiles and damage are
 * applied only when mChar.isMine, while sounds and effects run on every copy of the hero; a skill
 * that finishes on its own returns the hero to "standby".
 */
using UnityEngine;
using System.Collections;

public partial class Bison : MonoBehaviour
{
	/// <summary>
	/// The shield takes 0.3s of warcry, then 0.3s of casting, then a 0.2s tail, so an uninterrupted
	/// cast holds the hero for about 0.8s.
	/// </summary>
	public IEnumerator diamondShield(Vector3 mPos, Vector3 tDir, int sLv)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "diamondShield";
		mChar.addTimeOut("diamondShield", mChar.agiAdjust(90.0f));
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		// Rewinding first makes the warcry clip restart from its first frame even if it was
		// already playing.
		animation.Rewind();
		PlayAnimation("warcry", 0);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		// A speed of zero keeps the hero in place for the whole cast, while vMovement still points
		// along the new facing.
		mChar.moveSpeed = 0;
		yield return new WaitForSeconds(0.3f);

		// If another command replaced this one during the wait, the whole body is skipped, and the
		// cleanup at the end is skipped too because it makes the same check.
		if (mChar.actionState == "attack" && mChar.myCommand == "diamondShield") {
			// Voices stay on unless the "pvoice" preference is set to 0. They play for the local
			// player's hero, or in game types above 4 for a hero whose original layer minus 7
			// equals Game.mTeam (layer 8 gives team 1). Other players' heroes play at 0.75 volume.
			if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer - 7))) ) {
				// Having the "ironShield" status switches to the perfect-shield lines.
				// Random.Range(0, 2) on ints returns 0 or 1, which gives an even pick between two
				// clips.
				if (mChar.hasStatus("ironShield")) {
					if (Random.Range(0, 2) == 0) {
						// Each clip is loaded on first use and cached in its field. If the
						// resource is missing, the field stays null and the error is logged again
						// on every cast.
						if (!this.audioClip_43)		this.audioClip_43 = (Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/perfectShield1", typeof(AudioClip)) as AudioClip);
						if (this.audioClip_43)		this.audio.PlayOneShot(this.audioClip_43, !mChar.isMine ? 0.75f : 1.0f);
						else	Debug.LogError("Cannot find perfectShield1 voice");
					} else {
						if (!this.audioClip_44)		this.audioClip_44 = (Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/perfectShield2", typeof(AudioClip)) as AudioClip);
						if (this.audioClip_44)		this.audio.PlayOneShot(this.audioClip_44, !mChar.isMine ? 0.75f : 1.0f);
						else	Debug.LogError("Cannot find perfectShield2 voice");
					}
				} else {
					if (Random.Range(0, 2) == 0) {
						if (!this.audioClip_41)		this.audioClip_41 = (Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/diamondShield1", typeof(AudioClip)) as AudioClip);
						if (this.audioClip_41)		this.audio.PlayOneShot(this.audioClip_41, !mChar.isMine ? 0.75f : 1.0f);
						else	Debug.LogError("Cannot find diamondShield1 voice");
					} else {
						if (!this.audioClip_42)		this.audioClip_42 = (Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/diamondShield2", typeof(AudioClip)) as AudioClip);
						if (this.audioClip_42)		this.audio.PlayOneShot(this.audioClip_42, !mChar.isMine ? 0.75f : 1.0f);
						else	Debug.LogError("Cannot find diamondShield2 voice");
					}
				}
			}
			if (!this.gameObject_30)	this.gameObject_30 = (Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/diamondShield_ring", typeof(GameObject)) as GameObject);
			if (this.gameObject_30)		mChar.createEffect(this.gameObject_30, transform.position, transform.rotation);
			else							Debug.LogError("Cannot find diamondShield_ring effect");

			// The motion blur is shown only on the local player's own hero object tagged "Player",
			// not on copies of other players.
			if (mChar.isMine && gameObject.tag == "Player") {
				CameraEffect cameraEffect = (Camera.main.gameObject.GetComponent(typeof(CameraEffect)) as CameraEffect);
				cameraEffect.AddMotionBlur(4.0f, 2, 2, new Vector4(0.5f, 0.5f, 0, 0), "speedMask", new Vector4(0.1f, 0.3f, 0, 0.1f));
			}

			yield return new WaitForSeconds(0.3f); //casting time end

			if (mChar.actionState == "attack" && mChar.myCommand == "diamondShield") {
				if (mChar.isMine) {
					// The shield value starts at chaAdjust(6) and gains 2 with skill 443, so a
					// base of 6 becomes 8. The int cast drops any fraction before it is sent with
					// sLv as the status.
					float shieldPoint = mChar.chaAdjust(6);
					if (mChar.hasSkill(443))	shieldPoint+= 2;
					mChar.RPC_AddStatus("diamondShield", sLv, (int)shieldPoint, 0, mChar.ActorNr);
				}

				yield return new WaitForSeconds(0.2f); //small delay before end of action
			}
		}

		// This resets state only if the hero still holds this command. Copies the local client
		// does not own also set their synced target position and direction to the current
		// transform.
		if (mChar.actionState == "attack" && mChar.myCommand == "diamondShield") {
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
	/// The rupture has a 0.8s wind-up, then a single fire, then a 0.7s recovery.
	/// </summary>
	public IEnumerator earthRupture(Vector3 mPos, Vector3 tDir, int sLv)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "earthRupture";
		mChar.addTimeOut("earthRupture", mChar.agiAdjust(60.0f));
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		PlayAnimation("earthRupture", 0);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;
		if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer - 7))) ) {
			if (Random.Range(0, 2) == 0) {
				if (!this.audioClip_45)		this.audioClip_45 = (Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/earthRupture1", typeof(AudioClip)) as AudioClip);
				if (this.audioClip_45)		this.audio.PlayOneShot(this.audioClip_45, !mChar.isMine ? 0.75f : 1.0f);
				else	Debug.LogError("Cannot find earthRupture1 voice");
			} else {
				if (!this.audioClip_46)		this.audioClip_46 = (Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/earthRupture2", typeof(AudioClip)) as AudioClip);
				if (this.audioClip_46)		this.audio.PlayOneShot(this.audioClip_46, !mChar.isMine ? 0.75f : 1.0f);
				else	Debug.LogError("Cannot find earthRupture2 voice");
			}
		}

		if (!this.gameObject_31)	this.gameObject_31 = (Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/earthRupture_ring", typeof(GameObject)) as GameObject);
		if (this.gameObject_31)		mChar.createEffect(this.gameObject_31, transform.position, transform.rotation);
		else							Debug.LogError("Cannot find earthRupture_ring effect");

		yield return new WaitForSeconds(0.8f);

		// The loop body ends in yield break, so it runs at most once and acts as a guarded block.
		while (mChar.actionState == "attack" && mChar.myCommand == "earthRupture") {
			if (mChar.isMine) {
				// Level 1 fires the first variant locally and any other level fires the second.
				// The origin sits 0.2 up and 0.4 forward in the hero's local space.
				if (sLv == 1)	RPC_earthRupture_fire1(transform.position + transform.TransformDirection(0, 0.2f, 0.4f), transform.forward, 0);
				else			RPC_earthRupture_fire2(transform.position + transform.TransformDirection(0, 0.2f, 0.4f), transform.forward, 0);

				// The broadcast is sent only while the Photon client is initialized. The event
				// name is built from sLv, so level 2 sends "RPC_earthRupture_fire2".
				if (PhotonClient.IsInitialized())
					ActionEvent("RPC_earthRupture_fire" + sLv, transform.position + transform.TransformDirection(0, 0.2f, 0.4f), transform.forward, 0);
			}

			yield return new WaitForSeconds(0.7f);

			if (mChar.actionState == "attack" && mChar.myCommand == "earthRupture") {
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				if (!mChar.isMine) {
					mChar.nPosition = transform.position;
					mChar.oPosition = transform.position;
					mChar.nDirection = transform.forward;
				}
			}
			yield break;
		}

		if (mChar.actionState == "attack" && mChar.myCommand == "earthRupture") {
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
	/// The slam runs as a 0.8s wind-up, a 0.6s forward lunge at speed 2, the impact, a 1.2s pause,
	/// and a 0.6s recovery. The nested loops each run at most once, because the innermost one sets
	/// "standby" or finds the command replaced, and that ends all three loop conditions.
	/// </summary>
	public IEnumerator earthSmasher(Vector3 mPos, Vector3 tDir, int sLv)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "earthSmasher";
		mChar.addTimeOut("earthSmasher", mChar.agiAdjust(180.0f));
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		PlayAnimation("earthSmasher", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;
		if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer - 7))) ) {
			if (Random.Range(0, 2) == 0) {
				if (!this.audioClip_47)		this.audioClip_47 = (Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/earthSmasher1", typeof(AudioClip)) as AudioClip);
				if (this.audioClip_47)		this.audio.PlayOneShot(this.audioClip_47, !mChar.isMine ? 0.75f : 1.0f);
				else	Debug.LogError("Cannot find earthSmasher1 voice");
			} else {
				if (!this.audioClip_48)		this.audioClip_48 = (Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/earthSmasher2", typeof(AudioClip)) as AudioClip);
				if (this.audioClip_48)		this.audio.PlayOneShot(this.audioClip_48, !mChar.isMine ? 0.75f : 1.0f);
				else	Debug.LogError("Cannot find earthSmasher2 voice");
			}
		}
		if (!this.gameObject_34)	this.gameObject_34 = (Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/earthSmasher_ring", typeof(GameObject)) as GameObject);
		if (this.gameObject_34)		mChar.createEffect(this.gameObject_34, transform.position, transform.rotation);
		else							Debug.LogError("Cannot find earthSmasher_ring effect");

		PlayerCameraControl cameraControl = null;
		float orgDist = 0;
		// For the owning client, a camera closer than 6 is zoomed out to 6 over 0.4s. The original
		// distance is kept so it can be restored after the impact.
		if (mChar.isMine) {
			cameraControl = (Camera.main.GetComponent(typeof(PlayerCameraControl)) as PlayerCameraControl);
			orgDist = cameraControl.distance;
			if (orgDist < 6) 	cameraControl.StartCoroutine(cameraControl.AutoZoom(6, 0.4f));
		}

		yield return new WaitForSeconds(0.8f);

		while (mChar.actionState == "attack" && mChar.myCommand == "earthSmasher") {
			mChar.moveSpeed = 2;

			yield return new WaitForSeconds(0.6f);

			while (mChar.actionState == "attack" && mChar.myCommand == "earthSmasher") {
				mChar.moveSpeed = 0;
				// Camera shake, the blur below and the zoom restore are tied to Game.mPlayer. The
				// damage, in contrast, depends on isMine.
				if (gameObject == Game.mPlayer)		Camera.main.SendMessage("AddCamereShake", 3.0f);

				if (!this.gameObject_33)	this.gameObject_33 = (Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/earthSmasher", typeof(GameObject)) as GameObject);
				if (this.gameObject_33)		Instantiate(this.gameObject_33, transform.position, transform.rotation);
				else							Debug.LogError("Cannot find earthSmasher effect");

				CameraEffect cameraEffect = null;
				if (gameObject == Game.mPlayer) {
					cameraEffect = (Camera.main.gameObject.GetComponent(typeof(CameraEffect)) as CameraEffect);
					cameraEffect.AddMotionBlur(4.0f, 1, 4, new Vector4(0.5f, 0.5f, 0, 0), "zoomMask", new Vector4(0, 0.1f, 0, 0.2f));
				}

				if (mChar.isMine) {
					// 130816 has bits 8 through 16 set. Subtracting the hero's own layer bit drops
					// it from the mask, so layer 9 gives 130816 - 512 = 130304.
					int targetLayers = 130816 - (1<<gameObject.layer);
					// Both area sizes scale with rangeMod, so a rangeMod of 1.5 gives 10.5 and 3.
					UnityScript.Lang.Array targets = Damage.FindAreaTarget(transform.position, 7 * mChar.rangeMod, 2 * mChar.rangeMod, targetLayers);

					System.Collections.IEnumerator iterator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
					while (iterator.MoveNext())	{
						GameObject target = (Boo.Lang.Runtime.RuntimeServices.Coerce(iterator.Current, typeof(GameObject)) as GameObject);
						// Each target is hit with skill id 332+sLv for (0.5*sLv + 0.5)*atk +
						// talAdjust(50*sLv), with 20 + 20*sLv as the next argument. Level 2 gives
						// id 334, 1.5*atk + talAdjust(100) and 60. A non-zero result counts as a
						// hit and adds 1 sp.
						if (mChar.hit(332+sLv, target, (int)((sLv*0.5f+0.5f) * mChar.atk + mChar.talAdjust(sLv*50)), 20 + sLv * 20, 0, Vector3.up * 3) != 0) {
							// The hit effect is shown locally first, 1.5 above the target, and
							// then the same event is broadcast.
							RPC_nAttack_hit(target.transform.position + Vector3.up*1.5f, transform.forward, 0);
							UnityScript.Lang.UnityRuntimeServices.Update(iterator, target); //fix Boo error
							ActionEvent("RPC_nAttack_hit", target.transform.position + Vector3.up*1.5f, transform.forward, 0);
							UnityScript.Lang.UnityRuntimeServices.Update(iterator, target); //fix Boo error
							mChar.sp += 1;
						}
					}
				}
				yield return new WaitForSeconds(1.2f);

				while (mChar.actionState == "attack" && mChar.myCommand == "earthSmasher") {
					// The zoom is restored only when cameraEffect was set at impact and the
					// original distance was under 8. This also keeps cameraControl, which is
					// assigned only for the owner, from being used when it is null.
					if (gameObject == Game.mPlayer)
						if (cameraEffect && orgDist < 8)	cameraControl.StartCoroutine(cameraControl.AutoZoom(orgDist, 0.4f));

					yield return new WaitForSeconds(0.6f);

					if (mChar.actionState == "attack" && mChar.myCommand == "earthSmasher") {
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
		}
		if (mChar.actionState == "attack" && mChar.myCommand == "earthSmasher") {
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
	/// Titan form has a 0.3s cast and then a 0.5s tail. The status and heal land between them.
	/// </summary>
	public IEnumerator titanForm(Vector3 mPos, Vector3 tDir, int sLv)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "titanForm";
		mChar.addTimeOut("titanForm", mChar.agiAdjust(300.0f));
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		animation.Rewind();
		// Rewind together with a zero fade restarts the overPower clip from its first frame.
		PlayAnimation("overPower", 0); //reset animation
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;
		if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer - 7))) ) {
			if (Random.Range(0, 2) == 0) {
				if (!this.audioClip_50)		this.audioClip_50 = (Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/titanForm1", typeof(AudioClip)) as AudioClip);
				if (this.audioClip_50)		this.audio.PlayOneShot(this.audioClip_50, !mChar.isMine ? 0.75f : 1.0f);
				else	Debug.LogError("Cannot find titanForm1 voice");
			} else {
				if (!this.audioClip_49)		this.audioClip_49 = (Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/titanForm2", typeof(AudioClip)) as AudioClip);
				if (this.audioClip_49)		this.audio.PlayOneShot(this.audioClip_49, !mChar.isMine ? 0.75f : 1.0f);
				else	Debug.LogError("Cannot find titanForm2 voice");
			}
		}

		if (!this.gameObject_35)	this.gameObject_35 = (Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/titanForm_ring", typeof(GameObject)) as GameObject);
		if (this.gameObject_35)		mChar.createEffect(this.gameObject_35, transform.position, transform.rotation);
		else							Debug.LogError("Cannot find titanForm_ring effect");

		yield return new WaitForSeconds(0.3f);

		if (mChar.actionState == "attack" && mChar.myCommand == "titanForm") {
			if (mChar.isMine) {
				// The buff lasts chaAdjust(60), and that value is passed in the status's duration
				// slot together with sLv.
				int buffTime = mChar.chaAdjust(60);
				mChar.RPC_AddStatus("titanForm", sLv, buffTime, 0, mChar.ActorNr);
				// The heal uses id 370+sLv for talAdjust(120*sLv + 80). Level 3 gives id 373 and
				// talAdjust(440).
				mChar.RPC_AddHeal(370+sLv, mChar.talAdjust(sLv*120 + 80), 0, 0, 0, 0, mChar.ActorNr);
			}

			yield return new WaitForSeconds(0.5f); //small delay before end of action
		}

		if (mChar.actionState == "attack" && mChar.myCommand == "titanForm") {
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
