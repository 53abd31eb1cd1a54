/*
 * Runs three Rabbit skills as coroutines: a shot in four directions, a spinning area shot, and
 * setting up a mall. Each RPC_ entry moves the character to the sent position and facing, then
 * sets mChar's actionState to "attack" with a named myCommand. It plays an animation and a voice,
 * then goes on in timed steps. After each wait the coroutine checks both fields again and stops if
 * another action has replaced them. Only the owning client (isMine) looks for targets and deals
 * damage. It then sends the hit effects on through ActionEvent when PhotonClient is initialized.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public partial class Rabbit : MonoBehaviour
{
	/// <summary>
	/// Returns the coroutine without starting it, so the caller has to run it.
	/// </summary>
	public virtual IEnumerator RPC_fourShot(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return fourShot(mPos, tDir, sLv); }

	IEnumerator fourShot(Vector3 mPos, Vector3 tDir, int sLv)
	{
		mTransform.position = mPos;
		mTransform.LookAt(mPos + tDir);

		PlayAnimation("fourShot", 0.2f);
		GetComponent<Animation>().wrapMode = WrapMode.Clamp;
		// actionState and myCommand set here are the markers that every later check in this
		// coroutine tests; code elsewhere that changes them cancels the shots that remain.
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "fourShot";
		mChar.vMovement = mTransform.forward;
		mChar.moveSpeed = 0;
		mChar.addTimeOut(mChar.myCommand, mChar.agiAdjust(60));
		// The voice plays only when the pvoice preference is nonzero (default 1) and the character
		// is local or, when mGameType is above 4, when Game.mTeam equals mOriginalLayer minus 7.
		// Random.Range(0, 2) with int bounds returns 0 or 1, so each clip has an even chance.
		if(PlayerPrefs.GetInt("pvoice", 1) != 0)
		if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer-7))
		if(Random.Range(0, 2) == 0)
		{
			// The clip is loaded from Resources on first use and kept in the field, so later casts
			// skip the load; the owner hears it at full volume, others at 0.75.
			if(!fourShot1Voice) fourShot1Voice = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/fourShot1", typeof(AudioClip)) as AudioClip;
			if(fourShot1Voice) GetComponent<AudioSource>().PlayOneShot(fourShot1Voice, mChar.isMine ? 1 : 0.75f);
			else Debug.LogError("Cannot find fourShot1 voice");
		}
		else
		{
			if(!fourShot2Voice) fourShot2Voice = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/fourShot2", typeof(AudioClip)) as AudioClip;
			if(fourShot2Voice) GetComponent<AudioSource>().PlayOneShot(fourShot2Voice, mChar.isMine ? 1 : 0.75f);
			else Debug.LogError("Cannot find fourShot2 voice");
		}
		// Wind-up before the first shot; if the state changed meanwhile, nothing below runs and
		// the state stays as the new action set it.
		yield return new WaitForSeconds(0.4f);

		if(mChar.actionState == "attack" && mChar.myCommand == "fourShot")
		{
			int i;
			Vector3 nPos, nDir;
			// Four shots 0.3 seconds apart: index 0 fires forward, 1 backward, 2 left and 3 right,
			// each from its own local offset turned into world space by TransformDirection.
			for(i = 0; i < 4;i++)
			{
				nPos = Vector3.zero;
				nDir = Vector3.zero;
				
				switch(i)
				{
				case 0: nPos = mTransform.position + mTransform.TransformDirection(0.15f, 0.85f, 0.85f); nDir = mTransform.forward; break;
				case 1: nPos = mTransform.position + mTransform.TransformDirection(0.15f, 1, -0.85f); nDir = -mTransform.forward; break;
				case 2: nPos = mTransform.position + mTransform.TransformDirection(-0.65f, 0.65f, 0); nDir = -mTransform.right; break;
				case 3: nPos = mTransform.position + mTransform.TransformDirection(0.85f, 0.75f, -0.2f); nDir = mTransform.right; break;
				}
				
				// The fire effect is spawned on every client at the shot's offset, with no
				// rotation.
				if(!fourShotFirePrefab) fourShotFirePrefab = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/fourShot_fire") as GameObject;
				if(fourShotFirePrefab) Instantiate(fourShotFirePrefab, nPos, Quaternion.identity);
				else Debug.LogError("Cannot find fourShot_fire Effect");
				
				// Subtracts this object's layer bit from the fixed mask given to the target
				// search, for example 512 for layer 9.
				int layerMask = 130816 - (1 << gameObject.layer);

				UnityScript.Lang.Array mTarget;
				GameObject mObj;
				Vector3 enemyPos;
				enemyPos = Vector3.zero;
				// Only the owner searches and deals damage; other clients see only the effects and
				// the hit events it sends.
				if(mChar.isMine)
				{
					mTarget = Damage.FindAngleTarget(mTransform.position, nDir, 24*mChar.rangeMod, 70, 2*mChar.rangeMod, layerMask);
					foreach(GameObject _mObj in mTarget)
					{
						mObj = _mObj;
						// Damage is (int)(0.5 × atk + talAdjust(15 × sLv, plus 10 with skill
						// 433)); with atk 100 and sLv 2 and no skill 433 that is 50 +
						// talAdjust(30), truncated. The first argument is 320 + sLv, 322 at level
						// 2, and the push is half the unit direction from caster to target. A
						// nonzero result counts as a hit.
						if(mChar.hit(320+sLv, mObj, (int)(0.5f*mChar.atk + mChar.talAdjust(15*sLv + (mChar.hasSkill(433) ? 10:0))), 1, 0, 0.5f*((mObj.transform.position - mTransform.position).normalized)) != 0)
						{
							// The effect point is where the target's bounds come nearest to one
							// unit above the caster; it plays locally and, when PhotonClient is
							// initialized, goes to other clients as the same call.
							enemyPos = mObj.collider.ClosestPointOnBounds(mTransform.position + Vector3.up);
							RPC_nAttack_hit(enemyPos, mTransform.forward, 0);
							if(PhotonClient.IsInitialized())
								ActionEvent("RPC_nAttack_hit", enemyPos, mTransform.forward, 0);
						}
					}
				}
				
				yield return new WaitForSeconds(0.3f);
				
				// Checked after each shot so a new action stops the rest; breaking here leaves the
				// state as the new action set it.
				if(mChar.actionState != "attack" || mChar.myCommand != "fourShot")
					yield break;
			}
			
			// Only a skill that is still in charge hands control back as standby with command
			// none. Remote copies also get nPosition, oPosition and nDirection set from the
			// current transform, so their stored values match where the skill ended.
			if(mChar.actionState == "attack" && mChar.myCommand == "fourShot")
			{
				mChar.moveSpeed = 0;
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				if(!mChar.isMine)
				{
					mChar.nPosition = mTransform.position;
					mChar.oPosition = mTransform.position;
					mChar.nDirection = mTransform.forward;
				}
			}
		}
	}
	
	/// <summary>
	/// Same entry pattern as RPC_fourShot, for the spinning area shot.
	/// </summary>
	public virtual IEnumerator RPC_circleShot(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return circleShot(mPos, tDir, sLv); }

	IEnumerator circleShot(Vector3 mPos, Vector3 tDir, int sLv)
	{
		mTransform.position = mPos;
		mTransform.LookAt(mPos + tDir);
		
		PlayAnimation("circleShot", 0.2f);
		GetComponent<Animation>().wrapMode = WrapMode.Once;
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "circleShot";
		mChar.vMovement = mTransform.forward;
		mChar.moveSpeed = 0;
		mChar.addTimeOut(mChar.myCommand, mChar.agiAdjust(90));
		if(PlayerPrefs.GetInt("pvoice", 1) != 0)
		if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer-7))
		if(Random.Range(0, 2) == 0)
		{
			if(!circleShot1Voice) circleShot1Voice = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/circleShot1", typeof(AudioClip)) as AudioClip;
			if(circleShot1Voice) GetComponent<AudioSource>().PlayOneShot(circleShot1Voice, mChar.isMine ? 1 : 0.75f);
			else Debug.LogError("Cannot find circleShot1 voice");
		}
		else
		{
			if(!circleShot2Voice) circleShot2Voice = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/circleShot2", typeof(AudioClip)) as AudioClip;
			if(circleShot2Voice) GetComponent<AudioSource>().PlayOneShot(circleShot2Voice, mChar.isMine ? 1 : 0.75f);
			else Debug.LogError("Cannot find circleShot2 voice");
		}
		
		// The ring goes through createEffect at the cast spot and facing, while the pulse effects
		// below use Instantiate directly.
		if(!circleShotRingPrefab) circleShotRingPrefab = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/circleShot_ring") as GameObject;
		if(circleShotRingPrefab) mChar.createEffect(circleShotRingPrefab, mTransform.position, mTransform.rotation);
		else Debug.LogError("Cannot find circleShot_ring Effect");
		// For the local player only, the camera distance is rounded up into oldZoom and, if it is
		// under 8, zoomed out to 8 over 0.4 seconds; distance 5.2 stores 6 and zooms to 8. cc_main
		// stays null for other characters, and every later use sits behind the same player check.
		int oldZoom = 0;
		PlayerCameraControl cc_main = null;
		if(gameObject == Game.mPlayer)
		{
			cc_main = (PlayerCameraControl)Camera.main.GetComponent("PlayerCameraControl");
			oldZoom = Mathf.CeilToInt(cc_main.distance);
			if(oldZoom < 8) cc_main.StartCoroutine(cc_main.AutoZoom(8, 0.4f));
		}
		yield return new WaitForSeconds(0.4f);
		
		if(mChar.actionState == "attack" && mChar.myCommand == "circleShot")
		{
			if(gameObject == Game.mPlayer)
			{
				CameraEffect mCamEft;
				mCamEft = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
				mCamEft.AddMotionBlur(2, 1, 1, new Vector4(0.5f, 0.5f, 0, 0), "speedMask", new Vector4(0, 0.2f, 0.4f, 0.2f));
			}
			yield return new WaitForSeconds(0.2f);
			
			if(mChar.actionState == "attack" && mChar.myCommand == "circleShot")
			{
				// Three pulses 0.133 seconds apart; the effect height alternates with i % 2,
				// giving 1.7, 2.2 and 1.7 units above the caster.
				for(int i = 0; i < 3; i++)
				{
					if(!circleShotPrefab) circleShotPrefab = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/circleShot") as GameObject;
					if(circleShotPrefab) Instantiate(circleShotPrefab, mTransform.position + (1.7f + 0.5f * (i % 2))*Vector3.up, mTransform.rotation);
					else Debug.LogError("Cannot find circleShot Effect");
					yield return new WaitForSeconds(0.133f);
					
					// The check comes after the wait but before damage, so a cancelled cast still
					// shows that pulse's effect but deals no damage.
					if(mChar.actionState != "attack" || mChar.myCommand != "circleShot")
						yield break;
					
					if(mChar.isMine)
					{
						int layerMask = 130816 - (1 << gameObject.layer);

						UnityScript.Lang.Array mTarget;
						// Each pulse runs its own area search and hit pass, with the same damage
						// formula as fourShot.
						mTarget = Damage.FindAreaTarget(mTransform.position, 8*mChar.rangeMod, 3, layerMask);
						GameObject mObj;
						Vector3 enemyPos;
						int damage = (int)(0.5f*mChar.atk + mChar.talAdjust(15 * sLv + (mChar.hasSkill(433) ? 10:0)));
						foreach(GameObject _mObj in mTarget)
						{
							mObj = _mObj;
							// The push is 0.3 times the normalized vFlat of the offset to the
							// target; the first argument is 332 + sLv.
							if(mChar.hit(332+sLv, mObj, damage, 1, 0, 0.3f*(Math.vFlat(mObj.transform.position - mTransform.position).normalized)) != 0)
							{
								enemyPos = mObj.collider.ClosestPointOnBounds(mTransform.position + Vector3.up);
								RPC_nAttack_hit(enemyPos, mTransform.forward, 0);
								if(PhotonClient.IsInitialized())
									ActionEvent("RPC_nAttack_hit", enemyPos, mTransform.forward, 0);
							}
						}
					}
				}
				
				// Restores the saved distance, only when the cast zoomed the camera out.
				if(gameObject == Game.mPlayer && oldZoom < 8) cc_main.StartCoroutine(cc_main.AutoZoom(oldZoom, 0.4f));
				yield return new WaitForSeconds(0.1f);
				
				// Same hand-back to standby as at the end of fourShot.
				if(mChar.actionState == "attack" && mChar.myCommand == "circleShot")
				{
					mChar.moveSpeed = 0;
					mChar.actionState = "standby";
					mChar.actionTime = Time.time;
					mChar.myCommand = "none";
					if(!mChar.isMine)
					{
						mChar.nPosition = mTransform.position;
						mChar.oPosition = mTransform.position;
						mChar.nDirection = mTransform.forward;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Entry for setting up the mall; it runs mall1, while mallSetup below is a separate routine
	/// that uses tID.
	/// </summary>
	public virtual IEnumerator RPC_mall(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return mall1(mPos, tDir, sLv); }

	IEnumerator mall1(Vector3 mPos, Vector3 tDir, int sLv)
	{
		mTransform.position = mPos;
		mTransform.LookAt(mPos + tDir);
		
		PlayAnimation("mall1", 0.2f);
		GetComponent<Animation>().wrapMode = WrapMode.Loop;
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "mallSetup";
		mChar.vMovement = mTransform.forward;
		mChar.moveSpeed = 0;
		// The timeout is registered under "mall" rather than under the command name.
		mChar.addTimeOut("mall", mChar.agiAdjust(90));
		
		RaycastHit mHit = new RaycastHit();
		Vector3 normalDir;
		normalDir = mTransform.up;
		// Casts straight down for 4 units, from 2 units above the feet, against layer mask 1. On a
		// hit, the ground normal is capped per component at (0.2, 1, 0.2), so (0.5, 0.8, -0.3)
		// becomes (0.2, 0.8, -0.3), and it tilts the mall. Without a hit the mall uses the
		// character's up.
		if(Physics.Raycast(mTransform.position + 2*Vector3.up, -Vector3.up, out mHit, 4, 1)) normalDir = Vector3.Min(mHit.normal, new Vector3(0.2f, 1, 0.2f));

		// The prefab path ends with Math.div of the skin by 100; once loaded it is kept in
		// mallPrefab and reused by later casts.
		if(!mallPrefab) mallPrefab = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/mall" + Math.div(mChar.Skin, 100f)) as GameObject;
		if(mallPrefab)
		{
			// A mall this character placed before is destroyed first, so mallObject holds at most
			// one.
			if(mallObject) Destroy(mallObject);
			mallObject = Instantiate(mallPrefab, mTransform.position, Quaternion.LookRotation(mTransform.forward, normalDir)) as GameObject;
			if(mallObject)
			{
				Rabbit_mall mScript;
				mScript = (Rabbit_mall)mallObject.GetComponent(typeof(Rabbit_mall));
				// Init gets the owning GameObject, its actor number and ownerID.
				if(mScript) mScript.Init(gameObject, mChar.ActorNr, mChar.ownerID);
			}
		}
		else Debug.LogError("Cannot find mall Effect");
		
		MallGui mMallGui = (MallGui)Camera.main.GetComponent(typeof(MallGui));
		// Only the local player, and only while the game state is Normal, gets the setup screen;
		// the state goes to Hold and the game GUI closes while it is open.
		if(mMallGui && Game.mPlayer && gameObject == Game.mPlayer && Game.mGameState == eGameState.Normal)
		{
			Game.mGameState = eGameState.Hold;
			gameGui.close();
			mMallGui.mType = eMallType.setup;
			mMallGui.mSeller = gameObject;
			mMallGui.mSellerChar = mChar;
			mMallGui.int_0 = mChar.ownerID;
			mMallGui.mMallName = mChar.Name + "'s mall";
			mMallGui.mLv = sLv;
			mMallGui.enabled = true;
			
			// Polls each fixed update until the screen disables itself, then closes the mall
			// locally and on other clients and ends the coroutine.
			while(mMallGui.enabled)
				yield return new WaitForFixedUpdate();
			
			RPC_mall_close(mTransform.position, mTransform.forward, 0);
			if(PhotonClient.IsInitialized())
				ActionEvent("RPC_mall_close", mTransform.position, mTransform.forward, 0);
			yield break;
		}
		else if(mChar.isMine)
		{
			// The owner sees this message when the screen cannot open, but the wait loop below
			// still runs.
			Camera.main.SendMessage("newGameMessage", "Cannot open mall in this area");
		}
		
		// Holds the pose until something changes the command, for example mall2 setting it to
		// mallOpen. The owner can also cancel with any movement axis, which closes the mall
		// everywhere.
		while(mChar.actionState == "attack" && mChar.myCommand == "mallSetup") //Like wait
		{
			if(mChar.isMine)
			if(Input.GetAxisRaw("Vertical") != 0 || Input.GetAxisRaw("Horizontal") != 0)
			{
				RPC_mall_close(mTransform.position, mTransform.forward, 0);
				if(PhotonClient.IsInitialized())
					ActionEvent("RPC_mall_close", mTransform.position, mTransform.forward, 0);
				yield break;
			}
			yield return new WaitForFixedUpdate();
		}
	}
	
	/// <summary>
	/// Switching the command to mallOpen ends the mallSetup wait loop; mall2 plays for 2 seconds
	/// and then sit loops, with actionState left unchanged.
	/// </summary>
	IEnumerator mall2()
	{
		mChar.myCommand = "mallOpen";
		PlayAnimation("mall2", 0);
		GetComponent<Animation>().wrapMode = WrapMode.Loop;
		yield return new WaitForSeconds(2f);
		
		PlayAnimation("sit", 0.2f);
		GetComponent<Animation>().wrapMode = WrapMode.Loop;
	}
	/// <summary>
	/// Same steps as mall1, except that the ground ray hits only UI_Layer, the prefab name divides
	/// the skin by the integer 100, and the setup screen gets tID instead of ownerID.
	/// </summary>
	IEnumerator mallSetup(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		mTransform.position = mPos;
		
		mTransform.LookAt(mPos + tDir);
		PlayAnimation("mall1", 0.2f);
		GetComponent<Animation>().wrapMode = WrapMode.Once;
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "mallSetup";
		mChar.vMovement = mTransform.forward;
		mChar.moveSpeed = 0;
		mChar.addTimeOut("mall", mChar.agiAdjust(90));
		
		RaycastHit mHit = new RaycastHit();
		Vector3 normalDir;
		normalDir = mTransform.up;
		if(Physics.Raycast(mTransform.position + 2*Vector3.up, -Vector3.up, out mHit, 4, 1 << LayerMask.NameToLayer("UI_Layer"))) normalDir = Vector3.Min(mHit.normal, new Vector3(0.2f, 1, 0.2f));

		if(!mallPrefab) mallPrefab = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/mall" + Math.div(mChar.Skin, 100)) as GameObject;
		if(mallPrefab)
		{
			if(mallObject) Destroy(mallObject);
			mallObject = Instantiate(mallPrefab, mTransform.position, Quaternion.LookRotation(mTransform.forward, normalDir)) as GameObject;
			if(mallObject)
			{
				Rabbit_mall mScript;
				mScript = (Rabbit_mall)mallObject.GetComponent(typeof(Rabbit_mall));
				if(mScript) mScript.Init(gameObject, mChar.ActorNr, mChar.ownerID);
			}
		}
		else Debug.LogError("Cannot find mall Effect");
		
		MallGui mMallGui = (MallGui)Camera.main.GetComponent(typeof(MallGui));
		if(mMallGui && Game.mPlayer && gameObject == Game.mPlayer && Game.mGameState == eGameState.Normal)
		{
			Game.mGameState = eGameState.Hold;
			gameGui.close();
			mMallGui.mType = eMallType.setup;
			mMallGui.mSeller = gameObject;
			mMallGui.mSellerChar = mChar;
			mMallGui.int_0 = tID;
			mMallGui.mMallName = mChar.Name + "'s mall";
			mMallGui.mLv = sLv;
			mMallGui.enabled = true;
			
			// As in mall1, the stall is closed on every client once the screen this setup opened closes.
			while(mMallGui.enabled)
				yield return new WaitForFixedUpdate();
			
			RPC_mall_close(mTransform.position, mTransform.forward, 0);
			if(PhotonClient.IsInitialized())
				ActionEvent("RPC_mall_close", mTransform.position, mTransform.forward, 0);
			yield break;
		}
		else if(mChar.isMine)
		{
			Camera.main.SendMessage("newGameMessage", "Cannot open mall in this area");
		}
		
		while(mChar.actionState == "attack" && mChar.myCommand == "mallSetup") //Like wait
		{
			if(mChar.isMine)
			if(Input.GetAxisRaw("Vertical") != 0 || Input.GetAxisRaw("Horizontal") != 0)
			{
				RPC_mall_close(mTransform.position, mTransform.forward, 0);
				if(PhotonClient.IsInitialized())
					ActionEvent("RPC_mall_close", mTransform.position, mTransform.forward, 0);
				yield break;
			}
			yield return new WaitForFixedUpdate();
		}
	}
}
