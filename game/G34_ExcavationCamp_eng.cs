/// <summary>
/// Looks up English NPC chatter for this camp by numeric code, in four blocks of five consecutive
/// codes: 211–215, 221–225, 231–235 and 301–305. No case reads any game state. There is no default
/// case, so codes in the gaps, such as 216 or 300, return null, and callers that show the result
/// directly must handle that.
/// </summary>
[System.Serializable]
public class G34_ExcavationCamp_eng : UnityEngine.MonoBehaviour {
	public static string getMessage(int code) {
		#region Text-Chat Message in G34
		// Starting at null is what makes every unlisted code return null, since no case resets it.
		string message = null;
		int cindex = code;
		switch(cindex) {
			//NPC
			case 211:
				message = "Welcome to the desert camp.. squeak.";
				break;
			case 212:
				message = "Squeak~Squeak~(I'm hungry.)";
				break;
			case 213:
				message = "Watch out for the sand storm.. squeak!";
				break;
			case 214:
				message = "I'm working! I'm working!";
				break;
			case 215:
				message = "I don't like how cats look at me.. squeak!";
				break;	
				
			case 221:
				message = "Hello fellow traveller.. squeak.";
				break;
			case 222:
				message = "*Sniff*.. You got such a strange smell.";
				break;
			case 223:
				message = "Are you tired? Come rest in the camp, squeak.";
				break;
			case 224:
				message = "No touching! This is a World Heritage site!";
				break;
			case 225:
				message = "Doc need more help exploring the Pyramid.";
				break;	

			case 231:
				message = "S-squeak! I-I'm not resting!";
				break;
			case 232:
				message = "Have you ever heard of Maoh's curses?";
				break;
			case 233:
				message = "Maoh is the ancient master of the Pyramid.";
				break;
			case 234:
				message = "Some say that Maoh is still alive somewhere in the tomb.";
				break;
			case 235:
				message = "I don't wanna go in Maoh's tomb ever again..";
				break;

			// This block uses a different hundreds digit from the 2xx blocks, and its lines read
			// as a merchant's rather than the camp workers'.
			case 301:
				message = "Hiya, sorry I'm not selling anything today.";
				break;
			case 302:
				message = "What do you think is in that Pyramid?";
				break;
			case 303:
				message = "I'm looking for weapons to sell in my shop!";
				break;
			case 304:
				message = "My homeland is not far from here.";
				break;
			case 305:
				message = "I smell a good adventure..";
				break;	
		}
		
		return message;
		#endregion
	}
}
