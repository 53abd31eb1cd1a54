/*
 * Looks up English dialogue for one scene by numeric code, covering the single block 101–127. Code
 * 103 is the only line that depends on who is playing: it reads CharacterData.current.Type and
 * picks among twelve named types, each with its own sentence. Every other code returns a fixed
 * string. A code that is not listed, or a type that is not one of the twelve names, returns null.
 * The method keeps no state, so each call is independent of earlier ones.
 */
using UnityEngine;

[System.Serializable]
public class M707_MachineFromThePast_eng : MonoBehaviour {

    public static string getMessage(int code)
    {
        string messageToReturn = null;
        // Each section assigns the result and breaks. C# does not let a section run on into the
        // next one.
        switch (code)
        {
            case 101:
                messageToReturn = "My..My best creation~!!!";
                break;
            case 102:
                messageToReturn = "Where have I miscalculated!? Maybe..  E doesn’t equal to mc power 3?";
                break;
            case 103:
                // This line runs only when the code is 103, so CharacterData.current is read for
                // this line alone. The variable's scope is the whole switch block, so the name
                // charType cannot be declared again in another case here.
                string charType = CharacterData.current.Type;

                // Exact, case-sensitive comparison on the type name. For example, "Cat" returns
                // the cat line, while "cat" or a null type matches no label and the method returns
                // null.
                switch (charType)
                {
                    case "Wolf":
                        messageToReturn = "Doc. Could you help check this thing out?";
                        break;
                    case "Bison":
                        messageToReturn = "Your steel is not even as strong as my muscles!";
                        break;
                    case "Panda":
                        messageToReturn = "…shame on the giant robot to lose a fight with a panda.";
                        break;
                    case "Whale":
                        messageToReturn = "Dr.Zappa, take a look at this strange machine.";
                        break;
                    case "Cat":
                        messageToReturn = "Doc, we brought the strange machine for you to examine. Meaw";
                        break;
                    case "Chameleon":
                        messageToReturn = "Doctor Zappa, take a look at this machine, please.";
                        break;
                    case "Rabbit":
                        messageToReturn = "Dear doc, check this out for us.";
                        break;
                    case "Mole":
                        messageToReturn = "It has to be powered by 2 ,doc. ( I used to read it in the library of the Light Palace.)";
                        break;
                    case "Monkey":
                        messageToReturn = "Magic is cooler than science. Oo-oo-ah-ah!";
                        break;
                    case "Penguin":
                        messageToReturn = "Doc. You've underestimated my fighting spirit! krah krah!";
                        break;
                    case "Sheep":
                        messageToReturn = "Doctor, we've got a strange machine for you to check out.";
                        break;
                    case "Bat":
                        messageToReturn = "How can that tasteless machine ever beat me.";
                        break;
                }
                // Leaves the outer switch after the type-based choice. Without this break the
                // section would not compile, because falling into case 104 is not allowed.
                break;
            // Codes 104 to 127 continue without gaps. Every code from 101 to 127 yields text, as
            // long as the type matches one of the twelve names when the code is 103.
            case 104:
                messageToReturn = "Ah! What have you brought here?";
                break;
            case 105:
                messageToReturn = "Let me see what's inside.";
                break;
            case 106:
                messageToReturn = "Oh..This..!?!";
                break;
            case 107:
                messageToReturn = "Oh..My Goodness! This is fantastic!!";
                break;
            case 108:
                messageToReturn = "An anti-gravity machine! Is it real!?";
                break;
            case 109:
                messageToReturn = "Awesome Awesome!!";
                break;
            case 110:
                messageToReturn = "Cool! Artificial Intelligence!";
                break;
            case 111:
                messageToReturn = "Huh!! What have you brought me? I've lucked out!";
                break;
            case 112:
                messageToReturn = "Heh!!";
                break;
            case 113:
                messageToReturn = "This is CRAZYYY!! It's an Ether reactor!!";
                break;
            case 114:
                messageToReturn = "How can a non-science thing like this be in here!?";
                break;
            case 115:
                messageToReturn = "Wh..Where have you gotten this!?";
                break;
            case 116:
                messageToReturn = "This Machine came from the other side of the scar of the earth.";
                break;
            case 117:
                messageToReturn = "Do you know anything about it, doctor!?";
                break;
            case 118:
                messageToReturn = "Know it?…Ha ha.. I know it more than the back of my hand!";
                break;
            case 119:
                messageToReturn = "This one is exactly like an artifact excavated from an ancient civilization.";
                break;
            case 120:
                messageToReturn = "Mechanical Science and technology nowadays are from the studies of ancient artifacts like this.";
                break;
            case 121:
                messageToReturn = "But we don't understand even half of their tech.";
                break;
            case 122:
                messageToReturn = "More importantly, we've never discovered a sample in perfect condition like this before.";
                break;
            case 123:
                messageToReturn = "This one is not an ancient object, It had just been made recently.";
                break;
            case 124:
                messageToReturn = "If you said it came from the other side…";
                break;
            case 125:
                messageToReturn = "...then this land is in great danger.";
                break;
            case 126:
                messageToReturn = "If you're interested to know more about the history…";
                break;
            case 127:
                messageToReturn = "...then ask Reggu for permission to enter the Secret Archives under the Light City's library!";
                break;
            
        }
        // Returns the chosen line, or null when the code is not in 101–127 or no type label
        // matched.
        return messageToReturn;

    }
}
