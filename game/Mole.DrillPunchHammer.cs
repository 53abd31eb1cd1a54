/*
 * Three coroutines on the Mole partial class run melee skills: a drill strike, a punch and a
 * hammer blow. Each one snaps the body to the given position and flattened direction, marks mChar
 * as attacking under its own command name, plays an animation, a voice line and an effect, then
 * steps through timed phases. After each wait it checks that actionState and myCommand still
 * match, so any action that overwrites them cancels the rest of the sequence. Only the owning
 * client (isMine) searches for targets and applies hits. At the end the character returns to
 * standby, and non-owned copies reset their synced pose to the current transform.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

public partial class Mole : MonoBehaviour
{
	System.Collections.IEnumerator skyDrill(Vector3 mPos, Vector3 tDir, int sLv)
	{
		// This is read before actionTime is overwritten, so it holds the whole seconds since the
		// previous action began. For example, 3.7 s gives 3, which raises both values passed to
		// the skill 413 shockwave hit to 11.
		int actionLv = Mathf.FloorToInt(Time.time - this.mChar.actionTime);

		this.mChar.actionState = "attack";
		this.mChar.actionTime = Time.time;
		this.mChar.myCommand = "skyDrill";

		this.transform.position = mPos;
		this.transform.LookAt(mPos + Math.vFlat(tDir));

		this.PlayAnimation("skyDrill", 0.0f);
		this.animation.wrapMode = WrapMode.ClampForever;
		this.mChar.vMovement = this.transform.forward;
		this.mChar.moveSpeed = 0.0f;

		// Voices play only when the pvoice preference is nonzero (it defaults to 1). They play for
		// the player's own character, or in game types above 4 for a character whose original
		// layer minus 7 equals the local team. A character that is not the player's own plays at
		// 0.75 volume.
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		{
			if (this.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == this.mChar.mOriginalLayer - 7))
			{
				// Random.Range with int arguments excludes the upper bound, so this picks 0 or 1
				// with equal odds.
				if (UnityEngine.Random.Range(0, 2) == 0)
				{
					// The clip is loaded on first use and cached in the field; if loading fails,
					// an error is logged and the skill continues without sound.
					if (this.skyDrill1Voice == null)
						this.skyDrill1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/skyDrill1", typeof(AudioClip));
					if (this.skyDrill1Voice != null)
						this.audio.PlayOneShot(this.skyDrill1Voice, (this.mChar.isMine ? 1.0f : 0.75f));
					else
						Debug.LogError("Cannot find skyDrill1 voice");
				}
				else
				{
					if (this.skyDrill2Voice == null)
						this.skyDrill2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/skyDrill2", typeof(AudioClip));
					if (this.skyDrill2Voice != null)
						this.audio.PlayOneShot(this.skyDrill2Voice, (this.mChar.isMine ? 1.0f : 0.75f));
					else
						Debug.LogError("Cannot find skyDrill2 voice");
				}
			}
		}

		if (this.skyDrillEffect == null)
			this.skyDrillEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/skyDrill", typeof(GameObject));
		if (this.skyDrillEffect != null)
			this.mChar.createEffect(this.skyDrillEffect, this.transform.position, this.transform.rotation * Quaternion.Euler(270, 90, 0));
		else
			Debug.LogError("Cannot find skyDrill");

		// Skill 413 swaps the ring effect and adds an immediate area hit before the drill pulses.
		if (this.mChar.hasSkill(413))
		{
			if (this.skyShakerRingEffect == null)
				this.skyShakerRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/skyShaker_ring", typeof(GameObject));
			if (this.skyShakerRingEffect != null)
				Instantiate(this.skyShakerRingEffect, this.transform.position, this.transform.rotation);
			else
				Debug.LogError("Cannot find skyShaker_ring");
		}
		else
		{
			if (this.skyDrillRingEffect == null)
				this.skyDrillRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/skyDrill_ring", typeof(GameObject));
			if (this.skyDrillRingEffect != null)
				Instantiate(this.skyDrillRingEffect, this.transform.position, this.transform.rotation);
			else
				Debug.LogError("Cannot find skyDrill_ring");
		}

		// Motion blur is applied only when this object is the local player.
		if (this.gameObject == Game.mPlayer)
		{
			var ceffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
			ceffect.AddMotionBlur(4.0f, 2.0f, 4.0f, new Vector4(0.5f, 0.6f, 0.0f, 0.0f), "speedMask", new Vector4(0.0f, 0.2f, 0.1f, 0.1f));
		}

		// 131072 is bit 17, so subtracting 256 leaves bits 8 through 16 set. For a layer in that
		// range, subtracting the own layer's bit clears it; layer 9, for example, leaves bits 8
		// and 10 through 16.
		int attTarget = 131072 - 256 - (1 << this.gameObject.layer);
		UnityScript.Lang.Array targetAr = null;
		Vector3 endPos = default(Vector3);
		// The float sum is truncated by the cast; with sLv 2 the talent term is talAdjust(30).
		int attPow = (int)(0.5f * this.mChar.atk + this.mChar.talAdjust(10 + 10 * sLv));

		if (this.mChar.hasSkill(413))
		{
			if (this.mChar.isMine)
			{
				// The shockwave searches with both size arguments at 5 times rangeMod and pushes
				// targets upward using skill id 413.
				targetAr = Damage.FindAreaTarget(this.transform.position, 5.0f, 5.0f * this.mChar.rangeMod, attTarget);
				System.Collections.IEnumerator objEnum1 = UnityRuntimeServices.GetEnumerator(targetAr);
				while (objEnum1.MoveNext())
				{
					GameObject hitObj = (GameObject)RuntimeServices.Coerce(objEnum1.Current, typeof(GameObject));
					this.mChar.hit(413, hitObj, 8 + actionLv, 8 + actionLv, 0, Vector3.up);
					UnityRuntimeServices.Update(objEnum1, hitObj);
				}
			}
			// The camera shakes only when the local player is within 16 units, since 16 squared is
			// 256.
			if (Game.mPlayer != null)
				if ((this.gameObject.transform.position - Game.mPlayer.transform.position).sqrMagnitude < 256.0f)
					Camera.main.SendMessage("AddCamereShake", 1);
		}

		// The drill runs two damage pulses 0.1 s apart, and either pulse can be cancelled. The
		// first size argument grows from 1 to 2 times rangeMod across the pulses.
		for (int i = 0; i < 2; ++i)
		{
			yield return new WaitForSeconds(0.1f);
			if (this.mChar.actionState != "attack" || this.mChar.myCommand != "skyDrill")
				yield break;
			if (this.mChar.isMine)
			{
				targetAr = Damage.FindAreaTarget(this.transform.position, (1 + i) * this.mChar.rangeMod, 5.0f * this.mChar.rangeMod, attTarget);
				System.Collections.IEnumerator objEnum = UnityRuntimeServices.GetEnumerator(targetAr);
				while (objEnum.MoveNext())
				{
					GameObject hitObj = (GameObject)RuntimeServices.Coerce(objEnum.Current, typeof(GameObject));
					// A nonzero result counts as a landed hit. The knockback direction is the
					// flattened line from the mole to the target.
					if (this.mChar.hit(312 + sLv, hitObj, attPow, (4 * sLv), 0, Math.vFlat(hitObj.transform.position - this.transform.position).normalized) != 0)
					{
						// The hit effect sits on the target's collider at the point closest to a
						// spot one unit above the mole. It is run locally, sent to other clients
						// through ActionEvent when Photon is initialized, and each landed target
						// adds one sp.
						endPos = hitObj.collider.ClosestPointOnBounds(this.transform.position + Vector3.up);
						UnityRuntimeServices.Update(objEnum, hitObj);
						this.RPC_skyDrill_hit(endPos, this.transform.forward, 0, 0);
						if (PhotonClient.IsInitialized())
							ActionEvent("RPC_skyDrill_hit", endPos, this.transform.forward, 0);
						++this.mChar.sp;
					}
				}
			}
		}

		// The 0.8 s recovery ends the action only if nothing replaced it in the meantime.
		yield return new WaitForSeconds(0.8f);
		if (this.mChar.actionState == "attack" && this.mChar.myCommand == "skyDrill")
		{
			this.mChar.moveSpeed = 0.0f;
			this.mChar.actionState = "standby";
			this.mChar.actionTime = Time.time;
			this.mChar.myCommand = "none";

			// For a copy that is not the player's own, the synced target and previous positions
			// and the direction are set to the pose the skill left, so later syncing starts from
			// there.
			if (!this.mChar.isMine)
			{
				this.mChar.nPosition = this.transform.position;
				this.mChar.oPosition = this.transform.position;
				this.mChar.nDirection = this.transform.forward;
			}
		}
	}

	/// <summary>
	/// The tID argument is ignored; the call only forwards to megaPunch.
	/// </summary>
	public virtual System.Collections.IEnumerator RPC_megaPunch(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return megaPunch(mPos, tDir, sLv); }

	System.Collections.IEnumerator megaPunch(Vector3 mPos, Vector3 tDir, int sLv)
	{
		this.mChar.actionState = "attack";
		this.mChar.actionTime = Time.time;
		this.mChar.myCommand = "megaPunch";
		// The timeout is registered under the skill name with an agility-adjusted 30.
		this.mChar.addTimeOut("megaPunch", this.mChar.agiAdjust(30.0f));

		this.transform.position = mPos;
		this.transform.LookAt(mPos + Math.vFlat(tDir));

		this.PlayAnimation("punch", 0.2f);
		this.animation.wrapMode = WrapMode.ClampForever;
		this.mChar.vMovement = this.transform.forward;
		this.mChar.moveSpeed = 0.0f;

		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		{
			if (this.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == this.mChar.mOriginalLayer - 7))
			{
				if (UnityEngine.Random.Range(0, 2) == 0)
				{
					if (this.megaPunch1Voice == null)
						this.megaPunch1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/megaPunch1", typeof(AudioClip));
					if (this.megaPunch1Voice != null)
						this.audio.PlayOneShot(this.megaPunch1Voice, (this.mChar.isMine ? 1.0f : 0.75f));
					else
						Debug.LogError("Cannot find megaPunch1 voice");
				}
				else
				{
					if (this.megaPunch2Voice == null)
						this.megaPunch2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/megaPunch2", typeof(AudioClip));
					if (this.megaPunch2Voice != null)
						this.audio.PlayOneShot(this.megaPunch2Voice, (this.mChar.isMine ? 1.0f : 0.75f));
					else
						Debug.LogError("Cannot find megaPunch2 voice");
				}
			}
		}

		// There is a 0.2 s windup, then moveSpeed -5 for 0.1 s, then the body stops before the hit
		// check.
		yield return new WaitForSeconds(0.2f);
		if (this.mChar.actionState != "attack" || this.mChar.myCommand != "megaPunch")
			yield break;
		this.mChar.moveSpeed = -5.0f;

		if (this.megaPunchEffect == null)
			this.megaPunchEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/megaPunch", typeof(GameObject));
		if (this.megaPunchEffect != null)
			this.mChar.createEffect(this.megaPunchEffect, this.transform.position, this.transform.rotation);
		else
			Debug.LogError("Cannot find megaPunch");

		yield return new WaitForSeconds(0.1f);
		if (this.mChar.actionState != "attack" || this.mChar.myCommand != "megaPunch")
			yield break;
		this.mChar.moveSpeed = 0.0f;

		int attTarget = 131072 - 256 - (1 << this.gameObject.layer);
		UnityScript.Lang.Array targetAr = null;
		Vector3 endPos = default(Vector3);
		// FloorToInt rounds down, so the damage is half of atk plus the talent-adjusted 10*sLv,
		// rounded down.
		int attPow = Mathf.FloorToInt(0.5f * this.mChar.atk + this.mChar.talAdjust(10 * sLv));
		int attStun = 5;
		// Skill 433 multiplies damage and stun by 1.5 and rounds down, so a stun of 5 becomes 7.
		if (this.mChar.hasSkill(433))
		{
			attPow = Mathf.FloorToInt(1.5f * attPow);
			attStun = Mathf.FloorToInt(1.5f * attStun);
		}

		if (this.mChar.isMine)
		{
			// The rectangle search faces transform.forward, with sizes of 1 and 3 times rangeMod.
			targetAr = Damage.FindRecTarget(this.transform.position, this.transform.forward, 1.0f * this.mChar.rangeMod, 1.0f * this.mChar.rangeMod, 3.0f * this.mChar.rangeMod, 3.0f * this.mChar.rangeMod, attTarget);
			System.Collections.IEnumerator objEnum = UnityRuntimeServices.GetEnumerator(targetAr);
			while (objEnum.MoveNext())
			{
				GameObject hitObj = (GameObject)RuntimeServices.Coerce(objEnum.Current, typeof(GameObject));
				// The knockback vector is doubled, unlike the drill's unit vector.
				if (this.mChar.hit(330 + sLv, hitObj, attPow, attStun, 0, 2.0f * Math.vFlat(hitObj.transform.position - this.transform.position).normalized) != 0)
				{
					endPos = hitObj.collider.ClosestPointOnBounds(this.transform.position + Vector3.up);
					UnityRuntimeServices.Update(objEnum, hitObj);
					RPC_megaPunch_hit(endPos, this.transform.forward, 0);
					if (PhotonClient.IsInitialized())
						ActionEvent("RPC_megaPunch_hit", endPos, this.transform.forward, 0);
					++this.mChar.sp;
				}
			}
		}

		// After 0.3 s of recovery the punch ends only if it is still the current action.
		yield return new WaitForSeconds(0.3f);

		if (this.mChar.actionState == "attack" && this.mChar.myCommand == "megaPunch")
		{
			this.mChar.moveSpeed = 0.0f;
			this.mChar.actionState = "standby";
			this.mChar.actionTime = Time.time;
			this.mChar.myCommand = "none";

			if (!this.mChar.isMine)
			{
				this.mChar.nPosition = this.transform.position;
				this.mChar.oPosition = this.transform.position;
				this.mChar.nDirection = this.transform.forward;
			}
		}
	}	

	/// <summary>
	/// The tID argument is ignored; the call only forwards to megaHammer.
	/// </summary>
	public virtual System.Collections.IEnumerator RPC_megaHammer(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return megaHammer(mPos, tDir, sLv); }

	System.Collections.IEnumerator megaHammer(Vector3 mPos, Vector3 tDir, int sLv)
	{
		this.mChar.actionState = "attack";
		this.mChar.actionTime = Time.time;
		this.mChar.myCommand = "megaHammer";
		this.mChar.addTimeOut("megaHammer", this.mChar.agiAdjust(30.0f));

		this.transform.position = mPos;
		this.transform.LookAt(mPos + Math.vFlat(tDir));

		this.PlayAnimation("hammer", 0.2f);
		this.animation.wrapMode = WrapMode.ClampForever;
		this.mChar.vMovement = this.transform.forward;
		this.mChar.moveSpeed = 0.0f;

		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		{
			if (this.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == this.mChar.mOriginalLayer - 7))
			{
				if (UnityEngine.Random.Range(0, 2) == 0)
				{
					if (this.megaHammer1Voice == null)
						this.megaHammer1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/megaHammer1", typeof(AudioClip));
					if (this.megaHammer1Voice != null)
						this.audio.PlayOneShot(this.megaHammer1Voice, (this.mChar.isMine ? 1.0f : 0.75f));
					else
						Debug.LogError("Cannot find megaHammer1 voice");
				}
				else
				{
					if (this.megaHammer2Voice == null)
						this.megaHammer2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/megaHammer2", typeof(AudioClip));
					if (this.megaHammer2Voice != null)
						this.audio.PlayOneShot(this.megaHammer2Voice, (this.mChar.isMine ? 1.0f : 0.75f));
					else
						Debug.LogError("Cannot find megaHammer2 voice");
				}
			}
		}

		if (this.megaHammerEffect == null)
			this.megaHammerEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/megaHammer", typeof(GameObject));
		if (this.megaHammerEffect != null)
			this.mChar.createEffect(this.megaHammerEffect, this.transform.position, this.transform.rotation);
		else
			Debug.LogError("Cannot find megaHammer effect");

		// The hammer hits after a 0.4 s windup, with no movement phase.
		yield return new WaitForSeconds(0.4f);
		if (this.mChar.actionState != "attack" || this.mChar.myCommand != "megaHammer")
			yield break;

		if (this.gameObject == Game.mPlayer)
		{
			// The shake uses 0.3, a smaller value than the drill's 1.
			Camera.main.SendMessage("AddCamereShake", 0.3f);
		}
		if (this.assembleDustEffect == null)
			this.assembleDustEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/assemble_dust", typeof(GameObject));
		// The dust effect is placed 1.4 units in front of the mole.
		if (this.assembleDustEffect != null)
			Instantiate(this.assembleDustEffect, this.transform.position + 1.4f * this.transform.forward, this.transform.rotation);
		else
			Debug.LogError("Cannot find assemble_dust");

		int attTarget = 131072 - 256 - (1 << this.gameObject.layer);
		UnityScript.Lang.Array targetAr = null;
		Vector3 endPos = default(Vector3);
		// Stun scales with level: sLv 3 gives 30, or 45 with skill 433.
		int attPow = Mathf.FloorToInt(0.5f * this.mChar.atk + this.mChar.talAdjust(12 * sLv));
		int attStun = 10 * sLv;
		if (this.mChar.hasSkill(433))
		{
			attPow = Mathf.FloorToInt(1.5f * attPow);
			attStun = Mathf.FloorToInt(1.5f * attStun);
		}

		if (this.mChar.isMine)
		{
			// This is the same rectangle search as the punch, but the first two sizes are 1.5
			// times rangeMod.
			targetAr = Damage.FindRecTarget(this.transform.position, this.transform.forward, 1.5f * this.mChar.rangeMod, 1.5f * this.mChar.rangeMod, 3.0f * this.mChar.rangeMod, 3.0f * this.mChar.rangeMod, attTarget);
			System.Collections.IEnumerator objEnum = UnityRuntimeServices.GetEnumerator(targetAr);
			while (objEnum.MoveNext())
			{
				GameObject hitObj = (GameObject)RuntimeServices.Coerce(objEnum.Current, typeof(GameObject));
				// The direction is measured from a point one unit in front of the mole, so targets
				// are pushed away from the impact spot. A landed hit only adds sp; no hit effect
				// or ActionEvent follows.
				if (this.mChar.hit(332 + sLv, hitObj, attPow, attStun, 0, Math.vFlat(hitObj.transform.position - this.transform.position - this.transform.forward).normalized) != 0)
					++this.mChar.sp;
			}
		}

		yield return new WaitForSeconds(0.3f);

		// As with the other skills, this resets to standby only if the hammer is still the current
		// action.
		if (this.mChar.actionState == "attack" && this.mChar.myCommand == "megaHammer")
		{
			this.mChar.moveSpeed = 0.0f;
			this.mChar.actionState = "standby";
			this.mChar.actionTime = Time.time;
			this.mChar.myCommand = "none";

			if (!this.mChar.isMine)
			{
				this.mChar.nPosition = this.transform.position;
				this.mChar.oPosition = this.transform.position;
				this.mChar.nDirection = this.transform.forward;
			}
		}
	}
}
