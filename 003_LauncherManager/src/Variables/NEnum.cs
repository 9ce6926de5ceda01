/*
 * Holds an enum value serialised as an integer plus the enum type's full name, and rebuilds a
 * typed Enum cache from them on first local read. A negative id uses that local state, a positive
 * id reads and writes through the linked NEnum, and id zero reads null and drops writes. When no
 * type name is recorded, the None enum is used.
 */
using System;
using LauncherManager.Helpers;
using UnityEngine;

namespace LauncherManager.Variables {

    [Serializable]
    public class NEnum : NamedVariable, IValue<Enum> {

        public new Enum Value {
            get {
                if (id < 0) {
                    // Not linked
                    if (value == null) {
                        InitEnum();
                    }
                    return value;
                }
                if (id == 0) {
                    return null;
                }
                var target = GetLinkedVariable() as NEnum;
                if (target != null) {
                    return target.Value;
                }
                return null;
            }
            set {
                if (id > 0) {
                    // Linked
                    var target = GetLinkedVariable() as NEnum;
                    if (target != null) {
                        target.value = value;
                    }
                    return;
                }
                if (id == 0) {
                    return;
                }
                // Both branches store the integer form, and Convert.ToInt32 on null gives 0. When
                // the cache is empty, InitEnum runs first and can record None as the type if no
                // name is set.
                if (this.value == null) {
                    InitEnum();
                    enumValue = Convert.ToInt32(value);
                } else {
                    enumValue = Convert.ToInt32(value);
                }
                this.value = value;
            }
        }
        public override NamedVariableType Type => NamedVariableType.Enum;

        /// <summary>
        /// A linked variable reports the target's type. Otherwise the name is resolved once and
        /// cached; an empty name is first replaced by None's full name, which is also written back
        /// to typeName.
        /// </summary>
        public override Type ValueType {
            get {
                var target = GetLinkedVariable() as NEnum;
                if (target != null) {
                    return target.ValueType;
                }
                if (valueType == null) {
                    if (string.IsNullOrEmpty(typeName)) {
                        typeName = typeof(None).FullName;
                    }
                    valueType = ReflectHelper.GetType(typeName);
                }
                return valueType;
            }
        }

        [SerializeField] private int    enumValue = -1;
        [SerializeField] private string typeName  = string.Empty;

        private          Enum   value     = null;
        private          Type   valueType = null;

        public NEnum() { }
        /// <summary>
        /// Keeps the type and integer but leaves the cache null, so InitEnum rebuilds the Enum on
        /// first read. A null argument leaves all defaults in place.
        /// </summary>
        public NEnum(Enum value) {
            this.value = null;
            if (value == null) {
                return;
            }
            valueType = value.GetType();
            typeName  = valueType.FullName;
            enumValue = Convert.ToInt32(value);
        }
        public NEnum(NEnum source) : base(source) { }

        public override NamedVariable Clone() {
            return new NEnum(this);
        }
        public override void Copy(NamedVariable source) {
            var target = source as NEnum;
            if (target == null) {
                return;
            }
            base.Copy(source);
            typeName  = target.typeName;
            enumValue = target.enumValue;
            valueType = target.valueType;
            value     = target.value;
        }
        /// <summary>
        /// Enum.CompareTo throws ArgumentException when the two enums have different types, so both
        /// sides must share a type. Null or non-enum targets give int.MinValue.
        /// </summary>
        public override int CompareTo(object target) {
            if (target == null) {
                return int.MinValue;
            }
            var val = target as NEnum;
            if (val != null) {
                return Value.CompareTo(val.Value);
            }
            if (ReflectHelper.IsAssignableTo<Enum>(target.GetType())) {
                return Value.CompareTo((Enum)target);
            }
            return int.MinValue;
        }
        public override string ToString() {
            if (Value == null) {
                return "Null";
            }
            return Value.ToString();
        }
        public static implicit operator Enum(NEnum val) {
            return val.Value;
        }

        /// <summary>
        /// When the name does not resolve, or is empty with no cached type, the variable falls back
        /// to None with value 0. Otherwise the stored integer is formatted with invariant culture
        /// and parsed: enumValue 2 becomes "2" and parses to value 2, and a negative number keeps
        /// its minus sign. Enum.Parse accepts numeric strings even when no member has that value.
        /// </summary>
        private void InitEnum() {
            if (!string.IsNullOrEmpty(typeName)) {
                valueType = ReflectHelper.GetType(typeName);
            }
            if (valueType == null) {
                valueType = typeof(None);
                typeName  = valueType.FullName;
                enumValue = 0;
                value     = None.None;
                return;
            }
            value = (Enum)Enum.Parse(valueType, enumValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        object IValue.Value {
            get => Value;
            set => Value = (Enum)value;
        }
    }
}
