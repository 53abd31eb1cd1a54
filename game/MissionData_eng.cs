/*
 * Fills a mission object with its English description and objective text, chosen by the mission's
 * numeric code. getEnglishData reads m.code once and walks a single if/else-if chain of exact code
 * comparisons. It writes the matching strings into m.des and, for most codes, m.obj, then returns
 * m to the caller. The class keeps no state between calls, so the method can be called in any
 * order and as often as needed. A code that matches no branch leaves both text fields as they
 * were, and some codes set only the description.
 */
using UnityEngine;

[System.Serializable]
public class MissionData_eng : MonoBehaviour {

	/// <summary>
	/// Because the method is static, callers reach it as MissionData_eng.getEnglishData(m) without
	/// needing a component on a GameObject. The argument is both input and output: its code picks
	/// the text, its des and obj fields receive that text, and m is what the method returns.
	/// </summary>
	public static MissionClass getEnglishData(MissionClass m)
	{
		// A null m throws NullReferenceException here, before any branch runs. Because code is
		// copied into num once, every comparison below tests the same value.
		int num = m.code;		
		// Each branch tests one exact value, not a range, so codes such as 36 or 50 fail every
		// test and leave m untouched. No code appears in more than one branch, so reordering the
		// branches would not change which text is chosen. The first match ends the chain.
		if(num == 30){
			m.des = " Welcome to Novice Ground";
			// The method reads code but never assigns it. A second call with the same m therefore
			// writes the same two strings again, so repeated calls give the same result for a
			// given code.
			m.obj = "   Talk to Red Panda to start the mission";
		} else if(num == 31){
			m.des = " Relax yourself around campfire.";
			m.obj = " Talk to Red Panda to accept the mission.";
		} else if(num == 32){
			// Codes 32 to 35 repeat almost the same obj sentence. Some copies end with a period
			// and some do not, and the spacing differs. Each one is a separate literal, so editing
			// one leaves the others as they are.
			m.des = "   Hero Campground in Snow Plain";
			m.obj = "   Talk to Red Panda to accept mission.";
		} else if(num == 33){
			m.des = "   Hero Campground on Crystal Beach";
			m.obj = "   Talk to Red Panda to accept mission";
		} else if(num == 34){
			m.des = "   Professor Liza's Excavation Camp";
			m.obj = "   Talk to Red Panda to accept mission.";
		} else if(num == 35){
			m.des = "   Hero Campground in Underground cave of moles and bats";
			m.obj = "   Talk to Red Panda to accept mission";
		} else if(num == 51){
			// Long descriptions like this one are stored as a single literal. The method does not
			// wrap, split or shorten them, so any line breaking has to happen wherever the string
			// is later used.
			m.des = " The first part next to the entrance gate of the Light city is the market area. You can find almost every kind of items in this area. There is also an Auction House that's full of rare products from many adventurers coming from all over the world.";
			m.obj = " No important duty here";
		} else if(num == 52){
			m.des = " The road on the central Light City is where the Boldas Military Office, the Library and The Department of Guild Development located. In this area, you can apply for the PVP contest, manage your guild or sign up to join the Guild Mission.";
			m.obj = "   No important duty here.";
		} else if(num == 53){
			m.des = " The Central Library of the Light City is where they store and collect many great books, including rare Ancient Records of the No Tail Tribe which have only a few left. You can talk to Carvi the librarian if you want to buy any recipe.";
			m.obj = " No important duty here.";
		} else if(num == 54){
			m.des = "    Public park in the middle of the Light city.";
			m.obj = "  No important duty here.";
		} else if(num == 55){
			m.des = "    Alcacia Palace.";
			m.obj = " No important duty here.";
		} else if(num == 56){
			m.des = "     Old Colosseum.";
			m.obj = "    No important duty here.";
		} else if(num == 57){
			m.des = "    A place to sing, dance, and play!";
			m.obj = "    No important duty here.";
		} else if(num == 100){
			m.des = "     Plain Colosseum";
			m.obj = "    No important duty here.";
		} else if(num == 101){
			m.des = "    It's harvest time! Help Uncle Gotan reap these carrons before they runaway.";
			m.obj = " Knock out 12 Carrons and talk to Mr.Gotan.";
		} else if(num == 102){
			m.des = "  Mr.Xinfu is needing some helps in rounding up his mupos. But be soft, don't let mupos get hurt.";
			m.obj = "  Herd 6 Mupos to the corral without letting any of them die.";
		} else if(num == 103){
			m.des = "   Carron Farm's in trouble,Help Gotan get rid of those bad bugs!";
			m.obj = "    Quickly take down 13 StingBugs before Gotan or all the carrons die.";
		} else if(num == 104){
			m.des = "  We've finally found the StingBug Nests Area, but who will take care of them.";
			m.obj = "  Destroy all the bugs' nests";
		} else if(num == 105){
			m.des = "    The little cat Nico went to play hide and seek, then disappeared into the cave of Needle bug, and has not returned until now. Somebody go look for him, please.";
			m.obj = "   Find the little cat in the cave.";
		} else if(num == 106){
			m.des = "   General Boldas is recruiting heroes now. Are you bold enough for the tryout?";
			m.obj = "    Knock Boldas down 3 times";
		} else if(num == 107) m.des = "   Alcacia,The Light God called the chosen heroes to the Light palace to assign a great mission that could change the fate of the world. Will the heroes accomplish it?";
		else if(num == 108) m.des = "   One on one battle stage for newbie heroes.";
		else if(num == 201){
			m.des = "    The night before the heroes are setting out, Mupo's farm has got a threatening letter saying that there will be a big robbery happen tonight.";
			m.obj = "    Wipe out all the thieves. Stay alert and don't hurt the Mupos";
		} else if(num == 202){
			m.des = "    Xinfu lets the heroes borrow his mupos to ride to the Light city's border. But don't let the mupo get hurt.";
			m.obj = "    Ride mupos to the destination, and keep them unharmed.";
		} else if(num == 203){
			m.des = "   Every adventure starts with few little steps. The Heroes's journey starts now.";
			m.obj = "    Reach the destination.";
		} else if(num == 204){
			m.des = "    Ninja bugs is waiting to rob unfortunate travelers. Try not to go alone";
			m.obj = "    Get rid of all ninja bugs";
		} else if(num == 205){
			m.des = "     Troubles await for heroes who have reached a peaceful spot along the lake.";
			m.obj = "    Reach the destination.";
		} else if(num == 206){
			m.des = "    Giant Wormbug is attacking Gotan and his mupo. Somebody please help him.";
			m.obj = "     Rescue goat farmer and get rid of the WormBug";
		} else if(num == 207) m.des = "    A strange situation has occured, the EarthGod has left his domain and is approaching the great plain. Can someone go find out what's going on?";
		else if(num == 208) m.des = "  Two on two special pvp mission.";
		else if(num == 301){
			m.des = "  Some strange creatures are frozen on the lake. Can someone go check it out?";
			m.obj = "   Help frozen peppons by destroying 14 snowmen. But be careful not to harm them.";
		} else if(num == 302){
			m.des = "  Snow Pine Forest is in trouble because of the increasing number of dangerous bugs.";
			m.obj = "  Help get rid of 7 PineBugs.";
		} else if(num == 303){
			m.des = "   Boldas needs somebody to go re-activate ManaPillars on the snow mountain.";
			m.obj = "   Reactivate 4 ManaPillars and talk to Boldas";
		} else if(num == 304){
			m.des = "  SamuraiBug's fortress is blocking the way to the mountain. How can the heroes go through it?";
			m.obj = "   Destroy the fortress to reach the destination.";
		} else if(num == 305){
			m.des = " Our heroes meet Italus on the way to the FireGod's cave. Can they pass his test? ";
			// Time limits such as the 3 minutes here are also plain text. This method starts no
			// timer and stores no duration anywhere except inside the string.
			m.obj = "   Survive Italus' test for 3 minutes.";
		} else if(num == 306){
			m.des = "  Our heroes has reached the Firegod's cave. But inside, fierce RockBugs block the ways.";
			m.obj = "   Eliminate 3 RockBugs to get to the Fire god.";
		} else if(num == 307) m.des = "  After passing through Snowstorm and the heat of volcano, finally heroes reached the Fire Throne of the FireGod. What is his answer?";
		else if(num == 308) m.des = "  Three on three special pvp mission.";
		else if(num == 401){
			m.des = "  Heroes use a shortcut behind the Fire Throne, pass through the last part of volcano in order to reach the desert region.";
			m.obj = "   Reach the exit of the Fire Cave.";
		} else if(num == 402){
			m.des = "  The vast desert is waiting to bury careless adventures and merchants.";
			m.obj = "   Reach the other side of the desert. Don't forgot to help anyone who is in danger.";
		} else if(num == 403){
			m.des = "   Heroes escorted Alpaca to Cactus farm. But looks like the farm needs your help now.";
			m.obj = "    Get rid of 30 Sand bugs while protecting Cactons as many as possible.";
		} else if(num == 404){
			m.des = "  Alpaca has another request for heroes. She wants purple cactuses around the oasis to make a dyeing color.";
			m.obj = "   Harvest 6 purple cactuses and talk to Alpaca.";
		} else if(num == 405){
			m.des = "  Alpaca's brought them to the entrance of the Wind Valley. WindGod must have be living somewhere in this place.";
			m.obj = "  Reach the destination and beware of the wild bugs that guard the entrance.";
		} else if(num == 406){
			m.des = "  Because of the complicate valley and fierce bugs, finding the Wind god is not easy.";
			m.obj = "   Get through the Wind valley to the WindGod's garden.";
		} else if(num == 407) m.des = "   Heroes have met with the WindGod. But wait, where is she now?";
		else if(num == 408) m.des = "   Special Survival Mission";
		else if(num == 501){
			m.des = "  To reach the shore, heroes must travel pass the Poision Swamp that is full of slug.";
			m.obj = "   Reach the beach.";
		} else if(num == 502){
			m.des = "  Reggu has been waiting at the beach to help heroes go underwater, he needs special shells to make a charm for breathing underwater.";
			m.obj = "  Collect 10 shells and bring it back to Reggu.";
		} else if(num == 503){
			m.des = "   Two legendary turtles suddenly appeared in front of heroes, In order to train them by Boldas' request.";
			m.obj = "    Defeat them or the journey may end here.";
		} else if(num == 504){
			m.des = "   To meet the WaterGod, our heroes need to pass the Temple that is occupied by Vizzie.";
			m.obj = "   Pass through the temple to reach the destination.";
		} else if(num == 505){
			m.des = "  Is this...a lost civilization ancient city? But now it's not a time for sightseeing.";
			m.obj = "  Reach the destination.";
		} else if(num == 506){
			m.des = "  Looks like the Ammonite doesn't welcome our heroes into Anemone's palace.";
			m.obj = "  Defeat the Ammonite and enter the palace.";
		} else if(num == 507) m.des = "  The Watergod is known as a kind, peace-loving and war-hater goddess. What is her decision?";
		else if(num == 508){
			m.des = "     A famous sport of the Tails; Do whatever it takes to make a goal.";
			m.obj = "     Make 6 goals";
		} else if(num == 601){
			m.des = "  Gaza is hurry taking our heroes back to help the Light City from the Shades.";
			m.obj = "  Fly back to the Light city within 3 minutes.";
		} else if(num == 602){
			m.des = " The Black Panthers have suddenly blocked the road, what's going on? All of them are acting strange.";
			m.obj = " Beat the Black Panthers to get through.";
		} else if(num == 603){
			m.des = "   Dark shadow has covered the Light city. Will the town people be alright?";
			m.obj = "    Rescue 10 town people.";
		} else if(num == 604){
			m.des = "  While the Light city was in chaos, the Pumpkins have suddendly appreared all over the Carron farm. Can someone get rid of them?";
			// The objective here mixes a count (55) and a limit (10 minutes) in one sentence. Both
			// are part of the literal, so nothing here separates them into values another method
			// could read.
			m.obj = "   Get rid of 55 Pumpkons within 10 minutes.";
		} else if(num == 605){
			m.des = "  The Mana pillars that sustain the city are now under attack. Hurry to help the Black panthers to protect the city!";
			m.obj = "  Reactive all Mana Pillars and defeat 4 Shadies.";
		} else if(num == 606){
			m.des = "  Our heroes could finally break through to the Light Palace. But what's happenned to Archmage Reggu?";
			m.obj = "  Knock Reggu down.";
		} else if(num == 607) m.des = " A Shade has brought a message from the Shadow god to the the Light god. what is his real intention?";
		else if(num == 608) m.des = "  Five on five Special pvp mission. ";
		else if(num == 701){
			m.des = "  There has been a report about finding many mysterious machines in many places. So Italus is sending our heroes to investigate it.";
			m.obj = "  Catch at least 3 mysterious machines. Beware of the desert Sting bugs.";
		} else if(num == 702){
			m.des = "  The trace we've found indicates that these mysterious machines came from the north. It's time to investigate.";
			m.obj = "  Reach and investigate the World Divide.";
		} else if(num == 703){
			m.des = " Lately, Fierce desert sting bugs always harm Dr.Liza's assistants. Somebody please take care of them!";
			m.obj = " Destroy all Sting Dunes.";
		} else if(num == 704){
			m.des = "  In order to know about the mysterious machines, our heroes are bringing part of them to Dr.Zappa, a mad scientist who has been isolating himself from the world.";
			m.obj = "  Break through to Dr.Zappa's base, and destroy 15 GallonBots.";
		} else if(num == 705){
			m.des = "  Beside robots, Dr.Zappa's base doesn't welcome anyone!";
			m.obj = "  Break through the security system to meet Dr.Zappa.";
		} else if(num == 706){
			m.des = "  Dr.Zappa likes intruders a lot, because he can test his new inventions.";
			m.obj = "  Defeat Dr.Zappa.";
		} else if(num == 707) m.des = "   Dr.Zappa has analyzed the mysterious part and found the shocking truth!";
		else if(num == 708) m.des = " A Solider's furiously sport; Take turn to run and reach the finish line, while the other team will be intercepting.";
		else if(num == 801){
			m.des = "  Heroes are gone, but who will help fixing Dr.Zappa's base?";
			m.obj = "   Play as GallonBot and fix all leak pipes before the base explodes.";
		} else if(num == 802){
			m.des = "  The war is approaching, so Boldas wants to test our heroes' strength again.";
			m.obj = "  Overcome Boldas's final test.";
		} else if(num == 803){
			m.des = "  A group of mysterious machines are attacking Carron farm! Somebody help!";
			m.obj = "  Destroy all mysterious machines in the farm.";
		} else if(num == 804){
			m.des = "  Reggu has openned the Libraly's elevator that leads to the Light vault under the Light Palace. But then heroes have to face with an unexpected situation on the way.";
			m.obj = "  Defeat all Paper Bugs that have invaded into the elevator.";
		} else if(num == 805){
			m.des = "  The LightVault has become a nest of Paper Bugs, it's time for big cleaning.";
			m.obj = "   Clean the Light Vault by defeating all Paper Bugs.";
		} else if(num == 806){
			m.des = "  At the center of the LightVault, our heroes've faced with the Shade who came to steal something.";
			m.obj = "  Defeat the Shade.";
		} else if(num == 807) m.des = "  The Light Vault is full of strange artifacts from the past. Let's explore and find out what had happened 5000 years ago?";
		else if(num == 808) m.des = "   The Light city is having a battle tournament, Monster Arena, by using the knock out rule. Who will become the winner?";
		else if(num == 901){
			m.des = "  FireBots are attacking the Snow Pine Forest. somebody, please go extinguish a fire!";
			m.obj = "  Destroy 5 FireBots.";
		} else if(num == 902){
			m.des = "  Gotan asked Reggu to make his Vegetables stronger, to handle the further attack. But it seems like he has overdone it.";
			m.obj = "  Catch 12 escaped Vegetables back to uncle Gotan.";
		} else if(num == 903){
			m.des = "   Our heroes have followed the Shades to Zera's Palace. But it looks like the Shadow cult's followers will not let them pass easily.";
			m.obj = "    Pass through the Shadow cult's followers to the destination.";
		} else if(num == 904){
			m.des = "  The Shade knew about the heroes' coming to the Shadow Palace, so he has prepared a tough trap to handle them. ";
			m.obj = "  Survive the trap of the Shade.";
		} else if(num == 905){
			m.des = "  Our heroes have to face with a challenge test from the Shadow god. Will they make it through?";
			m.obj = "  Defeat all the imitative shadows of hero.";
		} else if(num == 906){
			m.des = "  After the ordeal, it's time to battle with Zera the Shadow god in his realm.";
			m.obj = "  Defeat the Shadow god and bring the Ancient god's fragment back.";
		} else if(num == 907) m.des = "   With the power of the Ancient god's fragment, our heroes could conqure the Shadow god and retrieve Enlagea's fragment. But what is his real intention?";
		else if(num == 908) m.des = " Four on four Special pvp mission in the Shadow Palace.";
		else if(num == 911){
			m.des = "  Heroes and RedPanda is bringing the Ancient god's fragment to the Light city. But they've got to meet unexpected interrupters!";
			m.obj = "   Protect and Escort the Ancient god's fragment back safely.";
		} else if(num == 912){
			m.des = "   The great war is coming, so Boldas wants the heroes to train his soldiers for it.";
			m.obj = "  Fight with the soldiers without using any skill. And be careful not to hurt the town people.";
		} else if(num == 913){
			m.des = "   Italus has found the Carrier Site near the Light city. Can someone go to destroy it?";
			m.obj = "    Destroy the Carrier Bot to damage their army.";
		} else if(num == 914){
			m.des = "  Guild is under attack by robots. Hurry to help the Guild people! ";
			m.obj = "  Protect the Guild people and destroy all machines.";
		} else if(num == 915){
			m.des = "  The Machine army is going to attack Boldas's army at the Great Plain. The great war of history is going to happen soon.";
			m.obj = " Protect the soldiers and eliminate the machines as much as possible.";
		} else if(num == 916){
			// Leading spaces vary from branch to branch: none here, several in most other
			// branches. They are stored exactly as written, because nothing in the method trims
			// them.
			m.des = "The other army of machines has suddenly attacked the Light city. The city people have gathered to fight with all their strength to protect the city gate.";
			m.obj = " Protect the city's gate!";
		} else if(num == 917) m.des = " The battle at the Light Plain has caused great damage and lost to the Light city's folk. All of the gods and tails have joined together to create a plan to win the war with the machines, before it would be to late.";
		else if(num == 918){
			m.des = " Fun Intramural Sports consists with many varied games that required all of tails' skills.";
			m.obj = "Win the opposite side 3 games.";
		} else if(num == 921){
			m.des = " Boldas wants the heroes to go explore the Ancient Forest of the Earth god to reactivate Mana Pillars around the camp.";
			m.obj = "Search throughout the Earth god's forest, and reactivate Mana Pillars as many as possible.";
		} else if(num == 922){
			m.des = " In order to help the Light god's army win the machines, the hippos summoned the Earth god to the camp.";
			m.obj = "  Help the hippo dance to the beat.";
		} else if(num == 923){
			m.des = "  The new machines are attacking the Light army. Somebody take care of them before they reach the camp, please. ";
			m.obj = " Destroy as many Missile Bots as possible.";
		} else if(num == 924){
			m.des = "  Nico has disappeared from the forest camp. Everyone search for him, please.";
			m.obj = "Find Nico in the dense forest.";
		} else if(num == 925){
			m.des = "  The soldiers have found the Earth god at the North Forest already. But it seemed like lord Barberock is really mad at the machines, he wouldn't listen to anyone.";
			m.obj = " Keep following lord Barberock, the Earth god until the end of the path.";
		} else if(num == 926){
			m.des = "  The heroes followed the Earth god who went to bombard the machines at the North Forest, and found the unexpected thing.";
			m.obj = "  Protect the Wind god for 10 minutes.";
		} else if(num == 941){
			m.des = "  A Sky Bug that always comes with the lightning has moved to live near the Light city and hurt lots of people. Somebody please chase it away.";
			m.obj = "  Beat the Sky Bug to make the sky clear again.";
		} else if(num == 942){
			m.des = "  Boldas needs Guilds to defeat Crystal Bugs, the cause of many landslides recently.";
			m.obj = "  Defeat 4 Crystal Bugs.";
		} else if(num == 943){
			m.des = "   The Ancient Bug that was sealed within the Wind Valley has been awaked.";
			m.obj = "   Defeat the Ancient Bug before it's fully awake.";
		} else if(num == 944){
			m.des = "  Unusual substances in the sea has created an enormous Coral Reef Bug. If you do nothing, all of the other coral reef will be destroyed.";
			m.obj = "  Destroy the Coral Reef Bug.";
		} else if(num == 945){
			m.des = " Mok Bugs have escaped from the Ancient forest of the Earth god. Somebody go stop them before the Light city gets stomped!";
			m.obj = " Stop 3 Mok Bugs before they escape the desert region.";
		} else if(num == 946){
			m.des = " The Shadow god has hypnotized the Golden King Bug inside the underground cave. So, Reggu asked the heroes to take care of it, before it escapes.";
			m.obj = " Destroy the Golden King Bug inside the underground cave.";
		} else if(num == 947){
			m.des = " While exploring the Ancient Forest, the Panther army has been struck by a mysterious bug. Some veteran heroes go help them, please.";
			m.obj = " Help the Panther conquer the Nemesis bug.";
		} else if(num == 961){
			m.des = " The Light city is having an acting audition for the annual celebration of the city.";
			m.obj = " Get as many scores as possible to win a big prize.";
		} else if(num == 965){
			m.des = " For the annual celebration of the 12tails, we invite everyone to join a quiz competition to win the QuizKing position.";
			m.obj = " Answer as many questions as you can to win the big prize.";
		} else if(num == 966){
			m.des = "  Angry Pine Bugs that are upset from being decorated, are invading the Light City. Somebody protect our Chrismas, please.";
			m.obj = "  Defeat all XmasBugs and don't hurt the town people.";
		} else if(num == 971){
			m.des = "  Liza wants heroes to investigate Pyramid in the middle of the desert that has become a nest of zombies.";
			m.obj = "  Help Liza explore and solve Maoh's Tomb's mystery.";
		} else if(num == 972){
			m.des = "  Venero the IceGod and Penguins his followers is proceeding their plan in covering the whole world with ice.";
			m.obj = "  Reach the top of the Frozen Tower to stop Venero's ceremony.";
		} else if(num == 981){
			m.des = "  The Fire Arena arranged 1 Vs 1 knockout battle to find who is the strongest.";
			m.obj = "  Defeat all opponents to become the winner.";
		} else if(num == 982){
			m.des = "  Collosseume wants heroes to participate in 3 vs 3 Battle.";
			m.obj = "  Defeat the opponents' team 12 times.";
		} else if(num == 983){
			m.des = "   Boldas's training ground is open for heroes' teams to practice before the war.";
			m.obj = "   Destroy the opponents' ManaCore.";
		} else if(num == 984){
			m.des = " Dr.Zappa is recruiting heroes to the Special Arena, so he can get fighting information from them to develop his robots.";
			m.obj = "  Fight to take over the center area of the base for 450 seconds.";
		} else if(num == 985){
			m.des = "  Desert Arena is having a Seize The Area Compettition, a 7 vs 7 battle, to practice team work.";
			m.obj = "  Seize the flags and get 2400 points before the opponents.";
		}

		// Every call that gets past the read of m.code reaches this line, whether a branch matched
		// or not. For a non-null m the method returns m and never null. For example, code 985 is
		// compared against every earlier code, matches the final branch, gets both strings and is
		// returned here. Code 986 fails the final test and is returned with des and obj unchanged.
		return m;
	}
}
