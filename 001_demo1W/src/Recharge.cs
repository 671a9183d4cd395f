/*
 * Sends a recharge code over the shared connection and closes itself when that connection reports
 * success. The handler is attached on creation and detached on FormClosed, so a closed window no
 * longer reacts.
 */
using System;
using System.Windows.Forms;

namespace demo1W
{
    /// <summary>
    /// 充值码充值, 充值成功后关闭
    /// </summary>
    public partial class Recharge : Form
    {
        public Recharge()
        {
            InitializeComponent();
            Login.SollaLioApi.eventRechargeSuccess += SollaLioApi_eventRechargeSuccess;
        }

        private void btRecharge_Click(object sender, EventArgs e)
        {
            Login.SollaLioApi.rechargeCode(tbRechargeCode.Text);
        }

        private void SollaLioApi_eventRechargeSuccess()
        {
            // Setting DialogResult closes a modal form. BeginInvoke moves the change onto this
            // window's thread.
            BeginInvoke(new Action(() => DialogResult = DialogResult.OK));
        }

        private void Recharge_FormClosed(object sender, FormClosedEventArgs e)
        {
            Login.SollaLioApi.eventRechargeSuccess -= SollaLioApi_eventRechargeSuccess;
        }
    }
}
