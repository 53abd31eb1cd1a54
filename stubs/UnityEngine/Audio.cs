// Unity engine stand-in: audio, kept plain. Clips have a length; AudioSource plays on the stand-in's clock
// (isPlaying until the clip's length has passed) and records every play in AudioSource.Played.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AudioRolloffMode { Logarithmic = 0, Linear = 1, Custom = 2 }

    public sealed class AudioClip : Object
    {
        public float length { get; set; } = 1f;
        public int samples => (int)(length * frequency);
        public int channels { get; set; } = 2;
        public int frequency { get; set; } = 44100;
        public bool isReadyToPlay => true;
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream)
            => new AudioClip { name = name, length = (float)lengthSamples / frequency, channels = channels, frequency = frequency };
    }

    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }

    public sealed class AudioSource : Behaviour
    {
        /// <summary>Every play: "object: clip" (PlayOneShot and PlayClipAtPoint too).</summary>
        public static readonly List<string> Played = new List<string>();
        float startedAt = -1f, playLength;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;
        public float panLevel { get; set; } = 1f;
        public float dopplerLevel { get; set; } = 1f;
        public int priority { get; set; } = 128;
        public AudioRolloffMode rolloffMode { get; set; }
        public bool ignoreListenerVolume { get; set; }
        public bool isPlaying => startedAt >= 0 && (loop || Time.time - startedAt < playLength);
        public float time { get => isPlaying ? (Time.time - startedAt) % Mathf.Max(playLength, 1e-3f) : 0f; set { if (startedAt >= 0) startedAt = Time.time - value; } }

        void Record(AudioClip c) => Played.Add((go != null ? go.name : "?") + ": " + (c != null ? c.name : "null"));
        public void Play()
        {
            if (clip == null) return;
            startedAt = Time.time; playLength = clip.length / Mathf.Max(Mathf.Abs(pitch), 0.01f);
            Record(clip);
        }
        /// <summary>
        /// The delay is ignored; Unity waits that many samples.
        /// </summary>
        public void Play(ulong delay) => Play();
        public void Stop() => startedAt = -1f;
        /// <summary>
        /// Pause acts as Stop here and loses the position; Unity keeps it for resuming.
        /// </summary>
        public void Pause() => startedAt = -1f;
        public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1f);
        public void PlayOneShot(AudioClip clip, float volumeScale) { if (clip != null) Record(clip); }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => PlayClipAtPoint(clip, position, 1f);
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
            if (clip == null) return;
            var g = new GameObject("One shot audio");
            g.transform.position = position;
            var s = g.AddComponent<AudioSource>();
            s.clip = clip; s.volume = volume;
            s.Play();
            Object.Destroy(g, clip.length);
        }
    }
}
