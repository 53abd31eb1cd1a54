/*
 * Maps numeric codes to English lines for speakers around a palace area, through one static switch
 * that keeps no state. Codes fall into blocks by hundreds: 101 to 109, 201 to 209, 301 to 309, and
 * a long block from 401 to 479 that the headings in the code split among several speakers.
 * Unlisted codes such as 100, 205, 410 or 480 return null.
 */
using UnityEngine;

/// <summary>
/// No fields exist, so the serializable attribute gives nothing to store, and all use goes through
/// the static method.
/// </summary>
[System.Serializable]
public class T55_LightPalace_eng : MonoBehaviour {
		
		
		/// <summary>
		/// Accepts any int and never throws; the result depends only on the code passed.
		/// </summary>
		public static string getMessage(int code){
		
		  // Starts as null so that an unmatched code comes back as null, and callers must check
		  // for it before showing the text.
		  string message = null;
        // Cases are matched by value, so their written order and indentation do not matter: 204
        // appears before 203 and 432 appears below 436, yet each returns its own line.
        switch(code){

			// 10x Lord Alossa 
            case 101:
                // 101 and 102 give identical text, but they are separate cases, so changing one
                // leaves the other as it is.
                message = "May the force of light be with you.";
                break;
			case 102:
                message = "May the force of light be with you.";
                break;
			case 103:
                message = "May you conquer all perils.";
                break;
			case 104:
                message = "May you have the courage to stand against all obstacles.";
                break;
			case 105:
                message = "I'll be praying for your safe journey.";
                break;
			case 106:
                message = "Start your journey, learn and grow.";
                break;
			case 107:
                message = "Your experiences will determine the fate of the world.";
                break;
			case 108:
                message = "Future is the combination of fates of all creations.";
                break;
			case 109:
                message = "…Light and Shadow belong together.";
                break;
			
			//20x  Fortune Temple
		
			 case 201:
                // 201 and 202 likewise share one line in two separate cases.
                message = "This is the clock of fate.";
                break;
				
			 case 202:
                message = "This is the clock of fate.";
                break;
				
				
			case 204:
                message = "This clock works by Alcacia's sorcery power.";
                break;
			
			case 203:
                message = "Fate is complicate and changeable at all time.";
                break;
				
			// There is no case for 205, so the temple block returns null at 205 even though 204
			// and 206 have text.
			case 206:
                message = "Even Alcacia can not control the future.";
                break;
			case 207:
                message = "Like a river, we can only look at the current of future.";
                break;
		
		case 208:
                message = "This temple floats by Alcacia's magic power.";
                break;
		case 209:
                message = "Though we have many ancient artifacts, we still can't understand the ancient tribe.";
                break;
		
			// 30x Library
			
			 case 301:
                // 301 to 309 form a complete run of nine codes with no gap.
                message = "These books are so hard.";
                break;
		case 302:
                message = "I heard that it's the magic of the lost tribe.";
                break;
		case 303:
                message = "Master Reggu said that the lost tribe had a lot of magic.";
                break;
		case 304:
                message = "Master Reggu said that this magic can even change the world.";
                break;
		case 305:
                message = "I've heard that the lost tribe used thunders as their main power source.";
                break;
		case 306:
                message = "It used to be Giant steel birds that flown with incredibly speed.";
                break;
		case 307:
                message = "It used to be a Giant pillar that could fly to the stars.";
                break;
		
		case 308:
                message = "I've heard that there was an artificial intelligence box which can answer any question.";
                break;
		
		case 309:
                message = "I wonder how can a tribe with this kind of technology suddenly disappeared.";
                break;
		
		// 40 x Historian
		
		case 401:
                // The 4xx block skips each multiple of ten: 410, 420, 430, 440, 450, 460 and 470
                // have no case and return null, so the runs are 401 to 409, 411 to 419 and so on.
                message = "Energy = mc^2";
                break;
		
		case 402:
                message = "Force = ma";
                break;
		
		case 403:
                message = "Gravity = G (m1 m2 / r^2)";
                break;
		
		case 404:
                message = "Pi = 3.1459265358979323846...";
                break;
		
		case 405:
                message = "Blackhole Entropy= (kc^3A) / 4hG";
                break;
		
		case 406:
                message = "Information Entropy= -H (sigma pk log pk)";
                break;
		
		case 407:
                message = "Magnetic Force : uH = curl(A)";
                break;
		
		case 408:
                message = "Partical Energy = (p^2 /2m) + V";
                break;
		
		case 409:
                message = "e^(i Pi) = -1";
                break;
		
		case 411:
                // The number before the colon is part of the string and is not parsed or used by
                // this method.
                message = "137000MA : The birth of heaven";
                break;
		
		case 412:
                message = "45400MA : The birth of land";
                break;
		
		case 413:
                message = "4000MA : The birth of Life.";
                break;
		
		case 414:
                message = "2500MA : The age of Plant.";
                break;
		
		case 415:
                message = "500MA : The age of Fish.";
                break;
		
		case 416:
                message = "230MA : The age of Dragon.";
                break;
		
		case 417:
                message = "2.5M : The age of Stone, Metal, Lead and Copper";
                break;
		
		case 418:
                message = "20C : The age of war, Pillar to the sky and artificial intelligence.";
                break;
		
		case 419:
                message = "21C : The age of Robot and the Extinction.";
                break;
		
		
		//50  :  Recearcher
		case 421:
                // The headings from here count 50, 60, 70 and up, but the codes keep the 4xx
                // numbering, so the lines under the 50 heading use 421 to 429, not 501 to 509.
                message = "...Imagine there's no countries..it isn't hard to do..";
                break;
		
		case 422:
                message = "..being my brother, it doesn't matter if you're black or white";
                break;
		
		case 423:
                message = "...Just beat it, No one wants to be defeated..";
                break;
		
		case 424:
                message = "...you can’t fool all of the people all of the time.";
                break;
		
		case 425:
                message = "how many ears must one man have before he can hear people cry..";
                break;
		
		case 426:
                message = "..Love is old. Love is new. Love is all. Love is you..";
                break;
		
		case 427:
                message = "…It may be the wonder of the deepest of thought, why..";
                break;
		
		case 428:
                message = "…Beauty, Love is a natural thing…";
                break;
		
		case 429:
                message = "…To see the truth, do not imprison the fact that you see, do not imprison beauty…";
                break;
		
		case 431:
                message = "To be or not to be– that is the question";
                break;
		
		case 433:
                message = "..O life? Answer. That you are here—that life exists,..";
                break;
		
		case 434:
                message = "I found myself in dark woods, the right road lost.,,";
                break;
		
		case 435:
                message = "You are a king by your own fireside...";
                break;
		
		case 436:
                message = "In a hole in the ground there lived a hobbit..";
                break;
		
		
		
		// 60  : tips
		case 432:
                // 432 is written here, below 436, but lookup by value still finds it; 442 has no
                // case at all, so the 44x run returns null for 442.
                message = "He who loses money, loses much. He who loses a friend, loses more. He who loses faith, loses all.";
                break;
		
		
		case 437:
                message = "No sacrifice, no victory.";
                break;
		
		case 438:
                message = "Failure is only the opportunity to more intelligently begin again.";
                break;
		
		case 439:
                message = "Everyone has both strength and weakness, you don't have to be perfect all the time.";
                break;
		
		
		// 441 follows 439 in the source, and 440 between them returns null, as the other multiples
		// of ten in this block do.
		case 441:
                message = "We can eliminate enemy by make them our allies, can't we?";
                break;
		
		case 443:
                message = "Be silent though you were suspect to be dumb. Better than talk and being one.";
                break;
		
		case 444:
                message = "Characteristic is essence. Glory is just a shadow and dust.";
                break;
		
		case 445:
                message = "…Everyone wants to live long, but no one wants to get old.";
                break;
		
		case 446:
                message = "The important thing is not the years in your life , but the life you live in these years.";
                break;
		
		case 447:
                message = "I'll do what best I know, the best I can, til' my last breath.";
                break;
		
		case 448:
                message = "When you understand that there's nothing missing in your life, the whole world is your.";
                break;
		
		case 449:
                message = "When you understand that there's nothing missing in your life, the whole world is your.";
                break;
		
		
			
			//  70 : Quote by warrior 
		case 451:
                message = "Do not ruin others hope, because it might be all they have left.";
                break;
		
		case 452:
                message = "Listen carefully, best chance may come like a whisper of the wind.";
                break;
		
		case 453:
                message = "Give everyone a second chance, but not a third one..";
                break;
		case 454:
                message = "We do not fight cruel men.. But we fight the cruelty inside of men.";
                break;
			
			// 80 : quote by lonely-master
			case 455:
                // Codes under this heading continue from 455, so 451 to 454 and 455 to 459 share
                // the 45x decade but sit under different headings.
                message = "Be humble, they have done many successes since we weren't born.";
                break;
			case 456:
                message = "Be serious and hard on yourself, but kind and gentle to others.";
                break;
			case 457:
                message = "Think big…but fill it with joy and fun too.";
                break;
			case 458:
                message = "Remember, all types of news has been twisted.";
                break;
			case 459:
                message = "…no one can make everyone perfect…";
                break;
			
			// 90 : quote by Ms.Purple 
			case 461:
                // All of 461 to 469 and 471 to 479 return the same line, so within these two runs
                // the code passed does not change the text shown.
                message = "…In the name of the moon. I will punish you!";
                break;
			case 462:
                message = "…In the name of the moon. I will punish you!";
                break;
			case 463:
                message = "…In the name of the moon. I will punish you!";
                break;
			case 464:
                message = "…In the name of the moon. I will punish you!";
                break;
			case 465:
                message = "…In the name of the moon. I will punish you!";
                break;
			case 466:
                message = "…In the name of the moon. I will punish you!";
                break;
			case 467:
                message = "…In the name of the moon. I will punish you!";
                break;
			case 468:
                message = "…In the name of the moon. I will punish you!";
                break;
			case 469:
                message = "…In the name of the moon. I will punish you!";
                break;
			
			//  100 : quote from Ms.Pink :teacher: admire sailormoon 
			case 471:
                message = "…In the name of the moon. I will punish you!";
                break;
			case 472:
                message = "…In the name of the moon. I will punish you!";
                break;
			case 473:
                message = "…In the name of the moon. I will punish you!";
                break;
			case 474:
                message = "…In the name of the moon. I will punish you!";
                break;
			case 475:
                message = "…In the name of the moon. I will punish you!";
                break;
					
			case 476:
                message = "…In the name of the moon. I will punish you!";
                break;
			case 477:
                message = "…In the name of the moon. I will punish you!";
                break;
			case 478:
                message = "…In the name of the moon. I will punish you!";
                break;
			case 479:
                message = "…In the name of the moon. I will punish you!";
                break;
			
			
		
				
		}
     
        // Returns the assigned text or null; there is no other exit from the method.
        return message;
        
		}
		
		}
