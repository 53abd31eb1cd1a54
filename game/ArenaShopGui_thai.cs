/*
 * Turns a text key into a fixed Thai message through one static switch. Only the keys listed there
 * produce text, and any other key gives back an empty string.
 */
using UnityEngine;

[System.Serializable]
public class ArenaShopGui_thai:MonoBehaviour{
	/// <summary>
	/// Keys match exactly and are case-sensitive. A null key matches no case and also yields the
	/// empty string, so an unknown key and a null key give the same result.
	/// </summary>
	public static string getMessage(string s){
		string output = string.Empty;

		switch (s){

			//owl
		case("LigerOpen"):output="พวกเจ้าต้องการกองหนุนเพิ่มอีกไหม?"; break;
		case("LigerClose"):output="ทีมเวิร์คที่ดีคือหนทางสู่ชัยชนะ อย่าลืมซะล่ะ!";break;
		case("FalconOpen"):output="พวกนายพร้อมจะไปรึยัง?";break;
		case("FalconClose"):output="ในสนามรบจริง... ไม่เคยมีคำว่ารอ";break;
		case("Owl1Open"):output="อยากให้พวกเราช่วยมั๊ยนายท่าน?";break;
		case("Owl1Close"):output="หึหึหึ เรื่องก่อกวนข้านี่ล่ะถนัดนัก";break;
		case("Owl2Open"):output="แผนบุกสายฟ้าแลบ? ข้าจะช่วยท่านเอง";break;
		case("Owl2Close"):output="ข้ารอดูสีหน้าของเจ้าพวกนั้นไม่ไหวแล้ว โฮะๆๆๆ";break;
		case("TowerPower"):output="เพิ่มการโจมตีของป้อมฝั่งเราขึ้น 50% ชั่วขณะหนึ่ง"; break;
		case("TowerBreak"):output="ส่งสายฟ้าไปทำลายป้อมของอีกฝั่งทั้งหมด"; break;
		case("TowerBarrier"):output="สร้างเกราะให้ป้อมของฝั่งเราทั้งหมดชั่วขณะหนึ่ง"; break;
		case("TowerFreeze"):output="หยุดการโจมตีของป้อมอีกฝั่งทั้งหมดชั่วขณะหนึ่ง"; break;
			
			//soldier
		case("LightLeopard"):output="ทหารติดเกราะและดาบหนัก ฝ่าดงข้าศึกด้วยร่างกายที่แข็งแกร่ง"; break;
		case("LightGolem"):output="โกเล็มแสงขนาดยักษ์ บดขยี้ศัตรูด้วยกำปั้นที่หนักหน่วง"; break;

		//end
		case("WhiteFlag"):output="ซื้อธงขาวยอมแพ้ เกมจบเมื่อทีมซื้อครบสามอัน";break;
			
		}

		// The grouping markers inside the switch have no effect on the result.
		return output;



	}

}
