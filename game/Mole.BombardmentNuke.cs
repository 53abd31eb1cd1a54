using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;
using Boo.Lang;
using Boo.Lang.Runtime;
using Random = UnityEngine.Random;

public partial class Mole : MonoBehaviour
{
    public virtual IEnumerator RPC_bombardment(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new BombardmentGenerator(mPos, tDir, sLv, this).GetEnumerator(); }

    internal sealed partial class BombardmentGenerator : GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class BombardmentEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        // The voice plays only when Time.time is past bombardmentTime + 3. Because bombardmentTime
                        // is set 4s ahead below, this means at least 7s since the last mark,
                        // unless bombardmentTime was cleared to 0 by a completed fire.
                        if (!(Time.time <= self.bombardmentTime + 3f) && PlayerPrefs.GetInt("pvoice", 1) != 0)
                            if (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)
                                if (Random.Range(0, 2) == 0)
                                {
                                    if (!self.bombardment1Voice)
                                        self.bombardment1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/bombardment1", typeof(AudioClip));
                                    if (self.bombardment1Voice)
                                        self.GetComponent<Component>().audio.PlayOneShot(self.bombardment1Voice, !self.mChar.isMine ? 0.75f : 1f);
                                    else
                                        Debug.LogError("Cannot find bombardment1 voice");
                                }
                                else
                                {
                                    if (!self.bombardment2Voice)
                                        self.bombardment2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/bombardment2", typeof(AudioClip));
                                    if (self.bombardment2Voice)
                                        self.GetComponent<Component>().audio.PlayOneShot(self.bombardment2Voice, !self.mChar.isMine ? 0.75f : 1f);
                                    else
                                        Debug.LogError("Cannot find bombardment2 voice");
                                }
                        self.mChar.addTimeOut("bombardment", 0.5f);
                        // bombardmentTime stamps when this mark is due to fire. markTime keeps a copy, so the
                        // delayed step can tell whether a newer mark has replaced it.
                        self.bombardmentTime = Time.time + 4f;
                        markTime = self.bombardmentTime;
                        // The target signal is shown only to players on the caster's layer. Any
                        // previous signal is destroyed first, so at most one is visible.
                        if ((bool)Game.mPlayer && Game.mPlayer.layer == self.gameObject.layer)
                        {
                            if ((bool)self.bombardmentSignal)
                                GameObject.Destroy(self.bombardmentSignal);
                            if (!self.bombardmentSignalEffect)
                                self.bombardmentSignalEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/bombardment_signal", typeof(GameObject));
                            if (self.bombardmentSignalEffect)
                                self.bombardmentSignal = (GameObject)Instantiate(self.bombardmentSignalEffect, position, Quaternion.identity);
                            else
                                Debug.LogError("Cannot find bombardment_signal");
                        }
                        return Yield(2, new WaitForSeconds(4f));
                    case 1:
                        return false;
                    case 2:
                        // The strike fires only for the owner, and only if bombardmentTime still equals
                        // this mark's stamp. A re-mark within the 4s changes bombardmentTime, so the older
                        // coroutine does nothing.
                        if (self.mChar.isMine && self.bombardmentTime == markTime)
                        {
                            // This replaces the short 0.5s timeout set on marking with the full
                            // cooldown, scaled by agiAdjust.
                            self.mChar.addTimeOut("bombardment", self.mChar.agiAdjust(180f));
                            // Clearing bombardmentTime to 0 lets the next mark play its voice right away
                            // and invalidates any pending stamp.
                            self.bombardmentTime = 0f;
                            self.StartCoroutine_Auto(self.RPC_bombardment_fire(position, direction, 0, skillLevel));
                            if (PhotonClient.IsInitialized())
                                self.ActionEvent(RuntimeServices.op_Addition("RPC_bombardment_fire", skillLevel), position, direction, 0);
                        }
                        YieldDefault(1);
                        break;
                }
                return false;
            }
        }
    }

    // The other half of BombardmentGenerator, which no piece holds: what the mark is started with, the strike's place, direction and level
    // as RPC_bombardment_fire takes them.
    internal sealed partial class BombardmentGenerator
    {
        internal Vector3 position;

        internal Vector3 direction;

        internal int skillLevel;

        internal Mole self;

        public BombardmentGenerator(Vector3 mPos, Vector3 tDir, int sLv, Mole self_)
        {
            position = mPos;
            direction = tDir;
            skillLevel = sLv;
            self = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new BombardmentEnumerator(position, direction, skillLevel, self);
        }

        internal sealed partial class BombardmentEnumerator
        {
            internal float markTime;

            internal Vector3 position;

            internal Vector3 direction;

            internal int skillLevel;

            internal Mole self;

            public BombardmentEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Mole self_)
            {
                position = mPos;
                direction = tDir;
                skillLevel = sLv;
                self = self_;
            }
        }
    }

    /// <summary>
    /// Enumerable wrapper capturing the strike line arguments. Each enumeration starts a fresh run.
    /// </summary>
    [Serializable]
    internal sealed class bcs : GenericGenerator<WaitForSeconds>
    {

        internal Vector3 position;

        internal Vector3 direction;

        internal int skillLevel;

        internal Mole self;

        public bcs(Vector3 mPos, Vector3 tDir, int sLv, Mole self_)
        {
            position = mPos;
            direction = tDir;
            skillLevel = sLv;
            self = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new bct(position, direction, skillLevel, self);
        }

        [Serializable]
        internal sealed class bct : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal int skinColor;

            internal int hitIndex;

            internal Vector3 hitPos;

            internal Vector3 position;

            internal Vector3 direction;

            internal int skillLevel;

            internal Mole self;

            public bct(Vector3 mPos, Vector3 tDir, int sLv, Mole self_)
            {
                position = mPos;
                direction = tDir;
                skillLevel = sLv;
                self = self_;
            }

            /// <summary>
            /// Runs the strike along a line. Every client shows the effects, but only the owner
            /// spawns the hits and reports them, so each hit is counted once.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        // The prefab is cached on the Mole. The skin colour is only read on the
                        // first load, so a later skin change keeps the first variant.
                        if (!self.bombardmentEffect)
                        {
                            self.bombardmentEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/bombardment");
                            // Skin divided by 100 picks the colour variant. For example, skin 312
                            // gives 3, which is the "_b" effect. Any value outside 1 to 5 falls
                            // back to the "_r" effect.
                            skinColor = Math.div(self.mChar.Skin, 100f);
                            if (skinColor == 1)
                                self.bombardmentEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/bombardment_r", typeof(GameObject));
                            else if (skinColor == 2)
                                self.bombardmentEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/bombardment_g", typeof(GameObject));
                            else if (skinColor == 3)
                                self.bombardmentEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/bombardment_b", typeof(GameObject));
                            else if (skinColor == 4)
                                self.bombardmentEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/bombardment_k", typeof(GameObject));
                            else if (skinColor == 5)
                                self.bombardmentEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/bombardment_w", typeof(GameObject));
                            else
                                self.bombardmentEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/bombardment_r", typeof(GameObject));
                        }
                        if (self.bombardmentEffect)
                        {
                            Instantiate(self.bombardmentEffect, position, Quaternion.LookRotation(direction));
                            // Above level 1 there are two extra blasts at (-3,0,-3) and (3,0,-3),
                            // rotated into the strike direction. They flank the main blast and sit
                            // behind it.
                            if (skillLevel > 1)
                            {
                                Instantiate(self.bombardmentEffect, position + Math.rotateNormal(new Vector3(-3f, 0f, -3f), direction), Quaternion.LookRotation(direction));
                                Instantiate(self.bombardmentEffect, position + Math.rotateNormal(new Vector3(3f, 0f, -3f), direction), Quaternion.LookRotation(direction));
                            }
                        }
                        else
                            Debug.LogError("Cannot find bombardment effect");
                        return Yield(2, new WaitForSeconds(1.2f));
                    case 1:
                        return false;
                    case 2:
                        // Non-owners stop here after the visual. Only the owner walks the hit
                        // line.
                        if (!self.mChar.isMine)
                        {
                            YieldDefault(1);
                            return false;
                        }
                        hitIndex = 0;
                        break;
                    case 3:
                        hitIndex += 1;
                        break;
                }
                if (hitIndex < 5)
                {
                    // hitIndex runs from 0 to 4, giving offsets of -6, -3, 0, 3 and 6 units along
                    // the direction. That is five hits, 3 units apart, centred on position.
                    hitPos = Math.getSpawnPos(position + direction * (hitIndex * 3 - 6));
                    // getSpawnPos returns Vector3.zero when it finds no usable point. The raw
                    // point on the line is used instead.
                    if (hitPos == Vector3.zero)
                        hitPos = position + direction * (hitIndex * 3 - 6);
                    self.StartCoroutine_Auto(self.RPC_bombardment_hit(hitPos, direction, 0, skillLevel));
                    if (PhotonClient.IsInitialized())
                        self.ActionEvent(RuntimeServices.op_Addition("RPC_bombardment_hit", skillLevel), hitPos, direction, 0);
                    // The hits are staggered 0.1s apart, so the whole line takes about 0.5s after
                    // the 1.2s delay.
                    return Yield(3, new WaitForSeconds(0.1f));
                }
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Wrapper for a single area blast at one hit point, with level-based side blasts.
    /// </summary>
    [Serializable]
    internal sealed class bcu : GenericGenerator<WaitForSeconds>
    {

        internal Vector3 position;

        internal Vector3 direction;

        internal int skillLevel;

        internal Mole self;

        public bcu(Vector3 mPos, Vector3 tDir, int sLv, Mole self_)
        {
            position = mPos;
            direction = tDir;
            skillLevel = sLv;
            self = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new bcv(position, direction, skillLevel, self);
        }

        [Serializable]
        internal sealed class bcv : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal int extraPowderLv;

            internal int targetMask;

            internal UnityScript.Lang.Array targets;

            internal GameObject target;

            internal float falloff;

            internal IEnumerator targetEnumerator;

            internal Vector3 position;

            internal Vector3 direction;

            internal int skillLevel;

            internal Mole self;

            public bcv(Vector3 mPos, Vector3 tDir, int sLv, Mole self_)
            {
                position = mPos;
                direction = tDir;
                skillLevel = sLv;
                self = self_;
            }

            /// <summary>
            /// Plays the firing effects, then the impact. Damage is applied only by the owner.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        if (!self.bombardmentFireEffect)
                            self.bombardmentFireEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/bombardment_fire", typeof(GameObject));
                        if (self.bombardmentFireEffect)
                        {
                            Instantiate(self.bombardmentFireEffect, position, Quaternion.LookRotation(direction));
                            // With the fire effect present, the side fire effects appear 0.2s
                            // later and the impact comes 0.4s after that.
                            return Yield(2, new WaitForSeconds(0.2f));
                        }
                        Debug.LogError("Cannot find bombardment_fire");
                        // Without the fire effect, this jumps straight to the impact. That skips
                        // the step that would instantiate the missing prefab.
                        return Yield(3, new WaitForSeconds(0.4f));
                    case 1:
                        return false;
                    case 2:
                        if (skillLevel > 1)
                        {
                            Instantiate(self.bombardmentFireEffect, position + Math.rotateNormal(new Vector3(-3f, 0f, -3f), direction), Quaternion.LookRotation(direction));
                            Instantiate(self.bombardmentFireEffect, position + Math.rotateNormal(new Vector3(3f, 0f, -3f), direction), Quaternion.LookRotation(direction));
                        }
                        return Yield(3, new WaitForSeconds(0.4f));
                    case 3:
                        if (!self.bombardmentHitEffect)
                            self.bombardmentHitEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/bombardment_hit", typeof(GameObject));
                        if (self.bombardmentHitEffect)
                        {
                            Instantiate(self.bombardmentHitEffect, position, Quaternion.LookRotation(direction));
                            if (skillLevel > 1)
                            {
                                Instantiate(self.bombardmentHitEffect, position + Math.rotateNormal(new Vector3(-3f, 0f, -3f), direction), Quaternion.LookRotation(direction));
                                Instantiate(self.bombardmentHitEffect, position + Math.rotateNormal(new Vector3(3f, 0f, -3f), direction), Quaternion.LookRotation(direction));
                            }
                        }
                        else
                            Debug.LogError("Cannot find bombardment_hit");
                        if (self.mChar.isMine)
                        {
                            extraPowderLv = self.getExtraPowderLv();
                            // Starts from a fixed layer mask and removes the caster's own layer
                            // bit, so the caster is not hit by their own blast.
                            targetMask = 130816 - (1 << self.gameObject.layer);
                            // The radius grows with extra powder. At level 0 it is 4 units, at
                            // level 2 it is 6.
                            targets = Damage.FindAreaTarget(position, 4 + extraPowderLv, 5f, targetMask);
                            if (skillLevel > 1)
                            {
                                // Above level 1, the targets from the two side blasts are merged
                                // in. A target inside several areas may appear more than once in
                                // the combined array.
                                targets = Math.combineArray(targets, Damage.FindAreaTarget(position + Math.rotateNormal(new Vector3(-3f, 0f, -3f), direction), 4 + extraPowderLv, 5f, targetMask));
                                targets = Math.combineArray(targets, Damage.FindAreaTarget(position + Math.rotateNormal(new Vector3(3f, 0f, -3f), direction), 4 + extraPowderLv, 5f, targetMask));
                            }
                            targetEnumerator = UnityRuntimeServices.GetEnumerator(targets);
                            while (targetEnumerator.MoveNext())
                            {
                                target = (GameObject)RuntimeServices.Coerce(targetEnumerator.Current, typeof(GameObject));
                                // Falloff is 1 at the centre and 0.5 at the edge. For example, a
                                // target 2 units away with radius 4 gives 1 - 0.5 * 0.5 = 0.75.
                                falloff = 1f - 0.5f * ((target.transform.position - position).magnitude / (4 + extraPowderLv));
                                UnityRuntimeServices.Update(targetEnumerator, target);
                                // The hit id is 252 plus the level. The base amount is 10 + 15 *
                                // level before talAdjust, so 25 at level 1 and 40 at level 2.
                                // Knockback points away from the main centre.
                                self.mChar.hit(252 + skillLevel, target, Mathf.FloorToInt(self.mChar.talAdjust(10 + 15 * skillLevel) * falloff), 1, 0, (target.transform.position - position).normalized);
                                UnityRuntimeServices.Update(targetEnumerator, target);
                            }
                        }
                        YieldDefault(1);
                        break;
                }
                return false;
            }
        }
    }

    public virtual IEnumerator RPC_timeNuke(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new TimeNukeGenerator(mPos, tDir, sLv, this).GetEnumerator(); }

    /// <summary>
    /// Wrapper for the time nuke placement action.
    /// </summary>
    [Serializable]
    internal sealed class TimeNukeGenerator : GenericGenerator<WaitForSeconds>
    {

        internal Vector3 position;

        internal Vector3 direction;

        internal int skillLevel;

        internal Mole self;

        public TimeNukeGenerator(Vector3 mPos, Vector3 tDir, int sLv, Mole self_)
        {
            position = mPos;
            direction = tDir;
            skillLevel = sLv;
            self = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new TimeNukeEnumerator(position, direction, skillLevel, self);
        }

        [Serializable]
        internal sealed class TimeNukeEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal Vector3 position;

            internal Vector3 direction;

            internal int skillLevel;

            internal Mole self;

            public TimeNukeEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Mole self_)
            {
                position = mPos;
                direction = tDir;
                skillLevel = sLv;
                self = self_;
            }

            /// <summary>
            /// Places a mine. The caster is snapped to the given position and frozen while the
            /// animation plays.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        self.mChar.actionState = "attack";
                        self.mChar.actionTime = Time.time;
                        self.mChar.myCommand = "timeNuke";
                        // The cooldown is set at the start, so it applies even if the cast is
                        // interrupted.
                        self.mChar.addTimeOut("timeNuke", self.mChar.agiAdjust(360f));
                        self.GetComponent<Component>().transform.position = position;
                        // vFlat removes the vertical part of the direction, so the caster turns
                        // only around the vertical axis.
                        self.GetComponent<Component>().transform.LookAt(position + Math.vFlat(direction));
                        self.PlayAnimation("mine", 0.2f);
                        self.GetComponent<Component>().animation.wrapMode = WrapMode.Once;
                        self.mChar.vMovement = self.GetComponent<Component>().transform.forward;
                        self.mChar.moveSpeed = 0f;
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                            if (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)
                                if (Random.Range(0, 2) == 0)
                                {
                                    if (!self.timeNuke1Voice)
                                        self.timeNuke1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/timeNuke1", typeof(AudioClip));
                                    if (self.timeNuke1Voice)
                                        self.GetComponent<Component>().audio.PlayOneShot(self.timeNuke1Voice, !self.mChar.isMine ? 0.75f : 1f);
                                    else
                                        Debug.LogError("Cannot find timeNuke1 voice");
                                }
                                else
                                {
                                    if (!self.timeNuke2Voice)
                                        self.timeNuke2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/timeNuke2", typeof(AudioClip));
                                    if (self.timeNuke2Voice)
                                        self.GetComponent<Component>().audio.PlayOneShot(self.timeNuke2Voice, !self.mChar.isMine ? 0.75f : 1f);
                                    else
                                        Debug.LogError("Cannot find timeNuke2 voice");
                                }
                        return Yield(2, new WaitForSeconds(0.3f));
                    case 1:
                        return false;
                    case 2:
                        // Aborts if another action replaced this one during the 0.3s wind-up. In
                        // that case no mine is created and no sound plays.
                        if (self.mChar.actionState != "attack" || self.mChar.myCommand != "timeNuke")
                            return false;
                        if (self.mChar.isMine)
                        {
                            // The mine is placed one unit along the direction from the cast point.
                            // Only the owner creates and reports it.
                            self.RPC_timeNuke_create(position + direction, self.GetComponent<Component>().transform.forward, 0, skillLevel);
                            if (PhotonClient.IsInitialized())
                                self.ActionEvent(RuntimeServices.op_Addition("RPC_timeNuke_create", skillLevel), position + direction, self.GetComponent<Component>().transform.forward, 0);
                        }
                        if (!self.audioClip_10)
                            self.audioClip_10 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Sounds/mine", typeof(AudioClip));
                        if (self.audioClip_10)
                            self.GetComponent<Component>().audio.PlayOneShot(self.audioClip_10);
                        else
                            Debug.LogError("Cannot find mineFx sound");
                        return Yield(3, new WaitForSeconds(0.5f));
                    case 3:
                        // The caster is returned to standby only if this cast is still current, so
                        // a newer action is not cancelled.
                        if (self.mChar.actionState == "attack" && self.mChar.myCommand == "timeNuke")
                        {
                            self.mChar.moveSpeed = 0f;
                            self.mChar.actionState = "standby";
                            self.mChar.actionTime = Time.time;
                            self.mChar.myCommand = "none";
                            // For remote copies, the network target and previous position are
                            // reset to where the cast left the character. This stops it sliding
                            // back to a stale spot.
                            if (!self.mChar.isMine)
                            {
                                self.mChar.nPosition = self.GetComponent<Component>().transform.position;
                                self.mChar.oPosition = self.GetComponent<Component>().transform.position;
                                self.mChar.nDirection = self.GetComponent<Component>().transform.forward;
                            }
                        }
                        YieldDefault(1);
                        break;
                }
                return false;
            }
        }
    }

    public virtual IEnumerator RPC_detonate(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new DetonateGenerator(mPos, tDir, this).GetEnumerator(); }

    /// <summary>
    /// Wrapper for remote detonation of placed mines.
    /// </summary>
    [Serializable]
    internal sealed class DetonateGenerator : GenericGenerator<WaitForSeconds>
    {

        internal Vector3 position;

        internal Vector3 direction;

        internal Mole self;

        public DetonateGenerator(Vector3 mPos, Vector3 tDir, Mole self_)
        {
            position = mPos;
            direction = tDir;
            self = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new DetonateEnumerator(position, direction, self);
        }

        [Serializable]
        internal sealed class DetonateEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal CameraEffect cameraEffect;

            internal Vector3 position;

            internal Vector3 direction;

            internal Mole self;

            public DetonateEnumerator(Vector3 mPos, Vector3 tDir, Mole self_)
            {
                position = mPos;
                direction = tDir;
                self = self_;
            }

            /// <summary>
            /// Remote detonation. Starts a 0.6s wind-up, then triggers both mine slots.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        self.mChar.actionState = "attack";
                        self.mChar.actionTime = Time.time;
                        self.mChar.myCommand = "detonate";
                        self.mChar.addTimeOut("detonate", self.mChar.agiAdjust(360f));
                        self.GetComponent<Component>().transform.position = position;
                        self.GetComponent<Component>().transform.LookAt(position + Math.vFlat(direction));
                        self.PlayAnimation("detonate", 0.2f);
                        self.GetComponent<Component>().animation.wrapMode = WrapMode.Once;
                        self.mChar.vMovement = self.GetComponent<Component>().transform.forward;
                        self.mChar.moveSpeed = 0f;
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                            if (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)
                                if (Random.Range(0, 2) == 0)
                                {
                                    if (!self.detonate1Voice)
                                        self.detonate1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/detonate1", typeof(AudioClip));
                                    if (self.detonate1Voice)
                                        self.GetComponent<Component>().audio.PlayOneShot(self.detonate1Voice, !self.mChar.isMine ? 0.75f : 1f);
                                    else
                                        Debug.LogError("Cannot find detonate1 voice");
                                }
                                else
                                {
                                    if (!self.detonate2Voice)
                                        self.detonate2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/detonate2", typeof(AudioClip));
                                    if (self.detonate2Voice)
                                        self.GetComponent<Component>().audio.PlayOneShot(self.detonate2Voice, !self.mChar.isMine ? 0.75f : 1f);
                                    else
                                        Debug.LogError("Cannot find detonate2 voice");
                                }
                        if (!self.detonateRingEffect)
                            self.detonateRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/detonate_ring", typeof(GameObject));
                        if (self.detonateRingEffect)
                            self.detonateRingEffect = self.mChar.createEffect(self.detonateRingEffect, self.GetComponent<Component>().transform.position, self.GetComponent<Component>().transform.rotation);
                        else
                            Debug.LogError("Cannot find detonate_ring");
                        // Motion blur is applied only on the local player's own camera.
                        if ((bool)Game.mPlayer && self.gameObject == Game.mPlayer)
                        {
                            cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                            cameraEffect.AddMotionBlur(4f, 2f, 4f, new Vector4(0.5f, 0.6f, 0f, 0f), "speedMask", new Vector4(0.3f, 0.2f, 0f, 0.1f));
                        }
                        return Yield(2, new WaitForSeconds(0.6f));
                    case 1:
                        return false;
                    case 2:
                        // Aborts if another action replaced the detonate during the wind-up. Then
                        // the mines stay armed.
                        if (self.mChar.actionState != "attack" || self.mChar.myCommand != "detonate")
                            return false;
                        // Each mine slot is checked on its own. An empty or destroyed slot is
                        // skipped.
                        if (self.firstTimeNuke)
                        {
                            // The mine handles its own explosion through the "detonate" message.
                            // This only adds the visual.
                            self.firstTimeNuke.SendMessage("detonate");
                            if (!self.fgJguuJkyo)
                                self.fgJguuJkyo = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/detonate", typeof(GameObject));
                            if (self.fgJguuJkyo)
                                self.fgJguuJkyo = (GameObject)Instantiate(self.fgJguuJkyo, self.firstTimeNuke.transform.position, Quaternion.identity);
                            else
                                Debug.LogError("Cannot find detonate effect");
                        }
                        if ((bool)self.laterTimeNuke)
                        {
                            self.laterTimeNuke.SendMessage("detonate");
                            if (!self.fgJguuJkyo)
                                self.fgJguuJkyo = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/detonate", typeof(GameObject));
                            if (self.fgJguuJkyo)
                                self.fgJguuJkyo = (GameObject)Instantiate(self.fgJguuJkyo, self.laterTimeNuke.transform.position, Quaternion.identity);
                            else
                                Debug.LogError("Cannot find detonate effect");
                        }
                        return Yield(3, new WaitForSeconds(0.7f));
                    case 3:
                        // The standby reset applies only if the detonate is still the current
                        // action.
                        if (self.mChar.actionState == "attack" && self.mChar.myCommand == "detonate")
                        {
                            self.mChar.moveSpeed = 0f;
                            self.mChar.actionState = "standby";
                            self.mChar.actionTime = Time.time;
                            self.mChar.myCommand = "none";
                            if (!self.mChar.isMine)
                            {
                                self.mChar.nPosition = self.GetComponent<Component>().transform.position;
                                self.mChar.oPosition = self.GetComponent<Component>().transform.position;
                                self.mChar.nDirection = self.GetComponent<Component>().transform.forward;
                            }
                        }
                        YieldDefault(1);
                        break;
                }
                return false;
            }
        }
    }

#if MOLE_REPEAT // orphan coroutine fragment (other part in no piece, no caller); RPC_detonate starts DetonateGenerator (above)
    [Serializable]
    internal sealed partial class bda : GenericGenerator<WaitForSeconds>
    {

        internal Vector3 position;

        internal Vector3 direction;

        internal int skillLevel;

        internal Mole self;

        public bda(Vector3 mPos, Vector3 tDir, int sLv, Mole self_)
        {
            position = mPos;
            direction = tDir;
            skillLevel = sLv;
            self = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new bdb(position, direction, skillLevel, self);
        }

        [Serializable]
        internal sealed partial class bdb : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal int vps;

            internal CameraEffect vpt;

            internal int vpu;

            internal UnityScript.Lang.Array vpv;

            internal Vector3 vpw;

            internal int vpx;

            internal GameObject vpy;

            internal IEnumerator vpz;

            internal int vqa;

            internal GameObject vqb;

            internal IEnumerator vqc;

            internal Vector3 position;

            internal Vector3 direction;

            internal int skillLevel;

            internal Mole self;

            public bdb(Vector3 mPos, Vector3 tDir, int sLv, Mole self_)
            {
                position = mPos;
                direction = tDir;
                skillLevel = sLv;
                self = self_;
            }
        }
    }
#endif
}
