/*
 * Returns the Thai line for a dialog code of this quest from one static switch and keeps no state
 * between calls. Codes sit in the blocks 1511–1513, 1521–1524, 1531–1537, 1551–1554, 1561–1563 and
 * 1571–1576. A code outside these blocks, such as 1514 or 1541, returns null.
 */
using System;
[Serializable]
public class Q15_FakeBug_thai : UnityEngine.MonoBehaviour
{
	public static string getMessage(int code)
	{
		string msg = null;
		switch (code)
		{
			case 1511:
			msg = "พี่ๆ พี่ช่วยผมหน่อยได้มั้ย?";
			break;
			case 1512:
			msg = "ผมอยากให้พี่ช่วยหาเขาแมลงให้หน่อย";
			break;
			case 1513:
			msg = "พี่หาได้รึเปล่า? ผมอยากได้มากๆ เลย";
			break;

			case 1521:
			msg = "เขาแมลงจริงๆ ด้วย พี่เก่งจัง";
			break;
			case 1522:
			msg = "เอ ยังขาดอะไรอีกน้า~";
			break;
			case 1523:
			msg = "ใช่! ใช่!";
			break;
			case 1524:
			msg = "พี่มีกาวมั้ย? หากาวยางไม้ให้ผมหน่อยนะ!";
			break;

			case 1531:
			msg = "ได้กาวมาแล้ว? สุดยอดเลย!";
			break;
			case 1532:
			msg = "ทีนี้ก็ทำได้แล้ว ที่คาดหัวหนวดแมลง!";
			break;
			case 1533:
			msg = "เอามาติดที่หัวแบบนี้! เหมือนเลยใช่มั้ย!";
			break;
			case 1534:
			msg = "ผมรู้สึกเหมือนเป็นแมลงนินจาเลยล่ะ";
			break;
			case 1535:
			msg = "ทำเหลือเยอะเลย ผมให้พี่ด้วยแล้วกัน";
			break;
			case 1536:
			msg = "ไปเอาที่พี่มีมี่นะ";
			break;
			case 1537:
			msg = "เอาล่ะ ไปแกล้งฟาดีกว่า~";
			break;

			//+menu
			case 1551:
			msg = "พี่ๆ พี่ช่วยผมอีกได้มั้ย?";
			break;
			case 1552:
			msg = "ผมอยากให้พี่ช่วยหาเขาแมลงให้หน่อย";
			break;
			case 1553:
			msg = "ที่คาดหัวหนวดแมลงที่ทำคราวที่แล้วพังหมดแล้ว";
			break;
			case 1554:
			msg = "พี่ช่วยผมหาใหม่หน่อยนะ";
			break;

			//+dialog3
			case 1561:
			msg = "เขาแมลงจริงๆ ด้วย พี่เก่งจัง";
			break;
			case 1562:
			msg = "ใช่! ใช่! กาวที่เคยเอามาติดไม่ค่อยอยู่";
			break;
			case 1563:
			msg = "ผมอยากได้กาวที่ดีกว่าเดิม หาให้ผมหน่อยนะ";
			break;

			//+dialog4
			case 1571:
			msg = "ได้กาวมาแล้ว? สุดยอดเลย!";
			break;
			case 1572:
			msg = "ทีนี้ก็ทำได้แล้ว ที่คาดหัวหนวดแมลงอันใหม่!";
			break;
			case 1573:
			msg = "แมลงนินจามาแล้ว!!";
			break;
			case 1574:
			msg = "ทำเหลือเยอะเลย ผมให้พี่ด้วยแล้วกัน";
			break;
			case 1575:
			msg = "ไปเอาที่พี่มีมี่นะ";
			break;
			case 1576:
			msg = "ดีล่ะ ไปแกล้งฟาดีกว่า~";
			break;
		}
		// The switch has no default case, so null here means the code matched no case.
		return msg;
	}

}
