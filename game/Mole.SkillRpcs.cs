using UnityEngine;
using Photon;
using System.Collections;
using UnityScript.Lang;
using Boo.Lang.Runtime;

public partial class Mole : MonoBehaviour
{
	// bombardment
	private AudioClip bombardmentFireVoice1;

	private AudioClip bombardmentFireVoice2;

	private GameObject bombHitEffect;

	// kingKaiser
	private AudioClip kingKaiserVoice1;

	private AudioClip kingKaiserVoice2;

	private GameObject emtPrefab1;

	private GameObject emtPrefab2;

	private GameObject emtPrefab3;

	private GameObject emtPrefab4;
	
	//********** mole general functions

	//----------flameTurret
#if MOLE_REPEAT // a form that only stamps the action time; RPC_flameTurret (Mole.BarrageTurretGrenade.cs) starts RPC_flameTurret_fire, the turret
	public virtual IEnumerator RPC_flameTurret(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		// Only the action timestamp is recorded here; nothing else happens in this method.
		mChar.actionTime = Time.time;
		yield break;
	}
#endif

	public virtual void RPC_flameTurret_rotate(Vector3 mPos, Vector3 tDir, int tID)
	{
		// vector3_0 is also read as the landing position by bombardment and skyDrill, so whatever
		// was stored here last decides where they go.
		vector3_0 = tDir;
	}

	//----------fireBarrage
#if MOLE_REPEAT // repeat of RPC_fireBarrage; built from Mole.BarrageTurretGrenade.cs
	public virtual IEnumerator RPC_fireBarrage(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		// transform to ready position
		mChar.removeStatus("blind");
		yield return new WaitForEndOfFrame();

		// The status level and value both carry sLv, and the hero is its source.
		mChar.addStatus("fireBarrageReady", sLv, sLv, mChar.ActorNr);
		mChar.mSpeed = 0;
		mChar.nPosition = mPos;
		mChar.nTargetPos = mPos;
		mChar.nMaxSpeed = 0;
		mChar.addStatus("shackle", 0, 0, 0);
		
		float t = 2.0f;
		// Stun ends the channel at once, but the statuses below are still removed. The position is
		// pinned every frame so knockback or movement cannot shift the hero while readying.
		while (t >= 0)
		{
			if (mChar.isStun == false)
			{
				t -= Time.deltaTime;
				mChar.transform.position = mPos;
			}
			else break;
			yield return null;
		}
		mChar.removeStatus("fireBarrageReady");
		mChar.removeStatus("shackle");
		
		// fire
		mChar.actionTime = Time.time;
	}
#endif

#if MOLE_REPEAT // repeat of RPC_fireBarrage_fire; built from Mole.BarrageTurretGrenade.cs
	public virtual IEnumerator RPC_fireBarrage_fire(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		mChar.removeStatus("fireBarrage");
		// The end timeout is the base 500 passed through cha adjustment.
		mChar.addTimeOut("fireBarrageEnd", mChar.chaAdjust(500));
		
		float t = 0.5f;
		// Unlike the ready phase, stun here pauses the countdown instead of ending it, so the fire
		// phase always completes.
		while (t >= 0)
		{
			if (mChar.isStun == false)
			{
				t -= Time.deltaTime;
				mChar.nPosition = mPos;
			}
			yield return null;
		}
		
		// Four volleys of 0.2 s follow the 0.5 s wind-up, about 1.3 s of rooted firing when not
		// stunned.
		for (int i = 0; i < 4; i++)
		{
			t = 0.2f;
			while (t > 0)
			{
				if (mChar.isStun == false)
				{
					t -= Time.deltaTime;
					mChar.nPosition = mPos;
				}
				yield return null;
			}
		}
	}
#endif

	// bombardment
#if MOLE_REPEAT // a form of BombardmentGenerator (Mole.BombardmentNuke.cs) without its cooldown, hiding the hero for good; RPC_bombardment there starts BombardmentGenerator
	public virtual IEnumerator RPC_bombardment(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		// transform to ready position
		mChar.removeStatus("blind");
		yield return new WaitForEndOfFrame();

		mChar.mSpeed = 0;
		mChar.nPosition = mPos;
		mChar.nTargetPos = mPos;
		mChar.nMaxSpeed = 0;
		mChar.addStatus("shackle", 0, 0, 0);
		
		float t = 2.5f;
		while (t >= 0)
		{
			if (mChar.isStun == false)
			{
				t -= Time.deltaTime;
				mChar.transform.position = mPos;
			}
			else break;
			yield return null;
		}
		mChar.removeStatus("shackle");
		yield return new WaitForEndOfFrame();
		
		mChar.actionTime = Time.time;
		mChar.display(false);
		// The hero is hidden and moved to the stored vector3_0 before the strike is sent.
		mChar.nPosition = vector3_0;
		mChar.nTargetPos = vector3_0;
		
		// create bombs
		if (mChar.isMine)
		{
			// Only the owning client sends the fire RPC, so the strike runs once per cast on all
			// clients.
			PhotonClient.CallRPC(this, "RPC_bombardment_fire", mChar.ActorNr, vector3_0, tDir, mChar.ActorNr, sLv);
		}
	}
#endif

	public virtual IEnumerator RPC_bombardment_fire(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		// Voices play only if the "pvoice" pref is on (default on), and only for the caster or
		// teammates in modes above 4. Other players hear them at 75% volume.
		if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
			if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
				if (Random.Range(0, 2) == 0)
				{
					if (!this.bombardmentFireVoice1) this.bombardmentFireVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/bombardment_fire1", typeof(AudioClip));
					if (this.bombardmentFireVoice1) this.audio.PlayOneShot(this.bombardmentFireVoice1, !mChar.isMine ? 0.75f : 1f);
					else Debug.LogError("Cannot find bombardment_fire1 voice");
				}
				else
				{
					if (!this.bombardmentFireVoice2) this.bombardmentFireVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/bombardment_fire2", typeof(AudioClip));
					if (this.bombardmentFireVoice2) this.audio.PlayOneShot(this.bombardmentFireVoice2, !mChar.isMine ? 0.75f : 1f);
					else Debug.LogError("Cannot find bombardment_fire2 voice");
				}

		// The area search is limited to the radius, and targets at y 9450 or higher are skipped.
		float radius = 12;
		// -1 with the own-layer bit cleared selects every layer except the caster's. For example,
		// layer 9 clears bit value 512 and keeps all others, so the caster's own side is never
		// gathered.
		int layerMask = -1 - (1 << this.gameObject.layer);
		Array targetList = Damage.FindAreaTarget(mPos, radius, 9000, layerMask);
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(targetList);
		while (enumerator.MoveNext())
		{
			object target = enumerator.Current;
			if (!(target is GameObject)) target = RuntimeServices.Coerce(target, typeof(GameObject));
			GameObject tObj = (GameObject)target;
			CharacterControl tChar = (CharacterControl)tObj.GetComponent(typeof(CharacterControl));
			UnityRuntimeServices.Update(enumerator, tObj);
			
			Vector3 tempP = tObj.transform.position;
			Vector3 rangeV = tempP - mPos;
			if (!tChar)
			{
				continue;
			}
			else if (rangeV.magnitude <= radius && tempP.y < 9450)
			{
                // Each hit is sent with the target's synced position, so the effect shows where
                // every client sees that target.
                PhotonClient.CallRPC(this, "RPC_bombardment_hit", mChar.ActorNr, tChar.nPosition, tChar.nPosition - mPos, tChar.ActorNr, sLv);
			}
		}
		yield break;
	}
	
	public virtual IEnumerator RPC_bombardment_hit(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		if (!this.bombHitEffect) this.bombHitEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/bombHit", typeof(GameObject));
		if (this.bombHitEffect) Instantiate(this.bombHitEffect, mPos, Quaternion.identity);
		else Debug.LogError("Cannot find bombHit effect");
		
		yield return null;
	}

	//----------extraPowder
	public virtual int getExtraPowderLv()
	{
		if (mChar.hasSkill(263)) return 3;
		else if (mChar.hasSkill(262)) return 2;
		else if (mChar.hasSkill(261)) return 1;
		else return 0;
	}

	public virtual int getSmartShellLv()
	{
		if (mChar.hasSkill(264)) return 1;
		else return 0;
	}

	public virtual void RPC_smartShell_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if (!this.smartShellHitEffect)
			this.smartShellHitEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/smartShell_hit", typeof(GameObject));
		if (this.smartShellHitEffect)
			Instantiate(this.smartShellHitEffect, hitPos, Quaternion.identity);
		else Debug.LogError("Cannot find smartShell_hit effect");

		if (mChar.isMine)
		{
			// The splash radius grows one unit per extraPowder level: 4 base, 7 at level 3.
			float radius = 4 + getExtraPowderLv();
			// The own-layer bit is subtracted so the caster's side is excluded from the splash.
			int layerMask = 130816 - (1 << this.gameObject.layer);
			Array targetList = Damage.FindAreaTarget(hitPos, radius, 4f, layerMask);
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(targetList);
			while (enumerator.MoveNext())
			{
				object target = enumerator.Current;
				if (!(target is GameObject)) target = RuntimeServices.Coerce(target, typeof(GameObject));
				GameObject tObj = (GameObject)target;
				CharacterControl tChar = (CharacterControl)tObj.GetComponent(typeof(CharacterControl));
				UnityRuntimeServices.Update(enumerator, tObj);
				
				if (tChar && !tChar.hasStatus("insight"))
				{
					// Only the owning client applies damage, so each hit lands once; targets with
					// "insight" are skipped.
					tChar.RPC_AddEffectDamage(264, 30, 0, 0, Vector3.zero, mChar.ActorNr);
				}
			}
		}
	}

	//----------timeNuke
#if MOLE_REPEAT // a form of TimeNukeGenerator (Mole.BombardmentNuke.cs) without its action and cooldown; RPC_timeNuke there starts it
	public virtual IEnumerator RPC_timeNuke(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		// transform to ready position
		mChar.removeStatus("blind");
		yield return new WaitForEndOfFrame();

		mChar.addStatus("timeNukeReady", sLv, sLv, mChar.ActorNr);
		mChar.mSpeed = 0;
		mChar.nPosition = mPos;
		mChar.nTargetPos = mPos;
		mChar.nMaxSpeed = 0;
		mChar.addStatus("shackle", 0, 0, 0);
		
		float t = 2.3f;
		while (t >= 0)
		{
			if (mChar.isStun == false)
			{
				t -= Time.deltaTime;
				mChar.transform.position = mPos;
			}
			else
			{
				break;
			}
			yield return null;
		}
		mChar.removeStatus("timeNukeReady");
		mChar.removeStatus("shackle");
		yield return new WaitForEndOfFrame();
		
		mChar.actionTime = Time.time;
		
		// timeNuke create
		if (mChar.isMine)
		{
			PhotonClient.CallRPC(this, "RPC_timeNuke_create", mChar.ActorNr, mPos, tDir, mChar.ActorNr, sLv);
		}
	}
#endif
	
	public virtual void RPC_timeNuke_create(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		GameObject timeNuke = null;
		switch (sLv)
		{
			case 1:
				if (!this.timeNuke1Effect) this.timeNuke1Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/timeNuke1", typeof(GameObject));
				if (this.timeNuke1Effect) timeNuke = (GameObject)Instantiate(this.timeNuke1Effect, mPos, Quaternion.identity);
				else Debug.LogError("Cannot find timeNuke1");
				break;
			case 2:
				if (!this.timeNuke2Effect) this.timeNuke2Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/timeNuke2", typeof(GameObject));
				if (this.timeNuke2Effect) timeNuke = (GameObject)Instantiate(this.timeNuke2Effect, mPos, Quaternion.identity);
				else Debug.LogError("Cannot find timeNuke2");
				break;
		}
		
		// timeNuke is null if sLv is not 1 or 2.
		Mole_timeNuke script = (Mole_timeNuke)timeNuke.GetComponent(typeof(Mole_timeNuke));
		if (script) script.Init(this.gameObject);
		
		// The first nuke is kept in firstTimeNuke and any later one in laterTimeNuke; once 35 is
		// filled, every later nuke overwrites 36.
		if (!this.firstTimeNuke) this.firstTimeNuke = timeNuke;
		else this.laterTimeNuke = timeNuke;
	}

	//----------detonate
#if MOLE_REPEAT // a form that only stamps the action time; RPC_detonate (Mole.BombardmentNuke.cs) starts DetonateGenerator
	public virtual IEnumerator RPC_detonate(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		mChar.actionTime = Time.time;
		yield break;
	}
#endif

	//----------autoGyroGun
    public virtual void RPC_autoGyroGun_create(Vector3 tPos, Vector3 tDir, int tID, int sLv)
    {
        if (!this.assembleDustEffect) this.assembleDustEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/assemble_dust", typeof(GameObject));
        if (this.assembleDustEffect) Instantiate(this.assembleDustEffect, this.transform.position + 0.7f * this.transform.forward, this.transform.rotation);
        else Debug.LogError("Cannot find assemble_dust");
		
		if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
			if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
				if (Random.Range(0, 2) == 0)
				{
					if (!this.autoGyroGun1Voice) this.autoGyroGun1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/autoGyroGun1", typeof(AudioClip));
					if (this.autoGyroGun1Voice) this.audio.PlayOneShot(this.autoGyroGun1Voice, !mChar.isMine ? 0.75f : 1f);
					else Debug.LogError("Cannot find autoGyroGun1 voice");
				}
				else
				{
					if (!this.autoGyroGun2Voice) this.autoGyroGun2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/autoGyroGun2", typeof(AudioClip));
					if (this.autoGyroGun2Voice) this.audio.PlayOneShot(this.autoGyroGun2Voice, !mChar.isMine ? 0.75f : 1f);
					else Debug.LogError("Cannot find autoGyroGun2 voice");
				}
        
        GameObject turret = null;
        switch (sLv)
        {
            case 1:
				if (!this.autoGyroGun1Prefab) this.autoGyroGun1Prefab = (GameObject)Resources.Load("GameAssets/Characters/Robots/AutoGyroGun/AutoGyroGun1", typeof(GameObject));
				if (this.autoGyroGun1Prefab) turret = (GameObject)Instantiate(this.autoGyroGun1Prefab, tPos, Quaternion.LookRotation(tDir));
				else Debug.LogError("Cannot find autoGyroGun1");
                break;
            case 2:
				if (!this.autoGyroGun2Prefab) this.autoGyroGun2Prefab = (GameObject)Resources.Load("GameAssets/Characters/Robots/AutoGyroGun/AutoGyroGun2", typeof(GameObject));
				if (this.autoGyroGun2Prefab) turret = (GameObject)Instantiate(this.autoGyroGun2Prefab, tPos, Quaternion.LookRotation(tDir));
				else Debug.LogError("Cannot find autoGyroGun2");
                break;
            case 3:
				if (!this.autoGyroGun3Prefab) this.autoGyroGun3Prefab = (GameObject)Resources.Load("GameAssets/Characters/Robots/AutoGyroGun/AutoGyroGun3", typeof(GameObject));
				if (this.autoGyroGun3Prefab) turret = (GameObject)Instantiate(this.autoGyroGun3Prefab, tPos, Quaternion.LookRotation(tDir));
				else Debug.LogError("Cannot find autoGyroGun3");
                break;
            case 4:
				if (!this.autoGyroGun4Prefab) this.autoGyroGun4Prefab = (GameObject)Resources.Load("GameAssets/Characters/Robots/AutoGyroGun/AutoGyroGun4", typeof(GameObject));
				if (this.autoGyroGun4Prefab) turret = (GameObject)Instantiate(this.autoGyroGun4Prefab, tPos, Quaternion.LookRotation(tDir));
				else Debug.LogError("Cannot find autoGyroGun4");
                break;
        }
        turret.layer = this.gameObject.layer;
        CharacterControl turretChar = (CharacterControl)turret.GetComponent(typeof(CharacterControl));
        if (turretChar != null)
        {
            for (int i = tID + 1; i < 9999; i++)
            {
                // searching for valid actorNr
                if (PhotonClient.ActorNrList[i] == null)
                {
                    PhotonClient.ActorNrList.Remove(turretChar.ActorNr);
                    PhotonClient.ActorNrList.Add(i, turret);
                    turretChar.ActorNr = i;
                    break;
                }
                else Debug.Log("ActorNr: " + i + " already existed");
            }
            // The final ActorNr is 100000 + (ownerID % 90) * 1000 + summon slot; the % and * bind
            // left to right. For example, ownerID 1234 gives 1234 % 90 = 64, so the number is
            // 164000 plus the slot. It is rebuilt identically on every client from shared owner
            // data, and the value from the search loop above is replaced here.
            turretChar.ActorNr = 100000 + mChar.ownerID % 90 * 1000 + TTOModelLoader.SummonSlot(turretChar);
            PhotonClient.ActorNrList[turretChar.ActorNr] = turretChar.gameObject;
            turretChar.ownerID = mChar.ownerID;
            turretChar.ownerName = mChar.ownerName;
            turretChar.ownerGuild = mChar.ownerGuild;
            turretChar.mGuildIcon = mChar.mGuildIcon;
            turretChar.isPlayer = false;
            turretChar.isControlled = false;
            turretChar.isSummon = true;
            turretChar.Race = eRace.Robots;
            turretChar.mSummoner = this.gameObject;
            turretChar.mOriginalLayer = mChar.mOriginalLayer;
			if (turretChar.ownerID == PlayerData.UID) turretChar.isMine = true;
			else turretChar.isMine = false;
            turretChar.nPosition = tPos;
            turretChar.nSpeed = 0;
            if (getHiddenTurretLv() > 0)
            {
                // Hidden-turret stats scale with skill level and hero level. At sLv 2 and Lv 40,
                // atk and def are 0.25*2*40 = 20, the other stats are 0.125*2*40 = 10, and mhp is
                // 10*vit = 100. The int cast truncates, so a low Lv can give 0.
                turretChar.atk = (int)(0.25f * sLv * mChar.Lv);
                turretChar.def = (int)(0.25f * sLv * mChar.Lv);
                turretChar.agi = (int)(0.125f * sLv * mChar.Lv);
                turretChar.vit = (int)(0.125f * sLv * mChar.Lv);
                turretChar.mag = (int)(0.125f * sLv * mChar.Lv);
                turretChar.cha = (int)(0.125f * sLv * mChar.Lv);
                turretChar.tal = (int)(0.125f * sLv * mChar.Lv);
                turretChar.lck = (int)(0.125f * sLv * mChar.Lv);
                turretChar.mhp = Mathf.CeilToInt(10 * turretChar.vit);
                turretChar.hp = turretChar.mhp;
            }
            // heavyBuilt is applied after the hidden-turret stats so it scales the final mhp.
            // Level 1 gives x1.5 and level 2 gives x2, so 100 becomes 150 or 200, rounded up.
            int heavyBuilt = getHeavyBuiltLv();
            if (heavyBuilt > 0)
            {
                // hp is reset to the new max so the turret spawns at full health.
                turretChar.mhp = Mathf.CeilToInt(turretChar.mhp * (1 + 0.5f * heavyBuilt));
                turretChar.hp = turretChar.mhp;
            }
        }
        
        AutoGyroGun script = (AutoGyroGun)turret.GetComponent(typeof(AutoGyroGun));
        if (script) script.StartCoroutine_Auto(script.create(mChar, mChar.ActorNr, mChar.chaAdjust(120)));
    }

	//----------skyDrill
	public virtual int getSpeedDrillLv()
	{
		if (mChar.hasSkill(312)) return 2;
		else if (mChar.hasSkill(311)) return 1;
		return 0;
	}

	public virtual int getSkyDrillLv()
	{
		if (mChar.hasSkill(314)) return 2;
		else if (mChar.hasSkill(313)) return 1;
		return 0;
	}

	public virtual IEnumerator RPC_skyDrill(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		mChar.removeStatus("blind");
		// The "2" variant of the status is used when skill 314 is owned.
		mChar.addStatus("skyDrill" + (mChar.hasSkill(314) ? "2" : ""), sLv, 3, mChar.ActorNr);
		// actionTime is moved back 2 s, presumably so the action does not block later in this
		// frame; it is set again after the delay.
		mChar.actionTime -= 2;
		yield return new WaitForEndOfFrame();
		
		mChar.nPosition = vector3_0;
		mChar.nTargetPos = vector3_0;
		yield return new WaitForSeconds(0.25f);

		// actionTime is placed 0.25 s ahead, holding the next action until then.
		mChar.actionTime = Time.time + 0.25f;
	}
	
	public virtual void RPC_skyDrill_hit(Vector3 hitPos, Vector3 hitDir, int hitID, int sLv)
	{
		Instantiate(this.skyDrill_hit, hitPos, Quaternion.identity);
	}

	//----------barrelBot
	public virtual void RPC_barrelBot_create(Vector3 tPos, Vector3 tDir, int tID, int sLv)
	{
		if (!this.assembleDustEffect) this.assembleDustEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/assemble_dust", typeof(GameObject));
		if (this.assembleDustEffect) Instantiate(this.assembleDustEffect, this.transform.position + this.transform.forward, this.transform.rotation);
		else Debug.LogError("Cannot find assemble_dust");
		
		if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
			if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
				if (Random.Range(0, 2) == 0)
				{
					if (!this.barrelBot1Voice) this.barrelBot1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/barrelBot1", typeof(AudioClip));
					if (this.barrelBot1Voice) this.audio.PlayOneShot(this.barrelBot1Voice, !mChar.isMine ? 0.75f : 1f);
					else Debug.LogError("Cannot find barrelBot1 voice");
				}
				else
				{
					if (!this.qqmaqhLfJq) this.qqmaqhLfJq = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/barrelBot2", typeof(AudioClip));
					if (this.qqmaqhLfJq) this.audio.PlayOneShot(this.qqmaqhLfJq, !mChar.isMine ? 0.75f : 1f);
					else Debug.LogError("Cannot find barrelBot2 voice");
				}

		// for advancedSummon
		if (mChar.hasSkill(423))
		{
			if (this.currentBarrelBot)
			{
				// With advancedSummon two bots can exist: the current one moves to the older slot
				// and whatever was there is destroyed. Without it only one bot is kept.
				if (this.olderBarrelBot) GameObject.Destroy(this.olderBarrelBot);
				this.olderBarrelBot = this.currentBarrelBot;
			}
		}
		else
			if (this.currentBarrelBot) GameObject.Destroy(this.currentBarrelBot);

		// currentBarrelBot is replaced only when a prefab for sLv 1 to 4 loads.
		switch (sLv)
		{
			case 1:
				if (!this.barrelBot1Prefab) this.barrelBot1Prefab = (GameObject)Resources.Load("GameAssets/Characters/Robots/BarrelBot/BarrelBot1", typeof(GameObject));
				if (this.barrelBot1Prefab) this.currentBarrelBot = (GameObject)Instantiate(this.barrelBot1Prefab, tPos, Quaternion.LookRotation(tDir));
				else Debug.LogError("Cannot find barrelBot1");
				break;
			case 2:
				if (!this.barrelBot2Prefab) this.barrelBot2Prefab = (GameObject)Resources.Load("GameAssets/Characters/Robots/BarrelBot/BarrelBot2", typeof(GameObject));
				if (this.barrelBot2Prefab) this.currentBarrelBot = (GameObject)Instantiate(this.barrelBot2Prefab, tPos, Quaternion.LookRotation(tDir));
				else Debug.LogError("Cannot find barrelBot2");
				break;
			case 3:
				if (!this.barrelBot3Prefab) this.barrelBot3Prefab = (GameObject)Resources.Load("GameAssets/Characters/Robots/BarrelBot/BarrelBot3", typeof(GameObject));
				if (this.barrelBot3Prefab) this.currentBarrelBot = (GameObject)Instantiate(this.barrelBot3Prefab, tPos, Quaternion.LookRotation(tDir));
				else Debug.LogError("Cannot find barrelBot3");
				break;
			case 4:
				if (!this.barrelBot4Prefab) this.barrelBot4Prefab = (GameObject)Resources.Load("GameAssets/Characters/Robots/BarrelBot/BarrelBot4", typeof(GameObject));
				if (this.barrelBot4Prefab) this.currentBarrelBot = (GameObject)Instantiate(this.barrelBot4Prefab, tPos, Quaternion.LookRotation(tDir));
				else Debug.LogError("Cannot find barrelBot4");
				break;
		}
		this.currentBarrelBot.layer = this.gameObject.layer;
		CharacterControl barrelBotChar = (CharacterControl)this.currentBarrelBot.GetComponent(typeof(CharacterControl));
		if (barrelBotChar != null)
		{
			for (int i = tID + 1; i < 9999; i++)
			{
				// searching for valid actorNr
				if (PhotonClient.ActorNrList[i] == null)
				{
					PhotonClient.ActorNrList.Remove(barrelBotChar.ActorNr);
					PhotonClient.ActorNrList.Add(i, this.currentBarrelBot);
					barrelBotChar.ActorNr = i;
					break;
				}
				else Debug.Log("ActorNr: " + i + " already existed");
			}
			// Same ActorNr formula as the gyro gun: 100000 + (ownerID % 90) * 1000 + slot, so two
			// owners whose IDs differ by a multiple of 90 share a thousand-block and differ only
			// by slot.
			barrelBotChar.ActorNr = 100000 + mChar.ownerID % 90 * 1000 + TTOModelLoader.SummonSlot(barrelBotChar);
			PhotonClient.ActorNrList[barrelBotChar.ActorNr] = barrelBotChar.gameObject;
			barrelBotChar.ownerID = mChar.ownerID;
			barrelBotChar.ownerName = mChar.ownerName;
			barrelBotChar.ownerGuild = mChar.ownerGuild;
			barrelBotChar.mGuildIcon = mChar.mGuildIcon;
			barrelBotChar.isPlayer = false;
			barrelBotChar.isControlled = false;
			barrelBotChar.isSummon = true;
			barrelBotChar.Race = eRace.Robots;
			barrelBotChar.mSummoner = this.gameObject;
			barrelBotChar.mOriginalLayer = mChar.mOriginalLayer;
			if (barrelBotChar.ownerID == PlayerData.UID) barrelBotChar.isMine = true;
			else barrelBotChar.isMine = false;
			barrelBotChar.nPosition = tPos;
			barrelBotChar.nSpeed = 0;

			// for advancedSummon
			if (mChar.hasSkill(423))
			{
				// advancedSummon adds half the hero level to each stat. At Lv 40, +20 each,
				// truncated, and mhp is rebuilt as 10*vit before heavyBuilt multiplies it.
				barrelBotChar.atk = (int)(barrelBotChar.atk + 0.5f * mChar.Lv);
				barrelBotChar.def = (int)(barrelBotChar.def + 0.5f * mChar.Lv);
				barrelBotChar.agi = (int)(barrelBotChar.agi + 0.5f * mChar.Lv);
				barrelBotChar.vit = (int)(barrelBotChar.vit + 0.5f * mChar.Lv);
				barrelBotChar.mag = (int)(barrelBotChar.mag + 0.5f * mChar.Lv);
				barrelBotChar.cha = (int)(barrelBotChar.cha + 0.5f * mChar.Lv);
				barrelBotChar.tal = (int)(barrelBotChar.tal + 0.5f * mChar.Lv);
				barrelBotChar.lck = (int)(barrelBotChar.lck + 0.5f * mChar.Lv);

				barrelBotChar.mhp = 10 * barrelBotChar.vit;
				barrelBotChar.hp = barrelBotChar.mhp;
			}

			int heavyBuilt = getHeavyBuiltLv();
			if (heavyBuilt > 0)
			{
				// Same heavyBuilt multiplier as the gyro gun; mhp and hp are set together so the
				// bot spawns full.
				barrelBotChar.hp = barrelBotChar.mhp = Mathf.CeilToInt(barrelBotChar.mhp * (1 + 0.5f * heavyBuilt));
			}
			
            // Each check overwrites the previous one, so the highest owned tier wins. The checks
            // must stay in ascending order or a lower tier would mask a higher one.
            int lv = 0;
            if (mChar.hasSkill(331)) lv = 1;
            if (mChar.hasSkill(332)) lv = 2;
            int blv = 0;
            if (mChar.hasSkill(333)) blv = 1;
            if (mChar.hasSkill(334)) blv = 2;
            int clv = 0;
            if (mChar.hasSkill(341)) clv = 1;
            if (mChar.hasSkill(342)) clv = 2;
            if (mChar.hasSkill(343)) clv = 3;
            int mlv = 0;
            if (mChar.hasSkill(351)) mlv = 1;
            if (mChar.hasSkill(352)) mlv = 2;
            if (mChar.hasSkill(353)) mlv = 3;
            if (mChar.hasSkill(354)) mlv = 4;
            int dlv = 0;
            if (mChar.hasSkill(433)) dlv = 1;
            int klv = 0;
            if (mChar.hasSkill(443)) klv = 1;
            
			if (Game.mPlayer && this.gameObject == Game.mPlayer && this.gameGui)
				this.gameGui.SetSummonChar(barrelBotChar, (Texture)Resources.Load("GameGui/Icons/Summons/BarrelBot", typeof(Texture)));
			
			BarrelBot script = (BarrelBot)this.currentBarrelBot.GetComponent(typeof(BarrelBot));
			if (script)
			{
				// StartCoroutine_Auto runs create up to its first yield immediately, so anything
				// create reads before yielding still sees the old levels set below.
				script.StartCoroutine_Auto(script.create(mChar.ActorNr));
				script.PunchLv = lv;
				script.HammerLv = blv;
				script.ChopperLv = clv;
				script.MissileLv = mlv;
				script.DrillLv = dlv;
				script.CannonLv = klv;
			}
		}
	}

#if MOLE_REPEAT // a form of megaPunch (Mole.DrillPunchHammer.cs) without its action and cooldown; RPC_megaPunch there starts it
	public virtual IEnumerator RPC_megaPunch(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		mChar.removeStatus("blind");
		mChar.addStatus("megaPunch" + (mChar.hasSkill(424) ? "2" : ""), sLv, 5, mChar.ActorNr);
        mChar.actionTime -= 1;
		yield return new WaitForEndOfFrame();
		
		yield return new WaitForSeconds(0.2f);
		
		float t = 0.3f;
		while (t > 0)
		{
			if (mChar.isStun == false)
			{
				t -= Time.deltaTime;
				mChar.nPosition = mPos;
			}
			yield return null;
		}
		
		mChar.actionTime = Time.time;
	}
#endif

	public virtual void RPC_megaPunch_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if (!this.megaPunchHitEffect)
			this.megaPunchHitEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/megaPunch_hit", typeof(GameObject));
		if (this.megaPunchHitEffect)
			Instantiate(this.megaPunchHitEffect, hitPos, Quaternion.identity);
		else Debug.LogError("Cannot find megaPunch_hit effect");
	}

#if MOLE_REPEAT // a form of megaHammer (Mole.DrillPunchHammer.cs) without its action and cooldown; RPC_megaHammer there starts it
	public virtual IEnumerator RPC_megaHammer(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		mChar.removeStatus("blind");
		mChar.addStatus("megaHammer" + (mChar.hasSkill(425) ? "2" : ""), sLv, 5, mChar.ActorNr);
        mChar.actionTime -= 1;
		yield return new WaitForEndOfFrame();

		yield return new WaitForSeconds(0.2f);
		
		float t = 0.3f;
		while (t > 0)
		{
			if (mChar.isStun == false)
			{
				t -= Time.deltaTime;
				mChar.nPosition = mPos;
			}
			yield return null;
		}
		
		mChar.actionTime = Time.time;
	}
#endif

#if MOLE_REPEAT // a form of ChopperGenerator (Mole.ChopperMissile.cs) without its action and cooldown; RPC_chopper there starts ChopperGenerator
	public virtual IEnumerator RPC_chopper(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		// transform to ready position
		mChar.removeStatus("blind");
		yield return new WaitForEndOfFrame();
		
		// The level is fixed at 3 here regardless of sLv, and the "2" variant is used with skill
		// 427. The same name must be rebuilt at removal.
		mChar.addStatus("chopperReady" + (mChar.hasSkill(427) ? "2" : ""), 3, 3, mChar.ActorNr);
		mChar.mSpeed = 0;
		mChar.nPosition = mPos;
		mChar.nTargetPos = mPos;
		mChar.nMaxSpeed = 0;
		mChar.addStatus("shackle", 0, 0, 0);
		
		float t = 2.1f;
		while (t >= 0)
		{
			if (mChar.isStun == false)
			{
				t -= Time.deltaTime;
				mChar.transform.position = mPos;
			}
			else break;
			yield return null;
		}
		mChar.removeStatus("chopperReady" + (mChar.hasSkill(427) ? "2" : ""));
		mChar.removeStatus("shackle");
		
		// fire
		mChar.actionTime = Time.time;
	}
#endif

	public virtual void RPC_chopper_hit(Vector3 hitPos, Vector3 hitDir, int hitID, int sLv)
	{
		Instantiate(this.chopper_hit, hitPos, Quaternion.identity);
	}

#if MOLE_REPEAT // a form of MissileGenerator (Mole.ChopperMissile.cs) without its action and cooldown; RPC_missile there starts it
	public virtual IEnumerator RPC_missile(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		mChar.removeStatus("blind");
		mChar.addStatus("missile" + (mChar.hasSkill(354) ? "2" : ""), sLv, 10, mChar.ActorNr);
        mChar.actionTime -= 2;
		yield return new WaitForEndOfFrame();
		
		if (mChar.isMine)
		{
			// A tID of 0 or the hero's own number means no target, so the missile flies untargeted
			// along tDir.
			if (tID != 0 && tID != mChar.ActorNr)
			{
				object target = PhotonClient.ActorNrList[tID];
				if (!(target is GameObject)) target = RuntimeServices.Coerce(target, typeof(GameObject));
				GameObject tObj = (GameObject)target;
				CharacterControl tChar = tObj ? (CharacterControl)tObj.GetComponent(typeof(CharacterControl)) : null;
				if (tChar) mChar.nTargetPos = tChar.nHitPos;
			}
			// Only the owner fires, passing the hero's current synced position.
			PhotonClient.CallRPC(this, "RPC_missile_fire", mChar.ActorNr, mChar.nPosition, tDir, tID);
		}
		
		float t = 1.6f;
		while (t > 0)
		{
			if (mChar.isStun == false)
			{
				t -= Time.deltaTime;
				mChar.nPosition = mPos;
			}
			yield return null;
		}
		
		mChar.actionTime = Time.time;
	}
#endif

	public virtual void RPC_missile_fire(Vector3 firePos, Vector3 fireDir, int tID)
	{ // animation and effect
		GameObject missile = (GameObject)Instantiate(this.missile_fire, firePos + fireDir, Quaternion.LookRotation(fireDir));
		
		ProjectileControl projectile = (ProjectileControl)missile.GetComponent(typeof(ProjectileControl));
		projectile.Init(mChar.ActorNr);
		// Projectile lifetime scales with rangeMod: 5 s at a mod of 1.
		projectile.life = 5 * mChar.rangeMod;
		
		GameObject target = null;
		// The target is looked up only for a real other actor; otherwise the missile keeps no
		// homing target.
		if (tID != 0 && tID != mChar.ActorNr)
		{
			object entry = PhotonClient.ActorNrList[tID];
			if (!(entry is GameObject)) entry = RuntimeServices.Coerce(entry, typeof(GameObject));
			target = (GameObject)entry;
		}
		if (target)
		{
			Mole_missile script = (Mole_missile)missile.GetComponent(typeof(Mole_missile));
			script.mTarget = target;
		}
	}

	public virtual void RPC_missile_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		Instantiate(this.missile_hit, hitPos, this.transform.rotation);
	}
	
	//----------heavyBuilt
	public virtual int getHeavyBuiltLv()
	{
		// Skill 362 only counts when 361 is also owned; otherwise the level is 0.
		if (mChar.hasSkill(361)) return mChar.hasSkill(362) ? 2 : 1;
		else return 0;
	}

	//----------synchroMole
	public virtual void RPC_synchroMole(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		// The timeout is the base 300 passed through agi adjustment; the status itself is applied
		// by the owner only.
		mChar.addTimeOut("synchroMole", mChar.agiAdjust(300f));
		if (mChar.isMine)
		{
			int time = mChar.chaAdjust(30);
			mChar.RPC_AddStatus("synchroMole", sLv, time, mChar.tal, mChar.ActorNr);
			
			// to summon
			GameObject[] oldTargetList = GameObject.FindGameObjectsWithTag("Enemy");
			int i = 0;
			for(int c = oldTargetList.Length; i<c; i++)
			{
				GameObject tObj = oldTargetList[i];
				if (tObj.layer == this.gameObject.layer)
				{
					CharacterControl tChar = (CharacterControl)tObj.GetComponent(typeof(CharacterControl));
					if (tChar.isMine && tChar.isSummon)
					{
	                    string type = tChar.Type;
	                    if (type == "AutoGyroGun1" || type == "AutoGyroGun2" || type == "AutoGyroGun3" || type == "AutoGyroGun4" || type == "AutoGyroGun5"
	                    || type == "BarrelBot1" || type == "BarrelBot2" || type == "BarrelBot3" || type == "BarrelBot4" || type == "BarrelBot5")
	                    {
	                        // Summons get one extra time unit so their buff outlasts the hero's.
	                        // Only the listed gyro gun and barrel bot types qualify.
	                        tChar.RPC_AddStatus("synchroMole", sLv, time + 1, mChar.tal, mChar.ActorNr);
	                    }
					}
				}
			}
		}

		if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
				if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
					if (Random.Range(0, 2) == 0)
					{
						if (!this.synchroMole1Voice) this.synchroMole1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/synchroMole1", typeof(AudioClip));
						if (this.synchroMole1Voice) this.audio.PlayOneShot(this.synchroMole1Voice, !mChar.isMine ? 0.75f : 1f);
						else Debug.LogError("Cannot find synchroMole1 voice");
					}
					else
					{
						if (!this.synchroMole2Voice) this.synchroMole2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/synchroMole2", typeof(AudioClip));
						if (this.synchroMole2Voice) this.audio.PlayOneShot(this.synchroMole2Voice, !mChar.isMine ? 0.75f : 1f);
						else Debug.LogError("Cannot find synchroMole2 voice");
					}
	}
	
	public virtual void RPC_synchroMole0(Vector3 mPos, Vector3 tDir, int tID)
	{
		// to summon
		GameObject[] oldTargetList = GameObject.FindGameObjectsWithTag("Enemy");
		int i = 0;
		for(int c = oldTargetList.Length; i<c; i++)
		{
			GameObject tObj = oldTargetList[i];
			if (tObj.layer == this.gameObject.layer)
			{
				CharacterControl tChar = (CharacterControl)tObj.GetComponent(typeof(CharacterControl));
				if (tChar && tChar.isSummon)
	            {
	                // The buff is removed only from summons this hero created.
	                if (tChar.mSummoner == this.gameObject)
	                {
	                    tChar.removeStatus("synchroMole");
	                }
				}
			}
		}
    }
    

	//----------kingKaiser
#if MOLE_REPEAT // repeat of RPC_kingKaiser; built from Mole.KaiserRepairNapalm.cs
	public virtual IEnumerator RPC_kingKaiser(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.removeStatus("blind");

		// robots with lower level become berserked
		GameObject[] oldTargetList = GameObject.FindGameObjectsWithTag("Enemy");
		int i = 0;
		for(int c = oldTargetList.Length; i<c; i++)
		{
			GameObject tObj = oldTargetList[i];
			if (tObj.layer == this.gameObject.layer)
			{
				CharacterControl tChar = (CharacterControl)tObj.GetComponent(typeof(CharacterControl));
				if (tChar.isSummon && tChar.Race == eRace.Robots)
	            {
	                tChar.mLevel = mChar.mLevel;
	                // Only own-layer robot summons are affected, and each is raised to the hero's
	                // level first. Berserk lasts a base of 60, or 90 with skill 453, then passes
	                // through cha and agi adjustment.
	                tChar.RPC_AddStatus("berserk", 20, tChar.agiAdjust(tChar.chaAdjust(60 + (mChar.hasSkill(453) ? 30 : 0))), 0, mChar.ActorNr);
				}
			}
		}
		
		yield break;
	}
#endif
	
	public virtual IEnumerator RPC_kingKaiser_create(Vector3 tPos, Vector3 tDir, int tID)
	{
		mChar.actionTime = Time.time;
		
		float t = 1.0f;
		while (t > 0)
		{
			if (mChar.isStun == false)
			{
				t -= Time.deltaTime;
			}
			else break;
			yield return null;
		}
		
		if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
			if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
				if (Random.Range(0, 2) == 0)
				{
					if (!this.kingKaiserVoice1) this.kingKaiserVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/kingKaiser1", typeof(AudioClip));
					if (this.kingKaiserVoice1) this.audio.PlayOneShot(this.kingKaiserVoice1, !mChar.isMine ? 0.75f : 1f);
					else Debug.LogError("Cannot find kingKaiser1 voice");
				}
				else
				{
					if (!this.kingKaiserVoice2) this.kingKaiserVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/kingKaiser2", typeof(AudioClip));
					if (this.kingKaiserVoice2) this.audio.PlayOneShot(this.kingKaiserVoice2, !mChar.isMine ? 0.75f : 1f);
					else Debug.LogError("Cannot find kingKaiser2 voice");
				}
		
		int repairLv = 0;
		if (mChar.hasSkill(371)) repairLv = 1;
		if (mChar.hasSkill(372)) repairLv = 2;
		if (mChar.hasSkill(373)) repairLv = 3;
		
		int hiddenLv = getHiddenTurretLv();
		
		// The Kaiser level ranges 0 to 3, so sLv is 1 to 4 and always matches one prefab case.
		int sLv = getKaiserLv() + 1;
		GameObject emt = null;
		float multiplier = 1;
		switch (sLv)
		{
			case 1:
				if (!this.emtPrefab1) this.emtPrefab1 = (GameObject)Resources.Load("GameAssets/Characters/Robots/EMT/EMT1", typeof(GameObject));
				if (this.emtPrefab1) emt = (GameObject)Instantiate(this.emtPrefab1, tPos, Quaternion.LookRotation(tDir));
				else Debug.LogError("Cannot find EMT1");
				// The multiplier steps 1, 2, 4, 5 by tier, plus 0.5 if the hidden turret is owned.
				// For example, tier 3 with the hidden turret gives 4.5.
				multiplier = 1 + hiddenLv * 0.5f;
				break;
			case 2:
				if (!this.emtPrefab2) this.emtPrefab2 = (GameObject)Resources.Load("GameAssets/Characters/Robots/EMT/EMT2", typeof(GameObject));
				if (this.emtPrefab2) emt = (GameObject)Instantiate(this.emtPrefab2, tPos, Quaternion.LookRotation(tDir));
				else Debug.LogError("Cannot find EMT2");
				multiplier = 2 + hiddenLv * 0.5f;
				break;
			case 3:
				if (!this.emtPrefab3) this.emtPrefab3 = (GameObject)Resources.Load("GameAssets/Characters/Robots/EMT/EMT3", typeof(GameObject));
				if (this.emtPrefab3) emt = (GameObject)Instantiate(this.emtPrefab3, tPos, Quaternion.LookRotation(tDir));
				else Debug.LogError("Cannot find EMT3");
				multiplier = 4 + hiddenLv * 0.5f;
				break;
			case 4:
				if (!this.emtPrefab4) this.emtPrefab4 = (GameObject)Resources.Load("GameAssets/Characters/Robots/EMT/EMT4", typeof(GameObject));
				if (this.emtPrefab4) emt = (GameObject)Instantiate(this.emtPrefab4, tPos, Quaternion.LookRotation(tDir));
				else Debug.LogError("Cannot find EMT4");
				multiplier = 5 + hiddenLv * 0.5f;
				break;
		}
		
		emt.layer = this.gameObject.layer;
		CharacterControl kingCha = (CharacterControl)emt.GetComponent(typeof(CharacterControl));
		
		if (kingCha != null)
		{
			for (int i = tID + 1; i < 9999; i++)
			{
				// searching for valid actorNr
				if (PhotonClient.ActorNrList[i] == null)
				{
					PhotonClient.ActorNrList.Remove(kingCha.ActorNr);
					PhotonClient.ActorNrList.Add(i, emt);
					kingCha.ActorNr = i;
					break;
				}
				else Debug.Log("ActorNr: " + i + " already existed");
			}
			// Same ActorNr formula as the other summons, so every client computes the same number
			// for this robot.
			kingCha.ActorNr = 100000 + mChar.ownerID % 90 * 1000 + TTOModelLoader.SummonSlot(kingCha);
			PhotonClient.ActorNrList[kingCha.ActorNr] = kingCha.gameObject;
			kingCha.ownerID = mChar.ownerID;
			kingCha.ownerName = mChar.ownerName;
			kingCha.ownerGuild = mChar.ownerGuild;
			kingCha.mGuildIcon = mChar.mGuildIcon;
			kingCha.isPlayer = false;
			kingCha.isControlled = false;
			kingCha.isSummon = true;
			kingCha.Race = eRace.Robots;
			kingCha.mSummoner = this.gameObject;
			kingCha.mOriginalLayer = mChar.mOriginalLayer;
			if (kingCha.ownerID == PlayerData.UID) kingCha.isMine = true;
			else kingCha.isMine = false;
			
			kingCha.nPosition = tPos;
			kingCha.nSpeed = 0;
		}
		
		EMT script = (EMT)emt.GetComponent(typeof(EMT));
		if (script)
		{
			script.hLTacillGK = gameGui;
            script.RepairLv = repairLv;
            script.Multiplier = multiplier;
			
			// These two child markers define the hidden turret path: from the EMT origin to 40
			// units straight ahead in its local space, so the path follows the robot's rotation.
			GameObject hiddenTurretStart = new GameObject("HiddenTurretStart");
			GameObject hiddenTurretEnd = new GameObject("HiddenTurretEnd");
			hiddenTurretStart.transform.parent = script.transform;
			hiddenTurretEnd.transform.parent = script.transform;
            hiddenTurretStart.transform.localPosition = Vector3.zero;
            hiddenTurretStart.transform.localRotation = Quaternion.identity;
            hiddenTurretEnd.transform.localPosition = 40f * Vector3.forward;
            hiddenTurretEnd.transform.localRotation = Quaternion.identity;

            script.HiddenTurretLv = hiddenLv;
            script.mHiddenTurretStart = hiddenTurretStart;
            script.mHiddenTurretEnd = hiddenTurretEnd;
			
			// The marker objects and levels are sent so other clients can rebuild the same EMT
			// setup.
			PhotonClient.CallRPC(script, "RPC_kingKaiser_more", kingCha.ActorNr, repairLv, hiddenLv, script.mHiddenTurretStart, script.mHiddenTurretEnd, kingCha.ActorNr);
		}
	}

    public virtual int getKaiserLv() {
        if (mChar.hasSkill(373)) return 3;
        else if (mChar.hasSkill(372)) return 2;
        else if (mChar.hasSkill(371)) return 1;
        else return 0;
    }

	// hiddenTurret
	public virtual int getHiddenTurretLv()
	{
		return mChar.hasSkill(403) ? 1 : 0;
	}
	
	//----------advanceRepair
#if MOLE_REPEAT // repeat of RPC_advanceRepair; built from Mole.KaiserRepairNapalm.cs
	public virtual IEnumerator RPC_advanceRepair(Vector3 mPos, Vector3 tDir, int tID)
	{
        // The coroutine only logs and returns.
        Debug.Log("advanceRepair is nyi");
		yield break;
	}
#endif
	
	public virtual void RPC_advanceRepair0(Vector3 mPos, Vector3 tDir, int tID)
	{
		// The cancel applies only while advanceRepair is the active attack; otherwise nothing
		// changes.
		if (mChar.actionState == "attack" && mChar.myCommand == "advanceRepair")
		{
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			mChar.nPosition = myTransform.position;
		}
	}

	//----------napalm
#if MOLE_REPEAT // repeat of RPC_napalm; built from Mole.KaiserRepairNapalm.cs
    public virtual IEnumerator RPC_napalm(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.removeStatus("blind");

        int napalmLv = 0;
        if (mChar.hasSkill(423)) napalmLv = 1;

        // The delay is 1.7 s, or 1.0 s with skill 423.
        float t = 1.7f - napalmLv * 0.7f;
        yield return new WaitForSeconds(t);

        // A stun during the delay cancels the strike and all of its animations.
        if (mChar.isStun == false)
        {
            //napalm strike
            if (mChar.isMine)
            {
                // Damage is 50 + 5*vit. For example, vit 20 gives 150, the same for every target
                // in range.
                float damage = 50 + mChar.vit * 5.0f;
                float radius = 6;
                // Every layer except the caster's own, the same mask as bombardment.
                int layerMask = -1 - (1 << this.gameObject.layer);
                Array targetList = Damage.FindAreaTarget(mPos, radius, 9000, layerMask);
                IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(targetList);
                while (enumerator.MoveNext())
                {
                    object target = enumerator.Current;
                    if (!(target is GameObject)) target = RuntimeServices.Coerce(target, typeof(GameObject));
                    GameObject tObj = (GameObject)target;
                    CharacterControl tChar = (CharacterControl)tObj.GetComponent(typeof(CharacterControl));
                    UnityRuntimeServices.Update(enumerator, tObj);
                    
                    if (tChar && !tChar.hasStatus("insight"))
                    {
                        Vector3 tempP = tObj.transform.position;
                        Vector3 rangeV = tempP - mPos;
                        if (rangeV.magnitude <= radius)
                        {
                            // Splash is sent to each target's own client by ActorNr, and "insight"
                            // targets are excluded.
                            PhotonClient.CallRPC(tChar, "RPC_napalmSplash", tChar.ActorNr, damage, mChar.ActorNr);
                        }
                        else continue;
                    }
                }
            }

            //center animation
            yield return new WaitForSeconds(0.6f);

            // The fire and end animations follow 0.6 s and then 0.3 s after the damage pass.
            PhotonClient.CallRPC(this, "RPC_napalm_fire", ".", mPos, Vector3.zero);
            
            yield return new WaitForSeconds(0.3f);

            //end animation
            PhotonClient.CallRPC(this, "RPC_napalm0", ".", mPos, Vector3.zero);
        }
    }
#endif
}
