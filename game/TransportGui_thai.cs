/*
 * Looks up one of eight Thai lines by integer code through the static getMessage: 101, 201 and
 * 202, and 301 to 305.
 */
using UnityEngine;

[System.Serializable]
public class TransportGui_thai : MonoBehaviour {

	public TransportGui_thai () {}

	public static string getMessage ( int code) {
		string message = null;
		switch(code){
			//idle
			case 101:{	message = "อยากบินไปไหน บอกมาเลย!";		break;	}

			//air
			case 201:{	message = "ความเร็วเป็นหนึ่ง ความปลอดภัยไม่รู้ กาซ่า!";	break;	}
			case 202:{	message = "เครื่องจะออกแล้ว กาซ่า!";	break;	}

			//thai
			case 301:{	message = "อยากไปไหนนึกถึงกาซ่าแอร์ไลน์!";	break;	}
			case 302:{	message = "สายการบินกาซ่า พร้อมรับใช้เสมอ";	break;	}
			case 303:{	message = "บริการทุกระดับประทับใจ กาซ่าแอร์ไลน์";	break;	}
			case 304:{	message = "ท้องฟ้าคือความฝันของตุ่นทุกตัว!";	break;	}
			case 305:{	message = "สักวันเราจะไปให้ถึงดวงจันทร์!";	break;	}
		}
		// Codes with no case, such as 102 or 203, return null.
		return message;
	}
}
