/*
 * Supplies the collector shopkeeper's English lines by numeric code through one static lookup.
 */
using UnityEngine;

[System.Serializable]
public class CollectorGui_eng : MonoBehaviour {
  /// <summary>
  /// Two runs of codes are listed, 101 to 105 for opening lines and 201 to 205 for parting ones;
  /// comparison stops at the first equal code.
  /// </summary>
  public static string getMessage(int code) { if (code == 101){return "Welcome to Collector Pedo Shop";}else if (code == 102){return "Quack. Have some thing to exchange for a coin?";}else if (code == 103){return "T..This is smily Italus coin limited edition!";}else if (code == 104){return "Quack. Have some thing to exchange for a grape? Pedo!";}else if (code == 105){return "Have some old stuff for duck egg? Quack";}else if (code == 201){return "Someday I will own that whale pillow.";}else if (code == 202){return "Come back and exchange a coin with me again Quack.";}else if (code == 203){return "Quackkk Don't interst to exchange a coin?";}else if (code == 204){return "Shuuu Want some sheep bolster";}else if (code == 205){return "'cause of lot coin, Pedo is the best... Pedo*";}
// Any other code returns null.
return null; }
}
