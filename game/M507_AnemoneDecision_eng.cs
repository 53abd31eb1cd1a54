/*
 * Maps dialogue codes to English lines for one conversation numbered 101 to 131, plus a separate
 * code 201, and returns null for every code not listed. Each case assigns a fixed literal and
 * nothing reads the player's character or other game state, so a given code returns the same line
 * on each call.
 */
using UnityEngine;
[System.Serializable]
public class M507_AnemoneDecision_eng : MonoBehaviour
{
	public static string getMessage(int code)
	{		
		string message = null;
		
		switch (code)
		{		
		case 101:
			message = "Everyone. Please come up here.";
			break;
		case 102:
			message = "Dear heroes, welcome to my Pearl Palace.";
			break;
		case 103:
			message = "I am Anemone, the god of water who protects this ocean.";
			break;
		case 104:
			message = "I must apologize for my subordinates's hasty action.";
			break;
		case 105:
			message = "No dear water lord, it was us who were trespassing your land.";
			break;
		case 106:
			message = "We carry an important message for you from Alcacia..";
			break;
		case 107:
			message = "..yes, I know.";
			break;
		case 108:
			message = "The chaotic current of the north ocean told me everything.";
			break;
		case 109:
			message = "The evils from the past is awakening in the land north of the Earth's Divide";
			break;
		case 110:
			message = "Soon, those evils will surely invade our land.";
			break;
		case 111:
			message = "…and you came all the way here to ask for my participation…";
			break;
		case 112:
			message = "…It is truly as you said.";
			break;
		case 113:
			message = "Please, lend your power to lord Alcacia.";
			break;
		case 114:
			message = "......";
			break;
		case 115:
			// Codes 115 and 116 form one sentence split across two codes and joined by ellipses.
			// Codes 127 to 129 do the same over three codes.
			message = "…..I…I must send my apology to Alcacia...";
			break;
		case 116:
			message = "...for I still can't give you my promise.";
			break;
		case 117:
			message = "!??";
			break;
		case 118:
			message = "If the war really happens, many living things will be hurt and killed.";
			break;
		case 119:
			message = "I can't bear to see anyone losing their loved ones.";
			break;
		case 120:
			message = "War has never done anyone good. Only if we could understand each other..";
			break;
		case 121:
			message = "Is it certain that we have no other way out of this?";
			break;
		case 122:
			message = "…W…We don't know..";
			break;
		case 123:
			message = ".....";
			break;
		case 124:
			message = "sigh..* I know Alcacia. She must feel sad to make this decision too.";
			break;
		case 125:
			message = "Eventhough I don't agree with war, I have faith in Alcacia..";
			break;
		case 126:
			message = "She mus be choosing will be the best way for us all.";
			break;
		case 127:
			message = "Well.. I won't promise that I'll join the battle,";
			break;
		case 128:
			message = "but if there's anything we, the undersea-folks, can help,...";
			break;
		case 129:
			message = "...we are ready to give you our full support.";
			break;
		case 130:
			message = "Heroes, please be assure.";
			break;
		case 131:
			message = "The power of the water will always be there to protect you.";
			break;
	
		// Code 201 stands apart from the 1xx run, so codes 132 to 200 are not handled and return
		// null.
		case 201:
			message = "Bu~Wo~";
			break;
			

		}
		// An unmatched code returns null because message starts as null rather than string.Empty.
		return message;
	}
	
}
