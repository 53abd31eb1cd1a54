/*
 * Turns a dialogue code into English text for one scene, using blocks 101–103 and 401–412. Most
 * codes map to one fixed line. Code 407 instead reads the current character's type from
 * CharacterData.current and picks one of twelve variants for that type. A code that is not listed,
 * or a type string that matches none of the twelve names, gives null. Only code 407 reads the
 * character type; every other code ignores it.
 */
using UnityEngine;

[System.Serializable]
public class M702_EasternWorldDivide_eng : MonoBehaviour {

    public static string getMessage(int code)
    {
        string messageToReturn = null;

        // Labels do not need to be consecutive. Codes 104 through 400 have no case and return
        // null.
        switch (code)
        {
            case 101:
                messageToReturn = "If you keep travelling northwards, you will find the Scar of the earth eventually.";
                break;
            case 102:
                messageToReturn = "They said that the scar of the earth happened from the disaster many thousands of years ago.";
                break;
            case 103:
                messageToReturn = "The Scar of the earth starts from the desert all the way to Lord Barberock's forrest.";
                break;

            // Block 401–412 is continuous, with the character-dependent line at 407 in the middle.
            case 401:
                messageToReturn = "Mr.Italus!?";
                break;
            case 402:
                messageToReturn = "Hmm…so you heroes tracked down the trail until here too?";
                break;
            case 403:
                messageToReturn = "Look at that.";
                break;
            case 404:
                messageToReturn = "Just as I suspected.";
                break;
            case 405:
                messageToReturn = "Those machines have crossed from the other side of the scar of the earth.";
                break;
            case 406:
                messageToReturn = "The other side?";
                break;
            case 407:
                // The type is read at the moment of the call, so the variant matches whichever
                // character is current then. A local declared here is in scope across the whole
                // switch block, so no other section of this switch may declare another variable
                // with this name.
                string charType = CharacterData.current.Type;

                // A string switch is an exact, case-sensitive match. "wolf" or "Wolf " matches
                // nothing and leaves the result null. A null type also matches no label and gives
                // null rather than throwing.
                switch (charType){
                    // Wolf, Panda, Rabbit and Sheep return the same sentence, and Chameleon and
                    // Mole share another.
                    case "Wolf":
                        messageToReturn = "What's on the other side, Mr.Italus?";
                        break;
                    case "Bison":
                        messageToReturn = "Hmm..what's on the other side?";
                        break;
                    case "Panda":
                        messageToReturn = "What's on the other side, Mr.Italus?";
                        break;
                    case "Whale":
                        messageToReturn = "Is there something on the other side too?";
                        break;
                    case "Cat":
                        messageToReturn = "(Is there another side!? Meaw)";
                        break;
                    case "Chameleon":
                        messageToReturn = "I j..just know that there's the other side.!";
                        break;
                    case "Rabbit":
                        messageToReturn = "What's on the other side, Mr.Italus?";
                        break;
                    case "Mole":
                        messageToReturn = "I j..just know that there's the other side.!";
                        break;
                    case "Monkey":
                        messageToReturn = "T..There's another side!? Uk~ka!";
                        break;
                    case "Penguin":
                        messageToReturn = "The…other side!? Quack!";
                        break;
                    case "Sheep":
                        messageToReturn = "What's on the other side, Mr.Italus?";
                        break;
                    case "Bat":
                        messageToReturn = "(Psh!! The other side?)";
                        break;
                }
                // This break leaves the outer switch. The breaks inside the nested switch only end
                // the type selection.
                break;
            case 408:
                messageToReturn = "..The other side is the forbidden land. No one has been allowed to go there for so long.";
                break;
            case 409:
                messageToReturn = "Well…It's not the time to tell you the reason yet.";
                break;
            case 410:
                messageToReturn = "What's important now is about those machines.";
                break;
            case 411:
                messageToReturn = "If those heartless things want to cross to this side...";
                break;
            case 412:
                messageToReturn = "then the big storm that Alcacia had fortold, is coming soon.";
                break;
        }
        return messageToReturn;

    }
}
