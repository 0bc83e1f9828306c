using System.Globalization;
using TalviNix.BL.Brink;
using TalviNix.Business.Interfaces;
using TalviNix.Configuratie;
using TalviNix.Data.FoxPro;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;

namespace TalviNix.Data;

/// <summary>
/// De begrotingen in een map (of op SQL Server in een map op de server) die aan het filter
/// voldoen, met hun naam, datum, type en of ze geopend zijn.
/// </summary>
public class BegrotingenLijst : IBegrotingenLijst
{
    private readonly string m_Wildcard;
    private List<IBegrotingDb> m_Begrotingen = new();

    public BegrotingenLijst(string directory, EMapContext mapContext, string wildcard)
    {
        Directory = directory ?? string.Empty;
        m_Wildcard = string.IsNullOrEmpty(wildcard) ? "*" : wildcard;
    }

    /// <summary>De map van de lijst.</summary>
    public string Directory { get; private set; }

    /// <summary>De begrotingen zoals de laatste <see cref="Verversen()"/> ze las.</summary>
    public IList<IBegrotingDb> Begrotingen => m_Begrotingen;

    /// <summary>
    /// Of een begroting geopend is (door dit programma of een ander); zonder deze functie geldt
    /// elke begroting als vrij.
    /// </summary>
    public Func<IBegrotingDb, BegrotingDb.EOpenBegrotingStatus>? IsBegrotingOpen { get; set; }

    /// <summary>
    /// Leest de begrotingen van de map, met daarachter die in het oude formaat (.xtbf): die worden
    /// niet gelezen maar omgezet (Bestand Converteren) of bij het openen omgezet.
    /// </summary>
    public virtual void Verversen()
    {
        m_Begrotingen = string.IsNullOrEmpty(Directory)
            ? new List<IBegrotingDb>()
            : IoC.Resolve<IBegrotingFactory>().GeefBegrotingen(Directory, m_Wildcard)
                .Concat(IoC.Resolve<IBrinkDatabaseFactory>(BrinkDatabaseType.Xtbf).CreateBrinkDatabases(Directory, m_Wildcard, BrinkDatabaseFoxPro.c_Extensie, true)
                    .Select(database => new BegrotingFoxPro((IBrinkDatabaseFoxPro)database)))
                .ToList();
    }

    /// <summary>
    /// Een map bevat de begrotingen van alle projecten, dus de lijst wordt als geheel opnieuw
    /// ingelezen.
    /// </summary>
    public void Verversen(int projectId) => Verversen();

    public void Verversen(string directory)
    {
        Directory = directory ?? string.Empty;
        Verversen();
    }

    public IBegrotingDb? GeefBegrotingDb(int index) => IsIndex(index) ? m_Begrotingen[index] : null;

    /// <summary>De begroting met deze naam (zoals Naam die geeft), of null.</summary>
    public IBegrotingDb? GeefBegrotingDb(string naam)
    {
        for (int i = 0; i < Aantal(); i++)
        {
            if (string.Equals(Naam(i), naam, StringComparison.OrdinalIgnoreCase))
            {
                return GeefBegrotingDb(i);
            }
        }

        return null;
    }

    /// <summary>Vervangt de begroting op deze plaats, bijvoorbeeld na het omzetten naar een ander databasetype.</summary>
    public void Replace(int index, IBegrotingDb begrotingDb)
    {
        if (IsIndex(index))
        {
            m_Begrotingen[index] = begrotingDb;
        }
    }

    /// <summary>
    /// Verwijdert de begroting uit de opslag, zoals het programma een begroting verwijdert: een
    /// gedeelde referentie wordt eerst gesloten, de opslag sluit de begroting (en geeft haar slot
    /// vrij) en verwijdert haar; daarna verdwijnt ze uit de lijst.
    /// </summary>
    public void Verwijderen(int index)
    {
        if (IsIndex(index))
        {
            BegrotingFactory.VerwijderRefBgrUitRefBgrCollectie(Locatie(index));
            m_Begrotingen[index].Verwijderen();
            m_Begrotingen.RemoveAt(index);
        }
    }

    public int Aantal() => m_Begrotingen.Count;

    public bool Details => true;

    public string Locatie(int pIndex) => GeefBegrotingDb(pIndex)?.GeefLocatie() ?? string.Empty;

    public ELocatieType LocatieType() => ConfiguratieHelper.IsSqlServerDatabase ? ELocatieType.Tabel : ELocatieType.Document;

    /// <summary>De naam zonder extensie, zoals de lijst haar toont en hernoemt; de extensie staat in de kolom Type.</summary>
    public string Naam(int index) => Path.GetFileNameWithoutExtension(Locatie(index));

    public virtual string Oms(int index) => Path.GetFileNameWithoutExtension(Locatie(index));

    public string Code(int index) => string.Empty;

    public string Gegeven(string kolomNaam, int index) => kolomNaam switch
    {
        "Naam" => Naam(index),
        "Omschrijving" => Oms(index),
        "Datum" => DatumSorteerbaar(index),
        "Type" => Path.GetExtension(Locatie(index)).TrimStart('.').ToUpperInvariant(),
        _ => string.Empty,
    };

    public string Gegevens(int index) => Naam(index);

    public string DatumToonbaar(int index) => GeefDatum(index)?.ToString("g", CultureInfo.CurrentCulture) ?? string.Empty;

    public string DatumSorteerbaar(int index) => GeefDatum(index)?.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) ?? string.Empty;

    public int ZoekIdent(string zoekTekst)
    {
        for (int i = 0; i < m_Begrotingen.Count; i++)
        {
            if (string.Equals(Naam(i), zoekTekst, StringComparison.OrdinalIgnoreCase)
                || string.Equals(Oms(i), zoekTekst, StringComparison.OrdinalIgnoreCase))
            {
                return i;
            }
        }

        return -1;
    }

    public bool HeeftStatus() => IsBegrotingOpen != null;

    /// <summary>
    /// Geopend door dit programma: in gebruik op deze pc; door een ander programma
    /// vastgehouden: in gebruik door een ander; anders vrij.
    /// </summary>
    public virtual EDLStatus Status(int index)
    {
        var begrotingDb = GeefBegrotingDb(index);
        if (begrotingDb == null)
        {
            return EDLStatus.StatusOnbekend;
        }

        return IsBegrotingOpen?.Invoke(begrotingDb) switch
        {
            BegrotingDb.EOpenBegrotingStatus.GeopendDoorAndereProcesHost => EDLStatus.BestandIsOpenMetEigenPc,
            BegrotingDb.EOpenBegrotingStatus.GealloceerdDoorIxtavoProces => EDLStatus.BestandIsOpenMetAndereAccounts,
            _ => EDLStatus.StatusVrij,
        };
    }

    private DateTime? GeefDatum(int index)
    {
        var locatie = Locatie(index);
        return File.Exists(locatie) ? File.GetLastWriteTime(locatie) : null;
    }

    private bool IsIndex(int index) => index >= 0 && index < m_Begrotingen.Count;
}
