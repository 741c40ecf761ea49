/*
 * ContextMenuStrip whose colours and corner radii are set as properties and applied by its own
 * ToolStripRenderer. Title* styles an item whose drop-down is open; *Anamorphosis fills with a gradient.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WinCtls
{
    public class MyContextMenuStrip : ContextMenuStrip
    {
        public MyContextMenuStrip() { Renderer = new MenuRenderer(this); }

        private Control _source;

        /// <summary>The control the menu was last shown for; Mono's Show(control, x, y) leaves the base property unset.</summary>
        public new Control SourceControl { get { return base.SourceControl ?? _source; } }

        public new void Show(Control control, int x, int y)
        {
            _source = control;
            base.Show(control, x, y);
        }

        public Color Arrow { get; set; } = Color.Black;
        public Color Back { get; set; } = Color.White;
        public int BackRadius { get; set; } = 4;
        public Color Base { get; set; } = Color.LightGray;
        public Color DropDownImageSeparator { get; set; } = Color.FromArgb(160, 160, 160);
        public Color Fore { get; set; } = SystemColors.ControlText;
        public Color HoverFore { get; set; } = SystemColors.ControlText;
        public bool ItemAnamorphosis { get; set; }
        public Color ItemBorder { get; set; } = Color.FromArgb(64, 64, 64);
        public bool ItemBorderShow { get; set; } = true;
        public Color ItemHover { get; set; } = Color.Gray;
        public Color ItemPressed { get; set; } = Color.DarkGray;
        public int ItemRadius { get; set; } = 4;
        public RoundStyle ItemRadiusStyle { get; set; } = RoundStyle.All;
        public Color ItemSplitter { get; set; } = Color.Black;
        public RoundStyle RadiusStyle { get; set; } = RoundStyle.All;
        public bool TitleAnamorphosis { get; set; } = true;
        public Color TitleColor { get; set; } = Color.DarkGray;
        public int TitleRadius { get; set; } = 4;
        public RoundStyle TitleRadiusStyle { get; set; } = RoundStyle.All;

        private class MenuRenderer : ToolStripProfessionalRenderer
        {
            private readonly MyContextMenuStrip _m;
            public MenuRenderer(MyContextMenuStrip m) { _m = m; RoundedEdges = false; }

            private static void Fill(Graphics g, Rectangle r, Color c, int radius, RoundStyle style, bool gradient)
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (var path = Round.Path(r, radius, style))
                using (Brush b = gradient && r.Height > 0 ? (Brush)new LinearGradientBrush(r, ControlPaint.LightLight(c), c, LinearGradientMode.Vertical) : new SolidBrush(c))
                    g.FillPath(b, path);
            }

            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                e.Graphics.Clear(_m.Base);
                Fill(e.Graphics, new Rectangle(0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1), _m.Back, _m.BackRadius, _m.RadiusStyle, false);
            }

            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                using (var path = Round.Path(new Rectangle(0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1), _m.BackRadius, _m.RadiusStyle))
                using (var pen = new Pen(_m.Base)) e.Graphics.DrawPath(pen, path);
            }

            protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
            {
                var r = e.AffectedBounds;
                using (var pen = new Pen(_m.DropDownImageSeparator)) e.Graphics.DrawLine(pen, r.Right - 1, r.Top + 2, r.Right - 1, r.Bottom - 2);
            }

            protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
            {
                var item = e.Item as ToolStripMenuItem;
                var r = new Rectangle(2, 0, e.Item.Width - 4, e.Item.Height - 1);
                if (item != null && item.DropDown.Visible)
                    Fill(e.Graphics, r, _m.TitleColor, _m.TitleRadius, _m.TitleRadiusStyle, _m.TitleAnamorphosis);
                else if (e.Item.Selected && e.Item.Enabled)
                {
                    Fill(e.Graphics, r, e.Item.Pressed ? _m.ItemPressed : _m.ItemHover, _m.ItemRadius, _m.ItemRadiusStyle, _m.ItemAnamorphosis);
                    if (_m.ItemBorderShow)
                        using (var path = Round.Path(r, _m.ItemRadius, _m.ItemRadiusStyle))
                        using (var pen = new Pen(_m.ItemBorder)) e.Graphics.DrawPath(pen, path);
                }
            }

            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                if (e.Item.Enabled) e.TextColor = e.Item.Selected ? _m.HoverFore : _m.Fore;
                base.OnRenderItemText(e);
            }

            protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
            {
                e.ArrowColor = _m.Arrow;
                base.OnRenderArrow(e);
            }

            protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
            {
                int y = e.Item.Height / 2;
                using (var pen = new Pen(_m.ItemSplitter)) e.Graphics.DrawLine(pen, 4, y, e.Item.Width - 4, y);
            }
        }
    }
}
