/*
 * Adapts an estimate stored in a single SQLite file to the application's estimate-database
 * interfaces. It reads the whole estimate through an Entity Framework context, or only its
 * currencies for a quick open, and converts the row into the business model. It writes the model
 * back either synchronously or in a background task. It manages backup copies in the application's
 * backup folder, each tagged with the path of the file it belongs to, and it links the estimate to
 * price-book and supplier price-book databases opened through the estimate factory. Opening,
 * closing, locking and the read-only state are left to the wrapped file database.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.Data.SQLite.Extensions;
using TalviNix.Data.SQLite.Interfaces;
using TalviNix.Data.SQLite.Models;
using BegrotingDocument = TalviNix.BL.BegrotingDocument;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace TalviNix.Data.SQLite;

/// <summary>
/// Also serves as the measurement-sheet reader of the estimate it loads, so sheet contents are read
/// from this file only when a sheet is first asked for.
/// </summary>
public class BegrotingDbSQLite : IBegrotingDb, IMeetstaatLezer
{
   /// <summary>
   /// Matches the extension used for the estimate and backup files this class creates.
   /// </summary>
   public const string c_dbTypeNaam = "XTB";

   /// <summary>
   /// Derived from the database file name without its extension, so "Werk.xtb" gives "Werk"; used
   /// as the estimate name when reading and when renaming.
   /// </summary>
   private string BegrotingNaam => Path.GetFileNameWithoutExtension(this.TradDatabase.DatabaseName) ?? string.Empty;

   /// <summary>
   /// These field initializers run before either constructor body, so the services are already
   /// resolved when the constructors use them.
   /// </summary>
   private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
   private readonly ILogger<BegrotingDbSQLite> _logger = IoC.ResolveLogger<BegrotingDbSQLite>();
   private readonly IBegrotingFactory _begrotingFactory = IoC.Resolve<IBegrotingFactory>();
   protected readonly IMeldingVenster _meldingVenster = IoC.Resolve<IMeldingVenster>();

   /// <summary>
   /// The two price-book fields are set only by OpenPrijzenBoek and OpenLevPrijzenBoek; their lazy
   /// properties fall back to factories that return null.
   /// </summary>
   private IBegrotingDb? _prijzenBoekDb;
   private IBegrotingDb? _levPrijzenBoekDb;
   private IMetingDb? _metingDb;

   /// <summary>
   /// Creates a new, empty estimate in memory for the given file database.
   /// </summary>
   public BegrotingDbSQLite(IBrinkDatabaseBegroting brinkDatabase, int? mapId, string begrotingName, bool readOnly)
   {
      // Must be set before the read-only flag, because that flag is stored on this database rather
      // than on the class.
      TradDatabase = brinkDatabase;
      MapId = mapId;
      _AlleenLezen = readOnly;
      // A fixed euro currency with rate 1 becomes the estimate's base currency; its date is passed
      // on as a "yyyyMMdd" string.
      var valuta = new Valuta { ValutaCode = "EUR", Omschrijving = "Euro", Koers = 1, Teken = "€", Datum = new DateTime(2002, 1, 1) };
      BDocValuta
         bDocValuta = BDocValuta.MaakValuta(null, 0, valuta.ValutaCode, Convert.ToDouble(valuta.Koers), valuta.Omschrijving ?? string.Empty, valuta.Teken ?? string.Empty,
            valuta.Datum?.ToString("yyyyMMdd"));
      // Reading _MetingDb here lazily creates the measurement database from the database type of
      // TradDatabase, which is why TradDatabase is assigned first.
      _Begroting = new BBegroting(begrotingName, bDocValuta, new BegrotingMaxIdBepaler()) { _BgrMetingen = _MetingDb._Metingen };
   }

   /// <summary>
   /// Wraps an estimate that already exists in memory, for example when a backup copy is written.
   /// Its read-only state is taken from the file database.
   /// </summary>
   public BegrotingDbSQLite(IBrinkDatabaseBegroting brinkDatabase, IBegroting begroting)
   {
      TradDatabase = brinkDatabase;
      _AlleenLezen = brinkDatabase._AlleenLezen;
      _Begroting = begroting;

      // When the file name differs from the estimate's name, the estimate takes the file name: a
      // file "Project.xtb" holding an estimate named "Oud" renames it to "Project".
      var nieuweBegrotingNaam = BegrotingNaam;
      if (!string.IsNullOrEmpty(nieuweBegrotingNaam) && _Begroting != null && !_Begroting._Naam.Equals(nieuweBegrotingNaam))
      {
         Hernoemen(nieuweBegrotingNaam, false);
      }
   }

   public int? MapId { get; set; }

   public int? DocId { get; set; }

   public BestandOpenenWelNietMogelijk KanOpenen(bool readCache)
   {
      return TradDatabase.KanOpenen(readCache, "bgr");
   }

   public bool IsReferentieBegrotingVolgensLocatie()
   {
      return GeefLocatie().StartsWith(_lanraVan.GetLocation(ApplicationLocation.Referentiebegrotingen) ?? string.Empty, StringComparison.OrdinalIgnoreCase);
   }

   public IBegroting? _Begroting { get; private set; }

   /// <summary>
   /// Holds no state of its own; reading and writing go straight to the wrapped file database.
   /// </summary>
   public bool _AlleenLezen
   {
      get => TradDatabase._AlleenLezen;
      set => TradDatabase.ZetAlleenLezen(value);
   }

   public IBrinkDatabase TradDatabase { get; }

   public IBrinkDatabaseBegroting DatabaseSQLite => (IBrinkDatabaseBegroting)TradDatabase;

   public bool _HeeftMeetstaatFouten { get; set; }
   public bool _Verouderd { get; }
   public bool _Onbekend { get; }
   public bool _Verstoord { get; }
   public ELocatieType _LocatieType => ELocatieType.Document;

   /// <summary>
   /// CreatePrijzenBoekDb returns null, so this stays null until OpenPrijzenBoek fills the field.
   /// </summary>
   public IBegrotingDb? _PrijzenBoekDb => _prijzenBoekDb ?? (_prijzenBoekDb = CreatePrijzenBoekDb());

   public IBegrotingDb? _LevPrijzenBoekDb => _levPrijzenBoekDb ?? (_levPrijzenBoekDb = CreateLevPrijzenBoekDb());

   /// <summary>
   /// Created on first use and kept for the lifetime of this object.
   /// </summary>
   public IMetingDb _MetingDb => _metingDb ?? (_metingDb = CreateMetingDb());

   /// <summary>
   /// Brings the in-memory estimate into the context and then writes the file. After a synchronous
   /// save succeeds, the change summary and the document statuses are reset. Returns false when no
   /// estimate is loaded or the write fails.
   /// </summary>
   public bool Opslaan(bool alleenWijzigingen, bool sluiten, BegrotingDb.EOpslagMethode opslagMethode)
   {
      if (_Begroting == null)
      {
         return false;
      }

      // Opened on demand, so saving also works after the file was closed.
      if (!IsOpen())
      {
         TradDatabase.Openen();
      }

      // Only this method cleans up measurement sheets and their models before storing; the other
      // methods store the estimate as it is.
      if (opslagMethode == BegrotingDb.EOpslagMethode.SynchroonMetOpschonen)
      {
         BegrotingDb.OpschonenMeetstaten(_Begroting);
         BegrotingDb.OpschonenMeetstaatModellen(_Begroting);
      }

      // Copies the model into the tracked entities; nothing reaches the file until
      // DatabaseSQLite.Opslaan runs.
      DatabaseSQLite.Context.UpdateBegroting(_Begroting);

      // The write runs in the background and is not awaited, so true only means it was started.
      // The change summary and document statuses are left unchanged in this case.
      if (opslagMethode == BegrotingDb.EOpslagMethode.AsynchroonZonderOpschonen)
      {
         _ = Task.Run(() => DatabaseSQLite.Opslaan(sluiten));

         return true;
      }

      if (!DatabaseSQLite.Opslaan(sluiten))
      {
         return false;
      }

      // A backup save keeps the change summary and the document statuses, so the estimate stays
      // changed until it is saved itself.
      if (opslagMethode == BegrotingDb.EOpslagMethode.Reservekopie)
      {
         return true;
      }

      // Reached only after a successful synchronous normal save; from here the estimate counts as
      // unchanged and every document as original.
      _Begroting._OpdrachtVzl.Wissen(true);
      _Begroting.GeefDocumenten().Where(d => d.Status != BewaarItemMutatieStatus.Origineel).ToList().ForEach(d => { d.Status = BewaarItemMutatieStatus.Origineel; });

      return true;
   }

   /// <summary>
   /// The default save: synchronous, cleaning up first, and closing the file afterwards if sluiten
   /// is set.
   /// </summary>
   public bool Opslaan(bool sluiten)
   {
      return Opslaan(true, sluiten, BegrotingDb.EOpslagMethode.SynchroonMetOpschonen);
   }

   /// <summary>
   /// Compares paths case-insensitively with the full file path, so "C:\A\Werk.xtb" matches
   /// "c:\a\werk.xtb"; a null path never matches.
   /// </summary>
   public bool HeeftLocatie(string? locatie)
   {
      return TradDatabase != null && String.Compare(locatie, this.GeefLocatie(), true) == 0;
   }

   public bool IsOpen()
   {
      return TradDatabase.IsOpen();
   }

   public bool Inlezen()
   {
      return Inlezen(true);
   }

   /// <summary>
   /// With allesLezen the whole estimate is loaded and calculated; without it only the currencies
   /// are read, which is enough for a quick open through LeesBegroting.
   /// </summary>
   public bool Inlezen(bool allesLezen)
   {
      // Applies the database's current read-only flag again before the file is opened.
      TradDatabase.ZetAlleenLezen(this._AlleenLezen);
      if (!IsOpen())
      {
         TradDatabase.Openen();
      }

      if (allesLezen)
      {
         // Eagerly loads each line with its derived-type collections and its measurement-sheet
         // link. When the file holds no estimate yet, an empty one is added to the context
         // instead.
         var begroting = DatabaseSQLite.Context.Begrotingen
                             .Include(b => b.BegrotingsRegels).ThenInclude(e => ((Element)e).Verzamelposten)
                             .Include(b => b.BegrotingsRegels).ThenInclude(e => ((Element)e).UurloonCumulatieven)
                             .Include(b => b.BegrotingsRegels).ThenInclude(e => ((Kostenpost)e).Middel)
                             .Include(b => b.BegrotingsRegels).ThenInclude(e => e.MeetstaatKoppeling)
                             .ThenInclude(mk => mk.Meetstaat)
                             .FirstOrDefault() ?? AddEmptyBegrotingToDatabaseFile(DatabaseSQLite.Context, TradDatabase);
         if (begroting == null)
         {
            return false;
         }

         // The false flag marks this as a full conversion, unlike the currency-only read further
         // down.
         _Begroting = begroting.ConvertToBegroting(DatabaseSQLite.Context, BegrotingNaam, false);
         if (_Begroting == null)
         {
            return false;
         }

         // Measurement sheets are filled later through LeesMeetstaat on this object, not during
         // this read.
         _Begroting.MeetstaatLezer = this;
         // Forces the root element to be recalculated, so the full calculation below recomputes
         // totals instead of trusting stored values.
         if (_Begroting._REl != null)
         {
            _Begroting._REl._MoetRekenen = true;
         }

         _Begroting.Rekenen(ERekendiepte.Alles);
         _Begroting._Bbd?.BgrBladGewijzigd();
      }
      else
      {
         // The quick read loads only the currencies; an estimate without any currency is reported
         // as unreadable.
         var begroting = DatabaseSQLite.Context.Begrotingen
                             .Include(b => b.BegrotingValutas)
                             .FirstOrDefault() ?? AddEmptyBegrotingToDatabaseFile(DatabaseSQLite.Context, TradDatabase);

         if (begroting == null || begroting.BegrotingValutas.Count == 0)
         {
            return false;
         }

         // The true flag marks a currency-only conversion. The full read and calculation still
         // happen later through Inlezen(true).
         _Begroting = begroting.ConvertToBegroting(DatabaseSQLite.Context, BegrotingNaam, true);
      }

      return true;
   }

   /// <summary>
   /// Adds a minimal estimate to the context and returns it. It is not saved here; it reaches the
   /// file with the next save. Returns null when the database has no file name.
   /// </summary>
   private Begroting? AddEmptyBegrotingToDatabaseFile(BegrotingDbContext dbContext, IBrinkDatabase brinkDatabase)
   {
      var begrotingNaam = Path.GetFileNameWithoutExtension(brinkDatabase.DatabaseName);
      if (string.IsNullOrEmpty(begrotingNaam))
      {
         return null;
      }

      // A traditional estimate in euros, named after the file; for "Werk.xtb" the description
      // becomes "***[Werk]***".
      var begrotingNew = new Begroting
                         {
                            Naam = begrotingNaam,
                            Type = EBgrTpe.Traditioneel,
                            Valuta = "EUR"
                         };
      // Gets id 1 so that BegrotingValutaId below can refer to it before anything is saved. It
      // also satisfies the currency check of the quick read.
      begrotingNew.BegrotingValutas.Add(new BegrotingValuta
                                        {
                                           BegrotingValutaId = 1,
                                           Koers = 1.0M,
                                           Valuta = begrotingNew.Valuta,
                                           Teken = "€",
                                           Omschrijving = "Euro"
                                        });
      // The "s" format stores a sortable local timestamp such as 2024-05-01T13:45:00.
      begrotingNew.Datum = DateTime.Now.ToString("s");
      begrotingNew.Omschrijving = "***[" + begrotingNaam + "]***";
      // Stores the full path of this file as the estimate's backup reference.
      begrotingNew.ReserveKopie = Path.Combine(brinkDatabase.Location, brinkDatabase.DatabaseName);
      begrotingNew.BasisValuta = begrotingNew.BegrotingValutas.First();
      begrotingNew.BegrotingValutaId = 1;

      dbContext.Begrotingen.Add(begrotingNew);

      return begrotingNew;
   }

   /// <summary>
   /// Fills a measurement sheet from its stored XML, and its rows from the measurement database.
   /// Returns the sheet's read result as it was before this call.
   /// </summary>
   public string LeesMeetstaat(BMeetstaat meetstaat)
   {
      var melding = meetstaat._LeesResultaat;
      // A sheet that already has rows or a read result is left alone, so edits in memory are never
      // replaced by the stored version.
      if (string.IsNullOrEmpty(melding) && meetstaat._Regels.Count == 0) // only on initial, so will not overwrite current meting
      {
         if (!IsOpen())
         {
            this.DatabaseSQLite.Openen();
         }

         // Looked up by primary key; a sheet that is not stored, or has no XML, keeps its empty
         // rows.
         var sqliteMeetstaat = this.DatabaseSQLite.Context.Meetstaten.Find(meetstaat._Id);

         // Preserve dirty flag because of method calls in hereafter method
         var mutatieStatus = meetstaat._MutatieStatus;
         if (!string.IsNullOrEmpty(sqliteMeetstaat?.MeetstaatXml))
         {
            meetstaat.LezenCpt(sqliteMeetstaat.MeetstaatXml);
         }

         // A row with object id 0 has no measurement, so only rows that have one get it loaded.
         meetstaat._Regels.ForEach(r =>
         {
            if (r._ObjectId != 0)
            {
               r._Meting = _MetingDb.LeesMeting(r._ObjectId);
            }
         });

         // Reset dirty flag because of method calls in this method
         meetstaat.ZetMutatieStatus(mutatieStatus);
      }

      // This is the read result captured before reading, not one produced by LezenCpt.
      return melding;
   }

   public string GeefLocatie()
   {
      return Path.Combine(this.DatabaseSQLite._Locatie, this.DatabaseSQLite.DatabaseName);
   }

   public void Sluiten()
   {
      this.TradDatabase.Sluiten();
   }

   /// <summary>
   /// Returns at once when an estimate is already in memory; otherwise does only the currency read.
   /// </summary>
   public bool LeesBegroting()
   {
      if (_Begroting != null)
      {
         return true;
      }

      return Inlezen(false);
   }

   public bool ControleerFileheaderVersie()
   {
      return true;
   }

   public string GeefParentLocatie()
   {
      return TradDatabase.GeefParentLocatie();
   }

   /// <summary>
   /// Writes the in-memory estimate to a backup file that records origineelBestand as its original.
   /// An older backup at that path is first moved aside, restored if writing throws, and deleted
   /// otherwise.
   /// </summary>
   public void MaakReservekopie(string origineelBestand)
   {
      if (_Begroting == null)
      {
         return;
      }

      var databaseFactoryProvider = IoC.Resolve<IBrinkDatabaseFactoryProvider>();
      // Either a free name or the existing backup of this same original, so only this file's own
      // backup gets replaced.
      var reservekopieLocatie = GeefReserveKopieLocatie(origineelBestand);
      string? localBackup = null;

      // "Werk.xtb" is set aside as "_Werk.xtb" in the same folder.
      if (File.Exists(reservekopieLocatie))
      {
         var dir = Path.GetDirectoryName(reservekopieLocatie)!;
         var file = Path.GetFileName(reservekopieLocatie);
         localBackup = Path.Combine(dir, $"_{file}");
         File.Move(reservekopieLocatie, localBackup);
      }

      try
      {
         var newBackupLocation = databaseFactoryProvider.CreateLocation(reservekopieLocatie, true, BrinkDatabaseType.FileBased);
         var brinkDatabase = IoC.Resolve<IBrinkDatabaseFactory>(BrinkDatabaseType.FileBased).CreateBrinkDatabase(newBackupLocation, true);
         brinkDatabase.ZetAlleenLezen(false);
         var begrotingsDatabase = IoC.Resolve<IBegrotingDbFactory>(brinkDatabase._DatabaseType).MaakBegroting(brinkDatabase, _Begroting);
         // Set on the in-memory estimate before the save, so the backup records which file it
         // belongs to.
         _Begroting._RKOrg = origineelBestand;
         brinkDatabase.Openen();

         // The backup is saved synchronously, so the set-aside copy is only deleted after the new
         // backup file has been written.
         begrotingsDatabase?.Opslaan(true, true, BegrotingDb.EOpslagMethode.Reservekopie);
      }
      catch (Exception)
      {
         // Restores the earlier backup only when the new file exists and a copy was set aside,
         // then rethrows the exception.
         if (File.Exists(reservekopieLocatie) && localBackup != null)
         {
            File.Delete(reservekopieLocatie);
            File.Move(localBackup, reservekopieLocatie);
         }

         throw;
      }
      finally
      {
         // After a successful write the set-aside copy is no longer needed.
         if (!string.IsNullOrEmpty(localBackup) && File.Exists(localBackup))
         {
            File.Delete(localBackup);
         }
      }
   }

   /// <summary>
   /// Returns the backup path for origineelBestand, creating the backup folder when needed.
   /// Requires a loaded estimate.
   /// </summary>
   private string GeefReserveKopieLocatie(string origineelBestand)
   {
      var lanraVan = IoC.Resolve<ILanraVan>();
      var folder = lanraVan.GetLocation(ApplicationLocation.Reservekopieen) ?? string.Empty;
      if (!Directory.Exists(folder))
      {
         Directory.CreateDirectory(folder);
      }

      var reservekopieLocatie = Path.Combine(folder, _Begroting!._Naam + ".xtb");

      var i = 0;
      // A path that is taken by the backup of another file moves on to a numbered name. For an
      // estimate "Werk": "Werk.xtb" belongs elsewhere and "Werk-0.xtb" is free, so "Werk-0.xtb" is
      // returned.
      while (File.Exists(reservekopieLocatie) && !IsSameBegroting(reservekopieLocatie, origineelBestand))
      {
         reservekopieLocatie = Path.Combine(folder, $"{_Begroting._Naam}-{i}.xtb");
         i++;
      }

      return reservekopieLocatie;
   }

   /// <summary>
   /// Opens the file read-only just to compare its stored original path, and always closes it
   /// again.
   /// </summary>
   private static bool IsSameBegroting(string pad, string origineelBestand)
   {
      IBegrotingDb? begrotingDb = default;
      try
      {
         begrotingDb = GetReadOnlyBegrotingDb(pad);
         if (begrotingDb == null)
         {
            return false;
         }

         // An exact, case-sensitive comparison, unlike the case-insensitive check in
         // VerwijderReservekopie.
         return begrotingDb._Begroting?._RKOrg == origineelBestand;
      }
      finally
      {
         begrotingDb?.TradDatabase.Sluiten();
      }
   }

   public void ResetDbStatus()
   {
   }

   /// <summary>
   /// The file is closed before it is deleted.
   /// </summary>
   public void Verwijderen()
   {
      if (IsOpen())
      {
         Sluiten();
      }

      TradDatabase.Verwijderen();
   }

   public string PrefixVerstoordVerouderd(string omschrijving)
   {
      return string.Empty;
   }

   /// <summary>
   ///    Check equality of this and given begrotingDb.
   /// </summary>
   public bool IsGelijk(IBegrotingDb begrotingDb)
   {
      if (TradDatabase == null)
      {
         return false;
      }

      return TradDatabase.IsGelijk(begrotingDb.TradDatabase);
   }

   public bool HeeftReserveKopie()
   {
      // We slaan nu alles in een enkele Begroting.xtb op 
      return false;
   }

   /// <summary>
   /// Returns true when a price book is attached. A price book whose file is known to be missing is
   /// not opened again, and the same name with a loaded book is reused.
   /// </summary>
   public bool OpenPrijzenBoek(string prijzenboekNaam)
   {
      if (_Begroting == null)
      {
         return false;
      }

      // When the estimate reports its price book's file as absent, the result only says whether a
      // book was loaded earlier.
      if (_Begroting._BestaatPrijzenBoek is { } && !_Begroting._BestaatPrijzenBoek.BestandAanwezig())
      {
         return !(_prijzenBoekDb is null);
      }

      if (_Begroting._PrijzenBoekNaam == prijzenboekNaam && !(_prijzenBoekDb is null))
      {
         // Al een prijzenboek toegewezen
         return true;
      }

      // Replaces the field before reading, so a book that fails to read stays in the field while
      // false is returned.
      _prijzenBoekDb = _begrotingFactory.GeefBegrotingNoException(prijzenboekNaam, true, out var _);
      if (_prijzenBoekDb is not { } || !_prijzenBoekDb.Inlezen(true))
      {
         return false;
      }

      // Only a fully read book is attached to the estimate under the given name.
      _Begroting.ZetPrijzenBoek(_prijzenBoekDb._Begroting, prijzenboekNaam);

      return true;
   }

   /// <summary>
   /// Uses the fields rather than the lazy properties, so a book that was never opened gives null.
   /// </summary>
   private IBegrotingDb? GeefReferentiePrijzenboek(BegrotingDb.ReferentiePrijzenboek referentie)
   {
      return referentie switch
      {
         BegrotingDb.ReferentiePrijzenboek.Prijzenboek => _prijzenBoekDb,
         BegrotingDb.ReferentiePrijzenboek.Leveringsprogramma => _levPrijzenBoekDb,
         _ => null
      };
   }

   public BegrotingConsistentieControle? GeefBegrotingMskControle(BegrotingDb.ReferentiePrijzenboek referentie)
   {
      return GeefBegrotingMskControle(GeefReferentiePrijzenboek(referentie));
   }

   /// <summary>
   /// Changes the estimate's price-book reference and detaches the loaded book. Returns true only
   /// when something changed and a new name was given, so the caller then needs to open that book.
   /// </summary>
   public bool WijzigPrijzenBoek(string prijzenboekNaam)
   {
      if (_Begroting == null)
      {
         return false;
      }

      var bestaandePrijzenboek = _prijzenBoekDb;
      var huidigePrijzenboekNaam = _Begroting._PrijzenBoekNaam;
      // True when the new name is empty, meaning the link is being removed.
      var validePrijzenboekNaam = string.IsNullOrEmpty(prijzenboekNaam);

      // With a loaded book, it changes when the location differs ignoring case ("C:\P.xtb" versus
      // "c:\p.xtb" counts as the same) or the name is empty. Without one, it changes when a name
      // is given or the estimate still names a book.
      var prijzenboekGewijzigd = bestaandePrijzenboek is not null
                                    ? string.Compare(bestaandePrijzenboek.GeefLocatie(), prijzenboekNaam, StringComparison.OrdinalIgnoreCase) != 0 || validePrijzenboekNaam
                                    : !validePrijzenboekNaam || !string.IsNullOrEmpty(_Begroting._PrijzenBoekNaam);

      if (prijzenboekGewijzigd)
      {
         _Begroting.WijzigBgrRefPrz(huidigePrijzenboekNaam, prijzenboekNaam);
         if (_prijzenBoekDb != null)
         {
            _prijzenBoekDb.Sluiten();
            BegrotingFactory.VerwijderRefBgrUitRefBgrCollectie(_prijzenBoekDb.GeefLocatie(), false);
            _Begroting.ZetPrijzenBoek(null, string.Empty);
         }

         return !string.IsNullOrEmpty(prijzenboekNaam);
      }

      return false;
   }

   /// <summary>
   /// Expects a loaded estimate; the read result is not checked, so true only means the factory
   /// returned a database.
   /// </summary>
   public bool OpenLevPrijzenBoek(string name)
   {
      _levPrijzenBoekDb = _begrotingFactory.GeefBegrotingNoException(name, true, out var _);
      if (_levPrijzenBoekDb != null)
      {
         _levPrijzenBoekDb.Inlezen(true);
         _Begroting!.ZetLevPrijzenBoek(_levPrijzenBoekDb._Begroting, name);
      }

      return _levPrijzenBoekDb != null;
   }

   public static BegrotingConsistentieControle? GeefBegrotingMskControle(IBegrotingDb? boek)
   {
      if (boek == null)
      {
         return null;
      }

      return boek.AlsBegrotingMskControle();
   }

   /// <summary>
   /// Works like WijzigPrijzenBoek for the supplier price book; the estimate's reference change
   /// only receives the new name.
   /// </summary>
   public bool WijzigLevPrijzenBoek(string prijzenboekNaam)
   {
      if (_Begroting == null)
      {
         return false;
      }

      var bestaandePrijzenboek = _levPrijzenBoekDb;
      var validePrijzenboekNaam = string.IsNullOrEmpty(prijzenboekNaam);
      var prijzenboekGewijzigd = bestaandePrijzenboek is not null
                                    ? string.Compare(bestaandePrijzenboek.GeefLocatie(), prijzenboekNaam, StringComparison.OrdinalIgnoreCase) != 0 || validePrijzenboekNaam
                                    : !validePrijzenboekNaam || !string.IsNullOrEmpty(_Begroting._LevPrijzenBoekNaam);

      if (prijzenboekGewijzigd)
      {
         _Begroting.WijzigBgrRefLevPrz(prijzenboekNaam);
         if (_levPrijzenBoekDb != null)
         {
            _levPrijzenBoekDb.Sluiten();
            BegrotingFactory.VerwijderRefBgrUitRefBgrCollectie(_levPrijzenBoekDb.GeefLocatie(), false);
            _Begroting.ZetLevPrijzenBoek(null, null);
         }

         return !string.IsNullOrEmpty(prijzenboekNaam);
      }

      return false;
   }

   /// <summary>
   ///    Wanneer bruto-begroting opgeslagen wordt, mag deze niet teveel aangepast zijn. De brutobegroting wordt daartoe
   ///    gemaakt nadat eerstgenoemde is opgeslagen.
   /// </summary>
   /// <param name="bgrOpslaan">De info die nodig is om de opdracht naar de prijzenboek te bepalen</param>
   public new void OpslaanAls(string pad, BgrOpslaan bgrOpslaan)
   {
      if (_Begroting == null)
      {
         return;
      }

      // Taken while the estimate still has its old name and path, because the backup location
      // depends on both. Saving "Werk" as "D:\Nieuw.xtb" looks up the old backup under "Werk".
      var oudReservekopieLocatie = GeefReserveKopieLocatie(GeefLocatie());

      // gebruikt in DocOpslaanAls, en daardoor ook bij OpslaanBruto
      _logger.LogInformation("OPSLAAN BEGROTING ALS: {naam}", _Begroting._Naam);

      var bestandsnaam = Path.GetFileNameWithoutExtension(pad);
      var locatie = Path.GetDirectoryName(pad);

      // From here on the estimate carries the new file's name, so the later backup lookup uses
      // "Nieuw".
      _Begroting._Naam = bestandsnaam;

      // Write access is enabled (which closes the open file with its lock while the location is
      // still the old file's) and the location switched to the target path before the new
      // database is created, so later saves go to the new file.
      DatabaseSQLite.ZetAlleenLezen(false);
      DatabaseSQLite.ZetLocatie(pad);

      // The new file gets its own database object, created in the target folder.
      var newDb = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.FileBased).MaakBegroting(_Begroting, locatie!);
      if (newDb == null)
      {
         bgrOpslaan.Fout = true;
         return;
      }

      // The bruto version is made only after the target database exists and is marked as a change,
      // so it is written into the new file.
      if (bgrOpslaan.Mode == EBgrOpslaan.Bruto)
      {
         _logger.LogInformation("OPSLAAN BEGROTING ALS BRUTO: {naam}", _Begroting._Naam);
         _Begroting.MaakBrutoBegroting(bgrOpslaan, true);
         _Begroting._OpdrachtVzl.Gewijzigd();
      }

      // The true argument makes that database clean up measurement sheets before storing.
      newDb.OpslaanAls(true);
      // The estimate now stands in the new file as it is: nothing unsaved, as after Opslaan.
      _Begroting._OpdrachtVzl.Wissen(true);

      // The new file is written through a database of its own, closed here with its lock; an
      // estimate that stays open goes on in this one, which holds the new file from now on.
      newDb.Sluiten();
      if (!bgrOpslaan.Sluiten)
      {
         DatabaseSQLite.Openen();
      }

      // Moves the old backup along so it now belongs to the new path.
      UpdateReserveKopie(oudReservekopieLocatie, pad);
   }

   /// <summary>
   /// Moves the backup found at reserveKopieLocatie to the backup path for origineelBestand and
   /// rewrites its stored original path.
   /// </summary>
   private void UpdateReserveKopie(string reserveKopieLocatie, string origineelBestand)
   {
      // Nothing to move when the old file never had a backup.
      if (!File.Exists(reserveKopieLocatie))
      {
         // Reservekopie nog niet aangemaakt
         return;
      }

      // If that path already exists, it is the new original's own backup, and that one wins.
      var nieuweReserveKopieLocatie = GeefReserveKopieLocatie(origineelBestand);
      if (File.Exists(nieuweReserveKopieLocatie))
      {
         // nieuwe reservekopie al aangemaakt
         return;
      }

      // verplaats reservekopie experimenteel naar de locatie van de nieuwe beogting
      File.Move(reserveKopieLocatie, nieuweReserveKopieLocatie);

      // Opened writable so that the new original path can be saved into the moved copy.
      var reserveKopie = (IBrinkDatabaseBegroting)IoC.Resolve<IBrinkDatabaseFactory>(BrinkDatabaseType.FileBased).CreateBrinkDatabase(nieuweReserveKopieLocatie, true);
      reserveKopie.ZetAlleenLezen(false);
      if (!reserveKopie.IsOpen())
      {
         reserveKopie.Openen();
      }

      var begroting = reserveKopie.Context.Begrotingen.FirstOrDefault();
      if (begroting == null)
      {
         return;
      }

      begroting.ReserveKopie = origineelBestand;
      reserveKopie.Opslaan(true);
   }

   /// <summary>
   /// Saving as new and saving as take the same path.
   /// </summary>
   public new void OpslaanAlsNieuw(string pad, BgrOpslaan bgrOpslaan)
   {
      OpslaanAls(pad, bgrOpslaan);
   }

   /// <summary>
   /// Deletes the first backup in the backup folder that records this file as its original; errors
   /// are logged, not thrown.
   /// </summary>
   public void VerwijderReservekopie()
   {
      var reservekopieLocatie = _lanraVan.GetLocation(ApplicationLocation.Reservekopieen);
      // Directory.Exists returns false for a null path, so an unset backup folder also ends here.
      if (!Directory.Exists(reservekopieLocatie))
      {
         return;
      }

      // For "Werk.xtb" the filter "Werk*.xtb" matches "Werk.xtb" and "Werk-0.xtb", but also
      // "Werkplaats.xtb".
      var reservekopieFilter = Path.GetFileNameWithoutExtension(DatabaseSQLite.DatabaseName) + "*.xtb";

      try
      {
         foreach (var file in Directory.GetFiles(reservekopieLocatie, reservekopieFilter))
         {
            // Only the backup whose stored original path matches this file, compared
            // case-insensitively, is deleted. The file-name filter alone can also match other
            // estimates that share the prefix.
            if (string.Compare(GetIsBackupFromName(file), GeefLocatie(), StringComparison.OrdinalIgnoreCase) == 0)
            {
               File.Delete(file);
               break;
            }
         }
      }
      catch (Exception e)
      {
         _logger.LogExceptionWithMessage(e);
      }
   }

   /// <summary>
   /// Returns the original path stored in a backup file, or null when it cannot be read, and always
   /// closes the file again.
   /// </summary>
   private string? GetIsBackupFromName(string file)
   {
      IBegrotingDb? begrotingDb = default;
      try
      {
         begrotingDb = GetReadOnlyBegrotingDb(file);
         return begrotingDb?._Begroting?._RKOrg;
      }
      finally
      {
         begrotingDb?.TradDatabase.Sluiten();
      }
   }

   /// <summary>
   /// Opens any estimate file read-only without reading its contents. The caller owns the result
   /// and closes its TradDatabase.
   /// </summary>
   private static IBegrotingDb? GetReadOnlyBegrotingDb(string file)
   {
      var locationTask = IoC.Resolve<IBrinkDatabaseFactoryProvider>().CreateLocation(file, true, BrinkDatabaseType.FileBased);
      var brinkDatabase = IoC.Resolve<IBrinkDatabaseFactory>(BrinkDatabaseType.FileBased).CreateBrinkDatabase(locationTask, true);
      brinkDatabase.ZetAlleenLezen(true);
      // No in-memory estimate is passed, so the wrapper holds only what later reads load.
      var begrotingsDatabase = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.FileBased).MaakBegrotingNoException(brinkDatabase, null) ;
      if (!brinkDatabase.IsOpen())
      {
         brinkDatabase.Openen();
      }

      return begrotingsDatabase;
   }


   public void LeesMeetstaten()
   {
      // Wordt alles tegelijk gedaan.
   }

   /// <summary>
   /// Translates the file's state into an open status; the user name is filled in only when the
   /// file database reports one.
   /// </summary>
   public BegrotingDb.EOpenBegrotingStatus GeefBegrotingOpenStatus(bool reservekopie, out string? gebruiker)
   {
      // Databases of another kind have no file lock, so they are always reported as open to all.
      if (TradDatabase is not IBrinkDatabaseBegroting xtbnDatabase)
      {
         gebruiker = string.Empty;
         return BegrotingDb.EOpenBegrotingStatus.OpenVoorAlleGebruikers;
      }

      var fileInfo = new FileInfo(this.GeefLocatie());
      // A read-only file attribute is reported as taken by a process, without naming a user.
      if (fileInfo.IsReadOnly)
      {
         gebruiker = string.Empty;
         return BegrotingDb.EOpenBegrotingStatus.GealloceerdDoorIxtavoProces;
      }

      if (xtbnDatabase.IsBeschikbaar(out gebruiker))
      {
         return BegrotingDb.EOpenBegrotingStatus.OpenVoorAlleGebruikers;
      }

      // Locked with a known user means taken by a process; locked with no user means allocated but
      // not in use.
      if (!string.IsNullOrEmpty(gebruiker))
      {
         return BegrotingDb.EOpenBegrotingStatus.GealloceerdDoorIxtavoProces;
      }

      return BegrotingDb.EOpenBegrotingStatus.GealloceerdMaarNietGebruikt;
   }

   /// <summary>
   /// Checks the structure of the loaded estimate. When none is loaded, the file is read in full
   /// through a separate read-only database.
   /// </summary>
   public void ControleerStructuur(EBegrotingControleStap begrotingControleStappen)
   {
      var begroting = _Begroting;
      if (begroting == null && TradDatabase.Location != null && TradDatabase.DatabaseName != null)
      {
         var database = GetReadOnlyBegrotingDb(Path.Combine(TradDatabase.Location, TradDatabase.DatabaseName));
         if (database?.Inlezen(true) == true)
         {
            begroting = database._Begroting;
         }
      }

      begroting?.ControleerStructuur(begrotingControleStappen);
   }

   public void ControleerLosseKostenpostenMiddelen(bool repareren)
   {
      //intentionally left empty; method not used for SQLite bgp
   }

   public void HerindexeerTabellenBegroting()
   {
      //intentionally left empty; method not used for SQLite bgp
   }

   /// <summary>
   /// Renames the file through the database and then the in-memory estimate. The overschrijven
   /// argument is not read here.
   /// </summary>
   public void Hernoemen(string nieuweNaam, bool overschrijven)
   {
      DatabaseSQLite.HernoemBegroting(nieuweNaam);

      if (_Begroting != null)
      {
         _Begroting._Naam = nieuweNaam;
      }
   }

   public void ZetAlleenLezen(bool alleenLezen)
   {
      TradDatabase.ZetAlleenLezen(alleenLezen);
   }

   public void ZetVerstoord(bool isVerstoord)
   {
   }

   /// <summary>
   /// Saves without cleaning flags in its call: synchronously with cleanup and closing the file
   /// afterwards, after a pass over the structure rows.
   /// </summary>
   public void OpslaanNieuw()
   {
      if (_Begroting == null)
      {
         return;
      }

      _Begroting._Stu.LeesStructuurRegelFunctie(_ => { });
      _logger.LogInformation("OPSLAAN NIEUW: {naam}", _Begroting._Naam);

      Opslaan(false, true, BegrotingDb.EOpslagMethode.SynchroonMetOpschonen);
   }

   /// <summary>
   /// Gives a document without an edit location one, taken from its save location. When that is
   /// also null, both become the temporary folder plus the document name, so "plan.pdf" ends up
   /// under the temporary folder for both.
   /// </summary>
   public void MaakBewerkLocatie(BegrotingDocument document)
   {
      if (document.BewerkLocatie != null)
      {
         return;
      }

      document.BewerkLocatie = document.BewaarLocatie ??= Path.Combine(BegrotingDocument.GeefLegeTempFolder(), document.Naam);
   }

   public string GeefDocumentBewaarLocatie()
   {
      return BegrotingDocument.GeefLegeTempFolder();
   }

   /// <summary>
   /// Gives only the unnumbered backup name; a numbered backup such as "Werk-0.xtb" is not found
   /// this way.
   /// </summary>
   public string GeefReservekopie()
   {
      return Path.Combine(_lanraVan.GetLocation(ApplicationLocation.Reservekopieen) ?? string.Empty, DatabaseSQLite.DatabaseName);
   }

   /// <summary>
   ///    Identifier to find an existing original (['reservekopie'] folder)
   /// </summary>
   public string GeefReservekopieOrigIdentificatie()
   {
      return GeefLocatie();
   }

   /// <summary>
   /// Throws when the database has no file name instead of returning null.
   /// </summary>
   public string GeefReservekopieOrigFileIdentifcatie()
   {
      return DatabaseSQLite.DatabaseName ?? throw new Exception("Database has no filename");
   }

   /// <summary>
   /// Renames the document's file within its folder. File.Move throws when the target already
   /// exists, and the document is then left unchanged.
   /// </summary>
   public BegrotingDocument? DocumentHernoemen(IBegroting begroting, BegrotingDocument begrotingDocument, string nieuweNaam)
   {
      var nieuwPad = Path.Combine(Path.GetDirectoryName(begrotingDocument.BewaarLocatie) ?? string.Empty, nieuweNaam);
      System.IO.File.Move(begrotingDocument.BewaarLocatie, nieuwPad);
      begrotingDocument.BewaarLocatie = nieuwPad;
      begrotingDocument.BewerkLocatie = nieuwPad;
      begrotingDocument.Naam = nieuweNaam;

      return begrotingDocument;
   }

   /// <summary>
   /// Non-SQLite databases cannot release a lock, so they report false.
   /// </summary>
   public Task<bool> Vrijgeven()
   {
      if (TradDatabase is not IBrinkDatabaseBegroting xtbnDatabase)
      {
         return Task.FromResult(false);
      }

      return xtbnDatabase.Vrijgeven();
   }

   private IBegrotingDb? CreatePrijzenBoekDb()
   {
      return null;
   }

   private IBegrotingDb? CreateLevPrijzenBoekDb()
   {
      return null;
   }

   /// <summary>
   /// The factory is chosen by the database type of TradDatabase, so it must be set before first
   /// use.
   /// </summary>
   private IMetingDb? CreateMetingDb()
   {
      return IoC.Resolve<IMetingDbFactory>(TradDatabase._DatabaseType).MaakMetingDb(TradDatabase, null);
   }

   /// <summary>
   /// Stores the estimate into this database's file, creating the file when it does not exist.
   /// Saves through the context directly, not through DatabaseSQLite.Opslaan.
   /// </summary>
   public void OpslaanAls(bool verwerken, IBegrotingDb? origineleBegrotingDb = null)
   {
      // Cleared first, because creating or opening the file for writing needs write access.
      _AlleenLezen = false;
      if (!DatabaseSQLite.Bestaat())
      {
         DatabaseSQLite.Aanmaken();
      }
      else
      {
         DatabaseSQLite.Openen();
      }

      // Cleanup runs on this object's estimate before it may be replaced by the estimate of
      // origineleBegrotingDb.
      if (verwerken)
      {
         BegrotingDb.OpschonenMeetstaten(_Begroting);
         BegrotingDb.OpschonenMeetstaatModellen(_Begroting);
      }

      // An original database that holds an estimate supplies the estimate to store.
      if (origineleBegrotingDb is { _Begroting: { } })
      {
         _Begroting = origineleBegrotingDb._Begroting;
      }

      if (_Begroting == null)
      {
         return;
      }

      DatabaseSQLite.Context.UpdateBegroting(_Begroting!);

      try
      {
         // Tracked changes are logged at trace level before saving, and at error level if saving
         // throws, before rethrowing.
         DatabaseSQLite.Context.ChangeTracker.LogTrace(_logger);
         DatabaseSQLite.Context.SaveChanges();
      }
      catch (Exception ex)
      {
         DatabaseSQLite.Context.ChangeTracker.LogError(_logger, ex);
         throw;
      }
   }

   /// <summary>
   /// Keeps the file lock alive; does nothing for other database types.
   /// </summary>
   public async Task FileLockVerversenAsync()
   {
      if (TradDatabase is not IBrinkDatabaseBegroting sqlLiteDatabase)
      {
         return;
      }

      await sqlLiteDatabase.FileLockVerversenAsync();
   }

   public IBegrotingDb? ConvertToDatabaseType(BrinkDatabaseType databaseType)
   {
      return BegrotingDb.ConvertToDatabaseType(this, databaseType);
   }

   /// <summary>
   /// This database never names a user, so callers always get an empty string.
   /// </summary>
   public string GeefGebruiker()
   {
      return string.Empty;
   }
}
