/*
 * Maps armor item codes to English description text. One static lookup, getDes, compares the code
 * against string literals in a single switch and returns the matching sentence, or an empty string
 * when nothing matches. Callers need no instance and no setup, and no call depends on another.
 * Codes combine a family segment such as wlf or bsn with a number, and each family reuses the same
 * set of numbers. Within a family, 60, 61, 62 and 65 sit under a c_ prefix, while the rest,
 * including 80, use a_. The class keeps no state between calls.
 */
using System;
using UnityEngine;
  
/// <summary>
/// The class declares no fields, so there is no data here for serialization to carry; its only
/// working member is the static getDes.
/// </summary>
[Serializable]
public class ArmorData_eng : MonoBehaviour
{
	/// <summary>
	/// Empty constructor: there is no state to set up, and getDes is reached through the type name,
	/// not through an instance.
	/// </summary>
	public ArmorData_eng ()
	{
	}

#region des
/// <summary>
/// Returns the description for nCode by exact, case-sensitive ordinal string comparison. For
/// example, getDes("a_wlf10") yields the warrior text, while "A_WLF10" or "a_wlf10 " with a
/// trailing space match no label. A null nCode also matches no case, and neither does an unknown
/// code; both come back as the empty string. No case assigns an empty string, so an empty result
/// always means the code was not found. Case labels must stay unique, because C# rejects a
/// duplicate constant label in one switch at compile time.
/// </summary>
static public string  getDes ( string nCode  )
	{
		// Starts empty so that any input the switch does not match leaves the empty string as the
		// result; the switch has no default branch to do this.
		var result = string.Empty;
		// Case order carries no meaning here: the labels are distinct constants, so moving a block
		// does not change any result. A new code can be added anywhere as its own case with an
		// assignment and a break.
		switch ( nCode ) {
		// The a_all codes (1, 15, 43, 44, 58) sit outside the per-family numbering used below, and
		// their texts name no family.
		case "a_all1":
			result = "a hero's training clothings."; 
			break;
		case "a_all15":
			result = "a santa claus costume. Size varies according to the wearer magically."; 
			break;
		// 43 and 44 differ only in the colour named in parentheses, so each code returns its own
		// distinct string even though the rest of the wording is the same.
		case "a_all43":
			result = "a supreme commander's armor. Increases critical hit chance (Blue)."; 
			break;
		case "a_all44":
			result = "a supreme commander's armor. Increases critical hit chance (Red)."; 
			break;
		case "a_all58":
			result = "a champion's armor. Increases critical hit chance."; 
			break;
		// The wlf block shows the numbering that the later families repeat: 5, 10 to 12, 15, 21 to
		// 25, 31 to 35, 40 to 42, 45, 47 and 48, 50 to 52, then c_ 60 to 62 and c_ 65, and finally
		// a_ 80. Codes inside one tier, such as 10, 11 and 12, return the same sentence, so the
		// text alone cannot tell those variants apart.
		case "a_wlf5":
			result = "Wolf's shirt. For showing your love as a fanclub."; 
			break;
		case "a_wlf10":
			result = "a warrior's armor. A Wolf's basic armor."; 
			break;
		case "a_wlf11":
			result = "a warrior's armor. A Wolf's basic armor."; 
			break;
		case "a_wlf12":
			result = "a warrior's armor. A Wolf's basic armor."; 
			break;
		case "a_wlf15":
			result = "Wolf's Summer Outfit."; 
			break;
		// In this tier, 21 and 23 share one sentence, but 22 and 24 return different texts.
		// Matching texts within a tier are set entry by entry, so do not assume that codes two
		// apart always share text.
		case "a_wlf21":
			result = "Wolf's sodier armor."; 
			break;
		case "a_wlf22":
			result = "a lone wolf usually wears this."; 
			break;
		case "a_wlf23":
			result = "Wolf's sodier armor."; 
			break;
		case "a_wlf24":
			result = "Wolf's wandering adventurer suit."; 
			break;
		case "a_wlf25":
			result = "Wolf's butler suit. A formal suit for working to pay Rabbit's debt."; 
			break;
		// 31 and 33 both return the paladin text, and 32 and 34 both return the swordsman text.
		case "a_wlf31":
			result = "Wolf's paladin armor."; 
			break;
		case "a_wlf32":
			result = "Clothings for a wolf swordsman. Made from light materials, giving agility to the wearer."; 
			break;
		case "a_wlf33":
			result = "Wolf's paladin armor."; 
			break;
		case "a_wlf34":
			result = "Clothings for a wolf swordsman. Made from light materials, giving agility to the wearer."; 
			break;
		case "a_wlf35":
			result = "Clothings included with a white mask, exact size for a Wolf."; 
			break;
		case "a_wlf40":
			result = "Wolf's heroic armor."; 
			break;
		case "a_wlf41":
			result = "Wolf's heroic armor."; 
			break;
		case "a_wlf42":
			result = "Wolf's heroic armor."; 
			break;
		case "a_wlf45":
			result = "Wolf's favourite stage shirt."; 
			break;
		// 47 and 48 return identical wording. Each family's 47 and 48 end with the same clause
		// about preventing negative statuses, and only the creature named before it changes.
		case "a_wlf47":
			result = "Wolf's scorpian armor. Helps in prevention of negative statuses."; 
			break;
		case "a_wlf48":
			result = "Wolf's scorpian armor. Helps in prevention of negative statuses."; 
			break;
		case "a_wlf50":
			result = "Wolf's armor for an elite warrior."; 
			break;
		case "a_wlf51":
			result = "Wolf's armor for an elite warrior."; 
			break;
		case "a_wlf52":
			result = "Wolf's armor for an elite warrior."; 
			break;
		// The 60s tier switches the prefix from a_ to c_. A caller that builds "a_wlf" plus 60
		// gets the empty string; the key that matches is "c_wlf60". The three 60s codes share the
		// same wording about Pegasus.
		case "c_wlf60":
			result = "Wolf's legendary armor. Have the power of Pegasus within. "; 
			break;
		case "c_wlf61":
			result = "Wolf's legendary armor. Have the power of Pegasus within."; 
			break;
		case "c_wlf62":
			result = "Wolf's legendary armor. Have the power of Pegasus within."; 
			break;
		case "c_wlf65":
			result = "Wolf's Thai style armor."; 
			break;
		// The 80 code returns to the a_ prefix, so getDes("c_wlf80") finds no label and returns
		// empty, while "a_wlf80" returns the deity text.
		case "a_wlf80":
			result = "Wolf's deity armor."; 
			break;
		// The bsn block uses the same numbers as wlf. Here the 20s and 30s pair strictly: 21 with
		// 23 and 22 with 24 (berserker and protector), and 31 with 33 and 32 with 34 (challenger
		// and champion).
		case "a_bsn5":
			result = "Bison's stone age leather coat."; 
			break;
		case "a_bsn10":
			result = "Bison's basic warrior armor."; 
			break;
		case "a_bsn11":
			result = "Bison's basic warrior armor."; 
			break;
		case "a_bsn12":
			result = "Bison's basic warrior armor."; 
			break;
		case "a_bsn15":
			result = "Bison's Summer Outfit."; 
			break;
		case "a_bsn21":
			result = "Bison's berserker armor."; 
			break;
		case "a_bsn22":
			result = "Bison's protector armor."; 
			break;
		case "a_bsn23":
			result = "Bison's berserker armor."; 
			break;
		case "a_bsn24":
			result = "Bison's protector armor."; 
			break;
		case "a_bsn25":
			result = "Bison's gold award athlete clothings. Bright white with no sweat at all."; 
			break;
		case "a_bsn31":
			result = "Bison's brave challenger armor."; 
			break;
		case "a_bsn32":
			result = "Bison's war champion armor."; 
			break;
		case "a_bsn33":
			result = "Bison's brave challenger armor."; 
			break;
		case "a_bsn34":
			result = "Bison's war champion armor."; 
			break;
		case "a_bsn35":
			result = "a headless knight's armor, without any Bison's joint bone."; 
			break;
		case "a_bsn40":
			result = "Bison's chaotic armor."; 
			break;
		case "a_bsn41":
			result = "Bison's chaotic armor."; 
			break;
		case "a_bsn42":
			result = "Bison's chaotic armor."; 
			break;
		case "a_bsn45":
			result = "Bison's bass player shirt."; 
			break;
		// getDes("a_bsn48") and getDes("a_bsn47") both return the beetle sentence, so these two
		// codes are indistinguishable by their description.
		case "a_bsn47":
			result = "Bison's beetle armor. Helps in prevention of negative statuses."; 
			break;
		case "a_bsn48":
			result = "Bison's beetle armor. Helps in prevention of negative statuses."; 
			break;
		case "a_bsn50":
			result = "Bison's elite berserker armor."; 
			break;
		case "a_bsn51":
			result = "Bison's elite berserker armor."; 
			break;
		case "a_bsn52":
			result = "Bison's elite berserker armor."; 
			break;
		// The c_bsn 60s share the Titan wording, and c_bsn65 is the only 65 code in this family;
		// the matching key is "c_bsn65", not "a_bsn65".
		case "c_bsn60":
			result = "Bison's legendary armor. Have the power of Titan within. "; 
			break;
		case "c_bsn61":
			result = "Bison's legendary armor. Have the power of Titan within."; 
			break;
		case "c_bsn62":
			result = "Bison's legendary armor. Have the power of Titan within."; 
			break;
		case "c_bsn65":
			result = "Bison's American native Outfit."; 
			break;
		case "a_bsn80":
			result = "Bison's deity armor."; 
			break;
		// The pnd block keeps the same code numbers. As a worked case, getDes("a_pnd23") returns
		// "Panda's agile armor.", the same string as a_pnd21, and getDes("a_pnd24") returns the
		// wise armor text shared with a_pnd22.
		case "a_pnd5":
			result = "Panda's bib."; 
			break;
		case "a_pnd10":
			result = "Panda's basic fighter armor."; 
			break;
		case "a_pnd11":
			result = "Panda's basic fighter armor."; 
			break;
		case "a_pnd12":
			result = "Panda's basic fighter armor."; 
			break;
		case "a_pnd15":
			result = "Panda's swimwear."; 
			break;
		case "a_pnd21":
			result = "Panda's agile armor."; 
			break;
		case "a_pnd22":
			result = "Panda's wise armor."; 
			break;
		case "a_pnd23":
			result = "Panda's agile armor."; 
			break;
		case "a_pnd24":
			result = "Panda's wise armor."; 
			break;
		case "a_pnd25":
			result = "Panda's muay thai clothings. Only disciples of the master are able to wear this."; 
			break;
		case "a_pnd31":
			result = "Panda's combat master armor."; 
			break;
		case "a_pnd32":
			result = "Panda's kung-fu master armor."; 
			break;
		case "a_pnd33":
			result = "Panda's combat master armor."; 
			break;
		case "a_pnd34":
			result = "Panda's kung-fu master armor."; 
			break;
		// The 35 entry for pnd describes a costume tied to another character rather than a Panda
		// armor piece, but the lookup treats it like any other code.
		case "a_pnd35":
			result = "Scarecrow's trendy straw suit."; 
			break;
		case "a_pnd40":
			result = "Panda's skill master armor."; 
			break;
		case "a_pnd41":
			result = "Panda's skill master armor."; 
			break;
		case "a_pnd42":
			result = "Panda's skill master armor."; 
			break;
		case "a_pnd45":
			result = "Panda's heavy metal singer clothings."; 
			break;
		case "a_pnd47":
			result = "Panda's worm suit. Helps in prevention of negative statuses."; 
			break;
		case "a_pnd48":
			result = "Panda's worm suit. Helps in prevention of negative statuses."; 
			break;
		case "a_pnd50":
			result = "Panda's elite fighter armor."; 
			break;
		case "a_pnd51":
			result = "Panda's elite fighter armor."; 
			break;
		case "a_pnd52":
			result = "Panda's elite fighter armor."; 
			break;
		// c_pnd60 to c_pnd62 share the Ogre wording. Any code in this tier needs the c_ prefix to
		// match.
		case "c_pnd60":
			result = "Panda's legendary armor. Have the power of Orge within. "; 
			break;
		case "c_pnd61":
			result = "Panda's legendary armor. Have the power of Orge within."; 
			break;
		case "c_pnd62":
			result = "Panda's legendary armor. Have the power of Orge within."; 
			break;
		case "c_pnd65":
			result = "Panda's German soldier costume."; 
			break;
		case "a_pnd80":
			result = "Panda's deity armor."; 
			break;
		// The whl block follows the same layout. The 21/23 and 22/24 pairs match (spear warrior
		// and disciple warrior), and so do the 31/33 and 32/34 pairs (aqua knight and ocean
		// templar).
		case "a_whl5":
			result = "Whale's swim ring. Able to sustain any weight if not leaked."; 
			break;
		case "a_whl10":
			result = "Whale's basic soldier armor."; 
			break;
		case "a_whl11":
			result = "Whale's basic soldier armor."; 
			break;
		case "a_whl12":
			result = "Whale's basic soldier armor."; 
			break;
		case "a_whl15":
			result = "Whale's watermelon bodysuit."; 
			break;
		case "a_whl21":
			result = "Whale's spear warrior armor."; 
			break;
		case "a_whl22":
			result = "Whale's disciple warrior armor."; 
			break;
		case "a_whl23":
			result = "Whale's spear warrior armor."; 
			break;
		case "a_whl24":
			result = "Whale's disciple warrior armor."; 
			break;
		case "a_whl25":
			result = "Whale's chef suit. An honor to a Whale for wearing this once in his life."; 
			break;
		case "a_whl31":
			result = "Whale's aqua knight armor."; 
			break;
		case "a_whl32":
			result = "Whale's ocean templar armor."; 
			break;
		case "a_whl33":
			result = "Whale's aqua knight armor."; 
			break;
		case "a_whl34":
			result = "Whale's ocean templar armor."; 
			break;
		case "a_whl35":
			result = "Clothings made from pieces of Whale's flesh of certain parts."; 
			break;
		// 40, 41 and 42 return one shared sentence, as the 40s tier does in the families above, so
		// a caller that needs to show the variant must take it from something other than this
		// text.
		case "a_whl40":
			result = "Whale's justice preserver armor."; 
			break;
		case "a_whl41":
			result = "Whale's justice preserver armor."; 
			break;
		case "a_whl42":
			result = "Whale's justice preserver armor."; 
			break;
		case "a_whl45":
			result = "Whale's rapper clothings. Really curious about that silver necklace."; 
			break;
		case "a_whl47":
			result = "Whale's ladybug suit. Helps in prevention of negative statuses."; 
			break;
		case "a_whl48":
			result = "Whale's ladybug suit. Helps in prevention of negative statuses."; 
			break;
		case "a_whl50":
			result = "Whale's elite guardian armor."; 
			break;
		case "a_whl51":
			result = "Whale's elite guardian armor."; 
			break;
		case "a_whl52":
			result = "Whale's elite guardian armor."; 
			break;
		// The c_whl 60s carry the Dragon wording. getDes("a_whl60") returns the empty string
		// because only the c_ form is listed.
		case "c_whl60":
			result = "Whale's legendary armor. Have the power of Dragon within. "; 
			break;
		case "c_whl61":
			result = "Whale's legendary armor. Have the power of Dragon within."; 
			break;
		case "c_whl62":
			result = "Whale's legendary armor. Have the power of Dragon within."; 
			break;
		case "c_whl65":
			result = "Whale's Korean warrior robe."; 
			break;
		case "a_whl80":
			result = "Whale's deity armor."; 
			break;
		// The cat block keeps the same numbers. Here 21 and 23 return different strings
		// ("clothings" versus "suit"), while 22 and 24 match, which again shows that shared text
		// is chosen per entry.
		case "a_cat5":
			result = "Cat's mascot suit with soft furs, but pretty hot on the inside."; 
			break;
		case "a_cat10":
			result = "Cat's basic treasure hunter clothings."; 
			break;
		case "a_cat11":
			result = "Cat's basic treasure hunter clothings."; 
			break;
		case "a_cat12":
			result = "Cat's basic treasure hunter clothings."; 
			break;
		case "a_cat15":
			result = "Cat's summer sunsuit."; 
			break;
		case "a_cat21":
			result = "Cat's adventurer clothings."; 
			break;
		case "a_cat22":
			result = "Cat's thief clothings."; 
			break;
		case "a_cat23":
			result = "Cat's adventurer suit."; 
			break;
		case "a_cat24":
			result = "Cat's thief clothings."; 
			break;
		case "a_cat25":
			result = "Cat's cheongsam suit. Able to move so unbelievably quickly."; 
			break;
		case "a_cat31":
			result = "Cat's gambler clothings."; 
			break;
		case "a_cat32":
			result = "Cat's assassin clothings."; 
			break;
		case "a_cat33":
			result = "Cat's gambler clothings."; 
			break;
		case "a_cat34":
			result = "Cat's assassin clothings."; 
			break;
		case "a_cat35":
			result = "a costume that resembles a demon perfectly."; 
			break;
		// As in every family, the 40s tier of three codes maps to one sentence, and the 50s tier
		// does the same further down.
		case "a_cat40":
			result = "Cat's pirate leader clothings."; 
			break;
		case "a_cat41":
			result = "Cat's pirate leader clothings."; 
			break;
		case "a_cat42":
			result = "Cat's pirate leader clothings."; 
			break;
		case "a_cat45":
			result = "Cat's hip-hop singer clothings. Put on a good mood during wear all day."; 
			break;
		case "a_cat47":
			result = "Cat's dragonfly suit. Helps in prevention of negative statuses."; 
			break;
		case "a_cat48":
			result = "Cat's dragonfly suit. Helps in prevention of negative statuses."; 
			break;
		case "a_cat50":
			result = "Cat's elite treasure hunter clothings."; 
			break;
		case "a_cat51":
			result = "Cat's elite treasure hunter clothings."; 
			break;
		case "a_cat52":
			result = "Cat's elite treasure hunter clothings."; 
			break;
		// The c_cat texts begin with a lower-case "cat", unlike the a_cat entries. getDes returns
		// each literal exactly as written, with no case change or trimming.
		case "c_cat60":
			result = "cat's legendary armor. Have the power of Sekhmet  within. "; 
			break;
		case "c_cat61":
			result = "cat's legendary armor. Have the power of Sekhmet  within."; 
			break;
		case "c_cat62":
			result = "cat's legendary armor. Have the power of Sekhmet  within."; 
			break;
		case "c_cat65":
			result = "cat's Arab style Robe."; 
			break;
		case "a_cat80":
			result = "Cat's deity armor."; 
			break;
		// The chm block follows the same layout. Its 21/23 pair (sniper) and 22/24 pair (hunter)
		// match, and so do its 31/33 pair (trickster) and 32/34 pair (executioner).
		case "a_chm5":
			result = "Chameleon's greek clothings. No matter how many somersaults, it will never fall off."; 
			break;
		case "a_chm10":
			result = "Chameleon's basic archer clothings."; 
			break;
		case "a_chm11":
			result = "Chameleon's basic archer clothings."; 
			break;
		case "a_chm12":
			result = "Chameleon's basic archer clothings."; 
			break;
		case "a_chm15":
			result = "Chameleon's summer outfit."; 
			break;
		case "a_chm21":
			result = "Chameleon's sniper clothings."; 
			break;
		case "a_chm22":
			result = "Chameleon's hunter clothings."; 
			break;
		case "a_chm23":
			result = "Chameleon's sniper clothings."; 
			break;
		case "a_chm24":
			result = "Chameleon's hunter clothings."; 
			break;
		case "a_chm25":
			result = "Chameleon's snooker player suit. No one will dare to compete with this handsomeness."; 
			break;
		case "a_chm31":
			result = "Chameleon's trickster clothings."; 
			break;
		case "a_chm32":
			result = "Chameleon's executioner clothings."; 
			break;
		case "a_chm33":
			result = "Chameleon's trickster clothings."; 
			break;
		case "a_chm34":
			result = "Chameleon's executioner clothings."; 
			break;
		case "a_chm35":
			result = "Scraps of a worn cloak that will vanish any features of a Chameleon during wear."; 
			break;
		case "a_chm40":
			result = "Chameleon's commander clothings."; 
			break;
		case "a_chm41":
			result = "Chameleon's commander clothings."; 
			break;
		case "a_chm42":
			result = "Chameleon's commander clothings."; 
			break;
		case "a_chm45":
			result = "Chameleon's guitar player clothings. Red will increase the tempo of the music."; 
			break;
		case "a_chm47":
			result = "Chameleon's grasshopper clothings. Helps in prevention of negative statuses."; 
			break;
		case "a_chm48":
			result = "Chameleon's grasshopper clothings. Helps in prevention of negative statuses."; 
			break;
		case "a_chm50":
			result = "Chameleon's elite archer clothings."; 
			break;
		case "a_chm51":
			result = "Chameleon's elite archer clothings."; 
			break;
		case "a_chm52":
			result = "Chameleon's elite archer clothings."; 
			break;
		// The c_chm 60s carry the Hydra wording, and c_chm65 is the family's robe entry; all four
		// need the c_ prefix.
		case "c_chm60":
			result = "Chameleon's legendary armor. Have the power of Hydra within. "; 
			break;
		case "c_chm61":
			result = "Chameleon's legendary armor. Have the power of Hydra within."; 
			break;
		case "c_chm62":
			result = "Chameleon's legendary armor. Have the power of Hydra within."; 
			break;
		case "c_chm65":
			result = "Chameleon's Chinese warrior Robe."; 
			break;
		case "a_chm80":
			result = "Chameleon's deity armor."; 
			break;
		// The rab block keeps the same numbering. The 21/23 pair returns the nurse text, the 22/24
		// pair returns the wandering merchant text, and the 31/33 and 32/34 pairs return the
		// alchemist and wealthy merchant texts.
		case "a_rab5":
			result = "Rabbit's raincoat, worn since she was a child."; 
			break;
		case "a_rab10":
			result = "Rabbit's shooter clothings."; 
			break;
		case "a_rab11":
			result = "Rabbit's shooter clothings."; 
			break;
		case "a_rab12":
			result = "Rabbit's shooter clothings."; 
			break;
		case "a_rab15":
			result = "Rabbit's sailor skirt."; 
			break;
		case "a_rab21":
			result = "Rabbit's nurse uniform."; 
			break;
		case "a_rab22":
			result = "Rabbit's wandering merchant clothings."; 
			break;
		case "a_rab23":
			result = "Rabbit's nurse uniform."; 
			break;
		case "a_rab24":
			result = "Rabbit's wandering merchant clothings."; 
			break;
		case "a_rab25":
			result = "Rabbit's medic suit. Hiding pills underneath so people cannot see."; 
			break;
		case "a_rab31":
			result = "Rabbit's alchemist clothings."; 
			break;
		case "a_rab32":
			result = "Rabbit's wealthy merchant clothings."; 
			break;
		case "a_rab33":
			result = "Rabbit's alchemist clothings."; 
			break;
		case "a_rab34":
			result = "Rabbit's wealthy merchant clothings."; 
			break;
		case "a_rab35":
			result = "Rabbit's little witch suit. Any poison apples hidden?"; 
			break;
		case "a_rab40":
			result = "Rabbit's court official clothings."; 
			break;
		case "a_rab41":
			result = "Rabbit's court official clothings."; 
			break;
		case "a_rab42":
			result = "Rabbit's court official clothings."; 
			break;
		case "a_rab45":
			result = "Rabbit's keytarist clothings."; 
			break;
		case "a_rab47":
			result = "Rabbit's ant suit. Helps in prevention of negative statuses."; 
			break;
		case "a_rab48":
			result = "Rabbit's ant suit. Helps in prevention of negative statuses."; 
			break;
		case "a_rab50":
			result = "Rabbit's elite gunman clothings."; 
			break;
		case "a_rab51":
			result = "Rabbit's elite gunman clothings."; 
			break;
		case "a_rab52":
			result = "Rabbit's elite gunman clothings."; 
			break;
		// A worked trace: getDes("c_rab61") returns the Mermaid sentence shared by c_rab60 and
		// c_rab62, while getDes("a_rab61") returns the empty string.
		case "c_rab60":
			result = "Rabbit's legendary armor. Have the power of Mermaid within. "; 
			break;
		case "c_rab61":
			result = "Rabbit's legendary armor. Have the power of Mermaid within."; 
			break;
		case "c_rab62":
			result = "Rabbit's legendary armor. Have the power of Mermaid within."; 
			break;
		case "c_rab65":
			result = "Rabbit's Spain Matador dress."; 
			break;
		case "a_rab80":
			result = "Rabbit's deity armor."; 
			break;
		// The mol block uses the same numbers. Its 20s pairs are infantry and steam-powered, and
		// its 30s pairs are bomber and engineer.
		case "a_mol5":
			result = "Mole's bucket clothings. Guess it was made from wood of a barrel bot."; 
			break;
		case "a_mol10":
			result = "Mole's basic mechanic clothings."; 
			break;
		case "a_mol11":
			result = "Mole's basic mechanic clothings."; 
			break;
		case "a_mol12":
			result = "Mole's basic mechanic clothings."; 
			break;
		case "a_mol15":
			result = "Mole's sailor suit. But he don't like to eat spinat."; 
			break;
		case "a_mol21":
			result = "Mole's infantry clothings."; 
			break;
		case "a_mol22":
			result = "Mole's steam-powered clothings."; 
			break;
		case "a_mol23":
			result = "Mole's infantry clothings."; 
			break;
		case "a_mol24":
			result = "Mole's steam-powered clothings."; 
			break;
		case "a_mol25":
			result = "Mole's trumpet player clothings. Look a whole lot better after wearing!"; 
			break;
		case "a_mol31":
			result = "Mole's bomber clothings."; 
			break;
		case "a_mol32":
			result = "Mole's engineer clothings."; 
			break;
		case "a_mol33":
			result = "Mole's bomber clothings."; 
			break;
		case "a_mol34":
			result = "Mole's engineer clothings."; 
			break;
		case "a_mol35":
			result = "a suit resembles a giant awakened by lightning."; 
			break;
		case "a_mol40":
			result = "Mole's captain clothings."; 
			break;
		case "a_mol41":
			result = "Mole's captain clothings."; 
			break;
		case "a_mol42":
			result = "Mole's captain clothings."; 
			break;
		case "a_mol45":
			result = "Mole's drummer jacket. A chemical substance coated to prevent clay getting on the jacket during digging."; 
			break;
		case "a_mol47":
			result = "Mole's bee clothings. Helps in prevention of negative statuses."; 
			break;
		case "a_mol48":
			result = "Mole's bee clothings. Helps in prevention of negative statuses."; 
			break;
		case "a_mol50":
			result = "Mole's elite engineer clothings."; 
			break;
		case "a_mol51":
			result = "Mole's elite engineer clothings."; 
			break;
		case "a_mol52":
			result = "Mole's elite engineer clothings."; 
			break;
		// The c_mol 60s share the King Maidas wording, and c_mol65 carries the costume text; the
		// a_ form of these codes is not listed.
		case "c_mol60":
			result = "Mole's legendary armor. Have the power of King Maidas within. "; 
			break;
		case "c_mol61":
			result = "Mole's legendary armor. Have the power of King Maidas within."; 
			break;
		case "c_mol62":
			result = "Mole's legendary armor. Have the power of King Maidas within."; 
			break;
		case "c_mol65":
			result = "Mole's African native costume."; 
			break;
		case "a_mol80":
			result = "Mole's deity armor."; 
			break;
		// The mnk block follows the same layout. Its 20s pair fire and earth spirit summoner
		// texts, and its 30s pair flame and earth worshipper texts, with each odd code matching
		// the other odd code and each even code matching the other even code.
		case "a_mnk5":
			result = "Monkey's pajamas with straight pattern, once worn by the children's idols, the bananas."; 
			break;
		case "a_mnk10":
			result = "Monkey's basic summoner clothings."; 
			break;
		case "a_mnk11":
			result = "Monkey's basic summoner clothings."; 
			break;
		case "a_mnk12":
			result = "Monkey's basic summoner clothings."; 
			break;
		case "a_mnk15":
			result = "Monkey's swimwear. Come with awesome tattoo."; 
			break;
		case "a_mnk21":
			result = "Monkey's fire spirit summoner clothings."; 
			break;
		case "a_mnk22":
			result = "Monkey's earth spirit summoner clothings."; 
			break;
		case "a_mnk23":
			result = "Monkey's fire spirit summoner clothings."; 
			break;
		case "a_mnk24":
			result = "Monkey's earth spirit summoner clothings."; 
			break;
		case "a_mnk25":
			result = "Monkey's magician clothings. Guess there're a lot of tricks under the sleeves."; 
			break;
		case "a_mnk31":
			result = "Monkey's flame worshipper clothings."; 
			break;
		case "a_mnk32":
			result = "Monkey's earth worshipper clothings."; 
			break;
		case "a_mnk33":
			result = "Monkey's flame worshipper clothings."; 
			break;
		case "a_mnk34":
			result = "Monkey's earth worshipper clothings."; 
			break;
		case "a_mnk35":
			result = "Boy's attractive long shirttail outfit. However, it is pretty much torn a lot."; 
			break;
		case "a_mnk40":
			result = "Monkey's sacred summoner clothings."; 
			break;
		case "a_mnk41":
			result = "Monkey's sacred summoner clothings."; 
			break;
		case "a_mnk42":
			result = "Monkey's sacred summoner clothings."; 
			break;
		case "a_mnk45":
			result = "Monkey's folk song singer clothings. Suitable with a large open field and an acoustic guitar."; 
			break;
		case "a_mnk47":
			result = "Monkey's spider clothings. Helps in prevention of negative statuses."; 
			break;
		case "a_mnk48":
			result = "Monkey's spider clothings. Helps in prevention of negative statuses."; 
			break;
		case "a_mnk50":
			result = "Monkey's elite summoner clothings."; 
			break;
		case "a_mnk51":
			result = "Monkey's elite summoner clothings."; 
			break;
		case "a_mnk52":
			result = "Monkey's elite summoner clothings."; 
			break;
		// c_mnk60 to c_mnk62 share the Mephisto wording. a_mnk80 below returns "clothings" rather
		// than "armor" in its text; the lookup does not depend on that wording.
		case "c_mnk60":
			result = "Monkey's legendary armor. Have the power of Mephisto within. "; 
			break;
		case "c_mnk61":
			result = "Monkey's legendary armor. Have the power of Mephisto within."; 
			break;
		case "c_mnk62":
			result = "Monkey's legendary armor. Have the power of Mephisto within."; 
			break;
		case "c_mnk65":
			result = "Monkey's English detective clothings."; 
			break;
		case "a_mnk80":
			result = "Monkey's deity clothings."; 
			break;
		// The shp block keeps the same numbers. Its 21/23 and 22/24 pairs return the healer and
		// spirit medium texts, and its 31/33 and 32/34 pairs return the hierophant and enchantress
		// texts.
		case "a_shp5":
			result = "Sheep's sheep fur clothings!"; 
			break;
		case "a_shp10":
			result = "Sheep's basic priest clothings."; 
			break;
		case "a_shp11":
			result = "Sheep's basic priest clothings."; 
			break;
		case "a_shp12":
			result = "Sheep's basic priest clothings."; 
			break;
		case "a_shp15":
			result = "Sheep's Summer Outfit. Cute, islander style."; 
			break;
		case "a_shp21":
			result = "Sheep's healer clothings."; 
			break;
		case "a_shp22":
			result = "Sheep's spirit medium clothings."; 
			break;
		case "a_shp23":
			result = "Sheep's healer clothings."; 
			break;
		case "a_shp24":
			result = "Sheep's spirit medium clothings."; 
			break;
		case "a_shp25":
			result = "Sheep's waitresss dress. Very cute for wearing this, rigggght?"; 
			break;
		case "a_shp31":
			result = "Sheep's hierophant clothings."; 
			break;
		case "a_shp32":
			result = "Sheep's enchantress clothings."; 
			break;
		case "a_shp33":
			result = "Sheep's hierophant clothings."; 
			break;
		case "a_shp34":
			result = "Sheep's enchantress clothings."; 
			break;
		case "a_shp35":
			result = "Sheep's pink Thai traditional breast cloth and pants."; 
			break;
		case "a_shp40":
			result = "Sheep's heavenly magic caster clothings."; 
			break;
		case "a_shp41":
			result = "Sheep's heavenly magic caster clothings."; 
			break;
		case "a_shp42":
			result = "Sheep's heavenly magic caster clothings."; 
			break;
		case "a_shp45":
			result = "Sheep's gothic style singer clothings."; 
			break;
		case "a_shp47":
			result = "Sheep's cicada clothings. Helps in prevention of negative statuses."; 
			break;
		case "a_shp48":
			result = "Sheep's cicada clothings. Helps in prevention of negative statuses."; 
			break;
		case "a_shp50":
			result = "Sheep's elite priest clothings."; 
			break;
		case "a_shp51":
			result = "Sheep's elite priest clothings."; 
			break;
		case "a_shp52":
			result = "Sheep's elite priest clothings."; 
			break;
		// The c_shp 60s carry the Seraphim wording. getDes("c_shp65") returns the style clothing
		// text, and getDes("a_shp65") returns the empty string.
		case "c_shp60":
			result = "Sheep's legendary armor. Have the power of Seraphim within. "; 
			break;
		case "c_shp61":
			result = "Sheep's legendary armor. Have the power of Seraphim within."; 
			break;
		case "c_shp62":
			result = "Sheep's legendary armor. Have the power of Seraphim within."; 
			break;
		case "c_shp65":
			result = "Sheep's Russia style clothings."; 
			break;
		case "a_shp80":
			result = "Sheep's deity armor."; 
			break;
		// The pgn block follows the same layout. Its 20s pairs are star sage and ice mage, and its
		// 30s pairs are astral sage and frost mage.
		case "a_pgn5":
			result = "Please adopt a cute little penguin. ToT"; 
			break;
		case "a_pgn10":
			result = "Penguin's basic wizard clothings."; 
			break;
		case "a_pgn11":
			result = "Penguin's basic wizard clothings."; 
			break;
		case "a_pgn12":
			result = "Penguin's basic wizard clothings."; 
			break;
		case "a_pgn15":
			result = "Penguin's dance costume, made from pile of grass."; 
			break;
		case "a_pgn21":
			result = "Penguin's star sage clothings."; 
			break;
		case "a_pgn22":
			result = "Penguin's ice mage clothings."; 
			break;
		case "a_pgn23":
			result = "Penguin's star sage clothings."; 
			break;
		case "a_pgn24":
			result = "Penguin's ice mage clothings."; 
			break;
		case "a_pgn25":
			result = "Penguin's firefighter suit. Can prevent even Monkey's fire, perhaps."; 
			break;
		case "a_pgn31":
			result = "Penguin's astral sage clothings."; 
			break;
		case "a_pgn32":
			result = "Penguin's frost mage clothings."; 
			break;
		case "a_pgn33":
			result = "Penguin's astral sage clothings."; 
			break;
		case "a_pgn34":
			result = "Penguin's frost mage clothings."; 
			break;
		case "a_pgn35":
			result = "White flat blooming robe. How about the other parts?"; 
			break;
		case "a_pgn40":
			result = "Penguin's magic master clothings."; 
			break;
		case "a_pgn41":
			result = "Penguin's magic master clothings."; 
			break;
		case "a_pgn42":
			result = "Penguin's magic master clothings."; 
			break;
		case "a_pgn45":
			result = "Penguin's super star clothings. Would you care for some oldies?"; 
			break;
		case "a_pgn47":
			result = "Penguin's mosquito clothings. Helps in prevention of negative statuses."; 
			break;
		case "a_pgn48":
			result = "Penguin's mosquito clothings. Helps in prevention of negative statuses."; 
			break;
		case "a_pgn50":
			result = "Penguin's elite magician clothings."; 
			break;
		case "a_pgn51":
			result = "Penguin's elite magician clothings."; 
			break;
		case "a_pgn52":
			result = "Penguin's elite magician clothings."; 
			break;
		// The c_pgn 60s share the BluePhoenix wording, and c_pgn65 follows them; as elsewhere,
		// only the c_ key matches these numbers.
		case "c_pgn60":
			result = "Penguin's legendary armor. Have the power of BluePhoenix within. "; 
			break;
		case "c_pgn61":
			result = "Penguin's legendary armor. Have the power of BluePhoenix within."; 
			break;
		case "c_pgn62":
			result = "Penguin's legendary armor. Have the power of BluePhoenix within."; 
			break;
		case "c_pgn65":
			result = "Penguin's French navigator hat."; 
			break;
		case "a_pgn80":
			result = "Penguin's deity clothings."; 
			break;
		// The bat block uses the same numbers as the families above. Its 20s pairs return the
		// black and illusion magician texts, and its 30s pairs return the shadow caller and dream
		// caster texts.
		case "a_bat5":
			result = "Lady Bat's bathing suit. Warm water always suits the body."; 
			break;
		case "a_bat10":
			result = "Bat's basic night mage clothings."; 
			break;
		case "a_bat11":
			result = "Bat's basic night mage clothings."; 
			break;
		case "a_bat12":
			result = "Bat's sexy two pieces. make your cocon juice more delicious."; 
			break;
		case "a_bat15":
			result = "Bat's basic night mage clothings."; 
			break;
		case "a_bat21":
			result = "Bat's black magician clothings."; 
			break;
		case "a_bat22":
			result = "Bat's illusion magician clothings."; 
			break;
		case "a_bat23":
			result = "Bat's black magician clothings."; 
			break;
		case "a_bat24":
			result = "Bat's illusion magician clothings."; 
			break;
		case "a_bat25":
			result = "Bat's teacher outfit. She's very nice, isn't she?"; 
			break;
		case "a_bat31":
			result = "Bat's shadow caller clothings."; 
			break;
		case "a_bat32":
			result = "Bat's dream caster clothings."; 
			break;
		case "a_bat33":
			result = "Bat's shadow caller clothings."; 
			break;
		case "a_bat34":
			result = "Bat's dream caster clothings."; 
			break;
		case "a_bat35":
			result = "Crinoline style vampire outfit. Beware that wind can blow this away."; 
			break;
		case "a_bat40":
			result = "Bat's luxurious robe. Call me your empress."; 
			break;
		case "a_bat41":
			result = "Bat's luxurious robe. Call me your empress."; 
			break;
		case "a_bat42":
			result = "Bat's luxurious robe. Call me your empress."; 
			break;
		case "a_bat45":
			result = "Bat's favourite on stage outfit."; 
			break;
		case "a_bat47":
			result = "Bat's butterfly suit. Helps in prevention of negative statuses."; 
			break;
		case "a_bat48":
			result = "Bat's butterfly suit. Helps in prevention of negative statuses."; 
			break;
		case "a_bat50":
			result = "Bat's elite dark magician clothings."; 
			break;
		case "a_bat51":
			result = "Bat's elite dark magician clothings."; 
			break;
		case "a_bat52":
			result = "Bat's elite dark magician clothings."; 
			break;
		// The c_bat 60s share the Lilith wording. c_bat65 is the last c_ code in the table, and
		// a_bat80 after it is the last case.
		case "c_bat60":
			result = "Bat's legendary armor. Have the power of Lilith within. "; 
			break;
		case "c_bat61":
			result = "Bat's legendary armor. Have the power of Lilith within."; 
			break;
		case "c_bat62":
			result = "Bat's legendary armor. Have the power of Lilith within."; 
			break;
		case "c_bat65":
			result = "Bat's Japanese style Hairpin."; 
			break;
		case "a_bat80":
			result = "Bat's deity clothings."; 
			break;
		}
		// Every matched case breaks to here with its sentence. An unmatched or null code arrives
		// with result still empty.
		return result;
	}
#endregion
}
