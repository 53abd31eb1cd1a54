using UnityEngine;
public partial class Wolf : MonoBehaviour{
    internal sealed partial class SecondWindGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
        internal Vector3 position;
        internal Vector3 direction;
        internal Wolf owner;
        public SecondWindGenerator(Vector3 mPos, Vector3 tDir, Wolf self_) {
            position = mPos;
            direction = tDir;
            owner = self_;
        }
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new SecondWindEnumerator(position, direction, owner);
        internal sealed partial class SecondWindEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
            internal Vector3 position;
            internal Vector3 direction;
            internal Wolf owner;
            public SecondWindEnumerator(Vector3 mPos, Vector3 tDir, Wolf self_) {
                position = mPos;
                direction = tDir;
                owner = self_;
            }
            /// <summary>
            /// Second wind timeline: cast at 0s, effect at 0.6s, heal at 0.8s, back to standby at
            /// 1.3s.
            /// </summary>
            public override bool MoveNext() {
                switch (_state) {
                case 0:
                    owner.mChar.actionState = "attack";
                    owner.mChar.actionTime = Time.time;
                    owner.mChar.myCommand = "secondWind";
                    // With the double-art state active, the skill gets a cooldown entry of 300
                    // scaled by agiAdjust.
                    if (owner.getDoubleArt()) owner.mChar.addTimeOut("secondWind", owner.mChar.agiAdjust((float) 300));
                    owner.mTransform.position = position;
                    // The body faces the flattened cast direction, so a tilted aim does not pitch
                    // the model.
                    owner.mTransform.LookAt(position + Math.vFlat(direction));
                    // Rewind restarts the clip in case the same animation is still playing from a
                    // previous cast.
                    owner.animation.Rewind();
                    owner.PlayAnimation("instantCast", .2f);
                    owner.animation.wrapMode = WrapMode.Once;
                    owner.mChar.vMovement = owner.mTransform.forward;
                    // The caster is rooted during the cast. Cross break later changes this speed
                    // for its lunge.
                    owner.mChar.moveSpeed = 0;
                    // Voice plays only if enabled, and only for the owner or, when Game.mGameType
                    // is above 4, for a viewer whose Game.mTeam matches the caster's original
                    // layer minus 7. Other players' voices play at 0.75 volume.
                    if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7) if (Random.Range(0, 2) == 0) {
                        // Clips and effect prefabs are loaded once on first use and cached on the
                        // Wolf. A missing asset only logs an error and the skill continues.
                        if (!(bool) (Object) owner.secondWindVoice1) owner.secondWindVoice1 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/secondWind1", typeof(AudioClip));
                        if ((bool) (Object) owner.secondWindVoice1) owner.audio.PlayOneShot(owner.secondWindVoice1, !owner.mChar.isMine ? .75f : 1); else Debug.LogError("Cannot find secondWind1 voice");
                    } else {
                        if (!(bool) (Object) owner.secondWindVoice2) owner.secondWindVoice2 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/secondWind2", typeof(AudioClip));
                        if ((bool) (Object) owner.secondWindVoice2) owner.audio.PlayOneShot(owner.secondWindVoice2, !owner.mChar.isMine ? .75f : 1); else Debug.LogError("Cannot find secondWind2 voice");
                    }
                    if (!(bool) (Object) owner.secondWindSound) owner.secondWindSound = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Wolf/Sounds/secondWind", typeof(AudioClip));
                    if ((bool) (Object) owner.secondWindSound) owner.audio.PlayOneShot(owner.secondWindSound); else Debug.LogError("Cannot find secondWind_Fx Sound");
                    return Yield(2, new WaitForSeconds((float) .6));
                case 2:
                    // Each stage after a wait aborts if another action has replaced this one. The
                    // cast is cancelled when actionState or myCommand changed during the delay.
                    if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "secondWind") return false;
                    if (!(bool) (Object) owner.secondWindEffect) owner.secondWindEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/secondWind", typeof(GameObject));
                    if ((bool) (Object) owner.secondWindEffect) owner.mChar.createEffect(owner.secondWindEffect, owner.mTransform.position + .2f * owner.transform.forward, owner.mTransform.rotation); else Debug.LogError("Cannot find secondWind Effect");
                    return Yield(3, new WaitForSeconds((float) .2));
                case 3:
                    if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "secondWind") return false;
                    // Heal is half of max HP, capped at ten per level: mhp 900 at Lv 30 gives
                    // min(450, 300) = 300. The second resource gets half of mko rounded up, so 101
                    // gives 51. Only the owning client sends it, so the heal is applied once.
                    if (owner.mChar.isMine) owner.mChar.RPC_AddHeal(254, Mathf.Min(Mathf.CeilToInt(.5f * owner.mChar.mhp), owner.mChar.Lv * 10), 0, 0, Mathf.CeilToInt(.5f * owner.mChar.mko), 0, owner.mChar.ActorNr);
                    return Yield(4, new WaitForSeconds((float) .5));
                case 4:
                    // The state is reset only if this skill still owns it, so a newer action
                    // started meanwhile is not cut off.
                    if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "secondWind") {
                        owner.mChar.actionState = "standby";
                        owner.mChar.actionTime = Time.time;
                        owner.mChar.myCommand = "none";
                        // On remote copies the network targets are snapped to the final pose, so
                        // interpolation does not pull the model back to the pre-cast position.
                        if (!owner.mChar.isMine) {
                            owner.mChar.nPosition = owner.mTransform.position;
                            owner.mChar.oPosition = owner.mTransform.position;
                            owner.mChar.nDirection = owner.mTransform.forward;
                        }
                    }
                    YieldDefault(1);
                    return false;
                }
                return false;
            }
        }
    }
    [System.Serializable]
    internal sealed class CrossBreakGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
        internal Vector3 position;
        internal Vector3 direction;
        internal int skillLevel;
        internal Wolf owner;
        /// <summary>
        /// The generator holds the cast arguments and builds a fresh enumerator for each run, so
        /// one instance can be iterated again.
        /// </summary>
        public CrossBreakGenerator(Vector3 mPos, Vector3 tDir, int sLv, Wolf self_) {
            position = mPos;
            direction = tDir;
            skillLevel = sLv;
            owner = self_;
        }
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new CrossBreakEnumerator(position, direction, skillLevel, owner);
        [System.Serializable]
        internal sealed class CrossBreakEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
            internal CameraEffect cameraEffect;
            internal int targetMask;
            internal UnityScript.Lang.Array targets;
            internal GameObject target;
            internal System.Collections.IEnumerator targetEnumerator;
            internal Vector3 position;
            internal Vector3 direction;
            internal int skillLevel;
            internal Wolf owner;
            public CrossBreakEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Wolf self_) {
                position = mPos;
                direction = tDir;
                skillLevel = sLv;
                owner = self_;
            }
            /// <summary>
            /// Cross break timeline: 0.1s ring, then 0.3s and 0.4s of forward drift at speed 5 then
            /// 3, a hit at 1.2s, and standby 0.4s later.
            /// </summary>
            public override bool MoveNext() {
                switch (_state) {
                case 0:
                    owner.mChar.actionState = "attack";
                    owner.mChar.actionTime = Time.time;
                    owner.mChar.myCommand = "crossBreak";
                    // The double-art cooldown entry is 60, scaled by agiAdjust.
                    if (owner.getDoubleArt()) owner.mChar.addTimeOut("crossBreak", owner.mChar.agiAdjust((float) 60));
                    owner.mTransform.position = position;
                    owner.mTransform.LookAt(position + Math.vFlat(direction));
                    owner.PlayAnimation("crossBreak", .2f);
                    owner.animation.wrapMode = WrapMode.Once;
                    owner.mChar.vMovement = owner.mTransform.forward;
                    owner.mChar.moveSpeed = 0;
                    if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7) if (Random.Range(0, 2) == 0) {
                        if (!(bool) (Object) owner.crossBreakVoice1) owner.crossBreakVoice1 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/crossBreak1", typeof(AudioClip));
                        if ((bool) (Object) owner.crossBreakVoice1) owner.audio.PlayOneShot(owner.crossBreakVoice1, !owner.mChar.isMine ? .75f : 1); else Debug.LogError("Cannot find crossBreak1 voice");
                    } else {
                        if (!(bool) (Object) owner.crossBreakVoice2) owner.crossBreakVoice2 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/crossBreak2", typeof(AudioClip));
                        if ((bool) (Object) owner.crossBreakVoice2) owner.audio.PlayOneShot(owner.crossBreakVoice2, !owner.mChar.isMine ? .75f : 1); else Debug.LogError("Cannot find crossBreak2 voice");
                    }
                    return Yield(2, new WaitForSeconds((float) .1));
                case 2:
                    if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "crossBreak") return false;
                    if (!(bool) (Object) owner.crossBreakRingEffect) owner.crossBreakRingEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/crossBreak_ring", typeof(GameObject));
                    if ((bool) (Object) owner.crossBreakRingEffect) owner.mChar.createEffect(owner.crossBreakRingEffect, owner.mTransform.position, owner.mTransform.rotation); else Debug.LogError("Cannot find crossBreak_ring Effect");
                    return Yield(3, new WaitForSeconds((float) .3));
                case 3:
                    if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "crossBreak") return false;
                    // Forward drift during the swing, using the facing direction set at cast time.
                    owner.mChar.moveSpeed = 5f;
                    return Yield(4, new WaitForSeconds((float) .4));
                case 4:
                    if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "crossBreak") return false;
                    owner.mChar.moveSpeed = 3f;
                    return Yield(5, new WaitForSeconds((float) .4));
                case 5:
                    if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "crossBreak") return false;
                    owner.mChar.moveSpeed = 0;
                    // With skill 264 learned, the owner leaves a ground mark 0.6 ahead. The mark
                    // position and this skill level are kept on the Wolf for the follow-up blast
                    // to read. The RPC runs locally and ActionEvent replays it on other clients.
                    if (owner.mChar.isMine && owner.mChar.hasSkill(264)) {
                        // The mark sits 0.6 ahead of the caster, the same point where the strike
                        // effect spawns.
                        owner.grandMarkPosition = owner.mTransform.position + .6f * owner.transform.forward;
                        owner.mStepCount = skillLevel;
                        owner.RPC_grandMark(owner.grandMarkPosition, owner.mTransform.forward, owner.mStepCount);
                        owner.ActionEvent("RPC_grandMark", owner.grandMarkPosition, owner.mTransform.forward, owner.mStepCount);
                    }
                    if (!(bool) (Object) owner.crossBreakEffect) owner.crossBreakEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/crossBreak", typeof(GameObject));
                    if ((bool) (Object) owner.crossBreakEffect) Object.Instantiate((Object) owner.crossBreakEffect, owner.mTransform.position + .6f * owner.transform.forward, owner.mTransform.rotation); else Debug.LogError("Cannot find crossBreak Effect");
                    // Screen shake and blur apply only when this Wolf is the local player's
                    // character.
                    if ((Object) owner.gameObject == (Object) Game.mPlayer) {
                        Camera.main.SendMessage("AddCamereShake", .4f);
                        cameraEffect = (CameraEffect) Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                        cameraEffect.AddMotionBlur(4f, 4f, 4f, new Vector4((float) .5, (float) .5, (float) 0, (float) 0), "speedMask", new Vector4((float) 0, (float) .1, (float) .2, (float) .2));
                    }
                    if (owner.mChar.isMine) {
                        // The fixed mask has the caster's own layer bit taken out, so the caster's
                        // side is not hit.
                        targetMask = 130816 - (1 << owner.gameObject.layer);
                        // Radii 5 and 8 scale with rangeMod. The grand cross blast does not scale
                        // this way.
                        targets = Damage.FindAreaTarget(owner.mTransform.position, 5 * owner.mChar.rangeMod, 8 * owner.mChar.rangeMod, targetMask);
                        targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
                        // Damage is dealt only on the owning client, so each hit is sent once. The
                        // skill id is 260 plus level, e.g. level 3 gives 263. Damage is 0.4 of atk
                        // plus talAdjust(45 per level): atk 200 at level 3 gives 80 +
                        // talAdjust(135). The last value passed is 5 per level.
                        while (targetEnumerator.MoveNext()) {
                            object m = targetEnumerator.Current;
                            // Area results are untyped, so each entry is coerced to GameObject
                            // before it is hit.
                            if (!(m is GameObject)) m = Boo.Lang.Runtime.RuntimeServices.Coerce(m, typeof(GameObject));
                            target = (GameObject) m;
                            owner.mChar.hit((int) (260 + skillLevel), target, (int) (.4f * owner.mChar.atk + owner.mChar.talAdjust(45 * skillLevel)), 5 * skillLevel, 0, Vector3.zero);
                            UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, (object) target);
                        }
                    }
                    return Yield(6, new WaitForSeconds((float) .4));
                case 6:
                    if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "crossBreak") {
                        owner.mChar.actionState = "standby";
                        owner.mChar.actionTime = Time.time;
                        owner.mChar.myCommand = "none";
                        if (!owner.mChar.isMine) {
                            owner.mChar.nPosition = owner.mTransform.position;
                            owner.mChar.oPosition = owner.mTransform.position;
                            owner.mChar.nDirection = owner.mTransform.forward;
                        }
                    }
                    YieldDefault(1);
                    return false;
                }
                return false;
            }
        }
    }
    [System.Serializable]
    internal sealed class GrandCrossGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
        internal Vector3 position;
        internal Vector3 direction;
        internal Wolf owner;
        public GrandCrossGenerator(Vector3 mPos, Vector3 tDir, Wolf self_) {
            position = mPos;
            direction = tDir;
            owner = self_;
        }
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new GrandCrossEnumerator(position, direction, owner);
        [System.Serializable]
        internal sealed class GrandCrossEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
            internal CameraEffect cameraEffect;
            internal int targetMask;
            internal UnityScript.Lang.Array targets;
            internal GameObject target;
            internal System.Collections.IEnumerator targetEnumerator;
            internal Vector3 position;
            internal Vector3 direction;
            internal Wolf owner;
            public GrandCrossEnumerator(Vector3 mPos, Vector3 tDir, Wolf self_) {
                position = mPos;
                direction = tDir;
                owner = self_;
            }
            /// <summary>
            /// Grand cross timeline: ring and voice at 0s, blast at 0.6s, standby at 1.0s.
            /// </summary>
            public override bool MoveNext() {
                switch (_state) {
                case 0:
                    owner.mChar.actionState = "attack";
                    owner.mChar.actionTime = Time.time;
                    owner.mChar.myCommand = "grandCross";
                    // In the double-art state, the blast first places a level-0 mark at the cast
                    // position. This overwrites grandMarkPosition and mStepCount before the blast reads
                    // them.
                    if (owner.getDoubleArt()) {
                        // The double-art cooldown entry is 120, scaled by agiAdjust.
                        owner.mChar.addTimeOut("grandCross", owner.mChar.agiAdjust((float) 120));
                        if (owner.mChar.isMine) {
                            owner.RPC_grandMark(position, direction, 0);
                            owner.ActionEvent("RPC_grandMark", position, direction, 0);
                        }
                    }
                    owner.mTransform.position = position;
                    owner.mTransform.LookAt(position + Math.vFlat(direction));
                    owner.PlayAnimation("grandCross", .2f);
                    owner.animation.wrapMode = WrapMode.Once;
                    owner.mChar.vMovement = owner.mTransform.forward;
                    owner.mChar.moveSpeed = 0;
                    if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7) if (Random.Range(0, 2) == 0) {
                        if (!(bool) (Object) owner.mSkillClipA) owner.mSkillClipA = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/grandCross1", typeof(AudioClip));
                        if ((bool) (Object) owner.mSkillClipA) owner.audio.PlayOneShot(owner.mSkillClipA, !owner.mChar.isMine ? .75f : 1); else Debug.LogError("Cannot find grandCross1 voice");
                    } else {
                        if (!(bool) (Object) owner.grandCrossVoice2) owner.grandCrossVoice2 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/grandCross2", typeof(AudioClip));
                        if ((bool) (Object) owner.grandCrossVoice2) owner.audio.PlayOneShot(owner.grandCrossVoice2, !owner.mChar.isMine ? .75f : 1); else Debug.LogError("Cannot find grandCross2 voice");
                    }
                    if (!(bool) (Object) owner.grandCrossRingEffect) owner.grandCrossRingEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/grandCross_ring", typeof(GameObject));
                    if ((bool) (Object) owner.grandCrossRingEffect) owner.mChar.createEffect(owner.grandCrossRingEffect, owner.mTransform.position, owner.mTransform.rotation); else Debug.LogError("Cannot find grandCross_ring Effect");
                    return Yield(2, new WaitForSeconds((float) .6));
                case 2:
                    if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "grandCross") return false;
                    if ((Object) owner.gameObject == (Object) Game.mPlayer) {
                        Camera.main.SendMessage("AddCamereShake", .4f);
                        cameraEffect = (CameraEffect) Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                        cameraEffect.AddMotionBlur(6f, 4f, 4f, new Vector4((float) .5, (float) .5, (float) 0, (float) 0), "speedMask", new Vector4((float) 0, (float) .1, (float) .2, (float) .2));
                    }
                    if (!(bool) (Object) owner.grandCrossEffect) owner.grandCrossEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/grandCross", typeof(GameObject));
                    // The blast is centred on the stored mark grandMarkPosition, not on the caster or the
                    // position argument.
                    if ((bool) (Object) owner.grandCrossEffect) Object.Instantiate((Object) owner.grandCrossEffect, owner.grandMarkPosition, owner.mTransform.rotation); else Debug.LogError("Cannot find grandCross Effect");
                    if (owner.mChar.isMine) {
                        targetMask = 130816 - (1 << owner.gameObject.layer);
                        // Fixed radii 6 and 8 around the mark. Damage is talAdjust(60 + 60 per
                        // mark level): a level 3 mark gives talAdjust(240), and a level 0 mark
                        // gives talAdjust(60).
                        targets = Damage.FindAreaTarget(owner.grandMarkPosition, 6, 8, targetMask);
                        targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
                        while (targetEnumerator.MoveNext()) {
                            object m = targetEnumerator.Current;
                            if (!(m is GameObject)) m = Boo.Lang.Runtime.RuntimeServices.Coerce(m, typeof(GameObject));
                            target = (GameObject) m;
                            owner.mChar.hit(264, target, owner.mChar.talAdjust(60 + owner.mStepCount * 60), 10, 0, Vector3.zero);
                            UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, (object) target);
                        }
                    }
                    return Yield(3, new WaitForSeconds((float) .4));
                case 3:
                    if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "grandCross") {
                        owner.mChar.actionState = "standby";
                        owner.mChar.actionTime = Time.time;
                        owner.mChar.myCommand = "none";
                        if (!owner.mChar.isMine) {
                            owner.mChar.nPosition = owner.mTransform.position;
                            owner.mChar.oPosition = owner.mTransform.position;
                            owner.mChar.nDirection = owner.mTransform.forward;
                        }
                    }
                    YieldDefault(1);
                    return false;
                }
                return false;
            }
        }
    }
    [System.Serializable]
    internal sealed class MassResurrectionGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
        internal Vector3 position;
        internal Vector3 direction;
        internal int skillLevel;
        internal Wolf owner;
        public MassResurrectionGenerator(Vector3 mPos, Vector3 tDir, int sLv, Wolf self_) {
            position = mPos;
            direction = tDir;
            skillLevel = sLv;
            owner = self_;
        }
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new MassResurrectionEnumerator(position, direction, skillLevel, owner);
        [System.Serializable]
        internal sealed class MassResurrectionEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
            internal CameraEffect cameraEffect;
            internal int targetMask;
            internal UnityScript.Lang.Array targets;
            internal GameObject target;
            internal CharacterControl targetControl;
            internal System.Collections.IEnumerator targetEnumerator;
            internal Vector3 position;
            internal Vector3 direction;
            internal int skillLevel;
            internal Wolf owner;
            public MassResurrectionEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Wolf self_) {
                position = mPos;
                direction = tDir;
                skillLevel = sLv;
                owner = self_;
            }
            /// <summary>
            /// Mass resurrection timeline: cast at 0s, blur at 0.8s, revive check at 1.2s, standby
            /// at 1.8s.
            /// </summary>
            public override bool MoveNext() {
                switch (_state) {
                case 0:
                    owner.mChar.actionState = "attack";
                    owner.mChar.actionTime = Time.time;
                    owner.mChar.myCommand = "massResurrection";
                    // The double-art cooldown entry for this skill is 600, scaled by agiAdjust.
                    if (owner.getDoubleArt()) owner.mChar.addTimeOut("massResurrection", owner.mChar.agiAdjust((float) 600));
                    owner.mTransform.position = position;
                    owner.mTransform.LookAt(position + Math.vFlat(direction));
                    owner.animation.Rewind();
                    owner.PlayAnimation("resurrection", .2f);
                    owner.animation.wrapMode = WrapMode.Once;
                    owner.mChar.vMovement = owner.mTransform.forward;
                    owner.mChar.moveSpeed = 0;
                    if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7) if (Random.Range(0, 2) == 0) {
                        if (!(bool) (Object) owner.resurrectionVoice1) owner.resurrectionVoice1 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/resurrection1", typeof(AudioClip));
                        if ((bool) (Object) owner.resurrectionVoice1) owner.audio.PlayOneShot(owner.resurrectionVoice1, !owner.mChar.isMine ? .75f : 1); else Debug.LogError("Cannot find resurrection1 voice");
                    } else {
                        if (!(bool) (Object) owner.resurrectionVoice2) owner.resurrectionVoice2 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/resurrection2", typeof(AudioClip));
                        if ((bool) (Object) owner.resurrectionVoice2) owner.audio.PlayOneShot(owner.resurrectionVoice2, !owner.mChar.isMine ? .75f : 1); else Debug.LogError("Cannot find resurrection2 voice");
                    }
                    if (!(bool) (Object) owner.resurrectionRingEffect) owner.resurrectionRingEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/resurrection_ring", typeof(GameObject));
                    if ((bool) (Object) owner.resurrectionRingEffect) owner.mChar.createEffect(owner.resurrectionRingEffect, owner.mTransform.position, owner.mTransform.rotation); else Debug.LogError("Cannot find resurrection_ring Effect");
                    return Yield(2, new WaitForSeconds((float) .8));
                case 2:
                    if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "massResurrection") return false;
                    if ((Object) owner.gameObject == (Object) Game.mPlayer) {
                        cameraEffect = (CameraEffect) Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                        cameraEffect.AddMotionBlur(4f, 2f, 2f, new Vector4((float) .5, (float) .5, (float) 0, (float) 0), "speedMask", new Vector4((float) 0, (float) .2, (float) .2, (float) .1));
                    }
                    return Yield(3, new WaitForSeconds((float) .4));
                case 3:
                    if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "massResurrection") return false;
                    // Unlike the attack skills, the mask keeps every layer, including the caster's
                    // own. Allies are filtered by original layer below.
                    targetMask = 130816;
                    // The search centre is lowered 4 units, with radii 40 and 12, so the search
                    // covers a wide area around the caster.
                    targets = Damage.FindAreaTarget(owner.mTransform.position - 4 * Vector3.up, 40, 12, targetMask);
                    targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
                    while (targetEnumerator.MoveNext()) {
                        object m = targetEnumerator.Current;
                        if (!(m is GameObject)) m = Boo.Lang.Runtime.RuntimeServices.Coerce(m, typeof(GameObject));
                        target = (GameObject) m;
                        targetControl = (CharacterControl) target.GetComponent(typeof(CharacterControl));
                        UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, (object) target);
                        // A target is revived only if it is a player that has been dead for more
                        // than 5 seconds and is on the caster's original layer. Transformed,
                        // summoned and child characters are excluded.
                        if ((bool) (Object) targetControl && targetControl.isPlayer && targetControl.actionState == "dead" && !(Time.time <= targetControl.actionTime + 5) && targetControl.mOriginalLayer == owner.mChar.mOriginalLayer && !targetControl.isTransform && !targetControl.isSummon && !targetControl.isChild) {
                            if (!(bool) (Object) owner.resurrectionHitEffect) owner.resurrectionHitEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/resurrection_hit", typeof(GameObject));
                            if ((bool) (Object) owner.resurrectionHitEffect) {
                                targetControl.createEffect(owner.resurrectionHitEffect, target.transform.position, target.transform.rotation);
                                UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, (object) target);
                            } else Debug.LogError("Cannot find resurrection_hit Effect");
                            // The revive chance is lckAdjust(25 per level) out of 100: level 2
                            // gives 50 before adjustment. A revived target gets half its max HP
                            // rounded up, and the revive id is 270 plus level.
                            if (Random.Range(0, 100) < owner.mChar.lckAdjust(25 * skillLevel)) targetControl.ReviveEvent((int) (270 + skillLevel), Mathf.CeilToInt(.5f * targetControl.mhp), 0, 0, 0, 0, owner.mChar.ActorNr);
                        }
                    }
                    return Yield(4, new WaitForSeconds((float) .6));
                case 4:
                    if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "massResurrection") {
                        owner.mChar.actionState = "standby";
                        owner.mChar.actionTime = Time.time;
                        owner.mChar.myCommand = "none";
                        if (!owner.mChar.isMine) {
                            owner.mChar.nPosition = owner.mTransform.position;
                            owner.mChar.oPosition = owner.mTransform.position;
                            owner.mChar.nDirection = owner.mTransform.forward;
                        }
                    }
                    YieldDefault(1);
                    return false;
                }
                return false;
            }
        }
    }
#if WOLF_REPEAT // generator half of RPC_bladeFang; its body is built from bladeFang in Wolf.BladeFangAndProvoke.cs
    [System.Serializable]
    internal sealed partial class BladeFangRoutine : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
        internal Vector3 position;
        internal Vector3 direction;
        internal int skillLevel;
        internal Wolf owner;
        public BladeFangRoutine(Vector3 mPos, Vector3 tDir, int sLv, Wolf self_) {
            position = mPos;
            direction = tDir;
            skillLevel = sLv;
            owner = self_;
        }
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new BladeFangEnumerator(position, direction, skillLevel, owner);
    }
#endif
}
