/*
 * Starts the real program with cleared settings and checks the port settings the page shows first
 * and which keys the baud box refuses.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BL_875PairUnPairApp.Tests
{
    public class MainSheetTests
    {
        /// <summary>
        /// Calls the protected OnKeyPress through reflection so the box's KeyPress handlers run,
        /// and returns whether they marked the key handled, that is refused.
        /// </summary>
        static bool KeyRefused(Control box, char key)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { e });
            return e.Handled;
        }

        /// <summary>
        /// The wizard counts as up only once Next is enabled, so a page that never enables it
        /// fails here too.
        /// </summary>
        [Fact]
        public void PageComesUpWithDefaultPortSettingsAndDigitOnlyBaud()
        {
            Wizard.ClearSettings();

            using (Wizard wizard = new Wizard("Pair", "BL-87502", "000195ABCDEF"))
            {
                ComboBox port = (ComboBox)wizard.Find("cmbPort");
                Control baud = wizard.Find("cmbBaud");

                // The 255 ports run from COM1 to COM255, so index 254 is COM255, and COM1 is the
                // one selected.
                Assert.Equal(new object[] { 255, "COM1", "COM255", "COM1", "9600", "None", "1" },
                    wizard.Ui(() => new object[] { port.Items.Count, port.Items[0], port.Items[254], port.Text,
                        baud.Text, wizard.Find("cmbParity").Text, wizard.Find("cmbStopbits").Text }));
                // A digit passes, while a letter and a '.' are refused.
                Assert.Equal(new[] { false, true, true },
                    wizard.Ui(() => new[] { KeyRefused(baud, '5'), KeyRefused(baud, 'a'), KeyRefused(baud, '.') }));
            }
        }
    }
}
