/// <summary>
/// Looks up Thai dialogue by numeric code, covering 101 to 104 and 201 to 203; the result depends
/// only on the argument.
/// </summary>
[System.Serializable]
public class M992_FireLordsOrdeal_thai : UnityEngine.MonoBehaviour
{
		public static string getMessage(int code)
		{
				switch (code)
				{
						case 101:
								return "พวกเจ้ารึคือแชมเปี้ยนของเหล่าหาง?";

						case 102:
								return "อคาเซียฝากให้ข้าตีอาวุธแห่งเทพไฟให้กับเจ้า..";

						case 103:
								return "แต่อาวุธของข้านั้น จะมอบให้กับผู้คู่ควรเท่านั้น!";

						case 104:
								return "เข้ามา! พิสูจน์ให้ข้าเห็นด้วยพลังของเจ้าซะ";

						case 201:
								return "ฮ่าๆๆๆ พวกเจ้าไม่ทำให้ข้าผิดหวังจริงๆ";

						case 202:
								return "ได้! ข้าจะตีอาวุธแล้วส่งให้พวกเจ้าเอง..";

						case 203:
								return "ขอให้เพลิงในใจเจ้าจงลุกไหม้เพื่อวันข้างหน้าเถิด";

				}
						// Null marks a code with no entry, for example 204.
						return null;
		}
}
