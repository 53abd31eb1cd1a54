/*
 * Returns the English dialogue line for a numeric code from the hungry shopkeeper quest, or null
 * for any code with no case. Like the other quest tables, it is a static switch with no fields, so
 * callers go through the type name and nothing is shared between calls. Codes 200 to 293 sit in
 * one region and are grouped by tens, one block per conversation step. From 250 onward a second
 * run of the errand uses different lines, and 291 to 293 give exactly the same text as 241 to 243.
 */
using System;
using UnityEngine;

[Serializable]
public class Q2_HungryXinfu_eng : MonoBehaviour
{
	public static string getMessage(int code)
	{
		// Only set inside a matching case; an unmatched code, such as 210 between two blocks,
		// reaches the return with null.
		string msg = null;
		
		// The single #region around all the cases is editor folding only; each label matches one
		// exact int value.
		switch(code){
			
			#region xingfu master quest
			// Each call yields one line, so walking a conversation takes one call per code, for
			// example 202 through 209 for the request.
			case 200 : msg = "That oldman must have eaten Jamon's food already…..";
		break;
			  case 201 : msg = "So..hungry…Hooooot.";
		break;
			
			// เอาล่ะเจ้าเอาขนม เอ้ย! อาหารกลางวันของเถ้าแก่เซงฟูให้เค้าหน่อยสิ
			case 202 : msg = "You are the one who took my request from Memii,aren't you? Hoooot.";
		break;
			  case 203 : msg = "I am Xinfu. Owner of the Item shop.";
		break;
			  case 204 : msg = "I sell various items, It's not just ordinary shop.";
		break;
			  case 205 : msg = "Never mind that…. Right now  I'm so hungry.";
		break;
			  case 206 : msg = "The thing is… I left tiffin wtih my wife.";
		break;
			  case 207 : msg = "My wife is an owl, she sell medical supply at Trainee soldier camp.";
		break;
			  case 208 : msg = "Get the tiffin that I've forgot back to me?";
		break;
			  case 209 : msg = "Ahh.. I have to look after my shop… would you please..Hoooot.";
		break;
			
			// เยี่ยมเถ้าแก่ ได้มาหาหมอ….
					case 211 : msg = "Come in! Cheap medicine. Anyone interested?";
			break;
			  // 212 and 262 differ only by the final '!?' in 262, so the two runs of the errand
			  // show slightly different text at the same moment.
			  case 212 : msg = "What… That old owl sent you to retrieve the tiffin?";
			break;
			  case 213 : msg = "Lin won't give it to you.";
			break;
			  case 214 : msg = "Lin know that he secretly eat Chef Jamon's food behind my back very often.";
			break;
			  case 215 : msg = "He said the waitress there are nice.";
			break;
			
			// ได้มาช่วยเถ้าแก่แล้ว
			case 221 : msg = "So hungry Hooot… don't have the tiffin?";
			break;
			  case 222 : msg = "I guess,she's still angry that I secretly eat at Jamon's restaurant.";
			break;
			  case 223 : msg = "Help me deliever this message. I went to eat at that restaurant…..";
			break;
			  case 224 : msg = "Just to appreciate how better her food is… that's it.";
			break;
			  case 225 : msg = "Can you..? Hooooot.";
			break;
			
			// กุยเล้ย 10 รอกข้วา ...
			case 231 : msg = "You again!?";
			break;
			  case 232 : msg = "He said that Lin's food is better than Mr.Jamon?";
			break;
			  case 233 : msg = "Perhaps he still has a good tongue after all.";
			break;
			  case 234 : msg = "Here.. His tiffin.";
			break;
			
			// คนใจร้องแสนซื่อ
			case 241 : msg = "I'm dying here…..Hooot. You have it?";
			break;
			  case 242 : msg = "Hoooot Thank you so much.. I'm starving..";
			break;
			  case 243 : msg = "I have a little reward for you. Go get it from Memii,ok?";
			break;
			
			//slave
			case 250 : msg = "So… Does that old owl like today's tiffin?";
			break;
			  case 251 : msg = "Hungry…hooot. Better get my tiffin.";
			break;
			  case 252 : msg = "Ah! I left my tiffin at home. I'll hire you to go get it for me.";
			break;
			  case 253 : msg = "Anyway, please get my tiffin that I've left with Linlin for me.";
			break;
			  // 254 returns the same text as 209, but under its own code.
			  case 254 : msg = "Ahh.. I have to look after my shop… would you please..Hoooot.";
			break;
			
			//master
					case 261 : msg = "Come in! Cheap medicine. Anyone interested?";
					break;
			  case 262 : msg = "What… That old owl sent you to retrieve the tiffin!?";
					break;
			  case 263 : msg = "Oh dear! When will he stop his forgetful habit!?";
					break;
			  case 264 : msg = "Tell him to come and get it himself.";
					break;
			  case 265 : msg = "Though, I'm not mad at him anymore….";
					break;
			  case 266 : msg = "But Lin still don't like when he let someone else do this for him.";
					break;
			  case 267 : msg = "Lin won't give it to him.";
					break;
			
			// I must get it my self…hooot
			case 271 : msg = "So hungry….Hoooot. Do you have my tiffin?";
			break;
			  case 272 : msg = "What? She wants me to go get it myself!";
			break;
			  case 273 : msg = "Can you please tell her for me….";
			break;
			  case 274 : msg = "Right now my shop is full of customers. I can't leave my shop yet.";
			break;
			  case 275 : msg = "Or else, How can I earn money to buy a present for her.";
			break;
			  case 276 : msg = "Please tell her. Hoooot.";
			break;
			
			//answer to master
			case 281 : msg = "You again!? Lin Told you to let him come and get it by himself.";
					break;
			  case 282 : msg = "What? He said that, he has to earn money to buy a present for Lin?";
					break;
			  case 283 : msg = "But still..When will he stop his forgetful habit!?";
					break;
			  case 284 : msg = "Here it is… His tiffin.";
					break;
			
			//Lin … 
			case 291 : msg = "I'm dying here…..Hooot. You have it?";
			break;
			  case 292 : msg = "Hoooot Thank you so much.. I'm starving..";
			break;
			  case 293 : msg = "I have a little reward for you. Go get it from Memii,ok?";
			break;

			#endregion
			
				}
		// Every path ends here: matched cases after their break, and unmatched codes straight from
		// the switch.
		return msg;
	}
}
