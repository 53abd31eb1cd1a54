/*
 * Maps an integer message code to a fixed English dialogue line for one stage through a single
 * static lookup, so callers need no component instance. Codes are grouped in blocks by their
 * hundreds digit (101–109, 200–216, 301–312, 401–409), and within a block the numbers run in
 * sequence. Codes 107 to 109, 302, 303 and 310 have no single fixed line. They choose among twelve
 * variants by reading CharacterData.current.Type at the moment of the call, so the result depends
 * on which character is current. Any unlisted code, or a character code whose type matches none of
 * the twelve names, yields an empty string rather than null.
 */
using UnityEngine;

public class M937_BattleForTomorrow_eng : MonoBehaviour 
{
	/// <summary>
	/// The result comes from one outer switch on code. Each case assigns text and breaks, so one
	/// line is returned per call and no case falls through. Example: getMessage(201) returns the
	/// line for 201, while getMessage(110) matches no case and returns string.Empty.
	/// </summary>
	public static string getMessage(int code)
	{
		// Starting from string.Empty lets callers concatenate the result or check its Length
		// without a null check. It is also the result for every code the switch does not list.
		string text = string.Empty;
		switch(code)
		{
			case 101:
				// Codes 101 to 106 are fixed lines, returned the same whatever the current
				// character is.
				text = "You still don't understand? What all of you did is useless!";
			break;
			case 102:
				text = "Now I already know, the future is just an illusion.";
			break;
			case 103:
				text = "Even the most glorious civilization. It can collapse in a flash.";
			break;
			case 104:
				text = "Every history ends up with emptiness.";
			break;
			case 105:
				text = "Someday what you try to accomplish. Will fade into darkness.";
			break;
			case 106:
				text = "Why powerless tails like you still try to struggle?";
			break;
			case 107:
				// The inner switch matches the type name with C#'s ordinal, case-sensitive string
				// comparison, so "wolf" or " Wolf" hits no case and text stays empty.
				// CharacterData.current is dereferenced on every call, so it must already refer to
				// the active character when this code is requested.
				switch(CharacterData.current.Type)
				{
					case "Wolf":
						text = "?I fight because I believe that this world still has something that worth to protect.";
					break;
					case "Bison":
						text = "Hoom! (Friendship!)";
					break;
					case "Panda":
						text = "Even everything will follow the cycle of life.";
					break;
					case "Whale":
						text = "Woaao, whale didn't know what is important what should leave behide.";
					break;
					case "Cat":
						text = "Because noting certain or stay the same forever. Meow.";
					break;
					case "Chameleon":
						text = "...Why you worry about the past or fear the distant future?";
					break;
					case "Rabbit":
						text = "You worry too much Sir Italus.";
					break;
					case "Mole":
						text = "Some time we moles making mistake or useless";
					break;
					case "Monkey":
						text = "Eek, even someday the world will end.";
					break;
					case "Penguin":
						text = "Because we are alive. Guin!";
					break;
					case "Sheep":
						text = "..Even life is short and fragile.";
					break;
					case "Bat":
						text = "Huh! What a pessimistic guy.";
					break;
				}
			// This break ends case 107 of the outer switch; the breaks inside the inner switch
			// only leave that inner switch.
			break;
			case 108:
				switch(CharacterData.current.Type)
				{
					case "Wolf":
						text = "Even everyone here, also fight for something as well. ";
					break;
					case "Bison":
						text = "Hoom! (Love!)";
					break;
					case "Panda":
						text = "But the life will worth. When you train and fight with all you got.";
					break;
					case "Whale":
						text = "But happiness from doing what you love, or eating good food.";
					break;
					case "Cat":
						text = "It made every moment that we live become the invaluable treasure.";
					break;
					case "Chameleon":
						text = "The value of everything is at the present.";
					break;
					case "Rabbit":
						text = "Is it wrong to just happy with hard working and collect money?";
					break;
					case "Mole":
						text = "But until we dig passes the tunnel. We never know what await us.";
					break;
					case "Monkey":
						text = "But our today friendship is what most important.";
					break;
					case "Penguin":
						text = "The value of everything is different between each person.";
					break;
					case "Sheep":
						text = "But it also make every second of life important.";
					break;
					case "Bat":
						text = "If you want to wash your time with the useless despair..";
					break;
				}
			break;
			// The braces around this case only open a scope for the inner switch. They do not
			// change behaviour, and case 109 selects its line by character type just as 107 and
			// 108 do.
			case 109: 
			{
				switch(CharacterData.current.Type)
				{
					case "Wolf":
						text = "Even you also have something, that you want to protect as well right?";
					break;
					case "Bison":
						text = "Hoom! (Dream!)";
					break;
					case "Panda":
						text = "If you keep your heart clear, why should you fear the darkness?";
					break;
					case "Whale":
						text = "That enough for whale to keep fighthing. Woaao.";
					break;
					case "Cat":
						text = "Today I will fight to the end in order to choose my destiny. Meow.";
					break;
					case "Chameleon":
						text = "Just don't give up and try our best is enough.";
					break;
					case "Rabbit":
						text = "Just follow your heart, Have freedom untill your last day is enough.";
					break;
					case "Mole":
						text = "As long as we have dreams. We will dig until our last breath!";
					break;
					case "Monkey":
						text = "Just made my friend laugh, making everything become meaningful.";
					break;
					case "Penguin":
						text = "For that reason I will not give up. guin guin guin.";
					break;
					case "Sheep":
						text = "I will fight to protect those time.";
					break;
					case "Bat":
						text = "Just step aside for people who full with hope!";
					break;
				}
			}
			break;
			// The second block starts at 200 instead of 201, so it holds seventeen codes, 200
			// through 216.
			case 200:
				text = "humph..";
			break;
			case 201:
				text = "..Your idea is just a pretty words.";
			break;
			case 202:
				text = "You never faced with the harsh truth with yourself.";
			break;
			case 203:
				text = "Remember this the otherside of the world divided that you crossing.";
			break;
			case 204:
				text = "Is totally different from your world...";
			break;
			case 205:
				text = "It's a rel world of war...";
			break;
			case 206:
				text = "The sky is dark and cover with the burning smoke.";
			break;
			case 207:
				text = "The horde of machines that more aggressive that what you ever see.";
			break;
			case 208:
				text = "Protecting the 'kingdom of steel' and its leader.";
			break;
			case 209:
				text = "That awaits the day of awake from slumber in the heart of the continent.";
			break;
			case 210:
				text = "Beside the Mana didn't become the holy gods.";
			break;
			case 211:
				text = "that protect the nature like this land.";
			break;
			case 212:
				text = "But become the demon god who destroy everything.";
			break;
			case 213:
				text = "*jump*!! ";
			break;
			case 214:
				text = "..For the Wind God and your resolve. To day I will let you go.";
			break;
			case 215:
				text = "Remember my world. After you see everything with your own eye.";
			break;
			case 216:
				text = "Can you still say the same!";
			break;
			// Codes 301 to 312 mix fixed lines with the character-dependent codes 302, 303 and
			// 310. A caller stepping through this block gets a varying line only at those three
			// numbers.
			case 301:
				text = "Oh, You are back! what happen? are all of you alright?";
			break;
			case 302:
				// For 302, each of the twelve type names maps to its own line. A type outside that
				// list returns an empty string for this code, while the neighbouring fixed codes
				// 301 and 304 still return text.
				switch(CharacterData.current.Type)
				{
					case "Wolf":
						text = "?Sir Italus just fade into darkness.";
					break;
					case "Bison":
						text = "Hoom?(Italus gone.)";
					break;
					case "Panda":
						text = "?I think our journey just about to start.";
					break;
					case "Whale":
						text = "I think we may not bring enought provisions. Woaao.";
					break;
					case "Cat":
						text = "The new adventure is awaiting us! Meow.";
					break;
					case "Chameleon":
						text = "...No matter what await us on the otherside. I will overcome it.";
					break;
					case "Rabbit":
						text = "Now it time to enter the new market.";
					break;
					case "Mole":
						text = "The otherside must have many cool technology! Mole.";
					break;
					case "Monkey":
						text = "..That was really close. Eek.";
					break;
					case "Penguin":
						text = "...Sir Italus just leave. Guin.";
					break;
					case "Sheep":
						text = "We are alright, thank for your concern.";
					break;
					case "Bat":
						text = "humph! Italus can't stand my beauty and runaway.";
					break;
				}
			break;
			case 303:
				// Case 303 gives the identical string to several types (Wolf, Mole, Sheep). Each
				// type still needs its own case label, because a missing label would leave text
				// empty rather than fall back to a shared line.
				switch(CharacterData.current.Type)
				{
					case "Wolf":
						text = "But where these tails come from?";
					break;
					case "Bison":
						text = "Hoom? (Where are they come from?)";
					break;
					case "Panda":
						text = "?where these tails come from??";
					break;
					case "Whale":
						text = "Ooh, What these tails doing here?";
					break;
					case "Cat":
						text = "Ehh? Who are they?";
					break;
					case "Chameleon":
						text = "..But  where these tails come from?";
					break;
					case "Rabbit":
						text = "But what about these tails?";
					break;
					case "Mole":
						text = "But where these tails come from?";
					break;
					case "Monkey":
						text = "But where these tails come from? Eek.";
					break;
					case "Penguin":
						text = "...But where these tails come from? Guin.";
					break;
					case "Sheep":
						text = "But where these tails come from?";
					break;
					case "Bat":
						text = "...But where these tails come from?";
					break;
				}
			break;
			case 304:
				text = "Hohoho. When the new about us will go the otherside spread out...";
			break;
			case 305:
				text = "They gather here to volunteer to go with us.";
			break;
			case 306:
				text = "In order to bring Earth god back.";
			break;
			case 307:
				text = "Heroes, please let us go with you.";
			break;
			case 308:
				text = "If the balance of the nature gets destroyed. No one can survive.";
			break;
			case 309:
				text = "That why we will support you to fight with the army of machines!";
			break;
			case 310:
				switch(CharacterData.current.Type)
				{
					case "Wolf":
						text = "?Y-You guy..";
					break;
					case "Bison":
						text = "Hoom (appreciate)";
					break;
					case "Panda":
						text = "?Your kindness, I will gradly accept it.";
					break;
					case "Whale":
						text = "?Don'y try to steal my food ok? Woaao.";
					break;
					case "Cat":
						text = "Try to cope with my speed ok? Meow.";
					break;
					case "Chameleon":
						text = "?I will not let you down.";
					break;
					case "Rabbit":
						text = "Then all of you please deposit your money at me";
					break;
					case "Mole":
						text = "Mole, I am really appreciate it.  Mole.";
					break;
					case "Monkey":
						text = "(appreciate) Thank you everyone. Eek eek.";
					break;
					case "Penguin":
						text = "Thank you very much. Guin guin guin.";
					break;
					case "Sheep":
						text = "...Thank you very much.";
					break;
					case "Bat":
						text = "All right! Follow me my dear slave. Hohoho!";
					break;
				}
			break;
			case 311:
				text = "What awaits us is very dangerous. I hope all of you prepare.";
			break;
			case 312:
				text = "Army of light, onward!";
			break;
			// The last block runs 401 to 409 and contains only fixed lines, so its results do not
			// depend on CharacterData.
			case 401:
				text = "...Look like Boldas and heroes will cross the otherside soon.";
			break;
			case 402:
				text = "Lady Alcacia, whai will happen the the future?";
			break;
			case 403:
				text = "All of you reach the center point of this war history.";
			break;
			case 404:
				text = "Time stream was born from the countlessly present that connect togather.";
			break;
			case 405:
				text = "One of your action will become ripple that affect the entire future. ";
			break;
			case 406:
				text = "When you understand this, and work together in whatt you think it right.";
			break;
			case 407:
				text = "The destiny of the world, will decide by all of your hands.";
			break;
			case 408:
				text = "At last, I wish that the light in your heart.";
			break;
			case 409:
				text = "Will help you, open the path to the bright future...";
			break;
		}
		// Single exit point: whichever case matched has already set text, and an unmatched code or
		// type leaves the initial string.Empty.
		return text;
	}
}
