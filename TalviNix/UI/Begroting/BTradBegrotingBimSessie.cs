using System.Diagnostics;
using TalviNix.Interfaces.Extensions;
using TalviNix.BL.MetenInBim;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Programma;

namespace TalviNix.UI.Begroting;

/// <summary>
/// A session with a BIM application (measuring in a model) that links its measurements to the
/// lines of an estimate window; its messages go over the application's service bus.
/// </summary>
public abstract class BTradBegrotingBimSessie
{
    /// <summary>Shows a text in the status bar of the window the session serves.</summary>
    public delegate void StatusBarMsgDelegate(string msg);

    protected readonly ITradClient _client = IoC.Resolve<ITradClient>();

    protected BTradRefChild? m_TradRefChild;
    private readonly StatusBarMsgDelegate? m_StatusBarMsg;
    private BimServiceBus? m_BimServiceBus;

    protected BTradBegrotingBimSessie(BTradRefChild? tradRefChild) : this(tradRefChild, null)
    {
    }

    protected BTradBegrotingBimSessie(BTradRefChild? tradRefChild, StatusBarMsgDelegate? statusBarMsg)
    {
        m_TradRefChild = tradRefChild;
        m_StatusBarMsg = statusBarMsg;
    }

    /// <summary>The name of the BIM application, as the status bar shows it.</summary>
    protected abstract string ApplicationName { get; }

    public abstract EBimApplication BimApplication { get; }

    /// <summary>True when the session serves the one estimate window it was made for.</summary>
    public abstract bool BegrotingGebonden { get; }

    protected abstract BimServiceBus MaakBimServiceBus();

    /// <summary>Sets the window the session serves; false when there is none.</summary>
    protected virtual bool InstellenTradRefChild() => m_TradRefChild != null;

    /// <summary>True while the session is connected to its BIM application.</summary>
    public bool IsAlive() => m_BimServiceBus?.IsVerbonden == true;

    /// <summary>
    /// Whether the session serves the window: a session bound to an estimate serves only its own
    /// window; another serves any window, unless alleenEigen asks for the window it serves now.
    /// </summary>
    public bool BedientTradRefChild(BTradRefChild tradRefChild, bool alleenEigen) =>
        BegrotingGebonden || alleenEigen ? ReferenceEquals(m_TradRefChild, tradRefChild) : true;

    /// <summary>Connects to the BIM application and, with a link id, asks it to show that link.</summary>
    public void Openen(Guid koppelingsId)
    {
        if (!InstellenTradRefChild())
        {
            return;
        }

        m_BimServiceBus = MaakBimServiceBus();
        if (!m_BimServiceBus.Verbinden())
        {
            return;
        }

        m_StatusBarMsg?.Invoke(ApplicationName);
        if (koppelingsId != Guid.Empty)
        {
            SendRequestToShowLink(koppelingsId).FireAndForget();
        }
    }

    public Task SendRequestToShowLink(Guid koppelingsId) => m_BimServiceBus?.ToonKoppeling(koppelingsId) ?? Task.CompletedTask;

    /// <summary>True when the external application of the session is connected.</summary>
    public bool ControleerVerbindingExtApp() => IsAlive();

    public void Sluiten()
    {
        m_BimServiceBus?.Sluiten();
        m_BimServiceBus = null;
    }

    /// <summary>Opens a BIM viewer page in the browser.</summary>
    public static void OpenenBimBrowser(string url, string titel)
    {
        Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
    }
}
