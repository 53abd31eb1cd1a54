/*
 * Runs the Sheep hero's timed actions as coroutines: casting a mount, using a coin, pet effects,
 * activating an icon, and being knocked out, plus an enumerator for a dead event. Each outer
 * generator class keeps its call arguments and the Sheep, and GetEnumerator builds a fresh
 * enumerator whose MoveNext is a state machine: state 0 is the first call, 1 is finished, and 2 or
 * 3 are resume points after a yield. The channelled actions write shared character state on
 * self_.mChar (actionState, myCommand, actionTime, movement), then poll it each fixed update, so
 * anything else that changes actionState or myCommand cancels them. Events, summons and damage
 * fire only where mChar.isMine is true, while other copies replay the animation, voice and
 * effects. Voice clips are loaded from Resources on first use and cached in Sheep fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class Sheep : MonoBehaviour
{
	/// <summary>
	/// Generator for the mount cast. It keeps the position, direction, mount id and Sheep so that
	/// each enumeration starts a new MountRoutineEnumerator from the same arguments.
	/// </summary>
	[Serializable]
	internal sealed class cbn : GenericGenerator<WaitForFixedUpdate>
	{
		internal UnityEngine.Vector3 mPos;
		internal UnityEngine.Vector3 tDir;
		internal int tID;
		internal Sheep self_;
		public cbn(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Sheep self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.tID = tID;
			this.self_ = self_;
		}
		/// <summary>
		/// Every call returns a new enumerator, so two runs of the same generator never share
		/// progress or timers.
		/// </summary>
		public override IEnumerator<WaitForFixedUpdate> GetEnumerator()
		{
			return new MountRoutineEnumerator(mPos, tDir, tID, self_);
		}
		[Serializable]
		internal sealed class MountRoutineEnumerator : GenericGeneratorEnumerator<WaitForFixedUpdate>, System.Collections.IEnumerator
		{
			/// <summary>
			/// tOut is the cast length after magAdjust. endTime is the absolute Time.time at which
			/// the mount completes.
			/// </summary>
			internal float tOut;
			internal float endTime;
			internal string mountCode;
			internal UnityEngine.Vector3 mPos;
			internal UnityEngine.Vector3 tDir;
			internal int tID;
			internal Sheep self_;
			public MountRoutineEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Sheep self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.tID = tID;
				this.self_ = self_;
			}
			/// <summary>
			/// Setup runs only when _state is 0. The poll below runs on every call, including the
			/// first, until the attack/mount state is gone.
			/// </summary>
			public override bool MoveNext()
			{
				if (_state == 1)
				{
					return false;
				}
				if (_state == 0)
				{
					self_.mChar.actionState = "attack";
					self_.mChar.actionTime = UnityEngine.Time.time;
					self_.mChar.myCommand = "mount";
					// A 12-second timeout named "mount" is registered on the character in addition
					// to this routine's own 6-second cast timer.
					self_.mChar.addTimeOut("mount", 12.0F);
					self_.transform_0.position = mPos;
					self_.transform_0.LookAt(mPos + Math.vFlat(tDir));
					self_.PlayAnimation("battle", 0.2F);
					self_.animation.wrapMode = WrapMode.Loop;
					// The movement vector points forward but the speed is zero, so the sheep stays
					// in place while it casts.
					self_.mChar.vMovement = self_.transform_0.forward;
					self_.mChar.moveSpeed = 0.0F;
					// The base 6 seconds goes through magAdjust. For example, if magAdjust returns
					// 4.5 at Time.time 100, endTime is 104.5.
					tOut = 6.0F;
					tOut = self_.mChar.magAdjust(tOut);
					endTime = UnityEngine.Time.time + tOut;
					// The cast bar is shown only when this Sheep is the local player object.
					if (self_.gameObject == Game.mPlayer)
					{
						self_.mGameGui.DisplayCastBar(tOut);
					}
				}
				// The loop continues only while actionState is "attack" and myCommand is "mount".
				// If another action, a KO or death changes either value, the next call falls
				// through to YieldDefault and the mount is abandoned.
				if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "mount")
				{
					// Only copies where isMine is true check the timer. The others keep looping
					// until the state change reaches them by other means.
					if (self_.mChar.isMine)
					{
						if (UnityEngine.Time.time >= endTime)
						{
							// Returning to standby before firing the event makes the next call
							// fail the poll check, so completion happens once.
							self_.mChar.actionState = "standby";
							self_.mChar.actionTime = UnityEngine.Time.time;
							self_.mChar.myCommand = "none";
							// Voices depend on the "pvoice" preference, which defaults to 1. They
							// play for the owner, or in game types above 4 when Game.mTeam equals
							// mOriginalLayer minus 7. For example, original layer 9 matches team
							// 2.
							if (PlayerPrefs.GetInt("pvoice", 1) != 0)
							{
								if (self_.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7))
								{
									// Random.Range with int bounds excludes the upper bound, so it
									// returns 0 or 1 and each clip has even odds.
									if (UnityEngine.Random.Range(0, 2) == 0)
									{
										// The clip is loaded once and cached on the Sheep. If the
										// load fails, the error is logged and the load is retried
										// on the next cast.
										if (!self_.audioClip_94)
										{
											self_.audioClip_94 = (AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/mount1", typeof(AudioClip));
										}
										if (self_.audioClip_94)
										{
											// The owner hears the voice at full volume and
											// teammates hear it at 0.75.
											self_.audio.PlayOneShot(self_.audioClip_94, self_.mChar.isMine ? 1.0F : 0.75F);
										}
										else
										{
											UnityEngine.Debug.LogError("Cannot find mount1 voice");
										}
									}
									else
									{
										if (!self_.audioClip_95)
										{
											self_.audioClip_95 = (AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/mount2", typeof(AudioClip));
										}
										if (self_.audioClip_95)
										{
											self_.audio.PlayOneShot(self_.audioClip_95, self_.mChar.isMine ? 1.0F : 0.75F);
										}
										else
										{
											UnityEngine.Debug.LogError("Cannot find mount2 voice");
										}
									}
								}
							}
							// MountData turns the id into a code. "none" means the id is unknown,
							// so the error is logged instead of firing MountEvent.
							mountCode = MountData.getCode(tID);
							if (mountCode != "none")
							{
								self_.mChar.MountEvent(mountCode, self_.transform_0.position, self_.transform_0.forward);
							}
							else
							{
								UnityEngine.Debug.LogError("Unknown mount id:" + tID);
							}
						}
					}
					// Yield stores state 2 and hands a WaitForFixedUpdate to Unity, so the body
					// runs once per physics step. The completion step also yields, and the call
					// after it exits.
					return Yield(2, new WaitForFixedUpdate());
				}
				// Marks the enumerator finished, so any later call returns false at once.
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Generator for the coin cast. It has the same argument capture as the mount generator.
	/// </summary>
	[Serializable]
	internal sealed class cbp : GenericGenerator<WaitForFixedUpdate>
	{
		internal UnityEngine.Vector3 mPos;
		internal UnityEngine.Vector3 tDir;
		internal int tID;
		internal Sheep self_;
		public cbp(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Sheep self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.tID = tID;
			this.self_ = self_;
		}
		public override IEnumerator<WaitForFixedUpdate> GetEnumerator()
		{
			return new CoinRoutineEnumerator(mPos, tDir, tID, self_);
		}
		[Serializable]
		internal sealed class CoinRoutineEnumerator : GenericGeneratorEnumerator<WaitForFixedUpdate>, System.Collections.IEnumerator
		{
			/// <summary>
			/// cType is the summon type derived from tID. In this routine tOut is an absolute end
			/// time, not a duration.
			/// </summary>
			internal string cType;
			internal float tOut;
			internal UnityEngine.Vector3 spawnVect;
			internal UnityEngine.Vector3 mPos;
			internal UnityEngine.Vector3 tDir;
			internal int tID;
			internal Sheep self_;
			public CoinRoutineEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Sheep self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.tID = tID;
				this.self_ = self_;
			}
			public override bool MoveNext()
			{
				if (_state == 1)
				{
					return false;
				}
				if (_state == 0)
				{
					self_.mChar.actionState = "attack";
					self_.mChar.actionTime = UnityEngine.Time.time;
					self_.mChar.myCommand = "coin";
					self_.transform_0.position = mPos;
					self_.transform_0.LookAt(mPos + Math.vFlat(tDir));
					self_.PlayAnimation("battle", 0.2F);
					self_.animation.wrapMode = WrapMode.Loop;
					self_.mChar.vMovement = self_.transform_0.forward;
					self_.mChar.moveSpeed = 0.0F;
					// The type is found in two steps: tID gives a command through
					// CoinData.getCommand, and that command gives the type through
					// CoinData.getType.
					cType = CoinData.getType(CoinData.getCommand(tID));
					// The owner sets Game.useCoin. Every other copy appends the type to
					// Game.useCoinList, so each client records the use in exactly one of the two
					// places.
					if (self_.mChar.isMine)
					{
						Game.useCoin = true;
					}
					else
					{
						Game.useCoinList.Add(cType);
					}
					// The cast is a fixed 3 seconds with no magAdjust. A start at Time.time 50
					// ends at 53.
					tOut = UnityEngine.Time.time + 3.0F;
					if (self_.gameObject == Game.mPlayer)
					{
						self_.mGameGui.DisplayCastBar(3.0F);
					}
				}
				// Unlike the mount routine, every copy checks the timer and returns itself to
				// standby after 3 seconds, but only the owner summons.
				if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "coin")
				{
					if (UnityEngine.Time.time >= tOut)
					{
						self_.mChar.actionState = "standby";
						self_.mChar.actionTime = UnityEngine.Time.time;
						self_.mChar.myCommand = "none";
						if (self_.mChar.isMine)
						{
							// getSpawnVector starts one unit above the sheep and uses the local
							// direction (0, -1, 3), which is three forward and one down in the
							// sheep's own frame. A zero result is treated as no spot, and the
							// sheep's own position is used instead.
							spawnVect = Math.getSpawnVector(self_.transform.position + UnityEngine.Vector3.up, self_.transform.TransformDirection(0.0F, -1.0F, 3.0F));
							if (spawnVect == UnityEngine.Vector3.zero)
							{
								spawnVect = self_.transform.position;
							}
							self_.mChar.SummonEvent(cType, spawnVect, self_.transform.forward);
						}
					}
					return Yield(2, new WaitForFixedUpdate());
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Generator for pet effects. It yields YieldInstruction because the routine waits with both
	/// WaitForSeconds and WaitForFixedUpdate.
	/// </summary>
	[Serializable]
	internal sealed class DoRPCPetEffect : GenericGenerator<YieldInstruction>
	{
		internal UnityEngine.Vector3 mPos;
		internal int tID;
		internal Sheep self_;
		public DoRPCPetEffect(UnityEngine.Vector3 mPos, int tID, Sheep self_)
		{
			this.mPos = mPos;
			this.tID = tID;
			this.self_ = self_;
		}
		public override IEnumerator<YieldInstruction> GetEnumerator()
		{
			return new PetEffectRoutineEnumerator(mPos, tID, self_);
		}
		[Serializable]
		internal sealed class PetEffectRoutineEnumerator : GenericGeneratorEnumerator<YieldInstruction>, System.Collections.IEnumerator
		{
			/// <summary>
			/// go through go13 and tgo hold the prefab loaded for each id. go12 is the spawned
			/// chaos ray, go13 is its target, mBolt is its emitter, and tOut is the time of the
			/// next ray damage.
			/// </summary>
			internal int layerMask;
			internal UnityScript.Lang.Array tList;
			internal CharacterControl tChar;
			internal int tID2;
			internal GameObject go;
			internal GameObject go2;
			internal GameObject go3;
			internal GameObject go4;
			internal GameObject go5;
			internal GameObject go6;
			internal GameObject go7;
			internal GameObject go8;
			internal GameObject go9;
			internal GameObject go14;
			internal System.Collections.IEnumerator iterator_0;
			internal GameObject go10;
			internal GameObject tgo;
			internal GameObject go11;
			internal GameObject go12;
			internal GameObject go13;
			internal float tOut;
			internal BoltEmitter mBolt;
			internal UnityEngine.Vector3 mPos;
			internal int tID;
			internal Sheep self_;
			public PetEffectRoutineEnumerator(UnityEngine.Vector3 mPos, int tID, Sheep self_)
			{
				this.mPos = mPos;
				this.tID = tID;
				this.self_ = self_;
			}
			/// <summary>
			/// States: 0 plays the effect for tID, 2 resumes after the one-second meteora wait, 3
			/// resumes the chaos ray follow loop, and 1 is finished.
			/// </summary>
			public override bool MoveNext()
			{
				if (_state == 1)
				{
					return false;
				}
				if (_state == 2)
				{
					// The delayed area damage for id 644 happens only when isMine is true and the
					// game type is above 4.
					if (self_.mChar.isMine && Game.mGameType > 4)
					{
						// 130816 has bits 8 through 16 set. Subtracting the sheep's own layer bit
						// removes its own layer when that layer lies in this range. For example,
						// layer 9 gives 130816 - 512 = 130304.
						layerMask = 130816 - (1 << self_.gameObject.layer);
						// Targets are searched around mPos with the values 6 and 3 times rangeMod,
						// using the mask built above.
						tList = Damage.FindAreaTarget(mPos, 6.0F, 3.0F * self_.mChar.rangeMod, layerMask);
						iterator_0 = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(tList);
						while (iterator_0.MoveNext())
						{
							go14 = (GameObject)RuntimeServices.Coerce(iterator_0.Current, typeof(GameObject));
							tChar = (CharacterControl)go14.GetComponent(typeof(CharacterControl));
							UnityScript.Lang.UnityRuntimeServices.Update(iterator_0, go14);
							if (tChar)
							{
								// Damage id 644 deals 40 + 20 * int_0 and is credited to this
								// character's ActorNr. For example, int_0 = 3 deals 100.
								tChar.RPC_AddDamage(644, 40 + (20 * self_.int_0), 0, 0, UnityEngine.Vector3.zero, self_.mChar.ActorNr);
							}
						}
					}
					YieldDefault(1);
					return false;
				}
				// On a resume in state 3, setup is skipped and control goes straight to the ray
				// follow loop.
				bool followRay = _state == 3;
				if (_state == 0)
				{
					// Clears the working fields before choosing an effect.
					layerMask = 0;
					tList = null;
					tChar = null;
					tID2 = tID;
					// Each known id loads its prefab from Resources and spawns it at mPos with no
					// rotation, logging an error if the prefab is missing. An unknown id spawns
					// nothing and the routine ends.
					if (tID2 == 311)
					{
						go = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniPunch_hit", typeof(GameObject));
						if (go)
						{
							UnityEngine.Object.Instantiate(go, mPos, UnityEngine.Quaternion.identity);
						}
						else
						{
							UnityEngine.Debug.LogError("Cannot find mMiniPunch_hit effect");
						}
					}
					else
					{
						if (tID2 == 312)
						{
							go2 = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniFan_hit", typeof(GameObject));
							if (go2)
							{
								UnityEngine.Object.Instantiate(go2, mPos, UnityEngine.Quaternion.identity);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find mMiniFan_hit effect");
							}
						}
						else
						{
							if (tID2 == 313)
							{
								go3 = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniBubble_hit", typeof(GameObject));
								if (go3)
								{
									UnityEngine.Object.Instantiate(go3, mPos, UnityEngine.Quaternion.identity);
								}
								else
								{
									UnityEngine.Debug.LogError("Cannot find mMiniBubble_hit effect");
								}
							}
							else
							{
								if (tID2 == 411)
								{
									go4 = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/smallIceField", typeof(GameObject));
									if (go4)
									{
										UnityEngine.Object.Instantiate(go4, mPos, UnityEngine.Quaternion.identity);
									}
									else
									{
										UnityEngine.Debug.LogError("Cannot find mSmallIceField effect");
									}
								}
								else
								{
									if (tID2 == 451)
									{
										go5 = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/smallAwareness", typeof(GameObject));
										if (go5)
										{
											UnityEngine.Object.Instantiate(go5, mPos, UnityEngine.Quaternion.identity);
										}
										else
										{
											UnityEngine.Debug.LogError("Cannot find smallAwareness effect");
										}
									}
									else
									{
										if (tID2 == 641)
										{
											go6 = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniLightning", typeof(GameObject));
											if (go6)
											{
												// The lightning prefab is spawned 12 units above
												// mPos instead of at mPos.
												UnityEngine.Object.Instantiate(go6, mPos + 12.0F * UnityEngine.Vector3.up, UnityEngine.Quaternion.identity);
											}
											else
											{
												UnityEngine.Debug.LogError("Cannot find mMiniLightning effect");
											}
										}
										else
										{
											if (tID2 == 642)
											{
												go7 = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniCrystalDrop", typeof(GameObject));
												if (go7)
												{
													UnityEngine.Object.Instantiate(go7, mPos, UnityEngine.Quaternion.identity);
												}
												else
												{
													UnityEngine.Debug.LogError("Cannot find mMiniCrystalDrop effect");
												}
											}
											else
											{
												if (tID2 == 643)
												{
													go8 = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniThornStrike", typeof(GameObject));
													if (go8)
													{
														UnityEngine.Object.Instantiate(go8, mPos, UnityEngine.Quaternion.identity);
													}
													else
													{
														UnityEngine.Debug.LogError("Cannot find mMiniThornStrike effect");
													}
												}
												else
												{
													if (tID2 == 644)
													{
														go9 = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniMeteora", typeof(GameObject));
														if (go9)
														{
															UnityEngine.Object.Instantiate(go9, mPos, UnityEngine.Quaternion.identity);
														}
														else
														{
															UnityEngine.Debug.LogError("Cannot find mMiniMeteora effect");
														}
														// Id 644 is the only one that pauses. After one
														// second, state 2 deals the area damage.
														return Yield(2, new WaitForSeconds(1.0F));
													}
													else
													{
														if (tID2 == 645)
														{
															go10 = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniEarthQuake", typeof(GameObject));
															if (go10)
															{
																UnityEngine.Object.Instantiate(go10, mPos, UnityEngine.Quaternion.identity);
															}
															else
															{
																UnityEngine.Debug.LogError("Cannot find mMiniEarthQuake effect");
															}
														}
														else
														{
															if (tID2 == 646)
															{
																tgo = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniMultiStrike", typeof(GameObject));
																if (tgo)
																{
																	UnityEngine.Object.Instantiate(tgo, mPos, UnityEngine.Quaternion.identity);
																}
																else
																{
																	UnityEngine.Debug.LogError("Cannot find mMiniMultiStrike effect");
																}
															}
															else
															{
																if (tID2 == 647)
																{
																	go11 = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Pet/Effects/miniChaosRay", typeof(GameObject));
																	if (go11)
																	{
																		// The ray spawns at the pet's position, not at mPos.
																		// Its target is the closest non-dead object within 6
																		// of mPos, using the same layer exclusion as id 644.
																		go12 = (GameObject)UnityEngine.Object.Instantiate(go11, self_.mChar.mPet.transform.position, UnityEngine.Quaternion.identity);
																		go13 = Damage.FindClosestNonDeadTarget(mPos, 6.0F, 130816 - (1 << self_.gameObject.layer));
																		// The first damage tick comes no earlier than 0.4
																		// seconds after the ray appears.
																		tOut = UnityEngine.Time.time + 0.4F;
																		if (go12 && go13)
																		{
																			mBolt = (BoltEmitter)go12.GetComponent(typeof(BoltEmitter));
																			if (mBolt)
																			{
																				mBolt.TargetObject = go13;
																			}
																		}
																		// Setting followRay here lets the follow loop below
																		// run in this same first call.
																		followRay = true;
																	}
																	else
																	{
																		UnityEngine.Debug.LogError("Cannot find miniChaosRay effect");
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				// The loop continues while the pet, the ray and the target all exist. Unity's
				// object test is false for destroyed objects, so destroying any of them ends the
				// routine.
				if (followRay && self_.mChar.mPet && go12 && go13)
				{
					// The ray is kept one unit above the pet on every fixed update.
					go12.transform.position = self_.mChar.mPet.transform.position + UnityEngine.Vector3.up;
					if (UnityEngine.Time.time > tOut)
					{
						// The timer is rearmed 0.4 seconds ahead, and only the owner applies
						// damage of 15 + 5 * int_0. For example, int_0 = 2 deals 25 per tick,
						// about every 0.4 seconds as fixed updates allow.
						tOut = UnityEngine.Time.time + 0.4F;
						if (self_.mChar.isMine)
						{
							tChar = (CharacterControl)go13.GetComponent(typeof(CharacterControl));
							if (tChar)
							{
								tChar.RPC_AddDamage(647, 15 + (5 * self_.int_0), 0, 0, UnityEngine.Vector3.zero, self_.mChar.ActorNr);
							}
						}
					}
					return Yield(3, new WaitForFixedUpdate());
				}
				// Reached on the first call by every id except 644, and by 647 once its pet, ray
				// or target is gone.
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Generator for the icon activation cast. It has the same argument capture as the other casts.
	/// </summary>
	[Serializable]
	internal sealed class RPCActivateIcon1 : GenericGenerator<WaitForFixedUpdate>
	{
		internal UnityEngine.Vector3 mPos;
		internal UnityEngine.Vector3 tDir;
		internal int tID;
		internal Sheep self_;
		public RPCActivateIcon1(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Sheep self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.tID = tID;
			this.self_ = self_;
		}
		public override IEnumerator<WaitForFixedUpdate> GetEnumerator()
		{
			return new ActivateIconRoutineEnumerator(mPos, tDir, tID, self_);
		}
		[Serializable]
		internal sealed class ActivateIconRoutineEnumerator : GenericGeneratorEnumerator<WaitForFixedUpdate>, System.Collections.IEnumerator
		{
			/// <summary>
			/// tOut is the cast length after magAdjust. ts is the absolute Time.time at which
			/// activation fires.
			/// </summary>
			internal float tOut;
			internal float ts;
			internal UnityEngine.Vector3 mPos;
			internal UnityEngine.Vector3 tDir;
			internal int tID;
			internal Sheep self_;
			public ActivateIconRoutineEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Sheep self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.tID = tID;
				this.self_ = self_;
			}
			public override bool MoveNext()
			{
				if (_state == 1)
				{
					return false;
				}
				if (_state == 0)
				{
					self_.mChar.actionState = "attack";
					self_.mChar.actionTime = UnityEngine.Time.time;
					self_.mChar.myCommand = "activateIcon";
					self_.transform_0.position = mPos;
					self_.transform_0.LookAt(mPos + Math.vFlat(tDir));
					self_.PlayAnimation("battle", 0.2F);
					self_.animation.wrapMode = WrapMode.Loop;
					self_.mChar.vMovement = self_.transform_0.forward;
					self_.mChar.moveSpeed = 0.0F;
					// Uses the same voice gating as the mount, but with a single clip.
					if (PlayerPrefs.GetInt("pvoice", 1) != 0)
					{
						if (self_.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7))
						{
							if (!self_.audioClip_96)
							{
								self_.audioClip_96 = (AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/activate1", typeof(AudioClip));
							}
							if (self_.audioClip_96)
							{
								self_.audio.PlayOneShot(self_.audioClip_96, self_.mChar.isMine ? 1.0F : 0.75F);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find activate1 voice");
							}
						}
					}
					// Without a packed value the base cast length is 12 seconds.
					tOut = 12.0F;
					if (tID >= 100)
					{
						// When tID is 100 or more, Math.div(tID, 100.0F) becomes the base length
						// and tID keeps only tID % 100. For example, 805 leaves tID 5.
						tOut = Math.div(tID, 100.0F);
						tID = tID % 100;
					}
					// magAdjust applies to both the default length and the packed length.
					tOut = self_.mChar.magAdjust(tOut);
					ts = UnityEngine.Time.time + tOut;
					if (self_.gameObject == Game.mPlayer)
					{
						self_.mGameGui.DisplayCastBar(tOut);
					}
				}
				if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "activateIcon")
				{
					if (self_.mChar.isMine)
					{
						// This routine never resets to standby. It keeps yielding each fixed
						// update until actionState or myCommand changes.
						if (UnityEngine.Time.time >= ts)
						{
							// Runs RPC_activateIcon2 locally first, then sends the same call
							// through ActionEvent only when PhotonClient is initialized.
							self_.RPC_activateIcon2(self_.transform_0.position, self_.transform_0.forward, tID);
							if (PhotonClient.IsInitialized())
							{
								self_.ActionEvent("RPC_activateIcon2", self_.transform_0.position, self_.transform_0.forward, tID);
							}
						}
					}
					return Yield(2, new WaitForFixedUpdate());
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Generator for the knockout sequence. It yields WaitForSeconds between the stun and the
	/// get-up phases.
	/// </summary>
	[Serializable]
	internal sealed class DoRPCKo : GenericGenerator<WaitForSeconds>
	{
		internal UnityScript.Lang.Array nArray;
		internal Sheep self_;
		public DoRPCKo(UnityScript.Lang.Array nArray, Sheep self_)
		{
			this.nArray = nArray;
			this.self_ = self_;
		}
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new KoRoutineEnumerator(nArray, self_);
		}
		[Serializable]
		internal sealed class KoRoutineEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal UnityEngine.Vector3 mPos;
			internal UnityEngine.Vector3 tDir;
			internal UnityScript.Lang.Array nArray;
			internal Sheep self_;
			public KoRoutineEnumerator(UnityScript.Lang.Array nArray, Sheep self_)
			{
				this.nArray = nArray;
				this.self_ = self_;
			}
			/// <summary>
			/// States: 0 applies the KO, 2 follows the 3-second stun, 3 follows the 1-second get-up
			/// animation, and 1 is finished.
			/// </summary>
			public override bool MoveNext()
			{
				if (_state == 1)
				{
					return false;
				}
				if (_state == 2)
				{
					// Each resume checks again that actionState is still "ko". If something else
					// replaced it, the routine stops without playing getUp or restoring ko.
					if (self_.mChar.actionState == "ko")
					{
						self_.PlayAnimation("getUp", 0.0F);
						self_.animation.wrapMode = WrapMode.Once;
						return Yield(3, new WaitForSeconds(1.0F));
					}
					return false;
				}
				if (_state == 3)
				{
					if (self_.mChar.actionState == "ko")
					{
						self_.mChar.actionState = "standby";
						self_.mChar.actionTime = UnityEngine.Time.time;
						self_.mChar.myCommand = "none";
						// ko is restored from mko, about 4 seconds after the knockdown when no
						// other state intervenes.
						self_.mChar.ko = self_.mChar.mko;
						YieldDefault(1);
					}
					return false;
				}
				// A KO that arrives while the character is already knocked out or dead is ignored
				// entirely.
				if (self_.mChar.actionState != "ko" && self_.mChar.actionState != "dead")
				{
					// nArray holds the position at index 0 and the direction at index 1, each
					// converted to Vector3 through the Boo runtime.
					mPos = (UnityEngine.Vector3)RuntimeServices.Coerce(nArray[0], typeof(UnityEngine.Vector3));
					tDir = (UnityEngine.Vector3)RuntimeServices.Coerce(nArray[1], typeof(UnityEngine.Vector3));
					// ko stays zero for as long as the knockdown lasts.
					self_.mChar.ko = 0;
					self_.mChar.actionState = "ko";
					self_.mChar.actionTime = UnityEngine.Time.time;
					self_.mChar.myCommand = "none";
					// Zeroing the movement vector and the speed stops any movement that was in
					// progress.
					self_.mChar.vMovement = UnityEngine.Vector3.zero;
					self_.mChar.moveSpeed = 0.0F;
					self_.PlayAnimation("ko", 0.0F);
					self_.animation.wrapMode = WrapMode.Once;
					if (PlayerPrefs.GetInt("pvoice", 1) != 0)
					{
						if (self_.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7))
						{
							if (UnityEngine.Random.Range(0, 2) == 0)
							{
								if (!self_.audioClip_98)
								{
									self_.audioClip_98 = (AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/ko1", typeof(AudioClip));
								}
								if (self_.audioClip_98)
								{
									self_.audio.PlayOneShot(self_.audioClip_98, self_.mChar.isMine ? 1.0F : 0.75F);
								}
								else
								{
									UnityEngine.Debug.LogError("Cannot find ko1 voice");
								}
							}
							else
							{
								if (!self_.audioClip_99)
								{
									self_.audioClip_99 = (AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/ko2", typeof(AudioClip));
								}
								if (self_.audioClip_99)
								{
									self_.audio.PlayOneShot(self_.audioClip_99, self_.mChar.isMine ? 1.0F : 0.75F);
								}
								else
								{
									UnityEngine.Debug.LogError("Cannot find ko2 voice");
								}
							}
						}
					}
					// The stun lasts 3 seconds before the get-up phase.
					return Yield(2, new WaitForSeconds(3.0F));
				}
				return false;
			}
		}
	}

	[Serializable]
	internal sealed partial class DoRPCDead : GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// Keeps the event array and the Sheep for the enumerator built in GetEnumerator.
		/// </summary>
		internal UnityScript.Lang.Array nArray;
		internal Sheep self_;
		public DoRPCDead(UnityScript.Lang.Array nArray, Sheep self_)
		{
			this.nArray = nArray;
			this.self_ = self_;
		}
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new ArrayEventRoutineEnumerator(nArray, self_);
		}
		[Serializable]
		internal sealed partial class ArrayEventRoutineEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal UnityEngine.Vector3 acbc;
			internal UnityEngine.Vector3 acbd;
			internal UnityScript.Lang.Array acbe;
			internal Sheep acbf;
			/// <summary>
			/// nArray is stored in acbe and self_ in acbf. acbc and acbd start as zero vectors.
			/// </summary>
			public ArrayEventRoutineEnumerator(UnityScript.Lang.Array nArray, Sheep self_)
			{
				this.acbe = nArray;
				this.acbf = self_;
			}
		}
	}
}
