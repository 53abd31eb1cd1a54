/*
 * Runs the Sheep's timed spell casts as Boo-style generators that Unity steps as coroutines.
 * Cast1Enumerator moves through three phases. It first sets the cast time, cooldown, pose and
 * voice. It then spawns a cast ring. Last, it loops once per frame for as long as the owner's
 * mChar stays in the "attack"/"cast" state, and for the local owner it fires the spell's RPC
 * routine and broadcasts it once the cast time has passed. HealCastGenerator wraps the owner's
 * heal_CO so that each of its steps appears as a step of this generator's own enumerator.
 */
using System.Collections;
using UnityEngine;

public partial class Sheep : MonoBehaviour
{
internal sealed partial class Cast1Generator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
{
    /// <summary>
    /// Constructor arguments kept so that each call to GetEnumerator can build a fresh enumerator
    /// with its own state.
    /// </summary>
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

    /// <summary>
    /// Each enumeration gets a new Cast1Enumerator, so iterating the same generator twice starts
    /// the cast over from state 0 instead of resuming.
    /// </summary>
    public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
    {
        return new Cast1Enumerator(this.spellName, this.position, this.direction, this.targetId, this.skillLevel, this.owner);
    }

    internal sealed partial class Cast1Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
    {
        /// <summary>
        /// Seconds from StartChannel until release; it is set per spell in BeginCast and then
        /// passed through magAdjust.
        /// </summary>
        internal float castTime;
        /// <summary>
        /// Whole seconds before the spell can be cast again; it is passed through agiAdjust before
        /// being registered with addTimeOut.
        /// </summary>
        internal int cooldown;
        internal string abdb;
        internal GameObject castRingObject;
        internal EffectControl castRingControl;
        internal float releaseTime;
        internal GameObject targetObject;
        internal CharacterControl targetControl;
        /// <summary>
        /// Reset to default in StartChannel; when the target is not the owner, Channel sets it each
        /// frame to the target's flattened position at the owner's height.
        /// </summary>
        internal Vector3 lookPosition;
        /// <summary>
        /// Copied from spellName just before ReleaseSpell runs, because ReleaseSpell switches on
        /// this field rather than on spellName.
        /// </summary>
        internal string releasedSpell;
        internal string spellName;
        internal Vector3 position;
        internal Vector3 direction;
        internal int targetId;
        internal int skillLevel;
        internal Sheep owner;

        public Cast1Enumerator(string sType, Vector3 mPos, Vector3 tDir, int tID, int sLv, Sheep self_)
        {
            this.spellName = sType;
            this.position = mPos;
            this.direction = tDir;
            this.targetId = tID;
            this.skillLevel = sLv;
            this.owner = self_;
        }

        /// <summary>
        /// State 0 sets up the cast and waits 0.1 s. State 2 spawns the ring and waits 0.5 s. State
        /// 3 starts the channel. State 4 repeats Channel every frame. States 2 and 3 stop the
        /// routine early if the cast was cancelled during the wait.
        /// </summary>
        public override bool MoveNext()
        {
            switch (_state)
            {
            case 0:
                this.BeginCast();
                // BeginCast puts the owner into the attack/cast state that IsCasting checks, so it
                // has to run before any of the later checks.
                return Yield(2, new WaitForSeconds(0.1f));
            case 2:
                if (!this.IsCasting())
                {
                    return false;
                }
                // The ring is spawned at the owner's current position, not at the position passed
                // to the cast, with a fixed Euler(270, 90, 0) rotation.
                this.castRingObject = (GameObject) Object.Instantiate(this.owner.castRing, this.owner.transform_0.position, Quaternion.Euler(270f, 90f, 0f));
                this.castRingControl = (EffectControl) this.castRingObject.GetComponent(typeof(EffectControl));
                // The ring effect is tied to the owner's GameObject through InitEffectControl.
                this.castRingControl.InitEffectControl(this.owner.gameObject);
                return Yield(3, new WaitForSeconds(0.5f));
            case 3:
                if (!this.IsCasting())
                {
                    return false;
                }
                this.StartChannel();
                // The first Channel call happens in the same step as StartChannel, so facing and
                // release checks begin without an extra frame's delay.
                return this.Channel();
            case 4:
                return this.Channel();
            default:
                return false;
            }
        }

        /// <summary>
        /// A cast counts as live only while both strings match. Any other action or command written
        /// to mChar, for example by an interrupt elsewhere, ends this routine at its next check.
        /// </summary>
        private bool IsCasting()
        {
            return this.owner.mChar.actionState == "attack" && this.owner.mChar.myCommand == "cast";
        }

        /// <summary>
        /// Fixes the cast time and cooldown for the spell, commits the owner to the cast state,
        /// snaps the pose, and may play a voice line.
        /// </summary>
        private void BeginCast()
        {
            // Defaults for a spell name that matches no case: 3 s cast, 15 s cooldown.
            this.castTime = 3f;
            this.cooldown = 15;
            this.abdb = this.spellName;
            switch (this.abdb)
            {
            case "heal":
                // With skillLevel 2, heal gets castTime 1 + 2 = 3 s and cooldown 12 + 4 = 16 s,
                // before the magAdjust and agiAdjust steps.
                this.castTime = 1 + this.skillLevel;
                this.cooldown = 12 + (2 * this.skillLevel);
                break;
            case "allHeal":
                this.castTime = 3 + this.skillLevel;
                this.cooldown = 30 + (15 * this.skillLevel);
                break;
            case "bless":
                this.castTime = 2 + this.skillLevel;
                // While mChar reports skill 412, bless keeps a flat 30 s cooldown at every level;
                // otherwise level 2 gives 30 + 30 = 60 s.
                this.cooldown = this.owner.mChar.hasSkill(412) ? 30 : (30 + (15 * this.skillLevel));
                break;
            case "pacify":
                this.castTime = 1 + this.skillLevel;
                this.cooldown = 30 + (15 * this.skillLevel);
                break;
            case "sleep":
                this.castTime = 4 + (2 * this.skillLevel);
                this.cooldown = 90;
                break;
            case "clear":
                this.castTime = 1 + this.skillLevel;
                this.cooldown = 6 + (6 * this.skillLevel);
                break;
            case "cleanse":
                this.castTime = 4f;
                this.cooldown = 30;
                break;
            case "allCleanse":
                this.castTime = 6f;
                this.cooldown = 90;
                break;
            case "overHeal":
                this.castTime = 2 + (2 * this.skillLevel);
                this.cooldown = 15 + (15 * this.skillLevel);
                break;
            case "revive":
                this.castTime = 3 + this.skillLevel;
                // The cooldown shrinks by 60 s per level. Level 4 gives 60 s and level 5 gives 0,
                // which fails the cooldown > 0 check below, so no timeout is registered.
                this.cooldown = 300 - (60 * this.skillLevel);
                break;
            case "revert":
                this.castTime = 6f;
                this.cooldown = 900;
                break;
            case "lightBind":
                this.castTime = 1.5f + (0.5f * this.skillLevel);
                this.cooldown = 14 + (4 * this.skillLevel);
                break;
            case "illuminate":
                this.castTime = 1 + this.skillLevel;
                this.cooldown = 12 + (3 * this.skillLevel);
                break;
            case "feather":
                this.castTime = 1 + this.skillLevel;
                this.cooldown = 12 + (3 * this.skillLevel);
                break;
            case "allFeather":
                this.castTime = 3 + this.skillLevel;
                this.cooldown = 60;
                break;
            case "divinitySword":
                this.castTime = 2 + this.skillLevel;
                this.cooldown = 45;
                break;
            case "divinitySpear":
                this.castTime = 3 + this.skillLevel;
                this.cooldown = 60;
                break;
            case "repel":
                // These cast times shrink as the level rises. Repel at level 2 is 6 - 2 = 4 s, and
                // reverse at level 2 is 9 - 4 = 5 s.
                this.castTime = 6 - this.skillLevel;
                this.cooldown = 120;
                break;
            case "reverse":
                this.castTime = 9 - (2 * this.skillLevel);
                this.cooldown = 240;
                break;
            case "soulOfArms":
                this.castTime = 4 + (2 * this.skillLevel);
                this.cooldown = 300;
                break;
            case "divinityAxe":
                this.castTime = 7f;
                this.cooldown = 150;
                break;
            case "worldEncarta":
                this.castTime = 7f;
                this.cooldown = 150;
                break;
            }

            // Only the final castTime goes through magAdjust, after the per-spell value is chosen,
            // so every spell, including the defaults, is scaled the same way.
            this.castTime = this.owner.mChar.magAdjust(this.castTime);
            // Sets the state that IsCasting checks. The routine stays alive only while both
            // actionState and myCommand keep these values.
            this.owner.mChar.actionState = "attack";
            this.owner.mChar.actionTime = Time.time;
            this.owner.mChar.myCommand = "cast";
            // A zero or negative cooldown registers no timeout for the spell.
            if (this.cooldown > 0)
            {
                this.owner.mChar.addTimeOut(this.spellName, this.owner.mChar.agiAdjust((float) this.cooldown));
            }
            // Snaps the owner to the position sent with the cast and turns it to face position
            // plus Math.vFlat of the direction, so every client starts the cast from the same
            // pose.
            this.owner.transform_0.position = this.position;
            this.owner.transform_0.LookAt(this.position + Math.vFlat(this.direction));
            this.owner.PlayAnimation("cast1", 0.2f);
            this.owner.animation.wrapMode = WrapMode.Once;
            this.owner.mChar.vMovement = this.owner.transform_0.forward;
            this.owner.mChar.moveSpeed = 0f;
            // The voice plays only if the "pvoice" preference, which defaults to 1 when unset, is
            // nonzero. The owner must also be local, or the game type must be above 4 with
            // Game.mTeam equal to the owner's mOriginalLayer minus 7.
            if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (this.owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (this.owner.mChar.mOriginalLayer - 7))))
            {
                // Random.Range with integer bounds excludes the upper bound, so this gives 0 or 1,
                // a 50/50 choice between the two voice clips.
                if (Random.Range(0, 2) == 0)
                {
                    if (!this.owner.cast1Voice)
                    {
                        // The clip is loaded lazily on first use and cached on the owner, so later
                        // casts skip Resources.Load.
                        this.owner.cast1Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/cast1", typeof(AudioClip));
                    }
                    if (this.owner.cast1Voice)
                    {
                        // A local owner hears the line at full volume; for others it plays at
                        // 0.75.
                        this.owner.audio.PlayOneShot(this.owner.cast1Voice, this.owner.mChar.isMine ? 1f : 0.75f);
                    }
                    else
                    {
                        Debug.LogError("Cannot find cast1 voice");
                    }
                }
                else
                {
                    if (!this.owner.cast2Voice)
                    {
                        this.owner.cast2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/cast2", typeof(AudioClip));
                    }
                    if (this.owner.cast2Voice)
                    {
                        this.owner.audio.PlayOneShot(this.owner.cast2Voice, this.owner.mChar.isMine ? 1f : 0.75f);
                    }
                    else
                    {
                        Debug.LogError("Cannot find cast2 voice");
                    }
                }
            }
        }

        /// <summary>
        /// Requires castRingObject from MoveNext state 2, because its animation is started here.
        /// Also sets releaseTime and resolves the target once for the rest of the channel.
        /// </summary>
        private void StartChannel()
        {
            this.owner.PlayAnimation("cast2", 0f);
            this.owner.animation.wrapMode = WrapMode.Loop;
            this.castRingObject.animation.Play("root");
            this.castRingObject.animation.wrapMode = WrapMode.Loop;
            // releaseTime is the absolute time at which the owner may release the spell.
            this.releaseTime = Time.time + this.castTime;
            // Only the GameObject held in Game.mPlayer shows a cast bar; remote Sheep channel
            // without one.
            if (this.owner.gameObject == Game.mPlayer)
            {
                this.owner.mGameGui.DisplayCastBar(this.castTime);
            }
            this.targetObject = null;
            this.targetControl = null;
            this.lookPosition = default(Vector3);
            // A targetId of 0 means no target. Any other id is looked up in
            // PhotonClient.ActorNrList and coerced to a GameObject.
            if (this.targetId != 0)
            {
                object actor = PhotonClient.ActorNrList[this.targetId];
                this.targetObject = (actor as GameObject) ?? (GameObject) Boo.Lang.Runtime.RuntimeServices.Coerce(actor, typeof(GameObject));
            }
            // targetControl is set only when a target object was found. The overHeal ring in
            // Channel needs it.
            if (this.targetObject)
            {
                this.targetControl = (CharacterControl) this.targetObject.GetComponent(typeof(CharacterControl));
            }
        }

        /// <summary>
        /// Called once per frame during state 4. It ends the routine when the cast is no longer
        /// live, keeps the owner facing the target, and either releases the spell or shows the
        /// overHeal ring.
        /// </summary>
        private bool Channel()
        {
            if (!this.IsCasting())
            {
                // Moves to state 1, which matches no case in MoveNext, so any later MoveNext call
                // also returns false.
                YieldDefault(1);
                return false;
            }
            // When the owner targets itself, the facing is left as BeginCast set it.
            if (this.targetObject && this.targetObject != this.owner.gameObject)
            {
                this.lookPosition = Math.vFlat(this.targetObject.transform.position) + (Vector3.up * this.owner.transform.position.y);
                this.owner.transform_0.LookAt(this.lookPosition);
            }
            // Only the local owner ever releases. Remote copies of the Sheep only show the channel
            // visuals until their cast state changes.
            if (this.owner.mChar.isMine && !(Time.time < this.releaseTime))
            {
                this.releasedSpell = this.spellName;
                this.ReleaseSpell();
            }
            else if ((this.spellName == "overHeal") && !(this.owner.overHealRingTime >= Time.time))
            {
                // Limits the overHeal ring to one spawn per second on the target, paced by
                // overHealRingTime on the owner. Non-owners show it for the whole channel; the
                // owner shows it until release time.
                this.owner.overHealRingTime = Time.time + 1f;
                if (this.targetControl)
                {
                    if (!this.owner.overHealRingEffect)
                    {
                        this.owner.overHealRingEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/overHeal_ring", typeof(GameObject));
                    }
                    if (this.owner.overHealRingEffect)
                    {
                        this.targetControl.createEffect(this.owner.overHealRingEffect, this.targetObject.transform.position, this.targetObject.transform.rotation);
                    }
                    else
                    {
                        Debug.LogError("Cannot find overHeal_ring Effect");
                    }
                }
            }
            // Yields the default value and stays in state 4. This loop continues until IsCasting
            // turns false, not merely until release.
            return YieldDefault(4);
        }

        /// <summary>
        /// Maps the released spell name to its RPC coroutine on the owner and to the event name
        /// sent to other clients. An unknown name does nothing.
        /// </summary>
        private void ReleaseSpell()
        {
            switch (this.releasedSpell)
            {
            case "heal":
                // Building the call in a lambda delays creating the coroutine until CastOnTarget
                // has decided whether it runs at all. The event name has the level appended, so
                // heal at level 2 is sent as "RPC_heal_cast2".
                this.CastOnTarget(() => this.owner.RPC_heal_cast(this.owner.transform_0.position, this.owner.transform_0.forward, this.targetId, this.skillLevel), "RPC_heal_cast" + this.skillLevel);
                break;
            case "allHeal":
                // allHeal, allCleanse and allFeather go through CastFreely, so they fire even when
                // no target object was found.
                this.CastFreely(() => this.owner.RPC_allHeal_cast(this.owner.transform_0.position, this.owner.transform_0.forward, this.targetId, this.skillLevel), "RPC_allHeal_cast" + this.skillLevel);
                break;
            case "bless":
                this.CastOnTarget(() => this.owner.RPC_bless_cast(this.owner.transform_0.position, this.owner.transform_0.forward, this.targetId, this.skillLevel), "RPC_bless_cast" + this.skillLevel);
                break;
            case "pacify":
                this.CastOnTarget(() => this.owner.RPC_pacify_cast(this.owner.transform_0.position, this.owner.transform_0.forward, this.targetId, this.skillLevel), "RPC_pacify_cast" + this.skillLevel);
                break;
            case "sleep":
                this.CastOnTarget(() => this.owner.RPC_sleep_cast(this.owner.transform_0.position, this.owner.transform_0.forward, this.targetId, this.skillLevel), "RPC_sleep_cast" + this.skillLevel);
                break;
            case "clear":
                this.CastOnTarget(() => this.owner.RPC_clear_cast(this.owner.transform_0.position, this.owner.transform_0.forward, this.targetId, this.skillLevel), "RPC_clear_cast" + this.skillLevel);
                break;
            case "cleanse":
                this.CastOnTarget(() => this.owner.RPC_cleanse_cast(this.owner.transform_0.position, this.owner.transform_0.forward, this.targetId, this.skillLevel), "RPC_cleanse_cast" + this.skillLevel);
                break;
            case "allCleanse":
                this.CastFreely(() => this.owner.RPC_allCleanse_cast(this.owner.transform_0.position, this.owner.transform_0.forward, this.targetId, this.skillLevel), "RPC_allCleanse_cast" + this.skillLevel);
                break;
            case "overHeal":
                this.CastOnTarget(() => this.owner.RPC_overHeal_cast(this.owner.transform_0.position, this.owner.transform_0.forward, this.targetId, this.skillLevel), "RPC_overHeal_cast" + this.skillLevel);
                break;
            case "revive":
                this.CastOnTarget(() => this.owner.RPC_revive_cast(this.owner.transform_0.position, this.owner.transform_0.forward, this.targetId, this.skillLevel), "RPC_revive_cast" + this.skillLevel);
                break;
            case "revert":
                this.CastOnTarget(() => this.owner.RPC_revert_cast(this.owner.transform_0.position, this.owner.transform_0.forward, this.targetId, this.skillLevel), "RPC_revert_cast" + this.skillLevel);
                break;
            case "lightBind":
                this.CastOnTarget(() => this.owner.RPC_lightBind_cast(this.owner.transform_0.position, this.owner.transform_0.forward, this.targetId, this.skillLevel), "RPC_lightBind_cast" + this.skillLevel);
                break;
            case "illuminate":
                this.CastOnTarget(() => this.owner.RPC_illuminate_cast(this.owner.transform_0.position, this.owner.transform_0.forward, this.targetId, this.skillLevel), "RPC_illuminate_cast" + this.skillLevel);
                break;
            case "feather":
                this.CastOnTarget(() => this.owner.RPC_feather_cast(this.owner.transform_0.position, this.owner.transform_0.forward, this.targetId, this.skillLevel), "RPC_feather_cast" + this.skillLevel);
                break;
            case "allFeather":
                this.CastFreely(() => this.owner.RPC_allFeather_cast(this.owner.transform_0.position, this.owner.transform_0.forward, this.targetId, this.skillLevel), "RPC_allFeather_cast" + this.skillLevel);
                break;
            case "divinitySword":
                this.CastOnTarget(() => this.owner.RPC_divinitySword_cast(this.owner.transform_0.position, this.owner.transform_0.forward, this.targetId, this.skillLevel), "RPC_divinitySword_cast" + this.skillLevel);
                break;
            case "divinitySpear":
                this.CastOnTarget(() => this.owner.RPC_divinitySpear_cast(this.owner.transform_0.position, this.owner.transform_0.forward, this.targetId, this.skillLevel), "RPC_divinitySpear_cast" + this.skillLevel);
                break;
            case "repel":
                this.CastOnTarget(() => this.owner.RPC_repel_cast(this.owner.transform_0.position, this.owner.transform_0.forward, this.targetId, this.skillLevel), "RPC_repel_cast" + this.skillLevel);
                break;
            case "reverse":
                this.CastOnTarget(() => this.owner.RPC_reverse_cast(this.owner.transform_0.position, this.owner.transform_0.forward, this.targetId, this.skillLevel), "RPC_reverse_cast" + this.skillLevel);
                break;
            case "soulOfArms":
                this.CastOnTarget(() => this.owner.RPC_soulOfArms_cast(this.owner.transform_0.position, this.owner.transform_0.forward, this.targetId, this.skillLevel), "RPC_soulOfArms_cast" + this.skillLevel);
                break;
            case "divinityAxe":
                // divinityAxe and worldEncarta take no skill level, and their event names carry no
                // level suffix.
                this.CastOnTarget(() => this.owner.RPC_divinityAxe_cast(this.owner.transform_0.position, this.owner.transform_0.forward, this.targetId), "RPC_divinityAxe_cast");
                break;
            case "worldEncarta":
                this.CastOnTarget(() => this.owner.RPC_worldEncarta_cast(this.owner.transform_0.position, this.owner.transform_0.forward, this.targetId), "RPC_worldEncarta_cast");
                break;
            }
        }

        /// <summary>
        /// When the target resolved in StartChannel is missing or destroyed, the spell's routine is
        /// not started. RPC_cast0 runs locally and is broadcast in its place, using the same
        /// position, forward and target id.
        /// </summary>
        private void CastOnTarget(System.Func<IEnumerator> castRoutine, string eventName)
        {
            if (this.targetObject)
            {
                this.CastFreely(castRoutine, eventName);
            }
            else
            {
                this.owner.RPC_cast0(this.owner.transform_0.position, this.owner.transform_0.forward, this.targetId);
                if (PhotonClient.IsInitialized())
                {
                    this.owner.ActionEvent("RPC_cast0", this.owner.transform_0.position, this.owner.transform_0.forward, this.targetId);
                }
            }
        }

        /// <summary>
        /// Starts the spell's routine on the owner, then sends the matching event to other clients
        /// when PhotonClient is initialized. Offline, the spell only runs locally.
        /// </summary>
        private void CastFreely(System.Func<IEnumerator> castRoutine, string eventName)
        {
            // castRoutine is invoked here, so the RPC method's coroutine is created only at this
            // point.
            this.owner.StartCoroutine_Auto(castRoutine());
            if (PhotonClient.IsInitialized())
            {
                this.owner.ActionEvent(eventName, this.owner.transform_0.position, this.owner.transform_0.forward, this.targetId);
            }
        }
    }

}
[System.Serializable]
internal sealed partial class HealCastGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
{
    /// <summary>
    /// The target id, skill level and Sheep are kept so that each GetEnumerator call can pass them
    /// to a new HealCastEnumerator.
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
    
    /// <summary>
    /// Each enumeration creates its own HealCastEnumerator, and that enumerator makes its own
    /// heal_CO call on first MoveNext.
    /// </summary>
    public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
    {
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
        /// <summary>
        /// Created on the first MoveNext and then stepped on each later call until it reports that
        /// it is finished.
        /// </summary>
        internal System.Collections.IEnumerator healRoutine;
        internal int targetId;
        internal int skillLevel;
        internal Sheep owner;
        
        public HealCastEnumerator(int tID, int sLv, Sheep self_)
        {
            this.targetId = tID;
            this.skillLevel = sLv;
            this.owner = self_;
        }

        /// <summary>
        /// The heal body is heal_CO; each step of it is passed on as this routine's step.
        /// </summary>
        public override bool MoveNext()
        {
            if (this.healRoutine == null)
            {
                // heal_CO is called lazily, so nothing in it runs until this enumerator is first
                // stepped.
                this.healRoutine = this.owner.heal_CO(this.targetId, this.skillLevel);
            }
            if (!this.healRoutine.MoveNext())
            {
                return false;
            }
            // Passes each value from heal_CO through with as. Any yielded value that is not a
            // WaitForSeconds comes out as null, and the state stays at 2 for every step.
            return Yield(2, this.healRoutine.Current as UnityEngine.WaitForSeconds);
        }
    }
}
}
