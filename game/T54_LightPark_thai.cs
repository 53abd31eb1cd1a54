/// <summary>
/// Maps integer codes to Thai lines through a static switch: 101 to 109 tell of a lantern-floating
/// festival in the park, and 201 to 207 are lines about water and its blessing.
/// </summary>
[System.Serializable]
public class T54_LightPark_thai : UnityEngine.MonoBehaviour
{
		public static string getMessage(int code)
		{
				switch (code)
				{
						// Some 1xx lines read as one running account, with 102 ending in an
						// ellipsis and 103 continuing its sentence, so editing one may need the
						// next changed with it.
						case 101:
								return "เฮ้ ขอต้อนรับสู่เทศกาลลอยกระทง!";

						case 102:
								return "ทุกปีเทพน้ำจะขึ้นจากวังบาดาลเพื่อมาเยี่ยมท่านอัลคาเซีย..";

						case 103:
								return "และพักอยู่ที่เมืองแสงหนึ่งอาทิตย์";

						case 104:
								return "เพื่อให้ท่านแอนเนโมเนียได้พักผ่อน ท่านอัลคาเซียจะดับแสงในสวนลง";

						case 105:
								return "เหล่าหางจะนำกระทงดอกไม้จุดเทียนมาลอยประดับประดา";

						case 106:
								return "เพื่อเป็นการแสดงความขอบคุณและระลึกถึงความสำคัญของน้ำน่ะ";

						case 107:
								return "ชวนเพื่อนๆ มาลอยกระทงกันดีกว่า";

						case 108:
								return "ก่อนลอยกระทง อย่าลืมอธิษฐานด้วยล่ะ";

						case 109:
								return "น้ำเป็นสิ่งหล่อเลี้ยงชีวิต มีแต่คนโง่ที่ไม่เห็นคุณค่านะ";

						case 201:
								return "สวัสดี เหล่าหางทั้งหลาย ขอพรแห่งสายน้ำจงอยู่กับเจ้า";

						case 202:
								return "ข้าขอขอบคุณน้ำใจของเทพแสงและพวกเจ้ามาก";

						case 203:
								return "สายน้ำไม่เคยคิดร้ายผู้ใด มันเพียงแต่ไหลไปในทางที่ควรไปเท่านั้น";

						case 204:
								return "เมื่อสมดุลย์แห่งธรรมชาติถูกทำลาย สายน้ำก็ยากจะควบคุมนะ";

						case 205:
								return "สายน้ำใจแห่งพวกเจ้านั้นเป็นสิ่งสำคัญ อย่าได้สูญมันไปล่ะ";

						case 206:
								return "ขอพรแห่งสายน้ำจงอยู่กับเจ้า";

						case 207:
								return "ขอพลังแห่งน้ำจงคุ้มครองสิ่งที่ควรปกป้องเถิด";

				}
						// Codes such as 110, 208 or any other unlisted value return null.
						return null;
		}
}
