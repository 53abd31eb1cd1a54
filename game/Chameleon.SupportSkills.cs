/*
 * Coroutines for four Chameleon skills: two action skills, zeroShot and thunderDragon, and two
 * support skills, obsidianFang and assassinate, which use Wolf and Cat voice and effect assets.
 * Each action coroutine writes mChar.actionState and mChar.myCommand at the start. After every
 * wait it checks that both still hold its values and stops if anything has replaced them. Voice
 * clips and effect prefabs are loaded with Resources.Load on first use and cached in fields.
 * Support-skill damage and target selection run only on the owner's copy; the area damage pulses
 * in zeroShot are sent from every copy.
 */
using System.Collections;
using UnityEngine;

public partial class Chameleon : MonoBehaviour
{
	#region ACTION SCRIPT
	/// <summary>
	/// Timeline: 0.5s wind-up drifting at speed -2, five pull pulses 0.1s apart, weapon hidden for
	/// a lunge at speed -6 with one rectangular hit, then 0.2s and 0.1s waits before returning to
	/// standby.
	/// </summary>
	IEnumerator zeroShot(Vector3 mPos, Vector3 tDir)
	{
		// Attack ready
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "zeroShot";
		// Registers a timeout under the skill name, with a base of 60 scaled by agiAdjust.
		mChar.addTimeOut("zeroShot", mChar.agiAdjust(60.0f));
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		
		PlayAnimation("zeroShot", 0.0f); animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = -2.0f;
		
		// Voice :: ADDED
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
			if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
				if (Random.Range(0, 2) == 0)
				{
					// Voice plays for the owner, or in game types above 4 for a teammate whose
					// original layer minus 7 equals Game.mTeam. One of two clips is picked at
					// random, since Random.Range(0, 2) returns 0 or 1.
					if (!zeroShot1Voice)			zeroShot1Voice = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/zeroShot1", typeof(AudioClip)) as AudioClip;
					
					// Owner hears the voice at full volume, teammates at 0.75.
					if (zeroShot1Voice)   audio.PlayOneShot(zeroShot1Voice, mChar.isMine ? 1.0f : 0.75f);
					else				Debug.LogError("Cannot find zeroShot1 voice");
				}
				else
				{
					if (!zeroShot2Voice)			zeroShot2Voice = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/zeroShot2", typeof(AudioClip)) as AudioClip;
					
					if (zeroShot2Voice)   audio.PlayOneShot(zeroShot2Voice, mChar.isMine ? 1.0f : 0.75f);
					else				Debug.LogError("Cannot find zeroShot2 voice");
				}
		
		if (!zeroShotRingPrefab)
			zeroShotRingPrefab = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/zeroShot_ring") as GameObject;
		if (zeroShotRingPrefab)
			mChar.createEffect(zeroShotRingPrefab, transform.position, transform.rotation);
		else
			Debug.LogError("Cannot find zeroShot_ring Effect");
		
		yield return new WaitForSeconds(0.5f);
		
		// Interrupt check: any other command or state set during the wait ends the coroutine here.
		if (mChar.actionState != "attack" || mChar.myCommand != "zeroShot")
			yield break;
		
		mChar.moveSpeed = - 1.0f;
		
		if (gameObject == Game.mPlayer)
		{
			CameraEffect cameraEffect = Camera.main.GetComponent(typeof(CameraEffect)) as CameraEffect;
			// Camera blur is added only on the local player's own machine.
			if (cameraEffect)   cameraEffect.AddMotionBlur(3.0f, -6.0f, 3.0f, new Vector4(0.5f, 0.5f, 0.0f, 0.0f), "speedMask", new Vector4(0.0f, 0.5f, 0.0f, 0.5f));
			else				Debug.LogError("Cannot find CameraEffect script");
		}
		
		for (int times = 0; times < 5; times++)
		{
			// Mask covers layers 8 through 16 with the caster's own layer bit subtracted. The area
			// is centred 2 units in front of the caster.
			UnityScript.Lang.Array allArea = Damage.FindAreaTarget(myTransform.position + 2.0f  * myTransform.forward, 6.0f, 3.0f, (1 << 8 | 1 << 9 | 1 << 10 | 1 << 11 | 1 << 12 | 1 << 13 | 1 << 14 | 1 << 15 | 1 << 16) - (1 << gameObject.layer));
			foreach (GameObject enemy in allArea)
			{
				CharacterControl enemyCtrl = enemy.GetComponent(typeof(CharacterControl)) as CharacterControl;
				Vector3 eDir = Math.vFlat(myTransform.position + 2.0f  * myTransform.forward - enemy.transform.position);
				// Each pulse deals 1 damage toward the centre point, which pulls targets in.
				// Targets within 1 unit of the centre are skipped so that eDir.normalized never
				// works on a near-zero vector.
				if (eDir.sqrMagnitude > 1.0f)
					enemyCtrl.RPC_AddDamage(1, -1, 0, 0, eDir.normalized, mChar.ActorNr);
			}
			
			yield return new WaitForSeconds(0.1f);
			
			if (mChar.actionState != "attack" || mChar.myCommand != "zeroShot")
				yield break;
			
			// The check runs after the wait, so movement stops after the fourth and fifth pulses
			// (times 3 and 4).
			if (times >= 3)		mChar.moveSpeed = 0.0f;
		}
		
		// The weapon renderers stay hidden through the lunge. Every later exit path re-enables
		// them unless the character is invisible.
		Component[] renders = mChar.mWep2.GetComponentsInChildren(typeof(Renderer));
		foreach (Renderer render in renders)
			render.enabled = false;
		
		mChar.moveSpeed = - 6.0f;
		
		if (mChar.isMine)
		{
			int layerMask = 1 << 8 | 1 << 9 | 1 << 10 | 1 << 11 | 1 << 12 | 1 << 13 | 1 << 14 | 1 << 15 | 1 << 16;
			layerMask -= 1 << gameObject.layer;
			UnityScript.Lang.Array allTarget = Damage.FindRecTarget(myTransform.position + 0.5f * myTransform.forward, myTransform.forward, 2.0f, 2.0f, 3.0f, 3.0f, layerMask);
			foreach (GameObject target in allTarget)
				mChar.hit(434, target, 3 * mChar.atk + mChar.talAdjust(100), 10, 0, 6.0f * (target.transform.position - transform.position - 2.0f  * transform.forward).normalized);
		}
		
		yield return new WaitForSeconds(0.2f);
		
		// An interrupt here skips the return to standby, but the weapon renderers are restored first.
		if (mChar.actionState != "attack" || mChar.myCommand != "zeroShot")
		{
			// Renderers stay hidden while an "invisible" status is active, so the weapon does not
			// reveal an invisible character.
			if (mChar.getStatus("invisible") == null)
			{
				foreach (Renderer render in renders)
					if (render)		render.enabled = true;
			}
			yield break;
		}
		
		mChar.moveSpeed = 0.0f;
		
		if (mChar.getStatus("invisible") == null)
		{
			foreach (Renderer render in renders)
				if (render)		render.enabled = true;
		}
		
		yield return new WaitForSeconds(0.1f);
		
		// The final check keeps a late interrupt from being overwritten by standby.
		if (mChar.actionState == "attack" && mChar.myCommand == "zeroShot")
		{
			mChar.moveSpeed = 0.0f;
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			
			if (!mChar.isMine)
			{
				// On remote copies the stored positions and direction are set to where the skill
				// left the character, so nothing pulls it back to its pre-skill position.
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}
	}
	
	/// <summary>
	/// Runs in two phases keyed by myCommand. "thunderDragon1" is a 0.6s wind-up; "thunderDragon2"
	/// hides the whole character and deals six area ticks 0.5s apart, about 3s in total. Blend and
	/// invisible statuses are removed at the start.
	/// </summary>
	IEnumerator thunderDragon(Vector3 mPos, Vector3 tDir)
	{
		// Attack ready
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "thunderDragon1";
		mChar.addTimeOut("thunderDragon", mChar.agiAdjust(90.0f));
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		
		PlayAnimation("thunderDragon1", 0.0f); animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		
		mChar.moveSpeed = 0.0f;
		mChar.removeStatus("blend");
		mChar.removeStatus("invisible");
		
		if (!thunderDragonRing1Prefab)
			thunderDragonRing1Prefab = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/thunderDragon_ring1", typeof(GameObject)) as GameObject;
		if (thunderDragonRing1Prefab)
			mChar.createEffect(thunderDragonRing1Prefab, transform.position, transform.rotation);
		else
			Debug.LogError("Cannot find thunderDragon_ring1 effect");
		
		yield return new WaitForSeconds(0.3f);
		
		if (mChar.actionState != "attack" || mChar.myCommand != "thunderDragon1")
			yield break;
		
		if (gameObject == Game.mPlayer)
		{
			CameraEffect cameraEffect = Camera.main.GetComponent(typeof(CameraEffect)) as CameraEffect;
			if (cameraEffect)   cameraEffect.AddMotionBlur(6.0f, 6.0f, 3.0f, new Vector4(0.5f, 0.5f, 0.0f, 0.0f), "speedMask", new Vector4(0.0f, 0.1f, 0.1f, 0.2f));
			else				Debug.LogError("Cannot find CameraEffect script");
		}
		
		yield return new WaitForSeconds(0.3f);
		
		if (mChar.actionState != "attack" || mChar.myCommand != "thunderDragon1")
			yield break;
		
		// Attack hit
		mChar.actionState = "attack";
		// Switching the command marks phase 2; the checks below now test for "thunderDragon2".
		mChar.myCommand = "thunderDragon2";

		if (!thunderDragonRing2Prefab)
			thunderDragonRing2Prefab = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/thunderDragon_ring2", typeof(GameObject)) as GameObject;
		if (thunderDragonRing2Prefab)
			mChar.createEffect(thunderDragonRing2Prefab, transform.position, transform.rotation);
		else
			Debug.LogError("Cannot find thunderDragon_ring2 effect");

		// Renderers are collected from the entire character, not just the weapon. Each branch
		// below re-enables them before ending, including the interrupt exits.
		Component[] renders = gameObject.GetComponentsInChildren(typeof(Renderer));
		foreach (Renderer render in renders)
			if (render)		render.enabled = false;
		
		yield return new WaitForSeconds(0.2f);
		
		if (mChar.actionState == "attack" && mChar.myCommand == "thunderDragon2")
		{
			PlayAnimation("thunderDragon2", 0.0f);   animation.wrapMode = WrapMode.Loop;
			for (int i = 0; i < 6; i++)
			{
				if (mChar.isMine)
				{
					int layerMask = 1 << 8 | 1 << 9 | 1 << 10 | 1 << 11 | 1 << 12 | 1 << 13 | 1 << 14 | 1 << 15 | 1 << 16;
					layerMask -= 1 << gameObject.layer;
					// Only the owner applies ticks: radius 3 around the caster, using the same
					// layer mask as zeroShot.
					UnityScript.Lang.Array allArea = Damage.FindAreaTarget(myTransform.position, 3.0f, 3.0f, layerMask);
					foreach (GameObject enemy in allArea)
					{
						CharacterControl enemyCtrl = enemy.GetComponent(typeof(CharacterControl)) as CharacterControl;
						if (enemyCtrl)	enemyCtrl.RPC_AddEffectDamage(444, 50, 0, 0, Vector3.zero, mChar.ActorNr);
						// Random.Range(0, 100) yields 0–99, so if lckAdjust(12) returns 12 the
						// paralysis chance is 12%. Its duration comes from Damage.getDebuff using
						// both cha values.
						if (enemyCtrl && mChar.lckAdjust(12) > Random.Range(0, 100))
							enemyCtrl.RPC_AddStatus("paralysis", 1, Damage.getDebuff(3.0f, mChar.cha, enemyCtrl.cha), 0, mChar.ActorNr);
					}
				}
				yield return new WaitForSeconds(0.5f);
				
				if (mChar.actionState != "attack" || mChar.myCommand != "thunderDragon2")
				{
					foreach (Renderer render in renders)
						if (render)		render.enabled = true;
					yield break;
				}
			}
			
			foreach (Renderer render in renders)
				if (render)		render.enabled = true;
			
			if (mChar.actionState == "attack" && mChar.myCommand == "thunderDragon2")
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
		else
		{
			// Phase 2 was interrupted during its first 0.2s wait, so the hidden renderers are
			// restored without ticking.
			foreach (Renderer render in renders)
				if (render)		render.enabled = true;
		}
	}
	#endregion
	
	#region MISC SCRIPT
	/// <summary>
	/// Support skill with a fixed 600 timeout. It hits up to six targets in a 24-unit area, one
	/// every 0.2s. Damage scales with the Wolf type level and grows with each target.
	/// </summary>
	IEnumerator obsidianFang()
	{
        mChar.addTimeOut("obsidianFang", 600.0f);
			
		// Voice :: ADDED
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
			if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
				if (Random.Range(0, 2) == 0)
				{
					if (!obsidianFang1Voice)			obsidianFang1Voice = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/obsidianFang1", typeof(AudioClip)) as AudioClip;
					
					if (obsidianFang1Voice)   audio.PlayOneShot(obsidianFang1Voice, mChar.isMine ? 1.0f : 0.75f);
					else				Debug.LogError("Cannot find obsidianFang1 voice");
				}
				else
				{
					if (!obsidianFang2Voice)			obsidianFang2Voice = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/obsidianFang2", typeof(AudioClip)) as AudioClip;
					
					if (obsidianFang2Voice)   audio.PlayOneShot(obsidianFang2Voice, mChar.isMine ? 1.0f : 0.75f);
					else				Debug.LogError("Cannot find obsidianFang2 voice");
				}
		
		if (mChar.isMine)
		{
			int tLv = Mathf.Clamp(CharacterData.getTypeLv("Wolf"), 0, 60);
			// A type level above the caster's own level is averaged down. For example, type 40 and
			// Lv 20 give floor(0.5 × 60) = 30.
			if (tLv > mChar.Lv)		tLv = Mathf.FloorToInt(0.5f * (tLv + mChar.Lv));
			if (tLv > 0)
			{
				CameraEffect cameraEffect = Camera.main.gameObject.GetComponent(typeof(CameraEffect)) as CameraEffect;
				int layerMask = 1 << 8 | 1 << 9 | 1 << 10 | 1 << 11 | 1 << 12 | 1 << 13 | 1 << 14 | 1 << 15 | 1 << 16;
				layerMask -= 1 << gameObject.layer;
				UnityScript.Lang.Array allArea = Damage.FindAreaTarget(myTransform.position, 24.0f, 4.0f, layerMask);
				int idx = 0;
				foreach (GameObject target in allArea)
				{
					if (idx >= 6)
						break;
					else
					{
						// Damage is 0.5 × tLv × (5 + idx), cast to int. With tLv 30 the first
						// target takes 75 and the sixth takes 150.
						int damage = mChar.hit(171, target, (int)(0.5f * tLv * (5 + idx)), 0, 0, Vector3.zero);
						if (damage != 0)
						{
							Vector3 mPos = Vector3.zero;
							if (target.collider)
							{
								mPos = target.collider.bounds.center;
							}
							else
							{
								mPos = target.transform.position + Vector3.up;
							}
								
							Vector3 mDir = Random.insideUnitSphere;
							// The hit effect plays locally, and the same call goes to other
							// clients through ActionEvent.
							RPC_obsidianFang_hit(mPos, mDir, 0);
							ActionEvent("RPC_obsidianFang_hit", mPos, mDir, 0);
							
							if (cameraEffect && gameObject == Game.mPlayer)		cameraEffect.AddColorRamp("whiteRamp", "zoomMask", 1.0f, new Vector4(0.07f, 0.0f, 0.03f, 0.0f));
						}
					}
					idx++;
					// The wait follows every target, including skipped ones, so the loop exits on
					// the seventh target before any further delay.
					yield return new WaitForSeconds(0.2f);
				}
			}
			else
				Debug.LogError("Support Skill Error");
		}
	}
	
	/// <summary>
	/// tID is an actor number; 0 skips the whole skill apart from the voice and timeout. A red
	/// colour ramp shows for the caster or the victim, followed 0.2s later by the hit effect and
	/// owner-side damage.
	/// </summary>
	IEnumerator assassinate(int tID)
	{
		mChar.addTimeOut("assassinate", 600.0f);
		
		// Voice :: ADDED
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
			if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
				if (Random.Range(0, 2) == 0)
				{
					if (!assassinate1Voice)			assassinate1Voice = Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/assassinate1", typeof(AudioClip)) as AudioClip;
					
					if (assassinate1Voice)   audio.PlayOneShot(assassinate1Voice, mChar.isMine ? 1.0f : 0.75f);
					else				Debug.LogError("Cannot find assassinate1 voice");
				}
				else
				{
					if (!assassinate2Voice)			assassinate2Voice = Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/assassinate2", typeof(AudioClip)) as AudioClip;
					
					if (assassinate2Voice)   audio.PlayOneShot(assassinate2Voice, mChar.isMine ? 1.0f : 0.75f);
					else				Debug.LogError("Cannot find assassinate2 voice");
				}
		
		if (tID != 0)
		{
			GameObject target = PhotonClient.ActorNrList[tID] as GameObject;
			if (target)
				if (gameObject == Game.mPlayer || target == Game.mPlayer)
				{
					CameraEffect cameraEffect = Camera.main.gameObject.GetComponent(typeof(CameraEffect)) as CameraEffect;
					cameraEffect.AddColorRamp("redRamp", "none", 1.0f, new Vector4(0.1f, 0.1f, 0.0f, 0.0f));
				}
			
			yield return new WaitForSeconds(0.2f);
			
			// Target is tested again because it may have been destroyed during the 0.2s wait.
			if (target)
			{
				if (!assassinateHitPrefab)			assassinateHitPrefab = Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/assassinate_hit", typeof(GameObject)) as GameObject;
				
				if (assassinateHitPrefab)   Instantiate(assassinateHitPrefab, target.collider.bounds.center, Quaternion.identity);
				else				Debug.LogError("Cannot find assassinate_hit Effect");
			}
			
			// Damage is applied only by the owner, and only while still alive.
			if (mChar.isMine && mChar.hp > 0)
			{
				int tLv = Mathf.Clamp(CharacterData.getTypeLv("Cat"), 0, 60);
				if (tLv > mChar.Lv)		tLv = Mathf.FloorToInt(0.5f * (tLv + mChar.Lv));
				if (tLv > 0 && target)
				{
					// Rate falls with distance and is clamped to 10–40. At 5 units the rate is 35,
					// so tLv 30 gives 0.5 × 30 × 35 = 525, capped at half the target's mhp.
					float rate = Mathf.Clamp(40.0f - (target.transform.position - myTransform.position).magnitude, 10.0f, 40.0f);
					CharacterControl targetCtrl = target.GetComponent(typeof(CharacterControl)) as CharacterControl;
					if (targetCtrl)		mChar.hit(175, target, (int)Mathf.Min(0.5f * tLv * rate, 0.5f * targetCtrl.mhp), 0, 0, Vector3.zero);
				}
				else
					Debug.LogError("Support Skill Error");
			}
		}
	}
	#endregion
}
