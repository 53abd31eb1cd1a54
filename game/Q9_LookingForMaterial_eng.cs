/*
 * Returns an English dialogue line for a numeric code through a static switch, giving null for any
 * code without a case. The 90x and 92x blocks ask for 3 piles of zinc powder and then give thanks
 * and a reward. The 95x block raises the request to 5 piles (953). The 96x block adds a further
 * item request (965), and the 97x block closes with another pair of shoes (975).
 */
using UnityEngine;
using System;

[Serializable]
public class Q9_LookingForMaterial_eng : MonoBehaviour {

	public static string getMessage(int code) 
	{
		// Null covers every missing code, for example 910 through 920 between the first two
		// blocks.
		string text = null;
		switch(code)
		{
		case 901:
			text = "Yo! Are you interested in the strong armor, hero?";
			break;
		case 902:
			text = "You've taken my request from Memii? This is good!";
			break;
		case 903:
			text = "My name is Stein.";
			break;
		case 904:
			text = "My job is to sell the coolest armor to you guys.";
			break;
		case 905:
			text = "Right now,I'm looking for an ore.";
			break;
		case 906:
			text = "That ore is zinc, but I only need it's powder.";
			break;
		case 907:
			text = "I need you to find 3 piles of Zinc powder.";
			break;
		case 908:
			text = "Before you leave. Would you like to buy armor from my shop?";
			break;
		case 909:
			text = "Your level should be enough to wear the better armor now.";
			break;
		case 921:
			text = "Thank you for your help.";
			break;
		case 922:
			text = "Actually I still have some spare.";
			break;
		case 923:
			text = "But there're many things in my shop. I can't remember where I kept it.";
			break;
		case 924:
			text = "The reward, I left it at Memii.";
			break;
		case 925:
			text = "It's a shoes that I bought from uncle Xinfu long time ago.";
			break;
		case 926:
			text = "I just found it when I can't wear it anymore.";
			break;
		case 927:
			text = "If you don't mind, you can have it.";
			break;
		// 951 repeats 901 exactly under its own code, while 953 replaces the 3-pile count of 907
		// with 5.
		case 951:
			text = "Yo! Are you interested in the strong armor, hero?";
			break;
		case 952:
			text = "You've taken my request from Memii? This is good again!";
			break;
		case 953:
			text = "I need you to find 5 piles of Zinc powder.";
			break;
		case 954:
			text = "You may notice that…actually…";
			break;
		case 955:
			text = "Items you got for me last tiem. I can't find them anymore.";
			break;
		case 956:
			text = "So..I got to bother you again.";
			break;
		case 961:
			text = "Yo! Hero!";
			break;
		// 962 repeats the text of 921 word for word. Editing one does not change the other.
		case 962:
			text = "Thank you for your help.";
			break;
		case 963:
			text = "My Blacksmith friend might make good use of it.";
			break;
		case 964:
			text = "Right!.. There're still something that I can't find.";
			break;
		case 965:
			text = "Can you find 3 peddles and a red peddle?";
			break;
		case 966:
			text = "Do this for me, ok?";
			break;
		case 971:
			text = "Thank you for your help once again.";
			break;
		case 972:
			text = "I donn't know why but, whatever I want to find. I can't seem to find it.";
			break;
		case 973:
			text = "But I have found my missing shoes.";
			break;
		case 974:
			text = "And I've bought a dozen of spare.";
			break;
		// 975 is the highest case, so codes above it return null.
		case 975:
			text = "Please accept one more pair…";
			break;
		}
		return text;
	}
}
