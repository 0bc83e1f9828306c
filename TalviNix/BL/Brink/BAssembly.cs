using TalviNix.Interfaces;

namespace TalviNix.BL.Brink;

/// <summary>
/// Start-up hooks of the business layer that the UI fills in (TalviNix.UI.BAssembly.Init).
/// </summary>
public static class BAssembly
{
    /// <summary>
    /// Gives the example table of the given kind and name, or null when there is none.
    /// </summary>
    public delegate IFCTabel? MaakVoorbeeldTabelDlgte(string tabelSoort, string tabelNaam);

    private static MaakVoorbeeldTabelDlgte? s_MaakVoorbeeldTabel;

    public static void MaakVoorbeeldTabelFie(MaakVoorbeeldTabelDlgte fie)
    {
        s_MaakVoorbeeldTabel = fie;
    }
}
