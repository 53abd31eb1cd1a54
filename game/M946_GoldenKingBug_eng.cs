/*
 * Returns the fixed English line for codes 101 through 105 from one static switch. Any other code,
 * such as 106 or 0, returns string.Empty, since text starts as string.Empty and there is no
 * default case.
 */
using UnityEngine;

public class M946_GoldenKingBug_eng : MonoBehaviour 
{
	public static string getMessage(int code)
	{
		string text = string.Empty;
		switch(code)
		{
			case 101:
				text = "The Shadow god has locked the Golden King Bug under this.";
			break;
			
			case 102:
				text = "I still don't know the real purpose of lord Zera.";
			break;
			
			case 103:
				text = "But this bug is very strong and extremely dangerous if it manages to escape.";
			break;
			
			case 104:
				text = "To make sure, I'd like you to go down and take care of it.";
			break;
			
			case 105:
				text = "Be careful, I'll cast a spell to deliver you down now.";
			break;
		}
		return text;
	}
}
