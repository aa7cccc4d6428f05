using UnityEngine;
using UnityEngine.UI;



namespace ETModel
{
public class rateController : MonoBehaviour
{
    public static rateController instance = null;

    void Awake()
    {

        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
        DontDestroyOnLoad(gameObject);

    }
        // Start is called before the first frame update
    void Start()
    {

    }

    public void rateInUnity()
    {
        #if UNITY_ANDROID

        if (Application.platform == RuntimePlatform.Android)
        {

            using AndroidJavaClass jc=new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            using AndroidJavaObject jo=jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("rateme");
        }

        #endif

    }
}
}
