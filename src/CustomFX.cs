/*
 * Static helpers, sharing no state, that run webui-user.bat through cmd.exe in a given folder,
 * report whether any local TCP listener holds a port, and check whether the current Windows user
 * is an administrator.
 */
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Windows.Forms;


namespace WinLaunchSD
{
    class CustomFX
    {
        public static void RunProcessWebUI(string DirPath)
        {
            var batName = "webui-user.bat";
            ProcessStartInfo ProcessInfo = new ProcessStartInfo();
            ProcessInfo.WorkingDirectory = DirPath;
            ProcessInfo.FileName = "cmd.exe";
            // The script name is relative, so it resolves against the working directory set above;
            // /C makes cmd exit once the script ends.
            ProcessInfo.Arguments = ("/C " + batName);
            Process.Start(ProcessInfo);
        }

        public static bool IsBusy(int portNumber)
        {
            IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
            // Only listening sockets are compared, so a port used solely by established
            // connections counts as free.
            IPEndPoint[] ipEndPoints = ipGlobalProperties.GetActiveTcpListeners();
            if (ipEndPoints == null || ipEndPoints.Length == 0)
                return false;
            for (int i = 0; i < ipEndPoints.Length; i++)
                if (ipEndPoints[i].Port == portNumber)
                    return true;
            return false;
        }

        public static bool IsAdministrator()
        {
            var identity = WindowsIdentity.GetCurrent();
            var principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }
    }
}
