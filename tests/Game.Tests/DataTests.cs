/*
 * These xUnit tests cover several parts of the launcher data layer. ObjectMapper fills objects or
 * components from a UFullDataSet, UDataSet and UFullDataSet store typed values by key, and
 * UEventAgent sends parameters to a handler or a setter. UObjectAgent resolves objects through
 * finders, BundleDatabase indexes bundles and assets, and BundleVersion reads version files. The
 * tests share process-wide state: Engine, SumHandler.Sum, BundleDatabase.DatabaseInstance,
 * AssetInfo.RootPath and the version files on disk. Each test resets or restores what it touches,
 * and private serialized fields are written by name through Kit.Set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using LauncherManager;
using LauncherManager.Assets.Bundle;
using LauncherManager.Helpers;
using LauncherManager.UData;
using LauncherManager.Variables;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Each member is a different kind of target: a public field, a private serialized field
    /// readable only through Title, a list, an auto-property and an array. One data set therefore
    /// exercises each way the mapper writes a member.
    /// </summary>
    public class MappedSetup : IMappable
    {
        public int count;
        [SerializeField] private string title = "none";
        public List<int> ids;
        public Vector3 Offset { get; set; }
        public GameObject[] targets;
        public UFullDataSet seen;
        public string Title { get { return title; } }
        /// <summary>
        /// The set is kept so the test can check that the mapper passes its own set back after
        /// filling the fields.
        /// </summary>
        public void OnMaped(UFullDataSet set) { seen = set; }
    }

    /// <summary>
    /// A MonoBehaviour can only be mapped onto an existing GameObject, unlike the plain class
    /// above.
    /// </summary>
    public class MappedComponent : MonoBehaviour { public float speed; }

    public class SumHandler : IUEventAgentHandler
    {
        /// <summary>
        /// The sum is static because the agent creates its own handler instance. Tests must zero it
        /// first, since it outlives each test.
        /// </summary>
        public static int Sum;
        /// <summary>
        /// Only the first parameter is read, as an int.
        /// </summary>
        public void Execute(NValue[] parameters) { Sum += parameters[0].IntValue; }
    }

    public class DataTests
    {
        enum Kind { A, B, C }

        /// <summary>
        /// Wraps a typed MutableValue in an NValue so handler and finder parameters can be built in
        /// one call.
        /// </summary>
        static NValue Value(MutableType type, object v)
        {
            var m = new MutableValue(type);
            m.Value = v;
            return new NValue(m);
        }

        [Fact]
        public void ObjectMapper_FillsInstanceFromDataSet()
        {
            Engine.Reset();
            var target = new GameObject("t");
            var mapper = new ObjectMapper();
            var set = new UFullDataSet();
            // className and dataSet are private fields, set by name the way serialized data would
            // fill them.
            Kit.Set(mapper, "className", typeof(MappedSetup).FullName);
            Kit.Set(mapper, "dataSet", set);
            set.SetInt("count", 4);
            set.SetString("title", "mapped");
            // An int[] under "ids" must end up in a List<int> member, so the mapper converts
            // arrays to lists.
            set.SetData(typeof(int[]), "ids", new[] { 1, 2 });
            set.SetVector3("Offset", new Vector3(1, 2, 3));
            set.SetObjects("targets", new List<GameObject> { target });
            // A key with no matching member is simply ignored, and the mapping still succeeds.
            set.SetFloat("unused", 1f);
            object heard = null;
            mapper.Maped += (o, s) => heard = o;

            // Reading Instance performs the mapping. The Title check shows the private serialized
            // field was filled by its field name.
            var inst = (MappedSetup)mapper.Instance;
            Assert.Equal(4, inst.count);
            Assert.Equal("mapped", inst.Title);
            Assert.Equal(new List<int> { 1, 2 }, inst.ids);
            Assert.Equal(new Vector3(1, 2, 3), inst.Offset);
            Assert.Same(target, inst.targets[0]);
            Assert.Same(set, inst.seen);
            Assert.Same(inst, heard);

            // Components go on the given object (reused when present); errors are logged.
            Kit.Set(mapper, "className", typeof(MappedComponent).FullName);
            set.SetFloat("speed", 2.5f);
            using (var log = new LogCapture())
            {
                // Map() without a GameObject fails for a component class and logs the null-object
                // message checked below.
                Assert.False(mapper.Map());
                Assert.True(mapper.Map(target));
                // A second Map on the same object reuses the existing component, so exactly one
                // MappedComponent remains.
                Assert.True(mapper.Map(target));
                Assert.Single(target.GetComponents<MappedComponent>());
                Assert.Equal(2.5f, target.GetComponent<MappedComponent>().speed);
                // An unknown class name and an empty name each return false, and each logs its own
                // message.
                Kit.Set(mapper, "className", "No.Such.Class");
                Assert.False(mapper.Map());
                Kit.Set(mapper, "className", "");
                Assert.False(mapper.Map());
                Assert.True(log.Has("The gameObject of mappable component is null."));
                Assert.True(log.Has("The mappable class type can not be founded: No.Such.Class"));
                Assert.True(log.Has("The mappable class name is empty."));
            }
        }

        [Fact]
        public void UDataSet_TypedKeysDefaultsAndMismatch()
        {
            var set = new UDataSet();
            set.SetInt("i", 1);
            // A second Set on the same key overwrites the value. "i" reads 2 and still appears
            // only once in the key list.
            set.SetInt("i", 2);
            set.SetColor("c", new Color(1f, 0f, 0f));
            set.SetEnum("e", Kind.B);
            // A null Quaternion is stored as Quaternion.identity. A null AnimationCurve is stored
            // as a curve that evaluates 0.5 at 0.5.
            set.SetData(typeof(Quaternion), "q", null);
            set.SetData(typeof(AnimationCurve), "curve", null);
            // Without a type, a null value stores nothing: "skip" cannot be read and is absent
            // from the keys.
            set.SetData("skip", null);
            // SetGeneric keeps the list object itself, which reads back through untyped GetData.
            set.SetGeneric("g", new List<string> { "x" });
            Assert.Equal(2, set.GetInt("i").Value);
            Assert.Equal(new Color(1f, 0f, 0f), set.GetColor("c").Value);
            Assert.Equal(Kind.B, set.GetEnum<Kind>("e").Value);
            Assert.Equal(Quaternion.identity, set.GetQuaternion("q").Value);
            Assert.Equal(0.5f, set.GetCurve("curve").Value.Evaluate(0.5f), 3);
            Assert.False(set.GetData("skip").Result);
            Assert.Equal(new List<string> { "x" }, (List<string>)set.GetData("g").Value);
            // A missing key gives a result whose Result is false instead of throwing.
            Assert.False(set.GetFloat("missing").Result);

            // Keys pack the type flag and the index into that type's list.
            var keys = set.GetAllKey();
            // Keys come back in insertion order, without the skipped entry.
            Assert.Equal(new[] { "i", "c", "e", "q", "curve", "g" }, keys.ConvertAll(k => k.Key));
            // "c" is the first color stored, so its index in the color list is 0.
            Assert.Equal(UDataSet.ColorValFlag, keys[1].Type);
            Assert.Equal(0, keys[1].Index);
            // The expected 516 equals 2 × 256 + 4.
            Assert.Equal(516, UDataSet.KeyValue.GetData(4, 2));

            using (var log = new LogCapture())
            {
                // Setting a float on an int key logs a mismatch and keeps the int, as the read of
                // 2 afterwards shows.
                set.SetFloat("i", 3f);
                Assert.True(log.Has("key:i corresponding to the type mismatch"));
                set.SetData(typeof(int), "", 1);
                Assert.True(log.Has("key can not be empty"));
            }
            // Reading with the recorded type succeeds. A string request or GetObject on an int key
            // fails.
            Assert.Equal(2, set.GetData("i", typeof(int)).Value);
            Assert.False(set.GetData("i", typeof(string)).Result);
            Assert.False(set.GetObject("i").Result);

            // Engine objects are checked against the recorded type.
            Engine.Reset();
            var go = new GameObject("o");
            set.SetObject("o", go);
            Assert.Same(go, set.GetObject("o").Value);
            // A stored GameObject is not converted to its Transform, so a Transform request fails.
            Assert.False(set.GetData("o", typeof(Transform)).Result);
        }

        [Fact]
        public void UFullDataSet_ListsArraysAndObjectLists()
        {
            Engine.Reset();
            var set = new UFullDataSet();
            // Arrays are stored as lists. GetStrings returns a List, GetData with string[]
            // converts back, and a wrong element type fails.
            set.SetData(typeof(string[]), "names", new[] { "a", "b" });
            Assert.Equal(new List<string> { "a", "b" }, set.GetStrings("names").Value);
            Assert.Equal(new[] { "a", "b" }, (string[])set.GetData("names", typeof(string[])).Value);
            Assert.False(set.GetData("names", typeof(int[])).Result);
            // A null list reads back as an empty list rather than null.
            set.SetInts("ints", null);
            Assert.Empty(set.GetInts("ints").Value);

            var go = new GameObject("g");
            var t = new GameObject("t").transform;
            set.SetData(typeof(GameObject[]), "gos", new[] { go });
            // In the typed read below, only GameObject entries survive. The Transform and the null
            // come back as null at their own positions, so the count stays 3.
            set.SetObjects("mixed", new List<UnityEngine.Object> { go, t, null });
            Assert.Same(go, set.GetObjects<GameObject>("gos").Value[0]);
            Assert.Equal(new List<GameObject> { go, null, null }, set.GetObjects<GameObject>("mixed").Value);
            // A GameObject array can also be read back as UnityEngine.Object[].
            var asObjects = (UnityEngine.Object[])set.GetData("gos", typeof(UnityEngine.Object[])).Value;
            Assert.Same(go, asObjects[0]);

            // An enum array read without a type comes back as List<Kind>, in the same order.
            set.SetData(typeof(Kind[]), "kinds", new[] { Kind.C, Kind.A });
            Assert.Equal(new List<Kind> { Kind.C, Kind.A }, (List<Kind>)set.GetData("kinds").Value);
            using (var log = new LogCapture())
            {
                // The list setters check the recorded type too, and log the same mismatch message.
                set.SetInts("names", new List<int> { 1 });
                Assert.True(log.Has("key:names corresponding to the type mismatch"));
            }
        }

        [Fact]
        public void UEventAgent_DispatchesHandlerOrSetter()
        {
            SumHandler.Sum = 0;
            var agent = new UEventAgent();
            Kit.Set(agent, "handlerName", typeof(SumHandler).FullName);
            agent.Parameters = new[] { Value(MutableType.Int, 5) };
            // The enable field starts false, so this first Dispatch does nothing and Sum stays 0.
            agent.Dispatch();
            Assert.Equal(0, SumHandler.Sum);
            Kit.Set(agent, "enable", true);
            // Once enabled, the handler is created from handlerName, and two dispatches of 5 add
            // up to 10.
            agent.Dispatch();
            agent.Dispatch();
            Assert.Equal(10, SumHandler.Sum);
            Assert.IsType<SumHandler>(agent.Handler);

            // Without a known handler the setter runs.
            int got = -1;
            var setter = new NSetter();
            // The cast picks the Action<int> overload of AddListener.
            setter.AddListener((Action<int>)(x => got = x));
            Kit.Set(agent, "nSetter", setter);
            // Clearing Handler makes HasHandler false, so Dispatch goes to the setter, whose
            // listener receives 0.
            agent.Handler = null;
            Assert.False(agent.HasHandler);
            agent.Dispatch();
            Assert.Equal(0, got);
            Kit.Set(agent, "handlerName", "No.Such.Handler");
            // With an unresolvable handler name, Dispatch still goes to the setter after Optimize.
            agent.Optimize();
            got = -1;
            agent.Dispatch();
            Assert.Equal(0, got);
        }

        [Fact]
        public void UObjectAgent_FindersAndCache()
        {
            Engine.Reset();
            var root = new GameObject("UoaRoot").transform;
            var child = UObjectHelper.MakeChild(root, "Child");
            var parent = new NValue(NamedVariableType.Object) { ObjectValue = root };
            var name = Value(MutableType.String, "Child");

            // The child finder takes a parent and a name, and returns the matching child of that
            // parent.
            var agent = new UObjectAgent(new UOAChildFinder(), parent, name);
            Assert.Same(child, agent.Object);
            // Renaming the child and adding a new "Child" does not change Object, because the
            // first result stays cached until Refresh.
            child.name = "Old";
            var again = UObjectHelper.MakeChild(root, "Child");
            Assert.Same(child, agent.Object);
            agent.Refresh();
            Assert.Same(again, agent.Object);

            // No parent: the name is looked up in the scene; a wrong count logs and finds nothing.
            var scene = new UObjectAgent(new UOAChildFinder(), new NValue(NamedVariableType.Object), Value(MutableType.String, "UoaRoot"));
            Assert.Same(root.gameObject, scene.Object);
            using (var log = new LogCapture())
            {
                // With only one parameter, the finder logs that it needs two and returns null.
                Assert.Null(new UObjectAgent(new UOAChildFinder(), name).Object);
                Assert.True(log.Has("UOAChildFinder request 2 parameter."));
            }

            // Finders are found by serialized name; an unknown name falls back to the stored object.
            var named = new UObjectAgent();
            // The finder class comes from a serialized full type name. UOANVariableFinder returns
            // the object held by its one parameter.
            Kit.Set(named, "finderName", typeof(UOANVariableFinder).FullName);
            named.Parameters = new[] { parent };
            Assert.Same(root, named.Object);
            Kit.Set(named, "finderName", "No.Such.Finder");
            // The cleared cache forces a new lookup, and the unknown finder name resolves to
            // nothing. Object then returns the value assigned directly.
            Kit.Set(named, "finderCache", null);
            named.Object = child;
            Assert.Same(child, named.Object);
        }

        [Fact]
        public void BundleDatabase_LookupsByIdNamePathAndDependencies()
        {
            var db = BuildDatabase(out var ui, out var icon);
            // Both statics are saved here and restored afterwards, so other tests keep seeing
            // their earlier values.
            var saved = BundleDatabase.DatabaseInstance;
            var root = AssetInfo.RootPath;
            BundleDatabase.DatabaseInstance = db;
            using (var log = new LogCapture())
            {
                // Prepare runs before Initialize. The unknown processor name is logged. The icon
                // belongs to both ui and ui2, and ui2's claim is logged while ui stays its owner.
                db.Prepare();
                db.Initialize();
                Assert.True(log.Has("The processor class cannot be found: No.Such.Processor"));
                Assert.True(log.Has("The asset[" + IOHelper.PathHashCode("assets/ui/icon.png") + "] already exist: ui2"));

                // Bundle ids are PathHashCode values of names. Lookups ignore case, and asset
                // paths also accept backslashes.
                Assert.Same(ui, db.GetBundleInfoByBundleId(IOHelper.PathHashCode("UI")));
                Assert.Same(ui, db.GetBundleInfoByBundleName("ui"));
                // 77 is the originalNameHash that BuildDatabase gives ui.
                Assert.Same(ui, db.GetBundleInfoByOriginalName(77));
                Assert.Same(ui, db.GetBundleInfoByAssetId(IOHelper.PathHashCode("Assets/UI/Icon.png")));
                Assert.Null(db.GetBundleInfoByBundleName("none"));
                Assert.Same(icon, db.GetAssetInfoByAssetPath("ASSETS\\ui\\icon.png"));
                // An unknown id returns null rather than throwing.
                Assert.Null(db.GetAssetInfoByAssetId(1));
                Assert.True(ui.ContainAsset("assets/ui/ICON.png"));
                // The 32-hex-digit version string parses to the Hash128 the test compares against.
                Assert.Equal(Hash128.Parse("0123456789abcdef0123456789abcdef"), ui.Version);
                // The processor index points at a name that could not be resolved, so Processor is
                // null.
                Assert.Null(ui.Processor);

                // Paths in bundle are rooted at the last package path; a dependency not in the database is left out.
                Assert.Equal("assets/res/assets/ui/icon.png", icon.AssetPathInBundle);
                // Id 5 matches no asset, so atlas keeps only the icon dependency and logs the
                // missing one.
                var deps = db.GetAssetInfoByAssetPath("assets/ui/atlas.png").Dependencies;
                Assert.Equal(new[] { icon }, deps);
                Assert.True(log.Has("Asset assets/ui/atlas.png can not find dependency: 5"));
            }
            BundleDatabase.DatabaseInstance = saved;
            AssetInfo.RootPath = root;

            // Two bundles with one id stop Initialize.
            var dup = BuildDatabase(out ui, out icon);
            // bundleInfos is private, so it is read by reflection to rename the second bundle
            // after it is built.
            var infos = (BundleInfo[])typeof(BundleDatabase).GetField("bundleInfos", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dup);
            // After renaming ui2 to "UI", both bundles hash to one id, and Initialize throws. The
            // message names both bundles and carries the hash the test expects.
            Kit.Set(infos[1], "name", "UI");
            dup.Prepare();
            var e = Assert.Throws<Exception>(() => dup.Initialize());
            Assert.Equal("<ui> and <UI> with the same id : <" + IOHelper.PathHashCode("assets/ui/icon.png") + ">", e.Message);
        }

        /// <summary>
        /// Builds two bundles that share the icon, plus two assets. Atlas depends on the icon and
        /// on the unknown id 5. The database also gets two package paths and one processor name
        /// that does not resolve.
        /// </summary>
        static BundleDatabase BuildDatabase(out BundleInfo ui, out AssetInfo icon)
        {
            var db = ScriptableObject.CreateInstance<BundleDatabase>();
            ui = Bundle("ui", 77, IOHelper.PathHashCode("assets/ui/icon.png"), IOHelper.PathHashCode("assets/ui/atlas.png"));
            Kit.Set(ui, "version", "0123456789abcdef0123456789abcdef");
            // Index 0 selects the only processor name, which cannot be found.
            Kit.Set(ui, "processor", (sbyte)0);
            var ui2 = Bundle("ui2", 78, IOHelper.PathHashCode("assets/ui/icon.png"));
            icon = new AssetInfo();
            Kit.Set(icon, "assetPath", "assets/ui/icon.png");
            var atlas = new AssetInfo();
            Kit.Set(atlas, "assetPath", "assets/ui/atlas.png");
            Kit.Set(atlas, "dependencies", new[] { IOHelper.PathHashCode("assets/ui/icon.png"), 5 });
            Kit.Set(db, "packagePaths", new[] { "assets\\other", "assets\\res" });
            Kit.Set(db, "processors", new[] { "No.Such.Processor" });
            Kit.Set(db, "bundleInfos", new[] { ui, ui2 });
            Kit.Set(db, "assetInfos", new[] { icon, atlas });
            return db;
        }

        /// <summary>
        /// Builds a bundle with a name, an original name hash and the ids of its assets.
        /// </summary>
        static BundleInfo Bundle(string name, int originalHash, params int[] assets)
        {
            var b = new BundleInfo();
            Kit.Set(b, "name", name);
            Kit.Set(b, "originalNameHash", originalHash);
            Kit.Set(b, "assetIds", assets);
            return b;
        }

        [Fact]
        public void BundleVersion_BuiltinOrExternalFileWins()
        {
            Engine.Reset();
            Kit.Launcher();
            string builtin = IOHelper.BuiltinPath("version.txt"), external = IOHelper.ExternalPath("version.txt");
            // Each existing file is saved as bytes, or null when it is absent, so the finally
            // block can restore or delete it.
            var saved = new[] { builtin, external }.Select(p => File.Exists(p) ? File.ReadAllBytes(p) : null).ToArray();
            try
            {
                IOHelper.CreateDirectory(builtin);
                // The file starts with a byte order mark and uses CRLF line ends. The first line
                // is the version, and the following lines form the basics load list.
                File.WriteAllText(builtin, "1.2.3\r\nbasic#00#1\r\n", new UTF8Encoding(true));
                if (File.Exists(external)) File.Delete(external);
                var v = LoadVersion();
                Assert.Equal("1.2.3", v.Version);
                Assert.False(v.External);
                Assert.Equal(new[] { "basic#00#1" }, v.BasicsLoadList);

                // The external version 1.2.4 is newer, so it wins. Its fourth component, 7,
                // becomes PackageMask, and its list replaces the built-in one.
                File.WriteAllText(external, "1.2.4.7\next#00#2\n", new UTF8Encoding(true));
                v = LoadVersion();
                Assert.True(v.External);
                Assert.Equal("1.2.4", v.Version);
                Assert.Equal(7, v.PackageMask);
                Assert.Equal(new[] { "ext#00#2" }, v.BasicsLoadList);

                // An external 1.2.3 is not newer than the built-in 1.2.3, so the built-in file is
                // used.
                File.WriteAllText(external, "1.2.3\n");
                Assert.False(LoadVersion().External);

                // An empty built-in file yields Failed: the launcher's wrapper stops there.
                File.WriteAllText(builtin, "");
                using (var log = new LogCapture())
                {
                    v = LoadVersion(log);
                    Assert.True(log.Has("Failed to load version file"));
                    Assert.Equal(string.Empty, v.Version);
                }
            }
            finally
            {
                if (saved[0] != null) File.WriteAllBytes(builtin, saved[0]); else File.Delete(builtin);
                if (saved[1] != null) File.WriteAllBytes(external, saved[1]); else File.Delete(external);
            }

            // Each component takes 16 bits: "1.2.3" packs to 0x0001_0002_0003, and "1.2" to
            // 0x0001_0002.
            Assert.Equal(0x000100020003UL, BundleVersion.ToNumber("1.2.3"));
            Assert.Equal(0x00010002UL, BundleVersion.ToNumber("1.2"));
            // 70000 does not fit in 16 bits, so the whole result is 0.
            Assert.Equal(0UL, BundleVersion.ToNumber("1.70000.0"));
            // Only the first line is read, and only its first three components are kept.
            Assert.Equal("4.5.6", BundleVersion.GetVersion("4.5.6.1\nx"));
        }

        // The file is read on a worker thread: frames run until the version or the failure shows.
        static BundleVersion LoadVersion(LogCapture log = null)
        {
            var v = new BundleVersion();
            Launcher.StartCoroutineE(v.Load("version.txt"));
            // The loop runs at most 500 frames, with 2 ms sleeps between them. It stops when
            // Version is set or, given a log, when a failure appears. A failed load never sets
            // Version, so that case needs the log to stop early.
            for (int i = 0; i < 500 && v.Version == string.Empty && (log == null || !log.Has("Failed")); i++)
            {
                Engine.Frames(1);
                System.Threading.Thread.Sleep(2);
            }
            // One more frame lets the coroutine finish its work after the condition first holds.
            Engine.Frames(1);
            return v;
        }
    }
}
