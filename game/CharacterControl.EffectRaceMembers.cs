using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Members of CharacterControl that the special effects (createSpecialEffect and its timed buffs)
/// and the race and mount pieces call and no other piece holds.
/// </summary>
public partial class CharacterControl : MonoBehaviour
{
	//-- special effects (createSpecialEffect) --

	// True while a raffle or krathong effect plays.
	public bool isCritical;

	// Particle prefabs of the seal effects, loaded by createSpecialEffect before each launch.
	public GameObject meleeFX;
	public GameObject meleelightFX;
	public GameObject mjAtkFX;
	public GameObject mjSpark;
	public GameObject mjLightning;
	public GameObject mjFire;
	public GameObject mjCloud;
	public GameObject mjWater;
	public GameObject mjPropeller;

	// Tints of the slash and of the seal particles.
	public Color magicColor = Color.white;
	public Color mjColor = Color.white;

	// Whether the shadow seal's burst also hits the enemies around it.
	public bool mjNeedAOEhit = true;

	// Magic attacks left under the mage buff (effect 109).
	public int countMageAttacks;

	/// <summary>Plays a clip of the character's animation and waits until it has run once.</summary>
	public virtual IEnumerator PlayAnimation(string nAnimationName)
	{
		if (!animation || !animation[nAnimationName])
		{
			yield break;
		}
		animation.CrossFade(nAnimationName, 0.2f);
		yield return new WaitForSeconds(animation[nAnimationName].length);
	}

	public virtual void playSoundFX(string nSound)
	{
		AudioClip clip = (AudioClip)Resources.Load("Sound/FX/" + nSound, typeof(AudioClip));
		if (clip)
		{
			AudioSource.PlayClipAtPoint(clip, mTransform.position);
		}
		else
		{
			Debug.LogError("Cannot find " + nSound + " sound");
		}
	}

	/// <summary>The sword slash of the light seal: its texture and the 3D slash it throws.</summary>
	public class AnimatedSlash
	{
		public class SlashImage
		{
			public Texture texture;
		}

		public SlashImage image = new SlashImage();

		private CharacterControl owner;

		public AnimatedSlash(CharacterControl nOwner)
		{
			owner = nOwner;
		}

		/// <summary>Throws the slash in front of the character, textured and tinted with magicColor.</summary>
		public void Create3DSlash()
		{
			Vector3 pos = owner.mTransform.position + owner.mTransform.forward + Vector3.up;
			GameObject slash = owner.launchFX(owner.meleeFX, pos, owner.magicColor);
			if (slash && image.texture)
			{
				foreach (Renderer r in slash.GetComponentsInChildren<Renderer>())
				{
					r.material.mainTexture = image.texture;
				}
			}
			owner.launchFX(owner.meleelightFX, pos, owner.magicColor);
		}
	}

	private AnimatedSlash mAnimatedSlash;

	public AnimatedSlash animatedSlash
	{
		get { return mAnimatedSlash ?? (mAnimatedSlash = new AnimatedSlash(this)); }
	}

	/// <summary>Creates a particle prefab at pos facing the character's way, tinted when it has a colour.</summary>
	private GameObject launchFX(GameObject nFX, Vector3 pos, Color tint)
	{
		if (!nFX)
		{
			return null;
		}
		GameObject fx = createEffect(nFX, pos, mTransform.rotation);
		foreach (Renderer r in fx.GetComponentsInChildren<Renderer>())
		{
			if (r.material.HasProperty("_Color"))
			{
				r.material.color = tint;
			}
		}
		return fx;
	}

	public virtual void LaunchMjBarrier()
	{
		launchFX(mjCloud, mTransform.position, mjColor);
	}

	public virtual void LaunchMjLightning()
	{
		Vector3 pos = mTransform.position + 3f * mTransform.forward;
		launchFX(mjLightning, pos, mjColor);
		launchFX(mjFire, pos, mjColor);
	}

	public virtual void LaunchMjRainNimbus()
	{
		launchFX(mjWater, mTransform.position + 3f * Vector3.up, mjColor);
	}

	public virtual void LaunchMjSpark()
	{
		launchFX(mjSpark, mTransform.position + Vector3.up, mjColor);
	}

	public virtual void LaunchMjOrb()
	{
		launchFX(mjAtkFX, mTransform.position + Vector3.up + mTransform.forward, mjColor);
	}

	public virtual void LaunchPropeller()
	{
		launchFX(mjPropeller, mTransform.position + 2f * Vector3.up, mjColor);
	}

	public virtual void LaunchMjStorm()
	{
		GameObject storm = launchFX(mjPropeller, mTransform.position, mjColor);
		if (storm)
		{
			storm.transform.localScale = 3f * Vector3.one;
		}
	}

	public virtual void LaunchMiniTornado()
	{
		launchFX(mjPropeller, mTransform.position + 2f * mTransform.forward, mjColor);
	}

	public virtual void LaunchMjFairyHeal()
	{
		launchFX(mjSpark, mTransform.position + 2f * Vector3.up, mjColor);
	}

	/// <summary>The shadow seal's burst; with mjNeedAOEhit it also hits the enemies within 4 units.</summary>
	public virtual void LaunchMowMowSkill()
	{
		launchFX(mjAtkFX, mTransform.position, mjColor);
		if (mjNeedAOEhit && isMine)
		{
			foreach (GameObject target in Damage.FindAreaTarget(mTransform.position, 4f, 3f, 130816 - (1 << gameObject.layer)))
			{
				hit(1, target, talAdjust(10), 1, 0, Vector3.zero);
			}
		}
	}

	// The stat changes of the timed buffs, undone by RemoveStatModify.
	private List<int[]> mStatModifyList = new List<int[]>();

	/// <summary>
	/// Raises a stat by nValue until RemoveStatModify: 14 atk, 15 def, 16 agi (their places
	/// after Name in the character's fields).
	/// </summary>
	public virtual void ModifyStat(int nStat, int nValue)
	{
		deltaStat(nStat, nValue);
		mStatModifyList.Add(new int[] { nStat, nValue });
	}

	public virtual void RemoveStatModify()
	{
		foreach (int[] modify in mStatModifyList)
		{
			deltaStat(modify[0], -modify[1]);
		}
		mStatModifyList.Clear();
	}

	private void deltaStat(int nStat, int nValue)
	{
		if (nStat == 14)
		{
			deltaAtk(nValue);
		}
		else if (nStat == 15)
		{
			deltaDef(nValue);
		}
		else if (nStat == 16)
		{
			deltaAgi(nValue);
		}
	}

	public virtual void RemoveMageHit()
	{
		countMageAttacks = 0;
	}

	//-- mounts (PvpMount) --

	// 1 while an attack's hit window is open / while the attack makes the rider invincible.
	public int isInAttack;
	public int isInvincible;

	// The mount's normal attack clip.
	public string aniNormalAttack = "nAttack";

	// A copy driven by another client.
	public bool isNetworkActor
	{
		get { return !isMine; }
	}

	//-- Rabbit --

	// Rotation sent with nPosition.
	public Quaternion nRotation;

	// Rarity property per slot of a target (Property[0] - 1 picks a passive's value).
	public int[] Property = new int[] { 1 };

	// The skill being cast ("gorgonShot"), as setSkillCastNumber names it.
	private string mSkillCast;

	// The centre of the character's controller, from its position.
	public Vector3 CCenter
	{
		get { return mChar ? mChar.center : Vector3.zero; }
	}

	/// <summary>Keeps hp within 0 and mhp before the state is sent.</summary>
	public virtual void SetHP()
	{
		hp = Mathf.Clamp(hp, 0, mhp);
	}

	/// <summary>Names the skill being cast, whose learned rank getSL answers.</summary>
	public virtual void setSkillCastNumber(string sType)
	{
		mSkillCast = sType;
	}

	/// <summary>
	/// The learned rank of the skill being cast: the highest rank of it among the tree slots the
	/// character holds ("rab_gorgonShot2", slot 272, is rank 2; a name without one rank 1), 0 with none.
	/// </summary>
	public virtual int getSL()
	{
		int lv = 0;
		foreach (int slot in mSkillList)
		{
			string name = SkillData.getSkillFromTree(Type, slot);
			string skill = name.Substring(name.IndexOf('_') + 1).TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
			if (skill == mSkillCast)
			{
				lv = Mathf.Max(lv, name.EndsWith(skill) ? 1 : name[name.Length - 1] - '0');
			}
		}
		return lv;
	}

	/// <summary>The highest learned rank of skill group nGroup (skills nGroup*100 + 1 to + 5), 0 with none.</summary>
	public virtual int getSkillLv(int nGroup)
	{
		for (int lv = 5; lv > 0; lv--)
		{
			if (hasSkill(100 * nGroup + lv))
			{
				return lv;
			}
		}
		return 0;
	}

	/// <summary>Chance in percent of passive skill nSkill against a target of rarity nIndex: 10 per rank, less 2 per rarity.</summary>
	public virtual int getPassive(int nSkill, int nIndex)
	{
		int lv = 0;
		for (int i = 5; i > 0 && lv == 0; i--)
		{
			if (hasSkill(10 * nSkill + i))
			{
				lv = i;
			}
		}
		return Mathf.Max(0, 10 * lv - 2 * nIndex);
	}

	// Effects still alive that the character created (clearParticleList ends them).
	private List<GameObject> mParticleList = new List<GameObject>();

	public virtual void clearParticleList()
	{
		foreach (GameObject particle in mParticleList)
		{
			if (particle)
			{
				Destroy(particle);
			}
		}
		mParticleList.Clear();
	}

	/// <summary>Damage dealt to this character by action nCode, shown where it landed.</summary>
	public virtual void RPC_damageDealt(int nCode, int nDamage, Vector3 hitPoint, Quaternion hitRotation)
	{
		RPC_AddDamage(nCode, nDamage, 0, 0, Vector3.zero, 0);
	}

	/// <summary>Creates the effect at path nEffect at pos facing dir, named nEffect + "A", ending after nLife.</summary>
	public virtual void createRoundEffect(string nEffect, Vector3 pos, Vector3 dir, string nType, string[] nOptions, float nLife)
	{
		GameObject prefab = (GameObject)Resources.Load(nEffect, typeof(GameObject));
		if (!prefab)
		{
			Debug.LogError("Cannot find " + nType + " effect");
			return;
		}
		GameObject fx = createEffect(prefab, pos, dir.sqrMagnitude > 0f ? Quaternion.LookRotation(dir) : Quaternion.identity);
		fx.name = nEffect + "A";
		mParticleList.Add(fx);
		Destroy(fx, nLife);
	}

	/// <summary>A short trail at the character's feet.</summary>
	public virtual void createTailEffect()
	{
		GameObject prefab = (GameObject)Resources.Load("GameAssets/Effects/Special/tail", typeof(GameObject));
		if (prefab)
		{
			GameObject fx = createEffect(prefab, mTransform.position, mTransform.rotation);
			mParticleList.Add(fx);
			Destroy(fx, 0.5f);
		}
	}

	//-- Whale --

	// Deaths counted on every client.
	public int mResurrectCount;

	// Whether the ultimate is ready (RPC_UseUlt spends it).
	public bool mUltReady = true;

	/// <summary>The effect name of a code at a level: "lc_lm1" at level 1 gives "lc_lm1_1".</summary>
	public virtual string getEffectName(string nCode, int nLv)
	{
		return nCode + "_" + nLv;
	}

	/// <summary>Spends the ultimate; with refill false it is not given back at the respawn.</summary>
	public virtual void RPC_UseUlt(bool refill = true)
	{
		mUltReady = refill;
	}

	/// <summary>Back to life at the spawn point: full hp, mp and sp, standing.</summary>
	public virtual void Respawn()
	{
		hp = mhp;
		mp = mmp;
		sp = msp;
		mUltReady = true;
		actionState = "standby";
		actionTime = Time.time;
		myCommand = "none";
	}

	/// <summary>Hides the character from the field (out) or shows it again, after delay seconds.</summary>
	public virtual void SwitchOutPosition(bool nOut, float delay)
	{
		StartCoroutine(switchOut(nOut, delay));
	}

	private IEnumerator switchOut(bool nOut, float delay)
	{
		if (delay > 0f)
		{
			yield return new WaitForSeconds(delay);
		}
		foreach (Renderer r in GetComponentsInChildren<Renderer>())
		{
			r.enabled = !nOut;
		}
		if (collider)
		{
			collider.enabled = !nOut;
		}
	}

	//-- Wolf --

	/// <summary>Enters a state with a command now.</summary>
	public virtual void setState(string nState, string nCommand)
	{
		actionState = nState;
		myCommand = nCommand;
		actionTime = Time.time;
	}

	/// <summary>Enters a state after delay seconds, unless another action started meanwhile.</summary>
	public virtual void setState(string nState, float delay)
	{
		StartCoroutine(setStateLater(nState, delay, actionTime));
	}

	private IEnumerator setStateLater(string nState, float delay, float startTime)
	{
		yield return new WaitForSeconds(delay);
		if (actionTime == startTime)
		{
			setState(nState, "none");
		}
	}

	/// <summary>Plays a motion on this copy and the others (they replay the action that calls it).</summary>
	public virtual void RPC_playMotionAll(string nMotion, bool nLoop, float nFade)
	{
		if (!animation)
		{
			return;
		}
		animation.CrossFade(nMotion, nFade);
		animation.wrapMode = nLoop ? WrapMode.Loop : WrapMode.Once;
	}

	//-- Mole --

	// Knocked out.
	public bool isStun
	{
		get { return actionState == "ko"; }
	}

	// Seconds the current action holds before the character may act again.
	public float timeOut;

	//-- Panda --

	// The blend of the next layered animation ("add": additive).
	public AnimationBlendMode mAnimBlendMode;

	public virtual void addAnimState(string nBlend)
	{
		mAnimBlendMode = (nBlend == "add") ? AnimationBlendMode.Additive : AnimationBlendMode.Blend;
	}

	/// <summary>
	/// Plays a packed effect: [3] its id, [4] where, and the last Vector3 after [5] its rotation
	/// in Euler angles.
	/// </summary>
	public virtual void RPC_playeffect(object[] nParams)
	{
		int id = Convert.ToInt32(nParams[3]);
		Vector3 pos = (Vector3)nParams[4];
		Vector3 euler = Vector3.zero;
		for (int i = 6; i < nParams.Length; i++)
		{
			if (nParams[i] is Vector3)
			{
				euler = (Vector3)nParams[i];
			}
		}
		GameObject prefab = (GameObject)Resources.Load("GameAssets/Effects/Special/emotion" + id, typeof(GameObject));
		if (prefab)
		{
			createEffect(prefab, pos, Quaternion.Euler(euler));
		}
		else
		{
			Debug.Log("Cannot find emotion" + id + " effect");
		}
	}

	//-- Penguin --

	// The camera the character is seen through.
	public Transform mView
	{
		get { return Camera.main ? Camera.main.transform : mTransform; }
	}

	/// <summary>Changes state: the command when given, else "none".</summary>
	public virtual void changeActionFS(string nCommand, string nState)
	{
		setState(nState, nCommand == "" ? "none" : nCommand);
	}

	public virtual bool hasPassive(string nPassive)
	{
		return hasStatus(nPassive);
	}

	/// <summary>With chance percent, gives the status nStatus at level nLv for 5 seconds.</summary>
	public virtual void checkPassive(string nPassive, string nStatus, int nLv, int chance)
	{
		if (hasPassive(nPassive) && UnityEngine.Random.Range(0, 100) < chance)
		{
			StartCoroutine(addStatus(nStatus, nLv, 5, nLv, ActorNr));
		}
	}

	/// <summary>A cast time shortened by magic, as magAdjust.</summary>
	public virtual float castAdjust(float nTime)
	{
		return magAdjust(nTime);
	}

	/// <summary>Damage of hit comboCount of a combo: atk-based, 10% more a hit.</summary>
	public virtual int getComboAttackDamage(int comboCount)
	{
		return Mathf.CeilToInt(atkAdjust(1) * (1f + 0.1f * comboCount));
	}

	/// <summary>Runs the equipment effects of an event ("death": the gear's auto-revive).</summary>
	public virtual void checkEquipmentList(string nEvent)
	{
		if (nEvent == "death" && (trinket == "t_autoLife" || accessory == "a_autoLife"))
		{
			RPC_createEffect("autoLife");
		}
	}

	// Where the character comes back after death.
	public Vector3 mSpawnPoint;

	public virtual void RPC_SetSpawn()
	{
		mSpawnPoint = mTransform.position;
	}

	/// <summary>The soul-trail cast effect around the caster, finished after 0.5 s.</summary>
	public virtual IEnumerator souTraFx(GameObject caster)
	{
		return soulTrail(caster, "soulTrail", 0.5f);
	}

	public virtual IEnumerator souTraFx_2(GameObject caster)
	{
		return soulTrail(caster, "soulTrail2", 0.8f);
	}

	private IEnumerator soulTrail(GameObject caster, string nEffect, float duration)
	{
		GameObject prefab = (GameObject)Resources.Load("GameAssets/Effects/Special/" + nEffect, typeof(GameObject));
		if (prefab && caster)
		{
			GameObject fx = createEffect(prefab, caster.transform.position, caster.transform.rotation);
			Destroy(fx, duration);
		}
		yield return new WaitForSeconds(duration);
	}

	/// <summary>Where an element spell leaves the caster: nHeight units above its feet.</summary>
	public virtual Vector3 getElemPos(float nHeight = 1f)
	{
		return mTransform.position + nHeight * Vector3.up;
	}

	// The target a Penguin's helper closes in on.
	public GameObject close_target;

	//-- Monkey --

	// A Mongolian-skinned monkey (its own sounds); invokeDestructor plays its death cry.
	public bool isMongolian;
	public bool invokeDestructor;

	//-- Chameleon --

	/// <summary>Calls an action method of this character's scripts by name with args, as the RPC mode asks.</summary>
	public virtual void RPC_mCast(string nMethod, RPCMode nMode, params object[] args)
	{
		if (nMode == RPCMode.Others || nMode == RPCMode.OthersBuffered)
		{
			return;
		}
		foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
		{
			foreach (MethodInfo method in script.GetType().GetMethods())
			{
				if (method.Name == nMethod && method.GetParameters().Length == args.Length)
				{
					object result = method.Invoke(script, args);
					if (result is IEnumerator)
					{
						script.StartCoroutine((IEnumerator)result);
					}
					return;
				}
			}
		}
	}
}
