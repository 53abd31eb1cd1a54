/// <summary>
/// Returns one of twelve character-specific Thai lines for code 101 or 102. The line is chosen by
/// comparing CharacterData.current.Type against fixed type names. Because the Type is read fresh on
/// each call, the 101 line and the 102 line follow whatever character is current when each is
/// requested. Any other code, or a Type outside the twelve names, gives null.
/// </summary>
[System.Serializable]
public class M913_CarrierSite_thai : UnityEngine.MonoBehaviour
{
	public static string getMessage(int code)
	{
		// The null default is what callers get for unknown codes and unmatched types alike. They
		// cannot tell those two cases apart from the result.
		string message=null;
		switch(code)
		{
		case 101:
			{
				// The first matching name wins. The twelve names are distinct, so reordering the
				// chain changes no result; only an added or renamed type does.
				string type = CharacterData.current.Type;
				if(type == "Wolf")
					message = "นั่นน่ะรึ...ยานขนส่งของพวกจักรกล?";
				else if(type == "Bison")
					message = "โฮก! (ตัวอะไรอ่ะ!?)";
				else if(type == "Panda")
					message = "ฮึ่ม...ซ่องสุมกำลังไว้เยอะขนาดนี้เชียวรึ ";
				else if(type == "Whale")
					message = "โอ้! ตัวอะไรใหญ่กว่าวาฬอีก! ";
				else if(type == "Cat")
					message = "ไอ้นี่สินะที่พาพวกเครื่องจักรข้ามรอยแตกของโลกมา..";
				else if(type == "Chameleon")
					message = "ยานขนส่งงั้นรึ? อย่างนี้นี่เอง... ";
				else if(type == "Rabbit")
					message = "เหวอ~! นี่มัน! เป็นกองทัพเลยนี่นา!";
				else if(type == "Mole")
					message = "โอ้ว~ นี่มัน...ยานขนส่งของพวกหุ่นสินะ! ";
				else if(type == "Monkey")
					message = "โหย ตัวอะไรนี่ใหญ่จัง เจี๊ยก!";
				else if(type == "Penguin")
					message = "ไอ้นี่สินะที่พาพวกเครื่องจักรข้ามรอยแตกของโลก";
				else if(type == "Sheep")
					message = " ถ้าเราทำลายเครื่องจักรขนาดใหญ่นั่น...";
				else if(type == "Bat")
					message = " ฮึ! ตัวที่พาพวกเครื่องจักรข้ามรอยแตกของโลกคือเจ้านี่เอง";
			}
			break;
		case 102:
			{
				// Several strings in this block keep leading or trailing spaces verbatim. A caller
				// that shows them directly displays that padding.
				string type = CharacterData.current.Type;
				if(type == "Wolf")
					message = " ถ้าทำลายเจ้านั่นซะ ก็จะตัดกำลังพวกมันไปได้เยอะสินะ";
				else if(type == "Bison")
					message = "ฮูมมมม (แก! เป็นคนพาเจ้าพวกนั้นมางั้นรึ!?)   ";
				else if(type == "Panda")
					message = " ที่นี่ไม่ใช่ที่ของเจ้า!ออกไปจากดินแดนนี้ซะ! ";
				else if(type == "Whale")
					message = "แถมยังอมตัวไว้ได้ตั้งเยอะ เจ๋งจัง วาฬ!";
				else if(type == "Cat")
					message = "คิดผิดซะแล้วที่จะมาแย่งที่นอนของชั้น เมี้ยว!";
				else if(type == "Chameleon")
					message = "เปล่าประโยชน์ที่จะสู้ตรงๆ ซุ่มจัดการเจ้าตัวใหญ่ก่อนดีกว่า";
				else if(type == "Rabbit")
					message = "จะยิงเข้ามั้ยน้าเรา";
				else if(type == "Mole")
					message = "เท่ชะมัด! อยากมีมั่งจัง! ตุ่น!";
				else if(type == "Monkey")
					message = "ถ้าเราหยุดมันได้ เราน่าจะตัดกำลังไปได้เยอะสินะ";
				else if(type == "Penguin")
					message = "คิดผิดซะแล้วที่มาถึงนี่ กวิ้นๆๆๆ!";
				else if(type == "Sheep")
					message = " หวังว่าพวกเค้าจะล่าถอยซะที จะได้ไม่ต้องมีสงคราม";
				else if(type == "Bat")
					message = "แม่จะตบกลับไปอีกฝากเดี๋ยวนี้แหละ!";
			}
			break;
		}
		return message;
	}
}
