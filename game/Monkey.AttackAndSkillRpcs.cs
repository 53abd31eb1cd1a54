using UnityEngine;
using System.Collections;
using Boo.Lang;
using UnityScript.Lang;


public partial class Monkey : MonoBehaviour
{
    /// <summary>
    /// Only the owning client decides here. Exactly one branch is taken, in priority order:
    /// fireAvatar status, then earthForm status, then an existing lavu summon, then a charge attack
    /// on an ally. Player-facing refusals are sent as "newGameMessage" to the main camera. The lavu
    /// and ally branches fail silently when their state or cooldown checks fail.
    /// </summary>
    public virtual void doBeginCharge(Array targetArray)
    {
        if (characterControl.isMine)
        {
            Vector3 vector = (Vector3)targetArray[0];
            // The vector from the character to the aim point, run through Math.vFlat and
            // normalized, becomes the tDir of every skill started here; mPos is always the
            // character's own position.
            Vector3 vector2 = Math.vFlat(vector - myTransform.position).normalized;
            GameObject gameObject;
            CharacterControl summonControl;
            if (characterControl.hasStatus("fireAvatar"))
            {
                if (!characterControl.hasSkill(442))
                {
                    Camera.main.SendMessage("newGameMessage", "Require BlazingFire Skill");
                }
                else if (characterControl.mp >= 6 && characterControl.sp >= 6)
                {
                    // isTimeOut returns a float, and only an exact 0 counts as ready; any other
                    // value is reported as a timeout.
                    if (!(characterControl.isTimeOut("blazingForm") == 0.0f))
                    {
                        Camera.main.SendMessage("newGameMessage", "Blazing Form Timeout");
                    }
                    else
                    {
                        // The coroutine starts locally first, then the same RPC name and arguments
                        // go out through ActionEvent so remote copies of this character play it
                        // too; offline only the local copy runs.
                        StartCoroutine_Auto(RPC_phoenixArmor_blazingForm(myTransform.position, vector2, 0));
                        if (PhotonClient.IsInitialized()) ActionEvent("RPC_phoenixArmor_blazingForm", myTransform.position, vector2, 0);
                    }
                }
                else
                {
                    Camera.main.SendMessage("newGameMessage", "Not enough mp/sp");
                }
            }
            else if (characterControl.hasStatus("earthForm"))
            {
                if (!characterControl.hasSkill(443))
                {
                    Camera.main.SendMessage("newGameMessage", "Require Stone Sentinal Skill");
                }
                else if (characterControl.mp >= 10 && characterControl.sp >= 10)
                {
                    if (!(characterControl.isTimeOut("sentinalGuard") == 0.0f))
                    {
                        Camera.main.SendMessage("newGameMessage", "Sentinal Guard Timeout");
                    }
                    else
                    {
                        StartCoroutine_Auto(RPC_gadinaArmor_sentinalGuard(myTransform.position, vector2, 0));
                        if (PhotonClient.IsInitialized()) ActionEvent("RPC_gadinaArmor_sentinalGuard", myTransform.position, vector2, 0);
                    }
                }
                else
                {
                    Camera.main.SendMessage("newGameMessage", "Not enough mp/sp");
                }
            }
            else if ((bool)summonObject && eMonSummonType == eMonkeySummonType.lavu)
            {
                // Needs an idle or running state and at least one second since actionTime. For
                // example, with actionTime 10.0 the check blocks at Time.time 10.6 (11.0 > 10.6)
                // and allows it at 11.2.
                if ((characterControl.actionState == "standby" || characterControl.actionState == "run") && !(characterControl.actionTime + 1f > Time.time))
                {
                    StartCoroutine_Auto(RPC_upheaval(myTransform.position, vector2, 0));
                    if (PhotonClient.IsInitialized()) ActionEvent("RPC_upheaval", myTransform.position, vector2, 0);
                }
            }
            else if (characterControl.actionState == "standby" || characterControl.actionState == "run")
            {
                object coerceInner = targetArray[1];
                // targetArray[1] may hold a value that is not typed as GameObject; Boo's
                // RuntimeServices.Coerce converts it before the cast.
                if (!(coerceInner is GameObject)) coerceInner = Boo.Lang.Runtime.RuntimeServices.Coerce(coerceInner, typeof(GameObject));
                gameObject = (GameObject)coerceInner;
                // Unity's bool conversion is false both for null and for a destroyed object, so a
                // target that vanished is ignored without a message.
                if ((bool)gameObject)
                {
                    if (gameObject == this.gameObject)
                    {
                        Camera.main.SendMessage("newGameMessage", "Cannot use hpTransfer on self");
                    }
                    else if (gameObject.layer != this.gameObject.layer)
                    {
                        Camera.main.SendMessage("newGameMessage", "Cannot use hpTransfer on enemy");
                    }
                    else
                    {
                        summonControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
                        // The target needs a CharacterControl with a non-zero ActorNr, the caster
                        // must keep more than 1 hp, and skill 111 is required; if any of these
                        // fails, nothing happens and no message is shown.
                        if ((bool)summonControl && summonControl.ActorNr != 0 && characterControl.hp > 1 && characterControl.hasSkill(111))
                        {
                            if (!summonControl.recieveHeal)
                            {
                                Camera.main.SendMessage("newGameMessage", "That target cannot be healed");
                            }
                            else if (!(characterControl.actionTime + 1f > Time.time) && characterControl.isTimeOut("cAttack") == 0.0f)
                            {
                                // The target's ActorNr goes in the tID slot, so RPC_cAttack1 on
                                // every client knows who is being charged toward.
                                StartCoroutine_Auto(RPC_cAttack1(myTransform.position, vector2, summonControl.ActorNr));
                                if (PhotonClient.IsInitialized()) ActionEvent("RPC_cAttack1", myTransform.position, vector2, summonControl.ActorNr);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Owner only. It completes whichever charged skill doBeginCharge started, using the
    /// character's current facing rather than the click. The matching "0" coroutine runs locally
    /// and is then broadcast.
    /// </summary>
    public virtual void doReleaseCharge(Array targetArray)
    {
        if (characterControl.isMine)
        {
            Vector3 vector = (Vector3)targetArray[0];
            // The result is thrown away; release aims along myTransform.forward rather than at the
            // click.
            Math.vFlat(vector - myTransform.position);
            object coerceInner = targetArray[1];
            if (!(coerceInner is GameObject)) coerceInner = Boo.Lang.Runtime.RuntimeServices.Coerce(coerceInner, typeof(GameObject));
            GameObject gameObject = (GameObject)coerceInner;
            // These are separate ifs, not else-ifs. Each one re-reads actionState and myCommand
            // after any coroutine started above has already run up to its first yield.
            if (characterControl.actionState == "attack" && characterControl.myCommand == "blazingForm")
            {
                StartCoroutine_Auto(RPC_phoenixArmor_blazingForm0(myTransform.position, myTransform.forward, 0));
                if (PhotonClient.IsInitialized()) ActionEvent("RPC_phoenixArmor_blazingForm0", myTransform.position, myTransform.forward, 0);
            }
            if (characterControl.actionState == "attack" && characterControl.myCommand == "sentinalGuard")
            {
                StartCoroutine_Auto(RPC_gadinaArmor_sentinalGuard0(myTransform.position, myTransform.forward, 0));
                if (PhotonClient.IsInitialized()) ActionEvent("RPC_gadinaArmor_sentinalGuard0", myTransform.position, myTransform.forward, 0);
            }
            if (characterControl.actionState == "attack" && characterControl.myCommand == "cAttack1")
            {
                StartCoroutine_Auto(RPC_cAttack0(myTransform.position, myTransform.forward, 0));
                if (PhotonClient.IsInitialized()) ActionEvent("RPC_cAttack0", myTransform.position, myTransform.forward, 0);
            }
            if (characterControl.actionState == "attack" && characterControl.myCommand == "upheaval")
            {
                StartCoroutine_Auto(RPC_upheaval0(myTransform.position, myTransform.forward, 0));
                if (PhotonClient.IsInitialized()) ActionEvent("RPC_upheaval0", myTransform.position, myTransform.forward, 0);
            }
        }
    }

    /// <summary>
    /// tID is not passed on; only mPos and tDir reach nAttack_1.
    /// </summary>
    public virtual IEnumerator RPC_nAttack1(Vector3 mPos, Vector3 tDir, int tID)
    {
        return new NAttack1Routine(mPos, tDir, this).GetEnumerator();
    }

    
    /// <summary>
    /// None of the arguments reach nAttack_2. The signature only matches the shared RPC shape of
    /// (position, direction, id).
    /// </summary>
    public virtual IEnumerator RPC_nAttack2(Vector3 mPos, Vector3 tDir, int tID)
    {
        return new NAttack2Routine(this).GetEnumerator();
    }

    /// <summary>
    /// Runs on every client per hit. The effect prefab is loaded once and cached in nAttackHitEffect.
    /// </summary>
    public virtual void RPC_nAttack_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        if (!nAttackHitEffect)
            nAttackHitEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/nAttack_hit", typeof(GameObject));
        
        // The effect takes the character's rotation, not hitDir.
        if ((bool)nAttackHitEffect)
            Instantiate(nAttackHitEffect, hitPos, this.transform.rotation);
        else
            Debug.Log("Cannot find nAttack_hit effect");

        // This limits the hit sound to once per 0.1 s. For example, hits at 5.00, 5.05 and 5.12
        // play sound at 5.00 and 5.12 only, while every hit still spawns its effect.
        if (Time.time > nextNAttackHitSoundTime)
        {
            nextNAttackHitSoundTime = Time.time + 0.1f;
            if (!nAttackHitSound)
                nAttackHitSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Sounds/nAttack_hit", typeof(AudioClip));
            
            if ((bool)nAttackHitSound)
                this.audio.PlayOneShot(nAttackHitSound, 1f);
            else
                Debug.Log("Cannot find nAttack_hit sound");
        }
    }

    /// <summary>
    /// The highest owned skill wins: 103 gives 2, otherwise 102 gives 1, otherwise 0.
    /// </summary>
    public virtual int getDamageCastLv()
    {
        return characterControl.hasSkill(103)
            ? 2
            : !characterControl.hasSkill(102) ? 0 : 1;
    }

    /// <summary>
    /// The highest owned skill wins: 411 gives 5 whatever else is owned, then 114→4, 113→3, 112→2,
    /// 111→1, and none gives 0. For example, owning 111 and 113 but not 114 or 411 yields 3.
    /// </summary>
    public virtual int getChargeAttackLv()
    {
        return characterControl.hasSkill(411)
            ? 5
            : !characterControl.hasSkill(114)
                ? !characterControl.hasSkill(113)
                    ? !characterControl.hasSkill(112)
                        ? !characterControl.hasSkill(111) ? 0 : 1
                        : 2
                    : 3
                : 4;
    }

    /// <summary>
    /// tID is kept for cAttack_1; from doBeginCharge it is the charged ally's ActorNr.
    /// </summary>
    public virtual IEnumerator RPC_cAttack1(Vector3 mPos, Vector3 tDir, int tID)
    {
        return new CAttack1Routine(mPos, tDir, tID, this).GetEnumerator();
    }

    /// <summary>
    /// Only mPos reaches cAttack_0; tDir and tID are dropped.
    /// </summary>
    public virtual IEnumerator RPC_cAttack0(Vector3 mPos, Vector3 tDir, int tID)
    {
        return new CAttack0Routine(mPos, this).GetEnumerator();
    }

    public virtual IEnumerator RPC_summonAttack(Vector3 mPos, Vector3 tDir, int tID)
    {
        return new SummonAttackRoutine(mPos, tDir, tID, this).GetEnumerator();
    }

    public virtual IEnumerator RPC_summonDefense(Vector3 mPos, Vector3 tDir, int tID)
    {
        return new SummonDefenseRoutine(mPos, tDir, this).GetEnumerator();
    }

    public virtual IEnumerator RPC_unsummon(Vector3 mPos, Vector3 tDir, int tID)
    {
        return new UnSummonRoutine(mPos, tDir, this).GetEnumerator();
    }

    public virtual IEnumerator RPC_summonRelease(Vector3 mPos, Vector3 tDir, int tID)
    {
        return new SummonReleaseRoutine(mPos, tDir, this).GetEnumerator();
    }

    public virtual IEnumerator RPC_summonSoul(Vector3 mPos, Vector3 tDir, int tID)
    {
        return new SummonSoulRoutine(mPos, tDir, tID, this).GetEnumerator();
    }

    /// <summary>
    /// Runs on every client. The cooldown is recorded everywhere, the status is added once, and the
    /// ring effect and voice play locally.
    /// </summary>
    public virtual void RPC_instantCast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        // Every client records the same cooldown through agiAdjust(240), so
        // isTimeOut("instantCast") agrees on all of them.
        characterControl.addTimeOut("instantCast", characterControl.agiAdjust(240f));
        // Only the owning client adds the status; sLv and the chaAdjust(12) value are handed to
        // RPC_AddStatus with this character's ActorNr.
        if (characterControl.isMine)
            characterControl.RPC_AddStatus("instantCast", sLv, characterControl.chaAdjust(12), 0, characterControl.ActorNr);

        if (!instantCastRingEffect)
            instantCastRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/instantCast_ring", typeof(GameObject));
        
        if ((bool)instantCastRingEffect)
            characterControl.createEffect(instantCastRingEffect, myTransform.position, myTransform.rotation);
        else
            Debug.LogError("Cannot find instantCast_ring Effect");
        
        // The voice plays only if the "pvoice" preference is non-zero (an unset preference counts
        // as 1), Game.mGameType is above 4, and Game.mTeam matches the value derived from this
        // character's original layer.
        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == characterControl.mOriginalLayer - 7)
        {
            if (!instantCastVoice)
                instantCastVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/instantCast", typeof(AudioClip));
            
            if ((bool)instantCastVoice)
                this.audio.PlayOneShot(instantCastVoice, !characterControl.isMine ? 0.75f : 1f);
            else
                Debug.LogError("Cannot find instantCast voice");
        }
    }

    public virtual IEnumerator RPC_cast(string sType, Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        // Every cast type goes through this one generator; sType picks the behaviour inside
        // CastGenerator.
        return new CastGenerator(sType, mPos, tDir, tID, sLv, this).GetEnumerator();
    }

    /// <summary>
    /// Ends a cast by returning to standby. The fresh actionTime also starts the one-second wait
    /// that doBeginCharge checks before the lavu and charge-attack branches.
    /// </summary>
    public virtual void RPC_cast0(Vector3 mPos, Vector3 tDir, int tID)
    {
        characterControl.actionState = "standby";
        characterControl.actionTime = Time.time;
        characterControl.myCommand = "none";
        // nPosition is pinned to where the cast ended, so the network position does not jump back
        // to an older value.
        characterControl.nPosition = myTransform.position;
    }

    public virtual IEnumerator RPC_fireBall_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        return new FireBallCastGenerator(mPos, tID, sLv, this).GetEnumerator();
    }

    /// <summary>
    /// Spawns the fireball projectile for levels 1 to 4, each with its own lazily loaded prefab,
    /// aimed along fireDir.
    /// </summary>
    public virtual void RPC_fireBall_fire(Vector3 firePos, Vector3 fireDir, int tID, int sLv)
    {
        Quaternion rotation = Quaternion.LookRotation(fireDir);
        GameObject gameObject = null;
        int num = sLv;
        if (num == 1)
        {
            if (!fireBall1Prefab)
                fireBall1Prefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/fireBall1");
            if ((bool)fireBall1Prefab)
                gameObject = fireBall1Prefab;
            else
                Debug.LogError("Cannot find fireBall1 Effect");
        }
        else if (num == 2)
        {
            if (!fireBall2Prefab)
                fireBall2Prefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/fireBall2");
            if ((bool)fireBall2Prefab)
                gameObject = fireBall2Prefab;
            else
                Debug.LogError("Cannot find fireBall2 Effect");
        }
        else if (num == 3)
        {
            if (!fireBall3Prefab)
                fireBall3Prefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/fireBall3");
            if ((bool)fireBall3Prefab)
                gameObject = fireBall3Prefab;
            else
                Debug.LogError("Cannot find fireBall3 Effect");
        }
        else if (num == 4)
        {
            if (!fireBall4Prefab)
                fireBall4Prefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/fireBall4");
            if ((bool)fireBall4Prefab)
                gameObject = fireBall4Prefab;
            else
                Debug.LogError("Cannot find fireBall4 Effect");
        }
        // Any sLv outside 1 to 4 leaves gameObject null, so nothing is spawned.
        if ((bool)gameObject)
        {
            GameObject gameObject2 =
                (GameObject)Instantiate(gameObject, firePos, rotation);
            var component = gameObject2.GetComponent(typeof(ProjectileControl)) as ProjectileControl;
            // The projectile is tagged with the caster's ActorNr before its life is set.
            component.Init(characterControl.ActorNr);
            // Lifetime scales with range. For example, rangeMod 1.5 gives 3 seconds.
            component.life = 2f * characterControl.rangeMod;
        }
    }

    public virtual void RPC_fireBall_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        // The hit effect appears at hitPos but takes the caster's rotation, not hitDir.
        if (!fireBallHitEffect) fireBallHitEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/fireBall_hit", typeof (GameObject));
        if ((bool)fireBallHitEffect)
            Instantiate(fireBallHitEffect, hitPos, myTransform.rotation);
        else
            Debug.LogError("Cannot find fireBall_hit Effect");
    }

    public virtual IEnumerator RPC_phoenix_cast(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv)
    {
        return new PhoenixCastGenerator(sLv, this).GetEnumerator();
    }

    /// <summary>
    /// Replaces the current summon with a phoenix of level sLv at mPos facing tDir, then registers
    /// it and hands it the caster's identity. The ring effect, the extra skill 412 and the GUI icon
    /// depend on the caster's skills and on whether this is the local player.
    /// </summary>
    public virtual void RPC_phoenix_create(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv)
    {
        if (characterControl.hasSkill(422))
        {
            if (!fireSoulRingEffect)
                fireSoulRingEffect = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/fireSoul_ring", typeof (GameObject));
            if ((bool)fireSoulRingEffect)
                UnityEngine.Object.Instantiate(fireSoulRingEffect, myTransform.position, myTransform.rotation);
            else
                UnityEngine.Debug.LogError("Cannot find fireSoul_ring Effect");
        }

        // The previous summon of any type is told to unsummon before summonObject is overwritten.
        if ((bool)summonObject)
            summonObject.gameObject.SendMessage("unsummon");

        if (sLv == 1)
        {
            if (!phoenix1Prefab)
                phoenix1Prefab = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Elementals/Phoenix/Phoenix1",
                    typeof (GameObject));
            if ((bool)phoenix1Prefab)
                summonObject = (GameObject)UnityEngine.Object.Instantiate(phoenix1Prefab, mPos, UnityEngine.Quaternion.LookRotation(tDir));
            else
                UnityEngine.Debug.LogError("Cannot find phoenix1");
        }
        else if (sLv == 2)
        {
            if (!phoenix2Prefab)
                phoenix2Prefab = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Elementals/Phoenix/Phoenix2",
                    typeof (GameObject));
            if ((bool)phoenix2Prefab)
                summonObject = (GameObject)UnityEngine.Object.Instantiate(phoenix2Prefab, mPos, UnityEngine.Quaternion.LookRotation(tDir));
            else
                UnityEngine.Debug.LogError("Cannot find phoenix2");
        }
        else if (sLv == 3)
        {
            if (!phoenix3Prefab)
                phoenix3Prefab = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Elementals/Phoenix/Phoenix3",
                    typeof (GameObject));
            if ((bool)phoenix3Prefab)
                summonObject = (GameObject)UnityEngine.Object.Instantiate(phoenix3Prefab, mPos, UnityEngine.Quaternion.LookRotation(tDir));
            else
                UnityEngine.Debug.LogError("Cannot find phoenix3");
        }
        else if (sLv == 4)
        {
            if (!phoenix4Prefab)
                phoenix4Prefab = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Elementals/Phoenix/Phoenix4",
                    typeof (GameObject));
            if ((bool)phoenix4Prefab)
                summonObject = (GameObject)UnityEngine.Object.Instantiate(phoenix4Prefab, mPos, UnityEngine.Quaternion.LookRotation(tDir));
            else
                UnityEngine.Debug.LogError("Cannot find phoenix4");
        }

        // If sLv is outside 1 to 4, summonObject still points at the previous summon or is null,
        // and these lines act on that.
        summonObject.layer = characterControl.mOriginalLayer;
        // doBeginCharge tests this field for its lavu branch, so after a phoenix summon that
        // branch no longer applies.
        eMonSummonType = eMonkeySummonType.pheonix;

        var summonControl =
            summonObject.GetComponent(typeof (CharacterControl)) as CharacterControl;
        if (summonControl != null)
        {
            for (int i = tID; i < 9999; i++)
            {
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PhotonClient.ActorNrList[i], null))
                {
                    PhotonClient.ActorNrList.Remove(summonControl.ActorNr);
                    PhotonClient.ActorNrList.Add(summonControl.ActorNr, this.gameObject);
                    summonControl.ActorNr = i;
                    break;
                }
                Debug.Log("ActorNr: " + summonControl.ActorNr + " already existed");
            }
            // The final id is built from the owner and a slot: 100000 + (ownerID % 90) * 1000 +
            // SummonSlot. For example, ownerID 1234 gives 1234 % 90 = 64, so 164000 plus the slot.
            summonControl.ActorNr = 100000 + characterControl.ownerID % 90 * 1000 +
                                           TTOModelLoader.SummonSlot(summonControl);
            // The summon's own GameObject is stored under its final id, so lookups by ActorNr
            // resolve to the phoenix.
            PhotonClient.ActorNrList[summonControl.ActorNr] = summonControl.gameObject;
            summonControl.ownerID = characterControl.ownerID;
            summonControl.ownerName = characterControl.ownerName;
            summonControl.ownerGuild = characterControl.ownerGuild;
            summonControl.mGuildIcon = characterControl.mGuildIcon;
            summonControl.isPlayer = false;
            summonControl.isControlled = false;
            summonControl.isSummon = true;
            summonControl.mSummoner = this.gameObject;
            summonControl.mOriginalLayer = characterControl.mOriginalLayer;
            // Only the client whose PlayerData.UID equals the owner marks the summon as its own;
            // every other client treats it as remote.
            if (summonControl.ownerID == PlayerData.UID)
                summonControl.isMine = true;
            else
                summonControl.isMine = false;
            // The summon starts stationary at the spawn point, with no networked speed.
            summonControl.nPosition = mPos;
            summonControl.nSpeed = 0f;
            // Skill 412 is copied onto the summon only at level 4.
            if (characterControl.hasSkill(412) && sLv == 4) summonControl.mSkillList.Add(412);
            // The summon icon, "Phoenix" plus the level (for example Phoenix3), is only set when
            // this Monkey is the local player and a GUI exists.
            if (Game.mPlayer && this.gameObject == Game.mPlayer && gameGui)
                gameGui.SetSummonChar(summonControl,
                    (UnityEngine.Texture)
                    UnityEngine.Resources.Load("GameGui/Icons/Summons/Phoenix" + sLv, typeof (UnityEngine.Texture)));
        }

        Phoenix phoenix = (Phoenix)summonObject.GetComponent(typeof(Phoenix));
        if ((bool)phoenix)
        {
            // The caster's rapid-fire and intense-fire levels and ActorNr are handed to the
            // phoenix's summon coroutine, which is started on the phoenix itself and therefore
            // tied to that object.
            int rapidFireLv = getRapidFireLv();
            int intenseFireLv = getIntenseFireLv();
            if ((bool) phoenix)
                phoenix.StartCoroutine_Auto(phoenix.summon(rapidFireLv, intenseFireLv, characterControl.ActorNr));
        }
    }

    /// <summary>
    /// The highest owned skill wins: 223→3, 222→2, 221→1, otherwise 0.
    /// </summary>
    public virtual int getRapidFireLv()
    {
        return characterControl.hasSkill(223)
            ? 3
            : !characterControl.hasSkill(222) ? !characterControl.hasSkill(221) ? 0 : 1 : 2;
    }

    public virtual IEnumerator RPC_skyCrimson(Vector3 mPos, Vector3 tDir, int tID)
    {
        return new SkyCrimsonGenerator(mPos, tDir, this).GetEnumerator();
    }

    /// <summary>
    /// The highest owned skill wins: 233→3, 232→2, 231→1, otherwise 0.
    /// </summary>
    public virtual int getIntenseFireLv()
    {
        return characterControl.hasSkill(233)
            ? 3
            : !characterControl.hasSkill(232) ? !characterControl.hasSkill(231) ? 0 : 1 : 2;
    }

    public virtual IEnumerator RPC_blazingArrow(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID)
    {
        return new BlazingArrowGenerator(mPos, tDir, this).GetEnumerator();
    }

    public virtual IEnumerator blazingArrow_fire(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir)
    {
        return new BlazingArrowFireGenerator(mPos, tDir, this).GetEnumerator();
    }

    public virtual IEnumerator RPC_flashFire(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv)
    {
        return new FlashFireGenerator(mPos, tDir, sLv, this).GetEnumerator();
    }

    public virtual IEnumerator RPC_ja_cast(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv)
    {
        return new JaCastGenerator(sLv, this).GetEnumerator();
    }

    /// <summary>
    /// Follows the same replace, register and copy-identity steps as RPC_phoenix_create for a Ja
    /// summon, without the ring effect or extra skill, and with a single icon for all levels.
    /// </summary>
    public virtual void RPC_ja_create(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv)
    {
        if (summonObject)
            summonObject.gameObject.SendMessage("unsummon");

        if (sLv == 1)
        {
            if (!ja1Prefab)
                ja1Prefab = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Elementals/Ja/Ja1",
                    typeof (GameObject));
            if ((bool)ja1Prefab)
                summonObject = (GameObject)UnityEngine.Object.Instantiate(ja1Prefab, mPos, UnityEngine.Quaternion.LookRotation(tDir));
            else
                UnityEngine.Debug.LogError("Cannot find ja1");
        }
        else if (sLv == 2)
        {
            if (!ja2Prefab)
                ja2Prefab = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Elementals/Ja/Ja2",
                    typeof (GameObject));
            if ((bool)ja2Prefab)
                summonObject = (GameObject)UnityEngine.Object.Instantiate(ja2Prefab, mPos, UnityEngine.Quaternion.LookRotation(tDir));
            else
                UnityEngine.Debug.LogError("Cannot find ja2");
        }
        else if (sLv == 3)
        {
            if (!ja3Prefab)
                ja3Prefab = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Elementals/Ja/Ja3",
                    typeof (GameObject));
            if ((bool)ja3Prefab)
                summonObject = (GameObject)UnityEngine.Object.Instantiate(ja3Prefab, mPos, UnityEngine.Quaternion.LookRotation(tDir));
            else
                UnityEngine.Debug.LogError("Cannot find ja3");
        }
        else if (sLv == 4)
        {
            if (!ja4Prefab)
                ja4Prefab = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Elementals/Ja/Ja4",
                    typeof (GameObject));
            if ((bool)ja4Prefab)
                summonObject = (GameObject)UnityEngine.Object.Instantiate(ja4Prefab, mPos, UnityEngine.Quaternion.LookRotation(tDir));
            else
                UnityEngine.Debug.LogError("Cannot find ja4");
        }

        summonObject.layer = characterControl.mOriginalLayer;
        // Setting the type to ja also keeps doBeginCharge's lavu branch off.
        eMonSummonType = eMonkeySummonType.ja;
        var summonControl =
            summonObject.GetComponent(typeof (CharacterControl)) as CharacterControl;
        if (summonControl != null)
        {
            for (int i = tID; i < 9999; i++)
            {
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PhotonClient.ActorNrList[i], null))
                {
                    PhotonClient.ActorNrList.Remove(summonControl.ActorNr);
                    PhotonClient.ActorNrList.Add(summonControl.ActorNr, this.gameObject);
                    summonControl.ActorNr = i;
                    break;
                }
                Debug.Log("ActorNr: " + summonControl.ActorNr + " already existed");
            }
            summonControl.ActorNr = 100000 + characterControl.ownerID % 90 * 1000 + TTOModelLoader.SummonSlot(summonControl);
            PhotonClient.ActorNrList[summonControl.ActorNr] = summonControl.gameObject;
            summonControl.ownerID = characterControl.ownerID;
            summonControl.ownerName = characterControl.ownerName;
            summonControl.ownerGuild = characterControl.ownerGuild;
            summonControl.mGuildIcon = characterControl.mGuildIcon;
            summonControl.isPlayer = false;
            summonControl.isControlled = false;
            summonControl.isSummon = true;
            summonControl.mSummoner = this.gameObject;
            summonControl.mOriginalLayer = characterControl.mOriginalLayer;
            if (summonControl.ownerID == PlayerData.UID)
                summonControl.isMine = true;
            else
                summonControl.isMine = false;
            summonControl.nPosition = mPos;
            summonControl.nSpeed = 0f;
            if (Game.mPlayer && this.gameObject == Game.mPlayer && gameGui)
                gameGui.SetSummonChar(summonControl,
                    (UnityEngine.Texture)UnityEngine.Resources.Load("GameGui/Icons/Summons/Ja", typeof (UnityEngine.Texture)));
        }

        Ja ja = (Ja)summonObject.GetComponent(typeof(Ja));
        // The Ja summon coroutine receives only the caster's ActorNr.
        if ((bool)ja)
            ja.StartCoroutine_Auto(ja.summon(characterControl.ActorNr));
    }

    /// <summary>
    /// The highest owned skill wins: 263→3, 262→2, 261→1, otherwise 0.
    /// </summary>
    public virtual int getFireRuneLv()
    {
        return characterControl.hasSkill(263)
            ? 3
            : !characterControl.hasSkill(262) ? !characterControl.hasSkill(261) ? 0 : 1 : 2;
    }

    /// <summary>
    /// Owner only, with at most one proc per second through nextFireRuneTime.
    /// </summary>
    public virtual void FireRune()
    {
        // This passes only once Time.time is past nextFireRuneTime. A failed roll does not move
        // that time, so the next call may roll again at once.
        if (characterControl.isMine && !(nextFireRuneTime >= Time.time))
        {
            int fireRuneLv = getFireRuneLv();
            // Random.Range with ints returns 0 to 99, so the chance in percent is lckAdjust(12).
            // For example, if that returns 12, about 12 rolls in 100 proc.
            if (fireRuneLv > 0 && UnityEngine.Random.Range(0, 100) < characterControl.lckAdjust(12))
            {
                nextFireRuneTime = UnityEngine.Time.time + 1f;
                // The values scale with the rune level. At level 3 this passes 263 as the first
                // argument and 12 for both 4 * fireRuneLv slots.
                characterControl.RPC_AddHeal(260 + fireRuneLv, 0, 4 * fireRuneLv, 4 * fireRuneLv, 0, 0,
                    characterControl.ActorNr);
                Camera.main.SendMessage("newGameMessage", "FireRune!");
                // The effect runs locally first, then goes to other clients with the same
                // arguments.
                RPC_fireRune(myTransform.position, myTransform.forward, 0);
                ActionEvent("RPC_fireRune", myTransform.position, myTransform.forward, 0);
            }
        }
    }

    public virtual void RPC_fireRune(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int hitID)
    {
        if (!fireRuneHitEffect)
            fireRuneHitEffect = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/fireRune_hit",
                typeof (GameObject));
        // The effect is placed at the caster's current position with no rotation; hitPos and
        // hitDir are not used.
        if ((bool)fireRuneHitEffect)
            characterControl.createEffect(fireRuneHitEffect, myTransform.position, UnityEngine.Quaternion.identity);
        else
            UnityEngine.Debug.LogError("Cannot find fireRune_hit Effect");
    }

    /// <summary>
    /// Polled repeatedly. It checks at most every 0.2 s and leaves a flame only when a live
    /// character with the runicFlame status has moved far enough since the last flame. In every
    /// other case it clears bool_0.
    /// </summary>
    public virtual void RunicFlame()
    {
        if (!(nextRunicFlameTime > UnityEngine.Time.time))
        {
            nextRunicFlameTime = UnityEngine.Time.time + 0.2f;
            if (characterControl.hp > 0 && characterControl.hasStatus("runicFlame"))
            {
                var vector = myTransform.position - lastRunicFlamePosition;
                // lastRunicFlamePosition only updates when a flame fires, so small steps add up.
                // From (0,0,0), moving to (1,0,1) gives sqrMagnitude 2, which is below 2.5, so
                // nothing fires; reaching (1,0,2) gives 5, so a flame fires along (0.447,0,0.894).
                if (!(vector.sqrMagnitude < 2.5f))
                {
                    lastRunicFlamePosition = myTransform.position;
                    vector = vector.normalized;
                    // The chaAdjust(5) value travels in the int third argument that other RPCs use
                    // for a target id.
                    int num = characterControl.chaAdjust(5);
                    RPC_runicFlame_fire(myTransform.position, vector, num);
                    ActionEvent("RPC_runicFlame_fire", myTransform.position, vector, num);
                }
            }
            else
                bool_0 = false;
        }
    }

    public virtual IEnumerator RPC_runicFlame(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID)
    {
        return new RunicFlameGenerator(mPos, tDir, this).GetEnumerator();
    }
    // The coroutine classes named above, each running the method that holds its body.
    internal sealed class NAttack1Routine : Routine { public NAttack1Routine(Vector3 mPos, Vector3 tDir, Monkey self_) : base(self_.nAttack_1(mPos, tDir)) {} }
    internal sealed class NAttack2Routine : Routine { public NAttack2Routine(Monkey self_) : base(self_.nAttack_2()) {} }
    internal sealed class CAttack1Routine : Routine { public CAttack1Routine(Vector3 mPos, Vector3 tDir, int tID, Monkey self_) : base(self_.cAttack_1(mPos, tDir, tID)) {} }
    /// <summary>
    /// Only mPos is handed to cAttack_0.
    /// </summary>
    internal sealed class CAttack0Routine : Routine { public CAttack0Routine(Vector3 mPos, Monkey self_) : base(self_.cAttack_0(mPos)) {} }
    internal sealed class SummonAttackRoutine : Routine { public SummonAttackRoutine(Vector3 mPos, Vector3 tDir, int tID, Monkey self_) : base(self_.summonAttackCoroutine(mPos, tDir, tID)) {} }
    internal sealed class SummonDefenseRoutine : Routine { public SummonDefenseRoutine(Vector3 mPos, Vector3 tDir, Monkey self_) : base(self_.summonDefenseCoroutine(mPos, tDir)) {} }
    internal sealed class UnSummonRoutine : Routine { public UnSummonRoutine(Vector3 mPos, Vector3 tDir, Monkey self_) : base(self_.unSummonCoroutine(mPos, tDir)) {} }
    internal sealed class SummonReleaseRoutine : Routine { public SummonReleaseRoutine(Vector3 mPos, Vector3 tDir, Monkey self_) : base(self_.summonReleaseCoroutine(mPos, tDir)) {} }
    internal sealed class SummonSoulRoutine : Routine { public SummonSoulRoutine(Vector3 mPos, Vector3 tDir, int tID, Monkey self_) : base(self_.summonSoulCoroutine(mPos, tDir, tID)) {} }
}
