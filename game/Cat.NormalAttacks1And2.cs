using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

public partial class Cat : MonoBehaviour
{
    internal sealed partial class NAttack1Coroutine : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 srm;
        internal Vector3 srn;
        internal Cat sro;

        public NAttack1Coroutine(Vector3 mPos, Vector3 tDir, Cat self_)
        {
            srm = mPos;
            srn = tDir;
            sro = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new NAttack1Enumerator(srm, srn, sro);
        }

        internal sealed partial class NAttack1Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int srp;
            internal UnityScript.Lang.Array srq;
            internal int srr;
            internal Vector3 srs;
            internal int srt;
            internal GameObject sru;
            internal CharacterControl srv;
            internal System.Collections.IEnumerator srw;
            internal Vector3 srx;
            internal Vector3 sry;
            internal Cat srz;

            public NAttack1Enumerator(Vector3 mPos, Vector3 tDir, Cat self_)
            {
                srx = mPos;
                sry = tDir;
                srz = self_;
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // Every step after a wait checks the action state again, so if the attack
                        // is cancelled during a wait (by a stun or another command) the rest of
                        // the combo stops without dealing damage.
                        if (srz.mChar.actionState != "attack")
                            return false;
                        if (!srz.gameObject_0)
                            srz.gameObject_0 = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/nAttack_dust", typeof(GameObject));
                        if (srz.gameObject_0)
                            Object.Instantiate(srz.gameObject_0, srz.transform_0.position + srz.transform_0.TransformDirection(-0.1f, 0f, -0.25f), srz.transform_0.rotation);
                        else
                            Debug.LogError("Cannot find nAttack_dust Effect");
                        return Yield(3, new WaitForSeconds(0.1f));
                    case 3:
                        if (srz.mChar.actionState != "attack")
                            return false;
                        srz.mChar.moveSpeed = 9f;
                        // The swing sound is heard by the owner always, and by everyone only in
                        // game types above eDuel.
                        if (srz.mChar.isMine || Game.mGameType > EnumPVP.eDuel)
                        {
                            if (!srz.audioClip_0)
                                srz.audioClip_0 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Cat/Sounds/nAttack1", typeof(AudioClip));
                            if (srz.audioClip_0)
                                srz.audio.PlayOneShot(srz.audioClip_0);
                            else
                                Debug.LogError("Cannot find nAttack1_fx sound");
                        }
                        // The voice needs the pvoice preference (on by default). It is played for
                        // the owner, or in game types above eDuel for teammates only; team numbers
                        // are taken as the original layer minus 7. Other players hear it at 0.75
                        // volume.
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                            if (srz.mChar.isMine || Game.mGameType > EnumPVP.eDuel && Game.mTeam == srz.mChar.mOriginalLayer - 7)
                            {
                                if (!srz.audioClip_1)
                                    srz.audioClip_1 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/nAttack1", typeof(AudioClip));
                                if (srz.audioClip_1)
                                    srz.audio.PlayOneShot(srz.audioClip_1, !srz.mChar.isMine ? 0.75f : 1f);
                                else
                                    Debug.LogError("Cannot find  nAttack1 voice");
                            }
                        return Yield(4, new WaitForSeconds(0.2f));
                    case 4:
                        if (srz.mChar.actionState != "attack")
                            return false;
                        srz.mChar.moveSpeed = 0f;
                        // The mask takes 130816 (bits 8 to 16 set) and removes only this
                        // character's own layer bit, so targets on the other team layers stay in
                        // while allies on the same layer are skipped. This assumes the own layer
                        // lies within bits 8 to 16; otherwise the subtraction would clear or
                        // borrow unrelated bits.
                        srp = 130816 - (1 << srz.gameObject.layer);
                        srq = null;
                        // The base strike deals half of atk, truncated toward zero, so atk 41
                        // gives 20.
                        srr = (int) (0.5f * srz.mChar.atk);
                        srs = new Vector3();
                        // Only the owning client searches for targets and deals damage. Other
                        // clients run the same timing for animation and sound only and learn about
                        // hits through the ActionEvent calls.
                        if (srz.mChar.isMine)
                        {
                            // The box starts one rangeMod behind the character and points forward,
                            // so targets overlapping the cat's back are still caught. Every size
                            // scales with rangeMod.
                            srq = Damage.FindRecTarget(srz.transform_0.position - srz.mChar.rangeMod * srz.transform_0.forward, srz.transform_0.forward, 1f * srz.mChar.rangeMod, 1f * srz.mChar.rangeMod, 3f * srz.mChar.rangeMod, 2f * srz.mChar.rangeMod, srp);
                            // With weapon w_cat59 the base damage is cut to three quarters, for
                            // example atk 40 gives 20 and then floor(15.0) = 15, but each normal
                            // hit below grants one extra skill point to make up for it.
                            if (srz.mChar.weapon == "w_cat59")
                                srr = Mathf.FloorToInt(0.75f * (srr));
                            srt = srz.getHiddenBladeDmg();
                            srw = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(srq);
                            while (srw.MoveNext())
                            {
                                sru = (GameObject) Boo.Lang.Runtime.RuntimeServices.Coerce(srw.Current, typeof(GameObject));
                                srv = (CharacterControl) sru.GetComponent(typeof(CharacterControl));
                                UnityScript.Lang.UnityRuntimeServices.Update(srw, sru);
                                if (srv)
                                {
                                    // Structures, the Buiten1 to Buiten4 types and ManaVortex
                                    // never take hidden-blade damage, and neither does anything
                                    // when getHiddenBladeDmg returns 0. Those targets fall through
                                    // to the normal hit below instead.
                                    if (srv.Race != eRace.Structure && srt != 0 && srv.Type != "Buiten1" && srv.Type != "Buiten2" && srv.Type != "Buiten3" && srv.Type != "Buiten4" && srv.Type != "ManaVortex")
                                        if (!(Quaternion.Angle(srz.transform_0.rotation, sru.transform.rotation) >= 45 + (!srz.mChar.hasSkill(SkillID.HiddenFocus) ? 0 : 30)))
                                        {
                                            // When hit returns 0 the target was not damaged, so
                                            // the loop skips the effects, skill point and wound
                                            // and also skips the normal-attack fallback for that
                                            // target.
                                            if (srz.mChar.hit(SkillID.HiddenBlade, sru, srr + srt, 1, 0, 0.5f * srz.transform_0.forward) == 0)
                                            {
                                                continue;
                                            }
                                            // The effect position uses the target's flattened
                                            // bounds centre, raised to one unit above the
                                            // attacker's own height instead of the target's.
                                            srs = Math.vFlat(sru.collider.bounds.center) + new Vector3(0f, srz.transform.position.y + 1f, 0f);
                                            UnityScript.Lang.UnityRuntimeServices.Update(srw, sru);
                                            // The hit effect is played locally right away and then
                                            // sent to other players only when a Photon client
                                            // exists, so offline play still shows it.
                                            srz.RPC_hiddenBlade_hit(srs, srz.transform_0.forward, 0);
                                            if (PhotonClient.IsInitialized())
                                                srz.ActionEvent("RPC_hiddenBlade_hit", srs, srz.transform_0.forward, 0);
                                            srz.mChar.sp += 1;
                                            if (srz.gameObject == Game.mPlayer)
                                                ((Component) Camera.main).SendMessage("newGameMessage", "HiddenBlade!");
                                            srz.OpenWound(sru);
                                            UnityScript.Lang.UnityRuntimeServices.Update(srw, sru);
                                            continue;
                                        }
                                    if (srz.mChar.hit(SkillID.NormalAttack, sru, srz.getCritPlus(srr), 1, 0, 0.5f * srz.transform_0.forward) != 0)
                                    {
                                        srs = Math.vFlat(sru.collider.bounds.center) + new Vector3(0f, srz.transform.position.y + 1f, 0f);
                                        UnityScript.Lang.UnityRuntimeServices.Update(srw, sru);
                                        srz.RPC_nAttack_hit(srs, srz.transform_0.forward, 0);
                                        if (PhotonClient.IsInitialized())
                                            srz.ActionEvent("RPC_nAttack_hit", srs, srz.transform_0.forward, 0);
                                        srz.StartCoroutine_Auto(srz.onNormalAttackHit(sru));
                                        UnityScript.Lang.UnityRuntimeServices.Update(srw, sru);
                                        srz.mChar.sp += 1;
                                        if (srz.mChar.weapon == "w_cat59")
                                            srz.mChar.sp += 1;
                                        srz.OpenWound(sru);
                                        UnityScript.Lang.UnityRuntimeServices.Update(srw, sru);
                                    }
                                }
                            }
                        }
                        return Yield(5, new WaitForSeconds(0.2f));
                    case 5:
                        // The state is only reset if this same attack still owns it. A follow-up
                        // command such as nAttack2 may already have taken over the attack state,
                        // and it must not be cleared here.
                        if (srz.mChar.actionState == "attack" && srz.mChar.myCommand == "nAttack1")
                        {
                            srz.mChar.actionState = "standby";
                            srz.mChar.actionTime = Time.time;
                            srz.mChar.myCommand = "none";
                            // Remote copies take their current pose as the new network target so
                            // that interpolation does not pull them back to where the attack
                            // started.
                            if (!srz.mChar.isMine)
                            {
                                srz.mChar.nPosition = srz.transform_0.position;
                                srz.mChar.oPosition = srz.transform_0.position;
                                srz.mChar.nDirection = srz.transform_0.forward;
                            }
                        }
                        // The generator is marked finished at state 1, so any later MoveNext
                        // returns false.
                        YieldDefault(1);
                        return false;
                    default:
                        // Entry step: the attack state is claimed, the character snaps to the sent
                        // position, turns along the flattened direction and starts a slow lunge.
                        // The 1.5 s timeout bounds how long the attack can hold the state.
                        srz.mChar.actionState = "attack";
                        srz.mChar.actionTime = Time.time;
                        srz.mChar.myCommand = "nAttack1";
                        // The position is overwritten with the given value so remote copies start
                        // the strike from the same spot as the owner.
                        srz.mChar.addTimeOut("nAttack", 1.5f);
                        srz.transform_0.position = srx;
                        srz.transform_0.LookAt(srx + Math.vFlat(sry));
                        srz.PlayAnimation("nAttack1", 0f);
                        srz.animation.wrapMode = WrapMode.Once;
                        srz.mChar.vMovement = srz.transform_0.forward;
                        srz.mChar.moveSpeed = 3f;
                        return Yield(2, new WaitForSeconds(0.1f));
                }
            }
        }
    }

    [Serializable]
    internal sealed class NAttack2Coroutine : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 direction;
        internal Cat owner;

        public NAttack2Coroutine(Vector3 tDir, Cat self_)
        {
            direction = tDir;
            owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new NAttack2Enumerator(direction, owner);
        }

        [Serializable]
        internal sealed class NAttack2Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int layerMask;
            internal UnityScript.Lang.Array targets;
            internal int damage;
            internal Vector3 hitPoint;
            internal int hiddenBladeDamage;
            internal GameObject target;
            internal CharacterControl targetControl;
            internal System.Collections.IEnumerator targetEnumerator;
            internal Vector3 direction;
            internal Cat owner;

            public NAttack2Enumerator(Vector3 tDir, Cat self_)
            {
                direction = tDir;
                owner = self_;
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        if (owner.mChar.actionState != "attack")
                            return false;
                        owner.PlayAnimation("nAttack2", 0.1f);
                        owner.animation.wrapMode = WrapMode.Once;
                        owner.mChar.moveSpeed = 0f;
                        owner.mChar.addTimeOut("nAttack", 1.5f);
                        // A zero direction keeps the current facing, because LookAt at its own
                        // position would give no rotation.
                        if (direction != Vector3.zero)
                        {
                            owner.transform_0.LookAt(owner.transform_0.position + Math.vFlat(direction));
                            owner.mChar.vMovement = owner.transform_0.forward;
                        }
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                            if (owner.mChar.isMine || Game.mGameType > EnumPVP.eDuel && Game.mTeam == owner.mChar.mOriginalLayer - 7)
                            {
                                if (!owner.audioClip_3)
                                    owner.audioClip_3 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/nAttack2", typeof(AudioClip));
                                if (owner.audioClip_3)
                                    owner.audio.PlayOneShot(owner.audioClip_3, !owner.mChar.isMine ? 0.75f : 1f);
                                else
                                    Debug.LogError("Cannot find nAttack2 voice");
                            }
                        return Yield(3, new WaitForSeconds(0.1f));
                    case 3:
                        if (owner.mChar.actionState != "attack")
                            return false;
                        owner.mChar.moveSpeed = 7f;
                        if (!owner.gameObject_0)
                            owner.gameObject_0 = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/nAttack_dust", typeof(GameObject));
                        if (owner.gameObject_0)
                            Object.Instantiate(owner.gameObject_0, owner.transform_0.position + owner.transform_0.TransformDirection(-0.4f, 0f, 0f), owner.transform_0.rotation);
                        else
                            Debug.LogError("Cannot find nAttack_dust Effect");
                        if (owner.mChar.isMine || Game.mGameType > EnumPVP.eDuel)
                        {
                            if (!owner.audioClip_2)
                                owner.audioClip_2 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Cat/Sounds/nAttack2", typeof(AudioClip));
                            if (owner.audioClip_2)
                                owner.audio.PlayOneShot(owner.audioClip_2);
                            else
                                Debug.LogError("Cannot find nAttack2_fx sound");
                        }
                        return Yield(4, new WaitForSeconds(0.3f));
                    case 4:
                        if (owner.mChar.actionState != "attack")
                            return false;
                        owner.mChar.moveSpeed = 0f;
                        // The same layer mask as the first strike: enemy layers 8 to 16, minus the
                        // owner's own layer.
                        layerMask = 130816 - (1 << owner.gameObject.layer);
                        targets = null;
                        damage = (int) (0.5f * owner.mChar.atk);
                        hitPoint = new Vector3();
                        if (owner.mChar.isMine)
                        {
                            targets = Damage.FindRecTarget(owner.transform_0.position - owner.mChar.rangeMod * owner.transform_0.forward, owner.transform_0.forward, 1f * owner.mChar.rangeMod, 1f * owner.mChar.rangeMod, 3f * owner.mChar.rangeMod, 2f * owner.mChar.rangeMod, layerMask);
                            if (owner.mChar.weapon == "w_cat59")
                                damage = Mathf.FloorToInt(0.75f * (damage));
                            hiddenBladeDamage = owner.getHiddenBladeDmg();
                            targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
                            while (targetEnumerator.MoveNext())
                            {
                                target = (GameObject) Boo.Lang.Runtime.RuntimeServices.Coerce(targetEnumerator.Current, typeof(GameObject));
                                targetControl = (CharacterControl) target.GetComponent(typeof(CharacterControl));
                                UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                                if (targetControl)
                                {
                                    // This hidden-blade check excludes structures only. It does
                                    // not exclude the Buiten or ManaVortex types that the first
                                    // strike excludes.
                                    if (targetControl.Race != eRace.Structure && hiddenBladeDamage != 0)
                                        if (!(Quaternion.Angle(owner.transform_0.rotation, target.transform.rotation) >= 45 + (!owner.mChar.hasSkill(SkillID.HiddenFocus) ? 0 : 30)))
                                        {
                                            if (owner.mChar.hit(SkillID.HiddenBlade2, target, damage + hiddenBladeDamage, 1, 0, 0.5f * owner.transform_0.forward) == 0)
                                            {
                                                continue;
                                            }
                                            hitPoint = Math.vFlat(target.collider.bounds.center) + new Vector3(0f, owner.transform.position.y + 1f, 0f);
                                            UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                                            owner.RPC_hiddenBlade_hit(hitPoint, owner.transform_0.forward, 0);
                                            if (PhotonClient.IsInitialized())
                                                owner.ActionEvent("RPC_hiddenBlade_hit", hitPoint, owner.transform_0.forward, 0);
                                            owner.mChar.sp += 1;
                                            if (owner.gameObject == Game.mPlayer)
                                                ((Component) Camera.main).SendMessage("newGameMessage", "HiddenBlade!");
                                            // A successful second-strike hidden-blade hit opens no
                                            // wound and does not trigger onNormalAttackHit.
                                            continue;
                                        }
                                    if (owner.mChar.hit(SkillID.NormalAttack2, target, owner.getCritPlus(damage), 1, 0, 0.5f * owner.transform_0.forward) != 0)
                                    {
                                        hitPoint = Math.vFlat(target.collider.bounds.center) + new Vector3(0f, owner.transform.position.y + 1f, 0f);
                                        UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                                        owner.RPC_nAttack_hit(hitPoint, owner.transform_0.forward, 0);
                                        if (PhotonClient.IsInitialized())
                                            owner.ActionEvent("RPC_nAttack_hit", hitPoint, owner.transform_0.forward, 0);
                                        owner.StartCoroutine_Auto(owner.onNormalAttackHit(target));
                                        UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                                        owner.mChar.sp += 1;
                                        if (owner.mChar.weapon == "w_cat59")
                                            owner.mChar.sp += 1;
                                        owner.OpenWound(target);
                                        UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                                    }
                                }
                            }
                        }
                        return Yield(5, new WaitForSeconds(0.2f));
                    case 5:
                        if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "nAttack2")
                        {
                            owner.mChar.actionState = "standby";
                            owner.mChar.actionTime = Time.time;
                            owner.mChar.myCommand = "none";
                            if (!owner.mChar.isMine)
                            {
                                owner.mChar.nPosition = owner.transform_0.position;
                                owner.mChar.oPosition = owner.transform_0.position;
                                owner.mChar.nDirection = owner.transform_0.forward;
                            }
                        }
                        YieldDefault(1);
                        return false;
                    default:
                        owner.mChar.actionState = "attack";
                        owner.mChar.myCommand = "nAttack2";
                        // The second strike waits until 0.6 s after the actionTime set by the
                        // first strike, so it is chained to the combo start. If that moment has
                        // already passed, the wait is zero or negative and the next step runs on
                        // the next resume.
                        return Yield(2, new WaitForSeconds(owner.mChar.actionTime - Time.time + 0.6f));
                }
            }
        }
    }

    [Serializable]
    internal sealed partial class NAttack3Coroutine : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 ssm;
        internal Cat ssn;

        public NAttack3Coroutine(Vector3 tDir, Cat self_)
        {
            ssm = tDir;
            ssn = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new NAttack3Enumerator(ssm, ssn);
        }

        [Serializable]
        internal sealed partial class NAttack3Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int sso;
            internal UnityScript.Lang.Array ssp;
            internal CharacterControl ssq;
            internal int ssr;
            internal Vector3 sss;
            internal int sst;
            internal GameObject ssu;
            internal System.Collections.IEnumerator ssv;
            internal GameObject ssw;
            internal System.Collections.IEnumerator ssx;
            internal Vector3 ssy;
            internal Cat ssz;

            public NAttack3Enumerator(Vector3 tDir, Cat self_)
            {
                ssy = tDir;
                ssz = self_;
            }
        }
    }
}
