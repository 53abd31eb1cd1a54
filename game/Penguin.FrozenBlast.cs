public partial class Penguin : UnityEngine.MonoBehaviour
{
	internal sealed partial class brc : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal sealed partial class brd : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Runs the meteor strike as a timed sequence. The default state spawns the ring at zby
			/// and waits 1 s. State 2 spawns the falling effect and waits 1.2 s. State 3 shakes the
			/// camera, adds the color ramp and spawns the hit effect, then waits 0.4 s. State 4
			/// deals area damage and parks in state 1. Each Yield stores the state to resume in and
			/// returns true, so the coroutine runner waits on the given WaitForSeconds before the
			/// next call.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					default:
					{
						// The prefab is cached on the owning Penguin, so Resources.Load runs only
						// while the cached reference is missing. Unity's bool check also treats a
						// destroyed object as missing and reloads it.
						if (!zca.meteoraRingEffect) zca.meteoraRingEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/meteora_ring", typeof(UnityEngine.GameObject));
						if (zca.meteoraRingEffect) UnityEngine.Object.Instantiate(zca.meteoraRingEffect, zby, UnityEngine.Quaternion.identity);
						else UnityEngine.Debug.LogError("Cannot find meteora_ring Effect");
						// The focusIntellect value is captured here, before the owner removes the
						// status. zbq keeps it so the damage in state 4 still uses the value from
						// cast time, at one percent extra damage per point.
						zbq = (int)zca.mChar.getStatusValue("focusIntellect");
						// Every client reads the bonus, but only the owning client issues the
						// removal.
						if (zca.mChar.isMine) zca.mChar.RPC_RemoveStatus("focusIntellect");
						return Yield(2, new UnityEngine.WaitForSeconds(1f));
					}
					case 2:
					{
						if (!zca.meteoraEffectRef) zca.meteoraEffectRef = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/meteora", typeof(UnityEngine.GameObject));
						if (zca.meteoraEffectRef)
						{
							zbr = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(zca.meteoraEffectRef, zby, UnityEngine.Quaternion.identity);
							// Only level 2 enlarges the falling effect, by 1.25 on each axis;
							// every other level keeps the prefab's own scale.
							if (zbz == 2) zbr.transform.localScale = UnityEngine.Vector3.one * 1.25f;
						}
						else UnityEngine.Debug.LogError("Cannot find Meteora Effect");
						return Yield(3, new UnityEngine.WaitForSeconds(1.2f));
					}
					case 3:
					{
						// SendMessage reaches any component on the main camera with a method of
						// exactly this name, so the spelling must match the receiver.
						UnityEngine.Camera.main.SendMessage("AddCamereShake", 1);
						// This needs a CameraEffect component on the main camera, because zbs is
						// used on the next line without a check.
						zbs = (CameraEffect)UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect));
						zbs.AddColorRamp("whiteRamp", "none", 10f, new UnityEngine.Vector4(0f, 0.6f, 0.5f, 0.5f));
						if (!zca.meteoraHitEffect) zca.meteoraHitEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/meteora_hit", typeof(UnityEngine.GameObject));
						if (zca.meteoraHitEffect) UnityEngine.Object.Instantiate(zca.meteoraHitEffect, zby, UnityEngine.Quaternion.identity);
						else UnityEngine.Debug.LogError("Cannot find meteora_hit Effect");
						return Yield(4, new UnityEngine.WaitForSeconds(0.4f));
					}
					case 4:
					{
						UnityEngine.Camera.main.SendMessage("AddCamereShake", 2);
						// Only the owning client searches for targets and applies hits, so damage
						// is dealt once per cast; other clients only see the effects and the
						// shake.
						if (zca.mChar.isMine)
						{
							// The mask is the constant with the bit for the caster's own layer
							// subtracted, so objects on the caster's layer are left out of the
							// search.
							zbt = 130816 - (1 << zca.gameObject.layer);
							// The search size grows by 3 per level, as 6 + 3·zbz: level 1 gives 9
							// and level 2 gives 12. The 6f argument is passed unchanged at every
							// level.
							zbu = Damage.FindAreaTarget(zby, 6 + zbz * 3, 6f, zbt);
							// The base damage is 200 + 150 per level. It goes through talAdjust,
							// is scaled by the captured bonus and is truncated to int. For
							// example, if talAdjust returns 500 and zbq is 20, the result is
							// (int)(500·1.2) = 600.
							zbv = (int)(zca.mChar.talAdjust(200 + 150 * zbz) * (1f + 0.01f * zbq));
							zbx = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(zbu);
							while (zbx.MoveNext())
							{
								object current = zbx.Current;
								// Entries in a UnityScript Array are untyped, so anything not
								// already a GameObject is coerced before the cast.
								if (!(current is UnityEngine.GameObject)) current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(UnityEngine.GameObject));
								zbw = (UnityEngine.GameObject)current;
								// The hit code is 270 plus the level (272 at level 2), and every
								// target gets the same precomputed zbv.
								zca.mChar.hit(270 + zbz, zbw, zbv, 0, 0, UnityEngine.Vector3.zero);
								// This follows the UnityScript foreach pattern of writing the loop
								// variable back into the enumerator after each pass.
								UnityScript.Lang.UnityRuntimeServices.Update(zbx, zbw);
							}
						}
						// State 1 is terminal, so any later MoveNext call also returns false.
						YieldDefault(1);
						return false;
					}
					case 1:
					{
						return false;
					}
				}
			}


			/// <summary>
			/// This is the focusIntellect bonus captured in the first state and applied to damage
			/// in state 4.
			/// </summary>
			internal int zbq;
			/// <summary>
			/// This is the falling-effect instance; it is kept only so it can be rescaled at level
			/// 2.
			/// </summary>
			internal UnityEngine.GameObject zbr;
			internal CameraEffect zbs;
			internal int zbt;
			/// <summary>
			/// These are the targets returned by the area search in state 4; they are filled only
			/// on the owning client.
			/// </summary>
			internal UnityScript.Lang.Array zbu;
			internal int zbv;
			internal UnityEngine.GameObject zbw;
			internal System.Collections.IEnumerator zbx;
			/// <summary>
			/// This is the world position where the ring, the falling effect and the hit effect
			/// spawn, and the centre of the damage search.
			/// </summary>
			internal UnityEngine.Vector3 zby;
			/// <summary>
			/// The skill level drives the effect scale, the search size, the damage and the hit
			/// code.
			/// </summary>
			internal int zbz;
			/// <summary>
			/// The owning Penguin supplies the cached prefabs and the character used for status,
			/// ownership and hits.
			/// </summary>
			internal Penguin zca;

			/// <summary>
			/// Only the position, level and owner are set here; every other field is filled as the
			/// states run.
			/// </summary>
			public brd(UnityEngine.Vector3 mPos, int sLv, Penguin self_)
			{
				zby = mPos;
				zbz = sLv;
				zca = self_;
			}
		}

		internal UnityEngine.Vector3 zcb;
		internal int zcc;
		internal Penguin zcd;

		/// <summary>
		/// The arguments are kept so that each GetEnumerator call can build a fresh brd starting
		/// from the default state; enumerating twice replays the whole strike.
		/// </summary>
		public brc(UnityEngine.Vector3 mPos, int sLv, Penguin self_)
		{
			zcb = mPos;
			zcc = sLv;
			zcd = self_;
		}

		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new brd(zcb, zcc, zcd);
		}
	}

	/// <summary>
	/// The returned enumerator does nothing until something drives it, for example StartCoroutine.
	/// Each call builds a new generator and a new enumerator from the arguments.
	/// </summary>
	public virtual System.Collections.IEnumerator RPC_frozenBlast_cast(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) { return new FrozenBlastCastGenerator(mPos, tDir, tID, sLv, this).GetEnumerator(); }

	[System.Serializable]
	internal sealed class FrozenBlastCastGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		/// <summary>
		/// The cast arguments are stored here and copied into each enumerator that GetEnumerator
		/// creates.
		/// </summary>
		internal UnityEngine.Vector3 position;

		internal UnityEngine.Vector3 direction;

		internal int targetId;

		internal int skillLevel;

		internal Penguin owner;

		public FrozenBlastCastGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv, Penguin self_)
		{
			position = mPos;
			direction = tDir;
			targetId = tID;
			skillLevel = sLv;
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new FrozenBlastCastEnumerator(position, direction, targetId, skillLevel, owner);
		}

		[System.Serializable]
		internal sealed class FrozenBlastCastEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// The target is resolved from targetId in state 2 and reused in state 3 to aim
			/// multiCast. It stays null when this client is not the owner or targetId is 0, and
			/// that also blocks multiCast.
			/// </summary>
			internal UnityEngine.GameObject target;

			internal UnityEngine.Vector3 position;

			internal UnityEngine.Vector3 direction;

			internal int targetId;

			internal int skillLevel;

			internal Penguin owner;

			public FrozenBlastCastEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv, Penguin self_)
			{
				position = mPos;
				direction = tDir;
				targetId = tID;
				skillLevel = sLv;
				owner = self_;
			}

			/// <summary>
			/// This drives a single frozen blast cast. The default state starts the attack, places
			/// and turns the caster, plays the animation and a voice line, then waits 0.4 s. State
			/// 2 spawns the cast effect and fires at the target, then waits 0.1 s. State 3 can
			/// chain a multiCast and end; otherwise it waits 0.3 s for state 4 to return to
			/// standby. Each later state first checks that actionState and myCommand still mark
			/// this cast, and stops if another action has replaced them.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					default:
					{
						// These three fields mark the cast as running. States 2–4 compare against
						// "attack" and "frozenBlast" to detect an interruption.
						owner.mChar.actionState = "attack";
						owner.mChar.actionTime = UnityEngine.Time.time;
						owner.mChar.myCommand = "frozenBlast";
						owner.transform.position = position;
						// The caster is snapped to the cast position and turned toward a point
						// offset by Math.vFlat of the cast direction.
						owner.transform.LookAt(position + Math.vFlat(direction));
						owner.animation.Rewind();
						owner.PlayAnimation("cast3", 0f);
						owner.animation.wrapMode = UnityEngine.WrapMode.Once;
						// With moveSpeed at zero the caster stays in place during the cast, while
						// vMovement matches the new facing.
						owner.mChar.vMovement = owner.cachedTransform.forward;
						owner.mChar.moveSpeed = 0f;
						// Voices play unless the pvoice preference has been set to 0; a missing
						// key counts as 1.
						if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
						{
							// Voices play for the local player's own character. When
							// Game.mGameType is above 4, they also play for a character whose
							// mOriginalLayer minus 7 equals Game.mTeam.
							if (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7)
							{
								// There is a 12 s voice cooldown. A cast at t=10 sets the cooldown
								// end to 22. A recast at t=15 plays the multiCast clip instead,
								// and a cast at t=23 plays a named voice again.
								if (!(UnityEngine.Time.time <= owner.frozenBlastVoiceTime))
								{
									owner.frozenBlastVoiceTime = UnityEngine.Time.time + 12f;
									// Having skill 403 switches to the frozenBreak voice pair.
									// Random.Range(0, 2) returns 0 or 1, so each clip of the pair
									// plays about half the time.
									if (owner.mChar.hasSkill(403))
									{
										if (UnityEngine.Random.Range(0, 2) == 0)
										{
											if (!owner.frozenBreakVoice1)
											{
												owner.frozenBreakVoice1 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/frozenBreak1", typeof(UnityEngine.AudioClip));
											}
											if (owner.frozenBreakVoice1)
											{
												// Own casts play at full volume, other characters'
												// casts at 0.75.
												owner.audio.PlayOneShot(owner.frozenBreakVoice1, (!owner.mChar.isMine) ? 0.75f : 1f);
											}
											else
											{
												UnityEngine.Debug.LogError("Cannot find frozenBreak1 voice");
											}
										}
										else
										{
											if (!owner.frozenBreakVoice2)
											{
												owner.frozenBreakVoice2 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/frozenBreak2", typeof(UnityEngine.AudioClip));
											}
											if (owner.frozenBreakVoice2)
											{
												owner.audio.PlayOneShot(owner.frozenBreakVoice2, (!owner.mChar.isMine) ? 0.75f : 1f);
											}
											else
											{
												UnityEngine.Debug.LogError("Cannot find frozenBreak2 voice");
											}
										}
									}
									else if (UnityEngine.Random.Range(0, 2) == 0)
									{
										if (!owner.frozenBlastVoice1)
										{
											owner.frozenBlastVoice1 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/frozenBlast1", typeof(UnityEngine.AudioClip));
										}
										if (owner.frozenBlastVoice1)
										{
											owner.audio.PlayOneShot(owner.frozenBlastVoice1, (!owner.mChar.isMine) ? 0.75f : 1f);
										}
										else
										{
											UnityEngine.Debug.LogError("Cannot find frozenBlast1 voice");
										}
									}
									else
									{
										if (!owner.frozenBlastVoice2)
										{
											owner.frozenBlastVoice2 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/frozenBlast2", typeof(UnityEngine.AudioClip));
										}
										if (owner.frozenBlastVoice2)
										{
											owner.audio.PlayOneShot(owner.frozenBlastVoice2, (!owner.mChar.isMine) ? 0.75f : 1f);
										}
										else
										{
											UnityEngine.Debug.LogError("Cannot find frozenBlast2 voice");
										}
									}
								}
								else
								{
									// During the cooldown the multiCast clip plays. It is cached
									// in audioClip_11, which the arctic wind cast also uses.
									if (!owner.audioClip_11)
									{
										owner.audioClip_11 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/multiCast", typeof(UnityEngine.AudioClip));
									}
									if (owner.audioClip_11)
									{
										owner.audio.PlayOneShot(owner.audioClip_11, (!owner.mChar.isMine) ? 0.75f : 1f);
									}
									else
									{
										UnityEngine.Debug.LogError("Cannot find multiCast voice");
									}
								}
							}
						}
						return Yield(2, new UnityEngine.WaitForSeconds(0.4f));
					}
					case 2:
					{
						// If another action changed the state during the 0.4 s wait, the cast ends
						// here without firing or resetting to standby.
						if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "frozenBlast")
						{
							return false;
						}
						// castEffect spawns one unit up and one unit forward in the caster's local
						// space; it must already be assigned on the Penguin.
						UnityEngine.Object.Instantiate(owner.castEffect, owner.cachedTransform.position + owner.cachedTransform.TransformDirection(0f, 1f, 1f), owner.cachedTransform.rotation);
						// Only the owner resolves and fires. A targetId of 0 skips firing but
						// still lets the cast continue to state 3.
						if (owner.mChar.isMine && targetId != 0)
						{
							// The target GameObject is looked up in PhotonClient.ActorNrList by
							// targetId and coerced if the stored entry is not already a
							// GameObject.
							object found = PhotonClient.ActorNrList[targetId];
							if (!(found is UnityEngine.GameObject)) found = Boo.Lang.Runtime.RuntimeServices.Coerce(found, typeof(UnityEngine.GameObject));
							target = (UnityEngine.GameObject)found;
							if (target)
							{
								// The fire coroutine runs locally first. ActionEvent then receives
								// the method name with the level appended ("RPC_frozenBlast_fire3"
								// at level 3) along with the same position, direction and target
								// id.
								owner.StartCoroutine_Auto(owner.RPC_frozenBlast_fire(target.transform.position, owner.cachedTransform.forward, targetId, skillLevel));
								if (PhotonClient.IsInitialized()) owner.ActionEvent("RPC_frozenBlast_fire" + skillLevel, target.transform.position, owner.cachedTransform.forward, targetId);
							}
						}
						return Yield(3, new UnityEngine.WaitForSeconds(0.1f));
					}
					case 3:
					{
						if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "frozenBlast")
						{
							return false;
						}
						// A multiCast spends one level per chained cast, and the status is removed
						// when reduceStatusLv returns 0. For example, level 2 allows two chained
						// casts, and the second one removes the status.
						if (owner.mChar.isMine && target && owner.mChar.getStatusLv("multiCast") > 0)
						{
							if (owner.mChar.reduceStatusLv("multiCast", 1) == 0) owner.mChar.RPC_RemoveStatus("multiCast");
							// The chained cast aims from the current position toward the target.
							// This enumerator then ends without the standby reset of state 4.
							owner.RPC_frozenBlast_multiCast(owner.cachedTransform.position, Math.vFlat(target.transform.position - owner.cachedTransform.position), targetId, skillLevel);
							if (PhotonClient.IsInitialized())
							{
								owner.ActionEvent("RPC_frozenBlast_cast" + skillLevel, owner.cachedTransform.position, Math.vFlat(target.transform.position - owner.cachedTransform.position), targetId);
							}
							return false;
						}
						// Without a multiCast the caster holds the pose for another 0.3 s before
						// state 4.
						return Yield(4, new UnityEngine.WaitForSeconds(0.3f));
					}
					case 4:
					{
						// The reset to standby happens only if this cast is still the active
						// action, so a newer action's state is never overwritten. nPosition is set
						// to where the caster stands now.
						if (!(owner.mChar.actionState != "attack") && !(owner.mChar.myCommand != "frozenBlast"))
						{
							owner.mChar.actionState = "standby";
							owner.mChar.actionTime = UnityEngine.Time.time;
							owner.mChar.myCommand = "none";
							owner.mChar.nPosition = owner.cachedTransform.position;
							YieldDefault(1);
						}
						return false;
					}
					case 1:
					{
						return false;
					}
				}
			}
		}
	}

	/// <summary>
	/// The blast position, level and owner are kept so each GetEnumerator call can start a fresh
	/// brh.
	/// </summary>
	[System.Serializable]
	internal sealed class brg : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityEngine.Vector3 position;

		internal int skillLevel;

		internal Penguin owner;

		public brg(UnityEngine.Vector3 mPos, int sLv, Penguin self_)
		{
			position = mPos;
			skillLevel = sLv;
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new brh(position, skillLevel, owner);
		}

		[System.Serializable]
		internal sealed class brh : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// This effect instance is spawned only when the owner has skill 403; otherwise
			/// blastEffect is used.
			/// </summary>
			internal UnityEngine.GameObject breakEffect;

			internal UnityEngine.GameObject blastEffect;

			/// <summary>
			/// This is the focusIntellect value captured when damage is dealt; it adds one percent
			/// damage per point.
			/// </summary>
			internal int intellectBonus;

			internal int targetMask;

			/// <summary>
			/// The search radius, also used as the divisor for the distance falloff.
			/// </summary>
			internal int radius;

			internal UnityScript.Lang.Array targets;

			internal int damage;

			/// <summary>
			/// This is set when any target gets the skill-403 ice bonus, so the break feedback
			/// plays once per blast rather than once per target.
			/// </summary>
			internal bool frozenBreak;

			internal UnityEngine.GameObject target;

			internal float distanceRatio;

			internal CharacterControl targetControl;

			internal System.Collections.IEnumerator targetEnumerator;

			internal CameraEffect cameraEffect;

			internal UnityEngine.Vector3 position;

			internal int skillLevel;

			internal Penguin owner;

			public brh(UnityEngine.Vector3 mPos, int sLv, Penguin self_)
			{
				position = mPos;
				skillLevel = sLv;
				owner = self_;
			}

			/// <summary>
			/// This drives a single blast at position. The default state spawns the frozenBreak
			/// effect (with skill 403) or the frozenBlast effect, scaled by level, and waits 1 s.
			/// State 2 then captures the bonus and, on the owning client only, damages, chills and
			/// rewards for each target in range. It parks in state 1, where any further MoveNext
			/// returns false.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					default:
					{
						if (owner.mChar.hasSkill(403))
						{
							if (!owner.gameObject_22) owner.gameObject_22 = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/frozenBreak", typeof(UnityEngine.GameObject));
							if (owner.gameObject_22)
							{
								breakEffect = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(owner.gameObject_22, position, UnityEngine.Quaternion.identity);
								// The scale is 0.4·level + 0.2: level 1 gives 0.6 and level 3
								// gives 1.4.
								if (breakEffect) breakEffect.transform.localScale = UnityEngine.Vector3.one * (skillLevel * 0.4f + 0.2f);
							}
							else UnityEngine.Debug.LogError("Cannot find frozenBreak Effect");
						}
						else
						{
							if (!owner.frozenBlastEffect) owner.frozenBlastEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/frozenBlast", typeof(UnityEngine.GameObject));
							if (owner.frozenBlastEffect)
							{
								blastEffect = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(owner.frozenBlastEffect, position, UnityEngine.Quaternion.identity);
								if (blastEffect) blastEffect.transform.localScale = UnityEngine.Vector3.one * (skillLevel * 0.4f + 0.2f);
							}
							else UnityEngine.Debug.LogError("Cannot find frozenBlast Effect");
						}
						return Yield(2, new UnityEngine.WaitForSeconds(1f));
					}
					case 2:
					{
						// The bonus is read on every client before the owner removes the status,
						// so the damage below uses the value from before removal.
						intellectBonus = (int)owner.mChar.getStatusValue("focusIntellect");
						if (owner.mChar.isMine) owner.mChar.RPC_RemoveStatus("focusIntellect");
						if (owner.mChar.isMine)
						{
							// The owner's own layer bit is subtracted from the constant mask,
							// which leaves the caster's layer out of the search.
							targetMask = 130816 - (1 << owner.gameObject.layer);
							// The radius is 2 + level, plus 2 more with skill 403. Level 3 gives 5
							// without the skill and 7 with it.
							radius = 2 + skillLevel + ((!owner.mChar.hasSkill(403)) ? 0 : 2);
							targets = Damage.FindAreaTarget(position, radius, 3f, targetMask);
							// The base damage is 12·level + 18 (54 at level 3). It goes through
							// talAdjust, is scaled by 1 + 0.01·bonus and is truncated.
							damage = (int)(owner.mChar.talAdjust(skillLevel * 12 + 18) * (1f + 0.01f * intellectBonus));
							frozenBreak = false;
							targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
							while (targetEnumerator.MoveNext())
							{
								object current = targetEnumerator.Current;
								if (!(current is UnityEngine.GameObject)) current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(UnityEngine.GameObject));
								target = (UnityEngine.GameObject)current;
								// Distance over radius is clamped to 0–1. With the falloff below,
								// a target at the centre takes full damage and one at or beyond
								// the edge takes half. For example, 60 damage at 3.5 units in a
								// radius of 7 gives a ratio of 0.5 and 45 damage.
								distanceRatio = UnityEngine.Mathf.Clamp((target.transform.position - position).magnitude / radius, 0f, 1f);
								UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
								targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
								UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
								// Targets without a CharacterControl are skipped entirely and take
								// no hit.
								if (targetControl)
								{
									// The ice check runs before this blast's hit adds ice, so only
									// ice that was already on the target counts. The bonus is 15
									// per ice level, for example 45 at ice level 3.
									if (owner.mChar.hasSkill(403) && targetControl.hasStatus("ice"))
									{
										targetControl.RPC_AddEffectDamage(403, 15 * targetControl.getStatusLv("ice"), 0, 0, UnityEngine.Vector3.zero, owner.mChar.ActorNr);
										frozenBreak = true;
									}
									// When hit returns nonzero, the target gets ice at the skill
									// level with chaAdjust(3) as its value, and the caster gains 1
									// sp per target hit this way.
									if (owner.mChar.hit(300 + skillLevel, target, (int)((1f - 0.5f * distanceRatio) * damage), 1, 0, 0.5f * UnityEngine.Vector3.up) != 0)
									{
										targetControl.RPC_AddStatus("ice", skillLevel, owner.mChar.chaAdjust(3), 0, owner.mChar.ActorNr);
										owner.mChar.sp = owner.mChar.sp + 1;
									}
								}
							}
							// The message, sound and white ramp play once after the loop if any
							// target qualified.
							if (frozenBreak)
							{
								UnityEngine.Camera.main.SendMessage("newGameMessage", "Frozen Break!");
								if (!owner.iceBreakSFX) owner.iceBreakSFX = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Sounds/iceBreak", typeof(UnityEngine.AudioClip));
								if (owner.iceBreakSFX) owner.audio.PlayOneShot(owner.iceBreakSFX);
								else UnityEngine.Debug.LogError("Missing iceBreak_fx");
								cameraEffect = (CameraEffect)UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect));
								// This needs a CameraEffect component on the main camera, because
								// the result is used without a check.
								cameraEffect.AddColorRamp("whiteRamp", "burstMask", 1f, new UnityEngine.Vector4(0f, 0f, 0.1f, 0.1f));
							}
						}
						YieldDefault(1);
						return false;
					}
					case 1:
					{
						return false;
					}
				}
			}
		}
	}

	/// <summary>
	/// This mirrors the frozen blast cast, but its fire step aims at the cast position rather than
	/// a looked-up target. The enumerator does nothing until something drives it.
	/// </summary>
	public virtual System.Collections.IEnumerator RPC_arcticWind_cast(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) { return new ArcticWindCastGenerator(mPos, tDir, tID, sLv, this).GetEnumerator(); }

	[System.Serializable]
	internal sealed class ArcticWindCastGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityEngine.Vector3 position;

		internal UnityEngine.Vector3 direction;

		internal int targetId;

		internal int skillLevel;

		internal Penguin owner;

		public ArcticWindCastGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv, Penguin self_)
		{
			position = mPos;
			direction = tDir;
			targetId = tID;
			skillLevel = sLv;
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new ArcticWindCastEnumerator(position, direction, targetId, skillLevel, owner);
		}

		[System.Serializable]
		internal sealed class ArcticWindCastEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal UnityEngine.Vector3 position;

			internal UnityEngine.Vector3 direction;

			internal int targetId;

			internal int skillLevel;

			internal Penguin owner;

			public ArcticWindCastEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv, Penguin self_)
			{
				position = mPos;
				direction = tDir;
				targetId = tID;
				skillLevel = sLv;
				owner = self_;
			}

			/// <summary>
			/// The state order matches the frozen blast cast under the "arcticWind" command. Firing
			/// comes 0.4 s in, and state 3 either chains a multiCast or waits 0.2 s before the
			/// standby reset. Unlike frozen blast, it fires whenever this client is the owner, with
			/// no target lookup, and the wait after firing is 0.2 s.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					default:
					{
						owner.mChar.actionState = "attack";
						owner.mChar.actionTime = UnityEngine.Time.time;
						owner.mChar.myCommand = "arcticWind";
						owner.transform.position = position;
						owner.transform.LookAt(position + Math.vFlat(direction));
						owner.animation.Rewind();
						owner.PlayAnimation("cast3", 0f);
						owner.animation.wrapMode = UnityEngine.WrapMode.Once;
						owner.mChar.vMovement = owner.cachedTransform.forward;
						owner.mChar.moveSpeed = 0f;
						if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
						{
							if (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7)
							{
								// Uses its own 12s voice cooldown (arcticWindVoiceTime), separate from frozen
								// blast.
								if (!(UnityEngine.Time.time <= owner.arcticWindVoiceTime))
								{
									owner.arcticWindVoiceTime = UnityEngine.Time.time + 12f;
									// Having skill 413 switches to the deadlyFrost voice pair,
									// each clip chosen about half the time.
									if (owner.mChar.hasSkill(413))
									{
										if (UnityEngine.Random.Range(0, 2) == 0)
										{
											if (!owner.deadlyFrostVoice1)
											{
												owner.deadlyFrostVoice1 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/deadlyFrost1", typeof(UnityEngine.AudioClip));
											}
											if (owner.deadlyFrostVoice1)
											{
												owner.audio.PlayOneShot(owner.deadlyFrostVoice1, (!owner.mChar.isMine) ? 0.75f : 1f);
											}
											else
											{
												UnityEngine.Debug.LogError("Cannot find deadlyFrost1 voice");
											}
										}
										else
										{
											if (!owner.deadlyFrostVoice2)
											{
												owner.deadlyFrostVoice2 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/deadlyFrost2", typeof(UnityEngine.AudioClip));
											}
											if (owner.deadlyFrostVoice2)
											{
												owner.audio.PlayOneShot(owner.deadlyFrostVoice2, (!owner.mChar.isMine) ? 0.75f : 1f);
											}
											else
											{
												UnityEngine.Debug.LogError("Cannot find deadlyFrost2 voice");
											}
										}
									}
									else if (UnityEngine.Random.Range(0, 2) == 0)
									{
										if (!owner.arcticWindVoice1)
										{
											owner.arcticWindVoice1 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/arcticWind1", typeof(UnityEngine.AudioClip));
										}
										if (owner.arcticWindVoice1)
										{
											owner.audio.PlayOneShot(owner.arcticWindVoice1, (!owner.mChar.isMine) ? 0.75f : 1f);
										}
										else
										{
											UnityEngine.Debug.LogError("Cannot find arcticWind1 voice");
										}
									}
									else
									{
										if (!owner.arcticWindVoice2)
										{
											owner.arcticWindVoice2 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/arcticWind2", typeof(UnityEngine.AudioClip));
										}
										if (owner.arcticWindVoice2)
										{
											owner.audio.PlayOneShot(owner.arcticWindVoice2, (!owner.mChar.isMine) ? 0.75f : 1f);
										}
										else
										{
											UnityEngine.Debug.LogError("Cannot find arcticWind2 voice");
										}
									}
								}
								else
								{
									// The multiCast clip cache in audioClip_11 is shared with the
									// frozen blast cast, so whichever loads it first fills it for
									// both.
									if (!owner.audioClip_11)
									{
										owner.audioClip_11 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/multiCast", typeof(UnityEngine.AudioClip));
									}
									if (owner.audioClip_11)
									{
										owner.audio.PlayOneShot(owner.audioClip_11, (!owner.mChar.isMine) ? 0.75f : 1f);
									}
									else
									{
										UnityEngine.Debug.LogError("Cannot find multiCast voice");
									}
								}
							}
						}
						return Yield(2, new UnityEngine.WaitForSeconds(0.4f));
					}
					case 2:
					{
						if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "arcticWind")
						{
							return false;
						}
						UnityEngine.Object.Instantiate(owner.castEffect, owner.cachedTransform.position + owner.cachedTransform.TransformDirection(0f, 1f, 1f), owner.cachedTransform.rotation);
						// The fire step uses the original cast position and the current facing;
						// targetId is passed through unchanged and may be 0.
						if (owner.mChar.isMine)
						{
							owner.StartCoroutine_Auto(owner.RPC_arcticWind_fire(position, owner.cachedTransform.forward, targetId, skillLevel));
							if (PhotonClient.IsInitialized()) owner.ActionEvent("RPC_arcticWind_fire" + skillLevel, position, owner.cachedTransform.forward, targetId);
						}
						return Yield(3, new UnityEngine.WaitForSeconds(0.2f));
					}
					case 3:
					{
						if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "arcticWind")
						{
							return false;
						}
						// The chain here needs no target: it recasts along the current facing from
						// the current position, spending one multiCast level per chained cast.
						if (owner.mChar.isMine && owner.mChar.getStatusLv("multiCast") > 0)
						{
							if (owner.mChar.reduceStatusLv("multiCast", 1) == 0) owner.mChar.RPC_RemoveStatus("multiCast");
							owner.RPC_arcticWind_multiCast(owner.cachedTransform.position, owner.cachedTransform.forward, targetId, skillLevel);
							if (PhotonClient.IsInitialized())
							{
								owner.ActionEvent("RPC_arcticWind_cast" + skillLevel, owner.cachedTransform.position, owner.cachedTransform.forward, targetId);
							}
							return false;
						}
						return Yield(4, new UnityEngine.WaitForSeconds(0.2f));
					}
					case 4:
					{
						// Standby is restored only while "attack" and "arcticWind" still mark this
						// cast; otherwise the newer action's state is left untouched.
						if (!(owner.mChar.actionState != "attack") && !(owner.mChar.myCommand != "arcticWind"))
						{
							owner.mChar.actionState = "standby";
							owner.mChar.actionTime = UnityEngine.Time.time;
							owner.mChar.myCommand = "none";
							owner.mChar.nPosition = owner.cachedTransform.position;
							YieldDefault(1);
						}
						return false;
					}
					case 1:
					{
						return false;
					}
				}
			}
		}
	}

	[System.Serializable]
	internal sealed partial class brk : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityEngine.Vector3 zdp;

		internal UnityEngine.Vector3 zdq;

		internal int zdr;

		internal Penguin zds;

		/// <summary>
		/// The position, direction, level and owner are kept so each GetEnumerator call can start a
		/// fresh brl.
		/// </summary>
		public brk(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Penguin self_)
		{
			zdp = mPos;
			zdq = tDir;
			zdr = sLv;
			zds = self_;
		}

		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new brl(zdp, zdq, zdr, zds);
		}

		[System.Serializable]
		internal sealed partial class brl : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal int zdt;

			internal int zdu;

			internal CameraEffect zdv;

			internal int zdw;

			internal int zdx;

			internal UnityScript.Lang.Array zdy;

			internal int zdz;

			internal bool zea;

			internal UnityEngine.GameObject zeb;

			internal CharacterControl zec;

			internal System.Collections.IEnumerator zed;

			internal UnityEngine.Vector3 zee;

			internal UnityEngine.Vector3 zef;

			internal int zeg;

			internal Penguin zeh;

			/// <summary>
			/// Only the position, direction, level and owner are set here; every other field starts
			/// at its default value.
			/// </summary>
			public brl(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Penguin self_)
			{
				zee = mPos;
				zef = tDir;
				zeg = sLv;
				zeh = self_;
			}
		}
	}
}
