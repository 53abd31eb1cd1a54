/*
 * Drives four timed Mole abilities as coroutines: a ring of grenades, placing and later firing a
 * flame turret, a short drill strike, and ordering up to two barrel bots into cannon form. Each
 * action coroutine claims the character by writing actionState "attack" and its own myCommand.
 * After every wait it checks that both still match, so a newer action that overwrote them ends the
 * old one's effects. Only the owning client (mChar.isMine) spawns projectiles, deals damage or
 * commands bots, and it sends those steps to others through ActionEvent. flameCarnival_Coroutine
 * fills flameCarnivals, which flameCarnivalExploding_Coroutine later reads by index.
 */
using UnityEngine;
using System;
using System.Collections;

using System.Collections.Generic;

public partial class Mole : MonoBehaviour
{
	private IEnumerator grenadeCluster_Coroutine (Vector3 bPos, Vector3 tDir)
	{
		// Snaps to the given base position and turns to face the flattened direction, so every
		// client starts the cast from the same pose.
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "grenadeCluster";
		// Registers a timeout under the command name, with its length passed through agiAdjust.
		mChar.addTimeOut("grenadeCluster", mChar.agiAdjust(120f));
		transform.position = bPos;
		transform.LookAt(bPos + Math.vFlat(tDir));
		PlayAnimation("grenadeCluster", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0.0f;
		// Voices play only when the "pvoice" pref is non-zero (it defaults to 1) and the character
		// is owned, or the game type is above 4 and Game.mTeam equals mOriginalLayer minus 7. One
		// of two clips is picked 50/50.
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 	7)
		if (UnityEngine.Random.Range(0, 2) == 0)
		{
			// Each clip is loaded from Resources once and kept in its field; later casts reuse it
			// unless the reference tests false again.
			if (!grenadeCluster1Voice)
			grenadeCluster1Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/grenadeCluster1", typeof(AudioClip));
			if (grenadeCluster1Voice)
			audio.PlayOneShot(grenadeCluster1Voice, ((!mChar.isMine) ? 0.75f : 1f));
			else
			{
				Debug.LogError("Cannot find grenadeCluster1 voice");
			}
		}
		else
		{
			if (!grenadeCluster2Voice)
			grenadeCluster2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/grenadeCluster2", typeof(AudioClip));
			if (grenadeCluster2Voice)
			audio.PlayOneShot(grenadeCluster2Voice, ((!mChar.isMine) ? 0.75f : 1f));
			else
			{
				Debug.LogError("Cannot find grenadeCluster2 voice");
			}
		}
		if (!grenadeClusterRing)
		grenadeClusterRing = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
		if (grenadeClusterRing)
		mChar.createEffect(grenadeClusterRing, myTransform.position, myTransform.rotation);
		else
		{
			Debug.LogError("Cannot find granadeCluster_ring");
		}
		yield return new WaitForSeconds(0.5f);
		// After 0.5 s the release only happens if no other command has replaced this one.
		if (mChar.actionState == "attack" && mChar.myCommand == "grenadeCluster")
		{
			if (mChar.isMine)
			{
				int i = 0;
				while (i < 8)
				{
					// The spawn point is 1 unit up and 0.5 forward in local space.
					Vector3 sPos = transform.position + transform.TransformDirection(0.0f, 1.0f, 0.5f);
					// Unity's int Random.Range excludes the top value, so the upward tilt is 0.3
					// to 0.9. With i from 0 to 7 the eight shots are turned 0, 45, … 315 degrees,
					// a full ring.
					Vector3 fireDir = Math.rotateH(transform.forward + 0.1f * UnityEngine.Random.Range(3, 10) * Vector3.up, 45 * i).normalized;
					// Fires locally first, then sends the same shot to other clients when Photon
					// is running.
					RPC_grenadeCluster_fire(sPos, fireDir, 0);
					if (PhotonClient.IsInitialized())
					ActionEvent("RPC_grenadeCluster_fire", sPos, fireDir, 0);
					i++;
				}
			}
			// The shared ending puts the character back to standby. For characters owned by others
			// it copies the current position and facing into nPosition, oPosition and nDirection.
			yield return new WaitForSeconds(0.2f);
			if (mChar.actionState == "attack" && mChar.myCommand == "grenadeCluster")
			{
				mChar.moveSpeed = 0.0f;
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				if (!mChar.isMine)
				{
					mChar.nPosition = transform.position;
					mChar.oPosition = transform.position;
					mChar.nDirection = transform.forward;
				}
			}
		}
	}

	/// <summary>
	/// Uses the "mine" animation and its voices, then spawns the flame turret after 0.3 s.
	/// </summary>
	private IEnumerator flameCarnival_Coroutine (Vector3 bPos, Vector3 tDir)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "flameCarnival";
		// The timeout is 150 before agiAdjust, longer than the 120 that the grenade and cannon
		// casts use.
		mChar.addTimeOut("flameCarnival", mChar.agiAdjust(150f));
		transform.position = bPos;
		transform.LookAt(bPos + Math.vFlat(tDir));
		PlayAnimation("mine", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0.0f;
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 	7)
		if (UnityEngine.Random.Range(0, 2) == 0)
		{
			if (!activate2Voice)
			activate2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/activate2", typeof(AudioClip));
			if (activate2Voice)
			audio.PlayOneShot(activate2Voice, ((!mChar.isMine) ? 0.75f : 1f));
			else
			{
				Debug.LogError("Cannot find activate2 voice");
			}
		}
		else
		{
			if (!mine2Voice)
			mine2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/mine2", typeof(AudioClip));
			if (mine2Voice)
			audio.PlayOneShot(mine2Voice, ((!mChar.isMine) ? 0.75f : 1f));
			else
			{
				Debug.LogError("Cannot find mine2 voice");
			}
		}
		yield return new WaitForSeconds(0.3f);
		if (mChar.actionState == "attack" && mChar.myCommand == "flameCarnival")
		{
			if (!mineSound)
			mineSound = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Mole/Sounds/mine", typeof(AudioClip));
			if (mineSound)
			audio.PlayOneShot(mineSound);
			else
			{
				Debug.LogError("Cannot find mineFx sound");
			}
			if (!flameCarnivalPrefab)
			flameCarnivalPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/flameCarnival", typeof(GameObject));
			if (flameCarnivalPrefab)
			{
				// The turret is spawned at bPos + tDir, one tDir length ahead of the caster, and
				// not at the caster.
				GameObject obj = (GameObject) Instantiate(flameCarnivalPrefab, bPos + tDir, Quaternion.identity);
				if (obj)
				{
					if (flameCarnivals == null) flameCarnivals = new UnityScript.Lang.Array();
					flameCarnivals.Add(obj);
					Mole_flameCarnival flameCarnivalScr = (Mole_flameCarnival) obj.GetComponent(typeof(Mole_flameCarnival));
					if (flameCarnivalScr)
					flameCarnivalScr.InitFlameCarnival(flameCarnivalCount, mChar.ActorNr);
					flameCarnivalCount = flameCarnivalCount + 1;
				}
			}
			else
			{
				Debug.LogError("Cannot find flameCarnival prefab");
			}
			yield return new WaitForSeconds(0.5f);
			if (mChar.actionState == "attack" && mChar.myCommand == "flameCarnival")
			{
				mChar.moveSpeed = 0.0f;
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				if (!mChar.isMine)
				{
					mChar.nPosition = transform.position;
					mChar.oPosition = transform.position;
					mChar.nDirection = transform.forward;
				}
			}
		}
	}

	/// <summary>
	/// Opens and fires the turret stored at index tID. If the array is absent or too short, nothing
	/// happens.
	/// </summary>
	private IEnumerator flameCarnivalExploding_Coroutine(Vector3 firePos, int tID)
	{
		if (flameCarnivals != null && flameCarnivals.length > tID)
		{
			GameObject flame = (GameObject) flameCarnivals[tID];
			if (flame)
			{
				flame.animation.Play("open");
				flame.audio.Play();
				// This fetches renderers from the turret's children.
				Component[] renderer = flame.GetComponentsInChildren(typeof(Renderer));
				{
					int i = 0;
					Component[] objs = renderer;
					for (;i < objs.Length; i++)
					{
						((Renderer)objs[i]).enabled = true;
					}
				}
			}
			// Fire and damage start after 0.3 s even if the turret object is gone. Only the open
			// and close animations and the destroy step check it.
			yield return new WaitForSeconds(0.3f);
			if (!flameCarnivalFire)
			flameCarnivalFire = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/flameCarnival_fire", typeof(GameObject));
			if (flameCarnivalFire)
			Instantiate(flameCarnivalFire, firePos, Quaternion.identity);
			else
			{
				Debug.LogError("Cannot find flameCarnival_fire");
			}
			// 20 ticks of 0.3 s give about 6 s of burning. The damage runs only on the owning
			// client, but every client keeps the timing.
			for (int i = 0; i < 20; i++)
			{
				if (mChar.isMine)
				{
					int attackTarget = 130816;
					// The second argument grows with the tick: Clamp(2+i, 3, 5) gives 3 for ticks
					// 0 and 1, 4 for tick 2 and 5 from tick 3 on.
					UnityScript.Lang.Array targets = Damage.FindAreaTarget(firePos, Mathf.Clamp(2 + i, 3, 5), 2f, attackTarget);
					IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
					while (enumerator.MoveNext())
					{
						GameObject item = (GameObject) enumerator.Current;
						CharacterControl mTarget = (CharacterControl) item.GetComponent(typeof(CharacterControl));
						UnityScript.Lang.UnityRuntimeServices.Update(enumerator, item);
						// Targets with the "insight" status take no damage.
						if (!mTarget.hasStatus("insight"))
						{
							int AttackPoint = mChar.talAdjust(10);
							if (mChar.hasSkill(Skill.Prodigy) && item.layer == gameObject.layer)
							AttackPoint = Mathf.FloorToInt(0.5f * AttackPoint);
							// Robots and Structure races are skipped, so the turret only burns
							// other races.
							if (mTarget && mTarget.Race != eRace.Robots && mTarget.Race != eRace.Structure)
							mTarget.RPC_AddDamage(Skill.FlameCarnival, AttackPoint, 0, 0, Vector3.zero, mChar.ActorNr);
						}
					}
				}
				yield return new WaitForSeconds(0.3f);
			}
			// The turret closes, then is destroyed 0.5 s later so the close animation can play.
			if (flame)
			flame.animation.Play("close");
			yield return new WaitForSeconds(0.5f);
			if (flame)
			Destroy(flame);
		}
	}

	private IEnumerator megaDrill_Coroutine (Vector3 bPos, Vector3 tDir)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "megaDrill";
		// The timeout is 30 before agiAdjust, the shortest of these casts.
		mChar.addTimeOut("megaDrill", mChar.agiAdjust(30f));
		transform.position = bPos;
		transform.LookAt(bPos + Math.vFlat(tDir));
		PlayAnimation("punch", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0.0f;
		yield return new WaitForSeconds(0.2f);
		if (mChar.actionState == "attack" && mChar.myCommand == "megaDrill")
		{
			// A negative speed is set for the 0.1 s after the wind-up, then reset to zero before
			// the hits.
			mChar.moveSpeed = -5f;
			if (!megaDrillRing)
			megaDrillRing = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/megaDrill_ring", typeof(GameObject));
			if (megaDrillRing)
			mChar.createEffect(megaDrillRing, transform.position, transform.rotation);
			else
			{
				Debug.LogError("Cannot find megaDrill_ring");
			}
		}
		else
		yield break;
		yield return new WaitForSeconds(0.1f);
		if (mChar.actionState == "attack" && mChar.myCommand == "megaDrill")
		{
			mChar.moveSpeed = 0.0f;
			// Four hit checks run 0.1 s apart. Each one stops early if the command changes.
			for (int i = 0; i < 4; i++)
			{
				yield return new WaitForSeconds(0.1f);
				if (mChar.actionState != "attack" || mChar.myCommand != "megaDrill")
				yield break;
				if (mChar.isMine)
				{
					// Starts from the same fixed mask as the turret and subtracts this object's
					// own layer bit.
					int attackTarget = 130816 - (1 << gameObject.layer);
					UnityScript.Lang.Array targets = Damage.FindRecTarget(transform.position, transform.forward, 1f, 1f, 3f, 2f, attackTarget);
					IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
					while (enumerator.MoveNext())
					{
						GameObject item = (GameObject) enumerator.Current;
						// Damage is atk plus talAdjust(45). A non-zero result from hit counts as a
						// hit.
						if (mChar.hit(2, item, 1 * mChar.atk + mChar.talAdjust(45), 2, 0, transform.forward) != 0)
						{
							// The impact effect goes on the target's bounds nearest a point 1
							// right, 1.5 up and 2.5 forward of the caster.
							Vector3 hitPos = item.collider.ClosestPointOnBounds(transform.position + transform.TransformDirection(1f, 1.5f, 2.5f));
							UnityScript.Lang.UnityRuntimeServices.Update(enumerator, item);
							RPC_megaDrill_hit(hitPos, transform.forward, 0);
							if (PhotonClient.IsInitialized())
							ActionEvent("RPC_megaDrill_hit", hitPos, transform.forward, 0);
							// Each confirmed hit in each check adds one sp, so two targets over
							// four checks can give up to 8.
							mChar.sp = mChar.sp + 1;
						}
					}
				}
			}
			yield return new WaitForSeconds(0.3f);
			if (mChar.actionState == "attack" && mChar.myCommand == "megaDrill")
			{
				mChar.moveSpeed = 0.0f;
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				if (!mChar.isMine)
				{
					mChar.nPosition = transform.position;
					mChar.oPosition = transform.position;
					mChar.nDirection = transform.forward;
				}
			}
		}
	}

	/// <summary>
	/// tID is passed unchanged to both bots' cannonForm.
	/// </summary>
	private IEnumerator barrelCannon_Coroutine (Vector3 bPos, Vector3 tDir, int tID)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "barrelCannon";
		mChar.addTimeOut("barrelCannon", mChar.agiAdjust(120f));
		transform.position = bPos;
		transform.LookAt(bPos + Math.vFlat(tDir));
		PlayAnimation("barrelCannon", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0.0f;
		if (!barrelCannonRing)
		barrelCannonRing = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
		if (barrelCannonRing)
		mChar.createEffect(barrelCannonRing, transform.position, transform.rotation);
		else
		{
			Debug.LogError("Cannot find barrelCannon_ring effect");
		}
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 	7)
		{
			if (!barrelBot2Voice)
			barrelBot2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/barrelBot2", typeof(AudioClip));
			if (barrelBot2Voice)
			audio.PlayOneShot(barrelBot2Voice, ((!mChar.isMine) ? 0.75f : 1f));
			else
			{
				Debug.LogError("Cannot find barrelBot2 voice");
			}
		}
		yield return new WaitForSeconds(0.3f);
		// After 0.3 s the owner orders each existing bot in turn.
		if (mChar.actionState == "attack" && mChar.myCommand == "barrelCannon")
		{
			if (mChar.isMine)
			{
				if (barrelBotObject1)
				{
					CharacterControl barrelBot1 = (CharacterControl) barrelBotObject1.GetComponent(typeof(CharacterControl));
					// A bot obeys only if alive and in standby, run or attack. Otherwise the
					// player sees "BarrelBot is not ready", once for each bot that fails.
					if (barrelBot1.hp > 0 && (barrelBot1.actionState == "standby" || barrelBot1.actionState == "run" || barrelBot1.actionState == "attack"))
					{
						BarrelBot barrelBot1Scr = (BarrelBot) barrelBotObject1.GetComponent(typeof(BarrelBot));
						// Starts cannonForm on the bot locally at its own current position, then
						// sends the same call to other clients.
						barrelBot1Scr.StartCoroutine_Auto(barrelBot1Scr.RPC_cannonForm(barrelBotObject1.transform.position, tDir, tID));
						barrelBot1Scr.ActionEvent("RPC_cannonForm", barrelBotObject1.transform.position, tDir, tID);
					}
					else
					Camera.main.SendMessage("newGameMessage", "BarrelBot is not ready");
				}
				if (barrelBotObject2)
				{
					CharacterControl barrelBot2 = (CharacterControl) barrelBotObject2.GetComponent(typeof(CharacterControl));
					if (barrelBot2.hp > 0 && (barrelBot2.actionState == "standby" || barrelBot2.actionState == "run" || barrelBot2.actionState == "attack"))
					{
						BarrelBot barrelBot2Scr = (BarrelBot) barrelBotObject2.GetComponent(typeof(BarrelBot));
						barrelBot2Scr.StartCoroutine_Auto(barrelBot2Scr.RPC_cannonForm(barrelBotObject2.transform.position, tDir, tID));
						barrelBot2Scr.ActionEvent("RPC_cannonForm", barrelBotObject2.transform.position, tDir, tID);
					}
					else
					Camera.main.SendMessage("newGameMessage", "BarrelBot is not ready");
				}
			}
			// The caster stays locked for 0.5 s after ordering the bots, then returns to standby.
			yield return new WaitForSeconds(0.5f);
			if (mChar.actionState == "attack" && mChar.myCommand == "barrelCannon")
			{
				mChar.moveSpeed = 0.0f;
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				if (!mChar.isMine)
				{
					mChar.nPosition = transform.position;
					mChar.oPosition = transform.position;
					mChar.nDirection = transform.forward;
				}
			}
		}
	}
}
