/// <summary>
/// Maps numeric dialogue codes to fixed Thai strings through one static lookup; codes 101 to 104
/// and 201 to 202 have text, and every other code yields null.
/// </summary>
[System.Serializable]
public class M974_DeliverancePass_thai : UnityEngine.MonoBehaviour
{
		public static string getMessage(int code)
		{
				switch (code)
				{
						case 101:
								return "(…เอื่ม นี่มันตัวอะไรกันเนี่ย)";

						case 102:
								return "ฮ่าๆ พวกข้าว่าแล้วว่าเจ้าจะต้องกลับมาอีก";

						case 103:
								return "แม้แต่พวกดูฟ ปิศาจชั้นต่ำสุุด ยังอยากลองชิมเนื้อเจ้าเลย";

						case 104:
								return "ข้าจะขอดู หน่อยว่าเจ้าจะต่อกรกับพวกมันได้แค่ไหน";

						case 201:
								return "เก่งๆๆ แต่อย่าเพิ่งลำพองใจไปล่ะ";

						case 202:
								return "คราวหน้า พวกข้าเตรียมปาร์ตี้ไว้ต้อนรับเจ้าแล้ว!";

				}
						// Reached only when no case matched, since every case returns at once.
						return null;
		}
}
