/*
 * Maps a field command string to a new ItemClass with a name, a cType category, lv and price, and
 * for some entries hp, mp, sp or status, all hard-coded per command. getData is static, so callers
 * use it without an instance of the component. A first switch returns a bare prize for four
 * commands before anything else runs. Every other command goes through the main switch and then
 * gets its des text from FieldData_th or FieldData_eng, chosen by the "language" PlayerPrefs
 * integer. Each call constructs a new ItemClass.
 */
using UnityEngine;

[System.Serializable]
public class FieldData : MonoBehaviour {
	/// <summary>
	/// Never returns null: a command that matches no case still yields a new ItemClass, because the
	/// main switch has no default branch, and only its des may be filled in. A null nCommand is
	/// legal in a C# string switch and likewise matches no case in either switch.
	/// </summary>
	public static ItemClass getData(string nCommand){
		switch(nCommand){
		// These four commands share one early exit. The result carries only cType "prize", with no
		// name, lv, price or des, because the return skips both the main switch and the language
		// lookup below.
		case "f_new1": case "f_new2": case "f_new3": case "f_new4":
			ItemClass itmPrize = new ItemClass();
			itmPrize.cType = "prize";
			
			return itmPrize;
		}
		
		// Created once here and filled by at most one case. Any field a case does not assign keeps
		// the value a new ItemClass starts with.
		ItemClass itm = new ItemClass();

		// Each case assigns a fixed set of fields and breaks, so cases are independent and their
		// order changes nothing. Several cases set price to a negative number, for example f_key1
		// at -400, and the sign is stored exactly as given.
		switch(nCommand){
		
			// The only entry whose cType is "BigBug" rather than a shared category such as "key",
			// "prize" or "potion". Code that branches on cType must match this exact string.
			case "f_BigBug":
			itm.name="BigBug";
			itm.cType="BigBug";
			itm.lv = 0;
			itm.price = 9000;
			break;
		//KEYS
		case "f_key1": itm.name = "Copper Key"; itm.cType = "key"; itm.lv=10; itm.price = -400;
			break;
		case "f_key2": itm.name = "Silver Key"; itm.cType = "key"; itm.lv=20; itm.price = -400;
			break;
		case "f_key3": itm.name = "Gold Key"; itm.cType = "key"; itm.lv=30; itm.price = -400;
			break;
		case "f_key4": itm.name = "Platinum Key"; itm.cType = "key"; itm.lv=40; itm.price = -1000;
			break;
		case "f_key5": itm.name = "Diamond Key"; itm.cType = "key"; itm.lv=50; itm.price = -1000;
			break;
		//SPECIALS
		case "f_rss1": itm.name="Restat Drug";itm.cType="special"; itm.lv=0; itm.price=-500;
			break;
		case "f_rsk1": itm.name="Reskill Drug";itm.cType="special"; itm.lv=0; itm.price=-500;
			break;
		
		//PAINT
		case "f_rfc1": itm.name="Face Paint 1";itm.cType="special"; itm.lv=-15; itm.price=200;
			break;
		case "f_rfc2": itm.name="Face Paint 2";itm.cType="special"; itm.lv=-25; itm.price=500;
			break;
		case "f_rfc3": itm.name="Hallow Paint";itm.cType="special"; itm.lv=-35; itm.price=1300;
			break;
		
		//Drug
		case "f_rsc1": itm.name="Recolor Drug 1";itm.cType="special"; itm.lv=-20; itm.price=1000;
			break;
		case "f_rsc2": itm.name="Recolor Drug 2";itm.cType="special"; itm.lv=-20; itm.price=1000;
			break;
		case "f_rsc3": itm.name="Recolor Drug 3";itm.cType="special"; itm.lv=-20; itm.price=1000;
			break;
		// Recolor Drug 4 and 5 break the pattern of the first three: lv drops to -30 and -40, and
		// price jumps from 1000 to 10000 and 20000.
		case "f_rsc4": itm.name="Recolor Drug 4";itm.cType="special"; itm.lv=-30; itm.price=10000;
			break;
		case "f_rsc5": itm.name="Recolor Drug 5";itm.cType="special"; itm.lv=-40; itm.price=20000;
			break;
		
		//GOLD
		case "f_gld1": itm.name="+500 Gold";itm.cType="prize"; itm.lv=10; itm.price=-100;
			break;
		case "f_gld2": itm.name="+2000 Gold";itm.cType="prize"; itm.lv=20; itm.price=-300;
			break;
		case "f_gld3": itm.name="+5000 Gold";itm.cType="prize"; itm.lv=30; itm.price=-1000;
			break;
		case "f_gld4": itm.name="+12000 Gold";itm.cType="prize"; itm.lv=40; itm.price=-2000;
			break;
		case "f_gld5": itm.name="+20000 Gold";itm.cType="prize"; itm.lv=50; itm.price=-3000;
			break;
		
		//JIL
		case "f_jil1": itm.name="+100 Jil";itm.cType="prize"; itm.lv=10; itm.price=-100;
			break;
		case "f_jil2": itm.name="+500 Jil";itm.cType="prize"; itm.lv=20; itm.price=-500;
			break;
		case "f_jil3": itm.name="+2000 Jil";itm.cType="prize"; itm.lv=30; itm.price=-2000;
			break;
		case "f_jil4": itm.name="+5000 Jil";itm.cType="prize"; itm.lv=40; itm.price=-5000;
			break;
		case "f_jil5": itm.name="+12000 Jil";itm.cType="prize"; itm.lv=50; itm.price=-12000;
			break;
		
		//EXP
		case "f_exp1": itm.name="+300 Exp";itm.cType="prize"; itm.lv=10; itm.price=-100;
			break;
		case "f_exp2": itm.name="+1000 Exp";itm.cType="prize"; itm.lv=20; itm.price=-300;
			break;
		case "f_exp3": itm.name="+3000 Exp";itm.cType="prize"; itm.lv=30; itm.price=-1000;
			break;
		case "f_exp4": itm.name="+7000 Exp";itm.cType="prize"; itm.lv=40; itm.price=-2000;
			break;
		case "f_exp5": itm.name="+15000 Exp";itm.cType="prize"; itm.lv=50; itm.price=-5000;
			break;
		
		//RP
		case "f_arp1": itm.name="+100 Rp";itm.cType="prize"; itm.lv=10; itm.price=-100;
			break;
		case "f_arp2": itm.name="+400 Rp";itm.cType="prize"; itm.lv=20; itm.price=-300;
			break;
		case "f_arp3": itm.name="+1200 Rp";itm.cType="prize"; itm.lv=30; itm.price=-1000;
			break;
		case "f_arp4": itm.name="+2500 Rp";itm.cType="prize"; itm.lv=40; itm.price=-2000;
			break;
		case "f_arp5": itm.name="+4000 Rp";itm.cType="prize"; itm.lv=50; itm.price=-3500;
			break;
		
		//RILFLE
		case "f_rfl1": itm.name="Raffle 1";itm.cType="prize"; itm.lv=10; itm.price=-50;
			break;
		case "f_rfl2": itm.name="Raffle 2";itm.cType="prize"; itm.lv=20; itm.price=-150;
			break;
		case "f_rfl3": itm.name="Raffle 3";itm.cType="prize"; itm.lv=30; itm.price=-250;
			break;
		case "f_rfl4": itm.name="Raffle 4";itm.cType="prize"; itm.lv=40; itm.price=-350;
			break;
		case "f_rfl5": itm.name="Raffle 5";itm.cType="prize"; itm.lv=50; itm.price=-450;
			break;
		
	//PRIZES
		//BOX
		case "f_box1": itm.name="Lucky Box";itm.cType="prize"; itm.lv=7; itm.price=777;
			break;
		case "f_rpb1": itm.name="Soldier Box";itm.cType="prize";  itm.lv=-5; itm.price=50;
			break;
		case "f_rpb2": itm.name="Colonel Box";itm.cType="prize";  itm.lv=-30; itm.price=200;
			break;
		case "f_rpb3": itm.name="General Box";itm.cType="prize";  itm.lv=-55; itm.price=500;
			break;
		//New year
		case "f_nyb1": itm.name="New Year Box";itm.cType="prize"; itm.lv=1;  itm.price=-160;
			break;
		//Origami
		case "f_ori1": itm.name="Origami Paper";itm.cType="prize"; itm.lv=3;  itm.price=-30;
			break;
		// Paper Plane sits among the prizes but is typed "firework", as are Water Ball, both sky
		// lanterns and White Doves further down. Any check on cType therefore groups them with the
		// fireworks.
		case "f_ppl1": itm.name="Paper Plane";itm.cType="firework"; itm.lv=3; itm.price=30;
			break;
		
		// lucky paper
		case "f_lkp1": itm.name="Hongbao";itm.cType="prize"; itm.lv=3;  itm.price=-100;
			break;
			
		// valentine
		case "f_vlb1": itm.name="Valentine Box (M)";itm.cType="prize"; itm.lv=14;  itm.price=-400;
			break;
		case "f_vlb2": itm.name="Valentine Box (F)";itm.cType="prize"; itm.lv=14;  itm.price=-400;
			break;
			
		// summer
		case "f_smb1": itm.name="Summer Bag";itm.cType="prize"; itm.lv=1;  itm.price=-600;
			break;
		case "f_wtb1": itm.name="Water Ball";itm.cType="firework"; itm.lv=1; itm.price=-3;
			break;
			
		// hbd
		case "f_bdb1": itm.name="H.BirthDay Box";itm.cType="prize"; itm.lv=12; itm.price=-600;
			break;
			
		// hlw
		case "f_hlb1": itm.name="Halloween Bag";itm.cType="prize"; itm.lv=13; itm.price=-130;
			break;
		case "f_hlb2": itm.name="Halloween Box";itm.cType="prize"; itm.lv=13; itm.price=-1390;
			break;
		case "f_hlb3": itm.name="Halloween Tomb";itm.cType="prize"; itm.lv=13; itm.price=-2390;
			break;
			
		// Krathong
		case "f_ktg1": itm.name="Krathong 1";itm.cType="krathong"; itm.lv=1; itm.price=-10;
			break;
		case "f_ktg2": itm.name="Krathong 2";itm.cType="krathong"; itm.lv=1; itm.price=-20;
			break;
		case "f_ktg3": itm.name="Krathong 3";itm.cType="krathong"; itm.lv=1; itm.price=-30;
			break;
		case "f_ktg4": itm.name="Krathong Coin";itm.cType="krathong"; itm.lv=1; itm.price=-50;
			break;
		case "f_ktg5": itm.name="Krathong Ride";itm.cType="krathong"; itm.lv=1; itm.price=-100;
			break;
		// The two sky lanterns are identical apart from command and name, each with a positive
		// price of 500, whereas White Doves below has a price of -20.
		case "f_skl1": itm.name="Sky Lantern 1";itm.cType="firework"; itm.lv=1; itm.price=500;
			break;
		case "f_skl2": itm.name="Sky Lantern 2";itm.cType="firework"; itm.lv=1; itm.price=500;
			break;
		case "f_wdv1": itm.name="White Doves";itm.cType="firework"; itm.lv=1; itm.price=-20;
			break;
		
		// SP
		case "f_ibk1": itm.name="Ice Bucket"; itm.cType="bucket"; itm.lv=1; itm.price=-30;
			break;
		case "f_ibk2": itm.name="Frost Bucket"; itm.cType="bucket"; itm.lv=1; itm.price=-100;
			break;
		
		case "f_cam1": itm.name="Sepia Cam"; itm.cType="camera"; itm.lv=1; itm.price=-10;
			break;
		case "f_cam2": itm.name="B&W Cam"; itm.cType="camera"; itm.lv=1; itm.price=-10;
			break;
		case "f_cam3": itm.name="Candy Cam"; itm.cType="camera"; itm.lv=1; itm.price=-10;
			break;
		case "f_cam4": itm.name="Heaven Cam"; itm.cType="camera"; itm.lv=1; itm.price=-10;
			break;
		
		//SPECIALS
		//ELIXIR
		case "f_exl1": itm.name="Angel Elixir";itm.cType="elixir"; itm.lv=45; itm.price=-300;
			break;
		case "f_exl2": itm.name="Resilient Elixir";itm.cType="elixir"; itm.lv=45; itm.price=-400;
			break;
		case "f_exl3": itm.name="Life Elixir";itm.cType="elixir"; itm.lv=45; itm.price=-500;
			break;
		
		//TONIC
		case "f_ton1": itm.name="Angel Tonic";itm.cType="tonic"; itm.price=3000; itm.lv=40;
			break;
		case "f_ton2": itm.name="Resilient Tonic";itm.cType="tonic"; itm.price=4000; itm.lv=40;
			break;
		case "f_ton3": itm.name="Life Tonic";itm.cType="tonic"; itm.price=5000; itm.lv=40;
			break;
		
		//POOTION
		case "f_dem1": itm.name="Sacrificial Orb";itm.cType="potion"; itm.price=-666;
			break;
		case "f_dem2": itm.name="Sacrificial Jem";itm.cType="potion"; itm.price=-666;
			break;
		case "f_dem3": itm.name="Sacrificial Idol";itm.cType="potion"; itm.price=-666;
			break;
		
			
		// Each potion ladder fills only one of hp, mp or sp, and lv steps by 10 from 0 to 40. For
		// example, HP Potion 3 gets lv 20, price 100 and hp 250, and its mp and sp are left
		// untouched.
		case "f_hpp1": itm.name="HP Potion 1"; itm.cType="potion"; itm.price=20; itm.lv=0; itm.hp = 80;
			break;
		case "f_hpp2": itm.name="HP Potion 2"; itm.cType="potion"; itm.price=45; itm.lv=10; itm.hp = 150;
			break;
		case "f_hpp3": itm.name="HP Potion 3"; itm.cType="potion"; itm.price=100; itm.lv=20; itm.hp = 250;
			break;
		case "f_hpp4": itm.name="HP Potion 4"; itm.cType="potion"; itm.price=240; itm.lv=30; itm.hp = 400;
			break;
		case "f_hpp5": itm.name="HP Potion 5"; itm.cType="potion"; itm.price=500; itm.lv=40; itm.hp = 800;
			break;
		
		case "f_mpp1": itm.name="MP Potion 1"; itm.cType="potion"; itm.lv=0; itm.price=30; itm.mp = 30;
			break;
		case "f_mpp2": itm.name="MP Potion 2"; itm.cType="potion"; itm.lv=10; itm.price=70; itm.mp = 60;
			break;
		case "f_mpp3": itm.name="MP Potion 3"; itm.cType="potion"; itm.lv=20; itm.price=150; itm.mp = 120;
			break;
		case "f_mpp4": itm.name="MP Potion 4"; itm.cType="potion"; itm.lv=30; itm.price=350; itm.mp = 200;
			break;
		case "f_mpp5": itm.name="MP Potion 5"; itm.cType="potion"; itm.lv=40; itm.price=800; itm.mp = 300;
			break;
			
		case "f_spp1": itm.name="SP Potion 1"; itm.cType="potion"; itm.lv=0; itm.price=50; itm.sp = 10;
			break;
		case "f_spp2": itm.name="SP Potion 2"; itm.cType="potion"; itm.lv=10; itm.price=100; itm.sp = 20;
			break;
		case "f_spp3": itm.name="SP Potion 3"; itm.cType="potion"; itm.lv=20; itm.price=200; itm.sp = 30;
			break;
		case "f_spp4": itm.name="SP Potion 4"; itm.cType="potion"; itm.lv=30; itm.price=350; itm.sp = 40;
			break;
		case "f_spp5": itm.name="SP Potion 5"; itm.cType="potion"; itm.lv=40; itm.price=500; itm.sp = 50;
			break;
			
		//SALVE
		case "f_qhp1": itm.name="HP Salve"; itm.cType="salve"; itm.lv=0; itm.price=-10; itm.hp = 100;
			break;
		case "f_qmp1": itm.name="MP Salve"; itm.cType="salve"; itm.lv=0; itm.price=-10; itm.mp = 50;
			break;
		case "f_qmp2": itm.name="Ice Salve"; itm.cType="salve"; itm.lv=0; itm.price=-100; itm.mp = 100;
			break;
		case "f_qsp1": itm.name="SP Salve"; itm.cType="salve"; itm.lv=0; itm.price=-10; itm.sp = 20;
			break;
		
	//BOOST
		case "f_lbs1": itm.name="Life Boost 1"; itm.cType="boost"; itm.lv=-5; itm.price=5; itm.status="lifeBoost1%180"; 
			break;
		case "f_lbs2": itm.name="Life Boost 2"; itm.cType="boost"; itm.lv=-25; itm.price=20; itm.status="lifeBoost2%180"; 
			break;
		case "f_lbs3": itm.name="Life Boost 3"; itm.cType="boost"; itm.lv=-45; itm.price=50; itm.status="lifeBoost3%180"; 
			break;
		case "f_lbs4": itm.name="Life Boost 4"; itm.cType="boost"; itm.lv=-65; itm.price=120; itm.status="lifeBoost4%180"; 
			break;
		case "f_lbs5": itm.name="Life Boost 5"; itm.cType="boost"; itm.lv=-85; itm.price=250; itm.status="lifeBoost5%180"; 
			break;
			
		case "f_mbs1": itm.name="Magic Boost 1"; itm.cType="boost"; itm.lv=-5; itm.price=5; itm.status="magicBoost1%180"; 
			break;
		case "f_mbs2": itm.name="Magic Boost 2"; itm.cType="boost"; itm.lv=-25; itm.price=20; itm.status="magicBoost2%180"; 
			break;
		case "f_mbs3": itm.name="Magic Boost 3"; itm.cType="boost"; itm.lv=-45; itm.price=50; itm.status="magicBoost3%180"; 
			break;
		case "f_mbs4": itm.name="Magic Boost 4"; itm.cType="boost"; itm.lv=-65; itm.price=120; itm.status="magicBoost4%180"; 
			break;
		case "f_mbs5": itm.name="Magic Boost 5"; itm.cType="boost"; itm.lv=-85; itm.price=250; itm.status="magicBoost5%180"; 
			break;
		
		case "f_sbs1": itm.name="Speed Boost 1"; itm.cType="boost"; itm.lv=-5; itm.price=5; itm.status="speedBoost1%180"; 
			break;
		case "f_sbs2": itm.name="Speed Boost 2"; itm.cType="boost"; itm.lv=-25; itm.price=20; itm.status="speedBoost2%180"; 
			break;
		case "f_sbs3": itm.name="Speed Boost 3"; itm.cType="boost"; itm.lv=-45; itm.price=50; itm.status="speedBoost3%180"; 
			break;
		case "f_sbs4": itm.name="Speed Boost 4"; itm.cType="boost"; itm.lv=-65; itm.price=120; itm.status="speedBoost4%180"; 
			break;
		case "f_sbs5": itm.name="Speed Boost 5"; itm.cType="boost"; itm.lv=-85; itm.price=250; itm.status="speedBoost5%180"; 
			break;
			
		// The two erasers are typed "special" and set no status, unlike the boosts they follow.
		case "f_ebs1": itm.name="Boost Eraser 1"; itm.cType="special"; itm.lv=-35; itm.price=10;
			break;
		case "f_ebs2": itm.name="Boost Eraser 2"; itm.cType="special"; itm.lv=-55; itm.price=30;
			break;
			
	//DRUG
		case "f_hpb1": itm.name="HP Drug 1"; itm.cType="drug"; itm.lv=10; itm.price=20;
			break;
		case "f_hpb2": itm.name="HP Drug 2"; itm.cType="drug"; itm.lv=20; itm.price=45;
			break;
		case "f_hpb3": itm.name="HP Drug 3"; itm.cType="drug"; itm.lv=30; itm.price=100;
			break;
			
		case "f_mpb1": itm.name="MP Drug 1"; itm.cType="drug"; itm.lv=10; itm.price=30;
			break;
		case "f_mpb2": itm.name="MP Drug 2"; itm.cType="drug"; itm.lv=20; itm.price=70;
			break;
		case "f_mpb3": itm.name="MP Drug 3"; itm.cType="drug"; itm.lv=30; itm.price=150;
			break;
			
		case "f_spb1": itm.name="SP Drug 1"; itm.cType="drug"; itm.lv=10; itm.price=50;
			break;
		case "f_spb2": itm.name="SP Drug 2"; itm.cType="drug"; itm.lv=20; itm.price=100;
			break;
		case "f_spb3": itm.name="SP Drug 3"; itm.cType="drug"; itm.lv=30; itm.price=200;
			break;
			
		// Of these three drugs, only Invisible Drug's status has a '%' part. The other two
		// statuses are a bare word ending in a digit.
		case "f_slb1": itm.name="Reduce Drug"; itm.cType="drug"; itm.lv=15; itm.price=200; itm.status="reduce2";
			break;
		case "f_slb2": itm.name="Giant Drug"; itm.cType="drug"; itm.lv=25; itm.price=200; itm.status="enlarge2";
			break;
		case "f_slb3": itm.name="Invisible Drug"; itm.cType="drug"; itm.lv=35; itm.price=200; itm.status="invisible2%12";
			break;
		
		// These three statuses carry '%' suffixes of 30, 30 and 1. The numbers stay inside the
		// string, and this method parses none of them.
		case "f_kob1": itm.name="Ko Drug"; itm.cType="drug"; itm.lv=45; itm.price=300; itm.status="noKo1%30";
			break;
		case "f_htb1": itm.name="Hate Drug"; itm.cType="drug"; itm.lv=45; itm.price=300; itm.status="noHate1%30";
			break;
		case "f_rmb1": itm.name="Remedy Drug"; itm.cType="drug"; itm.lv=45; itm.price=300; itm.status="remedy4%1";
			break;
		
		// Stimulus Drug assigns status explicitly instead of leaving it at the initial ItemClass
		// value.
		case "f_stb1": itm.name="Stimulus Drug"; itm.cType="drug"; itm.lv=45; itm.price=300; itm.status="";
			break;
		
		
		// The four "All" drugs share lv 55 and price 1200, the highest lv among the drug entries.
		case "f_ahb1": itm.name="All Hp Drug"; itm.cType="drug"; itm.lv=55; itm.price=1200;
			break;
		case "f_amb1": itm.name="All Mp Drug"; itm.cType="drug";  itm.lv=55; itm.price=1200;
			break;
		case "f_asb1": itm.name="All Sp Drug"; itm.cType="drug";  itm.lv=55; itm.price=1200;
			break;
		case "f_akb1": itm.name="All Ko Drug"; itm.cType="drug";  itm.lv=55; itm.price=1200;
			break;
		
		//FIREWORK
		
		case "f_fwk1": itm.name="Red Firework"; itm.cType="firework"; itm.lv=10; itm.price=15; break;
		case "f_fwk2": itm.name="Yellow Firework"; itm.cType="firework"; itm.lv=10; itm.price=15; break;
		case "f_fwk3": itm.name="Green Firework"; itm.cType="firework"; itm.lv=10; itm.price=15; break;
		case "f_fwk4": itm.name="Blue Firework"; itm.cType="firework"; itm.lv=10; itm.price=15; break;
		case "f_fwk5": itm.name="NewYear Firework"; itm.cType="firework"; itm.lv=20; itm.price=-20; break;
		case "f_fwk6": itm.name="Fire Cracker"; itm.cType="firework"; itm.lv=15; itm.price=-5; break;
		case "f_fwk7": itm.name="Party Popper"; itm.cType="firework"; itm.lv=15; itm.price=-30; break;
		
		//BOMB
		case "f_bmb1": itm.name="Power Bomb"; itm.cType="bomb"; itm.lv=20; itm.price=50; break;
		case "f_bmb2": itm.name="Fire Bomb"; itm.cType="bomb"; itm.lv=20; itm.price=50; break;
		case "f_bmb3": itm.name="Paralize Bomb"; itm.cType="bomb"; itm.lv=20; itm.price=50; break;
		case "f_bmb4": itm.name="Smoke Bomb"; itm.cType="bomb"; itm.lv=20; itm.price=50; break;
		case "f_bmb5": itm.name="Plague Bomb"; itm.cType="bomb"; itm.lv=30; itm.price=250; break;
		case "f_bmb6": itm.name="Frost Bomb"; itm.cType="bomb"; itm.lv=30; itm.price=250; break;
		
			
		// Flags pair up by lv and price: y and b at -63 and 600, and r and w at -68 and 800.
		case "f_wfg1": itm.name="WarFlag (y)"; itm.cType="flag"; itm.lv=-63; itm.price=600; break;
		case "f_wfg2": itm.name="WarFlag (b)"; itm.cType="flag"; itm.lv=-63; itm.price=600; break;
		case "f_wfg3": itm.name="WarFlag (r)"; itm.cType="flag"; itm.lv=-68; itm.price=800; break;
		case "f_wfg4": itm.name="WarFlag (w)"; itm.cType="flag"; itm.lv=-68; itm.price=800; break;
		
		}
		// laungage
		int lauCode = PlayerPrefs.GetInt("language",0);
		
		// PlayerPrefs.GetInt returns 0 when "language" was never saved, so that case takes the
		// FieldData_th branch. Code 1 selects FieldData_eng. Any other stored value runs neither
		// lookup, and des keeps its initial value. The lookup runs for every command that reaches
		// this point, including those no case matched.
		if(lauCode == 0)
			itm.des = itm.des = FieldData_th.getDes(nCommand);
		else if(lauCode == 1)
			itm.des = itm.des = FieldData_eng.getDes(nCommand);
		// Returned even when no case matched, so callers get no null and no error for an unknown
		// command.
		return itm;
	}
}
