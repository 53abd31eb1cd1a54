/*
 * Runs timed attack sequences for the mount in its sheep, penguin and bat forms. Each generator
 * class stores the start position, direction and owning PvpMount, and hands them to a new
 * enumerator whose MoveNext is a state machine that yields a WaitForSeconds delay between steps.
 * The first step puts owner.mChar into the "attack" state and plays the animation or effect. Later
 * steps stop early if anything has moved actionState away from "attack", and they apply heals,
 * hits or projectiles only on the client where mChar.isMine. The last step returns to "standby"
 * only if myCommand still names this attack. Audio clips and effect prefabs are loaded on first
 * use and cached in fields on the owner, so every sequence on that mount shares them.
 */
using UnityEngine;
using System.Collections;

	public partial class PvpMount : MonoBehaviour {
		
	internal sealed partial class dyl : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal sealed partial class dym : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Each call runs one step chosen by _state. Yield stores the next state and the delay
			/// and returns true, so the caller waits that long before calling again. Returning
			/// false ends the sequence. Timeline: effect at 0s, heal at 0.2s, standby at 0.5s.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				// The default case covers the initial state and any state that is not listed. It
				// starts the attack and sets a 2-second "nAttack" timeout, which is longer than
				// the 0.5-second sequence.
				default:
				{
					owner.mChar.actionState = "attack";
					owner.mChar.actionTime = UnityEngine.Time.time;
					owner.mChar.myCommand = "rAttack";
					owner.mChar.addTimeOut("nAttack", 2f);
					owner.transform.position = position;
					// The character faces position + Math.vFlat(direction). vMovement then takes
					// that new forward, and moveSpeed 8 keeps the mount moving while it casts.
					owner.transform.LookAt(position + Math.vFlat(direction));
					owner.mChar.vMovement = owner.transform.forward;
					owner.mChar.moveSpeed = 8f;
						// Voice plays only when the "pvoice" preference is nonzero (an unset
						// preference counts as 1). It also needs either local ownership, or a game
						// type above 4 with Game.mTeam equal to mOriginalLayer - 7. Remote players
						// hear it at 0.75 volume.
						if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
							if (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
								{
								// The clip is loaded on first use and kept on the owner. If
								// loading fails the field stays empty, so the load is retried and
								// the error is logged on every cast.
								if (!owner.sheepNAttack2Voice)
									owner.sheepNAttack2Voice = (UnityEngine.AudioClip) (UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/nAttack2", typeof(UnityEngine.AudioClip)));
								if (owner.sheepNAttack2Voice)
									owner.audio.PlayOneShot(owner.sheepNAttack2Voice, owner.mChar.isMine ? 1f : 0.75f);
								else
									UnityEngine.Debug.LogError("Cannot find sheep_rAttack voice");
								}
					// The effect prefab is cached the same way and spawned at the mount's current
					// position and rotation.
					if (!owner.sheepRAttackPrefab)
						owner.sheepRAttackPrefab = (UnityEngine.GameObject) (UnityEngine.Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/sheep_rAttack", typeof(UnityEngine.GameObject)));
					if (owner.sheepRAttackPrefab)
						owner.mChar.createEffect(owner.sheepRAttackPrefab, owner.transform.position, owner.transform.rotation);
					else
						UnityEngine.Debug.LogError("Cannot find sheep_rAttack effect");
					return Yield(2, new UnityEngine.WaitForSeconds(0.2f));
				}

				case 2:
				{
					// Another action or an interrupt has replaced the attack state, so the
					// sequence ends here without healing and without resetting to standby.
					if (owner.mChar.actionState != "attack")
					{
						break;
					}
					if (owner.mChar.isMine)
					{
						// The mask holds only the owner's own layer bit, so the area search
						// returns objects on the same layer as the mount. For example, layer 9
						// gives 1 << 9 = 512.
						layerMask = 1 << owner.gameObject.layer;
						// Both sizes scale with rangeMod. A rangeMod of 1.5 gives 9 and 4.5.
						allies = Damage.FindAreaTarget(owner.transform.position, 6f * owner.mChar.rangeMod, 3f * owner.mChar.rangeMod, layerMask);
						allyEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(allies);
						while (allyEnumerator.MoveNext())
						{
							dym d = this;
							object g = allyEnumerator.Current;
							// Array elements are untyped, so anything that is not already a
							// GameObject is coerced to one before the cast.
							if (!(g is UnityEngine.GameObject)) g = Boo.Lang.Runtime.RuntimeServices.Coerce(g, typeof(UnityEngine.GameObject));
							d.ally = (UnityEngine.GameObject) g;
							allyChar = (CharacterControl)ally.GetComponent(typeof(CharacterControl));
							UnityScript.Lang.UnityRuntimeServices.Update(allyEnumerator, ally);
							// Only the owning client sends heals. Each target found gets a heal
							// whose amount comes from talAdjust(10), credited to the owner's
							// ActorNr.
							allyChar.RPC_AddHeal(1, owner.mChar.talAdjust(10), 0, 0, 0, 0, owner.mChar.ActorNr);
						}
					}
					return Yield(3, new UnityEngine.WaitForSeconds(0.3f));
				}

				case 3:
				{
					// Standby is restored only if the same attack is still in progress. If a newer
					// command has replaced "rAttack", its state is left alone.
					if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "rAttack")
					{
						owner.mChar.actionState = "standby";
						owner.mChar.actionTime = UnityEngine.Time.time;
						owner.mChar.myCommand = "none";
						// On remote copies, the position and facing fields are set to where the
						// attack left the transform.
						if (!owner.mChar.isMine)
						{
							owner.mChar.nPosition = owner.transform.position;
							owner.mChar.oPosition = owner.transform.position;
							owner.mChar.nDirection = owner.transform.forward;
						}
					}
					// The final state is stored, but false is returned, so enumeration finishes
					// after this step.
					YieldDefault(1);
					break;
				}

				// Already finished: any further MoveNext returns false.
				case 1:
				{
					break;
				}

				}
				return false;
			}
		}
	}

	/// <summary>
	/// Penguin normal attack. The generator keeps the arguments so that each GetEnumerator call
	/// starts a fresh run from the initial state.
	/// </summary>
	[System.Serializable]
	internal sealed class PenguinNormalAttackRoutine : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityEngine.Vector3 position;
		
		internal UnityEngine.Vector3 direction;
		
		internal PvpMount owner;
		
		public PenguinNormalAttackRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, PvpMount self_)
		{
			position = mPos;
			direction = tDir;
			owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new PenguinNormalAttackEnumerator(position, direction, owner);
		}
		
		[System.Serializable]
		internal sealed class PenguinNormalAttackEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal UnityEngine.Vector3 targetPos;
			
			internal UnityEngine.Vector3 firePos;
			
			internal UnityEngine.Vector3 fireDir;
			
			internal UnityEngine.Vector3 position;
			
			internal UnityEngine.Vector3 direction;
			
			internal PvpMount owner;
			
			public PenguinNormalAttackEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, PvpMount self_)
			{
				position = mPos;
				direction = tDir;
				owner = self_;
			}
			
			/// <summary>
			/// Timeline: animation at 0s, voice at 0.1s, projectile at 0.3s, standby at 0.6s. The
			/// 1-second "nAttack" timeout outlasts the sequence.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				default:
				{
					// The aim point is fixed at the start. With position (0,0,0) and direction
					// (0,0,10) it is (0,0,10).
					targetPos = position + direction;
					owner.mChar.actionState = "attack";
					owner.mChar.actionTime = UnityEngine.Time.time;
					owner.mChar.myCommand = "nAttack";
					owner.mChar.addTimeOut("nAttack", 1f);
					owner.transform.position = position;
					owner.animation.CrossFade("nAttack", 0.2f);
					owner.animation.wrapMode = UnityEngine.WrapMode.Once;
					owner.mChar.vMovement = owner.transform.forward;
					// The mount stands still for the whole normal attack, unlike the range
					// attacks, which set speed 8.
					owner.mChar.moveSpeed = 0f;
					return Yield(2, new UnityEngine.WaitForSeconds(0.1f));
				}

				case 2:
				{
					// This check repeats at every later step, so an interruption at any point
					// cancels the rest of the sequence, including the projectile.
					if (owner.mChar.actionState != "attack")
					{
						break;
					}
						if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
							if (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
								{
								if (!owner.penguinNAttack1Voice)
									owner.penguinNAttack1Voice = (UnityEngine.AudioClip) (UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/nAttack1", typeof(UnityEngine.AudioClip)));
								if (owner.penguinNAttack1Voice)
									owner.audio.PlayOneShot(owner.penguinNAttack1Voice, owner.mChar.isMine ? 1f : 0.75f);
								else
									UnityEngine.Debug.LogError("Cannot find  penguin_nAttack voice");
								}
					return Yield(3, new UnityEngine.WaitForSeconds(0.2f));
				}

				case 3:
				{
					if (owner.mChar.actionState != "attack")
					{
						break;
					}
					// Only the owning client fires, and only when the game type is 5 or higher.
					// Other clients get the shot through ActionEvent.
					if (owner.mChar.isMine  && Game.mGameType >= 5)
					{
						// The offset is rotated into the mount's facing: 2.2 up, 1 forward and
						// 0.15 to the left. Facing +z from the origin gives (-0.15, 2.2, 1).
						firePos = position + owner.transform.TransformDirection(-0.15f, 2.2f, 1f);
						// The shot aims from the muzzle toward the stored point. With the example
						// above the direction is (0.15, -2.2, 9) normalized, which angles it
						// slightly downward.
						fireDir = (targetPos - firePos).normalized;
						// The fire routine runs on this client first. When PhotonClient is
						// initialized, the same name and arguments are also passed to ActionEvent.
						owner.RPC_nAttack_penguin_fire(firePos, fireDir, 0);
						if (PhotonClient.IsInitialized())
							owner.ActionEvent("RPC_nAttack_penguin_fire", firePos, fireDir, 0);
					}
					return Yield(4, new UnityEngine.WaitForSeconds(0.3f));
				}

				case 4:
				{
					// This reset only applies while "nAttack" is still the current command.
					if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "nAttack")
					{
						owner.mChar.actionState = "standby";
						owner.mChar.actionTime = UnityEngine.Time.time;
						owner.mChar.myCommand = "none";
						if (!owner.mChar.isMine)
						{
							owner.mChar.nPosition = owner.transform.position;
							owner.mChar.oPosition = owner.transform.position;
							owner.mChar.nDirection = owner.transform.forward;
						}
					}
					YieldDefault(1);
					break;
				}

				case 1:
				{
					break;
				}

				}
				return false;
			}
		}
	}

	/// <summary>
	/// Penguin range attack. It damages every target in an area around the mount, as in the sheep
	/// heal but with the layer selection inverted.
	/// </summary>
	[System.Serializable]
	internal sealed class PenguinRangeAttackRoutine : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityEngine.Vector3 position;
		
		internal UnityEngine.Vector3 direction;
		
		internal PvpMount owner;
		
		public PenguinRangeAttackRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, PvpMount self_)
		{
			position = mPos;
			direction = tDir;
			owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new PenguinRangeAttackEnumerator(position, direction, owner);
		}
		
		[System.Serializable]
		internal sealed class PenguinRangeAttackEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal int layerMask;
			
			internal UnityScript.Lang.Array targets;
			
			internal UnityEngine.GameObject target;
			
			internal System.Collections.IEnumerator targetEnumerator;
			
			internal UnityEngine.Vector3 position;
			
			internal UnityEngine.Vector3 direction;
			
			internal PvpMount owner;
			
			public PenguinRangeAttackEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, PvpMount self_)
			{
				position = mPos;
				direction = tDir;
				owner = self_;
			}
			
			/// <summary>
			/// Timeline: effect and cast voice at 0s, damage at 0.1s, standby at 0.3s.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				default:
				{
					owner.mChar.actionState = "attack";
					owner.mChar.actionTime = UnityEngine.Time.time;
					owner.mChar.myCommand = "rAttack";
					// The timeout is registered under "nAttack" even though the command set above
					// is "rAttack".
					owner.mChar.addTimeOut("nAttack", 1f);
					owner.transform.position = position;
					owner.transform.LookAt(position + Math.vFlat(direction));
					owner.mChar.vMovement = owner.transform.forward;
					// Movement continues forward at speed 8 during the cast.
					owner.mChar.moveSpeed = 8f;
					if (!owner.penguinRAttackPrefab)
						owner.penguinRAttackPrefab = (UnityEngine.GameObject) (UnityEngine.Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/penguin_rAttack", typeof(UnityEngine.GameObject)));
					if (owner.penguinRAttackPrefab)
						owner.mChar.createEffect(owner.penguinRAttackPrefab, owner.transform.position, owner.transform.rotation);
					else
						UnityEngine.Debug.LogError("Cannot find penguin_rAttack effect");
						if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
							if (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
								{
								if (!owner.penguinCastVoice)
									owner.penguinCastVoice = (UnityEngine.AudioClip) (UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/cast", typeof(UnityEngine.AudioClip)));
								if (owner.penguinCastVoice)
									owner.audio.PlayOneShot(owner.penguinCastVoice, owner.mChar.isMine ? 1f : 0.75f);
								else
									UnityEngine.Debug.LogError("Cannot find  penguin_rAttack voice");
								}
					return Yield(2, new UnityEngine.WaitForSeconds(0.1f));
				}

				case 2:
				{
					if (owner.mChar.actionState != "attack")
					{
						break;
					}
					if (owner.mChar.isMine)
					{
						// The owner's own layer bit is subtracted from the constant mask, so the
						// mount's own layer is excluded from the area search.
						layerMask = 130816 - (1 << owner.gameObject.layer);
						// The area sizes scale with rangeMod here. The bat range attack uses fixed
						// sizes instead.
						targets = Damage.FindAreaTarget(owner.transform.position, 6f * owner.mChar.rangeMod, 3f * owner.mChar.rangeMod, layerMask);
						targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
						while (targetEnumerator.MoveNext())
						{
							PenguinRangeAttackEnumerator d = this;
							object g = targetEnumerator.Current;
							if (!(g is UnityEngine.GameObject)) g = Boo.Lang.Runtime.RuntimeServices.Coerce(g, typeof(UnityEngine.GameObject));
							d.target = (UnityEngine.GameObject) g;
							// Each target takes a hit whose value comes from talAdjust(30). The
							// return value of hit is ignored, unlike in the bat range attack.
							owner.mChar.hit(1, target, owner.mChar.talAdjust(30), 1, 0, UnityEngine.Vector3.zero);
							UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
						}
					}
					return Yield(3, new UnityEngine.WaitForSeconds(0.2f));
				}

				case 3:
				{
					// Standby is restored only if "rAttack" is still current.
					if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "rAttack")
					{
						owner.mChar.actionState = "standby";
						owner.mChar.actionTime = UnityEngine.Time.time;
						owner.mChar.myCommand = "none";
						if (!owner.mChar.isMine)
						{
							owner.mChar.nPosition = owner.transform.position;
							owner.mChar.oPosition = owner.transform.position;
							owner.mChar.nDirection = owner.transform.forward;
						}
					}
					YieldDefault(1);
					break;
				}

				case 1:
				{
					break;
				}

				}
				return false;
			}
		}
	}

	/// <summary>
	/// Bat normal attack. It works like the penguin normal attack but with longer delays. Timeline:
	/// animation at 0s, voice at 0.3s, projectile at 0.6s, standby at 0.8s, with a 2-second
	/// timeout.
	/// </summary>
	[System.Serializable]
	internal sealed class BatNormalAttackRoutine : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityEngine.Vector3 position;
		
		internal UnityEngine.Vector3 direction;
		
		internal PvpMount owner;
		
		public BatNormalAttackRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, PvpMount self_)
		{
			position = mPos;
			direction = tDir;
			owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new BatNormalAttackEnumerator(position, direction, owner);
		}
		
		[System.Serializable]
		internal sealed class BatNormalAttackEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal UnityEngine.Vector3 targetPos;
			
			internal UnityEngine.Vector3 firePos;
			
			internal UnityEngine.Vector3 fireDir;
			
			internal UnityEngine.Vector3 position;
			
			internal UnityEngine.Vector3 direction;
			
			internal PvpMount owner;
			
			public BatNormalAttackEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, PvpMount self_)
			{
				position = mPos;
				direction = tDir;
				owner = self_;
			}
			
			public override bool MoveNext()
			{
				switch (_state)
				{
				default:
				{
					// The aim point is fixed here, before the delays, so later turning does not
					// change where the shot goes.
					targetPos = position + direction;
					owner.mChar.actionState = "attack";
					owner.mChar.actionTime = UnityEngine.Time.time;
					owner.mChar.myCommand = "nAttack";
					owner.mChar.addTimeOut("nAttack", 2f);
					owner.transform.position = position;
					owner.animation.CrossFade("nAttack", 0.2f);
					owner.animation.wrapMode = UnityEngine.WrapMode.Once;
					owner.mChar.vMovement = owner.transform.forward;
					owner.mChar.moveSpeed = 0f;
					return Yield(2, new UnityEngine.WaitForSeconds(0.3f));
				}

				case 2:
				{
					if (owner.mChar.actionState != "attack")
					{
						break;
					}
						if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
							if (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
								{
								if (!owner.batNAttack1Voice)
									owner.batNAttack1Voice = (UnityEngine.AudioClip) (UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/nAttack1", typeof(UnityEngine.AudioClip)));
								if (owner.batNAttack1Voice)
									owner.audio.PlayOneShot(owner.batNAttack1Voice, owner.mChar.isMine ? 1f : 0.75f);
								else
									UnityEngine.Debug.LogError("Cannot find bat_nAttack voice");
								}
					return Yield(3, new UnityEngine.WaitForSeconds(0.3f));
				}

				case 3:
				{
					if (owner.mChar.actionState != "attack")
					{
						break;
					}
					// The bat requires a game type above 4 and fires only on the owning client.
					if (owner.mChar.isMine  && Game.mGameType > 4)
					{
						// This offset starts from the live transform position rather than the
						// stored start position, and it is centred at 2.2 up and 1.2 forward. With
						// the transform at the origin facing +z, firePos is (0, 2.2, 1.2).
						firePos = owner.transform.position + owner.transform.TransformDirection(0f, 2.2f, 1.2f);
						fireDir = (targetPos - firePos).normalized;
						owner.RPC_nAttack_bat_fire(firePos, fireDir, 0);
						if (PhotonClient.IsInitialized())
							owner.ActionEvent("RPC_nAttack_bat_fire", firePos, fireDir, 0);
					}
					// The 0.2-second wait after firing lets the sequence end 0.8 seconds after it
					// started.
					return Yield(4, new UnityEngine.WaitForSeconds(0.2f));
				}
				
				case 4:
				{
					if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "nAttack")
					{
						owner.mChar.actionState = "standby";
						owner.mChar.actionTime = UnityEngine.Time.time;
						owner.mChar.myCommand = "none";
						if (!owner.mChar.isMine)
						{
							owner.mChar.nPosition = owner.transform.position;
							owner.mChar.oPosition = owner.transform.position;
							owner.mChar.nDirection = owner.transform.forward;
						}
					}
					YieldDefault(1);
					break;
				}

				case 1:
				{
					break;
				}

				}
				return false;
			}
		}
	}

	/// <summary>
	/// Bat range attack. Only a position is kept, because the attack needs no direction and does
	/// not turn the mount.
	/// </summary>
	[System.Serializable]
	internal sealed class RAttackBatGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityEngine.Vector3 position;
		
		internal PvpMount owner;
		
		public RAttackBatGenerator(UnityEngine.Vector3 mPos, PvpMount self_)
		{
			position = mPos;
			owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new BatRangeAttackEnumerator(position, owner);
		}
		
		[System.Serializable]
		internal sealed class BatRangeAttackEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal int layerMask;
			
			internal UnityScript.Lang.Array targets;
			
			internal UnityEngine.GameObject target;
			
			internal CharacterControl targetControl;
			
			internal System.Collections.IEnumerator targetEnumerator;
			
			internal UnityEngine.Vector3 position;
			
			internal PvpMount owner;
			
			public BatRangeAttackEnumerator(UnityEngine.Vector3 mPos, PvpMount self_)
			{
				position = mPos;
				owner = self_;
			}
			
			/// <summary>
			/// Timeline: animation at 0s, voice and effect at 0.2s, damage and curse at 0.4s,
			/// standby at 0.8s.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				default:
				{
					owner.mChar.actionState = "attack";
					owner.mChar.actionTime = UnityEngine.Time.time;
					owner.mChar.myCommand = "rAttack";
					owner.mChar.addTimeOut("nAttack", 2f);
					owner.transform.position = position;
					owner.animation.CrossFade("rAttack", 0.2f);
					owner.animation.wrapMode = UnityEngine.WrapMode.Once;
					owner.mChar.vMovement = owner.transform.forward;
					// The mount keeps its current facing and moves forward at speed 8 while the
					// attack plays.
					owner.mChar.moveSpeed = 8f;
					return Yield(2, new UnityEngine.WaitForSeconds(0.2f));
				}

				case 2:
				{
					if (owner.mChar.actionState != "attack")
					{
						break;
					}
						if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
							if (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
								{
								if (!owner.batNAttack4Voice)
									owner.batNAttack4Voice = (UnityEngine.AudioClip) (UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/nAttack4", typeof(UnityEngine.AudioClip)));
								if (owner.batNAttack4Voice)
									owner.audio.PlayOneShot(owner.batNAttack4Voice, owner.mChar.isMine ? 1f : 0.75f);
								else
									UnityEngine.Debug.LogError("Cannot find bat_rAttack voice");
								}
					if (!owner.batRAttackPrefab)
						owner.batRAttackPrefab = (UnityEngine.GameObject) (UnityEngine.Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/bat_rAttack", typeof(UnityEngine.GameObject)));
					if (owner.batRAttackPrefab)
						owner.mChar.createEffect(owner.batRAttackPrefab, owner.transform.position, owner.transform.rotation);
					else
						UnityEngine.Debug.LogError("Cannot find bat_rAttack effect");
					return Yield(3, new UnityEngine.WaitForSeconds(0.2f));
				}

				case 3:
				{
					if (owner.mChar.actionState != "attack")
					{
						break;
					}
					if (owner.mChar.isMine)
					{
						layerMask = 130816 - (1 << owner.gameObject.layer);
						// The area sizes are fixed at 6 and 3 and are not scaled by rangeMod.
						targets = Damage.FindAreaTarget(owner.transform.position, 6f, 3f, layerMask);
						targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
						while (targetEnumerator.MoveNext())
						{
							BatRangeAttackEnumerator d = this;
							object g = targetEnumerator.Current;
							if (!(g is UnityEngine.GameObject)) g = Boo.Lang.Runtime.RuntimeServices.Coerce(g, typeof(UnityEngine.GameObject));
							d.target = (UnityEngine.GameObject) g;
							// The curse is applied only when hit returns nonzero, so a target that
							// takes no hit also gets no curse.
							if (owner.mChar.hit(1, target, owner.mChar.talAdjust(45), 1, 0, UnityEngine.Vector3.zero) != 0)
								{
								targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
								UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
								// The curse level rises by one per landed hit and stays within 1
								// to 4: level 0 becomes 1, level 3 becomes 4, and level 4 stays 4.
								// Damage.getDebuff(15f) gets both characters' cha values.
								if (targetControl)
									targetControl.RPC_AddStatus("curse", UnityEngine.Mathf.Clamp(targetControl.getStatusLv("curse") + 1, 1, 4), Damage.getDebuff(15f, owner.mChar.cha, targetControl.cha), 0, owner.mChar.ActorNr);
								}
						}
					}
					// The longest wait comes after the damage and gives the animation time to
					// finish before standby.
					return Yield(4, new UnityEngine.WaitForSeconds(0.4f));
				}

				case 4:
				{
					// Standby is restored only if "rAttack" is still the current command. Remote
					// copies then get the same position and facing update as the other sequences.
					if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "rAttack")
					{
						owner.mChar.actionState = "standby";
						owner.mChar.actionTime = UnityEngine.Time.time;
						owner.mChar.myCommand = "none";
						if (!owner.mChar.isMine)
						{
							owner.mChar.nPosition = owner.transform.position;
							owner.mChar.oPosition = owner.transform.position;
							owner.mChar.nDirection = owner.transform.forward;
						}
					}
					YieldDefault(1);
					break;
				}

				case 1:
				{
					break;
				}

				}
				return false;
			}
		}
	}
	}
