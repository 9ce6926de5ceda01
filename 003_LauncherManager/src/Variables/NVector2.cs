/*
 * A Vector2 named variable that keeps its own serialized vector or forwards reads and writes to
 * another NVector2 through the base class link. It follows the same id rule as NString: negative
 * is local, zero reads as (0, 0) and ignores writes, and positive uses GetLinkedVariable.
 */
using System;
using UnityEngine;

namespace LauncherManager.Variables
{
	/// <summary>
	/// 二维矢量类型的指定类型
	/// </summary>
    [Serializable]
	public class NVector2 : NamedVariable, IValue<UnityEngine.Vector2>
	{
		#region Property
		/// <summary>
		/// Vector2类型的值
		/// </summary>
		public UnityEngine.Vector2 Value
		{
			get
			{
				UnityEngine.Vector2 result = default(UnityEngine.Vector2);

				if ( id < 0 )
				{
					result = this.value;
				}
				else if ( id == 0 )
				{
					result = new UnityEngine.Vector2(0, 0);
				}
				else
				{
					// A missing link, or one that is not an NVector2, leaves the result at
					// default, which is also (0, 0).
					NamedVariable linkedVariable = GetLinkedVariable();
					if ( linkedVariable != null && linkedVariable is NVector2 )
					{
						result = ( (NVector2)linkedVariable ).value;
					}
				}
				return result;
			}
			set
			{
				// Writes mirror the getter; with id 0, or a link that is missing or not an
				// NVector2, the value is dropped.
				if ( id > 0 )
				{
					NamedVariable linkedVariable = GetLinkedVariable();
					if ( linkedVariable != null && linkedVariable is NVector2 )
					{
						( (NVector2)linkedVariable ).value = value;
					}
				}
				else if ( id != 0 )
				{
					this.value = value;
				}
			}
		}

		/// <summary>
		/// Variable 类型
		/// </summary>
        public override NamedVariableType Type
		{
			get
			{
				return NamedVariableType.Vector2;
			}
		}

		/// <summary>
		/// Value 类型
		/// </summary>
		public override Type ValueType
		{
			get
			{
				return typeof( UnityEngine.Vector2 );
			}
		}
		#endregion Property
		
		#region Serialize
		[SerializeField]
		private UnityEngine.Vector2 value = UnityEngine.Vector2.zero;
		#endregion Serialize
		
		#region Constructor & copy
		public NVector2() { }
		
		public NVector2( UnityEngine.Vector2 value )
		{
			this.value = value;
		}
		
		public NVector2(NVector2 source):base(source){}
		
		public override NamedVariable Clone()
		{
			return new NVector2(this);
		}

		public override void Copy(NamedVariable source)
		{
			NVector2 _source = source as NVector2;
			if ( _source == null )
				return;

			base.Copy( source );

			value = _source.value;
		}
		#endregion Constructor & copy

        /// <summary>
        /// Vectors have no order here: the result is 0 when equal under Vector2's == operator and
        /// int.MaxValue otherwise. A null target, or one that is neither NVector2 nor Vector2,
        /// gives int.MinValue. A linked NVector2 target is compared by its resolved Value.
        /// </summary>
        public override int CompareTo( object target )
		{
			if ( target == null )
			{
				return int.MinValue;
			}
			
			NVector2 targetVar = target as NVector2;
			if ( targetVar == null && target.GetType() != typeof(UnityEngine.Vector2) )
			{
				return int.MinValue;
			}
			UnityEngine.Vector2 targetValue;
			
			if ( targetVar != null )
			{
				targetValue = targetVar.Value;
			}
			else
			{
				targetValue = (UnityEngine.Vector2)target;
			}
			
			if ( this.Value == targetValue )
			{
				return 0;
			}

			return int.MaxValue;
		}
		
		public override string ToString()
		{
			// Uses the local field, so a linked instance prints its own stored vector rather than
			// its link's.
			return this.value.ToString();
		}
		
		public static implicit operator UnityEngine.Vector2(NVector2 value)
		{
			return value.Value;
		}

		object IValue.Value
		{
			get
			{
				return Value;
			}
			set
			{
				// An unboxing cast: any object that is not a boxed Vector2 throws
				// InvalidCastException.
				Value = ( UnityEngine.Vector2 )value;
			}
		}
	}
}
