/*
 * Looks up the fixed English line for a breakfast-quest dialogue code and returns it, or null when
 * the code has no case. The table is split into two regions of the same shape, codes 401–441 and
 * 451–491. Each block in the second run sits fifty above its match in the first: 411 and 461 open
 * the kitchen scene, and 421 and 471 the cooking one. Nothing is stored, so each call is an
 * independent switch on the argument.
 */
using System;
using UnityEngine;

[Serializable]
public class Q4_DontSkipYourBreakfast_eng : MonoBehaviour
{
	public static string getMessage(int code)
	{
		// Null is the result for any code outside the listed cases, including 400, 407 or 450.
		string msg = null;
		
		switch(code){
			
			#region master
			
			case 401 : msg = "Me don't feel well recently.";
			break;
			  case 402 : msg = "Perhaps it's because me didn't have my breakfast like Memii said.";
			break;
			  case 403 : msg = "But maybe it's because me get bored of my food.";
			break;
			  case 404 : msg = "What do me like to eat?";
			break;
			  case 405 : msg = "Yes! If it's a Choco-Banana!";
			break;
			  case 406 : msg = "Can you find Choco-Banana for me please?";
			break;
			
			case 411 : msg = "Don't mess around in the kitchen!";
			break;
			  case 412 : msg = "Ho…Little sheep want to eat Choco-Banana!?";
			break;
			  case 413 : msg = "I am Jamon! As you can see, I'm the Chef!";
			break;
			  case 414 : msg = "So…That won't be a problem!";
			break;
			  case 415 : msg = "Chocolate is still enough Ho ho.";
			break;
			  case 416 : msg = "But my shop is out of Banana and sugar at the moment.";
			break;
			  case 417 : msg = "If you can find some, I'll make it for you then.";
			break;
			  // The counts in 418 (2 and 2) and 467 (4 and 4) are text only; this method enforces
			  // no item amounts.
			  case 418 : msg = "I need 2 Bananas and 2 bottles of sugar,got it?!";
			break;
			
			case 421 : msg = "Ho Ho. Got all ingredients! Wait one moment,ok?";
			break;
			  case 422 : msg = "Done!";
			break;
			  case 423 : msg = "Here. Take this Choco-Banana to the little sheep.";
			break;

			
			case 431 : msg = "Thank you so much.";
			break;
			  case 432 : msg = "If it's a Choco-Banana,me can eat all day long.";
			break;
			  case 433 : msg = "Please tell Memii that I've eaten my breakfast already.";
			break;
			
			case 441 : msg = "Choco-Banana is good,isn't it? Ho ho!";
			break;
			
			#endregion
			
			#region slave
			
			case 451 : msg = "Me don't feel well recently.";
			break;
			  case 452 : msg = "Maybe me still eat less, as Memii said.";
			break;
			  case 453 : msg = "Me don't want to worry Memii.";
			break;
			  case 454 : msg = "Can you find 2 Choco-Bananas fro me please?";
			break;
			
			case 461 : msg = "Don't mess around in the kitchen!";
			break;
			  case 462 : msg = "Ho! Little sheep want to eat Choco-Banana again!?";
			break;
			  case 463 : msg = "That won't be a problem!";
			break;
			  case 464 : msg = "Chocolate is still enough Ho ho.";
			break;
			  case 465 : msg = "But I'm out of Banana and sugar again.";
			break;
			  case 466 : msg = "If you can find some, I'll make it for you then.";
			break;
			  case 467 : msg = "I need 4 Bananas and 4 bottles of sugar,got it?!";
			break;
			
			case 471 : msg = "Ho Ho. Got all ingredients! Wait one moment,ok?";
			break;
			  case 472 : msg = "Done!";
			break;
			  case 473 : msg = "Here. Take this Choco-Banana to the little sheep.";
			break;

			
			case 481 : msg = "Thank you very much!";
			break;
			  case 482 : msg = "Please tell Memii, not to worry about me anymore.~";
			break;
			
			case 491 : msg = "Nothing is better match than Banana and Chocolate!";
			break;
			#endregion
			}
		// With no default branch, the null set at the start is what comes back for a miss.
		return msg;
	}
}
