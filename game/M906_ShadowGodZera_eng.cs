/*
 * Returns the English line for one of four codes, 201 to 204, through a static switch with no
 * instance state; any other code, including 101 or 205, yields null.
 */
using UnityEngine;

[System.Serializable]
public class M906_ShadowGodZera_eng : MonoBehaviour {

    public static string getMessage( int code )
    {
        string result = null;
        switch( code )
        {
            case 201:
                result =  "Ah, that's the part of the Ancient god!";
                break;
            case 202: 
                result =  "A Truth is a Lie. A Lie is a truth. What you see might be delusive.";
                break;
            case 203: 
                result = "You heroes of Light, you are really good to reach this point.";
                break; 
            case 204: 
                result = "If you think you can destroy the god's plan, try it!";
                break;
        }
        return result;
    }

}
