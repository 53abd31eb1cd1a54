/*
 * Returns one of two Thai shop notices, 100 on opening and 200 on closing, and null for any other
 * code.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MallGui_thai : MonoBehaviour {
	//class and func
	public static string getMessage(int code) {
		string str = null;
		switch(code) {
		case 100:
			str = "ร้านกระต่ายเปิดแล้วค่า";
			break;
		case 200:
			str = "ปิดร้านแล้วค่ะ วันหลังมาอุดหนุนใหม่นะ";
			break;
		}
		return str;
	}
}
