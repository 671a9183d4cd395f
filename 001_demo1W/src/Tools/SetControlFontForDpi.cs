/*
 * Shrinks a label's font by 96 / DpiX. At 144 DPI a 9-point font becomes 6 points, and at 96 DPI
 * it is unchanged.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Tools
{
    /// <summary>
    /// 按屏幕缩放缩小字体 (96 / DpiX), 使固定像素的布局在放大的文字下仍然放得下
    /// </summary>
    public static class SetControlFontForDpi
    {
        public static void SetFont(ref Label label)
        {
            using (var g = label.CreateGraphics())
            {
                var font = label.Font;
                // The new Font keeps the old one's name, style, unit and GDI settings; only the
                // size changes.
                label.Font = new Font(font.Name, font.Size * 96.0f / g.DpiX, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
            }
        }
    }
}
