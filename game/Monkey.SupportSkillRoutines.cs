/*
 * Runs several timed skill sequences for a Monkey as resumable enumerators; each generator holds
 * the Monkey (plus any inputs) and hands out a fresh enumerator bound to it. Each MoveNext resumes
 * from _state: 1 means finished, other values mark the wait just yielded, and Yield(n, wait)
 * records the next state and returns a WaitForSeconds for the caller to wait on. The sequences
 * read and write the shared characterControl (action state, command, hp, level, hit and heal
 * calls) and lazily load voices and effects into Monkey fields. On the owning client they compute
 * damage or healing from a clamped type level. Networked results are applied locally and mirrored
 * through ActionEvent.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

public partial class Monkey : MonoBehaviour
{
    internal sealed partial class SummonGaosCastGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class SummonGaosCastEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Walks the summon through four steps, 0.3 s, 0.1 s and 0.4 s apart. Each resumed step
            /// first checks that the character is still attacking with command "summonGaos" and
            /// returns false otherwise, so a change to actionState or myCommand elsewhere cancels
            /// the rest without resetting the character.
            /// </summary>
            public override bool MoveNext()
            {
                // _state holds the step to resume; any value other than 1 to 4, including the
                // starting value, falls past the switch to the entry code below.
                switch (_state)
                {
                    case 1:
                        // State 1 is the finished state set by YieldDefault(1), so a finished
                        // sequence stays finished on any further call.
                        return false;

                    case 2:
                        if (!(self.characterControl.actionState == "attack" && self.characterControl.myCommand == "summonGaos")) return false;
                        // The cast effect is placed one unit up and one unit forward in the
                        // character's local space, rotated to match the character.
                        UnityEngine.Object.Instantiate(self.castEffect_fire, self.myTransform.position + self.myTransform.TransformDirection(0, 1, 1), self.myTransform.rotation);
                        return Yield(3, new WaitForSeconds(0.1f));

                    case 3:
                        if (!(self.characterControl.actionState == "attack" && self.characterControl.myCommand == "summonGaos")) return false;
                        if (self.characterControl.isMine)
                        {
                            // The requested point is nine units ahead of the character. Only the
                            // owning client runs this, so the summon is created once there and
                            // then announced to others.
                            spawnPos = Math.getSpawnPos(self.myTransform.position + 9 * self.transform.forward);
                            // A zero result from getSpawnPos is treated as no usable point, and
                            // the summon falls back to the caster's own position.
                            if (spawnPos == Vector3.zero) spawnPos = self.myTransform.position;
                            if (PhotonClient.IsInitialized())
                            {
                                // The local call passes 1 as its last argument while the broadcast
                                // passes 0; this call takes its direction from transform.forward,
                                // the broadcast from myTransform.forward.
                                self.RPC_summonGaos_create(spawnPos, self.transform.forward, 1);
                                // ActionEvent sends the same call name, position and direction so
                                // other clients can repeat the creation.
                                self.ActionEvent("RPC_summonGaos_create", spawnPos, self.myTransform.forward, 0);
                            }
                        }
                        return Yield(4, new WaitForSeconds(0.4f));

                    case 4:
                        // Resets only if nothing else changed the command during the last wait;
                        // otherwise the newer action keeps control of the character.
                        if (self.characterControl.actionState == "attack" && self.characterControl.myCommand == "summonGaos")
                        {
                            // Returns the character to standby, stamps actionTime, clears the
                            // command and sets nPosition to where it stands now.
                            self.characterControl.actionState = "standby";
                            self.characterControl.actionTime = Time.time;
                            self.characterControl.myCommand = "none";
                            self.characterControl.nPosition = self.myTransform.position;
                            // Marks the sequence finished; the return false below ends enumeration
                            // whether or not this reset ran.
                            YieldDefault(1);
                        }
                        return false;
                }
                // Entry step: the summon starts only if the character is in "attack" with command
                // "cast"; otherwise the sequence ends at once without yielding.
                if (!(self.characterControl.actionState == "attack" && self.characterControl.myCommand == "cast")) return false;
                self.characterControl.actionState = "attack";
                self.characterControl.actionTime = Time.time;
                // Switching the command to "summonGaos" is what every later guard tests, so this
                // line arms the rest of the sequence.
                self.characterControl.myCommand = "summonGaos";
                self.PlayAnimation("cast3", 0.20f);
                // WrapMode.Once makes the cast animation play through a single time.
                self.animation.wrapMode = WrapMode.Once;
                return Yield(2, new WaitForSeconds(0.3f));
            }
        }
    }
    /// <summary>
    /// The generator holds only the Monkey, and each enumeration gets its own enumerator, so
    /// targets and hit count are never shared between casts.
    /// </summary>
    [System.Serializable]
    internal sealed class ObsidianFangGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Monkey self;
        public ObsidianFangGenerator(Monkey self_)
        {
            self = self_;
        }
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Monkey.ObsidianFangGenerator.ObsidianFangEnumerator(self);
        }
        [System.Serializable]
        internal sealed class ObsidianFangEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Effective skill level, computed once during setup and reused for every hit.
            /// </summary>
            internal int level;
            internal CameraEffect cameraEffect;
            internal int targetMask;
            internal UnityScript.Lang.Array targets;
            /// <summary>
            /// Number of targets tried so far, capped at six; it grows whether or not hit reports
            /// success.
            /// </summary>
            internal int hitCount;
            internal GameObject target;
            internal Vector3 hitPoint;
            internal Vector3 hitDirection;
            /// <summary>
            /// Kept as a field so each resumed call continues through the same target list rather
            /// than searching again.
            /// </summary>
            internal System.Collections.IEnumerator targetEnumerator;
            internal Monkey self;
            public ObsidianFangEnumerator(Monkey self_)
            {
                self = self_;
            }
            /// <summary>
            /// The first call does the setup and falls straight into the loop. Later calls arrive
            /// with state 2, skip setup and resume the loop where it left off, one target every 0.2
            /// s.
            /// </summary>
            public override bool MoveNext()
            {
                if (_state == 1) return false;
                if (_state != 2)
                {
                    // The timeout is registered on every client, before the ownership check below.
                    self.characterControl.addTimeOut("obsidianFang", 600.0f);
                    // Voices play only when the pvoice preference is nonzero (default 1) and
                    // either the character is the local client's own, or the game type is above 4
                    // and Game.mTeam equals mOriginalLayer minus 7. A random 0 or 1 picks one of
                    // two clips.
                    if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                        if (self.characterControl.isMine || (Game.mGameType > 4 && Game.mTeam == self.characterControl.mOriginalLayer - 7))
                            if (Random.Range(0, 2) == 0)
                            {
                                // Clips are loaded from Resources on first need and cached on the
                                // Monkey, so later casts reuse them. A failed load only logs an
                                // error, and the skill carries on.
                                if (!self.obsidianFang1Voice)
                                    self.obsidianFang1Voice = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/obsidianFang1", typeof(AudioClip)) as AudioClip;
                                // Own character plays at full volume, others at 0.75.
                                if (self.obsidianFang1Voice)
                                    self.audio.PlayOneShot(self.obsidianFang1Voice, self.characterControl.isMine ? 1.00f : 0.75f);
                                else
                                    Debug.LogError("Cannot find obsidianFang1 voice");
                            }
                            else
                            {
                                if (!self.obsidianFang2Voice)
                                    self.obsidianFang2Voice = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/obsidianFang2", typeof(AudioClip)) as AudioClip;
                                if (self.obsidianFang2Voice)
                                    self.audio.PlayOneShot(self.obsidianFang2Voice, self.characterControl.isMine ? 1.00f : 0.75f);
                                else
                                    Debug.LogError("Cannot find obsidianFang2 voice");
                            }
                    // Non-owners stop after the sound; only the owner computes and applies damage.
                    if (!self.characterControl.isMine)
                    {
                        YieldDefault(1);
                        return false;
                    }
                    // The type level is clamped to 0–60. If it exceeds the character's Lv the two
                    // are averaged and floored, e.g. type level 40 and Lv 25 give floor(32.5) =
                    // 32; a level at or below Lv is kept as is.
                    level = Mathf.Clamp(CharacterData.getTypeLv("Wolf"), 0, 60);
                    if (level > self.characterControl.Lv)
                        level = Mathf.FloorToInt(0.5f * (level + self.characterControl.Lv));
                    // A level of zero ends the skill with an error log and no hits.
                    if (level <= 0)
                    {
                        Debug.LogError("Support Skill Error");
                        YieldDefault(1);
                        return false;
                    }
                    // The camera effect may be missing; it is null-checked before each use below.
                    cameraEffect = Camera.main.gameObject.GetComponent(typeof(CameraEffect)) as CameraEffect;
                    // Subtracts the caster's own layer bit from the fixed mask, so the area search
                    // leaves out objects on the caster's layer.
                    targetMask = 130816 - (1 << self.gameObject.layer);
                    // The search runs once at the start, so objects that enter the area later are
                    // not added.
                    targets = Damage.FindAreaTarget(self.myTransform.position, 24, 4, targetMask);
                    hitCount = 0;
                    targetEnumerator = UnityRuntimeServices.GetEnumerator(targets);
                }
                while (targetEnumerator.MoveNext())
                {
                    object current = targetEnumerator.Current;
                    // Entries that are not already GameObjects are coerced to GameObject before
                    // the cast.
                    if (!(current is GameObject)) current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                    target = (GameObject)current;
                    // Once six targets have been tried, the remaining entries are passed over
                    // without yielding, so the loop drains the list and the skill ends on that
                    // same call.
                    if (hitCount < 6)
                    {
                        // Damage grows with each target tried: with level 32 the first takes
                        // (int)(0.5*32*5) = 80 and the sixth 0.5*32*10 = 160. A nonzero return
                        // from hit counts as a landed hit.
                        if (self.characterControl.hit(171, target, (int)(0.5f * level * (5 + hitCount)), 0, 0, new Vector3(0.0f, 0.0f, 0.0f)) != 0)
                        {
                            if (target.collider)
                            {
                                // Effects aim at the collider's centre, or one unit above the
                                // transform when the target has no collider.
                                hitPoint = target.collider.bounds.center;
                                UnityRuntimeServices.Update(targetEnumerator, target);
                            }
                            else
                            {
                                hitPoint = target.transform.position + Vector3.up;
                                UnityRuntimeServices.Update(targetEnumerator, target);
                            }
                            // One random direction is shared by the local call and the broadcast
                            // so both sides show the same hit.
                            hitDirection = Random.insideUnitSphere;
                            self.RPC_obsidianFang_hit(hitPoint, hitDirection, 0);
                            self.ActionEvent("RPC_obsidianFang_hit", hitPoint, hitDirection, 0);
                            // The colour ramp plays only when this Monkey is the local player's
                            // object.
                            if (cameraEffect && self.gameObject == Game.mPlayer)
                                cameraEffect.AddColorRamp("whiteRamp", "zoomMask", 1, new Vector4(0.07f, 0.0f, 0.03f, 0.0f));
                        }
                        // Incremented before yielding; the next call resumes at the while test
                        // with the next target.
                        hitCount++;
                        return Yield(2, new WaitForSeconds(0.2f));
                    }
                }
                // Reached when the target list is used up, whether or not six hits were tried.
                YieldDefault(1);
                return false;
            }
        }
    }
    /// <summary>
    /// Stores the target's actor number with the Monkey and passes both to every new enumerator.
    /// </summary>
    [System.Serializable]
    internal sealed class AssassinateGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal int targetID;
        internal Monkey self;
        public AssassinateGenerator(int tID, Monkey self_)
        {
            targetID = tID;
            self = self_;
        }
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Monkey.AssassinateGenerator.AssassinateEnumerator(targetID, self);
        }
        [System.Serializable]
        internal sealed class AssassinateEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal GameObject target;
            internal CameraEffect cameraEffect;
            internal int level;
            internal float distanceFactor;
            internal CharacterControl targetControl;
            /// <summary>
            /// Actor number of the target; 0 means there is none.
            /// </summary>
            internal int targetID;
            internal Monkey self;
            public AssassinateEnumerator(int tID, Monkey self_)
            {
                targetID = tID;
                self = self_;
            }
            /// <summary>
            /// Runs in two passes. The first call plays a voice, resolves the target, shows the
            /// ramp and waits 0.2 s; the second shows the hit effect, lets the owner deal damage,
            /// then finishes.
            /// </summary>
            public override bool MoveNext()
            {
                if (_state == 1) return false;
                if (_state != 2)
                {
                    // The timeout is registered on every client, before any target check.
                    self.characterControl.addTimeOut("assassinate", 600.0f);
                    if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                        if (self.characterControl.isMine || (Game.mGameType > 4 && Game.mTeam == self.characterControl.mOriginalLayer - 7))
                            if (Random.Range(0, 2) == 0)
                            {
                                if (!self.assassinate1Voice)
                                    self.assassinate1Voice = Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/assassinate1", typeof(AudioClip)) as AudioClip;
                                if (self.assassinate1Voice)
                                    self.audio.PlayOneShot(self.assassinate1Voice, self.characterControl.isMine ? 1.00f : 0.75f);
                                else
                                    Debug.LogError("Cannot find assassinate1 voice");
                            }
                            else
                            {
                                if (!self.assassinate2Voice)
                                    self.assassinate2Voice = Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/assassinate2", typeof(AudioClip)) as AudioClip;
                                if (self.assassinate2Voice)
                                    self.audio.PlayOneShot(self.assassinate2Voice, self.characterControl.isMine ? 1.00f : 0.75f);
                                else
                                    Debug.LogError("Cannot find assassinate2 voice");
                            }
                    // With targetID 0 the skill ends right after the voice, before any lookup or
                    // damage.
                    if (targetID == 0)
                    {
                        YieldDefault(1);
                        return false;
                    }
                    // The target is looked up by actor number in PhotonClient.ActorNrList and
                    // coerced to GameObject; a destroyed object fails the later truth tests.
                    object current = PhotonClient.ActorNrList[targetID];
                    if (!(current is GameObject)) current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                    target = (GameObject)current;
                    // The red ramp shows only for the local player, and only when they are the
                    // caster or the target.
                    if (target)
                        if (self.gameObject == Game.mPlayer || target == Game.mPlayer)
                        {
                            cameraEffect = Camera.main.gameObject.GetComponent(typeof(CameraEffect)) as CameraEffect;
                            cameraEffect.AddColorRamp("redRamp", "none", 1, new Vector4(0.1f, 0.1f, 0.0f, 0.0f));
                        }
                    return Yield(2, new WaitForSeconds(0.2f));
                }
                // The target is tested again after the wait, since it may have been destroyed in
                // between.
                if (target)
                {
                    // The hit effect is loaded once and cached on the Monkey, like the voices.
                    if (!self.assassinateHitEffect)
                        self.assassinateHitEffect = Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/assassinate_hit", typeof(GameObject)) as GameObject;
                    if (self.assassinateHitEffect)
                        UnityEngine.Object.Instantiate(self.assassinateHitEffect, target.collider.bounds.center, Quaternion.identity);
                    else
                        Debug.LogError("Cannot find assassinate_hit Effect");
                }
                // Only the owner deals damage, and only while the caster's hp is above zero.
                if (self.characterControl.isMine && self.characterControl.hp > 0)
                {
                    // Same averaging of type level with Lv as the other skills here, using the
                    // "Cat" type level.
                    level = Mathf.Clamp(CharacterData.getTypeLv("Cat"), 0, 60);
                    if (level > self.characterControl.Lv)
                        level = Mathf.FloorToInt(0.5f * (level + self.characterControl.Lv));
                    if (level > 0 && target)
                    {
                        // Closer targets take more: a distance of 15 gives a factor of 25,
                        // distance 0 gives 40, and 30 or more gives the floor of 10.
                        distanceFactor = Mathf.Clamp(40 - (target.transform.position - self.myTransform.position).magnitude, 10, 40);
                        targetControl = target.GetComponent(typeof(CharacterControl)) as CharacterControl;
                        // Damage is 0.5*level*distanceFactor capped at half the target's mhp, e.g.
                        // level 30 at factor 25 gives 375, cut to 300 when mhp is 600. A target
                        // without CharacterControl takes no damage.
                        if (targetControl)
                            self.characterControl.hit(175, target, (int)Mathf.Min(0.5f * level * distanceFactor, 0.5f * targetControl.mhp), 0, 0, new Vector3(0.0f, 0.0f, 0.0f));
                    }
                    else
                        Debug.LogError("Support Skill Error");
                }
                YieldDefault(1);
                return false;
            }
        }
    }
    /// <summary>
    /// Holds only the Monkey; each enumerator keeps its own tick count and level, so overlapping
    /// casts do not share pulses.
    /// </summary>
    [System.Serializable]
    internal sealed class MineWalkerGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Monkey self;
        public MineWalkerGenerator(Monkey self_)
        {
            self = self_;
        }
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Monkey.MineWalkerGenerator.MineWalkerEnumerator(self);
        }
        [System.Serializable]
        internal sealed class MineWalkerEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int level;
            /// <summary>
            /// Damage pulses done so far; the skill stops after 24, about 12 s at one pulse per 0.5
            /// s.
            /// </summary>
            internal int tick;
            internal int targetMask;
            internal UnityScript.Lang.Array targets;
            internal int hitCount;
            internal GameObject target;
            internal int damage;
            internal System.Collections.IEnumerator targetEnumerator;
            internal Monkey self;
            public MineWalkerEnumerator(Monkey self_)
            {
                self = self_;
            }
            /// <summary>
            /// The first call sets up and yields; each later call with state 2 runs one pulse and
            /// yields again until 24 ticks are done. Non-owners end right after the ring effect.
            /// </summary>
            public override bool MoveNext()
            {
                if (_state == 1) return false;
                if (_state == 2)
                {
                    // While the caster is dead a pulse deals no damage but still counts toward the
                    // 24.
                    if (self.characterControl.hp > 0)
                    {
                        // The mask is rebuilt every pulse from the caster's current layer.
                        targetMask = 130816 - (1 << self.gameObject.layer);
                        // Targets are searched anew each pulse around the caster's current
                        // position, so the area moves with the caster.
                        targets = Damage.FindAreaTarget(self.myTransform.position, 4, 4, targetMask);
                        hitCount = 0;
                        targetEnumerator = UnityRuntimeServices.GetEnumerator(targets);
                        while (targetEnumerator.MoveNext())
                        {
                            object current = targetEnumerator.Current;
                            if (!(current is GameObject)) current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                            target = (GameObject)current;
                            // Damage falls with squared distance: level 20 at distance 2 gives
                            // floor(20*0.04*36) = 28, and at distance 1 gives floor(0.8*39) = 31.
                            // Unlike the other skills here, hit gets 1 as its fourth argument.
                            damage = Mathf.FloorToInt(level * 0.04f * (40 - (target.transform.position - self.myTransform.position).sqrMagnitude));
                            UnityRuntimeServices.Update(targetEnumerator, target);
                            self.characterControl.hit(177, target, damage, 1, 0, new Vector3(0.0f, 0.0f, 0.0f));
                            UnityRuntimeServices.Update(targetEnumerator, target);
                        }
                    }
                    tick++;
                }
                else
                {
                    // Timeout, onSupport and the ring effect run on every client before the
                    // ownership check.
                    self.characterControl.addTimeOut("mineWalker", 600.0f);
                    self.onSupport();
                    if (!self.mineWalkerRingEffect)
                        self.mineWalkerRingEffect = Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/mineWalker_ring", typeof(GameObject)) as GameObject;
                    if (self.mineWalkerRingEffect)
                        self.characterControl.createEffect(self.mineWalkerRingEffect, self.myTransform.position, Quaternion.identity);
                    else
                        Debug.LogError("Cannot find mineWalker_ring Effect");
                    if (!self.characterControl.isMine)
                    {
                        YieldDefault(1);
                        return false;
                    }
                    // Same level rule as the other skills, using the "Mole" type level.
                    level = Mathf.Clamp(CharacterData.getTypeLv("Mole"), 0, 60);
                    if (level > self.characterControl.Lv)
                        level = Mathf.FloorToInt(0.5f * (level + self.characterControl.Lv));
                    // tick is reset only after a valid level is found; the first pulse comes 0.5 s
                    // after setup.
                    if (level > 0)
                        tick = 0;
                    else
                    {
                        Debug.LogError("Support Skill Error");
                        YieldDefault(1);
                        return false;
                    }
                }
                // The same test serves setup and pulses; with tick at 0 after setup, the owner's
                // first call yields.
                if (tick < 24)
                    return Yield(2, new WaitForSeconds(0.5f));
                YieldDefault(1);
                return false;
            }
        }
    }
    /// <summary>
    /// Holds only the Monkey; each enumerator carries its own level and heal count.
    /// </summary>
    [System.Serializable]
    internal sealed class DivineChannelGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Monkey self;
        public DivineChannelGenerator(Monkey self_)
        {
            self = self_;
        }
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Monkey.DivineChannelGenerator.DivineChannelEnumerator(self);
        }
        [System.Serializable]
        internal sealed class DivineChannelEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int level;
            internal int allyMask;
            internal UnityScript.Lang.Array allies;
            /// <summary>
            /// Allies healed besides the caster, capped at five; an ally without CharacterControl
            /// still uses up a slot.
            /// </summary>
            internal int healCount;
            internal GameObject ally;
            internal CharacterControl allyControl;
            internal System.Collections.IEnumerator allyEnumerator;
            internal Monkey self;
            public DivineChannelEnumerator(Monkey self_)
            {
                self = self_;
            }
            /// <summary>
            /// The first call shows the ring and voice on every client. Non-owners stop there,
            /// while the owner waits 0.2 s and on the second call heals once and finishes.
            /// </summary>
            public override bool MoveNext()
            {
                if (_state == 1) return false;
                if (_state != 2)
                {
                    self.characterControl.addTimeOut("divineChannel", 600.0f);
                    if (!self.divineChannelRingEffect)
                        self.divineChannelRingEffect = Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/divineChannel_ring", typeof(GameObject)) as GameObject;
                    if (self.divineChannelRingEffect)
                        self.characterControl.createEffect(self.divineChannelRingEffect, self.myTransform.position, Quaternion.identity);
                    else
                        Debug.LogError("Cannot find divineChannel_ring Effect");
                    if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                        if (self.characterControl.isMine || (Game.mGameType > 4 && Game.mTeam == self.characterControl.mOriginalLayer - 7))
                            if (Random.Range(0, 2) == 0)
                            {
                                if (!self.divineChannel1Voice)
                                    self.divineChannel1Voice = Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divineChannel1", typeof(AudioClip)) as AudioClip;
                                if (self.divineChannel1Voice)
                                    self.audio.PlayOneShot(self.divineChannel1Voice, self.characterControl.isMine ? 1.00f : 0.75f);
                                else
                                    Debug.LogError("Cannot find divineChannel1 voice");
                            }
                            else
                            {
                                if (!self.divineChannel2Voice)
                                    self.divineChannel2Voice = Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divineChannel2", typeof(AudioClip)) as AudioClip;
                                if (self.divineChannel2Voice)
                                    self.audio.PlayOneShot(self.divineChannel2Voice, self.characterControl.isMine ? 1.00f : 0.75f);
                                else
                                    Debug.LogError("Cannot find divineChannel2 voice");
                            }
                    if (!self.characterControl.isMine)
                    {
                        YieldDefault(1);
                        return false;
                    }
                    return Yield(2, new WaitForSeconds(0.2f));
                }
                // Level is computed after the wait, from the "Sheep" type level, by the same
                // averaging rule as the other skills.
                level = Mathf.Clamp(CharacterData.getTypeLv("Sheep"), 0, 60);
                if (level > self.characterControl.Lv)
                    level = Mathf.FloorToInt(0.5f * (level + self.characterControl.Lv));
                if (level > 0)
                {
                    // The caster heals level*8 and each ally half that, e.g. level 30 gives 240
                    // and 120. The caster's ActorNr is passed as the source of both heals.
                    self.characterControl.RPC_AddHeal(180, Mathf.FloorToInt(level * 8), 0, 0, 0, 0, self.characterControl.ActorNr);
                    // Only the caster's own layer is searched, so the caster appears in the
                    // results and is skipped below.
                    allyMask = (1 << self.gameObject.layer);
                    allies = Damage.FindAreaTarget(self.myTransform.position, 12, 4, allyMask);
                    healCount = 0;
                    allyEnumerator = UnityRuntimeServices.GetEnumerator(allies);
                    while (allyEnumerator.MoveNext())
                    {
                        object current = allyEnumerator.Current;
                        if (!(current is GameObject)) current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                        ally = (GameObject)current;
                        // Past five allies the remaining entries are skipped, but the loop still
                        // runs to the end of the list.
                        if (ally != self.gameObject && healCount < 5)
                        {
                            allyControl = ally.GetComponent(typeof(CharacterControl)) as CharacterControl;
                            UnityRuntimeServices.Update(allyEnumerator, ally);
                            if (allyControl)
                                allyControl.RPC_AddHeal(180, Mathf.FloorToInt(level * 4), 0, 0, 0, 0, self.characterControl.ActorNr);
                            healCount++;
                        }
                    }
                }
                else
                    Debug.LogError("Support Skill Error");
                YieldDefault(1);
                return false;
            }
        }
    }
    [System.Serializable]
    internal sealed partial class EmotionGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal string emotionType;
        internal Vector3 position;
        internal Vector3 direction;
        internal Monkey self;
        /// <summary>
        /// Keeps the emotion type, position and direction given at construction for the enumerators
        /// it creates.
        /// </summary>
        public EmotionGenerator(string eType, Vector3 mPos, Vector3 tDir, Monkey self_)
        {
            emotionType = eType;
            position = mPos;
            direction = tDir;
            self = self_;
        }
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            // Each call builds a new enumerator from the stored values, so the generator can be
            // enumerated again with the same inputs.
            return new Monkey.EmotionGenerator.EmotionEnumerator(emotionType, position, direction, self);
        }
        [System.Serializable]
        internal sealed partial class EmotionEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal string xfo;
            internal string xfp;
            internal string xfq;
            internal string emotionType;
            internal Vector3 position;
            internal Vector3 direction;
            internal Monkey self;
            /// <summary>
            /// Copies the four inputs, so changing the generator's fields later does not affect an
            /// enumerator already created.
            /// </summary>
            public EmotionEnumerator(string eType, Vector3 mPos, Vector3 tDir, Monkey self_)
            {
                emotionType = eType;
                position = mPos;
                direction = tDir;
                self = self_;
            }
        }
    }
}
