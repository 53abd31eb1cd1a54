/*
 * Looks up the English description for a field item code, the "f_" family of keys, locks,
 * currencies, boxes, potions, buffs, fireworks, bombs and flags. The static getDes method sends
 * the code through one switch of exact string constants; the matching case assigns its text and
 * breaks to a single return. Codes that are not listed, null and differently cased spellings all
 * return string.Empty. Numbers inside the strings (gold, heal amounts, durations, ranges) are
 * display text only: nothing here reads, checks or applies them. Several codes share identical
 * text, so the text alone cannot tell those codes apart.
 */
using UnityEngine;

public class FieldData_eng : MonoBehaviour {
	
	/// <summary>
	/// The comparison is exact and case-sensitive. For example, "f_key1" returns the plain key
	/// text, while "F_KEY1" or "f_key1 " with a trailing space returns string.Empty.
	/// </summary>
	public static string getDes(string nCode){
		// This initial value is what callers receive for any code no case names, so the result is
		// an empty string rather than null.
		string nDes = string.Empty;
		
		switch(nCode)
		{
		// f_BigBug is the only code here with upper-case letters after the prefix, so callers must
		// pass exactly this mixed case to get its text.
		case "f_BigBug":
		nDes = "Awesome Item Bigbug";
		break;
			
			
			
			
			// Key tiers run from f_key1 to f_key5. Tiers 2 to 5 add a required key in the order
			// Copper, Silver, Gold, Platinum; the requirement exists only in the text and nothing
			// here checks it.
			case "f_key1":
			nDes = "A key for unlocking the inventory menu.";
			break;
			case "f_key2":
			nDes = "A key for unlocking the inventory menu. (Copper Key required)";
			break;
			case "f_key3":
			nDes = "A key for unlocking the inventory menu. (Silver Key required)";
			break;
			case "f_key4":
			nDes = "A key for unlocking the inventory menu. (Gold Key required)";
			break;
			case "f_key5":
			nDes = "A key for unlocking the inventory menu. (Platinum Key required)";
			break;
			
			case "f_rss1":
			nDes = "A medicine that will reset all the status points.";
			break;
			case "f_rsk1":
			nDes = "A medicine that will reset all the skills.";
			break;
			// f_rfc1 and f_rfc2 describe face ranges that do not overlap, 1-10 and 11-20. f_rfc3
			// names no range.
			case "f_rfc1":
			nDes = "Cosmetics that will change the face of the hero randomly. The result face will be the main face between no.1-10.";
			break;
			case "f_rfc2":
			nDes = "Cosmetics that will change the face of the hero randomly. The result face will be the special face between no.11-20.";
			break;
			case "f_rfc3":
			nDes = "Haunted cosmetics for Halloween festival. Hero's face will be changed to a random hero's ghostly face.";
			break;
			
			// The five skin-tone codes differ only in the ordinal word, first through fifth, which
			// matches the digit at the end of the code.
			case "f_rsc1":
			nDes = "A medicine that will change the hero's skin tone to the first main skin tone.";
			break;
			case "f_rsc2":
			nDes = "A medicine that will change the hero's skin tone to the second main skin tone.";
			break;
			case "f_rsc3":
			nDes = "A medicine that will change the hero's skin tone to the third main skin tone.";
			break;
			case "f_rsc4":
			nDes = "A medicine that will change the hero's skin tone to the fourth main skin tone.";
			break;
			case "f_rsc5":
			nDes = "A medicine that will change the hero's skin tone to the fifth main skin tone.";
			break;
			
			// Gold tiers map 1→500, 2→2000, 3→5000, 4→12000 and 5→20000. The jil group below uses
			// the same amounts one tier lower, so f_jil2 and f_gld1 both show 500.
			case "f_gld1":
			nDes = "Increases 500 gold to the player immediately after use.";
			break;
			case "f_gld2":
			nDes = "Increases 2000 gold to the player immediately after use.";
			break;
			case "f_gld3":
			nDes = "Increases 5000 gold to the player immediately after use.";
			break;
			case "f_gld4":
			nDes = "Increases 12000 gold to the player immediately after use.";
			break;
			case "f_gld5":
			nDes = "Increases 20000 gold to the player immediately after use.";
			break;
			
			case "f_jil1":
			nDes = "Increases 100 jil to the player immediately after use.";
			break;
			case "f_jil2":
			nDes = "Increases 500 jil to the player immediately after use.";
			break;
			case "f_jil3":
			nDes = "Increases 2000 jil to the player immediately after use.";
			break;
			case "f_jil4":
			nDes = "Increases 5000 jil to the player immediately after use.";
			break;
			case "f_jil5":
			nDes = "Increases 12000 jil to the player immediately after use.";
			break;
			
			// Exp tiers show 300, 1000, 3000, 7000 and 15000. The rp tiers that follow show 100,
			// 400, 1200, 2500 and 4000.
			case "f_exp1":
			nDes = "Increases 300 exp points to the character immediately after use.";
			break;
			case "f_exp2":
			nDes = "Increases 1000 exp points to the character immediately after use.";
			break;
			case "f_exp3":
			nDes = "Increases 3000 exp points to the character immediately after use.";
			break;
			case "f_exp4":
			nDes = "Increases 7000 exp points to the character immediately after use.";
			break;
			case "f_exp5":
			nDes = "Increases 15000 exp points to the character immediately after use.";
			break;
			
			case "f_arp1":
			nDes = "Increases 100 rp to the character immediately after use.";
			break;
			case "f_arp2":
			nDes = "Increases 400 rp to the character immediately after use.";
			break;
			case "f_arp3":
			nDes = "Increases 1200 rp to the character immediately after use.";
			break;
			case "f_arp4":
			nDes = "Increases 2500 rp to the character immediately after use.";
			break;
			case "f_arp5":
			nDes = "Increases 4000 rp to the character immediately after use.";
			break;
			
			// All five raffle codes return the same string. A caller that must show which raffle
			// tier an item is has to derive it from the code, not from the text.
			case "f_rfl1":
			nDes = "A raffle ticket. Can be used to change itself to a random item.";
			break;
			case "f_rfl2":
			nDes = "A raffle ticket. Can be used to change itself to a random item.";
			break;
			case "f_rfl3":
			nDes = "A raffle ticket. Can be used to change itself to a random item.";
			break;
			case "f_rfl4":
			nDes = "A raffle ticket. Can be used to change itself to a random item.";
			break;
			case "f_rfl5":
			nDes = "A raffle ticket. Can be used to change itself to a random item.";
			break;
			
			// These boxes come from separate code families (f_box1, f_rpb1 to f_rpb3, f_nyb1),
			// each with its own prefix rather than one numbered series.
			case "f_box1":
			nDes = "A fortune box. Test your weekly luck with Xinfu Lucky Lucky";
			break;
			case "f_rpb1":
			nDes = "A fortune box of the soldiers. Better than leaving it still.";
			break;
			case "f_rpb2":
			nDes = "A fortune box of the colonel. Received from RP shop.";
			break;
			case "f_rpb3":
			nDes = "A fortune box of the general. It will be an honor if gotten a chance to try opening one of them.";
			break;
			case "f_nyb1":
			nDes = "A new year box received from the kind pine tree. Really curious about what mysterious thing is inside.";
			break;
			
			
			
			case "f_lkp1":
			nDes = "Xin zheng ru yi, xin nian fa cai. H�ngbao of 12Tails Online.";
			break;
			// The Valentine boxes differ only by recipient: f_vlb1 says guy and f_vlb2 says girl.
			case "f_vlb1":
			nDes = "Valentine gift box for your beloved guy.";
			break;
			case "f_vlb2":
			nDes = "Valentine gift box for your beloved girl.";
			break;
			case "f_smb1":
			nDes = "Summer costume bag. There is device for travel inside.";
			break;
			case "f_wtb1":
			nDes = "Water ball for relieve the heat.";
			break;
			case "f_bdb1":
			nDes = "Birthday box for celebration of 12Tails 1 year anniversary.";
			break;
			
			
	
			
			
			// Within the Halloween group, f_hlb1 is described as given during the festival, while
			// f_hlb2 and f_hlb3 are described as sold.
			case "f_hlb1":
			nDes = "Trick or treat sweets bag. Only given during Halloween festival.";
			break;
			case "f_hlb2":
			nDes = "Trick or treat Halloween costume box. Only sold during Halloween festival.";
			break;
			case "f_hlb3":
			nDes = "Trick or treat Halloween tomb. Only sold during Halloween festival.";
			break;
			
			// f_ktg1 to f_ktg3 share one text. f_ktg4 and f_ktg5 use the same prefix for a wishing
			// coin and a boat ride, so the prefix alone does not identify a krathong.
			case "f_ktg1":
			nDes = "Krathong for the Loy Krathong festival. Usable only at Light Garden Pool.";
			break;
			case "f_ktg2":
			nDes = "Krathong for the Loy Krathong festival. Usable only at Light Garden Pool.";
			break;
			case "f_ktg3":
			nDes = "Krathong for the Loy Krathong festival. Usable only at Light Garden Pool.";
			break;
			
			case "f_ktg4":
			nDes = "A coin for tossing into the water for a wish. Wish to the water god.";
			break;
			case "f_ktg5":
			nDes = "Krathong boat for one use ride. Usable only at Light Garden Pool.";
			break;
			
			// Both lantern codes say they cannot be used in the city; that limit is stated here
			// only as text.
			case "f_skl1":
			nDes = "A lantern for flothing into the sky for a wish. Cannot be used in the city.";
			break;
			case "f_skl2":
			nDes = "A chinese lantern for chinese new year. Cannot be used in the city.";
			break;
			
			case "f_wdv1":
			nDes = "Let's release symbolic white doves and play for peace.";
			break;
			
			case "f_ibk1":
			nDes = "Take the 'Ice Bucket Challenge' yourself. Proceed will be donated to the ALS.";
			break;
			
			case "f_ibk2":
			nDes = "Nominate someone with the 'Frost Bucket Challenge'. Proceed will be donated to the ALS.";
			break;
			
			// The four camera codes differ only in the effect name: sepia, b&w, candy and heaven.
			case "f_cam1":
			nDes = "Camera that temporary add sepia effect (unlimited used.)";
			break;
			case "f_cam2":
			nDes = "Camera that temporary add b&w effect (unlimited used.)";
			break;
			case "f_cam3":
			nDes = "Camera that temporary add candy effect (unlimited used.)";
			break;
			case "f_cam4":
			nDes = "Camera that temporary add heaven effect (unlimited used.)";
			break;
			
			// Elixir and tonic codes line up by digit: 1 restores, 2 cleanses and 3 revives. The
			// figures differ by type, for example 300 s against 30 s for cleansing, and 50% HP
			// against a flat 100 HP for revival.
			case "f_exl1":
			nDes = "Elixer that fully heals HP MP SP to the target.";
			break;
			case "f_exl2":
			nDes = "Elixer that removes and prevents negative statuses to the target. (300 sec)";
			break;
			case "f_exl3":
			nDes = "Elixer that revives the target with 50% HP healed.";
			break;
			
			case "f_ton1":
			nDes = "A tonic that increases 30% of HP MP SP to the target.";
			break;
			case "f_ton2":
			nDes = "A tonic that removes and prevents negative statuses to the target. (30 sec)";
			break;
			case "f_ton3":
			nDes = "A tonic that revives the target with 100 HP healed.";
			break;
			
			// HP potions show 80, 150, 250, 400 and 800. MP potions below show 30, 60, 120, 200
			// and 300, and SP potions rise in steps of 10, from 10 to 50.
			case "f_hpp1":
			nDes = "A potion that heals some portion of health. (+80 hp)";
			break;
			case "f_hpp2":
			nDes = "A potion that heals some portion of health. (+150 HP)";
			break;
			case "f_hpp3":
			nDes = "A potion that heals some portion of health. (+250 HP)";
			break;
			case "f_hpp4":
			nDes = "A potion that heals some portion of health. (+400 hp)";
			break;
			case "f_hpp5":
			nDes = "A potion that heals some portion of health. (+800 hp)";
			break;
			
			case "f_mpp1":
			nDes = "A potion that heals some portion of magic power. (+30 mp)";
			break;
			case "f_mpp2":
			nDes = "A potion that heals some portion of magic power. (+60 mp)";
			break;
			case "f_mpp3":
			nDes = "A potion that heals some portion of magic power. (+120 mp)";
			break;
			case "f_mpp4":
			nDes = "A potion that heals some portion of magic power. (+200 mp)";
			break;
			case "f_mpp5":
			nDes = "A potion that heals some portion of magic power. (+300 mp)";
			break;
			
			case "f_spp1":
			nDes = "A potion that heals some portion of skill power. (+10 sp)";
			break;
			case "f_spp2":
			nDes = "A potion that heals some portion of skill power. (+20 sp)";
			break;
			case "f_spp3":
			nDes = "A potion that heals some portion of skill power. (+30 sp)";
			break;
			case "f_spp4":
			nDes = "A potion that heals some portion of skill power. (+40 sp)";
			break;
			case "f_spp5":
			nDes = "A potion that heals some portion of skill power. (+50 sp)";
			break;
			
			// Salves do not follow the five-tier pattern. Only f_qhp1, f_qmp1, f_qmp2 and f_qsp1
			// exist, so for example "f_qhp2" returns string.Empty.
			case "f_qhp1":
			nDes = "A salve that heals up 100 HP at high speed.";
			break;
			
			case "f_qmp1":
			nDes = "A salve that heals up 50 MP at high speed.";
			break;
			
			case "f_qmp2":
			nDes = "A salve that heals up 100 MP at high speed.";
			break;
			
			case "f_qsp1":
			nDes = "A salve that heals up 20 SP at high speed.";
			break;
			
			// Boost values follow the tier number: MAX HP is 400 × tier (f_lbs3 → 1200), MAX MP is
			// 120 × tier (f_mbs4 → 480), and SPEED is tier + 4 (f_sbs1 → 5). Every boost lasts 3
			// minutes.
			case "f_lbs1":
			nDes = "A medicine that sets MAX HP to 400 for 3 minutes.";
			break;
			case "f_lbs2":
			nDes = "A medicine that sets MAX HP to 800 for 3 minutes.";
			break;
			case "f_lbs3":
			nDes = "A medicine that sets MAX HP to 1200 for 3 minutes.";
			break;
			case "f_lbs4":
			nDes = "A medicine that sets MAX HP to 1600 for 3 minutes.";
			break;
			case "f_lbs5":
			nDes = "A medicine that sets MAX HP to 2000 for 3 minutes.";
			break;
			
			case "f_mbs1":
			nDes = "A medicine that sets MAX MP to 120 for 3 minutes.";
			break;
			case "f_mbs2":
			nDes = "A medicine that sets MAX MP to 240 for 3 minutes.";
			break;
			case "f_mbs3":
			nDes = "A medicine that sets MAX MP to 360 for 3 minutes.";
			break;
			case "f_mbs4":
			nDes = "A medicine that sets MAX MP to 480 for 3 minutes.";
			break;
			case "f_mbs5":
			nDes = "A medicine that sets MAX MP to 600 for 3 minutes.";
			break;
			
			case "f_sbs1":
			nDes = "A medicine that sets SPEED to 5 for 3 minutes.";
			break;
			case "f_sbs2":
			nDes = "A medicine that sets SPEED to 6 for 3 minutes.";
			break;
			case "f_sbs3":
			nDes = "A medicine that sets SPEED to 7 for 3 minutes.";
			break;
			case "f_sbs4":
			nDes = "A medicine that sets SPEED to 8 for 3 minutes.";
			break;
			case "f_sbs5":
			nDes = "A medicine that sets SPEED to 9 for 3 minutes.";
			break;
			
			// The two boost removers cover boost levels up to 3 (f_ebs1) and up to 5 (f_ebs2).
			case "f_ebs1":
			nDes = "A medicine that removes the 'Boost' status that is lower or equal to 3.";
			break;
			case "f_ebs2":
			nDes = "A medicine that removes the 'Boost' status that is lower or equal to 5.";
			break;
			
			// Rabbit drug percentages are 20 × tier across HP, MP and SP, so tier 2 shows 40% in
			// each group.
			case "f_hpb1":
			nDes = "A drug from rabbit that heals a portion of health. (20% hp)";
			break;
			case "f_hpb2":
			nDes = "A drug from rabbit that heals a portion of health. (40% hp)";
			break;
			case "f_hpb3":
			nDes = "A drug from rabbit that heals a portion of health. (60% hp)";
			break;
			
			case "f_mpb1":
			nDes = "A drug from rabbit that heals a portion of magic power. (+20% mp)";
			break;
			case "f_mpb2":
			nDes = "A drug from rabbit that heals a portion of magic power. (+40% mp)";
			break;
			case "f_mpb3":
			nDes = "A drug from rabbit that heals a portion of magic power. (+60% mp)";
			break;
			
			case "f_spb1":
			nDes = "A drug from rabbit that heals a portion of skill power. (+20% sp)";
			break;
			case "f_spb2":
			nDes = "A drug from rabbit that heals a portion of skill power. (+40% sp)";
			break;
			case "f_spb3":
			nDes = "A drug from rabbit that heals a portion of skill power. (+60% sp)";
			break;
			
			case "f_slb1":
			nDes = "A drug from rabbit that shrinks body.";
			break;
			case "f_slb2":
			nDes = "A drug from rabbit that enlarges body.";
			break;
			case "f_slb3":
			nDes = "A drug from rabbit that causes invisibility.";
			break;
			
			case "f_kob1":
			nDes = "Ointment under the brand name Rabbit Thumbs Up, temporary prevents the increase of KO rate.";
			break;
			case "f_htb1":
			nDes = "Perfume under the brand name Rabbit Thumbs Up, temporary prevents the increase of Hate rate.";
			break;
			case "f_rmb1":
			nDes = "The sweetened universal pills, removes almost all negative statuses.";
			break;
			case "f_stb1":
			nDes = "A stimulant under the brand name Rabbit Thumbs Up, puts on a random level 1 buff of the rabbit's drug.";
			break;

			
			// The party-wide rabbit drugs all state a 16m radius. The fireworks, bombs and war
			// flags below state 12m.
			case "f_ahb1":
			nDes = "A drug from rabbit that heals 600 HP, to all party members within 16m.";
			break;
			case "f_amb1":
			nDes = "A drug from rabbit that heals 200 MP, to all party members within 16m.";
			break;
			case "f_asb1":
			nDes = "A drug from rabbit that heals  30 SP, to all party members within 16m.";
			break;
			case "f_akb1":
			nDes = "A drug from rabbit that heals 100 KO, to all party members within 16m.";
			break;
			
			// Fireworks 1 to 5 each state a 12m range. f_fwk6 and f_fwk7 name no range.
			case "f_fwk1":
			nDes = "A red rocket, deals 30 dmg within 12m range.";
			break;
			case "f_fwk2":
			nDes = "Ayellow rocket with sparkling stars, causes 5 KO to the target within 12m range.";
			break;
			case "f_fwk3":
			nDes = "A green rocket, reveals invisible objects within 12m range.";
			break;
			case "f_fwk4":
			nDes = "A blue rocket, reduces 30 MP of target within 12m.";
			break;
			case "f_fwk5":
			nDes = "A New Year's celebration rocket set, grants bless2 to players within 12m range.";
			break;
			
			case "f_fwk6":
			nDes = "Loud firecrackers that surprises everyone, removes sleep effect.";
			break;
			
			
			case "f_fwk7":
			nDes = "Special party popper!";
			break;
			
			// Bomb damage does not rise with the tier digit: in order it is 120, 90, 75, 60, 100
			// and 100. Each bomb except f_bmb1 adds a status with a duration in seconds.
			case "f_bmb1":
			nDes = "A bomb that deals 120 dmg and pushes away surrounding objects within 12m.";
			break;
			case "f_bmb2":
			nDes = "A fire bomb that deals 90 dmg and inflicts the target within 12m range with burn2. (6sec)";
			break;
			case "f_bmb3":
			nDes = "A bomb that deals 75 dmg and inflicts the target within 12m range with paralyze2. (3sec)";
			break;
			case "f_bmb4":
			nDes = "A bomb that deals 60 dmg and inflicts the target within 12m with blind2. (12sec)";
			break;
			case "f_bmb5":
			nDes = "A bomb that deals 100 dmg and inflicts the target within 12m with Plague4. (15sec)";
			break;
			case "f_bmb6":
			nDes = "A bomb that deals 100 dmg and inflicts the target within 12m with Frostbite4. (2sec)";
			break;
			
			// Flags 3 and 4 state percent-per-second effects with caps, 99 damage and 100 HP.
			// Flags 1 and 2 state no cap.
			case "f_wfg1":
			nDes = "A yellow war flag, healing 1% of MP, 2SP every 2 seconds to players within 12m range.";
			break;
			case "f_wfg2":
			nDes = "A blue war flag, removes negative buffs of allies within 12m range.";
			break;
			case "f_wfg3":
			nDes = "A red war flag, dealing 2%HP/sec dmg within 12m range. (99 dmg max)";
			break;
			case "f_wfg4":
			nDes = "A white war flag, healing 2%HP/sec to allies within 12m range. (100 HP max)";
			break;

		}
		// Each case breaks here after one assignment, so the result is either the single matched
		// text or the empty initial value.
		return nDes;
	}
	
	
}
