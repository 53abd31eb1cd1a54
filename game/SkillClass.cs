using System;

/// <summary>
/// One skill rank as the race skill tables build it (MoleSkill.getSkill, SheepSkill.getSkill).
/// The tables let the calls of a rank's own tier run first and those of the higher tiers after
/// ("mol_reload1 gets setMP(15) and then setMP(30)"), so each setter keeps the first value it is
/// given and ignores the later ones.
/// </summary>
[Serializable]
public class SkillClass
{
	public string cType;

	public eSkillMode mode;

	public eSkillTarget target;

	/// <summary>Character level needed to learn this rank.</summary>
	public int reqLv;

	/// <summary>Skill points needed to learn this rank.</summary>
	public int reqSP;

	/// <summary>MP cost.</summary>
	public int cMP;

	/// <summary>SP change; negative for skills that spend SP.</summary>
	public int cSP;

	/// <summary>Game mana cost.</summary>
	public int cMana;

	/// <summary>Slot id of a linked skill, 0 when none.</summary>
	public int rSkill;

	private bool reqSet;

	private bool mpSet;

	private bool spSet;

	public SkillClass()
	{
		cType = "none";
	}

	public virtual void setReq(int nLv, int nSP)
	{
		if (!reqSet)
		{
			reqLv = nLv;
			reqSP = nSP;
			reqSet = true;
		}
	}

	public virtual void setMP(int nMP)
	{
		if (!mpSet)
		{
			cMP = nMP;
			mpSet = true;
		}
	}

	public virtual void setSP(int nSP)
	{
		if (!spSet)
		{
			cSP = nSP;
			spSet = true;
		}
	}

	public virtual void setMPSP(int nMP, int nSP)
	{
		setMP(nMP);
		setSP(nSP);
	}
}
