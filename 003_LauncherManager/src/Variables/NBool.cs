/*
 * Holds a serialisable bool that either keeps its own field (negative id) or reads and writes a
 * linked NBool found through GetLinkedVariable (positive id). Id zero reads false and drops
 * writes.
 */
using System;
using UnityEngine;

namespace LauncherManager.Variables {
    [Serializable]
    public class NBool : NamedVariable, IValue<bool> {
        /// <summary>
        /// A missing link, or a link to something other than an NBool, reads false; writes to it
        /// are dropped, not stored locally.
        /// </summary>
        public new bool Value {
            get {
                if (id < 0) {
                    return value;
                }
                if (id == 0) {
                    return false;
                }
                var target = GetLinkedVariable() as NBool;
                if (target != null) {
                    return target.value;
                }
                return false;
            }
            set {
                if (id > 0) {
                    // Linked
                    var target = GetLinkedVariable() as NBool;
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
        public override NamedVariableType Type => NamedVariableType.Bool;
        public override Type ValueType => typeof(bool);

        [SerializeField] private bool value = false;

        public NBool() { }
        public NBool(bool value) {
            this.value = value;
        }
        public NBool(NBool source) : base(source) { }

        public override NamedVariable Clone() {
            return new NBool(this);
        }
        public override void Copy(NamedVariable source) {
            var target = source as NBool;
            if (target == null) {
                return;
            }
            base.Copy(source);
            value = target.value;
        }
        /// <summary>
        /// Null or an unrelated type returns int.MinValue, the marker NCondition treats as
        /// unsupported. Otherwise false orders before true, so comparing false with true gives a
        /// negative result.
        /// </summary>
        public override int CompareTo(object target) {
            if (target == null) {
                return int.MinValue;
            }
            var val = target as NBool;
            if (val != null) {
                return Value.CompareTo(val.Value);
            }
            if (target.GetType() == typeof(bool)) {
                return Value.CompareTo((bool)target);
            }
            return int.MinValue;
        }
        /// <summary>
        /// Prints the local field, not the value read through a link.
        /// </summary>
        public override string ToString() {
            return value.ToString();
        }
        public static implicit operator bool(NBool value) {
            return value.Value;
        }
        object IValue.Value {
            get => Value;
            set => Value = (bool)value;
        }
    }
}
