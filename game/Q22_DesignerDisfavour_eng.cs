/*
 * Returns the English line for a numeric code in a quest conversation about gathering materials
 * for new shoes, through one static switch that keeps no state. The request runs from 2200 to 2211
 * and is followed by three short groups: 2221 to 2223, 2231 to 2233 and 2241 to 2244. Any other
 * code returns null.
 */
using UnityEngine;

/// <summary>
/// No fields are declared, so the serializable attribute gives nothing to store, and the static
/// method is called without an instance.
/// </summary>
[System.Serializable]
public class Q22_DesignerDisfavour_eng : MonoBehaviour {
    
    // 22
		//	2200  1 : 今天イヴ小姐情緒不太好，一定在煩惱什麼。 
		//	2201  2 : 喂～！你是穿什麼去店裡啊！　
		//	2202  3 : おっと，失礼。歡迎！我是美容大師小依。Welcome Hero! I'm Yyes, the expert in beauty.
		//	2203  4 : 想要說時尚的話題就來找我吧。
		//	2204  5 : 看到你的鞋子，不管怎麼看都不覺得讚美。
		//	2205  6 : 硬又破，舊又髒。
		//	2206  7 : 想到最重要的一點，真的超様！
		//	2207  8 : 因為是特別的時候，所以我會設計出讓你更特別的鞋子。
		//	2208  9 : 有這些材質，就可以開始製作鞋子了。
		//	2209 10 : 木皮、布片、松葉，各2個。
		//	2210 11 : 工坊裡應該有～！  
		//	2211 12 : ライトシティの雑屋 旦那さんが持ってます。
		
		// 22 : ( type 2 ) 
		
		//	2221-2223 expert 
		// 	2221 : 哎？イヴさんからモノもらえって？
		// 	2222 : ん～？あるある
		// 	2223 : ちょっと待ってね
		
		//	2231-2233 nonexpert 2
		// 	2231 : あ・・・自分でも置き場所忘れた
		//	2232 : 探すの待ってたらいつになるかわかんない
		//	2233 : とっとと探しちゃって
		
		
		
		
		
		//	2241-2244 epilogue 
		
		// 	2241 : あの人片付けできないからさ
		// 	2242 : でも見つかっていいでしょ。
		// 	2243 : 持ってくから待っててね。
		// 	2244 : 来ない時はアルパカしかいない。
		
    
    public static string getMessage(int code){
        // Null is the result for every unlisted code, such as 2212 or 2220, so callers must test
        // for it before display.
        string message = null;
        switch(code){
            // request dialog 
            case 2200:
                // This group begins at 2200, not at x1 like the later groups, so the request has
                // twelve lines, 2200 to 2211.
                message = "Today Eve is so moody must be something bothering.";
                break;
            case 2201:
                message = "Goshhhh! How could you wear that kind of shoes to my store!?";
                break;
            case 2202:
                message = "Oops! Pardon me….. Welcome Hero.";
                break;
            case 2203:
                message = "I am Yyes, the expert in beauty.";
                break;
            case 2204:
                message = "If it's about fashion just ask me.";
                break;
            case 2205:
                message = "I see you with this pair of shoes and it's unbearable.";
                break;
            case 2206:
                message = "Your shoes are not fit, Old, Ruined…";
                break;
            case 2207:
                message = "And most impotant of all. It's sooo corny!!";
                break;
            case 2208:
                message = "This time I'll design your new shoes as a special occasion.";
                break;
            case 2209:
                message = "This is the list of all materials that needed.";
                break;
            case 2210:
                message = "Wood Bark, Piece of Cloth, Pine Leaf. 2 for each of them.";
                break;
            case 2211:
                message = "Mr. Stein should have them. He has stored many items.";
                break;
			
			
			// 2221 to 2223 and 2231 to 2233 are separate groups, and this method takes only the
			// code and reads no game state, so which group is shown depends entirely on the code
			// passed in.
			case 2221:
                message = "Hmm? Miss Eve asked you to get items from me?";
                break;
            case 2222:
                message = "Umm….ok. I do have these items.";
                break;
            case 2223:
                message = "Give me a moment to find them.";
                break;
			
			case 2231:
                message = "ahh..I cann't remember where I keep them.";
                break;
            case 2232:
                message = "If you wait for me to find them, it would take days.";
                break;
            case 2233:
                message = "You better find them by yourself.";
                break;
			
			// The closing group has four lines, so 2245 already returns null.
			case 2241:
                message = "I forgot that Mr.Stein doesn't like to arrange his storage.";
                break;
            case 2242:
                message = "But you still found them. Wait one moment.";
                break;
            case 2243:
                message = "I'll sew it myself and leave it at Memii.";
                break;
            case 2244:
                message = "Remember, If you want to know about beauty. Ask Alpaca!";
                break;
			


		}
        // Returns the assigned line unchanged, or null when no case matched.
        return message;
        }
		
		}
