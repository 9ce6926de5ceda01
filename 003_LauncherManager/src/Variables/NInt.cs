using UnityEngine;

namespace LauncherManager.Variables
{
	/// <summary>
	/// An int variable. A negative id stores its own value, an id of 0 reads as 0 and ignores
	/// writes, and a positive id forwards to the linked variable.
	/// </summary>
	[System.Serializable]
	/// <summary>
	/// 整形的变量
	/// </summary>
	public class NInt : NamedVariable, IValue<int>
	{
		[SerializeField]
		private int value = 0;

		/// <summary>
		/// Gets the type of the named variable.
		/// </summary>
		/// <value>The type.</value>
		public override NamedVariableType Type { get { return NamedVariableType.Int; } }

		/// <summary>
		/// The value of the variable.
		/// </summary>
		/// <value>The value.</value>
		public int Value
		{
			get
			{
				// A negative id means the variable is not linked and uses its own field.
				if (id < 0)
				{
					return value;
				}
				if (id == 0)
				{
					return 0;
				}
				// When the link is missing or of another type, the result falls back to 0.
				var v = GetLinkedVariable() as NInt;

				if (v != null)
				{
					return v.value;
				}
				return 0;
			}

			set
			{
				if (id > 0)
				{
					var v = GetLinkedVariable() as NInt;

					if (v != null)
						v.value = value;
				}
				else if (id != 0)
				{
					this.value = value;
				}
			}
		}

		/// <summary>
		/// 值的类型
		/// </summary>
		/// <value>值的类型</value>
		public override System.Type ValueType
		{
			get
			{
				return typeof(int);
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NInt"/> class.
		/// </summary>
		public NInt()
		{
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="NInt"/> class.
		/// </summary>
		/// <param name="value">The value of the variable.</param>
		public NInt(int value)
		{
			this.value = value;
		}

		/// <summary>
		/// Only the base state is copied here, so value keeps its default of 0; use Copy for a full
		/// copy.
		/// </summary>
		public NInt(NInt source) : base(source) { }

		public override NamedVariable Clone()
		{
			return new NInt(this);
		}

		public override void Copy(NamedVariable source)
		{
			NInt v = source as NInt;
			if (v == null)
				return;

			base.Copy(source);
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
				Value = (int)value;
			}
		}

		/// <summary>
		/// A generic compare method.
		/// </summary>
		public override int CompareTo(object target)
		{
			if (target == null)
			{
				// int.MinValue is returned for both null and an incomparable type, so callers
				// cannot tell these cases from a real ordering.
				return int.MinValue;
			}
			NInt nobject = target as NInt;

			if (nobject != null)
			{
				return Value.CompareTo(nobject.Value);
			}
			if (target.GetType() == typeof(int))
			{
				return Value.CompareTo((int)target);
			}
			return int.MinValue;
		}
		#endregion

		#region Extra
		public static implicit operator int(NInt value)
		{
			return value.Value;
		}

		public override string ToString()
		{
			// This returns the local field even when the variable is linked, so it can differ from
			// Value.
			return value.ToString();
		}
		#endregion
	}
}
