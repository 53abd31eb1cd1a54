/// <summary>
/// Maps shout codes to Thai lines in three runs of five: 11–15, 21–25 and 31–35. The tens digit
/// selects the run and the units digit the line within it.
/// </summary>
[System.Serializable]
public class M914_GuildUnderAttack_thai : UnityEngine.MonoBehaviour
{
	public static string getMessage(int code)
	{
		// Unlike the null default in the other lookups here, this one starts at string.Empty. An
		// unknown code such as 16 or 36 therefore yields "", so a length check reads zero instead
		// of hitting a null reference.
		string message=string.Empty;
		switch(code)
		{
		case 11:
			message="คิดจะมารุกรานได้ง่ายๆ ก็มาเลย!";
			break;
		case 12:
			message="มามะ~ มาให้ป่นแล้วหลอมใหม่ซะดีๆ";
			break;
		case 13:
			message="อยากเป็นเศษเหล็กก็เข้ามาเลย!";
			break;
		case 14:
			message="ฮ่าๆ ทุบหุ่นนี่สนุกกว่าทุบตุ่นจริงๆ";
			break;
		case 15:
			message="หนังข้าเหนียว คิดว่าจะเขี้ยวได้ก็ลองดู";
			break;
		case 21:
			message="ใครก็ได้ช่วยไปตามคุณโบดาสที!";
			break;
		case 22:
			message="คุณผู้กล้าช่วยไล่หุ่นพวกนี้ทีคร๊าบ~!";
			break;
		case 23:
			message="ถึงจะชื่อแพนด้าแต่เค้าไม่ได้ฝึกมวยมาน๊า~!";
			break;
		case 24:
			message="เค้าสู้คนนะ แว๊กกก! เค้าล้อเล่นๆ";
			break;
		case 25:
			message="หว๊าย~ มันมาทางนี้แล้ว";
			break;
		case 31:
			message="ฮูกๆ เจ้าค่าเอ้ย ไฟจะไหม้หมดแล้ว!";
			break;
		case 32:
			message="มาเอายาได้นะ แต่ช่วยไล่หุ่นพวกนี้ที!";
			break;
		case 33:
			message="อาเข้ อาด้าแดง ช่วยอั๊วด้วย!";
			break;
		case 34:
			message="อาป๊าซินฟู! ลื้อมัวไปหลีสาวอยู่ไหน!?";
			break;
		case 35:
			message="ไอ๊หย๊า!! หลินหลินจะซี้เลี้ยวอ่า!";
			break;
		}
		return message;
	}
}
