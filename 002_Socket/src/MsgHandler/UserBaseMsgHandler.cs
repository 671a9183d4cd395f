/*
 * Owns the ServerApi connection for a logged-in user and handles the account side of the protocol:
 * login, registration, passwords, recharge, ads and membership time. ReceiveAnalyticDataToView
 * dispatches reply titles, and subclasses extend it. A successful login reply sets the expiry and
 * a clock offset, then starts two background threads. One counts down the remaining membership
 * time and asks the server again once it runs out. The other sends a heartbeat every nine seconds
 * and, when no reply arrives, replaces the connection and logs in again with the stored
 * credentials; ExitLogin stops both.
 */
using Newtonsoft.Json;
using Socket.DataPackRecive;
using Socket.SocketBase;
using Socket.Tools;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Socket.MsgHandler
{
    /// <summary>
    /// 用户基本类
    /// </summary>
    public class UserBaseMsgHandler : IMsgHandler
    {
        /// <summary>
        /// Raised by ExitLogin, which runs on ServerApi's eventQuitLogin.
        /// </summary>
        public Action eventUserDueHandle;
        #region 登录信息
        DateTime _ExpiryTime;       //用户到期时间
        DateTime _NowServerTime;    //服务器此时此刻的时间
        /// <summary>
        /// 服务器时间和本地时间的误差
        /// </summary>
        protected TimeSpan _ServerTimeAndLocalTimeDifference;
        /// <summary>
        /// Countdown thread; only one is started while it is alive (see RefUserRemainingTime).
        /// </summary>
        Thread threadRefRemainingTime;
        /// <summary>
        /// Heartbeat thread; after a reconnect, ReceiveLogin replaces it with a new one.
        /// </summary>
        Thread threadHead;
        /// <summary>
        /// 登录成功后的用户名
        /// </summary>
        protected string _UserName;
        /// <summary>
        /// 用户是否到期
        /// </summary>
        public bool UserExpiry
        {
            get
            {
                // Compares the expiry with the local clock shifted by the stored offset.
                return _ExpiryTime < DateTime.Now + _ServerTimeAndLocalTimeDifference;
            }
        }
        /// <summary>
        /// 用户到期时间是否小于一个小时
        /// </summary>
        public bool UserExpiryFor1Hours
        {
            get
            {
                // True when the expiry lies less than an hour ahead of the shifted clock, or has
                // already passed. Example: 30 minutes left gives -00:30 > -01:00, which is true,
                // while two hours left gives -02:00, which is false.
                return DateTime.Now + _ServerTimeAndLocalTimeDifference - _ExpiryTime > TimeSpan.Parse("-01:00:00");
            }
        }

        /// <summary>
        /// 初始刷新时间ms
        /// </summary>
        int refTime = 1000;
        /// <summary>
        /// 用户剩余时间
        /// </summary>
        private TimeSpan _RemainingTime;
        /// <summary>
        /// Set only by ExitLogin and never cleared, so after a logout this instance stops both
        /// threads and ignores later login replies.
        /// </summary>
        private bool threadExit;
        /// <summary>
        /// Head replaces this on reconnect, so any reference held elsewhere goes stale after a
        /// reconnect.
        /// </summary>
        internal ServerApi _server;



        public string StrReTime
        {
            // The countdown thread writes _RemainingTime every second, and it goes negative after
            // expiry.
            get { return TimeTools.RemainingTimeShow(_RemainingTime); }
        }
        #endregion
        #region 事件回调
        public event Action<bool> eventLogin;                           //登录
        public event Action<bool> eventRegister;                        //注册
        public event Action<bool> eventChangePassWord;                  //修改密码
        public event Action<bool> eventRetrieveThePassword;             //找回密码
        public event Action eventRechargeSuccess;                       //充值成功
        public event Action eventScoreExDate;                           //积分充值
        public event Action eventAmountExDate;                          //使用金额充值
        public event Action<StartAdvertising> eventAdvertisement;       //软件启动广告
        public event Action<List<RechargeLinkList>> eventBuyRechangeCode;//购买卡密链接
        public event Action<List<string>, string, bool> EventPlanResultUserExpired;//用户到期打开计划结果
        #endregion
        #region 构造函数

        public UserBaseMsgHandler(string uri, int prot, string softId, Socket.SocketBase.IMsgBox msgBox, string splitStr = "&sup;")
        {
            // Registers this instance as the connection's message handler.
            _server = new ServerApi(uri, prot, softId, this, msgBox, splitStr);
            _msgbox = msgBox;
            // The address, port, soft id, separator and message box are kept so Head can build an
            // identical connection.
            _splitStr = splitStr;
            _softId = softId;
            _prot = prot;
            _uri = uri;
            // A quit signal from the connection ends the session through ExitLogin.
            _server.eventQuitLogin += ExitLogin;
        }
        #endregion
        #region 数据接收解析
        /// <summary>
        /// 接受弹出
        /// </summary>
        /// <param name="data"></param>
        /// <param name="title"></param>
        public virtual void ReceiveAnalyticDataToView(string data, string title)
        {
            switch (title)
            {
                case "login": ReceiveLogin(data); break;
                case "reg": ReceiveRegister(data); break;
                case "pwd": ReceiveChangePassWord(data); break;
                case "retrieveThePassword": ReceiveRetrieveThePassword(data); break;
                case "membertime": ReceiveMembertime(data); break;  //用户剩余时间
                case "scoreExDate": ReceiveScoreExDate(data); break;  //积分充值
                case "amountExDate": ReceiveAmountExDate(data); break;  //用户金额充值
                case "rechargeCode": ReceiveRechargeCode(data); break;  //卡密充值  
                case "returnIntegral": ReceiveReturnIntegral(data); break;  //积分找回
                case "ad": ReceiveAdvertisement(data); break;  //获取广告
                case "buyRechangeCode": ReceiveBuyRechangeCode(data); break;   //购买卡密
                case "heartbeat": ReceiveHeartbeat(data); break;   //心跳
                // Unknown titles are shown raw in the message box rather than dropped.
                default: _msgbox.Show(title, data, ""); break;
            }
        }
        #endregion
        #region 与服务器交互操作

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="pass"></param>
        public void Login(string userid, string pass)
        {
            // Credentials are remembered for the automatic re-login after a reconnect; the plain
            // password is stored, and ServerApi hashes it on each send.
            _userid = userid;
            _password = pass;
            _server.Login(userid, pass);
        }
        /// <summary>
        /// 获取广告
        /// </summary>
        public void Advertisement()
        {
            _server.Advertisement();
        }
        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="oldpassword"></param>
        /// <param name="newpassword"></param>
        /// <param name="repassword"></param>
        public void ChangePasswork(string oldpassword, string newpassword, string repassword)
        {
            _server.pwd(_UserName, oldpassword, newpassword, repassword);
        }
        /// <summary>
        /// 找回密码
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="QQ"></param>
        /// <param name="passWord"></param>
        /// <param name="rePassWord"></param>
        public void retrieveThePassword(string userName, string QQ, string passWord, string rePassWord)
        {
            _server.retrieveThePassword(userName, QQ, passWord, rePassWord);
        }
        /// <summary>
        /// 注册
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <param name="repassword"></param>
        /// <param name="QQ"></param>
        /// <param name="code"></param>
        public void register(string userName, string passWord, string repassword, string QQ, string code)
        {
            _server.register(userName, passWord, repassword, QQ, code);
        }
        /// <summary>
        /// 购买验证码
        /// </summary>
        public void buyRechangeCode()
        {
            _server.BuyRechangeCode();
        }
        /// <summary>
        /// 充值码  充值
        /// </summary>
        /// <param name="text"></param>
        public void rechargeCode(string text)
        {
            _server.rechargeCode(text);
        }
        /// <summary>
        /// 积分充值
        /// </summary>
        /// <param name="days"></param>
        /// <param name="flag"></param>
        /// <param name="mealid"></param>
        public void scoreExDate(string days, string flag, string mealid)
        {
            _server.scoreExDate(days, flag, mealid);
        }
        #endregion

        #region 本地接收 重连
        private void ReceiveHeartbeat(string data)
        {
            // The heartbeat thread reads this after its nine-second wait.
            HeartBeatReturn = true;
        }
        System.Threading.Timer HeartTimer;
        /// <summary>
        /// Cleared by Head before each heartbeat and set when the reply arrives.
        /// </summary>
        public bool HeartBeatReturn;
        /// <summary>
        /// True between a reconnect's re-login and its login reply, so ReceiveLogin treats that
        /// reply as a reconnection.
        /// </summary>
        bool _headReconnet;
        private string _uri;
        private int _prot;
        private string _softId;
        private string _splitStr;
        protected IMsgBox _msgbox;
        private string _userid;
        private string _password;
        #endregion
        #region 本地接收 登录_会员
        protected virtual void ReceiveLogin(string msg)
        {
            try
            {
                // After ExitLogin, no login reply is processed again.
                if (threadExit)
                {
                    return;
                }
                login login = Json<login>(msg);

                // DateTime.Parse uses the current culture; text it cannot read throws and ends in
                // the catch below.
                _ExpiryTime = DateTime.Parse(login.over_time);
                _NowServerTime = DateTime.Parse(login.now_time);
                // The offset is local minus server time plus a fixed five seconds; membertime
                // replies later reset it without the extra seconds. Example: local 12:00:10 and
                // server 12:00:00 give 00:00:15.
                _ServerTimeAndLocalTimeDifference = DateTime.Now - _NowServerTime + TimeSpan.Parse("00:00:05");
                // 重连时旧的心跳线程登录后就结束, 其它时候只留一个心跳线程
                if (threadHead == null || !threadHead.IsAlive || _headReconnet)
                {
                    // On reconnect, a new heartbeat thread starts even while the old one is still
                    // alive, because the old Head is finishing its re-login and returns right
                    // after.
                    threadHead = new Thread(() => Head());
                    threadHead.IsBackground = true;
                    threadHead.Name = "心跳线程";
                    threadHead.Start();
                }
                // A reconnection stops here: the countdown thread, user name and eventLogin stay
                // as they were after the first login.
                if (_headReconnet)
                {
                    _headReconnet = false;
                    Console.WriteLine("connet 重连成功！");
                    return;
                }

                // Only one countdown thread runs; a repeated login reply reuses the live one.
                if (threadRefRemainingTime == null || !threadRefRemainingTime.IsAlive)
                {
                    threadRefRemainingTime = new Thread(() => RefUserRemainingTime());
                    threadRefRemainingTime.IsBackground = true;
                    threadRefRemainingTime.Name = "计时线程";
                    threadRefRemainingTime.Start();
                }

                // Set before LoginSuccessful and eventLogin run, so both can read UserName.
                _UserName = login.username;
                LoginSuccessful();
                eventLogin?.Invoke(true);

            }
            catch (Exception ex)
            {
                // Any failure, including malformed JSON or dates, shows the exception, the title
                // and the raw reply instead of raising eventLogin.
                _msgbox.Show(ex.ToString(), "login", msg);
            }
        }
        private void RefMenberTime(string data)
        {
            try
            {

                UseTimeEnd membertime = Json<UseTimeEnd>(data);
                if (membertime.over_time > membertime.now_time)
                {
                    _ExpiryTime = membertime.over_time;
                    _NowServerTime = membertime.now_time;
                    _ServerTimeAndLocalTimeDifference = DateTime.Now - _NowServerTime;
                }
                else
                {
                    UserExpiredProcessing();
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion
        #region 本地接收 注册
        private void ReceiveRegister(string data)
        {
            // The reply body is not read; arriving under this title counts as success.
            _msgbox.Show("注册成功！");
            eventRegister?.Invoke(true);
        }
        #endregion
        #region 本地接收 修改密码
        private void ReceiveChangePassWord(string data)
        {
            _msgbox.Show("修改密码成功！");
            eventChangePassWord?.Invoke(true);
        }
        #endregion
        #region 本地接收 改密
        private void ReceiveRetrieveThePassword(string data)
        {
            _msgbox.Show("修改成功！");
            eventRetrieveThePassword?.Invoke(true);
        }
        #endregion
        #region 本地接收 充值
        private void ReceiveRechargeCode(string data)
        {
            _msgbox.Show("充值成功！");
            // Runs before UserLeftTime so the override still sees the old expiry; UserLeftTime
            // only sends a membertime request, and the new expiry arrives with its reply.
            OverdueUserRecharge();
            eventRechargeSuccess?.Invoke();
            UserLeftTime();
        }

        protected virtual void OverdueUserRecharge()
        {
        }

        private void ReceiveScoreExDate(string data)
        {
            _msgbox.Show("充值成功！");
            eventScoreExDate?.Invoke();
            // Requests fresh membership time after the score recharge.
            UserLeftTime();
        }

        private void ReceiveAmountExDate(string data)
        {
            _msgbox.Show("充值成功！");
            eventAmountExDate?.Invoke();
            UserLeftTime();
        }
        #endregion
        #region 本地接收 填充广告
        private void ReceiveAdvertisement(string data)
        {
            StartAdvertising dat = Json<StartAdvertising>(data);
            eventAdvertisement?.Invoke(dat);
        }
        #endregion
        #region 本地接收 购买卡密链接
        private void ReceiveBuyRechangeCode(string data)
        {
            List<RechargeLinkList> dat = Json<List<RechargeLinkList>>(data);
            eventBuyRechangeCode?.Invoke(dat);
        }
        #endregion
        #region 本地接收 积分找回
        private void ReceiveReturnIntegral(string data)
        {
        }
        #endregion
        #region 本地接收 剩余时间
        protected virtual void ReceiveMembertime(string data)
        {
            Membertime membertime = Json<Membertime>(data);
            // Overwrites the expiry and the offset; unlike the login reply, there are no extra
            // five seconds and no check that the expiry lies in the future.
            _ExpiryTime = membertime.over_time;
            _NowServerTime = membertime.now_time;
            _ServerTimeAndLocalTimeDifference = DateTime.Now - _NowServerTime;
        }
        #endregion
        #region 服务端交互
        protected virtual void LoginSuccessful()
        {

        }
        #endregion
        #region 会员逻辑
        /// <summary>
        /// 检查还剩多久？
        /// </summary>

        private void RefUserRemainingTime(bool loop = true)
        {
            do
            {
                if (threadExit)
                {
                    break;
                }
                // Sleeps first, so the first check comes one refTime (1000 ms) after the thread
                // starts.
                Thread.Sleep(refTime);
                // The local clock shifted by the offset from the last login or membertime reply.
                var serverNow = DateTime.Now + _ServerTimeAndLocalTimeDifference;
                if (_ExpiryTime < serverNow)
                {
                    // Once expired, it asks the server for membertime and then waits an extra 10
                    // s, so while expired a request goes out about every 11 s; a reply with a
                    // later expiry ends this.
                    UserExpiration();
                    Thread.Sleep(10000);
                }
                // Negative once expired.
                _RemainingTime = _ExpiryTime - serverNow; //用于界面显示
            } while (loop);
        }
        /// <summary>
        /// 当前用户逻辑处理
        /// </summary>
        public void UserExpiration()
        {
            UserLeftTime();
        }
        /// <summary>
        /// 查询用户剩余时间
        /// </summary>
        protected void UserLeftTime()
        {
            // Only sends the request; ReceiveMembertime applies the reply.
            _server.membertime();
        }
        /// <summary>
        /// 用户到期后处理 虚方法
        /// </summary>
        protected virtual void UserExpiredProcessing()
        {

        }
        #endregion

        public void ExitLogin()
        {
            // Both background loops check this flag and stop on their next pass.
            threadExit = true;
            eventUserDueHandle?.Invoke();
        }

        private void Head()
        {
            while (true)
            {
                // Cleared before sending so only a reply to this round counts.
                HeartBeatReturn = false;
                _server.Heartbeat();
                // These nine seconds are the whole window for the reply.
                Thread.Sleep(9000);
                if (threadExit)
                {
                    return;
                }
                // No reply within the window: the old connection is disposed and replaced by a new
                // ServerApi built from the stored settings.
                if (!HeartBeatReturn)
                {
                    // Unsubscribing first keeps the old connection from reaching ExitLogin while
                    // it is torn down.
                    _server.eventQuitLogin -= ExitLogin;
                    _server.ThreadDispose();
                    Thread.Sleep(100);
                    try
                    {
                        _server = new ServerApi(_uri, _prot, _softId, this, _msgbox, _splitStr);
                    }
                    catch (SockQuitException)
                    {

                        // If the new connection throws SockQuitException, the loop repeats and
                        // another attempt follows after the next nine-second wait; other
                        // exceptions escape and end the thread.
                        continue;
                    }
                    break;
                }
            }
            // Reached only after a successful replacement; otherwise the loop exits only by
            // returning on threadExit.
            _server.eventQuitLogin += ExitLogin;
            // Set before Login so ReceiveLogin treats the coming login reply as a reconnection.
            _headReconnet = true;
            // The re-login uses the stored plain password, which ServerApi.Login hashes.
            _server.Login(_UserName, _password);
            // Gives the login reply two seconds before ConnetNewPlay lets a subclass reload its
            // data; this thread then ends, and the heartbeat continues in the thread ReceiveLogin
            // starts for the reconnect.
            Thread.Sleep(2000);
            ConnetNewPlay();
        }

        protected virtual void ConnetNewPlay()
        {
        }

        protected T Json<T>(string data)
        {
            // Newtonsoft returns null for the text "null" and throws on malformed JSON.
            return JsonConvert.DeserializeObject<T>(data);
        }
    }
}
