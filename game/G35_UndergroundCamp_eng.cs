/// <summary>
/// Returns English lines of a dialogue between two speakers by numeric code. Each reply sits five
/// codes after the line it answers: 201 is answered by 206, 202 by 207, up to 204 and 209, and
/// again 211 by 216 through 213 by 218. Codes with no case, including 205, 210, 214 and 215, return
/// null.
/// </summary>
[System.Serializable]
public class G35_UndergroundCamp_eng : UnityEngine.MonoBehaviour {
	public static string getMessage(int code) {
		#region Text-Chat Message in G35
		string message = null;
		int cindex = code;
		switch(cindex) {
			//NPC
			case 201:
				message = "Hello Miny.. you look so cute today.";
				break;
			case 202:
				message = "Miny, I've heard that Alcacia's heroes are here.";
				break;
			case 203:
				message = "I think our lord Zera is so freak'in awesome!";
				break;
			case 204:
				message = "Someday I'm going to join the shadow cult.";
				break;
				
			case 206:
				message = "Yes, Meeny you look like a doll too.";
				break;
			case 207:
				message = "Really! I wanna see them with my own eyes!";
				break;
			case 208:
				message = "Yes! I heard that he has a death note to write on too!";
				break;
			case 209:
				message = "Me too! I think black looks so much cooler.";
				break;
				
			// 211 and 212 carry identical text, as do 216 and 217, so either code in each pair
			// gives the same line.
			case 211:
				message = "I'm scared, Meeny.. will there be war?";
				break;
			case 212:
				message = "I'm scared, Meeny.. will there be war?";
				break;
			case 213:
				message = "Our Moletown is so hot today..";
				break;
			
			
			
			case 216:
				message = "It's alright Miny. We'll always be together.";
				break;
			case 217:
				message = "It's alright Miny. We'll always be together.";
				break;
			case 218:
				message = "The ventilation fans must be broken again.";
				break;
		}
		
		return message;
		#endregion
	}
}
