/*
 * Returns English dialogue for one scene from an integer code, in blocks 101, 201–203, 301–303,
 * 401, 501, 601–602 and 606–607. Codes 101 and 401 depend on the current player character: each
 * reads CharacterData.current.Type and chooses one of twelve lines by exact type name. Every other
 * listed code returns fixed text. Unlisted codes, or a type name that matches none of the twelve,
 * return null. The method keeps no state between calls.
 */
using UnityEngine;

[System.Serializable]
public class M903_ShadowPalace_eng : MonoBehaviour {

    public static string getMessage(int code)
    {
        // Stays null when the code or, for 101 and 401, the type name is not matched.
        string messageToReturn = null;
        switch (code)
        {
            case 101:
                // Read only when the code is 101, and taken fresh on every such call.
                string charType = CharacterData.current.Type;
                
                // Exact, case-sensitive comparison. Wolf and Chameleon share one sentence, and a
                // type outside these twelve leaves the result null.
                switch (charType)
                {
                    case "Wolf":
                        messageToReturn = "This must be the gateway to the lord Zera's Shadow palace";
                        break;
                    case "Bison":
                        messageToReturn = "Roar! (It's time to have fun destroying Zera's Shadow palace!)";
                        break;
                    case "Panda":
                        messageToReturn = "(..Ah. If the Shadow palace's gate is this enormous, will we be able to open it?)";
                        break;
                    case "Whale":
                        messageToReturn = "The Shadow palace's gate.. I wish every door is this big.";
                        break;
                    case "Cat":
                        messageToReturn = "Hmm.. This is Zera's palace. Where is the door bell?";
                        break;
                    case "Chameleon":
                        messageToReturn = "This must be the gateway to the lord Zera's Shadow palace";
                        break;
                    case "Rabbit":
                        messageToReturn = "Now, we're at the Shadow palace. So scary..";
                        break;
                    case "Mole":
                        messageToReturn = "(I've been seeing the gate of the Shadow palace since I was young, but I've never entered it before.)";
                        break;
                    case "Monkey":
                        messageToReturn = "This must be the gateway to the lord Zera's Shadow palace. Oo-oo-ah-ah";
                        break;
                    case "Penguin":
                        messageToReturn = "The gate of the Shadow palace.. So scary. Khra-khra!";
                        break;
                    case "Sheep":
                        messageToReturn = "(This must be the gateway to the lord Zera's Shadow palace.)";
                        break;
                    case "Bat":
                        messageToReturn = "(Haa.. Haven't been back to lord Zera's palace for such a long time..)";
                        break;
                }
                break;
                
            // Block 201–203 returns fixed lines that do not depend on the character.
            case 201:
                messageToReturn = "Halt! You're the heroes from the Light city.";
                break;
            case 202:
                messageToReturn = "Lord Zera has already ordered the shadow cult to declare war against you guys.";
                break;
            case 203:
                messageToReturn = "Go back now! Or do you want to try my ax!?";
                break;
            case 301:
                messageToReturn = "Urghh.. You'll never get into the palace for real..";
                break;
            case 302:
                messageToReturn = "Lord Zeras has already put an illusion spell to protect the palace from invaders.";
                break;
            case 303:
                messageToReturn = "Yes, that's true. I kept getting lost every time, so I chose be on guard at the front of the gate.";
                break;
            // Second character-dependent line, using the same twelve type names as case 101.
            case 401:

                // This variable is named charType2 because locals declared in any section share
                // the single scope of the enclosing switch block. Declaring charType a second time
                // here would not compile.
                string charType2 = CharacterData.current.Type;
                
                // Several types share text here: Cat, Chameleon, Rabbit and Mole all return the
                // same sentence.
                switch (charType2)
                {
                    case "Wolf":
                        messageToReturn = "Hmmm. This mirror seems different. It might be the exit";
                        break;
                    case "Bison":
                        messageToReturn = "Roar!?..(Red mirror...I've got to smash it!)";
                        break;
                    case "Panda":
                        messageToReturn = "Ah.. This mirror is different.";
                        break;
                    case "Whale":
                        messageToReturn = "(Yeah. Big mirror! It's not tight anymore!)";
                        break;
                    case "Cat":
                        messageToReturn = "This mirror doesn't look like others. It might be the exit.";
                        break;
                    case "Chameleon":
                        messageToReturn = "This mirror doesn't look like others. It might be the exit.";
                        break;
                    case "Rabbit":
                        messageToReturn = "This mirror doesn't look like others. It might be the exit.";
                        break;
                    case "Mole":
                        messageToReturn = "This mirror doesn't look like others. It might be the exit.";
                        break;
                    case "Monkey":
                        messageToReturn = "So this must be the exit. It's too easy to know. Oo-oo-ah-ah";
                        break;
                    case "Penguin":
                        messageToReturn = "So this must be the exit. It's too easy to know. Krah-Krah!";
                        break;
                    case "Sheep":
                        messageToReturn = "...This mirror isn't like the others. It might be the exit.";
                        break;
                    case "Bat":
                        messageToReturn = "So this must be the exit. Too easy to know.";
                        break;
                }
                // This break leaves the outer switch. The inner breaks only end the type
                // selection.
                break;
                

            // Code 501 is the only code in its block.
            case 501:
                messageToReturn = "This portal must be the exit to the real Shadow palace!";
                break;
            // Codes 601–602 are followed directly by 606–607. Codes 603, 604 and 605 have no case
            // and return null.
            case 601:
                messageToReturn = "The Shadow cult is a legion of tails who believe in Darkness.";
                break;
            case 602:
                messageToReturn = "They only listen to Zera the Shadow god's orders.";
                break;
            case 606:
                messageToReturn = "Even I want to join the shadow cult, their costumes are way cooler than ours!";
                break;
            case 607:
                messageToReturn = "The people in the Shadow cult are not bad tails! They just have different ways of thinking.";
                break;
        }
        // Single exit returning the chosen line or null.
        return messageToReturn;

    }
}
