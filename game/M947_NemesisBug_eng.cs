/*
 * Static lookup from an integer code to a fixed English line: 101–104 and 201 have text. Every
 * other code returns string.Empty, because no case reassigns the initial value.
 */
using UnityEngine;

public class M947_NemesisBug_eng : MonoBehaviour 
{
	public static string getMessage(int code)
	{
		string text = string.Empty;
		switch(code)
		{
			case 101:
				text = "Everybody, be careful! Spread out and then surround it.";
			break;
			
			case 102:
				text = "This mysterious insect is extremely dangerous. Lots of soldiers have got beaten by it.";
			break;
			
			case 103:
				text = "I don't know if it's from the earth or not. It's as strong as a god.";
			break;
			
			case 104:
				text = "Dear Heroes, please hurry take them down!";
			break;
			
			case 201:
				text = "Ah.. It's flown away!";
			break;
		}
		return text;
	}
}
