/*
 * Maps a salad-quest dialogue code to its English line and returns null when the code has no case.
 * Master codes 5701–5741 and slave codes 5751–5791 go through the same steps: the request, the
 * kitchen, the cooking, the delivery and a closing line. Each slave block sits fifty above its
 * master block. The method is static and stateless, so it works without an instance and returns
 * the same constant for the same code every time.
 */
using System;
using UnityEngine;

/// <summary>
/// Dialogue table for the salad quest. Codes are 57xx, and 5791 sits outside both regions.
/// </summary>
[Serializable]
public class Q57_NewTasteSalad_eng : MonoBehaviour
{
	/// <summary>
	/// Takes the code as given; negative or out-of-range values need no special handling, because
	/// they simply match no case.
	/// </summary>
	public static string getMessage(int code)
	{
		// The initial null is the miss result; codes such as 5707 or 5742 reach the return
		// unchanged.
		string msg = null;
		
		switch(code){
			
			#region master
			case 5701 : msg = "Humm.. Why cann't I make a perfect design..";
			break;
			  case 5702 : msg = "Ah..The timing is not right… You must be free now.";
			break;
			  case 5703 : msg = "Right now my sense of fashion has ran out.";
			break;
			  case 5704 : msg = "Wanna eat something that spicy, that savor.";
			break;
			  case 5705 : msg = "And it must be Vegetable, low-fat and good for health!";
			break;
			  case 5706 : msg = "Go to Chef Jamon,ask him to cook something that spicy and low-fat.";
			break;
			
			case 5711 : msg = "Don't mess around in the kitchen!";
			break;
			  case 5712 : msg = "What is it? Miss Yyes wants something strange to eat again!";
			break;
			  case 5713 : msg = "I am Jamon! As you can see, I'm the Chef!";
			break;
			  case 5714 : msg = "So…That won't be a problem!";
			break;
			  case 5715 : msg = "I can bet my name on it.";
			break;
			  case 5716 : msg = "But what Miss Yyes has requested is quite difficult.";
			break;
			  case 5717 : msg = "You just get me those ingredients.";
			break;
			  // Quantities are part of the text only: 2 of each plus 4 chilis here, and in 5767 4
			  // of each plus 8, double the first request.
			  case 5718 : msg = "Salad, Garlic, Carrot 2 for each of them and 4 Chilis.";
			break;

			
			case 5721 : msg = "Ho Ho. Got all ingredients! Wait one moment,ok?";
			break;
			  case 5722 : msg = "Done!";
			break;
			  case 5723 : msg = "Take this 'Spicy Thai Salad' to Miss Yyes.";
			break;

			
			case 5731 : msg = "What's that smell.. So savory.";
			break;
			  case 5732 : msg = "The perfect match color. Soft green and burning red hot make it irresistable.";
			break;
			  case 5733 : msg = "Do not stare at the Lady when they eat. It's not polite don't you know. Get your reward at Memii.";
			break;
			  // 5741 sits in the master region, and 5791 returns exactly the same text.
			  case 5741 : msg = "Spicy Thai Salad is a Modern Innovation!";
			break;

			#endregion
			
			#region slave
			case 5751 : msg = "Ahhh! So irritated!";
			break;
			  case 5752 : msg = "Oh! You've come in the right moment. I'm quite busy here.";
			break;
			  case 5753 : msg = "I have to design the new Fashion dress and have no time to rest.";
			break;
			  case 5754 : msg = "Go to Chef Jamon,ask him to cook Spicy Salad for me. Make it  2,ok?";
			break;
			
			case 5761 : msg = "Don't mess around in the kitchen!";
			break;
			  case 5762 : msg = "Miss Yyes want to eat 'Somtam' again?";
			break;
			  case 5763 : msg = "That won't be a problem!";
			break;
			  case 5764 : msg = "But unfortunately, I just ran out of ingredients again.";
			break;
			  case 5765 : msg = "And I cann't just leave my shop at the moment.";
			break;
			  case 5766 : msg = "If you get me those ingredients. I'll cook it for you then.";
			break;
			  case 5767 : msg = "Salad, Garlic, Carrot 4 for each of them and 8 Chili peppers.";
			break;

			
			case 5771 : msg = "Ho Ho. Got all ingredients! Wait one moment,ok?";
			break;
			  case 5772 : msg = "Done!";
			break;
			  case 5773 : msg = "Take this 'Spicy Thai Salad' to Miss Yyes.";
			break;

			
			case 5781 : msg = "Ohhhh here it comes! So this Spicy Thai Salad is called 'Somtam'… yum yum.";
			break;
			  case 5782 : msg = "Thank you so much. The reward is at Memii. Spicy but tasty!";
			break;

			#endregion
			
			// Being outside a region changes nothing at run time; #region is editor-only, so this
			// case matches like any other.
			case 5791 : msg = "Spicy Thai Salad is a Modern Innovation!";
			break;
			}
		
// Returns the matched literal, or null when nothing matched.
return msg;
}
}
