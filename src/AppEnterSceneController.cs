/*
 * Boots the first scene. Awake applies global input, frame-rate and font settings, then registers
 * the UIDoggame package and its bindings, so that Start can build the main UI from that package.
 * Start also plays background music and requests ads.
 */
using FairyGUI;
using ETModel;
using Quaternion = UnityEngine.Quaternion;
using Vector3 = UnityEngine.Vector3;
using Vector2 = UnityEngine.Vector2;
using UIDoggame;
using UnityEngine;

public class AppEnterSceneController : MonoBehaviour
{
    /// <summary>
    /// When set, Start deletes every PlayerPrefs key before the main UI is built.
    /// </summary>
    public bool needClearCache;
    void Awake()
    {
        Input.multiTouchEnabled = false;
     
        Application.targetFrameRate = 60; 

        UIConfig.defaultFont="DIN Alternate";

        UIPackage.AddPackage("UIDoggame");
        UIDoggameBinder.BindAll();
    }

    // Start is called before the first frame update
    void Start()
    {
        if (needClearCache)
        {
            PlayerPrefs.DeleteAll();
        }
        
        soundController.instance.PlayBGM();
        
        // 代码开启主界面
        UI_UIMain uiMain= UI_UIMain.CreateInstance();
        uiMain.ShowUI();
        uiMain.Init();
        
        // The request_intel call runs only once the new-player guide has been shown.
        if(Prefs.newPlayerGuideShowed)
            adController.instance.request_intel();
        
        adController.instance.request_banner();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
