/// <summary>
/// Returns English lines for a herding quest by code in three stages: 101–103 ask for help, 201–202
/// instruct the player and 301 thanks them. Any other code returns null, since message starts null
/// and there is no default.
/// </summary>
[System.Serializable]
public class M102_MupoRoundUp_eng : UnityEngine.MonoBehaviour {
	public static string getMessage(int code) {
		#region Text-Chat Message in M102
		string message = null;
		int cindex = code;
		switch(cindex) {
			//Quest message
			case 101:
				message = "Hello. Welcome to Mupo farm, hoot~.";
				break;
			case 102:
				message = "Today you're going to help me out right?";
				break;
			case 103:
				message = "Then can you round Mupoes up into the staple?";
				break;
				
			case 201:
				message = "Spank mupoes softly and herd them to the staple.";
				break;
			case 202:
				message = "Please be careful and don't hurt the mupoes";
				break;
			
			case 301:
				message = "That's it! Thank you, hoot hoot."; 
				break;
		}
		
		return message;
		#endregion
	}
}
