/// <summary>
/// Returns the English text for a numeric message code in this area: icon labels, scavenging
/// results and an NPC's greeting lines. Any code without a case, such as 0 or 307, yields
/// string.Empty rather than null, because every path assigns either a literal or the empty string.
/// </summary>
[System.Serializable]
public class G30_NoGuild_eng : UnityEngine.MonoBehaviour {
	public static string getMessage(int code) {
		#region Text-Chat Message in G30
		string message = null;
		int cindex = code;
		switch(cindex) {
			//Icon
			case 101:
				message = "Sacred altar of FirstTail";
				break;
			
			case 201:
				message = "Path to Light City";
				break;
				
			//G30-Point
			case 300:
				message = "diving through trash.…";
				break;
				
			case 301:
				message = "found..";
				break;
			
			case 302:
				message = "Nothing good is found..";
				break;
			
			case 303:
				message = "You're now very smelly..";
				break;
			
			case 304:
				message = "Found a rotton banana, but not worth keeping.";
				break;
				
			case 305:
				message = "All empty, a penguin must have taken all the good stuffs.";
				break;
				
			case 306:
				message = "Yum yum!";
				break;
		
			// Codes 1001 to 1004 form one NPC's greeting, consecutive in code order.
			case 1001:
				message = "Hello. Are you a new hero?";
				break;
					
			case 1002:
				message = "I am Kuroo. Please feel free to ask me anything.";
				break;
					
			case 1003:
				message = "..and don't forget to come see me if you want a job.";
				break;
					
			case 1004:
				message = "Right now, I have so many easy jobs for you to try.";
				break;
	
			default:
				message = string.Empty;
				break;
		}
		
		return message;
		#endregion
	}
}
