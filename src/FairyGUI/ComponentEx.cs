/*
 * Static helpers attach FairyGUI listeners to a component: a plain click, a two-state toggle kept
 * in its controller "c1", and drag/drop handling that plays its "selected" transition. Each call
 * adds new listeners, so calling a helper twice on one component duplicates its handlers.
 */
using System;
using UnityEngine;

namespace FairyGUI
{
    //这个类中可以写一些扩展FairyGUI的代码
    public class ComponentEx : GComponent
    {
        public static void stateBangdingClicked(GComponent comp, Action onClicked)
        {
            comp.onClick.Add(() =>
            {
                onClicked();
            });
        }
        
        public static void stateBangdingSwitched(GComponent comp, Action<bool> onSwitch) //bool->on true
        {
            comp.onClick.Add(() =>
            {
                // Index 1 counts as on, and the callback gets the new state before the controller
                // flips. A click at index 1 reports false and sets 0, while any other index
                // reports true and sets 1.
                if (comp.GetController("c1").selectedIndex == 1)
                {
                    onSwitch(false);
                    comp.GetController("c1").selectedIndex = 0;
                }
                else
                {
                    onSwitch(true);
                    comp.GetController("c1").selectedIndex = 1;
                }
            });
        }

        public static void stateBangdingSelected(GComponent comp, Action<string,string> onDropOn)
        {
            comp.onDragMove.Add((context) =>
            {
                if (!comp.GetTransition("selected").playing)
                {
                    // A count of -1 loops the transition until onDragEnd stops it. The playing
                    // check keeps each drag-move event from restarting it.
                    comp.GetTransition("selected").Play(-1, 0f, null);
                }
            });
            comp.onDragEnd.Add((context) =>
            {
                if (comp.GetTransition("selected").playing)
                {
                    comp.GetTransition("selected").Stop();
                }
            });
            comp.onDrop.Add((context) =>
            {
                // Passes the dropped object's name first and the receiving component's name
                // second.
                onDropOn(((GObject)context.data).name,((GObject)context.sender).name);
            });
        }
    }
}
