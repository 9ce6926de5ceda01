/*
 * Wraps a Rect as a named variable with the same id rule as the other variables. A negative id
 * uses its own field, zero returns an empty Rect and drops writes, and a positive id reads or
 * writes the linked NRect.
 */
using System;
using UnityEngine;

namespace LauncherManager.Variables
{
	[Serializable]
	public class NRect : NamedVariable, IValue<Rect>
	{
		[SerializeField]
		private Rect value=new Rect();
		public override NamedVariableType Type { get { return NamedVariableType.Rect; } }
		public Rect Value
		{
			get
			{
				if (id < 0)
				{
					return value;
				}
				if (id == 0)
				{
					return new Rect();
				}

				var v = GetLinkedVariable() as NRect;
				if (v != null)
				{
					return v.value;
				}
				return new Rect();
			}

			set
			{
				// A write through a link changes the linked NRect's field, so anything reading
				// that NRect sees the new Rect. If the link is not an NRect, the write is dropped.
				if (id > 0)
				{
					var v = GetLinkedVariable() as NRect;
					if (v != null)
						v.value = value;
				}
				else if (id != 0)
				{
					this.value = value;
				}
			}
		}
		public override Type ValueType
		{
			get
			{
				return typeof(Rect);
			}
		}

		public NRect()
		{
		}

		public NRect(Rect value)
		{
			this.value = value;
		}

		public NRect(NRect source)
			: base(source)
		{
		}

		public override NamedVariable Clone()
		{
			return new NRect(this);
		}

		public override void Copy(NamedVariable source)
		{
			NRect v = source as NRect;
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
				Value = (Rect)value;
			}
		}
		/// <summary>
		/// A generic compare method.
		/// </summary>
		public override int CompareTo(object target)
		{
			// This is an equality test only. It returns 0 when Rect == matches x, y, width and
			// height, int.MaxValue when they differ, and int.MinValue for null or a target of
			// another type.
			if (target == null)
			{
				return int.MinValue;
			}
			NRect nobject = target as NRect;
			if (nobject == null)
			{
				if (target.GetType() != typeof(Rect))
					return int.MinValue;
			}
			Rect o;
			if (nobject != null)
				o = nobject.Value;
			else
				o = (Rect)target;


			if (Value == o)
				return 0;

			return int.MaxValue;
		}


		#endregion
		#region Extra
		public static implicit operator Rect(NRect value)
		{
			return value.Value;
		}

		public override string ToString()
		{
			return value.ToString();
		}
		#endregion
	}
}
