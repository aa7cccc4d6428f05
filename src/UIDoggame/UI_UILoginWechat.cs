/*
 * A FairyGUI panel offering a WeChat login button and a close button. ConstructFromXML binds the
 * child fields by index, and it must run before Init, which records the static instance and
 * attaches the click handlers. The login handler plays a tap sound and shows loading, then calls
 * into the current Android activity through the Java bridge.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
    public class UI_UILoginWechat : GComponent
    {
        public static UI_UILoginWechat _inst;
        public GGraph m_n2;
        public GImage m_n53;
        public GImage m_n55;
        public UI_BtnLoginWechat m_n56;
        public GImage m_n57;
        public UI_BtnClose m_btnClose;
        public Transition m_t0;
        public const string URL = "ui://nttwkbgrtnoed3le";

        public void Init()
        {
            // _inst ends up pointing to whichever panel last ran Init.
            if (_inst != this)
            {
                _inst = this;
            }

            m_btnClose.onClick.Add(() =>
            {
                soundController.instance.PlayingSound("Tap");
                RemoveUI();
            });

            m_n56.onClick.Add(() =>
            {
                soundController.instance.PlayingSound("Tap");
                AppConfig.Log("微信登录请求");
                LoadingCanvasController.instance.showLoading();
                // On other platforms loading is shown but no login call is made.
                if (Application.platform == RuntimePlatform.Android)
                {
                    // The using declarations release both Java references when the handler
                    // returns.
                    using var unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");

                    using var unityActivity = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity");

                    unityActivity.Call("request_android_wechatLogin");  // 是这个方法切换login
                }
            });
        }

        public static UI_UILoginWechat CreateInstance()
        {
            return (UI_UILoginWechat)UIPackage.CreateObject("UIDoggame", "UILoginWechat");
        }


        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Indexes must match the package's child order, or the casts throw.
            m_n2 = (GGraph)GetChildAt(0);
            m_n53 = (GImage)GetChildAt(1);
            m_n55 = (GImage)GetChildAt(2);
            m_n56 = (UI_BtnLoginWechat)GetChildAt(3);
            m_n57 = (GImage)GetChildAt(4);
            m_btnClose = (UI_BtnClose)GetChildAt(5);
            m_t0 = GetTransitionAt(0);
        }
    }
}
