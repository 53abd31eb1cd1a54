/*
 * Runs the Cat character's support skills, their hit effects, emotes and item use. Each effect or
 * voice clip is loaded from Resources the first time it is needed and kept in a field for later
 * calls. Visuals and voices play whenever a method runs, but damage, heals and statuses are
 * applied only when mChar.isMine. Longer skills hand their arguments to a routine or generator
 * object and return its enumerator so they can run as coroutines. The support-fire RPCs share the
 * supportFireCannons list, one firing a cannon by index and another fading and clearing all of
 * them. doEmotion and useItem start an action locally and pass the same arguments to ActionEvent.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

public partial class Cat : MonoBehaviour
{
    /// <summary>
    /// Wraps pillagePlunge(mPos, tDir) in a PillagePlungeRoutine and returns its enumerator so a
    /// caller can pass it to StartCoroutine; tID is not forwarded.
    /// </summary>
    public virtual IEnumerator RPC_pillagePlunge(Vector3 mPos, Vector3 tDir, int tID)
    {
        return new PillagePlungeRoutine(mPos, tDir, this).GetEnumerator();
    }

    public virtual void RPC_pillagePlunge_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        // The cast to Object makes the comparison use Unity's equality, so a destroyed or
        // never-loaded asset both count as null and trigger a reload.
        if ((Object) pillagePlungeHitEffect == (Object) null)
            pillagePlungeHitEffect =
                (GameObject)
                    Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/pillagePlunge_hit", typeof(GameObject));

        // If Resources.Load found nothing the field stays null, so the load is tried again on the
        // next hit and each miss is logged.
        if (pillagePlungeHitEffect)
            Instantiate(pillagePlungeHitEffect, hitPos, Quaternion.identity);
        else
            Debug.LogError("Cannot find pillagePlunge_hit Effect");
    }

    /// <summary>
    /// Hands the cast position, direction and this Cat to SupportFireGenerator and returns its
    /// enumerator for use as a coroutine.
    /// </summary>
    public virtual IEnumerator RPC_supportFire(Vector3 mPos, Vector3 tDir, int tID)
    {
        return new SupportFireGenerator(mPos, tDir, this).GetEnumerator();
    }

    /// <summary>
    /// Ends support fire only if the character is still attacking with the supportFire command; if
    /// the state was already changed by something else, the cannons are left alone.
    /// </summary>
    public virtual void RPC_supportFire0(Vector3 mPos, Vector3 tDir, int tID)
    {
        if (mChar.actionState == "attack" && mChar.myCommand == "supportFire")
        {
            mChar.actionState = "standby";
            // Resetting actionTime to now marks when the standby state began.
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            // Syncing nPosition with the current transform keeps the character from being moved
            // toward an older target position after the skill ends.
            mChar.nPosition = transform_0.position;

            if (supportFireCannons != null)
            {
                foreach (GameObject i in supportFireCannons)
                {
                    // BroadcastMessage reaches the cannon and all of its children;
                    // DontRequireReceiver means objects without an AlphaTimerFadeOut handler cause
                    // no error. Each cannon fades over 0.5 seconds.
                    i.BroadcastMessage("AlphaTimerFadeOut", 0.50f, SendMessageOptions.DontRequireReceiver);
                }

                // Clearing the list after the fade request means a later RPC_supportFire_fire with
                // any tID finds no cannon and only spawns its effects.
                supportFireCannons.clear();
            }
        }
    }

    public virtual void RPC_supportFire_fire(Vector3 firePos, Vector3 fireDir, int tID)
    {
        // tID selects the cannon in supportFireCannons; an index at or past the list length skips
        // the cannon animation but still spawns the smoke and fire effects below.
        if ((object) supportFireCannons != null && tID < supportFireCannons.length)
        {
            GameObject gameObject = (GameObject) supportFireCannons[tID];
            if (gameObject)
            {
                // Rewind puts the clip back to its start so the fire animation plays from the
                // beginning even if it was still playing from the previous shot.
                gameObject.animation.Rewind();
                gameObject.animation.Play("fire");
            }
            else
                Debug.LogError("Cannot find supportCannon" + tID);
        }

        // Smoke and fire effects are both oriented along fireDir with LookRotation, so a zero
        // fireDir gives no defined facing.
        if ((Object) supportFireSmokeEffect == (Object) null) supportFireSmokeEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/supportFire_smoke", typeof(GameObject));
        if (supportFireSmokeEffect)
            Instantiate(supportFireSmokeEffect, firePos, Quaternion.LookRotation(fireDir));
        else
            Debug.LogError("Cannot find supportFire_smoke gameObject");
        if ((Object) supportFireFireEffect == (Object) null)
            supportFireFireEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/supportFire_fire", typeof(GameObject));
        if (supportFireFireEffect)
        {
            GameObject gameObject2 = (GameObject) Instantiate(supportFireFireEffect, firePos, Quaternion.LookRotation(fireDir));
            // The spawned fire object is told which actor fired it through Init(mChar.ActorNr); if
            // the prefab lacks a Cat_supportFire component the effect still spawns without it.
            Cat_supportFire component = (Cat_supportFire) gameObject2.GetComponent(typeof(Cat_supportFire));
            if ((Object) component)
                component.Init(mChar.ActorNr);
        }
        else
            Debug.LogError("Cannot find supportFire_fire gameObject");
    }

    /// <summary>
    /// The impact effect spawns on every client, while the damage pass below runs only on the
    /// owning one.
    /// </summary>
    public virtual void RPC_supportFire_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        if ((Object) supportFireHitEffect == (Object) null)
            supportFireHitEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/supportFire_hit", typeof(GameObject));
        if (supportFireHitEffect)
            Instantiate(supportFireHitEffect, hitPos, Quaternion.identity);
        else
            Debug.LogError("Cannot find supportFire_hit Effect");

        if (mChar.isMine)
        {
            // The target mask is 0x1ff00 minus the bit of this object's own layer, so the caster's
            // layer is left out of the search.
            int split = 0x1ff00 - (1 << gameObject.layer);
            // Targets come from Damage.FindAreaTarget with 8 and 3 and are passed through
            // Damage.RemoveDeadChar before each is hit.
            foreach (GameObject localObject2 in Damage.RemoveDeadChar(Damage.FindAreaTarget(hitPos, 8f, 3f, split)))
            {
                // Damage is talAdjust(50) plus a flat 200; for example, if talAdjust(50) returns
                // 120, each target is hit for 320.
                mChar.hit(444, localObject2, mChar.talAdjust(50) + 200, 3, 0, Vector3.zero);
            }
        }
    }


    /// <summary>
    /// Plays the shared support voice, but only when voices are on (the pvoice pref, default 1),
    /// the game type is above 4 and Game.mTeam equals mOriginalLayer - 7. Unlike the per-skill
    /// voices, being the owner alone does not qualify.
    /// </summary>
    private void  onSupport()
    {
        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
        {
            if ((Object) supportVoice == (Object) null)
                supportVoice =
                    (AudioClip)
                        Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/support", typeof(AudioClip));
            // The owner hears the clip at full volume and every other listener at 0.75.
            if (supportVoice)
                this.audio.PlayOneShot(supportVoice, !mChar.isMine ? 0.75f : 1f);
            else
                Debug.LogError("Cannot find support voice");
        }
    }

    /// <summary>
    /// Only this Cat is passed to ObsidianFangGenerator; the position, direction and tID arguments
    /// are not used.
    /// </summary>
    public virtual IEnumerator RPC_obsidianFang(Vector3 mPos, Vector3 tDir, int tID)
    {
        return new ObsidianFangGenerator(this).GetEnumerator();
    }

    public virtual void RPC_obsidianFang_hit(Vector3 hitPos, Vector3 hitDir, int tID)
    {
        // This hit effect is loaded from the Wolf asset folder and faces along hitDir.
        if ((Object) obsidianFangHitEffect == (Object) null)
            obsidianFangHitEffect =
                (GameObject)
                    Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/obsidianFang_hit", typeof(GameObject));
        if (obsidianFangHitEffect)
            Instantiate(obsidianFangHitEffect, hitPos, Quaternion.LookRotation(hitDir));
        else
            Debug.LogError("Cannot find obsidianFang_hit Effect");
    }

    /// <summary>
    /// Puts stunningGround on a 600-second timeout before any visuals or damage, so the timeout is
    /// set on every client that runs this.
    /// </summary>
    public virtual void RPC_stunningGround(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.addTimeOut("stunningGround", 600f);
        if ((Object) stunningGroundRingEffect == (Object) null)
            stunningGroundRingEffect =
                (GameObject)
                    Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/stunningGround_ring", typeof(GameObject));
        if (stunningGroundRingEffect)
            mChar.createEffect(stunningGroundRingEffect, transform_0.position, Quaternion.identity);
        else
            Debug.LogError("Cannot find stunningGround_ring Effect");

        // Squared distances are compared to avoid a square root; the main camera shakes only when
        // it is within 20 units of the caster.
        if ((Camera.main.transform.position - transform_0.position).sqrMagnitude < (20f) * (20f))
            Camera.main.SendMessage("AddCamereShake", 0.3f);


        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
        {
            // Voices play for the owner, or for anyone on the same team when the game type is
            // above 4.
            if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
            {
                // Random.Range with integer bounds excludes the upper bound, so this picks 0 or 1
                // and each of the two voice lines plays about half the time.
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    if ((Object) stunningGroundVoice1 == (Object) null)
                        stunningGroundVoice1 =
                            (AudioClip)
                                Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/stunningGround1",
                                    typeof(AudioClip));
                    if (stunningGroundVoice1)
                        this.audio.PlayOneShot(stunningGroundVoice1, !mChar.isMine ? 0.75f : 1f);
                    else
                        Debug.LogError("Cannot find stunningGround1 voice");
                }
                else
                {
                    if ((Object) stunningGroundVoice2 == (Object) null)
                        stunningGroundVoice2 =
                            (AudioClip)
                                Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/stunningGround2",
                                    typeof(AudioClip));
                    if (stunningGroundVoice2)
                        this.audio.PlayOneShot(stunningGroundVoice2, !mChar.isMine ? 0.75f : 1f);
                    else
                        Debug.LogError("Cannot find stunningGround2 voice");
                }
            }
        }

        if (mChar.isMine)
        {
            // The skill level is the Bison type level clamped to 0..60. If it is above the
            // character's level, the two are averaged and floored: type level 40 with Lv 20 gives
            // floor(0.5 * 60) = 30.
            int i = Mathf.Clamp(CharacterData.getTypeLv("Bison"), 0, 60);
            if (i > mChar.Lv)
                i = Mathf.FloorToInt(0.5f * (i + mChar.Lv));
            // A level of 0 means nothing is applied and an error is logged, so a character with no
            // Bison levels gets no stun.
            if (i > 0)
            {
                int split = 0x1ff00 - (1 << gameObject.layer);
                // Unlike support fire, this list is not filtered through RemoveDeadChar; every
                // target in the area is hit with the level value in two arguments and an upward
                // direction.
                foreach (GameObject localObject2 in Damage.FindAreaTarget(transform_0.position, 6f, 4f, split))
                {
                    mChar.hit(172, localObject2, i, i, 0, Vector3.up);
                }
            }
            else
            {
                Debug.LogError("Support Skill Error");
            }
        }
    }

    public virtual void RPC_psalmOfEnergy(Vector3 mPos, Vector3 tDir, int tID)
    {
        // Puts psalmOfEnergy on a 600-second timeout and plays the team support voice through
        // onSupport.
        mChar.addTimeOut("psalmOfEnergy", 600f);
        onSupport();
        if ((Object) psalmOfEnergyRingEffect == (Object) null)
            psalmOfEnergyRingEffect =
                (GameObject)
                    Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/psalmOfEnergy_ring", typeof(GameObject));
        if (psalmOfEnergyRingEffect)
            mChar.createEffect(psalmOfEnergyRingEffect, transform_0.position, Quaternion.identity);
        else
            Debug.LogError("Cannot find psalmOfEnergy_ring Effect");

        if (mChar.isMine)
        {
            int i = Mathf.Clamp(CharacterData.getTypeLv("Panda"), 0, 60);
            if (i > mChar.Lv)
                i = Mathf.FloorToInt(0.5f * (i + mChar.Lv));
            if (i > 0)
            {
                // The caster heals itself with the full level value, passed in the fourth heal
                // slot.
                mChar.RPC_AddHeal(173, 0, 0, i, 0, 0, mChar.ActorNr);
                // The mask holds only the caster's own layer, so the search finds allies rather
                // than enemies.
                int split = 1 << gameObject.layer;
                int j = 0;
                foreach (GameObject localObject0 in Damage.FindAreaTarget(transform_0.position, 12f, 4f, split))
                {
                    // The caster is skipped, and at most five other objects are processed. j
                    // counts every object that passes this check even if it has no
                    // CharacterControl, so such objects still use up one of the five places.
                    if ((localObject0 != this.gameObject) && j < 5)
                    {
                        var component = (CharacterControl) localObject0.GetComponent(typeof(CharacterControl));
                        if (component)
                            component.RPC_AddHeal(173, 0, 0, Mathf.FloorToInt(i * 0.5f), 0, 0, mChar.ActorNr);
                        j++;
                    }
                }
            }
            else
            {
                Debug.LogError("Support Skill Error");
            }
        }
    }

    /// <summary>
    /// Puts seaAegis on a 600-second timeout; the ring effect here takes the caster's rotation
    /// instead of identity.
    /// </summary>
    public virtual void RPC_seaAegis(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.addTimeOut("seaAegis", 600f);
        if ((Object) seaAegisRingEffect == (Object) null)
            seaAegisRingEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/seaAegis_ring", typeof(GameObject));
        if (seaAegisRingEffect)
            mChar.createEffect(seaAegisRingEffect, transform_0.position, transform_0.rotation);
        else
            Debug.LogError("Cannot find assassinate_hit Effect");
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
        {
            if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
            {
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    if ((Object) seaAegisVoice1 == (Object) null)
                        seaAegisVoice1 =
                            (AudioClip)
                                Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/seaAegis1",
                                    typeof(AudioClip));
                    if (seaAegisVoice1)
                        this.audio.PlayOneShot(seaAegisVoice1, !mChar.isMine ? 0.75f : 1f);
                    else
                        Debug.LogError("Cannot find seaAegis1 voice");
                }
                else
                {
                    if ((Object) seaAegisVoice2 == (Object) null)
                        seaAegisVoice2 =
                            (AudioClip)
                                Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/seaAegis2",
                                    typeof(AudioClip));
                    if (seaAegisVoice2)
                        this.audio.PlayOneShot(seaAegisVoice2, !mChar.isMine ? 0.75f : 1f);
                    else
                        Debug.LogError("Cannot find seaAegis2 voice");
                }
            }
        }
        if (mChar.isMine)
        {
            int i = Mathf.Clamp(CharacterData.getTypeLv("Whale"), 0, 60);
            if (i > mChar.Lv)
                i = Mathf.FloorToInt(0.5f * (i + mChar.Lv));
            // On the owner, adds the seaAegis status to the caster with 9, 12 and the level value,
            // credited to the caster's ActorNr.
            if (i > 0)
                mChar.RPC_AddStatus("seaAegis", 9, 12, i, mChar.ActorNr);
            else
                Debug.LogError("Support Skill Error");
        }
    }

    /// <summary>
    /// Hands tID and this Cat to AssassinateGenerator; the position and direction arguments are not
    /// passed on.
    /// </summary>
    public virtual IEnumerator RPC_assassinate(Vector3 mPos, Vector3 tDir, int tID)
    {
        return new AssassinateGenerator(tID, this).GetEnumerator();
    }

    /// <summary>
    /// Puts zephyrLore on a 600-second timeout and plays the team support voice.
    /// </summary>
    public virtual void RPC_zephyrLore(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.addTimeOut("zephyrLore", 600f);
        onSupport();
        if ((Object) zephyrLoreRingEffect == (Object) null)
            zephyrLoreRingEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/zephyrLore_ring", typeof(GameObject));
        if (zephyrLoreRingEffect)
            mChar.createEffect(zephyrLoreRingEffect, transform_0.position, Quaternion.identity);
        else
            Debug.LogError("Cannot find zephyrLore_ring Effect");
        if (mChar.isMine)
        {
            // Uses the same level rule as the other support skills with the Chameleon level, then
            // puts a zephyrLore status on the caster alone.
            int i = Mathf.Clamp(CharacterData.getTypeLv("Chameleon"), 0, 60);
            if (i > mChar.Lv)
                i = Mathf.FloorToInt(0.5f * (i + mChar.Lv));
            if (i > 0)
                mChar.RPC_AddStatus("zephyrLore", 9, 12, i, mChar.ActorNr);
            else
                Debug.LogError("Support Skill Error");
        }
    }

    /// <summary>
    /// Returns the MineWalkerGenerator enumerator for this Cat; the arguments are not passed on.
    /// </summary>
    public virtual IEnumerator RPC_mineWalker(Vector3 mPos, Vector3 tDir, int tID)
    {
        return new MineWalkerGenerator(this).GetEnumerator();
    }

    /// <summary>
    /// The timeout and support voice happen before the target lookup, so they apply even when the
    /// target is missing and no ring or heal follows.
    /// </summary>
    public virtual void RPC_replenishment(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.addTimeOut("replenishment", 600f);
        onSupport();
        // tID is used as an index into PhotonClient.ActorNrList to find the target object; the
        // heal needs both a found object and a non-zero tID.
        GameObject gameObject = (GameObject) PhotonClient.ActorNrList[tID];
        if (gameObject && tID != 0)
        {
            CharacterControl component = (CharacterControl) gameObject.GetComponent(typeof(CharacterControl));
            if (component)
            {
                if ((Object) replenishmentRingEffect == (Object) null)
                    replenishmentRingEffect =
                        (GameObject)
                            Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/replenishment_ring",
                                typeof(GameObject));
                // The ring spawns at the caster's position, not the target's.
                if (replenishmentRingEffect)
                    mChar.createEffect(replenishmentRingEffect, transform_0.position, Quaternion.identity);
                else
                    Debug.LogError("Cannot find replenishment_ring Effect");
                if (mChar.isMine)
                {
                    int i = Mathf.Clamp(CharacterData.getTypeLv("Rabbit"), 0, 60);
                    if (i > mChar.Lv)
                        i = Mathf.FloorToInt(0.5f * (i + mChar.Lv));
                    // Each heal amount is the level taken as a percentage of the target's maximum:
                    // level 30 with mhp 1000 gives floor(0.3 * 1000) = 300 HP, and mp, sp and ko
                    // are scaled the same way.
                    if (i > 0)
                        component.RPC_AddHeal(178, Mathf.FloorToInt(i * 0.01f * component.mhp),
                            Mathf.FloorToInt(i * 0.01f * component.mmp),
                            Mathf.FloorToInt(i * 0.01f * component.msp),
                            Mathf.FloorToInt(i * 0.01f * component.mko), 0, mChar.ActorNr);
                    else
                        Debug.LogError("Support Skill Error");
                }
            }
        }
    }

    /// <summary>
    /// Puts elementalBound on a 600-second timeout and plays the team support voice.
    /// </summary>
    public virtual void RPC_elementalBound(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.addTimeOut("elementalBound", 600f);
        onSupport();
        if ((Object) elementalBoundRingEffect == (Object) null)
            elementalBoundRingEffect =
                (GameObject)
                    Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/elementalBound_ring", typeof(GameObject));
        if (elementalBoundRingEffect)
            mChar.createEffect(elementalBoundRingEffect, transform_0.position, Quaternion.identity);
        else
            Debug.LogError("Cannot find elementalBound_ring Effect");
        if (mChar.isMine)
        {
            int i = Mathf.Clamp(CharacterData.getTypeLv("Monkey"), 0, 60);
            if (i > mChar.Lv)
                i = Mathf.FloorToInt(0.5f * (i + mChar.Lv));
            if (i > 0)
            {
                // The mask leaves out the caster's own layer, so the status goes to characters on
                // the other layers in the area.
                int split = 0x1ff00 - (1 << gameObject.layer);
                foreach (GameObject localObject0 in Damage.FindAreaTarget(transform_0.position, 12f, 4f, split))
                {
                    var component = (CharacterControl) localObject0.GetComponent(typeof(CharacterControl));
                    if (component)
                        component.RPC_AddStatus("elementalBound", 9, Mathf.FloorToInt(0.2f * i), 0,
                            mChar.ActorNr);
                }
            }
            else
            {
                Debug.LogError("Support Skill Error");
            }
        }
    }

    /// <summary>
    /// Returns the DivineChannelGenerator enumerator for this Cat; the arguments are not passed on.
    /// </summary>
    public virtual IEnumerator RPC_divineChannel(Vector3 mPos, Vector3 tDir, int tID)
    {
        return new DivineChannelGenerator(this).GetEnumerator();
    }

    /// <summary>
    /// Puts astralShift on a 600-second timeout; this skill plays its own voices instead of the
    /// shared support voice.
    /// </summary>
    public virtual void RPC_astralShift(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.addTimeOut("astralShift", 600f);
        if ((Object) astralShiftRingEffect == (Object) null)
            astralShiftRingEffect =
                (GameObject)
                    Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/astralShift_ring", typeof(GameObject));
        if (astralShiftRingEffect)
            mChar.createEffect(astralShiftRingEffect, transform_0.position, Quaternion.identity);
        else
            Debug.LogError("Cannot find astralShift_ring Effect");
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
        {
            if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
            {
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    if ((Object) astralShiftVoice1 == (Object) null)
                        astralShiftVoice1 =
                            (AudioClip)
                                Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/astralShift1",
                                    typeof(AudioClip));
                    if (astralShiftVoice1)
                        this.audio.PlayOneShot(astralShiftVoice1, !mChar.isMine ? 0.75f : 1f);
                    else
                        Debug.LogError("Cannot find astralShift1 voice");
                }
                else
                {
                    if ((Object) astralShiftVoice2 == (Object) null)
                        astralShiftVoice2 =
                            (AudioClip)
                                Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/astralShift2",
                                    typeof(AudioClip));
                    if (astralShiftVoice2)
                        this.audio.PlayOneShot(astralShiftVoice2, !mChar.isMine ? 0.75f : 1f);
                    else
                        Debug.LogError("Cannot find astralShift2 voice");
                }
            }
        }
        if (mChar.isMine)
        {
            int i = Mathf.Clamp(CharacterData.getTypeLv("Penguin"), 0, 60);
            if (i > mChar.Lv)
                i = Mathf.FloorToInt(0.5f * (i + mChar.Lv));
            if (i > 0)
            {
                // The caster gets three times the level in the third heal slot, so level 20 gives
                // 60.
                mChar.RPC_AddHeal(180, 0, Mathf.FloorToInt(i * 3f), 0, 0, 0, mChar.ActorNr);
                // The status goes through addStatus started as a coroutine on mChar, not through
                // RPC_AddStatus as in the other skills.
                mChar.StartCoroutine_Auto(mChar.addStatus("astralShift", 9, 12, i, mChar.ActorNr));
            }
            else
            {
                Debug.LogError("Support Skill Error");
            }
        }
    }

    /// <summary>
    /// Puts bloodCarnage on a 600-second timeout; the ring and voices play around the caster.
    /// </summary>
    public virtual void RPC_bloodCarnage(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.addTimeOut("bloodCarnage", 600f);
        if ((Object) bloodCarnageRingEffect == (Object) null)
            bloodCarnageRingEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bloodCarnage_ring", typeof(GameObject));
        if (bloodCarnageRingEffect)
            mChar.createEffect(bloodCarnageRingEffect, transform_0.position, Quaternion.identity);
        else
            Debug.LogError("Cannot find bloodCarnage_ring Effect");
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
        {
            if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
            {
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    if ((Object) bloodCarnageVoice1 == (Object) null)
                        bloodCarnageVoice1 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/bloodCarnage1", typeof(AudioClip));
                    if (bloodCarnageVoice1)
                        this.audio.PlayOneShot(bloodCarnageVoice1, !mChar.isMine ? 0.75f : 1f);
                    else
                        Debug.LogError("Cannot find bloodCarnage1 voice");
                }
                else
                {
                    if ((Object) bloodCarnageVoice2 == (Object) null)
                        bloodCarnageVoice2 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/bloodCarnage2", typeof(AudioClip));
                    if (bloodCarnageVoice2)
                        this.audio.PlayOneShot(bloodCarnageVoice2, !mChar.isMine ? 0.75f : 1f);
                    else
                        Debug.LogError("Cannot find bloodCarnage2 voice");
                }
            }
        }
        if (mChar.isMine)
        {
            int i = Mathf.Clamp(CharacterData.getTypeLv("Bat"), 0, 60);
            if (i > mChar.Lv)
                i = Mathf.FloorToInt(0.5f * (i + mChar.Lv));
            if (i > 0)
            {
                // The status target is looked up by tID in PhotonClient.ActorNrList, and nothing
                // happens if that entry has no object or no CharacterControl.
                GameObject gameObject = (GameObject) PhotonClient.ActorNrList[tID];
                if (gameObject)
                {
                    CharacterControl component = (CharacterControl) gameObject.GetComponent(typeof(CharacterControl));
                    if (component)
                        component.RPC_AddStatus("bloodCarnage", 9, 12, i, mChar.ActorNr);
                }
            }
            else
            {
                Debug.LogError("Support Skill Error");
            }
        }
    }
    /// <summary>
    /// Expects emotionArray to hold the emote name at index 0, a Vector3 at index 1 and an optional
    /// target GameObject at index 2; only the owner acts on it.
    /// </summary>
    public virtual void doEmotion(UnityScript.Lang.Array emotionArray)
    {
        if (mChar.isMine)
        {
            object emotion = emotionArray[0];
            Vector3 mPos = (Vector3) emotionArray[1];
            // By default the emote faces where the character already faces.
            Vector3 direction = this.transform_0.forward;
            GameObject gameObject = (GameObject) emotionArray[2];
            int gTarget = 0;
            if (gameObject)
            {
                CharacterControl component = (CharacterControl) gameObject.GetComponent(typeof(CharacterControl));
                if (component)
                {
                    gTarget = component.ActorNr;
                    // With a character as target, gTarget becomes its ActorNr. Every emote except
                    // sitting and sleeping turns toward the target using the normalized result of
                    // Math.vFlat on the offset between the two positions.
                    if (!Equals(emotion, "emo_sit") && !Equals(emotion, "emo_sleep"))
                        direction = Math.vFlat(gameObject.transform.position - this.transform_0.position).normalized;
                }
            }
            // Emotes start only from standby, run or another emote, so an attack or skill in
            // progress is not interrupted.
            if (((mChar.actionState == "standby") || (mChar.actionState == "run")) || (mChar.actionState == "emotion"))
            {
                // The emote runs here first through RPC_emotion, then the same name, position,
                // direction and target go to ActionEvent.
                this.StartCoroutine_Auto(this.RPC_emotion((string) emotion, this.transform_0.position, direction,
                    gTarget));
                this.ActionEvent((string) emotion, this.transform_0.position, direction, gTarget);
            }
        }
    }

    /// <summary>
    /// Hands the emote type, position and direction to EmotionGenerator and returns its enumerator;
    /// tID is not passed on.
    /// </summary>
    public virtual IEnumerator RPC_emotion(string eType, Vector3 mPos, Vector3 tDir, int tID)
    {
        return new EmotionGenerator(eType, mPos, tDir, this).GetEnumerator();
    }

    /// <summary>
    /// Ends an emote by returning to standby with no command; a different action state leaves the
    /// call with no effect.
    /// </summary>
    public virtual void RPC_emotion0(Vector3 mPos, Vector3 tDir, int tID)
    {
        if (mChar.actionState == "emotion")
        {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            // On characters owned by others, the network position, previous position and direction
            // are set to the current transform so the character does not drift back toward stale
            // values.
            if (!mChar.isMine)
            {
                mChar.nPosition = transform_0.position;
                mChar.oPosition = transform_0.position;
                mChar.nDirection = transform_0.forward;
            }
        }
    }

    /// <summary>
    /// Turns an item code into a numeric id passed to RPC_useItem as its tID.
    /// </summary>
    public virtual void useItem(string nItem)
    {
        // num1 stays 0 for an unknown code, and 0 is used below to skip the item entirely.
        int num1 = 0;
        switch (nItem)
        {
            case "f_fwk1":
                num1 = 81;
                break;
            case "f_fwk2":
                num1 = 82;
                break;
            case "f_fwk3":
                num1 = 83;
                break;
            case "f_fwk4":
                num1 = 84;
                break;
            case "f_fwk5":
                num1 = 85;
                break;
            case "f_fwk6":
                num1 = 86;
                break;
            case "f_fwk7":
                num1 = 87;
                break;
            case "f_bmb1":
                num1 = 91;
                break;
            case "f_bmb2":
                num1 = 92;
                break;
            case "f_bmb3":
                num1 = 93;
                break;
            case "f_bmb4":
                num1 = 94;
                break;
            case "f_bmb5":
                num1 = 95;
                break;
            case "f_bmb6":
                num1 = 96;
                break;
            case "f_wfg1":
                num1 = 101;
                break;
            case "f_wfg2":
                num1 = 102;
                break;
            case "f_wfg3":
                num1 = 103;
                break;
            case "f_wfg4":
                num1 = 104;
                break;
            case "f_ebs1":
                num1 = 111;
                break;
            case "f_ebs2":
                num1 = 112;
                break;
            case "f_skl1":
                num1 = 121;
                break;
            case "f_skl2":
                num1 = 122;
                break;
            case "f_wtb1":
                num1 = 131;
                break;
            case "f_ppl1":
                num1 = 141;
                break;
            case "f_wdv1":
                num1 = 151;
                break;
            case "f_ahb1":
                num1 = 201;
                break;
            case "f_amb1":
                num1 = 202;
                break;
            case "f_asb1":
                num1 = 203;
                break;
            case "f_akb1":
                num1 = 204;
                break;
            default:
                // Unknown codes are logged here and nothing else happens, because the check below
                // needs a non-zero id.
                Debug.LogError("Unknown used item command :" + nItem);
                break;
        }
        // Only the owner uses items; the item runs locally first and goes through ActionEvent only
        // when the Photon client is initialized.
        if (mChar.isMine && (num1 != 0))
        {
            StartCoroutine_Auto(RPC_useItem(transform_0.position, transform_0.forward, num1));
            if (PhotonClient.IsInitialized())
                ActionEvent("RPC_useItem", transform_0.position, transform_0.forward, num1);
        }
    }
    // The coroutine classes named above, each running the method that holds its body.
    internal sealed class PillagePlungeRoutine : Routine { public PillagePlungeRoutine(Vector3 mPos, Vector3 tDir, Cat self_) : base(self_.pillagePlunge(mPos, tDir)) {} }
}
