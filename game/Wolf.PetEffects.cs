using UnityEngine;
using UnityScript.Lang;
using System.Collections;

public partial class Wolf : MonoBehaviour
{
    private float petTimer;
    public virtual void PetUpdate()
    {
        // The valor status is re-added whenever it is missing, so it is kept on for as long as
        // this pet is equipped. The duration is 2 * 60 * 7 = 840.
        if (Stringf.getString(mChar.pet, 0, 5) == "p_ssb" && mChar.getStatus("valor1") == null)		
        {
            mChar.RPC_AddStatus("valor1", 1, 2 * 60 * 7, 0, mChar.ActorNr);
        }
        // Pet abilities run only in game types above 4, during normal play, while the wolf is
        // alive and has a pet.
        if (Game.mGameType > 4 && Game.mGameState == eGameState.Normal && mChar.hp > 0 && !(mChar.pet == "none"))
        {
            // A change of pet resets the timer and reloads the level digits, so a new pet never
            // inherits the time built up by the previous one. The first frame after a change only
            // does this setup and runs no ability.
            if (currentPet != mChar.pet)
            {
                currentPet = mChar.pet;
                // petLevel is the integer read from the pet name and acts as the pet level in every
                // formula below.
                petLevel = Stringf.getInteger(currentPet);
                petTimer = 0;
            }
            else
            {
                // Time.fixedDeltaTime is added rather than the frame time, so the timers count
                // correctly only when this runs once per physics step.
                petTimer += Time.fixedDeltaTime;
                int n = 0;
                int num2 = 0;
                UnityScript.Lang.Array array = null;
                Vector3 position = new Vector3();
                GameObject gameObject = null;
                CharacterControl target = null;
                string key = currentPet;
                switch (key)
                {
                    case "p_all1":
                    {
                        // Each trigger also adds one to the shared game mana counter besides
                        // posting the chat line.
                        if ((petTimer >= 60))
                        {
                            petTimer = 0;
                            Game.mGameMana++;
                            Chat.SubmitChat("none", "Go Go AlphaTester!", eChatType.system, eChatMode.system);
                        }
                        break;
                    }
                    case "p_all2":
                    {
                        break;
                    }
                    default:
                    {
                        // Pets are matched on the first five characters, so every level of one pet
                        // kind shares a branch and only the digits after the prefix change the
                        // numbers.
                        string str4 = Stringf.getString(currentPet, 0, 5);
                        if (str4 == "p_lcr")
                        {
                            if (petTimer >= 240f)
                            {
                                petTimer = 0;
                                Chat.SubmitChat("none", "Little Carron is happy", eChatType.system, eChatMode.system);
                            }
                        }
                        else if (str4 == "p_lmp")
                        {
                            if (petTimer >= 210f)
                            {
                                petTimer = 0;
                                Chat.SubmitChat("none", "Little Mupo is getting sleepy", eChatType.system, eChatMode.system);
                            }
                        }
                        else if (str4 == "p_lpp")
                        {
                            if (petTimer >= 300f)
                            {
                                petTimer = 0;
                                Chat.SubmitChat("none", "Little Peppon starts to complain", eChatType.system, eChatMode.system);
                            }
                        }
                        else if (str4 == "p_lct")
                        {
                            if (petTimer >= 360f)
                            {
                                petTimer = 0;
                                Chat.SubmitChat("none", "Little Cacton is rolling around", eChatType.system, eChatMode.system);
                            }
                        }
                        else if (str4 == "p_lcc")
                        {
                            if (petTimer >= 300f)
                            {
                                petTimer = 0;
                                Chat.SubmitChat("none", "Little Cocon is smiling", eChatType.system, eChatMode.system);
                            }
                        }
                        else if (str4 == "p_lpk")
                        {
                            if (petTimer >= 360f)
                            {
                                petTimer = 0;
                                Chat.SubmitChat("none", "Little Pumpkon is hungry", eChatType.system, eChatMode.system);
                            }
                        }
                        else if (str4 == "p_lcs" || str4 == "p_lms" || str4 == "p_lps")
                        {
                            // Interval and chance both scale with the pet level from the name's
                            // digits: at level 3 the check runs every 32 - 6 = 26 seconds and
                            // succeeds when the roll is below 4 + 6 = 10, so a 10% chance.
                            if ((petTimer >= (0x20 - (2 * petLevel))))
                            {
                                petTimer = 0;
                                if (Random.Range(0, 100) < (4 + (2 * petLevel)))
                                {
                                    mChar.RPC_AddStatus("float", 4, 3, 0, mChar.ActorNr);
                                }
                            }
                        }
                        else if (str4 == "p_lmc")
                        {
                            if (((petTimer >= 6f)) && (bool)mChar.mPet)
                            {
                                petTimer = 0;
                                n = 130816;
                                // Radius grows by half a unit per level: level 2 gives 0.5 + 1.0 =
                                // 1.5.
                                array = Damage.FindAreaTarget(mChar.mPet.transform.position, 0.5f + (0.5f * petLevel), 3f * mChar.rangeMod, n);
                                foreach (object obj0 in array)
                                {
                                    GameObject target3 = (GameObject) obj0;
                                    // num2 < 1 stops after the first valid target, so only one
                                    // enemy is hit per trigger even if the search returns several.
                                    if ((bool)target3 && target3 != this.gameObject && num2 < 1)
                                    {
                                        target = (CharacterControl) target3.GetComponent(typeof(CharacterControl));
                                        if ((bool)target)
                                        {
                                            num2++;
                                            target.RPC_AddDamage(311, 31 + (4 * petLevel), 0, 0, Vector3.zero, mChar.ActorNr);
                                            // The effect is started locally and also sent as an
                                            // event when the network client is up, so other
                                            // players see it; offline only the local copy plays.
                                            base.StartCoroutine(RPC_petEffect(target3.transform.position, this.mTransform.forward, 311));
                                            if (PhotonClient.IsInitialized())
                                            {
                                                ActionEvent("RPC_petEffect", target3.transform.position, this.mTransform.forward, 311);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (str4 == "p_lmn")
                        {
                            if (((petTimer >= 3f)) && (bool)mChar.mPet)
                            {
                                petTimer = 0;
                                n = 130816;
                                array = Damage.FindAreaTarget(mChar.mPet.transform.position, 0.5f + (0.5f * petLevel), 3f * mChar.rangeMod, n);
                                foreach (object obj1 in array)
                                {
                                    GameObject target4 = (GameObject) obj1;
                                    if ((bool)target4 && target4 != this.gameObject && num2 < 1)
                                    {
                                        target = (CharacterControl) target4.GetComponent(typeof(CharacterControl));
                                        if ((bool)target)
                                        {
                                            num2++;
                                            target.RPC_AddDamage(312, 11 + (4 * petLevel), 0, 0, Vector3.zero, mChar.ActorNr);
                                            base.StartCoroutine(RPC_petEffect(target4.transform.position, this.mTransform.forward, 312));
                                            if (PhotonClient.IsInitialized())
                                            {
                                                ActionEvent("RPC_petEffect", target4.transform.position, this.mTransform.forward, 312);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (str4 == "p_lmo")
                        {
                            if (!(petTimer < 9f) && (bool)mChar.mPet)
                            {
                                petTimer = 0;
                                n = 130816;
                                array = Damage.FindAreaTarget(mChar.mPet.transform.position, (3 + petLevel), (mChar.rangeMod * 3f), n);
                                foreach (object obj2 in array)
                                {
                                    GameObject target5 = (GameObject) obj2;
                                    // Compares instance IDs rather than object references to skip
                                    // the wolf itself; the result is the same exclusion as the
                                    // other branches.
                                    if (((bool)target5 && ((((Object)target5).GetInstanceID() != ((Object)this.gameObject).GetInstanceID()) && (num2 < 1))))
                                    {
                                        target = (CharacterControl) target5.GetComponent(typeof(CharacterControl));
                                        if ((bool)target)
                                        {
                                            num2++;
                                            // Damage at level 2 is 6 + 6 = 12, applied as effect
                                            // damage instead of normal damage.
                                            target.RPC_AddEffectDamage(0x139, (6 + (3 * petLevel)), 0, 0, Vector3.zero, mChar.ActorNr);
                                            base.StartCoroutine(RPC_petEffect(target5.transform.position, this.mTransform.forward, 0x139));
                                            if (PhotonClient.IsInitialized())
                                            {
                                                ActionEvent("RPC_petEffect", target5.transform.position, this.mTransform.forward, 0x139);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (str4 == "p_srp")
                        {
                            if ((petTimer >= 240f))
                            {
                                petTimer = 0;
                                Chat.SubmitChat("none", "Small RedPanda wishes you luck", eChatType.system, eChatMode.system);
                            }
                        }
                        else if (str4 == "p_skr" || str4 == "p_skg" || str4 == "p_sky" || str4 == "p_skb" || str4 == "p_skk")
                        {
                            if ((petTimer >= (45 - (2 * petLevel))))
                            {
                                petTimer = 0;
                                if ((bool)mChar.mPet)
                                {
                                    Transform kite = mChar.mPet.transform.Find("SmallNinjaKite_tri/kite");
                                    if ((bool)kite)
                                    {
                                        // Removing the wolf's own layer bit from the mask keeps
                                        // the search from returning the wolf's own side on that
                                        // layer; this only changes the mask if that bit is set in
                                        // the base mask.
                                        n = 130816 - (1 << this.gameObject.layer);
                                        // The search centre takes the kite's x and z but the
                                        // wolf's height, so the area is measured at ground level
                                        // under the kite rather than at the kite's height in the
                                        // air.
                                        array = Damage.FindAreaTarget(new Vector3(kite.position.x, this.mTransform.position.y, kite.position.z), 15f, 3f * mChar.rangeMod, n);
                                        foreach (object obj9 in array)
                                        {
                                            GameObject gameObject6 = (GameObject) obj9;
                                            if ((bool)gameObject6)
                                            {
                                                target = (CharacterControl) gameObject6.GetComponent(typeof(CharacterControl));
                                                if ((bool)target)
                                                {
                                                    target.RPC_AddStatus("awareness", 2, 1, 0, mChar.ActorNr);
                                                }
                                            }
                                        }
                                        base.StartCoroutine(RPC_petEffect(kite.position, this.mTransform.forward, 451));
                                        if (PhotonClient.IsInitialized())
                                        {
                                            ActionEvent("RPC_petEffect", kite.position, this.mTransform.forward, 451);
                                        }
                                    }
                                }
                            }
                        }
                        else if (str4 == "p_skm")
                        {
                            if ((petTimer >= 15f))
                            {
                                petTimer = 0;
                                if (Random.Range(0, 100) < 30)
                                {
                                    mChar.RPC_AddStatus("wash", 4, 3, 0, mChar.ActorNr);
                                }
                            }
                        }
                        else if (str4 == "p_sfb")
                        {
                            if ((petTimer >= 60))
                            {
                                petTimer = 0;
                                mChar.RPC_AddStatus("bless", 1, 11 + petLevel, 0, mChar.ActorNr);
                                Chat.SubmitChat("none", "Small FlowerBug wish you happy Mother's Day", eChatType.system, eChatMode.system);
                            }
                        }
                        else if (str4 == "p_sim")
                        {
                            if ((petTimer >= 45f) && (bool)mChar.mPet)
                            {
                                petTimer = 0;
                                n = 130816 - (1 << this.gameObject.layer);
                                array = Damage.FindAreaTarget(mChar.mPet.transform.position, 5f, (3f * mChar.rangeMod), n);
                                foreach (object obj6 in array)
                                {
                                    GameObject gameObject3 = (GameObject) obj6;
                                    if ((bool)gameObject3)
                                    {
                                        target = (CharacterControl) gameObject3.GetComponent(typeof(CharacterControl));
                                        if ((bool)target)
                                        {
                                            target.RPC_AddStatus("ice", 2, petLevel + 1, 0, mChar.ActorNr);
                                        }
                                    }
                                }
                                base.StartCoroutine(RPC_petEffect(mChar.mPet.transform.position, this.mTransform.forward, 0x19b));
                                if (PhotonClient.IsInitialized())
                                {
                                    ActionEvent("RPC_petEffect", mChar.mPet.transform.position, this.mTransform.forward, 0x19b);
                                }
                            }
                        }
                        else if (str4 == "p_sam")
                        {
                            if ((petTimer >= 120))
                            {
                                petTimer = 0;
                                // The shield value and the chat text use the same formula, 15 *
                                // level + 15, so at level 2 both say 45 hp; keep them in step when
                                // changing one.
                                mChar.RPC_AddStatus("bubbleShield", 2, 11 + petLevel, (15 * petLevel) + 15, mChar.ActorNr);
                                Chat.SubmitChat("none", ("Small Ammonite shields you with bubble (" + ((15 * petLevel) + 15)) + "hp)", eChatType.system, eChatMode.system);
                            }
                        }
                        else if (str4 == "p_spg")
                        {
                            // Fires only when both the low-health test and the timer pass, and the
                            // timer keeps running while health is high, so the shield can come up
                            // at once when health drops after the first 60 seconds. At level 4 the
                            // threshold is 0.15 of max hp.
                            if ((mChar.hp < (((0.01f * petLevel) + 0.11f) * mChar.mhp)) && (petTimer >= 60))
                            {
                                petTimer = 0;
                                mChar.RPC_AddStatus("iceShield", 2, 11 + petLevel, 30 + (10 * petLevel), mChar.ActorNr);
                                // At level 3 this gives a 60 hp shield, and the message shows the
                                // same figure.
                                Chat.SubmitChat("none", ("IcePenguin shields you with ice (" + (30 + (10 * petLevel))) + "hp)", eChatType.system, eChatMode.system);
                            }
                        }
                        else if (str4 == "p_msb")
                        {
                            // Cooldown shortens by one second per level: level 5 fires every 16
                            // seconds.
                            if ((petTimer >= (((float) 0x15) - petLevel)))
                            {
                                petTimer = 0;
                                n = 130816 - (1 << this.gameObject.layer);
                                array = Damage.FindAreaTarget(this.mTransform.position, 12f, 3f * mChar.rangeMod, n);
                                foreach (object obj7 in array)
                                {
                                    GameObject gameObject4 = (GameObject) obj7;
                                    // Up to three targets are hit per trigger.
                                    if ((bool)gameObject4 && (num2 < 3))
                                    {
                                        target = (CharacterControl) gameObject4.GetComponent(typeof(CharacterControl));
                                        if ((bool)target)
                                        {
                                            target.RPC_AddEffectDamage(0x281, 12 + (2 * petLevel), 0, 0, Vector3.zero, mChar.ActorNr);
                                            num2++;
                                            base.StartCoroutine(RPC_petEffect(gameObject4.transform.position, this.mTransform.forward, 0x281));
                                            if (PhotonClient.IsInitialized())
                                            {
                                                ActionEvent("RPC_petEffect", gameObject4.transform.position, this.mTransform.forward, 0x281);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (str4 == "p_mcb")
                        {
                            if ((petTimer >= (((float) 0x15) - petLevel)))
                            {
                                petTimer = 0;
                                n = 130816 - (1 << this.gameObject.layer);
                                array = Damage.FindAreaTarget(this.mTransform.position, 8f, 3f * mChar.rangeMod, n);
                                foreach (object obj8 in array)
                                {
                                    GameObject gameObject5 = (GameObject) obj8;
                                    // Up to two targets are hit per trigger.
                                    if ((bool)gameObject5 && (num2 < 2))
                                    {
                                        target = (CharacterControl) gameObject5.GetComponent(typeof(CharacterControl));
                                        if ((bool)target)
                                        {
                                            target.RPC_AddDamage(0x282, 20 + (4 * petLevel), 2, 0, Vector3.zero, mChar.ActorNr);
                                            num2++;
                                            base.StartCoroutine(RPC_petEffect(gameObject5.transform.position, this.mTransform.forward, 0x282));
                                            if (PhotonClient.IsInitialized())
                                            {
                                                ActionEvent("RPC_petEffect", gameObject5.transform.position, this.mTransform.forward, 0x282);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (str4 == "p_mab")
                        {
                            if (((petTimer >= (21f - petLevel))))
                            {
                                petTimer = 0;
                                n = 130816 - (1 << this.gameObject.layer);
                                array = Damage.FindAreaTarget(this.mTransform.position, 24f, (mChar.rangeMod * 3f), n);
                                foreach (object obj4 in array)
                                {
                                    GameObject target6 = (GameObject) obj4;
                                    if ((bool)target6 && (num2 < 1))
                                    {
                                        target = (CharacterControl) target6.GetComponent(typeof(CharacterControl));
                                        if ((bool)target)
                                        {
                                            // The effect ID sent for display is 643 while the
                                            // damage ID is 642, so the two are not interchangeable
                                            // here.
                                            target.RPC_AddDamage(642, (24 + (4 * petLevel)), 5, 0, 0.3f * Vector3.up, mChar.ActorNr);
                                            num2++;
                                            base.StartCoroutine(RPC_petEffect(target6.transform.position, this.mTransform.forward, 643));
                                            if (PhotonClient.IsInitialized())
                                            {
                                                ActionEvent("RPC_petEffect", target6.transform.position, this.mTransform.forward, 643);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (str4 == "p_mrb")
                        {
                            if ((petTimer >= 60f))
                            {
                                petTimer = 0;
                                n = 130816 - (1 << this.gameObject.layer);
                                // This search uses a fixed 4 instead of scaling with the wolf's
                                // range modifier, unlike most branches above.
                                array = Damage.FindAreaTarget(this.mTransform.position, 18f, 4f, n);
                                foreach (object obj5 in array)
                                {
                                    GameObject gameObject2 = (GameObject) obj5;
                                    if ((bool)gameObject2 && (num2 < 1))
                                    {
                                        num2++;
                                        position = gameObject2.transform.position;
                                        base.StartCoroutine(RPC_petEffect(position, this.mTransform.forward, 644));
                                        if (PhotonClient.IsInitialized())
                                        {
                                            ActionEvent("RPC_petEffect", position, this.mTransform.forward, 644);
                                        }
                                    }
                                }
                            }
                        }
                        else if (str4 == "p_mmb")
                        {
                            if ((petTimer >= (21f - petLevel)))
                            {
                                petTimer = 0;
                                n = 130816 - (1 << this.gameObject.layer);
                                array = Damage.FindAreaTarget(this.mTransform.position, 6f, 3f * this.mChar.rangeMod, n);
                                foreach (object obj3 in array)
                                {
                                    GameObject obj10 = (GameObject) obj3;
                                    if ((bool)obj10)
                                    {
                                        target = (CharacterControl) obj10.GetComponent(typeof(CharacterControl));
                                        if ((bool)target)
                                        {
                                            // Every target in range is hit, with no cap on the
                                            // count; both damage values equal level + 4.
                                            target.RPC_AddDamage(645, petLevel + 4, petLevel + 4, 0, 0.3f * Vector3.up, this.mChar.ActorNr);
                                        }
                                    }
                                }
                                if ((bool)mChar.mPet)
                                {
                                base.StartCoroutine(RPC_petEffect(mChar.mPet.transform.position, this.mTransform.forward, 645));
                                if (PhotonClient.IsInitialized())
                                {
                                    ActionEvent("RPC_petEffect", mChar.mPet.transform.position, this.mTransform.forward, 645);
                                }
                                }
                            }
                        }
                        else if (str4 == "p_mgb")
                        {
                            if ((petTimer >= (21f - petLevel)))
                            {
                                petTimer = 0;
                                n = 130816 - (1 << this.gameObject.layer);
                                array = Damage.FindAreaTarget(this.mTransform.position, 18f, 4f, n);
                                foreach (object obj11 in array)
                                {
                                    GameObject gameObject7 = (GameObject) obj11;
                                    if ((bool)gameObject7 && (num2 < 4))
                                    {
                                        // The hit count goes up for every live object found, even
                                        // one without a CharacterControl, so such objects still
                                        // use up one of the four slots.
                                        num2++;
                                        target = (CharacterControl) gameObject7.GetComponent(typeof(CharacterControl));
                                        if ((bool)target)
                                        {
                                            // Damage grows with the hit order because num2 is
                                            // incremented before the call: at level 2 the first
                                            // target takes 12 + 8 + 4 = 24 and the fourth takes 12
                                            // + 8 + 16 = 36.
                                            target.RPC_AddDamage(646, 12 + (4 * petLevel) + (4 * num2), 2, 0, Vector3.zero, mChar.ActorNr);
                                        }
                                        position = gameObject7.transform.position;
                                        base.StartCoroutine(RPC_petEffect(position, this.mTransform.forward, 646));
                                        if (PhotonClient.IsInitialized())
                                        {
                                            ActionEvent("RPC_petEffect", position, this.mTransform.forward, 646);
                                        }
                                    }
                                }
                            }
                        }
                        else if ((str4 == "p_mnb") && (petTimer >= (60 - petLevel)))
                        {
                            petTimer = 0;
                            n = 130816 - (1 << this.gameObject.layer);
                            // Only the single closest non-dead target within 9 units is chosen.
                            gameObject = Damage.FindClosestNonDeadTarget(this.mTransform.position, 9f, n);
                            if ((bool)gameObject)
                            {
                                target = (CharacterControl) gameObject.GetComponent(typeof(CharacterControl));
                                if ((bool)target)
                                {
                                    base.StartCoroutine(RPC_petEffect(gameObject.transform.position, this.mTransform.forward, 647));
                                    if (PhotonClient.IsInitialized())
                                    {
                                        ActionEvent("RPC_petEffect", gameObject.transform.position, this.mTransform.forward, 647);
                                    }
                                }
                            }
                        }
                        break;
                    }
                }
            }
        }
    }

    public virtual IEnumerator RPC_petEffect(Vector3 mPos, Vector3 tDir, int tID)
    {
        // The effect coroutine uses only the position and the ID; the direction argument is not
        // passed on.
        return new PetEffectGenerator(mPos, tID, this).GetEnumerator();
    }

    public virtual void activateIcon(int nID)
    {
        // Only the owning client starts the icon activation and broadcasts it, so it runs once per
        // owner and is not sent again by the copies on other clients.
        if (mChar.isMine)
        {
            base.StartCoroutine(RPC_activateIcon1(this.mTransform.position, this.mTransform.forward, nID));
            if (PhotonClient.IsInitialized())
            {
                ActionEvent("RPC_activateIcon1", this.mTransform.position, this.mTransform.forward, nID);
            }
        }
    }

    public virtual IEnumerator RPC_activateIcon1(Vector3 mPos, Vector3 tDir, int tID)
    {
        return new ActivateIconGenerator(mPos, tDir, tID, this).GetEnumerator();
    }

    public virtual void RPC_activateIcon2(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.actionState = "standby";
        mChar.actionTime = Time.time;
        mChar.myCommand = "none";
        mChar.nPosition = this.mTransform.position;
        if (mChar.isMine)
        {
            Camera.main.SendMessage("ActivateIcon", tID);
        }
        // Voice lines play only while the player voice setting is on; it counts as on when the
        // setting has never been saved.
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
        if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7) {
            // The clip is loaded on first use and cached in the field, so later activations skip
            // the resource lookup.
            if (!activateVoice2) activateVoice2 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/activate2", typeof(AudioClip));
            // The owner hears the voice at full volume and teammates at 0.75.
            if (activateVoice2) audio.PlayOneShot(activateVoice2, (mChar.isMine)? 1f: 0.75f); else Debug.LogError("Cannot find activate2 voice");
        }
    }

    public virtual IEnumerator RPC_ko(UnityScript.Lang.Array nArray)
    {
        return new KnockOutGenerator(nArray, this).GetEnumerator();
    }

    public virtual IEnumerator RPC_dead(UnityScript.Lang.Array nArray)
    {
        return new DeadRoutine(nArray, this).GetEnumerator();
    }
	
    public virtual IEnumerator RPC_revive(UnityScript.Lang.Array nArray)
    {
        return new ReviveRoutine(nArray, this).GetEnumerator();
    }

    /// <summary>
    /// Crit chance is the sum of gear bonuses, passed through the luck adjustment, then rolled
    /// against 0 to 99; a crit deals 1.8 times the damage rounded down.
    /// </summary>
    public virtual int getCritPlus(int nDmg)
    {
        int x = 0;
        string weapon = this.mChar.weapon;
        // A null slot adds no bonus and is skipped without error.
        if (weapon != null)
        {
            // Weapon 43 and 44 add 5 and weapon 58 adds 7; any other weapon adds nothing. The
            // armor and accessory checks below follow the same pattern.
            if (!(weapon == "w_wlf43") && !(weapon == "w_wlf44"))
            {
                if (weapon == "w_wlf58")
                {
                    x += 7;
                }
            }
            else
            {
                x += 5;
            }
        }
        string armor = this.mChar.armor;
        if (armor != null)
        {
            if (!(armor == "a_all43") && !(armor == "a_all44"))
            {
                if (armor == "a_all58")
                {
                    x += 6;
                }
            }
            else
            {
                x += 4;
            }
        }
        string accessory = this.mChar.accessory;
        if (accessory != null)
        {
            if (!(accessory == "c_all43") && !(accessory == "c_all44"))
            {
                if (accessory == "c_all58")
                {
                    x += 5;
                }
            }
            else
            {
                x += 3;
            }
        }
        // Example: wolf weapon 58, armor 43 and accessory 58 sum to 7 + 4 + 5 = 16 before luck; a
        // 50-damage hit becomes FloorToInt(90.0) = 90.
        return (UnityEngine.Random.Range(0, 100) >= this.mChar.lckAdjust(x))
            ? nDmg
            : Mathf.FloorToInt(1.8f * nDmg);
    }
	

    public virtual IEnumerator onNormalAttackHit(GameObject hitObject)
    {
        return new OnNormalAttackHitRoutine(hitObject, this).GetEnumerator();
    }

    public virtual void Main()
    {
    }

#if WOLF_REPEAT // generator half of nAttack1; its body is built from nAttack1 in Wolf.NormalAttacks.cs
    [System.Serializable]
    internal sealed partial class NAttack1Generator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal UnityEngine.Vector3 mPos;
        internal UnityEngine.Vector3 tDir;
        internal Wolf self;

        public NAttack1Generator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Wolf self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.self = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            // Each call returns a fresh enumerator, so the same generator can be run more than
            // once without shared progress.
            return new NAttack1Enumerator(this.mPos, this.tDir, this.self);
        }

        [System.Serializable]
        internal sealed partial class NAttack1Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int count;
            internal int index;
            internal int damage;
            internal int mask;
            internal UnityScript.Lang.Array targets;
            internal int hits;
            internal UnityEngine.Vector3 position;
            internal bool found;
            internal UnityEngine.GameObject targetObject;
            internal CharacterControl targetControl;
            internal System.Collections.IEnumerator targetEnumerator;
            internal UnityEngine.Vector3 mPos;
            internal UnityEngine.Vector3 tDir;
            internal Wolf self;

            public NAttack1Enumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Wolf self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.self = self_;
            }
        }
    }
#endif
    // The coroutine classes named above, each running the method that holds its body.
    internal sealed class DeadRoutine : Routine { public DeadRoutine(UnityScript.Lang.Array nArray, Wolf self_) : base(self_.death(nArray)) {} }
    internal sealed class ReviveRoutine : Routine { public ReviveRoutine(UnityScript.Lang.Array nArray, Wolf self_) : base(self_.revive(nArray)) {} }
    internal sealed class OnNormalAttackHitRoutine : Routine { public OnNormalAttackHitRoutine(GameObject hitObject, Wolf self_) : base(self_.combatComboHit(hitObject)) {} }
}
