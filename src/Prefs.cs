/*
 * Static properties that read and write PlayerPrefs entries, so other code can load and save each
 * value by property name. Every key string matches its property name, so changing a key string
 * leaves earlier saved data under the old key. Booleans are stored as ints, 1 for true and 0 for
 * false. Unset strings read as string.Empty, coin and isGuest read as -1, and the other ints and
 * the float read as 0. Setters only call PlayerPrefs; whether values reach disk follows
 * PlayerPrefs rules, such as PlayerPrefs.Save or a normal application quit.
 */
using UnityEngine;

// 本地持久化数据
public class Prefs
{
    // 初始化状态
    public static bool InitState
    {
        // Only a stored 1 reads as true; a missing key makes GetInt return 0, so a fresh install
        // reads false here and in the other bool properties.
        get { return PlayerPrefs.GetInt("InitState") == 1 ? true : false; }
        set { PlayerPrefs.SetInt("InitState", value ? 1 : 0); }
    }

    public static bool newPlayerGuideShowed
    {
        get { return PlayerPrefs.GetInt("newPlayerGuideShowed") == 1 ? true : false; }
        set { PlayerPrefs.SetInt("newPlayerGuideShowed", value ? 1 : 0); }
    }

    public static bool bugShowed
    {
        get { return PlayerPrefs.GetInt("bugShowed") == 1 ? true : false; }
        set { PlayerPrefs.SetInt("bugShowed", value ? 1 : 0); }
    }

    public static bool clickCoinShowed
    {
        get { return PlayerPrefs.GetInt("clickCoinShowed") == 1 ? true : false; }
        set { PlayerPrefs.SetInt("clickCoinShowed", value ? 1 : 0); }
    }

    /// <summary>
    /// Stored as a float, so a value written here is read back through GetFloat, not GetInt.
    /// </summary>
    public static float clickCoin
    {
        get { return PlayerPrefs.GetFloat("clickCoin", 0); }
        set { PlayerPrefs.SetFloat("clickCoin", value); }
    }

    /// <summary>
    /// Kept as a raw string; this class applies no time format or parsing, so readers and writers
    /// elsewhere must agree on one format.
    /// </summary>
    public static string plantPickedUpTime
    {
        get { return PlayerPrefs.GetString("plantPickedUpTime", string.Empty); }
        set { PlayerPrefs.SetString("plantPickedUpTime", value); }
    }

    public static string Passport
    {
        get { return PlayerPrefs.GetString("Passport", string.Empty); }
        set { PlayerPrefs.SetString("Passport", value); }
    }
    // sessionkey
    public static string sessionkey
    {
        get { return PlayerPrefs.GetString("sessionkey", string.Empty); }
        set { PlayerPrefs.SetString("sessionkey", value); }
    }

    // 玩家 游戏币
    public static int coin
    {
        // An unset key returns -1, which differs from a saved balance of 0.
        get { return PlayerPrefs.GetInt("coin", -1); }
        set { PlayerPrefs.SetInt("coin", value); }
    }

    // 是否是游客
    public static int isGuest
    {
        // Stored as an int rather than a bool, with -1 when never written; no other values are
        // defined here.
        get { return PlayerPrefs.GetInt("isGuest", -1); }
        set { PlayerPrefs.SetInt("isGuest", value); }
    }

    // 游戏配置
    public static string gameconfig
    {
        get { return PlayerPrefs.GetString("gameconfig", string.Empty); }
        set { PlayerPrefs.SetString("gameconfig", value); }
    }

    // 浇水属性
    public static string waterproperty
    {
        get { return PlayerPrefs.GetString("waterproperty", string.Empty); }
        set { PlayerPrefs.SetString("waterproperty", value); }
    }

    public static int kettlechangedToPlant
    {
        // Int counters such as this one read 0 until first written.
        get { return PlayerPrefs.GetInt("kettlechangedToPlant", 0); }
        set { PlayerPrefs.SetInt("kettlechangedToPlant", value); }
    }

    public static int plantNum
    {
        get { return PlayerPrefs.GetInt("plantNum", 0); }
        set { PlayerPrefs.SetInt("plantNum", value); }
    }

    public static string rabbitTime
    {
        get { return PlayerPrefs.GetString("rabbitTime", string.Empty); }
        set { PlayerPrefs.SetString("rabbitTime", value); }
    }

    public static string onlineTime
    {
        get { return PlayerPrefs.GetString("onlineTime", string.Empty); }
        set { PlayerPrefs.SetString("onlineTime", value); }
    }

    // 用户reg 信息
    public static string Inited
    {
        // Despite the name, this holds a string, not a flag like InitState.
        get { return PlayerPrefs.GetString("Inited", string.Empty); }
        set { PlayerPrefs.SetString("Inited", value); }
    }

    public static string QianDaoInfo
    {
        get { return PlayerPrefs.GetString("QianDaoInfo", string.Empty); }
        set { PlayerPrefs.SetString("QianDaoInfo", value); }
    }

    public static string QianDaoLastTime
    {
        get { return PlayerPrefs.GetString("QianDaoLastTime", string.Empty); }
        set { PlayerPrefs.SetString("QianDaoLastTime", value); }
    }

    public static string Contain
    {
        get { return PlayerPrefs.GetString("Contain", string.Empty); }
        set { PlayerPrefs.SetString("Contain", value); }
    }

    public static string LastOpenTime
    {
        get { return PlayerPrefs.GetString("LastOpenTime", string.Empty); }
        set { PlayerPrefs.SetString("LastOpenTime", value); }
    }

    // 每日vip礼包领取时间
    public static string VipGetLastTime
    {
        get { return PlayerPrefs.GetString("VipGetLastTime", string.Empty); }
        set { PlayerPrefs.SetString("VipGetLastTime", value); }
    }
    // 每日添加好友获取金币次数
    public static int friendEveryDayTimes
    {
        // Only the count is kept here; this class does no daily reset of it.
        get { return PlayerPrefs.GetInt("friendEveryDayTimes", 0); }
        set { PlayerPrefs.SetInt("friendEveryDayTimes", value); }
    }

    public static int fanfanLeTimes
    {
        get { return PlayerPrefs.GetInt("fanfanLeTimes", 0); }
        set { PlayerPrefs.SetInt("fanfanLeTimes", value); }
    }
}
