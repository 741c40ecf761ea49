namespace AppClient
{
    partial class Frm005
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm005));
            this.pMenu_Type = new WinCtls.MyContextMenuStrip();
            this.ButterWorth = new System.Windows.Forms.ToolStripMenuItem();
            this.Bessel = new System.Windows.Forms.ToolStripMenuItem();
            this.Linkwitz = new System.Windows.Forms.ToolStripMenuItem();
            this.pMenu_Solpe = new WinCtls.MyContextMenuStrip();
            this.myPanel1 = new WinCtls.MyPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.myLable4 = new WinCtls.MyLable();
            this.myLable3 = new WinCtls.MyLable();
            this.pnl_Load = new System.Windows.Forms.Panel();
            this.l_5 = new WinCtls.MyBaseButton();
            this.l_7 = new WinCtls.MyBaseButton();
            this.l_4 = new WinCtls.MyBaseButton();
            this.l_3 = new WinCtls.MyBaseButton();
            this.l_2 = new WinCtls.MyBaseButton();
            this.l_6 = new WinCtls.MyBaseButton();
            this.pnl_Save = new System.Windows.Forms.Panel();
            this.p_5 = new WinCtls.MyBaseButton();
            this.p_7 = new WinCtls.MyBaseButton();
            this.p_4 = new WinCtls.MyBaseButton();
            this.p_3 = new WinCtls.MyBaseButton();
            this.p_2 = new WinCtls.MyBaseButton();
            this.p_6 = new WinCtls.MyBaseButton();
            this.myPanel5 = new WinCtls.MyPanel();
            this.upTxt_Bass = new AppClient.UpDownText();
            this.upTxt_Mid = new AppClient.UpDownText();
            this.upTxt_Treble = new AppClient.UpDownText();
            this.upTxt_Ng = new AppClient.UpDownText();
            this.myLable6 = new WinCtls.MyLable();
            this.myLable9 = new WinCtls.MyLable();
            this.myLable8 = new WinCtls.MyLable();
            this.myLable7 = new WinCtls.MyLable();
            this.myPanel4 = new WinCtls.MyPanel();
            this.btn_Link = new WinCtls.MyBaseButton();
            this.myLable5 = new WinCtls.MyLable();
            this.btn_Bypass = new WinCtls.MyBaseButton();
            this.type_L = new WinCtls.MyBaseButton();
            this.btn_Peq = new WinCtls.MyBaseButton();
            this.solpe_L = new WinCtls.MyBaseButton();
            this.btn_Reset = new WinCtls.MyBaseButton();
            this.myLable1 = new WinCtls.MyLable();
            this.upTxt_H = new AppClient.UpDownText();
            this.upTxt_L = new AppClient.UpDownText();
            this.type_H = new WinCtls.MyBaseButton();
            this.solpe_H = new WinCtls.MyBaseButton();
            this.myLable2 = new WinCtls.MyLable();
            this.tmHlp = new WinCtls.MyTimer();
            this.tm_Send = new WinCtls.MyTimer();
            this.tm_Booster = new WinCtls.MyTimer();
            this.pMenu_Link = new WinCtls.MyContextMenuStrip();
            this.btn_LR_Link = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_All_Link = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_Del_Link = new System.Windows.Forms.ToolStripMenuItem();
            this.pMenu_Type.SuspendLayout();
            this.myPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnl_Load.SuspendLayout();
            this.pnl_Save.SuspendLayout();
            this.myPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_Bass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_Mid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_Treble)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_Ng)).BeginInit();
            this.myPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_H)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmHlp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Send)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Booster)).BeginInit();
            this.pMenu_Link.SuspendLayout();
            this.SuspendLayout();
            // 
            // pMenu_Type
            // 
            this.pMenu_Type.Arrow = System.Drawing.Color.Black;
            this.pMenu_Type.AutoSize = false;
            this.pMenu_Type.Back = System.Drawing.Color.LightGray;
            this.pMenu_Type.BackRadius = 4;
            this.pMenu_Type.Base = System.Drawing.Color.LightGray;
            this.pMenu_Type.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.pMenu_Type.Fore = System.Drawing.Color.Black;
            this.pMenu_Type.HoverFore = System.Drawing.Color.White;
            this.pMenu_Type.ItemAnamorphosis = false;
            this.pMenu_Type.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.pMenu_Type.ItemBorderShow = true;
            this.pMenu_Type.ItemHover = System.Drawing.Color.Gray;
            this.pMenu_Type.ItemPressed = System.Drawing.Color.DarkGray;
            this.pMenu_Type.ItemRadius = 4;
            this.pMenu_Type.ItemRadiusStyle = WinCtls.RoundStyle.None;
            this.pMenu_Type.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ButterWorth,
            this.Bessel,
            this.Linkwitz});
            this.pMenu_Type.ItemSplitter = System.Drawing.Color.Black;
            this.pMenu_Type.Name = "pMenu";
            this.pMenu_Type.RadiusStyle = WinCtls.RoundStyle.None;
            this.pMenu_Type.ShowImageMargin = false;
            this.pMenu_Type.Size = new System.Drawing.Size(102, 72);
            this.pMenu_Type.TitleAnamorphosis = true;
            this.pMenu_Type.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.pMenu_Type.TitleRadius = 4;
            this.pMenu_Type.TitleRadiusStyle = WinCtls.RoundStyle.None;
            // 
            // ButterWorth
            // 
            this.ButterWorth.AutoSize = false;
            this.ButterWorth.Name = "ButterWorth";
            this.ButterWorth.Size = new System.Drawing.Size(101, 22);
            this.ButterWorth.Text = "ButterWorth";
            // 
            // Bessel
            // 
            this.Bessel.AutoSize = false;
            this.Bessel.Name = "Bessel";
            this.Bessel.Size = new System.Drawing.Size(101, 22);
            this.Bessel.Text = "Bessel";
            // 
            // Linkwitz
            // 
            this.Linkwitz.AutoSize = false;
            this.Linkwitz.Name = "Linkwitz";
            this.Linkwitz.Size = new System.Drawing.Size(101, 22);
            this.Linkwitz.Text = "Linkwitz";
            // 
            // pMenu_Solpe
            // 
            this.pMenu_Solpe.Arrow = System.Drawing.Color.Black;
            this.pMenu_Solpe.AutoSize = false;
            this.pMenu_Solpe.Back = System.Drawing.Color.LightGray;
            this.pMenu_Solpe.BackRadius = 4;
            this.pMenu_Solpe.Base = System.Drawing.Color.LightGray;
            this.pMenu_Solpe.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.pMenu_Solpe.Fore = System.Drawing.Color.Black;
            this.pMenu_Solpe.HoverFore = System.Drawing.Color.White;
            this.pMenu_Solpe.ItemAnamorphosis = false;
            this.pMenu_Solpe.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.pMenu_Solpe.ItemBorderShow = true;
            this.pMenu_Solpe.ItemHover = System.Drawing.Color.Gray;
            this.pMenu_Solpe.ItemPressed = System.Drawing.Color.DarkGray;
            this.pMenu_Solpe.ItemRadius = 4;
            this.pMenu_Solpe.ItemRadiusStyle = WinCtls.RoundStyle.None;
            this.pMenu_Solpe.ItemSplitter = System.Drawing.Color.Black;
            this.pMenu_Solpe.Name = "pMenu";
            this.pMenu_Solpe.RadiusStyle = WinCtls.RoundStyle.None;
            this.pMenu_Solpe.ShowImageMargin = false;
            this.pMenu_Solpe.Size = new System.Drawing.Size(102, 72);
            this.pMenu_Solpe.TitleAnamorphosis = true;
            this.pMenu_Solpe.TitleColor = System.Drawing.Color.DarkGray;
            this.pMenu_Solpe.TitleRadius = 4;
            this.pMenu_Solpe.TitleRadiusStyle = WinCtls.RoundStyle.None;
            // 
            // myPanel1
            // 
            this.myPanel1.Border3DStyle = WinCtls.MyPanel.BorderMode.FlatAll;
            this.myPanel1.BorderColor = System.Drawing.Color.DarkGray;
            this.myPanel1.Controls.Add(this.pictureBox1);
            this.myPanel1.Controls.Add(this.myLable4);
            this.myPanel1.Controls.Add(this.myLable3);
            this.myPanel1.Controls.Add(this.pnl_Load);
            this.myPanel1.Controls.Add(this.pnl_Save);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel1.Location = new System.Drawing.Point(498, 0);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel1.Size = new System.Drawing.Size(250, 136);
            this.myPanel1.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.DarkGray;
            this.pictureBox1.Location = new System.Drawing.Point(124, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1, 131);
            this.pictureBox1.TabIndex = 98;
            this.pictureBox1.TabStop = false;
            // 
            // myLable4
            // 
            this.myLable4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLable4.Location = new System.Drawing.Point(128, 10);
            this.myLable4.Name = "myLable4";
            this.myLable4.Size = new System.Drawing.Size(114, 22);
            this.myLable4.TabIndex = 97;
            this.myLable4.Text = "硬件存档加载";
            this.myLable4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable4.TextStyle = WinCtls.TextStyle.None;
            this.myLable4.UseCompatibleTextRendering = true;
            // 
            // myLable3
            // 
            this.myLable3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLable3.Location = new System.Drawing.Point(2, 9);
            this.myLable3.Name = "myLable3";
            this.myLable3.Size = new System.Drawing.Size(123, 22);
            this.myLable3.TabIndex = 95;
            this.myLable3.Text = "存档";
            this.myLable3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable3.TextStyle = WinCtls.TextStyle.None;
            this.myLable3.UseCompatibleTextRendering = true;
            // 
            // pnl_Load
            // 
            this.pnl_Load.Controls.Add(this.l_5);
            this.pnl_Load.Controls.Add(this.l_7);
            this.pnl_Load.Controls.Add(this.l_4);
            this.pnl_Load.Controls.Add(this.l_3);
            this.pnl_Load.Controls.Add(this.l_2);
            this.pnl_Load.Controls.Add(this.l_6);
            this.pnl_Load.Location = new System.Drawing.Point(127, 35);
            this.pnl_Load.Name = "pnl_Load";
            this.pnl_Load.Size = new System.Drawing.Size(118, 98);
            this.pnl_Load.TabIndex = 94;
            // 
            // l_5
            // 
            this.l_5.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.l_5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.l_5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.l_5.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.l_5.Location = new System.Drawing.Point(61, 35);
            this.l_5.Name = "l_5";
            this.l_5.RoundStyle = WinCtls.RoundStyle.None;
            this.l_5.ShowNice = true;
            this.l_5.Size = new System.Drawing.Size(53, 25);
            this.l_5.TabIndex = 86;
            this.l_5.TabStop = false;
            this.l_5.Text = "4";
            this.l_5.UseVisualStyleBackColor = true;
            // 
            // l_7
            // 
            this.l_7.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.l_7.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.l_7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.l_7.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.l_7.Location = new System.Drawing.Point(61, 66);
            this.l_7.Name = "l_7";
            this.l_7.RoundStyle = WinCtls.RoundStyle.None;
            this.l_7.ShowNice = true;
            this.l_7.Size = new System.Drawing.Size(53, 25);
            this.l_7.TabIndex = 88;
            this.l_7.TabStop = false;
            this.l_7.Text = "6";
            this.l_7.UseVisualStyleBackColor = true;
            // 
            // l_4
            // 
            this.l_4.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.l_4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.l_4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.l_4.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.l_4.Location = new System.Drawing.Point(3, 35);
            this.l_4.Name = "l_4";
            this.l_4.RoundStyle = WinCtls.RoundStyle.None;
            this.l_4.ShowNice = true;
            this.l_4.Size = new System.Drawing.Size(53, 25);
            this.l_4.TabIndex = 85;
            this.l_4.TabStop = false;
            this.l_4.Text = "3";
            this.l_4.UseVisualStyleBackColor = true;
            // 
            // l_3
            // 
            this.l_3.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.l_3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.l_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.l_3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.l_3.Location = new System.Drawing.Point(61, 5);
            this.l_3.Name = "l_3";
            this.l_3.RoundStyle = WinCtls.RoundStyle.None;
            this.l_3.ShowNice = true;
            this.l_3.Size = new System.Drawing.Size(53, 25);
            this.l_3.TabIndex = 84;
            this.l_3.TabStop = false;
            this.l_3.Text = "2";
            this.l_3.UseVisualStyleBackColor = true;
            // 
            // l_2
            // 
            this.l_2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.l_2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.l_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.l_2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.l_2.Location = new System.Drawing.Point(3, 5);
            this.l_2.Name = "l_2";
            this.l_2.RoundStyle = WinCtls.RoundStyle.None;
            this.l_2.ShowNice = true;
            this.l_2.Size = new System.Drawing.Size(53, 25);
            this.l_2.TabIndex = 83;
            this.l_2.TabStop = false;
            this.l_2.Text = "1";
            this.l_2.UseVisualStyleBackColor = true;
            // 
            // l_6
            // 
            this.l_6.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.l_6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.l_6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.l_6.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.l_6.Location = new System.Drawing.Point(3, 66);
            this.l_6.Name = "l_6";
            this.l_6.RoundStyle = WinCtls.RoundStyle.None;
            this.l_6.ShowNice = true;
            this.l_6.Size = new System.Drawing.Size(53, 25);
            this.l_6.TabIndex = 87;
            this.l_6.TabStop = false;
            this.l_6.Text = "5";
            this.l_6.UseVisualStyleBackColor = true;
            // 
            // pnl_Save
            // 
            this.pnl_Save.Controls.Add(this.p_5);
            this.pnl_Save.Controls.Add(this.p_7);
            this.pnl_Save.Controls.Add(this.p_4);
            this.pnl_Save.Controls.Add(this.p_3);
            this.pnl_Save.Controls.Add(this.p_2);
            this.pnl_Save.Controls.Add(this.p_6);
            this.pnl_Save.Location = new System.Drawing.Point(3, 35);
            this.pnl_Save.Name = "pnl_Save";
            this.pnl_Save.Size = new System.Drawing.Size(120, 98);
            this.pnl_Save.TabIndex = 51;
            // 
            // p_5
            // 
            this.p_5.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.p_5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.p_5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.p_5.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.p_5.Location = new System.Drawing.Point(63, 36);
            this.p_5.Name = "p_5";
            this.p_5.RoundStyle = WinCtls.RoundStyle.None;
            this.p_5.ShowNice = true;
            this.p_5.Size = new System.Drawing.Size(53, 25);
            this.p_5.TabIndex = 86;
            this.p_5.TabStop = false;
            this.p_5.Text = "4";
            this.p_5.UseVisualStyleBackColor = true;
            // 
            // p_7
            // 
            this.p_7.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.p_7.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.p_7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.p_7.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.p_7.Location = new System.Drawing.Point(63, 66);
            this.p_7.Name = "p_7";
            this.p_7.RoundStyle = WinCtls.RoundStyle.None;
            this.p_7.ShowNice = true;
            this.p_7.Size = new System.Drawing.Size(53, 25);
            this.p_7.TabIndex = 88;
            this.p_7.TabStop = false;
            this.p_7.Text = "6";
            this.p_7.UseVisualStyleBackColor = true;
            // 
            // p_4
            // 
            this.p_4.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.p_4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.p_4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.p_4.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.p_4.Location = new System.Drawing.Point(5, 36);
            this.p_4.Name = "p_4";
            this.p_4.RoundStyle = WinCtls.RoundStyle.None;
            this.p_4.ShowNice = true;
            this.p_4.Size = new System.Drawing.Size(53, 25);
            this.p_4.TabIndex = 85;
            this.p_4.TabStop = false;
            this.p_4.Text = "3";
            this.p_4.UseVisualStyleBackColor = true;
            // 
            // p_3
            // 
            this.p_3.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.p_3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.p_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.p_3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.p_3.Location = new System.Drawing.Point(63, 5);
            this.p_3.Name = "p_3";
            this.p_3.RoundStyle = WinCtls.RoundStyle.None;
            this.p_3.ShowNice = true;
            this.p_3.Size = new System.Drawing.Size(53, 25);
            this.p_3.TabIndex = 84;
            this.p_3.TabStop = false;
            this.p_3.Text = "2";
            this.p_3.UseVisualStyleBackColor = true;
            // 
            // p_2
            // 
            this.p_2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.p_2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.p_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.p_2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.p_2.Location = new System.Drawing.Point(5, 5);
            this.p_2.Name = "p_2";
            this.p_2.RoundStyle = WinCtls.RoundStyle.None;
            this.p_2.ShowNice = true;
            this.p_2.Size = new System.Drawing.Size(53, 25);
            this.p_2.TabIndex = 83;
            this.p_2.TabStop = false;
            this.p_2.Text = "1";
            this.p_2.UseVisualStyleBackColor = true;
            // 
            // p_6
            // 
            this.p_6.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.p_6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.p_6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.p_6.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.p_6.Location = new System.Drawing.Point(5, 66);
            this.p_6.Name = "p_6";
            this.p_6.RoundStyle = WinCtls.RoundStyle.None;
            this.p_6.ShowNice = true;
            this.p_6.Size = new System.Drawing.Size(53, 25);
            this.p_6.TabIndex = 87;
            this.p_6.TabStop = false;
            this.p_6.Text = "5";
            this.p_6.UseVisualStyleBackColor = true;
            // 
            // myPanel5
            // 
            this.myPanel5.Border3DStyle = WinCtls.MyPanel.BorderMode.FlatAll;
            this.myPanel5.BorderColor = System.Drawing.Color.DarkGray;
            this.myPanel5.Controls.Add(this.upTxt_Bass);
            this.myPanel5.Controls.Add(this.upTxt_Mid);
            this.myPanel5.Controls.Add(this.upTxt_Treble);
            this.myPanel5.Controls.Add(this.upTxt_Ng);
            this.myPanel5.Controls.Add(this.myLable6);
            this.myPanel5.Controls.Add(this.myLable9);
            this.myPanel5.Controls.Add(this.myLable8);
            this.myPanel5.Controls.Add(this.myLable7);
            this.myPanel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.myPanel5.Location = new System.Drawing.Point(321, 0);
            this.myPanel5.MouseWheelScroll = true;
            this.myPanel5.Name = "myPanel5";
            this.myPanel5.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel5.Size = new System.Drawing.Size(177, 136);
            this.myPanel5.TabIndex = 93;
            // 
            // upTxt_Bass
            // 
            this.upTxt_Bass.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.upTxt_Bass.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.upTxt_Bass.ButtonIncrement = 1F;
            this.upTxt_Bass.DrawImage = false;
            this.upTxt_Bass.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.upTxt_Bass.ForeColor = System.Drawing.SystemColors.ControlText;
            this.upTxt_Bass.LeftRightKeyIncrement = 1F;
            this.upTxt_Bass.Lines = new string[] {
        "20.0dB"};
            this.upTxt_Bass.Location = new System.Drawing.Point(84, 102);
            this.upTxt_Bass.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upTxt_Bass.MaxValue = 6F;
            this.upTxt_Bass.MinValue = -6F;
            this.upTxt_Bass.MouseWheelIncrement = 1F;
            this.upTxt_Bass.Name = "upTxt_Bass";
            this.upTxt_Bass.Places = 1;
            this.upTxt_Bass.ReadOnly = false;
            this.upTxt_Bass.ShowDownButton = false;
            this.upTxt_Bass.ShowUpDown = false;
            this.upTxt_Bass.Size = new System.Drawing.Size(84, 24);
            this.upTxt_Bass.TabIndex = 96;
            this.upTxt_Bass.TabStop = false;
            this.upTxt_Bass.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upTxt_Bass.Unit = "dB";
            this.upTxt_Bass.UpDownKeyIncrement = 1F;
            this.upTxt_Bass.Value = 20F;
            this.upTxt_Bass.ValueChanged += new System.EventHandler(this.booster_ValueChanged);
            // 
            // upTxt_Mid
            // 
            this.upTxt_Mid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.upTxt_Mid.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.upTxt_Mid.ButtonIncrement = 1F;
            this.upTxt_Mid.DrawImage = false;
            this.upTxt_Mid.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.upTxt_Mid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.upTxt_Mid.LeftRightKeyIncrement = 1F;
            this.upTxt_Mid.Lines = new string[] {
        "20.0dB"};
            this.upTxt_Mid.Location = new System.Drawing.Point(84, 71);
            this.upTxt_Mid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upTxt_Mid.MaxValue = 6F;
            this.upTxt_Mid.MinValue = -6F;
            this.upTxt_Mid.MouseWheelIncrement = 1F;
            this.upTxt_Mid.Name = "upTxt_Mid";
            this.upTxt_Mid.Places = 1;
            this.upTxt_Mid.ReadOnly = false;
            this.upTxt_Mid.ShowDownButton = false;
            this.upTxt_Mid.ShowUpDown = false;
            this.upTxt_Mid.Size = new System.Drawing.Size(84, 24);
            this.upTxt_Mid.TabIndex = 95;
            this.upTxt_Mid.TabStop = false;
            this.upTxt_Mid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upTxt_Mid.Unit = "dB";
            this.upTxt_Mid.UpDownKeyIncrement = 1F;
            this.upTxt_Mid.Value = 20F;
            this.upTxt_Mid.ValueChanged += new System.EventHandler(this.booster_ValueChanged);
            // 
            // upTxt_Treble
            // 
            this.upTxt_Treble.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.upTxt_Treble.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.upTxt_Treble.ButtonIncrement = 1F;
            this.upTxt_Treble.DrawImage = false;
            this.upTxt_Treble.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.upTxt_Treble.ForeColor = System.Drawing.SystemColors.ControlText;
            this.upTxt_Treble.LeftRightKeyIncrement = 1F;
            this.upTxt_Treble.Lines = new string[] {
        "20.0dB"};
            this.upTxt_Treble.Location = new System.Drawing.Point(84, 41);
            this.upTxt_Treble.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upTxt_Treble.MaxValue = 6F;
            this.upTxt_Treble.MinValue = -6F;
            this.upTxt_Treble.MouseWheelIncrement = 1F;
            this.upTxt_Treble.Name = "upTxt_Treble";
            this.upTxt_Treble.Places = 1;
            this.upTxt_Treble.ReadOnly = false;
            this.upTxt_Treble.ShowDownButton = false;
            this.upTxt_Treble.ShowUpDown = false;
            this.upTxt_Treble.Size = new System.Drawing.Size(84, 24);
            this.upTxt_Treble.TabIndex = 94;
            this.upTxt_Treble.TabStop = false;
            this.upTxt_Treble.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upTxt_Treble.Unit = "dB";
            this.upTxt_Treble.UpDownKeyIncrement = 1F;
            this.upTxt_Treble.Value = 20F;
            this.upTxt_Treble.ValueChanged += new System.EventHandler(this.booster_ValueChanged);
            // 
            // upTxt_Ng
            // 
            this.upTxt_Ng.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.upTxt_Ng.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.upTxt_Ng.ButtonIncrement = 1F;
            this.upTxt_Ng.DrawImage = false;
            this.upTxt_Ng.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.upTxt_Ng.ForeColor = System.Drawing.SystemColors.ControlText;
            this.upTxt_Ng.LeftRightKeyIncrement = 1F;
            this.upTxt_Ng.Lines = new string[] {
        "-20.0dB"};
            this.upTxt_Ng.Location = new System.Drawing.Point(84, 10);
            this.upTxt_Ng.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upTxt_Ng.MaxValue = -60F;
            this.upTxt_Ng.MinValue = -120F;
            this.upTxt_Ng.MouseWheelIncrement = 1F;
            this.upTxt_Ng.Name = "upTxt_Ng";
            this.upTxt_Ng.Places = 1;
            this.upTxt_Ng.ReadOnly = false;
            this.upTxt_Ng.ShowDownButton = false;
            this.upTxt_Ng.ShowUpDown = false;
            this.upTxt_Ng.Size = new System.Drawing.Size(84, 24);
            this.upTxt_Ng.TabIndex = 93;
            this.upTxt_Ng.TabStop = false;
            this.upTxt_Ng.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upTxt_Ng.Unit = "dB";
            this.upTxt_Ng.UpDownKeyIncrement = 1F;
            this.upTxt_Ng.Value = -20F;
            this.upTxt_Ng.ValueChanged += new System.EventHandler(this.upTxt_Ng_ValueChanged);
            // 
            // myLable6
            // 
            this.myLable6.AutoSize = true;
            this.myLable6.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.myLable6.Location = new System.Drawing.Point(8, 46);
            this.myLable6.Name = "myLable6";
            this.myLable6.Size = new System.Drawing.Size(55, 14);
            this.myLable6.TabIndex = 89;
            this.myLable6.Text = "高音增强";
            this.myLable6.TextStyle = WinCtls.TextStyle.None;
            // 
            // myLable9
            // 
            this.myLable9.AutoSize = true;
            this.myLable9.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.myLable9.Location = new System.Drawing.Point(8, 15);
            this.myLable9.Name = "myLable9";
            this.myLable9.Size = new System.Drawing.Size(55, 14);
            this.myLable9.TabIndex = 92;
            this.myLable9.Text = "输入噪声";
            this.myLable9.TextStyle = WinCtls.TextStyle.None;
            // 
            // myLable8
            // 
            this.myLable8.AutoSize = true;
            this.myLable8.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.myLable8.Location = new System.Drawing.Point(8, 76);
            this.myLable8.Name = "myLable8";
            this.myLable8.Size = new System.Drawing.Size(55, 14);
            this.myLable8.TabIndex = 91;
            this.myLable8.Text = "中音增强";
            this.myLable8.TextStyle = WinCtls.TextStyle.None;
            // 
            // myLable7
            // 
            this.myLable7.AutoSize = true;
            this.myLable7.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.myLable7.Location = new System.Drawing.Point(8, 108);
            this.myLable7.Name = "myLable7";
            this.myLable7.Size = new System.Drawing.Size(55, 14);
            this.myLable7.TabIndex = 90;
            this.myLable7.Text = "低音增强";
            this.myLable7.TextStyle = WinCtls.TextStyle.None;
            // 
            // myPanel4
            // 
            this.myPanel4.Border3DStyle = WinCtls.MyPanel.BorderMode.FlatAll;
            this.myPanel4.BorderColor = System.Drawing.Color.DarkGray;
            this.myPanel4.Controls.Add(this.btn_Link);
            this.myPanel4.Controls.Add(this.myLable5);
            this.myPanel4.Controls.Add(this.btn_Bypass);
            this.myPanel4.Controls.Add(this.type_L);
            this.myPanel4.Controls.Add(this.btn_Peq);
            this.myPanel4.Controls.Add(this.solpe_L);
            this.myPanel4.Controls.Add(this.btn_Reset);
            this.myPanel4.Controls.Add(this.myLable1);
            this.myPanel4.Controls.Add(this.upTxt_H);
            this.myPanel4.Controls.Add(this.upTxt_L);
            this.myPanel4.Controls.Add(this.type_H);
            this.myPanel4.Controls.Add(this.solpe_H);
            this.myPanel4.Controls.Add(this.myLable2);
            this.myPanel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.myPanel4.Location = new System.Drawing.Point(0, 0);
            this.myPanel4.MouseWheelScroll = true;
            this.myPanel4.Name = "myPanel4";
            this.myPanel4.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel4.Size = new System.Drawing.Size(321, 136);
            this.myPanel4.TabIndex = 70;
            // 
            // btn_Link
            // 
            this.btn_Link.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.btn_Link.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Link.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Link.Image = ((System.Drawing.Image)(resources.GetObject("btn_Link.Image")));
            this.btn_Link.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Link.Location = new System.Drawing.Point(6, 102);
            this.btn_Link.Name = "btn_Link";
            this.btn_Link.RoundStyle = WinCtls.RoundStyle.None;
            this.btn_Link.ShowNice = true;
            this.btn_Link.Size = new System.Drawing.Size(76, 25);
            this.btn_Link.TabIndex = 87;
            this.btn_Link.TabStop = false;
            this.btn_Link.Text = "联调";
            this.btn_Link.UseVisualStyleBackColor = true;
            this.btn_Link.Click += new System.EventHandler(this.btn_Link_Click);
            // 
            // myLable5
            // 
            this.myLable5.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.myLable5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.myLable5.Location = new System.Drawing.Point(169, 10);
            this.myLable5.Name = "myLable5";
            this.myLable5.Size = new System.Drawing.Size(76, 19);
            this.myLable5.TabIndex = 86;
            this.myLable5.Text = "Filter";
            this.myLable5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable5.TextStyle = WinCtls.TextStyle.None;
            this.myLable5.Visible = false;
            // 
            // btn_Bypass
            // 
            this.btn_Bypass.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.btn_Bypass.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Bypass.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Bypass.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Bypass.Location = new System.Drawing.Point(6, 40);
            this.btn_Bypass.Name = "btn_Bypass";
            this.btn_Bypass.RoundStyle = WinCtls.RoundStyle.None;
            this.btn_Bypass.ShowNice = true;
            this.btn_Bypass.Size = new System.Drawing.Size(76, 25);
            this.btn_Bypass.TabIndex = 85;
            this.btn_Bypass.TabStop = false;
            this.btn_Bypass.Text = "直通EQ";
            this.btn_Bypass.UseVisualStyleBackColor = true;
            this.btn_Bypass.Click += new System.EventHandler(this.btn_Bypass_Click);
            // 
            // type_L
            // 
            this.type_L.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.type_L.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.type_L.ForeColor = System.Drawing.SystemColors.ControlText;
            this.type_L.Image = ((System.Drawing.Image)(resources.GetObject("type_L.Image")));
            this.type_L.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.type_L.Location = new System.Drawing.Point(210, 71);
            this.type_L.Name = "type_L";
            this.type_L.RoundStyle = WinCtls.RoundStyle.None;
            this.type_L.ShowNice = true;
            this.type_L.Size = new System.Drawing.Size(102, 25);
            this.type_L.TabIndex = 68;
            this.type_L.TabStop = false;
            this.type_L.Text = "ButterWorth";
            this.type_L.UseVisualStyleBackColor = true;
            this.type_L.Click += new System.EventHandler(this.btn_type_Click);
            // 
            // btn_Peq
            // 
            this.btn_Peq.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.btn_Peq.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Peq.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Peq.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Peq.Location = new System.Drawing.Point(6, 71);
            this.btn_Peq.Name = "btn_Peq";
            this.btn_Peq.RoundStyle = WinCtls.RoundStyle.None;
            this.btn_Peq.ShowNice = true;
            this.btn_Peq.Size = new System.Drawing.Size(76, 25);
            this.btn_Peq.TabIndex = 84;
            this.btn_Peq.TabStop = false;
            this.btn_Peq.Text = "参量均衡";
            this.btn_Peq.UseVisualStyleBackColor = true;
            this.btn_Peq.Click += new System.EventHandler(this.btn_Peq_Click);
            // 
            // solpe_L
            // 
            this.solpe_L.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.solpe_L.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.solpe_L.ForeColor = System.Drawing.SystemColors.ControlText;
            this.solpe_L.Image = ((System.Drawing.Image)(resources.GetObject("solpe_L.Image")));
            this.solpe_L.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.solpe_L.Location = new System.Drawing.Point(210, 102);
            this.solpe_L.Name = "solpe_L";
            this.solpe_L.RoundStyle = WinCtls.RoundStyle.None;
            this.solpe_L.ShowNice = true;
            this.solpe_L.Size = new System.Drawing.Size(102, 25);
            this.solpe_L.TabIndex = 69;
            this.solpe_L.TabStop = false;
            this.solpe_L.Text = "12dB/Oct";
            this.solpe_L.UseVisualStyleBackColor = true;
            this.solpe_L.Click += new System.EventHandler(this.btn_slope_Click);
            // 
            // btn_Reset
            // 
            this.btn_Reset.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.btn_Reset.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Reset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Reset.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Reset.Location = new System.Drawing.Point(6, 9);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.RoundStyle = WinCtls.RoundStyle.None;
            this.btn_Reset.ShowNice = true;
            this.btn_Reset.Size = new System.Drawing.Size(76, 25);
            this.btn_Reset.TabIndex = 83;
            this.btn_Reset.TabStop = false;
            this.btn_Reset.Text = "复位EQ";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // myLable1
            // 
            this.myLable1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.myLable1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.myLable1.Location = new System.Drawing.Point(95, 12);
            this.myLable1.Name = "myLable1";
            this.myLable1.Size = new System.Drawing.Size(102, 19);
            this.myLable1.TabIndex = 0;
            this.myLable1.Text = "HPF";
            this.myLable1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable1.TextStyle = WinCtls.TextStyle.None;
            // 
            // upTxt_H
            // 
            this.upTxt_H.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.upTxt_H.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.upTxt_H.ButtonIncrement = 1F;
            this.upTxt_H.DrawImage = false;
            this.upTxt_H.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.upTxt_H.ForeColor = System.Drawing.SystemColors.ControlText;
            this.upTxt_H.LeftRightKeyIncrement = 1F;
            this.upTxt_H.Lines = new string[] {
        "20.0Hz"};
            this.upTxt_H.Location = new System.Drawing.Point(95, 41);
            this.upTxt_H.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upTxt_H.MaxValue = 20000F;
            this.upTxt_H.MinValue = 20F;
            this.upTxt_H.MouseWheelIncrement = 1F;
            this.upTxt_H.Name = "upTxt_H";
            this.upTxt_H.Places = 1;
            this.upTxt_H.ReadOnly = false;
            this.upTxt_H.ShowDownButton = false;
            this.upTxt_H.ShowUpDown = false;
            this.upTxt_H.Size = new System.Drawing.Size(102, 24);
            this.upTxt_H.TabIndex = 7;
            this.upTxt_H.TabStop = false;
            this.upTxt_H.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upTxt_H.Unit = "Hz";
            this.upTxt_H.UpDownKeyIncrement = 1F;
            this.upTxt_H.Value = 20F;
            // 
            // upTxt_L
            // 
            this.upTxt_L.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.upTxt_L.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.upTxt_L.ButtonIncrement = 1F;
            this.upTxt_L.DrawImage = false;
            this.upTxt_L.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.upTxt_L.ForeColor = System.Drawing.SystemColors.ControlText;
            this.upTxt_L.LeftRightKeyIncrement = 1F;
            this.upTxt_L.Lines = new string[] {
        "20.0Hz"};
            this.upTxt_L.Location = new System.Drawing.Point(210, 41);
            this.upTxt_L.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upTxt_L.MaxValue = 20000F;
            this.upTxt_L.MinValue = 20F;
            this.upTxt_L.MouseWheelIncrement = 1F;
            this.upTxt_L.Name = "upTxt_L";
            this.upTxt_L.Places = 1;
            this.upTxt_L.ReadOnly = false;
            this.upTxt_L.ShowDownButton = false;
            this.upTxt_L.ShowUpDown = false;
            this.upTxt_L.Size = new System.Drawing.Size(102, 24);
            this.upTxt_L.TabIndex = 7;
            this.upTxt_L.TabStop = false;
            this.upTxt_L.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upTxt_L.Unit = "Hz";
            this.upTxt_L.UpDownKeyIncrement = 1F;
            this.upTxt_L.Value = 20F;
            // 
            // type_H
            // 
            this.type_H.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.type_H.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.type_H.ForeColor = System.Drawing.SystemColors.ControlText;
            this.type_H.Image = ((System.Drawing.Image)(resources.GetObject("type_H.Image")));
            this.type_H.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.type_H.Location = new System.Drawing.Point(95, 71);
            this.type_H.Name = "type_H";
            this.type_H.RoundStyle = WinCtls.RoundStyle.None;
            this.type_H.ShowNice = true;
            this.type_H.Size = new System.Drawing.Size(102, 25);
            this.type_H.TabIndex = 67;
            this.type_H.TabStop = false;
            this.type_H.Text = "ButterWorth";
            this.type_H.UseVisualStyleBackColor = true;
            this.type_H.Click += new System.EventHandler(this.btn_type_Click);
            // 
            // solpe_H
            // 
            this.solpe_H.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.solpe_H.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.solpe_H.ForeColor = System.Drawing.SystemColors.ControlText;
            this.solpe_H.Image = ((System.Drawing.Image)(resources.GetObject("solpe_H.Image")));
            this.solpe_H.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.solpe_H.Location = new System.Drawing.Point(95, 102);
            this.solpe_H.Name = "solpe_H";
            this.solpe_H.RoundStyle = WinCtls.RoundStyle.None;
            this.solpe_H.ShowNice = true;
            this.solpe_H.Size = new System.Drawing.Size(102, 25);
            this.solpe_H.TabIndex = 68;
            this.solpe_H.TabStop = false;
            this.solpe_H.Text = "12dB/Oct";
            this.solpe_H.UseVisualStyleBackColor = true;
            this.solpe_H.Click += new System.EventHandler(this.btn_slope_Click);
            // 
            // myLable2
            // 
            this.myLable2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.myLable2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.myLable2.Location = new System.Drawing.Point(210, 12);
            this.myLable2.Name = "myLable2";
            this.myLable2.Size = new System.Drawing.Size(102, 19);
            this.myLable2.TabIndex = 1;
            this.myLable2.Text = "LPF";
            this.myLable2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable2.TextStyle = WinCtls.TextStyle.None;
            // 
            // tmHlp
            // 
            this.tmHlp.Channel = null;
            this.tmHlp.EqIndex = 0;
            this.tmHlp.HlpfType = "0";
            this.tmHlp.Interval = 150D;
            this.tmHlp.SynchronizingObject = this;
            this.tmHlp.Tag = null;
            // 
            // tm_Send
            // 
            this.tm_Send.Channel = null;
            this.tm_Send.EqIndex = 0;
            this.tm_Send.HlpfType = "0";
            this.tm_Send.Interval = 200D;
            this.tm_Send.SynchronizingObject = this;
            this.tm_Send.Tag = null;
            // 
            // tm_Booster
            // 
            this.tm_Booster.Channel = null;
            this.tm_Booster.EqIndex = 0;
            this.tm_Booster.HlpfType = null;
            this.tm_Booster.Interval = 150D;
            this.tm_Booster.SynchronizingObject = this;
            this.tm_Booster.Tag = null;
            this.tm_Booster.Elapsed += new System.Timers.ElapsedEventHandler(this.tm_Booster_Elapsed);
            // 
            // pMenu_Link
            // 
            this.pMenu_Link.Arrow = System.Drawing.Color.Black;
            this.pMenu_Link.AutoSize = false;
            this.pMenu_Link.Back = System.Drawing.Color.LightGray;
            this.pMenu_Link.BackRadius = 4;
            this.pMenu_Link.Base = System.Drawing.Color.LightGray;
            this.pMenu_Link.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.pMenu_Link.Fore = System.Drawing.Color.Black;
            this.pMenu_Link.HoverFore = System.Drawing.Color.White;
            this.pMenu_Link.ItemAnamorphosis = false;
            this.pMenu_Link.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.pMenu_Link.ItemBorderShow = true;
            this.pMenu_Link.ItemHover = System.Drawing.Color.Gray;
            this.pMenu_Link.ItemPressed = System.Drawing.Color.DarkGray;
            this.pMenu_Link.ItemRadius = 4;
            this.pMenu_Link.ItemRadiusStyle = WinCtls.RoundStyle.None;
            this.pMenu_Link.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_LR_Link,
            this.btn_All_Link,
            this.btn_Del_Link});
            this.pMenu_Link.ItemSplitter = System.Drawing.Color.Black;
            this.pMenu_Link.Name = "pMenu";
            this.pMenu_Link.RadiusStyle = WinCtls.RoundStyle.None;
            this.pMenu_Link.ShowImageMargin = false;
            this.pMenu_Link.Size = new System.Drawing.Size(76, 73);
            this.pMenu_Link.TitleAnamorphosis = true;
            this.pMenu_Link.TitleColor = System.Drawing.Color.DarkGray;
            this.pMenu_Link.TitleRadius = 4;
            this.pMenu_Link.TitleRadiusStyle = WinCtls.RoundStyle.None;
            // 
            // btn_LR_Link
            // 
            this.btn_LR_Link.AutoSize = false;
            this.btn_LR_Link.Name = "btn_LR_Link";
            this.btn_LR_Link.Size = new System.Drawing.Size(75, 22);
            this.btn_LR_Link.Text = "左右联调";
            this.btn_LR_Link.Click += new System.EventHandler(this.btn_LR_Link_Click);
            // 
            // btn_All_Link
            // 
            this.btn_All_Link.AutoSize = false;
            this.btn_All_Link.Name = "btn_All_Link";
            this.btn_All_Link.Size = new System.Drawing.Size(75, 22);
            this.btn_All_Link.Text = "全部联调";
            this.btn_All_Link.Click += new System.EventHandler(this.btn_All_Link_Click);
            // 
            // btn_Del_Link
            // 
            this.btn_Del_Link.AutoSize = false;
            this.btn_Del_Link.Name = "btn_Del_Link";
            this.btn_Del_Link.Size = new System.Drawing.Size(75, 22);
            this.btn_Del_Link.Text = "取消联调";
            this.btn_Del_Link.Click += new System.EventHandler(this.btn_Del_Link_Click);
            // 
            // Frm005
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.ClientSize = new System.Drawing.Size(748, 136);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.myPanel5);
            this.Controls.Add(this.myPanel4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Frm005";
            this.Text = "Frm005";
            this.pMenu_Type.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnl_Load.ResumeLayout(false);
            this.pnl_Save.ResumeLayout(false);
            this.myPanel5.ResumeLayout(false);
            this.myPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_Bass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_Mid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_Treble)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_Ng)).EndInit();
            this.myPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_H)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmHlp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Send)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Booster)).EndInit();
            this.pMenu_Link.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private WinCtls.MyPanel myPanel1;
        private WinCtls.MyLable myLable2;
        private WinCtls.MyLable myLable1;
        private UpDownText upTxt_H;
        private UpDownText upTxt_L;
        private System.Windows.Forms.Panel pnl_Save;
        private WinCtls.MyTimer tmHlp;
        private WinCtls.MyContextMenuStrip pMenu_Type;
        private System.Windows.Forms.ToolStripMenuItem ButterWorth;
        private System.Windows.Forms.ToolStripMenuItem Bessel;
        private System.Windows.Forms.ToolStripMenuItem Linkwitz;
        private WinCtls.MyContextMenuStrip pMenu_Solpe;
        private WinCtls.MyTimer tm_Send;
        private WinCtls.MyBaseButton p_2;
        private WinCtls.MyBaseButton p_3;
        private WinCtls.MyBaseButton p_7;
        private WinCtls.MyBaseButton p_6;
        private WinCtls.MyBaseButton p_5;
        private WinCtls.MyBaseButton p_4;
        private WinCtls.MyBaseButton type_L;
        private WinCtls.MyBaseButton type_H;
        private WinCtls.MyBaseButton solpe_H;
        private WinCtls.MyBaseButton solpe_L;
        private WinCtls.MyBaseButton btn_Reset;
        private WinCtls.MyBaseButton btn_Peq;
        private WinCtls.MyBaseButton btn_Bypass;
        private WinCtls.MyPanel myPanel4;
        private WinCtls.MyLable myLable9;
        private WinCtls.MyLable myLable7;
        private WinCtls.MyLable myLable8;
        private WinCtls.MyLable myLable6;
        private WinCtls.MyPanel myPanel5;
        private UpDownText upTxt_Bass;
        private UpDownText upTxt_Mid;
        private UpDownText upTxt_Treble;
        private UpDownText upTxt_Ng;
        private WinCtls.MyTimer tm_Booster;
        private System.Windows.Forms.Panel pnl_Load;
        private WinCtls.MyBaseButton l_5;
        private WinCtls.MyBaseButton l_7;
        private WinCtls.MyBaseButton l_4;
        private WinCtls.MyBaseButton l_3;
        private WinCtls.MyBaseButton l_2;
        private WinCtls.MyBaseButton l_6;
        private WinCtls.MyLable myLable5;
        private WinCtls.MyLable myLable3;
        private WinCtls.MyLable myLable4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private WinCtls.MyBaseButton btn_Link;
        private WinCtls.MyContextMenuStrip pMenu_Link;
        private System.Windows.Forms.ToolStripMenuItem btn_LR_Link;
        private System.Windows.Forms.ToolStripMenuItem btn_All_Link;
        private System.Windows.Forms.ToolStripMenuItem btn_Del_Link;
    }
}
