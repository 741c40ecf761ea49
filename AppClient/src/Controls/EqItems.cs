/*
 * Items of EqualizerList: EqItem is the draggable point of one EQ band, HlpItem the point of the
 * high-pass ("H") or low-pass ("L") filter. EqualizerList copies the band values into them and
 * stores where each point was last drawn (Rectangle, Rect) for hit-testing.
 */
using System.Drawing;
using WinCtls;

namespace AppClient
{
    public class EqItem
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public int EqIndex { get; set; }
        public byte Type { get; set; }
        public uint Fc { get; set; }
        public float Gain { get; set; }
        public float Q { get; set; }
        public byte Bypass { get; set; }
        public bool IsSelect { get; set; }
        public ControlState MouseState { get; set; }
        public Color BackColor { get; set; }
        public RectangleF Rectangle { get; set; }
        public Rectangle Rect { get; set; }
        /// <summary>Optional images drawn instead of the plain point.</summary>
        public Image NorImage { get; set; }
        public Image HoverImage { get; set; }
        public Image SelectedImage { get; set; }
        public Image SelectedHoverImage { get; set; }
    }

    public class HlpItem
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public int HlpIndex { get; set; }
        /// <summary>"H" for the high pass, "L" for the low pass.</summary>
        public string HorL { get; set; }
        public byte Type { get; set; }
        public uint Fc { get; set; }
        public byte Bypass { get; set; }
        /// <summary>Slope in dB per octave, from the filter type.</summary>
        public int Slope { get; set; }
        public bool IsSelect { get; set; }
        public bool Visible { get; set; } = true;
        public ControlState MouseState { get; set; }
        public Color BackColor { get; set; }
        public RectangleF Rectangle { get; set; }
    }
}
