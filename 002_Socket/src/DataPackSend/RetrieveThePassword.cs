/*
 * Recovery request; ServerApi serializes it, so these field names become the JSON keys.
 */
namespace Socket.DataPackSend
{
    /// <summary>
    /// 找回密码
    /// </summary>
    internal class RetrieveThePassword
    {
        public string username;
        public string qq;
        public string password;
        public string repassword;
        public string soft_id;
    }
}
