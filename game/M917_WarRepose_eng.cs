/*
 * Returns English lines by code through a single static switch that holds fixed text only. The
 * codes fall into longer runs in the thousands (1001 to 1017, 2001 to 2006 and 3001 to 3010) and
 * into five-code runs from 101 through 905 and from 1101 through 1405. Unknown codes return
 * string.Empty. Nothing here reads character data or keeps state, so the same code always yields
 * the same line.
 */
using UnityEngine;

[System.Serializable]
public class M917_WarRepose_eng : MonoBehaviour {

    /// <summary>
    /// Starting from string.Empty means that a missing code, such as 1000, 1018 or 2007, yields an
    /// empty string rather than null.
    /// </summary>
    public static string getMessage( int code )
    {
        string result = string.Empty;
        switch( code )
        {
			// The 1001 to 1017 run has no gaps, so every code in it returns text. 1018 through
			// 1100 are undefined, and 1101 starts a separate five-code run further down.
			case 1001: result = "…It seems that all the machines have been retreated."; break;
	        case 1002: result = "This is just the beginning of the real war..."; break;
	        case 1003: result = "This war shall be prolonged."; break;
	        case 1004: result = "There will be more tails and living things suffer from this war."; break;
	        case 1005: result = "The only way to end this war is by having all of tails go to search the source of the machines armies..."; break;
	        case 1006: result = "...at the other side of the earth."; break;
	        case 1007: result = "We are ready to serve you, god of Light."; break;
	        case 1008: result = "By the way, Can we entrust such a mission to the heroes?"; break;
	        case 1009: result = "Future is undetermined. Everything depends on you all."; break;
	        case 1010: result = "I have faith in all of you, and I will never regret of it."; break;
			case 1011: result = "Alright. To protect the city of Light, I'll cast the protection spell over this territorial sky."; break;
			case 1012: result = "The magic circle is ready."; break;
			case 1013: result = "Thanks a lot, Reggu."; break;
			case 1014: result = "Great spell 'Illusian Light'"; break;
			case 1015: result = "This time, it'd be hard for the machines to invade our city."; break;
			case 1016: result = " The battle line must be moving to lord Barberoc's forest from now on."; break;
			case 1017: result = "May the light of wisdom guide you the way to pass through all obstacles."; break;
			case 2001: result = "Hmm?...It looks like lady Accacia has already casted the spell to protect this area."; break;
			case 2002: result = "Alright. Then we should move quickly."; break;
			case 2003: result = "The northern forest is the only place where Alcacia's spell has no power."; break;
			case 2004: result = "Soon, that place will be the machines' assembly point."; break;
			case 2005: result = "..Then all living things there are now in danger."; break;
			case 2006: result = "Heroes! Go survey each tail if they are ready or not."; break;
			// The 3001 run holds ten codes, unlike the five-code runs below, so it ends at 3010
			// and 3011 returns string.Empty.
			case 3001: result = "Hmm?...Everyone is ready to move, right?"; break;
			case 3002: result = "Tell all of them to march carefully."; break;
			// 3004 and 3005 appear before 3003 in the source, but a switch matches by value, not
			// position. Stepping from 3001 upward still returns the lines in numeric order, with
			// 3003 before 3004 and 3005.
			case 3004: result = "Beside watching out for the machines..."; break;
			case 3005: result = "...there are also ancient ruins and many things beyond our imagination inside it."; break;
			case 3003: result = "The forest realm of the god of land covers such a great area."; break;
			case 3006: result = "The god of land is a mysterious god, and he likes to walk to survey everywhere."; break;
			case 3007: result = "If we can join him as soon as possible,"; break;
			case 3008: result = "we will have the strongest alliance army for sure."; break;
			case 3009: result = "For the lands around here, I'll help protect them for you."; break;
			case 3010: result = "May the power of courage that's strong as fire, bring victory to your army."; break;
			
	        // Each run from here down holds exactly five codes ending in 01 to 05, as in 101 to
	        // 105 or 901 to 905. Codes such as 106 or 906 match nothing and give string.Empty.
	        case 101: result = "The price of this victory is so great."; break;
	        case 102: result = "This is just the end of the beginning of a very long war."; break;
	        case 103: result = "Has anyone see my wood roller? It's a very important equipment!"; break;
	        case 104: result = "Victory is just illusion. Only peace is true victory."; break;
	        case 105: result = "Thanks to you, heroes. You're just as I've expected."; break;

	        case 201: result = "Heroes, have you asked all of them already?"; break;
			case 202: result = "One victory, don't get swell head."; break;
			case 203: result = "Just a little miss in a war, can be the end of your life."; break;
			case 204: result = "In a battle field, everything is changeable."; break;
			case 205: result = "..."; break;
			
	        case 301: result = "The flame of war is hard to quench. It burns every life that gets close to."; break;
	        case 302: result = "May the bravery of fire blaze in your heart"; break;
	        case 303: result = "War will bring transformation. You must fight for a better day."; break;
	        case 304: result = "Be brave! The power of fire is ready to fight along with you all the time."; break;
	        case 305: result = "I will help protect the lands around here for you."; break;

            case 401: result = "I came as I have promised, the power of water will heal those who are wounded."; break;
			case 402: result = "So many casualties, The Light god must be really sad."; break;
			case 403: result = "I don't understand why those robots had to invade us?"; break;
			case 404: result = "If we could understand each other, there wouldn't be any war."; break;
			case 405: result = "Our kingdom has been in peace for centuries. Hope this is the last war."; break;

            
            case 501: result = "Too many hurt people, how can I take care all of them."; break;
            case 502: result = "I hate war the most, even though I get profit from it."; break;
            case 503: result = "Xinfu, My darling! Where are you? Did you survive?"; break;
            case 504: result = "Oh no.. Medicine is only enough for Jamon. Now we ran out of it,"; break;
            case 505: result = "Wow. Those leopards are so handsome."; break;
            
            
			// The 601 run follows the same five-code pattern, so 600 and 606 are undefined.
			case 601: result = "Marching out? I'm ready!"; break;
			case 602: result = "This is the biggest marching I've ever seen!"; break;
			case 603: result = "I've never seen such a great united power of animals before."; break;
			case 604: result = "If we are united in mind, everything is possible!"; break;
			case 605: result = "Next, we would be marching to the forest of the god of Land."; break;
			
            case 701: result = "Alright, finish loading this crate, and I'm ready to go."; break;
            case 702: result = "The orders for weapons are rising up like a rocket now!"; break;
            case 703: result = "If you can kill more machines, don't forget to bring their remainders to me!"; break;
            case 704: result = "Actually, these new weapons were made from dead machines."; break;
            case 705: result = "Hey you hog! Stop hindering my business!"; break;
            
            case 801: result = "Last time, if I wasn't being busy wearing armor, I would have joined the battle."; break;
            case 802: result = "I've been ready to go for a long time. How about that mouse?"; break;
            case 803: result = "And give machines remainders to me, not to that mouse."; break;
            case 804: result = "After this battle, I would get to sleep on piles of gold. ha ha"; break;
            case 805: result = "What are you talking about, little mouse! It's heroes who are my partnerships, not you."; break;

            case 901: result = "Ouch...ouch...my stomach hurts."; break;
            case 902: result = "Look...Those machines made my stomach bruise."; break;
            case 903: result = "Soup...Could you please give me a sip?"; break;
            case 904: result = "I couldn't eat big meals for awhile because of my stomach injury."; break;
            case 905: result = "Don't worry. I will make delicious food for you when I'm better."; break;

            // 1101 to 1405 carry the five-code pattern into the thousands. C# rejects duplicate
            // case labels, so any new code must differ from the 1001 to 1017 run above; adding a
            // second case 1010, for example, would not compile.
            case 1101: result = "Hm!...If I wasn't being careless.."; break;
            case 1102: result = "Thought my body is damaged, but the will of my heart's is greatly strong!"; break;
            case 1103: result = "Excuse me. Is there anyone from my unit? Please greet them for me."; break;
            case 1104: result = "Mrs.Lin Lin is really kind."; break;
            case 1105: result = "Somehow I want to eat grilled squids."; break;
            case 1201: result = "Praise our heroes! Hand, Salute!"; break;
            case 1202: result = "We are ready for your commands, sir!"; break;
            case 1203: result = "This battle, how long will I be unable to see my mom?"; break;
            case 1204: result = "Someday I will be as good as you!"; break;
            case 1205: result = "I heard that chef Jamon is injured, so who's cooking for us?"; break;
            case 1301: result = "Hey! Walk carefully. You could kick and break my legs."; break;
            case 1302: result = "Hmm? Have I just slept while on duty?!"; break;
            case 1303: result = "Do you want to play cards with me tonight?"; break;
            case 1304: result = "Have you seen my captain, a leopard with a mole on his chin?"; break;
            case 1305: result = "Hooray! I don't have to stand in a line. Ha ha."; break;
            case 1401: result = "Arrrrrg! My leg!!"; break;
            case 1402: result = "Excuse me, could you bring this letter to my girlfriend?"; break;
            case 1403: result = "The water god is so lovely. I think I'm falling for her."; break;
            case 1404: result = "The battle in the wood is almost begin. Please bring this mosquito repellent to my captain."; break;
            case 1405: result = "Ouch! My wound hurts!.";break;
        }
        // Exactly one case can match a given code, so result is assigned at most once and returned
        // as that line or as string.Empty.
        return result;
    }

}
