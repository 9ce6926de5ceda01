/*
 * Wraps a Unity Vector3 as a named variable whose reads and writes are routed by the inherited id.
 * A negative id uses the local serialized field, zero reads as the zero vector and ignores writes,
 * and a positive id forwards to the variable GetLinkedVariable returns, if that is an NVector3.
 * Comparison, the implicit conversion and IValue access all go through this routing, while
 * ToString prints only the local field.
 */
using LauncherManager.Values;
using System;
using UnityEngine;

namespace LauncherManager.Variables
{
    [Serializable]
    public class NVector3 : NamedVariable, IValue<Vector3>
    {
        [SerializeField]
        private Vector3 value = Vector3.zero;

        /// <summary>
        /// 通过id与linkedId获取值
        /// </summary>
        public Vector3 Value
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
                    // When the link is missing or of another type, reads give the zero vector, not
                    // this instance's own field.
                    var variable = GetLinkedVariable();
                    if (variable != null && variable is NVector3 v)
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
                    // Writes the linked instance's field directly, so only one link step is
                    // followed; a missing or mismatched link drops the value without error.
                    var variable = GetLinkedVariable();

                    if (variable != null && variable is NVector3 v)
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
                return NamedVariableType.Vector3;
            }
        }

        public override Type ValueType => typeof(Vector3);

        public NVector3()
        {
        }

        public NVector3(Vector3 value)
        {
            this.value = value;
        }

        public NVector3(NVector3 source) : base(source)
        {
        }

        public override NamedVariable Clone()
        {
            return new NVector3(this);
        }

        public override void Copy(NamedVariable source)
        {
            if (!(source is NVector3 v))
                return;
            base.Copy(source);
            value = v.value;
        }

        public override int CompareTo(object target)
        {
            if (target == null)
                return int.MinValue;

            var t = target as NVector3;
            //如果为Null说明就不应该为同类型比较，直接执行类型判断
            if (t == null && target.GetType() != typeof(Vector3))
                return int.MinValue;

            Vector3 value;

            //获取对比值
            if (t != null)
            {
                value = t.Value;
            }
            else
            {
                value = (Vector3)target;
            }

            // Unity's Vector3 equality is approximate, so nearly equal vectors return 0; every
            // other pair returns int.MaxValue, giving no ordering.
            if (Value == value)
                return 0;


            return int.MaxValue;
        }

        public override string ToString()
        {
            return value.ToString();
        }

        public static implicit operator Vector3(NVector3 value)
        {
            return value.Value;
        }

        #region Interface IValue

        object IValue.Value { get => Value; set => Value = (Vector3)value; }

        #endregion
    }
}
