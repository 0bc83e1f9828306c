namespace TalviNix.BL.Brink;

/// <summary>
/// Work that runs on a background thread: what it needs, whether it can be stopped and reports
/// progress, and who is told when it is done (on the main thread).
/// </summary>
public interface IAchtergrondwerk
{
    object _Argument { get; }

    string _Melding { get; }

    bool _KanAfbreken { get; }

    bool _MeldtVoortgang { get; }

    BAchtergrondwerkBureau.MeldWerkGereedDlgte? _WerkgereedMelder { get; set; }

    /// <summary>
    /// Gives the work the question it asks now and then whether it must stop.
    /// </summary>
    void MoetAfbreken(Func<bool> moetAfbreken);

    /// <summary>
    /// Gives the work the function it reports its progress (percentage) to.
    /// </summary>
    void VoortgangsMelder(Action<int> voortgangsMelder);

    void Uitvoeren(object argument);
}
