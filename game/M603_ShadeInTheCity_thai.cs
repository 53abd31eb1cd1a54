/*
 * Looks up Thai lines for codes 6031 to 6043 through the static getMessage. The in-code labels
 * group them into lines for a pigeon, lines for shadows and a line near a walrus. Codes outside
 * that span give null.
 */
using UnityEngine;

[System.Serializable]
public class M603_ShadeInTheCity_thai : MonoBehaviour {
	
	public M603_ShadeInTheCity_thai(){
	}
	public static string getMessage(int code){
		string message = null;
		switch(code){
		//Pigeon
		case 6031: message = "ฝากช่วยชาวเมืองด้วย เพื่อนข้าโดนอะไรเข้าสิงซะแล้ว";break;
		case 6032: message = "จู่ๆ พวกเงา ก็บุกเข้ามาเต็มเมืองเลย!"; break;
		//Shadow
		case 6033: message = "หาเจอด้วย เก่งจัง อุตส่าห์มาซ่อน";break;
		case 6034: message = "ข้า... กลัวผีที่สุด ไม่งั้นได้เห็นดีกันแน่";break;
		case 6035: message = "มาช่วยฉันแล้วเรอะ ปล่อยให้รอตั้งนาน";break;
		case 6036: message = "ขอบใจ อย่าลืมมาอุดหนุนเวลาร้านเปิดด้วยนะ";break;
		case 6037: message = "อาหารยังไม่สุก ไปช่วยคนอื่นเถอะ";break;
		case 6038: message = "จะพาข้าไปไหน!? มีหมายจับรึเปล่า!?";break;
		case 6039: message = "ขอบใจมาก ถ้าข้าไม่ลืมจะเพิ่มแรงค์ให้นะ";break;
		case 6040: message = "ถ้าข้าไปอยู่กับพวกเงาแล้วจะได้ขึ้นเงินเดือนมั้ยนะ";break;
		case 6041: message = "ขอบคุณค่ะ ไว้เดี๋ยวให้ชิมฟรีเยอะๆ นะ";break;
		case 6042: message = "ขอบคุณค่ะที่ช่วย"; break;
		//MessageNearWalrus
		case 6043: message = "รีบๆ ช่วยแร็คคูนตรงนั้นที ข้าจะไม่ไหวแล้ว!";break;
		}
		return message;
	}
}
