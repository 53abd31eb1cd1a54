/*
 * Returns fixed dialogue lines by integer code through the static getMessage, with no
 * per-character choice and no state. Codes 101-104 and 301-308 each map to one string. Codes
 * between or beyond them, such as 105 or 201, return an empty string.
 */
using System;
using UnityEngine;

[System.Serializable]
public class M935_TormentWoods_eng : MonoBehaviour
{
    public M935_TormentWoods_eng() {}

	public static string getMessage(int code)
	{
		// An unmatched code leaves this value untouched, so the caller gets string.Empty rather
		// than null.
		string message = string.Empty;
		switch (code)
		{
			case 101:
			{
				message = "Oh no! When Earth God gone the ancient forest start to decay.";
				break;
			}
			case 102:
			{
				message = "Now it full with foul element.";
				break;
			}
			case 103:
			{
				message = "If we leave it like this it will surly spread to other land.";
				break;
			}
			case 104:
			{
				message = "Please exterminate them befire it to late.";
				break;
			}
			case 301:
			{
				message = "HOOM!";
				break;
			}
			case 302:
			{
				message = "No no, this is really bad!!!";
				break;
			}
			case 303:
			{
				message = "This land is dying because foul element.";
				break;
			}
			case 304:
			{
				message = "So it tries to collect mana to create an Earth God avatar to heal itself.";
				break;
			}
			case 305:
			{
				message = "But it\'s just a group of mana that tries to return the balance to the forest...";
				break;
			}
			case 306:
			{
				message = "By return everything to emptiness.";
				break;
			}
			case 307:
			{
				message = "If we leave it like this. Everything in this land will get destroyed!";
				break;
			}
			case 308:
			{
				message = "Please stop it!";
				break;
			}
		}
		return message;
	}

    /// <summary>
    /// Empty virtual body; getMessage does not call it.
    /// </summary>
    public virtual void Main () {}
}
