/*
 * Runs the penguin hero's timed spell sequences as Boo generator classes driven by Unity
 * coroutines. Cast1Generator, ManaMissileCastGenerator and ManaArcGenerator each copy their
 * constructor arguments and hand them to a fresh enumerator from GetEnumerator. Each enumerator's
 * MoveNext is a state machine on _state: it yields a WaitForSeconds or a bare frame to pause, and
 * returns false to stop. The channelled cast ends by starting one of the RPC_*_cast coroutines
 * locally and sending a matching ActionEvent to peers. The missile and arc sequences pose the
 * caster, play voices, and apply hits on the owning client. All of them share state through the
 * Penguin instance and its mChar, and the cast and missile steps re-check actionState and
 * myCommand after every wait so that another action can cancel them.
 */
using System;

public partial class Penguin : UnityEngine.MonoBehaviour
{
    internal sealed partial class Cast1Generator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal sealed partial class Cast1Enumerator
            : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>,
            System.Collections.IEnumerator
        {
            /// <summary>
            /// Unity calls this once when the coroutine starts and again after each yielded wait or
            /// frame. Returning true keeps the coroutine alive, with Current holding what to wait
            /// on. Returning false ends it at once. Any field written in one state is still there
            /// in the next, because the same enumerator instance is resumed.
            /// </summary>
            public override bool MoveNext()
            {
                // This enumerator runs the channelled cast. State 0 sets up the cast and waits 0.2
                // s. State 2 spawns the cast ring and waits 0.5 s. State 3 starts the looping
                // animation and the bar. State 4 then repeats once per frame until the cast ends.
                // At every step the cast is abandoned as soon as actionState or myCommand no
                // longer reads attack/cast.
                switch (this._state) {
                    // This state runs only on the first call. Everything it sets on mChar, the
                    // Penguin transform and the target fields forms the starting state that later
                    // states read without setting it again.
                    case 0: {
                        // actionState and myCommand together act as the cancel signal for this
                        // cast. Any other code that writes a different value to either field makes
                        // the next state check return false, so the remaining steps never run.
                        this.yut.mChar.actionState = "attack";
                        // actionTime records when this action started, using scene time, the same
                        // clock the channel deadline yum uses later.
                        this.yut.mChar.actionTime = UnityEngine.Time.time;
                        this.yut.mChar.myCommand = "cast";
                        // These are the defaults for a spell name not listed below: a 3 s channel,
                        // a 15 s timeout, and no chance of multi-cast.
                        this.yuf = 3.0f;
                        // yug is a whole number of seconds. It is passed through agiAdjust and
                        // registered with addTimeOut under the spell name below. The channel time
                        // yuf is used separately.
                        this.yug = 15;
                        // yuh marks whether the finished cast may roll for multi-cast. It is
                        // tested together with hasSkill(431) when the spell fires, so spells that
                        // leave it false never roll.
                        this.yuh = false;
                        // yui is a copy of the spell name used only to choose the channel and
                        // timeout numbers. The firing step later compares a second copy, yun, so
                        // both copies start from yuo.
                        this.yui = this.yuo;
                        // Names are matched by exact string equality, so a spelling or case
                        // difference lands on the 3 s, 15 s defaults with no error. The chain is
                        // checked from top to bottom, and only the first match applies.
                        if (this.yui == "manaMissile") {
                            // Channel time and timeout grow with yus. For example, manaMissile at
                            // yus 2 channels 1 + 2 = 3 s and sets a timeout of 8 + 4 = 12 s,
                            // before the adjustments below.
                            this.yuf = 1 + this.yus;
                            this.yug = 8 + 2 * this.yus;
                            this.yuh = true;
                        } else if (this.yui == "manaBurn") {
                            // For example, at yus 1 this channels 3 s and sets a 24 s timeout.
                            this.yuf = 2 + this.yus;
                            this.yug = 18 + 6 * this.yus;
                            this.yuh = true;
                        } else if (this.yui == "fallingComets") {
                            // The channel time grows by 4 per level while the timeout stays fixed
                            // at 60. At yus 2 the channel is 10 s.
                            this.yuf = 2 + 4 * this.yus;
                            this.yug = 60;
                            this.yuh = true;
                        } else if (this.yui == "manaVortex") {
                            // At yus 2, manaVortex channels 3 + 4 = 7 s against a fixed 120 s
                            // timeout. yuh keeps its default of false, so this spell never rolls
                            // for multi-cast.
                            this.yuf = 3 + 2 * this.yus;
                            this.yug = 120;
                        } else if (this.yui == "meteora") {
                            // For example, at yus 1 this channels 12 s, the longest of the
                            // level-scaled spells.
                            this.yuf = 6 + 6 * this.yus;
                            // meteora leaves yuh false, so it never multi-casts. Its 300 s timeout
                            // is the same as cosmicFriday's and the longest in this table.
                            this.yug = 300;
                        } else if (this.yui == "frozenBlast") {
                            // For frozenBlast only the timeout scales with level. At yus 2 the
                            // channel stays at 3 s and the timeout becomes 9 + 6 = 15 s.
                            this.yuf = 3.0f;
                            this.yug = 9 + 3 * this.yus;
                            this.yuh = true;
                        } else if (this.yui == "arcticWind") {
                            // Fractional steps are used here. At yus 2 this channels 2.5 s and
                            // sets an 18 s timeout.
                            this.yuf = 1.5f + 0.5f * this.yus;
                            this.yug = 12 + 3 * this.yus;
                            this.yuh = true;
                        } else if (this.yui == "iceShield") {
                            // At yus 2, iceShield channels 3 + 1 = 4 s and sets a 30 + 30 = 60 s
                            // timeout. It is not eligible for multi-cast.
                            this.yuf = 3.0f + 0.5f * this.yus;
                            this.yug = 30 + 15 * this.yus;
                        } else if (this.yui == "iceBlock") {
                            // iceBlock channels 1 s plus 1 s per level but keeps a flat 90 s
                            // timeout. For example, yus 3 gives a 4 s channel.
                            this.yuf = 1 + this.yus;
                            this.yug = 90;
                            this.yuh = true;
                        } else if (this.yui == "snowMan") {
                            // At yus 1, snowMan channels 4 s with a 90 s timeout, and it is not
                            // eligible for multi-cast.
                            this.yuf = 2 + 2 * this.yus;
                            this.yug = 90;
                        } else if (this.yui == "tornado") {
                            // tornado and typhoon use identical numbers, so at yus 2 both channel
                            // 6 s with a 120 s timeout.
                            this.yuf = 2 + 2 * this.yus;
                            this.yug = 120;
                        } else if (this.yui == "typhoon") {
                            this.yuf = 2 + 2 * this.yus;
                            this.yug = 120;
                        } else if (this.yui == "absoluteZero") {
                            // At yus 1, absoluteZero channels 4 + 2 = 6 s and sets a 180 s
                            // timeout.
                            this.yuf = 4 + 2 * this.yus;
                            this.yug = 180;
                        } else if (this.yui == "blizzard") {
                            // At yus 2, blizzard channels 6 + 6 = 12 s and sets a 240 s timeout.
                            this.yuf = 6 + 3 * this.yus;
                            this.yug = 240;
                        } else if (this.yui == "snowBall") {
                            // snowBall, cosmicRift and cosmicFriday ignore yus entirely, and they
                            // are never eligible for multi-cast.
                            this.yuf = 3.0f;
                            this.yug = 120;
                            this.yuh = false;
                        } else if (this.yui == "cosmicRift") {
                            // cosmicRift channels a flat 9 s whatever the level.
                            this.yuf = 9.0f;
                            this.yug = 180;
                            this.yuh = false;
                        } else if (this.yui == "cosmicFriday") {
                            // cosmicFriday channels a flat 12 s, the longest fixed channel in the
                            // table.
                            this.yuf = 12.0f;
                            this.yug = 300;
                            this.yuh = false;
                        }
                        // The channel time is scaled by magAdjust and the timeout by agiAdjust.
                        // The timeout is registered now, at the start of the channel, so it runs
                        // even if the cast is interrupted later.
                        this.yuf = this.yut.mChar.magAdjust(this.yuf);
                        // The timeout is keyed by the spell name yuo, not yui or yun. The value is
                        // the integer yug converted to a float and passed through agiAdjust.
                        this.yut.mChar.addTimeOut(
                            this.yuo,
                            this.yut.mChar.agiAdjust((System.Single) (this.yug))
                        );
                        // The caster is snapped to the position and facing sent with the cast so
                        // every client starts the channel from the same pose. vFlat keeps the
                        // facing level.
                        this.yut.transform.position = this.yup;
                        this.yut.transform.LookAt(
                            this.yup + Math.vFlat(this.yuq)
                        );
                        // cast1 plays once as the wind-up. State 3 later switches to cast2 on a
                        // loop for the rest of the channel.
                        this.yut.PlayAnimation("cast1", 0.2f);
                        this.yut.animation.wrapMode = UnityEngine.WrapMode.Once;
                        // Movement is zeroed for the whole channel. The forward vector is kept as
                        // the movement direction.
                        this.yut.mChar.vMovement = this.yut.cachedTransform.forward;
                        this.yut.mChar.moveSpeed = 0.0f;
                        // PlayerPrefs returns the default 1 when the key was never stored, so
                        // voices are on unless the player saved 0 under pvoice.
                        if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0) {
                            // The voice plays for the owner, and in game types above 4 also for
                            // teammates. The team is derived from the original layer. Remote
                            // listeners hear it at 0.75 volume.
                            if (this.yut.mChar.isMine
                                    || ((Game.mGameType > 4) && (Game.mTeam == (this.yut.mChar.mOriginalLayer - 7)))) {
                                // The clip is loaded lazily and cached on the hero. If the load
                                // fails, an error is logged on every cast instead of throwing.
                                if (!((UnityEngine.Object) this.yut.audioClip_7)) {
                                    // The loaded clip is kept in audioClip_7 on the Penguin
                                    // instance, so later casts by the same hero skip
                                    // Resources.Load. If the load fails, the field stays empty and
                                    // the next cast tries again.
                                    this.yut.audioClip_7 = ((UnityEngine.AudioClip) (UnityEngine.Resources.Load(
                                        "GameAssets/Characters/Heroes/Penguin/Voices/cast",
                                        typeof(UnityEngine.AudioClip)
                                    )));
                                }
                                if (((UnityEngine.Object) this.yut.audioClip_7)) {
                                    // PlayOneShot layers the clip over any sound already playing
                                    // on this AudioSource. The second argument is the volume
                                    // scale: 1.0 for the owner and 0.75 for everyone else who
                                    // passed the check above.
                                    this.yut.audio.PlayOneShot(
                                        this.yut.audioClip_7,
                                        (!this.yut.mChar.isMine ? 0.75f : 1.0f)
                                    );
                                } else {
                                    UnityEngine.Debug.LogError("Cannot find cast voice");
                                }
                            }
                        }
                        // The target state is cleared on every start so nothing carries over from
                        // a previous cast. yuj stays null when yur is 0 or when the actor lookup
                        // gives nothing.
                        this.yuj = null;
                        this.yuk = null;
                        // yul is the point the caster faces. It starts at zero each cast and is
                        // set either by the meteora branch below or by the per-frame turning while
                        // a target exists.
                        this.yul = new UnityEngine.Vector3 (
                            0.0f,
                            0.0f,
                            0.0f
                        );
                        if (this.yur != 0) {
                            // An actor number of 0 means there is no target, so the lookup is
                            // skipped.
                            object actor = PhotonClient.ActorNrList[(System.Object) this.yur];
                            if (!(actor is UnityEngine.GameObject)) {
                                actor = Boo.Lang.Runtime.RuntimeServices.Coerce(
                                    actor,
                                    typeof(UnityEngine.GameObject)
                                );
                            }
                            this.yuj = ((UnityEngine.GameObject) (actor));
                        }
                        // A Unity object converts to false when it is null or has been destroyed.
                        // A target that left or died before the cast started therefore gives no
                        // yuk either.
                        if (((UnityEngine.Object) this.yuj)) {
                            // yuk holds the target's CharacterControl when the target GameObject
                            // has one. Otherwise the cast component lookup leaves it null.
                            this.yuk = (CharacterControl) (this.yuj.GetComponent(
                                typeof(CharacterControl)
                            ));
                        }
                        // Meteora takes the target's position once, at the start of the cast.
                        // Clearing yuj and yur afterwards stops the per-frame turning below and
                        // makes the cast event send 0 as the target. With no target, the aim point
                        // is 20 units straight ahead.
                        if (this.yuo == "meteora") {
                            if (((UnityEngine.Object) this.yuj)) {
                                // The aim point is stored in vector3_1 on the Penguin instance
                                // rather than on this enumerator. It therefore outlives this
                                // coroutine and is the value the meteora fire branch tests against
                                // zero.
                                this.yut.vector3_1 = this.yuj.transform.position;
                                this.yuj = null;
                                this.yur = 0;
                            } else {
                                // For example, a caster at (0, 0, 0) facing along +z gets an aim
                                // point of (0, 0, 20).
                                this.yut.vector3_1 = this.yut.cachedTransform.position + (this.yut.cachedTransform.forward * 20.0f);
                            }
                            // yul takes the same aim point, but because yuj is now null the
                            // per-frame turning below never overwrites it for meteora.
                            this.yul = this.yut.vector3_1;
                        }
                        // Yield moves the enumerator to state 2 and hands Unity a 0.2 s wait, so
                        // the next MoveNext call arrives after that delay.
                        return this.Yield(2, new UnityEngine.WaitForSeconds(0.2f));
                    }
                    case 2: {
                        // The cast was interrupted during the wait, so the enumerator ends without
                        // spawning the ring.
                        if (!((this.yut.mChar.actionState == "attack") && (this.yut.mChar.myCommand == "cast"))) {
                            return false;
                        }
                        // The ring object is kept in gameObject_2 on the Penguin instance so state
                        // 3 can start its looping root animation half a second later.
                        this.yut.gameObject_2 = this.yut.mChar.createEffect(
                            this.yut.castRing,
                            this.yut.cachedTransform.position,
                            this.yut.cachedTransform.rotation
                        );
                        // This second wait makes the wind-up 0.2 + 0.5 = 0.7 s before the looping
                        // channel animation starts.
                        return this.Yield(3, new UnityEngine.WaitForSeconds(0.5f));
                    }
                    case 3: {
                        if (!((this.yut.mChar.actionState == "attack") && (this.yut.mChar.myCommand == "cast"))) {
                            return false;
                        }
                        // cast2 starts with no blend time and loops until some other action plays
                        // a different animation.
                        this.yut.PlayAnimation("cast2", 0.0f);
                        this.yut.animation.wrapMode = UnityEngine.WrapMode.Loop;
                        // The ring created in the previous step is assumed to still exist here.
                        // The check above only covers the caster's own state.
                        this.yut.gameObject_2.animation.Play("root");
                        this.yut.gameObject_2.animation.wrapMode = UnityEngine.WrapMode.Loop;
                        // The deadline is measured from the end of the 0.7 s wind-up, so the full
                        // cast takes yuf plus 0.7 s.
                        this.yum = UnityEngine.Time.time + this.yuf;
                        // Only the local player's own hero shows the cast bar. Remote copies
                        // channel without it.
                        if ((UnityEngine.Object) this.yut.gameObject == (UnityEngine.Object) Game.mPlayer) {
                            // The bar is given the adjusted channel time yuf, so its length
                            // matches the deadline yum set just above.
                            this.yut.gameGui.DisplayCastBar(this.yuf);
                        }
                        // break leads to the shared block below in the same frame. The deadline
                        // check there fails only when yuf is positive, because yum was just set to
                        // now plus yuf.
                        break;
                    }
                    // From here on, each MoveNext call goes straight to the shared block once per
                    // frame.
                    case 4: {
                        break;
                    }
                    // Any other state, including 1 which is written just before the enumerator
                    // ends, returns false. A coroutine called again after finishing therefore
                    // stops at once.
                    default: {
                        return false;
                    }
                }
                // Past the deadline, the firing branch below runs again on every frame for as long
                // as actionState and myCommand still read attack/cast. The channel stops firing
                // only when something changes one of those fields.
                if ((this.yut.mChar.actionState == "attack") && (this.yut.mChar.myCommand == "cast")) {
                    // The caster keeps turning to face a live target other than itself on every
                    // frame of the channel. The target's height is replaced by the caster's own so
                    // the caster turns only horizontally.
                    if ((((UnityEngine.Object) this.yuj) && (((UnityEngine.Object) this.yuj) != this.yut.gameObject))) {
                        // For example, a target at (5, 3, 2) and a caster at height 1 give a look
                        // point of (5, 1, 2).
                        this.yul = Math.vFlat(
                            this.yuj.transform.position
                        ) + (UnityEngine.Vector3.up * this.yut.transform.position.y);
                        this.yut.transform.LookAt(this.yul);
                    }
                    // Only the owner decides when the spell fires. Remote copies keep channelling
                    // until the network events below reach them.
                    if ((this.yut.mChar.isMine && ((UnityEngine.Time.time >= this.yum)))) {
                        // Multi-cast can trigger only with skill 431, on an eligible spell, and
                        // when the status is not already active. The chance is lckAdjust(12) out
                        // of 100, with Range over 0 to 99. The effect is drawn only when its
                        // prefab is set, but the status is granted either way.
                        if ((((this.yut.mChar.hasSkill(431)) && (this.yuh))
                                        && ((!(this.yut.mChar.hasStatus("multiCast"))
                                            && ((UnityEngine.Random.Range(0, 100) < this.yut.mChar.lckAdjust(12)))))))
                        {
                            if (((UnityEngine.Object) this.yut.multiCastEffect)) {
                                this.yut.mChar.createEffect(
                                    this.yut.multiCastEffect,
                                    this.yut.cachedTransform.position,
                                    this.yut.cachedTransform.rotation
                                );
                            }
                            // The status is added on the caster's own mChar. The missile sequence
                            // later reads it with getStatusLv and reduces it by one for each
                            // chained missile.
                            this.yut.mChar.RPC_AddStatus(
                                "multiCast",
                                1,
                                3,
                                0,
                                this.yut.mChar.ActorNr
                            );
                        }
                        // yun is a second copy of the spell name that selects the fire branch. A
                        // name with no branch here still channels and times out but launches
                        // nothing.
                        this.yun = this.yuo;
                        // Most targeted spells fall back to RPC_cast0 when the target is gone at
                        // fire time. Each spell runs locally first and then sends the same call
                        // name plus the level, as long as the client is initialised.
                        if (this.yun == "manaMissile") {
                            // The target is checked again at fire time, because the object found
                            // when the channel started may have been destroyed during the channel.
                            if (((UnityEngine.Object) this.yuj)) {
                                // The local coroutine is started before the network event is sent,
                                // so the caster's own client plays the spell without waiting on a
                                // round trip.
                                this.yut.StartCoroutine_Auto(
                                    this.yut.RPC_manaMissile_cast(
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur,
                                        this.yus
                                    )
                                );
                                // The level is added to the event name, so remote handlers are
                                // picked by name and level together.
                                if (PhotonClient.IsInitialized()) {
                                    // op_Addition joins the string and the boxed level. For
                                    // example, yus 2 sends the event name RPC_manaMissile_cast2.
                                    this.yut.ActionEvent(
                                        Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_manaMissile_cast",
                                            (System.Object) this.yus),
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur
                                    );
                                }
                            } else {
                                // RPC_cast0 is called as a plain method rather than started as a
                                // coroutine. Peers receive the same name with no level added.
                                this.yut.RPC_cast0(
                                    this.yut.cachedTransform.position,
                                    this.yut.cachedTransform.forward,
                                    this.yur
                                );
                                if (PhotonClient.IsInitialized()) {
                                    this.yut.ActionEvent(
                                        "RPC_cast0",
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur
                                    );
                                }
                            }
                        } else if (this.yun == "manaBurn") {
                            if (((UnityEngine.Object) this.yuj)) {
                                this.yut.StartCoroutine_Auto(
                                    this.yut.RPC_manaBurn_cast(
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur,
                                        this.yus
                                    )
                                );
                                if (PhotonClient.IsInitialized()) {
                                    this.yut.ActionEvent(
                                        Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_manaBurn_cast",
                                            (System.Object) this.yus),
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur
                                    );
                                }
                            } else {
                                this.yut.RPC_cast0(
                                    this.yut.cachedTransform.position,
                                    this.yut.cachedTransform.forward,
                                    this.yur
                                );
                                if (PhotonClient.IsInitialized()) {
                                    this.yut.ActionEvent(
                                        "RPC_cast0",
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur
                                    );
                                }
                            }
                        } else if (this.yun == "fallingComets") {
                            if (((UnityEngine.Object) this.yuj)) {
                                // The target's current position is copied to vector3_0 on the
                                // Penguin instance just before the comet coroutine starts, so it
                                // is taken at fire time, not at the start of the channel.
                                this.yut.vector3_0 = this.yuj.transform.position;
                                this.yut.StartCoroutine_Auto(
                                    this.yut.RPC_fallingComets_cast(
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur,
                                        this.yus
                                    )
                                );
                                if (PhotonClient.IsInitialized()) {
                                    this.yut.ActionEvent(
                                        Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_fallingComets_cast",
                                            (System.Object) this.yus),
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur
                                    );
                                }
                            } else {
                                this.yut.RPC_cast0(
                                    this.yut.cachedTransform.position,
                                    this.yut.cachedTransform.forward,
                                    this.yur
                                );
                                if (PhotonClient.IsInitialized()) {
                                    this.yut.ActionEvent(
                                        "RPC_cast0",
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur
                                    );
                                }
                            }
                        } else if (this.yun == "manaVortex") {
                            // manaVortex does not check the target, so it always starts its own
                            // coroutine and never falls back to RPC_cast0, even when yur is 0.
                            this.yut.StartCoroutine_Auto(
                                this.yut.RPC_manaVortex_cast(
                                    this.yut.cachedTransform.position,
                                    this.yut.cachedTransform.forward,
                                    this.yur,
                                    this.yus
                                )
                            );
                            if (PhotonClient.IsInitialized()) {
                                this.yut.ActionEvent(
                                    Boo.Lang.Runtime.RuntimeServices.op_Addition(
                                        "RPC_manaVortex_cast",
                                        (System.Object) this.yus
                                    ),
                                    this.yut.cachedTransform.position,
                                    this.yut.cachedTransform.forward,
                                    this.yur
                                );
                            }
                        } else if (this.yun == "meteora") {
                            // A zero vector is treated here as having no aim point and falls back
                            // to RPC_cast0. The first step always sets this vector for meteora, so
                            // this fallback happens only when that position is exactly zero.
                            if (this.yut.vector3_1 != UnityEngine.Vector3.zero)
                            {
                                this.yut.StartCoroutine_Auto(
                                    this.yut.RPC_meteora_cast(
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur,
                                        this.yus
                                    )
                                );
                                if (PhotonClient.IsInitialized()) {
                                    this.yut.ActionEvent(
                                        Boo.Lang.Runtime.RuntimeServices.op_Addition(
                                            "RPC_meteora_cast",
                                            (System.Object) this.yus
                                        ),
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur
                                    );
                                }
                            } else {
                                this.yut.RPC_cast0(
                                    this.yut.cachedTransform.position,
                                    this.yut.cachedTransform.forward,
                                    this.yur
                                );
                                if (PhotonClient.IsInitialized()) {
                                    this.yut.ActionEvent(
                                        "RPC_cast0",
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur
                                    );
                                }
                            }
                        } else if (this.yun == "frozenBlast") {
                            // frozenBlast, arcticWind and iceBlock fire without a target check, so
                            // they launch whether or not yuj still exists.
                            this.yut.StartCoroutine_Auto(
                                this.yut.RPC_frozenBlast_cast(
                                    this.yut.cachedTransform.position,
                                    this.yut.cachedTransform.forward,
                                    this.yur,
                                    this.yus
                                )
                            );
                            if (PhotonClient.IsInitialized()) {
                                this.yut.ActionEvent(
                                    Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_frozenBlast_cast",
                                        (System.Object) this.yus),
                                    this.yut.cachedTransform.position,
                                    this.yut.cachedTransform.forward,
                                    this.yur
                                );
                            }
                        } else if (this.yun == "arcticWind") {
                            this.yut.StartCoroutine_Auto(
                                this.yut.RPC_arcticWind_cast(
                                    this.yut.cachedTransform.position,
                                    this.yut.cachedTransform.forward,
                                    this.yur,
                                    this.yus
                                )
                            );
                            if (PhotonClient.IsInitialized()) {
                                this.yut.ActionEvent(
                                    Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_arcticWind_cast",
                                        (System.Object) this.yus),
                                    this.yut.cachedTransform.position,
                                    this.yut.cachedTransform.forward,
                                    this.yur
                                );
                            }
                        } else if (this.yun == "iceShield") {
                            // iceShield falls back to RPC_cast0 when the target is gone, like the
                            // missile spells.
                            if (((UnityEngine.Object) this.yuj)) {
                                this.yut.StartCoroutine_Auto(
                                    this.yut.RPC_iceShield_cast(
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur,
                                        this.yus
                                    )
                                );
                                if (PhotonClient.IsInitialized()) {
                                    this.yut.ActionEvent(
                                        Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_iceShield_cast",
                                            (System.Object) this.yus),
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur
                                    );
                                }
                            } else {
                                this.yut.RPC_cast0(
                                    this.yut.cachedTransform.position,
                                    this.yut.cachedTransform.forward,
                                    this.yur
                                );
                                if (PhotonClient.IsInitialized()) {
                                    this.yut.ActionEvent(
                                        "RPC_cast0",
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur
                                    );
                                }
                            }
                        } else if (this.yun == "iceBlock") {
                            this.yut.StartCoroutine_Auto(
                                this.yut.RPC_iceBlock_cast(
                                    this.yut.cachedTransform.position,
                                    this.yut.cachedTransform.forward,
                                    this.yur,
                                    this.yus
                                )
                            );
                            if (PhotonClient.IsInitialized()) {
                                this.yut.ActionEvent(
                                    Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_iceBlock_cast",
                                        (System.Object) this.yus),
                                    this.yut.cachedTransform.position,
                                    this.yut.cachedTransform.forward,
                                    this.yur
                                );
                            }
                        } else if (this.yun == "snowMan") {
                            // snowMan also needs a live target at fire time and otherwise sends
                            // RPC_cast0.
                            if (((UnityEngine.Object) this.yuj)) {
                                this.yut.StartCoroutine_Auto(
                                    this.yut.RPC_snowMan_cast(
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur,
                                        this.yus
                                    )
                                );
                                if (PhotonClient.IsInitialized()) {
                                    this.yut.ActionEvent(
                                        Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_snowMan_cast", (System.Object) this.yus),
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur
                                    );
                                }
                            } else {
                                this.yut.RPC_cast0(
                                    this.yut.cachedTransform.position,
                                    this.yut.cachedTransform.forward,
                                    this.yur
                                );
                                if (PhotonClient.IsInitialized()) {
                                    this.yut.ActionEvent(
                                        "RPC_cast0",
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur
                                    );
                                }
                            }
                        } else if (this.yun == "tornado") {
                            // A tornado at an enemy becomes a typhoon when getTyphoonLv() is 1,
                            // and the camera is sent a game message. Otherwise, including when
                            // there is no target, it casts a plain tornado.
                            if ((((UnityEngine.Object) this.yuj) && ((this.yuj.layer != this.yut.gameObject.layer)))
                                        && ((this.yut.getTyphoonLv() == 1)))
                            {
                                ((UnityEngine.Component) UnityEngine.Camera.main).SendMessage(
                                    "newGameMessage",
                                    Boo.Lang.Runtime.RuntimeServices.op_Addition("typhoon",
                                        (System.Object) this.yus)
                                );
                                // The typhoon coroutine gets the same position, facing, target and
                                // level arguments the tornado branch would have used.
                                this.yut.StartCoroutine_Auto(
                                    this.yut.RPC_typhoon_cast(
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur,
                                        this.yus
                                    )
                                );
                                if (PhotonClient.IsInitialized()) {
                                    this.yut.ActionEvent(
                                        Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_typhoon_cast", (System.Object) this.yus),
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur
                                    );
                                }
                            } else {
                                // This branch also covers a tornado aimed at an ally on the
                                // caster's layer, or at any target when getTyphoonLv() is not 1.
                                this.yut.StartCoroutine_Auto(
                                    this.yut.RPC_tornado_cast(
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur,
                                        this.yus
                                    )
                                );
                                if (PhotonClient.IsInitialized()) {
                                    this.yut.ActionEvent(
                                        Boo.Lang.Runtime.RuntimeServices.op_Addition(
                                            "RPC_tornado_cast",
                                            (System.Object) this.yus
                                        ),
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur
                                    );
                                }
                            }
                        } else if (this.yun == "absoluteZero") {
                            // absoluteZero and blizzard need a live target at fire time and
                            // otherwise fall back to RPC_cast0.
                            if (((UnityEngine.Object) this.yuj)) {
                                this.yut.StartCoroutine_Auto(
                                    this.yut.RPC_absoluteZero_cast(
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur,
                                        this.yus
                                    )
                                );
                                if (PhotonClient.IsInitialized()) {
                                    this.yut.ActionEvent(
                                        Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_absoluteZero_cast",
                                            (System.Object) this.yus),
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur
                                    );
                                }
                            } else {
                                this.yut.RPC_cast0(
                                    this.yut.cachedTransform.position,
                                    this.yut.cachedTransform.forward,
                                    this.yur
                                );
                                if (PhotonClient.IsInitialized()) {
                                    this.yut.ActionEvent(
                                        "RPC_cast0",
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur
                                    );
                                }
                            }
                        } else if (this.yun == "blizzard") {
                            if (((UnityEngine.Object) this.yuj)) {
                                this.yut.StartCoroutine_Auto(
                                    this.yut.RPC_blizzard_cast(
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur,
                                        this.yus
                                    )
                                );
                                if (PhotonClient.IsInitialized()) {
                                    this.yut.ActionEvent(
                                        Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_blizzard_cast",
                                            (System.Object) this.yus),
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur
                                    );
                                }
                            } else {
                                this.yut.RPC_cast0(
                                    this.yut.cachedTransform.position,
                                    this.yut.cachedTransform.forward,
                                    this.yur
                                );
                                if (PhotonClient.IsInitialized()) {
                                    this.yut.ActionEvent(
                                        "RPC_cast0",
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur
                                    );
                                }
                            }
                        } else if (this.yun == "snowBall") {
                            // The snowBall, cosmicRift and cosmicFriday events carry no level
                            // suffix and pass no level argument.
                            if (((UnityEngine.Object) this.yuj)) {
                                // Here the coroutine is called with three arguments, so the level
                                // never reaches the snowball cast.
                                this.yut.StartCoroutine_Auto(
                                    this.yut.RPC_snowBall_cast(
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur
                                    )
                                );
                                if (PhotonClient.IsInitialized()) {
                                    this.yut.ActionEvent(
                                        "RPC_snowBall_cast",
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur
                                    );
                                }
                            } else {
                                this.yut.RPC_cast0(
                                    this.yut.cachedTransform.position,
                                    this.yut.cachedTransform.forward,
                                    this.yur
                                );
                                if (PhotonClient.IsInitialized()) {
                                    this.yut.ActionEvent(
                                        "RPC_cast0",
                                        this.yut.cachedTransform.position,
                                        this.yut.cachedTransform.forward,
                                        this.yur
                                    );
                                }
                            }
                        } else if (this.yun == "cosmicRift") {
                            // cosmicRift and cosmicFriday fire with no target check and with no
                            // level argument.
                            this.yut.StartCoroutine_Auto(
                                this.yut.RPC_cosmicRift_cast(
                                    this.yut.cachedTransform.position,
                                    this.yut.cachedTransform.forward,
                                    this.yur
                                )
                            );
                            if (PhotonClient.IsInitialized()) {
                                this.yut.ActionEvent(
                                    "RPC_cosmicRift_cast",
                                    this.yut.cachedTransform.position,
                                    this.yut.cachedTransform.forward,
                                    this.yur
                                );
                            }
                        } else if (this.yun == "cosmicFriday") {
                            this.yut.StartCoroutine_Auto(
                                this.yut.RPC_cosmicFriday_cast(
                                    this.yut.cachedTransform.position,
                                    this.yut.cachedTransform.forward,
                                    this.yur
                                )
                            );
                            if (PhotonClient.IsInitialized()) {
                                this.yut.ActionEvent(
                                    "RPC_cosmicFriday_cast",
                                    this.yut.cachedTransform.position,
                                    this.yut.cachedTransform.forward,
                                    this.yur
                                );
                            }
                        }
                    }
                    // The enumerator yields with no wait and comes back to state 4 on the next
                    // frame. The channel therefore keeps running frame by frame until something
                    // else changes actionState or myCommand.
                    return this.YieldDefault(4);
                }
                // Execution reaches this line only when the cast state no longer reads
                // attack/cast, and the enumerator ends.
                this.YieldDefault(1);
                // YieldDefault(1) above only records state 1. Returning false is what ends the
                // coroutine, and any later MoveNext call then falls into default and returns false
                // again.
                return false;
            }

            /// <summary>
            /// yuf holds the channel length in seconds: first the table value, then that value
            /// after magAdjust.
            /// </summary>
            internal float yuf;

            /// <summary>
            /// yug holds the timeout in whole seconds before agiAdjust.
            /// </summary>
            internal int yug;

            /// <summary>
            /// yuh records whether this spell may roll for multi-cast at fire time.
            /// </summary>
            internal bool yuh;

            /// <summary>
            /// yui is the spell name as compared by the table in state 0.
            /// </summary>
            internal string yui;

            /// <summary>
            /// yuj is the target GameObject looked up from yur, or null when there is none or when
            /// meteora has already taken its position.
            /// </summary>
            internal UnityEngine.GameObject yuj;

            /// <summary>
            /// yuk is the target's CharacterControl found in state 0.
            /// </summary>
            internal CharacterControl yuk;

            /// <summary>
            /// yul is the point the caster is turned to face.
            /// </summary>
            internal UnityEngine.Vector3 yul;

            /// <summary>
            /// yum is the scene time at which the owner fires the spell, set in state 3 after the
            /// wind-up.
            /// </summary>
            internal float yum;

            /// <summary>
            /// yun is the spell name as compared by the fire branches.
            /// </summary>
            internal string yun;

            /// <summary>
            /// yuo is the spell name passed to the constructor. It is the source of yui and yun and
            /// the key for addTimeOut.
            /// </summary>
            internal string yuo;

            /// <summary>
            /// yup is the position the caster is snapped to at the start.
            /// </summary>
            internal UnityEngine.Vector3 yup;

            /// <summary>
            /// yuq is the facing direction sent with the cast. It is flattened with vFlat before
            /// use.
            /// </summary>
            internal UnityEngine.Vector3 yuq;

            /// <summary>
            /// yur is the target actor number, where 0 means none. meteora sets it to 0 after
            /// taking the target's position, so later events send 0.
            /// </summary>
            internal int yur;

            /// <summary>
            /// yus is the skill level used by the timing table and added to event names.
            /// </summary>
            internal int yus;

            /// <summary>
            /// yut is the Penguin that owns this cast. Every state reaches mChar, the transform,
            /// the audio source and the effects through it.
            /// </summary>
            internal Penguin yut;

            /// <summary>
            /// The constructor only copies arguments. No state is touched until the first MoveNext,
            /// which runs when the coroutine is started.
            /// </summary>
            public Cast1Enumerator(string sName, UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv, Penguin self_)
            {
                this.yuo = sName;
                this.yup = mPos;
                this.yuq = tDir;
                this.yur = tID;
                this.yus = sLv;
                this.yut = self_;
            }
        }

        /// <summary>
        /// The generator keeps its own copies of the arguments so that every call to GetEnumerator
        /// can start a new cast from state 0 with the same inputs.
        /// </summary>
        internal string yuu;

        internal UnityEngine.Vector3 yuv;

        internal UnityEngine.Vector3 yuw;

        internal int yux;

        internal int yuy;

        internal Penguin yuz;

        /// <summary>
        /// Keeping the arguments in this generator means the returned enumerator is independent of
        /// the caller's later changes to local values.
        /// </summary>
        public Cast1Generator(string sName, UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv, Penguin self_)
        {
            this.yuu = sName;
            this.yuv = mPos;
            this.yuw = tDir;
            this.yux = tID;
            this.yuy = sLv;
            this.yuz = self_;
        }

        /// <summary>
        /// Each call returns a new enumerator with fresh fields, so two enumerators from one
        /// generator do not share the target, timing or state values.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new Cast1Enumerator(this.yuu, this.yuv, this.yuw, this.yux, this.yuy, this.yuz);
        }
    }

    [System.Serializable]
    internal sealed class ManaMissileCastGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        [System.Serializable]
        internal sealed class ManaMissileCastEnumerator
            : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>,
            System.Collections.IEnumerator
        {
            /// <summary>
            /// target is found in state 2 only on the owning client and read again in state 3. On
            /// other clients it stays null, so the multi-cast step is skipped there.
            /// </summary>
            internal UnityEngine.GameObject target;

            /// <summary>
            /// firePos is the missile start point computed in state 2 and sent both to the local
            /// fire call and to peers.
            /// </summary>
            internal UnityEngine.Vector3 firePos;

            /// <summary>
            /// fireDir is the vector from firePos to the target's collider centre. It is not
            /// normalised, so its length is the distance between them.
            /// </summary>
            internal UnityEngine.Vector3 fireDir;

            /// <summary>
            /// mPos is the caster position sent with the cast. Both the pose snap and the missile
            /// start point are measured from it, not from the live transform.
            /// </summary>
            internal UnityEngine.Vector3 mPos;

            internal UnityEngine.Vector3 tDir;

            /// <summary>
            /// tID is the target actor number used for the lookup and forwarded with each fire and
            /// multi-cast event.
            /// </summary>
            internal int tID;

            /// <summary>
            /// sLv is the skill level, added to the event names and passed to the fire and
            /// multi-cast calls.
            /// </summary>
            internal int sLv;

            internal Penguin self_;

            /// <summary>
            /// The constructor only stores the arguments. The sequence starts on the first
            /// MoveNext.
            /// </summary>
            public ManaMissileCastEnumerator(
                    UnityEngine.Vector3 mPos,
                    UnityEngine.Vector3 tDir,
                    int tID,
                    int sLv,
                    Penguin self_
            )
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.tID = tID;
                this.sLv = sLv;
                this.self_ = self_;
            }

            /// <summary>
            /// This runs the missile cast. State 0 poses the caster and plays the voice. After 0.4
            /// s the missile fires. After another 0.1 s a possible multi-cast follows. After a
            /// further 0.3 s the caster is reset to standby. Each step checks that the caster is
            /// still in the attack/manaMissile state.
            /// </summary>
            public override bool MoveNext()
            {
                // The states run in the order 0, 2, 3, 4. States 2 and 3 return false at once if
                // another action has taken over, so a cancelled missile stops without the standby
                // reset.
                switch (this._state) {
                    case 0: {
                        this.self_.mChar.actionState = "attack";
                        this.self_.mChar.actionTime = UnityEngine.Time.time;
                        this.self_.mChar.myCommand = "manaMissile";
                        // The caster is snapped to mPos and turned toward mPos plus the flat tDir,
                        // so all clients begin the animation from the same pose.
                        this.self_.transform.position = this.mPos;
                        this.self_.transform.LookAt(
                            this.mPos + Math.vFlat(this.tDir)
                        );
                        // Rewind restarts the current animations from their first frame, so a
                        // chained missile plays cast3 from the start again.
                        this.self_.animation.Rewind();
                        this.self_.PlayAnimation("cast3", 0.0f);
                        this.self_.animation.wrapMode = UnityEngine.WrapMode.Once;
                        // Setting vMovement to the forward vector and moveSpeed to 0 holds the
                        // caster in place while still facing the shot.
                        this.self_.mChar.vMovement = this.self_.cachedTransform.forward;
                        this.self_.mChar.moveSpeed = 0.0f;
                        if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0) {
                            if (this.self_.mChar.isMine
                                        || ((Game.mGameType > 4)
                                            && (Game.mTeam == (this.self_.mChar.mOriginalLayer - 7))))
                            {
                                // Within 3 s of the last missile voice, the multiCast line plays
                                // instead of a random missile line. This throttle is kept apart
                                // from the one used for the arc voices.
                                if (UnityEngine.Time.time > this.self_.manaMissileVoiceTime) {
                                    this.self_.manaMissileVoiceTime = UnityEngine.Time.time + 3.0f;
                                    // Range(0, 2) returns 0 or 1, so each missile line is picked
                                    // half the time.
                                    if (UnityEngine.Random.Range(0, 2) == 0) {
                                        if (!((UnityEngine.Object) this.self_.manaMissileVoice1)) {
                                            this.self_.manaMissileVoice1 =
                                                ((UnityEngine.AudioClip) (UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/manaMissile1",
                                                        typeof(UnityEngine.AudioClip))));
                                        }
                                        if (((UnityEngine.Object) this.self_.manaMissileVoice1)) {
                                            this.self_.audio.PlayOneShot(
                                                this.self_.manaMissileVoice1,
                                                !this.self_.mChar.isMine ? 0.75f : 1.0f
                                            );
                                        } else {
                                            UnityEngine.Debug.LogError("Cannot find manaMissile1 voice");
                                        }
                                    } else {
                                        if (!((UnityEngine.Object) this.self_.manaMissileVoice2)) {
                                            this.self_.manaMissileVoice2 =
                                                ((UnityEngine.AudioClip) (UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/manaMissile2",
                                                        typeof(UnityEngine.AudioClip))));
                                        }
                                        if (((UnityEngine.Object) this.self_.manaMissileVoice2)) {
                                            this.self_.audio.PlayOneShot(
                                                this.self_.manaMissileVoice2,
                                                !this.self_.mChar.isMine ? 0.75f : 1.0f
                                            );
                                        } else {
                                            UnityEngine.Debug.LogError("Cannot find manaMissile2 voice");
                                        }
                                    }
                                } else {
                                    // The multiCast voice clip is cached in audioClip_11,
                                    // separately from the two missile clips.
                                    if (!((UnityEngine.Object) this.self_.audioClip_11)) {
                                        this.self_.audioClip_11 =
                                            ((UnityEngine.AudioClip) (UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/multiCast",
                                                    typeof(UnityEngine.AudioClip))));
                                    }
                                    if (((UnityEngine.Object) this.self_.audioClip_11)) {
                                        this.self_.audio.PlayOneShot(
                                            this.self_.audioClip_11,
                                            !this.self_.mChar.isMine ? 0.75f : 1.0f
                                        );
                                    } else {
                                        UnityEngine.Debug.LogError("Cannot find multiCast voice");
                                    }
                                }
                            }
                        }
                        // A 0.4 s wait gives the cast3 animation time to reach the point where the
                        // missile is released.
                        return this.Yield(2, new UnityEngine.WaitForSeconds(0.4f));
                    }
                    case 2: {
                        // This check returns false without resetting to standby, because the
                        // action that replaced this one now owns those fields.
                        if (!((this.self_.mChar.actionState == "attack") && (this.self_.mChar.myCommand == "manaMissile"))) {
                            return false;
                        }
                        // The flash is shown on every client. Aiming and firing happen only on the
                        // owner.
                        UnityEngine.Object.Instantiate(
                            this.self_.castEffect,
                            this.self_.cachedTransform.position + this.self_.cachedTransform.TransformDirection(
                                0.0f,
                                1.0f,
                                1.0f
                            ),
                            this.self_.cachedTransform.rotation
                        );
                        // Only the owning client looks up the target and fires. Peers receive the
                        // fire event instead, so the missile is not launched twice.
                        if (this.self_.mChar.isMine) {
                            // The actor number is looked up again here, at release time, rather
                            // than reusing an earlier result.
                            object actor = PhotonClient.ActorNrList[(System.Object) this.tID];
                            if (!(actor is UnityEngine.GameObject)) {
                                actor = Boo.Lang.Runtime.RuntimeServices.Coerce(
                                    actor,
                                    typeof(UnityEngine.GameObject)
                                );
                            }
                            this.target = ((UnityEngine.GameObject) (actor));
                            if (((UnityEngine.Object) this.target)) {
                                // The missile starts from the caster's position plus a fixed
                                // offset of 1 unit up and 1 unit forward. The fire direction runs
                                // from that start point to the centre of the target's collider.
                                // Nothing fires when the target is gone, and then the multi-cast
                                // step also does nothing, because it needs the target.
                                this.firePos = this.mPos + this.self_.cachedTransform.TransformDirection(
                                    0.0f,
                                    1.0f,
                                    1.0f
                                );
                                // For example, with mPos at (0, 0, 0), the caster facing +z and
                                // the target's collider centre at (0, 1, 5), the start point is
                                // (0, 1, 1) and fireDir is (0, 1, 5) − (0, 0, 0) − (0, 1, 1) = (0,
                                // 0, 4).
                                this.fireDir = (this.target.collider.bounds.center - this.mPos) - this.self_.cachedTransform.TransformDirection(
                                    0.0f,
                                    1.0f,
                                    1.0f
                                );
                                // The missile is fired locally first, and then the same values go
                                // out in the event, so all clients share one start point and
                                // direction.
                                this.self_.RPC_manaMissile_fire(this.firePos, this.fireDir, this.tID, this.sLv);
                                if (PhotonClient.IsInitialized()) {
                                    // The event name carries the level. For example, sLv 3 sends
                                    // RPC_manaMissile_fire3.
                                    this.self_.ActionEvent(
                                        Boo.Lang.Runtime.RuntimeServices.op_Addition(
                                            "RPC_manaMissile_fire",
                                            (System.Object) this.sLv
                                        ),
                                        this.firePos,
                                        this.fireDir,
                                        this.tID
                                    );
                                }
                            }
                        }
                        // A 0.1 s pause separates the release from the multi-cast check.
                        return this.Yield(3, new UnityEngine.WaitForSeconds(0.1f));
                    }
                    case 3: {
                        if (!((this.self_.mChar.actionState == "attack") && (this.self_.mChar.myCommand == "manaMissile"))) {
                            return false;
                        }
                        // Each chained cast uses up one multiCast level. The enumerator then ends
                        // without the standby reset, so the new cast takes over the attack state.
                        // Remote clients get a plain manaMissile_cast event for it.
                        if (this.self_.mChar.isMine && ((((UnityEngine.Object) this.target) && ((this.self_.mChar.getStatusLv("multiCast") > 0))))) {
                            this.self_.mChar.reduceStatusLv("multiCast", 1);
                            // The chained cast starts from the caster's current position and aims
                            // along the flat direction to the target's current position, so a
                            // target that moved is followed.
                            this.self_.RPC_manaMissile_multiCast(
                                this.self_.cachedTransform.position,
                                Math.vFlat(this.target.transform.position - this.self_.cachedTransform.position),
                                this.tID,
                                this.sLv
                            );
                            if (PhotonClient.IsInitialized()) {
                                this.self_.ActionEvent(
                                    Boo.Lang.Runtime.RuntimeServices.op_Addition(
                                        "RPC_manaMissile_cast",
                                        (System.Object) this.sLv
                                    ),
                                    this.self_.cachedTransform.position,
                                    Math.vFlat(this.target.transform.position - this.self_.cachedTransform.position),
                                    this.tID
                                );
                            }
                            return false;
                        }
                        // This wait lets the cast3 animation finish before the caster is released
                        // to standby.
                        return this.Yield(4, new UnityEngine.WaitForSeconds(0.3f));
                    }
                    case 4: {
                        // The reset happens only when no other action has replaced this one in the
                        // meantime. The position target is also synced so the character does not
                        // move back.
                        if ((this.self_.mChar.actionState == "attack") && (this.self_.mChar.myCommand == "manaMissile")) {
                            this.self_.mChar.actionState = "standby";
                            this.self_.mChar.actionTime = UnityEngine.Time.time;
                            this.self_.mChar.myCommand = "none";
                            // nPosition is synced to where the caster now stands, so whatever
                            // reads it does not pull the character back to an older spot.
                            this.self_.mChar.nPosition = this.self_.cachedTransform.position;
                            // State 1 is recorded before returning false, so any later MoveNext
                            // call on this enumerator just returns false.
                            this.YieldDefault(1);
                        }
                        return false;
                    }
                }
                // This covers state 1 and any other value not handled above.
                return false;
            }
        }

        /// <summary>
        /// These fields mirror the enumerator's constructor arguments so that each GetEnumerator
        /// call starts a fresh missile sequence.
        /// </summary>
        internal UnityEngine.Vector3 mPos;

        internal UnityEngine.Vector3 tDir;

        internal int tID;

        internal int sLv;

        internal Penguin self_;

        /// <summary>
        /// The generator stores the arguments and does nothing else. The sequence runs only after
        /// GetEnumerator and MoveNext.
        /// </summary>
        public ManaMissileCastGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv, Penguin self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.tID = tID;
            this.sLv = sLv;
            this.self_ = self_;
        }

        /// <summary>
        /// Each call builds a new enumerator, so the target, firePos and fireDir from one run never
        /// leak into another.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new Penguin.ManaMissileCastGenerator.ManaMissileCastEnumerator(this.mPos, this.tDir, this.tID, this.sLv, this.self_);
        }
    }

    /// <summary>
    /// Only sLv and this Penguin reach the generator. mPos, tDir and tID are accepted but not used
    /// by the arc, which centres its search on the caster's live transform.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_manaArc(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) { return new ManaArcGenerator(sLv, this).GetEnumerator(); }

    [System.Serializable]
    internal sealed class ManaArcGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        [System.Serializable]
        internal sealed class ManaArcEnumerator
            : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>,
            System.Collections.IEnumerator
        {
            /// <summary>
            /// focusBonus is the focusIntellect status value, cast to an int and used as a
            /// percentage. For example, 20 multiplies the damage by 1.2.
            /// </summary>
            internal int focusBonus;

            /// <summary>
            /// targetMask is the layer mask for the area search, built in state 2.
            /// </summary>
            internal int targetMask;

            /// <summary>
            /// targets is the UnityScript Array returned by the area search. It is iterated through
            /// the runtime enumerator helper.
            /// </summary>
            internal UnityScript.Lang.Array targets;

            /// <summary>
            /// damage is worked out once and applied unchanged to every target in the burst.
            /// </summary>
            internal int damage;

            /// <summary>
            /// target holds the current element of the hit loop after it is coerced to a
            /// GameObject.
            /// </summary>
            internal UnityEngine.GameObject target;

            internal System.Collections.IEnumerator targetEnumerator;

            internal int sLv;

            internal Penguin self_;

            /// <summary>
            /// Only the level and the Penguin are kept. Everything else is read from the caster
            /// when MoveNext runs.
            /// </summary>
            public ManaArcEnumerator(int sLv, Penguin self_)
            {
                this.sLv = sLv;
                this.self_ = self_;
            }

            /// <summary>
            /// This runs the mana arc burst. State 0 handles the status, the effects and the voice.
            /// State 2 deals area damage on the owner only. The enumerator then ends.
            /// </summary>
            public override bool MoveNext()
            {
                // The states run in the order 0 then 2. Unlike the cast and missile sequences, no
                // state checks actionState or myCommand, so the burst is not cancelled by another
                // action.
                switch (this._state) {
                    case 0: {
                        // Only actionTime is written here. actionState and myCommand keep whatever
                        // values they had.
                        this.self_.mChar.actionTime = UnityEngine.Time.time;
                        // The timeout is a flat 1 second with no agiAdjust scaling, unlike the
                        // timeouts set by the channelled casts.
                        this.self_.mChar.addTimeOut("manaArc", 1.0f);
                        // Read the bonus before removing the status below. Reversing the two steps
                        // would always give zero here. Only the owner removes the status; remote
                        // copies just read it, so they do not remove it a second time.
                        this.focusBonus = ((System.Int32) (this.self_.mChar.getStatusValue("focusIntellect")));
                        // RPC_RemoveStatus is called only on the owning client, so the status is
                        // removed once for the whole session.
                        if (this.self_.mChar.isMine) {
                            this.self_.mChar.RPC_RemoveStatus("focusIntellect");
                        }
                        // Skill 412 swaps the arc effect and adds the level-based damage term in
                        // the next step. Both effects are loaded on first use and cached in their
                        // fields.
                        if (this.self_.mChar.hasSkill(412)) {
                            // The skill 412 effect is cached in gameObject_5, and the plain arc
                            // effect in manaArcEffect, so each is loaded at most once per hero
                            // while loading succeeds.
                            if (!((UnityEngine.Object) this.self_.gameObject_5)) {
                                this.self_.gameObject_5 =
                                    ((UnityEngine.GameObject) (UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/penguinOfArc",
                                            typeof(UnityEngine.GameObject))));
                            }
                            if (((UnityEngine.Object) this.self_.gameObject_5)) {
                                // The effect appears half a unit above the caster with a random
                                // rotation on each arc, so repeated arcs do not look the same.
                                this.self_.mChar.createEffect(
                                    this.self_.gameObject_5,
                                    this.self_.cachedTransform.position + (0.5f * UnityEngine.Vector3.up),
                                    UnityEngine.Random.rotation
                                );
                            } else {
                                UnityEngine.Debug.LogError("Cannot find penguinOfArc effect");
                            }
                        } else {
                            if (!((UnityEngine.Object) this.self_.manaArcEffect)) {
                                this.self_.manaArcEffect =
                                    ((UnityEngine.GameObject) (UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/manaArc",
                                            typeof(UnityEngine.GameObject))));
                            }
                            if (((UnityEngine.Object) this.self_.manaArcEffect)) {
                                this.self_.mChar.createEffect(
                                    this.self_.manaArcEffect,
                                    this.self_.cachedTransform.position + (0.5f * UnityEngine.Vector3.up),
                                    UnityEngine.Random.rotation
                                );
                            } else {
                                UnityEngine.Debug.LogError("Cannot find manaArc effect");
                            }
                        }
                        // The voice plays only when the pvoice setting is on, the listener is the
                        // owner or a teammate in game types above 4, and the 2 s throttle has
                        // passed.
                        if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0) {
                            if ((this.self_.mChar.isMine
                                                || ((Game.mGameType > 4)
                                                    && (Game.mTeam == (this.self_.mChar.mOriginalLayer - 7))))
                                        && ((UnityEngine.Time.time > this.self_.manaArcVoiceTime)))
                            {
                                // The 2-second throttle is shared by both arc voice lines. A
                                // second arc within that window plays no voice at all.
                                this.self_.manaArcVoiceTime = UnityEngine.Time.time + 2.0f;
                                // Range(0, 2) gives 0 or 1, so the two arc lines are chosen with
                                // equal chance.
                                if (UnityEngine.Random.Range(0, 2) == 0) {
                                    if (!((UnityEngine.Object) this.self_.manaArcVoice1)) {
                                        this.self_.manaArcVoice1 = ((UnityEngine.AudioClip) (UnityEngine.Resources.Load(
                                                "GameAssets/Characters/Heroes/Penguin/Voices/manaArc1",
                                                typeof(UnityEngine.AudioClip)
                                            )));
                                    }
                                    if (((UnityEngine.Object) this.self_.manaArcVoice1)) {
                                        this.self_.audio.PlayOneShot(
                                            this.self_.manaArcVoice1,
                                            !this.self_.mChar.isMine ? 0.75f : 1.0f
                                        );
                                    } else {
                                        UnityEngine.Debug.LogError("Cannot find manaArc1 voice");
                                    }
                                } else {
                                    if (!((UnityEngine.Object) this.self_.manaArcVoice2)) {
                                        this.self_.manaArcVoice2 = ((UnityEngine.AudioClip) (UnityEngine.Resources.Load(
                                                "GameAssets/Characters/Heroes/Penguin/Voices/manaArc2",
                                                typeof(UnityEngine.AudioClip)
                                            )));
                                    }
                                    if (((UnityEngine.Object) this.self_.manaArcVoice2)) {
                                        this.self_.audio.PlayOneShot(
                                            this.self_.manaArcVoice2,
                                            !this.self_.mChar.isMine ? 0.75f : 1.0f
                                        );
                                    } else {
                                        UnityEngine.Debug.LogError("Cannot find manaArc2 voice");
                                    }
                                }
                            }
                        }
                        // All targets are collected and hit in a single step a tenth of a second
                        // after the arc effect and voice, so the damage lands just after the
                        // visuals start. Only the owning client runs the hit loop. Remote copies
                        // run only the visual step above and then stop.
                        return this.Yield(2, new UnityEngine.WaitForSeconds(0.1f));
                    }
                    case 2: {
                        // On peers this step does nothing except end the enumerator, since the
                        // hits reach them through mChar.hit on the owner.
                        if (this.self_.mChar.isMine) {
                            // The caster's own layer bit is subtracted from the fixed mask so the
                            // area search leaves out the caster's own layer.
                            this.targetMask = 130816
                                - (1 << this.self_.gameObject.layer);
                            // The area search is centred on the caster and uses 3.0 for both size
                            // arguments.
                            this.targets = Damage.FindAreaTarget(
                                this.self_.cachedTransform.position,
                                3.0f,
                                3.0f,
                                this.targetMask
                            );
                            // The value is truncated toward zero by the int cast. For example, if
                            // talAdjust returns 30 for sLv 3 and focusBonus is 20, the result is
                            // 30 × 1.2 = 36. With skill 412 at Lv 10 another 0.5 × 10 = 5 is
                            // added, giving 41. focusBonus was read in the first step, before the
                            // status was removed, so the bonus still applies here.
                            this.damage = ((System.Int32) (this.self_.mChar.talAdjust(
                                this.sLv * 10
                            ) * ((1.0f + (0.01f * this.focusBonus))) + (this.self_.mChar.hasSkill(412) ? 0.5f * this.self_.mChar.Lv : 0.0f)));
                            // The runtime helper gives an enumerator over the UnityScript Array,
                            // and it supports the Update write-back used inside the loop.
                            this.targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.targets);
                            while (this.targetEnumerator.MoveNext()) {
                                // Elements are coerced only when they are not already GameObjects,
                                // so ordinary entries are used directly.
                                object current = this.targetEnumerator.Current;
                                if (!(current is UnityEngine.GameObject)) {
                                    current = Boo.Lang.Runtime.RuntimeServices.Coerce(
                                        current,
                                        typeof(UnityEngine.GameObject)
                                    );
                                }
                                this.target = ((UnityEngine.GameObject) (current));
                                // The hit id grows with the skill level, so level 1 sends 211 and
                                // level 3 sends 213. The push is half a unit along the flat
                                // direction from the caster to each target.
                                this.self_.mChar.hit(
                                    210 + this.sLv,
                                    this.target,
                                    this.damage,
                                    0,
                                    0,
                                    0.5f * (this.target.transform.position - this.self_.cachedTransform.position).normalized
                                );
                                // Each element is written back through the runtime enumerator
                                // after the coercion so the array keeps the coerced GameObject.
                                // The loop does nothing when the area search finds no targets.
                                UnityScript.Lang.UnityRuntimeServices.Update(
                                    this.targetEnumerator,
                                    this.target
                                );
                            }
                        }
                        // State 1 is recorded and false returned, so the arc runs its hit step
                        // once and any later MoveNext call returns false.
                        this.YieldDefault(1);
                        return false;
                    }
                }
                // This covers state 1 and any other value not handled above.
                return false;
            }
        }

        /// <summary>
        /// These fields mirror the enumerator's constructor arguments for each new run.
        /// </summary>
        internal int sLv;

        internal Penguin self_;

        /// <summary>
        /// Only the level and the Penguin are stored, matching the two values RPC_manaArc passes.
        /// </summary>
        public ManaArcGenerator(int sLv, Penguin self_)
        {
            this.sLv = sLv;
            this.self_ = self_;
        }

        /// <summary>
        /// Each call returns a new enumerator with focusBonus, damage and the target fields unset,
        /// so every arc reads the status and stats afresh.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new Penguin.ManaArcGenerator.ManaArcEnumerator(this.sLv, this.self_);
        }
    }

    [System.Serializable]
    internal sealed partial class DispellGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        /// <summary>
        /// This generator holds a Vector3, an int and a Penguin reference, in the same place where
        /// the other generators keep their copied constructor arguments.
        /// </summary>
        internal UnityEngine.Vector3 yvr;

        internal int yvs;

        internal Penguin yvt;
    }
}
