/*
 * Maps an integer dialogue code to one fixed line of text through the static getMessage, which
 * keeps no state and does not depend on which character is playing. Callers pass a code and show
 * the returned string. The codes fall in two runs, 101-107 with 111 and 121, and 201-204, and any
 * other code gives an empty string.
 */
using System;
using UnityEngine;

[System.Serializable]
public class M925_WrathOfTitan_eng : MonoBehaviour
{
    public M925_WrathOfTitan_eng() {}

	public static string getMessage(int code)
	{
		// Starting from string.Empty means unmatched codes such as 108, 110 or 205 pass through
		// the switch untouched, and the caller gets an empty string rather than null.
		string message = string.Empty;
		switch (code)
		{
			case 101:
			{
				message = "The Earth god, Barberock, please listen to us first.";
				break;
			}
			case 102:
			{
				message = "Whrooo~ommm! M-y  f-o-r-e-s-t  i-s  c-a-l-l-i-n-g  f-o-r  m-e… ";
				break;
			}
			case 103:
			{
				message = "Please calm down. The road ahead of you is very dangerous.";
				break;
			}
			case 104:
			{
				message = "Please wait for us to send the news to Mr.Boldas and his army first.";
				break;
			}
			case 105:
			{
				message = "I  h-a-v-e  w-a-i-t-e-d  l-o-n-g  e-n-o-u-g-h.  N-o-w  m-y  f-o-r-e-s-t  i-s  s-u-f-f-e-r-i-n-g.";
				break;
			}
			case 106:
			{
				message = "It seems like Mr.Boldas is very angry and not listening to anyone anymore.";
				break;
			}
			case 107:
			{
				message = "Would you please follow him?";
				break;
			}
			case 111:
			{
				message = "Be careful. EarthGod is really mad and seeing everyone as his enemy.";
				break;
			}
			case 121:
			{
				message = "I will hurry go get Mr.Boldas as fast as possible.";
				break;
			}
			case 201:
			{
				message = "Whrooo~ommm!!!!";
				break;
			}
			case 202:
			{
				message = "M-a  M-a  M-y  p-r-e-c-i-o-u-s  f-o-r-e-s-t!!!!!!";
				break;
			}
			case 203:
			{
				message = "H-o-w  c-o-u-l-d  t-h-o-s-e  e-v-i-l-s  d-o  t-h-i-s  t-o  y-o-u!?";
				break;
			}
			case 204:
			{
				message = "I  w-i-l-l  w-i-p-e  e-v-e-r-y  s-i-n-g-l-e  o-n-e  o-f  t-h-e-m  o-u-t!!!";
				break;
			}
		}
		return message;
	}

    /// <summary>
    /// Empty virtual body; getMessage never calls it, and nothing here depends on it.
    /// </summary>
    public virtual void Main () {}
}
