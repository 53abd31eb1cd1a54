/*
 * Runs four timed Panda hero actions (a tower rush, a grab, a tiger toss and a climbing-cliff
 * hold) as generator state machines whose MoveNext steps are spaced by WaitForSeconds yields. Each
 * routine object only stores its constructor arguments and hands a fresh enumerator to each
 * GetEnumerator call, so every run starts from state 0. Every enumerator marks the hero as
 * attacking under its own command name at setup. It re-checks that pair before later steps and
 * ends quietly if another action took over, and it resets to standby only if its own command is
 * still current at the end. Damage, hit effects, ActionEvent broadcasts and follow-up actions
 * happen only where the character is locally owned (isMine), while animation and movement run on
 * every copy. The grab's check picks which of the toss, cliff-climb or crumbling-mountain routines
 * to start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class Panda : MonoBehaviour
{
	internal sealed partial class TowerRushRoutine : GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// Start position, facing direction, skill level and hero, kept only so GetEnumerator can
		/// pass them to each new enumerator.
		/// </summary>
		internal Vector3 xtx;

		internal Vector3 xty;

		internal int xtz;

		internal Panda xtw;

		public TowerRushRoutine(Vector3 mPos, Vector3 tDir, int sLv, Panda self_)
		{
			xtx = mPos;
			xty = tDir;
			xtz = sLv;
			xtw = self_;
		}

		/// <summary>
		/// Returns a new enumerator on every call; the Vector3 values are copied, so later changes
		/// to these fields do not affect a running enumerator.
		/// </summary>
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new TowerRushEnumerator(xtx, xty, xtz, xtw);
		}

		internal sealed partial class TowerRushEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// Layer mask for the hit search, built in step 3.
			/// </summary>
			internal int xua;

			/// <summary>
			/// Objects found by the hit search; its length decides the combo bonus even when no hit
			/// lands.
			/// </summary>
			internal UnityScript.Lang.Array xub;

			/// <summary>
			/// Damage per target, computed once per cast before the loop.
			/// </summary>
			internal int xuc;

			internal Vector3 xud;

			internal GameObject xue;

			internal IEnumerator xuf;

			internal Vector3 xug;

			internal Vector3 xuh;

			internal int xui;

			internal Panda xuj;

			public TowerRushEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Panda self_)
			{
				xug = mPos;
				xuh = tDir;
				xui = sLv;
				xuj = self_;
			}

			/// <summary>
			/// Steps are chained by Yield(next state, wait): 0 sets up and waits 0.1s, 2 dashes at
			/// speed 16 for 0.1s, 3 stops and strikes, 4 backs off at speed -4 for 0.3s, 5 restores
			/// standby. State 1 is the finished state; YieldDefault(1) moves there so any further
			/// MoveNext returns false.
			/// </summary>
			public override bool MoveNext()
			{
				switch ( _state )
				{
					case 0:
					default:
					{
						xuj.mChar.actionState = "attack";
						xuj.mChar.actionTime = Time.time;
						xuj.mChar.myCommand = "towerRush";
						// Registers a timeout under the skill's name; the 30 passes through
						// agiAdjust first, so the stored value depends on that adjustment.
						xuj.mChar.addTimeOut("towerRush", xuj.mChar.agiAdjust(30f));
						xuj.transform_0.position = xug;
						// Every copy starts from the passed position and direction rather than its
						// own current transform, so all copies begin the dash from the same spot.
						xuj.transform_0.LookAt(xug+Math.vFlat(xuh));
						xuj.PlayAnimation("towerRush", 0.1f);
						((UnityEngine.Component)xuj).animation.wrapMode = UnityEngine.WrapMode.Once;
						// vMovement is set to the facing once; later steps only change moveSpeed,
						// so 16 dashes forward and -4 moves back along the same line.
						xuj.mChar.vMovement = xuj.transform_0.forward;
						xuj.mChar.moveSpeed = 0f;
						// Voices play only when the pvoice preference is nonzero (default 1) and
						// either the hero is owned here or mGameType is above 4 and mTeam equals
						// mOriginalLayer minus 7; && binds tighter than ||, so the team test never
						// matters for an owned hero.
						if (PlayerPrefs.GetInt("pvoice", 1) != 0)
						{
							if (xuj.mChar.isMine || Game.mGameType > 4 && Game.mTeam == xuj.mChar.mOriginalLayer - 7)
							{
								// Integer Random.Range excludes the upper bound, so 0 and 1 each
								// pick one of the two lines about half the time.
								if (UnityEngine.Random.Range(0, 2) == 0)
								{
									// Clips are loaded on first use and cached on the Panda; a
									// failed load leaves the field empty, so the load is retried
									// and the error logged on every cast. Owned heroes play at
									// full volume, others at 0.75.
									if (!xuj.towerRush1Voice)
									{
										xuj.towerRush1Voice = ((AudioClip)(UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/towerRush1", typeof(AudioClip))));
									}
									if (xuj.towerRush1Voice)
									{
										((UnityEngine.Component)xuj).audio.PlayOneShot(xuj.towerRush1Voice, ((!xuj.mChar.isMine) ? 0.75f : 1f));
									}
									else
									{
										Debug.LogError("Cannot find towerRush1 voice");
									}
								}
								else
								{
									if (!xuj.towerRush2Voice)
									{
										xuj.towerRush2Voice = ((AudioClip)(UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/towerRush2", typeof(AudioClip))));
									}
									if (xuj.towerRush2Voice)
									{
										((UnityEngine.Component)xuj).audio.PlayOneShot(xuj.towerRush2Voice, ((!xuj.mChar.isMine) ? 0.75f : 1f));
									}
									else
									{
										Debug.LogError("Cannot find towerRush2 voice");
									}
								}
							}
						}
						// The ring prefab is cached the same way and spawned at the hero's new
						// position and rotation; the spawned instance is not kept by this routine.
						if (!xuj.towerRushRingPrefab)
						{
							xuj.towerRushRingPrefab = ((GameObject)(UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/towerRush_ring")));
						}
						if (xuj.towerRushRingPrefab)
						{
							UnityEngine.Object.Instantiate(xuj.towerRushRingPrefab, xuj.transform_0.position, xuj.transform_0.rotation);
						}
						else
						{
							Debug.LogError("Cannot find towerRush_ring Effect");
						}
						return Yield(2, new WaitForSeconds(0.1f));
					}
					case 1:
					{
						return false;
					}
					case 2:
					{
						// If the hero is no longer attacking with this command, the routine ends
						// here and leaves moveSpeed and state to whatever replaced it.
						if (xuj.mChar.actionState != "attack" || xuj.mChar.myCommand != "towerRush")
						{
							return false;
						}
						xuj.mChar.moveSpeed = 16f;
						return Yield(3, new WaitForSeconds(0.1f));
					}
					case 3:
					{
						if (xuj.mChar.actionState != "attack" || xuj.mChar.myCommand != "towerRush")
						{
							return false;
						}
						xuj.mChar.moveSpeed = 0f;
						// Subtracts the bit for the hero's own layer from 130816, so the search
						// excludes the hero's layer when that bit is part of the constant.
						xua = 130816 - (1 << ((UnityEngine.Component)xuj).gameObject.layer);
						xub = null;
						xuc = default(int);
						xud = default(Vector3);
						// Skill 422 plays the ogre effect on every copy and, on the owner,
						// switches to an area search around the hero with a larger damage formula.
						if (xuj.mChar.hasSkill(422))
						{
							if (!xuj.towerRushOgrePrefab)
							{
								xuj.towerRushOgrePrefab = ((GameObject)(UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/towerRush_ogre")));
							}
							if (xuj.towerRushOgrePrefab)
							{
								UnityEngine.Object.Instantiate(xuj.towerRushOgrePrefab, xuj.transform_0.position, xuj.transform_0.rotation);
							}
							else
							{
								Debug.LogError("Cannot find towerRush_ogre Effect");
							}
						}
						// Only the owning instance searches, applies damage and broadcasts; other
						// copies just animate.
						if (xuj.mChar.isMine)
						{
							if (xuj.mChar.hasSkill(422))
							{
								xub = Damage.FindAreaTarget(xuj.transform_0.position, 4f, 6f, xua);
								// Example with atk 100, getFocusedArtDmg 20 and level 2: with
								// skill 422 the base is 0.75 * 120 = 90 plus talAdjust(45);
								// without it 0.5 * 120 = 60 plus talAdjust(30). The int cast
								// truncates the sum.
								xuc = (int)(0.75f * (xuj.mChar.atk + xuj.getFocusedArtDmg()) + xuj.mChar.talAdjust(xui*15+15));
							}
							else
							{
								// The box ahead of the hero has every size scaled by rangeMod; the
								// grab uses the same box.
								xub = Damage.FindRecTarget(xuj.transform_0.position, xuj.transform_0.forward, 1f * xuj.mChar.rangeMod, 1f * xuj.mChar.rangeMod, 1f * xuj.mChar.rangeMod, 3f * xuj.mChar.rangeMod, xua);
								xuc = (int)(0.5f * (xuj.mChar.atk + xuj.getFocusedArtDmg()) + xuj.mChar.talAdjust(xui*15));
							}
							xuf = UnityRuntimeServices.GetEnumerator(xub);
							while (xuf.MoveNext())
							{
								xue = ((GameObject)(RuntimeServices.Coerce(xuf.Current, typeof(GameObject))));
								// hit gets id 220 + 2 * level (224 at level 2) and 10 * level as
								// its fourth argument; a nonzero result counts as a landed hit.
								if (xuj.mChar.hit(220 + xui * 2, xue, xuc, xui * 10, 0, Vector3.zero) != 0)
								{
									// The effect point is the spot on the target's collider bounds
									// nearest a point half a unit above the hero; it is shown
									// locally and also sent through ActionEvent when Photon is
									// initialized.
									xud = xue.collider.ClosestPointOnBounds(xuj.transform_0.position+0.5f*Vector3.up);
									xuj.RPC_towerRush_hit(xud, xuj.transform_0.forward, 0);
									if (PhotonClient.IsInitialized())
									{
										xuj.ActionEvent("RPC_towerRush_hit", xud, xuj.transform_0.forward, 0);
									}
									// sp rises by one per landed hit, so striking three targets
									// adds 3.
									xuj.mChar.sp = xuj.mChar.sp + 1;
								}
							}
							// The combo counts once per cast if the search found anything, even
							// when no hit call returned nonzero.
							if (xub.length > 0)
							{
								xuj.ComboPlus();
							}
						}
						return Yield(4, new WaitForSeconds(0.3f));
					}
					case 4:
					{
						if (xuj.mChar.actionState != "attack" || xuj.mChar.myCommand != "towerRush")
						{
							return false;
						}
						xuj.mChar.moveSpeed = -4f;
						return Yield(5, new WaitForSeconds(0.3f));
					}
					case 5:
					{
						// Resets only if this action is still current, so a newer action is not
						// overwritten.
						if (xuj.mChar.actionState == "attack" && xuj.mChar.myCommand == "towerRush")
						{
							xuj.mChar.moveSpeed = 0f;
							xuj.mChar.actionState = "standby";
							xuj.mChar.actionTime = Time.time;
							xuj.mChar.myCommand = "none";
							// Copies not owned here get nPosition, oPosition and nDirection set to
							// where the routine left the hero, so the stored values match the
							// transform.
							if (!xuj.mChar.isMine)
							{
								xuj.mChar.nPosition = xuj.transform_0.position;
								xuj.mChar.oPosition = xuj.transform_0.position;
								xuj.mChar.nDirection = xuj.transform_0.forward;
							}
						}
						YieldDefault(1);
						return false;
					}
				}
			}
		}
	}
	/// <summary>
	/// Holds the start position, direction, target actor number and hero for a grab; GetEnumerator
	/// returns a fresh GrabEnumerator on each call.
	/// </summary>
	[Serializable]
	internal sealed class GrabRoutine : GenericGenerator<WaitForSeconds>
	{
		[Serializable]
		internal sealed class GrabEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// Looked up by actor number in step 3, on the owner only; stays null on other copies.
			/// </summary>
			internal GameObject target;
			
			internal int layerMask;
			
			internal UnityScript.Lang.Array targets;
			
			internal GameObject candidate;
			
			internal CharacterController targetController;
			
			internal CharacterControl targetControl;
			
			internal int climbingCliffLv;
			
			internal int crumblingMountainLv;
			
			internal System.Collections.IEnumerator targetIterator;
			
			internal Vector3 startPosition;
			
			internal Vector3 startDirection;
			
			internal int targetId;
			
			internal Panda self;
			
			public GrabEnumerator(Vector3 mPos, Vector3 tDir, int tID, Panda self_)
			{
				startPosition = mPos;
				startDirection = tDir;
				targetId = tID;
				self = self_;
			}
			
			/// <summary>
			/// Same timing frame as the tower rush: 0.1s setup, 0.1s dash at speed 16, the check in
			/// state 3, then 0.3s before the reset. The grab deals no damage itself; it only
			/// decides which follow-up routine to start.
			/// </summary>
			public override bool MoveNext()
			{
				switch ( _state )
				{
					case 0:
					default:
					{
						self.mChar.actionState = "attack";
						self.mChar.actionTime = Time.time;
						self.mChar.myCommand = "grab";
						self.transform_0.position = startPosition;
						self.transform_0.LookAt(startPosition+Math.vFlat(startDirection));
						self.PlayAnimation("grab", 0.1f);
						((UnityEngine.Component)self).animation.wrapMode = UnityEngine.WrapMode.Once;
						self.mChar.vMovement = self.transform_0.forward;
						self.mChar.moveSpeed = 0f;
						return Yield(2, new WaitForSeconds(0.1f));
					}
					case 1:
					{
						return false;
					}
					case 2:
					{
						if (self.mChar.actionState != "attack" || self.mChar.myCommand != "grab")
						{
							return false;
						}
						self.mChar.moveSpeed = 16f;
						return Yield(3, new WaitForSeconds(0.1f));
					}
					case 3:
					{
						if (self.mChar.actionState != "attack" || self.mChar.myCommand != "grab")
						{
							return false;
						}
						self.mChar.moveSpeed = 0f;
						if (self.mChar.isMine)
						{
							// A null or destroyed object fails the Unity bool test below, and the
							// grab does nothing further.
							target = (GameObject)PhotonClient.ActorNrList[targetId];
							if (target)
							{
								layerMask = 130816 - (1 << ((UnityEngine.Component)self).gameObject.layer);
								targets = Damage.FindRecTarget(self.transform_0.position, self.transform_0.forward, 1f * self.mChar.rangeMod, 1f * self.mChar.rangeMod, 1f * self.mChar.rangeMod, 3f * self.mChar.rangeMod, layerMask);
								targetIterator = UnityRuntimeServices.GetEnumerator(targets);
								// The target counts only if it is inside the rectangle ahead; a
								// target outside it is ignored without any message, and other
								// objects found in the box are skipped.
								while (targetIterator.MoveNext())
								{
									candidate = ((GameObject)(RuntimeServices.Coerce(targetIterator.Current, typeof(GameObject))));
									if ((UnityEngine.Object) (candidate) == (UnityEngine.Object) (target))
									{
										targetController = ((CharacterController)(target.GetComponent(typeof(CharacterController))));
										if (targetController)
										{
											// Effective height is controller height times local Y
											// scale: 2 * 1.2 = 2.4 is under 3 and takes the toss
											// branch, while 2 * 1.5 = 3.0 is not and takes the
											// large-target branch.
											if (targetController.height*candidate.transform.localScale.y<3f)
											{
												targetControl = ((CharacterControl)(target.GetComponent(typeof(CharacterControl))));
												if (targetControl)
												{
													// The toss also needs weight below 60 and
													// recieveForce set; otherwise only the hero that is
													// Game.mPlayer sends a message to the main camera.
													if (targetControl.weight < 60 && targetControl.recieveForce)
													{
														// StartCoroutine runs the new routine up to its
														// first yield at once; if that routine changes
														// myCommand, step 4 here no longer sees grab and
														// leaves the state alone.
														self.StartCoroutine_Auto(self.RPC_tigerToss(self.transform_0.position, self.transform_0.forward, targetId, 1));
														if (PhotonClient.IsInitialized())
														{
															self.ActionEvent("RPC_tigerToss1", self.transform_0.position, self.transform_0.forward, targetId);
														}
													}
													else
													{
														if ((UnityEngine.Object) (((UnityEngine.Component)self).gameObject) == (UnityEngine.Object) (Game.mPlayer))
														{
															((UnityEngine.Component)UnityEngine.Camera.main).SendMessage("newGameMessage", "Target too heavy!");
														}
													}
												}
											}
											else
											{
												// Large targets need a nonzero climbingCliffLv; then
												// 40 or more sp with a nonzero crumblingMountainLv
												// picks the crumbling mountain, otherwise the cliff
												// climb.
												climbingCliffLv = self.getClimbingCliffLv();
												crumblingMountainLv = self.getCrumblingMountainLv();
												if (climbingCliffLv == 0)
												{
													if ((UnityEngine.Object) (((UnityEngine.Component)self).gameObject) == (UnityEngine.Object) (Game.mPlayer))
													{
														((UnityEngine.Component)UnityEngine.Camera.main).SendMessage("newGameMessage", "Target too large!");
													}
												}
												else
												{
													if (self.mChar.sp >= 40 && crumblingMountainLv != 0)
													{
														self.StartCoroutine_Auto(self.RPC_crumblingMountain(self.transform_0.position, self.transform_0.forward, targetId, 1));
														if (PhotonClient.IsInitialized())
														{
															self.ActionEvent("RPC_crumblingMountain1", self.transform_0.position, self.transform_0.forward, targetId);
														}
													}
													else
													{
														self.StartCoroutine_Auto(self.RPC_climbingCliff(self.transform_0.position, self.transform_0.forward, targetId, 1));
														if (PhotonClient.IsInitialized())
														{
															self.ActionEvent("RPC_climbingCliff1", self.transform_0.position, self.transform_0.forward, targetId);
														}
													}
												}
											}
										}
									}
								}
							}
						}
						return Yield(4, new WaitForSeconds(0.3f));
					}
					case 4:
					{
						if (self.mChar.actionState == "attack" && self.mChar.myCommand == "grab")
						{
							self.mChar.moveSpeed = 0f;
							self.mChar.actionState = "standby";
							self.mChar.actionTime = Time.time;
							self.mChar.myCommand = "none";
							if (!self.mChar.isMine)
							{
								self.mChar.nPosition = self.transform_0.position;
								self.mChar.oPosition = self.transform_0.position;
								self.mChar.nDirection = self.transform_0.forward;
							}
						}
						YieldDefault(1);
						return false;
					}
				}
			}
		}
		
		/// <summary>
		/// Constructor values, copied into each enumerator.
		/// </summary>
		internal Vector3 startPosition;
		
		internal Vector3 startDirection;
		
		internal int targetId;
		
		internal Panda self;
		
		public GrabRoutine(Vector3 mPos, Vector3 tDir, int tID, Panda self_)
		{
			startPosition = mPos;
			startDirection = tDir;
			targetId = tID;
			self = self_;
		}
		
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new GrabRoutine.GrabEnumerator(startPosition, startDirection, targetId, self);
		}
	}
	/// <summary>
	/// Carries a grabbed target for 0.6s, throws it with a hit, then optionally splashes around it;
	/// skillLevel comes from the caller.
	/// </summary>
	[Serializable]
	internal sealed class TigerTossRoutine : GenericGenerator<WaitForSeconds>
	{
		[Serializable]
		internal sealed class TigerTossEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal GameObject target;
			
			internal CharacterControl targetControl;
			
			internal int tigerPounceLv;
			
			internal int layerMask;
			
			internal UnityScript.Lang.Array splashTargets;
			
			internal GameObject splashTarget;
			
			internal System.Collections.IEnumerator splashIterator;
			
			internal Vector3 startPosition;
			
			internal Vector3 startDirection;
			
			internal int targetId;
			
			internal int skillLevel;
			
			internal Panda self;
			
			public TigerTossEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Panda self_)
			{
				startPosition = mPos;
				startDirection = tDir;
				targetId = tID;
				skillLevel = sLv;
				self = self_;
			}
			
			/// <summary>
			/// Timing: 0.6s carry at speed 3, the throw in state 2, the optional pounce 0.1s later
			/// in state 3, and the reset 0.1s after that in state 4, about 0.8s in all.
			/// </summary>
			public override bool MoveNext()
			{
				switch ( _state )
				{
					case 0:
					default:
					{
						self.mChar.actionState = "attack";
						self.mChar.actionTime = Time.time;
						self.mChar.myCommand = "tigerToss";
						self.mChar.addTimeOut("tigerToss", self.mChar.agiAdjust(30f));
						self.transform_0.position = startPosition;
						self.transform_0.LookAt(startPosition+Math.vFlat(startDirection));
						self.PlayAnimation("tigerToss", 0f);
						((UnityEngine.Component)self).animation.wrapMode = UnityEngine.WrapMode.Once;
						self.mChar.vMovement = self.transform_0.forward;
						self.mChar.moveSpeed = 3f;
						// Started as a coroutine on mChar, so the status runs alongside this
						// routine rather than being waited for.
						self.mChar.StartCoroutine_Auto(self.mChar.addStatus("noForce", 1, 1, 0, self.mChar.ActorNr));
						if (PlayerPrefs.GetInt("pvoice", 1) != 0)
						{
							if (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)
							{
								if (UnityEngine.Random.Range(0, 2) == 0)
								{
									if (!self.tigerToss1Voice)
									{
										self.tigerToss1Voice = ((AudioClip)(UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/tigerToss1", typeof(AudioClip))));
									}
									if (self.tigerToss1Voice)
									{
										((UnityEngine.Component)self).audio.PlayOneShot(self.tigerToss1Voice, ((!self.mChar.isMine) ? 0.75f : 1f));
									}
									else
									{
										Debug.LogError("Cannot find tigerToss1 voice");
									}
								}
								else
								{
									if (!self.tigerToss2Voice)
									{
										self.tigerToss2Voice = ((AudioClip)(UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/tigerToss2", typeof(AudioClip))));
									}
									if (self.tigerToss2Voice)
									{
										((UnityEngine.Component)self).audio.PlayOneShot(self.tigerToss2Voice, ((!self.mChar.isMine) ? 0.75f : 1f));
									}
									else
									{
										Debug.LogError("Cannot find tigerToss2 voice");
									}
								}
							}
						}
						// Unlike the grab, every copy looks the target up here, so the collision
						// change and the grab status apply wherever this routine runs.
						target = ((GameObject)PhotonClient.ActorNrList[targetId]);
						targetControl = null;
						if (target)
						{
							// Collision between the hero and the target is turned off during the
							// carry so the two do not push each other apart. It is turned back on
							// in the final step, or when a later step returns early because the
							// action was replaced.
							Physics.IgnoreCollision(((UnityEngine.Component)self).gameObject.collider, target.collider, true);
							targetControl = ((CharacterControl)(target.GetComponent(typeof(CharacterControl))));
							if (targetControl)
							{
								// The target gets a grab status at skillLevel; step 2 removes it
								// when the throw happens.
								targetControl.StartCoroutine_Auto(targetControl.addStatus("grab", skillLevel, 1, 0, self.mChar.ActorNr));
							}
						}
						return Yield(2, new WaitForSeconds(0.6f));
					}
					case 1:
					{
						return false;
					}
					case 2:
					{
						if (self.mChar.actionState != "attack" || self.mChar.myCommand != "tigerToss")
						{
							if (target)
							{
								Physics.IgnoreCollision(((UnityEngine.Component)self).gameObject.collider, target.collider, false);
							}
							return false;
						}
						self.mChar.moveSpeed = 0f;
						if (!self.tigerTossPrefab)
						{
							self.tigerTossPrefab = ((GameObject)(UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/tigerToss")));
						}
						if (self.tigerTossPrefab)
						{
							// The throw effect is raised 1.2 units above the hero.
							UnityEngine.Object.Instantiate(self.tigerTossPrefab, self.transform_0.position + 1.2f * Vector3.up, self.transform_0.rotation);
						}
						else
						{
							Debug.LogError("Cannot find tigerToss Effect");
						}
						if (targetControl)
						{
							targetControl.removeStatus("grab");
						}
						// Only the owner rolls the hit, with id 230 + skillLevel and a push of 5
						// along forward plus 2 up; at level 3 that is id 233 and 0.5 * (atk +
						// focused art) + talAdjust(45).
						if (target && self.mChar.isMine && self.mChar.hit(230 + skillLevel, target, (int)(0.5f * (self.mChar.atk + self.getFocusedArtDmg()) + self.mChar.talAdjust(skillLevel*15)), 5, 0, 5f * ((UnityEngine.Component)self).transform.forward + Vector3.up * 2f) != 0)
						{
							self.mChar.sp = self.mChar.sp + 1;
							self.ComboPlus();
						}
						return Yield(3, new WaitForSeconds(0.1f));
					}
					case 3:
					{
						// The target's owner reports its position after the throw; this comes
						// before the abort check, so it runs even if the hero's action was
						// replaced.
						if (targetControl && targetControl.isMine)
						{
							targetControl.PositionEvent();
						}
						if (self.mChar.actionState != "attack" || self.mChar.myCommand != "tigerToss")
						{
							if (target)
							{
								Physics.IgnoreCollision(((UnityEngine.Component)self).gameObject.collider, target.collider, false);
							}
							return false;
						}
						if (self.mChar.isMine && target && targetControl)
						{
							// A getTigerPounceLv above zero adds the splash: an effect at the
							// target's position, a message for the local player, and an area
							// search around the target scaled by rangeMod.
							tigerPounceLv = self.getTigerPounceLv();
							if (tigerPounceLv > 0)
							{
								self.RPC_tigerPounce_hit(target.transform.position, self.transform_0.forward, 0);
								if (PhotonClient.IsInitialized())
								{
									self.ActionEvent("RPC_tigerPounce_hit", target.transform.position, self.transform_0.forward, 0);
								}
								if ((UnityEngine.Object) (((UnityEngine.Component)self).gameObject) == (UnityEngine.Object) (Game.mPlayer))
								{
									((UnityEngine.Component)UnityEngine.Camera.main).SendMessage("newGameMessage", "TigerPounce");
								}
								layerMask = 130816 - (1 << ((UnityEngine.Component)self).gameObject.layer);
								splashTargets = Damage.FindAreaTarget(target.transform.position, 3f * self.mChar.rangeMod, 6f * self.mChar.rangeMod, layerMask);
								splashIterator = UnityRuntimeServices.GetEnumerator(splashTargets);
								while (splashIterator.MoveNext())
								{
									splashTarget = ((GameObject)(RuntimeServices.Coerce(splashIterator.Current, typeof(GameObject))));
									// Splash damage adds talAdjust of the thrown target's weight
									// instead of a skill-level term, with id 232 + tigerPounceLv;
									// these hits give no sp, and the combo counts once if anything
									// was found.
									self.mChar.hit(232 + tigerPounceLv, splashTarget, (int)(0.5f * (self.mChar.atk + self.getFocusedArtDmg()) + self.mChar.talAdjust(targetControl.weight)), 10, 0, Vector3.zero);
								}
								if (splashTargets.length > 0)
								{
									self.ComboPlus();
								}
							}
						}
						return Yield(4, new WaitForSeconds(0.1f));
					}
					case 4:
					{
						// Collision is restored before the state check, so the final step undoes
						// the carry even when a newer action is running.
						if (target)
						{
							Physics.IgnoreCollision(((UnityEngine.Component)self).gameObject.collider, target.collider, false);
						}
						if (self.mChar.actionState == "attack" && self.mChar.myCommand == "tigerToss")
						{
							self.mChar.moveSpeed = 0f;
							self.mChar.actionState = "standby";
							self.mChar.actionTime = Time.time;
							self.mChar.myCommand = "none";
							if (!self.mChar.isMine)
							{
								self.mChar.nPosition = self.transform_0.position;
								self.mChar.oPosition = self.transform_0.position;
								self.mChar.nDirection = self.transform_0.forward;
							}
						}
						YieldDefault(1);
						return false;
					}
				}
			}
		}
		
		internal Vector3 startPosition;
		
		internal Vector3 startDirection;
		
		internal int targetId;
		
		internal int skillLevel;
		
		internal Panda self;
		
		public TigerTossRoutine(Vector3 mPos, Vector3 tDir, int tID, int sLv, Panda self_)
		{
			startPosition = mPos;
			startDirection = tDir;
			targetId = tID;
			skillLevel = sLv;
			self = self_;
		}
		
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new TigerTossRoutine.TigerTossEnumerator(startPosition, startDirection, targetId, skillLevel, self);
		}
	}
	/// <summary>
	/// Holds a large target for 18 ticks of 0.1s, striking it eight times on the owner and backing
	/// off near the end.
	/// </summary>
	[Serializable]
	internal sealed class ClimbingCliffRoutine : GenericGenerator<WaitForSeconds>
	{
		[Serializable]
		internal sealed class ClimbingCliffEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// Child named Root, found at setup; hit effects use its position and are skipped if it
			/// is missing, while damage still applies.
			/// </summary>
			internal Transform root;
			
			/// <summary>
			/// Counts 0.1s steps: 0 on the first MoveNext, then one more on each resume.
			/// </summary>
			internal int tick;
			
			internal GameObject target;
			
			internal Vector3 startPosition;
			
			internal Vector3 startDirection;
			
			internal int targetId;
			
			internal int skillLevel;
			
			internal Panda self;
			
			public ClimbingCliffEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Panda self_)
			{
				startPosition = mPos;
				startDirection = tDir;
				targetId = tID;
				skillLevel = sLv;
				self = self_;
			}
			
			/// <summary>
			/// State 2 only advances tick and falls through to the shared body below, as setup does
			/// with tick 0; each pass ends with Yield(2) after 0.1s, so the body runs at ticks 0 to
			/// 18, about 1.8s.
			/// </summary>
			public override bool MoveNext()
			{
				switch ( _state )
				{
					case 1:
					{
						return false;
					}
					case 2:
					{
						++tick;
						break;
					}
					case 0:
					default:
					{
						self.mChar.actionState = "attack";
						self.mChar.actionTime = Time.time;
						self.mChar.myCommand = "climbingCliff";
						// Uses the tigerToss timeout key, with 240 passed through agiAdjust, eight
						// times the toss's 30.
						self.mChar.addTimeOut("tigerToss", self.mChar.agiAdjust(240f));
						self.transform_0.position = startPosition;
						self.transform_0.LookAt(startPosition+Math.vFlat(startDirection));
						self.PlayAnimation("climbingCliff", 0f);
						((UnityEngine.Component)self).animation.wrapMode = UnityEngine.WrapMode.Once;
						self.mChar.vMovement = self.transform_0.forward;
						self.mChar.moveSpeed = 0f;
						self.mChar.StartCoroutine_Auto(self.mChar.addStatus("noForce", 1, 2, 0, self.mChar.ActorNr));
						if (PlayerPrefs.GetInt("pvoice", 1) != 0)
						{
							if (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)
							{
								if (!self.climbingCliffVoice)
								{
									self.climbingCliffVoice = ((AudioClip)(UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/climbingCliff", typeof(AudioClip))));
								}
								if (self.climbingCliffVoice)
								{
									((UnityEngine.Component)self).audio.PlayOneShot(self.climbingCliffVoice, ((!self.mChar.isMine) ? 0.75f : 1f));
								}
								else
								{
									Debug.LogError("Cannot find climbingCliff voice");
								}
							}
						}
						if ((UnityEngine.Object) (((UnityEngine.Component)self).gameObject) == (UnityEngine.Object) (Game.mPlayer))
						{
							((UnityEngine.Component)UnityEngine.Camera.main).SendMessage("newGameMessage", "ClimbingCliff!");
						}
						if (!self.climbingCliffRingPrefab)
						{
							self.climbingCliffRingPrefab = ((GameObject)(UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/climbingCliff_ring")));
						}
						if (self.climbingCliffRingPrefab)
						{
							self.mChar.createEffect(self.climbingCliffRingPrefab, self.transform_0.position, self.transform_0.rotation);
						}
						else
						{
							Debug.LogError("Cannot find climbingCliff_ring Effect");
						}
						root = Math.findChildObject(((UnityEngine.Component)self).gameObject.transform, "Root");
						tick = 0;
						break;
					}
				}
				// The finish test comes before the abort tests, so at tick 18 the routine ends
				// either way and resets the hero only if it is still climbing.
				if (tick >= 18)
				{
					if (self.mChar.actionState == "attack" && self.mChar.myCommand == "climbingCliff")
					{
						self.mChar.moveSpeed = 0f;
						self.mChar.actionState = "standby";
						self.mChar.actionTime = Time.time;
						self.mChar.myCommand = "none";
						if (!self.mChar.isMine)
						{
							self.mChar.nPosition = self.transform_0.position;
							self.mChar.oPosition = self.transform_0.position;
							self.mChar.nDirection = self.transform_0.forward;
						}
					}
					YieldDefault(1);
					return false;
				}
				// Any other state or command ends the routine without a reset, leaving the hero to
				// the new action.
				if (self.mChar.actionState != "attack")
				{
					return false;
				}
				if (self.mChar.myCommand != "climbingCliff")
				{
					return false;
				}
				if (self.mChar.isMine)
				{
					// Odd ticks 1 to 15 give eight strikes at about 0.1s, 0.3s and so on up to
					// 1.5s; the target is looked up again each time, so a destroyed target simply
					// stops taking hits.
					if (tick == 1 || tick == 3 || tick == 5 || tick == 7 || tick == 9 || tick == 11 || tick == 13 || tick == 15)
					{
						target = ((GameObject)PhotonClient.ActorNrList[targetId]);
						// Each strike uses id 260 + skillLevel and 0.3 * (atk + focused art) +
						// talAdjust(10); with atk 100 and focused art 20 the base is 36 per
						// strike, 288 over eight landed strikes before talAdjust and truncation.
						if (target && self.mChar.hit(260 + skillLevel, target, (int)(0.3f * (self.mChar.atk + self.getFocusedArtDmg()) + self.mChar.talAdjust(10)), 1, 0, Vector3.zero) != 0)
						{
							self.mChar.sp = self.mChar.sp + 1;
							self.ComboPlus();
							if (root)
							{
								// The local effect is offset 0.3 along forward, while the
								// ActionEvent sends root plus a full forward vector.
								self.RPC_climbingCliff_hit(root.position + 0.3f * ((UnityEngine.Component)self).transform.forward, self.transform_0.forward, 0);
								if (PhotonClient.IsInitialized())
								{
									self.ActionEvent("RPC_climbingCliff_hit", root.position + self.transform_0.forward, self.transform_0.forward, 0);
								}
							}
						}
					}
				}
				// From tick 12 to tick 16 the hero moves backwards at speed 4 for about 0.4s, then
				// stands still for the last ticks.
				if (tick == 12)
				{
					self.mChar.moveSpeed = -4f;
				}
				if (tick == 16)
				{
					self.mChar.moveSpeed = 0f;
				}
				return Yield(2, new WaitForSeconds(0.1f));
			}
		}
		
		internal Vector3 startPosition;
		
		internal Vector3 startDirection;
		
		internal int targetId;
		
		internal int skillLevel;
		
		internal Panda self;
		
		public ClimbingCliffRoutine(Vector3 mPos, Vector3 tDir, int tID, int sLv, Panda self_)
		{
			startPosition = mPos;
			startDirection = tDir;
			targetId = tID;
			skillLevel = sLv;
			self = self_;
		}
		
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new ClimbingCliffRoutine.ClimbingCliffEnumerator(startPosition, startDirection, targetId, skillLevel, self);
		}
	}
}
