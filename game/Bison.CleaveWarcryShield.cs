using System;
using UnityEngine;

[UnityEngine.RequireComponent(typeof(CharacterController))]
[UnityEngine.RequireComponent(typeof(CharacterControl))]
public partial class Bison : MonoBehaviour
{
    public virtual System.Collections.IEnumerator powerCleave(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv)
    {
        this.mChar.actionState = "attack";
        this.mChar.actionTime = Time.time;
        this.mChar.myCommand = "powerCleave";
        this.mChar.addTimeOut("powerCleave", this.mChar.agiAdjust(30f));
        this.transform.position = mPos;
        this.transform.LookAt(mPos + Math.vFlat(tDir));
        this.PlayAnimation("cleave", 0f);
        this.animation.wrapMode = UnityEngine.WrapMode.Once;
        this.mChar.vMovement = this.transform.forward;
        this.mChar.moveSpeed = 0f;
        int num;
        // The hammer level is capped by the level sent with the command, so a remote copy never
        // plays or hits above what the caster requested. Zero means the plain cleave; any positive
        // value switches voice, effect and hit to the hammer variant.
        num = this.getPowerHammerLv();
        if (num > sLv)
        {
            num = sLv;
        }
        if (0 !=  UnityEngine.PlayerPrefs.GetInt("pvoice", 1))
        {
            // Remote heroes stay silent unless the game type is above 4 and they are on the local
            // player's team; mOriginalLayer - 7 maps the hero's layer to a team number for that
            // comparison.
            if (!this.mChar.isMine && (Game.mGameType <= 4 || Game.mTeam != (this.mChar.mOriginalLayer - 7)))
            {
            }
            else if (0 == num)
            {
                if (0 == UnityEngine.Random.Range(0, 2))
                {
                    if (!(null != this.powerCleave1Voice))
                    {
                        this.powerCleave1Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/powerCleave1", typeof(UnityEngine.AudioClip));
                    }
                    if (null != this.powerCleave1Voice)
                    {
                        // Remote voices play at 0.75 volume so the local player's own hero stays
                        // the loudest.
                        this.audio.PlayOneShot(this.powerCleave1Voice, !this.mChar.isMine ? 0.75f : 1f);
                    }
                    else
                    {
                        UnityEngine.Debug.LogError("Cannot find powerCleave1 voice");
                    }
                }
                else
                {
                    if (!(null != this.powerCleave2Voice))
                    {
                        this.powerCleave2Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/powerCleave2", typeof(UnityEngine.AudioClip));
                    }
                    if (null != this.powerCleave2Voice)
                    {
                        this.audio.PlayOneShot(this.powerCleave2Voice, !this.mChar.isMine ? 0.75f : 1f);
                    }
                    else
                    {
                        UnityEngine.Debug.LogError("Cannot find powerCleave2 voice");
                    }
                }
            }
            else if (0 == UnityEngine.Random.Range(0, 2))
            {
                if (!(null != this.powerHammer1Voice))
                {
                    this.powerHammer1Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/powerHammer1", typeof(UnityEngine.AudioClip));
                }
                if (null != this.powerHammer1Voice)
                {
                    this.audio.PlayOneShot(this.powerHammer1Voice, !this.mChar.isMine ? 0.75f : 1f);
                }
                else
                {
                    UnityEngine.Debug.LogError("Cannot find powerHammer1 voice");
                }
            }
            else
            {
                if (!(null != this.powerHammer2Voice))
                {
                    this.powerHammer2Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/powerHammer2", typeof(UnityEngine.AudioClip));
                }
                if (null != this.powerHammer2Voice)
                {
                    this.audio.PlayOneShot(this.powerHammer2Voice, !this.mChar.isMine ? 0.75f : 1f);
                }
                else
                {
                    UnityEngine.Debug.LogError("Cannot find powerHammer2 voice");
                }
            }
        }
        if (!(null != this.powerCleaveRingPrefab))
        {
            this.powerCleaveRingPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/powerCleave_ring", typeof(UnityEngine.GameObject));
        }
        if (null != this.powerCleaveRingPrefab)
        {
            this.mChar.createEffect(this.powerCleaveRingPrefab, this.transform.position, this.transform.rotation);
        }
        else
        {
            UnityEngine.Debug.LogError("Cannot find powerCleave_ring effect");
        }
        // Only the owning client searches for and pulls targets, because the pull goes out through
        // RPCs; other clients would otherwise send the same pull again.
        if (this.mChar.isMine && this.getPowerReelLv() > 0)
        {
            if (!(null != this.powerReelRingPrefab))
            {
                this.powerReelRingPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/powerReel_ring", typeof(UnityEngine.GameObject));
            }
            if (null != this.powerReelRingPrefab)
            {
                this.mChar.createEffect(this.powerReelRingPrefab, this.transform.position, this.transform.rotation);
            }
            else
            {
                UnityEngine.Debug.LogError("Cannot find powerReel_ring effect");
            }
            int num2;
            num2 = 0;
            // Three pull pulses 0.2 s apart, 0.6 s in total, which matches the plain 0.6 s wait in
            // the other branch so the strike lands at the same moment either way.
            while (num2 < 3)
            {
                int reelMask;
                // 130816 is bits 8 through 16 set (0x1FF00), so the mask covers layers 8-16;
                // subtracting 1 << layer removes the caster's own layer so allies on it are not
                // pulled. This only holds when the caster's layer is inside 8-16, otherwise the
                // subtraction borrows into unrelated bits.
                reelMask = 130816 - (1 << this.gameObject.layer);
                foreach (UnityEngine.GameObject target in Damage.FindAreaTarget(this.transform.position, 8f, 5f, reelMask))
                {
                    CharacterControl chaC;
                    chaC = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                    UnityEngine.Vector3 pullDir;
                    pullDir = (this.transform.position - target.transform.position).normalized;
                    // The pull is sent as damage code 403 with a displacement of 2 units per pulse
                    // toward the caster; pullDir is normalized, so a target standing exactly on
                    // the caster's position gets a zero vector.
                    chaC.RPC_AddDamage(403, -1, 0, 0, 2f * pullDir, this.mChar.ActorNr);
                }
                yield return new UnityEngine.WaitForSeconds(0.2f);
                // Every wait is followed by this check because another command or a hit can
                // replace actionState or myCommand while the coroutine sleeps; continuing would
                // apply damage or reset state for an action that is no longer running.
                if (this.mChar.actionState != "attack" || this.mChar.myCommand != "powerCleave")
                {
                    yield break;
                }
                num2++;
            }
        }
        else
        {
            yield return new UnityEngine.WaitForSeconds(0.6f);
            if (this.mChar.actionState != "attack" || this.mChar.myCommand != "powerCleave")
            {
                yield break;
            }
        }
        if (0 == num)
        {
            if (!(null != this.powerCleavePrefab))
            {
                this.powerCleavePrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/powerCleave", typeof(UnityEngine.GameObject));
            }
            if (null != this.powerCleavePrefab)
            {
                UnityEngine.GameObject cleaveEff;
                cleaveEff = this.mChar.createEffect(this.powerCleavePrefab, this.transform.position, this.transform.rotation);
                if ((bool)cleaveEff)
                {
                    cleaveEff.transform.localScale = this.gameObject.transform.localScale;
                }
            }
            else
            {
                UnityEngine.Debug.LogError("Cannot find powerCleave effect");
            }
        }
        else
        {
            if (!(null != this.powerHammerPrefab))
            {
                this.powerHammerPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/powerHammer", typeof(UnityEngine.GameObject));
            }
            if (null != this.powerHammerPrefab)
            {
                UnityEngine.GameObject hammerEff;
                hammerEff = this.mChar.createEffect(this.powerHammerPrefab, this.transform.position, this.transform.rotation);
                if ((bool)hammerEff)
                {
                    hammerEff.transform.localScale = this.gameObject.transform.localScale;
                }
            }
            else
            {
                UnityEngine.Debug.LogError("Cannot find powerHammer effect");
            }
        }
        yield return new UnityEngine.WaitForSeconds(0.1f);
        if (this.mChar.actionState != "attack" || this.mChar.myCommand != "powerCleave")
        {
            yield break;
        }
        // Hits are resolved only on the owner; the hit effect is played locally and forwarded
        // through ActionEvent so other clients show it without running their own damage.
        if (this.mChar.isMine)
        {
            int layerMask;
            layerMask = 130816 - (1 << this.gameObject.layer);
            // The box starts one unit behind the caster so targets overlapping his body are still
            // inside it; every dimension scales with rangeMod.
            foreach (UnityEngine.GameObject target in Damage.FindRecTarget(this.transform.position - this.transform.forward, this.transform.forward, 2f * this.mChar.rangeMod, 2f * this.mChar.rangeMod, 5f * this.mChar.rangeMod, 2f * this.mChar.rangeMod, layerMask))
            {
                UnityEngine.GameObject tObj;
                tObj = (UnityEngine.GameObject)target;
                if (0 == num)
                {
                    // Damage multiplier grows by half per reel level, e.g. reel level 2 gives 2 x
                    // (atk + talent bonus). The hit id 300 + sLv separates the levels.
                    if (this.mChar.hit(300 + sLv, tObj, (int)((1f + 0.5f * this.getPowerReelLv()) * (this.mChar.atk + this.mChar.talAdjust(15 * sLv))), 1, this.mChar.talAdjust(15 * (sLv + this.getPowerReelLv())), this.transform.forward) != 0)
                    {
                        this.RPC_powerCleave_hit(tObj.transform.position + 1.5f * UnityEngine.Vector3.up, this.transform.forward, 0);
                        this.ActionEvent("RPC_powerCleave_hit", tObj.transform.position + 1.5f * UnityEngine.Vector3.up, this.transform.forward, 0);
                        this.mChar.sp = this.mChar.sp + 1;
                        // The cut status is added only on the cleave branch and only with skill
                        // 403; the target may lack a CharacterControl, hence the null check.
                        if (this.mChar.hasSkill(403))
                        {
                            CharacterControl chaC;
                            chaC = (CharacterControl)tObj.GetComponent(typeof(CharacterControl));
                            if (null != chaC)
                            {
                                chaC.RPC_AddStatus("cut", 5, 1, 0, this.mChar.ActorNr);
                            }
                        }
                    }
                }
                else
                {
                    // The hammer uses hit id 301 + sLv, plain atk without the talent bonus, and a
                    // stun-like value of (hammer level + reel level) x 10, e.g. 2 + 1 gives 30,
                    // with a stronger push of 3 along forward.
                    if (this.mChar.hit(301 + sLv, tObj, (int)((1f + 0.5f * this.getPowerReelLv()) * this.mChar.atk), (num + this.getPowerReelLv()) * 10, 0, 3f * this.transform.forward) != 0)
                    {
                        this.RPC_powerHammer_hit(tObj.transform.position + 1.5f * UnityEngine.Vector3.up, this.transform.forward, 0);
                        this.ActionEvent("RPC_powerHammer_hit", tObj.transform.position + 1.5f * UnityEngine.Vector3.up, this.transform.forward, 0);
                        this.mChar.sp = this.mChar.sp + 1;
                    }
                }
            }
        }
        yield return new UnityEngine.WaitForSeconds(0.3f);
        if (this.mChar.actionState != "attack" || this.mChar.myCommand != "powerCleave")
        {
            yield break;
        }
        // Movement is zeroed again here because it can be changed during the earlier waits.
        this.mChar.moveSpeed = 0f;
        yield return new UnityEngine.WaitForSeconds(0.2f);
        if (this.mChar.actionState == "attack" && this.mChar.myCommand == "powerCleave")
        {
            this.mChar.actionState = "standby";
            this.mChar.actionTime = Time.time;
            this.mChar.myCommand = "none";
            // Remote copies snap their network target position and facing to where the skill left
            // them, so interpolation does not drag the model back to a position from before the
            // skill.
            if (!this.mChar.isMine)
            {
                this.mChar.nPosition = this.transform.position;
                this.mChar.oPosition = this.transform.position;
                this.mChar.nDirection = this.transform.forward;
            }
        }
        yield break;
    }
    
    /// <summary>
    /// War cry: after 0.3 s the ring and camera blur appear, after another 0.3 s enemies in range
    /// are frightened, and 0.2 s later the hero returns to standby if the command was not
    /// interrupted.
    /// </summary>
    public virtual System.Collections.IEnumerator warcry(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv)
    {
        this.mChar.actionState = "attack";
        this.mChar.actionTime = Time.time;
        this.mChar.myCommand = "warcry";
        this.mChar.addTimeOut("warcry", this.mChar.agiAdjust(60f));
        this.transform.position = mPos;
        this.transform.LookAt(mPos + Math.vFlat(tDir));
        this.PlayAnimation("warcry", 0f);
        this.animation.wrapMode = UnityEngine.WrapMode.Once;
        this.mChar.vMovement = this.transform.forward;
        this.mChar.moveSpeed = 0f;
        if (0 !=  UnityEngine.PlayerPrefs.GetInt("pvoice", 1))
        {
            if (!this.mChar.isMine && (Game.mGameType <= 4 || Game.mTeam != (this.mChar.mOriginalLayer - 7)))
            {
            }
            else if (0 == UnityEngine.Random.Range(0, 2))
            {
                if (!(null != this.warcry1Voice))
                {
                    this.warcry1Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/warcry1", typeof(UnityEngine.AudioClip));
                }
                if (null != this.warcry1Voice)
                {
                    this.audio.PlayOneShot(this.warcry1Voice, !this.mChar.isMine ? 0.75f : 1f);
                }
                else
                {
                    UnityEngine.Debug.LogError("Cannot find warcry1 voice");
                }
            }
            else
            {
                if (!(null != this.warcry2Voice))
                {
                    this.warcry2Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/warcry2", typeof(UnityEngine.AudioClip));
                }
                if (null != this.warcry2Voice)
                {
                    this.audio.PlayOneShot(this.warcry2Voice, !this.mChar.isMine ? 0.75f : 1f);
                }
                else
                {
                    UnityEngine.Debug.LogError("Cannot find warcry2 voice");
                }
            }
        }
        yield return new UnityEngine.WaitForSeconds(0.3f);
        if (this.mChar.actionState != "attack" || this.mChar.myCommand != "warcry")
        {
            yield break;
        }
        if (!(null != this.warcryRingPrefab))
        {
            this.warcryRingPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/warcry_ring", typeof(UnityEngine.GameObject));
        }
        if (null != this.warcryRingPrefab)
        {
            this.mChar.createEffect(this.warcryRingPrefab, this.transform.position, UnityEngine.Quaternion.identity);
        }
        else
        {
            UnityEngine.Debug.LogError("Cannot find warcry_ring effect");
        }
        // The blur is only for the local player's own camera; the tag check keeps a locally owned
        // non-player object from triggering it.
        if (this.mChar.isMine && this.gameObject.tag == "Player")
        {
            CameraEffect mCameraE;
            mCameraE = (CameraEffect)UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect));
            mCameraE.AddMotionBlur(4f, 2f, 2f, new UnityEngine.Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new UnityEngine.Vector4(0.1f, 0.3f, 0f, 0.1f));
        }
        yield return new UnityEngine.WaitForSeconds(0.3f);
        if (this.mChar.actionState != "attack" || this.mChar.myCommand != "warcry")
        {
            yield break;
        }
        if (this.mChar.isMine)
        {
            int layerMask;
            layerMask = 130816 - (1 << this.gameObject.layer);
            // The radius grows with level: 18 + 6 x sLv, e.g. 30 at level 2.
            foreach (UnityEngine.GameObject target in Damage.FindAreaTarget(this.transform.position, 18 + 6 * sLv, 6f, layerMask))
            {
                UnityEngine.GameObject tObj;
                tObj = (UnityEngine.GameObject)target;
                CharacterControl chaC;
                chaC = (CharacterControl)tObj.GetComponent(typeof(CharacterControl));
                if (null != chaC)
                {
                    chaC.RPC_AddDamage(1, 0, 0, this.mChar.talAdjust(15 * sLv), UnityEngine.Vector3.zero, this.mChar.ActorNr);
                    // The fear status carries a tenth of the target's attack rounded up, e.g. atk
                    // 45 gives 5.
                    chaC.RPC_AddStatus("fear", sLv, (int)this.mChar.chaAdjust(15), UnityEngine.Mathf.CeilToInt(0.1f * chaC.atk), this.mChar.ActorNr);
                }
            }
        }
        yield return new UnityEngine.WaitForSeconds(0.2f);
        if (this.mChar.actionState == "attack" && this.mChar.myCommand == "warcry")
        {
            this.mChar.actionState = "standby";
            this.mChar.actionTime = Time.time;
            this.mChar.myCommand = "none";
            if (!this.mChar.isMine)
            {
                this.mChar.nPosition = this.transform.position;
                this.mChar.oPosition = this.transform.position;
                this.mChar.nDirection = this.transform.forward;
            }
        }
        yield break;
    }
    
    /// <summary>
    /// Iron shield reuses the warcry animation; the voice waits until after the first 0.3 s check,
    /// so an interrupted cast stays silent.
    /// </summary>
    public virtual System.Collections.IEnumerator ironShield(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv)
    {
        this.mChar.actionState = "attack";
        this.mChar.actionTime = Time.time;
        this.mChar.myCommand = "ironShield";
        this.mChar.addTimeOut("ironShield", this.mChar.agiAdjust(90f));
        this.transform.position = mPos;
        this.transform.LookAt(mPos + Math.vFlat(tDir));
        this.PlayAnimation("warcry", 0f);
        this.animation.wrapMode = UnityEngine.WrapMode.Once;
        this.mChar.vMovement = this.transform.forward;
        this.mChar.moveSpeed = 0f;
        yield return new UnityEngine.WaitForSeconds(0.3f);
        if (this.mChar.actionState != "attack" || this.mChar.myCommand != "ironShield")
        {
            yield break;
        }
        if (0 !=  UnityEngine.PlayerPrefs.GetInt("pvoice", 1))
        {
            if (!this.mChar.isMine && (Game.mGameType <= 4 || Game.mTeam != (this.mChar.mOriginalLayer - 7)))
            {
            }
            else if (this.mChar.hasStatus("diamondShield"))
            {
                if (0 == UnityEngine.Random.Range(0, 2))
                {
                    if (!(null != this.audioClip_43))
                    {
                        this.audioClip_43 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/perfectShield1", typeof(UnityEngine.AudioClip));
                    }
                    if (null != this.audioClip_43)
                    {
                        this.audio.PlayOneShot(this.audioClip_43, !this.mChar.isMine ? 0.75f : 1f);
                    }
                    else
                    {
                        UnityEngine.Debug.LogError("Cannot find perfectShield1 voice");
                    }
                }
                else
                {
                    if (!(null != this.audioClip_44))
                    {
                        this.audioClip_44 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/perfectShield2", typeof(UnityEngine.AudioClip));
                    }
                    if (null != this.audioClip_44)
                    {
                        this.audio.PlayOneShot(this.audioClip_44, !this.mChar.isMine ? 0.75f : 1f);
                    }
                    else
                    {
                        UnityEngine.Debug.LogError("Cannot find perfectShield2 voice");
                    }
                }
            }
            else if (0 == UnityEngine.Random.Range(0, 2))
            {
                if (!(null != this.ironShield1Voice))
                {
                    this.ironShield1Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/ironShield1", typeof(UnityEngine.AudioClip));
                }
                if (null != this.ironShield1Voice)
                {
                    this.audio.PlayOneShot(this.ironShield1Voice, !this.mChar.isMine ? 0.75f : 1f);
                }
                else
                {
                    UnityEngine.Debug.LogError("Cannot find ironShield1_vc voice");
                }
            }
            else
            {
                if (!(null != this.ironShield2Voice))
                {
                    this.ironShield2Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/ironShield2", typeof(UnityEngine.AudioClip));
                }
                if (null != this.ironShield2Voice)
                {
                    this.audio.PlayOneShot(this.ironShield2Voice, !this.mChar.isMine ? 0.75f : 1f);
                }
                else
                {
                    UnityEngine.Debug.LogError("Cannot find ironShield2 voice");
                }
            }
        }
        if (!(null != this.ironShieldRingPrefab))
        {
            this.ironShieldRingPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/ironShield_ring", typeof(UnityEngine.GameObject));
        }
        if (null != this.ironShieldRingPrefab)
        {
            this.mChar.createEffect(this.ironShieldRingPrefab, this.transform.position, this.transform.rotation);
        }
        else
        {
            UnityEngine.Debug.LogError("Cannot find ironShield_ring effect");
        }
        if (this.mChar.isMine && this.gameObject.tag == "Player")
        {
            CameraEffect mCameraE;
            mCameraE = (CameraEffect)UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect));
            mCameraE.AddMotionBlur(4f, 2f, 2f, new UnityEngine.Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new UnityEngine.Vector4(0.1f, 0.3f, 0f, 0.1f));
        }
        yield return new UnityEngine.WaitForSeconds(0.3f);
        if (this.mChar.actionState != "attack" || this.mChar.myCommand != "ironShield")
        {
            yield break;
        }
        if (this.mChar.isMine)
        {
            float val;
            val = this.mChar.chaAdjust(6);
            // Skill 433 adds a flat 2 to the shield value before it is truncated to int.
            if (this.mChar.hasSkill(433))
            {
                val = val + 2f;
            }
            this.mChar.RPC_AddStatus("ironShield", sLv, (int)val, 0, this.mChar.ActorNr);
        }
        yield return new UnityEngine.WaitForSeconds(0.2f);
        if (this.mChar.actionState == "attack" && this.mChar.myCommand == "ironShield")
        {
            this.mChar.actionState = "standby";
            this.mChar.actionTime = Time.time;
            this.mChar.myCommand = "none";
            if (!this.mChar.isMine)
            {
                this.mChar.nPosition = this.transform.position;
                this.mChar.oPosition = this.transform.position;
                this.mChar.nDirection = this.transform.forward;
            }
        }
        yield break;
    }
    
#if BISON_RELENTLESS
    // Left out of the build: nothing starts relentless (no RPC_relentless, no action code), and it
    // reads members that no piece holds (spirit, AddStatus, expEffect, getTalentLv,
    // CameraEffect.AddMonotone).
    /// <summary>
    /// Rage: grants spirit once at start and again every second for relTime seconds, stopping early
    /// only on death. It does not set actionState, so it runs alongside other actions.
    /// </summary>
    public virtual System.Collections.IEnumerator relentless(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv)
    {
        CameraEffect mCameraE;
        float spiritV;
        float relTime;
        if (this.mChar.isMine)
        {
            mCameraE = (CameraEffect)UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect));
            // Camera.main's CameraEffect may be missing, so the tint is skipped rather than
            // failing.
            if (mCameraE)
            {
                mCameraE.AddMonotone("redMask");
            }
        }
        spiritV = this.mChar.chaAdjust(40f);
        if (this.mChar.hasSkill(433))
        {
            spiritV = spiritV + 20f;
        }
        this.mChar.myCommand = "relentless";
        this.mChar.addTimeOut("relentless", 5f);
        this.mChar.AddStatus("relentless", 1, 10);
        this.mChar.spirit = this.mChar.spirit + spiritV;
        // The duration is 10 s plus one per level of talent 2, plus 10 more with skill 423; e.g.
        // talent level 3 with 423 gives 23 s, and the loop counts whole seconds, so a fractional
        // relTime rounds up to the next second.
        relTime = 10f + 1f * this.getTalentLv(2);
        if (this.mChar.hasSkill(423))
        {
            relTime = relTime + 10f;
        }
        // The visible effect is sent with the same duration so remote clients show it for as long
        // as the refill runs.
        this.mChar.expEffect("RPC_Relentless", relTime);
        int i;
        i = 0;
        while (i < relTime)
        {
            if (this.mChar.actionState == "dead")
            {
                yield break;
            }
            // The first pass adds spiritV with no wait, so together with the grant above the hero
            // gets two portions at the start.
            this.mChar.spirit = this.mChar.spirit + spiritV;
            yield return new UnityEngine.WaitForSeconds(1f);
            i++;
        }
        yield break;
    }
#endif
}
