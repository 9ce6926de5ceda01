/*
 * Holds a Unity Object as a named variable whose Value uses its own field, nothing, or a linked
 * NObject, depending on the sign of id. ValueType comes from the linked variable when there is
 * one; otherwise it comes from the serialized type name, resolved once and cached.
 */
using LauncherManager.Helpers;
using UnityEngine;

namespace LauncherManager.Variables
{
	[System.Serializable]
	public class NObject : NamedVariable, IValue<Object>
	{
		[SerializeField]
		private string typeName = typeof(Object).FullName;
		[SerializeField]
		private Object value = null;
		/// <summary>
		/// Caches the resolved typeName. It is not serialized, so it is rebuilt on the first
		/// ValueType access after loading.
		/// </summary>
		private System.Type valueType = null;
		public override NamedVariableType Type { get { return NamedVariableType.Object; } }
		public Object Value
		{
			// A negative id uses this instance's field and zero yields null. A positive id reads
			// the linked NObject's field, or yields null when the link is not an NObject.
			get
			{
				if (id < 0)
				{
					return value;
				}
				if (id == 0)
				{
					return null;
				}

				var v = GetLinkedVariable() as NObject;
				if (v != null)
				{
					return v.value;
				}
				return null;
			}

			set
			{
				if (id > 0)
				{
					var v = GetLinkedVariable() as NObject;
					if (v != null)
						v.value=value;
				}
				else if (id != 0)
				{
					this.value = value;
				}
			}
		}

		public override System.Type ValueType
		{
			get
			{
				NObject v = GetLinkedVariable() as NObject;
				if (v != null)
				{
					return v.ValueType;
				}

				if (valueType == null)
				{
					if (string.IsNullOrEmpty(typeName))
						typeName = typeof(Object).FullName;

					valueType = ReflectHelper.GetType(typeName);
				}
				return valueType;
			}
		}


		public NObject()
		{
		}

		public NObject(Object value)
		{
			this.value = value;
			if (value != null)
			{
				valueType = value.GetType();
				typeName = valueType.FullName;
			}
		}


		public NObject(NObject source) : base(source) { }

		public override NamedVariable Clone()
		{
			return new NObject(this);
		}

		public override void Copy(NamedVariable source)
		{
			NObject v = source as NObject;
			if (v == null)
				return;

			base.Copy(source);

			typeName = v.typeName;
			valueType = v.valueType;
			value = v.value;
		}


		#region IVariable Interface
		object IValue.Value
		{
			get
			{
				return Value;
			}

			set
			{
				Value = (Object)value;
			}
		}

		/// <summary>
		/// A generic compare method.
		/// </summary>
		public override int CompareTo(object target)
		{
			// Two nulls compare equal. Otherwise the result is 0 for the same Object, int.MaxValue
			// for any other Object, and int.MinValue when the target is neither an NObject nor an
			// Object, so it reports equality rather than order.
			if (target == null)
			{
				if (Value == null)
					return 0;

				return int.MaxValue;
			}

			NObject nobject = target as NObject;
			Object o;

			if (nobject == null)
			{
				var type = target.GetType();
				if (!ReflectHelper.IsAssignableTo(type, typeof(Object)))
					return int.MinValue;
			}

			if (nobject != null)
				o = nobject.Value;
			else
				o = (Object)target;

			if (Value == o)
				return 0;

			return int.MaxValue;
		}


		#endregion
		#region Extra
		public static implicit operator Object(NObject value)
		{
			return value.Value;
		}

		public override string ToString()
		{
			if (value == null)
				return "Null";
			return value.ToString();
		}
		#endregion
	}
}
