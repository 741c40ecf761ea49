/*
 * The master fader "Main" of Frm001: a title box, the value box (optionally with up/down steps),
 * the track and a mute button. It shares drawing and input with MyNiceTextBar and adds the look
 * properties the designer sets. Between BeginInit and EndInit values are stored unclamped and no
 * event is raised.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppClient
{
    public class MainTextBar : MyNiceTextBar, ISupportInitialize
    {
        /// <summary>Standard draws ticks right of the track, Both on both sides.</summary>
        public enum TickMode { Standard, Both }
        /// <summary>Box draws the title on a filled box, Text as plain text.</summary>
        public enum TitleMode { Box, Text }

        private bool _showUpDown;
        private TickStyle _tickStyle = TickStyle.BottomRight;
        private TitleMode _titleType = TitleMode.Box;
        private Color _titleBoxColor = Color.FromArgb(128, 208, 255);

        public MainTextBar()
        {
            Size = new Size(79, 153);
            buttonImage = true;
            titleBoxColor = _titleBoxColor;
        }

        public int ChannelId { get; set; }
        public string ChannelName { get; set; }
        public string ControlIndex { get; set; }
        public int ModAddr { get; set; }
        public string Unit { get { return unit; } set { unit = value ?? ""; Invalidate(); } }
        /// <summary>Step of the wheel, PageUp/PageDown and the up/down buttons.</summary>
        public float SmallChange { get { return smallChange; } set { smallChange = value; } }
        /// <summary>Number of minor divisions between two major ticks.</summary>
        public int TickStep { get { return tickStep; } set { tickStep = value; Invalidate(); } }
        /// <summary>None hides the scale.</summary>
        public TickStyle TickStyle { get { return _tickStyle; } set { _tickStyle = value; showTicks = value != TickStyle.None; Invalidate(); } }
        public TickMode TickType { get { return bothTicks ? TickMode.Both : TickMode.Standard; } set { bothTicks = value == TickMode.Both; Invalidate(); } }
        public TitleMode TitleType { get { return _titleType; } set { _titleType = value; TitleBoxColor = _titleBoxColor; } }
        public Color TitleBoxColor
        {
            get { return _titleBoxColor; }
            set { _titleBoxColor = value; titleBoxColor = _titleType == TitleMode.Box ? value : Color.Empty; Invalidate(); }
        }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Invalidate(); } }
        public Font ButtonFont { get { return buttonFont ?? Font; } set { buttonFont = value; Invalidate(); } }
        public Color ButtonFontColor { get { return buttonFontColor; } set { buttonFontColor = value; Invalidate(); } }
        /// <summary>Draws the mute button as a speaker symbol instead of the word "Mute".</summary>
        public bool ButtonImage { get { return buttonImage; } set { buttonImage = value; Invalidate(); } }
        public Color TextColor { get { return textColor; } set { textColor = value; Invalidate(); } }
        public Font TextFont { get { return textFont ?? Font; } set { textFont = value; Invalidate(); } }
        public Color TrackBarColor { get { return trackColor; } set { trackColor = value; Invalidate(); } }
        public Color TrackBarBackColor { get { return trackBackColor; } set { trackBackColor = value; Invalidate(); } }
        /// <summary>Shows up/down step buttons beside the value box.</summary>
        public bool ShowUpDown { get { return _showUpDown; } set { _showUpDown = value; LayoutParts(); Invalidate(); } }

        protected override void LayoutParts()
        {
            int w = Width, h = Height, bw = _showUpDown ? 14 : 0;
            rTitle = new Rectangle(2, 1, w - 4, 18);
            rValue = new Rectangle(4, 21, w - 8 - bw, 17);
            rUp = _showUpDown ? new Rectangle(w - 4 - bw + 1, 21, bw - 1, 8) : Rectangle.Empty;
            rDown = _showUpDown ? new Rectangle(w - 4 - bw + 1, 30, bw - 1, 8) : Rectangle.Empty;
            rTrack = new Rectangle(w / 2 - 14, 46, 6, Math.Max(10, h - 82));
            rMute = new Rectangle(8, h - 29, w - 16, 22);
            rPhase = rOut = Rectangle.Empty;
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            Value = Value;
        }
    }
}
