/// <summary>
/// Empty component: its constructor and Main do nothing.
/// </summary>
[System.Serializable]
public class SafeLetter : UnityEngine.MonoBehaviour
{
    public SafeLetter()
    {

    }

    public virtual void Main()
    {

    }
}
