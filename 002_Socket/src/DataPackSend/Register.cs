namespace Socket.DataPackSend
{    /// <summary>
     /// 注册
     /// </summary>
    class Register
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string username;
        /// <summary>
        /// 密码
        /// </summary>
        public string password;
        /// <summary>
        /// 重复密码
        /// </summary>
        public string repassword;
        /// <summary>
        /// QQ
        /// </summary>
        public string qq;
        /// <summary>
        /// 验证码
        /// </summary>
        public string code;
        /// <summary>
        /// soft_id comes from the softId passed to ServerApi, not from user input. The key name
        /// goes out as written.
        /// </summary>
        public string soft_id;
    }
}
