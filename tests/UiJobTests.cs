/*
 * Drives the program's main window end to end as xunit tests. Each test logs in through the real
 * Login form or the LogIn helper, clicks controls found by name, and uses Pump to wait until
 * labels, balls, history and plan text match what Draws and Fetch return. State shared across
 * steps lives in statics such as MainForm.mainForm, MainForm.planNo, MainForm.planNum,
 * UserConfig.LotteryId and demo1W.Login.SollaLioApi, so some tests set or clear them before
 * logging in. Messages the program shows are read back from Shown. Dialogs are answered through
 * handlers that WhenShown registers before the click that opens them.
 */
using demo1W;
using demo1W.Control_From;
using demo1W.Control_From._1W;
using demo1W.FromVersion;
using Socket.DataPackRecive;
using Socket.MsgHandler;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Tools;
using WindowsFormsControlLibrary控件库;
using Xunit;

namespace Tests
{
    /// <summary>The main window's jobs, one test each, through the program's own forms and handlers.</summary>
    public class UiJobTests : UiTest
    {
        public UiJobTests(UiServer ui) : base(ui) { }

        /// <summary>
        /// Takes the one plan button with this text among the controls All yields for the named
        /// panel. Single throws when none or more than one match, so a missing or duplicated button
        /// fails the test here.
        /// </summary>
        static UserControl_PlanButton PlanButton(Control form, string panel, string text) =>
            All(Find<Control>(form, panel)).OfType<UserControl_PlanButton>().Single(b => b.Text == text);

        /// <summary>
        /// Disposed labels are skipped so only live ball labels are compared. The texts come out in
        /// allLable order, so comparing them with planNum split on commas checks both values and
        /// order.
        /// </summary>
        static IEnumerable<string> Balls(MainForm form) => form.allLable.Where(l => !l.IsDisposed).Select(l => l.Text);

        /// <summary>Chooses one plan and waits for its text.</summary>
        static TextBox ChoosePlan(MainForm form, string plan)
        {
            Click(PlanButton(form, "panelPlan", plan));
            var box = Find<TextBox>(form, "tbPlanData");
            // The plan text begins with the plan name and a CRLF. Waiting for that prefix confirms
            // that this plan's text has arrived, rather than an empty or earlier one.
            Pump(() => box.Text.StartsWith(plan + "\r\n"));
            return box;
        }

        [Fact]
        public void LogIn_OpensTheEditionWindow_AWrongPasswordOpensNothing()
        {
            // Clearing the static main window first lets the later Assert.Null show that the
            // failed login created no window.
            MainForm.mainForm = null;
            var login = new demo1W.Login();
            login.Show();
            Find<TextBox>(login, "tbUserName").Text = "demo";
            Find<TextBox>(login, "tbPassWord").Text = "wrong1";
            Find<Button>(login, "btLogin").PerformClick();
            // The wrong password is answered asynchronously, so the test waits for a shown message
            // and then requires it to be the only one.
            Pump(() => Shown.Count > 0);
            Assert.Equal("用户名或密码错误！", Shown.Single());
            Assert.Null(MainForm.mainForm);
            login.Close();

            // The game id set before LogIn decides which edition window opens; with 108 it must be
            // Form11101.
            UserConfig.LotteryId = "108";
            var form = LogIn();
            Assert.IsType<Form11101>(form);
            // A successful login hides the Login form instead of disposing it. The title joins the
            // edition name with the API's Version string.
            Assert.False(demo1W.Login.login.Visible);
            Assert.Equal("彩神北京赛车PK10" + demo1W.Login.SollaLioApi.Version, Find<Label>(form, "lbTap").Text);
            Assert.Equal("demo", Find<Label>(form, "lbName").Text);
            Assert.Equal("意大利pk10", Find<Label>(form, "lbLotteryName").Text);
            // The remaining time is filled in after the window opens, so it is polled until it
            // equals StrReTime.
            Pump(() => Find<Label>(form, "lbLeftUseTime").Text == demo1W.Login.SollaLioApi.StrReTime);
        }

        [Fact]
        public void AnotherGameOfTheEdition_ReloadsPlannersPlansDrawAndHistory_AndTheNextStartOpensWithIt()
        {
            UserConfig.LotteryId = "102";
            var form = LogIn();
            // The current planner and plan controls are kept so that NotSame can later prove that
            // switching game replaced them.
            var planners = Find<Control>(form, "panelPlanner").Controls[0];
            var plans = Find<Control>(form, "panelPlan").Controls[0];
            Click(Find<Label>(form, "lbLotteryName"));
            var popup = UserControl_DrowDown_Lottery.GetControl();
            Assert.True(popup.Visible);
            // The popup's first item hosts a control whose buttons list the edition's games in
            // this order.
            var games = ((ToolStripControlHost)popup.Items[0]).Control;
            Assert.Equal(new[] { "北京pk10", "德国pk10", "意大利pk10" }, games.Controls.Cast<Button>().Select(b => b.Text));
            Click(games.Controls.Cast<Button>().Single(b => b.Text == "意大利pk10"));
            Assert.False(popup.Visible);
            Assert.Equal("意大利pk10", Find<Label>(form, "lbLotteryName").Text);
            Assert.NotSame(planners, Find<Control>(form, "panelPlanner").Controls[0]);
            Assert.NotSame(plans, Find<Control>(form, "panelPlan").Controls[0]);
            var history = Find<ListView>(form, "listView1");
            Pump(() =>
            {
                // Draws("108") is re-read on each poll because new draws can arrive while waiting;
                // draws[0] must be the newest draw. Each history row is rebuilt the same way: the
                // space-separated ball column is parsed to ints and joined by commas, so "01 02"
                // becomes "1,2".
                var draws = Draws("108");
                return MainForm.planNo + " " + MainForm.planNum == draws[0] && Balls(form).SequenceEqual(MainForm.planNum.Split(','))
                    && history.Items.Cast<ListViewItem>().Select(i => i.Text + " " + string.Join(",", i.SubItems[1].Text.Trim().Split(' ').Select(int.Parse))).SequenceEqual(draws);
            });

            // Choosing 德国pk10 and then closing the window must keep that choice, so the next LogIn
            // opens on it with lotteryId 107.
            Click(Find<Label>(form, "lbLotteryName"));
            Click(games.Controls.Cast<Button>().Single(b => b.Text == "德国pk10"));
            form.Close();
            // Waits until every form has closed so that the next LogIn starts from a fresh window.
            Pump(() => Application.OpenForms.Count == 0);
            form = LogIn();
            Assert.Equal("德国pk10", Find<Label>(form, "lbLotteryName").Text);
            Assert.Equal("107", demo1W.Login.SollaLioApi.lotteryId);
        }

        [Fact]
        public void NewestDraw_PeriodBallsCountdownAndHistory()
        {
            var form = LogIn();
            var history = Find<ListView>(form, "listView1");
            // planNo stays null until the first draw arrives, and that check guards the Substring
            // call. The period label shows only the last three characters, e.g. period 7654321
            // shows 321.
            Pump(() => MainForm.planNo != null
                && Find<Label>(form, "lbStage").Text == "当前期号：" + MainForm.planNo.Substring(MainForm.planNo.Length - 3)
                && Balls(form).SequenceEqual(MainForm.planNum.Split(','))
                && history.Items[0].Text == MainForm.planNo);
            // Each history ball column must be exactly ten two-digit numbers, each followed by a
            // space.
            Assert.All(history.Items.Cast<ListViewItem>(), i => Assert.Matches(@"^(\d\d ){10}$", i.SubItems[1].Text));
            // A countdown of 00:00 is not taken as started, so the test waits for another value
            // before checking the mm:ss shape.
            Pump(() => Find<Label>(form, "lbLeftTime").Text != "00:00");
            Assert.Matches(@"^\d\d:\d\d$", Find<Label>(form, "lbLeftTime").Text);
        }

        [Fact]
        public void ChoosingAPlanner_AsksAgainForTheChosenPlansUnderIt()
        {
            var form = LogIn();
            var box = ChoosePlan(form, "冠军");
            Click(PlanButton(form, "panelPlanner", "神算子"));
            // Clicking a planner sets form.Planner at once. The plan text arrives later and must
            // match Fetch for that planner, the chosen plan and the default count "   3".
            Assert.Equal("神算子", form.Planner);
            Pump(() => box.Text == "冠军\r\n" + Fetch("神算子", "冠军", "   3") + "\r\n");

            // Chosen from code, as the program chooses the first planner: the previous one is unchecked and the plans follow.
            var planners = (UserControl_MainFrom_planner_1W)Find<Control>(form, "panelPlanner").Controls[0];
            planners.CheckPlanner("老司机");
            // Exactly one planner button stays checked after the switch.
            Assert.Equal(new[] { "老司机" }, All(planners).OfType<UserControl_PlanButton>().Where(b => b.isCheck).Select(b => b.Text));
            Pump(() => box.Text == "冠军\r\n" + Fetch("老司机", "冠军", "   3") + "\r\n");
        }

        [Fact]
        public void APlanShowsItsTextUntilChosenAgain_TheTipOnlyWhileEmpty()
        {
            var form = LogIn();
            var tip = Find<Label>(form, "lbTip");
            // With no plan chosen the tip is visible, and choosing a plan hides it.
            Assert.True(tip.Visible);
            var box = ChoosePlan(form, "亚军");
            Assert.False(tip.Visible);
            // Clicking the chosen plan again clears its text, and once the box is empty the tip is
            // visible again.
            Click(PlanButton(form, "panelPlan", "亚军"));
            Pump(() => box.Text == "");
            Assert.True(tip.Visible);
        }

        [Fact]
        public void ThePeriodSetting_AsksAgainWithTheCountChosen()
        {
            var form = LogIn();
            var box = ChoosePlan(form, "冠军");
            Click(Find<Button>(form, "BtNo"));
            // The period drop-down is found among shown controls by its type, not under the form.
            var periods = FindShown<UserControl_DrowDown_No>();
            Click(periods.Controls.Cast<Button>().Single(b => b.Text == "5"));
            Assert.False(periods.Visible);
            // The button text is padded to four characters, as "   5", which is the same string
            // passed to Fetch.
            Assert.Equal("   5", Find<Button>(form, "BtNo").Text);
            Pump(() => box.Text == "冠军\r\n" + Fetch(form.Planner, "冠军", "   5") + "\r\n");
        }

        [Fact]
        public void ANewDraw_RefreshesBallsPeriodHistoryAndPlans_WithTheTipSound()
        {
            var form = LogIn();
            var box = ChoosePlan(form, "冠军");
            Click(Find<PictureBox>(form, "cboxMusic"));
            string drawn = MainForm.planNo;
            // First waits for a period that differs from the one seen now, i.e. the next draw.
            // Then it waits for the label, balls, history and plan text all to catch up with that
            // draw.
            Pump(() => MainForm.planNo != drawn);
            Pump(() => Find<Label>(form, "lbStage").Text.EndsWith(MainForm.planNo.Substring(MainForm.planNo.Length - 3))
                && Balls(form).SequenceEqual(MainForm.planNum.Split(','))
                && Find<ListView>(form, "listView1").Items[0].Text == MainForm.planNo
                && box.Text == "冠军\r\n" + Fetch(form.Planner, "冠军", "   3") + "\r\n");
            // The draw must refresh the window without showing any message.
            Assert.Empty(Shown);
        }

        [Fact]
        public void RechargeByCode_AndTheBuyCodeLinks()
        {
            var form = LogIn();
            var code = Find<Water_Mark_TextBox>(form, "TextBoxRecharge");
            var recharge = Find<Button>(form, "btRecharge");
            // A blank code and then a wrong one are tried. Only one message may be shown, so the
            // blank code must show nothing.
            code.Text = "   ";
            Click(recharge);
            code.Text = "WRONG";
            Click(recharge);
            Pump(() => Shown.Count > 0);
            Assert.Equal(new[] { "充值码无效！" }, Shown);

            // A fresh 30-day code is added on the server. After the recharge the remaining time
            // must begin with 29天, and this wait is given a limit of 20.
            Server.AddRechargeCode("UI-30", 30);
            code.Text = "UI-30";
            Click(recharge);
            Pump(() => Shown.Count > 1 && Find<Label>(form, "lbLeftUseTime").Text.StartsWith("29天"), 20);
            Assert.Equal("充值成功！", Shown[1]);

            // The buy links are the form's direct Button children whose Tag is a string. Exactly
            // three must appear, in the order day, week, month.
            Pump(() => form.Controls.OfType<Button>().Count(b => b.Tag is string) == 3);
            Assert.Equal(new[] { "购买天卡", "购买周卡", "购买月卡" }, form.Controls.OfType<Button>().Where(b => b.Tag is string).Select(b => b.Text));
        }

        [Fact]
        public void ChangePassword_TheNextLogInNeedsTheNewOne()
        {
            // A separate handler registers a new account so that the password change leaves the
            // demo account used by the other tests unchanged.
            var api = new SollaLioMsgHandler("127.0.0.1", Server.Port, "11101", new MsgBox());
            // Registration answers through eventRegister, so its result is awaited before logging
            // in.
            var registered = ServerTest.Waiter<bool>();
            api.eventRegister += ok => registered.TrySetResult(ok);
            api.register("pwduser", "abcdef", "abcdef", "123456", "");
            ServerTest.Await(registered.Task);

            var form = LogIn("pwduser", "abcdef");
            // The handler is set before the click because the click opens the dialog.
            WhenShown<ChangePassword>(dialog =>
            {
                Find<TextBox>(dialog, "tbOldPassWord").Text = "abcdef";
                Find<TextBox>(dialog, "tbNewPassWord").Text = "fedcba";
                Find<TextBox>(dialog, "tbRePassWord").Text = "fedcba";
                Find<Button>(dialog, "btOk").PerformClick();
            });
            Click(Find<Button>(form, "btChangePassWord"));
            Pump(() => Shown.Contains("修改密码成功！"));
            form.Close();
            Pump(() => Application.OpenForms.Count == 0);

            // Through the real Login form the old password must now fail, and after that the new
            // one must log in.
            var login = new demo1W.Login();
            login.Show();
            Find<TextBox>(login, "tbUserName").Text = "pwduser";
            Find<TextBox>(login, "tbPassWord").Text = "abcdef";
            Find<Button>(login, "btLogin").PerformClick();
            Pump(() => Shown.Contains("用户名或密码错误！"));
            login.Close();
            LogIn("pwduser", "fedcba");
        }

        [Fact]
        public void Share_ShowsDrawAndPlans_ItsPushPutsTheNextDrawOnTheClipboard()
        {
            var form = LogIn();
            var box = ChoosePlan(form, "冠军");
            string shared = null;
            // The dialog handler reads the share text, turns on cbPush and closes the dialog.
            // After the click, pushing must show through lbPushing.
            WhenShown<ShareToQQ>(dialog =>
            {
                shared = Find<TextBox>(dialog, "tbShare").Text;
                Find<CheckBox>(dialog, "cbPush").Checked = true;
                dialog.Close();
            });
            Click(Find<Label>(form, "lbShare"));
            // The shared text starts with the period and draw and ends with the current plan text.
            Assert.StartsWith("第" + MainForm.planNo + "期 开奖号码：" + MainForm.planNum, shared);
            Assert.EndsWith(box.Text, shared);
            Assert.True(Find<Label>(form, "lbPushing").Visible);

            string drawn = MainForm.planNo;
            // The clipboard gets a marker, so the wait passes only when the next draw's text has
            // been pushed there.
            Clipboard.SetText("-");
            Pump(() => MainForm.planNo != drawn && Clipboard.GetText().StartsWith("第" + MainForm.planNo + "期"));
        }

        [Fact]
        public void CustomerServiceQQ_TheReadMe()
        {
            var form = LogIn();
            var group = Find<LinkLabel>(form, "llabQGroup");
            // The group label is filled in later and is polled; the service label and link data
            // are already set by then.
            Pump(() => group.Text == "QQ群：20000");
            Assert.Equal("客服QQ：10000", Find<Label>(form, "LbQQ").Text);
            Assert.Equal("http://localhost/group", group.Links[0].LinkData);
            Click(Find<Button>(form, "btReadMePushGroup"));
            // The read-me button must show the GroupSendReadMe value from the server configs as
            // its only message.
            Assert.Equal(UserConfig.ServerConfigs.Single(c => c.key == "GroupSendReadMe").value, Shown.Single());
        }

        [Fact]
        public void Copy_AllByTheLabel_TheContextMenu_CtrlA()
        {
            var form = LogIn();
            var box = ChoosePlan(form, "冠军");
            var copyLabel = Find<Label>(form, "lbCopy");
            // The copy label puts the whole plan text on the clipboard and changes its own text.
            Click(copyLabel);
            Assert.Equal(box.Text, Clipboard.GetText());
            Assert.Equal("复制完成！", copyLabel.Text);
            // OnMouseLeave is raised directly, so the label text is restored without moving a real
            // mouse.
            Raise(copyLabel, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal("一键复制", copyLabel.Text);

            // Selecting the first two characters and using the context menu must copy only that
            // selection.
            box.Select(0, 2);
            box.ContextMenuStrip.Items["copy"].PerformClick();
            Assert.Equal("冠军", Clipboard.GetText());
            box.Select(0, 0);
            box.ContextMenuStrip.Items["selectAll"].PerformClick();
            Assert.Equal(box.Text, box.SelectedText);
            box.Select(0, 0);
            // Ctrl+A is raised as a key-down on the box and must select the whole text.
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.A));
            Assert.Equal(box.Text, box.SelectedText);
        }

        [Fact]
        public void TheSameAccountElsewhereShowsItsMessageAndEndsTheProgram_ClosingTheWindowClosesTheLoginForm()
        {
            // As Program.Main runs it: the Login form under Application.Run, its own log-in opens the main window.
            MainForm.mainForm = null;
            var login = new demo1W.Login();
            Find<TextBox>(login, "tbUserName").Text = "demo";
            Find<TextBox>(login, "tbPassWord").Text = "123456";
            login.Shown += (s, e) => Find<Button>(login, "btLogin").PerformClick();
            MainForm form = null;
            // A timer drives the test from inside the message loop, and the loop is bounded at 20
            // seconds.
            var end = DateTime.Now.AddSeconds(20);
            var step = new Timer { Interval = 50 };
            step.Tick += (s, e) =>
            {
                if (DateTime.Now > end) throw new TimeoutException("Application.Run did not return"); // out of Mono's loop, which runs timers directly
                // Once the main window exists and its history has rows, the demo account logs in
                // again from a second handler. That must show the duplicate-login message and end
                // the loop.
                if (form == null && MainForm.mainForm != null && Find<ListView>(MainForm.mainForm, "listView1").Items.Count > 0)
                {
                    form = MainForm.mainForm;
                    new SollaLioMsgHandler("127.0.0.1", Server.Port, "11101", new MsgBox()).Login("demo", "123456");
                }
            };
            step.Start();
            // Run returns only when the program leaves its loop, and both forms must then be
            // disposed.
            Application.Run(login);
            step.Dispose();
            Assert.Contains("检测到重复登录，自动退出！", Shown);
            Assert.True(form.IsDisposed && login.IsDisposed);

            // Closing the window through btClose must also dispose the hidden Login form.
            form = LogIn();
            login = demo1W.Login.login;
            Click(Find<Button>(form, "btClose"));
            Assert.True(form.IsDisposed && login.IsDisposed);
        }

        [Fact]
        public void UserDropDownOpensRechargeAndChangePassword_Lottery201TellsEachChange()
        {
            var form = LogIn();
            // The user drop-down is reached through the private usercontrol_user field by
            // reflection.
            var user = (Control)typeof(MainForm).GetField("usercontrol_user", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Form over = null;
            // Each dialog's owner's owner must be the main window.
            WhenShown<Recharge>(dialog => { over = dialog.Owner.Owner; dialog.Close(); });
            Click(Find<Button>(user, "btRechanrge"));
            Assert.Same(form, over);
            over = null;
            WhenShown<ChangePassword>(dialog => { over = dialog.Owner.Owner; dialog.Close(); });
            Click(Find<Button>(user, "btChangePassWord"));
            Assert.Same(form, over);

            var games = UserControl_DrowDown_lottery201.GetControl(new List<LotteryId>
            {
                new LotteryId { Lottery_id = "102", Lottery_name = "北京pk10" },
                new LotteryId { Lottery_id = "107", Lottery_name = "德国pk10" }
            });
            var checks = new List<string>();
            games.eventLotteryCheck += checks.Add;
            // Checking 102 twice reports it only once, so eventLotteryCheck fires only when the
            // game changes.
            games.CheckLottery("102");
            games.CheckLottery("102");
            games.CheckLottery("107");
            Assert.Equal(new[] { "102", "107" }, checks);
        }
    }
}
