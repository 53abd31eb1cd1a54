/// <summary>
/// Plays an audio clip at a world position through a temporary game object that destroys itself
/// once the clip finishes; the constructor and Main are empty.
/// </summary>
[System.Serializable]
public class Audiof : UnityEngine.MonoBehaviour
{
    public Audiof()
    {

    }

    public static UnityEngine.AudioSource PlayClipAt(UnityEngine.AudioClip clip, UnityEngine.Vector3 pos)
    {
        UnityEngine.GameObject tempGO;
        tempGO = new UnityEngine.GameObject("TempAudio");
        tempGO.transform.position = pos;
        UnityEngine.AudioSource aSource;
        aSource = ((UnityEngine.AudioSource)(tempGO.AddComponent(typeof(UnityEngine.AudioSource))));
        aSource.clip = clip;
        // Linear rolloff from 0 to 50 units makes volume fade evenly to silence 50 units from pos.
        aSource.rolloffMode = UnityEngine.AudioRolloffMode.Linear;
        aSource.minDistance = 0f;
        aSource.maxDistance = 50f;
        aSource.Play();
        // The destroy waits clip.length seconds so playback can finish; the returned source is
        // gone after that.
        UnityEngine.Object.Destroy(tempGO, clip.length);
        return aSource;
    }

    public virtual void Main()
    {

    }
}
