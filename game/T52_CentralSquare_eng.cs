/*
 * Maps an integer message code to one fixed English line of dialogue through a single switch and
 * returns null for any code not listed. The lines include greetings and short rule explanations.
 * These explanations are only text, and nothing in this class computes from them.
 */
using UnityEngine;

[System.Serializable]
public class T52_CentralSquare_eng : MonoBehaviour {
	/// <summary>
	/// The method is static and keeps no shared state. Codes come in runs with gaps between them:
	/// 101 to 109, 201 to 209, 211 to 219, 221 to 229 and 231 to 239, plus 903. Codes 110, 210,
	/// 220, 230 and 240 are not listed.
	/// </summary>
	public static string getMessage(int code)
	{
		// msg stays null for any unlisted code. For example, getMessage(210) skips every case and
		// returns null.
		string msg = null;
		switch(code)
		{
		case 101: msg = "Welcome to my headquarters!"; break;
		case 102: msg = "...(It seems like mr.Boldas fell asleep standing up.)"; break;
		case 103: msg = "The sword that I'm holding is my inherent sword, not a wooden roller like you've seen before."; break;
		case 104: msg = "If you need any of my help, just tell me."; break;
		case 105: msg = "Lord Alcacia has put a lot of expectation on you guys."; break;
		case 106: msg = "Lord Alcacia predicted that your journey is very important."; break;
		case 107: msg = "...Don't let lord Alcacia and everyone be disappointed."; break;
		case 108: msg = "Soldiers! Wake up!"; break;
		case 109: msg = "Hmm? Do you smell anything nice from the Whale's store?"; break;
		case 201: msg = "Don't forget to increase your statuses and use a skill point every time you've gained new levels!"; break;
		case 202: msg = "When you gain level, you'll gain 2 status points."; break;
		case 203: msg = "You can increase new skill every time you've gained level."; break;
		case 204: msg = "Some skills require high enough level to gain them."; break;
		case 205: msg = "You can choose to increase each skill by follow the order of the line."; break;
		case 206: msg = "The skills that are ready to be used will appear in bright pictures."; break;
		case 207: msg = "Skills with red names or wooden frames are Active skills, and blue names or grey frames are Passive skills."; break;
		case 208: msg = "Any skill with red sp means sp will be consumed when you use that skill."; break;
		case 209: msg = "Any skill with blue sp means sp will not be consumed when you use that skill."; break;
		// Codes 211 to 218 describe what each status does, but only as text. This method
		// calculates nothing from ATK, DEF or the other statuses, so editing these strings changes
		// only the wording.
		case 211: msg = "ATK status is for calculating the damage of a normal attack."; break;
		case 212: msg = "DEF decrease your damage and increase the maximum ko"; break;
		case 213: msg = "AGI increase the movement speed and decrease the cooldown of each Skill."; break;
		case 214: msg = "VIT increase the maximum value of hp."; break;
		case 215: msg = "INT increase the maximum value of mp and the speed of casting magic spells."; break;
		case 216: msg = "CHA increase or decrease the duration of each status effect."; break;
		case 217: msg = "TAL increase sp and increase the power of skills and magic spells."; break;
		case 218: msg = "LCK randomly increase some status and improve rate of success of each skill."; break;
		case 219: msg = "All statuses are important. The difference depends on how do you manage."; break;
		case 221: msg = "Your invisibility will not be working if you've already been seen by your enemy."; break;
		case 222: msg = "Some skills will not do KO"; break;
		// Some lines, such as 212 and 222, have no final period. The strings are returned exactly
		// as written, so punctuation and capitals come out as they appear here.
		case 223: msg = "Plants will die immediately when they were done to KO."; break;
		case 224: msg = "Every time we attack or use skills, it will create HATE."; break;
		case 225: msg = "Healing skill will create HATE double."; break;
		case 226: msg = "A normal attack can do KO."; break;
		case 227: msg = "For same type and level of status, if do the STACK, that status will be increased up one level."; break;
		case 228: msg = "Some skills can also do KO too."; break;
		case 229: msg = "Some statuses can combine together to a new status."; break;
		case 231: msg = "This is the RANK BOARD that tells the score of last week."; break;
		case 232: msg = "Don't stick on what your eyes see, your score isn't going to stay the same forever."; break;
		case 233: msg = "Don't forget to check the RANK BOARD of each month too."; break;
		case 234: msg = "The best training is a real fight."; break;
		case 235: msg = "Anyone who makes good score each week will get special RP."; break;
		case 236: msg = "The person who gets the highest score will get a special price."; break;
		case 237: msg = "What's up. What is your rank?"; break;
		case 238: msg = "To be able to evaluate yourself, you must know how good others fighting skill are."; break;
		case 239: msg = "Fame and honor are good thing, if they don't come from bragging or lie."; break;
		// Code 903 is the only listed code above 239. So 240 through 902, and every code past 903,
		// return null.
		case 903: msg = "There is no rank of the last week."; break;
		}
		// The method returns the literal as written, or null, and does no formatting, trimming or
		// lookup beyond the switch.
		return msg;
	}
}
