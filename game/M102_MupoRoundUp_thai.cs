/*
 * Returns the Thai line for a dialogue code through a static switch, or null when the code has no
 * case.
 */
using UnityEngine;

[System.Serializable]
public class M102_MupoRoundUp_thai : MonoBehaviour {
	
	public static string getMessage(int code){
		string returnString = null;
		switch (code) {
			case 101:
				returnString = "สวัสดี ขอต้อนรับสู่ฟาร์มมูโป้ ฮูกๆ";
				break;
			case 102:
				returnString = "วันนี้ พวกผู้กล้าฝึกหัดจะมาช่วยชั้นทำงานใช่มั้ย";
				break;
			case 103:
				returnString = "งั้นช่วยต้อนพวกมูโป้เข้าคอกให้ทีสิ ฮูก";
				break;
			// Codes are grouped by hundreds (101 to 103, 201 to 202, and 301), and values between
			// groups return null.
			case 201:
				returnString = "ตีก้นมูโป้เบาๆ แล้วไล่เข้าคอกให้ที";
				break;
			case 202:
				returnString = "ระวังอย่าให้มูโป้ล้มบาดเจ็บนะ";
				break;
			case 301:
				returnString = "ครบแล้วนี่ ขอบใจมาก ฮูกๆ";
				break;
		}
		return returnString;
	}
}
