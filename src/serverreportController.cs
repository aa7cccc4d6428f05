/*
 * Sends one game event to the game server's report endpoint, tagged with the session key and
 * details of the device. Request_GameServerReport fills a device record and a dictionary,
 * serializes both to JSON and passes them to UI_UIMain's requestData, whose callback only logs the
 * event type. Awake keeps a single instance across scene loads.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using UIDoggame;
using UnityEngine;

public enum ServerReportType
{
    // 新手引导领取金币
    TeachingGetCoin
}

public class serverreportController : MonoBehaviour
{
    public static serverreportController instance = null;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
        DontDestroyOnLoad(gameObject);
    }

    // 上报游戏服务器: the event with the device's identifiers.
    public void Request_GameServerReport(ServerReportType type, int time, int value)
    {
        ServerReportData device = new ServerReportData();
        // The imei and androidid fields both carry the same Unity device identifier.
        device.imei = SystemInfo.deviceUniqueIdentifier;
        device.androidid = SystemInfo.deviceUniqueIdentifier;
        device.ip = AppConfig.GetIPAddress();
        device.ua = SystemInfo.deviceModel;
        device.from = Application.platform.ToString();

        Dictionary<string, object> data = new Dictionary<string, object>();
        data.Add("sessionkey", Prefs.sessionkey);
        data.Add("type", type.ToString());
        data.Add("time", time);
        data.Add("value", value);
        data.Add("device", device);
        UI_UIMain._inst.requestData("api/user/report", JsonConvert.SerializeObject(data), obj =>
        {
            AppConfig.Log("上报成功 " + type);
        });
    }
}
