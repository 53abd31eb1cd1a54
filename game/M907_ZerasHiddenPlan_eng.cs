/*
 * Supplies English dialogue by code through one static method that callers reach on the type
 * itself. Codes 101 and 102 each branch again on CharacterData.current.Type, so the player's
 * character decides which line is shown. Codes 103 to 124 return one fixed line each, whatever the
 * character. Nothing is cached: the character type is read again on every call that needs it.
 */
using UnityEngine;

[System.Serializable]
public class M907_ZerasHiddenPlan_eng : MonoBehaviour {

    /// <summary>
    /// The outer switch only selects among the listed codes. An unlisted value such as 100 or 125
    /// matches nothing, so the initial null is returned and the caller must check for it.
    /// </summary>
    public static string getMessage( int code )
    {
        string result = null;
        switch( code )
        {
            case 101:
                // Twelve character types are matched here, each by exact, case-sensitive name. A
                // type outside this set gets null for code 101 rather than a default line.
                switch(CharacterData.current.Type)
                {
                    case "Wolf":
                        result = "...Success. We've got the part of the Ancient god back finally.";
                        break;
                    case "Bison":
                        result = "... (I can defeat a god?!!)";
                        break; 
                    case "Panda": 
                        result = "Haa! Panda's punch..kills even the shadow."; 
                        break; 
                    case "Whale":
                        result = "We've finally got the part of the Ancient god back!"; 
                        break; 
                    case "Cat":
                        result = "The Shadow god wasn't as scary as we expected. Meaw!"; 
                        break; 
                    case "Chameleon":
                        result = "...We're finished. We've got the part of the Ancient god back.";
                        break; 
                    case "Rabbit":
                        result = "Wow wow.. I could kill the Shadow god."; 
                        break;
                    case "Mole":
                        result = "We've got the part of the Ancient god back!"; 
                        break; 
                    case "Monkey":
                        result = "We've got the part of the Ancient god back. Oo-oo-ah-ah"; 
                        break; 
                    case "Penguin":
                        result = "We've got the part of the Ancient god back! Krah krah"; 
                        break; 
                    case "Sheep":
                        result = "...There might be shadows in everything, but we just have to believe in the light.";
                        break;
                    case "Bat":
						result = "I can't believe it. I could defeat the Shadow god?!";
						break;
                }
                // The outer break is required because C# forbids falling from one case section
                // into the next; without it this would not compile.
                break;
            case 102: 
                // This uses the same twelve names as code 101. A new character type must be added
                // to both inner switches, or it gets null from whichever one is missed.
                switch(CharacterData.current.Type)
                {
                    case "Wolf":
                        result = "It's because of the togetherness of all tails.";
                        break;
                    case "Bison":
                        result = "(I must have been underestimating my muscle strength too much!)";
                        break; 
                    case "Panda": 
                        result = "Hehe. Let's go challenge the Fire god next."; 
                        break; 
                    case "Whale":
                        result = "Let us hurry back to eat. I'm hungry."; 
                        break; 
                    case "Cat":
                        result = "Let's return the part of the Ancient god."; 
                        break; 
                    case "Chameleon":
                        result = "Let's hurry return this dangerous thing back to the palace.";
                        break; 
                    case "Rabbit":
                        result = "Let's hurry return the part of the Ancient god back."; 
                        break;
                    case "Mole":
                        result = "Even only one piece of it, can have this much power. This is really scary.."; 
                        break; 
                    case "Monkey":
                        result = "Let's hurry return it, and go find some bananas to eat."; 
                        break; 
                    case "Penguin":
                        result = "Even only one part can be this scary.."; 
                        break; 
                    case "Sheep":
                        result = "Our world will meet a better thing soon for sure.";
                        break;
                    case "Bat":
						result = "Then I get to be a god instead then.. Ho ho ho..";
                        break;
                }
                break;
            // From 103 onward no character lookup occurs, so these codes never touch
            // CharacterData.current and return the same text for every player.
            case 103: 
                result = "Italus, how long will you keep hiding?";
                break; 
            case 104: 
                result = "...It was a very fun play, lord Zera."; 
                break; 
            case 105: 
                result = "You can not deceive me. What exactly is your plan?"; 
                break; 
            case 106: 
                result = "Now heroes of the Light would have gone to tell everyone that I am dead."; 
                break; 
            case 107: 
                result = "And my real plan can eventually be started."; 
                break; 
            case 108: 
                result = "And if I'm going to expose this story, what would you do?"; 
                break; 
            case 109: 
                result = "ํYou arrogant hawk, you wouldn't do that."; 
                break; 
            case 110: 
                result = "Because one of the targets in my plan is to bring you here."; 
                break; 
            case 111: 
                result = "I know and see the shadow of your heart, I am sure that you will listen to me."; 
                break; 
            case 112: 
                result = "That's totally ridiculous! You think that I can ever betray lord Alcacia?!";
                break; 
            case 113: 
                result = "Enough. If you think you can stop me, then try it!"; 
                break; 
            case 114: 
                result = "Light that's too bright will only make you blind."; 
                break; 
            case 115: 
                result = "Many times, truth can only be found in the dark."; 
                break; 
            case 116: 
                result = "If you want to help Alcacia, you will only have to listen to me."; 
                break; 
            case 117: 
                result = "!!!?";
                break; 
            case 118: 
                result = "Do you think you can put your hope in those heroes?"; 
                break; 
            case 119: 
                result = "...But what Alcacia foretold has never been wrong before."; 
                break; 
            case 120: 
                result = "Hahaha sure. But are you sure that Alcacia will tell you everything? "; 
                break; 
            case 121: 
                result = "As long as there is shadow, I can see through hearts of all living things."; 
                break; 
            case 122: 
                result = "Italus, you are the tail who loves and respects Alcacia the most."; 
                break; 
            case 123: 
                result = "But if you really want to help her then.."; 
                break; 
            case 124: 
                result = "Try listening to the story that she has been keeping from you.";
                break;
        }
        // At most one case assigns result per call, so the value returned is either that line or
        // the untouched initial null.
        return result;
    }

}
