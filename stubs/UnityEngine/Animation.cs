// Stand-in for the Unity engine: curves and animation. Curves evaluate for real; clips are assets,
// so a clip not given holds no keys and ends as soon as it starts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }

    [Serializable]
    public struct Keyframe
    {
        public float time { get; set; }
        public float value { get; set; }
        public float inTangent { get; set; }
        public float outTangent { get; set; }
        public Keyframe(float time, float value) : this(time, value, 0f, 0f) { }
        public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
    }

    [Serializable]
    public class AnimationCurve
    {
        readonly List<Keyframe> keyList = new List<Keyframe>();
        public WrapMode preWrapMode { get; set; }
        public WrapMode postWrapMode { get; set; }

        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
        public Keyframe[] keys { get { return keyList.ToArray(); } set { keyList.Clear(); keyList.AddRange(value.OrderBy(k => k.time)); } }
        public int length { get { return keyList.Count; } }
        public Keyframe this[int index] { get { return keyList[index]; } }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float t = timeEnd == timeStart ? 0f : (valueEnd - valueStart) / (timeEnd - timeStart);
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, t), new Keyframe(timeEnd, valueEnd, t, 0f));
        }
        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve(new Keyframe(timeStart, valueStart), new Keyframe(timeEnd, valueEnd));
        }
        public static AnimationCurve Constant(float timeStart, float timeEnd, float value) { return new AnimationCurve(new Keyframe(timeStart, value), new Keyframe(timeEnd, value)); }

        public int AddKey(float time, float value) { return AddKey(new Keyframe(time, value)); }
        public int AddKey(Keyframe key)
        {
            if (keyList.Any(k => k.time == key.time)) return -1;
            keyList.Add(key);
            keyList.Sort((a, b) => a.time.CompareTo(b.time));
            return keyList.IndexOf(key);
        }
        public int MoveKey(int index, Keyframe key) { keyList.RemoveAt(index); return AddKey(key); }
        public void RemoveKey(int index) { keyList.RemoveAt(index); }

        /// <summary>The value at a time: Hermite between keys, clamped outside them.</summary>
        public float Evaluate(float time)
        {
            if (keyList.Count == 0) return 0f;
            // preWrapMode and postWrapMode are ignored here: a time outside the keys always gives
            // the nearest end key's value. Unity loops or ping-pongs such times by those modes.
            if (time <= keyList[0].time) return keyList[0].value;
            Keyframe last = keyList[keyList.Count - 1];
            if (time >= last.time) return last.value;
            int i = 1;
            while (keyList[i].time < time) i++;
            Keyframe a = keyList[i - 1], b = keyList[i];
            float dt = b.time - a.time, t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
            return (2 * t3 - 3 * t2 + 1) * a.value + (t3 - 2 * t2 + t) * a.outTangent * dt + (-2 * t3 + 3 * t2) * b.value + (t3 - t2) * b.inTangent * dt;
        }
    }

    public class AnimationClip : Object
    {
        public float length { get; set; }
        public float frameRate { get; set; } = 60f;
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; } = true;
        /// <summary>
        /// This stub has an empty body and poses nothing. In Unity, this applies the clip's values
        /// at that time to the object.
        /// </summary>
        public void SampleAnimation(GameObject go, float time) { }
    }

    public class AnimationState
    {
        public AnimationClip clip { get; internal set; }
        public string name { get; set; }
        public bool enabled { get; set; }
        public float time { get; set; }
        public float speed { get; set; } = 1f;
        public float weight { get; set; }
        public int layer { get; set; }
        public WrapMode wrapMode { get; set; }
        public float length { get { return clip != null ? clip.length : 0f; } }
        public float normalizedTime { get { return length == 0f ? 1f : time / length; } set { time = value * length; } }
        public float normalizedSpeed { get { return length == 0f ? 0f : speed / length; } set { speed = value * length; } }
        internal bool Finished { get { return wrapMode != WrapMode.Loop && wrapMode != WrapMode.PingPong && wrapMode != WrapMode.ClampForever && (speed >= 0 ? time >= length : time <= 0f); } }
    }

    /// <summary>The legacy animation player: states by clip name, advanced by the frame loop while enabled.</summary>
    public class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> states = new List<AnimationState>();
        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public bool animatePhysics { get; set; }

        /// <summary>The state of the named clip; a clip the prefab would hold stands as a blank one.</summary>
        public AnimationState this[string name] { get { return State(name); } }
        AnimationState State(string name)
        {
            var s = states.FirstOrDefault(x => x.name == name);
            if (s == null)
            {
                var c = clip != null && clip.name == name ? clip : new AnimationClip { name = name };
                states.Add(s = new AnimationState { name = name, clip = c, wrapMode = c.wrapMode != WrapMode.Default ? c.wrapMode : wrapMode });
            }
            return s;
        }
        public int GetClipCount() { return states.Count; }
        public AnimationClip GetClip(string name) { return states.FirstOrDefault(x => x.name == name)?.clip; }
        public void AddClip(AnimationClip clip, string newName) { var s = State(newName); s.clip = clip; }
        public void RemoveClip(string clipName) { states.RemoveAll(s => s.name == clipName); }

        /// <summary>
        /// In this stub, states move on only when isPlaying or IsPlaying is read, not every frame
        /// as in Unity. Until then, time and enabled stay as they were.
        /// </summary>
        public bool isPlaying { get { Advance(); return states.Any(s => s.enabled); } }
        public bool IsPlaying(string name) { Advance(); return states.Any(s => s.name == name && s.enabled); }

        public bool Play() { return clip != null && Play(clip.name); }
        public bool Play(PlayMode mode) { return Play(); }
        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
        public bool Play(string animation, PlayMode mode)
        {
            var s = State(animation);
            foreach (var o in states) if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer)) o.enabled = false;
            s.enabled = true; s.weight = 1f;
            s.time = s.speed >= 0 ? 0f : s.length;
            // This resets the step clock shared by every state, so time since the last query is
            // dropped for states still playing on other layers.
            lastStep = Time.time;
            return true;
        }
        public void CrossFade(string animation) { Play(animation); }
        /// <summary>
        /// fadeLength is ignored here: the clip starts at once at full weight. In Unity, it fades
        /// in over that time.
        /// </summary>
        public void CrossFade(string animation, float fadeLength) { Play(animation); }
        public void CrossFade(string animation, float fadeLength, PlayMode mode) { Play(animation, mode); }
        /// <summary>
        /// This stub plays the clip at once instead of waiting for the others to end, as Unity does
        /// by default.
        /// </summary>
        public AnimationState PlayQueued(string animation) { Play(animation); return State(animation); }
        public void Stop() { foreach (var s in states) { s.enabled = false; s.time = 0f; } }
        public void Stop(string name) { var s = states.FirstOrDefault(x => x.name == name); if (s != null) { s.enabled = false; s.time = 0f; } }
        public void Rewind() { foreach (var s in states) s.time = 0f; }
        public void Rewind(string name) { State(name).time = 0f; }
        /// <summary>
        /// This stub has an empty body. In Unity, Sample applies the current states to the object
        /// straight away.
        /// </summary>
        public void Sample() { }
        /// <summary>
        /// Only enabled is set here; targetWeight and fadeLength are ignored. In Unity, the weight
        /// moves toward the target over the fade.
        /// </summary>
        public void Blend(string animation, float targetWeight = 1f, float fadeLength = 0.3f) { State(animation).enabled = true; }

        float lastStep;
        /// <summary>Moves the playing states on by the time passed since last asked.</summary>
        void Advance()
        {
            float dt = Time.time - lastStep;
            lastStep = Time.time;
            foreach (var s in states.Where(x => x.enabled))
            {
                s.time += dt * s.speed;
                if (s.Finished) s.enabled = false;
            }
        }

        public IEnumerator GetEnumerator() { return states.ToList().GetEnumerator(); }
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }

    public struct AnimatorStateInfo
    {
        internal int hash;
        public float normalizedTime { get; internal set; }
        public float length { get; internal set; }
        public float speed { get; internal set; }
        public bool loop { get; internal set; }
        public int fullPathHash { get { return hash; } }
        public int shortNameHash { get { return hash; } }
        public int nameHash { get { return hash; } }
        public bool IsName(string name) { return Animator.StringToHash(name) == hash; }
        public bool IsTag(string tag) { return false; }
    }

    public enum AnimatorCullingMode { AlwaysAnimate, CullUpdateTransforms, CullCompletely }
    public enum AnimatorUpdateMode { Normal, AnimatePhysics, UnscaledTime }

    /// <summary>
    /// A state machine's parameters and current state. The states and their clips are assets, so a
    /// state played runs no clip: it stands finished, and the parameters keep what is set.
    /// </summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<int, object> parameters = new Dictionary<int, object>();
        readonly Dictionary<int, int> current = new Dictionary<int, int>();
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1f;
        public bool applyRootMotion { get; set; }
        public AnimatorCullingMode cullingMode { get; set; }
        public AnimatorUpdateMode updateMode { get; set; }
        public int layerCount { get { return 1; } }
        public bool isInitialized { get { return true; } }

        public static int StringToHash(string name)
        {
            unchecked { int h = (int)2166136261; foreach (char c in name ?? "") h = (h ^ c) * 16777619; return h; }
        }

        /// <summary>
        /// No transition consumes a trigger here, so it stays set until ResetTrigger or Rebind. In
        /// Unity, a transition that fires on it resets it.
        /// </summary>
        public void SetTrigger(string name) { parameters[StringToHash(name)] = true; }
        public void SetTrigger(int id) { parameters[id] = true; }
        public void ResetTrigger(string name) { parameters[StringToHash(name)] = false; }
        public void ResetTrigger(int id) { parameters[id] = false; }
        public void SetBool(string name, bool value) { parameters[StringToHash(name)] = value; }
        public void SetBool(int id, bool value) { parameters[id] = value; }
        public void SetFloat(string name, float value) { parameters[StringToHash(name)] = value; }
        public void SetFloat(int id, float value) { parameters[id] = value; }
        /// <summary>
        /// dampTime and deltaTime are ignored here: the value is set at once. In Unity, it moves
        /// toward the value over time.
        /// </summary>
        public void SetFloat(string name, float value, float dampTime, float deltaTime) { SetFloat(name, value); }
        public void SetInteger(string name, int value) { parameters[StringToHash(name)] = value; }
        public void SetInteger(int id, int value) { parameters[id] = value; }
        public bool GetBool(string name) { return GetBool(StringToHash(name)); }
        public bool GetBool(int id) { return parameters.TryGetValue(id, out var v) && v is bool b && b; }
        public float GetFloat(string name) { return GetFloat(StringToHash(name)); }
        public float GetFloat(int id) { return parameters.TryGetValue(id, out var v) && v is float f ? f : 0f; }
        public int GetInteger(string name) { return GetInteger(StringToHash(name)); }
        public int GetInteger(int id) { return parameters.TryGetValue(id, out var v) && v is int i ? i : 0; }

        public void Play(string stateName) { Play(stateName, -1, 0f); }
        public void Play(string stateName, int layer) { Play(stateName, layer, 0f); }
        public void Play(string stateName, int layer, float normalizedTime) { Play(StringToHash(stateName), layer, normalizedTime); }
        /// <summary>
        /// normalizedTime is ignored, and layer -1 or lower is filed under layer 0.
        /// </summary>
        public void Play(int stateNameHash, int layer = -1, float normalizedTime = 0f) { current[Math.Max(layer, 0)] = stateNameHash; }
        public void CrossFade(string stateName, float transitionDuration) { Play(stateName); }
        public void CrossFade(string stateName, float transitionDuration, int layer) { Play(stateName, layer); }
        public void Rebind() { parameters.Clear(); current.Clear(); }
        /// <summary>
        /// This stub has an empty body. In Unity, this evaluates the state machine by deltaTime.
        /// </summary>
        public void Update(float deltaTime) { }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            current.TryGetValue(layerIndex, out int hash);
            return new AnimatorStateInfo { hash = hash, normalizedTime = 1f, speed = speed };
        }
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }
        public bool IsInTransition(int layerIndex) { return false; }
    }

    public class AnimationEvent
    {
        public string functionName { get; set; }
        public float time { get; set; }
        public string stringParameter { get; set; }
        public float floatParameter { get; set; }
        public int intParameter { get; set; }
    }
}
