/*
 * Sorts a command string into a broad type by the heading that Stringf.getHeading takes from it.
 * For skills, it also looks up a finer type through SkillData.
 */
using System;
using UnityEngine;

[Serializable]
public class CommandData : MonoBehaviour
{
	public static string getType(string commandString)
	{
		var list = Stringf.getHeading(commandString);
		string result = null;
		// Thirteen headings map to Skill, and w, a, b, c, t and p all map to Equip. Any heading
		// not listed gives "none".
		switch (list)
		{
			case "wlf":
			case "bsn":
			case "pnd":
			case "whl":
			case "cat":
			case "chm":
			case "mol":
			case "rab":
			case "mnk":
			case "shp":
			case "pgn":
			case "bat":
			case "sup":
				result = "Skill"; break;
			case "emo":
				result = "Emotion"; break;
			case "f":
				result = "Field"; break;
			case "d":
				result = "Food"; break;
			case "w":
			case "a":
			case "b":
			case "c":
			case "t":
			case "p":
				result = "Equip"; break;
			case "r":
				result = "Recipe"; break;
			case "o":
				result = "Mount"; break;
			case "n":
				result = "Coin"; break;
			default:
				result = "none"; break;
		}
		return result;
	}

	public static string getCType(string commandString)
	{
		var type = getType(commandString);
		var result = "none";
		// Only Skill commands get a value here: the cType of the SkillClass from
		// SkillData.getSkill. Every other type returns "none".
		switch (type)
		{
			case "Skill": {
				SkillClass skillClass = SkillData.getSkill(commandString);
				result = skillClass.cType;
				break; }
		}
		return result;
	}
}
