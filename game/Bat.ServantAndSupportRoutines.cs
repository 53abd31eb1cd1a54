/*
 * Runs the timed parts of several Bat skills as resumable state machines. Each Generator stores a
 * skill's arguments and returns a fresh Enumerator. That Enumerator's MoveNext switches on _state,
 * does one step, and either returns Yield(n, wait) to pause and resume at case n, or ends with
 * YieldDefault(1) and false. BlackServant's channel and release routines share the Bat's mChar
 * action fields (actionState, myCommand) and stop as soon as another action replaces those values.
 * Visual effects mostly run wherever a routine runs, while damage, status and hit calls run only
 * where mChar.isMine is true. Effect and voice assets are loaded into Bat fields on first use and
 * reused afterwards.
 */
using System;

using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;

public partial class Bat : UnityEngine.MonoBehaviour
{
	internal sealed partial class NefariousWhipHitGenerator : GenericGenerator<WaitForSeconds>
	{
		internal sealed partial class NefariousWhipHitEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Case 0 shows the hit effect on the target and, on the owning client only, sets up
			/// the strike loop; case 2 performs one strike. Both fall into the shared tail, which
			/// yields another 0.5 s wait while strikeCount is below 8. Strikes therefore land at
			/// about 0.5, 1.0 … 4.0 s, eight in all, and the routine ends after the eighth.
			/// </summary>
			public override bool MoveNext()
			{
				int num = _state;
				checked
				{
					switch (num)
					{
					case 0:
					{
						// targetId is a key into PhotonClient.ActorNrList, and the entry is
						// coerced to GameObject if stored as another type. Unity's bool test also
						// treats a destroyed object as false, so a missing or dead target ends the
						// routine before any effect.
						object obj = PhotonClient.ActorNrList[targetId];
						if (!(obj is GameObject))
						{
							obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
						}
						target = (GameObject)obj;
						if (!target)
						{
							YieldDefault(1);
							return false;
						}
						targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
						if ((bool)targetControl)
						{
							// The hit effect prefab is loaded once and cached on the Bat; if
							// loading fails, an error is logged on each use and no effect is
							// created.
							if (!self.nefariousWhipHitEffect)
							{
								self.nefariousWhipHitEffect = (GameObject)(object)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/nefariousWhip_hit", typeof(GameObject));
							}
							if ((bool)self.nefariousWhipHitEffect)
							{
								targetControl.createEffect(self.nefariousWhipHitEffect, target.transform.position, self.myTransform.rotation);
							}
							else
							{
								Debug.LogError("Cannot find nefariousWhip_hit Effect");
							}
						}
						// Only the client that owns the Bat deals damage; other clients stop after
						// showing the effect.
						if (!self.mChar.isMine)
						{
							YieldDefault(1);
							return false;
						}
						// Breaking out with strikeCount 0 goes straight to the tail, which
						// schedules the first strike 0.5 s later rather than striking now.
						strikeCount = 0;
						break;
					}
					case 2:
						// Each strike follows the target's current position. If the target is
						// gone, strikePosition keeps the last known position, so later strikes land where the
						// target was last seen.
						if ((bool)target)
						{
							strikePosition = target.transform.position;
						}
						// Subtracts the bit of the caster's own layer from the fixed mask used for
						// the area search.
						layerMask = 130816 - (1 << self.gameObject.layer);
						targets = Damage.FindAreaTarget(strikePosition, 4f, 6f, layerMask);
						targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
						while (targetEnumerator.MoveNext())
						{
							object obj = targetEnumerator.Current;
							if (!(obj is GameObject))
							{
								obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
							}
							current = (GameObject)obj;
							currentChar = (CharacterControl)current.GetComponent(typeof(CharacterControl));
							UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, current);
							if ((bool)currentChar)
							{
								// Damage is half the caster's cha, truncated: cha 37 gives 18.
								// Every CharacterControl the area search returns is hit, not just
								// the original target.
								currentChar.RPC_AddEffectDamage(434, (int)(0.5f * (float)self.mChar.cha), 0, 0, 0.5f * Vector3.up, self.mChar.ActorNr);
							}
						}
						strikeCount++;
						break;
					default:
						return false;
					}
					if (strikeCount < 8)
					{
						return Yield(2, new WaitForSeconds(0.5f));
					}
					// Reached after the eighth strike; the sequence ends.
					YieldDefault(1);
					return false;
				}
			}

			/// <summary>
			/// These fields hold values that must survive between resumptions of MoveNext, since
			/// each call returns after one step.
			/// </summary>
			internal GameObject target;

			internal CharacterControl targetControl;

			internal int strikeCount;

			internal int layerMask;

			internal UnityScript.Lang.Array targets;

			internal GameObject current;

			internal CharacterControl currentChar;

			internal System.Collections.IEnumerator targetEnumerator;

			internal Vector3 strikePosition;

			internal int targetId;

			internal Bat self;

			/// <summary>
			/// Takes the actor number of the struck target and the Bat that cast the whip.
			/// </summary>
			public NefariousWhipHitEnumerator(int tID, Bat self_)
			{
				targetId = tID;
				self = self_;
			}
		}

		internal int targetId;

		internal Bat self;

		public NefariousWhipHitGenerator(int tID, Bat self_)
		{
			targetId = tID;
			self = self_;
		}

		/// <summary>
		/// Each call returns a new enumerator starting at state 0 with its own copy of targetId and
		/// the shared Bat reference, so each run of the strike sequence keeps separate progress.
		/// </summary>
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new NefariousWhipHitEnumerator(targetId, self);
		}
	}

	/// <summary>
	/// Stores the caster position, facing direction and target actor number for the channelling
	/// phase of blackServant.
	/// </summary>
	[Serializable]
	internal sealed class BlackServantGenerator : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 mPos;

		internal Vector3 tDir;

		internal int tID;

		internal Bat self_;

		public BlackServantGenerator(Vector3 mPos, Vector3 tDir, int tID, Bat self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.tID = tID;
			this.self_ = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new Bat.BlackServantGenerator.BlackServantEnumerator(mPos, tDir, tID, self_);
		}

		[Serializable]
		internal sealed class BlackServantEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Time.time at which the channel completes; set in state 4 and compared every frame
			/// afterwards.
			/// </summary>
			internal float castEndTime;

			internal GameObject targetObject;

			internal CharacterControl targetChar;

			internal Vector3 lookTarget;

			internal Vector3 mPos;

			internal Vector3 tDir;

			internal int tID;

			internal Bat self_;

			public BlackServantEnumerator(Vector3 mPos, Vector3 tDir, int tID, Bat self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.tID = tID;
				this.self_ = self_;
			}

			/// <summary>
			/// States 0, 2, 3 and 4 form a fixed wind-up of 0.2 + 0.5 + 0.3 s. State 4 then starts
			/// the channel and falls through to the per-frame loop at the bottom, which state 5
			/// re-enters on each later resumption. Every state after 0 returns false at once if
			/// actionState or myCommand no longer reads attack / blackServant; this is how another
			/// action cancels the skill.
			/// </summary>
			public override bool MoveNext()
			{
				int num = _state;
				checked
				{
					switch (num)
					{
					case 0:
						// Claims the action slots first, so later states can detect an
						// interruption by comparing against these values.
						self_.mChar.actionState = "attack";
						self_.mChar.actionTime = Time.time;
						self_.mChar.myCommand = "blackServant";
						// Cooldown is 180 passed through agiAdjust.
						self_.mChar.addTimeOut("blackServant", self_.mChar.agiAdjust(180f));
						// Snaps the caster to the sent position and faces it along tDir, so each
						// client starts the cast from the same pose.
						self_.myTransform.position = mPos;
						self_.myTransform.LookAt(mPos + Math.vFlat(tDir));
						self_.PlayAnimation("bigCast1", 0.2f);
						((UnityEngine.Component)self_).animation.wrapMode = WrapMode.Once;
						// moveSpeed 0 holds the caster still for the channel while vMovement
						// points along the new facing.
						self_.mChar.vMovement = self_.myTransform.forward;
						self_.mChar.moveSpeed = 0f;
						// The voice plays only when the pvoice preference is not 0 (default 1) and
						// either the Bat is owned here or the game type is above 4 and Game.mTeam
						// equals mOriginalLayer minus 7. The owner hears it at volume 1, others at
						// 0.75.
						if (PlayerPrefs.GetInt("pvoice", 1) != 0)
						{
							if (self_.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7))
							{
								if (!self_.bigCastVoice)
								{
									self_.bigCastVoice = (AudioClip)(object)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/bigCast", typeof(AudioClip));
								}
								if ((bool)self_.bigCastVoice)
								{
									((UnityEngine.Component)self_).audio.PlayOneShot(self_.bigCastVoice, (!self_.mChar.isMine) ? 0.75f : 1f);
								}
								else
								{
									Debug.LogError("Cannot find bigCast voice");
								}
							}
						}
						return Yield(2, new WaitForSeconds(0.2f));
					case 2:
						if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "blackServant")
						{
							return false;
						}
						// Any ring left from an earlier cast is destroyed before a new one is
						// created, so the Bat keeps a single ring reference.
						if ((bool)self_.castRingInstance)
						{
							UnityEngine.Object.Destroy(self_.castRingInstance);
						}
						// The ring is placed 0.1 behind the caster along its local z, with a fixed
						// Euler rotation.
						self_.castRingInstance = self_.mChar.createEffect(self_.castRing, self_.myTransform.position + self_.myTransform.TransformDirection(0f, 0f, -0.1f), Quaternion.Euler(270f, 90f, 0f));
						return Yield(3, new WaitForSeconds(0.5f));
					case 3:
						if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "blackServant")
						{
							return false;
						}
						if ((bool)self_.castRingInstance)
						{
							self_.castRingInstance.animation.Play("root");
							self_.castRingInstance.animation.wrapMode = WrapMode.Loop;
						}
						return Yield(4, new WaitForSeconds(0.3f));
					case 4:
						if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "blackServant")
						{
							return false;
						}
						self_.PlayAnimation("bigCast2", 0f);
						((UnityEngine.Component)self_).animation.wrapMode = WrapMode.Loop;
						// castRingInstance is used here without a null check, although state 3 does
						// check it.
						self_.castRingInstance.animation.Play("root");
						self_.castRingInstance.animation.wrapMode = WrapMode.Loop;
						if (!self_.bigCastRingEffect)
						{
							self_.bigCastRingEffect = (GameObject)(object)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
						}
						if ((bool)self_.bigCastRingEffect)
						{
							self_.mChar.createEffect(self_.bigCastRingEffect, self_.myTransform.position, self_.myTransform.rotation);
						}
						else
						{
							Debug.LogError("Cannot find Bigcast_ring effect");
						}
						// Channel length is 7 s passed through magAdjust. The cast bar is shown,
						// with the remaining seconds, only when this Bat is the local player.
						castEndTime = Time.time + self_.mChar.magAdjust(7f);
						if ((bool)Game.mPlayer && (UnityEngine.Object)((UnityEngine.Component)self_).gameObject == (UnityEngine.Object)Game.mPlayer)
						{
							self_.gameGui.DisplayCastBar(castEndTime - Time.time);
						}
						targetObject = null;
						targetChar = null;
						lookTarget = default(Vector3);
						// tID 0 means no target: targetObject stays null and the caster is not
						// turned during the channel.
						if (tID != 0)
						{
							object obj = PhotonClient.ActorNrList[tID];
							if (!(obj is GameObject))
							{
								obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
							}
							targetObject = (GameObject)obj;
						}
						if ((bool)targetObject)
						{
							targetChar = (CharacterControl)targetObject.GetComponent(typeof(CharacterControl));
						}
						break;
					case 5:
						break;
					default:
						return false;
					}
					// Per-frame loop: while the channel is active, the caster keeps turning toward
					// a live target other than itself, and the owner starts the cast once
					// Time.time reaches castEndTime. The loop stops only when actionState or
					// myCommand changes; BlackServantCastEnumerator's state 0 sets myCommand to
					// blackServant2, which makes this check fail.
					if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "blackServant")
					{
						if ((bool)targetObject && (UnityEngine.Object)targetObject != (UnityEngine.Object)((UnityEngine.Component)self_).gameObject)
						{
							// Aims at Math.vFlat of the target position raised to the caster's own
							// y.
							lookTarget = Math.vFlat(targetObject.transform.position) + Vector3.up * ((UnityEngine.Component)self_).transform.position.y;
							self_.myTransform.LookAt(lookTarget);
						}
						// Only the owner decides when the channel ends. Other clients learn of it
						// through the RPC_blackServant_cast action event, which is sent only when
						// PhotonClient is initialized.
						if (self_.mChar.isMine && !(Time.time < castEndTime))
						{
							// Starts the cast locally with the current position and facing, the
							// same values sent to other clients.
							self_.StartCoroutine_Auto(self_.RPC_blackServant_cast(self_.myTransform.position, self_.myTransform.forward, tID));
							if (PhotonClient.IsInitialized())
							{
								self_.ActionEvent("RPC_blackServant_cast", self_.myTransform.position, self_.myTransform.forward, tID);
							}
						}
						// Yields no WaitForSeconds, so Unity resumes the routine at state 5 on the
						// next frame instead of after a timed wait.
						return YieldDefault(5);
					}
					// The channel was cancelled or replaced, so the routine ends without casting.
					YieldDefault(1);
					return false;
				}
			}
		}
	}

	/// <summary>
	/// Stores the arguments for the release phase that follows a completed channel.
	/// </summary>
	[Serializable]
	internal sealed class BlackServantCastGenerator : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 mPos;

		internal Vector3 tDir;

		internal int tID;

		internal Bat self_;

		public BlackServantCastGenerator(Vector3 mPos, Vector3 tDir, int tID, Bat self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.tID = tID;
			this.self_ = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new Bat.BlackServantCastGenerator.BlackServantCastEnumerator(mPos, tDir, tID, self_);
		}

		[Serializable]
		internal sealed class BlackServantCastEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal GameObject hitObject;

			internal CharacterControl hitChar;

			internal string heroType;

			internal Vector3 mPos;

			internal Vector3 tDir;

			internal int tID;

			internal Bat self_;

			public BlackServantCastEnumerator(Vector3 mPos, Vector3 tDir, int tID, Bat self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.tID = tID;
				this.self_ = self_;
			}

			/// <summary>
			/// Runs only if this client still has the channel active. It then switches myCommand to
			/// blackServant2 and plays the release over 0.5 + 0.4 + 0.4 s, rechecking blackServant2
			/// after each wait, and finally returns the caster to standby.
			/// </summary>
			public override bool MoveNext()
			{
				int num = _state;
				checked
				{
					switch (num)
					{
					case 0:
						// If the channel was already interrupted on this client, the release is
						// dropped without any effect.
						if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "blackServant")
						{
							return false;
						}
						self_.mChar.actionState = "attack";
						self_.mChar.actionTime = Time.time;
						self_.mChar.myCommand = "blackServant2";
						self_.PlayAnimation("bigCast3", 0.2f);
						((UnityEngine.Component)self_).animation.wrapMode = WrapMode.Once;
						// Position and facing are reset from the sender's values before the
						// release animation.
						self_.myTransform.position = mPos;
						self_.myTransform.LookAt(mPos + Math.vFlat(tDir));
						if (PlayerPrefs.GetInt("pvoice", 1) != 0)
						{
							if (self_.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7))
							{
								if (!self_.blackServantVoice)
								{
									self_.blackServantVoice = (AudioClip)(object)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/blackServant", typeof(AudioClip));
								}
								if ((bool)self_.blackServantVoice)
								{
									((UnityEngine.Component)self_).audio.PlayOneShot(self_.blackServantVoice, (!self_.mChar.isMine) ? 0.75f : 1f);
								}
								else
								{
									Debug.LogError("Cannot find blackServant voice");
								}
							}
						}
						return Yield(2, new WaitForSeconds(0.5f));
					case 2:
						if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "blackServant2")
						{
							return false;
						}
						// castEffect is spawned 1.8 up and 1 forward of the caster in its local
						// space.
						UnityEngine.Object.Instantiate(self_.castEffect, self_.myTransform.position + self_.myTransform.TransformDirection(0f, 1.8f, 1f), self_.myTransform.rotation);
						{
							// The target is looked up by actor number. If it does not resolve to a
							// live GameObject, only an error is logged, and the routine still
							// waits and returns to standby.
							object obj = PhotonClient.ActorNrList[tID];
							if (!(obj is GameObject))
							{
								obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
							}
							hitObject = (GameObject)obj;
						}
						if ((bool)hitObject)
						{
							hitChar = (CharacterControl)hitObject.GetComponent(typeof(CharacterControl));
							if ((bool)hitChar)
							{
								if (!self_.blackServantRingEffect)
								{
									self_.blackServantRingEffect = (GameObject)(object)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/blackServant_ring", typeof(GameObject));
								}
								if ((bool)self_.blackServantRingEffect)
								{
									hitChar.createEffect(self_.blackServantRingEffect, hitObject.transform.position, hitObject.transform.rotation);
								}
								else
								{
									Debug.LogError("Cannot find blackServant_ring effect");
								}
								// The target's Type picks which Shadow*_AI component to attach.
								// Each is added only when not already present, so repeated casts
								// on one target do not add a second copy; an unrecognised type
								// only logs an error.
								heroType = hitChar.Type;
								if (heroType == "Wolf")
								{
									if ((UnityEngine.Object)(ShadowWolf_AI)(object)hitObject.GetComponent(typeof(ShadowWolf_AI)) == (UnityEngine.Object)null)
									{
										hitObject.AddComponent(typeof(ShadowWolf_AI));
									}
								}
								else if (heroType == "Bison")
								{
									if ((UnityEngine.Object)(ShadowBison_AI)(object)hitObject.GetComponent(typeof(ShadowBison_AI)) == (UnityEngine.Object)null)
									{
										hitObject.AddComponent(typeof(ShadowBison_AI));
									}
								}
								else if (heroType == "Panda")
								{
									if ((UnityEngine.Object)(ShadowPanda_AI)(object)hitObject.GetComponent(typeof(ShadowPanda_AI)) == (UnityEngine.Object)null)
									{
										hitObject.AddComponent(typeof(ShadowPanda_AI));
									}
								}
								else if (heroType == "Whale")
								{
									if ((UnityEngine.Object)(ShadowWhale_AI)(object)hitObject.GetComponent(typeof(ShadowWhale_AI)) == (UnityEngine.Object)null)
									{
										hitObject.AddComponent(typeof(ShadowWhale_AI));
									}
								}
								else if (heroType == "Cat")
								{
									if ((UnityEngine.Object)(ShadowCat_AI)(object)hitObject.GetComponent(typeof(ShadowCat_AI)) == (UnityEngine.Object)null)
									{
										hitObject.AddComponent(typeof(ShadowCat_AI));
									}
								}
								else if (heroType == "Chameleon")
								{
									if ((UnityEngine.Object)(ShadowChameleon_AI)(object)hitObject.GetComponent(typeof(ShadowChameleon_AI)) == (UnityEngine.Object)null)
									{
										hitObject.AddComponent(typeof(ShadowChameleon_AI));
									}
								}
								else if (heroType == "Rabbit")
								{
									if ((UnityEngine.Object)(ShadowRabbit_AI)(object)hitObject.GetComponent(typeof(ShadowRabbit_AI)) == (UnityEngine.Object)null)
									{
										hitObject.AddComponent(typeof(ShadowRabbit_AI));
									}
								}
								else if (heroType == "Mole")
								{
									if ((UnityEngine.Object)(ShadowMole_AI)(object)hitObject.GetComponent(typeof(ShadowMole_AI)) == (UnityEngine.Object)null)
									{
										hitObject.AddComponent(typeof(ShadowMole_AI));
									}
								}
								else if (heroType == "Monkey")
								{
									if ((UnityEngine.Object)(ShadowMonkey_AI)(object)hitObject.GetComponent(typeof(ShadowMonkey_AI)) == (UnityEngine.Object)null)
									{
										hitObject.AddComponent(typeof(ShadowMonkey_AI));
									}
								}
								else if (heroType == "Penguin")
								{
									if ((UnityEngine.Object)(ShadowPenguin_AI)(object)hitObject.GetComponent(typeof(ShadowPenguin_AI)) == (UnityEngine.Object)null)
									{
										hitObject.AddComponent(typeof(ShadowPenguin_AI));
									}
								}
								else if (heroType == "Sheep")
								{
									if ((UnityEngine.Object)(ShadowSheep_AI)(object)hitObject.GetComponent(typeof(ShadowSheep_AI)) == (UnityEngine.Object)null)
									{
										hitObject.AddComponent(typeof(ShadowSheep_AI));
									}
								}
								else if (heroType == "Bat")
								{
									if ((UnityEngine.Object)(ShadowBat_AI)(object)hitObject.GetComponent(typeof(ShadowBat_AI)) == (UnityEngine.Object)null)
									{
										hitObject.AddComponent(typeof(ShadowBat_AI));
									}
								}
								else
								{
									Debug.LogError("Unknown blackServant's hero type");
								}
							}
							else
							{
								Debug.LogError("Cannot find blackServant's hitChar");
							}
							// SendMessage delivers AddAISummoner, with the caster's GameObject, to
							// every script on the target, whichever hero branch ran above.
							hitObject.SendMessage("AddAISummoner", (object)((UnityEngine.Component)self_).gameObject);
							if (self_.mChar.isMine)
							{
								// Only the owner applies the blackServant status; its strength
								// comes from Damage.getDebuff with base 90 and the caster's and
								// target's cha.
								hitChar.RPC_AddStatus("blackServant", 5, Damage.getDebuff(90f, self_.mChar.cha, hitChar.cha), 0, self_.mChar.ActorNr);
							}
						}
						else
						{
							Debug.LogError("Cannot find blackServant's hitObject");
						}
						return Yield(3, new WaitForSeconds(0.4f));
					case 3:
						if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "blackServant2")
						{
							return false;
						}
						// Keeps the caster rooted during the last part of the release.
						self_.mChar.moveSpeed = 0f;
						Debug.Log("blackServant");
						return Yield(4, new WaitForSeconds(0.4f));
					case 4:
						if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "blackServant2")
						{
							return false;
						}
						// Clears the action slots and records the current position in nPosition;
						// the whole release takes about 1.3 s.
						self_.mChar.actionState = "standby";
						self_.mChar.actionTime = Time.time;
						self_.mChar.myCommand = "none";
						self_.mChar.nPosition = self_.myTransform.position;
						YieldDefault(1);
						return false;
					default:
						return false;
					}
				}
			}
		}
	}

	/// <summary>
	/// Runs a support skill that draws on the Wolf type's level and voices, keeping only the Bat as
	/// state.
	/// </summary>
	[Serializable]
	internal sealed class ObsidianFangGenerator : GenericGenerator<WaitForSeconds>
	{
		internal Bat self_;

		public ObsidianFangGenerator(Bat self_)
		{
			this.self_ = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new Bat.ObsidianFangGenerator.ObsidianFangEnumerator(self_);
		}

		[Serializable]
		internal sealed class ObsidianFangEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal int supportLv;

			internal CameraEffect cameraEffect;

			internal int layerMask;

			internal UnityScript.Lang.Array targets;

			internal int hitCount;

			internal GameObject target;

			internal Vector3 hitPos;

			internal Vector3 hitDir;

			internal System.Collections.IEnumerator targetEnumerator;

			internal Bat self_;

			public ObsidianFangEnumerator(Bat self_)
			{
				this.self_ = self_;
			}

			/// <summary>
			/// State 0 sets a 600 cooldown, plays a voice and, on the owner, finds the targets in
			/// the area. Each later resumption at state 2 continues the same target enumerator,
			/// tries one target, then pauses 0.2 s.
			/// </summary>
			public override bool MoveNext()
			{
				int num = _state;
				checked
				{
					switch (num)
					{
					case 0:
						self_.mChar.addTimeOut("obsidianFang", 600f);
						if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self_.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7)))
						{
							// Range(0, 2) on ints excludes 2, so each of the two voices is picked
							// with even odds.
							if (UnityEngine.Random.Range(0, 2) == 0)
							{
								if (!self_.obsidianFangVoice1)
								{
									self_.obsidianFangVoice1 = (AudioClip)(object)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/obsidianFang1", typeof(AudioClip));
								}
								if ((bool)self_.obsidianFangVoice1)
								{
									((UnityEngine.Component)self_).audio.PlayOneShot(self_.obsidianFangVoice1, (!self_.mChar.isMine) ? 0.75f : 1f);
								}
								else
								{
									Debug.LogError("Cannot find obsidianFang1 voice");
								}
							}
							else
							{
								if (!self_.obsidianFangVoice2)
								{
									self_.obsidianFangVoice2 = (AudioClip)(object)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/obsidianFang2", typeof(AudioClip));
								}
								if ((bool)self_.obsidianFangVoice2)
								{
									((UnityEngine.Component)self_).audio.PlayOneShot(self_.obsidianFangVoice2, (!self_.mChar.isMine) ? 0.75f : 1f);
								}
								else
								{
									Debug.LogError("Cannot find obsidianFang2 voice");
								}
							}
						}
						// Non-owners only hear the voice; the hit effects reach them as
						// RPC_obsidianFang_hit events.
						if (!self_.mChar.isMine)
						{
							YieldDefault(1);
							return false;
						}
						// Support level is the Wolf type level clamped to 0..60; if it exceeds the
						// caster's Lv it is averaged down. Wolf 50 with Lv 20 gives floor(35.0) =
						// 35, while Wolf 10 with Lv 15 stays 10.
						supportLv = Mathf.Clamp(CharacterData.getTypeLv("Wolf"), 0, 60);
						if (supportLv > self_.mChar.Lv)
						{
							supportLv = Mathf.FloorToInt(0.5f * (float)(supportLv + self_.mChar.Lv));
						}
						// A support level of 0 logs an error and ends the skill without hitting
						// anything.
						if (supportLv > 0)
						{
							cameraEffect = (CameraEffect)((UnityEngine.Component)Camera.main).gameObject.GetComponent(typeof(CameraEffect));
							layerMask = 130816 - (1 << self_.gameObject.layer);
							// Searches around the caster with the arguments 24 and 4, using the
							// mask without the caster's own layer bit.
							targets = Damage.FindAreaTarget(self_.myTransform.position, 24f, 4f, layerMask);
							hitCount = 0;
							targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
							break;
						}
						Debug.LogError("Support Skill Error");
						YieldDefault(1);
						return false;
					case 2:
						break;
					default:
						return false;
					}
					// The enumerator lives in a field, so after each 0.2 s wait the loop resumes
					// with the next target.
					while (targetEnumerator.MoveNext())
					{
						object obj = targetEnumerator.Current;
						if (!(obj is GameObject))
						{
							obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
						}
						target = (GameObject)obj;
						// hitCount counts attempts, not successful hits: it rises even when hit
						// returns 0, so at most six targets are tried. Once it reaches 6, the
						// remaining targets are passed over and the routine ends.
						if (hitCount < 6)
						{
							// Damage grows with each attempt: (int)(0.5 * supportLv * (5 +
							// hitCount)). With supportLv 35 the first attempt deals 87 and the
							// sixth deals 175.
							if (self_.mChar.hit(171, target, (int)(0.5f * (float)supportLv * (float)(5 + hitCount)), 0, 0, Vector3.zero) != 0)
							{
								hitPos = default(Vector3);
								// The effect point is the collider's bounds center, or one unit
								// above the transform when the target has no collider.
								if ((bool)target.collider)
								{
									hitPos = target.collider.bounds.center;
									UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
								}
								else
								{
									hitPos = target.transform.position + Vector3.up;
									UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
								}
								hitDir = UnityEngine.Random.insideUnitSphere;
								// The hit effect runs locally and is sent to other clients with
								// the same position and random direction.
								self_.RPC_obsidianFang_hit(hitPos, hitDir, 0);
								self_.ActionEvent("RPC_obsidianFang_hit", hitPos, hitDir, 0);
								// The white flash applies only when this Bat is the local player.
								if ((bool)cameraEffect && (UnityEngine.Object)((UnityEngine.Component)self_).gameObject == (UnityEngine.Object)Game.mPlayer)
								{
									cameraEffect.AddColorRamp("whiteRamp", "zoomMask", 1f, new Vector4(0.07f, 0f, 0.03f, 0f));
								}
							}
							hitCount++;
							return Yield(2, new WaitForSeconds(0.2f));
						}
					}
					YieldDefault(1);
					return false;
				}
			}
		}
	}

	/// <summary>
	/// Runs a support skill that draws on the Cat type's level, voices and hit effect against one
	/// target actor.
	/// </summary>
	[Serializable]
	internal sealed class AssassinateGenerator : GenericGenerator<WaitForSeconds>
	{
		internal int tID;

		internal Bat self_;

		public AssassinateGenerator(int tID, Bat self_)
		{
			this.tID = tID;
			this.self_ = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new Bat.AssassinateGenerator.AssassinateEnumerator(tID, self_);
		}

		[Serializable]
		internal sealed class AssassinateEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal GameObject targetObject;

			internal CameraEffect cameraEffect;

			internal int supportLv;

			internal float damageScale;

			internal CharacterControl targetChar;

			internal int tID;

			internal Bat self_;

			public AssassinateEnumerator(int tID, Bat self_)
			{
				this.tID = tID;
				this.self_ = self_;
			}

			/// <summary>
			/// State 0 sets a 600 cooldown, plays a voice, resolves the target and waits 0.2 s.
			/// State 2 shows the hit and, on the owner, deals damage scaled by distance. With tID 0
			/// the routine ends right after the voice.
			/// </summary>
			public override bool MoveNext()
			{
				int num = _state;
				checked
				{
					switch (num)
					{
					case 0:
						self_.mChar.addTimeOut("assassinate", 600f);
						if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self_.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7)))
						{
							if (UnityEngine.Random.Range(0, 2) == 0)
							{
								if (!self_.assassinateVoice1)
								{
									self_.assassinateVoice1 = (AudioClip)(object)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/assassinate1", typeof(AudioClip));
								}
								if ((bool)self_.assassinateVoice1)
								{
									((UnityEngine.Component)self_).audio.PlayOneShot(self_.assassinateVoice1, (!self_.mChar.isMine) ? 0.75f : 1f);
								}
								else
								{
									Debug.LogError("Cannot find assassinate1 voice");
								}
							}
							else
							{
								if (!self_.assassinateVoice2)
								{
									self_.assassinateVoice2 = (AudioClip)(object)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/assassinate2", typeof(AudioClip));
								}
								if ((bool)self_.assassinateVoice2)
								{
									((UnityEngine.Component)self_).audio.PlayOneShot(self_.assassinateVoice2, (!self_.mChar.isMine) ? 0.75f : 1f);
								}
								else
								{
									Debug.LogError("Cannot find assassinate2 voice");
								}
							}
						}
						if (tID != 0)
						{
							object obj = PhotonClient.ActorNrList[tID];
							if (!(obj is GameObject))
							{
								obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
							}
							targetObject = (GameObject)obj;
							// The red screen tint is shown when either the caster or the target is
							// the local player.
							if ((bool)targetObject && ((UnityEngine.Object)((UnityEngine.Component)self_).gameObject == (UnityEngine.Object)Game.mPlayer || (UnityEngine.Object)targetObject == (UnityEngine.Object)Game.mPlayer))
							{
								cameraEffect = (CameraEffect)((UnityEngine.Component)Camera.main).gameObject.GetComponent(typeof(CameraEffect));
								cameraEffect.AddColorRamp("redRamp", "none", 1f, new Vector4(0.1f, 0.1f, 0f, 0f));
							}
							return Yield(2, new WaitForSeconds(0.2f));
						}
						YieldDefault(1);
						return false;
					case 2:
						if ((bool)targetObject)
						{
							if (!self_.assassinateHitEffect)
							{
								self_.assassinateHitEffect = (GameObject)(object)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/assassinate_hit", typeof(GameObject));
							}
							if ((bool)self_.assassinateHitEffect)
							{
								UnityEngine.Object.Instantiate(self_.assassinateHitEffect, targetObject.collider.bounds.center, Quaternion.identity);
							}
							else
							{
								Debug.LogError("Cannot find assassinate_hit Effect");
							}
						}
						// Damage is dealt only by the owner, and only while the caster's hp is
						// still above 0 after the wait.
						if (self_.mChar.isMine && self_.mChar.hp > 0)
						{
							// Same support-level rule as obsidianFang, using the Cat type level:
							// clamp to 0..60, then average with Lv when higher.
							supportLv = Mathf.Clamp(CharacterData.getTypeLv("Cat"), 0, 60);
							if (supportLv > self_.mChar.Lv)
							{
								supportLv = Mathf.FloorToInt(0.5f * (float)(supportLv + self_.mChar.Lv));
							}
							if (supportLv > 0 && (bool)targetObject)
							{
								// damageScale falls off with distance as 40 minus distance,
								// clamped to 10..40. At distance 15 it is 25; at 35 it would be 5
								// and is raised to 10; at 0 it is 40.
								damageScale = Mathf.Clamp(40f - (targetObject.transform.position - self_.myTransform.position).magnitude, 10f, 40f);
								targetChar = (CharacterControl)targetObject.GetComponent(typeof(CharacterControl));
								if ((bool)targetChar)
								{
									// Damage is 0.5 * supportLv * damageScale, capped at half the
									// target's mhp. supportLv 40 and scale 25 give 500, but a
									// target with mhp 800 takes at most 400.
									self_.mChar.hit(175, targetObject, (int)Mathf.Min(0.5f * (float)supportLv * damageScale, 0.5f * (float)targetChar.mhp), 0, 0, Vector3.zero);
								}
							}
							else
							{
								// Also reached when the target is gone, not only when the support
								// level is 0.
								Debug.LogError("Support Skill Error");
							}
						}
						YieldDefault(1);
						return false;
					default:
						return false;
					}
				}
			}
		}
	}

	[Serializable]
	internal sealed partial class MineWalkerGenerator : GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// Only the Bat is stored; each GetEnumerator call starts a new MineWalkerEnumerator from
		/// it.
		/// </summary>
		internal Bat self_;

		public MineWalkerGenerator(Bat self_)
		{
			this.self_ = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new Bat.MineWalkerGenerator.MineWalkerEnumerator(self_);
		}
	}
}
