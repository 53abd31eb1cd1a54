using UnityEngine;

/// <summary>
/// Dialogue for the letter quest, in four groups starting at 100, 121, 150 and 171; codes in the
/// gaps, such as 111, 130 or 175, return null.
/// </summary>
[System.Serializable]
public class Q1_LetterToBoldas_eng : MonoBehaviour {
		// 1 :( type 1 )

		//	 100-110 npc begin dialog 

		//	100	Hmm? The new trainee hero? Never seen your face around..
		//	101	Hi! Aren't you the Trainee Hero?
		//	102	I’m Red Panda. I'm here to assign the mission for Heroes.
		//	103	From now on. We may work on many task together.
		//	104	But before starting your mission.
		//	105	First,you should introduce yourself to Mr. Boldas.
		//	106	Mr.Boldas is the general of the Light city.
		//	107	He is at the cammand post on the street,to the center of the Light city.
		//	108	Easily spot. Where there many Panther soldiers are at.
		//	109	There will be a guy with a BIG sword and beard. That's the guy!
		//	110	This is the letter of recommendation, you can sign now.

		
		// 1 : ( type 2 ) 

		//  121-131 npc eplogue dialog      

		//	121	Hmm? What have you got for me?
		//	122	Oh! The letter of recommendation,so you are the trainee hero.
		//	123	I am Boldas the general of this Light city.
		//	124	You seem to be capable of helping Alcasia.
		//	125	Soon there will be a heroes tryout.
		//	126	Your duty now is to train hard.
		//	127	So that you can defend this Light city in the future.
		//	128	From now on there will be many challenge. Don't just give up!
		//	129	Go back to Memii and report that you have completed the task.
		//	131	You have met Mr.Boldas,havn't you?
		
		// 1 : ( type 3 )

		//	150-154 begin dialog when has already signed recommendation letter
		
		//	150	Hmm? Oh..it's you. What is your business here?
		//	151	Ahh… Again?!?
		//	152	Hero… I have a favor to ask.
		//	153	Actualy Mr.Boldas forgot to seal this paper.
		//	154	Can you get it to him?

		// 1 : ( type 4 ) 

		//  171-181 complete dialog  when get 10 rank royal badge

		//	171	Oh.. you again? What is it?
		//	172	Goodness...I forgot to seal the paper again??
		//	173	Sorry to bother you..
		//	174	Go back to Memii and report that you have completed the task.
		//	181	Has Mr.Boldas seled your paper yet?
		
		
		
    
    public static string getMessage(int code){
        // Codes go from 100 upward; 100 and 101 both open the first talk.
        string message = null;
        switch(code){
            // request dialog 
            case 100:
                message = "Hmm? The new trainee hero? Never seen your face around..";
                break;
            case 101:
                message = "Hi! Aren't you the Trainee Hero?";
                break;
            case 102:
                message = "I’m Red Panda. I'm here to assign the mission for Heroes.";
                break;
            case 103:
                message = "From now on. We may work on many task together.";
                break;
            case 104:
                message = "But before starting your mission.";
                break;
            case 105:
                message = "First,you should introduce yourself to Mr. Boldas.";
                break;
            case 106:
                message = "Mr.Boldas is the general of the Light city.";
                break;
            case 107:
                message = "He is at the cammand post on the street,to the center of the Light city.";
                break;
            case 108:
                message = "Easily spot. Where there many Panther soldiers are at.";
                break;
            case 109:
                message = "There will be a guy with a BIG sword and beard. That's the guy!";
                break;
			case 110:
                message = "This is the letter of recommendation, you can sign now.";
                break;
			
			case 121:
                message = "Hmm? What have you got for me?";
                break;
            case 122:
                message = "Oh! The letter of recommendation,so you are the trainee hero.";
                break;
            case 123:
                message = "I am Boldas the general of this Light city.";
                break;
            case 124:
                message = "You seem to be capable of helping Alcasia.";
                break;
            case 125:
                message = "Soon there will be a heroes tryout.";
                break;
            case 126:
                message = "Your duty now is to train hard.";
                break;
            case 127:
                message = "So that you can defend this Light city in the future.";
                break;
            case 128:
                message = "From now on there will be many challenge. Don't just give up!";
                break;
			case 129:
                message = "Go back to Memii and report that you have completed the task.";
                break;
			// 131 follows 129 with no 130 case; asking for 130 returns null.
			case 131:
                message = "You have met Mr.Boldas,havn't you?";
                break;
			
			
			case 150:
                message = "Hmm? Oh..it's you. What is your business here?";
                break;
            case 151:
                message = "Ahh… Again?!?";
                break;
            case 152:
                message = "Hero… I have a favor to ask.";
                break;
            case 153:
                message = "Actualy Mr.Boldas forgot to seal this paper.";
                break;
            case 154:
                message = "Can you get it to him?";
                break;
			
			case 171:
                message = "Oh.. you again? What is it?";
                break;
            case 172:
                message = "Goodness...I forgot to seal the paper again??";
                break;
            case 173:
                message = "Sorry to bother you..";
                break;
			case 174:
                // 174 has the same text as 129.
                message = "Go back to Memii and report that you have completed the task.";
                break;
			case 181:
                message = "Has Mr.Boldas seled your paper yet?";
                break;
			
			
			

		}
        // Null is returned when the code is not one of the cases above.
        return message;
        }
		
		}
