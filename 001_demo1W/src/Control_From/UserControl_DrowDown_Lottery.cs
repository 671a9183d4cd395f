/*
 * Builds a vertical list of lottery buttons, one per LotteryId, and reports which one the user
 * picks. There are two variants. The first sizes itself to the list, registers a static Popup
 * around itself, raises eventLotteryChange with the id and name, and closes that popup after every
 * click. The second is a single lazily created instance that raises eventLotteryCheck with the id
 * alone. In both, the buttons are keyed by Lottery_id, so CheckLottery can select one from code by
 * replaying MouseDown and then Click, and checkButton tracks the current selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using PopupTool;
using Socket.DataPackRecive;

namespace demo1W.Control_From
{
    public partial class UserControl_DrowDown_Lottery : UserControl
    {
        /// <summary>
        /// Offset of the first button: 2 px in from the left, with no top margin.
        /// </summary>
        Point point = new Point(2, 0);
        /// <summary>
        /// Shared by all instances. Each constructor replaces it, so GetControl returns the popup
        /// of the most recently built drop-down.
        /// </summary>
        static Popup thisControlPopup;
        int buttonWidth = 140;
        List<LotteryId> _lotteryDatas;
        /// <summary>
        /// Starts as a detached placeholder, so the first real click always differs from it and
        /// raises the event.
        /// </summary>
        Button checkButton = new Button();
        /// <summary>
        /// Maps Lottery_id to its button and is filled by LoadButtons; a repeated id makes
        /// Dictionary.Add throw.
        /// </summary>
        Dictionary<string, Button> buttons = new Dictionary<string, Button>();
        /// <summary>
        /// Three skins: normal, hover and pressed. The hover handlers only swap between pic and
        /// picEnter, so a button showing picDown keeps it as the selection marker until Bt_Click
        /// resets it.
        /// </summary>
        Image pic = Properties.Resources.bt_PlanGroup;
        Image picEnter = Properties.Resources.bt_PlanGroupEnter;
        Image picDown = Properties.Resources.bt_PlanGroupDown;

        public event Action<string,string> eventLotteryChange;
        public UserControl_DrowDown_Lottery(List<LotteryId> lotteryDatas) 
        {
            InitializeComponent();
            _lotteryDatas = lotteryDatas;
            // LoadButtons needs _lotteryDatas already set, and the Popup is created only after the
            // buttons exist.
            LoadButtons();
            thisControlPopup = new Popup(this);
        }

        private void LoadButtons()
        {
            int row = 0;
            // Each row takes 37 px: a 36 px button plus a 1 px gap. Three games give a height of
            // 111, with button tops at 0, 37 and 74; an empty list gives a height of 0.
            this.Size = new Size(buttonWidth, 37 * _lotteryDatas.Count());

            foreach(var item in _lotteryDatas)
            {
                row++;
                Button button = new Button()
                {
                    FlatStyle = FlatStyle.Flat,
                    Size = new Size(buttonWidth, 36),
                    Location = new Point(point.X, point.Y + (row - 1) * 37),
                    BackgroundImage = pic,
                    BackgroundImageLayout = ImageLayout.Stretch,
                    Font = new Font("微软雅黑", 12f),
                    Text = item.Lottery_name,
                    Tag = item.Lottery_id
                };
                button.FlatAppearance.BorderSize = 0;
                button.Click += Bt_Click;
                button.MouseDown += Bt_MouseDown;
                button.MouseEnter += Bt_MouseEnter;
                button.MouseLeave += Bt_MouseLeave;


                this.buttons.Add(item.Lottery_id, button);
                this.Controls.Add(button);
            }
        }

        private void Bt_MouseLeave(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            if (button.BackgroundImage == this.picEnter)
                button.BackgroundImage = this.pic;
        }

        private void Bt_MouseEnter(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            if (button.BackgroundImage == this.pic)
                button.BackgroundImage = this.picEnter;
        }

        private void Bt_MouseDown(object sender, MouseEventArgs e)
        {
            Button button = (Button)sender;
            button.BackgroundImage = this.picDown;
        }

        /// <summary>
        /// Casts Parent to Popup, so this must only run while the control is hosted in a Popup.
        /// </summary>
        private void Bt_Click(object sender, EventArgs e)
        {
        
            Button button = (Button)sender;
            Button lastButton = this.checkButton;
            // Reselecting the current button raises no event, but the popup still closes below.
            if (button != lastButton)
            {
                this.checkButton = button;
                // The previous selection goes back to the normal skin, while the new one keeps the
                // picDown image set by MouseDown.
                lastButton.BackgroundImage = this.pic;
                eventLotteryChange?.Invoke(button.Tag.ToString(), button.Text);
            }
            ((Popup)Parent).Close();
        }
        public static Popup GetControl()
        {
            // Throws until a drop-down of this type has been constructed.
            if (thisControlPopup == null) throw new Exception();
            else
                return thisControlPopup;
        }

        /// <summary>
        /// Selects the button for id v as if it were clicked. v must be a key added by LoadButtons,
        /// or the indexer throws KeyNotFoundException. The null MouseEventArgs is never read by
        /// Bt_MouseDown.
        /// </summary>
        internal void CheckLottery(string v)
        {
            Button button = this.buttons[v];
            this.Bt_MouseDown(button, null);
            this.Bt_Click(button, null);
        }
    }


    public partial class UserControl_DrowDown_lottery201 : UserControl
    {
        private Point point = new Point(2, 0);
        /// <summary>
        /// The single shared instance handed out by GetControl.
        /// </summary>
        private static UserControl_DrowDown_lottery201 thisControl;
        List<LotteryId> _lotteryDatas;
        Dictionary<string, Button> buttons = new Dictionary<string, Button>();
        Button checkButton = new Button();
        Image pic = Properties.Resources.bt_plan;
        Image picEnter = Properties.Resources.bt_planEnter;
        Image picDown = Properties.Resources.bt_planDown;
        public event Action<string> eventLotteryCheck;

        /// <summary>
        /// Private, so instances come only from GetControl.
        /// </summary>
        private UserControl_DrowDown_lottery201(List<LotteryId> lotteryDatas)
        {
            InitializeComponent();
            _lotteryDatas = lotteryDatas;
            LoadButtons();
        }

        private void UserControl_DrowDown_lottery201_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same row layout as the other drop-down, but the buttons are 156 px wide and the control
        /// keeps its designer size.
        /// </summary>
        private void LoadButtons()
        {
            int row = 0;
            foreach (var item in _lotteryDatas)
            {
                row++;
                Button button = new Button()
                {
                    FlatStyle = FlatStyle.Flat,
                    Size = new Size(156, 36),
                    Location = new Point(point.X, point.Y + (row - 1) * 37),
                    BackgroundImage = pic,
                    BackgroundImageLayout = ImageLayout.Stretch,
                    Font = new Font("微软雅黑", 12f),
                    Text = item.Lottery_name,
                    Tag = item.Lottery_id
                };
                button.FlatAppearance.BorderSize = 0;
                button.Click += Bt_Click;
                button.MouseDown += Bt_MouseDown;
                button.MouseEnter += Bt_MouseEnter;
                button.MouseLeave += Bt_MouseLeave;


                this.buttons.Add(item.Lottery_id, button);
                this.Controls.Add(button);
            }
        }

        private void Bt_MouseLeave(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            if (button.BackgroundImage == this.picEnter)
                button.BackgroundImage = this.pic;
        }

        private void Bt_MouseEnter(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            if (button.BackgroundImage == this.pic)
                button.BackgroundImage = this.picEnter;
        }

        private void Bt_MouseDown(object sender, MouseEventArgs e)
        {
            Button button = (Button)sender;
            button.BackgroundImage = this.picDown;
        }

        private void Bt_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            Button lastButton = this.checkButton;
            this.checkButton = button;
            // Compares by Text rather than by reference, so two buttons with the same name count
            // as the same choice. checkButton is updated even when no event fires, and unlike the
            // other variant nothing is closed here.
            if (lastButton.Text != button.Text)
            {
                lastButton.BackgroundImage = this.pic;
                eventLotteryCheck?.Invoke(button.Tag.ToString());
            }
        }

        public static UserControl_DrowDown_lottery201 GetControl(List<LotteryId> lotteryDatas)
        {
            // A disposed instance is replaced. Otherwise the existing one is returned and
            // lotteryDatas is ignored.
            if (thisControl == null || thisControl.IsDisposed)
            {
                thisControl = new UserControl_DrowDown_lottery201(lotteryDatas);
            }
            return thisControl;
        }

        /// <summary>
        /// Same replay as the other variant: v must be a key in buttons, or the indexer throws.
        /// </summary>
        internal void CheckLottery(string v)
        {
            Button button = this.buttons[v];
            this.Bt_MouseDown(button, null);
            this.Bt_Click(button, null);
        }
    }
}
