/*
 * Panel that draws a chosen border and can refuse to scroll on the mouse wheel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WinCtls
{
    public class MyPanel : Panel
    {
        public enum BorderMode { Bump, Etched, FlatAll, FlatThin, Rectangle }

        private BorderMode _mode = BorderMode.Rectangle;
        private Color _borderColor = Color.DarkGray;
        private float _borderWith = 1F;

        public MyPanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public BorderMode Border3DStyle { get { return _mode; } set { _mode = value; Invalidate(); } }
        public Color BorderColor { get { return _borderColor; } set { _borderColor = value; Invalidate(); } }

        /// <summary>Pen width of the Rectangle border; below 1 draws 1 pixel.</summary>
        public float BorderWith { get { return _borderWith; } set { _borderWith = value; Invalidate(); } }

        /// <summary>When false the wheel does not scroll the panel.</summary>
        public bool MouseWheelScroll { get; set; } = true;

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (MouseWheelScroll) base.OnMouseWheel(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var r = ClientRectangle;
            switch (_mode)
            {
                case BorderMode.Bump: ControlPaint.DrawBorder3D(e.Graphics, r, System.Windows.Forms.Border3DStyle.Bump); break;
                case BorderMode.Etched: ControlPaint.DrawBorder3D(e.Graphics, r, System.Windows.Forms.Border3DStyle.Etched); break;
                case BorderMode.FlatAll: ControlPaint.DrawBorder(e.Graphics, r, _borderColor, ButtonBorderStyle.Solid); break;
                case BorderMode.FlatThin: ControlPaint.DrawBorder3D(e.Graphics, r, System.Windows.Forms.Border3DStyle.Flat); break;
                default:
                    float w = _borderWith < 1 ? 1 : _borderWith;
                    using (var pen = new Pen(_borderColor, w))
                        e.Graphics.DrawRectangle(pen, w / 2, w / 2, Width - w, Height - w);
                    break;
            }
        }
    }
}
