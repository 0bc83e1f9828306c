using System.Globalization;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;

namespace TalviNix.Data;

/// <summary>
/// De projecten in een map (op SQL Server), met hun code, omschrijving en datum en of ze in dit
/// programma geopend zijn.
/// </summary>
public class ProjectenLijst : IDirectoryLijst
{
    private List<ProjectDb> m_Projecten = new();

    public ProjectenLijst(string directory)
    {
        Directory = directory ?? string.Empty;
    }

    /// <summary>De map van de lijst.</summary>
    public string Directory { get; private set; }

    /// <summary>Of een project in dit programma geopend is; zonder deze functie geldt elk project als vrij.</summary>
    public Func<ProjectDb, bool>? _IsProjectOpen { get; set; }

    public void Verversen()
    {
        m_Projecten = string.IsNullOrEmpty(Directory)
            ? new List<ProjectDb>()
            : IoC.Resolve<IProjectFactory>().LeesProjecten(Directory).ToList();
    }

    public void Verversen(string directory)
    {
        Directory = directory ?? string.Empty;
        Verversen();
    }

    public ProjectDb? GeefProjectDb(int index) => index >= 0 && index < m_Projecten.Count ? m_Projecten[index] : null;

    /// <summary>Het project met deze code (of omschrijving); null als de lijst het niet heeft.</summary>
    public ProjectDb? GeefProjectDb(string naam) => GeefProjectDb(ZoekIdent(naam));

    public void Verwijderen(int index)
    {
        if (index >= 0 && index < m_Projecten.Count)
        {
            m_Projecten[index].Verwijderen();
            m_Projecten.RemoveAt(index);
        }
    }

    public int Aantal() => m_Projecten.Count;

    public bool Details => true;

    public string Naam(int index) => GeefProjectDb(index)?._Project._Code ?? string.Empty;

    public string Oms(int index) => GeefProjectDb(index)?._Project._Oms ?? string.Empty;

    public string Code(int index) => Naam(index);

    public string Gegeven(string kolomNaam, int index) => kolomNaam switch
    {
        "Naam" or "Code" => Naam(index),
        "Omschrijving" => Oms(index),
        "Datum" => DatumSorteerbaar(index),
        _ => string.Empty,
    };

    public string Gegevens(int index) => Naam(index);

    public string DatumToonbaar(int index) => GeefDatum(index)?.ToString("g", CultureInfo.CurrentCulture) ?? string.Empty;

    public string DatumSorteerbaar(int index) => GeefDatum(index)?.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) ?? string.Empty;

    private DateTime? GeefDatum(int index) =>
        DateTime.TryParse(GeefProjectDb(index)?._Project._Dtm, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime datum) ? datum : null;

    public int ZoekIdent(string zoekTekst)
    {
        for (int i = 0; i < m_Projecten.Count; i++)
        {
            if (string.Equals(Naam(i), zoekTekst, StringComparison.OrdinalIgnoreCase)
                || string.Equals(Oms(i), zoekTekst, StringComparison.OrdinalIgnoreCase))
            {
                return i;
            }
        }

        return -1;
    }

    public string Locatie(int pIndex) => string.IsNullOrEmpty(Naam(pIndex)) ? string.Empty : Path.Combine(Directory, Naam(pIndex));

    public ELocatieType LocatieType() => ConfiguratieHelper.IsSqlServerDatabase ? ELocatieType.Tabel : ELocatieType.Document;

    public bool HeeftStatus() => _IsProjectOpen != null;

    /// <summary>Een project dat in dit programma open is, is in gebruik op deze pc; anders vrij.</summary>
    public EDLStatus Status(int index)
    {
        var projectDb = GeefProjectDb(index);
        if (projectDb == null)
        {
            return EDLStatus.StatusOnbekend;
        }

        return _IsProjectOpen?.Invoke(projectDb) == true ? EDLStatus.BestandIsOpenMetEigenPc : EDLStatus.StatusVrij;
    }
}
