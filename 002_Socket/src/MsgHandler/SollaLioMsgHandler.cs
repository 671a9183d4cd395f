/*
 * Extends the base user handler with lottery-plan features. It asks ServerApi for lottery ids,
 * planners, history draws, next-draw plans and plan results, and turns the replies into cached
 * properties and events for the view. Replies arrive through ReceiveAnalyticDataToView, which
 * takes the plan titles itself and passes every other title to the base class. The current lottery
 * is the public lotteryId field, which the request methods read. Phasecount, Planner and PlanName
 * hold the last plan query so a planUpDate push can repeat it, while a one-second timer keeps the
 * countdown to the next draw.
 */
using Newtonsoft.Json;
using Socket.DataPackRecive;

using System;
using System.Collections.Generic;
using System.Timers;

namespace Socket.MsgHandler
{
    /// <summary>
    /// 彩民助手
    /// </summary>
    public class SollaLioMsgHandler : UserBaseMsgHandler
    {
        /// <summary>
        /// Compared with the server's ver in ReceiveVersion; only a strictly larger server value
        /// raises EventVersionUpdata.
        /// </summary>
        public double Version = 2.16;
        /// <summary>
        /// 获取登录用户名
        /// </summary>
        public string UserName
        {
            get
            {
                // null until the base class handles the first successful login reply.
                return _UserName;
            }
        }
        /// <summary>
        /// 下期计划剩余时间
        /// </summary>
        public string NextPlanLeftTime
        {
            // Timer_Elapsed rewrites _nextPlanLeftTime every second, and TimeTools.LotteryTime
            // formats it.
            get { return Tools.TimeTools.LotteryTime(_nextPlanLeftTime); }
        }
        /// <summary>
        /// 缓存的彩种和Id
        /// </summary>
        public List<LotteryId> LotteryAndId { get; private set; }
        /// <summary>
        /// 缓存的彩种和彩种计划员和计划的数据
        /// </summary>
        public List<lotteryAndPlannerData> LotteryAndPlannerDatas { get; private set; }
        /// <summary>
        /// 检索计划缓存
        /// </summary>
        public List<string> PlanName { get; private set; } = new List<string>();

        /// <summary>
        /// 软件版本检测
        /// </summary>
        public event Action<VersionNew> EventVersionUpdata;
        /// <summary>
        /// 计划者加载完成
        /// </summary>
        public event Action<PlannerAndPlan> EventPlannerLoadComPletion;
        /// <summary>
        /// 计划者加载完成201
        /// </summary>
        public event Action<List<lotteryAndPlannerData>> EventPlannerLoadComPletion201;
        /// <summary>
        /// 彩种id加载完成
        /// </summary>
        public event Action<List<LotteryId>> EventLotteryIdLoadComPletion;
        /// <summary>
        /// 历史开奖加载完成
        /// </summary>
        public event Action<List<historyPlay>> EventHistoryPlanLoadCompletion;
        /// <summary>
        /// 下期计划加载完成
        /// </summary>
        public event Action<nextPlan> EventNewLotteryLoadComPletion;
        /// <summary>
        /// 规划结果过滤完成
        /// </summary>
        public event Action<List<PlanResult>, List<string>> EventPlanResultLoadComPletion;
        /// <summary>
        /// 全选规划结果加载完成
        /// </summary>
        public event Action<List<PlanResult>> EventAllPlanResultLoadComPletion;
        /// <summary>
        /// 软件首次启动广告
        /// </summary>
        public event Action<List<Softad>> EventSoftAdLoadComPlention;
        /// <summary>
        /// 解决反馈 - QQ客服
        /// </summary>
        public event Action<CustomerServiceQQ> EventCustomerServiceQQLoadComPlention;

        /// <summary>
        /// softId is kept again here as softID because the base class keeps its copy private and
        /// GetPlanner needs it.
        /// </summary>
        public SollaLioMsgHandler(string uri, int prot, string softId, Socket.SocketBase.IMsgBox msgBox, string splitStr = "&sup;") : base(uri, prot, softId, msgBox, splitStr)
        {
            softID = softId;

        }

        /// <summary>
        /// Current lottery, sent by GetHisToryPlanAndNewPlan, NewPlay, HistoryPlay and the
        /// plan-result requests (null if never set) and compared with pushed lid values.
        /// </summary>
        public string lotteryId;
        /// <summary>
        /// Phasecount and Planner hold the last arguments of GetPlanResult or GetOnePlanResult and
        /// are replayed by ReceivePlanUpdatePush.
        /// </summary>
        public string Phasecount;
        public string Planner;
        public string softID;

        /// <summary>
        /// 接受解析消息
        /// </summary>
        /// <param name="data"></param>
        /// <param name="title"></param>
        public override void ReceiveAnalyticDataToView(string data, string title)
        {
            // The two plan-result titles are deserialized here into PlanResultData before
            // dispatch; the others pass raw JSON to their handlers.
            switch (title)
            {
                case "version": ReceiveVersion(data); break;
                case "getPlanner": ReceiveGetPlanner(data); break;
                case "newGetPlanner": ReceiveNewGetPlanner(data); break;
                case "newPlay": ReceiveNewPlay(data); break;
                case "softad": ReceiveSoftad(data); break;
                case "customerServiceQQ": ReceiveGetCustomerServiceQQ(data); break;
                case "getLotteryId": ReceiveGetLotteryId(data); break;
                case "getPlanResult": ReceiveGetPlanResult(Json<PlanResultData>(data)); break;
                case "getPlanResult2": ReceiveGetOnePlanResult(Json<PlanResultData>(data)); break;
                case "historyPlay": ReceiveHistoryPlay(data); break;
                // A server-initiated update, not a reply to a request sent by this class.
                case "planUpDate": ReceivePlanUpdatePush(data); break; //数据更新推送

                // Account titles such as login and heartbeat are handled by the base, which shows
                // anything unknown in the message box.
                default: base.ReceiveAnalyticDataToView(data, title); break;
            }
        }

        /// <summary>
        /// 软件更新
        /// </summary>
        public void VersionUpdata()
        {
            _server.version();
        }
        /// <summary>
        /// 获取彩种和Id
        /// </summary>
        public void GetLotteryId()
        {
            _server.GetLotteryId();
        }
        public void GetHisToryPlanAndNewPlan(string phasecount, string planner)
        {
            // Requests the next-draw plan and the history for the lotteryId field.
            _server.newPlay(lotteryId);
            _server.historyPlay(lotteryId);
            // Disposing the previous timer first keeps one countdown running when this is called
            // again, e.g. after switching lottery.
            timer?.Dispose();
            // System.Timers.Timer raises Elapsed on a pool thread every 1000 ms until disposed.
            // Until a newPlay reply sets _nextPlan, the countdown uses the previous value, or
            // DateTime.MinValue at first.
            timer = new Timer();
            timer.Elapsed += Timer_Elapsed;
            timer.Interval = 1000;
            timer.Start();
        }
        /// <summary>
        /// 获取软件首次启动广告
        /// </summary>
        public void GetSoftAd()
        {
            _server.softad();
        }
        /// <summary>
        /// 解决反馈 - QQ客服
        /// </summary>
        public void GetCustomerServiceQQ()
        {
            _server.GetCustomerServiceQQ();
        }
        /// <summary>
        /// 获取下次计划
        /// </summary>
        /// <param name="v"></param>
        public void NewPlay(bool v)
        {
            _server.newPlay(lotteryId);
        }
        public void GetPlanner()
        {
            // Soft ids 104, 105 and 106 use the older request, answered through
            // EventPlannerLoadComPletion with one PlannerAndPlan. Any other id gets the
            // per-lottery list via newGetPlanner and EventPlannerLoadComPletion201.
            if (softID == "104" || softID == "105" || softID == "106")
                _server.getPlanner();
            else
                _server.getPlanners();
        }
        /// <summary>
        /// 获取计划结果
        /// </summary>
        /// <param name="phasecount"></param>
        /// <param name="planer"></param>
        public void GetPlanResult(string phasecount, string planer)
        {
            // Stored before the empty check so a later planUpDate push reuses them even when
            // nothing was sent.
            Phasecount = phasecount;
            Planner = planer;
            // With no selected plan names, no request goes out and no event fires.
            if (PlanName.Count == 0)
                return;
            // The names travel as one JSON string: ["A","B"] is serialized here, then serialized
            // again inside the payload.
            string pn = Newtonsoft.Json.JsonConvert.SerializeObject(PlanName);
            _server.getPlanResult(phasecount, planer, pn, lotteryId);
        }
        /// <summary>
        /// 加入检索计划
        /// </summary>
        /// <param name="phasecount"></param>
        /// <param name="planer"></param>
        public void GetOnePlanResult(string phasecount, string planer, string planname)
        {
            Phasecount = phasecount;
            Planner = planer;
            // Added before sending so a later GetPlanResult or update push includes it; List.Add
            // keeps duplicates, so choosing the same name twice lists it twice.
            PlanName.Add(planname);
            // Only the new name is requested, wrapped as a one-element JSON list; the reply goes
            // to EventPlanResultLoadComPletion.
            string pn = Newtonsoft.Json.JsonConvert.SerializeObject(new List<string>() { planname });
            _server.getOnePlanResult(phasecount, planer, pn, lotteryId);
        }
        public void RemoveCheckPlan(string name)
        {
            // List.Remove drops only the first match and ignores names not in the list.
            PlanName.Remove(name);
        }
        public void RemoveCheckPlanAll()
        {
            PlanName.Clear();
        }

        /// <summary>
        /// 退出登录
        /// </summary>
        public void quitLogin()
        {
        }

        /// <summary>
        /// 接受计划者
        /// </summary>
        /// <param name="data"></param>
        private void ReceiveGetPlanner(string data)
        {
            // Handles the older getPlanner reply; nothing is cached, unlike the newGetPlanner
            // path.
            PlannerAndPlan plannerData = Json<PlannerAndPlan>(data);
            EventPlannerLoadComPletion?.Invoke(plannerData);
        }
        /// <summary>
        /// 201接受计划者
        /// </summary>
        /// <param name="data"></param>
        private void ReceiveNewGetPlanner(string data)
        {
            List<lotteryAndPlannerData> plannerData = Json<List<lotteryAndPlannerData>>(data);
            // Cached so the view can read LotteryAndPlannerDatas later without another request.
            LotteryAndPlannerDatas = plannerData;
            EventPlannerLoadComPletion201?.Invoke(plannerData);
        }

        /// <summary>
        /// 接受标准化计划历史
        /// </summary>
        /// <param name="data"></param>
        private void ReceiveHistoryPlay(string data)
        {
            historyPlays historyPlays = Json<historyPlays>(data);
            // Only the inner list is raised; a reply body of null makes historyPlays null, and
            // this line then throws.
            EventHistoryPlanLoadCompletion?.Invoke(historyPlays.historyPlay);
        }

        public void HistoryPlay()
        {
            _server.historyPlay(lotteryId);
        }
        /// <summary>
        /// 接受下期计划
        /// </summary>
        /// <param name="data"></param>
        private void ReceiveNewPlay(string data)
        {
            nextPlan dat = Json<nextPlan>(data);
            // next_time is the target of the one-second countdown in Timer_Elapsed.
            _nextPlan = dat.next_time;
            EventNewLotteryLoadComPletion?.Invoke(dat);
        }

        /// <summary>
        /// 接受广告
        /// </summary>
        /// <param name="data"></param>
        private void ReceiveSoftad(string data)
        {
            List<Softad> dat = Json<List<Softad>>(data);
            EventSoftAdLoadComPlention?.Invoke(dat);
        }
        /// <summary>
        /// 接受QQ客户
        /// </summary>
        /// <param name="data"></param>
        private void ReceiveGetCustomerServiceQQ(string data)
        {
            CustomerServiceQQ dat = Json<CustomerServiceQQ>(data);
            EventCustomerServiceQQLoadComPlention?.Invoke(dat);
        }
        /// <summary>
        /// 接受GetLotteryId
        /// </summary>
        /// <param name="data"></param>
        private void ReceiveGetLotteryId(string data)
        {
            List<LotteryId> dat = Json<List<LotteryId>>(data);
            // Cached for later lookups through LotteryAndId, then raised.
            LotteryAndId = dat;
            EventLotteryIdLoadComPletion?.Invoke(dat);

        }

        /// <summary>
        /// 接受计划开奖结果
        /// </summary>
        /// <param name="data"></param>
        protected void ReceiveGetPlanResult(PlanResultData data)
        {
            // Raised for the full multi-plan query sent by GetPlanResult.
            EventAllPlanResultLoadComPletion?.Invoke(data.planDatas);
        }
        /// <summary>
        /// 接受计划开奖结果 - 单计划检索
        /// </summary>
        /// <param name="data"></param>
        private void ReceiveGetOnePlanResult(PlanResultData data)
        {
            // The second argument is always null here.
            EventPlanResultLoadComPletion?.Invoke(data.planDatas, null);
        }

        /// <summary>
        /// 接受推送规划资料更新推送消息
        /// </summary>
        /// <param name="data"></param>
        protected virtual void ReceivePlanUpdatePush(string data)
        {
            PlanUpdatePush pud = Json<PlanUpdatePush>(data);
            // Pushes for any lottery other than the current lotteryId are ignored.
            if (pud.lid == lotteryId)
            {
                // History is re-requested, then all selected plans with the stored Phasecount and
                // Planner; with an empty PlanName, only the history goes out.
                HistoryPlay();
                GetPlanResult(Phasecount, Planner);
            }
        }

        /// <summary>
        /// 版本更新
        /// </summary>
        /// <param name="data"></param>

        private void ReceiveVersion(string data)
        {
            VersionNew dat = Json<VersionNew>(data);
            // Example: a server ver of 2.17 raises the event, while 2.16 or lower does nothing.
            if (dat.ver > Version)
            {
                EventVersionUpdata?.Invoke(dat);
            }
        }

        private void _server_eventQuitLogin()
        {
            eventUserDueHandle?.Invoke();
        }


        /// <summary>
        /// 创建计时器
        /// </summary>
        Timer timer;
        /// <summary>
        /// Countdown read by NextPlanLeftTime and written on the timer thread.
        /// </summary>
        TimeSpan _nextPlanLeftTime;
        private DateTime _nextPlan;//计划时间



        /// <summary>
        /// 剩余时间减一
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The base offset is local minus server time, so subtracting it estimates the server
            // clock. Example: with an offset of 15 s, local 12:01:15 gives 12:01:00, and with
            // next_time 12:05:00 the countdown is 4 minutes.
            _nextPlanLeftTime = _nextPlan - (DateTime.Now - _ServerTimeAndLocalTimeDifference);
        }

        /// <summary>
        /// 会员到期处理
        /// </summary>
        protected override void OverdueUserRecharge()
        {
            // Runs from the base's rechargeCode reply handler before the new expiry is fetched, so
            // this still sees the pre-recharge expiry; only a user shown as expired gets plan and
            // history reloaded.
            if (UserExpiry)
            {
                _server.newPlay(lotteryId);
                _server.historyPlay(lotteryId);
            }
        }
        /// <summary>
        /// 重新连接 - 获取下期计划数据
        /// </summary>
        protected override void ConnetNewPlay()
        {
            // Called by the base heartbeat thread about two seconds after it re-sends the login on
            // a new connection.
            _server.newPlay(lotteryId);
        }
    }
}
