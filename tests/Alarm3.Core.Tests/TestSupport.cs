using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BeldaLia.Alarm3.Core.Audio;
using Microsoft.Win32;

namespace BeldaLia.Alarm3.Core.Tests
{
    internal static class TestSupport
    {
        public static void ClearAlarmKey()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Alarm", false);
        }

        /// <summary>
        /// Makes a file in a folder of its own; the content does not matter to the library.
        /// </summary>
        public static string NewFile(string name)
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, name);
            File.WriteAllText(path, "media");
            return path;
        }

        /// <summary>
        /// Runs this thread's Windows Forms timers until done answers true; false when time runs out.
        /// </summary>
        public static bool PumpUntil(Func<bool> done, int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Points the update check at this machine: ALARM_UPDATE_SITE with the branch's {0}.
        /// </summary>
        public static void PointUpdateSiteAt(int port)
        {
            Environment.SetEnvironmentVariable("ALARM_UPDATE_SITE", "http://127.0.0.1:" + port + "/Update/v1/Alarm/Windows/{0}");
        }
    }

    /// <summary>
    /// Sends what the MCI stand-in receives to a file of its own while it lives.
    /// </summary>
    internal sealed class WinmmLog : IDisposable
    {
        public WinmmLog()
        {
            Environment.SetEnvironmentVariable("WINMM_LOG", Path);
        }

        public string Path { get; } = System.IO.Path.GetTempFileName();

        public string[] Lines => File.ReadAllLines(Path);

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("WINMM_LOG", null);
            File.Delete(Path);
        }
    }

    /// <summary>
    /// Answers every request on 127.0.0.1 with one body, and keeps the path asked for.
    /// </summary>
    internal sealed class UpdateSite : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();

        public UpdateSite(string body)
        {
            var port = TestSupport.FreePort();
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            TestSupport.PointUpdateSiteAt(port);
            Task.Run(() =>
            {
                try
                {
                    while (true)
                    {
                        var context = _listener.GetContext();
                        RequestedPath = context.Request.Url.AbsolutePath;
                        var reply = Encoding.UTF8.GetBytes(body);
                        context.Response.OutputStream.Write(reply, 0, reply.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // The listener was closed.
                }
            });
        }

        public string RequestedPath { get; private set; }

        public void Dispose()
        {
            _listener.Close();
            Environment.SetEnvironmentVariable("ALARM_UPDATE_SITE", null);
        }
    }

    /// <summary>
    /// Run by the beeper test as a program of its own, so that Application.StartupPath is the
    /// folder that holds beep.wav. After Stop it writes "stopped" to the device's log.
    /// </summary>
    public static class BeeperProgram
    {
        public static int Main()
        {
            var beeper = new Beeper { Interval = 100 };
            if (!beeper.Start())
            {
                return 1;
            }
            TestSupport.PumpUntil(() => false, 1000);
            if (!beeper.Stop())
            {
                return 2;
            }
            File.AppendAllText(Environment.GetEnvironmentVariable("WINMM_LOG"), "stopped\n");
            TestSupport.PumpUntil(() => false, 500);
            return 0;
        }
    }
}
