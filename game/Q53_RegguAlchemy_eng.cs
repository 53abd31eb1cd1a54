/*
 * Returns the English line for an alchemy-quest dialogue code, or null for a code without a case.
 * Codes 5301–5323 form the first request and 5331–5353 the repeat, each in its own region. The
 * switch keeps no state, so the same code always yields the same text.
 */
using System;
using UnityEngine;

[Serializable]
public class Q53_RegguAlchemy_eng : MonoBehaviour
{
	public static string getMessage(int code)
	{
		// Left null for misses such as 5308 or 5330, which sit just after one block and just
		// before the next.
		string msg = null;
		
		switch(code){
			
			#region master
			case 5301 : msg = "Hello Hero. Today I have a request for you.";
			break;
			  case 5302 : msg = "Now I'm doing the Alchemy test.";
			break;
			  case 5303 : msg = "But the materials are out when I need them.";
			break;
			  // The material amounts are split over two lines, 5304 and 5305, so the full request
			  // takes both codes; 5335 and 5336 do the same with every amount doubled (3, 2, 1
			  // becomes 6, 4, 2).
			  case 5304 : msg = "So.. Help me find 3 Copper Ores..";
			break;
			  case 5305 : msg = "2 Stones and 1 Black Peddle.";
			break;
			  case 5306 : msg = "After completed the task, I'll give you a reward.";
			break;
			  case 5307 : msg = "Hurry up before the cauldron get explode.";
			break;

			case 5311 : msg = "Hurry up! Don't just wandering around.";
			break;
			
			case 5321 : msg = "Great Good! Thank you very much.";
			break;
			  case 5322 : msg = "It still need more time. Good things come to those who wait.";
			break;
			  case 5323 : msg = "I'll get to Memii when it's done. You just go and wait there.";
			break;

			#endregion
			#region slave
			
			case 5331 : msg = "Hello Hero. I have to bother you again.";
			break;
			  case 5332 : msg = "From the last experiment, it made me want to be the expert in this.";
			break;
			  case 5333 : msg = "But I do not have time to go out and find materials.";
			break;
			  case 5334 : msg = "It takes me all day just to teach the newbies.";
			break;
			  case 5335 : msg = "So.. Help me find 6 Copper Ores..";
			break;
			  case 5336 : msg = "4 Stones and 2 Black Peddles.";
			break;
			  case 5337 : msg = "I'll give you some spare just like last time.";
			break;
			  case 5338 : msg = "Hurry up! I don't want my desired to burnt out before I got them.";
			break;

			
			case 5341 : msg = "Please. This shouldn't take long for you.";
			break;

			
			case 5351 : msg = "Great Good! Thank you very much.";
			break;
			  case 5352 : msg = "I'll get it to Memii as usual.";
			break;
			  case 5353 : msg = "Don't forget to go get it.";
			break;

			
			
			#endregion
			}
		// Returns after the switch in every case, since no case returns early.
		return msg;
	}
}
