using System;
using System.Windows.Forms;
using TalviNix.BL.Brink;

namespace TalviNix.UI.Programma
{
    /// <summary>
    /// Een fout op de thread van de vensters gaat naar UIThreadExceptionHandler (melding, logboek,
    /// einde van het programma); een fout op een andere thread wordt in het logbestand geschreven.
    /// </summary>
    public sealed class UnexpectedExceptionHandler : IUnexpectedExceptionHandler
    {
        public bool ThreadExceptionFired => UIThreadExceptionHandler._ExceptionFired;

        public void RegisterEvents()
        {
            Application.ThreadException += UIThreadExceptionHandler.HandleException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            BLogging.WriteToLogFile(e.ExceptionObject.ToString());
        }
    }
}
