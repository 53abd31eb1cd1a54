/// <summary>
/// Returns a Thai line for code 101 or 102, picked by the current character's Type string. That
/// string is read from CharacterData.current on each call, so the same code yields a different line
/// per character. Each of the two codes has lines for the same twelve type names.
/// </summary>
[System.Serializable]
public class M912_ArmyTraining_thai : UnityEngine.MonoBehaviour
{
	public static string getMessage(int code)
	{
		// Stays null for any code other than 101 and 102. It also stays null for a listed code
		// when the Type matches none of the twelve names.
		string message=null;
		switch(code)
		{
		case 101:
			{
				// Each case wraps its body in braces so both can declare their own local named
				// type. The == comparison is ordinal and case-sensitive, so "wolf" or "WOLF"
				// matches nothing and leaves message null.
				string type = CharacterData.current.Type;
				if(type == "Wolf")
					message = "ท่านโบลดาสฝากพวกเรามาฝึกให้พวกเจ้า";
				else if(type == "Bison")
					message = "โฮก (โบลดาสวานข้ามาฝึกให้พวกเจ้า)";
				else if(type == "Panda")
					message = "ท่านโบลดาสฝากข้ามาฝึกพวกเจ้า";
				else if(type == "Whale")
					message = "โบลดาสอยากให้ข้าฝึกให้พวกเจ้า";
				else if(type == "Cat")
					message = "โบลดาสวานให้ข้าฝึกให้พวกเจ้าให้หนักๆ";
				else if(type == "Chameleon")
					message = "ท่านโบลดาสฝากเรามาฝึกให้พวกเจ้า";
				else if(type == "Rabbit")
					message = "โบลดาสวานให้หนูมาฝึกให้";
				else if(type == "Mole")
					message = "โบลดาสอยากให้ข้ามาฝึกให้พวกเจ้า ตุ่น";
				else if(type == "Monkey")
					message = "โบลดาสอยากให้ข้าฝึกให้พวกเจ้า เจี๊ยก";
				else if(type == "Penguin")
					message = "โบลดาสอยากให้ข้าฝึกให้พวกเจ้า กวิ้น";
				else if(type == "Sheep")
					message = "โบลดาสอยากให้พวกเราฝึกให้";
				else if(type == "Bat")
					message = "โบลดาสอยากให้ข้าฝึกให้พวกเจ้า";
			}
			break;
		case 102:
			{
				// Reads Type again because the local from case 101 is scoped to that block and is
				// not visible here.
				string type = CharacterData.current.Type;
				if(type == "Wolf")
					message = "เข้ามาได้เลย ไม่ต้องเกรงใจ";
				else if(type == "Bison")
					message = "โฮกกก! (อย่าหาว่าข้ารังแกนะ!)   ";
				else if(type == "Panda")
					message = "เข้ามาเลยไม่ต้องกลัว ข้าจะออมมือให้";
				else if(type == "Whale")
					message = "ตีเข้ามาให้สุดแรงเลย วาฬ!";
				else if(type == "Cat")
					message = "หลบมีดข้าให้ดีๆ ล่ะ เมี้ยว";
				else if(type == "Chameleon")
					message = "เราจะต้องพร้อมสำหรับสงครามที่ใกล้เข้ามาแล้ว";
				else if(type == "Rabbit")
					message = "ออมมือให้หนูด้วยนา เดี๋ยวไม่คุ้มค่ายา";
				else if(type == "Mole")
					message = "หลบระเบิดข้าให้ดีๆ น้า";
				else if(type == "Monkey")
					message = "เข้ามาเลย ข้าจะออมมือให้ เจี๊ยก";
				else if(type == "Penguin")
					message = "แต่ห้ามให้ข้าใช้เวท แล้วข้าจะทำยังไง? กวิ้น";
				else if(type == "Sheep")
					message = "ถ้ารุนแรงไปบ้าง ขอโทษด้วยนะคะ";
				else if(type == "Bat")
					message = "ระวังนะ โหะๆ ราชินีจะลงทัณฑ์เขี่ยนพวกเจ้าแล้ว";
			}
			break;
		}
		return message;
	}
}
