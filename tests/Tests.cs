/*
 * Tests the launcher helpers: the batch file must run with its own folder as the working
 * directory, and the port check must follow a live listener.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;


namespace WinLaunchSD
{
    public class Tests
    {
        [Fact]
        public void RunProcessWebUIRunsBatchInItsFolder()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var ran = Path.Combine(dir, "ran");
            // The relative path ran ends up in dir only if the batch runs with dir as its working
            // directory.
            File.WriteAllText(Path.Combine(dir, "webui-user.bat"), "echo > ran");
            CustomFX.RunProcessWebUI(dir);
            // The process is not awaited, so this polls up to 100 times at 100 ms, about ten
            // seconds, for the marker file.
            for (int i = 0; i < 100 && !File.Exists(ran); i++)
                Thread.Sleep(100);
            Assert.True(File.Exists(ran));
        }

        [Fact]
        public void IsBusyOnlyWhileListening()
        {
            // Port 0 lets the system choose a free port, which is then read back.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Assert.True(CustomFX.IsBusy(port));
            listener.Stop();
            Assert.False(CustomFX.IsBusy(port));
        }

        [Fact]
        public void IsAdministratorExactlyWhenRoot()
        {
            Assert.Equal(Environment.UserName == "root", CustomFX.IsAdministrator());
        }
    }
}
