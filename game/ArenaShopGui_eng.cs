/*
 * Maps a fixed set of case-sensitive keys for arena shop characters and items to the English text
 * shown for them, through one static lookup.
 */
using UnityEngine;

[System.Serializable]
public class ArenaShopGui_eng : MonoBehaviour {
  /// <summary>
  /// Keys are compared with string equality in the listed order and the first match returns; a null
  /// or unrecognised key matches no branch and falls through.
  /// </summary>
  public static string getMessage(string s) { if (s == "LigerOpen"){return "Do you need more back up?";}else if (s == "LigerClose"){return "A good team work leads to vitory, don't you forget that!";}else if (s == "FalconOpen"){return "Are you ready to go?";}else if (s == "FalconClose"){return "In the real battle… There's no 'wait'.";}else if (s == "Owl1Open"){return "Do you need us to help,Master?";}else if (s == "Owl1Close"){return "He he he…Sabotage is my expertise.";}else if (s == "Owl2Open"){return "Pre-emptive attack? I'll help you.";}else if (s == "Owl2Close"){return "I cann't wait to see the look on their face..Ho ho ho.";}else if (s == "TowerPower"){return "Temporary increase attack power of all our Tower.";}else if (s == "TowerBreak"){return "Send Lighting to destroy all opponent's Tower.";}else if (s == "TowerBarrier"){return "Temporary increase defense all of our Tower.";}else if (s == "TowerFreeze"){return "Temporary stop the attack of all of opponent's Tower.";}else if (s == "LightLeopard"){return "Soldier armed with hearvy armor and sword. Break though the enemies with strong body.";}else if (s == "LightGolem"){return "Giant Light Golem, crush the enemies with the strong fist.";}else if (s == "WhiteFlag"){return "Surrender this match when bought 3 of flag by member of team.";}
// Unknown keys yield an empty string, not null, unlike the integer-coded lookups in the other
// classes.
return string.Empty; }
}
