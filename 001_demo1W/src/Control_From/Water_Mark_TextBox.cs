/*
 * A TextBox that, after its normal paint, draws WaterText in gray over the client area whenever
 * the box is empty and unfocused.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsControlLibrary控件库
{
    /// <summary>
    /// 带水印的文本框: 内容为空且没有焦点时以灰色显示 WaterText
    /// </summary>
    public class Water_Mark_TextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private string waterText = "";

        public string WaterText
        {
            get { return waterText; }
            // Invalidate forces a repaint so a new watermark appears at once.
            set { waterText = value; Invalidate(); }
        }

        protected override void WndProc(ref Message m)
        {
            // The base paint runs first so the watermark is drawn on top instead of being painted
            // over.
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && TextLength == 0 && !Focused)
            {
                using (var g = CreateGraphics())
                {
                    TextRenderer.DrawText(g, waterText, Font, ClientRectangle, Color.Gray, BackColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                }
            }
        }
    }
}
