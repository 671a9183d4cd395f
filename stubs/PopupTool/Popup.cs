// Stand-in for the PopupTool control library, which no package registry serves:
// a drop-down that hosts one control, with the members that demo1W calls.
using System.Drawing;
using System.Windows.Forms;

namespace PopupTool
{
    public class Popup : ToolStripDropDown
    {
        private readonly Control _content;

        public Popup(Control content)
        {
            _content = content;
            Margin = Padding.Empty;
            Padding = Padding.Empty;
            Items.Add(new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty });
            Application.ApplicationExit += (sender, e) => Dispose();
        }

        /// <summary>
        /// Drops down under the control; centred under it when center is true.
        /// </summary>
        public void Show(Control control, bool center)
        {
            Show(control, new Point(center ? (control.Width - _content.Width) / 2 : 0, control.Height));
        }
    }
}
