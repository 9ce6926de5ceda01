/*
 * Marks a serialized field with a Unity PropertyAttribute that carries an optional category
 * string, an optional Type and two flags. The four constructors differ only in which of category
 * and type they take.
 */
using UnityEngine;
using System;

namespace LauncherManager.Variables
{
	[AttributeUsage(AttributeTargets.Field, Inherited = true)]
	public sealed class CustomNamedVariable : PropertyAttribute
	{
		public string Category { get; private set; }
		public Type Type { get; private set; }
		public bool OnlyVariable { get; private set; }
		public bool HideSwitcher { get; private set; }
		/// <summary>
		/// An omitted category becomes an empty string and an omitted type becomes null, so readers
		/// can test those values without knowing which constructor ran.
		/// </summary>
		public CustomNamedVariable(bool onlyVariable = false, bool hideSwitcher = false)
		{
			this.Category = string.Empty;
			this.Type = null;
			this.OnlyVariable = onlyVariable;
			this.HideSwitcher = hideSwitcher;
		}

		public CustomNamedVariable(string category, bool onlyVariable = false, bool hideSwitcher = false)
		{
			this.Category = category;
			this.Type = null;
			this.OnlyVariable = onlyVariable;
			this.HideSwitcher = hideSwitcher;
		}

		public CustomNamedVariable(Type type, bool onlyVariable = false, bool hideSwitcher = false)
		{
			this.Category = string.Empty;
			this.Type = type;
			this.OnlyVariable = onlyVariable;
			this.HideSwitcher = hideSwitcher;
		}

		public CustomNamedVariable(string category, Type type, bool onlyVariable = false, bool hideSwitcher = false)
		{
			this.Category = category;
			this.Type = type;
			this.OnlyVariable = onlyVariable;
			this.HideSwitcher = hideSwitcher;
		}
	}
}
