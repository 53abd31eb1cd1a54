/*
 * Four coroutines run the war-factory skill variants. Each one sets the character to "attack" with
 * its own command, snaps position and facing, and plays the shared "warFactory" animation, voice
 * line and ring effect. After timed waits it runs its own hit, projectile or rolling phase.
 * Between waits it checks again that actionState is still "attack" and myCommand is still its
 * command; if either changed, it stops acting and leaves the state to whatever changed it. Only a
 * run that ends with its command intact sets the character back to "standby".
 */
using UnityEngine;
using UnityScript.Lang;
using System.Collections;

public partial class Mole : MonoBehaviour {

	/// <summary>
	/// Four sweeps run 0.2 s apart after a 0.4 s wind-up, and each sweep searches its own
	/// rectangle. Hits are applied only where mChar.isMine. Damage is (int)(1.5 × atk +
	/// talAdjust(15)), and the cast truncates the whole sum: atk 101 with talAdjust 10 gives 161.5,
	/// which becomes 161.
	/// </summary>
	IEnumerator bombSawMachine(Vector3 mPos, Vector3 tDir)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "sawMachine";
		// All four variants register their timeout under the same key, "warFactory", so using one
		// affects that key for all of them.
		mChar.addTimeOut("warFactory", mChar.agiAdjust(3f));
		transform.position = mPos;
		// The pose is set directly from the caller's mPos and tDir, so every client starts the
		// skill from the same place and heading.
		transform.LookAt(mPos + Math.vFlat(tDir));
		animation.Rewind();
		PlayAnimation("warFactory", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0f;
		// A voice line needs the "pvoice" preference to be non-zero, and it counts as on when the
		// preference is unset. It also needs one of two cases: the character is owned locally, or
		// mGameType is above 4 and mTeam equals mOriginalLayer - 7. Characters that are not owned
		// locally play it at 0.75 volume.
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
			if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
			{
				// The clip is loaded on first use and cached in the field, so later casts skip
				// Resources.Load; a failed load only logs an error.
				if (!sawMachineVoice)
					sawMachineVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/sawMachine", typeof(AudioClip));
				if (sawMachineVoice)
					audio.PlayOneShot(sawMachineVoice, (!mChar.isMine) ? 0.75f : 1f);
				else
					Debug.LogError("Cannot find sawMachine voice");
			}
		// gameObject_67 holds the shared warFactory_ring prefab, and all four coroutines load and
		// reuse it.
		if (!gameObject_67)
			gameObject_67 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/warFactory_ring", typeof(GameObject));
		if (gameObject_67)
			mChar.createEffect(gameObject_67, myTransform.position, myTransform.rotation);
		else
			Debug.LogError("Cannot find warFactory_ring effect");
		yield return new WaitForSeconds(0.3f);
		// This check after the first wait stops the skill if another action replaced "attack" or
		// "sawMachine" during those 0.3 s.
		if (mChar.actionState == "attack" && mChar.myCommand == "sawMachine")
		{
			if (!sawMachineRingEffect)
				sawMachineRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/sawMachine_ring", typeof(GameObject));
			if (sawMachineRingEffect)
				mChar.createEffect(sawMachineRingEffect, myTransform.position, myTransform.rotation);
			else
				Debug.LogError("Cannot find sawMachine_ring effect");
			yield return new WaitForSeconds(0.1f);
			if (mChar.actionState == "attack" && mChar.myCommand == "sawMachine")
			{
				for (int i = 1; i <= 4; i += 1)
				{
					// The check runs before each sweep, so an interrupted skill deals no further
					// hits and skips the final reset.
					if (mChar.actionState != "attack" || mChar.myCommand != "sawMachine")
						yield break;
					if (mChar.isMine)
					{
						// Subtracting the caster's own layer bit drops that layer from the search
						// when the bit is set in 130816. For example, layer 8 gives 130816 - 256 =
						// 130560.
						int mask = 130816 - (1 << gameObject.layer);
						UnityScript.Lang.Array targets = null;
						// The first sweep searches along -forward and the other three along
						// forward. The third sweep uses 2 for its first two sizes, where the
						// others use 4.
						switch (i)
						{
						case 1:
							targets = Damage.FindRecTarget(myTransform.position, -myTransform.forward, 4f, 4f, 3f, 2f, mask);
							break;
						case 2:
							targets = Damage.FindRecTarget(myTransform.position, myTransform.forward, 4f, 4f, 2f, 2f, mask);
							break;
						case 3:
							targets = Damage.FindRecTarget(myTransform.position, myTransform.forward, 2f, 2f, 3f, 2f, mask);
							break;
						case 4:
							targets = Damage.FindRecTarget(myTransform.position, myTransform.forward, 4f, 4f, 2f, 2f, mask);
							break;
						}
						IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(targets);
						while (enumerator.MoveNext())
						{
							GameObject target = (GameObject)Boo.Lang.Runtime.RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
							// A non-zero return from hit counts as a landed hit. Only then is the
							// impact point taken on the target's bounds, at a point one unit above
							// the caster.
							if (mChar.hit(4341, target, (int)(1.5f * mChar.atk + mChar.talAdjust(15)), 0, 0, Vector3.zero) != 0)
							{
								Vector3 hitPoint = target.collider.ClosestPointOnBounds(myTransform.position + Vector3.up);
								UnityRuntimeServices.Update(enumerator, target);
								// The hit effect runs locally, and the same name and arguments go
								// to ActionEvent.
								RPC_sawMachine_hit(hitPoint, myTransform.forward, 0);
								ActionEvent("RPC_sawMachine_hit", hitPoint, myTransform.forward, 0);
							}
						}
					}
					// The total run is about 0.3 + 0.1 + 4 × 0.2 + 0.1 = 1.3 s before the reset.
					yield return new WaitForSeconds(0.2f);
				}
				yield return new WaitForSeconds(0.1f);
			}
		}
		// The reset runs only if this skill still owns the state. For characters that are not
		// owned locally, nPosition, oPosition and nDirection are set to the final transform so
		// they stay where the skill left them.
		if (mChar.actionState == "attack" && mChar.myCommand == "sawMachine")
		{
			mChar.moveSpeed = 0f;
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
	
	/// <summary>
	/// Three projectiles fire 0.3 s apart after a 0.9 s wind-up. Unlike the hit phases, spawning is
	/// not limited to mChar.isMine, so every client instantiates its own copies.
	/// </summary>
	IEnumerator bombBazooka(Vector3 mPos, Vector3 tDir)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "bazooka";
		mChar.addTimeOut("warFactory", mChar.agiAdjust(3f));
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		animation.Rewind();
		PlayAnimation("warFactory", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0f;
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
			if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
			{
				if (!bazookaVoice)
					bazookaVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/bazooka", typeof(AudioClip));
				if (bazookaVoice)
					audio.PlayOneShot(bazookaVoice, (!mChar.isMine) ? 0.75f : 1f);
				else
					Debug.LogError("Cannot find bazooka voice");
			}
		if (!gameObject_67)
			gameObject_67 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/warFactory_ring", typeof(GameObject));
		if (gameObject_67)
			mChar.createEffect(gameObject_67, myTransform.position, myTransform.rotation);
		else
			Debug.LogError("Cannot find warFactory_ring effect");
		yield return new WaitForSeconds(0.3f);
		if (mChar.actionState == "attack" && mChar.myCommand == "bazooka")
		{
			if (!bazookaRingEffect)
				bazookaRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/bazooka_ring", typeof(GameObject));
			if (bazookaRingEffect)
				mChar.createEffect(bazookaRingEffect, myTransform.position, myTransform.rotation);
			else
				Debug.LogError("Cannot find bazooka_ring effect");
			yield return new WaitForSeconds(0.6f);
			if (mChar.actionState == "attack" && mChar.myCommand == "bazooka")
			{
				for (int shot = 0; shot < 3; shot += 1)
				{
					// The state check runs before each shot, so a command change stops any
					// remaining shots.
					if (mChar.actionState != "attack" || mChar.myCommand != "bazooka")
						yield break;
					if (!bazookaFireEffect)
						bazookaFireEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/bazooka_fire", typeof(GameObject));
					if (bazookaFireEffect)
					{
						// The muzzle offset is in local space: 0.25 to the left, 1 up and 1
						// forward of the character, turned into world space by TransformDirection.
						Vector3 pos = myTransform.position + myTransform.TransformDirection(-0.25f, 1f, 1f);
						Quaternion rotation = Quaternion.LookRotation(myTransform.forward);
						GameObject bulletObj = (GameObject)Object.Instantiate(bazookaFireEffect, pos, rotation);
						ProjectileControl projScript = (ProjectileControl)bulletObj.GetComponent(typeof(ProjectileControl));
						// The projectile gets the caster's ActorNr through Init, and its life
						// scales with range: rangeMod 1.5 gives a life of 3.
						projScript.Init(mChar.ActorNr);
						projScript.life = 2f * mChar.rangeMod;
					}
					else
						Debug.LogError("Cannot find bazooka_fire effect");
					yield return new WaitForSeconds(0.3f);
				}
				// The total run is about 0.3 + 0.6 + 3 × 0.3 + 0.4 = 2.2 s before the reset.
				yield return new WaitForSeconds(0.4f);
			}
		}
		if (mChar.actionState == "attack" && mChar.myCommand == "bazooka")
		{
			mChar.moveSpeed = 0f;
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
	
	/// <summary>
	/// Seven pulses run 0.2 s apart after a 1.0 s wind-up. Each pulse damages every target found by
	/// FindAreaTarget for talAdjust(30) and paralyzes targets in a calm state.
	/// </summary>
	IEnumerator bombTeslaCoil(Vector3 mPos, Vector3 tDir)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "teslaCoil";
		mChar.addTimeOut("warFactory", mChar.agiAdjust(3f));
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		animation.Rewind();
		PlayAnimation("warFactory", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0f;
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
			if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
			{
				if (!teslaCoilVoice)
					teslaCoilVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/teslaCoil", typeof(AudioClip));
				if (teslaCoilVoice)
					audio.PlayOneShot(teslaCoilVoice, (!mChar.isMine) ? 0.75f : 1f);
				else
					Debug.LogError("Cannot find teslaCoil voice");
			}
		if (!gameObject_67)
			gameObject_67 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/warFactory_ring", typeof(GameObject));
		if (gameObject_67)
			mChar.createEffect(gameObject_67, myTransform.position, myTransform.rotation);
		else
			Debug.LogError("Cannot find warFactory_ring effect");
		yield return new WaitForSeconds(0.3f);
		if (mChar.actionState == "attack" && mChar.myCommand == "teslaCoil")
		{
			if (!teslaCoilRingEffect)
				teslaCoilRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/teslaCoil_ring", typeof(GameObject));
			if (teslaCoilRingEffect)
				mChar.createEffect(teslaCoilRingEffect, myTransform.position, myTransform.rotation);
			else
				Debug.LogError("Cannot find teslaCoil_ring effect");
			yield return new WaitForSeconds(0.7f);
			if (mChar.actionState == "attack" && mChar.myCommand == "teslaCoil")
			{
				// Only the owner runs the pulses. Other clients go straight to the 0.6 s wait, so
				// they reach the reset about 1.4 s sooner than the owner.
				if (mChar.isMine)
					for (int pulse = 0; pulse < 7; pulse += 1)
					{
						if (mChar.actionState != "attack" || mChar.myCommand != "teslaCoil")
							yield break;
						int mask = 130816 - (1 << gameObject.layer);
						UnityScript.Lang.Array targets = Damage.FindAreaTarget(myTransform.position, 5f, 3f, mask);
						IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(targets);
						while (enumerator.MoveNext())
						{
							GameObject target = (GameObject)Boo.Lang.Runtime.RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
							if (mChar.hit(4343, target, mChar.talAdjust(30), 0, 0, Vector3.zero) != 0)
							{
								// The status applies only to targets that have a CharacterControl
								// and whose actionState is "standby", "run" or "emotion". Targets
								// already in another action take the damage but not the paralysis.
								CharacterControl charControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
								UnityRuntimeServices.Update(enumerator, target);
								if (charControl)
									if (charControl.actionState == "standby" || charControl.actionState == "run" || charControl.actionState == "emotion")
										charControl.RPC_AddStatus("paralysis", 2, 3, 0, mChar.ActorNr);
							}
						}
						yield return new WaitForSeconds(0.2f);
					}
				yield return new WaitForSeconds(0.6f);
			}
		}
		if (mChar.actionState == "attack" && mChar.myCommand == "teslaCoil")
		{
			mChar.moveSpeed = 0f;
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
	
	/// <summary>
	/// An opening hit lands after 0.6 s. The character then rolls for ten steps 0.2 s apart with
	/// moveSpeed set to 1, hitting whatever is in front at each step. Every hit deals 3 × atk, for
	/// example 3 × 40 = 120.
	/// </summary>
	IEnumerator bombRollerMachine(Vector3 mPos, Vector3 tDir)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "rollerMachine";
		mChar.addTimeOut("warFactory", mChar.agiAdjust(3f));
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		animation.Rewind();
		PlayAnimation("warFactory", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0f;
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
			if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
			{
				if (!rollerMachineVoice)
					rollerMachineVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/rollerMachine", typeof(AudioClip));
				if (rollerMachineVoice)
					audio.PlayOneShot(rollerMachineVoice, (!mChar.isMine) ? 0.75f : 1f);
				else
					Debug.LogError("Cannot find rollerMachine voice");
			}
		if (!gameObject_67)
			gameObject_67 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/warFactory_ring", typeof(GameObject));
		if (gameObject_67)
			mChar.createEffect(gameObject_67, myTransform.position, myTransform.rotation);
		else
			Debug.LogError("Cannot find warFactory_ring effect");
		yield return new WaitForSeconds(0.3f);
		if (mChar.actionState == "attack" && mChar.myCommand == "rollerMachine")
		{
			if (!rollerMachineRingEffect)
				rollerMachineRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/rollerMachine_ring", typeof(GameObject));
			if (rollerMachineRingEffect)
				mChar.createEffect(rollerMachineRingEffect, myTransform.position, myTransform.rotation);
			else
				Debug.LogError("Cannot find rollerMachine_ring effect");
			yield return new WaitForSeconds(0.3f);
			if (mChar.actionState == "attack" && mChar.myCommand == "rollerMachine")
			{
				int mask = 130816 - (1 << gameObject.layer);
				// The search runs on every client, but only the owner uses the results. hitPoint
				// starts at its default value and is overwritten by each landed hit.
				UnityScript.Lang.Array targets = Damage.FindRecTarget(myTransform.position, myTransform.forward, 1.5f, 1.5f, 2f, 2f, mask);
				Vector3 hitPoint = default(Vector3);
				if (mChar.isMine)
				{
					IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(targets);
					while (enumerator.MoveNext())
					{
						GameObject target = (GameObject)Boo.Lang.Runtime.RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
						if (mChar.hit(4344, target, 3 * mChar.atk, 0, 0, Vector3.zero) != 0)
						{
							hitPoint = target.collider.ClosestPointOnBounds(myTransform.position + Vector3.up);
							UnityRuntimeServices.Update(enumerator, target);
							RPC_rollerMachine_hit(hitPoint, myTransform.forward, 0);
							ActionEvent("RPC_rollerMachine_hit", hitPoint, myTransform.forward, 0);
						}
					}
					// Only the owner's main camera gets the shake message, once after the opening
					// hit.
					Camera.main.SendMessage("AddCamereShake", 0.3f);
				}
				// A 0.4 s pause separates the opening hit from the roll.
				yield return new WaitForSeconds(0.4f);
				if (mChar.actionState == "attack" && mChar.myCommand == "rollerMachine")
				{
					mChar.moveSpeed = 1f;
					// Each step repeats the same rectangle search from the current position, so
					// targets reached by the moving character can be hit on later steps.
					for (int step = 0; step < 10; step += 1)
					{
						if (mChar.isMine)
						{
							targets = Damage.FindRecTarget(myTransform.position, myTransform.forward, 1.5f, 1.5f, 2f, 2f, mask);
							IEnumerator rollEnumerator = UnityRuntimeServices.GetEnumerator(targets);
							while (rollEnumerator.MoveNext())
							{
								GameObject rollTarget = (GameObject)Boo.Lang.Runtime.RuntimeServices.Coerce(rollEnumerator.Current, typeof(GameObject));
								if (mChar.hit(4344, rollTarget, 3 * mChar.atk, 0, 0, Vector3.zero) != 0)
								{
									hitPoint = rollTarget.collider.ClosestPointOnBounds(myTransform.position + Vector3.up);
									UnityRuntimeServices.Update(rollEnumerator, rollTarget);
									RPC_rollerMachine_hit(hitPoint, myTransform.forward, 0);
									ActionEvent("RPC_rollerMachine_hit", hitPoint, myTransform.forward, 0);
								}
							}
						}
						yield return new WaitForSeconds(0.2f);
						// Here the check follows the wait, so each step's hits land before any
						// interruption is noticed. An early exit skips both the moveSpeed reset
						// after the loop and the standby reset.
						if (mChar.actionState != "attack" || mChar.myCommand != "rollerMachine")
							yield break;
					}
					// After the ten steps, which take about 2 s, movement stops and a 0.5 s settle
					// runs before the final reset.
					mChar.moveSpeed = 0f;
					yield return new WaitForSeconds(0.5f);
				}
			}
		}
		if (mChar.actionState == "attack" && mChar.myCommand == "rollerMachine")
		{
			mChar.moveSpeed = 0f;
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
