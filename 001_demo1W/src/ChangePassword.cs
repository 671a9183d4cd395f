/*
 * Shows a dialog that sends the old, new and repeated password through the shared
 * Login.SollaLioApi object and closes itself once that object raises its change-password event.
 */
using System;
using System.Windows.Forms;

namespace demo1W
{
    /// <summary>
    /// 修改密码, 修改成功后关闭
    /// </summary>
    public partial class ChangePassword : Form
    {
        public ChangePassword()
        {
            InitializeComponent();
            // Unsubscribed again in ChangePassword_FormClosed, so the shared object stops calling
            // into a closed form.
            Login.SollaLioApi.eventChangePassWord += SollaLioApi_eventChangePassWord;
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            Login.SollaLioApi.ChangePasswork(tbOldPassWord.Text, tbNewPassWord.Text, tbRePassWord.Text);
        }

        private void SollaLioApi_eventChangePassWord(bool ok)
        {
            // BeginInvoke runs the assignment on the form's own thread, and setting DialogResult
            // on a modal form closes it.
            BeginInvoke(new Action(() => DialogResult = DialogResult.OK));
        }

        private void ChangePassword_FormClosed(object sender, FormClosedEventArgs e)
        {
            Login.SollaLioApi.eventChangePassWord -= SollaLioApi_eventChangePassWord;
        }
    }
}
