/// <summary>
/// Returns English lines for a night-watch quest by code: 101–103 ask for help catching the
/// thieves, 201 and 401 are sleepy lines, 301–306 react as the bugs appear, and 402–403 thank the
/// player. message starts null and there is no default, so codes outside these return null.
/// </summary>
[System.Serializable]
public class M201_MupoFarmWatch_eng : UnityEngine.MonoBehaviour {
	public static string getMessage(int code) {
		#region Text-Chat Message in M201
		string message = null;
		int cindex = code;
		switch(cindex) {
			//Quest message
			case 101:
				message = "Hiya.. thanks for coming at this hour.";
				break;
			case 102:
				message = "My mupos have been mysteriously disappeared every night..";
				break;
			case 103:
				message = "Can you help me catch the thieves?";
				break;
				
			case 201:
				message = "I'm so sleepy. Hoot hoot..";
				break;

			case 301:
				message = "Hey that's a ninja bug!";
				break;
			case 302:
				message = "It must be the one who took my mupo.";
				break;
			case 303:
				message = "Hey, another bug is coming!";
				break;
			case 304:
				message = "Hoot hoot.. so many bugs!";
				break;
			case 305:
				message = "Please don't let them hurt my mupo.";
				break;
			case 306:
				message = "Get them, get them!";
				break;
			
			case 401:
				message = "Zzzz...";
				break;
				
			case 402:
				message = "O-oh? did you get them all?";
				break;
				
			case 403:
				message = "Thank you so much, hoot..";
				break;
		}
		
		return message;
		#endregion
	}
}
