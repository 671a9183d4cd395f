/*
 * Frameless main window that drives everything through events on Login.SollaLioApi: the load path
 * attaches handlers, requests planners, recharge links, ads and customer-service details, and each
 * completion handler switches to the UI thread with Invoke or BeginInvoke before it rebuilds
 * controls. A planner reload replaces the planner and plan user controls and requests the newest
 * draw and its history. Ticking plans in the plan control adds or removes entries in the static
 * planData, whose PlanDataChange event re-renders tbPlanData. A new issue number can play a sound
 * and sets push. eventPushQQData is raised either at once, when no plan is selected, or after the
 * next all-plan result arrives. Closing detaches the API handlers and exits the login.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using demo1W.Control_From;
using demo1W.Control_From._1W;
using Login;
using PopupTool;
using Socket.DataPackRecive;
using Tools;

namespace demo1W
{
    /// <summary>
    /// 主窗口
    /// </summary>
    public partial class MainForm : Form,IFormVersion
    {
        /// <summary>
        /// Width of the first list column (column1), which holds the issue number of each history
        /// row.
        /// </summary>
        public static int ListViewColumnWidth { get; } = 45;
        /// <summary>
        /// Width of the number column when the first history row has more than five numbers. With
        /// five or fewer, the history handler uses 160 instead.
        /// </summary>
        public static int ListViewColumnWidth2 { get; private set; } = 235;
        /// <summary>
        /// Set to this in MainFrom_Load, so it refers to the most recently loaded main form.
        /// </summary>
        public static MainForm mainForm;
        private UserControl_DrowDown_User usercontrol_user;
        private ShareToQQ ShareToQQForm;
        private bool _qQPushing;
        /// <summary>
        /// Toggled by CboxMusic_Click. When true, a new issue number plays the embedded "tip"
        /// sound.
        /// </summary>
        private bool tipNewPlay;
        /// <summary>
        /// Both values are set on every new-draw callback: planNum holds the whole comma-separated
        /// number string and planNo holds the full issue number.
        /// </summary>
        public static string planNum;
        public static string planNo;

        /// <summary>
        /// Read each time plan results are requested, so requests use whichever planner the current
        /// planner control reports.
        /// </summary>
        public virtual string Planner => userControlPlanner.CheckText;
        /// <summary>
        /// Raised through InvokeEventPushQQData when a new issue arrives. The timing depends on
        /// whether any plans are selected.
        /// </summary>
        public event Action eventPushQQData;

        /// <summary>
        /// The setter keeps the lbPushing label visible exactly while pushing is flagged.
        /// </summary>
        public bool QQPushing
        {
            get { return _qQPushing; }
            set
            {
                lbPushing.Visible = value;
                _qQPushing = value;
            }
        }
        //已选计划名称缓冲
        protected List<string> AllPlanRef = new List<string>();
        /// <summary>
        /// Issue number of the last draw handled. A draw counts as new only when its planNo differs
        /// from this value.
        /// </summary>
        protected string lastplanNo = "";
        /// <summary>
        /// Shared store of the displayed plan results. Add, Remove and SetAllPlan change it, and
        /// its PlanDataChange event redraws tbPlanData.
        /// </summary>
        public static PlanData planData = new PlanData();
        /// <summary>
        /// Set when a new issue arrives while plans are selected. Cleared once the all-plan result
        /// handler has raised the push.
        /// </summary>
        private bool push = false;
       

        /// <summary>
        /// Created in code and started in LoadData; each one-second tick refreshes the
        /// remaining-time labels.
        /// </summary>
        Timer timer1sTick = new Timer();
        /// <summary>
        /// Ball labels currently on the form. SetLotteryNum disposes and replaces them on every
        /// draw.
        /// </summary>
        public List<Label> allLable = new List<Label>();
        /// <summary>
        /// Both controls are recreated whenever planner data is loaded, and their handlers are
        /// re-attached at that point.
        /// </summary>
        private UserControl_MainFrom_planner_1W userControlPlanner = null;
        private UserControl_MainFrom_Plan_1W userControlPlan = null;

        /// <summary>
        /// Top-left position of the first number ball. Each later ball is shifted right by the
        /// spacing chosen in SetLotteryNum.
        /// </summary>
        protected Point NumPoint = new Point(267, 85);

        /// <summary>
        /// Replaces the designer's columns in the constructor. Keeping column2 in a field lets the
        /// history handler change its width later.
        /// </summary>
        ColumnHeader column1 = new ColumnHeader()
        {
            Name = "Num",
            Width = ListViewColumnWidth,
           
        };

        ColumnHeader column2 = new ColumnHeader()
        {
            Name = "number",
            Width = ListViewColumnWidth2,

        };

        /// <summary>
        /// Field initializers run before this body, so the NoTip image is already loaded when it is
        /// assigned below. That image matches the initial tipNewPlay value of false.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            // Undoes system DPI scaling of the form font. At 144 DPI a 9pt font becomes 9 × 96 /
            // 144 = 6pt, and at 96 DPI it stays unchanged.
            using (var g = CreateGraphics())
                Font = new Font(Font.Name, Font.Size * 96.0f / g.DpiX, Font.Style, Font.Unit, Font.GdiCharSet, Font.GdiVerticalFont);

            Tools.SetControlFontForDpi.SetFont(ref lbTap);
            cboxMusic.BackgroundImage = NoTip;
            DoubleBuffered = true;
            Text = GetFromName();
            loadEvent();
            // Removes the designer columns and adds column1 and column2. Later width changes go
            // through those fields.
            listView1.Columns.Clear();
            listView1.Columns.Add(column1);
            listView1.Columns.Add(column2);
        }
        /// <summary>
        /// Dragging is wired to the form's own mouse events, so only presses on the bare form
        /// surface move the window; presses on child controls do not.
        /// </summary>
        public void loadEvent()
        {
            this.FormClosing += MainFromBase_FormClosing;
            this.MouseDown += MainFormBase_MouseDown;
            this.MouseUp += MainFormBase_MouseUp;
            this.MouseMove += MainFormBase_MouseMove;
        }

        /// <summary>
        /// 窗口开启数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainFrom_Load(object sender, EventArgs e)
        {

            // The static mainForm reference and the user labels are set before LoadData starts
            // issuing API requests.
            mainForm = this;
            usercontrol_user = new UserControl_DrowDown_User(this);
            lbTap.Text = GetFromName() + Login.SollaLioApi.Version;
            lbName.Text = Login.SollaLioApi.UserName;
            LoadData();

        }
        #region 加载数据
        /// <summary>
        /// 加载数据
        /// </summary>
        protected void LoadData()
        {
            // Starts the one-second label refresh, subscribes to plan-data changes and to the
            // duplicate-login notice, then loads planners.
            timer1sTick.Interval = 1000;
            timer1sTick.Tick += timer1_Tick;
            timer1sTick.Start();
            planData.PlanDataChange += PlanData_PlanDataChange;
            Login.SollaLioApi.eventUserDueHandle += userDueHandle;
            LoadPlanner();

            //充值链接
            Login.SollaLioApi.eventBuyRechangeCode += HuangMaApi_EventBuyRechangeCodeLoadComPletion;
            // The handler is attached on the line above, so it is already in place when the
            // recharge-link request is made.
            Login.SollaLioApi.buyRechangeCode();

            //绑定事件
            Login.SollaLioApi.EventHistoryPlanLoadCompletion += HuangMaApiOnEventHistoryPlanLoadCompletion;
            Login.SollaLioApi.EventNewLotteryLoadComPletion += HuangMaApiOnEventNewLotteryLoadComPletion;
            Login.SollaLioApi.EventPlanResultLoadComPletion +=
                HuangMaApiOnEventPlanResultLoadComPletion;
            Login.SollaLioApi.EventAllPlanResultLoadComPletion += HuangMaApiOnEventAllPlanResultLoadComPletion;
            Login.SollaLioApi.EventSoftAdLoadComPlention += HuangMaApiOnEventSoftAdLoadComPlention;
            Login.SollaLioApi.EventPlanResultUserExpired += HuangMaApiOnEventPlanResultUserExpired;
            Login.SollaLioApi.EventCustomerServiceQQLoadComPlention += HuangMaApi_EventCustomerServiceQQLoadComPlention;

            // These two requests are made only after all result handlers above have been attached.
            Login.SollaLioApi.GetSoftAd();
            Login.SollaLioApi.GetCustomerServiceQQ();
        }

        /// <summary>
        /// Builds one button per recharge link, laid out left to right at x = 30 + c × 120 and y =
        /// 693. For example, the third link (c = 2) lands at x = 270. Each URL is stored in Tag for
        /// Bt_Click. The buttons are created here but added to Controls inside Invoke.
        /// </summary>
        private void HuangMaApi_EventBuyRechangeCodeLoadComPletion(List<RechargeLinkList> obj)
        {
            int c = 0;
            obj.ForEach(p =>
            {
                Button bt = new Button()
                {
                    FlatStyle = FlatStyle.Flat,
                    BackColor = Color.Transparent,
                    Size = new Size(110, 25),
                    Location = new Point(30 + c * 120, 693),
                    BackgroundImage = Properties.Resources.bt1_ReCharge,
                    BackgroundImageLayout = ImageLayout.Stretch,
                    ForeColor = Color.Black,
                    Font = new Font("微软雅黑", 10, FontStyle.Bold),
                    TextAlign = ContentAlignment.TopCenter,
                    Tag = p.url,

                    Text = p.title,
                };
                c++;
                bt.FlatAppearance.BorderSize = 0;
                bt.FlatAppearance.MouseDownBackColor = Color.Transparent;
                bt.FlatAppearance.MouseOverBackColor = Color.Transparent;
                bt.Click += Bt_Click;
                bt.MouseDown += Bt_MouseDown1;
                bt.MouseEnter += Bt_MouseEnter1;
                bt.MouseLeave += Bt_MouseLeave1;
                bt.MouseUp += Bt_MouseUp1;

                this.Invoke(new Action(() =>
                {
                    this.Controls.Add(bt);
                }));
            });
        }
        /// <summary>
        /// Opens only absolute http or https links from the button Tag. If the default handler
        /// fails it tries iexplore.exe. If that also fails, it copies the link to the clipboard and
        /// shows a message.
        /// </summary>
        private void Bt_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            string link = bt.Tag.ToString();
            if (!IsWebLink(link)) return;
            try
            {
                Process.Start(link);
            }
            catch
            {
                try
                {
                    Process.Start("iexplore.exe", link);
                }
                catch
                {
                    Clipboard.SetDataObject(link);
                    MessageBox.Show("打开异常！请手动使用浏览器打开，链接已复制到剪贴板！");
                }
            }
        }
        /// <summary>
        /// On release the pointer is still over the button, so the button returns to the hover
        /// image rather than the normal one.
        /// </summary>
        private void Bt_MouseUp1(object sender, MouseEventArgs e)
        {
            Button bt = (Button)sender;
            bt.BackgroundImage = Properties.Resources.bt1_ReCharge_Enter;
        }
        private void Bt_MouseLeave1(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            bt.BackgroundImage = Properties.Resources.bt1_ReCharge;
        }
        private void Bt_MouseEnter1(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            bt.BackgroundImage = Properties.Resources.bt1_ReCharge_Enter;
        }
        private void Bt_MouseDown1(object sender, MouseEventArgs e)
        {
            Button bt = (Button)sender;
            bt.BackgroundImage = Properties.Resources.bt1_ReCharge_Down;
        }

        /// <summary>
        /// Overridable. Its completion handler, HuangMaApiOnEventPlannerLoadComPletion, rebuilds
        /// the planner and plan controls.
        /// </summary>
        protected virtual void LoadPlanner()
        {
            Login.SollaLioApi.EventPlannerLoadComPletion += HuangMaApiOnEventPlannerLoadComPletion;
            Login.SollaLioApi.GetPlanner();
        }

        /// <summary>
        /// Each expired plan name gets a PlanResult whose plan text is the server message.
        /// SetAllPlan then replaces the whole set, so the text box shows that message for every
        /// listed plan.
        /// </summary>
        private void HuangMaApiOnEventPlanResultUserExpired(List<string> planName, string message, bool isAll)
        {
            List<PlanResult> list = new List<PlanResult>();
            foreach (var pn in planName)
            {
                list.Add(new PlanResult { plan = message, planname = pn });
            }

            planData.SetAllPlan(list);
        }

        /// <summary>
        /// Sends BtNo.Text with its leading spaces, for example "   3", together with the currently
        /// checked planner.
        /// </summary>
        protected virtual void LoadNewPlay()
        {
            Login.SollaLioApi.GetHisToryPlanAndNewPlan(BtNo.Text, Planner);
        }

        /// <summary>
        /// Navigates the embedded browser to the first ad's imgpath. An empty list does nothing,
        /// and a null first entry navigates to an empty string. Navigation exceptions are ignored.
        /// </summary>
        protected virtual void HuangMaApiOnEventSoftAdLoadComPlention(List<Softad> data)
        {

            //推送广告自动打开
            BeginInvoke(new Action(() =>
            {
                if (data.Any())
                {
                    try
                    {
                        web1.Navigate(data[0]?.imgpath ?? "");
                    }
                    catch (Exception)
                    {

                    }
                }
            }));
        }


        protected void HuangMaApiOnEventNewLotteryLoadComPletion(nextPlan data)
        {
            this.Invoke(new Action(() =>
            {
                // Keeps only the last three characters of the issue number: "1234567" shows as
                // "567", while "12" stays "12".
                string shortNum = data.num.Count() > 3 ? data.num.Substring(data.num.Length - 3) : data.num;
                lbStage.Text = "当前期号：" + shortNum;

                string[] numbers = data.number.Split(',');
                SetLotteryNum(numbers);
                planNum = data.number;
                planNo = data.num;
                // The sound, the push and the lastplanNo update happen only when the issue number
                // changes. The history request below runs on every callback.
                if (lastplanNo != planNo)
                {

                    if (tipNewPlay)
                    {
                        SoundPlayer sp =
                            new SoundPlayer(Properties.Resources.ResourceManager.GetStream("tip"));
                        sp.Play();
                    }
                    lastplanNo = planNo;
                    //推送
                    push = true;
                    // With no plans selected, no all-plan result will set the text first, so the
                    // push is raised immediately. Otherwise
                    // HuangMaApiOnEventAllPlanResultLoadComPletion raises it after the results
                    // refresh.
                    if (AllPlanRef.Count == 0)
                    {
                        InvokeEventPushQQData();
                        push = false;
                    }
                }

                //获取历史计划
                Login.SollaLioApi.HistoryPlay();
            }));


        }

        /// <summary>
        /// Detaches the previous planner control's handler and clears the panel before building the
        /// new one. The first planer entry is checked, and its plans are loaded, which needs at
        /// least one entry.
        /// </summary>
        protected void HuangMaApiOnEventPlannerLoadComPletion(PlannerAndPlan data)
        {

            if (userControlPlanner != null)
            {
                userControlPlanner.EventPlannerClick -= UserControlMainFromPlannerOnEventPlannerClick;
                panelPlanner.Controls.Clear();
            }

            this.Invoke(new Action(() =>
            {
                userControlPlanner = new UserControl_MainFrom_planner_1W(data);
                userControlPlanner.EventPlannerClick += UserControlMainFromPlannerOnEventPlannerClick;
                userControlPlanner.CheckPlanner(data.planer.First());
                panelPlanner.Controls.Add(userControlPlanner);
                LoadPlanUserControl(data.planer.First(), data);
            }));
        }

        /// <summary>
        /// The arguments are not used. The request reads the current BtNo.Text and Planner instead.
        /// </summary>
        protected void UserControlMainFromPlannerOnEventPlannerClick(string s, PlannerAndPlan plans)
        {
            Login.SollaLioApi.GetPlanResult(BtNo.Text, Planner);
        }

        /// <summary>
        /// Clears the old plan control, builds a new one from the plan names and wires its add,
        /// remove and clear events. It then calls LoadNewPlay so the current draw and plans are
        /// fetched for the new planner.
        /// </summary>
        protected void LoadPlanUserControl(string s, PlannerAndPlan plans)
        {
            panelPlan.Controls.Clear();
            userControlPlan = new UserControl_MainFrom_Plan_1W(plans.planname.ToList());
            userControlPlan.checkPlanList.EventAddItem += CheckPlanListOnEventAddItem;
            userControlPlan.checkPlanList.EventRemoveItem += CheckPlanListOnEventRemoveItem;
            userControlPlan.checkPlanList.EventItemClear += CheckPlanListOnEventItemClear;
            panelPlan.Controls.Add(userControlPlan);
            LoadNewPlay();
        }

        /// <summary>
        /// Called when a different period count is chosen; it re-requests plan results with the new
        /// value.
        /// </summary>
        private void UserControlMainFromPlanOnEventBtNoChange(string s)
        {
            Login.SollaLioApi.GetPlanResult(s, Planner);
        }

        /// <summary>
        /// Empties the local list of selected plan names and tells the API to drop all selected
        /// plans.
        /// </summary>
        private void CheckPlanListOnEventItemClear()
        {
            AllPlanRef.Clear();
            Login.SollaLioApi.RemoveCheckPlanAll();
        }

        /// <summary>
        /// Removes the plan named by the label text from the local list, from planData and from the
        /// API's selection.
        /// </summary>
        private void CheckPlanListOnEventRemoveItem(Control label)
        {
            AllPlanRef.Remove(label.Text);
            planData.Remove(label.Text);
            Login.SollaLioApi.RemoveCheckPlan(label.Text);
        }

        /// <summary>
        /// Records the name locally, then requests just that plan's result. The reply arrives in
        /// HuangMaApiOnEventPlanResultLoadComPletion.
        /// </summary>
        private void CheckPlanListOnEventAddItem(Control label)
        {
            AllPlanRef.Add(label.Text);
            Login.SollaLioApi.GetOnePlanResult(BtNo.Text, Planner, label.Text);
        }
        /// <summary>
        /// A null list is ignored, and only the first result of a non-null list is added to
        /// planData.
        /// </summary>
        protected void HuangMaApiOnEventPlanResultLoadComPletion(List<PlanResult> data, List<string> planName)
        {
            if (data != null)
            {
                planData.Add(data.First());
            }
        }

        /// <summary>
        /// Replaces every displayed plan. If a new issue left push set, the push is raised on the
        /// UI thread and the flag is cleared.
        /// </summary>
        protected void HuangMaApiOnEventAllPlanResultLoadComPletion(List<PlanResult> data)
        {
            planData.SetAllPlan(data);
            if (push)
            {
                BeginInvoke(new Action(() =>
                {
                    InvokeEventPushQQData();
                }));
                push = false;
            }
        }

        #endregion

        protected void HuangMaApiOnEventHistoryPlanLoadCompletion(List<historyPlay> data)
        {
            this.Invoke(new Action(() =>
            {
                listView1.Items.Clear();

                // Widens the number column when the first row has more than five numbers. For
                // example, "1,2,3,4,5" has five numbers and gets 160.
                column2.Width = data.First().number.Split(',').Count() > 5 ? ListViewColumnWidth2 : 160;

                int i = 1;

                foreach (var item in data)
                {

                    ListViewItem row = new ListViewItem
                    {
                        Text = item.num,
                        Font = new Font("微软雅黑", 11),
                        ForeColor = Color.FromArgb(215, 33, 12),
                    };
                    // Odd rows (1, 3, 5 …) get a light background. Even rows keep the default.
                    if (i % 2 == 1) row.BackColor = Color.FromArgb(254, 253, 248);
                    i++;
                    // Needed so the number sub-item keeps its own blue text and row background
                    // instead of the row's red style.
                    row.UseItemStyleForSubItems = false;

                    // An image list with 1×30 images forces each list row to be 30 pixels tall.
                    // Assigning it on every pass has the same effect as assigning it once.
                    ImageList rowHeight = new ImageList
                    {
                        ImageSize = new Size(1, 30)
                    };
                    listView1.SmallImageList = rowHeight;
                    string numberText = null;
                    string[] numbers = item.number.Split(',');
                    foreach (var number in numbers)
                    {
                        // Pads each number to two digits and follows it with a space: "3,12"
                        // becomes "03 12 ".
                        numberText = numberText + number.PadLeft(2, '0') + " ";
                    }
                    row.SubItems.AddRange(
                        new[]
                        {
                            new ListViewItem.ListViewSubItem
                            {
                                Text = numberText, Font = new Font("微软雅黑", 11),
                                ForeColor = Color.FromArgb(49, 66, 144), BackColor = row.BackColor
                            }
                        });
                    listView1.Items.AddRange(new[] { row });
                }
            }));
        }

        /// <summary>
        /// Draws a white frame inset by two pixels. For a 100×30 label, the right and bottom lines
        /// run along x = 98 and y = 28.
        /// </summary>
        private void lbJiHua_Paint(object sender, PaintEventArgs e)
        {
            Label label = sender as Label;
            Pen p = Pens.White;
            e.Graphics.DrawLine(p, 0, 0, 0, label.Height - 2);
            e.Graphics.DrawLine(p, 0, 0, label.Width - 2, 0);

            //下边和右边两条线 
            e.Graphics.DrawLine(p, label.Width - 2, label.Height - 2, 0, label.Height - 2);
            e.Graphics.DrawLine(p, label.Width - 2, label.Height - 2, label.Width - 2, 0);
        }

        /// <summary>
        /// Blocks any new browser window. The link under the pointer is taken from StatusText and
        /// opened externally only if it is an absolute http or https address.
        /// </summary>
        private void web_NewWindow(object sender, CancelEventArgs e)
        {
            e.Cancel = true;

            string link = ((WebBrowser)sender).StatusText;
            if (IsWebLink(link))
            {
                Process.Start(link);
            }
        }

        private void MainFrom_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btMin_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Both strings are computed by the API. This method only copies them into the labels once
        /// a second.
        /// </summary>
        protected void timer1_Tick(object sender, EventArgs e)
        {
            lbLeftUseTime.Text = Login.SollaLioApi.StrReTime;
            lbLeftTime.Text = Login.SollaLioApi.NextPlanLeftTime;
        }

        /// <summary>
        /// Null checks cover a form that closes before the planner or plan controls were ever
        /// created.
        /// </summary>
        protected void ClosingRemoveEvent()
        {
            if (userControlPlanner != null)
                userControlPlanner.EventPlannerClick -= UserControlMainFromPlannerOnEventPlannerClick;
            if (userControlPlan == null) return;
            userControlPlan.checkPlanList.EventAddItem -= CheckPlanListOnEventAddItem;
            userControlPlan.checkPlanList.EventRemoveItem -= CheckPlanListOnEventRemoveItem;
            userControlPlan.checkPlanList.EventItemClear -= CheckPlanListOnEventItemClear;

        }

        private void btClose_MouseEnter(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = Properties.Resources.bt_close_write;
        }

        private void btClose_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = Properties.Resources.btn_close_gray;
        }

        private void btMin_MouseEnter(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = Properties.Resources.bt_min_write;
        }

        private void btMin_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = Properties.Resources.bt_min_gray;
        }

        private void lbShare_MouseEnter(object sender, EventArgs e)
        {
            lbShare.Image = Properties.Resources.Share_Break;
        }

        private void lbShare_MouseLeave(object sender, EventArgs e)
        {
            lbShare.Image = Properties.Resources.Share_Gray;
        }

        private void btRecharge_MouseEnter(object sender, EventArgs e)
        {
            var bt = (Button)sender;
            bt.BackgroundImage = Properties.Resources.bt_Recharge2;
        }


        private void btRecharge_MouseLeave(object sender, EventArgs e)
        {
            var bt = (Button)sender;
            bt.BackgroundImage = Properties.Resources.bt_Recharge;
        }

        private void btRecharge_MouseDown(object sender, MouseEventArgs e)
        {
            var bt = (Button)sender;
            bt.BackgroundImage = Properties.Resources.bt_Recharge;
        }

        private void btChangePassWord_MouseDown(object sender, MouseEventArgs e)
        {
            Button bt = (Button)sender;
            bt.BackgroundImage = Properties.Resources.btDown;
        }

        private void btChangePassWord_MouseEnter(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            bt.BackgroundImage = Properties.Resources.btEnter;
        }

        private void btChangePassWord_MouseLeave(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            bt.BackgroundImage = Properties.Resources.bt;
        }

        private void btChangePassWord_MouseUp(object sender, MouseEventArgs e)
        {
            Button bt = (Button)sender;
            bt.BackgroundImage = Properties.Resources.btEnter;
        }

        /// <summary>
        /// The comparison is by reference, so it works only because the four images are cached in
        /// fields. An image read from Properties.Resources on each access would not match by
        /// reference. Leaving restores the normal variant of whichever state is shown.
        /// </summary>
        private void CboxMusic_MouseLeave(object sender, EventArgs e)
        {
            var cBox = (PictureBox)sender;
            if (cBox.BackgroundImage == NoTipWriter)
            {
                cBox.BackgroundImage = NoTip;
            }
            else
            {
                cBox.BackgroundImage = isTip;
            }
        }

        /// <summary>
        /// Swaps to the highlighted variant of the current state: the off icon becomes NoTipWriter,
        /// and anything else becomes isTipWriter.
        /// </summary>
        private void CboxMusic_MouseEnter(object sender, EventArgs e)
        {
            var cBox = (PictureBox)sender;
            if (cBox.BackgroundImage == NoTip)
            {
                cBox.BackgroundImage = NoTipWriter;
            }
            else
            {
                cBox.BackgroundImage = isTipWriter;
            }
        }

        private void lbShare_Click(object sender, EventArgs e)
        {
            // Gets the share window through GetInstance and shows it with a shadow over this form.
            ShareToQQForm = ShareToQQ.GetInstance();
            NewShadowWindowsForForm.NewShadowWindow(ShareToQQForm, this);
        }

        private void btRecharge_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input is not sent. Otherwise the text goes to the API
            // exactly as typed, without trimming.
            if (!string.IsNullOrEmpty(TextBoxRecharge.Text.Trim()))
                Login.SollaLioApi.rechargeCode(TextBoxRecharge.Text);
        }

        #region 复制

        private void copy_Click(object sender, EventArgs e)
        {
            string content = tbPlanData.SelectedText;
            Clipboard.SetDataObject(content);
        }

        /// <summary>
        /// Renders planData into the text box and shows the hint label only when the text is empty.
        /// Focus is set and the caret moved to the end so the newest lines scroll into view. Any
        /// exception is swallowed.
        /// </summary>
        protected void PlanData_PlanDataChange(PlanData obj)
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    tbPlanData.Text = obj.ToStringToView();

                    if (string.IsNullOrEmpty(tbPlanData.Text))
                    {
                        lbTip.Visible = true;
                    }
                    else
                    {
                        lbTip.Visible = false;
                    }
                    tbPlanData.Focus();      //获取焦点
                    tbPlanData.Select(tbPlanData.TextLength, 0);//光标定位到文本最后
                    tbPlanData.ScrollToCaret();//滚动到光标处
                }));

            }
            catch (Exception)
            {
            }
        }

        private void SelectAll_Click(object sender, EventArgs e)
        {
            tbPlanData.SelectAll();
        }
        /// <summary>
        /// Ctrl+A selects the whole plan text, the same as the context-menu select-all item.
        /// </summary>
        private void TbPlanData_KeyDown(object sender, KeyEventArgs e)
        {
            //如果输入了Ctrl-A，选中文本中的所有内容
            if (e.Control && e.KeyCode == Keys.A)
            {
                tbPlanData.SelectAll();
            }
        }


        #endregion

        #region 设置
        /// <summary>
        /// After the click the pointer is still over the icon, so the highlighted image for the new
        /// state is set.
        /// </summary>
        private void CboxMusic_Click(object sender, EventArgs e)
        {

            if (!tipNewPlay)
            {
                tipNewPlay = true;
                ((PictureBox)sender).BackgroundImage = isTipWriter;
            }
            else
            {
                tipNewPlay = false;
                ((PictureBox)sender).BackgroundImage = NoTipWriter;
            }

        }
        //公式期数设置
        private void btNo_Click(object sender, EventArgs e)
        {
            // Shows a drop-down of period counts under BtNo. The chosen value gets three leading
            // spaces to match the "   3" format. Plan results are re-requested only when the text
            // actually changes, and the popup hosting the control is then closed.
            var drowDown = new UserControl_DrowDown_No();
            drowDown.eventThisCheck += s =>
            {
                s = "   " + s;

                if (BtNo.Text != s) UserControlMainFromPlanOnEventBtNoChange(s);
                BtNo.Text = s;
                ((Popup)drowDown.Parent).Close();
            };


            Popup pp = new Popup(drowDown);
            pp.Show(this, new Point(BtNo.Location.X, BtNo.Location.Y + BtNo.Size.Height));
        }

        /// <summary>
        /// Cached once so the hover handlers can compare images by reference.
        /// </summary>
        private Image isTip = Properties.Resources.消息提示音;
        private Image isTipWriter = Properties.Resources.消息提示音writer;
        private Image NoTip = Properties.Resources.关闭提示音;
        private Image NoTipWriter = Properties.Resources.关闭提示音writer;
        #endregion

        /// <summary>
        /// BeginInvoke queues the work and returns at once, so the API call that raised this notice
        /// does not wait for the message box.
        /// </summary>
        protected void userDueHandle()
        {
            // Queued onto the UI thread. The message is shown over the main form, and then the
            // main form and the login form close.
            this.BeginInvoke(new Action(() =>
            {
                MessageBox.Show("检测到重复登录，自动退出！");
                Close();
                Login.login.Close();
            }));
        }



        /// <summary>
        /// Does nothing when no subscriber is attached.
        /// </summary>
        private void InvokeEventPushQQData()
        {
            eventPushQQData?.Invoke();
        }

        /// <summary>
        /// Detaches the API handlers so the API's events no longer reference this form. It then
        /// exits the login session, disposes the refresh timer, detaches the user-control handlers
        /// and closes the login form.
        /// </summary>
        private void MainFromBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            Login.SollaLioApi.EventPlannerLoadComPletion -= HuangMaApiOnEventPlannerLoadComPletion;
            Login.SollaLioApi.EventHistoryPlanLoadCompletion -= HuangMaApiOnEventHistoryPlanLoadCompletion;
            Login.SollaLioApi.EventNewLotteryLoadComPletion -= HuangMaApiOnEventNewLotteryLoadComPletion;
            Login.SollaLioApi.EventPlanResultLoadComPletion -=
                HuangMaApiOnEventPlanResultLoadComPletion;
            Login.SollaLioApi.EventAllPlanResultLoadComPletion -= HuangMaApiOnEventAllPlanResultLoadComPletion;
            Login.SollaLioApi.EventSoftAdLoadComPlention -= HuangMaApiOnEventSoftAdLoadComPlention;
            Login.SollaLioApi.EventPlanResultUserExpired -= HuangMaApiOnEventPlanResultUserExpired;

            Login.SollaLioApi.eventUserDueHandle -= userDueHandle;
            Login.SollaLioApi.ExitLogin();
            timer1sTick.Dispose();
            ClosingRemoveEvent();
            Login.login.Close();

        }

        /// <summary>
        /// Overridable title, used for the window Text and, with the version appended, for lbTap.
        /// </summary>
        public virtual string GetFromName()
        {
            return "好运来计划软件";
        }


        /// <summary>
        /// Disposes the previous balls before adding new 58×58 labels. Spacing is 50 for more than
        /// five numbers, otherwise 70. Five numbers land at x = 267, 337, 407, 477 and 547.
        /// </summary>
        public virtual void SetLotteryNum(string[] numbers)
        {
            allLable.ForEach(i => i.Dispose());
            allLable.Clear();
            int offset = 0;

            int spacing = numbers.Count() > 5 ? 50 : 70;


            foreach (var v in numbers)
            {
                Label lb = new Label()
                {
                    Size = new Size(58, 58),
                    Location = new Point(NumPoint.X + offset, NumPoint.Y),
                    BackgroundImage = demo1W.Properties.Resources.RedPoint,
                    BackgroundImageLayout = ImageLayout.Stretch,
                    BackColor = Color.Transparent,
                    Text = v,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font("微软雅黑", 17),
                    ForeColor = Color.White
                };
                offset += spacing;
                Controls.Add(lb);

                allLable.Add(lb);
            }

        }

        #region 无边框窗口移动

        /// <summary>

        /// 设置点击位置

        /// </summary> 
        Point m_offset;

        /// <summary>
        /// True while the left button is up. MainFormBase_MouseMove moves the window only while
        /// this is false.
        /// </summary>
        private bool m_mouseUp = true;
        private void MainFormBase_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left != e.Button) return;
            Point PointStartPosition = this.PointToScreen(e.Location);
            // Stores the press point relative to the form's top-left in screen coordinates. With
            // the form at (100,100) and a press at screen (150,120), the offset is (50,20).
            m_offset = new Point(PointStartPosition.X - this.Left, PointStartPosition.Y - this.Top);
            m_mouseUp = false;
        }

        private void MainFormBase_MouseUp(object sender, MouseEventArgs e)
        {
            m_mouseUp = true;
        }

        private void MainFormBase_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_mouseUp) return;
            //点击的位置和鼠标相对活动窗体的位置保持不变

            Point mousePosition = Control.MousePosition;

            // Keeps that offset fixed: with offset (50,20) and the mouse at (300,200), the form
            // moves to (250,180).
            this.Location = new Point(mousePosition.X - m_offset.X, mousePosition.Y - m_offset.Y);
        }
        #endregion

        /// <summary>
        /// Restores the label's original caption once the pointer leaves after a copy.
        /// </summary>
        private void LbCopy_MouseLeave(object sender, EventArgs e)
        {
            var lb = (Label)sender;
            lb.Text = "一键复制";
        }

        /// <summary>
        /// Copies all plan text, not just the selection, and shows a confirmation until the pointer
        /// leaves.
        /// </summary>
        private void LbCopy_Click(object sender, EventArgs e)
        {
            //把计划复制到剪贴板
            string content = tbPlanData.Text;
            Clipboard.SetDataObject(content);
            var lb = (Label)sender;
            lb.Text = "复制完成！";
        }

        private void btChangePassWord_Click(object sender, EventArgs e)
        {
            NewShadowWindowsForForm.NewWindow<ChangePassword>(this);
        }

        private void btReadMePushGroup_Click(object sender, EventArgs e)
        {
            // Shows the value of the server config entry whose key is "GroupSendReadMe".
            MessageBox.Show(UserConfig.ServerConfigs.Find(i => i.key == "GroupSendReadMe").value);
        }

        #region 绿色链接颜色设置
        private static bool IsWebLink(string link)
        {
            Uri uri;
            return Uri.TryCreate(link, UriKind.Absolute, out uri)
                   && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// Same fallback chain as Bt_Click: default handler, then iexplore.exe, then clipboard plus
        /// a message.
        /// </summary>
        private static void StartLink(string link)
        {
            if (!IsWebLink(link)) return;
            try
            {
                Process.Start(link);
            }
            catch
            {
                try
                {
                    Process.Start("iexplore.exe", link);
                }
                catch
                {
                    Clipboard.SetDataObject(link);
                    MessageBox.Show("打开异常！请手动使用浏览器打开，链接已复制到剪贴板！");
                }
            }
        }

        private void llabQGroup_Click(object sender, EventArgs e)
        {
            LinkLabel link = sender as LinkLabel;
            // Opens the data of the first link, which the customer-service handler adds.
            StartLink(link.Links[0].LinkData.ToString());
        }

        #endregion
        protected void HuangMaApi_EventCustomerServiceQQLoadComPlention(CustomerServiceQQ data)
        {


            try
            {
                // llabQGroup is placed just right of LbQQ, using LbQQ's width after its new text
                // is set. Each call adds another link covering characters 0 to 100 with the given
                // url.
                BeginInvoke(new Action(() =>
                {
                    LbQQ.Text = data.title + data.qq;
                    llabQGroup.Text = "QQ群：" + data.Qgroup;
                    llabQGroup.Location = new Point(LbQQ.Location.X + LbQQ.Size.Width, LbQQ.Location.Y);
                    llabQGroup.Links.Add(0, 100, data.url);
                }));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Explicit interface implementation that simply shows the form through Form.Show.
        /// </summary>
        void IFormVersion.Show() => base.Show();
    }
}
