/// <summary>
/// Looks up English text by numeric code for this area: a lunch-box exchange and two access
/// refusals, each pairing a species-only notice (601, 701) with a missing-skill notice one code
/// higher. Unknown codes return string.Empty, never null.
/// </summary>
[System.Serializable]
public class G31_GuildPlain_eng : UnityEngine.MonoBehaviour {
	public static string getMessage(int code) {
		#region Text-Chat Message in G31
		string message = null;
		int cindex = code;
		switch(cindex) {
			//Lord Bridghal
			case 102:
				message = "The lunch box? It's over there.";
				break;
				
			case 103:
				message = "Here's the lunch box.";
				break;
				
			//Event
			case 601:
				message = "For Rabbits only!";
				break;
				
			case 602:
				message = "You don't have the Alchemist Lab Skill.";
				break;
				
			case 701:
				message = "For Moles only!";
				break;
				
			case 702:
				message = "You don't have the Gadgeteer skill.";
				break;
	
			default:
				message = string.Empty;
				break;
		}
		
		return message;
		#endregion
	}
}
