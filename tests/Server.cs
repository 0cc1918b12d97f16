/*
 * Runs a python3 script or module as a child process and collects each line it prints on a
 * background reader, guarding the list with a lock. The factory methods start the process and wait
 * until it is ready. The script servers wait for their first line, which is then dropped; the SMTP
 * server waits until port 25 takes a connection. Tests poll Lines through WaitFor, then dispose
 * the server to kill the process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace ModbusTCP_Protocol.Tests
{
    /// <summary>
    /// A server for one test, on 127.0.0.1: a stand-in from stubs/ or Debian's aiosmtpd, run by
    /// Debian's python3. Keeps what it prints after its first line.
    /// </summary>
    sealed class Server : IDisposable
    {
        private readonly Process process;
        private readonly List<string> output = new List<string>();

        private Server(string arguments)
        {
            // -u turns off python3's output buffering, so each line arrives as soon as it is
            // printed.
            var start = new ProcessStartInfo("/usr/bin/python3", "-u " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = Stubs
            };
            process = Process.Start(start);
            // Runs on a reader thread; the null that ends the stream is not stored.
            process.OutputDataReceived += (sender, e) => { lock (output) if (e.Data != null) output.Add(e.Data); };
            process.BeginOutputReadLine();
        }

        /// <summary>The stubs/ folder of this checkout.</summary>
        public static string Stubs
        {
            get
            {
                var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                // Climbs from the binaries' folder to the first ancestor that holds a stubs
                // folder.
                while (!Directory.Exists(Path.Combine(folder.FullName, "stubs")))
                    folder = folder.Parent;
                return Path.Combine(folder.FullName, "stubs");
            }
        }

        public static Server Device(int port, params int[] registers) =>
            Started(new Server("modbus_device.py " + port + " " + string.Join(" ", registers)));

        public static Server InfluxDB(string user, string password) =>
            Started(new Server("influxdb.py " + user + " " + password));

        /// <summary>aiosmtpd on 127.0.0.1:25, where App.config points the program; prints each message.</summary>
        public static Server Smtp()
        {
            var server = new Server("-m aiosmtpd -n -l 127.0.0.1:25 -c aiosmtpd.handlers.Debugging");
            // Up to 100 tries 100 ms apart, about ten seconds; the server is returned even if the
            // port never opened.
            for (int i = 0; i < 100 && !Listening(25); i++)
                Thread.Sleep(100);
            return server;
        }

        private static Server Started(Server server)
        {
            // Clearing after the first line leaves Lines holding only what the script prints once
            // it is ready.
            server.WaitFor(lines => lines.Count > 0);
            lock (server.output)
                server.output.Clear();
            return server;
        }

        /// <summary>The lines printed so far, once they are done or three seconds passed.</summary>
        public List<string> WaitFor(Func<List<string>, bool> done)
        {
            // At most 30 checks 100 ms apart; the lines come back whether or not done held, so
            // callers check again.
            for (int i = 0; i < 30 && !done(Lines); i++)
                Thread.Sleep(100);
            return Lines;
        }

        public List<string> Lines
        {
            get { lock (output) return output.ToList(); }
        }

        private static bool Listening(int port)
        {
            try
            {
                using (new System.Net.Sockets.TcpClient("127.0.0.1", port))
                    return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
