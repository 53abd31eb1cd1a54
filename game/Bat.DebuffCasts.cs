/*
 * Four spell coroutines for the Bat character, each following the same timed sequence. A cast runs
 * only if mChar is already in "attack" with command "cast". It then claims the action by writing
 * its own name into mChar.myCommand, faces the target, plays the cast animation and effect, and
 * may play a voice line. After about 0.4 s, the client that owns the caster adds a status to up to
 * six living targets. Before every later step, each coroutine re-reads actionState and myCommand
 * and stops if another action has replaced them. If it is still current at the end, it returns the
 * character to "standby".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Bat : MonoBehaviour
{
	/// <summary>
	/// Only this spell plays its voice before the cast effect, plays an extra sound for the local
	/// player object, and waits 0.3 s instead of 0.4 s before stopping the drift. Skill 402 adds
	/// one level and a second debuff share, and posts "Demon Bane". Mastery stacking is capped at
	/// level 6.
	/// </summary>
	public virtual IEnumerator phantomBane(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		// The caller must already have put the character into attack/cast. Otherwise the coroutine
		// exits without touching any state.
		if (mChar.actionState != "attack" || mChar.myCommand != "cast")
		{
			yield break;
		}
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		// Writing the spell's own name here is what the later checks compare against. Any other
		// action that overwrites myCommand makes those checks fail and ends this coroutine early.
		mChar.myCommand = "phantomBane";
		PlayAnimation("cast3", 0.2f);
		animation.wrapMode = WrapMode.Once;
		myTransform.position = mPos;
		myTransform.LookAt(mPos + Math.vFlat(tDir));
		mChar.vMovement = myTransform.forward;
		// This speed stays in effect until the cast sets moveSpeed back to 0 further down.
		mChar.moveSpeed = -0.5f;
		// A missing "pvoice" preference reads as 1, so voices are on by default.
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		{
			// Voices are heard for the owner's own character and, when mGameType is above 4, for a
			// character on the local team. For example, an original layer of 8 matches mTeam 1.
			if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
			{
				// Integer Random.Range excludes its upper bound, so this returns 0 or 1 and each
				// voice line plays about half the time.
				if (UnityEngine.Random.Range(0, 2) == 0)
				{
					// Clips are loaded on first use and cached in the field. If a load fails, the
					// field stays null, an error is logged, nothing plays, and the load is tried
					// again on the next cast.
					if (!(bool)phantomBaneVoice1)
					{
						phantomBaneVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/phantomBane1", typeof(AudioClip));
					}
					if ((bool)phantomBaneVoice1)
					{
						// Full volume for the owner's character, 0.75 for a teammate's.
						this.audio.PlayOneShot(phantomBaneVoice1, (!mChar.isMine) ? 0.75f : 1f);
					}
					else
					{
						Debug.LogError("Cannot find phantomBane1 voice");
					}
				}
				else
				{
					if (!(bool)phantomBaneVoice2)
					{
						phantomBaneVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/phantomBane2", typeof(AudioClip));
					}
					if ((bool)phantomBaneVoice2)
					{
						this.audio.PlayOneShot(phantomBaneVoice2, (!mChar.isMine) ? 0.75f : 1f);
					}
					else
					{
						Debug.LogError("Cannot find phantomBane2 voice");
					}
				}
			}
		}
		UnityEngine.Object.Instantiate(castEffect, myTransform.position + myTransform.TransformDirection(0f, 1.3f, 1f), myTransform.rotation);
		yield return new WaitForSeconds(0.4f);

		// Re-checked after the wait because the character may have been interrupted while the
		// coroutine was suspended.
		if (mChar.actionState != "attack" || mChar.myCommand != "phantomBane")
		{
			yield break;
		}
		// Played only when this Bat is the local player's own object, not for other characters.
		if ((bool)Game.mPlayer && gameObject == Game.mPlayer)
		{
			if (!(bool)phantomBaneSound)
			{
				phantomBaneSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Sounds/phantomBane", typeof(AudioClip));
			}
			if ((bool)phantomBaneSound)
			{
				this.audio.PlayOneShot(phantomBaneSound);
			}
			else
			{
				Debug.LogError("Cannot find phantomBane sound");
			}
		}
		// Only the owning client runs target selection and calls RPC_AddStatus. Every other client
		// only plays the presentation.
		if (mChar.isMine)
		{
			GameObject mPlayer0 = (GameObject)PhotonClient.ActorNrList[tID];
			if ((bool)mPlayer0)
			{
				UnityScript.Lang.Array targets = null;
				// 130816 sets bits 8 through 16. Subtracting the caster's layer bit removes its
				// own layer, which requires that layer to lie in that range. For layer 9: 130816 −
				// 512 = 130304.
				int layerMask = 130816 - (1 << this.gameObject.layer);
				int nTarget = 0;
				int specMastery = this.getShadowMasteryLv();
				int massCast = mChar.getStatusLv("massCast");
				// Without massCast, only the chosen target is affected. With it,
				// Damage.FindAreaTarget collects targets around the chosen target's position.
				if (massCast == 0)
				{
					targets = new UnityScript.Lang.Array(new object[] { mPlayer0 });
				}
				else
				{
					targets = Damage.FindAreaTarget(mPlayer0.transform.position, 18f, 12f, layerMask);
				}
				foreach (GameObject target in targets)
				{
					CharacterControl tChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					// Targets without a CharacterControl, or with hp at 0 or below, are skipped
					// and do not count toward the limit of six.
					if ((bool)tChar && tChar.hp > 0 && nTarget < 6)
					{
						nTarget++;
						// A target carrying "shame" receives one extra level.
						int newLv = sLv + ((!tChar.hasStatus("shame")) ? 0 : 1);
						int newDebuff = Damage.getDebuff(12f, mChar.cha, tChar.cha);
						if (mChar.hasSkill(402))
						{
							newLv++;
							newDebuff += Damage.getDebuff(6f, mChar.cha, tChar.cha);
							Camera.main.SendMessage("newGameMessage", "Demon Bane");
						}
						// With mastery, a cast that would not raise the existing level stacks on
						// top of it instead. Example: sLv 2, existing level 3, mastery 1 gives 2 ≤
						// 3, so Clamp(4, 2, 6) = 4. An existing level of 6 stays at 6.
						if (specMastery > 0)
						{
							int oldLv = tChar.getStatusLv("phantomBane");
							if (newLv <= oldLv)
							{
								newLv = Mathf.Clamp(oldLv + specMastery, sLv, 6);
							}
						}
						// The caster's ActorNr is passed along with the level and debuff value.
						tChar.RPC_AddStatus("phantomBane", newLv, newDebuff, 0, mChar.ActorNr);
					}
				}
			}
		}
		yield return new WaitForSeconds(0.3f);

		if (mChar.actionState != "attack" || mChar.myCommand != "phantomBane")
		{
			yield break;
		}
		mChar.moveSpeed = 0f;
		yield return new WaitForSeconds(0.4f);

		// Standby is restored only if this spell still owns the action. Otherwise the state
		// belongs to whatever replaced it and is left alone. nPosition is synced to where the cast
		// ended.
		if (mChar.actionState == "attack" && mChar.myCommand == "phantomBane")
		{
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			mChar.nPosition = myTransform.position;
			yield return null;
		}
	}
	
	/// <summary>
	/// Differs from phantomBane in these ways: the cast effect spawns before the voice, there is no
	/// extra sound, and each later wait is 0.4 s. Skill 422 adds one level, the debuff base is 6,
	/// and mastery stacking is capped at level 4.
	/// </summary>
	public virtual IEnumerator dissolute(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		if (mChar.actionState != "attack" || mChar.myCommand != "cast")
		{
			yield break;
		}
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "dissolute";
		PlayAnimation("cast3", 0.2f);
		animation.wrapMode = WrapMode.Once;
		myTransform.position = mPos;
		myTransform.LookAt(mPos + Math.vFlat(tDir));
		mChar.vMovement = myTransform.forward;
		mChar.moveSpeed = -0.5f;
		UnityEngine.Object.Instantiate(castEffect, myTransform.position + myTransform.TransformDirection(0f, 1.3f, 1f), myTransform.rotation);
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		{
			if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
			{
				if (UnityEngine.Random.Range(0, 2) == 0)
				{
					if (!(bool)dissoluteVoice1)
					{
						dissoluteVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/dissolute1", typeof(AudioClip));
					}
					if ((bool)dissoluteVoice1)
					{
						this.audio.PlayOneShot(dissoluteVoice1, (!mChar.isMine) ? 0.75f : 1f);
					}
					else
					{
						Debug.LogError("Cannot find dissolute1 voice");
					}
				}
				else
				{
					if (!(bool)dissoluteVoice2)
					{
						dissoluteVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/dissolute2", typeof(AudioClip));
					}
					if ((bool)dissoluteVoice2)
					{
						this.audio.PlayOneShot(dissoluteVoice2, (!mChar.isMine) ? 0.75f : 1f);
					}
					else
					{
						Debug.LogError("Cannot find dissolute2 voice");
					}
				}
			}
		}
		yield return new WaitForSeconds(0.4f);

		// Stops if another action replaced "dissolute" during the wait.
		if (mChar.actionState != "attack" || mChar.myCommand != "dissolute")
		{
			yield break;
		}
		// Only the owner applies the status. The layer mask, massCast choice and six-target limit
		// match phantomBane.
		if (mChar.isMine)
		{
			GameObject mPlayer0 = (GameObject)PhotonClient.ActorNrList[tID];
			if ((bool)mPlayer0)
			{
				UnityScript.Lang.Array targets = null;
				int layerMask = 130816 - (1 << this.gameObject.layer);
				int nTarget = 0;
				int specMastery = this.getShadowMasteryLv();
				int massCast = mChar.getStatusLv("massCast");
				if (massCast == 0)
				{
					targets = new UnityScript.Lang.Array(new object[] { mPlayer0 });
				}
				else
				{
					targets = Damage.FindAreaTarget(mPlayer0.transform.position, 18f, 12f, layerMask);
				}
				foreach (GameObject target in targets)
				{
					CharacterControl tChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					if ((bool)tChar && tChar.hp > 0 && nTarget < 6)
					{
						nTarget++;
						// Levels add up. For example, sLv 1 with skill 422 against a shamed target
						// gives 3.
						int newLv = sLv + ((!mChar.hasSkill(422)) ? 0 : 1) + ((!tChar.hasStatus("shame")) ? 0 : 1);
						int newDebuff = Damage.getDebuff(6f, mChar.cha, tChar.cha);
						if (specMastery > 0)
						{
							int oldLv = tChar.getStatusLv("dissolute");
							if (newLv <= oldLv)
							{
								// Capped at 4. Example: sLv 1, existing 4, mastery 2 gives
								// Clamp(6, 1, 4) = 4.
								newLv = Mathf.Clamp(oldLv + specMastery, sLv, 4);
							}
						}
						tChar.RPC_AddStatus("dissolute", newLv, newDebuff, 0, mChar.ActorNr);
					}
				}
			}
		}
		yield return new WaitForSeconds(0.4f);

		if (mChar.actionState != "attack" || mChar.myCommand != "dissolute")
		{
			yield break;
		}
		mChar.moveSpeed = 0f;
		yield return new WaitForSeconds(0.4f);

		// Standby is restored only if "dissolute" is still the current command.
		if (mChar.actionState == "attack" && mChar.myCommand == "dissolute")
		{
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			mChar.nPosition = myTransform.position;
			yield return null;
		}
	}
	
	/// <summary>
	/// Same sequence as dissolute with a debuff base of 15. Mastery stacking here is capped at sLv
	/// + mastery rather than a fixed level.
	/// </summary>
	public virtual IEnumerator corruption(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		if (mChar.actionState != "attack" || mChar.myCommand != "cast")
		{
			yield break;
		}
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "corruption";
		PlayAnimation("cast3", 0.2f);
		animation.wrapMode = WrapMode.Once;
		myTransform.position = mPos;
		myTransform.LookAt(mPos + Math.vFlat(tDir));
		mChar.vMovement = myTransform.forward;
		mChar.moveSpeed = -0.5f;
		UnityEngine.Object.Instantiate(castEffect, myTransform.position + myTransform.TransformDirection(0f, 1.3f, 1f), myTransform.rotation);
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		{
			if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
			{
				if (UnityEngine.Random.Range(0, 2) == 0)
				{
					if (!(bool)corruptionVoice1)
					{
						corruptionVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/corruption1", typeof(AudioClip));
					}
					if ((bool)corruptionVoice1)
					{
						this.audio.PlayOneShot(corruptionVoice1, (!mChar.isMine) ? 0.75f : 1f);
					}
					else
					{
						Debug.LogError("Cannot find corruption1 voice");
					}
				}
				else
				{
					if (!(bool)corruptionVoice2)
					{
						corruptionVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/corruption2", typeof(AudioClip));
					}
					if ((bool)corruptionVoice2)
					{
						this.audio.PlayOneShot(corruptionVoice2, (!mChar.isMine) ? 0.75f : 1f);
					}
					else
					{
						Debug.LogError("Cannot find corruption2 voice");
					}
				}
			}
		}
		yield return new WaitForSeconds(0.4f);

		if (mChar.actionState != "attack" || mChar.myCommand != "corruption")
		{
			yield break;
		}
		// Unlike the first two spells, the target lookup runs on every client, and ownership is
		// tested only afterwards.
		GameObject mPlayer0 = (GameObject)PhotonClient.ActorNrList[tID];
		if ((bool)mPlayer0 && mChar.isMine)
		{
			UnityScript.Lang.Array targets = null;
			int layerMask = 130816 - (1 << this.gameObject.layer);
			int nTarget = 0;
			int specMastery = this.getShadowMasteryLv();
			int massCast = mChar.getStatusLv("massCast");
			if (massCast == 0)
			{
				targets = new UnityScript.Lang.Array(new object[] { mPlayer0 });
			}
			else
			{
				targets = Damage.FindAreaTarget(mPlayer0.transform.position, 18f, 12f, layerMask);
			}
			foreach (GameObject target in targets)
			{
				CharacterControl tChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
				if ((bool)tChar && tChar.hp > 0 && nTarget < 6)
				{
					nTarget++;
					// "shame" on the target adds one level, as in the other spells.
					int newLv = sLv + ((!tChar.hasStatus("shame")) ? 0 : 1);
					int newDebuff = Damage.getDebuff(15f, mChar.cha, tChar.cha);
					if (specMastery > 0)
					{
						int oldLv = tChar.getStatusLv("corruption");
						if (newLv <= oldLv)
						{
							// Example: sLv 2, existing 3, mastery 1 gives 2 ≤ 3, so Clamp(4, 2, 3)
							// = 3. One cast can raise a target by at most the mastery level above
							// the base level.
							newLv = Mathf.Clamp(oldLv + specMastery, sLv, sLv + specMastery);
						}
					}
					tChar.RPC_AddStatus("corruption", newLv, newDebuff, 0, mChar.ActorNr);
				}
			}
		}
		yield return new WaitForSeconds(0.4f);

		if (mChar.actionState != "attack" || mChar.myCommand != "corruption")
		{
			yield break;
		}
		mChar.moveSpeed = 0f;
		yield return new WaitForSeconds(0.4f);

		// Returns to standby only if "corruption" still owns the action.
		if (mChar.actionState == "attack" && mChar.myCommand == "corruption")
		{
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			mChar.nPosition = myTransform.position;
			yield return null;
		}
	}
	
	/// <summary>
	/// Same flow and clamp as corruption. Skill 432 adds one level, and the debuff base is 15.
	/// </summary>
	public virtual IEnumerator curse(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		if (mChar.actionState != "attack" || mChar.myCommand != "cast")
		{
			yield break;
		}
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "curse";
		PlayAnimation("cast3", 0.2f);
		animation.wrapMode = WrapMode.Once;
		myTransform.position = mPos;
		myTransform.LookAt(mPos + Math.vFlat(tDir));
		mChar.vMovement = myTransform.forward;
		mChar.moveSpeed = -0.5f;
		UnityEngine.Object.Instantiate(castEffect, myTransform.position + myTransform.TransformDirection(0f, 1.3f, 1f), myTransform.rotation);
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		{
			if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
			{
				if (UnityEngine.Random.Range(0, 2) == 0)
				{
					if (!(bool)curseVoice1)
					{
						curseVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/curse1", typeof(AudioClip));
					}
					if ((bool)curseVoice1)
					{
						this.audio.PlayOneShot(curseVoice1, (!mChar.isMine) ? 0.75f : 1f);
					}
					else
					{
						Debug.LogError("Cannot find curse1 voice");
					}
				}
				else
				{
					if (!(bool)curseVoice2)
					{
						curseVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/curse2", typeof(AudioClip));
					}
					if ((bool)curseVoice2)
					{
						this.audio.PlayOneShot(curseVoice2, (!mChar.isMine) ? 0.75f : 1f);
					}
					else
					{
						Debug.LogError("Cannot find curse2 voice");
					}
				}
			}
		}
		yield return new WaitForSeconds(0.4f);

		if (mChar.actionState != "attack" || mChar.myCommand != "curse")
		{
			yield break;
		}
		// The lookup happens for every client. Status application below still requires ownership.
		GameObject mPlayer0 = (GameObject)PhotonClient.ActorNrList[tID];
		if ((bool)mPlayer0 && mChar.isMine)
		{
			UnityScript.Lang.Array targets = null;
			int layerMask = 130816 - (1 << this.gameObject.layer);
			int nTarget = 0;
			int specMastery = this.getShadowMasteryLv();
			int massCast = mChar.getStatusLv("massCast");
			if (massCast == 0)
			{
				targets = new UnityScript.Lang.Array(new object[] { mPlayer0 });
			}
			else
			{
				targets = Damage.FindAreaTarget(mPlayer0.transform.position, 18f, 12f, layerMask);
			}
			foreach (GameObject target in targets)
			{
				CharacterControl tChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
				if ((bool)tChar && tChar.hp > 0 && nTarget < 6)
				{
					nTarget++;
					// Example: sLv 2 against a shamed target with skill 432 gives level 4 before
					// any mastery adjustment.
					int newLv = sLv + ((!tChar.hasStatus("shame")) ? 0 : 1) + ((!mChar.hasSkill(432)) ? 0 : 1);
					int newDebuff = Damage.getDebuff(15f, mChar.cha, tChar.cha);
					if (specMastery > 0)
					{
						int oldLv = tChar.getStatusLv("curse");
						if (newLv <= oldLv)
						{
							// Mastery only applies when the computed level does not exceed the
							// existing one. The result then stays between sLv and sLv + mastery.
							newLv = Mathf.Clamp(oldLv + specMastery, sLv, sLv + specMastery);
						}
					}
					tChar.RPC_AddStatus("curse", newLv, newDebuff, 0, mChar.ActorNr);
				}
			}
		}
		yield return new WaitForSeconds(0.4f);

		if (mChar.actionState != "attack" || mChar.myCommand != "curse")
		{
			yield break;
		}
		mChar.moveSpeed = 0f;
		yield return new WaitForSeconds(0.4f);

		// Restores standby and syncs nPosition only if "curse" is still the current command.
		if (mChar.actionState == "attack" && mChar.myCommand == "curse")
		{
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			mChar.nPosition = myTransform.position;
			yield return null;
		}
	}
}
