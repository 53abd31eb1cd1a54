/// <summary>
/// Serializable records: a timeout entry with a type and time, and a six-string quiz item.
/// </summary>
[System.Serializable]
public class timeOutClass
{
	public string cType;
	public float cTime;

	public timeOutClass()
	{
		cType = "null";
	}
}

[System.Serializable]
public class UltimateQuizClass
{
	public string q;
	public string a;
	public string b;
	public string c;
	public string d;
	public string r;
}
