using UnityEngine;
using System;

[Serializable]
public class Q6_DaringChallenge_eng : MonoBehaviour {

	public static string getMessage(int code) 
	{
		// The result stays null for codes outside the listed cases, such as the gap from 607 to
		// 610.
		string text = null;
		switch(code)
		{
		case 601:
			text = "Wassup Hero.~";
			break;
		case 602:
			text = "I've heard that you have passed the general's test already.";
			break;
		case 603:
			text = "But that time there were many of you ,right?";
			break;
		case 604:
			text = "Ofcouse,Idon't think that you could have done that alone.";
			break;
		case 605:
			text = "If you want to prove yourself…..";
			break;
		case 606:
			text = "take the test again and gain a Medal of honor as a proof!";
			break;
		case 611:
			text = "My friend has participated Master Boldas's test by himself alone.";
			break;
		case 612:
			text = "But he could not make it,so he still attach to this…";
			break;
		case 613:
			text = "He doesn't think you can pass.";
			break;
		case 614:
			text = "Even I don't have a confident but I still want to bet on you.";
			break;
		case 621:
			text = "So….Hero~.";
			break;
		case 622:
			text = "Wh..This is Medal of honor!? How did you get it!?";
			break;
		case 623:
			text = "Must be lucky! A fluke!!";
			break;
		case 631:
			text = "I knew it. I knew you could do it.";
			break;
		case 651:
			text = "So…Hero~.";
			break;
		case 652:
			text = "Though you have passed the general's test by yourself alone.";
			break;
		case 653:
			text = "But that was a fluke,wasn't it?";
			break;
		case 654:
			text = "Ofcouse,Idon't think that you could have done that alone again.";
			break;
		// Same text as 605, but under its own code, so the two must be edited separately.
		case 655:
			text = "If you want to prove yourself…..";
			break;
		case 656:
			text = "Get 3 Medal of honor as a proof!";
			break;
		case 661:
			text = "I put my bet on you,so..don't lose. I don't wanna lose too.";
			break;
		case 671:
			text = "So…Hero~.";
			break;
		case 672:
			text = "Wh..This is Medal of honor!? And 3 of them!?";
			break;
		// Repeats 623 word for word. Only the code decides which copy is returned.
		case 673:
			text = "Must be lucky! A fluke!!";
			break;
		// 681 is the highest case, so any larger code returns null.
		case 681:
			text = "I really knew it.";
			break;
		}
		return text;
	}
}
