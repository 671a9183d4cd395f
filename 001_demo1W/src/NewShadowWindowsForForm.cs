/*
 * Shows a form as a modal dialog above a borderless black overlay that covers the owner. The
 * overlay fades in to about half opacity and fades out again on close. The fade-in runs on a
 * worker thread and posts each step to the owner's thread with Invoke. This works because
 * ShowDialog blocks this method but keeps pumping messages. The fade-out runs in FormClosing on
 * the UI thread.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Login
{
    /// <summary>
    /// 在主窗口上盖一层渐变的黑色遮罩, 再在遮罩上以对话框打开窗口
    /// </summary>
    public static class NewShadowWindowsForForm
    {
        public static void NewWindow<T>(Form owner) where T : Form, new()
        {
            // The form is built with its parameterless constructor and disposed once the dialog
            // and overlay have closed.
            using (var form = new T())
                NewShadowWindow(form, owner);
        }

        public static void NewShadowWindow(Form form, Form owner)
        {
            var shadeForm = new Form
            {
                Size = owner.Size,
                BackColor = Color.Black,
                Opacity = 0.0,
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.Manual,
                Location = owner.Location,
                ShowIcon = false,
                ShowInTaskbar = false
            };
            // 关闭时淡出
            shadeForm.FormClosing += (s, e) =>
            {
                // This loop runs on the UI thread and blocks it for 20 ms per step of 0.2.
                while (shadeForm.Opacity > 0.0)
                {
                    shadeForm.Opacity -= 0.2;
                    Thread.Sleep(20);
                }
            };
            // Showing the overlay owned by owner keeps it stacked above that window.
            shadeForm.Show(owner);
            // 对话框会阻塞本线程, 所以在工作线程上淡入
            new Thread(() =>
            {
                // Starting from 0.0, the steps give 0.2, 0.4 and then 0.6, so the loop ends above
                // the 0.5 limit.
                while (shadeForm.Opacity < 0.5)
                {
                    owner.Invoke(new Action(() => shadeForm.Opacity += 0.2));
                    Thread.Sleep(20);
                }
            }).Start();
            form.ShowInTaskbar = false;
            // The overlay, not the owner, is the dialog's owner, so the dialog sits above the
            // overlay. This call returns only when the dialog closes.
            form.ShowDialog(shadeForm);
            shadeForm.Close();
        }
    }
}
