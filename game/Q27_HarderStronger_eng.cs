/*
 * Supplies the English lines of a long quest in which a weapon maker and an armor maker settle
 * whose goods are stronger, mapping each numeric code to one line through a single static switch.
 * The code ranges follow the story: a request from 2701, a reply from 2711, then three test rounds
 * at 2731 to 2739, 2751 to 2761 and 2771 to 2782, each followed by a report group. The method
 * keeps no state, so codes can be fetched in any order, and a code with no case returns null.
 */
using UnityEngine;

/// <summary>
/// No fields are declared, so the serializable attribute leaves nothing to store, and getMessage is
/// static and needs no instance.
/// </summary>
[System.Serializable]
public class Q27_HarderStronger_eng : MonoBehaviour {
    
    // 27
		//	2701-2720 begin dialog ~ pre-pre epilogue dialog 
		
		//	2725-2726 distrub dialog
		
		//	2701	 Hey! 勇者。我有一個請求…
		//	2702	 わしの横の店の主人 スタインじや。
		//	2703	 わしの店の武器が強いのに、アンの防具のせいでみんな買ってくれないと言ってるのじや。
		//	2704	 もう我慢できんわ、今日こそはケリをつけさせてもらうぞ。
		//	2705	 わしの武器か　アンの防具か。
		//	2706	 どちらが最も強いのか！
		//	2707	 勇者、奴に言ってくれぬか？
		//	2708	 わしには言えん　奴と対面するのは・・・。
		//	2709	 わしの武器でアンを焼きブタにしてしまうわ。
		//	2711	 おお勇者 ひさしぶりじゃな。
		//	2712	 君のことも聞いたよ 兄弟の対決だってね。
		//	2713	 私もそうしたいと思ってたんですよ。
		//	2714	 私の店はここにある対人戦闘用の盾、敵の攻撃を見事に防ぎきる優れものです。
		//	2715	 この盾がダメなら、この世にいかなる兵器でも倒すことはできない！
		//	2716	 このはなしはやめましょう。
		//	2717	 オッケー。
		//	2718	 また私の店はここにある戦車攻撃用の槍、敵戦車の装甲を突き破る破壊力は最強です。
		//	2719	 勇者 審判を探してくれないか。
		//	2720	 そして結果を報告してください。
		
		// 1 : ( type 3 ) : exam round 1
		// get weapon-failed dialog
		//	2721-2724
		
		//	2721	 約束はオッケー　　はオッケー。
		//	2722	 これが私の店で製造されている使用者に合わせる槍。
		//	2723	 勇者　審判を探してくれないか。
		//	2724	 そして結果を報告してください。
		
		//	2731-2739
		//	2731	 勇者さん　聞きましたよ。この武器を試してくれると。
		//	2732	 すばらしい　寸分の隙もありません。武器の威力を確かめられないのは残念です。
		//	2733	 ところで試す前に隙間なんか無い盾をどうやって試すおつもりですか？
		//	2734	 いえ　ズルでもなんでもしちゃってください。どうせ止められっこないんだから。
		//	2735	 オッケー　試してやろう。
		//	2736	 クランク！
		//	2737	 槍が壊れました・・・。
		//	2738	 盾が壊れました・・・。
		//	2739	 耐えきったー。
		
		//2 : ( type 4 ) 
		//	2741-2744 complete dialog  type 4 
		
		//	2741	 どうだった　アンの盾は貫かれていただろう。
		//	2742	 うむ見事に防いだ。絶対にそう言いたいんだろう。残念だったな。
		//	2743	 いやいや盾の顔が見えて嬉しかった。壊しきれなかった盾しゃんダンスを見せてくれた。
		//	2744	 ふむ　やるじゃねえか　私の店で用意した最高級槍。
		//	2745	 今度こそ確実に兄弟対決は終わるよ、スタイン 兄弟対決はまだ続く。
		
		// 1 : ( type 5 ) : exam round 2
		// complete-last dialog : type 5
		
		//	2751-2754
		
		//	2751	 まさか耐え切るとはな。信じられないわ。
		//	2752	 大丈夫。兄弟対決は続く。
		//	2753	 私の店で用意した最高級盾。厚さは槍を10本並べても突き破れないほど。
		//	2754	 耐えきれないということは一回目のテストだけで解る。
		
		
		//	2755-2756
		//	2755	 最高級の盾はまだ続きのようだ。
		//	2756	 壊れた槍はテストのためだけに作られたようだ。
		//	2758	 クランク！
		//	2759	 槍が壊れました・・・。
		//	2760	 盾が壊れました・・・。
		//	2761	 再び耐えきるー。
		
		//2 : ( type 6 ) 
		//	2765-2770 complete dialog  type 5 round2 
		
		//	2765	 どうだ　わしの槍で盾 壊れただろう。
		//	2766	 槍も…。まさか！
		//	2767	 最高級の槍は私が用意する最後になるよ。
		//	2768	 竜の虫の結晶を捧げてでき上がった最高級槍でも貫かない盾はひとつ。
		//	2769	 そして貫かれない槍もひとつ。
		//	2770	 兄弟対決はまだ続くよ。
		
		// 1 : ( type 7 ) : exam final
		// complete-last dialog : type 7
		
		//	2771-2774
		
		//	2771	 再度耐えきるとは。やられた。
		//	2772	 私が用意する最高級盾。
		//	2773	 古い虫の盾 遺跡を守る盾。
		//	2774	 これはわしの槍をもってしても壊れぬかもな。確かめるかね。
		//	2775	 オッケー　試してやるぞ。
		//	2776	 クランク！
		//	2777	 槍が壊れました・・・。
		//	2778	 盾が壊れました・・・。
		
		
		//	2779	 クランク！
		//	2780	 槍が壊れました・・・。
		//	2781	 盾が壊れました・・・。
		//	2782	 ああ・・・。
		
		//2 : ( type 8 ) 
		//	2783-2788 complete dialog  type 7 final round 
		
		//	2783	 どうだ　わしの槍で盾 壊れただろう。
		//	2784	 最高級の槍が・・・レーヅァンだと・・・。レーヅァン ここの最高級の鋳造師。
		//	2785	 盾も・・・そんな・・・。
		//	2786	 誰だかわかるか。
		//	2787	 盾や槍はわかるけど・・・。
		//	2788	 レーヅァン以上って、・・・・・もしかして・・・。
		
		//	2791
		//	2791	 どっちも信じられないわ。
		//	2792	 私が用意した最高級品　原材料はレーヅァンのだけなんだよ。
		//	2793	 何てこと・・・・。
		
		//3 : ( type 9 ) 
		//	2795-2798 complete dialog 

		//	2795	 盾が見えなくて分からなかったんだよ。
		//	2796	 無敵の攻防に比較できるくらいしかできないって事が分かったよ。
		//	2797	 ただ無敵の攻防はウソじゃないんだね。
		//	2798	 ありがとう　勇者。
		

		
		

		

		
		

		
    
    public static string getMessage(int code){
        // Stays null for any code without a case, including numbers inside the ranges such as 2710
        // or 2790, so callers must handle null.
        string message = null;
        // Cases are matched by value, not by position, so 2725 and 2726 can sit first and 2700 can
        // come after 2709 without changing any result; moving cases changes nothing as long as no
        // value repeats, which the compiler rejects anyway.
        switch(code){
            // request dialog 
            case 2725:
                // 2725 and 2726 form a two-line group of their own, apart from the 2701 to 2709
                // request, so they are fetched by their own codes.
                message = "Looks like Arbett and Stein have an argument again.";
                break;
            case 2726:
                message = "So lound and can be hear to the front of the town.";
                break;
			
            case 2701:
                message = "Hey! Hero. I have a favor to ask.";
                break;
            case 2702:
                message = "Stein. The Boar Next Door from the armor shop.";
                break;
            case 2703:
                message = "Always advertised that my weapons cann't scratch his armors.";
                break;
            case 2704:
                message = "I cann't take it anymore.Today it must be dicided!";
                break;
            case 2705:
                message = "My weapons or that boar's armors.";
                break;
            case 2706:
                message = "Which is the strongest!";
                break;
            case 2707:
                message = "Can you tell him for me?";
                break;
            case 2708:
                message = "I don't want to talk to him face to face…";
                break;
            case 2709:
                message = "Or I'll turn him in to barbecued suckling-pig.";
                break;
            // 2700 is a one-line group; its place after 2709 in the source has no effect on
            // lookup.
            case 2700:
                message = "The next door weapons cann't harm my shop's armors!";
                break;
			
			case 2711:
                message = "Yo! Good day hero.";
                break;
            case 2712:
                message = "That's alright, no need to say cause I heard them all.";
                break;
            case 2713:
                message = "I would like that also.";
                break;
            case 2714:
                message = "This is the good quality Shield from my shop.";
                break;
            case 2715:
                message = "If the weapon from that rat's shop can even make a scratch on it.";
                break;
            case 2716:
                message = "I'll stop saying that.";
                break;
            // 2721 follows 2716 directly in the switch, and 2717 to 2720 have no case, so those
            // four codes return null.
            case 2721:
                message = "The deal is ok!.";
                break;
				
			case 2722:
                message = "This is the good quality Spear from my shop too.";
                break;
            case 2723:
                message = "Help me find the examiner.";
                break;
            case 2724:
                message = "And report the result back to me!";
                break;
			
			case 2731:
                message = "You want me to test These weapon and shield for you?";
                break;
            case 2732:
                message = "Both are good quality. It's a shame…";
                break;
            case 2733:
                message = "Can I have them? Ha ha ha.. Just kidding.";
                break;
            case 2734:
                message = "That's ok. I like this kind of thing anyway.";
                break;
            case 2735:
                message = "Alright! I'll help you test it!";
                break;
			// The impact sound grows with each round: one crank here in round one, two at 2758 in
			// round two and three at 2779 in the final round.
			case 2736:
                message = "Crankkk!*";
                break;
            // Round one gives the spear result before the shield result (2737, then 2738), and
            // round two does the same (2759, then 2760); the final round reverses the order, with
            // 2780 for the shield and 2781 for the spear.
            case 2737:
                message = "(Spear is broken…)";
                break;
            case 2738:
                message = "(Shield is broken…)";
                break;
			case 2739:
                message = "So…it's a tight.";
                break;
			
			case 2741:
                message = "Hey! How was it, was that boar's Shield got pierce through?";
                break;
            case 2742:
                message = "Yes! It supposed to be like that.";
                break;
            case 2743:
                message = "Yes! It supposed to be like that.";
                break;
			case 2744:
                message = "Very well then… This is the high quality Spear.";
                break;
			case 2745:
                message = "Ofcouse it is stronger than ever!";
                break;
			
			// Round two's lines run without a gap from 2751 to 2761, because 2757 has a case here
			// even though the heading comments above skip it.
			case 2751:
                message = "A tight! I've never thought it would come out like this.";
                break;
			case 2752:
                message = "No problem.. It was just the first round.";
                break;
			case 2753:
                message = "This is the high quality Shiled from my shop. So thick,isn't it?!";
                break;
			case 2754:
                message = "If it's not done on the first round then it will be on the second!";
                break;
			case 2755:
                message = "More of them? And even better quality.";
                break;
			case 2756:
                message = "So much affort thay have put.. It's a shame….";
                break;
			case 2757:
                message = "Alright! Second round!";
                break;
			case 2758:
                message = "Crank! Crank!* ";
                break;
			case 2759:
                message = "(Spear is broken…)";
                break;
			case 2760:
                message = "(Shield is broken…)";
                break;
			case 2761:
                message = "It's a tight again.";
                break;
				
			case 2765:
                message = "Hey! How was it… My weapon!?";
                break;
			case 2766:
                message = "I cann't believe it! Both of them?";
                break;
			case 2767:
                message = "This is the last one. The best my shop can offer.";
                break;
			case 2768:
                message = "Special made Spear. From the Crystal of the Crystal Bug!";
                break;
			case 2769:
                message = "There's nothing that this spear cann't pierce through. And It won't ruin...!";
                break;
			case 2770:
                message = "The other two spears cann't compare to it!";
                break;
			
			// The final round runs from 2771 to 2782 and is longer than the earlier rounds because
			// four lines, 2775 to 2778, come before the impact at 2779.
			case 2771:
                message = "A tight again?! It's so hard to believe.";
                break;
			case 2772:
                message = "This is my Special made Shield.";
                break;
			case 2773:
                message = "It made of the Shell of the Ancient Bug!";
                break;
			case 2774:
                message = "Not just that Spear but no weapon can pierce through it.";
                break;
			case 2775:
                message = "Final round,isn't it? I'm so exited.";
                break;
			case 2776:
                message = "I never thought that in my entire life I would have any chance to use these luxury items.";
                break;
			case 2777:
                message = "I really want to know who created these weapons.";
                break;
			case 2778:
                message = "Alright! Final round!";
                break;
			
			case 2779:
                message = "Crank! Crank! Crank!* ";
                break;
			case 2780:
                message = "(Shield is broken…)";
                break;
			case 2781:
                message = "(Spear is broken…)";
                break;
			case 2782:
                message = "The result is tragic….";
                break;
			
			// The final report runs from 2783 to 2788, then 2791 to 2793, then the closing group
			// 2795 to 2798; 2789, 2790 and 2794 have no case and return null.
			case 2783:
                message = "Hey! How was it? Stein's Shield was crushed,wasn't it?!";
                break;
			case 2784:
                message = "What?! That Spear was made by Razan…..";
                break;
			case 2785:
                message = "The best Blacksmith in this Light City!";
                break;
			case 2786:
                message = "I want to know. Who is the one who made Stein's Shield.";
                break;
			case 2787:
                message = "I cann't believe there's someone who can match Razan's skill!";
                break;
			case 2788:
                message = "Or is it..!?";
                break;
			
			case 2791:
                message = "It's hard to believe.";
                break;
			
			case 2792:
                message = "All my good also made to order by Razan too.";
                break;
			case 2793:
                message = "What have I done…";
                break;
			
			
			case 2795:
                message = "It's unbelievable. I feel like I've done something useless.";
                break;
			case 2796:
                message = "But atleast I know the capability of my product.";
                break;
			case 2797:
                message = "And it's not less than that Boar's items.";
                break;
			case 2798:
                message = "Thank you so much.";
                break;
			


		}
        // Returns the selected line as written, or null; the trailing spaces in 2758 and 2779 are
        // part of the returned text.
        return message;
        }
		
		}
