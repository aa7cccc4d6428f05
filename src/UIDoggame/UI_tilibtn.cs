/*
 * Declares a plain class with no state whose constructor and Init method contain no statements, so
 * calling them has no effect.
 */
using FairyGUI;
using UnityEngine;
using Newtonsoft.Json;
using UIDoggame;
using Newtonsoft.Json.Linq;
using DG.Tweening;
using UnityEngine.UI;

namespace UIDoggame
{
    public class UI_tilibtn
    {
        public UI_tilibtn()
        {
        }
        public void Init() 
        {

        }
    }
}
