using demo1W;
using Socket.DataPackRecive;
using Socket.MsgHandler;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// One plan server for all the program's tests, on the port of the tests' App.config, so that the
    /// program's own Login form finds it. Its connections stay up, so no client of an earlier test logs in again.
    /// </summary>
    public class UiServer : IDisposable
    {
        internal readonly PlanServer.Server Server = new PlanServer.Server(int.Parse(ConfigurationManager.AppSettings["ServerPort"]), 4);

        public UiServer() => Server.Start();

        public void Dispose() => Server.Stop();
    }

    [CollectionDefinition("UI")]
    public class UiCollection : ICollectionFixture<UiServer> { }

    /// <summary>
    /// Drives the program's forms on the test's thread, pumping their messages while it waits;
    /// message boxes are read and closed.
    /// </summary>
    [Collection("UI")]
    public abstract class UiTest : IDisposable
    {
        internal readonly PlanServer.Server Server;
        internal readonly List<string> Shown = new List<string>();
        readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };

        protected UiTest(UiServer ui)
        {
            Server = ui.Server;
            closer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Shown.Add((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            closer.Start();
        }

        public virtual void Dispose()
        {
            foreach (var form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                form.Close();
            Pump(() => Application.OpenForms.Count == 0);
            MainForm.planData.Dis();
            closer.Dispose();
        }

        internal static void Pump(Func<bool> until, int seconds = 15)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!until())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        internal static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        internal static IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        internal static void Raise(Control control, string method, EventArgs e) =>
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

        /// <summary>Presses and releases the left button on the control, as the user's click does.</summary>
        internal static void Click(Control control)
        {
            var e = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            Raise(control, "OnMouseDown", e);
            Raise(control, "OnClick", EventArgs.Empty);
            Raise(control, "OnMouseUp", e);
        }

        /// <summary>A shown control that is no form's child, such as a popup's content (Mono keeps every window in Hwnd.windows).</summary>
        internal static T FindShown<T>() where T : Control
        {
            var windows = (System.Collections.Hashtable)typeof(Control).Assembly.GetType("System.Windows.Forms.Hwnd").GetField("windows", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            lock (windows)
                return windows.Keys.Cast<IntPtr>().Select(Control.FromHandle).OfType<T>().Single(c => c.Visible);
        }

        /// <summary>Acts on the dialog of type T once it is shown (the call that shows it waits till it closes).</summary>
        internal static void WhenShown<T>(Action<T> act) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Dispose();
                act(dialog);
            };
            timer.Start();
        }

        SollaLioMsgHandler planClient;

        /// <summary>The plan text the server gives now for one plan of the game that the program shows.</summary>
        internal string Fetch(string planner, string plan, string phasecount)
        {
            planClient = planClient ?? new SollaLioMsgHandler("127.0.0.1", Server.Port, "11101", new MsgBox());
            planClient.lotteryId = demo1W.Login.SollaLioApi.lotteryId;
            var got = ServerTest.Waiter<List<PlanResult>>();
            Action<List<PlanResult>> handler = r => got.TrySetResult(r);
            planClient.EventAllPlanResultLoadComPletion += handler;
            planClient.RemoveCheckPlanAll();
            planClient.PlanName.Add(plan);
            planClient.GetPlanResult(phasecount, planner);
            string text = ServerTest.Await(got.Task).Single().plan;
            planClient.EventAllPlanResultLoadComPletion -= handler;
            return text;
        }

        /// <summary>The draws the server gives now for a game, newest first, as "num n,n,…".</summary>
        internal List<string> Draws(string lotteryId)
        {
            planClient = planClient ?? new SollaLioMsgHandler("127.0.0.1", Server.Port, "11101", new MsgBox());
            planClient.lotteryId = lotteryId;
            var got = ServerTest.Waiter<List<historyPlay>>();
            Action<List<historyPlay>> handler = h => got.TrySetResult(h);
            planClient.EventHistoryPlanLoadCompletion += handler;
            planClient.HistoryPlay();
            var draws = ServerTest.Await(got.Task).Select(h => h.num + " " + h.number).ToList();
            planClient.EventHistoryPlanLoadCompletion -= handler;
            return draws;
        }

        /// <summary>Logs in through the Login form; returns the window it opens once its games, planners, plans and draw are in.</summary>
        internal MainForm LogIn(string user = "demo", string password = "123456")
        {
            MainForm.mainForm = null;
            var login = new demo1W.Login();
            login.Show();
            Find<TextBox>(login, "tbUserName").Text = user;
            Find<TextBox>(login, "tbPassWord").Text = password;
            Find<Button>(login, "btLogin").PerformClick();
            Pump(() => MainForm.mainForm != null && Find<Control>(MainForm.mainForm, "panelPlan").Controls.Count > 0
                && Find<ListView>(MainForm.mainForm, "listView1").Items.Count > 0);
            return MainForm.mainForm;
        }
    }
}
