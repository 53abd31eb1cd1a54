/*
 * Runs the Chameleon hero's timed abilities as resumable step routines. Each enumerator's MoveNext
 * switches on _state, does one stretch of work, and returns Yield(next state, WaitForSeconds), so
 * the caller waits that long before resuming at the next case. The first step claims the shared
 * mChar by setting actionState to "attack" and myCommand to the ability's name. Later steps
 * compare both fields and either stop early or skip the return to standby if another command has
 * taken over. Voice clips and effect prefabs are loaded from Resources on first use and cached on
 * the owning Chameleon. Statuses, damage, heals and inventory changes are sent only when
 * mChar.isMine, while animations and effects run on every copy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityScript.Lang;
using Boo.Lang.Runtime;

public partial class Chameleon : UnityEngine.MonoBehaviour
{
	internal sealed partial class SkinShiftGenerator : GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal sealed partial class SkinShiftEnumerator : GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Runs the skin shift in three timed steps. The default case starts it and waits 0.6
			/// s, state 2 confirms it is still active and waits 0.1 s, and state 3 restores the
			/// weapon and returns to standby, about 0.7 s in all. Any false return ends the
			/// routine, and state 1 is the finished state, so later calls do nothing.
			/// </summary>
			public override System.Boolean MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						// Each resumed step checks that the hero is still in this ability. If
						// another command took over, the routine shows the hidden weapon again
						// and stops, leaving the new action alone.
						if (this.self.mChar.actionState != "attack" || this.self.mChar.myCommand != "skinShift")
						{
							// Weapon renderers stay hidden while the character has an "invisible"
							// status, so ending the ability does not reveal the weapon of an
							// invisible hero.
							if (this.self.mChar.getStatus("invisible") == null)
							{
								for (int i = 0; i < weaponRenderers.Length; i++) ((UnityEngine.Renderer) weaponRenderers[i]).enabled = true;
							}
							return false;
						}
						// Stops the movement started in the default case, which set moveSpeed to
						// -3 for the first 0.6 s.
						this.self.mChar.moveSpeed = 0f;
						return Yield(3, new UnityEngine.WaitForSeconds(0.1f));
					case 3:
						if (this.self.mChar.getStatus("invisible") == null)
						{
							// showIndex, showRenderers and showCount are fields, so the loop state
							// lives on the enumerator. The truth test skips renderers destroyed
							// during the wait, since a destroyed Unity object tests false.
							this.showIndex = 0;
							this.showRenderers = weaponRenderers;
							for (this.showCount = this.showRenderers.Length; this.showIndex < this.showCount; this.showIndex++)
							{
								if (this.showRenderers[this.showIndex])
								{
									((UnityEngine.Renderer) this.showRenderers[this.showIndex]).enabled = true;
								}
							}
						}
						// Returns to standby only if the skin shift still owns the character. If
						// another command started during the wait, its action state is left as it
						// is.
						if (this.self.mChar.actionState == "attack" && this.self.mChar.myCommand == "skinShift")
						{
							this.self.mChar.moveSpeed = 0f;
							this.self.mChar.actionState = "standby";
							this.self.mChar.actionTime = UnityEngine.Time.time;
							this.self.mChar.myCommand = "none";
							// On copies not owned by this client, nPosition, oPosition and
							// nDirection are reset to the transform's final position and facing,
							// so they match where the character ended up.
							if (!this.self.mChar.isMine)
							{
								this.self.mChar.nPosition = this.self.transform.position;
								this.self.mChar.oPosition = this.self.transform.position;
								this.self.mChar.nDirection = this.self.transform.forward;
							}
						}
						// YieldDefault(1) moves to the finished state 1, and the false return
						// tells the caller the routine is over.
						YieldDefault(1);
						return false;
					default:
						// First step: claims the character for this ability. Every later step
						// compares actionState and myCommand against these values.
						this.self.mChar.actionState = "attack";
						this.self.mChar.actionTime = UnityEngine.Time.time;
						this.self.mChar.myCommand = "skinShift";
						// Adds an "immunity" timeout whose length is 120 passed through agiAdjust.
						this.self.mChar.addTimeOut("immunity", this.self.mChar.agiAdjust(120f));
						// Snaps the hero to the cast position. LookAt aims at position plus the
						// vFlat of direction, so the hero turns toward that direction from the
						// cast point.
						this.self.transform.position = this.position;
						this.self.transform.LookAt(this.position + Math.vFlat(this.direction));
						this.self.PlayAnimation("skinShift", 0f);
						this.self.animation.wrapMode = UnityEngine.WrapMode.Once;
						this.self.mChar.vMovement = this.self.transform.forward;
						// vMovement is the new facing, and the negative speed keeps the hero
						// moving during the first wait until state 2 sets it back to 0.
						this.self.mChar.moveSpeed = -3f;
						// Voice lines play only when the "pvoice" preference is nonzero (1 when
						// unset). The hero must also be this client's own, or, in game types above
						// 4, satisfy mTeam == mOriginalLayer - 7. The integer Random.Range(0, 2)
						// returns 0 or 1, so each clip is picked about half the time, at volume 1
						// for the own hero and 0.75 otherwise.
						if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
						{
							if (this.self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == this.self.mChar.mOriginalLayer - 7))
							{
								if (UnityEngine.Random.Range(0, 2) == 0)
								{
									// The clip is cached on the Chameleon after the first
									// successful load. If loading fails, the field stays unset, so
									// the load is retried and an error is logged on every cast.
									if (!this.self.skinShift1Voice)
									{
										this.self.skinShift1Voice = (UnityEngine.AudioClip) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/skinShift1", typeof(UnityEngine.AudioClip));
									}
									if (this.self.skinShift1Voice)
									{
										this.self.audio.PlayOneShot(this.self.skinShift1Voice, (!this.self.mChar.isMine) ? 0.75f : 1f);
									}
									else
									{
										UnityEngine.Debug.LogError("Cannot find skinShift1 voice");
									}
								}
								else
								{
									if (!this.self.skinShift2Voice)
									{
										this.self.skinShift2Voice = (UnityEngine.AudioClip) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/skinShift2", typeof(UnityEngine.AudioClip));
									}
									if (this.self.skinShift2Voice)
									{
										this.self.audio.PlayOneShot(this.self.skinShift2Voice, (!this.self.mChar.isMine) ? 0.75f : 1f);
									}
									else
									{
										UnityEngine.Debug.LogError("Cannot find skinShift2 voice");
									}
								}
							}
						}
						// The ring prefab is cached the same way. It is spawned with a direct
						// Instantiate at the hero's pose, not through mChar.createEffect as the
						// other abilities do.
						if (!this.self.skinShiftRingPrefab)
						{
							this.self.skinShiftRingPrefab = (UnityEngine.GameObject) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/skinShift_ring");
						}
						if (this.self.skinShiftRingPrefab)
						{
							UnityEngine.Object.Instantiate(this.self.skinShiftRingPrefab, this.self.transform.position, this.self.transform.rotation);
						}
						else
						{
							UnityEngine.Debug.LogError("Cannot find skinShift_ring Effect");
						}
						// The second weapon is hidden for the duration and shown again in state 3.
						// weaponRenderers is stored outside the step because state 3 reads it after the wait.
						weaponRenderers = this.self.mChar.mWep2.GetComponentsInChildren(typeof(UnityEngine.Renderer));
						this.hideIndex = 0;
						this.hideRenderers = weaponRenderers;
						for (this.hideCount = this.hideRenderers.Length; this.hideIndex < this.hideCount; this.hideIndex++)
						{
							((UnityEngine.Renderer) this.hideRenderers[this.hideIndex]).enabled = false;
						}
						// Strips every status that StatusData.isSystemStatus does not mark as a
						// system status. Types are gathered into removableTypes first and removed
						// in a second pass, so mStatusList is not changed while it is being
						// enumerated.
						removableTypes = new UnityScript.Lang.Array();
						statusEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.self.mChar.mStatusList);
						while (statusEnumerator.MoveNext())
						{
							object status = statusEnumerator.Current;
							if (!(status is statusClass))
							{
								// Status list entries are untyped, so Coerce converts any entry
								// that is not already a statusClass before the cast.
								status = RuntimeServices.Coerce(status, typeof(statusClass));
							}
							currentStatus = (statusClass) status;
							if (!StatusData.isSystemStatus(currentStatus.sType))
							{
								removableTypes.Add(currentStatus.sType);
								UnityScript.Lang.UnityRuntimeServices.Update(statusEnumerator, currentStatus);
							}
						}
						removableEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(removableTypes);
						while (removableEnumerator.MoveNext())
						{
							object statusType = removableEnumerator.Current;
							if (!(statusType is string))
							{
								statusType = RuntimeServices.Coerce(statusType, typeof(string));
							}
							removableType = (string) statusType;
							// removeStatus runs once per collected type, so two statuses sharing a
							// type produce two calls with the same name.
							this.self.mChar.removeStatus(removableType);
							UnityScript.Lang.UnityRuntimeServices.Update(removableEnumerator, removableType);
						}
						// Only the owning client sends the self-damage, so it is applied once
						// rather than once per copy. The amount is ceil(10% of hp): with hp 245,
						// 24.5 rounds up to 25.
						if (this.self.mChar.isMine)
						{
							this.self.mChar.RPC_AddDamage(1, UnityEngine.Mathf.CeilToInt(0.1f * this.self.mChar.hp), 0, 0, UnityEngine.Vector3.zero, this.self.mChar.ActorNr);
						}
						// Waits 0.6 s, then resumes at state 2.
						return Yield(2, new UnityEngine.WaitForSeconds(0.6f));
				}
			}
		}
	}

	/// <summary>
	/// Holds the cast position, facing direction, target actor number and owning Chameleon.
	/// GetEnumerator builds a new RustyDecayEnumerator from them, so each enumeration runs the
	/// ability from its first step.
	/// </summary>
	[Serializable]
	internal sealed class RustyDecayGenerator : GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityEngine.Vector3 position;
		
		internal UnityEngine.Vector3 direction;
		
		internal int targetId;
		
		internal Chameleon owner;
		
		public RustyDecayGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Chameleon self_)
		{
			this.position = mPos;
			this.direction = tDir;
			this.targetId = tID;
			this.owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new Chameleon.RustyDecayGenerator.RustyDecayEnumerator(position, direction, targetId, owner);
		}
		
		[Serializable]
		internal sealed class RustyDecayEnumerator : GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Renderers under mWep2, filled and hidden in the first step. They are re-enabled when
			/// the routine ends or is interrupted, unless the hero is invisible.
			/// </summary>
			internal UnityEngine.Component[] weaponRenderers;
			
			internal CameraEffect cameraEffect;
			
			internal UnityEngine.GameObject target;
			
			internal CharacterControl targetControl;
			
			internal UnityEngine.Vector3 position;
			
			internal UnityEngine.Vector3 direction;
			
			internal int targetId;
			
			internal Chameleon owner;
		
			public RustyDecayEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Chameleon self_)
			{
				this.position = mPos;
				this.direction = tDir;
				this.targetId = tID;
				this.owner = self_;
			}
			
			/// <summary>
			/// Runs the rusty decay in three steps. The default case starts the cast and waits 0.2
			/// s, state 2 applies the status to the target and waits 0.3 s, and state 3 restores
			/// the weapon and standby, about 0.5 s in all.
			/// </summary>
			public override System.Boolean MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						if (this.owner.mChar.actionState != "attack" || this.owner.mChar.myCommand != "rustyDecay")
						{
							if (this.owner.mChar.getStatus("invisible") == null)
							{
								for (int i = 0; i < this.weaponRenderers.Length; i++) ((UnityEngine.Renderer) this.weaponRenderers[i]).enabled = true;
							}
							return false;
						}
						// Only the owning client applies the status. targetId is looked up in
						// PhotonClient.ActorNrList. If the entry is missing, destroyed or lacks a
						// CharacterControl, no status is sent but the routine still continues to
						// state 3.
						if (this.owner.mChar.isMine)
						{
							object found = PhotonClient.ActorNrList[this.targetId];
							if (!(found is UnityEngine.GameObject))
							{
								found = RuntimeServices.Coerce(found, typeof(UnityEngine.GameObject));
							}
							this.target = (UnityEngine.GameObject) found;
							if (this.target)
							{
								this.targetControl = (CharacterControl) this.target.GetComponent(typeof(CharacterControl));
								if (this.targetControl)
								{
									// Sends a "rustyDecay" status with the arguments 2 and 12,
									// passing the caster's ActorNr last.
									this.targetControl.RPC_AddStatus("rustyDecay", 2, 12, 0, this.owner.mChar.ActorNr);
								}
							}
						}
						return Yield(3, new UnityEngine.WaitForSeconds(0.3f));
					case 3:
						if (this.owner.mChar.getStatus("invisible") == null)
						{
							for (int i = 0; i < this.weaponRenderers.Length; i++)
							{
								if (this.weaponRenderers[i])
								{
									((UnityEngine.Renderer) this.weaponRenderers[i]).enabled = true;
								}
							}
						}
						// As in the other routines, standby is restored only while this ability
						// still owns the character.
						if (this.owner.mChar.actionState == "attack" && this.owner.mChar.myCommand == "rustyDecay")
						{
							this.owner.mChar.moveSpeed = 0f;
							this.owner.mChar.actionState = "standby";
							this.owner.mChar.actionTime = UnityEngine.Time.time;
							this.owner.mChar.myCommand = "none";
							if (!this.owner.mChar.isMine)
							{
								this.owner.mChar.nPosition = this.owner.transform.position;
								this.owner.mChar.oPosition = this.owner.transform.position;
								this.owner.mChar.nDirection = this.owner.transform.forward;
							}
						}
						YieldDefault(1);
						return false;
					default:
						this.owner.mChar.actionState = "attack";
						this.owner.mChar.actionTime = UnityEngine.Time.time;
						this.owner.mChar.myCommand = "rustyDecay";
						// Starts a "rustyDecay" timeout sized by agiAdjust(90f). Unlike skin
						// shift, the hero stands still during the cast because moveSpeed is 0.
						this.owner.mChar.addTimeOut("rustyDecay", this.owner.mChar.agiAdjust(90f));
						this.owner.transform.position = this.position;
						this.owner.transform.LookAt(this.position + Math.vFlat(this.direction));
						this.owner.PlayAnimation("cast3", 0.2f);
						this.owner.animation.wrapMode = UnityEngine.WrapMode.Once;
						this.owner.mChar.vMovement = this.owner.transform.forward;
						this.owner.mChar.moveSpeed = 0f;
						if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
						{
							if (this.owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == this.owner.mChar.mOriginalLayer - 7))
							{
								if (UnityEngine.Random.Range(0, 2) == 0)
								{
									if (!this.owner.rustyDecay1Voice)
									{
										this.owner.rustyDecay1Voice = (UnityEngine.AudioClip) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/rustyDecay1", typeof(UnityEngine.AudioClip));
									}
									if (this.owner.rustyDecay1Voice)
									{
										this.owner.audio.PlayOneShot(this.owner.rustyDecay1Voice, (!this.owner.mChar.isMine) ? 0.75f : 1f);
									}
									else
									{
										UnityEngine.Debug.LogError("Cannot find rustyDecay1 voice");
									}
								}
								else
								{
									if (!this.owner.rustyDecay2Voice)
									{
										this.owner.rustyDecay2Voice = (UnityEngine.AudioClip) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/rustyDecay2", typeof(UnityEngine.AudioClip));
									}
									if (this.owner.rustyDecay2Voice)
									{
										this.owner.audio.PlayOneShot(this.owner.rustyDecay2Voice, (!this.owner.mChar.isMine) ? 0.75f : 1f);
									}
									else
									{
										UnityEngine.Debug.LogError("Cannot find rustyDecay2 voice");
									}
								}
							}
						}
						if (!this.owner.rustyDecayRingPrefab)
						{
							this.owner.rustyDecayRingPrefab = (UnityEngine.GameObject) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/rustyDecay_ring");
						}
						if (this.owner.rustyDecayRingPrefab)
						{
							// The ring effect is spawned through mChar.createEffect rather than a
							// direct Instantiate.
							this.owner.mChar.createEffect(this.owner.rustyDecayRingPrefab, this.owner.transform.position, this.owner.transform.rotation);
						}
						else
						{
							UnityEngine.Debug.LogError("Cannot find rustyDecay_ring Effect");
						}
						// Hides every renderer under mWep2 for the duration of the cast.
						weaponRenderers = this.owner.mChar.mWep2.GetComponentsInChildren(typeof(UnityEngine.Renderer));
						for (int i = 0; i < this.weaponRenderers.Length; i++)
						{
							((UnityEngine.Renderer) this.weaponRenderers[i]).enabled = false;
						}
						// The color ramp is added only when this Chameleon is the local player's
						// object, so other players' casts do not tint this client's screen.
						this.cameraEffect = (CameraEffect) UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect));
						if (this.cameraEffect && this.owner.gameObject == Game.mPlayer)
						{
							this.cameraEffect.AddColorRamp("rustyRamp", "none", 0f, new UnityEngine.Vector4(0.1f, 0.15f, 0.05f, 0f));
						}
						// Waits 0.2 s, then resumes at state 2.
						return Yield(2, new UnityEngine.WaitForSeconds(0.2f));
				}
			}
		}
	}

	/// <summary>
	/// Holds only the owning Chameleon. Each GetEnumerator call makes a new TentEnumerator, so
	/// castTime starts at 0 for every run.
	/// </summary>
	[Serializable]
	internal sealed class TentGenerator : GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal Chameleon owner;
		
		public TentGenerator(Chameleon self_)
		{
			this.owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new Chameleon.TentGenerator.TentEnumerator(owner);
		}
		
		[Serializable]
		internal sealed class TentEnumerator : GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Channel length, set in state 3 as magAdjust(12f). The end-of-channel check after the
			/// switch compares against it, and it is 0 until state 3 runs.
			/// </summary>
			internal float castTime;
			
			internal Chameleon owner;
			
			public TentEnumerator(Chameleon self_)
			{
				this.owner = self_;
			}
			
			/// <summary>
			/// Runs the tent as a channel. The default case needs the generic "cast" command, takes
			/// over as "tent", uses one m_fab14 for the local player and waits 0.4 s. State 2
			/// starts a looping sleep animation and the ring effect, then waits 0.5 s. State 3 sets
			/// castTime and falls through to the time check, and so does each state 4 poll every
			/// 0.1 s. When the time is up, the heal runs and state 5 restores standby 0.2 s later.
			/// </summary>
			public override System.Boolean MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						// If the command changed during a wait, the routine stops silently here.
						// Only state 4 shows the tent_destroy effect on interruption.
						if (this.owner.mChar.actionState != "attack" || this.owner.mChar.myCommand != "tent")
						{
							return false;
						}
						this.owner.PlayAnimation("sleep", 0.5f);
						this.owner.animation.wrapMode = UnityEngine.WrapMode.Loop;
						if (!this.owner.tentRingPrefab)
						{
							this.owner.tentRingPrefab = (UnityEngine.GameObject) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/tent_ring", typeof(UnityEngine.GameObject));
						}
						if (this.owner.tentRingPrefab)
						{
							this.owner.mChar.createEffect(this.owner.tentRingPrefab, this.owner.transform.position, this.owner.transform.rotation);
						}
						else
						{
							UnityEngine.Debug.LogError("Cannot find tent_ring Effect");
						}
						return Yield(3, new UnityEngine.WaitForSeconds(0.5f));
					case 3:
						if (this.owner.mChar.actionState != "attack" || this.owner.mChar.myCommand != "tent")
						{
							return false;
						}
						// magAdjust scales the base 12. The status gets the truncated integer, so
						// 11.7 becomes 11, while castTime keeps the fraction for the timing check.
						this.castTime = this.owner.mChar.magAdjust(12f);
						if (this.owner.mChar.isMine)
						{
							this.owner.mChar.RPC_AddStatus("tent", 5, (int) this.castTime, 0, this.owner.mChar.ActorNr);
						}
						// The cast bar is shown only on the local player's own hero.
						if (this.owner.gameObject == Game.mPlayer)
						{
							this.owner.gameGui.DisplayCastBar(this.castTime);
						}
						// break skips the yield and goes straight to the end-of-channel check
						// below the switch.
						break;
					case 4:
						// Polled every 0.1 s while channeling. An interruption shows the
						// tent_destroy effect and ends the routine with no heal.
						if (this.owner.mChar.actionState != "attack" || this.owner.mChar.myCommand != "tent")
						{
							if (!this.owner.tentDestroyPrefab)
							{
								this.owner.tentDestroyPrefab = (UnityEngine.GameObject) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/tent_destroy", typeof(UnityEngine.GameObject));
							}
							if (this.owner.tentDestroyPrefab)
							{
								this.owner.mChar.createEffect(this.owner.tentDestroyPrefab, this.owner.transform.position, this.owner.transform.rotation);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find tent_destroy Effect");
							}
							return false;
						}
						break;
					case 5:
						if (this.owner.mChar.actionState == "attack" && this.owner.mChar.myCommand == "tent")
						{
							this.owner.mChar.moveSpeed = 0f;
							this.owner.mChar.actionState = "standby";
							this.owner.mChar.actionTime = UnityEngine.Time.time;
							this.owner.mChar.myCommand = "none";
							if (!this.owner.mChar.isMine)
							{
								this.owner.mChar.nPosition = this.owner.transform.position;
								this.owner.mChar.oPosition = this.owner.transform.position;
								this.owner.mChar.nDirection = this.owner.transform.forward;
							}
						}
						YieldDefault(1);
						return false;
					default:
						// The tent starts only from the generic "cast" command. Any other state
						// returns false at once and changes nothing.
						if (this.owner.mChar.actionState != "attack" || this.owner.mChar.myCommand != "cast")
						{
							return false;
						}
						this.owner.mChar.actionState = "attack";
						this.owner.mChar.actionTime = UnityEngine.Time.time;
						this.owner.mChar.myCommand = "tent";
						this.owner.PlayAnimation("cast3", 0.2f);
						this.owner.animation.wrapMode = UnityEngine.WrapMode.Once;
						this.owner.mChar.vMovement = this.owner.transform.forward;
						this.owner.mChar.moveSpeed = 0f;
						if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
						{
							if (this.owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == this.owner.mChar.mOriginalLayer - 7))
							{
								if (UnityEngine.Random.Range(0, 2) == 0)
								{
									if (!this.owner.tent1Voice)
									{
										this.owner.tent1Voice = (UnityEngine.AudioClip) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/tent1", typeof(UnityEngine.AudioClip));
									}
									if (this.owner.tent1Voice)
									{
										this.owner.audio.PlayOneShot(this.owner.tent1Voice, (!this.owner.mChar.isMine) ? 0.75f : 1f);
									}
									else
									{
										UnityEngine.Debug.LogError("Cannot find tent1 voice");
									}
								}
								else
								{
									if (!this.owner.tent2Voice)
									{
										this.owner.tent2Voice = (UnityEngine.AudioClip) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/tent2", typeof(UnityEngine.AudioClip));
									}
									if (this.owner.tent2Voice)
									{
										this.owner.audio.PlayOneShot(this.owner.tent2Voice, (!this.owner.mChar.isMine) ? 0.75f : 1f);
									}
									else
									{
										UnityEngine.Debug.LogError("Cannot find tent2 voice");
									}
								}
							}
						}
						// One m_fab14 is removed from CharacterData.current only for the local
						// player's own hero. The item menu is rebuilt if a game GUI exists.
						if (this.owner.mChar.isMine && this.owner.gameObject == Game.mPlayer)
						{
							CharacterData.current.removeInventory("m_fab14", 1);
							if (this.owner.gameGui)
							{
								this.owner.gameGui.ResetItemMenu();
							}
						}
						// Waits 0.4 s, then resumes at state 2.
						return Yield(2, new UnityEngine.WaitForSeconds(0.4f));
				}
				// The channel ends once castTime + 0.5 s have passed since actionTime, which was
				// set in the default case. For example, with actionTime 100.0 and castTime 12, the
				// first check at or after 112.5 heals. The 0.4 s and 0.5 s waits before state 3
				// count toward that span.
				if (this.owner.mChar.actionTime + (this.castTime + 0.5f) <= UnityEngine.Time.time)
				{
					if (!this.owner.tentHealPrefab)
					{
						this.owner.tentHealPrefab = (UnityEngine.GameObject) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/tent_heal", typeof(UnityEngine.GameObject));
					}
					if (this.owner.tentHealPrefab)
					{
						this.owner.mChar.createEffect(this.owner.tentHealPrefab, this.owner.transform.position, this.owner.transform.rotation);
					}
					else
					{
						UnityEngine.Debug.LogError("Cannot find tent_heal Effect");
					}
					if (this.owner.mChar.isMine)
					{
						// Only the owner sends the heal, passing the constant 433, then mhp and
						// mmp, and its own ActorNr last.
						this.owner.mChar.RPC_AddHeal(433, this.owner.mChar.mhp, this.owner.mChar.mmp, 0, 0, 0, this.owner.mChar.ActorNr);
					}
					// After the heal, timeouts and hate are reset on every copy, not only the
					// owner's.
					this.owner.mChar.resetTimeOut();
					this.owner.mChar.resetHate();
					return Yield(5, new UnityEngine.WaitForSeconds(0.2f));
				}
				// Not finished yet, so it polls again in 0.1 s at state 4.
				return Yield(4, new UnityEngine.WaitForSeconds(0.1f));
			}
		}
	}

	/// <summary>
	/// Holds the target actor number and owning Chameleon. GetEnumerator passes them into a new
	/// MarkOfSlayerEnumerator each time.
	/// </summary>
	[Serializable]
	internal sealed class MarkOfSlayerGenerator : GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal int targetId;
		
		internal Chameleon owner;
		
		public MarkOfSlayerGenerator(int tID, Chameleon self_)
		{
			this.targetId = tID;
			this.owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new Chameleon.MarkOfSlayerGenerator.MarkOfSlayerEnumerator(targetId, owner);
		}
		
		[Serializable]
		internal sealed class MarkOfSlayerEnumerator : GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal CameraEffect cameraEffect;
			
			internal UnityEngine.GameObject target;
			
			internal CharacterControl targetControl;
			
			internal int targetId;
			
			internal Chameleon owner;
			
			public MarkOfSlayerEnumerator(int tID, Chameleon self_)
			{
				this.targetId = tID;
				this.owner = self_;
			}
			
			/// <summary>
			/// Runs the mark in three steps. The default case needs the "cast" command, plays the
			/// ring effect and waits 0.4 s. State 2 adds the camera blur, hit effect and status,
			/// then waits 0.3 s. State 3 restores standby, about 0.7 s in all.
			/// </summary>
			public override System.Boolean MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						if (this.owner.mChar.actionState != "attack" || this.owner.mChar.myCommand != "markOfSlayer")
						{
							return false;
						}
						// Motion blur is added only for the local player's own hero. An error is
						// logged if the main camera has no CameraEffect.
						if (this.owner.gameObject == Game.mPlayer)
						{
							this.cameraEffect = (CameraEffect) UnityEngine.Camera.main.GetComponent(typeof(CameraEffect));
							if (this.cameraEffect)
							{
								this.cameraEffect.AddMotionBlur(6f, 6f, 6f, new UnityEngine.Vector4(0.5f, 0.5f, 0f, 0f), "burstMask", new UnityEngine.Vector4(0f, 0f, 0.1f, 0.2f));
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find CameraEffect script");
							}
						}
						// Unlike rusty decay, the target lookup runs on every copy, so all clients
						// show the hit effect. Only the status itself is gated by isMine.
						object found = PhotonClient.ActorNrList[this.targetId];
						if (!(found is UnityEngine.GameObject))
						{
							found = RuntimeServices.Coerce(found, typeof(UnityEngine.GameObject));
						}
						this.target = (UnityEngine.GameObject) found;
						if (this.target)
						{
							this.targetControl = (CharacterControl) this.target.GetComponent(typeof(CharacterControl));
							if (this.targetControl)
							{
								if (!this.owner.markOfSlayerHitPrefab)
								{
									this.owner.markOfSlayerHitPrefab = (UnityEngine.GameObject) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/markOfSlayer_hit", typeof(UnityEngine.GameObject));
								}
								if (this.owner.markOfSlayerHitPrefab)
								{
									// The hit effect is placed at the center of the target's
									// collider bounds but uses the caster's rotation.
									this.targetControl.createEffect(this.owner.markOfSlayerHitPrefab, this.targetControl.collider.bounds.center, this.owner.transform.rotation);
								}
								else
								{
									UnityEngine.Debug.LogError("Cannot find markOfSlayer_hit effect");
								}
								if (this.owner.mChar.isMine)
								{
									// Damage.getDebuff combines the base 30 with the caster's and
									// target's cha values to produce the integer passed as the
									// status argument.
									this.targetControl.RPC_AddStatus("slayerMark", 5, Damage.getDebuff(30f, this.owner.mChar.cha, this.targetControl.cha), 0, this.owner.mChar.ActorNr);
								}
							}
						}
						return Yield(3, new UnityEngine.WaitForSeconds(0.3f));
					case 3:
						// Standby is restored only if the mark still owns the character. Unlike
						// the other routines, only nPosition is reset, and this happens on every
						// copy.
						if (!(this.owner.mChar.actionState != "attack") && !(this.owner.mChar.myCommand != "markOfSlayer"))
						{
							this.owner.mChar.actionState = "standby";
							this.owner.mChar.actionTime = UnityEngine.Time.time;
							this.owner.mChar.myCommand = "none";
							this.owner.mChar.nPosition = this.owner.transform.position;
							YieldDefault(1);
						}
						return false;
					default:
						// As with the tent, the mark starts only from the generic "cast" command.
						if (this.owner.mChar.actionState != "attack" || this.owner.mChar.myCommand != "cast")
						{
							return false;
						}
						this.owner.mChar.actionState = "attack";
						this.owner.mChar.actionTime = UnityEngine.Time.time;
						this.owner.mChar.myCommand = "markOfSlayer";
						this.owner.PlayAnimation("cast3", 0.2f);
						this.owner.animation.wrapMode = UnityEngine.WrapMode.Once;
						if (!this.owner.markOfSlayerRingPrefab)
						{
							this.owner.markOfSlayerRingPrefab = (UnityEngine.GameObject) UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/markOfSlayer_ring", typeof(UnityEngine.GameObject));
						}
						if (this.owner.markOfSlayerRingPrefab)
						{
							this.owner.mChar.createEffect(this.owner.markOfSlayerRingPrefab, this.owner.transform.position, this.owner.transform.rotation);
						}
						else
						{
							UnityEngine.Debug.LogError("Cannot find markOfSlayer_ring effect");
						}
						return Yield(2, new UnityEngine.WaitForSeconds(0.4f));
				}
			}
		}
	}

	[Serializable]
	internal sealed partial class ZeroShotGenerator : GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityEngine.Vector3 position;
		
		internal UnityEngine.Vector3 direction;
		
		internal Chameleon owner;
		
		/// <summary>
		/// Stores the cast position, direction and owning Chameleon. GetEnumerator passes them into
		/// a new ZeroShotEnumerator, so every enumeration starts from the same inputs.
		/// </summary>
		public ZeroShotGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Chameleon self_)
		{
			this.position = mPos;
			this.direction = tDir;
			this.owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new Chameleon.ZeroShotGenerator.ZeroShotEnumerator(position, direction, owner);
		}
		
		[Serializable]
		internal sealed partial class ZeroShotEnumerator : GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal CameraEffect urr;
			
			internal int urs;
			
			internal UnityScript.Lang.Array urt;
			
			internal UnityEngine.GameObject uru;
			
			internal CharacterControl urv;
			
			internal UnityEngine.Vector3 urw;
			
			internal System.Collections.IEnumerator urx;
			
			internal UnityEngine.Component[] ury;
			
			internal UnityEngine.Renderer urz;
			
			internal int usa;
			
			internal UnityScript.Lang.Array usb;
			
			internal UnityEngine.GameObject usc;
			
			internal System.Collections.IEnumerator usd;
			
			internal UnityEngine.Renderer use;
			
			internal int usf;
			
			internal UnityEngine.Component[] usg;
			
			internal int ush;
			
			internal int usi;
			
			internal UnityEngine.Component[] usj;
			
			internal int usk;
			
			internal UnityEngine.Vector3 position;
			
			internal UnityEngine.Vector3 direction;
			
			internal Chameleon owner;
			
			public ZeroShotEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Chameleon self_)
			{
				this.position = mPos;
				this.direction = tDir;
				this.owner = self_;
			}
		}
	}
}
