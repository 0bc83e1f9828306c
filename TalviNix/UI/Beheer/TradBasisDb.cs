/*
 * Creates new budget databases, with or without a base template. When no budget is supplied, the
 * first MaakNieuweBegroting overload looks for templates in the configured Basisbegrotingen
 * location. It takes a single template directly or lets the user pick one of several; the other
 * overloads pass a given file or skip the template. MaakBegroting then either copies the template
 * to a temporary file and opens it writable, or builds an empty budget and saves it as new.
 * Problems are shown to the user and reported to the caller as null.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Business.Interfaces;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data;
using TalviNix.Data.Exceptions;
using TalviNix.Data.FoxPro;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Programma;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Beheer
{
    public class TradBasisDb : ITradBasisDb
    {
        private readonly IBegrotingFactory _begrotingFactory = IoC.Resolve<IBegrotingFactory>();
        private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
        private readonly ITradClient _client = IoC.Resolve<ITradClient>();
        private readonly ILogger<BTradBasis> _logger = IoC.ResolveLogger<BTradBasis>();

        public IBegrotingDb MaakNieuweBegroting(IBegroting begroting)
        {
            string basisBgrSjabloon = null;

            // Templates are only looked up when no budget is given. With a budget, the template
            // stays null and MaakBegroting builds an empty database for it.
            if (begroting == null)
            {
                IDirectoryLijst lijst = null;
                var locatie = _lanraVan.GetLocation(Configuratie.Enums.ApplicationLocation.Basisbegrotingen) ?? string.Empty;
                try
                {
                    lijst = new BegrotingenLijst(locatie, EMapContext.Begroting, "*");
                    lijst.Verversen();
                }
                catch (DbException exception)
                {
                    // Only a missing directory stops the method; other database errors are logged
                    // and the flow continues.
                    _logger.LogExceptionWithMessage(exception);
                    if (exception is DirectoryBestaatNietException)
                    {
                        _client.ToonMelding(exception.Message + ": " + locatie);
                        return null;
                    }
                }

                var isGeautoriseerd = IoC.Resolve<IMap>(Configuratie.ConfiguratieHelper.DefaultDatabaseType).IsGebruikerGeautoriseerdVoorMap(locatie, EMapContext.Begroting);
                if (isGeautoriseerd)
                {
                    // With no templates found, basisBgrSjabloon stays null, which gives an empty
                    // budget. A single template is used without asking.
                    if (lijst.Aantal() == 1)
                    {
                        basisBgrSjabloon = lijst.Locatie(0);
                    }
                    else if (lijst.Aantal() > 1)
                    {
                        using (var dlg = new BasisSjablonenDlg(locatie, typeof(BegrotingDb)))
                        {
                            dlg._BestandenLijst = lijst;
                            var resultaat = dlg.ShowDialog();
                            if (resultaat == DialogResult.OK) 
                            {
                                basisBgrSjabloon = dlg._GeselecteerdBestand;
                            }
                            // Cancelling the selection dialog aborts creation with null.
                            if (resultaat != DialogResult.OK) 
                                return null;
                            }
                    }
                }
                else
                {
                    // When the user is not authorised for the folder, a message is shown, but
                    // creation still goes on without a template.
                    var map = BrinkDirectory.MapContextAlsTitel(EMapContext.Begroting);
                    var formatString = ProjectResources.TRA0032;
                    var message = string.Format(formatString, map, locatie);
                    message += Environment.NewLine + ProjectResources.TRE7112;
                    _client.ToonMelding(message);
                }
            }
            var nieuweBegroting = MaakBegroting(basisBgrSjabloon, begroting);
            return nieuweBegroting;
        }


        public IBegrotingDb MaakNieuweBegroting(IBegroting begroting, string bestandsnaam)
        {
            var nieuweBegroting = MaakBegroting(bestandsnaam, begroting);
            return nieuweBegroting;
        }

        public IBegrotingDb MaakNieuweBegroting(IBegroting begroting, bool standaardSjabloon)
        {
            // With standaardSjabloon set, the template search is skipped and an empty budget is
            // built.
            if (!standaardSjabloon)
            {
                return MaakNieuweBegroting(begroting);
            }
            var nieuweBegroting = MaakBegroting(null, begroting);
            return nieuweBegroting;
        }

        private IBegrotingDb MaakBegroting(string basisBgr, IBegroting begroting)
        {
            var map = IoC.Resolve<IMap>(Configuratie.ConfiguratieHelper.DefaultDatabaseType);
            string fileName;
            // The temporary file name depends on the database type: .xtbf for SQL Server, no
            // extension for None and .xtb for file-based. Any other type throws
            // ArgumentOutOfRangeException.
            switch (Configuratie.ConfiguratieHelper.DefaultDatabaseType)
            {
                case BrinkDatabaseType.MicrosoftSqlServer:
                    fileName = ProjectResources.TRBegroting + ".xtbf";
                    break;

                case BrinkDatabaseType.None:
                    fileName = ProjectResources.TRBegroting;
                    break;

                case BrinkDatabaseType.FileBased:
                    // The extension check ignores case, so Sjabloon.XTBF is converted too; other
                    // extensions are used unchanged.
                    if (!String.IsNullOrEmpty(basisBgr) && Path.GetExtension(basisBgr).Equals(".xtbf", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // MAKE SURE THE TEMPLATE IS A FOXPRO TEMPLATE
                        basisBgr = ConvertBasisBegroting(basisBgr);
                    }
                    fileName = ProjectResources.TRBegroting + ".xtb";
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            var tijdelijkBasisBgr = map.MaakTijdelijkBestand(fileName);
            IBegrotingDb db;
            if (basisBgr != null)
            {
                // The template is copied to the temporary file first. The budget that is opened
                // and has its read-only flag cleared is therefore the copy, not the template file.
                map.DocumentKopieer(basisBgr, tijdelijkBasisBgr, overschrijf: true);
                db = _begrotingFactory.GeefBegrotingNoException(tijdelijkBasisBgr, false, out _);
                if (db != null)
                    db.ZetAlleenLezen(false);
            }
            else
            {
                // we hebben een nieuwe begroting zonder sjabloon
                var slashPos = tijdelijkBasisBgr.LastIndexOf(Path.DirectorySeparatorChar);
                // The temporary path is split into folder and name, and the name is cut at its
                // first dot. With separator \, C:\T\Begroting.xtb gives folder C:\T and name
                // Begroting. The path must contain a separator, since a slashPos of -1 makes
                // Substring(0, -1) throw.
                var map1 = tijdelijkBasisBgr.Substring(0, slashPos);
                var name = tijdelijkBasisBgr.Substring(slashPos + 1, tijdelijkBasisBgr.Length - slashPos - 1);
                var dotPos = name.IndexOf('.');
                if (dotPos > -1)
                    name = name.Substring(0, dotPos);

                // Without a supplied budget, a fresh one is made with the standard base currency.
                // A supplied budget is renamed to the temporary file's name.
                if (begroting == null)
                    begroting = new BBegroting(name, basisValuta: BBegroting.GeefStdBasisValuta(), new BegrotingMaxIdBepaler());
                else
                    begroting._Naam = name;
                
                db = IoC.Resolve<IBegrotingDbFactory>(Configuratie.ConfiguratieHelper.DefaultDatabaseType).MaakBegroting(begroting, map1);
                
                string bestaatAl = null;
                try
                {
                    // Any failure while saving the new budget, whether a BlException or another
                    // exception, is logged and shown in a message box, and ends in a null result.
                    db.OpslaanNieuw();
                }
                catch (TalviNix.BL.Exceptions.BlException e)
                {
                    _logger.LogExceptionWithMessage(e);
                    bestaatAl = e.Message;
                }
                catch (Exception exception)
                {
                    _logger.LogExceptionWithMessage(exception);
                    bestaatAl = exception.Message;
                }

                if (bestaatAl != null)
                {
                    MessageBox.Show(
                        ProjectResources.TRD1214 + BStatics.c_Spatie + bestaatAl,
                        ProjectResources.TRD1215,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return null;
                }
            }

            return db;
        }

        /// <summary>
        /// Lists budgets in the template's folder that match its file title, converts the first
        /// FoxPro one to the file-based type and returns the converted database's full path. A path
        /// without a directory part is returned unchanged. First throws InvalidOperationException
        /// when no FoxPro budget is listed.
        /// </summary>
        private static string ConvertBasisBegroting(string basisBgr)
        {
            var dir = Path.GetDirectoryName(basisBgr);
            if (dir is null) 
                return basisBgr;

            var title = Path.GetFileNameWithoutExtension(basisBgr);

            var lijst = new BegrotingenLijst(dir, EMapContext.Begroting, title);
            if (lijst is null)
                return basisBgr;
            
            lijst.Verversen();

            var convertedBegroting = lijst.Begrotingen.First(static b => b is BegrotingFoxPro).ConvertToDatabaseType(BrinkDatabaseType.FileBased);

            return Path.Combine(convertedBegroting.TradDatabase._Locatie, convertedBegroting.TradDatabase.DatabaseName);
        }
    }
}
