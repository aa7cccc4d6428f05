/*
 * Starts Umeng analytics from a persistent singleton. On Android, Start's umengLogin passes the
 * platform name as the channel id to callback_Umeng, which initialises the SDK with the app key
 * and enables logging only in debug builds. UmengEvent then forwards named events.
 */
using UnityEngine;
using UnityEngine.UI;


namespace ETModel
{
public class umengController : MonoBehaviour
{
    public static umengController instance = null;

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
        umengLogin();
    }

    public void umengLogin()
    {
        if(Application.platform == RuntimePlatform.Android)
        {
            // The literal "Android" is the channel id handed to the SDK.
            callback_Umeng("Android");

        }
        else if(Application.platform == RuntimePlatform.IPhonePlayer){

        }
    }

    public void callback_Umeng(string param){

        //友盟
        Umeng.Analytics.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY", param);

        Umeng.Analytics.SetLogEnabled(Debug.isDebugBuild);

    }


    public void UmengEvent(string key){
        Umeng.Analytics.Event(key);
    }

    public void Pay(int money,string itemKey)
    {
        
    }

}
}
