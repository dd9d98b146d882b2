/*
 * Starts the Windows Forms app: it enables visual styles, turns off GDI+ compatible text
 * rendering, then runs Form1 until it closes.
 */
using System;
using System.Windows.Forms;

namespace POSApplication
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
