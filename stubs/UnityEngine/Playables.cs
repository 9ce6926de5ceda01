// Stand-in for the engine's Playables (UnityEngine.Playables): playable graphs of behaviours, and a PlayableDirector that plays an asset over frames.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct PropertyName : IEquatable<PropertyName>
    {
        internal string m_Name;

        public PropertyName(string name) { m_Name = name ?? ""; }

        public int id { get { return string.IsNullOrEmpty(m_Name) ? 0 : m_Name.GetHashCode(); } }
        public bool Equals(PropertyName other) { return (m_Name ?? "") == (other.m_Name ?? ""); }
        public override bool Equals(object other) { return other is PropertyName && Equals((PropertyName)other); }
        public override int GetHashCode() { return id; }
        public override string ToString() { return m_Name ?? ""; }
    }

    public interface IExposedPropertyTable
    {
        Object GetReferenceValue(PropertyName id, out bool idValid);
    }

    [Serializable]
    public struct ExposedReference<T> where T : Object
    {
        public PropertyName exposedName;
        public Object defaultValue;

        public T Resolve(IExposedPropertyTable resolver)
        {
            if (resolver != null)
            {
                bool valid;
                var value = resolver.GetReferenceValue(exposedName, out valid);
                if (valid) return value as T;
            }
            return defaultValue as T;
        }
    }
}

namespace UnityEngine.Playables
{
    public enum PlayState { Paused = 0, Playing = 1 }
    public enum DirectorWrapMode { Loop = 1, None = 2 }
    public enum DirectorUpdateMode { GameTime = 1, UnscaledGameTime = 2, Manual = 3 }
    public enum DataStreamType { }

    public struct FrameData
    {
        public float deltaTime;
        public float weight;
    }

    public interface IPlayableBehaviour
    {
        void OnGraphStart(Playable playable);
        void OnGraphStop(Playable playable);
        void OnPlayableCreate(Playable playable);
        void OnPlayableDestroy(Playable playable);
        void OnBehaviourPlay(Playable playable, FrameData info);
        void OnBehaviourPause(Playable playable, FrameData info);
        void PrepareFrame(Playable playable, FrameData info);
        void ProcessFrame(Playable playable, FrameData info, object playerData);
    }

    [Serializable]
    public abstract class PlayableBehaviour : IPlayableBehaviour
    {
        public virtual void OnGraphStart(Playable playable) { }
        public virtual void OnGraphStop(Playable playable) { }
        public virtual void OnPlayableCreate(Playable playable) { }
        public virtual void OnPlayableDestroy(Playable playable) { }
        public virtual void OnBehaviourPlay(Playable playable, FrameData info) { }
        public virtual void OnBehaviourPause(Playable playable, FrameData info) { }
        public virtual void PrepareFrame(Playable playable, FrameData info) { }
        public virtual void ProcessFrame(Playable playable, FrameData info, object playerData) { }

        // A template handed to ScriptPlayable.Create is copied, as a serialized behaviour would be.
        internal PlayableBehaviour CopyTemplate() { return (PlayableBehaviour)MemberwiseClone(); }
    }

    // One node of a graph: its behaviour, inputs with weights, local time and play state.
    internal class PlayableNode
    {
        internal GraphData graph;
        internal IPlayableBehaviour behaviour;
        internal readonly List<PlayableNode> inputs = new List<PlayableNode>();
        internal readonly List<float> weights = new List<float>();
        internal double time;
        internal double duration = double.MaxValue;
        internal PlayState state = PlayState.Playing;
        internal bool destroyed;
    }

    internal class GraphOutput
    {
        internal Object source;
        internal PlayableNode node;
        internal object target;
    }

    internal class GraphData
    {
        internal string name;
        internal IExposedPropertyTable resolver;
        internal readonly List<PlayableNode> nodes = new List<PlayableNode>();
        internal readonly List<PlayableNode> roots = new List<PlayableNode>();
        internal readonly List<GraphOutput> outputs = new List<GraphOutput>();
        internal bool playing, destroyed;
    }

    public interface IPlayable
    {
        Playable GetHandle();
    }

    public struct Playable : IPlayable, IEquatable<Playable>
    {
        internal PlayableNode m_Node;

        internal Playable(PlayableNode node) { m_Node = node; }

        public static Playable Create(PlayableGraph graph, int inputCount = 0)
        {
            return new Playable(graph.AddNode(null, inputCount));
        }

        public Playable GetHandle() { return this; }
        public bool IsNull() { return m_Node == null || m_Node.destroyed; }
        public bool Equals(Playable other) { return m_Node == other.m_Node; }
        public override bool Equals(object other) { return other is Playable && Equals((Playable)other); }
        public override int GetHashCode() { return m_Node == null ? 0 : m_Node.GetHashCode(); }

        internal PlayableNode Node
        {
            get
            {
                if (IsNull()) throw new InvalidOperationException("This Playable is not valid.");
                return m_Node;
            }
        }
    }

    public struct ScriptPlayable<T> : IPlayable where T : class, IPlayableBehaviour, new()
    {
        Playable m_Handle;

        ScriptPlayable(Playable handle) { m_Handle = handle; }

        public static ScriptPlayable<T> Create(PlayableGraph graph, int inputCount = 0)
        {
            return Create(graph, null, inputCount);
        }

        public static ScriptPlayable<T> Create(PlayableGraph graph, T template, int inputCount = 0)
        {
            T behaviour;
            if (template == null) behaviour = new T();
            else if (template is PlayableBehaviour) behaviour = (T)(object)((PlayableBehaviour)(object)template).CopyTemplate();
            else behaviour = template;
            var playable = new ScriptPlayable<T>(new Playable(graph.AddNode(behaviour, inputCount)));
            behaviour.OnPlayableCreate(playable);
            return playable;
        }

        public Playable GetHandle() { return m_Handle; }
        public T GetBehaviour() { return (T)m_Handle.Node.behaviour; }

        public static implicit operator Playable(ScriptPlayable<T> playable) { return playable.m_Handle; }
        public static explicit operator ScriptPlayable<T>(Playable playable)
        {
            if (playable.m_Node != null && !(playable.m_Node.behaviour is T))
                throw new InvalidCastException("Incompatible playable cast: the playable does not hold a " + typeof(T).Name + ".");
            return new ScriptPlayable<T>(playable);
        }
    }

    public static class PlayableExtensions
    {
        public static PlayableGraph GetGraph<U>(this U playable) where U : struct, IPlayable { return new PlayableGraph(playable.GetHandle().Node.graph); }
        public static double GetTime<U>(this U playable) where U : struct, IPlayable { return playable.GetHandle().Node.time; }
        public static void SetTime<U>(this U playable, double value) where U : struct, IPlayable { playable.GetHandle().Node.time = value; }
        public static double GetDuration<U>(this U playable) where U : struct, IPlayable { return playable.GetHandle().Node.duration; }
        public static void SetDuration<U>(this U playable, double value) where U : struct, IPlayable { playable.GetHandle().Node.duration = value; }
        public static PlayState GetPlayState<U>(this U playable) where U : struct, IPlayable { return playable.GetHandle().Node.state; }
        public static int GetInputCount<U>(this U playable) where U : struct, IPlayable { return playable.GetHandle().Node.inputs.Count; }

        public static void SetInputCount<U>(this U playable, int value) where U : struct, IPlayable
        {
            var node = playable.GetHandle().Node;
            while (node.inputs.Count < value) { node.inputs.Add(null); node.weights.Add(0f); }
            if (node.inputs.Count > value) { node.inputs.RemoveRange(value, node.inputs.Count - value); node.weights.RemoveRange(value, node.weights.Count - value); }
        }

        public static Playable GetInput<U>(this U playable, int inputIndex) where U : struct, IPlayable
        {
            var node = playable.GetHandle().Node;
            if (inputIndex < 0 || inputIndex >= node.inputs.Count) throw new ArgumentOutOfRangeException("inputIndex");
            return new Playable(node.inputs[inputIndex]);
        }

        public static float GetInputWeight<U>(this U playable, int inputIndex) where U : struct, IPlayable
        {
            var node = playable.GetHandle().Node;
            if (inputIndex < 0 || inputIndex >= node.weights.Count) throw new ArgumentOutOfRangeException("inputIndex");
            return node.weights[inputIndex];
        }

        public static void SetInputWeight<U>(this U playable, int inputIndex, float weight) where U : struct, IPlayable
        {
            var node = playable.GetHandle().Node;
            if (inputIndex < 0 || inputIndex >= node.weights.Count) throw new ArgumentOutOfRangeException("inputIndex");
            node.weights[inputIndex] = weight;
        }

        public static void ConnectInput<U, V>(this U playable, int inputIndex, V sourcePlayable, int sourceOutputIndex, float weight = 0f)
            where U : struct, IPlayable where V : struct, IPlayable
        {
            var node = playable.GetHandle().Node;
            // An index past the current input count grows the inputs instead of failing.
            // sourceOutputIndex is ignored because each node here has a single output. Unity does
            // not create input ports this way, and it tracks an output count for each playable.
            if (inputIndex >= node.inputs.Count) playable.SetInputCount(inputIndex + 1);
            node.inputs[inputIndex] = sourcePlayable.GetHandle().Node;
            node.weights[inputIndex] = weight;
        }

        public static int AddInput<U, V>(this U playable, V sourcePlayable, int sourceOutputIndex, float weight = 0f)
            where U : struct, IPlayable where V : struct, IPlayable
        {
            int index = playable.GetInputCount();
            playable.ConnectInput(index, sourcePlayable, sourceOutputIndex, weight);
            return index;
        }

        public static void Pause<U>(this U playable) where U : struct, IPlayable { PlayableGraph.SetState(playable.GetHandle().Node, PlayState.Paused, 0f); }
    }

    public struct PlayableGraph
    {
        internal GraphData m_Data;

        internal PlayableGraph(GraphData data) { m_Data = data; }
        public static PlayableGraph Create(string name) { return new PlayableGraph(new GraphData { name = name }); }

        public bool IsValid() { return m_Data != null && !m_Data.destroyed; }
        public IExposedPropertyTable GetResolver() { return Data.resolver; }
        public void SetResolver(IExposedPropertyTable value) { Data.resolver = value; }

        public Playable GetRootPlayable(int index)
        {
            // The roots list is filled only by Play and Evaluate. Before either has run, every
            // index throws out of range, whereas Unity reports root playables at any time.
            if (index < 0 || index >= Data.roots.Count) throw new ArgumentOutOfRangeException("index");
            return new Playable(Data.roots[index]);
        }

        GraphData Data
        {
            get
            {
                if (!IsValid()) throw new InvalidOperationException("The PlayableGraph is not valid.");
                return m_Data;
            }
        }

        internal PlayableNode AddNode(IPlayableBehaviour behaviour, int inputCount)
        {
            var node = new PlayableNode { graph = Data, behaviour = behaviour };
            for (int i = 0; i < inputCount; i++) { node.inputs.Add(null); node.weights.Add(0f); }
            m_Data.nodes.Add(node);
            return node;
        }

        // The playables that no other playable takes as input.
        void FindRoots()
        {
            var used = new HashSet<PlayableNode>();
            foreach (var n in m_Data.nodes) foreach (var i in n.inputs) if (i != null) used.Add(i);
            m_Data.roots.Clear();
            foreach (var n in m_Data.nodes) if (!n.destroyed && !used.Contains(n)) m_Data.roots.Add(n);
        }

        // An output feeds the player data (e.g. a track binding) to the ProcessFrame calls of its source.
        internal void AddOutput(Object source, Playable playable)
        {
            Data.outputs.Add(new GraphOutput { source = source, node = playable.Node });
        }

        internal void SetOutputTargets(Func<Object, object> target)
        {
            foreach (var o in Data.outputs) o.target = target(o.source);
        }

        /// <summary>
        /// This starts the graph and sends the start and play callbacks, but nothing evaluates the
        /// graph afterwards unless Evaluate is called, for example by a director's per-frame tick.
        /// A graph played in Unity evaluates itself every frame according to its time update mode.
        /// </summary>
        public void Play()
        {
            if (Data.playing) return;
            FindRoots();
            m_Data.playing = true;
            foreach (var n in m_Data.nodes.ToArray())
                if (n.behaviour != null && !n.destroyed) n.behaviour.OnGraphStart(new Playable(n));
            foreach (var n in m_Data.nodes.ToArray())
                if (n.state == PlayState.Playing && n.behaviour != null && !n.destroyed) n.behaviour.OnBehaviourPlay(new Playable(n), Frame(0f, 1f));
        }

        public void Stop()
        {
            if (!IsValid() || !m_Data.playing) return;
            foreach (var n in m_Data.nodes.ToArray())
                if (n.state == PlayState.Playing && n.behaviour != null && !n.destroyed) n.behaviour.OnBehaviourPause(new Playable(n), Frame(0f, 1f));
            m_Data.playing = false;
            foreach (var n in m_Data.nodes.ToArray())
                if (n.behaviour != null && !n.destroyed) n.behaviour.OnGraphStop(new Playable(n));
        }

        public void Destroy()
        {
            if (!IsValid()) return;
            Stop();
            foreach (var n in m_Data.nodes.ToArray()) DestroyNode(n);
            m_Data.destroyed = true;
        }

        // Runs one frame: PrepareFrame from the roots down, then ProcessFrame of each output, inputs first.
        public void Evaluate(float deltaTime)
        {
            // No playable's local time advances here. Only a director writes its root's time
            // before calling this. Unity's Evaluate moves the time of playing playables forward by
            // deltaTime.
            FindRoots();
            foreach (var root in m_Data.roots.ToArray()) Prepare(root, Frame(deltaTime, 1f));
            foreach (var o in m_Data.outputs.ToArray()) Process(o.node, Frame(deltaTime, 1f), o.target);
        }

        FrameData Frame(float deltaTime, float weight)
        {
            return new FrameData { deltaTime = deltaTime, weight = weight };
        }

        void Prepare(PlayableNode node, FrameData info)
        {
            if (node == null || node.destroyed || node.state != PlayState.Playing) return;
            if (node.behaviour != null) node.behaviour.PrepareFrame(new Playable(node), info);
            for (int i = 0; i < node.inputs.Count; i++)
                Prepare(node.inputs[i], Frame(info.deltaTime, node.weights[i]));
        }

        void Process(PlayableNode node, FrameData info, object playerData)
        {
            if (node == null || node.destroyed || node.state != PlayState.Playing) return;
            for (int i = 0; i < node.inputs.Count; i++)
                Process(node.inputs[i], Frame(info.deltaTime, node.weights[i]), playerData);
            if (node.behaviour != null) node.behaviour.ProcessFrame(new Playable(node), info, playerData);
        }

        internal static void SetState(PlayableNode node, PlayState state, float deltaTime)
        {
            if (node.state == state) return;
            node.state = state;
            if (node.behaviour == null || !node.graph.playing) return;
            var info = new FrameData { deltaTime = deltaTime, weight = 1f };
            if (state == PlayState.Playing) node.behaviour.OnBehaviourPlay(new Playable(node), info);
            else node.behaviour.OnBehaviourPause(new Playable(node), info);
        }

        internal static void DestroyNode(PlayableNode node)
        {
            if (node.destroyed) return;
            if (node.behaviour != null) node.behaviour.OnPlayableDestroy(new Playable(node));
            node.destroyed = true;
        }
    }

    public struct PlayableBinding
    {
        public static readonly PlayableBinding[] None = new PlayableBinding[0];
        public static readonly double DefaultDuration = double.PositiveInfinity;

        public string streamName { get; set; }
        public Object sourceObject { get; set; }
        public Type outputTargetType { get; set; }
    }

    public interface IPlayableAsset
    {
        double duration { get; }
        Playable CreatePlayable(PlayableGraph graph, GameObject owner);
    }

    [Serializable]
    public abstract class PlayableAsset : ScriptableObject, IPlayableAsset
    {
        public abstract Playable CreatePlayable(PlayableGraph graph, GameObject owner);
        public virtual double duration { get { return PlayableBinding.DefaultDuration; } }
        public virtual IEnumerable<PlayableBinding> outputs { get { return PlayableBinding.None; } }
    }

    // The director: builds the graph of its asset and plays it, one evaluation per frame (Update).
    public class PlayableDirector : Behaviour, IExposedPropertyTable
    {
        PlayableAsset m_PlayableAsset;
        PlayableGraph m_Graph;
        Playable m_Root;
        PlayState m_State = PlayState.Paused;
        readonly Dictionary<Object, Object> m_Bindings = new Dictionary<Object, Object>();
        readonly Dictionary<PropertyName, Object> m_References = new Dictionary<PropertyName, Object>();

        public DirectorWrapMode extrapolationMode = DirectorWrapMode.None;
        public DirectorUpdateMode timeUpdateMode = DirectorUpdateMode.GameTime;
        public double time;

        // Directors are not MonoBehaviours: the frame loop's update hook advances them all.
        static readonly List<PlayableDirector> s_Directors = new List<PlayableDirector>();
        static PlayableDirector() { PlayerLoop.OnUpdate += UpdateAll; }
        /// <summary>
        /// Nothing in this stub starts a director on its own; it plays only after Play is called.
        /// Unity's director plays on awake by default.
        /// </summary>
        public PlayableDirector() { s_Directors.Add(this); }

        public PlayableAsset playableAsset
        {
            get { return m_PlayableAsset; }
            set { if (m_PlayableAsset == value) return; DestroyGraph(); m_PlayableAsset = value; }
        }

        public PlayState state { get { return m_State; } }
        public double duration { get { return m_PlayableAsset != null ? m_PlayableAsset.duration : 0; } }

        static void UpdateAll()
        {
            foreach (var d in s_Directors.ToArray())
            {
                if (d.m_Destroyed) { s_Directors.Remove(d); d.DestroyGraph(); }
                else if (d.isActiveAndEnabled) d.Tick();
                else if (d.m_Graph.IsValid()) d.Stop();
            }
        }

        internal override void DestroyNow() { DestroyGraph(); base.DestroyNow(); }

        void Tick()
        {
            // Manual mode never evaluates here, because this director has no Evaluate method. In
            // Unity, manual mode is driven by calling the director's Evaluate.
            if (m_State != PlayState.Playing || timeUpdateMode == DirectorUpdateMode.Manual) return;
            float dt = timeUpdateMode == DirectorUpdateMode.GameTime ? Time.deltaTime : Time.unscaledDeltaTime;
            time += dt;
            double end = duration;
            bool finished = false;
            if (time >= end)
            {
                if (extrapolationMode == DirectorWrapMode.Loop && end > 0) time %= end;
                else { time = end; finished = extrapolationMode == DirectorWrapMode.None; }
            }
            EvaluateAt(dt);
            if (finished) Stop();
        }

        public void RebuildGraph()
        {
            DestroyGraph();
            if (m_PlayableAsset == null) return;
            m_Graph = PlayableGraph.Create(name);
            m_Graph.SetResolver(this);
            var root = m_Root = m_PlayableAsset.CreatePlayable(m_Graph, gameObject);
            root.SetDuration(m_PlayableAsset.duration);
            if (m_Graph.m_Data.outputs.Count == 0)
            {
                foreach (var output in m_PlayableAsset.outputs) m_Graph.AddOutput(output.sourceObject, root);
                if (m_Graph.m_Data.outputs.Count == 0) m_Graph.AddOutput(m_PlayableAsset, root);
            }
        }

        void DestroyGraph()
        {
            if (m_Graph.IsValid()) m_Graph.Destroy();
            m_Graph = default(PlayableGraph);
        }

        public void Play()
        {
            if (m_PlayableAsset == null) return;
            if (!m_Graph.IsValid()) RebuildGraph();
            m_State = PlayState.Playing;
            m_Graph.Play();
        }

        public void Stop()
        {
            m_State = PlayState.Paused;
            DestroyGraph();
            time = 0;
        }

        void EvaluateAt(float dt)
        {
            if (!m_Graph.IsValid()) return;
            m_Graph.SetOutputTargets(GetGenericBinding);
            m_Root.SetTime(time);
            m_Graph.Evaluate(dt);
        }

        public void SetGenericBinding(Object key, Object value)
        {
            if (ReferenceEquals(key, null)) return;
            m_Bindings[key] = value;
        }

        public Object GetGenericBinding(Object key)
        {
            Object value;
            return !ReferenceEquals(key, null) && m_Bindings.TryGetValue(key, out value) ? value : null;
        }

        public void SetReferenceValue(PropertyName id, Object value) { m_References[id] = value; }
        public Object GetReferenceValue(PropertyName id, out bool idValid)
        {
            Object value;
            idValid = m_References.TryGetValue(id, out value);
            return value;
        }
    }
}
