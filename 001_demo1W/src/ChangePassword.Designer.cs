namespace demo1W
{
    partial class ChangePassword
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
            this.lbOldPassWord = new System.Windows.Forms.Label();
            this.lbNewPassWord = new System.Windows.Forms.Label();
            this.lbRePassWord = new System.Windows.Forms.Label();
            this.tbOldPassWord = new System.Windows.Forms.TextBox();
            this.tbNewPassWord = new System.Windows.Forms.TextBox();
            this.tbRePassWord = new System.Windows.Forms.TextBox();
            this.btOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbOldPassWord
            // 
            this.lbOldPassWord.AutoSize = true;
            this.lbOldPassWord.Location = new System.Drawing.Point(30, 33);
            this.lbOldPassWord.Name = "lbOldPassWord";
            this.lbOldPassWord.Text = "原密码：";
            // 
            // lbNewPassWord
            // 
            this.lbNewPassWord.AutoSize = true;
            this.lbNewPassWord.Location = new System.Drawing.Point(30, 68);
            this.lbNewPassWord.Name = "lbNewPassWord";
            this.lbNewPassWord.Text = "新密码：";
            // 
            // lbRePassWord
            // 
            this.lbRePassWord.AutoSize = true;
            this.lbRePassWord.Location = new System.Drawing.Point(30, 103);
            this.lbRePassWord.Name = "lbRePassWord";
            this.lbRePassWord.Text = "重复密码：";
            // 
            // tbOldPassWord
            // 
            this.tbOldPassWord.Location = new System.Drawing.Point(105, 30);
            this.tbOldPassWord.Name = "tbOldPassWord";
            this.tbOldPassWord.PasswordChar = '*';
            this.tbOldPassWord.Size = new System.Drawing.Size(160, 21);
            this.tbOldPassWord.TabIndex = 0;
            // 
            // tbNewPassWord
            // 
            this.tbNewPassWord.Location = new System.Drawing.Point(105, 65);
            this.tbNewPassWord.Name = "tbNewPassWord";
            this.tbNewPassWord.PasswordChar = '*';
            this.tbNewPassWord.Size = new System.Drawing.Size(160, 21);
            this.tbNewPassWord.TabIndex = 1;
            // 
            // tbRePassWord
            // 
            this.tbRePassWord.Location = new System.Drawing.Point(105, 100);
            this.tbRePassWord.Name = "tbRePassWord";
            this.tbRePassWord.PasswordChar = '*';
            this.tbRePassWord.Size = new System.Drawing.Size(160, 21);
            this.tbRePassWord.TabIndex = 2;
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(105, 140);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(160, 28);
            this.btOk.TabIndex = 3;
            this.btOk.Text = "确定";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // ChangePassword
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 195);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.tbRePassWord);
            this.Controls.Add(this.tbNewPassWord);
            this.Controls.Add(this.tbOldPassWord);
            this.Controls.Add(this.lbRePassWord);
            this.Controls.Add(this.lbNewPassWord);
            this.Controls.Add(this.lbOldPassWord);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改密码";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ChangePassword_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbOldPassWord;
        private System.Windows.Forms.Label lbNewPassWord;
        private System.Windows.Forms.Label lbRePassWord;
        private System.Windows.Forms.TextBox tbOldPassWord;
        private System.Windows.Forms.TextBox tbNewPassWord;
        private System.Windows.Forms.TextBox tbRePassWord;
        private System.Windows.Forms.Button btOk;
    }
}
