/*
 * Looks up a fixed English line by integer code through one static switch. Codes 101–104, 201–202
 * and 301–302 have text, and every other code yields string.Empty.
 */
using UnityEngine;

public class M941_SkyBug_eng : MonoBehaviour 
{
	public static string getMessage(int code)
	{
		string text = string.Empty;
		switch(code)
		{
			case 101:
				text = "This SkyBug is the cause of the thunder storm around here.";
			break;
			
			case 102:
				text = "It has created a lot of trouble moving to this plain area.";
			break;
			
			case 103:
				text = "Many villagers already got lightning struck because of it.";
			break;
			
			case 104:
				text = "Please hurry and chase it to another area!";
			break;

			case 201:
				text = "Please be careful of its storm and lightning bolt.";
			break;

			case 202:
				text = "How can I sundry my cloth with all this raining?";
			break;

			// The 3xx codes are a separate block; 203 through 300 are not listed and return an
			// empty string.
			case 301:
				text = "Yes! You did it! Now the thunder storm should stop.";
			break;
			
			case 302:
				text = "Thank you so much for your bravery!";
			break;
		}
		return text;
	}
}
