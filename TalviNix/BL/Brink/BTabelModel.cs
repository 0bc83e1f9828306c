using TalviNix.Interfaces;

namespace TalviNix.BL.Brink;

/// <summary>
/// The model of a table's layouts: the properties (per table, column and row type) that every
/// layout of the table gets. It is stored as the table's model template.
/// </summary>
public class BTabelModel : BTabelOpmaak, IBewaarItem
{
    /// <summary>The level of the model's confidential properties.</summary>
    public const EgsKen EgsConfiDent = EgsKen.Instellingen;

    /// <summary>The column property that hides a column in measurement sheets.</summary>
    public const EgsID EgsVisibleMsKolom = EgsID.Misc_Verbergen;

    private BewaarItemMutatieStatus m_MutatieStatus;
    private bool m_ValideModel = true;

    public BTabelModel() : this(false)
    {
    }

    /// <summary>
    /// A model; a new one is marked to be stored as new.
    /// </summary>
    public BTabelModel(bool nieuw) : base(string.Empty)
    {
        m_MutatieStatus = nieuw ? BewaarItemMutatieStatus.Nieuw : BewaarItemMutatieStatus.Origineel;
    }

    /// <summary>
    /// The model a layout describes (as edited in the layout dialog).
    /// </summary>
    public BTabelModel(BTabelOpmaak opmaak, bool nieuw) : this(nieuw)
    {
        _Naam = opmaak._Naam;
        _Eigenschappen.Toevoegen(opmaak._Eigenschappen);
        foreach (BOpmaakKolom kolom in opmaak.OpmaakKolommen)
        {
            Kolommen.Add(new BModelKolom(kolom));
        }

        for (int i = 0; i < opmaak.AantalRijSoorten(); i++)
        {
            BOpmaakRijSoort rijSoort = opmaak.GeefRijSoort(i);
            BOpmaakRijSoort kopie = GeefRijSoort(rijSoort._RijSoort);
            kopie._Naam = rijSoort._Naam;
            kopie._Eigenschappen.Toevoegen(rijSoort._Eigenschappen);
        }
    }

    protected override BOpmaakKolom MaakKolom(int tabelKolomNr, SDatatype datatype, string naam) => new BModelKolom(tabelKolomNr, datatype, naam);

    public BewaarItemMutatieStatus _MutatieStatus => m_MutatieStatus;

    public bool _ValideModel => m_ValideModel;

    public BModelKolom GeefModelKolom(int index) => GeefKolom(index) as BModelKolom;

    public BModelKolom GeefModelKolom(string naam) => GeefKolom(naam) as BModelKolom;

    /// <summary>
    /// Checks the model against the table, like a layout.
    /// </summary>
    public void ValideerModel(IROTabel tabel)
    {
        ValideerOpmaak(tabel);
        m_ValideModel = _ValideOpmaak;
    }

    /// <summary>
    /// The function that fills the model's default texts into a new row of a table.
    /// </summary>
    public BrinkModelDefaultTekstDlgte MaakBrinkModelDefaultTekstDlgte()
    {
        return (tabel, rij) =>
        {
            foreach (BModelKolom kolom in OpmaakKolommen.OfType<BModelKolom>())
            {
                string tekst = kolom._DefaultTekst;
                if (!string.IsNullOrEmpty(tekst))
                {
                    tabel.VeldString(kolom._TabelKolomNr, rij, tekst);
                }
            }
        };
    }

    public void ZetMutatieStatus(BewaarItemMutatieStatus status)
    {
        m_MutatieStatus = status;
    }

    public BewaarItemMutatieStatus GeefMutatieStatus(bool alleenWijzigingen)
    {
        return alleenWijzigingen || m_MutatieStatus == BewaarItemMutatieStatus.Verwijderd ? m_MutatieStatus : BewaarItemMutatieStatus.Nieuw;
    }

    public void MutatieVerwerkt()
    {
        m_MutatieStatus = BewaarItemMutatieStatus.Origineel;
    }

    /// <summary>
    /// What an XML file of models says about itself: its version and the model's name.
    /// </summary>
    public class MetaModelInfo
    {
        public MetaModelInfo(string xmlVersie)
        {
            XmlVersie = xmlVersie;
        }

        public string XmlVersie { get; set; }

        public string ModelNaam { get; set; } = string.Empty;
    }
}
