/// <summary>
/// Returns English text by code for this camp: a welcome line and two access refusals, where 501
/// and 511 give the species notice and the next code gives the missing-skill notice. Codes without
/// a case return string.Empty.
/// </summary>
[System.Serializable]
public class G32_SnowCamp_eng : UnityEngine.MonoBehaviour {
	public static string getMessage(int code) {
		#region Text-Chat Message in G32
		string message = null;
		int cindex = code;
		switch(cindex) {
			//Ice
			case 401:
				message = "Welcome to the SnowCamp";
				break;
				
			//Event
			case 501:
				message = "…For Rabbits only!";
				break;
				
			case 502:
				message = "You don't have the Alchemist Lab skill.";
				break;
				
			case 511:
				message = "…For Moles only!";
				break;
				
			case 512:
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
