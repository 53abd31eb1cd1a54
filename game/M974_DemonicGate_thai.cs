/// <summary>
/// Static code-to-text lookup holding Thai lines for codes 101 to 107 and 201 to 202; getMessage is
/// static, so calling it needs no instance of the MonoBehaviour.
/// </summary>
[System.Serializable]
public class M974_DemonicGate_thai : UnityEngine.MonoBehaviour
{
		public static string getMessage(int code)
		{
				switch (code)
				{
						case 101:
								return "(…เอาล่ะ ดูสิว่าคราวนี้จะโผล่ไปเจออะไรบ้าง)";

						case 102:
								return "(เสี่ยงที่สุด จริงๆ คือเชื่อเครื่องมือตุ่นนี่ล่ะ)";

						case 103:
								return "(เฮ้ นี่มันประตูอะไรเนี่ย)";

						case 104:
								return "โฮะๆๆๆๆๆ";

						case 105:
								return "สวัสดีจ้า เจ้าตัวจ้อย ฉันคือแม่มดเมนาลิซ่า";

						case 106:
								return "พวกเดเมี่ยนพูดถูก มีตัวอะไรหลุดเข้ามาจากอีกมิติจริงๆ ด้วย";

						case 107:
								return "วิญญาณเจ้าจะเป็นส่วนผสมชั้นดีสำหรับยาเสน่ห์เลย!";

						case 201:
								return "โฮะๆๆๆ แปลกจริงๆ ทำไมเจ้าไม่หลงเสน่ห์ข้าล่ะเนี่ยย";

						case 202:
								return "ระวังด้วยนะ ตอนนี้เมืองปิศาจกำลังจัดกิจกรรมล่าพวกเจ้าเลย!";

				}
						// Any unlisted code, such as 108 or 200, falls through the switch and
						// returns null, so a caller that uses the result as text gets null.
						return null;
		}
}
