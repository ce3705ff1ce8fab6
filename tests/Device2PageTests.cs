using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BL_875PairUnPairApp.Tests
{
    /// <summary>
    /// The page's jobs against stubs/bl830.py, as the program joins the sheet and the page.
    /// </summary>
    public class Device2PageTests
    {
        public Device2PageTests()
        {
            Wizard.ClearSettings();
        }

        [Fact]
        public void PairWritesTheWholeConfigurationAndPartner()
        {
            using (Bl830 adapter = new Bl830("COM7", "--address 0017E9ABC830"))
            using (Wizard wizard = new Wizard("Pair", "BL-87502", "000195ABCDEF"))
            {
                wizard.Select("cmbPort", "COM7");

                Assert.Null(wizard.Next());
                var state = adapter.State;
                Assert.Equal(new[] { "000195ABCDEF", "2400", "Gallezo RS232 Adapter", "1", "1234", "0", "0", "0" },
                    new[] { state["part"], state["cset"], state["lnam"], state["sec"], state["pin"], state["svr"], state["dflt"], state["menu"] });
                Assert.Equal("0017E9ABC830", wizard.Sheet.BL830Address);
            }
        }

        [Fact]
        public void UnpairLeavesNoPartner()
        {
            using (Bl830 adapter = new Bl830("COM7", "--part 000195ABCDEF"))
            using (Wizard wizard = new Wizard("Unpair", "BL-87502"))
            {
                wizard.Select("cmbPort", "COM7");

                Assert.Null(wizard.Next());
                Assert.Equal("None", adapter.State["part"]);
            }
        }

        /// <summary>
        /// Nothing answers at 9600 or at the rates of the bauds setting while the parity is wrong;
        /// with the parity put right, Next tries again and the adapter is found at 2400.
        /// </summary>
        [Fact]
        public void DetectionFallsBackToTheBaudsSettingAndRetries()
        {
            using (Bl830 adapter = new Bl830("COM7", "--rate 2400 --parity odd --part 000195ABCDEF"))
            using (Wizard wizard = new Wizard("Unpair", "BL-87502"))
            {
                wizard.Select("cmbPort", "COM7");

                Assert.Equal("Error Detecting Device. Please make sure port settings are correct.", wizard.Next());
                wizard.Select("cmbParity", "Odd");
                Assert.Null(wizard.Next());
                Assert.Equal("None", adapter.State["part"]);
            }
        }

        /// <summary>
        /// A rate typed into the baud box, not one of its items, is the one the port is set to. An
        /// emptied box brings up a message, and the wait form goes.
        /// </summary>
        [Fact]
        public void DetectionUsesATypedRateAndRefusesAnotherModel()
        {
            using (Bl830 adapter = new Bl830("COM7", "--rate 1800 --model BL-819 --part 000195ABCDEF"))
            using (Wizard wizard = new Wizard("Unpair", "BL-87502"))
            {
                wizard.Select("cmbPort", "COM7");
                wizard.Ui(() => wizard.Find("cmbBaud").Text = "");

                Assert.NotNull(wizard.Next());
                Assert.False(wizard.Ui(() => Application.OpenForms.OfType<WaitMsgForm>().Any(f => f.Owner == wizard.Sheet && f.Visible)));

                wizard.Ui(() => wizard.Find("cmbBaud").Text = "1800");

                Assert.Equal("Wrong device. Please plug in BL-830.", wizard.Next());
                Assert.Equal("000195ABCDEF", adapter.State["part"]);
            }
        }

        [Fact]
        public void PortSettingsAreRememberedForTheNextStart()
        {
            using (Bl830 adapter = new Bl830("COM8", "--rate 2400 --parity odd --stopbits 2 --part 000195ABCDEF"))
            {
                using (Wizard wizard = new Wizard("Unpair", "BL-87502"))
                {
                    wizard.Select("cmbPort", "COM8");
                    wizard.Select("cmbBaud", "2400");
                    wizard.Select("cmbParity", "Odd");
                    wizard.Select("cmbStopbits", "2");

                    Assert.Null(wizard.Next());
                    Assert.Equal("None", adapter.State["part"]);
                }
                using (Wizard wizard = new Wizard("Unpair", "BL-87502"))
                {
                    Assert.Equal(new[] { "COM8", "2400", "Odd", "2" },
                        wizard.Ui(() => new[] { wizard.Find("cmbPort").Text, wizard.Find("cmbBaud").Text, wizard.Find("cmbParity").Text, wizard.Find("cmbStopbits").Text }));
                }
            }
        }
    }
}
