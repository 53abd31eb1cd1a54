using UnityEngine;

/// <summary>Plays a named clip from GameAssets/Sounds on its own source and hands the source back.</summary>
public class Audio
{
	/// <summary>
	/// Takes pitch before volume, the reverse of the four-argument overload, and always plays fully
	/// positional (spatial 1).
	/// </summary>
	public static AudioSource PlayClipRPC(string clipName, float pitch, float volume)
	{
		return PlayClipRPC(clipName, volume, 1f, pitch);
	}

	public static AudioSource PlayClipRPC(string clipName, float volume, float spatial, float pitch)
	{
		AudioClip clip = (AudioClip)Resources.Load("GameAssets/Sounds/" + clipName, typeof(AudioClip));
		// A missing clip only logs and returns null, so callers must check the result.
		if (!clip)
		{
			Debug.Log("Cannot find " + clipName + " sound");
			return null;
		}
		GameObject holder = new GameObject("Audio " + clipName);
		AudioSource source = (AudioSource)holder.AddComponent(typeof(AudioSource));
		source.clip = clip;
		source.panLevel = spatial;
		source.volume = volume;
		source.pitch = pitch;
		source.Play();
		// The holder lives as long as playback at this pitch: a 3 s clip at pitch 2 goes after 1.5
		// s. The 0.01 floor keeps the divisor above zero.
		Object.Destroy(holder, clip.length / Mathf.Max(pitch, 0.01f));
		return source;
	}
}
