public partial class Wolf : UnityEngine.MonoBehaviour
{
    private UnityEngine.GameObject feralAssault_effect1, feralAssault_effect2, feralAssault_effect3, dualBrand_effect, dualBrand_effect1, dualBrand_effect2, dualBrand_effect3, dualBrand_effect4, twinResonance_effect;
    private UnityEngine.AudioClip dualBrand_voice1, dualBrand_voice2, twinResonance_voice1, twinResonance_voice2;
    internal sealed partial class FeralAssaultGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal sealed partial class FeralAssaultEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Each state runs one phase and yields a wait. The state number it passes to Yield
            /// picks the phase that runs when the coroutine resumes. Returning false ends the
            /// skill.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 0:
                        return BeginAssault();
                    case 2:
                        return StartCharge();
                    case 3:
                        return ContinueCharge();
                    case 4:
                        return FinishAssault();
                    default:
                        return false;
                }
            }

            /// <summary>
            /// Every resumed phase checks this first. If the hero's action or command changed
            /// during the wait (stun, death, another skill), the assault stops there.
            /// </summary>
            private bool IsAssaulting()
            {
                return self.mChar.actionState == "attack" && self.mChar.myCommand == "feralAssault";
            }

            /// <summary>
            /// Takes the command, snaps to the start position and facing, and plays the opening
            /// ring before a 0.9 s wind-up.
            /// </summary>
            private bool BeginAssault()
            {
                self.mChar.actionState = "attack";
                self.mChar.actionTime = UnityEngine.Time.time;
                self.mChar.myCommand = "feralAssault";
                // The cooldown is only registered in this branch. When getDoubleArt() is false and
                // the skill check passes, no timeout is added here.
                if (self.getDoubleArt() || !self.mChar.hasSkill(431))
                {
                    self.mChar.addTimeOut("feralAssault", self.mChar.agiAdjust(180F));
                }
                // Position and facing are set from the stored values, so every client starts the
                // charge from the same spot. vFlat keeps the facing level.
                self.transform.position = position;
                self.transform.LookAt((position + Math.vFlat(direction)));
                // Rewind restarts the clip even if it was already playing. Without it, a recast
                // could pick up mid-animation.
                self.animation.Rewind();
                self.PlayAnimation("feralAssault", 0);
                self.animation.wrapMode = UnityEngine.WrapMode.Once;
                self.mChar.vMovement = self.transform.forward;
                // The hero stands still through the wind-up. Speed is only given once the charge
                // starts.
                self.mChar.moveSpeed = 0;
                // This runs after the command is taken, so the lock on status 5 is lifted while
                // the assault is already marked active.
                self.mChar.removeLockStatus(5);
                // Effect prefabs are loaded once and cached on the Wolf. Later casts reuse them,
                // and a missing asset only logs an error.
                if (!self.feralAssault_effect1)
                {
                    self.feralAssault_effect1 = ((UnityEngine.GameObject)(UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/feralAssault_ring1", typeof(UnityEngine.GameObject))));
                }
                if (self.feralAssault_effect1)
                {
                    UnityEngine.Object.Instantiate(self.feralAssault_effect1, self.transform.position, self.transform.rotation);
                }
                else
                {
                    UnityEngine.Debug.LogError("Cannot find feralAssault_ring1 effect");
                }
                return Yield(2, new UnityEngine.WaitForSeconds(0.9F));
            }

            /// <summary>
            /// Gives the charge its speed, makes the hero pass through nearby targets, then runs
            /// the first hit tick at once, without a wait.
            /// </summary>
            private bool StartCharge()
            {
                if (!IsAssaulting())
                {
                    return false;
                }
                // The speed is divided by moveMod so the distance covered stays near the same when
                // movement is modified. The clamp keeps the divisor within 0.1..2, so a zero or
                // negative mod cannot divide by zero. Example: moveMod 1 gives 14, 2 gives 7, 1.5
                // gives 9.33 floored to 9, and 0 is clamped to 0.1, giving 140.
                self.mChar.moveSpeed = UnityEngine.Mathf.FloorToInt(14 / UnityEngine.Mathf.Clamp(self.mChar.moveMod, 0.1F, 2));
                if (!self.feralAssault_effect2)
                {
                    self.feralAssault_effect2 = ((UnityEngine.GameObject)(UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/feralAssault_ring2", typeof(UnityEngine.GameObject))));
                }
                if (self.feralAssault_effect2)
                {
                    self.mChar.createEffect(self.feralAssault_effect2, self.transform.position, self.transform.rotation);
                }
                else
                {
                    UnityEngine.Debug.LogError("Cannot find feralAssault_ring2 effect");
                }
                passMask = 130818;
                // Collision is switched off for everything in this wide area, so the charge runs
                // through bodies instead of stopping at the first one.
                passedTargets = Damage.FindAreaTarget(self.transform.position, 400F, 3F, passMask);
                // Every path out of the charge must undo this. ContinueCharge restores it on
                // interruption and EndCharge restores it on the normal finish. A new exit that
                // skips the restore would leave the hero passing through those objects.
                self.mChar.SetIgnoreCollision(passedTargets, true);
                // The motion blur is applied only on the machine whose local player is this hero.
                if (self.gameObject == Game.mPlayer)
                {
                    cameraEffect = ((UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect))) as CameraEffect);
                    cameraEffect.AddMotionBlur(1, 4, -4, new UnityEngine.Vector4(0.5F, 0.5F, 0, 0), "speedMask", new UnityEngine.Vector4(0, 0.3F, 0.9F, 0.2F));
                }
                // Collects every target struck during the charge, so the closing blow in EndCharge
                // can hit them again even after they are left behind.
                struckTargets = new UnityScript.Lang.Array();
                tickCount = 0;
                return ChargeStep();
            }

            /// <summary>
            /// Called after each 0.3 s wait. It counts the tick and then hits again.
            /// </summary>
            private bool ContinueCharge()
            {
                if (!IsAssaulting())
                {
                    // The charge was interrupted, so collision is restored before the coroutine
                    // ends.
                    self.mChar.SetIgnoreCollision(passedTargets, false);
                    return false;
                }
                tickCount++;
                return ChargeStep();
            }

            /// <summary>
            /// Hit tick of the charge. tickCount goes 0, 1, 2, 3, giving four ticks 0.3 s apart (about
            /// 1.2 s of charging). At 4, the run moves to EndCharge.
            /// </summary>
            private bool ChargeStep()
            {
                // This check comes before any hit, so a fifth tick never deals damage.
                if (tickCount >= 4)
                {
                    return EndCharge();
                }
                // Only the owning client finds and damages targets. Other clients see the hits
                // through the RPC and action event below.
                if (self.mChar.isMine)
                {
                    // Drops the hero's own layer bit from the mask, so the search skips objects on
                    // that layer.
                    hitMask = 130816 - (1 << self.gameObject.layer);
                    // The rectangle starts 2 units ahead and is searched toward the back, so it
                    // covers the ground the hero just passed over during this tick.
                    tickTargets = Damage.FindRecTarget((self.transform.position + 2 * self.transform.forward), -self.transform.forward, 3, 6, 8, 3, hitMask);
                    tickEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(tickTargets);
                    while (tickEnumerator.MoveNext())
                    {
                        object current = tickEnumerator.Current;
                        if (!(current is UnityEngine.GameObject))
                        {
                            current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(UnityEngine.GameObject));
                        }
                        tickTarget = (UnityEngine.GameObject)current;
                        // Tick damage is half of atk plus the talent bonus, cut to an int.
                        // Example: atk 101 and a bonus of 10 give 60.5 + 10 = 70.5, which becomes
                        // 70. A zero result from hit means no hit landed, and then no effect or
                        // event is sent.
                        if (self.mChar.hit(443, tickTarget, (int)(0.5f * self.mChar.atk + self.mChar.talAdjust(60)), 6, 0, (0.5f * self.transform.forward)) != 0)
                        {
                            // The hit effect is placed on the target's bounds at the point nearest
                            // to chest height above the hero.
                            tickHitPoint = tickTarget.collider.ClosestPointOnBounds((self.transform.position + (1.5f * UnityEngine.Vector3.up)));
                            UnityScript.Lang.UnityRuntimeServices.Update(tickEnumerator, tickTarget);
                            // The hit effect is played locally right away and also sent as an
                            // action event, so the owner does not wait for a round trip to see it.
                            self.RPC_feralStrike_hit(tickHitPoint, self.transform.forward, 0);
                            self.ActionEvent("RPC_feralStrike_hit", tickHitPoint, self.transform.forward, 0);
                        }
                    }
                    // The targets of this tick are added to the running list even if hit()
                    // rejected them. The closing blow then retries them.
                    struckTargets = Math.combineArray(struckTargets, tickTargets);
                }
                return Yield(3, new UnityEngine.WaitForSeconds(0.3F));
            }

            /// <summary>
            /// Stops the hero, restores collision, and lands the closing blow on the 6-unit area
            /// plus everything struck during the charge.
            /// </summary>
            private bool EndCharge()
            {
                // Speed goes to 0 before the final hit, so the blow lands where the charge ended.
                self.mChar.moveSpeed = 0;
                self.mChar.SetIgnoreCollision(passedTargets, false);
                if (!self.feralAssault_effect3)
                {
                    self.feralAssault_effect3 = ((UnityEngine.GameObject)(UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/feralAssault_ring3", typeof(UnityEngine.GameObject))));
                }
                if (self.feralAssault_effect3)
                {
                    UnityEngine.Object.Instantiate(self.feralAssault_effect3, self.transform.position, self.transform.rotation);
                }
                else
                {
                    UnityEngine.Debug.LogError("Cannot find feralAssault_ring3 effect");
                }
                if (self.mChar.isMine)
                {
                    // This uses hitMask, which is set only inside ChargeStep's isMine branch. Since
                    // this block also runs only when isMine, the mask is always set by the time it
                    // is used.
                    struckTargets = Math.combineArray(struckTargets, Damage.FindAreaTarget(self.transform.position, 6, 3, hitMask));
                    blowEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(struckTargets);
                    while (blowEnumerator.MoveNext())
                    {
                        object current = blowEnumerator.Current;
                        if (!(current is UnityEngine.GameObject))
                        {
                            current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(UnityEngine.GameObject));
                        }
                        blowTarget = (UnityEngine.GameObject)current;
                        // The closing blow deals full atk plus a larger talent bonus than the
                        // ticks, with no halving.
                        if (self.mChar.hit(443, blowTarget, self.mChar.atk + self.mChar.talAdjust(90), 6, 0, (0.5f * self.transform.forward)) != 0)
                        {
                            blowHitPoint = blowTarget.collider.ClosestPointOnBounds((self.transform.position + (1.5f * UnityEngine.Vector3.up)));
                            UnityScript.Lang.UnityRuntimeServices.Update(blowEnumerator, blowTarget);
                            self.RPC_feralAssault_hit(blowHitPoint, self.transform.forward, 0);
                            self.ActionEvent("RPC_feralAssault_hit", blowHitPoint, self.transform.forward, 0);
                            // The camera flash runs on every successful final hit, not once per
                            // cast. With several targets, several ramps are added.
                            blowCameraEffect = ((UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect))) as CameraEffect);
                            if (blowCameraEffect)
                            {
                                blowCameraEffect.AddColorRamp("whiteRamp", "zoomMask", 1, new UnityEngine.Vector4(0, 0, 0.1F, 0.1F));
                            }
                        }
                    }
                }
                // A short 0.3 s recovery before the command is released.
                return Yield(4, new UnityEngine.WaitForSeconds(0.3F));
            }

            /// <summary>
            /// Releases the command only if this skill still holds it, so a newer action started
            /// meanwhile is not reset to standby.
            /// </summary>
            private bool FinishAssault()
            {
                if (IsAssaulting())
                {
                    self.mChar.actionState = "standby";
                    self.mChar.actionTime = UnityEngine.Time.time;
                    self.mChar.myCommand = "none";
                    // On remote copies, the network target and previous position are set to where
                    // the charge ended. Otherwise interpolation would pull the hero back toward
                    // the stale position.
                    if (!self.mChar.isMine)
                    {
                        self.mChar.nPosition = self.transform.position;
                        self.mChar.oPosition = self.transform.position;
                        self.mChar.nDirection = self.transform.forward;
                    }
                }
                // Marks the enumerator finished, so a later MoveNext falls to the default case and
                // returns false.
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Builds a fresh enumerator per iteration with the cast position and direction. Each run of
    /// the combo has its own state.
    /// </summary>
    [System.Serializable]
    internal sealed class DualBrandGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal UnityEngine.Vector3 mPos; internal UnityEngine.Vector3 tDir; internal Wolf self_;
        public DualBrandGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Wolf self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.self_ = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new Wolf.DualBrandGenerator.DualBrandEnumerator(this.mPos, this.tDir, this.self_);
        }

        [System.Serializable]
        internal sealed class DualBrandEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int otherLayer; internal UnityScript.Lang.Array targets; internal UnityEngine.Vector3 targetPos; internal UnityEngine.Vector3 mPos; internal UnityEngine.Vector3 tDir; internal Wolf self_;
            public DualBrandEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Wolf self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.self_ = self_;
            }

            private bool IsBranding()
            {
                return this.self_.mChar.actionState == "attack" && this.self_.mChar.myCommand == "dualBrand";
            }

            /// <summary>
            /// Hits every gathered target once. Each successful hit gives the hero one skill point,
            /// so the gain grows with the number of targets.
            /// </summary>
            private void HitTargets()
            {
                System.Collections.IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.targets);
                while (enumerator.MoveNext())
                {
                    object current = enumerator.Current;
                    if (!(current is UnityEngine.GameObject))
                    {
                        current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(UnityEngine.GameObject));
                    }
                    UnityEngine.GameObject target = (UnityEngine.GameObject)current;
                    // The damage has no knockback, since the last vector passed is zero, unlike
                    // the assault's push.
                    if (this.self_.mChar.hit(434, target, (this.self_.mChar.atk + this.self_.mChar.talAdjust(24)), 0, 0, UnityEngine.Vector3.zero) != 0)
                    {
                        // The hit effect sits over the target's center at the hero's height plus
                        // 1.5, not at the target's own height.
                        this.targetPos = (Math.vFlat(target.collider.bounds.center) + new UnityEngine.Vector3(0, (this.self_.transform.position.y + 1.5f), 0));
                        UnityScript.Lang.UnityRuntimeServices.Update(enumerator, target);
                        this.self_.RPC_dualBrand_hit(this.targetPos, this.self_.transform.forward, 0);
                        this.self_.ActionEvent("RPC_dualBrand_hit", this.targetPos, this.self_.transform.forward, 0);
                        // One point per successful hit, across up to four hit phases (states 4, 6,
                        // 8, 11). Example: two targets caught in all four give 8 points.
                        this.self_.mChar.sp = ((this.self_.mChar.sp + 1));
                    }
                }
            }

            /// <summary>
            /// Timeline: wind-up 0.2 s, slash effects and hits alternate every 0.1 to 0.2 s, and
            /// moveSpeed steps 4, 5, 9, 2, 1, 0 to lunge forward and settle. Each resume checks
            /// IsBranding and stops if the command was lost.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 0:
                        this.self_.mChar.actionState = "attack";
                        this.self_.mChar.myCommand = "dualBrand";
                        this.self_.mChar.actionTime = UnityEngine.Time.time;
                        if (this.self_.getDoubleArt() || !this.self_.mChar.hasSkill(431))
                        {
                            this.self_.mChar.addTimeOut("dualBrand", this.self_.mChar.agiAdjust(120));
                        }
                        this.self_.transform.position = this.mPos;
                        this.self_.transform.LookAt((this.mPos + Math.vFlat(this.tDir)));
                        this.self_.PlayAnimation("dualBrand", 0);
                        this.self_.animation.wrapMode = UnityEngine.WrapMode.Once;
                        this.self_.mChar.vMovement = this.self_.transform.forward;
                        this.self_.mChar.moveSpeed = 0;
                        // Voices are on by default. A stored pvoice of 0 mutes them.
                        if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            // The voice plays for the owner, or when mGameType is above 4 and
                            // mTeam matches the hero's mOriginalLayer minus 7.
                            if (this.self_.mChar.isMine || Game.mGameType > 4 && Game.mTeam == (this.self_.mChar.mOriginalLayer - 7))
                            {
                                // Range with ints excludes the upper bound, so this picks 0 or 1,
                                // an even choice between the two lines.
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    if (!this.self_.dualBrand_voice1)
                                    {
                                        this.self_.dualBrand_voice1 = ((UnityEngine.AudioClip)(UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/dualBrand1", typeof(UnityEngine.AudioClip))));
                                    }
                                    if (this.self_.dualBrand_voice1)
                                    {
                                        // Other players' voices play at 0.75 volume, the owner's
                                        // at full.
                                        this.self_.audio.PlayOneShot(this.self_.dualBrand_voice1, (!this.self_.mChar.isMine ? 0.75f : 1));
                                    }
                                    else
                                    {
                                        UnityEngine.Debug.LogError("Cannot find dualBrand1 voice");
                                    }
                                }
                                else
                                {
                                    if (!this.self_.dualBrand_voice2)
                                    {
                                        this.self_.dualBrand_voice2 = ((UnityEngine.AudioClip)(UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/dualBrand2", typeof(UnityEngine.AudioClip))));
                                    }
                                    if (this.self_.dualBrand_voice2)
                                    {
                                        this.self_.audio.PlayOneShot(this.self_.dualBrand_voice2, (!this.self_.mChar.isMine ? 0.75f : 1));
                                    }
                                    else
                                    {
                                        UnityEngine.Debug.LogError("Cannot find dualBrand2 voice");
                                    }
                                }
                            }
                        }
                        if (!this.self_.dualBrand_effect)
                        {
                            this.self_.dualBrand_effect = ((UnityEngine.GameObject)(UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/dualBrand_ring", typeof(UnityEngine.GameObject))));
                        }
                        if (this.self_.dualBrand_effect)
                        {
                            this.self_.mChar.createEffect(this.self_.dualBrand_effect, this.self_.transform.position, this.self_.transform.rotation);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("Cannot find dualBrand_ring effect");
                        }
                        return Yield(2, new UnityEngine.WaitForSeconds(0.2F));
                    case 2:
                        if (!IsBranding())
                        {
                            return false;
                        }
                        this.self_.mChar.moveSpeed = 4;
                        return Yield(3, new UnityEngine.WaitForSeconds(0.1F));
                    case 3:
                        if (!IsBranding())
                        {
                            return false;
                        }
                        if (!this.self_.dualBrand_effect1)
                        {
                            this.self_.dualBrand_effect1 = ((UnityEngine.GameObject)(UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/dualBrand_slash1", typeof(UnityEngine.GameObject))));
                        }
                        if (this.self_.dualBrand_effect1)
                        {
                            this.self_.mChar.createEffect(this.self_.dualBrand_effect1, this.self_.transform.position, this.self_.transform.rotation);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("Cannot find dualBrand_slash1 effect");
                        }
                        return Yield(4, new UnityEngine.WaitForSeconds(0.2F));
                    case 4:
                        if (!IsBranding())
                        {
                            return false;
                        }
                        // The mask is computed once here and reused by later hit phases. Those
                        // phases run only after this state, so it is always set before use.
                        this.otherLayer = 130816 - (1 << this.self_.gameObject.layer);
                        // The targets are cleared so a non-owner never holds a stale list. Only
                        // the owner fills it.
                        this.targets = null;
                        this.targetPos = UnityEngine.Vector3.zero;
                        if (this.self_.mChar.isMine)
                        {
                            // The area is centered half a unit ahead of the hero, which favours
                            // targets in front.
                            this.targets = Damage.FindAreaTarget((this.self_.transform.position + (0.5f * this.self_.transform.forward)), 5, 3, this.otherLayer);
                            HitTargets();
                        }
                        return Yield(5, new UnityEngine.WaitForSeconds(0.1F));
                    case 5:
                        if (!IsBranding())
                        {
                            return false;
                        }
                        if (!this.self_.dualBrand_effect2)
                        {
                            this.self_.dualBrand_effect2 = ((UnityEngine.GameObject)(UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/dualBrand_slash2", typeof(UnityEngine.GameObject))));
                        }
                        if (this.self_.dualBrand_effect2)
                        {
                            this.self_.mChar.createEffect(this.self_.dualBrand_effect2, this.self_.transform.position, this.self_.transform.rotation);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("Cannot find dualBrand_slash2 effect");
                        }
                        return Yield(6, new UnityEngine.WaitForSeconds(0.2F));
                    case 6:
                        if (!IsBranding())
                        {
                            return false;
                        }
                        this.self_.mChar.moveSpeed = 5;
                        if (this.self_.mChar.isMine)
                        {
                            this.targets = Damage.FindAreaTarget((this.self_.transform.position + (0.5f * this.self_.transform.forward)), 5, 3, this.otherLayer);
                            HitTargets();
                        }
                        return Yield(7, new UnityEngine.WaitForSeconds(0.1F));
                    case 7:
                        if (!IsBranding())
                        {
                            return false;
                        }
                        this.self_.mChar.moveSpeed = 9;
                        if (!this.self_.dualBrand_effect3)
                        {
                            this.self_.dualBrand_effect3 = ((UnityEngine.GameObject)(UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/dualBrand_slash3", typeof(UnityEngine.GameObject))));
                        }
                        if (this.self_.dualBrand_effect3)
                        {
                            this.self_.mChar.createEffect(this.self_.dualBrand_effect3, this.self_.transform.position, this.self_.transform.rotation);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("Cannot find dualBrand_slash3 effect");
                        }
                        return Yield(8, new UnityEngine.WaitForSeconds(0.1F));
                    case 8:
                        if (!IsBranding())
                        {
                            return false;
                        }
                        if (this.self_.mChar.isMine)
                        {
                            // Later slashes switch to a forward rectangle, since by now the hero
                            // has lunged ahead.
                            this.targets = Damage.FindRecTarget(this.self_.transform.position, this.self_.transform.forward, 2, 2, 5, 4, this.otherLayer);
                            HitTargets();
                        }
                        return Yield(9, new UnityEngine.WaitForSeconds(0.1F));
                    case 9:
                        if (!IsBranding())
                        {
                            return false;
                        }
                        this.self_.mChar.moveSpeed = 2;
                        if (!this.self_.dualBrand_effect4)
                        {
                            this.self_.dualBrand_effect4 = ((UnityEngine.GameObject)(UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/dualBrand_slash4", typeof(UnityEngine.GameObject))));
                        }
                        if (this.self_.dualBrand_effect4)
                        {
                            this.self_.mChar.createEffect(this.self_.dualBrand_effect4, this.self_.transform.position, this.self_.transform.rotation);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("Cannot find dualBrand_slash4 effect");
                        }
                        return Yield(10, new UnityEngine.WaitForSeconds(0.1F));
                    case 10:
                        if (!IsBranding())
                        {
                            return false;
                        }
                        this.self_.mChar.moveSpeed = 1;
                        return Yield(11, new UnityEngine.WaitForSeconds(0.1F));
                    case 11:
                        if (!IsBranding())
                        {
                            return false;
                        }
                        if (this.self_.mChar.isMine)
                        {
                            this.targets = Damage.FindRecTarget(this.self_.transform.position, this.self_.transform.forward, 2, 2, 5, 4, this.otherLayer);
                            HitTargets();
                        }
                        return Yield(12, new UnityEngine.WaitForSeconds(0.1F));
                    case 12:
                        if (!IsBranding())
                        {
                            return false;
                        }
                        // The hero stops 0.2 s before release, so the end of the combo is
                        // stationary.
                        this.self_.mChar.moveSpeed = 0;
                        return Yield(13, new UnityEngine.WaitForSeconds(0.2F));
                    case 13:
                        // State is released only if the command is still dualBrand. An
                        // interrupting action keeps its own state.
                        if (IsBranding())
                        {
                            this.self_.mChar.moveSpeed = 0;
                            this.self_.mChar.actionState = "standby";
                            this.self_.mChar.actionTime = UnityEngine.Time.time;
                            this.self_.mChar.myCommand = "none";
                            if (!this.self_.mChar.isMine)
                            {
                                this.self_.mChar.nPosition = this.self_.transform.position;
                                this.self_.mChar.oPosition = this.self_.transform.position;
                                this.self_.mChar.nDirection = this.self_.transform.forward;
                            }
                        }
                        YieldDefault(1);
                        return false;
                    default:
                        return false;
                }
            }
        }
    }

    /// <summary>
    /// Builds a fresh enumerator for each cast, carrying the cast position and direction.
    /// </summary>
    [System.Serializable]
    internal sealed class TwinResonanceGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal UnityEngine.Vector3 mPos; internal UnityEngine.Vector3 tDir; internal Wolf self_;
        public TwinResonanceGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Wolf self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.self_ = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new Wolf.TwinResonanceGenerator.TwinResonanceEnumerator(this.mPos, this.tDir, this.self_);
        }

        [System.Serializable]
        internal sealed class TwinResonanceEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal CameraEffect cameraEffect; internal UnityEngine.Vector3 mPos; internal UnityEngine.Vector3 tDir; internal Wolf self_;
            public TwinResonanceEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Wolf self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.self_ = self_;
            }

            private bool IsResonating()
            {
                return this.self_.mChar.actionState == "attack" && this.self_.mChar.myCommand == "twinResonance";
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 0:
                        this.self_.mChar.actionState = "attack";
                        this.self_.mChar.actionTime = UnityEngine.Time.time;
                        this.self_.mChar.myCommand = "twinResonance";
                        // Unlike the other two skills, the cooldown here depends only on
                        // getDoubleArt, with no skill check.
                        if (this.self_.getDoubleArt())
                        {
                            this.self_.mChar.addTimeOut("twinResonance", this.self_.mChar.agiAdjust(240));
                        }
                        this.self_.transform.position = this.mPos;
                        this.self_.transform.LookAt((this.mPos + Math.vFlat(this.tDir)));
                        this.self_.animation.Rewind();
                        // This blends in over 0.1 s, where the other skills cut in at 0.
                        this.self_.PlayAnimation("twinResonance", 0.1F);
                        this.self_.animation.wrapMode = UnityEngine.WrapMode.Once;
                        this.self_.mChar.vMovement = this.self_.transform.forward;
                        this.self_.mChar.moveSpeed = 0;
                        if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            if (this.self_.mChar.isMine || Game.mGameType > 4 && Game.mTeam == (this.self_.mChar.mOriginalLayer - 7))
                            {
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    if (!this.self_.twinResonance_voice1)
                                    {
                                        this.self_.twinResonance_voice1 = ((UnityEngine.AudioClip)(UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/twinResonance1", typeof(UnityEngine.AudioClip))));
                                    }
                                    if (this.self_.twinResonance_voice1)
                                    {
                                        this.self_.audio.PlayOneShot(this.self_.twinResonance_voice1, (!this.self_.mChar.isMine ? 0.75f : 1));
                                    }
                                    else
                                    {
                                        UnityEngine.Debug.LogError("Cannot find twinResonance1 voice");
                                    }
                                }
                                else
                                {
                                    if (!this.self_.twinResonance_voice2)
                                    {
                                        this.self_.twinResonance_voice2 = ((UnityEngine.AudioClip)(UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/twinResonance2", typeof(UnityEngine.AudioClip))));
                                    }
                                    if (this.self_.twinResonance_voice2)
                                    {
                                        this.self_.audio.PlayOneShot(this.self_.twinResonance_voice2, (!this.self_.mChar.isMine ? 0.75f : 1));
                                    }
                                    else
                                    {
                                        UnityEngine.Debug.LogError("Cannot find twinResonance2 voice");
                                    }
                                }
                            }
                        }
                        if (!this.self_.twinResonance_effect)
                        {
                            this.self_.twinResonance_effect = ((UnityEngine.GameObject)(UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/twinResonance_ring", typeof(UnityEngine.GameObject))));
                        }
                        if (this.self_.twinResonance_effect)
                        {
                            UnityEngine.Object.Instantiate(this.self_.twinResonance_effect, this.self_.transform.position, this.self_.transform.rotation);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("Cannot find twinResonance_ring effect");
                        }
                        // A 2 s charge-up. If the command is lost during it, nothing is fired.
                        return Yield(2, new UnityEngine.WaitForSeconds(2));
                    case 2:
                        if (!IsResonating())
                        {
                            return false;
                        }
                        // Only the owner starts the follow-up strike. Other clients get it through
                        // the action event.
                        if (this.self_.mChar.isMine)
                        {
                            // The follow-up runs as its own coroutine. It keeps going after this
                            // skill releases the command 0.8 s later.
                            this.self_.StartCoroutine_Auto(this.self_.RPC_twinResonance_fire(this.self_.transform.position, this.self_.transform.forward, 0));
                            this.self_.ActionEvent("RPC_twinResonance_fire", this.self_.transform.position, this.self_.transform.forward, 0);
                            // There is no null check on the camera component here, unlike the
                            // assault's final blow.
                            this.cameraEffect = ((UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect))) as CameraEffect);
                            this.cameraEffect.AddMotionBlur(9, 6, 6, new UnityEngine.Vector4(0.5F, 0.5F, 0, 0), "speedMask", new UnityEngine.Vector4(0, 0.1F, 0, 0.2F));
                        }
                        return Yield(3, new UnityEngine.WaitForSeconds(0.8F));
                    case 3:
                        // Same release rule as the other skills: the state is reset only if this
                        // skill still holds the command.
                        if (IsResonating())
                        {
                            this.self_.mChar.actionState = "standby";
                            this.self_.mChar.actionTime = UnityEngine.Time.time;
                            this.self_.mChar.myCommand = "none";
                            if (!this.self_.mChar.isMine)
                            {
                                this.self_.mChar.nPosition = this.self_.transform.position;
                                this.self_.mChar.oPosition = this.self_.transform.position;
                                this.self_.mChar.nDirection = this.self_.transform.forward;
                            }
                        }
                        YieldDefault(1);
                        return false;
                    default:
                        return false;
                }
            }
        }
    }

#if WOLF_REPEAT // generator half of RPC_twinResonance_fire; its body is built from twinResonance in Wolf.ObsidianFangAndAssassinate.cs
    [System.Serializable]
    internal sealed partial class TwinResonanceFireRoutine : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        /// <summary>
        /// Holds the fire position and direction. Each enumeration starts a new ciz with them.
        /// </summary>
        internal UnityEngine.Vector3 firePos; internal UnityEngine.Vector3 fireDir; internal Wolf self_;
        public TwinResonanceFireRoutine(UnityEngine.Vector3 firePos, UnityEngine.Vector3 fireDir, Wolf self_)
        {
            this.firePos = firePos;
            this.fireDir = fireDir;
            this.self_ = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new Wolf.TwinResonanceFireRoutine.ciz(this.firePos, this.fireDir, this.self_);
        }
    }
#endif
}
