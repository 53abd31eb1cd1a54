/*
 * Handles Bison's build checks and the networked skill calls it receives. Weapon and passive-skill
 * queries read mChar's weapon string and skill list. Each RPC either returns the enumerator of a
 * Routine that wraps a longer Bison method, or acts at once. The immediate handlers share one
 * pattern: load a prefab or voice clip from Resources into a cached field on first use and log an
 * error if it is missing, show the effect on every client, and then, where gameplay values change,
 * compute and apply hits, heals or statuses only when mChar.isMine. Support handlers also register
 * a 600-second timeout under their own name and take their power from another hero type's level.
 */
using UnityEngine;
using System.Collections;

public partial class Bison : MonoBehaviour
{
		#region build

	/// <summary>
	/// Returns true only when mChar.weapon exactly equals one of the 22 listed ids; any other
	/// string, including an empty one, gives false.
	/// </summary>
	public virtual bool isHammer()
	{
		// The initial false is always overwritten by one of the two branches below.
		bool result = false;
		string text = mChar.weapon;
		if (!(text == "w_bsn5") && !(text == "w_bsn15") && !(text == "w_bsn19") && !(text == "w_bsn22") && !(text == "w_bsn24") && !(text == "w_bsn25") && !(text == "w_bsn32") && !(text == "w_bsn34") && !(text == "w_bsn35") && !(text == "w_bsn40") && !(text == "w_bsn41") && !(text == "w_bsn42") && !(text == "w_bsn45") && !(text == "w_bsn46") && !(text == "w_bsn49") && !(text == "w_bsn50") && !(text == "w_bsn51") && !(text == "w_bsn52") && !(text == "w_bsn59") && !(text == "w_bsn60") && !(text == "w_bsn61") && !(text == "w_bsn62"))
		{
			result = false;
		}
		else
		{
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Networked skill entry point: it returns the enumerator of a Routine built on Bison.warcry,
	/// so the skill's body runs as a coroutine; tID is accepted but not forwarded.
	/// </summary>
	public virtual IEnumerator RPC_warcry(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new GInstruction_430(mPos, tDir, sLv, this).GetEnumerator();
	}

	/// <summary>
	/// Spawns the overLord prefab at Bison's pose and parents it to Bison so it follows the
	/// character; Init receives 2 if skill 314 is owned, otherwise 1, plus the owner's actor
	/// number.
	/// </summary>
	public virtual void createOverLord()
	{
		GameObject gameObject = (GameObject)GameObject.Instantiate(overLord, transform.position, transform.rotation);
		gameObject.transform.parent = transform;
		Bison_overLord bison_overLord = (Bison_overLord)gameObject.GetComponent(typeof(Bison_overLord));
		// Init is skipped if the spawned object has no Bison_overLord component, but the instance
		// stays parented either way.
		if (bison_overLord)
		{
			int num = 1;
			if (mChar.hasSkill(314))
			{
				num = 2;
			}
			bison_overLord.Init(num, mChar.ActorNr);
		}
	}

	/// <summary>
	/// Counts how many of skills 321 to 324 are owned (0 to 4) and returns that count only when a
	/// luck roll succeeds, otherwise 0.
	/// </summary>
	public virtual int getOverPride()
	{
		int num = 0;
		if (mChar.hasSkill(321))
		{
			num++;
		}
		if (mChar.hasSkill(322))
		{
			num++;
		}
		if (mChar.hasSkill(323))
		{
			num++;
		}
		if (mChar.hasSkill(324))
		{
			num++;
		}
		// Random.Range(0, 100) gives 0 to 99, so with an adjusted threshold of 20 the values 0 to
		// 20 pass, a 21% chance; with 3 skills a success returns 3, and owning none returns 0
		// without rolling.
		return (num > 0 && Random.Range(0, 100) <= mChar.lckAdjust(20)) ? num : 0;
	}

	/// <summary>
	/// Posts an OverPride message to the main camera on every call, but plays a voice at most once
	/// per second.
	/// </summary>
	public virtual void onOverPride()
	{
		Camera.main.SendMessage("newGameMessage", "OverPride");
		// nextOverPrideVoiceTime works as a cooldown: while it is still at or after the current
		// time the voice is skipped, and each played voice pushes it 1 second ahead.
		if (!(nextOverPrideVoiceTime >= Time.time))
		{
			nextOverPrideVoiceTime = Time.time + 1f;
			// Voices need the pvoice preference to be nonzero (default 1), and the caster must be
			// local or, in game types above 4, have mOriginalLayer minus 7 equal to the local
			// team.
			if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)))
			{
				// Random.Range(0, 2) returns 0 or 1, so each of the two clips is picked half the
				// time; each clip is loaded lazily into its own field.
				if (Random.Range(0, 2) == 0)
				{
					if (!overPride1Voice)
					{
						overPride1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/overPride1", typeof(AudioClip));
					}
					if ((bool)overPride1Voice)
					{
						// Voices from other players' characters play at 0.75 volume; the local
						// character's play at full volume.
						audio.PlayOneShot(overPride1Voice, (!mChar.isMine) ? 0.75f : 1f);
					}
					else
					{
						Debug.LogError("Cannot find overPride1 voice");
					}
				}
				else
				{
					if (!overPride2Voice)
					{
						overPride2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/overPride2", typeof(AudioClip));
					}
					if ((bool)overPride2Voice)
					{
						audio.PlayOneShot(overPride2Voice, (!mChar.isMine) ? 0.75f : 1f);
					}
					else
					{
						Debug.LogError("Cannot find overPride2 voice");
					}
				}
			}
		}
	}

	public virtual IEnumerator RPC_ironShield(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new GInstruction_431(mPos, tDir, sLv, this).GetEnumerator();
	}

	public virtual IEnumerator RPC_diamondShield(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new GInstruction_432(mPos, tDir, sLv, this).GetEnumerator();
	}

	public virtual IEnumerator RPC_earthRupture(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new GInstruction_433(mPos, tDir, sLv, this).GetEnumerator();
	}

	/// <summary>
	/// Fires one earthRupture projectile along fireDir; this runs on every client, with no isMine
	/// check, and targetID is unused.
	/// </summary>
	public virtual void RPC_earthRupture_fire1(Vector3 firePos, Vector3 fireDir, int targetID)
	{
		if (!earthRupturePrefab)
		{
			earthRupturePrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/earthRupture", typeof(GameObject));
		}
		if ((bool)earthRupturePrefab)
		{
			Quaternion rotation = Quaternion.LookRotation(fireDir);
			GameObject gameObject = (GameObject)Instantiate(earthRupturePrefab, firePos, rotation);
			ProjectileControl projectileControl = (ProjectileControl)gameObject.GetComponent(typeof(ProjectileControl));
			// Init ties the projectile to the caster's actor number and life is then set to 2
			// seconds; Bison_earthRupture gets Bison's GameObject. Both components must exist on
			// the prefab, because their results are used without a null check.
			projectileControl.Init(mChar.ActorNr);
			projectileControl.life = 2f;
			Bison_earthRupture bison_earthRupture = (Bison_earthRupture)gameObject.GetComponent(typeof(Bison_earthRupture));
			bison_earthRupture.Init(base.gameObject);
		}
		else
		{
			Debug.LogError("Cannot find earthRupture Effect");
		}
	}

	/// <summary>
	/// Fires a spread of three earthRupture projectiles that share the same cached prefab and setup
	/// as the single shot.
	/// </summary>
	public virtual void RPC_earthRupture_fire2(Vector3 firePos, Vector3 fireDir, int targetID)
	{
		if (!earthRupturePrefab)
		{
			earthRupturePrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/earthRupture", typeof(GameObject));
		}
		if ((bool)earthRupturePrefab)
		{
			Quaternion quaternion = Quaternion.LookRotation(fireDir);
			Vector3 eulerAngles = quaternion.eulerAngles;
			// Clearing the Euler z angle removes any roll from the look rotation, so the yaw
			// offsets below turn the shots sideways instead of tilting them.
			eulerAngles.z = 0f;
			quaternion.eulerAngles = eulerAngles;
			// i runs -1, 0, 1, giving yaw offsets of -25, 0 and +25 degrees around the aim
			// direction.
			for (int i = -1; i <= 1; i++)
			{
				GameObject gameObject = (GameObject)Instantiate(earthRupturePrefab, firePos, quaternion * Quaternion.Euler(0f, i * 25, 0f));
				ProjectileControl projectileControl = (ProjectileControl)gameObject.GetComponent(typeof(ProjectileControl));
				projectileControl.Init(mChar.ActorNr);
				projectileControl.life = 2f;
				Bison_earthRupture bison_earthRupture = (Bison_earthRupture)gameObject.GetComponent(typeof(Bison_earthRupture));
				bison_earthRupture.Init(base.gameObject);
			}
		}
		else
		{
			Debug.LogError("Cannot find earthRupture Effect");
		}
	}

	public virtual IEnumerator RPC_earthSmasher(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new GInstruction_434(mPos, tDir, sLv, this).GetEnumerator();
	}

	/// <summary>
	/// Returns 0 without skill 361, 1 with 361 only, and 2 with both 361 and 362; skill 362 alone
	/// still gives 0.
	/// </summary>
	public virtual int getColossalWeaponLv()
	{
		return (!mChar.hasSkill(361)) ? 0 : ((!mChar.hasSkill(362)) ? 1 : 2);
	}

	/// <summary>
	/// Same tiering as the weapon level, using skills 363 and 364.
	/// </summary>
	public virtual int getColossalArmorLv()
	{
		return (!mChar.hasSkill(363)) ? 0 : ((!mChar.hasSkill(364)) ? 1 : 2);
	}

	public virtual IEnumerator RPC_titanForm(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new GInstruction_436(mPos, tDir, sLv, this).GetEnumerator();
	}

	/// <summary>
	/// These single-skill checks each return 1 if the skill is owned and 0 otherwise.
	/// </summary>
	public virtual int getSolidChangeLv()
	{
		return (!mChar.hasSkill(411)) ? 0 : 1;
	}

	public virtual int getRageControlLv()
	{
		return (!mChar.hasSkill(402)) ? 0 : 1;
	}

	public virtual int getPowerReelLv()
	{
		return (!mChar.hasSkill(403)) ? 0 : 1;
	}

	public virtual int getAspectOfTheHordeLv()
	{
		return (!mChar.hasSkill(412)) ? 0 : 1;
	}

	/// <summary>
	/// Same Routine hand-off as the leveled skills, but without a skill level; tID is dropped.
	/// </summary>
	public virtual IEnumerator RPC_onslaught(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new GInstruction_438(mPos, tDir, this).GetEnumerator();
	}

	public virtual IEnumerator RPC_prideCrusher(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new GInstruction_439(mPos, tDir, this).GetEnumerator();
	}

	/// <summary>
	/// Spawns the massStun effect on every client; only the owner then applies damage to targets in
	/// the area around tPos.
	/// </summary>
	public virtual void RPC_massStun_fire(Vector3 tPos, Vector3 tDir, int tID, int sLv)
	{
		if (!massStunPrefab)
		{
			massStunPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/massStun", typeof(GameObject));
		}
		if ((bool)massStunPrefab)
		{
			Instantiate(massStunPrefab, tPos, Quaternion.LookRotation(tDir));
		}
		else
		{
			Debug.LogError("Cannot find massStun Effect");
		}
		if (mChar.isMine)
		{
			// The layer mask is a fixed constant with the caster's own layer bit removed, so
			// Bison's own layer is never collected. This relies on that bit being set in the
			// constant.
			int layers = 130816 - (1 << base.gameObject.layer);
			UnityScript.Lang.Array array = Damage.FindAreaTarget(tPos, 5f, 3f, layers);
			// Damage grows with sLv and with the caster's horizontal distance to the target point,
			// rounded up: sLv 3 at a distance of 4.2 gives ceil 5, then 0.5*3*5 = 7.5, truncated
			// to 7.
			int num = (int)(0.5f * sLv * Mathf.CeilToInt(Math.vFlat(transform.position - tPos).magnitude));
			// The untyped UnityScript array is walked with the runtime helpers, and any element
			// that is not already a GameObject is coerced to one before the hit.
			IEnumerator gEnumerator204 = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(array);
			while (gEnumerator204.MoveNext())
			{
				object current205 = gEnumerator204.Current;
				if (!(current205 is GameObject))
				{
					current205 = Boo.Lang.Runtime.RuntimeServices.Coerce(current205, typeof(GameObject));
				}
				GameObject gameObject = (GameObject)current205;
				// The hit id is 4420 plus the skill level, so each level reports a distinct id.
				// The fourth argument adds half the caster level, floored, to num.
				mChar.hit(4420 + sLv, gameObject, mChar.talAdjust(num), num + Mathf.FloorToInt(0.5f * mChar.Lv), num, Vector3.up);
				UnityScript.Lang.UnityRuntimeServices.Update(gEnumerator204, gameObject);
			}
			// A final hit with the same id and adjusted value is applied to Bison itself, with
			// zeroed secondary values and no direction.
			mChar.hit(4420 + sLv, base.gameObject, mChar.talAdjust(num), 0, 0, Vector3.zero);
		}
	}

	public virtual IEnumerator RPC_magmaClutter(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new GInstruction_440(mPos, tDir, this).GetEnumerator();
	}

	/// <summary>
	/// Shows the hit effect only, using an effect from the Panda asset folder; no damage is dealt
	/// here and the direction and id are unused.
	/// </summary>
	public virtual void RPC_magmaClutter_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if (!magmaClutterHitPrefab)
		{
			magmaClutterHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/pummel_hit", typeof(GameObject));
		}
		if ((bool)magmaClutterHitPrefab)
		{
			mChar.createEffect(magmaClutterHitPrefab, hitPos, Quaternion.identity);
		}
		else
		{
			Debug.LogError("Cannot find magmaClutter_hit effect");
		}
	}

	public virtual IEnumerator RPC_calamityHammer(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new GInstruction_442(mPos, tDir, tID, this).GetEnumerator();
	}

	/// <summary>
	/// Returns a separate Routine keyed by target id; it has no parameters beyond tID.
	/// </summary>
	public virtual IEnumerator OnCalamityHammer(int tID)
	{
		return new GInstruction_443(tID, this).GetEnumerator();
	}

	/// <summary>
	/// Only hitPos reaches the Routine; the direction and hit id are ignored.
	/// </summary>
	public virtual IEnumerator RPC_calamityHammer_fire(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		return new GInstruction_444(hitPos, this).GetEnumerator();
	}

	/// <summary>
	/// Plays the shared support voice for other clients' allied characters. Unlike the other voice
	/// checks it has no isMine branch, so it also needs a game type above 4 and a matching team on
	/// the owner's machine.
	/// </summary>
	private void onSupport()
	{
		if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
		{
			if (!supportVoice)
			{
				supportVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/support", typeof(AudioClip));
			}
			if ((bool)supportVoice)
			{
				audio.PlayOneShot(supportVoice, (!mChar.isMine) ? 0.75f : 1f);
			}
			else
			{
				Debug.LogError("Cannot find support voice");
			}
		}
	}

	public virtual IEnumerator RPC_obsidianFang(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new GInstruction_445(this).GetEnumerator();
	}

	/// <summary>
	/// Shows a Wolf-folder hit effect facing hitDir; tID is unused.
	/// </summary>
	public virtual void RPC_obsidianFang_hit(Vector3 hitPos, Vector3 hitDir, int tID)
	{
		if (!obsidianFangHitPrefab)
		{
			obsidianFangHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/obsidianFang_hit", typeof(GameObject));
		}
		if ((bool)obsidianFangHitPrefab)
		{
			GameObject.Instantiate(obsidianFangHitPrefab, hitPos, Quaternion.LookRotation(hitDir));
		}
		else
		{
			Debug.LogError("Cannot find obsidianFang_hit Effect");
		}
	}

	/// <summary>
	/// Locks the skill for 600 seconds, shows a ring, shakes the camera if nearby, plays a voice,
	/// and on the owner stuns or damages enemies within the area around Bison.
	/// </summary>
	public virtual void RPC_stunningGround(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.addTimeOut("stunningGround", 600f);
		if (!stunningGroundRingPrefab)
		{
			stunningGroundRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/stunningGround_ring", typeof(GameObject));
		}
		if ((bool)stunningGroundRingPrefab)
		{
			mChar.createEffect(stunningGroundRingPrefab, myTransform.position, Quaternion.identity);
		}
		else
		{
			Debug.LogError("Cannot find stunningGround_ring Effect");
		}
		// sqrMagnitude below 400 means the camera is within 20 units of Bison; farther cameras get
		// no shake.
		if (!((Camera.main.transform.position - myTransform.position).sqrMagnitude >= 400f))
		{
			Camera.main.SendMessage("AddCamereShake", 0.3f);
		}
		if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)))
		{
			if (Random.Range(0, 2) == 0)
			{
				if (!stunningGround1Voice)
				{
					stunningGround1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/stunningGround1", typeof(AudioClip));
				}
				if ((bool)stunningGround1Voice)
				{
					audio.PlayOneShot(stunningGround1Voice, (!mChar.isMine) ? 0.75f : 1f);
				}
				else
				{
					Debug.LogError("Cannot find stunningGround1 voice");
				}
			}
			else
			{
				if (!stunningGround2Voice)
				{
					stunningGround2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/stunningGround2", typeof(AudioClip));
				}
				if ((bool)stunningGround2Voice)
				{
					audio.PlayOneShot(stunningGround2Voice, (!mChar.isMine) ? 0.75f : 1f);
				}
				else
				{
					Debug.LogError("Cannot find stunningGround2 voice");
				}
			}
		}
		if (!mChar.isMine)
		{
			// Everything after this point runs on the owning client only; other clients have
			// already shown the visuals and voice.
			return;
		}
		// The power comes from the Bison type level clamped to 0 to 60. If that level is above the
		// character's own, the two are averaged and floored, so type 50 with Lv 30 gives 40, while
		// type 20 with Lv 30 stays 20.
		int num = Mathf.Clamp(CharacterData.getTypeLv("Bison"), 0, 60);
		if (num > mChar.Lv)
		{
			num = Mathf.FloorToInt(0.5f * (num + mChar.Lv));
		}
		// A power of 0 means no usable type level, and only an error is logged.
		if (num > 0)
		{
			int layers = 130816 - (1 << base.gameObject.layer);
			UnityScript.Lang.Array array = Damage.FindAreaTarget(myTransform.position, 6f, 4f, layers);
			IEnumerator gEnumerator306 = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(array);
			while (gEnumerator306.MoveNext())
			{
				object current307 = gEnumerator306.Current;
				if (!(current307 is GameObject))
				{
					current307 = Boo.Lang.Runtime.RuntimeServices.Coerce(current307, typeof(GameObject));
				}
				GameObject gameObject = (GameObject)current307;
				// Every enemy in the 6 and 4 sized area gets hit id 172 with num as both primary
				// values, no tertiary value, and an upward direction.
				mChar.hit(172, gameObject, num, num, 0, Vector3.up);
				UnityScript.Lang.UnityRuntimeServices.Update(gEnumerator306, gameObject);
			}
		}
		else
		{
			Debug.LogError("Support Skill Error");
		}
	}

	/// <summary>
	/// Support skill from the Panda set: it heals Bison and up to five allies, and its strength
	/// follows the Panda type level.
	/// </summary>
	public virtual void RPC_psalmOfEnergy(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.addTimeOut("psalmOfEnergy", 600f);
		onSupport();
		if (!psalmOfEnergyRingPrefab)
		{
			psalmOfEnergyRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/psalmOfEnergy_ring", typeof(GameObject));
		}
		if ((bool)psalmOfEnergyRingPrefab)
		{
			mChar.createEffect(psalmOfEnergyRingPrefab, myTransform.position, Quaternion.identity);
		}
		else
		{
			Debug.LogError("Cannot find psalmOfEnergy_ring Effect");
		}
		if (!mChar.isMine)
		{
			return;
		}
		int num = Mathf.Clamp(CharacterData.getTypeLv("Panda"), 0, 60);
		if (num > mChar.Lv)
		{
			num = Mathf.FloorToInt(0.5f * (num + mChar.Lv));
		}
		if (num > 0)
		{
			// Bison receives the full num on the fourth heal channel under heal id 172 plus one,
			// that is 173.
			mChar.RPC_AddHeal(173, 0, 0, num, 0, 0, mChar.ActorNr);
			// The mask is only Bison's own layer, so the search collects allies, including Bison
			// itself.
			int layers = 1 << base.gameObject.layer;
			UnityScript.Lang.Array array = Damage.FindAreaTarget(myTransform.position, 12f, 4f, layers);
			int num2 = 0;
			IEnumerator gEnumerator146 = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(array);
			while (gEnumerator146.MoveNext())
			{
				object current147 = gEnumerator146.Current;
				if (!(current147 is GameObject))
				{
					current147 = Boo.Lang.Runtime.RuntimeServices.Coerce(current147, typeof(GameObject));
				}
				GameObject gameObject = (GameObject)current147;
				// Bison is skipped because it was already healed above. num2 caps the allies at 5,
				// and it counts objects that lack a CharacterControl too, so fewer than 5 heals
				// can happen.
				if (gameObject != base.gameObject && num2 < 5)
				{
					CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
					UnityScript.Lang.UnityRuntimeServices.Update(gEnumerator146, gameObject);
					if ((bool)characterControl)
					{
						// Each ally gets half of num, floored: num 41 gives 20.
						characterControl.RPC_AddHeal(173, 0, 0, Mathf.FloorToInt(num * 0.5f), 0, 0, mChar.ActorNr);
					}
					num2++;
				}
			}
		}
		else
		{
			Debug.LogError("Support Skill Error");
		}
	}

	/// <summary>
	/// Whale-set support: shows a ring using Bison's rotation, plays one of two Whale voices, and
	/// on the owner applies the seaAegis status to Bison alone.
	/// </summary>
	public virtual void RPC_seaAegis(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.addTimeOut("seaAegis", 600f);
		if (!seaAegisRingPrefab)
		{
			seaAegisRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/seaAegis_ring", typeof(GameObject));
		}
		if ((bool)seaAegisRingPrefab)
		{
			mChar.createEffect(seaAegisRingPrefab, myTransform.position, myTransform.rotation);
		}
		else
		{
			Debug.LogError("Cannot find seaAegis_ring Effect");
		}
		if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)))
		{
			if (Random.Range(0, 2) == 0)
			{
				if (!seaAegis1Voice)
				{
					seaAegis1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/seaAegis1", typeof(AudioClip));
				}
				if ((bool)seaAegis1Voice)
				{
					audio.PlayOneShot(seaAegis1Voice, (!mChar.isMine) ? 0.75f : 1f);
				}
				else
				{
					Debug.LogError("Cannot find seaAegis1 voice");
				}
			}
			else
			{
				if (!seaAegis2Voice)
				{
					seaAegis2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/seaAegis2", typeof(AudioClip));
				}
				if ((bool)seaAegis2Voice)
				{
					audio.PlayOneShot(seaAegis2Voice, (!mChar.isMine) ? 0.75f : 1f);
				}
				else
				{
					Debug.LogError("Cannot find seaAegis2 voice");
				}
			}
		}
		if (!mChar.isMine)
		{
			return;
		}
		int num = Mathf.Clamp(CharacterData.getTypeLv("Whale"), 0, 60);
		if (num > mChar.Lv)
		{
			num = Mathf.FloorToInt(0.5f * (num + mChar.Lv));
		}
		if (num > 0)
		{
			// Adds status seaAegis with the constants 9 and 12 and the derived power, credited to
			// Bison's actor.
			mChar.RPC_AddStatus("seaAegis", 9, 12, num, mChar.ActorNr);
		}
		else
		{
			Debug.LogError("Support Skill Error");
		}
	}

	public virtual IEnumerator RPC_assassinate(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new GInstruction_446(tID, this).GetEnumerator();
	}

	/// <summary>
	/// Chameleon-set support: it follows the same steps as seaAegis but uses the shared support
	/// voice and applies the zephyrLore status to Bison.
	/// </summary>
	public virtual void RPC_zephyrLore(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.addTimeOut("zephyrLore", 600f);
		onSupport();
		if (!zephyrLoreRingPrefab)
		{
			zephyrLoreRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/zephyrLore_ring", typeof(GameObject));
		}
		if ((bool)zephyrLoreRingPrefab)
		{
			mChar.createEffect(zephyrLoreRingPrefab, myTransform.position, Quaternion.identity);
		}
		else
		{
			Debug.LogError("Cannot find zephyrLore_ring Effect");
		}
		if (!mChar.isMine)
		{
			return;
		}
		int num = Mathf.Clamp(CharacterData.getTypeLv("Chameleon"), 0, 60);
		if (num > mChar.Lv)
		{
			num = Mathf.FloorToInt(0.5f * (num + mChar.Lv));
		}
		if (num > 0)
		{
			mChar.RPC_AddStatus("zephyrLore", 9, 12, num, mChar.ActorNr);
		}
		else
		{
			Debug.LogError("Support Skill Error");
		}
	}

	public virtual IEnumerator RPC_mineWalker(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new GInstruction_447(this).GetEnumerator();
	}

	/// <summary>
	/// Heals a single target chosen by tID: it looks up the target in PhotonClient.ActorNrList and
	/// then restores a percentage of each of that target's maximum pools.
	/// </summary>
	public virtual void RPC_replenishment(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.addTimeOut("replenishment", 600f);
		onSupport();
		object obj = PhotonClient.ActorNrList[tID];
		if (!(obj is GameObject))
		{
			obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
		}
		GameObject gameObject = (GameObject)obj;
		// A missing target object or a tID of 0 ends the call before any effect; the timeout and
		// support voice above have already run.
		if (!gameObject || tID == 0)
		{
			return;
		}
		CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
		if ((bool)characterControl)
		{
			if (!replenishmentRingPrefab)
			{
				replenishmentRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/replenishment_ring", typeof(GameObject));
			}
			if ((bool)replenishmentRingPrefab)
			{
				mChar.createEffect(replenishmentRingPrefab, myTransform.position, Quaternion.identity);
			}
			else
			{
				Debug.LogError("Cannot find replenishment_ring Effect");
			}
			if (!mChar.isMine)
			{
				return;
			}
			int num = Mathf.Clamp(CharacterData.getTypeLv("Rabbit"), 0, 60);
			if (num > mChar.Lv)
			{
				num = Mathf.FloorToInt(0.5f * (num + mChar.Lv));
			}
			if (num > 0)
			{
				// Each pool is restored by num percent of its maximum, floored: num 40 on an mhp
				// of 1000 restores 400 hp, and the same rate applies to mp, sp and ko.
				characterControl.RPC_AddHeal(178, Mathf.FloorToInt(num * 0.01f * characterControl.mhp), Mathf.FloorToInt(num * 0.01f * characterControl.mmp), Mathf.FloorToInt(num * 0.01f * characterControl.msp), Mathf.FloorToInt(num * 0.01f * characterControl.mko), 0, mChar.ActorNr);
			}
			else
			{
				Debug.LogError("Support Skill Error");
			}
		}
	}

	/// <summary>
	/// Monkey-set support: on the owner it places the elementalBound status on every
	/// CharacterControl found in the enemy layers within the area.
	/// </summary>
	public virtual void RPC_elementalBound(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.addTimeOut("elementalBound", 600f);
		onSupport();
		if (!elementalBoundRingPrefab)
		{
			elementalBoundRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/elementalBound_ring", typeof(GameObject));
		}
		if ((bool)elementalBoundRingPrefab)
		{
			mChar.createEffect(elementalBoundRingPrefab, myTransform.position, Quaternion.identity);
		}
		else
		{
			Debug.LogError("Cannot find elementalBound_ring Effect");
		}
		if (!mChar.isMine)
		{
			return;
		}
		int num = Mathf.Clamp(CharacterData.getTypeLv("Monkey"), 0, 60);
		if (num > mChar.Lv)
		{
			num = Mathf.FloorToInt(0.5f * (num + mChar.Lv));
		}
		if (num > 0)
		{
			int layers = 130816 - (1 << base.gameObject.layer);
			UnityScript.Lang.Array array = Damage.FindAreaTarget(myTransform.position, 12f, 4f, layers);
			IEnumerator gEnumerator258 = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(array);
			while (gEnumerator258.MoveNext())
			{
				object current259 = gEnumerator258.Current;
				if (!(current259 is GameObject))
				{
					current259 = Boo.Lang.Runtime.RuntimeServices.Coerce(current259, typeof(GameObject));
				}
				GameObject gameObject = (GameObject)current259;
				CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
				UnityScript.Lang.UnityRuntimeServices.Update(gEnumerator258, gameObject);
				if ((bool)characterControl)
				{
					// Status strength is a fifth of num, floored: num 40 gives 8, and any num
					// below 5 gives 0.
					characterControl.RPC_AddStatus("elementalBound", 9, Mathf.FloorToInt(0.2f * num), 0, mChar.ActorNr);
				}
			}
		}
		else
		{
			Debug.LogError("Support Skill Error");
		}
	}

	public virtual IEnumerator RPC_divineChannel(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new GInstruction_448(this).GetEnumerator();
	}

	/// <summary>
	/// Penguin-set support: restores mana and starts the astralShift status on Bison, with its own
	/// two-voice selection.
	/// </summary>
	public virtual void RPC_astralShift(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.addTimeOut("astralShift", 600f);
		if (!astralShiftRingPrefab)
		{
			astralShiftRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/astralShift_ring", typeof(GameObject));
		}
		if ((bool)astralShiftRingPrefab)
		{
			mChar.createEffect(astralShiftRingPrefab, myTransform.position, Quaternion.identity);
		}
		else
		{
			Debug.LogError("Cannot find astralShift_ring Effect");
		}
		if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)))
		{
			if (Random.Range(0, 2) == 0)
			{
				if (!astralShift1Voice)
				{
					astralShift1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/astralShift1", typeof(AudioClip));
				}
				if ((bool)astralShift1Voice)
				{
					audio.PlayOneShot(astralShift1Voice, (!mChar.isMine) ? 0.75f : 1f);
				}
				else
				{
					Debug.LogError("Cannot find astralShift1 voice");
				}
			}
			else
			{
				if (!astralShift2Voice)
				{
					astralShift2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/astralShift2", typeof(AudioClip));
				}
				if ((bool)astralShift2Voice)
				{
					audio.PlayOneShot(astralShift2Voice, (!mChar.isMine) ? 0.75f : 1f);
				}
				else
				{
					Debug.LogError("Cannot find astralShift2 voice");
				}
			}
		}
		if (!mChar.isMine)
		{
			return;
		}
		int num = Mathf.Clamp(CharacterData.getTypeLv("Penguin"), 0, 60);
		if (num > mChar.Lv)
		{
			num = Mathf.FloorToInt(0.5f * (num + mChar.Lv));
		}
		if (num > 0)
		{
			// The second heal channel receives three times num, so num 40 restores 240 under heal
			// id 180.
			mChar.RPC_AddHeal(180, 0, Mathf.FloorToInt(num * 3), 0, 0, 0, mChar.ActorNr);
			// Unlike the other statuses, this one is added by starting mChar's addStatus coroutine
			// on mChar, not by calling RPC_AddStatus.
			mChar.StartCoroutine_Auto(mChar.addStatus("astralShift", 9, 12, num, mChar.ActorNr));
		}
		else
		{
			Debug.LogError("Support Skill Error");
		}
	}

		#endregion
	// The coroutine classes named above, each running the method that holds its body.
	internal sealed class GInstruction_430 : Routine { public GInstruction_430(Vector3 mPos, Vector3 tDir, int sLv, Bison self_) : base(self_.warcry(mPos, tDir, sLv)) {} }
	internal sealed class GInstruction_431 : Routine { public GInstruction_431(Vector3 mPos, Vector3 tDir, int sLv, Bison self_) : base(self_.ironShield(mPos, tDir, sLv)) {} }
	internal sealed class GInstruction_432 : Routine { public GInstruction_432(Vector3 mPos, Vector3 tDir, int sLv, Bison self_) : base(self_.diamondShield(mPos, tDir, sLv)) {} }
	internal sealed class GInstruction_433 : Routine { public GInstruction_433(Vector3 mPos, Vector3 tDir, int sLv, Bison self_) : base(self_.earthRupture(mPos, tDir, sLv)) {} }
	internal sealed class GInstruction_434 : Routine { public GInstruction_434(Vector3 mPos, Vector3 tDir, int sLv, Bison self_) : base(self_.earthSmasher(mPos, tDir, sLv)) {} }
	internal sealed class GInstruction_436 : Routine { public GInstruction_436(Vector3 mPos, Vector3 tDir, int sLv, Bison self_) : base(self_.titanForm(mPos, tDir, sLv)) {} }
	/// <summary>
	/// Skills without a level build their Routine from position and direction only.
	/// </summary>
	internal sealed class GInstruction_438 : Routine { public GInstruction_438(Vector3 mPos, Vector3 tDir, Bison self_) : base(self_.onslaught(mPos, tDir)) {} }
	internal sealed class GInstruction_439 : Routine { public GInstruction_439(Vector3 mPos, Vector3 tDir, Bison self_) : base(self_.prideCrusher(mPos, tDir)) {} }
	internal sealed class GInstruction_440 : Routine { public GInstruction_440(Vector3 mPos, Vector3 tDir, Bison self_) : base(self_.magmaClutter(mPos, tDir)) {} }
	/// <summary>
	/// calamityHammer is the only wrapper here that forwards the target id to its body.
	/// </summary>
	internal sealed class GInstruction_442 : Routine { public GInstruction_442(Vector3 mPos, Vector3 tDir, int tID, Bison self_) : base(self_.calamityHammer(mPos, tDir, tID)) {} }
}
