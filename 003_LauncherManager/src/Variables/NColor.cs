/*
 * Holds a serialisable Color under the shared id rules. A negative id uses the local field, a
 * positive id goes through the linked NColor, and id zero reads Color (0,0,0,0) and drops writes.
 * NSColor moves local storage into a ScalableColor, so local reads can also be sampled at a time,
 * while linked reads still go through NColor.
 */
using System;
using UnityEngine;

namespace LauncherManager.Variables {
    [Serializable]
    public class NColor : NamedVariable, IValue<Color> {
        public virtual new Color Value {
            get {
                if (id < 0) {
                    return value;
                }
                if (id == 0) {
                    return new Color();
                }
                var target = GetLinkedVariable() as NColor;
                if (target != null) {
                    return target.value;
                }
                return new Color();
            }
            set {
                if (id > 0) {
                    // Linked
                    var target = GetLinkedVariable() as NColor;
                    if (target != null) {
                        target.value = value;
                    }
                    return;
                }
                if (id == 0) {
                    return;
                }
                this.value = value;
            }
        }
        public override NamedVariableType Type => NamedVariableType.Color;
        public override Type ValueType => typeof(Color);

        [SerializeField] private Color value = Color.white;

        public NColor() { }
        public NColor(Color value) {
            this.value = value;
        }
        public NColor(NColor source) : base(source) { }

        public override NamedVariable Clone() {
            return new NColor(this);
        }
        public override void Copy(NamedVariable source) {
            var target = source as NColor;
            if (target == null) {
                return;
            }
            base.Copy(source);
            value = target.value;
        }
        /// <summary>
        /// Colours only report equality: 0 when equal and int.MaxValue when different. NCondition
        /// reads int.MaxValue as unequal but unordered, so it answers only Equal and NotEqual.
        /// Null, or any type other than NColor or Color, gives int.MinValue.
        /// </summary>
        public override int CompareTo(object target) {
            if (target == null) {
                return int.MinValue;
            }
            var val = target as NColor;
            if (val == null && target.GetType() != typeof(Color)) {
                return int.MinValue;
            }
            Color cmp;
            if (val != null) {
                cmp = val.Value;
            } else {
                cmp = (Color)target;
            }
            if (Value == cmp) {
                return 0;
            }
            return int.MaxValue;
        }
        public override string ToString() {
            return value.ToString();
        }
        public static implicit operator Color(NColor value) {
            return value.Value;
        }
        object IValue.Value {
            get => Value;
            set => Value = (Color)value;
        }
    }

    /// <summary>
    /// For local values, reads come from the scalable colour and not from the base field. The
    /// setter also writes the scalable colour when local, so assignments are read back.
    /// </summary>
    [Serializable]
    public class NSColor : NColor, IScalableValue<Color> {
        /// <summary>
        /// For a local variable the base field is bypassed in both directions. base.Value is
        /// reached only for linked or id-zero variables.
        /// </summary>
        public override Color Value {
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
        public override NamedVariableType Type => NamedVariableType.Color;

        [SerializeField] private ScalableColor sValue = new ScalableColor();

        public NSColor() { }
        /// <summary>
        /// The base field keeps its default white; only the scalable value holds the given colour.
        /// </summary>
        public NSColor(Color value) {
            sValue.Value = value;
        }
        public NSColor(NSColor source) : base(source) { }

        /// <summary>
        /// Only a local variable is sampled at the given time. Linked and id-zero variables ignore
        /// time and return base.Value.
        /// </summary>
        public Color GetValue(float time) {
            if (id < 0) {
                return sValue.GetValue(time);
            }
            return base.Value;
        }

        public override NamedVariable Clone() {
            return new NSColor(this);
        }
        /// <summary>
        /// Only another NSColor is copied. base.Copy also takes the base colour field, and the
        /// scalable value is rebuilt through ScalableColor's copy constructor, so the two variables
        /// do not hold the same instance.
        /// </summary>
        public override void Copy(NamedVariable source) {
            var target = source as NSColor;
            if (target == null) {
                return;
            }
            base.Copy(source);
            sValue = new ScalableColor(target.sValue);
        }
        public static implicit operator Color(NSColor value) {
            return value.Value;
        }
    }
}
