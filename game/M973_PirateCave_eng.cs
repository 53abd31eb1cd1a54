/*
 * Maps an integer dialogue code to one English line of story text for a pirate-cave and
 * treasure-island stage, and returns null when the code has no text. Everything happens in one
 * static method that works as a lookup table: an outer switch on the code, and for some codes an
 * inner switch on CharacterData.current.Type that picks a line matching the player's character.
 * The class declares no fields, so calls share no state and can come in any order. The only
 * outside value read is the current character type, at the moment of the call.
 */
using System;
using UnityEngine;

/// <summary>
/// Serializable comes from the System namespace. The class holds no instance data, so the attribute
/// and the MonoBehaviour base add nothing the static lookup depends on. getMessage can be called
/// through the class name without any component being attached to a GameObject.
/// </summary>
[Serializable]
public class M973_PirateCave_eng : MonoBehaviour
{

	/// <summary>
	/// The result comes from one pass through a switch on code. Most cases assign a constant
	/// string. Character-dependent cases run a second switch on CharacterData.current.Type. No case
	/// changes any state, so repeated calls with the same code and the same character type always
	/// return the same string. A negative, zero or very large code simply matches nothing and
	/// returns null, and no exception is raised.
	/// </summary>
	public static string	getMessage(int code){
		// Null is the "no text" result. It is returned unchanged whenever neither the outer switch
		// nor an inner switch assigns msg, so a caller that shows the text directly must handle
		// null first.
		string msg = null;
		// The codes are sparse, not contiguous. The values with cases are 101-105, 111-113, 121,
		// 122, 131, 201-204, 301-303, 311-315, 401-405, 501-512, 521-530, 601, 602, 611-615,
		// 621-626, 701-709, 711-713, 721-723, 730-736, 801-809, 811-818, 901, 902, 911-929,
		// 931-933, 941-943, 1001-1006, 1011-1014, 1101, 1102, 1111-1120, 1131-1135, 1141-1145 and
		// 1151-1155. The last range is 1161-1165. For example, getMessage(106) or getMessage(810)
		// falls through every case and returns null.
		switch (code) {
		// Start
		case 101:    				//e5-1-1
			// Codes 101-105 return fixed text whatever the character type, so these cases read no
			// character data at all.
			msg ="Ok here's the hidden pirate's cove that we found.";
			break;
		case 102:    				//e5-1-2
			msg = "They have been using this island for their plunderage for awhile.";
			break;
		case 103:    				//e5-1-3
			msg = "Those hostages must be inside this hideout. Hurry and rescue them fast.";
			break;
		case 104:    				//e5-1-4
			msg = "I heard that if you put Jamon's dishes there, the gate will open.";
			break;
		case 105:    				//e5-1-5
			msg = "There's no loyalty in these robbers. Be careful of their leader Red Claw.";
			break;

			// 111-113 for no radar
		case 111:    				//e5-1-b1
			// Codes 111-113 are plain constants. Code 110 and codes 114-120 have no case and yield
			// null.
			msg = "If only I were 50 years younger!";
			break;
		case 112:    				//e5-1-b2
			msg = "Careful of the traps ahead of your path.";
			break;
		case 113:    				//e5-1-b3
			msg = "This beach remind me of how we used to train young Boldas.";
			break;

			// 121-129 for altar all dish
		case 121:    				//e5-2-1
			// This is the first character-dependent case. The string switch matches exactly and
			// case-sensitively, so "wolf" or "Wolf " matches nothing. There is no default branch.
			// A type that is not listed, or a null Type, leaves msg null. For example, with Type
			// "Cat", getMessage(121) returns the Cat line, while with Type "Dragon" it returns
			// null.
			switch(CharacterData.current.Type) {
			case "Wolf":  msg = "So.. we just put the sashimi dish here?"; break;
			case "Bison":  msg = "Roaw? (put the sashimi dish here?)"; break;
			case "Panda":  msg = "Sigh… must I jump again?"; break;
			case "Whale":  msg = "This sashimi smell so good.. whale!"; break;
			case "Cat":  msg = "May be if I take only a bite of this… meow"; break;
			case "Chameleon":  msg = "Arr.. so I put this here."; break;
			case "Rabbit":  msg = "Must take this back after we're done opening the cave."; break;
			case "Mole":  msg = "Huhu time to use the new mechanical hand."; break;
			case "Monkey":  msg = "Just put thie here.. eeek!"; break;
			case "Penguin":  msg = "Guin, Guin, it's too high I can't reach it!"; break;
			case "Sheep":  msg = "So I just put this plate here right?"; break;
			case "Bat":  msg = "How can this possibly open the cave?"; break;
			}
			// The break inside each inner case only leaves the inner switch. This outer break ends
			// case 121. C# forbids falling from one case section into the next, so removing it
			// would stop the file from compiling rather than run on into case 122.
			break;
		case 122:    				//e5-2-2
			// Code 122 works the same way as 121: there is one line for each listed type, and no
			// default.
			switch(CharacterData.current.Type) {
			case "Wolf":  msg = "So we put BBQ dish over here."; break;
			case "Bison":  msg = "Roaw! (put BBQ over this altar.)"; break;
			case "Panda":  msg = "Only if there's something to step on."; break;
			case "Whale":  msg = "Smell too good. Whale!"; break;
			case "Cat":  msg = "This dish also looks superb… meaw."; break;
			case "Chameleon":  msg = "Ok so we put the BBQ here."; break;
			case "Rabbit":  msg = "Shriek! The bugs are coming after the food!"; break;
			case "Mole":  msg = "Ok just put this over here!"; break;
			case "Monkey":  msg = "O! You can't take some Mike!"; break;
			case "Penguin":  msg = "I can just use the cartboard box to step on."; break;
			case "Sheep":  msg = "Hmm is this mupo meat?"; break;
			case "Bat":  msg = "Guess I'll try this even if it sounds so ridiculous…"; break;
			}
			break;
		case 131:     				//e5-2-3
			// Code 131 comes right after 122. Codes 123-130 have no case, so getMessage(125)
			// returns null whatever the character.
			switch(CharacterData.current.Type) {
			case "Wolf":  msg = "Alright! Time to raid the pirate's hideout!"; break;
			case "Bison":  msg = "Roaw! (it's open)"; break;
			case "Panda":  msg = "The gate is open. Let's go kick some pirate's asses!"; break;
			case "Whale":  msg = "It's open! So I can eat the food now?"; break;
			case "Cat":  msg = "Yippy! I can now smell the treasures inside!"; break;
			case "Chameleon":  msg = "It's open! We must be weary of the traps though."; break;
			case "Rabbit":  msg = "Aii! The sand dust is getting in my eyes! ><;"; break;
			case "Mole":  msg = "It's openning! Guess we save some bombs after all"; break;
			case "Monkey":  msg = "Wow the gate is open. Eeek!"; break;
			case "Penguin":  msg = "Guin! the gate is so big!"; break;
			case "Sheep":  msg = "Ok the gate is now open. Let's go help the hostages."; break;
			case "Bat":  msg = "My gosh it really opens this door!"; break;
			}


			break;

			// Story 201-204 kitchen, 301-315 hall
		case 201:     				//e5-3-1
			// Codes 201-204 are fixed lines that do not depend on the character.
			msg = "What!? How did you get through the land gate!";
			break;
		case 202:     				//e5-3-2
			msg = "Are you thinking the same thing, Pirate1...!";
			break;
		case 203:     				//e5-3-3
			msg = "I'm thinking about the same thing, Pirate2...!";
			break;
		case 204:     				//e5-3-4
			msg = "We got intruders!";
			break;

		case 301:     				//e5-4-1
			// Codes 301-303 are fixed lines. Codes 304-310 have no case and return null.
			msg = "Who's that? Clawfish Pirate7!!!";
			break;
		case 302:     				//e5-4-2
			msg = "They must be new contestants for the new pirate reality show!!!";
			break;
		case 303:     				//e5-4-3
			msg = "To keep our rating, let's kill them all!";
			break;

		case 311:     				//e5-4-4
			// Codes 311-313 are fixed. Code 314, just below, switches on the character type, and
			// code 315 is fixed again. The only character-dependent code in the 300 range is 314.
			msg = "Jeez! you come all the way here!?";
			break;
		case 312:     				//e5-4-5
			msg = "Guess they're not after our rating..";
			break;
		case 313:     				//e5-4-6
			msg = "They must be after all our good food!";
			break;
		case 314:
			// There is no default branch here, so an unlisted or null type gives null for code
			// 314.
			switch(CharacterData.current.Type) {
			case "Wolf":  msg = "You evil robbers, we're here for the hostages!"; break;
			case "Bison":  msg = "Roaw! (Sorry I'm vegetarian!)"; break;
			case "Panda":  msg = "Bustard! I'm here to rescue the hostages!"; break;
			case "Whale":  msg = "Is the food delicious? Whale!"; break;
			case "Cat":  msg = "How about I cook some seafood and take all your treasure!?"; break;
			case "Chameleon":  msg = "You barbarians! How could you eat other animal races?"; break;
			case "Rabbit":  msg = "Nooo! I'm only here for your gold!"; break;
			case "Mole":  msg = "Are you going to eat me? mole!"; break;
			case "Monkey":  msg = "No you're right, I'm here for your rating! Eeek."; break;
			case "Penguin":  msg = "Buffet fish and shrimp is just my favorite. Guin!"; break;
			case "Sheep":  msg = "It's not good to eat other animals. First Tail taught us that..(teaching..)"; break;
			case "Bat":  msg = "You guys smell so fishy! Are you taking any bath?"; break;
			}
			break;
		case 315:     				//e5-4-6-2-2
			msg = "Everyone kill them!!";
			break;


			// Mission group A
		case 401:     				//e5-5-1-hA
			// Codes 401-405 are fixed lines. Codes 406 and above within the 400 range have no
			// case.
			msg = "Oyii! You dare enter our pirate reality show's rest area?";
			break;
		case 402:    				//e5-5-2-hA
			msg = "We won't let you go through to the kitchen.";
			break;
		case 403:    				//e5-5-8-hA
			msg = "Sir Red Claw is making bear foot soup with catfish meat.";
			break;
		case 404:     				//e5-5-4-hA
			msg = "Pirate26 has already hid the key inside one of the box.";
			break;
		case 405:     				//e5-5-5-hA
			msg = "You won't find it, cuz even I can't figure out which box it is!";
			break;

			// Kitchen boss 501-530
		case 501:
			// In 501-512, every code returns fixed text except 507, which switches on the
			// character type. Codes 513-520 have no case.
			msg = "Clabba-ha-ha You must be heroes of the light";
			break;
		case 502:
			msg = "You have arrived just in time for my special soup!!!";
			break;
		case 503:
			msg = "Yay the heroes are here to rescue us!";
			break;
		case 504:
			msg = "Help help! This psychopath is dipping my feet in the soup!";
			break;
		case 505:
			msg = "Hurry! They took all my gold and now they're cooking me.";
			break;
		case 506:
			msg = "Without me, who will you trade all your gold with!?";
			break;
		case 507:
			// Code 507 picks a line for each listed type and has no default, so an unmatched type
			// yields null here even though every neighbouring code returns text.
			switch(CharacterData.current.Type) {
			case "Wolf":  msg = "Red Claw, your time of evil is over!"; break;
			case "Bison":  msg = "Roaw!! (This guy must be crazy)"; break;
			case "Panda":  msg = "You corrupt crab! You rob and eat your victims?"; break;
			case "Whale":  msg = "Even I never eat those who I swallowed! Whaley!"; break;
			case "Cat":  msg = "(I must admit, catfish does look delicious. meaw)"; break;
			case "Chameleon":  msg = "How could you eat each other!"; break;
			case "Rabbit":  msg = "Tee hee, can I get some gold as reward then?"; break;
			case "Mole":  msg = "….how babaric. Lucky that mole meat doesn't taste good."; break;
			case "Monkey":  msg = "If we lose, I could end up as monkey stew. Eeek!!"; break;
			case "Penguin":  msg = "I think crab meat is tastier! Guin!"; break;
			case "Sheep":  msg = "Release them and let's talk this out.."; break;
			case "Bat":  msg = "You're so villianous. I want you as my follower. <3"; break;
			}
			break;
		case 508:
			// Codes 508-512 are constant lines again and need no character data.
			msg = "Wha ha ha, I would do anything for good food!";
			break;
		case 509:
			msg = "It's only natural that big crab eat small crab.";
			break;
		case 510:
			msg = "I heard that in old time, your ancesters made very good dishes too!";
			break;
		case 511:
			msg = "May be your meat is good enough to enter my full course!";
			break;
		case 512:
			msg = "Give up and enter my cooking pot now!";
			break;

		case 521:
			// Codes 521-527 and 529-530 are constant lines. Code 528, below, is the only
			// character-dependent code in this block.
			msg = "Clabba how could they be so strong..";
			break;
		case 522:
			msg = "TY! Jamon must have asked you to come rescue me.";
			break;
		case 523:
			msg = "Red Claw is trying to ask me for Jamon's secret ingredient.";
			break;
		case 524:
			msg = "But I never seen Jamon use anything like that.";
			break;
		case 525:
			msg = "And i was looking at cute dolphins at the beach.";
			break;
		case 526:
			msg = "Then I was abducted! Thank you so much.";
			break;
		case 527:
			msg = "Clabba-ha-ha This is not over yet heroes of the light! ";
			break;
		case 528:
			switch(CharacterData.current.Type) {
			// Unlike most character-dependent cases, this one has a default branch. Only "Bison"
			// gets its own line, and every other value falls to default, including an unlisted or
			// null type. For example, "Bison" gets the bracketed line, while "Wolf", "Sheep" or
			// null all get the default line, so code 528 never returns null.
			case "Bison":  msg = "Roaw!! (where is Red Claw!?)"; break;
			default:  msg = "Hmm!? where is Red Claw!?"; break;
			}
			break;
		case 529:
			msg = "You have not seen the power of my dark cooking!";
			break;
		case 530:
			msg = "I can't die until I use that devil's meat to beat Jamon!";
			break;

			// Treasure island start
			// fighting anemone
		case 601:     				//e5-7-1
			// Code 601 switches on the character type, with no default, so an unlisted type yields
			// null.
			switch(CharacterData.current.Type) {
			case "Wolf":  msg = "Did Red Claw use this way to escape?"; break;
			case "Bison":  msg = "(Did Red Claw use this way to escape..)"; break;
			case "Panda":  msg = "Hmm. No one can run from their crime!"; break;
			case "Whale":  msg = "Where did that crab go. He's not cooked yet. Whaley!"; break;
			case "Cat":  msg = "He's so fat how could he run so fast… meaw."; break;
			case "Chameleon":  msg = "Where did that villian crab go?"; break;
			case "Rabbit":  msg = "Arrr? Did he come this way?"; break;
			case "Mole":  msg = "Where is this now?"; break;
			case "Monkey":  msg = "Where is this now. Eeek!!"; break;
			case "Penguin":  msg = "Guin! Is it dark now?"; break;
			case "Sheep":  msg = "What's going on over there?"; break;
			case "Bat":  msg = "I miss fresh air! Dang it I do smell like a fish now."; break;
			}
			break;

		case 602:     				//e5-7-2
			// Code 602 follows the same pattern as 601: one line for each listed type, and no
			// default.
			switch(CharacterData.current.Type) {
			case "Wolf":  msg = "Let's hurry and follow. We can't let him loose now."; break;
			case "Bison":  msg = "(I'll smash him to the ground this time.)"; break;
			case "Panda":  msg = "I'll roll and punish you myself!"; break;
			case "Whale":  msg = "Hmm I'm smelling some kind of food..."; break;
			case "Cat":  msg = "This time I shall de-shell him to the meat!"; break;
			case "Chameleon":  msg = "Time to go put him behind bars."; break;
			case "Rabbit":  msg = "He hasn't told me where's the hidden treasure."; break;
			case "Mole":  msg = "Arr what's going on over there."; break;
			case "Monkey":  msg = "Mike! Go see what's happening in front of us."; break;
			case "Penguin":  msg = "How far must we follow. I'm getting sleepy.."; break;
			case "Sheep":  msg = "Those pirates look really really sick.."; break;
			case "Bat":  msg = "What's going on there? I'ven't casted a curse yet."; break;
			}
			break;

		case 611:     				//e5-8-1
			// Codes 611-615 and 621-623 are fixed lines that do not depend on the character. Codes
			// 616-620 have no case and return null.
			msg = "Someone helps.. I need stomach pill.";
			break;
		case 612:     				//e5-8-2
			msg = "Oyii.. What did Red Claw put in my mouth?";
			break;
		case 613:     				//e5-8-3
			msg = "My stomach is in pain. Someone helps me";
			break;

		case 614:     				//e5-8-4
			msg = "Arrgghhh... My stomach is killing me..";
			break;
		case 615:     				//e5-8-5
			msg = "Bleh.. his food tasted terrible this time.";
			break;

		case 621:     				//e5-8-b1
			msg = "Argggh.. my stoch is about to burst!";
			break;
		case 622:     				//e5-8-b2
			msg = "What kind of food did he stuff our mouth with!?";
			break;
		case 623:     				//e5-8-b3
			msg = "I only joined only because we get good food here.";
			break;
		case 624:     				//e5-9-1	9-c1
			// Code 624 selects a line by character type, with no default branch.
			switch(CharacterData.current.Type) {
			case "Wolf":  msg = "Red Claw has betrayed you all. Tell me where is he!?"; break;
			case "Bison":  msg = "(Vegetarian food is better for your stomach.)"; break;
			case "Panda":  msg = "Why are you rolling on the ground. I'ven't puched you yet."; break;
			case "Whale":  msg = "What kind of food. Can I try some? Whale!"; break;
			case "Cat":  msg = "Meaw what's going on here? You guys look bad."; break;
			case "Chameleon":  msg = "Hmm! You must suffer for your sin"; break;
			case "Rabbit":  msg = "You want some pill? They're not cheap though. $_$"; break;
			case "Mole":  msg = "…I'm smelling something bad in the air."; break;
			case "Monkey":  msg = "What's happening to them? Eeek."; break;
			case "Penguin":  msg = "Goodness, this will be easy for me to get pass."; break;
			case "Sheep":  msg = "Lay still, let me cast a healing spell for you."; break;
			case "Bat":  msg = "You want my help? Sell your soul to me then!"; break;
			}
			break;
		case 625:     				//e5-9-2 9-c2
			// Code 625 is a single constant line between two character-dependent codes, 624 and
			// 626.
			msg = "Uwraahh!! Me want to drink blood to ease my pain!!!";
			break;

		case 626:     				//e5-9-3 9-c3
			// Code 626 is the last character-dependent code in the 600 range, and it has no
			// default branch either.
			switch(CharacterData.current.Type) {
			case "Wolf":  msg = "Everyone be careful! They're acting strange."; break;
			case "Bison":  msg = "Roaw? (Are you crazy? Let me hammer it out for you.)"; break;
			case "Panda":  msg = "So! You got up to let me pummel you down!?"; break;
			case "Whale":  msg = "Arr how come you got so skinny.. whale?"; break;
			case "Cat":  msg = "Meaw!!! Why are you deshelling youselves!?"; break;
			case "Chameleon":  msg = "What's going on here? This is getting creappy!"; break;
			case "Rabbit":  msg = "What's going on? Is the pill too pricey for you?"; break;
			case "Mole":  msg = "…omg is this water dungeon or a zombie house!?"; break;
			case "Monkey":  msg = "Someone call the ghost lab! Eeek!"; break;
			case "Penguin":  msg = "#?%&*@! (too afraid to speak normally)"; break;
			case "Sheep":  msg = "Shriek!! calm down please line up for the healing!"; break;
			case "Bat":  msg = "That's good. So you're my zombie slaves now?"; break;
			}
			break;

			// Anem phase 2 rescue
		case 701:     				//e5-b10-1
			// Codes 701-709 are fixed lines. Code 710 has no case, so the next defined code after
			// 709 is 711.
			msg = "Helps.. I need stomach pill.";
			break;
		case 702:     				//e5-b10-2
			// This returns exactly the same text as code 612. A caller gets identical output from
			// either code.
			msg = "Oyii.. What did Red Claw put in my mouth?";
			break;
		case 703:     				//e5-b10-3
			msg = "Can anyone cast healing spell here?";
			break;

		case 704:     				//e5-b10-4
			msg = "Oooiii what kind of food was it this time.";
			break;
		case 705:     				//e5-b10-5
			// This is the same text as code 615.
			msg = "Bleh.. his food tasted terrible this time.";
			break;
		case 706:     				//e5-b10-6
			msg = "Helps.. I need some stomach pill.";
			break;

		case 707:     				//e5-b10-7
			msg = "Grrr… What did Red Claw put in my mouth?";
			break;
		case 708:     				//e5-b10-8
			// This is the same text as code 613.
			msg = "My stomach is in pain. Someone helps me";
			break;

		case 709:     				//e5-b11-3
			msg = "Uwraahh!! I need some blood donation!";
			break;
		case 711:     				//e5-b11-1
			// Codes 711-713 are constant lines. Codes 714-720 have no case.
			msg = "Uhh .. Red Claw has gone mad.";
			break;

		case 712:     				//e5-b11-2
			msg = "I saw him using his dark food to turn his minions into zombies";
			break;
		case 713:     				//e5-b12-4
			msg = "Thank you for the rescue. Hurry and go help others.";
			break;

		case 721:    				//e5-b20-1
			// Codes 721-723 are constant lines. Codes 724-729 have no case, and the next defined
			// code is 730.
			msg = "Whoops, you've been captured too?";
			break;
		case 722:     				//e5-b12-2
			msg = "I'm doing the dance to call EarthGod for help.";
			break;
		case 723:     				//e5-b12-3-2
			msg = "Want na join me? Po-po!";
			break;

		case 730:     				//e5-b20-1-2
			// Codes 730-736 are consecutive constant lines with no character switch.
			msg = "I'm alright. Please go help others first.";
			break;
		case 731:     				//e5-b20-2
			msg = "… It was my mistake being captured like this.";
			break;

		case 732:     				//e5-b20-5
			msg = "I heard Red Claw stole the dark recipe from the Shadow God.";
			break;
		case 733:     				//e5-b20-7
			msg = "He's using it to built immortal army to fight the sea devil, Ewiniar.";
			break;

		case 734:     				//e5-b20-8
			msg = "Hoping that its meat will help him win Jaman's cooking.";
			break;
		case 735:     				//e5-b20-11
			msg = "I snatch this key from one of the zombie. You must hurry.";
			break;

		case 736:     				//e5-b20-12
			msg = "Please stop this madness before it's getting out of hand!";
			break;

			// Treasure Island normal 801-818
		case 801:     				//e5-10-1-1
			// Codes 801-809 and 811-818 are defined. Code 810 has no case, so getMessage(810)
			// returns null.
			msg = "Hurry up. You lazy lasses.!";
			break;
		case 802:     				//e5-10-1-2
			msg = "Slow pokes will not be getting any blood!";
			break;

		case 803:     				//e5-10-2-1-1-1
			msg = "Pwaha That sea devil is mine this time!";
			break;
		case 804:     				//e5-10-2-2-1-1
			msg = "Crabaha. Today my dream will come true.";
			break;

		case 805:     				//e5-10-2-2-2-1
			msg = "Prepare your tail Jamon! I'm going to beat you today!";
			break;
		case 806:     				//e5-10-3-1-1
			msg = "Hurry up before those heroes catch up!";
			break;

		case 807:     				//e5-10-3-2-1
			msg = "huhu Zera's dark recipe is so powerful.";
			break;
		case 808:     				//e5-10-3-1-2-1
			msg = "Faster! I can't wait to defeat the sea devil!";
			break;

		case 809:     				//e5-10-3-2-2-1
			msg = "Wait for me Ewiniar. I'm turning you into a bowl of unagi!";
			break;
		case 811:
			// Code 811 is a constant line. Codes 813 and 814 switch on the character type, and 812
			// and 815-818 are fixed.
			msg = "Crabba. So you heroes followed us here!!";
			break;
		case 812:     				//e5-10-4-1-1
			msg = "Welcome to my pride, Frying Crab Man!";
			break;
		case 813:    				//e5-10-5-1-1
			// Code 813 has one line for each listed type and no default branch.
			switch(CharacterData.current.Type) {
			case "Wolf":  msg = "You can't escape to now, Red Claw!"; break;
			case "Bison":  msg = "Roaw! (You can't escape now!)"; break;
			case "Panda":  msg = "Thanks to my rollings, I caught up with you!"; break;
			case "Whale":  msg = "Huff huff, let me catch some breath.."; break;
			case "Cat":  msg = "Wow this pirate boat is really cool."; break;
			case "Chameleon":  msg = "You bustard! You go this far just for cooking?"; break;
			case "Rabbit":  msg = "We finally caought up!"; break;
			case "Mole":  msg = "We finally caought up. Mole"; break;
			case "Monkey":  msg = "We finally caought up. Eeek."; break;
			case "Penguin":  msg = "We finally caought up. Guin!"; break;
			case "Sheep":  msg = "Please give up. This is just wrong."; break;
			case "Bat":  msg = "Eiei you can't escape from the bat now. <3"; break;
			}
			break;
		case 814:     				//e5-10-5-2-1
			// Code 814 is character-dependent with no default. An unmatched type returns null.
			switch(CharacterData.current.Type) {
			case "Wolf":  msg = "Be prepare to pay for your sin!"; break;
			case "Bison":  msg = "Roawww! (I'll make you into a crab cake!)"; break;
			case "Panda":  msg = "Now prepay to recieve your punishment!"; break;
			case "Whale":  msg = "Is the dark food delicious? Whale?"; break;
			case "Cat":  msg = "I'm going to beat you and take this boat!"; break;
			case "Chameleon":  msg = "How could you betray your minions for it!?"; break;
			case "Rabbit":  msg = "If you want to live, sail to the treasure island now please."; break;
			case "Mole":  msg = "I won't let you escape this time!"; break;
			case "Monkey":  msg = "Prepare to be crabcake! Eeek"; break;
			case "Penguin":  msg = "Now I'm going to have some crab cake!"; break;
			case "Sheep":  msg = "Let's talk. Is there a way to turn the zombies back?"; break;
			case "Bat":  msg = "Willfully hand me the recipe this instance!"; break;
			}
			break;
		case 815:     				//e5-10-3-2-2
			// Codes 815-818 are constant lines that close the 800 block.
			msg = "Crabba-ha-ha. Don't make me laugh.";
			break;
		case 816:     				//e5-10-3-2-3
			msg = "My immortal army, don't let them stop us.";
			break;
		case 817:     				//e5-10-3-2-4
			msg = "Capture them and put my dark food into their mouth!";
			break;
		case 818:    				//e5-10-3-2-5
			msg = "I'm going to make you my obedience zombie! Bwahaha!";
			break;
		case 901:     				//e5-10-5-2-free 913
			// Code 901 selects by character type, with no default. Codes 903-910 have no case, so
			// only 901 and 902 are defined below 911.
			switch(CharacterData.current.Type) {
			case "Wolf":  msg = "Darn it! We can't let him escape to the sea."; break;
			case "Bison":  msg = "Roaw! (So he think he can just sail away?)"; break;
			case "Panda":  msg = "Hmm we can't let him reach the oen sea."; break;
			case "Whale":  msg = "Arr? Where are you taking us?"; break;
			case "Cat":  msg = "So you think you can just sail away?"; break;
			case "Chameleon":  msg = "So you think we'll let you escape to open sea?"; break;
			case "Rabbit":  msg = "So you want to show me the treasure island now?"; break;
			case "Mole":  msg = "So you think you can sail away?"; break;
			case "Monkey":  msg = "So you think you can throw us overboard? Eeek."; break;
			case "Penguin":  msg = "So you want to just sail away to the sea?"; break;
			case "Sheep":  msg = "So you just won't listen?"; break;
			case "Bat":  msg = "So you still want to escape to the sea?"; break;
			}
			break;
		case 902:    				//free+midboss
			// Code 902 is the second character-dependent code in the 900 range, and it has no
			// default.
			switch(CharacterData.current.Type) {
			case "Wolf":  msg = "We must fnish him before we get out of the cave."; break;
			case "Bison":  msg = "Roaw! (Let's get him before the ship get out of the cave)"; break;
			case "Panda":  msg = "Let's hurry and take care of him now."; break;
			case "Whale":  msg = "I have a reservation for dinner at Jamon's place today!"; break;
			case "Cat":  msg = "This is getting too tired. I'm going to finish it now!"; break;
			case "Chameleon":  msg = "Your time is over before we ever get out of the cave!"; break;
			case "Rabbit":  msg = "Just in case, I'll beat you up before we get to the sea."; break;
			case "Mole":  msg = "Time to finish you now!"; break;
			case "Monkey":  msg = "Then I shall kick you out first!"; break;
			case "Penguin":  msg = "I'm gonna make you my crabcake before we ever get out!"; break;
			case "Sheep":  msg = "I'm going to have to get you before you escape to open sea then!"; break;
			case "Bat":  msg = "I'll show you that it will ends here!"; break;
			}
			break;

		case 911:     				//e5-10-3-2-8
			// Codes 911-914 are constant lines.
			msg = "Scramble them my minions!";
			break;
		case 912:     				//e5-10-3-2-7
			msg = "Give up and join my immortal army!";
			break;
		case 913:     				//e5-10-3-2-6
			msg = "Crabba ha ha";
			break;
		case 914:     				//e5-10-5-2-2
			msg = "After taking on that sea devil, Jamon you're next!";
			break;
			//------- Chase Boss talk ---------
		case 915:     				//e5-10-3-1-2-2
			// Codes 915-929 are consecutive constant lines with no gaps.
			msg = "Don't let them escape!!";
			break;
		case 916:     				//e5-10-3-2-1-2
			msg = "May be I should just use this to take over the world!";
			break;
		case 917:     				//e5-10-3-2-2-2
			msg = "With this dark recipe, I won't ever lose!";
			break;
		case 918:     				//e5-10-3-1-2-3
			msg = "When I get out I'll spread this food all over the world.";
			break;
		case 919:     				//e5-10-3-2-1-3
			msg = "Go! FryingCrabMan!";
			break;
		case 920:     				//e5-10-3-2-2-3
			msg = "I'm having unagi after this!";
			break;
		case 921:     				//e5-10-5-1-2
			msg = "Take care of them heroes!";
			break;
		case 922:     				//e5-10-5-2-2-2
			msg = "You stupid zombies, hurry and finish them now!";
			break;
		case 923:     				//e5-10-5-1-2-3
			msg = "Just throw them out if it's too troublesome!";
			break;
		case 924:     				//e5-10-5-2-2-3-3
			msg = "Crabba waha I can smell the sea now!";
			break;
		case 925:     				//e5-10-5-1-2-3-3
			msg = "My FryingCrabMan is the most powerful ship on earth!";
			break;
		case 926:     				//e5-10-3-2-2-3-5
			msg = "Go go go!";
			// Code 926 differs from 927 and 928 in its text, although all three are separate cases
			// with their own constant strings.
			break;
		case 927:     				//e5-10-3-2-2-3-5
			msg = "I'll defeat that devil this time.";
			break;
		case 928:     				//e5-10-3-2-2-3-5
			msg = "Go drink their bloods!!";
			break;
		case 929:     				//e5-10-5-1-3
			msg = "My zombies! Get them!";
			break;
			// Boss defeated
		case 931:     				//e5-10-2-2-1-2-2
			// Codes 931-933 and 941-943 are fixed lines. Codes 934-940 and 944-1000 have no case
			// and return null.
			msg = "That's crazyyy… Even my immortal army loses?";
			break;
		case 932:
			msg = "I haven't capture that sea devil for my cooking yet";
			break;
		case 933:     				//e5-10-5-1-3
			msg = "Cann't I ever beat that Jamon?";
			break;
		case 941:     				//e5-10-5-2-2-3-5
			msg = "Crabbaahaha sorry my fellow heroes of the light.";
			break;
		case 942:     				//e5-10-3-2-2-3-5
			msg = "My ship is now sailed in open sea.";
			break;
		case 943:     				//e5-10-5-2-3-d
			msg = "This means I'm free now bwahahaha!";
			break;
		case 1001:     				//e5-10-5-2-3-4
			// Codes 1001 and 1003-1006 are constant lines. Code 1002 switches on the character
			// type.
			msg = "!!!?";
			break;
		case 1002: 					//e5-10-5-2-3-5-b
			switch(CharacterData.current.Type) {
			// Code 1002 has a default branch. "Bison" gets its own line, and every other type,
			// including null, gets the default line, so this code never returns null.
			case "Bison":  msg = "Roaw!? (Where is this ship taking us!?)"; break;
			default:  msg = "Where is this ship taking us!?"; break;
			}
			break;
		case 1003:    				//e5-10-5-1-3-2-b
			msg = "Haha seing that you're so skilled.";
			break;
		case 1004:     				//e5-10-5-2-3-2-2-b
			msg = "I've set the sail to lead us to Ewiniar now.";
			break;
		case 1005:     				//e5-10-5-2-3-3-2-2-b
			msg = "Let's become its food together.";
			break;
		case 1006:     				//e5-10-5-2-3-3-2-2-b
			msg = "Crabba-ha-ha-ha";
			break;
		case 1011:     				//e5-10-6-2-3-3-2-b
			// Codes 1011 and 1012 are constant lines. Codes 1007-1010 have no case.
			msg = "Nooo… You defeat Ewiniar!?";
			break;
		case 1012:     				//e5-10-5-1-3-2-3-2-b
			msg = "It's going to escape! Hurry and capture it for its meat!!!";
			break;
		case 1013:     				//e5-10-5-1-3-2-3-2-b
			// Code 1013 has no default. Here "Penguin" and "Sheep" return the same string.
			switch(CharacterData.current.Type) {
			case "Wolf":  msg = "No, everything is imporant to the natural balance."; break;
			case "Bison":  msg = "Roaw!! (I'm V-E-G-E-T-A-R-I-A-N!!)"; break;
			case "Panda":  msg = "Sea devil is a great being, not your food."; break;
			case "Whale":  msg = "I tried, but he's too big too swallowed!"; break;
			case "Cat":  msg = "Food is not the important fact in life."; break;
			case "Chameleon":  msg = "So you still havn't leant your lesson?"; break;
			case "Rabbit":  msg = "Even though I'm a merchant, I do choose what I eat."; break;
			case "Mole":  msg = "I think it's good enough we didn't get eaten!"; break;
			case "Monkey":  msg = "No, some day I'm going to summon it as my aid!"; break;
			case "Penguin":  msg = "It must have hamlessly escaped to deep sea by now."; break;
			case "Sheep":  msg = "It must have hamlessly escaped to deep sea by now."; break;
			case "Bat":  msg = "Sorry, it must be hibernating deep undersea by now."; break;
			}
			break;
		case 1014:    				//e5-10-5-2-3-4-2-2-2-b
			// Code 1014 has no default. Several types, such as "Wolf", "Panda", "Whale" and
			// "Mole", return the same string, and "Bison" returns it inside brackets.
			switch(CharacterData.current.Type) {
			case "Wolf":  msg = "It must have hamlessly subsided deep undersea by now."; break;
			case "Bison":  msg = "(It must have hamlessly subsided deep undersea by now.)"; break;
			case "Panda":  msg = "It must have hamlessly subsided deep undersea by now."; break;
			case "Whale":  msg = "It must have hamlessly subsided deep undersea by now."; break;
			case "Cat":  msg = "It's money and wealth! Meaw!"; break;
			case "Chameleon":  msg = "Prepare to spend your time atoning for your sin."; break;
			case "Rabbit":  msg = "Eel is usualy expensive, it's better to sell it.  $_$"; break;
			case "Mole":  msg = "It must have hamlessly subsided deep undersea by now."; break;
			case "Monkey":  msg = "For now I have to go pratice my Lavu spell. Eeek!"; break;
			case "Penguin":  msg = "Guess I survived! I was so scared of being eel's food."; break;
			case "Sheep":  msg = "(Praying) Let us all live in peace..."; break;
			case "Bat":  msg = "Your dream will never come true now. Ho-ho ho ho"; break;
			}
			break;

			// Stage ending
		case 1101:     				//e5-11-16
			// Code 1101 has a default branch. Only "Bison" differs, and every other value, null
			// included, gets the default line.
			switch(CharacterData.current.Type) {
			case "Bison":  msg = "Roaw! (We arrived at the beach now.)"; break;
			default:  msg = "Alright! We arrived at the beach now!";
				break;
			}
			break;
		case 1102:
			// Code 1102 is the last character-dependent code, and it has no default, so an
			// unlisted type returns null.
			switch(CharacterData.current.Type) {
			case "Wolf":  msg = "From now on, the peace shall return to the sea."; break;
			case "Bison":  msg = "(the peace shall return to the sea now.)"; break;
			case "Panda":  msg = "The area will be much safer without the pirates."; break;
			case "Whale":  msg = "I'm so hungry! Whale!"; break;
			case "Cat":  msg = "So is this ship mine now?"; break;
			case "Chameleon":  msg = "From now on, people will be safe from pirates."; break;
			case "Rabbit":  msg = "Where's my rewards?"; break;
			case "Mole":  msg = "This area will be much safer without the pirates"; break;
			case "Monkey":  msg = "This area will be much safer without the pirates. Eeek."; break;
			case "Penguin":  msg = "This area will be much safer without the pirates. Guin."; break;
			case "Sheep":  msg = "This area will be much safer without the pirates."; break;
			case "Bat":  msg = "I need a bath!"; break;
			}
			break;


			///////// GAME END MESSAGE
		case 1111:     	//e5-12-1
			// Codes 1111-1120 are consecutive constant lines that do not depend on the character.
			// Codes 1103-1110 have no case.
			msg ="…Crabmon";
			break;
		case 1112:    	//e5-12-2
			msg = "Huh! So you still remember my real name.";
			break;
		case 1113:     	//e5-12-3
			msg = "You must be happy that your nemesis has fallen so far..";
			break;
		case 1114:     	//e5-12-4
			msg = "To beat you, I goes to the depth of hell for key ingredient.";
			break;
		case 1115:     	//e5-12-5
			msg ="It's all because you won't reveal your secret ingredient to me!";
			break;
		case 1116:    	//e5-12-6
			msg = "…You're so badly mistaken. Crabmon";
			break;
		case 1117:     	//e5-12-7
			msg = "There never was that secret ingrediant in the first place.";
			break;
		case 1118:     	//e5-12-8
			msg = "I only intend to let you learn on your own that..";
			break;
		case 1119:     	//e5-12-9
			msg = "The key thing in cooking is not about cooking matterials.";
			break;
		case 1120:     	//e5-12-10
			msg = "It's the desire to make people happy. That's the real secret ingredient!";
			break;

		case 1131:     	//e5-12-13
			// Codes 1131-1135 all return the same text, so any of the five codes gives identical
			// output.
			msg = "Dark recipe is something that shouldn't have exist.";
			break;
		case 1132:     	//e5-12-14
			msg = "Dark recipe is something that shouldn't have exist.";
			break;
		case 1133:     	//e5-12-15
			msg = "Dark recipe is something that shouldn't have exist.";
			break;
		case 1134:     	//e5-12-16
			msg = "Dark recipe is something that shouldn't have exist.";
			break;
		case 1135:     	//e5-12-17
			msg = "Dark recipe is something that shouldn't have exist.";
			break;

		case 1141:     	//e5-12-19
			// Codes 1141-1145 all return the same text as each other.
			msg = "Unlike Jamon, Red Claw just did't care for his customer.";
			break;
		case 1142:     	//e5-12-20
			msg = "Unlike Jamon, Red Claw just did't care for his customer.";
			break;
		case 1143:     	//e5-12-21
			msg = "Unlike Jamon, Red Claw just did't care for his customer.";
			break;
		case 1144:     	//e5-12-22
			msg = "Unlike Jamon, Red Claw just did't care for his customer.";
			break;
		case 1145:     	//e5-12-23
			msg = "Unlike Jamon, Red Claw just did't care for his customer.";
			break;

		case 1151:  	//2-2-a
			// Codes 1151-1155 all return the same text.
			msg ="Thank you!";
			break;
		case 1152:
			msg = "Thank you!";
			break;
		case 1153:
			msg = "Thank you!";
			break;
		case 1154:
			msg = "Thank you!";
			break;
		case 1155:
			msg = "Thank you!";
			break;

		case 1161:  	//2-4-a
			// Codes 1161-1165 all return the same text. These are the highest codes with a case,
			// so getMessage(1166) or anything larger returns null.
			msg ="Job well done!";
			break;
		case 1162:
			msg = "Job well done!";
			break;
		case 1163:
			msg = "Job well done!";
			break;
		case 1164:
			msg = "Job well done!";
			break;
		case 1165:
			msg = "Job well done!";
			break;
		}

		// Every path reaches this line. msg holds either the string chosen above or null when no
		// outer case or no inner character case matched.
		return msg;
	}
}
