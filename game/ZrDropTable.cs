/// <summary>
/// Drop entry holding a name, count and chance, defaulting to none, 1, 100.
/// </summary>
public class ZrDropTable
{
        public string name = "none";
		public int num = 1;
		public int chance = 100;
}
