/*
 * Finds a serial-attached adapter, checks its name, then either clears its pairing or writes a
 * full pairing setup to it. When the page becomes active it fills the port, baud, parity and
 * stop-bit lists, picks defaults, and overlays any values saved under the current user's registry
 * key. On Next it saves the choices back and starts a worker thread. The worker reaches the UI
 * thread through Invoke for anything that touches controls or the wait form, and talks to the
 * device by writing text commands, sleeping, and reading whatever has arrived. Two flags shared by
 * the Next handler and the worker decide whether a Next press starts work, is held back, or lets
 * the wizard move on.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace BL_875PairUnPairApp
{
    public partial class Device2Page : WizardPage
    {
        public Device2Page()
        {
            // Builds the controls and hooks Device2Page_SetActive and Device2Page_WizardNext, so
            // both handlers below depend on this call.
            InitializeComponent();
        }

        /// <summary>
        /// One wait form per page, shown by prepPort and hidden by hideBusy; the same instance is
        /// reused across attempts.
        /// </summary>
        WaitMsgForm wait = new WaitMsgForm();

        /// <summary>
        /// True from the first Next press until the worker ends; while set, a Next press starts no
        /// new worker.
        /// </summary>
        private bool _bBusy;
        /// <summary>
        /// Set only after every device step has passed and never cleared; it decides whether a Next
        /// press made while busy is allowed through.
        /// </summary>
        private bool _bSuccess;


        private void Device2Page_SetActive(object sender, CancelEventArgs e)
        {            
            // The list is rebuilt on each activation, so COM1 through COM255 are offered whether
            // or not such ports exist; index 0 is COM1.
            this.cmbPort.Items.Clear();
            for (int i = 1; i <= 255; i++ )
            {
                this.cmbPort.Items.Add("COM" + i);
            }
            this.cmbPort.SelectedIndex = 0;
            this.cmbParity.SelectedIndex = 0;
            this.cmbStopbits.SelectedIndex = 0;

            // Picks 9600 by its text; with the designer's baud list this lands on index 6.
            for (int i = 0; i < this.cmbBaud.Items.Count; i++)
            {
                string item = this.cmbBaud.Items[i] as string;
                if ( item != null && item == "9600" )
                {
                    this.cmbBaud.SelectedIndex = i;
                    break;
                }
            }

            try
            {
                //  settings from the registry
                string baudRate, serialPort, Parity, stopbits;
                // When the key is absent, OpenSubKey returns null, the first GetValue throws, and
                // the empty catch keeps the defaults chosen above; a stored value that is not a
                // string makes the cast throw the same way.
                Microsoft.Win32.RegistryKey pRK = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Gallezo\\BL-875PairUnpairApp");
                    serialPort = (string)pRK.GetValue("P2Port", "");
                    baudRate = (string)pRK.GetValue("P2Baud", "");
                    Parity = (string)pRK.GetValue("P2Parity", "");
                    stopbits = (string)pRK.GetValue("P2Stopbits", "");

                // A saved value is applied only if it matches an existing item, so a baud typed by
                // hand, saved, and not in the list comes back as 9600.
                if (serialPort != string.Empty && cmbPort.FindStringExact(serialPort) != -1)
                    cmbPort.SelectedIndex = cmbPort.FindStringExact(serialPort);

                if (baudRate != string.Empty && cmbBaud.FindStringExact(baudRate) != -1)
                    cmbBaud.SelectedIndex = cmbBaud.FindStringExact(baudRate);

                if (Parity != string.Empty && cmbParity.FindStringExact(Parity) != -1)
                    cmbParity.SelectedIndex = cmbParity.FindStringExact(Parity);

                if (stopbits != string.Empty && cmbStopbits.FindStringExact(stopbits) != -1)
                    cmbStopbits.SelectedIndex = cmbStopbits.FindStringExact(stopbits);                
                    pRK.Close();                
            }
            catch (Exception)
            {                
            }

            SetWizardButtons(WizardButtons.Next);
        }

        private void Device2Page_WizardNext(object sender, WizardPageEventArgs e)
        { 
            // Choices are saved on every Next press, including a repeat press while the worker
            // runs and the press the worker raises on success. Baud is stored from Text because
            // that box is editable; the other three come from SelectedItem. Any registry failure
            // is ignored and the step continues.
            try
            {   Microsoft.Win32.RegistryKey pRK = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Gallezo\\BL-875PairUnpairApp",Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);
                    pRK.SetValue("P2Port", cmbPort.SelectedItem);
                    pRK.SetValue("P2Baud", cmbBaud.Text); 
                    pRK.SetValue("P2Parity", cmbParity.SelectedItem);
                    pRK.SetValue("P2Stopbits", cmbStopbits.SelectedItem);
                    pRK.Close();
            }
            catch (Exception)
            {               
            }

            // First press: mark busy, cancel the page change and run the device work on a new
            // thread, so the UI keeps responding during the long sleeps.
            if (!_bBusy)
            {
                _bBusy = true;
                e.Cancel = true;
                Thread thread = new Thread(_ThreadFunction);
                thread.Start();
            }
            else
            {
                // While busy, navigation is held back until _bSuccess is set. The worker invokes
                // finished before clearing _bBusy, so a Next raised from it arrives here with both
                // flags true and goes through. After a failed attempt _bBusy is false again and
                // the next press retries.
                if (!_bSuccess)
                {
                    e.Cancel = true;
                }
            }
        }

        private void _ThreadFunction()
        {
            // Runs on the UI thread through Invoke because it reads the combo boxes and shows the
            // wait form over the parent form. Control.Invoke passes any exception back to the
            // caller, so baud text that int.Parse rejects, such as an empty box, reaches the
            // worker's catch and is shown as a message.
            MethodInvoker prepPort = () =>
            {
                wait.Message = "Please wait....";
                wait.Show(this.ParentForm);

                if (Port.IsOpen)
                    Port.Close();

                Port.PortName = (string)cmbPort.SelectedItem;
                Port.BaudRate = int.Parse(cmbBaud.Text);

                // Anything other than Even or Odd maps to no parity, and anything other than "2"
                // maps to one stop bit.
                switch ((string)cmbParity.SelectedItem)
                {
                    case "Even":
                        Port.Parity = System.IO.Ports.Parity.Even;
                        break;
                    case "Odd":
                        Port.Parity = System.IO.Ports.Parity.Odd;
                        break;
                    default:
                        Port.Parity = System.IO.Ports.Parity.None;
                        break;
                }

                switch ((string)cmbStopbits.SelectedItem)
                {
                    case "2":
                        Port.StopBits = System.IO.Ports.StopBits.Two;
                        break;
                    default:
                        Port.StopBits = System.IO.Ports.StopBits.One;
                        break;
                }

                
            };

            MethodInvoker hideBusy = () =>
            {
                wait.Hide();
            };

            // Raises Next on the UI thread so the wizard can move on once the flags permit it.
            MethodInvoker finished = () =>
            {
                PressButton(WizardButtons.Next);
            };

            try
            {
                // Set here as well, since this worker is what clears it again.
                _bBusy = true;

                try
                {
                    this.Invoke(prepPort);
                
                    // The parent form is cast to the main sheet, which supplies the product, the
                    // operation mode and the partner address used below.
                    MainSheet main = (MainSheet)ParentForm;

                    // The port opens on the worker thread after prepPort has set its name, baud,
                    // parity and stop bits; an open failure throws and is reported by the catch
                    // below.
                    Port.RtsEnable = true;
                    Port.Open();

                    if (!Port.IsOpen)
                        throw new Exception("Error Opening COM Port");

                    //  At this point the port is open                  
                    Port.Write("ver\r\n");
                    // The version query is sent twice and replies collect for two seconds before a
                    // single read; any reply containing the name prefix counts as a device
                    // answering.
                    Port.Write("ver\r\n");
                    
                    System.Threading.Thread.Sleep(2000);

                    //  flush buffer
                    string buffer = ReadAvailable();

                    //  chcek to see if we got a response  
                    if (!buffer.Contains("BL-"))
                    {
                        bool bDetected = false;


                        // Fallback scan over the comma-separated bauds setting, skipping the rate
                        // already tried. For "9600,2400,115200" with the port at 9600, 2400 and
                        // then 115200 each get a double query and three seconds. A non-numeric
                        // entry makes int.Parse throw, which ends the attempt with that error
                        // message.
                        if (!string.IsNullOrEmpty(Properties.Settings.Default.bauds))
                        {
                            //  no response let's try some defaults.
                            string[] bauds = Properties.Settings.Default.bauds.Split(',');

                            foreach (string bt in bauds)
                            {
                                if (Port.BaudRate.ToString() != bt)
                                {
                                    Port.BaudRate = int.Parse(bt);
                                    Port.Write("ver\r\nver\r\n");
                                    Thread.Sleep(3000);

                                    buffer = ReadAvailable();

                                    if (buffer.Contains("BL-"))
                                    {
                                        bDetected = true;
                                        break;
                                    }
                                }                                
                            }                           
                        }

                        // The port keeps whichever rate last answered, so later commands use it. A
                        // prefix match is not enough: the reply must also name the expected model.
                        if (!bDetected)
                            throw new Exception("Error Detecting Device. Please make sure port settings are correct.");
                    }

                    //make sure to check the device name for BL-830 here
                    if (!buffer.Contains("BL-830"))
                        throw new Exception("Wrong device. Please plug in BL-830.");

                    //  At this point, we know it's a BL-830, we can configure it in whatever way we want.

                    //  Get Product Name
                    var propName = main.Product.Replace("-","");

                    //  set resetonpanic to 1
                    Port.Write("resetonpanic=1\r\n");

                    //  Check our operation mode

                    if (main.OperationMode == Mode.Unpair)
                    {
                        //  check un-pair settings from settings file.
                        if (Properties.Settings.Default.Properties[propName + "_830unpaircmds"] != null && !string.IsNullOrEmpty(Properties.Settings.Default.Properties[propName + "_830unpaircmds"].DefaultValue.ToString().Replace("\\r\\n", "\r\n")))
                        {
                            // Setting names are the product with hyphens removed plus a suffix, so
                            // a product "AB-12" reads AB12_830unpaircmds. Settings hold line ends
                            // as the literal characters backslash r backslash n, which become real
                            // CR LF before sending.
                            Port.Write(Properties.Settings.Default.Properties[propName + "_830unpaircmds"].DefaultValue.ToString().Replace("\\r\\n", "\r\n"));
                        }
                        else
                        {
                            //  set server to 1, pair proxy distance to 0 and erase partner.
                            Port.Write("svr=1\r\n");
                            Port.Write("prox=0\r\n");
                            Port.Write("delpart\r\n");
                        }

                       //  clear out buffer
                        do
                        {
                            // Drain loop: it ends only after a full second in which nothing new
                            // arrived, so a device that keeps sending holds the worker here.
                            System.Threading.Thread.Sleep(1000);
                            buffer = ReadAvailable();
                        } while (buffer != "");                            

                        //  Check Partner    
                        Port.Write("part\r\n");
                        // The partner query gets five seconds, and the reply must contain "None"
                        // for the unpair to count.
                        System.Threading.Thread.Sleep(5000);
                        
                        //  check to see if we've been unpaired properly
                        buffer = ReadAvailable();
                        if (!buffer.Contains("None"))
                            throw new Exception("Error un-pairing. Please try again.");

                    }
                    else
                    {

                        //  check un-pair settings from settings file
                        if (Properties.Settings.Default.Properties[propName + "_830unpaircmds"] != null && !string.IsNullOrEmpty(Properties.Settings.Default.Properties[propName + "_830unpaircmds"].DefaultValue.ToString().Replace("\\r\\n", "\r\n")))
                        {
                            // The pairing path first sends the same clearing commands as the
                            // unpair path, so any old partner is removed before the new setup is
                            // written.
                            Port.Write(Properties.Settings.Default.Properties[propName + "_830unpaircmds"].DefaultValue.ToString().Replace("\\r\\n", "\r\n"));
                        }
                        else
                        {
                            //  set server to 1, pair proxy distance to 0 and erase partner.
                            Port.Write("svr=1\r\n");
                            Port.Write("prox=0\r\n");
                            Port.Write("delpart\r\n");
                        }

                        //  clear out buffer
                        do
                        {
                            System.Threading.Thread.Sleep(1000);
                            buffer = ReadAvailable();
                        } while (buffer != "");                            

                        //  at this point we issue our commands to practically change the whole
                        //  configuration of the BL-830
                        string cmds = "";
                        string cusCmds = "";
                        int newBaud = 9600;

                        //  check if we have custom pairing base commands from the settings file            
                        if (Properties.Settings.Default.Properties[propName + "_830paircmds"] != null && !string.IsNullOrEmpty(Properties.Settings.Default.Properties[propName + "_830paircmds"].DefaultValue.ToString().Replace("\\r\\n", "\r\n")))
                        {
                            // Custom path: the batch is scr=1, the custom commands, an optional
                            // cset line from the _830baud setting, the _830pairbasecmds text, then
                            // scr=0. When _830baud is present, newBaud takes the same number, so
                            // the host rate follows the rate just sent; otherwise newBaud stays
                            // 9600.
                            cusCmds = Properties.Settings.Default.Properties[propName + "_830paircmds"].DefaultValue.ToString().Replace("\\r\\n", "\r\n");

                            if (Properties.Settings.Default.Properties[propName + "_830baud"] != null && !string.IsNullOrEmpty(Properties.Settings.Default.Properties[propName + "_830baud"].DefaultValue.ToString().Replace("\\r\\n", "\r\n")))
                            {
                                cusCmds = cusCmds + "cset= " + Properties.Settings.Default.Properties[propName + "_830baud"].DefaultValue.ToString().Replace("\\r\\n", "\r\n") + "\r\n";
                                newBaud = int.Parse(Properties.Settings.Default.Properties[propName + "_830baud"].DefaultValue.ToString().Replace("\\r\\n", "\r\n"));
                            }
                            cmds = "scr=1\r\n" + cusCmds + Properties.Settings.Default.Properties[propName + "_830pairbasecmds"].DefaultValue.ToString().Replace("\\r\\n", "\r\n") + "scr=0\r\n";

                        }
                        else
                        {
                            cusCmds = "lnam=Gallezo RS232 Adapter\r\n";
                            cusCmds = cusCmds + "sec=1\r\n";
                            cusCmds = cusCmds + "prox=0\r\n";
                            cusCmds = cusCmds + "pin=1234\r\n";

                            // Default path: one product value gets cset=2400 and every other
                            // product gets 9600, with newBaud set to match.
                            if (main.Product == "BL-87502")
                            {
                                cusCmds = cusCmds + "cset=2400\r\n";
                                newBaud = 2400;
                            }
                            else
                            {
                                cusCmds = cusCmds + "cset=9600\r\n";
                                newBaud = 9600;
                            }                                           

                            // The whole batch goes out in one Write, wrapped in scr=1 and scr=0
                            // like the custom path.
                            cmds = "scr=1\r\n" + cusCmds +"hsk=1\r\npartcnxonly=1\r\nenc=off\r\ndisc=1\r\ncod=0x500\r\nswitchrole=0\r\n" + "lowpwr=0\r\n" + "resetonpanic=1\r\n" +
                            "svr=0\r\nscr=0\r\n";

                        }

                        Port.Write(cmds);

                       //  clear out buffer
                        do
                        {
                            System.Threading.Thread.Sleep(1000);
                            buffer = ReadAvailable();
                        } while (buffer != "");

                       


                        //  switch to new baud rate
                        Port.BaudRate = newBaud;

                        //  read local address
                        Port.Write("ladd\r\n");
                        // The address query is sent at the new rate, after the batch replies were
                        // drained at the old one.
                        System.Threading.Thread.Sleep(3000);

                        //  flush buffer
                        buffer = ReadAvailable();

                        // The reply needs at least one colon. The text after the first colon, cut
                        // at any "(" and trimmed, becomes the address: "name: value (extra)" gives
                        // "value". With several colons only the part between the first two is
                        // kept.
                        if (buffer.Split(':').Length < 2)
                            throw new Exception("Error querying device info. Please try again.");

                        //  parse result
                        buffer = buffer.Split(':')[1];
                        buffer = buffer.Split('(')[0];
                        buffer = buffer.Trim();

                        // Stored on the main sheet for later steps.
                        main.BL830Address = buffer;

                        //  BL-819 partner address
                        Port.Write("part="+ main.BL819Address + "\r\n");
                        // The reply to the partner command is read and discarded without being
                        // checked.
                        System.Threading.Thread.Sleep(2000);

                        //  flush buffer
                        buffer = ReadAvailable();

                        //  Set Default data mode              
                        Port.Write("dflt=0\r");
                        // dflt=0 ends with CR only; once its replies stop, a bare Y answers the
                        // device's confirmation prompt.
                        do
                        {
                            System.Threading.Thread.Sleep(2000);
                            buffer = ReadAvailable();
                        } while (buffer != "");

                        //  At this point we need to confirm the dflt=0 command
                        Port.Write("Y");
                        System.Threading.Thread.Sleep(2000);

                        //flush
                        ReadAvailable();

                        //  add Config MENU option
                        if (Properties.Settings.Default.Properties[propName + "_830menu"] != null && !string.IsNullOrEmpty(Properties.Settings.Default.Properties[propName + "_830menu"].DefaultValue.ToString().Replace("\\r\\n", "\r\n")))
                        {
                            // The menu value comes from the _830menu setting when present,
                            // otherwise 0; like dflt it is confirmed with Y after the replies
                            // stop.
                            Port.Write("menu=" + Properties.Settings.Default.Properties[propName + "_830menu"].DefaultValue.ToString().Replace("\\r\\n", "\r\n") + "\r");
                        }
                        else
                        {
                            Port.Write("menu=0\r");
                        }
                       

                        //  clear out buffer
                        do
                        {
                            System.Threading.Thread.Sleep(2000);
                            buffer = ReadAvailable();
                        } while (buffer != "");

                        //  flush
                        Port.Write("Y");
                        System.Threading.Thread.Sleep(1000);
                        ReadAvailable();                            
                                

                    }

                    // Set only here, after every step for the chosen mode has passed.
                    _bSuccess = true;

                    // finished runs while _bBusy is still true, which the Next handler needs to
                    // let the page change through.
                    this.Invoke(finished);

                }
                catch (Exception ex)
                {
                    //  close busy
                    this.Invoke(hideBusy);

                    //  show error
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // Shown on the UI thread with the page as owner; the text is the message
                        // of whichever exception ended the attempt.
                        MessageBox.Show(this, ex.Message);
                    }));

                }
                finally
                {
                    //  make sure to close the port
                    if (Port.IsOpen)
                        Port.Close();

                    // Together with the port close above, this runs on success and failure alike,
                    // so the port is free for the next attempt.
                    this.Invoke(hideBusy);
                }              

                // Reached only when the catch and finally complete; an exception from one of their
                // Invoke calls skips this line and lands in the outer catch.
                _bBusy = false;

            }
            catch (Exception)
            {                
            }

             // Errors from the calls back to the page above (such as once the sheet has closed)
             // are swallowed here. Clearing _bBusy lets the next Next press start a fresh attempt.
             _bBusy = false;
        }

        /// <summary>
        /// What has arrived so far, or "" when nothing has. Mono's ReadExisting waits for data
        /// when none has arrived, where .NET returns "" at once.
        /// </summary>
        private string ReadAvailable()
        {
            // The drain loops above stop only when this returns the empty string.
            return Port.BytesToRead == 0 ? "" : Port.ReadExisting();
        }

        private void cmbBaud_KeyPress(object sender, KeyPressEventArgs e)
        {
            int val = 0;
            // A key is kept only when its single character parses as an integer, as the digits 0
            // to 9 do; every other character is marked handled and dropped.
            e.Handled = !int.TryParse(e.KeyChar.ToString(), out val);
        }

        private void label8_Click(object sender, EventArgs e)
        {

        }

        private void cmbPort_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
