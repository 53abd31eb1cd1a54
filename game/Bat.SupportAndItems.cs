/*
 * Handles the Bat hero's support skills, emotes, item, mount and coin use, and periodic equipment
 * ticks, mostly as RPC_ handlers that run on every copy of the character. Each support handler
 * follows the same order: it registers a 600 timeout under the skill name, shows a ring effect
 * from a lazily cached prefab, and may play a voice line. Only on the owning client (mChar.isMine)
 * does it compute a strength from CharacterData.getTypeLv and apply hits, heals or statuses
 * through mChar or other CharacterControl instances. The local use* and doEmotion entry points
 * start the matching RPC coroutine on this client first and then pass the same arguments to
 * ActionEvent. WeaponUpdate, TrinketUpdate and BootUpdate advance their own timers by
 * Time.fixedDeltaTime and fire a periodic effect while the match is in the Normal state.
 */
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;
using Boo.Lang;

public partial class Bat
{
    /// <summary>
    /// Plays the shared support voice line; used by the support skills that have no voice pair of
    /// their own (psalmOfEnergy, zephyrLore, replenishment, elementalBound).
    /// </summary>
    private void onSupport()
    {
        // The voice setting defaults to 1, so the line plays unless "pvoice" has been stored as 0.
        // Unlike the skill-specific voices below, there is no mChar.isMine alternative, so the
        // owner hears it only when the game type and team test also pass.
        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
        {
            // The clip is loaded on first use and cached in the field. If the load fails, the
            // field stays null, so the next call tries again and logs again.
            if (!supportVoice)
            {
                supportVoice = (AudioClip)(object)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/support", typeof(AudioClip));
            }
            if (supportVoice)
            {
                // The owner's own character plays at full volume and other characters play at
                // 0.75.
                audio.PlayOneShot(supportVoice, mChar.isMine ? 1f : 0.75f);
            }
            else
            {
                Debug.LogError("Cannot find support voice");
            }
        }
    }
    
    /// <summary>
    /// Only spawns a hit effect facing hitDir at hitPos; tID is not read here, and no damage is
    /// applied.
    /// </summary>
    public virtual void RPC_obsidianFang_hit(Vector3 hitPos, Vector3 hitDir, int tID)
    {
        if (!obsidianFangHitEffect)
        {
            obsidianFangHitEffect = (GameObject)(object)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/obsidianFang_hit", typeof(GameObject));
        }
        if (obsidianFangHitEffect)
        {
            UnityEngine.Object.Instantiate(obsidianFangHitEffect, hitPos, Quaternion.LookRotation(hitDir));
        }
        else
        {
            Debug.LogError("Cannot find obsidianFang_hit Effect");
        }
    }
    
    /// <summary>
    /// Support skill that shows a ring effect, shakes a nearby camera, plays one of two voices and,
    /// on the owner, hits every target that Damage.FindAreaTarget returns around the caster.
    /// </summary>
    public virtual void RPC_stunningGround(Vector3 mPos, Vector3 tDir, int tID)
    {
        // This handler and the other support RPCs below call addTimeOut with the skill name and
        // 600 before doing anything else, so the timeout is registered even when the effect or
        // strength step fails.
        mChar.addTimeOut("stunningGround", 600f);
        if (!stunningGroundRingEffect)
        {
            stunningGroundRingEffect = (GameObject)(object)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/stunningGround_ring", typeof(GameObject));
        }
        if (stunningGroundRingEffect)
        {
            mChar.createEffect(stunningGroundRingEffect, myTransform.position, Quaternion.identity);
        }
        else
        {
            Debug.LogError("Cannot find stunningGround_ring Effect");
        }
        // A squared distance below 400 means the main camera is closer than 20 units to the
        // caster; farther cameras get no shake.
        if (!((Camera.main.transform.position - myTransform.position).sqrMagnitude >= 400f))
        {
            Camera.main.SendMessage("AddCamereShake", 0.3f);
        }
        // Skill-specific voices play for the owner, or for others when the game type and team test
        // passes.
        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
        {
            // Random.Range with int bounds excludes the upper bound, so this yields 0 or 1 and
            // each of the two clips is picked about half the time.
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                if (!stunningGroundVoice1)
                {
                    stunningGroundVoice1 = (AudioClip)(object)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/stunningGround1", typeof(AudioClip));
                }
                if (stunningGroundVoice1)
                {
                    audio.PlayOneShot(stunningGroundVoice1, mChar.isMine ? 1f : 0.75f);
                }
                else
                {
                    Debug.LogError("Cannot find stunningGround1 voice");
                }
            }
            else
            {
                if (!stunningGroundVoice2)
                {
                    stunningGroundVoice2 = (AudioClip)(object)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/stunningGround2", typeof(AudioClip));
                }
                if (stunningGroundVoice2)
                {
                    audio.PlayOneShot(stunningGroundVoice2, mChar.isMine ? 1f : 0.75f);
                }
                else
                {
                    Debug.LogError("Cannot find stunningGround2 voice");
                }
            }
        }
        // Gameplay effects run only on the owning client, so the hits are applied once rather than
        // once per copy of the character.
        if (mChar.isMine)
        {
            int num = 0;
            int num2 = 0;
            Array array = null;
            IEnumerator enumerator = null;
            GameObject gameObject = null;
            // Strength rule used by all the support skills here: the getTypeLv value is clamped to
            // 0..60 and, if it exceeds mChar.Lv, replaced by the floored average of the two.
            // Example: 50 with mChar.Lv 30 gives floor(0.5 * 80) = 40; 20 with mChar.Lv 30 stays
            // 20.
            int num3 = Mathf.Clamp(CharacterData.getTypeLv("Bison"), 0, 60);
            if (num3 > mChar.Lv)
            {
                num3 = Mathf.FloorToInt(0.5f * (float)(num3 + mChar.Lv));
            }
            // A strength of 0 (getTypeLv at or below 0, or clamped to 0) is reported as a skill
            // error and nothing is applied.
            if (num3 > 0)
            {
                // The mask starts from the fixed value 130816 and subtracts the bit for this
                // object's own layer, so objects on the caster's layer are left out of the search.
                num = 130816 - (1 << this.gameObject.layer);
                // The 6 and 4 passed with the mask set the search area around the caster's
                // position.
                array = (Damage.FindAreaTarget(myTransform.position, 6f, 4f, num));
                enumerator = (UnityRuntimeServices.GetEnumerator(array));
                // This is the UnityScript runtime's enumeration pattern; each element is coerced
                // to GameObject before use.
                while (enumerator.MoveNext())
                {
                    object current = enumerator.Current;
                    gameObject = (GameObject)RuntimeServices.Coerce(current, typeof(GameObject));
                    // Each found object is passed to mChar.hit with code 172, the strength in two
                    // slots, 0 in the next and an upward direction. No CharacterControl check is
                    // made here, unlike the heal and status skills.
                    mChar.hit(172, gameObject, num3, num3, num2, Vector3.up);
                    UnityRuntimeServices.Update(enumerator, gameObject);
                }
            }
            else
            {
                Debug.LogError("Support Skill Error");
            }
        }
    }
    
    /// <summary>
    /// Heals the caster by the full strength and up to five other objects on the caster's layer
    /// within the area by half of it.
    /// </summary>
    public virtual void RPC_psalmOfEnergy(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.addTimeOut("psalmOfEnergy", 600f);
        // onSupport is called before the effect and ownership checks, so the voice is decided on
        // every client.
        onSupport();
        if (!psalmOfEnergyRingEffect)
        {
            psalmOfEnergyRingEffect = (GameObject)(object)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/psalmOfEnergy_ring", typeof(GameObject));
        }
        if (psalmOfEnergyRingEffect)
        {
            mChar.createEffect(psalmOfEnergyRingEffect, myTransform.position, Quaternion.identity);
        }
        else
        {
            Debug.LogError("Cannot find psalmOfEnergy_ring Effect");
        }
        if (mChar.isMine)
        {
            int num = 0;
            Array array = null;
            int num4 = 0;
            GameObject gameObject = null;
            CharacterControl characterControl = null;
            int num5 = Mathf.Clamp(CharacterData.getTypeLv("Panda"), 0, 60);
            if (num5 > mChar.Lv)
            {
                num5 = Mathf.FloorToInt(0.5f * (float)(num5 + mChar.Lv));
            }
            if (num5 > 0)
            {
                // The caster's own heal puts the strength in the fourth amount slot of RPC_AddHeal
                // with code 173. Example: strength 40 heals 40 there.
                mChar.RPC_AddHeal(173, 0, 0, num5, 0, 0, mChar.ActorNr);
                // The mask is only the caster's own layer, the opposite of the damage skills, so
                // the search returns objects on the same layer.
                num = 1 << this.gameObject.layer;
                array = (Damage.FindAreaTarget(myTransform.position, 12f, 4f, num));
                for (IEnumerator iEnumerator = UnityRuntimeServices.GetEnumerator(array); iEnumerator.MoveNext(); )
                {
                    object current = iEnumerator.Current;
                    gameObject = (GameObject)RuntimeServices.Coerce(current, typeof(GameObject));
                    // The caster is skipped because it was already healed above. Once five others
                    // have been counted, later objects are ignored, but the loop still runs to the
                    // end.
                    if (gameObject != this.gameObject && num4 < 5)
                    {
                        characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
                        UnityRuntimeServices.Update(iEnumerator, gameObject);
                        if (characterControl)
                        {
                            // Others receive the floored half strength, e.g. 40 gives 20, and 1
                            // gives 0.
                            characterControl.RPC_AddHeal(173, 0, 0, Mathf.FloorToInt((float)num5 * 0.5f), 0, 0, mChar.ActorNr);
                        }
                        // The counter advances for any accepted object, even one without a
                        // CharacterControl, so such objects still use up one of the five slots.
                        num4++;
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
    /// Applies the seaAegis status to the caster only, with the strength as its value.
    /// </summary>
    public virtual void RPC_seaAegis(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.addTimeOut("seaAegis", 600f);
        if (!seaAegisRingEffect)
        {
            seaAegisRingEffect = (GameObject)(object)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/seaAegis_ring", typeof(GameObject));
        }
        if (seaAegisRingEffect)
        {
            // Unlike the other rings, this effect uses the caster's rotation instead of
            // Quaternion.identity.
            mChar.createEffect(seaAegisRingEffect, myTransform.position, myTransform.rotation);
        }
        else
        {
            Debug.LogError("Cannot find assassinate_hit Effect");
        }
        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
        {
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                if (!seaAegisVoice1)
                {
                    seaAegisVoice1 = (AudioClip)(object)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/seaAegis1", typeof(AudioClip));
                }
                if (seaAegisVoice1)
                {
                    audio.PlayOneShot(seaAegisVoice1, mChar.isMine ? 1f : 0.75f);
                }
                else
                {
                    Debug.LogError("Cannot find seaAegis1 voice");
                }
            }
            else
            {
                if (!seaAegisVoice2)
                {
                    seaAegisVoice2 = (AudioClip)(object)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/seaAegis2", typeof(AudioClip));
                }
                if (seaAegisVoice2)
                {
                    audio.PlayOneShot(seaAegisVoice2, mChar.isMine ? 1f : 0.75f);
                }
                else
                {
                    Debug.LogError("Cannot find seaAegis2 voice");
                }
            }
        }
        if (mChar.isMine)
        {
            int num = Mathf.Clamp(CharacterData.getTypeLv("Whale"), 0, 60);
            if (num > mChar.Lv)
            {
                num = Mathf.FloorToInt(0.5f * (float)(num + mChar.Lv));
            }
            if (num > 0)
            {
                // The status is applied to mChar alone, with 9 and 12 as its other arguments and
                // this caster's ActorNr as the source.
                mChar.RPC_AddStatus("seaAegis", 9, 12, num, mChar.ActorNr);
            }
            else
            {
                Debug.LogError("Support Skill Error");
            }
        }
    }
    
    /// <summary>
    /// Same flow as seaAegis but with the shared support voice and the zephyrLore status on the
    /// caster.
    /// </summary>
    public virtual void RPC_zephyrLore(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.addTimeOut("zephyrLore", 600f);
        onSupport();
        if (!zephyrLoreRingEffect)
        {
            zephyrLoreRingEffect = (GameObject)(object)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/zephyrLore_ring", typeof(GameObject));
        }
        if (zephyrLoreRingEffect)
        {
            mChar.createEffect(zephyrLoreRingEffect, myTransform.position, Quaternion.identity);
        }
        else
        {
            Debug.LogError("Cannot find zephyrLore_ring Effect");
        }
        if (mChar.isMine)
        {
            int num = Mathf.Clamp(CharacterData.getTypeLv("Chameleon"), 0, 60);
            if (num > mChar.Lv)
            {
                num = Mathf.FloorToInt(0.5f * (float)(num + mChar.Lv));
            }
            if (num > 0)
            {
                mChar.RPC_AddStatus("zephyrLore", 9, 12, num, mChar.ActorNr);
            }
            else
            {
                Debug.LogError("Support Skill Error");
            }
        }
    }
    
    /// <summary>
    /// Restores a percentage of one chosen target's maximums, with the target given by tID.
    /// </summary>
    public virtual void RPC_replenishment(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.addTimeOut("replenishment", 600f);
        onSupport();
        // tID is used as an index into PhotonClient.ActorNrList, and the entry is coerced to a
        // GameObject.
        object actor = PhotonClient.ActorNrList[tID];
        GameObject gameObject = (GameObject)RuntimeServices.Coerce(actor, typeof(GameObject));
        // An ActorNr of 0 is treated as no target. The ring effect and the heal both need a live
        // GameObject with a CharacterControl, while the timeout and voice above run regardless.
        if ((bool)gameObject && tID != 0)
        {
            CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
            if ((bool)characterControl)
            {
                if (!replenishmentRingEffect)
                {
                    replenishmentRingEffect = (GameObject)(object)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/replenishment_ring", typeof(GameObject));
                }
                if (replenishmentRingEffect)
                {
                    mChar.createEffect(replenishmentRingEffect, myTransform.position, Quaternion.identity);
                }
                else
                {
                    Debug.LogError("Cannot find replenishment_ring Effect");
                }
                if (mChar.isMine)
                {
                    int num = Mathf.Clamp(CharacterData.getTypeLv("Rabbit"), 0, 60);
                    if (num > mChar.Lv)
                    {
                        num = Mathf.FloorToInt(0.5f * (float)(num + mChar.Lv));
                    }
                    if (num > 0)
                    {
                        // Each amount is strength percent of the target's mhp, mmp, msp and mko,
                        // floored. Example: strength 40 and mhp 1000 give floor(40 * 0.01 * 1000)
                        // = 400.
                        characterControl.RPC_AddHeal(178, Mathf.FloorToInt((float)num * 0.01f * characterControl.mhp), Mathf.FloorToInt((float)num * 0.01f * characterControl.mmp), Mathf.FloorToInt((float)num * 0.01f * characterControl.msp), Mathf.FloorToInt((float)num * 0.01f * characterControl.mko), 0, mChar.ActorNr);
                    }
                    else
                    {
                        Debug.LogError("Support Skill Error");
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// On the owner, gives the elementalBound status to every object with a CharacterControl found
    /// in the area outside the caster's layer.
    /// </summary>
    public virtual void RPC_elementalBound(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.addTimeOut("elementalBound", 600f);
        onSupport();
        if (!elementalBoundRingEffect)
        {
            elementalBoundRingEffect = (GameObject)(object)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/elementalBound_ring", typeof(GameObject));
        }
        if (elementalBoundRingEffect)
        {
            mChar.createEffect(elementalBoundRingEffect, myTransform.position, Quaternion.identity);
        }
        else
        {
            Debug.LogError("Cannot find elementalBound_ring Effect");
        }
        if (mChar.isMine)
        {
            int num2 = 0;
            Array array = null;
            IEnumerator enumerator = null;
            GameObject gameObject = null;
            CharacterControl characterControl = null;
            int num3 = Mathf.Clamp(CharacterData.getTypeLv("Monkey"), 0, 60);
            if (num3 > mChar.Lv)
            {
                num3 = Mathf.FloorToInt(0.5f * (float)(num3 + mChar.Lv));
            }
            if (num3 > 0)
            {
                // Same own-layer exclusion mask as stunningGround, but searched with 12 instead of
                // 6.
                num2 = 130816 - (1 << this.gameObject.layer);
                array = (Damage.FindAreaTarget(myTransform.position, 12f, 4f, num2));
                enumerator = (UnityRuntimeServices.GetEnumerator(array));
                while (enumerator.MoveNext())
                {
                    object current = enumerator.Current;
                    gameObject = (GameObject)RuntimeServices.Coerce(current, typeof(GameObject));
                    characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
                    UnityRuntimeServices.Update(enumerator, gameObject);
                    if ((bool)characterControl)
                    {
                        // The status value is the floored fifth of the strength: 40 gives 8, and
                        // any strength from 1 to 4 gives 0.
                        characterControl.RPC_AddStatus("elementalBound", 9, Mathf.FloorToInt(0.2f * (float)num3), 0, mChar.ActorNr);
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
    /// Heals the caster in the second amount slot and starts the astralShift status on the caster.
    /// </summary>
    public virtual void RPC_astralShift(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.addTimeOut("astralShift", 600f);
        if (!astralShiftRingEffect)
        {
            astralShiftRingEffect = (GameObject)(object)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/astralShift_ring", typeof(GameObject));
        }
        if (astralShiftRingEffect)
        {
            mChar.createEffect(astralShiftRingEffect, myTransform.position, Quaternion.identity);
        }
        else
        {
            Debug.LogError("Cannot find astralShift_ring Effect");
        }
        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
        {
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                if (!astralShiftVoice1)
                {
                    astralShiftVoice1 = (AudioClip)(object)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/astralShift1", typeof(AudioClip));
                }
                if (astralShiftVoice1)
                {
                    audio.PlayOneShot(astralShiftVoice1, mChar.isMine ? 1f : 0.75f);
                }
                else
                {
                    Debug.LogError("Cannot find astralShift1 voice");
                }
            }
            else
            {
                if (!astralShiftVoice2)
                {
                    astralShiftVoice2 = (AudioClip)(object)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/astralShift2", typeof(AudioClip));
                }
                if (astralShiftVoice2)
                {
                    audio.PlayOneShot(astralShiftVoice2, mChar.isMine ? 1f : 0.75f);
                }
                else
                {
                    Debug.LogError("Cannot find astralShift2 voice");
                }
            }
        }
        if (mChar.isMine)
        {
            int num = Mathf.Clamp(CharacterData.getTypeLv("Penguin"), 0, 60);
            if (num > mChar.Lv)
            {
                num = Mathf.FloorToInt(0.5f * (float)(num + mChar.Lv));
            }
            if (num > 0)
            {
                // The second amount slot gets three times the strength, e.g. 40 gives 120.
                mChar.RPC_AddHeal(180, 0, Mathf.FloorToInt((float)(num * 3)), 0, 0, 0, mChar.ActorNr);
                // The status is started here as a coroutine through mChar.addStatus, not through
                // RPC_AddStatus as in seaAegis.
                mChar.StartCoroutine_Auto(mChar.addStatus("astralShift", 9, 12, num, mChar.ActorNr));
            }
            else
            {
                Debug.LogError("Support Skill Error");
            }
        }
    }
    
    /// <summary>
    /// Applies the bloodCarnage status with the caster's strength to the target picked by tID
    /// instead of to the caster.
    /// </summary>
    public virtual void RPC_bloodCarnage(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.addTimeOut("bloodCarnage", 600f);
        if (!bloodCarnageRingEffect)
        {
            bloodCarnageRingEffect = (GameObject)(object)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bloodCarnage_ring", typeof(GameObject));
        }
        if (bloodCarnageRingEffect)
        {
            mChar.createEffect(bloodCarnageRingEffect, myTransform.position, Quaternion.identity);
        }
        else
        {
            Debug.LogError("Cannot find bloodCarnage_ring Effect");
        }
        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
        {
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                if (!bloodCarnageVoice1)
                {
                    bloodCarnageVoice1 = (AudioClip)(object)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/bloodCarnage1", typeof(AudioClip));
                }
                if (bloodCarnageVoice1)
                {
                    audio.PlayOneShot(bloodCarnageVoice1, mChar.isMine ? 1f : 0.75f);
                }
                else
                {
                    Debug.LogError("Cannot find bloodCarnage1 voice");
                }
            }
            else
            {
                if (!bloodCarnageVoice2)
                {
                    bloodCarnageVoice2 = (AudioClip)(object)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/bloodCarnage2", typeof(AudioClip));
                }
                if (bloodCarnageVoice2)
                {
                    audio.PlayOneShot(bloodCarnageVoice2, mChar.isMine ? 1f : 0.75f);
                }
                else
                {
                    Debug.LogError("Cannot find bloodCarnage2 voice");
                }
            }
        }
        if (mChar.isMine)
        {
            int num = Mathf.Clamp(CharacterData.getTypeLv("Bat"), 0, 60);
            if (num > mChar.Lv)
            {
                num = Mathf.FloorToInt(0.5f * (float)(num + mChar.Lv));
            }
            if (num > 0)
            {
                // The target lookup happens only on the owner and only after a positive strength,
                // unlike replenishment, and there is no tID != 0 test.
                object actor = PhotonClient.ActorNrList[tID];
                GameObject gameObject = (GameObject)RuntimeServices.Coerce(actor, typeof(GameObject));
                if ((bool)gameObject)
                {
                    CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
                    if ((bool)characterControl)
                    {
                        characterControl.RPC_AddStatus("bloodCarnage", 9, 12, num, mChar.ActorNr);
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
    /// Starts an emote chosen by the local player and mirrors it on both illusions when they exist.
    /// </summary>
    public virtual void doEmotion(Array emotionArray)
    {
        if (mChar.isMine)
        {
            // The array holds the emote name at index 0, a position at 1 and a target object at 2.
            object emotion = emotionArray[0];
            Vector3 position = (Vector3)emotionArray[1];
            Vector3 vector = myTransform.forward;
            object target = emotionArray[2];
            int num = 0;
            // With no target or no CharacterControl on it, the target number stays 0 and the
            // direction stays the caster's current forward.
            GameObject gameObject = (GameObject)RuntimeServices.Coerce(target, typeof(GameObject));
            if ((bool)gameObject)
            {
                CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
                if ((bool)characterControl)
                {
                    num = characterControl.ActorNr;
                    // Sit and sleep keep the current facing; any other emote turns toward the
                    // target using the vFlat of the offset, normalized.
                    if (!RuntimeServices.EqualityOperator(emotion, "emo_sit") && !RuntimeServices.EqualityOperator(emotion, "emo_sleep"))
                    {
                        vector = (Math.vFlat(gameObject.transform.position - myTransform.position)).normalized;
                    }
                }
            }
            // Emotes start only from the standby, run or emotion states; in any other state the
            // call does nothing.
            if (mChar.actionState == "standby" || mChar.actionState == "run" || mChar.actionState == "emotion")
            {
                string eType = (string)RuntimeServices.Coerce(emotion, typeof(string));
                // The local coroutine runs first, then ActionEvent is given the same type,
                // position, direction and target number.
                StartCoroutine_Auto(RPC_emotion(eType, myTransform.position, vector, num));
                ActionEvent(eType, myTransform.position, vector, num);
                // Each illusion uses its own position but the caster's direction and target
                // number.
                if ((bool)firstIllusion)
                {
                    Bat_illusion bat_illusion = null;
                    bat_illusion = (Bat_illusion)firstIllusion.GetComponent(typeof(Bat_illusion));
                    bat_illusion.StartCoroutine_Auto(bat_illusion.RPC_emotion(eType, firstIllusion.transform.position, vector, num));
                    bat_illusion.ActionEvent(eType, firstIllusion.transform.position, vector, num);
                }
                if ((bool)secondIllusion)
                {
                    Bat_illusion bat_illusion2 = null;
                    bat_illusion2 = (Bat_illusion)secondIllusion.GetComponent(typeof(Bat_illusion));
                    bat_illusion2.StartCoroutine_Auto(bat_illusion2.RPC_emotion(eType, secondIllusion.transform.position, vector, num));
                    bat_illusion2.ActionEvent(eType, secondIllusion.transform.position, vector, num);
                }
            }
        }
    }
    
    /// <summary>
    /// Ends an emote: a character in the emotion state returns to standby with its timer reset to
    /// now and its command cleared.
    /// </summary>
    public virtual void RPC_emotion0(Vector3 mPos, Vector3 tDir, int tID)
    {
        if (mChar.actionState == "emotion")
        {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            // On copies not owned by this client, the stored new and old positions and the
            // direction are set to the current transform, so they match where the character stands
            // now.
            if (!mChar.isMine)
            {
                mChar.nPosition = myTransform.position;
                mChar.oPosition = myTransform.position;
                mChar.nDirection = myTransform.forward;
            }
        }
    }
    
    /// <summary>
    /// Turns an item name into a numeric code and starts RPC_useItem with it. Codes are grouped in
    /// tens by name prefix, e.g. f_fwk1..7 map to 81..87 and f_bmb1..6 map to 91..96.
    /// </summary>
    public virtual void useItem(string nItem)
    {
        int num = 0;
        string text = nItem;
        if (text == "f_fwk1")
        {
            num = 81;
        }
        else if (text == "f_fwk2")
        {
            num = 82;
        }
        else if (text == "f_fwk3")
        {
            num = 83;
        }
        else if (text == "f_fwk4")
        {
            num = 84;
        }
        else if (text == "f_fwk5")
        {
            num = 85;
        }
        else if (text == "f_fwk6")
        {
            num = 86;
        }
        else if (text == "f_fwk7")
        {
            num = 87;
        }
        else if (text == "f_bmb1")
        {
            num = 91;
        }
        else if (text == "f_bmb2")
        {
            num = 92;
        }
        else if (text == "f_bmb3")
        {
            num = 93;
        }
        else if (text == "f_bmb4")
        {
            num = 94;
        }
        else if (text == "f_bmb5")
        {
            num = 95;
        }
        else if (text == "f_bmb6")
        {
            num = 96;
        }
        else if (text == "f_wfg1")
        {
            num = 101;
        }
        else if (text == "f_wfg2")
        {
            num = 102;
        }
        else if (text == "f_wfg3")
        {
            num = 103;
        }
        else if (text == "f_wfg4")
        {
            num = 104;
        }
        else if (text == "f_ebs1")
        {
            num = 111;
        }
        else if (text == "f_ebs2")
        {
            num = 112;
        }
        else if (text == "f_skl1")
        {
            num = 121;
        }
        else if (text == "f_skl2")
        {
            num = 122;
        }
        else if (text == "f_wtb1")
        {
            num = 131;
        }
        else if (text == "f_ppl1")
        {
            num = 141;
        }
        else if (text == "f_wdv1")
        {
            num = 151;
        }
        else if (text == "f_ahb1")
        {
            num = 201;
        }
        else if (text == "f_amb1")
        {
            num = 202;
        }
        else if (text == "f_asb1")
        {
            num = 203;
        }
        else if (text == "f_akb1")
        {
            num = 204;
        }
        else
        {
            // An unknown name leaves the code at 0, which the check below treats as nothing to
            // use. The error is logged on every client, not only the owner.
            Debug.LogError(RuntimeServices.op_Addition("Unknown used item command :", nItem));
        }
        // Only the owner triggers the item, and the local coroutine runs even when PhotonClient is
        // not initialized.
        if (mChar.isMine && num != 0)
        {
            StartCoroutine_Auto(RPC_useItem(myTransform.position, myTransform.forward, num));
            // ActionEvent is sent only once PhotonClient reports itself initialized.
            if (PhotonClient.IsInitialized())
            {
                ActionEvent("RPC_useItem", myTransform.position, myTransform.forward, num);
            }
        }
    }
    
    /// <summary>
    /// Looks up a mount id and, on the owner, starts RPC_useMount; an id of 0 means nothing
    /// happens.
    /// </summary>
    public virtual void useMount(string nMount)
    {
        int mount_id = MountData.getID(nMount);
        if (mChar.isMine && mount_id != 0)
        {
            // The position is computed once and the same value is passed to the local coroutine
            // and to ActionEvent, so both get an identical spawn point.
            Vector3 mPos = Math.getExpandPos(this.transform.position, 1f, 1f);
            StartCoroutine_Auto(RPC_useMount(mPos, this.transform.forward, mount_id));
            if (PhotonClient.IsInitialized())
            {
                ActionEvent("RPC_useMount", mPos, this.transform.forward, mount_id);
            }
        }
    }
    
    /// <summary>
    /// Same pattern as useMount for coins: a code of 0 from CoinData.getCode does nothing, and the
    /// position is the transform's current position.
    /// </summary>
    public virtual void useCoin(string nCoin)
    {
        int num = CoinData.getCode(nCoin);
        if (mChar.isMine && num != 0)
        {
            StartCoroutine_Auto(RPC_useCoin(this.transform.position, this.transform.forward, num));
            if (PhotonClient.IsInitialized())
            {
                ActionEvent("RPC_useCoin", this.transform.position, this.transform.forward, num);
            }
        }
    }
    
    /// <summary>
    /// Periodic weapon effect, active only when the game type is above 4, the state is Normal, hp
    /// is above 0 and a weapon is set. It adds Time.fixedDeltaTime, so it keeps correct time when
    /// called once per fixed step.
    /// </summary>
    public virtual void WeaponUpdate()
    {
        if (Game.mGameType > 4 && Game.mGameState == eGameState.Normal)
        {
            if (mChar.hp > 0)
            {
                if (!(mChar.weapon == "none"))
                {
                    string weapon = mChar.weapon;
                    // The weapon string is turned into an integer by Stringf.getInteger, and only
                    // values from 81 to 84 trigger the effect.
                    int integer = Stringf.getInteger(weapon);
                    weaponTimer += Time.fixedDeltaTime;
                    // The timer grows for any weapon but is reset only when the effect fires,
                    // after more than 4 seconds. Example: integer 82 fires RPC_AddEffectDamage
                    // with code 1582.
                    if (integer >= 81 && integer < 85 && weaponTimer > 4f)
                    {
                        weaponTimer = 0f;
                        mChar.RPC_AddEffectDamage(1500 + integer, 39, 0, 0, Vector3.zero, mChar.ActorNr);
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Periodic trinket heal under the same game type, state and hp conditions as WeaponUpdate.
    /// </summary>
    public virtual void TrinketUpdate()
    {
        if (Game.mGameType > 4 && Game.mGameState == eGameState.Normal)
        {
            if (mChar.hp > 0)
            {
                if (!(mChar.trinket == "none"))
                {
                    // The timer advances for any trinket but is reset only when one of the two
                    // listed trinkets fires, once it passes 13 seconds.
                    trinketTimer += Time.fixedDeltaTime;
                    string trinket = mChar.trinket;
                    // t_all68 puts 270 in the first amount slot of RPC_AddHeal, and t_all69 puts
                    // 70 in the second.
                    if (trinket == "t_all68")
                    {
                        if (trinketTimer > 13f)
                        {
                            mChar.RPC_AddHeal(1, 270, 0, 0, 0, 0, mChar.ActorNr);
                            trinketTimer = 0f;
                        }
                    }
                    else if (trinket == "t_all69" && trinketTimer > 13f)
                    {
                        mChar.RPC_AddHeal(1, 0, 70, 0, 0, 0, mChar.ActorNr);
                        trinketTimer = 0f;
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Periodic boot heal under the same conditions: b_all66 puts 13 in the third amount slot once
    /// the timer passes 13 seconds.
    /// </summary>
    public virtual void BootUpdate()
    {
        if (Game.mGameType > 4 && Game.mGameState == eGameState.Normal)
        {
            if (mChar.hp > 0)
            {
                if (!(mChar.boot == "none"))
                {
                    bootTimer += Time.fixedDeltaTime;
                    string boot = mChar.boot;
                    if (boot == "b_all66")
                    {
                        if (bootTimer > 13f)
                        {
                            mChar.RPC_AddHeal(1, 0, 0, 13, 0, 0, mChar.ActorNr);
                            bootTimer = 0f;
                        }
                    }
                }
            }
        }
    }
}
