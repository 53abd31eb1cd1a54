/*
 * Drives the visuals, voices and gameplay effects of three support skills, emotes, item, mount and
 * coin use, and timed equipment effects for the character this component belongs to. The entry
 * points doEmotion, useItem, useMount and useCoin act only for the locally owned character: each
 * resolves a name to a code, starts the matching RPC_ coroutine locally and passes the same
 * arguments to ActionEvent. The RPC_ skill methods play effects and voices on every copy, but only
 * the owning copy works out an effective level and applies heals or statuses. The three Update
 * methods each add fixedDeltaTime to their own timer field and fire only in game types above 4
 * while the game state is Normal.
 */
using System.Collections;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

public partial class Chameleon : MonoBehaviour {
    
    public virtual void RPC_elementalBound(Vector3 mPos, Vector3 tDir, int tID) {
        Chameleon chameleon = this;
        // Registers a 600.0f timeout under the skill's name before anything else, so it is
        // recorded even if the effect prefab is missing.
        chameleon.mChar.addTimeOut("elementalBound", 600.0f);
        chameleon.onSupport();
        // Loads the ring prefab on first use and caches it in the field; if the load fails, every
        // later call retries it and logs an error, and the skill still goes on.
        if (!chameleon.elementalBoundRingPrefab) {
            chameleon.elementalBoundRingPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/elementalBound_ring", typeof(GameObject));
        }
        if (chameleon.elementalBoundRingPrefab) {
            chameleon.mChar.createEffect(chameleon.elementalBoundRingPrefab, chameleon.myTransform.position, Quaternion.identity);
        } else {
            Debug.LogError("Cannot find elementalBound_ring Effect");
        }
        // Effective level: the Monkey type level clamped to 0..60 (0x3C), averaged down toward the
        // character's own level when higher. Example: type level 50 and Lv 20 give floor(0.5 * 70)
        // = 35.
        int num1;
        if (chameleon.mChar.isMine) {
            num1 = Mathf.Clamp(CharacterData.getTypeLv("Monkey"), 0, 0x3C);
            int num2 = chameleon.mChar.Lv;
            if (num1 > num2) {
                num1 = Mathf.FloorToInt(0.5f * (num1 + num2));
            }
            if (num1 > 0) {
                // 0x1FF00 selects layers 8 through 16, and the subtraction removes this object's
                // own layer. Example: on layer 9, 0x1FF00 - 0x200 = 0x1FD00, leaving layers 8 and
                // 10 to 16.
                int num3 = 0x1FF00 - (1 << this.gameObject.layer);
                // Collects every target in the area around the caster. Each one with a
                // CharacterControl receives the elementalBound status with value floor(0.2 *
                // level), so level 35 gives 7.
                Array array = Damage.FindAreaTarget(chameleon.myTransform.position, 12.0f, 4.0f, num3);
                IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(array);
                while (enumerator.MoveNext()) {
                    object obj = enumerator.Current;
                    // The enumerated items are untyped, so each one is used directly if it is
                    // already a GameObject and coerced otherwise.
                    GameObject obj2 = (GameObject) (obj is GameObject ? obj : Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject)));
                    CharacterControl control1 = (CharacterControl) obj2.GetComponent(typeof(CharacterControl));
                    UnityRuntimeServices.Update(enumerator, obj2);
                    if (control1) {
                        control1.RPC_AddStatus("elementalBound", 9, Mathf.FloorToInt(0.2f * num1), 0, chameleon.mChar.ActorNr);
                    }
                }
            } else {
                // A level of 0 means the Monkey type level is 0 or lower, or was clamped to 0, so
                // no status is applied and an error is logged.
                Debug.LogError("Support Skill Error");
            }
        }
    }
    
    /// <summary>
    /// The coroutine body lives in DivineChannelGenerator. The returned enumerator does nothing
    /// until a caller runs it, for example through StartCoroutine.
    /// </summary>
    public virtual IEnumerator RPC_divineChannel(Vector3 mPos, Vector3 tDir, int tID) {
        return new DivineChannelGenerator(this).GetEnumerator();
    }
    
    public virtual void RPC_astralShift(Vector3 mPos, Vector3 tDir, int tID) {
        this.mChar.addTimeOut("astralShift", 600.0f);
        if (!this.astralShiftRingPrefab) {
            this.astralShiftRingPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/astralShift_ring", typeof(GameObject));
        }
        if (this.astralShiftRingPrefab) {
            this.mChar.createEffect(this.astralShiftRingPrefab, this.myTransform.position, Quaternion.identity);
        } else {
            Debug.LogError("Cannot find astralShift_ring Effect");
        }
        // Voices play only when the "pvoice" preference is not 0 (the default is 1). They play for
        // the owning character, or, in game types above 4, for a character whose original layer
        // minus 7 equals the local team.
        if (PlayerPrefs.GetInt("pvoice", 1) != 0) {
            if (this.mChar.isMine || Game.mGameType > 4 && Game.mTeam == this.mChar.mOriginalLayer - 7) {
                // Picks one of the two voice lines with equal odds, because Random.Range(0, 2)
                // returns 0 or 1. The owner hears it at volume 1.0 and other players at 0.75.
                if (Random.Range(0, 2) == 0) {
                    if (!this.astralShift1Voice) {
                        this.astralShift1Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/astralShift1", typeof(AudioClip));
                    }
                    if (this.astralShift1Voice) {
                        this.audio.PlayOneShot(this.astralShift1Voice, (this.mChar.isMine) ? 1.0f : 0.75f);
                    } else {
                        Debug.LogError("Cannot find astralShift1 voice");
                    }
                } else {
                    if (!this.astralShift2Voice) {
                        this.astralShift2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/astralShift2", typeof(AudioClip));
                    }
                    if (this.astralShift2Voice) {
                        this.audio.PlayOneShot(this.astralShift2Voice, (this.mChar.isMine) ? 1.0f : 0.75f);
                    } else {
                        Debug.LogError("Cannot find astralShift2 voice");
                    }
                }
            }
        }
        int num1;
        if (this.mChar.isMine) {
            // Same effective-level rule as elementalBound, but it uses the Penguin type level.
            num1 = Mathf.Clamp(CharacterData.getTypeLv("Penguin"), 0, 0x3C);
            int num2 = this.mChar.Lv;
            if (num1 > num2) {
                num1 = Mathf.FloorToInt(0.5f * (num1 + num2));
            }
            if (num1 > 0) {
                // Heals the caster itself. The third argument scales with the level, so level 35
                // gives 105. It then starts the astralShift status with duration-like value 12 and
                // the level as its strength.
                this.mChar.RPC_AddHeal(180, 0, Mathf.FloorToInt(num1 * 3), 0, 0, 0, this.mChar.ActorNr);
                this.mChar.StartCoroutine_Auto(this.mChar.addStatus("astralShift", 9, 12, num1, this.mChar.ActorNr));
                // Both branches return here, so nothing runs after the owner's level handling.
                return;
            } else {
                Debug.LogError("Support Skill Error");
                return;
            }
        }
    }
    
    public virtual void RPC_bloodCarnage(Vector3 mPos, Vector3 tDir, int tID) {
        this.mChar.addTimeOut("bloodCarnage", 600.0f);
        if (!this.bloodCarnageRingPrefab) {
            this.bloodCarnageRingPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bloodCarnage_ring", typeof(GameObject));
        }
        if (this.bloodCarnageRingPrefab) {
            this.mChar.createEffect(this.bloodCarnageRingPrefab, this.myTransform.position, Quaternion.identity);
        } else {
            Debug.LogError("Cannot find bloodCarnage_ring Effect");
        }
        if (PlayerPrefs.GetInt("pvoice", 1) != 0) {
            if (this.mChar.isMine || Game.mGameType > 4 && Game.mTeam == this.mChar.mOriginalLayer - 7) {
                if (Random.Range(0, 2) == 0) {
                    if (!this.bloodCarnage1Voice) {
                        this.bloodCarnage1Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/bloodCarnage1", typeof(AudioClip));
                    }
                    if (this.bloodCarnage1Voice) {
                        this.audio.PlayOneShot(this.bloodCarnage1Voice, (this.mChar.isMine) ? 1.0f : 0.75f);
                    } else {
                        Debug.LogError("Cannot find bloodCarnage1 voice");
                    }
                } else {
                    if (!this.bloodCarnage2Voice) {
                        this.bloodCarnage2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/bloodCarnage2", typeof(AudioClip));
                    }
                    if (this.bloodCarnage2Voice) {
                        this.audio.PlayOneShot(this.bloodCarnage2Voice, (this.mChar.isMine) ? 1.0f : 0.75f);
                    } else {
                        Debug.LogError("Cannot find bloodCarnage2 voice");
                    }
                }
            }
        }
        int num1;
        if (this.mChar.isMine) {
            // Same effective-level rule, but it uses the Bat type level.
            num1 = Mathf.Clamp(CharacterData.getTypeLv("Bat"), 0, 0x3C);
            int num2 = this.mChar.Lv;
            if (num1 > num2) {
                num1 = Mathf.FloorToInt(0.5f * (num1 + num2));
            }
            if (num1 > 0) {
                // Unlike the area skills, this one affects a single target: tID is used as an
                // index into PhotonClient.ActorNrList. If that entry is not a live GameObject with
                // a CharacterControl, the status is skipped without logging anything.
                object obj1 = PhotonClient.ActorNrList[tID];
                GameObject obj2 = (GameObject) (obj1 is GameObject ? obj1 : Boo.Lang.Runtime.RuntimeServices.Coerce(obj1, typeof(GameObject)));
                GameObject obj3 = obj2;
                if (obj3) {
                    CharacterControl control1 = (CharacterControl) obj3.GetComponent(typeof(CharacterControl));
                    if (control1) {
                        control1.RPC_AddStatus("bloodCarnage", 9, 12, num1, this.mChar.ActorNr);
                    }
                }
            } else {
                Debug.LogError("Support Skill Error");
            }
        }
    }
    
    /// <summary>
    /// emotionArray[0] holds the emote name and emotionArray[2] holds an optional target object;
    /// index 1 is not read. Only the owning copy acts.
    /// </summary>
    public virtual void doEmotion(Array emotionArray) {
        if (this.mChar.isMine) {
            object obj = emotionArray[0];
            Vector3 transform1 = this.transform.forward;
            object targetObj = emotionArray[2];
            GameObject target = (GameObject) (targetObj is GameObject ? targetObj : Boo.Lang.Runtime.RuntimeServices.Coerce(targetObj, typeof(GameObject)));
            // tID stays 0 when there is no target or the target lacks a CharacterControl, and the
            // character keeps facing its current forward direction.
            int tID = 0;
            if (target) {
                CharacterControl control1 = (CharacterControl) target.GetComponent(typeof(CharacterControl));
                if (control1) {
                    int num1 = control1.ActorNr;
                    tID = num1;
                    // For every emote except emo_sit and emo_sleep, the character turns toward the
                    // target along a flattened direction, which is then normalized. Sitting and
                    // sleeping keep their current facing.
                    if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(obj, "emo_sit") && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(obj, "emo_sleep")) {
                        transform1 = Math.vFlat(target.transform.position - this.transform.position);
                        transform1 = transform1.normalized;
                    }
                }
            }
            // Emotes start only from the standby, run or emotion states, so an emote can interrupt
            // another emote but not other actions.
            if (this.mChar.actionState == "standby" || this.mChar.actionState == "run" || this.mChar.actionState == "emotion") {
                // Runs the emote locally first and then hands the same name, position, direction
                // and target to ActionEvent.
                this.StartCoroutine_Auto(this.RPC_emotion((string) (obj is string ? obj : Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(string))), this.transform.position, transform1, tID));
                this.ActionEvent((string) (obj is string ? obj : Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(string))), this.transform.position, transform1, tID);
            }
        }
    }
    
    public virtual IEnumerator RPC_emotion(string eType, Vector3 mPos, Vector3 tDir, int tID) {
        return new EmotionGenerator(eType, mPos, tDir, this).GetEnumerator();
    }
    
    /// <summary>
    /// Ends an emote by returning to standby. It has no effect in any other action state, so an
    /// action that replaced the emote is not cancelled.
    /// </summary>
    public virtual void RPC_emotion0(Vector3 mPos, Vector3 tDir, int tID) {
        if (this.mChar.actionState == "emotion") {
            this.mChar.actionState = "standby";
            this.mChar.actionTime = Time.time;
            this.mChar.myCommand = "none";
            // For copies owned by other players, the stored new and old positions and the
            // direction are reset to where the character stands now, so the copy matches its
            // visible pose.
            if (!this.mChar.isMine) {
                this.mChar.nPosition = this.transform.position;
                this.mChar.oPosition = this.transform.position;
                this.mChar.nDirection = this.transform.forward;
            }
        }
    }
    
    /// <summary>
    /// Maps each known item name to a fixed integer code that is passed on as tID. Codes come in
    /// blocks: 0x51-0x57, 0x5B-0x60, 0x65-0x68, 0x6F-0x70, 0x79-0x7A, then single values.
    /// </summary>
    public virtual void useItem(string nItem) {
        int num1 = 0;
        string text1 = nItem;
        if (text1 == "f_fwk1") {
            num1 = 0x51;
        } else if (text1 == "f_fwk2") {
            num1 = 0x52;
        } else if (text1 == "f_fwk3") {
            num1 = 0x53;
        } else if (text1 == "f_fwk4") {
            num1 = 0x54;
        } else if (text1 == "f_fwk5") {
            num1 = 0x55;
        } else if (text1 == "f_fwk6") {
            num1 = 0x56;
        } else if (text1 == "f_fwk7") {
            num1 = 0x57;
        } else if (text1 == "f_bmb1") {
            num1 = 0x5B;
        } else if (text1 == "f_bmb2") {
            num1 = 0x5C;
        } else if (text1 == "f_bmb3") {
            num1 = 0x5D;
        } else if (text1 == "f_bmb4") {
            num1 = 0x5E;
        } else if (text1 == "f_bmb5") {
            num1 = 0x5F;
        } else if (text1 == "f_bmb6") {
            num1 = 0x60;
        } else if (text1 == "f_wfg1") {
            num1 = 0x65;
        } else if (text1 == "f_wfg2") {
            num1 = 0x66;
        } else if (text1 == "f_wfg3") {
            num1 = 0x67;
        } else if (text1 == "f_wfg4") {
            num1 = 0x68;
        } else if (text1 == "f_ebs1") {
            num1 = 0x6F;
        } else if (text1 == "f_ebs2") {
            num1 = 0x70;
        } else if (text1 == "f_skl1") {
            num1 = 0x79;
        } else if (text1 == "f_skl2") {
            num1 = 0x7A;
        } else if (text1 == "f_wtb1") {
            num1 = 0x83;
        } else if (text1 == "f_ppl1") {
            num1 = 0x8D;
        } else if (text1 == "f_wdv1") {
            num1 = 0x97;
        } else if (text1 == "f_ahb1") {
            num1 = 0xC9;
        } else if (text1 == "f_amb1") {
            num1 = 0xCA;
        } else if (text1 == "f_asb1") {
            num1 = 0xCB;
        } else if (text1 == "f_akb1") {
            num1 = 0xCC;
        } else {
            // Unknown names leave the code at 0, which the check below treats as "do nothing"
            // after the error is logged.
            Debug.LogError(Boo.Lang.Runtime.RuntimeServices.op_Addition("Unknown used item command :", nItem));
        }
        if (this.mChar.isMine && num1 != 0) {
            // The item is always applied locally. It is passed to ActionEvent only when
            // PhotonClient is initialized, so offline play still works without that call.
            this.StartCoroutine_Auto(this.RPC_useItem(this.myTransform.position, this.myTransform.forward, num1));
            if (PhotonClient.IsInitialized()) {
                this.ActionEvent("RPC_useItem", this.myTransform.position, this.myTransform.forward, num1);
            }
        }
    }
    
    public virtual IEnumerator RPC_useItem(Vector3 mPos, Vector3 tDir, int tID) {
        return new UseItemGenerator(mPos, tDir, tID, this).GetEnumerator();
    }
    
    /// <summary>
    /// A code of 0 from MountData.getID is treated as unknown and ignored. The mount spawns at a
    /// position derived by Math.getExpandPos from the character's position.
    /// </summary>
    public virtual void useMount(string nMount) {
        int num1 = MountData.getID(nMount);
        if (this.mChar.isMine && num1 != 0) {
            Vector3 vector3 = Math.getExpandPos(this.transform.position, 1.0f, 1.0f);
            this.StartCoroutine_Auto(this.RPC_useMount(vector3, this.transform.forward, num1));
            if (PhotonClient.IsInitialized()) {
                this.ActionEvent("RPC_useMount", vector3, this.transform.forward, num1);
            }
        }
    }
    
    public virtual IEnumerator RPC_useMount(Vector3 mPos, Vector3 tDir, int tID) {
        return new UseMountGenerator(mPos, tDir, tID, this).GetEnumerator();
    }
    
    public virtual void useCoin(string nCoin) {
        // Same pattern as useMount: a coin code of 0 is ignored, and ActionEvent is used only when
        // PhotonClient is initialized.
        int num1 = CoinData.getCode(nCoin);
        if (this.mChar.isMine && num1 != 0) {
            this.StartCoroutine_Auto(this.RPC_useCoin(this.transform.position, this.transform.forward, num1));
            if (PhotonClient.IsInitialized()) {
                this.ActionEvent("RPC_useCoin", this.transform.position, this.transform.forward, num1);
            }
        }
    }
    
    public virtual IEnumerator RPC_useCoin(Vector3 mPos, Vector3 tDir, int tID) {
        return new UseCoinGenerator(mPos, tDir, tID, this).GetEnumerator();
    }
    
    /// <summary>
    /// The timer adds fixedDeltaTime on each call, so the 4-second interval holds only if this runs
    /// once per fixed step.
    /// </summary>
    public virtual void WeaponUpdate() {
        if (Game.mGameType > 4 && Game.mGameState == eGameState.Normal) {
            string text1;
            int num1;
            if (this.mChar.hp > 0 && !(this.mChar.weapon == "none")) {
                text1 = this.mChar.weapon;
                // The weapon name is turned into an integer. Only codes 81 to 84 (0x51 to 0x54)
                // trigger the effect, and for any other code the timer keeps growing without being
                // reset.
                num1 = Stringf.getInteger(text1);
                this.weaponTimer = this.weaponTimer + Time.fixedDeltaTime;
                if (num1 >= 0x51 && num1 < 0x55 && (this.weaponTimer > 4.0f)) {
                    this.weaponTimer = 0.0f;
                    // Deals periodic effect damage to the character itself, with an effect id of
                    // 1500 (0x5DC) plus the weapon code. For example, code 81 gives 1581.
                    this.mChar.RPC_AddEffectDamage(0x5DC + num1, 0x27, 0, 0, Vector3.zero, this.mChar.ActorNr);
                }
            }
        }
    }
    
    public virtual void TrinketUpdate() {
        if (Game.mGameType > 4 && Game.mGameState == eGameState.Normal) {
            string text1;
            if (this.mChar.hp > 0 && !(this.mChar.trinket == "none")) {
                // auxValue grows while any trinket is equipped, but it resets only after one of
                // the two trinkets below fires.
                this.auxValue = this.auxValue + Time.fixedDeltaTime;
                text1 = this.mChar.trinket;
                // Each of the two trinkets heals through a different argument slot of RPC_AddHeal
                // every 13 seconds: 270 in the second slot, or 70 in the third.
                if (text1 == "t_all68") {
                    if (this.auxValue > 13.0f) {
                        this.mChar.RPC_AddHeal(1, 270, 0, 0, 0, 0, this.mChar.ActorNr);
                        this.auxValue = 0.0f;
                    }
                } else if (text1 == "t_all69" && (this.auxValue > 13.0f)) {
                    this.mChar.RPC_AddHeal(1, 0, 70, 0, 0, 0, this.mChar.ActorNr);
                    this.auxValue = 0.0f;
                }
            }
        }
    }
    
    public virtual void BootUpdate() {
        if (Game.mGameType > 4 && Game.mGameState == eGameState.Normal) {
            if (this.mChar.hp > 0 && !(this.mChar.boot == "none")) {
                // bootTimer runs separately from the weapon and trinket timers. Only b_all66 uses
                // it, healing 13 in the fourth slot of RPC_AddHeal every 13 seconds.
                this.bootTimer = this.bootTimer + Time.fixedDeltaTime;
                string text1 = this.mChar.boot;
                if (text1 == "b_all66" && (this.bootTimer > 13.0f)) {
                    this.mChar.RPC_AddHeal(1, 0, 0, 13, 0, 0, this.mChar.ActorNr);
                    this.bootTimer = 0.0f;
                }
            }
        }
    }
}
