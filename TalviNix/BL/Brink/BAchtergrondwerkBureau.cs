namespace TalviNix.BL.Brink;

/// <summary>
/// Hands background work to the worker the program registered; without one the work runs at once
/// on the calling thread.
/// </summary>
public static class BAchtergrondwerkBureau
{
    /// <summary>
    /// Called on the main thread when background work is done.
    /// </summary>
    public delegate void MeldWerkGereedDlgte(IAchtergrondwerk werk);

    private static IAchtergrondwerker? s_Werker;

    public static void Achtergrondwerker(IAchtergrondwerker werker)
    {
        s_Werker = werker;
    }

    public static void WerkUitvoeren(IAchtergrondwerk werk)
    {
        if (s_Werker != null)
        {
            s_Werker.Uitvoeren(werk);
            return;
        }

        werk.Uitvoeren(werk._Argument);
        werk._WerkgereedMelder?.Invoke(werk);
    }

    public static void TaakUitvoeren(BAchtergrondtaak taak)
    {
        if (s_Werker != null)
        {
            s_Werker.Uitvoeren(taak);
        }
        else
        {
            taak.Starten();
        }
    }
}
