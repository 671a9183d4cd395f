/*
 * Dims the main form with a black borderless overlay that fades in, then shows a recharge or
 * change-password dialog modally above it and fades the overlay out when the dialog returns. Both
 * click handlers build the overlay the same way and store it in shadeForm, which OpacityUp and
 * ShadeForm_FormClosing both read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace demo1W.Control_From
{
    public partial class UserControl_DrowDown_User : UserControl
    {
        private Form _mainFrom;
        private Form shadeForm;

        public UserControl_DrowDown_User(Form mainfrom)
        {
            this.InitializeComponent();
            this._mainFrom = mainfrom;
        }

        public void btRechanrge_Click(object sender, EventArgs e)
        {
            this.shadeForm = new Form();
            // Same size and location as the main form with a manual start position, so the overlay
            // covers it exactly; opacity starts at 0 for the fade-in.
            this.shadeForm.Size = this._mainFrom.Size;
            this.shadeForm.BackColor = Color.Black;
            this.shadeForm.Opacity = 0.0;
            this.shadeForm.FormBorderStyle = FormBorderStyle.None;
            this.shadeForm.StartPosition = FormStartPosition.Manual;
            this.shadeForm.Location = this._mainFrom.Location;
            this.shadeForm.ShowIcon = false;
            this.shadeForm.ShowInTaskbar = false;
            this.shadeForm.FormClosing += this.ShadeForm_FormClosing;
            this.shadeForm.Show(this._mainFrom);
            // The fade-in runs on its own thread so its sleeps do not delay ShowDialog below.
            new System.Threading.Thread(this.OpacityUp).Start();
            Recharge form = new Recharge();
            form.ShowInTaskbar = false;
            // Owned by the overlay so the dialog stays above it. Closing the overlay afterwards
            // triggers the fade-out in ShadeForm_FormClosing.
            form.ShowDialog(this.shadeForm);
            this.shadeForm.Close();
            form.Dispose();
        }

        private void OpacityUp()
        {
            while (this.shadeForm.Opacity < 0.5)
            {
                // Invoke moves each step onto the UI thread that owns the overlay. From 0 the
                // steps give 0.2, 0.4 and 0.6, so the loop ends at about 0.6 after three steps.
                this._mainFrom.Invoke(new Action(() => this.shadeForm.Opacity += 0.2));
                System.Threading.Thread.Sleep(20);
            }
        }

        private void ShadeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on the UI thread while the overlay closes, stepping 0.6 down through 0.4 and
            // 0.2 to 0 with 20 ms pauses before the form disappears.
            while (this.shadeForm.Opacity > 0.0)
            {
                this.shadeForm.Opacity -= 0.2;
                System.Threading.Thread.Sleep(20);
            }
        }

        private void btChangePassWord_Click(object sender, EventArgs e)
        {
            this.shadeForm = new Form();
            this.shadeForm.Size = this._mainFrom.Size;
            this.shadeForm.BackColor = Color.Black;
            this.shadeForm.Opacity = 0.0;
            this.shadeForm.FormBorderStyle = FormBorderStyle.None;
            this.shadeForm.StartPosition = FormStartPosition.Manual;
            this.shadeForm.Location = this._mainFrom.Location;
            this.shadeForm.ShowIcon = false;
            this.shadeForm.ShowInTaskbar = false;
            this.shadeForm.FormClosing += this.ShadeForm_FormClosing;
            this.shadeForm.Show(this._mainFrom);
            new System.Threading.Thread(this.OpacityUp).Start();
            ChangePassword form = new ChangePassword();
            form.ShowInTaskbar = false;
            // ChangePassword sets its own DialogResult on success, which ends this call.
            form.ShowDialog(this.shadeForm);
            this.shadeForm.Close();
            form.Dispose();
        }
    }
}
