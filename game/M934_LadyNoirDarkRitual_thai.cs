/*
 * Looks up a Thai dialogue line for a numeric code through the static getMessage. The codes are
 * 1001, 1002 and 1011 through 1019, and every other value, including 1003 to 1010, returns
 * String.Empty. Codes 1001, 1002 and 1016 choose a line by matching CharacterData.current.Type
 * against twelve exact labels, with no default. The rest are fixed lines. There are no fields, so
 * calls share no state.
 */
using UnityEngine;

[System.Serializable]
public class M934_LadyNoirDarkRitual_thai : MonoBehaviour
{
    public M934_LadyNoirDarkRitual_thai() : base()
    {
    }
    /// <summary>
    /// The result comes straight from the switch, with no caching. For example, getMessage(1011)
    /// always returns the same line, while getMessage(1005) returns String.Empty.
    /// </summary>
    public static string getMessage(int code)
    {
        // Initialising to String.Empty guarantees a non-null result even when neither the code nor
        // the character type matches.
        string wrd = System.String.Empty;
        int num = code;
        switch (num)
        {
            case 1001:
            {
                // Type is read only in the character-dependent codes. Because this inner switch
                // has no default, a Type outside the twelve labels makes code 1001 return
                // String.Empty.
                string nm = CharacterData.current.Type;
                switch (nm)
                {
                    case "Wolf":
                    {
                        wrd = "...ปราสาทเงาเริ่มพังทลายเพราะขาดเทพเงาซินะ";
                        break;
                    }
                    case "Bison":
                    {
                        wrd = "โฮก!!(เกิดอะไรขึ้นกับปราสาทกัน!?)";
                        break;
                    }
                    case "Panda":
                    {
                        wrd = "เมื่อไร้ซึ่งเทพเงา ดินแดนแห่งนี้ก็อยู่ไม่ได้...";
                        break;
                    }
                    case "Whale":
                    {
                        wrd = "ทำไมที่นี้ถึงเละแบบนี้ล่ะ วาฬ!";
                        break;
                    }
                    case "Cat":
                    {
                        wrd = "ทำไมปราสาทของเทพเงาถึงเป็นแบบนี้ล่ะ เหมียว! ";
                        break;
                    }
                    // The label is "Chameleon", matched exactly and case-sensitively against Type.
                    case "Chameleon":
                    {
                        wrd = "แม้แต่ที่นี้ก็เริ่มเสื่อมโทรมเพราะขาดเทพซินะ...";
                        break;
                    }
                    case "Rabbit":
                    {
                        wrd = "ว้าย ทำไมปราสาทของเทพงานถึงเละแบบนี้ หง่า.....";
                        break;
                    }
                    case "Mole":
                    {
                        wrd = "จ้าก! ใครมาวางระเบิดปราสาทของท่านเซร่ารึเปล่าเนี้ย!";
                        break;
                    }
                    case "Monkey":
                    {
                        wrd = "เกิดอะไรขึ้นกับที่นี้กันนะ เจี๊ยก!";
                        break;
                    }
                    case "Penguin":
                    {
                        wrd = "เกิดอะไรขึ้นกันเนี้ย กวิ้น!";
                        break;
                    }
                    case "Sheep":
                    {
                        wrd = "...ทำไมปราสาทของท่านเซร่าถึงกลายเป็นแบบนี้ล่ะ?";
                        break;
                    }
                    case "Bat":
                    {
                        wrd = "เหอะ ได้ยินว่ามีค้างคาวตัวอื่นมาตั้งตัวเป็นใหญ่อยู่ที่นี่";
                        break;
                    }
                }
                break;
            }
            case 1002:
            {
                // Code 1002 uses the same twelve labels and the same no-default rule as 1001.
                string nm2 = CharacterData.current.Type;
                switch (nm2)
                {
                    case "Wolf":
                    {
                        wrd = "แต่นี้ก็ไม่ใช่เวลามาคิดเรื่องพวกนี้ เราต้องหยุดพวกลัทธิเงาให้ได้!";
                        break;
                    }
                    case "Bison":
                    {
                        wrd = "โฮก!!(หรือพวกลัทธิเงาจะเป็นบ้าไปหมดแล้ว!?)";
                        break;
                    }
                    case "Panda":
                    {
                        wrd = "ถ้าอย่างนั้นลัทธิเงา จะพยายามเรียกเทพเงากลับมางั้นหรือ!?";
                        break;
                    }
                    case "Whale":
                    {
                        wrd = "หรือเพราะว่าพิธีกรรมของพวกลัทธิเงานะ";
                        break;
                    }
                    case "Cat":
                    {
                        wrd = "แบบนี้ของที่ฉันเล็งไว้ตอนคราวที่แล้วก็เละเทะหมดซิ! ";
                        break;
                    }
                    case "Chameleon":
                    {
                        wrd = "ไม่รู้ว่าพวกลัทธิเงาคิดจะทำอะไรแต่เราต้องหยุดไว้ให้ได้!";
                        break;
                    }
                    case "Rabbit":
                    {
                        wrd = "แบบนี้ก็คงไม่มีอะรพอเอาไปขายได้แล้วละมั้ง.....";
                        break;
                    }
                    case "Mole":
                    {
                        wrd = "หรือว่าจะเป็นเพราะ นุ้คที่เราเผลอลืมทิ้งไว้เมื่อตอนนั้น...";
                        break;
                    }
                    case "Monkey":
                    {
                        wrd = "หรือเพราะว่าพวกเราจัดการกับเทพเงาไปกันนะ เจี๊ยก";
                        break;
                    }
                    case "Penguin":
                    {
                        wrd = "เพราะพวกเราจัดการเทพเงาไปซินะ กวิ้น!";
                        break;
                    }
                    case "Sheep":
                    {
                        wrd = "...เพราะว่าท่านเซร่าไม่อยู่แล้วปราสาทเลยกลายเป็นแบบนี้ซินะ";
                        break;
                    }
                    case "Bat":
                    {
                        wrd = "มาลองดูกันสิ ว่าใครจะแจ๋วไปกว่าชั้นได้ โฮะๆๆๆ";
                        break;
                    }
                }
                break;
            }
            case 1011:
            {
                // Codes 1011 through 1015 are fixed lines that ignore the character type.
                wrd = "โอม ข้าขอสาปแช่งเหล่ากองทัพแสง ที่บังอาจมาลบหลู่ท่านเทพเงา";
                break;
            }
            case 1012:
            {
                wrd = "ขอให้พวกมันพบแต่ความพินาศ ย่อยยับ  อับปาง";
                break;
            }
            case 1013:
            {
                // Each code returns its own line. Even when one line seems to run on into the
                // next, getMessage never concatenates them.
                wrd = "ให้เจ้าโบลดาสและกองทัพมันท้องเสียระหว่างสู้ และ...";
                break;
            }
            case 1014:
            {
                wrd = "หยุดนะ!";
                break;
            }
            case 1015:
            {
                wrd = "นึกว่าใครที่แท้ก็เหล่าผู้กล้าจากกองทัพเทพแสงเองเรอะ";
                break;
            }
            case 1016:
            {
                // Code 1016 is the third character-dependent code, with the same twelve labels and
                // no default, so an unlisted Type gives String.Empty.
                string nm3 = CharacterData.current.Type;
                switch (nm3)
                {
                    case "Wolf":
                    {
                        wrd = "เทพเงาไม่อยู่แล้ว ลัทธิเจ้าหมดอนาคตแล้ว";
                        break;
                    }
                    case "Bison":
                    {
                        wrd = "โฮก!!(อย่ามัวแต่ใช้คำสาปไร้สาระ มาสู้กันดีกว่า!)";
                        break;
                    }
                    case "Panda":
                    {
                        wrd = "คำสาปพวกนั้นทำอะไรข้าไม่ได้หรอก เพราะข้ามีรีซีส!";
                        break;
                    }
                    case "Whale":
                    {
                        wrd = "สาปอะไรก็สาปได้แต่อย่าแช่งให้ท้องเสีย มันเสียดายของนะวาฬ";
                        break;
                    }
                    case "Cat":
                    {
                        wrd = "คำสาปงี่เง่าแบบนั้นทำอะไร พวกเราไม่ได้หรอก เหมียว ";
                        break;
                    }
                    case "Chameleon":
                    {
                        wrd = "ยอมแพ้ซะดีๆ พิธีกรรมของพวกแกล้มเหลวแล้ว!";
                        break;
                    }
                    case "Rabbit":
                    {
                        wrd = "(สาปให้ท้องเสียงั้นเหรอ ถ้างั้นยาของเราก็จะขายได้เยอะเลยซิ)";
                        break;
                    }
                    case "Mole":
                    {
                        wrd = "ฉันไม่ยอมให้พิธีกรรมนี้สำเร็จหรอกนะ ตุ่น!";
                        break;
                    }
                    case "Monkey":
                    {
                        wrd = "นึกว่าจะปลุกท่านเซร่ากลับมา แต่นี้สาปเราให้ท้องเสียเองหรอ เจี๊ยก";
                        break;
                    }
                    case "Penguin":
                    {
                        wrd = "เพราะสู้พวกเราไม่ได้เลยคิดจะใช้คาถาซินะ กวิ้น!";
                        break;
                    }
                    case "Sheep":
                    {
                        wrd = "พวกเราเป็นสัตว์หางเหมือนกันอย่าทำร้ายกันเลยนะคะ";
                        break;
                    }
                    case "Bat":
                    {
                        wrd = "เจ้าทำชั้นผิดหวังจริงๆ ตายซะเถอะยะ! -*-";
                        break;
                    }
                }
                break;
            }
            case 1017:
            {
                // Codes 1017 through 1019 return fixed lines again.
                wrd = "ชิชะ เจ้าคงยังไม่รู้หรอกว่าเทพเงาไม่มีวันตาย";
                break;
            }
            case 1018:
            {
                wrd = "เงาและความมืดนั้นสถิตอยู่ทุกที่ เมื่อใดแสงมืดลงแล้วท่านจะกลับมา";
                break;
            }
            case 1019:
            {
                wrd = "พวกแกมาก็ดีแล้ว ข้าจะจัดการพวกแกสังเวยท่านเทพเงาซะเลย!";
                break;
            }
        }
        // All cases funnel into this one return.
        return wrd;
    }
    /// <summary>
    /// Main is empty; getMessage does not use it.
    /// </summary>
    public void Main()
    {
    }
}
