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
                        if (xfu.characterControl.actionState != "emotion" || xfu.characterControl.myCommand != xfr)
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
                            xfu.RPC_emotion0(xfu.myTransform.position, xfu.myTransform.forward, 0);
                            xfu.ActionEvent("RPC_emotion0", xfu.myTransform.position, xfu.myTransform.forward, 0);
                            return false;
                        }
                        // Checks again each frame; state 3 only re-enters this same check.
                        return YieldDefault(3);
                    case 4:
                        // Returns to standby only if this emote is still the active one; a newer
                        // action or emote stays as it is.
                        if (xfu.characterControl.actionState == "emotion" && xfu.characterControl.myCommand == xfr)
                        {
                            xfu.characterControl.actionState = "standby";
                            xfu.characterControl.actionTime = Time.time;
                            xfu.characterControl.myCommand = "none";
                            // Records the current position as the network position, so standby
                            // starts from where the emote ended.
                            xfu.characterControl.nPosition = xfu.myTransform.position;
                            // Marks the routine as finished before leaving.
                            YieldDefault(1);
                        }
                        return false;
                }

                // The voice plays only if the "pvoice" preference is on (it defaults to on), at
                // least 2 seconds have passed since the last action, and the character is local,
                // the game code is 31, or, in game types above 4, it is on the local team. The
                // team number is the original layer minus 7, so layer 8 gives team 1.
                if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Time.time > xfu.characterControl.actionTime + 2f && (xfu.characterControl.isMine || Game.mGameCode == 31 || (Game.mGameType > 4 && Game.mTeam == xfu.characterControl.mOriginalLayer - 7)))
                {
                    xfo = xfr;
                    if (xfo == "emo_hi" || xfo == "emo_wave")
                    {
                        // Loads the clip on first use and caches it on the character for later
                        // greetings.
                        if (!xfu.audioClip_49)
                            xfu.audioClip_49 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/hi", typeof(AudioClip));
                        // A remote character's greeting plays at 0.75 volume, the local one at 1.
                        if ((bool)xfu.audioClip_49)
                            xfu.audio.PlayOneShot(xfu.audioClip_49, (!xfu.characterControl.isMine) ? 0.75f : 1f);
                        else
                            Debug.LogError("Cannot find hi voice");
                    }
                }
                // This state must be set before the animation starts: the resumed states compare
                // actionState and myCommand to tell whether this emote is still active.
                xfu.characterControl.actionState = "emotion";
                xfu.characterControl.actionTime = Time.time;
                xfu.characterControl.myCommand = xfr;
                xfu.characterControl.addTimeOut(xfr, 0.3f);
                // Snaps to the sent position and faces the sent direction, flattened by
                // Math.vFlat, so all clients show the same pose.
                xfu.myTransform.position = xfs;
                xfu.myTransform.LookAt(xfs + Math.vFlat(xft));
                xfu.characterControl.vMovement = xfu.myTransform.forward;
                // Zero speed with forward as vMovement keeps the character still while it still
                // faces forward.
                xfu.characterControl.moveSpeed = 0f;
                xfp = xfr;
                // Wave, bow and laugh are one-shot emotes and skip the looping branch below.
                if (xfp == "emo_hi" || xfp == "emo_wave")
                {
                    xfu.PlayAnimation("wave", 0.2f);
                }
                else if (xfp == "emo_ty" || xfp == "emo_bow")
                {
                    xfu.PlayAnimation("bow", 0.2f);
                }
                else if (xfp == "emo_laugh")
                {
                    xfu.PlayAnimation("laugh", 0.2f);
                }
                else
                {
                    xfq = xfr;
                    if (xfq == "emo_sit")
                    {
                        xfu.PlayAnimation("sit", 0.2f);
                    }
                    else if (xfq == "emo_sleep")
                    {
                        xfu.PlayAnimation("sleep", 0.2f);
                    }
                    else if (xfq == "emo_cheer")
                    {
                        xfu.PlayAnimation("cheer", 0.2f);
                    }
                    else if (xfq == "emo_beg")
                    {
                        xfu.PlayAnimation("beg", 0.2f);
                    }
                    else if (xfq == "emo_cry")
                    {
                        xfu.PlayAnimation("cry", 0.2f);
                    }
                    else if (xfq == "emo_talk" || xfq == "emo_chat")
                    {
                        xfu.PlayAnimation("talk", 0.2f);
                    }
                    else if (xfq == "emo_pose")
                    {
                        // The pose depends on the worn set. Most sets need weapon, armor and
                        // accessory together. Set 15 checks only armor and accessory. Sets 46, 56
                        // and 66 check only weapon and accessory. The order matters, because the
                        // first match wins.
                        if (xfu.characterControl.weapon == "w_mnk5" && xfu.characterControl.armor == "a_mnk5" && xfu.characterControl.accessory == "c_mnk5")
                        {
                            xfu.PlayAnimation("pose5", 0.2f);
                        }
                        else if (xfu.characterControl.armor == "a_mnk15" && xfu.characterControl.accessory == "c_mnk15")
                        {
                            xfu.PlayAnimation("pose15", 0.2f);
                        }
                        else if (xfu.characterControl.weapon == "w_mnk25" && xfu.characterControl.armor == "a_mnk25" && xfu.characterControl.accessory == "c_mnk25")
                        {
                            xfu.PlayAnimation("pose25", 0.2f);
                        }
                        else if (xfu.characterControl.weapon == "w_mnk35" && xfu.characterControl.armor == "a_mnk35" && xfu.characterControl.accessory == "c_mnk35")
                        {
                            xfu.PlayAnimation("pose35", 0.2f);
                        }
                        else if (xfu.characterControl.weapon == "w_mnk45" && xfu.characterControl.armor == "a_mnk45" && xfu.characterControl.accessory == "c_mnk45")
                        {
                            xfu.PlayAnimation("pose45", 0.2f);
                        }
                        else if (xfu.characterControl.weapon == "w_mnk58" && xfu.characterControl.armor == "a_all58" && xfu.characterControl.accessory == "c_all58")
                        {
                            xfu.PlayAnimation("pose58", 0.2f);
                        }
                        else if (xfu.characterControl.weapon == "w_mnk65" && xfu.characterControl.armor == "a_mnk65" && xfu.characterControl.accessory == "c_mnk65")
                        {
                            xfu.PlayAnimation("pose65", 0.2f);
                        }
                        else if (xfu.characterControl.weapon == "w_mnk46" && xfu.characterControl.accessory == "c_all46")
                        {
                            xfu.PlayAnimation("pose46", 0.2f);
                        }
                        else if (xfu.characterControl.weapon == "w_mnk56" && xfu.characterControl.accessory == "c_all56")
                        {
                            // For this set the pose emote stops all animation and plays no clip.
                            xfu.animation.Stop();
                        }
                        else if (xfu.characterControl.weapon == "w_mnk66" && xfu.characterControl.accessory == "c_all66")
                        {
                            xfu.PlayAnimation("pose66", 0.2f);
                        }
                        else
                        {
                            // Any other outfit uses the plain pose.
                            xfu.PlayAnimation("pose", 0.2f);
                        }
                    }
                    else if (xfq == "emo_battle")
                    {
                        xfu.PlayAnimation("battle", 0.2f);
                    }
                    else if (xfq == "emo_dance")
                    {
                        xfu.PlayAnimation("dance", 0.2f);
                    }
                    // Every emote in this branch loops, including an unknown emote name that plays
                    // no clip.
                    xfu.animation.wrapMode = WrapMode.Loop;
                    // A remote copy does not poll input; it ends only when the owner's cancel call
                    // arrives.
                    if (!xfu.characterControl.isMine)
                    {
                        return false;
                    }
                    // Waits half a second before the first input check, so the key press that
                    // started the emote does not cancel it at once.
                    return Yield(2, new WaitForSeconds(0.5f));
                }
                // One-shot emotes play once and return to standby after 1.2 seconds.
                xfu.animation.wrapMode = WrapMode.Once;
                return Yield(4, new WaitForSeconds(1.2f));
            }
        }
    }

#if MONKEY_REPEAT // shell of the useItem routine with no body; RPC_useItem runs UseSpecialItem (Monkey.SpecialItems.cs)
    [Serializable]
    internal sealed partial class UseSpecialItemRoutine : GenericGenerator<WaitForSeconds>
    {
        internal Vector3 xfv;

        internal Vector3 xfw;

        internal int xfx;

        internal Monkey xfy;

        /// <summary>
        /// Holds the position, facing, ID and owning character for the networked emote routine;
        /// every enumerator gets its own copy of these values.
        /// </summary>
        public UseSpecialItemRoutine(Vector3 mPos, Vector3 tDir, int tID, Monkey self_)
        {
            xfv = mPos;
            xfw = tDir;
            xfx = tID;
            xfy = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            // Each enumeration starts a new enumerator at its first state, so the routine can run
            // more than once.
            return new UseSpecialItemEnumerator(xfv, xfw, xfx, xfy);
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
            internal Vector3 xjc;

            internal Vector3 xjd;

            internal int xje;

            internal Monkey xjf;

            public UseSpecialItemEnumerator(Vector3 mPos, Vector3 tDir, int tID, Monkey self_)
            {
                xjc = mPos;
                xjd = tDir;
                xje = tID;
                xjf = self_;
            }
        }
    }
#endif
}
