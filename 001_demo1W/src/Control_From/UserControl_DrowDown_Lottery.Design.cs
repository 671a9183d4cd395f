using System;
using System.Windows.Forms;
using System.Drawing;

namespace demo1W.Control_From
{
	partial class UserControl_DrowDown_Lottery
	{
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

		/// <summary>
		/// The 140×73 size is only a design-time default. LoadButtons resets the height to 37 ×
		/// game count, and the width 140 matches field buttonWidth.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.White;
			this.Name = "UserControl_DrowDown_Lottery";
            this.Size = new System.Drawing.Size(140, 73);
			this.ResumeLayout(false);

		}

    }

    partial class UserControl_DrowDown_lottery201
    {
        /// <summary>
        /// The designer height of 444 stays at runtime because LoadButtons never resizes. It fits
        /// exactly 12 rows at 37 px.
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UserControl_DrowDown_lottery201
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "UserControl_DrowDown_lottery201";
            this.Size = new System.Drawing.Size(160, 444);
            this.Load += new System.EventHandler(this.UserControl_DrowDown_lottery201_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
