/*
 * Provides English lines for two codes, 101 and 102, each of which varies by the player's
 * character type, taken from CharacterData.current when the method runs. The method is static and
 * stateless, so results differ between calls only if that type changes. A code other than these
 * two, or a type outside the twelve names listed, returns null.
 */
using UnityEngine;

[System.Serializable]
public class M913_CarrierSite_eng : MonoBehaviour {

    /// <summary>
    /// Every result comes from an inner switch, so the character data is read for both valid codes.
    /// For any other code it is not read at all, and null is returned straight after the outer
    /// switch.
    /// </summary>
    public static string getMessage( int code )
    {
        string result = null;
        switch( code )
        {
            case 101:
                // Cat and Penguin return the same sentence for code 101, so matching text does not
                // mean a shared case. Each type is still matched on its own by exact,
                // case-sensitive name.
                switch(CharacterData.current.Type)
                {
                    case "Wolf":
                        result = "Is that...machines' ship?";
                        break;
                    case "Bison":
                        result = "Hmmmmmm... (What is that!?)";
                        break; 
                    case "Panda": 
                        result = "Hmm! They've secretly built such a big army here!?"; 
                        break; 
                    case "Whale":
                        result = "What's this? It's even larger than me! "; 
                        break; 
                    case "Cat":
                        result = "It must be this thing that brought those machines across the scar of the earth."; 
                        break; 
                    case "Chameleon":
                        result = "The ship? Oh, that's why...";
                        break; 
                    case "Rabbit":
                        result = "Wow~! This is like an army!"; 
                        break;
                    case "Mole":
                        result = "Oh~ This is...machines' ship! "; 
                        break; 
                    case "Monkey":
                        result = "Wow! What is that? So huge!"; 
                        break; 
                    case "Penguin":
                        result = "It must be this thing that brought those machines across the scar of the earth."; 
                        break; 
                    case "Sheep":
                        result = " If we destroy that gigantic machine...";
                        break;
                    case "Bat":
                        result = " So, the thing that brought the machines across the scar of the earth over here is you.";

                        break;
                }
                break;
            case 102: 
                // Code 102 repeats the twelve names used by code 101. A character type added to
                // one inner switch but not the other would get text for one code and null for the
                // other.
                switch(CharacterData.current.Type)
                {
                    case "Wolf":
                        result = " If we destroy that thing, it would weaken down their force a lot.";
                        break;
                    case "Bison":
                        result = "*Roar*! (You are the one who brought them here!?)   ";
                        break; 
                    case "Panda": 
                        result = " This is not your place! Get out of our land! "; 
                        break; 
                    case "Whale":
                        result = "..and it can swallow so many things. This is so cool!"; 
                        break; 
                    case "Cat":
                        result = "Don't even think about stealing my bed!"; 
                        break; 
                    case "Chameleon":
                        result = "It'll be useless to confront them. We'd better ambush and take down the big one first.";
                        break; 
                    case "Rabbit":
                        result = "Can our bullets do anything to it?"; 
                        break;
                    case "Mole":
                        result = "Incredible! I wish I could have one too!"; 
                        break; 
                    case "Monkey":
                        result = "If we can stop it, it would weaken their force a lot."; 
                        break; 
                    case "Penguin":
                        result = "You've made a mistake to come here! Krah krah"; 
                        break; 
                    case "Sheep":
                        result = " Hope they will retreat peacefully, so there wouldn't be any war.";
                        break;
                    case "Bat":
						result = "I'm going to give it a big slap as a souvenir!";
						break;
                }
                break;
        }
        return result;
    }

}
