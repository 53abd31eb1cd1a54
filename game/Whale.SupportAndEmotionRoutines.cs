/*
 * Runs the timed parts of three support skills, the emotes and item use as Unity coroutines built
 * on Boo generator classes. Each generator keeps its constructor arguments and builds a fresh
 * enumerator per enumeration; each enumerator's MoveNext is a state machine on _state, where the
 * default branch is the first pass, state 2 (and 3 and 4 for emotes) resumes after a yielded wait,
 * and state 1 marks the end. The assassinate, ring-damage and heal routines share one level rule:
 * the stored level of another hero type, clamped to 0..60 and averaged down toward the caster's
 * own Lv when higher. On the non-owning clients that run them, these skills only show effects and
 * play voices; damage and heals come from the isMine client. The emote routine writes mChar's
 * actionState, myCommand and actionTime and polls them afterwards to know when to stop.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public partial class Whale : UnityEngine.MonoBehaviour
{
    internal sealed partial class AssassinateGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal sealed partial class AssassinateEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Two passes. The first registers the cooldown, may play a voice, resolves the target
            /// and flashes the screen, then waits 0.2 s in state 2. The second shows the hit effect
            /// and, on the owning client, deals damage. YieldDefault(1) followed by return false
            /// leaves the enumerator in state 1, so any later MoveNext returns false at once.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // The hit effect and damage run 0.2 s after the red flash, so the target
                        // may have been destroyed meanwhile; victim is checked again here.
                        if (victim)
                        {
                            // The hit prefab is loaded from Resources once and cached on the Whale
                            // for later casts, then spawned with a plain Instantiate at the centre
                            // of the victim's collider bounds.
                            if (!self.assassinateHitEffect) self.assassinateHitEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/assassinate_hit", typeof(UnityEngine.GameObject));
                            if (self.assassinateHitEffect) UnityEngine.Object.Instantiate(self.assassinateHitEffect, victim.collider.bounds.center, UnityEngine.Quaternion.identity);else UnityEngine.Debug.LogError("Cannot find assassinate_hit Effect");
                        }
                        // Damage is only applied on the caster's own client and only while the
                        // caster is alive; other clients see just the effect.
                        if (self.mChar.isMine && self.mChar.hp > 0)
                        {
                            // Skill level is the stored "Cat" level clamped to 0..60, averaged
                            // with the caster's Lv when higher: a stored 50 with Lv 30 gives
                            // floor(0.5 × 80) = 40.
                            skillLevel = UnityEngine.Mathf.Clamp(CharacterData.getTypeLv("Cat"), 0, 60);
                            if (skillLevel > self.mChar.Lv) skillLevel = UnityEngine.Mathf.FloorToInt(0.5f * (skillLevel + self.mChar.Lv));
                            // The error log is reached when the level is 0 or when the victim no
                            // longer exists.
                            if (skillLevel > 0 && victim)
                            {
                                // proximity is 40 minus the distance, kept in 10..40: 5 units away
                                // gives 35, distance 0 gives 40, and 30 units or more gives the
                                // floor of 10.
                                proximity = UnityEngine.Mathf.Clamp(40f - (victim.transform.position - self.transform.position).magnitude, 10f, 40f);
                                victimControl = (CharacterControl)victim.GetComponent(typeof(CharacterControl));
                                // Damage is 0.5 × skillLevel × proximity, capped at half the
                                // victim's mhp and truncated to int. For example, level 40 at 5
                                // units gives 0.5 × 40 × 35 = 700, or half of mhp if that is
                                // lower. Nothing is sent when the victim has no CharacterControl.
                                if (victimControl) self.mChar.hit(175, victim, (int)UnityEngine.Mathf.Min(0.5f * skillLevel * proximity, 0.5f * victimControl.mhp), 0, 0, UnityEngine.Vector3.zero);
                            }else UnityEngine.Debug.LogError("Support Skill Error");
                        }
                        YieldDefault(1);
                        return false;
                }
                // The 600 s timeout under "assassinate" is registered before any other step, so it
                // holds even when targetId is 0 and the routine ends early.
                self.mChar.addTimeOut("assassinate", 600f);
                // A voice needs the "pvoice" preference (default 1) to be nonzero, and either an
                // isMine caster or a game type above 4 with Game.mTeam equal to the caster's
                // mOriginalLayer minus 7. Random.Range(0, 2) picks one of two clips with even
                // odds. Volume is 1 for the isMine caster and 0.75 otherwise.
                if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0) if (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7) if (UnityEngine.Random.Range(0, 2) == 0)
                            {
                                if (!self.assassinate1Voice) self.assassinate1Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/assassinate1", typeof(UnityEngine.AudioClip));
                                if (self.assassinate1Voice) self.audio.PlayOneShot(self.assassinate1Voice, !self.mChar.isMine ? 0.75f : 1f);else UnityEngine.Debug.LogError("Cannot find assassinate1 voice");
                            }else
                            {
                                if (!self.assassinate2Voice) self.assassinate2Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/assassinate2", typeof(UnityEngine.AudioClip));
                                if (self.assassinate2Voice) self.audio.PlayOneShot(self.assassinate2Voice, !self.mChar.isMine ? 0.75f : 1f);else UnityEngine.Debug.LogError("Cannot find assassinate2 voice");
                            }
                // Target id 0 ends the routine after the cooldown and voice, with no flash, effect
                // or damage.
                if (targetId == 0)
                {
                    YieldDefault(1);
                    return false;
                }
                // The id is looked up in PhotonClient.ActorNrList and coerced to a GameObject
                // through the Boo runtime if needed; the result stays in victim for the second
                // pass.
                object target = PhotonClient.ActorNrList[targetId];
                if (!(target is UnityEngine.GameObject)) target = Boo.Lang.Runtime.RuntimeServices.Coerce(target, typeof(UnityEngine.GameObject));
                victim = (UnityEngine.GameObject)target;
                // The red colour ramp goes on the main camera's CameraEffect only when the caster
                // or the victim is Game.mPlayer, and never when the lookup found no victim.
                if (victim) if (self.gameObject == Game.mPlayer || victim == Game.mPlayer)
                        {
                            cameraEffect = (CameraEffect)UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                            cameraEffect.AddColorRamp("redRamp", "none", 1f, new UnityEngine.Vector4(0.1f, 0.1f, 0f, 0f));
                        }
                // Yield(2, …) records state 2 and hands Unity a 0.2 s wait, so the next MoveNext
                // enters case 2.
                return Yield(2, new UnityEngine.WaitForSeconds(0.2f));
            }
        }

    }

    /// <summary>
    /// Generator for the ring skill; each enumeration starts a new MineWalkerEnumerator with its own tick count.
    /// </summary>
    [System.Serializable]
    internal sealed class MineWalkerGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        /// <summary>
        /// The Whale whose mChar, transform and cached ring effect the skill uses; it is handed to
        /// every enumerator this creates.
        /// </summary>
        internal Whale owner;

        public MineWalkerGenerator(Whale self_) => owner = self_;

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new Whale.MineWalkerGenerator.MineWalkerEnumerator(owner);

        [System.Serializable]
        internal sealed class MineWalkerEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {

            /// <summary>
            /// Computed once in the first pass and reused by every pulse.
            /// </summary>
            internal int skillLevel;
            /// <summary>
            /// Counts finished pulses; waiting continues while it is below 24.
            /// </summary>
            internal int tick;
            internal int targetMask;
            internal UnityScript.Lang.Array targets;
            internal UnityEngine.GameObject target;
            internal int damage;
            internal System.Collections.IEnumerator targetEnumerator;
            internal Whale owner;

            public MineWalkerEnumerator(Whale self_) => owner = self_;

            /// <summary>
            /// In the first pass, every client running this registers the 600 s cooldown, calls
            /// onSupport and shows the ring. Only the owning client goes on to reset tick and start
            /// a loop of 0.5 s waits. Each resume in state 2 is one damage pulse followed by
            /// tick++, and the loop ends once tick reaches 24. A full run is therefore 24 pulses
            /// over about 12 seconds, the first 0.5 s after the cast.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // A dead caster skips the damage for that pulse, but tick still advances,
                        // so the ring's duration stays the same.
                        if (owner.mChar.hp > 0)
                        {
                            // The area search takes the fixed layer mask less the caster's own
                            // layer bit. It is centred on the caster's current position at each
                            // pulse, so the ring follows the caster as it moves.
                            targetMask = 130816 - (1 << owner.gameObject.layer);
                            targets = Damage.FindAreaTarget(owner.transform.position, 4f, 4f, targetMask);
                            targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
                            while (targetEnumerator.MoveNext())
                            {
                                object current = targetEnumerator.Current;
                                if (!(current is UnityEngine.GameObject)) current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(UnityEngine.GameObject));
                                target = (UnityEngine.GameObject)current;
                                // Damage falls off with squared distance: floor(skillLevel × 0.04
                                // × (40 − d²)). For example, level 40 at 3 units gives 40 × 0.04 ×
                                // 31 = 49.6, which floors to 49.
                                damage = UnityEngine.Mathf.FloorToInt(skillLevel * 0.04f * (40f - (target.transform.position - owner.transform.position).sqrMagnitude));
                                UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                                owner.mChar.hit(177, target, damage, 1, 0, UnityEngine.Vector3.zero);
                                UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                            }
                        }
                        tick++;
                        break;
                    default:
                        owner.mChar.addTimeOut("mineWalker", 600f);
                        owner.onSupport();
                        if (!owner.mineWalkerRingEffect) owner.mineWalkerRingEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/mineWalker_ring", typeof(UnityEngine.GameObject));
                        if (owner.mineWalkerRingEffect) owner.mChar.createEffect(owner.mineWalkerRingEffect, owner.transform.position, UnityEngine.Quaternion.identity);else UnityEngine.Debug.LogError("Cannot find mineWalker_ring Effect");
                        if (!owner.mChar.isMine)
                        {
                            YieldDefault(1);
                            return false;
                        }
                        // The level comes from the "Mole" entry, with the same clamp-and-average
                        // rule as the other support skills.
                        skillLevel = UnityEngine.Mathf.Clamp(CharacterData.getTypeLv("Mole"), 0, 60);
                        if (skillLevel > owner.mChar.Lv) skillLevel = UnityEngine.Mathf.FloorToInt(0.5f * (skillLevel + owner.mChar.Lv));
                        if (skillLevel > 0)
                        {
                            tick = 0;
                        }
                        else
                        {
                            // A level of 0 logs and ends before any pulse; the cooldown and ring
                            // effect set above remain.
                            UnityEngine.Debug.LogError("Support Skill Error");
                            YieldDefault(1);
                            return false;
                        }
                        break;
                }
                // Reached after the first pass and after every pulse, so the same 24-pulse limit
                // governs both the first wait and each later one.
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
    /// Holds the casting Whale and gives each enumeration a fresh DivineChannelEnumerator, which
    /// heals the caster and nearby allies once after a 0.2 s delay.
    /// </summary>
    [System.Serializable]
    internal sealed class DivineChannelGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal Whale owner;

        public DivineChannelGenerator(Whale self_) => owner = self_;

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new Whale.DivineChannelGenerator.DivineChannelEnumerator(owner);

        [System.Serializable]
        internal sealed class DivineChannelEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {

            internal int skillLevel;
            internal int allyMask;
            internal UnityScript.Lang.Array allies;
            /// <summary>
            /// Allies healed in this cast; it stops further heals once it reaches five.
            /// </summary>
            internal int healedCount;
            internal UnityEngine.GameObject ally;
            internal CharacterControl allyControl;
            internal System.Collections.IEnumerator allyEnumerator;
            internal Whale owner;

            public DivineChannelEnumerator(Whale self_) => owner = self_;

            /// <summary>
            /// The first pass sets the 600 s cooldown, shows the ring and may play a voice on each
            /// client that runs it. Only the owning client then waits 0.2 s, and in state 2 it
            /// applies all heals in one go and finishes.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // Same level rule with the "Sheep" entry: clamp to 0..60, then average
                        // with the caster's Lv when higher.
                        skillLevel = UnityEngine.Mathf.Clamp(CharacterData.getTypeLv("Sheep"), 0, 60);
                        if (skillLevel > owner.mChar.Lv) skillLevel = UnityEngine.Mathf.FloorToInt(0.5f * (skillLevel + owner.mChar.Lv));
                        if (skillLevel > 0)
                        {
                            // The caster gets skillLevel × 8 and each other ally skillLevel × 4,
                            // both as heal type 180 credited to the caster's ActorNr. For example,
                            // level 40 heals the caster 320 and each ally 160.
                            owner.mChar.RPC_AddHeal(180, UnityEngine.Mathf.FloorToInt(skillLevel * 8), 0, 0, 0, 0, owner.mChar.ActorNr);
                            // The mask holds only the caster's own layer, so only objects on that
                            // layer are found around the caster.
                            allyMask = 1 << owner.gameObject.layer;
                            allies = Damage.FindAreaTarget(owner.transform.position, 12f, 4f, allyMask);
                            healedCount = 0;
                            allyEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(allies);
                            while (allyEnumerator.MoveNext())
                            {
                                object current = allyEnumerator.Current;
                                if (!(current is UnityEngine.GameObject)) current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(UnityEngine.GameObject));
                                ally = (UnityEngine.GameObject)current;
                                // The caster is skipped here because it was already healed above
                                // at the double rate. At most five others are handled, in the
                                // order FindAreaTarget returns them. An object without a
                                // CharacterControl gets no heal but still counts toward the five.
                                if (ally != owner.gameObject && healedCount < 5)
                                {
                                    allyControl = (CharacterControl)ally.GetComponent(typeof(CharacterControl));
                                    UnityScript.Lang.UnityRuntimeServices.Update(allyEnumerator, ally);
                                    if (allyControl) allyControl.RPC_AddHeal(180, UnityEngine.Mathf.FloorToInt(skillLevel * 4), 0, 0, 0, 0, owner.mChar.ActorNr);
                                    healedCount++;
                                }
                            }
                        }else UnityEngine.Debug.LogError("Support Skill Error");
                        YieldDefault(1);
                        return false;
                }
                // Cooldown, ring and voice come before the ownership check, so every client
                // running this shows them. The voice follows the same preference, team and 50/50
                // rules as the assassinate voice.
                owner.mChar.addTimeOut("divineChannel", 600f);
                if (!owner.divineChannelRingEffect) owner.divineChannelRingEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/divineChannel_ring", typeof(UnityEngine.GameObject));
                if (owner.divineChannelRingEffect) owner.mChar.createEffect(owner.divineChannelRingEffect, owner.transform.position, UnityEngine.Quaternion.identity);else UnityEngine.Debug.LogError("Cannot find divineChannel_ring Effect");
                if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0) if (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7) if (UnityEngine.Random.Range(0, 2) == 0)
                            {
                                if (!owner.divineChannel1Voice) owner.divineChannel1Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divineChannel1", typeof(UnityEngine.AudioClip));
                                if (owner.divineChannel1Voice) owner.audio.PlayOneShot(owner.divineChannel1Voice, !owner.mChar.isMine ? 0.75f : 1f);else UnityEngine.Debug.LogError("Cannot find divineChannel1 voice");
                            }else
                            {
                                if (!owner.divineChannel2Voice) owner.divineChannel2Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divineChannel2", typeof(UnityEngine.AudioClip));
                                if (owner.divineChannel2Voice) owner.audio.PlayOneShot(owner.divineChannel2Voice, !owner.mChar.isMine ? 0.75f : 1f);else UnityEngine.Debug.LogError("Cannot find divineChannel2 voice");
                            }
                // Non-owning clients stop here, so heals are sent only from the caster's own
                // client.
                if (!owner.mChar.isMine)
                {
                    YieldDefault(1);
                    return false;
                }
                return Yield(2, new UnityEngine.WaitForSeconds(0.2f));
            }
        }

    }

    /// <summary>
    /// Holds the emote key, the position and facing to snap to, and the Whale; each enumeration
    /// copies them into a new EmotionEnumerator.
    /// </summary>
    [System.Serializable]
    internal sealed class EmotionGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal string emotionType;
        internal UnityEngine.Vector3 position;
        internal UnityEngine.Vector3 direction;
        internal Whale owner;

        public EmotionGenerator(string eType, UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Whale self_)
        {
            emotionType = eType;
            position = mPos;
            direction = tDir;
            owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new Whale.EmotionGenerator.EmotionEnumerator(emotionType, position, direction, owner);

        [System.Serializable]
        internal sealed class EmotionEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {

            internal UnityEngine.AudioClip voice;
            internal string voiceKey;
            internal string gestureKey;
            internal string loopKey;
            internal string emotionType;
            internal UnityEngine.Vector3 position;
            internal UnityEngine.Vector3 direction;
            internal Whale owner;

            public EmotionEnumerator(string eType, UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Whale self_)
            {
                emotionType = eType;
                position = mPos;
                direction = tDir;
                owner = self_;
            }

            /// <summary>
            /// The first pass may play a voice, places and turns the character, marks mChar as in
            /// this emote and starts its animation. The wave, bow and laugh gestures play once,
            /// wait 1.2 s and go to state 4, which returns the character to standby. Every other
            /// key is treated as a looping pose: the owning client waits 0.5 s, then polls each
            /// frame in states 2 and 3 until the emote is replaced or movement input cancels it.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                    case 3:
                        // Stops without touching anything once another command has replaced this
                        // emote, leaving the new state as it is.
                        if (owner.mChar.actionState != "emotion" || owner.mChar.myCommand != emotionType)
                        {
                            return false;
                        }
                        // Movement input ends the loop unless chat is active, so keys typed into
                        // chat don't cancel the emote. The cancel is applied here through
                        // RPC_emotion0 and also raised with ActionEvent using the same arguments,
                        // and then polling stops.
                        if (!Chat.ChatActive && UnityEngine.Input.GetAxisRaw("Vertical") + UnityEngine.Input.GetAxisRaw("Horizontal") != 0f)
                        {
                            owner.RPC_emotion0(owner.transform.position, owner.transform.forward, 0);
                            owner.ActionEvent("RPC_emotion0", owner.transform.position, owner.transform.forward, 0);
                            return false;
                        }
                        // YieldDefault(3) yields null, which Unity treats as a one-frame wait, so
                        // the checks above run again every frame.
                        return YieldDefault(3);
                    case 4:
                        // The reset only happens if this gesture is still current after 1.2 s; if
                        // another command took over, it is left alone. Setting actionTime to now
                        // also restarts the 2 s voice throttle for the next emote.
                        if (owner.mChar.actionState == "emotion" && owner.mChar.myCommand == emotionType)
                        {
                            owner.mChar.actionState = "standby";
                            owner.mChar.actionTime = UnityEngine.Time.time;
                            owner.mChar.myCommand = "none";
                            owner.mChar.nPosition = owner.transform.position;
                            YieldDefault(1);
                        }
                        return false;
                }
                // The voice is throttled: it plays only if more than 2 s have passed since
                // mChar.actionTime. That value is read here before it is overwritten below, so
                // emotes repeated in quick succession stay silent. It also needs "pvoice" on and
                // an isMine caster, game code 31, or game type above 4 with a matching team.
                if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0 && !(UnityEngine.Time.time <= owner.mChar.actionTime + 2f)) if (owner.mChar.isMine || Game.mGameCode == 31 || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7)
                        {
                            voice = null;
                            voiceKey = emotionType;
                            // "emo_chat" picks chat1 to chat5 at random, since the int form of
                            // Random.Range excludes the upper bound 6. Any other key drops its
                            // first four characters to form the clip name, so "emo_laugh" loads
                            // "laugh"; a key shorter than four characters makes Substring throw. A
                            // missing clip plays nothing.
                            if (voiceKey == "emo_chat") voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/chat" + UnityEngine.Random.Range(1, 6), typeof(UnityEngine.AudioClip));
                            else voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/" + emotionType.Substring(4, emotionType.Length - 4), typeof(UnityEngine.AudioClip));
                            if (voice) owner.audio.PlayOneShot(voice);
                        }
                // The character is snapped to the given position and turned toward direction after
                // Math.vFlat. Its movement vector is then set to the new facing with speed 0.
                owner.transform.position = position;
                owner.transform.LookAt(position + Math.vFlat(direction));
                owner.mChar.actionState = "emotion";
                owner.mChar.actionTime = UnityEngine.Time.time;
                owner.mChar.myCommand = emotionType;
                owner.mChar.addTimeOut(emotionType, 0.3f);
                owner.mChar.vMovement = owner.transform.forward;
                owner.mChar.moveSpeed = 0f;
                gestureKey = emotionType;
                // These gestures fall through to the Once wrap mode and the 1.2 s wait at the end.
                // Every other key, known or not, goes to the looping branch.
                if (gestureKey == "emo_hi" || gestureKey == "emo_wave") owner.PlayAnimation("wave", 0.2f);
                else if (gestureKey == "emo_ty" || gestureKey == "emo_bow") owner.PlayAnimation("bow", 0.2f);
                else if (gestureKey == "emo_laugh") owner.PlayAnimation("laugh", 0.2f);
                else
                {
                    loopKey = emotionType;
                    if (loopKey == "emo_sit") owner.PlayAnimation("sit", 0.2f);
                    else if (loopKey == "emo_sleep") owner.PlayAnimation("sleep", 0.2f);
                    else if (loopKey == "emo_cheer") owner.PlayAnimation("cheer", 0.2f);
                    else if (loopKey == "emo_beg") owner.PlayAnimation("beg", 0.2f);
                    else if (loopKey == "emo_cry") owner.PlayAnimation("cry", 0.2f);
                    else if (loopKey == "emo_talk" || loopKey == "emo_chat") owner.PlayAnimation("talk", 0.2f);
                    else if (loopKey == "emo_pose")
                    {
                        // Outfit poses are tested in order and the first match wins. Most need
                        // weapon, armor and accessory together; pose15 needs only armor and
                        // accessory and fades over 0.5 s. The w_whl56 set stops all animation
                        // instead of playing a clip. With no match, the plain "pose" clip plays.
                        if (owner.mChar.weapon == "w_whl5" && owner.mChar.armor == "a_whl5" && owner.mChar.accessory == "c_whl5") owner.PlayAnimation("pose5", 0.2f);
                        else if (owner.mChar.armor == "a_whl15" && owner.mChar.accessory == "c_whl15") owner.PlayAnimation("pose15", 0.5f);
                        else if (owner.mChar.weapon == "w_whl25" && owner.mChar.armor == "a_whl25" && owner.mChar.accessory == "c_whl25") owner.PlayAnimation("pose25", 0.2f);
                        else if (owner.mChar.weapon == "w_whl35" && owner.mChar.armor == "a_whl35" && owner.mChar.accessory == "c_whl35") owner.PlayAnimation("pose35", 0.2f);
                        else if (owner.mChar.weapon == "w_whl45" && owner.mChar.armor == "a_whl45" && owner.mChar.accessory == "c_whl45") owner.PlayAnimation("pose45", 0.2f);
                        else if (owner.mChar.weapon == "w_whl58" && owner.mChar.armor == "a_all58" && owner.mChar.accessory == "c_all58") owner.PlayAnimation("pose58", 0.2f);
                        else if (owner.mChar.weapon == "w_whl65" && owner.mChar.armor == "a_whl65" && owner.mChar.accessory == "c_whl65") owner.PlayAnimation("pose65", 0.2f);
                        else if (owner.mChar.weapon == "w_whl46" && owner.mChar.accessory == "c_all46") owner.PlayAnimation("pose46", 0.2f);
                        else if (owner.mChar.weapon == "w_whl56" && owner.mChar.accessory == "c_all56") owner.animation.Stop();
                        else if (owner.mChar.weapon == "w_whl66" && owner.mChar.accessory == "c_all66") owner.PlayAnimation("pose66", 0.2f);
                        else owner.PlayAnimation("pose", 0.2f);
                    }
                    else if (loopKey == "emo_battle") owner.PlayAnimation("battle", 0.2f);
                    else if (loopKey == "emo_dance") owner.PlayAnimation("dance", 0.2f);
                    // Loop wrap mode is set for every key that reaches this branch, including one
                    // that matched no clip.
                    owner.animation.wrapMode = UnityEngine.WrapMode.Loop;
                    // Other clients end the routine here with the loop still playing; only the
                    // owning client goes on to watch for cancel input.
                    if (!owner.mChar.isMine)
                    {
                        return false;
                    }
                    // Because of this 0.5 s wait, movement input during the first half second
                    // doesn't cancel the emote.
                    return Yield(2, new UnityEngine.WaitForSeconds(0.5f));
                }
                // This path runs on every client, not only the owner, so each one resets the
                // character to standby in state 4.
                owner.animation.wrapMode = UnityEngine.WrapMode.Once;
                return Yield(4, new UnityEngine.WaitForSeconds(1.2f));
            }
        }

    }

    [System.Serializable]
    internal sealed partial class UseItemGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal UnityEngine.Vector3 position;
        internal UnityEngine.Vector3 direction;
        /// <summary>
        /// Passed unchanged, along with position and direction, to SpecialEffect through each
        /// enumerator.
        /// </summary>
        internal int targetId;
        internal Whale self;

        public UseItemGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Whale self_)
        {
            position = mPos;
            direction = tDir;
            targetId = tID;
            self = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new Whale.UseItemGenerator.UseItemEnumerator(position, direction, targetId, self);

        [System.Serializable]
        internal sealed partial class UseItemEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {

            internal int acxq;
            internal UnityScript.Lang.Array acxr;
            internal CharacterControl acxs;
            internal int acxt;
            internal UnityEngine.GameObject acxu;
            internal UnityEngine.GameObject acxv;
            internal System.Collections.IEnumerator acxw;
            internal UnityEngine.GameObject acxx;
            internal UnityEngine.GameObject acxy;
            internal System.Collections.IEnumerator acxz;
            internal UnityEngine.GameObject acya;
            internal UnityEngine.GameObject acyb;
            internal System.Collections.IEnumerator acyc;
            internal UnityEngine.GameObject acyd;
            internal UnityEngine.GameObject acye;
            internal System.Collections.IEnumerator acyf;
            internal UnityEngine.GameObject acyg;
            internal int acyh;
            internal UnityEngine.GameObject acyi;
            internal System.Collections.IEnumerator acyj;
            internal UnityEngine.GameObject acyk;
            internal UnityEngine.GameObject acyl;
            internal System.Collections.IEnumerator acym;
            internal UnityEngine.GameObject acyn;
            internal UnityEngine.GameObject acyo;
            internal UnityEngine.GameObject acyp;
            internal System.Collections.IEnumerator acyq;
            internal UnityEngine.GameObject acyr;
            internal UnityEngine.GameObject acys;
            internal System.Collections.IEnumerator acyt;
            internal UnityEngine.GameObject acyu;
            internal UnityEngine.GameObject acyv;
            internal System.Collections.IEnumerator acyw;
            internal UnityEngine.GameObject acyx;
            internal UnityEngine.GameObject acyy;
            internal System.Collections.IEnumerator acyz;
            internal UnityEngine.GameObject acza;
            internal UnityEngine.GameObject aczb;
            internal System.Collections.IEnumerator aczc;
            internal UnityEngine.GameObject aczd;
            internal UnityEngine.GameObject acze;
            internal System.Collections.IEnumerator aczf;
            internal UnityEngine.GameObject aczg;
            internal float aczh;
            internal UnityEngine.GameObject aczi;
            internal System.Collections.IEnumerator aczj;
            internal UnityEngine.GameObject aczk;
            internal float aczl;
            internal UnityEngine.GameObject aczm;
            internal System.Collections.IEnumerator aczn;
            internal UnityEngine.GameObject aczo;
            internal float aczp;
            internal UnityEngine.GameObject aczq;
            internal System.Collections.IEnumerator aczr;
            internal UnityEngine.GameObject aczs;
            internal float aczt;
            internal UnityEngine.GameObject aczu;
            internal System.Collections.IEnumerator aczv;
            internal UnityEngine.GameObject aczw;
            internal UnityEngine.GameObject aczx;
            internal BoostEraser aczy;
            internal UnityEngine.GameObject aczz;
            internal UnityEngine.GameObject adaa;
            internal UnityEngine.GameObject adab;
            internal WaterBall adac;
            internal UnityEngine.GameObject adad;
            internal UnityEngine.GameObject adae;
            internal PaperPlane adaf;
            internal UnityEngine.GameObject adag;
            internal UnityEngine.GameObject adah;
            internal UnityEngine.GameObject adai;
            internal System.Collections.IEnumerator adaj;
            internal UnityEngine.GameObject adak;
            internal UnityEngine.GameObject adal;
            internal System.Collections.IEnumerator adam;
            internal UnityEngine.GameObject adan;
            internal UnityEngine.GameObject adao;
            internal System.Collections.IEnumerator adap;
            internal UnityEngine.GameObject adaq;
            internal UnityEngine.GameObject adar;
            /// <summary>
            /// Iterator returned by SpecialEffect; it is created on the first MoveNext and then
            /// advanced once per MoveNext.
            /// </summary>
            internal System.Collections.IEnumerator body;
            internal UnityEngine.Vector3 position;
            internal UnityEngine.Vector3 direction;
            internal int targetId;
            internal Whale self;

            public UseItemEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Whale self_)
            {
                position = mPos;
                direction = tDir;
                targetId = tID;
                self = self_;
            }

            // The item's steps are written out in SpecialEffect (Whale.ItemEffects.cs); this runs them.
            public override bool MoveNext()
            {
                // SpecialEffect is called only on the first step, so creating this enumerator does
                // nothing until Unity first advances it.
                if (body == null)
                    body = self.SpecialEffect(position, direction, targetId);
                if (!body.MoveNext())
                    return false;
                // Each step's value is passed on as a WaitForSeconds. Any other value, including
                // null, becomes null through the as cast, which Unity reads as a one-frame wait.
                // Once body ends, this returns false without changing _state.
                return Yield(2, body.Current as UnityEngine.WaitForSeconds);
            }
        }

    }

    internal sealed partial class AssassinateGenerator
    {
        /// <summary>
        /// Actor number looked up in PhotonClient.ActorNrList during the first pass; 0 means no
        /// target.
        /// </summary>
        internal int targetId;
        internal Whale self;

        public AssassinateGenerator(int tID, Whale self_)
        {
            targetId = tID;
            self = self_;
        }

        /// <summary>
        /// Each enumeration gets a new enumerator, so the victim is looked up again from targetId
        /// every time.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new AssassinateEnumerator(targetId, self);

        internal sealed partial class AssassinateEnumerator
        {
            /// <summary>
            /// Filled in the first pass and read again in state 2 after the 0.2 s wait.
            /// </summary>
            internal UnityEngine.GameObject victim;
            internal CameraEffect cameraEffect;
            /// <summary>
            /// Skill level, distance factor and victim component used for the damage in state 2.
            /// </summary>
            internal int skillLevel;
            internal float proximity;
            internal CharacterControl victimControl;
            internal int targetId;
            internal Whale self;

            public AssassinateEnumerator(int tID, Whale self_)
            {
                targetId = tID;
                self = self_;
            }
        }
    }
}
