/*
 * Maps integer codes to Thai tutorial lines through the static getMessage, in two sets marked by
 * the comments below: codes 101 to 125 plus 1100, and codes 201 to 225 plus 2100. Within each set,
 * the tens digit picks a run of five (x01 to x05, x11 to x15, x21 to x25). Codes between runs,
 * like 106 or 120, return null.
 */
using UnityEngine;

[System.Serializable]
public class TutorialGui_thai : MonoBehaviour {

	public TutorialGui_thai () {}

	public static string getMessage ( int code) {
		string message = null;
		switch(code){
			//salariya
			case 101:{	message = "สวัสดีครับ คุณเป็นผู้กล้ามือใหม่รึเปล่า?";	break;	}
			case 102:{	message = "สวัสดี คุณเป็นผู้กล้ามือใหม่รึเปล่า?";	break;	}
			case 103:{	message = "สวัสดีครับ ต้องการความช่วยเหลือมั้ย?";	break;	}
			case 104:{	message = "สวัสดี กำลังต้องการความช่วยเหลือใช่มั้ย?";	break;	}
			case 105:{	message = "สวัสดี มีเรื่องอะไรสงสัยมั้ย?";	break;	}

			// Different codes can share identical text, as 111 and 113 do, so the code and not the
			// string tells entries apart.
			case 111:{	message = "อยากรู้เกี่ยวกับเรื่องอะไรล่ะ?";	break;	}
			case 112:{	message = "เลือกหัวข้อที่อยากรู้ได้เลย?";	break;	}
			case 113:{	message = "อยากรู้เกี่ยวกับเรื่องอะไรล่ะ?";	break;	}
			case 114:{	message = "สงสัยเกี่ยวกับเรื่องอะไรล่ะ?";	break;	}
			case 115:{	message = "สงสัยเกี่ยวกับเรื่องอะไรล่ะ?";	break;	}

			case 121:{	message = "สงสัยเกี่ยวกับเรื่องอะไรถามได้เลยนะ";	break;	}
			case 122:{	message = "สงสัยเกี่ยวกับเรื่องอะไรถามได้เลยนะ";	break;	}
			case 123:{	message = "อยากรู้เกี่ยวกับเรื่องอะไรถามได้เลยนะ";	break;	}
			case 124:{	message = "อยากรู้เกี่ยวกับเรื่องอะไรถามได้เลยนะ";	break;	}
			case 125:{	message = "ถ้ามีอะไรสงสัยก็มาถามได้ตลอดนะ";	break;	}

			// 1100 lies outside the three-digit runs of this set, and it returns the same string
			// as 2100.
			case 1100:{	message = "การเคลื่อนไหวหลบหลีกเป็นพื้นฐานสำคัญ";	break;	}

			//town
			case 201:{	message = "ขอต้อนรับเข้าสู่เมืองแห่งแสง";	break;	}
			case 202:{	message = "ขอต้อนรับเข้าสู่เมืองแห่งแสง";	break;	}
			case 203:{	message = "สวัสดี วันนี้ที่นี่ก็อากาศดีอีกแล้ว";	break;	}
			case 204:{	message = "อยากรู้เกี่ยวกับเรื่องอะไรล่ะ?";	break;	}
			case 205:{	message = "มีเรื่องอะไรสงสัยมั้ย";	break;	}

			case 211:{	message = "อยากรู้อะไรเกี่ยวกับเมืองมั้ย?";	break;	}
			case 212:{	message = "อยากรู้อะไรเกี่ยวกับเมืองมั้ย";	break;	}
			case 213:{	message = "อยากรู้อะไรเกี่ยวกับเมืองมั้ย?";	break;	}
			case 214:{	message = "อยากรู้อะไรเกี่ยวกับเมืองมั้ย?";	break;	}
			case 215:{	message = "อยากรู้อะไรเกี่ยวกับเมืองมั้ย?";	break;	}

			// All five codes from 221 to 225 return the same text.
			case 221:{	message = "อยากรู้เกี่ยวกับเรื่องอะไรถามได้เลยนะ";	break;	}
			case 222:{	message = "อยากรู้เกี่ยวกับเรื่องอะไรถามได้เลยนะ";	break;	}
			case 223:{	message = "อยากรู้เกี่ยวกับเรื่องอะไรถามได้เลยนะ";	break;	}
			case 224:{	message = "อยากรู้เกี่ยวกับเรื่องอะไรถามได้เลยนะ";	break;	}
			case 225:{	message = "อยากรู้เกี่ยวกับเรื่องอะไรถามได้เลยนะ";	break;	}

			// This is the highest code here; the switch has no default, so every other value
			// leaves message null.
			case 2100:{	message = "การเคลื่อนไหวหลบหลีกเป็นพื้นฐานสำคัญ";	break;	}
		}
		// Returns the matched literal, or null when nothing matched.
		return message;
	}
}
