/*
 * Maps dialogue codes to English lines for one scene, in five blocks that start at 101, 201, 301,
 * 401 and 501. The 201 block puts the speaker's name and a colon inside the string itself; the
 * other blocks return bare text. Unknown codes return null, and no state is kept between calls.
 */
using UnityEngine;

[System.Serializable]
public class M801_LifeAsAGallonBot_eng : MonoBehaviour {

    public static string getMessage(int code)
    {
        // Stays null for any code that is not listed, including the gaps between blocks.
        string messageToReturn = null;

        switch (code)
        {
            case 101:
                messageToReturn = "Ha ha ha. Now I've got an idea for my new robot.";
                break;
            case 102:
                messageToReturn = "So wonderful, terrific, fabulous!";
                break;
            case 103:
                messageToReturn = "Hey, those tin men who are guarding the boiling room!";
                break;
            case 104:
                messageToReturn = "I'm going to accelerate the machine. Keep watching at the pipeline not to let them leak!";
                break;

            // Block 201–209: each line here starts with the speaker label, so a caller that shows
            // these strings as they are already shows the name.
            case 201:
                messageToReturn = "Zappa: Hey tin can! Why are you so slow! Hurry do your job!";
                break;
            case 202:
                messageToReturn = "Zappa: No fuel for slowpoke!";
                break;
            case 203:
                messageToReturn = "Zappa: Ha ha ha! C powered by 99 times 0!";
                break;
            case 204:
                messageToReturn = "Zappa: Yeahh! Excellent! Devil Kaiser Mk-II";
                break;
            case 205:
                messageToReturn = "Zappa: You heroes…Wait and see. Next time you'll be shocked.!";
                break;
            case 206:
                messageToReturn = "Zappa: You tin men, go get me some coconut water!";
                break;
            case 207:
                messageToReturn = "Zappa: I want a Golden fried rice for dinner tonight.";
                break;
            case 208:
                messageToReturn = "Zappa: Argg Devil Kaiser Mk-II has exploded!!";
                break;
            case 209:
                messageToReturn = "Zappa: Forget it!! Accelerate up to 450000% !!";
                break;

            // Block 301–304 returns bare text with no label.
            case 301:
                // The leading space is part of the returned text and is kept if the caller
                // displays the string unchanged.
                messageToReturn = " Hey down there! Don't be lazy!!";
                break;
            case 302:
                messageToReturn = "Tin men! No Fuel for you tonight!";
                break;
            case 303:
                messageToReturn = "Yikes!! Power lost.. What happened down there!!??";
                break;
            case 304:
                messageToReturn = "Arhhh! My Devil Kaiser Mk-III!";
                break;

            // Blocks 401–402 and 501–502 are short. Codes in between, such as 305, 403 or 500,
            // return null.
            case 401:
                messageToReturn = "My..My base!!!!!";
                break;
            case 402:
                messageToReturn = "You tin can!! I'll split you apart and make Mk-IV!";
                break;

            case 501:
                messageToReturn = "Wa-ha-ha It is done!! Shin Devil Kaiser!";
                break;
            case 502:
                messageToReturn = "This time…Moles will rule the world!!!";
                break;
        }
        // Null when the code was not one of the listed labels.
        return messageToReturn;

    }
}
