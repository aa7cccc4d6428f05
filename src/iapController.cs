/*
 * Persistent singleton for in-app purchase messages. A successful ad-removal callback reports the
 * purchase to the Umeng controller, and provideContentFailed logs the message it receives.
 */
using UnityEngine;
using UnityEngine.UI;

public class iapController : MonoBehaviour
{

    public static iapController instance = null;


    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
        DontDestroyOnLoad(gameObject);

    }

    void Start()
    {
        

    }

    void Update()
    {

    }



    private void provideContentFailed(string s)
    {
        Debug.Log("[MsgFrom ios] provideContentFailed : " + s);
    }

    private void ProvideContent(string s)
    {


    }

    public void request_iapRemoveADS()
    {
        
    }




    public void callback_iapRemoveADS_success()
    {
        // Reports an amount of 6 under the key "ADRemoved". This needs
        // ETModel.umengController.instance to be set, so that object must have woken before this
        // callback arrives.
        ETModel.umengController.instance.Pay(6, "ADRemoved");
    }

    public void callback_iapRemoveADS_fail()
    {
    }


}
