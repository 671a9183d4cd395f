/*
 * Reply shape for the group-admin screen: one Admin record, a list of UserItem members and one
 * Statistics record. Every field is a string property, times and counts included, so callers
 * convert them themselves.
 */
using System.Collections.Generic;
namespace Socket.DataPackRecive
{
    public class PostAdminQun
    {
        public Admin admin { get; set; }
        public List<UserItem> user { get; set; }
        public Statistics statistics { get; set; }
    }
    public class Admin
    {
        public string id { get; set; }
        public string username { get; set; }
        public string over_time { get; set; }
        public string on_line_time { get; set; }
        public string sub_login_time { get; set; }


    }

    public class UserItem
    {
        public string id { get; set; }
        public string username { get; set; }
        /// <summary>
        /// power arrives as text here, unlike the integer val in Power.
        /// </summary>
        public string power { get; set; }
        public string sub_expire_time { get; set; }
        public string on_line_time { get; set; }
        public string sub_login_time { get; set; }
    }
    public class Statistics
    {
        public string id { get; set; }
        public string uid { get; set; }
        /// <summary>
        /// Each quota entry is paired with a string field ending in _num.
        /// </summary>
        public string qun_quota { get; set; }
        public string qun_quota_num { get; set; }
        public string qun_adim { get; set; }
        public string qun_adim_num { get; set; }
        public string qun_batch { get; set; }
        public string qun_batch_num { get; set; }
        public string qun_notice { get; set; }
    }
}
