using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Chameleon : MonoBehaviour
{
    internal sealed partial class Cast1Generator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class Cast1Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 0:
                        // Default channel time is 3 seconds with a 15 timeout for names not listed
                        // below. Level-scaled skills grow with tzb; for example, massInvisibility
                        // at level 3 channels 4 + 2*3 = 10 seconds before the magic adjustment.
                        tyj = 3f;
                        tyk = 15;
                        tyl = tyx;
                        if (tyl == "campFire")
                        {
                            tyj = 3 + tzb;
                            tyk = 60;
                        }
                        else if (tyl == "trueInvisibility")
                        {
                            tyj = 3 + tzb;
                            tyk = 90;
                        }
                        else if (tyl == "massInvisibility")
                        {
                            tyj = 4 + 2 * tzb;
                            tyk = 300;
                        }
                        else if (tyl == "finalEntrapment")
                        {
                            tyj = 6f;
                            tyk = 300;
                        }
                        else if (tyl == "tent")
                        {
                            tyj = 6f;
                            tyk = 240;
                        }
                        else if (tyl == "markOfSlayer")
                        {
                            tyj = 7f;
                            tyk = 150;
                        }
                        // The channel time goes through magAdjust, and the timeout goes through
                        // agiAdjust below, so the numbers above are base values before the
                        // character's stats are applied.
                        tyj = tzc.mChar.magAdjust(tyj);
                        tzc.mChar.actionState = "attack";
                        tzc.mChar.actionTime = Time.time;
                        tzc.mChar.myCommand = "cast";
                        // The timeout is registered as soon as the cast starts, so an interrupted
                        // cast still counts against its timeout.
                        tzc.mChar.addTimeOut(tyx, tzc.mChar.agiAdjust(tyk));
                        // The hero is snapped to the given cast position and turned to face along
                        // the flattened direction, so every client starts from the same pose.
                        tzc.transform.position = tyy;
                        tzc.transform.LookAt(tyy + Math.vFlat(tyz));
                        tzc.PlayAnimation("cast1", 0.2f);
                        tzc.animation.wrapMode = WrapMode.Once;
                        tzc.mChar.vMovement = tzc.transform.forward;
                        tzc.mChar.moveSpeed = 0f;
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (tzc.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == tzc.mChar.mOriginalLayer - 7)))
                        {
                            if (UnityEngine.Random.Range(0, 2) == 0)
                            {
                                if (!tzc.audioClip_6)
                                {
                                    tzc.audioClip_6 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/cast1", typeof(AudioClip));
                                }
                                if (tzc.audioClip_6)
                                {
                                    tzc.audio.PlayOneShot(tzc.audioClip_6, (!tzc.mChar.isMine) ? 0.75f : 1f);
                                }
                                else
                                {
                                    Debug.LogError("Cannot find cast1 voice");
                                }
                            }
                            else
                            {
                                if (!tzc.audioClip_7)
                                {
                                    tzc.audioClip_7 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/cast2", typeof(AudioClip));
                                }
                                if (tzc.audioClip_7)
                                {
                                    tzc.audio.PlayOneShot(tzc.audioClip_7, (!tzc.mChar.isMine) ? 0.75f : 1f);
                                }
                                else
                                {
                                    Debug.LogError("Cannot find cast2 voice");
                                }
                            }
                        }
                        // Weapon renderers are hidden for the whole cast.
                        tym = tzc.mChar.mWep2.GetComponentsInChildren(typeof(Renderer));
                        tyu = 0;
                        tyv = tym;
                        tyw = ((Array)tyv).Length;
                        for (; tyu < tyw; tyu++)
                        {
                            ((Renderer)tyv[tyu]).enabled = false;
                        }
                        // tyo stays null when the effect asset is missing; the later loop start
                        // checks for this.
                        tyo = null;
                        if (!tzc.gameObject_5)
                        {
                            tzc.gameObject_5 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/castRing");
                        }
                        if (tzc.gameObject_5)
                        {
                            tyo = tzc.mChar.createEffect(tzc.gameObject_5, tzc.transform.position, Quaternion.Euler(270f, 90f, 0f));
                        }
                        else
                        {
                            Debug.LogError("Cannot find castRing effect");
                        }
                        return Yield(2, new WaitForSeconds(0.4f));
                    case 2:
                        // A separate action may have replaced "attack"/"cast" during the wait. In
                        // that case the cast is dropped without firing, and the animation and
                        // effect are left to whatever interrupted it.
                        if (!(tzc.mChar.actionState == ("attack") && tzc.mChar.myCommand == ("cast")))
                        {
                            return false;
                        }
                        tzc.PlayAnimation("cast2", 0f);
                        tzc.animation.wrapMode = WrapMode.Loop;
                        return Yield(3, new WaitForSeconds(0.1f));
                    case 3:
                        if (!(tzc.mChar.actionState == ("attack") && tzc.mChar.myCommand == ("cast")))
                        {
                            return false;
                        }
                        if (tyo)
                        {
                            tyo.animation.Play("root");
                            tyo.animation.wrapMode = WrapMode.Loop;
                        }
                        // typ is the time at which the spell fires. It is set only after the 0.4 +
                        // 0.1 second wind-up, so the total cast time is 0.5 seconds plus tyj.
                        typ = Time.time + tyj;
                        if (tzc.gameObject == Game.mPlayer)
                        {
                            // Only the local player's own hero shows the cast bar.
                            tzc.gameGui_0.DisplayCastBar(tyj);
                        }
                        tyq = null;
                        tyr = null;
                        tys = default(Vector3);
                        // A tza of zero means there is no target, and the hero keeps its initial
                        // facing.
                        if (tza != 0)
                        {
                            this.tyq = (GameObject)PhotonClient.ActorNrList[tza];
                        }
                        if (tyq)
                        {
                            tyr = (CharacterControl)tyq.GetComponent(typeof(CharacterControl));
                        }
                        return ChannelCast();
                    case 4:
                        return ChannelCast();
                    default:
                        return false;
                }
            }

            private bool ChannelCast()
            {
                // Every channel tick first checks that the cast is still the current action.
                // Moving, being stunned or starting another command ends the cast here, before the
                // spell fires.
                if (!(tzc.mChar.actionState == ("attack") && tzc.mChar.myCommand == ("cast")))
                {
                    YieldDefault(1);
                    return false;
                }
                // The hero keeps turning toward a live target, other than itself, at its own cast
                // height, so the facing stays level.
                if (tyq && tyq != tzc.gameObject)
                {
                    tys = tyq.transform.position;
                    tys.y = tyy.y;
                    tzc.transform.LookAt(tys);
                }
                // Only the owning client fires the spell when the channel time has passed. It runs
                // the effect locally and then broadcasts it, so remote copies of the hero never
                // fire it themselves.
                if (tzc.mChar.isMine && !(Time.time < typ))
                {
                    tyt = tyx;
                    if (tyt == ("trueInvisibility"))
                    {
                        tzc.StartCoroutine_Auto(tzc.RPC_trueInvisibility_cast(tzc.transform.position, tzc.transform.forward, tza, tzb));
                        if (PhotonClient.IsInitialized())
                        {
                            // The skill level is added to the end of the event name, so each level
                            // goes out as its own event. For example, level 2 sends
                            // "RPC_trueInvisibility_cast2".
                            tzc.ActionEvent("RPC_trueInvisibility_cast" + tzb, tzc.transform.position, tzc.transform.forward, tza);
                        }
                    }
                    else
                    {
                        if (tyt == ("massInvisibility"))
                        {
                            tzc.StartCoroutine_Auto(tzc.RPC_massInvisibility_cast(tzc.transform.position, tzc.transform.forward, tza, tzb));
                            if (PhotonClient.IsInitialized())
                            {
                                tzc.ActionEvent("RPC_massInvisibility_cast" + tzb, tzc.transform.position, tzc.transform.forward, tza);
                            }
                        }
                        else
                        {
                            if (tyt == ("campFire"))
                            {
                                tzc.StartCoroutine_Auto(tzc.RPC_campFire_cast(tzc.transform.position, tzc.transform.forward, tza, tzb));
                                if (PhotonClient.IsInitialized())
                                {
                                    tzc.ActionEvent("RPC_campFire_cast" + tzb, tzc.transform.position, tzc.transform.forward, tza);
                                }
                            }
                            else
                            {
                                if (tyt == ("finalEntrapment"))
                                {
                                    tzc.StartCoroutine_Auto(tzc.RPC_finalEntrapment_cast(tzc.transform.position, tzc.transform.forward, tza, tzb));
                                    if (PhotonClient.IsInitialized())
                                    {
                                        tzc.ActionEvent("RPC_finalEntrapment_cast" + tzb, tzc.transform.position, tzc.transform.forward, tza);
                                    }
                                }
                                else
                                {
                                    if (tyt == ("tent"))
                                    {
                                        tzc.StartCoroutine_Auto(tzc.RPC_tent_cast(tzc.transform.position, tzc.transform.forward, tza));
                                        if (PhotonClient.IsInitialized())
                                        {
                                            // Tent and mark of slayer send no level suffix, and
                                            // their local coroutines take no level argument.
                                            tzc.ActionEvent("RPC_tent_cast", tzc.transform.position, tzc.transform.forward, tza);
                                        }
                                    }
                                    else
                                    {
                                        if (tyt == ("markOfSlayer"))
                                        {
                                            tzc.StartCoroutine_Auto(tzc.RPC_markOfSlayer_cast(tzc.transform.position, tzc.transform.forward, tza));
                                            if (PhotonClient.IsInitialized())
                                            {
                                                tzc.ActionEvent("RPC_markOfSlayer_cast", tzc.transform.position, tzc.transform.forward, tza);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Returning state 4 with a default yield resumes the channel on the next frame, so
                // the facing and fire checks run once per frame until the spell fires or the cast
                // is interrupted.
                return YieldDefault(4);
            }
        }
    }

    /// <summary>
    /// This runs the immunity action: a short cast that grants the "immunity" status and then
    /// returns the hero to standby.
    /// </summary>
    [Serializable]
    internal sealed class ImmunityGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal int sLv;
        internal Chameleon self_;
        public ImmunityGenerator(Vector3 mPos, Vector3 tDir, int sLv, Chameleon self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.sLv = sLv;
            this.self_ = self_;
        }
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new ImmunityGenerator.ImmunityEnumerator(mPos, tDir, sLv, self_);
        }

        [Serializable]
        internal sealed class ImmunityEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal Component[] weaponRenderers;
            internal Renderer hiddenRenderer;
            internal Renderer shownRenderer;
            internal int hideIndex;
            internal Component[] hideList;
            internal int hideCount;
            internal int showIndex;
            internal Component[] showList;
            internal int showCount;
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal int sLv;
            internal Chameleon self_;
            public ImmunityEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Chameleon self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.sLv = sLv;
                this.self_ = self_;
            }
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 0:
                        self_.mChar.actionState = "attack";
                        self_.mChar.actionTime = Time.time;
                        self_.mChar.myCommand = "immunity";
                        // The immunity timeout base is 120 before agiAdjust.
                        self_.mChar.addTimeOut("immunity", self_.mChar.agiAdjust(120f));
                        self_.transform.position = mPos;
                        self_.transform.LookAt(mPos + Math.vFlat(tDir));
                        self_.PlayAnimation("cast3", 0.2f);
                        self_.animation.wrapMode = WrapMode.Once;
                        self_.mChar.vMovement = self_.transform.forward;
                        self_.mChar.moveSpeed = 0f;
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self_.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7)))
                        {
                            if (UnityEngine.Random.Range(0, 2) == 0)
                            {
                                if (!self_.audioClip_8)
                                {
                                    self_.audioClip_8 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/immunity1", typeof(AudioClip));
                                }
                                if (self_.audioClip_8)
                                {
                                    self_.audio.PlayOneShot(self_.audioClip_8, (!self_.mChar.isMine) ? 0.75f : 1f);
                                }
                                else
                                {
                                    Debug.LogError("Cannot find immunity1 voice");
                                }
                            }
                            else
                            {
                                if (!self_.audioClip_9)
                                {
                                    self_.audioClip_9 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/immunity2", typeof(AudioClip));
                                }
                                if (self_.audioClip_9)
                                {
                                    self_.audio.PlayOneShot(self_.audioClip_9, (!self_.mChar.isMine) ? 0.75f : 1f);
                                }
                                else
                                {
                                    Debug.LogError("Cannot find immunity2 voice");
                                }
                            }
                        }
                        weaponRenderers = self_.mChar.mWep2.GetComponentsInChildren(typeof(Renderer));
                        hideIndex = 0;
                        hideList = weaponRenderers;
                        hideCount = ((Array)hideList).Length;
                        for (; hideIndex < hideCount; hideIndex++)
                        {
                            ((Renderer)hideList[hideIndex]).enabled = false;
                        }
                        return Yield(2, new WaitForSeconds(0.2f));
                    case 2:
                        if (!(self_.mChar.actionState == ("attack") && self_.mChar.myCommand == ("immunity")))
                        {
                            // The weapon hidden at the start is shown again, unless the hero is invisible.
                            if (self_.mChar.getStatus("invisible") == null)
                            {
                                for (int i = 0; i < weaponRenderers.Length; i++) ((Renderer)weaponRenderers[i]).enabled = true;
                            }
                            return false;
                        }
                        if (!self_.gameObject_6)
                        {
                            self_.gameObject_6 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/immunity_ring");
                        }
                        if (self_.gameObject_6)
                        {
                            self_.mChar.createEffect(self_.gameObject_6, self_.transform.position, self_.transform.rotation);
                        }
                        else
                        {
                            Debug.LogError("Cannot find immunity_ring Effect");
                        }
                        if (self_.mChar.isMine)
                        {
                            // Only the owner applies the status. Its level is 2*sLv, plus 1 with
                            // skill 421; for example, sLv 3 with the skill gives 7. Its duration
                            // is chaAdjust(12).
                            self_.mChar.RPC_AddStatus("immunity", 2 * sLv + (!self_.mChar.hasSkill(421) ? 0 : 1), self_.mChar.chaAdjust(12), 0, self_.mChar.ActorNr);
                        }
                        return Yield(3, new WaitForSeconds(0.3f));
                    case 3:
                        // Weapons stay hidden if the hero became invisible during the cast, so
                        // they are not shown on an invisible hero.
                        if (self_.mChar.getStatus("invisible") == null)
                        {
                            showIndex = 0;
                            showList = weaponRenderers;
                            showCount = ((Array)showList).Length;
                            for (; showIndex < showCount; showIndex++)
                            {
                                // Renderers may have been destroyed during the wait, so each one
                                // is checked before it is re-enabled.
                                if (showList[showIndex])
                                {
                                    ((Renderer)showList[showIndex]).enabled = true;
                                }
                            }
                        }
                        if (self_.mChar.actionState == ("attack") && self_.mChar.myCommand == ("immunity"))
                        {
                            // Clearing the action back to standby happens only if nothing else has
                            // taken over the action since the cast began; an interrupting command
                            // keeps its own state.
                            self_.mChar.moveSpeed = 0f;
                            self_.mChar.actionState = "standby";
                            self_.mChar.actionTime = Time.time;
                            self_.mChar.myCommand = "none";
                            // Remote copies reset their interpolation targets to the current pose,
                            // so they do not slide toward a position that is out of date.
                            if (!self_.mChar.isMine)
                            {
                                self_.mChar.nPosition = self_.transform.position;
                                self_.mChar.oPosition = self_.transform.position;
                                self_.mChar.nDirection = self_.transform.forward;
                            }
                        }
                        // The enumerator ends after this single pass.
                        YieldDefault(1);
                        return false;
                    default:
                        return false;
                }
            }
        }
    }

    [Serializable]
    internal sealed partial class QuickFireGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 tzu;
        internal Vector3 tzv;
        internal int tzw;
        internal int tzx;
        internal Chameleon tzy;
        public QuickFireGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Chameleon self_)
        {
            tzu = mPos;
            tzv = tDir;
            tzw = tID;
            tzx = sLv;
            tzy = self_;
        }
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new QuickFireGenerator.QuickFireEnumerator(tzu, tzv, tzw, tzx, tzy);
        }

        [Serializable]
        internal sealed partial class QuickFireEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal GameObject tzz;
            internal CameraEffect uaa;
            internal Component[] uab;
            internal Renderer uac;
            internal Vector3 uad;
            internal Vector3 uae;
            internal int uaf;
            internal RaycastHit uag;
            internal int uah;
            internal GameObject uai;
            internal CharacterControl uaj;
            internal int uak;
            internal Vector3 ual;
            internal Renderer uam;
            internal int uan;
            internal Component[] uao;
            internal int uap;
            internal int uaq;
            internal Component[] uar;
            internal int uas;
            internal Vector3 uat;
            internal Vector3 uau;
            internal int uav;
            internal int uaw;
            internal Chameleon uax;
            public QuickFireEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Chameleon self_)
            {
                uat = mPos;
                uau = tDir;
                uav = tID;
                uaw = sLv;
                uax = self_;
            }
        }
    }
}
