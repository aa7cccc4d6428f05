/*
 * Handles the WeChat side of the game: opening web pages, loading avatar pictures into the main
 * screen's loaders, and binding a WeChat login to the player on the server. callback_wechatLogin
 * parses the user JSON and posts it with the session key to the bind endpoint. In the request's
 * callback it clears the guest flag, stores the user in the game data, shows the nickname, starts
 * the avatar download and closes the login window and the loading overlay. The picture methods
 * only return IEnumerators, so they load nothing unless passed to StartCoroutine.
 */
using System.Collections;
using System.Collections.Generic;
using FairyGUI;
using Newtonsoft.Json;
using UIDoggame;
using UnityEngine;
using UnityEngine.Networking;

public class wechatController : MonoBehaviour
{
    public static wechatController instance = null;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
        DontDestroyOnLoad(gameObject);
    }

    // 打开网页
    public void showH5Page(string url)
    {
        Application.OpenURL(url);
    }

    // 显示自己的微信头像
    public IEnumerator showPic(string url)
    {
        return loadPic(url, UI_UIMain._inst.m_wechatImg);
    }

    // 显示好友头像
    public IEnumerator showFriendPic(string url)
    {
        return loadPic(url, UI_UIMain._inst.m_n1.m_n2.m_wechatImg);
    }

    private IEnumerator loadPic(string url, GLoader loader)
    {
        UnityWebRequest www = UnityWebRequestTexture.GetTexture(url);
        yield return www.SendWebRequest();
        // When a download fails, the error is only logged and the loader keeps its previous
        // picture.
        if (www.result != UnityWebRequest.Result.Success)
        {
            Debug.LogError(url + " " + www.error);
            yield break;
        }
        loader.texture = new NTexture(DownloadHandlerTexture.GetContent(www));
    }

    // 微信登录回调: the phone's activity sends the WeChat user (WeChatData JSON) after
    // request_android_wechatLogin; it is bound to the player on the game server.
    public void callback_wechatLogin(string json)
    {
        WeChatData wechat = JsonConvert.DeserializeObject<WeChatData>(json);
        Dictionary<string, object> data = new Dictionary<string, object>();
        data.Add("sessionkey", Prefs.sessionkey);
        data.Add("wechat", wechat);
        UI_UIMain._inst.requestData("api/user/bindwechat", JsonConvert.SerializeObject(data), obj =>
        {
            Prefs.isGuest = 0;
            AppConfig.gamedata.wechat = wechat;
            UI_UIMain._inst.m_wechatName.text = wechat.nickname;
            StartCoroutine(showPic(wechat.headimgurl));
            UI_UILoginWechat._inst.RemoveUI();
            LoadingCanvasController.instance.hideLoading();
        });
    }
}
