/*
 * Makes Json.NET read and write dates in this fixed 24-hour pattern, with no fraction or time
 * zone, instead of the ISO default.
 */
using Newtonsoft.Json.Converters;

namespace Socket.Converters
{
    /// <summary>
    /// 日期格式 yyyy-MM-dd HH:mm:ss
    /// </summary>
    public class CustomDataTimeFormate1 : IsoDateTimeConverter
    {
        public CustomDataTimeFormate1()
        {
            DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
        }
    }
}
