/*
 * Turns account, membership, lottery-data and group-admin requests into text commands and hands
 * them to the inherited Send. Each public method builds a payload, usually an anonymous object
 * whose property names become the JSON keys, and passes it with a command word to sendMsg, which
 * writes the word, one space and the JSON. Some commands go as a bare word. No method waits for or
 * returns a reply: UserBaseMsgHandler, passed in as the message handler, dispatches replies by
 * title strings that mirror these command words.
 */
using Socket.DataPackSend;
using Socket.SocketBase;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Socket.MsgHandler
{
    /// <summary>
    /// 服务器接口
    /// </summary>
    class ServerApi : SocketHandler
    {
        /// <summary>
        /// Software id from the constructor, copied into the login, register, password-recovery,
        /// ad, softad and version payloads.
        /// </summary>
        protected string softId;

        /// <summary>
        /// Passes the address, port, handler, message box and separator straight to SocketHandler;
        /// the separator defaults to "&amp;sup;", as in the handlers' constructors.
        /// </summary>
        public ServerApi(string uri, int prot, string softId, Socket.SocketBase.IMsgHandler msgHandler, Socket.SocketBase.IMsgBox msgBox, string splitStr = "&sup;") : base(uri, prot, msgHandler, msgBox, splitStr)
        {
            this.softId = softId;
        }


        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="pass"></param>
        public void Login(string userid, string pass)
        {
            // The password leaves as the 32-character lowercase MD5 hex from MD5 below, never as
            // typed, and typeId is always "2". Example payload:
            // {"username":"u","password":"<hex>","typeId":"2","softId":"..."}.
            var login = new { username = userid, password = MD5(pass), typeId = "2", softId };
            sendMsg("login", login);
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
            // Collects every failed rule into one text so the user sees all problems at once. A
            // null userName, passWord or QQ makes .Length throw NullReferenceException before
            // anything is sent.
            var sb = new StringBuilder();
            // Four or more characters pass; only lengths 0 to 3 add this message.
            if (userName.Length < 4)
            {
                sb.Append("用户名要求大于4位。");
            }
            // Six or more characters pass.
            if (passWord.Length < 6)
            {
                sb.Append("密码应大于等于6位！");
            }
            if (repassword != passWord)
            {
                sb.Append("密码与重复密码不相等！");
            }
            // Five or more characters pass; the content is not checked to be numeric.
            if (QQ.Length < 5)
            {
                sb.Append("QQ号应大于5位！");
            }
            // Any message cancels the request: it is shown through the inherited _msgBox and
            // nothing is sent. Example: user "abc" with QQ "1234" shows two messages back to back
            // and returns.
            if (!string.IsNullOrEmpty(sb.ToString()))
            {
                _msgBox.Show(sb.ToString());
                return;
            }
            // Unlike Login, the password fields go as typed, without MD5, inside a named Register
            // object whose field names are the JSON keys.
            var reg = new Register() { username = userName, password = passWord, repassword = repassword, qq = QQ, code = code, soft_id = softId };
            sendMsg("reg", reg);
        }
        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="oldpassword"></param>
        /// <param name="newpassword"></param>
        /// <param name="repassword"></param>
        public void pwd(string userName, string oldpassword, string newpassword, string repassword)
        {
            // Only the three password strings form the payload, sent as typed without MD5.
            var data = new { oldpassword, newpassword, repassword };
            sendMsg("pwd", data);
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
            // Recovery uses the named RetrieveThePassword type, so the JSON keys are its lowercase
            // field names, with soft_id filled from softId.
            var data = new RetrieveThePassword
            {
                username = userName,
                qq = QQ,
                password = passWord,
                repassword = rePassWord,
                soft_id = softId
            };
            sendMsg("retrieveThePassword", data);
        }
        /// <summary>
        /// 用户剩余时间查询
        /// </summary>
        /// <param name="username"></param>
        public void membertime()
        {
            // Sent as a bare command word without a payload; the handler reads the reply under the
            // title "membertime".
            sendMsg("membertime");
        }
        /// <summary>
        /// 会员积分充值
        /// </summary>
        /// <param name="username"></param>
        /// <param name="days"></param>
        /// <param name="flag"></param>
        /// <param name="mealid"></param>
        public void scoreExDate(string days, string flag, string mealid)
        {
            // Payload keys are days, flag and mealid, all strings passed through unchanged.
            var data = new { days, flag, mealid };
            sendMsg("scoreExDate", data);
        }
        /// <summary>
        /// 用户金额充值
        /// </summary>
        /// <param name="username"></param>
        /// <param name="days"></param>
        /// <param name="flag"></param>
        /// <param name="mealid"></param>
        public void amountExDate(string username, string days, string flag, string mealid)
        {
            // Same payload shape as scoreExDate; only the command word differs.
            var data = new { days, flag, mealid };
            sendMsg("amountExDate", data);
        }
        /// <summary>
        /// 卡密充值
        /// </summary>
        /// <param name="username"></param>
        /// <param name="rechangecode"></param>
        public void rechargeCode(string rechangecode)
        {
            // The JSON key is spelled rechangecode, after the parameter, e.g.
            // {"rechangecode":"ABC"}.
            var data = new { rechangecode };
            sendMsg("rechargeCode", data);
        }
        /// <summary>
        /// 销售卡密充值
        /// </summary>
        /// <param name="rechangecode"></param>
        /// <param name="qq"></param>
        public void rechargeCode(string rechangecode, string qq)
        {
            // Same command word as the one-argument overload with an extra qq key, so both replies
            // land in the handler's "rechargeCode" case.
            var data = new { rechangecode, qq };
            sendMsg("rechargeCode", data);
        }
        /// <summary>
        /// 积分找回
        /// </summary>
        /// <param name="username"></param>
        public void returnIntegral(string username)
        {
            sendMsg("returnIntegral");
        }
        /// <summary>
        /// 获取广告
        /// </summary>
        public void Advertisement()
        {
            // enterId 2 and type 1 are fixed values sent on every call.
            var data = new { enterId = 2, softId = softId, type = 1 };
            sendMsg("ad", data);
        }
        /// <summary>
        /// 购买卡密
        /// </summary>
        public void BuyRechangeCode()
        {
            sendMsg("buyRechangeCode");
        }
        /// <summary>
        /// 时刻联络服务器
        /// </summary>
        public void Heartbeat()
        {
            sendMsg("heartbeat");
        }
        /// <summary>
        /// 软件首次启动广告
        /// </summary>
        public void softad()
        {
            // Same fixed enterId as Advertisement, without the type key.
            var data = new { enterId = 2, softId = softId };
            sendMsg("softad", data);
        }
        /// <summary>
        /// 版本号
        /// </summary>
        public void version()
        {
            // SollaLioMsgHandler compares the reply against its own Version number.
            var data = new { enterId = 2, softId = softId };
            sendMsg("version", data);
        }
        /// <summary>
        /// 首页的一键导入功能
        /// </summary>
        /// <param name="city"></param>
        public void mainFrom(string city)
        {
            // Sent under the command word "homepage", not the method's name.
            var data = new { city = city };
            sendMsg("homepage", data);
        }
        /// <summary>
        /// 中奖捷报
        /// </summary>
        /// <param name="city"></param>
        /// <param name="days"></param>
        public void historyticket(string city, string days)
        {
            // city and days go as strings under their own names.
            var data = new { city = city, days = days };
            sendMsg("historyticket", data);
        }
        /// <summary>
        /// 历史开奖
        /// </summary>
        public void HistoryPlan(string city, string days)
        {
            // Same payload as historyticket, under the word "historyplan".
            var data = new { city = city, days = days };
            sendMsg("historyplan", data);
        }
        /// <summary>
        /// 彩种走势
        /// </summary>
        public void chart(string city)
        {
            var data = new { city = city };
            sendMsg("chart", data);
        }
        /// <summary>
        /// 数据统计
        /// </summary>
        /// <param name="city"></param>
        /// <param name="coupling"></param>
        /// <param name="page"></param>
        public void maxCoupling(string city, string coupling, string page)
        {
            var data = new { city = city, coupling = coupling, page = page };
            sendMsg("maxCoupling", data);
        }
        /// <summary>
        /// 揭秘新玩法
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="lotteryId"></param>
        public void newPlayProving(string flag, string lotteryId)
        {
            var data = new { flag, lotteryId };
            sendMsg("newPlayProving", data);
        }
        /// <summary>
        /// 历史开奖号码
        /// </summary>
        public void historyPlay(string lotteryId)
        {
            // The payload key is lotteryId; SollaLioMsgHandler passes its current lotteryId field.
            var data = new { lotteryId };
            sendMsg("historyPlay", data);
        }
        /// <summary>
        /// Older planner request; SollaLioMsgHandler.GetPlanner uses it only for soft ids 104, 105
        /// and 106.
        /// </summary>
        public void getPlanner()
        {
            sendMsg("getPlanner");
        }
        /// <summary>
        /// Sends "newGetPlanner", whose reply is a list of lotteryAndPlannerData; used for every
        /// other soft id.
        /// </summary>
        public void getPlanners()
        {
            sendMsg("newGetPlanner");
        }
        /// <summary>
        /// 计划最新数据
        /// </summary>
        public void newPlay(string choose_id)
        {
            // The parameter is renamed to the JSON key lotteryId.
            var data = new { lotteryId = choose_id };
            sendMsg("newPlay", data);
        }
        /// <summary>
        /// 根据期数获取选取号码的历史遗漏
        /// </summary>
        /// <param name="planer"></param>
        /// <param name="phasecount"></param>
        public void getPlanResult(string phasecount, string planer, string planname, string lotteryId)
        {
            // SollaLioMsgHandler passes planname as an already serialized JSON list, so it ends up
            // as a string inside the JSON: PlanName ["a","b"] becomes "planname":"[\"a\",\"b\"]".
            var data = new { phasecount, planer, planname, lotteryId };
            sendMsg("getPlanResult", data);
        }
        /// <summary>
        /// 数据结果接近2
        /// </summary>
        /// <param name="phasecount"></param>
        /// <param name="planer"></param>
        /// <param name="planname"></param>
        /// <param name="lotteryId"></param>
        public void getOnePlanResult(string phasecount, string planer, string planname, string lotteryId)
        {
            // Same four keys as getPlanResult under "getPlanResult2"; the handler routes that
            // reply to the single-plan event.
            var data = new { phasecount, planer, planname, lotteryId };
            sendMsg("getPlanResult2", data);
        }
        /// <summary>
        /// 根据期数获取选取号码的历史遗漏
        /// </summary>
        /// <param name="username"></param>
        /// <param name="planer"></param>
        /// <param name="phasecount"></param>
        public void GetPlanResultForQQ(string phasecount, string planer, string planname, string lotteryId)
        {
            // Same payload again, under "getPlanResultQqGroup".
            var data = new { phasecount, planer, planname, lotteryId };
            sendMsg("getPlanResultQqGroup", data);
        }
        /// <summary>
        /// 解决反馈 - QQ客服
        /// </summary>
        public void GetCustomerServiceQQ()
        {
            sendMsg("customerServiceQQ");
        }
        /// <summary>
        /// 获取彩种和Id
        /// </summary>
        public void GetLotteryId()
        {
            sendMsg("getLotteryId");
        }
        /// <summary>
        /// 群管理
        /// </summary>
        public void PostAdminQun()
        {
            sendMsg("postAdminQun");
        }
        /// <summary>
        /// 获取群管理
        /// </summary>
        public void foundQunList()
        {
            sendMsg("foundQunList");
        }
        /// <summary>
        /// 批量删除成员
        /// </summary>
        /// <param name="user_id"></param>
        public void batchDelete(string user_id)
        {
            var data = new { user_id };
            sendMsg("batchDelete", data);
        }
        /// <summary>
        /// 显示or隐藏会员
        /// </summary>
        /// <param name="user_id"></param>
        /// <param name="flag"></param>
        public void managementOnline(string user_id, string flag)
        {
            var data = new { user_id, flag };
            sendMsg("managementOnline", data);
        }
        /// <summary>
        /// 兑换名额
        /// </summary>
        /// <param name="mealid"></param>
        public void exchangeQun(string mealid)
        {
            var data = new { mealid };
            sendMsg("exchangeQun", data);
        }
        /// <summary>
        /// 后台注册账号
        /// </summary>
        /// <param name="regUsername"></param>
        /// <param name="password"></param>
        /// <param name="repassword"></param>
        /// <param name="expire_time"></param>
        /// <param name="power"></param>
        public void newReg(string regUsername, string password, string repassword, string expire_time, string power)
        {
            // Creates an account from the admin side; the password fields go as typed, not hashed
            // as in Login.
            var data = new { regUsername, password, repassword, expire_time, power };
            sendMsg("newReg", data);
        }
        /// <summary>
        /// 公告修改
        /// </summary>
        /// <param name="notice"></param>
        public void updateProclamation(string notice)
        {
            var data = new { notice = notice };
            sendMsg("updateProclamation", data);
        }
        /// <summary>
        /// 分享计划结果图和计划推送
        /// </summary>
        public void sharePlanResult()
        {

        }
        /// <summary>
        /// 修改统计和权限
        /// </summary>
        /// <param name="username"></param>
        public void editPermissions(string user_id, string power, string time)
        {
            // user_id, power and time go as strings, unchanged.
            var data = new { user_id, power, time };
            sendMsg("editPermissions", data);
        }
        /// <summary>
        /// 查询积分汇率
        /// </summary>
        public void SelectScoreEx()
        {
            sendMsg("selectScoreEx");
        }
        /// <summary>
        /// 修改QQ群的推送计划Id
        /// </summary>
        /// <param name="lids"></param>
        public void addLidListToQQPush(List<int> lids)
        {
            // The list serializes as a JSON array, e.g. lids [3,7] gives addLidList
            // {"lids":[3,7]}.
            var data = new { lids };
            sendMsg("addLidList", data);
        }


        /// <summary>
        /// 发送泛型消息
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="order"></param>
        /// <param name="data"></param>
        void sendMsg<T>(string order, T data)
        {
            // The wire format is the command, one space, then the JSON. Example: sendMsg("chart",
            // new { city = "bj" }) sends chart {"city":"bj"}. None of the command words used here
            // contain a space, so the first space marks where the JSON starts.
            Send(order + " " + Newtonsoft.Json.JsonConvert.SerializeObject(data));
        }
        void sendMsg(string order)
        {
            // Payload-less commands go as the bare word with no trailing space; a one-argument
            // call binds to this overload rather than the generic one.
            Send(order);
        }
        public static string MD5(string text)
        {
            // Returns the hex digest used as the login password; Encoding.ASCII turns each
            // character outside ASCII into '?' before hashing.
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                //开始加密
                byte[] result = md5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(text));
                //开始遍历MD5加密密文
                StringBuilder md5Str = new StringBuilder();
                // The 16 digest bytes give 32 characters.
                for (int i = 0; i < result.Length; i++)
                {
                    // "x2" writes each byte as two lowercase hex digits, padding with zero: 0x0A
                    // becomes "0a".
                    md5Str.AppendFormat("{0:x2}", result[i]);//将获取到的MD5密文以字母加数字加入到StringBuilder中;
                }
                return md5Str.ToString();
            }
        }
    }
}
