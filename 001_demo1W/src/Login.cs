/*
 * Opens the program's one server connection, shared through static fields, and after a successful
 * login swaps this window for the version window that matches the soft id. Server callbacks reach
 * the UI only through BeginInvoke.
 */
using Socket.MsgHandler;
using Socket.SocketBase;
using System;
using System.Configuration;
using System.Windows.Forms;
using Tools;

namespace demo1W
{
    /// <summary>
    /// 登录窗口: 创建服务器接口, 登录成功后打开软件版本对应的主窗口
    /// </summary>
    public partial class Login : Form, IMsgBox
    {
        public static SollaLioMsgHandler SollaLioApi;
        public static Login login;

        public Login()
        {
            InitializeComponent();
            login = this;
            var settings = ConfigurationManager.AppSettings;
            // int.Parse throws if ServerPort is missing or not a number. This window is passed in
            // as the message box for server errors.
            SollaLioApi = new SollaLioMsgHandler(settings["ServerIp"], int.Parse(settings["ServerPort"]), settings["SoftId"], this);
            SollaLioApi.eventLogin += SollaLioApi_eventLogin;
            SollaLioApi.eventAdvertisement += ad => UserConfig.ServerConfigs = ad.ServerConfigs;
            SollaLioApi.Advertisement();
        }

        private void btLogin_Click(object sender, EventArgs e)
        {
            SollaLioApi.Login(tbUserName.Text, tbPassWord.Text);
        }

        /// <summary>
        /// 登录成功: 打开 FromVersion.Form + 软件Id 的版本窗口, 没有这个版本时打开 MainForm
        /// </summary>
        private void SollaLioApi_eventLogin(bool ok)
        {
            if (!ok) return;
            BeginInvoke(new Action(() =>
            {
                SollaLioApi.lotteryId = UserConfig.LotteryId;
                // For example, soft id 3 gives demo1W.FromVersion.Form3. When no such type exists,
                // GetType returns null and MainForm opens instead.
                Type version = Type.GetType("demo1W.FromVersion.Form" + SollaLioApi.softID);
                IFormVersion form = version == null ? new MainForm() : (IFormVersion)Activator.CreateInstance(version);
                form.Show();
                // The window is hidden, not closed: it is the form given to Application.Run, so
                // closing it would end the program.
                Hide();
            }));
        }

        public void Show(string msg)
        {
            BeginInvoke(new Action(() => MessageBox.Show(msg)));
        }

        /// <summary>
        /// 服务器的错误消息在 v2 (msg 为空), 解析异常的说明在 v1
        /// </summary>
        public void Show(string v1, string v2, string msg)
        {
            // When called from SocketHandler, v1 is the exception text, v2 the message title and
            // msg its data, so a message with no data shows only its title.
            Show(string.IsNullOrEmpty(msg) ? v2 : v1);
        }
    }
}
