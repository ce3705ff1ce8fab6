/*
 * Starts the Python stub under a port name, gathers its standard output lines, and parses the
 * latest line starting with "state" and a tab into settings; Dispose kills the process and waits
 * for it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace BL_875PairUnPairApp.Tests
{
    /// <summary>
    /// Runs stubs/bl830.py, linked under a port name in the current folder, and reads its output.
    /// </summary>
    sealed class Bl830 : IDisposable
    {
        readonly Process process;
        readonly List<string> output = new List<string>();

        public Bl830(string port, string options = "")
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Trimming the trailing '/' makes GetDirectoryName return the parent rather than the
            // same folder.
            while (!Directory.Exists(Path.Combine(root, "stubs")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));

            process = Process.Start(new ProcessStartInfo("python3", Path.Combine(root, "stubs", "bl830.py") + " " + port + " " + options)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = Environment.CurrentDirectory
            });
            // Lines arrive on another thread while State reads on the test thread, hence the lock.
            process.OutputDataReceived += (sender, e) => { lock (output) output.Add(e.Data); };
            process.BeginOutputReadLine();
            // Blocks until the first state line appears, or throws TimeoutException after ten
            // seconds.
            Wizard.WaitFor(() => State, 10);
        }

        /// <summary>
        /// The adapter's settings as it last printed them, or null before it has.
        /// </summary>
        public Dictionary<string, string> State
        {
            get
            {
                string last;
                lock (output)
                    last = output.LastOrDefault(line => line != null && line.StartsWith("state\t"));
                // For "state\tpart=None\tpin=1234" this gives part=None and pin=1234; splitting at
                // the first '=' only keeps any later '=' in the value.
                return last == null ? null : last.Split('\t').Skip(1).Select(pair => pair.Split(new[] { '=' }, 2)).ToDictionary(pair => pair[0], pair => pair[1]);
            }
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
