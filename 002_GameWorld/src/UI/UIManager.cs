using System;
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using LuaInterface;
using CoreFoundation.Assets;

namespace UI
{
    /// <summary>
    /// Loads FairyGUI packages through AssetManager. A UI named X is the package UI/X whose
    /// component X is created and shown.
    /// </summary>
    public class UIManager
    {
        const string UIPath = "UI";

        public static void LoadFont(Font font)
        {
            UIConfig.defaultFont = font.name;
        }

        /// <summary>
        /// The created component is added to the root, then handed with data to func.
        /// </summary>
        public static void LoadUI(string name, LuaFunction func, object data)
        {
            UIPackage package = AddPackage(UIPath, name);
            GObject ui = package.CreateObject(name);
            GRoot.inst.AddChild(ui);
            if (func != null)
            {
                func.Call(ui, data);
            }
        }

        public static void LoadUIList(List<string> names, string path)
        {
            for (int i = 0; i < names.Count; i++)
            {
                AddPackage(path, names[i]);
            }
        }

        public static UnityEngine.Object LoadResource2(string name, string extension, Type type, UIPackage.loadCompleteCallback callback, out DestroyMethod destroyMethod)
        {
            // AssetManager keeps the asset, so FairyGUI must not destroy it.
            destroyMethod = DestroyMethod.None;
            UnityEngine.Object asset = AssetManager.Load(name + extension, type);
            if (callback != null)
            {
                callback(asset);
            }
            return asset;
        }

        static UnityEngine.Object LoadResource(string name, string extension, Type type, out DestroyMethod destroyMethod)
        {
            return LoadResource2(name, extension, type, null, out destroyMethod);
        }

        static UIPackage AddPackage(string path, string name)
        {
            UIPackage package = UIPackage.GetByName(name);
            if (package == null)
            {
                string assetPath = string.IsNullOrEmpty(path) ? name : path + "/" + name;
                package = UIPackage.AddPackage(assetPath, LoadResource);
            }
            return package;
        }
    }
}
