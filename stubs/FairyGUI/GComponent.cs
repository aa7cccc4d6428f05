// Stand-in for FairyGUI's containers, controllers and transitions: a plain replacement for the UI
// framework, which can't be had here. GComponent is partial: src/FairyGUI/ adds the game's members.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FairyGUI.Utils;
using UnityEngine;

namespace FairyGUI
{
    public partial class GComponent : GObject
    {
        private readonly List<GObject> children = new List<GObject>();

        public List<Controller> Controllers { get; } = new List<Controller>();

        public List<Transition> Transitions { get; } = new List<Transition>();

        public int numChildren { get { return children.Count; } }

        // Builds the controllers (on their selected page), the children (with their gearDisplay) and
        // the transitions that the package describes for this component.
        public virtual void ConstructFromXML(XML xml)
        {
            XElement e = xml.element;
            float[] wh = Numbers(e, "size");
            if (wh != null)
                SetSize(wh[0], wh[1]);
            foreach (XElement c in e.Elements("controller"))
            {
                Controller controller = new Controller((string)c.Attribute("name"), (int)c.Attribute("pages"));
                if (c.Attribute("selected") != null)
                    controller.selectedIndex = (int)c.Attribute("selected");
                Controllers.Add(controller);
            }
            foreach (XElement c in e.Element("displayList")?.Elements() ?? Enumerable.Empty<XElement>())
            {
                GObject child = UIPackage.CreateChild(c);
                child.Setup(c);
                XElement gear = c.Element("gearDisplay");
                if (gear != null)
                    child.SetGear(GetController((string)gear.Attribute("controller")), Numbers(gear, "pages").Select(p => (int)p).ToArray());
                AddChild(child);
            }
            foreach (XElement t in e.Elements("transition"))
                Transitions.Add(new Transition(this, (string)t.Attribute("name"), (float)t.Attribute("length")));
        }

        // A child stays below the children of a higher sorting order.
        public GObject AddChild(GObject child)
        {
            child.parent?.RemoveChild(child);
            int index = children.Count;
            while (index > 0 && children[index - 1].sortingOrder > child.sortingOrder)
                index--;
            children.Insert(index, child);
            child.parent = this;
            return child;
        }

        public GObject RemoveChild(GObject child)
        {
            if (children.Remove(child))
                child.parent = null;
            return child;
        }

        public GObject GetChildAt(int index)
        {
            return children[index];
        }

        public GObject GetChild(string name)
        {
            return children.FirstOrDefault(c => c.name == name);
        }

        public GObject[] GetChildren()
        {
            return children.ToArray();
        }

        public int GetChildIndex(GObject child)
        {
            return children.IndexOf(child);
        }

        public Controller GetControllerAt(int index)
        {
            return Controllers[index];
        }

        public Controller GetController(string name)
        {
            return Controllers.FirstOrDefault(c => c.name == name);
        }

        public Transition GetTransitionAt(int index)
        {
            return Transitions[index];
        }

        public Transition GetTransition(string name)
        {
            return Transitions.FirstOrDefault(t => t.name == name);
        }

        public override void Dispose()
        {
            if (isDisposed)
                return;
            foreach (Transition t in Transitions)
                t.Stop();
            foreach (GObject child in children.ToArray())
                child.Dispose();
            base.Dispose();
        }
    }

    /// <summary>
    /// In this stub GButton adds nothing to GComponent, unlike FairyGUI's GButton, which has a
    /// title, an icon, a selected state and a change event.
    /// </summary>
    public class GButton : GComponent
    {
    }

    public class GProgressBar : GComponent
    {
        public double value { get; set; }

        // Reaches the value at the end of the duration on the loop clock.
        public void TweenValue(double value, float duration)
        {
            // The value stays as it is until the duration ends and then jumps to the target in one
            // step. FairyGUI instead moves it there gradually and returns the tweener.
            Timers.inst.Add(duration, 1, param => this.value = value);
        }
    }

    // A list of items made from its default item; a click on an item raises onClickItem with the item.
    public class GList : GComponent
    {
        private EventListener _onClickItem;

        public string defaultItem;

        public ListItemRenderer itemRenderer;

        public EventListener onClickItem { get { return _onClickItem ?? (_onClickItem = new EventListener(this)); } }

        // Adds or removes items to the count, then renders every item.
        public int numItems
        {
            get { return numChildren; }
            set
            {
                while (numChildren < value)
                {
                    GObject item = UIPackage.CreateObjectFromURL(defaultItem);
                    item.onClick.Add(ClickItem);
                    AddChild(item);
                }
                while (numChildren > value)
                    GetChildAt(numChildren - 1).Dispose();
                for (int i = 0; i < value; i++)
                    itemRenderer?.Invoke(i, GetChildAt(i));
            }
        }

        private void ClickItem(EventContext context)
        {
            onClickItem.Call(context.sender);
        }

        internal override void Setup(XElement e)
        {
            base.Setup(e);
            defaultItem = (string)e.Attribute("defaultItem");
        }
    }

    public class GRoot : GComponent
    {
        private static GRoot _inst;

        // The root of the screen; made with the stage that runs FairyGUI's timers every frame.
        public static GRoot inst
        {
            get
            {
                if (_inst == null)
                {
                    _inst = new GRoot { name = "GRoot" };
                    // In this stub the root has a fixed size of 750 by 1334. In FairyGUI the root
                    // follows the screen size and the content scale factor.
                    _inst.SetSize(750, 1334);
                    new GameObject("Stage").AddComponent<StageEngine>();
                }
                return _inst;
            }
        }

        internal static void Reset()
        {
            _inst?.Dispose();
            _inst = null;
            Timers.Reset();
        }
    }

    public class StageEngine : MonoBehaviour
    {
        private void Update()
        {
            Timers.inst.Update(Time.deltaTime);
        }

        // The screen goes with the app.
        private void OnDestroy()
        {
            GRoot.Reset();
        }
    }

    // Selects one of its pages; an index outside them is refused, as FairyGUI does.
    public class Controller
    {
        private int _selectedIndex;

        public Controller(string name, int pageCount)
        {
            this.name = name;
            this.pageCount = pageCount;
            _selectedIndex = pageCount > 0 ? 0 : -1;
        }

        public string name { get; }

        public int pageCount { get; }

        public int selectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                if (value < -1 || value >= pageCount)
                    throw new ArgumentException("Invalid selected index " + value + " of controller " + name);
                _selectedIndex = value;
            }
        }
    }

    // Plays for its length on the loop clock, times over (-1 loops until Stop); Stop runs no callback.
    public class Transition
    {
        private readonly GComponent owner;
        private readonly float length;
        private PlayCompleteCallback onComplete;
        private int timesLeft;
        private float delayLeft;
        private float elapsed;
        private bool paused;

        public Transition(GComponent owner, string name, float length)
        {
            this.owner = owner;
            this.name = name;
            this.length = length;
        }

        public string name { get; }

        public bool playing { get; private set; }

        public void Play()
        {
            Play(1, 0, null);
        }

        public void Play(PlayCompleteCallback onComplete)
        {
            Play(1, 0, onComplete);
        }

        public void Play(int times, float delay, PlayCompleteCallback onComplete)
        {
            Stop();
            if (owner.isDisposed)
                return;
            this.onComplete = onComplete;
            timesLeft = times;
            delayLeft = delay;
            elapsed = 0;
            paused = false;
            playing = true;
            Timers.inst.Add(0, 0, Tick);
        }

        public void Stop()
        {
            Timers.inst.Remove(Tick);
            playing = false;
        }

        public void SetPaused(bool paused)
        {
            this.paused = paused;
        }

        private void Tick(object param)
        {
            if (paused)
                return;
            elapsed += Time.deltaTime;
            if (elapsed < delayLeft + length)
                return;
            elapsed -= delayLeft + length;
            delayLeft = 0;
            if (timesLeft < 0 || --timesLeft > 0)
                return;
            Stop();
            onComplete?.Invoke();
        }
    }
}
