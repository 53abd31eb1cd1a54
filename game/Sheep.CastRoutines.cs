using System.Collections;
using UnityEngine;

public partial class Sheep : MonoBehaviour
{
internal sealed partial class Cast1Generator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
{
    internal string spellName;
    internal Vector3 position;
    internal Vector3 direction;
    internal int targetId;
    internal int skillLevel;
    internal Sheep owner;

    public Cast1Generator(string sType, Vector3 mPos, Vector3 tDir, int tID, int sLv, Sheep self_)
    {
        this.spellName = sType;
        this.position = mPos;
        this.direction = tDir;
        this.targetId = tID;
        this.skillLevel = sLv;
        this.owner = self_;
    }

    public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
    {
        return new Cast1Enumerator(this.spellName, this.position, this.direction, this.targetId, this.skillLevel, this.owner);
    }

    internal sealed partial class Cast1Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
    {
        internal float abcz;
        internal int abda;
        internal string abdb;
        internal GameObject abdc;
        internal EffectControl abdd;
        internal float abde;
        internal GameObject abdf;
        internal CharacterControl abdg;
        internal Vector3 abdh;
        internal string abdi;
        internal string abdj;
        internal Vector3 abdk;
        internal Vector3 abdl;
        internal int abdm;
        internal int abdn;
        internal Sheep abdo;

        public Cast1Enumerator(string sType, Vector3 mPos, Vector3 tDir, int tID, int sLv, Sheep self_)
        {
            this.abdj = sType;
            this.abdk = mPos;
            this.abdl = tDir;
            this.abdm = tID;
            this.abdn = sLv;
            this.abdo = self_;
        }

        public override bool MoveNext()
        {
            switch (_state)
            {
            case 0:
                this.BeginCast();
                return Yield(2, new WaitForSeconds(0.1f));
            case 2:
                // Each wait is followed by this check, so a cast interrupted during either delay
                // stops here without spawning the ring or starting the channel.
                if (!this.IsCasting())
                {
                    return false;
                }
                // The cast ring is spawned at the hero's position and rotated to lie flat. It is
                // tied to the hero through InitEffectControl.
                this.abdc = (GameObject) Object.Instantiate(this.abdo.castRing, this.abdo.transform_0.position, Quaternion.Euler(270f, 90f, 0f));
                this.abdd = (EffectControl) this.abdc.GetComponent(typeof(EffectControl));
                this.abdd.InitEffectControl(this.abdo.gameObject);
                return Yield(3, new WaitForSeconds(0.5f));
            case 3:
                if (!this.IsCasting())
                {
                    return false;
                }
                this.StartChannel();
                return this.Channel();
            case 4:
                return this.Channel();
            default:
                return false;
            }
        }

        /// <summary>
        /// A cast counts as ongoing only while both the action state and the command still say so.
        /// Any other action clears one of them, and the coroutine then ends at its next step.
        /// </summary>
        private bool IsCasting()
        {
            return this.abdo.mChar.actionState == "attack" && this.abdo.mChar.myCommand == "cast";
        }

        private void BeginCast()
        {
            // These defaults, a 3 s cast and a 15 s cooldown, apply to any spell name not listed
            // below.
            this.abcz = 3f;
            this.abda = 15;
            this.abdb = this.abdj;
            switch (this.abdb)
            {
            case "heal":
                // Level scales most spells. For example, heal at level 2 gets a 3 s cast and a 12
                // + 4 = 16 s cooldown.
                this.abcz = 1 + this.abdn;
                this.abda = 12 + (2 * this.abdn);
                break;
            case "allHeal":
                this.abcz = 3 + this.abdn;
                this.abda = 30 + (15 * this.abdn);
                break;
            case "bless":
                this.abcz = 2 + this.abdn;
                // With skill 412, bless keeps a flat 30 s cooldown at every level. Otherwise it
                // grows by 15 s per level.
                this.abda = this.abdo.mChar.hasSkill(412) ? 30 : (30 + (15 * this.abdn));
                break;
            case "pacify":
                this.abcz = 1 + this.abdn;
                this.abda = 30 + (15 * this.abdn);
                break;
            case "sleep":
                this.abcz = 4 + (2 * this.abdn);
                this.abda = 90;
                break;
            case "clear":
                this.abcz = 1 + this.abdn;
                this.abda = 6 + (6 * this.abdn);
                break;
            case "cleanse":
                this.abcz = 4f;
                this.abda = 30;
                break;
            case "allCleanse":
                this.abcz = 6f;
                this.abda = 90;
                break;
            case "overHeal":
                this.abcz = 2 + (2 * this.abdn);
                this.abda = 15 + (15 * this.abdn);
                break;
            case "revive":
                this.abcz = 3 + this.abdn;
                // Revive's cooldown falls with level. Level 2 gives 300 - 120 = 180 s, and level 5
                // gives 0, which the check below treats as no cooldown.
                this.abda = 300 - (60 * this.abdn);
                break;
            case "revert":
                this.abcz = 6f;
                this.abda = 900;
                break;
            case "lightBind":
                this.abcz = 1.5f + (0.5f * this.abdn);
                this.abda = 14 + (4 * this.abdn);
                break;
            case "illuminate":
                this.abcz = 1 + this.abdn;
                this.abda = 12 + (3 * this.abdn);
                break;
            case "feather":
                this.abcz = 1 + this.abdn;
                this.abda = 12 + (3 * this.abdn);
                break;
            case "allFeather":
                this.abcz = 3 + this.abdn;
                this.abda = 60;
                break;
            case "divinitySword":
                this.abcz = 2 + this.abdn;
                this.abda = 45;
                break;
            case "divinitySpear":
                this.abcz = 3 + this.abdn;
                this.abda = 60;
                break;
            case "repel":
                this.abcz = 6 - this.abdn;
                this.abda = 120;
                break;
            case "reverse":
                this.abcz = 9 - (2 * this.abdn);
                this.abda = 240;
                break;
            case "soulOfArms":
                this.abcz = 4 + (2 * this.abdn);
                this.abda = 300;
                break;
            case "divinityAxe":
                this.abcz = 7f;
                this.abda = 150;
                break;
            case "worldEncarta":
                this.abcz = 7f;
                this.abda = 150;
                break;
            }

            // The cast time is passed through magAdjust and the cooldown through agiAdjust. The
            // table values are therefore base figures, not the times the player sees.
            this.abcz = this.abdo.mChar.magAdjust(this.abcz);
            this.abdo.mChar.actionState = "attack";
            this.abdo.mChar.actionTime = Time.time;
            this.abdo.mChar.myCommand = "cast";
            // A cooldown of zero or less registers no timeout at all.
            if (this.abda > 0)
            {
                this.abdo.mChar.addTimeOut(this.abdj, this.abdo.mChar.agiAdjust((float) this.abda));
            }
            // The hero is snapped to the position and facing sent with the command, so every
            // client starts the cast from the same spot.
            this.abdo.transform_0.position = this.abdk;
            this.abdo.transform_0.LookAt(this.abdk + Math.vFlat(this.abdl));
            this.abdo.PlayAnimation("cast1", 0.2f);
            this.abdo.animation.wrapMode = WrapMode.Once;
            this.abdo.mChar.vMovement = this.abdo.transform_0.forward;
            this.abdo.mChar.moveSpeed = 0f;
            // The voice plays only when the pvoice preference is on (the default is on). It also
            // needs the hero to be the local one, or a teammate in game types above 4, where the
            // team is taken as the original layer minus 7.
            if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (this.abdo.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (this.abdo.mChar.mOriginalLayer - 7))))
            {
                // The integer overload excludes the upper bound, so this picks cast1 or cast2 with
                // equal odds.
                if (Random.Range(0, 2) == 0)
                {
                    // Each clip is loaded on first use and cached on the hero. A failed load is
                    // logged, and the load is tried again on the next cast.
                    if (!this.abdo.audioClip_9)
                    {
                        this.abdo.audioClip_9 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/cast1", typeof(AudioClip));
                    }
                    if (this.abdo.audioClip_9)
                    {
                        // Other players' voices play at reduced volume.
                        this.abdo.audio.PlayOneShot(this.abdo.audioClip_9, this.abdo.mChar.isMine ? 1f : 0.75f);
                    }
                    else
                    {
                        Debug.LogError("Cannot find cast1 voice");
                    }
                }
                else
                {
                    if (!this.abdo.audioClip_10)
                    {
                        this.abdo.audioClip_10 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/cast2", typeof(AudioClip));
                    }
                    if (this.abdo.audioClip_10)
                    {
                        this.abdo.audio.PlayOneShot(this.abdo.audioClip_10, this.abdo.mChar.isMine ? 1f : 0.75f);
                    }
                    else
                    {
                        Debug.LogError("Cannot find cast2 voice");
                    }
                }
            }
        }

        private void StartChannel()
        {
            this.abdo.PlayAnimation("cast2", 0f);
            this.abdo.animation.wrapMode = WrapMode.Loop;
            // The ring's root animation loops for as long as the channel lasts, just like the
            // hero's cast2 animation.
            this.abdc.animation.Play("root");
            this.abdc.animation.wrapMode = WrapMode.Loop;
            // abde is the absolute time at which the owner may release the spell.
            this.abde = Time.time + this.abcz;
            // Only the locally controlled player sees the cast bar.
            if (this.abdo.gameObject == Game.mPlayer)
            {
                this.abdo.mGameGui.DisplayCastBar(this.abcz);
            }
            // The target is cleared first, so a missing or zero actor number leaves no target.
            // Release then takes the fallback path.
            this.abdf = null;
            this.abdg = null;
            this.abdh = default(Vector3);
            if (this.abdm != 0)
            {
                object actor = PhotonClient.ActorNrList[this.abdm];
                // The actor list holds untyped entries, so a direct cast is tried first and Boo's
                // coercion is used otherwise.
                this.abdf = (actor as GameObject) ?? (GameObject) Boo.Lang.Runtime.RuntimeServices.Coerce(actor, typeof(GameObject));
            }
            if (this.abdf)
            {
                this.abdg = (CharacterControl) this.abdf.GetComponent(typeof(CharacterControl));
            }
        }

        private bool Channel()
        {
            if (!this.IsCasting())
            {
                // State 1 has no case and falls to default, so any later MoveNext also returns
                // false and the routine stays finished.
                YieldDefault(1);
                return false;
            }
            // When the target is someone else, the hero turns toward it each frame. The target
            // point is flattened to the hero's own height so the hero does not tilt.
            if (this.abdf && this.abdf != this.abdo.gameObject)
            {
                this.abdh = Math.vFlat(this.abdf.transform.position) + (Vector3.up * this.abdo.transform.position.y);
                this.abdo.transform_0.LookAt(this.abdh);
            }
            // Only the owning client releases the spell, once the channel end time is reached.
            // Other clients just keep the channel loop going and learn of the release through the
            // network event.
            if (this.abdo.mChar.isMine && !(Time.time < this.abde))
            {
                // The spell name is copied before release, so ReleaseSpell switches on the value
                // captured at release time.
                this.abdi = this.abdj;
                this.ReleaseSpell();
            }
            else if ((this.abdj == "overHeal") && !(this.abdo.float_0 >= Time.time))
            {
                this.abdo.float_0 = Time.time + 1f;
                if (this.abdg)
                {
                    if (!this.abdo.gameObject_16)
                    {
                        this.abdo.gameObject_16 = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/overHeal_ring", typeof(GameObject));
                    }
                    if (this.abdo.gameObject_16)
                    {
                        this.abdg.createEffect(this.abdo.gameObject_16, this.abdf.transform.position, this.abdf.transform.rotation);
                    }
                    else
                    {
                        Debug.LogError("Cannot find overHeal_ring Effect");
                    }
                }
            }
            // State 4 repeats Channel once per frame until IsCasting turns false.
            return YieldDefault(4);
        }

        private void ReleaseSpell()
        {
            switch (this.abdi)
            {
            case "heal":
                this.CastOnTarget(() => this.abdo.RPC_heal_cast(this.abdo.transform_0.position, this.abdo.transform_0.forward, this.abdm, this.abdn), "RPC_heal_cast" + this.abdn);
                break;
            case "allHeal":
                this.CastFreely(() => this.abdo.RPC_allHeal_cast(this.abdo.transform_0.position, this.abdo.transform_0.forward, this.abdm, this.abdn), "RPC_allHeal_cast" + this.abdn);
                break;
            case "bless":
                this.CastOnTarget(() => this.abdo.RPC_bless_cast(this.abdo.transform_0.position, this.abdo.transform_0.forward, this.abdm, this.abdn), "RPC_bless_cast" + this.abdn);
                break;
            case "pacify":
                this.CastOnTarget(() => this.abdo.RPC_pacify_cast(this.abdo.transform_0.position, this.abdo.transform_0.forward, this.abdm, this.abdn), "RPC_pacify_cast" + this.abdn);
                break;
            case "sleep":
                this.CastOnTarget(() => this.abdo.RPC_sleep_cast(this.abdo.transform_0.position, this.abdo.transform_0.forward, this.abdm, this.abdn), "RPC_sleep_cast" + this.abdn);
                break;
            case "clear":
                this.CastOnTarget(() => this.abdo.RPC_clear_cast(this.abdo.transform_0.position, this.abdo.transform_0.forward, this.abdm, this.abdn), "RPC_clear_cast" + this.abdn);
                break;
            case "cleanse":
                this.CastOnTarget(() => this.abdo.RPC_cleanse_cast(this.abdo.transform_0.position, this.abdo.transform_0.forward, this.abdm, this.abdn), "RPC_cleanse_cast" + this.abdn);
                break;
            case "allCleanse":
                this.CastFreely(() => this.abdo.RPC_allCleanse_cast(this.abdo.transform_0.position, this.abdo.transform_0.forward, this.abdm, this.abdn), "RPC_allCleanse_cast" + this.abdn);
                break;
            case "overHeal":
                this.CastOnTarget(() => this.abdo.RPC_overHeal_cast(this.abdo.transform_0.position, this.abdo.transform_0.forward, this.abdm, this.abdn), "RPC_overHeal_cast" + this.abdn);
                break;
            case "revive":
                this.CastOnTarget(() => this.abdo.RPC_revive_cast(this.abdo.transform_0.position, this.abdo.transform_0.forward, this.abdm, this.abdn), "RPC_revive_cast" + this.abdn);
                break;
            case "revert":
                this.CastOnTarget(() => this.abdo.RPC_revert_cast(this.abdo.transform_0.position, this.abdo.transform_0.forward, this.abdm, this.abdn), "RPC_revert_cast" + this.abdn);
                break;
            case "lightBind":
                this.CastOnTarget(() => this.abdo.RPC_lightBind_cast(this.abdo.transform_0.position, this.abdo.transform_0.forward, this.abdm, this.abdn), "RPC_lightBind_cast" + this.abdn);
                break;
            case "illuminate":
                this.CastOnTarget(() => this.abdo.RPC_illuminate_cast(this.abdo.transform_0.position, this.abdo.transform_0.forward, this.abdm, this.abdn), "RPC_illuminate_cast" + this.abdn);
                break;
            case "feather":
                this.CastOnTarget(() => this.abdo.RPC_feather_cast(this.abdo.transform_0.position, this.abdo.transform_0.forward, this.abdm, this.abdn), "RPC_feather_cast" + this.abdn);
                break;
            case "allFeather":
                this.CastFreely(() => this.abdo.RPC_allFeather_cast(this.abdo.transform_0.position, this.abdo.transform_0.forward, this.abdm, this.abdn), "RPC_allFeather_cast" + this.abdn);
                break;
            case "divinitySword":
                this.CastOnTarget(() => this.abdo.RPC_divinitySword_cast(this.abdo.transform_0.position, this.abdo.transform_0.forward, this.abdm, this.abdn), "RPC_divinitySword_cast" + this.abdn);
                break;
            case "divinitySpear":
                this.CastOnTarget(() => this.abdo.RPC_divinitySpear_cast(this.abdo.transform_0.position, this.abdo.transform_0.forward, this.abdm, this.abdn), "RPC_divinitySpear_cast" + this.abdn);
                break;
            case "repel":
                this.CastOnTarget(() => this.abdo.RPC_repel_cast(this.abdo.transform_0.position, this.abdo.transform_0.forward, this.abdm, this.abdn), "RPC_repel_cast" + this.abdn);
                break;
            case "reverse":
                this.CastOnTarget(() => this.abdo.RPC_reverse_cast(this.abdo.transform_0.position, this.abdo.transform_0.forward, this.abdm, this.abdn), "RPC_reverse_cast" + this.abdn);
                break;
            case "soulOfArms":
                this.CastOnTarget(() => this.abdo.RPC_soulOfArms_cast(this.abdo.transform_0.position, this.abdo.transform_0.forward, this.abdm, this.abdn), "RPC_soulOfArms_cast" + this.abdn);
                break;
            case "divinityAxe":
                // These two spells are sent without a level, so their event names carry no level
                // suffix.
                this.CastOnTarget(() => this.abdo.RPC_divinityAxe_cast(this.abdo.transform_0.position, this.abdo.transform_0.forward, this.abdm), "RPC_divinityAxe_cast");
                break;
            case "worldEncarta":
                this.CastOnTarget(() => this.abdo.RPC_worldEncarta_cast(this.abdo.transform_0.position, this.abdo.transform_0.forward, this.abdm), "RPC_worldEncarta_cast");
                break;
            }
        }

        /// <summary>
        /// Targeted spells need a live target GameObject. Without one, the generic cast0 runs
        /// locally and is sent to others instead.
        /// </summary>
        private void CastOnTarget(System.Func<IEnumerator> castRoutine, string eventName)
        {
            if (this.abdf)
            {
                this.CastFreely(castRoutine, eventName);
            }
            else
            {
                this.abdo.RPC_cast0(this.abdo.transform_0.position, this.abdo.transform_0.forward, this.abdm);
                // The event is sent only once Photon is set up. Offline, the cast has only its
                // local effect.
                if (PhotonClient.IsInitialized())
                {
                    this.abdo.ActionEvent("RPC_cast0", this.abdo.transform_0.position, this.abdo.transform_0.forward, this.abdm);
                }
            }
        }

        /// <summary>
        /// The cast routine always runs locally first. The event name, with the level appended for
        /// most spells, tells other clients which routine to replay.
        /// </summary>
        private void CastFreely(System.Func<IEnumerator> castRoutine, string eventName)
        {
            this.abdo.StartCoroutine_Auto(castRoutine());
            if (PhotonClient.IsInitialized())
            {
                this.abdo.ActionEvent(eventName, this.abdo.transform_0.position, this.abdo.transform_0.forward, this.abdm);
            }
        }
    }

}
[System.Serializable]
internal sealed partial class HealCastGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
{
    /// <summary>
    /// Arguments are kept here so that each call to GetEnumerator builds a fresh enumerator with
    /// its own state.
    /// </summary>
    internal int targetId;
    internal int skillLevel;
    internal Sheep owner;
    
    public HealCastGenerator(int tID, int sLv, Sheep self_)
    {
        this.targetId = tID;
        this.skillLevel = sLv;
        this.owner = self_;
    }
    
    public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
    {
        // A new enumerator is returned every time, so enumerating the generator twice runs the
        // routine twice, independently.
        return new HealCastEnumerator(this.targetId, this.skillLevel, this.owner);
    }
    
    [System.Serializable]
    internal sealed partial class HealCastEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
    {
        internal UnityEngine.GameObject abds;
        internal CharacterControl abdt;
        internal int abdu;
        internal int abdv;
        internal int abdw;
        internal int abdx;
        internal UnityScript.Lang.Array abdy;
        internal UnityEngine.GameObject abdz;
        internal CharacterControl abea;
        internal System.Collections.IEnumerator abeb;
        internal int abec;
        internal int abed;
        internal Sheep abee;
        
        public HealCastEnumerator(int tID, int sLv, Sheep self_)
        {
            this.abec = tID;
            this.abed = sLv;
            this.abee = self_;
        }

        /// <summary>
        /// The heal body is heal_CO; each step of it is passed on as this routine's step.
        /// </summary>
        public override bool MoveNext()
        {
            if (this.abeb == null)
            {
                this.abeb = this.abee.heal_CO(this.abec, this.abed);
            }
            if (!this.abeb.MoveNext())
            {
                return false;
            }
            return Yield(2, this.abeb.Current as UnityEngine.WaitForSeconds);
        }
    }
}
}
