namespace demo1W
{
    partial class Recharge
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
            this.lbRechargeCode = new System.Windows.Forms.Label();
            this.tbRechargeCode = new System.Windows.Forms.TextBox();
            this.btRecharge = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbRechargeCode
            // 
            this.lbRechargeCode.AutoSize = true;
            this.lbRechargeCode.Location = new System.Drawing.Point(30, 33);
            this.lbRechargeCode.Name = "lbRechargeCode";
            this.lbRechargeCode.Text = "充值码：";
            // 
            // tbRechargeCode
            // 
            this.tbRechargeCode.Location = new System.Drawing.Point(95, 30);
            this.tbRechargeCode.MaxLength = 20;
            this.tbRechargeCode.Name = "tbRechargeCode";
            this.tbRechargeCode.Size = new System.Drawing.Size(170, 21);
            this.tbRechargeCode.TabIndex = 0;
            // 
            // btRecharge
            // 
            this.btRecharge.Location = new System.Drawing.Point(95, 70);
            this.btRecharge.Name = "btRecharge";
            this.btRecharge.Size = new System.Drawing.Size(170, 28);
            this.btRecharge.TabIndex = 1;
            this.btRecharge.Text = "充值";
            this.btRecharge.UseVisualStyleBackColor = true;
            this.btRecharge.Click += new System.EventHandler(this.btRecharge_Click);
            // 
            // Recharge
            // 
            this.AcceptButton = this.btRecharge;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 125);
            this.Controls.Add(this.btRecharge);
            this.Controls.Add(this.tbRechargeCode);
            this.Controls.Add(this.lbRechargeCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Recharge";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "时间充值";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Recharge_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbRechargeCode;
        private System.Windows.Forms.TextBox tbRechargeCode;
        private System.Windows.Forms.Button btRecharge;
    }
}
