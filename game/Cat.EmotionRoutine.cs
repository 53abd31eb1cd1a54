/*
 * Runs the cat hero's emote as a coroutine-style state machine, and holds the arguments for an
 * item-use coroutine. Starting an emote snaps the character to a given position and facing, marks
 * it as being in the "emotion" action with that command, and may play a voice clip. It then picks
 * an animation from the emote name and, for poses, from the worn equipment. Short gestures play
 * once and reset the character to standby after 1.2 seconds; the others loop, and on the owning
 * copy the routine polls every frame until the action changes or movement input cancels it through
 * RPC_emotion0. The item-use generator copies its position, direction, id and owner into a fresh
 * enumerator.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class Cat : MonoBehaviour
{
    internal sealed partial class EmotionGenerator : GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class EmotionEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Resumes at _state: 1 ends, 2 and 3 poll a looping emote, 4 finishes a one-shot
            /// gesture, and any other value falls through to the start-up block below. Returning
            /// false ends the coroutine, and the first argument of Yield or YieldDefault is the
            /// state resumed next time.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                    case 3:
                        // If the action state or command no longer matches this emote, something
                        // else has taken over the character, so the loop ends without touching its
                        // state.
                        if (self_.mChar.actionState != "emotion" || self_.mChar.myCommand != eType)
                        {
                            return false;
                        }
                        // Movement axes are ignored while Chat.ChatActive is set, so only movement
                        // outside chat cancels the emote.
                        if (!Chat.ChatActive && (Input.GetAxisRaw("Vertical") != 0f || Input.GetAxisRaw("Horizontal") != 0f))
                        {
                            // The cancel is applied locally first, then ActionEvent is given the
                            // same call name and the same position, facing and argument.
                            self_.RPC_emotion0(self_.transform_0.position, self_.transform_0.forward, 0);
                            self_.ActionEvent("RPC_emotion0", self_.transform_0.position, self_.transform_0.forward, 0);
                            return false;
                        }
                        // YieldDefault yields no wait object, so this check repeats on the next
                        // frame for as long as the emote lasts.
                        return YieldDefault(3);
                    case 4:
                        // Resets only if the gesture was not replaced during the 1.2 second wait;
                        // otherwise the newer action keeps its own state.
                        if (self_.mChar.actionState == "emotion" && self_.mChar.myCommand == eType)
                        {
                            self_.mChar.actionState = "standby";
                            self_.mChar.actionTime = Time.time;
                            self_.mChar.myCommand = "none";
                            self_.mChar.nPosition = self_.transform_0.position;
                            YieldDefault(1);
                        }
                        return false;
                }
                // A voice plays only when the pvoice preference is nonzero (1 when unset) and more
                // than 2 seconds have passed since the previous action time. The character must
                // also be local, or the game code is 31, or the game type is above 4 and
                // Game.mTeam equals mOriginalLayer minus 7. The time check runs before actionTime
                // is overwritten below, so a second emote within 2 seconds is silent.
                if (PlayerPrefs.GetInt("pvoice", 1) != 0 && !(Time.time <= self_.mChar.actionTime + 2f) && (self_.mChar.isMine || Game.mGameCode == 31 || (Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7)))
                {
                    emotionVoice = null;
                    tos = eType;
                    // The clip name is eType without its first four characters, e.g. "emo_laugh"
                    // loads Voices/laugh. "emo_chat" instead loads chat1 to chat5, since the
                    // integer Random.Range excludes its upper bound of 6.
                    emotionVoice = ((!(tos == "emo_chat")) ? ((AudioClip)Resources.Load(RuntimeServices.op_Addition("GameAssets/Characters/Heroes/Cat/Voices/", eType.Substring(4, Extensions.get_length(eType) - 4)), typeof(AudioClip))) : ((AudioClip)Resources.Load(RuntimeServices.op_Addition("GameAssets/Characters/Heroes/Cat/Voices/chat", UnityEngine.Random.Range(1, 6)), typeof(AudioClip))));
                    // Resources.Load returns null for a missing clip, so an emote without a voice
                    // file plays nothing.
                    if ((bool)emotionVoice)
                    {
                        self_.audio.PlayOneShot(emotionVoice);
                    }
                }
                // Snaps to mPos and turns toward mPos plus Math.vFlat(tDir).
                self_.transform_0.position = mPos;
                self_.transform_0.LookAt(mPos + Math.vFlat(tDir));
                // The polling states and the 1.2 second reset compare against these fields, so
                // they must equal eType before the first yield.
                self_.mChar.actionState = "emotion";
                self_.mChar.actionTime = Time.time;
                self_.mChar.myCommand = eType;
                self_.mChar.addTimeOut(eType, 0.3f);
                self_.mChar.vMovement = self_.transform_0.forward;
                // Zero speed, with vMovement set to the new facing, keeps the character in place
                // during the emote.
                self_.mChar.moveSpeed = 0f;
                tot = eType;
                // Wave, hi, thank-you, bow and laugh are one-shot gestures handled after this
                // chain. Every other name is treated as a looping emote, including unmatched
                // names, which play no new animation but still loop and poll.
                if (tot == "emo_hi" || tot == "emo_wave")
                {
                    self_.PlayAnimation("wave", 0.2f);
                }
                else if (tot == "emo_ty" || tot == "emo_bow")
                {
                    self_.PlayAnimation("bow", 0.2f);
                }
                else if (tot == "emo_laugh")
                {
                    self_.PlayAnimation("laugh", 0.2f);
                }
                else
                {
                    tou = eType;
                    if (tou == "emo_sit")
                    {
                        self_.PlayAnimation("sit", 0.2f);
                    }
                    else if (tou == "emo_sleep")
                    {
                        self_.PlayAnimation("sleep", 0.2f);
                    }
                    else if (tou == "emo_cheer")
                    {
                        self_.PlayAnimation("cheer", 0.2f);
                    }
                    else if (tou == "emo_beg")
                    {
                        self_.PlayAnimation("beg", 0.2f);
                    }
                    else if (tou == "emo_cry")
                    {
                        self_.PlayAnimation("cry", 0.2f);
                    }
                    else if (tou == "emo_talk" || tou == "emo_chat")
                    {
                        self_.PlayAnimation("talk", 0.2f);
                    }
                    else if (tou == "emo_pose")
                    {
                        // The checks run top to bottom and the first matching set wins. Most sets
                        // need weapon, armor and accessory; the 15 set checks only armor and
                        // accessory, 46, 56 and 66 check only weapon and accessory, and 58 uses
                        // the shared a_all58 and c_all58 items.
                        if (self_.mChar.weapon == "w_cat5" && self_.mChar.armor == "a_cat5" && self_.mChar.accessory == "c_cat5")
                        {
                            self_.PlayAnimation("pose5", 0.2f);
                        }
                        else if (self_.mChar.armor == "a_cat15" && self_.mChar.accessory == "c_cat15")
                        {
                            self_.PlayAnimation("pose15", 0.2f);
                        }
                        else if (self_.mChar.weapon == "w_cat25" && self_.mChar.armor == "a_cat25" && self_.mChar.accessory == "c_cat25")
                        {
                            self_.PlayAnimation("pose25", 0.2f);
                        }
                        else if (self_.mChar.weapon == "w_cat35" && self_.mChar.armor == "a_cat35" && self_.mChar.accessory == "c_cat35")
                        {
                            self_.PlayAnimation("pose35", 0.2f);
                        }
                        else if (self_.mChar.weapon == "w_cat45" && self_.mChar.armor == "a_cat45" && self_.mChar.accessory == "c_cat45")
                        {
                            self_.PlayAnimation("pose45", 0.2f);
                        }
                        else if (self_.mChar.weapon == "w_cat58" && self_.mChar.armor == "a_all58" && self_.mChar.accessory == "c_all58")
                        {
                            self_.PlayAnimation("pose58", 0.2f);
                        }
                        else if (self_.mChar.weapon == "w_cat65" && self_.mChar.armor == "a_cat65" && self_.mChar.accessory == "c_cat65")
                        {
                            self_.PlayAnimation("pose65", 0.2f);
                        }
                        else if (self_.mChar.weapon == "w_cat46" && self_.mChar.accessory == "c_all46")
                        {
                            self_.PlayAnimation("pose46", 0.2f);
                        }
                        else if (self_.mChar.weapon == "w_cat56" && self_.mChar.accessory == "c_all56")
                        {
                            // This set stops the current animation instead of playing a pose clip.
                            self_.animation.Stop();
                        }
                        else if (self_.mChar.weapon == "w_cat66" && self_.mChar.accessory == "c_all66")
                        {
                            self_.PlayAnimation("pose66", 0.2f);
                        }
                        else
                        {
                            self_.PlayAnimation("pose", 0.2f);
                        }
                    }
                    else if (tou == "emo_battle")
                    {
                        self_.PlayAnimation("battle", 0.2f);
                    }
                    else if (tou == "emo_dance")
                    {
                        self_.PlayAnimation("dance", 0.2f);
                    }
                    // Loop mode is set after the clip starts and applies to every emote that
                    // reaches this point.
                    self_.animation.wrapMode = WrapMode.Loop;
                    // Copies that are not local end here, so only the owning copy polls for the
                    // end or cancellation of the emote.
                    if (!self_.mChar.isMine)
                    {
                        return false;
                    }
                    // After a 0.5 second delay the routine resumes in state 2 and starts polling.
                    _current = new WaitForSeconds(0.5f);
                    return Yield(2, _current);
                }
                // One-shot gestures play once and resume in state 4 after 1.2 seconds to return to
                // standby.
                self_.animation.wrapMode = WrapMode.Once;
                _current = new WaitForSeconds(1.2f);
                return Yield(4, _current);
            }
        }
    }

    [Serializable]
    internal sealed partial class UseItemGenerator : GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// mPos, tDir, tID and self_ are captured at creation and handed unchanged to every
        /// enumerator this generator creates.
        /// </summary>
        internal Vector3 mPos;

        internal Vector3 tDir;

        internal int tID;

        internal Cat self_;

        public UseItemGenerator(Vector3 mPos, Vector3 tDir, int tID, Cat self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.tID = tID;
            this.self_ = self_;
        }

        /// <summary>
        /// Each call builds a new enumerator from the stored arguments, so a second enumeration
        /// starts the item use from the beginning rather than resuming the first.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new UseItemEnumerator(mPos, tDir, tID, self_);
        }

        [Serializable]
        internal sealed partial class UseItemEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int tpd;

            internal UnityScript.Lang.Array tpe;

            internal CharacterControl tpf;

            internal int tpg;

            internal GameObject tph;

            internal GameObject tpi;

            internal System.Collections.IEnumerator tpj;

            internal GameObject tpk;

            internal GameObject tpl;

            internal System.Collections.IEnumerator tpm;

            internal GameObject tpn;

            internal GameObject tpo;

            internal System.Collections.IEnumerator tpp;

            internal GameObject tpq;

            internal GameObject tpr;

            internal System.Collections.IEnumerator tps;

            internal GameObject tpt;

            internal int tpu;

            internal GameObject tpv;

            internal System.Collections.IEnumerator tpw;

            internal GameObject tpx;

            internal GameObject tpy;

            internal System.Collections.IEnumerator tpz;

            internal GameObject tqa;

            internal GameObject tqb;

            internal GameObject tqc;

            internal System.Collections.IEnumerator tqd;

            internal GameObject tqe;

            internal GameObject tqf;

            internal System.Collections.IEnumerator tqg;

            internal GameObject tqh;

            internal GameObject tqi;

            internal System.Collections.IEnumerator tqj;

            internal GameObject tqk;

            internal GameObject tql;

            internal System.Collections.IEnumerator tqm;

            internal GameObject tqn;

            internal GameObject tqo;

            internal System.Collections.IEnumerator tqp;

            internal GameObject tqq;

            internal GameObject tqr;

            internal System.Collections.IEnumerator tqs;

            internal GameObject tqt;

            internal float yellowFlagEndTime;

            internal GameObject tqv;

            internal System.Collections.IEnumerator tqw;

            internal GameObject tqx;

            internal float blueFlagEndTime;

            internal GameObject tqz;

            internal System.Collections.IEnumerator tra;

            internal GameObject trb;

            internal float redFlagEndTime;

            internal GameObject trd;

            internal System.Collections.IEnumerator tre;

            internal GameObject trf;

            internal float whiteFlagEndTime;

            internal GameObject trh;

            internal System.Collections.IEnumerator tri;

            internal GameObject trj;

            internal GameObject trk;

            internal BoostEraser trl;

            internal GameObject trm;

            internal GameObject trn;

            internal GameObject tro;

            internal WaterBall trp;

            internal GameObject trq;

            internal GameObject trr;

            internal PaperPlane trs;

            internal GameObject trt;

            internal GameObject tru;

            internal GameObject trv;

            internal System.Collections.IEnumerator trw;

            internal GameObject trx;

            internal GameObject trz;

            internal System.Collections.IEnumerator tsa;

            internal GameObject tsb;

            internal GameObject tsc;

            internal System.Collections.IEnumerator tsd;

            internal GameObject tse;

            internal GameObject tsf;

            internal System.Collections.IEnumerator tsg;

            internal Vector3 mPos;

            internal Vector3 tDir;

            internal int tID;

            internal Cat self_;

            /// <summary>
            /// Copies the generator's arguments; every other field keeps its default value until
            /// the routine assigns it.
            /// </summary>
            public UseItemEnumerator(Vector3 mPos, Vector3 tDir, int tID, Cat self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.tID = tID;
                this.self_ = self_;
            }
        }
    }
}
