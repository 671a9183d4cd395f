/*
 * Holds settings shared across windows. The lottery id persists in LotteryId.txt beside the
 * executable, while server configs live only in memory.
 */
using Socket.DataPackRecive;
using System;
using System.Collections.Generic;
using System.IO;

namespace Tools
{
    /// <summary>
    /// 用户配置: 选中的彩种保存在程序目录的文件里, 下次启动时读回
    /// </summary>
    public static class UserConfig
    {
        private static readonly string lotteryIdFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LotteryId.txt");

        /// <summary>
        /// 保存的彩种Id, 没有保存过时为 null
        /// </summary>
        public static string LotteryId
        {
            // The file is read on every get, so the value is the last one written, even from an
            // earlier run. The text comes back as stored, untrimmed.
            get { return File.Exists(lotteryIdFile) ? File.ReadAllText(lotteryIdFile) : null; }
            // Setting null writes an empty file, which later reads back as an empty string, not
            // null.
            set { File.WriteAllText(lotteryIdFile, value); }
        }

        /// <summary>
        /// 服务器配置, 来自软件启动广告
        /// </summary>
        public static List<ServerConfig> ServerConfigs { get; set; }
    }
}
