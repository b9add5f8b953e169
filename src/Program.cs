/*
 * Builds the main form, registers it with AppSystem, then runs the Windows Forms message loop on
 * it.
 */
using System;
using System.Windows.Forms;

namespace GCalEditor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            FormMain mainForm = new FormMain();
            AppSystem.Init(mainForm); //アプリ情報初期化
            Application.Run(mainForm);
        }
    }
}
