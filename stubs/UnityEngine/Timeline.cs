// Stand-in for the engine's Timeline (UnityEngine.Timeline): timeline assets of tracks and clips, played through a graph of track mixers.
using System;
using System.Collections.Generic;
using UnityEngine.Playables;

namespace UnityEngine.Timeline
{
    /// <summary>
    /// Unlike Unity's ClipCaps, this enum has no Extrapolation flag.
    /// </summary>
    [Flags]
    public enum ClipCaps { None = 0, Looping = 1, ClipIn = 4, SpeedMultiplier = 8, Blending = 16 }

    public interface ITimelineClipAsset
    {
        ClipCaps clipCaps { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class TrackClipTypeAttribute : Attribute
    {
        public readonly Type inspectedType;
        public TrackClipTypeAttribute(Type clipClass) { inspectedType = clipClass; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TrackBindingTypeAttribute : Attribute
    {
        public readonly Type type;
        public TrackBindingTypeAttribute(Type type) { this.type = type; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TrackColorAttribute : Attribute
    {
        public Color color { get; private set; }
        public TrackColorAttribute(float r, float g, float b) { color = new Color(r, g, b); }
    }

    [Serializable]
    public class TimelineClip
    {
        public enum ClipExtrapolation { None = 0, Hold = 1, Loop = 2, PingPong = 3 }
        /// <summary>
        /// This enum has no values here, unlike Unity, where it offers Auto and Manual.
        /// </summary>
        public enum BlendCurveMode { }

        public static readonly ClipCaps kDefaultClipCaps = ClipCaps.Blending;
        public static readonly float kDefaultClipDurationInSeconds = 5f;
        public static readonly double kTimeScaleMin = 1.0 / 1000;
        public static readonly double kTimeScaleMax = 1000;

        double m_Start, m_Duration, m_TimeScale = 1, m_ClipIn;
        double m_EaseIn, m_EaseOut, m_BlendIn = -1, m_BlendOut = -1;

        public Object asset;
        public string displayName = "";
        public TrackAsset parentTrack { get; set; }
        public BlendCurveMode blendInCurveMode { get; set; }
        public BlendCurveMode blendOutCurveMode { get; set; }
        public AnimationCurve mixInCurve { get; set; }
        public AnimationCurve mixOutCurve { get; set; }
        public AnimationClip curves { get; internal set; }
        public AnimationClip animationClip { get; internal set; }
        public List<string> exposedParameters { get; } = new List<string>();
        public ClipExtrapolation preExtrapolationMode { get; internal set; }
        public ClipExtrapolation postExtrapolationMode { get; internal set; }

        public double start { get { return m_Start; } set { m_Start = Math.Max(0, value); } }
        public double duration { get { return m_Duration; } set { m_Duration = Math.Max(0, value); } }
        public double end { get { return m_Start + m_Duration; } }
        public double clipIn { get { return m_ClipIn; } set { m_ClipIn = Math.Max(0, value); } }
        public double timeScale
        {
            get { return m_TimeScale; }
            set { m_TimeScale = Math.Max(kTimeScaleMin, Math.Min(kTimeScaleMax, value)); }
        }

        public double easeInDuration { get { return m_EaseIn; } set { m_EaseIn = Math.Max(0, Math.Min(value, m_Duration - m_EaseOut)); } }
        public double easeOutDuration { get { return m_EaseOut; } set { m_EaseOut = Math.Max(0, Math.Min(value, m_Duration - m_EaseIn)); } }
        public double eastOutTime { get { return end - m_EaseOut; } }
        // A negative blend means none; blends come from overlapping clips.
        public double blendInDuration { get { return m_BlendIn; } set { m_BlendIn = value; } }
        public double blendOutDuration { get { return m_BlendOut; } set { m_BlendOut = value; } }
        public bool hasBlendIn { get { return m_BlendIn > 0; } }
        public bool hasBlendOut { get { return m_BlendOut > 0; } }
        public double mixInDuration { get { return hasBlendIn ? m_BlendIn : m_EaseIn; } }
        public double mixOutDuration { get { return hasBlendOut ? m_BlendOut : m_EaseOut; } }
        public double mixOutTime { get { return end - mixOutDuration; } }
        public float mixInPercentage { get { return m_Duration > 0 ? (float)(mixInDuration / m_Duration) : 0f; } }
        public float mixOutPercentage { get { return m_Duration > 0 ? (float)(mixOutDuration / m_Duration) : 0f; } }

        public bool hasPreExtrapolation { get { return preExtrapolationMode != ClipExtrapolation.None; } }
        public bool hasPostExtrapolation { get { return postExtrapolationMode != ClipExtrapolation.None; } }
        public bool recordable { get { return animationClip != null; } }

        public ClipCaps clipCaps
        {
            get { var caps = asset as ITimelineClipAsset; return caps != null ? caps.clipCaps : kDefaultClipCaps; }
        }

        public double clipAssetDuration
        {
            get { var a = asset as IPlayableAsset; return a != null ? a.duration : double.MaxValue; }
        }

        // Pre-extrapolation reaches back to the previous clip's end (or 0), post-extrapolation on to the next clip's start.
        public double extrapolatedStart
        {
            get
            {
                if (!hasPreExtrapolation) return m_Start;
                double s = 0;
                if (parentTrack != null)
                    foreach (var c in parentTrack.GetClips()) if (c != this && c.end <= m_Start && c.end > s) s = c.end;
                return s;
            }
        }

        public double extrapolatedDuration
        {
            get
            {
                if (!hasPostExtrapolation) return end - extrapolatedStart;
                double e = double.PositiveInfinity;
                if (parentTrack != null)
                    foreach (var c in parentTrack.GetClips()) if (c != this && c.start >= end && c.start < e) e = c.start;
                return e - extrapolatedStart;
            }
        }

        public bool IsPreExtrapolatedTime(double sequenceTime) { return hasPreExtrapolation && sequenceTime < m_Start && sequenceTime >= extrapolatedStart; }
        public bool IsPostExtrapolatedTime(double sequenceTime) { return hasPostExtrapolation && sequenceTime > end && sequenceTime - extrapolatedStart < extrapolatedDuration; }
        public bool IsExtrapolatedTime(double sequenceTime) { return IsPreExtrapolatedTime(sequenceTime) || IsPostExtrapolatedTime(sequenceTime); }

        public double ToLocalTimeUnbound(double time) { return (time - m_Start) * m_TimeScale + m_ClipIn; }

        public double ToLocalTime(double time)
        {
            if (time < m_Start && !IsPreExtrapolatedTime(time)) return ToLocalTimeUnbound(time);
            if (time > end && !IsPostExtrapolatedTime(time)) return ToLocalTimeUnbound(time);
            double len = m_Duration * m_TimeScale;
            double local = (time - m_Start) * m_TimeScale;
            var mode = time < m_Start ? preExtrapolationMode : time > end ? postExtrapolationMode : ClipExtrapolation.None;
            switch (mode)
            {
                case ClipExtrapolation.Hold: local = time < m_Start ? 0 : len; break;
                case ClipExtrapolation.Loop: if (len > 0) { local %= len; if (local < 0) local += len; } break;
                case ClipExtrapolation.PingPong:
                    if (len > 0) { double p = Math.Abs(local) % (2 * len); local = p > len ? 2 * len - p : p; }
                    break;
            }
            return local + m_ClipIn;
        }

        // Weight of the clip while it eases (or blends) in: 0 at its start, 1 once the mix-in is over.
        public float EvaluateMixIn(double time)
        {
            double d = mixInDuration;
            if (d <= 0 || time >= m_Start + d) return 1f;
            if (time <= m_Start) return 0f;
            float t = (float)((time - m_Start) / d);
            return mixInCurve != null && mixInCurve.length > 0 ? Mathf.Clamp01(mixInCurve.Evaluate(t)) : t;
        }

        public float EvaluateMixOut(double time)
        {
            double d = mixOutDuration;
            if (d <= 0 || time <= end - d) return 1f;
            if (time >= end) return 0f;
            float t = (float)((end - time) / d);
            return mixOutCurve != null && mixOutCurve.length > 0 ? Mathf.Clamp01(mixOutCurve.Evaluate(1f - t)) : t;
        }

        public override string ToString() { return displayName; }
    }

    [Serializable]
    public abstract class TrackAsset : PlayableAsset
    {
        readonly List<TimelineClip> m_Clips = new List<TimelineClip>();

        public TimelineAsset timelineAsset { get; internal set; }

        public IEnumerable<TimelineClip> GetClips() { return m_Clips.ToArray(); }
        public double start { get { double s = double.MaxValue; foreach (var c in m_Clips) s = Math.Min(s, c.start); return m_Clips.Count > 0 ? s : 0; } }
        public double end { get { double e = 0; foreach (var c in m_Clips) e = Math.Max(e, c.end); return e; } }
        public override double duration { get { return end - start; } }

        internal Type bindingType
        {
            get
            {
                var a = (TrackBindingTypeAttribute)Attribute.GetCustomAttribute(GetType(), typeof(TrackBindingTypeAttribute));
                return a != null ? a.type : null;
            }
        }

        public override IEnumerable<PlayableBinding> outputs
        {
            get { return new[] { new PlayableBinding { streamName = name, sourceObject = this, outputTargetType = bindingType } }; }
        }

        public virtual Playable CreateTrackMixer(PlayableGraph graph, GameObject go, int inputCount)
        {
            return Playable.Create(graph, inputCount);
        }

        public override Playable CreatePlayable(PlayableGraph graph, GameObject go)
        {
            return Playable.Create(graph);
        }

        public TimelineClip CreateDefaultClip()
        {
            var a = (TrackClipTypeAttribute)Attribute.GetCustomAttribute(GetType(), typeof(TrackClipTypeAttribute));
            if (a == null) throw new InvalidOperationException("Track " + GetType().Name + " has no clip type.");
            var asset = (Object)ScriptableObject.CreateInstance(a.inspectedType);
            return AddClip(asset, a.inspectedType.Name);
        }

        // A new clip goes after the last one, as long as its asset says (default 5 s).
        internal TimelineClip AddClip(Object asset, string displayName)
        {
            var clip = new TimelineClip { asset = asset, displayName = displayName, parentTrack = this };
            var pa = asset as IPlayableAsset;
            double d = pa != null ? pa.duration : double.PositiveInfinity;
            clip.duration = double.IsInfinity(d) || d <= 0 ? TimelineClip.kDefaultClipDurationInSeconds : d;
            clip.start = end;
            m_Clips.Add(clip);
            return clip;
        }

        // The track's part of the timeline graph: a mixer with one input per clip playable.
        internal Playable CreateTrackGraph(PlayableGraph graph, GameObject go, List<TimelineClip> clipsOut)
        {
            clipsOut.AddRange(m_Clips);
            clipsOut.Sort((a, b) => a.start.CompareTo(b.start));
            var mixer = CreateTrackMixer(graph, go, clipsOut.Count);
            if (mixer.GetInputCount() < clipsOut.Count) mixer.SetInputCount(clipsOut.Count);
            for (int i = 0; i < clipsOut.Count; i++)
            {
                var pa = clipsOut[i].asset as IPlayableAsset;
                var p = pa != null ? pa.CreatePlayable(graph, go) : Playable.Create(graph);
                p.SetDuration(clipsOut[i].duration);
                p.Pause();
                mixer.ConnectInput(i, p, 0, 0f);
            }
            return mixer;
        }
    }

    [Serializable]
    public class TimelineAsset : PlayableAsset
    {
        readonly List<TrackAsset> m_Tracks = new List<TrackAsset>();

        public override double duration
        {
            get
            {
                double e = 0;
                foreach (var t in m_Tracks) e = Math.Max(e, t.end);
                return e;
            }
        }

        public IEnumerable<TrackAsset> GetRootTracks() { return m_Tracks.ToArray(); }
        public IEnumerable<TrackAsset> GetOutputTracks() { return m_Tracks.ToArray(); }

        public override IEnumerable<PlayableBinding> outputs
        {
            get
            {
                var list = new List<PlayableBinding>();
                foreach (var t in m_Tracks) list.AddRange(t.outputs);
                return list;
            }
        }

        // Tracks nest in no group here: the parent is not used.
        public T CreateTrack<T>(TrackAsset parent, string name) where T : TrackAsset, new()
        {
            var track = ScriptableObject.CreateInstance<T>();
            track.name = string.IsNullOrEmpty(name) ? typeof(T).Name : name;
            track.timelineAsset = this;
            m_Tracks.Add(track);
            return track;
        }

        // The root playable drives every track: each track's mixer is an input, and each mixer feeds one output.
        public override Playable CreatePlayable(PlayableGraph graph, GameObject go)
        {
            var template = new TimelinePlayable();
            var root = ScriptPlayable<TimelinePlayable>.Create(graph, template);
            var timeline = root.GetBehaviour();
            foreach (var track in GetOutputTracks())
            {
                var clips = new List<TimelineClip>();
                var mixer = track.CreateTrackGraph(graph, go, clips);
                root.AddInput(mixer, 0, 1f);
                graph.AddOutput(track, mixer);
                timeline.tracks.Add(new KeyValuePair<Playable, List<TimelineClip>>(mixer, clips));
            }
            return root;
        }
    }

    // Each frame, a clip's playable plays (weight 1, or its ease) while the timeline time is in the clip's range, else pauses (weight 0).
    internal class TimelinePlayable : PlayableBehaviour
    {
        internal readonly List<KeyValuePair<Playable, List<TimelineClip>>> tracks = new List<KeyValuePair<Playable, List<TimelineClip>>>();

        public override void PrepareFrame(Playable playable, FrameData info)
        {
            double time = playable.GetTime();
            foreach (var track in tracks)
            {
                var mixer = track.Key;
                for (int i = 0; i < track.Value.Count; i++)
                {
                    var clip = track.Value[i];
                    var input = mixer.GetInput(i);
                    bool active = time >= clip.start && time < clip.end || clip.IsExtrapolatedTime(time);
                    if (active)
                    {
                        input.SetTime(clip.ToLocalTime(time));
                        mixer.SetInputWeight(i, clip.EvaluateMixIn(time) * clip.EvaluateMixOut(time));
                        if (input.GetPlayState() != PlayState.Playing) PlayableGraph.SetState(input.m_Node, PlayState.Playing, info.deltaTime);
                    }
                    else
                    {
                        mixer.SetInputWeight(i, 0f);
                        if (input.GetPlayState() == PlayState.Playing) PlayableGraph.SetState(input.m_Node, PlayState.Paused, info.deltaTime);
                    }
                }
            }
        }
    }

    [Serializable]
    public class AudioPlayableAsset : PlayableAsset, ITimelineClipAsset
    {
        public AudioClip clip;
        public bool loop;
        public ClipCaps clipCaps { get { return ClipCaps.ClipIn | ClipCaps.SpeedMultiplier | ClipCaps.Blending | (loop ? ClipCaps.Looping : ClipCaps.None); } }
        public override double duration { get { return clip != null && clip.length > 0 ? clip.length : base.duration; } }
        /// <summary>
        /// This gives an empty playable, so no sound plays, unlike Unity, which builds an audio
        /// clip playable from the clip.
        /// </summary>
        public override Playable CreatePlayable(PlayableGraph graph, GameObject go) { return Playable.Create(graph); }
    }

    [Serializable]
    [TrackClipType(typeof(AudioPlayableAsset))]
    [TrackBindingType(typeof(AudioSource))]
    public class AudioTrack : TrackAsset
    {
        public TimelineClip CreateClip(AudioClip clip)
        {
            if (clip == null) return null;
            var asset = ScriptableObject.CreateInstance<AudioPlayableAsset>();
            asset.clip = clip;
            return AddClip(asset, clip.name);
        }
    }

    /// <summary>
    /// Nothing in this stub animates the bound Animator, unlike Unity, where the track's clips
    /// drive it.
    /// </summary>
    [Serializable]
    [TrackBindingType(typeof(Animator))]
    public class AnimationTrack : TrackAsset
    {
    }

    [Serializable]
    public class ActivationPlayableAsset : PlayableAsset, ITimelineClipAsset
    {
        public ClipCaps clipCaps { get { return ClipCaps.None; } }
        public override Playable CreatePlayable(PlayableGraph graph, GameObject go) { return Playable.Create(graph); }
    }

    // The bound GameObject is active while any clip of the track plays.
    [Serializable]
    [TrackClipType(typeof(ActivationPlayableAsset))]
    [TrackBindingType(typeof(GameObject))]
    public class ActivationTrack : TrackAsset
    {
        public override Playable CreateTrackMixer(PlayableGraph graph, GameObject go, int inputCount)
        {
            return ScriptPlayable<ActivationMixer>.Create(graph, inputCount);
        }

        internal class ActivationMixer : PlayableBehaviour
        {
            public override void ProcessFrame(Playable playable, FrameData info, object playerData)
            {
                var go = playerData as GameObject;
                if (go == null) return;
                bool active = false;
                for (int i = 0; i < playable.GetInputCount(); i++) active |= playable.GetInputWeight(i) > 0f;
                if (go.activeSelf != active) go.SetActive(active);
            }
        }
    }

    // Activates the referenced GameObject while the clip plays.
    [Serializable]
    public class ControlPlayableAsset : PlayableAsset, ITimelineClipAsset
    {
        /// <summary>
        /// Unity's version can also drive particle systems and nested directors through flags on
        /// the asset; this one only switches the object on and off.
        /// </summary>
        public ExposedReference<GameObject> sourceGameObject;
        public ClipCaps clipCaps { get { return ClipCaps.ClipIn | ClipCaps.SpeedMultiplier; } }

        public override Playable CreatePlayable(PlayableGraph graph, GameObject go)
        {
            var playable = ScriptPlayable<ActivationControl>.Create(graph);
            playable.GetBehaviour().target = sourceGameObject.Resolve(graph.GetResolver());
            return playable;
        }

        internal class ActivationControl : PlayableBehaviour
        {
            internal GameObject target;
            public override void OnBehaviourPlay(Playable playable, FrameData info) { if (target != null) target.SetActive(true); }
            public override void OnBehaviourPause(Playable playable, FrameData info) { if (target != null) target.SetActive(false); }
        }
    }
}
