using System;
using System.Windows.Forms;
using Presentation.Formularios;
using Squirrel;

namespace Presentation
{
    static class Program
    {
        /// <summary>
        /// The program starts on the main window; it shows the login itself once it is shown.
        /// </summary>
        [STAThread]
        static void Main()
        {
            SquirrelAwareApp.HandleEvents(onInitialInstall: frmPrincipal.OnInitialInstall, onAppUpdate: frmPrincipal.OnAppUpdate, onAppUninstall: frmPrincipal.OnAppUninstall);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmPrincipal());
        }
    }
}
