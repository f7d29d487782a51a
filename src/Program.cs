/*
 * Starts the WebUI from the current directory unless port 7860 is already taken, and warns first
 * when run with administrator rights.
 */
using System;
using System.Windows.Forms;


namespace WinLaunchSD
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // This is only a warning, and the launch still goes ahead.
            if (CustomFX.IsAdministrator())
                MessageBox.Show("The launcher is running as administrator.");
            if (CustomFX.IsBusy(7860))
                MessageBox.Show("The WebUI is already running on port 7860.");
            else
                CustomFX.RunProcessWebUI(Environment.CurrentDirectory);
        }
    }
}
