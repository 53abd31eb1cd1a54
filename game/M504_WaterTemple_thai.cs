/*
 * Returns a single Thai status line for code 5041 from the static getMessage, and null for every
 * other code.
 */
using UnityEngine;

[System.Serializable]
public class M504_WaterTemple_thai : MonoBehaviour {
	public M504_WaterTemple_thai(){
	}
	public static string getMessage(int code){
		string message = null;
		switch(code){
			//Whale Status Message
			case 5041: message = "รูปปั้นของ FirstWhale โมวา"; break;
		}
		return message;
	}
}
