using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BL_875PairUnPairApp.Tests
{
    /// <summary>
    /// Starts the program's Main on a UI thread of its own and reaches the sheet it opens.
    /// </summary>
    sealed class Wizard : IDisposable
    {
        /// <summary>
        /// Forgets the port settings that the page remembers.
        /// </summary>
        public static void ClearSettings()
        {
            Registry.CurrentUser.DeleteSubKeyTree("Software\\Gallezo\\BL-875PairUnpairApp", false);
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
                try
                {
                    T found = find();
                    if (found != null)
                        return found;
                }
                catch (InvalidOperationException)
                {
                    // The forms changed while they were read: read them again.
                }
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

        public void Select(string box, string item)
        {
            Ui(() => ((ComboBox)Find(box)).SelectedItem = item);
        }

        /// <summary>
        /// Presses Next and waits for the page's work to end: null when the sheet has closed, or
        /// the text of the message box that came up instead, which is closed.
        /// </summary>
        public string Next()
        {
            Ui(() => { ((Button)Find("btnNext")).PerformClick(); return 0; });
            Form box = WaitFor(() => !thread.IsAlive ? Sheet : Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.IsHandleCreated), 120);
            if (box == Sheet)
                return null;

            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            box.Invoke(new MethodInvoker(box.Close));
            // Lets the page's worker end before the next press.
            Thread.Sleep(1000);
            return text;
        }

        public void Dispose()
        {
            if (thread.IsAlive)
                Sheet.Invoke(new MethodInvoker(Sheet.Close));
            thread.Join();
        }
    }
}
