/*
 * Exercises the named variable system: a NamedDatabaseAsset holds variables by id and name, and
 * variables, conditions, setters and getters reach them through an id and database set by
 * reflection. Link and Local build the two kinds of operand, one linked into a database and one
 * holding its own MutableValue. Gauge is the component whose properties and methods setters and
 * getters read and write by name. Later tests cover MutableValue's typed slots and the time-driven
 * ScalableFloat and ScalableColor.
 */
using System;
using System.Collections.Generic;
using LauncherManager;
using LauncherManager.Variables;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// A component whose properties, reset counter and methods the setter and getter data reach
    /// only by member name.
    /// </summary>
    public class Gauge : MonoBehaviour
    {
        public int Level { get; set; }
        public float Speed { get; set; }
        public int resets;
        public void Restart() { resets++; }
        /// <summary>
        /// Multiplies Level by the first argument's int; with Level 4 and an argument of 3 the
        /// getter test expects 12.
        /// </summary>
        public int Scaled(MutableValue[] args) { return Level * args[0].IntValue; }
    }

    public class VariablesTests
    {
        /// <summary>
        /// Positive ids link into db, 0 links to nothing, and negative ids keep a local value, as
        /// the data source test shows.
        /// </summary>
        static T Link<T>(T target, UnityEngine.Object db, int id)
        {
            Kit.Set(target, "id", id);
            Kit.Set(target, "database", db);
            return target;
        }

        /// <summary>
        /// The value lives in its own MutableValue, not in any database, so it works as a constant
        /// right-hand operand.
        /// </summary>
        static NValue Local(MutableType type, object v)
        {
            var m = new MutableValue(type);
            m.Value = v;
            return new NValue(m);
        }

        [Fact]
        public void NamedVariables_GetterConditionSetterThroughDatabase()
        {
            Engine.Reset();
            var db = ScriptableObject.CreateInstance<NamedDatabaseAsset>();
            var level = (NInt)db.AddVariable(NamedVariableType.Int, "level");
            var gauge = new GameObject("gauge").AddComponent<Gauge>();
            gauge.Level = 7;

            // Getter: the component's property goes into the linked variable.
            var read = new NGetterData();
            Kit.Set(read, "targetUObject", gauge);
            Kit.Set(read, "propertyName", "Level");
            // The return value is linked to level's id, so the getter writes Gauge.Level, which is
            // 7, into the database variable.
            Kit.Set(read, "returnValue", Link(new NValue(NamedVariableType.Int), db, level.Id));
            var getter = new NGetter();
            Kit.Set(getter, "list", new List<NGetterData> { read });
            getter.Invoke();
            Assert.Equal(7, level.Value);

            // Condition: the left side is a link to the same variable.
            var cond = new NCondition { Mode = NConditionMode.And };
            // Both bounds hold for 7 (7 >= 5 and 7 < 10); after level drops to 3 the first fails,
            // so the And condition turns false.
            cond.Add(CompareMethod.GreaterEqual, Link(new NInt(), db, level.Id), Local(MutableType.Int, 5));
            cond.Add(CompareMethod.Less, Link(new NInt(), db, level.Id), Local(MutableType.Int, 10));
            Assert.True(cond.Test());

            // Setter: the variable goes back into another property.
            level.Value = 3;
            var write = new NSetterData();
            Kit.Set(write, "targetUObject", gauge);
            Kit.Set(write, "propertyName", "Level");
            // The parameter type is given by its full type name and must match the property's
            // type, as the error test shows.
            Kit.Set(write, "paramType", "System.Int32");
            Kit.Set(write, "value", Link(new NValue(NamedVariableType.Int), db, level.Id));
            var setter = new NSetter();
            Kit.Set(setter, "list", new List<NSetterData> { write });
            setter.Invoke();
            Assert.Equal(3, gauge.Level);
            Assert.False(cond.Test());
        }

        [Fact]
        public void NamedDataSource_IdsNamesAndLinks()
        {
            var db = ScriptableObject.CreateInstance<NamedDatabaseAsset>();
            var speed = (NFloat)db.AddVariable(NamedVariableType.Float, "speed");
            var count = (NInt)db.AddVariable(NamedVariableType.Int, "count");
            // Asking again for an existing name returns the same variable, even with a different
            // type.
            Assert.Same(speed, db.AddVariable(NamedVariableType.Int, "speed"));
            // Ids start at 1 and rise with each addition.
            Assert.Equal(new[] { 1, 2 }, new[] { speed.Id, count.Id });
            Assert.Same(count, db.GetVariable("count"));
            Assert.Equal("count", db.GetVariableName(2));
            // A renamed variable is found by its new name only.
            db.SetVariableName(2, "total");
            Assert.Same(count, db.GetVariable("total"));
            Assert.Null(db.GetVariable("count"));
            db.SetVariableName(2, "count");
            var all = new List<NamedVariable>();
            db.GetVariableList(all);
            Assert.Equal(new NamedVariable[] { speed, count }, all);

            // Removing succeeds once; ids are not reused, so the next variable gets 3 even though
            // 1 is free.
            Assert.True(db.RemoveVariable(1));
            Assert.False(db.RemoveVariable(1));
            Assert.Null(db.GetVariable(1));
            Assert.Equal(3, db.AddVariable(NamedVariableType.Bool, "flag").Id);
            // Two names whose hashes match are two variables.
            var hashes = new Dictionary<int, string>();
            string first = null, second = null;
            // Tries "v0", "v1" and so on until two strings share a GetHashCode; string hashes vary
            // per process in .NET, so the pair can differ between runs.
            for (int i = 0; first == null; i++)
            {
                second = "v" + i;
                if (!hashes.TryGetValue(second.GetHashCode(), out first)) hashes.Add(second.GetHashCode(), second);
            }
            var one = db.AddVariable(NamedVariableType.Int, first);
            // Variables are told apart by name, not only by hash, so a collision still gives two
            // entries.
            Assert.NotSame(one, db.AddVariable(NamedVariableType.Int, second));
            Assert.Same(one, db.GetVariable(first));

            // Local (negative id), nothing (0) and linked (positive id) variables.
            count.Value = 4;
            var local = new NInt(5);
            Kit.Set(local, "id", -9);
            // With id 0, Value reads 0 and writes do not reach the variable's own stored 5, which
            // ToString still shows.
            var nothing = Link(new NInt(5), db, 0);
            var linked = Link(new NInt(), db, 2);
            // A float linked to the int variable reads 0 rather than converting the value.
            var wrongType = Link(new NFloat(), db, 2);
            Assert.Equal(5, local.Value);
            Assert.Equal(0, nothing.Value);
            nothing.Value = 8;
            Assert.Equal("5", nothing.ToString());
            Assert.Equal(4, linked.Value);
            linked.Value = 6;
            Assert.Equal(6, count.Value);
            Assert.Equal(0f, wrongType.Value);
            Assert.Equal(6, (int)linked.GetValue());
            Assert.Equal(0, linked.CompareTo(6));
            // Comparing with a value of another type gives int.MinValue instead of an ordering.
            Assert.Equal(int.MinValue, linked.CompareTo("6"));

            // NValue: local, linked, type checks and comparisons.
            var nv = Link(new NValue(NamedVariableType.Int), db, 2);
            Assert.True(nv.IsVariable);
            Assert.Equal(6, nv.Value);
            nv.IntValue = 9;
            Assert.Equal(9, count.Value);
            Assert.Equal(0, nv.CompareTo(count));
            Assert.Equal(int.MinValue, nv.CompareTo("x"));
            var color = Local(MutableType.Color, new Color(1f, 0f, 0f));
            Assert.Equal(0, color.CompareTo(new Color(1f, 0f, 0f)));
            // Colors only compare equal (0) or unequal (int.MaxValue); they have no ordering.
            Assert.Equal(int.MaxValue, color.CompareTo(new Color(0f, 0f, 1f)));
            Assert.Equal(NamedVariableType.Color, color.Type);
            using (var log = new LogCapture())
            {
                float f = color.FloatValue;
                Assert.True(log.Has("The named value object is not a float value"));
                // Array has no MutableType counterpart, so Convert returns -1.
                Assert.Equal((MutableType)(-1), NValue.Convert(NamedVariableType.Array));
            }

            // Arrays keep their elements in the serialized backing arrays.
            var arr = new NArray(new[] { 1, 2, 3 });
            arr[1] = 5;
            // Clearing the cached value makes Value rebuild from the serialized backing array,
            // which kept the write of 5.
            Kit.Set(arr, "value", null);
            Assert.Equal(new object[] { 1, 5, 3 }, (object[])arr.Value);
            Assert.Equal(NamedVariableType.Int, arr.ElementType);
        }

        [Fact]
        public void Conditions_ModesAndUnsupportedComparisons()
        {
            var db = ScriptableObject.CreateInstance<NamedDatabaseAsset>();
            var n = (NInt)db.AddVariable(NamedVariableType.Int, "n");
            var c = (NColor)db.AddVariable(NamedVariableType.Color, "c");
            n.Value = 2;
            c.Value = new Color(1f, 0f, 0f);
            // Each truth adds an Equal test of n (2) against 2, which holds, or 3, which fails.
            NCondition Make(NConditionMode mode, params bool[] truths)
            {
                var cond = new NCondition { Mode = mode };
                foreach (var t in truths) cond.Add(CompareMethod.Equal, Link(new NInt(), db, n.Id), Local(MutableType.Int, t ? 2 : 3));
                return cond;
            }
            Assert.True(Make(NConditionMode.Always, false).Test());
            Assert.False(Make(NConditionMode.Never, true).Test());
            Assert.True(Make(NConditionMode.Or, false, true).Test());
            Assert.False(Make(NConditionMode.And, false, true).Test());
            Assert.True(Make(NConditionMode.Xor, true, false).Test());
            Assert.False(Make(NConditionMode.Xor, true, true).Test());
            Assert.False(Make(NConditionMode.Xor, false, false).Test());
            Assert.True(Make(NConditionMode.Not, false, false).Test());
            // With no entries, And is true and Or is false.
            Assert.True(Make(NConditionMode.And).Test());
            Assert.False(Make(NConditionMode.Or).Test());

            using (var log = new LogCapture())
            {
                var cond = new NCondition { Mode = NConditionMode.And };
                // A left operand that is not linked to a database is logged as an error.
                cond.Add(CompareMethod.Equal, new NInt(1), Local(MutableType.Int, 1));
                Assert.True(log.Has("Condition left value must be a variable."));
                cond.Add(CompareMethod.Equal, Link(new NColor(), db, c.Id), Local(MutableType.Int, 1));
                Assert.False(cond.Test());
                Assert.True(log.Has("The left type of this condition does not equal the right type."));
                cond.Clear();
                cond.Add(CompareMethod.NotEqual, Link(new NColor(), db, c.Id), Local(MutableType.Color, new Color(0f, 0f, 1f)));
                Assert.True(cond.Test());
                cond.Clear();
                // Less has no meaning for colors, so the test is false and logs that it is
                // unsupported.
                cond.Add(CompareMethod.Less, Link(new NColor(), db, c.Id), Local(MutableType.Color, new Color(0f, 0f, 1f)));
                Assert.False(cond.Test());
                Assert.True(log.Has("The current condition is not support!"));
            }
        }

        [Fact]
        public void SetterAndGetter_ListenersMethodsAndErrors()
        {
            Engine.Reset();
            var gauge = new GameObject("gauge").AddComponent<Gauge>();
            var setter = new NSetter();
            int got = 0;
            // With no entries the int listener receives 0, so got becomes 1.
            Action<int> listener = x => got = x + 1;
            setter.AddListener(listener);
            setter.Invoke();
            Assert.Equal(1, got);
            setter.RemoveListener(listener);
            got = 0;
            setter.Invoke();
            Assert.Equal(0, got);
            // A plain delegate is called too, and a listener may remove itself while the setter runs.
            Action<int> once = null;
            // The first Invoke runs once (+1) and the plain delegate (+10) for 11; once has
            // removed itself, so the next adds only 10.
            once = x => { got++; setter.RemoveListener(once); };
            setter.AddListener(once);
            setter.AddListener((Action)(() => got += 10));
            setter.Invoke();
            Assert.Equal(11, got);
            setter.Invoke();
            Assert.Equal(21, got);

            // Listener parameters must fit a mutable value: at most one, of a supported type.
            Assert.Throws<Exception>(() => setter.AddListener((Action<int, int>)((a, b) => { })));
            var e = Assert.Throws<Exception>(() => setter.AddListener((Action<long>)(x => { })));
            Assert.Equal("Not support type:System.Int64", e.Message);
            Assert.Equal(MutableType.Null, MutableValue.GetType(typeof(long)));

            // A serialized method call with no parameter, and the error paths.
            var call = new NSetterData();
            Kit.Set(call, "targetUObject", gauge);
            Kit.Set(call, "methodName", "Restart");
            Kit.Set(call, "paramType", "System.Void");
            call.Invoke();
            call.Invoke();
            Assert.Equal(2, gauge.resets);
            using (var log = new LogCapture())
            {
                // The delegate is resolved on the first call only, while playing.
                Kit.Set(call, "methodName", "Missing");
                // The delegate was already resolved as Restart, so this call still resets the
                // gauge, which gives the final count of 3.
                call.Invoke();
                // Clearing isInit forces a new lookup, which logs the missing method and calls
                // nothing.
                Kit.Set(call, "isInit", false);
                call.Invoke();
                Kit.Set(call, "isInit", false);
                // Speed is a float, so an Int32 parameter type fails the property type check.
                Kit.Set(call, "propertyName", "Speed");
                Kit.Set(call, "paramType", "System.Int32");
                call.Invoke();
                Kit.Set(call, "isInit", false);
                Kit.Set(call, "paramType", "No.Type");
                call.Invoke();
                Assert.True(log.Has("Method not exsits:Missing"));
                Assert.True(log.Has("Property type not match:Speed"));
                Assert.True(log.Has("Param type not exsits:No.Type"));
            }
            Assert.Equal(3, gauge.resets);

            // A getter method taking mutable values.
            gauge.Level = 4;
            var read = new NGetterData();
            var result = new NValue(NamedVariableType.Int);
            Kit.Set(read, "targetUObject", gauge);
            Kit.Set(read, "methodName", "Scaled");
            // With hasParam set, the paramValue array is passed to Scaled: 4 * 3 = 12.
            Kit.Set(read, "hasParam", true);
            Kit.Set(read, "paramValue", new[] { new MutableValue(MutableType.Int) { IntValue = 3 } });
            Kit.Set(read, "returnValue", result);
            read.Invoke();
            Assert.Equal(12, result.IntValue);
            // A disabled getter skips its entries, so the result stays 12 rather than becoming 1 *
            // 3.
            var getter = new NGetter { Enable = false };
            Kit.Set(getter, "list", new List<NGetterData> { read });
            gauge.Level = 1;
            getter.Invoke();
            Assert.Equal(12, result.IntValue);
        }

        enum Phase { Idle = 0, Run = 3 }

        [Fact]
        public void MutableValue_TypesSlotsAndEnumRebuild()
        {
            var v = new MutableValue(MutableType.Vector2);
            v.Value = new Vector2(1, 2);
            Assert.Equal(new Vector2(1, 2), v.Value);
            // Changing the type keeps the stored numbers: the Rect (1, 2, 30, 40) reads back as
            // the Color (1, 2, 30, 40).
            v.Type = MutableType.Rect;
            v.RectValue = new Rect(1, 2, 30, 40);
            Assert.Equal(new Rect(1, 2, 30, 40), v.Value);
            v.Type = MutableType.Color;
            Assert.Equal(new Color(1, 2, 30, 40), v.ColorValue);
            Assert.Equal(typeof(Color), v.ValueType);

            var e = new MutableValue(MutableType.Enum) { EnumValue = Phase.Run };
            // With the cached enum cleared, Value is rebuilt as Phase.Run, along with its type.
            Kit.Set(e, "enumValue", null);
            Assert.Equal(Phase.Run, e.Value);
            Assert.Equal(typeof(Phase), e.ValueType);

            using (var log = new LogCapture())
            {
                // Setting a float on a value that is not a float type logs an error, and Value
                // still reads 0.
                var i = new MutableValue();
                i.FloatValue = 2f;
                Assert.True(log.Has("float"));
                Assert.Equal(0, i.Value);
            }
            var o = new MutableValue(MutableType.Object);
            Assert.Equal("Null", o.ToString());
            Assert.Equal(MutableType.Null, MutableValue.GetType(null));
            Assert.Equal(MutableType.Enum, MutableValue.GetType(typeof(Phase)));
            Assert.Equal(MutableType.Object, MutableValue.GetType(typeof(Gauge)));
            // Reset keeps the type.
            o.Reset();
            Assert.Equal(MutableType.Object, o.Type);
        }

        [Fact]
        public void ScalableFloatAndColor_SourcesAndLoops()
        {
            var f = new ScalableFloat(2f) { Min = 2f, Max = 6f };
            Assert.Equal(2f, f.GetValue(0.5f));
            f.type = ScalableFloat.SourceType.Curve;
            // Curve as the source with no curves set gives 0.
            Assert.Equal(0f, f.GetValue(0.5f));
            Kit.Set(f, "curve1", new AnimationCurve(new Keyframe(0, 0, 1, 1), new Keyframe(1, 1, 1, 1)));
            Kit.Set(f, "curve2", new AnimationCurve(new Keyframe(0, 1, 0, 0), new Keyframe(1, 1, 0, 0)));
            // curve1 gives 0.5 at t = 0.5, which maps between Min 2 and Max 6 to 2 + 0.5 * 4 = 4;
            // with the flat curve2 at 1 giving 6, the random mode lies between 4 and 6.
            Assert.Equal(4f, f.GetValue(0.5f), 3);
            f.type = ScalableFloat.SourceType.RandomBetweenTwoCurves;
            Assert.InRange(f.GetValue(0.5f), 4f, 6f);
            f.type = ScalableFloat.SourceType.RandomBetweenTwoValues;
            Assert.InRange(f.Value, 2f, 6f);
            ((IValue)f).Value = 3f;
            Assert.Equal(ScalableFloat.SourceType.Constant, f.type);
            Assert.Equal(3f, f.GetValue(9f));

            var g = new Gradient();
            g.SetKeys(new[] { new GradientColorKey(Color.black, 0), new GradientColorKey(Color.white, 1) },
                      new[] { new GradientAlphaKey(1, 0), new GradientAlphaKey(1, 1) });
            var c = new ScalableColor(new Color(1f, 0f, 0f));
            Assert.Equal(new Color(1f, 0f, 0f), c.GetValue(0.3f));
            Kit.Set(c, "gradient1", g);
            Kit.Set(c, "gradient2", g);
            c.type = ScalableColor.SourceType.Gradient;
            // The gradient runs from black to white, so red equals the time: 0.25.
            Assert.Equal(0.25f, c.GetValue(0.25f).r, 3);
            c.mode = LoopMode.Loop;
            // At 1.25, Loop wraps to 0.25 and PingPong reflects to 0.75; per the asserts, Once
            // gives 0 and Clamp holds 1 past the end.
            Assert.Equal(0.25f, c.GetValue(1.25f).r, 3);
            c.mode = LoopMode.PingPong;
            Assert.Equal(0.75f, c.GetValue(1.25f).r, 3);
            c.mode = LoopMode.Once;
            Assert.Equal(0f, c.GetValue(1.25f).r, 3);
            c.mode = LoopMode.Clamp;
            Assert.Equal(1f, c.GetValue(1.25f).r, 3);
            c.type = ScalableColor.SourceType.RandomBetweenTwoGradients;
            // Both gradients are the same, so the random blend of the two is exactly 0.5.
            Assert.Equal(0.5f, c.GetValue(0.5f).r, 3);
            c.type = ScalableColor.SourceType.RandomInGradient;
            Assert.InRange(c.Value.r, 0f, 1f);
            ((IValue)c).Value = Color.green;
            Assert.Equal(Color.green, c.GetValue(0.5f));
        }
    }
}
