using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;

public partial class Whale : MonoBehaviour
{
    internal sealed partial class BubbleShieldCastRoutine : GenericGenerator<WaitForSeconds>
    {
        [Serializable]
        internal sealed partial class BubbleShieldSkillEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        // The routine only starts while the character is in "attack" with the
                        // generic "cast" command. It then renames the command so the later steps
                        // can tell this cast apart from any other.
                        if (self.mChar.actionState == "attack" && self.mChar.myCommand == "cast")
                        {
                            self.mChar.actionState = "attack";
                            self.mChar.actionTime = Time.time;
                            self.mChar.myCommand = "bubbleShield";
                            self.PlayAnimation("cast3", 0.2f);
                            self.animation.wrapMode = WrapMode.Once;

                            // Voice lines play when the pvoice preference is on (it defaults to
                            // on) and the hero is local, or when the game type is above 4 and the
                            // local team equals the hero's original layer minus 7.
                            if (PlayerPrefs.GetInt("pvoice", 1) != 0
                                && (self.mChar.isMine
                                            || Game.mGameType > 4
                                            && Game.mTeam == self.mChar.mOriginalLayer - 7))
                            {
                                // Range(0, 2) on ints excludes the upper bound, so this picks
                                // between the two voice variants with even odds.
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    // Clips are loaded lazily on first use and cached on the hero,
                                    // so later casts skip Resources.Load.
                                    if (!self.bubbleShield1Voice)
                                    {
                                        self.bubbleShield1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/bubbleShield1", typeof(AudioClip));
                                    }

                                    if (self.bubbleShield1Voice)
                                    {
                                        // Heroes that are not local play at 0.75 volume, so remote
                                        // voices sound quieter than the player's own.
                                        self.audio.PlayOneShot(self.bubbleShield1Voice, !self.mChar.isMine ? 0.75f : 1f);
                                    }
                                    else
                                    {
                                        Debug.LogError("Cannot find bubbleShield1 voice");
                                    }
                                }
                                else
                                {
                                    if (!self.bubbleShield2Voice)
                                    {
                                        self.bubbleShield2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/bubbleShield2", typeof(AudioClip));
                                    }

                                    if (self.bubbleShield2Voice)
                                    {
                                        self.audio.PlayOneShot(self.bubbleShield2Voice, !self.mChar.isMine ? 0.75f : 1f);
                                    }
                                    else
                                    {
                                        Debug.LogError("Cannot find bubbleShield2 voice");
                                    }
                                }
                            }

                            // The screen warp is shown only on the local player's own camera.
                            if (self.gameObject == Game.mPlayer)
                            {
                                cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                                cameraEffect.AddScreenWarp(0.1f, "ringMask", 2f, new Vector4(0.4f, 0.1f, 0f, .2f));
                            }

                            if (!self.cast2Sound)
                            {
                                self.cast2Sound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Sounds/cast2", typeof(AudioClip));
                            }

                            if (self.cast2Sound)
                            {
                                self.audio.PlayOneShot(self.cast2Sound);
                            }
                            else
                            {
                                Debug.Log("Cannot find cast_fx sound");
                            }

                            // Yield stores the next state (2) and hands back the wait. State 1 is
                            // the finished state, and YieldDefault(1) moves there at the end.
                            return Yield(2, new WaitForSeconds(0.3f));
                        }

                        return false;

                    // State 1 means finished, so any further MoveNext returns false.
                    case 1:
                        return false;

                    case 2:
                        // Every resumed step re-checks both actionState and myCommand. If another
                        // action or command replaced this cast during the wait, the routine ends
                        // without touching the new state.
                        if (self.mChar.actionState == "attack" && self.mChar.myCommand == "bubbleShield")
                        {
                            hasSkill403 = self.mChar.hasSkill(403);

                            // targetId is the target actor number, and zero means no target. The
                            // effect and the status are then skipped, but the timing still runs to
                            // standby.
                            if (targetId != 0)
                            {
                                // ActorNrList is indexed by actor number and its entry is cast
                                // straight to GameObject. A missing entry skips the effect and
                                // the status but still lets the cast reach standby.
                                target = (GameObject)PhotonClient.ActorNrList[targetId];
                                if (target)
                                {

                                targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                                if (!self.gameObject_31)
                                {
                                    self.gameObject_31 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/bubbleShield_cast", typeof(GameObject));
                                }

                                if (self.gameObject_31)
                                {
                                    targetControl.createEffect(self.gameObject_31, target.collider.bounds.center, Quaternion.identity);
                                }
                                else
                                {
                                    Debug.Log("Cannot find bubbleShield_cast effect");
                                }

                                // Every client plays the cast effect, but only the owner sends the
                                // status RPC, so the status is applied once across the network.
                                if (self.mChar.isMine)
                                {
                                    // Duration is the enclosing skillLevel plus 1 when the caster has
                                    // skill 403. The fourth value is talAdjust(skillLevel * 10 + 20 +
                                    // bonus), where the bonus is 20 with skill 403. For example,
                                    // skillLevel 2 with 403 gives talAdjust(60) and a duration of 3.
                                    targetControl.RPC_AddStatus("bubbleShield", skillLevel + (!hasSkill403 ? 0 : 1),
                                                                      self.mChar.chaAdjust(12),
                                                                      self.mChar.talAdjust(skillLevel * 10 + 20 + (!hasSkill403 ? 0 : 20)),
                                                                      self.mChar.ActorNr);
                                }
                                }
                            }

                            return Yield(3, new WaitForSeconds(0.2f));
                        }

                        return false;

                    case 3:
                        if (self.mChar.actionState == "attack" && self.mChar.myCommand == "bubbleShield")
                        {
                            // Movement is zeroed after the effect lands, holding the hero still
                            // for the remaining 0.5 s of the cast.
                            self.mChar.moveSpeed = 0f;
                            return Yield(4, new WaitForSeconds(0.5f));
                        }

                        return false;

                    case 4:
                        if (self.mChar.actionState == "attack" && self.mChar.myCommand == "bubbleShield")
                        {
                            // Standby is restored only if the cast is still current. nPosition is
                            // reset to where the hero stands so that no stale move target survives
                            // the cast.
                            self.mChar.actionState = "standby";
                            self.mChar.actionTime = Time.time;
                            self.mChar.myCommand = "none";
                            self.mChar.nPosition = self.transform.position;
                            // YieldDefault marks the routine finished. The false returned next
                            // ends the iteration with no further wait.
                            YieldDefault(1);
                        }

                        return false;
                }
            }
        }
    }

    /// <summary>
    /// Holds a target actor number and skill level, and creates a fresh enumerator per iteration so
    /// each run starts from the default state.
    /// </summary>
    [Serializable]
    internal sealed class HeavyWeightCastRoutine : GenericGenerator<WaitForSeconds>
    {
        internal int tID;

        internal int sLv;

        internal Whale self_;

        public HeavyWeightCastRoutine(int tID, int sLv, Whale self_)
        {
            this.tID = tID;
            this.sLv = sLv;
            this.self_ = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new HeavyWeightSkillEnumerator(tID, sLv, self_);
        }

        [Serializable]
        internal sealed class HeavyWeightSkillEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal CameraEffect effect;

            internal GameObject other;

            internal CharacterControl otherChar;

            internal int debuff;

            internal int tID;

            internal int sLv;

            internal Whale self_;

            public HeavyWeightSkillEnumerator(int tID, int sLv, Whale self_)
            {
                this.tID = tID;
                this.sLv = sLv;
                this.self_ = self_;
            }

            /// <summary>
            /// Timing runs 0.3 s to the effect, 0.2 s to the root, and 0.5 s to standby, about 1 s
            /// in all.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "cast")
                        {
                            self_.mChar.actionState = "attack";
                            self_.mChar.actionTime = Time.time;
                            self_.mChar.myCommand = "heavyWeight";
                            self_.PlayAnimation("cast3", 0.2f);
                            self_.animation.wrapMode = WrapMode.Once;
                            if (self_.gameObject == Game.mPlayer)
                            {
                                effect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                                effect.AddScreenWarp(0.1f, "ringMask", 2f, new Vector4(0.4f, 0.1f, 0f, .2f));
                            }

                            if (PlayerPrefs.GetInt("pvoice", 1) != 0
                                && (self_.mChar.isMine
                                            || Game.mGameType > 4
                                            && Game.mTeam == self_.mChar.mOriginalLayer - 7))
                            {
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    if (!self_.heavyWeight1Voice)
                                    {
                                        self_.heavyWeight1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/heavyWeight1", typeof(AudioClip));
                                    }

                                    if (self_.heavyWeight1Voice)
                                    {
                                        self_.audio.PlayOneShot(self_.heavyWeight1Voice, !self_.mChar.isMine ? 0.75f : 1f);
                                    }
                                    else
                                    {
                                        Debug.LogError("Cannot find heavyWeight1 voice");
                                    }
                                }
                                else
                                {
                                    if (!self_.heavyWeight2Voice)
                                    {
                                        self_.heavyWeight2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/heavyWeight2", typeof(AudioClip));
                                    }

                                    if (self_.heavyWeight2Voice)
                                    {
                                        self_.audio.PlayOneShot(self_.heavyWeight2Voice, !self_.mChar.isMine ? 0.75f : 1f);
                                    }
                                    else
                                    {
                                        Debug.LogError("Cannot find heavyWeight2 voice");
                                    }
                                }
                            }

                            if (!self_.cast2Sound)
                            {
                                self_.cast2Sound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Sounds/cast2", typeof(AudioClip));
                            }

                            if (self_.cast2Sound)
                            {
                                self_.audio.PlayOneShot(self_.cast2Sound);
                            }
                            else
                            {
                                Debug.Log("Cannot find cast_fx sound");
                            }

                            return Yield(2, new WaitForSeconds(0.3f));
                        }

                        return false;

                    case 1:
                        return false;

                    case 2:
                        if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "heavyWeight")
                        {
                            // Unlike the bubble shield, the whole target lookup happens only on
                            // the owning client, so remote clients show no effect for this step.
                            if (self_.mChar.isMine && tID != 0)
                            {
                                other = (GameObject)PhotonClient.ActorNrList[tID];
                                if (other)
                                {

                                otherChar = (CharacterControl)other.GetComponent(typeof(CharacterControl));

                                if (other.layer == self_.gameObject.layer)
                                {
                                    // Same team layer counts as an ally: the heavy status gets the
                                    // caster's charisma-adjusted value without the debuff roll
                                    // that enemies get.
                                    otherChar.RPC_AddStatus("heavy", sLv + (!self_.mChar.hasSkill(413) ? 0 : 1), self_.mChar.chaAdjust(15), 0, self_.mChar.ActorNr);
                                }
                                else
                                {
                                    // Enemies get a debuff from Damage.getDebuff, which takes base
                                    // 15 and both characters' cha. Allies take chaAdjust(15)
                                    // instead.
                                    debuff = Damage.getDebuff(15f, self_.mChar.cha, otherChar.cha);
                                    // This always holds here because the outer check already
                                    // requires isMine. Only the owning client sends the status
                                    // RPC.
                                    if (self_.mChar.isMine)
                                    {
                                        otherChar.RPC_AddStatus("heavy", sLv + (!self_.mChar.hasSkill(413) ? 0 : 1), debuff, 0, self_.mChar.ActorNr);
                                    }
                                }
                                }
                            }

                            return Yield(3, new WaitForSeconds(0.2f));
                        }

                        return false;

                    case 3:
                        if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "heavyWeight")
                        {
                            self_.mChar.moveSpeed = 0f;
                            return Yield(4, new WaitForSeconds(0.5f));
                        }

                        return false;

                    case 4:
                        if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "heavyWeight")
                        {
                            self_.mChar.actionState = "standby";
                            self_.mChar.actionTime = Time.time;
                            self_.mChar.myCommand = "none";
                            self_.mChar.nPosition = self_.transform.position;
                            YieldDefault(1);
                        }

                        return false;
                }
            }
        }
    }

    [Serializable]
    internal sealed class HydroBlastCastRoutine : GenericGenerator<WaitForSeconds>
    {
        internal int tID;

        internal int sLv;

        internal Whale self_;

        public HydroBlastCastRoutine(int tID, int sLv, Whale self_)
        {
            this.tID = tID;
            this.sLv = sLv;
            this.self_ = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new HydroBlastEnumerator(tID, sLv, self_);
        }

        [Serializable]
        internal sealed class HydroBlastEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal GameObject other;

            internal int tID;

            internal int sLv;

            internal Whale self_;

            public HydroBlastEnumerator(int tID, int sLv, Whale self_)
            {
                this.tID = tID;
                this.sLv = sLv;
                this.self_ = self_;
            }

            /// <summary>
            /// This cast roots the hero at once, unlike the other casts that root it after the
            /// effect. Its longer 0.6 s wind-up is followed by 0.4 s to standby.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "cast")
                        {
                            self_.mChar.actionState = "attack";
                            self_.mChar.actionTime = Time.time;
                            self_.mChar.myCommand = "hydroBlast";
                            self_.PlayAnimation("cast3", 0.2f);
                            self_.animation.wrapMode = WrapMode.Once;
                            self_.mChar.moveSpeed = 0f;
                            // With skill 423 the spiral voice lines replace the hydro lines. The
                            // cast sound plays in both cases.
                            if (self_.mChar.hasSkill(423))
                            {
                                if (PlayerPrefs.GetInt("pvoice", 1) != 0
                                    && (self_.mChar.isMine
                                                || Game.mGameType > 4
                                                && Game.mTeam == self_.mChar.mOriginalLayer - 7))
                                {
                                    if (UnityEngine.Random.Range(0, 2) == 0)
                                    {
                                        if (!self_.spiralBlast1Voice)
                                        {
                                            self_.spiralBlast1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/spiralBlast1", typeof(AudioClip));
                                        }

                                        if (self_.spiralBlast1Voice)
                                        {
                                            self_.audio.PlayOneShot(self_.spiralBlast1Voice, !self_.mChar.isMine ? 0.75f : 1f);
                                        }
                                        else
                                        {
                                            Debug.LogError("Cannot find spiralBlast1 voice");
                                        }
                                    }
                                    else
                                    {
                                        if (!self_.spiralBlast2Voice)
                                        {
                                            self_.spiralBlast2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/spiralBlast2", typeof(AudioClip));
                                        }

                                        if (self_.spiralBlast2Voice)
                                        {
                                            self_.audio.PlayOneShot(self_.spiralBlast2Voice, !self_.mChar.isMine ? 0.75f : 1f);
                                        }
                                        else
                                        {
                                            Debug.LogError("Cannot find spiralBlast2 voice");
                                        }
                                    }
                                }
                            }
                            else
                            if (PlayerPrefs.GetInt("pvoice", 1) != 0
                                && (self_.mChar.isMine
                                            || Game.mGameType > 4
                                            && Game.mTeam == self_.mChar.mOriginalLayer - 7))
                            {
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    if (!self_.hydroBlast1Voice)
                                    {
                                        self_.hydroBlast1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/hydroBlast1", typeof(AudioClip));
                                    }

                                    if (self_.hydroBlast1Voice)
                                    {
                                        self_.audio.PlayOneShot(self_.hydroBlast1Voice, !self_.mChar.isMine ? 0.75f : 1f);
                                    }
                                    else
                                    {
                                        Debug.LogError("Cannot find hydroBlast1 voice");
                                    }
                                }
                                else
                                {
                                    if (!self_.hydroBlast2Voice)
                                    {
                                        self_.hydroBlast2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/hydroBlast2", typeof(AudioClip));
                                    }

                                    if (self_.hydroBlast2Voice)
                                    {
                                        self_.audio.PlayOneShot(self_.hydroBlast2Voice, !self_.mChar.isMine ? 0.75f : 1f); //play another voice
                                    }
                                    else
                                    {
                                        Debug.LogError("Cannot find hydroBlast2 voice");
                                    }
                                }
                            }

                            if (!self_.cast2Sound)
                            {
                                self_.cast2Sound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Sounds/cast2", typeof(AudioClip));
                            }

                            if (self_.cast2Sound)
                            {
                                self_.audio.PlayOneShot(self_.cast2Sound);
                            }
                            else
                            {
                                Debug.Log("Cannot find cast_fx sound");
                            }

                            return Yield(2, new WaitForSeconds(0.6f));
                        }

                        return false;

                    case 1:
                        return false;

                    case 2:
                        if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "hydroBlast")
                        {
                            if (self_.mChar.isMine && tID != 0)
                            {
                                other = (GameObject)PhotonClient.ActorNrList[tID];
                                // The target may have left, so a missing entry skips the fire but
                                // still lets the cast reach standby.
                                if (other)
                                {
                                    // The owner fires locally first. When the Photon client is
                                    // initialized it also broadcasts the same fire, with the skill
                                    // level appended to the event name instead of passed as an
                                    // argument.
                                    self_.RPC_hydroBlast_fire(other.transform.position,
                                                              self_.transform.forward, tID, sLv);
                                    if (PhotonClient.IsInitialized())
                                    {
                                        self_.ActionEvent("RPC_hydroBlast_fire" + sLv, other.transform.position,
                                                                                    self_.transform.forward, tID);
                                    }
                                }
                            }

                            return Yield(3, new WaitForSeconds(0.4f));
                        }

                        return false;

                    case 3:
                        if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "hydroBlast")
                        {
                            self_.mChar.actionState = "standby";
                            self_.mChar.actionTime = Time.time;
                            self_.mChar.myCommand = "none";
                            self_.mChar.nPosition = self_.transform.position;
                            YieldDefault(1);
                        }

                        return false;
                }
            }
        }
    }

    [Serializable]
    internal sealed class RejuvenateCastRoutine : GenericGenerator<WaitForSeconds>
    {
        internal int tID;

        internal int sLv;

        internal Whale self_;

        public RejuvenateCastRoutine(int tID, int sLv, Whale self_)
        {
            this.tID = tID;
            this.sLv = sLv;
            this.self_ = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new RejuvenateEnumerator(tID, sLv, self_);
        }

        [Serializable]
        internal sealed class RejuvenateEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal CameraEffect effect;

            internal GameObject other;

            internal CharacterControl otherChar;

            internal int tID;

            internal int sLv;

            internal Whale self_;

            public RejuvenateEnumerator(int tID, int sLv, Whale self_)
            {
                this.tID = tID;
                this.sLv = sLv;
                this.self_ = self_;
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "cast")
                        {
                            self_.mChar.actionState = "attack";
                            self_.mChar.actionTime = Time.time;
                            self_.mChar.myCommand = "rejuvenate";
                            self_.PlayAnimation("cast3", 0.2f);
                            self_.animation.wrapMode = WrapMode.Once;
                            if (self_.gameObject == Game.mPlayer)
                            {
                                effect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                                effect.AddScreenWarp(0.1f, "ringMask", 2f, new Vector4(0.4f, 0.1f, 0f, .2f));
                            }

                            if (!self_.cast2Sound)
                            {
                                self_.cast2Sound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Sounds/cast2", typeof(AudioClip));
                            }

                            if (self_.cast2Sound)
                            {
                                self_.audio.PlayOneShot(self_.cast2Sound);
                            }
                            else
                            {
                                Debug.Log("Cannot find cast_fx sound");
                            }

                            if (PlayerPrefs.GetInt("pvoice", 1) != 0
                                && (self_.mChar.isMine
                                            || Game.mGameType > 4
                                            && Game.mTeam == self_.mChar.mOriginalLayer - 7))
                            {
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    if (!self_.rejuvenate1Voice)
                                    {
                                        self_.rejuvenate1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/rejuvenate1", typeof(AudioClip));
                                    }

                                    if (self_.rejuvenate1Voice)
                                    {
                                        self_.audio.PlayOneShot(self_.rejuvenate1Voice, !self_.mChar.isMine ? 0.75f : 1f);
                                    }
                                    else
                                    {
                                        Debug.LogError("Cannot find rejuvenate1 voice");
                                    }
                                }
                                else
                                {
                                    if (!self_.rejuvenate2Voice)
                                    {
                                        self_.rejuvenate2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/rejuvenate2", typeof(AudioClip));
                                    }

                                    if (self_.rejuvenate2Voice)
                                    {
                                        self_.audio.PlayOneShot(self_.rejuvenate2Voice, !self_.mChar.isMine ? 0.75f : 1f);
                                    }
                                    else
                                    {
                                        Debug.LogError("Cannot find rejuvenate2 voice");
                                    }
                                }
                            }

                            return Yield(2, new WaitForSeconds(0.3f));
                        }

                        return false;

                    case 1:
                        return false;

                    case 2:
                        if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "rejuvenate")
                        {
                            // The rejuvenate effect is created on every client, while the status
                            // RPC below comes only from the owner.
                            if (tID != 0)
                            {
                                other = (GameObject)PhotonClient.ActorNrList[tID];
                                if (other)
                                {

                                otherChar = (CharacterControl)other.GetComponent(typeof(CharacterControl));
                                if (!self_.rejuvenateEffect)
                                {
                                    self_.rejuvenateEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/rejuvenate", typeof(GameObject));
                                }

                                if (self_.rejuvenateEffect)
                                {
                                    otherChar.createEffect(self_.rejuvenateEffect, other.transform.position, Quaternion.identity);
                                }
                                else
                                {
                                    Debug.LogError("Cannot fiind rejuvenate effect");
                                }

                                // Skill 433 raises the level by one. This changes the enumerator's
                                // own sLv field, and a fresh enumerator starts from the
                                // generator's stored value.
                                if (self_.mChar.hasSkill(433))
                                {
                                    sLv++;
                                }

                                if (self_.mChar.isMine)
                                {
                                    // Charisma-adjusts base 18 as the heal value, with level sLv
                                    // including any 433 bonus.
                                    otherChar.RPC_AddStatus("rejuvenate", sLv, self_.mChar.chaAdjust(18), 0, self_.mChar.ActorNr);
                                }
                                }
                            }

                            return Yield(3, new WaitForSeconds(0.2f));
                        }

                        return false;

                    case 3:
                        if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "rejuvenate")
                        {
                            self_.mChar.moveSpeed = 0f;
                            return Yield(4, new WaitForSeconds(0.5f));
                        }

                        return false;

                    case 4:
                        if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "rejuvenate")
                        {
                            self_.mChar.actionState = "standby";
                            self_.mChar.actionTime = Time.time;
                            self_.mChar.myCommand = "none";
                            self_.mChar.nPosition = self_.transform.position;
                            YieldDefault(1);
                        }

                        return false;
                }
            }
        }
    }

    // Left out of the build: no piece holds SpiralBlastEnumerator's MoveNext and nothing starts
    // this generator (the spiral blast effect is spawned by RPC_hydroBlast_fire).
#if WHALE_SPIRAL_BLAST_ROUTINE
    [Serializable]
    internal sealed partial class SpiralBlastGenerator : GenericGenerator<WaitForSeconds>
    {
        internal Vector3 mPos;

        internal Vector3 tDir;

        internal int sLv;

        internal Whale self_;

        /// <summary>
        /// mPos and tDir give the blast origin and direction. They are copied into each enumerator
        /// so every run starts from the same values.
        /// </summary>
        public SpiralBlastGenerator(Vector3 mPos, Vector3 tDir, int sLv, Whale self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.sLv = sLv;
            this.self_ = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new SpiralBlastEnumerator(mPos, tDir, sLv, self_);
        }

        [Serializable]
        internal sealed partial class SpiralBlastEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal int index;

            internal UnityScript.Lang.Array args;

            internal GameObject other;

            internal Vector3 otherPos;

            internal float dist;

            internal int damage;

            internal int counter;

            internal IEnumerator iterator;

            internal Vector3 mPos;

            internal Vector3 tDir;

            internal int sLv;

            internal Whale self_;

            public SpiralBlastEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Whale self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.sLv = sLv;
                this.self_ = self_;
            }
        }
    }
#endif

    internal sealed partial class BubbleShieldCastRoutine
    {
        internal int tID;

        internal int sLv;

        internal Whale self_;

        public BubbleShieldCastRoutine(int tID, int sLv, Whale self_)
        {
            this.tID = tID;
            this.sLv = sLv;
            this.self_ = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new BubbleShieldSkillEnumerator(tID, sLv, self_);
        }

        internal sealed partial class BubbleShieldSkillEnumerator
        {
            internal CameraEffect cameraEffect;

            internal bool hasSkill403;

            internal GameObject target;

            internal CharacterControl targetControl;

            internal int targetId;

            internal int skillLevel;

            internal Whale self;

            public BubbleShieldSkillEnumerator(int tID, int sLv, Whale self_)
            {
                targetId = tID;
                skillLevel = sLv;
                self = self_;
            }
        }
    }
}
