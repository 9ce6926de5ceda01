/*
 * Caches shaders by name in a static map, so repeated lookups skip Shader.Find and shaders cached
 * from a list or array can be found through Find.
 */
using UnityEngine;
using System.Collections.Generic;
namespace CoreFoundation
{
    public static class Shaders
    {
        static Dictionary<string, Shader> shaderMap = new Dictionary<string, Shader>();

        public static Shader Find(string name)
        {
            // A miss falls through to Shader.Find; a null result is not cached, so a missing
            // shader is searched for again on every call.
            Shader shader = null;
            shaderMap.TryGetValue(name, out shader);
            if (shader != null)
            {
                return shader;
            }
            shader = Shader.Find(name);
            if (shader != null)
            {
                shaderMap.Add(shader.name, shader);
            }
            return shader;
        }

        /// <summary>
        /// 缓存shader，在登陆时不能作为shader在资ourceManager中创建，否则会报错
        /// </summary>
        /// <param name="shaders"></param>
        public static void Cache(List<Shader> shaders)
        {
            for (int i = 0; i < shaders.Count; ++i)
            {
                Shader shader = shaders[i];
                // The first shader cached under a name is kept; later ones with the same name are
                // ignored.
                if (shaderMap.ContainsKey(shader.name))
                {
                    continue;
                }
                shaderMap.Add(shader.name, shader);
            }
        }
        public static void Cache(Shader[] shaders)
        {
            for (int i = 0; i < shaders.Length; ++i)
            {
                Shader shader = shaders[i];
                if (shaderMap.ContainsKey(shader.name))
                {
                    continue;
                }
                shaderMap.Add(shader.name, shader);
            }
        }
        public static void CleanCache()
        {
            shaderMap.Clear();
        }
    }
}
