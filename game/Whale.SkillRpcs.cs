using UnityEngine;
using System.Collections;
public partial class Whale : MonoBehaviour {
	public virtual void RPC_javelin_fire(Vector3 firePos, Vector3 fireDir, int targetID, int sLv) {
		if (!gameObject_9) gameObject_9 = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/javelin", typeof(GameObject));
		if (gameObject_9) {
			Quaternion q = Quaternion.LookRotation(fireDir);
			GameObject obj = (GameObject) Instantiate(gameObject_9, firePos, q);
			ProjectileControl script = (ProjectileControl) obj.GetComponent(typeof(ProjectileControl));
			script.Init(mChar.ActorNr);
			script.life = 3.0f * mChar.rangeMod;
			Whale_javelin script2 = (Whale_javelin) obj.GetComponent(typeof(Whale_javelin));
			script2.Init(gameObject, sLv);
		}
		else Debug.Log("Cannot find Jevalin Effect");
	}
	public virtual void RPC_javelin_hit(Vector3 hitPos, Vector3 hitDir, int hitID) {
		if (!javelinHitEffect) javelinHitEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/pummel_hit", typeof(GameObject));
		if (javelinHitEffect) Instantiate(javelinHitEffect, hitPos, Quaternion.identity);
		else Debug.Log("Cannot find Jevalin Hit Effect");
	}
	public virtual IEnumerator RPC_honor(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		// Only the routine's enumerator is built here; nothing runs until the caller starts it as
		// a coroutine.
		IEnumerator enumerableRpcHonor = new HonorRoutine(mPos, tDir, sLv, this).GetEnumerator();
		return (IEnumerator) enumerableRpcHonor;
	}
	public virtual IEnumerator RPC_shieldRush(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		IEnumerator enumerableRpcShieldRush = new ShieldRushRoutine(mPos, tDir, sLv, this).GetEnumerator();
		return (IEnumerator) enumerableRpcShieldRush;
	}
			public virtual void RPC_shieldRush_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
				if (!shieldRushHitEffect) shieldRushHitEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/shieldRush_hit", typeof(GameObject));
		if (shieldRushHitEffect) Instantiate(shieldRushHitEffect, hitPos, Quaternion.LookRotation(hitDir));
		else Debug.Log("Cannot find Jevalin Hit Effect");
	}
	public virtual IEnumerator RPC_flyingShield(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		IEnumerator enumerableRpcFlyingShield = new FlyingShieldRoutine(mPos, tDir, sLv, this).GetEnumerator();
		return (IEnumerator) enumerableRpcFlyingShield;
	}
			public virtual void RPC_flyingShield_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
				if (!flyingShieldHitEffect) flyingShieldHitEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/flyingShield_hit", typeof(GameObject));
		if (flyingShieldHitEffect) Instantiate(flyingShieldHitEffect, hitPos, Quaternion.LookRotation(hitDir));
		else Debug.Log("Cannot find flyingShield hit Effect");
	}
	public virtual IEnumerator RPC_swallow(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		IEnumerator enumerableRpcSwallow = new SwallowRoutine(mPos, tDir, tID, sLv, this).GetEnumerator();
		return (IEnumerator) enumerableRpcSwallow;
	}
			public virtual void RPC_swallow_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
				// The actor number is looked up in the client list and coerced to a GameObject. If
				// nothing is found, no effect spawns.
				object obj = PhotonClient.ActorNrList[hitID];
		if (!(obj is GameObject)) obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
		GameObject hitObject = (GameObject) obj;
		if (hitObject) {
			if (!swallowHitEffect) swallowHitEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/swallow_hit", typeof(GameObject));
			if (swallowHitEffect) Instantiate(swallowHitEffect, hitObject.collider.bounds.center, Quaternion.LookRotation(hitDir));
			else Debug.Log("Cannot find swallow_hit Effect");
		}
	}
	public virtual IEnumerator RPC_gobbleUp(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		IEnumerator enumerableRpcGobbleUp = new GobbleUpRoutine(mPos, tDir, this).GetEnumerator();
		return (IEnumerator) enumerableRpcGobbleUp;
	}
			public virtual void RPC_gobbleUp_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
				if (!gobbleUpHitEffect) gobbleUpHitEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/gobbleUp_hit", typeof(GameObject));
		if (gobbleUpHitEffect) Instantiate(gobbleUpHitEffect, hitPos, Quaternion.LookRotation(hitDir));
		else Debug.Log("Cannot find gobbleUp_hit Effect");
	}
			public virtual void GobbleUp()
	{
				// The swallowed object is released only once its timer has run out.
				if (mSwallowObject && !(mSwallowTimer > Time.time)) mSwallowObject = null;
	}
	public virtual IEnumerator RPC_peninsulaImpale(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		IEnumerator enumerableRpcPeninsulaImpale = new PeninsulaImpaleRoutine(mPos, tDir, tID, sLv, this).GetEnumerator();
		return (IEnumerator) enumerableRpcPeninsulaImpale;
	}
	public virtual IEnumerator RPC_peninsulaRound(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		IEnumerator enumerableRpcPeninsulaRound = new PeninsulaRoundRoutine(mPos, tDir, sLv, this).GetEnumerator();
		return (IEnumerator) enumerableRpcPeninsulaRound;
	}
			public virtual int getWallPunctureLv()
	{
				// The highest owned level wins, so checks go from the top level down.
				if (mChar.hasSkill(254)) return 4;
		if (mChar.hasSkill(253)) return 3;
		if (mChar.hasSkill(252)) return 2;
		if (mChar.hasSkill(251)) return 1;
		return 0;
	}
			public virtual bool getWallPuncture()
	{
				int lv = getWallPunctureLv();
		bool result;
		if (lv > 0) {
			// The roll is 10 per level, adjusted by luck. Random.Range with ints returns 0 to 99,
			// so a chance of 30 succeeds on 30 of 100 rolls and a chance of 100 or more always
			// succeeds.
			int chance = mChar.lckAdjust(10 * lv);
			if (chance > Random.Range(0, 100)) {
				result = true;
				return result;
			}
		}
		result = false;
		return result;
	}
	public virtual void RPC_wallPuncture_hit(Vector3 hitPos, Vector3 hitDir, int hitID) {
		if (!wallPunctureHitEffect) wallPunctureHitEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/wallPuncture_hit", typeof(GameObject));
		if (wallPunctureHitEffect) Instantiate(wallPunctureHitEffect, hitPos, Quaternion.LookRotation(hitDir));
		else Debug.Log("Cannot find wallPuncture_hit effect");
		// The effect spawns on every hit, but the sound is limited to one play per 0.1 seconds, so
		// many hits in one burst give one sound.
		if (!(Time.time > nextWallPunctureHitSoundTime)) return;
		nextWallPunctureHitSoundTime = Time.time + 0.1f;
		if (!audioClip_36) audioClip_36 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Whale/Sounds/wallPuncture_hit", typeof(AudioClip));
		if (audioClip_36) audio.PlayOneShot(audioClip_36);
		else Debug.Log("Cannot find wallPuncture_hit sound");
	}
			public virtual int getAutoShieldLv()
	{
				if (mChar.hasSkill(263)) return 3;
		if (mChar.hasSkill(262)) return 2;
		if (mChar.hasSkill(261)) return 1;
		return 0;
	}
			public virtual int getLastHopeLv()
	{
				if (mChar.hasSkill(264)) return 1;
		return 0;
	}
			public virtual void LastHope()
	{
				// Fires only in game types 4 and up, while this hero is alive, and at most once
				// every 6 seconds; the cooldown is taken even when no ally is dead.
				if (Game.mGameType >= 4 && mChar.hp > 0 && mChar.hasSkill(264) && !(nextLastHopeTime > Time.time)) {
			nextLastHopeTime = Time.time + 6.0f;
			int deadAllies = 0;
			int heal = 0;
			GameObject[] players = GameObject.FindGameObjectsWithTag("Player");
			for (int i = 0; i < players.Length; i++) {
				GameObject gameObject = players[i];
				CharacterControl character = (CharacterControl) gameObject.GetComponent(typeof(CharacterControl));
				// Allies are matched by original layer, so the team is judged by the layer each
				// character started on. This hero is never counted because its own hp is above
				// zero here.
				if (character && character.hp <= 0 && mChar.mOriginalLayer == character.mOriginalLayer) {
					deadAllies++;
					// An ally adds 400 healing only if its death time is already past and no more
					// than 6 seconds old, so allies who died earlier raise the stack count but not
					// the heal.
					if (character.actionState == "dead" && !(Time.time <= character.actionTime) && !(Time.time - 6.0f > character.actionTime)) heal+=400;
				}
			}
			if (deadAllies > 0) {
				// Only the status stacks are capped. Healing is summed before the cap, so five
				// fresh deaths give 4 stacks and 2000 healing; three deaths with two fresh give 3
				// stacks and 800.
				if (deadAllies > 4) deadAllies = 4;
				mChar.RPC_AddStatus("lastHope", deadAllies, 12, 0, mChar.ActorNr);
				// The voice plays for the owner, or in game types above 4 for local players whose
				// team equals the original layer minus 7. Other players' voices play at 0.75
				// volume.
				if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
				{
					if (Random.Range(0, 2) == 0)
					{
						if (!audioClip_37) audioClip_37 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/lastHope1", typeof(AudioClip));
						if (audioClip_37) audio.PlayOneShot(audioClip_37, !mChar.isMine ? 0.75f : 1.0f);
						else Debug.LogError("Cannot find lastHope1 voice");
					}
					else
					{
						if (!lastHope2Voice) lastHope2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/lastHope2", typeof(AudioClip));
						if (lastHope2Voice) audio.PlayOneShot(lastHope2Voice, !mChar.isMine ? 0.75f : 1.0f);
						else Debug.LogError("Cannot find lastHope2 voice");
					}
				}
				if (heal > 0) mChar.RPC_AddHeal(264, heal, 0, 0, 0, 0, mChar.ActorNr);
			}
		}
	}
	public virtual IEnumerator RPC_kingdomKnight(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		IEnumerator enumerableRpcKingdomKnight = new KingdomKnightRoutine(mPos, tDir, sLv, this).GetEnumerator();
		return (IEnumerator) enumerableRpcKingdomKnight;
	}
			public virtual void KingdomKnight()
	{
				if (kingdomKnights != null && kingdomKnights.length != 0)
		{
			if (Game.mGameState != eGameState.Normal) return;
			// The knights are dismissed when their timer runs out or this hero dies. Only the
			// owner sends the dismissal; other clients run it when the event arrives.
			if (kingdomKnightEndTime < Time.time || mChar.hp <= 0)
			{
				if (mChar.isMine)
				{
					// Runs locally first and is then sent to the other clients, so the owner's
					// knights go at once.
					RPC_kingdomKnight_unsummon(transform.position, transform.forward, 0);
					ActionEvent("RPC_kingdomKnight_unsummon", transform.position, transform.forward, 0);
				}
			}
			else if (mChar.actionState != "attack" && mChar.myCommand != "cAttack1" && !(nextKnightAttackTime >= Time.time))
			{
				nextKnightAttackTime = Time.time + 3.0f;
				// The mask removes this hero's own layer, so the search never returns this hero's
				// side.
				int collidesWith = 130816 - (1 << gameObject.layer);
				GameObject target = Damage.FindClosestTarget(transform.position, 8.0f, collidesWith);
				if ((bool) target)
				{
					CharacterControl character = (CharacterControl) target.GetComponent(typeof(CharacterControl));
					// Only the owner starts the attack and sends it. The target must still be
					// alive.
					if (mChar.isMine && (bool) character && character.hp > 0)
					{
						StartCoroutine_Auto(RPC_kingdomKnight_attack(transform.position, target.transform.position - transform.position, character.ActorNr));
						ActionEvent("RPC_kingdomKnight_attack", transform.position, target.transform.position - transform.position, character.ActorNr);
					}
				}
			}
		}
	}
	public virtual IEnumerator RPC_kingdomKnight_attack(Vector3 mPos, Vector3 tDir, int tID) {
		IEnumerator enumerableRpcKingdomKnightAttack = new KingdomKnightAttackRoutine(tID, this).GetEnumerator();
		return (IEnumerator) enumerableRpcKingdomKnightAttack;
	}
			public virtual int getKnightOfTheDeepLv()
	{
				if (mChar.hasSkill(273)) return 1;
		return 0;
	}
	public virtual IEnumerator RPC_roundTable() {
		IEnumerator enumerableRpcRoundTable = new RoundTableRoutine(this).GetEnumerator();
		return (IEnumerator) enumerableRpcRoundTable;
	}
			public virtual void RPC_kingdomKnight_unsummon(Vector3 mPos, Vector3 tDir, int tID)
	{
				// Each knight gets its own unsummon coroutine. The list is then emptied, so a
				// second call, or a call on an empty list, does nothing.
				System.Collections.IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(kingdomKnights);
		while (enumerator.MoveNext()) {
			object obj = enumerator.Current;
			if (!(obj is GameObject)) obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
			GameObject knight = (GameObject) obj;
			whale_kingdomKnight script = (whale_kingdomKnight) knight.GetComponent(typeof(whale_kingdomKnight));
			UnityScript.Lang.UnityRuntimeServices.Update(enumerator, knight);
			if (script) script.StartCoroutine_Auto(script.unsummon());
		}
		kingdomKnights.clear();
	}
	public virtual IEnumerator RPC_bubbleShield_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		IEnumerator enumerableRpcBubbleShieldCast = new BubbleShieldCastRoutine(tID, sLv, this).GetEnumerator();
		return (IEnumerator) enumerableRpcBubbleShieldCast;
	}
	public virtual IEnumerator RPC_heavyWeight_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		IEnumerator enumerableRpcHeavyWeightCast = new HeavyWeightCastRoutine(tID, sLv, this).GetEnumerator();
		return (IEnumerator) enumerableRpcHeavyWeightCast;
	}
			public virtual void createOverPresence()
	{
				GameObject presence = (GameObject) Instantiate(overPresence, transform.position, transform.rotation);
		presence.transform.parent = transform;
		Whale_overPresence script = (Whale_overPresence) presence.GetComponent(typeof(Whale_overPresence));
		if (script) {
			int lv = 1;
			// Level starts at 1 and goes up once for each of the two skills, so it ranges from 1
			// to 3.
			if (mChar.hasSkill(314)) lv++;
			if (mChar.hasSkill(413)) lv++;
			script.Init(lv, mChar.ActorNr);
		}
	}
	public virtual IEnumerator RPC_hydroBlast_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		IEnumerator enumerableRpcHydroBlastCast = new HydroBlastCastRoutine(tID, sLv, this).GetEnumerator();
		return (IEnumerator) enumerableRpcHydroBlastCast;
	}
			public virtual void RPC_hydroBlast_fire(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
				bool spiral;
		if (spiral = mChar.hasSkill(423)) {
			if (!spiralBlastEffect) spiralBlastEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/spiralBlast", typeof(GameObject));
			if (spiralBlastEffect) {
				GameObject effect = (GameObject) Instantiate(spiralBlastEffect, mPos, Quaternion.identity);
				// Effect size grows 0.1 per level: 1.0 at level 1 and 1.4 at level 5.
				effect.transform.localScale = Vector3.one * (0.9f + 0.1f * sLv);
			}
			else Debug.Log("Cannot find hydroBlast effect");
		}
		else {
			if (!hydroBlastEffect) hydroBlastEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/hydroBlast", typeof(GameObject));
			if (hydroBlastEffect) {
				GameObject effect2 = (GameObject) Instantiate(hydroBlastEffect, mPos, Quaternion.identity);
				effect2.transform.localScale = Vector3.one * (0.9f + 0.1f * sLv);
			}
			else Debug.Log("Cannot find hydroBlast effect");
		}
		// Damage is applied only on the owner's client, so a hit is not counted once on every
		// client.
		if (mChar.isMine) {
			int collidesWith = 130816 - (1 << gameObject.layer);
			UnityScript.Lang.Array targets = Damage.FindAreaTarget(mPos, 1 + (!spiral ? 0 : 1), 6.0f, collidesWith);
			System.Collections.IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
			while (enumerator.MoveNext()) {
				object obj = enumerator.Current;
				if (!(obj is GameObject)) obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
				GameObject target = (GameObject) obj;
				CharacterControl character = (CharacterControl) target.GetComponent(typeof(CharacterControl));
				UnityScript.Lang.UnityRuntimeServices.Update(enumerator, target);
				if (!character) continue;
				// Base force is 10 per level plus 10, plus 20 more with the spiral form; level 3
				// spiral gives 60 before the talent adjustment. The target's weight is then added.
				// Hits that return 0 give no sp and no status.
				if (mChar.hit(320 + sLv, target, mChar.talAdjust(sLv * 10 + 10 + (!spiral ? 0 : 20)) + character.weight, sLv, 0, 5.0f * Vector3.up) == 0) continue;
				mChar.sp = mChar.sp + 1;
				// Only the spiral form applies the wash status.
				if (spiral) character.RPC_AddStatus("wash", sLv, 1, 0, mChar.ActorNr);
			}
		}
	}
	public virtual IEnumerator RPC_rejuvenate_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		IEnumerator enumerableRpcRejuvenateCast = new RejuvenateCastRoutine(tID, sLv, this).GetEnumerator();
		return (IEnumerator) enumerableRpcRejuvenateCast;
	}
	public virtual IEnumerator RPC_whaleWave(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		IEnumerator enumerableRpcWhaleWave = new WhaleWaveRoutine(mPos, tDir, sLv, this).GetEnumerator();
		return (IEnumerator) enumerableRpcWhaleWave;
	}
	public virtual IEnumerator RPC_malStorm(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		IEnumerator enumerableRpcMalStorm = new MalStormRoutine(mPos, tDir, sLv, this).GetEnumerator();
		return (IEnumerator) enumerableRpcMalStorm;
	}
			public virtual void createMalstormBolt()
	{
				if (!malStormBoltEffect) malStormBoltEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/malStorm", typeof(GameObject));
		if (malStormBoltEffect) {
			// The integer Random.Range excludes its upper bound, so the first bolt lands 3 to 5
			// units away and the second 5 to 8 units away. Both start 12 units above the hero.
			Vector3 position = ((float) Random.Range(3, 6)) * Math.rotateH(transform.forward, Random.Range(0, 360));
			Instantiate(malStormBoltEffect, transform.position + position + 12.0f * Vector3.up, Quaternion.identity);
			if (mChar.hasSkill(443))
			{
				position = ((float) Random.Range(5, 9)) * Math.rotateH(transform.forward, Random.Range(0, 360));
				Instantiate(malStormBoltEffect, transform.position + position + 12f * Vector3.up, Quaternion.identity);
			}
		}
	}
			public virtual void HardenSkin()
	{
				// Triggers when the last damage value is -1, at most every 0.5 seconds. The
				// throttle advances on every client, but only the owner with skill 351 applies the
				// status.
				if (mChar.myDamage == -1 && !(nextHardenSkinTime >= Time.time)) {
			nextHardenSkinTime = Time.time + 0.5f;
			if (mChar.isMine && mChar.hasSkill(351)) {
				int lv = getHardenSkinLv();
				int duration = mChar.chaAdjust(5);
				mChar.RPC_AddStatus("hardenSkin", lv, duration, 0, mChar.ActorNr);
			}
		}
	}
			public virtual int getHardenSkinLv()
	{
				if (mChar.hasSkill(354)) return 4;
		if (mChar.hasSkill(353)) return 3;
		if (mChar.hasSkill(352)) return 2;
		if (mChar.hasSkill(351)) return 1;
		return 0;
	}
	public virtual IEnumerator RPC_callToArm_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		IEnumerator enumerableRpcCallToArmCast = new CallToArmCastRoutine(mPos, tDir, this).GetEnumerator();
		return (IEnumerator) enumerableRpcCallToArmCast;
	}
	public virtual IEnumerator RPC_salvation_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		IEnumerator enumerableRpcSalvationCast = new SalvationCastRoutine(sLv, this).GetEnumerator();
		return (IEnumerator) enumerableRpcSalvationCast;
	}
	public virtual IEnumerator RPC_megalodon_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		IEnumerator enumerableRpcMegalodonCast = new MegalodonCastRoutine(tID, sLv, this).GetEnumerator();
		return (IEnumerator) enumerableRpcMegalodonCast;
	}
	public virtual IEnumerator RPC_megalodon_fire(Vector3 tPos, Vector3 tDir, int tID, int sLv) {
		IEnumerator enumerableRpcMegalodonFire = new MegalodonFireRoutine(tPos, sLv, this).GetEnumerator();
		return (IEnumerator) enumerableRpcMegalodonFire;
	}
	public virtual IEnumerator RPC_homingShield(Vector3 mPos, Vector3 tDir, int tID) {
		IEnumerator enumerableRpcHomingShield = new HomingShieldRoutine(mPos, tDir, tID, this).GetEnumerator();
		return (IEnumerator) enumerableRpcHomingShield;
	}
			public virtual void RPC_homingShield_fire(Vector3 mPos, Vector3 tDir, int tID)
	{
				object obj = PhotonClient.ActorNrList[tID];
		if (!(obj is GameObject)) obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
		GameObject target = (GameObject) obj;
		if (!homingShieldEffect) homingShieldEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/homingShield", typeof(GameObject));
		if (homingShieldEffect) {
			GameObject shield = (GameObject) Instantiate(homingShieldEffect, mPos, Quaternion.LookRotation(tDir));
			if (shield) {
				// The last spawned shield is kept so that later move and destroy events reach it.
				// A newer shield replaces the reference.
				homingShieldScript = (Whale_homingShield) shield.GetComponent(typeof(Whale_homingShield));
				if (homingShieldScript) homingShieldScript.Init(mChar.chaAdjust(3), gameObject, target);
			}
		}
		else Debug.Log("Cannot find homingShield Effect");
	}
			public virtual void RPC_homingShield_move(Vector3 mPos, Vector3 tDir, int tID)
	{
				if (homingShieldScript) homingShieldScript.onMove(mPos, tDir);
	}
			public virtual void RPC_homingShield_destroy(Vector3 mPos, Vector3 tDir, int tID)
	{
				if (homingShieldScript) homingShieldScript.onDestroy();
	}
	public virtual IEnumerator RPC_bubbleBurst(Vector3 mPos, Vector3 tDir, int tID) {
		IEnumerator enumerableRpcBubbleBurst = new BubbleBurstRoutine(mPos, tDir, this).GetEnumerator();
		return (IEnumerator) enumerableRpcBubbleBurst;
	}
	public virtual IEnumerator RPC_revitalize_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		IEnumerator enumerableRpcRevitalizeCast = new RevitalizeCastRoutine(this).GetEnumerator();
		return (IEnumerator) enumerableRpcRevitalizeCast;
	}
	public virtual IEnumerator RPC_bowlingWhale(Vector3 mPos, Vector3 tDir, int tID) {
		IEnumerator enumerableRpcBowlingWhale = new BowlingWhaleRoutine(mPos, tDir, this).GetEnumerator();
		return (IEnumerator) enumerableRpcBowlingWhale;
	}
			public virtual void RPC_bowlingWhale_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
				object obj = PhotonClient.ActorNrList[hitID];
		if (!(obj is GameObject)) obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
		GameObject hitObject = (GameObject) obj;
		if (hitObject) {
			if (!bowlingWhaleHitEffect) bowlingWhaleHitEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/pummel_hit", typeof(GameObject));
			if (bowlingWhaleHitEffect) Instantiate(bowlingWhaleHitEffect, hitObject.collider.bounds.center, Quaternion.LookRotation(hitDir));
			else Debug.Log("Cannot find bowlingWhale_hit Effect");
		}
	}
	public virtual IEnumerator RPC_grandTide(Vector3 mPos, Vector3 tDir, int tID) {
		IEnumerator enumerableRpcGrandTide = new GrandTideRoutine(mPos, tDir, this).GetEnumerator();
		return (IEnumerator) enumerableRpcGrandTide;
	}
	// RPC_grandTide0 is built from Whale.BowlingWhaleGrandTide.cs, which holds its body; this repeat stays out.
#if WHALE_GRANDTIDE0_REPEAT
	public virtual IEnumerator RPC_grandTide0(Vector3 mPos, Vector3 tDir, int tID) {
		IEnumerator enumerableRpcGrandTide0 = new GrandTide0Routine(this).GetEnumerator();
		return (IEnumerator) enumerableRpcGrandTide0;
	}
#endif
			private void onSupport()
	{
				if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7) {
			if (!supportVoice) supportVoice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/support", typeof(AudioClip));
			if (supportVoice) audio.PlayOneShot(supportVoice, !mChar.isMine ? 0.75f : 1.0f);
			else Debug.LogError("Cannot find support voice");
		}
	}
	public virtual IEnumerator RPC_obsidianFang(Vector3 mPos, Vector3 tDir, int tID) {
		IEnumerator enumerableRpcObsidianFang = new ObsidianFangRoutine(this).GetEnumerator();
		return (IEnumerator) enumerableRpcObsidianFang;
	}
			public virtual void RPC_obsidianFang_hit(Vector3 hitPos, Vector3 hitDir, int tID)
	{
				if (!obsidianFangHitEffect) obsidianFangHitEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/obsidianFang_hit", typeof(GameObject));
		if (obsidianFangHitEffect) Instantiate(obsidianFangHitEffect, hitPos, Quaternion.LookRotation(hitDir));
		else Debug.LogError("Cannot find obsidianFang_hit Effect");
	}
			public virtual void RPC_stunningGround(Vector3 mPos, Vector3 tDir, int tID)
	{
				// The timeout is applied on every client before any effect plays.
				mChar.addTimeOut("stunningGround", 600.0f);
		if (!stunningGroundRingEffect) stunningGroundRingEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/stunningGround_ring", typeof(GameObject));
		if (stunningGroundRingEffect) mChar.createEffect(stunningGroundRingEffect, transform.position, Quaternion.identity);
		else Debug.LogError("Cannot find stunningGround_ring Effect");
		// The camera shakes only when the camera is within 20 units of the ring; 400 is 20
		// squared.
		if (!((Camera.main.transform.position - transform.position).sqrMagnitude >= 400.0f)) Camera.main.SendMessage("AddCamereShake", 0.3f);
		if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
		{
			if (Random.Range(0, 2) == 0)
			{
				if (!stunningGround1Voice) stunningGround1Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/stunningGround1", typeof(AudioClip));
				if (stunningGround1Voice) audio.PlayOneShot(stunningGround1Voice, (!mChar.isMine ? 0.75f : 1.0f));
				else Debug.LogError("Cannot find stunningGround1 voice");
			}
			else
			{
				if (!stunningGround2Voice) stunningGround2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/stunningGround2", typeof(AudioClip));
				if (stunningGround2Voice) audio.PlayOneShot(stunningGround2Voice, !mChar.isMine ? 0.75f : 1.0f);
				else Debug.LogError("Cannot find stunningGround2 voice");
			}
		}
		if (!mChar.isMine) return;
		// The level comes from the Bison type level, clamped to 0 to 60. If it is higher than this
		// hero's level, it is averaged down: 40 against 20 gives 30.
		int lv = Mathf.Clamp(CharacterData.getTypeLv("Bison"), 0, 60);
		if (lv > mChar.Lv) lv = Mathf.FloorToInt(0.5f * (lv + mChar.Lv));
		// A level of 0 or less deals no damage and ends the skill after logging.
		if (lv <= 0) {
			Debug.LogError("Support Skill Error");
			return;
		}
		int collidesWith = 130816 - (1 << gameObject.layer);
		// Area damage is applied only on the owner's client, each target once, with the derived
		// level used as both force and level.
		UnityScript.Lang.Array targets = Damage.FindAreaTarget(transform.position, 6.0f, 4.0f, collidesWith);
		System.Collections.IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
		while (enumerator.MoveNext()) {
			object obj = enumerator.Current;
			if (!(obj is GameObject)) obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
			GameObject target = (GameObject) obj;
			mChar.hit(172, target, lv, lv, 0, Vector3.up);
			UnityScript.Lang.UnityRuntimeServices.Update(enumerator, target);
		}
	}
	// The coroutine classes named above, each running the method that holds its body.
	internal sealed class KingdomKnightRoutine : Routine { public KingdomKnightRoutine(Vector3 mPos, Vector3 tDir, int sLv, Whale self_) : base(self_.kingdomKnight_made(mPos, tDir, sLv)) {} }
	internal sealed class KingdomKnightAttackRoutine : Routine { public KingdomKnightAttackRoutine(int tID, Whale self_) : base(self_.kingdomKnight_unsummon(tID)) {} }
	internal sealed class RoundTableRoutine : Routine { public RoundTableRoutine(Whale self_) : base(self_.roundTable_made()) {} }
	internal sealed class WhaleWaveRoutine : Routine { public WhaleWaveRoutine(Vector3 mPos, Vector3 tDir, int sLv, Whale self_) : base(self_.W1c(mPos, tDir, sLv)) {} }
	internal sealed class MalStormRoutine : Routine { public MalStormRoutine(Vector3 mPos, Vector3 tDir, int sLv, Whale self_) : base(self_.W2a(mPos, tDir, sLv)) {} }
	internal sealed class CallToArmCastRoutine : Routine { public CallToArmCastRoutine(Vector3 mPos, Vector3 tDir, Whale self_) : base(self_.W3(mPos, tDir)) {} }
	internal sealed class SalvationCastRoutine : Routine { public SalvationCastRoutine(int sLv, Whale self_) : base(self_.W4(sLv)) {} }
	internal sealed class MegalodonCastRoutine : Routine { public MegalodonCastRoutine(int tID, int sLv, Whale self_) : base(self_.RPC_megalodon_fire2(tID, sLv)) {} }
	internal sealed class MegalodonFireRoutine : Routine { public MegalodonFireRoutine(Vector3 tPos, int sLv, Whale self_) : base(self_.RPC_megalodon2(tPos, sLv)) {} }
	internal sealed class HomingShieldRoutine : Routine { public HomingShieldRoutine(Vector3 mPos, Vector3 tDir, int tID, Whale self_) : base(self_.RPC_homingShield_fire2(mPos, tDir, tID)) {} }
	internal sealed class BubbleBurstRoutine : Routine { public BubbleBurstRoutine(Vector3 mPos, Vector3 tDir, Whale self_) : base(self_.RPC_bubbleBurst2(mPos, tDir)) {} }
	internal sealed class RevitalizeCastRoutine : Routine { public RevitalizeCastRoutine(Whale self_) : base(self_.RPC_revitalize2()) {} }
	internal sealed class BowlingWhaleRoutine : Routine { public BowlingWhaleRoutine(Vector3 mPos, Vector3 tDir, Whale self_) : base(self_.RPC_bowlingWhale(mPos, tDir)) {} }
	internal sealed class GrandTideRoutine : Routine { public GrandTideRoutine(Vector3 mPos, Vector3 tDir, Whale self_) : base(self_.RPC_grandTide(mPos, tDir)) {} }
	internal sealed class ObsidianFangRoutine : Routine { public ObsidianFangRoutine(Whale self_) : base(self_.ObsidianFang()) {} }
}
