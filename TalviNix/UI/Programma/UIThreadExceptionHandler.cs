/*
 * Ends the program after an unhandled UI thread exception. Database connection and database
 * exceptions first get a warning box. Every exception is then written to the log file and reported
 * to telemetry as an exit. Finally _ExceptionFired is set, and the application shuts down, closing
 * an open modal dialog first.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TalviNix.BL.Brink;
using TalviNix.Business.Telemetry;
using TalviNix.Data.Exceptions;
using TalviNix.Data.MSSQL.Exceptions;

namespace TalviNix.UI.Programma
{
    internal static class UIThreadExceptionHandler
    {
        #region Properties en Attributes

        internal static Boolean _ExceptionFired { get; set; }

        #endregion
        internal static void HandleException(Object sender, ThreadExceptionEventArgs t)
        {
            if (t.Exception is InvalidDatabaseConnectionException)
            {
                MessageBox.Show(null,
                                ProjectResources.NietToegankelijkeSqlDatabase,
                                ProjectResources.TRExitApplication,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);

            }
            else if (t.Exception is BrinkDbException)
            {
                // The text about opening a budget is added only when
                // ExceptionBetreftOpenenBegroting matches the stack trace.
                String s = t.Exception.Message + Environment.NewLine
                                               + (ExceptionBetreftOpenenBegroting(t.Exception) ? ProjectResources.TRA0108 + Environment.NewLine + Environment.NewLine : String.Empty)
                                               + ProjectResources.TRTalviNixNeedsRestart;

                MessageBox.Show(null, s, ProjectResources.TRExitApplication, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Reached for every exception type. Types other than the two above show no message but
            // are still logged and still end the program.
            BLogging.WriteToLogFile(t.Exception.ToString());

            BApplicationInsights.Exit(false, t.Exception);

            _ExceptionFired = true;
            // Under Mono, Application.Exit in a dialog's message loop disposes the dialog under it
            // and ends that loop only: the dialog is closed and the program ends from the main loop.
            if (Application.OpenForms.OfType<Form>().LastOrDefault(f => f.Modal) is { } dialoog)
            {
                dialoog.Close();
                SynchronizationContext.Current.Post(_ => Application.Exit(), null);
                return;
            }
            Application.Exit();
        }

        static Boolean ExceptionBetreftOpenenBegroting(Exception exception)
        {
            // A plain substring test on the stack trace text, so a frame such as LeesBegroting
            // matches.
            return exception.StackTrace.Contains("Begroting") && exception.StackTrace.Contains("Lees");
        }

        
    }
}
