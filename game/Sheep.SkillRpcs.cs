/*
 * Implements the Sheep hero's network skill handlers. Each RPC_ method either returns an
 * IEnumerator, built from a helper method or from a generator object that receives this instance,
 * or applies its effect immediately. Effect prefabs and audio clips are loaded from Resources on
 * first use and cached in fields, and a missing asset is logged as an error. Skill checks through
 * mChar.hasSkill feed the level helpers, whose levels scale charged-shot power, quick-heal amounts
 * and free-cast chances. In RPC_quickHeal the area heal and the free-cast roll run only on the
 * owning client (mChar.isMine), while effects, voices and state resets run on every copy.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using ExitGames.Client.Photon;

public partial class Sheep : MonoBehaviour
{
	/// <summary>
	/// Forwards every value that cAttackEx yields, one step at a time, so a caller driving this
	/// coroutine sees the same wait sequence as cAttackEx itself. The locals at the top use the
	/// same charge formula as RPC_cAttack, with the 1.3 second offset written as 1.6 minus 0.3.
	/// </summary>
	new virtual public IEnumerator RPC_cAttack2(Vector3 mPos, Vector3 tDir, int tID)
    {
		int fireLv = getChargeAttackLv();
		int mLv = getBenedictionLv();
		int lvMul = (mChar.hasSkill(462)) ? 1 : 0;
		// Whole seconds held past a 1.3 second wind-up, measured from mChar.actionTime. Example:
		// released 3.5 s after the action started gives floor(2.2) = 2.
		int mChargeTime = Mathf.FloorToInt(Time.time-mChar.actionTime-(1.6f-0.3f));
		int power = (int)Mathf.Clamp((1f+0.2f*mLv)*mChargeTime*mChar.atk,mChar.atk,100*(fireLv+lvMul*fireLv));

		// The charged shot itself is cAttackEx, which fires RPC_cAttack with this same power rule.
		IEnumerator body = cAttackEx(mPos, tDir, tID);
		while (body.MoveNext()) yield return body.Current;
	}

	new virtual public IEnumerator RPC_cAttack0(Vector3 mPos, Vector3 tDir, int tID)
	{
		return cRoll(mPos, tDir);
	}

	new virtual public void RPC_cAttack(Vector3 firePos, Vector3 fireDir, int tID)
    {
		int fireLv = getChargeAttackLv();
		int mLv = getBenedictionLv();
		int lvMul = (mChar.hasSkill(462)) ? 1 : 0;
		// Charge counts whole seconds held beyond 1.3 s since mChar.actionTime. A release 1.8 s in
		// gives floor(0.5) = 0, so the raw power is 0 and the clamp lifts it to mChar.atk.
		int mChargeTime = Mathf.FloorToInt(Time.time-mChar.actionTime-1.3f);
		// Raw power is (1 + 0.2 per Benediction level) × charge seconds × atk, clamped below at
		// atk. The ceiling is 100 × fireLv, and doubled when skill 462 is owned. Example:
		// Benediction 2, charge 2, atk 50 gives 1.4 × 2 × 50 = 140. That is capped to 100 at
		// fireLv 1, or kept at 140 with skill 462 (ceiling 200).
		int power = (int)Mathf.Clamp((1f+0.2f*mLv)*mChargeTime*mChar.atk,mChar.atk,100*(fireLv+lvMul*fireLv));

		if(!cAttackEffect)
            cAttackEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/cAttack");
        // Power and target are handed to Sheep_cAttack on the spawned prefab. The projectile
        // assumes both ProjectileControl and Sheep_cAttack components are present.
        if (cAttackEffect) {
	        GameObject projectile = (GameObject)Instantiate(cAttackEffect, firePos, Quaternion.LookRotation(fireDir));
	        ProjectileControl pControl = (ProjectileControl)projectile.GetComponent(typeof(ProjectileControl));
	        pControl.Init(mChar.ActorNr);
	        // Lifetime scales with the caster's range modifier, for example 5 s at rangeMod 1.
	        pControl.life = 5.0f*mChar.rangeMod;
	        GameObject fireTarget = null;
	        // An id of 0, or the caster's own actor number, leaves fireTarget null, so
	        // Sheep_cAttack is initialised without a target. Any other id is looked up in
	        // PhotonClient.ActorNrList.
	        if(tID != 0 && tID != mChar.ActorNr)
	            fireTarget = (GameObject)PhotonClient.ActorNrList[tID];
	        Sheep_cAttack scp = (Sheep_cAttack)projectile.GetComponent(typeof(Sheep_cAttack));
	        scp.Init(fireTarget, power);
        }
        else
            Debug.LogError("Cannot find cAttack Effect");
    }

	new virtual public void RPC_cAttack_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
		if(!cAttackHitEffect)
            cAttackHitEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/cAttack_hit");
        // The hit effect is oriented along hitDir, so a zero hitDir gives LookRotation nothing to
        // face.
        if (cAttackHitEffect)Instantiate(cAttackHitEffect, hitPos, Quaternion.LookRotation(hitDir));
        else Debug.LogError("Cannot find cAttack_hit Effect");
    }

	new virtual public IEnumerator RPC_cast1(string sType, Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new Cast1Generator(sType, mPos, tDir, tID, sLv, this).GetEnumerator();
	}

	/// <summary>
	/// Cancels a cast by putting the character back in standby. It stamps actionTime with the
	/// current time, clears the command and syncs the network position to where the character
	/// stands now.
	/// </summary>
	new virtual public void RPC_cast0(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.actionState = "standby";
		mChar.actionTime = Time.time;
		mChar.myCommand = "none";
		mChar.nPosition = transform_0.position;
	}

	/// <summary>
	/// Checks skills 121 to 124 in ascending order and lets later matches overwrite earlier ones,
	/// so the highest owned id sets the level (0 to 4). This works the other way from getFreeCastLv
	/// and getBenedictionLv, which test the highest id first and return at once.
	/// </summary>
	new virtual public int getHarmonicDiffuseLv()
	{
		int mLv = 0;
		if(mChar.hasSkill(121)) mLv = 1;
		if(mChar.hasSkill(122)) mLv = 2;
		if(mChar.hasSkill(123)) mLv = 3;
		if(mChar.hasSkill(124)) mLv = 4;
		return mLv;
	}

	new virtual public int getFreeCastLv(){
		if( mChar.hasSkill(132)) return 2;
		if( mChar.hasSkill(131)) return 1;
		return 0;
	}

	/// <summary>
	/// Rolls a chance for the skill just cast to refund its MP. Both outcomes play their effect
	/// locally and then broadcast the same RPC through ActionEvent when Photon is initialised, so
	/// other clients see it.
	/// </summary>
	new virtual public void getFreeCast(string sType, int sLv)
	{
		int fcLv = getFreeCastLv();
		// Random.Range with int bounds returns 0 to 99, so "< n" succeeds n percent of the time.
		// Level 2 starts at 24 before lckAdjust changes it, and level 0 never rolls.
		if (fcLv > 0 && UnityEngine.Random.Range(0, 100) < mChar.lckAdjust(fcLv*12))
		{
			// The skill key is built from type and level, for example "shp_quickHeal3". An unknown
			// key yields null and nothing is refunded.
			SkillClass skill = SheepSkill.getSkill("shp_"+sType+sLv);
			if(skill != null){
				if(mChar.hasSkill(431)){
					// With skill 431 the refund is 125% of the skill's MP cost, truncated. For
					// example, cMP 30 gives 37, credited under id 431 with the returnCast effect.
					int recoverMP = (int)(skill.cMP * 1.25f);
					mChar.RPC_AddHeal(431, 0, recoverMP, 0, 0, 0, mChar.ActorNr);
					RPC_returnCast(transform_0.position, transform_0.forward, 0);
					if(PhotonClient.IsInitialized()){
						object[] parameters = new object[3];
						parameters[0] = transform_0.position;
						parameters[1] = transform_0.forward;
						parameters[2] = 0;
						ActionEvent("RPC_returnCast", parameters);
					}
				} else { 
					// Without 431 the full cMP is refunded under id 130 + fcLv, that is 131 or
					// 132, the same ids getFreeCastLv tests.
					mChar.RPC_AddHeal(130+fcLv, 0, skill.cMP, 0, 0, 0, mChar.ActorNr);
					RPC_freeCast(transform_0.position, transform_0.forward, 0);
					if(PhotonClient.IsInitialized()){
						object[] parameters = new object[3];
						parameters[0] = transform_0.position;
						parameters[1] = transform_0.forward;
						parameters[2] = 0;
						ActionEvent("RPC_freeCast", parameters);
					}
				}
			}
		}
	}

	new virtual public void RPC_freeCast(Vector3 hitPos, Vector3 tDir, int tID)
	{
		if(!freeCastEffect)
            freeCastEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/freeCast");
        // Spawns at the caster's own position and rotation; hitPos and tDir are not used for
        // placement.
        if (freeCastEffect)Instantiate(freeCastEffect, transform_0.position, transform_0.rotation);
        else Debug.LogError("Cannot find freeCast Effect");
	}

	new virtual public IEnumerator RPC_heal_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new HealCastGenerator(tID, sLv, this).GetEnumerator();
	}

	new virtual public IEnumerator RPC_bless_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return bless_CO(mPos, tDir, tID, sLv);
	}

	new virtual public void RPC_quickHeal(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		// The voice line plays only when more than 2 s have passed since the previous action and
		// the "pvoice" preference (default 1) is on. This test must run before actionTime is
		// refreshed below, or the gap would always be zero.
		if(Time.time > mChar.actionTime + 2.0f && PlayerPrefs.GetInt("pvoice",1) != 0)
		{
			// Voices are heard by the owner at full volume. In game types above 4 they are also
			// heard by teammates, whose team equals the caster's original layer minus 7, at 0.75
			// volume.
			if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer-7)) ){
				if(UnityEngine.Random.Range(0,2) == 0){
					if(!quickHeal1Voice)
						quickHeal1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/quickHeal1");
					if (quickHeal1Voice)audio.PlayOneShot(quickHeal1Voice,(mChar.isMine) ? 1f : 0.75f);
					else Debug.LogError("Cannot find quickHeal1 voice");
				} else {
					if(!quickHeal2Voice)
						quickHeal2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/quickHeal2");
					if (quickHeal2Voice)audio.PlayOneShot(quickHeal2Voice,(mChar.isMine) ? 1f : 0.75f);
					else Debug.LogError("Cannot find quickHeal2 voice");
				}
			}
		}
		// Stamps the action start and blocks "quickHeal" for 1 s through addTimeOut.
		mChar.actionTime = Time.time;
		mChar.addTimeOut("quickHeal", 1.0f);
		bool isKO = false;
		// The assignment inside the condition stores whether skill 422 is owned. isKO then chooses
		// the effect, the target count and whether gauge is granted.
		if(isKO=mChar.hasSkill(422))
		{
			if(!koHealEffect)
				koHealEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/koHeal");
			if (koHealEffect) mChar.createEffect(koHealEffect, transform_0.position, transform_0.rotation);
			else Debug.LogError("Cannot find koHeal Effect");
		} else {
			if(!quickHealEffect)
				quickHealEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/quickHeal");
			if (quickHealEffect) mChar.createEffect(quickHealEffect, transform_0.position, transform_0.rotation);
			else Debug.LogError("Cannot find quickHeal Effect");
		}
		// Only the owning client rolls the free cast and applies healing, so the heal is not
		// applied once per client.
		if(mChar.isMine)getFreeCast("quickHeal",sLv);
		if(mChar.isMine){
			// Targets share the caster's layer, through a one-bit mask built from
			// gameObject.layer, within 3 × rangeMod. Up to 5 are found, or 7 with the KO skill.
			int layer = 1 << gameObject.layer;
			int mTarget = 5 + ((!isKO) ? 0 : 2);
			var mObjs = Damage.FindAreaTarget(transform_0.position, mTarget, 3f*mChar.rangeMod, layer);
			int mLv = getBenedictionLv();
			// Heal is (1 + 0.15 per Benediction level) × 10 × skill level, then adjusted by
			// talAdjust. Example: sLv 3 at Benediction 2 gives 1.3 × 30 = 39 before talAdjust.
			int recover = mChar.talAdjust((int)((1f+0.15f*mLv)*(sLv*10)));
			// Gauge equal to the skill level is granted only in the KO variant.
			int gauge = (isKO) ? sLv : 0;
			// Harmonic Diffuse adds a negative moon value of ceil(15% of recover × its level).
			// Example: recover 39 at level 2 gives 0.15 × 39 × 2 = 11.7, rounded up and negated to
			// −12; level 0 gives 0.
			int moonPower = (-1)*Mathf.CeilToInt( (0.15f*recover) * getHarmonicDiffuseLv() );
			foreach (GameObject mObj in mObjs){
				CharacterControl target = (CharacterControl)mObj.GetComponent(typeof(CharacterControl));
				// RPC_AddHeal is called directly on each target's CharacterControl with id 1 and
				// the caster's actor number. Every found object must carry that component.
				target.RPC_AddHeal(1, recover,0,0, gauge, moonPower, mChar.ActorNr);
			}
		}

	}

	new virtual public IEnumerator RPC_allHeal_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return allHeal_CO(sLv);
	}

	new virtual public IEnumerator RPC_pacify_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return pacify_CO(mPos, tDir, tID, sLv);
	}

	new virtual public IEnumerator RPC_sleep_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return sleep_CO(mPos, tDir, tID, sLv);
	}

	new virtual public IEnumerator RPC_clear_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return clear(mPos, tDir, tID, sLv);
	}

	new virtual public IEnumerator RPC_cleanse_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return cleanse(mPos, tDir, tID, sLv);
	}

	new virtual public IEnumerator RPC_allCleanse_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return allCleanse(sLv);
	}

	new virtual public IEnumerator RPC_overHeal_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return overHeal(mPos, tDir, tID, sLv);
	}

	new virtual public IEnumerator RPC_revive_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return revive(mPos, tDir, tID, sLv);
	}

	/// <summary>
	/// Highest id is tested first, so owning 263 gives 3 whether or not 261 and 262 are also owned.
	/// </summary>
	new virtual public int getBenedictionLv()
	{
		if(mChar.hasSkill(263)) return 3;
		if(mChar.hasSkill(262)) return 2;
		if(mChar.hasSkill(261)) return 1;
		return 0;
	}

	new virtual public IEnumerator RPC_revert_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return revert(mPos, tDir, tID, sLv);
	}

	new virtual public IEnumerator RPC_holyLight(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return holyLight(mPos, tDir, sLv);
	}

	new virtual public void RPC_holyLight0(Vector3 mPos, Vector3 tDir, int tID)
	{
		// Ends the channel only if the character is still attacking with holyLight. A late end
		// message therefore cannot cancel an action that began afterwards.
		if(mChar.actionState == "attack" && mChar.myCommand == "holyLight"){
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			mChar.nPosition = transform_0.position;

			// The end sound plays only when the channel is actually ended by the check above.
			if(!holylightEndSound)
				holylightEndSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Sounds/holylight_end");
			if (holylightEndSound)audio.PlayOneShot(holylightEndSound,1f);
			else Debug.LogError("Cannot find holylight_end sound");
		}
	}

	new virtual public IEnumerator RPC_lightBind_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return lightBind(mPos, tDir, tID, sLv);
	}

	new virtual public IEnumerator RPC_illuminate_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return illuminate(mPos, tDir, tID, sLv);
	}

	new virtual public IEnumerator RPC_feather_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new FeatherCastGenerator(mPos, tDir, tID, sLv, this).GetEnumerator();
	}

	new virtual public IEnumerator RPC_allFeather_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new AllFeatherCastGenerator(mPos, tDir, sLv, this).GetEnumerator();
	}

	new virtual public IEnumerator RPC_divinitySword_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new DivinitySwordCastGenerator(mPos, tDir, tID, sLv, this).GetEnumerator();
	}

	new virtual public IEnumerator RPC_divinitySword_fire(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new DivinitySwordFireGenerator(mPos, tDir, sLv, this).GetEnumerator();
	}

	new virtual public IEnumerator RPC_divinitySpear_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new DivinitySpearCastGenerator(mPos, tDir, tID, sLv, this).GetEnumerator();
	}

	/// <summary>
	/// Not an RPC entry point: it returns the coroutine that drives the spear.
	/// RPC_divinitySpear_fire below only spawns the spear effect on each client.
	/// </summary>
	new virtual public IEnumerator divinitySpear_fire(int tID, int sLv)
	{
		return new DivinitySpearFireGenerator(tID, sLv, this).GetEnumerator();
	}

	new virtual public void RPC_divinitySpear_fire(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		if(!divinitySpearEffect)
			divinitySpearEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/divinitySpear");
		// The spear effect is placed at mPos, facing tDir.
		if (divinitySpearEffect) Instantiate(divinitySpearEffect, mPos, Quaternion.LookRotation(tDir));
		else Debug.LogError("Cannot find divinitySpear Effect");
	}

	new virtual public IEnumerator RPC_seal(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new SealGenerator(mPos, tDir, tID, sLv, this).GetEnumerator();
	}

	new virtual public void RPC_seal_create(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		// At most one seal is kept in activeSeal. The previous seal is destroyed before a new one
		// is chosen.
		if(activeSeal)	Destroy(activeSeal);

		// The skill level doubles as the seal type: 1 attack, 2 defence, 3 earth, 4 heaven.
		int mType = sLv;
		if(mType == 1){//seal of attack
			if(!sealOfAttackEffect)
				sealOfAttackEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/sealOfAttack");
			if (sealOfAttackEffect) activeSeal = (GameObject)Instantiate(sealOfAttackEffect, mPos, Quaternion.identity);
			else Debug.LogError("Cannot find sealOfAttack Effect");
			
			// Same voice rule as quick heal, without the 2 s gap: the preference must be on, and
			// the listener must be the owner or a teammate in game types above 4. One of two lines
			// is picked at random.
			if(PlayerPrefs.GetInt("pvoice",1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer-7))) )
				if(UnityEngine.Random.Range(0,2) == 0){
					if(!sealOfAttack1Voice)
						sealOfAttack1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/sealOfAttack1");
					if (sealOfAttack1Voice)audio.PlayOneShot(sealOfAttack1Voice,(mChar.isMine) ? 1f : 0.75f);
					else Debug.LogError("Cannot find sealOfAttack1 voice");
				} else {
					if(!sealOfAttack2Voice)
						sealOfAttack2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/sealOfAttack2");
					if (sealOfAttack2Voice)audio.PlayOneShot(sealOfAttack2Voice,(mChar.isMine) ? 1f : 0.75f);
					else Debug.LogError("Cannot find sealOfAttack2 voice");
				}
		}
		else if(mType == 2){//seal of defense
			if(!sealOfDefenseEffect)
				sealOfDefenseEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/sealOfDefense");
			if (sealOfDefenseEffect) activeSeal = (GameObject)Instantiate(sealOfDefenseEffect, mPos, Quaternion.identity);
			else Debug.LogError("Cannot find sealOfDefense Effect");
			
			if(PlayerPrefs.GetInt("pvoice",1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer-7))) )
				if(UnityEngine.Random.Range(0,2) == 0){
					if(!sealOfDefense1Voice)
						sealOfDefense1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/sealOfDefense1");
					if (sealOfDefense1Voice)audio.PlayOneShot(sealOfDefense1Voice,(mChar.isMine) ? 1f : 0.75f);
					else Debug.LogError("Cannot find sealOfDefense1 voice");
				} else {
					if(!sealOfDefense2Voice)
						sealOfDefense2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/sealOfDefense2");
					if (sealOfDefense2Voice)audio.PlayOneShot(sealOfDefense2Voice,(mChar.isMine) ? 1f : 0.75f);
					else Debug.LogError("Cannot find sealOfDefense2 voice");
				}
		}
		else if(mType == 3){//seal of earth
			// Earth and Heaven seals need skills 343 and 344; without them nothing is created and
			// activeSeal stays null after the destroy above, so no Init runs.
			if(mChar.hasSkill(343)){
				if(!sealOfEarthEffect)
					sealOfEarthEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/sealOfEarth");
				if (sealOfEarthEffect) activeSeal = (GameObject)Instantiate(sealOfEarthEffect, mPos, Quaternion.identity);
				else Debug.LogError("Cannot find sealOfEarth Effect");
				
				if(PlayerPrefs.GetInt("pvoice",1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer-7))) )
					if(UnityEngine.Random.Range(0,2) == 0){
						if(!sealOfEarth1Voice)
							sealOfEarth1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/sealOfEarth1");
						if (sealOfEarth1Voice)audio.PlayOneShot(sealOfEarth1Voice,(mChar.isMine) ? 1f : 0.75f);
						else Debug.LogError("Cannot find sealOfEarth1 voice");
					} else {
						if(!sealOfEarth2Voice)
							sealOfEarth2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/sealOfEarth2");
						if (sealOfEarth2Voice)audio.PlayOneShot(sealOfEarth2Voice,(mChar.isMine) ? 1f : 0.75f);
						else Debug.LogError("Cannot find sealOfEarth2 voice");
					}
			}
		}
		else if(mType == 4){//seal of heaven
			if(mChar.hasSkill(344)){
				if(!sealOfHeavenEffect)
					sealOfHeavenEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/sealOfHeaven");
				if (sealOfHeavenEffect) activeSeal = (GameObject)Instantiate(sealOfHeavenEffect, mPos, Quaternion.identity);
				else Debug.LogError("Cannot find sealOfHeaven Effect");
				
				if(PlayerPrefs.GetInt("pvoice",1) != 0)
					if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer-7))) 
						if(UnityEngine.Random.Range(0,2) == 0){
							if(!sealOfHeaven1Voice)
								sealOfHeaven1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/sealOfHeaven1");
							if (sealOfHeaven1Voice)audio.PlayOneShot(sealOfHeaven1Voice,(mChar.isMine) ? 1f : 0.75f);
							else Debug.LogError("Cannot find sealOfHeaven1 voice");
						} else {
							if(!sealOfHeaven2Voice)
								sealOfHeaven2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/sealOfHeaven2");
							if (sealOfHeaven2Voice)audio.PlayOneShot(sealOfHeaven2Voice,(mChar.isMine) ? 1f : 0.75f);
							else Debug.LogError("Cannot find sealOfHeaven2 voice");
						}
			}
		}
		// Sheep_seal is initialised with this object and the three seal references. This happens
		// only when a seal exists and all of firstSeal, secondSeal and thirdSeal are set.
		if(activeSeal && firstSeal && secondSeal && thirdSeal)
        {
			Sheep_seal ssc = (Sheep_seal)activeSeal.GetComponent(typeof(Sheep_seal));
            ssc.Init(gameObject, firstSeal, secondSeal, thirdSeal);
		}
	}

	new virtual public IEnumerator RPC_repel_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new RepelCastGenerator(tID, sLv, this).GetEnumerator();
	}

	new virtual public IEnumerator RPC_reverse_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new ReverseCastGenerator(tID, sLv, this).GetEnumerator();
	}

	new virtual public IEnumerator RPC_soulOfArms_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new SoulOfArmsCastGenerator(mPos, tDir, tID, sLv, this).GetEnumerator();
	}

	new virtual public void RPC_homingLight_fire(Vector3 firePos, Vector3 fireDir, int tID)
	{
		if(!homingLightEffect)
			homingLightEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/homingLight");
			if (homingLightEffect)
			{
				GameObject projectile = (GameObject)Instantiate(homingLightEffect, firePos, Quaternion.LookRotation(fireDir));
			    ProjectileControl pControl = (ProjectileControl)projectile.GetComponent(typeof(ProjectileControl));
			    pControl.Init(mChar.ActorNr);
			    // The homing shot lives 1.7 × rangeMod seconds, much shorter than the 5 s charged
			    // shot.
			    pControl.life = 1.7f*mChar.rangeMod;
			    // Homing is added only for a non-zero id that resolves to a live object carrying
			    // Sheep_homingLight; otherwise the shot flies straight. Unlike RPC_cAttack, the
			    // caster's own id is not excluded here.
			    if(tID != 0){
		            GameObject fireTarget  = (GameObject)PhotonClient.ActorNrList[tID];
		            if(fireTarget){
			            Sheep_homingLight scp = (Sheep_homingLight)projectile.GetComponent(typeof(Sheep_homingLight));
			            if(scp) scp.InitTarget(fireTarget);
		            }
			    }
			}
			else Debug.LogError("Cannot find homingLight Effect");
		// The attack sound plays even when the projectile prefab failed to load.
		if(!nAttackSound)
			nAttackSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Sounds/nAttack");
		if (nAttackSound)audio.PlayOneShot(nAttackSound, 0.7f);
		else Debug.LogError("Cannot find nAttack sound");
	}

	new virtual public void RPC_whiteBurst_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if(!whiteBurstHitEffect)
            whiteBurstHitEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/whiteBurst_hit");
        if (whiteBurstHitEffect)Instantiate(whiteBurstHitEffect, hitPos, Quaternion.LookRotation(hitDir));
        else Debug.LogError("Cannot find whiteBurst_hit Effect");
        
        // The full-screen colour ramp runs only when the burst hits the local player's own object,
        // so other clients' cameras are untouched.
        if(gameObject == Game.mPlayer){
            CameraEffect ce = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
            if(ce)ce.AddColorRamp("whiteRamp", "burstMask", 1f, new Vector4(0f,0.1f,0.2f,0.3f));
        }
	}

	new virtual public IEnumerator RPC_purifyingTear(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new PurifyingTearGenerator(mPos, tDir, this).GetEnumerator();
	}

	new virtual public void RPC_returnCast(Vector3 hitPos, Vector3 tDir, int tID)
	{
		if(!returnCastEffect)
			returnCastEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/returnCast");
		// Like RPC_freeCast, spawns at the caster rather than at hitPos.
		if (returnCastEffect) Instantiate(returnCastEffect, transform_0.position, transform_0.rotation);
		else Debug.LogError("Cannot find returnCast Effect");
	}

	new virtual public IEnumerator RPC_lullaby(Vector3 mPos, Vector3 tDir, int tID)
	{
		return lullaby(mPos, tDir);
	}

	new virtual public void RPC_lullaby0(Vector3 mPos, Vector3 tDir, int tID)
	{
		// Same guard as RPC_holyLight0: only a lullaby that is still running is ended, and this
		// one plays no end sound.
		if(mChar.actionState == "attack" && mChar.myCommand == "lullaby"){
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			mChar.nPosition = transform_0.position;
		}
	}

	new virtual public IEnumerator RPC_divinityAxe_cast(Vector3 mPos, Vector3 tDir, int tID)
	{
		return divinityAxe(mPos, tDir, tID);
	}

	new virtual public IEnumerator RPC_divinityAxe_fire(Vector3 mPos, Vector3 tDir, int tID)
	{
		// mPos and tID are passed on; tDir is not used by the fire step.
		return divinityAxe_fire(mPos, tID);
	}
}
