using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BL_875PairUnPairApp
{
    /// <summary>
    /// The buttons of the parent sheet that a page can enable or press.
    /// </summary>
    [Flags]
    public enum WizardButtons
    {
        Next = 1
    }

    /// <summary>
    /// Raised when a button of the sheet is pressed. Setting Cancel keeps the sheet on the page.
    /// </summary>
    public class WizardPageEventArgs : CancelEventArgs
    {
    }

    public delegate void WizardPageEventHandler(object sender, WizardPageEventArgs e);

    public partial class WizardPage : UserControl
    {
        /// <summary>
        /// A step of the wizard. The sheet that holds it raises SetActive when the page comes up
        /// and WizardNext when Next is pressed.
        /// </summary>
        public WizardPage()
        {
            InitializeComponent();
        }

        public event CancelEventHandler SetActive;
        public event WizardPageEventHandler WizardNext;

        internal void OnSetActive(CancelEventArgs e)
        {
            if (SetActive != null)
                SetActive(this, e);
        }

        internal void OnWizardNext(WizardPageEventArgs e)
        {
            if (WizardNext != null)
                WizardNext(this, e);
        }

        /// <summary>
        /// Enables the sheet's buttons named in buttons and disables the others.
        /// </summary>
        protected void SetWizardButtons(WizardButtons buttons)
        {
            ((MainSheet)ParentForm).SetWizardButtons(buttons);
        }

        /// <summary>
        /// Presses the sheet's button as the user would.
        /// </summary>
        protected void PressButton(WizardButtons buttons)
        {
            ((MainSheet)ParentForm).PressButton(buttons);
        }
    }
}
