/*
 * Turns a trinket code string into its English description through one static lookup that uses no
 * instance state, so callers never need an instance of this component. A code must match a case
 * exactly to get text. Any other code, including null, gets back the empty string that is set
 * before the switch.
 */
using System;
using UnityEngine;

/// <summary>
/// The class is serializable and derives from MonoBehaviour but declares no fields, and its only
/// member is static, so adding it to a GameObject gives no lookup that the static call doesn't
/// already give.
/// </summary>
[Serializable]
public class TrinketData_eng : MonoBehaviour
{
    /// <summary>
    /// Takes a code and returns a fixed literal, for example "t_all24" gives "A ring of bravery.",
    /// so the same code yields the same text on every call.
    /// </summary>
    public static string getDes(string nCode)
    {
        // The empty default is both the fallback result and what makes des definitely assigned:
        // the switch has no default branch, so without this initializer the return below would not
        // compile.
        var des = string.Empty;
        // String cases compare exactly and case-sensitively, so "T_ALL1" or "t_all1 " with a
        // trailing space matches nothing and returns empty; a null nCode also matches no case.
        // Case order has no effect on which label matches, and a duplicated label would fail to
        // compile.
        switch (nCode)
        {
            // The shared "t_all" codes form runs of ten, 1 to 9 here and then 11 to 19, 21 to 29
            // and so on; t_all1 gives "Eyeglasses.".
            case "t_all1": des = "Eyeglasses."; break;
            case "t_all2": des = "Sunglasses."; break;
            case "t_all3": des = "Star-shaped glasses."; break;
            case "t_all4": des = "Nerd glasses."; break;
            case "t_all5": des = "Cool black shades."; break;
            case "t_all6": des = "Bug feelers headband."; break;
            case "t_all7": des = "Blowing this in parties is fun, just beware of getting sore."; break;
            case "t_all8": des = "Red clown nose."; break;
            case "t_all9": des = "An eyeband."; break;

            case "t_all11": des = "A necklace made tiger's baby teeth."; break;
            case "t_all12": des = "A blue iron necklace."; break;
            case "t_all13": des = "A necklace with an eagle eye symbol."; break;
            case "t_all14": des = "A heart-shaped necklace."; break;
            case "t_all15": des = "A jewel necklace."; break;
            case "t_all16": des = "A skull-shaped necklace."; break;
            case "t_all17": des = "A winged-shaped necklace."; break;
            case "t_all18": des = "A four-leafed-clover-shaped necklace."; break;
            case "t_all19": des = "A sun-shaped necklace."; break;
            // t_all10 sits after t_all19, closing the 11 to 19 necklace run rather than following
            // t_all9. The same layout places t_all20, t_all30 and t_all80 at the end of their
            // runs.
            case "t_all10": des = "A moon-shaped necklace."; break;

            case "t_all21": des = "A dragon's bone ring."; break;
            case "t_all22": des = "A military sign ring."; break;
            case "t_all23": des = "An eagle-shaped ring."; break;
            case "t_all24": des = "A ring of bravery."; break;
            case "t_all25": des = "A sun-shaped ring."; break;
            case "t_all26": des = "An evil ring."; break;
            case "t_all27": des = "A goddess ring."; break;
            case "t_all28": des = "A ring of nature."; break;
            case "t_all29": des = "A golden ring."; break;
            case "t_all20": des = "A platinum ring."; break;

            case "t_all31": des = "A cross-shaped amulet."; break;
            case "t_all32": des = "An amulet originiated from a ship's anchor."; break;
            case "t_all33": des = "Having a bullet's catridge for a necklace is not bad at all."; break;
            case "t_all34": des = "A fin-shaped amulet received the ocean power."; break;
            case "t_all35": des = "A golden amulet."; break;
            case "t_all36": des = "An evil-wing-shaped amulet."; break;
            case "t_all37": des = "An amulet in mysterious shape, probably many 100 years old."; break;
            case "t_all38": des = "A leaf-shaped amulet. Tales tell that it will bring good luck."; break;
            case "t_all39": des = "A cuboid amulet."; break;
            case "t_all30": des = "An owl-shaped amulet."; break;

            // The forties hold only 41 to 44 and then 46, so getDes("t_all45") or
            // getDes("t_all40") finds no case and returns "".
            case "t_all41": des = "A dark red bangle, carved with the southern fire bird picture from the tailless tribe legend."; break;
            case "t_all42": des = "A dark green bangle, carved with the northern giant turtle picture from the tailless tribe legend."; break;
            case "t_all43": des = "A silver bangle, carved with the western white tiger picture from the tailless tribe legend."; break;
            case "t_all44": des = "An indigo bangle, carved with the eastern dragon picture from the tailless tribe legend."; break;

            // The percentage and damage figures exist only inside this text; the method returns
            // the string and computes no block chance or damage.
            case "t_all46": des = "A very powerful grocery bag, gives 20% chance to block 20 damages."; break;

            // Only 51 to 53 exist in the fifties and 61 to 63 in the sixties; any other number in
            // those ranges returns empty.
            case "t_all51": des = "A magical jewel famously named Heart of the desert."; break;
            case "t_all52": des = "A magical jewel famously named Heart of the ice."; break;
            case "t_all53": des = "A magical jewel famously named Heart of the Ocean."; break;

            case "t_all61": des = "A champion belt of heaven, giving enormous power to the wearer."; break;
            case "t_all62": des = "A champion belt of the Earth, giving enormous power to the wearer."; break;
            case "t_all63": des = "A champion belt of hell, giving enormous power to the wearer."; break;

            case "t_all71": des = "A tournament flag, as a reward from Fire&Ice Tournament"; break;
            case "t_all72": des = "A tournament flag, as a reward from Battle Tournament"; break;
            case "t_all73": des = "A tournament flag, as a reward from Crystal Tournament"; break;
            case "t_all74": des = "A tournament flag, as a reward from Choas Tournament"; break;
            case "t_all75": des = "A tournament flag, as a reward from Guild Tournament"; break;

            // This run uses 81 to 89 plus 80, the same ten-slot layout as the necklaces, rings and
            // amulets above.
            case "t_all81": des = "A trinket of strength, giving physical power to the tail wearing it."; break;
            case "t_all82": des = "A trinket of the emperor, giving protection power to the tail wearing it."; break;
            case "t_all83": des = "A trinket of the chariot, giving agility to the tail wearing it."; break;
            case "t_all84": des = "A trinket of the lovers, giving life to the tail wearing it."; break;
            case "t_all85": des = "A trinket of the hierophant, giving knowledge to the tail wearing it."; break;
            case "t_all86": des = "A trinket of the empress, giving charisma to the tail wearing it."; break;
            case "t_all87": des = "A trinket of the magician, giving magical power to the tail wearing it."; break;
            case "t_all88": des = "A trinket of the wheel of fortune, giving luck to the tail wearing it."; break;
            case "t_all89": des = "A trinket of the stars, giving  power to the tail wearing it."; break;
            case "t_all80": des = "A trinket of the world, giving power to the tail wearing it."; break;


            // Gendered codes use the t_mal and t_fem prefixes with shared numbers such as 1, 2,
            // 11, 14, 31, 37, 46 and 56. The prefix makes each a separate key, so t_mal1 and
            // t_fem1 return different texts.
            case "t_mal1": des = "A tuxedo bow tie for men."; break;
            case "t_mal2": des = "A tie for men."; break;
            case "t_mal11": des = "12Tails Comic. It was so fun that you can't stop read it."; break;
            case "t_mal14": des = "the right half of the love ring, for men."; break;
            case "t_mal15": des = "A large santa's bag for men."; break;


            case "t_mal31": des = "A yellow chinese talisman for men."; break;
            case "t_mal37": des = "A chinese lantern for men to put on his back, appropriate for Chinese New Year celebration."; break;
            // t_mal46 and t_fem46 end with the same plague sentence, but their first sentences
            // differ.
            case "t_mal46": des = "the cursed ankh for men. Helps in prevention of plague status."; break;

            case "t_mal56": des = "Wing-shaped ice decoration for men. Wearing this won't freeze your back."; break;

            // t_mal66 has no t_fem66 counterpart, so getDes("t_fem66") returns "".
            case "t_mal66": des = "Back decoration of ocean for men."; break;

            case "t_fem1": des = "Red ribbon for women."; break;
            case "t_fem2": des = "A yellow bell for women."; break;
            case "t_fem11": des = "12Tails Magazine. Full with useful tip that you can't miss."; break;
            case "t_fem14": des = "the left half of the love ring, for women."; break;
            case "t_fem15": des = "Shining deer's antlers for New Year festival."; break;

            case "t_fem31": des = "A red chinese talisman for women."; break;
            case "t_fem37": des = "A chinese lantern for women to put on her back, appropriate for Chinese New Year celebration."; break;
            case "t_fem46": des = "Pharoh wings for women. Helps in prevention of plague status."; break;

            case "t_fem56": des = "An ice devil's mask for female tails only. Can be used for eye therapy."; break;

			// Each species prefix from here on has a 61 and a 62 code that return identical text,
			// so the description alone cannot tell the two apart; code that must distinguish them
			// has to keep the code string itself.
			case "t_wlf61": des = "Wolf's legendary trinket. Have the power of Pegasus within."; break;
			case "t_wlf62": des = "Wolf's legendary trinket. Have the power of Pegasus within."; break;

			case "t_bsn61": des = "Bison's legendary trinket. Have the power of Titan within."; break;
			case "t_bsn62": des = "Bison's legendary trinket. Have the power of Titan within."; break;

			// Panda also has codes 5, 26, 27 and 45, while t_cat5 and t_mnk45 reuse those numbers
			// under other prefixes and return their own texts.
			case "t_pnd5": des = "A gourd for Panda."; break;
			case "t_pnd26": des = "Guibo's shell."; break;
			case "t_pnd27": des = "Guili's shell."; break;

			case "t_pnd45": des = "Panda's guitar for musical performance."; break;
			case "t_pnd61": des = "Panda's legendary trinket. Have the power of Orge within."; break;
			case "t_pnd62": des = "Panda's legendary trinket. Have the power of Orge within."; break;
			case "t_whl61": des = "Whale's legendary trinket. Have the power of Dragon within."; break;
			case "t_whl62": des = "Whale's legendary trinket. Have the power of Dragon within."; break;

			case "t_cat5": des = "A yellow bell for cat."; break;
			case "t_cat61": des = "Cat's legendary trinket. Have the power of Sekhmet within."; break;
			case "t_cat62": des = "Cat's legendary trinket. Have the power of Sekhmet within."; break;

			case "t_chm61": des = "Chameleon's legendary trinket. Have the power of Hydra within."; break;
			case "t_chm62": des = "Chameleon's legendary trinket. Have the power of Hydra within."; break;

			case "t_rab61": des = "Rabbit's legendary trinket. Have the power of Mermaid within."; break;
			case "t_rab62": des = "Rabbit's legendary trinket. Have the power of Mermaid within."; break;

			case "t_mol61": des = "Mole's legendary trinket. Have the power of King Maidas within."; break;
			case "t_mol62": des = "Mole's legendary trinket. Have the power of King Maidas within."; break;

			// Monkey's 45 and Panda's 45 are separate keys with different wording, even though
			// both describe a guitar.
			case "t_mnk45": des = "Monkey's acoustic guitar for musical performance."; break;
			case "t_mnk61": des = "Monkey's legendary trinket. Have the power of Mephisto within."; break;
			case "t_mnk62": des = "Monkey's legendary trinket. Have the power of Mephisto within."; break;

			case "t_shp61": des = "Sheep's legendary trinket. Have the power of Seraphim within."; break;
			case "t_shp62": des = "Sheep's legendary trinket. Have the power of Seraphim within."; break;

			case "t_pgn61": des = "Penguin's legendary trinket. Have the power of BluePhoenix within."; break;
			case "t_pgn62": des = "Penguin's legendary trinket. Have the power of BluePhoenix within."; break;

			case "t_bat61": des = "Bat's legendary trinket. Have the power of Lilith within."; break;
			case "t_bat62": des = "Bat's legendary trinket. Have the power of Lilith within."; break;
        }

        // No case assigns an empty string, so an empty result means nCode matched no case.
        return des;
    }

}
