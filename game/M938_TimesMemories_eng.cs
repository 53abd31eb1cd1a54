/*
 * Returns one fixed English line per integer code for this stage through a static lookup that does
 * not depend on the current character. Codes form two runs, 101–105 and 201–205, and any other
 * code returns string.Empty.
 */
using UnityEngine;

public class M938_TimesMemories_eng : MonoBehaviour 
{
	public static string getMessage(int code)
	{
		string text = string.Empty;
		switch(code)
		{
			case 101:
				text = "Hello heroes, did you know this light clock hold the important secret...";
			break;
			case 102:
				text = "With the power of lady Alcacia. It can read the memories of light.";
			break;
			case 103:
				text = "And reflect the past or the future back in some extend.";
			break;
			case 104:
				text = "She said it can help to make yourself stronger.";
			break;
			case 105:
				text = "When you ready please talk to me. Reggu.";
			break;

			// Numbering jumps from 105 to 201, so a caller incrementing past 105 gets an empty
			// string, not the next block.
			case 201:
				text = "What you will fact is a world on the endless time stream.";
			break;
			case 202:
				text = "Only the worthy heroes can conquer it.";
			break;
			case 203:
				text = "Now I hope all of you are ready.";
			break;
			case 204:
				text = "Ohmmm Ragu Ragu Reggaaaa!";
			break;
			case 205:
				text = "Good luck.";
			break;
		}
		return text;
	}
}
