public partial class CharacterControl : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Coroutine that applies one incoming hit. The hit passes through the receive flags and
    /// per-type overrides, then through every active status in list order. The result is added to
    /// myDamage, myKo and myForce, shown as a number, counted toward combos and used for per-type
    /// reactions, and the hate is spread. It yields only in the Panda branch, so it must be started
    /// with StartCoroutine for that one-second delay, and every later step then runs a second late.
    /// </summary>
    public virtual System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> addDamage(
        int dType,
        int dmg,
        int ko,
        int hate,
        UnityEngine.Vector3 force,
        int id
    )
    {
        // With recieveDamage off the hit is dropped before anything is recorded, including hate.
        if (!recieveDamage)
        {
            yield break;
        }

        // Clearing only the force still lets the damage, ko and hate through.
        if (!recieveForce)
        {
            force = UnityEngine.Vector3.zero;
        }

        // For these two types any damage other than -1 becomes -1. That value fails both the dmg >
        // 0 and the dmg >= 0 checks below, so no status reacts, nothing is added to myDamage and
        // no number shows, while ko, force and hate are still applied.
        if (Type == "SmashBall" && dmg != -1)
        {
            dmg = -1;
        }

        if (Type == "IronBall" && dmg != -1)
        {
            dmg = -1;
        }

        // In game code 918 a player takes no damage from any id but its own actor number. The hit
        // still counts as 0, so a 0 is shown and ko and force still apply.
        if (Game.mGameCode == 918 && isPlayer && id != ActorNr)
        {
            dmg = 0;
        }

        // dType values -81 to -87 only give feedback: each shows its label at the character and
        // ends the coroutine with no damage, ko, force or hate applied.
        if (dType == -81)
        {
            Damage.displayMiss(mChar.transform.position);
            yield break;
        }

        if (dType == -82)
        {
            Damage.displayEvade(mChar.transform.position);
            yield break;
        }

        if (dType == -83)
        {
            Damage.displayResist(mChar.transform.position);
            yield break;
        }

        if (dType == -84)
        {
            Damage.displayImmune(mChar.transform.position);
            yield break;
        }

        if (dType == -85)
        {
            Damage.displayDeflect(mChar.transform.position);
            yield break;
        }

        if (dType == -86)
        {
            Damage.displayReflect(mChar.transform.position);
            yield break;
        }

        if (dType == -87)
        {
            Damage.displayConfuse(mChar.transform.position);
            yield break;
        }

        // With id 0 no lookup is done, so the attacker stays null; a missing or destroyed
        // GameObject also tests false below, leaving attackerControl null.
        UnityEngine.GameObject attacker = null;
        CharacterControl attackerControl = null;
        if (id != 0)
        {
            attacker = (UnityEngine.GameObject) PhotonClient.ActorNrList[id];
        }

        if (attacker)
        {
            attackerControl = (CharacterControl) attacker.GetComponent(typeof(CharacterControl));
        }

        // Statuses change only positive damage and run in list order, each seeing what earlier
        // ones left. For 300 damage, sanctuary then repel level 1 gives 150 and then 100, while
        // repel then sanctuary gives 250 and then 125.
        if (dmg > 0)
        {
            foreach (statusClass status in mStatusList)
            {
                string statusType = status.sType;
                if (statusType == "shield")
                {
                    // Only the owning client with skill 411 reflects. The reflected amount is
                    // capped at the incoming hit: with sLv 2 and Lv 20 it is floor(10 + 20 + 5) =
                    // 35, so a 30 hit reflects 30.
                    if (isMine && hasSkill(411))
                    {
                        int reflectDamage = UnityEngine.Mathf.Min(dmg, UnityEngine.Mathf.FloorToInt(10 + 10 * status.sLv + 0.25f * Lv));
                        if (reflectDamage > 0 && attackerControl && attackerControl.recieveTarget && attackerControl.recieveEffectDamage)
                        {
                            attackerControl.RPC_AddEffectDamage(411, reflectDamage, 0, 0, UnityEngine.Vector3.zero, ActorNr);
                        }

                        // The effect spawns one unit up and 0.7 forward in the character's local
                        // space.
                        UnityEngine.Object.Instantiate(
                            UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/shieldReflect"),
                            mTransform.position + mTransform.TransformDirection(0f, 1f, 0.7f),
                            mTransform.rotation
                        );
                    }
                    else
                    {
                        UnityEngine.Object.Instantiate(
                            UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/shield"),
                            mTransform.position + mTransform.TransformDirection(0f, 1f, 0.7f),
                            mTransform.rotation
                        );
                    }

                    // The shield removes a flat 10 + 10*sLv, plus 0.25*Lv with skill 411 on any
                    // client that has the skill. For dmg 100, sLv 2 and Lv 20 this gives 100 - 30
                    // = 70 and then 70 - 5 = 65.
                    dmg = UnityEngine.Mathf.Max(0, dmg - 10 - 10 * status.sLv);
                    if (hasSkill(411))
                    {
                        dmg = (int) UnityEngine.Mathf.Max(0f, dmg - 0.25f * Lv);
                    }

                    // A shield hit never pushes the character.
                    force = UnityEngine.Vector3.zero;
                    if (isMine && sp < msp && (actionState == "standby" || actionState == "run"))
                    {
                        actionTime = UnityEngine.Time.time;
                    }
                }
                else if (statusType == "bubbleShield")
                {
                    // The bubble shield takes half of each hit from its pool. A pool of 100 hit
                    // for 60 drops to 70 and lets 30 through. A pool of 20 hit for 60 lets 40
                    // through and is removed by the owner.
                    if (status.sValue > 0.5f * dmg)
                    {
                        status.sValue = status.sValue - 0.5f * dmg;
                        dmg = (int) (dmg - 0.5f * dmg);
                    }
                    else
                    {
                        // The int cast truncates the float result toward zero.
                        dmg = (int) (dmg - status.sValue);
                        if (isMine)
                        {
                            RPC_RemoveStatus("bubbleShield");
                        }
                    }
                }
                else if (statusType == "tent")
                {
                    // tent replaces the hit with mhp whatever came in; statuses later in the list
                    // can still change that value.
                    dmg = mhp;
                }
                else if (statusType == "petrify")
                {
                    // petrify keeps the damage but cancels the knockback.
                    ko = 0;
                }
                else if (statusType == "ignite")
                {
                    // The ignite pool drains by each hit. When it reaches zero on the owning
                    // client, the status is removed and its sID owner, if alive and a Monkey,
                    // fires worldIgnition at this character's collider center at the status level;
                    // level 2 sends the event "RPC_worldIgnition_hit2".
                    status.sValue = status.sValue - dmg;
                    if (status.sValue <= 0f && isMine)
                    {
                        RPC_RemoveStatus("ignite");
                        UnityEngine.GameObject igniteOwner = (UnityEngine.GameObject) PhotonClient.ActorNrList[status.sID];
                        if (igniteOwner)
                        {
                            CharacterControl igniteOwnerControl = (CharacterControl) igniteOwner.GetComponent(typeof(CharacterControl));
                            if (igniteOwnerControl.hp > 0)
                            {
                                Monkey igniteMonkey = (Monkey) igniteOwner.GetComponent(typeof(Monkey));
                                if (igniteMonkey)
                                {
                                    igniteMonkey.StartCoroutine(igniteMonkey.RPC_worldIgnition_hit(gameObject.collider.bounds.center, mTransform.forward, ActorNr, status.sLv));
                                    // The local coroutine runs first and the event goes out only
                                    // when PhotonClient is initialized, so offline play still
                                    // shows the effect.
                                    if (PhotonClient.IsInitialized())
                                    {
                                        igniteMonkey.ActionEvent("RPC_worldIgnition_hit" + status.sLv, gameObject.collider.bounds.center, mTransform.forward, ActorNr);
                                    }
                                }
                            }
                        }
                        else
                        {
                            UnityEngine.Debug.Log("No Ignite Owner Found");
                        }
                    }
                }
                else if (statusType == "iceShield")
                {
                    // An ice shield whose pool exceeds the hit absorbs all of it and cancels ko.
                    // Otherwise only the rest passes with ko unchanged: a pool of 50 hit for 80
                    // lets 30 through.
                    if (status.sValue > dmg)
                    {
                        status.sValue = status.sValue - dmg;
                        dmg = 0;
                        ko = 0;
                        // Random.Range with int bounds gives 0 to 99, so this succeeds when the
                        // roll is below lckAdjust(12).
                        if (isMine && Type == "Penguin" && hasSkill(423) && UnityEngine.Random.Range(0, 100) < lckAdjust(12))
                        {
                            Penguin penguin = (Penguin) GetComponent(typeof(Penguin));
                            if (penguin)
                            {
                                penguin.StartCoroutine(penguin.RPC_frostSpike_fire(mTransform.position, mTransform.forward, 0));
                                if (PhotonClient.IsInitialized())
                                {
                                    penguin.ActionEvent("RPC_frostSpike_fire", mTransform.position, mTransform.forward, 0);
                                }
                            }
                        }
                    }
                    else
                    {
                        dmg = (int) (dmg - status.sValue);
                        if (isMine)
                        {
                            RPC_RemoveStatus("iceShield");
                        }
                    }
                }
                else if (statusType == "snowMan")
                {
                    // snowMan absorbs every hit in full either way; the pool only decides whether
                    // the status stays or the owner removes it.
                    if (status.sValue > dmg)
                    {
                        status.sValue = status.sValue - dmg;
                        dmg = 0;
                        ko = 0;
                    }
                    else
                    {
                        dmg = 0;
                        ko = 0;
                        if (isMine)
                        {
                            RPC_RemoveStatus("snowMan");
                        }
                    }
                }
                else if (statusType == "snowBall")
                {
                    // snowBall also absorbs every hit. When the pool runs out, the owner removes
                    // it and takes 150*sLv effect damage and 15*sLv ko credited to sID, so level 2
                    // gives 300 and 30.
                    if (status.sValue > dmg)
                    {
                        status.sValue = status.sValue - dmg;
                        dmg = 0;
                        ko = 0;
                    }
                    else
                    {
                        dmg = 0;
                        ko = 0;
                        if (isMine)
                        {
                            RPC_RemoveStatus("snowBall");
                            RPC_AddEffectDamage(1, 150 * status.sLv, 15 * status.sLv, 0, UnityEngine.Vector3.zero, status.sID);
                        }
                    }
                }
                else if (statusType == "cosmicRift")
                {
                    // cosmicRift also sets isSpecialForm on every hit it absorbs.
                    isSpecialForm = true;
                    dmg = 0;
                    ko = 0;
                }
                else if (statusType == "cosmicFriday")
                {
                    dmg = 0;
                    ko = 0;
                }
                else if (statusType == "noKo")
                {
                    ko = 0;
                }
                else if (statusType == "repel")
                {
                    // Repel removes a flat 50 per level, floored at 0.
                    dmg = UnityEngine.Mathf.Max(0, dmg - status.sLv * 50);
                }
                else if (statusType == "reverse")
                {
                    // Reverse heals the owner by half of sLv times the hit, credited to sID: level
                    // 2 turns a 100 hit into a 100 heal. The loop does not stop, so later statuses
                    // see -1; repel, for example, would make it max(0, -51) = 0.
                    if (isMine)
                    {
                        RPC_AddHeal(352 + status.sLv, (int) (0.5f * status.sLv * dmg), 0, 0, 0, 0, status.sID);
                    }

                    dmg = -1;
                }
                else if (statusType == "sanctuary")
                {
                    // FloorToInt rounds odd values down: 75 becomes 37.
                    dmg = UnityEngine.Mathf.FloorToInt(0.5f * dmg);
                }
                else if (statusType == "nemesisLarva")
                {
                    // Each hit shortens the larva's remaining time by ceil(0.3*dmg) seconds
                    // instead of doing damage. With 40 s left, a 50 hit cuts 15 s, leaving 25.
                    // When the cut would use up the time, the owner removes the status.
                    if (status.sTime - UnityEngine.Time.time > UnityEngine.Mathf.CeilToInt(0.3f * dmg))
                    {
                        status.sTime = status.sTime - UnityEngine.Mathf.CeilToInt(0.3f * dmg);
                        dmg = 0;
                        ko = 0;
                    }
                    else
                    {
                        dmg = 0;
                        ko = 0;
                        if (isMine)
                        {
                            RPC_RemoveStatus("nemesisLarva");
                        }
                    }
                }
                else if (statusType == "seaAegis")
                {
                    // The sea aegis subtracts twice its value, floored at 0.
                    dmg = (int) UnityEngine.Mathf.Max(dmg - 2f * status.sValue, 0f);
                }
            }
        }

        // These flat reductions run even for dmg -1, because max(0, -31) is 0, so a -1 becomes a 0
        // that is displayed.
        if (Type == "GiantSandBug")
        {
            dmg = UnityEngine.Mathf.Max(0, dmg - 30);
        }

        if (Type == "CaptainCrab")
        {
            dmg = UnityEngine.Mathf.Max(0, dmg - 100);
        }

        // Only positive damage and ko are added. Force is always added, and it is zero when a
        // shield or recieveForce cleared it.
        if (dmg > 0)
        {
            myDamage = myDamage + dmg;
        }

        if (ko > 0)
        {
            myKo = myKo + ko;
        }

        myForce = myForce + force;

        // Everything in this block also runs for 0, so a fully absorbed hit still shows a 0,
        // counts toward combos and can wake a sleeper.
        if (dmg >= 0)
        {
            mLastDamage = dmg;
            // Once hp is 0 or below, the id of the last hit taken while alive stays recorded.
            if (hp > 0)
            {
                mLastDamageID = id;
            }

            // The number appears half the controller height above its bounds center.
            UnityEngine.Vector3 damagePos = mChar.bounds.center + 0.5f * mChar.height * UnityEngine.Vector3.up;
            // When there is a local player, characters on its layer show ally-style numbers under
            // their own actor number; all others show the attacker's id.
            if (Game.mPlayer)
            {
                if (gameObject.layer == Game.mPlayer.layer)
                {
                    Damage.displayAllyDamage(damagePos, dmg, ActorNr);
                }
                else
                {
                    Damage.displayDamage(damagePos, dmg, id);
                }
            }
            else
            {
                Damage.displayDamage(damagePos, dmg, id);
            }

            // Combos count only hits from a locally owned attacker and are stored on the target.
            // Hits under 2 s apart chain: hits at 0, 1.5 and 3.0 s count 1, 2 and 3 and send the
            // summed damage on the third. A hit at 5.1 s starts again at 1.
            if (attacker && attackerControl.isMine)
            {
                if (UnityEngine.Time.time > mComboTime + 2f)
                {
                    mComboCount = 1;
                    mComboDamage = dmg;
                    mComboTime = UnityEngine.Time.time;
                }
                else
                {
                    mComboCount = mComboCount + 1;
                    mComboDamage = mComboDamage + dmg;
                    mComboTime = UnityEngine.Time.time;
                    if (mComboCount >= 3)
                    {
                        UnityEngine.Camera.main.SendMessage(
                            "newGameCombo",
                            new UnityScript.Lang.Array(mComboCount, mComboDamage),
                            UnityEngine.SendMessageOptions.DontRequireReceiver
                        );
                    }
                }
            }

            // The Wolf counter needs a hit above 7% of mhp (over 70 when mhp is 1000) and none of
            // the four disabling statuses. The chance is lckAdjust(30), or lckAdjust(50) with
            // skill 334. It also needs an idle or running state, a cleared "counter" timeout, and
            // an attacker on another layer within 3 units, since sqrMagnitude must be below 9.
            if (isMine && Type == "Wolf" && hasSkill(333) && dmg > UnityEngine.Mathf.FloorToInt(mhp * 0.07f)
                && getStatus("sleep") == null && getStatus("snowMan") == null
                && getStatus("petrify") == null && getStatus("paralysis") == null)
            {
                int counterLv = 1;
                if (hasSkill(334))
                {
                    counterLv = 2;
                }

                if (UnityEngine.Random.Range(0, 100) < lckAdjust(counterLv * 20 + 10))
                {
                    if (actionState == "standby" || actionState == "run")
                    {
                        if (isTimeOut("counter") == 0f)
                        {
                            UnityEngine.GameObject counterTarget = (UnityEngine.GameObject) PhotonClient.ActorNrList[id];
                            if ((UnityEngine.Object) counterTarget != (UnityEngine.Object) null)
                            {
                                UnityEngine.Vector3 counterDir = counterTarget.transform.position - gameObject.transform.position;
                                if (counterTarget.layer != gameObject.layer && counterDir.sqrMagnitude < 9f)
                                {
                                    Wolf wolf = (Wolf) GetComponent(typeof(Wolf));
                                    if (wolf)
                                    {
                                        // The hit size is stored on the Wolf before the coroutine
                                        // starts so the counter can read it.
                                        wolf.mCounterDmg = dmg;
                                        wolf.StartCoroutine(wolf.RPC_counter2(mTransform.position, counterDir, 0, counterLv));
                                        if (PhotonClient.IsInitialized())
                                        {
                                            wolf.ActionEvent("RPC_counter2" + counterLv, mTransform.position, counterDir, 0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Mystic Sage fires only when the Panda is alive with full sp and takes over 100
            // damage. Its cooldown is 12 s at level 1 and 6 s at level 2. One second later it
            // heals ceil(0.5*dmg), credited to itself.
            if (isMine && Type == "Panda" && hasSkill(371) && isTimeOut("mysticSage") == 0f
                && getStatus("sleep") == null && getStatus("snowMan") == null
                && getStatus("petrify") == null && getStatus("paralysis") == null)
            {
                int sageLv = 1;
                if (hasSkill(372))
                {
                    sageLv = 2;
                }

                if (hp > 0 && sp >= msp && dmg > 100)
                {
                    UnityEngine.Camera.main.SendMessage("newGameMessage", "Mystic Sage!");
                    addTimeOut("mysticSage", 18 - 6 * sageLv);
                    Panda panda = (Panda) GetComponent(typeof(Panda));
                    if (panda)
                    {
                        panda.RPC_mysticSage_hit(mTransform.position, mTransform.forward, 0);
                        if (PhotonClient.IsInitialized())
                        {
                            panda.ActionEvent("RPC_mysticSage_hit", mTransform.position, mTransform.forward, 0);
                        }

                        yield return new UnityEngine.WaitForSeconds(1f);
                        RPC_AddHeal(370 + sageLv, UnityEngine.Mathf.CeilToInt(0.5f * dmg), 0, 0, 0, 0, ActorNr);
                    }
                }
            }

            // A Monkey, or the Monkey summoner of any listed Gadina or Buiten summon, runs
            // EarthRune on every hit of 0 or more.
            if (isMine && Type == "Monkey")
            {
                Monkey runeMonkey = (Monkey) GetComponent(typeof(Monkey));
                if (runeMonkey)
                {
                    runeMonkey.EarthRune();
                }
            }

            if (isMine && isSummon && (UnityEngine.Object) mSummoner != (UnityEngine.Object) null)
            {
                if (Type == "Gadina1" || Type == "Gadina2" || Type == "Gadina3" || Type == "Gadina4"
                    || Type == "Buiten1" || Type == "Buiten2" || Type == "Buiten3" || Type == "Buiten4")
                {
                    Monkey summonerMonkey = (Monkey) mSummoner.GetComponent(typeof(Monkey));
                    if (summonerMonkey)
                    {
                        summonerMonkey.EarthRune();
                    }
                }
            }

            if (isMine && Type == "Sheep")
            {
                // The level is the highest of skills 361 to 364 owned, because later checks
                // overwrite earlier ones.
                int sheepLv = 0;
                if (hasSkill(361))
                {
                    sheepLv = 1;
                }

                if (hasSkill(362))
                {
                    sheepLv = 2;
                }

                if (hasSkill(363))
                {
                    sheepLv = 3;
                }

                if (hasSkill(364))
                {
                    sheepLv = 4;
                }

                // The check uses 5% but the return uses 6%. At level 1 a 20 hit passes since
                // floor(1.0) = 1, returning floor(1.2) = 1, while a 19 hit gives floor(0.95) = 0
                // and returns nothing.
                if (UnityEngine.Mathf.FloorToInt(0.05f * sheepLv * dmg) > 0 && id != 0)
                {
                    UnityEngine.GameObject sheepTarget = (UnityEngine.GameObject) PhotonClient.ActorNrList[id];
                    if (sheepTarget)
                    {
                        CharacterControl sheepTargetControl = (CharacterControl) sheepTarget.GetComponent(typeof(CharacterControl));
                        if (sheepTargetControl)
                        {
                            sheepTargetControl.RPC_AddEffectDamage(360 + sheepLv, UnityEngine.Mathf.FloorToInt(0.06f * sheepLv * dmg), 0, 0, UnityEngine.Vector3.zero, ActorNr);
                        }
                    }
                }
            }

            // Sleep breaks when the hit is at least 6*(level-1): any hit, even 0, at level 1, and
            // 12 or more at level 3. Every client removes it locally, while only the owner adds
            // "awake" at the same level.
            if (hasStatus("sleep"))
            {
                int sleepLv = getStatusLv("sleep");
                if (dmg >= 6 * (sleepLv - 1))
                {
                    removeStatus("sleep");
                    if (isMine)
                    {
                        RPC_AddStatus("awake", sleepLv, 6, 0, ActorNr);
                    }
                }
            }
        }

        // Self-hits and non-positive hate are skipped. The attacker gets the full hate, and each
        // other character returned by findFriends within 24 units on this layer gets ceil(20%):
        // hate 7 gives 2 each.
        if (id != ActorNr && hate > 0)
        {
            addHate(id, hate);
            UnityScript.Lang.Array friends = Hate.findFriends(mTransform.position, 24f, gameObject.layer);
            foreach (UnityEngine.GameObject friend in friends)
            {
                if ((UnityEngine.Object) friend != (UnityEngine.Object) gameObject)
                {
                    CharacterControl friendControl = (CharacterControl) friend.GetComponent(typeof(CharacterControl));
                    if ((UnityEngine.Object) friendControl != (UnityEngine.Object) null)
                    {
                        friendControl.addHate(id, UnityEngine.Mathf.CeilToInt(0.2f * hate));
                    }
                }
            }
        }
    }
}
