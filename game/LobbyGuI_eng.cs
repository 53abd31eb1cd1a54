/*
 * Gives English text for lobby prompts by code: 100 to 102 cover creating and deleting a hero and
 * 201 to 208 describe each character stat.
 */
using UnityEngine;

[System.Serializable]
public class LobbyGuI_eng : MonoBehaviour {
  /// <summary>
  /// The two runs are separated by 103 to 200, which match no branch.
  /// </summary>
  public static string getMessage(int nMessage) { if (nMessage == 100){return "Creating Hero?.";}else if (nMessage == 101){return "Do you  want to delete this hero?";}else if (nMessage == 102){return "Deleting hero.";}else if (nMessage == 201){return "Attack power is use to calculate the power of attack.";}else if (nMessage == 202){return "Defensive power reduced damages and increase Max Ko.";}else if (nMessage == 203){return "Speed power increase movement speed and decrease skill's cooldown time.";}else if (nMessage == 204){return "Hit point increase max HP";}else if (nMessage == 205){return "Magic power increase max MP and casting speed.";}else if (nMessage == 206){return "Charm increase or decrease duration of any positive or negative status.";}else if (nMessage == 207){return "Talent increase power of skills and magics also increase mSP.";}else if (nMessage == 208){return "Luck randomly increase other status and increase chance of critical strike.";}
// Any unlisted code, such as 209, returns null.
return null; }
}
