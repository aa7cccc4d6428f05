/*
 * Serializable record of device identifiers, network address, user agent and a source value.
 * Newtonsoft attributes map each string property to a lower-case JSON key.
 */
using System;
using Newtonsoft.Json;

[Serializable]
public class ServerReportData 
{
     [JsonProperty("imei")] public string imei { get; set; }

     [JsonProperty("ip")] public string ip { get; set; }
     [JsonProperty("mac")] public string mac { get; set; }
     [JsonProperty("oaid")] public string oaid { get; set; }
     [JsonProperty("androidid")] public string androidid { get; set; }
     [JsonProperty("ua")] public string ua { get; set; }
     [JsonProperty("from")] public string from { get; set; }


    
}
