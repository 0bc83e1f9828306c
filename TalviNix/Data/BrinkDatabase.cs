/*
 * Holds the location, name, read-only flag and lock flag shared by every kind of database, and
 * builds the common operations on the abstract Bestaat/Openen/Sluiten/IsOpen that a subclass
 * supplies. Many members only change fields or close the database, because the derived class owns
 * the storage. OpenDatabase and ZetAlleenLezen use IsOpen to decide whether the database must be
 * reopened. A stack of TransactionScope objects gives nested local transactions that are completed
 * and cleaned up last-in, first-out. A static extension list, filled from one dotted string,
 * decides which files may be opened as a database.
 */
using System.Data;
using System.IO;
using System.Transactions;
using TalviNix.Data.Interfaces;
using TalviNix.Interfaces;

namespace TalviNix.Data;

/// <summary>
/// De gemeenschappelijke basis van een database: waar ze staat, onder welke naam, of ze alleen
/// gelezen wordt en hoe ze georganiseerd is. Openen, sluiten en het bestaan bepaalt de afgeleide klasse.
/// </summary>
public abstract class BrinkDatabase : IBrinkDatabase
{
    /// <summary>De naam van de standaarddatabase.</summary>
    public static string s_StdDatabase = "STD";

    /// <summary>
    /// Shared by all instances and filled only by Extensies; every entry is lower case, starts with
    /// a dot and appears once.
    /// </summary>
    private static readonly List<string> s_Extensies = new();

    private string? m_Locatie;
    private string? m_DatabaseName;
    private bool m_AlleenLezen;
    private bool m_LockRequired;

    public abstract BrinkDatabaseType _DatabaseType { get; }

    public EDbOrganisatie _DbOrg { get; protected set; } = EDbOrganisatie.Bestanden;

    public string? DatabaseName
    {
        get => m_DatabaseName;
        protected set => m_DatabaseName = value;
    }

    public string? Location
    {
        get => m_Locatie;
        set => m_Locatie = value;
    }

    /// <summary>
    /// Gives path building a location that is never null: an unset location becomes the empty
    /// string, so Path.Combine and Directory calls work relative to the current directory instead
    /// of failing on null.
    /// </summary>
    public string _Locatie => m_Locatie ?? string.Empty;

    /// <summary>
    /// The defaults describe a single file that is not in a directory; the FoxPro subclass
    /// overrides both from its archive flag.
    /// </summary>
    public virtual bool _InDirectory => false;

    public virtual bool _SingleFile => true;

    public bool _AlleenLezen => m_AlleenLezen;

    public bool _OnServer => _DbOrg == EDbOrganisatie.SQLServer;

    /// <summary>Of de database bij schrijven vergrendeld moet worden.</summary>
    public bool _LockRequired => m_LockRequired;

    #region Door de afgeleide klasse

    public abstract bool Bestaat();

    public abstract bool Bestaat(string tabelNaam, string database);

    public abstract bool Bestaat(string tabelNaam);

    public abstract BestandOpenenWelNietMogelijk KanOpenen(bool readCache);

    public abstract BestandOpenenWelNietMogelijk KanOpenen(bool readCache, string tabelNaam);

    public abstract bool IsOpen();

    public abstract void Openen();

    public abstract void Sluiten();

    public abstract bool KentLosseBestanden();

    public abstract bool BestandOpzoeken(string bestandNaam);

    public abstract bool BestandToevoegen(string bestand);

    public abstract bool BestandVerwijderen(string bestandNaam);

    public abstract void MarkeerAlsAlleenLezen(bool alleenLezen);

    #endregion

    /// <summary>
    /// Does nothing by default; a subclass that has to create storage overrides it.
    /// </summary>
    public virtual void Aanmaken()
    {
    }

    /// <summary>
    /// The table name is ignored: the whole database is always opened.
    /// </summary>
    public void Openen(string tabel) => Openen();

    /// <summary>
    /// Nothing is written here; any writing happens in the subclass's Sluiten, and the result is
    /// always true.
    /// </summary>
    public bool Opslaan(bool sluiten)
    {
        if (sluiten)
        {
            Sluiten();
        }

        return true;
    }

    /// <summary>
    /// The requested mode is applied only when the database is closed. An open database keeps its
    /// current mode, while the returned OpenDatabase still records write access as the negation of
    /// alleenLezen.
    /// </summary>
    public OpenDatabase OpenDatabase(bool alleenLezen)
    {
        if (!IsOpen())
        {
            ZetAlleenLezen(alleenLezen);
            Openen();
        }

        return new OpenDatabase(this, !alleenLezen);
    }

    public void ZetLocatie(string location) => m_Locatie = location;

    /// <summary>
    /// Closes first, so whatever the subclass holds for the old location is finished before the
    /// path changes; ZetLocatie only replaces the field.
    /// </summary>
    public void WijzigLocatie(string newLocationPath)
    {
        Sluiten();
        m_Locatie = newLocationPath;
    }

    /// <summary>
    /// Trailing separators are trimmed first, so "C:\data\db\" yields "C:\data" and not
    /// "C:\data\db".
    /// </summary>
    public string GeefParentLocatie()
    {
        if (string.IsNullOrEmpty(m_Locatie))
        {
            return string.Empty;
        }

        return Path.GetDirectoryName(m_Locatie.TrimEnd('\\', '/')) ?? string.Empty;
    }

    /// <summary>
    /// Only the stored location and name are replaced; files on disk stay as they are.
    /// </summary>
    public void Verplaatsen(string nieuweLocatie, string nieuweNaam, bool overschrijven)
    {
        m_Locatie = nieuweLocatie;
        m_DatabaseName = nieuweNaam;
    }

    public void Hernoemen(string nieuweNaam, bool overschrijven) => m_DatabaseName = nieuweNaam;

    public void Verwijderen() => Sluiten();

    public void Kopieren(string parentDir, string bgrNaam, bool canOverride)
    {
        throw new NotSupportedException();
    }

    public void GeopendKopieren(string tempDir, string tempNaam, bool canOverride)
    {
        throw new NotSupportedException();
    }

    public void Positioneren(string pad, string naam, bool laatste)
    {
    }

    /// <summary>
    /// Two databases are equal when they have the same concrete type and their location and name
    /// match, ignoring case. A null location counts as empty, and two null names compare equal.
    /// </summary>
    public bool IsGelijk(IBrinkDatabase brinkDatabase)
    {
        return brinkDatabase != null
               && brinkDatabase.GetType() == GetType()
               && string.Compare(_Locatie, brinkDatabase._Locatie, StringComparison.OrdinalIgnoreCase) == 0
               && string.Compare(DatabaseName, brinkDatabase.DatabaseName, StringComparison.OrdinalIgnoreCase) == 0;
    }

    /// <summary>
    /// Changing the mode of an open database closes it, so the next Openen uses the new mode;
    /// setting the same mode again leaves it open.
    /// </summary>
    public void ZetAlleenLezen(bool alleenLezen)
    {
        if (IsOpen() && m_AlleenLezen != alleenLezen)
        {
            Sluiten();
        }

        m_AlleenLezen = alleenLezen;
    }

    public void SetLockRequired(bool required) => m_LockRequired = required;

    public void ResetDbStatus()
    {
    }

    /// <summary>
    /// Looks for a file named DatabaseName directly in the location. When there is none, for
    /// example for a directory database, it returns DateTime.MinValue, so GewijzigdTov then gives
    /// false for any date.
    /// </summary>
    public DateTime LaatstGewijzigd()
    {
        string pad = Path.Combine(_Locatie, DatabaseName ?? string.Empty);
        return File.Exists(pad) ? File.GetLastWriteTime(pad) : DateTime.MinValue;
    }

    public bool GewijzigdTov(DateTime dateTime) => LaatstGewijzigd() > dateTime;

    public IDatabaseHeader? LeesHeader() => null;

    public void SchrijfHeader(IDatabaseHeader databaseHeader)
    {
    }

    public void ResetFileheader()
    {
    }

    public bool MistHeader() => false;

    /// <summary>
    /// A missing directory gives an empty array instead of an exception; an empty filter matches
    /// all files.
    /// </summary>
    public string[]? GeefBestanden(string filter)
    {
        if (!Directory.Exists(_Locatie))
        {
            return Array.Empty<string>();
        }

        return Directory.GetFiles(_Locatie, string.IsNullOrEmpty(filter) ? "*" : filter);
    }

    #region Locale transacties

    /// <summary>
    /// MaakLocaleTransactie pushes a scope, TransactieCompleet marks the top one and
    /// TransactieOpruimen disposes it. Nested scopes must therefore be finished innermost first,
    /// because TransactionScope must be disposed in reverse order of creation.
    /// </summary>
    private readonly Stack<TransactionScope> m_LocaleTransacties = new();

    /// <summary>Het aantal geneste locale transacties dat nu open staat.</summary>
    public int _AantalLocaleTransacties => m_LocaleTransacties.Count;

    /// <summary>
    /// Opent een (geneste) transactie; wat erin gebeurt wordt alleen bewaard als ze compleet is
    /// gemeld voordat ze wordt opgeruimd.
    /// </summary>
    public void MaakLocaleTransactie(bool alleenLezen)
    {
        // Read-only work uses ReadCommitted and writing work uses Serializable. With
        // TransactionScopeOption.Required, a nested scope joins the ambient transaction instead of
        // starting its own.
        var opties = new TransactionOptions
        {
            IsolationLevel = alleenLezen ? System.Transactions.IsolationLevel.ReadCommitted : System.Transactions.IsolationLevel.Serializable,
        };
        m_LocaleTransacties.Push(new TransactionScope(TransactionScopeOption.Required, opties));
    }

    public void TransactieCompleet()
    {
        if (m_LocaleTransacties.Count > 0)
        {
            // Only the innermost scope is marked. The work commits when the outermost scope is
            // disposed, and only if every scope in between was completed.
            m_LocaleTransacties.Peek().Complete();
        }
    }

    public void TransactieOpruimen()
    {
        // On an empty stack both this method and TransactieCompleet do nothing, so an extra call
        // is ignored.
        if (m_LocaleTransacties.Count > 0)
        {
            m_LocaleTransacties.Pop().Dispose();
        }
    }

    /// <summary>De waarde van een (uitvoer)parameter als geheel getal; geen waarde geeft 0.</summary>
    public static int GeefInt(IDataParameter parameter)
    {
        // Convert.ToInt32 also converts decimal or string values; a value outside the int range
        // throws.
        return parameter.Value is null or DBNull ? 0 : Convert.ToInt32(parameter.Value);
    }

    #endregion

    #region Extensies

    /// <summary>
    /// Legt de extensies vast van de bestanden die als database geopend mogen worden, als één reeks
    /// (bijvoorbeeld ".xtb.xtp.xts").
    /// </summary>
    public static void Extensies(string extensies)
    {
        // Each call replaces the whole list. ".XTB.xtp..xts" becomes ".xtb", ".xtp" and ".xts",
        // because empty pieces between dots are dropped and each entry is lower-cased.
        s_Extensies.Clear();
        foreach (string extensie in extensies.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries))
        {
            string metPunt = "." + extensie.ToLowerInvariant();
            if (!s_Extensies.Contains(metPunt))
            {
                s_Extensies.Add(metPunt);
            }
        }
    }

    /// <summary>Of bestanden met deze extensie als database geopend mogen worden.</summary>
    public static bool MagExtensie(string extensie)
    {
        if (string.IsNullOrEmpty(extensie))
        {
            return false;
        }

        // Accepts the extension with or without its dot and in any case, so "XTB" and ".xtb" both
        // match ".xtb"; null or empty gives false.
        string metPunt = extensie.StartsWith(".") ? extensie : "." + extensie;
        return s_Extensies.Contains(metPunt.ToLowerInvariant());
    }

    #endregion
}
