/*
 * Drives the Rabbit hero's timed actions as Unity coroutines: icon activation, the normal shot,
 * the charged aiming stance, the snipe shot, and the KO, death and revive wrappers. The public
 * RPC_* methods each return an enumerator, and the caller runs it with StartCoroutine_Auto. The
 * attack coroutines are Boo-style generator state machines: MoveNext switches on _state, and each
 * step hands back a Yield(nextState, instruction) so the engine waits before resuming. All steps
 * read and write the shared action fields on mChar, and each later step checks actionState and
 * myCommand so that a newer action can cut the sequence short. Hits are computed only on the
 * owning client, which plays the hit effect locally and also sends it as an ActionEvent when the
 * network client is initialized.
 */
using System;
using Boo.Lang;
using UnityEngine;

public partial class Rabbit
{
	/// <summary>
	/// Only the owning client starts the icon sequence. It runs the coroutine locally with the
	/// current position and facing, then sends the same call and arguments to the other clients.
	/// </summary>
	public virtual void activateIcon(int nID)
	{
		if (mChar.isMine)
		{
			StartCoroutine_Auto(RPC_activateIcon1(mTransform.position, mTransform.forward, nID));
			if (PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_activateIcon1", mTransform.position, mTransform.forward, nID);
			}
		}
	}

	public virtual System.Collections.IEnumerator RPC_activateIcon1(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new ActivateIcon1Coroutine(mPos, tDir, tID, this).GetEnumerator();
	}

	/// <summary>
	/// Puts the character back in standby and fixes nPosition at the current transform position, so
	/// remote interpolation starts from where the icon sequence left it.
	/// </summary>
	public virtual void RPC_activateIcon2(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.actionState = "standby";
		mChar.actionTime = Time.time;
		mChar.myCommand = "none";
		mChar.nPosition = mTransform.position;
		// Only the owner's camera receives the ActivateIcon message, so remote copies never
		// trigger the icon on the local screen.
		if (mChar.isMine)
		{
			Camera.main.SendMessage("ActivateIcon", tID);
		}
	}

	public virtual System.Collections.IEnumerator RPC_ko(UnityScript.Lang.Array nArray)
	{
		return new KoCoroutine(nArray, this).GetEnumerator();
	}

	public virtual System.Collections.IEnumerator RPC_dead(UnityScript.Lang.Array nArray)
	{
		return new DeadCoroutine(nArray, this).GetEnumerator();
	}

	public virtual System.Collections.IEnumerator RPC_revive(UnityScript.Lang.Array nArray)
	{
		return new ReviveCoroutine(nArray, this).GetEnumerator();
	}

	/// <summary>
	/// Rolls for a critical hit. Equipment adds to the base chance: the weapon adds 5 or 7, the
	/// armor 4 or 6, the accessory 3 or 5, and any other item adds 0.
	/// </summary>
	public virtual int getCritPlus(int nDmg)
	{
		int num = 0;
		string weapon = mChar.weapon;
		if (weapon == "w_rab43" || weapon == "w_rab44")
		{
			num += 5;
		}
		else if (weapon == "w_rab58")
		{
			num += 7;
		}
		string armor = mChar.armor;
		if (armor == "a_all43" || armor == "a_all44")
		{
			num += 4;
		}
		else if (armor == "a_all58")
		{
			num += 6;
		}
		string accessory = mChar.accessory;
		if (accessory == "c_all43" || accessory == "c_all44")
		{
			num += 3;
		}
		else if (accessory == "c_all58")
		{
			num += 5;
		}
		// Random.Range(0, 100) gives 0 to 99. The hit is critical when the roll is below the
		// luck-adjusted total, and it then deals floor(1.8 × damage). Example: damage 50 becomes
		// 90 on a crit and stays 50 otherwise.
		return (UnityEngine.Random.Range(0, 100) >= mChar.lckAdjust(num)) ? nDmg : Mathf.FloorToInt(1.8f * (float)nDmg);
	}

	public virtual System.Collections.IEnumerator onNormalAttackHit(GameObject hitObject)
	{
		return new NormalAttackHitCoroutine(hitObject, this).GetEnumerator();
	}

	/// <summary>
	/// One-line entry points for networked actions. Each returns the enumerator of its generator or
	/// helper, and the tID parameter is ignored by some of them.
	/// </summary>
	public virtual System.Collections.IEnumerator RPC_nAttack(Vector3 mPos, Vector3 tDir, int tID) { return new NormalAttackCoroutine(mPos, tDir, this).GetEnumerator(); }
	public virtual System.Collections.IEnumerator RPC_emotion(string eType, Vector3 mPos, Vector3 tDir, int tID) { return new EmotionGenerator(eType, mPos, tDir, this).GetEnumerator(); }
	public virtual System.Collections.IEnumerator RPC_useItem(Vector3 mPos, Vector3 tDir, int tID) { return new UseItemGenerator(mPos, tDir, tID, this).GetEnumerator(); }
	public virtual System.Collections.IEnumerator RPC_useMount(Vector3 mPos, Vector3 tDir, int tID) { return mountEvent(mPos, tDir, tID); }
	public virtual System.Collections.IEnumerator RPC_useCoin(Vector3 mPos, Vector3 tDir, int tID) { return summonEvent(mPos, tDir, tID); }
	public virtual System.Collections.IEnumerator RPC_petEffect(Vector3 mPos, Vector3 tDir, int tID) { return mountActionEvent(mPos, tID); }

	public virtual void Main()
	{
	}

	/// <summary>
	/// Normal shot. Timeline: 0.3 s wind-up, then the shot (possibly over several physics frames of
	/// bouncing), 0.15 s, stop moving, 0.34 s, then return to standby.
	/// </summary>
	[Serializable]
	internal sealed class NormalAttackCoroutine : GenericGenerator<YieldInstruction>
	{
		internal Vector3 mPos;

		internal Vector3 tDir;

		internal Rabbit self;

		public NormalAttackCoroutine(Vector3 mPos, Vector3 tDir, Rabbit self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			self = self_;
		}

		public override System.Collections.Generic.IEnumerator<YieldInstruction> GetEnumerator()
		{
			return new Enumerator(mPos, tDir, self);
		}

		/// <summary>
		/// Holds everything a run of the shot needs between resumptions, so each MoveNext picks up
		/// from the fields instead of locals.
		/// </summary>
		[Serializable]
		internal sealed class Enumerator : GenericGeneratorEnumerator<YieldInstruction>, System.Collections.IEnumerator
		{
			internal Vector3 shotPos;

			internal Vector3 shotDir;

			internal Quaternion shotRot;

			internal GameObject hitObj;

			internal int nDmg;

			internal float nDist;

			internal int hyperLv;

			internal int dmgPlus;

			internal bool hypershotHit;

			internal bool bouncingBulletHit;

			internal int bounceMask;

			internal RaycastHit bounceHit;

			internal RaycastHit[] hArray;

			internal int bounceRange;

			internal int bounceCount;

			internal int segmentLength;

			internal int layerMask;

			internal RaycastHit hInfo;

			internal int range;

			internal int hitIndex;

			internal RaycastHit[] hits;

			internal int hitCount;

			internal Vector3 mPos;

			internal Vector3 tDir;

			internal Rabbit self;

			public Enumerator(Vector3 mPos, Vector3 tDir, Rabbit self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				self = self_;
			}

			/// <summary>
			/// _state 0 (default) starts the shot. States 2 to 5 resume at the step chosen by the
			/// previous Yield, and state 1 means finished.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					return Shoot();
				case 3:
					return Bounce();
				case 4:
					// Ends the negative move speed that Shoot set. Between the shot and this point
					// moveSpeed stays at -3.
					self.mChar.moveSpeed = 0f;
					return Yield(5, new WaitForSeconds(0.34f));
				case 5:
					return Finish();
				default:
					return Begin();
				}
			}

			/// <summary>
			/// Claims the action slot as attack/nAttack and registers a timeout of 1 s for w_rab59
			/// or 1.5 s otherwise. It snaps to the sent position and faces the flattened direction,
			/// so every client starts the shot from the same pose.
			/// </summary>
			private bool Begin()
			{
				self.mChar.actionState = "attack";
				self.mChar.actionTime = Time.time;
				self.mChar.myCommand = "nAttack";
				if (self.mChar.weapon == "w_rab59")
				{
					self.mChar.addTimeOut("nAttack", 1f);
				}
				else
				{
					self.mChar.addTimeOut("nAttack", 1.5f);
				}
				self.mTransform.position = mPos;
				self.mTransform.LookAt(mPos + Math.vFlat(tDir));
				self.mChar.vMovement = self.mTransform.forward;
				self.mChar.moveSpeed = 0f;
				self.animation.Rewind();
				self.animation.Play("nAttack");
				self.animation.wrapMode = WrapMode.Once;
				// The voice plays when the pvoice preference is on (default 1), and only for the
				// owner or, when mGameType is above 4, for a teammate (mTeam equals mOriginalLayer
				// - 7). Remote voices play at 0.75 volume.
				if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)))
				{
					if (!self.nAttack1Voice)
					{
						// The clip is loaded from Resources on first use and cached on the Rabbit,
						// so later shots skip the load.
						self.nAttack1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/nAttack1", typeof(AudioClip));
					}
					if ((bool)self.nAttack1Voice)
					{
						self.audio.PlayOneShot(self.nAttack1Voice, self.mChar.isMine ? 1f : 0.75f);
					}
					else
					{
						Debug.LogError("Cannot find nAttack1 voice");
					}
				}
				return Yield(2, new WaitForSeconds(0.3f));
			}

			private bool Shoot()
			{
				// If another action replaced the attack during the wind-up, the coroutine stops
				// here and leaves the new action's state untouched.
				if (self.mChar.actionState != "attack")
				{
					return false;
				}
				self.mChar.moveSpeed = -3f;
				shotPos = mPos + Vector3.up + self.mTransform.forward;
				shotDir = tDir - Vector3.up;
				shotRot = Quaternion.LookRotation(shotDir);
				hitObj = null;
				// Base damage is half of atk, truncated, and w_rab59 cuts it to 75%. Example: atk
				// 100 gives 50, and with w_rab59 floor(37.5) = 37.
				nDmg = (int)(0.5f * self.mChar.atk);
				if (self.mChar.weapon == "w_rab59")
				{
					nDmg = Mathf.FloorToInt(0.75f * nDmg);
				}
				nDist = 0f;
				hyperLv = self.getHypershotLv();
				dmgPlus = 0;
				hypershotHit = false;
				bouncingBulletHit = false;
				// When mGameType is 4 or less, no shot or effect happens; the sequence skips
				// straight to the ending timers.
				if (Game.mGameType <= 4)
				{
					return EndShot();
				}
				if (self.mChar.hasSkill(401))
				{
					if (!self.nAttackSound)
					{
						self.nAttackSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Sounds/nAttack", typeof(AudioClip));
					}
					if ((bool)self.nAttackSound)
					{
						self.audio.PlayOneShot(self.nAttackSound);
					}
					else
					{
						Debug.LogError("Cannot find nAttack_fx sound");
					}
					// With skill 401 the shot becomes a bouncing bullet. Walls are found with mask
					// 1 (layer 0 only), and the total travel budget is 20 + 5 × normal-attack
					// level, so level 2 gives 30 units.
					bounceMask = 1;
					bounceHit = default(RaycastHit);
					hArray = new RaycastHit[0];
					bounceRange = 20 + 5 * self.getNormalAttackLv();
					bounceCount = 0;
					segmentLength = bounceRange;
					return Bounce();
				}
				if (!self.nAttackFirePrefab)
				{
					self.nAttackFirePrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/nAttack_fire");
				}
				if ((bool)self.nAttackFirePrefab)
				{
					UnityEngine.Object.Instantiate(self.nAttackFirePrefab, shotPos, shotRot);
				}
				else
				{
					Debug.LogError("Cannot find nAttack_fire Effect");
				}
				// Remote copies only show the muzzle effect, because damage is resolved by the
				// owner alone.
				if (!self.mChar.isMine)
				{
					return EndShot();
				}
				// The mask removes the shooter's own layer bit and the bits with values 2 and 4
				// from an all-ones mask, so the ray can't hit the shooter.
				layerMask = ~((1 << self.gameObject.layer) + 2 + 4);
				hInfo = default(RaycastHit);
				// Reach grows by 5 per normal-attack level, so level 2 reaches 26 units.
				range = 16 + 5 * self.getNormalAttackLv();
				if (!Physics.Raycast(shotPos, shotDir, out hInfo, range, layerMask))
				{
					return EndShot();
				}
				// With skill 431 the impact uses the snipe effect instead of the normal one. The
				// effect is shown before damage is checked, so it plays even if the hit is then
				// rejected.
				if (self.mChar.hasSkill(431))
				{
					self.RPC_snipeShot_hit(hInfo.point, self.mTransform.forward, 0);
					if (PhotonClient.IsInitialized())
					{
						self.ActionEvent("RPC_snipeShot_hit", hInfo.point, self.mTransform.forward, 0);
					}
				}
				else
				{
					self.RPC_nAttack_hit(hInfo.point, self.mTransform.forward, 0);
					if (PhotonClient.IsInitialized())
					{
						self.ActionEvent("RPC_nAttack_hit", hInfo.point, self.mTransform.forward, 0);
					}
				}
				hitObj = hInfo.collider.gameObject;
				if (!hitObj)
				{
					return EndShot();
				}
				// Bonus distance uses horizontal distance only. Without skill 431, the first 16
				// units give nothing and the bonus is capped at 40. Example: 26 units away gives
				// 10, and hypershot level 3 then adds floor(10 × 3) = 30 damage.
				nDist = Math.vFlat(self.mTransform.position - hInfo.point).magnitude;
				if (!self.mChar.hasSkill(431))
				{
					nDist = Mathf.Clamp(nDist - 16f, 0f, 40f);
				}
				dmgPlus = 0;
				if (hyperLv > 0)
				{
					dmgPlus = Mathf.FloorToInt(nDist * (float)hyperLv);
				}
				// A nonzero result from hit means the hit landed. Only then do the on-hit
				// coroutine, the +1 sp gain and the hypershot flag apply.
				if (self.mChar.hit(1, hitObj, self.getCritPlus(nDmg + dmgPlus), 1, 0, Math.vFlat(shotDir.normalized)) != 0)
				{
					self.StartCoroutine_Auto(self.onNormalAttackHit(hitObj));
					self.mChar.sp = self.mChar.sp + 1;
					if (dmgPlus > 0)
					{
						hypershotHit = true;
					}
				}
				return EndShot();
			}

			/// <summary>
			/// Runs one bullet segment per physics frame. It stops after three wall hits or once
			/// the remaining budget is 12 or less.
			/// </summary>
			private bool Bounce()
			{
				if (bounceCount < 3 && bounceRange > 12)
				{
					if (!self.bouncingBulletPrefab)
					{
						self.bouncingBulletPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/bouncingBullet", typeof(GameObject));
					}
					if ((bool)self.bouncingBulletPrefab)
					{
						UnityEngine.Object.Instantiate(self.bouncingBulletPrefab, shotPos, Quaternion.LookRotation(shotDir));
					}
					else
					{
						Debug.LogError("Cannot find bouncingBullet Effect");
					}
					if (Physics.Raycast(shotPos, shotDir, out bounceHit, bounceRange, bounceMask))
					{
						if (!self.bouncingBulletHitPrefab)
						{
							self.bouncingBulletHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/bouncingBullet_hit", typeof(GameObject));
						}
						if ((bool)self.bouncingBulletHitPrefab)
						{
							UnityEngine.Object.Instantiate(self.bouncingBulletHitPrefab, bounceHit.point, Quaternion.LookRotation(self.mTransform.forward));
						}
						else
						{
							Debug.LogError("Cannot find bouncingBullet_hit Effect");
						}
						// The segment length is truncated to an int and taken from the budget.
						// Example: budget 30 and a wall 10.7 away leave segment 10 and budget 20,
						// with bounceCount 1.
						segmentLength = (int)(bounceHit.point - shotPos).magnitude;
						bounceRange -= segmentLength;
						bounceCount++;
					}
					else
					{
						// A miss sets bounceCount to 9, which fails the bounceCount < 3 test on
						// the next pass. That ends the bullet after this segment has been
						// damage-checked.
						bounceCount = 9;
					}
					// Only the owner damages targets along the segment, and segments of 1 unit or
					// less are skipped.
					if (self.mChar.isMine && segmentLength > 1)
					{
						// RaycastAll hits every collider along the segment, so one segment can
						// damage several targets. The fixed mask has the shooter's own layer bit
						// taken off.
						hArray = Physics.RaycastAll(shotPos, shotDir, segmentLength, 130816 - (1 << self.gameObject.layer));
						hits = hArray;
						hitCount = hits.Length;
						for (hitIndex = 0; hitIndex < hitCount; hitIndex++)
						{
							hitObj = hits[hitIndex].collider.gameObject;
							if (!hitObj)
							{
								continue;
							}
							nDist = Math.vFlat(self.mTransform.position - hits[hitIndex].point).magnitude;
							if (!self.mChar.hasSkill(431))
							{
								nDist = Mathf.Clamp(nDist - 16f, 0f, 40f);
							}
							if (hyperLv > 0)
							{
								dmgPlus = Mathf.FloorToInt(nDist * (float)hyperLv);
							}
							// Bounce damage also adds half the character level. Example: nDmg 50,
							// level 10 and no distance bonus give 55 before the crit roll.
							if (self.mChar.hit(1, hitObj, self.getCritPlus((int)((float)nDmg + 0.5f * self.mChar.Lv + (float)dmgPlus)), 1, 0, Math.vFlat(shotDir.normalized)) != 0)
							{
								if (self.mChar.hasSkill(431))
								{
									self.RPC_snipeShot_hit(hits[hitIndex].point, self.mTransform.forward, 0);
									if (PhotonClient.IsInitialized())
									{
										self.ActionEvent("RPC_snipeShot_hit", hits[hitIndex].point, self.mTransform.forward, 0);
									}
								}
								else
								{
									self.RPC_nAttack_hit(hits[hitIndex].point, self.mTransform.forward, 0);
									if (PhotonClient.IsInitialized())
									{
										self.ActionEvent("RPC_nAttack_hit", hits[hitIndex].point, self.mTransform.forward, 0);
									}
								}
								self.StartCoroutine_Auto(self.onNormalAttackHit(hitObj));
								self.mChar.sp = self.mChar.sp + 1;
								if (dmgPlus > 0)
								{
									hypershotHit = true;
								}
								// bounceCount is above 1 for hits on any segment after the first
								// reflection. It is also above 1 on a segment that found no wall,
								// where it was set to 9.
								if (bounceCount > 1)
								{
									bouncingBulletHit = true;
								}
							}
						}
					}
					// After a wall hit the next segment starts at the impact point and follows the
					// reflection about the surface normal.
					if (bounceCount != 9)
					{
						shotPos = bounceHit.point;
						shotDir = Vector3.Reflect(shotDir, bounceHit.normal);
					}
					// Resumes in state 3 after the next physics step, so each segment's ray is
					// cast in a later FixedUpdate.
					return Yield(3, new WaitForFixedUpdate());
				}
				return EndShot();
			}

			private bool EndShot()
			{
				// The HyperShot message is sent whenever a distance bonus landed, whatever the
				// voice setting.
				if (hypershotHit)
				{
					Camera.main.SendMessage("newGameMessage", "HyperShot");
				}
				// The bouncing-bullet voice comes first. The nAttack2 voice plays only for a
				// hypershot hit when no bounce hit happened, and both follow the same preference
				// and team rule as the wind-up voice.
				if (bouncingBulletHit)
				{
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)))
					{
						if (!self.bouncingBulletVoice)
						{
							self.bouncingBulletVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/bouncingBullet", typeof(AudioClip));
						}
						if ((bool)self.bouncingBulletVoice)
						{
							self.audio.PlayOneShot(self.bouncingBulletVoice, self.mChar.isMine ? 1f : 0.75f);
						}
						else
						{
							Debug.LogError("Cannot find bouncingBullet voice");
						}
					}
				}
				else if (hypershotHit && PlayerPrefs.GetInt("pvoice", 1) != 0 && (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)))
				{
					if (!self.nAttack2Voice)
					{
						self.nAttack2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/nAttack2", typeof(AudioClip));
					}
					if ((bool)self.nAttack2Voice)
					{
						self.audio.PlayOneShot(self.nAttack2Voice, self.mChar.isMine ? 1f : 0.75f);
					}
					else
					{
						Debug.LogError("Cannot find nAttack2 voice");
					}
				}
				return Yield(4, new WaitForSeconds(0.15f));
			}

			private bool Finish()
			{
				// Resets to standby only if the nAttack action is still current, so a newer action
				// started meanwhile is not overwritten.
				if (self.mChar.actionState == "attack" && self.mChar.myCommand == "nAttack")
				{
					self.mChar.actionState = "standby";
					self.mChar.actionTime = Time.time;
					self.mChar.myCommand = "none";
					// Remote copies match their network position and direction to the transform,
					// so the next synced update starts from where the shot ended.
					if (!self.mChar.isMine)
					{
						self.mChar.nPosition = self.mTransform.position;
						self.mChar.oPosition = self.mTransform.position;
						self.mChar.nDirection = self.mTransform.forward;
					}
				}
				// Moves to state 1, so any later MoveNext returns false at once.
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Charged shot stance. After a 1 s charge it loops the aim animation, and for the local player
	/// it moves the camera to a mouse-steered sniper view until the action changes.
	/// </summary>
	[Serializable]
	internal sealed class ChargeAttackCoroutine : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 mPos;

		internal Vector3 tDir;

		internal Rabbit self;

		public ChargeAttackCoroutine(Vector3 mPos, Vector3 tDir, Rabbit self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			self = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new Enumerator(mPos, tDir, self);
		}

		[Serializable]
		internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal PlayerCameraControl camCon;

			internal Vector3 camPos;

			internal Vector3 aimOffset;

			internal float mouseY;

			internal float mouseX;

			internal int zRot;

			internal Vector3 camRot;

			internal Vector3 mPos;

			internal Vector3 tDir;

			internal Rabbit self;

			public Enumerator(Vector3 mPos, Vector3 tDir, Rabbit self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				self = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					return Aim();
				case 3:
					return AimLoop();
				default:
					return Begin();
				}
			}

			private bool Begin()
			{
				self.mChar.actionState = "attack";
				self.mChar.actionTime = Time.time;
				self.mChar.myCommand = "cAttack1";
				self.mTransform.position = mPos;
				self.mTransform.LookAt(mPos + Math.vFlat(tDir));
				self.PlayAnimation("cAttack1", 0f);
				self.animation.wrapMode = WrapMode.Once;
				self.mChar.vMovement = self.mTransform.forward;
				self.mChar.moveSpeed = 0f;
				// This voice plays only when mGameType is above 4 and the character is on the
				// local team.
				if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)
				{
					if (!self.cAttackVoice)
					{
						self.cAttackVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/cAttack", typeof(AudioClip));
					}
					if ((bool)self.cAttackVoice)
					{
						self.audio.PlayOneShot(self.cAttackVoice, self.mChar.isMine ? 1f : 0.75f);
					}
					else
					{
						Debug.LogError("Cannot find charge voice");
					}
				}
				if (!self.gameObject_5)
				{
					self.gameObject_5 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/cAttack_charge");
				}
				if ((bool)self.gameObject_5)
				{
					self.mChar.createEffect(self.gameObject_5, self.mTransform.position, self.mTransform.rotation);
				}
				else
				{
					Debug.LogError("Cannot find cAttack_charge");
				}
				return Yield(2, new WaitForSeconds(1f));
			}

			private bool Aim()
			{
				// The stance ends without cleanup if the charge was cancelled or replaced during
				// the 1 s wait.
				if (self.mChar.actionState != "attack" || self.mChar.myCommand != "cAttack1")
				{
					return false;
				}
				self.PlayAnimation("cAttack2", 0f);
				self.animation.wrapMode = WrapMode.Loop;
				// Characters other than the local player stop after starting the loop animation,
				// so only the local player gets the sniper camera.
				if (self.gameObject != Game.mPlayer)
				{
					YieldDefault(1);
					return false;
				}
				if (!self.sniperCameraPrefab)
				{
					self.sniperCameraPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/sniperCamera", typeof(GameObject));
				}
				if ((bool)self.sniperCameraPrefab)
				{
					// Any sniper camera left from an earlier charge is destroyed first, so only
					// one exists. The new one is placed at local offset (0, 1.05, 0.15) from the
					// character.
					if ((bool)self.sniperCameraObject)
					{
						UnityEngine.Object.Destroy(self.sniperCameraObject);
					}
					self.sniperCameraObject = (GameObject)UnityEngine.Object.Instantiate(self.sniperCameraPrefab, self.mTransform.position + self.mTransform.TransformDirection(0f, 1.05f, 0.15f), self.mTransform.rotation);
				}
				else
				{
					Debug.LogError("Cannot find sniperCam");
				}
				// Pointing specialTarget at the sniper object makes the camera control follow it.
				// AimLoop clears this when the stance ends.
				camCon = (PlayerCameraControl)Camera.main.GetComponent(typeof(PlayerCameraControl));
				if ((bool)camCon)
				{
					camCon.specialTarget = self.sniperCameraObject;
				}
				Camera.main.fieldOfView = 60f;
				camPos = self.sniperCameraObject.transform.eulerAngles;
				aimOffset = Vector3.zero;
				return AimLoop();
			}

			private bool AimLoop()
			{
				// Runs once per frame while the stance lasts and resumes through state 3 via
				// YieldDefault.
				if ((bool)self.sniperCameraObject && self.mChar.actionState == "attack" && self.mChar.myCommand == "cAttack1")
				{
					mouseY = -2f * Input.GetAxis("Mouse Y");
					// Vertical aim stays strictly inside ±30 degrees and horizontal inside ±60. A
					// mouse step that would reach a limit is dropped whole, not clamped. Example:
					// offset 29 plus a step of 1.5 is ignored.
					if (!(aimOffset.x + mouseY >= 30f) && !(aimOffset.x + mouseY <= -30f))
					{
						aimOffset.x = aimOffset.x + mouseY;
					}
					else
					{
						mouseY = 0f;
					}
					mouseX = 2f * Input.GetAxis("Mouse X");
					if (!(aimOffset.y + mouseX >= 60f) && !(aimOffset.y + mouseX <= -60f))
					{
						aimOffset.y = aimOffset.y + mouseX;
					}
					else
					{
						mouseX = 0f;
					}
					self.sniperCameraObject.transform.Rotate(mouseY, mouseX, 0f);
					zRot = 0;
					// Roll is forced back to 0 after each rotation, because combined pitch and yaw
					// otherwise build up a tilt.
					camRot = self.sniperCameraObject.transform.eulerAngles;
					camRot.z = zRot;
					self.sniperCameraObject.transform.eulerAngles = camRot;
					return YieldDefault(3);
				}
				// specialTarget is cleared only if it still points at this sniper object, so a
				// target set by other code is left in place.
				if ((bool)camCon && (bool)self.sniperCameraObject)
				{
					if (camCon.specialTarget == self.sniperCameraObject)
					{
						camCon.specialTarget = null;
					}
					UnityEngine.Object.Destroy(self.sniperCameraObject);
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	[Serializable]
	internal sealed partial class SnipeShotCoroutine : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 mPos;

		internal Vector3 tDir;

		internal Rabbit self;

		public SnipeShotCoroutine(Vector3 mPos, Vector3 tDir, Rabbit self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			self = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new Enumerator(mPos, tDir, self);
		}

		[Serializable]
		internal sealed partial class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal Vector3 aimAngles;

			internal Quaternion aimRot;

			internal int hitCount;

			internal RaycastHit hInfo;

			internal GameObject hitObj;

			internal int hitLayer;

			internal int nDmg;

			internal int ownerID;

			internal int dmgPlus;

			internal float nDist;

			internal int layerMask;

			internal Rabbit_sniperCamera sniper;

			internal float range;

			internal int frameCount;

			internal PlayerCameraControl camCon;

			internal Vector3 mPos;

			internal Vector3 tDir;

			internal Rabbit self;

			/// <summary>
			/// Holds the enumerator of the real shot body, which is made on the first MoveNext and
			/// driven from then on.
			/// </summary>
			internal System.Collections.IEnumerator body;

			// Runs the snipe shot body, cAttack_strong, step by step.
			public override bool MoveNext()
			{
				if (body == null) body = self.cAttack_strong(mPos, tDir);
				// Each step of the body is passed through. A value that isn't a WaitForSeconds
				// becomes null, which waits one frame, and the run ends when the body ends.
				return body.MoveNext() && Yield(2, body.Current as WaitForSeconds);
			}

			public Enumerator(Vector3 mPos, Vector3 tDir, Rabbit self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				self = self_;
			}
		}
	}
	// The coroutine classes named above, each running the method that holds its body.
	internal sealed class ActivateIcon1Coroutine : Routine { public ActivateIcon1Coroutine(Vector3 mPos, Vector3 tDir, int tID, Rabbit self_) : base(self_.activateIconEvent(mPos, tDir, tID)) {} }
	/// <summary>
	/// Each wrapper starts from the enumerator returned by the named Rabbit method and passes the
	/// constructor arguments through unchanged.
	/// </summary>
	internal sealed class KoCoroutine : Routine { public KoCoroutine(UnityScript.Lang.Array nArray, Rabbit self_) : base(self_.koEvent(nArray)) {} }
	internal sealed class DeadCoroutine : Routine { public DeadCoroutine(UnityScript.Lang.Array nArray, Rabbit self_) : base(self_.deadEvent(nArray)) {} }
	internal sealed class ReviveCoroutine : Routine { public ReviveCoroutine(UnityScript.Lang.Array nArray, Rabbit self_) : base(self_.statusCoroutine(nArray)) {} }
	internal sealed class NormalAttackHitCoroutine : Routine { public NormalAttackHitCoroutine(GameObject hitObject, Rabbit self_) : base(self_.techCoroutine(hitObject)) {} }
}
