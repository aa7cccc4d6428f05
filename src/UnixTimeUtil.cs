using System;

public static class UnixTimeUtil
{
    // Unix seconds to the phone's local date and time.
    public static DateTime UnixTimeToDateTime(int unixTime)
    {
        return DateTimeOffset.FromUnixTimeSeconds(unixTime).LocalDateTime;
    }
}
