/// <summary>
/// Returns the English script of the opening tutorial by numeric code, covering the trainer's
/// combat lessons, the town guide's tour, each shop owner's introduction and the closing advice on
/// items and ranks. Codes are grouped by speaker or stage in blocks whose numbers rise in reading
/// order, and several sentences are split across consecutive codes, so skipping one leaves a
/// fragment. Two negative codes hold alternate lines beside their positive counterparts. There is
/// no default case: any code without text, such as 0, 37, 111 or 353, returns null.
/// </summary>
[System.Serializable]
public class M100_GameTutorial_eng : UnityEngine.MonoBehaviour {
	public static string getMessage(int code) {
		#region Text-Chat Message in M100
		// Left null so every code not listed below returns null; callers showing the text must
		// check for it.
		string message = null;
		int cindex = code;
		switch(cindex) {
			#region General message
			//General
			case 1:
				// Codes 1 to 36 are the trainer's lesson in order, from movement through targeting
				// and leveling to two practice fights.
				message = "Hiya, did you sign up to be a new hero?";
				break;
			case 2:
				message = "My name is Reggu, your trainer today.";
				break;
			case 3:
				message = "First thing, let's see how you move.";
				break;
			case 4:
				// Codes 4 through 7 are brief prompts for the movement exercise, and none of them
				// depends on game state.
				message = "Try run and catch me.";
				break;
			case 5:
				message = "I'm right here!";
				break;
			case 6:
				message = "Again.";
				break;
			case 7:
				message = "Alright!";
				break;
			case 8:
				message = "Now, let's see how good you are in combat.";
				break;
			case 9:
				message = "The important thing is hitting the target!";
				break;
			case 10:
				// Codes 10 and 11 describe the two attack methods, manual aiming and auto-lock,
				// and read one after the other.
				message = "You can attack your target manualy with left mouse.";
				break;
			case 11:
				message = "Or you can use auto-lock to target first then attack.";
				break;
			case 12:
				message = "Try destroying all these targets.";
				break;
			// The sign is part of the key: -12 is a separate, shorter instruction from 12, not the
			// same line.
			case -12:
				message = "Destroy all the targets.";
				break;
			case 13:
				message = "Not bad!.";
				break;
			case 14:
				message = "Ok.. You might notice that you've gained a new level.";
				break;
			case 15:
				// The stat-point and skill-point amounts in 15 and 18 are fixed text; nothing here
				// reads the actual gain per level.
				message = "Everytime you gain a level, you will gain 2 stat points.";
				break;
			case 16:
				message = "Increasing these stats will make you stronger. ";
				break;
			case 17:
				message = "For example, higher ATK give you more damage output.";
				break;
			case 18:
				message = "You will also gain one new skill point with each level.";
				break;
			case 19:
				message = "This allows you to learn one new skill.";
				break;
			case 20:
				message = "Try using them by opening the menu and the skill window.";
				break;
				
			case 21:
				// Codes 21 to 27 introduce the first practice fight, and 27 is its success line.
				message = "Ok. Now you might be ready for the real combat.";
				break;
				
			case 22:
				message = "The road ahead of you is full of dangers.";
				break;
				
			case 23:
				message = "So, you must learn to survive.";
				break;
				
			case 24:
				message = "Knowing when to avoid or attack is very important.";
				break;
				
			case 25:
				message = "Alright. Try to handle this one.";
				break;
				
			case 26:
				message = "Be careful not to trip over yourself!";
				break;
				
			case 27:
				message = "Excellent!";
				break;
				
			// -27 is an alternate to 27 that scolds instead of praising, and the choice between
			// them lies with whoever passes the code.
			case -27:
				message = "It's important to concentrate and don't talk during combat!";
				break;
				
			case 28:
				message = "Still, this is not enough to be a hero.";
				break;
				
			case 29:
				// Codes 29 to 33 introduce the second fight, in which the trainer grants new
				// skills; 34 to 36 close the lesson.
				message = "Just for this time. I will give you new skills.";
				break;
				
			case 30:
				message = "So that you can fight with your full potential.";
				break;
				
			case 31:
				message = "Ready? This time won't be easy as last time.";
				break;
				
			case 32:
				message = "Ohmmm Ragu Ragu Reggaaaa!";
				break;
				
			case 33:
				message = "Good luck.";
				break;
				
			case 34:
				message = "Well done!.";
				break;
				
			case 35:
				message = "You really have what it takes to be a great hero.";
				break;
				
			case 36:
				message = "Now it's time to get out and explore other parts.";
				break;
			#endregion
			#region Kuru message
			//Kuru First Talk - P.101
			case 101:
				// Codes 101 to 110 are the guide's first talk, ending with the instruction to
				// return after meeting the other two NPCs.
				message = "Hello there! Are you the new novice hero?";
				break;
			case 102:
				message = "My name is Kuru. I'm the official town guide.";
				break;
			case 103:
				message = "Arch-Mage Reggu asked me to help showing you around.";
				break;
			case 104:
				message = "Where we are right now is called 'Novice Ground'";
				break;
			case 105:
				message = "It is a mission camp for those who just got started.";
				break;
			case 106:
				message = "Try talk to the Red Panda over there.";
				break;
			case 107:
				message = "He'll give you a list of heroes' missions from this area.";
				break;
			case 108:
				message = "Some are easy, some are hard, just take your time.";
				break;
			case 109:
				message = "Lin Lin over there is a merchant selling potion.";
				break;
			case 110:
				message = "Why don't you go meet them. Come back here when you finish.";
				break;
			#endregion
			#region Red Panda message
			
			//Red Panda first meet - P.121
			case 121:
				// The 121–134 block reads in order; 130 and 131 together form one instruction
				// about the friend list.
				message = "Hi.. Are you the new trainee hero?";
				break;
			case 122:
				message = "I'm the Red Panda who take care of all your heroes' works.";
				break;
			case 123: 
				message = "You can become a true hero only by working to help others.";
				break;
			case 124: 
				message = "This is how you accept a mission.";
				break;
			case 125: 
				message = "There are many mission camps located in different area.";
				break;
			case 126: 
				message = "After you finish all your work here.";
				break;
			case 127: 
				message = "You can try accepting works from a more dangerous zone.";
				break;
			case 128: 
				// The text begins with a space, and that space is returned as part of the string.
				message = " I'll tell you how to get to other camp when the time comes.";
				break;
			case 129: 
				message = "On your journey, you'll meet people who want to be your ally.";
				break;
			case 130: 
				message = "If you want to add them to your friend list..";
				break;
			case 131: 
				message = "try and do this.";
				break;
			case 132: 
				// 132 ends with an ellipsis and 133 completes the sentence, so the two must be
				// shown together and in order.
				message = "Needless to say, it's very important to have good ally...";
				break;
			case 133: 
				message = "because most of the time, you cannot finish the job alone.";
				break;
			case 134:
				message = "Anyway I wish you the best of luck. Talk to you soon!";
				break;
			#endregion
			
			#region Lin Lin message
			//Lin Lin first meet - P.141
			case 141:
				// Lin Lin's block runs 141 to 148 with no gaps; 149 returns null.
				message = "Welcome, welcome… are you a new comer?";
				break;
			case 142:
				message = "I'm Lin Lin, the owner of this little potion shop.";
				break;
			case 143:
				message = "My shop has many type of stuffs to help your journey.";
				break;
			case 144:
				message = "I'll sell you more potions when you climb higher in rank.";
				break;
			case 145:
				// 145 breaks off mid-sentence and 146 says who is meant, so these two codes read
				// as one line.
				message = "Nice to greet you, and oh if you see my hubby..";
				break;
			
			case 146:
				message = "I'm referring to the Owl who own the shop in Light City.";
				break;
			
			case 147:
				message = "Don't forget to stop by his store.";
				break;
			case 148:
				message = "Please come back and visit soon.";
				break;
				
			#endregion
			
			#region After finished NPC talk
			// 150 is a reminder outside the sequence; from 151 on, the guide's talk continues once
			// both introductions are done.
			case 150:
				message = "Please come back after you talk to Red Panda and Lin Lin.";
				break;
			case 151:
				message = "So you have introduced yourselves?";
				break;
				
			case 152:
				// 152 names the statue that 156 and 157 then explain as a gathering place for
				// calling other heroes.
				message = "Now let me explain about Life Altar or the statue of First Tail";
				break;
				
			case 153:
				// 153, 154 and 155 together make a single sentence about the First Tail, split
				// across three codes.
				message = "As you know, she's the first of our kind.";
				break;
				
			case 154:
				message = "who gather and taught us to live together in peace.";
				break;
				
			case 155:
				message = "Which gave birst to our civilization long long time ago.";
				break;
				
			case 156:
				message = "Life Altar is the sacred gathering grounds for heroes.";
				break;
			case 157:
				message = "You can use this to call other heroes for help.";
				break;
				
			case 158:
				message = "Now let's go into town.";
				break;
				
			case 159:
				message = "Please go on ahead. I'll follow closely behind.";
				break;
				
			case 160:
				// 160 and 161 send the player onward or back to the guide, depending on which code
				// the caller passes.
				message = "Just go through that arc to get to Light City.";
				break;
			case 161:
				message = "Please return to Kuru";
				break;
			case 162:
				// 162 and 164 are refusal texts for places or objects the player cannot use yet,
				// unlike the story lines around them.
				message = "You cannot go to Colosuem now.";
				break;
			case 163:
				message = "Warm power emits from the statue.";
				break;
			case 164:
				message = "..Cannot be used now.";
				break;
			#endregion
			#region Light City Tutorial
			// 201 stands alone before the 211 block; codes 202 to 210 have no text and return
			// null.
			case 201:
				message = "Please come this way.";
				break;
			case 211:
				// Codes 211 to 218 are the guide's arrival speech in the city, and 218 sends the
				// player to the shop owners from 231 on.
				message = "Welcome to our Light City";
				break;
			case 212:
				message = "This is the center of our civilization.";
				break;
			case 213:
				message = "Light God named Alcacia is the one who cares for this city.";
				break;
			case 214:
				message = "This part is the shopping area called 'Main Street'";
				break;
			case 215:
				message = "You can buy items, equipments or get jobs from Mimi.";
				break;
			case 216:
				message = "Why don't you go introduced yourself.";
				break;
				
			case 217: 
				message = "They're the one who will assist you on your journey.";
				break;
				
			case 218:
				message = "Please return to me once to talk to them all.";
				break;
			#endregion
			#region Citizen talk
			//City introduction - 231-241
			//Mimi - Innkeeper
			case 231:
				// Codes 231 to 238 are the innkeeper's lines; 238 gives separate advice for when
				// no work is available.
				message = "Good morning ja. My name is Mimi, the inn keeper.";
				break;
			case 232:
				message = "This is also the town's job center where you can get special quests.";
				break;
			case 233:
				message = "The job here is very different from whose given at the camps.";
				break;
			case 234:
				message = "Come here if you need extra expereince beyond that of heroes' work.";
				break;
			case 235:
				message = "We also have unique gifts for those who're willing to help out.";
				break;
			case 236:
				message = "This is how you accept quest here.";
				break;
			case 237:
				message = "Have a good day na ja! ";
				break;
			case 238:
				message = "If there's no work here then you should take a 6 hour rest.";
				break;
				
			//Xin Fu - ShopKeep
			case 241:
				// Codes 241–247 follow the same per-shop pattern, a block starting at a multiple
				// of ten plus one.
				message = "Tu-whu. I'm Xin Fu, the owner of this variety shop.";
				break;
			case 242:
				message = "I have many useful heroes' goods like shoes, trinkets.";
				break;
			case 243:
				message = "My shop are so special that I only take Jil currency.";
				break;
			case 244:
				message = "Sometimes I also carry unique special events goods.";
				break;
			case 245:
				message = "I have many more goods in the back for those with high ranks.";
				break;
			case 246:
				message = "Don't forget to come and check our goods out hoot!";
				break;
			case 247:
				message = "Lin Lin said hello?";
				break;
				
			
			
			//Abette - Weapon
			case 251:
				// 257 and 269 are the two smiths' jabs at each other, each kept as the last line
				// of its block.
				message = "Hiya!";
				break;
			case 252:
				message = "My name is Abette, the best weapon smith in town.";
				break;
			case 253:
				message = "My weapons can easily go through next store's armors like butter.";
				break;
			
			case 254:
				message = "However I doubt that you're qualified to yields them.";
				break;
			case 255:
				message = "Train hard, get a better rank and come back.";
				break;
			case 256:
				message = "Then I'll sell you something amazing.";
				break;
			case 257:
				message = "Unlike the pig, I'll get you good stuffs. Don't worry.";
				break;
				
			//Stein Armor
			case 261:
				message = "Sup yo! My awesome name is Stein. Remember it!";
				break;
			case 262:
				message = "My work is selling best quality armor for those who needs them.";
				break;
			case 263:
				message = "I assure you, weapons from the rat can do no harm to my armor!";
				break;
			case 264:
				// 264 ends with a comma-separated list that 265 finishes, so the species list
				// spans two codes.
				message = "I only carry heavy and light armor for wolves, bisons, Whales, ..";
				break;
			case 265:
				message = "pandas, chameleons and moles";
				break;
			case 266:
				message = "Ask Yves if you want some cloth armor.";
				break;
			case 267:
				message = "I have many more armor when you get higher ranks.";
				break;
			case 268:
				message = "Come back YO!";
				break;
			case 269:
				message = "Rat is all talk!";
				break;
			
			
			
			//Yves Cloth
			case 271:
				// Yves' block runs 271 to 278, and 277 points to the armor seller just as 266
				// points back here.
				message = "So out of fashion! You must be the new comer.";
				break;
			case 272:
				message = "Oops sorry for my honest comment. I'm Yves.";
				break;
			case 273:
				// 273 and 274 likewise split one species list across two codes.
				message = "I make beautiful and durable cloth for cats, rabbits,…";
				break;
			case 274:
				message = "monkeys,  penguins, sheeps and bats.";
				break;
			case 275:
				message = "But I only have good stuffs for those with higher ranks.";
				break;
			case 276:
				message = "You hillbilly are not worth my effort at the moment!!";
				break;
			case 277:
				message = "If you want ugly armor, please go talk to Stein.";
				break;
			case 278:
				message = "If you need advise on beauty, you know who to ask.";
				break;
				
			//Guild Tutorial bti 281-291
			case 281:
				// 281 is a lone sign text; 282 to 290 return null before the next block at 291.
				message = "This way to Central Square";
				break;
			
			
			case 291:
				// Codes 291 to 293 are a soldier's lines, separate from the guide's tour.
				message = "Are you the new hero?";
				break;
			case 292:
				message = "Kuru, The kangaroo, is waiting for you...";
				break;
			case 293:
				message = "I'm soldier under Boldas' command.";
				break;
			
				
			
			
			//Guild Center bti 301-311
			case 300:
				// The block actually runs from 300 to 312: 300 is a reminder like 150, and 301
				// resumes the tour.
				message = "Plase talk to everyone and come back.";
				break;
			case 301:
				message = "You talked with everyone right?";
				break;
			case 302:
				message = "Let's continue our tour then.";
				break;
			case 303:
				message = "The second part of town located the city's central office.";
				break;
			case 304:
				message = "You can form a guild or take on a big special mission there.";
				break;
			case 305:
				message = "Special events can also be signed up from there too.";
				break;
			case 306:
				message = "Then there's Jamon's bistro and the City's Theatre..";
				break;
			case 307:
				message = "City Library where you can buy recipes from Carvi.";
				break;
			case 308:
				message = "Pedo's trader shop and our troop's HQ are also located there.";
				break;
			case 309:
				message = "The third part is the recreatonal central park.";
				break;
			case 310:
				message = "It is also a connecting point for the Alcacia's Light Castle.";
				break;
			case 311:
				message = "Due to time constrain, I won't be taking you there. ";
				break;
			case 312:
				message = "Please feel free to do some exploration on your own though.";
				break;
			#endregion
			#region GameStage guide
			case 313:
				// Codes 313 to 327 continue straight on from 312 with the closing advice, so the
				// tour reads as one run of codes from 301.
				message = "Ok now before ew conclude our little tour guide.";
				break;
			case 314:
				message = "I have some useful advise for you.";
				break;
			case 315:
				message = "First one is how you carry and trade items here.";
				break;
			case 316:
				message = "The custom is as followed....";
				break;
			case 317:
				// The stack size of 12 is fixed wording here and is not tied to any inventory
				// value.
				message = "Don't forget that you can only stack 12 items in one slot.";
				break;
			case 318:
				message = "Lastly.. I want to tell you a little about ranks.";
				break;
			case 319:
				// Codes 318 to 323 explain ranks and rank points; no rank values are stored in
				// this method.
				message = "Rank is your reputation level and it give you access to more items.";
				break;
			case 320:
				message = "You can get higher rank by gaining more RP or Rank Point.";
				break;
			case 321:
				message = "Completing your hero's misions will earn you RP point automatically.";
				break;
			case 322:
				message = "But the fastest way is from winning PvP and Arena matches.";
				break;
			case 323:
				message = "More details on Ranks are as followed.";
				break;
			case 324:
				message = "Anyway this conclude all the basics.";
				break;
			case 325:
				message = "If you need anymore advise, come talk to me anytime.";
				break;
			case 326:
				message = "Reggu also had some starting gift for you too.";
				break;
			case 327:
				message = "I wish you success in your wonderful advanture!";
				break;
			#endregion	
			
			#region Case 351-375
			case 351:
				// Only 351 and 352 have text in this range; both are refusal messages for areas
				// that cannot be reached yet.
				message = "Cannot return to Novice Ground now";
				break;
			case 352:
				message = "Cannot goto Central Square now";
				break;
			#endregion
			}
		
		// Returns the matched text or null; no trimming or fallback is applied.
		return message;
		#endregion
	}
}
