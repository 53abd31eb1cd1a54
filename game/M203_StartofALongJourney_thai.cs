using UnityEngine;

public class M203_StartofALongJourney_thai : MonoBehaviour {


    public static string getMessage(int code)
	{
		string msg = null;
		switch(code)
		{
		// 2031 is the only cue here. Every other code returns null.
		case 2031: 
            msg = "ระวังตัวด้วยนะ จากตรงนี้ไปเป็นถิ่นของพวกแมลงแล้ว";
			break;
			
			default:
				
				break;
		}
		
		return msg;
	}
}
