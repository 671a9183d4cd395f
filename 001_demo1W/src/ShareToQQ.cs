/*
 * Builds a share text from MainForm's current draw number, draw numbers and selected plans. The
 * text can be copied on demand or, while pushing is on, after each push event from MainForm. A
 * single instance is kept in a static field and reused, and its text is refreshed on every
 * GetInstance.
 */
using System;
using System.Windows.Forms;

namespace demo1W
{
    /// <summary>
    /// 分享到QQ群: 显示要发到群里的开奖和计划, 推送开启时每期开奖把新内容放到剪贴板
    /// </summary>
    public partial class ShareToQQ : Form
    {
        private static ShareToQQ instance;

        /// <summary>
        /// 程序运行期间只有一个分享窗口
        /// </summary>
        public static ShareToQQ GetInstance()
        {
            if (instance == null)
                instance = new ShareToQQ();
            instance.RefText();
            return instance;
        }

        private ShareToQQ()
        {
            InitializeComponent();
            // The handler is attached only here, so the one instance adds one handler to
            // MainForm.mainForm.
            MainForm.mainForm.eventPushQQData += MainForm_eventPushQQData;
        }

        private void RefText()
        {
            // For example, draw 15 gives a first line starting 第15期, followed by the draw numbers,
            // a line break and then each plan's name and text.
            tbShare.Text = "第" + MainForm.planNo + "期 开奖号码：" + MainForm.planNum + "\r\n" + MainForm.planData.ToStringToView();
        }

        private void MainForm_eventPushQQData()
        {
            // The flag lives on MainForm and is set by the checkbox below.
            if (!MainForm.mainForm.QQPushing) return;
            RefText();
            // Passing true keeps the text on the clipboard after this program exits.
            Clipboard.SetDataObject(tbShare.Text, true);
        }

        private void btCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(tbShare.Text, true);
        }

        private void cbPush_CheckedChanged(object sender, EventArgs e)
        {
            MainForm.mainForm.QQPushing = cbPush.Checked;
        }
    }
}
