/*
 * Maps an emote key ("emo_" plus a name) to a one-line English description. Emotes have no levels,
 * and each sentence ends with a shortcut label in parentheses. Unknown keys and null return an
 * empty string.
 */
using UnityEngine;
using System;

[System.Serializable]
public class EmotionSkill_eng : MonoBehaviour {
	
	/// <summary>
	/// Returns the sentence for one exact, case-sensitive key. The shortcut label is part of the
	/// returned text only; nothing here reads or binds input.
	/// </summary>
	public static string getDes ( string skillname ) {
		string sentence = string.Empty;
		switch(skillname){
		case "emo_wave":
			sentence="Wave your hand for friendly greting. (atl-w)";
			break;
		case "emo_bow":
			sentence="Bow with respect and thankful feeling. (atl-q)";
			break;
		case "emo_sit":
			sentence="What's so urgent? Come sit and chill out. (atl-x)";
			break;
		case "emo_sleep":
			sentence="Lay down and rest. Keep your energy for when it's needed. (atl-z)";
			break;
		case "emo_laugh":
			sentence="Laugh our loud and brighten the world. (atl-r)";
			break;
		case "emo_cry":
			sentence="Cry your heart out and dissolve all your worries. (alt-c)";
			break;
		case "emo_cheer":
			sentence="Shout out and cheer. (alt-e)";
			break;
		case "emo_beg":
			sentence="Kneel down with utter respect. (atl-v)";
			break;
		case "emo_chat":
			sentence="Time to face each other and talk. (atl-a)";
			break;
		case "emo_battle":
			sentence="Prepare for battle. (atl-f)";
			break;
		case "emo_pose":
			sentence="Strike your best pose for photos. (atl-s)";
			break;
		case "emo_dance":
			sentence="Dance dance dance!(atl-d)";
			break;
		case "emo_smile":
			sentence="Smile is free and it makes the world shining brightly. So smile whenever you can. (atl-1)";
			break;
		case "emo_haha":
			sentence="Rofl for the world (atl-2)";
			break;
		case "emo_happy":
			sentence="Don't worry, be happy. (atl-3)";
			break;
		case "emo_blush":
			sentence="Roll your gut out with shyness. (alt-4)";
			break;
		case "emo_sad":
			sentence="Oh gosh! Epic fail! (atl-5)";
			break;
		case "emo_mad":
			sentence="I'm so MAD! (atl-6)";
			break;
		case "emo_wrath":
			sentence="AGONY! Woe is my own life! (atl-7)";
			break;
		case "emo_panic":
			sentence="What what what!? (atl-8)";
			break;
		case "emo_tear":
			sentence="Waterfall made of tear (atl-9)";
			break;
		case "emo_puke":
			sentence="Ewwww…(atl-0)";
			break;
		case "emo_sweat":
			sentence="Ummm so ok... -_-lll (alt-minus)";
			break;
		case "emo_pervert":
			sentence="Dude stop your drooling! (alt-=)";
			break;
		case "emo_question":
			sentence="Someone please answers this! (alt-y)";
			break;
		case "emo_exclaim":
			sentence="!!! (alt-u)";
			break;
		case "emo_angry":
			sentence="Mad! (alt-i)";
			break;
		case "emo_heart":
			sentence="Blow out your heart to color the world pink. (alt-o)";
			break;
		case "emo_zzz":
			sentence="Let's snore (alt-p)";
			break;
		case "emo_rock":
			sentence="Hammer!!! (alt-[)";
			break;
		case "emo_scissor":
			sentence="Scissors!!! (alt-])";
			break;
		case "emo_paper":
			// The escaped "\\" yields a single backslash, so the displayed label ends with alt-\.
			sentence="Paper!!! (alt-\\)";
			break;
		}
		// When no case matched, this returns the string.Empty set at the start.
		return sentence;
	}
}
