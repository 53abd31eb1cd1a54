/*
 * Applies one status effect to a character as a generator-style enumerator, and usually does all
 * of its work in a single MoveNext call. MoveNext first drops characters that refuse statuses or
 * sit on layer 2. It then removes any earlier entry of the same type, looks up the caster from
 * casterId, and dispatches on the status string to change stats, visuals, control or other
 * statuses. Almost every path ends in FinishStatus, which pushes a statusClass entry onto
 * mStatusList unless keepStatus was cleared, then moves the generator to state 1. Only "invisible"
 * suspends for 0.2 seconds and resumes in state 2 to fade the model before recording. The fields
 * character, statusType, statusLv, statusValue, statusTime, casterId, keepStatus, casterObject and
 * casterChar carry the state across that pause, and the private helpers handle fades, cosmic
 * materials, bone placement and the local-player and character lookups.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class CharacterControl : MonoBehaviour
{
    internal sealed partial class StatusGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class StatusEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// MoveNext applies the whole status in one step. State 1 means the work is finished,
            /// and state 2 is where "invisible" resumes after its short wait. Every other path ends
            /// in FinishStatus, which pushes the status entry while keepStatus is still true.
            /// </summary>
            public override bool MoveNext()
            {
                // _state is the resume point of the generator. Only 1 and 2 are handled in this
                // switch. Any other value falls through to the full application below, and that is
                // the path a first call takes.
                switch (_state)
                {
                    // FinishStatus moves the generator to state 1, so any later MoveNext returns
                    // false and the status is never applied or recorded a second time.
                    case 1:
                        // Returning false follows the IEnumerator contract and tells whatever is
                        // driving this enumerator that there is nothing more to run.
                        return false;
                    // This state is only reached from the "invisible" case after its 0.2 second
                    // wait. The fade runs on that later frame, and the status is recorded only
                    // then.
                    case 2:
                        FadeAfterInvisible();
                        // keepStatus still holds the true set before the yield, because the
                        // invisible case does not clear it. FinishStatus therefore pushes the
                        // invisible entry on this resumed call.
                        return FinishStatus();
                }

                // Characters that do not accept statuses, or that are already on layer 2, get
                // nothing at all. No stat change happens and no entry is pushed. Layer 2 is the
                // layer that "hide" and "swallow" move a character to, so both of those block
                // every later status.
                if (!character.recieveStatus || character.gameObject.layer == 2)
                {
                    // This return skips FinishStatus, so no entry is pushed and _state is left as
                    // it was. Later steps, including the removal of an older entry of the same
                    // type, do not happen either.
                    return false;
                }

                // Any existing entry of the same type is removed before the new one is applied.
                // Reapplying a status therefore leaves a single entry from this path instead of
                // two.
                character.removeStatus(statusType);
                // Statuses stay recorded by default. One-shot cases (saps, ko, artCancel,
                // manaBurn, koDrain) clear this flag so FinishStatus pushes nothing for them.
                keepStatus = true;
                // Both caster references are cleared before the lookup, so the cases below see a
                // caster only when this application's casterId resolves to one.
                casterObject = null;
                casterChar = null;
                // A casterId of 0 skips the lookup, so casterChar stays null. The drain cases then
                // take the resource from the target but send no heal to anyone.
                if (casterId != 0)
                {
                    // The list entry is cast straight to GameObject. The null check on the next
                    // line covers the case where nothing is stored for this id.
                    casterObject = (GameObject)PhotonClient.ActorNrList[casterId];
                }
                if (casterObject != null)
                {
                    // casterChar stays null when the caster object has no CharacterControl.
                    // hpDrain, mpDrain, spDrain and koDrain then skip their RPCs.
                    casterChar = (CharacterControl)casterObject.GetComponent(typeof(CharacterControl));
                }

                // The dispatch is on the raw status string. A type with no matching case changes
                // nothing here, but it is still recorded by FinishStatus with its level, time and
                // value.
                switch (statusType)
                {
                    // hide stacks several effects: it removes the overlapping statuses, moves the
                    // character to layer 2, drops its target, disables every renderer and turns
                    // off collisions with other characters.
                    case "hide":
                    {
                        // noDamage and invisible are taken off before hiding, so neither stays
                        // recorded next to the hide entry that FinishStatus adds.
                        character.removeStatus("noDamage");
                        character.removeStatus("invisible");
                        character.gameObject.layer = 2;
                        // releaseTarget is the same call noDamage makes, so hide carries that
                        // effect as well as hiding the character.
                        character.releaseTarget();
                        // Every Renderer under the character, children included, is switched off.
                        // Their previous enabled state is not stored anywhere in this case.
                        foreach (Renderer r in character.gameObject.GetComponentsInChildren(typeof(Renderer)))
                        {
                            r.enabled = false;
                        }
                        if (character.mPet != null)
                        {
                            // SendMessage is called without SendMessageOptions, so Unity's default
                            // requires some component on the pet to handle OnParentHide, or an
                            // error is logged.
                            character.mPet.SendMessage("OnParentHide");
                        }
                        foreach (GameObject other in FindAllCharacters())
                        {
                            if (other != null && character.gameObject != other)
                            {
                                // The pair is set to ignore collisions in both directions. The
                                // identity check keeps the character from being paired with its
                                // own collider.
                                Physics.IgnoreCollision(character.gameObject.collider, other.collider, true);
                            }
                        }
                        break;
                    }
                    // noDamage changes no stat in this method. Apart from dropping the current
                    // target, its only effect here is the entry that FinishStatus records.
                    case "noDamage":
                        character.releaseTarget();
                        break;
                    case "lifeBoost":
                    {
                        // The lifeBoost target is 400 max HP per level, from level 1 to 5. Any
                        // other level leaves the target at 0, so the check below always breaks and
                        // statusValue keeps its incoming value.
                        int targetHp = 0;
                        if (statusLv == 1) targetHp = 400;
                        else if (statusLv == 2) targetHp = 800;
                        else if (statusLv == 3) targetHp = 1200;
                        else if (statusLv == 4) targetHp = 1600;
                        else if (statusLv == 5) targetHp = 2000;
                        // Base max HP is mhp without hpBonus and without 10 per vitBonus point.
                        // When the base already meets the target, no HP is added and statusValue
                        // is left unchanged.
                        if (character.mhp - character.hpBonus - 10 * character.vitBonus >= targetHp)
                        {
                            break;
                        }
                        // The boost fills the gap up to the target. For example, at level 3 with
                        // mhp 1000, hpBonus 50 and vitBonus 5, the base is 900 and the target is
                        // 1200, so statusValue becomes 300. That value is stored in the entry, so
                        // removal can use the same amount.
                        statusValue = targetHp - (character.mhp - character.hpBonus - 10 * character.vitBonus);
                        // The gap is computed once and then passed to deltaHP. The recorded entry
                        // and the HP change therefore carry the same number.
                        character.deltaHP(statusValue);
                        break;
                    }
                    // magicBoost follows the same steps as lifeBoost. It uses MP, the MP bonus
                    // fields and its own per-level targets.
                    case "magicBoost":
                    {
                        int targetMp = 0;
                        // The magicBoost target is 120 max MP per level, from level 1 to 5. Any
                        // other level gives 0, so nothing is added.
                        if (statusLv == 1) targetMp = 120;
                        else if (statusLv == 2) targetMp = 240;
                        else if (statusLv == 3) targetMp = 360;
                        else if (statusLv == 4) targetMp = 480;
                        else if (statusLv == 5) targetMp = 600;
                        // Base max MP excludes mpBonus and 3 per magBonus point. For example, mmp
                        // 400, mpBonus 40 and magBonus 20 give a base of 300. At level 3 the
                        // target is 360, so statusValue becomes 60.
                        if (character.mmp - character.mpBonus - 3 * character.magBonus >= targetMp)
                        {
                            break;
                        }
                        statusValue = targetMp - (character.mmp - character.mpBonus - 3 * character.magBonus);
                        // When the break above is not taken, statusValue is overwritten with the
                        // gap before deltaMP is called. When it is taken, the incoming statusValue
                        // is what FinishStatus stores.
                        character.deltaMP(statusValue);
                        break;
                    }
                    // speedBoost makes no change in this method. Only its entry is recorded, and
                    // eraseBoost later reads that entry's level through getStatusLv.
                    case "speedBoost":
                        break;
                    case "eraseBoost":
                        // The eraseBoost threshold is 2 × level + 1. Level 1 clears boosts up to
                        // level 3, and level 2 clears boosts up to level 5. Each boost is checked
                        // separately.
                        if (character.getStatusLv("lifeBoost") <= statusLv * 2 + 1)
                        {
                            // The test uses <=, so a boost exactly at the threshold is removed.
                            // With eraseBoost level 1, a level 3 lifeBoost is removed and a level
                            // 4 one stays.
                            character.removeStatus("lifeBoost");
                        }
                        if (character.getStatusLv("magicBoost") <= statusLv * 2 + 1)
                        {
                            character.removeStatus("magicBoost");
                        }
                        if (character.getStatusLv("speedBoost") <= statusLv * 2 + 1)
                        {
                            character.removeStatus("speedBoost");
                        }
                        break;
                    // Each "Up" stat case adds statusValue and then removes the matching "Down"
                    // status. The "Down" cases below subtract and remove the matching "Up". The
                    // two sides of a pair therefore never stay on together through this path.
                    case "atkUp":
                        // statusValue is used as the final amount with no level scaling, so the
                        // sender must already include any scaling in it.
                        character.deltaAtk(statusValue);
                        // The opposite status is removed only after this status's own change is
                        // applied.
                        character.removeStatus("atkDown");
                        break;
                    case "defUp":
                        character.deltaDef(statusValue);
                        character.removeStatus("defDown");
                        break;
                    case "agiUp":
                        character.deltaAgi(statusValue);
                        character.removeStatus("agiDown");
                        break;
                    case "vitUp":
                        character.deltaVit(statusValue);
                        character.removeStatus("vitDown");
                        break;
                    case "magUp":
                        character.deltaMag(statusValue);
                        character.removeStatus("magDown");
                        break;
                    case "chaUp":
                        character.deltaCha(statusValue);
                        character.removeStatus("chaDown");
                        break;
                    case "talUp":
                        character.deltaTal(statusValue);
                        character.removeStatus("talDown");
                        break;
                    case "lckUp":
                        character.deltaLck(statusValue);
                        character.removeStatus("lckDown");
                        break;
                    // The Down cases negate statusValue. atkDown with value 12 calls
                    // deltaAtk(-12), and a negative value would raise the stat instead.
                    case "atkDown":
                        character.deltaAtk(-statusValue);
                        character.removeStatus("atkUp");
                        break;
                    case "defDown":
                        character.deltaDef(-statusValue);
                        character.removeStatus("defUp");
                        break;
                    case "agiDown":
                        character.deltaAgi(-statusValue);
                        character.removeStatus("agiUp");
                        break;
                    case "vitDown":
                        character.deltaVit(-statusValue);
                        character.removeStatus("vitUp");
                        break;
                    case "magDown":
                        character.deltaMag(-statusValue);
                        character.removeStatus("magUp");
                        break;
                    case "chaDown":
                        character.deltaCha(-statusValue);
                        character.removeStatus("chaUp");
                        break;
                    case "talDown":
                        character.deltaTal(-statusValue);
                        character.removeStatus("talUp");
                        break;
                    case "lckDown":
                        character.deltaLck(-statusValue);
                        character.removeStatus("lckUp");
                        break;
                    case "hpSap":
                    {
                        // The sap damage is floor(hitMod × statusValue), clamped between 0 and the
                        // current hp. For example, hitMod 1.2 and value 50 give 60, and with hp 40
                        // it is capped at 40.
                        int hpno = Mathf.Clamp(Mathf.FloorToInt(character.hitMod * statusValue), 0, character.hp);
                        // Only the instance where isMine is true sends the damage RPC, so the
                        // damage goes out once and not once per client that runs this status.
                        if (character.isMine)
                        {
                            // hp is not written locally in this case. The clamped amount travels
                            // only through the RPC, and casterId credits the caster. The code and
                            // zero arguments are passed through unchanged.
                            character.RPC_AddEffectDamage(66, hpno, 0, 0, Vector3.zero, casterId);
                        }
                        // Saps act once on application and are never recorded as lasting statuses.
                        keepStatus = false;
                        break;
                    }
                    case "mpSap":
                        // mpSap, spSap and koSap change the value directly on every client that
                        // runs this, clamped to 0 and the stat's maximum. SP is clamped to a fixed
                        // maximum of 100.
                        character.mp = Mathf.Clamp(character.mp - statusValue, 0, character.mmp);
                        keepStatus = false;
                        break;
                    case "spSap":
                        // sp is clamped to a fixed 0 to 100 range and not to a stored maximum. sp
                        // 30 with value 50 ends at 0.
                        character.sp = Mathf.Clamp(character.sp - statusValue, 0, 100);
                        keepStatus = false;
                        break;
                    case "koSap":
                        // koSap is bounded by mko. ko 20 with value 5 leaves 15, and value 25
                        // leaves 0.
                        character.ko = Mathf.Clamp(character.ko - statusValue, 0, character.mko);
                        keepStatus = false;
                        break;
                    case "hpDrain":
                    {
                        // hpDrain only deals damage while the target has HP left. When hp is 0 or
                        // less after this pass, the status is not recorded, so the drain ends on
                        // its own.
                        if (character.hp > 0)
                        {
                            // This uses the same floor and clamp as hpSap. hitMod 0.5 with value
                            // 30 gives 15, and an hp of 10 caps it at 10.
                            int hpno = Mathf.Clamp(Mathf.FloorToInt(character.hitMod * statusValue), 0, character.hp);
                            // Both damage and heal need the owning instance and a caster that was
                            // found. Without a caster, hpDrain does nothing on this application.
                            if (character.isMine && casterChar != null)
                            {
                                character.RPC_AddEffectDamage(66, hpno, 0, 0, Vector3.zero, casterId);
                                // The heal carries the same hpno as the damage, so the caster
                                // gains exactly what the target is charged. It is sent after the
                                // damage.
                                casterChar.RPC_AddHeal(66, hpno, 0, 0, 0, 0, casterId);
                            }
                        }
                        // This check reads whatever hp holds after the block above. This case
                        // never writes hp itself, so the damage RPC is the only thing here that
                        // can bring it to zero.
                        if (character.hp <= 0)
                        {
                            keepStatus = false;
                        }
                        break;
                    }
                    case "mpDrain":
                    {
                        if (character.mp > 0)
                        {
                            // The drained MP is taken locally on every instance. Only the owner
                            // sends the caster heal, so the heal happens once. The amount is
                            // capped at the current mp, so it never goes below zero.
                            int mpno = Mathf.Clamp(statusValue, 0, character.mp);
                            // mpno never exceeds mp. mp 10 with value 25 takes 10 and leaves 0,
                            // and that zero clears keepStatus below.
                            character.mp = character.mp - mpno;
                            if (character.isMine && casterChar != null)
                            {
                                // Only the MP amount slot of RPC_AddHeal is filled. spDrain and
                                // koDrain use the next slots.
                                casterChar.RPC_AddHeal(66, 0, mpno, 0, 0, 0, casterId);
                            }
                        }
                        // The drain stays recorded only while the target still has MP. Emptying it
                        // in this pass drops the status.
                        if (character.mp <= 0)
                        {
                            keepStatus = false;
                        }
                        break;
                    }
                    case "spDrain":
                    {
                        if (character.sp > 0)
                        {
                            // spDrain works like mpDrain: SP is taken locally, the heal is sent
                            // once by the owner, and the status ends when SP reaches zero.
                            int spno = Mathf.Clamp(statusValue, 0, character.sp);
                            // sp 8 with value 20 gives spno 8 and sp 0, so the check below drops
                            // the status in the same pass.
                            character.sp = character.sp - spno;
                            if (character.isMine && casterChar != null)
                            {
                                // The heal uses the SP slot and needs both ownership and a
                                // resolved caster, as in mpDrain.
                                casterChar.RPC_AddHeal(66, 0, 0, spno, 0, 0, casterId);
                            }
                        }
                        if (character.sp <= 0)
                        {
                            keepStatus = false;
                        }
                        break;
                    }
                    case "koDrain":
                    {
                        // koDrain is one-shot. It takes at most the current ko and gives that
                        // amount to the caster.
                        int koNum = Mathf.Clamp(statusValue, 0, character.ko);
                        // There is no ko > 0 guard here. With ko 0 the clamp gives 0, nothing
                        // changes, and a zero heal may still be sent.
                        character.ko = character.ko - koNum;
                        if (character.isMine && casterChar != null)
                        {
                            // The drained ko goes in the fourth amount slot of RPC_AddHeal.
                            casterChar.RPC_AddHeal(66, 0, 0, 0, koNum, 0, casterId);
                        }
                        keepStatus = false;
                        break;
                    }
                    // ko takes its amount from statusLv. statusValue plays no part in it.
                    case "ko":
                        // The ko status lowers ko by 5 per level, clamped between 0 and mko. Level
                        // 4 removes 20. The status is never recorded.
                        character.ko = Mathf.Clamp(character.ko - statusLv * 5, 0, character.mko);
                        keepStatus = false;
                        break;
                    case "awake":
                        // awake only removes sleep. The awake entry itself is still recorded by
                        // FinishStatus.
                        character.removeStatus("sleep");
                        break;
                    case "happy":
                        // The list holds untyped items, and each one is cast to hateClass without
                        // a check, so every item must be a hateClass. Entries are edited in place,
                        // and the list is not changed while it is enumerated.
                        foreach (object item in character.mHateList)
                        {
                            hateClass entry = (hateClass)item;
                            // Hate entries hold a time value. Only entries from this caster that
                            // are still in the future are changed; expired entries (hate ≤ now)
                            // are left alone.
                            if (entry.ID == casterId && !(entry.hate <= Time.time))
                            {
                                // happy shortens the remaining hate time by level percent. For
                                // example, hate 130, now 100 and level 10 give 130 − 0.1 × 30 =
                                // 127. The int cast truncates the result.
                                entry.hate = (int)(entry.hate - statusLv * 0.01f * (entry.hate - Time.time));
                            }
                        }
                        break;
                    case "sad":
                        foreach (object item in character.mHateList)
                        {
                            hateClass entry = (hateClass)item;
                            // sad uses the same filter as happy, a matching caster id and a hate
                            // time still in the future.
                            if (entry.ID == casterId && !(entry.hate <= Time.time))
                            {
                                // sad lengthens the remaining hate time by level percent. With the
                                // same numbers as happy it gives 133.
                                entry.hate = (int)(entry.hate + statusLv * 0.01f * (entry.hate - Time.time));
                            }
                        }
                        break;
                    // transform always sets the flag. It only hands control over when the caster
                    // is this client's player.
                    case "transform":
                    {
                        // isTransform is set even when the camera switch below is skipped, so
                        // every client marks the character as transformed.
                        character.isTransform = true;
                        // This case looks up the caster from casterId on its own. It does not use
                        // the casterObject resolved earlier.
                        GameObject transformer = (GameObject)PhotonClient.ActorNrList[casterId];
                        if (transformer == null)
                        {
                            // Without a caster object, isTransform is the only change, and the
                            // status is still recorded.
                            break;
                        }
                        // Only the client whose own player cast the transform hands control to
                        // this character. It changes Game.mPlayer and keeps the caster in
                        // mTransformer.
                        if (Game.mPlayer == null || transformer != Game.mPlayer)
                        {
                            break;
                        }
                        // After this, Game.mPlayer is the transformed character, so IsLocalPlayer
                        // becomes true for it on this client.
                        Game.mPlayer = character.gameObject;
                        // mTransformer keeps the caster's original object, so it can still be
                        // reached from the character now in control.
                        character.mTransformer = transformer;
                        // The camera is retargeted last. If the main camera has no
                        // PlayerCameraControl, the control swap above still stands.
                        PlayerCameraControl cam = (PlayerCameraControl)Camera.main.GetComponent(typeof(PlayerCameraControl));
                        if (cam == null)
                        {
                            break;
                        }
                        // Only the camera's target field is changed here, so the camera follows
                        // the new body.
                        cam.target = character.gameObject;
                        break;
                    }
                    case "mount":
                    {
                        // mount follows the same steps as transform: it always marks the
                        // character, and it only swaps Game.mPlayer and the camera on the client
                        // that owns the mount.
                        character.isTransform = true;
                        // The mount is found by casterId and plays the same role as the
                        // transformer in the transform case.
                        GameObject mount = (GameObject)PhotonClient.ActorNrList[casterId];
                        if (mount == null)
                        {
                            break;
                        }
                        if (Game.mPlayer == null || mount != Game.mPlayer)
                        {
                            break;
                        }
                        Game.mPlayer = character.gameObject;
                        // The mount object goes into the same mTransformer field that transform
                        // uses.
                        character.mTransformer = mount;
                        PlayerCameraControl cam = (PlayerCameraControl)Camera.main.GetComponent(typeof(PlayerCameraControl));
                        if (cam == null)
                        {
                            break;
                        }
                        cam.target = character.gameObject;
                        break;
                    }
                    case "valor":
                    {
                        // Resources.Load returns null for a missing path. The emblem is then
                        // skipped, but the stat changes below still apply.
                        GameObject emblem = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/valor_emblem", typeof(GameObject));
                        if (emblem != null)
                        {
                            // The emblem is spawned 2 units above the character and is not
                            // parented, so it stays where it was spawned.
                            Object.Instantiate(emblem, character.mTransform.position + 2f * Vector3.up, Quaternion.identity);
                        }
                        // valor adds 0.02 + 0.02 × level to damageMod. Level 3 adds 0.08. It also
                        // adds 0.1 run speed per level.
                        character.damageMod = character.damageMod + (0.02f + 0.02f * statusLv);
                        // deltaRunSpeed receives 0.1 per level, so level 3 adds 0.3.
                        character.deltaRunSpeed(0.1f * statusLv);
                        break;
                    }
                    case "powerBreak":
                        // powerBreak scales with both numbers: level 2 with value 15 removes 30
                        // attack. It then removes the attack buffs listed below.
                        character.deltaAtk(-statusLv * statusValue);
                        // A powerBreak with level 0 or value 0 leaves attack unchanged but still
                        // removes all of these buffs.
                        character.removeStatus("atkUp");
                        character.removeStatus("valor");
                        character.removeStatus("enrage");
                        character.removeStatus("comboPlus");
                        character.removeStatus("damagePlus");
                        break;
                    case "armorBreak":
                        // armorBreak lowers defense by level × value and strips every shield and
                        // defense status named here.
                        character.deltaDef(-statusLv * statusValue);
                        // This removal list is the one puncture and pillage use, plus defUp and
                        // hardenSkin.
                        character.removeStatus("defUp");
                        character.removeStatus("ironShield");
                        character.removeStatus("diamondShield");
                        character.removeStatus("perfectShield");
                        character.removeStatus("bubbleShield");
                        character.removeStatus("hardenSkin");
                        character.removeStatus("salvation");
                        character.removeStatus("iceShield");
                        character.removeStatus("reverse");
                        character.removeStatus("repel");
                        break;
                    case "provoke":
                    {
                        // provoke adds hate toward the caster, so it still works when the effect
                        // prefab is missing.
                        character.addHate(casterId, statusValue);
                        // The prefab is loaded again on every application. The hate change above
                        // does not depend on it.
                        GameObject provoke = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/provoke", typeof(GameObject));
                        if (provoke != null)
                        {
                            // createEffect places the effect at the character with the character's
                            // rotation, and break skips the error log.
                            character.createEffect(provoke, character.mTransform.position, character.mTransform.rotation);
                            break;
                        }
                        // A missing prefab only logs an error. The added hate and the recorded
                        // provoke entry both stay.
                        Debug.LogError("Cannot find provoke effect");
                        break;
                    }
                    case "artCancel":
                        // artCancel only interrupts an attack in progress. It is always one-shot.
                        if (character.actionState == "attack")
                        {
                            // Only the attack state is reset to standby. Any other state, sleep or
                            // dead for example, is left alone.
                            character.actionState = "standby";
                            if (IsLocalPlayer())
                            {
                                // The message reaches the main camera through SendMessage and
                                // appears only on the client that controls this character.
                                Camera.main.SendMessage("newGameMessage", "Your action has been cancelled!");
                            }
                        }
                        keepStatus = false;
                        break;
                    case "darkEdge":
                    {
                        // darkEdge and holySword remove each other, so only one pair of hand
                        // effects is applied through this path.
                        character.removeStatus("holySword");
                        GameObject edge = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/darkEdge", typeof(GameObject));
                        if (edge == null)
                        {
                            // With no prefab, the holySword removal above has still happened, and
                            // the darkEdge entry is still recorded.
                            break;
                        }
                        // Each hand gets its own instance, and the names darkEdge1Fx and
                        // darkEdge2Fx tell the two apart in the hierarchy.
                        GameObject leftFx = (GameObject)Object.Instantiate(edge, Vector3.zero, Quaternion.identity);
                        leftFx.name = "darkEdge1Fx";
                        // Both effects hang on the hand mount bones, 0.2 forward along local z and
                        // turned 90 degrees about x. holySword and holyWolf use the same
                        // placement.
                        leftFx.transform.parent = Math.findChildObject(character.gameObject.transform, "mount_Hand_L");
                        leftFx.transform.localPosition = new Vector3(0f, 0f, 0.2f);
                        leftFx.transform.localRotation = Quaternion.Euler(90f, 0f, 0f);
                        leftFx.transform.localScale = Vector3.one;
                        GameObject rightFx = (GameObject)Object.Instantiate(edge, Vector3.zero, Quaternion.identity);
                        rightFx.name = "darkEdge2Fx";
                        rightFx.transform.parent = Math.findChildObject(character.gameObject.transform, "mount_Hand_R");
                        rightFx.transform.localPosition = new Vector3(0f, 0f, 0.2f);
                        rightFx.transform.localRotation = Quaternion.Euler(90f, 0f, 0f);
                        rightFx.transform.localScale = Vector3.one;
                        break;
                    }
                    case "lunarEclipse":
                        // lunarEclipse adds 0.4 per level to both moveMod and rangeMod. Level 2
                        // adds 0.8. mColor is set as well as the live color, so later color resets
                        // keep the black tint.
                        character.moveMod = character.moveMod + 0.4f * statusLv;
                        character.rangeMod = character.rangeMod + 0.4f * statusLv;
                        character.mColor = Color.black;
                        character.setColor(Color.black);
                        break;
                    case "holySword":
                    {
                        character.removeStatus("darkEdge");
                        // holySword gives its attack bonus before the prefab check, so the stat
                        // change applies even when the effect cannot be loaded.
                        character.deltaAtk(statusValue);
                        // The prefab is loaded after the attack change, so a missing asset only
                        // skips the visuals.
                        GameObject sword = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/holySword", typeof(GameObject));
                        if (sword == null)
                        {
                            break;
                        }
                        GameObject leftFx = (GameObject)Object.Instantiate(sword, Vector3.zero, Quaternion.identity);
                        leftFx.name = "holySword1Fx";
                        leftFx.transform.parent = Math.findChildObject(character.gameObject.transform, "mount_Hand_L");
                        leftFx.transform.localPosition = new Vector3(0f, 0f, 0.2f);
                        leftFx.transform.localRotation = Quaternion.Euler(90f, 0f, 0f);
                        leftFx.transform.localScale = Vector3.one;
                        GameObject rightFx = (GameObject)Object.Instantiate(sword, Vector3.zero, Quaternion.identity);
                        rightFx.name = "holySword2Fx";
                        rightFx.transform.parent = Math.findChildObject(character.gameObject.transform, "mount_Hand_R");
                        rightFx.transform.localPosition = new Vector3(0f, 0f, 0.2f);
                        rightFx.transform.localRotation = Quaternion.Euler(90f, 0f, 0f);
                        rightFx.transform.localScale = Vector3.one;
                        break;
                    }
                    case "holyArmor":
                    {
                        // holyArmor likewise adds defense before checking for the prefab.
                        character.deltaDef(statusValue);
                        // The armor effect goes on the Spine1 bone with zero local offset and
                        // identity rotation.
                        GameObject armor = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/holyArmor", typeof(GameObject));
                        if (armor == null)
                        {
                            break;
                        }
                        GameObject armorFx = (GameObject)Object.Instantiate(armor, Vector3.zero, Quaternion.identity);
                        armorFx.name = "holyArmorFx";
                        armorFx.transform.parent = Math.findChildObject(character.gameObject.transform, "Spine1");
                        armorFx.transform.localPosition = Vector3.zero;
                        armorFx.transform.localRotation = Quaternion.identity;
                        armorFx.transform.localScale = Vector3.one;
                        break;
                    }
                    case "holyWolf":
                    {
                        // holyWolf first removes the statuses it replaces, so their own effects do
                        // not overlap with the sword, armor and aura added here.
                        character.removeStatus("darkEdge");
                        character.removeStatus("lunarEclipse");
                        character.removeStatus("blend");
                        character.removeStatus("invisible");
                        character.removeStatus("holySword");
                        character.removeStatus("holyArmor");
                        // statusValue packs two numbers: the thousands give attack and the
                        // remainder gives defense. For example, 25040 adds 25 attack and 40
                        // defense. The integer division happens before the float cast.
                        character.deltaAtk(Mathf.FloorToInt((float)(statusValue / 1000)));
                        character.deltaDef(Mathf.FloorToInt((float)(statusValue % 1000)));
                        // Each of the three prefabs is loaded and placed on its own. A missing one
                        // is skipped without a log, and the others still appear.
                        GameObject sword = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/holySword", typeof(GameObject));
                        if (sword != null)
                        {
                            GameObject leftFx = (GameObject)Object.Instantiate(sword, Vector3.zero, Quaternion.identity);
                            // These names use the holyWolf prefix, so they differ from the
                            // instances created by plain holySword and holyArmor.
                            leftFx.name = "holyWolfSword1Fx";
                            leftFx.transform.parent = Math.findChildObject(character.gameObject.transform, "mount_Hand_L");
                            leftFx.transform.localPosition = new Vector3(0f, 0f, 0.2f);
                            leftFx.transform.localRotation = Quaternion.Euler(90f, 0f, 0f);
                            leftFx.transform.localScale = Vector3.one;
                            GameObject rightFx = (GameObject)Object.Instantiate(sword, Vector3.zero, Quaternion.identity);
                            rightFx.name = "holyWolfSword2Fx";
                            rightFx.transform.parent = Math.findChildObject(character.gameObject.transform, "mount_Hand_R");
                            rightFx.transform.localPosition = new Vector3(0f, 0f, 0.2f);
                            rightFx.transform.localRotation = Quaternion.Euler(90f, 0f, 0f);
                            rightFx.transform.localScale = Vector3.one;
                        }
                        // The armor piece uses the same Spine1 placement as holyArmor.
                        GameObject armor = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/holyArmor", typeof(GameObject));
                        if (armor != null)
                        {
                            GameObject armorFx = (GameObject)Object.Instantiate(armor, Vector3.zero, Quaternion.identity);
                            armorFx.name = "holyWolfArmorFx";
                            armorFx.transform.parent = Math.findChildObject(character.gameObject.transform, "Spine1");
                            armorFx.transform.localPosition = Vector3.zero;
                            armorFx.transform.localRotation = Quaternion.identity;
                            armorFx.transform.localScale = Vector3.one;
                        }
                        // The aura is parented to the character's root transform and not to a
                        // bone.
                        GameObject aura = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/holyWolf", typeof(GameObject));
                        if (aura != null)
                        {
                            GameObject auraFx = (GameObject)Object.Instantiate(aura, Vector3.zero, Quaternion.identity);
                            auraFx.name = "holyWolfFx";
                            auraFx.transform.parent = character.gameObject.transform;
                            auraFx.transform.localPosition = Vector3.zero;
                            auraFx.transform.localRotation = Quaternion.identity;
                            auraFx.transform.localScale = Vector3.one;
                        }
                        // Reading r.material gives each renderer its own material instance, so the
                        // shader test and the texture copy act on that instance.
                        foreach (Renderer r in character.gameObject.GetComponentsInChildren(typeof(Renderer)))
                        {
                            // Only renderers whose material uses "Diffuse" switch to the self-lit
                            // shader. The texture is copied over and other shaders are left as
                            // they are.
                            if (r.material.shader == Shader.Find("Diffuse"))
                            {
                                Material glow = new Material(Shader.Find("Self-Illumin/Diffuse"));
                                if (glow != null)
                                {
                                    glow.mainTexture = r.material.mainTexture;
                                    // Assigning r.material replaces only the renderer's first
                                    // material. Any other material slots keep their shaders.
                                    r.material = glow;
                                }
                                else
                                {
                                    Debug.LogError("Cannot find nHolyWolfMaterial");
                                }
                            }
                        }
                        // The pale yellow tint is stored in mColor and applied at once, so color
                        // refreshes keep it.
                        character.mColor = new Color(1f, 1f, 0.5f, 1f);
                        character.setColor(character.mColor);
                        break;
                    }
                    case "holdCharge":
                    {
                        // The ring is spawned as an unparented one-off at the character's
                        // position. Only the second effect follows the character.
                        Object.Instantiate((GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/holdCharge_ring", typeof(GameObject)), character.mTransform.position, Quaternion.identity);
                        // This effect follows the character, because it is parented to the root
                        // with zero local offset.
                        GameObject charge = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/holdCharge", typeof(GameObject));
                        if (charge == null)
                        {
                            break;
                        }
                        GameObject chargeFx = (GameObject)Object.Instantiate(charge, Vector3.zero, Quaternion.identity);
                        chargeFx.name = "holdChargeFx";
                        chargeFx.transform.parent = character.gameObject.transform;
                        chargeFx.transform.localPosition = Vector3.zero;
                        // localRotation is not set, so after parenting the effect keeps the
                        // identity world rotation it was spawned with.
                        chargeFx.transform.localScale = Vector3.one;
                        break;
                    }
                    case "enrage":
                        // enrage grows the character by 0.05 per level on every axis, added to the
                        // current scale. mColor moves toward red: at level 2 it becomes (0.9, 0.7,
                        // 0.7).
                        character.transform.localScale = character.transform.localScale + statusLv * 0.05f * Vector3.one;
                        character.mColor.r = 0.8f + statusLv * 0.05f;
                        character.mColor.g = 0.8f - statusLv * 0.05f;
                        character.mColor.b = 0.8f - statusLv * 0.05f;
                        // Only the r, g and b channels of mColor are written before setColor, so
                        // its alpha is left as it was.
                        character.setColor(character.mColor);
                        // The damage bonus is 0.04 + 0.04 × level, so level 2 adds 0.12. Force and
                        // range get a fixed 0.1 each.
                        character.damageMod = character.damageMod + (0.04f + 0.04f * statusLv);
                        character.forceMod = character.forceMod + 0.1f;
                        character.rangeMod = character.rangeMod + 0.1f;
                        break;
                    case "berserkerRush":
                    {
                        // berserkerRush removes each listed control status only when its level is
                        // at most the rush level. Stronger controls stay on.
                        if (character.getStatusLv("heavy") <= statusLv) character.removeStatus("heavy");
                        if (character.getStatusLv("groundLock") <= statusLv) character.removeStatus("groundLock");
                        if (character.getStatusLv("needlePrison") <= statusLv) character.removeStatus("needlePrison");
                        if (character.getStatusLv("sticky") <= statusLv) character.removeStatus("sticky");
                        if (character.getStatusLv("ice") <= statusLv) character.removeStatus("ice");
                        if (character.getStatusLv("snowMan") <= statusLv) character.removeStatus("snowMan");
                        if (character.getStatusLv("frost") <= statusLv) character.removeStatus("frost");
                        if (character.getStatusLv("lightBind") <= statusLv) character.removeStatus("lightBind");
                        if (character.getStatusLv("sleep") <= statusLv) character.removeStatus("sleep");
                        if (character.getStatusLv("maim") <= statusLv) character.removeStatus("maim");
                        // The ring effect is started with the character as its owner through
                        // InitEffectControl.
                        GameObject ring = (GameObject)Object.Instantiate((GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/berserkerRush_ring", typeof(GameObject)), character.mTransform.position, Quaternion.identity);
                        // The component is used without a null check, so the ring prefab must
                        // carry an EffectControl.
                        EffectControl ringControl = (EffectControl)ring.GetComponent(typeof(EffectControl));
                        ringControl.InitEffectControl(character.gameObject);
                        // The move bonus is a fixed 0.1 regardless of level.
                        character.moveMod = character.moveMod + 0.1f;
                        // The hand effects use HandMount_L and HandMount_R, which are different
                        // bone names from the mount_Hand_L and mount_Hand_R used by darkEdge and
                        // holySword.
                        GameObject rush = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/berserkerRush", typeof(GameObject));
                        if (rush == null)
                        {
                            break;
                        }
                        GameObject leftFx = (GameObject)Object.Instantiate(rush, Vector3.zero, Quaternion.identity);
                        leftFx.name = "berserkerRush1Fx";
                        leftFx.transform.parent = Math.findChildObject(character.gameObject.transform, "HandMount_L");
                        leftFx.transform.localPosition = Vector3.zero;
                        leftFx.transform.localScale = Vector3.one;
                        GameObject rightFx = (GameObject)Object.Instantiate(rush, Vector3.zero, Quaternion.identity);
                        rightFx.name = "berserkerRush2Fx";
                        rightFx.transform.parent = Math.findChildObject(character.gameObject.transform, "HandMount_R");
                        rightFx.transform.localPosition = Vector3.zero;
                        rightFx.transform.localScale = Vector3.one;
                        break;
                    }
                    case "furyTrance":
                    {
                        // furyTrance adds 20 attack per level. The prefab name ends with the
                        // level, so level 3 loads "furyTrance3".
                        character.deltaAtk(statusLv * 20);
                        GameObject trance = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/furyTrance" + statusLv, typeof(GameObject));
                        if (trance == null)
                        {
                            break;
                        }
                        GameObject tranceFx = (GameObject)Object.Instantiate(trance, Vector3.zero, Quaternion.identity);
                        tranceFx.name = "furyTranceFx";
                        // The trance effect hangs on the Neck bone with zero local offset.
                        tranceFx.transform.parent = Math.findChildObject(character.gameObject.transform, "Neck");
                        tranceFx.transform.localPosition = Vector3.zero;
                        tranceFx.transform.localScale = Vector3.one;
                        break;
                    }
                    case "overPower":
                    {
                        // Attack rises by the raw statusValue. The level only selects the horn
                        // prefab.
                        character.deltaAtk(statusValue);
                        // The horn prefab is also chosen by a level suffix. It is placed on the
                        // "Head" bone with a −90 degree x rotation.
                        GameObject hornFx = (GameObject)Object.Instantiate(Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/overPower_horn" + statusLv), Vector3.zero, Quaternion.identity);
                        hornFx.name = "overPowerHornFx";
                        hornFx.transform.parent = Math.findChildObject(character.gameObject.transform, "Head");
                        hornFx.transform.localPosition = Vector3.zero;
                        hornFx.transform.localRotation = Quaternion.Euler(-90f, 0f, 0f);
                        hornFx.transform.localScale = Vector3.one;
                        // Neither overPower load is null-checked, so both prefabs must exist for
                        // the Instantiate calls to succeed.
                        GameObject ringFx = (GameObject)Object.Instantiate(Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/overPower_ring"), character.mTransform.position, Quaternion.identity);
                        ringFx.name = "overPowerRingFx";
                        ringFx.transform.parent = character.mTransform;
                        ringFx.transform.localScale = Vector3.one;
                        break;
                    }
                    case "ironShield":
                    {
                        // ironShield and diamondShield each remove perfectShield and perfectArmor.
                        // perfectShield and perfectArmor remove the lesser shields and each other.
                        // The two lesser shields can coexist.
                        character.removeStatus("perfectShield");
                        character.removeStatus("perfectArmor");
                        // The shield is placed at the character, parented to mTransform and given
                        // unit scale, and its name matches the status type.
                        GameObject shield = (GameObject)Object.Instantiate(Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/ironShield"), character.mTransform.position, Quaternion.identity);
                        shield.name = "ironShield";
                        shield.transform.parent = character.mTransform;
                        shield.transform.localScale = Vector3.one;
                        break;
                    }
                    case "diamondShield":
                    {
                        character.removeStatus("perfectShield");
                        character.removeStatus("perfectArmor");
                        // diamondShield uses the same placement as ironShield and differs only in
                        // its prefab and name.
                        GameObject shield = (GameObject)Object.Instantiate(Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/diamondShield"), character.mTransform.position, Quaternion.identity);
                        shield.name = "diamondShield";
                        shield.transform.parent = character.mTransform;
                        shield.transform.localScale = Vector3.one;
                        break;
                    }
                    case "perfectShield":
                    {
                        character.removeStatus("ironShield");
                        character.removeStatus("diamondShield");
                        character.removeStatus("perfectArmor");
                        // perfectShield clears both lesser shields and perfectArmor before it
                        // spawns its own effect.
                        GameObject shield = (GameObject)Object.Instantiate(Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/perfectShield"), character.mTransform.position, Quaternion.identity);
                        shield.name = "perfectShield";
                        shield.transform.parent = character.mTransform;
                        shield.transform.localScale = Vector3.one;
                        break;
                    }
                    case "perfectArmor":
                    {
                        character.removeStatus("ironShield");
                        character.removeStatus("diamondShield");
                        character.removeStatus("perfectShield");
                        // perfectArmor is the only one of the four shield cases that checks for a
                        // missing prefab and logs it.
                        GameObject armor = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/perfectArmor", typeof(GameObject));
                        if (armor != null)
                        {
                            GameObject armorFx = (GameObject)Object.Instantiate(armor, character.mTransform.position, Quaternion.identity);
                            armorFx.name = "perfectArmor";
                            armorFx.transform.parent = character.mTransform;
                            armorFx.transform.localScale = Vector3.one;
                            break;
                        }
                        Debug.LogError("Cannot find perfectArmor prefab");
                        break;
                    }
                    case "titanForm":
                    {
                        // titanForm replaces enrage and enlarge before growing, so the size
                        // changes do not add up.
                        character.removeStatus("enrage");
                        character.removeStatus("enlarge");
                        // The growth is 0.3 × level + 0.2 on every axis. Level 2 adds 0.8. Defense
                        // and vitality each gain 30 × level + 20, which is 80 at level 2.
                        character.transform.localScale = character.transform.localScale + (statusLv * 0.3f + 0.2f) * Vector3.one;
                        // The blue tint goes into mColor before setColor, so later color refreshes
                        // keep it.
                        character.mColor = new Color(0.6f, 0.7f, 1f, 1f);
                        character.setColor(character.mColor);
                        character.deltaDef(statusLv * 30 + 20);
                        character.deltaVit(statusLv * 30 + 20);
                        // rangeMod rises by 0.3 per level, so level 2 adds 0.6.
                        character.rangeMod = character.rangeMod + 0.3f * statusLv;
                        // weight and weightMod both rise by 15 per level.
                        character.weight = character.weight + 15 * statusLv;
                        character.weightMod = character.weightMod + 15 * statusLv;
                        GameObject titan = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/titanForm", typeof(GameObject));
                        if (titan != null)
                        {
                            GameObject titanFx = (GameObject)Object.Instantiate(titan, character.mTransform.position, Quaternion.identity);
                            titanFx.name = "titanFormFx";
                            titanFx.transform.parent = character.mTransform;
                            titanFx.transform.localScale = Vector3.one;
                        }
                        else
                        {
                            // A missing prefab only logs an error. The size, stat and position
                            // changes still apply.
                            Debug.LogError("Cannot find TitanForm Effect");
                        }
                        // The position is pushed out using the collider size after scaling, and
                        // then PositionEvent is raised. Scale must change first so that the bounds
                        // used here are the new ones. reduce and enlarge follow the same order.
                        character.transform.position = Math.getExpandPos(character.transform.position, character.collider.bounds.size.y, character.collider.bounds.extents.x + 0.1f);
                        character.PositionEvent();
                        break;
                    }
                    case "fear":
                        // fear lowers attack and talent by level × value each. Level 2 with value
                        // 5 removes 10 from both.
                        character.deltaAtk(-statusLv * statusValue);
                        character.deltaTal(-statusLv * statusValue);
                        break;
                    // overLord adds the raw statusValue to defense with no level scaling.
                    case "overLord":
                        character.deltaDef(statusValue);
                        break;
                    case "delayQi":
                    {
                        // The effect is parented to the character root at zero offset, and no stat
                        // changes.
                        GameObject qi = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/delayQi", typeof(GameObject));
                        if (qi != null)
                        {
                            GameObject qiFx = (GameObject)Object.Instantiate(qi, Vector3.zero, Quaternion.identity);
                            qiFx.name = "delayQiFx";
                            qiFx.transform.parent = character.gameObject.transform;
                            qiFx.transform.localPosition = Vector3.zero;
                            qiFx.transform.localScale = Vector3.one;
                            break;
                        }
                        Debug.LogError("Cannot find delayQi effect");
                        break;
                    }
                    case "drunken":
                    {
                        // drunken lowers damageMod by a fixed 0.1. The effect is placed half the
                        // character height above the center of its controller bounds, then
                        // parented.
                        character.damageMod = character.damageMod - 0.1f;
                        GameObject drunkenFx = (GameObject)Object.Instantiate(Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/drunken"), Vector3.zero, Quaternion.identity);
                        drunkenFx.name = "drunkenFx";
                        // The position is set in world space before parenting, so the effect keeps
                        // that offset once it becomes a child.
                        drunkenFx.transform.position = character.mChar.bounds.center + 0.5f * character.mChar.height * Vector3.up;
                        drunkenFx.transform.parent = character.mTransform;
                        break;
                    }
                    case "death":
                        // death only sets hp to 0. The rest of the death handling is not done in
                        // this case.
                        character.hp = 0;
                        break;
                    case "paralysis":
                        // paralysis locks the state, stops movement and animation, and raises
                        // PositionEvent so the new stop is sent out.
                        character.actionState = "paralysis";
                        character.moveSpeed = 0f;
                        // The Animation component is used without a null check here, unlike sleep,
                        // so the character must have one.
                        character.animation.Stop();
                        character.PositionEvent();
                        // The paralysis effect is spawned at the collider center and left
                        // unparented.
                        Object.Instantiate(Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/paralysis"), character.collider.bounds.center, Quaternion.identity);
                        if (!IsLocalPlayer())
                        {
                            break;
                        }
                        Camera.main.SendMessage("newGameMessage", "You got inflicted with paralysis!");
                        break;
                    case "comboPlus":
                        // comboPlus adds the raw value to attack. powerBreak lists it among the
                        // buffs it removes.
                        character.deltaAtk(statusValue);
                        break;
                    case "ashura":
                    {
                        // ashura sets mColor to pure red before applying it, so the red stays
                        // through color refreshes.
                        character.mColor.r = 1f;
                        character.mColor.g = 0f;
                        character.mColor.b = 0f;
                        character.setColor(character.mColor);
                        // The ashura effect is attached to the Root bone with zero offset and
                        // rotation.
                        GameObject ashuraFx = (GameObject)Object.Instantiate(Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/ashura"), Vector3.zero, Quaternion.identity);
                        ashuraFx.name = "ashuraFx";
                        ashuraFx.transform.parent = Math.findChildObject(character.gameObject.transform, "Root");
                        ashuraFx.transform.localPosition = Vector3.zero;
                        ashuraFx.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                        ashuraFx.transform.localScale = Vector3.one;
                        break;
                    }
                    // drunk only places an effect, the same way drunken does, and changes no stat.
                    case "drunk":
                    {
                        GameObject drunkFx = (GameObject)Object.Instantiate(Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/drunk"), Vector3.zero, Quaternion.identity);
                        drunkFx.name = "drunkFx";
                        drunkFx.transform.position = character.mChar.bounds.center + 0.5f * character.mChar.height * Vector3.up;
                        drunkFx.transform.parent = character.mTransform;
                        break;
                    }
                    case "honor":
                    {
                        // honor adds 10 charisma per level.
                        character.deltaCha(10 * statusLv);
                        // The honor prefab is loaded without a type or a null check, so the asset
                        // must exist for the Instantiate call.
                        GameObject honor = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/honor_cast");
                        Object.Instantiate(honor, character.mTransform.position + 2f * Vector3.up, Quaternion.identity);
                        break;
                    }
                    case "swallow":
                    {
                        // Status types are gathered first and removed after the loop. This avoids
                        // changing mStatusList while it is being enumerated. The same pattern is
                        // used by wash, cut, remedy, dispell, clear, cleanse, dissolute and
                        // zephyrLore.
                        List<string> removed = new List<string>();
                        foreach (object item in character.mStatusList)
                        {
                            statusClass status = (statusClass)item;
                            // swallow keeps system statuses and removes all others. It then hides
                            // the character, moves it to layer 2 and stops it.
                            if (!status.isSystem())
                            {
                                removed.Add(status.sType);
                            }
                        }
                        foreach (string name in removed)
                        {
                            character.removeStatus(name);
                        }
                        // actionState is set after the removals above, so swallow is the state
                        // that remains whatever those removals do.
                        character.actionState = "swallow";
                        character.gameObject.layer = 2;
                        character.releaseTarget();
                        character.moveSpeed = 0f;
                        character.animation.Stop();
                        foreach (Renderer r in character.gameObject.GetComponentsInChildren(typeof(Renderer)))
                        {
                            r.enabled = false;
                        }
                        // Collisions are turned off against every Enemy and Player tagged object,
                        // so the hidden body does not block anyone. Objects without a collider are
                        // skipped.
                        foreach (GameObject other in FindAllCharacters())
                        {
                            if (other != null && other.collider != null && character.gameObject != other)
                            {
                                Physics.IgnoreCollision(character.gameObject.collider, other.collider, true);
                            }
                        }
                        // Only the swallowed local player's camera follows the swallower's mouth
                        // bone. Other clients only hide the character.
                        if (!IsLocalPlayer())
                        {
                            break;
                        }
                        // Only the swallowed player's own client looks up the swallower by
                        // casterId.
                        GameObject swallower = (GameObject)PhotonClient.ActorNrList[casterId];
                        if (swallower == null)
                        {
                            break;
                        }
                        // findChildObject searches the swallower's hierarchy. If no mouth_Mouth
                        // bone turns up, the camera is left unchanged.
                        Transform mouth = Math.findChildObject(swallower.transform, "mouth_Mouth");
                        if (mouth == null)
                        {
                            break;
                        }
                        // An unnamed helper object is created each time this path runs, and this
                        // case never destroys it.
                        GameObject mouthTarget = new GameObject();
                        mouthTarget.transform.parent = mouth;
                        mouthTarget.transform.localPosition = Vector3.zero;
                        // A helper object under the mouth bone gives the camera a fixed view
                        // rotation of (0, 270, 90). The field of view is set to 60.
                        mouthTarget.transform.localRotation = Quaternion.Euler(0f, 270f, 90f);
                        PlayerCameraControl cam = (PlayerCameraControl)Camera.main.GetComponent(typeof(PlayerCameraControl));
                        if (cam != null)
                        {
                            // The helper goes into specialTarget. cam.target itself is not changed
                            // here.
                            cam.specialTarget = mouthTarget;
                        }
                        // The field of view is set even when the main camera has no
                        // PlayerCameraControl.
                        Camera.main.fieldOfView = 60f;
                        break;
                    }
                    case "gobble":
                        // gobble adds statusValue to both weight and weightMod.
                        character.weight = character.weight + statusValue;
                        character.weightMod = character.weightMod + statusValue;
                        break;
                    // puncture strips the shield and barrier statuses and changes no stat.
                    // armorBreak and pillage remove the same set.
                    case "puncture":
                        character.removeStatus("ironShield");
                        character.removeStatus("diamondShield");
                        character.removeStatus("perfectShield");
                        character.removeStatus("bubbleShield");
                        character.removeStatus("salvation");
                        character.removeStatus("iceShield");
                        character.removeStatus("reverse");
                        character.removeStatus("repel");
                        break;
                    case "lastHope":
                        // lastHope adds 15 attack and 15 defense per level, so level 3 adds 45 of
                        // each.
                        character.deltaAtk(statusLv * 15);
                        character.deltaDef(statusLv * 15);
                        break;
                    case "hardenSkin":
                        // hardenSkin adds the raw value to defense. armorBreak lists it for
                        // removal.
                        character.deltaDef(statusValue);
                        break;
                    case "heavy":
                    {
                        // The heavy prefab and its EffectControl are used without null checks, so
                        // both must exist.
                        GameObject heavy = (GameObject)Object.Instantiate(Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/heavy"), character.mTransform.position, Quaternion.identity);
                        EffectControl heavyControl = (EffectControl)heavy.GetComponent(typeof(EffectControl));
                        heavyControl.InitEffectControl(character.gameObject);
                        // heavy adds 15 weight per level to both weight and weightMod. The ground
                        // effect is tied to the character through InitEffectControl.
                        character.weight = character.weight + 15 * statusLv;
                        character.weightMod = character.weightMod + 15 * statusLv;
                        break;
                    }
                    case "overPresence":
                        // overPresence lowers moveMod by 0.1 per level, so level 3 gives −0.3.
                        character.moveMod = character.moveMod - 0.1f * statusLv;
                        break;
                    // rejuvenate makes no change in this method, and only its entry is recorded.
                    case "rejuvenate":
                        break;
                    case "bubbleShield":
                    {
                        // The hero prefab is loaded first and then replaced for FirstWhale, so
                        // only one of the two load results is used.
                        GameObject bubble = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/bubbleShield", typeof(GameObject));
                        // FirstWhale uses its own bubble prefab instead of the hero one.
                        if (character.Type == "FirstWhale")
                        {
                            bubble = (GameObject)Resources.Load("GameAssets/Characters/Tails/FirstWhale/Effects/bubbleShield", typeof(GameObject));
                        }
                        if (bubble == null)
                        {
                            break;
                        }
                        GameObject bubbleFx = (GameObject)Object.Instantiate(bubble, Vector3.zero, Quaternion.identity);
                        // The shield size is radius + 0.4, kept between 0.5 and 1.5. A radius of
                        // 0.3 gives 0.7, and a radius of 2 is capped at 1.5.
                        float bubbleScale = Mathf.Clamp(character.mChar.radius + 0.4f, 0.5f, 1.5f);
                        bubbleFx.name = "bubbleShieldFx";
                        // The world position is set at the collider center before parenting, so
                        // the effect keeps that placement under the character.
                        bubbleFx.transform.position = character.collider.bounds.center;
                        bubbleFx.transform.parent = character.mTransform;
                        bubbleFx.transform.localScale = bubbleScale * Vector3.one;
                        break;
                    }
                    case "salvation":
                    {
                        // salvation follows the bubble shield's size rule, but its prefab is not
                        // null-checked.
                        GameObject salvationFx = (GameObject)Object.Instantiate(Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/salvation"), Vector3.zero, Quaternion.identity);
                        float salvationScale = Mathf.Clamp(character.mChar.radius + 0.4f, 0.5f, 1.5f);
                        salvationFx.name = "salvationFx";
                        salvationFx.transform.position = character.collider.bounds.center;
                        salvationFx.transform.parent = character.mTransform;
                        salvationFx.transform.localScale = salvationScale * Vector3.one;
                        break;
                    }
                    case "noShield":
                        // Defense drops by the raw value. mWep1 is used without a check, so the
                        // first weapon slot must be set.
                        character.deltaDef(-statusValue);
                        // noShield lowers defense and hides every mesh under the first weapon
                        // slot.
                        foreach (MeshRenderer r in character.mWep1.GetComponentsInChildren(typeof(MeshRenderer)))
                        {
                            r.enabled = false;
                        }
                        break;
                    case "wash":
                    {
                        // Type names are collected and not entries, so removeStatus runs once for
                        // each collected name.
                        List<string> removed = new List<string>();
                        foreach (object item in character.mStatusList)
                        {
                            statusClass status = (statusClass)item;
                            // wash removes physical buffs whose level is at most the wash level.
                            if (statusLv >= status.sLv && status.isPhysical() && status.isBuff())
                            {
                                removed.Add(status.sType);
                            }
                        }
                        foreach (string name in removed)
                        {
                            character.removeStatus(name);
                        }
                        break;
                    }
                    // damagePlus makes no change here. powerBreak removes it.
                    case "damagePlus":
                        break;
                    case "awareness":
                        // awareness removes blend only when its level is above zero, and invisible
                        // the same way. It reveals the character and adds nothing else.
                        if (character.getStatusLv("blend") > 0)
                        {
                            character.removeStatus("blend");
                        }
                        if (character.getStatusLv("invisible") <= 0)
                        {
                            break;
                        }
                        character.removeStatus("invisible");
                        break;
                    case "fortune":
                    {
                        // The fortune prefab is spawned 2 units above the character, unparented
                        // and without a null check. Luck then rises by 10 per level.
                        GameObject fortune = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/fortune");
                        Object.Instantiate(fortune, character.mTransform.position + 2f * Vector3.up, Quaternion.identity);
                        character.deltaLck(statusLv * 10);
                        break;
                    }
                    case "damageRoulette":
                    {
                        GameObject rouletteFx = (GameObject)Object.Instantiate(Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/damageRoulette"), Vector3.zero, Quaternion.identity);
                        // The roulette scale is twice the radius plus 0.4, kept between 1 and 1.5.
                        // A radius of 0.2 gives 1, and a radius of 0.4 gives 1.2.
                        float rouletteScale = Mathf.Clamp(2f * character.mChar.radius + 0.4f, 1f, 1.5f);
                        rouletteFx.name = "damageRouletteFx";
                        rouletteFx.transform.position = character.collider.bounds.center;
                        rouletteFx.transform.parent = character.mTransform;
                        rouletteFx.transform.localScale = rouletteScale * Vector3.one;
                        break;
                    }
                    case "disarm":
                        // The disarm emoticon is shown before the timeout and the resource losses
                        // are applied.
                        character.doEmoticon("emo_disarm");
                        // disarm blocks "nAttack" for the full status time. It also takes
                        // statusValue from both MP and SP, clamped at 0.
                        character.addTimeOut("nAttack", (float)statusTime);
                        character.mp = Mathf.Clamp(character.mp - statusValue, 0, character.mmp);
                        character.sp = Mathf.Clamp(character.sp - statusValue, 0, 100);
                        break;
                    case "cut":
                    {
                        List<string> removed = new List<string>();
                        foreach (object item in character.mStatusList)
                        {
                            statusClass status = (statusClass)item;
                            // cut removes only magical shields at or below the cut level.
                            if (statusLv >= status.sLv && status.isShield() && status.isMagical())
                            {
                                removed.Add(status.sType);
                            }
                        }
                        foreach (string name in removed)
                        {
                            character.removeStatus(name);
                        }
                        break;
                    }
                    case "insight":
                    {
                        GameObject insight = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/insight", typeof(GameObject));
                        if (insight != null)
                        {
                            // The insight effect appears half a height above the controller's
                            // bounds center and is then parented to the character.
                            GameObject insightFx = (GameObject)Object.Instantiate(insight, character.mChar.bounds.center + 0.5f * character.mChar.height * Vector3.up, Quaternion.identity);
                            if (insightFx == null)
                            {
                                break;
                            }
                            insightFx.name = "insightFx";
                            insightFx.transform.parent = character.mTransform;
                            break;
                        }
                        Debug.LogError("Missing Insight Prefab");
                        break;
                    }
                    case "pillage":
                    {
                        // These removals happen for every target, hero or not, before the two
                        // branches split.
                        character.removeStatus("ironShield");
                        character.removeStatus("diamondShield");
                        character.removeStatus("perfectShield");
                        character.removeStatus("bubbleShield");
                        character.removeStatus("salvation");
                        character.removeStatus("iceShield");
                        character.removeStatus("reverse");
                        character.removeStatus("repel");
                        // Heroes lose body armor and the local data is updated. Other characters
                        // lose 2 defense per level, never going below 1.
                        if (character.isHeroType())
                        {
                            // The equipment change only runs on the client whose current character
                            // data is this exact character. This keeps every other client from
                            // editing its own inventory.
                            if (!character.isPlayer || CharacterData.current.Name != character.Name || CharacterData.current.Type != character.Type)
                            {
                                break;
                            }
                            // An empty inventory slot index of -1 counts as no free slot and ends
                            // the case below.
                            int slot = CharacterData.current.getEmptyInventorySlot();
                            // The armor needs a free inventory slot to go into, and equipment slot
                            // 1 must not already be empty.
                            if (slot == -1 || CharacterData.current.equipment[1].name == "none")
                            {
                                break;
                            }
                            // The armor moves to the inventory first. The model, network view,
                            // data and stats are updated after that, then the menus and command
                            // bar are reset.
                            CharacterData.current.equipInventoryPos(character.ActorNr, 1, slot);
                            // EquipArmor and networkEquip are sent to the character as messages.
                            // networkEquip gets the prefixed string a_none.
                            character.SendMessage("EquipArmor", "none");
                            character.SendMessage("networkEquip", "a_none");
                            // loadCharacterData runs after the inventory change, so updateStat
                            // works from the new equipment.
                            character.loadCharacterData();
                            character.updateStat();
                            Camera.main.SendMessage("ResetItemMenu");
                            Camera.main.SendMessage("ResetCommandBar");
                            Camera.main.SendMessage("newGameMessage", "You got pillaged!");
                            break;
                        }
                        // def 5 with level 3 would become -1, and the Max keeps it at 1.
                        character.def = Mathf.Max(character.def - statusLv * 2, 1);
                        break;
                    }
                    case "immunity":
                    {
                        // The immunity effect takes the character's rotation at spawn.
                        GameObject immunityFx = (GameObject)Object.Instantiate(Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/Immunity"), Vector3.zero, character.mTransform.rotation);
                        float immunityScale = Mathf.Clamp(character.mChar.radius + 0.4f, 0.5f, 1.5f);
                        immunityFx.name = "immunityFx";
                        // The immunity effect sits 10 percent of the character height above the
                        // collider center, with a size of radius + 0.4 kept between 0.5 and 1.5.
                        immunityFx.transform.position = character.collider.bounds.center + Vector3.up * (0.1f * character.mChar.height);
                        immunityFx.transform.parent = character.mTransform;
                        immunityFx.transform.localScale = immunityScale * Vector3.one;
                        break;
                    }
                    case "needlePrison":
                    {
                        // PositionEvent is raised before the prison spawns, so the stop is
                        // reported first.
                        character.PositionEvent();
                        GameObject prisonFx = (GameObject)Object.Instantiate(Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/needlePrison"), character.mTransform.position, Quaternion.identity);
                        prisonFx.name = "needlePrisonFx";
                        prisonFx.transform.parent = character.mTransform;
                        prisonFx.transform.localScale = Vector3.one;
                        // The Chameleon_needlePrison component is optional. Without it the effect
                        // stays, but Init is never started.
                        Chameleon_needlePrison prison = (Chameleon_needlePrison)prisonFx.GetComponent(typeof(Chameleon_needlePrison));
                        if (prison == null)
                        {
                            break;
                        }
                        // The prison's Init gets twice the radius, kept between 0.5 and 2. A
                        // radius of 0.4 gives 0.8.
                        prison.StartCoroutine_Auto(prison.Init(Mathf.Clamp(2f * character.mChar.radius, 0.5f, 2f)));
                        break;
                    }
                    case "blend":
                    {
                        // blend and invisible remove each other, so the two fades never stack
                        // through this path.
                        character.removeStatus("invisible");
                        // The renderer list is taken once, and both view branches below reuse it.
                        Component[] renderers = character.gameObject.GetComponentsInChildren(typeof(Renderer));
                        // Viewers on another layer than the local player see blend as a stronger
                        // fade, or as full hiding for a Chameleon with skill 412. Viewers on the
                        // same layer see the team fade.
                        if (Game.mPlayer != null && character.gameObject.layer != Game.mPlayer.layer)
                        {
                            bool hideFully = false;
                            if (character.Type == "Chameleon" && character.hasSkill(412))
                            {
                                hideFully = true;
                            }
                            foreach (Renderer r in renderers)
                            {
                                if (hideFully)
                                {
                                    r.enabled = false;
                                    // continue skips the material swap for a renderer that is
                                    // hidden outright.
                                    continue;
                                }
                                // Renderer.materials returns a copy of the array. The edited array
                                // must be written back below for the change to take effect.
                                Material[] materials = r.materials;
                                for (int i = 0; i < materials.Length; i++)
                                {
                                    if (materials[i].shader == Shader.Find("Diffuse"))
                                    {
                                        Material faded = new Material(Shader.Find("Transparent/Diffuse"));
                                        // SetAlphaOther sets the alpha for the hostile view. The
                                        // same-layer branch uses SetAlphaTeam.
                                        TTOModelLoader.SetAlphaOther(faded);
                                        // HidePet is called once for each faded material, so it
                                        // can run many times in one pass.
                                        TTOModelLoader.HidePet(character.gameObject);
                                        if (faded != null)
                                        {
                                            faded.mainTexture = materials[i].mainTexture;
                                            materials[i] = faded;
                                        }
                                    }
                                    else
                                    {
                                        // A material that is not "Diffuse" hides the whole
                                        // renderer. This applies even when other materials on it
                                        // were faded.
                                        r.enabled = false;
                                    }
                                }
                                r.materials = materials;
                            }
                            // Only the hostile view drops targeting on this character. Allies keep
                            // their target.
                            character.releaseTarget();
                            break;
                        }
                        // Viewers on the same layer get the team fade only. There is no full hide
                        // and no target release on this path.
                        foreach (Renderer r in renderers)
                        {
                            Material[] materials = r.materials;
                            for (int i = 0; i < materials.Length; i++)
                            {
                                if (materials[i].shader == Shader.Find("Diffuse"))
                                {
                                    Material faded = new Material(Shader.Find("Transparent/Diffuse"));
                                    TTOModelLoader.SetAlphaTeam(faded);
                                    TTOModelLoader.HidePet(character.gameObject);
                                    if (faded != null)
                                    {
                                        faded.mainTexture = materials[i].mainTexture;
                                        materials[i] = faded;
                                    }
                                }
                                else
                                {
                                    r.enabled = false;
                                }
                            }
                            r.materials = materials;
                        }
                        break;
                    }
                    case "invisible":
                    {
                        character.removeStatus("blend");
                        GameObject invisibleFx = (GameObject)Object.Instantiate(Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/invisible"), character.mTransform.position, Quaternion.identity);
                        // The invisible prefab must carry an EffectControl, because the component
                        // is used without a check.
                        EffectControl invisibleControl = (EffectControl)invisibleFx.GetComponent(typeof(EffectControl));
                        invisibleControl.InitEffectControl(character.gameObject);
                        // Invisible yields here instead of breaking. The fade and the push of the
                        // status entry happen on the resumed call (state 2), 0.2 seconds later,
                        // not in this pass.
                        return Yield(2, new WaitForSeconds(0.2f));
                    }
                    // poison makes no change here. venomShock later reads the entry's level,
                    // expiry and caster id.
                    case "poison":
                        break;
                    case "venomShock":
                    {
                        // getStatus can return null. The null check below covers a target that has
                        // no poison.
                        statusClass poison = character.getStatus("poison");
                        // venomShock only detonates poison with more than 1 second left. The
                        // poison is removed either way.
                        if (poison != null && !(poison.sTime - Time.time <= 1f))
                        {
                            GameObject shock = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/venomShock");
                            if (shock != null)
                            {
                                // createEffect places the burst at the collider center with
                                // identity rotation.
                                character.createEffect(shock, character.collider.bounds.center, Quaternion.identity);
                            }
                            else
                            {
                                Debug.LogError("Cannot find venomShock effect");
                            }
                            if (character.isMine)
                            {
                                // The damage is ceil(0.25 × (0.5 × level + 0.5) × (10 × poison
                                // level − 1) × seconds left). For example, level 1 against poison
                                // level 2 with 4 s left gives 0.25 × 1 × 19 × 4 = 19. The hit is
                                // credited to the poison's caster.
                                character.RPC_AddEffectDamage(252 + statusLv, Mathf.CeilToInt(0.25f * (statusLv * 0.5f + 0.5f) * (poison.sLv * 10 - 1) * (poison.sTime - Time.time)), 0, 0, Vector3.zero, poison.sID);
                            }
                        }
                        character.removeStatus("poison");
                        break;
                    }
                    case "fatalStrike":
                    {
                        // The strike effect is shown only on a Chameleon, and never to hostile
                        // viewers while it is blended or invisible.
                        if (character.Type != "Chameleon" || Game.mPlayer == null || (Game.mPlayer.layer != character.gameObject.layer && (character.hasStatus("blend") || character.hasStatus("invisible"))))
                        {
                            break;
                        }
                        GameObject strike = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/fatalStrike");
                        if (strike == null)
                        {
                            break;
                        }
                        Transform leftHand = Math.findChildObject(character.transform, "mount_Hand_L");
                        Transform rightHand = Math.findChildObject(character.transform, "mount_Hand_R");
                        GameObject leftFx = (GameObject)Object.Instantiate(strike, leftHand.position, Quaternion.identity);
                        GameObject rightFx = (GameObject)Object.Instantiate(strike, rightHand.position, Quaternion.identity);
                        leftFx.transform.parent = leftHand;
                        rightFx.transform.parent = rightHand;
                        leftFx.name = "fatalStrikeFx1";
                        rightFx.name = "fatalStrikeFx2";
                        break;
                    }
                    // rust makes no change here. rustyDecay later reads its level, expiry and
                    // caster id.
                    case "rust":
                        break;
                    case "rustyDecay":
                    {
                        // The rust entry is fetched the same way venomShock fetches poison.
                        statusClass rust = character.getStatus("rust");
                        // rustyDecay works like venomShock. It only triggers with more than 1
                        // second of rust left and always removes the rust.
                        if (rust != null && !(rust.sTime - Time.time <= 1f))
                        {
                            GameObject decay = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/rustyDecay");
                            if (decay != null)
                            {
                                character.createEffect(decay, character.collider.bounds.center, Quaternion.identity);
                            }
                            else
                            {
                                Debug.LogError("Cannot find rustyDecay effect");
                            }
                            if (character.isMine)
                            {
                                // The damage is ceil(0.25 × (0.5 × level + 0.5) × 15 × rust level
                                // × seconds left). For example, level 1 against rust level 2 with
                                // 4 s left gives 7.5, which rounds up to 8.
                                character.RPC_AddEffectDamage(4320 + statusLv, Mathf.CeilToInt(0.25f * (statusLv * 0.5f + 0.5f) * (rust.sLv * 15) * (rust.sTime - Time.time)), 0, 0, Vector3.zero, rust.sID);
                            }
                        }
                        character.removeStatus("rust");
                        break;
                    }
                    // maim makes no change in this method. berserkerRush can remove it by level.
                    case "maim":
                        break;
                    case "reduce":
                    {
                        // reduce and enlarge remove each other first, so only one of the two size
                        // changes stays recorded.
                        character.removeStatus("enlarge");
                        GameObject reduceFx = (GameObject)Object.Instantiate((GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/reduce", typeof(GameObject)), character.mTransform.position, Quaternion.identity);
                        EffectControl reduceControl = (EffectControl)reduceFx.GetComponent(typeof(EffectControl));
                        // The reduce prefab must carry an EffectControl, which is started with the
                        // character as owner.
                        reduceControl.InitEffectControl(character.gameObject);
                        // reduce shrinks the character by 0.1 per level. The weapon scale is set
                        // to the absolute value 1 + 0.1 × level, not added on top.
                        character.transform.localScale = character.transform.localScale - 0.1f * statusLv * Vector3.one;
                        // Each weapon slot is rescaled only when it is set.
                        if (character.mWep1 != null)
                        {
                            character.mWep1.transform.localScale = (1f + 0.1f * statusLv) * Vector3.one;
                        }
                        if (character.mWep2 != null)
                        {
                            character.mWep2.transform.localScale = (1f + 0.1f * statusLv) * Vector3.one;
                        }
                        // Damage and hit gain 0.05 per level, and range loses 0.1 per level.
                        // enlarge applies the same amounts with the opposite signs.
                        character.damageMod = character.damageMod + 0.05f * statusLv;
                        character.hitMod = character.hitMod + 0.05f * statusLv;
                        character.rangeMod = character.rangeMod - 0.1f * statusLv;
                        character.transform.position = Math.getExpandPos(character.transform.position, character.collider.bounds.size.y, character.collider.bounds.extents.x + 0.1f);
                        character.PositionEvent();
                        break;
                    }
                    case "enlarge":
                    {
                        character.removeStatus("reduce");
                        GameObject enlargeFx = (GameObject)Object.Instantiate((GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/enlarge", typeof(GameObject)), character.mTransform.position, Quaternion.identity);
                        EffectControl enlargeControl = (EffectControl)enlargeFx.GetComponent(typeof(EffectControl));
                        enlargeControl.InitEffectControl(character.gameObject);
                        // enlarge adds 0.1 per level on every axis, so level 2 adds 0.2.
                        character.transform.localScale = character.transform.localScale + 0.1f * statusLv * Vector3.one;
                        if (character.mWep1 != null)
                        {
                            // enlarge resets the weapon scale to exactly 1.
                            character.mWep1.transform.localScale = Vector3.one;
                        }
                        if (character.mWep2 != null)
                        {
                            character.mWep2.transform.localScale = Vector3.one;
                        }
                        // These are the reduce amounts with opposite signs. Level 2 removes 0.1
                        // damage and 0.1 hit and adds 0.2 range.
                        character.damageMod = character.damageMod - 0.05f * statusLv;
                        character.hitMod = character.hitMod - 0.05f * statusLv;
                        character.rangeMod = character.rangeMod + 0.1f * statusLv;
                        character.transform.position = Math.getExpandPos(character.transform.position, character.collider.bounds.size.y, character.collider.bounds.extents.x + 0.1f);
                        character.PositionEvent();
                        break;
                    }
                    case "sticky":
                        // sticky lowers moveMod by a fixed 0.8.
                        character.moveMod = character.moveMod - 0.8f;
                        break;
                    case "acid":
                        // acid lowers defense by 10 per level, so level 3 removes 30.
                        character.deltaDef(-statusLv * 10);
                        break;
                    case "remedy":
                    {
                        List<string> reduced = new List<string>();
                        foreach (object item in character.mStatusList)
                        {
                            statusClass status = (statusClass)item;
                            // remedy lowers the level of non-system, non-state debuffs by its own
                            // level. It does not remove them outright.
                            if (status.isDebuff() && !status.isState() && !status.isSystem())
                            {
                                reduced.Add(status.sType);
                            }
                        }
                        foreach (string name in reduced)
                        {
                            // reduceStatusLv gets the remedy level once for each collected name.
                            character.reduceStatusLv(name, statusLv);
                        }
                        break;
                    }
                    case "boost":
                        // boost adds 10 vitality per level.
                        character.deltaVit(10 * statusLv);
                        break;
                    case "heat":
                        // heat adds 10 talent per level.
                        character.deltaTal(10 * statusLv);
                        break;
                    // autoLife makes no change in this method, and only its entry is recorded.
                    case "autoLife":
                        break;
                    case "rapidTrance":
                        // rapidTrance only stores and applies a tint and changes no stat.
                        character.mColor = new Color(0.48f, 0.43f, 0.78f, 1f);
                        character.setColor(character.mColor);
                        break;
                    case "petrify":
                    {
                        // Defense drops by 20 × level + 20, so level 2 removes 60.
                        character.deltaDef(-statusLv * 20 - 20);
                        // The states that petrify replaces are removed before actionState is set,
                        // so petrify is the state that remains.
                        character.removeStatus("paralysis");
                        character.removeStatus("sleep");
                        character.removeStatus("snowMan");
                        character.removeStatus("blend");
                        character.removeStatus("invisible");
                        character.removeStatus("mindControl");
                        character.actionState = "petrify";
                        character.moveSpeed = 0f;
                        character.animation.Stop();
                        character.PositionEvent();
                        foreach (Renderer r in character.gameObject.GetComponentsInChildren(typeof(Renderer)))
                        {
                            if (r.material.shader == Shader.Find("Diffuse"))
                            {
                                Material stone = new Material(Shader.Find("FX/Petrify"));
                                if (stone != null)
                                {
                                    stone.mainTexture = r.material.mainTexture;
                                    // The bump texture is loaded again for every matching
                                    // renderer.
                                    Texture bump = (Texture)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/petrify_texture", typeof(Texture));
                                    if (bump != null)
                                    {
                                        stone.SetTexture("_BumpMap", bump);
                                    }
                                    else
                                    {
                                        Debug.LogError("Cannot find Petrify Texture");
                                    }
                                    r.material = stone;
                                }
                            }
                        }
                        break;
                    }
                    case "miracleDrop":
                    {
                        // Damage and hit each gain 0.1 × level + 0.1, so level 2 adds 0.3.
                        character.damageMod = character.damageMod + (0.1f * statusLv + 0.1f);
                        character.hitMod = character.hitMod + (0.1f * statusLv + 0.1f);
                        character.mColor = new Color(0.9f, 0.7f, 0f, 1f);
                        character.setColor(character.mColor);
                        GameObject drop = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/miracleDrop", typeof(GameObject));
                        if (drop != null)
                        {
                            character.createEffect(drop, character.mTransform.position, Quaternion.identity);
                            break;
                        }
                        Debug.LogError("Cannot find mMiracleDrop effect");
                        break;
                    }
                    case "synchroMole":
                    {
                        // A Mole target only gets the ring effect. Other types get the green tint,
                        // the stat bonus and the synchro effect instead.
                        if (character.Type == "Mole")
                        {
                            GameObject ring = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/synchroMole_ring", typeof(GameObject));
                            if (ring != null)
                            {
                                GameObject ringFx = (GameObject)Object.Instantiate(ring, character.mTransform.position, Quaternion.identity);
                                ringFx.transform.parent = character.mTransform;
                                ringFx.name = "synchroMoleRingFx";
                                break;
                            }
                            Debug.LogError("Cannot find synchroMoleRing effect");
                            break;
                        }
                        character.mColor = new Color(0.4f, 0.9f, 0.4f, 1f);
                        character.setColor(character.mColor);
                        // Attack and defense each gain floor(0.5 × level × value). Level 3 with
                        // value 10 gives 15, and level 1 with value 5 gives 2.
                        character.deltaAtk(Mathf.FloorToInt(0.5f * statusLv * statusValue));
                        character.deltaDef(Mathf.FloorToInt(0.5f * statusLv * statusValue));
                        GameObject sync = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/synchroMole", typeof(GameObject));
                        if (sync != null)
                        {
                            GameObject syncFx = (GameObject)Object.Instantiate(sync, character.collider.bounds.center + 0.5f * character.mChar.height * Vector3.up, Quaternion.identity);
                            syncFx.transform.parent = character.mTransform;
                            syncFx.name = "synchroMoleFx";
                            break;
                        }
                        Debug.LogError("Cannot find synchroMole effect");
                        break;
                    }
                    case "instantCast":
                        // instantCast only stores and applies a tint.
                        character.mColor = new Color(0.78f, 0.43f, 0.34f, 1f);
                        character.setColor(character.mColor);
                        break;
                    case "ja":
                        // ja adds 10 talent per level.
                        character.deltaTal(10 * statusLv);
                        break;
                    case "runicFlame":
                    {
                        // runicFlame and runicSand remove each other before each places its ring.
                        character.removeStatus("runicSand");
                        GameObject ring = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/runicFlame_ring", typeof(GameObject));
                        if (ring != null)
                        {
                            GameObject ringFx = (GameObject)Object.Instantiate(ring, character.mTransform.position, Quaternion.identity);
                            if (ringFx == null)
                            {
                                break;
                            }
                            ringFx.name = "runicFlameFx";
                            ringFx.transform.parent = character.mTransform;
                            break;
                        }
                        Debug.LogError("Cannot find runicFlame_ring effect");
                        break;
                    }
                    case "ignite":
                    {
                        // ignite adds 0.1 hit per level, so level 2 adds 0.2.
                        character.hitMod = character.hitMod + 0.1f * statusLv;
                        GameObject ignite = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/ignite", typeof(GameObject));
                        if (ignite != null)
                        {
                            character.createEffect(ignite, character.collider.bounds.center, Quaternion.identity);
                            break;
                        }
                        Debug.LogError("Cannot find ignite effect");
                        break;
                    }
                    case "groundLock":
                    {
                        GameObject lockingEffect = null;
                        // These game codes use a different lock prefab. The placement below is the
                        // same either way.
                        if (Game.mGameCode == 306 || Game.mGameCode == 401 || Game.mGameCode == 933)
                        {
                            lockingEffect = (GameObject)Resources.Load("GameAssets/Characters/Bugs/RockBug/Effects/giantLock", typeof(GameObject));
                        }
                        else
                        {
                            lockingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/groundLock", typeof(GameObject));
                        }
                        // The lock ring radius is twice the radius, kept between 0.5 and 2, plus
                        // 0.1. A radius of 0.4 gives 0.9.
                        float lockRadius = Mathf.Clamp(2f * character.mChar.radius, 0.5f, 2f) + 0.1f;
                        // The loop runs for i from 1 to 6, which gives six pieces named
                        // groundLockFx1 to groundLockFx6.
                        for (int i = 1; i < 7; i++)
                        {
                            // Old pieces with the same name are destroyed first, so reapplying
                            // never leaves two sets.
                            Transform oldLock = character.mTransform.Find("groundLockFx" + i);
                            if (oldLock != null)
                            {
                                // Object.Destroy is deferred to the end of the frame, so the old
                                // piece briefly stays in the hierarchy next to its replacement.
                                Object.Destroy(oldLock.gameObject);
                            }
                            // Six pieces are placed 60 degrees apart, each with a small random
                            // height jitter of up to 0.1.
                            Vector3 newPos = character.mTransform.position + Math.rotateH(lockRadius * Vector3.forward, i * 60) + Random.Range(-0.1f, 0.1f) * Vector3.up;
                            // LookRotation(Vector3.up) turns each piece to face straight up.
                            GameObject lockFx = (GameObject)Object.Instantiate(lockingEffect, newPos, Quaternion.LookRotation(Vector3.up));
                            lockFx.name = "groundLockFx" + i;
                            lockFx.transform.parent = character.mTransform;
                        }
                        // PositionEvent is raised after all six pieces are placed.
                        character.PositionEvent();
                        break;
                    }
                    case "buiten":
                        // buiten adds the raw value to defense.
                        character.deltaDef(statusValue);
                        break;
                    case "runicSand":
                    {
                        character.removeStatus("runicFlame");
                        GameObject ring = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/runicSand_ring", typeof(GameObject));
                        if (ring != null)
                        {
                            GameObject ringFx = (GameObject)Object.Instantiate(ring, character.mTransform.position, Quaternion.identity);
                            if (ringFx == null)
                            {
                                break;
                            }
                            ringFx.name = "runicSandFx";
                            ringFx.transform.parent = character.mTransform;
                            break;
                        }
                        Debug.LogError("Cannot find runicSand_ring effect");
                        break;
                    }
                    // lavu makes no change in this method, and only its entry is recorded.
                    case "lavu":
                        break;
                    case "fireKeep":
                    {
                        // fireKeep only spawns an effect at the character through createEffect and
                        // changes no stat.
                        GameObject keep = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/fireKeep", typeof(GameObject));
                        if (keep != null)
                        {
                            character.createEffect(keep, character.mTransform.position, Quaternion.identity);
                            break;
                        }
                        Debug.LogError("Cannot find fireKeep effect");
                        break;
                    }
                    case "phoenixSoul":
                    {
                        // phoenixSoul adds 10 attack per level. The soul cases that follow use the
                        // same placement, half a height above the controller's bounds center.
                        character.deltaAtk(10 * statusLv);
                        GameObject soul = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/phoenixSoul", typeof(GameObject));
                        if (soul != null)
                        {
                            character.createEffect(soul, character.mChar.bounds.center + 0.5f * character.mChar.height * Vector3.up, Quaternion.identity);
                            break;
                        }
                        Debug.LogError("Cannot find mPhoenixSoul effect");
                        break;
                    }
                    case "jaSoul":
                    {
                        // jaSoul adds 10 talent per level.
                        character.deltaTal(10 * statusLv);
                        GameObject soul = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/jaSoul", typeof(GameObject));
                        if (soul != null)
                        {
                            character.createEffect(soul, character.mChar.bounds.center + 0.5f * character.mChar.height * Vector3.up, Quaternion.identity);
                            break;
                        }
                        Debug.LogError("Cannot find mJaSoul effect");
                        break;
                    }
                    case "gadinaSoul":
                    {
                        // gadinaSoul adds 10 defense per level.
                        character.deltaDef(10 * statusLv);
                        GameObject soul = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/gadinaSoul", typeof(GameObject));
                        if (soul != null)
                        {
                            character.createEffect(soul, character.mChar.bounds.center + 0.5f * character.mChar.height * Vector3.up, Quaternion.identity);
                            break;
                        }
                        Debug.LogError("Cannot find mGadinaSoul effect");
                        break;
                    }
                    case "buitenSoul":
                    {
                        // buitenSoul adds 10 vitality per level.
                        character.deltaVit(10 * statusLv);
                        GameObject soul = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/buitenSoul", typeof(GameObject));
                        if (soul != null)
                        {
                            character.createEffect(soul, character.mChar.bounds.center + 0.5f * character.mChar.height * Vector3.up, Quaternion.identity);
                            break;
                        }
                        Debug.LogError("Cannot find mBuitenSoul effect");
                        break;
                    }
                    case "gaosSoul":
                    {
                        // gaosSoul adds 8 attack and 8 defense per level, so level 3 adds 24 of
                        // each.
                        character.deltaAtk(8 * statusLv);
                        character.deltaDef(8 * statusLv);
                        GameObject soul = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/gaosSoul", typeof(GameObject));
                        if (soul != null)
                        {
                            character.createEffect(soul, character.mChar.bounds.center + 0.5f * character.mChar.height * Vector3.up, Quaternion.identity);
                            break;
                        }
                        Debug.LogError("Cannot find mGaosSoul effect");
                        break;
                    }
                    case "fireAvatar":
                    {
                        character.isSpecialForm = true;
                        // The special forms set isSpecialForm and change the race to Elementals.
                        // Invisible is removed so the form is shown.
                        character.Race = eRace.Elementals;
                        // Agility and talent each gain a flat 100 that does not depend on level.
                        character.deltaAgi(100);
                        character.deltaTal(100);
                        character.removeStatus("invisible");
                        // displayOffset is raised by one unit.
                        character.displayOffset = character.displayOffset + Vector3.up;
                        // All renderers are hidden, then only the phoenixArmor renderers are shown
                        // again.
                        foreach (Renderer r in character.gameObject.GetComponentsInChildren(typeof(Renderer)))
                        {
                            r.enabled = false;
                        }
                        Transform phoenixArmor = Math.findChildObject(character.transform, "phoenixArmor");
                        if (phoenixArmor == null)
                        {
                            // If no phoenixArmor child is found, every renderer stays hidden.
                            break;
                        }
                        foreach (Renderer r in phoenixArmor.GetComponentsInChildren(typeof(Renderer)))
                        {
                            r.enabled = true;
                        }
                        break;
                    }
                    case "earthForm":
                        // earthForm sets the same form flags as fireAvatar. It adds a flat 100
                        // attack and 100 defense and leaves renderers untouched.
                        character.isSpecialForm = true;
                        character.Race = eRace.Elementals;
                        character.deltaAtk(100);
                        character.deltaDef(100);
                        character.removeStatus("invisible");
                        break;
                    case "multiCast":
                        // multiCast uses the same tint as massCast.
                        character.mColor = new Color(0.48f, 0.29f, 0.78f, 1f);
                        character.setColor(character.mColor);
                        break;
                    case "dispell":
                    {
                        List<string> removed = new List<string>();
                        foreach (object item in character.mStatusList)
                        {
                            statusClass status = (statusClass)item;
                            // dispell removes magical statuses of any kind at or below its level.
                            if (statusLv >= status.sLv && status.isMagical())
                            {
                                removed.Add(status.sType);
                            }
                        }
                        foreach (string name in removed)
                        {
                            character.removeStatus(name);
                        }
                        break;
                    }
                    case "manaBurn":
                    {
                        // mp is lowered locally before the percent is computed, so the percent
                        // already includes this burn.
                        character.mp = Mathf.Clamp(character.mp - statusValue, 0, character.mmp);
                        if (character.isMine)
                        {
                            // The burn percent is the share of max MP now missing. For example,
                            // mmp 200 and mp 50 give 75. An mmp of 0 or less counts as 100.
                            int burnPercent = character.mmp <= 0 ? 100 : Mathf.Clamp((character.mmp - character.mp) * 100 / character.mmp, 0, 100);
                            // defAdjust receives the burn percent, and its result is the damage
                            // amount passed to RPC_AddDamage with the caster's id.
                            character.RPC_AddDamage(232, character.defAdjust(burnPercent), 0, 0, Vector3.zero, casterId);
                        }
                        keepStatus = false;
                        break;
                    }
                    case "ice":
                        // ice lowers moveMod by 0.1 + 0.1 × level, so level 2 gives −0.3.
                        character.moveMod = character.moveMod - (0.1f + 0.1f * statusLv);
                        // The blue tint is stored in mColor and applied at once.
                        character.mColor = new Color(0.5f, 0.5f, 1f, 1f);
                        character.setColor(character.mColor);
                        break;
                    case "iceShield":
                    {
                        GameObject shieldFx = (GameObject)Object.Instantiate(Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/iceShield"), Vector3.zero, Quaternion.identity);
                        // The scale here is radius + 0.4, capped at 2 rather than the 1.5 that
                        // bubbleShield uses. A radius of 1.8 gives 2.
                        float shieldScale = Mathf.Clamp(character.mChar.radius + 0.4f, 0.5f, 2f);
                        shieldFx.name = "iceShieldFx";
                        shieldFx.transform.position = character.collider.bounds.center;
                        shieldFx.transform.parent = character.gameObject.transform;
                        shieldFx.transform.localScale = shieldScale * Vector3.one;
                        break;
                    }
                    case "snowMan":
                    {
                        character.removeStatus("blend");
                        character.removeStatus("invisible");
                        character.removeStatus("paralysis");
                        character.removeStatus("sleep");
                        character.removeStatus("mindControl");
                        // snowMan hides the body and hands the visual to the spawned snowman,
                        // which is started with the character through Init.
                        character.actionState = "snowMan";
                        character.moveSpeed = 0f;
                        character.PositionEvent();
                        foreach (Renderer r in character.gameObject.GetComponentsInChildren(typeof(Renderer)))
                        {
                            r.enabled = false;
                        }
                        GameObject snowman = (GameObject)Object.Instantiate(Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/snowMan"), character.mTransform.position, Quaternion.identity);
                        Penguin_snowMan script = (Penguin_snowMan)snowman.GetComponent(typeof(Penguin_snowMan));
                        // Penguin_snowMan is used without a null check, so the snowMan prefab must
                        // carry it.
                        script.Init(character.gameObject);
                        break;
                    }
                    case "frost":
                    {
                        GameObject frost = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/frost", typeof(GameObject));
                        if (frost != null)
                        {
                            GameObject frostEffect = (GameObject)Object.Instantiate(frost, character.mTransform.position, Quaternion.Euler(270f, 90f, 0f));
                            if (frostEffect != null)
                            {
                                frostEffect.name = "frostFx";
                                frostEffect.transform.parent = character.gameObject.transform;
                                // The frost scale is radius + 0.2, kept between 0.5 and 2, so a
                                // radius of 0.4 gives 0.6.
                                frostEffect.transform.localScale = Vector3.one * Mathf.Clamp(character.mChar.radius + 0.2f, 0.5f, 2f);
                            }
                        }
                        else
                        {
                            Debug.LogError("Cannot find frost effect");
                        }
                        // PositionEvent is raised whether or not the frost effect loaded.
                        character.PositionEvent();
                        break;
                    }
                    case "focusIntellect":
                    {
                        GameObject focus = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/focusIntellect", typeof(GameObject));
                        if (focus != null)
                        {
                            // The effect is placed at the character and then parented with unit
                            // scale.
                            GameObject focusFx = (GameObject)Object.Instantiate(focus, character.mTransform.position, Quaternion.identity);
                            if (focusFx == null)
                            {
                                break;
                            }
                            focusFx.name = "focusIntellectFx";
                            focusFx.transform.parent = character.gameObject.transform;
                            focusFx.transform.localScale = Vector3.one;
                            break;
                        }
                        Debug.LogError("Cannot find focusIntellect effect");
                        break;
                    }
                    case "snowBall":
                    {
                        // snowBall replaces snowMan and then sets its own state and stops
                        // movement.
                        character.removeStatus("snowMan");
                        character.actionState = "snowBall";
                        character.moveSpeed = 0f;
                        character.PositionEvent();
                        foreach (Renderer r in character.gameObject.GetComponentsInChildren(typeof(Renderer)))
                        {
                            r.enabled = false;
                        }
                        GameObject snowball = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/snowBall", typeof(GameObject));
                        if (snowball == null)
                        {
                            break;
                        }
                        GameObject snowballObj = (GameObject)Object.Instantiate(snowball, character.mTransform.position, Quaternion.identity);
                        if (snowballObj == null)
                        {
                            break;
                        }
                        snowballObj.name = "snowBallFx";
                        snowballObj.transform.parent = character.gameObject.transform;
                        // The snowball scale follows the character height plus 0.2.
                        snowballObj.transform.localScale = (character.mChar.height + 0.2f) * Vector3.one;
                        break;
                    }
                    case "cosmicRift":
                    {
                        // cosmicRift sets isSpecialForm. cosmicFriday does not.
                        character.isSpecialForm = true;
                        character.removeStatus("blend");
                        character.removeStatus("invisible");
                        character.removeStatus("cosmicFriday");
                        // cosmicRift and cosmicFriday remove each other and share the same
                        // material swap.
                        ApplyCosmicMaterial();
                        GameObject rift = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/cosmicRift", typeof(GameObject));
                        if (rift != null)
                        {
                            character.createEffect(rift, character.mTransform.position, Quaternion.identity);
                            break;
                        }
                        Debug.LogError("Missing cosmicRift effect");
                        break;
                    }
                    case "cosmicFriday":
                        character.removeStatus("blend");
                        character.removeStatus("invisible");
                        character.removeStatus("cosmicRift");
                        // cosmicFriday shares the material swap but spawns no effect.
                        ApplyCosmicMaterial();
                        break;
                    case "bless":
                    {
                        if (!character.isPlayer)
                        {
                            // Non-player characters get vit reset to 10 percent of max HP, rounded
                            // up, before the stat bonuses are applied. curse does the same.
                            character.vit = Mathf.CeilToInt(0.1f * character.mhp);
                        }
                        // bless adds 4 × level + 4 to all eight stats, so level 2 adds 12. curse
                        // removes 3 × level + 3 from each.
                        character.deltaAtk(4 * statusLv + 4);
                        character.deltaDef(4 * statusLv + 4);
                        character.deltaAgi(4 * statusLv + 4);
                        character.deltaVit(4 * statusLv + 4);
                        character.deltaMag(4 * statusLv + 4);
                        character.deltaCha(4 * statusLv + 4);
                        character.deltaTal(4 * statusLv + 4);
                        character.deltaLck(4 * statusLv + 4);
                        // The message appears only on the blessed character's own client.
                        if (IsLocalPlayer())
                        {
                            Camera.main.SendMessage("newGameMessage", "You have been bless");
                        }
                        GameObject blessEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/bless", typeof(GameObject));
                        if (blessEffect != null)
                        {
                            character.createEffect(blessEffect, character.mTransform.position, Quaternion.identity);
                            break;
                        }
                        Debug.LogError("Missing bless effect");
                        break;
                    }
                    case "sleep":
                    {
                        character.removeStatus("paralysis");
                        character.removeStatus("snowMan");
                        character.actionState = "sleep";
                        character.moveSpeed = 0f;
                        character.PositionEvent();
                        character.doEmoticon("emo_zzz");
                        if (character.animation == null)
                        {
                            break;
                        }
                        // The "sleep" clip is looped if the character has one. Otherwise the
                        // "root" clip is looped instead.
                        character.gameObject.SendMessage("AddAnimation", "sleep", SendMessageOptions.DontRequireReceiver);
                        bool hasSleep = false;
                        // Enumerating an Animation yields its AnimationState entries, and the loop
                        // goes on after a match.
                        foreach (AnimationState state in character.animation)
                        {
                            if (state.name == "sleep")
                            {
                                character.animation.Play("sleep");
                                // Animation.wrapMode sets the default wrap mode, so clips played
                                // later loop as well.
                                character.animation.wrapMode = WrapMode.Loop;
                                hasSleep = true;
                            }
                        }
                        if (hasSleep)
                        {
                            break;
                        }
                        foreach (AnimationState state in character.animation)
                        {
                            if (state.name == "root")
                            {
                                character.animation.Play("root");
                                character.animation.wrapMode = WrapMode.Loop;
                            }
                        }
                        break;
                    }
                    case "clear":
                    {
                        List<string> removed = new List<string>();
                        foreach (object item in character.mStatusList)
                        {
                            statusClass status = (statusClass)item;
                            // clear removes physical debuffs at or below its level.
                            if (statusLv >= status.sLv && status.isPhysical() && status.isDebuff())
                            {
                                removed.Add(status.sType);
                            }
                        }
                        foreach (string name in removed)
                        {
                            character.removeStatus(name);
                        }
                        break;
                    }
                    case "cleanse":
                    {
                        List<string> removed = new List<string>();
                        foreach (object item in character.mStatusList)
                        {
                            statusClass status = (statusClass)item;
                            // cleanse reaches both physical and magical debuffs. clear only
                            // reaches physical ones.
                            if (statusLv >= status.sLv && (status.isPhysical() || status.isMagical()) && status.isDebuff())
                            {
                                removed.Add(status.sType);
                            }
                        }
                        foreach (string name in removed)
                        {
                            character.removeStatus(name);
                        }
                        break;
                    }
                    case "revive":
                        // revive only works on a dead player with hp at or below zero and a
                        // positive statusValue.
                        if (!character.isPlayer || character.actionState != "dead" || character.hp > 0 || statusValue <= 0)
                        {
                            break;
                        }
                        // ReviveEvent gets statusValue as its second argument, along with the
                        // caster's id.
                        character.ReviveEvent(1, statusValue, 0, 0, 0, 0, casterId);
                        break;
                    case "lightBind":
                    {
                        GameObject bindFx = (GameObject)Object.Instantiate(Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/lightBind"), character.mTransform.position, Quaternion.identity);
                        bindFx.name = "lightBindFx";
                        bindFx.transform.parent = character.mTransform;
                        // The bind effect scale is twice the radius, kept between 1 and 2. A
                        // radius of 0.3 gives 1.
                        bindFx.transform.localScale = Vector3.one * Mathf.Clamp(2f * character.mChar.radius, 1f, 2f);
                        character.PositionEvent();
                        break;
                    }
                    case "feather":
                    {
                        // feather lowers weight and weightMod by 5 per level and adds 0.25 run
                        // speed per level. wing adds an extra 0.25 on top of that.
                        character.weight = character.weight - 5 * statusLv;
                        character.weightMod = character.weightMod - 5 * statusLv;
                        // deltaRunSpeed receives 0.25 per level, so level 2 adds 0.5.
                        character.deltaRunSpeed(0.25f * statusLv);
                        GameObject feather = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/feather", typeof(GameObject));
                        if (feather == null)
                        {
                            break;
                        }
                        GameObject featherFx = (GameObject)Object.Instantiate(feather, Vector3.zero, character.mTransform.rotation);
                        featherFx.name = "featherFx";
                        featherFx.transform.parent = character.mTransform;
                        // The feather and wing effects sit at 85 percent of the height, pushed
                        // back by the radius.
                        featherFx.transform.localPosition = new Vector3(0f, 0.85f * character.mChar.height, -character.mChar.radius);
                        break;
                    }
                    case "sealOfAttack":
                        // sealOfAttack adds a flat 0.1 to damageMod.
                        character.damageMod = character.damageMod + 0.1f;
                        break;
                    case "sealOfDefense":
                        // sealOfDefense lowers hitMod by a flat 0.1.
                        character.hitMod = character.hitMod - 0.1f;
                        break;
                    case "sealOfEarth":
                        // sealOfEarth adds 0.05 damage and removes 0.15 hit.
                        character.damageMod = character.damageMod + 0.05f;
                        character.hitMod = character.hitMod - 0.15f;
                        break;
                    case "sealOfHeaven":
                        // sealOfHeaven adds 0.15 damage and removes 0.05 hit.
                        character.damageMod = character.damageMod + 0.15f;
                        character.hitMod = character.hitMod - 0.05f;
                        break;
                    case "repel":
                    {
                        character.removeStatus("reverse");
                        // The result of createEffect is used without a null check, so the repel
                        // prefab must load.
                        GameObject repelFx = character.createEffect((GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/repel"), character.collider.bounds.center, Quaternion.identity);
                        repelFx.name = "repelFx";
                        repelFx.transform.parent = character.mTransform;
                        // The repel and reverse effects are scaled by height + 0.2, kept between 1
                        // and 3. The two statuses remove each other.
                        repelFx.transform.localScale = Vector3.one * Mathf.Clamp(character.mChar.height + 0.2f, 1f, 3f);
                        break;
                    }
                    case "reverse":
                    {
                        character.removeStatus("repel");
                        GameObject reverseFx = character.createEffect((GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/reverse"), character.collider.bounds.center, Quaternion.identity);
                        reverseFx.name = "reverseFx";
                        reverseFx.transform.parent = character.mTransform;
                        reverseFx.transform.localScale = Vector3.one * Mathf.Clamp(character.mChar.height + 0.2f, 1f, 3f);
                        break;
                    }
                    case "float":
                        // float removes these grounding statuses whatever their level.
                        // berserkerRush compares levels before it removes.
                        character.removeStatus("heavy");
                        character.removeStatus("groundLock");
                        character.removeStatus("needlePrison");
                        character.removeStatus("sticky");
                        character.removeStatus("frost");
                        character.removeStatus("lightBind");
                        break;
                    case "wing":
                    {
                        // wing replaces both feather and float before applying its own weight and
                        // speed change.
                        character.removeStatus("feather");
                        character.removeStatus("float");
                        character.weight = character.weight - 5 * statusLv;
                        character.weightMod = character.weightMod - 5 * statusLv;
                        // Run speed gains 0.25 × level + 0.25, so level 2 adds 0.75.
                        character.deltaRunSpeed(0.25f * statusLv + 0.25f);
                        GameObject wing = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/wing", typeof(GameObject));
                        if (wing == null)
                        {
                            break;
                        }
                        GameObject wingFx = (GameObject)Object.Instantiate(wing, Vector3.zero, character.mTransform.rotation);
                        wingFx.name = "wingFx";
                        wingFx.transform.parent = character.mTransform;
                        wingFx.transform.localPosition = new Vector3(0f, 0.85f * character.mChar.height, -character.mChar.radius);
                        break;
                    }
                    case "worldEncarta":
                    {
                        // worldEncarta adds a fifth of statusValue as defense, rounded down. A
                        // value of 52 gives 10.
                        character.deltaDef(Mathf.FloorToInt(0.2f * statusValue));
                        GameObject encarta = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/worldEncarta", typeof(GameObject));
                        if (encarta != null)
                        {
                            GameObject encartaFx = (GameObject)Object.Instantiate(encarta, character.collider.bounds.center, character.mTransform.rotation);
                            if (encartaFx == null)
                            {
                                break;
                            }
                            encartaFx.name = "worldEncartaFx";
                            encartaFx.transform.parent = character.mTransform;
                            // The caster is looked up by casterId so that its first weapon can be
                            // copied onto the effect.
                            GameObject owner = (GameObject)PhotonClient.ActorNrList[casterId];
                            if (owner != null)
                            {
                                CharacterControl ownerChar = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
                                if (ownerChar == null)
                                {
                                    break;
                                }
                                // Up to eight copies of the caster's first weapon are hung on the
                                // node transforms that exist.
                                for (int node = 1; node <= 8; node++)
                                {
                                    // Find takes a path relative to the effect, so only nodes
                                    // under worldEncarta_ctrl match.
                                    Transform nodeTransform = encartaFx.transform.Find("worldEncarta_ctrl/node" + node);
                                    if (nodeTransform != null && ownerChar.mWep1 != null)
                                    {
                                        GameObject wep = (GameObject)Object.Instantiate(ownerChar.mWep1, Vector3.zero, Quaternion.identity);
                                        if (wep != null)
                                        {
                                            wep.transform.parent = nodeTransform;
                                            wep.transform.localPosition = Vector3.zero;
                                            wep.transform.localRotation = Quaternion.Euler(0f, 0f, 90f);
                                            wep.transform.localScale = 1.5f * Vector3.one;
                                        }
                                    }
                                }
                                break;
                            }
                            Debug.LogError("Cannot find worldEncarta owner");
                            break;
                        }
                        Debug.LogError("Cannot find worldEncarta prefab");
                        break;
                    }
                    case "massCast":
                        // massCast uses the same tint as multiCast.
                        character.mColor = new Color(0.48f, 0.29f, 0.78f, 1f);
                        character.setColor(character.mColor);
                        break;
                    case "phantomBane":
                    {
                        // phantomBane adds 4 hate per level toward the caster, and a missing
                        // effect is only logged.
                        character.addHate(casterId, 4 * statusLv);
                        GameObject bane = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/phantomBane", typeof(GameObject));
                        if (bane != null)
                        {
                            character.createEffect(bane, character.collider.bounds.center, Quaternion.identity);
                        }
                        else
                        {
                            Debug.Log("Cannot find phantomBane Effect");
                        }
                        if (!IsLocalPlayer())
                        {
                            break;
                        }
                        Camera.main.SendMessage("newGameMessage", "You are inflicted with phantomBane");
                        break;
                    }
                    case "corruption":
                    {
                        // corruption adds 5 hate per level toward the caster.
                        character.addHate(casterId, 5 * statusLv);
                        GameObject corruption = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/corruption", typeof(GameObject));
                        if (corruption != null)
                        {
                            character.createEffect(corruption, character.collider.bounds.center, Quaternion.identity);
                        }
                        else
                        {
                            Debug.Log("Cannot find corruption Effect");
                        }
                        if (!IsLocalPlayer())
                        {
                            break;
                        }
                        Camera.main.SendMessage("newGameMessage", "You are inflicted with corruption");
                        break;
                    }
                    case "dissolute":
                    {
                        List<string> removed = new List<string>();
                        foreach (object item in character.mStatusList)
                        {
                            statusClass status = (statusClass)item;
                            // dissolute reaches buffs up to two levels above its own level. System
                            // statuses are kept.
                            if (statusLv + 2 >= status.sLv && status.isBuff() && !status.isSystem())
                            {
                                removed.Add(status.sType);
                            }
                        }
                        foreach (string name in removed)
                        {
                            character.removeStatus(name);
                        }
                        break;
                    }
                    case "curse":
                    {
                        if (!character.isPlayer)
                        {
                            character.vit = Mathf.CeilToInt(0.1f * character.mhp);
                        }
                        // Each stat loses 3 × level + 3, so level 2 removes 9 from all eight.
                        character.deltaAtk(-3 * statusLv - 3);
                        character.deltaDef(-3 * statusLv - 3);
                        character.deltaAgi(-3 * statusLv - 3);
                        character.deltaVit(-3 * statusLv - 3);
                        character.deltaMag(-3 * statusLv - 3);
                        character.deltaCha(-3 * statusLv - 3);
                        character.deltaTal(-3 * statusLv - 3);
                        character.deltaLck(-3 * statusLv - 3);
                        // curse also adds 10 hate per level toward the caster.
                        character.addHate(casterId, 10 * statusLv);
                        GameObject curse = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/curse", typeof(GameObject));
                        if (curse != null)
                        {
                            character.createEffect(curse, character.collider.bounds.center, Quaternion.identity);
                        }
                        else
                        {
                            Debug.LogError("Cannot find curse effect");
                        }
                        if (!IsLocalPlayer())
                        {
                            break;
                        }
                        Camera.main.SendMessage("newGameMessage", "You have been cursed");
                        break;
                    }
                    case "nightmare":
                    {
                        character.removeStatus("paralysis");
                        character.removeStatus("sleep");
                        character.removeStatus("snowMan");
                        character.removeStatus("mindControl");
                        GameObject nightmare = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/nightmare", typeof(GameObject));
                        if (nightmare != null)
                        {
                            GameObject nightmareFx = character.createEffect(nightmare, character.collider.bounds.center, Quaternion.identity);
                            if (nightmareFx != null)
                            {
                                nightmareFx.name = "nightmareFx";
                                nightmareFx.transform.parent = character.mTransform;
                                // The nightmare scale is height + 2, kept between 2 and 6.
                                nightmareFx.transform.localScale = Vector3.one * Mathf.Clamp(character.mChar.height + 2f, 2f, 6f);
                            }
                        }
                        // The control states are removed above before nightmare is set, so
                        // nightmare is what remains.
                        character.actionState = "nightmare";
                        character.moveSpeed = 0f;
                        character.PositionEvent();
                        character.doEmoticon("emo_panic");
                        if (character.animation == null)
                        {
                            break;
                        }
                        foreach (AnimationState state in character.animation)
                        {
                            if (state.name == "root")
                            {
                                character.animation.Play("root");
                                character.animation.wrapMode = WrapMode.Loop;
                            }
                        }
                        break;
                    }
                    case "amplifyDamage":
                        // amplifyDamage adds 0.05 hit per level.
                        character.hitMod = character.hitMod + 0.05f * statusLv;
                        break;
                    case "doom":
                    {
                        GameObject doom = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/doom");
                        if (doom != null)
                        {
                            character.createEffect(doom, character.collider.bounds.center, Quaternion.identity);
                        }
                        else
                        {
                            Debug.Log("Cannot find Doom Effect");
                        }
                        // doom adds a flat 300 hate toward the caster.
                        character.addHate(casterId, 300);
                        if (!IsLocalPlayer())
                        {
                            break;
                        }
                        Camera.main.SendMessage("newGameMessage", "You are inflicted with doom");
                        break;
                    }
                    case "guardianOfTheNight":
                    {
                        GameObject guardianPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/guardian_ring", typeof(GameObject));
                        if (guardianPrefab == null)
                        {
                            break;
                        }
                        // The result of createEffect is used without a null check once the prefab
                        // has loaded.
                        GameObject guardian = character.createEffect(guardianPrefab, character.mTransform.position, Quaternion.identity);
                        guardian.name = "guardianOfTheNightFx";
                        guardian.transform.parent = character.mTransform;
                        break;
                    }
                    case "blind":
                    {
                        // blind adds 5 hate per level toward the caster.
                        character.addHate(casterId, 5 * statusLv);
                        GameObject blindFx = (GameObject)Object.Instantiate(Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/blind"));
                        if (blindFx != null)
                        {
                            blindFx.name = "blindFx";
                            blindFx.transform.parent = character.mTransform;
                            // The effect is placed at the character's height in local space.
                            blindFx.transform.localPosition = Vector3.up * character.mChar.height;
                            break;
                        }
                        Debug.Log("Cannot find Blind Effect");
                        break;
                    }
                    case "confuse":
                    {
                        character.addHate(casterId, 5 * statusLv);
                        GameObject confuseFx = (GameObject)Object.Instantiate(Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/confuse"));
                        if (confuseFx != null)
                        {
                            confuseFx.name = "confuseFx";
                            confuseFx.transform.parent = character.mTransform;
                            // The confuse effect sits 0.2 below the top of the character.
                            confuseFx.transform.localPosition = Vector3.up * (character.mChar.height - 0.2f);
                            break;
                        }
                        Debug.Log("Cannot find confuse Effect");
                        break;
                    }
                    case "charm":
                    {
                        GameObject charmFx = character.createEffect((GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/charm"), character.collider.bounds.center, Quaternion.identity);
                        charmFx.name = "charmFx";
                        charmFx.transform.parent = character.mTransform;
                        charmFx.transform.localScale = Vector3.one * Mathf.Clamp(character.mChar.radius + 0.4f, 0.5f, 2f);
                        // charm puts the character on the layer number carried in statusValue.
                        character.gameObject.layer = statusValue;
                        character.mColor = new Color(0.78f, 0.39f, 0.78f, 1f);
                        character.setColor(character.mColor);
                        // charm also adds a flat 100 hate toward the caster.
                        character.addHate(casterId, 100);
                        if (!IsLocalPlayer())
                        {
                            break;
                        }
                        Camera.main.SendMessage("newGameMessage", "You have been charmed");
                        break;
                    }
                    case "mindControl":
                    {
                        character.removeStatus("paralysis");
                        character.removeStatus("sleep");
                        character.removeStatus("charm");
                        GameObject controlFx = (GameObject)Object.Instantiate(Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/mindControl"), character.collider.bounds.center, Quaternion.identity);
                        controlFx.name = "mindControlFx";
                        controlFx.transform.parent = character.mTransform;
                        controlFx.transform.localScale = Vector3.one * Mathf.Clamp(character.mChar.radius + 0.4f, 0.5f, 2f);
                        // mindControl resets actionState to standby after removing paralysis,
                        // sleep and charm.
                        character.actionState = "standby";
                        character.mColor = new Color(0.3f, 0.85f, 1f, 1f);
                        character.setColor(character.mColor);
                        // The controller is looked up by casterId. If it is missing, the character
                        // keeps its layer and ownership.
                        GameObject controller = (GameObject)PhotonClient.ActorNrList[casterId];
                        if (controller != null)
                        {
                            CharacterControl controllerChar = (CharacterControl)controller.GetComponent(typeof(CharacterControl));
                            if (controllerChar != null)
                            {
                                // mindControl moves the character to the controller's original
                                // layer and copies isMine, so the controller's client drives it.
                                // isControlled is true only for player controllers.
                                character.gameObject.layer = controllerChar.mOriginalLayer;
                                if (controllerChar.isPlayer)
                                {
                                    character.isControlled = true;
                                }
                                else
                                {
                                    character.isControlled = false;
                                }
                                // Copying isMine means the client that owns the controller now
                                // also owns this character's updates.
                                character.isMine = controllerChar.isMine;
                            }
                        }
                        character.addHate(casterId, 100);
                        if (!IsLocalPlayer())
                        {
                            break;
                        }
                        Camera.main.SendMessage("newGameMessage", "Your mind has been stolen!");
                        break;
                    }
                    case "mimic":
                    {
                        character.mColor = new Color(0.3f, 0.85f, 1f, 1f);
                        character.setColor(character.mColor);
                        GameObject mimicker = (GameObject)PhotonClient.ActorNrList[casterId];
                        // mimic only moves control and the camera on the client that owns the
                        // caster. The tint is applied everywhere.
                        if (mimicker == null || Game.mPlayer == null || mimicker != Game.mPlayer)
                        {
                            break;
                        }
                        // Unlike transform, mimic does not store the caster in mTransformer.
                        Game.mPlayer = character.gameObject;
                        PlayerCameraControl cam = (PlayerCameraControl)Camera.main.GetComponent(typeof(PlayerCameraControl));
                        if (cam == null)
                        {
                            break;
                        }
                        cam.target = character.gameObject;
                        break;
                    }
                    case "allMimic":
                        // allMimic only applies the mimic tint, with no control change.
                        character.mColor = new Color(0.3f, 0.85f, 1f, 1f);
                        character.setColor(character.mColor);
                        break;
                    case "shame":
                    {
                        // shame lowers charisma by 10 per level.
                        character.deltaCha(-10 * statusLv);
                        character.doEmoticon("emo_blush");
                        GameObject shame = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/shame", typeof(GameObject));
                        if (shame != null)
                        {
                            character.createEffect(shame, character.mTransform.position, Quaternion.identity);
                        }
                        else
                        {
                            Debug.Log("Cannot find shame Effect");
                        }
                        if (!IsLocalPlayer())
                        {
                            break;
                        }
                        Camera.main.SendMessage("newGameMessage", "You have been shamed");
                        break;
                    }
                    case "darkStalker":
                    {
                        // The effect is spawned with the character's rotation before it is moved
                        // onto a bone.
                        GameObject stalker = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/darkStalker", typeof(GameObject));
                        if (stalker != null)
                        {
                            GameObject stalkerFx = (GameObject)Object.Instantiate(stalker, character.mTransform.position, character.mTransform.rotation);
                            stalkerFx.name = "darkStalkerFx";
                            // The offsets and rotations for each type place the effect on that
                            // model's named bone. Unlisted types keep the effect where it was
                            // spawned, without a parent.
                            switch (character.Type)
                            {
                                case "Wolf":
                                    PlaceOnBone(stalkerFx, "Head", new Vector3(-0.1f, 0.12f, 0f), Quaternion.Euler(-81f, 169f, -79f));
                                    break;
                                case "Bison":
                                    PlaceOnBone(stalkerFx, "Leg_L", new Vector3(-0.35f, -0.04f, 0.02f), Quaternion.Euler(-63f, -127f, 50f));
                                    break;
                                case "Panda":
                                    PlaceOnBone(stalkerFx, "Root", new Vector3(0.05f, 0f, 0f), Quaternion.Euler(0f, 90f, 0f));
                                    break;
                                case "Whale":
                                    PlaceOnBone(stalkerFx, "root", new Vector3(-0.87f, 0f, 0f), Quaternion.Euler(0f, 270f, 0f));
                                    break;
                                case "Cat":
                                    PlaceOnBone(stalkerFx, "Tail3", new Vector3(0f, 0f, 0f), Quaternion.Euler(40f, 214f, 207f));
                                    break;
                                case "Chameleon":
                                    PlaceOnBone(stalkerFx, "Spine3", new Vector3(0.1f, 0.1f, 0f), Quaternion.Euler(-84f, 204f, -116f));
                                    break;
                                case "Mole":
                                    PlaceOnBone(stalkerFx, "Head", new Vector3(-0.2f, -0.1f, 0f), Quaternion.Euler(90f, 270f, 0f));
                                    break;
                                case "Rabbit":
                                    PlaceOnBone(stalkerFx, "Ear1_R", new Vector3(-0.25f, 0.05f, -0.02f), Quaternion.Euler(42f, 45f, 104f));
                                    break;
                                case "Monkey":
                                    PlaceOnBone(stalkerFx, "Leg_R", new Vector3(-0.05f, 0.05f, 0f), Quaternion.Euler(72f, -68f, -157f));
                                    break;
                                case "Sheep":
                                    PlaceOnBone(stalkerFx, "Arm_R", new Vector3(-0.15f, -0.02f, -0.02f), Quaternion.Euler(10f, 9f, -93f));
                                    break;
                                case "Penguin":
                                    PlaceOnBone(stalkerFx, "Hip_L", new Vector3(-0.15f, -0.03f, -0.07f), Quaternion.Euler(-14f, 200f, 37f));
                                    break;
                                case "Bat":
                                    PlaceOnBone(stalkerFx, "Wing3_L", new Vector3(-0.1f, -0.03f, -0.02f), Quaternion.Euler(-9f, 170f, -16f));
                                    break;
                            }
                            break;
                        }
                        Debug.LogError("Cannot find darkStalker Effect");
                        break;
                    }
                    case "chiroptophobia":
                    {
                        // The prefab is instantiated before the null check, so a missing asset
                        // fails in Instantiate before that check is reached.
                        GameObject fright = (GameObject)Object.Instantiate(Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/chiroptophobia"));
                        if (fright != null)
                        {
                            fright.name = "chiroptophobiaFx";
                            fright.transform.parent = character.mTransform;
                            fright.transform.localPosition = Vector3.up * (character.mChar.height + 1f);
                            break;
                        }
                        Debug.Log("Cannot find confuse Effect");
                        break;
                    }
                    case "blackServant":
                    {
                        // blackServant only acts on a player with hp at or below zero. It brings
                        // them back with half of max HP and half of max ko.
                        if (!character.isPlayer || character.hp > 0)
                        {
                            break;
                        }
                        // Both values are floored. mhp 301 gives hp 150.
                        character.hp = Mathf.FloorToInt(0.5f * character.mhp);
                        character.ko = Mathf.FloorToInt(0.5f * character.mko);
                        character.actionState = "standby";
                        character.mColor = new Color(0.35f, 0.35f, 0.35f, 1f);
                        character.setColor(character.mColor);
                        GameObject servant = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/blackServant", typeof(GameObject));
                        if (servant != null)
                        {
                            GameObject servantFx = (GameObject)Object.Instantiate(servant, character.collider.bounds.center + Vector3.up * character.collider.bounds.extents.y, Quaternion.identity);
                            servantFx.name = "blackServantFx";
                            servantFx.transform.parent = character.mTransform;
                            servantFx.transform.localScale = Vector3.one * Mathf.Clamp(character.mChar.radius + 0.4f, 0.5f, 2f);
                        }
                        else
                        {
                            Debug.LogError("Cannot find blackServant effect");
                        }
                        GameObject master = (GameObject)PhotonClient.ActorNrList[casterId];
                        if (master != null)
                        {
                            CharacterControl masterChar = (CharacterControl)master.GetComponent(typeof(CharacterControl));
                            if (masterChar != null)
                            {
                                // The servant joins the master's original layer. Only its own
                                // client opens the servant GUI.
                                character.gameObject.layer = masterChar.mOriginalLayer;
                                character.isControlled = false;
                                // This message is sent on every client that runs this case and
                                // names the character.
                                Camera.main.SendMessage("newGameMessage", character.Name + " have turned into a zombie!");
                                if (character.gameObject != Game.mPlayer)
                                {
                                    break;
                                }
                                Camera.main.SendMessage("OnBlackServantGui", true);
                                break;
                            }
                            Debug.LogError("Cannot find blackServant's ownerChar");
                            break;
                        }
                        Debug.LogError("Cannot find blackServant's owner");
                        break;
                    }
                    // seaAegis makes no change in this method, and only its entry is recorded.
                    case "seaAegis":
                        break;
                    case "zephyrLore":
                    {
                        // zephyrLore adds 0.08 run speed per value point and strips every
                        // non-system debuff.
                        character.deltaRunSpeed(0.08f * statusValue);
                        List<string> removed = new List<string>();
                        foreach (object item in character.mStatusList)
                        {
                            statusClass status = (statusClass)item;
                            if (status.isDebuff() && !status.isSystem())
                            {
                                removed.Add(status.sType);
                            }
                        }
                        foreach (string name in removed)
                        {
                            character.removeStatus(name);
                        }
                        break;
                    }
                    case "elementalBound":
                    {
                        GameObject boundFx = (GameObject)Object.Instantiate((GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/elementalBound", typeof(GameObject)), character.mTransform.position, Quaternion.Euler(270f, 90f, 0f));
                        boundFx.name = "elementalBoundFx";
                        boundFx.transform.parent = character.mTransform;
                        // The scale is radius + 0.4, kept between 0.5 and 1, so a radius of 0.8
                        // gives 1.
                        boundFx.transform.localScale = Mathf.Clamp(character.mChar.radius + 0.4f, 0.5f, 1f) * Vector3.one;
                        character.PositionEvent();
                        break;
                    }
                    case "astralShift":
                        // astralShift adds the raw value to talent.
                        character.deltaTal(statusValue);
                        break;
                    case "bloodCarnage":
                    {
                        GameObject carnageFx = character.createEffect((GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bloodCarnage"), character.mTransform.position, Quaternion.identity);
                        float carnageScale = Mathf.Clamp(character.mChar.radius + 0.4f, 0.5f, 1.5f);
                        // Only the scale is set here. The effect is not parented in this case.
                        carnageFx.transform.localScale = carnageScale * Vector3.one;
                        break;
                    }
                    case "flameOfReggu":
                    {
                        character.createEffect((GameObject)Resources.Load("GameAssets/Characters/Tails/Walrus/Effects/flameOfReggu", typeof(GameObject)), character.mTransform.position, Quaternion.identity);
                        // The bonus stats are the level 50 stats of this character's type.
                        var levelStat = CharacterData.getTypeLevelStat(character.Type, 50);
                        // levelStat is read by index 0 to 7, in the order attack, defense,
                        // agility, vitality, magic, charisma, talent and luck.
                        character.deltaAtk(levelStat[0]);
                        character.deltaDef(levelStat[1]);
                        character.deltaAgi(levelStat[2]);
                        character.deltaVit(levelStat[3]);
                        character.deltaMag(levelStat[4]);
                        character.deltaCha(levelStat[5]);
                        character.deltaTal(levelStat[6]);
                        character.deltaLck(levelStat[7]);
                        break;
                    }
                    case "plague":
                    {
                        // The plague visual is skipped at the lowest quality level. The status is
                        // still recorded.
                        if (QualitySettings.GetQualityLevel() <= 0)
                        {
                            break;
                        }
                        GameObject plague = (GameObject)Resources.Load("GameAssets/Characters/Tails/Deadbeagle/Effects/plague", typeof(GameObject));
                        if (plague == null)
                        {
                            break;
                        }
                        GameObject plagueFx = (GameObject)Object.Instantiate(plague, character.collider.bounds.center + 0.5f * character.mChar.height * Vector3.up, Quaternion.identity);
                        if (plagueFx == null)
                        {
                            break;
                        }
                        plagueFx.name = "plagueFx";
                        plagueFx.transform.parent = character.mTransform;
                        break;
                    }
                    case "darkRitual":
                        // darkRitual grows the character by 0.1 on every axis and adds a flat 66
                        // to all eight stats.
                        character.transform.localScale = character.transform.localScale + 0.1f * Vector3.one;
                        character.mColor = new Color(0.7f, 0.5f, 0.7f, 1f);
                        character.setColor(character.mColor);
                        character.deltaAtk(66);
                        character.deltaDef(66);
                        character.deltaAgi(66);
                        character.deltaVit(66);
                        character.deltaMag(66);
                        character.deltaCha(66);
                        character.deltaTal(66);
                        character.deltaLck(66);
                        break;
                    case "nemesisLarva":
                    {
                        // A dead character is not turned into a larva, but the status is still
                        // recorded.
                        if (character.actionState == "dead")
                        {
                            break;
                        }
                        character.actionState = "nemesisLarva";
                        // The larva moves the character to layer 13, and the layer-2 guard does
                        // not cover that layer.
                        character.gameObject.layer = 13;
                        // All statuses are removed before this one is pushed, so nemesisLarva ends
                        // up as the only entry added here.
                        character.removeAllStatus();
                        character.moveSpeed = 0f;
                        character.animation.Stop();
                        character.PositionEvent();
                        foreach (Renderer r in character.gameObject.GetComponentsInChildren(typeof(Renderer)))
                        {
                            if (r.material.shader == Shader.Find("Diffuse"))
                            {
                                Material stone = new Material(Shader.Find("FX/Petrify"));
                                if (stone != null)
                                {
                                    stone.mainTexture = r.material.mainTexture;
                                    Texture bump = (Texture)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/petrify_texture", typeof(Texture));
                                    if (bump != null)
                                    {
                                        stone.SetTexture("_BumpMap", bump);
                                    }
                                    else
                                    {
                                        Debug.LogError("Cannot find Nemesis Texture");
                                    }
                                    r.material = stone;
                                }
                            }
                        }
                        GameObject nemesis = (GameObject)Resources.Load("GameAssets/Characters/Bugs/NemesisBug/Effects/nemesisLarva", typeof(GameObject));
                        if (nemesis != null)
                        {
                            GameObject nemesisBorn = (GameObject)Object.Instantiate(nemesis, character.transform.position, Quaternion.identity);
                            if (nemesisBorn == null)
                            {
                                break;
                            }
                            nemesisBorn.name = "nemesisLarvaFx";
                            nemesisBorn.transform.parent = character.mTransform;
                            // The larva scale follows the height, kept between 0.5 and 3.
                            nemesisBorn.transform.localScale = Vector3.one * Mathf.Clamp(character.mChar.height, 0.5f, 3f);
                            break;
                        }
                        Debug.LogError("Missing nemesisLarva effect");
                        break;
                    }
                    case "loveBind":
                    {
                        // The prefab is instantiated before the null check, so a missing asset
                        // fails in Instantiate before that check is reached.
                        GameObject loveBindFx = (GameObject)Object.Instantiate(Resources.Load("GameAssets/Characters/Elementals/Menalisa/Effects/loveBind"), Vector3.zero, Quaternion.identity);
                        if (loveBindFx == null)
                        {
                            break;
                        }
                        loveBindFx.name = "loveBindFx";
                        loveBindFx.transform.position = character.collider.bounds.center;
                        loveBindFx.transform.parent = character.gameObject.transform;
                        loveBindFx.transform.localScale = Mathf.Clamp(character.mChar.radius + 0.4f, 0.5f, 2f) * Vector3.one;
                        break;
                    }
                    case "coma":
                    {
                        if (character.hp > 0)
                        {
                            // coma sets a living character's hp to exactly 13.
                            character.hp = 13;
                        }
                        GameObject coma = (GameObject)Resources.Load("GameAssets/Characters/Gods/FakeShadowGod/Effects/coma", typeof(GameObject));
                        if (coma != null)
                        {
                            GameObject comaFx = (GameObject)Object.Instantiate(coma, character.collider.bounds.center, Quaternion.identity);
                            if (comaFx == null)
                            {
                                break;
                            }
                            comaFx.name = "comaFx";
                            comaFx.transform.parent = character.mTransform;
                            break;
                        }
                        Debug.Log("Missing Coma Effect");
                        break;
                    }
                    case "inferno":
                    {
                        character.removeStatus("doom");
                        character.removeStatus("ignite");
                        // inferno removes doom and ignite, then adds 0.1 hit per level.
                        character.hitMod = character.hitMod + 0.1f * statusLv;
                        GameObject inferno = (GameObject)Resources.Load("GameAssets/Characters/Gods/FireGod/Effects/inferno_hit", typeof(GameObject));
                        if (inferno != null)
                        {
                            GameObject infernoFx = character.createEffect(inferno, character.transform.position, character.transform.rotation);
                            if (infernoFx == null)
                            {
                                break;
                            }
                            infernoFx.name = "infernoFx";
                            infernoFx.transform.parent = character.mTransform;
                            break;
                        }
                        Debug.LogError("Cannot find inferno hit effect");
                        break;
                    }
                    case "spiritOfWind":
                    {
                        // spiritOfWind adds 1 run speed per level and 30 luck per level.
                        character.deltaRunSpeed((float)statusLv);
                        // Level 2 adds 2 run speed and 60 luck.
                        character.deltaLck(30 * statusLv);
                        GameObject wind = (GameObject)Resources.Load("GameAssets/Characters/Gods/WindGod/Effects/spiritOfWind", typeof(GameObject));
                        if (wind == null)
                        {
                            break;
                        }
                        GameObject windFx = character.createEffect(wind, character.transform.position, character.transform.rotation);
                        if (windFx == null)
                        {
                            break;
                        }
                        windFx.name = "spiritOfWindFx";
                        windFx.transform.parent = character.mTransform;
                        break;
                    }
                    case "wet":
                        // wet lowers moveMod by a fixed 0.3.
                        character.moveMod = character.moveMod - 0.3f;
                        // The light blue tint is stored in mColor and applied.
                        character.mColor = new Color(0.39f, 0.68f, 1f, 1f);
                        character.setColor(character.mColor);
                        break;
                }

                // Every case that breaks reaches this call. Only the invisible case returns
                // earlier, through its yield.
                return FinishStatus();
            }

            /// <summary>
            /// This differs from blend by leaving renderers that are already "Transparent/Diffuse"
            /// visible. Otherwise an earlier fade would be hidden.
            /// </summary>
            private void FadeAfterInvisible()
            {
                // The fade depends on the viewer, because the layer test compares the character
                // with this client's own player.
                Component[] renderers = character.gameObject.GetComponentsInChildren(typeof(Renderer));
                if (Game.mPlayer != null && character.gameObject.layer != Game.mPlayer.layer)
                {
                    bool hideFully = false;
                    if (character.Type == "Chameleon" && character.hasSkill(412))
                    {
                        hideFully = true;
                    }
                    foreach (Renderer r in renderers)
                    {
                        if (hideFully)
                        {
                            r.enabled = false;
                        }
                        else if (r.material.shader == Shader.Find("Diffuse"))
                        {
                            Material faded = new Material(Shader.Find("Transparent/Diffuse"));
                            TTOModelLoader.SetAlphaOther(faded);
                            TTOModelLoader.HidePet(character.gameObject);
                            if (faded != null)
                            {
                                faded.mainTexture = r.material.mainTexture;
                                r.material = faded;
                            }
                        }
                        else if (r.material.shader != Shader.Find("Transparent/Diffuse"))
                        {
                            r.enabled = false;
                        }
                    }
                    // Only the hostile view drops targeting on the character.
                    character.releaseTarget();
                }
                else
                {
                    foreach (Renderer r in renderers)
                    {
                        if (r.material.shader == Shader.Find("Diffuse"))
                        {
                            Material faded = new Material(Shader.Find("Transparent/Diffuse"));
                            TTOModelLoader.SetAlphaTeam(faded);
                            TTOModelLoader.HidePet(character.gameObject);
                            if (faded != null)
                            {
                                faded.mainTexture = r.material.mainTexture;
                                r.material = faded;
                            }
                        }
                        else if (r.material.shader != Shader.Find("Transparent/Diffuse"))
                        {
                            r.enabled = false;
                        }
                    }
                }
            }

            /// <summary>
            /// Non-Diffuse renderers are hidden. Diffuse ones take the cosmic shader with their
            /// original texture.
            /// </summary>
            private void ApplyCosmicMaterial()
            {
                // A renderer without a Diffuse shader is hidden outright and is not given the
                // cosmic shader.
                foreach (Renderer r in character.gameObject.GetComponentsInChildren(typeof(Renderer)))
                {
                    if (r.material.shader == Shader.Find("Diffuse"))
                    {
                        Material cosmic = new Material(Shader.Find("FX/CosmicRift"));
                        if (cosmic != null)
                        {
                            cosmic.mainTexture = r.material.mainTexture;
                            r.material = cosmic;
                        }
                    }
                    else
                    {
                        r.enabled = false;
                    }
                }
            }

            /// <summary>
            /// darkStalker calls this with a bone name, offset and rotation for each character
            /// type. It is the only caller.
            /// </summary>
            private void PlaceOnBone(GameObject effect, string bone, Vector3 localPosition, Quaternion localRotation)
            {
                // Only local position and rotation are set here. The scale is left as the bone
                // gives it.
                effect.transform.parent = Math.findChildObject(character.transform, bone);
                effect.transform.localPosition = localPosition;
                effect.transform.localRotation = localRotation;
            }

            /// <summary>
            /// artCancel, paralysis, swallow, bless and the messages of several hostile statuses
            /// use this check.
            /// </summary>
            private bool IsLocalPlayer()
            {
                // This is true only on the client whose controlled object is this character. It
                // gates on-screen messages and camera work.
                return Game.mPlayer != null && character.gameObject == Game.mPlayer;
            }

            /// <summary>
            /// This builds one array of all Enemy-tagged objects followed by all Player-tagged
            /// ones.
            /// </summary>
            private static GameObject[] FindAllCharacters()
            {
                // FindGameObjectsWithTag returns active objects only, so inactive characters are
                // left out of the result.
                GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
                GameObject[] players = GameObject.FindGameObjectsWithTag("Player");
                // The array length is the sum of the two counts. Enemies come first, then players.
                GameObject[] all = new GameObject[enemies.Length + players.Length];
                enemies.CopyTo(all, 0);
                players.CopyTo(all, enemies.Length);
                return all;
            }

            /// <summary>
            /// Records the applied status when keepStatus is set and then ends the generator. The
            /// entry stores the type, the level, an absolute expiry computed from statusTime, the
            /// value, an icon from StatusData and the caster's id. Whether or not anything was
            /// pushed, YieldDefault(1) moves the generator to state 1. The false it returns is
            /// passed straight back by MoveNext, so the caller sees the enumeration end.
            /// </summary>
            private bool FinishStatus()
            {
                if (keepStatus)
                {
                    statusClass status = new statusClass();
                    status.sType = statusType;
                    status.sLv = statusLv;
                    // sTime holds an absolute expiry time, now plus the duration, not the
                    // remaining time. venomShock and rustyDecay depend on this when they compute
                    // seconds left.
                    status.sTime = Time.time + statusTime;
                    status.sValue = statusValue;
                    // The icon comes from StatusData, looked up by the type string.
                    status.sIcon = StatusData.getIcon(statusType);
                    status.sID = casterId;
                    // The entry is pushed to mStatusList with the caster's id, so later effects
                    // can credit that caster.
                    character.mStatusList.Push(status);
                }
                // YieldDefault(1) moves the generator to state 1 so any later MoveNext stops.
                YieldDefault(1);
                // Returning false ends the enumeration for MoveNext, which returns this value
                // directly.
                return false;
            }
        }
    }
}
