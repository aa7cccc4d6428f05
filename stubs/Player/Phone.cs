// The phone running the game: a plain stand-in for the Unity player and the Android phone, which
// can't be had here. It builds the scene that the game's scene file would hold, answers the game's
// native calls as the Android activity would, runs the frame loop, and takes taps on the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ETModel;
using FairyGUI;
using Newtonsoft.Json;
using UnityEngine;

namespace Device
{
    public class Phone
    {
        private static readonly string[] soundNames = { "Tap", "getcoin", "getwater", "getReward", "waitToReward", "Cure", "huasa", "hu", "bianqing", "catsmoke" };
        private readonly string dataDir;

        // Every line printed since the start.
        public readonly List<string> log = new List<string>();

        public Phone(string serverUrl, string dataDir)
        {
            AppConfig.serverUrl = serverUrl;
            this.dataDir = dataDir;
        }

        public void Start()
        {
            Application.platform = RuntimePlatform.Android;
            Host.activity = Activity;
            Host.printed += log.Add;
            Host.Load(dataDir, BuildScene);
        }

        public void Quit()
        {
            Host.Unload();
            Host.printed -= log.Add;
        }

        // The game's scene: a camera and a GameObject for each MonoBehaviour, set as in the editor.
        private static void BuildScene()
        {
            new GameObject("Main Camera").AddComponent<Camera>();
            new GameObject("AppEnterSceneController").AddComponent<AppEnterSceneController>();
            GameObject sound = new GameObject("soundController");
            soundController sounds = sound.AddComponent<soundController>();
            sounds.bgmSound = sound.AddComponent<AudioSource>();
            sounds.bgmSound.clip = AudioClip.Create("bgm", 1, 1, 44100, false);
            foreach (string name in soundNames)
                sounds.sound_List.Add(new soundController.SoundGroup { soundName = name, audioClip = AudioClip.Create(name, 1, 1, 44100, false) });
            sounds.soundIsOn = true;
            sounds.effectIsOn = true;
            new GameObject("adController").AddComponent<adController>();
            new GameObject("wechatController").AddComponent<wechatController>();
            new GameObject("serverreportController").AddComponent<serverreportController>();
            new GameObject("LoadingCanvasController").AddComponent<LoadingCanvasController>();
            new GameObject("iapController").AddComponent<iapController>();
            new GameObject("umengController").AddComponent<umengController>();
            new GameObject("rateController").AddComponent<rateController>();
            new GameObject("moregameController").AddComponent<moregameController>();
        }

        // The Android activity: prints each call; a rewarded video is watched to its end, and a
        // WeChat login answers with a made-up WeChat user.
        private object Activity(string method, object[] args)
        {
            Host.Print("[Native] " + method);
            if (method == "request_video")
                Host.UnitySendMessage("adController", "callback_video_success", string.Empty);
            else if (method == "request_android_wechatLogin")
                Host.UnitySendMessage("wechatController", "callback_wechatLogin", MadeUpWeChatUser());
            return null;
        }

        private static string MadeUpWeChatUser()
        {
            string openid = Guid.NewGuid().ToString("N");
            return JsonConvert.SerializeObject(new WeChatData
            {
                openid = openid,
                unionid = "u" + openid,
                nickname = "果园玩家" + openid.Substring(0, 4),
                headimgurl = AppConfig.serverUrl + "headimg.png",
                sex = 1,
                country = "中国",
                province = "广东",
                city = "深圳",
                language = "zh_CN"
            });
        }

        // Runs the loop for this many seconds of the loop clock, 60 frames a second, as fast as the
        // machine goes; before each frame it waits for the web answers on their way.
        public void Run(float seconds)
        {
            for (int i = 0; i < Math.Ceiling(seconds * 60); i++)
            {
                Host.WaitForRequests(10000);
                Host.Frame(1 / 60f);
            }
        }

        // PATH: child names from a component on the screen's root, a list item by its index. A
        // hidden, untouchable or disabled object (or parent) takes no tap, as on a real screen.
        public bool Tap(string path)
        {
            string[] names = path.Split('.');
            GObject obj = GRoot.inst.GetChildren().LastOrDefault(c => c.name == names[0]);
            for (int i = 1; obj != null && i < names.Length; i++)
            {
                if (obj is GList list && int.TryParse(names[i], out int index))
                    obj = index < list.numChildren ? list.GetChildAt(index) : null;
                else
                    obj = (obj as GComponent)?.GetChild(names[i]);
            }
            string refused = obj == null ? "not found" : !obj.onStage ? "hidden" : Chain(obj).Any(o => !o.touchable) ? "untouchable or disabled" : null;
            if (refused != null)
            {
                Host.Print("tap " + path + " refused: " + refused);
                return false;
            }
            Host.Print("tap " + path);
            try
            {
                // The click goes to the object, then up through its parents.
                foreach (GObject o in Chain(obj).ToArray())
                    o.onClick.Call();
            }
            catch (Exception e)
            {
                Debug.LogError(e.ToString());
            }
            return true;
        }

        private static IEnumerable<GObject> Chain(GObject obj)
        {
            for (; obj != null; obj = obj.parent)
                yield return obj;
        }

        // The visible tree: names, classes, texts, controller pages and marks (images left out).
        public string Show()
        {
            StringBuilder screen = new StringBuilder();
            foreach (GObject child in GRoot.inst.GetChildren())
                Show(child, 0, screen);
            return screen.ToString();
        }

        private static void Show(GObject obj, int depth, StringBuilder screen)
        {
            if (!obj.onStage || obj is GImage || obj is GGroup || obj is GMovieClip)
                return;
            screen.Append(' ', depth * 2).Append(obj.name).Append(" (").Append(obj.GetType().Name).Append(')');
            if (obj is GTextField text)
                screen.Append(" \"").Append(text.text.Replace("\n", "\\n")).Append('"');
            if (obj is GLoader loader && loader.texture != null)
                screen.Append(" [picture ").Append(loader.texture.nativeTexture.width).Append('x').Append(loader.texture.nativeTexture.height).Append(']');
            if (obj is GProgressBar bar)
                screen.Append(" value=").Append(bar.value);
            if (obj is GComponent com)
                foreach (Controller c in com.Controllers.Where(c => c.name != "button"))
                    screen.Append(' ').Append(c.name).Append('=').Append(c.selectedIndex);
            if (obj.grayed)
                screen.Append(" grayed");
            if (!obj.touchable)
                screen.Append(" untouchable");
            screen.AppendLine();
            if (obj is GComponent component)
                foreach (GObject child in component.GetChildren())
                    Show(child, depth + 1, screen);
        }
    }
}
