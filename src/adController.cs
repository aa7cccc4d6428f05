using System;
using UnityEngine;

public class adController : MonoBehaviour
{
    public static adController instance = null;

    // The reward of the video being shown; it is paid once, when the phone reports the video watched.
    private Action videoCallback;

    void Awake()
    {
        // A second copy destroys its own object so only the first instance survives scene loads.
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
        DontDestroyOnLoad(gameObject);
    }

    // 激励视频
    public void request_video(Action callback)
    {
        videoCallback = callback;
        callActivity("request_video");
    }

    // 插屏
    public void request_intel()
    {
        callActivity("request_intel");
    }

    // 横幅
    public void request_banner()
    {
        callActivity("request_banner");
    }

    // 信息流
    public void request_xinxiliu()
    {
        callActivity("request_xinxiliu");
    }

    public void remove_xinxiliu()
    {
        callActivity("remove_xinxiliu");
    }

    // Sent by the phone's activity when the rewarded video has been watched to the end.
    public void callback_video_success()
    {
        Action callback = videoCallback;
        videoCallback = null;
        if (callback != null)
            callback();
    }

    private void callActivity(string method)
    {
        #if UNITY_ANDROID

        if (Application.platform == RuntimePlatform.Android)
        {
            using AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            using AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call(method);
        }

        #endif
    }
}
