/*
 * Runs the Mole character's support skills, emotes, item, mount and coin use, and the timed
 * effects of equipped weapon, trinket and boot. Each support skill plays a cached ring effect, and
 * possibly a voice line, on every client that runs it. Only the owning client (mChar.isMine)
 * applies the gameplay result, scaled by a level taken from CharacterData. The emote, item, mount
 * and coin entry points run the matching RPC_ coroutine locally, then pass the same arguments to
 * ActionEvent. The three gear update methods each keep their own timer field and fire only when
 * Game.mGameType is above 4 and the game state is Normal.
 */
using UnityEngine;
using UnityScript.Lang;

public partial class Mole : MonoBehaviour
{
    /// <summary>
    /// Support skill that applies an "elementalBound" status to characters near this one; the
    /// argument values are not read.
    /// </summary>
    public virtual void RPC_elementalBound(Vector3 mPos, Vector3 tDir, int tID)
    {
        this.mChar.addTimeOut("elementalBound", 600f);
        this.onSupport();
        // Loads the ring prefab once and keeps it in the field; if the load fails the field stays
        // empty, so the error is logged and the load retried on every cast.
        if (!this.elementalBoundRingEffect)
        {
            this.elementalBoundRingEffect = (Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/elementalBound_ring", typeof(GameObject)) as GameObject);
        }
        if (this.elementalBoundRingEffect)
        {
            this.mChar.createEffect(this.elementalBoundRingEffect, this.myTransform.position, Quaternion.identity);
        }
        else
        {
            Debug.LogError("Cannot find elementalBound_ring Effect");
        }
        // Visuals run on all clients, but only the owner computes and sends statuses, so the
        // effect is applied once.
        if (this.mChar.isMine)
        {
            // Level is clamped to 0..60, then averaged with the character's own level when higher.
            // Example: type level 40 and Lv 20 gives floor(0.5 * 60) = 30.
            int num = Mathf.Clamp(CharacterData.getTypeLv("Monkey"), 0, 60);
            if (num > this.mChar.Lv)
            {
                num = Mathf.FloorToInt(0.5f * (float)(num + this.mChar.Lv));
            }
            if (num > 0)
            {
                // Mask is the constant minus this object's own layer bit, so characters on this
                // object's layer are not targeted when that bit is part of the constant.
                int nLayerMask = 130816 - (1 << this.gameObject.layer);
                // The result is untyped, so each element is coerced to GameObject below before its
                // CharacterControl is read.
                Array array = Damage.FindAreaTarget(this.myTransform.position, 12f, 4f, nLayerMask);
                for (System.Collections.IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(array); enumerator.MoveNext();)
                {
                    object current = enumerator.Current;
                    GameObject gameObject = (GameObject)((current as GameObject) ?? ((GameObject)Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject))));
                    CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
                    UnityScript.Lang.UnityRuntimeServices.Update(enumerator, gameObject);
                    if (characterControl)
                    {
                        // Status value is a fifth of the level, floored: level 30 gives 6, and any
                        // level from 1 to 4 gives 0.
                        characterControl.RPC_AddStatus("elementalBound", 9, Mathf.FloorToInt(0.2f * (float)num), 0, this.mChar.ActorNr);
                    }
                }
            }
            else
            {
                // Reached when the clamped level is 0, in which case no target is searched.
                Debug.LogError("Support Skill Error");
            }
        }
    }

    /// <summary>
    /// Support skill that heals the caster and gives it an "astralShift" status, with a randomly
    /// chosen voice line.
    /// </summary>
    public virtual void RPC_astralShift(Vector3 mPos, Vector3 tDir, int tID)
    {
        this.mChar.addTimeOut("astralShift", 600f);
        if (!this.astralShiftRingEffect)
        {
            this.astralShiftRingEffect = (Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/astralShift_ring", typeof(GameObject)) as GameObject);
        }
        if (this.astralShiftRingEffect)
        {
            this.mChar.createEffect(this.astralShiftRingEffect, this.myTransform.position, Quaternion.identity);
        }
        else
        {
            Debug.LogError("Cannot find astralShift_ring Effect");
        }
        // Voice plays when the "pvoice" preference is nonzero (default 1) and either this client
        // owns the character, or the game type is above 4 and Game.mTeam equals the original layer
        // minus 7.
        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (this.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == this.mChar.mOriginalLayer - 7)))
        {
            // Random.Range with int bounds excludes the upper bound, so this picks 0 or 1 and each
            // clip has an even chance.
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                if (!this.astralShift1Voice)
                {
                    this.astralShift1Voice = (Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/astralShift1", typeof(AudioClip)) as AudioClip);
                }
                if (this.astralShift1Voice)
                {
                    // The owner hears the clip at full volume, everyone else at 0.75.
                    this.audio.PlayOneShot(this.astralShift1Voice, (!this.mChar.isMine) ? 0.75f : 1f);
                }
                else
                {
                    Debug.LogError("Cannot find astralShift1 voice");
                }
            }
            else
            {
                if (!this.astralShift2Voice)
                {
                    this.astralShift2Voice = (Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/astralShift2", typeof(AudioClip)) as AudioClip);
                }
                if (this.astralShift2Voice)
                {
                    this.audio.PlayOneShot(this.astralShift2Voice, (!this.mChar.isMine) ? 0.75f : 1f);
                }
                else
                {
                    Debug.LogError("Cannot find astralShift2 voice");
                }
            }
        }
        // Same level rule as the other support skills, read from the "Penguin" type level.
        if (this.mChar.isMine)
        {
            int num = Mathf.Clamp(CharacterData.getTypeLv("Penguin"), 0, 60);
            if (num > this.mChar.Lv)
            {
                num = Mathf.FloorToInt(0.5f * (float)(num + this.mChar.Lv));
            }
            if (num > 0)
            {
                // Heal amount is three times the level: level 30 passes 90 as the third argument.
                this.mChar.RPC_AddHeal(180, 0, Mathf.FloorToInt((float)(num * 3)), 0, 0, 0, this.mChar.ActorNr);
                // The status is started as a coroutine on mChar rather than on this component,
                // with 12 and the level as its values.
                this.mChar.StartCoroutine_Auto(this.mChar.addStatus("astralShift", 9, 12, num, this.mChar.ActorNr));
            }
            else
            {
                Debug.LogError("Support Skill Error");
            }
        }
    }

    /// <summary>
    /// Support skill that puts a "bloodCarnage" status on the character whose actor number is tID,
    /// with the same effect and voice handling as astralShift.
    /// </summary>
    public virtual void RPC_bloodCarnage(Vector3 mPos, Vector3 tDir, int tID)
    {
        this.mChar.addTimeOut("bloodCarnage", 600f);
        if (!this.bloodCarnageRingEffect)
        {
            this.bloodCarnageRingEffect = (Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bloodCarnage_ring", typeof(GameObject)) as GameObject);
        }
        if (this.bloodCarnageRingEffect)
        {
            this.mChar.createEffect(this.bloodCarnageRingEffect, this.myTransform.position, Quaternion.identity);
        }
        else
        {
            Debug.LogError("Cannot find bloodCarnage_ring Effect");
        }
        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (this.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == this.mChar.mOriginalLayer - 7)))
        {
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                if (!this.bloodCarnage1Voice)
                {
                    this.bloodCarnage1Voice = (Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/bloodCarnage1", typeof(AudioClip)) as AudioClip);
                }
                if (this.bloodCarnage1Voice)
                {
                    this.audio.PlayOneShot(this.bloodCarnage1Voice, (!this.mChar.isMine) ? 0.75f : 1f);
                }
                else
                {
                    Debug.LogError("Cannot find bloodCarnage1 voice");
                }
            }
            else
            {
                if (!this.bloodCarnage2Voice)
                {
                    this.bloodCarnage2Voice = (Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/bloodCarnage2", typeof(AudioClip)) as AudioClip);
                }
                if (this.bloodCarnage2Voice)
                {
                    this.audio.PlayOneShot(this.bloodCarnage2Voice, (!this.mChar.isMine) ? 0.75f : 1f);
                }
                else
                {
                    Debug.LogError("Cannot find bloodCarnage2 voice");
                }
            }
        }
        // Only the owner looks up the target and adds the status.
        if (this.mChar.isMine)
        {
            int num = Mathf.Clamp(CharacterData.getTypeLv("Bat"), 0, 60);
            if (num > this.mChar.Lv)
            {
                num = Mathf.FloorToInt(0.5f * (float)(num + this.mChar.Lv));
            }
            if (num > 0)
            {
                // tID is used as an index into PhotonClient.ActorNrList; if the entry is null or
                // has no CharacterControl, nothing is applied.
                GameObject gameObject = (GameObject)((PhotonClient.ActorNrList[tID] as GameObject) ?? ((GameObject)Boo.Lang.Runtime.RuntimeServices.Coerce(PhotonClient.ActorNrList[tID], typeof(GameObject))));
                if (gameObject)
                {
                    CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
                    if (characterControl)
                    {
                        characterControl.RPC_AddStatus("bloodCarnage", 9, 12, num, this.mChar.ActorNr);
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
    /// Starts an emote from an array whose element 0 is the emote name and element 2 is an optional
    /// target object; element 1 is not read.
    /// </summary>
    public virtual void doEmotion(Array emotionArray)
    {
        if (this.mChar.isMine)
        {
            // Direction defaults to the character's current facing and is only changed when a
            // target with CharacterControl is given.
            object emotion = emotionArray[0];
            Vector3 direction = this.transform.forward;
            GameObject gameObject = (GameObject)((emotionArray[2] as GameObject) ?? ((GameObject)Boo.Lang.Runtime.RuntimeServices.Coerce(emotionArray[2], typeof(GameObject))));
            int num = 0;
            if (gameObject)
            {
                CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
                if (characterControl)
                {
                    num = characterControl.ActorNr;
                    // Sitting and sleeping keep the current facing; every other emote turns to
                    // face the target on the flattened horizontal plane.
                    if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(emotion, "emo_sit") && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(emotion, "emo_sleep"))
                    {
                        direction = Math.vFlat(gameObject.transform.position - this.transform.position).normalized;
                    }
                }
            }
            // Emotes start only from standby, run or another emotion, so they cannot interrupt
            // other actions.
            if ((this.mChar.actionState == "standby" || this.mChar.actionState == "run") || this.mChar.actionState == "emotion")
            {
                string eType = (string)((emotion as string) ?? ((string)Boo.Lang.Runtime.RuntimeServices.Coerce(emotion, typeof(string))));
                // The emote runs locally first, then the same name, position, direction and target
                // actor number go to ActionEvent; num stays 0 when there is no target.
                this.StartCoroutine_Auto(this.RPC_emotion(eType, this.transform.position, direction, num));
                this.ActionEvent(eType, this.transform.position, direction, num);
            }
        }
    }

    /// <summary>
    /// Ends an emote: the character returns to standby only if it is still in the emotion state, so
    /// calls made after another action has begun change nothing.
    /// </summary>
    public virtual void RPC_emotion0(Vector3 mPos, Vector3 tDir, int tID)
    {
        if (this.mChar.actionState == "emotion")
        {
            this.mChar.actionState = "standby";
            this.mChar.actionTime = Time.time;
            this.mChar.myCommand = "none";
            // On non-owned copies the stored new and old positions and direction are set to the
            // current transform, so the synced values match where the character stands.
            if (!this.mChar.isMine)
            {
                this.mChar.nPosition = this.transform.position;
                this.mChar.oPosition = this.transform.position;
                this.mChar.nDirection = this.transform.forward;
            }
        }
    }

    /// <summary>
    /// Maps an item name to its numeric code and, on the owner only, uses it locally and then sends
    /// it through ActionEvent.
    /// </summary>
    public virtual void useItem(string nItem)
    {
        int num = 0;
        string text = nItem;
        switch (text)
        {
            case "f_fwk1": num = 81;
                break;
            case "f_fwk2": num = 82;
                break;
            case "f_fwk3": num = 83;
                break;
            case "f_fwk4": num = 84;
                break;
            case "f_fwk5": num = 85;
                break;
            case "f_fwk6": num = 86;
                break;
            case "f_fwk7": num = 87;
                break;
            case "f_bmb1": num = 91;
                break;
            case "f_bmb2": num = 92;
                break;
            case "f_bmb3": num = 93;
                break;
            case "f_bmb4": num = 94;
                break;
            case "f_bmb5": num = 95;
                break;
            case "f_bmb6": num = 96;
                break;
            case "f_wfg1": num = 101;
                break;
            case "f_wfg2": num = 102;
                break;
            case "f_wfg3": num = 103;
                break;
            case "f_wfg4": num = 104;
                break;
            case "f_ebs1": num = 111;
                break;
            case "f_ebs2": num = 112;
                break;
            case "f_skl1": num = 121;
                break;
            case "f_skl2": num = 122;
                break;
            case "f_wtb1": num = 131;
                break;
            case "f_ppl1": num = 141;
                break;
            case "f_wdv1": num = 151;
                break;
            case "f_ahb1": num = 201;
                break;
            case "f_amb1": num = 202;
                break;
            case "f_asb1": num = 203;
                break;
            case "f_akb1": num = 204;
                break;
            // An unknown name logs an error and leaves num at 0, which stops the item from being
            // used below.
            default: Debug.LogError(Boo.Lang.Runtime.RuntimeServices.op_Addition("Unknown used item command :", nItem));
                break;
        }
        // The local coroutine runs even offline; the ActionEvent is only sent once PhotonClient is
        // initialized.
        if (this.mChar.isMine && num != 0)
        {
            this.StartCoroutine_Auto(this.RPC_useItem(this.myTransform.position, this.myTransform.forward, num));
            if (PhotonClient.IsInitialized())
            {
                this.ActionEvent("RPC_useItem", this.myTransform.position, this.myTransform.forward, num);
            }
        }
    }

    /// <summary>
    /// Uses a mount by the ID from MountData; an ID of 0 means nothing happens.
    /// </summary>
    public virtual void useMount(string nMount)
    {
        int mount_ = MountData.getID(nMount);
        if (this.mChar.isMine && mount_ != 0)
        {
            // The spawn position comes from Math.getExpandPos with the current position and 1, 1,
            // and that same position is sent to others so all clients use it.
            Vector3 expandPos = Math.getExpandPos(this.transform.position, 1f, 1f);
            this.StartCoroutine_Auto(this.RPC_useMount(expandPos, this.transform.forward, mount_));
            if (PhotonClient.IsInitialized())
            {
                this.ActionEvent("RPC_useMount", expandPos, this.transform.forward, mount_);
            }
        }
    }

    /// <summary>
    /// Uses a coin by its CoinData code, with the same owner and zero-code checks and the same
    /// local-then-ActionEvent order as useItem and useMount.
    /// </summary>
    public virtual void useCoin(string nCoin)
    {
        int coin_ = CoinData.getCode(nCoin);
        if (this.mChar.isMine && coin_ != 0)
        {
            this.StartCoroutine_Auto(this.RPC_useCoin(this.transform.position, this.transform.forward, coin_));
            if (PhotonClient.IsInitialized())
            {
                this.ActionEvent("RPC_useCoin", this.transform.position, this.transform.forward, coin_);
            }
        }
    }

    /// <summary>
    /// Each call adds one fixed time step to weaponTimer; weapons whose numeric code is 81 to 84
    /// deal effect damage to their own holder about every 4 seconds.
    /// </summary>
    public virtual void WeaponUpdate()
    {
        // Gear effects only run in game types above 4 and while the game state is Normal.
        if (Game.mGameType > 4 && !(Game.mGameState != eGameState.Normal))
        {
            if (this.mChar.hp > 0 && !(this.mChar.weapon == "none"))
            {
                string text = this.mChar.weapon;
                int num = Stringf.getInteger(text);
                this.weaponTimer += Time.fixedDeltaTime;
                // Other weapon codes still advance the timer but never reset it, so a later switch
                // to a code from 81 to 84 fires on the first check.
                if (num >= 81 && num < 85 && this.weaponTimer > 4f)
                {
                    this.weaponTimer = 0f;
                    // Effect ID is 1500 plus the weapon code, for example 1583 for code 83, and it
                    // is dealt to the holder's own actor number.
                    this.mChar.RPC_AddEffectDamage(1500 + num, 39, 0, 0, Vector3.zero, this.mChar.ActorNr);
                }
            }
        }
    }

    /// <summary>
    /// Heals the wearer periodically for two trinkets: "t_all68" passes 270 in the second heal
    /// value, "t_all69" passes 70 in the third.
    /// </summary>
    public virtual void TrinketUpdate()
    {
        if (Game.mGameType > 4 && !(Game.mGameState != eGameState.Normal))
        {
            if (this.mChar.hp > 0 && !(this.mChar.trinket == "none"))
            {
                // The timer counts for any equipped trinket, but only the two listed ones reset
                // it, each after more than 13 seconds.
                this.trinketTimer += Time.fixedDeltaTime;
                string key = this.mChar.trinket;
                if (key != null)
                {
                    if (key == "t_all68")
                    {
                        if (this.trinketTimer > 13f)
                        {
                            this.mChar.RPC_AddHeal(1, 270, 0, 0, 0, 0, this.mChar.ActorNr);
                            this.trinketTimer = 0f;
                        }
                    }
                    else if (key == "t_all69" && this.trinketTimer > 13f)
                    {
                        this.mChar.RPC_AddHeal(1, 0, 70, 0, 0, 0, this.mChar.ActorNr);
                        this.trinketTimer = 0f;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Boot "b_all66" heals the wearer with 13 in the fourth heal value after more than 13 seconds,
    /// then restarts its timer; other boots only advance it.
    /// </summary>
    public virtual void BootUpdate()
    {
        if (Game.mGameType > 4 && !(Game.mGameState != eGameState.Normal))
        {
            if (this.mChar.hp > 0 && !(this.mChar.boot == "none"))
            {
                this.bootTimer += Time.fixedDeltaTime;
                string key = this.mChar.boot;
                if (key != null && key == "b_all66" && this.bootTimer > 13f)
                {
                    this.mChar.RPC_AddHeal(1, 0, 0, 13, 0, 0, this.mChar.ActorNr);
                    this.bootTimer = 0f;
                }
            }
        }
    }
}
