namespace TalviNix.BL.Brink;

/// <summary>
/// While it lives, decides whether log messages are kept (<c>using (new BLogboekFilter(false))</c>
/// keeps them out). Filters nest; disposing restores what was there.
/// </summary>
public sealed class BLogboekFilter : IDisposable
{
    [ThreadStatic]
    private static bool t_Onderdrukt;

    private readonly bool m_Vorige;
    private bool m_Opgeruimd;

    public BLogboekFilter(bool meldingenToestaan)
    {
        m_Vorige = t_Onderdrukt;
        t_Onderdrukt = !meldingenToestaan;
    }

    internal static bool Onderdrukt => t_Onderdrukt;

    public void Dispose()
    {
        if (!m_Opgeruimd)
        {
            t_Onderdrukt = m_Vorige;
            m_Opgeruimd = true;
        }
    }
}
