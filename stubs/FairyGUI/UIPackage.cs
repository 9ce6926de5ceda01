// Stand-in for FairyGUI's packages (FairyGUI): a package is the stand-in's own JSON description (below), its files load through the given function.
// Description: {"id":..,"name":..,"items":[{"id","name","type":PackageItemType,"objectType":ObjectType,"file","width","height","exported",
// "children":[{"src":item name | "type":ObjectType, "name","x","y","width","height","text","visible"}]}]}
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;
using FairyGUI.Utils;
using UnityEngine;
using Object = UnityEngine.Object;

namespace FairyGUI
{
    public enum PackageItemType { Image, MovieClip, Sound, Component, Atlas, Misc }

    public enum ObjectType { Image, MovieClip, Graph, Loader, Group, Text, RichText, InputText, Component, List, Label, Button, ComboBox, ProgressBar, Slider }

    public enum DestroyMethod { None }

    public class NTexture
    {
        public NTexture(Texture texture) { nativeTexture = texture; }
        public Texture nativeTexture { get; private set; }
    }

    public class NAudioClip
    {
        public NAudioClip(AudioClip clip) { nativeClip = clip; }
        public AudioClip nativeClip { get; private set; }
    }

    public class BitmapFont { }
    public class PixelHitTestData { }

    public class MovieClip : DisplayObject
    {
        public class Frame { }
    }

    public class UIPackage
    {
        public delegate Object LoadResource(string name, string extension, Type type, out DestroyMethod destroyMethod);
        public delegate void CreateObjectCallback(GObject result);
        public delegate void loadCompleteCallback(Object obj);

        static readonly List<UIPackage> packages = new List<UIPackage>();
        readonly List<PackageItem> items = new List<PackageItem>();
        LoadResource loadFunc;
        string assetNamePrefix;

        public string id { get; private set; }
        public string name { get; private set; }
        public string assetPath { get; private set; }

        // The description is <assetPath>.bytes, loaded as a TextAsset; its files load as <assetPath>_<file>.
        public static UIPackage AddPackage(string assetPath, LoadResource loadFunc)
        {
            DestroyMethod dm;
            // The description is read from assetPath itself, where FairyGUI loads assetPath with
            // "_fui" appended and the .bytes extension.
            TextAsset asset = (loadFunc != null ? loadFunc(assetPath, ".bytes", typeof(TextAsset), out dm) : Resources.Load(assetPath, typeof(TextAsset))) as TextAsset;
            if (asset == null) throw new Exception("FairyGUI: Cannot load ui package in '" + assetPath + "'");
            UIPackage pkg = AddPackage(asset.bytes, assetPath + "_", loadFunc);
            pkg.assetPath = assetPath;
            return pkg;
        }

        public static UIPackage AddPackage(byte[] descData, string assetNamePrefix, LoadResource loadFunc)
        {
            // The bytes are parsed as JSON, where FairyGUI reads its own binary package format;
            // text that is not valid JSON throws here.
            JsonElement root = JsonDocument.Parse(descData).RootElement;
            UIPackage pkg = new UIPackage { loadFunc = loadFunc, assetNamePrefix = assetNamePrefix ?? "" };
            pkg.name = Str(root, "name", "");
            pkg.id = Str(root, "id", pkg.name);
            UIPackage old = GetById(pkg.id);
            if (old != null) return old;
            JsonElement list;
            if (root.TryGetProperty("items", out list))
            {
                foreach (JsonElement e in list.EnumerateArray())
                {
                    PackageItem pi = new PackageItem { owner = pkg, name = Str(e, "name", "") };
                    pi.id = Str(e, "id", pi.name);
                    JsonElement v;
                    pi.type = Enum<PackageItemType>(e, "type", e.TryGetProperty("children", out v) ? PackageItemType.Component : PackageItemType.Misc);
                    pi.objectType = Enum<ObjectType>(e, "objectType", pi.type == PackageItemType.MovieClip ? ObjectType.MovieClip : pi.type == PackageItemType.Image ? ObjectType.Image : ObjectType.Component);
                    pi.file = Str(e, "file", null);
                    pi.width = (int)Num(e, "width", 0);
                    pi.height = (int)Num(e, "height", 0);
                    pi.exported = e.TryGetProperty("exported", out v) && v.ValueKind == JsonValueKind.True;
                    pi.rawData = new ByteBuffer(Encoding.UTF8.GetBytes(e.GetRawText()));
                    pkg.items.Add(pi);
                }
            }
            packages.Add(pkg);
            return pkg;
        }

        public static void RemoveAllPackages()
        {
            // Only forgets the packages in this stub, where FairyGUI also disposes each package
            // and unloads its assets.
            packages.Clear();
        }

        public static UIPackage GetById(string id)
        {
            return packages.Find(p => p.id == id);
        }

        public static UIPackage GetByName(string name)
        {
            return packages.Find(p => p.name == name);
        }

        public GObject CreateObject(string resName)
        {
            PackageItem pi = GetItemByName(resName);
            // A missing name gives null without any log here, unlike FairyGUI, which logs an error
            // before returning null.
            return pi != null ? Create(pi) : null;
        }

        public PackageItem GetItemByName(string itemName)
        {
            return items.Find(i => i.name == itemName);
        }

        GObject Create(PackageItem pi)
        {
            GObject obj = UIObjectFactory.NewObject(pi);
            obj.packageItem = pi;
            obj.name = pi.name;
            obj.SetSize(pi.width, pi.height);
            GComponent com = obj as GComponent;
            JsonElement children;
            // Children take only name, position, size, text and visibility here; the controllers,
            // relations and transitions that FairyGUI builds from a package are never made.
            if (com != null && JsonDocument.Parse(pi.rawData.buffer).RootElement.TryGetProperty("children", out children))
            {
                foreach (JsonElement c in children.EnumerateArray())
                {
                    PackageItem src = c.TryGetProperty("src", out _) ? GetItemByName(Str(c, "src", "")) : null;
                    GObject child = src != null ? Create(src) : UIObjectFactory.NewObject(Enum<ObjectType>(c, "type", ObjectType.Graph));
                    com.AddChild(child);
                    child.name = Str(c, "name", child.name);
                    child.SetXY((float)Num(c, "x", 0), (float)Num(c, "y", 0));
                    child.SetSize((float)Num(c, "width", child.width), (float)Num(c, "height", child.height));
                    JsonElement v;
                    if (c.TryGetProperty("text", out v)) child.text = v.GetString();
                    if (c.TryGetProperty("visible", out v)) child.visible = v.ValueKind != JsonValueKind.False;
                }
            }
            return obj;
        }

        internal Object LoadAsset(string file, Type type)
        {
            if (string.IsNullOrEmpty(file)) return null;
            string ext = Path.GetExtension(file);
            string assetName = assetNamePrefix + file.Substring(0, file.Length - ext.Length);
            DestroyMethod dm;
            return loadFunc != null ? loadFunc(assetName, ext, type, out dm) : Resources.Load(assetName, type);
        }

        static string Str(JsonElement e, string key, string def)
        {
            JsonElement v;
            return e.TryGetProperty(key, out v) && v.ValueKind == JsonValueKind.String ? v.GetString() : def;
        }

        static double Num(JsonElement e, string key, double def)
        {
            JsonElement v;
            return e.TryGetProperty(key, out v) && v.ValueKind == JsonValueKind.Number ? v.GetDouble() : def;
        }

        static T Enum<T>(JsonElement e, string key, T def) where T : struct
        {
            T r;
            string s = Str(e, key, null);
            return s != null && System.Enum.TryParse(s, true, out r) ? r : def;
        }
    }

    public class PackageItem
    {
        public UIPackage owner;
        public PackageItemType type;
        public ObjectType objectType;
        public string id, name, file;
        public int width, height;
        public bool exported;
        public NTexture texture;
        public ByteBuffer rawData;
        public Rect? scale9Grid;
        public bool scaleByTile;
        public int tileGridIndice;
        public PixelHitTestData pixelHitTestData;
        public float interval, repeatDelay;
        public bool swing;
        public MovieClip.Frame[] frames;
        public bool translated;
        public UIObjectFactory.GComponentCreator extensionCreator;
        public BitmapFont bitmapFont;
        public NAudioClip audioClip;

        // Images and sounds load their file through the package once; other items give their description.
        public object Load(UIPackage.loadCompleteCallback callback)
        {
            object result = rawData;
            Object asset = null;
            if (type == PackageItemType.Image || type == PackageItemType.MovieClip || type == PackageItemType.Atlas)
            {
                if (texture == null) { Texture t = owner.LoadAsset(file, typeof(Texture)) as Texture; if (t != null) texture = new NTexture(t); }
                result = texture;
                asset = texture != null ? texture.nativeTexture : null;
            }
            else if (type == PackageItemType.Sound)
            {
                if (audioClip == null) { AudioClip c = owner.LoadAsset(file, typeof(AudioClip)) as AudioClip; if (c != null) audioClip = new NAudioClip(c); }
                result = audioClip;
                asset = audioClip != null ? audioClip.nativeClip : null;
            }
            if (callback != null) callback(asset);
            return result;
        }
    }

    public static class UIObjectFactory
    {
        public delegate GComponent GComponentCreator();
        public delegate GLoader GLoaderCreator();

        public static GObject NewObject(PackageItem pi)
        {
            return pi.extensionCreator != null ? pi.extensionCreator() : NewObject(pi.objectType);
        }

        public static GObject NewObject(ObjectType type)
        {
            switch (type)
            {
                case ObjectType.Image: return new GImage();
                case ObjectType.MovieClip: return new GMovieClip();
                case ObjectType.Graph: return new GGraph();
                case ObjectType.Loader: return new GLoader();
                case ObjectType.Group: return new GGroup();
                case ObjectType.Text: return new GTextField();
                case ObjectType.RichText: return new GRichTextField();
                case ObjectType.InputText: return new GTextInput();
                case ObjectType.List: return new GList();
                case ObjectType.Label: return new GLabel();
                case ObjectType.Button: return new GButton();
                case ObjectType.ComboBox: return new GComboBox();
                case ObjectType.ProgressBar: return new GProgressBar();
                case ObjectType.Slider: return new GSlider();
                // Component and any other value fall back to a plain GComponent here, where
                // FairyGUI's factory returns null for a type it has no case for.
                default: return new GComponent();
            }
        }
    }

    public class UIConfig : MonoBehaviour
    {
        public delegate NAudioClip SoundLoader(string url);

        public static string defaultFont = "";
    }

    public class UIContentScaler : MonoBehaviour
    {
        public enum ScaleMode { }
        public enum ScreenMatchMode { }
    }

    public class StageCamera : MonoBehaviour
    {
    }
}
