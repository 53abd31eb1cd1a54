/*
 * Runs one Whale skill cast as a coroutine. It picks a cast time and cooldown from the skill name
 * and level, puts the character into the attack/cast state, and plays the wind-up animation, voice
 * and ring effect. It then waits out the cast time while that state holds. On the owning client it
 * starts the matching skill coroutine and reports it through ActionEvent. A skill that needs a
 * target but has none falls back to RPC_cast0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Whale : MonoBehaviour
{
	public IEnumerator RPC_cast(string skill, UnityEngine.Vector3 pos, UnityEngine.Vector3 targetDir, int targetNr, int skill_Lv)
	{
		// Defaults apply to any skill name not matched below; such a name also matches no case in
		// the final switch, so the cast never fires.
		float castTime = 3f;
		int cd = 15;
		GameObject effect;
		if (skill == "bubbleShield")
		{
			// Example: level 2 gives 2.5 + 1.0 = 3.5 seconds.
			castTime = 2.5f + (float)(skill_Lv * 0.5f);
			cd = 30;
		}
		if (skill == "heavyWeight")
		{
			castTime = 2 + skill_Lv;
			cd = 60;
		}
		if (skill == "hydroBlast")
		{
			castTime = 2.5f + (float)(skill_Lv * 0.5f);
			cd = 60;
		}
		if (skill == "rejuvenate")
		{
			castTime = 3.5f + (float)(skill_Lv * 0.5f);
			cd = 90;
		}
		if (skill == "callToArm")
		{
			castTime = 5f;
			cd = 120;
		}
		if (skill == "salvation")
		{
			castTime = 5f;
			cd = 240;
		}
		if (skill == "megalodon")
		{
			castTime = 4 + (float)(skill_Lv * 2);
			cd = 240;
		}
		if (skill == "revitalize")
		{
			castTime = 6f;
			cd = 180;
		}
		if (mChar.hasSkill(373))
		{
			// The halved time is floored to whole seconds, so 3.5 becomes 1 and 5 becomes 2,
			// before magAdjust scales it.
			castTime = (float)Mathf.FloorToInt(0.5f * castTime);
		}
		castTime = mChar.magAdjust(castTime);
		// play cast animation
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "cast";
		// The cooldown is registered under the skill name when casting starts, not when the cast
		// finishes.
		mChar.addTimeOut(skill, mChar.agiAdjust((float)cd));

		transform.position = pos;
		transform.LookAt(pos + Math.vFlat(targetDir));
		PlayAnimation("cast1", 0.2f);
		animation.wrapMode = WrapMode.Once;
		// The movement vector keeps the new facing while speed zero holds the whale in place for
		// the cast.
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0f;
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		{
			// The voice plays for the owner, or in game types above 4 for players whose team
			// equals the caster's original layer minus 7.
			if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
			{
				if (!castVoiceClip)
				{
					// Loaded on first use and cached in the field for later casts.
					castVoiceClip = Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/cast", typeof(AudioClip)) as AudioClip;
				}
				if (castVoiceClip)
				{
					// Other players hear the voice at 0.75 volume, the owner at full volume.
					audio.PlayOneShot(castVoiceClip, !mChar.isMine ? 0.75f : 1f);
				}
				else
				{
					Debug.LogError("Cannot find cast voice");
				}
			}
		}
		// The loop below exits at once if the state was changed during this short delay.
		yield return new WaitForSeconds(0.1f);
		// create cast effect
		while (mChar.actionState == "attack" && mChar.myCommand == "cast")
		{
			effect = null;
			if (!castRingPrefab)
			{
				castRingPrefab = Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/castRing", typeof(GameObject)) as GameObject;
			}
			if (castRingPrefab)
			{
				// The ring is created at the whale's position with a fixed rotation and is kept so
				// its animation can be looped once the cast continues.
				effect = mChar.createEffect(castRingPrefab, transform.position, Quaternion.Euler(270f, 90f, 0f));
			}
			else
			{
				Debug.Log("Cannot find castRing effect");
			}
			yield return new WaitForSeconds(0.5f);
			if (mChar.actionState != "attack" || mChar.myCommand != "cast")
			{
				break;
			}
			PlayAnimation("cast2", 0f);
			animation.wrapMode = WrapMode.Loop;
			if (effect)
			{
				effect.animation.Play("root");
				effect.animation.wrapMode = WrapMode.Loop;
			}
			// display cast bar, interrupted when action done
			float dTime = Time.time + castTime;
			if (gameObject == Game.mPlayer)
			{
				gameGui.DisplayCastBar(castTime);
			}
			// cast skill
			GameObject tTarget = null;
			// A targetNr of 0 means no target; tTarget then stays null and targeted skills fall
			// back to RPC_cast0.
			if (targetNr != 0)
			{
				tTarget = PhotonClient.ActorNrList[targetNr] as GameObject;
			}
			// Every client keeps the cast pose, but only the owner fires the skill once the
			// deadline passes. The loop ends only when actionState or myCommand changes elsewhere.
			while (mChar.actionState == "attack" && mChar.myCommand == "cast")
			{
				if (mChar.isMine && !(Time.time < dTime))
				{
					
					switch (skill)
					{
					case "bubbleShield":
						if (tTarget)
						{
							StartCoroutine(RPC_bubbleShield_cast(transform.position, transform.forward, targetNr, skill_Lv));
							if (PhotonClient.IsInitialized())
							{
								// The event name carries the level as a suffix, so level 3 sends
								// "RPC_bubbleShield_cast3".
								ActionEvent("RPC_bubbleShield_cast" + skill_Lv, transform.position, transform.forward, targetNr);
							}
						}
						else
						{
							RPC_cast0(transform.position, transform.forward, targetNr);
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_cast0", transform.position, transform.forward, targetNr);
							}
						}
						break;
					case "heavyWeight":
						if (tTarget)
						{
							StartCoroutine(RPC_heavyWeight_cast(transform.position, transform.forward, targetNr, skill_Lv));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_heavyWeight_cast" + skill_Lv, transform.position, transform.forward, targetNr);
							}
						}
						else
						{
							RPC_cast0(transform.position, transform.forward, targetNr);
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_cast0", transform.position, transform.forward, targetNr);
							}
						}
						break;
					case "hydroBlast":
						if (tTarget)
						{
							StartCoroutine(RPC_hydroBlast_cast(transform.position, transform.forward, targetNr, skill_Lv));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_hydroBlast_cast" + skill_Lv, transform.position, transform.forward, targetNr);
							}
						}
						else
						{
							RPC_cast0(transform.position, transform.forward, targetNr);
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_cast0", transform.position, transform.forward, targetNr);
							}
						}
						break;
					case "rejuvenate":
						if (tTarget)
						{
							StartCoroutine(RPC_rejuvenate_cast(transform.position, transform.forward, targetNr, skill_Lv));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_rejuvenate_cast" + skill_Lv, transform.position, transform.forward, targetNr);
							}
						}
						else
						{
							RPC_cast0(transform.position, transform.forward, targetNr);
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_cast0", transform.position, transform.forward, targetNr);
							}
						}
						break;
					case "callToArm":
					{
						Vector3 sPos = Vector3.zero;
						Transform mParent = gameObject.transform.parent;
						// callToArm ignores the passed target and picks the sibling Player under
						// the same parent with the lowest hp below 9999.
						tTarget = null;
						if (mParent)
						{
							int minHp = 9999;
							foreach (Transform pChild in mParent)
							{
								if (!(pChild.gameObject == gameObject) && pChild.tag == "Player")
								{
									CharacterControl cComponent = pChild.gameObject.GetComponent(typeof(CharacterControl)) as CharacterControl;
									if (cComponent && cComponent.hp < minHp)
									{
										tTarget = pChild.gameObject;
										minHp = cComponent.hp;
									}
								}
							}
						}
						if (tTarget)
						{
							targetDir = Math.vFlat(tTarget.transform.position - transform.position).normalized;
							// Example: whale at (0,0,0) and ally at (10,0,0) give targetDir
							// (1,0,0), so (8,0,0) is passed to getSpawnPos.
							sPos = Math.getSpawnPos(tTarget.transform.position - (2f * targetDir));
						}
						// A zero spawn position counts as failure, either because no ally was
						// found or because getSpawnPos returned zero.
						if (sPos != Vector3.zero)
						{
							StartCoroutine(RPC_callToArm_cast(sPos, targetDir, targetNr, skill_Lv));
							if (PhotonClient.IsInitialized())
							{
								// The level is fixed at 1 in the event name, although skill_Lv is
								// passed to the local coroutine.
								ActionEvent("RPC_callToArm_cast1", sPos, targetDir, targetNr);
							}
						}
						else
						{
							Camera.main.SendMessage("newGameMessage", "Cannot find target possible position");
							RPC_cast0(transform.position, transform.forward, targetNr);
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_cast0", transform.position, transform.forward, targetNr);
							}
						}
						break;
					}
					case "salvation":
						// salvation and revitalize fire without checking tTarget.
						StartCoroutine(RPC_salvation_cast(transform.position, transform.forward, targetNr, skill_Lv));
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_salvation_cast" + skill_Lv, transform.position, transform.forward, targetNr);
						}
						break;
					case "megalodon":
						if (tTarget)
						{
							StartCoroutine(RPC_megalodon_cast(transform.position, transform.forward, targetNr, skill_Lv));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_megalodon_cast" + skill_Lv, transform.position, transform.forward, targetNr);
							}
						}
						else
						{
							RPC_cast0(transform.position, transform.forward, targetNr);
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_cast0", transform.position, transform.forward, targetNr);
							}
						}
						break;
					case "revitalize":
						// revitalize always uses level 1, and its event name has no level suffix.
						StartCoroutine(RPC_revitalize_cast(transform.position, transform.forward, targetNr, 1));
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_revitalize_cast", transform.position, transform.forward, targetNr);
						}
						break;
					}
				}
				yield return null;
			}
			break;
		}
		yield break;
	}
}
