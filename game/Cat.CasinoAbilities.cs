/*
 * Runs three hero ability coroutines, and each one starts its cooldown with mChar.addTimeOut
 * scaled by agiAdjust. Effect prefabs and voice clips are loaded from Resources the first time
 * they are needed and cached in fields. The coroutines move through timed phases using
 * WaitForSeconds. The two longer abilities check mChar.actionState and myCommand after each wait
 * and stop silently if another action has replaced them. In grandCasinoArcade, only the owning
 * client rolls each spin's outcome, then applies it locally and broadcasts it through ActionEvent.
 */
using UnityEngine;
using System.Collections;

public partial class Cat : MonoBehaviour
{

	/// <summary>
	/// Starts the cooldown and shows a ring effect, then may play a voice line. After 0.2 s the
	/// owning instance sends a "damageRoulette" status at level sLv, with chaAdjust(12) as its
	/// third argument.
	/// </summary>
	IEnumerator damageRoulette_ability(int sLv)
	{
		mChar.addTimeOut("damageRoulette", mChar.agiAdjust(60.0f));
		// The Unity object truth test treats a destroyed or never-loaded asset as false, so the
		// load happens only while the cached field is empty.
		if (!damageRouletteRingEffect)
			damageRouletteRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/damageRoulette_ring", typeof(GameObject));
		if (damageRouletteRingEffect)
			mChar.createEffect(damageRouletteRingEffect, this.transform_0.position, Quaternion.identity);
		else
			Debug.LogError("Cannot find damageRoulette_ring effect");
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		{
			// A voice plays for the local character, or in game types above 4 when Game.mTeam
			// equals the character's original layer minus 7.
			if ((bool)mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
			{
				// The integer Random.Range excludes its upper bound, so this yields 0 or 1 and
				// picks either clip with even odds.
				if (Random.Range(0, 2) == 0)
				{
					if (!damageRouletteVoice1)
						damageRouletteVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/damageRoulette1", typeof(AudioClip));
					if (damageRouletteVoice1)
						audio.PlayOneShot(damageRouletteVoice1, (!mChar.isMine) ? 0.75f : 1f);
					else
						Debug.LogError("Cannot find damageRoulette1 voice");
				}
				else
				{
					if (!damageRouletteVoice2)
						damageRouletteVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/damageRoulette2", typeof(AudioClip));
					if (damageRouletteVoice2)
						audio.PlayOneShot(damageRouletteVoice2, (!mChar.isMine) ? 0.75f : 1f);
					else
						Debug.LogError("Cannot find damageRoulette2 voice");
				}
			}
		}
		;
		yield return new WaitForSeconds(0.2f);
		// Only the owning instance sends the status RPC, so the delayed status is requested once
		// rather than by every copy of the character.
		if (mChar.isMine)
			mChar.RPC_AddStatus("damageRoulette", sLv, mChar.chaAdjust(12), 0, mChar.ActorNr);
	}

	/// <summary>
	/// Puts the character into the "dead" state at mPos facing tDir, then revives it after 3 s
	/// unless something else has changed its state meanwhile. After revival it plays the get-up
	/// animation and returns to standby 1 s later.
	/// </summary>
	IEnumerator nineLives_ability(Vector3 mPos, Vector3 tDir)
	{
		// Forces a real KO first, so the revival checks below see actionState "dead" and other
		// systems treat the character as down.
		mChar.hp = 0;
		mChar.actionState = "dead";
		mChar.actionTime = Time.time;
		mChar.myCommand = "none";
		mChar.vMovement = Vector3.zero;
		mChar.moveSpeed = 0f;
		this.transform_0.position = mPos;
		this.transform_0.LookAt(mPos + tDir);
		animation.Rewind();
		animation.Play("ko");
		animation.wrapMode = WrapMode.Once;
		Instantiate((Object)deadEffect, this.transform_0.position, this.transform_0.rotation);
		yield return new WaitForSeconds(3f);
		// If actionState changed during the 3 s wait, the revival is abandoned and no cooldown is
		// started.
		if (mChar.actionState != "dead")
			yield break;
		mChar.hp = 99;
		mChar.ko = mChar.mko;
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "nineLives";
		mChar.addTimeOut("nineLives", mChar.agiAdjust(60.0f));
		// The coroutine calls addStatus directly instead of through RPC_AddStatus, so each
		// instance running this coroutine applies the 3-value noDamage status itself.
		mChar.StartCoroutine_Auto(mChar.addStatus("noDamage", 1, 3, 0, mChar.ActorNr));
		animation.Play("getUp");
		animation.wrapMode = WrapMode.Once;
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		{
			if ((bool)mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
			{
				if (Random.Range(0, 2) == 0)
				{
					if (!nineLivesVoice1)
						nineLivesVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/nineLives1", typeof(AudioClip));
					if (nineLivesVoice1)
						audio.PlayOneShot(nineLivesVoice1, (!mChar.isMine) ? 0.75f : 1f);
					else
						Debug.LogError("Cannot find nineLives1 voice");
				}
				else
				{
					if (!nineLivesVoice2)
						nineLivesVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/nineLives2", typeof(AudioClip));
					if (nineLivesVoice2)
						audio.PlayOneShot(nineLivesVoice2, (!mChar.isMine) ? 0.75f : 1f);
					else
						Debug.LogError("Cannot find nineLives2 voice");
				}
			}
		}
		;
		yield return new WaitForSeconds(1f);
		if (mChar.actionState == "attack" && mChar.myCommand == "nineLives")
		{
			mChar.moveSpeed = 0f;
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			// For remotely owned characters, the networked position and direction targets are
			// reset to the current transform, so later sync starts from the position where the
			// ability ended.
			if (!mChar.isMine)
			{
				mChar.nPosition = this.transform_0.position;
				mChar.oPosition = this.transform_0.position;
				mChar.nDirection = this.transform_0.forward;
			}
		}
	}

	/// <summary>
	/// Casts a slot-machine ultimate that runs sLv*2+1 spins of about 2.7 s each. During the cast
	/// the caster has noDamage and noForce statuses, and the local player gets a camera zoom, shake
	/// and blur.
	/// </summary>
	IEnumerator grandCasinoArcade_ability(Vector3 mPos, int sLv)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "grandCasinoArcade";
		mChar.addTimeOut("grandCasinoArcade", mChar.agiAdjust(600.0f));
		this.transform_0.position = mPos;
		// Turns the character to face opposite the flattened camera forward, toward the viewer.
		this.transform_0.LookAt(mPos - Math.vFlat(Camera.main.transform.forward));
		PlayAnimation("grandCasinoArcade1", 0f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = this.transform_0.forward;
		mChar.moveSpeed = 0f;
		// Both protection statuses last sLv*5+7, for example 17 at sLv 2, which is sized against
		// the spin sequence.
		mChar.StartCoroutine_Auto(mChar.addStatus("noDamage", 1, (sLv * 5) + 7, 0, mChar.ActorNr));
		mChar.StartCoroutine_Auto(mChar.addStatus("noForce", 1, (sLv * 5) + 7, 0, mChar.ActorNr));
		if (!grandCasinoArcadeRing1Effect)
			grandCasinoArcadeRing1Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/grandCasinoArcade_ring1", typeof(GameObject));
		if (grandCasinoArcadeRing1Effect)
			Instantiate((Object)grandCasinoArcadeRing1Effect, this.transform_0.position, this.transform_0.rotation);
		else
			Debug.LogError("Cannot find grandCasinoArcade_ring1 Effect");
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		{
			if ((bool)mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
			{
				if (Random.Range(0, 2) == 0)
				{
					if (!grandCasinoArcadeVoice1)
						grandCasinoArcadeVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/grandCasinoArcade1", typeof(AudioClip));
					if (grandCasinoArcadeVoice1)
						audio.PlayOneShot(grandCasinoArcadeVoice1, (!mChar.isMine) ? 0.75f : 1f);
					else
						Debug.LogError("Cannot find grandCasinoArcade1 voice");
				}
				else
				{
					if (!grandCasinoArcadeVoice2)
						grandCasinoArcadeVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/grandCasinoArcade2", typeof(AudioClip));
					if (grandCasinoArcadeVoice2)
						audio.PlayOneShot(grandCasinoArcadeVoice2, (!mChar.isMine) ? 0.75f : 1f);
					else
						Debug.LogError("Cannot find grandCasinoArcade2 voice");
				}
			}
		}
		;
		yield return new WaitForSeconds(0.4f);
		if (mChar.actionState == "attack" && mChar.myCommand == "grandCasinoArcade")
		{
			GameObject effectObject = null;
			Transform effectTransform = null;
			if (!grandCasinoArcadeEffect)
				grandCasinoArcadeEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/grandCasinoArcade", typeof(GameObject));
			if (grandCasinoArcadeEffect)
				effectObject = mChar.createEffect(grandCasinoArcadeEffect, this.transform_0.position, this.transform_0.rotation);
			else
				Debug.LogError("Cannot find grandCasinoArcade Effect");
			if (effectObject)
				effectTransform = effectObject.transform.Find("grandCasinoArcade");
			CameraEffect cameraEffect = null;
			PlayerCameraControl cameraControl = null;
			int originalDistance = 0;
			if ((Object)this.gameObject == (Object)Game.mPlayer)
			{
				cameraControl = (PlayerCameraControl)Camera.main.GetComponent(typeof(PlayerCameraControl));
				// The distance is truncated to an int. The camera zooms out to 12 only if it is
				// closer than that, and the zoom is undone near the end.
				originalDistance = (int)cameraControl.distance;
				if (originalDistance < 12)
					cameraControl.StartCoroutine_Auto(cameraControl.AutoZoom(12f, 0.5f));
				Camera.main.SendMessage("AddCamereShake", (int)2);
				cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
				cameraEffect.AddMotionBlur(6f, 4f, 4f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0f, 0.3f, 0.5f, 1.2f));
			}
			yield return new WaitForSeconds(1.3f);
			if (mChar.actionState == "attack" && mChar.myCommand == "grandCasinoArcade")
			{
				PlayAnimation("grandCasinoArcade2", 0f);
				animation.wrapMode = WrapMode.Loop;
				// The number of spins is sLv*2+1, for example 5 at sLv 2.
				for (int i = 0; i < sLv * 2 + 1; i++)
				{
					// Without the effect object, the fire animation and sound are skipped, but the
					// timing and rolls still run.
					if (effectObject)
					{
						if (effectTransform)
							effectTransform.animation.Play("fire");
						if (!grandCasino2Sound)
							grandCasino2Sound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Sounds/grandCasino2", typeof(AudioClip));
						if (grandCasino2Sound)
							audio.PlayOneShot(grandCasino2Sound, 2f);
						else
							Debug.LogError("Cannot find grandCasinoArcade2 sound");
					}
					yield return new WaitForSeconds(2f);
					if (mChar.actionState != "attack" || mChar.myCommand != "grandCasinoArcade")
						yield break;
					if ((bool)mChar.isMine)
					{
						int tier = 0;
						// Outcomes by roll: below 5 is doom, below 50 is tier 1, below 90 is tier
						// 2, below 120 is tier 3, and anything else is 7. With lck 100 the roll is
						// 0–99, so 777 cannot occur. With lck 0 or less, Range(0,0) returns 0, so
						// every spin is doom.
						int roll = Random.Range(0, Mathf.Clamp(mChar.lck, 0, 255));
						if (roll < 5)
						{
							Debug.Log("Casino Doom!");
							// The mask holds only the caster's own layer, so doom lands on
							// same-layer characters in the area. Each doom raises the target's
							// current doom level by one.
							UnityScript.Lang.Array doomTargets = Damage.FindAreaTarget(this.transform_0.position, 24f, 12f, 1 << this.gameObject.layer);
							foreach (GameObject target in doomTargets)
							{
								CharacterControl targetChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
								if ((bool)targetChar)
									targetChar.RPC_AddStatus("doom", targetChar.getStatusLv("doom") + 1, 60, 0, mChar.ActorNr);
							}
							// The hit is played locally with outcome code 0, and the matching
							// event is sent only when a Photon client is initialized.
							RPC_grandCasinoArcade_hit(this.transform_0.position, this.transform_0.forward, 0);
							if (PhotonClient.IsInitialized())
								ActionEvent("RPC_grandCasinoArcade_hit0", this.transform_0.position, this.transform_0.forward, 0);
						}
						else if (roll < 50)
						{
							RPC_grandCasinoArcade_hit(this.transform_0.position, this.transform_0.forward, 1);
							if (PhotonClient.IsInitialized())
								ActionEvent("RPC_grandCasinoArcade_hit1", this.transform_0.position, this.transform_0.forward, 0);
							Debug.Log("Casino 111");
							tier = 1;
						}
						else if (roll < 90)
						{
							RPC_grandCasinoArcade_hit(this.transform_0.position, this.transform_0.forward, 2);
							if (PhotonClient.IsInitialized())
								ActionEvent("RPC_grandCasinoArcade_hit2", this.transform_0.position, this.transform_0.forward, 0);
							tier = 2;
							Debug.Log("Casino 222");
						}
						else if (roll < 120)
						{
							RPC_grandCasinoArcade_hit(this.transform_0.position, this.transform_0.forward, 3);
							if (PhotonClient.IsInitialized())
								ActionEvent("RPC_grandCasinoArcade_hit3", this.transform_0.position, this.transform_0.forward, 0);
							tier = 3;
							Debug.Log("Casino 333");
						}
						else
						{
							RPC_grandCasinoArcade_hit(this.transform_0.position, this.transform_0.forward, 7);
							if (PhotonClient.IsInitialized())
								ActionEvent("RPC_grandCasinoArcade_hit7", this.transform_0.position, this.transform_0.forward, 0);
							tier = 7;
							Debug.Log("Casino 777");
						}
						;
						// A doom result leaves tier at 0, so that spin deals no area damage.
						if (tier > 0)
						{
							// The caster's own layer bit is removed from the constant mask, so
							// same-layer characters are not struck.
							int layerMask = 130816 - (1 << this.gameObject.layer);
							UnityScript.Lang.Array hitTargets = Damage.FindAreaTarget(this.transform_0.position, 24f, 12f, layerMask);
							foreach (GameObject target in hitTargets)
							{
								CharacterControl targetChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
								if ((bool)targetChar && targetChar.Race != eRace.Structure)
								{
									// The hit id is 270+tier and the value is tier*111, for
									// example tier 3 gives 273 and 333, and tier 7 gives 277 and
									// 777.
									mChar.hit(270 + tier, target, tier * 111, 1, 0, Vector3.zero);
								}
							}
						}
						;
						// Each spin adds a shorter, weaker blur than the opening burst.
						if ((Object)this.gameObject == (Object)Game.mPlayer && (bool)cameraEffect)
							cameraEffect.AddMotionBlur(6f, 4f, 4f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0f, 0.1f, 0.1f, 0.3f));
					}
					;
					// A 0.7 s pause follows each spin except the last, which waits only 0.4 s
					// before the closing animation.
					if (i < (sLv * 2))
						yield return new WaitForSeconds(0.7f);
					else
						yield return new WaitForSeconds(0.4f);
					if (mChar.actionState != "attack" || mChar.myCommand != "grandCasinoArcade")
						yield break;
				}
				;
				PlayAnimation("grandCasinoArcade3", 0f);
				animation.wrapMode = WrapMode.Once;
				if ((bool)effectTransform)
					effectTransform.animation.Play("destroy");
				yield return new WaitForSeconds(0.3f);
				if (mChar.actionState == "attack" && mChar.myCommand == "grandCasinoArcade")
				{
					if ((Object)this.gameObject == (Object)Game.mPlayer)
					{
						Camera.main.SendMessage("AddCamereShake", (int)2);
						// The zoom returns to the stored distance only if it was raised to 12 at
						// the start.
						if (originalDistance < 12 && (bool)cameraControl)
							cameraControl.StartCoroutine_Auto(cameraControl.AutoZoom((float)originalDistance, 1f));
					}
					if (!grandCasinoArcadeRing2Effect)
						grandCasinoArcadeRing2Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/grandCasinoArcade_ring2", typeof(GameObject));
					if (grandCasinoArcadeRing2Effect)
						Instantiate((Object)grandCasinoArcadeRing2Effect, this.transform_0.position, this.transform_0.rotation);
					else
						Debug.LogError("Cannot find grandCasinoArcade_ring1 Effect");
					yield return new WaitForSeconds(0.7f);
					// A final guard ensures that only an uninterrupted cast resets the character
					// to standby.
					if (mChar.actionState == "attack" && mChar.myCommand == "grandCasinoArcade")
					{
						mChar.moveSpeed = 0f;
						mChar.actionState = "standby";
						mChar.actionTime = Time.time;
						mChar.myCommand = "none";
						if (!mChar.isMine)
						{
							mChar.nPosition = this.transform_0.position;
							mChar.oPosition = this.transform_0.position;
							mChar.nDirection = this.transform_0.forward;
						}
					}
				}
			}
		}
	}
}
