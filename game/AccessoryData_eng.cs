/*
 * Maps accessory codes to English description sentences through one static method, getDes, which
 * callers can invoke on the class without any component instance in a scene. The method keeps a
 * single local string, starts it empty, lets at most one switch section overwrite it, and returns
 * it, so no state is shared between calls and the order of calls does not matter. Codes take the
 * form c_ followed by a group tag and a number, and within a group several numbers share identical
 * text. A code with no label, including null, yields the empty string rather than an exception.
 */
using System;using System.Collections;using System.Collections.Generic;using UnityEngine;[Serializable]
public class AccessoryData_eng : MonoBehaviour
{
    /// <summary>
    /// Returns the description for nCode by exact match against the case labels. Matching is
    /// ordinal and case-sensitive, with no trimming, so "c_all1" finds its text while "C_ALL1" or "
    /// c_all1" fall through to the empty string. The result is a string literal handed back as
    /// written, spacing included, and because strings are immutable a caller cannot change what
    /// later calls return. The method only produces text: a sentence that mentions critical hit
    /// chance or status protection applies no effect here.
    /// </summary>
    public static string getDes(string nCode)
    {
        // Starts as string.Empty, so a code without a matching label returns empty text, never
        // null, because every assigned value is a non-null literal. A caller can take a
        // zero-length result to mean the code is unknown.
        string tDesc = string.Empty;
        // A switch on a null string matches no constant label, and there is no default section, so
        // null skips every case and reaches the return with tDesc still empty. C# rejects two
        // identical case labels at compile time, so each code can appear only once. Reordering the
        // sections does not change any result, because a lookup depends on equality alone.
        switch (nCode)
        {
            case "c_all1":
                // Traced: getDes("c_all1") matches the first label and stores this sentence, and
                // the break then jumps straight to the return, skipping every later section.
                tDesc = "Red Panda's favorite hat.";
                // Each section must end in break because C# forbids running from one non-empty
                // section into the next; deleting a break is a compile error, not a silent
                // fall-through into the following code's text.
                break;
            case "c_all3":
                tDesc = "A hat made from paper, make wearer feel bright all day.";
                break;
            // The c_all block carries no tag beyond c_all, and its numbers are sparse: 1, 3, 7 to
            // 9, 11, 12 and on up to 66 with gaps. A gap code such as c_all2 or c_all10 has no
            // label and returns the empty string. c_all7 and c_all8 carry the same sentence word
            // for word, so only the code itself tells them apart.
            case "c_all7":
                tDesc = "A party hat for the tails. Guess that the party was so fun that someone forgot to take it off.";
                break;
            case "c_all8":
                tDesc = "A party hat for the tails. Guess that the party was so fun that someone forgot to take it off.";
                break;
            case "c_all9":
                tDesc = "A birth day cake hat for the tails. Be careful don't run into other.";
                break;
            // c_all11 and c_all12 share their second sentence but differ in the first, good
            // looking against colorful, so they return two different strings.
            case "c_all11":
                tDesc = "A good looking afro wig. Helps protec the head with soft fluffy hair.";
                break;
            case "c_all12":
                tDesc = "A colorful afro wig. Helps protec the head with soft fluffy hair.";
                break;
            case "c_all15":
                tDesc = "A red santa's hat. Specially designed by  Yves.";
                break;
            case "c_all16":
                tDesc = "A headband for the 12 tails bandits.";
                break;
            case "c_all18":
                tDesc = "A halo. Floats above head when equipping.";
                break;
            case "c_all19":
                tDesc = "A demon horn, for wearing on the head.";
                break;
            // c_all21 and c_all22 differ only in the colour word, blue against pink, while c_all23
            // and c_all24 below return one identical string.
            case "c_all21":
                tDesc = "Soft blue earmuffs. Prevents ear from the cold weather.";
                break;
            case "c_all22":
                tDesc = "Soft pink earmuffs. Prevents ear from the cold weather.";
                break;
            case "c_all23":
                tDesc = "Headphones for your favourite song. Portable.";
                break;
            case "c_all24":
                tDesc = "Headphones for your favourite song. Portable.";
                break;
            case "c_all25":
                tDesc = "Headphones specially for playing 12 tails online!";
                break;
            case "c_all26":
                tDesc = "A headband for the 12 tails pirates.";
                break;
            case "c_all27":
                tDesc = "A flower krathong hat from the Loy Krathong festival.";
                break;
            case "c_all28":
                tDesc = "A headdress shaped like a flower krathong from the Loy Krathong festival.";
                break;
            case "c_all29":
                tDesc = "A real snowman hat, though it is not cold at all.";
                break;
            case "c_all37":
                tDesc = "Quiz Hat for the wise tails.";
                break;
            case "c_all38":
                tDesc = "Crown for the true fan of 12 Tails.";
                break;
            case "c_all39":
                tDesc = "Special artist beret from 12 Tails's art book.";
                break;
            // c_all43 and c_all44 differ only in the colour tag in brackets at the end, Blue for
            // 43 and Red for 44.
            case "c_all43":
                tDesc = "Hero's supreme commander hat. Increases critical hit chance (Blue).";
                break;
            case "c_all44":
                tDesc = "Hero's supreme commander hat. Increases critical hit chance (Red).";
                break;
            case "c_all46":
                tDesc = "A cursed headband from Maoh's Tomb.";
                break;
            case "c_all56":
                tDesc = "An ice crown, or perhaps fashion eyebrows of a pure blood Penguin?"; 
                break;
            case "c_all58":
                tDesc = "Hero's Champion hat. Increases critical hit chance.";
                break;
            case "c_all66":
                tDesc = "Hat of legendaly ocean warrior.";
                break;
            // c_mal37 and c_fem37 share the number 37 yet return different sentences, one naming
            // men and one naming women, so the number alone does not pick the text; the c_fem
            // block also holds 11.
            case "c_mal37":
                tDesc = "A Chinese dragon head for men, for celebrating Chinese New Year.";
                break;
            case "c_fem11":
                tDesc = "A flower headband for women.";
                break;
            case "c_fem37":
                tDesc = "A Chinese dragon head for women, for celebrating Chinese New Year.";
                break;
                // The c_wlf block sets the layout that most later groups follow. Singles sit at 5,
                // 15, 19, 25, 35, 36, 45, 65 and 80, while the tiers 10 to 12, 40 to 42, 50 to 52
                // and 60 to 62 each give one sentence for all three codes. For example,
                // getDes("c_wlf11") returns the basic headband text, the same string that c_wlf10
                // and c_wlf12 give.
                case "c_wlf5":
                tDesc = "A headband to show the love for Wolf.";
                break;
            case "c_wlf10":
                tDesc = "A basic headband. Every Wolf has used this before.";
                break;
            case "c_wlf11":
                tDesc = "A basic headband. Every Wolf has used this before.";
                break;
            case "c_wlf12":
                tDesc = "A basic headband. Every Wolf has used this before.";
                break;
                // Within a group, 15, like 5, 25, 45 and 65, is a single code with its own
                // sentence, so no other code of that group returns the same text.
                case "c_wlf15":
                tDesc = "Wolf's Sun Glasses. 1% Radiant protection.";
                break;
                // Each 19 entry from c_wlf down to c_bat ends with the same status-protection
                // sentence; only the hat named in front of it changes, here a carrot hat.
                case "c_wlf19":
                tDesc = "Wolf's carrot hat. Helps protect against abnomal status.";
                break;
            // Codes 21 to 24 form two pairs: 21 and 23 return one text, and 22 and 24 another.
            // Traced: c_wlf23 returns the iron helmet sentence set for c_wlf21, and c_wlf24
            // returns the bandana sentence of c_wlf22. 25 stands alone.
            case "c_wlf21":
                tDesc = "An iron helmet for a Wolf in an army.";
                break;
            case "c_wlf22":
                tDesc = "A bandana for a lone Wolf.";
                break;
            case "c_wlf23":
                tDesc = "An iron helmet for a Wolf in an army.";
                break;
            case "c_wlf24":
                tDesc = "A bandana for a lone Wolf.";
                break;
            case "c_wlf25":
                tDesc = "Wolf's butler cap. Probably will block bullets.";
                break;
            // 31 to 34 repeat the pairing one tier up: c_wlf31 and c_wlf33 share the paladin
            // helmet text, and c_wlf32 and c_wlf34 share the forehead-cutting bandana text.
            case "c_wlf31":
                tDesc = "Wolf's paladin helmet.";
                break;
            case "c_wlf32":
                tDesc = "A bandana that sometimes cuts the Wolf's forehead.";
                break;
            case "c_wlf33":
                tDesc = "Wolf's paladin helmet.";
                break;
            case "c_wlf34":
                tDesc = "A bandana that sometimes cuts the Wolf's forehead.";
                break;
            // 35 and 36 are single entries with their own sentences; the pairing used at 21 to 24
            // and 31 to 34 does not apply to them.
            case "c_wlf35":
                tDesc = "A mask found near a lake's coast. Some red stains are found on the mask.";
                break;
            case "c_wlf36":
                tDesc = "Uncle Boldas's mask. The mustache looks exactly the same.";
                break;
            case "c_wlf40":
                tDesc = "Wolf's bravery helmet.";
                break;
            case "c_wlf41":
                tDesc = "Wolf's bravery helmet.";
                break;
            case "c_wlf42":
                tDesc = "Wolf's bravery helmet.";
                break;
            case "c_wlf45":
                tDesc = "Wolf's favourite hat for the show.";
                break;
            // The 47 and 48 codes share one sentence that ends in the negative-status line, and
            // the same ending recurs for 47 and 48 in each later group through c_pgn.
            case "c_wlf47":
                tDesc = "A scorpian hat. Helps in prevention of negative statuses.";
                break;
            case "c_wlf48":
                tDesc = "A scorpian hat. Helps in prevention of negative statuses.";
                break;
            case "c_wlf50":
                tDesc = "Wolf's elite warrior helmet.";
                break;
            case "c_wlf51":
                tDesc = "Wolf's elite warrior helmet.";
                break;
            case "c_wlf52":
                tDesc = "Wolf's elite warrior helmet.";
                break;
            // c_wlf60, 61 and 62 return one legendary helmet sentence. Each later group's 60 to 62
            // trio has the same shape and differs only in the name after "the power of".
            case "c_wlf60":
                tDesc = "Wolf's legendary helmet. Have the power of Pegasus within.";
                break;
            case "c_wlf61":
                tDesc = "Wolf's legendary helmet. Have the power of Pegasus within.";
                break;
            case "c_wlf62":
                tDesc = "Wolf's legendary helmet. Have the power of Pegasus within.";
                break;
            case "c_wlf65":
                tDesc = "Wolf's Thai style helmet.";
                break;
            // 80 is the highest number in each animal group, so a code above it, such as c_wlf81,
            // has no label and returns the empty string.
            case "c_wlf80":
                tDesc = "Wolf's deity helmet.";
                break;
            // The c_bsn block keeps the c_wlf layout except that it has no 10 to 12 tier. So
            // getDes("c_bsn11") matches nothing and returns the empty string, while
            // getDes("c_wlf11") returns text.
            case "c_bsn5":
                tDesc = "Bison's skull helmet. Probably since Stone Age.";
                break;
            case "c_bsn15":
                tDesc = "Bison's summer hat. 100% made from grass and straw." ;
                break;
            case "c_bsn19":
                tDesc = "Bison's mupo hat. Helps protect against abnomal status.";
                break;
            // Here the pairs are berserker for 21 and 23 and protector for 22 and 24. c_bsn31 and
            // c_bsn33 then share the challenger text, and c_bsn32 and c_bsn34 the war champion
            // text.
            case "c_bsn21":
                tDesc = "Bison's berserker helmet.";
                break;
            case "c_bsn22":
                tDesc = "Bison's protector helmet.";
                break;
            case "c_bsn23":
                tDesc = "Bison's berserker helmet.";
                break;
            case "c_bsn24":
                tDesc = "Bison's protector helmet.";
                break;
            case "c_bsn25":
                tDesc = "Bison's sports headband. Soft and efficient in wiping sweat.";
                break;
            case "c_bsn31":
                tDesc = "Bison's brave challenger helmet.";
                break;
            case "c_bsn32":
                tDesc = "Bison's war champion helmet.";
                break;
            case "c_bsn33":
                tDesc = "Bison's brave challenger helmet.";
                break;
            case "c_bsn34":
                tDesc = "Bison's war champion helmet.";
                break;
            case "c_bsn35":
                tDesc = "Bison's helmet?... really?";
                break;
            case "c_bsn36":
                tDesc = "Bison's straw hat received from Mr.Goat. Would it be adjustable?";
                break;
            // c_bsn40 to c_bsn42 return one chaotic helmet sentence, and c_bsn50 to c_bsn52 one
            // elite berserker sentence, each trio a single string for three codes.
            case "c_bsn40":
                tDesc = "Bison's chaotic helmet.";
                break;
            case "c_bsn41":
                tDesc = "Bison's chaotic helmet.";
                break;
            case "c_bsn42":
                tDesc = "Bison's chaotic helmet.";
                break;
            case "c_bsn45":
                tDesc = "Bison's headband for playing bass.";
                break;
            case "c_bsn47":
                tDesc = "A beetle helmet. Helps in prevention of negative statuses.";
                break;
            case "c_bsn48":
                tDesc = "A beetle helmet. Helps in prevention of negative statuses.";
                break;
            case "c_bsn50":
                tDesc = "Bison's elite berserker helmet.";
                break;
            case "c_bsn51":
                tDesc = "Bison's elite berserker helmet.";
                break;
            case "c_bsn52":
                tDesc = "Bison's elite berserker helmet.";
                break;
            case "c_bsn60":
                tDesc = "Bison's legendary helmet. Have the power of Titan within.";
                break;
            case "c_bsn61":
                tDesc = "Bison's legendary helmet. Have the power of Titan within.";
                break;
            case "c_bsn62":
                tDesc = "Bison's legendary helmet. Have the power of Titan within.";
                break;
            case "c_bsn65":
                tDesc = "Bison's American native headband.";
                break;
            case "c_bsn80":
                tDesc = "Bison's deity helmet.";
                break;
            // c_pnd likewise starts at 5 and jumps to 15, with no 10 to 12 entries. Its 21 to 24
            // tier pairs an iron collar for 21 and 23 with a wise hat for 22 and 24, and the 31 to
            // 34 tier repeats this with a metal collar and a sage hat.
            case "c_pnd5":
                tDesc = "Panda's hair wig.";
                break;
            case "c_pnd15":
                tDesc = "Panda's swimming goggles. Just wear around your neck make you so attractive. ";
                break;
            case "c_pnd19":
                tDesc = "Panda's mushroom hat. Helps protect against abnomal status.";
                break;
            case "c_pnd21":
                tDesc = "Panda's iron collar.";
                break;
            case "c_pnd22":
                tDesc = "Panda's wise hat.";
                break;
            case "c_pnd23":
                tDesc = "Panda's iron collar.";
                break;
            case "c_pnd24":
                tDesc = "Panda's wise hat.";
                break;
            case "c_pnd25":
                tDesc = "Panda's fighter band.";
                break;
            case "c_pnd31":
                tDesc = "Panda's metal collar.";
                break;
            case "c_pnd32":
                tDesc = "Panda's sage hat.";
                break;
            case "c_pnd33":
                tDesc = "Panda's metal collar.";
                break;
            case "c_pnd34":
                tDesc = "Panda's sage hat.";
                break;
            case "c_pnd35":
                tDesc = "A scarecrow's really old hat with a straw head included.";
                break;
            case "c_pnd36":
                tDesc = "Panda's fake mohawk hairstyle, received from Mr.Hog.";
                break;
            case "c_pnd40":
                tDesc = "Panda's skill master cap.";
                break;
            case "c_pnd41":
                tDesc = "Panda's skill master cap.";
                break;
            case "c_pnd42":
                tDesc = "Panda's skill master cap.";
                break;
            case "c_pnd45":
                tDesc = "Panda's frizzy wig.";
                break;
            case "c_pnd47":
                tDesc = "A worm cap. Helps in prevention of negative statuses.";
                break;
            case "c_pnd48":
                tDesc = "A worm cap. Helps in prevention of negative statuses.";
                break;
            case "c_pnd50":
                tDesc = "Panda's elite fighter cap.";
                break;
            case "c_pnd51":
                tDesc = "Panda's elite fighter cap.";
                break;
            case "c_pnd52":
                tDesc = "Panda's elite fighter cap.";
                break;
            case "c_pnd60":
                tDesc = "Panda's legendary helmet. Have the power of Orge within.";
                break;
            case "c_pnd61":
                tDesc = "Panda's legendary helmet. Have the power of Orge within.";
                break;
            case "c_pnd62":
                tDesc = "Panda's legendary helmet. Have the power of Orge within.";
                break;
            case "c_pnd65":
                tDesc = "Panda's German soldier cap.";
                break;
            // c_pnd80, like c_chm80, does not use the deity wording that the other 80 entries
            // share, so the number does not fix the sentence.
            case "c_pnd80":
                tDesc = "Chief Panda's golden helmet.";
                break;
            // c_whl also lacks the 10 to 12 tier. Traced: c_whl23 returns the spear warrior helmet
            // sentence of c_whl21, and c_whl34 returns the ocean templar hood sentence of c_whl32.
            case "c_whl5":
                tDesc = "Whale's swimming goggles. Perfect in eye protection against water.";
                break;
                case "c_whl15":
                tDesc = "Whale's watermelon ivy. Look like it can grow by itself.";
                break;
                case "c_whl19":
                tDesc = "Whale's coconut hat. Helps protect against abnomal status.";
                break;
            case "c_whl21":
                tDesc = "Whale's spear warrior helmet.";
                break;
            case "c_whl22":
                tDesc = "Whale's disciple warrior hood.";
                break;
            case "c_whl23":
                tDesc = "Whale's spear warrior helmet.";
                break;
            case "c_whl24":
                tDesc = "Whale's disciple warrior hood.";
                break;
            case "c_whl25":
                tDesc = "Whale's chef hat. The higher the hat, the better the food.";
                break;
            case "c_whl31":
                tDesc = "Whale's aqua knight helmet.";
                break;
            case "c_whl32":
                tDesc = "Whale's ocean templar hood.";
                break;
            case "c_whl33":
                tDesc = "Whale's aqua knight helmet.";
                break;
            case "c_whl34":
                tDesc = "Whale's ocean templar hood.";
                break;
            case "c_whl35":
                tDesc = "Whale's anchor that got pierced and stuck in the middle of the head.";
                break;
            case "c_whl36":
                tDesc = "Whale's headband, received from Uncle Crocodile. Crafted by hand and hammer by Uncle Razan.";
                break;
            case "c_whl40":
                tDesc = "Whale's justice preserver helmet.";
                break;
            case "c_whl41":
                tDesc = "Whale's justice preserver helmet.";
                break;
            case "c_whl42":
                tDesc = "Whale's justice preserver helmet.";
                break;
            case "c_whl45":
                tDesc = "Whale's rapper hat. No matter how swag he gets, it would never fall of his head.";
                break;
            case "c_whl47":
                tDesc = "A ladybug hat. Helps in prevention of negative statuses.";
                break;
            case "c_whl48":
                tDesc = "A ladybug hat. Helps in prevention of negative statuses.";
                break;
            case "c_whl50":
                tDesc = "Whale's elite guardian helmet.";
                break;
            case "c_whl51":
                tDesc = "Whale's elite guardian helmet.";
                break;
            case "c_whl52":
                tDesc = "Whale's elite guardian helmet.";
                break;
            case "c_whl60":
                tDesc = "Whale's legendary helmet. Have the power of Dragon within.";
                break;
            case "c_whl61":
                tDesc = "Whale's legendary helmet. Have the power of Dragon within.";
                break;
            case "c_whl62":
                tDesc = "Whale's legendary helmet. Have the power of Dragon within.";
                break;
            case "c_whl65":
                tDesc = "Whale's Korean warrior hat.";
                break;
            case "c_whl80":
                tDesc = "Whale's deity helmet.";
                break;
            // c_cat has the 10 to 12 tier, and all three of those codes return the plain headband
            // sentence.
            case "c_cat5":
                tDesc = "Cat's cat hat. Will make a cat look like a cat!?";
                break;
            case "c_cat10":
                tDesc = "Cat's headband.";
                break;
            case "c_cat11":
                tDesc = "Cat's headband.";
                break;
            case "c_cat12":
                tDesc = "Cat's headband.";
                break;
            case "c_cat15":
                tDesc = "Cat's summer wig. Show the forehead with confidence.";
                break;
            case "c_cat19":
                tDesc = "Cat's cactun hat. Helps protect against abnomal status.";
                break;
            // In this group the pairing spans two tiers: 21, 23, 31 and 33 all return the gambler
            // hat sentence, and 22, 24, 32 and 34 all return the assassin hat sentence. So
            // getDes("c_cat33") and getDes("c_cat21") give the same string.
            case "c_cat21":
                tDesc = "Cat's gambler hat.";
                break;
            case "c_cat22":
                tDesc = "Cat's assassin hat.";
                break;
            case "c_cat23":
                tDesc = "Cat's gambler hat.";
                break;
            case "c_cat24":
                tDesc = "Cat's assassin hat.";
                break;
            case "c_cat25":
                tDesc = "Cat's Chinese hair style. Meowtiful.";
                break;
            case "c_cat31":
                tDesc = "Cat's gambler hat.";
                break;
            case "c_cat32":
                tDesc = "Cat's assassin hat.";
                break;
            case "c_cat33":
                tDesc = "Cat's gambler hat.";
                break;
            case "c_cat34":
                tDesc = "Cat's assassin hat.";
                break;
            case "c_cat35":
                tDesc = "A gorgeous hat of a dream demon who uses claws as its weapon.";
                break;
            case "c_cat36":
                tDesc = "Cat's headband received from the rat who owns the weapon store.";
                break;
            // c_cat40, c_cat41 and c_cat42 share a two-word sentence, so this tier cannot be told
            // apart by its text.
            case "c_cat40":
                tDesc = "Cat's hat.";
                break;
            case "c_cat41":
                tDesc = "Cat's hat.";
                break;
            case "c_cat42":
                tDesc = "Cat's hat.";
                break;
            case "c_cat45":
                tDesc = "Cat's hip-hop hat. A gorgeous red wig is included with loads of awesomeness.";
                break;
            case "c_cat47":
                tDesc = "A dragonfly hat. Helps in prevention of negative statuses.";
                break;
            case "c_cat48":
                tDesc = "A dragonfly hat. Helps in prevention of negative statuses.";
                break;
            case "c_cat50":
                tDesc = "Cat's elite treasure hunter hat.";
                break;
            case "c_cat51":
                tDesc = "Cat's elite treasure hunter hat.";
                break;
            case "c_cat52":
                tDesc = "Cat's elite treasure hunter hat.";
                break;
            case "c_cat60":
                tDesc = "cat's legendary helmet. Have the power of Sekhmet within.";
                break;
            case "c_cat61":
                tDesc = "cat's legendary helmet. Have the power of Sekhmet within.";
                break;
            case "c_cat62":
                tDesc = "cat's legendary helmet. Have the power of Sekhmet within.";
                break;
            case "c_cat65":
                tDesc = "cat's Arab style bandana.";
                break;
            case "c_cat80":
                tDesc = "Cat's deity hat.";
                break;
            // c_chm has the 10 to 12 tier, and all three of those codes return the goggles
            // sentence.
            case "c_chm5":
                tDesc = "Chameleon's leaf crown. Strange that it never withers.";
                break;
            case "c_chm10":
                tDesc = "Chameleon's goggles.";
                break;
            case "c_chm11":
                tDesc = "Chameleon's goggles.";
                break;
            case "c_chm12":
                tDesc = "Chameleon's goggles.";
                break;
            case "c_chm15":
                tDesc = "Chameleon's bandana goggles. Stylish and efficient in wiping sweat.";
                break;

            case "c_chm19":
                tDesc = "Chameleon's mushroom hat. Helps protect against abnomal status.";
                break;

            // The pairs are sniper goggles for 21 and 23 and hunter headband for 22 and 24. The 31
            // to 34 tier pairs trickster for 31 and 33 with executioner for 32 and 34.
            case "c_chm21":
                tDesc = "Chameleon's sniper goggles.";
                break;
            case "c_chm22":
                tDesc = "Chameleon's hunter headband.";
                break;
            case "c_chm23":
                tDesc = "Chameleon's sniper goggles.";
                break;
            case "c_chm24":
                tDesc = "Chameleon's hunter headband.";
                break;
            case "c_chm25":
                tDesc = "Chameleon's snooker player hat. Equipping this makes you look chamelous.";
                break;

            case "c_chm31":
                tDesc = "Chameleon's trickster goggles.";
                break;
            case "c_chm32":
                tDesc = "Chameleon's executioner goggles.";
                break;
            case "c_chm33":
                tDesc = "Chameleon's trickster goggles.";
                break;
            case "c_chm34":
                tDesc = "Chameleon's executioner goggles.";
                break;
            case "c_chm35":
                tDesc = "A skull that burns with the fire that resembles the flame of life.";
                break;
            case "c_chm36":
                tDesc = "Chameleon's helmet, received from Panther. Ears included on the helmet.";
                break;

            case "c_chm40":
                tDesc = "Chameleon's commander helmet.";
                break;
            case "c_chm41":
                tDesc = "Chameleon's commander helemet.";
                break;
            case "c_chm42":
                tDesc = "Chameleon's commander helmet.";
                break;

            case "c_chm45":
                tDesc = "Chameleon's guitarist glasses. Just only there for the coolness and it is indeed cool.";
                break;

            case "c_chm47":
                tDesc = "A grasshopper hat. Helps in prevention of negative statuses.";
                break;
            case "c_chm48":
                tDesc = "A grasshopper hat. Helps in prevention of negative statuses.";
                break;

            case "c_chm50":
                tDesc = "Chameleon's elite archer hat.";
                break;
            case "c_chm51":
                tDesc = "Chameleon's elite archer hat.";
                break;
            case "c_chm52":
                tDesc = "Chameleon's elite archer hat.";
                break;

            case "c_chm60":
                tDesc = "Chameleon's legendary helmet. Have the power of Hydra within.";
                break;
            case "c_chm61":
                tDesc = "Chameleon's legendary helmet. Have the power of Hydra within.";
                break;
            case "c_chm62":
                tDesc = "Chameleon's legendary helmet. Have the power of Hydra within.";
                break;
            case "c_chm65":
                tDesc = "Chameleon's Chinese warrior helmet.";
                break;
            case "c_chm80":
                tDesc = "A golden helmet for the general Chameleon.";
                break;
            // c_rab has the 10 to 12 tier, with one shooter hat sentence. Traced: c_rab23 gives
            // the nurse cap text of c_rab21, c_rab24 the wandering merchant text of c_rab22,
            // c_rab33 the alchemist text of c_rab31, and c_rab34 the wealthy merchant text of
            // c_rab32.
            case "c_rab5":
                tDesc = "Rabbit's froggy hat. Her precious since kindergarten.";
                break;
            case "c_rab10":
                tDesc = "Rabbit's shooter hat.";
                break;
            case "c_rab11":
                tDesc = "Rabbit's shooter hat.";
                break;
            case "c_rab12":
                tDesc = "Rabbit's shooter hat.";
                break;
            case "c_rab15":
                tDesc = "Rabbit's sailor beret. Wear with the sailor skirt and become cutest sea folk.";
                break;
            case "c_rab19":
                tDesc = "Rabbit's mushroom hat. Helps protect against abnomal status.";
                break;
            case "c_rab21":
                tDesc = "Rabbit's nurse cap.";
                break;
            case "c_rab22":
                tDesc = "Rabbit's wandering merchant hat.";
                break;
            case "c_rab23":
                tDesc = "Rabbit's nurse cap.";
                break;
            case "c_rab24":
                tDesc = "Rabbit's wandering merchant hat.";
                break;
            case "c_rab25":
                tDesc = "Rabbit's medic hat. Salute right and the glory is all yours.";
                break;

            case "c_rab31":
                tDesc = "Rabbit's alchemist hat.";
                break;
            case "c_rab32":
                tDesc = "Rabbit's wealthy merchant hat.";
                break;
            case "c_rab33":
                tDesc = "Rabbit's alchemist hat.";
                break;
            case "c_rab34":
                tDesc = "Rabbit's wealthy merchant hat.";
                break;
            case "c_rab35":
                tDesc = "Rabbit's little witch hat.";
                break;
            case "c_rab36":
                tDesc = "Rabbit's hat, received from Italus.";
                break;
            case "c_rab40":
                tDesc = "Rabbit's court official hat.";
                break;
            case "c_rab41":
                tDesc = "Rabbit's court official hat.";
                break;
            case "c_rab42":
                tDesc = "Rabbit's court official hat.";
                break;
            case "c_rab45":
                tDesc = "Rabbit's keytarist hat.";
                break;
            case "c_rab47":
                tDesc = "An ant hat. Helps in prevention of negative statuses.";
                break;
            case "c_rab48":
                tDesc = "An ant hat. Helps in prevention of negative statuses.";
                break;
            case "c_rab50":
                tDesc = "Rabbit's elite gunman hat.";
                break;
            case "c_rab51":
                tDesc = "Rabbit's elite gunman hat.";
                break;
            case "c_rab52":
                tDesc = "Rabbit's elite gunman hat.";
                break;
            case "c_rab60":
                tDesc = "Rabbit's legendary helmet. Have the power of Mermaid within.";
                break;
            case "c_rab61":
                tDesc = "Rabbit's legendary helmet. Have the power of Mermaid within.";
                break;
            case "c_rab62":
                tDesc = "Rabbit's legendary helmet. Have the power of Mermaid within.";
                break;
            case "c_rab65":
                tDesc = "Rabbit's Spain style hat.";
                break;
            case "c_rab80":
                tDesc = "Rabbit's deity hat.";
                break;
            // c_mol has the 10 to 12 tier, with the engineer goggles sentence for all three codes.
            case "c_mol5":
                tDesc = "Mole's bucket hat. Even barrel bots will recognize you as their ally.";
                break;
            case "c_mol10":
                tDesc = "Mole's engineer goggles.";
                break;
            case "c_mol11":
                tDesc = "Mole's engineer goggles.";
                break;
            case "c_mol12":
                tDesc = "Mole's engineer goggles.";
                break;
            case "c_mol15":
                tDesc = "Mole's sailor hat. Light your pipe and ready to sail.";
                break;
            case "c_mol19":
                tDesc = "Mole's mellon hat. Helps protect against abnomal status.";
                break;
            case "c_mol21":
                tDesc = "Mole's infantry hat.";
                break;
            // c_mol22 and c_mol24 end in different words, helmet against hat, so they return two
            // distinct strings, while c_mol21 and c_mol23 return one identical infantry hat
            // string.
            case "c_mol22":
                tDesc = "Mole's steam engine helmet.";
                break;
            case "c_mol23":
                tDesc = "Mole's infantry hat.";
                break;
            case "c_mol24":
                tDesc = "Mole's steam engine hat.";
                break;
            case "c_mol25":
                tDesc = "Mole's trumpet player hat.";
                break;
            case "c_mol31":
                tDesc = "Mole's bomber hat.";
                break;
            case "c_mol32":
                tDesc = "Mole's engineer helmet.";
                break;
            case "c_mol33":
                tDesc = "Mole's bomber hat.";
                break;
            case "c_mol34":
                tDesc = "Mole's engineer helmet.";
                break;
            case "c_mol35":
                tDesc = "An imitated wig with a screw pierced through that won't get off.";
                break;
            case "c_mol36":
                tDesc = "A helmet that Dr.Zappa gave to Mole.";
                break;
            case "c_mol40":
                tDesc = "Mole's captain hat.";
                break;
            case "c_mol41":
                tDesc = "Mole's captain hat.";
                break;
            case "c_mol42":
                tDesc = "Mole's captain hat.";
                break;
            case "c_mol45":
                tDesc = "Mole's afro wig. Able to hide tools inside, too.";
                break;
            case "c_mol47":
                tDesc = "A bee hat. Helps in prevention of negative statuses.";
                break;
            case "c_mol48":
                tDesc = "A bee hat. Helps in prevention of negative statuses.";
                break;
            case "c_mol50":
                tDesc = "Mole's elite engineer hat.";
                break;
            case "c_mol51":
                tDesc = "Mole's elite engineer hat.";
                break;
            case "c_mol52":
                tDesc = "Mole's elite engineer hat.";
                break;
            case "c_mol60":
                tDesc = "Mole's legendary helmet. Have the power of King Maidas within.";
                break;
            case "c_mol61":
                tDesc = "Mole's legendary helmet. Have the power of King Maidas within.";
                break;
            case "c_mol62":
                tDesc = "Mole's legendary helmet. Have the power of King Maidas within.";
                break;
            case "c_mol65":
                tDesc = "Mole's African native headband.";
                break;
            case "c_mol80":
                tDesc = "Mole's deity hat.";
                break;
            // c_mnk has the 10 to 12 tier, with the spirit summoner bandana sentence. The 21 to 24
            // tier pairs fire for 21 and 23 with earth for 22 and 24, and 31 to 34 pairs flame for
            // 31 and 33 with stone for 32 and 34.
            case "c_mnk5":
                tDesc = "Monkey's sleeping hat. Prevents disheveled hair during sleep.";
                break;
            case "c_mnk10":
                tDesc = "Monkey's spirit summoner bandana.";
                break;
            case "c_mnk11":
                tDesc = "Monkey's spirit summoner bandana.";
                break;
            case "c_mnk12":
                tDesc = "Monkey's spirit summoner bandana.";
                break;
            case "c_mnk15":
                tDesc = "Monkey's summer cap. Just protect sun ray in your eye was enough.";
                break;
            case "c_mnk19":
                tDesc = "Monkey's cactus hat. Helps protect against abnomal status.";
                break;
            case "c_mnk21":
                tDesc = "Monkey's fire spirit summoner bandana.";
                break;
            case "c_mnk22":
                tDesc = "Monkey's earth spirit summoner bandana.";
                break;
            case "c_mnk23":
                tDesc = "Monkey's fire spirit summoner bandana.";
                break;
            case "c_mnk24":
                tDesc = "Monkey's earth spirit summoner bandana.";
                break;
            case "c_mnk25":
                tDesc = "Monkey's magician hat. Will there be Italus coming off the hat?";
                break;
            case "c_mnk31":
                tDesc = "Monkey's flame worshipper hood.";
                break;
            case "c_mnk32":
                tDesc = "Monkey's stone worshipper bandana.";
                break;
            case "c_mnk33":
                tDesc = "Monkey's flame worshipper hood.";
                break;
            case "c_mnk34":
                tDesc = "Monkey's stone worshipper bandana.";
                break;
            case "c_mnk35":
                tDesc = "A pumpkin head mask with an axe impaled on it.";
                break;
            case "c_mnk36":
                tDesc = "Monkey's hairstyle by Barboon. So attractive, any girls will fall in love with the wearer.";
                break;
            case "c_mnk40":
                tDesc = "Monkey's sacred summoner hat.";
                break;
            case "c_mnk41":
                tDesc = "Monkey's sacred summoner hat.";
                break;
            case "c_mnk42":
                tDesc = "Monkey's sacred summoner hat.";
                break;
            case "c_mnk45":
                tDesc = "Monkey's folk song singer bandana.";
                break;
            case "c_mnk47":
                tDesc = "A spider bandana. Helps in prevention of negative statuses.";
                break;
            case "c_mnk48":
                tDesc = "A spider bandana. Helps in prevention of negative statuses.";
                break;
            case "c_mnk50":
                tDesc = "Monkey's elite summoner hat.";
                break;
            case "c_mnk51":
                tDesc = "Monkey's elite summoner hat.";
                break;
            case "c_mnk52":
                tDesc = "Monkey's elite summoner hat.";
                break;
            case "c_mnk60":
                tDesc = "Monkey's legendary helmet. Have the power of Mephisto within.";
                break;
            case "c_mnk61":
                tDesc = "Monkey's legendary helmet. Have the power of Mephisto within.";
                break;
            case "c_mnk62":
                tDesc = "Monkey's legendary helmet. Have the power of Mephisto within.";
                break;
            case "c_mnk65":
                tDesc = "Monkey's English detective hat.";
                break;
            case "c_mnk80":
                tDesc = "Monkey's deity hat.";
                break;
            // c_shp lacks the 10 to 12 tier, so c_shp10 through c_shp12 return the empty string.
            // Its pairs are healer for 21 and 23, spirit medium for 22 and 24, hierophant for 31
            // and 33, and enchantress for 32 and 34.
            case "c_shp5":
                tDesc = "Sheep's sheep hat.";
                break;
            case "c_shp15":
                tDesc = "Sheep's flower headress. Make werer look like real islander.";
                break;
            case "c_shp19":
                tDesc = "Sheep's pepper hat. Helps protect against abnomal status.";
                break;
            case "c_shp21":
                tDesc = "Sheep's healer hat.";
                break;
            case "c_shp22":
                tDesc = "Sheep's spirit medium headband.";
                break;
            case "c_shp23":
                tDesc = "Sheep's healer hat.";
                break;
            case "c_shp24":
                tDesc = "Sheep's spirit medium headband.";
                break;
            case "c_shp25":
                tDesc = "Sheep's waitress headdress. Prevents fur falling onto food, riggght?";
                break;
            case "c_shp31":
                tDesc = "Sheep's hierophant hat.";
                break;
            case "c_shp32":
                tDesc = "Sheep's enchantress headband.";
                break;
            case "c_shp33":
                tDesc = "Sheep's hierophant hat.";
                break;
            case "c_shp34":
                tDesc = "Sheep's enchantress headband.";
                break;
            case "c_shp35":
                tDesc = "Sheep's plumeria on ear.";
                break;
            case "c_shp36":
                tDesc = "Sheep's cloth hat, received from Mr.Kangaroo.";
                break;
            case "c_shp40":
                tDesc = "Sheep's heavenly magic caster hat.";
                break;
            case "c_shp41":
                tDesc = "Sheep's heavenly magic caster hat.";
                break;
            case "c_shp42":
                tDesc = "Sheep's heavenly magic caster hat.";
                break;
            case "c_shp45":
                tDesc = "Sheep's singer hat. Gothic style suits pretty well.";
                break;
            case "c_shp47":
                tDesc = "A moth hat. Helps in prevention of negative statuses.";
                break;
            case "c_shp48":
                tDesc = "A moth hat. Helps in prevention of negative statuses.";
                break;
            case "c_shp50":
                tDesc = "Sheep's elite priest hat.";
                break;
            case "c_shp51":
                tDesc = "Sheep's elite priest hat.";
                break;
            case "c_shp52":
                tDesc = "Sheep's elite priest hat.";
                break;
            case "c_shp60":
                tDesc = "Sheep's legendary helmet. Have the power of Seraphim within.";
                break;
            case "c_shp61":
                tDesc = "Sheep's legendary helmet. Have the power of Seraphim within.";
                break;
            case "c_shp62":
                tDesc = "Sheep's legendary helmet. Have the power of Seraphim within.";
                break;
            case "c_shp65":
                tDesc = "Sheep's Russia style hat.";
                break;
            case "c_shp80":
                tDesc = "Sheep's deity hat.";
                break;
            // c_pgn has the 10 to 12 tier, with a basic wizard hat sentence. Its pairs are star
            // sage for 21 and 23, ice mage for 22 and 24, astral sage for 31 and 33, and frost
            // mage for 32 and 34.
            case "c_pgn5":
                tDesc = "Penguin's beggar hat. Trash scent included with the hat.";
                break;
            case "c_pgn10":
                tDesc = "Penguin's basic wizard hat.";
                break;
            case "c_pgn11":
                tDesc = "Penguin's basic wizard hat.";
                break;
            case "c_pgn12":
                tDesc = "Penguin's basic wizard hat.";
                break;
            case "c_pgn15":
                tDesc = "Penguin's flower headband. Adds more fun when shaking hips.";
                break;
            case "c_pgn19":
                tDesc = "Penguin's snow mupo hat. Helps protect against abnomal status.";
                break;
            case "c_pgn21":
                tDesc = "Penguin's star sage hat.";
                break;
            case "c_pgn22":
                tDesc = "Penguin's ice mage hat.";
                break;
            case "c_pgn23":
                tDesc = "Penguin's star sage hat.";
                break;
            case "c_pgn24":
                tDesc = "Penguin's ice mage hat.";
                break;
            case "c_pgn25":
                tDesc = "Penguin's firefighter hat. Even Bison cannot break it.";
                break;

            case "c_pgn31":
                tDesc = "Penguin's astral sage hat.";
                break;
            case "c_pgn32":
                tDesc = "Penguin's frost mage hat.";
                break;
            case "c_pgn33":
                tDesc = "Penguin's astral sage hat.";
                break;
            case "c_pgn34":
                tDesc = "Penguin's frost mage hat.";
                break;
            case "c_pgn35":
                tDesc = "Triangular headband that the dead ones wear.";
                break;
            case "c_pgn36":
                tDesc = "Pengin's magician hat, received from Reggu. Guaranteed no super bad.";
                break;
            case "c_pgn40":
                tDesc = "Penguin's magic master hat.";
                break;
            case "c_pgn41":
                tDesc = "Penguin's magic master hat.";
                break;
            case "c_pgn42":
                tDesc = "Penguin's magic master hat.";
                break;

            case "c_pgn45":
                tDesc = "Penguin's pink wig. Very trendy.";
                break;
            case "c_pgn47":
                tDesc = "A mosquito hat. Helps in prevention of negative statuses.";
                break;
            case "c_pgn48":
                tDesc = "A mosquito hat. Helps in prevention of negative statuses.";
                break;
            case "c_pgn50":
                tDesc = "Penguin's elite magician hat.";
                break;
            case "c_pgn51":
                tDesc = "Penguin's elite magician hat.";
                break;
            case "c_pgn52":
                tDesc = "Penguin's elite magician hat.";
                break;
            case "c_pgn60":
                tDesc = "Penguin's legendary helmet. Have the power of BluePhoenix within.";
                break;
            case "c_pgn61":
                tDesc = "Penguin's legendary helmet. Have the power of BluePhoenix within.";
                break;
            case "c_pgn62":
                tDesc = "Penguin's legendary helmet. Have the power of BluePhoenix within.";
                break;
            case "c_pgn65":
                tDesc = "Penguin's French style hat.";
                break;
            case "c_pgn80":
                tDesc = "Penguin's deity hat.";
                break;
            // c_bat lacks the 10 to 12 tier. Its pairs are black magician for 21 and 23, illusion
            // magician for 22 and 24, shadow caller for 31 and 33, and dream caster for 32 and 34.
            case "c_bat5":
                tDesc = "Bat's shower cap. For a better hair care.";
                break;
            case "c_bat15":
                tDesc = "Bat's Pink Sunday Hat. Only true lady suited with this hat.";
                break;
            case "c_bat19":
                tDesc = "Bat's pumpkin hat. Helps protect against abnomal status.";
                break;
                
            case "c_bat21":
                tDesc = "Bat's black magician hood.";
                break;
            case "c_bat22":
                tDesc = "Bat's illusion magician mask.";
                break;
            case "c_bat23":
                tDesc = "Bat's black magician hood.";
                break;
            case "c_bat24":
                tDesc = "Bat's illusion magician mask.";
                break;
            case "c_bat25":
                tDesc = "Bat's teacher hat. Any questions?";
                break;

            case "c_bat31":
                tDesc = "Bat's shadow caller hat.";
                break;
            case "c_bat32":
                tDesc = "Bat's dream caster hairband.";
                break;
            case "c_bat33":
                tDesc = "Bat's shadow caller hat.";
                break;
            case "c_bat34":
                tDesc = "Bat's dream caster hairband.";
                break;
            case "c_bat35":
                tDesc = "Vampire's little red crown. Reserved blood for eating when hunger strikes.";
                break;
            case "c_bat36":
                tDesc = "Bat's hat, received from the lady archaeologist Chameleon.";
                break;
            case "c_bat40":
                tDesc = "Bat's empress crown.";
                break;
            case "c_bat41":
                tDesc = "Bat's empress crown.";
                break;
            case "c_bat42":
                tDesc = "Bat's empress crown.";
                break;
            case "c_bat45":
                tDesc = "Bat's stage glasses. Just putting them on the hair makes you beautiful already.";
                break;

            // In this group the negative-status entry sits at 46 and 47, and both return the
            // butterfly glasses sentence, rather than at 47 and 48 as in the groups above.
            case "c_bat46":
                tDesc = "Butterfly glasses. Helps in prevention of negative statuses.";
                break;
            case "c_bat47":
                tDesc = "Butterfly glasses. Helps in prevention of negative statuses.";
                break;
            case "c_bat50":
                tDesc = "Bat's elite dark magician hat.";
                break;
            case "c_bat51":
                tDesc = "Bat's elite dark magician hat.";
                break;
            case "c_bat52":
                tDesc = "Bat's elite dark magician hat.";
                break;
            case "c_bat60":
                tDesc = "Bat's legendary helmet. Have the power of Lilith within.";
                break;
            case "c_bat61":
                tDesc = "Bat's legendary helmet. Have the power of Lilith within.";
                break;
            case "c_bat62":
                tDesc = "Bat's legendary helmet. Have the power of Lilith within.";
                break;
            case "c_bat65":
                tDesc = "Bat's Japanese style dress.";
                break;
            case "c_bat80":
                tDesc = "Bat's deity hat.";
                break;
        }
        // This single exit returns whatever the matched section stored, or the starting empty
        // string. No section returns early, so a code added later needs only its own label,
        // assignment and break to reach this line.
        return tDesc;
    }
}
