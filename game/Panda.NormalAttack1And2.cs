/*
 * Runs the Panda's first two basic punches as timed state machines that Unity steps as coroutines.
 * Each generator class only stores its arguments and hands out an enumerator whose MoveNext moves
 * through numbered states, yielding a WaitForSeconds between steps. Both punches write the shared
 * mChar action fields on entry and check after every wait that actionState is still "attack",
 * quitting early if not. They reset to standby at the end only if myCommand still names their own
 * attack. Only the owning client searches for targets and deals damage; each landed hit plays its
 * effect locally and, when Photon is up, is relayed through ActionEvent.
 */
using System;
using System.Collections.Generic;
using System.Collections;

public partial class Panda : UnityEngine.MonoBehaviour
{
	internal sealed partial class RPC_nAttack1Iterator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		/// <summary>
		/// Position the Panda is moved to when the punch begins; copied into every enumerator.
		/// </summary>
		internal UnityEngine.Vector3 xmu;

		/// <summary>
		/// Requested facing direction for the punch.
		/// </summary>
		internal UnityEngine.Vector3 xmv;

		/// <summary>
		/// Panda whose character state, transform, animation and audio the punch drives.
		/// </summary>
		internal Panda xmt;

		public RPC_nAttack1Iterator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Panda self_)
		{
			this.xmu = mPos;
			this.xmv = tDir;
			this.xmt = self_;
		}

		/// <summary>
		/// Each enumeration gets its own enumerator built from the stored arguments, so two runs of
		/// the same generator never share progress.
		/// </summary>
		public override IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new Panda.RPC_nAttack1Iterator.NAttack1Enumerator(this.xmu, this.xmv, this.xmt);
		}

		internal sealed partial class NAttack1Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Layer mask passed to the target searches; rebuilt at each hit step.
			/// </summary>
			internal int xmw;

			/// <summary>
			/// Targets returned by the latest search.
			/// </summary>
			internal UnityScript.Lang.Array xmx;

			/// <summary>
			/// Damage per target for the current hit step.
			/// </summary>
			internal int xmy;

			/// <summary>
			/// Contact point on the last target hit, passed to the hit effect.
			/// </summary>
			internal UnityEngine.Vector3 xmz;

			/// <summary>
			/// Target being handled in the first hit's loop; xnb is that loop's enumerator.
			/// </summary>
			internal UnityEngine.GameObject xna;

			internal System.Collections.IEnumerator xnb;

			/// <summary>
			/// Same pair for the second hit's loop.
			/// </summary>
			internal UnityEngine.GameObject xnc;

			internal System.Collections.IEnumerator xnd;

			/// <summary>
			/// Working copies of the constructor arguments; xnf is replaced by its flattened form
			/// in state 0.
			/// </summary>
			internal UnityEngine.Vector3 xne;

			internal UnityEngine.Vector3 xnf;

			internal Panda xng;

			public NAttack1Enumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Panda self_)
			{
				this.xne = mPos;
				this.xnf = tDir;
				this.xng = self_;
			}

			/// <summary>
			/// States: 0 starts the punch, 2 and 3 are the hits at 0.1 s and 0.3 s, 4 stops
			/// movement at 0.5 s, and 5 returns to standby at 0.6 s. State 1 is the finished state
			/// and always returns false.
			/// </summary>
			public override bool MoveNext()
			{
				switch (base._state)
				{
					case 0:
					default:
						// Claims the character for this attack; later states compare against these
						// values to detect that something else took over.
						this.xng.mChar.actionState = "attack";
						this.xng.mChar.actionTime = UnityEngine.Time.time;
						this.xng.mChar.myCommand = "nAttack1";
						this.xng.mChar.addTimeOut("nAttack", 1.5f);
						// The Panda is placed at mPos before aiming, so the look target is
						// measured from that point.
						this.xng.transform_0.position = this.xne;
						this.xnf = Math.vFlat(this.xnf);
						this.xng.transform_0.LookAt(this.xne + this.xnf);
						this.xng.PlayAnimation("nAttack1", 0.2f);
						this.xng.animation.wrapMode = UnityEngine.WrapMode.Once;
						// Movement follows the new facing, but speed stays 0 until the first hit
						// step sets it to 5.
						this.xng.mChar.vMovement = this.xng.transform_0.forward;
						this.xng.mChar.moveSpeed = 0f;
						// Voice plays only when the pvoice preference (default 1) is nonzero and
						// the character is local or, in game types above 4, on the local team,
						// matched as mOriginalLayer - 7; original layer 9 matches team 2.
						// Teammates hear it at 0.75 volume.
						if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0 && (this.xng.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == this.xng.mChar.mOriginalLayer - 7)))
						{
							// Clip is loaded once and cached on the Panda; if loading fails, the
							// error is logged on every attempt instead of playing.
							if (!this.xng.nAttack1Voice)
							{
								this.xng.nAttack1Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/nAttack1", typeof(UnityEngine.AudioClip));
							}
							if (this.xng.nAttack1Voice)
							{
								this.xng.audio.PlayOneShot(this.xng.nAttack1Voice, (!this.xng.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find nAttack1 voice");
							}
						}
						// Yield stores state 2 and the wait as Current and returns true, so Unity
						// resumes this method after 0.1 s.
						return base.Yield(2, new UnityEngine.WaitForSeconds(0.1f));
					case 1:
						return false;
					case 2:
						// If something else replaced actionState during the wait, the coroutine
						// ends here and leaves the character's fields as the other code set them.
						if (this.xng.mChar.actionState != "attack")
						{
							return false;
						}
						// The Panda lunges forward at speed 5 along vMovement while both hits
						// land.
						this.xng.mChar.moveSpeed = 5f;
						// Punch effect and sound exist only in game types above 4; damage below
						// does not depend on this.
						if (Game.mGameType > 4)
						{
							if (!this.xng.nAttackPunchPrefab)
							{
								this.xng.nAttackPunchPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/nAttack_punch");
							}
							if (this.xng.nAttackPunchPrefab)
							{
								UnityEngine.Object.Instantiate(this.xng.nAttackPunchPrefab, this.xng.transform_0.position + this.xng.transform_0.TransformDirection(0f, 0.5f, -0.1f), this.xng.transform_0.rotation);
							}
							else
							{
								UnityEngine.Debug.LogError("Effect nAttack_punch not found");
							}
							if (this.xng.mChar.isMine)
							{
								this.xng.audio.PlayOneShot(this.xng.punch1Fx);
							}
						}
						// Mask is the fixed constant minus the bit of the Panda's own layer: for
						// layer 9 that is 130816 - 512 = 130304.
						this.xmw = 130816 - (1 << this.xng.gameObject.layer);
						this.xmx = null;
						// 20% of crit-adjusted attack plus focused spirit damage, truncated to
						// int: 100 + 20 gives 24. It is computed on every client but read only
						// inside the owner branch.
						this.xmy = (int)(0.2f * (this.xng.getCritPlus(this.xng.mChar.atk) + this.xng.getFocusedSpiritDmg()));
						this.xmz = default(UnityEngine.Vector3);
						if (this.xng.mChar.isMine)
						{
							// With weapon w_pnd59 the search is FindAreaTarget around the Panda
							// and damage drops to 75% rounded down (24 becomes 18). Otherwise
							// FindRecTarget searches along transform_0.forward with all four sizes
							// scaled by rangeMod.
							if (this.xng.mChar.weapon == "w_pnd59")
							{
								this.xmx = Damage.FindAreaTarget(this.xng.transform.position, 3f, 2f, this.xmw);
								this.xmy = UnityEngine.Mathf.FloorToInt(0.75f * this.xmy);
							}
							else
							{
								this.xmx = Damage.FindRecTarget(this.xng.transform_0.position, this.xng.transform_0.forward, 1f * this.xng.mChar.rangeMod, 1f * this.xng.mChar.rangeMod, 2f * this.xng.mChar.rangeMod, 1f * this.xng.mChar.rangeMod, this.xmw);
							}
							this.xnb = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.xmx);
							while (this.xnb.MoveNext())
							{
								// Items come untyped from the UnityScript array and are coerced to
								// GameObject when they are not one already.
								object item = this.xnb.Current;
								if (!(item is UnityEngine.GameObject))
								{
									item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(UnityEngine.GameObject));
								}
								this.xna = (UnityEngine.GameObject)item;
								// A nonzero result from hit marks a landed hit. Targets that
								// return zero get no effect, combo or sp.
								if (this.xng.mChar.hit(1, this.xna, this.xmy, 1, 0, 0.3f * this.xng.transform_0.forward) != 0)
								{
									// Effect point is the spot on the target's collider bounds
									// closest to 0.45 above the Panda.
									this.xmz = this.xna.collider.ClosestPointOnBounds(this.xng.transform_0.position + 0.45f * UnityEngine.Vector3.up);
									UnityScript.Lang.UnityRuntimeServices.Update(this.xnb, this.xna);
									this.xng.ComboPlus();
									this.xng.StartCoroutine_Auto(this.xng.ShadowFist(this.xna));
									UnityScript.Lang.UnityRuntimeServices.Update(this.xnb, this.xna);
									// The effect runs locally first and is relayed through
									// ActionEvent only when Photon is initialized, so offline play
									// still shows it.
									this.xng.RPC_nAttack1_hit(this.xmz, this.xng.transform_0.forward, 0);
									if (PhotonClient.IsInitialized())
									{
										this.xng.ActionEvent("RPC_nAttack1_hit", this.xmz, this.xng.transform_0.forward, 0);
									}
									this.xng.StartCoroutine_Auto(this.xng.onNormalAttackHit(this.xna));
									UnityScript.Lang.UnityRuntimeServices.Update(this.xnb, this.xna);
									// sp grows by one per target struck; a search that lands on
									// three targets adds 3.
									this.xng.mChar.sp++;
								}
							}
						}
						return base.Yield(3, new UnityEngine.WaitForSeconds(0.2f));
					case 3:
						if (this.xng.mChar.actionState != "attack")
						{
							return false;
						}
						if (Game.mGameType > 4)
						{
							if (!this.xng.nAttackPunchPrefab)
							{
								this.xng.nAttackPunchPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/nAttack_punch");
							}
							if (this.xng.nAttackPunchPrefab)
							{
								UnityEngine.Object.Instantiate(this.xng.nAttackPunchPrefab, this.xng.transform_0.position + this.xng.transform_0.TransformDirection(-0.1f, 0.45f, 0f), this.xng.transform_0.rotation);
							}
							else
							{
								UnityEngine.Debug.LogError("Effect nAttack_punch not found");
							}
							if (this.xng.mChar.isMine)
							{
								this.xng.audio.PlayOneShot(this.xng.punch2Fx);
							}
						}
						// Second hit adds 2 + 4 to the first hit's mask rule; for layer 9 that is
						// 130304 + 6 = 130310.
						if (this.xng.mChar.isMine)
						{
							this.xmw = 130816 - (1 << this.xng.gameObject.layer) + 2 + 4;
							// This damage uses raw atk without getCritPlus, then takes the same
							// w_pnd59 reduction to 75%.
							this.xmy = (int)(0.2f * (this.xng.mChar.atk + this.xng.getFocusedSpiritDmg()));
							if (this.xng.mChar.weapon == "w_pnd59")
							{
								this.xmx = Damage.FindAreaTarget(this.xng.transform.position, 3f, 2f, this.xmw);
								this.xmy = UnityEngine.Mathf.FloorToInt(0.75f * this.xmy);
							}
							else
							{
								this.xmx = Damage.FindRecTarget(this.xng.transform_0.position, this.xng.transform_0.forward, 1f * this.xng.mChar.rangeMod, 1f * this.xng.mChar.rangeMod, 2f * this.xng.mChar.rangeMod, 1f * this.xng.mChar.rangeMod, this.xmw);
							}
							// Search runs again from the Panda's current position, which has moved
							// during the 0.2 s lunge since the first hit.
							this.xnd = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.xmx);
							while (this.xnd.MoveNext())
							{
								object item = this.xnd.Current;
								if (!(item is UnityEngine.GameObject))
								{
									item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(UnityEngine.GameObject));
								}
								this.xnc = (UnityEngine.GameObject)item;
								if (this.xng.mChar.hit(1, this.xnc, this.xmy, 1, 0, 0.3f * this.xng.transform_0.forward) != 0)
								{
									this.xng.ComboPlus();
									this.xng.StartCoroutine_Auto(this.xng.ShadowFist(this.xnc));
									UnityScript.Lang.UnityRuntimeServices.Update(this.xnd, this.xnc);
									this.xmz = this.xnc.collider.ClosestPointOnBounds(this.xng.transform_0.position + 0.45f * UnityEngine.Vector3.up);
									UnityScript.Lang.UnityRuntimeServices.Update(this.xnd, this.xnc);
									this.xng.RPC_nAttack1_hit(this.xmz, this.xng.transform_0.forward, 0);
									if (PhotonClient.IsInitialized())
									{
										this.xng.ActionEvent("RPC_nAttack1_hit", this.xmz, this.xng.transform_0.forward, 0);
									}
									this.xng.StartCoroutine_Auto(this.xng.onNormalAttackHit(this.xnc));
									UnityScript.Lang.UnityRuntimeServices.Update(this.xnd, this.xnc);
									this.xng.mChar.sp++;
								}
							}
						}
						return base.Yield(4, new UnityEngine.WaitForSeconds(0.2f));
					case 4:
						if (this.xng.mChar.actionState != "attack")
						{
							return false;
						}
						// Lunge ends; the Panda stands still for the last 0.1 s.
						this.xng.mChar.moveSpeed = 0f;
						return base.Yield(5, new UnityEngine.WaitForSeconds(0.1f));
					case 5:
						// Reset happens only if the action is still "attack" and myCommand is
						// still nAttack1. If nAttack2 has started meanwhile and set its own
						// command, its state is left intact.
						if (!(this.xng.mChar.actionState != "attack") && !(this.xng.mChar.myCommand != "nAttack1"))
						{
							this.xng.mChar.actionState = "standby";
							this.xng.mChar.actionTime = UnityEngine.Time.time;
							this.xng.mChar.myCommand = "none";
							this.xng.mChar.nPosition = this.xng.transform_0.position;
							// YieldDefault(1) moves to the finished state; the method still
							// returns false, which ends the coroutine.
							base.YieldDefault(1);
						}
						return false;
				}
			}
		}
	}

	/// <summary>
	/// Generator for the second punch; like the first, it stores its arguments and creates a fresh
	/// enumerator for each enumeration.
	/// </summary>
	[System.Serializable]
	internal sealed class RPC_nAttack2Iterator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityEngine.Vector3 direction;

		internal Panda owner;

		public RPC_nAttack2Iterator(UnityEngine.Vector3 tDir, Panda self_)
		{
			this.direction = tDir;
			this.owner = self_;
		}

		public override IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new Panda.RPC_nAttack2Iterator.NAttack2Enumerator(this.direction, this.owner);
		}

		[System.Serializable]
		internal sealed class NAttack2Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Computed once at the first hit and reused unchanged by the second.
			/// </summary>
			internal int layerMask;

			internal UnityScript.Lang.Array targets;

			internal int damage;

			/// <summary>
			/// Contact point of the last landed hit, shared by both hit steps.
			/// </summary>
			internal UnityEngine.Vector3 hitPoint;

			internal UnityEngine.GameObject target;

			internal System.Collections.IEnumerator targetEnumerator;

			internal UnityEngine.GameObject secondTarget;

			internal System.Collections.IEnumerator secondTargetEnumerator;

			internal UnityEngine.Vector3 direction;

			internal Panda owner;

			public NAttack2Enumerator(UnityEngine.Vector3 tDir, Panda self_)
			{
				this.direction = tDir;
				this.owner = self_;
			}

			/// <summary>
			/// States: 0 waits until 0.6 s after the previous actionTime, 2 starts the animation, 3
			/// and 4 are hits 0.2 s apart, 5 sets speed -2, and 6 returns to standby. State 1 is
			/// finished.
			/// </summary>
			public override bool MoveNext()
			{
				switch (base._state)
				{
					case 0:
					default:
						// actionTime is left unchanged here so the first wait is measured from the
						// start of the previous action.
						this.owner.mChar.actionState = "attack";
						this.owner.mChar.myCommand = "nAttack2";
						// Wait is actionTime - now + 0.6. If the first punch set actionTime at
						// 10.0 and this runs at 10.25, it waits 0.35 s, so this punch starts 0.6 s
						// after the first.
						return base.Yield(2, new UnityEngine.WaitForSeconds(this.owner.mChar.actionTime - UnityEngine.Time.time + 0.6f));
					case 1:
						return false;
					case 2:
						if (this.owner.mChar.actionState != "attack")
						{
							return false;
						}
						// Animation starts with no crossfade, and forward speed is 4.
						this.owner.PlayAnimation("nAttack2", 0f);
						this.owner.animation.wrapMode = UnityEngine.WrapMode.Once;
						this.owner.mChar.moveSpeed = 4f;
						this.owner.mChar.addTimeOut("nAttack", 1.5f);
						// A zero direction keeps the current facing and vMovement. Otherwise the
						// flattened direction is applied from the Panda's present position, with
						// no snap to a given position.
						if (this.direction != UnityEngine.Vector3.zero)
						{
							this.direction = Math.vFlat(this.direction);
							this.owner.transform_0.LookAt(this.owner.transform_0.position + this.direction);
							this.owner.mChar.vMovement = this.owner.transform_0.forward;
						}
						if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0 && (this.owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == this.owner.mChar.mOriginalLayer - 7)))
						{
							// The nAttack2 voice is cached in RnaZlkYsg3 after its first load.
							if (!this.owner.RnaZlkYsg3)
							{
								this.owner.RnaZlkYsg3 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/nAttack2", typeof(UnityEngine.AudioClip));
							}
							if (this.owner.RnaZlkYsg3)
							{
								this.owner.audio.PlayOneShot(this.owner.RnaZlkYsg3, (!this.owner.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find nAttack2 voice");
							}
						}
						return base.Yield(3, new UnityEngine.WaitForSeconds(0.2f));
					case 3:
						if (this.owner.mChar.actionState != "attack")
						{
							return false;
						}
						if (Game.mGameType > 4)
						{
							if (!this.owner.nAttackPunchPrefab)
							{
								this.owner.nAttackPunchPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/nAttack_punch");
							}
							if (this.owner.nAttackPunchPrefab)
							{
								UnityEngine.Object.Instantiate(this.owner.nAttackPunchPrefab, this.owner.transform_0.position + this.owner.transform_0.TransformDirection(0f, 0.5f, -0.1f), this.owner.transform_0.rotation);
							}
							else
							{
								UnityEngine.Debug.LogError("Effect nAttack_punch not found");
							}
							if (this.owner.mChar.isMine)
							{
								this.owner.audio.PlayOneShot(this.owner.punch1Fx);
							}
						}
						// Same mask rule as the first punch: the fixed constant minus the
						// own-layer bit.
						this.layerMask = 130816 - (1 << this.owner.gameObject.layer);
						this.targets = null;
						// 30% of crit-adjusted attack plus focused spirit damage: 100 + 20 gives
						// 36, or 27 with w_pnd59.
						this.damage = (int)(0.3f * (this.owner.getCritPlus(this.owner.mChar.atk) + this.owner.getFocusedSpiritDmg()));
						this.hitPoint = default(UnityEngine.Vector3);
						if (this.owner.mChar.isMine)
						{
							if (this.owner.mChar.weapon == "w_pnd59")
							{
								this.targets = Damage.FindAreaTarget(this.owner.transform.position, 3f, 2f, this.layerMask);
								this.damage = UnityEngine.Mathf.FloorToInt(0.75f * this.damage);
							}
							else
							{
								this.targets = Damage.FindRecTarget(this.owner.transform_0.position, this.owner.transform_0.forward, 1f * this.owner.mChar.rangeMod, 1f * this.owner.mChar.rangeMod, 2f * this.owner.mChar.rangeMod, 1f * this.owner.mChar.rangeMod, this.layerMask);
							}
							this.targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.targets);
							while (this.targetEnumerator.MoveNext())
							{
								object item = this.targetEnumerator.Current;
								if (!(item is UnityEngine.GameObject))
								{
									item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(UnityEngine.GameObject));
								}
								this.target = (UnityEngine.GameObject)item;
								// Hit type is 2 instead of 1. The contact point is taken 0.55
								// above the Panda, and the RPC_nAttack1_hit effect is reused.
								if (this.owner.mChar.hit(2, this.target, this.damage, 1, 0, 0.3f * this.owner.transform_0.forward) != 0)
								{
									this.hitPoint = this.target.collider.ClosestPointOnBounds(this.owner.transform_0.position + 0.55f * UnityEngine.Vector3.up);
									UnityScript.Lang.UnityRuntimeServices.Update(this.targetEnumerator, this.target);
									this.owner.RPC_nAttack1_hit(this.hitPoint, this.owner.transform_0.forward, 0);
									if (PhotonClient.IsInitialized())
									{
										this.owner.ActionEvent("RPC_nAttack1_hit", this.hitPoint, this.owner.transform_0.forward, 0);
									}
									this.owner.StartCoroutine_Auto(this.owner.onNormalAttackHit(this.target));
									UnityScript.Lang.UnityRuntimeServices.Update(this.targetEnumerator, this.target);
									this.owner.mChar.sp++;
									this.owner.ComboPlus();
									this.owner.StartCoroutine_Auto(this.owner.ShadowFist(this.target));
									UnityScript.Lang.UnityRuntimeServices.Update(this.targetEnumerator, this.target);
								}
							}
						}
						return base.Yield(4, new UnityEngine.WaitForSeconds(0.2f));
					case 4:
						if (this.owner.mChar.actionState != "attack")
						{
							return false;
						}
						if (Game.mGameType > 4)
						{
							if (!this.owner.nAttackPunchPrefab)
							{
								this.owner.nAttackPunchPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/nAttack_punch");
							}
							if (this.owner.nAttackPunchPrefab)
							{
								UnityEngine.Object.Instantiate(this.owner.nAttackPunchPrefab, this.owner.transform_0.position + this.owner.transform_0.TransformDirection(0f, 0.5f, -0.1f), this.owner.transform_0.rotation);
							}
							else
							{
								UnityEngine.Debug.LogError("Effect nAttack_punch not found");
							}
							if (this.owner.mChar.isMine)
							{
								this.owner.audio.PlayOneShot(this.owner.punch2Fx);
							}
						}
						if (this.owner.mChar.isMine)
						{
							// Damage is recomputed with getCritPlus before the second hit, while
							// the mask from state 3 is kept.
							this.damage = (int)(0.3f * (this.owner.getCritPlus(this.owner.mChar.atk) + this.owner.getFocusedSpiritDmg()));
							if (this.owner.mChar.weapon == "w_pnd59")
							{
								this.targets = Damage.FindAreaTarget(this.owner.transform.position, 3f, 2f, this.layerMask);
								this.damage = UnityEngine.Mathf.FloorToInt(0.75f * this.damage);
							}
							else
							{
								this.targets = Damage.FindRecTarget(this.owner.transform_0.position, this.owner.transform_0.forward, 1f * this.owner.mChar.rangeMod, 1f * this.owner.mChar.rangeMod, 2f * this.owner.mChar.rangeMod, 1f * this.owner.mChar.rangeMod, this.layerMask);
							}
							this.secondTargetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.targets);
							while (this.secondTargetEnumerator.MoveNext())
							{
								object item = this.secondTargetEnumerator.Current;
								if (!(item is UnityEngine.GameObject))
								{
									item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(UnityEngine.GameObject));
								}
								this.secondTarget = (UnityEngine.GameObject)item;
								if (this.owner.mChar.hit(2, this.secondTarget, this.damage, 1, 0, 0.3f * this.owner.transform_0.forward) != 0)
								{
									this.hitPoint = this.secondTarget.collider.ClosestPointOnBounds(this.owner.transform_0.position + 0.55f * UnityEngine.Vector3.up);
									UnityScript.Lang.UnityRuntimeServices.Update(this.secondTargetEnumerator, this.secondTarget);
									this.owner.RPC_nAttack1_hit(this.hitPoint, this.owner.transform_0.forward, 0);
									if (PhotonClient.IsInitialized())
									{
										this.owner.ActionEvent("RPC_nAttack1_hit", this.hitPoint, this.owner.transform_0.forward, 0);
									}
									this.owner.StartCoroutine_Auto(this.owner.onNormalAttackHit(this.secondTarget));
									UnityScript.Lang.UnityRuntimeServices.Update(this.secondTargetEnumerator, this.secondTarget);
									this.owner.mChar.sp++;
									this.owner.ComboPlus();
									this.owner.StartCoroutine_Auto(this.owner.ShadowFist(this.secondTarget));
									UnityScript.Lang.UnityRuntimeServices.Update(this.secondTargetEnumerator, this.secondTarget);
								}
							}
						}
						return base.Yield(5, new UnityEngine.WaitForSeconds(0.2f));
					case 5:
						if (this.owner.mChar.actionState != "attack")
						{
							return false;
						}
						// Speed is set to -2 for the last 0.3 s; the final state returns it to 0.
						this.owner.mChar.moveSpeed = -2f;
						return base.Yield(6, new UnityEngine.WaitForSeconds(0.3f));
					case 6:
						// Unlike the first punch, the reset also zeroes moveSpeed. It is skipped
						// if another action or command has taken over.
						if (!(this.owner.mChar.actionState != "attack") && !(this.owner.mChar.myCommand != "nAttack2"))
						{
							this.owner.mChar.moveSpeed = 0f;
							this.owner.mChar.actionState = "standby";
							this.owner.mChar.actionTime = UnityEngine.Time.time;
							this.owner.mChar.myCommand = "none";
							this.owner.mChar.nPosition = this.owner.transform_0.position;
							base.YieldDefault(1);
						}
						return false;
				}
			}
		}
	}

	[System.Serializable]
	internal sealed partial class bld : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		/// <summary>
		/// Direction passed on to nAttack3.
		/// </summary>
		internal UnityEngine.Vector3 xnt;

		internal Panda xnu;

		public bld(UnityEngine.Vector3 tDir, Panda self_)
		{
			this.xnt = tDir;
			this.xnu = self_;
		}

		/// <summary>
		/// A new ble per enumeration, so each run creates its own inner enumerator.
		/// </summary>
		public override IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new Panda.bld.ble(this.xnt, this.xnu);
		}

		[System.Serializable]
		internal sealed partial class ble : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal int xnv;

			internal UnityScript.Lang.Array xnw;

			internal int xnx;

			internal UnityEngine.Vector3 xny;

			internal UnityEngine.GameObject xnz;

			internal System.Collections.IEnumerator xoa;

			internal UnityEngine.GameObject xob;

			internal System.Collections.IEnumerator xoc;

			internal UnityEngine.GameObject xod;

			internal System.Collections.IEnumerator xoe;

			internal UnityEngine.Vector3 xof;

			internal Panda xog;

			public ble(UnityEngine.Vector3 tDir, Panda self_)
			{
				this.xof = tDir;
				this.xog = self_;
			}

			/// <summary>
			/// Inner enumerator from nAttack3, created on the first MoveNext so that call happens
			/// only once Unity starts stepping.
			/// </summary>
			internal System.Collections.IEnumerator xoh;

			// The body of this coroutine is Panda.nAttack3 (Panda.NormalAttack3To5.cs); this runs it step by step.
			public override bool MoveNext()
			{
				if (this.xoh == null)
				{
					this.xoh = this.xog.nAttack3(this.xof);
				}
				// Each step advances the inner enumerator and republishes its Current; a value
				// that is not a WaitForSeconds becomes null through the as cast. The chain ends as
				// soon as the inner enumerator does.
				return this.xoh.MoveNext() && this.Yield(1, this.xoh.Current as UnityEngine.WaitForSeconds);
			}
		}
	}
}
