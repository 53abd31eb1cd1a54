/*
 * Handles the Panda hero's skill events as they arrive over the network. Each RPC_ coroutine
 * method does no work itself: it wraps a routine object around a per-skill iterator method and
 * returns its enumerator, so the caller must run that enumerator for the skill to play out. Each
 * hit handler loads its effect prefab or voice clip from Resources into a field on first use and
 * reuses it after that, logging an error when the asset is missing. Level getters turn owned skill
 * ids on mChar into small tiers that the damage getters scale by. Heals, statuses and area damage
 * run only where mChar.isMine is true, while effect prefabs spawn on every instance that receives
 * the call.
 */
using System;
using UnityEngine;
public partial class Panda : UnityEngine.MonoBehaviour {
	/* rushingFalcon */ public virtual void RPC_rushingFalcon_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int tID) {
		// Unity's overloaded bool treats a null or destroyed object as false, so the load runs
		// only while the field is empty. If the load fails the field stays null, and the next hit
		// tries the load again and logs again.
		if(!this.rushingFalconHitPrefab)
			this.rushingFalconHitPrefab = Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/rushingFalcon_hit") as GameObject;
		// Spawns directly with Instantiate, facing hitDir through LookRotation, rather than
		// through mChar.createEffect, which the pummel and towerRush hits use.
		if(this.rushingFalconHitPrefab)
			Instantiate(this.rushingFalconHitPrefab, hitPos, Quaternion.LookRotation(hitDir));
		else Debug.LogError("Cannot find rushingFalcon_hit Effect");
	}
	// qiStrike
	/* qiStrike 1 */ public virtual System.Collections.IEnumerator RPC_qiStrike1(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) {
		// Only builds and returns the enumerator; nothing in qiStrike1 runs until the caller
		// drives it. Both tID and sLv are passed through.
		return new QiStrike1Routine(mPos, tDir, tID, sLv, this).GetEnumerator();
	}
	/* qiStrike 2 */ public virtual System.Collections.IEnumerator RPC_qiStrike2(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) {
		// The caller's tID is dropped here, because QiStrike2Routine hands qiStrike2 a target id
		// of 0.
		return new QiStrike2Routine(mPos, tDir, sLv, this).GetEnumerator();
	}
	/* qiStrike hit */ public virtual void RPC_qiStrike_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int tID) {
		// Uses the same load-once cache as the rushingFalcon hit, with its own prefab field.
		if(!this.qiStrikeHitPrefab)
			this.qiStrikeHitPrefab = Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/qiStrike_hit") as GameObject;
		if(this.qiStrikeHitPrefab)
			Instantiate(this.qiStrikeHitPrefab, hitPos, Quaternion.LookRotation(hitDir));
		else Debug.LogError("Cannot find qiStrike_hit Effect");
	}
	// pummel
	/* delayQi */ public virtual System.Collections.IEnumerator RPC_delayQi(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) {
		// Only position and level reach delayQi. DelayQiRoutine passes Vector3.zero for the
		// direction and 0 for the target id.
		return new DelayQiRoutine(mPos, sLv, this).GetEnumerator();
	}
	/* pummel */ public virtual System.Collections.IEnumerator RPC_pummel(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) {
		// PummelRoutine keeps the direction but passes 0 as the target id.
		return new PummelRoutine(mPos, tDir, sLv, this).GetEnumerator();
	}
	/* pummel hit */ public virtual void RPC_pummel_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int tID) {
		if(!this.pummelHitPrefab)
			this.pummelHitPrefab = Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/pummel_hit") as GameObject;
		// This hit, unlike the Instantiate-based hits, spawns through mChar.createEffect.
		if(this.pummelHitPrefab)
			this.mChar.createEffect(this.pummelHitPrefab, hitPos, Quaternion.LookRotation(hitDir));
		else Debug.LogError("Cannot find pummel_hit Effect");
	}
	// towerRush
	/* towerRush */ public virtual System.Collections.IEnumerator RPC_towerRush(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) {
		// TowerRushRoutine receives position, direction and level; tID is not passed to it.
		return new TowerRushRoutine(mPos, tDir, sLv, this).GetEnumerator();
	}
	/* towerRush hit */ public virtual void RPC_towerRush_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int tID) {
		if(!this.towerRushHitPrefab)
			this.towerRushHitPrefab = Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/towerRush_hit") as GameObject;
		// Spawns through mChar.createEffect, like the pummel hit.
		if(this.towerRushHitPrefab)
			this.mChar.createEffect(this.towerRushHitPrefab, hitPos, Quaternion.LookRotation(hitDir));
		else Debug.LogError("Cannot find towerRush_hit Effect");
	}
	// tigerToss
	/* grab */ public virtual System.Collections.IEnumerator RPC_grab(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) {
		// GrabRoutine receives the target id but not the skill level.
		return new GrabRoutine(mPos, tDir, tID, this).GetEnumerator();
	}
	/* tigerToss */ public virtual System.Collections.IEnumerator RPC_tigerToss(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) {
		// TigerTossRoutine receives all four RPC arguments.
		return new TigerTossRoutine(mPos, tDir, tID, sLv, this).GetEnumerator();
	}
	// tigerPounce
	/* tigerPounce - getTigerPounceLv */ public virtual int getTigerPounceLv() {
		// The tier is binary: 1 when mChar owns skill 232, otherwise 0.
		return (((!this.mChar.hasSkill((int)232))) ? (0) : (1));
	}
	/* tigerPounce - hit */ public virtual void RPC_tigerPounce_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int tID) {
		if(!this.tigerPounceHitPrefab)
			this.tigerPounceHitPrefab = Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/tigerPounce_hit") as GameObject;
		if(this.tigerPounceHitPrefab)
			Instantiate(this.tigerPounceHitPrefab, hitPos, Quaternion.LookRotation(hitDir));
		else Debug.LogError("Cannot find tigerPounce_hit Effect");
	}
	// climbingCliff
	/* climbingCliff - getClimbingClifflv*/ public virtual int getClimbingCliffLv() {
		// Binary tier: 1 when skill 233 is owned, otherwise 0.
		return (((!this.mChar.hasSkill((int)233))) ? (0) : (1));
	}
	/* climbingCliff - climbingCliff*/ public virtual System.Collections.IEnumerator RPC_climbingCliff(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) {
		return new ClimbingCliffRoutine(mPos, tDir, tID, sLv, this).GetEnumerator();
	}
	/* climbingCliff - hit */ public virtual void RPC_climbingCliff_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int tID) {
		if(!this.climbingCliffHitPrefab)
			this.climbingCliffHitPrefab = Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/climbingCliff_hit") as GameObject;
		if(this.climbingCliffHitPrefab)
			Instantiate(this.climbingCliffHitPrefab, hitPos, Quaternion.LookRotation(hitDir));
		else Debug.LogError("Cannot find climbingCliff_hit Effect");
	}
	// crumblingMountain
	/* crumblingMountain - getCrumblingMountainLv*/ public virtual int getCrumblingMountainLv() {
		// Binary tier: 1 when skill 234 is owned, otherwise 0.
		return (((!this.mChar.hasSkill((int)234))) ? (0) : (1));
	}
	/* crumblingMountain - crumblingMountain*/ public virtual System.Collections.IEnumerator RPC_crumblingMountain(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) {
		return new CrumblingMountainRoutine(mPos, tDir, tID, sLv, this).GetEnumerator();
	}
	// ComboPlus
	/* ComboPlus */ public virtual void ComboPlus() {
		// Instances that are not the owner, and characters without base skill 241, leave this
		// method without changing anything.
		if(this.mChar.isMine && this.mChar.hasSkill((int)241)) {
			// The count starts at 1 for the base skill and gains one for each owned upgrade among
			// 242, 243 and 244, giving 1 to 4. For example, owning 241 and 243 only yields 2.
			int mCount = (int)1;
			if(this.mChar.hasSkill((int)242)) mCount++;
			if(this.mChar.hasSkill((int)243)) mCount++;
			if(this.mChar.hasSkill((int)244)) mCount++;

			// The duration is taken from chaAdjust(6) and truncated to an int.
			int mDuration = (int)this.mChar.chaAdjust((int)6);
			// Adds the "comboPlus" status with the count as its value, the computed duration, and
			// this character's ActorNr as the source.
			this.mChar.RPC_AddStatus("comboPlus", mCount, mDuration, (int)0, this.mChar.ActorNr);
		}
	}
	// risingVortex
	/* risingVortex - risingVortex */ public virtual System.Collections.IEnumerator RPC_risingVortex(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) {
		// RisingVortexRoutine calls a three-argument RPC_risingVortex overload without tID, not
		// this four-argument method.
		return new RisingVortexRoutine(mPos, tDir, sLv, this).GetEnumerator();
	}
	/* risingVortex - hit */ public virtual void RPC_risingVortex_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int tID) {
		if(!this.risingVortexHitPrefab)
			this.risingVortexHitPrefab = Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/risingVortex_hit") as GameObject;
		// Spawns with the identity rotation, so hitDir has no effect on this hit.
		if(this.risingVortexHitPrefab)
			Instantiate(this.risingVortexHitPrefab, hitPos, UnityEngine.Quaternion.identity);
		else Debug.LogError("Cannot find risingVortex_hit Effect");
	}
	// risingDragons
	/* risingDragons - risingDragons */ public virtual System.Collections.IEnumerator RPC_risingDragons(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) {
		// RisingDragonsRoutine receives position, direction and level.
		return new RisingDragonsRoutine(mPos, tDir, sLv, this).GetEnumerator();
	}
	/* risingDragons - hit */ public virtual void RPC_risingDragon_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int tID) {
		if(!this.risingDragonHitPrefab)
			this.risingDragonHitPrefab = Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/risingDragon_hit") as GameObject;
		// Uses the identity rotation like the risingVortex hit, so hitDir is not used.
		if(this.risingDragonHitPrefab)
			Instantiate(this.risingDragonHitPrefab, hitPos, UnityEngine.Quaternion.identity);
		else Debug.LogError("Cannot find risingDragon_hit Effect");
	}
	// FocusedSpirit
	/* getFocusedSpiritLv() */ public virtual int getFocusedSpiritLv() {
		// Checks the highest tier first. Skill 262 gives 2 even without 261; otherwise 261 gives
		// 1; otherwise the result is 0.
		return (((!this.mChar.hasSkill((int)262))) ? ((((!this.mChar.hasSkill((int)261))) ? (0) : (1))) : (2));
	}
	/* getFocusedSpiritDmg() */ public virtual float getFocusedSpiritDmg() {
		// Scales current sp by 0.30 per tier. For example, sp 100 at tier 2 gives 0.30 × 100 × 2 =
		// 60. Tier 0 always gives 0.
		float dmg = 0.30f * (float)this.mChar.sp * (float)this.getFocusedSpiritLv();
		return dmg;
	}
	// FocusedArt
	/* getFocusedArtLv() */ public virtual int getFocusedArtLv() {
		// Uses the same ordering as FocusedSpirit: skill 264 gives 2, otherwise 263 gives 1,
		// otherwise 0.
		return (((!this.mChar.hasSkill((int)264))) ? ((((!this.mChar.hasSkill((int)263))) ? (0) : (1))) : (2));
	}
	/* getFocusedArtDmg() */ public virtual float getFocusedArtDmg() {
		// Uses 0.50 per tier instead of 0.30. For example, sp 100 at tier 1 gives 50, and at tier
		// 2 gives 100.
		float dmg = 0.50f * (float)this.mChar.sp * (float)this.getFocusedArtLv();
		return dmg;
	}
	// ashura
	/* ashura */ public virtual System.Collections.IEnumerator RPC_ashura(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) {
		// AshuraRoutine and AshuraFistRoutine each receive position, direction and level, but not
		// tID.
		return new AshuraRoutine(mPos, tDir, sLv, this).GetEnumerator();
	}
	/* ashuraFist */ public virtual System.Collections.IEnumerator RPC_ashuraFist(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) {
		return new AshuraFistRoutine(mPos, tDir, sLv, this).GetEnumerator();
	}
	// drunkenFist
	/* drunkenFist */ public virtual System.Collections.IEnumerator RPC_drunkenFist(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) {
		// DrunkenFistRoutine receives position, direction and level.
		return new DrunkenFistRoutine(mPos, tDir, sLv, this).GetEnumerator();
	}
	/* DrunkenPlus */ public virtual int getDrunkenPlusLv() {
		// Skill 304 outranks 303 the same way: 304 gives 2, otherwise 303 gives 1, otherwise 0.
		return (((!this.mChar.hasSkill((int)304))) ? ((((!this.mChar.hasSkill((int)303))) ? (0) : (1))) : (2));
	}
	// waterMonkey
	/* waterMonkey */ public virtual System.Collections.IEnumerator RPC_waterMonkey(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) {
		// WaterMonkeyRoutine receives position, direction and level.
		return new WaterMonkeyRoutine(mPos, tDir, sLv, this).GetEnumerator();
	}
	/* waterMonkey hit */ public virtual void RPC_waterMonkey_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int tID) {
		if(!this.waterMonkeyHitPrefab)
			this.waterMonkeyHitPrefab = Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/waterMonkey_hit") as GameObject;
		// Faces the spawned effect along hitDir.
		if(this.waterMonkeyHitPrefab)
			Instantiate(this.waterMonkeyHitPrefab, hitPos, Quaternion.LookRotation(hitDir));
		else Debug.LogError("Cannot find waterMonkey_hit Effect");
	}
	// waterCrane
	/* waterCrane */ public virtual System.Collections.IEnumerator RPC_waterCrane(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) {
		// WaterCraneRoutine runs the three-argument waterCrane method, so tID is dropped.
		return new WaterCraneRoutine(mPos, tDir, sLv, this).GetEnumerator();
	}
	/* waterCrane hit */ public virtual void RPC_waterCrane_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int tID) {
		if(!this.waterCraneHitPrefab)
			this.waterCraneHitPrefab = Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/waterCrane_hit") as GameObject;
		if(this.waterCraneHitPrefab)
			Instantiate(this.waterCraneHitPrefab, hitPos, Quaternion.LookRotation(hitDir));
		else Debug.LogError("Cannot find waterCrane_hit Effect");
	}
	// stasisBlow
	/* stasisBlow */ public virtual System.Collections.IEnumerator RPC_stasisBlow(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) {
		// StasisBlowRoutine passes all four arguments through to stasisBlow.
		return new StasisBlowRoutine(mPos, tDir, tID, sLv, this).GetEnumerator();
	}
	/* stasisBlow hit */ public virtual void RPC_stasisBlow_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int tID)  {
	}
	// deathBlow
	/* deathBlow */ public virtual System.Collections.IEnumerator RPC_deathBlow(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) {
		// DeathBlowRoutine passes all four arguments through to deathBlow.
		return new DeathBlowRoutine(mPos, tDir, tID, sLv, this).GetEnumerator();
	}
	/* deathBlow - hit */ public virtual void RPC_deathBlow_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int tID) {
	}
	// shadowFist
	/* shadowFist - getShadowFistLv() */ public virtual int getShadowFistLv() {
		// Checks skills 334 down to 331 and returns the tier of the highest one owned: 4, 3, 2 or
		// 1, else 0. For example, owning only 331 and 333 yields 3.
		return (((!this.mChar.hasSkill((int)334))) ? ((((!this.mChar.hasSkill((int)333))) ? ((((!this.mChar.hasSkill((int)332))) ? ((((!this.mChar.hasSkill((int)331))) ? (0) : (1))) : (2))) : (3))) : (4));
	}
	/* shadowFist  */ public virtual System.Collections.IEnumerator ShadowFist(UnityEngine.GameObject tObject) {
		// Takes a target GameObject instead of the usual RPC argument set, and hands it to
		// shadowFist.
		return new ShadowFistRoutine(tObject, this).GetEnumerator();
	}
	// spTransfer
	/* spTransfer */ public virtual System.Collections.IEnumerator RPC_spTransfer(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) {
		// SpTransferRoutine receives all four RPC arguments.
		return new SpTransferRoutine(mPos, tDir, tID, sLv, this).GetEnumerator();
	}
	// sacredSage
	/* sacredSage */ public virtual void RPC_sacredSage(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) {
		// Voice
		if(PlayerPrefs.GetInt("pvoice", 1) != 0)
			if(this.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (this.mChar.mOriginalLayer - 7)))
			if(UnityEngine.Random.Range((int)0, (int)2) == 0) {
				// Reached only when the pvoice preference is not 0 (it defaults to 1) and the
				// character is local, or is on the viewer's team in game types above 4.
				// Random.Range(0, 2) yields 0 or 1, so each clip plays on about half of the casts.
				if(!this.sacredSage1Voice)
					this.sacredSage1Voice = Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/sacredSage1", typeof(AudioClip)) as AudioClip;
				// A remote character's voice plays at 0.75 volume, and the local character's voice
				// at full volume.
				if(this.sacredSage1Voice)
					this.audio.PlayOneShot(this.sacredSage1Voice, (((!this.mChar.isMine)) ? ((float)0.75) : ((float)1)));
				else Debug.LogError("Cannot find sacredSage1 voice");
			} else {
				// Holds the second clip in its own cache field, using the same load-once check.
				if(!this.sacredSage2Voice)
					this.sacredSage2Voice = Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/sacredSage2", typeof(AudioClip)) as AudioClip;
				if(this.sacredSage2Voice)
					this.audio.PlayOneShot(this.sacredSage2Voice, (((!this.mChar.isMine)) ? ((float)0.75) : ((float)1)));
				else Debug.LogError("Cannot find sacredSage2 voice");
			}
		// Runs on every instance, whether or not it is the owner. Casting sets sp to 50 when skill
		// 404 is owned, otherwise to 0.
		if(this.mChar.hasSkill((int)404)) this.mChar.sp=(int)50; else this.mChar.sp=(int)0;
		// Skill 443 replaces the plain cast with a variant whose heal adds terms based on the
		// character's level.
		if(this.mChar.hasSkill((int)443)) {
			// Both branches load the same Bat bigCast_ring path but cache it in separate fields.
			if(!this.heavenBreathRingPrefab)
				this.heavenBreathRingPrefab = Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject)) as GameObject;
			if(this.heavenBreathRingPrefab)
				this.mChar.createEffect(this.heavenBreathRingPrefab, this.transform.position, Quaternion.identity);
			else Debug.LogError("Cannot find heavenBreath_ring effect");
			// AddHeal
			if(this.mChar.isMine) {
				// For sLv 2 and Lv 20, the arguments are 354, then 50 + 100 + 40 = 190, then
				// floor(0.1 × 20) = 2, followed by three zeros and this ActorNr as the source.
				this.mChar.RPC_AddHeal(352+sLv, 50+50*sLv+2*this.mChar.Lv, (int)Mathf.FloorToInt((float)0.1*(float)this.mChar.Lv), (int)0, (int)0, (int)0, (int)this.mChar.ActorNr);
				// The announcement text goes to the main camera through SendMessage, and only on
				// the owning instance.
				Camera.main.SendMessage("newGameMessage", "Heaven Breath Technique!");
			}
		} else {
			if(!this.sacredSageRingPrefab)
				this.sacredSageRingPrefab = Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject)) as GameObject;
			if(this.sacredSageRingPrefab)
				this.mChar.createEffect(this.sacredSageRingPrefab, this.transform.position, Quaternion.identity);
			else Debug.LogError("Cannot find sacredSage_ring effect");
			// AddHeal
			if(this.mChar.isMine) {
				// Without skill 443, the second value drops the 2 × Lv term and the third value is
				// 0. For example, sLv 2 gives 150.
				this.mChar.RPC_AddHeal(352+sLv, 50+50*sLv, (int)0, (int)0, (int)0, (int)0, (int)this.mChar.ActorNr);
				Camera.main.SendMessage("newGameMessage", "Sacred Sage Technique!");
			}
		}
	}
	// windCloud
	/* windCloud */ public virtual System.Collections.IEnumerator RPC_windCloud(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) {
		// WindCloudRoutine and RainStormRoutine each receive position, direction and level.
		return new WindCloudRoutine(mPos, tDir, sLv, this).GetEnumerator();
	}
	/* rainStorm */ public virtual System.Collections.IEnumerator RPC_rainStorm(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) {
		return new RainStormRoutine(mPos, tDir, sLv, this).GetEnumerator();
	}
	// lotusPalm
	/* lotusPalm */ public virtual System.Collections.IEnumerator RPC_lotusPalm(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) {
		// LotusPalmRoutine receives all four RPC arguments.
		return new LotusPalmRoutine(mPos, tDir, tID, sLv, this).GetEnumerator();
	}
	/* lotusPalm hit */ public virtual void RPC_lotusPalm_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int tID) {
		if(!this.lotusPalmPrefab)
			this.lotusPalmPrefab = Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/lotusPalm") as GameObject;
		// The lotusPalm effect is spawned at the hit point, facing hitDir.
		if(this.lotusPalmPrefab)
			Instantiate(this.lotusPalmPrefab, hitPos, Quaternion.LookRotation(hitDir));
		else Debug.LogError("Cannot find lotusPalm Effect");
	}
	// heavenPalm
	/* heavenPalm */ public virtual System.Collections.IEnumerator RPC_heavenPalm(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) {
		// HeavenPalmRoutine receives all four RPC arguments.
		return new HeavenPalmRoutine(mPos, tDir, tID, sLv, this).GetEnumerator();
	}
	/* heavenPalm hit */ public virtual void RPC_heavenPalm_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int tID, int sLv) {
		// This hit handler, unlike the others, takes sLv, because the level changes the effect's
		// size.
		if(!this.heavenPalmPrefab)
			this.heavenPalmPrefab = Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/heavenPalm") as GameObject;
		if(this.heavenPalmPrefab) {
			// Spawned with the identity rotation. The instance is kept so that it can be rescaled.
			GameObject temp = Instantiate(this.heavenPalmPrefab, hitPos, Quaternion.identity) as GameObject;
			// Only level 2 enlarges the effect, to 1.5 on each axis; every other level keeps the
			// prefab's scale.
			if(sLv==(int)2) temp.transform.localScale = (float)1.5*Vector3.one;
		}
		else Debug.LogError("Effect heavenPalm not found");
	}
	// mysticSage
	/* mysticSage */ public virtual void RPC_mysticSage_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int tID) {
		if(!this.mysticSageHitPrefab)
			this.mysticSageHitPrefab = Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/mysticSage_hit") as GameObject;
		// Ignores hitPos and hitDir and places the effect at transform_0's position and rotation.
		if(this.mysticSageHitPrefab)
			Instantiate(this.mysticSageHitPrefab, this.transform_0.position, this.transform_0.rotation);
		else Debug.LogError("Effect mysticSage_hit not found");
		// Voice
		if(PlayerPrefs.GetInt("pvoice", 1) != 0)
			if(this.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (this.mChar.mOriginalLayer - 7))) {
				// Uses the same preference and team check as sacredSage, but plays a single clip
				// with no random choice.
				if(!this.mysticSageVoice)
					this.mysticSageVoice = Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/mysticSage", typeof(AudioClip)) as AudioClip;
				if(this.mysticSageVoice)
					this.audio.PlayOneShot(this.mysticSageVoice, (((!this.mChar.isMine)) ? ((float)0.75) : ((float)1)));
				else Debug.LogError("Cannot find mysticSage voice");
			}
	}
	// MysticPlus
	/* MysticPlus*/ public virtual int getMysticSageLv() {
		// Skill 372 gives 2, otherwise 371 gives 1, otherwise 0.
		return (((!this.mChar.hasSkill((int)372))) ? ((((!this.mChar.hasSkill((int)371))) ? (0) : (1))) : (2));
	}
	// getAuraBlastLv
	/* getAuraBlastLv */ public virtual int getAuraBlastLv() {
		// Each of the getters from here on is binary, returning 1 when its one skill id is owned.
		return (((!this.mChar.hasSkill((int)401))) ? (0) : (1));
	}
	// getAuraFieldLv
	/* getAuraFieldLv */ public virtual int getAuraFieldLv() {
		return (((!this.mChar.hasSkill((int)411))) ? (0) : (1));
	}
	// getNineStepsLv
	/* getNineStepsLv */ public virtual int getNineStepsLv() {
		return (((!this.mChar.hasSkill((int)402))) ? (0) : (1));
	}
	// getQiBurstLv
	/* getQiBurstLv */ public virtual int getQiBurstLv() {
		return (((!this.mChar.hasSkill((int)412))) ? (0) : (1));
	}
	// getDrunkenSpinLv
	/* getDrunkenSpinLv */ public virtual int getDrunkenSpinLv() {
		return (((!this.mChar.hasSkill((int)403))) ? (0) : (1));
	}
	// getTimeAndTideLv
	/* getTimeAndTideLv */ public virtual int getTimeAndTideLv() {
		return (((!this.mChar.hasSkill((int)413))) ? (0) : (1));
	}
	// safeGuard
	/* safeGuard hit */ public virtual void RPC_safeGuard_hit(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
		// addTimeOut
		this.mChar.addTimeOut("safeGuard", this.mChar.agiAdjust((float)180));
		// createEffect
		if(!this.safeGuardHitPrefab)
			this.safeGuardHitPrefab = Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/safeGuard_hit") as GameObject;
		// Registers a "safeGuard" timeout of agiAdjust(180) before this point. Like that timeout,
		// the effect ignores mPos and tDir and is placed at transform_0.
		if(this.safeGuardHitPrefab)
			this.mChar.createEffect(this.safeGuardHitPrefab, this.transform_0.position, this.transform_0.rotation);
		else Debug.LogError("Cannot find safeGuard_hit Effect");
	}
	// crushingMonolith
	/* crushingMonolith hit */ public virtual void RPC_crushingMonolith_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int tID) {
		if(!this.crushingMonolithHitPrefab)
			this.crushingMonolithHitPrefab = Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/crushingMonolith_hit") as GameObject;
		// The crushingMonolith effect is spawned at the hit point, facing hitDir.
		if(this.crushingMonolithHitPrefab)
			Instantiate(this.crushingMonolithHitPrefab, hitPos, Quaternion.LookRotation(hitDir));
		else Debug.LogError("Cannot find crushingMonolith_hit Effect");
	}
	// comboLink
	/* comboLink */ public virtual System.Collections.IEnumerator RPC_comboLink(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int nComboCount) {
		// Takes a combo count in place of tID and sLv, and passes it through to ComboLinkRoutine.
		return new ComboLinkRoutine(mPos, tDir, nComboCount, this).GetEnumerator();
	}
	// fuujinKen
	/* fuujinKen */ public virtual System.Collections.IEnumerator RPC_fuujinKen(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
		// FuujinKenRoutine is built from position and direction only, so tID is dropped.
		return new FuujinKenRoutine(mPos, tDir, this).GetEnumerator();
	}
	/* fuujinKen hit */ public virtual void RPC_fuujinKen_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int tID) {
		if(!this.fuujinKenHitPrefab)
			this.fuujinKenHitPrefab = Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/fuujinKen_hit") as GameObject;
		// Uses the identity rotation, so hitDir is not used.
		if(this.fuujinKenHitPrefab)
			Instantiate(this.fuujinKenHitPrefab, hitPos, UnityEngine.Quaternion.identity);
		else Debug.LogError("Cannot find fuujinKen_hit Effect");
	}
	// raijinKen
	/* raijinKen */ public virtual System.Collections.IEnumerator RPC_raijinKen(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
		// RaijinKenRoutine receives position, direction and tID.
		return new RaijinKenRoutine(mPos, tDir, tID, this).GetEnumerator();
	}
	
	/* raijinKen_hit */ public virtual System.Collections.IEnumerator RPC_raijinKen_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int hitID) {
		// This hit, unlike the other hit handlers, returns an enumerator, so the caller must run
		// it as a coroutine. hitID is not passed on.
		return new RaijinKenHitRoutine(hitPos, hitDir, this).GetEnumerator();
	}
	// onSupport
	/* onSupport */ private void onSupport() {
		// The local character gets no special case here. The support voice plays only in game
		// types above 4, when Game.mTeam equals mOriginalLayer − 7.
		if(PlayerPrefs.GetInt("pvoice", 1) != 0)
			if(Game.mGameType > 4 && Game.mTeam == (this.mChar.mOriginalLayer - 7)) {
				if(!this.supportVoice)
					this.supportVoice = Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/support", typeof(AudioClip)) as AudioClip;
				// Remote characters play the support voice at 0.75 volume.
				if(this.supportVoice)
					this.audio.PlayOneShot(this.supportVoice, (((!this.mChar.isMine)) ? ((float)0.75) : ((float)1)));
				else Debug.LogError("Cannot find support voice");
			}
	}
	// obsidianFang
	/* obsidianFang */ public virtual System.Collections.IEnumerator RPC_obsidianFang(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
		// ObsidianFangRoutine receives only this; none of the RPC arguments reach it.
		return new ObsidianFangRoutine(this).GetEnumerator();
	}
	/* obsidianFang hit */ public virtual void RPC_obsidianFang_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int tID) {
		// Loads from the Wolf hero's effect folder, requesting a GameObject explicitly.
		if(!this.obsidianFangHitPrefab)
			this.obsidianFangHitPrefab = Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/obsidianFang_hit", typeof(GameObject)) as GameObject;
		if(this.obsidianFangHitPrefab)
			Instantiate(this.obsidianFangHitPrefab, hitPos, Quaternion.LookRotation(hitDir));
		else Debug.LogError("Cannot find obsidianFang_hit Effect");
	}
	// stunningGround
	/* stunningGround   */ public virtual void RPC_stunningGround(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
		// addTimeOut
		this.mChar.addTimeOut("stunningGround", (float)600);
		// createEffect
		if(!this.stunningGroundRingPrefab)
			this.stunningGroundRingPrefab = Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/stunningGround_ring", typeof(GameObject)) as GameObject;
		// A 600 "stunningGround" timeout is registered before the ring spawns at transform_0.
		// After the ring, the camera shakes by 0.30 only when the main camera is within 20 units,
		// checked by comparing sqrMagnitude with 400.
		if(this.stunningGroundRingPrefab)
			this.mChar.createEffect(this.stunningGroundRingPrefab, this.transform_0.position, Quaternion.identity);
		else Debug.LogError("Cannot find stunningGround_ring Effect");
		// Camera Shake
		if((Camera.main.transform.position - this.transform_0.position).sqrMagnitude < 20f*20f)
			Camera.main.SendMessage("AddCamereShake", (float)0.30);
		// Play Voice
		if(PlayerPrefs.GetInt("pvoice", 1) != 0)
			if(this.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (this.mChar.mOriginalLayer - 7)))
			if(UnityEngine.Random.Range((int)0, (int)2) == 0) {
				// Uses the same voice preference, team check and coin flip as sacredSage, choosing
				// between two Bison clips.
				if(!this.stunningGround1Voice)
					this.stunningGround1Voice = Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/stunningGround1", typeof(AudioClip)) as AudioClip;
				// Remote characters play this clip at 0.75 volume.
				if(this.stunningGround1Voice)
					this.audio.PlayOneShot(this.stunningGround1Voice, (((!this.mChar.isMine)) ? ((float)0.75) : ((float)1)));
				else Debug.LogError("Cannot find stunningGround1 voice");
			} else {
				if(!this.stunningGround2Voice)
					this.stunningGround2Voice = Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/stunningGround2", typeof(AudioClip)) as AudioClip;
				if(this.stunningGround2Voice)
					this.audio.PlayOneShot(this.stunningGround2Voice, (((!this.mChar.isMine)) ? ((float)0.75) : ((float)1)));
				else Debug.LogError("Cannot find stunningGround2 voice");
			}
		
		// Calculate Damage
		if(this.mChar.isMine) {
			// Damage starts from the Bison type level reported by CharacterData, clamped to the
			// range 0 to 60.
			int mDamage = Mathf.Clamp(CharacterData.getTypeLv("Bison"), (int)0, (int)60);
			// When the clamped value exceeds this character's Lv, it is averaged with Lv and
			// floored. For example, type level 40 with Lv 25 gives floor(0.5 × 65) = 32. At or
			// below Lv it stays unchanged.
			if(mDamage > this.mChar.Lv) mDamage = Mathf.FloorToInt(0.5f * (mDamage + this.mChar.Lv));
			// A result of 0 deals no damage and logs an error instead.
			if(mDamage > (int)0) {
				// Subtracts this object's own layer bit from the fixed mask, which leaves that
				// layer out of the search when its bit is part of the mask.
				int mLayerMask = 130816 - (1 << this.gameObject.layer);
				// Searches around transform_0 with the values 6 and 4 and the mask. The result is
				// a UnityScript Array of untyped items.
				UnityScript.Lang.Array tList = Damage.FindAreaTarget(this.transform_0.position, (float)6, (float)4, mLayerMask);
				// Iterates through UnityRuntimeServices rather than a typed foreach, because the
				// list is untyped.
				System.Collections.IEnumerator tEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(tList);
				while(tEnumerator.MoveNext()) { object tItem = tEnumerator.Current;
					// Items that are not already GameObjects are coerced through the Boo runtime
					// before the cast.
					if(!(tItem is GameObject)) tItem = Boo.Lang.Runtime.RuntimeServices.Coerce(tItem, typeof(GameObject));
					GameObject tObject = (GameObject)tItem;
					// Each target is hit with id 172, the same damage value in both damage slots,
					// and an upward direction.
					this.mChar.hit((int)172, tObject, (int)mDamage, (int)mDamage, (int)0, UnityEngine.Vector3.up);
					// Hands the current object back to UnityRuntimeServices.Update for this
					// enumerator before the next step.
					UnityScript.Lang.UnityRuntimeServices.Update(tEnumerator, tObject);
				}
			} else Debug.LogError("Support Skill Error");
		}
		
	}
	
	// psalmOfEnergy
	/* psalmOfEnergy */ public virtual void RPC_psalmOfEnergy(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
		// addTimeOut
		this.mChar.addTimeOut("psalmOfEnergy", (float)600);
		// showsupport
		this.onSupport();
		// createRing
		if(!this.psalmOfEnergyRingPrefab)
			this.psalmOfEnergyRingPrefab = Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/psalmOfEnergy_ring", typeof(GameObject)) as GameObject;
		// The "psalmOfEnergy" timeout and the support voice run before the ring, on every instance
		// that receives the call.
		if(this.psalmOfEnergyRingPrefab)
			this.mChar.createEffect(this.psalmOfEnergyRingPrefab, this.transform_0.position, Quaternion.identity);
		else Debug.LogError("Cannot find psalmOfEnergy_ring Effect");
		// AddHeal
		if(this.mChar.isMine) {
			// The heal value follows the same clamp-and-average rule as stunningGround damage, but
			// uses the Panda type level.
			int mHealVal = Mathf.Clamp(CharacterData.getTypeLv("Panda"), (int)0, (int)60);
			if(mHealVal > this.mChar.Lv) mHealVal = Mathf.FloorToInt(0.5f * (mHealVal + this.mChar.Lv));
			// A heal value of 0 skips every heal and logs an error.
			if(mHealVal > (int)0) {
				// The caster first heals itself for the full value, passed in the fourth argument.
				this.mChar.RPC_AddHeal((int)173, (int)0, (int)0, (int)mHealVal, (int)0, (int)0, (int)this.mChar.ActorNr);
				// The mask holds only this object's own layer, so the radius-12 search finds
				// objects on that same layer.
				int mLayerMask = 1 << this.gameObject.layer;
				UnityScript.Lang.Array tList = Damage.FindAreaTarget(this.transform_0.position, (float)12, (float)4, mLayerMask);
				// tCount limits heals to five other targets. The caster is skipped and does not
				// count.
				int tCount = (int)0;
				GameObject tObject = null;
				CharacterControl tChar = null;
				System.Collections.IEnumerator tEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(tList);
				while(tEnumerator.MoveNext()) { object tItem = tEnumerator.Current;
					if(!(tItem is GameObject)) tItem = Boo.Lang.Runtime.RuntimeServices.Coerce(tItem, typeof(GameObject));
					tObject = (GameObject)tItem;
					// Once five targets are counted, later objects are passed over, but the loop
					// still runs to the end of the list.
					if(tObject != this.gameObject && tCount < (int)5) {
						tChar = (CharacterControl)tObject.GetComponent(typeof(CharacterControl));
						UnityScript.Lang.UnityRuntimeServices.Update(tEnumerator, tObject);
						// An object without a CharacterControl still counts toward the five. Each
						// target that has one receives half the value, floored; for example, 33
						// becomes 16.
						if(tChar)
							tChar.RPC_AddHeal((int)173, (int)0, (int)0, (int)Mathf.FloorToInt(mHealVal * 0.5f), (int)0, (int)0, (int)this.mChar.ActorNr);
						tCount += 1;
					}
				}
			} else Debug.LogError("Support Skill Error");
		}
	}
	// The coroutine classes named above, each running the method that holds its body.
	internal sealed class QiStrike1Routine : Routine { public QiStrike1Routine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv, Panda self_) : base(self_.qiStrike1(mPos, tDir, tID, sLv)) {} }
	/// <summary>
	/// Each routine class passes its constructor arguments into the matching iterator method and
	/// gives the resulting enumerator to the Routine base. The RPC methods return that routine's
	/// GetEnumerator.
	/// </summary>
	internal sealed class QiStrike2Routine : Routine { public QiStrike2Routine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Panda self_) : base(self_.qiStrike2(mPos, tDir, 0, sLv)) {} }
	/// <summary>
	/// Fixes the direction at Vector3.zero and the target id at 0.
	/// </summary>
	internal sealed class DelayQiRoutine : Routine { public DelayQiRoutine(UnityEngine.Vector3 mPos, int sLv, Panda self_) : base(self_.delayQi(mPos, Vector3.zero, 0, sLv)) {} }
	/// <summary>
	/// Fixes the target id at 0 and keeps the direction.
	/// </summary>
	internal sealed class PummelRoutine : Routine { public PummelRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Panda self_) : base(self_.pummel(mPos, tDir, 0, sLv)) {} }
	/// <summary>
	/// Passes all four arguments to crumblingMountain.
	/// </summary>
	internal sealed class CrumblingMountainRoutine : Routine { public CrumblingMountainRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv, Panda self_) : base(self_.crumblingMountain(mPos, tDir, tID, sLv)) {} }
	/// <summary>
	/// Calls the three-argument RPC_risingVortex overload, not the four-argument RPC method above.
	/// </summary>
	internal sealed class RisingVortexRoutine : Routine { public RisingVortexRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Panda self_) : base(self_.RPC_risingVortex(mPos, tDir, sLv)) {} }
	/// <summary>
	/// Calls waterCrane without tID.
	/// </summary>
	internal sealed class WaterCraneRoutine : Routine { public WaterCraneRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Panda self_) : base(self_.waterCrane(mPos, tDir, sLv)) {} }
	/// <summary>
	/// Passes all four arguments to stasisBlow.
	/// </summary>
	internal sealed class StasisBlowRoutine : Routine { public StasisBlowRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv, Panda self_) : base(self_.stasisBlow(mPos, tDir, tID, sLv)) {} }
	/// <summary>
	/// Passes all four arguments to deathBlow.
	/// </summary>
	internal sealed class DeathBlowRoutine : Routine { public DeathBlowRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv, Panda self_) : base(self_.deathBlow(mPos, tDir, tID, sLv)) {} }
	/// <summary>
	/// Wraps shadowFist, the iterator behind the ShadowFist method, passing it the target object.
	/// </summary>
	internal sealed class ShadowFistRoutine : Routine { public ShadowFistRoutine(UnityEngine.GameObject tObject, Panda self_) : base(self_.shadowFist(tObject)) {} }
}
