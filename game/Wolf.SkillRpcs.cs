/*
 * Handles the Wolf hero's skill RPCs. Most calls that return IEnumerator wrap a coroutine body in
 * a nested iterator object and hand back its enumerator. The _hit calls spawn impact effects, and
 * sometimes sounds, at the reported hit point. Prefabs and clips are loaded from Resources on
 * first use and cached in fields, so later calls reuse them, and a failed load is logged and tried
 * again on the next call. Level helpers turn owned skill IDs into tiers, and some of them feed
 * each other or choose which hit effect appears. The support skills show visuals and play voices
 * on every client, but they deal hits, heal or add a status only where mChar.isMine holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using Boo.Lang;
using Boo.Lang.Runtime;

using UnityScript;
using UnityScript.Lang;

public partial class Wolf
{
	//////////////the Overrided Function List///////////////
	public virtual IEnumerator RPC_cAttack1(Vector3 mPos, Vector3 tDir, int tID)
    {
        // The generator captures the position, the direction and this instance; tID is not passed
        // on, so it has no effect on this attack.
        return new global::Wolf.CAttack1Generator(mPos, tDir, this).GetEnumerator();
    }

    public virtual IEnumerator RPC_cAttack2(Vector3 mPos, Vector3 tDir, int tID)
    {
        // As with cAttack1, tID is dropped and only the position and direction reach the routine.
        return new CAttack2Routine(mPos, tDir, this).GetEnumerator();
    }

    public virtual IEnumerator RPC_cAttack0(Vector3 mPos, Vector3 tDir, int tID)
    {
        // Only the position reaches the routine; tDir and tID are both ignored for this attack.
        return new CAttack0Routine(mPos, this).GetEnumerator();
    }
    
    /// <summary>
    /// Tiers are checked from the highest skill down, and the first match wins. Owning 113 gives 3
    /// plus getSkySlasherLv, which can only add 1 when 113 is present, so 113 with 411 gives 4 and
    /// 113 alone gives 3. Otherwise 112 gives 2, 111 gives 1, and none of them gives 0.
    /// </summary>
    public virtual int getChargeAttackLv()
    {
        if (this.mChar.hasSkill(113))
            return 3 + this.getSkySlasherLv();
        return this.mChar.hasSkill(112) ? 2 : (this.mChar.hasSkill(111) ? 1 : 0);
    }
    
    public virtual IEnumerator RPC_braveSpirit(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
	    // The wrapped routine runs the nAction0 method, so this skill's body lives under that name
	    // and not under braveSpirit.
	    return new BraveSpiritRoutine(mPos, tDir, sLv, this).GetEnumerator();
    }
    
    public virtual IEnumerator RPC_crusader(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        return new CrusaderRoutine(mPos, tDir, sLv, this).GetEnumerator();
    }

    /// <summary>
    /// Chooses between two impact prefabs by whether getLawBringerLv is above zero, which needs
    /// skill 412 and a positive character level. Each prefab is spawned at the hit point with the
    /// caster's current rotation, not along the hit direction.
    /// </summary>
    public virtual void RPC_crusader_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        if (this.getLawBringerLv() > 0)
        {
            // The cast to UnityEngine.Object makes the bool test use Unity's null check, so a
            // destroyed asset also counts as missing and is loaded again.
            if (!(bool)(UnityEngine.Object)this.lawBringerHitEffect)
                this.lawBringerHitEffect = (GameObject)(UnityEngine.Object)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/lawBringer_hit", typeof(GameObject));

            if ((bool)(UnityEngine.Object)this.lawBringerHitEffect)
                UnityEngine.Object.Instantiate((UnityEngine.Object)this.lawBringerHitEffect, hitPos, this.mTransform.rotation);
            else
                Debug.LogError((object) "Cannot find lawBringer_hit Effect");
        }
        else
        {
            if (!(bool)(UnityEngine.Object)this.crusaderHitEffect)
                this.crusaderHitEffect = (GameObject)(UnityEngine.Object)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/crusader_hit", typeof(GameObject));

            if ((bool)(UnityEngine.Object)this.crusaderHitEffect)
                UnityEngine.Object.Instantiate((UnityEngine.Object)this.crusaderHitEffect, hitPos, this.mTransform.rotation);
            else
                Debug.LogError((object) "Cannot find crusader_hit Effect");
        }
    }
    
    public virtual IEnumerator RPC_powerBreak(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        return new PowerBreakRoutine(mPos, tDir, sLv, this).GetEnumerator();
    }

    /// <summary>
    /// powerBreakHitEffect is never loaded here; when the field is empty the hit shows nothing and
    /// logs nothing.
    /// </summary>
    public virtual void RPC_powerBreak_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        if ((bool) (UnityEngine.Object) this.powerBreakHitEffect)
            UnityEngine.Object.Instantiate((UnityEngine.Object) this.powerBreakHitEffect, hitPos, this.mTransform.rotation);
    }
    
    public virtual IEnumerator RPC_armorBreak(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
	    return new ArmorBreakRoutine(mPos, tDir, sLv, this).GetEnumerator();
    }
    
    /// <summary>
    /// Same pattern as powerBreak: no loading and no error log, so an unset armorBreakHitEffect
    /// silently skips the effect.
    /// </summary>
    public virtual void RPC_armorBreak_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        if ((bool) (UnityEngine.Object) this.armorBreakHitEffect)
            UnityEngine.Object.Instantiate((UnityEngine.Object) this.armorBreakHitEffect, hitPos, this.mTransform.rotation);
    }
    
    public virtual IEnumerator RPC_secondWind(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
    	// sLv is not forwarded; the generator gets only the position, the direction and this
    	// instance.
    	return new SecondWindGenerator(mPos, tDir, this).GetEnumerator();
    }
	
	public virtual IEnumerator RPC_crossBreak(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
    	return new CrossBreakGenerator(mPos, tDir, sLv, this).GetEnumerator();
    }

    public virtual IEnumerator RPC_grandCross(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
	    return new GrandCrossGenerator(mPos, tDir, this).GetEnumerator();
    }

    /// <summary>
    /// Keeps at most one mark from this method alive by destroying the previous one before anything
    /// else.
    /// </summary>
    public virtual void RPC_grandMark(Vector3 mPos, Vector3 tDir, int tID)
    {
        if ((bool)(UnityEngine.Object)this.mGrandMark)
            UnityEngine.Object.Destroy((UnityEngine.Object)this.mGrandMark);
        // Because the old mark is removed before this test, a tID of zero or less works as a plain
        // clear command.
        if (tID <= 0)
            return;
        // Position and step count are stored before the prefab is loaded, so they are updated even
        // when the mark effect is missing.
        this.grandMarkPosition = mPos;
        // The positive tID sent with the mark is reused as the step count.
        this.mStepCount = tID;

	    if (!(bool)(UnityEngine.Object)this.grandCrossMarkEffect) this.grandCrossMarkEffect = (GameObject) (UnityEngine.Object) Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/grandCross_mark", typeof (GameObject));
	    // The instance is kept in mGrandMark, spawned with no rotation, so that the next call can
	    // destroy it.
	    if ((bool)(UnityEngine.Object)this.grandCrossMarkEffect) this.mGrandMark = (UnityEngine.GameObject) (UnityEngine.GameObject) UnityEngine.Object.Instantiate((UnityEngine.Object)this.grandCrossMarkEffect, mPos, UnityEngine.Quaternion.identity);
	    else Debug.LogError((object) "Cannot find grandCross_mark Effect");

    }

    public virtual IEnumerator RPC_massResurrection(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
	    return new MassResurrectionGenerator(mPos, tDir, sLv, this).GetEnumerator();
    }

    public virtual IEnumerator RPC_bladeFang(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        return new BladeFangRoutine(mPos, tDir, sLv, this).GetEnumerator();
    }

    public virtual void RPC_bladeFang_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        // Owning skill 403 swaps the normal impact for the bloodFang one. Neither prefab is loaded
        // here, so an unset field skips the effect with no error.
        if (!this.mChar.hasSkill(403))
        {
            if ((bool) (UnityEngine.Object) this.bladeFang_hit)
                UnityEngine.Object.Instantiate((UnityEngine.Object) this.bladeFang_hit, hitPos, this.mTransform.rotation);
        }
        else if ((bool) (UnityEngine.Object) this.bloodFang_hit)
            UnityEngine.Object.Instantiate((UnityEngine.Object) this.bloodFang_hit, hitPos, this.mTransform.rotation);
    }

    public virtual IEnumerator RPC_provoke(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        return new ProvokeRoutine(mPos, tDir, tID, sLv, this).GetEnumerator();
    }

    public virtual IEnumerator RPC_artCancel(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        return new ArtCancelGenerator(mPos, tDir, sLv, this).GetEnumerator();
    }

    /// <summary>
    /// The effect spawns on every hit, but the sound is throttled. The method returns early while
    /// artCancelHitSoundTime is at or after the current time, and each sound that plays pushes that
    /// time 0.2 s ahead. For hits at t=10.0, 10.1 and 10.25, the first plays and sets 10.2, the
    /// second is skipped and the third plays.
    /// </summary>
    public virtual void RPC_artCancel_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        UnityEngine.Object.Instantiate((UnityEngine.Object) this.artCancel_hit, hitPos, this.mTransform.rotation);
        if ((double) this.artCancelHitSoundTime >= (double) Time.time)
            return;
        this.artCancelHitSoundTime = Time.time + 0.2f;
        if (!(bool)(UnityEngine.Object)this.nAttackHitSound) this.nAttackHitSound = (AudioClip) (UnityEngine.Object) Resources.Load("GameAssets/Characters/Heroes/Wolf/Sounds/nAttack_hit", typeof (AudioClip));
        // Plays the shared nAttack_hit clip at volume scale 2.
        if ((bool)(UnityEngine.Object)this.nAttackHitSound) this.audio.PlayOneShot(this.nAttackHitSound, 2f);
        else Debug.LogError((object) "Cannot find artCancel_hitFx Sound");
    }
    
    public virtual IEnumerator RPC_counter1(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
    	return new Counter1Generator(mPos, tDir, sLv, this).GetEnumerator();
    }

    public virtual IEnumerator RPC_counter2(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
	    return new Counter2Generator(mPos, tDir, sLv, this).GetEnumerator();
    }

    /// <summary>
    /// Spawns counter_hit with the caster's rotation and plays no sound.
    /// </summary>
    public virtual void RPC_counter_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
	    UnityEngine.Object.Instantiate((UnityEngine.Object) this.counter_hit, hitPos, this.mTransform.rotation);
    }
    
    /// <summary>
    /// The highest owned of 314, 313, 312 and 311 sets a base of 4, 3, 2 or 1, and getWildHeartLv
    /// adds 1 more when 413 is owned; for example, 312 with 413 gives 3. With none of the four, the
    /// result is 0 even if 413 is owned.
    /// </summary>
    public virtual int getFeralInstinctLv()
    {
        if (this.mChar.hasSkill(314))
            return 4 + this.getWildHeartLv();
        if (this.mChar.hasSkill(313))
            return 3 + this.getWildHeartLv();
        return this.mChar.hasSkill(312) ? 2 + this.getWildHeartLv() : (this.mChar.hasSkill(311) ? 1 + this.getWildHeartLv() : 0);
    }
    
    public virtual IEnumerator RPC_feralStrike(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
    	return new FeralStrikeGenerator(mPos, tDir, sLv, this).GetEnumerator();
    }

    /// <summary>
    /// Loads and spawns the impact on every hit, then throttles the sound through its own
    /// feralStrikeHitSoundTime field, so other skills' hit sounds do not block this one.
    /// </summary>
    public virtual void RPC_feralStrike_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        if (!(bool)(UnityEngine.Object)this.feralStrikeHitEffect) this.feralStrikeHitEffect = (GameObject) (UnityEngine.Object) Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/feralStrike_hit", typeof (GameObject));
        if ((bool)(UnityEngine.Object)this.feralStrikeHitEffect) UnityEngine.Object.Instantiate((UnityEngine.Object)this.feralStrikeHitEffect, hitPos, this.mTransform.rotation);
        else Debug.LogError((object) "Cannot find feralStrike_hit effect");
        // Returning here only skips the sound; the effect above has already been spawned.
        if ((double) this.feralStrikeHitSoundTime >= (double) Time.time)
            return;
        this.feralStrikeHitSoundTime = Time.time + 0.2f;
        if (!(bool)(UnityEngine.Object)this.feralStrikeHitSound) this.feralStrikeHitSound = (AudioClip) (UnityEngine.Object) Resources.Load("GameAssets/Characters/Heroes/Wolf/Sounds/feralStrike_hit", typeof (AudioClip));
        if ((bool)(UnityEngine.Object)this.feralStrikeHitSound) this.audio.PlayOneShot(this.feralStrikeHitSound, 2f);
        else Debug.LogError((object) "Cannot find feralStrike_hitFx Sound");
    }
    
    public virtual IEnumerator RPC_bladeSong(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
    	return new BladeSongGenerator(mPos, tDir, sLv, this).GetEnumerator();
    }

    public virtual void RPC_bladeSong_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
	    if ((bool)(UnityEngine.Object)this.bladeSong_hit) UnityEngine.Object.Instantiate((UnityEngine.Object)this.bladeSong_hit, hitPos, this.mTransform.rotation);
        else Debug.LogError((object) "Missiing bladeSong_hit effect");
    }
    
    /// <summary>
    /// Returns 4 down to 1 for the highest of 364, 363, 362 and 361 owned, with no bonus from other
    /// skills, and 0 when none is owned.
    /// </summary>
    public virtual int getDarkEdgeLv()
    {
        if (this.mChar.hasSkill(364))
            return 4;
        if (this.mChar.hasSkill(363))
            return 3;
        return this.mChar.hasSkill(362) ? 2 : (this.mChar.hasSkill(361) ? 1 : 0);
    }
    
    public virtual IEnumerator RPC_darkEdge(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
	    return new DarkEdgeGenerator(mPos, tDir, sLv, this).GetEnumerator();
    }

    /// <summary>
    /// Uses the generic hitSoundTime field rather than one named for this skill. darkEdge_hitFx is
    /// never loaded here and plays at default volume only if the field is already set.
    /// </summary>
    public virtual void RPC_darkEdge_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        if ((bool)(UnityEngine.Object)this.darkEdge_hit) UnityEngine.Object.Instantiate((UnityEngine.Object)this.darkEdge_hit, hitPos, this.mTransform.rotation);
        else Debug.LogError((object) "Missiing darkEdge_hit effect");
        if ((double)this.hitSoundTime >= (double)Time.time)
            return;
        this.hitSoundTime = Time.time + 0.2f;
        if ((bool)(UnityEngine.Object)this.darkEdge_hitFx) audio.PlayOneShot(this.darkEdge_hitFx);
    }

    public virtual IEnumerator RPC_lunarEclipse(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
    	return new LunarEclipseGenerator(mPos, tDir, sLv, this).GetEnumerator();
    }
	
	/// <summary>
	/// Returns 1 only when both 411 and 113 are owned, and 0 otherwise; getChargeAttackLv adds this
	/// to its top tier.
	/// </summary>
	public virtual int getSkySlasherLv()
    {
        return !this.mChar.hasSkill(411) || !this.mChar.hasSkill(113) ? 0 : 1;
    }
	
	public virtual IEnumerator RPC_skySlasher(Vector3 mPos, Vector3 tDir, int tID)
    {
    	return new SkySlasherGenerator(mPos, tDir, this).GetEnumerator();
    }
    
    /// <summary>
    /// The level equals the character's own level when 412 is owned, so it grows with mChar.Lv
    /// rather than in fixed steps; a level-0 character gets 0 even with the skill.
    /// </summary>
    public virtual int getLawBringerLv()
    {
        return this.mChar.hasSkill(412) ? this.mChar.Lv : 0;
    }
    
    /// <summary>
    /// Adds 1 to every nonzero feral instinct tier when 413 is owned.
    /// </summary>
    public virtual int getWildHeartLv()
    {
        return this.mChar.hasSkill(413) ? 1 : 0;
    }
	
	public virtual IEnumerator RPC_thirdRend(Vector3 mPos, Vector3 tDir, int tID)
    {
    	return new ThirdRendGenerator(mPos, tDir, this).GetEnumerator();
    }
	
	public virtual IEnumerator RPC_holySword(Vector3 mPos, Vector3 tDir, int tID)
    {
    	return new HolySwordGenerator(mPos, tDir, this).GetEnumerator();
    }
	
	public virtual IEnumerator RPC_holyArmor(Vector3 mPos, Vector3 tDir, int tID)
    {
    	return new HolyArmorGenerator(mPos, tDir, this).GetEnumerator();
    }
	
	public virtual IEnumerator RPC_artBreaker(Vector3 mPos, Vector3 tDir, int tID)
    {
    	// Unlike most attacks in this class, tID is forwarded to the generator.
    	return new ArtBreakerGenerator(mPos, tDir, tID, this).GetEnumerator();
    }

    public virtual void RPC_artBreaker_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        if (!(bool)(UnityEngine.Object)this.artBreakerHitEffect) this.artBreakerHitEffect = (GameObject) (UnityEngine.Object) Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/artBreaker_hit", typeof (GameObject));
        if ((bool)(UnityEngine.Object)this.artBreakerHitEffect) UnityEngine.Object.Instantiate((UnityEngine.Object)this.artBreakerHitEffect, hitPos, this.mTransform.rotation);
        else Debug.LogError((object) "Cannot find artBreaker_hit effect");
    }

    public virtual IEnumerator RPC_mirrorBlade(Vector3 mPos, Vector3 tDir, int tID)
    {
    	// tID is forwarded here as well, as in artBreaker.
    	return new MirrorBladeGenerator(mPos, tDir, tID, this).GetEnumerator();
    }

    public virtual void RPC_mirrorBlade_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        if (!(bool)(UnityEngine.Object)this.mirrorBladeHitEffect) this.mirrorBladeHitEffect = (GameObject) (UnityEngine.Object) Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/mirrorBlade_hit", typeof (GameObject));
        if ((bool)(UnityEngine.Object)this.mirrorBladeHitEffect) UnityEngine.Object.Instantiate((UnityEngine.Object)this.mirrorBladeHitEffect, hitPos, this.mTransform.rotation);
        else Debug.LogError((object) "Cannot find mirrorBlade_hit effect");
    }

    public virtual IEnumerator RPC_feralAssault(Vector3 mPos, Vector3 tDir, int tID)
    {
    	return new FeralAssaultGenerator(mPos, tDir, this).GetEnumerator();
    }

    public virtual void RPC_feralAssault_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        if (!(bool)(UnityEngine.Object)this.feralAssaultHitEffect) this.feralAssaultHitEffect = (GameObject) (UnityEngine.Object) Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/feralAssault_hit", typeof (GameObject));
        if ((bool)(UnityEngine.Object)this.feralAssaultHitEffect) UnityEngine.Object.Instantiate((UnityEngine.Object)this.feralAssaultHitEffect, hitPos, this.mTransform.rotation);
        else Debug.LogError((object) "Cannot find feralAssault_hit effect");
    }

    public virtual IEnumerator RPC_dualBrand(Vector3 mPos, Vector3 tDir, int tID)
    {
    	return new DualBrandGenerator(mPos, tDir, this).GetEnumerator();
    }

    /// <summary>
    /// Orients the impact along hitDir through LookRotation instead of using the caster's rotation,
    /// then throttles the sound with its own dualBrandHitSoundTime, as the other hit handlers do.
    /// </summary>
    public virtual void RPC_dualBrand_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        if (!(bool)(UnityEngine.Object)this.dualBrandHitEffect)
            this.dualBrandHitEffect = (GameObject)(UnityEngine.Object)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/dualBrand_hit", typeof(GameObject));
        if ((bool)(UnityEngine.Object)this.dualBrandHitEffect)
            UnityEngine.Object.Instantiate((UnityEngine.Object)this.dualBrandHitEffect, hitPos,Quaternion.LookRotation(hitDir));
        else Debug.LogError((object) "Cannot find dualBrand_hit effect");
        if ((double)this.dualBrandHitSoundTime >= (double)Time.time)
            return;
        this.dualBrandHitSoundTime = Time.time + 0.2f;
        if (!(bool)(UnityEngine.Object)this.dualBrandHitSound) this.dualBrandHitSound = (AudioClip) (UnityEngine.Object) Resources.Load("GameAssets/Characters/Heroes/Wolf/Sounds/dualBrand_hit", typeof (AudioClip));
        if ((bool)(UnityEngine.Object)this.dualBrandHitSound) this.audio.PlayOneShot(this.dualBrandHitSound, 2f);
        else Debug.LogError((object) "Cannot find dualBrand_hitFx Sound");
    }
    
    public virtual IEnumerator RPC_twinResonance(Vector3 mPos, Vector3 tDir, int tID)
    {
    	return new TwinResonanceGenerator(mPos, tDir, this).GetEnumerator();
    }

    /// <summary>
    /// A separate RPC from RPC_twinResonance: it runs the twinResonance method with the fire
    /// position and direction, while the main call uses TwinResonanceGenerator.
    /// </summary>
    public virtual IEnumerator RPC_twinResonance_fire(Vector3 firePos, Vector3 fireDir, int tID)
    {
        return new TwinResonanceFireRoutine(firePos, fireDir, this).GetEnumerator();
    }

    /// <summary>
    /// Same load, spawn and 0.2 s sound throttle as the other hit handlers, tracked in
    /// twinResonanceHitSoundTime.
    /// </summary>
    public virtual void RPC_twinResonance_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        if (!(bool)(UnityEngine.Object)this.twinResonanceHitEffect) this.twinResonanceHitEffect = (GameObject) (UnityEngine.Object) Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/twinResonance_hit", typeof (GameObject));
        if ((bool)(UnityEngine.Object)this.twinResonanceHitEffect) UnityEngine.Object.Instantiate((UnityEngine.Object)this.twinResonanceHitEffect, hitPos, this.mTransform.rotation);
        else Debug.LogError((object) "Cannot find twinResonance_hit effect");
        if ((double)this.twinResonanceHitSoundTime >= (double)Time.time)
            return;
        this.twinResonanceHitSoundTime = Time.time + 0.2f;
        if (!(bool)(UnityEngine.Object)this.twinResonanceHitSound) this.twinResonanceHitSound = (AudioClip) (UnityEngine.Object) Resources.Load("GameAssets/Characters/Heroes/Wolf/Sounds/twinResonance_hit", typeof (AudioClip));
        if ((bool)(UnityEngine.Object)this.twinResonanceHitSound) this.audio.PlayOneShot(this.twinResonanceHitSound, 2f);
        else Debug.LogError((object) "Cannot find twinResonance_hitFx Sound");
    }
    
    /// <summary>
    /// Plays the support voice only when the pvoice preference is not zero (a missing setting
    /// defaults to 1, which passes), the game type is above 4, and Game.mTeam equals the caster's
    /// original layer minus 7. The owner hears it at volume 1 and others at 0.75. Unlike
    /// stunningGround and seaAegis, being the owner alone does not make it play.
    /// </summary>
    private void onSupport()
    {
        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == this.mChar.mOriginalLayer - 7)
        {
            if (!(bool)(UnityEngine.Object)this.supportVoice) this.supportVoice = (AudioClip) (UnityEngine.Object) Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/support", typeof (AudioClip));
            if ((bool)(UnityEngine.Object)this.supportVoice) this.audio.PlayOneShot(this.supportVoice, this.mChar.isMine ? 1f : 0.75f);
            else Debug.LogError((object) "Cannot find support voice");
        }
    }
	
	/// <summary>
	/// All three arguments are ignored, and the routine starts from this instance alone.
	/// </summary>
	public virtual IEnumerator RPC_obsidianFang(Vector3 mPos, Vector3 tDir, int tID)
    {
    	return new ObsidianFangRoutine(this).GetEnumerator();
    }

    public virtual void RPC_obsidianFang_hit(Vector3 hitPos, Vector3 hitDir, int tID)
    {
        if (!(bool)(UnityEngine.Object)this.obsidianFangHitEffect) this.obsidianFangHitEffect = (GameObject) (UnityEngine.Object) Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/obsidianFang_hit", typeof (GameObject));
        // The impact faces along hitDir rather than the caster's rotation.
        if ((bool)(UnityEngine.Object)this.obsidianFangHitEffect) UnityEngine.Object.Instantiate((UnityEngine.Object)this.obsidianFangHitEffect, hitPos, UnityEngine.Quaternion.LookRotation(hitDir));
        else Debug.LogError((object) "Cannot find obsidianFang_hit Effect");
    }
    
    /// <summary>
    /// Adds a timeout of 600 under stunningGround, draws the ring and shakes the camera on every
    /// client; only the owner derives the level and deals hits. The ring and voices come from the
    /// Bison asset folders.
    /// </summary>
    public virtual void RPC_stunningGround(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.addTimeOut("stunningGround", 600f);
        if (!(bool)(UnityEngine.Object)this.stunningGroundRingEffect) this.stunningGroundRingEffect = (GameObject) (UnityEngine.Object) Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/stunningGround_ring", typeof (GameObject));
        if ((bool)(UnityEngine.Object)this.stunningGroundRingEffect) mChar.createEffect(this.stunningGroundRingEffect, mTransform.position, Quaternion.identity);
        else Debug.LogError((object) "Cannot find stunningGround_ring Effect");
        // Shakes the main camera only when it is within 20 units of the caster, because 400 is
        // compared against the squared distance.
        if (((Camera.main).transform.position - mTransform.position).sqrMagnitude < 400.0) (Camera.main).SendMessage("AddCamereShake", (object) 0.3f);
        // Voices play for the owner, or for a teammate under the same game-type and team test as
        // onSupport. Random.Range(0, 2) has an exclusive upper bound, so each of the two clips has
        // an even chance.
        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
        {
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                if (!(bool)(UnityEngine.Object)this.stunningGroundVoice1) this.stunningGroundVoice1 = (AudioClip) (UnityEngine.Object) Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/stunningGround1", typeof (AudioClip));
                if ((bool)(UnityEngine.Object)this.stunningGroundVoice1) this.audio.PlayOneShot(this.stunningGroundVoice1, this.mChar.isMine ? 1f : 0.75f);
                else Debug.LogError((object) "Cannot find stunningGround1 voice");
            }
            else
            {
                if (!(bool)(UnityEngine.Object)this.stunningGroundVoice2) this.stunningGroundVoice2 = (AudioClip) (UnityEngine.Object) Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/stunningGround2", typeof (AudioClip));
                if ((bool)(UnityEngine.Object)this.stunningGroundVoice2) this.audio.PlayOneShot(this.stunningGroundVoice2, this.mChar.isMine ? 1f : 0.75f);
                else Debug.LogError((object) "Cannot find stunningGround2 voice");
            }
        }
        if (!this.mChar.isMine)
            return;
        // Takes the stored Bison type level clamped to 0..60 and, if it is above the caster's
        // level, averages it down toward it. For example, 50 against level 30 gives
        // floor(0.5*80)=40, while 20 against level 30 stays 20. A result of 0 logs an error and
        // deals nothing.
        int num1 = Mathf.Clamp(CharacterData.getTypeLv("Bison"), 0, 60);
        if (num1 > this.mChar.Lv)
            num1 = Mathf.FloorToInt(0.5f * (float) (num1 + this.mChar.Lv));
        if (num1 > 0)
        {
            // The target mask is a fixed value minus the caster's own layer bit. Each found object
            // is hit with id 172, num1 passed twice, and an upward direction.
            UnityScript.Lang.Array array = Damage.FindAreaTarget(this.mTransform.position, 6f, 4f, 130816 - (1 << this.gameObject.layer));
            IEnumerator enumerator = UnityRuntimeServices.GetEnumerator((object) array);
            while (enumerator.MoveNext())
            {
                object obj = enumerator.Current;
                // Array items are untyped, so anything not already a GameObject is coerced through
                // the Boo runtime before the hit.
                GameObject gameObject = obj is GameObject ? (GameObject) obj : (GameObject) RuntimeServices.Coerce(obj, typeof (GameObject));
                this.mChar.hit(172, gameObject, num1, num1, 0, Vector3.up);
            }
        }
        else
            Debug.LogError((object) "Support Skill Error");
    }
    
    /// <summary>
    /// Adds its timeout, plays the teammate-only support voice and shows the ring on every client;
    /// only the owner heals.
    /// </summary>
    public virtual void RPC_psalmOfEnergy(Vector3 mPos, Vector3 tDir, int tID)
    {
        this.mChar.addTimeOut("psalmOfEnergy", 600f);
        onSupport();
        if (!(bool)(UnityEngine.Object)this.psalmOfEnergyRingEffect) this.psalmOfEnergyRingEffect = (GameObject) (UnityEngine.Object) Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/psalmOfEnergy_ring", typeof (GameObject));
        if ((bool)(UnityEngine.Object)this.psalmOfEnergyRingEffect) this.mChar.createEffect(this.psalmOfEnergyRingEffect, mTransform.position, Quaternion.identity);
        else Debug.LogError((object) "Cannot find psalmOfEnergy_ring Effect");
        if (!this.mChar.isMine)
            return;
        int num1 = Mathf.Clamp(CharacterData.getTypeLv("Panda"), 0, 60);
        if (num1 > this.mChar.Lv)
            num1 = Mathf.FloorToInt(0.5f * (float) (num1 + this.mChar.Lv));
        if (num1 > 0)
        {
            // The caster heals for the full num1 first. Objects on the caster's own layer found by
            // the area search with 12 and 4 then get floor(num1*0.5); for example, num1=25 gives
            // them 12.
            this.mChar.RPC_AddHeal(173, 0, 0, num1, 0, 0, this.mChar.ActorNr);
            int playerByScore = 1 << this.gameObject.layer;
            UnityScript.Lang.Array array = Damage.FindAreaTarget(this.mTransform.position, 12f, 4f, playerByScore);
            // num2 caps the others at five. It counts each non-self object in the list, including
            // one without a CharacterControl, which takes a slot without being healed.
            int num2 = 0;
            IEnumerator enumerator = UnityRuntimeServices.GetEnumerator((object) array);
            while (enumerator.MoveNext())
            {
                object obj = enumerator.Current;
                GameObject gameObject = obj is GameObject ? (GameObject) obj : (GameObject) RuntimeServices.Coerce(obj, typeof (GameObject));
                if (gameObject != this.gameObject && num2 < 5)
                {
                    CharacterControl characterControl = (CharacterControl) gameObject.GetComponent(typeof (CharacterControl));
                    if ((bool) (UnityEngine.Object) characterControl)
                        characterControl.RPC_AddHeal(173, 0, 0, Mathf.FloorToInt((float) num1 * 0.5f), 0, 0,
                            this.mChar.ActorNr);
                    ++num2;
                }
            }
        }
        else
            Debug.LogError((object) "Support Skill Error");
    }
    
    /// <summary>
    /// Follows stunningGround's flow with Whale assets: a timeout, a ring that uses the caster's
    /// rotation, and two random voices. On the owner, it adds a seaAegis status with arguments 9
    /// and 12 and the derived level instead of area hits.
    /// </summary>
    public virtual void RPC_seaAegis(Vector3 mPos, Vector3 tDir, int tID)
    {
        this.mChar.addTimeOut("seaAegis", 600f);
        if (!(bool)(UnityEngine.Object)this.seaAegisRingEffect) this.seaAegisRingEffect = (GameObject) (UnityEngine.Object) Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/seaAegis_ring", typeof (GameObject));
        if ((bool)(UnityEngine.Object)this.seaAegisRingEffect) this.mChar.createEffect(this.seaAegisRingEffect, mTransform.position, mTransform.rotation);
        else Debug.LogError((object) "Cannot find assassinate_hit Effect");
        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
        {
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                if (!(bool)(UnityEngine.Object)this.seaAegisVoice1) this.seaAegisVoice1 = (AudioClip) (UnityEngine.Object) Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/seaAegis1", typeof (AudioClip));
                if ((bool)(UnityEngine.Object)this.seaAegisVoice1) this.audio.PlayOneShot(this.seaAegisVoice1, this.mChar.isMine ? 1f : 0.75f);
                else Debug.LogError((object) "Cannot find seaAegis1 voice");
            }
            else
            {
                if (!(bool)(UnityEngine.Object)this.seaAegisVoice2) this.seaAegisVoice2 = (AudioClip) (UnityEngine.Object) Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/seaAegis2", typeof (AudioClip));
                if ((bool)(UnityEngine.Object)this.seaAegisVoice2) this.audio.PlayOneShot(this.seaAegisVoice2, this.mChar.isMine ? 1f : 0.75f);
                else Debug.LogError((object) "Cannot find seaAegis2 voice");
            }
        }
        if (!this.mChar.isMine)
            return;
        // Uses the Whale type level with the same clamp and averaging; a result of 0 logs an error
        // and adds no status.
        int num1 = Mathf.Clamp(CharacterData.getTypeLv("Whale"), 0, 60);
        if (num1 > this.mChar.Lv)
            num1 = Mathf.FloorToInt(0.5f * (float) (num1 + this.mChar.Lv));
        if (num1 > 0)
            this.mChar.RPC_AddStatus("seaAegis", 9, 12, num1, this.mChar.ActorNr);
        else
            Debug.LogError((object) "Support Skill Error");
    }
    
    public virtual IEnumerator RPC_assassinate(Vector3 mPos, Vector3 tDir, int tID)
    {
    	// Only tID reaches the routine; the position and direction are ignored.
    	return new AssassinateRoutine(tID, this).GetEnumerator();
    }
    
    /// <summary>
    /// Opens like psalmOfEnergy, with a timeout and the teammate-only voice from onSupport. On the
    /// owner, it applies a zephyrLore status with the derived Chameleon level, using the same
    /// arguments as seaAegis.
    /// </summary>
    public virtual void RPC_zephyrLore(Vector3 mPos, Vector3 tDir, int tID)
    {
        this.mChar.addTimeOut("zephyrLore", 600f);
        onSupport();
        if (!(bool)(UnityEngine.Object)this.zephyrLoreRingEffect) this.zephyrLoreRingEffect = (GameObject) (UnityEngine.Object) Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/zephyrLore_ring", typeof (GameObject));
        if ((bool)(UnityEngine.Object)this.zephyrLoreRingEffect) this.mChar.createEffect(this.zephyrLoreRingEffect, mTransform.position, Quaternion.identity);
        else Debug.LogError((object) "Cannot find zephyrLore_ring Effect");
        if (!this.mChar.isMine)
            return;

        int num1 = Mathf.Clamp(CharacterData.getTypeLv("Chameleon"), 0, 60);
        if (num1 > this.mChar.Lv)
            num1 = Mathf.FloorToInt(0.5f * (float) (num1 + this.mChar.Lv));
        if (num1 > 0)
            this.mChar.RPC_AddStatus("zephyrLore", 9, 12, num1, this.mChar.ActorNr);
        else
            Debug.LogError((object) "Support Skill Error");
    }
    
    public virtual IEnumerator RPC_mineWalker(Vector3 mPos, Vector3 tDir, int tID)
    {
	    // No RPC argument reaches the routine.
	    return new MineWalkerRoutine(this).GetEnumerator();
    }
    // The coroutine classes named above, each running the method that holds its body.
    internal sealed class CAttack2Routine : Routine { public CAttack2Routine(Vector3 mPos, Vector3 tDir, Wolf self_) : base(self_.cAttack2(mPos, tDir)) {} }
    internal sealed class CAttack0Routine : Routine { public CAttack0Routine(Vector3 mPos, Wolf self_) : base(self_.cAttack0(mPos)) {} }
    internal sealed class BraveSpiritRoutine : Routine { public BraveSpiritRoutine(Vector3 mPos, Vector3 tDir, int sLv, Wolf self_) : base(self_.nAction0(mPos, tDir, sLv)) {} }
    internal sealed class CrusaderRoutine : Routine { public CrusaderRoutine(Vector3 mPos, Vector3 tDir, int sLv, Wolf self_) : base(self_.crusader(mPos, tDir, sLv)) {} }
    internal sealed class PowerBreakRoutine : Routine { public PowerBreakRoutine(Vector3 mPos, Vector3 tDir, int sLv, Wolf self_) : base(self_.powerBreak(mPos, tDir, sLv)) {} }
    internal sealed class ArmorBreakRoutine : Routine { public ArmorBreakRoutine(Vector3 mPos, Vector3 tDir, int sLv, Wolf self_) : base(self_.armorBreak(mPos, tDir, sLv)) {} }
    internal sealed class BladeFangRoutine : Routine { public BladeFangRoutine(Vector3 mPos, Vector3 tDir, int sLv, Wolf self_) : base(self_.bladeFang(mPos, tDir, sLv)) {} }
    /// <summary>
    /// The only wrapper that forwards both tID and sLv to its method.
    /// </summary>
    internal sealed class ProvokeRoutine : Routine { public ProvokeRoutine(Vector3 mPos, Vector3 tDir, int tID, int sLv, Wolf self_) : base(self_.provoke(mPos, tDir, tID, sLv)) {} }
    internal sealed class TwinResonanceFireRoutine : Routine { public TwinResonanceFireRoutine(Vector3 firePos, Vector3 fireDir, Wolf self_) : base(self_.twinResonance(firePos, fireDir)) {} }
    internal sealed class ObsidianFangRoutine : Routine { public ObsidianFangRoutine(Wolf self_) : base(self_.obsidianFang()) {} }
    internal sealed class AssassinateRoutine : Routine { public AssassinateRoutine(int tID, Wolf self_) : base(self_.assassinate(tID)) {} }
    internal sealed class MineWalkerRoutine : Routine { public MineWalkerRoutine(Wolf self_) : base(self_.mineWalker()) {} }
}
