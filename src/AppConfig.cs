using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using UnityEngine;

// 全局配置与运行数据
public static class AppConfig
{
    // 游戏服务器地址: the game server's address, this machine unless the start names another.
    public static string serverUrl = "http://127.0.0.1:5080/";

    // 浇水、vip、每日签到属性 (from the server at start)
    public static List<WaterProperty> waterPropertyList = new List<WaterProperty>();
    public static List<VipProperty> vipPropertyList = new List<VipProperty>();
    public static List<EveryDayProperty> everyDayPropertyList = new List<EveryDayProperty>();

    // 服务器时间 (unix seconds), moved on by UI_UIMain's one-second tick
    public static long unixtime;

    public static GameData gamedata = new GameData();

    // 上次领取在线奖励、抓鼹鼠的时间 (unix seconds)
    public static long onlineTime;
    public static long rabbitTime;

    public static int onlineRewardCoinPerHour = 60;

    // 每日次数: card flips and friend rewards a day
    public static int fanfanLeTimes = 5;
    public static int friendEveryDayTimes = 20;

    public static void Log(object message)
    {
        Debug.Log(message);
    }

    // The phone's own IPv4 address, else the loopback one.
    public static string GetIPAddress()
    {
        foreach (NetworkInterface item in NetworkInterface.GetAllNetworkInterfaces())
        {
            if (item.OperationalStatus != OperationalStatus.Up || item.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                continue;
            foreach (UnicastIPAddressInformation address in item.GetIPProperties().UnicastAddresses)
            {
                if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                    return address.Address.ToString();
            }
        }
        return "127.0.0.1";
    }
}
