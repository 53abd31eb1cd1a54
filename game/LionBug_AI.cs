/*
 * Drives a lion bug character each frame during normal or held play, unless the character is under
 * direct control. On the owning client it runs a timed script of phases: idle then patrol while
 * calm, and select-target, idle, then attack once alert. It shares the phase clock
 * `stateStartTime` and `stateOffset` across these calls. On other clients it only moves the local
 * copy toward the synced position held by `CharacterControl` and picks run or rest animations. A
 * once-per-second vision scan is what switches the calm script to the alert one.
 */
using System;
using UnityEngine;

[Serializable]
public class LionBug_AI : MonoBehaviour
{
	private CharacterControl characterControl;

	private LionBug lionBug;

	public string AI_state;

	/// <summary>
	/// Start of the current phase cycle; each phase is active while Time.time minus this value
	/// falls inside that phase's window.
	/// </summary>
	private float stateStartTime;

	/// <summary>
	/// Running end of the windows laid out so far this frame; zeroed at the start of AIControl,
	/// then each phase call adds its own length.
	/// </summary>
	private float stateOffset;

	/// <summary>
	/// Time of the last vision scan, used to limit scans to one per second.
	/// </summary>
	private float lastVisionTime;

	public LionBug_AI()
	{
		AI_state = "none";
	}

	public virtual void Awake()
	{
		// Cached here because every later method reads these components without null checks.
		characterControl = (CharacterControl)GetComponent(typeof(CharacterControl));
		lionBug = (LionBug)GetComponent(typeof(LionBug));
	}

	public virtual void Update()
	{
		if (Game.mGameState == eGameState.Normal || Game.mGameState == eGameState.Hold)
		{
			if (!characterControl.isControlled)
			{
				AIControl();
			}
		}
	}

	public virtual void AIControl()
	{
		// With this zeroed, the calls below claim back-to-back windows: calm uses idle [0,3) then
		// patrol [3,4), so at 3.5 s elapsed only patrol acts, and past 4 s AI_resetTimer restarts
		// the cycle.
		stateOffset = 0f;
		if (characterControl.isMine)
		{
			if (characterControl.actionState == "standby" || characterControl.actionState == "run")
			{
				if (!characterControl.isAlert)
				{
					AI_idle(3f, 1f);
					AI_patrol(1f, 0.25f);
					AI_resetTimer();
					AI_visionCheck();
					// A target set by the vision check switches to the alert script and restarts
					// its clock so it begins with target selection.
					if ((bool)characterControl.myAttackTarget)
					{
						characterControl.isAlert = true;
						stateStartTime = Time.time;
					}
				}
				else
				{
					// Alert cycle: selectTarget [0,1), idle [1,3), attack [3,13), then reset after
					// 13 s.
					AI_selectTarget(1f, 0f);
					AI_idle(2f, 1f);
					AI_attack(10f, 0f);
					AI_resetTimer();
				}
			}
		}
		else if (characterControl.actionState == "standby" || characterControl.actionState == "run")
		{
			// Remote copy with fresh network motion: aims a little ahead of the synced position
			// along its direction, e.g. runSpeed 5 puts the aim point 0.5 units ahead.
			if (characterControl.nSpeed != 0f && characterControl.nPosition != characterControl.oPosition)
			{
				Vector3 targetPosition = characterControl.nPosition + 0.1f * characterControl.runSpeed * characterControl.nDirection;
				Vector3 direction = Math.vFlat(targetPosition - transform.position).normalized;
				float distance = Math.vFlat(targetPosition - transform.position).magnitude;
				// Farther than runSpeed from the aim point snaps straight to the synced position.
				// Within 0.1 × runSpeed it slows to rest. Between the two it runs toward the
				// point.
				if (distance <= characterControl.runSpeed)
				{
					if (distance <= 0.1f * characterControl.runSpeed)
					{
						characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, 0f, 5f * Time.deltaTime);
						characterControl.vDirection = direction;
						characterControl.vMovement = direction;
						animation.CrossFade("root", 0.5f);
						animation.wrapMode = WrapMode.Loop;
					}
					else
					{
						characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, 1.1f * characterControl.runSpeed, 10f * Time.deltaTime);
						characterControl.vDirection = direction;
						characterControl.vMovement = direction;
						// Turns smoothly when the target is ahead. When it is behind, it faces it
						// at once instead.
						if (Vector3.Dot(transform.forward, direction) > 0f)
						{
							transform.rotation = Quaternion.LookRotation(Vector3.Slerp(transform.forward, direction, 10f * Time.deltaTime));
						}
						else
						{
							transform.rotation = Quaternion.LookRotation(direction);
						}
						animation.CrossFade("run", 0.2f);
						animation.wrapMode = WrapMode.Loop;
					}
				}
				else
				{
					transform.position = characterControl.nPosition;
				}
			}
			else if (characterControl.moveSpeed != 0f)
			{
				// Without fresh motion but still moving, steers to the synced position itself.
				// Squared distance under 0.01 (0.1 units) stops it. Within 1 unit, speed eases
				// toward 1.
				Vector3 offset = Math.vFlat(characterControl.nPosition - transform.position);
				float sqrDistance = offset.sqrMagnitude;
				if (sqrDistance <= characterControl.runSpeed)
				{
					if (sqrDistance <= 0.01f)
					{
						characterControl.vMovement = offset;
						characterControl.moveSpeed = 0f;
						transform.rotation = Quaternion.LookRotation(characterControl.vDirection);
						animation.CrossFade("root", 0.2f);
						animation.wrapMode = WrapMode.Loop;
					}
					else
					{
						if (sqrDistance <= 1f)
						{
							characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, 1f, 10f * Time.deltaTime);
						}
						else
						{
							characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, characterControl.runSpeed, 10f * Time.deltaTime);
						}
						characterControl.vMovement = offset;
						characterControl.vDirection = offset;
						transform.rotation = Quaternion.LookRotation(Vector3.Slerp(transform.forward, offset, 10f * Time.deltaTime));
						animation.CrossFade("run", 0.2f);
						animation.wrapMode = WrapMode.Loop;
					}
				}
				else
				{
					transform.position = characterControl.nPosition;
				}
			}
			else
			{
				animation.CrossFade("root", 0.2f);
				animation.wrapMode = WrapMode.Loop;
			}
		}
	}

	public virtual void AI_idle(float mTime, float rTimer)
	{
		// Acts only while the elapsed cycle time lies in [stateOffset, stateOffset + mTime).
		if (!(Time.time - stateStartTime < stateOffset) && (!(Time.time - stateStartTime >= stateOffset + mTime)))
		{
			if (AI_state != "idle")
			{
				AI_state = "idle";
				// Pushing the start back by up to rTimer shortens this and every later phase in
				// the cycle by a random amount.
				stateStartTime -= UnityEngine.Random.Range(0f, rTimer);
				characterControl.vDirection = Vector3.zero;
				characterControl.vMovement = transform.forward;
				characterControl.actionState = "standby";
			}
			characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, 0f, 4f * Time.deltaTime);
			// Once speed has decayed below 10% of runSpeed, it snaps to zero and the rest
			// animation plays.
			if (!(characterControl.moveSpeed >= 0.1f * characterControl.runSpeed))
			{
				animation.CrossFade("root", 0.2f);
				animation.wrapMode = WrapMode.Loop;
				characterControl.moveSpeed = 0f;
			}
		}
		stateOffset += mTime;
	}

	public virtual void AI_patrol(float mTime, float rTimer)
	{
		if (!(Time.time - stateStartTime < stateOffset) && (!(Time.time - stateStartTime >= stateOffset + mTime)))
		{
			if (AI_state != "patrol")
			{
				AI_state = "patrol";
				stateStartTime -= UnityEngine.Random.Range(0f, rTimer);
				// Here vDirection holds a destination point, not a direction: a random point up to
				// 10 units from the home position, flattened to the bug's own height.
				characterControl.vDirection = characterControl.mOriginalPosition + 10f * UnityEngine.Random.onUnitSphere;
				characterControl.vDirection.y = transform.position.y;
				characterControl.vMovement = (characterControl.vDirection - transform.position).normalized;
				transform.rotation = Quaternion.LookRotation(characterControl.vMovement);
				characterControl.actionState = "run";
				animation.CrossFade("run", 0.2f);
				animation.wrapMode = WrapMode.Loop;
			}
			characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, characterControl.runSpeed, 4f * Time.deltaTime);
		}
		stateOffset += mTime;
	}

	public virtual void AI_selectTarget(float mTime, float rTimer)
	{
		// The state check makes selection happen once per entry rather than every frame of the
		// window.
		if (!(Time.time - stateStartTime < stateOffset) && (!(Time.time - stateStartTime >= stateOffset + mTime)) && !(AI_state == "selectTarget"))
		{
			AI_state = "selectTarget";
			// Moves the clock to the end of this window, so the next frame falls straight into the
			// following phase.
			stateStartTime = Time.time - mTime - stateOffset;
			characterControl.vDirection = Vector3.zero;
			characterControl.vMovement = transform.forward;
			characterControl.actionState = "standby";
			characterControl.myAttackTarget = characterControl.getHateTarget(5, 50);
			if (!characterControl.myAttackTarget)
			{
				characterControl.isAlert = false;
				stateStartTime = Time.time;
				characterControl.myAttackTarget = null;
				// With no target, the current spot becomes the new home that patrol wanders
				// around.
				characterControl.mOriginalPosition = transform.position;
				return;
			}
			GameObject target = characterControl.myAttackTarget;
			CharacterControl targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
			if (targetControl.hp <= 0)
			{
				characterControl.isAlert = false;
				stateStartTime = Time.time;
				characterControl.myAttackTarget = null;
			}
			else
			{
				characterControl.vDirection = target.transform.position;
				characterControl.vDirection.y = transform.position.y;
				characterControl.vMovement = (characterControl.vDirection - transform.position).normalized;
				transform.rotation = Quaternion.LookRotation(characterControl.vMovement);
			}
		}
		stateOffset += mTime;
	}

	public virtual void AI_attack(float mTime, float rTimer)
	{
		if ((!(Time.time - stateStartTime < stateOffset)) && (!(Time.time - stateStartTime >= stateOffset + mTime)))
		{
			if (!characterControl.myAttackTarget)
			{
				// With no target, skips the rest of the attack window.
				stateStartTime = Time.time - mTime - stateOffset;
				return;
			}
			GameObject target = characterControl.myAttackTarget;
			Vector3 toTarget = target.transform.position - transform.position;
			// Distance to the target's collider edge along x, so larger targets are struck from
			// farther away.
			float distance = toTarget.magnitude - target.collider.bounds.extents.x;
			if (distance < 2f && characterControl.isTimeOut("nAttack") == 0f)
			{
				// After a hit, the clock jumps to the end of the attack window, and AI_resetTimer
				// restarts the alert cycle on a later frame.
				stateStartTime = Time.time - mTime - stateOffset;
				// Runs the attack locally and, when the Photon client is up, also sends it as an
				// action event to other clients.
				lionBug.StartCoroutine_Auto(lionBug.RPC_nAttack(transform.position, toTarget, 0));
				if (PhotonClient.IsInitialized())
				{
					lionBug.ActionEvent("RPC_nAttack", transform.position, toTarget, 0);
				}
			}
			else
			{
				AI_state = "attack";
				characterControl.vDirection = target.transform.position;
				characterControl.vDirection.y = transform.position.y;
				characterControl.vMovement = (characterControl.vDirection - transform.position).normalized;
				transform.rotation = Quaternion.LookRotation(characterControl.vMovement);
				characterControl.actionState = "run";
				animation.CrossFade("run", 0.2f);
				animation.wrapMode = WrapMode.Loop;
				characterControl.moveSpeed = Mathf.Lerp(characterControl.moveSpeed, characterControl.runSpeed, 4f * Time.deltaTime);
			}
		}
		stateOffset += mTime;
	}

	public virtual void AI_resetTimer()
	{
		// Resets only after all windows laid out this frame have passed.
		if (!(Time.time - stateStartTime <= stateOffset))
		{
			AI_state = "none";
			stateStartTime = Time.time;
		}
	}

	public virtual void AI_visionCheck()
	{
		CharacterControl enemyControl = null;
		// Scans at most once per second; every enemy within 30 units is considered.
		if (lastVisionTime + 1f <= Time.time)
		{
			lastVisionTime = Time.time;
			UnityScript.Lang.Array array = Hate.findEnemies(transform.position, 30f, gameObject.layer);
			System.Collections.IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator((object)array);
			while (enumerator.MoveNext())
			{
				object current = enumerator.Current;
				if (!(current is GameObject))
				{
					current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
				}
				GameObject enemy = (GameObject)current;
				enemyControl = (CharacterControl)enemy.GetComponent(typeof(CharacterControl));
				UnityScript.Lang.UnityRuntimeServices.Update(enumerator, (object)enemy);
				bool flag = true;
				// Race filter: some races ignore certain others, Plants ignore everyone, and races
				// without a case here accept all.
				switch (characterControl.Race)
				{
				case eRace.Tails:
					if (enemyControl.Race == eRace.Plants || enemyControl.Race == eRace.Structure)
					{
						flag = false;
					}
					break;
				case eRace.Plants:
					flag = false;
					break;
				case eRace.Bugs:
					if (enemyControl.Race == eRace.Elementals || enemyControl.Race == eRace.Robots)
					{
						flag = false;
					}
					break;
				case eRace.Elementals:
					if (enemyControl.Race == eRace.Plants || enemyControl.Race == eRace.Bugs || enemyControl.Race == eRace.Structure)
					{
						flag = false;
					}
					break;
				case eRace.Structure:
					if (enemyControl.Race == eRace.Plants)
					{
						flag = false;
					}
					break;
				case eRace.Robots:
					flag = true;
					break;
				}
				// Dead, untargetable, invisible or blended enemies are skipped.
				if (!flag || enemyControl.hp <= 0 || !enemyControl.recieveTarget || enemyControl.getStatus("invisible") != null || enemyControl.getStatus("blend") != null)
				{
					continue;
				}
				// Enemies within 12 units are noticed from any direction. Farther ones count only
				// within 60° of the bug's facing.
				if ((enemy.transform.position - transform.position).sqrMagnitude < 12f * 12f)
				{
					characterControl.isAlert = true;
					stateStartTime = Time.time;
					// Each match overwrites the target and adds 5 hate, so the last match in the
					// list ends up as the attack target.
					characterControl.myAttackTarget = enemy;
					UnityScript.Lang.UnityRuntimeServices.Update(enumerator, (object)enemy);
					characterControl.addHate(enemyControl.ActorNr, 5);
					continue;
				}
				float num = Vector3.Angle(transform.forward, enemy.transform.position - transform.position);
				UnityScript.Lang.UnityRuntimeServices.Update(enumerator, (object)enemy);
				if (!(num >= 60f) && enemyControl.hp > 0)
				{
					characterControl.isAlert = true;
					stateStartTime = Time.time;
					characterControl.myAttackTarget = enemy;
					UnityScript.Lang.UnityRuntimeServices.Update(enumerator, (object)enemy);
					characterControl.addHate(enemyControl.ActorNr, 5);
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
