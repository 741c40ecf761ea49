namespace AppClient
{
    partial class Frm001a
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
            DevOpt.DataReceive.RecAckEvents -= ReadForAck;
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
            this.pBar = new WinCtls.MyProgressBar();
            this.btn_Close = new WinCtls.MyBaseButton();
            this.btn_OK = new WinCtls.MyBaseButton();
            this.rd_Right = new WinCtls.MyRadioButton();
            this.rd_Left = new WinCtls.MyRadioButton();
            this.SuspendLayout();
            // 
            // pBar
            // 
            this.pBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBar.Location = new System.Drawing.Point(0, 115);
            this.pBar.Name = "pBar";
            this.pBar.ProgressBarBlockSpace = 0;
            this.pBar.ProgressBarFillColor = System.Drawing.SystemColors.ActiveCaption;
            this.pBar.ProgressBarPercent = false;
            this.pBar.ProgressBarStr = "";
            this.pBar.Size = new System.Drawing.Size(254, 10);
            this.pBar.TabIndex = 7;
            this.pBar.Visible = false;
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(136, 84);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(63, 23);
            this.btn_Close.TabIndex = 6;
            this.btn_Close.Text = "关闭";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(55, 84);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(63, 23);
            this.btn_OK.TabIndex = 5;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // rd_Right
            // 
            this.rd_Right.AutoSize = true;
            this.rd_Right.BackColor = System.Drawing.Color.Transparent;
            this.rd_Right.Location = new System.Drawing.Point(56, 51);
            this.rd_Right.Name = "rd_Right";
            this.rd_Right.Size = new System.Drawing.Size(95, 16);
            this.rd_Right.TabIndex = 4;
            this.rd_Right.Text = "从右到左拷贝";
            this.rd_Right.UseVisualStyleBackColor = false;
            // 
            // rd_Left
            // 
            this.rd_Left.AutoSize = true;
            this.rd_Left.BackColor = System.Drawing.Color.Transparent;
            this.rd_Left.Checked = true;
            this.rd_Left.Location = new System.Drawing.Point(56, 21);
            this.rd_Left.Name = "rd_Left";
            this.rd_Left.Size = new System.Drawing.Size(95, 16);
            this.rd_Left.TabIndex = 3;
            this.rd_Left.TabStop = true;
            this.rd_Left.Text = "从左到右拷贝";
            this.rd_Left.UseVisualStyleBackColor = false;
            // 
            // Frm001a
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(254, 125);
            this.Controls.Add(this.pBar);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.rd_Right);
            this.Controls.Add(this.rd_Left);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Frm001a";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "请选择数据拷贝方式";
            this.Load += new System.EventHandler(this.Frm001a_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinCtls.MyRadioButton rd_Left;
        private WinCtls.MyRadioButton rd_Right;
        private WinCtls.MyBaseButton btn_OK;
        private WinCtls.MyBaseButton btn_Close;
        private WinCtls.MyProgressBar pBar;
    }
}
