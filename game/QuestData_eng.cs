/*
 * Fills in the text of a quest record for a numeric quest code. Each case writes four strings: a
 * description and objective in des and obj, and a second pair in des2 and obj2 whose wording reads
 * as a repeat of the same quest, often with larger counts. Codes 1 to 56 each have a case, and any
 * other code gets a fallback that points the player to Mimi. The method is static and keeps no
 * state, so the text written depends only on nCode.
 */
using UnityEngine;
using System;

[Serializable]
public class QuestData_eng : MonoBehaviour {

	/// <summary>
	/// Every branch, default included, assigns all four of des, obj, des2 and obj2, so no text from
	/// an earlier call on the same record survives. Callers should use the returned value. Counts
	/// exist only inside these strings, so changing a number here changes only the text the player
	/// reads.
	/// </summary>
	public static QuestClass getDes(QuestClass q,int nCode){

		// Cases match by exact value, so their order does not matter. A duplicate label would not
		// compile, which keeps each code tied to a single set of texts.
		switch (nCode) {
		
		// Code 1 pairs following Red Panda's instructions on the first pass with simply helping
		// him on the repeat. Both objectives end with a return to Mimi.
		case 1 :
			q.des = "Are you the new novice heroes? Red panda wants to see you at the novice camp.";
			q.obj = "Go talk to Red Panda and follow his instruction. Come back to Mimi once you're done.";
			q.des2 = "Red panda is asking for help. Can you go assist him?";
			q.obj2 = "Go help Red Panda and come back to Mimi once you're done.";
			break; 
		
		// Code 2's repeat text assumes the first pass took place, since des2 says Xinfu has made
		// up with Linlin.
		case 2 :
			q.des = "The owl named Xinfu, the item shop owner, need some help with his life. Why don't you go talk to him?";
			q.obj = "Go talk to Xinfu and help him out. Come back here and report when you're done.";
			q.des2 = "Xinfu made up with Linlin but still forgot his Lunchbox. Can you help him?";
			q.obj2 = "Go help Xinfu and report back to Mimi once you're done.";
			break;  
		
		// Worked counts: obj asks for 5 carron leaves and 1 carrot, and obj2 asks for 8 leaves and
		// 2 carrots, so the repeat raises both amounts.
		case 3 :
			q.des = "The pink owl named LinLin is collecting carron's leaves for potion. Do you have any to give her?";
			q.obj = "Find 5 carron leaves and 1 carrot and bring them to Mimi.";
			q.des2 = "Linlin's potion is selling really well. She needs carron leaves to make some more.";
			q.obj2 = "Find 8 carron leaves and 2 carrot and deliver them to Mimi.";
			break;  
		
		// Code 4's objectives state no count, so the two passes differ only in wording.
		case 4 :
			q.des = "Poor little sheep named Fah is looking pale. She probably not eating any breakfast again. Someone please help her!"; 
			q.obj = "help out the small sheep in town. Come back and report when you're done.";
			q.des2 = "Little sheep Fah needs more healthy nourishment. Can you help?";
			q.obj2 = "Help Fah and talk back to Mimi";
			break; 
		
		// The repeat raises the cards to return from one trading card to 3.
		case 5 :
			q.des = "Nico the little cat took Fah's trading card and disappear. Can someone find him and retrieve the card back?";
			q.obj = "Find Nico and return the trading card to Fah";
			q.des2 = "Nico took Fah's trading card again, can you bring them back?";
			q.obj2 = "Find Nico and give 3 trading cards back to Fah.";
			break;  
		
		// The counts line up with the Q6 dialogue: one bronze medal here against 606's single
		// medal, and three in obj2 against 656.
		case 6 :
			q.des = "The panthers are gambling on weather you can fight general Boldas alone. Do you think you can do it?";
			q.obj = "Defeat Boldas alone and return here with bronze medal.";
			q.des2 = "The pathers are betting on you against Boldas again.";
			q.obj2 = "Defeat Boldas alone and return here with 3 bronze medals.";
			break; 
		
		// Cups of milk tea rise from one to two on the repeat.
		case 7 :
			q.des = " I'm guessing that Alcacia, the LightGod like milk tea. Can you bring me a cup for her?";
			q.obj = " Find Mimi a cup of milk tea.";
			q.des2 = "Alcacia, the LightGod really like milk tea! Can you help me find another cup?";
			q.obj2 = "Give Mimi two cups of milk tea.";
			break;  
		
		// Only the description changes between passes here. obj2 repeats obj word for word, so
		// both passes show the same objective.
		case 8 :
			q.des = "General Boldas wants you to horn your battle skill even more, so he's giving you a price to do so.";
			q.obj = "Win OneOnOneBout and trade in carron badge for your rewards.";
			q.des2 = "Are you still practicng? There are more rewards for those who practice hard.";
			q.obj2 = "Win OneOnOneBout and trade in carron badge for your rewards.";
			break;  
		
		// The second pair carries essentially the same text as the first, so the raised zinc
		// count, 5 instead of 3, appears only in the Q9 dialogue codes 907 and 953.
		case 9 :
			q.des = "The warthog named Stein is looking for some materials. Can you spare some time to help out?";
			q.obj = "Help Stein find materials and report to Mimi.";
			q.des2 = "The warthog named Stein is looking for some materials. Can you spare some time to help out";
			q.obj2 = "Help Stein find materials and report to Mimi.";
			break;  
		
		// The count rises from 30 Ninjabugs in obj to 50 in obj2.
		case 10 :
			q.des = "Ninjabugs near the Mupo farm is causing a lot of problems. General Boldas wants you to go deal with them.";
			q.obj = " Get rid of 30 Ninjabugs and report to Mimi.";
			q.des2 = " Boldas wants you to go deal with more Ninhabugs that are causing trouble near Mupo Farm.";
			q.obj2 = " Get rid of 50 Ninjabugs and report to Mimi.";
			break;  
		
		// The count rises from 15 Leafbugs to 25.
		case 11 :
			q.des = "Climate is shifting rapidly. Carrons are getting sick and need some medicines. Can you find 15 leafbugs and return them to me?";
			q.obj = "Get rid of 15 Leafbugs and report to Mimi.";
			q.des2 = " Carron farm needs more medicine, can you find more leafbugs for me?";
			q.obj2 = " Get rid of 25 Leafbugs and report to Mimi.";
			break;  
		case 12 :
			q.des = "The alpaca named Yves wants some flowers to create some trinkets. Do you have any with you?";
			q.obj = "Find pink petal and return them to Mimi";
			q.des2 = "Yves want more flowers for the trinkets";
			q.obj2 = "Find pink petal and return them to Mimi";
			break;  
		
		// Code 13's objective is the same string in both pairs.
		case 13 :
			q.des = "The panthers are partying after work, they want some drinks for that matter.";
			q.obj = "Find some milk for the panther";
			q.des2 = "The panthers are watching smashball match after works. They need more healthy drinks.";
			q.obj2 = "Find some milk for the panther";
			break;
		
		// Unlike most cases, the repeat adds an item instead of raising a count: obj2 asks for
		// glue and a bug's shell.
		case 14 :
			q.des = " Yesterday, a strong gust has blown away Xunfu shop's roof. Can you help him find some glue to fix it?";
			q.obj = "Deliver some glue to Mimi";
			q.des2 = "There's still holes in Xinfu shop's roof. Can you help him find more glue?";
			q.obj2 = "Deliver good quality glue and bug's shell to Mimi";
			break;
		
		case 15 :
			q.des = " Little Nico kinda needs your help. Can you go talk to him?";
			q.obj = " Help nico and report back to Mimi.";
			q.des2 = " Little Nico kinda needs your help again. Can you go talk to him?";
			q.obj2 = " Help nico and report back to Mimi.";
			break;
		
		// Both pairs hold nearly identical wording, so the player sees the same task on each pass.
		case 16 :
			q.des = " Teamwork is really important and so Boldas has asked you to train in pairs.";
			q.obj = " Win Double Duel and trade in Mupo badge for cool rewards.";
			q.des2 = " Teamwork is really important and so Boldas has asked you to train in pairs.";
			q.obj2 = " Win Double Duel and trade in Mupo badge for cool rewards";
			break;
		
		// Both objectives ask for water and ice cubes with no count, so no quantity appears in the
		// text.
		case 17 :
			q.des = "It's so hot these days, I'm about to faint. Do you have anything refreshing?";
			q.obj = "Find some water and ice cubes for Mimi.";
			q.des2 = " Oh it's still too hot. Can I bother you and ask for more of those refreshing iced water?";
			q.obj2 = " Find some water and ice cubes for Mimi.";
			break;
		
		// The egg count doubles from 6 to 12.
		case 18 :
			q.des = " Are you hungry? Humpback Jamon can cook for you.. wait he doesn't have any egg left..";
			q.obj = " Find 6 eggs for Jaman.";
			q.des2 = " Jamon's restaurant ran out of eggs again..";
			q.obj2 = " Find 12 eggs for Jaman.";
			break;
		
		// Both amounts double on the repeat: 20 SamuraiBugs and 1 silver coin become 40 and 2.
		case 19 :
			q.des = "Our poor goat farmer ran in with some dangerous bugs up on the hills. Can you go take care of them?";
			q.obj = "Eliminate 20 SamuraiBugs and deliver 1 silver coin to Mimi.";
			q.des2 = " Our poor goat farmer is still under attack. Can you go help him out?";
			q.obj2 = " Eliminate 40 SamuraiBugs and deliver 2 silver coins to Mimi.";
			break;
		
		// The objective for Kuru's snow mountain task is identical on both passes. Only the
		// description asks for finer detail.
		case 20 :
			q.des = "Our kangaroo named Kuru needs someone to help exploring the snow mountain area. Why don't you ask him for details?";
			q.obj = "Help Kuru explore the snow mountain area and report back.";
			q.des2 = " Our kangaroo named Kuru needs further details for mapping the snow mountain area. Can you help him?";
			q.obj2 = " Help Kuru explore the snow mountain area and report back.";
			break;
		
		// The repeat keeps the condition of leaving every snowman intact and asks for two silver
		// medals instead of one.
		case 21 :
			q.des = "The panthers are placing bets again. They want to know if you can pass Italus's test without using any snowman. Are you up to it?";
			q.obj = "Finish Italus's Acceptence map with all snowmen intact. Bring back silver medal as proof.";
			q.des2 = " The pathers wants to know that it wasn't just pure luck that you pass Italus's test without using any snowmen. Can you do it again?";
			q.obj2 = " Finish Italus's Acceptence map with all snowmen intact twice. Bring back two silver medals as proof.";
			break;
		
		// Code 22 changes task on the repeat, from helping Yves to finding materials for new
		// shoes.
		case 22 :
			q.des = "Yves, our friendly tailor, is moody today. Can you go and find out what happened?";
			q.obj = "Help out Yves and return here for your rewards.";
			q.des2 = " Yves, our friendly tailor, wants to make a new pair of shoes for you but he needs some materials.";
			q.obj2 = " Find requested materials and return them to Mimi.";
			break;
		
		// The objective counts stay at 3 of each item on both passes. Only the description
		// changes.
		case 23 :
			q.des = "Mr. Jamon is looking for inspiration for a new recipe. He wansts to use Rainbow NeedleBug and some other ingredients.";
			q.obj = "Capture 3 Rainbow NeedleBugs and find 3 cups of salt, 3 cups of sugar for Jamon.";
			q.des2 = " The rainbow meat is selling really well! Can you help Jamon find more ingredients for it?";
			q.obj2 = " Capture 3 Rainbow NeedleBugs and find 3 cups of salt, 3 cups of sugar for Jamon.";
			break;
		
		case 24 :
			q.des = "Boldas said you did really well training in pair. Now he wants you to do something more challenging.";
			q.obj = "Win Triple Trouble and trade in peppon badge for rewards.";
			q.des2 = " Boldas said you did really well training in pair. Now he wants you to do something more challenging.";
			q.obj2 = " Win Triple Trouble and trade in peppon badge for rewards.";
			break;
		
		case 25 :
			q.des = "General Boldas is preparing the army but we still need many more equipments. Can you help?";
			q.obj = "Collect some materials for general Boldas";
			q.des2 = " General Boldas is preparing the army but we still need many more equipments.";
			q.obj2 = "C  ollect some materials for general Boldas";
			break;
		
		// The objective asks for sting needles on both passes, with no count in either.
		case 26 :
			q.des = " Can you hep Yves? StingBugs are getting much more vicious. So there's a shortage of sting needles in the market.";
			q.obj = "Return some sting needle from StingBugs to Mimi."; 
			q.des2 = " Can you hep Yves again? He can't find any sting needles in the market";
			q.obj2 = " Return some sting needle from StingBugs to Mimi.";
			break;
		
		// Code 27 switches task on the repeat: obj asks the player to help Abette, while obj2 asks
		// for 3 piles of copper powder.
		case 27 :
			q.des = "Abette, the weapon smith is testing his merchandise for quality. Can you help?";
			q.obj = "Go help out Abette and report back.";
			q.des2 = " Abette is looking for some copper powder for decorating his weapons. Do you know where to find some?";
			q.obj2 = "Find 3 piles of copper powder and report back here.";
			break;
		
		case 28 :
			q.des = "Do you have any spare time? Kuru is looking for someone to help charting the desert valley.";
			q.obj = " Help Kuru map the desert area and report back.";
			q.des2 = " Can you spare some time? Kuru needs finer details for his desert map.";
			q.obj2 = " Help Kuru map the desert area and report back.";
			break;
		
		// Two counts rise together: 15 Fatbugs and 40 Sandbugs become 25 and 70.
		case 29 :
			q.des = "Something strange is happening. Desert Bugs are moving closer to camp. Please go take a look.";
			q.obj = "Eliminate 15 Fatbugs and 40 Sandbugs.";
			q.des2 = " Something strange is happening. Desert Bugs are moving closer to camp. Please go take a look.";
			q.obj2 = "Eliminate 25 Fatbugs and 70 Sandbugs.";
			break;
		
		case 30 :
			q.des = " The naughty little cat broke so many windows in town! Can you help find some materials for fixing them?";
			q.obj = " Return some bug wings to Mimi.";
			q.des2 = " The naughty little cat broke more windows again! Can you help find some materials for fixing them?";
			q.obj2 = "Return some bug wings to Mimi.";
			break;
		
		// Woods have no count in either objective.
		case 31 :
			q.des = " Our town really needs some renovation works. Please help out to keep our city beatiful!";
			q.obj = "Find some woods for city's renovation.";
			q.des2 = " Our city still needs lots more woods for renovation. Please help out!";
			q.obj2 = "Find some woods for city's renovation.";
			break;
		
		case 32 :
			q.des = " General Boldas think that you're ready for some serious training. Are you up to the challenge?";
			q.obj = " Win Desert Survival matches and trade in cacton badges for rewards.";
			q.des2 = "General Boldas think that you're ready for some more serious training. Are you up to the challenge?";
			q.obj2 = "Win Desert Survival matches and trade in cacton badges for rewards.";
			break;
		
		// obj2 adds only the word more. No quantity appears in either objective.
		case 33 :
			q.des = "Uncle Jamon is preaparing for big party, but he forgot all about the deserts. Can you help make some?";
			q.obj = "Deliver some fruit jelloes to Mimi.";
			q.des2 = "The guesses really love the jello! Can you make some more?";
			q.obj2 = "Deliver some more fruit jelloes to Mimi.";
			break;
		
		case 34 :
			q.des = " We got so many rains these days. Gotan's farm is having some flood trouble. Is there a way to help?";
			q.obj = "Find dike materials for Gotan.";
			q.des2 = " Gotan still has some flood trouble in his farm. Is there a way to help?";
			q.obj2 = "Find dike materials for Gotan.";
			break;
		
		// The objectives refer to a list of items that these strings do not contain, so the text
		// itself names no items or counts.
		case 35 :
			q.des = "Razan the blacksmithwants to try some new meterials from the beach. Did you come across any?";
			q.obj = "Deliver items in the list to Mimi.";
			q.des2 = "Razan the blacksmithwants to try more meterials from the beach. Do you have some more?";
			q.obj2 = "Deliver items in the list to Mimi.";
			break;
		
		// The counts rise from 7 WormBugs and 25 FudaBugs to 10 and 40.
		case 36 :
			q.des = " I'm getting so dizzy. Can you smell something weird in the wind? It must comes from all those poison bugs!";
			q.obj = "Eliminate 7 WormBugs and 25 FudaBugs";
			q.des2 = "Can you smell something in the wind? Those poison bugs are causing bad air quality!";
			q.obj2 = "Eliminate 10 WormBugs and 40 FudaBugs";
			break;
		
		// This uses the same list-style objective as code 35, unchanged on the repeat.
		case 37 :
			q.des = " Linlin is coming up with new healing salve, but she still lacks some key ingredients.";
			q.obj = " Return the following items to Mimi.";
			q.des2 = "Linlin is coming up with new healing salve, but she still lacks some key ingredients.";
			q.obj2 = "Return the following items to Mimi.";
			break;
		
		case 38 :
			q.des = " Mosoly, our city's fortune teller, wants some really wierd items. Do you have any clue what they are?";
			q.obj = "Retrieve some shell items in the list to Mimi.";
			q.des2 = "Mosoly wants some more wierd items. He wouldn't tell me what he's gonna use them for though..";
			q.obj2 = "Retrieve some shell items in the list to Mimi.";
			break;
		
		// Both objectives are identical. Only the description shifts to the sages' further
		// lessons.
		case 39 :
			q.des = " General Boldas has asked his teachers to help you with your moves. Why don't you go to them?";
			q.obj = "Defeat The Two Turtle Sages alone and bring back the scroll as proof.";
			q.des2 = "The two turtle sages have some more lessons for you. Are you up to their challenge?";
			q.obj2 = "Defeat The Two Turtle Sages alone and bring back the scroll as proof.";
			break;
		
		case 40 :
			q.des = " General Bolas is satisfied with your progress. He want you to go take some break at the beach.";
			q.obj = "Play SmashBall and trade in cocon badge for rewards.";
			q.des2 = "Boldas said you could turn pro at SmachBall sport. Can you do it again?";
			q.obj2 = "Play SmashBall and trade in cocon badge for rewards.";
			break;
		
		case 41 :
			q.des = "Gaza wants some hard woods for a new plane for his airline. Can you go help find some?";
			q.obj = "Find some hard woods for Gaza.";
			q.des2 = "Gaza is building many more planes for his airline. Can you go help find some more hard woods?";
			q.obj2 = "Find some hard woods for Gaza.";
			break;
		
		case 42 :
			q.des = " Eagle Italus, our Intelligence Bureau's head, just got back from secret mission for more supply of bullets. Can you help him?";
			q.obj = "Find some copper and pebbles for Italus.";
			q.des2 = "Italus still need lots more meterial for his bullets. Can you help him?";
			q.obj2 = "Find some copper and pebbles for Italus.";
			break;

		// Neon balls double from 2 to 4 on the repeat.
		case 43 :
			q.des = " The mana lamp in town have stopped working and we need more lights to fix them. Can you help?";
			q.obj = " Find and return 2 neon balls to Mimi.";
			q.des2 = "With light out, we still need more lights in the library. Can you help?";
			q.obj2 = "Find and return 4 neon balls to Mimi.";
			break;

		// des2 repeats des exactly, so the only difference between passes is the stone count, 2
		// against 6.
		case 44 :
			q.des = " Gotan's farm is having trouble again. Pumpkons have ate his decorative stones. Can you get them back?";
			q.obj = "Retrieve 2 red stones to Mimi.";
			q.des2= "Gotan's farm is having trouble again. Pumpkons have ate his decorative stones. Can you get them back?";
			q.obj2 = "Retrieve 6 red stones to Mimi.";
			break;

		// The count rises from 36 shades to 60.
		case 45 :
			q.des = "Shades are all over the city at night! No one, even the little sheep, cannot sleep because of them. Please do something!";
			q.obj = "Eliminate 36 shades";
			q.des2 = "Shades are running all over the city at night again! Please do something!";
			q.obj2 = "Eliminate 60 shades";
			break;

		// Both pairs match word for word, so the player sees the same text on each pass.
		case 46 :
			q.des = "The library was under heavy shades' attack. We need a lot of meterials to repair it.";
			q.obj = "Find some paper and cloth for library's repair.";
			q.des2 = "The library was under heavy shades' attack. We need a lot of meterials to repair it.";
			q.obj2 = "Find some paper and cloth for library's repair.";
			break;

		// Both objectives name the same three leaders, while des2 speaks of the remaining ones.
		case 47 :
			q.des = " To solve any problem, one must find its root. Reggu wants you to find and defeat 3 monster leaders.";
			q.obj = "Defeat Vizzie Emperror, Shogun Bug and Pumpkon King. Bring back the follwing items as proof.";
			q.des2 = "Reggu wants you to track down and defeat the remaining monster leaders.";
			q.obj2 = "Defeat Vizzie Emperror, Shogun Bug and Pumpkon King. Bring back the follwing items as proof.";
			break;

		case 48 :
			q.des = " It's time for real teamwork battle. Form a perfect team and win your victory!";
			q.obj = " Win Five on Five matches and trade in pumpkon batch for rewards.";
			q.des2 = "Nothing is truely perfect. Go and form an even better team and win your victory!";
			q.obj2 = "Win Five on Five matches and trade in pumpkon batch for rewards.";
			break;

		// Great Stings double from 6 to 12.
		case 49 :
			q.des = "Yves, the Alpaca needs stronger needles for better cloth design. Can you find some for him?";
			q.obj = "Find 6 Great Stings and return them to Mimi";
			q.des2 = "Yves, the Alpaca needs more stronger needles. Can you find some for him?";
			q.obj2 = "Find 12 Great Stings and return them to Mimi";
			break;

		// Code 50 holds identical text in both pairs.
		case 50 :
			q.des = "Little sheep Fah wants to create some rainbow papers as her homework and she wants some help.";
			q.obj = "Get some rainbow wings from yellow Lionbugs and return them to Mimi.";
			q.des2 = "Little sheep Fah wants to create some rainbow papers as her homework and she wants some help.";
			q.obj2 = "Get some rainbow wings from yellow Lionbugs and return them to Mimi.";
			break;

		case 51 :
			q.des = " Uncle Jamon wants to cook some famous soups. Please hurry, I really want to try it!";
			q.obj = " Find the following materials for Jamon.";
			q.des2 = " Uncle Jamon wants to cook some more of his famous soups.";
			q.obj2 = "Find the following materials for Jamon.";
			break;

		case 52 :
			q.des = " Can you spare some time? Gaza is having trouble with his new plane design.";
			q.obj = " Assist Gaza and report back to Mimi.";
			q.des2= "Gaza wants to improve his new plane design and he wants some helping hands";
			q.obj2 = " Assist Gaza and report back to Mimi.";
			break;

		case 53 :
			q.des = "Our head mage Reggu is studying alchemist and wants some help.";
			q.obj = " Go and help Reggu with his research.";
			q.des2 = "Our head mage Reggu is studying alchemist and wants some help.";
			q.obj2 = "Go and help Reggu with his research.";
			break;

		// Both objectives send the player to Liza at the desert camp with the same string.
		case 54 :
			q.des = " Liza wants to do research on the StingDune. Can you assist her?";
			q.obj = " Go meet Liza at desert camp and help  with her research.";
			q.des2 = "Liza need more information on the StingDune. Can you assist her?";
			q.obj2 = "Go meet Liza at desert camp and help  with her research.";
			break;

		// The number of medals to trade in doubles from 6 to 12.
		case 55 :
			q.des = " The armory is giving away free speed potion for public testing!";
			q.obj = " Trade in 6 of your cactun medals for speed potions.";
			q.des2 = "The armory is giving away free speed potion for public testing!";
			q.obj2 = "Trade in 12 of your cactun medals for speed potions.";
			break;

		// This is the last numbered case, so 57 and above fall through to default.
		case 56 :
			q.des = "General Boldas have some special reward for whose who won battle at the colosseum.";
			q.obj = "Trade in your victory cups for special rewards.";
			q.des2 = "Come and trade in your pirze. General Boldas is rewarding winners from the colosseum.";
			q.obj2 = "Trade in your victory cups for special rewards.";
			break;

		// Reached by any code other than 1 to 56, for example 0, negative values or 57. Both pairs
		// get the same fallback text, so a caller may show either without checking the code.
		default :
			q.des = "Don't has any work.";
			q.obj = "Want to work? Try talking with The bear name Mimi in the city!";
			q.des2 = "Don't has any work.";
			q.obj2 = "Want to work? Try talking with The bear name Mimi in the city!";
			break;
		}
		// Returns q with all four text members just written by the chosen branch.
		return q;
	}
}
