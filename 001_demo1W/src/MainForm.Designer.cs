using demo1W.Control_From;
using demo1W.Control_From._1W;
using WindowsFormsControlLibrary控件库;

namespace demo1W
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.web1 = new System.Windows.Forms.WebBrowser();
            this.lbStage = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbLeftTime = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.Num = new System.Windows.Forms.ColumnHeader();
            this.Number = new System.Windows.Forms.ColumnHeader();
            this.column = new System.Windows.Forms.ColumnHeader();
            this.copyMenuItem = new System.Windows.Forms.ContextMenuStrip();
            this.copy = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.btMin = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cboxMusic = new System.Windows.Forms.PictureBox();
            this.lbName = new System.Windows.Forms.Label();
            this.lbLeftUseTime = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer();
            this.lbTap = new System.Windows.Forms.Label();
            this.lbShare = new System.Windows.Forms.Label();
            this.btRecharge = new System.Windows.Forms.Button();
            this.lbTip = new System.Windows.Forms.Label();
            this.lbPushing = new System.Windows.Forms.Label();
            this.LbQQ = new System.Windows.Forms.Label();
            this.llabQGroup = new System.Windows.Forms.LinkLabel();
            this.tbPlanData = new System.Windows.Forms.TextBox();
            this.lbCopy = new System.Windows.Forms.Label();
            this.panelPlan = new System.Windows.Forms.Panel();
            this.BtNo = new System.Windows.Forms.Button();
            this.lbN0 = new System.Windows.Forms.Label();
            this.btChangePassWord = new System.Windows.Forms.Button();
            this.lbLotteryName = new System.Windows.Forms.Label();
            this.doubleBufferPanel2 = new demo1W.Control_From.DoubleBufferPanel();
            this.TextBoxRecharge = new WindowsFormsControlLibrary控件库.Water_Mark_TextBox();
            this.panelPlanner = new demo1W.Control_From.DoubleBufferPanel();
            this.btReadMePushGroup = new System.Windows.Forms.Button();
            this.copyMenuItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboxMusic)).BeginInit();
            this.doubleBufferPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // web1
            // 
            this.web1.AllowNavigation = false;
            this.web1.AllowWebBrowserDrop = false;
            this.web1.IsWebBrowserContextMenuEnabled = false;
            this.web1.Location = new System.Drawing.Point(962, 39);
            this.web1.MinimumSize = new System.Drawing.Size(20, 20);
            this.web1.Name = "web1";
            this.web1.ScrollBarsEnabled = false;
            this.web1.Size = new System.Drawing.Size(226, 641);
            this.web1.TabIndex = 22;
            this.web1.TabStop = false;
            this.web1.WebBrowserShortcutsEnabled = false;
            this.web1.NewWindow += new System.ComponentModel.CancelEventHandler(this.web_NewWindow);
            // 
            // lbStage
            // 
            this.lbStage.BackColor = System.Drawing.Color.Transparent;
            this.lbStage.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbStage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbStage.Location = new System.Drawing.Point(422, 59);
            this.lbStage.Name = "lbStage";
            this.lbStage.Size = new System.Drawing.Size(243, 21);
            this.lbStage.TabIndex = 5;
            this.lbStage.Text = "第--------期";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(805, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(122, 21);
            this.label4.TabIndex = 6;
            this.label4.Text = "开奖剩余时间";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbLeftTime
            // 
            this.lbLeftTime.BackColor = System.Drawing.Color.Transparent;
            this.lbLeftTime.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbLeftTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(124)))), ((int)(((byte)(223)))));
            this.lbLeftTime.Location = new System.Drawing.Point(812, 106);
            this.lbLeftTime.Name = "lbLeftTime";
            this.lbLeftTime.Size = new System.Drawing.Size(109, 27);
            this.lbLeftTime.TabIndex = 7;
            this.lbLeftTime.Text = "00:00";
            this.lbLeftTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Num,
            this.Number});
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView1.Location = new System.Drawing.Point(10, 241);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(226, 442);
            this.listView1.TabIndex = 10;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // Num
            // 
            this.Num.Width = 80;
            // 
            // Number
            // 
            this.Number.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Number.Width = 140;
            // 
            // column
            // 
            this.column.Width = 680;
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copy,
            this.selectAll});
            this.copyMenuItem.Name = "全选";
            this.copyMenuItem.Size = new System.Drawing.Size(101, 48);
            // 
            // copy
            // 
            this.copy.Name = "copy";
            this.copy.Size = new System.Drawing.Size(100, 22);
            this.copy.Text = "复制";
            this.copy.Click += new System.EventHandler(this.copy_Click);
            // 
            // selectAll
            // 
            this.selectAll.Name = "selectAll";
            this.selectAll.Size = new System.Drawing.Size(100, 22);
            this.selectAll.Text = "全选";
            this.selectAll.Click += new System.EventHandler(this.SelectAll_Click);
            // 
            // btMin
            // 
            this.btMin.BackColor = System.Drawing.Color.Transparent;
            this.btMin.BackgroundImage = global::demo1W.Properties.Resources.bt_min_gray;
            this.btMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btMin.FlatAppearance.BorderSize = 0;
            this.btMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btMin.Location = new System.Drawing.Point(1111, 9);
            this.btMin.Name = "btMin";
            this.btMin.Size = new System.Drawing.Size(35, 23);
            this.btMin.TabIndex = 13;
            this.btMin.UseVisualStyleBackColor = false;
            this.btMin.Click += new System.EventHandler(this.btMin_Click);
            this.btMin.MouseEnter += new System.EventHandler(this.btMin_MouseEnter);
            this.btMin.MouseLeave += new System.EventHandler(this.btMin_MouseLeave);
            // 
            // btClose
            // 
            this.btClose.BackColor = System.Drawing.Color.Transparent;
            this.btClose.BackgroundImage = global::demo1W.Properties.Resources.btn_close_gray;
            this.btClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btClose.FlatAppearance.BorderSize = 0;
            this.btClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btClose.Location = new System.Drawing.Point(1153, 9);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(35, 23);
            this.btClose.TabIndex = 14;
            this.btClose.UseVisualStyleBackColor = false;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            this.btClose.MouseEnter += new System.EventHandler(this.btClose_MouseEnter);
            this.btClose.MouseLeave += new System.EventHandler(this.btClose_MouseLeave);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(1082, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(1, 20);
            this.label3.TabIndex = 15;
            // 
            // cboxMusic
            // 
            this.cboxMusic.BackColor = System.Drawing.Color.Transparent;
            this.cboxMusic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cboxMusic.Location = new System.Drawing.Point(1045, 9);
            this.cboxMusic.Name = "cboxMusic";
            this.cboxMusic.Size = new System.Drawing.Size(21, 21);
            this.cboxMusic.TabIndex = 28;
            this.cboxMusic.TabStop = false;
            this.cboxMusic.Tag = false;
            this.cboxMusic.Click += new System.EventHandler(this.CboxMusic_Click);
            this.cboxMusic.MouseEnter += new System.EventHandler(this.CboxMusic_MouseEnter);
            this.cboxMusic.MouseLeave += new System.EventHandler(this.CboxMusic_MouseLeave);
            // 
            // lbName
            // 
            this.lbName.BackColor = System.Drawing.Color.Transparent;
            this.lbName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.lbName.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbName.Location = new System.Drawing.Point(95, 71);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(114, 25);
            this.lbName.TabIndex = 17;
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbLeftUseTime
            // 
            this.lbLeftUseTime.BackColor = System.Drawing.Color.Transparent;
            this.lbLeftUseTime.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbLeftUseTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.lbLeftUseTime.Location = new System.Drawing.Point(112, 106);
            this.lbLeftUseTime.Name = "lbLeftUseTime";
            this.lbLeftUseTime.Size = new System.Drawing.Size(122, 23);
            this.lbLeftUseTime.TabIndex = 19;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lbTap
            // 
            this.lbTap.AutoSize = true;
            this.lbTap.BackColor = System.Drawing.Color.Transparent;
            this.lbTap.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTap.ForeColor = System.Drawing.Color.Transparent;
            this.lbTap.Location = new System.Drawing.Point(6, 5);
            this.lbTap.Name = "lbTap";
            this.lbTap.Size = new System.Drawing.Size(38, 21);
            this.lbTap.TabIndex = 20;
            this.lbTap.Text = "Tap";
            // 
            // lbShare
            // 
            this.lbShare.BackColor = System.Drawing.Color.Transparent;
            this.lbShare.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbShare.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.lbShare.Image = global::demo1W.Properties.Resources.Share_Gray;
            this.lbShare.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbShare.Location = new System.Drawing.Point(832, 469);
            this.lbShare.Name = "lbShare";
            this.lbShare.Size = new System.Drawing.Size(55, 23);
            this.lbShare.TabIndex = 21;
            this.lbShare.Text = "分享";
            this.lbShare.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbShare.Click += new System.EventHandler(this.lbShare_Click);
            this.lbShare.MouseEnter += new System.EventHandler(this.lbShare_MouseEnter);
            this.lbShare.MouseLeave += new System.EventHandler(this.lbShare_MouseLeave);
            // 
            // btRecharge
            // 
            this.btRecharge.BackColor = System.Drawing.Color.Transparent;
            this.btRecharge.BackgroundImage = global::demo1W.Properties.Resources.bt_Recharge;
            this.btRecharge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btRecharge.FlatAppearance.BorderSize = 0;
            this.btRecharge.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btRecharge.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btRecharge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btRecharge.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btRecharge.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(66)))), ((int)(((byte)(144)))));
            this.btRecharge.Location = new System.Drawing.Point(997, 692);
            this.btRecharge.Name = "btRecharge";
            this.btRecharge.Size = new System.Drawing.Size(104, 26);
            this.btRecharge.TabIndex = 25;
            this.btRecharge.Text = "充值";
            this.btRecharge.UseVisualStyleBackColor = false;
            this.btRecharge.Click += new System.EventHandler(this.btRecharge_Click);
            this.btRecharge.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btRecharge_MouseDown);
            this.btRecharge.MouseEnter += new System.EventHandler(this.btRecharge_MouseEnter);
            this.btRecharge.MouseLeave += new System.EventHandler(this.btRecharge_MouseLeave);
            // 
            // lbTip
            // 
            this.lbTip.AutoSize = true;
            this.lbTip.BackColor = System.Drawing.Color.Transparent;
            this.lbTip.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTip.Location = new System.Drawing.Point(264, 475);
            this.lbTip.Name = "lbTip";
            this.lbTip.Size = new System.Drawing.Size(128, 17);
            this.lbTip.TabIndex = 26;
            this.lbTip.Text = "请选择您需要的计划！";
            // 
            // lbPushing
            // 
            this.lbPushing.BackColor = System.Drawing.Color.Transparent;
            this.lbPushing.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPushing.ForeColor = System.Drawing.Color.DarkBlue;
            this.lbPushing.Location = new System.Drawing.Point(737, 469);
            this.lbPushing.Name = "lbPushing";
            this.lbPushing.Size = new System.Drawing.Size(89, 23);
            this.lbPushing.TabIndex = 27;
            this.lbPushing.Text = "自动群发中...";
            this.lbPushing.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPushing.Visible = false;
            // 
            // LbQQ
            // 
            this.LbQQ.AutoSize = true;
            this.LbQQ.BackColor = System.Drawing.Color.Transparent;
            this.LbQQ.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LbQQ.ForeColor = System.Drawing.Color.White;
            this.LbQQ.Location = new System.Drawing.Point(520, 9);
            this.LbQQ.Name = "LbQQ";
            this.LbQQ.Size = new System.Drawing.Size(0, 20);
            this.LbQQ.TabIndex = 29;
            // 
            // llabQGroup
            // 
            this.llabQGroup.AutoSize = true;
            this.llabQGroup.BackColor = System.Drawing.Color.Transparent;
            this.llabQGroup.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.llabQGroup.ForeColor = System.Drawing.Color.White;
            this.llabQGroup.LinkColor = System.Drawing.Color.Black;
            this.llabQGroup.Location = new System.Drawing.Point(899, 45);
            this.llabQGroup.Name = "llabQGroup";
            this.llabQGroup.Size = new System.Drawing.Size(0, 20);
            this.llabQGroup.TabIndex = 64;
            this.llabQGroup.Click += new System.EventHandler(this.llabQGroup_Click);
            // 
            // tbPlanData
            // 
            this.tbPlanData.BackColor = System.Drawing.Color.White;
            this.tbPlanData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPlanData.ContextMenuStrip = this.copyMenuItem;
            this.tbPlanData.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbPlanData.Location = new System.Drawing.Point(252, 469);
            this.tbPlanData.Multiline = true;
            this.tbPlanData.Name = "tbPlanData";
            this.tbPlanData.ReadOnly = true;
            this.tbPlanData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbPlanData.Size = new System.Drawing.Size(695, 211);
            this.tbPlanData.TabIndex = 31;
            this.tbPlanData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbPlanData_KeyDown);
            // 
            // lbCopy
            // 
            this.lbCopy.BackColor = System.Drawing.Color.Transparent;
            this.lbCopy.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbCopy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(195)))), ((int)(((byte)(212)))));
            this.lbCopy.Location = new System.Drawing.Point(832, 657);
            this.lbCopy.Name = "lbCopy";
            this.lbCopy.Size = new System.Drawing.Size(72, 23);
            this.lbCopy.TabIndex = 30;
            this.lbCopy.Text = "一键复制";
            this.lbCopy.Click += new System.EventHandler(this.LbCopy_Click);
            this.lbCopy.MouseLeave += new System.EventHandler(this.LbCopy_MouseLeave);
            // 
            // panelPlan
            // 
            this.panelPlan.BackColor = System.Drawing.Color.Transparent;
            this.panelPlan.Location = new System.Drawing.Point(252, 309);
            this.panelPlan.Name = "panelPlan";
            this.panelPlan.Size = new System.Drawing.Size(695, 143);
            this.panelPlan.TabIndex = 33;
            // 
            // BtNo
            // 
            this.BtNo.BackgroundImage = global::demo1W.Properties.Resources.DropDown2;
            this.BtNo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtNo.FlatAppearance.BorderSize = 0;
            this.BtNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtNo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtNo.Location = new System.Drawing.Point(827, 163);
            this.BtNo.Name = "BtNo";
            this.BtNo.Size = new System.Drawing.Size(60, 24);
            this.BtNo.TabIndex = 35;
            this.BtNo.Text = "   3";
            this.BtNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtNo.UseVisualStyleBackColor = true;
            this.BtNo.Click += new System.EventHandler(this.btNo_Click);
            // 
            // lbN0
            // 
            this.lbN0.AutoSize = true;
            this.lbN0.BackColor = System.Drawing.Color.White;
            this.lbN0.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbN0.Location = new System.Drawing.Point(739, 167);
            this.lbN0.Name = "lbN0";
            this.lbN0.Size = new System.Drawing.Size(92, 17);
            this.lbN0.TabIndex = 34;
            this.lbN0.Text = "公式期数设置：";
            // 
            // btChangePassWord
            // 
            this.btChangePassWord.BackgroundImage = global::demo1W.Properties.Resources.bt;
            this.btChangePassWord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btChangePassWord.FlatAppearance.BorderSize = 0;
            this.btChangePassWord.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btChangePassWord.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btChangePassWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btChangePassWord.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btChangePassWord.ForeColor = System.Drawing.Color.White;
            this.btChangePassWord.Location = new System.Drawing.Point(69, 139);
            this.btChangePassWord.Name = "btChangePassWord";
            this.btChangePassWord.Size = new System.Drawing.Size(87, 25);
            this.btChangePassWord.TabIndex = 37;
            this.btChangePassWord.Text = "修改密码";
            this.btChangePassWord.UseVisualStyleBackColor = true;
            this.btChangePassWord.Click += new System.EventHandler(this.btChangePassWord_Click);
            this.btChangePassWord.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btChangePassWord_MouseDown);
            this.btChangePassWord.MouseEnter += new System.EventHandler(this.btChangePassWord_MouseEnter);
            this.btChangePassWord.MouseLeave += new System.EventHandler(this.btChangePassWord_MouseLeave);
            this.btChangePassWord.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btChangePassWord_MouseUp);
            // 
            // lbLotteryName
            // 
            this.lbLotteryName.BackColor = System.Drawing.Color.Transparent;
            this.lbLotteryName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbLotteryName.Image = global::demo1W.Properties.Resources.down_square_writer;
            this.lbLotteryName.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbLotteryName.Location = new System.Drawing.Point(250, 39);
            this.lbLotteryName.Name = "lbLotteryName";
            this.lbLotteryName.Size = new System.Drawing.Size(136, 28);
            this.lbLotteryName.TabIndex = 38;
            this.lbLotteryName.Text = "LotteryName";
            this.lbLotteryName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // doubleBufferPanel2
            // 
            this.doubleBufferPanel2.BackColor = System.Drawing.Color.Transparent;
            this.doubleBufferPanel2.BackgroundImage = global::demo1W.Properties.Resources.TbReCharge;
            this.doubleBufferPanel2.Controls.Add(this.TextBoxRecharge);
            this.doubleBufferPanel2.Location = new System.Drawing.Point(777, 692);
            this.doubleBufferPanel2.Name = "doubleBufferPanel2";
            this.doubleBufferPanel2.Size = new System.Drawing.Size(201, 26);
            this.doubleBufferPanel2.TabIndex = 36;
            // 
            // TextBoxRecharge
            // 
            this.TextBoxRecharge.BackColor = System.Drawing.Color.White;
            this.TextBoxRecharge.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBoxRecharge.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TextBoxRecharge.Location = new System.Drawing.Point(13, 3);
            this.TextBoxRecharge.MaxLength = 20;
            this.TextBoxRecharge.Name = "TextBoxRecharge";
            this.TextBoxRecharge.Size = new System.Drawing.Size(177, 22);
            this.TextBoxRecharge.TabIndex = 11;
            this.TextBoxRecharge.WaterText = "输入充值码";
            // 
            // panelPlanner
            // 
            this.panelPlanner.Location = new System.Drawing.Point(252, 218);
            this.panelPlanner.Name = "panelPlanner";
            this.panelPlanner.Size = new System.Drawing.Size(695, 60);
            this.panelPlanner.TabIndex = 0;
            // 
            // btReadMePushGroup
            // 
            this.btReadMePushGroup.BackgroundImage = global::demo1W.Properties.Resources.shuomingD;
            this.btReadMePushGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btReadMePushGroup.FlatAppearance.BorderSize = 0;
            this.btReadMePushGroup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btReadMePushGroup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btReadMePushGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btReadMePushGroup.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btReadMePushGroup.Location = new System.Drawing.Point(894, 471);
            this.btReadMePushGroup.Name = "btReadMePushGroup";
            this.btReadMePushGroup.Size = new System.Drawing.Size(20, 20);
            this.btReadMePushGroup.TabIndex = 64;
            this.btReadMePushGroup.UseVisualStyleBackColor = true;
            this.btReadMePushGroup.Click += new System.EventHandler(this.btReadMePushGroup_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::demo1W.Properties.Resources.MainFromBackGround;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1200, 720);
            this.Controls.Add(this.btReadMePushGroup);
            this.Controls.Add(this.lbLotteryName);
            this.Controls.Add(this.btChangePassWord);
            this.Controls.Add(this.doubleBufferPanel2);
            this.Controls.Add(this.panelPlanner);
            this.Controls.Add(this.BtNo);
            this.Controls.Add(this.lbN0);
            this.Controls.Add(this.panelPlan);
            this.Controls.Add(this.lbPushing);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.lbTip);
            this.Controls.Add(this.btRecharge);
            this.Controls.Add(this.web1);
            this.Controls.Add(this.lbShare);
            this.Controls.Add(this.lbTap);
            this.Controls.Add(this.lbLeftUseTime);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboxMusic);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btMin);
            this.Controls.Add(this.lbLeftTime);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbStage);
            this.Controls.Add(this.LbQQ);
            this.Controls.Add(this.llabQGroup);
            this.Controls.Add(this.lbCopy);
            this.Controls.Add(this.tbPlanData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainFrom_FormClosed);
            this.Load += new System.EventHandler(this.MainFrom_Load);
            this.copyMenuItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboxMusic)).EndInit();
            this.doubleBufferPanel2.ResumeLayout(false);
            this.doubleBufferPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        protected System.Windows.Forms.Label lbStage;
        protected System.Windows.Forms.Label label4;
        protected System.Windows.Forms.Label lbLeftTime;
        protected System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader Num;
        private System.Windows.Forms.ColumnHeader Number;
        private System.Windows.Forms.ColumnHeader column;
        private System.Windows.Forms.Button btMin;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox cboxMusic;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbLeftUseTime;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lbTap;
        protected System.Windows.Forms.Label lbShare;
        private System.Windows.Forms.Button btRecharge;
        protected System.Windows.Forms.WebBrowser web1;
        private System.Windows.Forms.ToolStripMenuItem copy;
        private System.Windows.Forms.ToolStripMenuItem selectAll;
        private System.Windows.Forms.ContextMenuStrip copyMenuItem;
        protected System.Windows.Forms.Label lbTip;
        protected System.Windows.Forms.Label lbPushing;
        protected System.Windows.Forms.Label LbQQ;
        private System.Windows.Forms.LinkLabel llabQGroup;
        protected System.Windows.Forms.TextBox tbPlanData;
        private System.Windows.Forms.Label lbCopy;
        private System.Windows.Forms.Panel panelPlan;
        protected System.Windows.Forms.Button BtNo;
        private System.Windows.Forms.Label lbN0;
        private DoubleBufferPanel panelPlanner;
        private Water_Mark_TextBox TextBoxRecharge;
        private DoubleBufferPanel doubleBufferPanel2;
        private System.Windows.Forms.Button btChangePassWord;
        protected System.Windows.Forms.Label lbLotteryName;
        private System.Windows.Forms.Button btReadMePushGroup;
    }
}
