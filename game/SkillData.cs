using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Skill lookup for every race: a skill name's heading ("mol_reload1" -> "mol") picks the race
/// table that builds it. Mole and Sheep have their own SkillClass tables; the other ten races a
/// tree (BatSkill.tree, ...) read here. A name no table holds gives a blank SkillClass (passive,
/// no cost, cType "none"). Emotions ("emo_wave") are numbered for the network in the order of
/// the emotion texts.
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

	/// <summary>
	/// The trees of the other ten races, from their skill texts and the action codes their race
	/// scripts send (a skill's code is its slot): four strings (trees 1-3 and the rank-5 skills),
	/// rows split by '|', skills by ' '. Row r of tree t holds slots 100t + 10r + 1 on, in order;
	/// row r of the rank-5 skills holds slots 400 + r + 1, 410 + r + 1, ... A skill is written "name",
	/// "name1" or "name1-4" (ranks 1 to 4); a skill the race's doSkill runs is followed by its
	/// mode: '*' instant, '>' on an enemy, '+' on an ally, '~' on any target, and then its cType
	/// where that is not the name ("unsummon*unSummon").
	/// </summary>
	private static readonly Dictionary<string, string[]> trees = new Dictionary<string, string[]>
	{
		{ "Bat", BatSkill.tree }, { "Bison", BisonSkill.tree }, { "Cat", CatSkill.tree }, { "Chameleon", ChameleonSkill.tree },
		{ "Monkey", MonkeySkill.tree }, { "Panda", PandaSkill.tree }, { "Penguin", PenguinSkill.tree }, { "Rabbit", RabbitSkill.tree },
		{ "Whale", WhaleSkill.tree }, { "Wolf", WolfSkill.tree }
	};

	// Race + slot ("Wolf112") -> skill name, and skill name -> mode mark + cType ("*crusader").
	private static Dictionary<string, string> treeSlots;

	private static Dictionary<string, string> treeSkills;

	private static void readTrees()
	{
		if (treeSlots != null)
		{
			return;
		}
		treeSlots = new Dictionary<string, string>();
		treeSkills = new Dictionary<string, string>();
		foreach (KeyValuePair<string, string[]> race in trees)
		{
			for (int t = 0; t < 4; t++)
			{
				string[] rows = race.Value[t].Split('|');
				for (int r = 0; r < rows.Length; r++)
				{
					int p = 0;
					foreach (string entry in rows[r].Split(' '))
					{
						Match m = Regex.Match(entry, @"^([A-Za-z&]+)(\d?)-?(\d?)([*>+~]?)(\w*)$");
						int first = m.Groups[2].Value == string.Empty ? 0 : int.Parse(m.Groups[2].Value);
						int last = m.Groups[3].Value == string.Empty ? first : int.Parse(m.Groups[3].Value);
						for (int rank = first; rank <= last; rank++, p++)
						{
							string name = NetworkUtility.EncodeRace(race.Key) + "_" + m.Groups[1].Value + (rank > 0 ? rank.ToString() : string.Empty);
							treeSlots[race.Key + (t < 3 ? 100 * t + 10 * r + p + 101 : 401 + 10 * p + r)] = name;
							if (m.Groups[4].Value != string.Empty)
							{
								treeSkills[name] = m.Groups[4].Value + (m.Groups[5].Value != string.Empty ? m.Groups[5].Value : m.Groups[1].Value);
							}
						}
					}
				}
			}
		}
	}

	public static SkillClass getSkill(string nSkill)
	{
		switch (Stringf.getHeading(nSkill))
		{
			case "mol":
				return MoleSkill.getSkill(nSkill);
			case "shp":
				return SheepSkill.getSkill(nSkill);
		}
		readTrees();
		SkillClass skill = new SkillClass();
		string entry;
		if (nSkill != null && treeSkills.TryGetValue(nSkill, out entry))
		{
			skill.mode = entry[0] == '*' ? eSkillMode.instant : eSkillMode.target;
			skill.target = entry[0] == '>' ? eSkillTarget.enemy : entry[0] == '+' ? eSkillTarget.ally : eSkillTarget.all;
			skill.cType = entry.Substring(1);
			// The files give no costs for these races: 5 MP a rank (a skill without a rank costs 5).
			char rank = nSkill[nSkill.Length - 1];
			skill.setMP(5 * (char.IsDigit(rank) ? rank - '0' : 1));
		}
		return skill;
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
		readTrees();
		string name;
		return treeSlots.TryGetValue(nType + nCommand, out name) ? name : "none";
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
