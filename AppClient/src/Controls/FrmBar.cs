/*
 * Progress window of bulk transfers. Frm001 and Frm005 put it into the main window's Controls
 * (TopLevel false) under the name "FrmBar", set Maximum to the number of frames and advance BarValue
 * on each acknowledgement, then close it. ProcessBar shows a WinCtls.MyProgressBar; Simple draws a
 * plain bar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WinCtls;

namespace AppClient
{
    public class FrmBar : Form
    {
        public enum Style { ProcessBar, Simple }

        private readonly MyProgressBar _bar = new MyProgressBar();
        private Style _style;
        private int _max = 100, _value;

        public FrmBar()
        {
            Name = "FrmBar";
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            BackColor = Color.FromArgb(251, 251, 251);
            ClientSize = new Size(300, 30);
            Padding = new Padding(6);
            DoubleBuffered = true;
            _bar.Dock = DockStyle.Fill;
            _bar.ProgressBarFillColor = Color.FromArgb(9, 175, 239);
            Controls.Add(_bar);
        }

        public Style ProStyle { get { return _style; } set { _style = value; _bar.Visible = value == Style.ProcessBar; Invalidate(); } }

        public int Maximum { get { return _max; } set { _max = Math.Max(1, value); ShowValue(_value); } }

        /// <summary>Frames done so far; values past Maximum show a full bar.</summary>
        public int BarValue { get { return _value; } set { ShowValue(value); } }

        private void ShowValue(int v)
        {
            _value = Math.Max(0, Math.Min(_max, v));
            _bar.Maximum = _max;
            _bar.Value = _value;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = new Rectangle(Padding.Left, Padding.Top, ClientSize.Width - Padding.Horizontal - 1, ClientSize.Height - Padding.Vertical - 1);
            e.Graphics.DrawRectangle(Pens.DarkGray, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            if (_style == Style.ProcessBar) return;
            e.Graphics.FillRectangle(Brushes.Gainsboro, r);
            using (Brush b = new SolidBrush(_bar.ProgressBarFillColor))
                e.Graphics.FillRectangle(b, r.X, r.Y, r.Width * _value / _max, r.Height);
            TextRenderer.DrawText(e.Graphics, _value + " / " + _max, Font, r, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
