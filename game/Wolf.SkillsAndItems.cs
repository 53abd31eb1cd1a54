/*
 * Runs the wolf character's support skills, emotes, item, mount and coin use, and its timed
 * equipment effects. Each support skill follows one pattern: it records a 600 timeout under its
 * own name, plays a ring effect and sometimes a voice, and only on the owning client works out a
 * strength from a type level and applies a heal or status. The use* and doEmotion entry points run
 * their RPC_ coroutine locally and then send the same call with ActionEvent, so all copies of the
 * character play it. The coroutine RPCs hand their bodies to nested Routine or generator classes.
 * WeaponUpdate, TrinketUpdate and BootUpdate each keep their own timer and only act in game types
 * above 4 while the game state is Normal.
 */
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

public partial class Wolf
{
	/// <summary>
	/// Caches the second astralShift voice clip. RPC_astralShift loads it on first use and loads it
	/// again while it is still missing.
	/// </summary>
	private AudioClip sukAbmQoFZ;
	/// <summary>
	/// Heals the player whose actor number is tID by a percentage of each of their four maximums.
	/// It does nothing when tID is 0 or no CharacterControl is found.
	/// </summary>
	public virtual void RPC_replenishment(Vector3 mPos, Vector3 tDir, int tID)
	{
		Wolf wolf = this;
		mChar.addTimeOut("replenishment", 600f);
		wolf.onSupport();
		// ActorNrList entries are coerced to GameObject because the list is untyped. The coerced
		// value is then tested before use.
		object obj = PhotonClient.ActorNrList[tID];
		if (!(obj is GameObject))
		{
			obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
		}
		GameObject gameObject = (GameObject)obj;
		if ((bool)gameObject && tID != 0)
		{
			CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
			if ((bool)characterControl)
			{
				if (!replenishmentRingEffect)
				{
					replenishmentRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/replenishment_ring", typeof(GameObject));
				}
				if ((bool)replenishmentRingEffect)
				{
					mChar.createEffect(replenishmentRingEffect, mTransform.position, Quaternion.identity);
				}
				else
				{
					Debug.LogError("Cannot find replenishment_ring Effect");
				}
				// Only the owning client computes and sends the heal, so it is applied once and
				// not once for each copy of the character.
				if (mChar.isMine)
				{
					// The level is clamped to 0..60. If it is above this character's Lv, it is
					// averaged down: type level 40 with Lv 20 gives floor(0.5*60)=30.
					int num = Mathf.Clamp(CharacterData.getTypeLv("Rabbit"), 0, 60);
					if (num > mChar.Lv)
					{
						num = Mathf.FloorToInt(0.5f * (float)(num + mChar.Lv));
					}
					if (num > 0)
					{
						// num acts as a percentage of each maximum. With num 30 and mhp 1000, the
						// hp part is floor(30*0.01*1000)=300.
						characterControl.RPC_AddHeal(178, Mathf.FloorToInt((float)num * 0.01f * characterControl.mhp), Mathf.FloorToInt((float)num * 0.01f * characterControl.mmp), Mathf.FloorToInt((float)num * 0.01f * characterControl.msp), Mathf.FloorToInt((float)num * 0.01f * characterControl.mko), 0, mChar.ActorNr);
					}
					else
					{
						// A num of 0 means CharacterData reported no Rabbit level, so nothing is
						// healed.
						Debug.LogError("Support Skill Error");
					}
				}
			}
		}
	}

	/// <summary>
	/// Puts the elementalBound status on every character that FindAreaTarget returns around this
	/// wolf. tID is not used to pick a target.
	/// </summary>
	public virtual void RPC_elementalBound(Vector3 mPos, Vector3 tDir, int tID)
	{
		Wolf wolf = this;
		mChar.addTimeOut("elementalBound", 600f);
		wolf.onSupport();
		if (!elementalBoundRingEffect)
		{
			elementalBoundRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/elementalBound_ring", typeof(GameObject));
		}
		if ((bool)elementalBoundRingEffect)
		{
			mChar.createEffect(elementalBoundRingEffect, mTransform.position, Quaternion.identity);
		}
		else
		{
			Debug.LogError("Cannot find elementalBound_ring Effect");
		}
		if (mChar.isMine)
		{
			int num = Mathf.Clamp(CharacterData.getTypeLv("Monkey"), 0, 60);
			if (num > mChar.Lv)
			{
				num = Mathf.FloorToInt(0.5f * (float)(num + mChar.Lv));
			}
			if (num > 0)
			{
				// The layer mask is built by subtracting this object's own layer bit from 130816.
				int num2 = 130816 - (1 << this.gameObject.layer);
				UnityScript.Lang.Array array = Damage.FindAreaTarget(mTransform.position, 12f, 4f, num2);
				IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(array);
				while (enumerator.MoveNext())
				{
					object current = enumerator.Current;
					if (!(current is GameObject))
					{
						current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
					}
					GameObject gameObject = (GameObject)current;
					CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
					// The coerced GameObject is written back into the enumerator, as the
					// UnityScript runtime does for loop variables.
					UnityRuntimeServices.Update(enumerator, gameObject);
					if ((bool)characterControl)
					{
						// The status strength is a fifth of the level, rounded down. num 30 gives
						// 6, and num 1 to 4 gives 0.
						characterControl.RPC_AddStatus("elementalBound", 9, Mathf.FloorToInt((float)num * 0.2f), 0, mChar.ActorNr);
					}
				}
			}
			else
			{
				Debug.LogError("Support Skill Error");
			}
		}
	}

	public virtual IEnumerator RPC_divineChannel(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new Wolf.DivineChannelRoutine(this).GetEnumerator();
	}

	/// <summary>
	/// Self-buff: the wolf heals itself and gives itself the astralShift status. Unlike the other
	/// skills it does not call onSupport.
	/// </summary>
	public virtual void RPC_astralShift(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.addTimeOut("astralShift", 600f);
		if (!astralShiftRingEffect)
		{
			astralShiftRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/astralShift_ring", typeof(GameObject));
		}
		if ((bool)astralShiftRingEffect)
		{
			mChar.createEffect(astralShiftRingEffect, mTransform.position, Quaternion.identity);
		}
		else
		{
			Debug.LogError("Cannot find astralShift_ring Effect");
		}
		// A voice plays only when the pvoice preference is nonzero (default 1), and either for the
		// owner or, in game types above 4, for teammates whose team equals mOriginalLayer minus 7.
		if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
		{
			// Random.Range with int bounds never returns its upper bound, so this picks one of the
			// two clips with equal chance.
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				if (!astralShiftVoice1)
				{
					astralShiftVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/astralShift1", typeof(AudioClip));
				}
				if ((bool)astralShiftVoice1)
				{
					// The owner hears the voice at full volume and teammates at 0.75.
					this.audio.PlayOneShot(astralShiftVoice1, mChar.isMine ? 1f : 0.75f);
				}
				else
				{
					Debug.LogError("Cannot find astralShift1 voice");
				}
			}
			else
			{
				if (!sukAbmQoFZ)
				{
					sukAbmQoFZ = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/astralShift2", typeof(AudioClip));
				}
				if ((bool)sukAbmQoFZ)
				{
					this.audio.PlayOneShot(sukAbmQoFZ, mChar.isMine ? 1f : 0.75f);
				}
				else
				{
					Debug.LogError("Cannot find astralShift2 voice");
				}
			}
		}
		if (mChar.isMine)
		{
			int num = Mathf.Clamp(CharacterData.getTypeLv("Penguin"), 0, 60);
			if (num > mChar.Lv)
			{
				num = Mathf.FloorToInt(0.5f * (float)(num + mChar.Lv));
			}
			if (num > 0)
			{
				// The 3*num amount goes in the second amount slot, the one RPC_replenishment fills
				// from mmp. num 30 gives 90.
				mChar.RPC_AddHeal(180, 0, Mathf.FloorToInt((float)(num * 3)), 0, 0, 0, mChar.ActorNr);
				// addStatus is started as a coroutine on mChar with 12 and the level num.
				mChar.StartCoroutine_Auto(mChar.addStatus("astralShift", 9, 12, num, mChar.ActorNr));
			}
			else
			{
				Debug.LogError("Support Skill Error");
			}
		}
	}

	/// <summary>
	/// Gives the bloodCarnage status, with the level as its strength, to the actor tID. It uses the
	/// same effect, voice and level steps as astralShift.
	/// </summary>
	public virtual void RPC_bloodCarnage(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.addTimeOut("bloodCarnage", 600f);
		if (!bloodCarnageRingEffect)
		{
			bloodCarnageRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bloodCarnage_ring", typeof(GameObject));
		}
		if ((bool)bloodCarnageRingEffect)
		{
			mChar.createEffect(bloodCarnageRingEffect, mTransform.position, Quaternion.identity);
		}
		else
		{
			Debug.LogError("Cannot find bloodCarnage_ring Effect");
		}
		if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
		{
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				if (!bloodCarnageVoice1)
				{
					bloodCarnageVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/bloodCarnage1", typeof(AudioClip));
				}
				if ((bool)bloodCarnageVoice1)
				{
					this.audio.PlayOneShot(bloodCarnageVoice1, mChar.isMine ? 1f : 0.75f);
				}
				else
				{
					Debug.LogError("Cannot find bloodCarnage1 voice");
				}
			}
			else
			{
				if (!bloodCarnageVoice2)
				{
					bloodCarnageVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/bloodCarnage2", typeof(AudioClip));
				}
				if ((bool)bloodCarnageVoice2)
				{
					this.audio.PlayOneShot(bloodCarnageVoice2, mChar.isMine ? 1f : 0.75f);
				}
				else
				{
					Debug.LogError("Cannot find bloodCarnage2 voice");
				}
			}
		}
		if (mChar.isMine)
		{
			int num = Mathf.Clamp(CharacterData.getTypeLv("Bat"), 0, 60);
			if (num > mChar.Lv)
			{
				num = Mathf.FloorToInt(0.5f * (float)(num + mChar.Lv));
			}
			if (num > 0)
			{
				// tID is looked up directly here. If the lookup gives no GameObject, the status is
				// skipped without a log.
				object obj = PhotonClient.ActorNrList[tID];
				if (!(obj is GameObject))
				{
					obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
				}
				GameObject gameObject = (GameObject)obj;
				if ((bool)gameObject)
				{
					CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
					if ((bool)characterControl)
					{
						characterControl.RPC_AddStatus("bloodCarnage", 9, 12, num, mChar.ActorNr);
					}
				}
			}
			else
			{
				Debug.LogError("Support Skill Error");
			}
		}
	}

	/// <summary>
	/// Starts an emote for the owning client only. emotionArray[0] holds the emote name and
	/// emotionArray[2] an optional target GameObject.
	/// </summary>
	public virtual void doEmotion(UnityScript.Lang.Array emotionArray)
	{
		GameObject gameObject;
		Vector3 vector;
		Vector3 vector2;
		CharacterControl characterControl;
		object obj;
		int num;
		if (mChar.isMine)
		{
			obj = emotionArray[0];
			Vector3 vector3 = (Vector3)emotionArray[1];
			// The facing direction defaults to the wolf's current forward.
			vector2 = mTransform.forward;
			object obj2 = emotionArray[2];
			if (!(obj2 is GameObject))
			{
				obj2 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj2, typeof(GameObject));
			}
			gameObject = (GameObject)obj2;
			num = 0;
			if ((bool)gameObject)
			{
				characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
				if ((bool)characterControl)
				{
					// The target's actor number is sent with the emote. It stays 0 when there is
					// no target or the target has no CharacterControl.
					num = characterControl.ActorNr;
					if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(obj, "emo_sit") && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(obj, "emo_sleep"))
					{
						// For emotes other than sit and sleep, the wolf turns toward the target on
						// the flattened offset, so height differences do not tilt the direction.
						vector = Math.vFlat(gameObject.transform.position - mTransform.position);
						vector2 = vector.normalized;
					}
				}
			}
			// Emotes can only start from standby, run or an emote already playing. Any other
			// action state drops the request.
			if (mChar.actionState == "standby" || mChar.actionState == "run" || mChar.actionState == "emotion")
			{
				Wolf wolf = this;
				Wolf wolf2 = this;
				object obj3 = obj;
				if (!(obj is string))
				{
					obj3 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj3, typeof(string));
				}
				// The coroutine runs locally first. ActionEvent then sends the same name,
				// position, direction and target to the other clients.
				wolf.StartCoroutine_Auto(wolf2.RPC_emotion((string)obj3, mTransform.position, vector2, num));
				Wolf wolf3 = this;
				object obj4 = obj;
				if (!(obj is string))
				{
					obj4 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj4, typeof(string));
				}
				wolf3.ActionEvent((string)obj4, mTransform.position, vector2, num);
			}
		}
	}

	public virtual IEnumerator RPC_emotion(string eType, Vector3 mPos, Vector3 tDir, int tID)
	{
		return new Wolf.EmotionGenerator(eType, mPos, tDir, this).GetEnumerator();
	}

	/// <summary>
	/// Ends an emote by returning to standby. It has no effect if the character is not in the
	/// emotion state.
	/// </summary>
	public virtual void RPC_emotion0(Vector3 mPos, Vector3 tDir, int tID)
	{
		if (mChar.actionState == "emotion")
		{
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			// Remote copies have their next and old positions and direction set to where the
			// character stands now. This keeps their movement smoothing from pulling it elsewhere
			// after the emote.
			if (!mChar.isMine)
			{
				mChar.nPosition = mTransform.position;
				mChar.oPosition = mTransform.position;
				mChar.nDirection = mTransform.forward;
			}
		}
	}

	/// <summary>
	/// Turns an item name into the numeric code that RPC_useItem takes. For example, "f_bmb1" gives
	/// 91 and "f_akb1" gives 204.
	/// </summary>
	public virtual void useItem(string nItem)
	{
		int num = 0;
		string text = nItem;
		if (!(text == "f_fwk1"))
		{
			if (!(text == "f_fwk2"))
			{
				if (!(text == "f_fwk3"))
				{
					if (!(text == "f_fwk4"))
					{
						if (!(text == "f_fwk5"))
						{
							if (!(text == "f_fwk6"))
							{
								if (!(text == "f_fwk7"))
								{
									if (!(text == "f_bmb1"))
									{
										if (!(text == "f_bmb2"))
										{
											if (!(text == "f_bmb3"))
											{
												if (!(text == "f_bmb4"))
												{
													if (!(text == "f_bmb5"))
													{
														if (!(text == "f_bmb6"))
														{
															if (!(text == "f_wfg1"))
															{
																if (!(text == "f_wfg2"))
																{
																	if (!(text == "f_wfg3"))
																	{
																		if (!(text == "f_wfg4"))
																		{
																			if (!(text == "f_ebs1"))
																			{
																				if (!(text == "f_ebs2"))
																				{
																					if (!(text == "f_skl1"))
																					{
																						if (!(text == "f_skl2"))
																						{
																							if (!(text == "f_wtb1"))
																							{
																								if (!(text == "f_ppl1"))
																								{
																									if (!(text == "f_wdv1"))
																									{
																										if (!(text == "f_ahb1"))
																										{
																											if (!(text == "f_amb1"))
																											{
																												if (!(text == "f_asb1"))
																												{
																													if (text == "f_akb1")
																													{
																														num = 204;
																													}
																													else
																													{
																														// An unknown name is logged and leaves num at 0,
																														// which blocks both the local run and the network
																														// send below.
																														Debug.LogError((string)Boo.Lang.Runtime.RuntimeServices.op_Addition("Unknown used item command :", nItem));
																													}
																												}
																												else
																												{
																													num = 203;
																												}
																											}
																											else
																											{
																												num = 202;
																											}
																										}
																										else
																										{
																											num = 201;
																										}
																									}
																									else
																									{
																										num = 151;
																									}
																								}
																								else
																								{
																									num = 141;
																								}
																							}
																							else
																							{
																								num = 131;
																							}
																						}
																						else
																						{
																							num = 122;
																						}
																					}
																					else
																					{
																						num = 121;
																					}
																				}
																				else
																				{
																					num = 112;
																				}
																			}
																			else
																			{
																				num = 111;
																			}
																		}
																		else
																		{
																			num = 104;
																		}
																	}
																	else
																	{
																		num = 103;
																	}
																}
																else
																{
																	num = 102;
																}
															}
															else
															{
																num = 101;
															}
														}
														else
														{
															num = 96;
														}
													}
													else
													{
														num = 95;
													}
												}
												else
												{
													num = 94;
												}
											}
											else
											{
												num = 93;
											}
										}
										else
										{
											num = 92;
										}
									}
									else
									{
										num = 91;
									}
								}
								else
								{
									num = 87;
								}
							}
							else
							{
								num = 86;
							}
						}
						else
						{
							num = 85;
						}
					}
					else
					{
						num = 84;
					}
				}
				else
				{
					num = 83;
				}
			}
			else
			{
				num = 82;
			}
		}
		else
		{
			num = 81;
		}
		// Only the owner starts the item. The call is sent only once PhotonClient is initialized,
		// so the item still plays locally without a connection.
		if (mChar.isMine && num != 0)
		{
			StartCoroutine_Auto(this.RPC_useItem(mTransform.position, mTransform.forward, num));
			if (PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_useItem", mTransform.position, mTransform.forward, num);
			}
		}
	}

	public virtual IEnumerator RPC_useItem(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new Wolf.UseItemRoutine(mPos, tDir, tID, this).GetEnumerator();
	}

	/// <summary>
	/// Summons the mount that MountData maps nMount to. An ID of 0 stops the call.
	/// </summary>
	public virtual void useMount(string nMount)
	{
		int iD = MountData.getID(nMount);
		if (mChar.isMine && iD != 0)
		{
			// The expanded position is computed once and used for both the local coroutine and the
			// sent call, so every client starts the mount at the same point.
			Vector3 expandPos = Math.getExpandPos(base.transform.position, 1f, 1f);
			StartCoroutine_Auto(this.RPC_useMount(expandPos, base.transform.forward, iD));
			if (PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_useMount", expandPos, base.transform.forward, iD);
			}
		}
	}

	public virtual IEnumerator RPC_useMount(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new Wolf.MountGenerator(mPos, tDir, tID, this).GetEnumerator();
	}

	/// <summary>
	/// Uses a coin by its CoinData code, in the same order as useMount: run locally first, then
	/// send if PhotonClient is initialized. A code of 0 does nothing.
	/// </summary>
	public virtual void useCoin(string nCoin)
	{
		int code = CoinData.getCode(nCoin);
		if (mChar.isMine && code != 0)
		{
			StartCoroutine_Auto(this.RPC_useCoin(base.transform.position, base.transform.forward, code));
			if (PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_useCoin", base.transform.position, base.transform.forward, code);
			}
		}
	}

	public virtual IEnumerator RPC_useCoin(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new Wolf.CoinGenerator(mPos, tDir, tID, this).GetEnumerator();
	}

	/// <summary>
	/// Applies a repeating weapon effect. Each call adds Time.fixedDeltaTime to weaponTimer, so the
	/// timing assumes one call per physics step.
	/// </summary>
	public virtual void WeaponUpdate()
	{
		if (Game.mGameType > 4)
		{
			if (Game.mGameState != eGameState.Normal)
			{
				return;
			}
			if (mChar.hp > 0 && !(mChar.weapon == "none"))
			{
				string text = mChar.weapon;
				// The weapon's code number comes from its name through Stringf.getInteger. Only
				// codes 81 to 84 have an effect here.
				int integer = Stringf.getInteger(text);
				weaponTimer += Time.fixedDeltaTime;
				// The effect fires once weaponTimer is above 4 seconds and then resets it. Code 82
				// sends damage id 1582.
				if (integer >= 81 && integer < 85 && !(weaponTimer <= 4f))
				{
					weaponTimer = 0f;
					mChar.RPC_AddEffectDamage(1500 + integer, 39, 0, 0, Vector3.zero, mChar.ActorNr);
				}
			}
		}
	}

	/// <summary>
	/// Gives a periodic heal from two trinkets. Each one fires once trinketTimer is above 13
	/// seconds and then resets it.
	/// </summary>
	public virtual void TrinketUpdate()
	{
		if (Game.mGameType > 4)
		{
			if (Game.mGameState != eGameState.Normal)
			{
				return;
			}
			if (mChar.hp > 0 && !(mChar.trinket == "none"))
			{
				trinketTimer += Time.fixedDeltaTime;
				string text = mChar.trinket;
				// t_all68 puts 270 in the first heal slot, and t_all69 puts 70 in the second. Any
				// other trinket only lets the timer grow.
				if (!(text == "t_all68"))
				{
					if (text == "t_all69" && !(trinketTimer <= 13f))
					{
						mChar.RPC_AddHeal(1, 0, 70, 0, 0, 0, mChar.ActorNr);
						trinketTimer = 0f;
					}
				}
				else if (!(trinketTimer <= 13f))
				{
					mChar.RPC_AddHeal(1, 270, 0, 0, 0, 0, mChar.ActorNr);
					trinketTimer = 0f;
				}
			}
		}
	}

	/// <summary>
	/// The b_all66 boot puts 13 into the third heal slot once bootTimer is above 13 seconds, then
	/// resets the timer.
	/// </summary>
	public virtual void BootUpdate()
	{
		if (Game.mGameType > 4)
		{
			if (Game.mGameState != eGameState.Normal)
			{
				return;
			}
			if (mChar.hp > 0 && !(mChar.boot == "none"))
			{
				bootTimer += Time.fixedDeltaTime;
				string text = mChar.boot;
				if (text == "b_all66" && !(bootTimer <= 13f))
				{
					mChar.RPC_AddHeal(1, 0, 0, 13, 0, 0, mChar.ActorNr);
					bootTimer = 0f;
				}
			}
		}
	}
	// The coroutine classes named above, each running the method that holds its body.
	internal sealed class DivineChannelRoutine : Routine { public DivineChannelRoutine(Wolf self_) : base(self_.divineChannel()) {} }
	/// <summary>
	/// All three values passed to RPC_useItem go to bomb, so every item code in useItem's table,
	/// not only the f_bmb ones, runs through that one method.
	/// </summary>
	internal sealed class UseItemRoutine : Routine { public UseItemRoutine(Vector3 mPos, Vector3 tDir, int tID, Wolf self_) : base(self_.bomb(mPos, tDir, tID)) {} }
}
