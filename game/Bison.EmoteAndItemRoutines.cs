/*
 * Runs Bison's emote and special-effect coroutines as hand-written Boo generator state machines.
 * Each MoveNext call advances one step, and Yield(state, value) records where the next call
 * resumes. The emote enumerator places the character and may play a voice clip. It then starts an
 * animation and either waits 1.2 seconds to return a one-shot emote to standby, or keeps polling
 * so the local player can cancel a looping emote by moving. The special-effect generator stores
 * its arguments and hands out enumerators that copy them; each one writes the target position and
 * direction onto the owner, calls owner.SpecialEffect and forwards that iterator's steps.
 */
using UnityEngine;
using System;
using System.Collections;

public partial class Bison : MonoBehaviour
{
    internal sealed partial class asf : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class asg : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Dispatches on _state. The default case is the first call and runs the emote setup
            /// below, 2 and 3 poll a looping emote for cancellation, 4 ends a one-shot emote and 1
            /// ends the enumeration. States 2, 3 and 4 first check that the character is still in
            /// this same emote, so a newer action or emote makes this run stop instead of being
            /// overridden by it.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;

                    case 2:
                    case 3:
                        // Another action or a different emote has replaced this one, so polling
                        // stops without touching the character.
                        if ((owner.mChar.actionState != "emotion") || (owner.mChar.myCommand != emoteType))
                        {
                            return false;
                        }
                        // Movement input cancels the emote unless chat is active. The two axes are
                        // summed, so opposite inputs that cancel out, such as Vertical 1 with
                        // Horizontal -1, give 0 and leave the emote running. The cancel is applied
                        // locally through RPC_emotion0 and also passed to ActionEvent with the
                        // same position, facing and 0 argument.
                        if (!Chat.ChatActive && ((Input.GetAxisRaw("Vertical") + Input.GetAxisRaw("Horizontal")) != 0f))
                        {
                            owner.RPC_emotion0(owner.transform.position, owner.transform.forward, 0);
                            owner.ActionEvent("RPC_emotion0", owner.transform.position, owner.transform.forward, 0);
                            return false;
                        }
                        // Yields a default value and resumes in state 3, which is handled exactly
                        // like state 2, so after the first 0.5 second wait the check repeats on
                        // every step.
                        return this.YieldDefault(3);

                    case 4:
                        // Runs after the 1.2 second wait of a one-shot emote; if the character has
                        // moved on to something else by then, nothing is reset.
                        if ((owner.mChar.actionState == "emotion") && (owner.mChar.myCommand == emoteType))
                        {
                            // Returns the character to standby where it now stands, with
                            // actionTime restamped so later time checks count from this moment.
                            owner.mChar.actionState = "standby";
                            owner.mChar.actionTime = Time.time;
                            owner.mChar.myCommand = "none";
                            owner.mChar.nPosition = owner.transform.position;
                            this.YieldDefault(1);
                        }
                        return false;

                    default:
                        break;
                }

                // The voice needs the pvoice preference to be nonzero (a missing key counts as 1)
                // and more than 2 seconds since actionTime. Because actionTime is restamped below,
                // an emote repeated soon after the last action is silent: with actionTime at 10.0
                // s, a second emote at 11.5 s fails 11.5 > 12.0 and plays no clip.
                if ((PlayerPrefs.GetInt("pvoice", 1) != 0) && (Time.time > (owner.mChar.actionTime + 2f)))
                {
                    // The clip is only heard for the local player's own character, when
                    // Game.mGameCode is 31, or when Game.mGameType is above 4 and Game.mTeam
                    // equals the character's mOriginalLayer minus 7.
                    if (owner.mChar.isMine || (Game.mGameCode == 31) || ((Game.mGameType > 4) && (Game.mTeam == (owner.mChar.mOriginalLayer - 7))))
                    {
                        emoteVoice = null;
                        skg = emoteType;
                        if (skg == "emo_chat")
                        {
                            // Random.Range with int arguments excludes the upper bound, so this
                            // picks one of chat1 through chat5.
                            emoteVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/chat" + UnityEngine.Random.Range(1, 6), typeof(AudioClip));
                        }
                        else
                        {
                            // Drops the first four characters of the emote name to form the clip
                            // name, e.g. "emo_laugh" loads Voices/laugh; Substring throws for a
                            // name shorter than four characters.
                            emoteVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/" + emoteType.Substring(4, emoteType.Length - 4), typeof(AudioClip));
                        }

                        // Resources.Load returns null when nothing exists at that path, so an
                        // emote without a voice file just plays no sound.
                        if (emoteVoice)
                        {
                            owner.audio.PlayOneShot(emoteVoice);
                        }
                    }
                }
                // Snaps the character to the given position, turns it to look along direction
                // after Math.vFlat, then marks it as emoting with this emote as the current
                // command.
                owner.transform.position = position;
                owner.transform.LookAt(position + Math.vFlat(direction));
                owner.mChar.actionState = "emotion";
                owner.mChar.actionTime = Time.time;
                owner.mChar.myCommand = emoteType;
                owner.mChar.addTimeOut(emoteType, 0.3f);
                // The movement vector is set to the facing and the speed to zero so the character
                // stands still during the emote.
                owner.mChar.vMovement = owner.transform.forward;
                owner.mChar.moveSpeed = 0f;
                skh = emoteType;
                // These five emotes play once: hi and wave share "wave", ty and bow share "bow",
                // and laugh uses "laugh". After 1.2 seconds MoveNext resumes in state 4 to return
                // to standby.
                if ((skh == "emo_hi") || (skh == "emo_wave") || (skh == "emo_ty") || (skh == "emo_bow") || (skh == "emo_laugh"))
                {
                    if ((skh == "emo_hi") || (skh == "emo_wave"))
                    {
                        owner.PlayAnimation("wave", 0.2f);
                    }
                    else if ((skh == "emo_ty") || (skh == "emo_bow"))
                    {
                        owner.PlayAnimation("bow", 0.2f);
                    }
                    else
                    {
                        owner.PlayAnimation("laugh", 0.2f);
                    }
                    owner.animation.wrapMode = WrapMode.Once;
                    return this.Yield(4, new WaitForSeconds(1.2f));
                }

                // The remaining emotes loop; an emote name not listed here starts no new animation
                // but still gets Loop wrap mode and the polling below.
                ski = emoteType;
                if (ski == "emo_sit")
                {
                    owner.PlayAnimation("sit", 0.2f);
                }
                else if (ski == "emo_sleep")
                {
                    owner.PlayAnimation("sleep", 0.2f);
                }
                else if (ski == "emo_cheer")
                {
                    owner.PlayAnimation("cheer", 0.2f);
                }
                else if (ski == "emo_beg")
                {
                    owner.PlayAnimation("beg", 0.2f);
                }
                else if (ski == "emo_cry")
                {
                    owner.PlayAnimation("cry", 0.2f);
                }
                else if ((ski == "emo_talk") || (ski == "emo_chat"))
                {
                    owner.PlayAnimation("talk", 0.2f);
                }
                else if (ski == "emo_pose")
                {
                    // The pose animation depends on the equipped weapon, armor and accessory,
                    // tested in order with the first match winning. Some branches check only two
                    // slots: armor a_bsn15 with accessory c_bsn15 selects pose15 whatever the
                    // weapon, and the 46, 56 and 66 branches ignore armor. Without a matching set
                    // the plain "pose" plays.
                    if ((owner.mChar.weapon == "w_bsn5") && (owner.mChar.armor == "a_bsn5") && (owner.mChar.accessory == "c_bsn5"))
                    {
                        owner.PlayAnimation("pose5", 0.2f);
                    }
                    else if ((owner.mChar.armor == "a_bsn15") && (owner.mChar.accessory == "c_bsn15"))
                    {
                        owner.PlayAnimation("pose15", 0.2f);
                    }
                    else if ((owner.mChar.weapon == "w_bsn25") && (owner.mChar.armor == "a_bsn25") && (owner.mChar.accessory == "c_bsn25"))
                    {
                        owner.PlayAnimation("pose25", 0.2f);
                    }
                    else if ((owner.mChar.weapon == "w_bsn35") && (owner.mChar.armor == "a_bsn35") && (owner.mChar.accessory == "c_bsn35"))
                    {
                        owner.PlayAnimation("pose35", 0.2f);
                    }
                    else if ((owner.mChar.weapon == "w_bsn45") && (owner.mChar.armor == "a_bsn45") && (owner.mChar.accessory == "c_bsn45"))
                    {
                        owner.PlayAnimation("pose45", 0.2f);
                    }
                    else if ((owner.mChar.weapon == "w_bsn58") && (owner.mChar.armor == "a_all58") && (owner.mChar.accessory == "c_all58"))
                    {
                        owner.PlayAnimation("pose58", 0.2f);
                    }
                    else if ((owner.mChar.weapon == "w_bsn65") && (owner.mChar.armor == "a_bsn65") && (owner.mChar.accessory == "c_bsn65"))
                    {
                        owner.PlayAnimation("pose65", 0.2f);
                    }
                    else if ((owner.mChar.weapon == "w_bsn46") && (owner.mChar.accessory == "c_all46"))
                    {
                        owner.PlayAnimation("pose46", 0.2f);
                    }
                    else if ((owner.mChar.weapon == "w_bsn56") && (owner.mChar.accessory == "c_all56"))
                    {
                        // For this equipment set the current animation is stopped rather than a
                        // pose being started.
                        owner.animation.Stop();
                    }
                    else if ((owner.mChar.weapon == "w_bsn66") && (owner.mChar.accessory == "c_all66"))
                    {
                        owner.PlayAnimation("pose66", 0.2f);
                    }
                    else
                    {
                        owner.PlayAnimation("pose", 0.2f);
                    }
                }
                else if (ski == "emo_battle")
                {
                    owner.PlayAnimation("battle", 0.2f);
                }
                else if (ski == "emo_dance")
                {
                    owner.PlayAnimation("dance", 0.2f);
                }
                owner.animation.wrapMode = WrapMode.Loop;
                // Only the owning client keeps polling for movement; on other clients the
                // coroutine ends here and the looping animation keeps playing.
                if (!owner.mChar.isMine)
                {
                    return false;
                }
                // The first cancellation check comes 0.5 seconds after the emote starts, so
                // movement released before then does not cancel it.
                return this.Yield(2, new WaitForSeconds(0.5f));
            }
        }
    }

    [Serializable]
    internal sealed partial class SpecialEffectGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 position;
        internal Vector3 direction;
        internal int id;
        internal Bison owner;

        /// <summary>
        /// Stores the effect arguments so each call to GetEnumerator can build a fresh enumerator
        /// from them.
        /// </summary>
        public SpecialEffectGenerator(Vector3 mPos, Vector3 tDir, int tID, Bison self_)
        {
            this.position = mPos;
            this.direction = tDir;
            this.id = tID;
            this.owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            // Each enumeration gets its own enumerator and so its own call to SpecialEffect, which
            // lets the same generator be run more than once.
            return new SpecialEffectGenerator.SpecialEffectEnumerator(this.position, this.direction, this.id, this.owner);
        }

        [Serializable]
        internal sealed partial class SpecialEffectEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int count;
            internal UnityScript.Lang.Array targets;
            internal CharacterControl targetControl;
            internal int targetIndex;
            internal GameObject effect1;
            internal GameObject loopObject1;
            internal System.Collections.IEnumerator iterator1;
            internal GameObject effect2;
            internal GameObject loopObject2;
            internal System.Collections.IEnumerator iterator2;
            internal GameObject effect3;
            internal GameObject loopObject3;
            internal System.Collections.IEnumerator iterator3;
            internal GameObject effect4;
            internal GameObject loopObject4;
            internal System.Collections.IEnumerator iterator4;
            internal GameObject effect5;
            internal int counter;
            internal GameObject loopObject5;
            internal System.Collections.IEnumerator iterator5;
            internal GameObject effect6;
            internal GameObject loopObject6;
            internal System.Collections.IEnumerator iterator6;
            internal GameObject effect7;
            internal GameObject effect8;
            internal GameObject loopObject7;
            internal System.Collections.IEnumerator iterator7;
            internal GameObject effect9;
            internal GameObject loopObject8;
            internal System.Collections.IEnumerator iterator8;
            internal GameObject effect10;
            internal GameObject loopObject9;
            internal System.Collections.IEnumerator iterator9;
            internal GameObject effect11;
            internal GameObject loopObject10;
            internal System.Collections.IEnumerator iterator10;
            internal GameObject effect12;
            internal GameObject loopObject11;
            internal System.Collections.IEnumerator iterator11;
            internal GameObject effect13;
            internal GameObject loopObject12;
            internal System.Collections.IEnumerator iterator12;
            internal GameObject effect14;
            internal float delay1;
            internal GameObject loopObject13;
            internal System.Collections.IEnumerator iterator13;
            internal GameObject effect15;
            internal float delay2;
            internal GameObject loopObject14;
            internal System.Collections.IEnumerator iterator14;
            internal GameObject effect16;
            internal float delay3;
            internal GameObject loopObject15;
            internal System.Collections.IEnumerator iterator15;
            internal GameObject effect17;
            internal float delay4;
            internal GameObject loopObject16;
            internal System.Collections.IEnumerator iterator16;
            internal GameObject effect18;
            internal GameObject eraserObject;
            internal BoostEraser eraser;
            internal GameObject effect19;
            internal GameObject effect20;
            internal GameObject waterBallObject;
            internal WaterBall waterBall;
            internal GameObject effect21;
            internal GameObject paperPlaneObject;
            internal PaperPlane paperPlane;
            internal GameObject effect22;
            internal GameObject effect23;
            internal GameObject loopObject17;
            internal System.Collections.IEnumerator iterator17;
            internal GameObject effect24;
            internal GameObject loopObject18;
            internal System.Collections.IEnumerator iterator18;
            internal GameObject effect25;
            internal GameObject loopObject19;
            internal System.Collections.IEnumerator iterator19;
            internal GameObject effect26;
            internal GameObject loopObject20;
            internal System.Collections.IEnumerator iterator20;
            internal Vector3 position;
            internal Vector3 direction;
            internal int id;
            internal Bison owner;

            public SpecialEffectEnumerator(Vector3 mPos, Vector3 tDir, int tID, Bison self_)
            {
                this.position = mPos;
                this.direction = tDir;
                this.id = tID;
                this.owner = self_;
            }

            // The body of this coroutine is Bison.SpecialEffect (Bison.ItemEffects.cs); this runs it step by
            // step.
            public override bool MoveNext()
            {
                // On the first step only, the stored position and direction are written to the
                // owner's pos_target and dir_target before SpecialEffect is called, so they are
                // set before its iterator first runs; a non-null iterator20 marks that this setup
                // is done.
                if (this.iterator20 == null)
                {
                    this.owner.pos_target = this.position;
                    this.owner.dir_target = this.direction;
                    this.iterator20 = this.owner.SpecialEffect(this.id);
                }
                // Forwards each step of the inner iterator. The yielded value goes through "as
                // WaitForSeconds", so any other yielded type is passed on as null, and once the
                // inner iterator finishes this returns false as well.
                return this.iterator20.MoveNext() && this.Yield(2, this.iterator20.Current as WaitForSeconds);
            }
        }
    }
}
