/// <summary>
/// Static switch from an int code to a Thai dialogue string; codes 101 to 105 and 201 to 202 are
/// mapped, several of them as lines in parentheses.
/// </summary>
[System.Serializable]
public class M974_HellCarousel_thai : UnityEngine.MonoBehaviour
{
		public static string getMessage(int code)
		{
				switch (code)
				{
						case 101:
								return "(…นะ..นี่มันอะไรกันเนี่ย)";

						case 102:
								return "(หวังว่าเราคงไม่โดนเสียบยังงั้นนะ)";

						case 103:
								return "(กั่กๆๆๆ ก๊ากๆๆๆ)";

						case 104:
								return "(วันนี้ มีเหยื่อสนุกๆ ให้แมตตี้จิ้มพุงเล่นแล้ว)";

						case 105:
								return "(ดูท่าเลือดเนื้อของมันจะหวานไม่ใช่เล่นแหะ 55)";

						case 201:
								return "อั่กส์ เพิ่งเคยเจอพวกโลกข้างบน ที่สู้กะข้าได้นี่แหละ";

						case 202:
								return "ฝากไว้ก่อนเถอะ ขอข้าไปเวลให้มากกว่านี้ก่อน!";

				}
						// Codes outside those seven give null.
						return null;
		}
}
