using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SolmeBex.Tests.App
{
    /// <summary>
    /// One program of the app's tests in its own process (stubs/AndroidHost or stubs/Portal, run
    /// with dotnet from the test's output folder), fed typed lines and read line by line.
    /// </summary>
    internal sealed class AppProcess : IDisposable
    {
        private readonly Process _process;
        private readonly List<string> _lines = new List<string>();
        private int _read;

        private AppProcess(string dll, string arguments, IDictionary<string, string> environment)
        {
            var info = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet",
                $"\"{Path.Combine(AppContext.BaseDirectory, dll)}\" {arguments}")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
            };
            foreach (var pair in environment)
                info.Environment[pair.Key] = pair.Value;
            _process = new Process { StartInfo = info };
            _process.OutputDataReceived += (s, e) => Add(e.Data);
            _process.ErrorDataReceived += (s, e) => Add(e.Data == null ? null : "stderr: " + e.Data);
            _process.Start();
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
        }

        /// <summary>The app on the stand-in, its home folder and portal given.</summary>
        public static AppProcess StartApp(string home, int portalPort) =>
            new AppProcess("AndroidHost.dll", "", new Dictionary<string, string>
            {
                ["HOME"] = home,
                ["SOLMETRO_PORTAL"] = $"http://127.0.0.1:{portalPort}/",
            });

        /// <summary>The portal stand-in for the given users, once it listens.</summary>
        public static AppProcess StartPortal(int port, params string[] users)
        {
            var portal = new AppProcess("Portal.dll", port + " " + string.Join(" ", users), new Dictionary<string, string>());
            portal.Expect("listening");
            return portal;
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private void Add(string line)
        {
            lock (_lines)
            {
                if (line != null)
                    _lines.Add(line);
                Monitor.PulseAll(_lines);
            }
        }

        /// <summary>Types the lines, one command each.</summary>
        public void Send(params string[] commands)
        {
            foreach (var command in commands)
                _process.StandardInput.WriteLine(command);
            _process.StandardInput.Flush();
        }

        /// <summary>
        /// Reads on until a line contains the text and returns it; fails with all output after the
        /// timeout or at the end of the output.
        /// </summary>
        public string Expect(string text, int seconds = 30)
        {
            var until = DateTime.UtcNow.AddSeconds(seconds);
            lock (_lines)
            {
                while (true)
                {
                    for (; _read < _lines.Count; _read++)
                    {
                        if (_lines[_read].Contains(text))
                            return _lines[_read++];
                    }
                    var left = until - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero || _process.HasExited && !Monitor.Wait(_lines, 200))
                        throw new TimeoutException($"'{text}' not seen in:\n" + string.Join("\n", _lines));
                    Monitor.Wait(_lines, left);
                }
            }
        }

        /// <summary>Types the commands, then `show`, and returns the line of the view with that id.</summary>
        public string Show(string id, params string[] commands)
        {
            Send(commands);
            Send("show");
            Expect("activity: ");
            return Expect($"  {id} ");
        }

        /// <summary>Ends with `quit` and waits for the exit code.</summary>
        public int Quit()
        {
            Send("quit");
            if (!_process.WaitForExit(30000))
                throw new TimeoutException("no exit:\n" + string.Join("\n", _lines));
            _process.WaitForExit();
            return _process.ExitCode;
        }

        public void Dispose()
        {
            try
            {
                if (!_process.HasExited)
                {
                    _process.Kill(true);
                    _process.WaitForExit(10000);
                }
            }
            catch (InvalidOperationException)
            {
            }
            _process.Dispose();
        }
    }
}
