/*
 * A ScriptableObject that stores named variables in a serialized NamedDataSource and exposes them
 * through INamedDatabase. Every variable method forwards its arguments and result unchanged to
 * that source, so the lookup, naming and removal rules live there.
 */
using UnityEngine;
using System.Collections.Generic;

namespace LauncherManager.Variables
{
    /// <summary>
    /// A DatabaseAsset behaves like a <see cref="NamedVariable"/> database and can be used
    /// to store <see cref="NamedVariable"/> asset values to be used later. All the variables are
    /// indexed by name.
    /// </summary>
    [AddComponentMenu("MelvaLio/Named Database Asset")]
    public class NamedDatabaseAsset : ScriptableObject, INamedDatabase
    {
        /// <summary>
        /// Set only through serialization; no code here assigns it at runtime.
        /// </summary>
        [SerializeField]
        private string databaseName = string.Empty;
        /// <summary>
        /// Serialized with the asset, so changes made through these methods live in this
        /// ScriptableObject instance.
        /// </summary>
        [SerializeField]
        NamedDataSource dataSource = new NamedDataSource();

        public string DatabaseName
        {
            get
            {
                return databaseName;
            }
        }

        public string GetVariableName(int id)
        {
            return dataSource.GetVariableName(id);
        }

        public void SetVariableName(int id, string name)
        {
            dataSource.SetVariableName(id, name);
        }

        public NamedVariable GetVariable(int id)
        {
            return dataSource.GetVariable(id);
        }

        public NamedVariable GetVariable(string name)
        {
            return dataSource.GetVariable(name);
        }

        public NamedVariable AddVariable(NamedVariableType type, string name)
        {
            return dataSource.AddVariable(type, name);
        }

        public bool RemoveVariable(int id)
        {
            return dataSource.RemoveVariable(id);
        }

        public void GetVariableList(List<NamedVariable> variableList)
        {
            dataSource.GetVariableList(variableList);
        }

        public void GetVariableList(NamedVariableType type, List<NamedVariable> variableList)
        {
            dataSource.GetVariableList(type, variableList);
        }
    }
}
