/*
 * Static lookup from a dialogue code to an English line for one scene, using blocks 101–104 and
 * 201–204. Any other code returns null. No state is kept, so calls can be made in any order.
 */
using UnityEngine;

[System.Serializable]
public class M701_StrangeNewFoe_eng : MonoBehaviour {

    public static string getMessage(int code)
    {
        // Stays null unless one of the eight cases assigns it.
        string messageToReturn = null;
        switch (code)
        {

            case 101:
                messageToReturn = "Jerboas said that they found that machine around here.";
                break;
            case 102:
                messageToReturn = "It's a narrow way here. Soon, those machines will have to come through this for sure.";
                break;
            case 103:
                messageToReturn = "Watch out for the bugs around here. They are quite aggressive.";
                break;
            case 104:
                messageToReturn = "This is strange…I feel like I've seen these machines somewhere before..";
                break;

            // The second block restarts at 201 rather than continuing at 105, so the hundreds
            // digit tells which group a code belongs to.
            case 201:
                messageToReturn = "This is the place where we saw that weird machine.";
                break;
            case 202:
                messageToReturn = "It unleashes the Blue ray when we get close to it.";
                break;
            case 203:
                messageToReturn = "Many of us couldn't escape in time. Our tails are all burned!";
                break;
            case 204:
                messageToReturn = "Be careful.";
                break;
        }
        return messageToReturn;

    }
}
