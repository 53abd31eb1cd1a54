using UnityEngine;

[System.Serializable]
public class M902_MadVegetables_thai : MonoBehaviour
{
    public static string getMessage(int code){
        string showString=null;
        switch(code){
        case 101:
            showString = "เย้ย ฉันขอให้ท่านเร็กกุหาวิธีทำให้พวกผักแข็งแรงขึ้น..";
            break;
        case 102:
            showString = "แต่นี่มันแข็งแรงเกินไปแล้ว มันต่อยฉันตาเขียวเลย!";
            break;
        case 103:
            showString = "ช่วยจับพวกมันกลับไปหาท่านเร็กกุทีสิ";
            break;
        case 104:
            showString = "สงสัยจริงๆ ท่นเร็กกุเอายาอะไรให้พวกมันกินเนี่ย!?";
            break;

        

        // After 104 the next case is 201, so codes 105 to 200 return null; 201 and 202 form a
        // second two-line block.
        case 201:
            showString = "ฮู้ อย่างนี้พวกผักน่าจะรอดจากสงครามไปได้จริงๆ ด้วย";
            break;
        case 202:
            showString = "อาจจะเป็นพวกเราที่ไม่รอดแทนก็ได้นะ";
            break;
        }

        return showString;


    }
}
