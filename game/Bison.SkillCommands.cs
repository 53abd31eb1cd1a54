/*
 * Handles the Bison hero's skills, which are started on the owning client and echoed to other
 * players. doSkill reads an array holding a skill name, a target point and a target object. It
 * takes the level from the suffix of the skill name, starts the matching local RPC_ method, and
 * then sends ActionEvent with that method's name plus the level when PhotonClient is initialized.
 * The passive helpers read skill ids through mChar.hasSkill to work out levels and random procs,
 * and they change mChar's SP, MP and statuses. The hit methods load their effect prefabs on first
 * use and keep them in fields. The RPC_ coroutine methods return enumerators built by the nested
 * routine classes.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

public partial class Bison : MonoBehaviour
{
	/// <summary>
	/// Expects skillArray to hold the skill name at index 0 (coerced to string), the aimed world
	/// point at index 1 (cast straight to Vector3), and the target object at index 2 (coerced to
	/// GameObject). Nothing happens unless this client owns the character.
	/// </summary>
	public virtual void doSkill(UnityScript.Lang.Array skillArray)
	{
		if (mChar.isMine)
		{
			// The chance that confuse spoils the cast is status level × 6 + 6 percent. For
			// example, level 2 gives 18, so Random.Range(0,100) < 18 succeeds 18 times in 100.
			// When it succeeds, no skill starts.
			if (mChar.hasStatus("confuse") && UnityEngine.Random.Range(0, 100) < (mChar.getStatusLv("confuse") * 6) + 6)
			{
				// A spoiled cast calls RPC_AddDamage with -87 on the character itself. It also
				// puts the skill's cooldown key from SkillData.getSkillCD on a 30-second timeout.
				mChar.RPC_AddDamage(-87, 0, 0, 0, UnityEngine.Vector3.zero, mChar.ActorNr);
				CharacterControl s = mChar;
				object t = skillArray[0];
				if (!(t is string))
					t = Boo.Lang.Runtime.RuntimeServices.Coerce(t, typeof(string));
				s.addTimeOut(SkillData.getSkillCD((string)t), 30f);
			}
			else
			{
				object u = skillArray[0];
				if (!(u is string))
					u = Boo.Lang.Runtime.RuntimeServices.Coerce(u, typeof(string));
				string a = (string)u;
				UnityEngine.Vector3 b = (UnityEngine.Vector3)skillArray[1];
				// c is the unit direction from this character toward the aimed point, after
				// passing through Math.vFlat. Skills that aim at a target may later replace it
				// with the facing direction.
				UnityEngine.Vector3 c = Math.vFlat(b - this.transform.position).normalized;
				object w = skillArray[2];
				if (!(w is UnityEngine.GameObject))
					w = Boo.Lang.Runtime.RuntimeServices.Coerce(w, typeof(UnityEngine.GameObject));
				UnityEngine.GameObject d = (UnityEngine.GameObject)w;
				// i ends up as the target's ActorNr. It stays 0 when there is no target object or
				// when the object has no CharacterControl. farStun returns early on 0, and several
				// other skills pass it through unchanged.
				CharacterControl g = null;
				int i = 0;
				if ((bool)d)
					g = (CharacterControl)d.GetComponent(typeof(CharacterControl));
				if ((bool)g)
					i = g.ActorNr;
				// Skills start only from the standby, run or emotion action states. In any other
				// state the request is dropped without a message.
				if (mChar.actionState == "standby" || mChar.actionState == "run" || mChar.actionState == "emotion")
				{
					// l is the skill level and defaults to 1. A name ending in 2 adds one, and
					// names ending in 3 or 4 set the level directly. So "bsn_knockDown3" gives 3
					// and "bsn_slam1" keeps 1.
					int l = 1;
					string m = a;
					if (m == "bsn_enrage4" || m == "bsn_enrage3" || m == "bsn_enrage2" || m == "bsn_enrage1")
					{
						if (m == "bsn_enrage4")
							l = 4;
						else if (m == "bsn_enrage3")
							l = 3;
						else if (m == "bsn_enrage2")
							l = 2;
						// Enrage is refused while the titanForm status is active. The player sees
						// a game message, and no coroutine or network event is sent.
						if (mChar.hasStatus("titanForm"))
						{
							((UnityEngine.Component)UnityEngine.Camera.main).SendMessage("newGameMessage", (object)"cannot use Enrage with TitanForm");
							return;
						}
						// The cast position comes from Math.getExpandPos, with a size value that
						// grows with the level: (1.05 + l × 0.05) × 0.6. For level 4 that is (1.05
						// + 0.2) × 0.6 = 0.75. A zero-vector result is treated as no position and
						// falls back to the current position.
						UnityEngine.Vector3 n = Math.getExpandPos(this.transform.position, 1f, (1.05f + l * 0.05f) * 0.6f);
						if (n == UnityEngine.Vector3.zero)
							n = this.transform.position;
						// The effect starts locally first. The broadcast name is "RPC_enrage"
						// joined with the level, for example "RPC_enrage4", so it carries the
						// level without any extra argument.
						StartCoroutine(RPC_enrage(n, this.transform.forward, 0, l));
						if (!PhotonClient.IsInitialized())
							return;
						ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_enrage", l), n, this.transform.forward, 0);
					}
					else if (m == "bsn_slam2" || m == "bsn_slam1")
					{
						if (m == "bsn_slam2")
							l++;
						// Aiming falls back to the character's own facing when there is no target
						// object, when the target is this character itself, or when the
						// autoAimSkill preference is 0. The preference defaults to 1.
						if (!(bool)d || (UnityEngine.Object)d == (UnityEngine.Object)this.gameObject || UnityEngine.PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
							c = this.transform.forward;
						StartCoroutine(RPC_slam(this.transform.position, c, 0, l));
						if (!PhotonClient.IsInitialized())
							return;
						ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_slam", l), this.transform.position, c, 0);
					}
					else if (m == "bsn_trample2" || m == "bsn_trample1")
					{
						if (m == "bsn_trample2")
							l++;
						if (!(bool)d || (UnityEngine.Object)d == (UnityEngine.Object)this.gameObject || UnityEngine.PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
							c = this.transform.forward;
						StartCoroutine(RPC_trample(this.transform.position, c, 0, l));
						if (!PhotonClient.IsInitialized())
							return;
						ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_trample", l), this.transform.position, c, 0);
					}
					else if (m == "bsn_knockDown4" || m == "bsn_knockDown3" || m == "bsn_knockDown2" || m == "bsn_knockDown1")
					{
						if (m == "bsn_knockDown4")
							l = 4;
						else if (m == "bsn_knockDown3")
							l = 3;
						else if (m == "bsn_knockDown2")
							l = 2;
						if (!(bool)d || (UnityEngine.Object)d == (UnityEngine.Object)this.gameObject || UnityEngine.PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
							c = this.transform.forward;
						StartCoroutine(RPC_knockDown(this.transform.position, c, 0, l));
						if (!PhotonClient.IsInitialized())
							return;
						ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_knockDown", l), this.transform.position, c, 0);
					}
					else if (m == "bsn_farStun2" || m == "bsn_farStun1")
					{
						if (m == "bsn_farStun2")
							l++;
						// Far stun needs a target with a CharacterControl. Without one it returns
						// here before anything starts locally or over the network.
						if (i == 0)
							return;
						StartCoroutine(RPC_farStun(this.transform.position, c, i, l));
						if (!PhotonClient.IsInitialized())
							return;
						ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_farStun", l), this.transform.position, c, i);
					}
					else if (m == "bsn_instantRush1")
					{
						if ((bool)d)
						{
							// Instant rush starts only when the target is more than 12 units away,
							// since the squared distance is compared against 144. A closer target
							// shows "Target too close", and with no target object nothing happens.
							if (!(Math.vFlat(d.transform.position - this.transform.position).sqrMagnitude <= 144f))
							{
								StartCoroutine(RPC_instantRush(this.transform.position, c, i, l));
								if (PhotonClient.IsInitialized())
									ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_instantRush", l), this.transform.position, c, i);
							}
							else
								((UnityEngine.Component)UnityEngine.Camera.main).SendMessage("newGameMessage", (object)"Target too close");
						}
					}
					else if (m == "bsn_overPower2" || m == "bsn_overPower1")
					{
						if (m == "bsn_overPower2")
							l++;
						// Over power and titan form exclude each other: each is refused while the
						// other's status is active, and enrage is also blocked by titanForm. Each
						// refusal shows a game message and returns before anything is broadcast.
						if (mChar.hasStatus("titanForm"))
						{
							((UnityEngine.Component)UnityEngine.Camera.main).SendMessage("newGameMessage", (object)"cannot use OverPower with TitanForm");
							return;
						}
						StartCoroutine(RPC_overPower(this.transform.position, this.transform.forward, 0, l));
						if (!PhotonClient.IsInitialized())
							return;
						ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_overPower", l), this.transform.position, this.transform.forward, 0);
					}
					else if (m == "bsn_powerCleave2" || m == "bsn_powerCleave1")
					{
						if (m == "bsn_powerCleave2")
							l++;
						if (!(bool)d || (UnityEngine.Object)d == (UnityEngine.Object)this.gameObject || UnityEngine.PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
							c = this.transform.forward;
						StartCoroutine(RPC_powerCleave(this.transform.position, c, 0, l));
						if (!PhotonClient.IsInitialized())
							return;
						ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_powerCleave", l), this.transform.position, c, 0);
					}
					else if (m == "bsn_warcry2" || m == "bsn_warcry1")
					{
						if (m == "bsn_warcry2")
							l++;
						StartCoroutine(RPC_warcry(this.transform.position, this.transform.forward, 0, l));
						if (!PhotonClient.IsInitialized())
							return;
						ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_warcry", l), this.transform.position, this.transform.forward, 0);
					}
					else if (m == "bsn_earthRupture2" || m == "bsn_earthRupture1")
					{
						if (m == "bsn_earthRupture2")
							l++;
						if (!(bool)d || (UnityEngine.Object)d == (UnityEngine.Object)this.gameObject || UnityEngine.PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
							c = this.transform.forward;
						StartCoroutine(RPC_earthRupture(this.transform.position, c, 0, l));
						if (!PhotonClient.IsInitialized())
							return;
						ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_earthRupture", l), this.transform.position, c, 0);
					}
					else if (m == "bsn_earthSmasher2" || m == "bsn_earthSmasher1")
					{
						if (m == "bsn_earthSmasher2")
							l++;
						// Earth smasher always uses the facing direction, but it passes the
						// target's ActorNr, unlike the other level-suffixed skills that pass 0.
						StartCoroutine(RPC_earthSmasher(this.transform.position, this.transform.forward, i, l));
						if (!PhotonClient.IsInitialized())
							return;
						ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_earthSmasher", l), this.transform.position, this.transform.forward, i);
					}
					else if (m == "bsn_ironShield1")
					{
						StartCoroutine(RPC_ironShield(this.transform.position, this.transform.forward, 0, l));
						if (PhotonClient.IsInitialized())
							ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_ironShield", l), this.transform.position, this.transform.forward, 0);
					}
					else if (m == "bsn_diamondShield1")
					{
						StartCoroutine(RPC_diamondShield(this.transform.position, this.transform.forward, 0, l));
						if (PhotonClient.IsInitialized())
							ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_diamondShield", l), this.transform.position, this.transform.forward, 0);
					}
					else if (m == "bsn_titanForm2" || m == "bsn_titanForm1")
					{
						if (m == "bsn_titanForm2")
							l++;
						if (mChar.hasStatus("overPower"))
						{
							((UnityEngine.Component)UnityEngine.Camera.main).SendMessage("newGameMessage", (object)"cannot use TitanForm with OverPower");
							return;
						}
						// Titan form uses a larger size value for getExpandPos: (1.25 + l × 0.3) ×
						// 0.6. Level 2 gives (1.25 + 0.6) × 0.6 = 1.11. As with enrage, a
						// zero-vector result falls back to the current position.
						UnityEngine.Vector3 o = Math.getExpandPos(this.transform.position, 1f, (1.25f + l * 0.3f) * 0.6f);
						if (o == UnityEngine.Vector3.zero)
							o = this.transform.position;
						StartCoroutine(RPC_titanForm(o, this.transform.forward, 0, l));
						if (!PhotonClient.IsInitialized())
							return;
						ActionEvent(Boo.Lang.Runtime.RuntimeServices.op_Addition("RPC_titanForm", l), o, this.transform.forward, 0);
					}
					else if (m == "bsn_onslaught5")
					{
						// The level-5 skills and the sup_ skills pass no level. Their ActionEvent
						// names are the plain method names with no numeric suffix.
						StartCoroutine(RPC_onslaught(this.transform.position, this.transform.forward, 0));
						if (PhotonClient.IsInitialized())
							ActionEvent("RPC_onslaught", this.transform.position, this.transform.forward, 0);
					}
					else if (m == "bsn_prideCrusher5")
					{
						if (!(bool)d || (UnityEngine.Object)d == (UnityEngine.Object)this.gameObject || UnityEngine.PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
							c = this.transform.forward;
						StartCoroutine(RPC_prideCrusher(this.transform.position, c, 0));
						if (PhotonClient.IsInitialized())
							ActionEvent("RPC_prideCrusher", this.transform.position, c, 0);
					}
					else if (m == "bsn_magmaClutter5")
					{
						if (!(bool)d || (UnityEngine.Object)d == (UnityEngine.Object)this.gameObject || UnityEngine.PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
							c = this.transform.forward;
						StartCoroutine(RPC_magmaClutter(this.transform.position, c, 0));
						if (PhotonClient.IsInitialized())
							ActionEvent("RPC_magmaClutter", this.transform.position, c, 0);
					}
					else if (m == "bsn_calamityHammer5")
					{
						StartCoroutine(RPC_calamityHammer(this.transform.position, c, i));
						if (PhotonClient.IsInitialized())
							ActionEvent("RPC_calamityHammer", this.transform.position, c, i);
					}
					else if (m == "sup_obsidianFang")
					{
						StartCoroutine(RPC_obsidianFang(this.transform.position, this.transform.forward, i));
						if (PhotonClient.IsInitialized())
							ActionEvent("RPC_obsidianFang", this.transform.position, this.transform.forward, i);
					}
					else if (m == "sup_stunningGround")
					{
						// Some sup_ handlers are called directly, without StartCoroutine, so they
						// run to completion within this call. The others are started as
						// coroutines.
						RPC_stunningGround(this.transform.position, this.transform.forward, i);
						if (PhotonClient.IsInitialized())
							ActionEvent("RPC_stunningGround", this.transform.position, this.transform.forward, i);
					}
					else if (m == "sup_psalmOfEnergy")
					{
						RPC_psalmOfEnergy(this.transform.position, this.transform.forward, i);
						if (PhotonClient.IsInitialized())
							ActionEvent("RPC_psalmOfEnergy", this.transform.position, this.transform.forward, i);
					}
					else if (m == "sup_seaAegis")
					{
						RPC_seaAegis(this.transform.position, this.transform.forward, i);
						if (PhotonClient.IsInitialized())
							ActionEvent("RPC_seaAegis", this.transform.position, this.transform.forward, i);
					}
					else if (m == "sup_assassinate")
					{
						StartCoroutine(RPC_assassinate(this.transform.position, this.transform.forward, i));
						if (PhotonClient.IsInitialized())
							ActionEvent("RPC_assassinate", this.transform.position, this.transform.forward, i);
					}
					else if (m == "sup_zephyrLore")
					{
						RPC_zephyrLore(this.transform.position, this.transform.forward, i);
						if (PhotonClient.IsInitialized())
							ActionEvent("RPC_zephyrLore", this.transform.position, this.transform.forward, i);
					}
					else if (m == "sup_mineWalker")
					{
						StartCoroutine(RPC_mineWalker(this.transform.position, this.transform.forward, i));
						if (PhotonClient.IsInitialized())
							ActionEvent("RPC_mineWalker", this.transform.position, this.transform.forward, i);
					}
					else if (m == "sup_replenishment")
					{
						RPC_replenishment(this.transform.position, this.transform.forward, i);
						if (PhotonClient.IsInitialized())
							ActionEvent("RPC_replenishment", this.transform.position, this.transform.forward, i);
					}
					else if (m == "sup_elementalBound")
					{
						RPC_elementalBound(this.transform.position, this.transform.forward, i);
						if (PhotonClient.IsInitialized())
							ActionEvent("RPC_elementalBound", this.transform.position, this.transform.forward, i);
					}
					else if (m == "sup_divineChannel")
					{
						StartCoroutine(RPC_divineChannel(this.transform.position, this.transform.forward, i));
						if (PhotonClient.IsInitialized())
							ActionEvent("RPC_divineChannel", this.transform.position, this.transform.forward, i);
					}
					else if (m == "sup_astralShift")
					{
						RPC_astralShift(this.transform.position, this.transform.forward, i);
						if (PhotonClient.IsInitialized())
							ActionEvent("RPC_astralShift", this.transform.position, this.transform.forward, i);
					}
					else if (m == "sup_bloodCarnage")
					{
						RPC_bloodCarnage(this.transform.position, this.transform.forward, i);
						if (PhotonClient.IsInitialized())
							ActionEvent("RPC_bloodCarnage", this.transform.position, this.transform.forward, i);
					}
					else
						UnityEngine.Debug.LogError(Boo.Lang.Runtime.RuntimeServices.op_Addition("unknown skill :", a));
				}
			}
		}
	}

	/// <summary>
	/// Adds a skill's SP and MP values from SkillData back to the character, after scaling them.
	/// Skill 404 halves the SP value and rounds up, so -15 becomes CeilToInt(-7.5) = -7. Skill 414
	/// takes 80% of the MP value rounded up, so 25 becomes 20.
	/// </summary>
	public virtual void returnMPSP(string skillName)
	{
		int a = SkillData.getSkillSP(skillName);
		int b = SkillData.getSkillMP(skillName);
		if (mChar.hasSkill(404))
			a = UnityEngine.Mathf.CeilToInt(0.5f * a);
		if (mChar.hasSkill(414))
			b = UnityEngine.Mathf.CeilToInt(0.8f * b);
		// Only a negative SP value is returned, as its absolute value, and only a positive MP
		// value is added back. Values of 0 or of the other sign change nothing.
		if (a < 0)
			mChar.sp = mChar.sp + UnityEngine.Mathf.Abs(a);
		if (b > 0)
			mChar.mp = mChar.mp + b;
	}

	public virtual IEnumerator RPC_nAttack1(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) { return new NAttack1Generator(mPos, tDir, this).GetEnumerator(); }
	public virtual IEnumerator RPC_nAttack2(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) { return new NAttack2Generator(tDir, this).GetEnumerator(); }
	public virtual IEnumerator RPC_nAttack3(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) { return new NAttack3Generator(tDir, this).GetEnumerator(); }
	public virtual IEnumerator RPC_nAttack4(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) { return new NAttack4Generator(this).GetEnumerator(); }
	public virtual IEnumerator RPC_nAttack5(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) { return new NAttack5Routine(this).GetEnumerator(); }

	/// <summary>
	/// Spawns the optional hit effect every time, but hit sounds are throttled to at most one every
	/// 0.2 seconds through nextHitSoundTime. isHammer() chooses between the hammer clip and the axe
	/// clip.
	/// </summary>
	public virtual void RPC_nAttack_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int hitID)
	{
		if ((bool)nAttack_hit)
			UnityEngine.Object.Instantiate(nAttack_hit, hitPos, this.transform.rotation);
		if (!(nextHitSoundTime >= UnityEngine.Time.time))
		{
			nextHitSoundTime = UnityEngine.Time.time + 0.2f;
			if (isHammer())
			{
				if ((bool)hammer_hitFx1)
					this.audio.PlayOneShot(hammer_hitFx1, 1f);
			}
			else if ((bool)axe_hitFx1)
				this.audio.PlayOneShot(axe_hitFx1, 1f);
		}
	}

	public virtual IEnumerator RPC_cAttack1(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) { return new CAttack1Routine(mPos, tDir, this).GetEnumerator(); }
	public virtual IEnumerator RPC_cAttack2(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int mChargeCount) { return new CAttack2Generator(mPos, tDir, mChargeCount, this).GetEnumerator(); }
	public virtual IEnumerator RPC_cAttack0(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) { return new CAttack0Generator(mPos, this).GetEnumerator(); }

	public virtual void RPC_cAttack_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int hitID) { UnityEngine.Object.Instantiate(cAttack_hit, hitPos, this.transform.rotation); }

	/// <summary>
	/// Can proc at most once per second, only on the owning client, and only while myDamage is -1.
	/// The level is 0, 1 with skill 121, or 2 with skill 122. Skill 122 wins because its check runs
	/// last.
	/// </summary>
	public virtual void getBloodRage()
	{
		if (!(nextBloodRageTime > UnityEngine.Time.time) && mChar.isMine && mChar.myDamage == -1)
		{
			int a = 0;
			if (mChar.hasSkill(121))
				a = 1;
			if (mChar.hasSkill(122))
				a = 2;
			// The chance is lckAdjust(level × 20) percent. At level 0 the base chance is 0 before
			// lckAdjust is applied.
			if (UnityEngine.Random.Range(0, 100) < mChar.lckAdjust(a * 20))
			{
				nextBloodRageTime = UnityEngine.Time.time + 1f;
				// The SP gain is level × 2, or level × 4 with skill 421, and the result is capped
				// at 100. For example, level 2 with skill 421 adds 8.
				if (mChar.hasSkill(421))
					mChar.sp = UnityEngine.Mathf.Min(mChar.sp + a * 4, 100);
				else
					mChar.sp = UnityEngine.Mathf.Min(mChar.sp + a * 2, 100);
				// When SP is still below msp and the character is standing or running, actionTime
				// is set one second into the past.
				if (mChar.sp < mChar.msp)
					if (mChar.actionState == "standby" || mChar.actionState == "run")
						mChar.actionTime = UnityEngine.Time.time - 1f;
			}
		}
	}

	/// <summary>
	/// The base level counts how many of skills 131 to 134 are owned, giving 0 to 4. With skill 431
	/// there is a lckAdjust(12) percent chance to multiply it by 5, so 3 becomes 15. Because of the
	/// roll, two calls in a row can return different values.
	/// </summary>
	public virtual int getBruteStrengthLv()
	{
		int q = 0;
		if (mChar.hasSkill(131))
			q += 1;
		if (mChar.hasSkill(132))
			q += 1;
		if (mChar.hasSkill(133))
			q += 1;
		if (mChar.hasSkill(134))
			q += 1;
		if (mChar.hasSkill(431))
			if (UnityEngine.Random.Range(0, 100) < mChar.lckAdjust(12))
			{
				q *= 5;
				// The "Raw Strength!" message appears only on the owning client, and it can appear
				// even when the base level is 0.
				if (mChar.isMine)
					((UnityEngine.Component)UnityEngine.Camera.main).SendMessage("newGameMessage", (object)"Raw Strength!");
			}
		return q;
	}

	/// <summary>
	/// The later check overwrites the earlier one, so owning skill 112 gives 2 whether or not skill
	/// 111 is owned.
	/// </summary>
	public virtual int getChargeAttackLv()
	{
		int q = 0;
		if (mChar.hasSkill(111))
			q = 1;
		if (mChar.hasSkill(112))
			q = 2;
		return q;
	}

	public virtual int getHoldChargeLv()
	{
		int q = 0;
		if (mChar.hasSkill(113))
			q = 1;
		return q;
	}

	/// <summary>
	/// doSkill starts these with the level it parsed from the skill name, and each one hands that
	/// level to its routine.
	/// </summary>
	public virtual IEnumerator RPC_enrage(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) { return new EnrageGenerator(mPos, tDir, sLv, this).GetEnumerator(); }
	public virtual IEnumerator RPC_slam(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) { return new SlamGenerator(mPos, tDir, sLv, this).GetEnumerator(); }
	public virtual IEnumerator RPC_trample(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) { return new TrampleGenerator(mPos, tDir, sLv, this).GetEnumerator(); }
	public virtual IEnumerator RPC_knockDown(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) { return new KnockDownRoutine(mPos, tDir, sLv, this).GetEnumerator(); }

	public virtual void RPC_knockDown_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int hitID)
	{
		// The prefab is loaded on first use and kept in knockDownHitPrefab. It is loaded from the
		// Panda hero's effect folder. If loading fails, an error is logged and loading is tried
		// again on the next hit, because the field stays null.
		if (!(bool)knockDownHitPrefab)
			knockDownHitPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/pummel_hit", typeof(UnityEngine.GameObject));
		if ((bool)knockDownHitPrefab)
			UnityEngine.Object.Instantiate(knockDownHitPrefab, hitPos, UnityEngine.Quaternion.LookRotation(hitDir));
		else
			UnityEngine.Debug.LogError("Cannot find knockDown_hit Effect");
	}

	public virtual int getControlledSwingLv()
	{
		int q = 0;
		if (mChar.hasSkill(231))
			q = 1;
		return q;
	}

	/// <summary>
	/// The highest owned skill among 232, 233 and 234 decides the level, because each later check
	/// overwrites q.
	/// </summary>
	public virtual int getImprovedSwingLv()
	{
		int q = 0;
		if (mChar.hasSkill(232))
			q = 1;
		if (mChar.hasSkill(233))
			q = 2;
		if (mChar.hasSkill(234))
			q = 3;
		return q;
	}

	/// <summary>
	/// Unlike most skill routines here, far stun passes the target's ActorNr into its routine.
	/// </summary>
	public virtual IEnumerator RPC_farStun(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) { return new FarStunRoutine(mPos, tDir, tID, sLv, this).GetEnumerator(); }

	/// <summary>
	/// Anyone can show the effect at tPos, but only the owning client applies damage. The area
	/// search uses the mask 130816 minus the bit for this object's own layer.
	/// </summary>
	public virtual void RPC_farStun_fire(UnityEngine.Vector3 tPos, UnityEngine.Vector3 tDir, int tID, int sLv)
	{
		if (!(bool)farStunPrefab)
			farStunPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/farStun", typeof(UnityEngine.GameObject));
		if ((bool)farStunPrefab)
			UnityEngine.Object.Instantiate(farStunPrefab, tPos, UnityEngine.Quaternion.LookRotation(tDir));
		else
			UnityEngine.Debug.LogError("Cannot find farStun Effect");
		if (mChar.isMine)
		{
			int a = 130816 - (1 << this.gameObject.layer);
			UnityScript.Lang.Array b = Damage.FindAreaTarget(tPos, 1f, 3f, a);
			// Damage grows with the distance from this character to tPos: (int)(0.5 × sLv ×
			// ceil(distance)). At sLv 2 and a distance of 7.3, that is 0.5 × 2 × 8 = 8. The same
			// value is used for the talAdjust amount and for the next two hit arguments.
			int c = (int)(0.5f * sLv * UnityEngine.Mathf.CeilToInt(Math.vFlat(this.transform.position - tPos).magnitude));
			IEnumerator g = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(b);
			while (g.MoveNext())
			{
				object m = g.Current;
				if (!(m is UnityEngine.GameObject))
					m = Boo.Lang.Runtime.RuntimeServices.Coerce(m, typeof(UnityEngine.GameObject));
				UnityEngine.GameObject d = (UnityEngine.GameObject)m;
				// Each target found is hit with the id 240 + sLv and an upward vector.
				mChar.hit(240 + sLv, d, mChar.talAdjust(c), c, c, UnityEngine.Vector3.up);
				UnityScript.Lang.UnityRuntimeServices.Update(g, d);
			}
			// The caster is then hit with the same id and amount, but with zeros for the other two
			// values and a zero vector.
			mChar.hit(240 + sLv, this.gameObject, mChar.talAdjust(c), 0, 0, UnityEngine.Vector3.zero);
		}
	}

	public virtual IEnumerator RPC_instantRush(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) { return new InstantRushRoutine(mPos, tDir, this).GetEnumerator(); }

	/// <summary>
	/// Only the owning client rolls, and only while myDamage is -1. The level is the number of
	/// skills owned from 251 to 254. The chance is lckAdjust(4 × level) percent, and there is no
	/// roll at all at level 0.
	/// </summary>
	public virtual void getBerserkerRush()
	{
		if (mChar.isMine && mChar.myDamage == -1)
		{
			int a = 0;
			if (mChar.hasSkill(251))
				a++;
			if (mChar.hasSkill(252))
				a++;
			if (mChar.hasSkill(253))
				a++;
			if (mChar.hasSkill(254))
				a++;
			if (a > 0 && UnityEngine.Random.Range(0, 100) < mChar.lckAdjust(4 * a))
			{
				((UnityEngine.Component)UnityEngine.Camera.main).SendMessage("newGameMessage", (object)"BerserkerRush!");
				// Both the status level and the value chaAdjust(3 + 3 × rage control level) grow
				// with getRageControlLv. For example, rush level 2 with rage control 1 adds status
				// level 3 with chaAdjust(6).
				int b = mChar.chaAdjust(3 + 3 * getRageControlLv());
				mChar.RPC_AddStatus("berserkerRush", a + getRageControlLv(), b, 0, mChar.ActorNr);
			}
		}
	}

	/// <summary>
	/// Only the owning client heals. It walks the siblings under this object's parent transform and
	/// heals each one tagged "Player" except this character. The heal is 35% of this character's
	/// max HP, truncated, so 1000 max HP heals 350.
	/// </summary>
	public virtual void RPC_restingGlory(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID)
	{
		if (mChar.isMine)
		{
			UnityEngine.Transform a = this.gameObject.transform.parent;
			IEnumerator b = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(a);
			while (b.MoveNext())
			{
				object g = b.Current;
				if (!(g is UnityEngine.Transform))
					g = Boo.Lang.Runtime.RuntimeServices.Coerce(g, typeof(UnityEngine.Transform));
				UnityEngine.Transform c = (UnityEngine.Transform)g;
				if (((UnityEngine.Component)c).tag == "Player" && (UnityEngine.Object)c != (UnityEngine.Object)this.transform)
				{
					CharacterControl d = (CharacterControl)((UnityEngine.Component)c).GetComponent(typeof(CharacterControl));
					UnityScript.Lang.UnityRuntimeServices.Update(b, c);
					if ((bool)d)
						d.RPC_AddHeal(1, (int)(0.35f * mChar.mhp), 0, 0, 0, 0, mChar.ActorNr);
				}
			}
		}
	}

	public virtual void getFuryTrance()
	{
		// Runs only while the character is alive, on the owning client, and after the
		// nextFuryTranceTime cooldown has passed.
		if (mChar.hp > 0 && mChar.isMine && !(nextFuryTranceTime >= UnityEngine.Time.time))
		{
			int a;
			// Searches from level 3 down for the highest level a whose skill 261 + a is owned and
			// whose HP threshold is met. HP must be below 20% for level 3, 40% for level 2 and 60%
			// for level 1. At 30% HP with skill 263, the search stops at 2.
			for (a = 3; a > 0; a -= 1)
				if (mChar.hasSkill(261 + a) && 1f * mChar.hp / mChar.mhp < 1f - (a * 0.2f + 0.2f))
					break;
			// If no level qualifies, the loop ends with a at 0 and any furyTrance status is
			// removed. This path does not touch the cooldown.
			if (a <= 0)
			{
				if (mChar.getStatusLv("furyTrance") <= 0)
					return;
				mChar.RPC_RemoveStatus("furyTrance");
				return;
			}
			// The status is only ever raised here, never lowered to a smaller nonzero level. The
			// 3-second cooldown starts only when the level goes up.
			if (mChar.getStatusLv("furyTrance") < a)
			{
				((UnityEngine.Component)UnityEngine.Camera.main).SendMessage("newGameMessage", (object)Boo.Lang.Runtime.RuntimeServices.op_Addition("FuryTrance Lv.", a));
				mChar.RPC_AddStatus("furyTrance", a, mChar.chaAdjust(12), 0, mChar.ActorNr);
				nextFuryTranceTime = UnityEngine.Time.time + 3f;
				// The voice plays when the pvoice preference is on, which is its default. One of
				// two clips is picked at random. Both load on first use and play at full volume
				// for the owner and 0.75 otherwise.
				if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
					if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
						if (UnityEngine.Random.Range(0, 2) == 0)
						{
							if (!(bool)furyTrance1Voice)
								furyTrance1Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/furyTrance1", typeof(UnityEngine.AudioClip));
							if ((bool)furyTrance1Voice)
								this.audio.PlayOneShot(furyTrance1Voice, !mChar.isMine ? 0.75f : 1f);
							else
								UnityEngine.Debug.LogError("Cannot find furyTrance1 voice");
						}
						else
						{
							if (!(bool)furyTrance2Voice)
								furyTrance2Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/furyTrance2", typeof(UnityEngine.AudioClip));
							if ((bool)furyTrance2Voice)
								this.audio.PlayOneShot(furyTrance2Voice, !mChar.isMine ? 0.75f : 1f);
							else
								UnityEngine.Debug.LogError("Cannot find furyTrance2 voice");
						}
			}
		}
	}

	public virtual IEnumerator RPC_overPower(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) { return new OverPowerRoutine(mPos, tDir, sLv, this).GetEnumerator(); }
	public virtual IEnumerator RPC_overSwing(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) { return new OverSwingRoutine(mPos, tDir, this).GetEnumerator(); }
	public virtual IEnumerator RPC_powerCleave(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv) { return new PowerCleaveRoutine(mPos, tDir, sLv, this).GetEnumerator(); }

	/// <summary>
	/// The prefab loads on first use, like the other hit effects. It is spawned through
	/// mChar.createEffect with no rotation, rather than instantiated directly.
	/// </summary>
	public virtual void RPC_powerCleave_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int hitID)
	{
		if (!(bool)powerCleaveHitPrefab)
			powerCleaveHitPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/powerCleave_hit", typeof(UnityEngine.GameObject));
		if ((bool)powerCleaveHitPrefab)
			mChar.createEffect(powerCleaveHitPrefab, hitPos, UnityEngine.Quaternion.identity);
		else
			UnityEngine.Debug.LogError("Cannot find powerCleave_hit effect");
	}

	/// <summary>
	/// Gives 0 unless a hammer is equipped. With a hammer, skill 304 gives 2 and overrides skill
	/// 302, which gives 1.
	/// </summary>
	public virtual int getPowerHammerLv()
	{
		int q = 0;
		if (isHammer())
		{
			if (mChar.hasSkill(302))
				q = 1;
			if (mChar.hasSkill(304))
				q = 2;
		}
		return q;
	}

	/// <summary>
	/// Uses the same load-and-cache pattern as the power cleave hit. On a failed load it logs an
	/// error and tries again on the next call.
	/// </summary>
	public virtual void RPC_powerHammer_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int hitID)
	{
		if (!(bool)powerHammerHitPrefab)
			powerHammerHitPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/powerHammer_hit", typeof(UnityEngine.GameObject));
		if ((bool)powerHammerHitPrefab)
			mChar.createEffect(powerHammerHitPrefab, hitPos, UnityEngine.Quaternion.identity);
		else
			UnityEngine.Debug.LogError("Cannot find powerHammer_hit effect");
	}
	// The coroutine classes named above, each running the method that holds its body.
	internal sealed class NAttack5Routine : Routine { public NAttack5Routine(Bison self_) : base(self_.nAttack5()) {} }
	internal sealed class CAttack1Routine : Routine { public CAttack1Routine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Bison self_) : base(self_.cAttack1(mPos, tDir)) {} }
	internal sealed class KnockDownRoutine : Routine { public KnockDownRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Bison self_) : base(self_.knockDown(mPos, tDir, sLv)) {} }
	/// <summary>
	/// Among the routine classes here, only this one passes the target id tID on to its method.
	/// </summary>
	internal sealed class FarStunRoutine : Routine { public FarStunRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv, Bison self_) : base(self_.farStun(mPos, tDir, tID, sLv)) {} }
	internal sealed class InstantRushRoutine : Routine { public InstantRushRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Bison self_) : base(self_.instantRush(mPos, tDir)) {} }
	internal sealed class OverPowerRoutine : Routine { public OverPowerRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Bison self_) : base(self_.overPower(mPos, tDir, sLv)) {} }
	internal sealed class OverSwingRoutine : Routine { public OverSwingRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Bison self_) : base(self_.overSwing(mPos, tDir)) {} }
	internal sealed class PowerCleaveRoutine : Routine { public PowerCleaveRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Bison self_) : base(self_.powerCleave(mPos, tDir, sLv)) {} }
}
