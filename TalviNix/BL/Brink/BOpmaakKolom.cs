using System.Collections.Specialized;
using TalviNix.Interfaces;

namespace TalviNix.BL.Brink;

/// <summary>
/// One column of a table layout: which table column it shows, its width, its grid properties and
/// the properties of its header lines (keyed by header line number).
/// </summary>
public class BOpmaakKolom
{
    public const int c_StandaardBreedte = 80;

    private readonly BTGE_Integer m_TGEBreedte;

    public BOpmaakKolom(int tabelKolomNr, SDatatype datatype, string naam, int breedte = c_StandaardBreedte)
    {
        _TabelKolomNr = tabelKolomNr;
        _Datatype = datatype;
        _Naam = naam ?? string.Empty;
        m_TGEBreedte = new BTGE_Integer(new SGridEigenschap(EgsID.BreedteVanKolom), breedte);
    }

    /// <summary>
    /// A copy with copies of all properties.
    /// </summary>
    public BOpmaakKolom(BOpmaakKolom andere) : this(andere._TabelKolomNr, andere._Datatype, andere._Naam, andere._Breedte)
    {
        _Eigenschappen.Toevoegen(andere._Eigenschappen);
        foreach (int regel in andere._Kop.Keys)
        {
            _Kop[regel] = new BEgsVzl((BEgsVzl)andere._Kop[regel]);
        }
    }

    public int _TabelKolomNr { get; set; }

    public SDatatype _Datatype { get; set; }

    public string _Naam { get; set; }

    public int _Breedte
    {
        get => m_TGEBreedte._Waarde;
        set => m_TGEBreedte._Waarde = value;
    }

    public BTGE_Integer _TGEBreedte => m_TGEBreedte;

    public BEgsVzl _Eigenschappen { get; } = new();

    /// <summary>
    /// Header line number to the <see cref="BEgsVzl"/> of this column's cell in that line.
    /// </summary>
    public ListDictionary _Kop { get; } = new();

    /// <summary>
    /// The input checks (decimals, minimum, maximum, review) made for this column while it is
    /// edited; null when none are made.
    /// </summary>
    public List<BToegepasteGridEigenschap>? _KolomActie { get; set; }

    public string _StyleName => $"K{_TabelKolomNr}";

    public string KolKopCelStyleName(int kopRegel) => $"KK{_TabelKolomNr}_{kopRegel}";

    public BEgsVzl GeefKopRegelEigenschappen(int kopRegel) => GeefKopRegelEigenschappen(kopRegel, false);

    /// <summary>
    /// The properties of this column's cell in a header line; with <paramref name="maak"/> they are
    /// made when missing, otherwise null is returned then.
    /// </summary>
    public BEgsVzl GeefKopRegelEigenschappen(int kopRegel, bool maak)
    {
        if (_Kop[kopRegel] is BEgsVzl vzl)
        {
            return vzl;
        }

        if (!maak)
        {
            return null;
        }

        vzl = new BEgsVzl();
        _Kop[kopRegel] = vzl;
        return vzl;
    }

    public void MaakKolomActie(BToegepasteGridEigenschap tge)
    {
        _KolomActie ??= new List<BToegepasteGridEigenschap>();
        _KolomActie.RemoveAll(a => a._Id == tge._Id);
        _KolomActie.Add(tge);
    }

    /// <summary>
    /// The most decimals this column may show.
    /// </summary>
    public int AantalDecimalen()
    {
        return _Eigenschappen.GeefGridEigenschap(EgsID.EgsCellTypeMaxDecimals) is BTGE_Integer max ? max._Waarde : 10;
    }

    public int GeefCharacterCasing()
    {
        if (_Eigenschappen.GeefGridEigenschap(EgsID.TekstKarakterWeergave) is BTGE_Integer casing)
        {
            return casing._Waarde;
        }

        return _Eigenschappen.GeefGridEigenschap(EgsID.KarakterWeergave) is BTGE_Integer oud ? oud._Waarde : 0;
    }

    public string GeefInsluiten() => (_Eigenschappen.GeefGridEigenschap(EgsID.BrinkInsluiten) as BTGE_Tekst)?._Waarde ?? string.Empty;

    public string GeefUitsluiten() => (_Eigenschappen.GeefGridEigenschap(EgsID.BrinkUitsluiten) as BTGE_Tekst)?._Waarde ?? string.Empty;

    public bool HeeftSelecteren() => _Eigenschappen.GeefGridEigenschap(EgsID.BrinkSelecteren) is BTGE_Boolean { _Waarde: true };

    public bool Heeft0AlsSpatie() =>
        _Eigenschappen.GeefGridEigenschap(EgsID.EgsCellTypeSpecShowZeroAsSpace) is BTGE_Boolean { _Waarde: true };

    public bool HeeftToonPositie() => _Eigenschappen.GeefGridEigenschap(EgsID.BrinkToonPositie) is BTGE_Boolean { _Waarde: true };

    public bool HeeftTeruglooptekst() => _Eigenschappen.GeefGridEigenschap(EgsID.TypeTextWordWrap) is BTGE_Boolean { _Waarde: true };

    public bool ToonValutateken() => _Eigenschappen.GeefGridEigenschap(EgsID.EgsCurrencyTypeUseCurrSymbol) is BTGE_Boolean { _Waarde: true };
}
