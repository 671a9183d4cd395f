/*
 * Runs the WinForms message loop with the login window as the main form.
 */
using System;
using System.Windows.Forms;
using Socket.SocketBase;

namespace demo1W
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Only a failed connection (SockQuitException) is turned into a message box. Any other
            // exception still propagates.
            try
            {
                Application.Run(new Login());
            }
            catch (SockQuitException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
