/*
 * Runs the Bison hero's first four normal-attack swings as hand-built coroutine state machines.
 * Each generator hands out a fresh enumerator whose MoveNext steps through timed stages by
 * yielding WaitForSeconds values. Swings one to three share one shape: mark the character as
 * attacking, play the animation and voice, pull nearby targets when weapon w_bsn59 is equipped,
 * then, on the owning client only, find targets in a cone or rectangle, deal damage, and apply
 * heal and splash bonuses scaled from the largest single hit. Each step that follows a wait, apart
 * from the final reset, returns false at once if actionState is no longer "attack", so other code
 * can cancel the rest of a swing. The fourth swing only steps through the coroutine returned by
 * onSp2.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class Bison : MonoBehaviour
{
	internal sealed partial class NAttack1Generator : GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// Captured at construction and copied into each new enumerator, so every enumeration
		/// replays the swing from the same start pose.
		/// </summary>
		internal Vector3 position;
		internal Vector3 direction;
		internal Bison owner;

		public NAttack1Generator(Vector3 mPos, Vector3 tDir, Bison self_)
		{
			position = mPos;
			direction = tDir;
			owner = self_;
		}

		/// <summary>
		/// Each call builds a new enumerator that starts in its initial state, so one generator can
		/// be enumerated more than once.
		/// </summary>
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new NAttack1Enumerator(position, direction, owner);
		}

		internal sealed partial class NAttack1Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// The coroutine's locals live here as fields so their values survive between yields;
			/// most are reassigned in the step that uses them.
			/// </summary>
			internal UnityScript.Lang.Array areaTargets;
			internal GameObject areaTarget;
			internal CharacterControl areaTargetChar;
			internal IEnumerator areaTargetEnumerator;
			internal int biggestHit;
			internal int bruteStrengthLv;
			internal int overPride;
			internal int berserkerRushLv;
			internal int colossalWeaponLv;
			/// <summary>
			/// The fixed search mask minus the bit of the Bison's own layer; it is set in step 3
			/// and reused for both the cone search and the splash search.
			/// </summary>
			internal int layerMask;
			internal UnityScript.Lang.Array targets;
			internal Vector3 hitPos;
			internal int damage;
			internal GameObject target;
			internal int damageDealt;
			internal IEnumerator targetEnumerator;
			internal int healAmount;
			internal UnityScript.Lang.Array splashTargets;
			internal GameObject splashTarget;
			internal bool alreadyHit;
			internal GameObject hitTarget;
			internal IEnumerator hitEnumerator;
			internal CharacterControl splashTargetChar;
			internal IEnumerator splashEnumerator;
			internal Vector3 position;
			internal Vector3 direction;
			internal Bison owner;

			public NAttack1Enumerator(Vector3 mPos, Vector3 tDir, Bison self_)
			{
				position = mPos;
				direction = tDir;
				owner = self_;
			}

			/// <summary>
			/// _state picks the step. The first call lands in default, each Yield stores the next
			/// step number along with the wait to return, and state 1 means finished. The waits are
			/// 0.3 s, 0.2 s and 0.2 s, so a full swing lasts about 0.7 s before standby.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						// If another action replaced "attack" during the 0.3 s wait, the coroutine
						// ends here, skipping the hits and the reset in step 4.
						if (owner.mChar.actionState != "attack")
						{
							return false;
						}
						// The voice plays only when the pvoice preference is nonzero (it defaults
						// to 1), and either this client owns the character or Game.mGameType is
						// above 4 and Game.mTeam equals mOriginalLayer minus 7.
						if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7)))
						{
							if (!owner.nAttack1Voice)
							{
								// The clip is loaded on first use and cached on the Bison, so
								// later swings reuse it. If loading fails, the field stays empty,
								// so each swing retries the load and logs the error.
								owner.nAttack1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/nAttack1", typeof(AudioClip));
							}
							if (owner.nAttack1Voice)
							{
								// Other players' Bisons are heard at 0.75 volume and the local one
								// at full volume.
								owner.audio.PlayOneShot(owner.nAttack1Voice, (!owner.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								Debug.LogError("Cannot find nAttack1 voice");
							}
						}
						// The pull is done only by the owning client, so each target receives it
						// once rather than once per viewer.
						if (owner.mChar.isMine && owner.mChar.weapon == "w_bsn59")
						{
							areaTargets = Damage.FindAreaTarget(owner.transform.position, 6f, 3f, 130816 - (1 << owner.gameObject.layer));
							areaTargetEnumerator = UnityRuntimeServices.GetEnumerator(areaTargets);
							while (areaTargetEnumerator.MoveNext())
							{
								object current = areaTargetEnumerator.Current;
								if (!(current is GameObject))
								{
									current = RuntimeServices.Coerce(current, typeof(GameObject));
								}
								areaTarget = (GameObject)current;
								areaTargetChar = (CharacterControl)areaTarget.GetComponent(typeof(CharacterControl));
								UnityRuntimeServices.Update(areaTargetEnumerator, areaTarget);
								// Passes a vector of length 5 pointing from the target toward the
								// Bison, together with the Bison's ActorNr. The component is used
								// without a check, so every object the search returns must carry a
								// CharacterControl.
								areaTargetChar.RPC_AddDamage(1, -1, 0, 0, 5f * (owner.transform.position - areaTarget.transform.position).normalized, owner.mChar.ActorNr);
								UnityRuntimeServices.Update(areaTargetEnumerator, areaTarget);
							}
						}
						return Yield(3, new WaitForSeconds(0.2f));
					case 3:
						if (owner.mChar.actionState != "attack")
						{
							return false;
						}
						// Ends the lunge started in default at speed 1, so the Bison moves forward
						// for 0.5 s.
						owner.mChar.moveSpeed = 0f;
						// Reset on every swing, so the bonuses below never carry over a hit from
						// an earlier run.
						biggestHit = 0;
						bruteStrengthLv = owner.getBruteStrengthLv();
						overPride = owner.getOverPride();
						berserkerRushLv = owner.mChar.getStatusLv("berserkerRush");
						colossalWeaponLv = owner.getColossalWeaponLv();
						layerMask = 130816 - (1 << owner.gameObject.layer);
						targets = null;
						hitPos = default(Vector3);
						// Example: bruteStrengthLv 2 and atk 130 give floor(0.55 * 130) = 71
						// before getCritPlus. The w_bsn59 cut below is applied after the crit, so
						// a result of 71 becomes floor(53.25) = 53.
						damage = owner.getCritPlus(Mathf.FloorToInt((0.5f + bruteStrengthLv * 0.025f) * owner.mChar.atk));
						if (owner.mChar.weapon == "w_bsn59")
						{
							damage = Mathf.FloorToInt(0.75f * damage);
						}
						// Only the owning client finds and damages targets. Remote copies play
						// just the animation and voice, so hits are not dealt twice.
						if (owner.mChar.isMine)
						{
							// The cone search starts half a unit behind the Bison and faces
							// forward. Its 5 and 2 arguments scale with rangeMod, and its 35
							// argument does not.
							targets = Damage.FindAngleTarget(owner.transform.position - 0.5f * owner.transform.forward, owner.transform.forward, 5f * owner.mChar.rangeMod, 35f, 2f * owner.mChar.rangeMod, layerMask);
							targetEnumerator = UnityRuntimeServices.GetEnumerator(targets);
							while (targetEnumerator.MoveNext())
							{
								object current = targetEnumerator.Current;
								if (!(current is GameObject))
								{
									current = RuntimeServices.Coerce(current, typeof(GameObject));
								}
								target = (GameObject)current;
								// Passes swing number 1, the damage, 1 + overPride, overPride *
								// 10, and a knock vector of length 0.5 pointing away from the
								// Bison. A result above zero means the hit landed.
								damageDealt = owner.mChar.hit(1, target, damage, 1 + overPride, overPride * 10, 0.5f * (target.transform.position - owner.transform.position).normalized);
								UnityRuntimeServices.Update(targetEnumerator, target);
								if (damageDealt > 0)
								{
									// The effect point is the target's collider centre passed
									// through Math.vFlat, raised by the Bison's height plus 1.2.
									hitPos = Math.vFlat(target.collider.bounds.center) + new Vector3(0f, owner.transform.position.y + 1.2f, 0f);
									UnityRuntimeServices.Update(targetEnumerator, target);
									// Plays the hit effect locally, then hands the same name and
									// arguments to ActionEvent.
									owner.RPC_nAttack_hit(hitPos, owner.transform.forward, 0);
									owner.ActionEvent("RPC_nAttack_hit", hitPos, owner.transform.forward, 0);
									// A separate onNormalAttackHit coroutine is started for each
									// target that was hit, and it runs on the Bison.
									owner.StartCoroutine_Auto(owner.onNormalAttackHit(target));
									UnityRuntimeServices.Update(targetEnumerator, target);
									// biggestHit keeps the largest single hit, not the sum. The heal and
									// the splash below scale from it.
									if (damageDealt > biggestHit)
									{
										biggestHit = damageDealt;
									}
								}
							}
							// These bonuses apply once per swing, whether one target was hit or
							// many.
							if (biggestHit > 0)
							{
								// sp rises by exactly one for a landed swing, however many targets
								// it struck.
								owner.mChar.sp++;
								if (overPride != 0)
								{
									owner.onOverPride();
								}
								if (berserkerRushLv > 0)
								{
									// Example: berserkerRushLv 1 and biggestHit 30 give
									// ceil(min(0.08 * 30, 8)) = ceil(2.4) = 3. With biggestHit
									// 150, the 8 * level cap applies and the heal is 8.
									healAmount = Mathf.CeilToInt(Mathf.Min((0.04f * berserkerRushLv + 0.04f) * biggestHit, 8 * berserkerRushLv));
									// The first argument, 250 + berserkerRushLv, changes with the
									// skill level.
									owner.mChar.RPC_AddHeal(250 + berserkerRushLv, healAmount, 0, 0, 0, 0, owner.mChar.ActorNr);
								}
								if (colossalWeaponLv > 0)
								{
									// The splash search is centred one unit ahead of the Bison and
									// uses the same mask as the cone.
									splashTargets = Damage.FindAreaTarget(owner.transform.position + owner.transform.forward, 8f, 4f, layerMask);
									splashEnumerator = UnityRuntimeServices.GetEnumerator(splashTargets);
									while (splashEnumerator.MoveNext())
									{
										object current = splashEnumerator.Current;
										if (!(current is GameObject))
										{
											current = RuntimeServices.Coerce(current, typeof(GameObject));
										}
										splashTarget = (GameObject)current;
										alreadyHit = false;
										// Rescans the cone list for every splash candidate, so
										// targets that already took the direct hit get no splash.
										hitEnumerator = UnityRuntimeServices.GetEnumerator(targets);
										while (hitEnumerator.MoveNext())
										{
											object hitObj = hitEnumerator.Current;
											if (!(hitObj is GameObject))
											{
												hitObj = RuntimeServices.Coerce(hitObj, typeof(GameObject));
											}
											hitTarget = (GameObject)hitObj;
											if (hitTarget == splashTarget)
											{
												alreadyHit = true;
											}
										}
										if (!alreadyHit)
										{
											splashTargetChar = (CharacterControl)splashTarget.GetComponent(typeof(CharacterControl));
											UnityRuntimeServices.Update(splashEnumerator, splashTarget);
											// Candidates with no CharacterControl or with hp of
											// zero or less are skipped.
											if (splashTargetChar && splashTargetChar.hp > 0)
											{
												// Example: colossalWeaponLv 2 and biggestHit 33 give
												// ceil(0.4 * 33) = ceil(13.2) = 14.
												splashTargetChar.RPC_AddEffectDamage(1, Mathf.CeilToInt(0.2f * colossalWeaponLv * biggestHit), 0, 0, Vector3.zero, 0);
											}
										}
									}
								}
							}
						}
						return Yield(4, new WaitForSeconds(0.2f));
					case 4:
						// Resets only if this swing is still the current command. A later swing
						// that has already set myCommand to "nAttack2" keeps its own state.
						if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "nAttack1")
						{
							owner.mChar.actionState = "standby";
							owner.mChar.actionTime = Time.time;
							owner.mChar.myCommand = "none";
							// Remote copies sync their stored positions and direction to where the
							// animation left the Bison.
							if (!owner.mChar.isMine)
							{
								owner.mChar.nPosition = owner.transform.position;
								owner.mChar.oPosition = owner.transform.position;
								owner.mChar.nDirection = owner.transform.forward;
							}
						}
						// YieldDefault(1) marks the coroutine finished, so any further MoveNext
						// lands in case 1 and returns false.
						YieldDefault(1);
						return false;
					default:
						// The first call sets up the swing. actionTime set here is what the second
						// swing measures its own delay from.
						owner.mChar.actionState = "attack";
						owner.mChar.actionTime = Time.time;
						owner.mChar.myCommand = "nAttack1";
						owner.mChar.addTimeOut("nAttack", 1.5f);
						// Snaps the Bison to the given position and faces it along the direction
						// after Math.vFlat, so every client starts the swing from the same pose.
						owner.transform.position = position;
						owner.transform.LookAt(position + Math.vFlat(direction));
						owner.PlayAnimation("nAttack1", 0.2f);
						owner.animation.wrapMode = WrapMode.Once;
						// Starts a slow forward lunge at speed 1, which step 3 stops.
						owner.mChar.vMovement = owner.transform.forward;
						owner.mChar.moveSpeed = 1f;
						return Yield(2, new WaitForSeconds(0.3f));
				}
			}
		}
	}

	/// <summary>
	/// Second swing. Unlike the first, it keeps the Bison where it stands, waits in relation to
	/// actionTime, moves at speed 2 and searches a rectangle. Damage, bonuses and cleanup follow
	/// the first swing.
	/// </summary>
	[System.Serializable]
	internal sealed class NAttack2Generator : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 tDir;

		internal Bison self;

		public NAttack2Generator(Vector3 tDir, Bison self_)
		{
			this.tDir = tDir;
			self = self_;
		}

		/// <summary>
		/// Each call builds a new enumerator that starts in its initial state.
		/// </summary>
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new Enumerator(tDir, self);
		}

		[System.Serializable]
		internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// The coroutine's locals live here as fields so their values survive between yields.
			/// </summary>
			internal Array tAry;

			internal GameObject tObj;

			internal CharacterControl tCC;

			internal IEnumerator tAryEnumerator;

			/// <summary>
			/// Holds the largest single hit of this swing, despite its name; the heal and splash
			/// scale from it.
			/// </summary>
			internal int tDist;

			internal int bruteStrengthLv;

			internal int overPride;

			internal int berserkerRushLv;

			internal int colossalWeaponLv;

			internal int targetLayer;

			internal Array ary;

			internal int thisATK;

			internal GameObject t;

			internal int hit;

			internal Vector3 tPos;

			internal IEnumerator aryEnumerator;

			internal int tInt;

			internal Array areaAry;

			internal GameObject areaTarget;

			internal bool bInHitsRange;

			internal GameObject hitTarget;

			internal IEnumerator hitEnumerator;

			internal CharacterControl cc;

			internal IEnumerator areaEnumerator;

			internal Vector3 tDir;

			internal Bison self;

			public Enumerator(Vector3 tDir, Bison self_)
			{
				this.tDir = tDir;
				self = self_;
			}

			/// <summary>
			/// Steps: a delay counted from actionTime, then 0.3 s, 0.2 s and 0.3 s, then the reset
			/// in state 5.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						if (self.mChar.actionState != "attack")
						{
							return false;
						}
						// The animation starts here, after the delay, rather than in the first
						// step.
						self.PlayAnimation("nAttack2", 0f);
						self.animation.wrapMode = WrapMode.Once;
						// Turns toward tDir as given, with no flattening, and the position is not
						// snapped.
						self.transform.LookAt(self.transform.position + tDir);
						self.mChar.vMovement = self.transform.forward;
						// Lunges at speed 2 until step 4 sets the speed back to zero.
						self.mChar.moveSpeed = 2f;
						self.mChar.addTimeOut("nAttack", 1.5f);
						return Yield(3, new WaitForSeconds(0.3f));
					case 3:
						if (self.mChar.actionState != "attack")
						{
							return false;
						}
						if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)))
						{
							if (!self.nAttack2Voice)
							{
								self.nAttack2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/nAttack2", typeof(AudioClip));
							}
							if (self.nAttack2Voice)
							{
								self.audio.PlayOneShot(self.nAttack2Voice, (!self.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								Debug.LogError("Cannot find nAttack2 voice");
							}
						}
						if (self.mChar.isMine && self.mChar.weapon == "w_bsn59")
						{
							tAry = Damage.FindAreaTarget(self.transform.position, 6f, 3f, 130816 - (1 << self.gameObject.layer));
							tAryEnumerator = UnityRuntimeServices.GetEnumerator(tAry);
							while (tAryEnumerator.MoveNext())
							{
								object current = tAryEnumerator.Current;
								if (!(current is GameObject))
								{
									current = RuntimeServices.Coerce(current, typeof(GameObject));
								}
								tObj = (GameObject)current;
								tCC = (CharacterControl)tObj.GetComponent(typeof(CharacterControl));
								UnityRuntimeServices.Update(tAryEnumerator, tObj);
								tCC.RPC_AddDamage(1, -1, 0, 0, 5f * (self.transform.position - tObj.transform.position).normalized, self.mChar.ActorNr);
								UnityRuntimeServices.Update(tAryEnumerator, tObj);
							}
						}
						return Yield(4, new WaitForSeconds(0.2f));
					case 4:
						if (self.mChar.actionState != "attack")
						{
							return false;
						}
						self.mChar.moveSpeed = 0f;
						tDist = 0;
						bruteStrengthLv = self.getBruteStrengthLv();
						overPride = self.getOverPride();
						berserkerRushLv = self.mChar.getStatusLv("berserkerRush");
						colossalWeaponLv = self.getColossalWeaponLv();
						if (self.mChar.isMine)
						{
							targetLayer = 130816 - (1 << self.gameObject.layer);
							// Rectangle search starting 0.5 * rangeMod behind the Bison, facing
							// forward, with all four size arguments scaled by rangeMod.
							ary = Damage.FindRecTarget(self.transform.position - 0.5f * self.mChar.rangeMod * self.transform.forward, self.transform.forward, 1f * self.mChar.rangeMod, 2f * self.mChar.rangeMod, 5f * self.mChar.rangeMod, 2f * self.mChar.rangeMod, targetLayer);
							// Uses the same coefficients as the first swing: 0.5 plus 0.025 per
							// bruteStrengthLv.
							thisATK = self.getCritPlus(Mathf.FloorToInt((0.5f + bruteStrengthLv * 0.025f) * self.mChar.atk));
							if (self.mChar.weapon == "w_bsn59")
							{
								thisATK = Mathf.FloorToInt(0.75f * thisATK);
							}
							aryEnumerator = UnityRuntimeServices.GetEnumerator(ary);
							while (aryEnumerator.MoveNext())
							{
								object current = aryEnumerator.Current;
								if (!(current is GameObject))
								{
									current = RuntimeServices.Coerce(current, typeof(GameObject));
								}
								t = (GameObject)current;
								// Swing number 2. The knock vector here is the Bison's forward
								// direction times 0.5, not the direction toward each target.
								hit = self.mChar.hit(2, t, thisATK, 1 + overPride, overPride * 10, 0.5f * self.transform.forward);
								UnityRuntimeServices.Update(aryEnumerator, t);
								if (hit > 0)
								{
									tPos = Math.vFlat(t.collider.bounds.center) + new Vector3(0f, self.transform.position.y + 1.2f, 0f);
									UnityRuntimeServices.Update(aryEnumerator, t);
									self.RPC_nAttack_hit(tPos, self.transform.forward, 0);
									self.ActionEvent("RPC_nAttack_hit", tPos, self.transform.forward, 0);
									self.StartCoroutine_Auto(self.onNormalAttackHit(t));
									UnityRuntimeServices.Update(aryEnumerator, t);
									if (hit > tDist)
									{
										tDist = hit;
									}
								}
							}
							if (tDist > 0)
							{
								self.mChar.sp++;
								if (overPride != 0)
								{
									self.onOverPride();
								}
								if (berserkerRushLv > 0)
								{
									// Same heal rule as the first swing: ceil(min((0.04 * level +
									// 0.04) * tDist, 8 * level)).
									tInt = Mathf.CeilToInt(Mathf.Min((0.04f * berserkerRushLv + 0.04f) * tDist, 8 * berserkerRushLv));
									self.mChar.RPC_AddHeal(250 + berserkerRushLv, tInt, 0, 0, 0, 0, self.mChar.ActorNr);
								}
								if (colossalWeaponLv > 0)
								{
									areaAry = Damage.FindAreaTarget(self.transform.position + self.transform.forward, 8f, 4f, targetLayer);
									areaEnumerator = UnityRuntimeServices.GetEnumerator(areaAry);
									while (areaEnumerator.MoveNext())
									{
										object current = areaEnumerator.Current;
										if (!(current is GameObject))
										{
											current = RuntimeServices.Coerce(current, typeof(GameObject));
										}
										areaTarget = (GameObject)current;
										bInHitsRange = false;
										// As in the first swing, targets already hit by the
										// rectangle are left out of the splash.
										hitEnumerator = UnityRuntimeServices.GetEnumerator(ary);
										while (hitEnumerator.MoveNext())
										{
											object hitObj = hitEnumerator.Current;
											if (!(hitObj is GameObject))
											{
												hitObj = RuntimeServices.Coerce(hitObj, typeof(GameObject));
											}
											hitTarget = (GameObject)hitObj;
											if (hitTarget == areaTarget)
											{
												bInHitsRange = true;
											}
										}
										if (!bInHitsRange)
										{
											cc = (CharacterControl)areaTarget.GetComponent(typeof(CharacterControl));
											UnityRuntimeServices.Update(areaEnumerator, areaTarget);
											if (cc && cc.hp > 0)
											{
												cc.RPC_AddEffectDamage(1, Mathf.CeilToInt(0.2f * colossalWeaponLv * tDist), 0, 0, Vector3.zero, 0);
											}
										}
									}
								}
							}
						}
						// Waits 0.3 s after the hits before ending the swing.
						return Yield(5, new WaitForSeconds(0.3f));
					case 5:
						// Resets only if this swing is still the current command, so a swing that
						// has taken over keeps its state.
						if (self.mChar.actionState == "attack" && self.mChar.myCommand == "nAttack2")
						{
							self.mChar.actionState = "standby";
							self.mChar.actionTime = Time.time;
							self.mChar.myCommand = "none";
							if (!self.mChar.isMine)
							{
								self.mChar.nPosition = self.transform.position;
								self.mChar.oPosition = self.transform.position;
								self.mChar.nDirection = self.transform.forward;
							}
						}
						YieldDefault(1);
						return false;
					default:
						self.mChar.actionState = "attack";
						self.mChar.myCommand = "nAttack2";
						// actionTime is not refreshed here, so the delay is measured from when it
						// was last set. Example: if the first swing reset to standby 0.2 s ago,
						// the wait is 0.5 s.
						return Yield(2, new WaitForSeconds(self.mChar.actionTime - Time.time + 0.7f));
				}
			}
		}
	}

	/// <summary>
	/// Third swing. It waits 1.4 s after actionTime, stands still for 0.1 s, then lunges at speed 4
	/// and strikes a rectangle with higher damage coefficients and a higher effect point.
	/// </summary>
	[System.Serializable]
	internal sealed class NAttack3Generator : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 tDir;

		internal Bison self;

		public NAttack3Generator(Vector3 tDir, Bison self_)
		{
			this.tDir = tDir;
			self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new Enumerator(tDir, self);
		}

		[System.Serializable]
		internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// The coroutine's locals live here as fields so their values survive between yields.
			/// </summary>
			internal Array tAry;

			internal GameObject tObj;

			internal CharacterControl tCC;

			internal IEnumerator tAryEnumerator;

			/// <summary>
			/// Holds the largest single hit of this swing, despite its name; the heal and splash
			/// scale from it.
			/// </summary>
			internal int tDist;

			internal int bruteStrengthLv;

			internal int overPride;

			internal int berserkerRushLv;

			internal int colossalWeaponLv;

			internal int targetLayer;

			internal Array ary;

			internal int thisATK;

			internal GameObject t;

			internal int hit;

			internal Vector3 tPos;

			internal IEnumerator aryEnumerator;

			internal int tInt;

			internal Array areaAry;

			internal GameObject areaTarget;

			internal bool bInHitsRange;

			internal GameObject hitTarget;

			internal IEnumerator hitEnumerator;

			internal CharacterControl cc;

			internal IEnumerator areaEnumerator;

			internal Vector3 tDir;

			internal Bison self;

			public Enumerator(Vector3 tDir, Bison self_)
			{
				this.tDir = tDir;
				self = self_;
			}

			/// <summary>
			/// Steps: a delay counted from actionTime, then 0.1 s, 0.3 s, 0.2 s and 0.3 s, then the
			/// reset in state 6.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						if (self.mChar.actionState != "attack")
						{
							return false;
						}
						self.PlayAnimation("nAttack3", 0f);
						self.animation.wrapMode = WrapMode.Once;
						self.transform.LookAt(self.transform.position + tDir);
						self.mChar.vMovement = self.transform.forward;
						// The Bison stays still for the first 0.1 s before the lunge begins.
						self.mChar.moveSpeed = 0f;
						self.mChar.addTimeOut("nAttack", 1.5f);
						return Yield(3, new WaitForSeconds(0.1f));
					case 3:
						if (self.mChar.actionState != "attack")
						{
							return false;
						}
						// The speed 4 lunge lasts through the next two waits, 0.5 s in all, until
						// step 5 stops it.
						self.mChar.moveSpeed = 4f;
						if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)))
						{
							if (!self.nAttack3Voice)
							{
								self.nAttack3Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/nAttack3", typeof(AudioClip));
							}
							if (self.nAttack3Voice)
							{
								self.audio.PlayOneShot(self.nAttack3Voice, (!self.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								Debug.LogError("Cannot find nAttack3 voice");
							}
						}
						return Yield(4, new WaitForSeconds(0.3f));
					case 4:
						if (self.mChar.actionState != "attack")
						{
							return false;
						}
						// The pull happens 0.3 s after the voice, later in this swing than in the
						// other two.
						if (self.mChar.isMine && self.mChar.weapon == "w_bsn59")
						{
							tAry = Damage.FindAreaTarget(self.transform.position, 6f, 3f, 130816 - (1 << self.gameObject.layer));
							tAryEnumerator = UnityRuntimeServices.GetEnumerator(tAry);
							while (tAryEnumerator.MoveNext())
							{
								object current = tAryEnumerator.Current;
								if (!(current is GameObject))
								{
									current = RuntimeServices.Coerce(current, typeof(GameObject));
								}
								tObj = (GameObject)current;
								tCC = (CharacterControl)tObj.GetComponent(typeof(CharacterControl));
								UnityRuntimeServices.Update(tAryEnumerator, tObj);
								tCC.RPC_AddDamage(1, -1, 0, 0, 5f * (self.transform.position - tObj.transform.position).normalized, self.mChar.ActorNr);
								UnityRuntimeServices.Update(tAryEnumerator, tObj);
							}
						}
						return Yield(5, new WaitForSeconds(0.2f));
					case 5:
						if (self.mChar.actionState != "attack")
						{
							return false;
						}
						self.mChar.moveSpeed = 0f;
						tDist = 0;
						bruteStrengthLv = self.getBruteStrengthLv();
						overPride = self.getOverPride();
						berserkerRushLv = self.mChar.getStatusLv("berserkerRush");
						colossalWeaponLv = self.getColossalWeaponLv();
						if (self.mChar.isMine)
						{
							targetLayer = 130816 - (1 << self.gameObject.layer);
							// The rectangle is shorter and wider than the second swing's: the size
							// arguments are 1.5, 4 and 3 times rangeMod.
							ary = Damage.FindRecTarget(self.transform.position - 0.5f * self.mChar.rangeMod * self.transform.forward, self.transform.forward, 1f * self.mChar.rangeMod, 1.5f * self.mChar.rangeMod, 4f * self.mChar.rangeMod, 3f * self.mChar.rangeMod, targetLayer);
							// Example: bruteStrengthLv 2 and atk 130 give floor(0.66 * 130) =
							// floor(85.8) = 85 before getCritPlus and any w_bsn59 cut.
							thisATK = self.getCritPlus(Mathf.FloorToInt((0.6f + bruteStrengthLv * 0.03f) * self.mChar.atk));
							if (self.mChar.weapon == "w_bsn59")
							{
								thisATK = Mathf.FloorToInt(0.75f * thisATK);
							}
							aryEnumerator = UnityRuntimeServices.GetEnumerator(ary);
							while (aryEnumerator.MoveNext())
							{
								object current = aryEnumerator.Current;
								if (!(current is GameObject))
								{
									current = RuntimeServices.Coerce(current, typeof(GameObject));
								}
								t = (GameObject)current;
								// Swing number 3, with a knock vector along the Bison's forward
								// direction.
								hit = self.mChar.hit(3, t, thisATK, 1 + overPride, overPride * 10, 0.5f * self.transform.forward);
								UnityRuntimeServices.Update(aryEnumerator, t);
								if (hit > 0)
								{
									// The effect point sits 1.5 above the Bison's height, instead
									// of the 1.2 used by the first two swings.
									tPos = Math.vFlat(t.collider.bounds.center) + new Vector3(0f, self.transform.position.y + 1.5f, 0f);
									UnityRuntimeServices.Update(aryEnumerator, t);
									self.RPC_nAttack_hit(tPos, self.transform.forward, 0);
									self.ActionEvent("RPC_nAttack_hit", tPos, self.transform.forward, 0);
									self.StartCoroutine_Auto(self.onNormalAttackHit(t));
									UnityRuntimeServices.Update(aryEnumerator, t);
									if (hit > tDist)
									{
										tDist = hit;
									}
								}
							}
							if (tDist > 0)
							{
								self.mChar.sp++;
								if (overPride != 0)
								{
									self.onOverPride();
								}
								if (berserkerRushLv > 0)
								{
									tInt = Mathf.CeilToInt(Mathf.Min((0.04f * berserkerRushLv + 0.04f) * tDist, 8 * berserkerRushLv));
									self.mChar.RPC_AddHeal(250 + berserkerRushLv, tInt, 0, 0, 0, 0, self.mChar.ActorNr);
								}
								if (colossalWeaponLv > 0)
								{
									areaAry = Damage.FindAreaTarget(self.transform.position + self.transform.forward, 8f, 4f, targetLayer);
									areaEnumerator = UnityRuntimeServices.GetEnumerator(areaAry);
									while (areaEnumerator.MoveNext())
									{
										object current = areaEnumerator.Current;
										if (!(current is GameObject))
										{
											current = RuntimeServices.Coerce(current, typeof(GameObject));
										}
										areaTarget = (GameObject)current;
										bInHitsRange = false;
										hitEnumerator = UnityRuntimeServices.GetEnumerator(ary);
										while (hitEnumerator.MoveNext())
										{
											object hitObj = hitEnumerator.Current;
											if (!(hitObj is GameObject))
											{
												hitObj = RuntimeServices.Coerce(hitObj, typeof(GameObject));
											}
											hitTarget = (GameObject)hitObj;
											if (hitTarget == areaTarget)
											{
												bInHitsRange = true;
											}
										}
										if (!bInHitsRange)
										{
											cc = (CharacterControl)areaTarget.GetComponent(typeof(CharacterControl));
											UnityRuntimeServices.Update(areaEnumerator, areaTarget);
											if (cc && cc.hp > 0)
											{
												cc.RPC_AddEffectDamage(1, Mathf.CeilToInt(0.2f * colossalWeaponLv * tDist), 0, 0, Vector3.zero, 0);
											}
										}
									}
								}
							}
						}
						// Waits 0.3 s after the hits before the reset.
						return Yield(6, new WaitForSeconds(0.3f));
					case 6:
						if (self.mChar.actionState == "attack" && self.mChar.myCommand == "nAttack3")
						{
							self.mChar.actionState = "standby";
							self.mChar.actionTime = Time.time;
							self.mChar.myCommand = "none";
							if (!self.mChar.isMine)
							{
								self.mChar.nPosition = self.transform.position;
								self.mChar.oPosition = self.transform.position;
								self.mChar.nDirection = self.transform.forward;
							}
						}
						YieldDefault(1);
						return false;
					default:
						self.mChar.actionState = "attack";
						self.mChar.myCommand = "nAttack3";
						// Example: if the second swing reset to standby 0.2 s ago, the wait is 1.2
						// s. As with the second swing, actionTime is not refreshed here.
						return Yield(2, new WaitForSeconds(self.mChar.actionTime - Time.time + 1.4f));
				}
			}
		}
	}

	[System.Serializable]
	internal sealed partial class NAttack4Generator : GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// The only captured state. Everything else comes from onSp2 when enumeration starts.
		/// </summary>
		internal Bison owner;

		public NAttack4Generator(Bison self_)
		{
			owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			// Each call builds a new enumerator with no body, so onSp2 is called again for each
			// enumeration.
			return new NAttack4Enumerator(owner);
		}

		// The body of this coroutine is Bison.onSp2 (Bison.NormalAttack4.cs); this runs it step by step.
		[System.Serializable]
		internal sealed class NAttack4Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// Created on the first MoveNext rather than in the constructor, so onSp2 does not run
			/// until the coroutine is actually stepped.
			/// </summary>
			internal IEnumerator body;
			internal Bison owner;

			public NAttack4Enumerator(Bison self_)
			{
				owner = self_;
			}

			public override bool MoveNext()
			{
				if (body == null)
				{
					body = owner.onSp2();
				}
				// Once the body ends, && stops before Yield and returns false. A value from the
				// body that is not a WaitForSeconds is passed on as null because of the "as" cast.
				return body.MoveNext() && Yield(2, body.Current as WaitForSeconds);
			}
		}
	}
}
