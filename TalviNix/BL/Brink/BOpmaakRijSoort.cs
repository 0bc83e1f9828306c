namespace TalviNix.BL.Brink;

/// <summary>
/// The layout of one row type (the character a table gives each row): its name, properties and
/// per-column properties.
/// </summary>
public class BOpmaakRijSoort : BOpmaakRij
{
    private readonly BTGE_Tekst m_TGENaam;

    public BOpmaakRijSoort(char rijSoort)
    {
        _RijSoort = rijSoort;
        m_TGENaam = new BTGE_Tekst(new SGridEigenschap(EgsID.RijSoortNaam), string.Empty);
    }

    public char _RijSoort { get; }

    public string _Naam
    {
        get => m_TGENaam._Waarde;
        set => m_TGENaam._Waarde = value ?? string.Empty;
    }

    public BTGE_Tekst _TGENaam => m_TGENaam;

    public string _StyleName => $"RS{(int)_RijSoort}";
}
