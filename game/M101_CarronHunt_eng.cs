/// <summary>
/// Returns English lines for a harvesting quest by code: 101–103 ask for 12 of the creatures, and
/// 1011–1015 are in-stage replies. The outcome lines cover too few (1012), exactly right (1013) and
/// too many (1014, 1015), but nothing here counts anything, and unknown codes return null.
/// </summary>
[System.Serializable]
public class M101_CarronHunt_eng : UnityEngine.MonoBehaviour {
	public static string getMessage(int code) {
		#region Text-Chat Message in M101
		string message = null;
		int cindex = code;
		switch(cindex) {
			//Quest message
			case 101:
				message = "This is bad! I was too slow on harvesting..";
				break;
			case 102:
				message = "Now carrons have grown hands and legs!";
				break;
			case 103:
				message = "Can you help me capture 12 of them?";
				break;
				
			//In-Stage Chatting
			case 1011:
				message = "Please knocked down 12 carrons for me.";
				break;
			case 1012:
				message = "Umm.. you didn't get 12 carrons.";
				break;
				
			case 1013:
				message = "They are all here? Thank you very much.";
				break;
				
			case 1014:
				message = "Yikes!? This is too much, have you lost count?";
				break;
				
			case 1015:
				message = "Yikes!? Why have you killed this much!?";
				break;
		}
		
		return message;
		#endregion
	}
}
