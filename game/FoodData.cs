/*
 * Maps a short item key such as "d_brd1" to a newly built ItemClass holding that item's display
 * name, category, hp/mp/sp amounts, price, per-slot att bonuses and optional status or cure
 * strings. getData is static, so callers use it without a component instance. It creates one
 * ItemClass, and a single string switch fills in only the fields that item uses. It then reads the
 * saved "language" preference and asks FoodData_th or FoodData_eng for the description of the same
 * key. No state is kept between calls, and every call returns a fresh object, so changes a caller
 * makes to it cannot leak into later lookups.
 */
using UnityEngine;
[System.Serializable]
public class FoodData : MonoBehaviour{
/// <summary>
/// Keys are compared by exact, case-sensitive string equality, so "D_BRD1" or a key with trailing
/// spaces falls through every case just like an unknown key.
/// </summary>
public static ItemClass getData(string nCommand)
{
	// A new instance per call. Any field a case does not touch keeps whatever default ItemClass
	// gives it, which is why most cases set only two to four stats and leave the rest alone.
	ItemClass x = new ItemClass();
	// attr0 to attr7 are just the indices 0 to 7 into x.att, so each att write below touches
	// exactly one slot. Because attr7 is used, x.att must already exist with at least eight
	// entries, or those writes throw IndexOutOfRangeException.
	int attr0 = 0;
	int attr1 = 1;
	int attr2 = 2;
	int attr3 = 3;
	int attr4 = 4;
	int attr5 = 5;
	int attr6 = 6;
	int attr7 = 7;
	// A null or unrecognised key matches no case and raises no error, so x comes back with only
	// ItemClass defaults plus whatever description the lookup below returns for that key. Display
	// names are not unique: "d_spc2" and "d_veg5" are both named "Pepper", so code that must tell
	// items apart should keep the key rather than the name.
	switch(nCommand){
		// The two herb entries are the only ones that set lv. They also set no cType, so their
		// category stays at the ItemClass default instead of one of the three strings used
		// elsewhere.
		case "d_hrb1": 
			x.name = "Red Herb";
			x.lv = 10;
			x.hp = 20;
			x.price = 10;
			break;
		case "d_hrb2":
			x.name = "Blue Herb";
			x.lv = 10;
			x.mp = 5;
			x.sp = 5;
			x.price = 10;
			break;
		// Negative mp and sp are stored as written. Nothing here clamps or rejects a sign, so this
		// item carries hp 20, mp -20 and sp -15 together.
		case "d_grb1":
			x.name = "Rotten Mess";
			x.cType = "food";
			x.hp = 20;
			x.mp = -20;
		  	x.sp = -15;
			x.price = 5;
			break;
		case "d_brd1":
			x.name = "Bread Bun";
			x.cType = "food";
			x.hp = 20;
			x.price = 20;
			break;
		case "d_brd2":
			x.name = "Bread Row";
			x.cType = "food";		 
			x.hp = 15;
			x.mp = 10;
			x.price = 25;
			break;
		case "d_bun1":
			x.name = "Bun";
		  	x.cType = "food";
			x.hp = 25;
			x.sp = 5;
			x.price = 35;
			break;
		case "d_bun2":
			x.name = "Cream Bun";
		  	x.cType = "food";
			x.hp = 25;
			x.mp = 5;
			x.price = 35;
			break; 
		case "d_bun3":
			x.name = "Meat Bun";
			x.cType = "food";
			x.hp = 25;
			x.price = 35;
		 	// Meat Bun is the first entry with an att bonus. attr0 is 0, so this writes 5 into
		 	// x.att[0] and leaves the other seven slots at their defaults.
		 	x.att[attr0] = 5;
			break; 
		case "d_cak1":
			x.name = "Cheese Cake";
		  	// cType uses exactly three spellings in this table: "food", "drink" and "desert". Any
		  	// code that compares against it must use these strings as written, including "desert".
		  	x.cType = "desert";
			x.hp = 10;
			x.mp = 15;
			x.price = 30;
			x.att[attr5] = 5;
			break;
		case "d_cak2":
			x.name = "Fruit Cake";
		  	x.cType = "desert";
			x.hp = 15;
			x.mp = 20;
			x.price = 35;
			x.att[attr7] = 5;
			break;
		case "d_cak3":
			x.name = "Strawberry Cake";
		  	x.cType = "desert";
			x.hp = 10;
			x.mp = 20;
			x.sp = 5;
			x.price = 45;
			x.att[attr4] = 5;
			break;
		case "d_cak4":
			x.name = "Chocolate Cake";
		  	x.cType = "desert";
			x.hp = 5;
			x.mp = 30;
			x.sp = 5;
			x.price = 50;
			x.att[attr4] = 5;
			break;
		case "d_cak5":
			x.name = "Moon Cake";
		  	x.cType = "desert";
			// Both moon cakes set a price below zero: -10 here and -40 for the egg version. The
			// value is stored unchanged, so any arithmetic on price sees the negative number.
			x.price = -10;
			x.hp = 1;
			// status packs a keyword and one or more numbers separated by '%', such as "bless%1"
			// or "awake%2%30". The string is stored whole and is not split here. New entries
			// should follow the field count already used for the same keyword, for example one
			// number for "bless" and "drunk".
			x.status = "bless%1";
			break;
		case "d_cak6":
			x.name = "Moon Cake w Egg";
		  	x.cType = "desert";
			x.price = -40;
			x.hp = 20;
			x.status = "bless%4";
			break;
		case "d_cak7":
			x.name = "Birthday Cake";
		  	x.cType = "desert";
			x.price = 12;
			x.hp = 120;
			x.mp = 60;
			x.sp = 12;
			break;
		case "d_cnd1":
			x.name = "Lollipop";
		  	x.cType = "desert";
			x.mp = 10;
			x.price = 15;
			x.att[attr4] = 2;
			break;
		case "d_cnd2":
			x.name = "Small Candy";
		  	x.cType = "desert";
			x.mp = 20;
			x.price = 25;
			break;
		case "d_cnd3":
			x.name = "Candy Cane";
		  	x.cType = "desert";
			x.mp = 30;
			x.price = 35;
			break;
		case "d_cnd4":
			x.name = "Candy Bag";
		  	x.cType = "desert";
			x.mp = 40;
			x.price = 45;
			break;
		case "d_cnd5":
			x.name = "Candy Bar";
		  	x.cType = "desert";
			x.mp = 50;
			x.price = 55;
			break;
		// hp and mp of 150 each at price 300 are the highest hp and mp among all "desert" entries.
		// The next largest is Birthday Cake with hp 120 and mp 60.
		case "d_cnd6":
			x.name = "Pumpkin Bucket";
		  	x.cType = "desert";
			x.hp = 150;
			x.mp = 150;
			x.price = 300;
			break; 
		case "d_chs1":
			x.name = "Cheese";
		  	x.cType = "food";
			x.hp = 10;
			x.mp = 10;
			x.sp = 3;
			x.price = 20;
			x.att[attr5] = 2;
			break;
		case "d_drk1":
			x.name = "Drinking Water";
		  	x.cType = "drink";
			x.sp = 2;
			x.price = 5;
			break;
		case "d_drk2":
			x.name = "Carrot Juice";
		  	x.cType = "drink";
			x.hp = 15;
			x.sp = 10;
			x.price = 20;
			x.att[attr3] = 2;
			break;
		case "d_drk3":
			x.name = "Fruit Punch";
		  	x.cType = "drink";
			x.hp = 10;
			x.mp = 10;
			x.sp = 10;
			x.price = 25;
			x.att[attr3] = 3;
			break;
		case "d_drk4":
			x.name = "Coconut Juice";
		  	x.cType = "drink";
			x.sp = 10;
			x.price = 15;
			x.att[attr1] = 2;
			break;
		case "d_drk5":
			x.name = "Tea Beverage";
		  	x.cType = "drink";
			x.sp = 20;
			x.price = 80;
			// cure holds the name of a condition. Only this entry ("confuse") and Strawberry
			// Sunday ("burn") set it, and every other key leaves cure at its default.
			x.cure = "confuse";
			break;
		case "d_drk6":
			x.name = "Coffee";
		  	x.cType = "drink";
			x.mp = 15;
			x.sp = 15;
			x.price = 100;
			// Coffee is the only status with exactly two numbers after the keyword. The special
			// sunday at "d_dst8" carries three, and every other status carries one.
			x.status = "awake%2%30";
			break;
		case "d_drk7":
			x.name = "Beer";
		  	x.cType = "drink";
			x.hp = 20;
			x.sp = 10;
			x.price = 120;
			// The three alcoholic drinks and Red Fungroom all use "drunk" with a single number: 3
			// here, 4 for Vodka, and 2 for Wine and the mushroom.
			x.status = "drunk%3";
			break;
		case "d_drk8":
			x.name = "Vodka";
		  	x.cType = "drink";
			x.sp = 20;
			x.price = 150;
			x.status = "drunk%4";
			break;
		case "d_drk9":
			x.name = "Wine";
		  	x.cType = "drink";
			x.mp = 15;
			x.sp = 15;
			x.price = 160;
			x.status = "drunk%2";
			break;
		case "d_drk10":
			x.name = "Watermelon Juice";
		  	x.cType = "drink";
			x.hp = 30;
			x.sp = 20;
			x.price = 20;
			break; 
		case "d_drk11":
			x.name = "RedClaw Cider";
		  	x.cType = "drink";
			x.hp = 50;
			x.price = 20;
			x.att[attr7] = 10;
			break;
		case "d_mlk1":
			x.name = "Milk";
		  	x.cType = "drink";
			x.hp = 5;
			x.price = 10;
			x.att[attr1] = 5;
			break; 
		// The eight bubble teas share price 10 and differ only in which att slot receives 20. tea1
		// writes attr0, tea2 attr1, and so on up to tea8 writing attr7, so each slot index has
		// exactly one tea.
		case "d_tea1":
			x.name = "Red Bubble Tea";
		  	x.cType = "drink";
			x.price = 10;
			x.att[attr0] = 20;
			break;
		case "d_tea2":
			x.name = "Black Bubble Tea";
		  	x.cType = "drink";
			x.price = 10;
			x.att[attr1] = 20;
			break;
		case "d_tea3":
			x.name = "Purple Bubble Tea";
		  	x.cType = "drink";
			x.price = 10;
			x.att[attr2] = 20;
			break;
		case "d_tea4":
			x.name = "Brown Bubble Tea";
		  	x.cType = "drink";
			x.price = 10;
			x.att[attr3] = 20;
			break;
		case "d_tea5":
			x.name = "Green Bubble Tea";
		  	x.cType = "drink";
			x.price = 10;
			x.att[attr4] = 20;
			break;
		case "d_tea6":
			x.name = "Yellow Bubble Tea";
		  	x.cType = "drink";
			x.price = 10;
			x.att[attr5] = 20;
			break;
		case "d_tea7":
			x.name = "Pink Bubble Tea";
		  	x.cType = "drink";
			x.price = 10;
			x.att[attr6] = 20;
			break;
		case "d_tea8":
			x.name = "White Bubble Tea";
		  	x.cType = "drink";
			x.price = 10;
			x.att[attr7] = 20;
			break;			 
		case "d_dst1":
			x.name = "WipCream";
		  	x.cType = "desert";
			x.mp = 15;
			x.price = 15;
			break; 
		case "d_dst2":
			x.name = "Chocolate";
		  	x.cType = "desert";	 
			x.hp = 10;
			x.mp = 5;
			x.price = 20;
			break;
		case "d_dst3":
			x.name = "Fruit Jelly";
		    x.cType = "desert";	 
			x.mp = 15;
			x.price = 40;
			break;
		case "d_dst4":
			x.name = "Chocobanana";
		  	x.cType = "desert";
			x.hp = 25;
			x.mp = 10;
			x.price = 35;
			break;
		case "d_dst5":
			x.name = "Chocobanana Toast";
		  	x.cType = "desert";	 
			x.hp = 40;
			x.mp = 15;
			x.price = 60;
			break;
		case "d_dst6":
			x.name = "Banana Sunday";
		  	x.cType = "desert"; 
			x.hp = 80;
			x.mp = 30;
			x.price = 200;
			break; 
		case "d_dst7":
			x.name = "Strawberry Sunday";
		  	x.cType = "desert";
			x.hp = 80;
			x.mp = 30;
			x.sp = 5;
			x.price = 250;
			x.cure = "burn";
			break;
		case "d_dst8":
			x.name = "Speial Penguin Sunday";
		  	x.cType = "desert";
			x.hp = 80;
			x.mp = 30;
			x.sp = 5;
			x.price = 350;
			// This is the longest status string in the table, with the keyword followed by three
			// '%'-separated numbers. The other stats match Strawberry Sunday, while the price is
			// 100 higher.
			x.status = "snowMan%2%12%120";
			break;  
		case "d_egg1":
			x.name = "Small Egg";
		  	x.cType = "food"; 
			x.hp = 10;
			x.price = 20;
			break; 
		case "d_egg2":
			x.name = "Large Egg";
		  	x.cType = "food";	 
			x.hp = 5;
			x.price = 25;
			break;
		case "d_egg3":
			x.name = "Giant Egg";
		  	x.cType = "food"; 
			x.hp = 20;
			x.price = 30;
			break;
		case "d_egg4":
			x.name = "Monster Egg";
			x.cType = "food";
			x.hp = 20;
			x.mp = 5;			    
			x.sp = 5;
			x.price = 60;
			break; 
		case "d_flr1":
			x.name = "Flour";
		  	x.cType = "food"; 
			x.hp = 5;
			x.price = 5;
			break; 
		case "d_frt1":
			x.name = "Banana";
		  	x.cType = "desert";
			x.mp = 5;
			x.price = 15;
			break;
		case "d_frt2":
			x.name = "Strawberry";
		  	x.cType = "desert";	 
			x.mp = 5;
			x.sp = 5;
			x.price = 15;
			break;
		case "d_frt3":
			x.name = "Coconut";
		  	x.cType = "desert";	 
			x.hp = 5;
			x.sp = 5;
			x.price = 15;
			break;
		case "d_frt4":
			x.name = "Monster Fruit";
			x.cType = "desert";
			x.hp = 20;
			x.mp = 5;			    
			x.sp = 5;
			x.price = 40;
			break; 
		case "d_frt5":
			x.name = "Mix Fruit";
		  	x.cType = "desert";
			x.hp = 5;
			x.mp = 5;
			x.sp = 5;
			x.price = 20;
			break; 
		case "d_frt6":
			x.name = "Watermelon";
		  	x.cType = "desert";
			x.sp = 10;
			x.price = 35;
			break;  
		case "d_ice1":
			x.name = "Ice Cube";
		  	x.cType = "food";
			x.mp = 10;
			x.price = 25;
			break; 
		case "d_jar1":
			x.name = "Honey";
		  	x.cType = "food";
			x.hp = 2;
			x.mp = 5;
			x.price = 30;
			break;	
		case "d_jar2":
			x.name = "Lemon Jam";
		  	x.cType = "food";
			x.hp = 15;
			x.mp = 15;
			x.price = 50;
			break;
		case "d_jar3":
			x.name = "Strawberry Jam";
		    x.cType = "food";
			x.hp = 12;
			x.sp = 12;
			x.price = 20;
			break;
		case "d_met1":
			x.name = "Meat";
			x.cType = "food";
			x.hp = 25;
			x.price = 50;	
			x.att[attr0] = 2;
			break; 
		case "d_met2":
			x.name = "Marble Meat";
		  	x.cType = "food";	 
			x.hp = 25;
			x.sp = 3;
			x.price = 60;
			x.att[attr0] = 2;
			break;
		case "d_met3":
			x.name = "Monster Meat";
		  	x.cType = "food";	 
			x.hp = 15;
			x.mp = -10;
		    x.sp = -10;
			x.price = 95;
			x.att[attr0] = 20;
			break;
		case "d_met4":
			x.name = "Crab Meat";
		  	x.cType = "food";
			x.hp = 20;
			x.price = 45;
			x.att[attr0] = 5;
			break;
		case "d_met5":
			x.name = "Salami";
		  	x.cType = "food";
			x.hp = 40;
			x.sp = 2;
			x.price = 80;
			x.att[attr0] = 5;
			break;
		case "d_met6":
			x.name = "Bacon";
		  	x.cType = "food";
			x.hp = 45;
			x.price = 80;
			x.att[attr0] = 5;
			break;
		case "d_met7":
			x.name = "Roasted Steak";
		  	x.cType = "food";
			x.hp = 80;
			x.price = 150;
			x.att[attr0] = 10;
			x.att[attr1] = 2;
			break;
		case "d_met8":
			x.name = "BBQ";
		    x.cType = "food";
			x.hp = 150;
			x.price = 265;
			x.att[attr0] = 10;
			x.att[attr1] = 10;
			break;
		case "d_met9":
			x.name = "Hot Plate STK.";
		  	x.cType = "food";
			x.hp = 360;
			x.price = 450;
			x.att[attr0] = 15;
			break;
		case "d_met10":
			x.name = "Sausage";
		    x.cType = "food";
			x.hp = 20;
			x.price = 40;
			x.att[attr0] = 5;
			break;
		case "d_met11":
			x.name = "Giant Crab Meat";
		  	x.cType = "food";
			x.hp = 200;
			x.price = 40;
			break;
		case "d_met12":
			x.name = "Steak with Cider Sauce";
		    x.cType = "food";
			x.hp = 300;
			x.price = 40;
			x.att[attr2] = 40;
			break;
		case "d_met13":
			x.name = "Meat Stew in Cider";
		    x.cType = "food";
			x.hp = 300;
			x.price = 40;
			x.att[attr7] = 40;
			break;	 
		case "d_nod1":
			x.name = "Noodle";
		  	x.cType = "food";	 
			x.hp = 10;
			x.sp = 5;
			x.price = 15;
			break; 
		case "d_nod2":
			x.name = "Curry Noodle";
		  	x.cType = "food";
			x.hp = 30;
			x.sp = 15;
			x.price = 40;
			break;
		case "d_nod3":
			x.name = "Green Curry Noodle";
		  	x.cType = "food";
			x.hp = 30;
			// ko is set by only a few entries: this noodle, the three oils, two rice dishes, three
			// salads and the first two soups. The values range from 2 for Vegetable Oil to 40 for
			// Golden Fry Rice.
			x.ko = 10;
			x.price = 40;
			x.att[attr6] = 5;
			break;
		case "d_nod4":
			x.name = "Egg Noodle";
		  	x.cType = "food";
			x.hp = 40;
			x.price = 120;
			x.att[attr1] = 15;
			break;
		case "d_nod5":
			x.name = "Beef Noodle";
		  	x.cType = "food";
			x.hp = 50;
			x.price = 200;
			x.att[attr0] = 5;
			x.att[attr1] = 15;
			break;
		case "d_nod6":
			x.name = "Hell Noodle";
		  	x.cType = "food";
			x.hp = 80;
			x.price = 250;
			x.att[attr0] = 5;
			x.att[attr1] = 15;
			break;
		case "d_nod7":
			x.name = "Baked Fish Snack";
		  	x.cType = "food";
			x.hp = 30;
			x.mp = 30;
			x.sp = 5;
			x.price = 40;
			x.att[attr5] = 40;
			break;
		case "d_nod8":
			x.name = "Fried Fish Snack";
		  	x.cType = "food";
			x.hp = 30;
			x.mp = 30;
			x.sp = 5;
			x.price = 40;
			x.att[attr1] = 40;
			break;
		case "d_nut1":
			x.name = "Peanut";
		  	x.cType = "food";
			x.hp = 2;
			x.mp = 2;
			x.price = 10;
			break;
		case "d_nut2":
			x.name = "Green Pea";
		  	x.cType = "food";
			x.hp = 1;
			x.mp = 3;
			x.price = 10;
			break; 
		case "d_oil1":
			x.name = "Vegetable Oil";
		  	x.cType = "food";
		  	x.cType = "food";
			x.hp = 10;
			x.ko = 2;
			x.price = 20;
			break;
		case "d_oil2":
			// The order of assignments inside a case has no effect, because each one sets an
			// independent field. Setting ko and mp before cType here gives the same object as the
			// usual order.
			x.name = "Seseme Oil";
			x.ko = 5;
			x.mp = 10;
		  	x.cType = "food";
			x.price = 20;
			break;
		case "d_oil3":
			x.name = "Chilli Oil";
		  	x.cType = "food";
			x.sp = 5;
			x.ko = 5;
			x.price = 35;
			break; 
		case "d_ric1":
			x.name = "Rice";
		  	x.cType = "food";
			x.hp = 15;
			x.price = 15;
			break;
		case "d_ric2":
			x.name = "Omelet Rice";
		  	x.cType = "food";
			x.hp = 45;
			x.price = 40;
			break;
		case "d_ric3":
			x.name = "Vegetarian Fry Rice";
		  	x.cType = "food";
			x.hp = 30;
			x.ko = 10;
			x.price = 60;
			x.att[attr1] = 2;
			x.att[attr4] = 5;
			x.att[attr6] = 5;
			break;
		case "d_ric4":
			x.name = "Garlic Fry Rice";
		  	x.cType = "food";
			x.hp = 30;
			x.price = 50;
			x.att[attr1] = 10;
			break;
		case "d_ric5":
			x.name = "Garlic Meat&egg";
		  	x.cType = "food";
			x.hp = 65;
			x.price = 110;
			x.att[attr0] = 10;
			break;
		case "d_ric6":
			x.name = "Rice with Hot Basil";
		  	x.cType = "food";
			x.hp = 65;
			x.price = 110;
			x.att[attr0] = 10;
			break;
		case "d_ric7":
			x.name = "Salami Fry Rice";
		 	x.cType = "food";
			x.hp = 155;
			x.price = 180;
			x.att[attr0] = 10;
			x.att[attr1] = 5;
			break;
		case "d_ric8":
			x.name = "Crab Fry Rice";
		  	x.cType = "food";
			x.hp = 185;
			x.price = 220;
			x.att[attr1] = 15;
			break;
		case "d_ric9":
			x.name = "American Fry Rice";
		  	x.cType = "food";
			x.hp = 250;
			x.price = 300;
			x.att[attr0] = 20;
			break;
		case "d_ric10":
			x.name = "Golden Fry Rice";
		  	x.cType = "food";
			x.hp = 300;
			x.ko = 40;
			x.price = 350;
			break; 
		case "d_sld1":
			x.name = "Salad";
		  	x.cType = "food";				 
			x.hp = 15;
			x.ko = 5;
			x.price = 20;
			x.att[attr3] = 5;
			break;
		case "d_sld2":
			x.name = "Fruit Salad";
		  	x.cType = "food";	 
			x.hp = 30;
			x.ko = 5;
			x.price = 55;
			x.att[attr1] = 10;
			break;
		case "d_sld3":
			x.name = "Seafood Salad";
		  	x.cType = "food";	 
			x.hp = 40;
			x.price = 80;
			x.att[attr1] = 10;
			x.att[attr3] = 3;
			break;
		case "d_sld4":
			x.name = "Spicy Salad";
		  	x.cType = "food";
			x.hp = 20;
			x.ko = 15;
			x.price = 100;
			// Spicy Salad mixes signs across slots: att[1] = 20, att[0] = -15 and att[2] = 20. The
			// slots it does not write keep their default, so its att changes are confined to those
			// three indices.
			x.att[attr1] = 20;
			x.att[attr0] = -15;
			x.att[attr2] = 20;
			break;
		case "d_sld5":
			x.name = "Super Size Salad";
		    x.cType = "food";
			x.hp = 250;
			x.mp = 120;
			x.sp = 30;
			x.price = 300;
			// "enlarge" appears only here, with one number. It is paired with the largest combined
			// hp, mp and sp of any salad: 250, 120 and 30.
			x.status = "enlarge%2";			
			break;
		case "d_snk1":
			x.name = "Snack";
		  	x.cType = "food";
			x.hp = 20;
			x.price = 30;
			break; 
		case "d_snk2":
			x.name = "Fish Snack";
		  	x.cType = "food";
			x.mp = 30;
			x.sp = 5;
			x.price = 20;
			x.att[attr6] = 10;
			break;
		case "d_snw1":
			x.name = "peanutbutter SDW.";
		  	x.cType = "food";
			x.hp = 30;
			x.price = 60;
			x.att[attr3] = 30;
			break;
		case "d_snw2":
			x.name = "Bacon Sandwich";
		  	x.cType = "food";
			x.hp = 50;
			x.price = 120;
			x.att[attr1] = 15;
			x.att[attr3] = 40;
			break;
		case "d_snw3":
			x.name = "Salamiburger";
		  	x.cType = "food";
			x.hp = 80;
			x.price = 160;
			x.att[attr0] = 20;
			x.att[attr3] = 20;
			break;
		case "d_snw4":
			x.name = "STK.Hamburger";
		  	x.cType = "food";
			x.hp = 250;
			x.price = 180;
			x.att[attr0] = 35;
			// The second negative att value in the table. att[0] gains 35 while att[1] loses 20,
			// so a maintainer summing att slots for this item gets 15, not 55.
			x.att[attr1] = -20;
			break;
		case "d_snw5":
			x.name = "Mayo Hotdog";
		  	x.cType = "food";
			x.hp = 150;
			x.price = 60;
			x.att[attr0] = 40;
			break;
		case "d_snw6":
			x.name = "Spicy Hotdog";
		  	x.cType = "food";
			x.hp = 150;
			x.price = 60;
			x.att[attr6] = 40;
			break;
		case "d_sop1":
			x.name = "Vegetable Soup";
		  	x.cType = "food";
			x.hp = 20;
			x.ko = 5;
			x.price = 50;
			x.att[attr4] = 5;
			x.att[attr5] = 5;
			x.att[attr6] = 5;
			x.att[attr7] = 5;
			break;
		case "d_sop2":
			x.name = "Onion Soup";
		  	x.cType = "food";
			x.hp = 20;
			x.ko = 5;
			x.price = 50;
			x.att[attr0] = 5;
			x.att[attr1] = 5;
			x.att[attr2] = 5;
			x.att[attr3] = 5;
			break;
		// Mushroom Soup sets no hp, mp, sp, ko or att at all, only name, category and a price of
		// 60. Its numeric effects are therefore all ItemClass defaults.
		case "d_sop3":
			x.name = "Mushroom Soup";
		  	x.cType = "food";
			x.price = 60;
			break;
			
		case "d_sop4":
			x.name = "Green Curry Soup";
		  	x.cType = "food";
			x.hp = 50;
			x.price = 150;
			x.att[attr4] = 10;
			x.att[attr5] = 10;
			x.att[attr6] = 10;
			x.att[attr7] = 10;
			break;
		case "d_sop5":
			x.name = "Tom Yum";
		  	x.cType = "food";
			x.hp = 50;
			x.price = 150;
			x.att[attr0] = 10;
			x.att[attr1] = 10;
			x.att[attr2] = 10;
			x.att[attr3] = 10;
			break;
		case "d_sop6":
			x.name = "Arctic Soup";
		  	x.cType = "food";
			x.hp = 150;
			x.price = 120;
			break;
		// The last three soups give no hp, mp or sp and instead write the same bonus into all
		// eight att slots. They set 5 each at price 500, 15 each at 2400, and 30 each at 8900, so
		// the slot totals are 40, 120 and 240.
		case "d_sop7":
			x.name = "Bak Kut Teh Soup";
		  	x.cType = "food";
			x.att[attr0] = 5;
			x.att[attr1] = 5;
			x.att[attr2] = 5;
			x.att[attr3] = 5;
			x.att[attr4] = 5;
			x.att[attr5] = 5;
			x.att[attr6] = 5;
			x.att[attr7] = 5;
			x.price = 500;
			break;
		case "d_sop8":
			x.name = "Samgyetang Soup";
		  	x.cType = "food";
			x.att[attr0] = 15;
			x.att[attr1] = 15;
			x.att[attr2] = 15;
			x.att[attr3] = 15;
			x.att[attr4] = 15;
			x.att[attr5] = 15;
			x.att[attr6] = 15;
			x.att[attr7] = 15;
			x.price = 2400;
			break;
		case "d_sop9":
			x.name = "BJOW Soup";
		  	x.cType = "food";
			x.att[attr0] = 30;
			x.att[attr1] = 30;
			x.att[attr2] = 30;
			x.att[attr3] = 30;
			x.att[attr4] = 30;
			x.att[attr5] = 30;
			x.att[attr6] = 30;
			x.att[attr7] = 30;
			x.price = 8900;
			break;
		case "d_spc1":
			x.name = "Salt";
		  	x.cType = "food";
			x.mp = 2;
			x.price = 10;
			break;
		case "d_spc2":
			x.name = "Pepper";
		  	x.cType = "food";
			x.sp = 3;
			x.price = 10;
			break;
		case "d_spc3":
			x.name = "Sugar";
		  	x.cType = "food";
			x.mp = 2;
			x.price = 10;
			break; 
		case "d_spc4":
			x.name = "Curry Spice";
		  	x.cType = "food";
			x.hp = 5;
			x.price = 15;
			break;
		case "d_spg1":
			x.name = "Spaghetti";
		  	x.cType = "food";
			x.hp = 100;
			x.mp = 15;
			x.price = 120;
			x.att[attr4] = 10;
			break;
		case "d_spg2":
			x.name = "Carbonara";
		  	x.cType = "food";
			x.hp = 100;
			x.mp = 15;
			x.price = 120;
			x.att[attr6] = 5;
			x.att[attr7] = 10;
			break;
		case "d_spg3":
			x.name = "Napolitan";
		  	x.cType = "food";
			x.hp = 150;
			x.mp = 20;
			x.price = 200;
			x.att[attr6] = 10;
			x.att[attr4] = 5;
			break;
		case "d_src1":
			x.name = "Tomato Sauce";
		  	x.cType = "food";
			x.hp = 2;
			x.price = 10;
			break;
		case "d_src2":
			x.name = "Mayo";
		  	x.cType = "food";
			x.hp = 2;
			x.price = 10;
			break; 
		case "d_src3":
			x.name = "Chilli Sauce";
			x.sp = 2;
		  	x.cType = "food";
			x.price = 20;
			break; 
		case "d_veg1":
			x.name = "Carrot Leaf";
		  	x.cType = "food";
			x.hp = 1;
			x.price = 1;
			break;
		case "d_veg2":
			x.name = "Carrot";
		  	x.cType = "food";
			x.hp = 3;
			x.price = 3;
			break;
		case "d_veg3":
			x.name = "Purple Carrot";
		  	x.cType = "food";
			x.hp = 30;
			x.price = 30;
			break;
		case "d_veg4":
			x.name = "Pepper Leaf";
		    x.cType = "food";
			x.mp = 3;
			x.price = 5;
			break;
		case "d_veg5":
			x.name = "Pepper";
		  	x.cType = "food";
			x.mp = 5;
			x.price = 4;
			break;
		case "d_veg6":
			x.name = "Cactus Flower";
		  	x.cType = "food";
			x.sp = 10;
			x.price = 20;
			break;
		case "d_veg7":
			x.name = "Cactus";
		  	x.cType = "food";
			x.sp = 3;
			x.price = 4;
			break;
		case "d_veg8":
			x.name = "Lettus";
		    x.cType = "food";
			x.hp = 5;
			x.price = 15;
			x.att[attr1] = 2;
			break;
		case "d_veg9":
			x.name = "Tomato";
		  	x.cType = "food";
			x.hp = 3;
			x.mp = 3;
			x.price = 15;
			break;
		case "d_veg10":
			x.name = "Chilli";
		    x.cType = "food";
			x.hp = 5;
			x.price = 15;
			break;
		case "d_veg11":
			x.name = "Onion";
		  	x.cType = "food";
			x.sp = -5;
			x.mp = 5;
			x.price = 15;
			break;
		case "d_veg12":
			x.name = "Garlic";
		  	x.cType = "food";
			x.sp = 5;
			x.mp = -5;
			x.price = 15;
			break;
		case "d_veg13":
			x.name = "Super Size Carrot";
		  	x.cType = "food";
			x.hp = 250;
			x.price = 120;
			break;
		case "d_veg14":
			x.name = "Super Size Pepper";
		  	x.cType = "food";
			x.mp = 120;
			x.price = 120;
			break;
		case "d_veg15":
			x.name = "Super Size Coconut";
		  	x.cType = "food";
			x.sp = 30;
			x.price = 120;
			break;
		// The three Fungroom entries each pair one large stat with a status at price 20. They set
		// hp 250 with "poison%2", mp 120 with "drunk%2", and sp 30 with "sleep%2".
		case "d_veg16":
			x.name = "Green Fungroom";
		  	x.cType = "food";
			x.hp = 250;
			x.price = 20;
			x.status = "poison%2";
			break;
		case "d_veg17":
			x.name = "Red Fungroom";
		  	x.cType = "food";
			x.mp = 120;
			x.price = 20;
			x.status = "drunk%2";
			break;
		case "d_veg18":
			x.name = "Brown Fungroom";
		  	x.cType = "food";
			x.sp = 30;
			x.price = 20;
			x.status = "sleep%2";
			break;
		case "d_veg19":
			x.name = "Pumpkin Slice";
		  	x.cType = "food";
			x.hp = 13;
			x.price = 6;
			break;
		// The three seaweeds each put a value into one of hp, mp or sp at price 15: hp 30, mp 15
		// and sp 15. This is the same one-stat pattern as the super size vegetables above.
		case "d_swd1":
			x.name = "Seaweed";
		  	x.hp = 30;
		  	x.cType = "food";
			x.price = 15;
			break;
		case "d_swd2":
			x.name = "Seaweed Yellow";
		  	x.cType = "food";
			x.mp = 15;
			x.price = 15;
			break;
		case "d_swd3":
			x.name = "Seaweed Blue";
		  	x.cType = "food";
			x.sp = 15;
			x.price = 15;
			break;
	}
	// The description is fetched on every call, after the switch, so it follows the language saved
	// in PlayerPrefs at call time. If no "language" key was ever saved, GetInt returns the default
	// 0 and the FoodData_th table is used.
	int lan = PlayerPrefs.GetInt("language", 0);
	// Only the values 0 and 1 are handled, and any other stored value leaves des at its ItemClass
	// default. The lookup passes nCommand rather than x.name, so unknown keys still reach getDes,
	// and two items sharing a display name still get their own descriptions.
	if(lan==0){
		x.des = x.des = FoodData_th.getDes(nCommand);
	}else if(lan==1){
		x.des = x.des = FoodData_eng.getDes(nCommand);
	}
	
	// The caller receives sole ownership of this object, because no reference to it is kept here.
	// Each later call builds a new one from scratch.
	return x;
}
}
