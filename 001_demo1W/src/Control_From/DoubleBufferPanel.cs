/*
 * Panel and UserControl subclasses that turn on DoubleBuffered in their constructors, so drawing
 * goes to an off-screen buffer first and flicker drops.
 */
using System.Windows.Forms;

namespace demo1W.Control_From
{
    /// <summary>
    /// 双缓冲面板, 减少重绘闪烁
    /// </summary>
    public class DoubleBufferPanel : Panel
    {
        public DoubleBufferPanel()
        {
            DoubleBuffered = true;
        }
    }

    /// <summary>
    /// 双缓冲用户控件
    /// </summary>
    public class DoubleBufferUserControl : UserControl
    {
        public DoubleBufferUserControl()
        {
            DoubleBuffered = true;
        }
    }
}
