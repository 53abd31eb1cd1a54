using System;
using UnityEngine;

/// <summary>
/// Skill lookup for every race: a skill name's heading ("mol_reload1" -> "mol") picks the race
/// table that builds it. The first commit holds tables for Mole and Sheep only; a name of any
/// other race gives a blank SkillClass (no cost, cType "none"). Emotions ("emo_wave") are
/// numbered for the network in the order of the emotion texts.
/// </summary>
[Serializable]
public class SkillData : MonoBehaviour
{
	private static readonly string[] emotions = new string[]
	{
		"emo_wave", "emo_bow", "emo_sit", "emo_sleep", "emo_laugh", "emo_cry", "emo_cheer", "emo_beg",
		"emo_chat", "emo_battle", "emo_pose", "emo_dance", "emo_smile", "emo_haha", "emo_happy", "emo_blush",
		"emo_sad", "emo_mad", "emo_wrath", "emo_panic", "emo_tear", "emo_puke", "emo_sweat", "emo_pervert",
		"emo_question", "emo_exclaim", "emo_angry", "emo_heart", "emo_zzz", "emo_rock", "emo_scissor", "emo_paper"
	};

	public static SkillClass getSkill(string nSkill)
	{
		switch (Stringf.getHeading(nSkill))
		{
			case "mol":
				return MoleSkill.getSkill(nSkill);
			case "shp":
				return SheepSkill.getSkill(nSkill);
		}
		return new SkillClass();
	}

	/// <summary>The skill name in slot nCommand of a race's skill tree, "none" when empty.</summary>
	public static string getSkillFromTree(string nType, int nCommand)
	{
		switch (nType)
		{
			case "Mole":
				return MoleSkill.getSkillTree(nCommand);
			case "Sheep":
				return SheepSkill.getSkillTree(nCommand);
		}
		return "none";
	}

	public static int getSkillSP(string nSkill)
	{
		return getSkill(nSkill).cSP;
	}

	public static int getSkillMP(string nSkill)
	{
		return getSkill(nSkill).cMP;
	}

	/// <summary>The cooldown (time-out) name of a skill: its cType.</summary>
	public static string getSkillCD(string nSkill)
	{
		return getSkill(nSkill).cType;
	}

	/// <summary>Network code of an emotion, 1 upward; 0 for an unknown one.</summary>
	public static int getEmotionCode(string nType)
	{
		return Array.IndexOf(emotions, nType) + 1;
	}

	/// <summary>The emotion of a network code, "none" for an unknown code.</summary>
	public static string getEmotionType(int nCode)
	{
		if (nCode < 1 || nCode > emotions.Length)
		{
			return "none";
		}
		return emotions[nCode - 1];
	}
}
