namespace demo1W
{
    partial class ShareToQQ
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
            this.tbShare = new System.Windows.Forms.TextBox();
            this.btCopy = new System.Windows.Forms.Button();
            this.cbPush = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // tbShare
            // 
            this.tbShare.BackColor = System.Drawing.Color.White;
            this.tbShare.Location = new System.Drawing.Point(12, 12);
            this.tbShare.Multiline = true;
            this.tbShare.Name = "tbShare";
            this.tbShare.ReadOnly = true;
            this.tbShare.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbShare.Size = new System.Drawing.Size(560, 300);
            this.tbShare.TabIndex = 0;
            // 
            // btCopy
            // 
            this.btCopy.Location = new System.Drawing.Point(472, 322);
            this.btCopy.Name = "btCopy";
            this.btCopy.Size = new System.Drawing.Size(100, 28);
            this.btCopy.TabIndex = 1;
            this.btCopy.Text = "复制";
            this.btCopy.UseVisualStyleBackColor = true;
            this.btCopy.Click += new System.EventHandler(this.btCopy_Click);
            // 
            // cbPush
            // 
            this.cbPush.AutoSize = true;
            this.cbPush.Location = new System.Drawing.Point(12, 328);
            this.cbPush.Name = "cbPush";
            this.cbPush.TabIndex = 2;
            this.cbPush.Text = "开奖后自动复制到剪贴板";
            this.cbPush.UseVisualStyleBackColor = true;
            this.cbPush.CheckedChanged += new System.EventHandler(this.cbPush_CheckedChanged);
            // 
            // ShareToQQ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this.cbPush);
            this.Controls.Add(this.btCopy);
            this.Controls.Add(this.tbShare);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShareToQQ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "分享到QQ群";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox tbShare;
        private System.Windows.Forms.Button btCopy;
        private System.Windows.Forms.CheckBox cbPush;
    }
}
