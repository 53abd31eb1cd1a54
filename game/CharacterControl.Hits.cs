/*
 * Moves a character each frame and settles hits between characters. MovementUpdate drives the
 * CharacterController when isMine is set or isControlled is not; otherwise it eases the transform
 * toward nPosition. A hit runs on the attacker: hit applies the attacker's bonuses and the
 * target's dodges and immunities, then calls the target's RPC_AddDamage directly. RPC_AddDamage
 * runs on the target and applies its own reductions, redirects, trinket and pet effects. It then
 * starts the AddDamage coroutine, adds to the local score and sends the final numbers as Photon
 * event 91. queueHit defers a hit by one frame.
 */
using System.Collections;
using UnityEngine;

public partial class CharacterControl : MonoBehaviour
{
void MovementUpdate()
	{
	// Characters that fail this test take no physics step; each frame they cover min(1,
	// 14·deltaTime) of the remaining gap to nPosition, which is about 23% at 60 fps.
	if (isMine || !isControlled)
		{
		if (recieveGravity)
			{
			// A character below y 0 is put back at y 100 and keeps its x and z, so one that falls
			// through the floor drops back in from above.
			if (mTransform.position.y < 0)
				{
				Vector3 sPosition = mTransform.position;
				sPosition.y = 100;
				mTransform.position = sPosition;
				}
			// CFlags holds the flags from the previous Move call. While grounded, a falling speed
			// is held at -9 so the controller keeps pressing on the ground, and an upward speed is
			// left alone. In the air, gravity removes 9 units/s each second, clamped to ±18; from
			// rest the cap is reached after 2 s.
			if ((CFlags & CollisionFlags.CollidedBelow) != 0)
				{
				if (verticalSpeed < 0)
					verticalSpeed = -9.0f;
				}
				else verticalSpeed = Mathf.Clamp(verticalSpeed - 9.0f * Time.deltaTime, -18.0f, 18.0f);
			}
			else verticalSpeed = 0.0f;
		// Normalising keeps diagonal input from moving faster than straight input. moveMod is
		// clamped to 0.1–2, so movement never stops fully or more than doubles.
		vMovement = vMovement.normalized;
		// myForce is added after the deltaTime scaling, so it acts as a displacement per frame
		// rather than a velocity. The returned flags feed the grounded test on the next frame.
		CFlags = mChar.Move((vMovement * moveSpeed * Mathf.Clamp(moveMod, 0.1f, 2.0f) + new Vector3(0, verticalSpeed, 0)) * Time.deltaTime + myForce);
		}
		else mTransform.position = Vector3.Lerp(mTransform.position, nPosition, Mathf.Clamp01(14.0f * Time.deltaTime));
	}

/// <summary>
/// Turns collision between this object's collider and each listed object on or off. Null entries,
/// this object itself, and objects without a collider are skipped.
/// </summary>
public virtual void SetIgnoreCollision (UnityScript.Lang.Array ignoreList, bool isIgnore)
	{
	foreach (GameObject nIndex in ignoreList)
		{
		if (nIndex && this.gameObject != nIndex && this.gameObject.collider && nIndex.collider)
			{
			Physics.IgnoreCollision(this.gameObject.collider, nIndex.collider, isIgnore);
			}
		}
	}

// The form with the ko and hate as floats or left out (0, no force), or named eID, eTarget, eAtk, eType, eAddType, ePos.
public int hit(int eID, GameObject eTarget, int eAtk, float eType = 0, float eAddType = 0, Vector3 ePos = default(Vector3)) { return hit(eID, eTarget, eAtk, (int)eType, (int)eAddType, ePos); }

/// <summary>
/// Runs on the attacker's component. Only targets tagged Player or Enemy that carry a
/// CharacterControl can be damaged. The result is the damage after the attacker's dmgAdjust and the
/// target's defAdjust, or 0 when the hit is blocked. The target's later changes in RPC_AddDamage
/// are not part of the return value.
/// </summary>
public virtual int hit(int actionCode, GameObject tObject, int nDamage, int nKo, int nHate, Vector3 nForce)
	{
	if (tObject)
		{
		if (tObject.tag == "Player" || tObject.tag == "Enemy")
			{
			// Cat bonuses apply only when the target is not the attacker itself. The else-if chain
			// lets just the first match apply, and skill 442 comes first. With skill 244 and hp
			// 127, 127 % 10 is 7, so 50 damage becomes floor(50·1.7) = 85.
			if (Type == "Cat")
				{
				if (this.gameObject != tObject)
					{
					if (hasSkill(442) && (Math.getDigit(hp, 0) == 7 || Math.getDigit(hp, 1) == 7 || Math.getDigit(hp, 2) == 7 || Math.getDigit(hp, 3) == 7))
						{
						nDamage = Mathf.FloorToInt(nDamage * 1.7f);
						if (Game.mPlayer && this.gameObject == Game.mPlayer)
							{
							Camera.main.SendMessage("newGameMessage", "SuperSeven!");
							}
						}
							else if (hp % 10 == 7 && hasSkill(244))
								{
								nDamage = Mathf.FloorToInt(nDamage * 1.7f);
								if (Game.mPlayer && this.gameObject == Game.mPlayer)
									{
									Camera.main.SendMessage("newGameMessage", "PowerSeven!");
									}
								}
									else if (hp % 10 == 3 && hasSkill(243))
										{
										nDamage = Mathf.FloorToInt(nDamage * 1.3f);
										}
											else if (hp % 10 == 2 && hasSkill(242))
												{
												nDamage = Mathf.FloorToInt(nDamage * 1.2f);
												}
													else if (hp % 10 == 1 && hasSkill(241))
														{
														nDamage = Mathf.FloorToInt(nDamage * 1.1f);
														}
					}
				}
			CharacterControl mCC = tObject.GetComponent<CharacterControl>();
			if (mCC)
				{
				// Each of these target-side checks returns 0 before any attacker status is used
				// up. The target gets no RPC_AddDamage, except for the dodges that report code
				// -82.
				if (!mCC.recieveDamage)
					return 0;
				// A dead target can still be hit for 3 seconds after its actionTime.
				if (mCC.hp <= 0 && Time.time > mCC.actionTime + 3.0f)
					return 0;
				if (mCC.hasStatus("hide"))
					return 0;
				if (mCC.hasStatus("noDamage"))
					return 0;
				if (mCC.hasStatus("swallow"))
					return 0;
				if (mCC.hasStatus("salvation"))
					return 0;
				// A drunken dodge has a chance of lckAdjust(5·level) percent. Every dodge below
				// reports the same thing: a zero-damage hit with code -82 on the target, so the
				// dodge shows without any damage.
				if (mCC.getStatusLv("drunken") > 0 && Random.Range(0, 100) < mCC.lckAdjust(5 * mCC.getStatusLv("drunken")))
					{
					mCC.RPC_AddDamage(-82, 0, 0, 0, Vector3.zero, ActorNr);
					return 0;
					}
				// A Panda always dodges while rolling. The water moves dodge with lckAdjust(50),
				// or lckAdjust(100) with skill 413. The wind moves dodge with lckAdjust(30). Each
				// roll is made only while the Panda is attacking.
				if (mCC.Type == "Panda")
					{
					if (mCC.actionState == "attack")
						{
						if (mCC.myCommand == "roll" || mCC.myCommand == "rollAround")
							{
							mCC.RPC_AddDamage(-82, 0, 0, 0, Vector3.zero, ActorNr);
							return 0;
							}
						}
					if (mCC.actionState == "attack" && Random.Range(0, 100) < mCC.lckAdjust(50 * (mCC.hasSkill(413) ? 2 : 1)))
						{
						if (mCC.myCommand == "waterMonkey" || mCC.myCommand == "waterCrane")
							{
							mCC.RPC_AddDamage(-82, 0, 0, 0, Vector3.zero, ActorNr);
							return 0;
							}
						}
					if (mCC.actionState == "attack" && Random.Range(0, 100) < mCC.lckAdjust(30))
						{
						if (mCC.myCommand == "windCloud" || mCC.myCommand == "rainStorm")
							{
							mCC.RPC_AddDamage(-82, 0, 0, 0, Vector3.zero, ActorNr);
							return 0;
							}
						}
					}
				if (mCC.Type == "Cat")
					{
					// A backflip always dodges, and with skill 364 it also heals the Cat through
					// RPC_AddHeal.
					if (mCC.actionState == "attack" && mCC.myCommand == "backflip")
						{
						mCC.RPC_AddDamage(-82, 0, 0, 0, Vector3.zero, ActorNr);
						if (mCC.hasSkill(364))
							mCC.RPC_AddHeal(364, 0, 0, 10, 0, 0, mCC.ActorNr);
						return 0;
						}
					// The sleep, snow, petrify and paralysis checks read the attacker's statuses,
					// not the Cat's. The base chance is 4 per skill held among 361–363 and doubles
					// while running. With 361 and 362 while running, that is 2·4·2 = 16, passed
					// through lckAdjust.
					if (mCC.hasSkill(361) && getStatus("sleep") == null && getStatus("snowMan") == null && getStatus("snowBall") == null && getStatus("petrify") == null && getStatus("paralysis") == null)
						{
						int miscRate = 1;
						if (mCC.hasSkill(362))
							miscRate = miscRate + 1;
						if (mCC.hasSkill(363))
							miscRate = miscRate + 1;
						int miscSum = miscRate * 4;
						if (mCC.actionState == "run")
							miscSum = miscSum * 2;
						if (Random.Range(0, 100) < mCC.lckAdjust(miscSum))
							{
							mCC.RPC_AddDamage(-82, 0, 0, 0, Vector3.zero, ActorNr);
							if (mCC.hasSkill(364))
								mCC.RPC_AddHeal(364, 0, 0, 10, 0, 0, mCC.ActorNr);
							return 0;
							}
						}
					}
				if (mCC.Type == "Chameleon" && mCC.actionState == "attack" && mCC.myCommand == "massShot")
					{
					mCC.RPC_AddDamage(-82, 0, 0, 0, Vector3.zero, ActorNr);
					return 0;
					}
				if (mCC.Type == "XunWu" && mCC.actionState == "attack" && mCC.myCommand == "flameSmite")
					{
					mCC.RPC_AddDamage(-82, 0, 0, 0, Vector3.zero, ActorNr);
					return 0;
					}
				// A GuardTower with a child named BarrierFX takes no damage.
				if (mCC.Type == "GuardTower" && tObject.transform.Find("BarrierFX"))
					return 0;
				// A successful 24-chance roll blocks only two cases: Wolf action codes 210–219,
				// and a berserkerRush Bison with a code of 9 or less. Any other attacker's hit
				// goes through.
				if (mCC.trinket == "t_mal66" || mCC.trinket == "t_fem66")
					if (Random.Range(0, 100) < mCC.lckAdjust(24))
						{
						if (Type == "Wolf" && (actionCode >= 210 && actionCode <= 219))
							return 0;
						if (Type == "Bison" && hasStatus("berserkerRush") && actionCode <= 9)
							return 0;
						}
				// damagePlus adds 10 per level to each landed hit, so level 2 adds 20. Each hit
				// uses one charge, and the status is removed when sValue reaches 0.
				statusClass mStatus = getStatus("damagePlus");
				if (mStatus != null)
					{
					nDamage += mStatus.sLv * 10;
					mStatus.sValue--;
					if (mStatus.sValue == 0)
						RPC_RemoveStatus("damagePlus");
					}
				// A blind attacker misses basic attacks (codes below 10) with a chance of 10·level
				// + 10 percent, so 40% at level 3. The miss is reported with code -81 instead of
				// -82.
				int mLv = getStatusLv("blind");
				if (mLv > 0 && actionCode < 10 && Random.Range(0, 100) < (mLv * 10 + 10))
					{
					mCC.RPC_AddDamage(-81, 0, 0, 0, Vector3.zero, ActorNr);
					return 0;
					}
				// A Cat with skill 401 making a basic attack uses damageMod clamped to 0–5, plus
				// 30% of lck, rounded up, instead of dmgAdjust.
				if (Type == "Cat" && hasSkill(401) && actionCode < 10)
					nDamage = Mathf.CeilToInt(Mathf.Clamp(damageMod, 0f, 5.0f) * nDamage + 0.30f * lck);
						else nDamage = dmgAdjust(nDamage);
				// The attacker's adjustments come first, then the target's defence. Force is
				// scaled by the attacker's forceMod before the target's forceAdjust.
				nDamage = mCC.defAdjust(nDamage);
				nKo = koAdjust(nKo);
				nHate = hateAdjust(nHate);
				nForce = mCC.forceAdjust(nForce * forceMod);
				mCC.RPC_AddDamage(actionCode, nDamage, nKo, nHate, nForce, ActorNr);
				return nDamage;
				}
			}
		}
	return 0;
	}

/// <summary>
/// A hit dealt on the next frame rather than at once (the ChampionMount's charge queues the hits it
/// finds), through the checks of hit as they stand then.
/// </summary>
public virtual void queueHit(int actionCode, GameObject tObject, int nDamage, int nKo, int nHate, Vector3 nForce)
	{
	// By the next frame the target may have been destroyed; hit then sees a false tObject and does
	// nothing.
	StartCoroutine(queuedHit(actionCode, tObject, nDamage, nKo, nHate, nForce));
	}

/// <summary>
/// Waits one frame, then runs the normal hit checks with the state as it stands then. The damage
/// returned is discarded.
/// </summary>
IEnumerator queuedHit(int actionCode, GameObject tObject, int nDamage, int nKo, int nHate, Vector3 nForce)
	{
	yield return null;
	hit(actionCode, tObject, nDamage, nKo, nHate, nForce);
	}

/// <summary>
/// Runs on the character being hit. aNr is the attacker's actor number and 0 means no attacker. The
/// steps run in order, and each one sees the values left by the previous steps, so moving a block
/// changes the results.
/// </summary>
public virtual void RPC_AddDamage(int nActionCode, int nDamage, int nKo, int nHate, Vector3 nForce, int aNr)
	{
	if (!recieveDamage)
		return;
	if (!recieveForce)
		nForce = Vector3.zero;
	// Outside the Normal and Hold states the hit is dropped completely, and no event is sent.
	if (Game.mGameState == eGameState.Normal || Game.mGameState == eGameState.Hold)
		{
		if (!hasStatus("noDamage"))
			{
			// In game code 918, players take no damage from anyone but themselves. KO and force
			// still apply.
			if (Game.mGameCode == 918 && isPlayer && aNr != ActorNr)
				nDamage = 0;
			// A damage of -1 skips the hitMod scaling (clamped 0–3) and goes into the hate sum as
			// it is.
			if (nDamage != -1)
				nDamage = Mathf.CeilToInt(Mathf.Clamp(hitMod, 0f, 3.0f) * nDamage);
			// Hate is damage + hate + 10·KO; 40 damage, 5 hate and 2 KO give 65.
			nHate = Mathf.CeilToInt(nDamage + nHate + nKo * 10);
			GameObject nOwner = null;
			if (aNr != 0)
				nOwner = (GameObject)PhotonClient.ActorNrList[aNr];
			CharacterControl nOC = null;
			if (nOwner)
				nOC = nOwner.GetComponent<CharacterControl>();
			if (nOC)
				{
				// noHate on the attacker caps hate at 1. A Sheep attacker cuts hate by 15% for its
				// highest skill from 121 to 124, because later checks overwrite earlier ones. With
				// 124, hate 65 becomes ceil(65·0.4) = 26.
				if (nOC.getStatus("noHate") != null)
					nHate = 1;
				if (nOC.Type == "Sheep")
					{
					int skillCount = 0;
					if (nOC.hasSkill(121))
						skillCount = 1;
					if (nOC.hasSkill(122))
						skillCount = 2;
					if (nOC.hasSkill(123))
						skillCount = 3;
					if (nOC.hasSkill(124))
						skillCount = 4;
					if (skillCount > 0)
						nHate = Mathf.CeilToInt(nHate * (1.0f - 0.15f * skillCount));
					}
				// These attacker statuses cancel the hit, but later steps still run on the zeroed
				// values. For example, FireBot can still set damage to 2.
				if (nOC.hasStatus("cosmicRift") || nOC.hasStatus("cosmicFriday"))
					{
					nDamage = 0;
					nKo = 0;
					nHate = 0;
					nForce = Vector3.zero;
					}
				}
			// A Wolf ignores KO with a chance of lckAdjust(20, 40 or 60), based on its highest
			// skill from 251 to 253.
			if (Type == "Wolf")
				{
				if (nKo > 0)
					{
					int mRate = 0;
					if (hasSkill(251))
						mRate = 1;
					if (hasSkill(252))
						mRate = 2;
					if (hasSkill(253))
						mRate = 3;
					if (mRate > 0)
						{
						if (Random.Range(0, 100) < lckAdjust(mRate * 20))
							nKo = 0;
						}
					}
				}
			if (Type == "Bison" && nDamage > 0)
				{
				// Skill 363 sends effect 364 back to the attacker at level 1, or level 2 with
				// skill 364. This happens even when the damage is later cancelled.
				if (hasSkill(363))
					{
					int rLv = 1;
					if (hasSkill(364))
						rLv = rLv + 1;
					if (nOC)
						nOC.RPC_AddEffectDamage(364, rLv, rLv, 0, Vector3.zero, ActorNr);
					}
				if (hasSkill(411) && actionState == "attack" && myCommand == "cAttack1")
					nKo = 0;
				// perfectArmor cancels both damage and KO, and perfectShield cancels only damage.
				// Either one skips the distance-based reductions.
				if (getStatus("perfectArmor") != null)
					{
					nDamage = 0;
					nKo = 0;
					}
						else if (getStatus("perfectShield") != null)
							{
							nDamage = 0;
							}
								else
								{
								// The distance test uses squared distance rounded up. An attacker
								// 3 units away (9) is within the limit of 16; one 5 units away
								// (25) counts only with skill 433, which raises the limit to 81.
								// The reduction is 16% without 332 and 24% with it, and ironShield
								// cancels the hit completely.
								if (hasSkill(331) && nOwner)
									if (Mathf.CeilToInt((nOwner.transform.position - gameObject.transform.position).sqrMagnitude) < (16 + (hasSkill(433) ? 65 : 0)))
										{
										int mSkill;
										if (!hasSkill(332))
											mSkill = 2;
												else if (!hasSkill(333))
													mSkill = 3;
														else mSkill = 3;
										nDamage = Mathf.CeilToInt(nDamage * (1.0f - 0.08f * mSkill));
										if (getStatusLv("ironShield") > 0)
											{
											nDamage = 0;
											nKo = 0;
											}
										}
								// The ranged reduction applies only beyond a squared distance of
								// 144, which is 12 units, or 81 (9 units) with skill 443.
								// diamondShield cancels the hit completely.
								if (hasSkill(341) && nOwner)
									if (Mathf.CeilToInt((nOwner.transform.position - gameObject.transform.position).sqrMagnitude) > (144 - (hasSkill(443) ? 63 : 0)))
										{
										int dSkill;
										if (!hasSkill(342))
											dSkill = 2;
												else if (!hasSkill(343))
													dSkill = 3;
														else dSkill = 3;
										nDamage = Mathf.CeilToInt(nDamage * (1.0f - 0.08f * dSkill));
										if (getStatusLv("diamondShield") > 0)
											{
											nDamage = 0;
											nKo = 0;
											}
										}
								}
				}
			if (Type == "Whale")
				{
				if (actionState == "attack" && myCommand == "peninsulaRound")
					{
					// During peninsulaRound, the full damage goes as effect 253 to the closest
					// target within 20, with the Whale's own layer bit taken out of mask 130816.
					// The Whale itself takes nothing and reports code -85.
					GameObject nEX = Damage.FindClosestTarget(mTransform.position, 20, 130816 - (1 << gameObject.layer));
					if (nEX)
						{
						CharacterControl eCC = nEX.GetComponent<CharacterControl>();
						if (eCC)
							{
							eCC.RPC_AddEffectDamage(253, nDamage, 0, 0, Vector3.zero, ActorNr);
							nActionCode = -85;
							nDamage = 0;
							nKo = 0;
							nHate = 0;
							}
						}
					}
						else if (hasSkill(261) && !hasStatus("shield") && getStatus("sleep") == null && getStatus("snowMan") == null && getStatus("snowBall") == null && getStatus("petrify") == null && getStatus("paralysis") == null)
							{
							// The block chance is lckAdjust(6·mRef + 6), which is 12, 18 or 24. A
							// block heals through code 264, takes 10 plus 10 per level of skills
							// 111–113 off the damage, never below 0, and spawns a shield facing
							// the attacker on the flat plane.
							int mRef = 1;
							if (hasSkill(262))
								mRef = 2;
							if (hasSkill(263))
								mRef = 3;
							if (Random.Range(0, 100) < lckAdjust(mRef * 6 + 6))
								{
								RPC_AddHeal(264, 0, 0, mRef * 2, 0, 0, ActorNr);
								int xSkill = 0;
								if (hasSkill(111))
									xSkill = 1;
								if (hasSkill(112))
									xSkill = 2;
								if (hasSkill(113))
									xSkill = 3;
								nDamage = Mathf.Max(0, nDamage - 10 - 10 * xSkill);
								if (nDamage < 0)
									nDamage = 0;
								Vector3 epos = mTransform.position + mTransform.TransformDirection(0, 1, 1);
								Vector3 erot = mTransform.forward;
								if (nOwner)
									{
									erot = Math.vFlat(nOwner.transform.position - mTransform.position).normalized;
									epos = mTransform.position + erot + Vector3.up;
									}
								Instantiate(Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/shield"), epos, Quaternion.LookRotation(erot));
								}
							}

				// Each level of honor cuts KO by 10%, rounded down.
				if (hasSkill(412) && nKo > 0)
					{
					int nLv = getStatusLv("honor");
					if (nLv > 0)
						nKo = Mathf.FloorToInt((1.0f - 0.1f * nLv) * nKo);
					}
				}
			// Chameleon counter: effect 444 with value 350 goes to the attacker whenever
			// thunderDragon2 takes a damaging hit.
			if (Type == "Chameleon" && nDamage > 0 && nOC)
				if (actionState == "attack" && myCommand == "thunderDragon2")
					nOC.RPC_AddEffectDamage(444, 350, 0, 0, Vector3.zero, ActorNr);
			if (Type == "Mole")
				{
				if (actionState == "attack" && myCommand == "bunker1")
					{
					nDamage = Mathf.CeilToInt(0.50f * nDamage);
					nKo = 0;
					}
				if (actionState == "attack" && myCommand == "bunker2")
					{
					nDamage = Mathf.CeilToInt(0.25f * nDamage);
					nKo = 0;
					}
				}
			if (Type == "Monkey")
				{
				if (hasStatus("fireAvatar"))
					nKo = 0;
				if (hasStatus("earthForm"))
					nKo = 0;
				if (actionState == "attack" && myCommand == "sentinalGuard")
					{
					nDamage = Mathf.CeilToInt(0.50f * nDamage);
					nKo = 0;
					}
				}
			// reflect sends the full damage back to the attacker as effect 85, and the target
			// takes nothing, reported as code -85.
			if (nDamage > 0 && hasStatus("reflect") && nOC)
				{
				nOC.RPC_AddEffectDamage(85, nDamage, 0, 0, Vector3.zero, ActorNr);
				nActionCode = -85;
				nDamage = 0;
				nKo = 0;
				nHate = 0;
				}
			if (nDamage > 0 && hasStatus("salvation"))
				{
				nDamage = 0;
				nKo = 0;
				}
			// With a chance of lckAdjust(10·level + 10), the damage goes as effect 261 to one
			// random character in the area. If the pick is this character or no longer exists, the
			// hit goes through unchanged.
			if (nDamage > 0 && hasStatus("damageRoulette"))
				{
				int dS = getStatusLv("damageRoulette");
				if (Random.Range(0, 100) < lckAdjust(10 * dS + 10))
					{
					UnityScript.Lang.Array tList = Damage.FindAreaTarget(mTransform.position, 24, 12, 130816);
					if (tList.length > 0)
						{
						GameObject tEX = (GameObject)tList[Random.Range(0, tList.length)];
						if (tEX && tEX != this.gameObject)
							{
							tEX.GetComponent<CharacterControl>().RPC_AddEffectDamage(261, nDamage, 0, 0, Vector3.zero, ActorNr);
							nActionCode = -85;
							nDamage = 0;
							nKo = 0;
							nHate = 0;
							}
						}
					}
				}
			if (nDamage > 0 && hasStatus("buiten"))
				{
				// sID is read as an actor number. The linked character takes the damage through
				// its own RPC_AddDamage, with the original attacker kept as aNr, so its own rules
				// run. This character keeps the KO and hate, and only the local player sees the
				// link effect.
				statusClass tStatus = getStatus("buiten");
				if (tStatus != null)
					{
					if (Type != "Buiten1" && Type != "Buiten2" && Type != "Buiten3" && Type != "Buiten4")
						{
						GameObject mBT = (GameObject)PhotonClient.ActorNrList[tStatus.sID];
						if (mBT)
							{
							CharacterControl mBC = mBT.GetComponent<CharacterControl>();
							if (mBC.hp > 0)
								{
								mBC.RPC_AddDamage(1, nDamage, 0, 0, Vector3.zero, aNr);
								nDamage = 0;
								if (Game.mPlayer && this.gameObject == Game.mPlayer)
									{
									GameObject linkEnergy = (GameObject)Instantiate(Resources.Load("GameAssets/Characters/Elementals/Buiten/Effects/buitenLine"), mBT.collider.bounds.center, Quaternion.identity);
									if (linkEnergy)
										{
										BoltEmitter linkCom = linkEnergy.GetComponent<BoltEmitter>();
										if (linkCom)
											linkCom.TargetCollider = gameObject.collider;
										}
									}
								}
							}
						}
					}
				}
			if (Type == "Deadbull" && nDamage > 0 && nOC)
					nOC.RPC_AddEffectDamage(364, 1, 1, 0, Vector3.zero, ActorNr);
			if (Type == "PharaohCat" && actionState == "attack" && myCommand == "spinningGuard")
				{
				GameObject sEX = Damage.FindClosestTarget(mTransform.position, 24, 130816 - (1 << gameObject.layer));
				if (sEX)
					{
					CharacterControl sCC = sEX.GetComponent<CharacterControl>();
					if (sCC)
						{
						sCC.RPC_AddEffectDamage(253, nDamage, 0, 0, Vector3.zero, ActorNr);
						nActionCode = -86;
						nDamage = 0;
						nKo = 0;
						nHate = 0;
						}
					}
				}
			if (Type == "Menalisa" && nDamage > 0 && nOC)
					if (nOC.hasStatus("loveBind"))
						nOC.RPC_AddEffectDamage(31, (int)(0.50f * nDamage), 0, 0, Vector3.zero, ActorNr);
			if (Type == "BisonCult" && nDamage > 0 && nOC)
					nOC.RPC_AddEffectDamage(51, 2, 2, 0, Vector3.zero, ActorNr);
			if (Type == "Gadina4" && actionState == "attack" && myCommand == "earthGuard")
					nDamage = Mathf.CeilToInt(0.3f * nDamage);
			if (Type == "AutoGyroGun1" || Type == "AutoGyroGun2" || Type == "AutoGyroGun3" || Type == "AutoGyroGun4" || Type == "AutoGyroGun5")
				if (actionState == "attack" && myCommand == "hide")
					nDamage = Mathf.CeilToInt(0.3f * nDamage);
			// A FireBot that is standing or running, hit from more than 10 units away, raises a
			// fire wall toward the attacker. The damage becomes 2 whatever it was.
			if (Type == "FireBot" && nOwner != null)
				if ((nOwner.transform.position - mTransform.position).sqrMagnitude > 100)
					if (actionState == "standby" || actionState == "run")
						{
						gameObject.SendMessage("createFireWall", Math.vFlat(nOwner.transform.position - mTransform.position).normalized);
						nDamage = 2;
						}
			string mTrinket = trinket;
			// Only the one equipped trinket is checked. t_all46 blocks hits of 1–19 damage.
			// t_all67 rolls a flat 6% without luck, hits the attacker for 130, and still takes the
			// damage.
			if (mTrinket == "t_all46")
				{
				if (nDamage > 0 && nDamage < 20 && Random.Range(0, 100) < lckAdjust(20))
					{
					Chat.SubmitChat("none", "Chut's Bag blocked your damage!", eChatType.system, eChatMode.system);
					nActionCode = -85;
					nDamage = 0;
					}
				}
					else if (mTrinket == "t_all67")
						{
						if (nDamage > 0 && nDamage < 20 && Random.Range(0, 100) < 6)
							{
							Chat.SubmitChat("none", "Underworld Jem is activated!", eChatType.system, eChatMode.system);
							if (nOC)
								nOC.RPC_AddEffectDamage(1, 130, 0, 0, Vector3.zero, ActorNr);
							}
						}
							else if (mTrinket == "t_all91")
								{
								if (nDamage > 0 && Random.Range(0, 100) < lckAdjust(12))
									{
									Chat.SubmitChat("none", "Light Seal is activated!", eChatType.system, eChatMode.system);
									RPC_createEffect("lightSeal");
									}
								}
									else if (mTrinket == "t_all92")
										{
										// Fire Seal deals 100 damage to every other character in
										// the area. That damage is credited to the original
										// attacker aNr, not to this character.
										if (nDamage > 0 && Random.Range(0, 100) < lckAdjust(12))
											{
											UnityScript.Lang.Array fireList = Damage.FindAreaTarget(mTransform.position, 12, 6, 130816);
											foreach (GameObject fireEX in fireList)
												{
												if (fireEX != this.gameObject)
													{
													CharacterControl fireCC = fireEX.GetComponent<CharacterControl>();
													if (fireCC)
														fireCC.RPC_AddDamage(1, 100, 0, 0, Vector3.zero, aNr);
													}
												}
											RPC_createEffect("fireSeal");
											Chat.SubmitChat("none", "Fire Seal is activated!", eChatType.system, eChatMode.system);
											}
										}
											else if (mTrinket == "t_all93")
												{
												if (nDamage > 0 && Random.Range(0, 100) < lckAdjust(12))
													{
													RPC_createEffect("waterSeal");
													Chat.SubmitChat("none", "Water Seal is activated!", eChatType.system, eChatMode.system);
													}
												}
													else if (mTrinket == "t_all94")
														{
														if (nDamage > 0 && Random.Range(0, 100) < lckAdjust(12))
															{
															// Wind Seal pushes every other character in the area
															// 6 units away from this one and deals 1 damage to
															// each.
															UnityScript.Lang.Array windList = Damage.FindAreaTarget(mTransform.position, 12, 6, 130816);
															foreach (GameObject windEX in windList)
																{
																if (windEX != this.gameObject)
																	{
																	CharacterControl windCC = windEX.GetComponent<CharacterControl>();
																	Vector3 windForce = 6.0f * (windEX.transform.position - this.transform.position).normalized;
																	if (windCC)
																		windCC.RPC_AddDamage(1, 1, 0, 0, windForce, aNr);
																	}
																}
															RPC_createEffect("windSeal");
															Chat.SubmitChat("none", "Wind Seal is activated!", eChatType.system, eChatMode.system);
															}
														}
															else if (mTrinket == "t_all95")
																{
																if (nDamage > 0 && Random.Range(0, 100) < lckAdjust(12))
																	{
																	RPC_createEffect("earthSeal");
																	Chat.SubmitChat("none", "Earth Seal is activated!", eChatType.system, eChatMode.system);
																	}
																}
																	else if (mTrinket == "t_all96")
																		{
																		if (nDamage > 0 && Random.Range(0, 100) < lckAdjust(12))
																			{
																			RPC_createEffect("shadowSeal");
																			Chat.SubmitChat("none", "Shadow Seal is activated!", eChatType.system, eChatMode.system);
																			}
																		}
			// The Karazu pet blocks hits of up to 30 damage with a chance of lckAdjust(30). The
			// Small Pirate Fish pet below clears KO with a chance of lckAdjust(4).
			if (Stringf.getString(pet, 0, 5) == "p_skz" && nDamage > 0 && nDamage <= 30 && Random.Range(0, 100) < lckAdjust(30))
				{
				Chat.SubmitChat("none", "Karazu blocked 30 damage!", eChatType.system, eChatMode.system);
				nActionCode = -85;
				nDamage = 0;
				}
			if (Stringf.getString(pet, 0, 5) == "p_spf" && nKo > 0 && Random.Range(0, 100) < lckAdjust(4))
				{
				Chat.SubmitChat("none", "Small Pirate Fish blocked all your ko", eChatType.system, eChatMode.system);
				nKo = 0;
				}
			// The final values are handed to the AddDamage coroutine and are also sent in the
			// event below.
			StartCoroutine(AddDamage(nActionCode, nDamage, nKo, nHate, nForce, aNr));
			
			int sTeam = 0;
			// Score is added only when the attacker is on the local team's layer (mTeam + 7) and
			// this character started on another layer. It also requires that the attacker is the
			// local player, their summon, or their transform. The amount is a tenth of the damage
			// plus a fifth of the KO, rounded up. sTeam stays 0 otherwise.
			if (nOwner && nOwner.layer == Game.mTeam + 7 && mOriginalLayer != nOwner.layer)
				if (Game.mPlayer && nOwner == Game.mPlayer)
					{
					Game.mGameScore += Mathf.CeilToInt(0.10f * nDamage + 0.20f * nKo);
					sTeam = Game.mTeam;
					}
						else if (Game.mPlayer && nOC.isSummon && nOC.mSummoner != null && nOC.mSummoner == Game.mPlayer)
							{
							Game.mGameScore += Mathf.CeilToInt(0.10f * nDamage + 0.20f * nKo);
							sTeam = Game.mTeam;
							}
								else if (Game.mPlayer && nOC.isTransform && nOC.mTransformer != null && nOC.mTransformer == Game.mPlayer)
									{
									Game.mGameScore += Mathf.CeilToInt(0.10f * nDamage + 0.20f * nKo);
									sTeam = Game.mTeam;
									}
			// The final values are sent as event 91 from ActorNr. Force is multiplied by 1000 and
			// floored before the int16 conversion, so an x of 0.25 is sent as 250.
			Hashtable sData = new Hashtable();
			sData.Add(120, PhotonClient.cInt16(nActionCode));
			sData.Add(151, PhotonClient.cInt16(nDamage));
			sData.Add(152, PhotonClient.cInt16(nKo));
			sData.Add(153, PhotonClient.cInt16(nHate));
			sData.Add(154, PhotonClient.cInt16(Mathf.FloorToInt(nForce.x * 1000)));
			sData.Add(155, PhotonClient.cInt16(Mathf.FloorToInt(nForce.y * 1000)));
			sData.Add(156, PhotonClient.cInt16(Mathf.FloorToInt(nForce.z * 1000)));
			sData.Add(157, aNr);
			sData.Add(159, PhotonClient.cInt16(sTeam));
			PhotonClient.SendEvent(ActorNr, (byte)91, sData, true, true);
			}
		}
	}
}
