/*
 * Supplies the bank clerk's English lines by numeric code: 101 to 105 greet and 201 to 205 close a
 * visit.
 */
using UnityEngine;

[System.Serializable]
public class BankGui_eng : MonoBehaviour {
  /// <summary>
  /// Codes 106 to 200 and anything past 205 match no branch.
  /// </summary>
  public static string getMessage(int code) { if (code == 101){return "Hello.. Welcome to the bank!";}else if (code == 102){return "Hum…? I can smell money from you!";}else if (code == 103){return "Soo? Want exchange your money for my gold?";}else if (code == 104){return "The price of gold depends on the market.";}else if (code == 105){return "Act fast! Richness waits for no one.";}else if (code == 201){return "Thank you, please come again.";}else if (code == 202){return "Foo.. gold exchange fee is so small.";}else if (code == 203){return "Thanks for choosing our service.";}else if (code == 204){return "Leave it.. in my hand~<3";}else if (code == 205){return "Ah..that girl is so cute..";}
// Unmatched codes return null rather than empty text.
return null; }
}
