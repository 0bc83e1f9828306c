namespace TalviNix.BL.Brink;

/// <summary>
/// The properties of a cost file an estimate uses, read from its identification. (Declared by the
/// model area for the estimate; the brink area owns this type.)
/// </summary>
public class BBrinkKostenbestandEigenschappen
{
    /// <summary>
    /// De kolom (tekencode) van de onderhoudscode in een kostenbestand zonder eigen instelling;
    /// bij het opstarten gezet.
    /// </summary>
    public static int _sDefaultOnderhoudcodeKolom { get; set; }

    public BBrinkKostenbestandEigenschappen(string identificatie)
    {
        _Identificatie = identificatie ?? string.Empty;
    }

    public BBrinkKostenbestandEigenschappen(string identificatie, string onderhoud) : this(identificatie)
    {
        _Onderhoud = onderhoud ?? string.Empty;
    }

    public string _Identificatie { get; set; }

    public string _Onderhoud { get; set; } = string.Empty;

    public bool _MJOBActiefBerekenen { get; set; }
}
