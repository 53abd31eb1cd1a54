/*
 * Returns the English line for a trading-card quest dialogue code, or null when the code is not
 * listed. Codes 501–593 are not grouped into regions. The first run ends at 548, and the second,
 * from 551, repeats its openings with three cards in place of one. Each call is a plain switch
 * with no fields, so the result depends only on the argument.
 */
using System;
using UnityEngine;

[Serializable]
public class Q5_FahTradingCard_eng: MonoBehaviour
{
	public static string getMessage(int code)
	{
		// Null comes back for unlisted codes, for example 503–510, 543–544 or 553–554.
		string msg = null;
		
		switch(code){
				case 501  : msg="I saw the cat gone in side Needle bug Cave…";
		break;
				// The blank line before this case's break does not end the case; the break after
				// it still closes 502.
				case 502  : msg="Would it be safe..?";
		
		break;
				case 511  : msg="I saw the cat gone inside the cave….";
		break;
				case 512  : msg="There are Elementals and Needle bugs inside.";
		break;
				case 513  : msg="Would it be safe..?";
		break;
				case 514  : msg="Lucky that the cat wasn't attacked by those bugs…";
		break;
				case 521  : msg="Sob..sob~";
		break;
				case 522  : msg="Usually I often play card with Nico.";
		break;
				case 523  : msg="But when he lose, he always took away my card and hide it.";
		break;
				case 524  : msg="Can you get my card back for me?";
		break;
				case 531  : msg="Sob~* Nico is in the cave.";
		break;
				// The 3 minutes in this text is never timed here; this method only returns
				// strings.
				case 532  : msg="Nico said, if I can't find him in 3 minutes. He won't return it.";
		break;
				case 533  : msg="But I'm afraid to go inside.";
		break;
				case 534  : msg="Mr.Stein said it's really dangerous inside.";
		break;
				case 535  : msg="So scary… Is Nico gonna be ok?";
		break;
				case 541  : msg="If you can't find me in 3 minutes, I won't give you the card back.";
		break;
				case 542  : msg="Alright,I'll give it back.";
		break;



				case 545  : msg="Got the card back?";
		break;
				case 546  : msg="Thank you so much. This card is very important to me.";
		break;
				case 547  : msg="If missing one you can't combine with the other two cards.";
		break;
				case 548  : msg="If I have all 3, I will never lose to Nico.";
		break;

				// 551 and 555 return identical text, and so do 552 and 556, but each is a separate
				// code that can be asked for on its own.
				case 551  : msg="I saw the cat gone in side Needle bug Cave…";
		break;
				case 552  : msg="Some kind of trouble.";
		break;


				case 555  : msg="I saw the cat gone in side Needle bug Cave…";
		break;
				case 556  : msg="Some kind of trouble.";
		break;
				case 557  : msg="Lucky that the cat wasn't attacked by those bugs…";
		break;
				case 561  : msg="Sob..sob~";
		break;
				case 562  : msg="Nico is lost to me again as usual.";
		break;
				case 563  : msg="So this time, he took 3 of my cards and hid them.";
		break;
				case 564  : msg="Can you get those cards back for me?";
		break;
				case 571  : msg="Sob~* Nico is in the cave.";
		break;
				case 572  : msg="Nico said, if I can't find him in 3 minutes. He won't return it.";
		break;
				case 573  : msg="But I'm afraid to go inside.";
		break;
				case 574  : msg="Mr.Stein said it's really dangerous inside.";
		break;
				case 575  : msg="So scary… Is Nico gonna be ok?";
				// From here on the break lines are indented differently; layout has no effect on
				// which code matches.
				break;
				case 581  : msg="If you can't find me in 3 minutes, I won't give you the card back.";
				break;
				case 582  : msg="I'll give you back,one card.";
				break;
				case 591  : msg="Got the cards back?";
				break;
				case 592  : msg="Thank you so much! These 3 cards are very important to me.";
				break;
				case 593  : msg="Because they are powerful and expensive.";
				break;
				
			}

		// Returns the literal for the matched code, or the initial null.
		return msg;
	}
}
