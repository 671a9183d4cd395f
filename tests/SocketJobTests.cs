/*
 * Drives each request the program makes through SollaLioMsgHandler against a fresh plan server per
 * test. A successful answer is caught by attaching a Waiter to the matching event before sending
 * the request and then awaiting it; a refusal is read from the MsgBox queue instead. PushTests
 * builds its servers with interval 2 and checks work that starts without a request: refreshes
 * after a new draw, and logging in again after the server restarts.
 */
using Socket.DataPackRecive;
using Socket.MsgHandler;
using Socket.SocketBase;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>The library's jobs, through SollaLioMsgHandler as the program uses it, against the plan server.</summary>
    public class SocketJobTests : ServerTest
    {
        [Fact]
        public void LogIn_RightAndWrongPassword()
        {
            var api = Login();
            Assert.Equal("demo", api.UserName);
            // The seeded "demo" account reports UserExpiry as true right after login.
            Assert.True(api.UserExpiry);

            var other = Connect();
            // A second connection to the same server; a wrong password only shows a message and
            // leaves UserName null.
            other.Login("demo", "wrong1");
            Assert.Contains("用户名或密码错误", Box.Next());
            Assert.Null(other.UserName);
        }

        [Fact]
        public void Register_RuleMessage_NewAccount_TakenName()
        {
            var api = Connect();
            // Every invalid field is reported in a single message.
            api.register("ab", "123", "1234", "12", "");
            Assert.Equal("用户名要求大于4位。密码应大于等于6位！密码与重复密码不相等！QQ号应大于5位！", Box.Next());
            // The pause shows that no second message follows the rule message.
            Thread.Sleep(300);
            Assert.Equal(0, Box.Count);

            var registered = Waiter<bool>();
            api.eventRegister += ok => registered.TrySetResult(ok);
            api.register("newuser", "abcdef", "abcdef", "123456", "");
            Assert.True(Await(registered.Task));
            Assert.Equal("注册成功！", Box.Next());
            // The new account can log in at once.
            Login(user: "newuser", password: "abcdef");

            api.register("demo", "abcdef", "abcdef", "123456", "");
            Assert.Contains("用户名已存在", Box.Next());
        }

        [Fact]
        public void ChangePassword_NextLoginNeedsTheNewOne()
        {
            var api = Login();
            api.ChangePasswork("bad", "654321", "654321");
            Assert.Contains("原密码错误", Box.Next());

            var changed = Waiter<bool>();
            api.eventChangePassWord += ok => changed.TrySetResult(ok);
            // A correct old password raises eventChangePassWord with true, and a new connection
            // must then use the new password.
            api.ChangePasswork("123456", "654321", "654321");
            Assert.True(Await(changed.Task));
            Login(password: "654321");
        }

        [Fact]
        public void RetrievePassword()
        {
            var api = Connect();
            // A second value that does not match the one the server holds for "demo" is refused;
            // "10001" matches.
            api.retrieveThePassword("demo", "99999", "abcdef", "abcdef");
            Assert.Contains("不匹配", Box.Next());

            var done = Waiter<bool>();
            api.eventRetrieveThePassword += ok => done.TrySetResult(ok);
            api.retrieveThePassword("demo", "10001", "abcdef", "abcdef");
            Assert.True(Await(done.Task));
            Login(password: "abcdef");
        }

        [Fact]
        public void RechargeByCode_RefusedUnlessAdded()
        {
            var api = Login();
            api.rechargeCode("NOCODE");
            Assert.Contains("充值码无效", Box.Next());

            // An unknown code is refused until it is added to the server.
            Server.AddRechargeCode("CODE30", 30);
            var recharged = Waiter<bool>();
            api.eventRechargeSuccess += () => recharged.TrySetResult(true);
            api.rechargeCode("CODE30");
            Await(recharged.Task);
            Assert.Equal("充值成功！", Box.Next());
            // Polls UserExpiry for up to 50 × 100 ms = 5 s instead of reading it once after the
            // success event.
            for (int i = 0; i < 50 && api.UserExpiry; i++) Thread.Sleep(100);
            Assert.False(api.UserExpiry);

            // A code is refused once it has been used.
            api.rechargeCode("CODE30");
            Assert.Contains("充值码无效", Box.Next());
        }

        [Fact]
        public void PointsRecharge_Refused()
        {
            var api = Login();
            // "demo" is refused for too few points.
            api.scoreExDate("30", "1", "1");
            Assert.Contains("积分不足", Box.Next());
        }

        [Fact]
        public void BuyCodeLinks_Ad_Version_SoftAd_CustomerServiceQQ()
        {
            var api = Login();
            var links = Waiter<List<RechargeLinkList>>();
            api.eventBuyRechangeCode += l => links.TrySetResult(l);
            api.buyRechangeCode();
            Assert.All(Await(links.Task), l => Assert.StartsWith("http", l.url));

            var ad = Waiter<StartAdvertising>();
            api.eventAdvertisement += a => ad.TrySetResult(a);
            api.Advertisement();
            Assert.Contains(Await(ad.Task).ServerConfigs, c => c.key == "GroupSendReadMe" && c.value != "");

            var version = Waiter<VersionNew>();
            api.EventVersionUpdata += v => version.TrySetResult(v);
            api.VersionUpdata();
            // The server offers a version newer than the client's own Version.
            Assert.True(Await(version.Task).ver > api.Version);

            var softad = Waiter<List<Softad>>();
            api.EventSoftAdLoadComPlention += s => softad.TrySetResult(s);
            api.GetSoftAd();
            Assert.NotEmpty(Await(softad.Task));

            var qq = Waiter<CustomerServiceQQ>();
            api.EventCustomerServiceQQLoadComPlention += q => qq.TrySetResult(q);
            api.GetCustomerServiceQQ();
            Assert.NotEmpty(Await(qq.Task).Qgroup);
        }

        [Fact]
        public void Games_AndPlanners_ForBothKindsOfSoftId()
        {
            var api = Login();
            var games = Waiter<List<LotteryId>>();
            api.EventLotteryIdLoadComPletion += g => games.TrySetResult(g);
            api.GetLotteryId();
            Assert.Equal(new[] { "北京pk10", "德国pk10", "意大利pk10" }, Await(games.Task).Select(g => g.Lottery_name));
            // The handler keeps the very list it raised as LotteryAndId.
            Assert.Same(games.Task.Result, api.LotteryAndId);

            var planners201 = Waiter<List<lotteryAndPlannerData>>();
            api.EventPlannerLoadComPletion201 += p => planners201.TrySetResult(p);
            // With soft id "11101" the planners arrive through EventPlannerLoadComPletion201, with
            // an entry for every game.
            api.GetPlanner();
            var all = Await(planners201.Task);
            Assert.All(games.Task.Result, g => Assert.Contains(all, p => p.lotteryId == g.Lottery_id));
            Assert.NotEmpty(all[0].lotteryData.planname[0].content);

            var api104 = Login("104");
            var planners = Waiter<PlannerAndPlan>();
            api104.EventPlannerLoadComPletion += p => planners.TrySetResult(p);
            // With soft id "104" they arrive instead as one PlannerAndPlan through
            // EventPlannerLoadComPletion, with the same planer as the first game.
            api104.GetPlanner();
            Assert.Equal(all[0].lotteryData.planer, Await(planners.Task).planer);
        }

        [Fact]
        public void NewestDrawAndHistory()
        {
            var api = Login();
            // Requests use the client's lotteryId, so it is set before asking.
            api.lotteryId = "301";
            var draw = Waiter<nextPlan>();
            var history = Waiter<List<historyPlay>>();
            api.EventNewLotteryLoadComPletion += d => draw.TrySetResult(d);
            api.EventHistoryPlanLoadCompletion += h => history.TrySetResult(h);
            api.GetHisToryPlanAndNewPlan("   3", "稳赢计划员");
            Assert.Equal(5, Await(draw.Task).number.Split(',').Length);
            Assert.Equal(30, Await(history.Task).Count);
            // The newest draw is also the first history row.
            Assert.Equal(draw.Task.Result.num, history.Task.Result[0].num);
            Thread.Sleep(1500);
            // The default interval is 600 s, so 1.5 s later the countdown reads close to ten
            // minutes; the pattern allows 09:50 to 10:09.
            Assert.Matches(@"^(09:5\d|10:0\d)$", api.NextPlanLeftTime);
        }

        [Fact]
        public void PlanResults_OneThenAllThenRemoved()
        {
            var api = Login();
            api.lotteryId = "102";
            var one = Waiter<List<PlanResult>>();
            // The event's second argument is not needed here.
            api.EventPlanResultLoadComPletion += (r, _) => one.TrySetResult(r);
            api.GetOnePlanResult("   3", "稳赢计划员", "冠军");
            var first = Await(one.Task).Single();
            Assert.Equal("冠军", first.planname);
            Assert.EndsWith("等开", first.plan);
            // Names in PlanName are included in the next GetPlanResult, which answers in that
            // order.
            api.PlanName.Add("亚军");

            var all = Waiter<List<PlanResult>>();
            api.EventAllPlanResultLoadComPletion += r => all.TrySetResult(r);
            api.GetPlanResult("   3", "稳赢计划员");
            Assert.Equal(new[] { "冠军", "亚军" }, Await(all.Task).Select(r => r.planname));
            Assert.Equal(first.plan, all.Task.Result[0].plan);

            api.RemoveCheckPlan("冠军");
            all = Waiter<List<PlanResult>>();
            // The handler captured the variable all, not its first value, so reassigning it sends
            // this answer to the new waiter.
            api.GetPlanResult("   3", "稳赢计划员");
            Assert.Equal("亚军", Await(all.Task).Single().planname);
        }

        [Fact]
        public void SameUserElsewhere_RaisesUserDue()
        {
            var api = Login();
            var due = Waiter<bool>();
            api.eventUserDueHandle += () => due.TrySetResult(true);
            // Logging the same user in on another connection raises eventUserDueHandle on the
            // first one.
            Login();
            Assert.True(Await(due.Task));
        }

        [Fact]
        public void CannotConnect_ThrowsSockQuitException()
        {
            int port = Server.Port;
            Server.Stop();
            // The constructor connects at once, so a stopped server makes it throw.
            Assert.Throws<SockQuitException>(() => new SollaLioMsgHandler("127.0.0.1", port, "11101", Box));
            // Restarted so that Dispose stops a running server.
            Server.Start();
        }
    }

    public class PushTests : ServerTest
    {
        /// <summary>
        /// Interval 2 makes the server produce new draws quickly.
        /// </summary>
        public PushTests() : base(interval: 2) { }

        [Fact]
        public void NewDraw_RefreshesDrawHistoryAndPlanResults()
        {
            var api = Login();
            api.lotteryId = "201";
            var draws = new List<string>();
            var history = Waiter<bool>();
            var results = Waiter<List<PlanResult>>();
            // Draws are raised on the library's thread, so the list is locked while it is changed.
            api.EventNewLotteryLoadComPletion += d => { lock (draws) draws.Add(d.num); };
            api.GetHisToryPlanAndNewPlan("   3", "稳赢计划员");
            var one = Waiter<bool>();
            api.EventPlanResultLoadComPletion += (r, _) => one.TrySetResult(true);
            // After this, push-driven refreshes of all plan results include only "第一位".
            api.GetOnePlanResult("   3", "稳赢计划员", "第一位");
            Await(one.Task);
            // Attached after the first answers, so these see only refreshes; history completes
            // once more than one draw has been seen and its newest row is the latest draw.
            api.EventHistoryPlanLoadCompletion += h => { if (draws.Count > 1 && h[0].num == draws.Last()) history.TrySetResult(true); };
            api.EventAllPlanResultLoadComPletion += r => results.TrySetResult(r);
            Assert.Equal("第一位", Await(results.Task).Single().planname);
            Assert.True(Await(history.Task));
            Assert.NotEqual(draws[0], draws.Last());
        }

        [Fact]
        public void Heartbeat_LogsInAgainAfterServerRestart_NotOnceLoggedOut()
        {
            var gone = Login();
            var due = Waiter<bool>();
            gone.eventUserDueHandle += () => due.TrySetResult(true);
            var api = Login();
            // The second login leaves gone logged out.
            Await(due.Task);
            bool goneRedrawn = false;
            gone.EventNewLotteryLoadComPletion += d => goneRedrawn = true;
            // Both heartbeats answered, so both notice the restart in the same round, the logged-out one first.
            Assert.True(SpinWait.SpinUntil(() => api.HeartBeatReturn && gone.HeartBeatReturn, 5000));
            int port = Server.Port;
            Server.Stop();
            // Same port, so both clients reconnect to the new server; interval 3600.
            Server = new PlanServer.Server(port, 3600);
            Server.Start();
            var changed = Waiter<bool>();
            api.eventChangePassWord += ok => changed.TrySetResult(ok);
            var redrawn = Waiter<bool>();
            api.EventNewLotteryLoadComPletion += d => redrawn.TrySetResult(true);
            // Only api logs in again and gets a draw, which may take up to 40 s.
            Await(redrawn.Task, 40);
            Thread.Sleep(500);
            // The logged-out client must stay silent.
            Assert.False(goneRedrawn);
            api.ChangePasswork("123456", "654321", "654321");
            // The password change succeeds only because api is logged in on the new server.
            Assert.True(Await(changed.Task));
        }
    }
}
