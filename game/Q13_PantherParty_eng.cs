/*
 * Maps a numeric dialog code to one English line of a quest conversation about fetching milk for a
 * party. It does this through a single static lookup that needs no instance, scene object or prior
 * call. Codes are grouped by tens, and within a group the last digit gives the line order, so 1321
 * to 1325 form one five-line exchange. There are two parallel sets, 1301 to 1344 and 1351 to 1394,
 * which repeat much of the same wording with different bottle counts. Any code without a case,
 * such as 1300 or 1307, yields null.
 */
using UnityEngine;

/// <summary>
/// The class declares no fields, so the serializable attribute gives nothing to store, and
/// getMessage is static, so no instance is needed to call it.
/// </summary>
[System.Serializable]
public class Q13_PantherParty_eng : MonoBehaviour {
    
    //   1301-1400 type 1 : request
    //   1401-1500 type 2 : accept
    //   1501-1600 type 3 : reject
    //   1601-1700 type 4 : first check QUEST_ITEM (when doing)
    //   1701-1800 type 5 : thank confirm-completed dialog  
    //   1801-1900 type 6 : reward-rejected dialog
    
    public static string getMessage(int code){
        // Starts as null so that a code matching no case falls through the switch and comes back
        // as null rather than as an empty string; callers must test for null before showing the
        // text.
        string message = null;
        // Each case only assigns and breaks, so the order of cases does not affect the result, and
        // C# rejects two cases with the same value, so each code has at most one text.
        switch(code){
            // request dialog 
            case 1301:
                message = "Hey Hero~.";
                break;
            case 1302:
                message = "The request this time is not so challenge so… nothing to worry.";
                break;
            case 1303:
                message = "I just need you to prepare some drink.";
                break;
            case 1304:
                message = "For the party before we get off work.";
                break;
            case 1305:
                // The count here is text only and nothing in this method checks an inventory; in
                // this first set the request is 4 bottles and 1324 adds 2 more, for 6 in all.
                message = "A milk then. I need 4 bottles of milk.";
                break;
            case 1306:
                message = "Sooooo ~simple job like this,it suits you.";
                break;
			// 1311 opens the next group, and there are no cases for 1307 to 1310, so reading
			// upward from 1301 reaches null at 1307 before this group.
			case 1311:
                message = "Today is Our Big Day.";
                break;
            case 1312:
                message = "My friends want to have beverage ready.";
                break;
            case 1313:
                message = "So that we can celebrate right after get off work.";
                break;
            case 1314:
                message = "Just do that.ok?";
                break;
			case 1321:
                message = "You are slower than I expected, hero~.";
                break;
            case 1322:
                message = "I forgot. Today 'he' will join us too.";
                break;
            case 1323:
                message = "And 'he' is very big and drink a lot too. 4 bottles may not be enough.";
                break;
            case 1324:
                // The second set's counterpart is 1373, which adds one bottle to 7 for 8 in all,
                // against 4 plus 2 here.
                message = "Just get me 2 more bottles.";
                break;
            case 1325:
                message = "It's almost time. You must hurry.";
                break;
			case 1331:
                message = "This is almost time to get off work, hero~.";
                break;
            case 1332:
                message = "Soooooo~simple thing like this.";
                break;
            case 1333:
                message = "Why did you have to make things so complicated.";
                break;
            case 1334:
                message = "Well… Atleast you've got them all.";
                break;
            case 1335:
                message = "About the reward, just talk to my frind.";
                break;
			case 1341:
                message = "Thank you very much.";
                break;
            case 1342:
                message = "Now we can enjoy our pay day party.";
                break;
            case 1343:
                message = "The reward is somehing that I've found around here but cann;t find the owner.";
                break;
            case 1344:
                message = "You better take it then. Ileft it with Memii.";
                break;
			// 1351 starts the second set; 1351 to 1354 and 1356 hold the same text as 1301 to 1304
			// and 1306, so a wording change to one of them leaves its twin as it was; only 1355
			// differs, asking for 7 bottles.
			case 1351:
                message = "Hey Hero~.";
                break;
            case 1352:
                message = "The request this time is not so challenge so… nothing to worry.";
                break;
            case 1353:
                message = "I just need you to prepare some drink.";
                break;
            case 1354:
                message = "For the party before we get off work.";
                break;
            case 1355:
                message = "A milk then. I need 7 bottles of milk.";
                break;
            case 1356:
                message = "Sooooo ~simple job like this,it suits you.";
                break;
			
			case 1361:
                message = "We rarely get a chance to celebrate all together.";
                break;
            case 1362:
                message = "My friends want to have beverage ready.";
                break;
            case 1363:
                message = "So that we can celebrate right after get off work.";
                break;
            case 1364:
                message = "Just do that.ok?";
                break;
			
			case 1371:
                message = "You are slower than I expected, hero~.";
                break;
            case 1372:
                message = "I just realized that I have miscounted 1 person.";
                break;
            case 1373:
                message = "Just get me 1 more bottle then.";
                break;
            case 1374:
                message = "It's almost time. You must hurry.";
                break;
			case 1381:
                message = "This is almost time to get off work, hero~.";
                break;
            case 1382:
                message = "Soooooo~simple thing like this.";
                break;
            case 1383:
                message = "Why did you have to make things so complicated.";
                break;
            case 1384:
                message = "Well… Atleast you've got them all.";
                break;
            case 1385:
                message = "About the reward, just talk to my frind.";
                break;
			case 1391:
                message = "Thank you very much.";
                break;
            case 1392:
                message = "Now we can enjoy our party and watch soccer game.";
                break;
            case 1393:
                message = "I think my favorite will not lose. I can bet on that.";
                break;
            case 1394:
                message = "About the reward. I left it with Memii.";
                break;	
			
        }
        // Returns the chosen text exactly as written, or null when no case matched.
        return message;
        }
		
		}
