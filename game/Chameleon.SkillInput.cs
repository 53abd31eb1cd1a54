using System;
using System.Collections;
using UnityEngine;

// The entry points that onActionEvent, the action pieces and the coroutines call and that no
// piece holds, and the halves of the compiled coroutines whose other half is in another piece
// (VenomShockGenerator, AllSlayerFireGenerator, MineWalkerGenerator) or whose body is an iterator method of another piece (NeedlePrisonGenerator, FatalStrikeGenerator, ZeroShotGenerator).
public partial class Chameleon : MonoBehaviour
{
	/// <summary>
	/// Entry point for a skill request from the command bar: [0] the skill name ("chm_" + skill +
	/// rank), [1] the aimed position, [2] the target or null. Only the owning client acts: from an
	/// idle-like state it runs RPC_skill(position, direction, target, rank) and sends
	/// "RPC_" + skill + rank, the names onActionEvent replays; a rank-5 skill's RPC_ takes and
	/// sends no rank. A passive skill has no RPC_ and does nothing here.
	/// </summary>
	public virtual void doSkill(UnityScript.Lang.Array skillArray)
	{
		if (!mChar.isMine || !(mChar.actionState == "standby" || mChar.actionState == "run" || mChar.actionState == "emotion"))
			return;
		string text = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(skillArray[0], typeof(string));
		string skill = text.Substring(4).TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
		int sLv = int.Parse(text.Substring(4 + skill.Length));
		// The slayers (bugSlayer1 … allMachineSlayer4) run the body their cooldown names, the
		// rank naming the prey: "slayer1" is RPC_slayer at rank 1.
		if (skill.EndsWith("Slayer"))
			skill = SkillData.getSkillCD(text).TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
		Vector3 tDir = Math.vFlat((Vector3)skillArray[1] - myTransform.position).normalized;
		GameObject target = skillArray[2] as GameObject;
		CharacterControl targetControl = target ? (CharacterControl)target.GetComponent(typeof(CharacterControl)) : null;
		int tID = targetControl ? targetControl.ActorNr : 0;
		object[] args = sLv < 5 ? new object[] { myTransform.position, tDir, tID, sLv } : new object[] { myTransform.position, tDir, tID };
		Type[] form = Type.GetTypeArray(args);
		System.Reflection.MethodInfo method = GetType().GetMethod("RPC_" + skill, form);
		// A cast skill (one with an RPC_…_cast of that form) channels first: RPC_cast1 fires it,
		// as onActionEvent replays "RPC_" + skill + rank.
		bool cast = GetType().GetMethod("RPC_" + skill + "_cast", form) != null;
		if (method == null && !cast)
			return;
		object result = cast ? RPC_cast1(skill, myTransform.position, tDir, tID, sLv) : method.Invoke(this, args);
		if (result is IEnumerator)
			StartCoroutine((IEnumerator)result);
		if (PhotonClient.IsInitialized())
			ActionEvent("RPC_" + skill + (sLv < 5 ? sLv.ToString() : ""), myTransform.position, tDir, tID);
	}

	public virtual IEnumerator RPC_nAttack1(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new NAttack1Generator(mPos, tDir, this).GetEnumerator();
	}

	public virtual void RPC_nAttack_fire(Vector3 firePos, Vector3 fireDir, int tID)
	{
		if (!nAttackPrefab)
			nAttackPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/nAttack", typeof(GameObject));
		if (nAttackPrefab)
		{
			int fatalStrikeLv = 0;
			GameObject nObject = (GameObject)UnityEngine.Object.Instantiate(nAttackPrefab, firePos, Quaternion.LookRotation(fireDir));
			ProjectileControl mProjectile = (ProjectileControl)nObject.GetComponent(typeof(ProjectileControl));
			mProjectile.Init(mChar.ActorNr);
			// Far reach adds 4 m per level to the 20 m base, as the quick-fire range does.
			mProjectile.life = (0.4f + 0.1f * getFarReachLv()) * mChar.rangeMod;
			Chameleon_nAttack mAttack = (Chameleon_nAttack)nObject.GetComponent(typeof(Chameleon_nAttack));
			if (mAttack)
			{
				fatalStrikeLv = mChar.getStatusLv("fatalStrike");
				mAttack.Init(this.gameObject, fatalStrikeLv, 0);
			}
			if (mChar.isMine && fatalStrikeLv > 0)
			{
				statusClass mStatus = mChar.getStatus("fatalStrike");
				if (mStatus != null)
				{
					mStatus.sValue = mStatus.sValue - 1;
					if (mStatus.sValue == 0.0) mChar.removeStatus("fatalStrike");
				}
			}
		}
		else Debug.LogError("Cannot find nAttack Effect");
	}

	public virtual void RPC_nAttack_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if (!nAttackHitPrefab)
			nAttackHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/nAttack_hit", typeof(GameObject));
		if (nAttackHitPrefab) UnityEngine.Object.Instantiate(nAttackHitPrefab, hitPos, Quaternion.LookRotation(hitDir));
		else Debug.LogError("Cannot find nAttack_hit Effect");
	}

	public virtual IEnumerator RPC_cAttack1(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new CAttack1Generator(mPos, tDir, this).GetEnumerator();
	}

	public virtual IEnumerator RPC_cAttack0(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new CAttack0Generator(mPos, this).GetEnumerator();
	}

	public virtual IEnumerator RPC_cAttack2(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new CAttack2Generator(mPos, tDir, sLv, this).GetEnumerator();
	}

	public virtual void RPC_cast0(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.actionState = "standby";
		mChar.actionTime = Time.time;
		mChar.myCommand = "none";
		mChar.nPosition = transform.position;
	}

	public virtual IEnumerator RPC_cast1(string sType, Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new Cast1Generator(sType, mPos, tDir, tID, sLv, this).GetEnumerator();
	}

	public virtual IEnumerator RPC_immunity(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new ImmunityGenerator(mPos, tDir, sLv, this).GetEnumerator();
	}

	public virtual IEnumerator RPC_quickFire(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new QuickFireGenerator(mPos, tDir, tID, sLv, this).GetEnumerator();
	}

	public virtual IEnumerator RPC_perfectBlend(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new PerfectBlendGenerator(mPos, tDir, sLv, this).GetEnumerator();
	}

	public virtual IEnumerator RPC_trueInvisibility_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new TrueInvisibilityGenerator(tID, sLv, this).GetEnumerator();
	}

	public virtual IEnumerator RPC_needlePrison(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new NeedlePrisonGenerator(mPos, tDir, tID, sLv, this).GetEnumerator();
	}

	public virtual IEnumerator RPC_massShot(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return doMassShot(mPos, tDir, sLv);
	}

	public virtual IEnumerator RPC_poisonVolley(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return doPoisonVolley(mPos, tDir, sLv);
	}

	public virtual IEnumerator RPC_venomShock(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new VenomShockGenerator(mPos, tDir, tID, sLv, this).GetEnumerator();
	}

	public virtual IEnumerator RPC_massInvisibility_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		return new MassInvisibilityRoutine(sLv, this).GetEnumerator();
	}

	// Camp fire keys (level * 100 + cell) of the casts of the last second; Set overwrites one in place.
	private CampList MultiCamp = new CampList();

	private class CampList : System.Collections.Generic.List<int>
	{
		public void Set(int index, int key)
		{
			this[index] = key;
		}
	}

	/// <summary>
	/// Casts a skill where the player aims: the Chameleon's action of that name runs with the level
	/// its cast string ends with ("multiCast|16|2" is level 2; the caster's string, else the
	/// target's; 0 without one). The time and the string's middle number are read by nothing.
	/// </summary>
	IEnumerator CastSkillOnCursor(Vector3 mPos, Vector3 tDir, string skill, float time, string selfCast, string targetCast)
	{
		string[] cast = (selfCast != "" ? selfCast : targetCast).Split('|');
		SendMessage(skill, cast.Length > 2 ? int.Parse(cast[2]) : 0);
		yield break;
	}

	// Blood burn: the caster trades 15 hp a level for as much mp and sp (ChameleonSkill_eng).
	void bloodBurn(int sLv)
	{
		int amount = 15 * sLv;
		mChar.RPC_AddEffectDamage(330 + 2 * sLv, amount, 0, 0, Vector3.zero, mChar.ActorNr);
		mChar.RPC_AddHeal(330 + 2 * sLv, 0, amount, amount, 0, 0, mChar.ActorNr);
	}

	/// <summary>
	/// A stride: the hero stands at mPos facing tDir and takes the single stride at level 1, the
	/// double one above it, from where it stands.
	/// </summary>
	IEnumerator Teleport(Vector3 mPos, Vector3 tDir, string stride, string doubleStride, int sLv)
	{
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		yield return StartCoroutine(sLv > 1 ? doubleStride : stride, mPos);
	}

	// The camp fire's create call as RPC_mCast names it: the fire is made here and on the other
	// clients, the cell arriving as tID.
	public virtual void campFire_create(Vector3 mPos, int tID, int sLv)
	{
		RPC_campFire_create(mPos, transform.forward, tID, sLv);
		if (PhotonClient.IsInitialized()) ActionEvent("RPC_campFire_create" + sLv, mPos, transform.forward, tID);
	}

	// Skill families are numbered by tens with the level as the last digit (criticalPlus 311-314,
	// improvedSlayer 351-354): chargeAttack 111-113, farReach 141-144, increasedPoison 241-243,
	// piercingVenom 244, clearArrow 263.
	public virtual int getChargeAttackLv()
	{
		return mChar.hasSkill(113) ? 3 : mChar.hasSkill(112) ? 2 : mChar.hasSkill(111) ? 1 : 0;
	}

	public virtual int getFarReachLv()
	{
		return mChar.hasSkill(144) ? 4 : mChar.hasSkill(143) ? 3 : mChar.hasSkill(142) ? 2 : mChar.hasSkill(141) ? 1 : 0;
	}

	public virtual int getIncreasedPoisonLv()
	{
		return mChar.hasSkill(243) ? 3 : mChar.hasSkill(242) ? 2 : mChar.hasSkill(241) ? 1 : 0;
	}

	public virtual int getPiercingVenomLv()
	{
		return mChar.hasSkill(244) ? 1 : 0;
	}

	// The clear arrow replaces the normal shot while the hero is invisible.
	public virtual bool getClearArrow()
	{
		return mChar.hasSkill(263) && mChar.getStatus("invisible") != null;
	}

	// Runs an iterator method of another piece as the body of a compiled coroutine.
	internal static bool StepBody(ref IEnumerator body, Func<IEnumerator> start, out WaitForSeconds current)
	{
		if (body == null) body = start();
		bool more = body.MoveNext();
		current = more ? body.Current as WaitForSeconds : null;
		return more;
	}

	internal sealed partial class NeedlePrisonGenerator
	{
		internal sealed partial class NeedlePrisonEnumerator
		{
			internal IEnumerator body;

			public override bool MoveNext()
			{
				return StepBody(ref body, () => owner.doNeedlePrison(position, direction, targetId, skillLevel), out _current);
			}
		}
	}

	internal sealed partial class FatalStrikeGenerator
	{
		internal sealed partial class FatalStrikeEnumerator
		{
			internal IEnumerator body;

			public override bool MoveNext()
			{
				return StepBody(ref body, () => owner.fatalStrike(position, direction, skillLevel), out _current);
			}
		}
	}

	internal sealed partial class ZeroShotGenerator
	{
		internal sealed partial class ZeroShotEnumerator
		{
			internal IEnumerator body;

			public override bool MoveNext()
			{
				return StepBody(ref body, () => owner.zeroShot(position, direction), out _current);
			}
		}
	}

	[Serializable]
	internal sealed partial class VenomShockGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal Vector3 position;

		internal Vector3 direction;

		internal int targetId;

		internal int skillLevel;

		internal Chameleon owner;

		public VenomShockGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Chameleon self_)
		{
			position = mPos;
			direction = tDir;
			targetId = tID;
			skillLevel = sLv;
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new VenomShockEnumerator(position, direction, targetId, skillLevel, owner);
		}

		[Serializable]
		internal sealed partial class VenomShockEnumerator
		{
			internal Component[] weaponRenderers;

			internal CameraEffect cameraEffect;

			internal GameObject targetObject;

			internal CharacterControl targetControl;

			internal int hideIndex;

			internal Component[] hideRenderers;

			internal int hideCount;

			internal int showIndex;

			internal Component[] showRenderers;

			internal int showCount;

			internal Vector3 position;

			internal Vector3 direction;

			internal int targetId;

			internal int skillLevel;

			internal Chameleon owner;

			public VenomShockEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Chameleon self_)
			{
				position = mPos;
				direction = tDir;
				targetId = tID;
				skillLevel = sLv;
				owner = self_;
			}
		}
	}

	[Serializable]
	internal sealed partial class AllSlayerFireGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal Vector3 position;

		internal Vector3 direction;

		internal int slayerLv;

		internal Chameleon self;

		public AllSlayerFireGenerator(Vector3 mPos, Vector3 tDir, int sLv, Chameleon self_)
		{
			position = mPos;
			direction = tDir;
			slayerLv = sLv;
			self = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new AllSlayerFireEnumerator(position, direction, slayerLv, self);
		}
	}

	[Serializable]
	internal sealed partial class MineWalkerGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal Chameleon owner;

		public MineWalkerGenerator(Chameleon self_)
		{
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new MineWalkerEnumerator(owner);
		}

		[Serializable]
		internal sealed partial class MineWalkerEnumerator
		{
			internal int skillLevel;

			internal int tickCount;

			internal int targetMask;

			internal UnityScript.Lang.Array targets;

			internal int uur;

			internal GameObject target;

			internal int damage;

			internal IEnumerator targetEnumerator;

			internal Chameleon owner;

			public MineWalkerEnumerator(Chameleon self_)
			{
				owner = self_;
			}
		}
	}
}
