// Stand-in for FairyGUI's UI objects (FairyGUI): GObject/GComponent and kinds hold their values over the display list.
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
    public delegate void ListItemRenderer(int index, GObject item);
    public delegate string ListItemProvider(int index);
    public delegate void PlayCompleteCallback();
    public delegate void TransitionHook();

    public enum RelationType { }

    public class GObject : EventDispatcher
    {
        static uint nextId;

        public string id;
        public string name = "";
        public PackageItem packageItem;

        public GObject()
        {
            id = "_n" + nextId++;
            CreateDisplayObject();
            displayObject.gOwner = this;
        }

        protected virtual void CreateDisplayObject()
        {
            displayObject = new DisplayObject();
        }

        public DisplayObject displayObject { get; protected set; }
        public GComponent parent { get; internal set; }
        public bool isDisposed { get { return displayObject.isDisposed; } }
        public float width { get { return displayObject.width; } set { SetSize(value, height); } }
        public float height { get { return displayObject.height; } set { SetSize(width, value); } }
        public bool visible { get { return displayObject.visible; } set { displayObject.visible = value; } }
        public virtual string text { get { return null; } set { } }

        public void SetXY(float xv, float yv) { displayObject.SetXY(xv, yv); }
        public virtual void SetSize(float wv, float hv) { displayObject.SetSize(wv, hv); }

        public void RemoveFromParent()
        {
            if (parent != null) parent.RemoveChild(this);
        }

        public virtual void Dispose()
        {
            RemoveFromParent();
            displayObject.Dispose();
        }
    }

    public class GImage : GObject { }
    public class GGraph : GObject { }
    public class GGroup : GObject { }
    public class GLoader : GObject { }
    public class GMovieClip : GObject { }

    public class GTextField : GObject
    {
        protected override void CreateDisplayObject()
        {
            displayObject = new TextField();
        }

        public override string text { get { return ((TextField)displayObject).text; } set { ((TextField)displayObject).text = value; } }
    }

    public class GRichTextField : GTextField { }
    public class GTextInput : GTextField { }

    public class GComponent : GObject
    {
        readonly List<GObject> children = new List<GObject>();

        protected override void CreateDisplayObject()
        {
            displayObject = new Container();
        }

        public Container container { get { return (Container)displayObject; } }

        public GObject AddChild(GObject child)
        {
            return AddChildAt(child, children.Count);
        }

        public GObject AddChildAt(GObject child, int index)
        {
            if (child.parent == this) children.Remove(child);
            else child.RemoveFromParent();
            // An index past the end is clamped to an append here, where FairyGUI throws for an
            // index outside zero to the child count.
            index = Mathf.Min(index, children.Count);
            children.Insert(index, child);
            child.parent = this;
            container.AddChildAt(child.displayObject, index);
            return child;
        }

        public GObject RemoveChild(GObject child)
        {
            return RemoveChild(child, false);
        }

        public GObject RemoveChild(GObject child, bool dispose)
        {
            int i = children.IndexOf(child);
            return i < 0 ? child : RemoveChildAt(i, dispose);
        }

        public GObject RemoveChildAt(int index, bool dispose)
        {
            GObject child = children[index];
            children.RemoveAt(index);
            child.parent = null;
            container.RemoveChild(child.displayObject);
            if (dispose) child.Dispose();
            return child;
        }

        public GObject GetChild(string name)
        {
            return children.Find(c => c.name == name);
        }

        public override void Dispose()
        {
            while (children.Count > 0) RemoveChildAt(children.Count - 1, true);
            base.Dispose();
        }
    }

    // A label's or button's text goes to its child named "title", as its package lays it out.
    public class GLabel : GComponent
    {
        string title;

        public override string text
        {
            get { return title; }
            set { title = value; GObject t = GetChild("title"); if (t != null) t.text = value; }
        }
    }

    public class GButton : GComponent
    {
        string title;

        public override string text
        {
            get { return title; }
            set { title = value; GObject t = GetChild("title"); if (t != null) t.text = value; }
        }
    }

    public class GComboBox : GComponent { }
    public class GProgressBar : GComponent { }
    public class GSlider : GComponent { }
    /// <summary>
    /// Has no list members in this stub, where FairyGUI's GList renders its items through
    /// itemRenderer and tracks selection.
    /// </summary>
    public class GList : GComponent { }
    public class Window : GComponent { }

    public class GRoot : GComponent
    {
        static GRoot _inst;

        public static GRoot inst
        {
            get
            {
                if (_inst == null || _inst.isDisposed || _inst.displayObject.gameObject == null || _inst.displayObject.parent != Stage.inst)
                {
                    _inst = new GRoot();
                    _inst.name = "GRoot";
                    Stage.inst.AddChild(_inst.displayObject);
                }
                return _inst;
            }
        }
    }

    public class PopupMenu { }
    public class ScrollPane : EventDispatcher { }
    public class Transition { }
    public class Relations { }

    public class Controller : EventDispatcher
    {
    }

    public class GObjectPool
    {
        public delegate void InitCallbackDelegate(GObject obj);
    }
}
