/*
 * Maps codes 6021, 6022 and 6023 to fixed Thai lines through the static getMessage, and returns
 * null for any other code.
 */
using UnityEngine;

[System.Serializable]
public class M602_HighWayBlockade_thai : MonoBehaviour {
	public M602_HighWayBlockade_thai(){
	}
	public static string getMessage(int code){
		string message = null;
		switch(code){
		case 6021: message = "โฮกกก!! ทหารทั้งหลายหยุดเดี๋ยวนี้!";break;
		case 6022: message = "...ทหารเสือพวกนี้กำลังถูกใครสักคนควบคุมจิตใจอยู่";break;
		case 6023: message = "พวกเจ้ารีบไปช่วยในเมืองเถอะ ตรงนี้ให้ข้าจัดการเอง";break;
		}
		return message;
	}
}
