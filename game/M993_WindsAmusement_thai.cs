/// <summary>
/// An int code selects one of seven fixed Thai strings, 101 to 104 or 201 to 203, through a static
/// switch.
/// </summary>
[System.Serializable]
public class M993_WindsAmusement_thai : UnityEngine.MonoBehaviour
{
		public static string getMessage(int code)
		{
				switch (code)
				{
						case 101:
								return "สวัสดีจ้า วันนี้พวกเจ้าก็มาเล่นกะข้าเหรอ?";

						case 102:
								return "งั้นเรามาเล่นไล่จับกันอีกดีมั้ย <3";

						case 103:
								return "ถ้าทำให้ข้าพลังหมดได้ ข้ามีรางวัลให้ด้วย";

						case 104:
								return "แต่ระวังนะ คราวนี้ข้าไม่ออมมือแล้ว";

						case 201:
								return "ฮิๆๆ สนุกจังเลย";

						case 202:
								return "เอาล่ะไว้ข้าจะส่งของขวัญไปให้นะ";

						case 203:
								return "ขอสายลมแห่งใจเจ้าจงพัดพาตลอดไปนะ";

				}
						// Unknown codes, including 0 and negatives, return null.
						return null;
		}
}
