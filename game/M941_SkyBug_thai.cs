/*
 * Returns a fixed Thai line for each listed code through the static getMessage, in the groups
 * 101–104, 201–202 and 301–302. No case reads the current character. Any other code returns
 * string.Empty, the initial value of message.
 */
using UnityEngine;

[System.Serializable]

public class M941_SkyBug_thai : MonoBehaviour{  
public static string getMessage(int code)
{
	string message = string.Empty;
	switch (code)
	{
	case 101:
		message = "สกายบั๊กตัวนี้แหละที่เป็นต้นเหตุของฝนฟ้าคะนองแถบนี้";
		break;	
	case 102:
		message = "พอมันย้ายมาแถวทุ่งนอกเมืองแสง ทุกคนก็เดือดร้อนมาก";
		break;	
	case 103:
		message = "มีชาวบ้านโดนฟ้าผ่าก็เพราะมันหลายรายแล้ว";
		break;	
	case 104:
		message = "พวกท่านผู้กล้าช่วยรีบไล่มันไปที่อื่นทีเถอะ!";
		break;	
	case 201:
		message = "ระวัง พายุและสายฟ้าของมันให้ดีล่ะ";
		break;	
	case 202:
		message = "ฝนตกตลอดยังงี้ เมื่อไหร่ผ้าที่ข้าตากไว้จะแห้งล่ะ";
		break;	
	case 301:
		message = "สำเร็จแล้ว! ทีนี้ฝนฟ้าคะนองแถบนี้จะได้หมดไปซะที";
		break;	
	case 302:
		message = "ขอบคุณท่านผู้กล้า มากๆ เลย";
		break;	
	}
	return 	message;
}
}
