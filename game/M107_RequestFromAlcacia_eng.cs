/// <summary>
/// Maps codes to English text for the scene in which the player meets the god of light: 1–28 are
/// her monologue, and the 1xx blocks are lines from other characters before and around it. The
/// monologue reads in code order, and several sentences run across two codes. message starts null
/// and there is no default, so gaps such as 29, 105 or 123 return null.
/// </summary>
[System.Serializable]
public class M107_RequestFromAlcacia_eng : UnityEngine.MonoBehaviour {
	public static string getMessage(int code) {
		#region Text-Chat Message in M107
		string message = null;
		int cindex = code;
		switch(cindex) {
			//A4 - Alcacia - Monolouge, P.1-3, Backgrounded, Misty Light
			case 1:	
				// Codes 1 to 28 have no gaps, so each step from 1 up to 28 finds text, and 29 is
				// the first code that returns null.
				message = "Greeting fellow heroes..";
				break;
			
			case 2:	
				message = "I am Alcacia. The God of Light who protects this city.";
				break;
			
			case 3:	
				message = "I've asked general Boldas to find you for an urgent task.";
				break;
			
			case 4:	
				message = "You must have heard about the catastrophe 5000 years ago.";
				break;
			
			case 5:	
				message = "The result of that incident has wiped out many living things.";
				break;
			
			case 6:	
				message = "After time passed, the balance of nature has been restored.";
				break;
			
			case 7:	
				message = "Six Gods were born as protectors of each realm.";
				break;
			
			case 8:	
				// Codes 8 to 13 name one god each, six in all, matching the count given in 7.
				message = "The God of Fire, Muradin";
				break;
			
			case 9:	
				message = "The God of Land, Barberock";
				break;
			
			case 10:	
				message = "The God of Wind, Sunsun";
				break;
			
			case 11:	
				message = "The God of Water, Anemone";
				break;
			
			case 12:	
				message = "The God of Shadow, Zera";
				break;
			
			case 13:	
				message = "And I, the God of Light who has helped you created new civilation.";
				break;
			
			case 14:	
				// 14 and 15 form one sentence, as do 17 and 18, and 20 and 21; each first half
				// ends in an ellipsis.
				message = "With love and sacrifice from everyone..";
				break;
			
			case 15:	
				message = "..our land has been peaceful for thousands of years.";
				break;
			
			case 16:	
				message = "But now, we have come to face with another grave danger.";
				break;
			
			case 17:	
				message = "The same threat that has once destroyed the world..";
				break;
			
			case 18:	
				message = "..is re-awakening to lay waste on all living things.";
				break;
			
			case 19:	
				message = "I have searched the time stream for a way to prevent this.";
				break;
			
			case 20:	
				message = "And I have found that our only hope..";
				break;
			
			case 21:	
				message = "..is to unite the power of the six gods and 12 heroes.";
				break;
				
			case 22:	
				message = "So hear me.. heroes!";
				break;
			
			case 23:	
				message = "From now on, you must travel to meet the other five gods.";
				break;
			case 24:	
				// 24 continues the instruction begun in 23.
				message = "While learning and working hard to become true great heroes.";
				break;
			
			case 25:	
				message = "The road ahead will be full with dangerous obstacles.";
				break;
			
			case 26:	
				message = "But nothing is beyond your grasp if you work together.";
				break;
			
			case 27:	
				message = "May the power of the light be with you.";
				break;
			
			case 28:	
				message = "The fate of the world now rested in your hand.";
				break;
				
			case 101:
				// Codes 101 to 104 congratulate the player on the earlier test and send them
				// onward.
				message = "Congratulations! You have passed the General's test.";
				break;
			case 102:
				message = "Hurry up. The God of Light has been waitng for you.";
				break;
			case 103:
				message = "I've heard that she has an important task for you.";
				break;
			case 104:
				message = "Run to the end of this hall and go to the second floor.";
				break;
					
			case 111:
				// 111 is a single line of dots with no words.
				message = "......";
				break;
				
				
			case 121:
				// 121 and 122 are one shopkeeper's brief congratulations.
				message = "Ha Ha, so you are the new hero. Congratulation!";
				break;
			case 122:
				message = "Anyway. Come visit my shop sometimes, will ya?";
				break;
			
		
				
			case 131:
				// Codes 131 to 137 are the head mage's lines; 135 and 136 describe the clock the
				// mage watches over.
				message = "Oh..it's you! So you've been chosen, right?";
				break;
			case 132:
				message = "Good to know that you took to my advice seriously.";
				break;
			case 133:
				message = "I knew you were different from others.";
				break;
			case 134:
				message = "If you need any help. You can find me here.";
				break;
			case 135:
				message = "I am the head mage who watches over this Clock of Light.";
				break;
			case 136:
				message = "It collects light from pass and future for Alcacia's reading.";
				break;
			case 137:
				message = "But enough of that, Lady Alcacia is waiting for you.";
				break;
				
			case 141:
				// 141 and 142 are two scolding lines for a late arrival.
				message = "Hurry up! You are the last to arrive.";
				break;
			case 142:
				message = "You're too slow, everyone is waiting."; 
				break;
		}
		
		return message;
		#endregion
	}
}
