/*
 * Serves the English dialogue for one large scene from a single static lookup keyed by an integer
 * code. The codes form many blocks: 1–5, 100–105, 111–118, 201–220, 251–254, groups starting at
 * 301, 401, 501, 601, 701 and 801, and 1001–1002. Almost every code maps to one fixed string. Code
 * 219 alone reads CharacterData.current.Type and picks a line for one of twelve character types.
 * Unlisted codes, including the gaps between blocks, return null, and for 219 a type that matches
 * none of the twelve names also yields null.
 */
using UnityEngine;

[System.Serializable]
public class M807_RemnantOfTime_eng : MonoBehaviour {

    public static string getMessage(int code)
    {
        // Stays null unless a case assigns it. A caller that gets null knows the code is not part
        // of this scene's set.
        string messageToReturn = null;

        // Matching goes by value, so the order of the cases in the source does not matter. For
        // example, 1001 is written between 118 and 201 and is still found by its value. Each label
        // must appear only once in this switch.
        switch (code)
        {
            // Single-digit codes 1–5 form their own block below 100. getMessage(0) and
            // getMessage(6) both return null.
            case 1:
                messageToReturn = "Ah…Thanks for your help.";
                break;
            case 2:
                messageToReturn = "These paper bugs are giving us a mess.";
                break;
            case 3:
                messageToReturn = "Right now, everyone is helping to repare and clean the temple.";
                break;
            case 4:
                messageToReturn = "If you want to know about the story of the past, talk to people around here.";
                break;
            case 5:
                messageToReturn = "If you want to know about the past, ask Lisa.";
                break;
            // Block 100–105 is followed by a gap. Codes 106 to 110 return null, and the next block
            // starts at 111.
            case 100:
                messageToReturn = "Ahhh. I'm busy at the moment.";
                break;
            case 101:
                messageToReturn = "You want to know about the incident in the past, don't you?";
                break;
            case 102:
                messageToReturn = "Go talk to Lisa and come back.";
                break;
            case 103:
                messageToReturn = "I'm busy now, try to explore around here to kill time.";
                break;
            case 104:
                messageToReturn = "Go look for Lisa, History may tell you something.";
                break;
            // Returns three dots, which is a non-null string, so a caller checking for null treats
            // it as a real line.
            case 105:
                messageToReturn = "...";
                break;
            // Block 111–118 runs without gaps.
            case 111:
                messageToReturn = "Ah! You've returned!";
                break;
            case 112:
                messageToReturn = "Big Trouble! Looks like this part is a fake.";
                break;
            case 113:
                messageToReturn = "The Shade must have swapped it before you fought him.";
                break;
            case 114:
                messageToReturn = "Though I do not know what it does, but Alcacia said…";
                break;
            case 115:
                messageToReturn = "This thing is very important, it can even change the fate of the world.";
                break;
            case 116:
                messageToReturn = "Lord Zera must have been thinking about using it to do something.";
                break;
            case 117:
                messageToReturn = "You must follow to get it back from Zera's temple as soon as possible.";
                break;
            case 118:
                messageToReturn = "You should go ask the moles in the cave about how to get to the Temple of Shade!";
                break;




            // Codes above 1000 are matched like any other value.
            case 1001:
                messageToReturn = "Wh..What is this!?";
                break;
            case 1002:
                messageToReturn = "Yikess! I just knew that there's a place like this underneath the Light Palace too!";
                break;

            
            // Block 201–220 is the longest continuous run in this method. Code 219 inside it is
            // the character-dependent line.
            case 201:
                messageToReturn = "Oh! You've come.";
                break;
            case 202:
                messageToReturn = "You want to know about what has happened 5000 years ago, don't you?";
                break;
            case 203:
                messageToReturn = "I'll try to tell you as much as we know, listen carefully.";
                break;
            case 204:
                messageToReturn = "What you see here are the artifacts that we've dug from the ancient ruin.";
                break;
            case 205:
                messageToReturn = "We think that there was a tribe with a modern civilization before tails existed.";
                break;
            case 206:
                messageToReturn = "We call them the 'No tail tribe'. ";
                break;
            case 207:
                messageToReturn = "They ruled and controlled all things, Earth, Water, Skies and Stars.";
                break;
            case 208:
                messageToReturn = "Everywhere was full with their civilization.";
                break;
            case 209:
                messageToReturn = "But then one day, all of them just vanished mysteriously.";
                break;
            case 210:
                messageToReturn = "We don't know what exactly happened around 100 years before that time.";
                break;
            case 211:
                messageToReturn = "We called it, the Lost time.";
                break;
            case 212:
                messageToReturn = "An old legend said that the ancient god had occurred after that.";
                break;
            case 213:
                messageToReturn = "And he divided the world into two parts.";
                break;
            case 214:
                messageToReturn = "You must have known the place called 'The Great divide' which supports this legend.";
                break;
            case 215:
                messageToReturn = "Legend also says that there's still their civilization sleeping at the other side.";
                break;
            case 216:
                messageToReturn = "And one day it will awaken again with the wrath of the ancient god...";
                break;
            case 217:
                messageToReturn = "that will wipe out everything back to the beginning like 5000 years ago.";
                break;
            case 218:
                messageToReturn = "Those strange machines you saw, must have come from that civilization.";
                break;

            case 219:
                // The type is read only for code 219. The local is visible across the whole switch
                // block, so no other case in this method may declare another variable named
                // charType.
                string charType = CharacterData.current.Type;
                
                // Twelve exact, case-sensitive labels. The player's type must equal one of them,
                // capitalisation included, or the result stays null. A null type matches no label
                // and also leaves null.
                switch (charType)
                {
                    case "Wolf":
                        messageToReturn = "No tail tribe….";
                        break;
                    case "Bison":
                        messageToReturn = "zzzzz";
                        break;
                    case "Panda":
                        messageToReturn = "I wanna fight the ancient god, what should I do!?";
                        break;
                    case "Whale":
                        messageToReturn = "I'm hungry!!";
                        break;
                    case "Cat":
                        messageToReturn = "Are cats the god of this tribe? Meow.";
                        break;
                    case "Chameleon":
                        messageToReturn = "I see… The history is so incredibly deep.";
                        break;
                    case "Rabbit":
                        messageToReturn = "Ancient god….so scary…";
                        break;
                    case "Mole":
                        messageToReturn = "I wanna switch sides!";
                        break;
                    case "Monkey":
                        messageToReturn = "Uk~Zzzzzz.. (sleep)";
                        break;
                    case "Penguin":
                        messageToReturn = "I already knew this. Quack!";
                        break;
                    case "Sheep":
                        messageToReturn = "Thank you for telling me, it's such an interesting history.";
                        break;
                    case "Bat":
                        messageToReturn = "Just wake up..And I'll slap them away.";
                        break;
                }
                // Leaves the outer switch. The breaks above only end the inner type selection.
                break;
            case 220:
                messageToReturn = "You should return to talk to master Reggu.";
                break;
            // Block 251–254 sits between 220 and 301. Codes 221 to 250 return null.
            case 251:
                messageToReturn = "These things remind me of my father who vanished when he was exploring the other side.";
                break;
            case 252:
                messageToReturn = "Some Ancient artifacts were dug by my master and my father.";
                break;
            case 253:
                messageToReturn = "Things you see here were delivered by the god of land.";
                break;
            case 254:
                messageToReturn = "Discovering and learning about the civilizations that are still sleeping are my dreams.";
                break;
                

            // The groups from here on, 301–305, 401–403, 501–503, 601–607 and 701–703, are
            // separate numbered blocks. Codes between them, such as 306 or 404, return null.
            case 301:
                messageToReturn = "This must be the famous tower called 'Ifell'! ";
                break;
            case 302:
                messageToReturn = "The legend said, whoever fails an exam or has a broken heart will jump off from this tower.";
                break;
            case 303:
                messageToReturn = "So….romantic…";
                break;
            case 304:
                messageToReturn = "This tower looks unstable.";
                break;
            case 305:
                messageToReturn = "Maybe they built this tower for monitoring a bug invasion.";
                break;

            case 401:
                messageToReturn = "The black water in this bottle must be magic water that can raise people from the dead.";
                break;
            case 402:
                messageToReturn = "I wonder that the ancient people must have had short sighted eyes, so they made a very..very big board.";
                break;
            case 403:
                messageToReturn = "He he..I've found many hiding spots. Want to play?";
                break;

            case 501:
                messageToReturn = "This must be the statue of the 'FirstCat', our ancestor!";
                break;
            case 502:
                messageToReturn = "I've heard the 'No tail tribe' was the slave of the Cats.";
                break;
            case 503:
                messageToReturn = "Cats must have been a very large god back then";
                break;

            // Block 601–607 is the longest of these later groups.
            case 601:
                messageToReturn = "This box looks like mole's toy.";
                break;
            case 602:
                messageToReturn = "I've heard that this box was a moving stage for the coyote dance.";
                break;
            case 603:
                messageToReturn = "Oh no...!.. I accidentally dented this can, don't tell anyone..";
                break;
            case 604:
                messageToReturn = "These toy boxes are no match for my sword Grrrr!";
                break;
            case 605:
                messageToReturn = "The 'No tail tribe' had used a lot of resources to create war machines.";
                break;
            case 606:
                messageToReturn = "Like this moving cannon box, there were thousands of them before.";
                break;
            case 607:
                messageToReturn = "What is scary is that they built these things to fight against each other!";
                break;

            case 701:
                messageToReturn = "Woww~ This must be the Stars Pillar as the book has said.";
                break;
            case 702:
                messageToReturn = "Maybe mole's ancestor had got an inspiration from these things.";
                break;
            case 703:
                messageToReturn = "I want to ride this one to the sky.";
                break;
            // Codes 801, 802 and 803 all return the same sentence, so the choice among these three
            // does not change the text.
            case 801:
                messageToReturn = "I've heard that there is an original mole plane over here.";
                break;
            case 802:
                messageToReturn = "I've heard that there is an original mole plane over here.";
                break;
            case 803:
                messageToReturn = "I've heard that there is an original mole plane over here.";
                break;
                
        }
        // Single return for every path, giving null when nothing matched.
        return messageToReturn;

    }
}
