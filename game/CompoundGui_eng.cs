/*
 * Maps numeric codes to English text for four areas: 101 to 110 are blacksmith lines, 201 to 210
 * restaurant lines, and the 300 and 400 ranges announce opening and closing an alchemy lab and a
 * toy workshop at levels 1 to 5. Unknown codes give an empty string, unlike most sibling lookups.
 */
using UnityEngine;

[System.Serializable]
public class CompoundGui_eng : MonoBehaviour {
  /// <summary>
  /// In each of the 300 and 400 ranges the first five codes open and the next five close, so the
  /// level is the code minus 300 (or 400) when opening and minus 305 (or 405) when closing; for
  /// example 308 is the closing message for level 3 and 404 the opening message for level 4.
  /// </summary>
  public static string getMessage(int s) { if (s == 101){return "Hey kiddo! Need to forge new weapons?";}else if (s == 102){return "So boring.. any mole for me to smash!?";}else if (s == 103){return "If it's about weapon, you can count on me!!";}else if (s == 104){return "Better equiped, better chance of victory!";}else if (s == 105){return "Weapons, armors! Razan make them all! ha ha!!";}else if (s == 106){return "Get me good materials. I want to smash something.";}else if (s == 107){return "Get me some Moles would be good..Ha ha.";}else if (s == 108){return "Come again!!";}else if (s == 109){return "Lifetime guarantee!! Ha ha!";}else if (s == 110){return "Good luck, kiddo!";}else if (s == 201){return "Welcome to our restuarant.";}else if (s == 202){return "Just order! Everything is delicious here!";}else if (s == 203){return "Are you hungry? What would you like today?";}else if (s == 204){return "Hot main dish is on the way!!";}else if (s == 205){return "Come and eat like a whale!";}else if (s == 206){return "Good food are made with heart! ";}else if (s == 207){return "Good ingredient is very important!";}else if (s == 208){return "Good food indicate good civilization!";}else if (s == 209){return "Want tasty food? Then don't be afraid to get fat!";}else if (s == 210){return "Be delicious be delicious! Hiyaaa!";}else if (s == 301){return "Opening Alchemiest Lab Lv.1";}else if (s == 302){return "Opening Alchemiest Lab Lv.2";}else if (s == 303){return "Opening Alchemiest Lab Lv.3";}else if (s == 304){return "Opening Alchemiest Lab Lv.4";}else if (s == 305){return "Opening Alchemiest Lab Lv.5";}else if (s == 306){return "Closing Alchemiest Lab Lv.1";}else if (s == 307){return "Closing Alchemiest Lab Lv.2";}else if (s == 308){return "Closing Alchemiest Lab Lv.3";}else if (s == 309){return "Closing Alchemiest Lab Lv.4";}else if (s == 310){return "Closing Alchemiest Lab Lv.5";}else if (s == 401){return "Opening Toy Workshop Lv.1";}else if (s == 402){return "Opening Toy Workshop Lv.2";}else if (s == 403){return "Opening Toy Workshop Lv.3";}else if (s == 404){return "Opening Toy Workshop Lv.4";}else if (s == 405){return "Opening Toy Workshop Lv.5";}else if (s == 406){return "Closing Toy Workshop Lv.1";}else if (s == 407){return "Closing Toy Workshop Lv.2";}else if (s == 408){return "Closing Toy Workshop Lv.3";}else if (s == 409){return "Closing Toy Workshop Lv.4";}else if (s == 410){return "Closing Toy Workshop Lv.5";}
// An unlisted code such as 211 or 311 returns an empty string, not null.
return string.Empty; }
}
