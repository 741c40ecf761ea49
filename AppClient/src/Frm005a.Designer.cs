namespace AppClient
{
    partial class Frm005a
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
            this.lbl_Mess = new WinCtls.MyLable();
            this.myLable1 = new WinCtls.MyLable();
            this.txt_Name = new WinCtls.MyBaseTextBox();
            this.btn_Close = new WinCtls.MyBaseButton();
            this.btn_OK = new WinCtls.MyBaseButton();
            this.SuspendLayout();
            // 
            // lbl_Mess
            // 
            this.lbl_Mess.AutoSize = true;
            this.lbl_Mess.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Italic);
            this.lbl_Mess.ForeColor = System.Drawing.Color.Red;
            this.lbl_Mess.Location = new System.Drawing.Point(85, 49);
            this.lbl_Mess.Name = "lbl_Mess";
            this.lbl_Mess.Size = new System.Drawing.Size(79, 14);
            this.lbl_Mess.TabIndex = 88;
            this.lbl_Mess.Text = "存档名称过长";
            this.lbl_Mess.TextStyle = WinCtls.TextStyle.Tc9;
            // 
            // myLable1
            // 
            this.myLable1.AutoSize = true;
            this.myLable1.Location = new System.Drawing.Point(12, 27);
            this.myLable1.Name = "myLable1";
            this.myLable1.Size = new System.Drawing.Size(53, 12);
            this.myLable1.TabIndex = 87;
            this.myLable1.Text = "存档名称";
            this.myLable1.TextStyle = WinCtls.TextStyle.Tc9;
            // 
            // txt_Name
            // 
            this.txt_Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Name.InputTypeSet = WinCtls.MyBaseTextBox.Inputtype.Text;
            this.txt_Name.Location = new System.Drawing.Point(88, 23);
            this.txt_Name.MaxLength = 18;
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(174, 21);
            this.txt_Name.TabIndex = 86;
            this.txt_Name.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_Name.WaterText = "";
            // 
            // btn_Close
            // 
            this.btn_Close.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.btn_Close.Font = new System.Drawing.Font("Calibri", 9F);
            this.btn_Close.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Close.Location = new System.Drawing.Point(186, 68);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = WinCtls.RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(76, 25);
            this.btn_Close.TabIndex = 85;
            this.btn_Close.TabStop = false;
            this.btn_Close.Text = "关闭";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.btn_OK.Font = new System.Drawing.Font("Calibri", 9F);
            this.btn_OK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_OK.Location = new System.Drawing.Point(88, 68);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.RoundStyle = WinCtls.RoundStyle.None;
            this.btn_OK.ShowNice = true;
            this.btn_OK.Size = new System.Drawing.Size(76, 25);
            this.btn_OK.TabIndex = 84;
            this.btn_OK.TabStop = false;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // Frm005a
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 105);
            this.Controls.Add(this.lbl_Mess);
            this.Controls.Add(this.myLable1);
            this.Controls.Add(this.txt_Name);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Frm005a";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "输入存档名称";
            this.Load += new System.EventHandler(this.Frm005a_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private WinCtls.MyBaseButton btn_OK;
        private WinCtls.MyBaseButton btn_Close;
        private WinCtls.MyBaseTextBox txt_Name;
        private WinCtls.MyLable myLable1;
        private WinCtls.MyLable lbl_Mess;

    }
}
