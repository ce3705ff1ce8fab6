using System;
using System.Windows.Forms;

namespace BL_875PairUnPairApp
{
    public partial class WaitMsgForm : Form
    {
        /// <summary>
        /// A small modeless window that tells the user to wait while the page talks to the device.
        /// </summary>
        public WaitMsgForm()
        {
            InitializeComponent();
        }

        public string Message
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }
    }
}
