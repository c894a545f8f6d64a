/*
 * Sets visual styles and GDI text rendering before any window is created, then runs the main
 * form's message loop.
 */
using System;
using System.Windows.Forms;

namespace Auto32To24Bmp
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
            Application.Run(new CMainForm());
        }
    }
}
