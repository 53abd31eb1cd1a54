/*
 * Drives a rideable mount that copies its rider's stats and gear, moves from player input or
 * network updates, and relays attack actions across the network. onMount must run after Awake,
 * because it writes into the CharacterControl that Awake caches in mChar. Each frame, Update runs
 * PlayerControl only while the mount is controlled and standing by or running, and then checks hp
 * and ko for the dead and ko transitions. ActionEvent packs an action name and two positions into
 * a Photon event. On receiving clients, onActionEvent unpacks it and replays the matching RPC_
 * routine, but only on copies that are not mine.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;
using Object = UnityEngine.Object;
[System.Serializable]
public partial class ChampionMount : MonoBehaviour
{
	/// <summary>
	/// Character state on this same GameObject, cached in Awake; every other method reads and
	/// writes it without a null check.
	/// </summary>
	public CharacterControl mChar;
	/// <summary>
	/// The rider passed to onMount; it stays unset until onMount runs.
	/// </summary>
	public CharacterControl mOwnerChar;
	/// <summary>
	/// Taken from Camera.main in Awake; checked before use because the main camera may lack the
	/// component.
	/// </summary>
	public CameraEffect mCameraEffect;
	public eMountType mMountType;
	/// <summary>
	/// Earliest Time.time at which PlayerControl may request motion blur again, so a new blur
	/// starts at most every 0.3 seconds.
	/// </summary>
	private float nextMotionBlurTime;
	public AudioClip footStep_run1;
	public AudioClip footStep_run2;
	public AudioClip footStep_walk;
	/// <summary>
	/// Alternates between the two run clips; it flips on every run step, even when the chosen clip
	/// is unassigned.
	/// </summary>
	private bool runStepToggle;
	private GameObject wolfNAttackPrefab;
	private AudioClip wolfNAttack2Voice;
	private GameObject wolfRAttackPrefab;
	private AudioClip wolfNAttack4Voice;
	private GameObject wolfNAttackHitPrefab;
	private AudioClip audioClip_2;
	private float nextWolfHitSoundTime;
	private GameObject bisonNAttackPrefab;
	private AudioClip bisonNAttack1Voice;
	private GameObject bisonRAttackPrefab;
	private AudioClip bisonRAttackVoice;
	private GameObject bisonNAttackHitPrefab;
	private AudioClip bisonNAttackHitSound;
	private float nextBisonHitSoundTime;
	private AudioClip pandaNAttackSound;
	private AudioClip pandaNAttack1Voice;
	private GameObject pandaNAttackHitPrefab;
	private GameObject pandaRAttackPrefab;
	private AudioClip pandaNAttack3Voice;
	private GameObject whaleNAttackPrefab;
	private AudioClip whaleNAttack1Voice;
	private GameObject whaleNAttackHitPrefab;
	private GameObject whaleRAttackPrefab;
	private AudioClip whaleNAttack3Voice;
	private GameObject catNAttackPrefab;
	private AudioClip catNAttack1Voice;
	private GameObject catRAttackPrefab;
	private AudioClip catNAttack4Voice;
	private GameObject catRAttackHitPrefab;
	private GameObject chameleonRAttackPrefab;
	private GameObject chameleonNAttackFirePrefab;
	private GameObject chameleonNAttackHitPrefab;
	private GameObject rabbitNAttackFirePrefab;
	private AudioClip rabbitNAttack1Voice;
	private GameObject rabbitNAttackHitPrefab;
	private AudioClip rabbitCast1Voice;
	private AudioClip moleNAttack1Voice;
	private AudioClip moleNAttack2Voice;
	private GameObject moleNAttackFirePrefab;
	private GameObject moleNAttackHitPrefab;
	private AudioClip moleCastVoice;
	private GameObject moleRAttackFirePrefab;
	private GameObject moleRAttackHitPrefab;
	private AudioClip monkeyNAttackSound;
	private AudioClip monkeyNAttack1Voice;
	private GameObject monkeyNAttackHitPrefab;
	private GameObject monkeyRAttackPrefab;
	private AudioClip monkeyCastVoice;
	private GameObject sheepNAttackPrefab;
	private AudioClip sheepNAttack1Voice;
	private GameObject sheepNAttackFirePrefab;
	private GameObject sheepNAttackHitPrefab;
	private GameObject sheepRAttackPrefab;
	private AudioClip sheepNAttack2Voice;
	private AudioClip penguinNAttack1Voice;
	private GameObject penguinNAttackFirePrefab;
	private GameObject penguinNAttackHitPrefab;
	private GameObject penguinRAttackPrefab;
	private AudioClip penguinCastVoice;
	private AudioClip batNAttack1Voice;
	private GameObject batNAttackFirePrefab;
	private AudioClip batNAttackSound;
	private GameObject batNAttackHitPrefab;
	private GameObject batRAttackPrefab;
	private AudioClip audioClip_27;
	private float chargeStartTime;
	private GameObject chargeRing;
	private GameObject cAttack1RingPrefab;
	private GameObject cAttack2RingPrefab;
	private GameObject cAttackHitPrefab;
	public ChampionMount()
	{
	}
	public virtual void Awake()
	{
		// Puts the mount in standby with its action clock at now and no pending command, which
		// lets Update's state checks allow PlayerControl.
		mChar = (CharacterControl)GetComponent(typeof(CharacterControl));
		mChar.actionState = "standby";
		mChar.actionTime = Time.time;
		mChar.myCommand = "none";
		// Camera.main must exist when Awake runs, since GetComponent is called on it directly.
		mCameraEffect = (CameraEffect)Camera.main.GetComponent(typeof(CameraEffect));
	}
	public virtual void playRunStepEvent( AnimationEvent animEvent)
	{
		// Footsteps are heard only from this client's own mount, or from any mount when
		// Game.mGameType is above 4.
		if (mChar.isMine || Game.mGameType > 4)
		{
			// Run steps alternate between the two clips: run1, run2, run1, and so on.
			if (runStepToggle)
			{
				if (footStep_run1)
					this.audio.PlayOneShot(footStep_run1);
			}
			else
			{
				if (footStep_run2)
					this.audio.PlayOneShot(footStep_run2);
			}
			runStepToggle = !runStepToggle;
		}
	}
	public virtual void playWalkStepEvent( AnimationEvent animEvent)
	{
		// Uses the same audibility rule as run steps.
		if (mChar.isMine || Game.mGameType > 4)
		{
			if (footStep_walk)
				this.audio.PlayOneShot(footStep_walk);
		}
	}
	public virtual void onMount( CharacterControl nOwnerChar)
	{
		mOwnerChar = nOwnerChar;
		// Each mount stat is the rider's stat from getNoDeltaStat plus a flat 50. For example, a
		// rider stat of 20 gives the mount 70.
		mChar.atk = nOwnerChar.getNoDeltaStat(0) + 50;
		mChar.def = nOwnerChar.getNoDeltaStat(1) + 50;
		mChar.agi = nOwnerChar.getNoDeltaStat(2) + 50;
		mChar.vit = nOwnerChar.getNoDeltaStat(3) + 50;
		mChar.mag = nOwnerChar.getNoDeltaStat(4) + 50;
		mChar.cha = nOwnerChar.getNoDeltaStat(5) + 50;
		mChar.tal = nOwnerChar.getNoDeltaStat(6) + 50;
		mChar.lck = nOwnerChar.getNoDeltaStat(7) + 50;
		// Maxima are derived from the boosted stats. With vit 70, mag 40, tal 55 and def 70: mhp =
		// 700, mmp = 120, msp = floor(11) + 10 = 21, and mko = floor(70 / 3 as computed) + 10 =
		// 33.
		mChar.mhp = mChar.vit * 10;
		mChar.mmp = mChar.mag * 3;
		mChar.msp = Mathf.FloorToInt(mChar.tal * 0.2f) + 10;
		mChar.mko = Mathf.FloorToInt((float)(mChar.def / 3)) + 10;
		// Current values keep the rider's fill ratio rather than copying raw numbers. For example,
		// a rider at hp 300 of 600 on a mount with mhp 700 gives hp = floor(700 * 300 / 600) =
		// 350. The rider's maxima are the divisors here.
		mChar.hp = Mathf.FloorToInt(mChar.mhp * (1f * nOwnerChar.hp) / (float)nOwnerChar.mhp);
		mChar.mp = Mathf.FloorToInt(mChar.mmp * (1f * nOwnerChar.mp) / (float)nOwnerChar.mmp);
		mChar.sp = Mathf.FloorToInt(mChar.msp * (1f * nOwnerChar.sp) / (float)nOwnerChar.msp);
		mChar.ko = Mathf.FloorToInt(mChar.mko * (1f * nOwnerChar.ko) / (float)nOwnerChar.mko);
		if ((bool)mOwnerChar)
		{
			// Sends the rider's skin and each equipment slot to receivers on the mount's
			// GameObject, so the mount shows the rider's look.
			gameObject.SendMessage("SetSkin", mOwnerChar.Skin);
			gameObject.SendMessage("EquipWeapon", mOwnerChar.weapon);
			gameObject.SendMessage("EquipArmor", mOwnerChar.armor);
			gameObject.SendMessage("EquipAccessory", mOwnerChar.accessory);
			gameObject.SendMessage("EquipTrinket", mOwnerChar.trinket);
		}
	}
	public virtual void Update()
	{
		// Movement is processed only in the two locomotion states, so attack, ko and dead states
		// keep their own animation and motion.
		if (mChar.isControlled && (mChar.actionState == "standby" || mChar.actionState == "run"))
			PlayerControl();
		// Death is checked before ko. Because of the else-if, a frame with hp and ko both depleted
		// takes only the dead branch.
		if (mChar.hp <= 0 && mChar.actionState != "dead")
		{
			if (mChar.isMine)
			{
				// Only the owning client runs the death itself, passing its current position and
				// facing. The Photon-side DeadEvent is sent only once the client is initialized.
				RPC_dead(new UnityScript.Lang.Array(new object[] { this.transform.position, this.transform.forward }));
				if (PhotonClient.IsInitialized())
					mChar.DeadEvent();
			}
			else
			{
				// A copy this client does not own has hp put back to 1, so the dead branch here
				// runs only on the owner.
				mChar.hp = 1;
			}
		}
		else if (mChar.hp > 0 && mChar.ko <= 0 && mChar.actionState != "ko" && mChar.actionState != "dead")
		{
			if (mChar.isMine)
			{
				RPC_ko(new UnityScript.Lang.Array(new object[] { this.transform.position, this.transform.forward }));
				if (PhotonClient.IsInitialized())
					mChar.KoEvent();
			}
			else
			{
				// A non-owned copy has ko held at 1, so only the owner starts the ko.
				mChar.ko = 1;
			}
		}
	}
	public virtual void ActionEvent( string ActionName,  Vector3 nPos,  Vector3 tPos,  int tID)
	{
		// Nothing is sent unless the Photon client is initialized, so in that case the action is
		// never replayed remotely.
		if (PhotonClient.IsInitialized())
		{
			// Maps action names to compact codes: positive numbers start an attack and negative
			// numbers mark its hit. Fire steps append a 1 (61, 81, 101, 111, 121, 281), r-attacks
			// use 21 to 32, and c-attacks use 41 to 43 with -41 for the hit. onActionEvent must
			// use the same table.
			int action_ = default(int);
			switch (ActionName)
			{
				case "RPC_nAttack_wolf":
				{
					action_ = 1;
				}
				break; 
				case "RPC_nAttack_wolf_hit":
				{
					action_ = -1;
				}
				break; 
				case "RPC_nAttack_bison":
				{
					action_ = 2;
				}
				break; 
				case "RPC_nAttack_bison_hit":
				{
					action_ = -2;
				}
				break; 
				case "RPC_nAttack_panda":
				{
					action_ = 3;
				}
				break; 
				case "RPC_nAttack_panda_hit":
				{
					action_ = -3;
				}
				break; 
				case "RPC_nAttack_whale":
				{
					action_ = 4;
				}
				break; 
				case "RPC_nAttack_whale_hit":
				{
					action_ = -4;
				}
				break; 
				case "RPC_nAttack_cat":
				{
					action_ = 5;
				}
				break; 
				case "RPC_nAttack_chameleon":
				{
					action_ = 6;
				}
				break; 
				case "RPC_nAttack_chameleon_fire":
				{
					action_ = 61;
				}
				break; 
				case "RPC_nAttack_chameleon_hit":
				{
					action_ = -6;
				}
				break; 
				case "RPC_nAttack_rabbit":
				{
					action_ = 7;
				}
				break; 
				case "RPC_nAttack_rabbit_hit":
				{
					action_ = -7;
				}
				break; 
				case "RPC_nAttack_mole":
				{
					action_ = 8;
				}
				break; 
				case "RPC_nAttack_mole_fire":
				{
					action_ = 81;
				}
				break; 
				case "RPC_nAttack_mole_hit":
				{
					action_ = -8;
				}
				break; 
				case "RPC_nAttack_monkey":
				{
					action_ = 9;
				}
				break; 
				case "RPC_nAttack_sheep":
				{
					action_ = 10;
				}
				break; 
				case "RPC_nAttack_sheep_fire":
				{
					action_ = 101;
				}
				break; 
				case "RPC_nAttack_sheep_hit":
				{
					action_ = -10;
				}
				break; 
				case "RPC_nAttack_penguin":
				{
					action_ = 11;
				}
				break; 
				case "RPC_nAttack_penguin_fire":
				{
					action_ = 111;
				}
				break; 
				case "RPC_nAttack_penguin_hit":
				{
					action_ = -11;
				}
				break; 
				case "RPC_nAttack_bat":
				{
					action_ = 12;
				}
				break; 
				case "RPC_nAttack_bat_fire":
				{
					action_ = 121;
				}
				break; 
				case "RPC_nAttack_bat_hit":
				{
					action_ = -12;
				}
				break; 
				case "RPC_rAttack_wolf":
				{
					action_ = 21;
				}
				break; 
				case "RPC_rAttack_bison":
				{
					action_ = 22;
				}
				break; 
				case "RPC_rAttack_panda":
				{
					action_ = 23;
				}
				break; 
				case "RPC_rAttack_whale":
				{
					action_ = 24;
				}
				break; 
				case "RPC_rAttack_cat":
				{
					action_ = 25;
				}
				break; 
				case "RPC_rAttack_cat_hit":
				{
					action_ = -25;
				}
				break; 
				case "RPC_rAttack_chameleon":
				{
					action_ = 26;
				}
				break; 
				case "RPC_rAttack_rabbit":
				{
					action_ = 27;
				}
				break; 
				case "RPC_rAttack_mole":
				{
					action_ = 28;
				}
				break; 
				case "RPC_rAttack_mole_fire":
				{
					action_ = 281;
				}
				break; 
				case "RPC_rAttack_monkey":
				{
					action_ = 29;
				}
				break; 
				case "RPC_rAttack_sheep":
				{
					action_ = 30;
				}
				break; 
				case "RPC_rAttack_penguin":
				{
					action_ = 31;
				}
				break; 
				case "RPC_rAttack_bat":
				{
					action_ = 32;
				}
				break; 
				case "RPC_cAttack1":
				{
					action_ = 41;
				}
				break; 
				case "RPC_cAttack2":
				{
					action_ = 42;
				}
				break; 
				case "RPC_cAttack0":
				{
					action_ = 43;
				}
				break; 
				case "RPC_cAttack_hit":
				{
					action_ = -41;
				}
				break; 
				default:
				{
					// An unknown name only logs; action_ keeps 0 and the event is still sent, so
					// receivers log it as an unknown code.
					Debug.Log("Unknown Action Name:" + ActionName);
				}
				break; 
			}
			// Positions are sent as integers. nPos uses steps of 0.02 and tPos uses steps of
			// 0.005. For example, nPos.x = 3.14 is sent as 157 and decoded as 3.14, while tPos.x =
			// 0.7071 is sent as 141 and decoded as 0.705.
			int nPos_x = Mathf.RoundToInt(nPos.x * 50f);
			int nPos_y = Mathf.RoundToInt(nPos.y * 50f);
			int nPos_z = Mathf.RoundToInt(nPos.z * 50f);
			int tPos_x = Mathf.RoundToInt(200f * tPos.x);
			int tPos_y = Mathf.RoundToInt(200f * tPos.y);
			int tPos_z = Mathf.RoundToInt(200f * tPos.z);
			// Keys 120 and 122 to 129 must match the keys onActionEvent reads. Every value goes
			// through PhotonClient.cInt16.
			Hashtable data_0 = new Hashtable();
			data_0.Add((System.Object)(System.Byte)120, PhotonClient.cInt16(action_));
			data_0.Add((System.Object)(System.Byte)122, PhotonClient.cInt16(nPos_x));
			data_0.Add((System.Object)(System.Byte)123, PhotonClient.cInt16(nPos_y));
			data_0.Add((System.Object)(System.Byte)124, PhotonClient.cInt16(nPos_z));
			data_0.Add((System.Object)(System.Byte)126, PhotonClient.cInt16(tPos_x));
			data_0.Add((System.Object)(System.Byte)127, PhotonClient.cInt16(tPos_y));
			data_0.Add((System.Object)(System.Byte)128, PhotonClient.cInt16(tPos_z));
			data_0.Add((System.Object)(System.Byte)129, PhotonClient.cInt16(tID));
			// Sent as event code 74 under this character's ActorNr, with both boolean options set.
			PhotonClient.SendEvent(mChar.ActorNr, (System.Byte)74, data_0, true, true);
		}
	}
	public virtual void onActionEvent( Hashtable evData)
	{
		// Reverses ActionEvent: nPos values are multiplied by 0.02 and tPos values by 0.005 (1/50
		// and 1/200), giving the same grid as the sender.
		int action_ = RuntimeServices.UnboxInt32(evData[(System.Object)(System.Byte)120]);
		Vector3 nPos = 0.02f * new Vector3( RuntimeServices.UnboxSingle(evData[(System.Object)(System.Byte)122]),  RuntimeServices.UnboxSingle(evData[(System.Object)(System.Byte)123]),  RuntimeServices.UnboxSingle(evData[(System.Object)(System.Byte)124]));
		Vector3 tPos = 0.005f * new Vector3( RuntimeServices.UnboxSingle(evData[(System.Object)(System.Byte)126]),  RuntimeServices.UnboxSingle(evData[(System.Object)(System.Byte)127]),  RuntimeServices.UnboxSingle(evData[(System.Object)(System.Byte)128]));
		int tID = RuntimeServices.UnboxInt32(evData[(System.Object)(System.Byte)129]);
		// The chain dispatches on the code. Every branch acts only when the character is not mine,
		// so the client that raised the action does not replay it. Multi-step attacks start as
		// coroutines and single-step fire and hit handlers are called directly. The r-attack mole
		// fire code 281 is the one fire code started as a coroutine.
		if (action_ == 1)
		{
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_nAttack_wolf(nPos, tPos, tID));
			}
		}
		else
		{
			if (action_ == -1)
			{
				if (!mChar.isMine)
				{
					RPC_nAttack_wolf_hit(nPos, tPos, tID);
				}
			}
			else
			{
				if (action_ == 2)
				{
					if (!mChar.isMine)
					{
						StartCoroutine_Auto(RPC_nAttack_bison(nPos, tPos, tID));
					}
				}
				else
				{
					if (action_ == -2)
					{
						if (!mChar.isMine)
						{
							RPC_nAttack_bison_hit(nPos, tPos, tID);
						}
					}
					else
					{
						if (action_ == 3)
						{
							if (!mChar.isMine)
							{
								StartCoroutine_Auto(RPC_nAttack_panda(nPos, tPos, tID));
							}
						}
						else
						{
							if (action_ == -3)
							{
								if (!mChar.isMine)
								{
									RPC_nAttack_panda_hit(nPos, tPos, tID);
								}
							}
							else
							{
								if (action_ == 4)
								{
									if (!mChar.isMine)
									{
										StartCoroutine_Auto(RPC_nAttack_whale(nPos, tPos, tID));
									}
								}
								else
								{
									if (action_ == -4)
									{
										if (!mChar.isMine)
										{
											RPC_nAttack_whale_hit(nPos, tPos, tID);
										}
									}
									else
									{
										if (action_ == 5)
										{
											if (!mChar.isMine)
											{
												StartCoroutine_Auto(RPC_nAttack_cat(nPos, tPos, tID));
											}
										}
										else
										{
											if (action_ == 6)
											{
												if (!mChar.isMine)
												{
													StartCoroutine_Auto(RPC_nAttack_chameleon(nPos, tPos, tID));
												}
											}
											else
											{
												if (action_ == 61)
												{
													if (!mChar.isMine)
													{
														RPC_nAttack_chameleon_fire(nPos, tPos, tID);
													}
												}
												else
												{
													if (action_ == -6)
													{
														if (!mChar.isMine)
														{
															RPC_nAttack_chameleon_hit(nPos, tPos, tID);
														}
													}
													else
													{
														if (action_ == 7)
														{
															if (!mChar.isMine)
															{
																StartCoroutine_Auto(RPC_nAttack_rabbit(nPos, tPos, tID));
															}
														}
														else
														{
															if (action_ == -7)
															{
																if (!mChar.isMine)
																{
																	RPC_nAttack_rabbit_hit(nPos, tPos, tID);
																}
															}
															else
															{
																if (action_ == 8)
																{
																	if (!mChar.isMine)
																	{
																		StartCoroutine_Auto(RPC_nAttack_mole(nPos, tPos, tID));
																	}
																}
																else
																{
																	if (action_ == 81)
																	{
																		if (!mChar.isMine)
																		{
																			RPC_nAttack_mole_fire(nPos, tPos, tID);
																		}
																	}
																	else
																	{
																		if (action_ == -8)
																		{
																			if (!mChar.isMine)
																			{
																				RPC_nAttack_mole_hit(nPos, tPos, tID);
																			}
																		}
																		else
																		{
																			if (action_ == 9)
																			{
																				if (!mChar.isMine)
																				{
																					StartCoroutine_Auto(RPC_nAttack_monkey(nPos, tPos, tID));
																				}
																			}
																			else
																			{
																				if (action_ == 10)
																				{
																					if (!mChar.isMine)
																					{
																						StartCoroutine_Auto(RPC_nAttack_sheep(nPos, tPos, tID));
																					}
																				}
																				else
																				{
																					if (action_ == 101)
																					{
																						if (!mChar.isMine)
																						{
																							RPC_nAttack_sheep_fire(nPos, tPos, tID);
																						}
																					}
																					else
																					{
																						if (action_ == -10)
																						{
																							if (!mChar.isMine)
																							{
																								RPC_nAttack_sheep_hit(nPos, tPos, tID);
																							}
																						}
																						else
																						{
																							if (action_ == 11)
																							{
																								if (!mChar.isMine)
																								{
																									StartCoroutine_Auto(RPC_nAttack_penguin(nPos, tPos, tID));
																								}
																							}
																							else
																							{
																								if (action_ == 111)
																								{
																									if (!mChar.isMine)
																									{
																										RPC_nAttack_penguin_fire(nPos, tPos, tID);
																									}
																								}
																								else
																								{
																									if (action_ == -11)
																									{
																										if (!mChar.isMine)
																										{
																											RPC_nAttack_penguin_hit(nPos, tPos, tID);
																										}
																									}
																									else
																									{
																										if (action_ == 12)
																										{
																											if (!mChar.isMine)
																											{
																												StartCoroutine_Auto(RPC_nAttack_bat(nPos, tPos, tID));
																											}
																										}
																										else if (action_ == 121)
																										{
																											if (!mChar.isMine)
																											{
																												RPC_nAttack_bat_fire(nPos, tPos, tID);
																											}
																										}
																										else if (action_ == -12)
																										{
																											if (!mChar.isMine)
																											{
																												RPC_nAttack_bat_hit(nPos, tPos, tID);
																											}
																										}
																										else
																										{
																											if (action_ == 21)
																											{
																												if (!mChar.isMine)
																												{
																													StartCoroutine_Auto(RPC_rAttack_wolf(nPos, tPos, tID));
																												}
																											}
																											else
																											{
																												if (action_ == 22)
																												{
																													if (!mChar.isMine)
																													{
																														StartCoroutine_Auto(RPC_rAttack_bison(nPos, tPos, tID));
																													}
																												}
																												else
																												{
																													if (action_ == 23)
																													{
																														if (!mChar.isMine)
																														{
																															StartCoroutine_Auto(RPC_rAttack_panda(nPos, tPos, tID));
																														}
																													}
																													else
																													{
																														if (action_ == 24)
																														{
																															if (!mChar.isMine)
																															{
																																StartCoroutine_Auto(RPC_rAttack_whale(nPos, tPos, tID));
																															}
																														}
																														else
																														{
																															if (action_ == 25)
																															{
																																if (!mChar.isMine)
																																{
																																	StartCoroutine_Auto(RPC_rAttack_cat(nPos, tPos, tID));
																																}
																															}
																															else
																															{
																																if (action_ == -25)
																																{
																																	if (!mChar.isMine)
																																	{
																																		RPC_rAttack_cat_hit(nPos, tPos, tID);
																																	}
																																}
																																else
																																{
																																	if (action_ == 26)
																																	{
																																		if (!mChar.isMine)
																																		{
																																			StartCoroutine_Auto(RPC_rAttack_chameleon(nPos, tPos, tID));
																																		}
																																	}
																																	else
																																	{
																																		if (action_ == 27)
																																		{
																																			if (!mChar.isMine)
																																			{
																																				StartCoroutine_Auto(RPC_rAttack_rabbit(nPos, tPos, tID));
																																			}
																																		}
																																		else
																																		{
																																			if (action_ == 28)
																																			{
																																				if (!mChar.isMine)
																																				{
																																					StartCoroutine_Auto(RPC_rAttack_mole(nPos, tPos, tID));
																																				}
																																			}
																																			else
																																			{
																																				if (action_ == 281)
																																				{
																																					if (!mChar.isMine)
																																					{
																																						StartCoroutine_Auto(RPC_rAttack_mole_fire(nPos, tPos, tID));
																																					}
																																				}
																																				else
																																				{
																																					if (action_ == 29)
																																					{
																																						if (!mChar.isMine)
																																						{
																																							StartCoroutine_Auto(RPC_rAttack_monkey(nPos, tPos, tID));
																																						}
																																					}
																																					else
																																					{
																																						if (action_ == 30)
																																						{
																																							if (!mChar.isMine)
																																							{
																																								StartCoroutine_Auto(RPC_rAttack_sheep(nPos, tPos, tID));
																																							}
																																						}
																																						else
																																						{
																																							if (action_ == 31)
																																							{
																																								if (!mChar.isMine)
																																								{
																																									StartCoroutine_Auto(RPC_rAttack_penguin(nPos, tPos, tID));
																																								}
																																							}
																																							else
																																							{
																																								if (action_ == 32)
																																								{
																																									if (!mChar.isMine)
																																									{
																																										StartCoroutine_Auto(RPC_rAttack_bat(nPos, tPos, tID));
																																									}
																																								}
																																								else
																																								{
																																									if (action_ == 41)
																																									{
																																										if (!mChar.isMine)
																																										{
																																											RPC_cAttack1(nPos, tPos, tID);
																																										}
																																									}
																																									else
																																									{
																																										if (action_ == 42)
																																										{
																																											if (!mChar.isMine)
																																											{
																																												StartCoroutine_Auto(RPC_cAttack2(nPos, tPos, tID));
																																											}
																																										}
																																										else
																																										{
																																											if (action_ == 43)
																																											{
																																												if (!mChar.isMine)
																																												{
																																													RPC_cAttack0(nPos, tPos, tID);
																																												}
																																											}
																																											else
																																											{
																																												if (action_ == -41)
																																												{
																																													if (!mChar.isMine)
																																													{
																																														RPC_cAttack_hit(nPos, tPos, tID);
																																													}
																																												}
																																												else
																																												{
																																													// Code 0, sent for unknown action names, and any
																																													// code outside the table end here.
																																													Debug.Log("Unknown Action Code:" + action_);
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
		}
	}
	/// <summary>
	/// Writes mChar.vMovement and mChar.moveSpeed from input or network state, and swaps between
	/// the root, walk and run animations. It moves the transform only when a remote copy has
	/// drifted far enough to snap.
	/// </summary>
	public virtual void PlayerControl()
	{
		// Speed starts from last frame's value, so each lerp below eases it across frames rather
		// than setting it outright.
		float mSpeed = mChar.moveSpeed;
		float rSpeed = mChar.runSpeed;
		float mAxis_y;
		mAxis_y = default(float);
		float mAxis_x;
		mAxis_x = default(float);
		Vector3 v = Vector3.zero;
		float hSqrDis = 0f;
		if (mChar.isMine)
		{
			// Local input is read only when the CFlags bit with value 4 is set. Otherwise v stays
			// zero and speed is written back unchanged.
			if (((int)mChar.CFlags & 4) != 0)
			{
				// Input
				mAxis_y = Input.GetAxisRaw("Vertical");
				// GetAxis : less responsive
				mAxis_x = Input.GetAxisRaw("Horizontal");
				// GetAxis : less responsive
				if (Game.mGameState == eGameState.Normal && Chat.ChatActive == false && Input.GetKey(KeyCode.LeftAlt) == false && (mAxis_y > 0 || mAxis_x != 0))
				{
					// Moving forward speeds up slowly toward runSpeed, capped to the range 0 to 12
					// at a rate of 0.5 * deltaTime, and turns with factor -1.2.
					if (mAxis_y > 0)
					{
						// Run
						mChar.actionState = "run";
						// Speed
						mSpeed = Mathf.Lerp(mSpeed, Mathf.Clamp(rSpeed, 0, 12), 0.5f * Time.deltaTime);
						// Rotation
						v = Math.rotateH(this.transform.forward, -1.2f * mAxis_x);
						this.transform.rotation = Quaternion.LookRotation(v);
						// Animation
						if (mSpeed > 0.4f * rSpeed)
						{
							// Run
							this.animation.CrossFade("run");
							// Motion blur needs quality level 3 or higher, Game.mGameType above 4,
							// and the 0.3 second cooldown to have passed.
							if (QualitySettings.GetQualityLevel() >= 3 && Game.mGameType > 4)
							{
								if (Time.time > nextMotionBlurTime)
								{
									nextMotionBlurTime = Time.time + 0.3f;
									if (mCameraEffect)
										mCameraEffect.SetMotionBlur(rSpeed, 5, 5, new Vector4(0.5f, 0.5f, 0, 0), "burstMask", new Vector4(0, 0.2f, 0.3f, 0.2f));
								}
							}
						}
						else
						{
							// Walk
							this.animation.CrossFade("walk");
						}
						this.animation.wrapMode = WrapMode.Loop;
					}
					else
					{
						// Run
						mChar.actionState = "run";
						// Speed
						mSpeed = Mathf.Lerp(mSpeed, 0f, 2f * Time.deltaTime);
						// Min Speed
						if (mSpeed < 0.1f * rSpeed)
							mSpeed = 0f;
						// Rotation
						v = Math.rotateH(this.transform.forward, -2.4f * mAxis_x);
						this.transform.rotation = Quaternion.LookRotation(v);
						// Animation
						if (mSpeed > 0.4f * rSpeed)
						{
							// Run
							this.animation.CrossFade("run");
						}
						else
						{
							// Walk
							this.animation.CrossFade("walk");
						}
						this.animation.wrapMode = WrapMode.Loop;
					}
				}
				else
				{
					// Speed
					mSpeed = Mathf.Lerp(mSpeed, 0f, 2f * Time.deltaTime);
					// Move Direction
					v = this.transform.forward;
					// Animation
					if (mSpeed < 0.1f * rSpeed)
					{
						mChar.actionState = "standby";
						mSpeed = 0f;
						// Idle
						this.animation.CrossFade("root");
						this.animation.wrapMode = WrapMode.Loop;
					}
					else
					{
						// Run
						mChar.actionState = "run";
						if (mSpeed > 0.4f * rSpeed)
						{
							// Run
							this.animation.CrossFade("run");
						}
						else
						{
							// Walk
							this.animation.CrossFade("walk");
						}
						this.animation.wrapMode = WrapMode.Loop;
					}
				}
			}
		}
		else
		{
			// A remote copy steers toward the last network position on the horizontal plane.
			// hSqrDis is the squared distance, so 0.01 means 0.1 units and 1 means 1 unit.
			v = Math.vFlat(mChar.nPosition - this.transform.position);
			hSqrDis = v.sqrMagnitude;
			if (mChar.nSpeed != 0)
			{
				// The squared offset is compared with runSpeed itself. Past that the copy jumps
				// straight to nPosition, unless this client is controlling it.
				if (hSqrDis > rSpeed)
				{
					if (mChar.isControlled == false)
						this.transform.position = mChar.nPosition;
				}
				else
				{
					if (hSqrDis > 0.01f)
					{
						// Speed
						if (hSqrDis > 1f)
						{
							mSpeed = Mathf.Lerp(mSpeed, 1.2f * rSpeed, 10f * Time.deltaTime);
						}
						else
						{
							mSpeed = Mathf.Lerp(mSpeed, mChar.nSpeed, 10f * Time.deltaTime);
						}
						// Rotation
						if (Vector3.Dot(this.transform.forward, v) > 0.5f)
						{
							this.transform.rotation = Quaternion.LookRotation(Vector3.Slerp(this.transform.forward, v, 10f * Time.deltaTime));
						}
						else
						{
							this.transform.rotation = Quaternion.LookRotation(v);
						}
						// Animation
						if (mSpeed > 0.4f * rSpeed)
						{
							// Run
							this.animation.CrossFade("run");
						}
						else
						{
							// Walk
							this.animation.CrossFade("walk");
						}
						this.animation.wrapMode = WrapMode.Loop;
					}
					else
					{
						// Within 0.1 units the copy settles only after Time.time passes nSpeed +
						// 0.3. It then slows at 4 * deltaTime, stops below 0.01, and takes the
						// networked facing.
						if (Time.time > mChar.nSpeed + 0.3f)
						{
							// Speed
							mSpeed = Mathf.Lerp(mSpeed, 0f, 4f * Time.deltaTime);
							// Min Speed
							if (mSpeed < 0.01f)
								mSpeed = 0f;
							// Rotation
							this.transform.rotation = Quaternion.LookRotation(mChar.nDirection);
							// Animation
							this.animation.CrossFade("root", 0.2f);
							this.animation.wrapMode = WrapMode.Loop;
						}
					}
				}
			}
			else
			{
				// When the networked speed is 0, a copy that is still moving keeps closing the
				// gap. It uses the same snap rule, heads for runSpeed beyond about 0.32 units
				// (squared 0.1), and otherwise heads for speed 1.
				if (mSpeed != 0)
				{
					if (hSqrDis > rSpeed)
					{
						if (mChar.isControlled == false)
							this.transform.position = mChar.nPosition;
					}
					else
					{
						if (hSqrDis > 0.01f)
						{
							// Rotation
							this.transform.rotation = Quaternion.LookRotation(Vector3.Slerp(this.transform.forward, v, 10f * Time.deltaTime));
							// Speed
							if (hSqrDis > 0.1f)
							{
								mSpeed = Mathf.Lerp(mSpeed, rSpeed, 10f * Time.deltaTime);
							}
							else
							{
								mSpeed = Mathf.Lerp(mSpeed, 1f, 10f * Time.deltaTime);
							}
							// Animation
							if (mSpeed > 0.4f * rSpeed)
							{
								// Run
								this.animation.CrossFade("run");
							}
							else
							{
								// Walk
								this.animation.CrossFade("walk");
							}
							this.animation.wrapMode = WrapMode.Loop;
						}
						else
						{
							// Rotation
							this.transform.rotation = Quaternion.LookRotation(mChar.nDirection);
							// Speed
							mSpeed = 0f;
							// Animation
							this.animation.CrossFade("root", 0.2f);
							this.animation.wrapMode = WrapMode.Loop;
						}
					}
				}
				else
				{
					// Animation
					this.animation.CrossFade("root", 0.2f);
					this.animation.wrapMode = WrapMode.Loop;
				}
			}
		}
		// Results go only into mChar. v is a direction, or zero when input is off, and mSpeed is
		// the new speed, which PlayerControl reads back next frame as its starting point.
		mChar.vMovement = v;
		mChar.moveSpeed = mSpeed;
	}
}
