// Stand-in for the Umeng analytics service (Umeng.Analytics): a plain replacement that prints what
// it is told, since the service can't be had here.
namespace Umeng
{
    public static class Analytics
    {
        public static void StartWithAppKeyAndChannelId(string appKey, string channelId)
        {
            UnityEngine.Host.Print("[Umeng] start " + appKey + " channel " + channelId);
        }

        public static void SetLogEnabled(bool value)
        {
            UnityEngine.Host.Print("[Umeng] log " + (value ? "on" : "off"));
        }

        public static void Event(string eventId)
        {
            UnityEngine.Host.Print("[Umeng] event " + eventId);
        }
    }
}
