/*
 * Runs the Windows Forms message loop on a single-threaded apartment thread, with a new FrmMnt as
 * the main window.
 */
namespace Ouinkun
{
    using System;
    using System.Windows.Forms;

    internal static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイント
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.Run(new FrmMnt());
        }
    }
}
