using System;
using System.Windows.Forms;

namespace BL_875PairUnPairApp
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. The steps before the BL-830 page are not
        /// part of this program, so what they chose comes from the command line:
        /// Pair|Unpair PRODUCT [BL-819 address]
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            MainSheet sheet = new MainSheet();
            sheet.OperationMode = (Mode)Enum.Parse(typeof(Mode), args[0], true);
            sheet.Product = args[1];
            if (args.Length > 2)
                sheet.BL819Address = args[2];

            Application.Run(sheet);
        }
    }
}
