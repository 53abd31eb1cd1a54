/*
 * Looks up the English description for a food item code, the "d_" family of ingredients, dishes,
 * drinks and sweets. The static getDes method matches the code against exact string constants in
 * one switch, assigns the matching text and returns it at the single exit. Unlisted codes, null
 * and differently cased spellings return string.Empty. Stat changes appear as tokens like "+20hp"
 * or "-15sp" inside free text, with mixed case and spacing. Nothing in this method parses or
 * applies them, so they are display text only.
 */
using UnityEngine;

public class FoodData_eng : MonoBehaviour {
	
	/// <summary>
	/// Matching is exact and case-sensitive, so "d_drk1" and "d_drk10" are separate cases.
	/// getDes("d_drk10") returns the watermelon juice text, not the water text.
	/// </summary>
	public static string getDes(string nCode) {
		// Unmatched codes leave this value untouched, so callers get an empty string rather than
		// null.
		string nDes = string.Empty;
		switch(nCode)
		{
		
		case "d_hrb1":
		nDes = "Red herb. An important ingredient for potion brewing +20hp.";
		break;
		case "d_hrb2":
		nDes = "Blue herb. An important ingredient for potion brewing +5mp +5sp.";
		break;
		// Some foods show negative values. d_grb1 and d_met3 lower sp and mp, and d_veg11 and
		// d_veg12 pair a gain with a loss.
		case "d_grb1":
		nDes = "Something that would cause stomachache. +20hp -15sp -20mp";
		break;
		
		case "d_brd1":
		nDes = "A soft bread bun. +20hp";
		break;
		case "d_brd2":
		nDes = "A soft loaf of bread. +15hp +10mp";
		break;
		
		case "d_bun1":
		nDes = "A chinese steamed bun without anything filled. +25hp +5sp";
		break;
		case "d_bun2":
		nDes = "A chinese steamed bun filled with cream. +25hp +5mp";
		break;
		case "d_bun3":
		nDes = "A chinese steamed bun filled with minced meat. Traditional recipe. +25hp +5atk";
		break;
		
		// d_cak5 and d_cak6 give named bless statuses instead of stat numbers.
		case "d_cak1":
		nDes = "Cheesecake. Sweet in scent and delicacy. +15mp +10hp";
		break;
		case "d_cak2":
		nDes = "Fruit cake. It will melt with delicacy on your tongue. +20mp +15hp";
		break;
		case "d_cak3":
		nDes = "Strawberry cheesecake. Fresh and new. +20mp +5sp +10hp";
		break;
		case "d_cak4":
		nDes = "Chocolate cake, three styles. +30mp +5sp +5hp";
		break;
		case "d_cak5":
		nDes = "Mooncake. Gives bless1 status to the consumer.";
		break;
		case "d_cak6":
		nDes = "Mooncake with yolk fill. Jamon's secret recipe. Gives bless4 to the consumer.";
		break;
		
		// d_cnd2 and d_cnd5 begin with the same words but show different amounts, +20 mp and +50
		// mp, so the text shared at the start does not identify the item.
		case "d_cnd1":
		nDes = "A lollipop. +10mp +2int";
		break;
		case "d_cnd2":
		nDes = "Vibrant colored candy. +20 mp";
		break;
		case "d_cnd3":
		nDes = "A candy bar. +30 mp";
		break;
		case "d_cnd4":
		nDes = "A bag full of candy. +40 mp";
		break;
		case "d_cnd5":
		nDes = "Vibrant colored candy. +50 mp";
		break;
		case "d_cnd6":
		nDes = "Halloween festival candy set. +150 hp +150 mp";
		break;
		
		case "d_chs1":
		nDes = "A lump of cheese. +10mp +10hp +3sp +2cha";
		break;
		
		// Drinks 7 to 9 state a drunk effect; d_drk5 and d_drk6 state curing confusion and
		// awakening.
		case "d_drk1":
		nDes = "drinking water. +2sp";
		break;
		case "d_drk2":
		nDes = "Carrot juice. +10sp +15hp +2vit";
		break;
		case "d_drk3":
		nDes = "Fruit mixed juice. +10sp +10mp +10hp +3vit";
		break;
		case "d_drk4":
		nDes = "Coconut juice. +10sp +2def";
		break;
		case "d_drk5":
		nDes = "drinking tea. +20sp Helps in curing confusion.";
		break;
		case "d_drk6":
		nDes = "Instant coffee. +10sp +15mp Awakens consumer.";
		break;
		case "d_drk7":
		nDes = "Cool beer.  +10sp +20hp Will make you become drunk.";
		break;
		case "d_drk8":
		nDes = "Vodka, on the rock. +20sp Will make you become drunk.";
		break;
		case "d_drk9":
		nDes = "Grape wine, processed in oak barrels. +15sp +15mp Will make you become drunk.";
		break;
		
		case "d_drk10":
		nDes = "Watermelon juice. +20sp +30hp.";
		break;
		case "d_drk11":
		nDes = "Secret Cider recipe, so hot that made your breath become fire. +50HP +10Lck.";
		break;
		
		case "d_mlk1":
		nDes = "Milk. +5hp +5def";
		break;
		
		// Each bubble tea shows +20 of one stat. d_tea3 and d_tea7 both name Agi.
		case "d_tea1":
		nDes = "Bubble tea strawberry flavor. Can find in iFam only +20Atk.";
		break;
		case "d_tea2":
		nDes = "Bubble tea chocolate flavor. Can find in iFam only +20Def.";
		break;
		case "d_tea3":
		nDes = "Bubble tea taro flavor. Can find in iFam only +20Agi.";
		break;
		case "d_tea4":
		nDes = "Bubble tea coffee flavor. Can find in iFam only +20Vit.";
		break;
		case "d_tea5":
		nDes = "Bubble tea green tea flavor. Can find in iFam only +20Int.";
		break;
		case "d_tea6":
		nDes = "Bubble tea banana flavor. Can find in iFam only +20Cha.";
		break;
		case "d_tea7":
		nDes = "Bubble tea red milk flavor. Can find in iFam only +20Agi.";
		break;
		case "d_tea8":
		nDes = "Bubble tea milk flavor. Can find in iFam only +20Lck.";
		break;
		
		case "d_dst1":
		nDes = "Whipped Cream. +15mp";
		break;
		case "d_dst2":
		nDes = "Chocolate. +10hp +5mp";
		break;
		case "d_dst3":
		nDes = "Fruit jelly, feels refreshing.  +15mp";
		break;
		case "d_dst4":
		nDes = "Chocolate-coated banana. +25hp +10mp";
		break;
		case "d_dst5":
		nDes = "Chocolate-coated banana with bread, sprinkle with fried beans. +40hp +15mp";
		break;
		
		
		case "d_dst6":
		nDes = "Chocobanana sundae. +30mp +80hp";
		break;
		
		case "d_dst7":
		nDes = "Strawberry sundae. +80hp +30mp +5sp";
		break;
		
		case "d_dst8":
		nDes = "Penguin-shaped sundae, will cause brain freeze. +80hp +30mp +5sp";
		break;
		
		// d_egg2 carries no stat token, unlike the other eggs.
		case "d_egg1":
		nDes = "A small phoenix egg. +10hp";
		break;
		case "d_egg2":
		nDes = "A fake phoenix egg..";
		break;
		case "d_egg3":
		nDes = "A huge phoenix egg. +20hp";
		break;
		case "d_egg4":
		nDes = "A strange egg. +20hp +5mp +5sp";
		break;
		
		case "d_flr1":
		nDes = "Flour. +5hp";
		break;
		
		case "d_frt1":
		nDes = "Banana. +5mp";
		break;
		case "d_frt2":
		nDes = "Strawberry. +5sp +5mp";
		break;
		case "d_frt3":
		nDes = "Coconut. +5hp +5sp";
		break;
		case "d_frt4":
		nDes = "Huge fruit.  +20hp +5mp +5sp";
		break;
		case "d_frt5":
		nDes = "Mixed fruits. +5sp +5mp +5hp";
		break;
		
		case "d_ice1":
		nDes = "An ice cube. +10mp";
		break;
		
		case "d_jar1":
		nDes = "Sweet honey. +2hp +5mp";
		break;
		case "d_jar2":
		nDes = "Lemon jam. Sour and sweet for delicacy. +15hp +15mp";
		break;
		case "d_jar3":
		nDes = "Strawberry jam, colored like ruby. +12hp +12sp";
		break;
		
		// Meat values rise toward the steaks: d_met7 shows +80, d_met8 +150 and d_met9 +360 hp.
		case "d_met1":
		nDes = "Meat. +25hp";
		break;
		case "d_met2":
		nDes = "Marbled meat. +25hp +3sp";
		break;
		case "d_met3":
		nDes = "Monster meat. +15hp -10sp -10mp";
		break;
		case "d_met4":
		nDes = "Crab meat. +20hp";
		break;
		case "d_met5":
		nDes = "Salami meat.  +40hp +2sp";
		break;
		case "d_met6":
		nDes = "Bacon.  45hp";
		break;
		
		case "d_met7":
		nDes = "Medium grilled steak. +80hp";
		break;
		
		case "d_met8":
		nDes = "BBQ steak. Grilled perfectly and blended with sauce. +150hp";
		break;
		
		case "d_met9":
		nDes = "Grilled steak. Served on a hot iron plate. +360hp";
		break;
		
		
		case "d_met10":
		nDes = "delicious sausage. I really mean it +20hp +5atk .";
		break;
		
		case "d_met11":
		nDes = "Very large crab meat. Definitely can't finish it alone +200HP.";
		break;
		
		
		case "d_met12":
		nDes = "Steak with Cider Sauce. One bite nearly make you fly  +300HP +40agi";
		break;
		
		case "d_met13":
		nDes = "Meat Stew in Cider. Fortunately, I have a chance to eat it. +10hp +5sp";
		break;
		
		case "d_nod1":
		nDes = "Noodles. +10hp +5sp";
		break;
		case "d_nod2":
		nDes = "Curry noodles sprinkled with minced onion. +30hp +15sp";
		break;
		case "d_nod3":
		nDes = "Thai rice noodle in green curry. Very mellow. +30hp";
		break;
		case "d_nod4":
		nDes = "Chinese noodles, boiled egg in soy sauce included. +40hp";
		break;
		case "d_nod5":
		nDes = "Grilled meat noodles. The scent of the meat is intense. +50hp";
		break;
		case "d_nod6":
		nDes = "Tom yum noodles. Very spicy that you would scream. +80hp";
		break;
		
		case "d_nod7":
		nDes = "Hot baked fish sticks. The scent invites delicacy. +30HP +30MP +5Sp";
		break;
		
		case "d_nod8":
		nDes = "Fried fish sticks. Intense fat will keep you warm.  +30HP +30MP +5Sp";
		break;
		
		case "d_nut1":
		nDes = "Peanuts. +2mp +2hp";
		break;
		case "d_nut2":
		nDes = "Peas. +3mp +1hp";
		break;
		case "d_oil1":
		nDes = "Vegetable Oil. +10hp";
		break;
		
		case "d_oil2":
		nDes = "Sesame Oil. +10mp";
		break;
		
		case "d_oil3":
		nDes = "Chili Oil. Spicy enough. +5sp";
		break;
		
		case "d_ric1":
		nDes = "Steamed rice, the scent is very inviting. +15hp";
		break;
		
		case "d_ric2":
		nDes = "Omelette with rice. Never get bored eating this everyday. +45hp";
		break;
		
		case "d_ric3":
		nDes = "Fried veggie rice. For skin beauty. +30hp";
		break;
		
		case "d_ric4":
		nDes = "Fried garlic and spring onion rice. +30hp";
		break;
		
		case "d_ric5":
		nDes = "Fried pork with garlic and pepper. Intense and spicy. +35hp";
		break;
		
		case "d_ric6":
		nDes = "Fried basil leaves with fried egg, served with hot steamed rice. +30hp";
		break;
		
		case "d_ric7":
		nDes = "Fried rice with salami, sprinkled with a little amount of salt.  +155hp";
		break;
		
		case "d_ric8":
		nDes = "Fried rice with crab meat. Fried with so intense heat that the rice turns golden. +185hp";
		break;
		
		
		case "d_ric9":
		nDes = "American fried rice. A magical cuisine named after an ancient city. +250hp";
		break;
		
		case "d_ric10":
		nDes = "The legendary fried rice with golden cheese. The recipe is still a mystery. +300hp";
		break;
		
		case "d_sld1":
		nDes = "Salad made from high quality vegetables. +15hp";
		break;
		
		case "d_sld2":
		nDes = "Fruit salad. Really refreshing. +30hp";
		break;
		
		case "d_sld3":
		nDes = "Seafood salad, ocean scent included. +40hp";
		break;
		
		
		case "d_sld4":
		nDes = "Som tum. Sour, spicy, and delicious.+20";
		break;
		case "d_sld5":
		nDes = "A vegetable dish in 'ultra special gigantic' size.";
		break;
		
		
		
		case "d_snk1":
		nDes = "A pack of snacks. For sharing with friends. +20hp";
		break;
		case "d_snk2":
		nDes = "Whale sticks. Every penguin should have this with himself. +30MP +5Sp";
		break;
		
		
		
		case "d_snw1":
		nDes = "Peanut butter sandwich with strawberry jam. +30hp";
		break;
		case "d_snw2":
		nDes = "Crispy bacon sandwich, cheese included. +50hp";
		break;
		case "d_snw3":
		nDes = "Salami burger, Chef's special recipe. +80hp";
		break;
		
		case "d_snw4":
		nDes = "Thick hamburger steak with special secret sauce poured on. +250hp";
		break;
		
		case "d_snw5":
		nDes = "Sausage packed by bread with mayonnaise poured on. +150Hp";
		break;
		
		case "d_snw6":
		nDes = "Sausage packed by bread with spicy chili sauce poured on. +150Hp";
		break;
		
		// Soups 1 to 5 describe their effect in words only. d_sop7 to d_sop9 grant +5, +15 and +30
		// to all stats.
		case "d_sop1":
		nDes = "Veggie soup. Will get smarter after consuming.";
		break;
		case "d_sop2":
		nDes = "Onion soup. Will get stronger after consuming.";
		break;
		case "d_sop3":
		nDes = "Suspicious mushroom soup. ";
		break;
		case "d_sop4":
		nDes = "Green curry. ";
		break;
		case "d_sop5":
		nDes = "Seafood tom yum with lots of spice.";
		break;
		
		case "d_sop6":
		nDes = "North pole soup. +150hp";
		break;
		
		case "d_sop7":
		nDes = "Steamed chicken and herb soup +5 all stats";
		break;
		case "d_sop8":
		nDes = "Very healthy ancient ginseng soup +15 all stats.";
		break;
		
		case "d_sop9":
		nDes = "Legendary soup mixed with snow worm +30 all stats.";
		break;
		
		// Seasonings and sauces show small single values of 2 to 5.
		case "d_spc1":
		nDes = "Salty salt. +2mp";
		break;
		case "d_spc2":
		nDes = "Qualified Thai pepper. +2sp";
		break;
		
		case "d_spc3":
		nDes = "Sugar. +2mp";
		break;
		case "d_spc4":
		nDes = "Spice. +5hp";
		break;
		
		case "d_spg1":
		nDes = "Spaghetti with tomato sauce. +100hp +15mp";
		break;
		
		case "d_spg2":
		nDes = "Spaghetti with cheese cream. Mild to the tongue. +100hp +15mp";
		break;
		
		case "d_spg3":
		nDes = "Napolean fried spaghetti with unlimited spices. The right taste. +150hp +20mp";
		break;
		
		case "d_src1":
		nDes = "Ketchup. +2hp";
		break;
		case "d_src2":
		nDes = "Mayonnaise. +2hp";
		break;
		case "d_src3":
		nDes = "Chili sauce. +2sp";
		break;
		
		// Carrot items step +1, +3 and +30 hp. d_veg13 to d_veg15 are the gigantic versions, with
		// +250 hp, +120 mp and +30 sp.
		case "d_veg1":
		nDes = "A leaf from a carrot head. +1hp";
		break;
		case "d_veg2":
		nDes = "A carrot head. +3hp";
		break;
		case "d_veg3":
		nDes = "A rare purple carrot head. +30hp";
		break;
		
		case "d_veg4":
		nDes = "A bell pepper leaf. +3mp";
		break;
		case "d_veg5":
		nDes = "A bell pepper. +5mp";
		break;
		
		case "d_veg6":
		nDes = "A cactus flower. +10sp";
		break;
		case "d_veg7":
		nDes = "A cactus. +3sp";
		break;
		
		case "d_veg8":
		nDes = "A cabbage leaf. +5hp";
		break;
		
		case "d_veg9":
		nDes = "A tomato. +3hp +3mp";
		break;
		
		case "d_veg10":
		nDes = "Pepper +5hp";
		break;
		
		case "d_veg11":
		nDes = "An onion. +5mp -5sp";
		break;
		
		case "d_veg12":
		nDes = "Garlic  +5sp -5mp";
		break;
		
		case "d_veg13":
		nDes = "A gigantic carrot head. +250hp";
		break;
		
		case "d_veg14":
		nDes = "A gigantic bell pepper. +120mp";
		break;
		
		case "d_veg15":
		nDes = "A gigantic coconut. +30sp";
		break;
		
		// The three mushrooms show no numbers; their effects are described only in words.
		case "d_veg16":
		nDes = "A green mushroom from Fungon. Very poisonous.";
		break;
		
		case "d_veg17":
		nDes = "A red mushroom from Fungo. The drunken potency is stronger than Panda's alcohol.";
		break;
		
		case "d_veg18":
		nDes = "A brown to black mushroom from Funga. Xinfu would fall asleep instantly just by the first bite.";
		break;
		
		// The seaweed entries name a colour and nothing else.
		case "d_swd1":
		nDes = "Green seaweed.";
		break;
		
		case "d_swd2":
		nDes = "Blue seaweed.";
		break;
		
		case "d_swd3":
		nDes = "Brown seaweed.";
		break;
		

	}
		// Every case breaks here after one assignment, so exactly one text or the empty initial
		// value is returned.
		return nDes;
	
	}
	
}
