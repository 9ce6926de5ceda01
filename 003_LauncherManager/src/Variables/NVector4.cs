/*
 * Wraps a Unity Vector4 as a named variable routed by the inherited id. Negative ids read and
 * write the local serialized field, id zero reads the zero vector and discards writes, and
 * positive ids go through GetLinkedVariable to another NVector4's field. CompareTo, the implicit
 * conversion and the IValue members use the routed Value, whereas ToString uses the local field.
 */
using LauncherManager.Values;
using System;
using UnityEngine;

namespace LauncherManager.Variables
{
    [Serializable]
    public class NVector4 : NamedVariable, IValue<Vector4>
    {
        [SerializeField]
        private Vector4 value = Vector4.zero;

        /// <summary>
        /// 通过id与linkedId获取值
        /// </summary>
        public Vector4 Value
        {
            get
            {
                if (id < 0)
                {
                    return value;
                }
                else if (id == 0)
                {
                    return default;
                }
                else
                {
                    // A null or non-NVector4 link makes the read return the zero vector instead of
                    // falling back to the local field.
                    var variable = GetLinkedVariable();
                    if (variable != null && variable is NVector4 v)
                    {
                        return v.value;
                    }
                    else
                        return default;
                }
            }
            set
            {
                if (id > 0)
                {
                    // The target's field is set directly, not its Value, so links are not followed
                    // further; a missing or wrong-typed link silently discards the write.
                    var variable = GetLinkedVariable();

                    if (variable != null && variable is NVector4 v)
                    {
                        v.value = value;
                    }
                }
                else if (id != 0)
                {
                    this.value = value;
                }
            }
        }

        public override NamedVariableType Type
        {
            get
            {
                return NamedVariableType.Vector4;
            }
        }

        public override Type ValueType => typeof(Vector4);

        public NVector4()
        {
        }

        public NVector4(Vector4 value)
        {
            this.value = value;
        }

        public NVector4(NVector4 source) : base(source)
        {
        }

        public override NamedVariable Clone()
        {
            return new NVector4(this);
        }

        public override void Copy(NamedVariable source)
        {
            if (!(source is NVector4 v))
                return;
            base.Copy(source);
            value = v.value;
        }

        public override int CompareTo(object target)
        {
            // Null, and any object that is neither an NVector4 nor a boxed Vector4, returns
            // int.MinValue.
            if (target == null)
                return int.MinValue;

            var t = target as NVector4;
            //如果为Null说明就不应该为同类型比较，直接执行类型判断
            if (t == null && target.GetType() != typeof(Vector4))
                return int.MinValue;

            Vector4 value;

            //获取对比值
            if (t != null)
            {
                value = t.Value;
            }
            else
            {
                value = (Vector4)target;
            }

            // Equality here is Unity's approximate Vector4 comparison; unequal values all return
            // int.MaxValue.
            if (Value == value)
                return 0;


            return int.MaxValue;
        }

        public override string ToString()
        {
            return value.ToString();
        }

        public static implicit operator Vector4(NVector4 value)
        {
            return value.Value;
        }

        #region Interface IValue

        /// <summary>
        /// The setter unboxes, so anything but a boxed Vector4 throws InvalidCastException.
        /// </summary>
        object IValue.Value { get => Value; set => Value = (Vector4)value; }

        #endregion
    }
}
