/*
 * Returns the English line for a research-quest dialogue code, or null when no case matches. The
 * master region covers 5401–5409 and 5421–5427. The slave region covers three blocks starting at
 * 5451, 5461 and 5471. As in the other quest tables, the switch is the whole method: one int in,
 * one constant string or null out, with nothing shared between calls.
 */
using System;
using UnityEngine;

[Serializable]
public class Q54_LizaResearch_eng : MonoBehaviour
{
	public static string getMessage(int code)
	{
		// This null is what comes back for any gap, such as 5410–5420 or 5428–5450.
		string msg = null;
		
		switch(code){
			
			#region master
			case 5401 : msg = "Hello Hero Tails.";
			break;
			  case 5402 : msg = "You must be tired from traveled to this far desert.";
			break;
			  case 5403 : msg = "Let me introduce myself. I am Liza.";
			break;
			  case 5404 : msg = "I'm the explorer lizard specialty on prehistoric civilization.";
			break;
			  case 5405 : msg = "Let get straight to the business.";
			break;
			  case 5406 : msg = "I see the Sting Bug Nest around here,different from they used to be.";
			break;
			  case 5407 : msg = "So I like to take some sample for the experiment.";
			break;
			  case 5408 : msg = "But I alone cann't make it. Those Bugs are very aggressive.";
			break;
			  // The item count lives only in the text, 2 here and 4 in 5466; nothing in this
			  // method checks an inventory.
			  case 5409 : msg = "Would you get me 2 Sand Armor Piece,please?";
			break;
			case 5421 : msg = "Thank you for your help.";
			break;
			  case 5422 : msg = "The pieces you've brought me are perfect.";
			break;
			  case 5423 : msg = "With them, the reserch will be faster.";
			break;
			  case 5424 : msg = "(Stare at the Nest with sparkling eyes and wagging tail.)";
			break;
			  case 5425 : msg = "About the reward, I left it at Memii.";
			break;
			  case 5426 : msg = "It many not have much value but I put all my heart to find it.";
			break;
			  case 5427 : msg = "Hope it will be useful for you all.";
			break;	
			
			#endregion
			
			#region slave
			// These cases indent their break further and put two spaces after '='; layout has no
			// effect on matching.
			case 5451 : msg =  "Oh thank so much! You've come at the right moment.";
				break;
			  case 5452 : msg =  "Our crew got fainted because of the bad weather and heat.";
				break;
			  case 5453 : msg =  "I like you to buy something sweet.";
				break;
			  // The slave run opens with a block asking for 3 sundaes, and its armor request comes
			  // only later, at 5466.
			  case 5454 : msg =  "I need 3 Banana Sundaes.";
				break;
			  case 5455 : msg =  "We'll talk business after my crew got better.";
				break;
			  case 5456 : msg =  "Got to bother you again…sorry about that.";
				break;
			case 5461 : msg = "Thank you for your help once again.";
			break;
			  case 5462 : msg = "Lets get to business.";
			break;
			  case 5463 : msg = "Because of the pieces from lst time. We have make a lot of progress on our reserch.";
			break;
			  case 5464 : msg = "But before we can get all the data that we want. The pieces just got dissolved.";
			break;
			  case 5465 : msg = "We need you to get more of them for us.";
			break;
			  case 5466 : msg = "This time, get me 4 Sand Armor Piece.";
			break;
			case 5471 : msg = "Thank you for your help again.";
			break;
			  case 5472 : msg = "This time I'll carefully keep the spare.";
			break;
			  case 5473 : msg = "So that we don't have to bother you so much.";
			break;
			  case 5474 : msg = "Don't forget to get your reward at Memii.";
			break;
			  case 5475 : msg = "One day I'll buy you a meal after done with this reserch.";
			break;

			
			
			#endregion
			}
		// Returns the literal chosen above, or the initial null.
		return msg;
	}
}
