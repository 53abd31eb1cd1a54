/*
 * Maps a numeric code to an English line of quest-giver dialogue through the static getMessage,
 * which callers can use without an instance. The codes run from 101 to 120 with no gaps, and any
 * other code yields null.
 */
using UnityEngine;

[System.Serializable]
public class QuestGui_eng : MonoBehaviour
{
	public static string getMessage(int code)
	{
		// Starts as null, so a code with no matching case, such as 100 or 121, passes through the
		// switch and comes back as null; callers need to check for that.
		string message = null;
		switch (code)
		{
			// The strings fall into runs of five: 101 to 105 greet, 106 to 110 ask for a report
			// back, 111 to 115 hand out a reward, and 116 to 120 say goodbye.
			case 101:
				message = "Hello. What do you want to do today?";
				break;
			case 102:
				message = "Hi. Wanna get some part-time jobs?";
				break;
			case 103:
				message = "Want to help out with any quest today?";
				break;
			case 104:
				message = "Quest is a good way to help out others.";
				break;
			case 105:
				message = "You're back because' you're broke right? He he.";
				break;
			case 106:
				message = "Please come back and tell me when you finish.";
				break;
			case 107:
				message = "When you are done, please report back to me.";
				break;
			case 108:
				message = "If you forget the details, just come ask me, ok?";
				break;
			case 109:
				message = "Please come and report back for your rewards.";
				break;
			case 110:
				message = "Don't forget to report back when you're done.";
				break;
			case 111:
				message = "Thank you, that's help us a lot.";
				break;
			case 112:
				message = "One moment please, I'll get you your reward.";
				break;
			case 113:
				message = "Oh wonderful, le me get you your reward.";
				break;
			case 114:
				message = "Yay, I'll get you your reward.";
				break;
			case 115:
				message = "Job well done. You're such a miracle!";
				break;
			case 116:
				message = "Come back again some other time.";
				break;
			case 117:
				message = "Helping others is like helping yourself.";
				break;
			case 118:
				message = "Please come back again soon.";
				break;
			case 119:
				message = "Don't be a stranger now..";
				break;
			case 120:
				message = "Oh later…";
				break;
		}
		return message;
    }	
}
