using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BL_875PairUnPairApp.Tests
{
    /// <summary>
    /// Starts the program's Main on a UI thread of its own and reaches the sheet it opens.
    /// </summary>
    sealed class Wizard : IDisposable
    {
        public const string SettingsKey = "Software\\Gallezo\\BL-875PairUnpairApp";

        static Wizard()
        {
            // Mono keeps the registry under $HOME/.mono: the tests use one of their own.
            string home = Path.Combine(Path.GetTempPath(), "bl875-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("HOME", home);
        }

        readonly Thread thread;
        public readonly MainSheet Sheet;

        public Wizard(params string[] args)
        {
            thread = new Thread(() => typeof(MainSheet).Assembly.EntryPoint.Invoke(null, new object[] { args }));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Sheet = WaitFor(() => Application.OpenForms.OfType<MainSheet>().FirstOrDefault(f => f.IsHandleCreated), 10);
            // The page is up once its SetActive has enabled Next.
            WaitFor(() => Ui(() => Find("btnNext").Enabled) ? Sheet : null, 10);
        }

        public static T WaitFor<T>(Func<T> find, int seconds) where T : class
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(100))
            {
                T found = find();
                if (found != null)
                    return found;
            }
            throw new TimeoutException();
        }

        public T Ui<T>(Func<T> work)
        {
            return (T)Sheet.Invoke(work);
        }

        public Control Find(string name)
        {
            return Sheet.Controls.Find(name, true)[0];
        }

        public void Dispose()
        {
            if (thread.IsAlive)
                Sheet.Invoke(new MethodInvoker(Sheet.Close));
            thread.Join();
        }
    }
}
