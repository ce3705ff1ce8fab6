using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BL_875PairUnPairApp
{
    /// <summary>
    /// What the wizard does with the BL-830.
    /// </summary>
    public enum Mode
    {
        Pair,
        Unpair
    }

    public partial class MainSheet : Form
    {
        /// <summary>
        /// The wizard's window. It holds the BL-830 page, the last step, so a Next that the page
        /// does not cancel ends the wizard.
        /// </summary>
        public MainSheet()
        {
            InitializeComponent();
        }

        public string Product { get; set; }
        public Mode OperationMode { get; set; }
        public string BL830Address { get; set; }
        public string BL819Address { get; set; }

        public void SetWizardButtons(WizardButtons buttons)
        {
            btnNext.Enabled = (buttons & WizardButtons.Next) != 0;
        }

        public void PressButton(WizardButtons buttons)
        {
            if ((buttons & WizardButtons.Next) != 0)
                btnNext.PerformClick();
        }

        private void MainSheet_Load(object sender, EventArgs e)
        {
            device2Page1.OnSetActive(new CancelEventArgs());
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            WizardPageEventArgs args = new WizardPageEventArgs();
            device2Page1.OnWizardNext(args);

            if (!args.Cancel)
                Close();
        }
    }
}
