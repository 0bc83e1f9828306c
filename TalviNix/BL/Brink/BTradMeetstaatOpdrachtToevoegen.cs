namespace TalviNix.BL.Brink;

/// <summary>
/// The undoable adding of a measurement sheet of a model, linked with the line at a structure
/// index (IBegroting.MeetstaatToevoegen). Undo takes the sheet away and gives the line back its
/// link and quantity; redo adds the same sheet again.
/// </summary>
public class BTradMeetstaatOpdrachtToevoegen : BOpdracht
{
    private readonly IMeetstaatModel m_Model;
    private readonly int m_StuIndex;
    private BMeetstaat? m_Meetstaat;
    private int m_MstKid;
    private double m_Hoeveelheid;

    public BTradMeetstaatOpdrachtToevoegen(IMeetstaatModel model, int stuIndex)
    {
        m_Model = model;
        m_StuIndex = stuIndex;
        _Omschrijving = "Meetstaat toevoegen";
        _Context = new BContext { _View = EViewKey.KlassiekGrid, _RegelNummer = stuIndex };
    }

    /// <summary>The sheet added (null before the first Uitvoeren).</summary>
    public BMeetstaat? _Meetstaat => m_Meetstaat;

    protected override bool Doen()
    {
        if (_Document is not IBegroting begroting || begroting.GeefBegrotingsRegel(m_StuIndex) is not { _Koppelbaar: true } regel) return false;
        m_MstKid = regel._MstKid;
        m_Hoeveelheid = regel.GeefDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, out _);
        if (m_Meetstaat == null)
        {
            // A general model the budget does not hold yet is copied into the budget's models,
            // with which its sheets are stored.
            IMeetstaatModelVzl modellen = begroting._MeetstaatModelVzl!;
            int index = modellen.ZoekIdent(m_Model._Naam);
            IMeetstaatModel model = index >= 0 ? modellen.GeefMeetstaatModel(index) : new BMeetstaatModel(-1, m_Model, BewaarItemMutatieStatus.Origineel, null);
            if (index < 0) modellen.SchrijfMeetstaatModel(model, EnumConverter.VanBooleans(true, false, true), -1, false);
            m_Meetstaat = new BMeetstaat(model, true)
            {
                _Id = begroting._Meetstaten.Count == 0 ? 1 : begroting._Meetstaten.Max(m => m._Id) + 1,
                _MeetstaatDocument = begroting
            };
        }
        begroting.MeetstaatKoppelen(m_Meetstaat, m_StuIndex);
        return true;
    }

    protected override void Herstellen()
    {
        if (_Document is not IBegroting begroting || begroting.GeefBegrotingsRegel(m_StuIndex) is not { } regel || m_Meetstaat == null) return;
        begroting._MeetstaatKoppelingen.Remove(begroting.ZoekMeetstaatKoppeling(regel._MstKid)!);
        regel._MstKid = m_MstKid;
        foreach (var oud in begroting._MeetstaatKoppelingen.Where(k => k._Id == Math.Abs(m_MstKid))) oud._Verwijderd = false;
        regel.WijzigDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, m_Hoeveelheid);
        begroting._Meetstaten.Remove(m_Meetstaat);
        begroting.VerhoogMeetstaatVersie();
    }
}
