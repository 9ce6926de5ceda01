// Stand-in for the game's Lua facade (LuaInterface.Lua): the one LuaState the game runs, its file reader, search paths and delegate hook.
using System;

namespace LuaInterface
{
    public static class Lua
    {
        public static LuaState lua;
        /// <summary>Turns a Lua function into a C# delegate of a given type (set by the game).</summary>
        public static Func<Type, LuaFunction, Delegate> CreateDelegateHandler;
        /// <summary>Reads a script by name; without it scripts are read through the search paths.</summary>
        public static Func<string, byte[]> FileReader;

        public static void AddSearchPath(string path)
        {
            LuaFileUtils.Instance.AddSearchPath(path);
        }

        /// <summary>Creates a fresh VM, ready for bindings to be registered.</summary>
        public static void Prepare()
        {
            Shutdown();
            lua = new LuaState();
        }

        public static void Initialize()
        {
            lua.Start();
        }

        public static void Load(string name)
        {
            lua.DoFile(name);
        }

        public static LuaFunction GetFunction(string name)
        {
            return lua.GetFunction(name);
        }

        public static void Shutdown()
        {
            if (lua != null)
            {
                lua.Dispose();
                lua = null;
            }
        }
    }
}
