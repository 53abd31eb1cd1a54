/*
 * Coroutines that run this hero's two basic attack swings, a channelled charge attack on one
 * target, and the step that ends that channel. Each coroutine first writes ctrl.actionState and
 * ctrl.myCommand. After each yield it checks that they still hold, so any other action that
 * overwrites them cancels the rest of the routine. Only the owning client (ctrl.isMine) in a game
 * type above 4 searches for targets and applies damage or heals. Each hit is played locally and
 * also sent through ActionEvent. nAttack_2 is timed from the ctrl.actionTime already stored, and
 * cAttack_0 replaces cAttack_1's command, which stops its per-frame loop.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[RequireComponent(typeof(CharacterController))]
[RequireComponent(typeof(CharacterControl))]
public partial class Monkey : MonoBehaviour
{

	/// <summary>
	/// First basic swing: it snaps the character to vTarget and faces it along the flattened direc.
	/// It applies damage 0.4 s in and returns to standby at about 1.2 s, unless another action
	/// takes over first.
	/// </summary>
	private IEnumerator nAttack_1(Vector3 vTarget, Vector3 direc)
	{
		var self = this;
		ctrl.actionState = "attack";
		ctrl.actionTime = Time.time;
		ctrl.myCommand = "nAttack1";
		// The 1.5 s timeout outlasts the 0.2 + 0.2 + 0.8 s of waits below.
		ctrl.addTimeOut("nAttack", 1.5f);
		transform.position = vTarget;
		transform.LookAt(vTarget + Math.vFlat(direc));
		PlayAnimation("nAttack1", 0.2f);
		animation.wrapMode = WrapMode.Once;
		ctrl.vMovement = transform.forward;
		ctrl.moveSpeed = 0;
		// The voice line plays only when the "pvoice" preference is nonzero (it defaults to on),
		// the game type is above 4, and the local team equals ctrl.mOriginalLayer minus 7. Copies
		// not owned by this client play it at 0.75 volume.
		if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == ctrl.mOriginalLayer - 7)
		{
			// The clip is loaded on first use and cached in the field; if loading fails, each
			// later call tries again and logs an error.
			if (!nAttack1Voice) nAttack1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/nAttack1", typeof(AudioClip));
			if (nAttack1Voice) audio.PlayOneShot(nAttack1Voice, !ctrl.isMine ? 0.75f : 1);
			else Debug.LogError("Cannot find nAttack1 voice");
		}
		yield return new WaitForSeconds(0.2f);
		// After every wait the state is checked again, so an interrupted swing plays no sound and
		// deals no damage.
		if (self.ctrl.actionState == "attack")
		{
			if (self.ctrl.isMine || Game.mGameType > 4)
			{
				if (!self.nAttack1Sound) self.nAttack1Sound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Sounds/nAttack1", typeof(AudioClip));
				if (self.nAttack1Sound) self.audio.PlayOneShot(self.nAttack1Sound);
				else Debug.Log("Cannot find nAttack1_fx");
			}
			yield return new WaitForSeconds(0.2f);
			if (self.ctrl.actionState == "attack")
			{
				if (self.ctrl.isMine && Game.mGameType > 4)
				{
					// The constant mask has the bit for this object's own layer subtracted.
					int layerMask = 130816 - (1 << self.gameObject.layer);
					UnityScript.Lang.Array objectsNear = Damage.FindRecTarget(self.transform.position, self.transform.forward, 1f, 1f, 7f, 2f, layerMask);
					// Example with atk 100: no skill gives 0.5 × 100 = 50, and skill 401 gives 0.6
					// × 100 = 60. With weapon w_mnk59, damage becomes floor(0.75 × 60) = 45 and
					// critRate rises from 1 (or 2 with skill 433) by 2.
					int atk = (int)((0.5f + (!self.ctrl.hasSkill(401) ? 0 : 0.1f)) * self.ctrl.atk);
					int critRate = 1 + (self.ctrl.hasSkill(433) ? 1 : 0);
					if (self.ctrl.weapon == "w_mnk59")
					{
						atk = Mathf.FloorToInt(0.75f * atk);
						critRate += 2;
					}
					foreach (GameObject target in objectsNear)
					{
						// For each target that the hit registers on, this plays the hit effect
						// here and on other clients, runs onNormalAttackHit, adds 1 to sp and
						// calls FireRune.
						if (self.ctrl.hit(99, target, self.getCritPlus(atk), critRate, 0, 0.5f * self.transform.forward) != 0)
						{
							Vector3 tPos = target.collider.ClosestPointOnBounds(self.transform.position + self.transform.TransformDirection(0f, 0.9f, 5f));
							self.RPC_nAttack_hit(tPos, self.transform.forward, 0);
							self.ActionEvent("RPC_nAttack_hit", tPos, self.transform.forward, 0);
							self.StartCoroutine(self.onNormalAttackHit(target));
							self.ctrl.sp = self.ctrl.sp + 1;
							self.FireRune();
						}
					}
				}
				yield return new WaitForSeconds(0.8f);
				// The myCommand check stops a later command, such as the nAttack2 follow-up, from
				// being reset to standby by this routine.
				if (self.ctrl.actionState == "attack" && self.ctrl.myCommand == "nAttack1")
				{
					self.ctrl.actionState = "standby";
					self.ctrl.actionTime = Time.time;
					self.ctrl.myCommand = "none";
					// Non-owned copies have their network position and direction set to where the
					// swing left them.
					if (!ctrl.isMine)
					{
						ctrl.nPosition = transform.position;
						ctrl.oPosition = transform.position;
						ctrl.nDirection = transform.forward;
					}
				}
			}
		}
	}

	/// <summary>
	/// Second basic swing: unlike nAttack_1, it does not move or turn the character or reset
	/// actionTime before waiting.
	/// </summary>
	private IEnumerator nAttack_2()
	{
		var self = this;
		ctrl.actionState = "attack";
		ctrl.myCommand = "nAttack2";
		// The delay runs to 0.5 s after the stored actionTime. For example, if nAttack_1 stored
		// 10.0 and it is now 10.3, the wait is 0.2 s.
		yield return new WaitForSeconds(ctrl.actionTime - Time.time + 0.5f);
		if (self.ctrl.actionState == "attack")
		{
			self.ctrl.moveSpeed = 0;
			self.ctrl.addTimeOut("nAttack", 1.5f);
			self.PlayAnimation("nAttack2", 0.2f);
			animation.wrapMode = WrapMode.Once;
			if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == ctrl.mOriginalLayer - 7)
			{
				if (!nAttack2Voice) nAttack2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/nAttack2", typeof(AudioClip));
				if (nAttack2Voice) audio.PlayOneShot(nAttack2Voice, !ctrl.isMine ? 0.75f : 1);
				else Debug.LogError("Cannot find nAttack2_vc voice");
			}
			yield return new WaitForSeconds(0.1f);
			if (self.ctrl.actionState == "attack")
			{
				if (self.ctrl.isMine || Game.mGameType > 4)
				{
					if (!self.nAttack2Sound) self.nAttack2Sound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Sounds/nAttack2", typeof(AudioClip));
					if (self.nAttack2Sound) self.audio.PlayOneShot(self.nAttack2Sound);
					else Debug.Log("Cannot find nAttack2_fx");
				}
				yield return new WaitForSeconds(0.2f);
				if (self.ctrl.actionState == "attack")
				{
					if (self.ctrl.isMine && Game.mGameType > 4)
					{
						int layerMask = 130816 - (1 << self.gameObject.layer);
						// The search box starts 3.5 units ahead of the character, and all its
						// sizes scale with ctrl.rangeMod.
						UnityScript.Lang.Array objectsNear = Damage.FindRecTarget(self.transform.position + 3.5f * gameObject.transform.forward, gameObject.transform.forward, 1.5f * self.ctrl.rangeMod, 1.5f * self.ctrl.rangeMod, 4f * self.ctrl.rangeMod, 2f * self.ctrl.rangeMod, layerMask);
						int atk = (int)((0.5f + (!self.ctrl.hasSkill(401) ? 0 : 0.1f)) * self.ctrl.atk);
						int critRate = 1 + (self.ctrl.hasSkill(433) ? 1 : 0);
						if (self.ctrl.weapon == "w_mnk59")
						{
							atk = Mathf.FloorToInt(0.75f * atk);
							critRate += 2;
						}
						foreach (GameObject target in objectsNear)
						{
							// Same damage formula as nAttack_1; only the first argument to hit and
							// the search area differ.
							if (self.ctrl.hit(2, target, self.getCritPlus(atk), critRate, 0, 0.5f * self.transform.forward) != 0)
							{
								Vector3 tPos = target.collider.ClosestPointOnBounds(self.transform.position + self.transform.TransformDirection(0f, 0.9f, 5f));
								self.RPC_nAttack_hit(tPos, self.transform.forward, 0);
								self.ActionEvent("RPC_nAttack_hit", tPos, self.transform.forward, 0);
								self.StartCoroutine(self.onNormalAttackHit(target));
								self.ctrl.sp = self.ctrl.sp + 1;
								self.FireRune();
							}
						}
					}
					yield return new WaitForSeconds(0.8f);
					if (self.ctrl.actionState == "attack" && self.ctrl.myCommand == "nAttack2")
					{
						self.ctrl.actionState = "standby";
						self.ctrl.actionTime = Time.time;
						self.ctrl.myCommand = "none";
						if (!ctrl.isMine)
						{
							ctrl.nPosition = transform.position;
							ctrl.oPosition = transform.position;
							ctrl.nDirection = transform.forward;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Channelled attack on the character whose actor number is tID. The caster faces the target
	/// every frame, drains its own hp once per second to heal the target, and may also damage
	/// nearby enemies. It runs until actionState or myCommand changes; if the target is missing at
	/// the start, it does nothing.
	/// </summary>
	private IEnumerator cAttack_1(Vector3 mPos, Vector3 tDir, int tID)
	{
		var self = this;
		GameObject target = (GameObject)PhotonClient.ActorNrList[tID];
		if (target)
		{
			CharacterControl tCtrl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
			if (tCtrl)
			{
				Vector3 tPos = target.transform.position;
				tPos.y = mPos.y;
				transform.position = mPos;
				transform.LookAt(tPos);
				ctrl.actionState = "attack";
				ctrl.actionTime = Time.time;
				ctrl.myCommand = "cAttack1";
				ctrl.vMovement = transform.forward;
				ctrl.moveSpeed = 0;
				PlayAnimation("cAttack1", 0);
				animation.wrapMode = WrapMode.Once;
				// After 0.7 s the one-shot start animation gives way to a looping channel
				// animation, but only if the channel is still active.
				yield return new WaitForSeconds(0.7f);
				if (self.ctrl.actionState == "attack" && self.ctrl.myCommand == "cAttack1")
				{
					self.PlayAnimation("cAttack2", 0);
					animation.wrapMode = WrapMode.Loop;
				}
				float hpTransferTime = Time.time + 1f;
				int damageLv = getDamageCastLv();
				float rangeAtkTime = Time.time + 0.2f;
				// The beam end is pulled back toward the caster by twice the target's bounds
				// half-width in x, so it ends near the target's surface rather than its centre.
				float targetOffset = 2 * target.collider.bounds.extents.x;
				GameObject hpTransfer = null;
				BoltEmitter emitter = null;
				GameObject eff_a = null;
				float eff_circleTime = Time.time + 0.5f;
				if (Game.mGameType > 4)
				{
					hpTransfer = (GameObject)Instantiate(Monkey_hpTransfer, transform.position + transform.TransformDirection(0f, 0.82f, 0.88f), Quaternion.identity);
					emitter = (BoltEmitter)hpTransfer.GetComponent(typeof(BoltEmitter));
					if (ctrl.hasSkill(411)
						&& tCtrl)
					{
						if (!mikeCircleEffect) mikeCircleEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/mikeCircle", typeof(GameObject));
						if (mikeCircleEffect) eff_a = tCtrl.createEffect(mikeCircleEffect, target.collider.bounds.center - 0.15f * Vector3.up, transform.rotation * Quaternion.Euler(270, 90, 0));
						else Debug.LogError("Cannot find mikeCircle Effect");
					}
				}
				int ctmp3 = getChargeAttackLv();
				// Per-second hp cost and heal, for example with a charge level of 2 and atk 100:
				// the cost is 2 × 2 − 1 = 3, and the heal is floor((1 + 2) × 2 × 2) = 12, or 24 on
				// doubleHealTarget.
				int ctmp4 = 2 * ctmp3 - 1;
				int healTotal = Mathf.FloorToInt((1f + 0.02f * ctrl.atk) * 2 * ctmp3);
				while (self.ctrl.actionState == "attack" && self.ctrl.myCommand == "cAttack1")
				{
					// If the target has gone, the owner ends the channel through RPC_cAttack0.
					// That call sets the command to cAttack0, which ends this loop on a later
					// frame.
					if (!target)
					{
						if (ctrl.isMine)
						{
							StartCoroutine(RPC_cAttack0(transform.position, tDir, 0));
							if (PhotonClient.IsInitialized()) ActionEvent("RPC_cAttack0", transform.position, tDir, 0);
						}
					}
					else
					{
						tPos = target.transform.position;
						tPos.y = transform.position.y;
						transform.LookAt(tPos);
						if (hpTransfer)
						{
							hpTransfer.transform.position = transform.position + transform.TransformDirection(0f, 0.82f, 0.88f);
							emitter.TargetPosition = target.collider.bounds.center - transform.forward * targetOffset;
						}
						if (ctrl.isMine)
						{
							// A squared distance above 900 means the target is more than 30 units
							// away, so the owner cancels the channel with a message.
							if ((transform.position - tPos).sqrMagnitude > 900f)
							{
								Camera.main.SendMessage("newGameMessage", "Target is too far");
								StartCoroutine(RPC_cAttack0(transform.position, transform.forward, 0));
								ActionEvent("RPC_cAttack0", transform.position, transform.forward, 0);
							}
							if (Game.mGameType > 4)
							{
								if (hpTransferTime < Time.time)
								{
									hpTransferTime = Time.time + 1;
									// The transfer is skipped when the caster's hp would not stay
									// above the cost or the target is already at full hp. The
									// timer still moves on one second either way.
									if (ctrl.hp > ctmp4 && tCtrl.hp < tCtrl.mhp)
									{
										ctrl.RPC_AddEffectDamage(1, ctmp4, 0, 0, Vector3.zero, ctrl.ActorNr);
										if (target == doubleHealTarget) tCtrl.RPC_AddHeal(1, 2 * healTotal, 0, 0, 0, 0, ctrl.ActorNr);
										else tCtrl.RPC_AddHeal(1, healTotal, 0, 0, 0, 0, ctrl.ActorNr);
									}
								}
								int layerMask = 130816 - (1 << self.gameObject.layer);
								UnityScript.Lang.Array list = null;
								Vector3 tPos2 = default(Vector3);
								if (damageLv > 0
									&& rangeAtkTime < Time.time)
								{
									rangeAtkTime = Time.time + 0.4f;
									list = Damage.FindAreaTarget(self.transform.position, 2f * self.ctrl.rangeMod, 2f * self.ctrl.rangeMod, layerMask);
									foreach (GameObject aTarget in list)
									{
										if (self.ctrl.hit(2 + damageLv, aTarget, self.getCritPlus((int)(0.25f * damageLv * self.ctrl.atk)), 1, 0, 0.5f * (aTarget.transform.position - self.transform.position).normalized) != 0)
										{
											tPos2 = aTarget.collider.ClosestPointOnBounds(self.transform.position + Vector3.up);
											self.RPC_nAttack_hit(tPos2, self.transform.forward, 0);
											self.ActionEvent("RPC_nAttack_hit", tPos2, self.transform.forward, 0);
											self.ctrl.sp = self.ctrl.sp + 1;
											self.FireRune();
										}
									}
								}
								if (ctrl.hasSkill(411)
									&& target
									&& eff_circleTime < Time.time)
								{
									eff_circleTime = Time.time + 0.5f;
									list = Damage.FindAreaTarget(target.transform.position, 3f * self.ctrl.rangeMod, 2f * self.ctrl.rangeMod, layerMask);
									foreach (GameObject aTarget2 in list)
									{
										if (self.ctrl.hit(411, aTarget2, (int)(0.5f * self.ctrl.atk), 1, 0, 0.5f * (aTarget2.transform.position - target.transform.position).normalized) != 0)
										{
											tPos2 = aTarget2.collider.ClosestPointOnBounds(target.transform.position + Vector3.up);
											self.RPC_nAttack_hit(tPos2, self.transform.forward, 0);
											self.ActionEvent("RPC_nAttack_hit", tPos2, self.transform.forward, 0);
											self.ctrl.sp = self.ctrl.sp + 1;
										}
									}
								}
							}
						}
					}
					yield return null;
				}
				// Once the loop ends, the beam and circle effects are destroyed so they do not
				// outlive the channel.
				if (hpTransfer)
				{
					Destroy(hpTransfer);
				}
				if (eff_a)
				{
					Destroy(eff_a);
				}
			}
		}
	}

	/// <summary>
	/// Ends a channel: setting myCommand to cAttack0 makes cAttack_1's loop condition fail. It
	/// returns to standby after 0.35 s unless another command has replaced it.
	/// </summary>
	private IEnumerator cAttack_0(Vector3 mPos)
	{
		var self = this;
		ctrl.actionState = "attack";
		ctrl.actionTime = Time.time;
		ctrl.myCommand = "cAttack0";
		ctrl.vMovement = Vector3.zero;
		transform.position = mPos;
		PlayAnimation("root", 0.35f);
		yield return new WaitForSeconds(0.35f);
		if (self.ctrl.actionState == "attack" && self.ctrl.myCommand == "cAttack0")
		{
			self.ctrl.actionState = "standby";
			self.ctrl.actionTime = Time.time;
		}
	}

}
