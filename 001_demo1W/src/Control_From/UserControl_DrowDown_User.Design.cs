/*
 * Lays out a 150×68 white panel holding two full-width flat buttons, whose Click handlers are in
 * the other part of this partial class.
 */
using System;
using System.Windows.Forms;

namespace demo1W.Control_From
{
	partial class UserControl_DrowDown_User
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// btRechanrge opens top-up and btChangePassWord opens password change. They sit at y = 8
		/// and y = 37, each 23 px tall, inside the 150×68 control.
		/// </summary>
		private Button btRechanrge;
		private Button btChangePassWord;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it stays null and only base
			// disposal runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.btRechanrge = new Button();
            this.btChangePassWord = new Button();
            base.SuspendLayout();
            this.btRechanrge.FlatAppearance.BorderSize = 0;
            this.btRechanrge.FlatStyle = FlatStyle.Flat;
            this.btRechanrge.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btRechanrge.Location = new System.Drawing.Point(0, 8);
            this.btRechanrge.Name = "btRechanrge";
            this.btRechanrge.Size = new System.Drawing.Size(150, 23);
            this.btRechanrge.TabIndex = 0;
            this.btRechanrge.Text = "时间充值";
            this.btRechanrge.UseVisualStyleBackColor = true;
            this.btRechanrge.Click += new System.EventHandler(this.btRechanrge_Click);
            this.btChangePassWord.FlatAppearance.BorderSize = 0;
            this.btChangePassWord.FlatStyle = FlatStyle.Flat;
            this.btChangePassWord.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btChangePassWord.Location = new System.Drawing.Point(0, 37);
            this.btChangePassWord.Name = "btChangePassWord";
            this.btChangePassWord.Size = new System.Drawing.Size(150, 23);
            this.btChangePassWord.TabIndex = 1;
            this.btChangePassWord.Text = "修改密码";
            this.btChangePassWord.UseVisualStyleBackColor = true;
            this.btChangePassWord.Click += new System.EventHandler(this.btChangePassWord_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            base.Controls.Add(this.btChangePassWord);
            base.Controls.Add(this.btRechanrge);
            base.Name = "UserControl_DrowDown_User";
            base.Size = new System.Drawing.Size(150, 68);
            base.ResumeLayout(false);
		}

		#endregion
	}
}
