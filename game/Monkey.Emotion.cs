using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

public partial class Monkey : MonoBehaviour
{
    internal sealed partial class EmotionGenerator : GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class EmotionEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// Resumes the emote coroutine by state: 2 and 3 poll a looping emote, 4 ends a
            /// one-shot emote, 1 is finished; any other state runs the start of the emote below.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                    case 3:
                        // Stops polling once another action or another emote has replaced this
                        // one, so a stale loop never resets a newer state.
                        if (self.characterControl.actionState != "emotion" || self.characterControl.myCommand != emotionType)
                        {
                            return false;
                        }
                        // Any non-zero movement input ends the loop, unless chat has focus, so
                        // typing never cancels the emote. Opposite keys that sum to zero, such as
                        // up plus left, do not end it.
                        if (!Chat.ChatActive && Input.GetAxisRaw("Vertical") + Input.GetAxisRaw("Horizontal") != 0f)
                        {
                            // Applies the cancel locally, then sends the same call with the same
                            // arguments as an action event, so the other clients leave the emote
                            // too.
                            self.RPC_emotion0(self.myTransform.position, self.myTransform.forward, 0);
                            self.ActionEvent("RPC_emotion0", self.myTransform.position, self.myTransform.forward, 0);
                            return false;
                        }
                        // Checks again each frame; state 3 only re-enters this same check.
                        return YieldDefault(3);
                    case 4:
                        // Returns to standby only if this emote is still the active one; a newer
                        // action or emote stays as it is.
                        if (self.characterControl.actionState == "emotion" && self.characterControl.myCommand == emotionType)
                        {
                            self.characterControl.actionState = "standby";
                            self.characterControl.actionTime = Time.time;
                            self.characterControl.myCommand = "none";
                            // Records the current position as the network position, so standby
                            // starts from where the emote ended.
                            self.characterControl.nPosition = self.myTransform.position;
                            // Marks the routine as finished before leaving.
                            YieldDefault(1);
                        }
                        return false;
                }

                // The voice plays only if the "pvoice" preference is on (it defaults to on), at
                // least 2 seconds have passed since the last action, and the character is local,
                // the game code is 31, or, in game types above 4, it is on the local team. The
                // team number is the original layer minus 7, so layer 8 gives team 1.
                if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Time.time > self.characterControl.actionTime + 2f && (self.characterControl.isMine || Game.mGameCode == 31 || (Game.mGameType > 4 && Game.mTeam == self.characterControl.mOriginalLayer - 7)))
                {
                    xfo = emotionType;
                    if (xfo == "emo_hi" || xfo == "emo_wave")
                    {
                        // Loads the clip on first use and caches it on the character for later
                        // greetings.
                        if (!self.hiVoice)
                            self.hiVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/hi", typeof(AudioClip));
                        // A remote character's greeting plays at 0.75 volume, the local one at 1.
                        if ((bool)self.hiVoice)
                            self.audio.PlayOneShot(self.hiVoice, (!self.characterControl.isMine) ? 0.75f : 1f);
                        else
                            Debug.LogError("Cannot find hi voice");
                    }
                }
                // This state must be set before the animation starts: the resumed states compare
                // actionState and myCommand to tell whether this emote is still active.
                self.characterControl.actionState = "emotion";
                self.characterControl.actionTime = Time.time;
                self.characterControl.myCommand = emotionType;
                self.characterControl.addTimeOut(emotionType, 0.3f);
                // Snaps to the sent position and faces the sent direction, flattened by
                // Math.vFlat, so all clients show the same pose.
                self.myTransform.position = position;
                self.myTransform.LookAt(position + Math.vFlat(direction));
                self.characterControl.vMovement = self.myTransform.forward;
                // Zero speed with forward as vMovement keeps the character still while it still
                // faces forward.
                self.characterControl.moveSpeed = 0f;
                xfp = emotionType;
                // Wave, bow and laugh are one-shot emotes and skip the looping branch below.
                if (xfp == "emo_hi" || xfp == "emo_wave")
                {
                    self.PlayAnimation("wave", 0.2f);
                }
                else if (xfp == "emo_ty" || xfp == "emo_bow")
                {
                    self.PlayAnimation("bow", 0.2f);
                }
                else if (xfp == "emo_laugh")
                {
                    self.PlayAnimation("laugh", 0.2f);
                }
                else
                {
                    xfq = emotionType;
                    if (xfq == "emo_sit")
                    {
                        self.PlayAnimation("sit", 0.2f);
                    }
                    else if (xfq == "emo_sleep")
                    {
                        self.PlayAnimation("sleep", 0.2f);
                    }
                    else if (xfq == "emo_cheer")
                    {
                        self.PlayAnimation("cheer", 0.2f);
                    }
                    else if (xfq == "emo_beg")
                    {
                        self.PlayAnimation("beg", 0.2f);
                    }
                    else if (xfq == "emo_cry")
                    {
                        self.PlayAnimation("cry", 0.2f);
                    }
                    else if (xfq == "emo_talk" || xfq == "emo_chat")
                    {
                        self.PlayAnimation("talk", 0.2f);
                    }
                    else if (xfq == "emo_pose")
                    {
                        // The pose depends on the worn set. Most sets need weapon, armor and
                        // accessory together. Set 15 checks only armor and accessory. Sets 46, 56
                        // and 66 check only weapon and accessory. The order matters, because the
                        // first match wins.
                        if (self.characterControl.weapon == "w_mnk5" && self.characterControl.armor == "a_mnk5" && self.characterControl.accessory == "c_mnk5")
                        {
                            self.PlayAnimation("pose5", 0.2f);
                        }
                        else if (self.characterControl.armor == "a_mnk15" && self.characterControl.accessory == "c_mnk15")
                        {
                            self.PlayAnimation("pose15", 0.2f);
                        }
                        else if (self.characterControl.weapon == "w_mnk25" && self.characterControl.armor == "a_mnk25" && self.characterControl.accessory == "c_mnk25")
                        {
                            self.PlayAnimation("pose25", 0.2f);
                        }
                        else if (self.characterControl.weapon == "w_mnk35" && self.characterControl.armor == "a_mnk35" && self.characterControl.accessory == "c_mnk35")
                        {
                            self.PlayAnimation("pose35", 0.2f);
                        }
                        else if (self.characterControl.weapon == "w_mnk45" && self.characterControl.armor == "a_mnk45" && self.characterControl.accessory == "c_mnk45")
                        {
                            self.PlayAnimation("pose45", 0.2f);
                        }
                        else if (self.characterControl.weapon == "w_mnk58" && self.characterControl.armor == "a_all58" && self.characterControl.accessory == "c_all58")
                        {
                            self.PlayAnimation("pose58", 0.2f);
                        }
                        else if (self.characterControl.weapon == "w_mnk65" && self.characterControl.armor == "a_mnk65" && self.characterControl.accessory == "c_mnk65")
                        {
                            self.PlayAnimation("pose65", 0.2f);
                        }
                        else if (self.characterControl.weapon == "w_mnk46" && self.characterControl.accessory == "c_all46")
                        {
                            self.PlayAnimation("pose46", 0.2f);
                        }
                        else if (self.characterControl.weapon == "w_mnk56" && self.characterControl.accessory == "c_all56")
                        {
                            // For this set the pose emote stops all animation and plays no clip.
                            self.animation.Stop();
                        }
                        else if (self.characterControl.weapon == "w_mnk66" && self.characterControl.accessory == "c_all66")
                        {
                            self.PlayAnimation("pose66", 0.2f);
                        }
                        else
                        {
                            // Any other outfit uses the plain pose.
                            self.PlayAnimation("pose", 0.2f);
                        }
                    }
                    else if (xfq == "emo_battle")
                    {
                        self.PlayAnimation("battle", 0.2f);
                    }
                    else if (xfq == "emo_dance")
                    {
                        self.PlayAnimation("dance", 0.2f);
                    }
                    // Every emote in this branch loops, including an unknown emote name that plays
                    // no clip.
                    self.animation.wrapMode = WrapMode.Loop;
                    // A remote copy does not poll input; it ends only when the owner's cancel call
                    // arrives.
                    if (!self.characterControl.isMine)
                    {
                        return false;
                    }
                    // Waits half a second before the first input check, so the key press that
                    // started the emote does not cancel it at once.
                    return Yield(2, new WaitForSeconds(0.5f));
                }
                // One-shot emotes play once and return to standby after 1.2 seconds.
                self.animation.wrapMode = WrapMode.Once;
                return Yield(4, new WaitForSeconds(1.2f));
            }
        }
    }

#if MONKEY_REPEAT // shell of the useItem routine with no body; RPC_useItem runs UseSpecialItem (Monkey.SpecialItems.cs)
    [Serializable]
    internal sealed partial class UseSpecialItemRoutine : GenericGenerator<WaitForSeconds>
    {
        internal Vector3 position;

        internal Vector3 direction;

        internal int targetId;

        internal Monkey self;

        /// <summary>
        /// Holds the position, facing, ID and owning character for the networked emote routine;
        /// every enumerator gets its own copy of these values.
        /// </summary>
        public UseSpecialItemRoutine(Vector3 mPos, Vector3 tDir, int tID, Monkey self_)
        {
            position = mPos;
            direction = tDir;
            targetId = tID;
            self = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            // Each enumeration starts a new enumerator at its first state, so the routine can run
            // more than once.
            return new UseSpecialItemEnumerator(position, direction, targetId, self);
        }

        [Serializable]
        internal sealed partial class UseSpecialItemEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal int xfz;

            internal UnityScript.Lang.Array xga;

            internal CharacterControl xgb;

            internal int xgc;

            internal GameObject xgd;

            internal GameObject xge;

            internal IEnumerator xgf;

            internal GameObject xgg;

            internal GameObject xgh;

            internal IEnumerator xgi;

            internal GameObject xgj;

            internal GameObject xgk;

            internal IEnumerator xgl;

            internal GameObject xgm;

            internal GameObject xgn;

            internal IEnumerator xgo;

            internal GameObject xgp;

            internal int xgq;

            internal GameObject xgr;

            internal IEnumerator xgs;

            internal GameObject xgt;

            internal GameObject xgu;

            internal IEnumerator xgv;

            internal GameObject xgw;

            internal GameObject xgx;

            internal GameObject xgy;

            internal IEnumerator xgz;

            internal GameObject xha;

            internal GameObject xhb;

            internal IEnumerator xhc;

            internal GameObject xhd;

            internal GameObject xhe;

            internal IEnumerator xhf;

            internal GameObject xhg;

            internal GameObject xhh;

            internal IEnumerator xhi;

            internal GameObject xhj;

            internal GameObject xhk;

            internal IEnumerator xhl;

            internal GameObject xhm;

            internal GameObject xhn;

            internal IEnumerator xho;

            internal GameObject xhp;

            internal float xhq;

            internal GameObject xhr;

            internal IEnumerator xhs;

            internal GameObject xht;

            internal float xhu;

            internal GameObject xhv;

            internal IEnumerator xhw;

            internal GameObject xhx;

            internal float xhy;

            internal GameObject xhz;

            internal IEnumerator xia;

            internal GameObject xib;

            internal float xic;

            internal GameObject xid;

            internal IEnumerator xie;

            internal GameObject xif;

            internal GameObject xig;

            internal BoostEraser xih;

            internal GameObject xii;

            internal GameObject xij;

            internal GameObject xik;

            internal WaterBall xil;

            internal GameObject xim;

            internal GameObject xin;

            internal PaperPlane xio;

            internal GameObject xip;

            internal GameObject xiq;

            internal GameObject xir;

            internal IEnumerator xis;

            internal GameObject xit;

            internal GameObject xiu;

            internal IEnumerator xiv;

            internal GameObject xiw;

            internal GameObject xix;

            internal IEnumerator xiy;

            internal GameObject xiz;

            internal GameObject xja;

            internal IEnumerator xjb;

            /// <summary>
            /// Copies of the constructor arguments, read by this enumerator's steps.
            /// </summary>
            internal Vector3 position;

            internal Vector3 direction;

            internal int targetId;

            internal Monkey self;

            public UseSpecialItemEnumerator(Vector3 mPos, Vector3 tDir, int tID, Monkey self_)
            {
                position = mPos;
                direction = tDir;
                targetId = tID;
                self = self_;
            }
        }
    }
#endif
}
