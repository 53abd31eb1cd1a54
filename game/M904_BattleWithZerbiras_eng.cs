/*
 * Looks up English dialogue for one scene by code, in blocks 101–104, 201 and 301–303. Code 102
 * reads CharacterData.current.Type and picks one of twelve lines by exact type name. All other
 * listed codes return fixed text. Unlisted codes, or a type that matches none of the twelve names,
 * return null.
 */
using UnityEngine;

[System.Serializable]
public class M904_BattleWithZerbiras_eng : MonoBehaviour {

    public static string getMessage(int code)
    {
        // Null is the result for any code or type that no case handles.
        string messageToReturn = null;

        switch (code)
        {
            case 101:
                messageToReturn = "Hahaha.. Looks like we're having uninvited guests.";
                break;
            case 102:
                // The type is read only for code 102, at the moment of the call. The local's scope
                // covers the whole switch, so this name cannot be declared again in another case.
                string charType = CharacterData.current.Type;
                // Exact, case-sensitive match against twelve names. A null or differently spelled
                // type falls through every label and leaves the result null.
                switch (charType)
                {
                    case "Wolf":
                        messageToReturn = "Shadow monster! Return the part of the Ancient god now!";
                        break;
                    case "Bison":
                        messageToReturn = "Will you return it now!!!?! (!?)";
                        break;
                    case "Panda":
                        messageToReturn = "You Shadow monster! This is your final destination!";
                        break;
                    case "Whale":
                        messageToReturn = "Sooo tired! I'm thin now!";
                        break;
                    case "Cat":
                        messageToReturn = "You stole other's belongings. Don't think you can escape..Meaw.";
                        break;
                    case "Chameleon":
                        messageToReturn = "Please return the part of the Ancient god to us, sir.";
                        break;
                    case "Rabbit":
                        messageToReturn = "This thing is priceless!";
                        break;
                    case "Mole":
                        messageToReturn = "You know that this thing can change the whole world!";
                        break;
                    case "Monkey":
                        messageToReturn = "Return the part of the Ancient god! oo-oo-ah-ah!";
                        break;
                    case "Penguin":
                        messageToReturn = "How many time have we met, Krah krah?!";
                        break;
                    case "Sheep":
                        messageToReturn = "Please just return the part of the ancient god. Let's not fight each other.";
                        break;
                    case "Bat":
                        messageToReturn = "I'm so tired of you. When will you just die!";
                        break;
                }
                // This break ends the outer switch after the type-based choice.
                break;
            case 103:
                messageToReturn = "The plan of Zera is very big, more than you can understand..";
                break;
            case 104:
                messageToReturn = "Shadow followers, get rid of them!";
                break;
            // Code 201 is the only code in its block. Codes 105 to 200 return null.
            case 201:
                messageToReturn = "Ah!? Where did The Shadow monster disappear to?";
                break;
            // Block 301–303 is the last one; 304 returns null.
            case 301:
                messageToReturn = "No more playing.";
                break;
            case 302:
                messageToReturn = "I can't let you guys get in a way of lord Zera anymore than this!";
                break;
            case 303:
                messageToReturn = "Die for lord Shadow now!";
                break;
            
        }
        // Returns the assigned line, or null when nothing matched.
        return messageToReturn;

    }
}
