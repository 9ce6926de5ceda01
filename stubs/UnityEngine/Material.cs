// Stand-in for the engine's Material, MaterialPropertyBlock, Shader and ShaderVariantCollection (UnityEngine): values held, no GPU.
using System;

namespace UnityEngine
{
    public sealed class MaterialPropertyBlock { }

    public class Material : Object
    {
        Material() { }
        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }

        public Shader shader { get; set; }
        public Texture mainTexture { get; set; }
    }

    public sealed class Shader : Object
    {
        // Shaders the engine always has, found by name even when no asset holds them.
        static readonly string[] s_Builtin = { "Standard", "Sprites/Default", "UI/Default", "Unlit/Color", "Unlit/Texture", "Unlit/Transparent", "Skybox/Procedural", "Hidden/InternalErrorShader" };

        public static int globalMaximumLOD { get; set; } = int.MaxValue;

        public static Shader Find(string name)
        {
            foreach (Shader s in Resources.FindObjectsOfTypeAll<Shader>()) if (s.name == name) return s;
            if (Array.IndexOf(s_Builtin, name) < 0) return null;
            return new Shader { name = name };
        }
    }

    public sealed class ShaderVariantCollection : Object
    {
        public bool isWarmedUp { get; private set; }
        public void WarmUp() { isWarmedUp = true; }
    }
}
