/// <summary>
/// Returns English lines for a general's bat-dodging challenge by numeric code: 1–3 announce it, a
/// sparse set of codes between 11 and 34 are taunts during it, and 101–202 close it. message begins
/// as string.Empty and the default sets it again, so unknown codes return an empty string, not
/// null.
/// </summary>
[System.Serializable]
public class M106_BoldasRecruitment_eng : UnityEngine.MonoBehaviour {
	
	public static string getMessage(int code) {
		#region Text-Chat Message in M106
		string message = string.Empty;
		int cindex = code;
		switch(cindex) {
			//General Boldas - Declaration
			case 1:	
				message = "Roar! I'm Boldas, the light army's general!";
				break;
			case 2:
				message = "Anyone who wants to be a hero step this way.";
				break;
			case 3:
				message = "Come test my wooded bat challenge first!";
				break;
				
			//Challenging dialogue
			case 11:
				// Taunt codes are spaced unevenly (11, 14, 17, 20, 24, 26, 28, 32, 34), so codes
				// between them, such as 12 or 15, return an empty string.
				message = "Bring it on! All you heroes-wanna-be!!";
				break;
			case 14:
				message = "Look out! The wooden roller is coming your way!";
				break;
			case 17:
				message = "What is wrong? Afraid of my wooden bat?";
				break;
			case 20:
				message = "Yahhh!";
				break;
			case 24:
				message = "Is that all you've got?";
				break;
			case 26:
				message = "If you wanna keep y head, dodge this!";
				break;
			case 28:
				message = "Ha ha! Come on!";
				break;
			case 32:
				message = "If you want to be a hero, then fight!";
				break;
			case 34:
				message = "Come on! Show me what you got!";
				break;
				
			//Ending dialogue
			case 101:
				message = "Wahh haa! Not bad!";
				break;
			case 102:
				message = "Ah? so tired. Let me rest first!";
				break;
			case 103:
				message = "Ha ha.. Ok, you passed!";
				break;
			case 201:
				message = "I think you got what it takes to be great hero.";
				break;
			case 202:
				message = "Don't let me down, kiddo!";
				break;
			default:
				message = string.Empty;
				break;
		}
		
		return message;
		#endregion
	}
}
