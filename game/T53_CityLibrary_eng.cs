/*
 * Returns one English hint line for a numeric code through a single static switch, with no state
 * and no required call order. Apart from code 1, the hints come in groups of five that share a
 * tens digit, from 101 to 105 up to 221 to 225. Each code is therefore group × 10 + position, with
 * position 1 to 5. Codes outside these sets, such as 0, 100, 106 or 226, return null.
 */
using UnityEngine;

/// <summary>
/// The class holds no fields, so the serializable attribute and the MonoBehaviour base add no
/// stored data, and the lookup is called through the type name without an instance.
/// </summary>
[System.Serializable]
public class T53_CityLibrary_eng : MonoBehaviour
{
    /// <summary>
    /// Takes any int, negative values included, and never throws; only the listed codes yield text.
    /// </summary>
    public static string getMessage(int code){
        // Null, not an empty string, marks an unknown code, so callers must test for it before
        // use.
        string message = null;
        // Each group of ten fills only positions 1 to 5, so 106 to 110, 116 to 120 and the like
        // fall through to null; for example, group 19 gives 191 to 195, and 196 returns null.
        switch(code){

            // all dialog in this class are hint that give to player //
            //1x  type 1: alert
            case 1:
                // Code 1 stands apart from the grouped hints and is the only code below 101.
                message = "Go back to get more ranks first, then come back.";
                break;
            
		    // 10x type 2-1 : hint that help identify stories 
            case 101:
                message = "Never hope that you'll ever find justice in your life.";
                break;
            case 102:
                message = "Life in the reality is too hard to be yourself.";
                break;
            case 103:
                message = "Destroy your enemies by making them your friends.";
                break;
            case 104:
                message = "Imagination is more important than knowledge.";
                break;
            case 105:
                message = "Small children give you headache; big children give you heartache.";
                break;
			
			// 11x  type 2-2 : hint that help feel in/understand the stories
		    case 111:
                // Hints 111 to 115 follow 101 to 105 in the source, but there are no cases for 106
                // to 110, so the group codes are not contiguous.
                message = "Well begun is half done.";
                 break;
            case 112:
                message = "There is still defect in what is perfect.";
                break;
            case 113:
                message = "What is flaw, is actually already perfect.";
				break;
            case 114:
                message = "When you play games with children, just let them win.";
                break;
            case 115:
                message = "Remember that all kinds of news have already been distorted.";
				break;
				
			// 12x  type 3 : content about battle (general)
			 case 121:
                message = "A large body is not only a big target, it's also a big obstruction.";
                break;
           case 122:
                message = "A bullet or any straight line shot can be avoided by only shifting.";
                break;
           case 123:
                // Returned exactly as written, trailing space included, so any trimming has to
                // happen where the text is displayed.
                message = "If you fall during casting spell or preparing anything, its result will be cancelled. ";
                break;
           case 124:
               message = "Don't be scared of thing that's vanished. Eyes, heart, and radar are another good helpers.";
				 break;
           case 125:
                message = "We depend on each other, so don't leave your teammate just because of being high-spirited.";
				 break;
			   
			// Animal Quote from Lord Alssa
			// 13x type 1 : charactor quote  = who say
			   case 131:
                // The speaker's name is part of the string itself, after the dots, so a caller
                // cannot read it separately from the line.
                message = "Speed is number one, safety, we don't care...Gaza ";
                break;
           case 132:
                message = "If I'm going to get fat, it's because of delicious food...Jamon ";
                break;
           case 133:
                message = "Isn't there any mole around here to play with?..Razan ";
                break;
           case 134:
                message = "Who says that Barn Owl brings you bad luck? That's slandering...Linlin ";
                break;
           case 135:
               message = "Empty trash... Guess penguins must have been rummaged through trash for something to eat.";
				 break;
			// 14x type 2 : item quote  - know some knowledge ?
			 case 141: 
                // 141 and 142 open with the same clause but differ after it, so they are distinct
                // entries and editing one leaves the other unchanged.
                message = "Some kinds of items are worthless, but if they are transformed, they will gain some value.";
                break;
           case 142:
                message = "Some kinds of items are worthless, but they can be raw materials in the manufacturing by moles and rabbits.";
                break;
           case 143:
                message = "Items that are produced from moles or rabbits can't be found anywhere else.";
                break;
           case 144:
                message = "Any mole or rabbit that has never learned producing skill will not be able to produce special item.";
                break;
           case 145:
               message = "It's surprising how moles and rabbits can gain more successful rate by giving them extra money!!! ";
				 break;	
			
			 // The 15x group has no heading comment, unlike its neighbours, but it follows the
			 // same five-code pattern, 151 to 155.
			 case 151: 
                message = "Lord Alcacia likes to drink milk tea.";
                break;
           case 152:
                message = "Mr. Gotan goat has always gotten bad lucks since the beginning.";
                break;
           case 153:
                message = "Which one is stronger between Arbette's weapon and Stein's armor?";
                break;
           case 154:
                message = "How many Red Panda are there in this family?";
                break;
           case 155:
               message = "Mr.Raccoon in the middle who is bigger than everyone else, is he the head?";
				 break;	
			 // 16x type 3 : README MISSION
			  case 161: 
                message = "Each mission will have many different rules and goals.";
                break;
           case 162:
                message = "Even though each mission can be played alone, but it will be more fun to join with others.";
                break;
           case 163:
                message = "Being polite during the mission is something you should do.";
                break;
           case 164:
                message = "The level you'll get when finish the mission is evaluated by time and score that you've made during the mission.";
                break;
           case 165:
               message = "Some items will only appear when you make a very high grade.";
				 break;	
				 
			 // 17x type 4 : README QUEST CHANNEL
			  case 171: 
                message = "To do a quest, we can provide some materials before.";
                break;
           case 172:
                message = "Some items can only be found from doing quest.";
                break;
           case 173:
                message = "Every item is valuable because you might need to use it for some quest.";
                break;
           case 174:
                message = "Many quests can be repeated, but only the ones that show in the list.";
                break;
           case 175:
               message = "You can cancel the quest by returning to talk to Mimi to ask for cancellation." ;
				 break;	
				 
			// 18x type 5  : power related item
			 case 181: 
                message = "There are 4 types of power recover items which are medicine, food, drink, and snacks.";
                break;
           case 182:
                message = "Each type of recover power item will be used in different occasion depending on its type.";
                break;
           case 183:
                message = "Some recover power item type food can recover power more than 1 type.";
                break;
           case 184:
                message = "Some type of food make you gain statuses when eat it.";
                break;
           case 185:
               message = "Try a slice of sandwiches, and you'll like it...by Jamon and Cola ";
				 break;	
				 
			  // 19x type 6 : equipment 
		 	 case 191: 
                // These lines state equipment rules, but the method enforces none of them; it only
                // returns text.
                message = "Items with letter U could not be worn by anybody except the owner.";
                break;
           case 192:
                message = "You can remove the U icon by the Renew item.";
                break;
           case 193:
                message = "Replica is putting secondary equipment statuses on primary equipment.";
                break;
           case 194:
                message = "There's a chance to get up to 3 slots each time of a compounding equipments.";
                break;
           case 195:
               message = "You will always get 3 units of food every time you cook with uncle Jamon.";
				 break;	
			
			// 20x type 7 : Keep Fresh   
			 case 201: 
                message = "The best way of resting is to get enough sleep.";
                break;
           case 202:
                message = "Stress is like trash, keeping it will only get rot.";
                break;
           case 203:
                message = "Some problem isn't to be handled alone.";
                break;
           case 204:
                message = "Body and soul need to go together. Give attention to them equally.";
                break;
           case 205:
               message = "There's a way out to any problem, only if you can find it or not.";
				 break;	
			
			// 21x type 8 : Relax
			  case 211: 
                message = "It can help resting your eyes by looking at distant green objects.";
                break;
           case 212:
                message = "The amount of water we should drink each day is = our body weight x30 cc. ";
                break;
           case 213:
                message = "Nice aroma like Lavender can help relaxing your mind.";
                break;
           case 214:
                message = "Walking is also a good exercise, so don't be lazy to walk.";
                break;
           case 215:
               // Begins with a space, which is returned as part of the string.
               message = " Exercise releases endorphins in the brain which causes us to feel happy.";
				 break;	
			
			// 22x type 9 : Give me a prize
		 	 case 221: 
                // 221 to 225 is the highest group, so 226 and every larger code return null.
                message = "La la la ~~~";
                break;
           case 222:
                message = "100000 volts of electricity!!! ";
                break;
           case 223:
                message = "You must collect all of 7 marbles with stars, and your wish will come true.";
                break;
           case 224:
                message = "Roto sword and Roto armor are the Roto legendary set.";
                break;
           case 225:
               message = "If you switch to my side, I'll give you half of the world. Agree? ";
				 break;	
        }
        // Returns the assigned text or null; the method has no other exit.
        return message;
    }
}
