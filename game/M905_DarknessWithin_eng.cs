/*
 * Maps numeric codes to English dialogue lines through one static lookup that keeps no instance
 * state, so callers use getMessage on the type without creating a component. Most codes return
 * fixed text. Code 102 instead picks its line from the player's character type, read from
 * CharacterData.current at call time, so the same code can return different text if that value
 * changes between calls.
 */
using UnityEngine;

[System.Serializable]
public class M905_DarknessWithin_eng : MonoBehaviour {

    /// <summary>
    /// Any code outside 101 to 112, such as 100 or 113, matches no case and leaves result at its
    /// initial null, so callers that use the returned text must handle null.
    /// </summary>
    public static string getMessage( int code )
    {
        string result = null;
        switch( code )
        {
            case 101:
                result =  "..Forgive me, lord Zera.";
                break;
            case 102: 
                // Names are compared exactly, with case, so "wolf" or any type not listed leaves
                // result null. CharacterData.current is read only on this branch, so the other
                // codes never depend on it.
                switch(CharacterData.current.Type)
                {
                    case "Wolf":
                        result = "It's time to finish now, Shadow monster.";
                        break;
                    case "Bison":
                        result = "Arggg (Smash again)";
                        break; 
                    case "Panda": 
                        result = "You are a tough opponent. I will remember you."; 
                        break; 
                    case "Whale":
                        result = "Argg.. I was bit and now I'm sore all over."; 
                        break; 
                    case "Cat":
                        result = "A dog can not win a fight with a cat!"; 
                        break; 
                    case "Chameleon":
                        result = "It's done finally, Shadow monster.";
                        break; 
                    case "Rabbit":
                        result = "Where are you in a hurry to? I haven't waved the flag yet."; 
                        break;
                    case "Mole":
                        result = "(breathing hard) Need another smash?"; 
                        break; 
                    case "Monkey":
                        result = "Is he really dead? Oo-oo-ah-ah"; 
                        break; 
                    case "Penguin":
                        result = "Krah krah. I'm the best!"; 
                        break; 
                    case "Sheep":
                        result = "May you find the light.";
                        break;
                    case "Bat":
						result = "You'd better be my slave. Ho ho ho";
						break;
                }
                break;
            case 103: 
                result = "...The night will never end. What you have done is so worthless."; 
                break; 
            case 104: 
                result = "Th-This..Where is this place?"; 
                break; 
            case 105: 
                result = "Shadow came before light, and stays everywhere."; 
                break; 
            case 106: 
                result = "Heroes of the Light, I welcome you to the dimension of Shadow."; 
                break; 
            case 107: 
                result = "I am Zera, the god who is master of shadows and nights."; 
                break; 
            case 108: 
                result = "I know and see through every heart of every living thing."; 
                break; 
            case 109: 
                result = "Alcacia has made a mistake to put her expectation on you."; 
                break; 
            case 110: 
                result = "Arrogance, laziness, lukewarmness ";
                break; 
            case 111: 
                result = "The most harmful darkness is hidden in the shadow of your own heart."; 
                break; 
            case 112: 
                result = "Do you think you can overcome all of these things?";
                break; 
        }
        return result;
    }

}
