using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JalviLia.Business.Base;
using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    public static class Program
    {
        /// <summary>
        /// The logged-in user; null while nobody is logged in.
        /// </summary>
        public static long? CurrentUserID { get; set; }

        /// <summary>
        /// The security groups of the logged-in user.
        /// </summary>
        public static HashSet<long> CurrentSecurityGroups { get; set; } = new HashSet<long>();

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The back end asks the front end for screens, messages and files through these.
            Communicator.OpenScreen += BaseForm.communicator_OpenScreen;
            Communicator.MessageBoxDialog += BaseForm.communicator_MessageBoxDialog;
            Communicator.SaveFileDialog += BaseForm.communicator_saveFileDialog;
            Communicator.WriteFile += BaseForm.communicator_writeFile;

            Application.Run(new frmParent());
        }
    }
}
