/*
 * Keeps a serializable registry of named variables. Each typed list holds the variables of one
 * kind, while namedInfoList pairs each id with a name. Lookups by id or name go through two
 * dictionaries that are not serialized; they are rebuilt from namedInfoList whenever their size
 * disagrees with it. Each record caches its resolved variable after the first search of the typed
 * lists. AddVariable is the only method here that issues ids, and RemoveVariable drops the record
 * before the list entry.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

namespace LauncherManager.Variables
{
	[Serializable]
	public class NamedDataSource
	{
		/// <summary>
		/// Links one id to a name. Variable has no SerializeField, so it is null after loading, and
		/// GetVariable fills it by searching the typed lists.
		/// </summary>
		[Serializable]
		private class NamedInfo
		{
			public int Id { get { return id; } }
			public string Name { get { return name; } set { name = value; } }
			public NamedVariable Variable { get; set; }

			[SerializeField]
			private int id = -1;
			[SerializeField]
			private string name = string.Empty;

			public NamedInfo(int id)
			{
				this.id = id;
			}
		}

		/// <summary>
		/// Counter behind every id that AddVariable issues. It is serialized, so ids keep rising
		/// across loads, and it is only ever incremented, so removed ids are not reused.
		/// </summary>
		[SerializeField]
		private int uniqueIndex = 0;
		[SerializeField]
		private List<NamedInfo> namedInfoList = new List<NamedInfo>();
		/// <summary>
		/// One list per variable kind. AddVariable picks the list with GetVariables, so each
		/// variable sits in the list that matches its Type.
		/// </summary>
		[SerializeField]
		private List<NInt> intList = new List<NInt>();
		[SerializeField]
		private List<NFloat> floatList = new List<NFloat>();
		[SerializeField]
		private List<NBool> boolList = new List<NBool>();
		[SerializeField]
		private List<NString> stringList = new List<NString>();
		[SerializeField]
		private List<NVector2> vector2List = new List<NVector2>();
		[SerializeField]
		private List<NVector3> vector3List = new List<NVector3>();
		[SerializeField]
		private List<NVector4> vector4List = new List<NVector4>();
		[SerializeField]
		private List<NQuaternion> quaternionList = new List<NQuaternion>();
		[SerializeField]
		private List<NColor> colorList = new List<NColor>();
		[SerializeField]
		private List<NRect> rectList = new List<NRect>();
		[SerializeField]
		private List<NEnum> enumList = new List<NEnum>();
		[SerializeField]
		private List<NObject> objectList = new List<NObject>();
		[SerializeField]
		private List<NArray> arrayList = new List<NArray>();

		/// <summary>
		/// Lookup caches over namedInfoList. Unity does not serialize dictionaries, so these start
		/// empty after loading, and the count check in GetNamedInfo detects that.
		/// </summary>
		private Dictionary<int, NamedInfo> idMap = new Dictionary<int, NamedInfo>();
		/// <summary>
		/// Keyed by the name itself, so two names with the same hash are both stored here.
		/// </summary>
		private Dictionary<string, NamedInfo> nameMap = new Dictionary<string, NamedInfo>();

		/// <summary>
		/// Returns an empty string, not null, for an unknown id.
		/// </summary>
		public string GetVariableName(int id)
		{
			var info = GetNamedInfo(id);
			return info != null ? info.Name : string.Empty;
		}

		public void SetVariableName(int id, string name)
		{
			var info = GetNamedInfo(id);
			if (info != null) {
				// The name map is keyed by the name, so it follows the new name.
				nameMap.Remove(info.Name);
				info.Name = name;
				// If another record already uses the new name, this Add throws ArgumentException
				// after info.Name has already been changed.
				nameMap.Add(name, info);
			}
		}

		/// <summary>
		/// Resolves lazily. The first call searches every typed list for the id and stores the hit
		/// on the record, and later calls return the stored reference. A miss is not stored, so it
		/// is searched again on the next call.
		/// </summary>
		public NamedVariable GetVariable(int id)
		{
			var info = GetNamedInfo(id);
			if (info == null) {
				return null;
			} else if (info.Variable != null) {
				return info.Variable;
			} else {
				var variable = GetVariableImpl(info.Id);
				if (variable != null) {
					info.Variable = variable;
				}
				return variable;
			}
		}

		/// <summary>
		/// Same as the id overload, but finds the record by name first; the typed lists are still
		/// searched by the record's id.
		/// </summary>
		public NamedVariable GetVariable(string name)
		{
			var info = GetNamedInfo(name);
			if (info == null) {
				return null;
			} else if (info.Variable != null) {
				return info.Variable;
			} else {
				var variable = GetVariableImpl(info.Id);
				if (variable != null) {
					info.Variable = variable;
				}
				return variable;
			}
		}

		/// <summary>
		/// Returns the existing variable when the name already resolves, so adding the same name
		/// twice yields one variable. Returns null when the type has no class or no list.
		/// </summary>
		public NamedVariable AddVariable(NamedVariableType type, string name)
		{
			var variable = GetVariable(name);
			if (variable != null) { return variable; }
			var varibleType = NamedVariable.GetType(type);
			if (varibleType == null) { return null; }
			variable = Activator.CreateInstance(varibleType) as NamedVariable;
			if (variable == null) { return null; }
			var variables = GetVariables(type);
			if (variables == null) { return null; }

			// Example: with uniqueIndex at 4 the new id is 5. The variable stores -5, which its Id
			// getter reports as 5 with LinkMode false, while the record and idMap use 5.
			var id = ++uniqueIndex;
			variable.Id = -id;
			// variables is the non-generic IList view of the typed list; it accepts the object
			// because both came from the same type value.
			variables.Add(variable);
			var info = new NamedInfo(id);
			info.Name = name;
			info.Variable = variable;
			namedInfoList.Add(info);
			idMap.Add(id, info);
			nameMap.Add(name, info);
			return variable;
		}

		public bool RemoveVariable(int id)
		{
			var info = GetNamedInfo(id);
			if (info == null) { return false; }

			// The record and both map entries go first, so the result is true once the record
			// exists, whether or not a typed list holds the id.
			idMap.Remove(id);
			nameMap.Remove(info.Name);
			namedInfoList.Remove(info);

			// Each typed list is tried in turn, stopping at the first that held the id.
			if (RemoveVariable<NInt>(intList, id)) { return true; }
			if (RemoveVariable<NFloat>(floatList, id)) { return true; }
			if (RemoveVariable<NBool>(boolList, id)) { return true; }
			if (RemoveVariable<NString>(stringList, id)) { return true; }
			if (RemoveVariable<NVector2>(vector2List, id)) { return true; }
			if (RemoveVariable<NVector3>(vector3List, id)) { return true; }
			if (RemoveVariable<NVector4>(vector4List, id)) { return true; }
			if (RemoveVariable<NQuaternion>(quaternionList, id)) { return true; }
			if (RemoveVariable<NColor>(colorList, id)) { return true; }
			if (RemoveVariable<NRect>(rectList, id)) { return true; }
			if (RemoveVariable<NEnum>(enumList, id)) { return true; }
			if (RemoveVariable<NObject>(objectList, id)) { return true; }
			if (RemoveVariable<NArray>(arrayList, id)) { return true; }

			// Reached when no typed list held the id; success is still reported because the record
			// was already removed.
			return true;
		}

		/// <summary>
		/// Appends without clearing variableList, so a caller passes an empty list to get only
		/// these. Float variables come first, then int, then the rest in field order.
		/// </summary>
		public void GetVariableList(List<NamedVariable> variableList)
		{
			CopyList(floatList, variableList);
			CopyList(intList, variableList);
			CopyList(boolList, variableList);
			CopyList(stringList, variableList);
			CopyList(vector2List, variableList);
			CopyList(vector3List, variableList);
			CopyList(vector4List, variableList);
			CopyList(quaternionList, variableList);
			CopyList(colorList, variableList);
			CopyList(rectList, variableList);
			CopyList(enumList, variableList);
			CopyList(objectList, variableList);
			CopyList(arrayList, variableList);
		}

		/// <summary>
		/// Appends only the list for the given type; a type value not listed here adds nothing.
		/// </summary>
		public void GetVariableList(NamedVariableType type, List<NamedVariable> variableList)
		{
			switch (type) {
			case NamedVariableType.Float:		CopyList(floatList, variableList); break;
			case NamedVariableType.Int:			CopyList(intList, variableList); break;
			case NamedVariableType.Bool:		CopyList(boolList, variableList); break;
			case NamedVariableType.String:		CopyList(stringList, variableList); break;
			case NamedVariableType.Vector2:		CopyList(vector2List, variableList); break;
			case NamedVariableType.Vector3:		CopyList(vector3List, variableList); break;
			case NamedVariableType.Vector4:		CopyList(vector4List, variableList); break;
			case NamedVariableType.Quaternion:	CopyList(quaternionList, variableList); break;
			case NamedVariableType.Color:		CopyList(colorList, variableList); break;
			case NamedVariableType.Rect:		CopyList(rectList, variableList); break;
			case NamedVariableType.Enum:		CopyList(enumList, variableList); break;
			case NamedVariableType.Object:		CopyList(objectList, variableList); break;
			case NamedVariableType.Array:		CopyList(arrayList, variableList); break;
			}
		}

		/// <summary>
		/// Rebuilds both maps from namedInfoList when the id map's count differs, then looks up.
		/// The rebuild's Add throws if namedInfoList holds a duplicate id or name.
		/// </summary>
		private NamedInfo GetNamedInfo(int id)
		{
			if(idMap.Count != namedInfoList.Count) {
				//キャッシュ未稼働か、データに変化があったようなので更新する
				idMap.Clear();
				nameMap.Clear();
				for (int i = 0; i < namedInfoList.Count; i++) {
					var info = namedInfoList[i];
					idMap.Add(info.Id, info);
					nameMap.Add(info.Name, info);
				}
			}
			NamedInfo namedInfo = null;
			idMap.TryGetValue(id, out namedInfo);
			// Clearing makes the counts differ, so the recursive call rebuilds before looking up
			// again. With an empty namedInfoList the lookup finds nothing and no recursion
			// happens.
			if (namedInfo != null && namedInfo.Id != id) {
				//なんか矛盾してるので更新
				idMap.Clear();
				nameMap.Clear();
				return GetNamedInfo(id);
			}
			return namedInfo;
		}

		/// <summary>
		/// Mirrors the id overload but checks nameMap's count, so either map falling out of step
		/// triggers the same full rebuild.
		/// </summary>
		private NamedInfo GetNamedInfo(string name)
		{
			if(nameMap.Count != namedInfoList.Count) {
				//キャッシュ未稼働か、データに変化があったようなので更新する
				idMap.Clear();
				nameMap.Clear();
				for (int i = 0; i < namedInfoList.Count; i++) {
					var info = namedInfoList[i];
					idMap.Add(info.Id, info);
					nameMap.Add(info.Name, info);
				}
			}
			NamedInfo namedInfo = null;
			nameMap.TryGetValue(name, out namedInfo);
			// A record whose own name differs from its key means the map is stale, so both maps
			// are cleared and the lookup starts again.
			if (namedInfo != null && namedInfo.Name != name) {
				nameMap.Clear();
				idMap.Clear();
				return GetNamedInfo(name);
			}
			return namedInfo;
		}

		/// <summary>
		/// Searches int before float, unlike GetVariableList, and returns the first variable whose
		/// Id matches. Id reports the absolute value, so a stored -5 from AddVariable matches the
		/// record's 5.
		/// </summary>
		private NamedVariable GetVariableImpl(int id)
		{
			NamedVariable variable = null;
			variable = GetVariableImpl(intList, id);
			if (variable != null) { return variable; }
			variable = GetVariableImpl(floatList, id);
			if (variable != null) { return variable; }
			variable = GetVariableImpl(boolList, id);
			if (variable != null) { return variable; }
			variable = GetVariableImpl(stringList, id);
			if (variable != null) { return variable; }
			variable = GetVariableImpl(vector2List, id);
			if (variable != null) { return variable; }
			variable = GetVariableImpl(vector3List, id);
			if (variable != null) { return variable; }
			variable = GetVariableImpl(vector4List, id);
			if (variable != null) { return variable; }
			variable = GetVariableImpl(quaternionList, id);
			if (variable != null) { return variable; }
			variable = GetVariableImpl(colorList, id);
			if (variable != null) { return variable; }
			variable = GetVariableImpl(rectList, id);
			if (variable != null) { return variable; }
			variable = GetVariableImpl(enumList, id);
			if (variable != null) { return variable; }
			variable = GetVariableImpl(objectList, id);
			if (variable != null) { return variable; }
			variable = GetVariableImpl(arrayList, id);
			if (variable != null) { return variable; }

			return null;
		}

		/// <summary>
		/// Returns the typed list as IList so AddVariable can add without knowing the element type.
		/// Returns null for a type value not listed.
		/// </summary>
		private IList GetVariables(NamedVariableType type)
		{
			switch (type) {
			case NamedVariableType.Float:		return floatList;
			case NamedVariableType.Int:			return intList;
			case NamedVariableType.Bool:		return boolList;
			case NamedVariableType.String:		return stringList;
			case NamedVariableType.Vector2:		return vector2List;
			case NamedVariableType.Vector3:		return vector3List;
			case NamedVariableType.Vector4:		return vector4List;
			case NamedVariableType.Quaternion:	return quaternionList;
			case NamedVariableType.Color:		return colorList;
			case NamedVariableType.Rect:		return rectList;
			case NamedVariableType.Enum:		return enumList;
			case NamedVariableType.Object:		return objectList;
			case NamedVariableType.Array:		return arrayList;
			}
			return null;
		}

		/// <summary>
		/// Removes only the first match; the loop returns right after RemoveAt, so the shift of
		/// later items never matters.
		/// </summary>
		private bool RemoveVariable<T>(List<T> list, int id) where T : NamedVariable
		{
			for (int i = 0; i < list.Count; i++) {
				var variable = list[i];
				if (variable.Id == id) {
					list.RemoveAt(i);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Linear scan; returns null on no match or an empty list.
		/// </summary>
		private static NamedVariable GetVariableImpl<T>(List<T> variables, int id) where T : NamedVariable
		{
			for (int i = 0; i < variables.Count; i++) {
				var variable = variables[i];
				if (variable.Id == id) { return variable; }
			}
			return null;
		}

		/// <summary>
		/// Adds references, not copies, so changes made through dst affect the stored variables.
		/// </summary>
		private static void CopyList<T>(List<T> src, List<NamedVariable> dst) where T : NamedVariable
		{
			for (int i = 0; i < src.Count; i++) {
				dst.Add(src[i]);
			}
		}
	}
}
