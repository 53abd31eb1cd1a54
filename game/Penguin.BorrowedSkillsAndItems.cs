/*
 * Runs the support skills that this hero borrows from other hero types, along with emotions, item,
 * mount and coin use, and periodic equipment ticks. Most skill handlers follow one order: add a
 * 600 timeout, load and cache a ring effect (and for some skills two voice clips), spawn the
 * effect, and then apply the gameplay result only when mChar.isMine. The skill level is the
 * borrowed type's level clamped to 0..60; if it is above the character's own Lv, it becomes the
 * floored average of the two. The use methods turn a name into a code, start the matching RPC_
 * coroutine locally, and pass it to ActionEvent when PhotonClient is initialized.
 */
using System;
using UnityEngine;
public partial class Penguin {
    /// <summary>
    /// Stuns enemies around this character, reusing the Bison ring effect, voices and level.
    /// </summary>
    public virtual void RPC_stunningGround(Vector3 mPos, Vector3 tDir, int tID) {
        mChar.addTimeOut("stunningGround", 600);
        // The loaded prefab is cached in the field, so Resources.Load runs again only while the
        // field is still null.
        if (!stunningGroundRingEffect) stunningGroundRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/stunningGround_ring", typeof(GameObject));
        if (stunningGroundRingEffect) mChar.createEffect(stunningGroundRingEffect, cachedTransform.position, Quaternion.identity); else Debug.LogError("Cannot find stunningGround_ring Effect");
        // A squared distance under 400 means the camera is closer than 20 units, so only nearby
        // viewers get the shake.
        if ((Camera.main.transform.position - cachedTransform.position).sqrMagnitude < 400) {
            Camera.main.SendMessage("AddCamereShake", 0.3f);
        }
        // The do/while(false) runs once and only scopes the voice logic.
        do {
            // A missing "pvoice" preference defaults to 1, so voices play unless it has been
            // stored as 0.
            if (PlayerPrefs.GetInt("pvoice", 1) != 0) {
                // && binds tighter than ||, so the voice plays for the owner, or when mGameType is
                // above 4 and mTeam equals mOriginalLayer minus 7.
                if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7) {
                    // The integer Random.Range excludes its upper bound, so this yields 0 or 1 and
                    // each clip has an even chance.
                    if (UnityEngine.Random.Range(0, 2) == 0) {
                        do {
                            if (!stunningGroundVoice1) stunningGroundVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/stunningGround1", typeof(AudioClip));
                            // The owner hears the clip at full volume and other listeners at 0.75.
                            if (stunningGroundVoice1) audio.PlayOneShot(
                                stunningGroundVoice1, mChar.isMine ? 1 : 0.75f
                            );
                            else Debug.LogError("Cannot find stunningGround1 voice");
                        } while (false);
                    } else {
                        do {
                            if (!stunningGroundVoice2) stunningGroundVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/stunningGround2", typeof(AudioClip));
                            if (stunningGroundVoice2) audio.PlayOneShot(
                                stunningGroundVoice2, mChar.isMine ? 1 : 0.75f
                            );
                            else Debug.LogError("Cannot find stunningGround2 voice");
                        } while (false);
                    }
                }
            }
        } while (false);
        if (mChar.isMine) {
            // Example: Bison level 40 and mChar.Lv 20 gives floor(0.5 * 60) = 30; Bison level 10
            // stays 10 because it is not above 20.
            int Lv = Mathf.Clamp(CharacterData.getTypeLv("Bison"), 0, 60);
            if (Lv > mChar.Lv) Lv = Mathf.FloorToInt(0.5f * (Lv + mChar.Lv));
            // A level of 0 only logs an error and applies nothing.
            if (Lv > 0) {
                // 130816 sets bits 8 through 16. If this object's layer is one of those bits, the
                // subtraction clears only that bit; for example, layer 9 gives 130816 - 512 =
                // 130304.
                int mask = 130816 - (1 << gameObject.layer);
                var targetArray = Damage.FindAreaTarget(cachedTransform.position, 6f, 4f, mask);
                foreach (GameObject target in targetArray) {
                    // Each target found in the 6 / 4 area receives hit code 172, with the level
                    // passed in both level positions.
                    mChar.hit(172, target, Lv, Lv, 0, Vector3.up);
                }
            } else Debug.LogError("Support Skill Error");
        }
    }
    /// <summary>
    /// Heals the caster and up to five others on the caster's own layer, using the Panda type
    /// level.
    /// </summary>
    public virtual void RPC_psalmOfEnergy(Vector3 mPos, Vector3 tDir, int tID) {
        mChar.addTimeOut("psalmOfEnergy", 600);
        onSupport();
        if (!psalmOfEnergyRingEffect) psalmOfEnergyRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/psalmOfEnergy_ring", typeof(GameObject));
        if (psalmOfEnergyRingEffect) mChar.createEffect(psalmOfEnergyRingEffect, cachedTransform.position, Quaternion.identity); else Debug.LogError("Cannot find psalmOfEnergy_ring Effect");
        if (mChar.isMine) {
            int Lv = Mathf.Clamp(CharacterData.getTypeLv("Panda"), 0, 60);
            if (Lv > mChar.Lv) Lv = Mathf.FloorToInt(0.5f * (Lv + mChar.Lv));
            if (Lv > 0) {
                // The caster is healed first at the full level, which is passed in the fourth heal
                // position.
                mChar.RPC_AddHeal(173, 0, 0, Lv, 0, 0, mChar.ActorNr);
                // Unlike the damaging skills, this mask holds only the caster's own layer.
                int mask = 1 << gameObject.layer;
                var targetArray = Damage.FindAreaTarget(cachedTransform.position, 12f, 4f, mask);
                int target_cnt = 0;
                foreach (GameObject target in targetArray) {
                    if (target == gameObject) continue;
                    // The counter rises for every non-self object, even one without a
                    // CharacterControl, so such objects still use up one of the five slots.
                    if (target_cnt == 5) break;
                    CharacterControl hChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                    // Others get half the level, floored; for example, Lv 25 heals them at 12.
                    if (hChar) hChar.RPC_AddHeal(173, 0, 0, Mathf.FloorToInt(Lv * 0.5f), 0, 0, mChar.ActorNr);
                    target_cnt++;
                }
            } else Debug.LogError("Support Skill Error");
        }
    }
    /// <summary>
    /// Gives the caster the seaAegis status at the Whale level. The effect is spawned with the
    /// caster's rotation, not the identity rotation.
    /// </summary>
    public virtual void RPC_seaAegis(Vector3 mPos, Vector3 tDir, int tID) {
        mChar.addTimeOut("seaAegis", 600);
        if (!seaAegisRingEffect) seaAegisRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/seaAegis_ring", typeof(GameObject));
        if (seaAegisRingEffect) mChar.createEffect(seaAegisRingEffect, cachedTransform.position, cachedTransform.rotation); else Debug.LogError("Cannot find assassinate_hit Effect");
        // The voice choice works as in RPC_stunningGround, here with the seaAegis clips.
        do {
            if (PlayerPrefs.GetInt("pvoice", 1) != 0) {
                if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7) {
                    if (UnityEngine.Random.Range(0, 2) == 0) {
                        do {
                            if (!seaAegisVoice1) seaAegisVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/seaAegis1", typeof(AudioClip));
                            if (seaAegisVoice1) audio.PlayOneShot(
                                seaAegisVoice1, mChar.isMine ? 1 : 0.75f
                            );
                            else Debug.LogError("Cannot find seaAegis1 voice");
                        } while (false);
                    } else {
                        do {
                            if (!seaAegisVoice2) seaAegisVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/seaAegis2", typeof(AudioClip));
                            if (seaAegisVoice2) audio.PlayOneShot(
                                seaAegisVoice2, mChar.isMine ? 1 : 0.75f
                            );
                            else Debug.LogError("Cannot find seaAegis2 voice");
                        } while (false);
                    }
                }
            }
        } while (false);
        if (mChar.isMine) {
            int Lv = Mathf.Clamp(CharacterData.getTypeLv("Whale"), 0, 60);
            if (Lv > mChar.Lv) Lv = Mathf.FloorToInt(0.5f * (Lv + mChar.Lv));
            if (Lv > 0) {
                // Applies the status to the caster only, with 9 and 12 as fixed arguments and the
                // computed level last.
                mChar.RPC_AddStatus("seaAegis", 9, 12, Lv, mChar.ActorNr);
            } else Debug.LogError("Support Skill Error");
        }
    }
    /// <summary>
    /// Gives the caster the zephyrLore status at the Chameleon level. This skill plays no voice.
    /// </summary>
    public virtual void RPC_zephyrLore(Vector3 mPos, Vector3 tDir, int tID) {
        mChar.addTimeOut("zephyrLore", 600);
        onSupport();
        if (!zephyrLoreRingEffect) zephyrLoreRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/zephyrLore_ring", typeof(GameObject));
        if (zephyrLoreRingEffect) mChar.createEffect(zephyrLoreRingEffect, cachedTransform.position, Quaternion.identity); else Debug.LogError("Cannot find zephyrLore_ring Effect");
        if (mChar.isMine) {
            int Lv = Mathf.Clamp(CharacterData.getTypeLv("Chameleon"), 0, 60);
            if (Lv > mChar.Lv) Lv = Mathf.FloorToInt(0.5f * (Lv + mChar.Lv));
            if (Lv > 0) {
                mChar.RPC_AddStatus("zephyrLore", 9, 12, Lv, mChar.ActorNr);
            } else Debug.LogError("Support Skill Error");
        }
    }
    /// <summary>
    /// Restores a percentage of one target's maximum pools, where the target is chosen by actor
    /// number tID.
    /// </summary>
    public virtual void RPC_replenishment(Vector3 mPos, Vector3 tDir, int tID) {
        mChar.addTimeOut("replenishment", 600);
        onSupport();
        // The list is indexed before tID is checked, so the lookup happens even when tID is 0.
        GameObject targetObject = (GameObject)PhotonClient.ActorNrList[tID];
        // With no target object or a tID of 0, nothing happens: no effect and no heal.
        if (targetObject && tID != 0) {
            CharacterControl tChar = (CharacterControl)targetObject.GetComponent(typeof(CharacterControl));
            if (tChar) {
                if (!replenishmentRingEffect) replenishmentRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/replenishment_ring", typeof(GameObject));
                // The ring effect is spawned at the caster's position, not the target's.
                if (replenishmentRingEffect) mChar.createEffect(replenishmentRingEffect, cachedTransform.position, Quaternion.identity); else Debug.LogError("Cannot find replenishment_ring Effect");
                if (mChar.isMine) {
                    int Lv = Mathf.Clamp(CharacterData.getTypeLv("Rabbit"), 0, 60);
                    if (Lv > mChar.Lv) Lv = Mathf.FloorToInt(0.5f * (Lv + mChar.Lv));
                    if (Lv > 0) {
                        // Each pool is refilled by Lv percent of the target's maximum; for
                        // example, Lv 30 with mhp 1000 restores floor(0.3 * 1000) = 300 in the
                        // first position.
                        tChar.RPC_AddHeal(178, Mathf.FloorToInt(Lv * 0.01f * tChar.mhp), Mathf.FloorToInt(Lv * 0.01f * tChar.mmp), Mathf.FloorToInt(Lv * 0.01f * tChar.msp), Mathf.FloorToInt(Lv * 0.01f * tChar.mko), 0, mChar.ActorNr);
                    } else Debug.LogError("Support Skill Error");
                }
            }
        }
    }
    /// <summary>
    /// Applies elementalBound to every target in the area selected by the wider 12 radius, using
    /// the same layer mask as RPC_stunningGround.
    /// </summary>
    public virtual void RPC_elementalBound(Vector3 mPos, Vector3 tDir, int tID) {
        mChar.addTimeOut("elementalBound", 600);
        onSupport();
        if (!elementalBoundRingEffect) elementalBoundRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/elementalBound_ring", typeof(GameObject));
        if (elementalBoundRingEffect) mChar.createEffect(elementalBoundRingEffect, cachedTransform.position, Quaternion.identity); else Debug.LogError("Cannot find elementalBound_ring Effect");
        if (mChar.isMine) {
            int Lv = Mathf.Clamp(CharacterData.getTypeLv("Monkey"), 0, 60);
            if (Lv > mChar.Lv) Lv = Mathf.FloorToInt(0.5f * (Lv + mChar.Lv));
            if (Lv > 0) {
                int mask = 130816 - (1 << gameObject.layer);
                var targetArray = Damage.FindAreaTarget(cachedTransform.position, 12f, 4f, mask);
                foreach (GameObject target in targetArray) {
                    CharacterControl tChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                    // The third argument is 20% of the level, floored; for example, Lv 24 gives 4,
                    // and any level below 5 gives 0.
                    if (tChar) tChar.RPC_AddStatus("elementalBound", 9, Mathf.FloorToInt(0.2f * Lv), 0, mChar.ActorNr);
                }
            } else Debug.LogError("Support Skill Error");
        }
    }
    /// <summary>
    /// Uses the Penguin's own type level to restore one pool on the caster and start the
    /// astralShift status.
    /// </summary>
    public virtual void RPC_astralShift(Vector3 mPos, Vector3 tDir, int tID) {
        mChar.addTimeOut("astralShift", 600);
        if (!astralShiftRingEffect) astralShiftRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/astralShift_ring", typeof(GameObject));
        if (astralShiftRingEffect) mChar.createEffect(astralShiftRingEffect, cachedTransform.position, Quaternion.identity); else Debug.LogError("Cannot find astralShift_ring Effect");
        do {
            if (PlayerPrefs.GetInt("pvoice", 1) != 0) {
                if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7) {
                    if (UnityEngine.Random.Range(0, 2) == 0) {
                        do {
                            if (!astralShiftVoice1) astralShiftVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/astralShift1", typeof(AudioClip));
                            if (astralShiftVoice1) audio.PlayOneShot(
                                astralShiftVoice1, mChar.isMine ? 1 : 0.75f
                            );
                            else Debug.LogError("Cannot find astralShift1 voice");
                        } while (false);
                    } else {
                        do {
                            if (!astralShiftVoice2) astralShiftVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/astralShift2", typeof(AudioClip));
                            if (astralShiftVoice2) audio.PlayOneShot(
                                astralShiftVoice2, mChar.isMine ? 1 : 0.75f
                            );
                            else Debug.LogError("Cannot find astralShift2 voice");
                        } while (false);
                    }
                }
            }
        } while (false);
        if (mChar.isMine) {
            int Lv = Mathf.Clamp(CharacterData.getTypeLv("Penguin"), 0, 60);
            if (Lv > mChar.Lv) Lv = Mathf.FloorToInt(0.5f * (Lv + mChar.Lv));
            if (Lv > 0) {
                // The amount goes in the second heal position, the one the replenishment call
                // fills from mmp; for example, Lv 20 gives 60.
                mChar.RPC_AddHeal(180, 0, Mathf.FloorToInt(Lv * 3), 0, 0, 0, mChar.ActorNr);
                // Here the status coroutine is started directly on mChar, while the other skills
                // call RPC_AddStatus.
                mChar.StartCoroutine_Auto(mChar.addStatus("astralShift", 9, 12, Lv, mChar.ActorNr));
            } else Debug.LogError("Support Skill Error");
        }
    }
    /// <summary>
    /// Applies bloodCarnage to the single actor named by tID.
    /// </summary>
    public virtual void RPC_bloodCarnage(Vector3 mPos, Vector3 tDir, int tID) {
        mChar.addTimeOut("bloodCarnage", 600);
        if (!bloodCarnageRingEffect) bloodCarnageRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bloodCarnage_ring", typeof(GameObject));
        if (bloodCarnageRingEffect) mChar.createEffect(bloodCarnageRingEffect, cachedTransform.position, Quaternion.identity); else Debug.LogError("Cannot find bloodCarnage_ring Effect");
        do {
            if (PlayerPrefs.GetInt("pvoice", 1) != 0) {
                if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7) {
                    if (UnityEngine.Random.Range(0, 2) == 0) {
                        do {
                            if (!bloodCarnageVoice1) bloodCarnageVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/bloodCarnage1", typeof(AudioClip));
                            if (bloodCarnageVoice1) audio.PlayOneShot(
                                bloodCarnageVoice1, mChar.isMine ? 1 : 0.75f
                            );
                            else Debug.LogError("Cannot find bloodCarnage1 voice");
                        } while (false);
                    } else {
                        do {
                            if (!bloodCarnageVoice2) bloodCarnageVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/bloodCarnage2", typeof(AudioClip));
                            if (bloodCarnageVoice2) audio.PlayOneShot(
                                bloodCarnageVoice2, mChar.isMine ? 1 : 0.75f
                            );
                            else Debug.LogError("Cannot find bloodCarnage2 voice");
                        } while (false);
                    }
                }
            }
        } while (false);
        if (mChar.isMine) {
            int Lv = Mathf.Clamp(CharacterData.getTypeLv("Bat"), 0, 60);
            if (Lv > mChar.Lv) Lv = Mathf.FloorToInt(0.5f * (Lv + mChar.Lv));
            if (Lv > 0) {
                // Unlike RPC_replenishment, the target is looked up only on the owner, and tID is
                // not compared with 0.
                GameObject targetObject = (GameObject)PhotonClient.ActorNrList[tID];
                if (targetObject) {
                    CharacterControl tChar = (CharacterControl)targetObject.GetComponent(typeof(CharacterControl));
                    if (tChar) tChar.RPC_AddStatus("bloodCarnage", 9, 12, Lv, mChar.ActorNr);
                }
            } else Debug.LogError("Support Skill Error");
        }
    }
    /// <summary>
    /// Reads the emotion type from index 0, a position from index 1 and an optional target
    /// GameObject from index 2. Only the owner acts on the array.
    /// </summary>
    public virtual void doEmotion(UnityScript.Lang.Array emotionArray) {
        GameObject targetObject;
        Vector3 tPos;
        Vector3 tDir;
        int targetID;
        if (mChar.isMine) {
            var eType = emotionArray[0];
            tPos = (Vector3)emotionArray[1];
            tDir = cachedTransform.forward;
            targetObject = (GameObject)emotionArray[2];
            // A targetID of 0 is sent when there is no target object or it has no
            // CharacterControl.
            targetID = 0;
            if (targetObject) {
                CharacterControl tChar = (CharacterControl)targetObject.GetComponent(typeof(CharacterControl));
                if (tChar) {
                    targetID = tChar.ActorNr;
                    do {
                        // Sit and sleep break out of the block early, so they keep the current
                        // forward direction instead of turning toward the target.
                        if (object.Equals(eType, "emo_sit") || object.Equals(eType, "emo_sleep")) break;
                        // The direction toward the target comes from Math.vFlat applied to the
                        // offset between the two positions.
                        tPos = Math.vFlat(targetObject.transform.position - cachedTransform.position);
                        tDir = tPos.normalized;
                    } while (false);
                }
            }
            // An emotion starts only from standby, run or an already running emotion, so other
            // action states ignore the request.
            if (mChar.actionState == "standby" || mChar.actionState == "run" || mChar.actionState == "emotion") {
                // The emotion runs locally first and is then passed to ActionEvent with the same
                // arguments.
                StartCoroutine_Auto(RPC_emotion((string)eType, cachedTransform.position, tDir, targetID));
                ActionEvent((string)eType, cachedTransform.position, tDir, targetID);
            }
        }
    }
    /// <summary>
    /// Ends a running emotion by returning to standby, stamping actionTime and clearing the pending
    /// command. It has no effect in any other state.
    /// </summary>
    public virtual void RPC_emotion0(Vector3 mPos, Vector3 tDir, int tID) {
        if (mChar.actionState == "emotion") {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            // On copies the owner does not control, the old and new positions and the direction
            // are set to the current transform, so the copy stays where it is.
            if (!mChar.isMine) {
                mChar.nPosition = cachedTransform.position;
                mChar.oPosition = cachedTransform.position;
                mChar.nDirection = cachedTransform.forward;
            }
        }
    }
    /// <summary>
    /// Maps an item name to a use code. Codes fall into families in steps of ten (81-87, 91-96,
    /// 101-104 and so on), plus 201-204.
    /// </summary>
    public virtual void useItem(string nItem) {
        int nUseItemCode = 0;
        switch (nItem) {
        case "f_fwk1":
            nUseItemCode = 81;
            break;
        case "f_fwk2":
            nUseItemCode = 82;
            break;
        case "f_fwk3":
            nUseItemCode = 83;
            break;
        case "f_fwk4":
            nUseItemCode = 84;
            break;
        case "f_fwk5":
            nUseItemCode = 85;
            break;
        case "f_fwk6":
            nUseItemCode = 86;
            break;
        case "f_fwk7":
            nUseItemCode = 87;
            break;
        case "f_bmb1":
            nUseItemCode = 91;
            break;
        case "f_bmb2":
            nUseItemCode = 92;
            break;
        case "f_bmb3":
            nUseItemCode = 93;
            break;
        case "f_bmb4":
            nUseItemCode = 94;
            break;
        case "f_bmb5":
            nUseItemCode = 95;
            break;
        case "f_bmb6":
            nUseItemCode = 96;
            break;
        case "f_wfg1":
            nUseItemCode = 101;
            break;
        case "f_wfg2":
            nUseItemCode = 102;
            break;
        case "f_wfg3":
            nUseItemCode = 103;
            break;
        case "f_wfg4":
            nUseItemCode = 104;
            break;
        case "f_ebs1":
            nUseItemCode = 111;
            break;
        case "f_ebs2":
            nUseItemCode = 112;
            break;
        case "f_skl1":
            nUseItemCode = 121;
            break;
        case "f_skl2":
            nUseItemCode = 122;
            break;
        case "f_wtb1":
            nUseItemCode = 131;
            break;
        case "f_ppl1":
            nUseItemCode = 141;
            break;
        case "f_wdv1":
            nUseItemCode = 151;
            break;
        case "f_ahb1":
            nUseItemCode = 201;
            break;
        case "f_amb1":
            nUseItemCode = 202;
            break;
        case "f_asb1":
            nUseItemCode = 203;
            break;
        case "f_akb1":
            nUseItemCode = 204;
            break;
        default:
            // An unknown name only logs an error; the code stays 0, so the check below starts
            // nothing.
            Debug.LogError("Unknown used item command :" + nItem);
            break;
        }
        // Only the owner starts the use, and ActionEvent is skipped when PhotonClient is not
        // initialized, so the item still works locally.
        if (mChar.isMine && nUseItemCode != 0) {
            StartCoroutine_Auto(RPC_useItem(cachedTransform.position, cachedTransform.forward, nUseItemCode));
            if (PhotonClient.IsInitialized()) ActionEvent("RPC_useItem", cachedTransform.position, cachedTransform.forward, nUseItemCode);
        }
    }
    /// <summary>
    /// Gets the mount code from MountData; a code of 0 makes the call do nothing.
    /// </summary>
    public virtual void useMount(string nMount) {
        int nCode = MountData.getID(nMount);
        if (mChar.isMine && nCode != 0) {
            // The mount's position comes from Math.getExpandPos applied to the current position
            // with arguments 1 and 1. The same vector is used locally and in ActionEvent.
            Vector3 nVec = Math.getExpandPos(transform.position, 1, 1);
            StartCoroutine_Auto(RPC_useMount(nVec, transform.forward, nCode));
            if (PhotonClient.IsInitialized()) ActionEvent("RPC_useMount", nVec, transform.forward, nCode);
        }
    }
    /// <summary>
    /// Works like useMount but takes its code from CoinData and uses the plain transform position.
    /// </summary>
    public virtual void useCoin(string nCoin) {
        int nUseCoinCode = CoinData.getCode(nCoin);
        if (mChar.isMine && nUseCoinCode != 0) {
            StartCoroutine_Auto(RPC_useCoin(transform.position, transform.forward, nUseCoinCode));
            if (PhotonClient.IsInitialized()) ActionEvent("RPC_useCoin", transform.position, transform.forward, nUseCoinCode);
        }
    }
    /// <summary>
    /// Each call adds Time.fixedDeltaTime, so the timing in seconds holds only with one call per
    /// fixed step. It ticks only when mGameType is above 4, the state is Normal, hp is above 0 and
    /// a weapon is equipped.
    /// </summary>
    public virtual void WeaponUpdate() {
        if (Game.mGameType > 4) {
            if (Game.mGameState != eGameState.Normal) return;
            if (mChar.hp <= 0) return;
            if (mChar.weapon == "none") return;
            string mWeapon = (string)mChar.weapon;
            // The weapon code is the integer that Stringf.getInteger reads from the weapon string.
            int mCode = Stringf.getInteger(mWeapon);
            weaponTimer += Time.fixedDeltaTime;
            // Only codes 81 through 84 fire: once the timer passes 4 it resets and deals effect
            // damage with code 1500 + mCode, so code 82 gives 1582.
            if (mCode >= 81 && mCode < 85) {
                if (weaponTimer > 4) {
                    weaponTimer = 0;
                    mChar.RPC_AddEffectDamage(1500 + mCode, 39, 0, 0, Vector3.zero, mChar.ActorNr);
                }
            }
        }
    }
    /// <summary>
    /// Uses the same guards and fixed-step timer as WeaponUpdate, but waits more than 13 seconds
    /// between heals.
    /// </summary>
    public virtual void TrinketUpdate() {
        if (Game.mGameType > 4) {
            if (Game.mGameState != eGameState.Normal) return;
            if (mChar.hp <= 0) return;
            if (mChar.trinket == "none") return;
            trinketTimer += Time.fixedDeltaTime;
            var tempVar = mChar.trinket;
            do {
                // t_all68 restores 270 in the first heal position, and t_all69 restores 70 in the
                // second. The timer resets only when a heal fires.
                if (tempVar == "t_all68") {
                    if (trinketTimer > 13) {
                        mChar.RPC_AddHeal(1, 270, 0, 0, 0, 0, mChar.ActorNr);
                        trinketTimer = 0;
                    }
                    break;
                } else if (tempVar == "t_all69") {
                    if (trinketTimer > 13) {
                        mChar.RPC_AddHeal(1, 0, 70, 0, 0, 0, mChar.ActorNr);
                        trinketTimer = 0;
                    }
                    break;
                }
            } while (false);
        }
    }
    /// <summary>
    /// b_all66 restores 13 in the fourth heal position each time the boot timer passes 13. Other
    /// boots let the timer grow without firing.
    /// </summary>
    public virtual void BootUpdate() {
        if (Game.mGameType > 4) {
            if (Game.mGameState != eGameState.Normal) return;
            if (mChar.hp <= 0) return;
            if (mChar.boot == "none") return;
            bootTimer += Time.fixedDeltaTime;
            var tempVar = mChar.boot;
            if (tempVar == "b_all66") {
                if (bootTimer > 13) {
                    mChar.RPC_AddHeal(1, 0, 0, 13, 0, 0, mChar.ActorNr);
                    bootTimer = 0f;
                }
            }
        }
    }
}
