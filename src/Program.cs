/*
 * Entry point: starts the roll-call window on an STA thread, giving it the login id and password
 * from the first two command-line arguments before the message loop starts.
 */
using System;
using System.Windows.Forms;

namespace TorneVel.RollReport
{
    static class Program
    {
        /// <summary>
        /// 起動（引数：ログインＩＤ パスワード）
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var form = new FormRolls();
            form.setLogin(args[0], args[1]);
            Application.Run(form);
        }
    }
}
