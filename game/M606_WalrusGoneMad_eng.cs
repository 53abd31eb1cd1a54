/*
 * Maps codes 6061 to 6067 to English lines. Codes 6061 and 6067 choose their text from
 * CharacterData.current.Type, and the others return fixed strings. Because message starts as null,
 * an unknown code, or a type that none of the twelve comparisons matches, returns null.
 */
using UnityEngine;
[System.Serializable]
public class M606_WalrusGoneMad_eng : MonoBehaviour
{

	public static string getMessage(int code)
	{		
		string message = null;
		
		switch (code)
		{
		case 6061:
			{
				// The type is checked in order with case-sensitive equality, and each of the
				// twelve types gets a distinct line. A null CharacterData.current would throw when
				// Type is read.
				string type = CharacterData.current.Type;	
				
				if(type == "Wolf") 
					message = "Reggu ,are you alright?";
				else if(type == "Bison") 
					message = "Reggu ,are you ok?";
				else if(type == "Panda") 
					message = "Sir! Are you alright?";
				else if(type == "Whale") 
					message = "Reggu. Are you doing ok?";
				else if(type == "Cat") 
					message = "Did any Shades come around here, Mr.Reggu?";
				else if(type == "Chameleon") 
					message = "Did any Shades come up around here, Mr.Reggu?";
				else if(type == "Rabbit") 
					message = "Mr.Reggu, are there any Shades up here?";
				else if(type == "Mole") 
					message = "Are there any Shades up here, Reggu?";
				else if(type == "Monkey") 
					message = "Mr.Reggu, are you safe…Oo-oo-ah-ah?";
				else if(type == "Penguin") 
					message = "Mr.Reggu, are you safe…Quack?";
				else if(type == "Sheep") 
					message = "Master Reggu are you safe?";
				else if(type == "Bat") 
					message = "Yo! Sea lion. You're ok?";				
			}
			break;
			
		case 6062:
			message = "…Great…..bad.";
			break;
		case 6063:
			message = "M..Mr.Reggu! Your skin color!?";
			break;
		case 6064:
			message = "…It's…time…to…teach..you...seal's…moves!";
			break;
		case 6065:
			message = "!!!";
			break;
		case 6066:
			message = "Oh my... Mr.Reggu is possessed too!";
			break;
		case 6067:
			{
				// Unlike 6061, several types share text here: Bison and Cat, Rabbit and Mole, and
				// Monkey and Penguin return identical strings. Sheep's line is the only one
				// without parentheses.
				string type = CharacterData.current.Type;	
				
				if(type == "Wolf") 
					message = "(R..Reggu….Aren't you the sea lion?)";
				else if(type == "Bison") 
					message = "(S…Seal!?...)";
				else if(type == "Panda") 
					message = "(Seal's moves…. Balancing ball!?...)";
				else if(type == "Whale") 
					message = "(Seal's moves!?...)";
				else if(type == "Cat") 
					message = "(S…Seal!?...)";
				else if(type == "Chameleon") 
					message = "(You are a sea lion, Reggu!)";
				else if(type == "Rabbit") 
					message = "(….Isn't he a sea lion? (-_-)'' )";
				else if(type == "Mole") 
					message = "(….Isn't he a sea lion? (-_-)'' )";
				else if(type == "Monkey") 
					message = "(Seal's moves?…. Balancing ball.....)";
				else if(type == "Penguin") 
					message = "(Seal's moves?…. Balancing ball.....)";
				else if(type == "Sheep") 
					message = "Mr.Reggu, are you alright?";
				else if(type == "Bat") 
					message = "(You are a sea lion…!!)";				
			}			
			break;
			

			
			
			
		}
		// A null result here comes either from an unlisted code or from an unlisted type in 6061
		// or 6067.
		return message;
	}
	

}
