/*
 * Returns one of eight fixed dialogue lines for an integer code through the static getMessage,
 * with no per-character variation and no state. The codes fall in three groups: 101-104, 201-202
 * and 301-302. Any other code, such as 105 or 203, returns an empty string.
 */
using System;
using UnityEngine;

[System.Serializable]
public class M931_IAmNoKnight_eng : MonoBehaviour
{
    public M931_IAmNoKnight_eng() {}

	public static string getMessage(int code)
	{
		string message = string.Empty;
		switch (code)
		{
			case 101:
			{
				message = "Listen here, fellow young ammonites!";
				break;
			}
			case 102:
			{
				message = "Water God is riding your dad to help out with the war.";
				break;
			}
			case 103:
			{
				message = "And so insolent bugs are making our pearl palace their nest.";
				break;
			}
			case 104:
			{
				message = "You must help protect the palace in place of your father!";
				break;
			}
			case 201:
			{
				message = "All right! Those bugs seem to have given up!!";
				break;
			}
			case 202:
			{
				message = "Your father must be proud.";
				break;
			}
			case 301:
			{
				message = "Nooo! The pearl palace is now full with bugs.";
				break;
			}
			case 302:
			{
				message = "When Water God come back, she must be very sad.";
				break;
			}
		}
		return message;
	}

    public virtual void Main () {}
}
