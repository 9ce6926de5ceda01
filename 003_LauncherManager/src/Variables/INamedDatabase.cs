/*
 * Contract for a named store of NamedVariable entries reached by integer id or by name. It
 * supports renaming, adding by type and name, and removing by id. It can also fill a
 * caller-supplied list with all entries or only those of one type.
 */
using System.Collections.Generic;

namespace LauncherManager.Variables
{
    public delegate bool NamedDatabaseForeachHandler(NamedVariable variable);

    public interface INamedDatabase
    {
        string DatabaseName { get; }

        string GetVariableName(int id);

        void SetVariableName(int id, string name);

        NamedVariable GetVariable(int id);

        NamedVariable GetVariable(string name);

        NamedVariable AddVariable(NamedVariableType type, string name);

        bool RemoveVariable(int id);

        void GetVariableList(List<NamedVariable> variableList);

        void GetVariableList(NamedVariableType type, List<NamedVariable> variableList);
    }
}
