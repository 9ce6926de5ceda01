/*
 * Two static classes, tagged with Pair attributes, give Lua access to engine services. AssetProxy
 * starts asynchronous asset loads, clones, scene loads and unloads, and asset cleanup. When each
 * handle completes, it calls a Lua function, optionally with a table passed first as self. It also
 * reads config text and sets the bundle download flags. SceneProxy finds ground height by casting
 * a 2D ray down against the terrain and building layers. It also files GameObjects under per-type
 * child nodes of one persistent scene root.
 */
using UnityEngine;
using LuaInterface;
using LauncherManager;
using LauncherManager.Helpers;
using CoreFoundation.Assets;
using CoreFoundation.Assets.Bundle;
using CoreFoundation.Helpers;
using CoreFoundation.Managers;

namespace GameWorld.Luas.Proxies
{
    [LauncherManager.Pair("Lua", "Asset")]
    public static class AssetProxy
    {
        public static void SetLoadingPriority(int level)
        {
            // The int is cast without a range check. Unity's named values are Low 0, BelowNormal
            // 1, Normal 2 and High 4.
            Application.backgroundLoadingPriority = (ThreadPriority)level;
        }

        public static void Load(string name, object data, LuaFunction func)
        {
            AssetHandle handle = AssetManager.LoadAsync(name);
            CloneHandle cloneHandle = UObjectHelper.CloneAsync(handle);
            // The closure captures data and passes it back unchanged after the clones, together
            // with the instances the clone handle produced.
            cloneHandle.Listen(delegate (CloneHandle ret)
            {
                func.Call(ret.Instances, data);
            });
        }

        /// <summary>
        /// This overload passes table as the first argument, so a Lua method can receive its object
        /// as self.
        /// </summary>
        public static void Load(string name, object data, LuaTable table, LuaFunction func)
        {
            AssetHandle handle = AssetManager.LoadAsync(name);
            CloneHandle cloneHandle = UObjectHelper.CloneAsync(handle);
            cloneHandle.Listen(delegate (CloneHandle ret)
            {
                func.Call(table, ret.Instances, data);
            });
        }

        public static void Load(string name, int count, object data, LuaFunction func)
        {
            AssetHandle handle = AssetManager.LoadAsync(name);
            // count sets how many clones are made from the one loaded asset.
            CloneHandle cloneHandle = UObjectHelper.CloneAsync(handle, count);
            cloneHandle.Listen(delegate (CloneHandle ret)
            {
                func.Call(ret.Instances, data);
            });
        }

        public static void Load(string name, int count, object data, LuaTable table, LuaFunction func)
        {
            AssetHandle handle = AssetManager.LoadAsync(name);
            CloneHandle cloneHandle = UObjectHelper.CloneAsync(handle, count);
            cloneHandle.Listen(delegate (CloneHandle ret)
            {
                func.Call(table, ret.Instances, data);
            });
        }

        public static string LoadConfig(string path)
        {
            // The path is prefixed with "LuaScripts/", so "cfg/item" loads the TextAsset
            // "LuaScripts/cfg/item" and returns its text.
            return AssetManager.Load<TextAsset>("LuaScripts/" + path).text;
        }

        public static bool Unload(string name)
        {
            return AssetManager.Unload(name);
        }

        public static void Destory(Object obj)
        {
            UObjectHelper.Destroy(obj);
        }

        public static void LoadScene(string name, object data, LuaTable table, LuaFunction func)
        {
            YieldHandle handle = SceneManager.LoadAsync(name);
            // This overload gives data to Listen instead of capturing it, and gets it back as
            // userDatas[0].
            handle.Listen(delegate (YieldHandle yield, object[] userDatas)
            {
                func.Call(table, userDatas[0]);
            }, data);
        }

        public static void UnloadScene(string name, LuaTable table, LuaFunction func)
        {
            YieldHandle handle = SceneManager.UnloadAsync(name);
            handle.Listen(delegate (YieldHandle yield, object[] userDatas)
            {
                // Only this callback tolerates a null func, so Lua can unload a scene without a
                // handler.
                func?.Call(table);
            });
        }

        public static void CleanupAssets(bool deepMode)
        {
            // The cleanup starts and nothing is told when it finishes.
            AssetManager.RefreshAsync(deepMode);
        }

        public static void CleanupAssets(bool deepMode, LuaFunction func)
        {
            YieldHandle yield = AssetManager.RefreshAsync(deepMode);
            yield.Listen(delegate (YieldHandle handle)
            {
                func.Call();
            });
        }

        public static void CleanupAssets(bool deepMode, LuaTable table, LuaFunction func)
        {
            YieldHandle yield = AssetManager.RefreshAsync(deepMode);
            yield.Listen(delegate (YieldHandle handle)
            {
                func.Call(table);
            });
        }

        public static void RetryDownLoadAssets()
        {
            // Retries the foreground bundle loads and the background bundle downloads together.
            BundleLoader.RetryDownLoadAssets();
            BundleBGDownLoad.RetryBGDownLoadBundle();
        }

        public static void BeginBGDownLoad(bool value)
        {
            BundleBGDownLoad.BeginBGDownLoad = value;
        }

        public static void AbortBGDownLoad(bool value)
        {
            BundleBGDownLoad.Abort = value;
        }
    }

    [LauncherManager.Pair("Lua", "Scene")]
    public static class SceneProxy
    {
        /// <summary>
        /// Rays hit only colliders on the terrain or building layers.
        /// </summary>
        static int moveableMask = LayerHelper.Terrain | LayerHelper.Building;
        /// <summary>
        /// One shared origin is reused. Rays start at y = 100 and travel 200 units down, so they
        /// cover y from 100 to -100.
        /// </summary>
        static Vector2 m_tempPoint = new Vector2(0, 100);
        public static float PickTerrainY(float x)
        {
            m_tempPoint.x = x;
            var hit = Physics2D.Raycast(m_tempPoint, Vector2.down, 200, moveableMask);
            // On a miss the result is 0. For example, x = 5 over ground at y = -3 returns -3, and
            // x = 5 with no collider in range returns 0.
            if (hit.transform)
                return hit.point.y;
            else
                return 0;
        }

        public static Vector2 PickTerrainPos(Vector3 pos)
        {
            float oldY = pos.y;
            pos.y = 100;
            // Only x and y matter to the 2D raycast. A hit returns the hit point as a Vector2.
            var hit = Physics2D.Raycast(pos, Vector2.down, 200, moveableMask);
            if (hit.transform)
                return hit.point;
            else
            {
                // On a miss the caller's original x and y come back unchanged.
                pos.y = oldY;
                return pos;
            }
        }

        public static void AddObjectToNode(string typeName, GameObject obj)
        {
            // The root "Objects" node is created lazily on first use and persisted, so later calls
            // reuse it.
            if (SceneManager.SceneParentNode == null)
            {
                SceneManager.SceneParentNode = UObjectHelper.MakeChild("Objects").transform;
                CUObjectHelper.Persist(SceneManager.SceneParentNode);
            }
            // Finds a direct child named typeName, and otherwise creates one, so objects of one
            // type share a grouping node.
            Transform trans = SceneManager.SceneParentNode.Find(typeName);
            if (trans == null)
            {
                trans = new GameObject(typeName).transform;
                UObjectHelper.AttachChild(SceneManager.SceneParentNode, trans);
                UObjectHelper.Normalize(trans);
            }
            UObjectHelper.AttachChild(trans, obj.transform);
            UObjectHelper.Normalize(obj.transform);
        }

        public static Camera GetMainCamera()
        {
            return SceneManager.MainCamera;
        }

        public static SceneRoot getCurSceneRoot()
        {
            // Returns null when no scene is current, instead of reading Root.
            if(SceneManager.CurrentScene == null)
            {
                return null;
            }
            return SceneManager.CurrentScene.Root;
        }
    }
}
