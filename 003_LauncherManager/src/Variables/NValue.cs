/*
 * Holds a value of one MutableType kind and exposes it through typed accessors. The value comes
 * either from its own serialized MutableValue or from a named variable in a database object. id
 * picks the source: IsVariable is true for id 0 and above, and GetLinkVariable resolves a positive
 * id through INamedDatabase.GetVariable, caching the result until id changes. Each typed accessor
 * calls Check against the stored type, then reads or writes the link or the local value. CompareTo
 * switches on the stored type to one of three helpers, which give a real order or only
 * equal/unequal.
 */
using System;
using LauncherManager.LLog;
using UnityEngine;

namespace LauncherManager.Variables
{
	/// <summary>
	/// 可切换连接方式的可变类型
	/// </summary>
	[Serializable]
	public class NValue : IValue<object>, IComparable
	{
		#region Property
		/// <summary>
		/// 可变类型
		/// </summary>
		public NamedVariableType Type
		{
			// Converts the stored MutableType in both directions; a kind with no counterpart logs
			// an error and yields (NamedVariableType)(-1) or MutableType.Null.
			get
			{
				return Convert(value.Type);
			}
			set
			{
				this.value.Type = Convert(value);
			}
		}
		
		/// <summary>
		/// 值类型
		/// </summary>
		public Type ValueType
		{
			// Taken from the local MutableValue even when the instance is linked.
			get
			{
				return value.ValueType;
			}
		}

		/// <summary>
		/// 返回值是否是一个名变量
		/// </summary>
		public bool IsVariable
		{
			// Also true for id 0, but GetLinkVariable returns null for id 0. Such an instance
			// reads default values and ignores writes instead of falling back to the local value.
			get
			{
				return id >= 0;
			}
		}

		/// <summary>
		/// 返回值类型（推荐使用强类型访问，避免用到装箱及拆箱操作）
		/// </summary>
		public object Value
		{
			// 图形编辑器无法绑定具有泛型类型的值,统一返回object值类型
			get
			{
				// Linked reads go through the variable's non-generic IValue, so value types come
				// back boxed.
				if ( IsVariable )
				{
					return GetLinkValue<object>();
				}
				return value.Value;
			}
			set
			{
				if ( IsVariable )
				{
					SetLinkValue<object>( value );
				}
				else
				{
					this.value.Value = value;
				}
			}
		}

		/// <summary>
		/// 返回int类型的值
		/// </summary>
		public int IntValue
		{
			get
			{
				// Check only logs when the stored type is not Int, and the access still proceeds.
				// A Float NValue read as IntValue therefore logs an error and returns whatever the
				// local value or the link yields. Every typed accessor below follows this pattern.
				Check( MutableType.Int );
				if ( IsVariable )
				{
					return GetLinkValue<int>();
				}
				return value.IntValue;
			}
			set
			{
				Check( MutableType.Int );
				if ( IsVariable )
				{
					SetLinkValue<int>( value );
				}
				else
				{
					this.value.IntValue = value;
				}
			}
		}

		/// <summary>
		/// 返回float类型的值
		/// </summary>
		public float FloatValue
		{
			get
			{
				Check( MutableType.Float );
				if ( IsVariable )
				{
					return GetLinkValue<float>();
				}
				return value.FloatValue;
			}
			set
			{
				Check( MutableType.Float );
				if ( IsVariable )
				{
					SetLinkValue<float>( value );
				}
				else
				{
					this.value.FloatValue = value;
				}
			}
		}

		/// <summary>
		/// 返回bool类型的值
		/// </summary>
		public bool BoolValue
		{
			get
			{
				Check( MutableType.Bool );
				if ( IsVariable )
				{
					return GetLinkValue<bool>();
				}
				return value.BoolValue;
			}
			set
			{
				Check( MutableType.Bool );
				if ( IsVariable )
				{
					SetLinkValue<bool>( value );
				}
				else
				{
					this.value.BoolValue = value;
				}
			}
		}

		/// <summary>
		/// 返回string类型的值
		/// </summary>
		public string StringValue
		{
			get
			{
				Check( MutableType.String );
				if ( IsVariable )
				{
					return GetLinkValue<string>();
				}
				return value.StringValue;
			}
			set
			{
				Check( MutableType.String );
				if ( IsVariable )
				{
					SetLinkValue<string>( value );
				}
				else
				{
					this.value.StringValue = value;
				}
			}
		}

		/// <summary>
		/// 返回UnityEngine.Vector2类型的值
		/// </summary>
		public UnityEngine.Vector2 Vector2Value
		{
			get
			{
				Check( MutableType.Vector2 );
				if ( IsVariable )
				{
					return GetLinkValue<UnityEngine.Vector2>();
				}
				return value.Vector2Value;
			}
			set
			{
				Check( MutableType.Vector2 );
				if ( IsVariable )
				{
					SetLinkValue<UnityEngine.Vector2>( value );
				}
				else
				{
					this.value.Vector2Value = value;
				}
			}
		}

		/// <summary>
		/// 返回UnityEngine.Vector3类型的值
		/// </summary>
		public UnityEngine.Vector3 Vector3Value
		{
			get
			{
				Check( MutableType.Vector3 );
				if ( IsVariable )
				{
					return GetLinkValue<UnityEngine.Vector3>();
				}
				return value.Vector3Value;
			}
			set
			{
				Check( MutableType.Vector3 );
				if ( IsVariable )
				{
					SetLinkValue<UnityEngine.Vector3>( value );
				}
				else
				{
					this.value.Vector3Value = value;
				}
			}
		}

		/// <summary>
		/// 返回UnityEngine.Vector4类型的值
		/// </summary>
		public UnityEngine.Vector4 Vector4Value
		{
			get
			{
				Check( MutableType.Vector4 );
				if ( IsVariable )
				{
					return GetLinkValue<UnityEngine.Vector4>();
				}
				return value.Vector4Value;
			}
			set
			{
				Check( MutableType.Vector4 );
				if ( IsVariable )
				{
					SetLinkValue<UnityEngine.Vector4>( value );
				}
				else
				{
					this.value.Vector4Value = value;
				}
			}
		}

		/// <summary>
		/// 返回UnityEngine.Quaternion类型的值
		/// </summary>
		public UnityEngine.Quaternion QuaternionValue
		{
			get
			{
				Check( MutableType.Quaternion );
				if ( IsVariable )
				{
					return GetLinkValue<UnityEngine.Quaternion>();
				}
				return value.QuaternionValue;
			}
			set
			{
				Check( MutableType.Quaternion );
				if ( IsVariable )
				{
					SetLinkValue<UnityEngine.Quaternion>( value );
				}
				else
				{
					this.value.QuaternionValue = value;
				}
			}
		}

		/// <summary>
		/// 返回UnityEngine.Rect类型的值
		/// </summary>
		public UnityEngine.Rect RectValue
		{
			get
			{
				Check( MutableType.Rect );
				if ( IsVariable )
				{
					return GetLinkValue<UnityEngine.Rect>();
				}
				return value.RectValue;
			}
			set
			{
				Check( MutableType.Rect );
				if ( IsVariable )
				{
					SetLinkValue<UnityEngine.Rect>( value );
				}
				else
				{
					this.value.RectValue = value;
				}
			}
		}
		
		/// <summary>
		/// 返回UnityEngine.Color类型的值
		/// </summary>
		public UnityEngine.Color ColorValue
		{
			get
			{
				Check( MutableType.Color );
				if ( IsVariable )
				{
					return GetLinkValue<UnityEngine.Color>();
				}
				return value.ColorValue;
			}
			set
			{
				Check( MutableType.Color );
				if ( IsVariable )
				{
					SetLinkValue<UnityEngine.Color>( value );
				}
				else
				{
					this.value.ColorValue = value;
				}
			}
		}
		
		/// <summary>
		/// 返回Enum类型的值
		/// </summary>
		public Enum EnumValue
		{
			get
			{
				Check( MutableType.Enum );
				if ( IsVariable )
				{
					return GetLinkValue<Enum>();
				}
				return value.EnumValue;
			}
			set
			{
				Check( MutableType.Enum );
				if ( IsVariable )
				{
					SetLinkValue<Enum>( value );
				}
				else
				{
					this.value.EnumValue = value;
				}
			}
		}

		/// <summary>
		/// 返回Object类型的值
		/// </summary>
		public UnityEngine.Object ObjectValue
		{
			get
			{
				Check( MutableType.Object );
				if ( IsVariable )
				{
					return GetLinkValue<UnityEngine.Object>();
				}
				return value.ObjectValue;
			}
			set
			{
				Check( MutableType.Object );
				if ( IsVariable )
				{
					SetLinkValue<UnityEngine.Object>( value );
				}
				else
				{
					this.value.ObjectValue = value;
				}
			}
		}
		#endregion Property
		
		#region Serialization
        /// <summary>
        /// -1 by default, so a new NValue uses its local MutableValue; a positive id names a
        /// variable inside database.
        /// </summary>
        [SerializeField]
        private int id = -1;
		/// <summary>
		/// Must implement INamedDatabase for links to resolve; otherwise GetLinkVariable returns
		/// null and linked accessors yield defaults.
		/// </summary>
		[SerializeField]
		private UnityEngine.Object database = null;
		/// <summary>
		/// Defaults to Int, so a new NValue accepts IntValue without a Check error.
		/// </summary>
		[SerializeField]
		private MutableValue value = new MutableValue(MutableType.Int); // 包含系列化属性Type
		#endregion Serialization

        /// <summary>
        /// Runtime cache for GetLinkVariable: variableCache holds the variable fetched for idCache
        /// and is reused while id still equals idCache.
        /// </summary>
        private int idCache = -1;
        NamedVariable variableCache = null;

		#region constructor & copy
		public NValue() { }

		public NValue(MutableValue value)
		{
			this.value = value;
		}
		
		/// <summary>
		/// Only sets the stored type; id stays -1, so the value is local.
		/// </summary>
		public NValue(NamedVariableType type)
		{
			this.value.Type = Convert( type );
		}
		
		public NValue(NValue source)
		{
			Copy(source);
		}
		
		public NValue Clone()
		{
			return new NValue( this );
		}

		public void Copy( NValue source )
		{
			// A null source leaves this instance unchanged. The link cache is copied along with id
			// and database, so the copy reuses the variable already fetched instead of looking it
			// up again.
			if ( source == null )
				return;
            this.value.Copy(source.value);
            this.id = source.id;
			this.database = source.database;
            this.variableCache = source.variableCache;
            this.idCache = source.idCache;
            this.value.Copy(source.value);
		}
		#endregion constructor & copy

		/// <summary>
		/// 比较
		/// </summary>
		public int CompareTo( object target )
		{
			// A null target equals only a null Value; otherwise this instance ranks after it with
			// int.MaxValue.
			if ( target == null )
			{
				if ( Value == null )
				{
					return 0;
				}
				return int.MaxValue;
			}
			
			// Switches on the local stored type even when linked. Example: an Int holding 3
			// compared with 5 returns 3.CompareTo(5), which is negative. A Vector2 gives 0 against
			// an equal Vector2 and int.MaxValue against any other. An unlisted type returns
			// int.MinValue.
			switch ( value.Type )
			{
				case MutableType.Int:
					return CompareTo<int>( IntValue, target );
					
				case MutableType.Float:
					return CompareTo<float>( FloatValue, target );
					
				case MutableType.Bool:
					return CompareTo<bool>( BoolValue, target );
					
				case MutableType.String:
					return CompareTo<string>( StringValue, target );
					
				case MutableType.Vector2:
					return CustomCompareTo<Vector2>( Vector2Value, target );
					
				case MutableType.Vector3:
					return CustomCompareTo<Vector3>( Vector3Value, target );
					
				case MutableType.Vector4:
					return CustomCompareTo<Vector4>( Vector4Value, target );
					
				case MutableType.Quaternion:
					return CustomCompareTo<Quaternion>( QuaternionValue, target );
					
				case MutableType.Rect:
					return CustomCompareTo<Rect>( RectValue, target );
					
				case MutableType.Color:
					return CustomCompareTo<Color>( ColorValue, target );

				case MutableType.Object:
					return CustomCompareTo<UnityEngine.Object>( ObjectValue, target );
					
				case MutableType.Enum:
					return EnumCompareTo( EnumValue, target );
			}
			
			return int.MinValue;
		}
		
		/// <summary>
		/// 转换为字符串
		/// </summary>
		public override string ToString()
		{
			// Prints "Null" for a missing value, including a positive id whose variable cannot be
			// found.
			if ( Value == null )
			{
				return "Null";
			}
			return Value.ToString();
		}

		private bool Check( MutableType type )
		{
			if ( value.Type != type )
			{
                Log.Error( string.Format( "The named value object is not a {0} value", type.ToString().ToLower() ) );
				return false;
			}
			return true;
		}

		// Convert MutableType to NamedVariableType
		public static NamedVariableType Convert(MutableType type)
		{
			// The two Convert overloads list the same cases by name, so each supported kind
			// converts there and back unchanged.
			switch (type)
			{
				case MutableType.Int: return NamedVariableType.Int;
				case MutableType.Float: return NamedVariableType.Float;
				case MutableType.Bool: return NamedVariableType.Bool;
				case MutableType.String: return NamedVariableType.String;
				case MutableType.Vector2: return NamedVariableType.Vector2;
				case MutableType.Vector3: return NamedVariableType.Vector3;
				case MutableType.Vector4: return NamedVariableType.Vector4;
				case MutableType.Quaternion: return NamedVariableType.Quaternion;
				case MutableType.Rect: return NamedVariableType.Rect;
				case MutableType.Color: return NamedVariableType.Color;
				case MutableType.Object: return NamedVariableType.Object;
				case MutableType.Enum: return NamedVariableType.Enum;
			}
            // Any other MutableType, such as Null, logs and returns -1 cast to the enum.
            Log.Error(string.Format("Unsupported type: {0}", type.ToString()));
			return (NamedVariableType)(-1);
		}

		// Convert NamedVariableType to MutableType
		public static MutableType Convert(NamedVariableType type)
		{
			switch (type)
			{
				case NamedVariableType.Int: return MutableType.Int;
				case NamedVariableType.Float: return MutableType.Float;
				case NamedVariableType.Bool: return MutableType.Bool;
				case NamedVariableType.String: return MutableType.String;
				case NamedVariableType.Vector2: return MutableType.Vector2;
				case NamedVariableType.Vector3: return MutableType.Vector3;
				case NamedVariableType.Vector4: return MutableType.Vector4;
				case NamedVariableType.Quaternion: return MutableType.Quaternion;
				case NamedVariableType.Rect: return MutableType.Rect;
				case NamedVariableType.Color: return MutableType.Color;
				case NamedVariableType.Object: return MutableType.Object;
				case NamedVariableType.Enum: return MutableType.Enum;
			}
            Log.Error(string.Format("Unsupported type: {0}", type.ToString()));
			return MutableType.Null;
		}

        #region Link

        /// <summary>
        /// Returns default(T) when nothing is linked. For T object the variable is read through
        /// non-generic IValue. Otherwise it must implement IValue&lt;T&gt;, because the as-cast
        /// would give null and reading Value would then throw.
        /// </summary>
        protected T GetLinkValue<T>()
        {
            NamedVariable linkVariable = GetLinkVariable();
            if (linkVariable == null)
                return default(T);
			
			// Named value
            if ( typeof( T ) == typeof( object ) )
            {
				IValue objValue = linkVariable as IValue;
				return (T)objValue.Value;
			}
			
			// typed, generic IValue<T>
			IValue<T> genericValue = linkVariable as IValue<T>;
			
			return genericValue.Value;
		}
		
		/// <summary>
		/// Mirror of GetLinkValue: writes are dropped when nothing is linked, and for non-object T
		/// the variable must implement IValue&lt;T&gt;.
		/// </summary>
		protected void SetLinkValue<T>( T value )
		{
			NamedVariable linkVariable = GetLinkVariable();
			if ( linkVariable == null )
				return;
			
			// Named value
			if ( typeof( T ) == typeof( object ) )
			{
				IValue objValue = linkVariable as IValue;
				objValue.Value = value;
			}
			else
			{
				// typed, generic IValue<T>
				IValue<T> genericValue = linkVariable as IValue<T>;
				
				genericValue.Value = value;
			}
		}

		protected NamedVariable GetLinkVariable()
		{
			NamedVariable result = null;
			// A zero or negative id, or a missing database, means no link.
			if ( id <= 0 || database == null)
				return result;

            // Example: id 5 fetches GetVariable(5) and sets idCache to 5, and later calls reuse
            // that result. Once id becomes 6 the mismatch forces a new fetch. A null fetch leaves
            // idCache unchanged, so the lookup is retried on each call.
            if (variableCache == null || id != idCache)
            { 
                INamedDatabase database_ = database as INamedDatabase;
                if (database_ == null)
                    return result;
            
                variableCache = database_.GetVariable(id);
                if (variableCache != null)
                {
                    idCache = id;
                }
            }

			return variableCache;
		}
		#endregion Link

		// 比较指定类型的变量
		private int CompareTo<T>( T v1, object v2 ) where T : IComparable<T>
		{
			// Orders two values through IComparable<T>. A null on one side only gives
			// int.MaxValue, and an IValue target is unwrapped to its Value first. A target not
			// assignable to T gives int.MinValue.
			if ( v1 == null )
            { 
				if (v2 == null)
					return 0;

				return int.MaxValue;
			}
			if ( v2 == null )
			{
				return int.MaxValue;
			}
			
			object v2_ = v2;
			IValue n_v2 = v2 as IValue;
			if ( n_v2 != null )
			{
				v2_ = n_v2.Value;
			}
			
			if ( v2_ == null )
			{
				return int.MaxValue;
			}
			Type objType = v2_.GetType();
			if ( !Helpers.ReflectHelper.IsAssignableTo( objType, typeof( T ) ) )
			{
				// Can't compare!
				return int.MinValue;
			}
			return v1.CompareTo( (T)v2_ );
		}
		
		// 比较Enum
		private int EnumCompareTo( Enum v1, object v2 )
		{
			// Same rules as CompareTo<T>, applied to Enum; Enum.CompareTo throws ArgumentException
			// when the two enums are of different types.
			if ( v1 == null )
            { 
				if ( v2 == null )
					return 0;

				return int.MaxValue;
			}
			if ( v2 == null )
			{
				return int.MaxValue;
			}
			object v2_ = v2;
			IValue n_v2 = v2 as IValue;
			if ( n_v2 != null )
			{
				v2_ = n_v2.Value;
			}
			Type objType = v2_.GetType();
			if ( !Helpers.ReflectHelper.IsAssignableTo( objType, typeof( Enum ) ) )
			{
				// Can't compare!
				return int.MinValue;
			}
			return v1.CompareTo( (Enum)v2_ );
		}
		
		/// <summary>
		/// 自定义类进行比较（只支持支持IEquality、IComparable、整数类型和枚举类型比较）
		/// </summary>
		private int CustomCompareTo<T>( T v1, object v2 )
		{
			// Equality only: returns 0 when v1.Equals the resolved target and int.MaxValue
			// otherwise, with int.MinValue meaning the types cannot be compared.
			if ( v1 == null )
			{
				if ( v2 == null )
					return 0;

				return int.MaxValue;
			}
			if ( v2 == null )
			{
				return int.MaxValue;
			}
			
			T v2_ = default( T );
			
			Type tType = v1.GetType();
			Type objType = v2.GetType();
			// A target of the same runtime type is cast directly. An IValue<T> target, such as an
			// NVector2 compared against a Vector2, is unwrapped to its Value.
			if ( tType == objType )
			{
				v2_ = (T)v2;
			}
			else if ( Helpers.ReflectHelper.IsAssignableTo<IValue<T>>(objType) )
			{
				IValue<T> nV2 = v2 as IValue<T>;
				if ( nV2 != null )
				{
					v2_ = nV2.Value;
				}
			}
			else if ( !Helpers.ReflectHelper.IsAssignableTo( objType, typeof(T) ) )
			{
				// Can't compare!
				return int.MinValue;
			}
			
			if ( v1.Equals( v2_ ) )
			{
				return 0;
			}
			return int.MaxValue;
		}
	}
}
