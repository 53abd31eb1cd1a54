/*
 * Maps a dialogue code for the headband quest to its English line and returns null for codes with
 * no case. Codes 6101–6181 sit in one switch without regions, and short comments above the blocks
 * label the stages. The method holds no state and needs no instance.
 */
using System;
using UnityEngine;

[Serializable]
public class Q61_NicoNeedHelp_eng : MonoBehaviour
{
	public static string getMessage(int code)
	{
		// Left null for unmatched codes, such as 6107 or 6132–6150.
		string msg = null;
		
		switch(code){
				case 6101 : msg = "Ah! You've come!";
		break;
				  case 6102 : msg = "I have a favor to ask of you.";
		break;
				  case 6103 : msg = "Can you remember the Bug Horn Headband that I have made?";
		break;
				  case 6104 : msg = "Right now,I want it. But you must have weared it already.";
		break;
				  case 6105 : msg = "I've heard that there is some strange cretures who has it.";
		break;
				  case 6106 : msg = "I think the Panther bro' in front of the town must know something.";
		break;
				
			 //found the the panthor and got the answer
				case 6111 : msg = "Huh? That troublesome kiddo want you to ask me?";
		break;
				  case 6112 : msg = "Umm….The one that have the Bug band…";
		break;
				  case 6113 : msg = "I'm not so sure about this.";
		break;
				  case 6114 : msg = "But it looks like the Paper Bugs drop it. Rarely…";
		break;
				
				case 6121 : msg = "Yayy! You got it….so cool!";
		break;
				  case 6122 : msg = "I also sneak in the Library's elevator and got complain by Reindeer a big time.";
		break;
				  case 6123 : msg = "But I've taken something too. It's a reward I left at Memii,ok?";
		break;

				//Slave --> took the reward before bring them back
				case 6131 : msg = "I've heard that kiddo sneaked in to Library's elevator. Is it true!?";
				// 6131 is a one-line block, as are 6161 and 6181, so asking for 6132 gives null.
				break;
				
				//REQUEST AGAIN I'VE DELIEVERED ONE
				case 6151 : msg = "Hey--- Thanks for helping me.";
				break;
				  case 6152 : msg = "Now I have a Headband to wear and play with my friends.";
				break;
				  case 6153 : msg = "But the other two friends of mine still don't have it.";
				break;
				  case 6154 : msg = "And Reindeer has forbid us to play in the library too.";
				break;
				  case 6155 : msg = "So…I like to make a request.";
				break;
				  // The count of 2 is part of the text only; this method checks no quantity.
				  case 6156 : msg = "Fine 2 Bug Horn Headbands for my friends, please.";
				break;
				
				case 6161 : msg = "One of these Paper bugs must have it.";
				break;
				
				//YOU GOT THEM
				case 6171 : msg = "Yeah! You're back!";
				break;
				  case 6172 : msg = "Thank you so much, Fah must be very happy.";
				break;
				  case 6173 : msg = "Don't tell Fah that I find it for her and don't forget to get a reward too.";
				break;

				//YOU GOT 1
				case 6181 : msg = "I wanna wear the Bug horn too….";
				break;
		}
		// Returns whatever the switch left in msg.
		return msg;
		}
}
