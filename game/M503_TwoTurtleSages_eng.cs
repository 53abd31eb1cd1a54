/*
 * Maps dialogue codes to English lines. Codes 101–102 and 201–208 form the scripted talk, and
 * five-digit codes from 50311 to 50365 hold short standalone lines. Code 201 picks its wording
 * from CharacterData.current.Type, and all other codes return fixed text. Because message starts
 * as string.Empty, an unknown code, or a type not among the twelve checked, gives an empty string.
 */
using UnityEngine;
[System.Serializable]
public class M503_TwoTurtleSages_eng : MonoBehaviour
{
	
	public static string getMessage(int code)
	{		
		string message = string.Empty;
		
		switch (code)
		{
		case 101:
			message = "(The waypoint to the underwater temple that Reggu mentioned…Is it around here?)";
			break;
		case 102:
			message = "(Um…Better ask those elder turtles over there.)";
			break;
		case 201:
			{
				// Twelve names are checked in order with case-sensitive equality. Wolf, Bison,
				// Whale, Cat, Chameleon and Mole share the plain question, Rabbit and Sheep add
				// "Dear", and Panda, Monkey, Penguin and Bat each have their own variant. Reading
				// Type needs CharacterData.current to be non-null.
				string type = CharacterData.current.Type;				
				if(type == "Wolf") 
					message = "Elders, is this where the waypoint to the underwater temple is?";
				else if(type == "Bison") 
					message = "Elders, is this where the waypoint to the underwater temple is?";
				else if(type == "Panda") 
					message = "Hey elder turtles, is this where the waypoint to the underwater temple is?";
				else if(type == "Whale") 
					message = "Elders, is this where the waypoint to the underwater temple is?";
				else if(type == "Cat") 
					message = "Elders, is this where the waypoint to the underwater temple is?";
				else if(type == "Chameleon") 
					message = "Elders, is this where the waypoint to the underwater temple is?";
				else if(type == "Rabbit") 
					message = "Dear Elders, is this where the waypoint to the underwater temple is?";
				else if(type == "Mole") 
					message = "Elders, is this where the waypoint to the underwater temple is?";
				else if(type == "Monkey") 
					message = "Elders, is this where the waypoint to the underwater temple is? Uk~ka";
				else if(type == "Penguin") 
					message = "Elders, is this where the waypoint to the underwater temple is? Quack..";
				else if(type == "Sheep") 
					message = "Dear Elders, is this where the waypoint to the underwater temple is?";
				else if(type == "Bat") 
					message = "Hey old man! Is this where the waypoint to the underwater temple is?";
			}
			break;
		case 202:
			// This reply begins with a space, which is kept in the returned string.
			message = " Who did you call 'old' I'm not even 200 years old! Cough*";
			break;
		case 203:
			message = "Wait a minute… Why do your faces look so familiar, like I have seen them somewhere before?";
			break;
		case 204:
			message = "Oh right! you guys.. The ones that the Kiddo Boldas was begging us to train, aren't you?";
			break;
		case 205:
			message = "Ho! that he said to train them really HARD, right?";
			break;
		case 206:
			message = "!!!??";
			break;
		case 207:
			message = "Still don't kneel and give respect to your new masters!? Do you want to see the 'Earth Turtle Move!?";
			break;
		case 208:
			message = "I'll give you the Flying Turtle Move as an extra.";
			break;			
		// The five-digit codes share the 503 prefix and fall into blocks: 50311–50312,
		// 50321–50325, 50350–50353 and 50361–50365. Numbers between the blocks, such as 50313 or
		// 50326, are not handled and return string.Empty.
		case 50311:
			message = "Turtle Earth Smash!!";
			break;	
		case 50312:
			message = "Ahh.. Fighting with these younglings makes me so tired..";
			break;	
		case 50321:
			message = "Come in!";
			break;	
		case 50322:
			message = "The body is the source of power.";
			break;	
		case 50323:
			message = "Dedicate, Practice, Tolerate, and never get discoraged.";
			break;	
		case 50324:
			message = "Even a simple punch can be the deadliest weapon.";
			break;	
		case 50325:
			message = "Mind over Power, Power over Destiny.";
			break;	
		// This block starts at 50350, while the other blocks start at a number ending in 1.
		case 50350:
			message = "Heeeyahhh!";
			break;	
		case 50351:
			message = "Turtle Flying Smash";
			break;	
		case 50352:
			message = "Cough*. My back!";
			break;	
		case 50353:
			message = "Ouch ouch. My back can't bear it anymore.";
			break;	
		case 50361:
			message = "Cough*… Prepare for the battle!";
			break;	
		case 50362:
			message = "I train you because Boldas begged me to.";
			break;	
		case 50363:
			message = "What determines Victory or Defeat is timing.";
			break;	
		case 50364:
			message = "Plan well, win every battle.";
			break;	
		case 50365:
			message = "I miss Boldas when he was young, so lovely.";
			break;			

		}
		return message;
	}
	
}
