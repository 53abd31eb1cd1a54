/*
 * Handles the bat hero's charge input and the handlers for its attacks and skills, named RPC_ and
 * taking positions, a direction and an actor number. The entry points doBeginCharge,
 * doReleaseCharge and GuardianOfTheNight check state and input, run the matching RPC_ method
 * locally, then pass the same method name and arguments to ActionEvent. The RPC_ methods spawn
 * projectiles and effects, update mChar's action state and timeouts, and play sounds; damage and
 * status changes are applied only where mChar.isMine. Effects and clips are loaded from Resources
 * on first use and cached in fields, and the illusions in firstIllusion and secondIllusion copy
 * the charge attacks and the end of a channel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityScript;
using UnityScript.Lang;

public partial class Bat : MonoBehaviour
{
	/// <summary>
	/// Starts the charged attack on a chosen target. targetArray holds the aimed point at index 0
	/// and the picked GameObject at index 1. Each failed check either shows a game message or
	/// silently does nothing.
	/// </summary>
	public virtual void doBeginCharge(Array targetArray)
	{
		// Only the owning client handles input; remote copies get the result through the RPC_
		// methods.
		if (((bool)mChar.isMine))
		{
			// When mindControlTarget exists, the whole charge input goes to it, and the bat's own
			// attack and illusions are skipped.
			if (((bool)mindControlTarget))
			{
				mindControlTarget.SendMessage("doBeginCharge", (object)targetArray);
				return;
			}
			// The aim direction is flattened by Math.vFlat and normalized, so height differences
			// between the bat and the aimed point do not tilt it.
			Vector3 val = (Vector3)targetArray[(int)0];
			Vector3 normalized = Math.vFlat(val - myTransform.position).normalized;
			object obj = targetArray[(int)1];
			if (!(obj is GameObject))
			{
				obj = RuntimeServices.Coerce(obj, typeof(GameObject));
			}
			// The picked object may arrive as another type, so it is coerced to GameObject first.
			GameObject gameObject = (GameObject)obj;
			if (((bool)gameObject) && gameObject != this.gameObject)
			{
				// Allowed range is 16 units, or 28 with skill 411. It is squared to compare with
				// sqrMagnitude: a target 20 units away gives 400, above 256 but under 784, so it
				// is in range only with the skill.
				int num = (int)16;
				if (((bool)mChar.hasSkill(411)))
				{
					num += (int)12;
				}
				num *= num;
				if ((gameObject.transform.position - myTransform.position).sqrMagnitude > (float)num)
				{
					((Component)Camera.main).SendMessage("newGameMessage", (object)"Target is too far");
				}
				else if ((int)gameObject.layer == (int)this.gameObject.layer)
				{
					((Component)Camera.main).SendMessage("newGameMessage", (object)"Cannot use drainLife on ally");
				}
				else if (((gameObject.tag == "NPC")))
				{
					((Component)Camera.main).SendMessage("newGameMessage", (object)"Cannot use drainLife on NPC");
				}
				else
				{
					CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
					// An ActorNr of 0 means no networked actor, and the RPC needs a real actor
					// number to name the target.
					if ((((bool)characterControl) && (int)(characterControl.ActorNr) != (0)))
					{
						// The attack begins only from the standby or run state, with skill 111,
						// and once at least one second has passed since mChar.actionTime.
						if (((((((bool)(mChar.actionState == (string)"standby")) || ((bool)(mChar.actionState == (string)"run")))) && ((bool)mChar.hasSkill(111))) && ((bool)gameObject)) && !((mChar.actionTime + 1.0f > Time.time)))
						{
							// The local coroutine runs first; ActionEvent is skipped when
							// PhotonClient is not initialized, so the attack still plays offline.
							StartCoroutine_Auto(RPC_cAttack1(myTransform.position, normalized, characterControl.ActorNr));
							if (((bool)PhotonClient.IsInitialized()))
							{
								ActionEvent("RPC_cAttack1", myTransform.position, normalized, characterControl.ActorNr);
							}
							// Each illusion fires from its own position along its own forward
							// vector at the same target actor, not along the bat's aim direction.
							if (((bool)firstIllusion))
							{
								Bat_illusion bat_illusion = (Bat_illusion)firstIllusion.GetComponent(typeof(Bat_illusion));
								bat_illusion.StartCoroutine_Auto(bat_illusion.RPC_cAttack1(firstIllusion.transform.position, firstIllusion.transform.forward, characterControl.ActorNr));
								if (((bool)PhotonClient.IsInitialized()))
								{
									bat_illusion.ActionEvent("RPC_cAttack1", firstIllusion.transform.position, firstIllusion.transform.forward, characterControl.ActorNr);
								}
							}
							if (((bool)secondIllusion))
							{
								Bat_illusion bat_illusion2 = (Bat_illusion)secondIllusion.GetComponent(typeof(Bat_illusion));
								bat_illusion2.StartCoroutine_Auto(bat_illusion2.RPC_cAttack1(secondIllusion.transform.position, secondIllusion.transform.forward, characterControl.ActorNr));
								if (((bool)PhotonClient.IsInitialized()))
								{
									bat_illusion2.ActionEvent("RPC_cAttack1", secondIllusion.transform.position, secondIllusion.transform.forward, characterControl.ActorNr);
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Finishes a charge started by doBeginCharge, with the same targetArray layout and the same
	/// mind-control redirect.
	/// </summary>
	public virtual void doReleaseCharge(Array targetArray)
	{
		if (((bool)mChar.isMine))
		{
			if (((bool)mindControlTarget))
			{
				mindControlTarget.SendMessage("doReleaseCharge", (object)targetArray);
				return;
			}
			Vector3 val = (Vector3)targetArray[(int)0];
			Vector3 val2 = Math.vFlat(val - myTransform.position);
			// Release fires only while the character is in the attack state with command cAttack1;
			// at any other time the release is ignored. Target 0 is sent because this attack names
			// no actor.
			if ((((bool)(mChar.actionState == (string)"attack")) && ((bool)(mChar.myCommand == (string)"cAttack1"))))
			{
				StartCoroutine_Auto(RPC_cAttack0(myTransform.position, val2, (int)0));
				if (((bool)PhotonClient.IsInitialized()))
				{
					ActionEvent("RPC_cAttack0", myTransform.position, val2, (int)0);
				}
				if (((bool)firstIllusion))
				{
					Bat_illusion bat_illusion = (Bat_illusion)firstIllusion.GetComponent(typeof(Bat_illusion));
					bat_illusion.StartCoroutine_Auto(bat_illusion.RPC_cAttack0(firstIllusion.transform.position, firstIllusion.transform.forward, (int)0));
					if (((bool)PhotonClient.IsInitialized()))
					{
						bat_illusion.ActionEvent("RPC_cAttack0", firstIllusion.transform.position, firstIllusion.transform.forward, (int)0);
					}
				}
				if (((bool)secondIllusion))
				{
					Bat_illusion bat_illusion2 = (Bat_illusion)secondIllusion.GetComponent(typeof(Bat_illusion));
					bat_illusion2.StartCoroutine_Auto(bat_illusion2.RPC_cAttack0(secondIllusion.transform.position, secondIllusion.transform.forward, (int)0));
					if (((bool)PhotonClient.IsInitialized()))
					{
						bat_illusion2.ActionEvent("RPC_cAttack0", secondIllusion.transform.position, secondIllusion.transform.forward, (int)0);
					}
				}
			}
		}
	}

	/// <summary>
	/// Spawns one basic-attack projectile facing fireDir. Its lifetime scales with mChar.rangeMod,
	/// for example 1.25 × 1.2 = 1.5 seconds.
	/// </summary>
	public virtual void RPC_nAttack_fire1(Vector3 firePos, Vector3 fireDir, int tID)
	{
		GameObject gameObject = (GameObject)Object.Instantiate(nAttack_fire, firePos, Quaternion.FromToRotation(Vector3.forward, fireDir));
		ProjectileControl projectileControl = (ProjectileControl)gameObject.GetComponent(typeof(ProjectileControl));
		projectileControl.Init((int)mChar.ActorNr);
		projectileControl.life = 1.25f * mChar.rangeMod;
		// Homing is set up only when the equipped weapon is w_bat59 and a target actor was given.
		if (((bool)(mChar.weapon == (string)"w_bat59")) && (int)(tID) != (0))
		{
			Bat_nAttack bat_nAttack = (Bat_nAttack)gameObject.GetComponent(typeof(Bat_nAttack));
			if (((bool)bat_nAttack))
			{
				bat_nAttack.InitHoming((int)tID);
			}
		}
		// The clip is loaded once and cached in nAttackSound; later calls reuse it, and a failed
		// load is only logged.
		if (!((bool)nAttackSound))
		{
			nAttackSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Sounds/nAttack", typeof(AudioClip));
		}
		if (((bool)nAttackSound))
		{
			audio.PlayOneShot((AudioClip)(object)nAttackSound);
		}
		else
		{
			Debug.LogError((object)"Cannot find nAttack sound");
		}
	}

	/// <summary>
	/// Fires a spread of three projectiles instead of one, with the same lifetime, homing and sound
	/// rules as RPC_nAttack_fire1.
	/// </summary>
	public virtual void RPC_nAttack_fire2(Vector3 firePos, Vector3 fireDir, int tID)
	{
		Quaternion quaternion = Quaternion.FromToRotation(Vector3.forward, fireDir);
		Vector3 eulerAngles = quaternion.eulerAngles;
		// Clearing the z Euler angle removes roll from the aim rotation, so the ±15° yaw offsets
		// below stay level.
		eulerAngles.z = (float)0;
		quaternion.eulerAngles = eulerAngles;
		// For i = -1, 0 and 1, each projectile is shifted i units along transform.right and turned
		// i × 15 degrees about the vertical axis, giving -15°, 0° and +15°.
		for (int i = -1; i <= 1; i++)
		{
			GameObject gameObject = (GameObject)Object.Instantiate(nAttack_fire, firePos + ((float)i * transform.right), quaternion * Quaternion.Euler((float)0, (float)(i * 15), (float)0));
			ProjectileControl projectileControl = (ProjectileControl)gameObject.GetComponent(typeof(ProjectileControl));
			projectileControl.Init((int)mChar.ActorNr);
			projectileControl.life = 1.25f * mChar.rangeMod;
			if (((bool)(mChar.weapon == (string)"w_bat59")) && (int)(tID) != (0))
			{
				Bat_nAttack bat_nAttack = (Bat_nAttack)gameObject.GetComponent(typeof(Bat_nAttack));
				if (((bool)bat_nAttack))
				{
					bat_nAttack.InitHoming((int)tID);
				}
			}
		}
		if (!((bool)nAttackSound))
		{
			nAttackSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Sounds/nAttack", typeof(AudioClip));
		}
		if (((bool)nAttackSound))
		{
			audio.PlayOneShot((AudioClip)(object)nAttackSound);
		}
		else
		{
			Debug.LogError((object)"Cannot find nAttack sound");
		}
	}

	/// <summary>
	/// Only a visual: spawns the basic-attack hit effect at hitPos, turned to match the bat.
	/// </summary>
	public virtual void RPC_nAttack_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		Object.Instantiate(nAttack_hit, hitPos, myTransform.rotation);
	}

	public virtual void RPC_cAttack_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		Object.Instantiate(cAttack_hit, hitPos, myTransform.rotation);
	}

	/// <summary>
	/// Ends a cast by returning the character to standby with no command, stamping actionTime and
	/// setting nPosition to the current position.
	/// </summary>
	public virtual void RPC_cast0(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.actionState = (string)"standby";
		mChar.actionTime = Time.time;
		mChar.myCommand = (string)"none";
		mChar.nPosition = myTransform.position;
	}

	/// <summary>
	/// Drain-life level is taken from the highest of skills 113, 112 and 111 (3, 2 or 1) plus
	/// getDarkIntentionLv. With 112 and 111 both learned the result is 2 plus that bonus; with none
	/// of them it is 0 and the bonus is not added.
	/// </summary>
	private int getDrainLifeLv()
	{
		int result = default(int);
		if (((bool)mChar.hasSkill(113)))
		{
			result = (int)(3 + (int)getDarkIntentionLv());
		}
		else if (((bool)mChar.hasSkill(112)))
		{
			result = (int)(2 + (int)getDarkIntentionLv());
		}
		else if (((bool)mChar.hasSkill(111)))
		{
			result = (int)(1 + (int)getDarkIntentionLv());
		}
		else
		{
			result = (int)0;
		}
		return result;
	}

	/// <summary>
	/// Same rule as getDrainLifeLv, using skills 123, 122 and 121.
	/// </summary>
	private int getDrainManaLv()
	{
		int result = default(int);
		if (((bool)mChar.hasSkill(123)))
		{
			result = (int)(3 + (int)getDarkIntentionLv());
		}
		else if (((bool)mChar.hasSkill(122)))
		{
			result = (int)(2 + (int)getDarkIntentionLv());
		}
		else if (((bool)mChar.hasSkill(121)))
		{
			result = (int)(1 + (int)getDarkIntentionLv());
		}
		else
		{
			result = (int)0;
		}
		return result;
	}

	/// <summary>
	/// Applies mass cast: a timeout of agiAdjust(180), a one-off effect at the bat, and on the
	/// owner a massCast status of level sLv with value chaAdjust(3 + 3 × sLv), for example
	/// chaAdjust(9) at sLv 2.
	/// </summary>
	public virtual void RPC_massCast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		mChar.addTimeOut((string)"massCast", mChar.agiAdjust((float)180));
		if (!((bool)massCastEffect))
		{
			massCastEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/massCast", typeof(GameObject));
		}
		if (((bool)massCastEffect))
		{
			mChar.createEffect(massCastEffect, myTransform.position, myTransform.rotation);
		}
		if (((bool)mChar.isMine))
		{
			mChar.RPC_AddStatus((string)"massCast", (int)sLv, (int)mChar.chaAdjust((int)(3 + 3 * (int)(sLv))), (int)0, (int)mChar.ActorNr);
		}
		// The voice plays only if the pvoice preference is not 0 (it defaults to 1). It plays on
		// the owner's client, or when Game.mGameType is above 4 and Game.mTeam equals
		// mOriginalLayer minus 7.
		if (((int)PlayerPrefs.GetInt("pvoice", 1) != 0) && (((bool)mChar.isMine) || (((int)Game.mGameType > 4) && ((int)(Game.mTeam) == (int)(mChar.mOriginalLayer - 7)))))
		{
			// Random.Range with int bounds excludes the upper bound, so this picks one of two
			// voice lines with equal chance.
			if ((int)Random.Range(0, 2) == 0)
			{
				if (!((bool)massCastVoice1))
				{
					massCastVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/massCast1", typeof(AudioClip));
				}
				if (((bool)massCastVoice1))
				{
					// Volume is 1.0 for the owner and 0.75 for other listeners.
					audio.PlayOneShot((AudioClip)(object)massCastVoice1, (float)((!((bool)mChar.isMine)) ? 0.75f : 1.0f));
				}
				else
				{
					Debug.LogError((object)"Cannot find massCast1 voice");
				}
			}
			else
			{
				if (!((bool)massCastVoice2))
				{
					massCastVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/massCast2", typeof(AudioClip));
				}
				if (((bool)massCastVoice2))
				{
					audio.PlayOneShot((AudioClip)(object)massCastVoice2, (float)((!((bool)mChar.isMine)) ? 0.75f : 1.0f));
				}
				else
				{
					Debug.LogError((object)"Cannot find massCast2 voice");
				}
			}
		}
	}

	/// <summary>
	/// Resolves the gazed actor, applies the cooldown and voice, hits up to six living targets,
	/// then plays one hit sound and may tint the screen. An actor number of 0, or one that does not
	/// resolve to an object, does nothing at all.
	/// </summary>
	public virtual void RPC_shadowGaze(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		if ((int)(tID) != (0))
		{
			object obj = PhotonClient.ActorNrList[(object)tID];
			if (!(obj is GameObject))
			{
				obj = RuntimeServices.Coerce(obj, typeof(GameObject));
			}
			GameObject gameObject = (GameObject)obj;
			if (((bool)gameObject))
			{
				mChar.actionTime = Time.time;
				// Skill 412 shortens the shadowGaze timeout from 30 to 20 before agiAdjust.
				if (((bool)mChar.hasSkill(412)))
				{
					mChar.addTimeOut((string)"shadowGaze", mChar.agiAdjust((float)20));
				}
				else
				{
					mChar.addTimeOut((string)"shadowGaze", mChar.agiAdjust((float)30));
				}
				if (((int)PlayerPrefs.GetInt("pvoice", 1) != 0) && (((bool)mChar.isMine) || (((int)Game.mGameType > 4) && ((int)(Game.mTeam) == (int)(mChar.mOriginalLayer - 7)))))
				{
					if ((int)Random.Range(0, 2) == 0)
					{
						if (!((bool)shadowGazeVoice1))
						{
							shadowGazeVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/shadowGaze1", typeof(AudioClip));
						}
						if (((bool)shadowGazeVoice1))
						{
							audio.PlayOneShot((AudioClip)(object)shadowGazeVoice1, (float)((!((bool)mChar.isMine)) ? 0.75f : 1.0f));
						}
						else
						{
							Debug.LogError((object)"Cannot find shadowGaze1 voice");
						}
					}
					else
					{
						if (!((bool)shadowGazeVoice2))
						{
							shadowGazeVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/shadowGaze2", typeof(AudioClip));
						}
						if (((bool)shadowGazeVoice2))
						{
							audio.PlayOneShot((AudioClip)(object)shadowGazeVoice2, (float)((!((bool)mChar.isMine)) ? 0.75f : 1.0f));
						}
						else
						{
							Debug.LogError((object)"Cannot find shadowGaze2 voice");
						}
					}
				}
				Array array = null;
				// Target mask is the fixed mask minus the bat's own layer bit, so the area search
				// skips the bat's layer.
				int num = 130816 - (1 << this.gameObject.layer);
				int num2 = (int)0;
				// Starts the sound position 100 units along z from the bat; the loop replaces it
				// with any counted target closer to the main camera.
				Vector3 val3 = this.transform.position + new Vector3((float)0, (float)0, (float)100);
				int statusLv = (int)mChar.getStatusLv((string)"massCast");
				// Without the massCast status the gaze hits only the chosen actor; with it, every
				// target from FindAreaTarget around that actor (18 and 12, with the mask) is
				// considered.
				if (((int)(statusLv) == (0)))
				{
					array = new UnityScript.Lang.Array(new object[1]
					{
						gameObject
					});
				}
				else
				{
					array = Damage.FindAreaTarget(gameObject.transform.position, (float)18, (float)12, (int)num);
				}
				IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(array);
				while (enumerator.MoveNext())
				{
					object current = enumerator.Current;
					if (!(current is GameObject))
					{
						current = RuntimeServices.Coerce(current, typeof(GameObject));
					}
					GameObject gameObject2 = (GameObject)current;
					CharacterControl characterControl = (CharacterControl)gameObject2.GetComponent(typeof(CharacterControl));
					UnityRuntimeServices.Update(enumerator, (object)gameObject2);
					// A target counts only if it has a CharacterControl and hp above 0, and
					// counting stops after six. Every client counts, but only the owner deals
					// damage below.
					if (((bool)characterControl) && (int)(characterControl.hp) > (0) && (int)(num2) < (6))
					{
						if (((bool)mChar.isMine))
						{
							if (((bool)mChar.hasSkill(412)))
							{
								((Component)Camera.main).SendMessage("newGameMessage", (object)"Demon Gaze");
								if (!((bool)demonGazeHitEffect))
								{
									demonGazeHitEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/demonGaze_hit", typeof(GameObject));
								}
								if (((bool)demonGazeHitEffect))
								{
									Object.Instantiate(demonGazeHitEffect, gameObject2.collider.bounds.center, Quaternion.identity);
									UnityRuntimeServices.Update(enumerator, (object)gameObject2);
								}
								else
								{
									Debug.LogError((object)"Cannot find demonGaze_hit Effect");
								}
							}
							else
							{
								if (!((bool)shadowGazeHitEffect))
								{
									shadowGazeHitEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/shadowGaze_hit", typeof(GameObject));
								}
								if (((bool)shadowGazeHitEffect))
								{
									Object.Instantiate(shadowGazeHitEffect, gameObject2.collider.bounds.center, Quaternion.identity);
									UnityRuntimeServices.Update(enumerator, (object)gameObject2);
								}
								else
								{
									Debug.LogError((object)"Cannot find shadowGaze_hit Effect");
								}
							}
							// Hit ID is 210 + sLv, and damage is talAdjust(12 + 12 × sLv, plus 12
							// with skill 412). For example sLv 3 with 412 gives talAdjust(60).
							mChar.hit((int)(210 + sLv), gameObject2, mChar.talAdjust((int)(12 + 12 * (int)(sLv) + ((!((bool)mChar.hasSkill(412))) ? ((int)0) : ((int)12)))), (int)0, (int)0, Vector3.zero);
							UnityRuntimeServices.Update(enumerator, (object)gameObject2);
						}
						num2++;
						// Keeps val3 at whichever counted target's collider center is nearest the
						// main camera, so the single hit sound plays where the listener hears it
						// best.
						if ((val3 - ((Component)Camera.main).transform.position).sqrMagnitude > (gameObject2.collider.bounds.center - ((Component)Camera.main).transform.position).sqrMagnitude)
						{
							val3 = gameObject2.collider.bounds.center;
							UnityRuntimeServices.Update(enumerator, (object)gameObject2);
						}
					}
				}
				if (((bool)mChar.hasSkill(412)))
				{
					if (!((bool)demonGazeHitSound))
					{
						demonGazeHitSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Sounds/demonGaze_hit", typeof(AudioClip));
					}
					if (((bool)demonGazeHitSound))
					{
						mChar.playAudioAtPoint(demonGazeHitSound, val3);
					}
					else
					{
						Debug.LogError((object)"Cannot find demonGaze_hitFX audio");
					}
				}
				else
				{
					if (!((bool)shadowGazeHitSound))
					{
						shadowGazeHitSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Sounds/shadowGaze_hit", typeof(AudioClip));
					}
					if (((bool)shadowGazeHitSound))
					{
						mChar.playAudioAtPoint(shadowGazeHitSound, val3);
					}
					else
					{
						Debug.LogError((object)"Cannot find shadowGaze_hitFX audio");
					}
				}
				// The shadow colour ramp is added only when the local player is the caster or the
				// chosen actor, not the other area targets.
				if (((bool)Game.mPlayer) && ((this.gameObject == Game.mPlayer) || (gameObject == Game.mPlayer)))
				{
					CameraEffect cameraEffect = (CameraEffect)((Component)Camera.main).gameObject.GetComponent(typeof(CameraEffect));
					cameraEffect.AddColorRamp((string)"shadowRamp", (string)"none", (float)10, new Vector4((float)0, 0.1f, 0.1f, (float)0));
				}
			}
		}
	}

	/// <summary>
	/// Spawns the echoes projectile with a lifetime of 5 × rangeMod and, when a target resolves,
	/// hands it the target and skill level.
	/// </summary>
	public virtual void RPC_echoes_fire(Vector3 firePos, Vector3 fireDir, int tID, int sLv)
	{
		if (!((bool)echoesEffect))
		{
			echoesEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/echoes", typeof(GameObject));
		}
		if (((bool)echoesEffect))
		{
			GameObject gameObject = (GameObject)Object.Instantiate(echoesEffect, firePos, Quaternion.LookRotation(fireDir));
			ProjectileControl projectileControl = (ProjectileControl)gameObject.GetComponent(typeof(ProjectileControl));
			projectileControl.Init((int)mChar.ActorNr);
			projectileControl.life = 5f * mChar.rangeMod;
			GameObject value = null;
			// An actor number of 0 or the bat's own ActorNr leaves value null, so the projectile
			// gets no target.
			if (((int)(tID) != (0)) && (int)(tID) != (mChar.ActorNr))
			{
				object obj = PhotonClient.ActorNrList[(object)tID];
				if (!(obj is GameObject))
				{
					obj = RuntimeServices.Coerce(obj, typeof(GameObject));
				}
				value = (GameObject)obj;
			}
			if (((bool)value))
			{
				Bat_echoes bat_echoes = (Bat_echoes)gameObject.GetComponent(typeof(Bat_echoes));
				bat_echoes.mTarget = value;
				bat_echoes.mEchoesLv = (int)sLv;
			}
		}
		else
		{
			Debug.LogError((object)"Cannot find echoes Effect");
		}
	}

	/// <summary>
	/// Spawns the echoes hit effect at hitPos, turned to match the bat, loading it on first use.
	/// </summary>
	public virtual void RPC_echoes_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if (!((bool)echoesHitEffect))
		{
			echoesHitEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/echoes_hit", typeof(GameObject));
		}
		if (((bool)echoesHitEffect))
		{
			Object.Instantiate(echoesHitEffect, hitPos, myTransform.rotation);
		}
		else
		{
			Debug.LogError((object)"Cannot find echoes Effect");
		}
	}

	/// <summary>
	/// Creates the nightmare ring effect on ownerObject and points its child BoltEmitter at
	/// hitObject's collider. This happens only while the owner's command is channel or nightmare.
	/// </summary>
	public virtual void createNightmareRing(GameObject ownerObject, GameObject hitObject)
	{
		CharacterControl characterControl = (CharacterControl)ownerObject.GetComponent(typeof(CharacterControl));
		if (((bool)(characterControl.myCommand == (string)"channel")) || ((bool)(characterControl.myCommand == (string)"nightmare")))
		{
			if (!((bool)nightmareRingEffect))
			{
				nightmareRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/nightmare_ring", typeof(GameObject));
			}
			if (((bool)nightmareRingEffect))
			{
				// The effect is created through the owner's CharacterControl.createEffect; a null
				// result skips the emitter setup.
				GameObject gameObject = characterControl.createEffect(nightmareRingEffect, ownerObject.transform.position, ownerObject.transform.rotation);
				if (((bool)gameObject))
				{
					GameObject gameObject2 = (GameObject)((Component)gameObject.transform.Find("BoltEmitter")).gameObject;
					if (((bool)gameObject2))
					{
						BoltEmitter boltEmitter = (BoltEmitter)gameObject2.GetComponent(typeof(BoltEmitter));
						if (((bool)boltEmitter))
						{
							boltEmitter.TargetCollider = hitObject.collider;
						}
					}
				}
			}
			else
			{
				Debug.LogError((object)"Cannot find nightmare_ring Effect");
			}
		}
	}

	/// <summary>
	/// Ends the nightmare channel by clearing the status from the target, resetting the bat's
	/// action state the same way RPC_cast0 does, and telling both illusions to stop channelling.
	/// </summary>
	public virtual void RPC_nightmare0(Vector3 mPos, Vector3 tDir, int tID)
	{
		object obj = PhotonClient.ActorNrList[(object)tID];
		if (!(obj is GameObject))
		{
			obj = RuntimeServices.Coerce(obj, typeof(GameObject));
		}
		GameObject gameObject = (GameObject)obj;
		if (((bool)gameObject))
		{
			CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
			// The status is removed only if this bat's ActorNr applied it, so a nightmare from
			// another caster on the same target is left in place.
			if ((int)(characterControl.getStatusID((string)"nightmare")) == (mChar.ActorNr))
			{
				characterControl.removeStatus((string)"nightmare");
			}
		}
		mChar.actionState = (string)"standby";
		mChar.actionTime = Time.time;
		mChar.myCommand = (string)"none";
		mChar.nPosition = myTransform.position;
		if (((bool)firstIllusion))
		{
			firstIllusion.SendMessage("channel0");
		}
		if (((bool)secondIllusion))
		{
			secondIllusion.SendMessage("channel0");
		}
	}

	/// <summary>
	/// Checks skills 251 to 254 in ascending order and the last match wins, so the highest learned
	/// rank sets the level. With 251 and 253 the result is 3; with none it is 0.
	/// </summary>
	public virtual int getAmplifyDamageLv()
	{
		int result = 0;
		if (((bool)mChar.hasSkill(251)))
		{
			result = (int)1;
		}
		if (((bool)mChar.hasSkill(252)))
		{
			result = (int)2;
		}
		if (((bool)mChar.hasSkill(253)))
		{
			result = (int)3;
		}
		if (((bool)mChar.hasSkill(254)))
		{
			result = (int)4;
		}
		return result;
	}

	/// <summary>
	/// Same last-match-wins rule over skills 263 and 264, giving 0, 1 or 2.
	/// </summary>
	public virtual int getShadowMasteryLv()
	{
		int result = 0;
		if (((bool)mChar.hasSkill(263)))
		{
			result = (int)1;
		}
		if (((bool)mChar.hasSkill(264)))
		{
			result = (int)2;
		}
		return result;
	}

	/// <summary>
	/// This is polled repeatedly. The guardian stays while guardianEndTime is in the future and the caster
	/// is alive; after that it is unsummoned on all clients.
	/// </summary>
	public virtual void GuardianOfTheNight()
	{
		if (((bool)guardianObject))
		{
			// Outside the Normal game state the method returns before any timing check, so the
			// guardian neither acts nor expires until play resumes.
			if ((Game.mGameState != eGameState.Normal))
			{
				return;
			}
			if (!(guardianEndTime < Time.time) && (int)(mChar.hp) > (0))
			{
				if (guardianNextActTime < Time.time)
				{
					// Acts at most once every 2.5 seconds, choosing a random target from
					// FindAreaTarget around the bat (32 and 12, with the same layer mask as shadow
					// gaze).
					guardianNextActTime = Time.time + 2.5f;
					int num = 130816 - (1 << this.gameObject.layer);
					Array val = Damage.FindAreaTarget(myTransform.position, (float)32, (float)12, (int)num);
					if (((int)val.length) > (0))
					{
						object obj = val[Random.Range(0, (int)val.length)];
						if (!(obj is GameObject))
						{
							obj = RuntimeServices.Coerce(obj, typeof(GameObject));
						}
						GameObject gameObject = (GameObject)obj;
						if (((bool)gameObject))
						{
							CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
							if (((bool)characterControl) && (int)(characterControl.hp) > (0))
							{
								float sqrMagnitude = (gameObject.transform.position - myTransform.position).sqrMagnitude;
								// Targets at least 16 units away (squared distance 256 or more)
								// get a spell on half of the ticks, and nearer targets get a melee
								// attack every tick. Unlike the charge paths, ActionEvent here is
								// not gated on PhotonClient.IsInitialized.
								if (!(sqrMagnitude < (float)256))
								{
									if (Random.Range(0, 100) < 50)
									{
										RPC_guardian_cast(gameObject.transform.position, gameObject.transform.forward, characterControl.ActorNr);
										ActionEvent("RPC_guardian_cast", gameObject.transform.position, gameObject.transform.forward, characterControl.ActorNr);
									}
								}
								else
								{
									RPC_guardian_attack(gameObject.transform.position, gameObject.transform.forward, (int)0);
									ActionEvent("RPC_guardian_attack", gameObject.transform.position, gameObject.transform.forward, (int)0);
								}
							}
						}
					}
				}
				return;
			}
			// When the end time has passed or the caster's hp is 0, the status is removed and the
			// unsummon runs locally and through ActionEvent.
			mChar.RPC_RemoveStatus((string)"guardianOfTheNight");
			RPC_guardian_unsummon(myTransform.position, myTransform.forward, (int)0);
			ActionEvent("RPC_guardian_unsummon", myTransform.position, myTransform.forward, (int)0);
		}
	}

	/// <summary>
	/// Runs the guardian's attack coroutine toward mPos; tID is not read here.
	/// </summary>
	public virtual void RPC_guardian_attack(Vector3 mPos, Vector3 tDir, int tID)
	{
		if (((bool)guardianObject))
		{
			Bat_guardianOfTheNight bat_guardianOfTheNight = (Bat_guardianOfTheNight)guardianObject.GetComponent(typeof(Bat_guardianOfTheNight));
			if (((bool)bat_guardianOfTheNight))
			{
				bat_guardianOfTheNight.StartCoroutine_Auto(bat_guardianOfTheNight.attack(mPos, tDir));
			}
		}
	}

	/// <summary>
	/// Runs the guardian's spell coroutine on the resolved actor. An actor number of 0, one that
	/// does not resolve, or no guardian means nothing happens.
	/// </summary>
	public virtual void RPC_guardian_cast(Vector3 mPos, Vector3 tDir, int tID)
	{
		if (((bool)guardianObject))
		{
			if (((int)(tID) != (0)))
			{
				object obj = PhotonClient.ActorNrList[(object)tID];
				if (!(obj is GameObject))
				{
					obj = RuntimeServices.Coerce(obj, typeof(GameObject));
				}
				GameObject gameObject = (GameObject)obj;
				if (((bool)gameObject))
				{
					Bat_guardianOfTheNight bat_guardianOfTheNight = (Bat_guardianOfTheNight)guardianObject.GetComponent(typeof(Bat_guardianOfTheNight));
					if (((bool)bat_guardianOfTheNight))
					{
						bat_guardianOfTheNight.StartCoroutine_Auto(bat_guardianOfTheNight.castSpell(gameObject));
					}
				}
			}
		}
	}

	/// <summary>
	/// Starts the guardian's unsummon coroutine, then clears guardianObject and both timers. Later
	/// GuardianOfTheNight calls then do nothing until a guardian is set again.
	/// </summary>
	public virtual void RPC_guardian_unsummon(Vector3 mPos, Vector3 tDir, int tID)
	{
		if (((bool)guardianObject))
		{
			Bat_guardianOfTheNight bat_guardianOfTheNight = (Bat_guardianOfTheNight)guardianObject.GetComponent(typeof(Bat_guardianOfTheNight));
			if (((bool)bat_guardianOfTheNight))
			{
				bat_guardianOfTheNight.StartCoroutine_Auto(bat_guardianOfTheNight.unsummon());
			}
			guardianObject = null;
			guardianEndTime = (float)0;
			guardianNextActTime = (float)0;
		}
	}
}
