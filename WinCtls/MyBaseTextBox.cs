/*
 * TextBox that shows WaterText in WaterColor while empty and unfocused. InputTypeSet Text refuses
 * characters that cannot stand in a file name; Normal accepts any input.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WinCtls
{
    public class MyBaseTextBox : TextBox
    {
        public enum Inputtype { Text, Normal }

        private string _waterText = "";
        private Color _waterColor = Color.DarkGray;

        public Inputtype InputTypeSet { get; set; } = Inputtype.Normal;
        public string WaterText { get { return _waterText; } set { _waterText = value ?? ""; Invalidate(); } }
        public Color WaterColor { get { return _waterColor; } set { _waterColor = value; Invalidate(); } }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (InputTypeSet == Inputtype.Text && !char.IsControl(e.KeyChar) && Array.IndexOf(Path.GetInvalidFileNameChars(), e.KeyChar) >= 0)
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x000F && Text.Length == 0 && _waterText.Length > 0 && !Focused)
                using (var g = CreateGraphics())
                    TextRenderer.DrawText(g, _waterText, Font, ClientRectangle, _waterColor, BackColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }
}
