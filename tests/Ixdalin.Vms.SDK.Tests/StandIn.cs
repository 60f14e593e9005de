using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Enterprise.Tests
{
    /// <summary>
    /// The VMS stand-in run as its own process, with its console in reach.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        /// <summary>
        /// Child process, started once in the constructor and killed in Kill.
        /// </summary>
        private readonly Process process;
        /// <summary>
        /// Every stdout line received so far, never cleared; it is locked on both the reader thread
        /// and the polling thread.
        /// </summary>
        private readonly List<string> output = new List<string>();
        public readonly int Port;

        public StandIn(int port = 0)
        {
            // Binding a listener to port 0 makes the system hand out an unused port, which is read
            // back and released for the child to use.
            if (port == 0)
            {
                TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                port = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
            }
            Port = port;
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string cameras = Path.Combine(dir, "cameras.txt");
            ProcessStartInfo info = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" \"{2}\" --port {3}", Path.Combine(dir, "VmsStandIn.exe"), cameras, Path.Combine(dir, "users.txt"), port));
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            process = Process.Start(info);
            // A null Data marks the end of the stream, so only real lines are stored.
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) output.Add(e.Data); };
            process.BeginOutputReadLine();
            WaitFor("VMS stand-in on");
        }

        public void Send(string line)
        {
            process.StandardInput.WriteLine(line);
            // Flushing pushes the line to the child at once instead of leaving it in the pipe
            // buffer.
            process.StandardInput.Flush();
        }

        /// <summary>
        /// Waits until a printed line contains the text.
        /// </summary>
        public string WaitFor(string text, int seconds = 20)
        {
            // Matches against all lines printed so far, so a line printed before this call also
            // counts; it polls every 50 ms.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                lock (output)
                    foreach (string line in output)
                        if (line.Contains(text))
                            return line;
                Thread.Sleep(50);
            }
            throw new TimeoutException("the stand-in printed no line with: " + text + "\n" + string.Join("\n", output));
        }

        public void Kill()
        {
            if (!process.HasExited)
            {
                process.Kill();
                // Waiting for exit ensures the process is gone before the caller goes on.
                process.WaitForExit();
            }
        }

        public void Dispose()
        {
            Kill();
        }
    }
}
