/*
 * Returns an English transport dialogue line through the static getMessage for codes 101, 201 to
 * 202 and 301 to 305, and null for any other code.
 */
using UnityEngine;

[System.Serializable]
public class TransportGui_eng : MonoBehaviour
{
	public static string getMessage(int code)
	{
		// Stays null for gaps such as 102 or 203.
		string message = null;
		switch (code)
		{
			case 101:
				message = "Welcome to Gaza Airline!";
				break;
			case 201:
				message = "Speed is our priority. Saftey is last! Gaza!";
				break;
			case 202:
				message = "Hold tight 'cuz we got no seat belt! Gaza!";
				break;
			case 301:
				message = "Need flying? Think Gaza Airline!";
				break;
			case 302:
				message = "Gaza Airline is always here for you!";
				break;
			case 303:
				message = "Smooth as silk, Gaza Airline.";
				break;
			case 304:
				message = "Sky is every mole's dream!";
				break;
			case 305:
				message = "One day, we'll go to the moon!";
				break;
		}
		return message;
	}	
}
