/*
 * Plain data classes whose public fields Newtonsoft.Json can fill from JSON keys of the same name.
 * Only UseTimeEnd holds real DateTime values; the other classes keep times and links as plain
 * strings.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Socket.DataPackRecive
{
    public class VersionNew
    {
        /// <summary>
        /// Starts at 0, so a payload without this key leaves the version at zero.
        /// </summary>
        public double ver = 0;
        public string url;
        public string update_exp;
    }


    public class login
    {
        public string username;
        public string code;
        public string over_time;
        public string now_time;
    }
    public class UseTimeEnd
    {
        /// <summary>
        /// Parsed through the custom converter instead of Newtonsoft's default DateTime handling;
        /// now_time below uses the same converter.
        /// </summary>
        [JsonConverter(typeof(Converters.CustomDataTimeFormate1))]
        public DateTime over_time;//过期时间
        [JsonConverter(typeof(Converters.CustomDataTimeFormate1))]
        public DateTime now_time;
    }

    public class StartAdvertising
    {
        public string imgpath = null;
        public string url = null;
        public string qq = null;
        public List<string> qq2 = null;
        public string IndexUrl = null;
        public List<ServerConfig> ServerConfigs = null;
    }
    public class ServerConfig
    {
        public string key;
        public string value;
    }

    // 充值选页 
    public class RechargeLinkList
    {
        public string url;
        public string title;
    }
}
