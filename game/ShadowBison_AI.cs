using UnityEngine;

/// <summary>
/// Marks a Bison hero taken by a bat's black servant: the servant cast adds it once to the hit
/// character and checks for it so it is never added twice. No member of it is read by the files.
/// </summary>
[System.Serializable]
public class ShadowBison_AI : MonoBehaviour
{
}
