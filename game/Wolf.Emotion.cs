#pragma warning disable 109

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;

public partial class Wolf : UnityEngine.MonoBehaviour
{
	internal sealed partial class EmotionGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal string emotionType;
		internal Vector3 position;
		internal Vector3 direction;
		internal Wolf self;

		public EmotionGenerator(string eType, Vector3 mPos, Vector3 tDir, Wolf self_)
		{
			this.emotionType = eType;
			this.position = mPos;
			this.direction = tDir;
			this.self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new EmotionEnumerator(emotionType, position, direction, self);
		}

		internal sealed partial class EmotionEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal AudioClip emotionVoice;
			internal string adye;
			internal string adyf;
			internal string adyg;
			internal string emotionType;
			internal Vector3 position;
			internal Vector3 direction;
			internal Wolf self;

			public EmotionEnumerator(string eType, Vector3 mPos, Vector3 tDir, Wolf self_)
			{
				this.emotionType = eType;
				this.position = mPos;
				this.direction = tDir;
				this.self = self_;
			}

			/// <summary>
			/// State 0 starts the emote, 2 and 3 poll for movement on the owning client, 4 ends a
			/// timed emote, and 1 is finished.
			/// </summary>
			public override bool MoveNext ()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
					case 3:
						return WatchForMovement();
					case 4:
						return EndTimedEmotion();
				}
				// Voice plays only if the "pvoice" preference is on (default 1), at least 2
				// seconds have passed since the character's last action, and the character is
				// local, the game code is 31, or the game type is above 4 and the local team
				// equals the original layer minus 7.
				if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Time.time > self.mChar.actionTime + 2f && (self.mChar.isMine || Game.mGameCode == 31 || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))) {
								emotionVoice = null;
								adye = emotionType;
								if (adye == "emo_chat") {
												// Range(1, 6) on ints excludes 6, so one of chat1 to
												// chat5 is picked.
												emotionVoice = ((AudioClip) (Resources.Load(RuntimeServices.op_Addition("GameAssets/Characters/Heroes/Wolf/Voices/chat", UnityEngine.Random.Range(1, 6)), typeof(AudioClip))));
								} else {
												// Strips the first four characters, so "emo_laugh"
												// loads "Voices/laugh"; assumes every command starts
												// with a four-character prefix, or Substring throws.
												emotionVoice = ((AudioClip) (Resources.Load(RuntimeServices.op_Addition("GameAssets/Characters/Heroes/Wolf/Voices/", emotionType.Substring(4, emotionType.Length - 4)), typeof(AudioClip))));
								}
								// A missing voice asset leaves the clip null and the emote
								// continues silently.
								if (emotionVoice != null) {
												self.audio.PlayOneShot(emotionVoice);
								}
				}

				// Snaps to the sent position and faces the flattened direction before the state
				// changes, so every client starts the emote from the same pose.
				self.transform.position = position;
				self.transform.LookAt(position + Math.vFlat(direction));
				self.mChar.actionState = "emotion";
				self.mChar.actionTime = Time.time;
				self.mChar.myCommand = emotionType;
				// Blocks the same command from firing again for 0.3 seconds.
				self.mChar.addTimeOut(emotionType, 0.3f);
				self.mChar.vMovement = self.transform.forward;
				self.mChar.moveSpeed = 0f;
				adyf = emotionType;
				// One-shot emotes end after 1.2 seconds in EndTimedEmotion; anything else falls
				// through to the looping set.
				if (adyf == "emo_hi" || adyf == "emo_wave") {
								self.PlayAnimation("wave", 0.2f);
				} else if (adyf == "emo_ty" || adyf == "emo_bow") {
								self.PlayAnimation("bow", 0.2f);
				} else if (adyf == "emo_laugh") {
								self.PlayAnimation("laugh", 0.2f);
				} else {
								// Unknown commands also take this path and keep the current
								// animation but still switch to loop mode.
								return PlayLoopingEmotion();
				}
				self.animation.wrapMode = WrapMode.Once;
				return Yield(4, new WaitForSeconds(1.2f));
			}

			private bool PlayLoopingEmotion ()
			{
				adyg = emotionType;
				if (adyg == "emo_sit") {
								self.PlayAnimation("sit", 0.2f);
				} else if (adyg == "emo_sleep") {
								self.PlayAnimation("sleep", 0.2f);
				} else if (adyg == "emo_cheer") {
								self.PlayAnimation("cheer", 0.2f);
				} else if (adyg == "emo_beg") {
								self.PlayAnimation("beg", 0.2f);
				} else if (adyg == "emo_cry") {
								self.PlayAnimation("cry", 0.2f);
				} else if (adyg == "emo_talk" || adyg == "emo_chat") {
								self.PlayAnimation("talk", 0.2f);
				} else if (adyg == "emo_pose") {
								// Outfit checks run in order and the first match wins; the "15"
								// set ignores the weapon, and the "46", "56" and "66" sets ignore
								// the armor.
								if (self.mChar.weapon == "w_wlf5" && self.mChar.armor == "a_wlf5" && self.mChar.accessory == "c_wlf5") {
									self.PlayAnimation("pose5", 0.2f);
								} else if (self.mChar.armor == "a_wlf15" && self.mChar.accessory == "c_wlf15") {
									self.PlayAnimation("pose15", 0.2f);
								} else if (self.mChar.weapon == "w_wlf25" && self.mChar.armor == "a_wlf25" && self.mChar.accessory == "c_wlf25") {
									self.PlayAnimation("pose25", 0.2f);
								} else if (self.mChar.weapon == "w_wlf35" && self.mChar.armor == "a_wlf35" && self.mChar.accessory == "c_wlf35") {
									self.PlayAnimation("pose35", 0.2f);
								} else if (self.mChar.weapon == "w_wlf45" && self.mChar.armor == "a_wlf45" && self.mChar.accessory == "c_wlf45") {
									self.PlayAnimation("pose45", 0.2f);
								} else if (self.mChar.weapon == "w_wlf58" && self.mChar.armor == "a_all58" && self.mChar.accessory == "c_all58") {
									self.PlayAnimation("pose58", 0.2f);
								} else if (self.mChar.weapon == "w_wlf65" && self.mChar.armor == "a_wlf65" && self.mChar.accessory == "c_wlf65") {
									self.PlayAnimation("pose65", 0.2f);
								} else if (self.mChar.weapon == "w_wlf46" && self.mChar.accessory == "c_all46") {
									self.PlayAnimation("pose46", 0.2f);
								} else if (self.mChar.weapon == "w_wlf56" && self.mChar.accessory == "c_all56") {
									// This outfit stops all animation rather than playing a pose.
									self.animation.Stop();
								} else if (self.mChar.weapon == "w_wlf66" && self.mChar.accessory == "c_all66") {
									self.PlayAnimation("pose66", 0.2f);
								} else {
									self.PlayAnimation("pose", 0.2f);
								}
				} else if (adyg == "emo_battle") {
								self.PlayAnimation("battle", 0.2f);
				} else if (adyg == "emo_dance") {
								self.PlayAnimation("dance", 0.2f);
				}
				self.animation.wrapMode = WrapMode.Loop;
				// Only the owning client watches input; remote copies stop here and keep looping
				// until a later command ends them.
				if (!self.mChar.isMine) {
					return false;
				}
				// Polls movement every 0.5 seconds at first, then every frame via state 3.
				return Yield(2, new WaitForSeconds(0.5f));
			}

			private bool WatchForMovement ()
			{
				// Stops watching once another command has replaced this emote, so a stale
				// coroutine never cancels a newer action.
				if (self.mChar.actionState != "emotion" || self.mChar.myCommand != emotionType) {
					return false;
				}
				// Inputs are summed, so opposite axes such as up plus left cancel to zero and do
				// not end the emote; typing in chat never ends it.
				if (!Chat.ChatActive && (Input.GetAxisRaw("Vertical") + Input.GetAxisRaw("Horizontal")) != 0f) {
					// Ends the emote locally, then sends the same call to the other clients with
					// the current position and facing.
					self.RPC_emotion0(self.transform.position, self.transform.forward, 0);
					self.ActionEvent("RPC_emotion0", self.transform.position, self.transform.forward, 0);
					return false;
				}
				return YieldDefault(3);
			}

			private bool EndTimedEmotion ()
			{
				// Resets to standby only if this emote is still the active command; otherwise a
				// newer action is left untouched.
				if ((self.mChar.actionState == "emotion") && (self.mChar.myCommand == emotionType)) {
					self.mChar.actionState = "standby";
					self.mChar.actionTime = Time.time;
					self.mChar.myCommand = "none";
					self.mChar.nPosition = self.transform.position;
					// Parks the enumerator in state 1 so any further MoveNext returns false at
					// once.
					YieldDefault(1);
				}
				return false;
			}
		}
	}

#if WOLF_REPEAT // generator half of RPC_useItem; its body is built from bomb in Wolf.ItemEffects.cs
	[Serializable]
	internal sealed partial class UseItemRoutine : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal Vector3 mPos;
		internal Vector3 tDir;
		internal int tID;
		internal Wolf self_;

		public UseItemRoutine(Vector3 mPos, Vector3 tDir, int tID, Wolf self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.tID = tID;
			this.self_ = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator ()
		{
			return new UseItemEnumerator(mPos, tDir, tID, self_);
		}

		[Serializable]
		internal sealed partial class UseItemEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal int adyp;
			internal UnityScript.Lang.Array adyq;
			internal CharacterControl adyr;
			internal int adys;
			internal GameObject adyt;
			internal GameObject adyu;
			internal IEnumerator adyv;
			internal GameObject adyw;
			internal GameObject adyx;
			internal IEnumerator adyy;
			internal GameObject adyz;
			internal GameObject adza;
			internal IEnumerator adzb;
			internal GameObject adzc;
			internal GameObject adzd;
			internal IEnumerator adze;
			internal GameObject adzf;
			internal int adzg;
			internal GameObject adzh;
			internal IEnumerator adzi;
			internal GameObject adzj;
			internal GameObject adzk;
			internal IEnumerator adzl;
			internal GameObject adzm;
			internal GameObject adzn;
			internal GameObject adzo;
			internal IEnumerator adzp;
			internal GameObject adzq;
			internal GameObject adzr;
			internal IEnumerator adzs;
			internal GameObject adzt;
			internal GameObject adzu;
			internal IEnumerator adzv;
			internal GameObject adzw;
			internal GameObject adzx;
			internal IEnumerator adzy;
			internal GameObject adzz;
			internal GameObject aeaa;
			internal IEnumerator aeab;
			internal GameObject aeac;
			internal GameObject aead;
			internal IEnumerator aeae;
			internal GameObject aeaf;
			internal float aeag;
			internal GameObject aeah;
			internal IEnumerator aeai;
			internal GameObject aeaj;
			internal float aeak;
			internal GameObject aeal;
			internal IEnumerator aeam;
			internal GameObject aean;
			internal float aeao;
			internal GameObject aeap;
			internal IEnumerator aeaq;
			internal GameObject aear;
			internal float aeas;
			internal GameObject aeat;
			internal IEnumerator aeau;
			internal GameObject aeav;
			internal GameObject aeaw;
			internal BoostEraser aeax;
			internal GameObject aeay;
			internal GameObject aeaz;
			internal GameObject aeba;
			internal WaterBall aebb;
			internal GameObject aebc;
			internal GameObject aebd;
			internal PaperPlane aebe;
			internal GameObject aebf;
			internal GameObject aebg;
			internal GameObject aebh;
			internal IEnumerator aebi;
			internal GameObject aebj;
			internal GameObject aebk;
			internal IEnumerator aebl;
			internal GameObject aebm;
			internal GameObject aebn;
			internal IEnumerator aebo;
			internal GameObject aebp;
			internal GameObject aebq;
			internal IEnumerator aebr;
			internal Vector3 aebs;
			internal Vector3 aebt;
			internal int aebu;
			internal Wolf aebv;

			/// <summary>
			/// Captures the spawn position, direction, id and owning Wolf for the area attack; the
			/// remaining fields hold its per-step state.
			/// </summary>
			public UseItemEnumerator(Vector3 mPos, Vector3 tDir, int tID, Wolf self_)
			{
				aebs = mPos;
				aebt = tDir;
				aebu = tID;
				aebv = self_;
			}
		}
	}
#endif
}
