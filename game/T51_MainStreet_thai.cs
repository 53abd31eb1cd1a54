/// <summary>
/// Static table of Thai lines keyed by integer code, grouped into hundreds blocks: 101 to 109, 201
/// to 205, 701 to 705, 801 to 805, 901 to 910 and 1001 to 1005. Within a block several codes share
/// the same text, so distinct codes do not imply distinct strings. Any code outside these blocks
/// returns null.
/// </summary>
[System.Serializable]
public class T51_MainStreet_thai : UnityEngine.MonoBehaviour
{
		/// <summary>
		/// Block sizes differ: the 100s block runs to 109 while the 200s block stops at 205, so 206
		/// yields null.
		/// </summary>
		public static string getMessage(int code)
		{
				switch (code)
				{
						// Codes 101 through 105 all return the same greeting, and 106 through 109
						// share another line; editing one case's string leaves the others that
						// repeat it unchanged.
						case 101:
								return "สวัสดีจ้ะ";

						case 102:
								return "สวัสดีจ้ะ";

						case 103:
								return "สวัสดีจ้ะ";

						case 104:
								return "สวัสดีจ้ะ";

						case 105:
								return "สวัสดีจ้ะ";

						case 106:
								return "ทำสำเร็จแล้ว มารายงานด้วยนะ";

						case 107:
								return "ทำสำเร็จแล้ว มารายงานด้วยนะ";

						case 108:
								return "ทำสำเร็จแล้ว มารายงานด้วยนะ";

						case 109:
								return "ทำสำเร็จแล้ว มารายงานด้วยนะ";

						case 201:
								return "อยากรู้เกี่ยวกับเรื่องอะไรล่ะ?";

						case 202:
								return "สวัสดี วันนี้ที่นี่ก็อากาศดีอีกแล้ว";

						case 203:
								return "ต้องการความช่วยเหลือมั้ย?";

						case 204:
								return "ขอต้อนรับเข้าสู่เมืองแห่งแสง";

						case 205:
								return "มีข้อสงสัยต้องถามจิงโจ้!";

						// 701 to 705 repeat one line, as do 803 to 805, 901 to 903 and 906 to 908.
						case 701:
								return "หวัดดี~ มาเล่นซ่อนหากันเถอะ";

						case 702:
								return "หวัดดี~ มาเล่นซ่อนหากันเถอะ";

						case 703:
								return "หวัดดี~ มาเล่นซ่อนหากันเถอะ";

						case 704:
								return "หวัดดี~ มาเล่นซ่อนหากันเถอะ";

						case 705:
								return "หวัดดี~ มาเล่นซ่อนหากันเถอะ";

						case 801:
								return "...เค้าว่าท่านอเคเชียเห็นอนาคตได้ล่ะ";

						case 802:
								return "...โตขึ้นเค้าจะเป็นนักบวช คอยรักษาผู้คน";

						case 803:
								return "...ล้า ลา ลา";

						case 804:
								return "...ล้า ลา ลา";

						case 805:
								return "...ล้า ลา ลา";

						case 901:
								return "ขอต้อนรับสู่เมืองแห่งแสง";

						case 902:
								return "ขอต้อนรับสู่เมืองแห่งแสง";

						case 903:
								return "ขอต้อนรับสู่เมืองแห่งแสง";

						case 904:
								return "ข้าสัญญา ข้าจะปกป้องท่านอเคเชียด้วยชีวิต";

						case 905:
								return "ข้าขอปฏิญาณจะปกป้องเมืองแสงด้วยชีวิต";

						case 906:
								return "นี่คือเสาที่ต่อไปสู่วังของท่านอเคเชีย";

						case 907:
								return "นี่คือเสาที่ต่อไปสู่วังของท่านอเคเชีย";

						case 908:
								return "นี่คือเสาที่ต่อไปสู่วังของท่านอเคเชีย";

						case 909:
								return "... zzzzz ";

						case 910:
								return "ท่านอเคเชีย ดูแลปกป้องพวกเราจากวังด้านบน";

						case 1001:
								return "แถวนี้เหรียญแปลกๆ เยอะจริงๆ ก๊าบๆ";

						case 1002:
								return "มีเหรียญหรือของแปลกๆ มาแลกกันมั้ย?";

						case 1003:
								return "ฉันว่าจะมาเปิดร้านนักสะสมที่เมืองนี้นะ";

						case 1004:
								return "อ๊ะ นั่นคือเหรียญ carron รุ่น limited ediion รึเปล่า?";

						case 1005:
								return "สวัสดี ฉันชื่อเพโด้ เป็นนักสะสมเหรียญชื่อก้องนะ ก๊าบๆ";

				}
						// Reached for any unlisted code, such as 0, 110 or 1006.
						return null;
		}
}
