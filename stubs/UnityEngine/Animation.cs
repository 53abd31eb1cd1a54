// Unity engine stand-in: legacy Animation, kept plain. No poses are computed: states keep their settings and
// play on the stand-in's clock (time, isPlaying, queued and cross-faded clips); a clip with no art is 1 s long.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
    public enum AnimationBlendMode { Blend = 0, Additive = 1 }
    public enum AnimationCullingType { AlwaysAnimate = 0, BasedOnRenderers = 1 }

    public sealed class AnimationEvent
    {
        public string functionName { get; set; } = "";
        public float time { get; set; }
        public int intParameter { get; set; }
        public float floatParameter { get; set; }
        public string stringParameter { get; set; } = "";
        public Object objectReferenceParameter { get; set; }
        public SendMessageOptions messageOptions { get; set; }
    }

    public sealed class AnimationClip : Object
    {
        internal readonly List<AnimationEvent> events = new List<AnimationEvent>();
        public float length { get; set; } = 1f;
        public float frameRate { get; set; } = 30f;
        public WrapMode wrapMode { get; set; }
        public void AddEvent(AnimationEvent evt) => events.Add(evt);
    }

    public sealed class AnimationState
    {
        internal Animation owner;
        internal float startedAt = -1f, pausedTime;
        public string name { get; internal set; }
        public AnimationClip clip { get; internal set; }
        public float speed { get; set; } = 1f;
        public float weight { get; set; }
        public int layer { get; set; }
        public AnimationBlendMode blendMode { get; set; }
        WrapMode wrap;
        public WrapMode wrapMode { get => wrap != WrapMode.Default ? wrap : owner.wrapMode; set => wrap = value; }
        public float length => clip != null ? clip.length : 1f;
        public bool enabled
        {
            get => startedAt >= 0 && (wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong || wrapMode == WrapMode.ClampForever || time < length);
            set { if (value && startedAt < 0) startedAt = Time.time; else if (!value) { pausedTime = time; startedAt = -1f; } }
        }
        public float time
        {
            get => startedAt < 0 ? pausedTime : (Time.time - startedAt) * speed;
            set { pausedTime = value; if (startedAt >= 0) startedAt = Time.time - (speed != 0 ? value / speed : 0); }
        }
        public float normalizedTime { get => time / length; set => time = value * length; }
        // Unity's TrackedReference: a state reads as true when it exists.
        public static implicit operator bool(AnimationState s) => !ReferenceEquals(s, null);
        public void AddMixingTransform(Transform mix) { }
        public void AddMixingTransform(Transform mix, bool recursive) { }
        public void RemoveMixingTransform(Transform mix) { }
    }

    public sealed class Animation : Behaviour, IEnumerable
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        internal override void ResetForClone()
        {
            base.ResetForClone();
            var copy = new Dictionary<string, AnimationState>();
            foreach (var p in states) copy[p.Key] = new AnimationState { owner = this, name = p.Value.name, clip = p.Value.clip, speed = p.Value.speed, weight = p.Value.weight, layer = p.Value.layer, wrapMode = p.Value.wrapMode, blendMode = p.Value.blendMode };
            states = copy;
        }
        public AnimationClip clip { get; set; }
        public WrapMode wrapMode { get; set; }
        public bool playAutomatically { get; set; } = true;
        public bool animatePhysics { get; set; }
        public AnimationCullingType cullingType { get; set; }

        // A state for any asked name: the clips' art is not shipped.
        public AnimationState this[string name]
        {
            get
            {
                if (name == null) return null;
                // Unity returns null for a name with no clip; here any name gets a new 1 s state,
                // so such lookups never fail.
                if (!states.TryGetValue(name, out var s)) states[name] = s = new AnimationState { owner = this, name = name, clip = new AnimationClip { name = name } };
                return s;
            }
        }
        public IEnumerator GetEnumerator() => states.Values.ToList().GetEnumerator();
        public int GetClipCount() => states.Count;
        public AnimationClip GetClip(string name) => states.TryGetValue(name, out var s) ? s.clip : null;
        public void AddClip(AnimationClip clip, string newName) { var s = this[newName]; s.clip = clip; }
        public void AddClip(AnimationClip clip, string newName, int firstFrame, int lastFrame) => AddClip(clip, newName);
        public void RemoveClip(string clipName) => states.Remove(clipName);
        public void RemoveClip(AnimationClip clip) { foreach (var k in states.Where(p => p.Value.clip == clip).Select(p => p.Key).ToList()) states.Remove(k); }

        public bool isPlaying => states.Values.Any(s => s.enabled);
        public bool IsPlaying(string name) => states.TryGetValue(name, out var s) && s.enabled;
        public bool Play() => Play(clip != null ? clip.name : states.Keys.FirstOrDefault(), PlayMode.StopSameLayer);
        /// <summary>
        /// The mode is ignored here; Unity applies it.
        /// </summary>
        public bool Play(PlayMode mode) => Play();
        public bool Play(string animation) => Play(animation, PlayMode.StopSameLayer);
        public bool Play(string animation, PlayMode mode)
        {
            if (animation == null) return false;
            var st = this[animation];
            foreach (var s in states.Values) if (s != st && (mode == PlayMode.StopAll || s.layer == st.layer)) s.enabled = false;
            st.startedAt = Time.time; st.pausedTime = 0; st.weight = 1f;
            return true;
        }
        /// <summary>
        /// No fade: CrossFade plays at once and ignores fadeLength, where Unity blends weights over
        /// that time.
        /// </summary>
        public void CrossFade(string animation) => Play(animation);
        public void CrossFade(string animation, float fadeLength) => Play(animation);
        public void CrossFade(string animation, float fadeLength, PlayMode mode) => Play(animation, mode);
        public AnimationState CrossFadeQueued(string animation) => PlayQueued(animation);
        public AnimationState CrossFadeQueued(string animation, float fadeLength) => PlayQueued(animation);
        public AnimationState CrossFadeQueued(string animation, float fadeLength, QueueMode queue) => PlayQueued(animation, queue);
        public AnimationState CrossFadeQueued(string animation, float fadeLength, QueueMode queue, PlayMode mode) => PlayQueued(animation, queue);
        public AnimationState PlayQueued(string animation) => PlayQueued(animation, QueueMode.CompleteOthers);
        /// <summary>
        /// Unity plays a queued clip on a new clone state; here the named state itself is delayed
        /// and returned.
        /// </summary>
        public AnimationState PlayQueued(string animation, QueueMode queue)
        {
            var st = this[animation];
            float wait = queue == QueueMode.PlayNow ? 0f : states.Values.Where(s => s.enabled && s != st).Select(s => Mathf.Max(0f, s.length - s.time)).DefaultIfEmpty(0f).Max();
            st.startedAt = Time.time + wait; st.pausedTime = 0;
            return st;
        }
        public void Blend(string animation) => Blend(animation, 1f);
        public void Blend(string animation, float targetWeight) { var s = this[animation]; s.weight = targetWeight; if (s.startedAt < 0) s.startedAt = Time.time; }
        public void Blend(string animation, float targetWeight, float fadeLength) => Blend(animation, targetWeight);
        public void Stop() { foreach (var s in states.Values) { s.startedAt = -1f; s.pausedTime = 0; } }
        public void Stop(string name) { if (states.TryGetValue(name, out var s)) { s.startedAt = -1f; s.pausedTime = 0; } }
        public void Rewind() { foreach (var s in states.Values) s.time = 0; }
        public void Rewind(string name) { if (states.TryGetValue(name, out var s)) s.time = 0; }
        public void Sample() { }
    }
}
