// Stand-in for FairyGUI's display objects: a plain replacement for the UI framework, which can't be
// had here. Nothing is drawn; the Player prints the tree. Compiled into the game assembly.
using System;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;

namespace FairyGUI
{
    public enum RelationType
    {
        Size
    }

    public class NTexture
    {
        public NTexture(Texture texture)
        {
            nativeTexture = texture;
        }

        public Texture nativeTexture { get; }
    }

    public class GObject
    {
        private EventListener _onClick;
        private EventListener _onDragMove;
        private EventListener _onDragEnd;
        private EventListener _onDrop;
        private Controller gearController;
        private int[] gearPages;

        public string name = string.Empty;
        public float x;
        public float y;
        public float width = 100;
        public float height = 100;
        public int sortingOrder;

        public GComponent parent { get; internal set; }

        public bool visible { get; set; } = true;

        public bool touchable { get; set; } = true;

        public bool grayed { get; set; }

        // As in FairyGUI, a disabled object is grayed and takes no touches.
        public bool enabled
        {
            get { return !grayed && touchable; }
            set
            {
                grayed = !value;
                touchable = value;
            }
        }

        public bool isDisposed { get; private set; }

        // Shown on screen: visible, shown by its controller page (gearDisplay), and so is every parent up to the root.
        public bool onStage
        {
            get
            {
                bool shown = visible && (gearController == null || gearPages.Contains(gearController.selectedIndex));
                return shown && (this is GRoot || (parent != null && parent.onStage));
            }
        }

        public Vector2 position
        {
            get { return new Vector2(x, y); }
            set
            {
                x = value.x;
                y = value.y;
            }
        }

        public Vector2 size
        {
            get { return new Vector2(width, height); }
            set { SetSize(value.x, value.y); }
        }

        public float actualWidth { get { return width; } }

        public float actualHeight { get { return height; } }

        public GComponent asCom { get { return this as GComponent; } }

        public EventListener onClick { get { return _onClick ?? (_onClick = new EventListener(this)); } }

        public EventListener onDragMove { get { return _onDragMove ?? (_onDragMove = new EventListener(this)); } }

        public EventListener onDragEnd { get { return _onDragEnd ?? (_onDragEnd = new EventListener(this)); } }

        public EventListener onDrop { get { return _onDrop ?? (_onDrop = new EventListener(this)); } }

        public void SetSize(float width, float height)
        {
            this.width = width;
            this.height = height;
        }

        // The pivot only moves where scaling and rotation happen, and nothing here scales or rotates.
        public void SetPivot(float xv, float yv)
        {
        }

        // Keeps the size of the target, which is the root whose size never changes here.
        public void AddRelation(GObject target, RelationType relationType)
        {
            if (relationType == RelationType.Size)
                SetSize(target.width, target.height);
        }

        // The object that a popup returns to; nothing here moves popups.
        public void SetHome(GObject obj)
        {
        }

        public Rect TransformRect(Rect rect, GObject targetSpace)
        {
            Vector2 from = GlobalPosition(this);
            Vector2 to = GlobalPosition(targetSpace);
            return new Rect(rect.x + from.x - to.x, rect.y + from.y - to.y, rect.width, rect.height);
        }

        private static Vector2 GlobalPosition(GObject obj)
        {
            Vector2 p = Vector2.zero;
            for (; obj != null; obj = obj.parent)
            {
                p.x += obj.x;
                p.y += obj.y;
            }
            return p;
        }

        // Moves over the duration on the loop clock; the object stands at the end when it is over.
        public void TweenMove(Vector2 endValue, float duration)
        {
            Timers.inst.Add(duration, 1, param => position = endValue);
        }

        public void RemoveEventListeners()
        {
            _onClick?.Clear();
            _onDragMove?.Clear();
            _onDragEnd?.Clear();
            _onDrop?.Clear();
        }

        public virtual void Dispose()
        {
            if (isDisposed)
                return;
            isDisposed = true;
            parent?.RemoveChild(this);
            RemoveEventListeners();
        }

        // Reads the attributes that a package's display list gives every child.
        internal virtual void Setup(XElement e)
        {
            name = (string)e.Attribute("name") ?? name;
            float[] xy = Numbers(e, "xy");
            float[] wh = Numbers(e, "size");
            if (xy != null)
                position = new Vector2(xy[0], xy[1]);
            if (wh != null)
                SetSize(wh[0], wh[1]);
            visible = (string)e.Attribute("visible") != "false";
            touchable = (string)e.Attribute("touchable") != "false";
        }

        internal void SetGear(Controller controller, int[] pages)
        {
            gearController = controller;
            gearPages = pages;
        }

        internal static float[] Numbers(XElement e, string attribute)
        {
            string value = (string)e.Attribute(attribute);
            return value?.Split(',').Select(float.Parse).ToArray();
        }
    }

    public class GImage : GObject
    {
    }

    public class GGraph : GObject
    {
    }

    public class GGroup : GObject
    {
    }

    public class GMovieClip : GObject
    {
    }

    public class GTextField : GObject
    {
        public string text { get; set; } = string.Empty;

        internal override void Setup(XElement e)
        {
            base.Setup(e);
            text = (string)e.Attribute("text") ?? string.Empty;
        }
    }

    public class GLoader : GObject
    {
        public NTexture texture { get; set; }
    }
}
