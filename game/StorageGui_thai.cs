/*
 * Maps integer codes to short Thai message strings through one static lookup, getMessage, so
 * callers need no instance of the component. The codes form twelve blocks of five, numbered block
 * times 100 plus 1 to 5, from 101 to 105 up to 1201 to 1205. No state is kept, so calls can come
 * in any order, and a code outside these sixty returns null.
 */
using UnityEngine;

[System.Serializable]
public class StorageGui_thai : MonoBehaviour {

	/// <summary>
	/// Empty constructor. The class has no fields, so getMessage behaves the same whether or not an
	/// instance exists.
	/// </summary>
	public StorageGui_thai () {}

	/// <summary>
	/// Returns the Thai string stored for code, or null when no case matches. The hundreds part
	/// picks the block and the last digit picks the entry: 1203 gives block 12, entry 3, which has
	/// a case below, while 1206 or 0 falls through every case.
	/// </summary>
	public static string getMessage ( int code) {
		// Starts as null, so an unmatched code, including any negative one, reaches the return
		// unchanged.
		string message = null;
		// Each case only assigns and breaks, and there is no default branch, which is why unknown
		// codes yield null.
		switch(code){
			case 101:{	message = "เอาล่ะ เก็บของซักหน่อยดีกว่า";		break;	}
			case 102:{	message = "มีอะไรเอาไปใช้ประโยชน์ได้อีก?";	break;	}
			case 103:{	message = "ขอข้าเตรียมตัวให้พร้อมก่อน";	break;	}
			case 104:{	message = "อืม.......";	break;	}
			case 105:{	message = "ใครเอากระดูกมาทิ้งไว้แถวนี้เนี่ย??";	break;	}

			// The second block, 201 to 205, repeats the five-entry layout used by every hundred up
			// to 1200.
			case 201:{	message = "โฮก!";	break;	}
			case 202:{	message = "อยู่ไหน!!ของข้า!!";	break;	}
			case 203:{	message = "เจ้านี่ยังใช้ได้ดีอยู่เลย!";	break;	}
			case 204:{	message = "ฟุดฟิดๆ หืม!!??";	break;	}
			case 205:{	message = "หิว!!!";	break;	}

			case 301:{	message = "เก็บของที่ไม่ได้ใช้ดีกว่า";		break;	}
			case 302:{	message = "ข้าวของพะรุงพะรัง คอยแต่จะเป็นตัวถ่วง";	break;	}
			case 303:{	message = "คืนนี้นอนในกล่องดีกว่า...";	break;	}
			case 304:{	message = "น้ำมันมวยหายไปไหนแล้ว?";	break;	}
			case 305:{	message = "ของที่ไม่จำเป็น...ต้องทิ้งไปเสียบ้าง";	break;	}

			case 401:{	message = "ได้เวลาเก็บของแล้ว!";		break;	}
			case 402:{	message = "โอ๊ย!ทำกล่องให้มันใหญ่กว่านี้ไม่ได้รึไงนะ!";	break;	}
			case 403:{	message = "อยู่ตรงไหนนะ?";	break;	}
			case 404:{	message = "งั่ม...งั่ม...ซู้ด";	break;	}
			case 405:{	message = "อยากได้กล่องใหญ่ๆกว่านี้จัง~";	break;	}

			case 501:{	message = "เก็บของๆๆ";		break;	}
			case 502:{	message = "อืมมมม";	break;	}
			case 503:{	message = "สมบัติของฉัน หึๆๆ";	break;	}
			case 504:{	message = "ต้องเช็คซักหน่อย!";	break;	}
			case 505:{	message = "อันนี้เริ่มจะเน่าแล้วแฮะ...";	break;	}

			case 601:{	message = "เฮ้อ ได้เอามาเก็บซะที";		break;	}
			case 602:{	message = "ต้องทำลูกธนูเพิ่มแล้วสินะ";	break;	}
			case 603:{	message = "มีอะไรหายไปรึเปล่าเนี่ย?";	break;	}
			case 604:{	message = "ของที่ยังขาดมีอะไรบ้างนะ...อืม~";	break;	}
			case 605:{	message = "จัดของซักหน่อยดีกว่าเรา";	break;	}

			case 701:{	message = "เฮ้อ~เก็บในกระเป๋าไม่พอจริงๆ";		break;	}
			case 702:{	message = "เก็บของซะหน่อยดีกว่าเนอะ";	break;	}
			case 703:{	message = "อันนั้นก็ดี อันนี้ก็เสียดาย~ ฮือๆ";	break;	}
			case 704:{	message = "หลอดแก้ว...ตัวทำละลาย...อืม~";	break;	}
			case 705:{	message = "ต้องตรวจเช็คสต็อคซะที";	break;	}

			case 801:{	message = "เก็บของดีกว่า!";		break;	}
			case 802:{	message = "ต้องหาดินปืนเพิ่มซะแล้วสิ";	break;	}
			case 803:{	message = "อยู่ไหน! อยู่ไหน!?";	break;	}
			case 804:{	message = "เหวอ!น้ำมันเครื่องหกอ่ะ!";	break;	}
			case 805:{	message = "*กุกกักกุกกัก*";	break;	}

			case 901:{	message = "เก็บของกันดีกว่า!";		break;	}
			case 902:{	message = "มิเกะ!เดี๋ยวก็ขังนายไว้ในกล่องซะเลย!";	break;	}
			case 903:{	message = "เจี๊ยก~ เจี๊ยก~";	break;	}
			case 904:{	message = "กล้วยเน่าซะละ...เสียดายอ่ะ~";	break;	}
			case 905:{	message = "อย่าซนนักเซ่! มิเกะ!";	break;	}

			case 1001:{	message = "ว่าจะเก็บของซักหน่อย";		break;	}
			case 1002:{	message = "เหนื่อยๆๆ";	break;	}
			case 1003:{	message = "ไอ้นั่น! ไปไหน!? หาไม่เจออ่ะ!?";	break;	}
			case 1004:{	message = "หึหึหึ";	break;	}
			case 1005:{	message = "หวังว่าคงไม่มีแมวขโมยผ่านมาแถวนี้นะ ฮึ่ม";	break;	}

			case 1101:{	message = "เหนื่อยจัง~";		break;	}
			case 1102:{	message = "เริ่มจะรกซะแล้วสิ";	break;	}
			case 1103:{	message = "อืม~ อยู่ไหนน้า";	break;	}
			case 1104:{	message = "ต้องเก็บของซักหน่อย";	break;	}
			case 1105:{	message = "ขอแวะเก็บของก่อน";	break;	}

			// This is the last block: anything from 1206 up returns null.
			case 1201:{	message = "จัดการกับของซักหน่อยดีกว่า";		break;	}
			case 1202:{	message = "ขอจัดของให้เนี๊ยบนิ้งซะหน่อยเถอะ";	break;	}
			case 1203:{	message = "อะไรกันเนี่ย!?เลอะฝุ่นหมดเลย!!";	break;	}
			case 1204:{	message = "ยังอยู่ครบดีมั๊ยนะ?";	break;	}
			case 1205:{	message = "เฮ้อ~ คนให้ของขวัญเยอะจริงๆ เลย";	break;	}
		}
		return message;
	}
}
