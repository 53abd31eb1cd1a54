/*
 * Runs three Rabbit skills as Unity coroutines: an aimed single shot that spends Gil, a timed
 * series of paired shots, and an attack buff sized by the player's Gil. Each RPC_ method forwards
 * to its Action_ coroutine. That coroutine sets mChar's actionState, myCommand and actionTime,
 * plays the animation, effect and voice, then advances in timed steps. After every yield it stops
 * if actionState or myCommand no longer name its own skill, so a newer action cancels it; only a
 * run that is not cancelled returns the character to standby. Damage, hit broadcasts and the buff
 * run only where mChar.isMine, and Gil is spent only on Game.mPlayer's own object.
 */
using Boo.Lang.Runtime;
using ExitGames.Client.Photon;

public partial class Rabbit : UnityEngine.MonoBehaviour
{
	//*************************
	//   Player skills
	//*************************
	//*************************
	//    Rabbit: Diamond Shot
	//*************************
	public virtual System.Collections.IEnumerator RPC_diamondShot(UnityEngine.Vector3 mPos,UnityEngine.Vector3 tDir,int tID,int sLv) { return Action_diamondShot(mPos, tDir, tID); }

	/// <summary>
	/// Runs on every client that plays the skill. RPC_diamondShot passes its tID as aId and does
	/// not use sLv; aId selects the target entry in PhotonClient.ActorNrList, whose object is used
	/// only to aim the shot after the wind-up.
	/// </summary>
	public virtual System.Collections.IEnumerator Action_diamondShot(UnityEngine.Vector3 mPos,UnityEngine.Vector3 tDir,int aId)
	{
		UnityEngine.GameObject targetObj;
		// Entries that are not already GameObjects are converted with RuntimeServices.Coerce, so
		// targetObj may still come out null or destroyed; the aiming step checks it before use.
		if (PhotonClient.ActorNrList[aId] is UnityEngine.GameObject)
		{
			targetObj = ((object)PhotonClient.ActorNrList[aId]) as UnityEngine.GameObject;
		}
		else
		{
			targetObj = (UnityEngine.GameObject)RuntimeServices.Coerce(PhotonClient.ActorNrList[aId], typeof(UnityEngine.GameObject));
		}
		int attackGil;
		UnityEngine.Vector3 attackPos;
		UnityEngine.Vector3 attackDir;
		UnityEngine.Quaternion attackRot;
		int layerMask;
		UnityEngine.RaycastHit rHit;
		int attackRange;
		UnityEngine.GameObject hitObj;
		CharacterControl targetChar;
		mChar.actionState = "attack";
		mChar.actionTime = UnityEngine.Time.time;
		mChar.myCommand = "diamondShot";
		// Timeout length is 300 passed through agiAdjust, against 120 for the other two skills
		// here.
		mChar.addTimeOut("diamondShot", mChar.agiAdjust(300.0f));
		mTransform.position = mPos;
		mTransform.LookAt(mPos + Math.vFlat(tDir));
		PlayAnimation("gilShot", 0.2f);
		animation.wrapMode = UnityEngine.WrapMode.Once;
		mChar.vMovement = mTransform.forward;
		mChar.moveSpeed = 0.0f;
		UnityEngine.Bounds targetBounds;
		if (gameObject == Game.mPlayer)
		{
			// Base cost is 1000 Gil. With skill 413, each of skills 311 to 314 takes 100 off, so
			// owning all five gives a cost of 600.
			attackGil = 1000;
			if (mChar.hasSkill(413))
			{
				if (mChar.hasSkill(311))
				{
					attackGil = attackGil - 100;
				}
				if (mChar.hasSkill(312))
				{
					attackGil = attackGil - 100;
				}
				if (mChar.hasSkill(313))
				{
					attackGil = attackGil - 100;
				}
				if (mChar.hasSkill(314))
				{
					attackGil = attackGil - 100;
				}
			}
			// Charges at most what the player holds. With Gil 250 and cost 1000, num47 = max(0,
			// -750) = 0 and num21 = 250 - 0 = 250, so 250 is reported and Gil drops to 0.
			int num47 = UnityEngine.Mathf.Max(0, PlayerData.Gil - attackGil);
			int num21 = -(num47 - PlayerData.Gil);
			// Nothing is sent when the charge is zero, for example when Gil is already 0.
			if (num21 > 0)
			{
				System.Collections.Hashtable evemod = new System.Collections.Hashtable();
				evemod.Add((byte)43, PlayerData.UID);
				evemod.Add((byte)26, num21);
				// Sends the player UID and the amount spent as a Photon custom operation with the
				// reliable flag set; the local Gil value is updated right after, whether or not
				// anything was sent.
				PhotonClient.Connection.OpCustom((byte)254, evemod, true);
			}
			PlayerData.Gil = num47;
		}
		// Prefab is loaded from Resources on first use and cached in the field for later casts; a
		// failed load only logs an error and the skill goes on without the effect.
		if (!((bool)diamondShot_ring))
		{
			diamondShot_ring = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/diamondShot_ring");
		}
		if ((bool)diamondShot_ring)
		{
			mChar.createEffect(diamondShot_ring, mTransform.position, mTransform.rotation);
		}
		else
		{
			UnityEngine.Debug.LogError("Cannot find diamondShot_ring Effect");
		}
		// Voice plays only when the "pvoice" preference (default 1) is non-zero and the character
		// is local, or the game type is above 4 and Game.mTeam equals mOriginalLayer - 7.
		if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
		{
			// The integer overload of Random.Range excludes its upper bound, so this yields 0 or 1
			// and picks either line with equal odds. Other players' voices play at 0.75 volume.
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				if (!diamondShot_voice1)
				{
					diamondShot_voice1 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/diamondShot1", typeof(UnityEngine.AudioClip));
				}
				if ((bool)diamondShot_voice1)
				{
					audio.PlayOneShot(diamondShot_voice1, !mChar.isMine ? 0.75f : 1f);
				}
				else
				{
					UnityEngine.Debug.LogError("Cannot find diamondShot1 voice");
				}
			}
			else
			{
				if (!diamondShot_voice2)
				{
					diamondShot_voice2 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/diamondShot2", typeof(UnityEngine.AudioClip));
				}
				if ((bool)diamondShot_voice2)
				{
					audio.PlayOneShot(diamondShot_voice2, !mChar.isMine ? 0.75f : 1f);
				}
				else
				{
					UnityEngine.Debug.LogError("Cannot find diamondShot2 voice");
				}
			}
		}
		// One-second wind-up. If another action has replaced this one by now, the coroutine ends
		// with no shot fired.
		yield return new UnityEngine.WaitForSeconds(1.0f);
		if (mChar.actionState != "attack" || mChar.myCommand != "diamondShot")
		{
			yield break;
		}
		mChar.moveSpeed = -1.0f;
		// Shots start one unit above mPos. With a live target, attackDir = center - (mPos + up),
		// aiming at the middle of its collider bounds; otherwise it falls back to tDir - up.
		attackPos = mPos + UnityEngine.Vector3.up;
		attackDir = tDir - UnityEngine.Vector3.up;
		if ((bool)targetObj)
		{
			targetBounds = targetObj.collider.bounds;
			attackDir = targetBounds.center - mPos - UnityEngine.Vector3.up;
		}
		attackRot = UnityEngine.Quaternion.FromToRotation(UnityEngine.Vector3.forward, attackDir);
		if (!((bool)diamondShot_fire))
		{
			diamondShot_fire = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/diamondShot_fire");
		}
		if ((bool)diamondShot_fire)
		{
			UnityEngine.Object.Instantiate(diamondShot_fire, attackPos, attackRot);
		}
		else
		{
			UnityEngine.Debug.LogError("Cannot find diamondShot_fire Effect");
		}
		if (mChar.isMine)
		{
			// Ray ignores the caster's own layer and layers 1 and 2.
			layerMask = ~((1 << gameObject.layer) + 2 + 4);
			rHit = default(UnityEngine.RaycastHit);
			// Reach grows with the normal-attack level; at level 2 it is 16 + 10 = 26 units.
			attackRange = 16 + 5 * getNormalAttackLv();
			if (UnityEngine.Physics.Raycast(attackPos, attackDir, out rHit, (float)attackRange, layerMask))
			{
				// Plays the hit locally, then sends the same hit through ActionEvent so other
				// clients play it, but only when Photon is initialized.
				RPC_diamondShot_hit(rHit.point, mTransform.forward, 0);
				if (PhotonClient.IsInitialized())
				{
					ActionEvent("RPC_diamondShot_hit", rHit.point, mTransform.forward, 0);
				}
				hitObj = rHit.collider.gameObject;
				if ((bool)hitObj)
				{
					targetChar = (CharacterControl)hitObj.GetComponent(typeof(CharacterControl));
					// Damage is applied here only to CharacterControl objects with isPlayer false,
					// pushed along twice attackDir. A hit on anything else still shows the hit
					// effect.
					if ((bool)targetChar && !targetChar.isPlayer)
					{
						targetChar.RPC_AddEffectDamage(403, 1000, 0, 0, 2.0f * attackDir, mChar.ActorNr);
					}
				}
			}
		}
		// After 0.2 s the movement speed goes back to 0, then 0.1 s more passes before the final
		// reset.
		yield return new UnityEngine.WaitForSeconds(0.2f);
		if (mChar.actionState != "attack" || mChar.myCommand != "diamondShot")
		{
			yield break;
		}
		mChar.moveSpeed = 0.0f;
		yield return new UnityEngine.WaitForSeconds(0.1f);
		// Resets to standby only if the shot is still the current command, so it never overwrites
		// an action that started in the meantime.
		if (mChar.actionState == "attack" && mChar.myCommand == "diamondShot")
		{
			mChar.moveSpeed = 0.0f;
			mChar.actionState = "standby";
			mChar.actionTime = UnityEngine.Time.time;
			mChar.myCommand = "none";
			// On copies owned by other clients, stores the current transform as position and
			// direction, so those values match where the skill left the character.
			if (!mChar.isMine)
			{
				mChar.nPosition = mTransform.position;
				mChar.oPosition = mTransform.position;
				mChar.nDirection = mTransform.forward;
			}
		}
	}
	//*************************
	//      Rabbit: Ten Shot
	//*************************
	public virtual System.Collections.IEnumerator RPC_tenShot(UnityEngine.Vector3 mPos,UnityEngine.Vector3 tDir,int tID) { return Action_tenShot(mPos, tDir); }

	/// <summary>
	/// RPC_tenShot does not use its tID. After a 0.2 s delay the coroutine runs 24 ticks of 0.1 s
	/// each. On five of those ticks it fires two shots in different directions, and each shot can
	/// damage every target found in its direction.
	/// </summary>
	public virtual System.Collections.IEnumerator Action_tenShot(UnityEngine.Vector3 mPos,UnityEngine.Vector3 tDir)
	{
		mChar.actionState = "attack";
		mChar.actionTime = UnityEngine.Time.time;
		mChar.myCommand = "tenShot";
		mChar.addTimeOut("tenShot", mChar.agiAdjust(120.0f));
		mTransform.position = mPos;
		mTransform.LookAt(mPos + tDir);
		PlayAnimation("tenShot", 0.2f);
		animation.wrapMode = UnityEngine.WrapMode.Once;
		mChar.vMovement = mTransform.forward;
		mChar.moveSpeed = 0.0f;
		if (!((bool)tenShot_ring))
		{
			tenShot_ring = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/tenShot_ring");
		}
		if ((bool)tenShot_ring)
		{
			mChar.createEffect(tenShot_ring, mTransform.position, mTransform.rotation);
		}
		else
		{
			UnityEngine.Debug.LogError("Cannot find tenShot_ring Effect");
		}
		if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
		{
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				if (!tenShot_voice1)
				{
					tenShot_voice1 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/tenShot1", typeof(UnityEngine.AudioClip));
				}
				if ((bool)tenShot_voice1)
				{
					audio.PlayOneShot(tenShot_voice1, !mChar.isMine ? 0.75f : 1f);
				}
				else
				{
					UnityEngine.Debug.LogError("Cannot find tenShot1 voice");
				}
			}
			else
			{
				if (!tenShot_voice2)
				{
					tenShot_voice2 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/tenShot2", typeof(UnityEngine.AudioClip));
				}
				if ((bool)tenShot_voice2)
				{
					audio.PlayOneShot(tenShot_voice2, !mChar.isMine ? 0.75f : 1f);
				}
				else
				{
					UnityEngine.Debug.LogError("Cannot find tenShot2 voice");
				}
			}
		}
		yield return new UnityEngine.WaitForSeconds(0.2f);
		if (mChar.actionState != "attack" || mChar.myCommand != "tenShot")
		{
			yield break;
		}
		UnityEngine.GameObject tWep;
		UnityEngine.GameObject hitObj;
		// A copy of the mWep1 object is attached to mountHand_L for the duration of the skill.
		// Every exit after this point destroys it: a cancelled tick or the normal ending.
		tWep = null;
		if ((bool)mChar.mWep1)
		{
			tWep = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(mChar.mWep1, UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity);
			tWep.transform.parent = Math.findChildObject(gameObject.transform, "mountHand_L");
			tWep.transform.localPosition = UnityEngine.Vector3.zero;
			tWep.transform.localRotation = UnityEngine.Quaternion.identity;
		}
		// With the tick wait at the end of each pass, the first volley, on tick 6, fires about 0.8
		// s after the cast begins (0.2 + 6 × 0.1). The loop lasts about 2.4 s in total.
		for (int tId = 0; tId < 24; tId++)
		{
			bool mShoot = false;
			UnityEngine.Vector3 sPos = default(UnityEngine.Vector3);
			UnityEngine.Vector3 sPos2 = default(UnityEngine.Vector3);
			UnityEngine.Vector3 sDir = default(UnityEngine.Vector3);
			UnityEngine.Vector3 sDir2 = default(UnityEngine.Vector3);
			// Only ticks 6, 11, 15, 19 and 23 set mShoot. Each case gives two muzzle offsets in
			// the Rabbit's local space and two horizontal directions from Math.rotateH. Tick 23
			// fires both shots straight forward.
			switch (tId)
			{
				case 6:
					mShoot = true;
					sPos = mTransform.position + mTransform.TransformDirection(-0.6f, 0.5f, 0.75f);
					sPos2 = mTransform.position + mTransform.TransformDirection(0.6f, 0.5f, 0.75f);
					sDir = Math.rotateH(mTransform.forward, 45.0f);
					sDir2 = Math.rotateH(mTransform.forward, -45.0f);
					break;
				case 11:
					mShoot = true;
					sPos = mTransform.position + mTransform.TransformDirection(-0.4f, 0.6f, -0.5f);
					sPos2 = mTransform.position + mTransform.TransformDirection(0.5f, 0.6f, -0.5f);
					sDir = Math.rotateH(mTransform.forward, -135.0f);
					sDir2 = Math.rotateH(mTransform.forward, 135.0f);
					break;
				case 15:
					mShoot = true;
					sPos = mTransform.position + mTransform.TransformDirection(-1.2f, 0.75f, 0.1f);
					sPos2 = mTransform.position + mTransform.TransformDirection(1.0f, 0.75f, 0.1f);
					sDir = Math.rotateH(mTransform.forward, 90.0f);
					sDir2 = Math.rotateH(mTransform.forward, -90.0f);
					break;
				case 19:
					mShoot = true;
					sPos = mTransform.position + mTransform.TransformDirection(-0.3f, 0.9f, -0.7f);
					sPos2 = mTransform.position + mTransform.TransformDirection(0.2f, 0.8f, -0.7f);
					sDir = Math.rotateH(mTransform.forward, -180.0f);
					sDir2 = Math.rotateH(mTransform.forward, 180.0f);
					break;
				case 23:
					mShoot = true;
					sPos = mTransform.position + mTransform.TransformDirection(-0.3f, 0.9f, 1.0f);
					sPos2 = mTransform.position + mTransform.TransformDirection(0.1f, 0.85f, 1.0f);
					sDir = mTransform.forward;
					sDir2 = mTransform.forward;
					break;
			}
			if (mShoot)
			{
				if (!((bool)tenShot_fire))
				{
					tenShot_fire = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/tenShot_fire");
				}
				if ((bool)tenShot_fire)
				{
					UnityEngine.Object.Instantiate(tenShot_fire, sPos, UnityEngine.Quaternion.LookRotation(sDir));
					UnityEngine.Object.Instantiate(tenShot_fire, sPos2, UnityEngine.Quaternion.LookRotation(sDir2));
				}
				else
				{
					UnityEngine.Debug.LogError("Cannot find tenShot_fire Effect");
				}
				// Target search and damage run only on the client that owns the character; other
				// clients see just the fire effects and the broadcast hits.
				if (mChar.isMine)
				{
					// Layer mask for the target search, with the caster's own layer bit removed.
					int aLayer = 130816 - (1 << gameObject.layer);
					// Both searches start at the Rabbit's position rather than at the muzzle
					// points, using the same reach, angle and other limits for each direction.
					UnityScript.Lang.Array targetArr = Damage.FindAngleTarget(mTransform.position, sDir, 24.0f, 70.0f, 3.0f, aLayer);
					UnityScript.Lang.Array targetArr2 = Damage.FindAngleTarget(mTransform.position, sDir2, 24.0f, 70.0f, 3.0f, aLayer);
					UnityEngine.Vector3 tPos;
					System.Collections.IEnumerator targetEnum = UnityScript.Lang.UnityRuntimeServices.GetEnumerator((object)targetArr);
					while (targetEnum.MoveNext())
					{
						object current = targetEnum.Current;
						if (!(current is UnityEngine.GameObject))
						{
							current = RuntimeServices.Coerce(current, typeof(UnityEngine.GameObject));
						}
						hitObj = (UnityEngine.GameObject)current;
						// Damage is half of atk plus talAdjust(60); with atk 100 that is 50 plus
						// the adjustment, cast to int. Only a non-zero result from hit produces
						// the hit effect and its broadcast.
						if (mChar.hit(433, hitObj, ((int)(0.5f * mChar.atk + mChar.talAdjust(60))), 1, 0, 0.5f * (hitObj.transform.position - mTransform.position).normalized) != 0)
						{
							// Hit effect is placed at the point on the target's bounds nearest to
							// one unit above the Rabbit.
							tPos = hitObj.collider.ClosestPointOnBounds(mTransform.position + UnityEngine.Vector3.up);
							UnityScript.Lang.UnityRuntimeServices.Update(targetEnum, hitObj);
							RPC_nAttack_hit(tPos, mTransform.forward, 0);
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_nAttack_hit", tPos, mTransform.forward, 0);
							}
						}
					}
					// Second direction's targets go through the same steps. A target found in both
					// directions is processed twice in one volley.
					System.Collections.IEnumerator targetEnum2 = UnityScript.Lang.UnityRuntimeServices.GetEnumerator((object)targetArr2);
					while (targetEnum2.MoveNext())
					{
						object current2 = targetEnum2.Current;
						if (!(current2 is UnityEngine.GameObject))
						{
							current2 = RuntimeServices.Coerce(current2, typeof(UnityEngine.GameObject));
						}
						hitObj = (UnityEngine.GameObject)current2;
						if (mChar.hit(433, hitObj, ((int)(0.5f * mChar.atk + mChar.talAdjust(60))), 1, 0, 0.5f * (hitObj.transform.position - mTransform.position).normalized) != 0)
						{
							tPos = hitObj.collider.ClosestPointOnBounds(mTransform.position + UnityEngine.Vector3.up);
							UnityScript.Lang.UnityRuntimeServices.Update(targetEnum2, hitObj);
							RPC_nAttack_hit(tPos, mTransform.forward, 0);
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_nAttack_hit", tPos, mTransform.forward, 0);
							}
						}
					}
				}
			}
			// Checked after every tick, so a new action stops the remaining volleys and removes
			// the weapon copy first.
			yield return new UnityEngine.WaitForSeconds(0.1f);
			if (mChar.actionState != "attack" || mChar.myCommand != "tenShot")
			{
				if ((bool)tWep)
				{
					UnityEngine.Object.Destroy(tWep);
				}
				yield break;
			}
		}
		// A short pause after the last tick, then the weapon copy is removed even if the command
		// changed during the pause; the standby reset below still requires the command to be
		// unchanged.
		yield return new UnityEngine.WaitForSeconds(0.2f);
		if ((bool)tWep)
		{
			UnityEngine.Object.Destroy(tWep);
		}
		if (mChar.actionState == "attack" && mChar.myCommand == "tenShot")
		{
			mChar.moveSpeed = 0.0f;
			mChar.actionState = "standby";
			mChar.actionTime = UnityEngine.Time.time;
			mChar.myCommand = "none";
			if (!mChar.isMine)
			{
				mChar.nPosition = mTransform.position;
				mChar.oPosition = mTransform.position;
				mChar.nDirection = mTransform.forward;
			}
		}
	}
	//*************************
	//      Rabbit: Extravagance
	//*************************
	public virtual System.Collections.IEnumerator RPC_extravagance(UnityEngine.Vector3 mPos,UnityEngine.Vector3 tDir,int tID) { return Action_extravagance(mPos, tDir); }

	/// <summary>
	/// RPC_extravagance does not use its tID. Gil is spent at cast time, the camera blur starts at
	/// 0.5 s, the buff applies at 0.7 s, and the reset comes at 1.0 s, each step only if the skill
	/// is still current.
	/// </summary>
	public virtual System.Collections.IEnumerator Action_extravagance(UnityEngine.Vector3 mPos,UnityEngine.Vector3 tDir)
	{
		int attackGil;
		int tempGil;
		CameraEffect camEff;
		mChar.actionState = "attack";
		mChar.actionTime = UnityEngine.Time.time;
		mChar.myCommand = "extravagance";
		mChar.addTimeOut("extravagance", mChar.agiAdjust(120.0f));
		mTransform.position = mPos;
		mTransform.LookAt(mPos + tDir);
		PlayAnimation("extravagance", 0.2f);
		animation.wrapMode = UnityEngine.WrapMode.Once;
		mChar.vMovement = mTransform.forward;
		mChar.moveSpeed = 0.0f;
		if (!((bool)extravagance_ring))
		{
			extravagance_ring = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/extravagance_ring", typeof(UnityEngine.GameObject));
		}
		if ((bool)extravagance_ring)
		{
			mChar.createEffect(extravagance_ring, mTransform.position, mTransform.rotation);
		}
		else
		{
			UnityEngine.Debug.LogError("Cannot find extravagance_ring");
		}
		attackGil = 0;
		if (gameObject == Game.mPlayer)
		{
			// Bonus is 1% of Gil, rounded down and kept within 1 to 512. Gil 30000 gives 300; Gil
			// 50 gives 0, raised to 1; Gil 100000 gives 1000, capped at 512.
			tempGil = UnityEngine.Mathf.Clamp(UnityEngine.Mathf.FloorToInt(0.01f * PlayerData.Gil), 1, 512);
			attackGil = tempGil;
			if (mChar.hasSkill(413))
			{
				// Skill 413 lowers only the Gil charged, to 60%: a bonus of 300 costs 180.
				// attackGil keeps the full 300.
				tempGil = UnityEngine.Mathf.FloorToInt(0.6f * tempGil);
			}
			// Same charge-and-report steps as the diamond shot. With Gil 0, num42 = max(0, -1) = 0
			// and num20 = 0, so nothing is sent, yet attackGil stays 1 and the buff is still
			// granted.
			int num42 = UnityEngine.Mathf.Max(0, PlayerData.Gil - tempGil);
			int num20 = -(num42 - PlayerData.Gil);
			if (num20 > 0)
			{
				System.Collections.Hashtable evemod = new System.Collections.Hashtable();
				evemod.Add((byte)43, PlayerData.UID);
				evemod.Add((byte)26, num20);
				PhotonClient.Connection.OpCustom((byte)254, evemod, true);
			}
			PlayerData.Gil = num42;
		}
		yield return new UnityEngine.WaitForSeconds(0.5f);
		if (mChar.actionState != "attack" || mChar.myCommand != "extravagance")
		{
			yield break;
		}
		if (gameObject == Game.mPlayer)
		{
			// Camera blur is shown only on the player's own screen.
			camEff = (CameraEffect)UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect));
			camEff.AddMotionBlur(6.0f, 3.0f, 0.0f, new UnityEngine.Vector4(0.5f, 0.5f, 0.0f, 0.0f), "speedMask", new UnityEngine.Vector4(0.0f, 0.1f, 0.1f, 0.2f));
		}
		yield return new UnityEngine.WaitForSeconds(0.2f);
		if (mChar.actionState != "attack" || mChar.myCommand != "extravagance")
		{
			yield break;
		}
		// attackGil is non-zero only on Game.mPlayer's object, and the buff also needs isMine. It
		// adds attackGil attack through the "atkUp" status, with duration argument chaAdjust(6),
		// and shows the amount in a game message.
		if (mChar.isMine && attackGil > 0)
		{
			mChar.RPC_AddStatus("atkUp", 5, mChar.chaAdjust(6), attackGil, mChar.ActorNr);
			UnityEngine.Camera.main.SendMessage("newGameMessage", "+" + attackGil + "atk from extravagance!");
		}
		yield return new UnityEngine.WaitForSeconds(0.3f);
		// As in the other skills, only a skill that is still current goes back to standby;
		// non-local copies also store their final transform.
		if (mChar.actionState == "attack" && mChar.myCommand == "extravagance")
		{
			mChar.moveSpeed = 0.0f;
			mChar.actionState = "standby";
			mChar.actionTime = UnityEngine.Time.time;
			mChar.myCommand = "none";
			if (!mChar.isMine)
			{
				mChar.nPosition = mTransform.position;
				mChar.oPosition = mTransform.position;
				mChar.nDirection = mTransform.forward;
			}
		}
	}
}
