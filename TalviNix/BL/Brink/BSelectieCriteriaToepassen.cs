/*
 * Runs a BSelectieCriteria as background work. The cancel check and the progress callback arrive
 * through MoetAfbreken and VoortgangsMelder and must be set before Uitvoeren; otherwise null is
 * passed to Toepassen in their place. The rows found are then read from _Selectie.
 */
namespace TalviNix.BL.Brink;

/// <summary>
/// Applies selection criteria as background work; _Selectie holds the rows found when it is done.
/// </summary>
public class BSelectieCriteriaToepassen : IAchtergrondwerk
{
    private readonly BSelectieCriteria m_Criteria;
    private Func<bool>? m_MoetAfbreken;
    private Action<int>? m_Voortgang;

    public BSelectieCriteriaToepassen(BSelectieCriteria criteria)
    {
        m_Criteria = criteria;
    }

    public BSelectie? _Selectie { get; private set; }

    public object _Argument => m_Criteria;

    public string _Melding => "Selectie wordt gemaakt";

    public bool _KanAfbreken => true;

    public bool _MeldtVoortgang => true;

    public BAchtergrondwerkBureau.MeldWerkGereedDlgte? _WerkgereedMelder { get; set; }

    public void MoetAfbreken(Func<bool> moetAfbreken) => m_MoetAfbreken = moetAfbreken;

    public void VoortgangsMelder(Action<int> voortgangsMelder) => m_Voortgang = voortgangsMelder;

    public void Uitvoeren(object argument)
    {
        // The argument is ignored. The criteria from the constructor are used, which is the same
        // object _Argument returns.
        _Selectie = m_Criteria.Toepassen(m_MoetAfbreken, m_Voortgang);
    }
}
