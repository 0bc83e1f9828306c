/*
 * Runs work off the UI thread using BackgroundWorker, in two modes. A single IAchtergrondwerk can
 * report progress to a modal dialog and the status bar and supports cancellation through the
 * dialog's abort button. Its outcome is stored for the caller, and its completion callback is
 * invoked. BAchtergrondtaak items run one at a time on a separate worker. Later ones wait in a
 * list under a static lock, and each finished task starts the next. The previous dialog is kept in
 * a static field and disposed on the next run.
 */
using System.ComponentModel;
using TalviNix.BL.Brink;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Programma.Background;

public class BAchtergrondWerker : IAchtergrondwerker, IDisposable
{
    public System.Exception _Exception => m_Exception;

    public object _Resultaat => m_Resultaat;

    public int _AantalTaken => AantalTaken();

    /// <summary>
    /// The dialog from the last completed run is held here and disposed at the start of the next
    /// Uitvoeren call.
    /// </summary>
    private static BBackgroundWorkerDlg s_DlgOud;
    private static readonly object s_TaakLock = new();
    private System.Exception m_Exception;
    private object m_Resultaat;
    private IAchtergrondwerk m_Werk;
    private BackgroundWorker m_WerkBackgroundWorker;
    private BackgroundWorker m_TaakBackgroundWorker;
    private readonly List<BAchtergrondtaak> m_Taken;
    private BBackgroundWorkerDlg m_Dlg;

    private readonly IBucStatusbar Statusbar;

    public BAchtergrondWerker()
    {
        m_Taken = new List<BAchtergrondtaak>();
        Statusbar = DependencyConfiguration.IoC.Resolve<IBucStatusbar>();
    }

    #region IAchtergrondWerker members

    public void Uitvoeren(IAchtergrondwerk werk)
    {
        m_Werk = werk;
        if (s_DlgOud != null)
        {
            s_DlgOud.Dispose();
        }

        m_Dlg = new BBackgroundWorkerDlg();
        m_Dlg._Melding = werk._Melding;
        m_Dlg.Afbreken(werk._KanAfbreken, m_btnAfbreken_Click);

        if (werk._KanAfbreken)
        {
            werk.MoetAfbreken(MoetAfbreken);
        }

        m_WerkBackgroundWorker = new BackgroundWorker();
        m_WerkBackgroundWorker.DoWork += Werken;
        m_WerkBackgroundWorker.WorkerReportsProgress = werk._MeldtVoortgang;
        if (werk._MeldtVoortgang)
        {
            werk.VoortgangsMelder(VoortgangMelden);
            m_WerkBackgroundWorker.ProgressChanged += MeldVoortgang;
        }

        m_WerkBackgroundWorker.WorkerSupportsCancellation = werk._KanAfbreken;
        m_WerkBackgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;
        // When progress is reported, ShowDialog blocks until the completed handler closes the
        // dialog. Otherwise this call returns at once with only a wait cursor.
        m_WerkBackgroundWorker.RunWorkerAsync(m_Werk._Argument);
        if (werk._MeldtVoortgang)
        {
            m_Dlg.ShowDialog();
        }
        else
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        }
    }

    public void Uitvoeren(BAchtergrondtaak taak)
    {
        lock (s_TaakLock)
        {
            TaakStarten(taak);
        }
    }

    private int AantalTaken()
    {
        lock (s_TaakLock)
        {
            // The running task counts as one, and queued tasks are added to it.
            var count = m_TaakBackgroundWorker != null ? 1 : 0;
            if (m_Taken != null)
            {
                count += m_Taken.Count;
            }

            return count;
        }
    }

    private void TaakGereed(BAchtergrondtaak taak)
    {
        lock (s_TaakLock)
        {
            // This only acts when the task reports itself finished. It clears the running worker
            // so that TaakStarten starts the next queued task instead of queueing it. The lock is
            // reentrant, so this call made while already holding it does not block.
            if (taak != null && taak._IsGereed)
            {
                m_TaakBackgroundWorker = null;
                m_Taken.Remove(taak);
                if (m_Taken.Count != 0)
                {
                    TaakStarten(m_Taken[0]);
                }
            }
        }
    }

    private void TaakStarten(BAchtergrondtaak taak)
    {
        if (m_TaakBackgroundWorker != null)
        {
            m_Taken.Add(taak);
        }
        else
        {
            m_TaakBackgroundWorker = new BackgroundWorker();
            // Starten and TaakGereed both run on the worker thread, so each finished task starts
            // its successor from that thread.
            m_TaakBackgroundWorker.DoWork += (sender, e) =>
            {
                taak.Starten();
                TaakGereed(taak);
            };
            m_TaakBackgroundWorker.RunWorkerAsync();
        }
    }

    public void Voltooien(BAchtergrondtaak taak)
    {
        lock (s_TaakLock)
        {
            // A task that has not started is moved to the front of the queue so it runs next. The
            // caller then spins, yielding its time slice, until the task is finished.
            if (!taak._IsGestart)
            {
                m_Taken.Remove(taak);
                m_Taken.Insert(0, taak);
            }
        }

        while (!taak._IsGereed)
        {
            Thread.Sleep(0);
        }
    }

    private void MeldVoortgang(object sender, ProgressChangedEventArgs e)
    {
        Statusbar.VoortgangPerc(e.ProgressPercentage);
        m_Dlg.ShowPercentage(e.ProgressPercentage);
        // The message is refreshed on each progress report, because the work may change its
        // _Melding while it runs.
        m_Dlg._Melding = m_Werk._Melding;
    }

    private void Werken(object sender, DoWorkEventArgs e)
    {
        m_Werk.Uitvoeren(m_Werk._Argument);
        // Cancellation is only recorded after the work returns. The work has to poll MoetAfbreken
        // itself to stop early.
        e.Cancel = m_WerkBackgroundWorker.CancellationPending;
    }

    private void VoortgangMelden(int perc)
    {
        if (m_WerkBackgroundWorker.IsBusy)
        {
            // ReportProgress is only used when the work reports progress, because only then is
            // this callback handed to it.
            m_WerkBackgroundWorker.ReportProgress(perc);
        }
    }

    private void m_btnAfbreken_Click(object sender, System.EventArgs e)
    {
        if (m_WerkBackgroundWorker.IsBusy)
        {
            m_WerkBackgroundWorker.CancelAsync();
        }
    }

    private bool MoetAfbreken()
    {
        return m_WerkBackgroundWorker.IsBusy && m_WerkBackgroundWorker.CancellationPending;
    }

    private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // On cancel, the exception and result are left as they were. On error, only the exception
        // is stored.
        if (!e.Cancelled)
        {
            m_Exception = e.Error;
            if (m_Exception == null)
            {
                m_Resultaat = e.Result;
            }
        }

        if (m_Dlg.Visible)
        {
            m_Dlg.Hide();
            m_Dlg.Close();
        }
        else
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        // The dialog is not disposed here but parked in the static field, so the next Uitvoeren
        // call can dispose it.
        s_DlgOud = m_Dlg;
        m_Dlg = null;
        // A value of -1 resets the status bar progress once the work ends.
        Statusbar.VoortgangPerc(-1);
        if (m_Werk._WerkgereedMelder != null)
        {
            m_Werk._WerkgereedMelder(m_Werk);
        }
    }

    #endregion

    #region IDisposable Support

    private bool disposedValue = false;

    protected virtual void Dispose(bool disposing)
    {
        if (!disposedValue)
        {
            if (disposing)
            {
                m_WerkBackgroundWorker?.Dispose();
                m_TaakBackgroundWorker?.Dispose();
                m_Dlg?.Dispose();
            }

            disposedValue = true;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }

    #endregion
}
