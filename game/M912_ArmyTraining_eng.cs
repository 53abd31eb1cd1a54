/*
 * Looks up English dialogue by code. Both defined codes, 101 and 102, choose their line from the
 * player's character type, read from CharacterData.current on every call. There is no fixed-text
 * code here, so every non-null result depends on that type. Any other code, or any unlisted type,
 * yields null. The component has no fields and is used only through its static method.
 */
using UnityEngine;

[System.Serializable]
public class M912_ArmyTraining_eng : MonoBehaviour {

    public static string getMessage( int code )
    {
        string result = null;
        switch( code )
        {
            case 101:
                // Several types share identical text here: Mole, Monkey, Penguin and Bat all
                // return the same line. A change meant for one of them must still be made in that
                // type's own case.
                switch(CharacterData.current.Type)
                {
                    case "Wolf":
                        result = "General Boldas has assigned us to train all of you.";
                        break;
                    case "Bison":
                        result = "*Grrrr....*(Boldas asked me to train you guys.)";
                        break; 
                    case "Panda": 
                        result = "Master Boldas asked me to train you."; 
                        break; 
                    case "Whale":
                        result = "Mr.Boldas wants me to train you."; 
                        break; 
                    case "Cat":
                        result = "Boldas asked me to give you some hard training."; 
                        break; 
                    case "Chameleon":
                        result = "Gen. Boldas asked us to train you.";
                        break; 
                    case "Rabbit":
                        result = "Boldas asked me to train you."; 
                        break;
                    case "Mole":
                        result = "Boldas wants me to train all of you."; 
                        break; 
                    case "Monkey":
                        result = "Boldas wants me to train all of you."; 
                        break; 
                    case "Penguin":
                        result = "Boldas wants me to train all of you."; 
                        break; 
                    case "Sheep":
                        result = "Boldas wants us to give you some training.";
                        break;
                    case "Bat":
						result = "Boldas wants me to train all of you.";
						break;
                }
                // Each outer case ends in break because C# does not allow control to fall into the
                // next case section.
                break;
			case 102: 
				// These are exact, case-sensitive matches over the same twelve type names as code
				// 101. Each case assigns once and breaks, and an unmatched type leaves null for
				// the caller.
				switch(CharacterData.current.Type)
				{
				    case "Wolf":
				        result = "Bring it on. Don't hold back.";
				        break;
				    case "Bison":
				        result = "*Roarrrr.....!* (Don't say that I'm bullying a kid!)   ";
				        break; 
				    case "Panda": 
						result = "Come on in. Don't be afraid. I'll be soft on you."; 
				        break; 
				    case "Whale":
						result = "Hit with all your strength! Eeh-eeh"; 
				        break; 
				    case "Cat":
						result = "Keep your eyes on my blade. Meaw."; 
				        break; 
				    case "Chameleon":
						result = "We must be ready for the coming war.";
				        break; 
				    case "Rabbit":
						result = "Take it easy on me, ok? I don't want to pay for medicine."; 
				        break;
				    case "Mole":
						result = "Watch out for my bombs."; 
				        break; 
				    case "Monkey":
						result = "Come on in! I won't use all my strenght on you."; 
				        break; 
				    case "Penguin":
						result = "Prohibit me from using weights? What shall I do?"; 
				        break; 
				    case "Sheep":
						result = "Pardon me...if I'm being too rough on you.";
				        break;
				    case "Bat":
						result = "Watch out..Ho ho.. The queen is going to give you some punishment. *giggle*";
				        break;
				}
				break;

        }
        // result is either the single line assigned by the matching inner case or the initial
        // null.
        return result;
    }

}
