/*
 * Plays a rabbit character's emotes and item effects as generators that Unity can step through as
 * coroutines. The emote enumerator first runs a setup pass: it may play a voice clip, writes the
 * emote into the shared mChar state, snaps position and facing, and picks an animation. It then
 * either waits 1.2 seconds and returns a one-shot emote to standby, or, on the owning client,
 * polls a looping emote each step until movement input or a state change ends it. The item
 * enumerator forwards each step of the rabbit's EffectNumerator. Each GetEnumerator call builds a
 * fresh enumerator from the generator's stored arguments.
 */
using UnityEngine;
using System;
using System.Collections;

public partial class Rabbit : MonoBehaviour
{
    internal sealed partial class EmotionGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// Constructor arguments, kept so each new enumerator can be built from them.
        /// </summary>
        internal string emotionType;
        internal Vector3 position, direction;
        internal Rabbit self;

        public EmotionGenerator(string eType, Vector3 mPos, Vector3 tDir, Rabbit self_)
        {
            emotionType = eType;
            position = mPos;
            direction = tDir;
            self = self_;
        }

        /// <summary>
        /// A new enumerator per call means every enumeration replays the emote from its setup pass
        /// instead of resuming an earlier run.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new EmotionEnumerator(emotionType, position, direction, self);

        internal sealed partial class EmotionEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Stays null when Resources.Load finds no clip at the built path, and then nothing is
            /// played.
            /// </summary>
            internal AudioClip voiceClip;
            /// <summary>
            /// voiceType, shortEmotion and longEmotion are copies of emotionType that the setup
            /// pass compares against.
            /// </summary>
            internal string voiceType, shortEmotion, longEmotion, emotionType;
            internal Vector3 position, direction;
            internal Rabbit self;

            public EmotionEnumerator(string eType, Vector3 mPos, Vector3 tDir, Rabbit self_)
            {
                emotionType = eType;
                position = mPos;
                direction = tDir;
                self = self_;
            }

            /// <summary>
            /// State 0 is the first call and runs the setup below the switch; states 2 and 3 poll a
            /// looping emote; state 4 follows the one-shot wait; state 1 means finished.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                    case 3:
                        // Polling ends as soon as mChar holds another action or command, so the
                        // loop leaves a newer action alone.
                        if (self.mChar.actionState != "emotion" || self.mChar.myCommand != emotionType)
                            return false;
                        // Movement is detected from the sum of the raw axes, so opposite inputs
                        // cancel out: vertical 1 and horizontal -1 sum to 0 and keep the emote.
                        // When movement is found, RPC_emotion0 runs locally and the same call,
                        // with the same arguments, is handed to ActionEvent by name.
                        if (!Chat.ChatActive && (Input.GetAxisRaw("Vertical") + Input.GetAxisRaw("Horizontal")) != 0f)
                        {
                            self.RPC_emotion0(self.mTransform.position, self.mTransform.forward, 0);
                            self.ActionEvent("RPC_emotion0", self.mTransform.position, self.mTransform.forward, 0);
                            return false;
                        }
                        // Yields null and moves to state 3, so the same check runs again on the
                        // next step.
                        return YieldDefault(3);
                    case 4:
                        // The reset happens only if this one-shot emote is still the current
                        // command after the 1.2 second wait.
                        if (self.mChar.actionState == "emotion" && self.mChar.myCommand == emotionType)
                        {
                            self.mChar.actionState = "standby";
                            self.mChar.actionTime = Time.time;
                            self.mChar.myCommand = "none";
                            self.mChar.nPosition = self.mTransform.position;

                            // Moves to state 1, so any later MoveNext returns false; this call
                            // reports completion through the return below.
                            YieldDefault(1);
                        }
                        return false;
                }

                // actionTime is read here before the setup overwrites it, so a voice plays only
                // when the previous action began more than 2 seconds ago: with actionTime 10.0,
                // voices play after Time.time 12.0. A missing pvoice preference reads as 1, which
                // allows voices.
                if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Time.time > (self.mChar.actionTime + 2f))
                    if (self.mChar.isMine || Game.mGameCode == 31 ||
                       (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
                    {
                        voiceClip = null;
                        voiceType = emotionType;
                        // The integer Random.Range excludes its upper bound, so chat picks chat1,
                        // chat2 or chat3. Other emotes drop their first four characters, so
                        // emo_laugh loads the clip named laugh.
                        if (voiceType == "emo_chat")
                            voiceClip = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/chat" + UnityEngine.Random.Range(1, 4), typeof(AudioClip));
                        else
                            voiceClip = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/" + emotionType.Substring(4), typeof(AudioClip));
                        if (voiceClip)
                            self.audio.PlayOneShot(voiceClip);
                    }
                // The polling states compare against these same values to tell whether the emote
                // is still running.
                self.mChar.actionState = "emotion";
                self.mChar.actionTime = Time.time;
                self.mChar.myCommand = emotionType;
                self.mChar.addTimeOut(emotionType, 0.3f);

                // Places the character at the given position, facing along the direction after
                // Math.vFlat. Zeroing moveSpeed then stops any movement left over from before.
                self.mTransform.position = position;
                self.mTransform.LookAt(position + Math.vFlat(direction));
                self.mChar.vMovement = self.mTransform.forward;
                self.mChar.moveSpeed = 0f;

                shortEmotion = emotionType;
                // Wave, bow and laugh are one-shot emotes; every other string takes the looping
                // branch.
                if (shortEmotion == "emo_hi" || shortEmotion == "emo_wave")
                    self.PlayAnimation("wave", 0.2f);
                else if (shortEmotion == "emo_ty" || shortEmotion == "emo_bow")
                    self.PlayAnimation("bow", 0.2f);
                else if (shortEmotion == "emo_laugh")
                    self.PlayAnimation("laugh", 0.2f);
                else
                {
                    // A string that matches none of the names below still reaches the loop setup,
                    // so whatever animation was already playing is set to loop.
                    longEmotion = emotionType;
                    if (longEmotion == "emo_sit")
                        self.PlayAnimation("sit", 0.2f);
                    else if (longEmotion == "emo_sleep")
                        self.PlayAnimation("sleep", 0.2f);
                    else if (longEmotion == "emo_cheer")
                        self.PlayAnimation("cheer", 0.2f);
                    else if (longEmotion == "emo_beg")
                        self.PlayAnimation("beg", 0.2f);
                    else if (longEmotion == "emo_cry")
                        self.PlayAnimation("cry", 0.2f);
                    else if (longEmotion == "emo_talk" || longEmotion == "emo_chat")
                        self.PlayAnimation("talk", 0.2f);
                    else if (longEmotion == "emo_pose")
                    {
                        // The pose depends on the equipped set. The checks run in order and the
                        // first match wins; w_rab56 with c_all56 stops all animation instead of
                        // posing, and any unlisted combination plays the plain pose.
                        if (self.mChar.weapon == "w_rab5" && self.mChar.armor == "a_rab5" && self.mChar.accessory == "c_rab5")
                            self.PlayAnimation("pose5", 0.2f);
                        else if (self.mChar.armor == "a_rab15" && self.mChar.accessory == "c_rab15")
                            self.PlayAnimation("pose15", 0.2f);
                        else if (self.mChar.weapon == "w_rab25" && self.mChar.armor == "a_rab25" && self.mChar.accessory == "c_rab25")
                            self.PlayAnimation("pose25", 0.2f);
                        else if (self.mChar.weapon == "w_rab35" && self.mChar.armor == "a_rab35" && self.mChar.accessory == "c_rab35")
                            self.PlayAnimation("pose35", 0.2f);
                        else if (self.mChar.weapon == "w_rab45" && self.mChar.armor == "a_rab45" && self.mChar.accessory == "c_rab45")
                            self.PlayAnimation("pose45", 0.2f);
                        else if (self.mChar.weapon == "w_rab58" && self.mChar.armor == "a_all58" && self.mChar.accessory == "c_all58")
                            self.PlayAnimation("pose58", 0.2f);
                        else if (self.mChar.weapon == "w_rab65" && self.mChar.armor == "a_rab65" && self.mChar.accessory == "c_rab65")
                            self.PlayAnimation("pose65", 0.2f);
                        else if (self.mChar.weapon == "w_rab46" && self.mChar.accessory == "c_all46")
                            self.PlayAnimation("pose46", 0.2f);
                        else if (self.mChar.weapon == "w_rab56" && self.mChar.accessory == "c_all56")
                            self.animation.Stop();
                        else if (self.mChar.weapon == "w_rab66" && self.mChar.accessory == "c_all66")
                            self.PlayAnimation("pose66", 0.2f);
                        else
                            self.PlayAnimation("pose", 0.2f);
                    }
                    else if (longEmotion == "emo_battle")
                        self.PlayAnimation("battle", 0.2f);
                    else if (longEmotion == "emo_dance")
                        self.PlayAnimation("dance", 0.2f);

                    // Looping emotes repeat until the emote is cancelled or replaced.
                    self.animation.wrapMode = WrapMode.Loop;
                    // Only the owning client polls for movement input; on other clients the
                    // enumerator finishes here.
                    if (!self.mChar.isMine)
                        return false;
                    // Polling starts in state 2 after half a second, so movement cancels the emote
                    // no sooner than 0.5 seconds after it begins.
                    return Yield(2, new WaitForSeconds(0.5f));
                }

                // A one-shot emote plays once; state 4 resets the character to standby 1.2 seconds
                // later, unless something has replaced the emote.
                self.animation.wrapMode = WrapMode.Once;
                return Yield(4, new WaitForSeconds(1.2f));
            }
        }
    }

    [System.Serializable]
    internal sealed partial class UseItemGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// These arguments are passed unchanged to EffectNumerator when the enumerator first runs.
        /// </summary>
        internal Vector3 position;
        internal Vector3 direction;
        internal int targetId;
        internal Rabbit self;

        public UseItemGenerator(Vector3 mPos, Vector3 tDir, int tID, Rabbit self_)
        {
            position = mPos;
            direction = tDir;
            targetId = tID;
            self = self_;
        }

        /// <summary>
        /// Each call builds a new enumerator, and so a new EffectNumerator run, from the stored
        /// arguments.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new UseItemEnumerator(position, direction, targetId, self);

        [System.Serializable]
        internal sealed partial class UseItemEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int aatt;
            internal UnityScript.Lang.Array aatu;
            internal CharacterControl aatv;
            internal int aatw;
            internal GameObject aatx;
            internal GameObject aaty;
            internal System.Collections.IEnumerator aatz;
            internal GameObject aaua;
            internal GameObject aaub;
            internal System.Collections.IEnumerator aauc;
            internal GameObject aaud;
            internal GameObject aaue;
            internal System.Collections.IEnumerator aauf;
            internal GameObject aaug;
            internal GameObject aauh;
            internal System.Collections.IEnumerator aaui;
            internal GameObject aauj;
            internal int aauk;
            internal GameObject aaul;
            internal System.Collections.IEnumerator aaum;
            internal GameObject aaun;
            internal GameObject aauo;
            internal System.Collections.IEnumerator aaup;
            internal GameObject aauq;
            internal GameObject aaur;
            internal GameObject aaus;
            internal System.Collections.IEnumerator aaut;
            internal GameObject aauu;
            internal GameObject aauv;
            internal System.Collections.IEnumerator aauw;
            internal GameObject aaux;
            internal GameObject aauy;
            internal System.Collections.IEnumerator aauz;
            internal GameObject aava;
            internal GameObject aavb;
            internal System.Collections.IEnumerator aavc;
            internal GameObject aavd;
            internal GameObject aave;
            internal System.Collections.IEnumerator aavf;
            internal GameObject aavg;
            internal GameObject aavh;
            internal System.Collections.IEnumerator aavi;
            internal GameObject aavj;
            internal float aavk;
            internal GameObject aavl;
            internal System.Collections.IEnumerator aavm;
            internal GameObject aavn;
            internal float aavo;
            internal GameObject aavp;
            internal System.Collections.IEnumerator aavq;
            internal GameObject aavr;
            internal float aavs;
            internal GameObject aavt;
            internal System.Collections.IEnumerator aavu;
            internal GameObject aavv;
            internal float aavw;
            internal GameObject aavx;
            internal System.Collections.IEnumerator aavy;
            internal GameObject aavz;
            internal GameObject aawa;
            internal BoostEraser aawb;
            internal GameObject aawc;
            internal GameObject aawd;
            internal GameObject aawe;
            internal WaterBall aawf;
            internal GameObject aawg;
            internal GameObject aawh;
            internal PaperPlane aawi;
            internal GameObject aawj;
            internal GameObject aawk;
            internal GameObject aawl;
            internal System.Collections.IEnumerator body;
            internal GameObject aawn;
            internal GameObject aawo;
            internal System.Collections.IEnumerator aawp;
            internal GameObject aawq;
            internal GameObject aawr;
            internal System.Collections.IEnumerator aaws;
            internal GameObject aawt;
            internal GameObject aawu;
            internal System.Collections.IEnumerator aawv;
            internal Vector3 position;
            internal Vector3 direction;
            internal int targetId;
            internal Rabbit self;

            // Runs the item effect body, EffectNumerator, step by step.
            public override bool MoveNext()
            {
                // The effect body is created on the first MoveNext, not at construction, so
                // nothing runs until the coroutine is first stepped.
                if (body == null) body = self.EffectNumerator(position, direction, targetId);
                // Returns false once the effect body ends. Otherwise it exposes the body's current
                // value as this enumerator's yield, and any value that is not a WaitForSeconds
                // becomes null.
                return body.MoveNext() && Yield(2, body.Current as WaitForSeconds);
            }

            public UseItemEnumerator(Vector3 mPos, Vector3 tDir, int tID, Rabbit self_)
            {
                position = mPos;
                direction = tDir;
                targetId = tID;
                self = self_;
            }
        }
    }
}
