/*
 * Holds a serialisable float under the shared id rules. A negative id keeps the local field, a
 * positive id reads and writes the linked NFloat, and id zero reads 0 and drops writes. NSFloat
 * keeps its local value in a ScalableFloat instead and adds GetValue to sample it at a time, while
 * linked reads still go through NFloat.
 */
using System;
using UnityEngine;

namespace LauncherManager.Variables {

    [Serializable]
    public class NFloat : NamedVariable, IValue<float>
    {
        public virtual new float Value
        {
            get
            {
                if (id < 0)
                {
                    return value;
                }
                if (id == 0)
                {
                    return 0;
                }
                var target = GetLinkedVariable() as NFloat;
                if (target != null)
                {
                    return target.value;
                }
                return 0;
            }
            set
            {
                if (id > 0)
                {
                    // Linked
                    var target = GetLinkedVariable() as NFloat;
                    if (target != null)
                    {
                        target.value = value;
                    }
                    return;
                }
                if (id == 0)
                {
                    return;
                }
                this.value = value;
            }
        }
        public override NamedVariableType Type => NamedVariableType.Float;
        public override Type ValueType => typeof(float);

        [SerializeField] private float value = 0;

        public NFloat() { }
        public NFloat(float value) {
            this.value = value;
        }
        public NFloat(NFloat source) : base(source) { }

        public override NamedVariable Clone() {
            return new NFloat(this);
        }
        /// <summary>
        /// base.Copy runs before the type check, so the shared base state is copied even from a
        /// variable that is not an NFloat. Only the float itself needs an NFloat source.
        /// </summary>
        public override void Copy(NamedVariable source) {
            base.Copy(source);
            var data = source as NFloat;
            if (data == null) {
                return;
            }
            value = data.value;
        }
        /// <summary>
        /// Null or unrelated types return int.MinValue. float.CompareTo orders NaN before every
        /// number and treats NaN as equal to NaN.
        /// </summary>
        public override int CompareTo(object target) {
            if (target == null) {
                return int.MinValue;
            }
            var val = target as NFloat;
            if (val != null) {
                return Value.CompareTo(val.Value);
            }
            if (target.GetType() == typeof(float)) {
                return Value.CompareTo((float)target);
            }
            return int.MinValue;
        }
        public override string ToString() {
            return value.ToString();
        }
        public static implicit operator float(NFloat value) {
            return value.Value;
        }
        /// <summary>
        /// Convert.ToSingle accepts any convertible value, so a boxed int 3 or double 2.5 becomes
        /// 3f or 2.5f, and null becomes 0. This differs from the unboxing casts the other variables
        /// use.
        /// </summary>
        object IValue.Value {
            get => Value;
            set => Value = Convert.ToSingle(value);
        }
    }

    /// <summary>
    /// Local reads come from the scalable value. The setter also writes the scalable value when
    /// local, so assignments are read back.
    /// </summary>
    [Serializable]
    public class NSFloat : NFloat, IScalableValue<float> {
        /// <summary>
        /// For a local variable the base float field is bypassed in both directions. Linked and
        /// id-zero variables follow the base rules.
        /// </summary>
        public override float Value {
            get {
                if (id < 0) {
                    return sValue.Value;
                }
                return base.Value;
            }
            set {
                if (id < 0) {
                    sValue.Value = value;
                    return;
                }
                base.Value = value;
            }
        }

        [SerializeField] private ScalableFloat sValue = new ScalableFloat();

        public NSFloat() {}
        /// <summary>
        /// Only the scalable value holds the given number; the base field stays 0.
        /// </summary>
        public NSFloat(float value) {
            sValue.Value = value;
        }
        public NSFloat(NSFloat source) : base(source) { }

        /// <summary>
        /// Only local variables are sampled at the given time. Others return base.Value whatever
        /// the time.
        /// </summary>
        public float GetValue(float time) {
            if (id < 0) {
                return sValue.GetValue(time);
            }
            return base.Value;
        }

        public override NamedVariable Clone() {
            return new NSFloat(this);
        }
        /// <summary>
        /// Only another NSFloat is copied. NFloat.Copy takes the base fields, and the scalable
        /// value is rebuilt through ScalableFloat's copy constructor rather than shared.
        /// </summary>
        public override void Copy(NamedVariable source) {
            var target = source as NSFloat;
            if (target == null) {
                return;
            }
            base.Copy(source);
            sValue = new ScalableFloat(target.sValue);
        }
        public static implicit operator float(NSFloat value) {
            return value.Value;
        }
    }
}
