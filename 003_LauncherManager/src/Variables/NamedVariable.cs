/*
 * Base for every named variable kind. It holds a signed id and a database object, and either owns
 * its value or links to another variable. A negative id is what AddVariable assigns, a positive id
 * is a link resolved through INamedDatabase and cached, and int.MinValue means unassigned.
 */
using UnityEngine;
using System;

namespace LauncherManager.Variables
{
	[Serializable]
	public abstract class NamedVariable : IComparable
	{
		public abstract NamedVariableType Type { get; }
		public abstract Type ValueType { get; }
		public abstract NamedVariable Clone();
		public abstract int CompareTo(object variable);

		public int Id {
			get {
				// int.MinValue has no positive counterpart, so it is returned as is rather than
				// passed to Abs. Any other id reads as its absolute value; a stored -5 reads 5.
				return id == int.MinValue ? id : Mathf.Abs(id);
			}
			// Clearing variableCache forces GetLinkedVariable to resolve the new id.
			internal set {
				id = value;
				variableCache = null;
			}
		}

		/// <summary>
		/// Zero counts as linked, yet GetLinkedVariable returns null for it; negative ids and
		/// int.MinValue give false.
		/// </summary>
		public bool LinkMode { get { return id >= 0; } }

		[SerializeField]
		protected int id = int.MinValue;
		[SerializeField]
		private UnityEngine.Object database = null;
		private int idCache = int.MinValue;
		private NamedVariable variableCache = null;

		public NamedVariable()
		{
			id = int.MinValue;
		}

		public NamedVariable(NamedVariable source)
		{
			Copy(source);
		}

		/// <summary>
		/// The concrete class must implement IValue; otherwise the cast yields null and reading
		/// Value throws.
		/// </summary>
		public object GetValue()
		{
			var variable = this as IValue;
			return variable.Value;
		}

		public void SetValue(object newValue)
		{
			var variable = this as IValue;
			variable.Value = newValue;
		}

		public virtual void Copy(NamedVariable source)
		{
			if (source == null) { return; }
			this.id = source.id;
			this.idCache = source.idCache;
			this.database = source.database;
			// The link cache is copied too, so the copy reuses the already resolved variable.
			this.variableCache = source.variableCache;
		}

		public static Type GetType(NamedVariableType type)
		{
			switch (type) {
			case NamedVariableType.Float:		return typeof(NFloat);
			case NamedVariableType.Int:			return typeof(NInt);
			case NamedVariableType.Bool:		return typeof(NBool);
			case NamedVariableType.String:		return typeof(NString);
			case NamedVariableType.Vector2:		return typeof(NVector2);
			case NamedVariableType.Vector3:		return typeof(NVector3);
			case NamedVariableType.Vector4:		return typeof(NVector4);
			case NamedVariableType.Quaternion:	return typeof(NQuaternion);
			case NamedVariableType.Color:		return typeof(NColor);
			case NamedVariableType.Rect:		return typeof(NRect);
			case NamedVariableType.Enum:		return typeof(NEnum);
			case NamedVariableType.Object:		return typeof(NObject);
			case NamedVariableType.Array:		return typeof(NArray);
			}
			return null;
		}

		internal UnityEngine.Object Database { get { return database; } }

		protected NamedVariable GetLinkedVariable()
		{
			if(id <= 0) { return null; }
			var database = this.database as INamedDatabase;
			if (database == null) { return null; }
			// The cache is refreshed when it is empty or was made for another id. idCache is set
			// only on a hit, so a failed lookup is repeated on every call.
			if( variableCache == null || id != idCache ) {
				variableCache = database.GetVariable( id );
				if( variableCache != null ) {
					idCache = id;
				}
			}
			return variableCache;
		}
	}
}
