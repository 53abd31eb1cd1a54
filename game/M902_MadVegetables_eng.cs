/*
 * Maps dialogue codes for one scene to English lines in two blocks, 101–104 and 201–202. Each
 * listed code returns one fixed string. Anything else returns null, and the method is stateless.
 */
using UnityEngine;

[System.Serializable]
public class M902_MadVegetables_eng : MonoBehaviour {

    public static string getMessage(int code)
    {
        // Stays null for codes outside the two blocks.
        string messageToReturn = null;

        switch (code)
        {
            case 101:
                messageToReturn = "Arg! I've asked lord Reggu to make the veggies stronger.";
                break;
            case 102:
                messageToReturn = "But now they are insanely strong. They punched my eyes, and now they're green and bruised!";
                break;
            case 103:
                messageToReturn = "Please help me catch them back to lord Reggu.";
                break;


            // Code 104 follows 103 directly. The blank lines above do not start a new block.
            case 104:
                messageToReturn = "I really wonder what medicine did lord Reggu give them!?";
                break;
            // Second block, 201–202. Code 203 returns null.
            case 201:
                messageToReturn = "Wow.. This means the veggies might be able to survive the war.";
                break;
            case 202:
                messageToReturn = "It might be us who won't survive instead!";
                break;
        }
        return messageToReturn;

    }
}
