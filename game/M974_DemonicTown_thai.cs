/// <summary>
/// Returns the Thai line for an integer code through a switch, with 101 to 106 and 201 to 202
/// defined and no state kept between calls.
/// </summary>
[System.Serializable]
public class M974_DemonicTown_thai : UnityEngine.MonoBehaviour
{
		public static string getMessage(int code)
		{
				switch (code)
				{
						case 101:
								return "(…นี่มันมืดมากๆ เลย เชื่อเครื่องมือแซปป้าได้รึเปล่าเนี่ย)";

						case 102:
								return "(โอ๊ะ-นั่น! มีแสงสว่างแล้ว)";

						case 103:
								return "(นะ-นี่มันที่ไหนเนี่ย!?)";

						case 104:
								return "เฮ้ พวกเราดูนั่นสิ! มีตัวอะไรหลุดเข้ามาอีกแล้ว";

						case 105:
								return "ขอต้อนรับเข้าสู่โลกปิศาจ พวกข้าเป็นเสมียนที่ดูแลที่นี่";

						case 106:
								return "หวังว่าวิญญาณเจ้า จะอร่อยกว่าเจ้าตุ่นที่หนีไปได้นะ";

						case 201:
								return "หนอยแน่ ฝากไว้ก่อนเถอะ นี่แค่ลองเชิงเท่านั้น";

						case 202:
								return "ครั้งหน้าเจ้าไม่มีทางผ่านไปได้ไกลกว่านี้แน่ๆ";

				}
						// Every case returns directly, so only unmatched codes such as 107 reach
						// this line.
						return null;
		}
}
