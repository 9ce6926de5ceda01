/*
 * A string named variable that either keeps its own serialized string or forwards reads and writes
 * to another NString reached through the base class link. The inherited id picks the mode:
 * negative uses the local field, zero reads null and ignores writes, and positive goes through
 * GetLinkedVariable.
 */
using System;
using UnityEngine;

namespace LauncherManager.Variables
{
	/// <summary>
	/// 字符串类型的指定类型
	/// </summary>
    [Serializable]
	public class NString : NamedVariable, IValue<string>
	{
		#region Property
		/// <summary>
		/// 字符串的值
		/// </summary>
		public string Value
		{
			get
			{
				string result = null;
				
				if ( id < 0 )
				{
					result = this.value;
				}
				else if ( id == 0 )
				{
					result = null;
				}
				else
				{
					// If the linked variable is missing or is not an NString, the result stays
					// null.
					NamedVariable linkedVariable = GetLinkedVariable();
					if ( linkedVariable != null && linkedVariable is NString )
					{
						result = ( (NString)linkedVariable ).value;
					}
				}
				return result;
			}
			set
			{
				// Writes follow the same id rule as the getter. With id 0, or with a positive id
				// whose link is missing or not an NString, the value is dropped.
				if ( id > 0 )
				{
					NamedVariable linkedVariable = GetLinkedVariable();
					if ( linkedVariable != null && linkedVariable is NString )
					{
						( (NString)linkedVariable ).value = value;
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
				return NamedVariableType.String;
			}
		}

		/// <summary>
		/// Value 类型
		/// </summary>
		public override Type ValueType
		{
			get
			{
				return typeof( string );
			}
		}
		#endregion Property
		
		#region Serialize
		[SerializeField]
		private string value = string.Empty;
		#endregion Serialize
		
		public NString() { }
		
		public NString( string value )
		{
			this.value = value;
		}

		public NString(NString source): base(source) { }
		
		public override NamedVariable Clone()
		{
			return new NString(this);
		}

		public override void Copy(NamedVariable source)
		{
			NString _source = source as NString;
			if (_source == null)
				return;

			base.Copy(source);

			value = _source.value;
		}

		/// <summary>
		/// Only NString or string targets are ordered, using string.Compare on the resolved Value,
		/// so a linked NString compares by its link's text. A null target or any other type gives
		/// int.MinValue.
		/// </summary>
		public override int CompareTo( object target )
		{
			if ( target == null )
			{
				return int.MinValue;
			}
			
			NString targetVar = target as NString;
			if ( targetVar != null )
			{
				return string.Compare( Value, targetVar.Value );
			}
			else if ( target.GetType() == typeof( string ) )
			{
				return string.Compare( Value, (string)target );
			}
			
			return int.MinValue;
		}
		
		public override string ToString()
		{
			// Reads the local field rather than Value, so a linked instance prints its own stored
			// string.
			return this.value.ToString();
		}

		public static implicit operator string(NString value)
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
				Value = ( string )value;
			}
		}
	}
}
