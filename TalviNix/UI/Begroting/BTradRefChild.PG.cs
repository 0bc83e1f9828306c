/*
 * Provides the menu handlers of the estimate child window that save or export the current estimate
 * in other forms. The forms are a bruto estimate, CUF XML, a copy with its currency reworked, a
 * copy without production factor, a new estimate and a trad2main XML round trip. The two copy
 * handlers share one path: they copy the estimate, transform the copy, pick a target from
 * ConfiguratieHelper.DefaultDatabaseType (a file chosen through dialogs, or a server location),
 * open the result through _openBestandService and close this window if it opened. The trad2main
 * handler builds XML from structure lines, sends it to _rapportService, enriches the reply with
 * values from the estimate and saves it to a chosen file. Every handler except TradXmlExportClick
 * catches exceptions, logs them and reports them through _client.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using TalviNix.BL;
using static TalviNix.BL.BTradBewerk;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Extensions;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Begroting.Dialogs;
using TalviNix.UI.Brink;
using TalviNix.UI.Modulen.Onderhoud;
using TalviNix.UI.Programma;
using TalviNix.UI.Programma.Services;
using TalviNix.UI.Programma.Systeem;
using TalviNix.UI.Programma.Systeem.HelperClasses.ErpIntegratie;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabbedMdi;

using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Begroting
{
    public partial class BTradRefChild : BGridChild, IBTradRefChild
    {
        /// <summary>
        /// Saves the estimate as a bruto estimate after a chain of checks that runs in order, where
        /// the first blocking check ends the method without saving.
        /// </summary>
        internal void CmBstOpaBrutoBegrotingClick(object sender, bool isHetEenDemoVersie) {
            try {
                // In the demo version the method returns silently, with no message.
                if (isHetEenDemoVersie)
                    return;
                if (this.HeeftMeerdereValuta())
                    return;
                if (this.PassieveRegelsMetVzp())
                    return;
                if (this.RawBegrotingMetBrutoVzpInRawStaart())
                    return;
                // Unlike the checks above, which stop on true, ControleerOudeBgr stops the method
                // when it returns false.
                if (!this.ControleerOudeBgr(sender))
                    return;
                var begroting = this.m_BegrotingUi._Begroting;
                // Missing collection posts in the tail section block the conversion; the message
                // is three resource texts, with an empty line before the action text TRA0069.
                if (begroting._Bbd.OntbrekendeVerzamelPostenInDeStaartSectie(begroting._REl, true, true)) {
                    string sMelding = ProjectResources.TRA0078;
                    sMelding += Environment.NewLine + ProjectResources.TRA0079;
                    sMelding += Environment.NewLine + Environment.NewLine + ProjectResources.TRA0069;
                    this.ToonMeldingStr(sMelding);
                    return;
                }

                // Blocks the conversion when estimate-post sections are in use; the message shares
                // its action text TRA0069 with the other blocking messages.
                if (this.KanNietOmgezetWordenNaarBruto(begroting)) {
                    string sActie = ProjectResources.TRA0069;
                    this.MeldKanNietVerwerktWordenAlsBruto(ProjectResources.TRA0068, sActie);
                    return;
                }

                if (this.BtwBegrotingMetOpslagInStaart(false))
                    return;
                // Blocks only when netto labour and netto total are both exactly zero; for
                // example, Arbeid 0 with Totaal 150 passes on.
                var xto = this.m_BegrotingUi._Begroting._XtoKst;
                double variabo = xto[EXto.Netto, EKst.Arbeid].Waarde;
                double vasto = xto[EXto.Netto, EKst.Totaal].Waarde;
                if (variabo == 0 && vasto == 0) {// geen netto lonen
                    string sMelding = ProjectResources.TRA0070 + Environment.NewLine + ProjectResources.TRA0069;
                    this.ToonMeldingStr(sMelding);
                    return;
                }
                // This rounding message is informational only: it does not return, so saving
                // continues after the user closes it.
                if (begroting._AfgerondRekenen._Afronden || begroting._AfgerondRekenen._THE) {
                    string sMelding = ProjectResources.TRA0080 + Environment.NewLine + ProjectResources.TRA0081;
                    this.ToonMeldingStr(sMelding);
                }
                // This is the last blocking check; after it, only the dialog can still cancel the
                // save.
                if (this.BrutoBegrotingZonderNettoKostenpost(begroting))
                    return;
                // Sluiten is false, so this window stays open after saving; PrijzenAanpassen is
                // copied from the dialog, and Cancel ends the method without saving.
                var bgrOpslaan = new BgrOpslaan { Mode = EBgrOpslaan.Bruto, Sluiten = false };
                using (var dialog = new BOpslaanalsBrutobegrotingDlg()) {
                    if (dialog.ShowDialog(this) == DialogResult.Cancel)
                        return;
                    bgrOpslaan.PrijzenAanpassen = dialog._PrijzenAanpassen;
                }
                // The hourglass object covers the save, the full refresh and the title update, and
                // it is disposed at the end of the using block even when one of them throws.
                using (var wacht = new BZandloper()) {
                    this.OpslaanAlsBegroting(ProjectResources.TRA0071, bgrOpslaan);
                    this.Verversen(ETeVerversen.Alles);
                    this.ToonTitel();
                }
            } catch (Exception ex) {
                this._logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Returns true only when both conditions hold; for example, with _Bbd_BgrPostToepassen
        /// false the conversion is allowed even if sections exist.
        /// </summary>
        private bool KanNietOmgezetWordenNaarBruto(IBegroting begroting)
        {
            return begroting._Bbd_BgrPostToepassen && begroting._Bbd.GebruiktBegrotingspostSecties();
        }

        /// <summary>
        /// Lays out the message as header TRA0067, the error line, an empty line, then the action
        /// text.
        /// </summary>
        private void MeldKanNietVerwerktWordenAlsBruto(string fout, string actie)
        {
            string sMelding = ProjectResources.TRA0067 + Environment.NewLine + fout + Environment.NewLine + Environment.NewLine + actie;
            this.ToonMeldingStr(sMelding);
        }

        /// <summary>
        /// Saves the estimate as CUF XML through OpslaanAlsCufXml; in demo mode it returns
        /// silently.
        /// </summary>
        internal void CmBstOpaCufXmlClick(object sender, bool isHetEenDemoVersie) {
            try {
                if (isHetEenDemoVersie)
                    return;
                this.OpslaanAlsCufXml();
            } catch (Exception ex) {
                this._logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Saves a copy of the estimate whose currency has been reworked, and opens that copy in
        /// place of this window; the open estimate itself is only read.
        /// </summary>
        internal void CmBstOpaBegrotingValuta(object sender, bool isHetEenDemoVersie) {
            try {
                if (isHetEenDemoVersie)
                    return;
                IBegroting begroting = _BegrotingUi._Begroting;

                // Als er nog een Word document open is op dit moment, dan toon een melding en stop de opslaan als
                // beveiliging tegen het 'hang'-position
                if (begroting.DocumentenGeopend()) {
                    System.Windows.Forms.MessageBox.Show(ProjectResources.WordDocumentenOpen, ProjectResources.BegrotingOpslaanZonderValuta, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // A null copy ends the method without any message.
                IBegroting begr2 = BBegroting.MaakKopie(begroting);
                if (begr2 == null)
                    return;
                // Both currency steps act on the copy only: WijzigValuta is called with the copy's
                // own _VltId, and ValutaOpschonen runs afterwards.
                begr2.WijzigValuta(begr2._VltId, true);
                begr2.ValutaOpschonen();
                IBegrotingDb begrDB = null;
                // Only the file-based and SQL Server types are handled; any other type leaves
                // begrDB null, so the method returns after the switch.
                switch (ConfiguratieHelper.DefaultDatabaseType) {
                case TalviNix.Interfaces.BrinkDatabaseType.FileBased: {
                        // A null location becomes an empty string; Directory.Exists then returns
                        // false for it, so the folder dialog is shown.
                        string location = this._lanraVan.GetLocation(Configuratie.Enums.ApplicationLocation.Begrotingen) ?? string.Empty;
                        // alleen als het pad nog niet bestaat. Dit kan wel voorkomen omdat er een default lokale berekening wordt getoond met een pad dat niet bestaat.
                        if (!Directory.Exists(location)) {
                            using (System.Windows.Forms.FolderBrowserDialog folderDlg = new FolderBrowserDialog()) {
                                folderDlg.Description = string.Format(ProjectResources.TRC14, location);
                                folderDlg.RootFolder = System.Environment.SpecialFolder.MyComputer;
                                folderDlg.SelectedPath = location;
                                if (folderDlg.ShowDialog(this) != DialogResult.OK)
                                    return;
                                location = folderDlg.SelectedPath;
                            }
                        }
                        string sFileName = string.Empty;
                        // location is set to null before the save dialog opens, so a cancelled
                        // dialog leaves it null and the save below is skipped.
                        using (System.Windows.Forms.SaveFileDialog saveDlg = new SaveFileDialog() { InitialDirectory = location, Title = ProjectResources.TRA0094, FileName = $"{begr2._Naam}.xtb", AddExtension = true, CheckPathExists = true, DefaultExt = "xtb", Filter = "Begroting (*.xtb)|*.xtb", RestoreDirectory = true }) {
                            location = null;
                            if (saveDlg.ShowDialog(this) == DialogResult.OK) {
                                // An existing file at the chosen path is deleted before the new
                                // estimate is written there.
                                if (System.IO.File.Exists(saveDlg.FileName))
                                    System.IO.File.Delete(saveDlg.FileName);
                                location = Path.GetDirectoryName(saveDlg.FileName);
                                sFileName = Path.GetFileNameWithoutExtension(saveDlg.FileName);
                            }
                        }
                        if (!string.IsNullOrEmpty(location)) {
                            // The estimate takes its name from the chosen file name; for example,
                            // C:\B\Project.xtb gives location C:\B and name Project.
                            begr2._Naam = sFileName;
                            // The factory for the current database type builds the storage object
                            // for the copy at that location, which is then saved as new.
                            begrDB = IoC.Resolve<IBegrotingDbFactory>(ConfiguratieHelper.DefaultDatabaseType).MaakBegroting(begr2, location);
                            if (begrDB != null)
                                begrDB.OpslaanAls(true);
                            // Closed with its lock, as a new estimate is before it opens.
                            begrDB?.Sluiten();
                        }
                        break;
                    }
                // The server target is chosen through a dialog that supplies both the location and
                // the new name of the copy.
                case TalviNix.Interfaces.BrinkDatabaseType.MicrosoftSqlServer: {
                        string locatie;
                        // DefaultDatabaseType is set again to SQL Server, the same value that
                        // selected this case.
                        ConfiguratieHelper.DefaultDatabaseType = TalviNix.Interfaces.BrinkDatabaseType.MicrosoftSqlServer;
                        using (BServerMapBgrDlgMetIcon serverMapBgrDlg = _client.GeefServerMapDlg(string.Empty)) {
                            serverMapBgrDlg._Title = ProjectResources.TRA0133;
                            if (serverMapBgrDlg.ShowDialog(this) != DialogResult.OK)
                                return;
                            locatie = serverMapBgrDlg._Locatie;
                            begr2._Naam = serverMapBgrDlg._Naam;
                        }
                        // Documents of the current estimate's database are copied into the new
                        // server estimate; unlike the file branch, nothing is saved or closed
                        // here.
                        BegrotingMSSQLServer serverBegroting = new BegrotingMSSQLServer(begr2, locatie);
                        serverBegroting.KopieerBegrotingDocumenten(_BegrotingUi._BegrotingDb);
                        begrDB = serverBegroting;
                        break;
                    }
                }
                // A null begrDB here means the user cancelled the save dialog, the factory
                // returned nothing, or the database type has no case.
                if (begrDB == null)
                    return;
                // The copy is marked as unchanged before it is opened; this window closes only
                // when OpenTradBegroting reports success.
                begr2.ZetMutatiestatusOngewijzigd();
                if (_openBestandService.OpenTradBegroting(ref begrDB, EBestandMode.Normaal, true))
                    Close();
            } catch (Exception ex) {
                this._logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Follows the same save path as the currency handler, but the copy is first turned into an
        /// estimate without production factor.
        /// </summary>
        internal void CmBstOpaBegrotingZonderProd(bool isHetEenDemoVersie) {
            try {
                if (isHetEenDemoVersie)
                    return;
                IBegroting begroting = _BegrotingUi._Begroting;

                // Als er nog een Word document open is op dit moment, dan toon een melding en stop de opslaan als
                // beveiliging tegen het 'hang'-position
                if (begroting.DocumentenGeopend()) {
                    System.Windows.Forms.MessageBox.Show(ProjectResources.WordDocumentenOpen, ProjectResources.TRC9113197, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The estimate is copied first, so the factory below only ever receives the copy.
                IBegroting begr2 = BBegroting.MaakKopie(begroting);
                if (begr2 == null)
                    return;

                // The factory may return another object than the copy; from here on only
                // begrZonderProd is named, saved and opened.
                IBegroting? begrZonderProd = new BBegrotingZonderProductieFactor().MaakBegroting(begr2);
                // A null factory result shows the TRC9113196 warning, formatted with a line break,
                // under the title TRC9113197.
                if (begrZonderProd == null) {
                    System.Windows.Forms.MessageBox.Show(string.Format(ProjectResources.TRC9113196, Environment.NewLine), ProjectResources.TRC9113197, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                IBegrotingDb begrDB = null;
                switch (ConfiguratieHelper.DefaultDatabaseType) {
                case TalviNix.Interfaces.BrinkDatabaseType.FileBased: {
                        string location = this._lanraVan.GetLocation(Configuratie.Enums.ApplicationLocation.Begrotingen) ?? string.Empty;
                        // alleen als het pad nog niet bestaat. Dit kan wel voorkomen omdat er een default lokale berekening wordt getoond met een pad dat niet bestaat.
                        if (!Directory.Exists(location)) {
                            using (System.Windows.Forms.FolderBrowserDialog folderDlg = new FolderBrowserDialog()) {
                                folderDlg.Description = string.Format(ProjectResources.TRD14, location);
                                folderDlg.RootFolder = System.Environment.SpecialFolder.MyComputer;
                                folderDlg.SelectedPath = location;
                                if (folderDlg.ShowDialog(this) != DialogResult.OK)
                                    return;
                                location = folderDlg.SelectedPath;
                            }
                        }
                        string sFileName = string.Empty;
                        // The file name is proposed from the transformed estimate's name, which
                        // can differ from the name of the original.
                        using (System.Windows.Forms.SaveFileDialog saveDlg = new SaveFileDialog() { InitialDirectory = location, Title = ProjectResources.TRA0094, FileName = $"{begrZonderProd._Naam}.xtb", AddExtension = true, CheckPathExists = true, DefaultExt = "xtb", Filter = "Begroting (*.xtb)|*.xtb", RestoreDirectory = true }) {
                            location = null;
                            if (saveDlg.ShowDialog(this) == DialogResult.OK) {
                                if (System.IO.File.Exists(saveDlg.FileName))
                                    System.IO.File.Delete(saveDlg.FileName);
                                location = Path.GetDirectoryName(saveDlg.FileName);
                                sFileName = Path.GetFileNameWithoutExtension(saveDlg.FileName);
                            }
                        }
                        if (!string.IsNullOrEmpty(location)) {
                            begrZonderProd._Naam = sFileName;
                            // The transformed estimate, not the plain copy, is handed to the
                            // factory and saved.
                            begrDB = IoC.Resolve<IBegrotingDbFactory>(ConfiguratieHelper.DefaultDatabaseType).MaakBegroting(begrZonderProd, location);
                            if (begrDB != null)
                                begrDB.OpslaanAls(true);
                            // Closed with its lock, as a new estimate is before it opens.
                            begrDB?.Sluiten();
                        }
                        break;
                    }
                case TalviNix.Interfaces.BrinkDatabaseType.MicrosoftSqlServer: {
                        string locatie;
                        ConfiguratieHelper.DefaultDatabaseType = TalviNix.Interfaces.BrinkDatabaseType.MicrosoftSqlServer;
                        using (BServerMapBgrDlgMetIcon serverMapBgrDlg = _client.GeefServerMapDlg(string.Empty)) {
                            serverMapBgrDlg._Title = ProjectResources.TRA0133;
                            if (serverMapBgrDlg.ShowDialog(this) != DialogResult.OK)
                                return;
                            locatie = serverMapBgrDlg._Locatie;
                            begrZonderProd._Naam = serverMapBgrDlg._Naam;
                        }
                        // The server estimate is built from the transformed estimate, while its
                        // documents come from the open estimate's database.
                        BegrotingMSSQLServer serverBegroting = new BegrotingMSSQLServer(begrZonderProd, locatie);
                        serverBegroting.KopieerBegrotingDocumenten(_BegrotingUi._BegrotingDb);
                        begrDB = serverBegroting;
                        break;
                    }
                }
                if (begrDB == null)
                    return;
                // Only the transformed estimate's mutation state is reset before it is opened.
                begrZonderProd.ZetMutatiestatusOngewijzigd();
                if (_openBestandService.OpenTradBegroting(ref begrDB, BGridChild.EBestandMode.Normaal, true))
                    Close();
            } catch (Exception ex) {
                this._logger.LogExceptionWithMessage(ex);
                // This handler has no sender parameter, so the resource text TRC9113198 is passed
                // to the error report instead.
                _client.ToonMenuExceptionMelding(ProjectResources.TRC9113198, ex);
            }
        }

        /// <summary>
        /// Maak een nieuwe begroting met naam : begrotingnaam (kopie) of nieuw.
        /// </summary>
        /// <param name="sender">Het object dat het ClickEvent ontving.</param>
        internal void CmBstOpaNieuweBegrotingClick(object sender, bool isHetEenDemoVersie) {
            // Passes EBegrTitel.Nieuw, so the title variant chosen is the new-estimate one.
            try {
                if (isHetEenDemoVersie)
                    return;
                this.BstOpaNieuweBegroting(BTradRefChild.EBegrTitel.Nieuw);
            } catch (Exception ex) {
                this._logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Has no exception handling of its own; it returns without action in demo mode or when no
        /// estimate UI is attached, and passes startPad on unchanged.
        /// </summary>
        internal void TradXmlExportClick(object sender, bool isHetEenDemoVersie, string startPad) {
            if (isHetEenDemoVersie || m_BegrotingUi == null)
                return;

            _tradExportXML.VoerMenukeuzeUit(this, m_BegrotingUi._BegrotingDb, startPad);
        }

        /// <summary>
        /// Builds trad2main XML from qualifying structure lines, sends it to the report service,
        /// enriches the reply with unit prices and scenario cycles, and saves it as an XML file.
        /// </summary>
        internal void CmBstOpaTradMainXmlClick(object sender, bool isHetEenDemoVersie) {
            if (isHetEenDemoVersie)
                return;

            try {
                // When this authorisation check fails, the method stops before any dialog is
                // shown.
                if (!_checkOnderhoudsModulesDK.CheckOnderhoudsmodulesD())
                    return; // niet geautoriseerd
                using (BOpslaanAlsTrad2MainXmlDlg dialog = new BOpslaanAlsTrad2MainXmlDlg(this._BegrotingUi._Begroting)) {
                    if (dialog.ShowDialog(this) == DialogResult.OK) {
                        BSelectie selectie = this.GeefSelectieVanActieveGrid(true, false);
                        // A line qualifies when its FASEDOELSTELLING_OND is non-empty after
                        // trimming; in Element estimates with _ElementenOp0 set, it also needs a
                        // quantity that is present and non-zero, so code X with quantity 0 is
                        // excluded there but kept elsewhere.
                        Func<IBegrotingsRegel, bool> HeeftOndCode =
                            item => {
                                double dHvh = 0;

                                if (string.IsNullOrEmpty(item.GeefString(BBegrotingsRegel.EGegeven.FASEDOELSTELLING_OND, false).Trim()))
                                    return false;

                                // Inputmodel - alleen hoofdstuk 0
                                if (_BegrotingUi._Begroting._Tpe == EBgrTpe.Element && _BegrotingUi._Begroting._ElementenOp0) {
                                    dHvh = item.GeefDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, out bool dummy);
                                    if (dummy || dHvh == 0)
                                        return false;
                                }
                                return true;
                            };
                        List<BStructuurRegel> lijstVanRegels;
                        IList<BStructuurRegel> stuRegels = this._BegrotingUi._Begroting._Stu.Lijst;
                        // With a selection, each range runs from iSel up to iTo exclusive, and
                        // level-1 Element lines are added even when they fail the predicate;
                        // without a selection, only the predicate applies.
                        if (selectie != null) {
                            lijstVanRegels = new List<BStructuurRegel>();
                            // Reset rewinds the selection so that GeefVolgendeRange starts at its
                            // first range.
                            selectie.Reset();
                            while (selectie.GeefVolgendeRange(out int iSel, out int iTo)) {
                                while (iSel < iTo) {
                                    // Neem regels van niveau 1 in component-situaties altijd op (ook als er geen DZ materiaal is)
                                    if (stuRegels[iSel]._Tpe == EOnderbouwing.Element && stuRegels[iSel]._Niveau == 1)
                                        lijstVanRegels.Add(stuRegels[iSel]);
                                    else if (HeeftOndCode(stuRegels[iSel]._Regel))
                                        lijstVanRegels.Add(stuRegels[iSel]);
                                    iSel++;
                                }
                            }
                        } else
                            lijstVanRegels = this._BegrotingUi._Begroting._Stu.Lijst.Where(item => HeeftOndCode(item._Regel)).ToList();

                        // An empty result, for example a selection with no qualifying lines, shows
                        // an information message and sends nothing.
                        if (lijstVanRegels == null || lijstVanRegels.Count == 0) {
                            _client.ToonMelding(ProjectResources.TRK0005, EMessageBoxIcon.Information);
                            return;
                        }

                        string sXml;
                        using (System.IO.MemoryStream ms = new()) {
                            // The writer emits a UTF-16 byte order mark; after the stream is
                            // rewound to position 0, StreamReader detects that mark and decodes
                            // the text as UTF-16.
                            using (var writer = new XmlTextWriter(ms, System.Text.Encoding.GetEncoding("utf-16"))) {
                                writer.Formatting = System.Xml.Formatting.Indented;
                                writer.WriteStartDocument();
                                writer.WriteStartElement("trad2main"); //Root element

                                foreach (BStructuurRegel stuRegel in lijstVanRegels) {
                                    // Each line becomes one ond element with code and oms, with
                                    // ondcode, hvh and enh only when a FASEDOELSTELLING_OND value
                                    // exists, and always with a regelid that lets returned nodes
                                    // be matched back to the line.
                                    string ondCode = stuRegel._Regel.GeefString(BBegrotingsRegel.EGegeven.CclCde, false);
                                    string ondOms = stuRegel._Regel.GeefString(BBegrotingsRegel.EGegeven.Omschrijving, false);
                                    int regelId = stuRegel._Regel.GeefInteger(BBegrotingsRegel.EGegeven.RegelId);

                                    // Begin ond-element
                                    writer.WriteStartElement("ond");
                                    writer.WriteAttributeString("code", ondCode);
                                    writer.WriteAttributeString("oms", ondOms);

                                    // Inputmodel
                                    var ondCodeMaterieel = stuRegel._Regel.GeefString(BBegrotingsRegel.EGegeven.FASEDOELSTELLING_OND, false).Trim();
                                    if (!string.IsNullOrEmpty(ondCodeMaterieel)) {
                                        double hvh = stuRegel._Regel.GeefDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, out bool dummy);
                                        string enh = stuRegel._Regel.GeefString(BBegrotingsRegel.EGegeven.Eenheid, false);
                                        writer.WriteAttributeString("ondcode", ondCodeMaterieel);
                                        // XmlConvert writes the quantity culture-invariantly, so
                                        // 2.5 stays "2.5" and never becomes "2,5".
                                        writer.WriteAttributeString("hvh", XmlConvert.ToString(hvh));
                                        writer.WriteAttributeString("enh", enh);
                                    }
                                    writer.WriteAttributeString("regelid", regelId.ToString());
                                    writer.WriteEndElement();
                                }
                                writer.WriteEndElement();
                                writer.WriteEndDocument();
                                writer.Flush();
                                ms.Position = 0;
                                using (var sr = new StreamReader(ms))
                                    sXml = sr.ReadToEnd();
                            }
                        }

                        // Stuur de relevante regels naar de server-side
                        string sResultaat = this._rapportService.Trad2MainXml(dialog._Id, sXml,
                            (short)dialog._StartJaar, dialog._ProjectNaam, dialog._ProjectCode);
                        // Resultaat verrijken met gegevens uit de begroting
                        if (sResultaat != null) {
                            // The reply is parsed, and each beheeronderdeel node carrying a
                            // regelid is enriched from the matching estimate line; nodes without
                            // regelid are left as they are.
                            XmlReader xmlDoc1 = XmlReader.Create(new StringReader(sResultaat));
                            XmlDocument xmlResultaat = new XmlDocument();
                            xmlResultaat.Load(xmlDoc1);
                            XmlNodeList lijstBewerkteRegels =
                                xmlResultaat.DocumentElement.SelectNodes("/trad2main/beheeronderdeel");
                            foreach (XmlNode eigenschappen in lijstBewerkteRegels) {
                                // Beheeronderdeel
                                XmlNode regelIdNode = eigenschappen.Attributes["regelid"];
                                if (regelIdNode != null) {
                                    int regelId = int.Parse(regelIdNode.InnerText);
                                    IBegrotingsRegel begrotingsRegel = this._BegrotingUi._Begroting._Stu.GeefBegrotingsRegel(regelId);

                                    // Vervangwaarde toevoegen aan beheeronderdeel-node
                                    XmlAttribute onderdeelVervangWaarde = xmlResultaat.CreateAttribute("vervangwaarde");
                                    // The unit price is rounded to 2 decimals through _afronden,
                                    // and a missing price is written as 0.
                                    double dVervang = begrotingsRegel.GeefDouble(BBegrotingsRegel.EGegeven.Eenheidsprijs, out bool fGeenWaarde);
                                    if (fGeenWaarde)
                                        dVervang = 0;
                                    onderdeelVervangWaarde.Value = XmlConvert.ToString(_afronden.Bedrag(dVervang, 2));
                                    eigenschappen.Attributes.Append(onderdeelVervangWaarde);

                                    // Check of er xml wordt gedefinieerd voor aangepast cyclus voor de inputregels
                                    string sScenarioXml = begrotingsRegel.GeefString(BBegrotingsRegel.EGegeven.OndKstScn, false);
                                    XmlNodeList lijstHandelingen = eigenschappen.ChildNodes;
                                    List<XmlNode> teVerwijderenNodes = new List<XmlNode>();
                                    // Each child node is looked up in the line's scenario: -1
                                    // leaves it unchanged, 0 marks it for removal, and any other
                                    // value overwrites its cyclus attribute.
                                    int nieuweCyclus = -1;
                                    foreach (XmlNode handelingNode in lijstHandelingen) {
                                        nieuweCyclus = GeefAangepasteCyclusUitScenario(sScenarioXml, handelingNode.Attributes["code"].InnerText);
                                        if (nieuweCyclus != -1) { // Aanpassen of verwijderen
                                            if (nieuweCyclus == 0)
                                                teVerwijderenNodes.Add(handelingNode);
                                            else
                                                handelingNode.Attributes["cyclus"].InnerText = nieuweCyclus.ToString();
                                        }
                                    }
                                    // Cyclus = 0 node wordt verwijderd
                                    foreach (XmlNode teVerwijderenNode in teVerwijderenNodes)
                                        eigenschappen.RemoveChild(teVerwijderenNode);
                                }
                            }
                            // OutPutString
                            StringBuilder output = new StringBuilder();
                            // The enriched document is written through StringWriterUtf8 into the
                            // builder, then parsed again by XDocument when it is saved.
                            StringWriter stringWriter = new StringWriterUtf8(output);
                            XmlWriter xmlWriter = XmlWriter.Create(stringWriter);
                            xmlResultaat.WriteTo(xmlWriter);
                            xmlWriter.Flush();
                            sResultaat = output.ToString();

                            // Bewaren
                            using (SaveFileDialog saveDlg = new SaveFileDialog()) {
                                // The filter label comes from a resource with InitCap applied; if
                                // the save dialog is cancelled, the enriched result is discarded.
                                var name = _statics.InitCap(ProjectResources.TRXML_bestand);
                                saveDlg.Filter = $"{name} (*.xml)|*.xml";
                                if (saveDlg.ShowDialog(this) == DialogResult.OK)
                                    System.Xml.Linq.XDocument.Parse(sResultaat).Save(saveDlg.FileName);
                            }
                        } else
                            this.ToonMeldingStr(ProjectResources.TRK0004);
                    }
                }
            } catch (Exception ex) {
                this._logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Returns the ScenarioCyclus of the first Handeling, across all Onderdeel nodes, whose
        /// Code equals handelingCode exactly; for example, a Handeling with Code A1 and
        /// ScenarioCyclus 4 gives 4 for A1 and -1 for B2.
        /// </summary>
        private int GeefAangepasteCyclusUitScenario(string xmlString, string handelingCode)
        {
            int retCyclus = -1;
            // An empty scenario string gives -1, which the caller reads as no change; the scenario
            // is parsed again on every call, once per handling node.
            if (xmlString != string.Empty) {
                XmlReader xmlScenarioReader = XmlReader.Create(new StringReader(xmlString));
                XmlDocument xmlScenario = new XmlDocument();
                xmlScenario.Load(xmlScenarioReader);
                XmlNodeList lijstHandelingen = xmlScenario.DocumentElement.SelectNodes("/Scenario/Onderdeel/Handeling");
                foreach (XmlNode handeling in lijstHandelingen) {
                    if (handelingCode == handeling["Code"].InnerText)
                        return Int32.Parse(handeling["ScenarioCyclus"].InnerText);
                }
            }
            return retCyclus;
        }
    }
}
