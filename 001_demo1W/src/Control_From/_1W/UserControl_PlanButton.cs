/*
 * A flat Button that keeps its own checked state and swaps its background among four images for
 * normal, hover, pressed and checked looks. MouseDown toggles isCheck, and because it runs before
 * Click, Click handlers in the containing controls read the new state. OnCheck and CancelCheck let
 * code set the state without a press, changing the image only when the state actually changes.
 * Hover images apply only while unchecked, so a checked button keeps its checked image.
 */
using demo1W.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace demo1W.Control_From._1W
{
    public partial class UserControl_PlanButton : Button
    {
        #region 扩展
        /// <summary>
        /// Only this class changes the state, through a press or through OnCheck and CancelCheck.
        /// </summary>
        [Description("按钮是否被选中")]
        [Category("扩展属性")]
        public bool isCheck { get; private set; } = false;
        // 图片
        [Description("按钮正常状态")]
        [Category("扩展属性")]
        public Image image { get; set; } = Resources.PlanBt;
        [Description("按钮移入状态")]
        [Category("扩展属性")]
        public Image imageEnter { get; set; } = Resources.PlanBtEnter;
        [Description("按钮按下状态")]
        [Category("扩展属性")]
        public Image imageDown { get; set; } = Resources.PlanBtDown;
        [Description("按钮选中状态")]
        [Category("扩展属性")]
        public Image imageCheck { get; set; } = Resources.PlanBtCheck;
        #endregion
        public UserControl_PlanButton()
        {
            InitializeComponent();
        }
        public void CancelCheck()
        {
            if (isCheck == true)
            {
                isCheck = false;
                this.BackgroundImage = image;
            }
        }
        public void OnCheck()
        {
            if (isCheck == false)
            {
                isCheck = true;
                this.BackgroundImage = imageCheck;
            }
        }

        /// <summary>
        /// Unchecking shows imageDown rather than the normal image, and MouseUp then switches it to
        /// imageEnter while the pointer is still over the button.
        /// </summary>
        private void UserControl_PlanButton_MouseDown(object sender, MouseEventArgs e)
        {
            var button = sender as Button;
            if (isCheck == true)
            {
                isCheck = false;
                button.BackgroundImage = imageDown;
            }
            else
            {
                isCheck = true;
                button.BackgroundImage = imageCheck;
            }
        }

        private void UserControl_PlanButton_MouseEnter(object sender, EventArgs e)
        {
            var button = sender as Button;
            if (isCheck == false)
            {
                button.BackgroundImage = imageEnter;
            }
         
        }
        

        private void UserControl_PlanButton_MouseLeave(object sender, EventArgs e)
        {
            var button = sender as Button;
            if (isCheck == false)
            {
                button.BackgroundImage = image;
            }

        }

        private void UserControl_PlanButton_MouseUp(object sender, MouseEventArgs e)
        {
            var button = sender as Button;
            if (isCheck == false)
            {
                button.BackgroundImage = imageEnter;
            }
        }
    }
}
