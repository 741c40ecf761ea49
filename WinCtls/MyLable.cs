/*
 * Label with a text smoothing style and an optional border in ForeColor.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace WinCtls
{
    public class MyLable : Label
    {
        private TextStyle _textStyle = TextStyle.None;
        private int _borderSize;

        public TextStyle TextStyle { get { return _textStyle; } set { _textStyle = value; Invalidate(); } }

        /// <summary>Border width in pixels; 0 draws none.</summary>
        public int BorderSize { get { return _borderSize; } set { _borderSize = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_textStyle == TextStyle.Tc9)
            {
                e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                e.Graphics.TextContrast = 9;
            }
            else if (_textStyle != TextStyle.None)
                e.Graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            base.OnPaint(e);
            if (_borderSize > 0)
                using (var pen = new Pen(ForeColor, _borderSize))
                    e.Graphics.DrawRectangle(pen, _borderSize / 2f, _borderSize / 2f, Width - _borderSize, Height - _borderSize);
        }
    }
}
