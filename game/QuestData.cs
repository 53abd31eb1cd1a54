/*
 * Builds the fixed record for one quest from its number. Each case fills a new QuestClass with a
 * name, a requester and an image key, and with two sets of values: plain exp, gil, request, reward
 * and completeState, and the same fields with a 2 suffix. Numbers 1 to 96 each have their own
 * case, and any other number gets a placeholder record. After the switch, the stored language
 * setting decides whether QuestData_eng.getDes or QuestData_th.getDes receives the record and the
 * same number, and the caller gets whatever that call returns. Nothing is kept between calls, so
 * getData can be called at any time and in any order.
 */
using System;
using UnityScript.Lang;

/// <summary>
/// The class holds no instance fields and its one method is static, so callers use
/// QuestData.getData directly and never need a component instance on a GameObject.
/// </summary>
[Serializable]
public class QuestData : UnityEngine.MonoBehaviour
{

	/// <summary>
	/// Any int is accepted. A number with no case does not throw; it falls to the default record.
	/// The returned object comes from the language step at the end, not straight from the switch.
	/// </summary>
	public static QuestClass getData(int nQuest)
    {
        // A new instance is made on every call, and each case assigns values only to that
        // instance. Any field a case skips keeps whatever QuestClass gives a new object. For
        // example, case 3 never sets completeState, and case 11 sets neither request nor request2.
        var q = new QuestClass();
        // The cases run without gaps from 1 to 96. Inside a case, the order of the assignments
        // does not matter, because each one only stores a literal; case 2 sets img before
        // requester, and case 1 does the reverse. Each case ends in break, so no case falls into
        // the next.
        switch(nQuest)
        {
        // Worked trace: getData(1) with the stored language at 1 gives the name "Letter To
        // Boldas", exp 15, gil 15, exp2 25 and gil2 20. That record then goes to
        // QuestData_eng.getDes together with the number 1.
        case 1 :
        // name, requester and img are set once per quest. The lines that follow come in pairs,
        // with a plain field and its 2-suffixed partner.
        q.name = "Letter To Boldas" ;
		q.requester = "Red Panda" ;
		q.img = "RedPanda" ;
		// completeState is copied as a plain number with no checks. Across the cases, the plain
		// values run from 1 (case 5) to 1540 (case 29), and completeState2 reaches 2570.
		q.completeState = 2 ;
		q.exp = 15 ;
		q.gil = 15 ;
		// Quests that ask for no items store the literal string "none" here, not an empty string
		// or null. Code that reads request must therefore treat "none" as its own value.
		q.request = "none" ;
		// A reward string is a comma-separated list, and most entries have the form code%number.
		// Here there are two entries: n_npc1 with 1 and f_hpp1 with 6. A few entries elsewhere
		// have no %number part at all, such as t_all18 in case 5.
		q.reward = "n_npc1%1,f_hpp1%6" ;
		q.completeState2 = 2 ;
		// In this case the second set pays more than the first: exp2 25 against exp 15, and gil2
		// 20 against gil 15. From case 5 on, exp2 mostly equals exp, and only gil2 changes.
		q.exp2 = 25 ;
		q.gil2 = 20 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc1%1,f_hpp1%6" ;
			break ;
		case 2 :
		// Like case 1, this quest asks for no items, and its completeState and completeState2
		// match (5 and 5). The reward2 string is the same as reward, so here only the exp and gil
		// amounts differ between the two sets.
		q.name = "Hungry Xinfu" ;
		q.img = "Owl1" ;
		q.requester = "Xinfu" ;
		q.completeState = 5 ;
		q.exp = 20 ;
		q.gil = 20 ;
		q.request = "none" ;
		q.reward = "n_npc3%1,f_mpp1%5" ;
		q.completeState2 = 5 ;
		q.exp2 = 30 ;
		q.gil2 = 30 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc3%1,f_mpp1%5" ;
			break ;
		case 3 :
		q.name = "Linlin's Medicine" ;
		q.img = "Owl2" ;
		q.requester = "Linlin" ;
		// No completeState is set in this case, so both completeState fields keep their values
		// from construction while the request strings list items.
		q.exp = 25 ;
		q.gil = 20 ;
		// Request strings use the same code%number list form as rewards. Here "d_veg1%5,d_veg2%1"
		// asks for 5 and 1, and request2 raises these to 10 and 3 for the same two codes.
		q.request = "d_veg1%5,d_veg2%1" ;
		q.reward = "n_npc4%1,f_spp1%5" ;
		q.exp2 = 35 ;
		q.gil2 = 30 ;
		q.request2 = "d_veg1%10,d_veg2%3" ;
		// The second reward list can have more entries than the first. This one has three (n_npc4
		// 1, f_spp1 3, f_hpp1 5), while reward has two.
		q.reward2 = "n_npc4%1,f_spp1%3,f_hpp1%5" ;
			break ;
		case 4 :
		q.name = "Don't Skip Your Breakfast!" ;
		q.requester = "Fah" ;
		q.img = "MiniSheep" ;
		q.exp = 35 ;
		q.gil = 25 ;
		// completeState is placed after gil here rather than first. The placement has no effect,
		// because every line in a case is an independent assignment.
		q.completeState = 4 ;
		q.request = "none" ;
		q.reward = "n_npc8%1,d_dst4%1" ;
		q.exp2 = 43 ;
		q.gil2 = 50 ;
		q.completeState2 = 4 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc8%1,d_dst4%2" ;
			break ;
		case 5 :
		q.name = "Finding Nico!" ;
		q.requester = "Fah" ;
		q.img = "MiniSheep" ;
		q.exp = 50 ;
		q.gil = 30 ;
		q.completeState = 1 ;
		q.request = "none" ;
		// The entry t_all18 carries no %number. reward2 uses a different code, d_dst7%2, so the
		// second set can hand out a different thing altogether and not just a larger amount.
		q.reward = "n_npc7%1,t_all18" ;
		q.exp2 = 50 ;
		q.gil2 = 90 ;
		q.completeState2 = 1 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc7%1,d_dst7%2" ;
			break ;
		case 6 :
		q.name = "A daring Challenge?" ;
		q.requester = "Panther" ;
		q.img = "Panther" ;
		q.exp = 50 ;
		q.gil = 35 ;
		q.request = "k_mdl1%1" ;
		q.reward = "n_npc24%1,t_all11%1" ;
		q.exp2 = 50 ;
		q.gil2 = 100 ;
		q.request2 = "k_mdl1%3" ;
		q.reward2 = "n_npc24%1,f_hpp2%3" ;
			break ;
		case 7 :
		q.name = "Tea Time for Light God" ;
		q.requester = "Mimi" ;
		q.img = "Bear" ;
		q.exp = 64 ;
		q.gil = 120 ;
		q.request = "d_drk5%1" ;
		q.reward = "n_npc2%1,t_all17" ;
		q.exp2 = 64 ;
		q.gil2 = 200 ;
		q.request2 = "d_drk5%2" ;
		q.reward2 = "n_npc2%1,d_snw2%2" ;
			break ;
		case 8 :
		q.name = "One On One Training" ;
		q.requester = "Boldas" ;
		q.img = "Boldas" ;
		q.exp = 80 ;
		q.gil = 50 ;
		q.request = "k_bdg1%6" ;
		// This reward list has three entries: n_veg1 1, t_all12 1 and t_all14 1.
		q.reward = "n_veg1%1,t_all12%1,t_all14%1" ;
		q.exp2 = 80 ;
		q.gil2 = 100 ;
		q.request2 = "k_bdg1%12" ;
		q.reward2 = "n_veg1%1,f_qhp1%2" ;
			break ;
		case 9 :
		q.name = "Looking for Material" ;
		q.requester = "Stein" ;
		q.img = "Warthog" ;
		q.exp = 90 ;
		q.gil = 35 ;
		q.completeState = 2 ;
		q.request = "none" ;
		q.reward = "n_npc12%1,b_all13%1" ;
		q.exp2 = 90 ;
		q.gil2 = 75 ;
		q.completeState2 = 3 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc12%1,b_all10%1" ;
			break ;
		case 10 :
		q.name = "Annoying Trespassers" ;
		q.requester = "Boldas" ;
		q.img = "Boldas" ;
		q.exp = 100 ;
		q.gil = 60 ;
		// The two sets use different completeState values here, 30 and then 50. Cases 1 and 2 use
		// the same value for both.
		q.completeState = 30 ;
		q.request = "none" ;
		q.reward = "n_npc22%1,f_hpp1%5" ;
		q.exp2 = 100 ;
		q.gil2 = 110 ;
		q.completeState2 = 50 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc22%1,f_hpp2%10" ;
			break ;
		case 11 :
		// This case assigns completeState and completeState2 but neither request string. Both
		// request fields therefore keep their construction values rather than "none".
		q.name = "Climate Change" ;
		q.img = "Goat" ;
		q.requester = "Gotan" ;
		q.exp = 111 ;
		q.gil = 30 ;
		q.completeState = 15 ;
		q.reward = "n_npc9%1,t_all15%2" ;
		q.exp2 = 111 ;
		q.gil2 = 70 ;
		q.completeState2 = 25 ;
		q.reward2 = "n_npc9%1,d_nod4%2" ;
			break ;
		case 12 :
		q.name = "Flower Fashion" ;
		q.img = "Alpaca" ;
		q.requester = "Yves" ;
		q.exp = 120 ;
		q.gil = 40 ;
		q.request = "m_bug33%2" ;
		q.reward = "n_npc13%1,t_all16%1" ;
		q.exp2 = 120 ;
		q.gil2 = 100 ;
		q.request2 = "m_bug33%4" ;
		q.reward2 = "n_npc13%1,t_fem1%1" ;
			break ;
		case 13 :
		q.name = "Panther Party" ;
		q.img = "Panther" ;
		q.requester = "Panther" ;
		q.exp = 135 ;
		q.gil = 35 ;
		q.completeState = 3 ;
		q.request = "none" ;
		q.reward = "n_npc24%1,t_all13%1" ;
		q.exp2 = 135 ;
		q.gil2 = 120 ;
		q.completeState2 = 3 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc24%1,d_ric3%3,d_ric4%3" ;
			break ;
		case 14 :
		q.name = "Heavy Weather" ;
		q.requester = "Xinfu" ;
		q.img = "Owl1" ;
		q.exp = 150 ;
		q.gil = 50 ;
		q.request = "m_gle1%2" ;
		q.reward = "n_npc3%1,m_bug22%1" ;
		q.exp2 = 150 ;
		q.gil2 = 90 ;
		q.request2 = "m_gle2%1,m_bug1%5" ;
		q.reward2 = "n_npc3%1,m_zin3%1" ;
			break ;
		case 15 :
		q.name = "Fake Bug!" ;
		q.requester = "Nico" ;
		q.img = "MiniCat" ;
		q.exp = 165 ;
		q.gil = 50 ;
		q.completeState = 3 ;
		q.request = "none" ;
		q.reward = "n_npc7%1,t_all6%1" ;
		q.exp2 = 165 ;
		q.gil2 = 110 ;
		q.completeState2 = 3 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc7%1,t_all6%1" ;
			break ;
		case 16 :
		q.name = "Side by side,is how we fight" ;
		q.requester = "Boldas" ;
		q.img = "Boldas" ;
		q.exp = 175 ;
		q.gil = 75 ;
		q.request = "k_bdg2%6" ;
		q.reward = "n_veg2%1,f_hpp3%3" ;
		q.exp2 = 175 ;
		q.gil2 = 150 ;
		q.request2 = "k_bdg2%12" ;
		q.reward2 = "n_veg2%1,f_qhp1%3,f_qmp1%1" ;
			break ;
		case 17 :
		q.name = "Global Warming" ;
		q.requester = "Mimi" ;
		q.img = "Bear" ;
		q.exp = 180 ;
		q.gil = 50 ;
		q.request = "d_drk1%2,d_ice1%4" ;
		q.reward = "n_npc2%1,t_all19%1" ;
		q.exp2 = 180 ;
		q.gil2 = 100 ;
		q.request2 = "d_drk1%3,d_ice1%6" ;
		q.reward2 = "n_npc2%1,d_drk7%1,d_dst3%1,d_dst6%1" ;
			break ;
		case 18 :
		q.name = "Everyone loves Omelet Rice" ;
		q.requester = "Jamon" ;
		q.img = "Humpback" ;
		q.exp = 186 ;
		q.gil = 70 ;
		q.request = "d_egg1%6" ;
		q.reward = "n_npc16%1,d_ric2%1" ;
		q.exp2 = 186 ;
		q.gil2 = 140 ;
		q.request2 = "d_egg1%12" ;
		q.reward2 = "n_npc16%1,d_ric2%4" ;
			break ;
		case 19 :
		q.name = "Mountain Samurai" ;
		q.requester = "Gotan" ;
		q.img = "Goat" ;
		q.exp = 194 ;
		q.gil = 90 ;
		// This case combines a completeState value with an item request ("m_bug27%1"), so a
		// nonzero completeState does not always go with request "none".
		q.completeState = 20 ;
		q.request = "m_bug27%1" ;
		q.reward = "n_npc9%1,t_all10%1" ;
		q.exp2 = 194 ;
		q.gil2 = 150 ;
		q.completeState2 = 40 ;
		q.request2 = "m_bug27%2" ;
		q.reward2 = "n_npc9%1,m_flw2%3" ;
			break ;
		case 20 :
		q.name = "Surveying Snow Path" ;
		q.requester = "Guroo" ;
		q.img = "Kangaroo" ;
		q.exp = 200 ;
		q.gil = 80 ;
		// The values 112 and 1112 are stored exactly as written. Case 28 uses 1112 for both sets.
		q.completeState = 112 ;
		q.request = "none" ;
		q.reward = "n_npc10%1,m_wmt7%1" ;
		q.exp2 = 200 ;
		q.gil2 = 160 ;
		q.completeState2 = 1112 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc10%1,m_wmt7%3" ;
			break ;
		case 21 :
		q.name = "Bullet Proof...I wish I was" ;
		q.requester = "Panther" ;
		q.img = "Panther" ;
		q.exp = 209 ;
		q.gil = 50 ;
		q.request = "k_mdl2%1" ;
		q.reward = "n_npc24%1,t_all23%1" ;
		q.exp2 = 209 ;
		q.gil2 = 100 ;
		q.request2 = "k_mdl2%2" ;
		q.reward2 = "n_npc24%1,f_sbs2%2,f_spp2%2,f_mpp2%2" ;
			break ;
		case 22 :
		q.name = "Designer's Disfavour" ;
		q.requester = "Yves" ;
		q.img = "Alpaca" ;
		q.exp = 218 ;
		q.gil = 50 ;
		// Only the plain completeState is set here. In the second set, request2 switches from
		// "none" to a three-entry list and completeState2 is left unassigned.
		q.completeState = 3 ;
		q.request = "none" ;
		q.reward = "n_npc13%1,t_all26%1" ;
		q.exp2 = 218 ;
		q.gil2 = 50 ;
		q.request2 = "m_bug6%2,m_bug25%2,m_bug28%2" ;
		q.reward2 = "n_npc13%1,m_fab2%3" ;
			break ;
		case 23 :
		q.name = "Brand new recipe" ;
		q.requester = "Jamon" ;
		q.img = "Humpback" ;
		q.exp = 230 ;
		q.gil = 105 ;
		q.completeState = 3 ;
		q.request = "d_spc1%3,d_spc3%3" ;
		// The reward list holds three entries, two of them n_ codes (n_npc17 and n_npc16), so one
		// quest can list more than one n_ entry.
		q.reward = "n_npc17%1,d_met2%3,n_npc16%1" ;
		q.exp2 = 230 ;
		q.gil2 = 220 ;
		q.completeState2 = 7 ;
		q.request2 = "d_spc1%7,d_spc3%7" ;
		q.reward2 = "n_npc17%1,d_met2%7,n_npc16%1" ;
			break ;
		case 24 :
		q.name = "Balancing the Triangle" ;
		q.requester = "Boldas" ;
		q.img = "Boldas" ;
		q.exp = 240 ;
		q.gil = 100 ;
		q.request = "k_bdg3%6" ;
		q.reward = "n_veg3%1,f_qhp1%4" ;
		q.exp2 = 240 ;
		q.gil2 = 200 ;
		q.request2 = "k_bdg3%12" ;
		q.reward2 = "n_veg3%1,f_qhp1%4,f_qmp1%1,f_mpp3%2" ;
			break ;
		case 25 :
		q.name = "Army Preparation" ;
		q.requester = "Boldas" ;
		q.img = "Boldas" ;
		q.exp = 242 ;
		q.gil = 100 ;
		q.request = "m_zin2%1,m_zin1%2" ;
		q.reward = "n_npc26%1,t_all22%1" ;
		q.exp2 = 242 ;
		q.gil2 = 200 ;
		q.request2 = "m_zin2%5,m_zin1%10" ;
		q.reward2 = "n_npc26%1,m_zin3%3" ;
			break ;
		case 26 :
		q.name = "Short on Supplies" ;
		q.img = "Alpaca" ;
		q.requester = "Yves" ;
		q.exp = 250 ;
		q.gil = 100 ;
		q.request = "m_bug5%1" ;
		q.reward = "n_npc13%1,m_fab1%2" ;
		q.exp2 = 250 ;
		q.gil2 = 200 ;
		q.request2 = "m_bug5%7" ;
		q.reward2 = "n_npc13%1,m_fab3%2" ;
			break ;
		case 27 :
		// Here request is never assigned, while request2 is set to "m_cop1%6". The first set keeps
		// the construction value for request, and the second set asks for items.
		q.name = "Harder,Stronger" ;
		q.requester = "Abette" ;
		q.img = "Mouse" ;
		q.exp = 260 ;
		q.gil = 110 ;
		q.completeState = 13 ;
		q.reward = "n_npc11%1,f_rss1%1" ;
		q.exp2 = 260 ;
		q.gil2 = 220 ;
		q.request2 = "m_cop1%6" ;
		q.reward2 = "n_npc11%1,m_wmt3%3" ;
			break ;
		case 28 :
		q.name = "Desert Patrol" ;
		q.requester = "Guroo" ;
		q.img = "Kangaroo" ;
		q.exp = 269 ;
		q.gil = 100 ;
		q.completeState = 1112 ;
		q.request = "none" ;
		q.reward = "n_npc10%1,t_all25%1" ;
		q.exp2 = 269 ;
		q.gil2 = 200 ;
		q.completeState2 = 1112 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc10%1,m_cop2%4" ;
			break ;
		case 29 :
		q.name = "Panic Bugs?" ;
		q.requester = "Boldas" ;
		q.img = "Boldas" ;
		q.exp = 276 ;
		q.gil = 110 ;
		// The values grow between the sets, from 1540 to 2570. They are copied as they stand, with
		// no range check.
		q.completeState = 1540 ;
		q.request = "none" ;
		q.reward = "n_npc22%1,t_all24%1" ;
		q.exp2 = 276 ;
		q.gil2 = 225 ;
		q.completeState2 = 2570 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc22%1,m_rck2%3" ;
			break ;
		case 30 :
		q.name = "Mischievous Little Cat" ;
		q.requester = "Nico" ;
		q.img = "MiniCat" ;
		q.exp = 283 ;
		q.gil = 110 ;
		q.request = "m_bug4%4" ;
		q.reward = "n_npc7%1,t_all1%1" ;
		q.exp2 = 283 ;
		q.gil2 = 220 ;
		q.request2 = "m_bug4%8" ;
		q.reward2 = "n_npc7%1,d_snk1%6" ;
			break ;
		case 31 :
		q.name = "Renovate the City" ;
		q.requester = "Mimi" ;
		q.img = "Bear" ;
		q.exp = 309 ;
		q.gil = 105 ;
		q.request = "m_wod1%3" ;
		q.reward = "n_npc2%1,t_all28%1" ;
		q.exp2 = 309 ;
		q.gil2 = 210 ;
		q.request2 = "m_wod1%12,m_wod2%12" ;
		q.reward2 = "n_npc2%1,m_wmt10%2" ;
			break ;
		case 32 :
		q.name = "Survival Training" ;
		q.requester = "Boldas" ;
		q.img = "Boldas" ;
		q.exp = 337 ;
		q.gil = 150 ;
		q.request = "k_bdg4%6" ;
		q.reward = "n_veg3%1,f_lbs2%1" ;
		q.exp2 = 337 ;
		q.gil2 = 300 ;
		q.request2 = "k_bdg4%12" ;
		q.reward2 = "n_veg3%1,f_lbs2%3" ;
			break ;
		case 33 :
		q.name = "Chef!!Where's my Dessert!?" ;
		q.requester = "Jamon" ;
		q.img = "Humpback" ;
		q.exp = 368 ;
		q.gil = 120 ;
		q.request = "d_dst3%5" ;
		q.reward = "n_npc16%1,d_snw3%1" ;
		q.exp2 = 368 ;
		q.gil2 = 250 ;
		q.request2 = "d_dst3%10" ;
		q.reward2 = "n_npc16%1,d_snw4%1" ;
			break ;
		case 34 :
		q.name = "Building the CofferDam" ;
		q.requester = "Gotan" ;
		q.img = "Goat" ;
		q.exp = 400 ;
		q.gil = 80 ;
		q.request = "m_peb1%1,m_rck1%1,m_bug24%1" ;
		q.reward = "n_npc9%1,t_all27%1" ;
		q.exp2 = 400 ;
		q.gil2 = 170 ;
		q.request2 = "m_peb1%4,m_rck1%2,m_bug24%2" ;
		q.reward2 = "n_npc9%1,m_wat3%4" ;
			break ;
		case 35 :
		q.name = "Weaponry Research" ;
		q.requester = "Razan" ;
		q.img = "Bear" ;
		q.exp = 406 ;
		q.gil = 120 ;
		q.request = "m_wat1%4,m_shl1%2" ;
		// t_all21 is another entry without a %number part. reward2 replaces it with m_zin3%2.
		q.reward = "n_npc15%1,t_all21" ;
		q.exp2 = 406 ;
		q.gil2 = 240 ;
		q.request2 = "m_wat1%12,m_shl1%6" ;
		q.reward2 = "n_npc15%1,m_zin3%2" ;
			break ;
		case 36 :
		q.name = "Poison Pollution" ;
		q.requester = "Mimi" ;
		q.img = "Bear" ;
		q.exp = 458 ;
		q.gil = 140 ;
		q.completeState = 725 ;
		q.request = "none" ;
		q.reward = "n_npc2%1,d_cak1%2" ;
		q.exp2 = 458 ;
		q.gil2 = 300 ;
		q.completeState2 = 1040 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc2%1,d_cak3%2,d_cak4%2" ;
			break ;
		case 37 :
		q.name = "Enhanced Potion" ;
		q.img = "Owl2" ;
		q.requester = "Linlin" ;
		q.exp = 516 ;
		q.gil = 150 ;
		q.request = "d_swd1%6,m_bug23%2,m_bug24%1" ;
		q.reward = "n_npc4%1,f_hpp4%3" ;
		q.exp2 = 516 ;
		q.gil2 = 320 ;
		q.request2 = "d_swd1%12,m_bug23%4,m_bug24%2" ;
		q.reward2 = "n_npc4%1,f_hpp4%6" ;
			break ;
		case 38 :
		q.name = "Baboon Business" ;
		q.requester = "Mosoly" ;
		q.img = "Baboon" ;
		q.exp = 566 ;
		q.gil = 150 ;
		q.request = "m_shl2%1,m_bug20%1" ;
		q.reward = "n_npc19%1,f_rsk1%1" ;
		q.exp2 = 566 ;
		q.gil2 = 300 ;
		q.request2 = "m_shl2%2,m_bug20%2" ;
		q.reward2 = "n_npc19%1,m_cor2%2" ;
			break ;
		case 39 :
		q.name = "The Way of True Warriors" ;
		q.requester = "Boldas" ;
		q.img = "Boldas" ;
		q.exp = 566 ;
		q.gil = 305 ;
		q.request = "k_bok1%1" ;
		q.reward = "n_npc29%1,n_npc30%1,f_mpp3%1" ;
		q.exp2 = 566 ;
		q.gil2 = 200 ;
		q.request2 = "k_bok1%3" ;
		q.reward2 = "n_npc29%1,n_npc30%1,f_mpp3%1,f_spp3%1" ;
			break ;
		case 40 :
		q.name = "Summer Vacation!!" ;
		q.requester = "Boldas" ;
		q.img = "Boldas" ;
		q.exp = 566 ;
		q.gil = 250 ;
		q.request = "k_bdg5%6" ;
		q.reward = "n_veg5%1,f_qmp1%3" ;
		q.exp2 = 566 ;
		q.gil2 = 500 ;
		q.request2 = "k_bdg5%12" ;
		q.reward2 = "n_veg5%1,f_qmp1%6" ;
			break ;
		case 41 :
		q.name = "Gaza Gaza Factory" ;
		q.requester = "Gaza" ;
		q.img = "PilotMole" ;
		q.exp = 618 ;
		q.gil = 200 ;
		q.request = "m_wod2%4,m_pwd1%2" ;
		// The first reward list has five entries, one n_npc14 and four f_fwk codes with 1 each.
		// reward2 keeps the same codes and raises each f_fwk count to 3.
		q.reward = "n_npc14%1,f_fwk1%1,f_fwk2%1,f_fwk3%1,f_fwk4%1" ;
		q.exp2 = 618 ;
		q.gil2 = 400 ;
		q.request2 = "m_wod2%12,m_pwd1%5" ;
		q.reward2 = "n_npc14%1,f_fwk1%3,f_fwk2%3,f_fwk3%3,f_fwk4%3" ;
			break ;
		case 42 :
		q.name = "Fusillade" ;
		q.requester = "Italus" ;
		q.img = "Bear" ;
		q.exp = 644 ;
		q.gil = 210 ;
		q.request = "m_cop2%5,m_peb1%6" ;
		q.reward = "n_npc27%1,m_cop3%1" ;
		q.exp2 = 644 ;
		q.gil2 = 420 ;
		q.request2 = "m_cop2%10,m_peb1%6" ;
		q.reward2 = "n_npc27%1,m_cop3%3" ;
			break ;
		case 43 :
		q.name = "Emergency Generator" ;
		q.requester = "Carvi" ;
		q.img = "Reindeer" ;
		q.exp = 736 ;
		q.gil = 120 ;
		q.request = "m_bug12%2" ;
		q.reward = "n_npc18%1,m_amt5%1" ;
		q.exp2 = 736 ;
		q.gil2 = 240 ;
		q.request2 = "m_bug12%4" ;
		q.reward2 = "n_npc18%1,m_amt5%1" ;
			break ;
		case 44 :
		q.name = "Freaky Halloween Night!" ;
		q.requester = "Gotan" ;
		q.img = "Goat" ;
		q.exp = 800 ;
		q.gil = 160 ;
		q.request = "m_stn2%1" ;
		q.reward = "n_npc9%1,m_wmt12%1" ;
		q.exp2 = 800 ;
		q.gil2 = 320 ;
		q.request2 = "m_stn2%6" ;
		q.reward2 = "n_npc9%1,m_wmt12%2" ;
			break ;
		case 45 :
		q.name = "Nightmare Before Bed Time" ;
		q.requester = "Fah" ;
		q.img = "MiniSheep" ;
		q.exp = 872 ;
		q.gil = 170 ;
		q.completeState = 36 ;
		q.reward = "n_npc8%1,d_drk6%3" ;
		q.exp2 = 872 ;
		q.gil2 = 340 ;
		q.completeState2 = 60 ;
		q.reward2 = "n_npc8%1,m_stn3%2,m_stn2%3" ;
			break ;
		case 46 :
		q.name = "The Loss of Knowledge" ;
		q.requester = "Carvi" ;
		q.img = "Reideer" ;
		q.exp = 948 ;
		q.gil = 150 ;
		q.request = "m_pap1%5,m_fab1%2" ;
		q.reward = "n_npc18%1,m_fab4%1" ;
		q.exp2 = 948 ;
		q.gil2 = 300 ;
		q.request2 = "m_pap1%10,m_fab1%4" ;
		q.reward2 = "n_npc18%1,m_fab4%2" ;
			break ;
		case 47 :
		q.name = "Hunt The Three Kings" ;
		q.requester = "Reggu" ;
		q.img = "Walrus" ;
		q.exp = 948 ;
		q.gil = 160 ;
		q.request = "k_cwn1%1,k_cwn2%1,k_cwn3%1" ;
		q.reward = "n_npc25%1,m_amt4%1" ;
		q.exp2 = 948 ;
		q.gil2 = 320 ;
		q.request2 = "k_cwn1%2,k_cwn2%2,k_cwn3%2" ;
		q.reward2 = "n_npc25%1,m_amt4%1" ;
			break ;
		case 48 :
		q.name = "Star Formation" ;
		q.requester = "Boldas" ;
		q.img = "Boldas" ;
		q.exp = 948 ;
		q.gil = 300 ;
		q.request = "k_bdg6%6" ;
		q.reward = "n_veg6%1,f_qhp1%5,f_qmp1%2,f_qsp1%1" ;
		q.exp2 = 948 ;
		q.gil2 = 600 ;
		q.request2 = "k_bdg6%12" ;
		q.reward2 = "n_veg6%1,f_qhp1%6,f_qmp1%2,f_qsp1%1" ;
			break ;
		case 49 :
		q.name = "Stronger Needle" ;
		q.requester = "Alpaca" ;
		q.img = "Yyes" ;
		q.exp = 1032 ;
		q.gil = 180 ;
		q.request = "m_bug40%6" ;
		q.reward = "n_npc13%1,m_pin2%2" ;
		q.exp2 = 1032 ;
		q.gil2 = 260 ;
		q.request2 = "m_bug40%12" ;
		q.reward2 = "n_npc13%1,m_pin2%4" ;
			break ;
		case 50 :
		q.name = "Report of Rainbow" ;
		q.requester = "Fah" ;
		q.img = "MiniSheep" ;
		q.exp = 1120 ;
		q.gil = 200 ;
		q.request = "m_bug53%1" ;
		q.reward = "n_npc8%1,m_crs1%2" ;
		q.exp2 = 1120 ;
		q.gil2 = 300 ;
		q.request2 = "m_bug53%2" ;
		q.reward2 = "n_npc8%1,m_crs1%4" ;
			break ;
		case 51 :
		q.name = "Green and Orange Soup" ;
		q.requester = "Jamon" ;
		q.img = "Humpback" ;
		q.exp = 1218 ;
		q.gil = 50 ;
		// The request list here has four entries, and request2 triples each count: 2 to 6, 2 to 6,
		// 1 to 3 and 1 to 3.
		q.request = "d_veg10%2,d_nut2%2,d_frt3%1,d_swd1%1" ;
		q.reward = "n_npc17%1,d_sop4%1,d_sop5%1" ;
		q.exp2 = 1218 ;
		q.gil2 = 10 ;
		q.request2 = "d_veg10%6,d_nut2%6,d_frt3%3,d_swd1%3" ;
		q.reward2 = "n_npc17%1,d_sop4%9,d_sop5%9" ;
			break ;
		case 52 :
		q.name = "I Belive Mole can FLY" ;
		q.requester = "Gaza" ;
		q.img = "PilotMole" ;
		q.completeState = 3 ;
		q.exp = 1280 ;
		q.gil = 60 ;
		q.request = "none" ;
		// Another quest with request "none" and a completeState of 3 in both sets. The second set
		// changes only gil2 and the f_bmb counts, from 1 each to 3 each.
		q.reward = "n_npc14%1,f_bmb1%1,f_bmb2%1,f_bmb3%1,f_bmb4%1" ;
		q.completeState2 = 3 ;
		q.exp2 = 1280 ;
		q.gil2 = 180 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc14%1,f_bmb1%3,f_bmb2%3,f_bmb3%3,f_bmb4%3" ;
			break ;
		case 53 :
		q.name = "Reggu's Alchemy" ;
		q.requester = "Reggu" ;
		q.img = "Walrus" ;
		q.completeState = 2 ;
		q.exp = 1344 ;
		q.gil = 120 ;
		q.request = "none" ;
		q.reward = "n_npc28%1,m_amt4%1" ;
		q.completeState2 = 2 ;
		q.exp2 = 1344 ;
		q.gil2 = 240 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc28%1,m_amt4%2" ;
			break ;
		case 54 :
		q.name = "Liza's Research" ;
		q.requester = "Liza" ;
		q.img = "Lizard" ;
		q.completeState = 2 ;
		q.exp = 1410 ;
		q.gil = 200 ;
		q.request = "none" ;
		q.reward = "n_npc32%1,m_wmt11%1" ;
		q.completeState2 = 3 ;
		q.exp2 = 1410 ;
		q.gil2 = 350 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc32%1,m_wmt11%2" ;
			break ;
		case 55 :
		q.name = "Speedy Potion for FREE!!!" ;
		q.requester = "Panther" ;
		q.img = "Panther" ;
		q.exp = 1410 ;
		q.gil = 300 ;
		q.request = "k_bdg7%6" ;
		q.reward = "n_npc24%1,f_sbs3%1" ;
		q.exp2 = 1410 ;
		q.gil2 = 450 ;
		q.request2 = "k_bdg7%12" ;
		q.reward2 = "n_npc24%1,f_sbs3%3" ;
			break ;
		case 56 :
		q.name = "Reward for Great Fighter" ;
		q.requester = "Boldas" ;
		q.img = "Boldas" ;
		q.exp = 1410 ;
		q.gil = 400 ;
		q.request = "k_trp1%1,k_trp2%1" ;
		q.reward = "n_npc25%1,f_qhp1%3,f_qmp1%3,f_qsp1%3" ;
		q.exp2 = 1410 ;
		q.gil2 = 600 ;
		q.request2 = "k_trp1%3,k_trp2%3" ;
		q.reward2 = "n_npc25%1,f_qhp1%3,f_qmp1%3,f_qsp1%3" ;
			break ;
		case 57 :
		q.name = "New Taste Salad" ;
		q.requester = "Yves" ;
		q.img = "Alpaca" ;
		q.completeState = 4 ;
		q.exp = 1480 ;
		q.gil = 100 ;
		q.request = "none" ;
		q.reward = "n_npc13%1,d_sld4%6" ;
		q.completeState2 = 4 ;
		q.exp2 = 1480 ;
		q.gil2 = 150 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc13%1,d_sld4%12" ;
			break ;
		case 58 :
		q.name = "Who bully my Carron!!!" ;
		q.requester = "Gotan" ;
		q.img = "Goat" ;
		q.completeState = 1005 ;
		q.exp = 1550 ;
		q.gil = 400 ;
		q.request = "none" ;
		q.reward = "n_npc9%1,b_all23%1" ;
		q.completeState2 = 2015 ;
		q.exp2 = 1550 ;
		q.gil2 = 600 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc9%1,f_hpb2%5,f_mpb2%2,f_spb2%2" ;
			break ;
		case 59 :
		q.name = "New Love Story Writer" ;
		q.requester = "Carvi" ;
		q.img = "Reindeer" ;
		q.exp = 1620 ;
		q.gil = 200 ;
		q.request = "m_pap1%5" ;
		q.reward = "n_npc18%1,d_sop1%5" ;
		q.exp2 = 1620 ;
		q.gil2 = 300 ;
		q.request2 = "m_pap1%12" ;
		q.reward2 = "n_npc18%1,d_sop1%12" ;
			break ;
		case 60 :
		q.name = "Revenge for my BOOK!!!" ;
		q.requester = "Carvi" ;
		q.img = "Reindeer" ;
		q.completeState = 5 ;
		q.exp = 1700 ;
		q.gil = 300 ;
		q.request = "none" ;
		q.reward = "n_npc18%1,f_slb2" ;
		q.completeState2 = 10 ;
		q.exp2 = 1700 ;
		q.gil2 = 500 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc18%1,f_slb2%4" ;
			break ;
		case 61 :
		q.name = "Nico need Help" ;
		q.requester = "Nico" ;
		q.img = "MiniCat" ;
		q.completeState = 2 ;
		q.exp = 1780 ;
		q.gil = 200 ;
		q.request = "none" ;
		q.reward = "n_npc7%1,m_bug64" ;
		q.completeState2 = 2 ;
		q.exp2 = 1780 ;
		q.gil2 = 400 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc7%1,m_bug64%2" ;
			break ;
		case 62 :
		q.name = "Gift of the Darkness" ;
		q.requester = "Lemur" ;
		q.img = "Bear" ;
		q.exp = 1870 ;
		q.gil = 300 ;
		q.request = "m_crs6%6" ;
		// The entry m_wmt13 has no %number, and the list mixes two n_ codes, n_npc21 with 1 and
		// n_npc20 with 3.
		q.reward = "n_npc21%1,m_wmt13,n_npc20%3" ;
		q.exp2 = 1870 ;
		q.gil2 = 300 ;
		q.request2 = "m_crs6%12" ;
		q.reward2 = "n_npc21%1,m_wmt13,n_npc20%1" ;
			break ;
		case 63 :
		q.name = "Key to Pyramid" ;
		q.requester = "Liza" ;
		q.img = "Lizard" ;
		q.exp = 1870 ;
		q.gil = 12 ;
		q.request = "m_bug56%2" ;
		q.reward = "n_npc31%1,k_dun1%1" ;
		q.exp2 = 1870 ;
		q.gil2 = 12 ;
		q.request2 = "m_bro1%12" ;
		q.reward2 = "n_npc31%1,k_dun1%1" ;
			break ;
		case 64 :
		q.name = "Old badge still Valuable" ;
		q.requester = "Boldas" ;
		q.img = "Boldas" ;
		q.exp = 1870 ;
		q.gil = 600 ;
		q.request = "k_bdg1%6,k_bdg2%6,k_bdg3%3,k_bdg4%6" ;
		q.reward = "n_npc25%1,f_qhp1%8,f_qmp1%4,f_qsp1%2" ;
		q.exp2 = 1870 ;
		q.gil2 = 700 ;
		q.request2 = "k_bdg1%12,k_bdg2%12,k_bdg3%12,k_bdg4%12" ;
		q.reward2 = "n_npc25%1,f_qhp1%12,f_qmp1%6,f_qsp1%4" ;
			break ;
		case 65 :
		q.name = "Jamon's Fire" ;
		q.requester = "Jamon" ;
		q.img = "Humpback" ;
		q.completeState = 2 ;
		q.exp = 1960 ;
		q.gil = 2000 ;
		q.request = "none" ;
		// The reward list has a single entry, and both gil values are 2000, so the two sets differ
		// in nothing but their field names.
		q.reward = "n_npc17%1" ;
		q.completeState2 = 2 ;
		q.exp2 = 1960 ;
		q.gil2 = 2000 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc17%1" ;
			break ;
		case 66 :
		q.name = "Little Big Veggie" ;
		q.requester = "Reggu" ;
		q.img = "Walrus" ;
		q.completeState = 2 ;
		q.exp = 2040 ;
		q.gil = 500 ;
		q.request = "none" ;
		q.reward = "n_npc23%1,f_slb1%10,f_slb2%10" ;
		q.completeState2 = 2 ;
		q.exp2 = 2040 ;
		q.gil2 = 800 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc23%1,f_slb1%12,f_slb2%12" ;
			break ;
		case 67 :
		q.name = "Hot Plate Dish" ;
		q.requester = "Jamon" ;
		q.img = "Humpback" ;
		q.exp = 2130 ;
		q.gil = 100 ;
		q.request = "d_met1%2,m_pwd1%10,f_bmb1%2,m_mcn3%1" ;
		q.reward = "n_npc16%1,d_met9%5" ;
		q.exp2 = 2130 ;
		q.gil2 = 200 ;
		q.request2 = "d_met1%3,m_pwd1%15,f_bmb1%3,m_mcn3%1" ;
		q.reward2 = "n_npc16%1,d_met9%10" ;
			break ;
		case 68 :
		q.name = "Black & White" ;
		q.requester = "Carvi" ;
		q.img = "Reideer" ;
		q.exp = 2220 ;
		q.gil = 200 ;
		q.request = "m_bro4%1" ;
		q.reward = "n_npc18%1,f_rsc4%1" ;
		q.exp2 = 2220 ;
		q.gil2 = 400 ;
		q.request2 = "m_bro5%1,m_bro3%1" ;
		q.reward2 = "n_npc18%1,f_rsc5%1" ;
			break ;
		case 69 :
		q.name = "Fah's Nightmare" ;
		q.requester = "Fah" ;
		q.img = "MiniSheep" ;
		q.completeState = 10 ;
		q.exp = 2310 ;
		q.gil = 20 ;
		q.reward = "n_npc8%1,m_orb7%3" ;
		// The two completeState values differ a lot here (10 and 1010), and neither request string
		// is assigned, so both request fields keep their construction values.
		q.completeState2 = 1010 ;
		q.exp2 = 2310 ;
		q.gil2 = 40 ;
		q.reward2 = "n_npc8%1,m_orb7%5" ;
			break ;
		case 70 :
		q.name = "Pay court to a tails" ;
		q.requester = "Stein" ;
		q.img = "Warthog" ;
		q.exp = 2410 ;
		q.gil = 500 ;
		q.request = "m_flw5%1" ;
		q.reward = "n_npc12%1,m_orb8%2" ;
		q.exp2 = 2410 ;
		q.gil2 = 500 ;
		q.request2 = "m_flw5%1" ;
		q.reward2 = "n_npc12%1,m_orb8%2" ;
			break ;
		case 71 :
		q.name = "Collar Gothic Style" ;
		q.requester = "Mimi" ;
		q.img = "Bear" ;
		q.exp = 2410 ;
		q.gil = 600 ;
		q.request = "m_eqp4%1" ;
		q.reward = "n_npc2%1,m_eqp6%1" ;
		q.exp2 = 2410 ;
		q.gil2 = 900 ;
		q.request2 = "m_eqp4%1" ;
		q.reward2 = "n_npc2%1,m_eqp5%1" ;
			break ;
		case 72 :
		q.name = "Narrow and Maze Fight" ;
		q.requester = "Boldas" ;
		q.img = "Boldas" ;
		q.exp = 2410 ;
		q.gil = 500 ;
		q.request = "k_bdg9%6" ;
		q.reward = "n_npc25%1,d_snw5%6,d_snw6%6" ;
		q.exp2 = 2410 ;
		q.gil2 = 500 ;
		q.request2 = "k_bdg9%12" ;
		q.reward2 = "n_npc25%1,d_snw5%12,d_snw6%12" ;
			break ;
		case 73 :
		q.name = "Geology Study" ;
		q.requester = "Liza" ;
		q.img = "Lizard" ;
		q.completeState = 2 ;
		q.exp = 2510 ;
		q.gil = 500 ;
		q.request = "none" ;
		q.reward = "n_npc31%1,m_sil3%1" ;
		q.completeState2 = 2 ;
		q.exp2 = 2510 ;
		q.gil2 = 500 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc31%1,m_sil3%2" ;
			break ;
		case 74 :
		q.name = "Prove of Courage" ;
		q.requester = "Panther" ;
		q.img = "Panther" ;
		q.exp = 2610 ;
		q.gil = 500 ;
		q.request = "k_mdl1%2,k_mdl2%2,k_mdl3%2" ;
		q.reward = "n_npc25%1,f_hpp5%3,f_mpp5%3,f_spp5%3" ;
		q.exp2 = 2610 ;
		q.gil2 = 500 ;
		q.request2 = "k_mdl1%4,k_mdl2%4,k_mdl3%4" ;
		q.reward2 = "n_npc25%1,f_hpp5%6,f_mpp5%6,f_spp5%6" ;
			break ;
		case 75 :
		q.name = "Fly Mole To The Moon" ;
		q.requester = "Gaza" ;
		q.img = "PilotMole" ;
		q.completeState = 2 ;
		q.exp = 2720 ;
		q.gil = 500 ;
		q.request = "none" ;
		q.reward = "n_npc14%1,m_kbt1%6" ;
		q.completeState2 = 2 ;
		q.exp2 = 2720 ;
		q.gil2 = 500 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc14%1,m_kbt1%12" ;
			break ;
		case 76 :
		q.name = "Renovate The Guild" ;
		q.requester = "Razan" ;
		q.img = "Bear" ;
		q.exp = 2830 ;
		q.gil = 500 ;
		q.request = "m_fab14%1" ;
		q.reward = "n_npc15%1,m_gld2%1" ;
		q.exp2 = 2830 ;
		q.gil2 = 500 ;
		q.request2 = "m_fab14%2" ;
		q.reward2 = "n_npc15%1,m_gld2%1" ;
			break ;
		case 77 :
		q.name = "Crash With Machines!" ;
		q.requester = "Boldas" ;
		q.img = "Boldas" ;
		q.completeState = 310 ;
		q.exp = 2950 ;
		q.gil = 500 ;
		q.reward = "n_npc26%1,m_mcn9%2,m_mcn10%2,m_mcn11%2" ;
		q.completeState2 = 620 ;
		q.exp2 = 2950 ;
		q.gil2 = 500 ;
		q.reward2 = "n_npc26%1,m_mcn9%4,m_mcn10%4,m_mcn11%4" ;
			break ;
		case 78 :
		q.name = "Medecine For Injureds" ;
		q.requester = "Linlin" ;
		q.img = "Owl2" ;
		q.exp = 3050 ;
		q.gil = 500 ;
		q.request = "f_hpb3%3" ;
		q.reward = "n_npc4%1,f_ton1%3" ;
		q.exp2 = 3050 ;
		q.gil2 = 500 ;
		q.request2 = "f_hpb3%6" ;
		q.reward2 = "n_npc4%1,f_ton1%6" ;
			break ;
		case 79 :
		q.name = "Make It Stronger!" ;
		q.requester = "Abette" ;
		q.img = "Mouse" ;
		q.completeState = 4 ;
		q.exp = 3050 ;
		q.gil = 500 ;
		q.request = "none" ;
		q.reward = "n_npc11%3,m_spo1%1" ;
		q.exp2 = 3050 ;
		q.gil2 = 500 ;
		// completeState is set to 4 in the plain set only. The second set instead asks for three
		// items through request2, with 4 each of m_cop3, m_zin3 and m_irn3.
		q.request2 = "m_cop3%4,m_zin3%4,m_irn3%4" ;
		q.reward2 = "n_npc11%1,m_spo1%2" ;
			break ;
		case 80 :
		q.name = "Sport Day!" ;
		q.requester = "Boldas" ;
		q.img = "Boldas" ;
		q.exp = 3050 ;
		q.gil = 500 ;
		q.request = "k_bdg10%6" ;
		q.reward = "n_npc24%1,f_qhp1%3,f_qmp1%3,f_qsp1%3" ;
		q.exp2 = 3050 ;
		q.gil2 = 500 ;
		q.request2 = "k_bdg10%12" ;
		q.reward2 = "n_npc24%1,f_qhp1%6,f_qmp1%6,f_qsp1%6" ;
			break ;
		case 81 :
		q.name = "Fungroom Example" ;
		q.requester = "Gothan" ;
		q.img = "Goat" ;
		// completeState2 is exactly double completeState here, 888 against 444, and every f_ count
		// in reward2 doubles from 6 to 12 in the same way.
		q.completeState = 444 ;
		q.exp = 3168 ;
		q.gil = 250 ;
		q.request = "none" ;
		q.reward = "n_npc9%1,f_hpb3%6,f_mpb3%6,f_spb3%6" ;
		q.completeState2 = 888 ;
		q.exp2 = 3168 ;
		q.gil2 = 250 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc9%1,f_hpb3%12,f_mpb3%12,f_spb3%12" ;
			break ;
		case 82 :
		q.name = "Gift from the Earth" ;
		q.requester = "Hume" ;
		q.img = "Bear" ;
		q.completeState = 3 ;
		q.exp = 3290 ;
		q.gil = 100 ;
		q.request = "none" ;
		q.reward = "n_npc34%1,m_spm5%1" ;
		q.completeState2 = 3 ;
		q.exp2 = 3290 ;
		q.gil2 = 100 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc34%1,m_spm5%1" ;
			break ;
		case 83 :
		q.name = "Stop that Robot" ;
		q.requester = "Boldas" ;
		q.img = "Boldas" ;
		q.completeState = 30 ;
		q.exp = 3414 ;
		q.gil = 1000 ;
		q.request = "none" ;
		q.reward = "n_npc23%1,m_wmt15%1" ;
		q.completeState2 = 45 ;
		q.exp2 = 3414 ;
		q.gil2 = 1000 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc23%1,m_wmt15%1" ;
			break ;
		case 84 :
		q.name = "Razan and the Stone Hammer" ;
		q.requester = "Razan" ;
		q.img = "Bear" ;
		q.exp = 3544 ;
		q.gil = 400 ;
		q.request = "m_stn5%2" ;
		q.reward = "n_npc15%1,m_wmt12%2" ;
		q.exp2 = 3544 ;
		q.gil2 = 400 ;
		q.request2 = "m_stn5%4" ;
		q.reward2 = "n_npc15%1,m_wmt12%2" ;
			break ;
		case 85 :
		q.name = "Green Flower" ;
		q.requester = "Carvi" ;
		q.img = "Reideer" ;
		q.exp = 3676 ;
		q.gil = 2500 ;
		q.request = "m_flw8%1" ;
		q.reward = "n_npc18%1" ;
		q.exp2 = 3676 ;
		q.gil2 = 2500 ;
		q.request2 = "m_flw8%2" ;
		q.reward2 = "n_npc18%1" ;
			break ;
		case 86 :
		q.name = "Bomb from the Forest" ;
		q.requester = "Bear" ;
		q.img = "Bear" ;
		q.exp = 3812 ;
		q.gil = 300 ;
		q.request = "d_veg16%1,d_veg17%1,d_veg18%1" ;
		q.reward = "n_npc33%1,f_rpb3%3" ;
		q.exp2 = 3812 ;
		q.gil2 = 300 ;
		q.request2 = "d_veg16%3,d_veg17%2,d_veg18%1" ;
		q.reward2 = "n_npc33%1,f_rpb3%6" ;
			break ;
		case 87 :
		q.name = "Easy Cooking in the Forest" ;
		q.requester = "Jamon" ;
		q.img = "Humpback" ;
		q.completeState = 2 ;
		q.exp = 3812 ;
		q.gil = 200 ;
		q.request = "none" ;
		q.reward = "n_npc17%1,d_met8%6" ;
		q.completeState2 = 2 ;
		q.exp2 = 3812 ;
		q.gil2 = 200 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc17%1,d_met8%12" ;
			break ;
		case 88 :
		q.name = "Forest Survival" ;
		q.requester = "Boldas" ;
		q.img = "Boldas" ;
		q.exp = 3812 ;
		q.gil = 2000 ;
		q.request = "k_bdg11%6" ;
		q.reward = "n_npc25%1,f_exl1%1,f_exl2%1,f_exl3%1" ;
		q.exp2 = 3812 ;
		q.gil2 = 2000 ;
		q.request2 = "k_bdg11%12" ;
		q.reward2 = "n_npc25%1,f_exl1%1,f_exl2%1,f_exl3%1" ;
			break ;
		case 89 :
		q.name = "Knight Prove" ;
		q.requester = "Panther" ;
		q.img = "Panther" ;
		q.exp = 3960 ;
		q.gil = 1000 ;
		// This case sets request to "none" but assigns no completeState, so both completeState
		// fields keep their construction values. Cases 90 and 92 follow the same pattern.
		q.request = "none" ;
		q.reward = "n_npc24%1,f_rpb1%12,f_rpb2%12,f_rpb3%12" ;
		q.exp2 = 3960 ;
		q.gil2 = 1000 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc24%1,f_rpb1%12,f_rpb2%12,f_rpb3%12" ;
			break ;
		case 90 :
		q.name = "Getta Out of my Way !" ;
		q.requester = "Stein" ;
		q.img = "Warthog" ;
		q.exp = 4100 ;
		q.gil = 750 ;
		q.request = "none" ;
		q.reward = "n_npc12%1,m_gld3%3" ;
		q.exp2 = 4100 ;
		q.gil2 = 750 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc12%1,m_gld3%1" ;
			break ;
		case 91 :
		q.name = "Melt it Down" ;
		q.requester = "Mimi" ;
		q.img = "Bear" ;
		q.exp = 4250 ;
		q.gil = 1500 ;
		q.request = "m_spo2%7" ;
		q.reward = "n_npc15%1,m_spo1%2" ;
		q.exp2 = 4250 ;
		q.gil2 = 1500 ;
		q.request2 = "m_spo2%15" ;
		q.reward2 = "n_npc15%1,m_spo1%2" ;
			break ;
		case 92 :
		q.name = "BigShade Invaded" ;
		q.requester = "Mimi" ;
		q.img = "Bear" ;
		q.exp = 4400 ;
		q.gil = 1300 ;
		q.request = "none" ;
		q.reward = "n_npc23%1,m_amt14%3,m_orb7%3" ;
		q.exp2 = 4400 ;
		q.gil2 = 1300 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc23%1,m_amt14%2,m_orb7%1" ;
			break ;
		case 93 :
		q.name = "Rehabilitate the Forest" ;
		q.requester = "Hume" ;
		q.img = "Bear" ;
		q.exp = 4400 ;
		q.gil = 500 ;
		q.request = "m_orb10%1" ;
		q.reward = "n_npc34%1,m_spm5%2" ;
		q.exp2 = 4400 ;
		q.gil2 = 500 ;
		q.request2 = "m_orb10%2" ;
		q.reward2 = "n_npc34%1,m_spm5%1" ;
			break ;
		case 94 :
		q.name = "Prepare for the future" ;
		q.requester = "Italus" ;
		q.img = "Bear" ;
		// exp does not rise steadily with the quest number. Case 94 gives 12000, case 95 gives
		// 9140 and case 96 gives 30000, so code must not assume a higher number means more exp.
		q.exp = 12000 ;
		q.gil = 1200 ;
		q.request = "m_wod2%12,m_fab14%2,d_drk1%12" ;
		q.reward = "n_npc27%1,f_rss1%1,f_rsk1%1" ;
		q.exp2 = 12000 ;
		q.gil2 = 1200 ;
		q.request2 = "m_wod2%12,m_fab14%4,d_drk1%12" ;
		q.reward2 = "n_npc27%1,f_exl1%1,f_exl2%1,f_exl3%1" ;
			break ;
		case 95 :
		q.name = "I need more Asssistants" ;
		q.requester = "Jamon" ;
		q.img = "Humpback" ;
		q.exp = 9140 ;
		q.gil = 2000 ;
		q.request = "none" ;
		q.reward = "n_npc26%1,d_snw5%6,d_nod7%6,d_met12%6" ;
		q.exp2 = 9140 ;
		q.gil2 = 2000 ;
		q.request2 = "none" ;
		q.reward2 = "n_npc26%1,d_snw5%12,d_nod7%12,d_met12%12" ;
			break ;
		case 96 :
		q.name = "Memories of Times" ;
		q.requester = "Reggu" ;
		q.img = "Walrus" ;
		q.exp = 30000 ;
		q.gil = 500 ;
		q.request = "m_spo3%3,m_spo4%1" ;
		q.reward = "n_npc28%1,f_exl1%3,f_exl2%3,f_exl3%3" ;
		q.exp2 = 30000 ;
		q.gil2 = 500 ;
		// The second set asks for different codes than the first, "k_cwn4%1,m_shl4%1" against
		// "m_spo3%3,m_spo4%1", so request2 is not always a scaled copy of request.
		q.request2 = "k_cwn4%1,m_shl4%1" ;
		q.reward2 = "n_npc28%1,f_exl1%5,f_exl2%5,f_exl3%5" ;
			break ;

        // Reached by 0, by negative numbers, by anything above 96 and by any other number without
        // a case. The placeholder sets only name and the four exp and gil fields. requester, img,
        // the request and reward strings and both completeState fields keep their construction
        // values.
        default :
        q.name = "No Quest Accepted" ;
		// The zeros are assigned explicitly, so the placeholder carries 0 for exp, gil, exp2 and
		// gil2 whatever QuestClass starts those fields at.
		q.exp = 0 ;
		q.gil = 0 ;
		q.exp2 = 0 ;
		q.gil2 = 0 ;
            break ;
        }

            // PlayerPrefs.GetInt returns the default 0 when the key "language" has never been
            // saved. The value is read on every call, so a changed setting affects the next lookup
            // without any reset.
            int language = UnityEngine.PlayerPrefs.GetInt("language",0);
            // Only a stored value of exactly 1 selects QuestData_eng. The values 0, 2, -1 or any
            // other number all go to QuestData_th. The unmatched number from the default case is
            // passed on as well.
            if(language == 1)
                q = QuestData_eng.getDes(q,nQuest);
            else
                q = QuestData_th.getDes(q,nQuest);

        // The caller receives the object that getDes returned, which replaces the reference built
        // in the switch. Any field getDes changes is what the caller sees, in both languages.
        return q;
	}
}
