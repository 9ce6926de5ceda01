/*
 * Wraps a Quaternion as a named variable. An id below zero reads and writes its own field, zero
 * returns a default and ignores writes, and an id above zero goes through the linked NQuaternion.
 * CompareTo only tells equal from unequal.
 */
using System;
using UnityEngine;

namespace LauncherManager.Variables
{
	[Serializable]
	public class NQuaternion : NamedVariable, IValue<Quaternion>
	{
		/// <summary>
		/// The field starts as identity, but the fallback returned for id zero or a missing link is
		/// new Quaternion(), which is all zeros rather than identity.
		/// </summary>
		[SerializeField]
		private Quaternion value=Quaternion.identity;
		public override NamedVariableType Type { get { return NamedVariableType.Quaternion; } }
		public Quaternion Value
		{
			get
			{
				if (id < 0)
				{
					return value;
				}
				if (id == 0)
				{
					return new Quaternion();
				}

				var v = GetLinkedVariable() as NQuaternion;
				if (v != null)
				{
					return v.value;
				}
				return new Quaternion();
			}

			set
			{
				if (id > 0)
				{
					var v = GetLinkedVariable() as NQuaternion;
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
				return typeof(Quaternion);
			}
		}


		public NQuaternion()
		{
		}
		public NQuaternion(Quaternion value)
		{
			this.value = value;
		}


		public NQuaternion(NQuaternion source) : base(source) { }

		public override NamedVariable Clone()
		{
			return new NQuaternion(this);
		}

		public override void Copy(NamedVariable source)
		{
			NQuaternion v = source as NQuaternion;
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
				Value = (Quaternion)value;
			}
		}
		/// <summary>
		/// A generic compare method.
		/// </summary>
		public override int CompareTo(object target)
		{
			// A null target, or one that is neither NQuaternion nor Quaternion, gives
			// int.MinValue. Otherwise the result is 0 when Unity's == finds the rotations
			// approximately equal and int.MaxValue when it does not.
			if (target == null)
			{
				return int.MinValue;
			}
			NQuaternion nobject = target as NQuaternion;
			if (nobject == null)
			{
				if (target.GetType()!=typeof(Quaternion))
					return int.MinValue;
			}
				Quaternion o;
			if (nobject != null)
				o = nobject.Value;
			else
				o = (Quaternion)target;

			if (Value == o)
			{
				return 0;
			}
			return int.MaxValue;
		}


		#endregion
		#region Extra
		public static implicit operator Quaternion(NQuaternion value)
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
