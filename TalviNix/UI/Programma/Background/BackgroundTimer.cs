using System.Windows.Forms;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Programma.Background;

/// <summary>
/// Voert elke periode van tien seconden alle achtergrondtaken uit, op de thread van de vensters;
/// de taken tellen met het nummer van de periode zelf af wanneer ze aan de beurt zijn (zes perioden
/// per minuut, 360 per uur).
/// </summary>
public sealed class BackgroundTimer : IBackgroundTimer, IDisposable
{
    private const int c_PeriodeMilliseconden = 10_000;

    private readonly ILogger<BackgroundTimer> _logger = IoC.ResolveLogger<BackgroundTimer>();
    private System.Windows.Forms.Timer m_Timer;
    private List<ITimerAction> m_Taken;
    private int m_Periode;

    public void Starten()
    {
        if (m_Timer != null)
        {
            return;
        }

        m_Taken = IoC.ResolveAll<ITimerAction>().ToList();
        m_Timer = new System.Windows.Forms.Timer { Interval = c_PeriodeMilliseconden };
        m_Timer.Tick += Timer_Tick;
        m_Timer.Start();
    }

    private void Timer_Tick(object sender, EventArgs e)
    {
        // De timer staat stil zolang de taken lopen, zodat een taak met een dialoog niet opnieuw
        // begint voordat ze klaar is.
        m_Timer.Stop();
        try
        {
            m_Periode++;
            foreach (var taak in m_Taken)
            {
                try
                {
                    taak.Execute(m_Periode);
                }
                catch (Exception ex)
                {
                    _logger.LogExceptionWithMessage(ex);
                }
            }
        }
        finally
        {
            if (m_Timer != null)
            {
                m_Timer.Start();
            }
        }
    }

    public void Dispose()
    {
        m_Timer?.Dispose();
        m_Timer = null;
    }
}
