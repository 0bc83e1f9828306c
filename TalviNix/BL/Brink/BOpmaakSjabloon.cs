using TalviNix.Interfaces;

namespace TalviNix.BL.Brink;

/// <summary>
/// A stored layout ("sjabloon"): its name, description and shortcut, the table it belongs to
/// (table kind and table name) and the layout itself, which is read on demand. The template
/// without a name is the table's model template.
/// </summary>
public class BOpmaakSjabloon : BBewaarItem, IComparable<BOpmaakSjabloon>
{
    private BTabelOpmaak m_Opmaak;

    /// <summary>
    /// A template for a table; <paramref name="nieuw"/> when it is not stored yet. Its id is -1
    /// (the layout windows' standard layout) until it is stored.
    /// </summary>
    public BOpmaakSjabloon(string naam, string tabelSoort, string tabelNaam, bool nieuw)
        : this(-1, naam, string.Empty, -1, tabelSoort, tabelNaam)
    {
        ZetMutatieStatus(nieuw ? BewaarItemMutatieStatus.Nieuw : BewaarItemMutatieStatus.Origineel);
    }

    /// <summary>
    /// A template as read from the database.
    /// </summary>
    public BOpmaakSjabloon(int id, string naam, string omschrijving, int sneltoets, string tabelSoort, string tabelNaam)
        : base(BewaarItemMutatieStatus.Origineel)
    {
        Id = id;
        Naam = naam ?? string.Empty;
        Omschrijving = omschrijving ?? string.Empty;
        Sneltoets = sneltoets;
        TabelSoort = tabelSoort ?? string.Empty;
        TabelNaam = tabelNaam ?? string.Empty;
        IsModelSjabloon = string.IsNullOrEmpty(Naam);
    }

    /// <summary>
    /// A copy of another template, with a copy of its layout when <paramref name="inclOpmaak"/>.
    /// </summary>
    public BOpmaakSjabloon(BOpmaakSjabloon andere, bool inclOpmaak)
        : this(andere.Id, andere.Naam, andere.Omschrijving, andere.Sneltoets, andere.TabelSoort, andere.TabelNaam)
    {
        IsModelSjabloon = andere.IsModelSjabloon;
        ZetMutatieStatus(andere._MutatieStatus);
        if (inclOpmaak && andere.m_Opmaak != null)
        {
            m_Opmaak = new BTabelOpmaak(andere.m_Opmaak);
        }
    }

    public int Id { get; set; }

    public string Naam { get; set; }

    public string Omschrijving { get; set; }

    public int Sneltoets { get; set; }

    public string TabelSoort { get; private set; }

    public string TabelNaam { get; private set; }

    public bool IsModelSjabloon { get; private set; }

    /// <summary>
    /// The layout; null until it is read.
    /// </summary>
    public BTabelOpmaak Opmaak
    {
        get => m_Opmaak;
        set => m_Opmaak = value;
    }

    public bool OpmaakInitialized => m_Opmaak != null;

    /// <summary>
    /// Binds the template to another table name (a renamed header or footer table).
    /// </summary>
    public string TabelNaamForceer
    {
        set
        {
            TabelNaam = value ?? string.Empty;
            OpslaanAlsGewijzigd();
        }
    }

    public bool BetreftTabel(IROTabel tabel)
    {
        return tabel != null
               && string.Equals(tabel.TabelSoort(), TabelSoort, StringComparison.OrdinalIgnoreCase)
               && string.Equals(tabel.TabelNaam(), TabelNaam, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// The status of this template against the layout given: changed, and so marked for the
    /// save that follows, when the layouts differ.
    /// </summary>
    public BewaarItemMutatieStatus GeefMutatieStatus(BTabelOpmaak opmaak)
    {
        if (_MutatieStatus == BewaarItemMutatieStatus.Origineel && opmaak != null && opmaak.IsGewijzigd(m_Opmaak))
        {
            OpslaanAlsGewijzigd();
        }

        return _MutatieStatus;
    }

    /// <summary>Templates sort by name, as the list of layouts to choose from shows them.</summary>
    public int CompareTo(BOpmaakSjabloon other) => string.Compare(Naam, other?.Naam, StringComparison.CurrentCultureIgnoreCase);

    /// <summary>
    /// Takes over the identity (id, name, description, shortcut and status) of the template this
    /// one replaces; the layout stays this template's.
    /// </summary>
    public void NeemOpmaakOver(BOpmaakSjabloon sjabloon)
    {
        Id = sjabloon.Id;
        Naam = sjabloon.Naam;
        Omschrijving = sjabloon.Omschrijving;
        Sneltoets = sjabloon.Sneltoets;
        ZetMutatieStatus(sjabloon._MutatieStatus == BewaarItemMutatieStatus.Nieuw ? BewaarItemMutatieStatus.Nieuw : BewaarItemMutatieStatus.Gewijzigd);
    }

    /// <summary>
    /// A new copy of this template (and its layout) for another table name, to be stored as new.
    /// </summary>
    public BOpmaakSjabloon OpslaanAlsNieuw(string tabelNaam)
    {
        var kopie = new BOpmaakSjabloon(this, true) { TabelNaam = tabelNaam ?? string.Empty };
        kopie.ResetId();
        return kopie;
    }

    /// <summary>
    /// Forgets the database id: the template will be stored as a new one.
    /// </summary>
    public void ResetId()
    {
        Id = 0;
        ZetMutatieStatus(BewaarItemMutatieStatus.Nieuw);
    }

    /// <summary>
    /// The default template of a table (not stored yet): its default layout with the model's properties.
    /// </summary>
    public static BOpmaakSjabloon MaakStandaardSjabloon(IROTabel tabel, string opmaakNaam, BTabelModel model)
    {
        var opmaak = new BTabelOpmaak(tabel, opmaakNaam);
        opmaak.ModelEigenschappenToevoegen(model, true);
        return new BOpmaakSjabloon(opmaakNaam, tabel.TabelSoort(), tabel.TabelNaam(), true) { Opmaak = opmaak };
    }

    /// <summary>
    /// The template with this name (not case sensitive); null when there is none.
    /// </summary>
    public static BOpmaakSjabloon ZoekOpmaakNaam(IEnumerable<BOpmaakSjabloon> sjablonen, string naam)
    {
        return sjablonen?.FirstOrDefault(s => string.Equals(s.Naam, naam, StringComparison.OrdinalIgnoreCase));
    }

    public override string ToString() => Naam;
}
