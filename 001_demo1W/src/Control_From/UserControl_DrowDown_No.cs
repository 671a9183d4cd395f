/*
 * Builds a column of ten flat buttons labelled 1 to 10 and reports the label of the clicked button
 * through eventThisCheck.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace demo1W.Control_From
{
    /// <summary>
    /// 公式期数下拉: 1 到 10 期, 每期一个按钮
    /// </summary>
    public partial class UserControl_DrowDown_No : UserControl
    {
        /// <summary>
        /// 参数是选中的期数
        /// </summary>
        public event Action<string> eventThisCheck;

        public UserControl_DrowDown_No()
        {
            InitializeComponent();
            for (int i = 1; i <= 10; i++)
            {
                // Buttons stack with no gap at y = (i - 1) * 24, so button 1 sits at 0 and button
                // 10 at 216, ending at 240, the control height the designer sets.
                Button button = new Button()
                {
                    FlatStyle = FlatStyle.Flat,
                    Size = new Size(60, 24),
                    Location = new Point(0, (i - 1) * 24),
                    BackgroundImage = Properties.Resources.DropDown2,
                    BackgroundImageLayout = ImageLayout.Stretch,
                    Font = new Font("微软雅黑", 9f, FontStyle.Bold),
                    Text = i.ToString()
                };
                button.FlatAppearance.BorderSize = 0;
                button.Click += Bt_Click;
                Controls.Add(button);
            }
        }

        private void Bt_Click(object sender, EventArgs e)
        {
            // The label text is passed as a string, "1" to "10"; nothing is raised if no one has
            // subscribed.
            eventThisCheck?.Invoke(((Button)sender).Text);
        }
    }
}
