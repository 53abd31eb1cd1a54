/*
 * Returns one English line per numeric code for the ice mixer screen, with codes spaced by
 * hundreds from 101 to 1201.
 */
using UnityEngine;

[System.Serializable]
public class IceMixerGui_eng : MonoBehaviour {
  /// <summary>
  /// Only codes ending in 01 are listed, so 102 or 150 fall through; leading and trailing spaces in
  /// some lines are returned as written.
  /// </summary>
  public static string getMessage(int code) { if (code == 101){return " Hmm? this looks like fun.";}else if (code == 201){return "(Hope this machine can stand my power.)";}else if (code == 301){return "Turning things around is my specialty!";}else if (code == 401){return "Something yummy, please come out!";}else if (code == 501){return "Shouldn't I just ply it open?";}else if (code == 601){return "Time to take a break and have some fun.";}else if (code == 701){return "How do I get good stuffs out of this?..";}else if (code == 801){return " Prepare for mole's power!";}else if (code == 901){return "Time to do some work! Mige";}else if (code == 1001){return "Turn turn turn, guin guin!";}else if (code == 1101){return "This is so exciting!";}else if (code == 1201){return "I hate doing any works.. -*-  ";}
// Unmatched codes return null.
return null; }
}
