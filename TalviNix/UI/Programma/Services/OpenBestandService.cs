/*
 * Lets the user choose estimates and opens each one in an MDI child window of the client form. The
 * estimate can be an existing file, a server folder entry on SQL Server, or an import format. Most
 * entry points set up a file or folder dialog that starts in a folder remembered under a per-kind
 * key (GeefStartPad/RegistreerStartPad). Existing estimates go through the central
 * OpenTradBegroting(ref …), which checks locks, age, damage and licence, rereads the data when the
 * read-only choice changed, and only then builds the form. Imported or converted estimates go to
 * OpenAlsNieuweTradBegroting, which stores them in a temporary database and opens them in Nieuw
 * mode. Periodic refresh and the backup service are switched off while data is read, and `finally`
 * blocks switch them back on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Beveiliging;
using TalviNix.BL.Brink.Extensions;
using TalviNix.Business.Interfaces;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data;
using TalviNix.Data.Exceptions;
using TalviNix.Data.FoxPro;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Begroting;
using TalviNix.UI.Brink;
using TalviNix.UI.Exceptions;
using TalviNix.UI.ImportEnExport;
using Microsoft.Extensions.Logging;
using EBestandMode = TalviNix.UI.Brink.BGridChild.EBestandMode;

namespace TalviNix.UI.Programma.Services;

public partial class OpenBestandService : IOpenBestandService
{
    /// <summary>
    /// Every collaborator is resolved from the container when the service is constructed, so the
    /// container must be set up before an instance of this class is created.
    /// </summary>
    private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
    private readonly IBegrotingFactory _begrotingFactory = IoC.Resolve<IBegrotingFactory>();

    private readonly IApplicatie _applicatie = IoC.Resolve<IApplicatie>();
    private readonly IReserveKopieService _reserveKopieService = IoC.Resolve<IReserveKopieService>();
    private readonly ITradClient _client = IoC.Resolve<ITradClient>();
    private readonly ILogger<OpenBestandService> _logger = IoC.ResolveLogger<OpenBestandService>();
    private readonly IAsyncHelper _asyncHelper = IoC.Resolve<IAsyncHelper>();
    private readonly IBrinkSwbBeheer _brinkSwbBeheer = IoC.Resolve<IBrinkSwbBeheer>();
    private readonly ILogboek _logboek = IoC.Resolve<ILogboek>();
    private readonly IBucStatusbar _bucStatusbar = IoC.Resolve<IBucStatusbar>();

    /// <summary>
    /// Passes refer = true, so a reference estimate chosen through this overload opens read-only.
    /// </summary>
    public IBegrotingDb OpenTradBegroting(bool referentieBgr, bool laatZien, string altdlgtitel)
    {
        return OpenTradBegroting(referentieBgr, laatZien, altdlgtitel, true);
    }

    /// <summary>
    /// Same forwarding as the overload above, wrapped so that failures are logged and shown instead
    /// of thrown.
    /// </summary>
    public IBegrotingDb OpenTradBegrotingNoException(bool referentieBgr, bool laatZien, string altdlgtitel)
    {
        return OpenTradBegrotingNoException(referentieBgr, laatZien, altdlgtitel, true);
    }

    /// <summary>
    /// Laat de gebruiker een begroting kiezen (een bestand, of op SQL Server een begroting in een
    /// map op de server) en opent die. Een referentiebegroting opent alleen-lezen als refer waar
    /// is. Geeft null als de gebruiker afbreekt of de begroting niet geopend kan worden.
    /// </summary>
    public IBegrotingDb? OpenTradBegroting(bool referentieBgr, bool laatZien, string altdlgtitel, bool refer)
    {
        // The storage kind chooses both the dialog (server folder or local file) and the
        // remembered-path key, which gets an "MSSQL" suffix on SQL Server.
        bool isSqlServer = ConfiguratieHelper.IsSqlServerDatabase;
        // Item1 is the remembered-path key, for example "BgrPad" or "RefPadMSSQL". Item2 is the
        // configured default folder for that kind of estimate.
        var startPad = referentieBgr ? GeefReferentieStartPadNoException(isSqlServer) : GeefBegrotingStartPadNoException(isSqlServer);
        // A non-empty caller title wins; null or "" falls back to the reference or normal title.
        string titel = !string.IsNullOrEmpty(altdlgtitel)
            ? altdlgtitel
            : referentieBgr ? ProjectResources.TRreferentiebegroting_openen : ProjectResources.TRbegroting_openen;

        string locatie;
        if (isSqlServer)
        {
            using BServerMapBgrDlgMetIcon serverMapDlg = _client.GeefServerMapDlg(string.Empty);
            serverMapDlg._Title = titel;
            if (serverMapDlg.ShowDialog(_client.Form) != DialogResult.OK)
            {
                return null;
            }

            // On SQL Server the location is the chosen server folder joined with the chosen name.
            // No start path is registered for this branch.
            locatie = Path.Combine(serverMapDlg._Locatie, serverMapDlg._Naam);
        }
        else
        {
            using var ofDlg = new OpenFileDialog();
            ofDlg.Title = titel;
            ofDlg.DefaultExt = "xtb";
            ofDlg.Filter = $"{ProjectResources.XTB_bestanden} (*.xtb)|*.xtb|{ProjectResources.TRXTBF_bestanden} (*.xtbf)|*.xtbf";
            // A null default folder is replaced by an empty string before it is handed to
            // GeefStartPad.
            ofDlg.InitialDirectory = _client.GeefStartPad(startPad.Item1, startPad.Item2 ?? string.Empty);
            ofDlg.RestoreDirectory = true;
            if (ofDlg.ShowDialog(_client.Form) != DialogResult.OK)
            {
                return null;
            }

            // The folder is stored only after OK, so cancelling keeps the previously remembered
            // folder for this key.
            _client.RegistreerStartPad(startPad.Item1, Path.GetDirectoryName(ofDlg.FileName)!);
            locatie = ofDlg.FileName;
        }

        // Read-only needs both flags: for example, referentieBgr = true with refer = false opens a
        // reference estimate writable.
        bool alleenLezen = referentieBgr && refer;
        var bgrDb = _begrotingFactory.GeefBegrotingNoException(locatie, alleenLezen, out string? melding);
        if (bgrDb == null)
        {
            // The factory's own message is shown when it gives one; otherwise the generic TRA0108
            // text is shown.
            _client.ToonMelding(melding ?? ProjectResources.TRA0108, EMessageBoxIcon.Warning);
            return null;
        }

        EBestandMode mode = alleenLezen ? EBestandMode.Normaal | EBestandMode.AlleenLezen : EBestandMode.Normaal;
        // The central open may swap in a new database object through the ref argument, so the
        // possibly replaced bgrDb is returned, not the factory's first result.
        return OpenTradBegroting(ref bgrDb, mode, laatZien) ? bgrDb : null;
    }

    /// <summary>
    /// Als <see cref="OpenTradBegroting(bool, bool, string, bool)"/>; een fout wordt gelogd en
    /// gemeld in plaats van doorgegeven.
    /// </summary>
    public IBegrotingDb? OpenTradBegrotingNoException(bool referentieBgr, bool laatZien, string altdlgtitel, bool refer)
    {
        try
        {
            return OpenTradBegroting(referentieBgr, laatZien, altdlgtitel, refer);
        }
        catch (Exception e)
        {
            // Returning null makes a failure look like a cancel to callers, after the error has
            // been logged and shown.
            _logger.LogExceptionWithMessage(e);
            _client.ToonMenuExceptionMelding(this, e);
            return null;
        }
    }

    /// <summary>
    /// Converts to the configured default database type inside a BZandloper scope. Access denial is
    /// logged as a warning and shown as BRA013; any other exception is logged as an error and shown
    /// as TRA0108. In both failure cases null is returned.
    /// </summary>
    public static IBegrotingDb? ConvertToDatabaseTypeDefault(IBegrotingDb begrotingDb, ILogger logger)
    {
        try
        {
            using (new BZandloper())
            {
                return begrotingDb.ConvertToDatabaseType(ConfiguratieHelper.DefaultDatabaseType);
            }
        }
        catch (UnauthorizedAccessException ex)
        {
            logger.LogWarning(ex, "Error in converting xtbf to xtb");
            MessageBox.Show(ProjectResources.BRA013, ProjectResources.ConversionHeader, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "Error in converting xtbf to xtb");
            MessageBox.Show(ProjectResources.TRA0108, ProjectResources.ConversionHeader, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        return null;
    }

    public bool OpenTradBegroting(ref IBegrotingDb bgrDb, EBestandMode mode, bool laatZien)
    {
        try
        {
            //Is de begroting al geopend?
            if (laatZien && _client.BringBegrToFront(bgrDb))
            {
                return true;
            }

            //Controle of het mogelijk is de begroting te openen
            if (!KanBegrotingGeopend(bgrDb, ref mode))
            {
                return false;
            }

            //Aanpassen database-object afhankelijk van Mode
            bool alleenLezen = (mode & EBestandMode.AlleenLezen) != 0;
            if (alleenLezen != bgrDb._AlleenLezen)
            {
                bgrDb = _begrotingFactory.GeefBegrotingNoException(bgrDb.GeefLocatie(), alleenLezen, out _) ?? bgrDb;
            }

            //Inlezen xtb-bestand
            using var bzl = new BZandloper();

            //Bij openen van een bestand kan een reservekopie worden overschreven met inhoud van een meetstaat die geopend is (mogelijk is dat in de autorecover) dus even uitzetten.
            BClient.s_PeriodiekVerversen_IsAan = false;
            // Both switches are turned back on in the `finally` block, also after early returns
            // and exceptions.
            _reserveKopieService.IsAan = false;

            var isBgrAanwezig = true;
            // Only Nieuw mode (set by OpenAlsNieuweTradBegroting) calls LeesBegroting first; in
            // other modes the estimate counts as present.
            if ((mode & EBestandMode.Nieuw) != 0)
            {
                isBgrAanwezig = bgrDb.LeesBegroting();
            }

            // Short-circuit order matters: Inlezen runs only when the estimate is present, and the
            // level check runs only after a successful read.
            if (!isBgrAanwezig || !bgrDb.Inlezen(true) || !ControleerBegrotingNiveaus(bgrDb._Begroting))
            {
                //Bgr interne fout
                _client.VerversBeheer(BClient.EBeheerVerversen.Alles, bgrDb.GeefParentLocatie());
                _client.ToonMelding(ProjectResources.TRA0108);
                return false;
            }

            // Opening continues after this warning; only the message is added.
            if (bgrDb._HeeftMeetstaatFouten)
            {
                //Ernstige fouten ingelezen meetstaat, ga verder met inhoud onder voorbehoud!
                _client.ToonMelding(ProjectResources.BRA009);
            }

            //Attachen invoerscherm
            BBegrotingUi bgrInvoer = new BBegrotingUi(bgrDb);
            // The estimate is read through the UI wrapper's database object, which is the same
            // bgrDb passed in.
            IBegroting? bgr = bgrInvoer._BegrotingDb._Begroting;

            // On a missing estimate or a refused licence the database is closed before returning,
            // so it is not left open.
            if (bgr == null || !ControleerBestandlicentie(bgr))
            {
                bgrDb.Sluiten();
                return false;
            }

            //Aanpassen aanbesteding-bedragen tbv raamovereenkomst begroting
            BerekeningTbvRaamovereenkomst(bgr);
            bgr._REl._MoetRekenen = true;

            //Nu tonen
            if (!laatZien)
            {
                return true;
            }

            //damn, we beginnen. Eerst even opmaken
            BTradRefChild frm;
            // Read-only opens get the reference child; writable opens get BTradBegrChild, which is
            // assignable to the BTradRefChild variable.
            if (alleenLezen)
            {
                frm = new BTradRefChild(bgrInvoer, mode);
            }
            else
            {
                frm = new BTradBegrChild(bgrInvoer, mode);
            }

            // Docking layout is loaded before the form is attached to the MDI parent and shown.
            LoadDocking(frm);

            frm.MdiParent = _client.Form;
            frm.Show();

            // The consistency check runs only after the form is visible.
            frm.ControleerBgrConsistentie();

            return true;
        }
        catch (OnbekendeVersieException eVersie)
        {
            // An unknown file version is reported with the exception text plus the file name, and
            // false is returned.
            string melding = string.Format(ProjectResources.KanOnbekendeVersieNietOpenen, Path.GetFileName(bgrDb.GeefLocatie()));
            _client.ToonMelding(eVersie.Message + "\r\n\r\n" + melding, TraceLevel.Error);
            return false;
        }
        catch (DbException)
        {
            // Database errors are shown and then rethrown; the `finally` block still restores the
            // refresh and backup switches, and OpenTradBegrotingNoException catches the rethrow
            // for its callers.
            _client.ToonMelding(ProjectResources.TRA0108);
            throw;
        }
        catch (UiException e)
        {
            _logger.LogExceptionWithMessage(e);
            return true;
        }
        catch (Exception e)
        {
            // Any other failure is logged and shown with its message in quotes, followed by two
            // fixed explanation texts.
            _logger.LogExceptionWithMessage(e);
            _client.ToonMelding($"\"{e.Message}\"\r\n\r\n{ProjectResources.TRE7117}.\r\n{ProjectResources.TRE7118}", TraceLevel.Error);
            return false;
        }
        finally
        {
            BClient.s_PeriodiekVerversen_IsAan = true;
            _reserveKopieService.IsAan = true;
        }
    }

    /// <summary>
    /// A structure is valid only when it exists, has at least one entry and its first level is 0.
    /// For example, _Aantal = 0 gives false.
    /// </summary>
    private static bool ControleerBegrotingNiveaus(IBegroting begroting)
    {
        IStructuur? stu = begroting?._Stu;
        return stu != null && stu._Aantal != 0 && stu.GeefNiveau(0) == 0;
    }

    /// <summary>
    /// succes is false only when the factory cannot create a database object. geopend is the
    /// central open's result with laatZien = true. The object possibly replaced through ref is not
    /// returned.
    /// </summary>
    public (bool succes, bool geopend) OpenTradBegroting(string naam, bool alleenLezen)
    {
        var begrotingDb = _begrotingFactory.GeefBegrotingNoException(naam, alleenLezen, out string _);
        if (begrotingDb == null)
        {
            return (false, false);
        }

        EBestandMode mode = EBestandMode.Normaal;
        if (alleenLezen)
        {
            mode |= EBestandMode.AlleenLezen;
        }

        return (true, OpenTradBegroting(ref begrotingDb, mode, true));
    }

    /// <summary>
    /// Shows the caller's prepared dialog and detects the type from the chosen file. It converts
    /// only when the type is known and included in the wanted flags. Returns the converted object,
    /// or null on cancel, mismatch or exception.
    /// </summary>
    public IBegrotingDb? OpenImportBestand(OpenFileDialog ofDlg, ImportBestandType gewensteBestandTypen, string registry_dirkey)
    {
        IBegrotingDb? defHulpBgrDb = null;

        try
        {
            if (ofDlg.ShowDialog(_client.Form) == DialogResult.OK)
            {
                using (new BZandloper())
                {
                    ImportBestandType bestTypeSoort = BstImport.GeefImportBestandType(ofDlg.FileName);
                    // HasFlag lets callers allow several formats at once. For example, wanted
                    // PricatFormaat with a file detected as XmlBegrotingFormaat gives the TRE991
                    // message and no conversion.
                    if (bestTypeSoort != ImportBestandType.Onbekend && gewensteBestandTypen.HasFlag(bestTypeSoort))
                    {
                        // The folder is remembered only for an accepted file type.
                        _client.RegistreerStartPad(registry_dirkey, Path.GetDirectoryName(ofDlg.FileName));
                        var besImport = BestandImporteerHelper.GeefBestandImporteerder(ofDlg.FileName);
                        defHulpBgrDb = besImport.BestandConverteren();
                    }
                    else
                    {
                        //bestandstypes niet gelijk
                        _client.ToonMelding(string.Format(ProjectResources.TRE991, Path.GetFileName(ofDlg.FileName), gewensteBestandTypen.ToString()));
                    }
                }
            }
        }
        catch (Exception e)
        {
            _logger.LogExceptionWithMessage(e);
            // The error text depends on the storage kind: TRA0060 on SQL Server,
            // OpslaanAlsXtbBegroting otherwise.
            string lBerichtTekst = ConfiguratieHelper.IsSqlServerDatabase ? ProjectResources.TRA0060 : ProjectResources.OpslaanAlsXtbBegroting;
            _client.ToonMenuExceptionMelding(lBerichtTekst, e);
        }

        return defHulpBgrDb;
    }

    /// <summary>
    /// Converts a free text file: an empty estimate named after the file is filled through the
    /// conversion dialog, and on OK it is opened as a new estimate.
    /// </summary>
    public void OpenTekstBegroting()
    {
        try
        {
            using (OpenFileDialog ofdlg = new OpenFileDialog())
            {
                ofdlg.Title = ProjectResources.TRE6110;
                ofdlg.DefaultExt = ".*";
                ofdlg.Filter = ProjectResources.TRTekstbestanden + " (*.*)|*.*";

                const string regPad = "TekstPad";
                var startmap = _lanraVan.GetLocation(ApplicationLocation.StandaardTekstbestanden) ?? string.Empty;

                ofdlg.InitialDirectory = _client.GeefStartPad(regPad, startmap);
                ofdlg.RestoreDirectory = true;

                if (ofdlg.ShowDialog(_client.Form) == DialogResult.OK)
                {
                    // The estimate starts with the standard base currency and its own id source;
                    // the dialog below fills it through hulpBgrTbl.
                    var hulpbgr = new BBegroting(ofdlg.FileName, BBegroting.GeefStdBasisValuta(), new BegrotingMaxIdBepaler());
                    var hulpBgrTbl = new BBegrotingTabel(hulpbgr, EViewKey.Alles);

                    // The folder is remembered once a file is chosen, even if the conversion
                    // dialog is cancelled afterwards.
                    _client.RegistreerStartPad(regPad, Path.GetDirectoryName(ofdlg.FileName)!);

                    // The field mapping table from the import helper is handed to the conversion
                    // dialog.
                    Hashtable h = BestandImporteerHelper.GeefVanNaarVeld(false);
                    using (BConvVanTekstbestandDlg teBgrDlg = new BConvVanTekstbestandDlg(ofdlg.FileName, hulpBgrTbl, h))
                    {
                        if (teBgrDlg.ShowDialog(_client.Form) == DialogResult.OK)
                        {
                            OpenAlsNieuweTradBegroting(hulpbgr);
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            _logger.LogExceptionWithMessage(e);
            _client.ToonMenuExceptionMelding(this, e);
        }
    }

    /// <summary>
    /// Saves an in-memory estimate to a temporary store of the default database type and then opens
    /// it in Nieuw mode. Returns the opened database object, or null when saving or opening fails.
    /// </summary>
    public IBegrotingDb? OpenAlsNieuweTradBegroting(IBegroting begroting)
    {
        IBegrotingDb? hulpBgrDb = null;

        try
        {
            using (new BZandloper())
            {
                string subprefix;

                // Builds the temporary name prefix. For _Naam "Project" this gives "Project.xtbf",
                // "Project.xtb", or on SQL Server "tmpProject" (name without extension). Any other
                // type throws, and the catch below reports it.
                switch (ConfiguratieHelper.DefaultDatabaseType)
                {
                    case BrinkDatabaseType.Xtbf:
                        subprefix = begroting._Naam + ".xtbf";
                        break;
                    case BrinkDatabaseType.FileBased:
                        subprefix = begroting._Naam + ".xtb";
                        break;
                    case BrinkDatabaseType.MicrosoftSqlServer:
                        subprefix = "tmp" + Path.GetFileNameWithoutExtension(begroting._Naam);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                var prefix = subprefix;
                //maak het bestand in de tmp directory

                //De naam van de Xtb/Xtbf aanmaken gebasseerd op de Naam van de Trad-begroting
                string filename = IoC.Resolve<IMap>(ConfiguratieHelper.DefaultDatabaseType).MaakTijdelijkBestand(prefix);
                begroting._Naam = Path.GetFileNameWithoutExtension(filename.Split("\\".ToCharArray()).AsEnumerable().Last());
                string tempdir = Path.GetDirectoryName(filename)!;

                switch (ConfiguratieHelper.DefaultDatabaseType)
                {
                    case BrinkDatabaseType.Xtbf:
                        // With an empty folder nothing is created, hulpBgrDb stays null and
                        // nothing is opened later.
                        if (!string.IsNullOrEmpty(tempdir))
                        {
                            // The logbook count is compared before and after saving; any new
                            // entries during the save are reported with TRD16191910.
                            int oudAantal = _logboek.Aantal;
                            hulpBgrDb = IoC
                                .Resolve<IBegrotingDbFactory>(ConfiguratieHelper.DefaultDatabaseType)
                                .MaakBegroting(begroting, tempdir);

                            hulpBgrDb.OpslaanAls(true, null);
                            // Closed with its lock, as a new estimate is before it opens.
                            hulpBgrDb.Sluiten();
                            if (oudAantal != _logboek.Aantal)
                            {
                                _client.ToonMelding(ProjectResources.TRD16191910);
                            }
                        }

                        break;
                    case BrinkDatabaseType.MicrosoftSqlServer:
                        // On SQL Server the object is constructed directly for the temporary
                        // location; no save and close happen here.
                        hulpBgrDb = new BegrotingMSSQLServer(begroting, tempdir);
                        break;
                    case BrinkDatabaseType.FileBased:
                        if (!string.IsNullOrEmpty(tempdir))
                        {
                            // Same create, save, close and logbook check as the Xtbf branch, for
                            // the file-based type.
                            int oudAantal2 = _logboek.Aantal;
                            hulpBgrDb = IoC
                                .Resolve<IBegrotingDbFactory>(ConfiguratieHelper.DefaultDatabaseType)
                                .MaakBegroting(begroting, tempdir);

                            hulpBgrDb.OpslaanAls(true, null);
                            // Closed with its lock, as a new estimate is before it opens.
                            hulpBgrDb.Sluiten();
                            if (oudAantal2 != _logboek.Aantal)
                            {
                                _client.ToonMelding(ProjectResources.TRD16191910);
                            }
                        }
                        break;
                }

                // Refreshes the overview for the temporary folder in every branch, even when no
                // object was created.
                _client.VerversBeheer(BClient.EBeheerVerversen.Alles, tempdir);
            }
        }
        catch (Exception e)
        {
            _logger.LogExceptionWithMessage(e);
            string lBerichtTekst = ConfiguratieHelper.IsSqlServerDatabase ? ProjectResources.TRA0060 : ProjectResources.OpslaanAlsXtbBegroting;
            _client.ToonMenuExceptionMelding(lBerichtTekst, e);
        }

        // Opening happens outside the `try`, so errors from the central open are not reported with
        // the save-failure text. Nieuw mode makes the central open call LeesBegroting first.
        if (hulpBgrDb != null)
        {
            EBestandMode mode = EBestandMode.Normaal | EBestandMode.Nieuw;
            if (!OpenTradBegroting(ref hulpBgrDb, mode, true))
            {
                // A refused or failed open turns the result into null, so callers see the same
                // outcome as a failed save.
                hulpBgrDb = null;
            }
        }

        return hulpBgrDb;
    } //OpenAlsNieuweTradBegroting

    /// <summary>
    /// Prepares an XML dialog starting in the remembered "XmlPadXtbf" folder and leaves selection
    /// and conversion to OpenImportBestand; its result is discarded here.
    /// </summary>
    public BegrotingDb? OpenTradXmlBegroting()
    {
        BegrotingDb? hulpBgrDb = null;

        try
        {
            using var ofDlg = new OpenFileDialog();
            ofDlg.Title = ProjectResources.TRSelecteer_XML_bestand;
            ofDlg.Filter = ProjectResources.TRXML_bestand + BStatics.c_Spatie + @"(*.xml)|*.xml;";

            string startmap = _lanraVan.GetLocation(ApplicationLocation.StandaardTekstbestanden) ?? string.Empty;
            string registry_dirkey = "XmlPadXtbf"; //Xto UI-104996
            ofDlg.InitialDirectory = _client.GeefStartPad(registry_dirkey, startmap);
            _ = OpenImportBestand(ofDlg, ImportBestandType.XmlBegrotingFormaat, registry_dirkey);
        }
        catch (Exception e)
        {
            _logger.LogExceptionWithMessage(e);
            string lBerichtTekst = ConfiguratieHelper.IsSqlServerDatabase ? ProjectResources.TRA0060 : ProjectResources.OpslaanAlsXtbBegroting;
            _client.ToonMenuExceptionMelding(lBerichtTekst, e);
        }
        return hulpBgrDb;
    }

    /// <summary>
    /// Prepares a dialog for Pricat XML files and hands it to OpenImportBestand, accepting only the
    /// Pricat format.
    /// </summary>
    public void OpenPricatBegrotingen()
    {
        try
        {
            using OpenFileDialog ofDlg = new OpenFileDialog();
            ofDlg.Title = ProjectResources.TRPricat_naar_Trad_begroting_converteren;
            ofDlg.DefaultExt = ".xml";
            ofDlg.Filter = ProjectResources.TRPricat_bestanden + @" (*.xml)|*.xml;";

            string startmap = _lanraVan.GetLocation(ApplicationLocation.StandaardTekstbestanden) ?? string.Empty;
            string registry_dirkey = "LocatiePricat"; //Xto UI-104996
            ofDlg.InitialDirectory = _client.GeefStartPad(registry_dirkey, startmap);
            ofDlg.RestoreDirectory = true;

            _ = OpenImportBestand(ofDlg, ImportBestandType.PricatFormaat, registry_dirkey);
        }
        catch (Exception e)
        {
            _logger.LogExceptionWithMessage(e);
            _client.ToonMenuExceptionMelding(this, e);
        }
    }

    /// <summary>
    /// Runs the Stabu conversion dialog for the settings, file path and optional base estimate,
    /// then imports the file and opens the result as a new estimate.
    /// </summary>
    public void OpenStabuBegroting()
    {
        try
        {
            var naam = string.Empty;
            // Default setting; when the dialog is cancelled, naam stays empty and the import below
            // does not run.
            EStabuConversie instellingen = EStabuConversie.MeetstaatRegelsTarief;
            IBegrotingDb? basisBgr = null;
            try
            {
                using var conversieDlg = new TradStabuConversieDlg(ConfiguratieHelper.DefaultDatabaseType);
                if (conversieDlg.ShowDialog(_client.Form) == DialogResult.OK)
                {
                    instellingen = conversieDlg.GeefDlgInstellingen();
                    naam = conversieDlg.GeefPad();
                    basisBgr = conversieDlg.GekozenBasisbegroting();
                }
            }
            catch (DbException e)
            {
                _logger.LogExceptionWithMessage(e);
                if (e is DirectoryBestaatNietException)
                {
                    _client.ToonMelding(e.Message + ": " + _lanraVan.GetLocation(ApplicationLocation.Basisbegrotingen));
                }
            }

            // File.Exists returns false for an empty path, so a cancelled or failed dialog ends
            // here without a message.
            if (File.Exists(naam))
            {
                using (new BZandloper())
                {
                    _bucStatusbar.StatusbarMsg(string.Format(ProjectResources.TRConversieVanStabuNaarCalculeren, Path.GetFileName(naam)));
                    ImportBestandType type = BstImport.GeefImportBestandType(naam);
                    if (type == ImportBestandType.Stabu)
                    {
                        BstImportStabu imp = new BstImportStabu(naam, instellingen);
                        // The base estimate is read and attached only when the importer can use
                        // one and the user chose one.
                        if (imp._KanBasisBegrotingVerwerken && basisBgr != null)
                        {
                            basisBgr.Inlezen();
                            imp._BasisBegroting = basisBgr._Begroting;
                        }

                        var bgr = imp.Importeren();
                        // Import errors are shown one message each, and nothing is opened; a null
                        // result without errors gives TRE618.
                        if (imp.HeeftFouten)
                        {
                            foreach (string foutmelding in imp.FoutMeldingen)
                            {
                                _client.ToonMelding(foutmelding);
                            }
                        }
                        else if (bgr != null)
                        {
                            OpenAlsNieuweTradBegroting(bgr);
                        }
                        else
                        {
                            _client.ToonMelding(string.Format(ProjectResources.TRE618, Path.GetFileName(naam)));
                        }
                    }
                    else
                    {
                        // A file that is not detected as Stabu is refused with TRE617.
                        _client.ToonMelding(string.Format(ProjectResources.TRE617, Path.GetFileName(naam)));
                    }
                }
            }
        }
        catch (Exception e)
        {
            _logger.LogExceptionWithMessage(e);
            // Any other failure is shown with TRA015104 followed by the exception message.
            _client.ToonMelding(ProjectResources.TRA015104 + e.Message, TraceLevel.Error);
        }
    }

    /// <summary>
    /// Builds a combined filter for all raw extensions plus one entry per extension, then imports
    /// through OpenImportBestand.
    /// </summary>
    public void OpenRawBegroting()
    {
        try
        {
            using var ofDlg = new OpenFileDialog();
            ofDlg.Title = ProjectResources.TRE619;
            List<string> extList = BstImportRaw.GeefRawExtensies();
            var sInhoud1 = ProjectResources.TRE7113;
            var sInhoud2 = string.Empty;
            // For extensions ".abc" and ".def", sInhoud1 becomes TRE7113 + "*.abc;*.def;" and
            // sInhoud2 becomes "|ABC Raw <TRE7114> |*.abc|DEF Raw <TRE7114> |*.def". The leading
            // character is cut off and the rest is upper-cased.
            for (int i = 0; i < extList.Count; i++)
            {
                sInhoud1 = sInhoud1 + "*" + extList[i] + ";";
                sInhoud2 = sInhoud2 + $"|{extList[i].Substring(1, extList[i].Length - 1).ToUpper()} Raw{BStatics.c_Spatie}{ProjectResources.TRE7114} |*{extList[i]}";
            }

            ofDlg.Filter = sInhoud1 + sInhoud2;
            // Indexing the first extension needs a non-empty list; an empty list throws, and the
            // catch below reports it.
            ofDlg.DefaultExt = extList[0].SubstringSafe(1);

            string startmap = _lanraVan.GetLocation(ApplicationLocation.StandaardTekstbestanden) ?? string.Empty;
            const string registry_dirkey = "RawPad";
            ofDlg.InitialDirectory = _client.GeefStartPad(registry_dirkey, startmap);
            ofDlg.RestoreDirectory = true;

            var xbgr = OpenImportBestand(ofDlg, ImportBestandType.Raw, registry_dirkey);
            // After a successful raw import, and only when the pricing module is active, the
            // external tool is run on the selected file.
            if (xbgr != null && _brinkSwbBeheer.IsPricingModule())
            {
                BCallRsx2PdfTool update = new BCallRsx2PdfTool(ofDlg.FileName);
                update.Uitvoeren();
            }
        }
        catch (Exception e)
        {
            _logger.LogExceptionWithMessage(e);
            _client.ToonMenuExceptionMelding(this, e);
        }
    }

    /// <summary>
    /// Prepares a dialog for CUF XML files and hands it to OpenImportBestand, accepting only that
    /// format.
    /// </summary>
    public void OpenCufXmlBegrotingen()
    {
        try
        {
            using OpenFileDialog ofDlg = new OpenFileDialog();
            ofDlg.Title = ProjectResources.TRCuf_Xml_naar_Trad_begroting_converteren;
            ofDlg.DefaultExt = ".xml";
            ofDlg.Filter = ProjectResources.TRCUF_XML_formaat + @" (*.xml)|*.xml;";

            string startmap = _lanraVan.GetLocation(ApplicationLocation.StandaardTekstbestanden) ?? string.Empty;
            const string registry_dirkey = "LocatieCufXml"; //Xto UI-104996
            ofDlg.InitialDirectory = _client.GeefStartPad(registry_dirkey, startmap);
            ofDlg.RestoreDirectory = true;

            _ = OpenImportBestand(ofDlg, ImportBestandType.CufXmlFormat, registry_dirkey);
        }
        catch (Exception e)
        {
            _logger.LogExceptionWithMessage(e);
            _client.ToonMenuExceptionMelding(this, e);
        }
    }

    /// <summary>
    /// Reference open with refer = true, so the estimate is read-only.
    /// </summary>
    public IBegrotingDb? OpenReferentieBegroting(bool laatBgrZien)
    {
        return OpenTradBegrotingNoException(true, laatBgrZien, string.Empty);
    }

    /// <summary>
    /// Reference open where the caller decides through refer whether the estimate is read-only.
    /// </summary>
    public IBegrotingDb? OpenReferentieBegroting(bool laatBgrZien, bool refer)
    {
        return OpenTradBegrotingNoException(true, laatBgrZien, string.Empty, refer);
    }

    /// <summary>
    /// Reads a FoxPro-based estimate and its measurement data, closes the database, and returns the
    /// in-memory estimate. Both failure cases show a warning with the file name and return null.
    /// </summary>
    public IBegroting? OpenFoxProBegroting(string bestand)
    {
        //Eerst Standaardinstellingen maken
        BrinkDatabaseFoxPro? db = IoC.Resolve<IBrinkDatabaseFactoryFoxPro>().GeefFoxProDatabase(BrinkDatabaseType.FileBased, bestand, true) as BrinkDatabaseFoxPro;
        if (db == null)
        {
            string melding = string.Format(ProjectResources.TRA0135, bestand);
            _client.ToonMelding(melding, EMessageBoxIcon.Warning);
            return null;
        }

        BegrotingFoxPro bgrFox = new BegrotingFoxPro(db);
        if (!bgrFox.Inlezen(true))
        {
            string melding = string.Format(ProjectResources.TRA0136, bestand);
            _client.ToonMelding(melding, EMessageBoxIcon.Warning);
            return null;
        }

        //ook de meetstaten inlezen, je weet immers nooit of het programma gebruikt wordt met er niets ingepropt wordt.
        bgrFox.LeesMeetstaten();
        bgrFox.Sluiten();
        return bgrFox._Begroting;
    }

    /// <summary>
    /// Opens a file-based database, wraps it in an estimate object, reads it and its measurement
    /// data, and returns the in-memory estimate. It returns null with a warning when creating or
    /// reading fails.
    /// </summary>
    public IBegroting? OpenSQLiteBegroting(string bestand)
    {
        var db = IoC.Resolve<IBrinkDatabaseFactory>(BrinkDatabaseType.FileBased).CreateBrinkDatabase(bestand, false);
        IBegrotingDb? bgrSql = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.FileBased).MaakBegrotingNoException(db, null);
        if (bgrSql == null || !bgrSql.Inlezen(true))
        {
            string melding = string.Format(ProjectResources.TRA0136, bestand);
            _client.ToonMelding(melding, EMessageBoxIcon.Warning);
            return null;
        }

        bgrSql.LeesMeetstaten();
        return bgrSql._Begroting;
    }

    /// <summary>
    /// Converts one or more chosen files. A single readable file is opened directly as a new
    /// estimate; several files are each saved through the server save dialog, and the user gets a
    /// count of how many were saved.
    /// </summary>
    public void OpenXtbBestanden()
    {
        try
        {
            using var ofDlg = new OpenFileDialog();
            ofDlg.Title = ProjectResources.TRA0134;
            ofDlg.DefaultExt = "xtb";
            ofDlg.Filter = $"{ProjectResources.XTB_bestanden} (*.xtb)|*.xtb|{ProjectResources.TRXTBF_bestanden} (*.xtbf)|*.xtbf";
            const string registry_dirkey = "XtbPad"; //Xto UI-104996
            string startmap = _lanraVan.GetLocation(ApplicationLocation.StandaardTekstbestanden) ?? string.Empty;

            ofDlg.InitialDirectory = _client.GeefStartPad(registry_dirkey, startmap);
            ofDlg.RestoreDirectory = true;
            ofDlg.Multiselect = true;

            if (ofDlg.ShowDialog(_client.Form) == DialogResult.OK)
            {
                _client.RegistreerStartPad(registry_dirkey, Path.GetDirectoryName(ofDlg.FileName)!);

                string[] bestanden = ofDlg.FileNames;
                string sAantal;
                string? naam = null;
                int opgeslagen = 0;
                foreach (string bestand in bestanden)
                {
                    // Switched off for every file and switched back on in the `finally` block,
                    // also after the early return.
                    _reserveKopieService.IsAan = false;
                    BClient.s_PeriodiekVerversen_IsAan = false;

                    // The ".xtb" extension selects the file-based reader; every other extension,
                    // such as ".xtbf", goes to the FoxPro reader.
                    var bgr = Path.GetExtension(bestand) == ".xtb" ? OpenSQLiteBegroting(bestand) : OpenFoxProBegroting(bestand);
                    if (bgr != null)
                    {
                        if (bestanden.Length == 1)
                        {
                            OpenAlsNieuweTradBegroting(bgr);
                            return;
                        }

                        // naam is shared through ref across the iterations. The first failed save
                        // stops the loop; files that cannot be read are skipped without stopping
                        // it.
                        if (_client.OpslaanNieuwAlsBegrotingServer(bgr, ProjectResources.TRA0137, ref naam))
                        {
                            opgeslagen++;
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                // For example, with three files where the second save fails, opgeslagen = 1 and
                // TRA0139 is shown. Two or more saves show TRA0140 with the count and the last
                // naam.
                switch (opgeslagen)
                {
                    case 0:
                        sAantal = ProjectResources.TRA0138;
                        break;
                    case 1:
                        sAantal = ProjectResources.TRA0139;
                        break;
                    default:
                        sAantal = string.Format(ProjectResources.TRA0140, opgeslagen, naam);
                        break;
                }

                if (!string.IsNullOrEmpty(sAantal))
                {
                    _client.ToonMelding(sAantal, EMessageBoxIcon.Information);
                }
            }
        }
        catch (Exception e)
        {
            _logger.LogExceptionWithMessage(e);
            _client.ToonMenuExceptionMelding(this, e);
        }
        finally
        {
            _reserveKopieService.IsAan = true;
            BClient.s_PeriodiekVerversen_IsAan = true;
        }
    }

    /// <summary>
    /// Lets the user pick a folder, validates it as an import source, then imports it and opens the
    /// result as a new estimate.
    /// </summary>
    public void OpenTechniekNederlandTekst()
    {
        FolderBrowserDialog fbDlg = new FolderBrowserDialog();
        try
        {
            fbDlg.ShowNewFolderButton = false;

            string startmap = _client.LeesWerkLocatie();
            const string registry_dirkey = "ImportUnetoTekstPad"; //Xto UI-104996

            fbDlg.SelectedPath = _client.GeefStartPad(registry_dirkey, startmap);

            // When the remembered folder no longer exists, the dialog starts at the work location,
            // starts browsing from My Computer, and its description names that location.
            if (!Directory.Exists(fbDlg.SelectedPath))
            {
                fbDlg.Description = string.Format(ProjectResources.TRD14, startmap);
                fbDlg.RootFolder = Environment.SpecialFolder.MyComputer;
                fbDlg.SelectedPath = startmap;
            }
            else
            {
                fbDlg.Description = ProjectResources.TRE7116;
            }

            if (fbDlg.ShowDialog(_client.Form) == DialogResult.OK)
            {
                startmap = fbDlg.SelectedPath;
                BstImportUnetoTekst imp = new BstImportUnetoTekst(startmap);
                var mld = imp.Valideer();
                // A validation message stops the import, and the folder is not remembered.
                if (!string.IsNullOrEmpty(mld))
                {
                    _client.ToonMelding(mld);
                    return;
                }

                _client.RegistreerStartPad(registry_dirkey, startmap);
                using (new BZandloper())
                {
                    imp.Importeer();
                    OpenAlsNieuweTradBegroting(imp._Begroting);
                }
            }
        }
        catch (Exception e)
        {
            _logger.LogExceptionWithMessage(e);
            _client.ToonMenuExceptionMelding(this, e);
        }
        finally
        {
            // Disposed in `finally` because the dialog is not created in a `using` block.
            fbDlg?.Dispose();
        }
    }

    /// <summary>
    /// The first character of histnaam is a marker and the rest is the location: for "BC:\x\y.xtb"
    /// the opened name is "C:\x\y.xtb". True is returned when the object could be created, even if
    /// the open itself is refused.
    /// </summary>
    public bool OpenHistorieBegroting(string histnaam, bool alleenLezen)
    {
        if (string.IsNullOrEmpty(histnaam))
        {
            MessageBox.Show(ProjectResources.TRD121911, ProjectResources.TRD121912);
            return false;
        }

        string realnaam = histnaam.Substring(1);
        var resultaat = OpenTradBegroting(realnaam, alleenLezen);

        if (!resultaat.succes)
        {
            MessageBox.Show(string.Format(ProjectResources.TRD121913, realnaam), ProjectResources.TRD121914);
            return false;
        }

        return true;
    }

    /// <summary>
    /// 'B' opens writable and 'R' read-only; any other marker, and an empty name, are ignored. The
    /// result is always true.
    /// </summary>
    public bool OpenHistorieBestand(string naam)
    {
        if (string.IsNullOrEmpty(naam))
        {
            return true;
        }

        switch (naam[0])
        {
            case 'B':
                OpenHistorieBegroting(naam, false);
                break;
            case 'R':
                OpenHistorieBegroting(naam, true);
                break;
        }

        return true;
    }

    /// <summary>
    /// Gives the application name, a space, then the reference or normal open text.
    /// </summary>
    private string GeefTitelBegrotingOpenen(bool referentieBegroting = false)
    {
        string boodschap = referentieBegroting ? ProjectResources.TRreferentiebegroting_openen : ProjectResources.TRbegroting_openen;
        return _applicatie.Naam + BStatics.c_Spatie + boodschap;
    }

    /// <summary>
    /// Runs the checks in order: an outdated estimate requested read-only is refused, then
    /// KanOpenen is asked, then unknown and damaged states are refused. A file that is only
    /// available read-only is first offered for release, and otherwise offered as a read-only open.
    /// </summary>
    private bool KanBegrotingGeopend(IBegrotingDb begrotingDb, ref EBestandMode mode)
    {
        // Shows the location and the reason, refreshes the overview for this estimate, and yields
        // false so it can be returned directly.
        bool KanNietOpenen(string melding)
        {
            MessageBox.Show(begrotingDb.GeefLocatie() + Environment.NewLine + Environment.NewLine + melding, GeefTitelBegrotingOpenen(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            _client.VerversBeheer(begrotingDb);
            return false;
        }

        if (begrotingDb._Verouderd && (mode & EBestandMode.AlleenLezen) != 0)
        {
            MessageBoxIcon mbIcon = MessageBoxIcon.Exclamation;
            MessageBox.Show(ProjectResources.TRD121915, ProjectResources.TRD121916, MessageBoxButtons.OK, mbIcon);
            return false;
        }

        // The status is reset before KanOpenen is asked and before _Onbekend and _Verstoord are
        // read.
        begrotingDb.ResetDbStatus();

        BestandOpenenWelNietMogelijk r = begrotingDb.KanOpenen(false);
        if (!r.KanOpenen)
        {
            return KanNietOpenen(r.Melding);
        }

        if (begrotingDb._Onbekend)
        {
            return KanNietOpenen(string.Format(ProjectResources.TRD121917, Environment.NewLine));
        }

        if (begrotingDb._Verstoord)
        {
            return KanNietOpenen(ProjectResources.TRD121918);
        }

        // Open as-is when the file is not limited to read-only, or when the caller already asked
        // for read-only.
        if (!r.AlleenLezen || (mode & EBestandMode.AlleenLezen) != 0)
        {
            return true;
        }

        // reguliere begroting, maar in alleenlezen-mode
        if (BegrotingVrijgeven(r, begrotingDb))
        {
            return true;
        }

        // reguliere begroting, maar in alleenlezen-mode, bestand heeft checkout
        if (MessageBox.Show(r.Melding + Environment.NewLine + ProjectResources.TRD12192,
                begrotingDb.GeefLocatie(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
            return false;
        }

        // After the user accepts, both the mode (through ref) and the object are set read-only.
        // The central open then sees equal states and does not reload.
        mode |= EBestandMode.AlleenLezen;
        begrotingDb._AlleenLezen = true;
        return true;
    }

    /// <summary>
    /// Returns true only when the user agrees and the release succeeds. When release is not
    /// possible, an empty message is filled with BRB0457 plus a period, so the later read-only
    /// question has text.
    /// </summary>
    private bool BegrotingVrijgeven(BestandOpenenWelNietMogelijk mogelijk, IBegrotingDb begrotingDb)
    {
        if (!mogelijk.KanVrijgeven)
        {
            if (string.IsNullOrEmpty(mogelijk.Melding))
            {
                mogelijk.Melding = ProjectResources.BRB0457 + ".";
            }

            return false;
        }

        // The estimate is expected to be loaded here; its name appears in the release question.
        IBegroting bgr = begrotingDb._Begroting!;
        if (MessageBox.Show(string.Format(ProjectResources.TRE7110, bgr._Naam),
                ProjectResources.TRE7111, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
        {
            return false;
        }

        // True is returned only when the release succeeds; a successful release also refreshes
        // the overview.
        if (_asyncHelper.RunSync(begrotingDb.Vrijgeven))
        {
            _client.VerversBeheer(begrotingDb);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Only for a raw framework-agreement estimate: copies the stored amounts RAWSUBTOTAAL and
    /// RAWALTSUBTOTAAL into the raw info. A missing entry leaves the current value as it is.
    /// </summary>
    private static void BerekeningTbvRaamovereenkomst(IBegroting bgr) // UI-160747
    {
        if (bgr._RawInfo.RawIsRaamovereenkomst())
        {
            BBegrotingsGegeven cRawSubtotaal = bgr._Bgv.GeefBegrotingsGegeven("RAWSUBTOTAAL");
            if (cRawSubtotaal != null)
            {
                bgr._RawInfo._RawSubtotaal = cRawSubtotaal.GeefBedragWaarde();
            }

            cRawSubtotaal = bgr._Bgv.GeefBegrotingsGegeven("RAWALTSUBTOTAAL");
            if (cRawSubtotaal != null)
            {
                bgr._RawInfo._RawAltSubtotaal = cRawSubtotaal.GeefBedragWaarde();
            }
        }
    }

    /// <summary>
    /// An empty file licence, or one containing "0", always passes. Otherwise the digits "1", "2"
    /// and "3" must appear in both strings. For example, file "23" with module "2" passes; file "1"
    /// with module "3" shows a warning and returns false.
    /// </summary>
    private bool ControleerBestandlicentie(IBegroting bgr)
    {
        string definitieBestandLicentie = bgr._BestandLicentie;

        if (string.IsNullOrEmpty(definitieBestandLicentie) || definitieBestandLicentie.Contains("0"))
        {
            return true;
        }

        string huidigeLicentie = _brinkSwbBeheer.LeesModule();
        if ((huidigeLicentie.Contains("1") && definitieBestandLicentie.Contains("1")) ||
            (huidigeLicentie.Contains("2") && definitieBestandLicentie.Contains("2")) ||
            (huidigeLicentie.Contains("3") && definitieBestandLicentie.Contains("3")))
        {
            return true;
        }

        MessageBox.Show(ProjectResources.TRMetLicentieKanBestandNietOpenen, ProjectResources.TROpenenBestand, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return false;
    }

    /// <summary>
    /// The form's docking layout is loaded through a manager made for this form.
    /// </summary>
    private static void LoadDocking(IDockableForm form)
    {
        var dockManagerBeheer = new DockManagerBeheer(form);
        dockManagerBeheer.LoadDocking();
    }

    /// <summary>
    /// The key is "RefPad", or "RefPadMSSQL" on SQL Server, so each storage kind remembers its own
    /// folder. Item2 is the configured reference estimates location.
    /// </summary>
    private Tuple<string, string> GeefReferentieStartPad(bool isSqlServer)
    {
        string registry_dirkey = "RefPad";
        string startmap = _lanraVan.GetLocation(ApplicationLocation.Referentiebegrotingen);
        if (isSqlServer)
        {
            registry_dirkey += "MSSQL";
        }

        return Tuple.Create(registry_dirkey, startmap);
    }

    /// <summary>
    /// The key is "BgrPad", or "BgrPadMSSQL" on SQL Server. Item2 is the configured estimates
    /// location.
    /// </summary>
    private Tuple<string, string> GeefBegrotingStartPad(bool isSqlServer)
    {
        string registry_dirkey = "BgrPad";
        string startmap = _lanraVan.GetLocation(ApplicationLocation.Begrotingen);
        if (isSqlServer)
        {
            registry_dirkey += "MSSQL";
        }

        return Tuple.Create(registry_dirkey, startmap);
    }

    /// <summary>
    /// Builds the same key and location pair as GeefReferentieStartPad; OpenTradBegroting uses this
    /// one for reference estimates.
    /// </summary>
    private Tuple<string, string> GeefReferentieStartPadNoException(bool isSqlServer)
    {
        string registry_dirkey = "RefPad";
        string startmap = _lanraVan.GetLocation(ApplicationLocation.Referentiebegrotingen);
        if (isSqlServer)
        {
            registry_dirkey += "MSSQL";
        }

        return Tuple.Create(registry_dirkey, startmap);
    }

    /// <summary>
    /// Builds the same key and location pair as GeefBegrotingStartPad; OpenTradBegroting uses this
    /// one for normal estimates.
    /// </summary>
    private Tuple<string, string> GeefBegrotingStartPadNoException(bool isSqlServer)
    {
        string registry_dirkey = "BgrPad";
        string startmap = _lanraVan.GetLocation(ApplicationLocation.Begrotingen);
        if (isSqlServer)
        {
            registry_dirkey += "MSSQL";
        }

        return Tuple.Create(registry_dirkey, startmap);
    }
}
