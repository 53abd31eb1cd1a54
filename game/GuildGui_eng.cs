/*
 * Supplies the guild clerk's English lines by numeric code, with 101 to 105 as prompts and 111 to
 * 115 as replies.
 */
using UnityEngine;

[System.Serializable]
public class GuildGui_eng : MonoBehaviour {
  /// <summary>
  /// Codes 106 to 110 sit in the gap between the two runs and match nothing.
  /// </summary>
  public static string getMessage(int code) { if (code == 101){return "Huh? Have you filled in your form?";}else if (code == 102){return "Huh? Have you got approved stamp?";}else if (code == 103){return "Huh? Have you had hand writing practiced before?";}else if (code == 104){return "Here…sign here.";}else if (code == 105){return "Um…wait one moment.";}else if (code == 111){return "Don't forget some gift next time.";}else if (code == 112){return "Keep practice your hand writing.";}else if (code == 113){return "Ok…we will proceed.";}else if (code == 114){return "Next time,try not to spill on the document.";}else if (code == 115){return "Ok…hope there will be no problem.";}
// Unmatched codes return null.
return null; }
}
