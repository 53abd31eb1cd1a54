/// <summary>
/// Holds an inspector-assigned array of movie textures; constructor and Main are empty.
/// </summary>
[System.Serializable]
public class MovieHolder : UnityEngine.MonoBehaviour
{
    public UnityEngine.MovieTexture[] Movies;

    public MovieHolder()
    {

    }

    public virtual void Main()
    {

    }
}
