/*
 * Maps a numeric dialogue code to one fixed English line for a single scene. Its only member is a
 * static lookup, so callers use it through the class name and no instance or field is involved.
 * Codes fall into two numbered blocks, 101–104 and 201–236. Any other code, including zero or a
 * negative value, returns null, so a caller has to check for null before showing the text.
 */
using UnityEngine;

/// <summary>
/// getMessage is static, so it can be called without this component being attached to any
/// GameObject. The attribute and the base class play no part in the lookup, because the class holds
/// no instance data.
/// </summary>
[System.Serializable]
public class M607_MessageFromShadow_eng : MonoBehaviour {

    public static string getMessage(int code)
    {
        // Starts as null and stays null when no case matches. Null is the method's only sign that
        // a code is unknown.
        string messageToReturn = null;
        // The integer is compared exactly against each constant label. C# requires the labels to
        // be unique and does not allow one section to fall into the next, so adding a line means
        // adding a new case with an unused code and its own break.
        switch (code)
        {
            // Block 101–104 holds four consecutive lines; for example, getMessage(103) returns the
            // third line of this block.
            case 101:
                messageToReturn = "…ahh.. What's going on with me?";
                break;
            case 102:
                messageToReturn = "Oh…Right. Oh, this is terrible. I was going to go send a message to the God of Light.";
                break;
            case 103:
                messageToReturn = "The Shades are going to come here… You must warn her immediately!";
                break;
            case 104:
                messageToReturn = "Seems like I just dreamed that I was gored by Bison..";
                break;
            // Block 201–236 has no gaps. Every code from 201 through 236 returns text, and 237
            // returns null.
            case 201:
                messageToReturn = "Stop! Shades! What are you planning to do!?";
                break;
            case 202:
                messageToReturn = "Do you wish to declare war against The Light city?";
                break;
            case 203:
                messageToReturn = "That's alright, Italus. Let me handle this.";
                break;
            case 204:
                messageToReturn = "Shades, Tell me what's the reason behind this attack.";
                break;
            case 205:
                messageToReturn = "…We…have…received….orders from our master, Zera, the God of Shadow.";
                break;
            case 206:
                messageToReturn = "This…is…the declaration of war between the city of light and the shadow realm.";
                break;
            case 207:
                messageToReturn = "From…this …moment on, all Shades and animals beneath Lord Zera's order...";
                break;
            case 208:
                messageToReturn = "will…do…anything to stop the plan of the city of light.";
                break;
            case 209:
                messageToReturn = "W..What did you say!?!";
                break;
            case 210:
                messageToReturn = "Don't you realize that we are about to face a severe situation!?";
                break;
            case 211:
                messageToReturn = "..Oh…lord…of the Light.";
                break;
            case 212:
                messageToReturn = "By your power, you must have already known that the Shadow realm will obstruct you.";
                break;
            // Returns a string made only of dots rather than null, so a caller that stops at null
            // will still show this line.
            case 213:
                messageToReturn = ".....";
                break;
            case 214:
                messageToReturn = "…Even….so….You can not stop us.";
                break;
            case 215:
                messageToReturn = "Heroes… hear...the lord..of..shadow's...words.";
                break;
            case 216:
                messageToReturn = "..Al..ca…cia may see the pulse of time.";
                break;
            case 217:
                messageToReturn = "…But…she…can not determine the future.";
                break;
            case 218:
                messageToReturn = "Your…dear…god of light, can't even tell you...";
                break;
            case 219:
                messageToReturn = "what's going to happen soon...";
                break;
            case 220:
                messageToReturn = "…For…those…words themselves will change the pulse of time.";
                break;
            case 221:
                messageToReturn = "..Al..ca..cia only decided what she thinks...";
                break;
            case 222:
                messageToReturn = "it would be the safest path for you.";
                break;
            case 223:
                messageToReturn = "Shades! How dare you!!";
                break;
            case 224:
                messageToReturn = "Yahhhhhh!!! Thousand Shots!";
                break;
            case 225:
                messageToReturn = "eh..eh. My task is done.";
                break;
            case 226:
                messageToReturn = "Remember this..There is always a shadow wherever there is light.";
                break;
            case 227:
                messageToReturn = "......";
                break;
            case 228:
                messageToReturn = "God of Light, are you alright?";
                break;
            case 229:
                messageToReturn = "…Dear heroes.";
                break;
            case 230:
                messageToReturn = "What the god of shadow said is true, even I can not control the fate.";
                break;
            case 231:
                messageToReturn = "The future is determined by the fates of all creations.";
                break;
            case 232:
                messageToReturn = "Every living thing, big or small, always effects each other's fate.";
                break;
            case 233:
                messageToReturn = "I can not tell you much. Just know that your fates...";
                break;
            case 234:
                messageToReturn = "will surely determine the direction of this world.";
                break;
            case 235:
                messageToReturn = "I can only hope that when the time has come, you will be ready to bear this task.";
                break;
            case 236:
                messageToReturn = "For now, you must prepare yourself for that matter.";
                break;
            
        }
        // This is the only exit, for matched and unmatched codes alike.
        return messageToReturn;

    }
}
