/// <summary>
/// Maps codes to English dialogue for a search quest in a cave: 101–104 set up the task, 201–202
/// and 301–302 belong to two other speakers, and 401–402 and 411–412 are two alternate endings for
/// when the hidden friend is found. Which ending is shown depends only on the code passed in;
/// unlisted codes return null.
/// </summary>
[System.Serializable]
public class M105_NeedleCave_eng : UnityEngine.MonoBehaviour {
	public static string getMessage(int code) {
		#region Text-Chat Message in M105
		string message = null;
		int cindex = code;
		switch(cindex) {
			//Story dialogue
			case 101:
				message = "..This is needle cave.";
				break;
			case 102:
				message = "Fah here saw her friend Nico disappeared in it.";
				break;
			case 103:
				message = "Yes.. we were playing hide and seek.";
				break;
				
			case 104:
				message = "But this is too dangerous, can you bring her back?";
				break;
				
			case 201:
				message = "My Friend Nico is so good at hide n' seek...";
				break;
			case 202:
				message = "This place is too dangerous for playing though..";
				break;
				
			case 301:
				message = "I came here often to collect ores.";
				break;
			case 302:
				message = "But I just couldn't find Nico...";
				break;
				
			case 401:
				message = "Awww.. you got me!";
				break;
			case 402:
				message = "Let's play again. I'll find a better place to hide!";
				break;
				
			case 411:
				message = "Wow. You've found me so fast!";
				break;
			case 412:
				message = "Wasn't it so much fun? I'll give you a card as a reward.";
				break;
		}
		
		return message;
		#endregion
	}
}
