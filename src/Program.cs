/*
 * Starts the desktop app: it sends unhandled UI-thread exceptions to an error dialog, sets the
 * global user and version mode, sets up access rights for that user, then runs the delivery form
 * until it closes.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Torvoza.Eip;
using Torvoza.Common;

namespace Torvoza.Wms
{
    static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Hooked before any form exists so that UI-thread exceptions raised inside the run
            // loop reach this handler.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            Application.EnableVisualStyles();
            // Must run before any window is created, or Windows Forms throws.
            Application.SetCompatibleTextRenderingDefault(false);

            GlobalObject.UserID = "SYSTEM";
            GlobalObject.VersionMode = VersionMode.FunctionVersion;
            // Uses the same user ID assigned just above, so keep the two in step.
            Torvoza.Eip.AccessRightManager.Init("SYSTEM");
            Application.Run(new WMS_DeliveryByDeliveryAdviceForm());
            
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Shows the short message, with the full text and stack trace as the detail.
            ExceptionManager.ShowMessage(e.Exception.Message, "Error", e.Exception.ToString());
        }
    }
}
