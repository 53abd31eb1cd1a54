    /*
     * Coroutines for four Bat abilities: mimicCopy clones another character and keeps the bat
     * hidden on top of the clone, while shame, darkStalker and soulEater are timed casts. Each
     * cast runs in phases separated by WaitForSeconds. Before each phase it checks that
     * mChar.actionState is "attack" and myCommand is the skill's name, so if anything changes
     * either field, the remaining phases are skipped. Only the owning client (mChar.isMine)
     * applies effects to other characters, through RPC_AddStatus or a local RPC call followed by
     * an ActionEvent broadcast. PhotonClient.ActorNrList is the shared map from actor numbers to
     * GameObjects that every method reads targets from.
     */
    using UnityEngine;
    using UnityScript.Lang;
    using System.Collections;

    public partial class Bat : MonoBehaviour {

    /// <summary>
    /// Copies the GameObject registered under tID at the bat's own position and rotation, and
    /// registers the copy as actor nID. The bat then follows the copy every frame until the copy is
    /// destroyed, and afterwards returns to standby at the copy's last position.
    /// </summary>
    IEnumerator mimicCopy(Vector3 tPos, int tID, int nID) {
        GameObject target = (GameObject)PhotonClient.ActorNrList[tID];
        CharacterControl tar_cha = null;
        if(target) tar_cha = (CharacterControl)target.GetComponent(typeof(CharacterControl));
        if(target && tar_cha) {
            // cDur is the length of the clone's "mimic" status; the bat's "hide" status below runs
            // 12 longer.
            var cDur = mChar.chaAdjust(60);
            GameObject clone = (GameObject)Instantiate(target, transform.position, transform.rotation);
            clone.name = gameObject.name;
            clone.tag = "Player";
            clone.layer = gameObject.layer;
            CharacterControl clone_cha;
            clone_cha = (CharacterControl)clone.GetComponent(typeof(CharacterControl));
            if(clone_cha) {
                clone_cha.resetDelta();
                // Scales the clone's HP to the bat's current HP fraction; the multiplication
                // happens before the division, e.g. clone mhp 1000, bat 300/600 gives
                // ceil(300000/600) = 500.
                clone_cha.hp = Mathf.CeilToInt(clone_cha.mhp * mChar.hp/mChar.mhp);
                clone_cha.ActorNr = nID;
                clone_cha.ownerID = mChar.ownerID;
                clone_cha.ownerGuild = mChar.ownerGuild;
                clone_cha.mGuildIcon = mChar.mGuildIcon;
                clone_cha.mGuildRankIcon = mChar.mGuildRankIcon;
                clone_cha.isPlayer = true;
                clone_cha.isControlled = true;
                // Only the client whose PlayerData.UID matches the bat's owner treats the clone as
                // its own.
                if(clone_cha.ownerID == PlayerData.UID) clone_cha.isMine = true;
                else clone_cha.isMine = false;
                clone_cha.isTransform = true;
                clone_cha.mOriginalLayer = mChar.mOriginalLayer;
                clone_cha.mTransformer = gameObject;
                clone_cha.Skin = mChar.Skin;
                clone_cha.nPosition = tPos;
                clone_cha.nSpeed = 0;
                // Copies the target's skills by ID: below 200 always, 200 to 399 only if the bat
                // has skill 373, 400 and above never. Non-int entries become 0 through the ??
                // fallback.
                if(tar_cha.mSkillList.length > 0) {
                    foreach(var s in tar_cha.mSkillList) {
                        var s_trigger = s as int? ?? default(int);
                        if(s_trigger < 200) {
                            clone_cha.mSkillList.Add(s_trigger);
                        } else if(s_trigger < 400 && mChar.hasSkill(373)) {
                            clone_cha.mSkillList.Add(s_trigger);
                        }
                    }
                }
                clone_cha.StartCoroutine_Auto(clone_cha.addStatus("mimic", 1, cDur, 0, mChar.ActorNr));
            }
            // When nID is already mapped, the old object is destroyed and the slot is overwritten,
            // so the map never holds two objects for one actor number.
            if(PhotonClient.ActorNrList[nID] != null) {
                Debug.LogError("ActorNr: " + nID + " already existed");
                GameObject old = (GameObject)PhotonClient.ActorNrList[nID];
                Destroy(old);
                PhotonClient.ActorNrList[nID] = clone;
            }
            else PhotonClient.ActorNrList.Add(nID, clone);
            // Only the owner drives the illusions. With skill 373 each illusion is told to mimic
            // as well, which is broadcast only when Photon is initialized. Without it, each
            // illusion disappears locally and the disappearance is broadcast.
            if(mChar.isMine) {
                if(firstIllusion) {
                    Bat_illusion bat1;
                    bat1 = (Bat_illusion)firstIllusion.GetComponent(typeof(Bat_illusion));
                    if(bat1) {
                        if(mChar.hasSkill(373)) {
                            if(PhotonClient.IsInitialized()) bat1.ActionEvent("RPC_allMimic", firstIllusion.transform.position, firstIllusion.transform.forward, nID);
                        } else {
                            bat1.RPC_disappear(transform.position, transform.forward, 0);
                            if(PhotonClient.IsInitialized())bat1.ActionEvent("RPC_disappear", transform.position, transform.forward, 0);
                        }
                    }
                }
                if(secondIllusion) {
                    Bat_illusion bat2;
                    bat2 = (Bat_illusion)secondIllusion.GetComponent(typeof(Bat_illusion));
                    if(bat2) {
                        if(mChar.hasSkill(373)) {
                            if(PhotonClient.IsInitialized()) bat2.ActionEvent("RPC_allMimic", secondIllusion.transform.position, secondIllusion.transform.forward, nID);
                        } else {
                            bat2.RPC_disappear(transform.position, transform.forward, 0);
                            if(PhotonClient.IsInitialized()) bat2.ActionEvent("RPC_disappear", transform.position, transform.forward, 0);
                        }
                    }
                }
            }
            mChar.actionState = "mimic";
            mChar.mTransformChar = clone_cha;
            // "hide" outlasts the mimic by 12 to cover the clone's lifetime; the loop below
            // removes it explicitly once the clone is gone.
            mChar.StartCoroutine_Auto(mChar.addStatus("hide", 1, cDur + 12, 0, mChar.ActorNr));
            // Every 3 seconds the owner sends a PositionEvent so remote clients keep tracking the
            // bat while it rides the clone.
            var cinterval = Time.time + 3;
            // The loop runs until the clone is destroyed; a destroyed Unity object tests false.
            while(clone) {
                if(cinterval < Time.time) {
                    cinterval = Time.time + 3;
                    if(mChar.isMine) mChar.PositionEvent();
                }
                transform.position = clone.transform.position;
                yield return null;
            }
            // Cleanup order matters: hide is lifted and the transform link cleared before standby,
            // and nPosition takes the clone's last position so the bat does not snap back.
            mChar.removeStatus("hide");
            mChar.mTransformChar = null;
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            mChar.nPosition = transform.position;

        } else Debug.LogError("cannot find target mimic");
    }

    /// <summary>
    /// Runs only if the caller has already set actionState "attack" with myCommand "cast". It then
    /// claims myCommand "shame" and runs four phases of 0.4 seconds: cast, apply, stop drifting,
    /// return to standby.
    /// </summary>
    IEnumerator shame(Vector3 mPos, Vector3 tDir, int tID) {
        if(mChar.actionState == "attack" && mChar.myCommand == "cast") {
            mChar.actionState = "attack";
            mChar.actionTime = Time.time;
            mChar.myCommand = "shame";
            PlayAnimation("cast3", 0.2f);
            animation.wrapMode = WrapMode.Once;
            transform.position = mPos;
            // Faces the flattened tDir from mPos; the negative moveSpeed stays in effect until the
            // third phase resets it to 0.
            transform.LookAt(mPos + Math.vFlat(tDir));
            mChar.vMovement = transform.forward;
            mChar.moveSpeed = -0.5f;
            Instantiate(castEffect, transform.position + transform.TransformDirection(0, 1.3f, 1), transform.rotation);
            // The voice plays only if the "pvoice" preference (default 1) is nonzero, and only for
            // the owner or, when mGameType > 4, for teammates whose team equals mOriginalLayer -
            // 7. One of two clips is picked at random and loaded once into its field. Non-owners
            // hear it at 0.75 volume.
            if(PlayerPrefs.GetInt("pvoice", 1) != 0) {
            if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)) {
            if(Random.Range(0, 2) == 0) {
                if(!shameVoice1) shameVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/shame1", typeof(AudioClip));
                if(shameVoice1)animation.audio.PlayOneShot(shameVoice1, !mChar.isMine ? 0.75f : 1f);
                else Debug.LogError("Cannot find shame1 voice");
            } else {
                if(!shameVoice2) shameVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/shame2", typeof(AudioClip));
                if(shameVoice2)animation.audio.PlayOneShot(shameVoice2, !mChar.isMine ? 0.75f : 1f);
                else Debug.LogError("Cannot find shame2 voice");
            }
            }
            }
            yield return new WaitForSeconds(0.4f);
        }
        if(mChar.actionState == "attack" && mChar.myCommand == "shame") {
            GameObject target = (GameObject)PhotonClient.ActorNrList[tID];
            if(target && mChar.isMine) {
                var oArray = null as Array;
                // Subtracts the caster's own layer bit from 130816, when that bit is set there,
                // before the mask is passed to FindAreaTarget as excludeLayers.
                var excludeLayers = 130816 - (1 << gameObject.layer);
                var pCount = 0;
                var massCast = getShadowMasteryLv();
                var tierFour = 0;
                // Area mode needs both skill 431 and a nonzero "massCast" status level; otherwise
                // only the chosen target is affected. Area mode uses radius 18 around the target
                // and passes 12 to FindAreaTarget.
                if(mChar.hasSkill(431)) tierFour = mChar.getStatusLv("massCast");
                if(tierFour == 0) oArray = new Array(target);
                else oArray = Damage.FindAreaTarget(target.transform.position, 18f, 12, excludeLayers);
                foreach(GameObject indElement in oArray) {
                    var chaEffect = indElement.GetComponent(typeof(CharacterControl)) as CharacterControl;
                    // At most 6 living characters are shamed; entries without a CharacterControl
                    // or with hp 0 do not use up a slot.
                    if(chaEffect && chaEffect.hp > 0 && pCount < 6)
                    {
                        pCount++;
                        // Base level is 5, or 6 if the target is already shamed. With shadow
                        // mastery, an existing level at or above that is raised but capped at 4 +
                        // massCast; e.g. massCast 3 and existing level 6 gives Clamp(9, 4, 7) = 7.
                        var shameLv = 5 + (chaEffect.hasStatus("shame") ? 1 : 0);
                        // Duration starts at 15 and is adjusted by Damage.getDebuff from the
                        // caster's and target's cha values.
                        var shameDuration = Damage.getDebuff(15, mChar.cha, chaEffect.cha);
                        if(massCast > 0) {
                            var oLv = chaEffect.getStatusLv("shame");
                            if(shameLv <= oLv) shameLv = Mathf.Clamp(oLv + massCast, 4, 4 + massCast);
                        }
                        chaEffect.RPC_AddStatus("shame", shameLv, shameDuration, 0, mChar.ActorNr);
                    }
                }
            }
            yield return new WaitForSeconds(0.4f);
        }
        if(mChar.actionState == "attack" && mChar.myCommand == "shame") {
            mChar.moveSpeed = 0;
            yield return new WaitForSeconds(0.4f);
        }
        // Final phase: standby is restored only if nothing else has taken over the action in the
        // meantime.
        if(mChar.actionState == "attack" && mChar.myCommand == "shame") {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            mChar.nPosition = transform.position;
        }

    }

    /// <summary>
    /// Same four-phase pattern as shame: it must start from "cast", then claims myCommand
    /// "darkStalker" and spends 0.4 seconds per phase.
    /// </summary>
    IEnumerator darkStalker(Vector3 mPos, Vector3 tDir, int tID) {
        if(mChar.actionState == "attack" && mChar.myCommand == "cast") {
            mChar.actionState = "attack";
            mChar.actionTime = Time.time;
            mChar.myCommand = "darkStalker";
            PlayAnimation("cast3", 0.2f);
            animation.wrapMode = WrapMode.Once;
            transform.position = mPos;
            transform.LookAt(mPos + Math.vFlat(tDir));
            mChar.vMovement = transform.forward;
            mChar.moveSpeed = -0.5f;
            if(PlayerPrefs.GetInt("pvoice", 1) != 0) {
            if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)) {
            if(Random.Range(0, 2) == 0) {
                if(!darkStalkerVoice1) darkStalkerVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/darkStalker1", typeof(AudioClip));
                if(darkStalkerVoice1)animation.audio.PlayOneShot(darkStalkerVoice1, !mChar.isMine ? 0.75f : 1f);
                else Debug.LogError("Cannot find darkStalker1 voice");
            } else {
                if(!darkStalkerVoice2) darkStalkerVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/darkStalker2", typeof(AudioClip));
                if(darkStalkerVoice2) animation.audio.PlayOneShot(darkStalkerVoice2, !mChar.isMine ? 0.75f : 1f);
                else Debug.LogError("Cannot find darkStalker2 voice");
            }
            }
            }
            Instantiate(castEffect, transform.position + transform.TransformDirection(0, 1.3f, 1), transform.rotation);
            yield return new WaitForSeconds(0.4f);
        }
        if(mChar.actionState == "attack" && mChar.myCommand == "darkStalker") {
            GameObject target = (GameObject)PhotonClient.ActorNrList[tID];
            if(target && mChar.isMine) {
                var tar_cha = target.GetComponent(typeof(CharacterControl)) as CharacterControl;
                // Applies level 9 with duration 999, only to a living target that does not already
                // have the status, so recasting never stacks or refreshes it.
                if(tar_cha && tar_cha.hp > 0 && !tar_cha.hasStatus("darkStalker")) tar_cha.RPC_AddStatus("darkStalker", 9, 999, 0, mChar.ActorNr);
            }
            yield return new WaitForSeconds(0.4f);
        }
        if(mChar.actionState == "attack" && mChar.myCommand == "darkStalker") {
            mChar.moveSpeed = 0;
            yield return new WaitForSeconds(0.4f);
        }
        if(mChar.actionState == "attack" && mChar.myCommand == "darkStalker") {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            mChar.nPosition = transform.position;
        }
    }

    /// <summary>
    /// Unlike shame and darkStalker, this starts without checking the current command. It claims
    /// the action at once and starts a "soulEater" timeout scaled by agiAdjust(150). The effect
    /// phases follow at 0.5 and 0.7 seconds, and standby returns at 1.0 second.
    /// </summary>
    IEnumerator soulEater(Vector3 mPos, Vector3 tDir, int tID) {
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "soulEater";
        mChar.addTimeOut("soulEater", mChar.agiAdjust(150f));
        transform.position = mPos;
        transform.LookAt(mPos + Math.vFlat(tDir));
        PlayAnimation("soulEater", 0f);
        animation.wrapMode = WrapMode.Once;
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0f;
        if(PlayerPrefs.GetInt("pvoice", 1) != 0) {
        if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)) {
        if(Random.Range(0, 2) == 0) {
            if(!soulEaterVoice1) soulEaterVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/soulEater1", typeof(AudioClip));
            if(soulEaterVoice1) animation.audio.PlayOneShot(soulEaterVoice1, !mChar.isMine ? 0.75f : 1f);
            else Debug.LogError("Cannot find soulEater1 voice");
        } else {
            if(!soulEaterVoice2) soulEaterVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/soulEater2", typeof(AudioClip));
            if(soulEaterVoice2) animation.audio.PlayOneShot(soulEaterVoice2, !mChar.isMine ? 0.75f : 1f);
            else Debug.LogError("Cannot find soulEater2 voice");
        }
        }
        }
        yield return new WaitForSeconds(0.5f);
        if(mChar.actionState == "attack" && mChar.myCommand == "soulEater") {
            // The ring prefab is loaded once into soulEaterRingEffect and reused; it is spawned
            // only if the cast is still active.
            if(!soulEaterRingEffect) soulEaterRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/soulEater_ring", typeof(GameObject));
            if(soulEaterRingEffect)mChar.createEffect(soulEaterRingEffect, transform.position, transform.rotation);
            else Debug.LogError("Cannot find soulEaterRing Effect");
        }
        yield return new WaitForSeconds(0.2f);
        if(mChar.actionState == "attack" && mChar.myCommand == "soulEater") {
            // The camera color ramp is added only on the machine where this bat is the local
            // player.
            if(gameObject == Game.mPlayer) {
                var cEffect = Camera.main.gameObject.GetComponent(typeof(CameraEffect)) as CameraEffect;
                cEffect.AddColorRamp("shadowRamp", "burstMask", 10, new Vector4(0f, 0f, 0.1f, 0.2f)); 
            }
            GameObject target = (GameObject)PhotonClient.ActorNrList[tID];
            if(target && mChar.isMine) {
                Array oArray;
                // Target selection matches shame: area mode only with skill 431 and a nonzero
                // "massCast" level.
                var excludeLayers = 130816 - (1 << gameObject.layer);
                var tierFour = 0;
                if(mChar.hasSkill(431)) tierFour = mChar.getStatusLv("massCast");
                if(tierFour == 0) oArray = new Array(target);
                else oArray = Damage.FindAreaTarget(target.transform.position, 18f, 12, excludeLayers);
                // Unlike shame, there is no hp check and no cap of 6. Each hit runs locally first
                // and is then broadcast when Photon is initialized, so other clients replay the
                // same hit.
                foreach(GameObject indElement in oArray) {
                    CharacterControl chaEffect;
                    chaEffect = (CharacterControl)indElement.GetComponent(typeof(CharacterControl));
                    if(chaEffect) {
                        RPC_soulEater_hit(indElement.transform.position, transform.forward, chaEffect.ActorNr);
                        if(PhotonClient.IsInitialized()) {
                            ActionEvent("RPC_soulEater_hit", indElement.transform.position, transform.forward, chaEffect.ActorNr);
                        }
                    }
                }
            }
            yield return new WaitForSeconds(0.3f);
        }
        if(mChar.actionState == "attack" && mChar.myCommand == "soulEater") {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            // Remote copies take their current transform as both the new and old network position
            // and direction, so the next network update does not pull them back to a pre-cast
            // position.
            if(!mChar.isMine) {
                mChar.nPosition = transform.position;
                mChar.oPosition = transform.position;
                mChar.nDirection = transform.forward;
            }
        }
    }
    }
