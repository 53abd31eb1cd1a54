/*
 * Maps dialogue codes to English lines in three groups: 10–19, 50–53 and 101–112. Codes 107 and
 * 112 branch on CharacterData.current.Type, choosing among twelve species names, and every other
 * code returns a fixed string. Because message starts as string.Empty, an unknown code, or an
 * unlisted type in those two cases, gives an empty string rather than null.
 */
using UnityEngine;
[System.Serializable]
public class M305_ItalusAcceptance_eng : MonoBehaviour
{
	
	public static string getMessage(int code)
	{		
		string message = string.Empty;
		
		switch(code)
		{		
		// The 10–19 and 50–53 groups are standalone lines that need no character data.
		case 10:
			message = "Let's ask my bullets.. See if you are worthy enough!";
			break;
		case 11:
			message = "How long will you hide, little greenhorns?!";
			break;
		case 12:
			message = "Snowmen can't protect you for long.";
			break;
		case 13:
			message = "Face me! I don't want to shoot anyone in the back!";
			break;
		case 14:
			message = "Is this Alcacia's hope?";
			break;
		case 15:
			message = "Boldas is too soft, you are not worthy of this mission.";
			break;
		case 16:
			message = "Should I put everyone's fate on you?";
			break;
		case 17:
			message = "Think you can do it?";
			break;
		case 18:
			message = "Being a Hero is not as easy as you think.";
			break;
		case 19:
			message = "Don't worry. I'll carry your burden.";
			break;

		case 50:
			message = "Ouch!";
			break;
		case 51:
			message = "...";
			break;
		case 52:
			message = "well…Not bad.";
			break;
		case 53:
			message = "Arh.. Don't get too cocky.";
			break;
	
			
		// The 101–112 codes run without gaps, and only 107 and 112 vary by the player's type.
		case 101:
			message = "You guys stop right there!";
			break;
		case 102:
			message = "!!?";
			break;
		case 103:
			message = "It's Italus. The Chief of the Light City's secret service unit!";
			break;
		case 104:
			message = "You should go back. The road up ahead of you is too dangerous.";
			break;
		case 105:
			message = "I will take this mission from now on.";
			break;
		case 106:
			message = "Eh !!?";
			break;
		case 107:
			{
				// The type is compared case-sensitively against twelve names, and the first match
				// wins. Wolf and Rabbit each get their own wording. Bison, Panda and Whale share
				// one line, Cat, Chameleon and Mole share another, and Monkey, Penguin, Sheep and
				// Bat share a third. A type outside the list leaves message at string.Empty, and
				// CharacterData.current must be non-null or reading Type throws.
				string type = CharacterData.current.Type;	
				
				if(type == "Wolf") 
					message = "But we have been selected by General Boldas.";
				else if(type == "Bison") 
					message = "But we have been selected by General Boldas!?";
				else if(type == "Panda") 
					message = "But we have been selected by General Boldas!?";
				else if(type == "Whale") 
					message = "But we have been selected by General Boldas!?";
				else if(type == "Cat") 
					message = "But we have been assigned by Alcacia!?";
				else if(type == "Chameleon") 
					message = "But we have been assigned by Alcacia!?";
				else if(type == "Rabbit") 
					message = "But I have been assigned by Alcacia!?";
				else if(type == "Mole") 
					message = "But we have been assigned by Alcacia!?";
				else if(type == "Monkey") 
					message = "But Alcacia has foretold that we are the chosen heroes!?";
				else if(type == "Penguin") 
					message = "But Alcacia has foretold that we are the chosen heroes!?";
				else if(type == "Sheep") 
					message = "But Alcacia has foretold that we are the chosen heroes!?";
				else if(type == "Bat") 
					message = "But Alcacia has foretold that we are the chosen heroes!?";
			}
			break;			
		case 108:
			message = "Psh! Boldas was too kind, he gave you too easy of a test!";
			break;
		case 109:
			message = "Do you really think trainee Heroes just like you can bear the fate of this land!?!";
			break;
		case 110:
			message = "Fine! I'll give you a chance to prove yourself.";
			break;
		case 111:
			message = "Let's see if you can survive from my bullets longer than three minutes!!";
			break;
		case 112:
			{
				// This uses the same twelve-way check as code 107, but here each type gets a
				// distinct line. An unmatched type again returns string.Empty.
				string type = CharacterData.current.Type;	
				
				if(type == "Wolf") 
					message = "!!!";
				else if(type == "Bison") 
					message = "Coommee oonn....Yahhhh!!";
				else if(type == "Panda") 
					message = "First I must apologize for this… master Italus!!";
				else if(type == "Whale") 
					message = "Piece of cake! I got my shield up.";
				else if(type == "Cat") 
					message = "Co..come on in. meow!!";
				else if(type == "Chameleon") 
					message = "If it is what you wish..";
				else if(type == "Rabbit") 
					message = "wahhh! What's going on!?!";
				else if(type == "Mole") 
					message = "Yikes! Lemme dig my bunger first!";
				else if(type == "Monkey") 
					message = "This is doom. oo-oo-ah-ah!";
				else if(type == "Penguin") 
					message = "Don't shoot. Khra-krah!!";
				else if(type == "Sheep") 
					message = "Please, don't shoot~~";
				else if(type == "Bat") 
					message = "Why so serious…!";
			}
			break;			
			
			
			
		}
		// Every assignment above is a non-null literal and the start value is string.Empty, so
		// this method never returns null.
		return message;
	}
	
	
}
