/*
 * Exports a budget to an XML file the user picks. It first saves any pending cell edit unless the
 * budget is read-only, then offers a save dialog with two filter entries. It remembers the chosen
 * folder, loads the measurement sheets and writes the budget through an indented writer. It warns
 * afterwards if the sheets had errors. Any exception is logged and shown, and the finally block
 * closes the writer whether or not writing succeeded.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Begroting
{
    public class TradExportXML : ITradExportXML
    {
        /// <summary>
        /// Services are resolved from the container once per instance, when the object is
        /// constructed.
        /// </summary>
        private readonly IApplicatie _applicatie = IoC.Resolve<IApplicatie>();
        private readonly ITradClient _client = IoC.Resolve<ITradClient>();
        private readonly ILogger<TradExportXML> _logger = IoC.ResolveLogger<TradExportXML>();
        private readonly IBStatics _statics = IoC.Resolve<IBStatics>();

        public void VoerMenukeuzeUit(BTradRefChild tradrefChild, IBegrotingDb begrotingDb, string startPad)
        {
            // Declared outside the try so the finally block can close it even when writing throws.
            XmlTextWriter writer = null;

            try
            {
                // Skipping the save for read-only budgets avoids writing back a cell that cannot
                // be edited.
                if (!tradrefChild._BegrotingUi._AlleenLezen)
                {
                    tradrefChild.BewaarCel();
                }
                // The suggested file name is the budget name plus the extension, so a budget named
                // "Plan" suggests "Plan.xml".
                var initBestand = string.Format("{0}.xml", begrotingDb._Begroting._Naam);

                // Het XML-bestand.
                var extensieXml = "(*.xml)|*.xml";

                // Een beschrijving voor het type bestand.
                var beschrijvingStr1 = _statics.InitCap(ProjectResources.TRXML_bestand);

                var naamAppl = _applicatie.Naam;

                var tweedeVersie = ProjectResources.TRVoorgaandeVersieApplicatie;
                var filterStr = string.Format("{0} {1} {2}", naamAppl, beschrijvingStr1, extensieXml);
                // Each filter entry is a display text and a pattern separated by a pipe, so the
                // result is "App Desc (*.xml)|*.xml|App Prev Desc (*.xml)|*.xml", which gives two
                // selectable entries.
                filterStr += string.Format("|{0} {1} {2} {3}", naamAppl, tweedeVersie, beschrijvingStr1, extensieXml);

                using (var dialoogBestand = new SaveFileDialog())
                {
                    dialoogBestand.Title = ProjectResources.TRA0094;
                    dialoogBestand.InitialDirectory = startPad;
                    dialoogBestand.FileName = initBestand;
                    dialoogBestand.Filter = filterStr;
                    // FilterIndex is 1-based, so 1 selects the first entry, the current-version
                    // format.
                    dialoogBestand.FilterIndex = 1;
                    dialoogBestand.OverwritePrompt = true;

                    // Gebruiker laten kiezen en geselecteerd bestand benoemen.
                    if (dialoogBestand.ShowDialog(tradrefChild) != DialogResult.OK)
                    {
                        // Cancelling returns before anything is created; the writer stays null, so
                        // the finally block does nothing.
                        return;
                    }

                    int exportMode = 16;
                    // The first filter entry passes 17 to SchrijfXml; the second entry passes 16.
                    int streepjesBepaling = (dialoogBestand.FilterIndex == 1) ? 17 : exportMode;
                    _client.RegistreerStartPad("XmlPadXtbf", System.IO.Path.GetDirectoryName(dialoogBestand.FileName));
                    using (var zandloper = new BZandloper())
                    {
                        var btBestand = dialoogBestand.FileName;
                        // The sheets are read before writing, so the error flag checked after the
                        // write reflects this read.
                        begrotingDb.LeesMeetstaten();

                        var begroting = begrotingDb._Begroting;
                        // The writer is assigned to the outer variable so it is closed in finally
                        // even if SchrijfXml throws.
                        writer = XMLEncoding.XmlTextWriter1252(btBestand);
                        writer.Formatting = Formatting.Indented;

                        begroting._Bbd.BgrBladGewijzigd();

                        begroting.SchrijfXml(
                            writer,
                            EBgrXmlMode.Niet,
                            streepjesBepaling,
                            true,
                            begroting._KostenbestandEigenschappenNieuwbouw,
                            begroting._KostenbestandEigenschappenOnderhoud,
                            BBrinkKostenbestandEigenschappen._sDefaultOnderhoudcodeKolom
                        );

                        // The warning is shown only after the file has been written, so an export
                        // with sheet errors still produces a file.
                        if (begrotingDb._HeeftMeetstaatFouten)
                        {
                            tradrefChild.ToonMeldingStr(ProjectResources.BRA009);
                        }
                    }
                }

                return;
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                // The error is reported to the user instead of being rethrown, so the menu action
                // never fails outward.
                _client.ToonMenuExceptionMelding(ProjectResources.TRD12199, ex);
            }
            finally
            {
                // The writer is flushed and closed only when it exists and is not already closed.
                if (writer != null && writer.WriteState != WriteState.Closed)
                {
                    writer.Flush();
                    writer.Close();
                }
            }
        }
    }
}
