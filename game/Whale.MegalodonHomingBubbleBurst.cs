/*
 * Plays out four Whale abilities as coroutines: a delayed megalodon strike, a homing shield throw,
 * a bubble burst and a group revitalize. Each one puts mChar into actionState "attack" with
 * myCommand naming the ability, plays an animation, an optional voice and effects, then waits.
 * After each wait it checks that this state still holds before doing more, so an action that was
 * replaced stops partway. Damage, statuses and ActionEvent broadcasts run only where mChar.isMine,
 * while visuals and sounds run on every client. Voice clips and effect prefabs are loaded from
 * Resources on first use and cached in fields.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Whale : MonoBehaviour
{
	/// <summary>
	/// Runs the megalodon strike at tPos: a ring effect, then four effect-damage ticks one second
	/// apart, then the main effect and two hit waves 1.5 seconds apart.
	/// </summary>
	public IEnumerator RPC_megalodon2(Vector3 tPos, int sLv)
	{
		if (megalodonRingEffect == null)
			megalodonRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/megalodon_ring", typeof(GameObject));
		if (megalodonRingEffect != null)
			Instantiate(megalodonRingEffect, tPos, Quaternion.identity);
		// Subtracts the bit for the caster's own layer from the constant search mask; every area
		// search in this method uses the result.
		int num = 130816 - (1 << gameObject.layer);
		UnityScript.Lang.Array I_Targets1 = null;
		// The one-second wait runs on every client, not just the owner, so the main effect appears
		// after the same four seconds everywhere.
		for (int i = 0; i < 4; i++)
		{
			if (mChar.isMine)
			{
				I_Targets1 = Damage.FindAreaTarget(tPos, 5.0f, 5.0f, num);
				IEnumerator enumerator1 = I_Targets1.GetEnumerator();
				while (enumerator1.MoveNext())
				{
					GameObject I_Target3 = (GameObject)enumerator1.Current;
					CharacterControl cChar = (CharacterControl)I_Target3.GetComponent(typeof(CharacterControl));
					// vDir points from the target toward tPos and is capped at unit length: a
					// target 3 units away gets length 1, one 0.5 away keeps 0.5.
					Vector3 vDir = (tPos - I_Target3.transform.position);
					if (vDir.sqrMagnitude > 1.0f)
						vDir = vDir.normalized;
					// The effect id is 370 + sLv and the value is sLv * 5, so level 2 gives id 372
					// with value 10.
					cChar.RPC_AddEffectDamage(370 + sLv, sLv * 5, 0, 0, vDir, mChar.ActorNr);
				}
			}
			yield return new WaitForSeconds(1.0f);
		}
		if (megalodonEffect == null)
			megalodonEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/megalodon", typeof(GameObject));
		if (megalodonEffect != null)
		{
			GameObject gameObject1 = (GameObject)Instantiate(megalodonEffect, tPos, Quaternion.identity);
			// Only level 2 enlarges the effect, to 1.5 times; other levels keep the prefab's
			// scale.
			if (sLv == 2)
				gameObject1.transform.localScale = 1.5f * Vector3.one;
		}
		else
			Debug.Log("Effect megalodon not found");
		if (gameObject == Game.mPlayer)
			Camera.main.SendMessage("AddCamereShake", 1.0f);
		// Non-owners stop here after the visuals, so the hit waves are applied once, by the owner.
		if (!mChar.isMine)
			yield break;
		// The radius grows with level as 2 * sLv + 3: level 1 gives 5 and level 2 gives 7.
		I_Targets1 = Damage.FindAreaTarget(tPos, (2 * sLv + 3), 10.0f, num);
		IEnumerator enumerator = I_Targets1.GetEnumerator();
		while (enumerator.MoveNext())
		{
			GameObject I_Target1 = (GameObject)enumerator.Current;
			// The base amount passed to talAdjust is sLv * 100 + 100, so level 1 gives 200 before
			// adjustment.
			mChar.hit((370 + sLv), I_Target1, mChar.talAdjust(sLv * 100 + 100), 1, 0, 2.0f * Vector3.up);
		}
		yield return new WaitForSeconds(1.5f);
		// Targets are searched again after the delay, so anything still inside the radius is hit a
		// second time and anything that left is not.
		I_Targets1 = Damage.FindAreaTarget(tPos, (2 * sLv + 3), 10.0f, num);
		IEnumerator enumerator2 = I_Targets1.GetEnumerator();
		while (enumerator2.MoveNext())
		{
			GameObject I_Target2 = (GameObject)enumerator2.Current;
			mChar.hit((370 + sLv), I_Target2, mChar.talAdjust(sLv * 100 + 100), 1, 0, 2.0f * Vector3.up);
		}
	}
	/// <summary>
	/// Starts the megalodon cast from a pending "cast" command. The owner finds the target by tID,
	/// snaps the aim point to the ground, and starts RPC_megalodon_fire locally and over the
	/// network.
	/// </summary>
	public IEnumerator RPC_megalodon_fire2(int tID, int sLv)
	{
		// Proceeds only from the "attack"/"cast" state; otherwise the coroutine ends without doing
		// anything.
		if ((mChar.actionState != "attack") || (mChar.myCommand != "cast"))
			yield break;
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "megalodon";
		PlayAnimation("cast3", 0.2f);
		animation.wrapMode = WrapMode.Once;
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		{
			// The voice plays for the owner, or for clients where Game.mGameType is above 4 and
			// Game.mTeam equals mOriginalLayer - 7. Either clip has an even chance, and clients
			// other than the owner hear it at 0.75 volume.
			if (mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (mChar.mOriginalLayer - 7))))
			{
				if (Random.Range(0, 2) == 0)
				{
					if (!megalodon1Voice)
						megalodon1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/megalodon1", typeof(AudioClip));
					if (megalodon1Voice)
						audio.PlayOneShot(megalodon1Voice, mChar.isMine ? 1.0f : 0.75f);
					else
						Debug.LogError("Cannot find megalodon1 voice");
				}
				else
				{
					if (!megalodon2Voice)
						megalodon2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/megalodon2", typeof(AudioClip));
					if (megalodon2Voice)
						audio.PlayOneShot(megalodon2Voice, mChar.isMine ? 1.0f : 0.75f);
					else
						Debug.LogError("Cannot find megalodon2 voice");
				}
			}
		}
		if (gameObject == Game.mPlayer)
		{
			CameraEffect cameraEffect1 = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
			cameraEffect1.AddMotionBlur(4.0f, 2.0f, 2.0f, new Vector4(0.5f, 0.5f, 0.0f, 0.0f), "speedMask", new Vector4(0.3f, 0.2f, 0.1f, 0.1f));
		}
		// A tID of 0 skips firing, but the cast animation and timing still run.
		if ((mChar.isMine) && (tID != 0))
		{
			GameObject gameObject1 = (GameObject)PhotonClient.ActorNrList[tID];
			if (gameObject1)
			{
				RaycastHit raycastHit1 = new RaycastHit();
				Vector3 vector3 = gameObject1.transform.position;
				// The ray starts 2 units above the target and reaches 5 units down, ending 3 below
				// it. On a hit the ground point replaces the target position.
				if (Physics.Raycast((vector3 + (2.0f * Vector3.up)), -Vector3.up, out raycastHit1, 5.0f, 1))
					vector3 = raycastHit1.point;
				StartCoroutine(RPC_megalodon_fire(vector3, transform.forward, tID, sLv));
				if (PhotonClient.IsInitialized())
					ActionEvent("RPC_megalodon_fire" + sLv, vector3, transform.forward, tID);
			}
		}
		yield return new WaitForSeconds(0.5f);
		// Movement is frozen only if the cast is still the current action after half a second.
		if ((mChar.actionState == "attack") && (mChar.myCommand == "megalodon"))
		{
			mChar.moveSpeed = 0.0f;
			yield return new WaitForSeconds(0.5f);
		}
		// Returns to standby only if no other action has replaced this one, and resets nPosition
		// to where the body now stands.
		if ((mChar.actionState == "attack") && (mChar.myCommand == "megalodon"))
		{
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			mChar.nPosition = transform.position;
		}
	}
	/// <summary>
	/// Throws the homing shield. Position and facing are snapped to mPos and the flattened tDir,
	/// and after half a second the owner fires it and blocks shield use with a "noShield" status.
	/// </summary>
	public IEnumerator RPC_homingShield_fire2(Vector3 mPos, Vector3 tDir, int tID = 0)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "homingShield";
		// The "flyingShield" timeout shortens with the getKnightOfTheDeepLv level: 120 at level 0
		// and 80 at level 1, before agiAdjust.
		mChar.addTimeOut("flyingShield", mChar.agiAdjust(120.0f - 40.0f * getKnightOfTheDeepLv()));
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		PlayAnimation("flyingShield", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0.0f;
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		{
			if (mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (mChar.mOriginalLayer - 7))))
			{
				if (Random.Range(0, 2) == 0)
				{
					if (!homingShield1Voice)
						homingShield1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/homingShield1", typeof(AudioClip));
					if (homingShield1Voice)
						audio.PlayOneShot(homingShield1Voice, mChar.isMine ? 1.0f : 0.75f);
					else
						Debug.LogError("Cannot find homingShield1 voice");
				}
				else
				{
					if (!homingShield2Voice)
						homingShield2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/homingShield2", typeof(AudioClip));
					if (homingShield2Voice)
						audio.PlayOneShot(homingShield2Voice, mChar.isMine ? 1.0f : 0.75f);
					else
						Debug.LogError("Cannot find homingShield2 voice");
				}
			}
		}
		yield return new WaitForSeconds(0.5f);
		if ((mChar.actionState == "attack") && (mChar.myCommand == "homingShield"))
		{
			if (mChar.isMine)
			{
				// The launch point is one unit up and one unit forward in the whale's local space.
				// The same point goes to the local call and to ActionEvent.
				RPC_homingShield_fire(transform.position + transform.TransformDirection(0, 1, 1), transform.forward, tID);
				if (PhotonClient.IsInitialized())
					ActionEvent("RPC_homingShield_fire", transform.position + transform.TransformDirection(0, 1, 1), transform.forward, tID);
				mChar.RPC_AddStatus("noShield", 1, mChar.chaAdjust(3), 40, mChar.ActorNr);
			}
			yield return new WaitForSeconds(0.7f);
		}
		if ((mChar.actionState == "attack") && (mChar.myCommand == "homingShield"))
		{
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			// Non-owners also copy the current transform into nPosition, oPosition and nDirection
			// when the throw ends.
			if (!mChar.isMine)
			{
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}
	}
	/// <summary>
	/// Pops bubble shields around the caster. Characters on the caster's own layer within range
	/// lose "bubbleShield" on every client. For shields whose sID is the caster's ActorNr, the
	/// owner also deals damage around each shielded character.
	/// </summary>
	public IEnumerator RPC_bubbleBurst2(Vector3 mPos, Vector3 tDir)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "bubbleBurst";
		mChar.addTimeOut("bubbleBurst", mChar.agiAdjust(60));
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		PlayAnimation("cast3", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0.0f;
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		{
			if (mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (mChar.mOriginalLayer - 7))))
			{
				if (Random.Range(0, 2) == 0)
				{
					if (!bubbleBurst1Voice)
						bubbleBurst1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/bubbleBurst1", typeof(AudioClip));
					if (bubbleBurst1Voice)
						audio.PlayOneShot(bubbleBurst1Voice, mChar.isMine ? 1.0f : 0.75f);
					else
						Debug.LogError("Cannot find bubbleBurst1 voice");
				}
				else
				{
					if (!bubbleBurst2Voice)
						bubbleBurst2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/bubbleBurst2", typeof(AudioClip));
					if (bubbleBurst2Voice)
						audio.PlayOneShot(bubbleBurst2Voice, mChar.isMine ? 1.0f : 0.75f);
					else
						Debug.LogError("Cannot find bubbleBurst2 voice");
				}
			}
		}
		if (bubbleBurstRingEffect == null)
			bubbleBurstRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/bubbleBurst_ring", typeof(GameObject));
		if (bubbleBurstRingEffect != null)
			mChar.createEffect(bubbleBurstRingEffect, transform.position, transform.rotation);
		else
			Debug.Log("Cannot find bubbleBurst_ring effect");
		if (gameObject == Game.mPlayer)
		{
			CameraEffect cameraEffect1 = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
			cameraEffect1.AddScreenWarp(1.0f, "burstMask", 2.0f, new Vector4(0.4f, 0.1f, 0.2f, 0.2f));
		}
		// Unlike the other searches, this mask holds only the caster's own layer.
		UnityScript.Lang.Array I_Targets1 = Damage.FindAreaTarget(transform.position, 200.0f, 50.0f, 1 << gameObject.layer);
		IEnumerator enumerator1 = I_Targets1.GetEnumerator();
		while (enumerator1.MoveNext())
		{
			GameObject I_Target1 = (GameObject)enumerator1.Current;
			CharacterControl cChar = (CharacterControl)I_Target1.GetComponent(typeof(CharacterControl));
			// The shield is removed whoever placed it; the sID check below limits only the splash
			// damage.
			if (cChar.hasStatus("bubbleShield"))
			{
				if (mChar.isMine)
				{
					statusClass sStatus = cChar.getStatus("bubbleShield");
					if ((sStatus != null) && (sStatus.sID == mChar.ActorNr))
					{
						int layerMask = 130816 - (1 << gameObject.layer);
						UnityScript.Lang.Array I_Targets2 = Damage.FindAreaTarget(I_Target1.transform.position, 12.0f, 3.0f, layerMask);
						IEnumerator enumerator2 = I_Targets2.GetEnumerator();
						while (enumerator2.MoveNext())
						{
							GameObject I_Target2 = (GameObject)enumerator2.Current;
							CharacterControl eChar = (CharacterControl)I_Target2.GetComponent(typeof(CharacterControl));
							if (eChar)
								eChar.RPC_AddEffectDamage(1, ((int)sStatus.sValue), 0, 0, Vector3.zero, mChar.ActorNr);
						}
					}
				}
				cChar.removeStatus("bubbleShield");
				if (bubbleBurstEffect == null)
					bubbleBurstEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/bubbleBurst");
				// The burst is placed at the collider's bounds centre, so a target without a
				// collider gets the log line even when the prefab loaded.
				if ((bubbleBurstEffect != null) && (I_Target1.collider != null))
					Instantiate(bubbleBurstEffect, I_Target1.collider.bounds.center, Quaternion.identity);
				else
					Debug.Log("Cannot find bubbleBurst effect");
			}
		}
		yield return new WaitForSeconds(1.0f);
		if ((mChar.actionState == "attack") && (mChar.myCommand == "bubbleBurst"))
		{
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			mChar.nPosition = transform.position;
		}
	}
	/// <summary>
	/// Casts revitalize from a pending "cast" command. After half a second the owner gives
	/// "rejuvenate" to every "Player"-tagged child of the whale's parent.
	/// </summary>
	public IEnumerator RPC_revitalize2()
	{
		if ((mChar.actionState != "attack") || (mChar.myCommand != "cast"))
			yield break;
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "revitalize";
		PlayAnimation("cast3", 0.2f);
		animation.wrapMode = WrapMode.Once;
		if (gameObject == Game.mPlayer)
		{
			CameraEffect cameraEffect1 = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
			cameraEffect1.AddScreenWarp(0.1f, "ringMask", 2.0f, new Vector4(0.4f, 0.1f, 0.0f, 0.2f));
		}
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		{
			if (mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (mChar.mOriginalLayer - 7))))
			{
				if (Random.Range(0, 2) == 0)
				{
					if (!revitalize1Voice)
						revitalize1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/revitalize1", typeof(AudioClip));
					if (revitalize1Voice)
						audio.PlayOneShot(revitalize1Voice, mChar.isMine ? 1.0f : 0.75f);
					else
						Debug.LogError("Cannot find revitalize1 voice");
				}
				else
				{
					if (!revitalize2Voice)
						revitalize2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/revitalize2", typeof(AudioClip));
					if (revitalize2Voice)
						audio.PlayOneShot(revitalize2Voice, mChar.isMine ? 1.0f : 0.75f);
					else
						Debug.LogError("Cannot find revitalize2 voice");
				}
			}
		}
		if (revitalizeRingEffect == null)
			revitalizeRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/revitalize_ring", typeof(GameObject));
		if (revitalizeRingEffect != null)
			mChar.createEffect(revitalizeRingEffect, transform.position, transform.rotation);
		else
			Debug.LogError("Cannot find revitalize_ring effect");
		yield return new WaitForSeconds(0.5f);
		if ((mChar.actionState == "attack") && (mChar.myCommand == "revitalize"))
		{
			mChar.moveSpeed = 0.0f;
			if (mChar.isMine)
			{
				Transform pTrans = gameObject.transform.parent;
				// Every child of the parent is visited, which includes the whale itself when it is
				// tagged "Player".
				foreach (Transform pBody in pTrans)
				{
					if (pBody.tag == "Player")
					{
						CharacterControl pChar = (CharacterControl)pBody.GetComponent(typeof(CharacterControl));
						if (pChar != null)
							pChar.RPC_AddStatus("rejuvenate", 3, mChar.chaAdjust(18), 0, mChar.ActorNr);
					}
				}
			}
			yield return new WaitForSeconds(0.5f);
		}
		// Like the other abilities, the revitalize ends in standby only if it is still the current
		// action.
		if ((mChar.actionState == "attack") && (mChar.myCommand == "revitalize"))
		{
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			mChar.nPosition = transform.position;
		}
	}
}
