using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using LauncherManager;
using LauncherManager.Helpers;
using LauncherManager.Serializes;
using LauncherManager.Variables;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class HelpersTests
    {
        /// <summary>
        /// The value sits in a private field behind a read-only property, so path lookups must
        /// reach the field x itself; the parameterless constructor is used by the out-of-range set
        /// below.
        /// </summary>
        class Item { private int x; public int X { get { return x; } } public Item(int x) { this.x = x; } public Item() { } }
        /// <summary>
        /// The list and the array hold the distinct values 1, 2 and 3, so each path assertion shows
        /// which element it reached; name_ ends in an underscore so map keys can be shown to match
        /// without it.
        /// </summary>
        class Holder { public List<Item> items = new List<Item> { new Item(1), new Item(2) }; public Item[] array = { new Item(3) }; public string name_ = "n"; public int Count { get; set; } }
        /// <summary>
        /// Only a (public) and b (private but marked SerializeField) count as serialized; c
        /// (private, unmarked) and d (NonSerialized) are expected to be skipped.
        /// </summary>
        class Fields { public int a; [SerializeField] private int b; private int c; [NonSerialized] public int d; }
        class Marker : MonoBehaviour { }
        /// <summary>
        /// An empty dictionary subclass; CreateByMap is expected to return false for it.
        /// </summary>
        class SubMap : Dictionary<string, object> { }
        /// <summary>
        /// Hidden is stored in a private field of the base class, so Clone has to copy inherited
        /// private state for Hidden to survive into the copy.
        /// </summary>
        class Based { private int hidden; public int Hidden { get { return hidden; } set { hidden = value; } } }
        /// <summary>
        /// Total has only a getter that returns 1, so a map entry for it must be passed over
        /// without making CreateByMap fail.
        /// </summary>
        class Filled : Based { public ConsoleColor color; public DayOfWeek day; public int? limit; public List<int> numbers; public List<string> words; public Dictionary<DayOfWeek, int> counts; public int Total { get { return 1; } } }

        [Fact]
        public void CloneAsync_MakesBatchesOverFramesThroughLauncher()
        {
            Engine.Reset();
            // Cloning is spread over frames through the launcher, so a launcher instance must
            // exist before CloneAsync is called.
            Kit.Launcher();
            var original = new GameObject("Bullet");
            UObjectHelper.MakeChild(original.transform, "Trail/Spark");
            var made = new List<UnityEngine.Object>();
            // Five copies, two per batch: the first batch is made inside the call, so made already
            // holds 2; the other three need two more batches, which the three frames below cover.
            var handle = UObjectHelper.CloneAsync(original, 5, 2, (o, data) => made.Add(o));
            Assert.Equal(2, made.Count);
            Assert.False(handle.IsCompleted);
            Engine.Frames(3);
            Assert.True(handle.IsCompleted);
            Assert.Equal(1f, handle.Progress);
            Assert.Equal(made, handle.Instances);
            // Index 4 is the fifth and last copy; finding Trail/Spark under it shows the whole
            // hierarchy is copied, not only the root object.
            var clone = (GameObject)handle.Instances[4];
            Assert.NotSame(original, clone);
            Assert.NotNull(clone.transform.Find("Trail/Spark"));

            // A null original completes at once with no instances.
            var none = UObjectHelper.CloneAsync((UnityEngine.Object)null);
            Assert.True(none.IsCompleted);
            Assert.Null(none.Instances);
        }

        [Fact]
        public void UObjectHelper_HierarchyRules()
        {
            // Reset so that the scene-level MakeChild("Root") below can only find this test's
            // root.
            Engine.Reset();
            var root = new GameObject("Root").transform;
            // Creates the missing segments A, B and C; the second call returns the same C, so
            // existing segments are reused, not duplicated.
            var c = UObjectHelper.MakeChild(root, "A/B/C");
            Assert.Same(c, UObjectHelper.MakeChild(root, "A/B/C"));
            Assert.Same(c, UObjectHelper.FindByPath(root, "A/B/C"));
            // Name search reaches C three levels down; an unknown name gives null rather than
            // throwing.
            Assert.Same(c, UObjectHelper.FindInChildren(root, "C"));
            Assert.Same(root, UObjectHelper.GetRoot(c));
            // With no parent, the name is looked up as a scene root, and the existing Root is
            // returned instead of a new one.
            Assert.Same(root, UObjectHelper.MakeChild("Root"));
            Assert.Null(UObjectHelper.FindInChildren(root, "Z"));

            // Breadth-first: the shallower component wins over the one found first depth-first.
            var deep = c.gameObject.AddComponent<Marker>();
            var shallow = UObjectHelper.MakeChild(root, "D").gameObject.AddComponent<Marker>();
            Assert.Same(shallow, UObjectHelper.GetComponentInChildren<Marker>(root));
            // The parent search starts at c itself, so the marker on c is found before any
            // ancestor is tried.
            Assert.Same(deep, UObjectHelper.GetComponentInParent<Marker>(c));

            // Unique names against the names of the given objects.
            var list = new List<UnityEngine.Object> { root.Find("A").gameObject, shallow.gameObject, null };
            // The list holds a GameObject named "A", so "A" becomes "A_1"; the null entry is
            // passed over; "E" is unused and comes back unchanged, here through the array
            // overload.
            Assert.Equal("A_1", UObjectHelper.UniqueName(list, "A"));
            Assert.Equal("E", UObjectHelper.UniqueName(list.ToArray(), "E"));

            // Objects named "Prefab" are not destroyed; a Transform destroys its GameObject.
            var prefab = new GameObject("BulletPrefab");
            // The name contains "Prefab", so it survives; the != null check uses engine equality,
            // which reports destroyed objects as null.
            UObjectHelper.DestroyImmediate(prefab);
            Assert.True(prefab != null);
            // Passing the Transform destroys its whole GameObject, so Find no longer reaches the C
            // segment.
            UObjectHelper.DestroyImmediate(c);
            Assert.True(c == null);
            Assert.Null(root.Find("A/B/C"));
        }

        [Fact]
        public void ReflectHelper_TypesPathsAndMaps()
        {
            // Type lookup by full name; an unknown name gives null rather than throwing.
            Assert.Same(typeof(Launcher), ReflectHelper.GetType("LauncherManager.Launcher"));
            Assert.Null(ReflectHelper.GetType("No.Such.Type"));
            Assert.IsType<MutableValue>(ReflectHelper.Instance("LauncherManager.MutableValue"));
            Assert.Contains(typeof(NInt), ReflectHelper.GetAllSubTypes(typeof(NamedVariable)));

            var h = new Holder();
            // "items.Array.data[1]" is the engine's serialized-property spelling and "array[0]"
            // the short form; both reach elements. items[1] is Item(2), so x reads 2.
            Assert.Equal(2, ReflectHelper.GetValueByPath(h, "items.Array.data[1].x", true));
            Assert.Equal(3, ReflectHelper.GetValueByPath(h, "array[0].x"));
            // An index past the end, or an unknown member, yields null instead of an exception.
            Assert.Null(ReflectHelper.GetValueByPath(h, "items[5].x"));
            Assert.Null(ReflectHelper.GetValueByPath(h, "nothing"));
            Assert.True(ReflectHelper.SetValueByPath(h, "items[0].x", 7));
            Assert.Equal(7, h.items[0].X);
            Assert.True(ReflectHelper.SetValueByPath(h, "array[0]", new Item(9)));
            Assert.Equal(9, h.array[0].X);
            // items has two elements, so index 2 is past the end; the set is refused and the list
            // is not grown.
            Assert.False(ReflectHelper.SetValueByPath(h, "items[2]", new Item()));
            // Type and field lookups walk the declared types alone, with no instance, and accept
            // both index spellings.
            Assert.Same(typeof(int), ReflectHelper.GetTypeByPath(typeof(Holder), "items[0].x"));
            Assert.Equal("x", ReflectHelper.GetFieldInfoByPath(typeof(Holder), "array.Array.data[0].x").Name);
            Assert.Equal("x", ReflectHelper.GetFieldInfoByPath(typeof(Holder), "array[0].x").Name);

            var fields = new List<FieldInfo>();
            ReflectHelper.GetSerializedFields(typeof(Fields), fields);
            // The names come back in declaration order, a then b.
            Assert.Equal(new[] { "a", "b" }, fields.ConvertAll(f => f.Name));

            // Map keys match member names without trailing underscores; properties too.
            var map = new Dictionary<string, object> { { "name", "mapped" }, { "Count", 4 }, { "unknown", 1 } };
            // "name" reaches name_, "Count" reaches the property, and the unknown key is ignored;
            // the result is still true.
            Assert.True(ReflectHelper.CreateByMap(h, map));
            Assert.Equal("mapped", h.name_);
            Assert.Equal(4, h.Count);
            Assert.False(ReflectHelper.CreateByMap(h, new SubMap()));
            // Enums by number or name, nullable numbers, lists and maps of plain values; a read-only property is passed over.
            var filled = new Filled { Hidden = 5 };
            // 12 is ConsoleColor.Red and "Friday" is parsed by name; lists arrive as maps keyed
            // "0", "1"…, and the dictionary's enum keys are parsed from their names.
            Assert.True(ReflectHelper.CreateByMap(filled, new Dictionary<string, object> { { "color", 12 }, { "day", "Friday" }, { "limit", 3 }, { "Total", 9 },
                { "numbers", new Dictionary<string, object> { { "0", 1 }, { "1", 2 } } }, { "words", new Dictionary<string, object> { { "0", "a" } } },
                { "counts", new Dictionary<string, object> { { "Monday", 4 } } } }));
            Assert.Equal(ConsoleColor.Red, filled.color);
            Assert.Equal(DayOfWeek.Friday, filled.day);
            Assert.Equal(3, filled.limit);
            Assert.Equal(new[] { 1, 2 }, filled.numbers);
            Assert.Equal(new[] { "a" }, filled.words);
            Assert.Equal(4, filled.counts[DayOfWeek.Monday]);
            // Hidden was set to 5 through the base class's private field, and the clone keeps it.
            Assert.Equal(5, ((Filled)ReflectHelper.Clone(filled)).Hidden);

            // Creation: ScriptableObjects through the engine, other engine objects refused; clones are shallow.
            Assert.IsType<NamedDatabaseAsset>(ReflectHelper.Create(typeof(NamedDatabaseAsset)));
            // Marker is a MonoBehaviour, so Create gives null instead of an instance.
            Assert.Null(ReflectHelper.Create<Marker>());
            var copy = (Holder)ReflectHelper.Clone(h);
            // The clone shares the same list object, so changes to copy.items would show in
            // h.items.
            Assert.Same(h.items, copy.items);
            // The default enum is the zero member, Black; the default string is empty, not null.
            Assert.Equal(ConsoleColor.Black, ReflectHelper.GetDefaultEnum(typeof(ConsoleColor)));
            Assert.Equal(string.Empty, ReflectHelper.GetDefaultValue(typeof(string)));
        }

        [Fact]
        public void IOHelper_PathsFilesAndHashes()
        {
            // The roots are read from Application once, when IOHelper is first used.
            Assert.EndsWith("/StreamingAssets/a b/x.txt", IOHelper.BuiltinPath("a b\\x.txt"));
            Assert.StartsWith("file:///", IOHelper.BuiltinUrl("a b/x.txt"));
            Assert.EndsWith("/StreamingAssets/a%20b/x.txt", IOHelper.BuiltinUrl("a b/x.txt"));
            // ExternalPath("") is the root with a trailing separator, so adding the name to it
            // gives the same path.
            Assert.Equal(IOHelper.ExternalPath("") + "v.txt", IOHelper.ExternalPath("v.txt"));
            Assert.EndsWith("/", IOHelper.ProjectDir);
            // Slashes are made forward and ".." drops the segment before it: a\b\..\c becomes a/c.
            Assert.Equal("a/c", IOHelper.AdjustPath("a\\b\\..\\c"));

            // Hashes ignore case and slash style: they are the bundle and asset ids.
            Assert.Equal(IOHelper.PathHashCode("assets/ui/a.png"), IOHelper.PathHashCode("Assets\\UI\\A.PNG"));
            Assert.NotEqual(IOHelper.PathHashCode("assets/ui/a.png"), IOHelper.PathHashCode("assets/ui/b.png"));
            // Only the file name is hashed: x/y\A.png becomes A.png, which matches a.png once case
            // is ignored; below, the dot in the folder x.y is not taken as an extension.
            Assert.Equal(IOHelper.PathHashCode("a.png"), IOHelper.FileNameHashCode("x/y\\A.png"));
            Assert.Equal(IOHelper.PathHashCode("a"), IOHelper.FileNameWithoutExtHashCode("x.y/A.png"));

            Assert.Equal("a/b", IOHelper.GetDirectory("a/b/c.txt"));
            // A path whose last segment has no extension comes back whole, treated as a directory.
            Assert.Equal("a/b", IOHelper.GetDirectory("a/b"));
            // No slash is put after a drive colon, while two plain segments are joined with one.
            Assert.Equal("C:x", IOHelper.Combine("C:", "x"));
            Assert.Equal("a/b", IOHelper.Combine("a", "b"));
            // Dots in folder names are kept; the last segment d has no extension, so the path is
            // unchanged.
            Assert.Equal("a/b.c/d", IOHelper.GetPathWithoutExt("a/b.c/d"));

            var file = IOHelper.TempPath("io/test/data.txt");
            // Given a file path, the folders above the file are created, so the write below can
            // succeed.
            IOHelper.CreateDirectory(file);
            IOHelper.WriteAllBytes(file, new byte[] { 1, 2, 3 });
            Assert.Equal(new byte[] { 1, 2, 3 }, IOHelper.ReadAllBytes(file));
            // Empty folders go, bottom up; a folder holding a file, or a kept folder, stays.
            Directory.CreateDirectory(IOHelper.TempPath("io/empty/inner"));
            // io/test holds data.txt and stays; io/empty/inner and then io/empty are removed.
            IOHelper.DeleteEmptyDirectory(IOHelper.TempPath("io"));
            Assert.False(Directory.Exists(IOHelper.TempPath("io/empty")));
            Assert.True(File.Exists(file));
            IOHelper.DeleteDirectory(IOHelper.TempPath("io"));
            Assert.False(File.Exists(file));
            // Reading the deleted file throws an IOException-derived exception rather than
            // returning null.
            Assert.ThrowsAny<IOException>(() => IOHelper.ReadAllBytes(file));
        }

        [Fact]
        public void CoreUtility_Rules()
        {
            // Boxed as object, so the extension methods check the runtime enum type and value.
            object state = CoroutineState.Break;
            Assert.True(state.Is<CoroutineState>());
            Assert.True(state.Is(CoroutineState.Break));
            Assert.False(state.Is(CoroutineState.Continue));
            // Two nulls count as equal for Is, but a null object never passes a type check; As
            // returns null for null and throws InvalidCastException on a wrong type.
            Assert.True(CoreUtility.Is<string>(null, null));
            Assert.False(((object)null).Is<string>());
            Assert.Null(CoreUtility.As<string>(null));
            Assert.Throws<InvalidCastException>(() => CoreUtility.As<string>(state));

            Assert.True(CoreUtility.Compare(1, 2, CompareMethod.Less));
            Assert.True(CoreUtility.Compare("b", "a", CompareMethod.GreaterEqual));
            Assert.False(CoreUtility.Compare(1, 1, CompareMethod.NotEqual));
            // 1.0005 is within 0.001 of 1, so the fifth argument, 5, is returned; 1.1 is outside
            // and gives 1; 0.9 with default arguments gives -1.
            Assert.Equal(5, CoreUtility.CompareTo(1.0005f, 1f, 0.001f, 5));
            Assert.Equal(1, CoreUtility.CompareTo(1.1f, 1f, 0.001f, 5));
            Assert.Equal(-1, CoreUtility.CompareTo(0.9f, 1f));

            Assert.Equal(2, CoreUtility.MakeDictionary(new[] { "a", "b" }, new[] { 1, 2 })["b"]);
            // One key against zero values throws exactly Exception, since Assert.Throws does not
            // accept derived types.
            Assert.Throws<Exception>(() => CoreUtility.MakeDictionary(new[] { "a" }, new int[0]));
            // The extension check ignores case: ".PNG" counts as a source asset.
            Assert.True(CoreUtility.IsSourceAssetByExt(".PNG"));
            Assert.False(CoreUtility.IsSourceAssetByExt(".txt"));
            Assert.False(CoreUtility.IsMobile());

            Engine.Reset();
            var dead = new GameObject("dead");
            UnityEngine.Object.DestroyImmediate(dead);
            // A destroyed object and null compare equal element by element, using engine null
            // semantics.
            Assert.True(CoreUtility.Equals(new UnityEngine.Object[] { dead }, new UnityEngine.Object[] { null }));

            int calls = 0;
            var ev = new UnityEngine.Events.UnityEvent<int>();
            ev.AddListener(x => calls++);
            CoreUtility.ClearUnityEvent(ev);
            Assert.Equal(0, calls);

            // While quitImpl is set, Quit calls it instead of quitting; once it is cleared, Quit
            // reaches the player loop and Quitted turns true.
            CoreUtility.quitImpl = () => calls = 10;
            CoreUtility.Quit();
            CoreUtility.quitImpl = null;
            Assert.Equal(10, calls);
            Assert.False(PlayerLoop.Quitted);
            CoreUtility.Quit();
            Assert.True(PlayerLoop.Quitted);
            // Reset again so the quitted state does not leak into later tests.
            Engine.Reset();
        }

        /// <summary>
        /// Covers plain values, an engine struct, a list, scene object references (one left null),
        /// a curve and a ScriptableObject.
        /// </summary>
        [Serializable]
        class Payload
        {
            public int n;
            public Vector3 v;
            public List<string> names;
            public GameObject go;
            public GameObject missing;
            public AnimationCurve curve;
            public NamedDatabaseAsset db;
        }

        [Fact]
        public void USerializer_RoundTripKeepsEngineObjectsByReference()
        {
            Engine.Reset();
            var go = new GameObject("ref");
            var db = ScriptableObject.CreateInstance<NamedDatabaseAsset>();
            // Kit.Set writes the private field by path and throws if it is missing.
            Kit.Set(db, "databaseName", "saved");
            var curve = new AnimationCurve(new Keyframe(0, 0, 1, 1), new Keyframe(1, 2, 1, 1));
            var p = new Payload { n = 3, v = new Vector3(1, 2, 3), names = new List<string> { "a", "b" }, go = go, curve = curve, db = db };
            // The constructor serializes p at once; each Deserialize builds a new object from the
            // stored bytes.
            var s = new USerializer(p);
            var back = (Payload)s.Deserialize();
            Assert.NotSame(p, back);
            Assert.Equal(3, back.n);
            Assert.Equal(new Vector3(1, 2, 3), back.v);
            Assert.Equal(p.names, back.names);
            // The scene GameObject comes back as the same reference, while the ScriptableObject
            // comes back as a new instance with its data copied.
            Assert.Same(go, back.go);
            Assert.Null(back.missing);
            Assert.Equal(curve.Evaluate(0.5f), back.curve.Evaluate(0.5f));
            Assert.NotSame(db, back.db);
            Assert.Equal("saved", back.db.DatabaseName);

            // Null keeps the previous bytes; an empty serializer gives null.
            s.Serialize(null);
            // n is still 3, so passing null left the earlier bytes in place.
            Assert.Equal(3, ((Payload)s.Deserialize()).n);
            Assert.Null(new USerializer().Deserialize());
        }
    }
}
