/*
 * Runs the Bat character's timed skill and action routines as hand-written Boo generator state
 * machines. In each enumerator, MoveNext switches on _state and does one step of work. It then
 * either yields a WaitForSeconds tagged with the next state number, or calls YieldDefault(1) and
 * returns false to finish. The two support skills read a hero level from CharacterData, cap it
 * against the owner's level, and apply damage or healing to objects found by Damage.FindAreaTarget
 * around myTransform. The emotion routine writes actionState, myCommand and actionTime on mChar,
 * then checks them on later steps to tell whether it is still the current action. Item use hands
 * its steps to a separate Fire enumerator.
 */
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;

public partial class Bat : UnityEngine.MonoBehaviour
{
    internal sealed partial class MineWalkerGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        /// <summary>
        /// Damage aura enumerator. The first call (any state other than 1 or 2) sets the skill up.
        /// State 2 is one damage pulse, resumed after each half-second wait. State 1 means
        /// finished.
        /// </summary>
        [System.Serializable]
        internal sealed class MineWalkerEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Capped support level, computed once on the first call and reused by every pulse's
            /// damage formula.
            /// </summary>
            internal int level;
            /// <summary>
            /// Number of pulses run so far; the routine stops once this reaches 24.
            /// </summary>
            internal int tick;
            internal int targetMask;
            internal UnityScript.Lang.Array targets;
            internal int hitCount;
            internal UnityEngine.GameObject target;
            internal int damage;
            internal System.Collections.IEnumerator targetEnumerator;
            internal Bat self;

            public MineWalkerEnumerator(Bat self_) => self = self_;

            /// <summary>
            /// Each call does either the setup or one pulse, then decides whether to wait again or
            /// finish.
            /// </summary>
            public override bool MoveNext()
            {
                // Once finished, further calls do nothing and report the end of the sequence.
                if (_state == 1) return false;
                if (_state == 2)
                {
                    // While the owner's hp is zero or below, a pulse deals no damage, but tick
                    // still advances, so the aura's total length does not change.
                    if (self.mChar.hp > 0)
                    {
                        // The mask is the fixed value 130816 minus the bit for this object's own
                        // layer. It is rebuilt on every pulse, so a layer change between pulses is
                        // picked up.
                        targetMask = 130816 - (1 << ((UnityEngine.Component)self).gameObject.layer);
                        // Targets are searched around the owner's current position, so the aura
                        // follows the owner as it moves.
                        targets = Damage.FindAreaTarget(self.myTransform.position, 4f, 4f, targetMask);
                        hitCount = 0;
                        targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
                        while (targetEnumerator.MoveNext())
                        {
                            object current = targetEnumerator.Current;
                            if (!(current is UnityEngine.GameObject)) current = RuntimeServices.Coerce(current, typeof(UnityEngine.GameObject));
                            target = (UnityEngine.GameObject)current;
                            // Damage falls off with squared distance. With level 30 and a target 3
                            // units away: 30 * 0.04 = 1.2, 40 - 9 = 31, and 1.2 * 31 = 37.2,
                            // floored to 37. A target at the centre takes 48. The factor turns
                            // negative only if the squared distance goes above 40.
                            damage = UnityEngine.Mathf.FloorToInt(level * 0.04f * (40f - (target.transform.position - self.myTransform.position).sqrMagnitude));
                            UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                            // Each found target gets its own hit call with its own distance-based
                            // damage.
                            self.mChar.hit(177, target, damage, 1, 0, UnityEngine.Vector3.zero);
                            UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                        }
                    }
                    // Counting here, outside the hp check, keeps the pulse count fixed at 24
                    // whatever happens to the owner.
                    tick++;
                }
                else
                {
                    // Setup runs on every client: the timeout, onSupport and the ring effect. Only
                    // the owning client (isMine) goes on to compute a level and deal damage.
                    self.mChar.addTimeOut("mineWalker", 600f);
                    self.onSupport();
                    // The ring prefab is loaded once and cached on Bat, so later casts reuse it.
                    // If it cannot be found, an error is logged and the skill carries on without
                    // the visual.
                    if (!(bool)(UnityEngine.Object)self.mineWalkerRingEffect) self.mineWalkerRingEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/mineWalker_ring", typeof(UnityEngine.GameObject));
                    if ((bool)(UnityEngine.Object)self.mineWalkerRingEffect) self.mChar.createEffect(self.mineWalkerRingEffect, self.myTransform.position, UnityEngine.Quaternion.identity); else UnityEngine.Debug.LogError("Cannot find mineWalker_ring Effect");
                    // Non-owning clients finish here, right after the visuals.
                    if (!self.mChar.isMine)
                    {
                        YieldDefault(1);
                        return false;
                    }

                    // The hero level is clamped to 0..60. If it is above the owner's own Lv, the
                    // two are averaged and floored. For example, hero level 40 and Lv 20 give
                    // floor(0.5 * 60) = 30, while hero level 10 and Lv 20 stay at 10.
                    level = UnityEngine.Mathf.Clamp(CharacterData.getTypeLv("Mole"), 0, 60);
                    if (level > self.mChar.Lv) level = UnityEngine.Mathf.FloorToInt(0.5f * (level + self.mChar.Lv));
                    // A level of 0 (including any negative value clamped up to 0) logs an error
                    // and ends the skill before any pulse.
                    if (level > 0)
                    {
                        tick = 0;
                    }
                    else
                    {
                        UnityEngine.Debug.LogError("Support Skill Error");
                        YieldDefault(1);
                        return false;
                    }
                }

                // Reached after setup and after each pulse. Since tick starts at 0, there are 24
                // waits of 0.5 s and 24 pulses before the routine ends.
                if (tick < 24)
                {
                    return Yield(2, new UnityEngine.WaitForSeconds(0.5f));
                }
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// One-shot heal skill. The generator only stores the Bat it acts for.
    /// </summary>
    [System.Serializable]
    internal sealed class DivineChannelGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal Bat self;

        public DivineChannelGenerator(Bat self_) => self = self_;

        /// <summary>
        /// Each GetEnumerator call builds a fresh enumerator, so one generator can be run more than
        /// once, and each run starts from setup.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new DivineChannelEnumerator(self);
        /// <summary>
        /// The first call shows effects and plays a voice. For the owner only, a second call (state
        /// 2) after 0.2 s does the healing, then the routine finishes.
        /// </summary>
        [System.Serializable]
        internal sealed class DivineChannelEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int level;
            internal int allyMask;
            internal UnityScript.Lang.Array allies;
            internal int healedCount;
            internal UnityEngine.GameObject ally;
            internal CharacterControl allyControl;
            internal System.Collections.IEnumerator allyEnumerator;
            internal Bat self;

            public DivineChannelEnumerator(Bat self_) => self = self_;

            public override bool MoveNext()
            {
                if (_state == 1) return false;
                if (_state != 2)
                {
                    // Setup runs on every client, whoever owns the character.
                    self.mChar.addTimeOut("divineChannel", 600f);
                    if (!(bool)(UnityEngine.Object)self.divineChannelRingEffect) self.divineChannelRingEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/divineChannel_ring", typeof(UnityEngine.GameObject));
                    if ((bool)(UnityEngine.Object)self.divineChannelRingEffect) self.mChar.createEffect(self.divineChannelRingEffect, self.myTransform.position, UnityEngine.Quaternion.identity); else UnityEngine.Debug.LogError("Cannot find divineChannel_ring Effect");
                    // A voice plays only if the "pvoice" preference is nonzero (it defaults to 1
                    // when unset). It also needs the character to be the local one, or the game
                    // type to be above 4 with Game.mTeam equal to mOriginalLayer - 7.
                    if ((UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0) && (self.mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == self.mChar.mOriginalLayer - 7))))
                    {
                        // Random.Range with integer bounds excludes the upper bound, so this picks
                        // 0 or 1, giving each of the two voice lines an even chance.
                        if (UnityEngine.Random.Range(0, 2) == 0)
                        {
                            if (!(bool)(UnityEngine.Object)self.divineChannelVoice1) self.divineChannelVoice1 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divineChannel1", typeof(UnityEngine.AudioClip));
                            // Another player's character plays the clip at 0.75 volume; your own
                            // plays at full volume.
                            if ((bool)(UnityEngine.Object)self.divineChannelVoice1) ((UnityEngine.Component)self).audio.PlayOneShot(self.divineChannelVoice1, !self.mChar.isMine ? 0.75f : 1f); else UnityEngine.Debug.LogError("Cannot find divineChannel1 voice");
                        }
                        else
                        {
                            if (!(bool)(UnityEngine.Object)self.divineChannelVoice2) self.divineChannelVoice2 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divineChannel2", typeof(UnityEngine.AudioClip));
                            if ((bool)(UnityEngine.Object)self.divineChannelVoice2) ((UnityEngine.Component)self).audio.PlayOneShot(self.divineChannelVoice2, !self.mChar.isMine ? 0.75f : 1f); else UnityEngine.Debug.LogError("Cannot find divineChannel2 voice");
                        }
                    }
                    // Only the owning client waits and goes on to heal; the others end here.
                    if (self.mChar.isMine)
                    {
                        return Yield(2, new UnityEngine.WaitForSeconds(0.2f));
                    }
                    YieldDefault(1);
                    return false;
                }

                // Same level rule as the damage aura: clamp to 0..60, then average with the
                // owner's Lv if above it.
                level = UnityEngine.Mathf.Clamp(CharacterData.getTypeLv("Sheep"), 0, 60);
                if (level > self.mChar.Lv) level = UnityEngine.Mathf.FloorToInt(0.5f * (level + self.mChar.Lv));
                if (level > 0)
                {
                    // The caster heals itself for level * 8, for example 240 at level 30.
                    self.mChar.RPC_AddHeal(180, UnityEngine.Mathf.FloorToInt(level * 8), 0, 0, 0, 0, self.mChar.ActorNr);
                    // This mask holds only the caster's own layer bit, so the search returns
                    // objects on the same layer as the caster.
                    allyMask = 1 << ((UnityEngine.Component)self).gameObject.layer;
                    allies = Damage.FindAreaTarget(self.myTransform.position, 12f, 4f, allyMask);
                    healedCount = 0;
                    allyEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(allies);
                    while (allyEnumerator.MoveNext())
                    {
                        object current = allyEnumerator.Current;
                        if (!(current is UnityEngine.GameObject)) current = RuntimeServices.Coerce(current, typeof(UnityEngine.GameObject));
                        ally = (UnityEngine.GameObject)current;
                        // The caster itself is skipped, and at most five others are processed.
                        // healedCount also goes up when an ally has no CharacterControl, so such
                        // an object still uses up one of the five places.
                        if (((UnityEngine.Object)ally != (UnityEngine.Object)((UnityEngine.Component)self).gameObject) && (healedCount < 5))
                        {
                            allyControl = (CharacterControl)ally.GetComponent(typeof(CharacterControl));
                            UnityScript.Lang.UnityRuntimeServices.Update(allyEnumerator, ally);
                            // Each ally heal is half the self heal, level * 4, for example 120 at
                            // level 30.
                            if ((bool)(UnityEngine.Object)allyControl) allyControl.RPC_AddHeal(180, UnityEngine.Mathf.FloorToInt(level * 4), 0, 0, 0, 0, self.mChar.ActorNr);
                            healedCount++;
                        }
                    }
                }
                else
                {
                    UnityEngine.Debug.LogError("Support Skill Error");
                }
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Emote routine. It stores the emote name and the position and facing to apply when it starts.
    /// </summary>
    [System.Serializable]
    internal sealed class EmotionGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal string emotionType;
        internal UnityEngine.Vector3 position;
        internal UnityEngine.Vector3 direction;
        internal Bat self;

        public EmotionGenerator(string eType, UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Bat self_)
        {
            emotionType = eType;
            position = mPos;
            direction = tDir;
            self = self_;
        }

        /// <summary>
        /// A fresh enumerator gets copies of the stored arguments, so each run starts from the
        /// beginning.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new EmotionEnumerator(emotionType, position, direction, self);
        /// <summary>
        /// The first call starts the emote. Short emotes wait 1.2 s and then reach state 4. Looping
        /// emotes, on the owner only, reach states 2 and 3 and watch for movement to cancel.
        /// </summary>
        [System.Serializable]
        internal sealed class EmotionEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal UnityEngine.AudioClip voiceClip;
            internal string voiceType;
            internal string shortEmotion;
            internal string longEmotion;
            internal string emotionType;
            internal UnityEngine.Vector3 position;
            internal UnityEngine.Vector3 direction;
            internal Bat self;

            public EmotionEnumerator(string eType, UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Bat self_)
            {
                emotionType = eType;
                position = mPos;
                direction = tDir;
                self = self_;
            }

            /// <summary>
            /// The switch handles resumed states; the first call falls through to the setup after
            /// it.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                case 1:
                    return false;
                case 2:
                case 3:
                    // The emote has been replaced when actionState or myCommand no longer match
                    // what this run set. The loop then stops without touching the character's
                    // state.
                    if (!(self.mChar.actionState == "emotion") || !(self.mChar.myCommand == emotionType))
                    {
                        return false;
                    }
                    // Movement cancels the emote only while chat is closed. The raw axes are
                    // summed, so holding up (+1) and left (-1) together gives 0 and does not
                    // cancel.
                    if (!Chat.ChatActive && (UnityEngine.Input.GetAxisRaw("Vertical") + UnityEngine.Input.GetAxisRaw("Horizontal") != 0f))
                    {
                        // The cancel is applied locally first, then the same position, forward and
                        // 0 are passed to ActionEvent under the name "RPC_emotion0".
                        self.RPC_emotion0(self.myTransform.position, self.myTransform.forward, 0);
                        self.ActionEvent("RPC_emotion0", self.myTransform.position, self.myTransform.forward, 0);
                        return false;
                    }
                    // This yields a null value and moves to state 3, so the next call repeats the
                    // same checks.
                    return YieldDefault(3);
                case 4:
                    // The character returns to standby only if this emote is still the current
                    // one. This keeps a late timer from undoing a newer action.
                    if ((self.mChar.actionState == "emotion") && (self.mChar.myCommand == emotionType))
                    {
                        self.mChar.actionState = "standby";
                        self.mChar.actionTime = UnityEngine.Time.time;
                        self.mChar.myCommand = "none";
                        self.mChar.nPosition = self.myTransform.position;
                        YieldDefault(1);
                    }
                    return false;
                }

                // A voice plays only if "pvoice" is on and more than 2 s have passed since
                // mChar.actionTime. Either the character must be the local one, the game code must
                // be 31, or the team must match as in the heal skill. The time check reads
                // actionTime before it is reset further down.
                if ((UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0) && !(UnityEngine.Time.time <= self.mChar.actionTime + 2f)
                    && (self.mChar.isMine || (Game.mGameCode == 31) || ((Game.mGameType > 4) && (Game.mTeam == self.mChar.mOriginalLayer - 7))))
                {
                    voiceClip = null;
                    voiceType = emotionType;
                    // "emo_chat" picks chat1, chat2 or chat3, since the integer Range excludes 4.
                    // Any other name drops its first four characters, so "emo_cry" loads
                    // "Voices/cry". A name shorter than four characters makes Substring throw. A
                    // missing clip is silently skipped.
                    if (voiceType == "emo_chat") voiceClip = (UnityEngine.AudioClip)UnityEngine.Resources.Load(RuntimeServices.op_Addition("GameAssets/Characters/Heroes/Bat/Voices/chat", UnityEngine.Random.Range(1, 4)), typeof(UnityEngine.AudioClip)); else voiceClip = (UnityEngine.AudioClip)UnityEngine.Resources.Load(RuntimeServices.op_Addition("GameAssets/Characters/Heroes/Bat/Voices/", emotionType.Substring(4, UnityScript.Lang.Extensions.get_length(emotionType) - 4)), typeof(UnityEngine.AudioClip));
                    if ((bool)(UnityEngine.Object)voiceClip) ((UnityEngine.Component)self).audio.PlayOneShot(voiceClip);
                }

                // The character snaps to the given position and faces along the flattened
                // direction. The emote's state is then written so later steps can check it.
                self.myTransform.position = position;
                self.myTransform.LookAt(position + Math.vFlat(direction));
                self.mChar.actionState = "emotion";
                self.mChar.actionTime = UnityEngine.Time.time;
                self.mChar.myCommand = emotionType;
                self.mChar.addTimeOut(emotionType, 0.3f);
                self.mChar.vMovement = self.myTransform.forward;
                self.mChar.moveSpeed = 0f;

                // hi, wave, ty, bow and laugh are one-shot emotes. Every other name, including one
                // not listed, takes the looping branch.
                shortEmotion = emotionType;
                if ((shortEmotion == "emo_hi") || (shortEmotion == "emo_wave")) self.PlayAnimation("wave", 0.2f);
                else if ((shortEmotion == "emo_ty") || (shortEmotion == "emo_bow")) self.PlayAnimation("bow", 0.2f);
                else if (shortEmotion == "emo_laugh") self.PlayAnimation("laugh", 0.2f);
                else
                {
                    longEmotion = emotionType;
                    if (longEmotion == "emo_sit") self.PlayAnimation("sit", 0.2f);
                    else if (longEmotion == "emo_sleep") self.PlayAnimation("sleep", 0.2f);
                    else if (longEmotion == "emo_cheer") self.PlayAnimation("cheer", 0.2f);
                    else if (longEmotion == "emo_beg") self.PlayAnimation("beg", 0.2f);
                    else if (longEmotion == "emo_cry") self.PlayAnimation("cry", 0.2f);
                    else if ((longEmotion == "emo_talk") || (longEmotion == "emo_chat")) self.PlayAnimation("talk", 0.2f);
                    else if (longEmotion == "emo_pose")
                    {
                        // Pose checks run top to bottom and the first match wins. Most sets need
                        // weapon, armor and accessory to match. The 15 set needs only armor and
                        // accessory, and the 46, 56 and 66 sets need only weapon and accessory.
                        // Without a match the plain "pose" plays.
                        if ((self.mChar.weapon == "w_bat5") && (self.mChar.armor == "a_bat5")
                        && (self.mChar.accessory == "c_bat5"))
                        {
                            self.PlayAnimation("pose5", 0.2f);
                        }
                        else if ((self.mChar.armor == "a_bat15") && (self.mChar.accessory
                        == "c_bat15"))
                        {
                            self.PlayAnimation("pose15", 0.2f);
                        }
                        else if ((self.mChar.weapon == "w_bat25") && (self.mChar.armor == "a_bat25")
                        && (self.mChar.accessory == "c_bat25"))
                        {
                            self.PlayAnimation("pose25", 0.2f);
                        }
                        else if ((self.mChar.weapon == "w_bat35") && (self.mChar.armor == "a_bat35")
                        && (self.mChar.accessory == "c_bat35"))
                        {
                            self.PlayAnimation("pose35", 0.2f);
                        }
                        else if ((self.mChar.weapon == "w_bat45") && (self.mChar.armor == "a_bat45")
                        && (self.mChar.accessory == "c_bat45"))
                        {
                            self.PlayAnimation("pose45", 0.2f);
                        }
                        else if ((self.mChar.weapon == "w_bat58") && (self.mChar.armor == "a_all58")
                        && (self.mChar.accessory == "c_all58"))
                        {
                            self.PlayAnimation("pose58", 0.2f);
                        }
                        else if ((self.mChar.weapon == "w_bat65") && (self.mChar.armor == "a_bat65")
                        && (self.mChar.accessory == "c_bat65"))
                        {
                            self.PlayAnimation("pose65", 0.2f);
                        }
                        else if ((self.mChar.weapon == "w_bat46") && (self.mChar.accessory == "c_all46"))
                        {
                            // The w_bat56 set with c_all56 stops all animation instead of playing
                            // a pose.
                            self.PlayAnimation("pose46", 0.2f);
                        }
                        else if ((self.mChar.weapon == "w_bat56") && (self.mChar.accessory == "c_all56"))
                        {
                            ((UnityEngine.Component)self).animation.Stop();
                        }
                        else if ((self.mChar.weapon == "w_bat66") && (self.mChar.accessory == "c_all66"))
                        {
                            self.PlayAnimation("pose66", 0.2f);
                        }
                        else
                        {
                            self.PlayAnimation("pose", 0.2f);
                        }
                    }
                    else if (longEmotion == "emo_battle")
                    {
                        self.PlayAnimation("battle", 0.2f);
                        // With weapon w_bat65 and mWep1 present, each battle emote cross-fades the
                        // weapon's animation. openWeaponNext lives on Bat and flips each time, so
                        // successive battle emotes alternate between open and close.
                        if (self.mChar.weapon == "w_bat65" && (UnityEngine.Object)self.mChar.mWep1 != (UnityEngine.Object)null)
                        {
                            if (self.openWeaponNext) self.mChar.mWep1.animation.CrossFade("open"); else self.mChar.mWep1.animation.CrossFade("close");
                            self.openWeaponNext = !self.openWeaponNext;
                        }
                    }
                    else if (longEmotion == "emo_dance") self.PlayAnimation("dance", 0.2f);

                    ((UnityEngine.Component)self).animation.wrapMode = UnityEngine.WrapMode.Loop;
                    // Looping emotes end at once for other players' characters. Only the owner
                    // polls for movement to cancel.
                    if (!self.mChar.isMine)
                    {
                        return false;
                    }
                    // The owner's first check for cancelling comes after 0.5 s.
                    return Yield(2, new UnityEngine.WaitForSeconds(0.5f));
                }

                ((UnityEngine.Component)self).animation.wrapMode = UnityEngine.WrapMode.Once;
                // One-shot emotes play once. After 1.2 s, state 4 puts the character back to
                // standby if nothing replaced the emote.
                return Yield(4, new UnityEngine.WaitForSeconds(1.2f));
            }
        }
    }

    [System.Serializable]
    internal sealed partial class UseItemGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        /// <summary>
        /// Position, direction and targetId are stored and copied into each enumerator it creates.
        /// </summary>
        internal UnityEngine.Vector3 position;
        internal UnityEngine.Vector3 direction;
        internal int targetId;
        internal Bat self;

        public UseItemGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Bat self_)
        {
            position = mPos;
            direction = tDir;
            targetId = tID;
            self = self_;
        }

        /// <summary>
        /// Each call gives an independent run with its own copy of the arguments.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new UseItemEnumerator(position, direction, targetId, self);
        [System.Serializable]
        internal sealed partial class UseItemEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int rdw;
            internal UnityScript.Lang.Array rdx;
            internal CharacterControl rdy;
            internal int rdz;
            internal UnityEngine.GameObject rea;
            internal UnityEngine.GameObject reb;
            internal System.Collections.IEnumerator rec;
            internal UnityEngine.GameObject ree;
            internal UnityEngine.GameObject reg;
            internal System.Collections.IEnumerator reh;
            internal UnityEngine.GameObject rei;
            internal UnityEngine.GameObject rej;
            internal System.Collections.IEnumerator rek;
            internal UnityEngine.GameObject rel;
            internal UnityEngine.GameObject rem;
            internal System.Collections.IEnumerator ren;
            internal UnityEngine.GameObject reo;
            internal int rep;
            internal UnityEngine.GameObject req;
            internal System.Collections.IEnumerator rer;
            internal UnityEngine.GameObject res;
            internal UnityEngine.GameObject ret;
            internal System.Collections.IEnumerator reu;
            internal UnityEngine.GameObject rev;
            internal UnityEngine.GameObject rew;
            internal UnityEngine.GameObject rex;
            internal System.Collections.IEnumerator rey;
            internal UnityEngine.GameObject rez;
            internal UnityEngine.GameObject rfa;
            internal System.Collections.IEnumerator rfb;
            internal UnityEngine.GameObject rfc;
            internal UnityEngine.GameObject rfd;
            internal System.Collections.IEnumerator rfe;
            internal UnityEngine.GameObject rff;
            internal UnityEngine.GameObject rfg;
            internal System.Collections.IEnumerator rfh;
            internal UnityEngine.GameObject rfi;
            internal UnityEngine.GameObject rfj;
            internal System.Collections.IEnumerator rfk;
            internal UnityEngine.GameObject rfl;
            internal UnityEngine.GameObject rfm;
            internal System.Collections.IEnumerator rfn;
            internal UnityEngine.GameObject rfo;
            internal float rfp;
            internal UnityEngine.GameObject rfq;
            internal System.Collections.IEnumerator rfr;
            internal UnityEngine.GameObject rfs;
            internal float rft;
            internal UnityEngine.GameObject rfu;
            internal System.Collections.IEnumerator rfv;
            internal UnityEngine.GameObject rfw;
            internal float rfx;
            internal UnityEngine.GameObject rfy;
            internal System.Collections.IEnumerator rfz;
            internal UnityEngine.GameObject rga;
            internal float rgb;
            internal UnityEngine.GameObject rgc;
            internal System.Collections.IEnumerator rgd;
            internal UnityEngine.GameObject rge;
            internal UnityEngine.GameObject rgf;
            internal BoostEraser rgg;
            internal UnityEngine.GameObject rgh;
            internal UnityEngine.GameObject rgi;
            internal UnityEngine.GameObject rgj;
            internal WaterBall rgk;
            internal UnityEngine.GameObject rgl;
            internal UnityEngine.GameObject rgm;
            internal PaperPlane rgn;
            internal UnityEngine.GameObject rgo;
            internal UnityEngine.GameObject rgp;
            internal UnityEngine.GameObject rgq;
            internal System.Collections.IEnumerator rgr;
            internal UnityEngine.GameObject rgs;
            internal UnityEngine.GameObject rgt;
            internal System.Collections.IEnumerator rgu;
            internal UnityEngine.GameObject rgv;
            internal UnityEngine.GameObject rgw;
            internal System.Collections.IEnumerator rgx;
            internal UnityEngine.GameObject rgy;
            internal UnityEngine.GameObject rgz;
            internal System.Collections.IEnumerator rha;
            internal UnityEngine.Vector3 position;
            internal UnityEngine.Vector3 direction;
            internal int targetId;
            internal Bat self;

            public UseItemEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Bat self_)
            {
                position = mPos;
                direction = tDir;
                targetId = tID;
                self = self_;
            }

            /// <summary>
            /// Inner sequence created from Fire on the first step and kept so later calls resume
            /// it.
            /// </summary>
            internal System.Collections.IEnumerator body;

            // The effect of each item is written as Fire (Bat.ItemEffects); its waits are yielded from here.
            public override bool MoveNext()
            {
                if (_state == 1) return false;
                // The inner sequence is created on the first call only.
                if (body == null) body = Fire();
                // Each value from the inner sequence is passed on as a WaitForSeconds using a cast
                // that gives null for any other type. When it runs out, this routine finishes.
                if (body.MoveNext()) return Yield(2, body.Current as UnityEngine.WaitForSeconds);
                YieldDefault(1);
                return false;
            }
        }
    }
}
