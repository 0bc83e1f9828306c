/*
 * Stores and loads one cost estimate in SQL Server, identified by a document id and a folder (map)
 * id. The work is done through stored procedures called via an SQL helper, and through an Entity
 * Framework context. Constructors find, wrap or create the estimate row, then build the table,
 * measurement-sheet and measurement layers. Reading happens in stages: the estimate row first,
 * then one start XML document, then structure rows on demand through callbacks. A user name stored
 * on the estimate row marks it as in use; reading claims it, while releasing, closing and saving
 * with close clear it. Writes run inside transaction scopes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Transactions;
using System.Xml;
using LazyProxy.ServiceProvider;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System.Data;
using TalviNix.Configuratie.Enums;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Exceptions;
using TalviNix.Business.Interfaces;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Extensions;
using TalviNix.Data;
using TalviNix.Data.Exceptions;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Models;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using Microsoft.EntityFrameworkCore;
using TalviNix.Data.Properties;
using TalviNix.Data.MSSQL.Extensions;

namespace TalviNix.Data.MSSQL;

public class BegrotingMSSQLServer : BegrotingDb, IDocIdBepaler, IBegrotingDbMsSql
{
    #region Constants
    #region ReserveKopieHerkenning
    /// <summary>
    /// Fixed key of the one memory-cache entry that holds the in-use user of every estimate, not
    /// only this one.
    /// </summary>
    private const string c_GebruikersCacheNaam = "GebruikersCache";
    public const int c_IdLen = 8;

    // Zorgt ervoor dat niet aan de identificatie kan worden gemorreld, hierdoor wordt
    // herkend dat dit een reservekopie van een sqlserver bestand is.
    public const string c_ReserveKopieOrgIdentHerkenning = "||[";
    #endregion
    public const string c_dbTypeNaam = "SQL";
    public const string c_stdSchema = "trad";
    #endregion

    /// <summary>
    /// Folder id of the estimate. Zero means no folder was found for the location or document.
    /// </summary>
    public int _MapId
    {
        get { return m_MapId; }
    }

    /// <summary>
    /// Document id of the estimate row. Zero means no row exists yet, so _Bestaat is false.
    /// </summary>
    public int _DocId
    {
        get { return m_DocId; }
    }


    /// <summary>
    /// Set by the constructors. WijzigDoc only replaces it while it is still zero.
    /// </summary>
    private int m_DocId = 0;
    private int m_MapId = 0;
    /// <summary>
    /// Document id of this estimate's backup copy. Zero means there is none.
    /// VerplaatsReservekopieNaarBak always resets it to zero when it finishes.
    /// </summary>
    private int m_DocIdResKopie;
    /// <summary>
    /// These services are resolved once per instance when the object is created, before any
    /// constructor body runs.
    /// </summary>
    private readonly IBegrotingDbFactory _begrotingDbFactory = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.MicrosoftSqlServer);
    private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();
    private readonly IMemoryCache _memoryCache = IoC.Resolve<IMemoryCache>();
    private bool m_AlleenLezen;

    /// <summary>
    /// While a user is recorded on the estimate, the setter can only switch read-only on; a false
    /// value is then ignored. When nobody is recorded, any value is taken. The in-use check goes
    /// through the one-second user cache.
    /// </summary>
    public override bool _AlleenLezen
    {
        get
        {
            return m_AlleenLezen;
        }
        set
        {
            if (GeefGebruiker(m_DocId, false).Length == 0)
            {
                m_AlleenLezen = value;
            }
            else if (value)
            {
                m_AlleenLezen = true; //mag alleen true worden gesteld als in gebruik
            }
        }
    }

    public bool _Bestaat
    {
        get { return m_DocId > 0; }
    }

    /// <summary>
    /// Document table, created lazily by MaakBgrDocTabel and reused for every document read and
    /// write.
    /// </summary>
    private BgrDocMSSQLServer m_BgrDocTabel;

    /// <summary>
    /// Opens an estimate by folder location and name. When no row matches, the document id stays
    /// zero and the business object is left null for LeesBegroting to build.
    /// </summary>
    public BegrotingMSSQLServer(string locatie, string bgrNaam)
    {
        m_Versie = 17;//Moet bij het aanmaken van een nieuw bestand gelijk zijn met de sql server versie.
        m_MapId = _serverMap.GeefMapId(locatie);
        m_DocId = _begrotingDbFactory.ZoekBegroting(m_MapId, bgrNaam);
        // The database layers must exist before the business object is built, because
        // SqlMaxIdBepaler takes this instance.
        BegrotingDatabase();

        if (m_DocId != 0)
        {
            m_Begroting = new BBegroting(bgrNaam, BBegroting.GeefStdBasisValuta(), new SqlMaxIdBepaler(this));
        }
        else
        {
            m_Begroting = null; // Begroting zal in LeesBegroting aangemaakt worden.
        }
    }

    /// <summary>
    /// Opens an estimate by document id. The folder id and name are read back from the database
    /// with GeefMapId.
    /// </summary>
    public BegrotingMSSQLServer(int docId)
    {
        m_DocId = docId;
        m_Versie = 17;//Moet bij het aanmaken van een nieuw bestand gelijk zijn met de sql server versie.
        string nme;
        m_MapId = GeefMapId(out nme);

        // A zero folder id means the document id did not resolve. In that case no database layers
        // are built here.
        if (m_MapId == 0)
        {
            m_Begroting = null; // Begroting zal in LeesBegroting aangemaakt worden.
        }
        else
        {
            BegrotingDatabase();

            // The first currency row read back is used as the basis currency of the business
            // object.
            var bva = LeesBegrotingsValutaTabelGegevens();
            m_Begroting = new BBegroting(nme, (BDocValuta)bva[0], new SqlMaxIdBepaler(this));
        }
    }

    /// <summary>
    /// Wraps an estimate that is already loaded. No database lookup is done; the caller supplies
    /// both ids.
    /// </summary>
    public BegrotingMSSQLServer(IBegroting begrotingBl, int docId, int mapId)
    {
        m_Versie = 17;//Moet bij het aanmaken van een nieuw bestand gelijk zijn met de sql server versie.
        BegrotingDatabase();
        
        m_MapId = mapId;
        m_DocId      = docId;
        m_Begroting  = begrotingBl;
        // The business object shares the measurement list of the freshly built measurement layer.
        m_Begroting._BgrMetingen = _MetingDb._Metingen;
    }

    /// <summary>
    /// Builds the business object from an Entity Framework row, with or without details depending
    /// on metDetails. The document id comes from that row.
    /// </summary>
    public BegrotingMSSQLServer(Models.Bgr bgr, int mapId, bool metDetails)
    {
        m_Versie = 17;//Moet bij het aanmaken van een nieuw bestand gelijk zijn met de sql server versie.
        BegrotingDatabase();

        m_MapId = mapId;
        m_DocId = bgr.Docid;
        m_Begroting = metDetails ? bgr.AsBegrotingMetDetails(this) : bgr.AsBegroting(this);
        m_Begroting._BgrMetingen = _MetingDb._Metingen;
    }

    /// <summary>
    /// Saves a business estimate as a new row in the given location. A document id is reserved
    /// first, so the writes that follow have one to use.
    /// </summary>
    public BegrotingMSSQLServer(IBegroting begrotingBl, string locatie)
    {
        m_Versie = 17;//Moet bij het aanmaken van een nieuw bestand gelijk zijn met de sql server versie.
        
        this.m_DocId = MaakDocId();
        BegrotingDatabase();
        m_Begroting = begrotingBl;
        m_MapId = _serverMap.GeefMapId(locatie);

        // When the name is already taken in that folder, the current time is appended with every
        // colon replaced by an underscore. A time such as 12:30:05 would turn "Bgr1" into
        // "Bgr112_30_05".
        if (_begrotingDbFactory.ZoekBegroting(m_MapId, m_Begroting._Naam) != 0)
        {
            string time = _statics.GeefHuidigeTijd();

            m_Begroting._Naam += time.Replace(':', '_');
        }

        // A missing folder is created and then looked up again, so the row is written with a real
        // folder id.
        if (m_MapId == 0)
        {
            _serverMap.MaakOntbrekendeMap(locatie);
            m_MapId = _serverMap.GeefMapId(locatie);
        }

        // OpslaanAlsSqlServer returns m_DocId after the full write. The in-use mark is then
        // cleared, so the new estimate is not left claimed.
        m_DocId = OpslaanAlsSqlServer();
        GebruikerVanBegrotingVerwijderen(m_DocId);
    }

    /// <summary>
    /// Builds the main database object first, then the measurement-sheet model, measurement-sheet
    /// and measurement layers on top of it. All use the SQL Server flavour. The sheet layer is then
    /// given the measurement layer, because both must work on the same measurement data.
    /// </summary>
    private void BegrotingDatabase()
    {
        m_TradDatabase = new BrinkDatabaseMSSQLServer();
        m_MeetstaatModelDb = _meetstaatModelDbMaker.MaakMeetstaatModelDb(m_TradDatabase, this, BrinkDatabaseType.MicrosoftSqlServer);
        var meetstaatDbFactory = IoC.Resolve<IMeetstaatDbFactory>(BrinkDatabaseType.MicrosoftSqlServer);
        m_MeetstaatDb = meetstaatDbFactory.MaakMeetstaatDb(m_TradDatabase, this, BrinkDatabaseType.MicrosoftSqlServer);
        var metingDbFactory = IoC.Resolve<IMetingDbFactory>(BrinkDatabaseType.MicrosoftSqlServer);
        m_MetingDb = metingDbFactory.MaakMetingDb(m_TradDatabase, this);
        
        if (m_MeetstaatDb != null)
        {
            m_MeetstaatDb._MetingDb = m_MetingDb;
        }
    }

    /// <summary>
    /// Combines the parent folder path and the estimate name with a backslash. With no business
    /// object the name part is empty, so the result ends in "\".
    /// </summary>
    public override string GeefLocatie()
    {
        string pLoc = GeefParentLocatie();
        string bNaam = m_Begroting?._Naam ?? string.Empty;
        return pLoc + "\\" + bNaam;
    }

    /// <summary>
    /// Builds the identification stored with a backup copy, for example "Projecten\Bgr1||[42]" for
    /// document id 42. FilterIdentificatie turns it back into the location and the id.
    /// </summary>
    public override string GeefReservekopieOrigIdentificatie()
    {
        var locatie = GeefLocatie();
        string identificatie = $"{locatie}{c_ReserveKopieOrgIdentHerkenning}{m_DocId}]";
        return identificatie;
    }

    /// <summary>
    /// Same shape as the full identification, but with the estimate name in place of the full
    /// location.
    /// </summary>
    public override string GeefReservekopieOrigFileIdentifcatie()
    {
        var identificatie = $"{m_Begroting._Naam}{c_ReserveKopieOrgIdentHerkenning}{m_DocId}]";
        return identificatie;
    }

    /////<summary>
    /////Retourneert het pad van de map van het bestand
    /////</summary>
    public override string GeefParentLocatie()
    {
        // Zero folder id means the location is unknown, so no database is opened.
        if (m_MapId == 0)
        {
            return string.Empty;
        }
        // Makes sure a database connection is open before the server folder is asked for its path.
        var db = IoC.Resolve<IBrinkDatabaseFactory>(BrinkDatabaseType.MicrosoftSqlServer).CreateBrinkDatabase(null);
        if (!db.IsOpen())
        {
            db.Openen();
        }

        return _serverMap.GeefLocatie(m_MapId);
    }

    /////<summary>
    /////Geeft terug of begroting identieke omschrijving 
    /////is.
    /////Dit is gemaakt omdat door transparantie meedere objecten
    /////tegelijk in geheugen ingelezen zijn.
    /////</summary>
    public override bool IsGelijk(IBegrotingDb begrotingDb)
    {
        bool eq = false;

        // Instances of other database types never count as equal.
        if (begrotingDb is BegrotingMSSQLServer mssBeg)
        {
            eq = mssBeg.m_DocId == m_DocId;

            // When the ids differ, the other estimate may be a backup copy of this one. Its stored
            // origin identification is then parsed for the original id and compared.
            if (!eq)
            {
                string ori = begrotingDb._Begroting._RKOrg;
                FilterIdentificatie(ori, out var id);
                eq = id == m_DocId;
            }
        }

        return eq;
    }

    /// <summary>
    /// Returns the user recorded on the original of a backup copy, or empty when the text has no
    /// marker. The marker must appear after at least one character, because an index of zero does
    /// not pass the check.
    /// </summary>
    private string GebruikerVanOrigineel(string resKopieOrgIdent)
    {
        string gebruiker = string.Empty;

        if (resKopieOrgIdent.IndexOf(c_ReserveKopieOrgIdentHerkenning) > 0)
        {
            int docid;
            FilterIdentificatie(resKopieOrgIdent, out docid);
            gebruiker = GeefGebruiker(docid, false);
        }

        return gebruiker;
    }

    public override EOpenBegrotingStatus GeefBegrotingOpenStatus(bool reservekopie, out string gebruiker)
    {
        // The user is read from the one-second cache, not straight from the table.
        gebruiker = GeefGebruiker(m_DocId);
        EOpenBegrotingStatus status;

        // Wat te doen als het een reservekopie betreft.  
        if (reservekopie)
        {
            // For a backup copy, the in-use state of the original decides the status in place of
            // the copy's own. The original is found through its stored identification.
            string resKopieOrgIdent = m_Begroting._RKOrg;

            if (!string.IsNullOrEmpty(resKopieOrgIdent))
            {
                gebruiker = GebruikerVanOrigineel(resKopieOrgIdent);
            }
        }

        if (!string.IsNullOrEmpty(gebruiker))
        {
            // The user names are compared ignoring case. A match with the current Windows user
            // gives the first status; any other name gives the second.
            status = gebruiker.Equals(Environment.UserName, StringComparison.CurrentCultureIgnoreCase)
                ? EOpenBegrotingStatus.GeopendDoorAndereProcesHost
                : EOpenBegrotingStatus.GealloceerdDoorIxtavoProces;
        }
        else
        {
            status = EOpenBegrotingStatus.OpenVoorAlleGebruikers;
        }

        return status;
    }

    /// <summary>
    /// No backup is written in demo mode. Otherwise only the changes are saved using the backup
    /// save method, which leaves the mutation statuses as they are (see SchrijfTabellen).
    /// </summary>
    public override void MaakReservekopie(string origBestand)
    {
        if (_applicatie.Demo)
        {
            return;
        }

        Opslaan(true, false, EOpslagMethode.Normaal);
    }

    /// <summary>
    /// Splits at the last "||". For example "A\B||[42]" gives the location "A\B" and "||[42]" as
    /// bgrId. Without "||" the whole text is the location and bgrId is empty.
    /// </summary>
    private static string SplitsIdentificatie(string origIdentificatie, out string bgrId)
    {
        bgrId = string.Empty;
        string locatie = origIdentificatie;
        int idx = origIdentificatie.LastIndexOf("||");
        if (idx >= 0)
        {
            bgrId = origIdentificatie.Substring(idx);
            locatie = origIdentificatie.Substring(0, idx);
        }

        return locatie;
    }

    /////<summary>
    /////From filename: <sqlStaticUrl>||[<bgrId>]
    ///// To Locatie: <sqlStaticUrl>
    ///// To BgrId: <bgrId>
    /////</summary>
    private string FilterIdentificatie(string origIdentificatie, out int bgrId)
    {
        bgrId = 0;
        string locatie = string.Empty;

        try
        {
            locatie = SplitsIdentificatie(origIdentificatie, out var tempBgrId);

            if (!string.IsNullOrEmpty(tempBgrId))
            {
                // Takes the digits between the first '[' and the first ']'. For "||[42]" that is
                // the substring from 3 with length 2, giving "42". A failed parse leaves bgrId at
                // 0.
                int posLi = tempBgrId.IndexOf('[');
                int posRi = tempBgrId.IndexOf(']');
                if (posLi >= 0 && posRi >= 0)
                {
                    string strBlDocId = tempBgrId.Substring(posLi + 1, posRi - (posLi + 1));
                    int.TryParse(strBlDocId, out bgrId);
                }
            }
        }
        catch (Exception excep)
        {
            // Errors are only logged. The caller then gets whatever location was found and an id
            // of zero.
            _logger.LogExceptionWithMessage(excep);
        }

        return locatie;
    }

    private void WijzigDoc(int docId)
    {
        // Only fills in a missing id. An estimate that already has a document id keeps it.
        if (m_DocId == 0 && docId > 0)
        {
            m_DocId = docId;
        }
    }

    private static int GeefMaxDocId()
    {
        // Highest document id in the estimate table, read through Entity Framework. A result of
        // zero is raised to one.
        int max = IoC
            .Resolve<TalviNixContext>()
            .Bgr
            .Max(bgr => bgr.Docid);
        if (max == 0)
        {
            max = 1;
        }
        return max;
    }

    private int MaakDocId()
    {
        // The stored procedure returns the current highest id as an output parameter; one more is
        // used for the new row. With 41 as the maximum, the new id is 42.
        int nextDocId = _sqlHelper.UitvoerenNonQuery<int>(SqlCommandBuilder
            .StoredProcedure("maxidBgr")
            .MetOutputParameter("@maxid", SqlDbType.Int)
            .Build()) + 1;

        return nextDocId;
    }

    /// <summary>
    /// Creates an empty estimate row inside one transaction. The currency rows are written first,
    /// then the estimate row itself, stored with version 17 and a placeholder name built from the
    /// document id.
    /// </summary>
    protected override void Aanmaken()
    {
        using (BrinkTransactionScope transactionScope = new())
        {
            // Reserves a document id only when none is set yet, so the currency rows below are
            // written for the right estimate.
            WijzigDoc(MaakDocId());

            // When there is no business object, the null-conditional count makes the comparison
            // false, so no currency is written.
            for (int i = 0; i < m_Begroting?.BegrotingsValuta.Count; i++)
            {
                BValutaDeco tmpValuta = m_Begroting.BegrotingsValuta[i];

                _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                    .StoredProcedure("schrijfBva")
                    .SelecteerBegroting(this)
                    .MetParameter("@bvaid", SqlDbType.Int, 0, tmpValuta._VltId)
                    .MetParameter("@vlt", SqlDbType.NVarChar, 5, tmpValuta._Aanduiding)
                    .MetParameter("@datum", SqlDbType.NVarChar, 8, tmpValuta._Datum)
                    .MetParameter("@koers", SqlDbType.Decimal, 19, tmpValuta._Koers)
                    .MetParameter("@oms", SqlDbType.NVarChar, 50, tmpValuta._Omschrijving)
                    .MetParameter("@teken", SqlDbType.NVarChar, 5, tmpValuta._Teken)
                    .Build());
                
                // Marks each written currency as new so later saves treat it as added.
                tmpValuta.ZetMutatieStatus(BewaarItemMutatieStatus.Nieuw);
            }

            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                .StoredProcedure("schrijfLegeBgr")
                .MetParameter("@mapid", SqlDbType.Int, 0, m_MapId)
                .MetParameter("@bvaid", SqlDbType.Int, 0, m_Begroting?._VltId)
                .SelecteerBegroting(this)
                .MetParameter("@vrs", SqlDbType.Int, 0, 17)
                .MetParameter("@dtm", SqlDbType.NVarChar, 29, _statics.GeefHuidigeTijd())
                .MetParameter("@tpe", SqlDbType.NVarChar, 3, BegrotingstypeAlsString(m_Begroting._Tpe))
                .MetParameter("@vlt", SqlDbType.NVarChar, 5, m_Begroting._BasisValuta._Aanduiding)
                .MetParameter("@nme", SqlDbType.NVarChar, 255, $"Begroting {m_DocId}")
                .Build());

            // Nothing is committed unless every write above succeeded.
            transactionScope.Complete();
        }
    }

    /// <summary>
    /// Checks with a non-tracking query whether a row with this document id exists.
    /// </summary>
    public static bool BestaatBegroting(int docId)
    {
        return IoC
            .Resolve<TalviNixContext>()
            .Bgr
            .AsNoTracking()
            .FirstOrDefault(bgr => bgr.Docid == docId) is not null;
    }

    public string GeefGebruiker()
    {
        return GeefGebruiker(m_DocId);
    }

    /// <summary>
    /// With noCache the row is read directly, so a value just written is seen. Otherwise a cached
    /// map from document id to user is used. It is rebuilt from all rows with a user at most one
    /// second after it was made. An estimate that is not in the map has no user, and empty is
    /// returned.
    /// </summary>
    private string GeefGebruiker(int docId, bool noCache = false)
    {
        if (noCache)
        {
            var talviNixContext = IoC.Resolve<TalviNixContext>();
            return talviNixContext
                .Bgr
                .SingleOrDefault(Bgr => Bgr.Docid == docId)?.Usr ?? string.Empty;
        }

        var docGebruiker = _memoryCache.GetOrCreate(c_GebruikersCacheNaam, e =>
        {
            e.AbsoluteExpirationRelativeToNow = TimeSpan.FromSeconds(1);
            return IoC.Resolve<TalviNixContext>().Bgr
                .AsNoTracking()
                .Where(bgr => !string.IsNullOrEmpty(bgr.Usr))
                .Select(bgr => new {
                    bgr.Docid,
                    bgr.Usr
                })
                .ToDictionary(b => b.Docid, b => b.Usr);
        });
        
        if (docGebruiker == null)
        {
            return string.Empty;
        }

        if (docGebruiker.TryGetValue(docId, out var gebruiker))
        {
            return gebruiker;
        }

        return string.Empty;
    }

    /// <summary>
    /// Asks a stored procedure for a count of extra currencies in use for this estimate.
    /// </summary>
    public int AantalExtraGebruikteValutas()
    {
        return _sqlHelper.UitvoerenNonQuery<int>(SqlCommandBuilder
            .StoredProcedure("leesAantalExtraGebruikteValutas")
            .SelecteerBegroting(this)
            .Build());
    }

    /// <summary>
    /// Registreert de naam van de gebruikter
    /// als lopend gebruik van de begroting.
    /// </summary>

    private void GebruikerVanBegrotingRegistreren(int docId, string gebruikersNaam)
    {
        // In read-only mode the user field is never written, so this also blocks clearing it
        // through GebruikerVanBegrotingVerwijderen.
        if (m_AlleenLezen)
        {
            return;
        }

        var talviNixContext = IoC.Resolve<TalviNixContext>();
        var bgr = talviNixContext.Bgr.Find(docId);

        // A missing row is skipped without error.
        if (bgr is null)
        {
            return;
        }

        bgr.Usr = gebruikersNaam;
        talviNixContext.SaveChanges();
    }

    /// <summary>
    /// Claims the estimate for the current Windows user when nobody holds it. The cache entry is
    /// dropped first, and the check reads the table directly, so a stale cached value cannot hide
    /// another user's claim.
    /// </summary>
    private void GebruikerVanBegrotingRegistreren(int docId)
    {
        _memoryCache.Remove(c_GebruikersCacheNaam);


        if (string.IsNullOrEmpty(GeefGebruiker(docId, true)))
        {
            GebruikerVanBegrotingRegistreren(docId, Environment.UserName);
        }
    }

    /// <summary>
    /// Releases the in-use mark at once. The task is already complete and always reports true.
    /// </summary>
    public override Task<bool> Vrijgeven()
    {
        GebruikerVanBegrotingVerwijderen(m_DocId);
        return Task.FromResult(true);
    }

    /// <summary>
    /// Verwijdert de naam van de gebruikter
    /// als lopend gebruik van de begroting.
    /// </summary>

    private void GebruikerVanBegrotingVerwijderen(int docId)
    {
        GebruikerVanBegrotingRegistreren(docId, string.Empty);
    }

    /// <summary>Controleert of een bestand verwijderd, hernoemd, gecopiëerd etc. mag worden.</summary>
    /// <returns>True als het bestand verwijderd, hernoemd, gecopiëerd etc. mag worden en anders false.</returns>
    private bool ControleerGebruiker()
    {
        string gebruik = GeefGebruiker(m_DocId);

        if (gebruik.Length != 0 && !gebruik.Equals(Environment.UserName, StringComparison.CurrentCultureIgnoreCase))
        {
            //Bestand is in gebruik bij andere gebruiker.
            //a. In SQL Server wil je als admin dit niet kunnen: Sowieso benodigd. !!
            //b. In HMI moet je dit kunnen overschrijven. 
            //Begroting is in gebruik bij ander (b)
            //Begroting is in gebruik bij ander en kan niet verwijderd worden (a)
            //Rechten op account niet toereikend om handeling uit te voeren (a)
            //Idem in handmatig te wijzigen, maar geen optie omdat IXTAVO het hele bestand wijzigt
            return false;
        }

        return true;
    }

    /// <summary>
    /// Refuses with an exception when another user holds the estimate. Otherwise the rename is done
    /// by one stored procedure in its own transaction.
    /// </summary>
    public override void Hernoemen(string nieuweNaam, bool overschrijven)
    {
        if (!ControleerGebruiker())
        {
            string gebruiker = GeefGebruiker(m_DocId);
            string bgrnme = base._Begroting._Naam;
            var melding = $"Het bestand {bgrnme} is in gebruik bij {gebruiker}.";
            throw new CodeBaseException(melding);// Bestand is in gebruik bij andere gebruiker.
        }
        using (BrinkTransactionScope transactionScope = new())
        {
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                .StoredProcedure("hernoemBgr")
                .SelecteerBegroting(this)
                .MetParameter("@nme", SqlDbType.NVarChar, 255, nieuweNaam)
                .Build());
            transactionScope.Complete();
        }
    }

    private bool VerwijderBegrotingSjbEnEgs(int docid)
    {
        bool klaar = false;

        while (!klaar)
        {
            if (docid == 0)
            {
                throw new FoutBijSchrijvenNaarSqlServerException();
            }

            using (BrinkTransactionScope transactionScope = new())
            {
                bool verwijderd = _sqlHelper.UitvoerenNonQuery<bool>(SqlCommandBuilder
                    .StoredProcedure("verwijderBegroting")
                    .SelecteerBegroting(this)
                    .MetOutputParameter("@klaar", SqlDbType.Bit)
                    .Build());

                // A false result means the deletion is not complete yet, so the loop runs another
                // pass.
                if (verwijderd)
                {
                    _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                        .StoredProcedure("verwijderSjbEgsPerDocument")
                        .SelecteerBegroting(this)
                        .Build());

                    klaar = true;
                }

                transactionScope.Complete();
            }
        }

        return true;
    }

    /// <summary>
    /// Points the estimate row at another folder in a single procedure call. No data is copied.
    /// </summary>
    private void VerplaatsBegroting(int docid, int mapIdDoel)
    {
        using (BrinkTransactionScope transactionScope = new())
        {
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                .StoredProcedure("verplaatsBgr")
                .SelecteerBegroting(this)
                .MetParameter("@mapid", SqlDbType.Int, 0, mapIdDoel)
                .Build());

            transactionScope.Complete();
        }
    }

    /// <summary>
    /// Removes the backup-copy reference through a stored procedure.
    /// </summary>
    private void VerwijderRko(int docid)
    {
        using (BrinkTransactionScope  transactionScope = new())
        {
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                .StoredProcedure("verwijderRkoVerwijzing")
                .SelecteerBegroting(this)
                .Build());
            transactionScope.Complete();
        }
    }

    /// <summary>
    /// Moves the backup copy into the backup folder and removes its reference to the original.
    /// Older copies of the same original in that folder are then deleted. Whatever path is taken,
    /// including an exception, the backup id is reset in the finally block.
    /// </summary>
    private void VerplaatsReservekopieNaarBak()
    {
        string rko;

        try
        {
            // A missing backup location becomes an empty string, which is then used as a folder
            // name.
            string locatie = _lanraVan.GetLocation(ApplicationLocation.Reservekopieen) ?? String.Empty;
            int nieuweMapId = _serverMap.GeefMapId(locatie);

            string msg = string.Empty;
            bool kanTerugzettenNaarOrigineel = false;
            // Zero means there is no backup to handle; the finally block still runs.
            if (m_DocIdResKopie == 0)
            {
                return; //Geen geldig id, er niets mee gebeuren.
            }

            // Hiermee wordt een eventueel ontbrekende map aangemaakt.

            Directory.CreateDirectory(locatie);
            var mapBl = IoC.Resolve<IMap>(ConfiguratieHelper.DefaultDatabaseType);

            // The move only happens when the user is authorised for the backup folder. Otherwise a
            // message is logged and the copy stays where it is.
            if (mapBl.IsGebruikerGeautoriseerdVoorMap(locatie, EMapContext.Kopie))
            {
                // Alleen als de reservekopie in de reservekopiebak gemaakt is.
                VerplaatsBegroting(m_DocIdResKopie, nieuweMapId);
                VerwijderRko(m_DocIdResKopie);
                kanTerugzettenNaarOrigineel = true;
            }
            else
            {
                // Deze melding is er om duidelijk te maken dat het bestand hernoemd is in de reservekopiebak
                // en niet in de map waar het origineel in staat.
                msg = string.Format(DataResources.A00246, locatie);
                _logboek.Toevoegen(DataResources.A00247, msg);
                return;
            }

            // In de reservekopiebak cq collectie kunnen meerder kopieen van de zelfde begroting aanwezig zijn.
            // de zelfde kopieen worden nu weggegooid.

            if (kanTerugzettenNaarOrigineel)
            {
                TalviNixContext ctx = IoC.Resolve<TalviNixContext>();
                // The backup's reference value groups copies made from the same original.
                rko = ctx.Bgr.First(bgr => bgr.Docid == m_DocIdResKopie).Rko;

                // Only other copies in the backup folder with the same reference are deleted. The
                // copy just moved is excluded by its document id. The id list is fetched first, so
                // the deletes do not run while the query is still open.
                foreach (int resDocId in ctx.Bgr
                                                .Where(w => w.Rko == rko && w.Mapid == nieuweMapId && w.Docid != m_DocIdResKopie)
                                                .AsNoTracking()
                                                .Select(bgr => bgr.Docid).ToList())
                {
                    VerwijderBegrotingSjbEnEgs(resDocId);
                }
            }
        }
        finally
        {
            m_DocIdResKopie = 0;
        }
    }

    /// <summary>Verwijdert de begroting uit de database.</summary>
    public override void Verwijderen()
    {
        if (!ControleerGebruiker())
        {
            string gebruiker = GeefGebruiker(m_DocId);

            throw new CodeBaseException(DataResources.A00249 + " " + gebruiker);// Bestand is in gebruik bij andere gebruiker.
        }

        if (m_DocId > 0)
        {
            VerwijderBegrotingSjbEnEgs(m_DocId);
        }
    }

    /// <summary>
    /// Skips silently when another user holds the estimate or when there is no backup id.
    /// </summary>
    public override void VerwijderReservekopie()
    {
        if (!ControleerGebruiker())
        {
            return;
        }

        if (m_DocIdResKopie > 0)
        {
            VerwijderBegrotingSjbEnEgs(m_DocIdResKopie);
        }
    }

    #region Nog niet geimplementeerd.
    protected override void Herindexeren()
    {
    }

    protected override void LosseKostenpostenMiddelen(bool repareren)
    {
    }

    protected override void Converteren(int oudeVersie)
    {
    }
    #endregion

    /// <summary>
    /// Changes the folder only for an estimate that is neither damaged nor outdated, with a
    /// positive new id that differs from the current one, and only when the in-use check passes.
    /// </summary>
    public void WijzigMap(int mapId)
    {
        if (!_Verstoord && !_Verouderd)
        {
            if (mapId > 0)
            {
                if (m_MapId != mapId)
                {
                    if (!ControleerGebruiker())
                    {
                        return;
                    }

                    //De map wordt gewijzigd, daarom is een overshrijving van het bestand noodzakelijk.
                    if (m_BgrTabel == null)
                    {
                        MaakBgrTabel();
                    }

                    // The estimate row is rewritten after m_MapId changes. SchrijfBegroting is
                    // called here with the new folder id.
                    m_MapId = mapId;
                    // The estimate row is written with the new folder id. m_MapId must be set
                    // first, because the rest of the class reads the folder from that field.
                    m_BgrTabel.SchrijfBegroting(m_Begroting, false, m_MapId);
                }
            }
        }
    }

    /// <summary>
    /// True while a backup document id is set; VerplaatsReservekopieNaarBak clears it.
    /// </summary>
    public override bool HeeftReserveKopie()
    {
        return m_DocIdResKopie != 0;
    }

    public override void Hernummeren()
    {
        //Komt er niet in aangezien er nooit id conflicten ontstaan.
    }

    /// <summary>
    /// Hiermee kan het antwoord op de vraag: Wat is er eventueel mis met het gekozen bestand
    /// worden opgevraagd.
    /// </summary>
    /// <param name="readCache">Wel of niet gebruik maken van cache</param>
    public override BestandOpenenWelNietMogelijk KanOpenen(bool readCache)
    {
        BestandOpenenWelNietMogelijk kunOpenen = new();

        // LeesBegroting only returns false when the estimate table is empty.
        if (!LeesBegroting())
        {
            kunOpenen.Melding = DataResources.BgrBestaatNiet;
            kunOpenen.KanOpenen = false;
            return kunOpenen;
        }

        if (!_Bestaat)
        {
            kunOpenen.Melding = DataResources.BgrNietOpgeslagen;
            kunOpenen.KanOpenen = false;
            return kunOpenen;
        }
        
        string gebruiker = GeefGebruiker(m_DocId);

        if (!string.IsNullOrEmpty(gebruiker))
        {
            // A held estimate can only open read-only. When the holder exactly matches the current
            // Windows user (case-sensitive here), the result also offers to release it. Otherwise
            // the message names the holder.
            kunOpenen.AlleenLezen = true;

            if (gebruiker == Environment.UserName)
            {
                kunOpenen.KanVrijgeven = true;
            }
            else
            {
                kunOpenen.Melding = DataResources.BgrIngebruikBij + " " + gebruiker;
            }
            return kunOpenen;
        }
        else
        {
            return m_TradDatabase.KanOpenen(readCache);
        }
    }

    /// <summary>
    /// Open means held by the current Windows user, compared case-sensitively through the
    /// one-second cache.
    /// </summary>
    public override bool IsOpen()
    {
        if (GeefGebruiker(m_DocId) == Environment.UserName)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Opens a structure table just to count its rows, and closes it again. Exactly one row counts
    /// as empty; zero rows does not.
    /// </summary>
    public override bool IsLeeg()
    {
        IStuTabel tab = MaakStuTabel();
        int records = tab.AantalRecords();
        tab.Sluiten();

        return records == 1;
    }

    /// <summary>
    /// Reads the estimate row and currencies into a fresh business object. m_Ingelezen is reset so
    /// the next Inlezen reads all content again.
    /// </summary>
    public override bool LeesBegroting()
    {
        var bva = LeesBegrotingsValutaTabelGegevens();
        string nme = m_Begroting?._Naam ?? string.Empty;

        try
        {
            if (m_BgrTabel == null)
            {
                MaakBgrTabel();
            }

            // An empty estimate table is the only case that returns false.
            if (m_BgrTabel.IsLeeg())
            {
                return false;
            }

            using (TransactionScope transactionScope = new TransactionScope())
            {
                m_Ingelezen = EIngelezen.Niets;
                m_Begroting = m_BgrTabel.LeesBegroting(nme, out var ver, bva);
                m_Versie = ver;
                transactionScope.Complete();
            }

            // The new business object is given the measurement list of the measurement layer.
            m_Begroting._BgrMetingen = _MetingDb._Metingen;
        }
        catch (BlException blExcept)
        {
            _logger.LogExceptionWithMessage(blExcept);
            // When the business layer rejects the data, a placeholder estimate with the standard
            // currency and a marked description is used, and further reading is blocked. The
            // method still returns true.
            m_Begroting = new BBegroting(nme, BBegroting.GeefStdBasisValuta(), new BegrotingMaxIdBepaler()) {_Oms = "<" + DataResources.NietToeg + ">"};
            m_KanInlezen = false;
        }

        return true;
    }

    /// <summary>
    /// Reads the start XML once, while nothing has been read yet. It then hooks up the callbacks
    /// that read measurements and structure rows lazily, and marks the template level as loaded.
    /// With allesLezen every structure row is fetched and repaired as well.
    /// </summary>
    private void InlezenXML(bool allesLezen)
    {
        _bucStatusbar.StatusbarMsg(DataResources.BgrInlUitSlqSrv);

        if (m_Ingelezen == EIngelezen.Niets)
        {
            // Lees de inhoud van de Tradbegroting in deze XML-string.

            string tradXml = "<?xml version=\"1.0\" encoding=\"Windows-1252\" standalone=\"yes\"?>" +
                             "<Tradbegroting>" +
                             LeesTradXml() +
                             "</Tradbegroting>";

            var inhoud = new StringReader(tradXml);
            System.Xml.XmlTextReader tradXmlRdr = new System.Xml.XmlTextReader(inhoud);
            m_Begroting = BBegroting.LeesXml(tradXmlRdr, EBgrXmlMode.VerwerkTotaal, new SqlMaxIdBepaler(this), _SqlBlokGrootteLezen);

            // A failed parse leaves the read state untouched, so Inlezen sees the null estimate
            // and reports false.
            if (m_Begroting == null)
            {
                return;
            }

            AlleenKleineBegrotingInDemomode();
        }

        _MetingDb._Metingen = m_Begroting._Metingen;

        // Freshly read data counts as unchanged, so the next save does not write it back.
        BegrotingDb.ZetMutatiestatusOngewijzigd(m_Begroting);
        m_Begroting._OpdrachtVzl.Wissen(true);
        m_Begroting.MeetstaatLezer = m_MeetstaatDb;
        m_Begroting.LeesMetingFunctie(LeesMeting);
        m_Begroting._Stu.LeesStructuurRegelFunctie(LeesStructuurRegel);
        m_Ingelezen = EIngelezen.Sjabloon;

        if (allesLezen)
        {
            m_Begroting._Stu.LeesStructuurRegels();
            RepareerKostenposten();
            m_Ingelezen = EIngelezen.Alles;
        }

        if (m_Begroting._REl != null)
        {
            //ALs m_Begroting._REl.GeefTotaalPrijs(EXto.Bruto).Waarde. == 0 dan duurt het erg lang bij grote begrotingen dit nog een keer te rekenen
            if (m_Begroting._REl.GeefTotaalPrijs(EXto.Bruto).Waarde == 0 && m_Begroting._Stu._Aantal <= _SqlBlokGrootteLezen)
            {
                m_Begroting.Rekenen(ERekendiepte.Velden);
            }
        }

        m_Begroting._Bbd.BgrBladGewijzigd();
    }

    /// <summary>
    /// Deze functie zorgt ervoor dat een kostenpost met ontbrekende middelen gerepareerd wordt. Het herstelt in principe alleen de beschikking naar de middelen.Het vullen van het middel vind niet plaats.
    /// </summary>
    private void RepareerKostenposten()
    {
        var cntr = 0;
        // Selecteert alleen de kostenposten die voorkomen in de structuurRegels met de eigenschappen, onderbouwing kostenpost en heeft geen verwijzing naar een middele.

        foreach (BStructuurRegel strRel in m_Begroting._Stu.Lijst.Where(x => x._Tpe == EOnderbouwing.Kostenpost && x._Regel == null))
        {
            BKostenpost kostPost = m_Begroting.MaakOntbrekendeKostenpostZonderMiddel(strRel._Id);
            // Deze functie maakt de kostenpost en het middel in de backend. Er kunnen in de structuurRegel lijst 
            // kostenposten voorkomen zonder de verwijzing naar een middel.
            // Als dat middel niet aangemaakt wordt, zal de begroting niet gerekend kunnen worden en zullen er errors 
            // veroorzaakt worden in kosten tot en met de manuren. Deze call is om dat tegen te gaan.
            BMiddel mddl = m_Begroting.MaakOntbrekendeMiddelAanDeHandVanDeKostenPost(kostPost);
            // Als de kostenpost in vergelijking met de dagschaal wel gebruikt wordt, dan dan de kostenpost en het middel niet veranderd worden
            // door het programma.

            if (mddl == null)
            {
                continue;
            }

            mddl._Oms = "GEREPAREERD DOOR IXTAVO";

            // Verwijst de nieuw aangemaakte kostenpost naar het overeenkomende middel, dit wordt opgeslagen in de IBegrotingsRegel.
            // hiermee wordt bewerkstelligt dat een kostenpost in de begroting weer gebruikt wordt.
            strRel.SetRegel(kostPost);
            cntr++;

            _logger.LogError("Ontbrekende kostenpost in {begroting} op regel {regelId}", m_Begroting._Naam, strRel._Id);
            string hmiMldTrad = $"De begroting is inconsistent en gerepareerd op index: {strRel._Id}";
            _logboek.Toevoegen(m_Begroting._Naam, hmiMldTrad, EViewKey.zvk01_Uitvoerend);
        }

        if (cntr > 0)
        {
            // The singular and plural texts are chosen by count; zero repairs show nothing.
            if (cntr == 1)
            {
                _meldingVenster.ToonMelding($"De Trad begroting is inconsistent en er is {cntr} regel gerepareerd, Raadpleeg het logboek voor meer informatie", EMessageBoxIcon.Error);
            }

            if (cntr > 1)
            {
                _meldingVenster.ToonMelding($"De Trad begroting is inconsistent en er zijn {cntr} regels gerepareerd, Raadpleeg het logboek voor meer informatie", EMessageBoxIcon.Error);
            }
        }
    }

    /// <summary>
    /// Inlezen begroting.
    /// </summary>
    public override bool Inlezen(bool allesLezen)
    {
        if (m_Ingelezen == EIngelezen.Sjabloon && !allesLezen)
        {
            return true;
        }

        if (m_Ingelezen == EIngelezen.Alles)
        {
            return true;
        }

        if (allesLezen)
        {
            _logger.LogTrace("Alles inlezen: {naam}", _Begroting._Naam);
        }

        if (!_AlleenLezen)
        {
            GebruikerVanBegrotingRegistreren(m_DocId);
        }

        InlezenXML(allesLezen);

        if (m_Begroting == null)
        {
            return false;
        }

        m_Begroting.InstellenDocumentenLijst(LeesDocumentenLijst());
        return true;
    }

    /// <summary>
    /// Fetches the XML block for one structure row from the server, identified by the row's type
    /// text and id, limited to the read block size. The block is wrapped in a root element and
    /// merged into the loaded estimate.
    /// </summary>
    protected override void LeesStructuurRegel(BStructuurRegel stuRegel)
    {
        string onderbouwing       = OnderbouwingAlsString(stuRegel._Tpe);
        string xmlTekst = _sqlHelper.UitvoerenNonQuery<string>(SqlCommandBuilder
            .StoredProcedure("leesTradXmlBlok")
            .SelecteerBegroting(this)
            .MetOutputParameter("@tradXml", SqlDbType.Xml)
            .MetParameter("@rgltpe", SqlDbType.NVarChar, onderbouwing)
            .MetParameter("@rglid", SqlDbType.Int, stuRegel._Id)
            .MetParameter("@blok", SqlDbType.Int, _SqlBlokGrootteLezen)
            .Build());

        var inhDataRader = new StringReader("<?xml version=\"1.0\" encoding=\"Windows-1252\" standalone=\"yes\"?><Tradbegroting>" + xmlTekst + "</Tradbegroting>");
        var textRdr      = new XmlTextReader(inhDataRader);
        m_Begroting?.VerwerkXml(textRdr, EBgrXmlMode.VerwerkTotaal, _SqlBlokGrootteLezen);
    }

    /// <summary>
    /// The base tables and the documents are written in one transaction. timeoutInMin is passed to
    /// the scope as its timeout.
    /// </summary>
    protected override void SchrijfTabellen(bool alleenWijzigingen, EOpslagMethode opslagMethode,
        int timeoutInMin)
    {
        using (BrinkTransactionScope transactionScope = new(timeoutInMin))
        {
            base.SchrijfTabellen(alleenWijzigingen, opslagMethode, timeoutInMin);
            DocumentenOpslaan(m_Begroting.GeefDocumenten(), alleenWijzigingen);
            transactionScope.Complete();

            // After a backup save the mutation statuses are kept, so the following normal save
            // still writes the changes.
            if (opslagMethode != EOpslagMethode.Reservekopie)
            {
                BegrotingDb.ZetMutatiestatusOngewijzigd(m_Begroting);
            }
        }
    }

    /// <summary>
    /// A full save of an estimate whose id does not exceed the highest stored id marks everything
    /// as new, so every row is written again. After the write the two tables are closed and project
    /// status is notified. With sluiten the estimate is released.
    /// </summary>
    public override bool Opslaan(bool alleenWijzigingen, bool sluiten,
        EOpslagMethode opslagMethode)
    {
        if (!alleenWijzigingen)
        {
            if (m_DocId <= GeefMaxDocId())
            {
                BegrotingDb.ZetMutatiestatusnieuw(m_Begroting);
            }
        }

        SchrijfTabellen(alleenWijzigingen, opslagMethode, 10);
        m_VzpTabel?.Sluiten();
        m_UlcTabel?.Sluiten();

        // Only a normal save marks the business object as saved. Only a normal save with close
        // moves the backup into the backup folder.
        if (opslagMethode != EOpslagMethode.Reservekopie)
        {
            m_Begroting.Opgeslagen();

            if (sluiten)
            {
                VerplaatsReservekopieNaarBak();
            }
        }

        IoC.Resolve<IProjectUpToDate>().BegrotingIsOpgeslagen(this);

        if (sluiten)
        {
            GebruikerVanBegrotingVerwijderen(m_DocId);
        }

        return true;
    }

    /// <summary>
    /// Moves the existing row to the new folder under a new name, rather than copying it. The user
    /// is cleared before the save; the save itself also releases the estimate and moves any backup.
    /// The user is then claimed again, and released a final time when sluiten is set.
    /// </summary>
    private void MaakKopieBegroting(int nieuweMapId, string pad, bool sluiten)
    {
        VerplaatsBegroting(m_DocId, nieuweMapId);
        m_MapId = nieuweMapId;
        string nieuweNaam = GeefBegrotingNaamZonderPad(pad);

        GebruikerVanBegrotingVerwijderen(m_DocId);
        base._Begroting._Naam = nieuweNaam;

        Opslaan(true, true , EOpslagMethode.Normaal);
        
        GebruikerVanBegrotingRegistreren(m_DocId);
        // The setter only accepts false when no user is recorded on the estimate.
        _AlleenLezen = false;

        BegrotingDb.ZetMutatiestatusOngewijzigd(m_Begroting);
        m_Begroting._OpdrachtVzl.Wissen(true);

        if (sluiten)
        {
            GebruikerVanBegrotingVerwijderen(m_DocId);
        }
    }

    /// <summary>
    /// Loads the measurement sheets before copying, so they go along into the copy. The object then
    /// switches to the new document id: the new copy is claimed before the old one is released. The
    /// gross conversion is applied to the copy and saved.
    /// </summary>
    private void MaakBrutoBegroting(int nieuweMapId, string pad, BgrOpslaan bgropslaan)
    {
        this.LeesMeetstaten();
        string nieuweNaam = GeefBegrotingNaamZonderPad(pad);

        int oudDocId = m_DocId;
        m_DocId = KopieerBegroting(nieuweMapId, nieuweNaam);
        GebruikerVanBegrotingRegistreren(m_DocId);
        GebruikerVanBegrotingVerwijderen(oudDocId);

        m_MapId = nieuweMapId;
        m_Begroting._Naam = nieuweNaam;
        m_Begroting.MaakBrutoBegroting(bgropslaan, true);
        Opslaan(true, false, EOpslagMethode.Normaal);
    }

    /// <summary>
    /// Opens the database if needed, writes every table and closes it again. The document id is
    /// returned.
    /// </summary>
    protected override int OpslaanAlsSqlServer()
    {
        if (!m_TradDatabase.IsOpen())
        {
            m_TradDatabase.Openen();
        }

        int docId = BewaarNieuwBgr(-1);
        m_TradDatabase.Sluiten();

        return docId;
    }

    /// <summary>
    /// Save-as in three modes. With nieuw the current row is moved and renamed. Gross mode copies
    /// and then converts. Otherwise the row is copied under the new name and this object continues
    /// on the copy. A missing target folder is created first.
    /// </summary>
    protected override void OpslaanAls(string pad, bool nieuw, BgrOpslaan bgropslaan)
    {
        if (m_Begroting == null)
        {
            return;
        }

        string mapNaam = _fileUtilities.GeefMapNaam(pad);
        int mapId = _serverMap.GeefMapId(mapNaam);

        if (mapId == 0)
        {
            _serverMap.MaakOntbrekendeMap(mapNaam);
            mapId = _serverMap.GeefMapId(mapNaam);
        }

        // A saved-as estimate is no longer a backup copy, so its reference to an original is
        // cleared.
        if (!string.IsNullOrEmpty(m_Begroting._RKOrg))
        {
            m_Begroting._RKOrg = null;
        }

        if (nieuw)
        {
            MaakKopieBegroting(mapId, pad, bgropslaan.Sluiten);
            return;
        }
        
        if (bgropslaan.Mode == EBgrOpslaan.Bruto)
        {
            MaakBrutoBegroting(mapId, pad, bgropslaan);
            return;
        }

        string bgrNieuwNaam = GeefBegrotingNaamZonderPad(pad);

        // The copy is claimed before the old document is released, so this object always holds one
        // of the two.
        int oudDocId = m_DocId;
        m_DocId = KopieerBegroting(mapId, bgrNieuwNaam);
        GebruikerVanBegrotingRegistreren(m_DocId);
        GebruikerVanBegrotingVerwijderen(oudDocId);

        m_MapId = mapId;
        m_Begroting._Naam = bgrNieuwNaam;
        _AlleenLezen = false;
        
        Opslaan(true, false, EOpslagMethode.Normaal);
    }

    /// <summary>
    /// Copies the row into the folder of the given path under the file name. This object keeps
    /// pointing at the original, and the target folder is not created when it is missing.
    /// </summary>
    protected override void Kopieer(string pad)
    {
        string mapNaam = _fileUtilities.GeefMapNaam(pad);
        int mapId = _serverMap.GeefMapId(mapNaam);
        string bgrNieuwNaam = GeefBegrotingNaamZonderPad(pad);
        KopieerBegroting(mapId, bgrNieuwNaam);
    }

    /// <summary>
    /// When the path contains ".xtb" the extension is dropped, otherwise only the directory part.
    /// For example "C:\Map\Bgr1.xtb" gives "Bgr1" and "Map\Bgr1" gives "Bgr1".
    /// </summary>
    private string GeefBegrotingNaamZonderPad(string pad)
    {
        string nieuwNaam = pad;

        if (nieuwNaam.IndexOf(".xtb") >= 0)
        {
            nieuwNaam = Path.GetFileNameWithoutExtension(pad);
        }
        else
        {
            nieuwNaam = Path.GetFileName(pad);
        }

        return nieuwNaam;
    }

    /// <summary>
    /// Writes all tables as a full save with a 60 timeout, shows a status message and returns the
    /// current document id. The mapid argument is not used here.
    /// </summary>
    internal int BewaarNieuwBgr(int mapid)
    {
        SchrijfTabellen(false, EOpslagMethode.Normaal, 60);
        _bucStatusbar.StatusbarMsg(DataResources.BegrOpgeslagen);
        return m_DocId;
    }

    protected override void SchrijfBgr()
    {
        if (m_BgrTabel == null)
        {
            MaakBgrTabel();
        }

        // The estimate row is written with the damaged flag and the folder id held in this object.
        m_BgrTabel.SchrijfBegroting(m_Begroting, _Verstoord, _MapId);
    }

    protected override void HerSchrijfBgr()
    {
        if (m_BgrTabel == null)
        {
            MaakBgrTabel();
        }

        m_BgrTabel.HerSchrijfBegroting(m_Begroting, _Verstoord, _MapId);
    }

    /// <summary>
    /// Phase 0 does both steps; phase 1 only processes deleted measurements, phase 2 only writes
    /// the links. The measurement layer first takes over the estimate's measurement list, so it
    /// works on the current data.
    /// </summary>
    protected override void SchrijfMetingData(int fase)
    {
        const int alleSchrijvenVerwijderen = 1;
        const int alleenKoppelingSchrijven = 2;

        if (m_Begroting != null)
        {
            if (m_Begroting._Metingen != null)
            {
                m_MetingDb._Metingen = m_Begroting._Metingen;
            }
        }    

        if (fase == 0 || fase == alleSchrijvenVerwijderen)
        {
            m_MetingDb.VerwerkVerwijderdeMetingen();
        }

        if (fase == 0 || fase == alleenKoppelingSchrijven)
        {
            m_MetingDb.SchrijfKoppelingen();
        }
    }

    /// <summary>
    /// Reserves a new id before the transaction, then copies the row and its measurement-sheet
    /// templates inside one scope. The new id is returned and becomes the caller's responsibility
    /// to claim.
    /// </summary>
    public int KopieerBegroting(int nieuweMapId, string nieuweNaam)
    {
        int docIdDoel = MaakDocId();

        using (BrinkTransactionScope transactionScope = new())
        {
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                .StoredProcedure("kopieerBegroting")
                .MetParameter("@mapid", SqlDbType.Int, nieuweMapId)
                .MetParameter("@nme", SqlDbType.NVarChar, 255, nieuweNaam)
                .MetParameter("@dtm", SqlDbType.NVarChar, 29, _statics.GeefHuidigeTijd())
                .MetParameter("@docid_bron", SqlDbType.Int, 0, m_DocId)
                .MetParameter("@docid_doel", SqlDbType.Int, 0, docIdDoel)
                .Build());

            KopieerMeetstaatSjablonen(m_DocId, docIdDoel);
            transactionScope.Complete();
            return docIdDoel;
        }
    }

    private void KopieerMeetstaatSjablonen(int bronDocId, int doelDocId)
    {
        // A zero id on either side throws before any copy is attempted.
        if (bronDocId == 0 || doelDocId == 0)
        {
            throw new FoutBijSchrijvenNaarSqlServerException();
        }

        using (BrinkTransactionScope transactionScope = new())
        {
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                .StoredProcedure("kopieerSjb")
                .MetParameter("@docid_bron", SqlDbType.Int, bronDocId)
                .MetParameter("@docid_doel", SqlDbType.Int, doelDocId)
                .Build());

            transactionScope.Complete();
        }
    }

    /// <summary>
    /// Releases the estimate unless read-only, moves any backup into the backup folder, and resets
    /// the read level so a later Inlezen reads everything again.
    /// </summary>
    public override void Sluiten()
    {
        if (!_AlleenLezen)
        {
            GebruikerVanBegrotingVerwijderen(m_DocId);
        }

        VerplaatsReservekopieNaarBak();
        m_Ingelezen = EIngelezen.Niets;
    }

    /// <summary>
    /// The table factory overrides build SQL Server tables bound to this instance. Some store the
    /// table in a field shared with the base class; others return a new table for each call.
    /// </summary>
    protected override IBbdTabel MaakBbdTabel()
    {
        return new BbdTabelMSSQLServer(this);
    }

    protected override void MaakBgrTabel()
    {
        m_BgrTabel = new BgrTabelMSSQLServer(this);
    }

    protected override void MaakCmtTabel()
    {
        m_CmtTabel = new CmtTabelMSSQLServer(this);
    }

    protected override void MaakEltTabel()
    {
        m_EltTabel = new EltTabelMSSQLServer(this);
    }

    protected override IAlgTabel MaakAlgTabel()
    {
        return new AlgTabelMSSQLServer(this);
    }

    protected override void MaakKtpTabel()
    {
        m_KtpTabel = new KtpTabelMSSQLServer(this);
    }

    protected override void MaakMidTabel()
    {
        m_MidTabel = new MidTabelMSSQLServer(this);
    }

    protected override void MaakOspTabel()
    {
        m_OspTabel = new OspTabelMSSQLServer(this);
    }

    protected override IStuTabel MaakStuTabel()
    {
        return new StuTabelMSSQLServer(this);
    }

    protected override IUlbTabel MaakUlbTabel()
    {
        return new UlbTabelMSSQLServer(this);
    }

    protected override void MaakUlcTabel()
    {
        m_UlcTabel = new UlcTabelMSSQLServer(this);
    }

    protected override void MaakVzpTabel()
    {
        m_VzpTabel = new VzpTabelMSSQLServer(this);
    }

    protected override IBvaTabel MaakBvaTabel()
    {
        return new BvaTabelMSSQLServer(this);
    }

    private void MaakBgrDocTabel()
    {
        if (m_BgrDocTabel == null)
        {
            m_BgrDocTabel = new BgrDocMSSQLServer(this);
        }
    }

    /// <summary>
    /// The document table is created on first use and reused afterwards.
    /// </summary>
    public override IList<BegrotingDocument> LeesDocumentenLijst()
    {
        MaakBgrDocTabel();
        return m_BgrDocTabel.LeesBgrDocumenten();
    }

    public void LeesDocument(BegrotingDocument document)
    {
        MaakBgrDocTabel();
        m_BgrDocTabel.LeesDocument(document);
    }

    public override string GeefDocumentBewaarLocatie()
    {
        return BegrotingDocument.GeefLegeTempFolder();
    }

    /// <summary>
    /// Makes sure the document file exists locally before editing. An edit file that exists is
    /// kept. Otherwise, for any status but the original one, the document is read from the server
    /// when its save file is missing, and the edit location is pointed at the save location.
    /// </summary>
    public override void MaakBewerkLocatie(BegrotingDocument document)
    {
        if (File.Exists(document.BewerkLocatie))
        {
            return; // Bestand bestaat al, niets aan de hand dus return.
        }

        if (document.Status != BewaarItemMutatieStatus.Origineel && !File.Exists(document.BewaarLocatie))
        {
            //Als bewaarlocatie niet bestaat, moet het document uit sqlserver gelezen worden.
            LeesDocument(document);
        }

        document.BewerkLocatie = document.BewaarLocatie; //Bewerkstelligt dat BewerkLocatie bestaat.
    }

    /// <summary>
    /// For an original document the local file, if present, is renamed in place and both locations
    /// follow it. Otherwise the file is first made available locally, the old entry is marked
    /// deleted, and the file is moved into a new temp folder under the new name. A new original
    /// entry for it is then added to the estimate.
    /// </summary>
    public override BegrotingDocument DocumentHernoemen(IBegroting begroting, BegrotingDocument document, string nieuweNaam)
    {
        if (document.Status == BewaarItemMutatieStatus.Origineel)
        {
            // Het document is nog niet in de bewerklocatie geschreven. Rename van het bestand is nog niet nodig.
            string nieuwePad = Path.Combine(Path.GetDirectoryName(document.BewaarLocatie), nieuweNaam);

            if (File.Exists(document.BewaarLocatie))
            {
                File.Move(document.BewaarLocatie, nieuwePad);
            }

            document.BewaarLocatie = document.BewerkLocatie = nieuwePad;
            document.Naam = nieuweNaam;
            return document;
        }

        // Het document is al naar de bewerklocatie geschreven. Dus voor rename kopiëren kopie en verwijderen origineel.
        MaakBewerkLocatie(document); // Het bestand wordt naar de bewerklocatie geschreven.

        document.Status = BewaarItemMutatieStatus.Verwijderd;

        var teVerwijderenNieuwedocument = new BegrotingDocument()
        {
            Status          = BewaarItemMutatieStatus.Origineel,
            Naam            = nieuweNaam,
        };
        var pad = GeefDocumentBewaarLocatie();
        teVerwijderenNieuwedocument.BewerkLocatie = teVerwijderenNieuwedocument.BewaarLocatie = Path.Combine(pad, nieuweNaam);
        File.Move(document.BewaarLocatie, teVerwijderenNieuwedocument.BewaarLocatie); // Hernoem het bestand naar ingevoerde naam

        begroting.DocumentToevoegen(teVerwijderenNieuwedocument);
        return teVerwijderenNieuwedocument;

    }

    public override void DocumentenOpslaan(IEnumerable<BegrotingDocument> documentenLijst,
        bool alleenWijzigingen)
    {
        MaakBgrDocTabel();
        m_BgrDocTabel.SchrijfBgrDocumenten(m_Begroting, alleenWijzigingen);
    }

    /// <summary>
    /// Reads each document of the source from the server when it is an SQL estimate. The file is
    /// copied into a new temp folder and added to this estimate as an original. Once all are
    /// copied, this estimate's documents are saved in full.
    /// </summary>
    public override void KopieerBegrotingDocumenten(IBegrotingDb origineleBegrotingDb)
    {
        var bb = origineleBegrotingDb as BegrotingMSSQLServer;

        foreach (var document in origineleBegrotingDb._Begroting.GeefDocumenten())
        {
            bb?.LeesDocument(document);

            var kopieErVanDatDocument = new BegrotingDocument();
            kopieErVanDatDocument.Naam = document.Naam;
            kopieErVanDatDocument.Status = BewaarItemMutatieStatus.Origineel;

            var pad = GeefDocumentBewaarLocatie();
            kopieErVanDatDocument.BewaarLocatie = kopieErVanDatDocument.BewerkLocatie = Path.Combine(pad, document.Naam);
            File.Copy(document.BewaarLocatie, kopieErVanDatDocument.BewaarLocatie);

            m_Begroting.DocumentToevoegen(kopieErVanDatDocument);
        }

        DocumentenOpslaan(null, false);
    }


    #region TradXML

    /// <summary>
    /// Deze functie leest de algemene gegeven uit de DLX.en andere tabellen en maakt daar
    /// deze string uit op.
    /// </summary>
    private string LeesTradXml()
    {
        var (tradXml, mdlXml) = _sqlHelper.UitvoerenNonQuery<string, string>(SqlCommandBuilder
            .StoredProcedure("leesTradXmlStart")
            .MetCommandTimeout(120)
            .MetOutputParameter("@tradXml", SqlDbType.Xml)
            .MetOutputParameter("@mdlXml", SqlDbType.Xml)
            .SelecteerBegroting(this)
            .MetParameter("@blok", SqlDbType.Int, 0, _SqlBlokGrootteLezen)
            .Build());

        var tekst = tradXml;
        string tekMdl = mdlXml;

        // The model XML from the first call is passed back in to build the IXTAVO part, which is
        // appended to the estimate XML.
        string tekIxtavo = _sqlHelper.UitvoerenNonQuery<string>(SqlCommandBuilder
            .StoredProcedure("leesMstXmlIxtavo")
            .SelecteerBegroting(this)
            .MetParameter("@mdlXml", SqlDbType.VarChar, tekMdl)
            .MetOutputParameter("@ixtavoXml", SqlDbType.Xml)
            .Build());

        tekst = $"{tekst}{tekIxtavo}";

        return tekst;
    }

    /// <summary>
    /// Collects the id of every deleted measurement sheet into a data table, deleting each sheet's
    /// measurements along the way. The ids are then sent as one XML document in a single procedure
    /// call. The deleted list is only cleared when verwerken is set.
    /// </summary>
    protected override void VerwijderMeetstaten(bool verwerken)
    {
        if (m_Begroting?._VerwijderdeMeetstaten == null)
        {
            return;
        }

        int aantMst = m_Begroting._VerwijderdeMeetstaten.Count;
        _voortgangsBalk.ZetAantalenMsg(0, aantMst, "Verwijder Meetstaatdata");
        var cnt         = 0;

        //Trick om xml te kunnen genereren uit een DataTable
        var mstVerwijderdTable = new TradData.VerwijderMstDataTable();

        foreach (BMeetstaat mst in m_Begroting._VerwijderdeMeetstaten)
        {
            _logger.LogTrace("MEETSTAATKOPPELING Verwijder meetstaat mstid=[{id}], mutatiestatus=[Verwijderd]", mst._Id);
            _voortgangsBalk.Perc(cnt);
            cnt += 1;

            TradData.VerwijderMstRow mst2 = mstVerwijderdTable.NewVerwijderMstRow();
            mst2.mstid = mst._Id;
            // The row's table name becomes the element name of each row in the written XML.
            mst2.Table.TableName = "mst";
            mstVerwijderdTable.AddVerwijderMstRow(mst2);
            VerwijderMetingen(mst);

            AantalMeldingOpStatusbalk(10, "Verwijder meetstaat {0} van {1}", cnt, aantMst);
        }

        if (m_Begroting._VerwijderdeMeetstaten != null)
        {
            if (mstVerwijderdTable.Count > 0)
            {
                using (MemoryStream mem = new MemoryStream())
                {
                    // Writes the id as an attribute, not as a child element, giving the shape the
                    // procedure receives.
                    mstVerwijderdTable.Columns[0].ColumnMapping = System.Data.MappingType.Attribute;
                    mstVerwijderdTable.WriteXml(mem);
                    VerwijderMeetstatenXML(mem);
                }
            }
        }

        if (verwerken)
        {
            m_Begroting?._VerwijderdeMeetstaten?.Clear();
        }
    }

    /// <summary>
    /// Sends the XML stream to a stored procedure with a 300-second command timeout inside a
    /// transaction scope, and moves the progress bar from 55 to 60.
    /// </summary>
    private void VerwijderMeetstatenXML(Stream middelenXml)
    {
        _voortgangsBalk.ZetVoortgangsBalkOpNul();
        _voortgangsBalk.ZetAantalenMsg(0, 1, "Verwijder meetstaten Tradbegroting");
        _voortgangsBalk.Perc(55);

        using (BrinkTransactionScope transactionScope = new(10))
        {
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                .StoredProcedure("vMeetstatenXml")
                .MetCommandTimeout(300)      
                .SelecteerBegroting(this)
                .MetParameter("@meetstatenXml", SqlDbType.Xml, -1, new System.Data.SqlTypes.SqlXml(middelenXml))
                .Build());

            transactionScope.Complete();
        }

        _voortgangsBalk.Perc(60);
    }

    /// <summary>
    /// Reads the folder id and name of the current document through output parameters. A null name
    /// becomes empty.
    /// </summary>
    private int GeefMapId(out string nme)
    {
        var (mapId, naam) = _sqlHelper.UitvoerenNonQuery<int, string>(SqlCommandBuilder
            .StoredProcedure("GeefMapid")
            .SelecteerBegroting(this)
            .MetOutputParameter("@mapid", SqlDbType.Int)
            .MetOutputParameter("@nme", SqlDbType.NVarChar, 255)
            .Build());

        nme = naam ?? string.Empty;
        return mapId;
    }

    #endregion

    /// <summary>
    /// Equality and hash code both depend only on the document id, so two unsaved instances with id
    /// zero compare equal.
    /// </summary>
    public override bool Equals(object obj)
    {
        return obj is BegrotingMSSQLServer mssBeg && m_DocId == mssBeg.m_DocId;
    }

    public override int GetHashCode()
    {
        return m_DocId.GetHashCode();
    }
}
