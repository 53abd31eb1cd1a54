using UnityEngine;
using System.Collections;
using static TTOEffects;

public partial class Whale : MonoBehaviour
{
    /// <summary>
    /// Runs once per update for this hero's pet. Statuses, damage and chat lines come from a
    /// per-pet timer, petTimer, which resets each time an effect fires.
    /// </summary>
    public virtual void PetUpdate()
    {
        // A "p_ssb" pet keeps "valor1" on the hero. The status is added again only after it has
        // gone, so it runs in every game type and game state.
        if (Stringf.getString(mChar.pet, 0, 5) == "p_ssb" && mChar.getStatus("valor1") == null)
            mChar.RPC_AddStatus("valor1", 1, 840, 0, mChar.ActorNr);
        // Pet effects below run only when the game type is above 4 and the state is Normal. In
        // other modes only the "valor1" check above applies.
        if (Game.mGameType > 4)
        {
            if (Game.mGameState != eGameState.Normal) return;
            // A knocked-out hero or one with no pet ("none") gets no effects, and its timer does
            // not advance.
            if (mChar.hp > 0 && mChar.pet != "none")
            {
                // When the pet changes, this call only records the new pet, reads its level into
                // petLevel and restarts the timer at zero. Timing starts on the next call.
                if (currentPet != mChar.pet)
                {
                    currentPet = mChar.pet;
                    // petLevel comes from the pet string and scales the intervals, chances, radii and
                    // amounts below. A higher value gives shorter waits and stronger effects.
                    petLevel = Stringf.getInteger(currentPet);
                    petTimer = 0f;
                }
                else
                {
                    // The timer moves on by the fixed timestep each call, so the thresholds below
                    // are in seconds of fixed updates.
                    petTimer += Time.fixedDeltaTime;
                    // These locals are shared by every case. cnt starts at zero on each call, so
                    // target caps apply per trigger.
                    int layerMask = 0;
                    int cnt = 0;
                    UnityScript.Lang.Array list;
                    Vector3 tPos = new Vector3();
                    GameObject targetObject;
                    CharacterControl targetChar;
                    // Full names are matched first. Other pets are then matched on their first
                    // five characters, so all levels of one pet share a case.
                    switch (currentPet)
                    {
                        case "p_all1":
                            if (petTimer >= 60)
                            {
                                petTimer = 0;
                                // This adds one to the global game mana counter once a minute.
                                Game.mGameMana++;
                                Chat.SubmitChat("none", "Go Go AlphaTester!", eChatType.system, eChatMode.system);
                            }
                            break;
                        case "p_all2":
                            // "p_all2" is listed so that it does not fall through to the prefix
                            // match below.
                            break;
                        default:
                            switch (Stringf.getString(currentPet, 0, 5))
                            {
                                case "p_lcr":
                                    if (petTimer >= 240)
                                    {
                                        petTimer = 0;
                                        Chat.SubmitChat("none", "Little Carron is happy", eChatType.system, eChatMode.system);
                                    }
                                    break;
                                case "p_lmp":
                                    if (petTimer >= 210)
                                    {
                                        petTimer = 0;
                                        Chat.SubmitChat("none", "Little Mupo is getting sleepy", eChatType.system, eChatMode.system);
                                    }
                                    break;
                                case "p_lpp":
                                    if (petTimer >= 300)
                                    {
                                        petTimer = 0;
                                        Chat.SubmitChat("none", "Little Peppon starts to complain", eChatType.system, eChatMode.system);
                                    }
                                    break;
                                case "p_lct":
                                    if (petTimer >= 360)
                                    {
                                        petTimer = 0;
                                        Chat.SubmitChat("none", "Little Cacton is rolling around", eChatType.system, eChatMode.system);
                                    }
                                    break;
                                case "p_lcc":
                                    if (petTimer >= 300)
                                    {
                                        petTimer = 0;
                                        Chat.SubmitChat("none", "Little Cocon is smiling", eChatType.system, eChatMode.system);
                                    }
                                    break;
                                case "p_lpk":
                                    if (petTimer >= 360)
                                    {
                                        petTimer = 0;
                                        Chat.SubmitChat("none", "Little Pumpkon is hungry", eChatType.system, eChatMode.system);
                                    }
                                    break;
                                case "p_lcs":
                                case "p_lms":
                                case "p_lps":
                                    // Interval is 32 - 2*petLevel seconds, and the chance is (4 +
                                    // 2*petLevel)%. For example, petLevel = 3 gives a roll every 26 s
                                    // with a 10% chance of "float".
                                    if (petTimer >= 32 - 2 * petLevel)
                                    {
                                        petTimer = 0;
                                        if (Random.Range(0, 100) < 4 + 2 * petLevel)
                                            mChar.RPC_AddStatus("float", 4, 3, 0, mChar.ActorNr);
                                    }
                                    break;
                                case "p_lmc":
                                    // Needs the pet object to exist. Without it the timer keeps
                                    // growing and fires as soon as the pet appears.
                                    if (petTimer >= 6.0f && mChar.mPet)
                                    {
                                        petTimer = 0;
                                        layerMask = 130816;
                                        // Radius is 0.5 + 0.5*petLevel around the pet, so petLevel = 2
                                        // searches 1.5 units.
                                        list = Damage.FindAreaTarget(mChar.mPet.transform.position, 0.5f + 0.5f * petLevel, 3 * mChar.rangeMod, layerMask);
                                        foreach (GameObject target in list)
                                        {
                                            // cnt < 1 hits only the first valid character in the
                                            // list, and never the hero itself.
                                            if (target && target != gameObject && cnt < 1)
                                            {
                                                targetChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                                                if (targetChar)
                                                {
                                                    cnt++;
                                                    // Damage is 31 + 4*petLevel. For example, petLevel = 2
                                                    // gives 39.
                                                    targetChar.RPC_AddDamage(311, 31 + 4 * petLevel, 0, 0, Vector3.zero, mChar.ActorNr);
                                                    // The effect is played locally, then sent to other
                                                    // clients when Photon is running. The same pair
                                                    // repeats in each case below.
                                                    StartCoroutine(RPC_petEffect(target.transform.position, transform.forward, 311));
                                                    if (PhotonClient.IsInitialized())
                                                        ActionEvent("RPC_petEffect", target.transform.position, transform.forward, 311);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case "p_lmn":
                                    if (petTimer >= 3.0f && mChar.mPet)
                                    {
                                        petTimer = 0;
                                        layerMask = 130816;
                                        // Same pattern as "p_lmc" but every 3 s, with damage 11 +
                                        // 4*petLevel.
                                        list = Damage.FindAreaTarget(mChar.mPet.transform.position, 0.5f + 0.5f * petLevel, 3 * mChar.rangeMod, layerMask);
                                        foreach (GameObject target in list)
                                        {
                                            if (target && target != gameObject && cnt < 1)
                                            {
                                                targetChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                                                if (targetChar)
                                                {
                                                    cnt++;
                                                    targetChar.RPC_AddDamage(312, 11 + 4 * petLevel, 0, 0, Vector3.zero, mChar.ActorNr);
                                                    StartCoroutine(RPC_petEffect(target.transform.position, transform.forward, 312));
                                                    if (PhotonClient.IsInitialized())
                                                        ActionEvent("RPC_petEffect", target.transform.position, transform.forward, 312);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case "p_lmo":
                                    if (petTimer >= 9.0f && mChar.mPet)
                                    {
                                        petTimer = 0;
                                        layerMask = 130816;
                                        // Radius grows faster here, 3 + petLevel. Damage uses
                                        // RPC_AddEffectDamage, 6 + 3*petLevel, every 9 s.
                                        list = Damage.FindAreaTarget(mChar.mPet.transform.position, 3 + petLevel, 3 * mChar.rangeMod, layerMask);
                                        foreach (GameObject target in list)
                                        {
                                            if (target && target != gameObject && cnt < 1)
                                            {
                                                targetChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                                                if (targetChar)
                                                {
                                                    cnt++;
                                                    targetChar.RPC_AddEffectDamage(313, 6 + 3 * petLevel, 0, 0, Vector3.zero, mChar.ActorNr);
                                                    StartCoroutine(RPC_petEffect(target.transform.position, transform.forward, 313));
                                                    if (PhotonClient.IsInitialized())
                                                        ActionEvent("RPC_petEffect", target.transform.position, transform.forward, 313);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case "p_srp":
                                    if (petTimer >= 240)
                                    {
                                        petTimer = 0;
                                        Chat.SubmitChat("none", "Small RedPanda wishes you luck", eChatType.system, eChatMode.system);
                                    }
                                    break;
                                case "p_skr":
                                case "p_skg":
                                case "p_sky":
                                case "p_skb":
                                case "p_skk":
                                    // Interval is 45 - 2*petLevel s. For example, petLevel = 5 gives 35
                                    // s.
                                    if (petTimer >= 45 - 2 * petLevel)
                                    {
                                        petTimer = 0;
                                        if (mChar.mPet)
                                        {
                                            // The effect centres on the kite child of the pet
                                            // model. If that child is missing, nothing happens,
                                            // but the timer has already reset.
                                            Transform t = mChar.mPet.transform.Find("SmallNinjaKite_tri/kite");
                                            if (t)
                                            {
                                                // The hero's own layer bit is taken out of the mask,
                                                // so the search leaves out characters on that layer.
                                                layerMask = 130816 - (1 << gameObject.layer);
                                                // The search uses the kite's X and Z at the hero's
                                                // height, so the kite's altitude does not change
                                                // which targets are found.
                                                list = Damage.FindAreaTarget(new Vector3(t.position.x, transform.position.y, t.position.z), 15f, 3f * mChar.rangeMod, layerMask);
                                                foreach (GameObject target in list)
                                                {
                                                    if (target)
                                                    {
                                                        targetChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                                                        if (targetChar)
                                                            targetChar.RPC_AddStatus("awareness", 2, 1, 0, mChar.ActorNr);
                                                    }
                                                }
                                                // One effect at the kite, not one per target.
                                                StartCoroutine(RPC_petEffect(t.position, transform.forward, 451));
                                                if (PhotonClient.IsInitialized())
                                                    ActionEvent("RPC_petEffect", t.position, transform.forward, 451);
                                            }
                                        }
                                    }
                                    break;
                                case "p_skm":
                                    if (petTimer >= 15)
                                    {
                                        petTimer = 0;
                                        // Every 15 s there is a 30% chance of "wash" on the hero.
                                        if (Random.Range(0, 100) < 30)
                                            mChar.RPC_AddStatus("wash", 4, 3, 0, mChar.ActorNr);
                                    }
                                    break;
                                case "p_sfb":
                                    if (petTimer >= 60.0f)
                                    {
                                        petTimer = 0;
                                        // Duration of "bless" is 11 + petLevel.
                                        mChar.RPC_AddStatus("bless", 1, 11 + petLevel, 0, mChar.ActorNr);
                                        Chat.SubmitChat("none", "Small FlowerBug wish you happy Mother's Day", eChatType.system, eChatMode.system);
                                    }
                                    break;
                                case "p_sim":
                                    if (petTimer >= 45.0f && mChar.mPet)
                                    {
                                        petTimer = 0;
                                        layerMask = 130816 - (1 << gameObject.layer);
                                        list = Damage.FindAreaTarget(mChar.mPet.transform.position, 5.0f, 3 * mChar.rangeMod, layerMask);
                                        foreach (GameObject target in list)
                                        {
                                            if (target)
                                            {
                                                targetChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                                                if (targetChar)
                                                    targetChar.RPC_AddStatus("ice", 2, petLevel + 1, 0, mChar.ActorNr);
                                            }
                                        }
                                        StartCoroutine(RPC_petEffect(mChar.mPet.transform.position, transform.forward, 411));
                                        if (PhotonClient.IsInitialized())
                                            ActionEvent("RPC_petEffect", mChar.mPet.transform.position, transform.forward, 411);
                                    }
                                    break;
                                case "p_sam":
                                    if (petTimer >= 120.0f)
                                    {
                                        petTimer = 0;
                                        // Shield amount is 15*petLevel + 15. For example, petLevel = 2
                                        // gives 45 hp. The chat line shows the same number.
                                        mChar.RPC_AddStatus("bubbleShield", 2, 11 + petLevel, 15 * petLevel + 15, mChar.ActorNr);
                                        Chat.SubmitChat("none", "Small Ammonite shields you with bubble (" + (15 * petLevel + 15) + "hp)", eChatType.system, eChatMode.system);
                                    }
                                    break;
                                case "p_spg":
                                    // Works only below a health fraction of 0.11 + 0.01*petLevel. For
                                    // example, petLevel = 2 means below 13% of mhp. Above it, this
                                    // breaks out before the timer check, but the timer still
                                    // counts up, so the shield can fire the moment health drops if
                                    // 60 s have passed.
                                    if (mChar.hp >= (0.01f * petLevel + 0.11f) * mChar.mhp)
                                        break;
                                    if (petTimer >= 60.0f)
                                    {
                                        petTimer = 0;
                                        // Shield amount is 30 + 10*petLevel, matching the chat text.
                                        mChar.RPC_AddStatus("iceShield", 2, 11 + petLevel, 30 + 10 * petLevel, mChar.ActorNr);
                                        Chat.SubmitChat("none", "IcePenguin shields you with ice (" + (30 + 10 * petLevel) + "hp)", eChatType.system, eChatMode.system);
                                    }
                                    break;
                                case "p_msb":
                                    // Interval is 21 - petLevel s. This case hits up to three
                                    // characters within 12 units of the hero.
                                    if (petTimer >= 21 - petLevel)
                                    {
                                        petTimer = 0;
                                        layerMask = 130816 - (1 << gameObject.layer);
                                        list = Damage.FindAreaTarget(transform.position, 12, 3 * mChar.rangeMod, layerMask);
                                        foreach (GameObject target in list)
                                        {
                                            if (target && cnt < 3)
                                            {
                                                targetChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                                                if (targetChar)
                                                {
                                                    // The counter moves only when a CharacterControl was
                                                    // found, so objects without one do not use up the
                                                    // three hits.
                                                    targetChar.RPC_AddEffectDamage(641, 12 + 2 * petLevel, 0, 0, Vector3.zero, mChar.ActorNr);
                                                    cnt++;
                                                    StartCoroutine(RPC_petEffect(target.transform.position, transform.forward, 641));
                                                    if (PhotonClient.IsInitialized())
                                                        ActionEvent("RPC_petEffect", target.transform.position, transform.forward, 641);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case "p_mcb":
                                    if (petTimer >= 21 - petLevel)
                                    {
                                        petTimer = 0;
                                        layerMask = 130816 - (1 << gameObject.layer);
                                        list = Damage.FindAreaTarget(transform.position, 8, 3 * mChar.rangeMod, layerMask);
                                        foreach (GameObject target in list)
                                        {
                                            // Up to two characters within 8 units. Damage is 20 +
                                            // 4*petLevel, with a third argument of 2.
                                            if (target && cnt < 2)
                                            {
                                                targetChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                                                if (targetChar)
                                                {
                                                    targetChar.RPC_AddDamage(642, 20 + 4 * petLevel, 2, 0, Vector3.zero, mChar.ActorNr);
                                                    cnt++;
                                                    StartCoroutine(RPC_petEffect(target.transform.position, transform.forward, 642));
                                                    if (PhotonClient.IsInitialized())
                                                        ActionEvent("RPC_petEffect", target.transform.position, transform.forward, 642);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case "p_mab":
                                    if (petTimer >= 21 - petLevel)
                                    {
                                        petTimer = 0;
                                        layerMask = 130816 - (1 << gameObject.layer);
                                        list = Damage.FindAreaTarget(transform.position, 24, 3 * mChar.rangeMod, layerMask);
                                        foreach (GameObject target in list)
                                        {
                                            // One character within 24 units. It uses damage id 642
                                            // but plays effect 643. Damage is 24 + 4*petLevel with an
                                            // upward vector.
                                            if (target && cnt < 1)
                                            {
                                                targetChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                                                if (targetChar)
                                                {
                                                    targetChar.RPC_AddDamage(642, 24 + 4 * petLevel, 5, 0, 0.3f * Vector3.up, mChar.ActorNr);
                                                    cnt++;
                                                    StartCoroutine(RPC_petEffect(target.transform.position, transform.forward, 643));
                                                    if (PhotonClient.IsInitialized())
                                                        ActionEvent("RPC_petEffect", target.transform.position, transform.forward, 643);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case "p_mrb":
                                    if (petTimer >= 60.0f)
                                    {
                                        petTimer = 0;
                                        layerMask = 130816 - (1 << gameObject.layer);
                                        // This search uses a fixed 4 instead of the rangeMod value
                                        // used elsewhere.
                                        list = Damage.FindAreaTarget(transform.position, 18, 4, layerMask);
                                        foreach (GameObject target in list)
                                        {
                                            // Deals no damage here. It only plays effect 644 at
                                            // the first target found, and that effect searches for
                                            // targets again on each client.
                                            if (target && cnt < 1)
                                            {
                                                cnt++;
                                                tPos = target.transform.position;
                                                StartCoroutine(RPC_petEffect(tPos, transform.forward, 644));
                                                if (PhotonClient.IsInitialized())
                                                    ActionEvent("RPC_petEffect", tPos, transform.forward, 644);
                                            }
                                        }
                                    }
                                    break;
                                case "p_mmb":
                                    if (petTimer >= 21f - petLevel)
                                    {
                                        petTimer = 0;
                                        layerMask = 130816 - (1 << gameObject.layer);
                                        list = Damage.FindAreaTarget(transform.position, 6, 3 * mChar.rangeMod, layerMask);
                                        foreach (GameObject target in list)
                                        {
                                            // Every character within 6 units takes petLevel + 4, with
                                            // the same value passed as the third argument.
                                            if (target)
                                            {
                                                targetChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                                                if (targetChar)
                                                    targetChar.RPC_AddDamage(645, petLevel + 4, petLevel + 4, 0, 0.3f * Vector3.up, mChar.ActorNr);
                                            }
                                        }
                                        // One effect at the pet position, while the pet exists.
                                        if (mChar.mPet)
                                        {
                                        StartCoroutine(RPC_petEffect(mChar.mPet.transform.position, transform.forward, 645));
                                        if (PhotonClient.IsInitialized())
                                            ActionEvent("RPC_petEffect", mChar.mPet.transform.position, transform.forward, 645);
                                        }
                                    }
                                    break;
                                case "p_mgb":
                                    if (petTimer >= 21f - petLevel)
                                    {
                                        petTimer = 0;
                                        layerMask = 130816 - (1 << gameObject.layer);
                                        list = Damage.FindAreaTarget(transform.position, 18, 4, layerMask);
                                        foreach (GameObject target in list)
                                        {
                                            // Up to four targets. cnt goes up before the damage
                                            // and before the CharacterControl check, so objects
                                            // without one still use a slot.
                                            if (target && cnt < 4)
                                            {
                                                cnt++;
                                                targetChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                                                if (targetChar)
                                                    targetChar.RPC_AddDamage(646, 12 + 4 * petLevel + 4 * cnt, 2, 0, Vector3.zero, mChar.ActorNr);
                                                tPos = target.transform.position;
                                                StartCoroutine(RPC_petEffect(tPos, transform.forward, 646));
                                                if (PhotonClient.IsInitialized())
                                                    ActionEvent("RPC_petEffect", tPos, transform.forward, 646);
                                            }
                                        }
                                    }
                                    break;
                                case "p_mnb":
                                    // Interval is 60 - petLevel s, and only the closest living target
                                    // within 9 is used. It plays effect 647 there and applies
                                    // nothing here.
                                    if (petTimer >= (60f - petLevel))
                                    {
                                        petTimer = 0;
                                        layerMask = 130816 - (1 << gameObject.layer);
                                        targetObject = Damage.FindClosestNonDeadTarget(transform.position, 9, layerMask);
                                        if (targetObject)
                                        {
                                            targetChar = (CharacterControl)targetObject.GetComponent(typeof(CharacterControl));
                                            if (targetChar)
                                            {
                                                StartCoroutine(RPC_petEffect(targetObject.transform.position, transform.forward, 647));
                                                if (PhotonClient.IsInitialized())
                                                    ActionEvent("RPC_petEffect", targetObject.transform.position, transform.forward, 647);
                                            }
                                        }
                                    }
                                    break;
                            }
                            break;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Plays the pet visual for tID at mPos on this client. Unknown ids do nothing. It waits one
    /// frame before spawning.
    /// </summary>
    public virtual IEnumerator RPC_petEffect(Vector3 mPos, Vector3 tDir, int tID)
    {
        // The race's body of this action is skillHit (Whale.MountCoinIconKoEvents.cs); the lines kept below call members that no file holds.
        return skillHit(mPos, tID);
#if WHALE_UNJOINED_BODIES
        UnityScript.Lang.Array list;
        int i;
        yield return null;
        switch (tID)
        {
            case 311:
                Effect.Instance(mChar.getEffectName("lc_lm1", 1), mPos, "once", 3.0f);
                break;
            case 312:
                Effect.Instance(mChar.getEffectName("lc_lm2", 1), mPos, "once", 3.0f);
                break;
            case 313:
                StartCoroutine(Effect.SplashA(mChar.getEffectName("lc_lm3", 1), mPos, 1.0f, 3.0f));
                break;
            case 411:
                Effect.Instance(mChar.getEffectName("sk_sm1", 1), mPos, "once", 5.0f);
                break;
            case 451:
                Effect.Instance(mChar.getEffectName("sk_sk1", 1), mPos, "once", 3.5f);
                Effect.Instance("Trails/TrailST2", mPos, "once", 2.0f, 2.0f, -90f, tDir);
                break;
            case 641:
                Effect.Instance("MagicWhale/ef_sephiaMissile", mPos, "once", 2.0f);
                StartCoroutine(Effect.SplashT(mChar.getEffectName("ef_Explosion", 1), mPos, 5.0f, 4.0f, 2.0f));
                break;
            case 642:
                StartCoroutine(Effect.SplashA("MagicWhale/ef_sbc1", mPos, 12.0f, 4.0f));
                break;
            case 643:
                Effect.Instance("MagicWhale/ef_slimBolt", mPos + 0.01f * Vector3.up, "once", 5.0f);
                break;
            case 644:
                // Each client searches for targets here itself, so the result depends on that
                // client's view of positions. Four targets at most.
                list = Damage.FindAreaTarget(mPos, 18, 4);
                i = 0;
                foreach (GameObject target in list)
                {
                    if (target && i < 4)
                    {
                        // Each effect gets a random rotation from 0 to 359.
                        Effect.Array(mChar.getEffectName("ef_csonde", 1), target.transform.position + 0.5f * Vector3.up, 4.0f, Random.Range(0, 360), 10.0f, 2.0f);
                        i++;
                    }
                }
                break;
            case 645:
                StartCoroutine(Effect.SplashA("MagicWhale/ef_sbm2", mPos, 6f, 2f, 1f, tDir));
                break;
            case 646:
                StartCoroutine(Effect.Array("MagicWhale/ef_sbm3", mPos, 18.0f, 4, 0.0f, "once", 5.0f, 1.0f, tDir));
                break;
            case 647:
                StartCoroutine(Effect.SplashA(mChar.getEffectName("ef_cSire", 1), mPos, 1.0f, 5.0f));
                break;
        }
#endif
    }
    /// <summary>
    /// Only the owning client starts the icon effect. Others receive it through the action event.
    /// </summary>
    public virtual void activateIcon(int nID)
    {
        if (mChar.isMine)
        {
            StartCoroutine(RPC_activateIcon1(transform.position, transform.forward, nID));
            if (PhotonClient.IsInitialized())
                ActionEvent("RPC_activateIcon1", transform.position, transform.forward, nID);
        }
    }
    public virtual IEnumerator RPC_activateIcon1(Vector3 mPos, Vector3 tDir, int tID)
    {
        // The race's body of this action is activateIcon (Whale.MountCoinIconKoEvents.cs); the lines kept below call members that no file holds.
        return activateIcon(mPos, tDir, tID);
#if WHALE_UNJOINED_BODIES
        Projector mTargetProjector;
        yield return null;
        switch (tID)
        {
            case 1:
                Effect.Instance("MagicWhale/ef_skillwhale1", transform.position, "once", 3.0f);
                break;
            case 2:
                Effect.Instance("MagicWhale/wh_target2", transform.position, "once", 3.0f);
                // The direction arrow is drawn only when the two vectors differ. It points along
                // tDir - mPos.
                if (mPos != tDir)
                    Effect.Instance("MagicWhale/wh_vector2", mPos + 1.2f * transform.forward, "once", 3.0f, 1f, 0f, tDir - mPos);
                break;
            case 3:
                mTargetProjector = (Projector)Effect.Instance("MagicWhale/wh_inprospector3", transform.position, "once", 5.0f, 2.5f).GetComponent(typeof(Projector));
                break;
            case 4:
                Effect.Instance("MagicWhale/wh_target4", transform.position, "once", 3.0f);
                if (mPos != tDir)
                    Effect.Instance("MagicWhale/wh_vector4", mPos + 1.2f * transform.forward, "once", 3.0f, 1.0f, 0.0f, tDir - mPos);
                break;
            case 5:
                mTargetProjector = (Projector)Effect.Instance("MagicWhale/wh_inprospector5", transform.position, "once", 5.0f, 2.5f).GetComponent(typeof(Projector));
                break;
            case 6:
                Effect.Instance("MagicWhale/wh_target6", transform.position, "once", 3.0f);
                if (mPos != tDir)
                    Effect.Instance("MagicWhale/wh_vector6", mPos + 1.2f * transform.forward, "once", 3.0f, 1.0f, 0.0f, tDir - mPos);
                break;
            case 7:
                mTargetProjector = (Projector)Effect.Instance("MagicWhale/wh_inprospector7", transform.position, "once", 5.0f, 2.5f).GetComponent(typeof(Projector));
                break;
        }
#endif
    }
    /// <summary>
    /// Resets the hero to standby and clears its command and target position before the camera or
    /// voice react.
    /// </summary>
    public virtual void RPC_activateIcon2(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.actionState = "standby";
        mChar.actionTime = Time.time;
        mChar.myCommand = "none";
        mChar.nPosition = transform.position;
        if (mChar.isMine)
            Camera.main.SendMessage("ActivateIcon", tID);
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
            {
                if (!exwoRcIfBD)
                    exwoRcIfBD = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/activate2", typeof(AudioClip));
                if (exwoRcIfBD)
                    this.audio.PlayOneShot(exwoRcIfBD, mChar.isMine ? 1f : 0.75f);
                else
                    Debug.LogError("Cannot find activate2 voice");
            }
    }
    /// <summary>
    /// nArray holds the id at index 0 and the knockout position at index 1. The casts throw if the
    /// types differ.
    /// </summary>
    public virtual IEnumerator RPC_ko(UnityScript.Lang.Array nArray)
    {
        // The race's body of this action is koOverride (Whale.MountCoinIconKoEvents.cs); the lines kept below call members that no file holds.
        return koOverride(nArray);
#if WHALE_UNJOINED_BODIES
        string sID;
        Vector3 mPos;
        yield return null;
        sID = (string)nArray[0];
        mPos = (Vector3)nArray[1];
        // One of two knockout effects is picked at random, 50/50.
        if (Random.Range(0, 2) == 0)
            Effect.Instance(mChar.getEffectName("ef_koA1", 1), mPos, "once", 4.0f);
        else
            Effect.Instance(mChar.getEffectName("ef_koA2", 1), mPos, "once", 4.0f);
        if (mChar.isMine && PlayerPrefs.GetInt("pvoice", 1) != 0)
        {
            if (!comment1Voice)
                comment1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/comment1", typeof(AudioClip));
            if (comment1Voice)
                this.audio.PlayOneShot(comment1Voice);
            else
                Debug.LogError("Cannot find comment1 voice");
        }
        // Teammates hear a line chosen by Game.mRand3. Any value other than 0 or 1 uses the last
        // case.
        if (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
        {
            switch (Game.mRand3)
            {
                case 0:
                    if (!awesome1Voice)
                        awesome1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/awesome1", typeof(AudioClip));
                    if (awesome1Voice)
                        this.audio.PlayOneShot(awesome1Voice);
                    else
                        Debug.LogError("Cannot find comment2 voice");
                    break;
                case 1:
                    if (!greats1Voice)
                        greats1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/greats1", typeof(AudioClip));
                    if (greats1Voice)
                        this.audio.PlayOneShot(greats1Voice);
                    else
                        Debug.LogError("Cannot find comment3 voice");
                    break;
                default:
                    if (!sharpshooter1Voice)
                        sharpshooter1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/sharpshooter1", typeof(AudioClip));
                    if (sharpshooter1Voice)
                        this.audio.PlayOneShot(sharpshooter1Voice);
                    else
                        Debug.LogError("Cannot find sharpshooter1 voice");
                    break;
            }
        }
#endif
    }
    /// <summary>
    /// nArray index 7 must hold a bool that sets mKillSpecial. Indexes 0 to 3 are also cast and
    /// must match their types.
    /// </summary>
    public virtual IEnumerator RPC_dead(UnityScript.Lang.Array nArray)
    {
        // The race's body of this action is deadState (Whale.HitEffectsDeadRevive.cs); the lines kept below call members that no file holds.
        return deadState(nArray);
#if WHALE_UNJOINED_BODIES
        string sID;
        GameObject target;
        int tID;
        int nDmg;
        AudioSource tAudio;
        GameObject g_treasure;
        Light _light;
        yield return null;
        sID = (string)nArray[0];
        target = (GameObject)nArray[1];
        tID = (int)nArray[2];
        nDmg = (int)nArray[3];
        mChar.mKillSpecial = (bool)nArray[7];
        if (mChar.isMine)
        {
            // A fresh AudioSource is added for the death sound, so the system sound does not cut
            // off the voice on the hero's own source.
            tAudio = gameObject.AddComponent<AudioSource>() as AudioSource;
            if (mChar.mKillSpecial)
                tAudio.PlayOneShot((AudioClip)Resources.Load("GameAssets/SystemSounds/deathS1", typeof(AudioClip)));
            else
                tAudio.PlayOneShot((AudioClip)Resources.Load("GameAssets/SystemSounds/deathN1", typeof(AudioClip)));
            if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            {
                if (!death1Voice)
                    death1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/death1", typeof(AudioClip));
                if (death1Voice)
                    this.audio.PlayOneShot(death1Voice);
                else
                    Debug.LogError("Cannot find death voice");
            }
            // The owner waits 3 s before the respawn point is chosen and Respawn is called.
            yield return new WaitForSeconds(3.0f);
            if (Game.mGameType == 5)
            {
                if (mChar.mTeam == 0)
                {
                    // Team 0 steps backwards through points 0 to 8, wrapping from -1 to 8. Team 1
                    // steps forward and wraps from 9 to 0.
                    BaseRush.mClockWise--;
                    if (BaseRush.mClockWise < 0)
                        BaseRush.mClockWise = 8;
                    Game.mRand = BaseRush.mClockWise;
                    // Point ids are 30 + 10*index for team 0. For example, index 3 gives 60. Team
                    // 1 uses 241 + 10*index.
                    Game.mRand2 = BaseRush.getEndPosX(30 + 10 * Game.mRand);
                    Game.mRand3 = BaseRush.getEndPosZ(30 + 10 * Game.mRand);
                }
                else
                {
                    BaseRush.mClockWise++;
                    if (BaseRush.mClockWise > 8)
                        BaseRush.mClockWise = 0;
                    Game.mRand = BaseRush.mClockWise;
                    Game.mRand2 = BaseRush.getEndPosX(241 + 10 * Game.mRand);
                    Game.mRand3 = BaseRush.getEndPosZ(241 + 10 * Game.mRand);
                }
                if (PhotonClient.IsInitialized())
                    ActionEvent("SetClockWise", Game.mRand);
            }
            else if (Game.mGameType == 6)
            {
                // The current point is used first and advanced after. Outside
                // mFirstPoint..mLastPoint it goes back to mFirstPoint.
                Game.mRand = SingleWildRush.mClockWise;
                Game.mRand2 = BaseRush.getEndPosX(70 + 10 * Game.mRand);
                Game.mRand3 = BaseRush.getEndPosZ(70 + 10 * Game.mRand);
                SingleWildRush.mClockWise++;
                if (SingleWildRush.mClockWise > SingleWildRush.mLastPoint || SingleWildRush.mClockWise < SingleWildRush.mFirstPoint)
                    SingleWildRush.mClockWise = SingleWildRush.mFirstPoint;
            }
            // Game mode 9 calls RPC_UseUlt with false. Other modes use the default.
            if (Game.mGameMode == 9)
                mChar.RPC_UseUlt(false);
            else
                mChar.RPC_UseUlt();
            mChar.Respawn();
        }
        else if (Game.mGameType > 4)
        {
            // On other clients in game types above 4, a treasure is dropped at the hero. Its name
            // holds the global counter so it is unique per drop.
            g_treasure = (GameObject)Instantiate(Resources.Load("GameAssets/Characters/Heroes/Whale/Treasure", typeof(GameObject)) as GameObject);
            g_treasure.name = eTreasureType.Treasure.ToString() + Game.mTreasureCount;
            g_treasure.transform.parent = Game.mGameManager;
            _light = (Light)g_treasure.transform.Find("Treasure03_light").GetComponent(typeof(Light));
            // Light colour follows the team. Teams outside 0 to 5 keep the prefab colour.
            switch (mChar.mTeam)
            {
                case 0:
                    _light.color = Color.yellow;
                    break;
                case 1:
                    _light.color = Color.blue;
                    break;
                case 2:
                    _light.color = Color.green;
                    break;
                case 3:
                    _light.color = Color.white;
                    break;
                case 4:
                    _light.color = Color.magenta;
                    break;
                case 5:
                    _light.color = Color.red;
                    break;
            }
            Game.mTreasureCount++;
            g_treasure.SendMessage("UpdatePos", gameObject.transform.position);
            // Resurrect count is passed before it is increased below, so the first death sends 0.
            g_treasure.SendMessage("UpdateTime", mChar.mResurrectCount);
            g_treasure.SendMessage("UpdateAlpha", mChar.mResurrectCount);
        }
        // Every client counts deaths, including the owner.
        mChar.mResurrectCount++;
#endif
    }
    public virtual IEnumerator RPC_revive(UnityScript.Lang.Array nArray)
    {
        // The race's body of this action is revive (Whale.HitEffectsDeadRevive.cs); the lines kept below call members that no file holds.
        return revive(nArray);
#if WHALE_UNJOINED_BODIES
        AudioSource tAudio;
        yield return null;
        // Index 0 is the revive position. It sets the previous, network and real positions
        // together so nothing moves between old and new spots.
        mChar.mPrevPos = (Vector3)nArray[0];
        mChar.nPosition = (Vector3)nArray[0];
        transform.position = (Vector3)nArray[0];
        mChar.isShowed = true;
        mChar.SwitchOutPosition(false, 0.0f);
        mChar.actionState = "standby";
        tAudio = gameObject.AddComponent<AudioSource>() as AudioSource;
        tAudio.PlayOneShot((AudioClip)Resources.Load("GameAssets/SystemSounds/ready", typeof(AudioClip)));

    if (mChar.isMine && PlayerPrefs.GetInt("pvoice", 1) != 0)
{
    if (!comment2Voice)
        comment2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/comment2", typeof(AudioClip));
    if (comment2Voice)
        this.audio.PlayOneShot(comment2Voice);
    else
        Debug.LogError("Cannot find comment2 voice");
}
#endif
    }
    /// <summary>
    /// Crit chance is the sum of gear bonuses, passed through lckAdjust. A crit deals floor(1.8 *
    /// nDmg). For example, 37 gives 66, and 0 stays 0.
    /// </summary>
    public virtual int getCritPlus(int nDmg)
    {
        int crit = 0;
        switch (mChar.weapon)
        {
            case "w_whl43":
            case "w_whl44":
                crit += 5;
                break;
            case "w_whl58":
                crit += 7;
                break;
        }
        switch (mChar.armor)
        {
            case "a_all43":
            case "a_all44":
                crit += 4;
                break;
            case "a_all58":
                crit += 6;
                break;
        }
        switch (mChar.accessory)
        {
            case "c_all43":
            case "c_all44":
                crit += 3;
                break;
            case "c_all58":
                crit += 5;
                break;
        }
        return (Random.Range(0, 100) < mChar.lckAdjust(crit) ? Mathf.FloorToInt(1.8f * nDmg) : nDmg);
    }
    public virtual IEnumerator onNormalAttackHit(GameObject hitObject)
    {
        // The race's body of this action is big (Whale.HitEffectsDeadRevive.cs); the lines kept below call members that no file holds.
        return big(hitObject);
#if WHALE_UNJOINED_BODIES
        bool bFirst;
        UnityScript.Lang.Array list;
        Vector3 pos;
        int i;
        yield return null;
        if (hitObject)
        {
            bFirst = true;
            // Targets are taken once, at the hit position within 5 units, and reused for all three
            // drifts.
            list = Damage.FindMoveTarget(hitObject.transform.position, 5f, gameObject, mChar.rangeMod);
            pos = hitObject.transform.position;
            // Three splashes, each 0.6 s apart: an effect at 0.25 s, then area damage 0.35 s later
            // at the same spot.
            for (i = 0; i < 3; i++)
            {
                // Each step drifts from the last position. bFirst is true only for the first step.
                pos = DriftAwayPosition(pos, list, bFirst);
                yield return new WaitForSeconds(0.25f);
                Effect.Instance("MagicWhale/wh_splash", pos, "once", 5.0f);
                yield return new WaitForSeconds(0.35f);
                // Each splash does 15 damage in 5 units. A new empty list is passed each time.
                Damage.AreaForObject(pos, 5f, 15, 2, 0.25f, mChar.mActorNr, gameObject, new ArrayList(), mChar.rangeMod);
                bFirst = false;
            }
            // If the hit object is destroyed during the waits, the final effect is skipped.
            if (Game.mGameType > 4)
                Effect.Instance("MagicWhale/wh_kakori", hitObject.transform.position, "once", 5.0f);
            else
                Effect.Instance("MagicWhale/wh_nocolor_kakori", hitObject.transform.position, "once", 5.0f);
        }
#endif
    }
    public virtual void Main()
    {
    }
}
