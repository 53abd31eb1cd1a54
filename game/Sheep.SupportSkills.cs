/*
 * Sheep's skill handlers cover several things: hit handlers that place impact effects, support
 * skills that borrow other hero types' assets and levels, emotions, item, mount and coin use, and
 * a timed weapon damage tick. Effects, sounds and voices are loaded from Resources on first use
 * into cached fields. They are shown on every copy of the character that runs the method, while
 * level lookups, heals, hits and statuses run only where mChar.isMine is true. Support skill
 * levels come from CharacterData.getTypeLv for the borrowed type, clamped to 0..60 and pulled
 * halfway toward the caster's level when higher. The use methods check a name, run the matching
 * RPC_ coroutine locally and broadcast it through ActionEvent; the IEnumerator RPC_ methods only
 * build routine objects whose enumerators the caller must run.
 */
#pragma warning disable 108, 109

using System;
using System.Collections.Generic;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class Sheep : global::UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Shows the divinityAxe hit effect at hitPos, turned to face hitDir. The prefab is loaded from
    /// Resources on first use and kept in divinityAxeHitEffect; a failed load only logs an error
    /// and spawns nothing.
    /// </summary>
    public virtual void RPC_divinityAxe_hit(global::UnityEngine.Vector3 hitPos, global::UnityEngine.Vector3 hitDir, int hitID)
    {
        // A Unity object that was never set or has been destroyed converts to false, so the prefab
        // is reloaded in either case rather than instantiated from a dead reference.
        if (!(bool)((global::UnityEngine.Object)divinityAxeHitEffect)) divinityAxeHitEffect = (global::UnityEngine.GameObject)((global::UnityEngine.GameObject)global::UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/divinityAxe_hit", typeof(global::UnityEngine.GameObject)));
        if ((bool)((global::UnityEngine.Object)divinityAxeHitEffect)) UnityEngine.Object.Instantiate((global::UnityEngine.Object)divinityAxeHitEffect, hitPos, UnityEngine.Quaternion.LookRotation(hitDir)); else UnityEngine.Debug.LogError((object)"Cannot find divinityAxe_hit effect");
    }
    /// <summary>
    /// Only mPos and tDir reach edenSanctuary. The returned enumerator does nothing until the
    /// caller runs it, for instance through StartCoroutine.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_edenSanctuary(global::UnityEngine.Vector3 mPos, global::UnityEngine.Vector3 tDir, int tID) => new Sheep.EdenSanctuaryRoutine(mPos, tDir, this).GetEnumerator();
    /// <summary>
    /// Same shape as RPC_edenSanctuary: mPos, tDir and this instance go to BookBashGenerator, whose
    /// enumerator is handed back unstarted.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_bookBash(global::UnityEngine.Vector3 mPos, global::UnityEngine.Vector3 tDir, int tID) => new Sheep.BookBashGenerator(mPos, tDir, this).GetEnumerator();
    /// <summary>
    /// Mirrors RPC_divinityAxe_hit, with the bookBash_hit prefab cached in bookBashHitEffect.
    /// </summary>
    public virtual void RPC_bookBash_hit(global::UnityEngine.Vector3 hitPos, global::UnityEngine.Vector3 hitDir, int hitID)
    {
        if (!(bool)((global::UnityEngine.Object)bookBashHitEffect)) bookBashHitEffect = (global::UnityEngine.GameObject)((global::UnityEngine.GameObject)global::UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/bookBash_hit", typeof(global::UnityEngine.GameObject)));
        if ((bool)((global::UnityEngine.Object)bookBashHitEffect)) UnityEngine.Object.Instantiate((global::UnityEngine.Object)bookBashHitEffect, hitPos, UnityEngine.Quaternion.LookRotation(hitDir)); else UnityEngine.Debug.LogError((object)"Cannot find bookBash_hit effect");
    }
    /// <summary>
    /// Unlike the neighbouring cast wrappers, tID is passed on here together with mPos, tDir and
    /// this instance.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_worldEncarta_cast(global::UnityEngine.Vector3 mPos, global::UnityEngine.Vector3 tDir, int tID) => new Sheep.WorldEncartaCastGenerator(mPos, tDir, tID, this).GetEnumerator();
    /// <summary>
    /// Builds an OnWorldEncartaGenerator from tID and this instance and returns its enumerator for
    /// the caller to run.
    /// </summary>
    public virtual System.Collections.IEnumerator OnWorldEncarta(int tID) => new Sheep.OnWorldEncartaGenerator(tID, this).GetEnumerator();
    /// <summary>
    /// Plays the worldEncarta hit effect and a rate-limited hit sound. Unlike the other hit
    /// handlers, the effect takes the caster's own rotation rather than a rotation built from
    /// hitDir.
    /// </summary>
    public virtual void RPC_worldEncarta_hit(global::UnityEngine.Vector3 hitPos, global::UnityEngine.Vector3 hitDir, int hitID)
    {
        if (!(bool)((global::UnityEngine.Object)worldEncartaHitEffect)) worldEncartaHitEffect = (global::UnityEngine.GameObject)((global::UnityEngine.GameObject)global::UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/worldEncarta_hit", typeof(global::UnityEngine.GameObject)));
        if ((bool)((global::UnityEngine.Object)worldEncartaHitEffect)) UnityEngine.Object.Instantiate((global::UnityEngine.Object)worldEncartaHitEffect, hitPos, transform_0.rotation); else UnityEngine.Debug.LogError((object)"Cannot find worldEncarta_hit effect");
        // The sound plays only when Time.time is strictly past worldEncartaHitSoundTime, which
        // then moves 0.2 s ahead. Hits at 10.0, 10.1 and 10.25 s play sound at 10.0 and 10.25
        // only, and a hit at exactly 10.2 is skipped, so many simultaneous hits give one sound.
        if (!(worldEncartaHitSoundTime >= UnityEngine.Time.time))
        {
            worldEncartaHitSoundTime = UnityEngine.Time.time + 0.2f;
            if (!(bool)((global::UnityEngine.Object)worldEncartaHitSound)) worldEncartaHitSound = (global::UnityEngine.AudioClip)((global::UnityEngine.AudioClip)global::UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Sounds/worldEncarta_hit", typeof(global::UnityEngine.AudioClip)));
            // A volume scale of 2 passed to PlayOneShot plays the clip at twice the source's
            // level.
            if ((bool)((global::UnityEngine.Object)worldEncartaHitSound)) this.audio.PlayOneShot(worldEncartaHitSound, 2f); else UnityEngine.Debug.LogError((object)"Cannot find worldEncarta_hitFx Sound");
        }
    }
    /// <summary>
    /// Plays the shared support voice used by psalmOfEnergy, zephyrLore, replenishment and
    /// elementalBound; the other support skills below pick between two voices of their own.
    /// </summary>
    private void onSupport()
    {
        // The PlayerPrefs key pvoice defaults to 1 when unset, so voices are on unless 0 is
        // stored. The voice also needs a game type above 4 and Game.mTeam equal to the character's
        // original layer minus 7; unlike the two-voice skills, owning the character does not
        // enable it on its own.
        if (global::UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0 && global::Game.mGameType > 4 && global::Game.mTeam == mChar.mOriginalLayer - 7)
        {
            if (!(bool)((global::UnityEngine.Object)supportVoice)) supportVoice = (global::UnityEngine.AudioClip)((global::UnityEngine.AudioClip)global::UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/support", typeof(global::UnityEngine.AudioClip)));
            // Characters owned by this client play at full volume, all others at 0.75.
            if ((bool)((global::UnityEngine.Object)supportVoice)) this.audio.PlayOneShot(supportVoice, !mChar.isMine ? 0.75f : 1f); else UnityEngine.Debug.LogError((object)"Cannot find support voice");
        }
    }
    /// <summary>
    /// ObsidianFangGenerator is built from this instance alone.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_obsidianFang(global::UnityEngine.Vector3 mPos, global::UnityEngine.Vector3 tDir, int tID) => new Sheep.ObsidianFangGenerator(this).GetEnumerator();
    public virtual void RPC_obsidianFang_hit(global::UnityEngine.Vector3 hitPos, global::UnityEngine.Vector3 hitDir, int tID)
    {
        // The prefab path points into the Wolf hero's effects folder, and the loaded object is
        // cached in obsidianFangHitEffect.
        if (!(bool)((global::UnityEngine.Object)obsidianFangHitEffect)) obsidianFangHitEffect = (global::UnityEngine.GameObject)((global::UnityEngine.GameObject)global::UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/obsidianFang_hit", typeof(global::UnityEngine.GameObject)));
        if ((bool)((global::UnityEngine.Object)obsidianFangHitEffect)) UnityEngine.Object.Instantiate((global::UnityEngine.Object)obsidianFangHitEffect, hitPos, UnityEngine.Quaternion.LookRotation(hitDir)); else UnityEngine.Debug.LogError((object)"Cannot find obsidianFang_hit Effect");
    }
    /// <summary>
    /// The timeout, ring effect, camera shake and voice run on every copy that receives the cast.
    /// The level calculation and hits run only where mChar.isMine holds, so only the owning copy
    /// issues damage.
    /// </summary>
    public virtual void RPC_stunningGround(global::UnityEngine.Vector3 mPos, global::UnityEngine.Vector3 tDir, int tID)
    {
        mChar.addTimeOut("stunningGround", 600f);
        if (!(bool)((global::UnityEngine.Object)stunningGroundRingEffect)) stunningGroundRingEffect = (global::UnityEngine.GameObject)((global::UnityEngine.GameObject)global::UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/stunningGround_ring", typeof(global::UnityEngine.GameObject)));
        if ((bool)((global::UnityEngine.Object)stunningGroundRingEffect)) mChar.createEffect(stunningGroundRingEffect, transform_0.position, UnityEngine.Quaternion.identity); else UnityEngine.Debug.LogError((object)"Cannot find stunningGround_ring Effect");
        // Shakes the main camera only when it is within 20 units of the caster, since 400 is the
        // squared distance (20 × 20). SendMessage by default logs an error if no component on the
        // camera handles AddCamereShake.
        if (!((((global::UnityEngine.Component)global::UnityEngine.Camera.main).transform.position - transform_0.position).sqrMagnitude >= 400f)) ((global::UnityEngine.Component)global::UnityEngine.Camera.main).SendMessage("AddCamereShake", (object)0.3f);
        // The voice needs pvoice not equal to 0, and either this client owns the caster or, in
        // game types above 4, the local team matches the caster's original layer minus 7.
        // Random.Range(0, 2) on ints returns 0 or 1, so each of the two lines has an even chance.
        if (global::UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0) if (mChar.isMine || global::Game.mGameType > 4 && global::Game.mTeam == mChar.mOriginalLayer - 7) if (global::UnityEngine.Random.Range(0, 2) == 0)
                    {
                        if (!(bool)((global::UnityEngine.Object)stunningGround1Voice)) stunningGround1Voice = (global::UnityEngine.AudioClip)((global::UnityEngine.AudioClip)global::UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/stunningGround1", typeof(global::UnityEngine.AudioClip)));
                        if ((bool)((global::UnityEngine.Object)stunningGround1Voice)) this.audio.PlayOneShot(stunningGround1Voice, !mChar.isMine ? 0.75f : 1f); else UnityEngine.Debug.LogError((object)"Cannot find stunningGround1 voice");
                    }
                    else
                    {
                        if (!(bool)((global::UnityEngine.Object)stunningGround2Voice)) stunningGround2Voice = (global::UnityEngine.AudioClip)((global::UnityEngine.AudioClip)global::UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/stunningGround2", typeof(global::UnityEngine.AudioClip)));
                        if ((bool)((global::UnityEngine.Object)stunningGround2Voice)) this.audio.PlayOneShot(stunningGround2Voice, !mChar.isMine ? 0.75f : 1f); else UnityEngine.Debug.LogError((object)"Cannot find stunningGround2 voice");
                    }
        if (mChar.isMine)
        {
            // The skill level is this player's stored Bison type level clamped to 0..60; when it
            // exceeds the caster's level it is pulled halfway down and floored. Type level 40 with
            // Lv 20 gives floor(0.5 × 60) = 30, while type level 15 with Lv 20 stays 15.
            int @int = UnityEngine.Mathf.Clamp(global::CharacterData.getTypeLv("Bison"), 0, 60);
            if (@int > mChar.Lv) @int = UnityEngine.Mathf.FloorToInt(0.5f * (@int + mChar.Lv));
            // A level of 0, including any negative stored value clamped up to 0, deals nothing and
            // only logs an error.
            if (@int > 0)
            {
                // The target mask is 130816 with the caster's own layer bit subtracted, so when
                // that bit is part of the constant, the search leaves out objects on the caster's
                // layer.
                int num = 130816 - (1 << this.gameObject.layer);
                // Area search around the caster with 6 and 4 as its size arguments; the elements
                // come back untyped in a UnityScript Array.
                global::UnityScript.Lang.Array array = global::Damage.FindAreaTarget(transform_0.position, 6f, 4f, num);
                System.Collections.IEnumerator enumerator = global::UnityScript.Lang.UnityRuntimeServices.GetEnumerator((object)array);
                while (enumerator.MoveNext())
                {
                    object obj = (object)enumerator.Current;
                    // Elements that are not already GameObjects are converted through the Boo
                    // runtime so the cast on the next line succeeds.
                    if (!(obj is global::UnityEngine.GameObject)) obj = (object)((global::UnityEngine.GameObject)global::Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(global::UnityEngine.GameObject)));
                    global::UnityEngine.GameObject gameObject = (global::UnityEngine.GameObject)obj;
                    // Every target found is hit with id 172, the skill level in both amount slots,
                    // 0, and an upward direction; the number of targets is not capped.
                    mChar.hit(172, gameObject, @int, @int, 0, UnityEngine.Vector3.up);
                    global::UnityScript.Lang.UnityRuntimeServices.Update(enumerator, (object)gameObject);
                }
            }
            else UnityEngine.Debug.LogError((object)"Support Skill Error");
        }
    }
    /// <summary>
    /// Heals the caster and up to five others on the caster's own layer. The support voice and ring
    /// effect run on every copy, the healing only on the owner.
    /// </summary>
    public virtual void RPC_psalmOfEnergy(global::UnityEngine.Vector3 mPos, global::UnityEngine.Vector3 tDir, int tID)
    {
        Sheep sheep = this;
        mChar.addTimeOut("psalmOfEnergy", 600f);
        sheep.onSupport();
        if (!(bool)((global::UnityEngine.Object)psalmOfEnergyRingEffect)) psalmOfEnergyRingEffect = (global::UnityEngine.GameObject)((global::UnityEngine.GameObject)global::UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/psalmOfEnergy_ring", typeof(global::UnityEngine.GameObject)));
        if ((bool)((global::UnityEngine.Object)psalmOfEnergyRingEffect)) mChar.createEffect(psalmOfEnergyRingEffect, transform_0.position, UnityEngine.Quaternion.identity); else UnityEngine.Debug.LogError((object)"Cannot find psalmOfEnergy_ring Effect");
        if (mChar.isMine)
        {
            // Same level rule as stunningGround, keyed on the Panda type.
            int @int = UnityEngine.Mathf.Clamp(global::CharacterData.getTypeLv("Panda"), 0, 60);
            if (@int > mChar.Lv) @int = UnityEngine.Mathf.FloorToInt(0.5f * (@int + mChar.Lv));
            if (@int > 0)
            {
                // The caster heals itself by the full level in the third amount slot, the slot
                // that replenishment fills from msp.
                mChar.RPC_AddHeal(173, 0, 0, @int, 0, 0, mChar.ActorNr);
                // The mask holds only the caster's own layer, so the area search with size
                // arguments 12 and 4 gathers characters on that same layer.
                int num = 1 << this.gameObject.layer;
                global::UnityScript.Lang.Array array = global::Damage.FindAreaTarget(transform_0.position, 12f, 4f, num);
                int num2 = 0;
                global::UnityEngine.GameObject gameObject;
                global::CharacterControl characterControl;
                System.Collections.IEnumerator enumerator = global::UnityScript.Lang.UnityRuntimeServices.GetEnumerator((object)array);
                while (enumerator.MoveNext())
                {
                    object obj = (object)enumerator.Current;
                    if (!(obj is global::UnityEngine.GameObject)) obj = (object)((global::UnityEngine.GameObject)global::Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(global::UnityEngine.GameObject)));
                    gameObject = (global::UnityEngine.GameObject)obj;
                    // The caster itself is skipped and at most five others are taken. num2 counts
                    // every non-self object reached, including ones without CharacterControl, so
                    // such objects still use up one of the five places.
                    if ((UnityEngine.Object)gameObject != (UnityEngine.Object)this.gameObject && num2 < 5)
                    {
                        characterControl = (global::CharacterControl)(object)gameObject.GetComponent(typeof(global::CharacterControl));
                        global::UnityScript.Lang.UnityRuntimeServices.Update(enumerator, (object)gameObject);
                        // Allies get half the level, floored: level 30 gives each of them 15.
                        if ((bool)((global::UnityEngine.Object)characterControl)) characterControl.RPC_AddHeal(173, 0, 0, UnityEngine.Mathf.FloorToInt((float)@int * 0.5f), 0, 0, mChar.ActorNr);
                        num2++;
                    }
                }
            }
            else UnityEngine.Debug.LogError((object)"Support Skill Error");
        }
    }
    /// <summary>
    /// Puts the seaAegis status on the caster. The ring effect follows the caster's rotation
    /// instead of identity.
    /// </summary>
    public virtual void RPC_seaAegis(global::UnityEngine.Vector3 mPos, global::UnityEngine.Vector3 tDir, int tID)
    {
        mChar.addTimeOut("seaAegis", 600f);
        if (!(bool)((global::UnityEngine.Object)seaAegisRingEffect)) seaAegisRingEffect = (global::UnityEngine.GameObject)((global::UnityEngine.GameObject)global::UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/seaAegis_ring", typeof(global::UnityEngine.GameObject)));
        if ((bool)((global::UnityEngine.Object)seaAegisRingEffect)) mChar.createEffect(seaAegisRingEffect, transform_0.position, transform_0.rotation); else UnityEngine.Debug.LogError((object)"Cannot find assassinate_hit Effect");
        if (global::UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0) if (mChar.isMine || global::Game.mGameType > 4 && global::Game.mTeam == mChar.mOriginalLayer - 7) if (global::UnityEngine.Random.Range(0, 2) == 0)
                    {
                        if (!(bool)((global::UnityEngine.Object)seaAegis1Voice)) seaAegis1Voice = (global::UnityEngine.AudioClip)((global::UnityEngine.AudioClip)global::UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/seaAegis1", typeof(global::UnityEngine.AudioClip)));
                        if ((bool)((global::UnityEngine.Object)seaAegis1Voice)) this.audio.PlayOneShot(seaAegis1Voice, !mChar.isMine ? 0.75f : 1f); else UnityEngine.Debug.LogError((object)"Cannot find seaAegis1 voice");
                    }
                    else
                    {
                        if (!(bool)((global::UnityEngine.Object)seaAegis2Voice)) seaAegis2Voice = (global::UnityEngine.AudioClip)((global::UnityEngine.AudioClip)global::UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/seaAegis2", typeof(global::UnityEngine.AudioClip)));
                        if ((bool)((global::UnityEngine.Object)seaAegis2Voice)) this.audio.PlayOneShot(seaAegis2Voice, !mChar.isMine ? 0.75f : 1f); else UnityEngine.Debug.LogError((object)"Cannot find seaAegis2 voice");
                    }
        if (mChar.isMine)
        {
            int @int = UnityEngine.Mathf.Clamp(global::CharacterData.getTypeLv("Whale"), 0, 60);
            if (@int > mChar.Lv) @int = UnityEngine.Mathf.FloorToInt(0.5f * (@int + mChar.Lv));
            // Self status with name seaAegis, 9 and 12 as fixed arguments, then the Whale-based
            // level and the caster's actor number as source.
            if (@int > 0) mChar.RPC_AddStatus("seaAegis", 9, 12, @int, mChar.ActorNr); else UnityEngine.Debug.LogError((object)"Support Skill Error");
        }
    }
    /// <summary>
    /// Only tID and this instance reach AssassinateGenerator.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_assassinate(global::UnityEngine.Vector3 mPos, global::UnityEngine.Vector3 tDir, int tID) => new Sheep.AssassinateGenerator(tID, this).GetEnumerator();
    /// <summary>
    /// Follows the seaAegis pattern, using the shared support voice instead of a voice pair and the
    /// Chameleon type level.
    /// </summary>
    public virtual void RPC_zephyrLore(global::UnityEngine.Vector3 mPos, global::UnityEngine.Vector3 tDir, int tID)
    {
        Sheep sheep = this;
        mChar.addTimeOut("zephyrLore", 600f);
        sheep.onSupport();
        if (!(bool)((global::UnityEngine.Object)zephyrLoreRingEffect)) zephyrLoreRingEffect = (global::UnityEngine.GameObject)((global::UnityEngine.GameObject)global::UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/zephyrLore_ring", typeof(global::UnityEngine.GameObject)));
        if ((bool)((global::UnityEngine.Object)zephyrLoreRingEffect)) mChar.createEffect(zephyrLoreRingEffect, transform_0.position, UnityEngine.Quaternion.identity); else UnityEngine.Debug.LogError((object)"Cannot find zephyrLore_ring Effect");
        if (mChar.isMine)
        {
            int @int = UnityEngine.Mathf.Clamp(global::CharacterData.getTypeLv("Chameleon"), 0, 60);
            if (@int > mChar.Lv) @int = UnityEngine.Mathf.FloorToInt(0.5f * (@int + mChar.Lv));
            if (@int > 0) mChar.RPC_AddStatus("zephyrLore", 9, 12, @int, mChar.ActorNr); else UnityEngine.Debug.LogError((object)"Support Skill Error");
        }
    }
    /// <summary>
    /// MineWalkerGenerator is built from this instance only.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_mineWalker(global::UnityEngine.Vector3 mPos, global::UnityEngine.Vector3 tDir, int tID) => new Sheep.MineWalkerGenerator(this).GetEnumerator();
    /// <summary>
    /// Restores a single target, found by actor number, by a percentage of each of its maxima equal
    /// to the skill level.
    /// </summary>
    public virtual void RPC_replenishment(global::UnityEngine.Vector3 mPos, global::UnityEngine.Vector3 tDir, int tID)
    {
        Sheep sheep = this;
        mChar.addTimeOut("replenishment", 600f);
        // The support voice plays before the target lookup, so it is heard even when no target is
        // found.
        sheep.onSupport();
        // PhotonClient.ActorNrList is indexed with tID boxed as an object key, and the result is
        // coerced to GameObject before use.
        object obj = PhotonClient.ActorNrList[(object)tID];
        if (!(obj is global::UnityEngine.GameObject)) obj = (object)((global::UnityEngine.GameObject)global::Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(global::UnityEngine.GameObject)));
        global::UnityEngine.GameObject gameObject = (global::UnityEngine.GameObject)obj;
        // A missing or destroyed target, or a tID of 0, skips both the ring effect and the heal.
        if ((bool)((global::UnityEngine.Object)gameObject) && tID != 0)
        {
            global::CharacterControl characterControl = (global::CharacterControl)(object)gameObject.GetComponent(typeof(global::CharacterControl));
            if ((bool)((global::UnityEngine.Object)characterControl))
            {
                if (!(bool)((global::UnityEngine.Object)replenishmentRingEffect)) replenishmentRingEffect = (global::UnityEngine.GameObject)((global::UnityEngine.GameObject)global::UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/replenishment_ring", typeof(global::UnityEngine.GameObject)));
                if ((bool)((global::UnityEngine.Object)replenishmentRingEffect)) mChar.createEffect(replenishmentRingEffect, transform_0.position, UnityEngine.Quaternion.identity); else UnityEngine.Debug.LogError((object)"Cannot find replenishment_ring Effect");
                if (mChar.isMine)
                {
                    int @int = UnityEngine.Mathf.Clamp(global::CharacterData.getTypeLv("Rabbit"), 0, 60);
                    if (@int > mChar.Lv) @int = UnityEngine.Mathf.FloorToInt(0.5f * (@int + mChar.Lv));
                    // Each slot is the level as a percentage of the target's maximum, floored.
                    // With level 30, mhp 2000 and mmp 500, the target gains 600 and 150; the fifth
                    // amount is 0 and the caster is credited as source.
                    if (@int > 0) characterControl.RPC_AddHeal(178, UnityEngine.Mathf.FloorToInt((float)@int * 0.01f * (float)characterControl.mhp), UnityEngine.Mathf.FloorToInt((float)@int * 0.01f * (float)characterControl.mmp), UnityEngine.Mathf.FloorToInt((float)@int * 0.01f * (float)characterControl.msp), UnityEngine.Mathf.FloorToInt((float)@int * 0.01f * (float)characterControl.mko), 0, mChar.ActorNr);
                    else UnityEngine.Debug.LogError((object)"Support Skill Error");
                }
            }
        }
    }
    /// <summary>
    /// Puts a status on every character found around the caster outside its own layer.
    /// </summary>
    public virtual void RPC_elementalBound(global::UnityEngine.Vector3 mPos, global::UnityEngine.Vector3 tDir, int tID)
    {
        Sheep sheep = this;
        mChar.addTimeOut("elementalBound", 600f);
        sheep.onSupport();
        if (!(bool)((global::UnityEngine.Object)elementalBoundRingEffect)) elementalBoundRingEffect = (global::UnityEngine.GameObject)((global::UnityEngine.GameObject)global::UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/elementalBound_ring", typeof(global::UnityEngine.GameObject)));
        if ((bool)((global::UnityEngine.Object)elementalBoundRingEffect)) mChar.createEffect(elementalBoundRingEffect, transform_0.position, UnityEngine.Quaternion.identity); else UnityEngine.Debug.LogError((object)"Cannot find elementalBound_ring Effect");
        if (mChar.isMine)
        {
            int @int = UnityEngine.Mathf.Clamp(global::CharacterData.getTypeLv("Monkey"), 0, 60);
            if (@int > mChar.Lv) @int = UnityEngine.Mathf.FloorToInt(0.5f * (@int + mChar.Lv));
            if (@int > 0)
            {
                // Same excluding mask as stunningGround, but with the larger size argument 12.
                int num = 130816 - (1 << this.gameObject.layer);
                global::UnityScript.Lang.Array array = global::Damage.FindAreaTarget(transform_0.position, 12f, 4f, num);
                System.Collections.IEnumerator enumerator = global::UnityScript.Lang.UnityRuntimeServices.GetEnumerator((object)array);
                while (enumerator.MoveNext())
                {
                    object obj = (object)enumerator.Current;
                    if (!(obj is global::UnityEngine.GameObject)) obj = (object)((global::UnityEngine.GameObject)global::Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(global::UnityEngine.GameObject)));
                    global::CharacterControl characterControl;
                    global::UnityEngine.GameObject gameObject = (global::UnityEngine.GameObject)obj;
                    characterControl = (global::CharacterControl)(object)gameObject.GetComponent(typeof(global::CharacterControl));
                    global::UnityScript.Lang.UnityRuntimeServices.Update(enumerator, (object)gameObject);
                    // Status strength is a fifth of the level, floored: level 30 gives 6, and any
                    // level below 5 gives 0 while the status is still applied.
                    if ((bool)((global::UnityEngine.Object)characterControl)) characterControl.RPC_AddStatus("elementalBound", 9, UnityEngine.Mathf.FloorToInt(0.2f * (float)@int), 0, mChar.ActorNr);
                }
            }
            else UnityEngine.Debug.LogError((object)"Support Skill Error");
        }
    }
    public virtual System.Collections.IEnumerator RPC_divineChannel(global::UnityEngine.Vector3 mPos, global::UnityEngine.Vector3 tDir, int tID) => new Sheep.DivineChannelRoutine(this).GetEnumerator();
    /// <summary>
    /// Restores one pool on the caster and starts a status coroutine; the ring and the random voice
    /// pair play on every copy.
    /// </summary>
    public virtual void RPC_astralShift(global::UnityEngine.Vector3 mPos, global::UnityEngine.Vector3 tDir, int tID)
    {
        mChar.addTimeOut("astralShift", 600f);
        if (!(bool)((global::UnityEngine.Object)astralShiftRingEffect)) astralShiftRingEffect = (global::UnityEngine.GameObject)((global::UnityEngine.GameObject)global::UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/astralShift_ring", typeof(global::UnityEngine.GameObject)));
        if ((bool)((global::UnityEngine.Object)astralShiftRingEffect)) mChar.createEffect(astralShiftRingEffect, transform_0.position, UnityEngine.Quaternion.identity); else UnityEngine.Debug.LogError((object)"Cannot find astralShift_ring Effect");
        if (global::UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0) if (mChar.isMine || global::Game.mGameType > 4 && global::Game.mTeam == mChar.mOriginalLayer - 7) if (global::UnityEngine.Random.Range(0, 2) == 0)
                    {
                        if (!(bool)((global::UnityEngine.Object)astralShift1Voice)) astralShift1Voice = (global::UnityEngine.AudioClip)((global::UnityEngine.AudioClip)global::UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/astralShift1", typeof(global::UnityEngine.AudioClip)));
                        if ((bool)((global::UnityEngine.Object)astralShift1Voice)) this.audio.PlayOneShot(astralShift1Voice, !mChar.isMine ? 0.75f : 1f); else UnityEngine.Debug.LogError((object)"Cannot find astralShift1 voice");
                    }
                    else
                    {
                        if (!(bool)((global::UnityEngine.Object)astralShift2Voice)) astralShift2Voice = (global::UnityEngine.AudioClip)((global::UnityEngine.AudioClip)global::UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/astralShift2", typeof(global::UnityEngine.AudioClip)));
                        if ((bool)((global::UnityEngine.Object)astralShift2Voice)) this.audio.PlayOneShot(astralShift2Voice, !mChar.isMine ? 0.75f : 1f); else UnityEngine.Debug.LogError((object)"Cannot find astralShift2 voice");
                    }
        if (mChar.isMine)
        {
            int @int = UnityEngine.Mathf.Clamp(global::CharacterData.getTypeLv("Penguin"), 0, 60);
            if (@int > mChar.Lv) @int = UnityEngine.Mathf.FloorToInt(0.5f * (@int + mChar.Lv));
            if (@int > 0)
            {
                // Three times the level goes into the second amount slot, the one replenishment
                // fills from mmp; level 30 gives 90.
                mChar.RPC_AddHeal(180, 0, UnityEngine.Mathf.FloorToInt((float)(@int * 3)), 0, 0, 0, mChar.ActorNr);
                // Unlike the other self statuses in this class, this one runs mChar.addStatus as a
                // coroutine on the character instead of calling RPC_AddStatus.
                mChar.StartCoroutine_Auto(mChar.addStatus("astralShift", 9, 12, @int, mChar.ActorNr));
            }
            else UnityEngine.Debug.LogError((object)"Support Skill Error");
        }
    }
    /// <summary>
    /// Places a status on the character whose actor number is tID. The ring effect and voices play
    /// everywhere, but the target lookup and status happen only on the owning copy.
    /// </summary>
    public virtual void RPC_bloodCarnage(global::UnityEngine.Vector3 mPos, global::UnityEngine.Vector3 tDir, int tID)
    {
        mChar.addTimeOut("bloodCarnage", 600f);
        if (!(bool)((global::UnityEngine.Object)bloodCarnageRingEffect)) bloodCarnageRingEffect = (global::UnityEngine.GameObject)((global::UnityEngine.GameObject)global::UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bloodCarnage_ring", typeof(global::UnityEngine.GameObject)));
        if ((bool)((global::UnityEngine.Object)bloodCarnageRingEffect)) mChar.createEffect(bloodCarnageRingEffect, transform_0.position, UnityEngine.Quaternion.identity); else UnityEngine.Debug.LogError((object)"Cannot find bloodCarnage_ring Effect");
        if (global::UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0) if (mChar.isMine || global::Game.mGameType > 4 && global::Game.mTeam == mChar.mOriginalLayer - 7) if (global::UnityEngine.Random.Range(0, 2) == 0)
                    {
                        if (!(bool)((global::UnityEngine.Object)bloodCarnage1Voice)) bloodCarnage1Voice = (global::UnityEngine.AudioClip)((global::UnityEngine.AudioClip)global::UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/bloodCarnage1", typeof(global::UnityEngine.AudioClip)));
                        if ((bool)((global::UnityEngine.Object)bloodCarnage1Voice)) this.audio.PlayOneShot(bloodCarnage1Voice, !mChar.isMine ? 0.75f : 1f); else UnityEngine.Debug.LogError((object)"Cannot find bloodCarnage1 voice");
                    }
                    else
                    {
                        if (!(bool)((global::UnityEngine.Object)bloodCarnage2Voice)) bloodCarnage2Voice = (global::UnityEngine.AudioClip)((global::UnityEngine.AudioClip)global::UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/bloodCarnage2", typeof(global::UnityEngine.AudioClip)));
                        if ((bool)((global::UnityEngine.Object)bloodCarnage2Voice)) this.audio.PlayOneShot(bloodCarnage2Voice, !mChar.isMine ? 0.75f : 1f); else UnityEngine.Debug.LogError((object)"Cannot find bloodCarnage2 voice");
                    }
        if (mChar.isMine)
        {
            int @int = UnityEngine.Mathf.Clamp(global::CharacterData.getTypeLv("Bat"), 0, 60);
            if (@int > mChar.Lv) @int = UnityEngine.Mathf.FloorToInt(0.5f * (@int + mChar.Lv));
            if (@int > 0)
            {
                // The target is resolved from tID only after the level check passes.
                object obj = PhotonClient.ActorNrList[(object)tID];
                if (!(obj is global::UnityEngine.GameObject)) obj = (object)((global::UnityEngine.GameObject)global::Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(global::UnityEngine.GameObject)));
                global::UnityEngine.GameObject gameObject = (global::UnityEngine.GameObject)obj;
                if ((bool)((global::UnityEngine.Object)gameObject))
                {
                    global::CharacterControl characterControl = (global::CharacterControl)(object)gameObject.GetComponent(typeof(global::CharacterControl));
                    // Status name bloodCarnage with 9 and 12 and the Bat-based level, credited to
                    // the caster.
                    if ((bool)((global::UnityEngine.Object)characterControl)) characterControl.RPC_AddStatus("bloodCarnage", 9, 12, @int, mChar.ActorNr);
                }
            }
            else UnityEngine.Debug.LogError((object)"Support Skill Error");
        }
    }
    /// <summary>
    /// Starts an emotion from a three-element array: the name at index 0, a Vector3 at index 1 (the
    /// unboxing cast throws if it holds anything else) and an optional target GameObject at index
    /// 2. Only the owning copy acts.
    /// </summary>
    public virtual void doEmotion(global::UnityScript.Lang.Array emotionArray)
    {
        if (mChar.isMine)
        {
            object obj = emotionArray[0];
            global::UnityEngine.Vector3 vector = (global::UnityEngine.Vector3)(UnityEngine.Vector3)emotionArray[1];
            // Facing defaults to the caster's forward and the target actor to 0 when there is no
            // target with CharacterControl.
            global::UnityEngine.Vector3 vector2 = transform_0.forward;
            object obj2 = emotionArray[2];
            if (!(obj2 is global::UnityEngine.GameObject)) obj2 = (object)((global::UnityEngine.GameObject)global::Boo.Lang.Runtime.RuntimeServices.Coerce(obj2, typeof(global::UnityEngine.GameObject)));
            global::UnityEngine.GameObject gameObject = (global::UnityEngine.GameObject)obj2;
            int num = 0;
            if ((bool)((global::UnityEngine.Object)gameObject))
            {
                global::CharacterControl characterControl = (global::CharacterControl)(object)gameObject.GetComponent(typeof(global::CharacterControl));
                if ((bool)((global::UnityEngine.Object)characterControl))
                {
                    num = characterControl.ActorNr;
                    // emo_sit and emo_sleep keep the current facing. Every other emotion turns
                    // toward the target, using the normalized result of Math.vFlat on the offset
                    // between the two positions.
                    if (!global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(obj, (object)"emo_sit") && !global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(obj, (object)"emo_sleep"))
                    {
                        global::UnityEngine.Vector3 normalized = global::Math.vFlat(gameObject.transform.position - transform_0.position);
                        vector2 = normalized.normalized;
                    }
                }
            }
            // In any action state other than standby, run or emotion, the request is dropped
            // without playing or broadcasting it.
            if (mChar.actionState == "standby" || mChar.actionState == "run" || mChar.actionState == "emotion")
            {
                Sheep sheep = this;
                Sheep sheep2 = this;
                object obj3 = (object)obj;
                if (!(obj is string)) obj3 = (object)((string)global::Boo.Lang.Runtime.RuntimeServices.Coerce(obj3, typeof(string)));
                // The emotion plays locally through RPC_emotion, then goes out through ActionEvent
                // under the emotion name itself, with the same position, facing and target id.
                sheep.StartCoroutine_Auto(sheep2.RPC_emotion((string)obj3, transform_0.position, vector2, num));
                Sheep sheep3 = this;
                object obj4 = (object)obj;
                if (!(obj is string)) obj4 = (object)((string)global::Boo.Lang.Runtime.RuntimeServices.Coerce(obj4, typeof(string)));
                sheep3.ActionEvent((string)obj4, transform_0.position, vector2, num);
            }
        }
    }
    /// <summary>
    /// eType, mPos and tDir reach shepotherSkills through ShepotherSkillsRoutine.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_emotion(string eType, global::UnityEngine.Vector3 mPos, global::UnityEngine.Vector3 tDir, int tID) => new Sheep.ShepotherSkillsRoutine(eType, mPos, tDir, this).GetEnumerator();
    /// <summary>
    /// Ends an emotion: only a character in the emotion state is returned to standby, with its
    /// action time set to now and its command cleared.
    /// </summary>
    public virtual void RPC_emotion0(global::UnityEngine.Vector3 mPos, global::UnityEngine.Vector3 tDir, int tID)
    {
        if (mChar.actionState == "emotion")
        {
            mChar.actionState = "standby";
            mChar.actionTime = UnityEngine.Time.time;
            mChar.myCommand = "none";
            // On copies this client does not own, the stored positions and direction are set to
            // the current transform, so they match where the character stands when the emotion
            // ends.
            if (!mChar.isMine)
            {
                mChar.nPosition = transform_0.position;
                mChar.oPosition = transform_0.position;
                mChar.nDirection = transform_0.forward;
            }
        }
    }
    /// <summary>
    /// Turns an item name into a numeric id and plays RPC_useItem for it locally and, when Photon
    /// is set up, on other clients through ActionEvent.
    /// </summary>
    public virtual void useItem(string nItem)
    {
        int num = 0;
        string text = nItem;

        // Item ids group by family in the tens and index in the units: f_fwk1..7 map to 81..87,
        // f_bmb1..6 to 91..96, f_wfg1..4 to 101..104, and the four f_a names to 201..204. For
        // example, f_bmb3 becomes 93.
        if (text == "f_fwk1") num = 81; else if (text == "f_fwk2") num = 82; else if (text == "f_fwk3") num = 83; else if (text == "f_fwk4") num = 84; else if (text == "f_fwk5") num = 85; else if (text == "f_fwk6") num = 86; else if (text == "f_fwk7") num = 87; else if (text == "f_bmb1") num = 91; else if (text == "f_bmb2") num = 92; else if (text == "f_bmb3") num = 93; else if (text == "f_bmb4") num = 94; else if (text == "f_bmb5") num = 95; else if (text == "f_bmb6") num = 96; else if (text == "f_wfg1") num = 101; else if (text == "f_wfg2") num = 102; else if (text == "f_wfg3") num = 103; else if (text == "f_wfg4") num = 104; else if (text == "f_ebs1") num = 111; else if (text == "f_ebs2") num = 112; else if (text == "f_skl1") num = 121; else if (text == "f_skl2") num = 122; else if (text == "f_wtb1") num = 131; else if (text == "f_ppl1") num = 141; else if (text == "f_wdv1") num = 151; else if (text == "f_ahb1") num = 201; else if (text == "f_amb1") num = 202; else if (text == "f_asb1") num = 203; else if (text == "f_akb1") num = 204;

        else UnityEngine.Debug.LogError((object)global::Boo.Lang.Runtime.RuntimeServices.op_Addition("Unknown used item command :", nItem));
        // An unknown name leaves num at 0, so after the logged error nothing is played or sent;
        // copies not owned by this client never act either.
        if (mChar.isMine && num != 0)
        {
            // The item plays locally even when PhotonClient is not initialized; the broadcast is
            // added only when it is.
            StartCoroutine_Auto(RPC_useItem(transform_0.position, transform_0.forward, num));
            if (PhotonClient.IsInitialized()) ActionEvent("RPC_useItem", transform_0.position, transform_0.forward, num);
        }
    }
    public virtual System.Collections.IEnumerator RPC_useItem(global::UnityEngine.Vector3 mPos, global::UnityEngine.Vector3 tDir, int tID) => new Sheep.UseItemGenerator(mPos, tDir, tID, this).GetEnumerator();
    /// <summary>
    /// An id of 0 from MountData.getID stops the mount from being used.
    /// </summary>
    public virtual void useMount(string nMount)
    {
        int @int = global::MountData.getID(nMount);
        if (mChar.isMine && @int != 0)
        {
            // The position is computed once by Math.getExpandPos with arguments 1 and 1, and the
            // same value goes to the local call and the broadcast, so both receive identical
            // coordinates.
            global::UnityEngine.Vector3 expandPos = global::Math.getExpandPos(((global::UnityEngine.Component)this).transform.position, 1f, 1f);
            StartCoroutine_Auto(RPC_useMount(expandPos, ((global::UnityEngine.Component)this).transform.forward, @int));
            if (PhotonClient.IsInitialized()) ActionEvent("RPC_useMount", expandPos, ((global::UnityEngine.Component)this).transform.forward, @int);
        }
    }
    /// <summary>
    /// cbn is built from position, facing, mount id and this instance.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_useMount(global::UnityEngine.Vector3 mPos, global::UnityEngine.Vector3 tDir, int tID) => new Sheep.cbn(mPos, tDir, tID, this).GetEnumerator();
    /// <summary>
    /// Coins follow the useItem pattern, with CoinData.getCode supplying the code and 0 meaning
    /// nothing is done. Unlike useMount, the position sent is the caster's own.
    /// </summary>
    public virtual void useCoin(string nCoin)
    {
        int code = global::CoinData.getCode(nCoin);
        if (mChar.isMine && code != 0)
        {
            StartCoroutine_Auto(RPC_useCoin(((global::UnityEngine.Component)this).transform.position, ((global::UnityEngine.Component)this).transform.forward, code));
            if (PhotonClient.IsInitialized()) ActionEvent("RPC_useCoin", ((global::UnityEngine.Component)this).transform.position, ((global::UnityEngine.Component)this).transform.forward, code);
        }
    }
    /// <summary>
    /// cbp is built from position, facing, coin code and this instance.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_useCoin(global::UnityEngine.Vector3 mPos, global::UnityEngine.Vector3 tDir, int tID) => new Sheep.cbp(mPos, tDir, tID, this).GetEnumerator();
    /// <summary>
    /// Applies periodic effect damage to the character while it holds certain weapons, only in game
    /// types above 4 and only while the game state is Normal.
    /// </summary>
    public virtual void WeaponUpdate()
    {
        if (global::Game.mGameType > 4)
        {
            if (global::Game.mGameState != eGameState.Normal) return;
            // Dead characters and the weapon name none are skipped, and weaponTimer stays as it
            // was.
            if (mChar.hp > 0 && !(mChar.weapon == "none"))
            {
                string text = mChar.weapon;
                // The weapon id is the integer Stringf.getInteger reads from the weapon name.
                int integer = global::Stringf.getInteger(text);
                // The timer advances by fixedDeltaTime on each call, so it tracks real time only
                // when called once per fixed step. It grows for every weapon, so switching into
                // the 81..84 range after more than 4 seconds fires on the very next call.
                weaponTimer += UnityEngine.Time.fixedDeltaTime;
                // Ids 81 to 84 fire once the timer is strictly above 4 s, and the timer then
                // restarts from 0. Weapon 82 deals effect damage id 1582 with 39, credited to the
                // character itself.
                if (integer >= 81 && integer < 85 && !(weaponTimer <= 4f))
                {
                    weaponTimer = 0f;
                    mChar.RPC_AddEffectDamage(1500 + integer, 39, 0, 0, UnityEngine.Vector3.zero, mChar.ActorNr);
                }
            }
        }
    }
    // The coroutine classes named above, each running the method that holds its body.
    internal sealed class EdenSanctuaryRoutine : Routine { public EdenSanctuaryRoutine(global::UnityEngine.Vector3 mPos, global::UnityEngine.Vector3 tDir, Sheep self_) : base(self_.edenSanctuary(mPos, tDir)) {} }
    /// <summary>
    /// divineChannel takes no arguments, so this routine needs only the instance.
    /// </summary>
    internal sealed class DivineChannelRoutine : Routine { public DivineChannelRoutine(Sheep self_) : base(self_.divineChannel()) {} }
    /// <summary>
    /// Carries the emotion name, position and facing into shepotherSkills; RPC_emotion returns its
    /// enumerator for the caller to run.
    /// </summary>
    internal sealed class ShepotherSkillsRoutine : Routine { public ShepotherSkillsRoutine(string eType, global::UnityEngine.Vector3 mPos, global::UnityEngine.Vector3 tDir, Sheep self_) : base(self_.shepotherSkills(eType, mPos, tDir)) {} }
}
