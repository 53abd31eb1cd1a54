/*
 * Coroutines for the Sheep hero's support spells: heal, bless, all-heal, pacify and sleep. Each
 * one starts only when the character is in the "attack" state with the "cast" command, and it then
 * takes over the action by writing its own command name. It plays the cast animation, a random
 * voice line and effects, and applies gameplay results through RPC calls on the target's
 * CharacterControl. Voice clips and effect prefabs are loaded with Resources.Load the first time
 * they are needed and cached in fields that every routine shares. After a 0.5 second wait, each
 * routine returns the character to standby only if its own command is still the active one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
using Boo.Lang.Runtime;

#pragma warning disable 1591

public partial class Sheep : MonoBehaviour {
	/// <summary>
	/// Heals the character whose actor number is tID; tID of 0 means there is no target. Effects
	/// play on every client, but heal amounts are computed and sent only from the owning client.
	/// </summary>
	public virtual IEnumerator heal_CO( int tID, int sLv  ) {
		// If the character is not in the attack state with the cast command, the coroutine ends
		// without yielding and nothing happens.
		if (((mChar.actionState == "attack") && (mChar.myCommand == "cast")))		{
			mChar.actionState = "attack";
			mChar.actionTime = Time.time;
			// Writing "heal" here marks this routine as the owner of the action, and the check
			// after the wait depends on it.
			mChar.myCommand = "heal";
			PlayAnimation("cast3", 0.2f);
			animation.wrapMode = WrapMode.Once;
			// getFreeCast runs only for the local owner, so it is not repeated on remote copies of
			// this character.
			if (mChar.isMine)
				{
					getFreeCast("heal", sLv);
				}
			if (castEffect1)
				{
					mChar.createEffect(castEffect1, transform.position, transform.rotation * Quaternion.Euler(270f, 90f, 0f));
				}
			// The preference defaults to 1, so voices play unless "pvoice" has been set to 0.
			if (PlayerPrefs.GetInt("pvoice", 1) != 0)
				{
					// The voice is heard by the owner, or, when Game.mGameType is above 4, by a
					// player whose Game.mTeam equals the caster's original layer minus 7.
					// Listeners other than the owner hear it at 0.75 volume.
					if ((mChar.isMine)			|| ((Game.mGameType > 4				&& (Game.mTeam == (mChar.mOriginalLayer - 7)))))
						{
							// The integer Random.Range excludes its maximum, so it returns 0 or 1
							// and each of the two clips has an even chance.
							if (UnityEngine.Random.Range(0, 2) == 0)
								{
									// The clip is cached in a field after the first load; if the
									// load fails, the error is logged again on every later cast.
									if (!heal1Voice)
										heal1Voice = (UnityEngine.AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/heal1", typeof(AudioClip));
									if (heal1Voice)
										audio.PlayOneShot(heal1Voice, (!mChar.isMine) ? 0.75f : 1.0f);
									else Debug.LogError("Cannot find heal1 voice");
								}
							else
								{
									if (!heal2Voice)
										heal2Voice = (UnityEngine.AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/heal2", typeof(AudioClip));
									if (heal2Voice)
										audio.PlayOneShot(heal2Voice, (!mChar.isMine) ? 0.75f : 1.0f);
									else Debug.LogError("Cannot find heal2 voice");
								}
						}
				}
				GameObject tObj = null;
				CharacterControl tCtrl = null;
				if (tID != 0)
				{
					// This looks up the target's GameObject in the actor-number table; if the
					// lookup gives nothing, both the visuals and the heal below are skipped.
					tObj = (GameObject)PhotonClient.ActorNrList[tID];
				}
			if (tObj)
				{
					tCtrl = (CharacterControl)tObj.GetComponent(typeof(CharacterControl));
				}
			if (tCtrl)
				{
					// Skill 402 replaces the single-target effect with the radiant effect and adds
					// the area splash further down.
					if (mChar.hasSkill(402))
						{
							if (!radiantHealEffect)
								radiantHealEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/radiantHeal", typeof(GameObject));
							
							if (radiantHealEffect)
							{
								tCtrl.createEffect(radiantHealEffect, ((Component)(tCtrl)).transform.position, Quaternion.identity);
							}	
							else Debug.LogError("Cannot find radiantHeal Effect");
						}
					
					else
						{
							if (!healEffect)
								healEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/heal", typeof(GameObject));
									
							if (healEffect)
							{
								tCtrl.createEffect(healEffect, ((Component)(tCtrl)).transform.position, Quaternion.identity);
							}	
							else Debug.LogError("Cannot find heal Effect");
						}
					
					if (mChar.isMine)
						{
							int tBenedictionLv = getBenedictionLv();
							// Example: with sLv 2 and a benediction level of 1, the base is (1 +
							// 0.15) * (10 + 30) = 46. That value goes to talAdjust, and its result
							// becomes tCure.
							int tCure = mChar.talAdjust((int)(((1f + (0.15f * tBenedictionLv)) * (10 + (sLv * 15)))));
							// The plague value is negative or zero. With tCure 46 and a harmonic
							// diffuse level of 1, 0.15 * 46 = 6.9, which rounds up to 7, giving
							// -7. A level of 0 gives 0.
							int tPlague = -1 * Mathf.CeilToInt((0.15f * tCure * getHarmonicDiffuseLv()));
							tCtrl.RPC_AddHeal(1, tCure, 0, 0, 0, tPlague, mChar.ActorNr);
							if (mChar.hasSkill(402))
								{
									// The mask holds only the caster's own layer, so the area
									// search finds characters on that layer.
									int tLayer = (1 << gameObject.layer);
									UnityScript.Lang.Array tTargetArray = Damage.FindAreaTarget(tObj.transform.position, 8f, 3f, tLayer);
									foreach (GameObject tGObj3 in tTargetArray)
										{
											// The main target was already healed in full and is
											// skipped. Each other target gets 40% rounded up, so a
											// tCure of 46 gives 19. tPlague is already an int, so
											// CeilToInt leaves it as it is.
											if (tGObj3 != tObj)
												{
													CharacterControl tCtrl2 = (CharacterControl)tGObj3.GetComponent(typeof(CharacterControl));
													tCtrl2.RPC_AddHeal(1, Mathf.CeilToInt((0.4f * tCure)), 0, 0, 0, Mathf.CeilToInt((float)tPlague), mChar.ActorNr);
												}
										}
								}
						}
				}
			// After the wait, the state returns to standby only if no other action has replaced
			// "heal"; otherwise the newer action keeps control.
			yield return new WaitForSeconds(0.5f);
			if (((mChar.actionState == "attack") && (mChar.myCommand == "heal")))
			{
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				// This syncs nPosition to where the character now stands when it goes back to
				// standby.
				mChar.nPosition = transform.position;
				yield return null;
			}
		}
	}

	/// <summary>
	/// Grants the "bless" status to a target. The caster first snaps to mPos and turns to face the
	/// direction Math.vFlat gives for tDir.
	/// </summary>
	public virtual IEnumerator bless_CO( Vector3 mPos, Vector3 tDir, int tID, int sLv  ) {
		if (((mChar.actionState == "attack") && (mChar.myCommand == "cast")))
		{
			mChar.actionState = "attack";
			mChar.actionTime = Time.time;
			mChar.myCommand = "bless";
			transform.position = mPos;
			transform.LookAt((mPos + Math.vFlat(tDir)));
			PlayAnimation("cast3", 0.2f);
			animation.wrapMode = WrapMode.Once;
			if (PlayerPrefs.GetInt("pvoice", 1) != 0)
				{
					if ((mChar.isMine)			|| ((Game.mGameType > 4				&& (Game.mTeam == (mChar.mOriginalLayer - 7)))))
						{
							if (UnityEngine.Random.Range(0, 2) == 0)
								{
									if (!bless1Voice)
										bless1Voice = (UnityEngine.AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/bless1", typeof(AudioClip));
									if (bless1Voice)
										audio.PlayOneShot(bless1Voice, (!mChar.isMine) ? 0.75f : 1.0f);
									else Debug.LogError("Cannot find bless1 voice");
								}
							else
								{
									if (!bless2Voice)
										bless2Voice = (UnityEngine.AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/bless2", typeof(AudioClip));
									if (bless2Voice)
										audio.PlayOneShot(bless2Voice, (!mChar.isMine) ? 0.75f : 1.0f);
									else Debug.LogError("Cannot find bless2 voice");
								}
						}
				}
			if (castEffect1)
				{
					mChar.createEffect(castEffect1, transform.position, transform.rotation * Quaternion.Euler(270f, 90f, 0f));
				}
			// Unlike heal, bless looks up its target only on the owning client and plays no effect
			// on the target.
			if (mChar.isMine)
				{
					getFreeCast("bless", sLv);
					GameObject tObj = null;
					CharacterControl tCtrl = null;
					if (tID != 0)
						{
							tObj = (GameObject)PhotonClient.ActorNrList[tID];
					
						}
					if (tObj)
						{
							tCtrl = (CharacterControl)tObj.GetComponent(typeof(CharacterControl));
						}
					if (tCtrl)
						{
							// The status level is sLv, plus 1 with skill 412, so sLv 3 gives 4.
							// The third argument is the result of chaAdjust(30).
							tCtrl.RPC_AddStatus("bless", (sLv + ((!mChar.hasSkill(412))
								? 0
								: 1)), mChar.chaAdjust(30), 0, mChar.ActorNr);
						}
				}
			yield return new WaitForSeconds(0.5f);
			if (((mChar.actionState == "attack") && (mChar.myCommand == "bless")))
			{
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				mChar.nPosition = transform.position;
				yield return null;
			}
		}
	}

	/// <summary>
	/// Heals every child of the caster's parent transform that is tagged "Player", which can
	/// include the caster's own object. Effects play on every client, and heals are sent only by
	/// the owner.
	/// </summary>
	public virtual IEnumerator allHeal_CO( int sLv  ) {
		if (((mChar.actionState == "attack") && (mChar.myCommand == "cast")))
		{
			mChar.actionState = "attack";
			mChar.actionTime = Time.time;
			mChar.myCommand = "allHeal";
			PlayAnimation("cast3", 0.2f);
			animation.wrapMode = WrapMode.Once;
			if (mChar.isMine)
				{
					getFreeCast("allHeal", sLv);
				}
			if (castEffect1)
				{
					mChar.createEffect(castEffect1, transform.position, transform.rotation * Quaternion.Euler(270f, 90f, 0f));
				}
			if (PlayerPrefs.GetInt("pvoice", 1) != 0)
				{
					if ((mChar.isMine)				|| ((Game.mGameType > 4					&& (Game.mTeam == (mChar.mOriginalLayer - 7)))))
						{
							if (UnityEngine.Random.Range(0, 2) == 0)
								{
									if (!allHeal1Voice)
										allHeal1Voice = (UnityEngine.AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/allHeal1", typeof(AudioClip));
									if (allHeal1Voice)
										audio.PlayOneShot(allHeal1Voice, (!mChar.isMine) ? 0.75f : 1.0f);
									else Debug.LogError("Cannot find allHeal1 voice");
								}
							else
								{
									if (!allHeal2Voice)
										allHeal2Voice = (UnityEngine.AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/allHeal2", typeof(AudioClip));
									if (allHeal2Voice)
										audio.PlayOneShot(allHeal2Voice, (!mChar.isMine) ? 0.75f : 1.0f);
									else Debug.LogError("Cannot find allHeal2 voice");
								}
						}
				}
				// The loop walks the direct children of the parent transform, not a search by
				// distance.
				Transform tParent = ((Component)(this)).gameObject.transform.parent;
				foreach (Transform tAlly in tParent)
				{
					if ((((Component)(tAlly)).tag == "Player"))
						{
							CharacterControl tCtrl = (CharacterControl)((Component)(tAlly)).GetComponent(typeof(CharacterControl));
							if (tCtrl)
							{
								if (!healEffect)
									healEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/heal", typeof(GameObject));
								
								if (healEffect)
								{
									tCtrl.createEffect(healEffect, ((Component)(tCtrl)).transform.position, Quaternion.identity);
								}
								else Debug.LogError("Cannot find heal Effect");
									
								if (mChar.isMine)
								{
									int tBenedictionLv = getBenedictionLv();
									// This uses the same cure formula as heal_CO. The fifth
									// argument is 10 * sLv with skill 422, so sLv 3 gives 30, and
									// 0 without the skill.
									int tCure = mChar.talAdjust((int)(((1f + (0.15f * tBenedictionLv)) * (10 + (sLv * 15)))));
									tCtrl.RPC_AddHeal(1, tCure, 0, 0, ((!mChar.hasSkill(422))
										? 0
										: (10 * sLv)), 0, mChar.ActorNr);
								}
							}
						}
				}
			yield return new WaitForSeconds(0.5f);
			if (((mChar.actionState == "attack") && (mChar.myCommand == "allHeal")))
			{
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				mChar.nPosition = transform.position;
				yield return null;
			}
		}
	}

	/// <summary>
	/// Lowers the hate that nearby characters hold toward the target actor. The caster snaps to
	/// mPos and faces the direction derived from tDir, as in bless.
	/// </summary>
	public virtual IEnumerator pacify_CO( Vector3 mPos, Vector3 tDir, int tID, int sLv  ) {
		if (((mChar.actionState == "attack") && (mChar.myCommand == "cast")))
		{
			mChar.actionState = "attack";
			mChar.actionTime = Time.time;
			mChar.myCommand = "pacify";
			transform.position = mPos;
			transform.LookAt((mPos + Math.vFlat(tDir)));
			PlayAnimation("cast3", 0.2f);
			animation.wrapMode = WrapMode.Once;
			if (PlayerPrefs.GetInt("pvoice", 1) != 0)
				{
					if ((mChar.isMine)				|| ((Game.mGameType > 4					&& (Game.mTeam == (mChar.mOriginalLayer - 7)))))
						{
							if (UnityEngine.Random.Range(0, 2) == 0)
								{
									if (!pacify1Voice)
										pacify1Voice = (UnityEngine.AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/pacify1", typeof(AudioClip));
									if (pacify1Voice)
										audio.PlayOneShot(pacify1Voice, (!mChar.isMine) ? 0.75f : 1.0f);
									else Debug.LogError("Cannot find pacify1 voice");
								}
							else
								{
									if (!pacify2Voice)
										pacify2Voice = (UnityEngine.AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/pacify2", typeof(AudioClip));
									if (pacify2Voice)
										audio.PlayOneShot(pacify2Voice, (!mChar.isMine) ? 0.75f : 1.0f);
									else Debug.LogError("Cannot find pacify2 voice");
								}
						}
				}
			if (mChar.isMine)
				{
					getFreeCast("pacify", sLv);
				}
			if (castEffect1)
				{
					mChar.createEffect(castEffect1, transform.position, transform.rotation * Quaternion.Euler(270f, 90f, 0f));
				}
			GameObject tObj = null;
			CharacterControl tCtrl = null;
			if (tID != 0)
			{
				tObj = (GameObject)PhotonClient.ActorNrList[tID];
			}
			if (tObj)
				{
					tCtrl = (CharacterControl)tObj.GetComponent(typeof(CharacterControl));
				}
			if (tCtrl)
				{
					if (!pacifyEffect)
						pacifyEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/pacify", typeof(GameObject));
					
					if (pacifyEffect)
					{
						tCtrl.createEffect(pacifyEffect, ((Component)(tCtrl)).transform.position, Quaternion.identity);
					}
					else Debug.LogError("Cannot find pacify Effect");
						
					// This is a fixed layer mask passed to the area search, in place of the
					// caster's own layer that heal uses.
					int tLayer = 130816;
					UnityScript.Lang.Array tTargetArray = Damage.FindAreaTarget(tObj.transform.position, 40f, 6f, tLayer);
					foreach (GameObject tGObj1 in tTargetArray)
						{
							CharacterControl tCtrl2 = (CharacterControl)tGObj1.GetComponent(typeof(CharacterControl));
							// For each hate entry pointing at the target, the amount passed is
							// floor((0.15 * sLv + 0.05) * (hate - Time.time)). For example, with
							// sLv 2 and 20 seconds left, 0.35 * 20 gives 7. This block has no
							// isMine check, so it runs on every client.
							foreach (hateClass tHate in tCtrl2.mHateList)
								{
									if ((tHate.ID == tCtrl.ActorNr))
									{
										tCtrl2.clearHate(tCtrl.ActorNr, Mathf.FloorToInt((((0.15f * sLv) + 0.05f) * (tHate.hate - Time.time))));
									}
								}
						}
					}
				yield return new WaitForSeconds(0.5f);
			if (((mChar.actionState == "attack") && (mChar.myCommand == "pacify")))
			{
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				mChar.nPosition = transform.position;
				yield return null;
			}
		}
	}

	/// <summary>
	/// Puts the target to sleep. The caster snaps to mPos and faces the direction derived from
	/// tDir; the effect plays everywhere, and only the owner sends the status.
	/// </summary>
	public virtual IEnumerator sleep_CO( Vector3 mPos, Vector3 tDir, int tID, int sLv  ) {
		if (((mChar.actionState == "attack") && (mChar.myCommand == "cast")))
		{
			mChar.actionState = "attack";
			mChar.actionTime = Time.time;
			mChar.myCommand = "sleep";
			transform.position = mPos;
			transform.LookAt((mPos + Math.vFlat(tDir)));
			PlayAnimation("cast3", 0.2f);
			animation.wrapMode = WrapMode.Once;
			if (PlayerPrefs.GetInt("pvoice", 1) != 0)
				{
					if ((mChar.isMine)				|| ((Game.mGameType > 4					&& (Game.mTeam == (mChar.mOriginalLayer - 7)))))
						{
							if (UnityEngine.Random.Range(0, 2) == 0)
								{
									if (!sleep1Voice)
										sleep1Voice = (UnityEngine.AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/sleep1", typeof(AudioClip));
									if (sleep1Voice)
										audio.PlayOneShot(sleep1Voice, (!mChar.isMine) ? 0.75f : 1.0f);
									else Debug.LogError("Cannot find sleep1 voice");
								}
							else
								{
									if (!sleep2Voice)
										sleep2Voice = (UnityEngine.AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/sleep2", typeof(AudioClip));
									if (sleep2Voice)
										audio.PlayOneShot(sleep2Voice, (!mChar.isMine) ? 0.75f : 1.0f);
									else Debug.LogError("Cannot find sleep2 voice");
								}
						}
				}
			if (mChar.isMine)
				{
					getFreeCast("sleep", sLv);
				}
			if (castEffect1)
				{
					mChar.createEffect(castEffect1, transform.position, transform.rotation * Quaternion.Euler(270f, 90f, 0f));
				}
			GameObject tObj = null;
			CharacterControl tCtrl = null;
			if (tID != 0)
			{
				tObj = (GameObject)PhotonClient.ActorNrList[tID];
			}
			if (tObj)
				{
					tCtrl = (CharacterControl)tObj.GetComponent(typeof(CharacterControl));
				}
			if (tCtrl)
				{
					if (!sleepEffect)
						sleepEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/sleep", typeof(GameObject));
					
					if (sleepEffect)
					{
						// The effect is placed at the center of the target's collider bounds, not
						// at its transform position.
						tCtrl.createEffect(sleepEffect, tObj.collider.bounds.center, Quaternion.identity);
					}
					else Debug.LogError("Cannot find sleep Effect");
							
				if (mChar.isMine)
						{
							// The first argument grows by 3 per level, so sLv 2 gives 9. It is
							// passed to Damage.getDebuff together with the caster's and the
							// target's cha, and the result becomes the third argument of
							// RPC_AddStatus.
							int tCha = Damage.getDebuff((3 + (sLv * 3)), mChar.cha, tCtrl.cha);
							tCtrl.RPC_AddStatus("sleep", sLv, tCha, 0, mChar.ActorNr);
						}
				}
			yield return new WaitForSeconds(0.5f);
			if (((mChar.actionState == "attack") && (mChar.myCommand == "sleep")))
			{
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				mChar.nPosition = transform.position;
				yield return null;
			}
		}
	}
}
