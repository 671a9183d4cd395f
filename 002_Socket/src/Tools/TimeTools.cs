using System;

namespace Socket.Tools
{
    /// <summary>
    /// 时间显示
    /// </summary>
    public static class TimeTools
    {
        /// <summary>
        /// 会员剩余时间, 如 "3天 04:05:06"
        /// </summary>
        public static string RemainingTimeShow(TimeSpan time)
        {
            if (time < TimeSpan.Zero) time = TimeSpan.Zero;
            // hh shows only the hours within a day, so days go in front. One day, 2 hours, 3
            // minutes and 4 seconds gives 1天 02:03:04.
            string hms = time.ToString(@"hh\:mm\:ss");
            return time.Days > 0 ? time.Days + "天 " + hms : hms;
        }

        /// <summary>
        /// 开奖倒计时, 如 "04:05", 有小时或天时在前面加上
        /// </summary>
        public static string LotteryTime(TimeSpan time)
        {
            if (time < TimeSpan.Zero) time = TimeSpan.Zero;
            if (time.Days > 0) return RemainingTimeShow(time);
            // For example, 65 seconds gives 01:05 and 3725 seconds gives 01:02:05.
            return time.Hours > 0 ? time.ToString(@"hh\:mm\:ss") : time.ToString(@"mm\:ss");
        }
    }
}
