using System;
using System.Linq;
using System.Threading;

namespace SolmeBex.Tools.Helper.DataTypes.Processes
{
    /// <summary>
    /// Klasse welche Methoden und Funktionen für Prozessverarbeitung beherbergt
    /// </summary>
    public static class ProcessHelper
    {
        /// <summary>
        /// Startet eine Ausführbare Datei und GIBT im Fehlerfall Error-RückgabeWert zurück
        /// </summary>
        public static string StartProcess(string executableFilePath, string arguments) => ProcessHelper.StartProcess(executableFilePath, arguments, null);

        /// <summary>
        /// Startet eine Ausführbare Datei und GIBT im Fehlerfall Error-RückgabeWert zurück
        /// </summary>
        public static string StartProcess(string executableFilePath, string arguments, OnProcessStartingDelegate onStarting)
        {
            string output;
            string error;
            bool succeeded = ProcessHelper.StartProcess(executableFilePath, arguments, out output, out error, onStarting);

            // A false result here means an exit code other than zero. The exception message holds
            // the command line and both outputs, and the Data entry "Error" holds stderr alone.
            if (!succeeded)
            {
                var ex = new Exception(executableFilePath + " " + arguments + "\r\n\r\n" + output + "\r\n\r\n" + error);
                ex.Data.Add("Error", error);
                throw ex;
            }

            return output;
        }

        /// <summary>
        /// Startet eine Ausführbare Datei und GIBT im Fehlerfall FALSE zurück
        /// </summary>
        public static bool StartProcess(string executableFilePath, string arguments, out string output, out string error)
            => ProcessHelper.StartProcess(executableFilePath, arguments, out output, out error, null);

        /// <summary>
        /// Startet eine Ausführbare Datei und GIBT im Fehlerfall FALSE zurück
        /// </summary>
        public static bool StartProcess(string executableFilePath, string arguments, out string output, out string error, OnProcessStartingDelegate onStarting)
        {
            output = null;
            error = null;

            using var proc = new System.Diagnostics.Process();
            var info = new System.Diagnostics.ProcessStartInfo();

            info.CreateNoWindow = true;
            info.FileName = executableFilePath;
            // The working directory is the executable's own folder, so a bare file name gets an
            // empty directory.
            info.WorkingDirectory = System.IO.Path.GetDirectoryName(executableFilePath);
            info.Arguments = arguments;
            info.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            info.UseShellExecute = false;
            info.ErrorDialog = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;

            proc.StartInfo = info;

            // The callback runs before Start, so it can still change StartInfo.
            onStarting?.Invoke(proc);

            proc.Start();
            // Both streams are read while the process runs, so a child with much output never
            // blocks on a full pipe.
            var errorTask = proc.StandardError.ReadToEndAsync();
            output = proc.StandardOutput.ReadToEnd();
            error = errorTask.Result;
            proc.WaitForExit();

            // Every exit code other than zero counts as failure.
            if (proc.ExitCode != 0)
            {
                error = error + "\r\n\r\nExit Code " + proc.ExitCode;
                // If stderr was empty, the leading blank lines are removed so the message starts
                // at "Exit Code".
                error = error.TrimStart('\r', '\n');
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gibt zurück, ob der Prozess, indem gerade die Methode aufgerufen wird, bereits irgendwo läuft.
        /// </summary>
        public static bool LaeuftProzessBereits() => ProcessHelper.LaeuftProzessBereits(false);

        /// <summary>
        /// Gibt zurück, ob der Prozess, indem gerade die Methode aufgerufen wird, bereits irgendwo läuft.
        /// </summary>
        public static bool LaeuftProzessBereits(bool kill)
        {
            var p = System.Diagnostics.Process.GetCurrentProcess();
            // Processes are matched only by name, so any other program with the same process name
            // counts as a duplicate.
            var sameProcesses = (from d in System.Diagnostics.Process.GetProcesses()
                                 where d.ProcessName == p.ProcessName && d.Id != p.Id
                                 select d).ToList();

            // Killing affects only the other instances; the return value still reports that they
            // existed.
            if (kill)
                foreach (var d in sameProcesses)
                    d.Kill();

            return sameProcesses.Count > 0;
        }

        /// <summary>
        /// The caller owns the returned mutex and must keep it alive, and dispose of it, for as
        /// long as the instance claim should hold.
        /// </summary>
        public static Mutex LaeuftProzessBereits(string key, out bool laeuftBereits)
        {
            bool createdNew = false;

            // Initial ownership is requested, but it is granted only when the mutex is newly
            // created; otherwise the key already exists.
            var m = new Mutex(true, key, out createdNew);
            laeuftBereits = !createdNew;
            return m;
        }

        #region Delegate

        public delegate void OnProcessStartingDelegate(System.Diagnostics.Process p);

        #endregion Delegate
    }
}
