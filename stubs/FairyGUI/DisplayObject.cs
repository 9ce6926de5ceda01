// Stand-in for FairyGUI's display list (FairyGUI): DisplayObject/Container/Stage hold their values on a GameObject, render nothing.
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
    public enum BlendMode { }

    public interface IFilter
    {
    }

    public struct Margin
    {
    }

    public class UpdateContext
    {
    }

    public class NGraphics
    {
    }

    public class DisplayObject : EventDispatcher
    {
        static uint nextId;
        float _x, _y, _z, _width, _height, _scaleX = 1f, _scaleY = 1f, _rotation, _rotationX, _rotationY;
        int paintingFlag;
        EventListener _onClick, _onRightClick, _onTouchBegin, _onTouchMove, _onTouchEnd, _onRollOver, _onRollOut,
            _onMouseWheel, _onAddedToStage, _onRemovedFromStage, _onKeyDown, _onClickLink;

        public string name;
        public EventCallback0 onPaint;
        public GObject gOwner;
        public uint id;

        public DisplayObject()
        {
            id = ++nextId;
            gameObject = new GameObject(GetType().Name);
            cachedTransform = gameObject.transform;
            alpha = 1f;
            visible = true;
            touchable = true;
        }

        public Container parent { get; internal set; }
        public GameObject gameObject { get; protected set; }
        public Transform cachedTransform { get; protected set; }
        public NGraphics graphics { get; protected set; }
        public NGraphics paintingGraphics { get; protected set; }

        public EventListener onClick { get { return Listener(ref _onClick, "onClick"); } }
        public EventListener onRightClick { get { return Listener(ref _onRightClick, "onRightClick"); } }
        public EventListener onTouchBegin { get { return Listener(ref _onTouchBegin, "onTouchBegin"); } }
        public EventListener onTouchMove { get { return Listener(ref _onTouchMove, "onTouchMove"); } }
        public EventListener onTouchEnd { get { return Listener(ref _onTouchEnd, "onTouchEnd"); } }
        public EventListener onRollOver { get { return Listener(ref _onRollOver, "onRollOver"); } }
        public EventListener onRollOut { get { return Listener(ref _onRollOut, "onRollOut"); } }
        public EventListener onMouseWheel { get { return Listener(ref _onMouseWheel, "onMouseWheel"); } }
        public EventListener onAddedToStage { get { return Listener(ref _onAddedToStage, "onAddedToStage"); } }
        public EventListener onRemovedFromStage { get { return Listener(ref _onRemovedFromStage, "onRemovedFromStage"); } }
        public EventListener onKeyDown { get { return Listener(ref _onKeyDown, "onKeyDown"); } }
        public EventListener onClickLink { get { return Listener(ref _onClickLink, "onClickLink"); } }

        EventListener Listener(ref EventListener field, string type)
        {
            return field ?? (field = new EventListener(this, type));
        }

        public float alpha { get; set; }
        public bool grayed { get; set; }
        public bool visible { get; set; }
        public bool touchable { get; set; }
        public bool perspective { get; set; }
        public int focalLength { get; set; }
        public Vector2 pivot { get; set; }
        public Vector2 skew { get; set; }
        public Material material { get; set; }
        public string shader { get; set; }
        public int renderingOrder { get; set; }
        public int layer { get; set; }
        public bool cacheAsBitmap { get; set; }
        public IFilter filter { get; set; }
        public BlendMode blendMode { get; set; }
        public Transform home { get; set; }
        public bool isDisposed { get; private set; }
        public bool paintingMode { get { return paintingFlag != 0; } }

        public float x { get { return _x; } set { SetPosition(value, _y, _z); } }
        public float y { get { return _y; } set { SetPosition(_x, value, _z); } }
        public float z { get { return _z; } set { SetPosition(_x, _y, value); } }
        public Vector2 xy { get { return new Vector2(_x, _y); } set { SetPosition(value.x, value.y, _z); } }
        public Vector3 position { get { return new Vector3(_x, _y, _z); } set { SetPosition(value.x, value.y, value.z); } }
        public virtual float width { get { return _width; } set { SetSize(value, _height); } }
        public virtual float height { get { return _height; } set { SetSize(_width, value); } }
        public Vector2 size { get { return new Vector2(width, height); } set { SetSize(value.x, value.y); } }
        public float scaleX { get { return _scaleX; } set { SetScale(value, _scaleY); } }
        public float scaleY { get { return _scaleY; } set { SetScale(_scaleX, value); } }
        public Vector2 scale { get { return new Vector2(_scaleX, _scaleY); } set { SetScale(value.x, value.y); } }
        public float rotation { get { return _rotation; } set { _rotation = value; ApplyRotation(); } }
        public float rotationX { get { return _rotationX; } set { _rotationX = value; ApplyRotation(); } }
        public float rotationY { get { return _rotationY; } set { _rotationY = value; ApplyRotation(); } }

        // The position in the stage's space (y down, as all UI positions here).
        public Vector3 location
        {
            get { Vector2 p = LocalToGlobal(Vector2.zero); return new Vector3(p.x, p.y, _z); }
            set { Vector2 p = parent != null ? parent.GlobalToLocal(new Vector2(value.x, value.y)) : new Vector2(value.x, value.y); SetPosition(p.x, p.y, value.z); }
        }

        public Container topmost
        {
            get
            {
                Container top = parent;
                while (top != null && top.parent != null) top = top.parent;
                return top;
            }
        }

        public Stage stage { get { return topmost as Stage; } }
        /// <summary>
        /// This stub always returns null, unlike FairyGUI, which returns the world-space container
        /// holding the object when there is one.
        /// </summary>
        public Container worldSpaceContainer { get { return null; } }

        public void SetXY(float xv, float yv) { SetPosition(xv, yv, _z); }

        // The GameObject mirrors the UI values; the engine's y axis points up, the UI's down.
        public void SetPosition(float xv, float yv, float zv)
        {
            _x = xv; _y = yv; _z = zv;
            if (!isDisposed) cachedTransform.localPosition = new Vector3(xv, -yv, zv);
        }

        public virtual void SetSize(float wv, float hv)
        {
            _width = wv;
            _height = hv;
        }

        public void SetScale(float xv, float yv)
        {
            _scaleX = xv; _scaleY = yv;
            if (!isDisposed) cachedTransform.localScale = new Vector3(xv, yv, 1f);
        }

        void ApplyRotation()
        {
            if (!isDisposed) cachedTransform.localEulerAngles = new Vector3(_rotationX, _rotationY, -_rotation);
        }

        public virtual void EnsureSizeCorrect()
        {
        }

        /// <summary>
        /// This stub only sets the requestor's bits in paintingFlag, so paintingMode stays true
        /// while any requestor remains; extend is ignored and nothing is painted. FairyGUI, by
        /// contrast, renders the object into a texture and sets paintingGraphics. Example: entering
        /// with 1 and then 4 makes the flag 5, and leaving with 1 leaves 4, which is still painting
        /// mode.
        /// </summary>
        public void EnterPaintingMode(int requestorId, Margin? extend)
        {
            paintingFlag |= requestorId;
        }

        public void LeavePaintingMode(int requestorId)
        {
            paintingFlag &= ~requestorId;
        }

        // Coordinates convert through positions and scales only; pivot, skew and rotation are not applied.
        public Vector2 LocalToGlobal(Vector2 point)
        {
            for (DisplayObject d = this; d != null && !(d is Stage); d = d.parent)
                point = new Vector2(d._x + point.x * d._scaleX, d._y + point.y * d._scaleY);
            return point;
        }

        public Vector2 GlobalToLocal(Vector2 point)
        {
            List<DisplayObject> chain = new List<DisplayObject>();
            for (DisplayObject d = this; d != null && !(d is Stage); d = d.parent) chain.Add(d);
            for (int i = chain.Count - 1; i >= 0; i--)
            {
                DisplayObject d = chain[i];
                point = new Vector2((point.x - d._x) / (d._scaleX != 0 ? d._scaleX : 1f), (point.y - d._y) / (d._scaleY != 0 ? d._scaleY : 1f));
            }
            return point;
        }

        public Vector2 TransformPoint(Vector2 point, DisplayObject targetSpace)
        {
            Vector2 g = LocalToGlobal(point);
            return targetSpace != null ? targetSpace.GlobalToLocal(g) : g;
        }

        public Rect TransformRect(Rect rect, DisplayObject targetSpace)
        {
            Vector2 a = TransformPoint(new Vector2(rect.xMin, rect.yMin), targetSpace);
            Vector2 b = TransformPoint(new Vector2(rect.xMax, rect.yMax), targetSpace);
            return Rect.MinMaxRect(Mathf.Min(a.x, b.x), Mathf.Min(a.y, b.y), Mathf.Max(a.x, b.x), Mathf.Max(a.y, b.y));
        }

        public Rect GetBounds(DisplayObject targetSpace)
        {
            return TransformRect(new Rect(0, 0, width, height), targetSpace);
        }

        /// <summary>
        /// This stub ignores direction and only moves the point into local space with y flipped,
        /// unlike FairyGUI, which projects the point along direction onto the object's plane.
        /// </summary>
        public Vector3 WorldToLocal(Vector3 worldPoint, Vector3 direction)
        {
            Vector3 p = cachedTransform.InverseTransformPoint(worldPoint);
            return new Vector3(p.x, -p.y, p.z);
        }

        public void RemoveFromParent()
        {
            if (parent != null) parent.RemoveChild(this);
        }

        public void InvalidateBatchingState()
        {
        }

        public virtual void Update(UpdateContext context)
        {
        }

        public virtual void Dispose()
        {
            if (isDisposed) return;
            RemoveFromParent();
            isDisposed = true;
            Object.Destroy(gameObject);
        }
    }

    public class Container : DisplayObject
    {
        readonly List<DisplayObject> children = new List<DisplayObject>();

        public DisplayObject AddChild(DisplayObject child)
        {
            return AddChildAt(child, children.Count);
        }

        public DisplayObject AddChildAt(DisplayObject child, int index)
        {
            if (child.parent == this) children.Remove(child);
            else child.RemoveFromParent();
            // This stub appends a child whose index is past the end, where FairyGUI throws for an
            // out-of-range index; a negative index still throws from List.Insert.
            children.Insert(System.Math.Min(index, children.Count), child);
            child.parent = this;
            if (!child.isDisposed && !isDisposed) child.cachedTransform.SetParent(cachedTransform, false);
            return child;
        }

        public DisplayObject RemoveChild(DisplayObject child)
        {
            return RemoveChild(child, false);
        }

        public DisplayObject RemoveChild(DisplayObject child, bool dispose)
        {
            int i = children.IndexOf(child);
            return i < 0 ? child : RemoveChildAt(i, dispose);
        }

        public DisplayObject RemoveChildAt(int index, bool dispose)
        {
            DisplayObject child = children[index];
            children.RemoveAt(index);
            child.parent = null;
            if (!child.isDisposed) child.cachedTransform.SetParent(null, false);
            if (dispose) child.Dispose();
            return child;
        }

        public override void Dispose()
        {
            if (isDisposed) return;
            while (children.Count > 0) RemoveChildAt(children.Count - 1, true);
            base.Dispose();
        }
    }

    public class Stage : Container
    {
        static Stage _inst;

        // No input reaches the UI here: the host or a test sets whether the current touch is over it.
        public static bool isTouchOnUI { get; set; }

        public static Stage inst
        {
            get
            {
                if (_inst == null || _inst.isDisposed || _inst.gameObject == null)
                {
                    _inst = new Stage();
                    Object.DontDestroyOnLoad(_inst.gameObject);
                }
                return _inst;
            }
        }
    }

    public class GoWrapper : DisplayObject
    {
    }
}
