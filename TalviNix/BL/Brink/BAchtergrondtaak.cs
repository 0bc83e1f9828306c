namespace TalviNix.BL.Brink;

/// <summary>
/// A task that runs in the background once; it can be waited for.
/// </summary>
public class BAchtergrondtaak
{
    private readonly Action m_Actie;
    private volatile bool m_IsGestart;
    private volatile bool m_IsGereed;

    public BAchtergrondtaak(Action actie)
    {
        m_Actie = actie;
    }

    public bool _IsGestart => m_IsGestart;

    public bool _IsGereed => m_IsGereed;

    public Exception? _Exception { get; private set; }

    /// <summary>
    /// Runs the task (once); an exception is kept in <see cref="_Exception"/>.
    /// </summary>
    public void Starten()
    {
        if (m_IsGestart)
        {
            return;
        }

        m_IsGestart = true;
        try
        {
            m_Actie();
        }
        catch (Exception ex)
        {
            _Exception = ex;
        }
        finally
        {
            m_IsGereed = true;
        }
    }
}
