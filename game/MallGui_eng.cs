/*
 * Returns the rabbit shop's open text for code 100, closed text for 200, and null otherwise.
 */
using UnityEngine;

[System.Serializable]
public class MallGui_eng : MonoBehaviour {
  public static string getMessage(int code) { if (code == 100){return "The Rabbit shop is open.";}else if (code == 200){return "Shop close. Please come back again later.";}
 return null; }
}
