/*
 * Unity component that holds an array of audio clips set in the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class SoundHolder : MonoBehaviour
{
    public AudioClip[] Sounds;
}
