/*
 * Serializable profile record mapped to JSON keys through Newtonsoft attributes. It covers
 * identifiers, location, nickname, avatar URL, tags and language.
 */
using System;
using Newtonsoft.Json;

[Serializable]
public class WeChatData 
{
    [JsonProperty("country")] public string country { get; set; }

    [JsonProperty("unionid")] public string unionid { get; set; }
    [JsonProperty("province")] public string province { get; set; }
    [JsonProperty("city")] public string city { get; set; }
    [JsonProperty("openid")] public string openid { get; set; }
    /// <summary>
    /// sex is read as an integer, unlike the string fields around it.
    /// </summary>
    [JsonProperty("sex")] public int sex { get; set; }
    [JsonProperty("nickname")] public string nickname { get; set; }
    [JsonProperty("headimgurl")] public string headimgurl { get; set; }
    [JsonProperty("userTags")] public string userTags { get; set; }
    [JsonProperty("language")] public string language { get; set; }
    /// <summary>
    /// Because privilege is typed object, Newtonsoft keeps JSON arrays or objects here as JToken
    /// instances.
    /// </summary>
    [JsonProperty("privilege")] public object privilege { get; set; }
}
