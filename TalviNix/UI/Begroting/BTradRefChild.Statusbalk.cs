/*
 * Keeps the estimate screen's status bar in step with the open begroting and the active grid row,
 * and runs several menu actions for that screen. The text panels (8 currency, 9 hourly rate, 12
 * subtotal) and the icon panels (0 to 5) are addressed by fixed index, and all figures come from
 * m_BegrotingUi/_BegrotingUi. Hyperlink events write a URL either into the active measurement
 * sheet row or into the URL column of the active estimate table. The menu actions save a copy of
 * the estimate as a file-based .xtb, and build maintenance-report XML plus a matching enrichment
 * DataTable that are handed to the report service and report form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Timers;
using System.Linq;
using System.Xml;
using Microsoft.Extensions.DependencyInjection;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.Data.Kostenbestand;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.BrinkKostenbestand;
using TalviNix.UI.Brink;
using static TalviNix.UI.Brink.BUserControl;
using static TalviNix.UI.Brink.BChild.BUcInChild;
using TalviNix.UI.Programma;
using TalviNix.UI.MJOBRapportage;
using TalviNix.BL.Brink.Beveiliging;
using TalviNix.UI.Modulen.Onderhoud;
using TalviNix.BL.MetenInBim;
using TalviNix.UI.MJOBRapportage;
using System.IO;
using TalviNix.Data;

namespace TalviNix.UI.Begroting
{
    /// <summary>
    /// Scherm met de begroting, maakt gebruik van een reeks BUserControls waartussen gewisseld kan worden
    /// </summary>
    public partial class BTradRefChild : BGridChild, IBTradRefChild, IUserInterface, IMetingenContainer, IBimKoppelingProvider, ITradModule, IDockableForm, IOpdrachtGewijzigdHandler, IBegrotingBerekendHandler
    {
        #region METHODEN        
        #region STATUSBAR
        /// <summary>
        /// Writes the subtotal into panel 12. The text stays empty when the type is not Raw and
        /// _Bbd_BgrPostToepassen is set, so panel 12 is then cleared.
        /// </summary>
        protected void StatusBarToonSubTotaal()
        {
            string s = String.Empty;
            IBegroting begroting = m_BegrotingUi._Begroting;
            // Raw estimates take the Raw subtotal, converted from the base currency to the
            // estimate currency and rounded to two decimals.
            if (begroting._Tpe == EBgrTpe.Raw)
            {
                // #7693 voortaan moet de statusbar het EUR bedrag tonen
                s = begroting._RawInfo.GeefRawSubtotaal(begroting._BasisValuta, begroting.BegrotingsValuta).GeefAfgerondeBedragInLetters(2, begroting.BegrotingsValuta);
            }
            else if (!begroting._Bbd_BgrPostToepassen) //'S-130470  - Eis 30: niet wettelijke BTW in de statusbalk bij alle modi anders dan in een BIM-model
            {
                // Example: a gross total of 1210 with 210 in dBTW_Waarde gives dZonderBTW = 1000,
                // which is shown in the estimate currency.
                double dBTW_Waarde = begroting._REl._Vzp.GeefSBVBdr(begroting.BegrotingsValuta).GeefWaardeSks(EXto.Bruto);
                double dZonderBTW = begroting._REl.GeefTotaalPrijs(EXto.Bruto).Waarde - dBTW_Waarde;
                BBedrag bBedrag = new BBedrag(begroting._VltId, dZonderBTW);
                //'S-135978 - Deze include ervoor zorgen dat de statusbalk het totaal in letters weergeeft, 1 begrotingsvaluta
                s = bBedrag.GeefAfgerondeBedragInLetters(2, begroting.BegrotingsValuta);
            }

            // bij een RAW raamovereenkomst moet het materiaal bedrag niet in het subtotaal veld getoond worden. 
            if (begroting._Tpe == EBgrTpe.Raw && begroting._RawInfo.RawIsRaamovereenkomst())
            {
                // For a Raw framework agreement, the alternative subtotal is shown next to the
                // normal one as "subtotal / alternative" rather than replacing it.
                string strKTP = begroting._RawInfo.GeefRawAltSubtotaal(begroting._BasisValuta ,  begroting.BegrotingsValuta).GeefAfgerondeBedragInLetters(2, begroting.BegrotingsValuta);
                // strAllenKTP goes to the panel info through the resource format. The plain "a /
                // b" string is the panel's message text.
                string strAllenKTP = String.Format(ProjectResources.TRC9113113, s, strKTP);
                string strAllenKTPstatusbar = String.Format("{0} / {1}", s, strKTP);
                // statusbar msg zetten
                _bucStatusbar.SetPanelInfo(12, 144, strAllenKTP);
                // The early return skips the width and info settings at the end, so the 144 width
                // set just above stays in place.
                _bucStatusbar.StatusbarMsg(strAllenKTPstatusbar, 12);
                return;
            }

            // The long format wraps the amount in a resource text. It is skipped under the same
            // _Bbd_BgrPostToepassen condition that left s empty.
            if (BucStatusbar._FormatLang && !begroting._Bbd_BgrPostToepassen) //'S-130470  - Eis 30: niet wettelijke BTW in de statusbalk bij alle modi anders dan in een BIM-model
                s = String.Format(ProjectResources.TRC9113112, s);
            // The braces below only limit the scope of iWidth. The long format needs 150 wide and
            // the short one 80.
            _bucStatusbar.StatusbarMsg(s, 12);
            { int iWidth = (BucStatusbar._FormatLang ? 150 : 80); _bucStatusbar.SetPanelInfo(12, iWidth, ProjectResources.TRC9113111); }
        }

        /// <summary>
        /// Shows the begroting's standard hourly rate as text in the base currency in panel 9. In
        /// long format it is wrapped in a resource text.
        /// </summary>
        public void StatusBarToonUurloon()
        {
            // S-130470 eis 14: de juiste waarde van de statusbar
            BBedrag bedrag = m_BegrotingUi._Begroting.GeefStdUurloon();
            string s = bedrag.AlsText(m_BegrotingUi._Begroting._BasisValuta);
            if (BucStatusbar._FormatLang)
                s = String.Format(ProjectResources.TRC9113110, s);
            _bucStatusbar.StatusbarMsg(s, 9);
        }


        /// <summary>
        /// 9932 toon ook de valuta in de statusbar, deze statusbartoonvaluta kan vanuit alle projecten aangesproken worden
        /// </summary>
        public void StatusBarToonValuta()
        {
            // With no begroting, panel 8 is left untouched and keeps whatever it showed before.
            IBegroting bgr = GeefBegroting();
            if (bgr != null)
                _bucStatusbar.StatusbarMsg(bgr._BasisValuta._Aanduiding, 8);
        }
       
     

        /// <summary>
        /// Each icon method pairs a fixed panel with a fixed second argument (0 to 5). Changing
        /// either moves the icon to another panel.
        /// </summary>
        internal void StatusBarPicToonGewijzigd(bool isgewijzigd)
        {
            // ToonStatusBarPicturesIndex does not call this method, so the modified icon is not
            // reset when the row changes.
            int panelindex = 0; //gewijzigd
            _bucStatusbar.ToonImage(panelindex, 0, isgewijzigd);
        }
        public void StatusBarPicToonLangtekst(bool bshow)
        {
            int panelindex = 1; //langtekst
            _bucStatusbar.ToonImage(panelindex, 1, bshow);
        }
        public void StatusBarPicToonHyperlink(bool bshow)
        {
            int panelindex = 4; //hyperlink
            _bucStatusbar.ToonImage(panelindex, 2, bshow);
        }
        public void StatusBarPicToonMeetstaat(bool bshow)
        {
            int panelindex = 5; //meetstaat
            _bucStatusbar.ToonImage(panelindex, 3, bshow);
        }
        public void StatusBarPicToonFactor(bool bshow)
        {
            int panelindex = 2; //bgr_prijs
            _bucStatusbar.ToonImage(panelindex, 4, bshow);
        }
        public void StatusBarPicToonUurloon(bool bshow)
        {
            int panelindex = 3; //geen factor ONA of uren
            _bucStatusbar.ToonImage(panelindex, 5, bshow);
        }
        #endregion

        /// <summary>
        /// Only the Klassiek view maps grid rows onto the structure this way. In other views the
        /// row icons are not refreshed from here.
        /// </summary>
        private void ToonStatusBarPicturesRij(int rijNr)
        {
            if (m_Onderwerp == EWeergave.Klassiek)
            {
                // The grid row number is translated to a structure index, because the icons depend
                // on the estimate line behind the row, not on the grid position.
                int stuIndex = GeefBegrotingTabel().StuIndex(rijNr);
                ToonStatusBarPicturesIndex(stuIndex);
            }
        }

        /// <summary>
        /// Sets the five row-related icons from the estimate line at stuIndex. Every flag starts as
        /// false, so index 0 or less, a missing UI, or a structure row without a line turns all
        /// five icons off.
        /// </summary>
        public void ToonStatusBarPicturesIndex(int stuIndex)
        {
            bool bLangtekst = false;
            bool bFactor = false;
            bool bUurloon = false;
            bool bHyperlink = false;
            bool bMeetstaat = false;
            if ((stuIndex > 0) && (m_BegrotingUi != null))
            {
                // The structure row can exist without an estimate line (stu._Regel null), which
                // the check below handles.
                BStructuurRegel stu = m_BegrotingUi._Structuur[stuIndex];
                IBegrotingsRegel bgr = stu._Regel;
                if (bgr != null)
                {
                    bLangtekst = bgr._HeeftLangtekst;
                    bFactor = bgr._HeeftOpslag;
                    // Inverted: the hourly-rate icon is shown when the line does not have the
                    // standard hourly rate.
                    bUurloon = !bgr._HeeftStdUurloon;  //function reversed
                    bHyperlink = bgr._HeeftUrl;
                    bMeetstaat = bgr._HeeftInterneMeetstaat;
                }
            }

            // All five icons are always set, so values left over from a previously selected row
            // cannot remain.
            StatusBarPicToonLangtekst(bLangtekst);
            StatusBarPicToonHyperlink(bHyperlink);
            StatusBarPicToonMeetstaat(bMeetstaat);
            StatusBarPicToonFactor(bFactor);
            StatusBarPicToonUurloon(bUurloon);
        }

        #region event handling
        /// <summary>
        /// Stores a hyperlink name for the active row. The order is marked changed first, even when
        /// no control is active and nothing else is written.
        /// </summary>
        private void OnHyperlinkGewijzigd(string naam, bool pad)
        {
            _BegrotingUi._Begroting._OpdrachtVzl.Gewijzigd();
            // The table is taken from the active grid before the branch. The measurement sheet
            // branch replaces only the grid and ignores this table.
            IFCTabel tabel = _ActieveGrid._Tabel as IFCTabel;
            BucGrid grid = _ActieveGrid;
            BUcIdent ident = _UcInChild.GeefActiefUc();
            if (ident != null)
            {
                // With the measurement sheet on top, the URL goes onto the sheet line at the
                // active row, and the sheet is marked changed so it gets saved.
                if (ident._Sleutel == EViewKey.Meetstaat)
                {
                    BMeetstaat meet = _UcMeetstaat.Meetstaat;
                    grid = _UcMeetstaat.GegGrid;
                    int iMrkrij = grid.BGetActiveRowIndex();
                    meet.GeefRegel(iMrkrij)._Url = naam;
                    meet.ZetMutatieStatus(BewaarItemMutatieStatus.Gewijzigd);
                }
                else if ((tabel != null) && (pad))
                {
                    int iRow = grid.BGetActiveRowIndex();
                    // The table index is one lower than the structure index. For example, grid row
                    // 3 with structure index 5 writes table row 4.
                    int iFromIndex = m_BegrotingUi.StuIndex(iRow) - 1;
                    tabel.VeldString((int)EBegrotingsRegelKolom.URL, iFromIndex, naam);
                }
            }
        }
        //HEEFT_URL's2342
        private void WebViewerNav_HyperlinkGewijzigd(Object sender, BucWebViewerNav.NavigationEventArgs e)
        {
            // Navigation that is not a link request is ignored, and then nothing is marked changed
            // either.
            if (e.KoppelingAanvraag)
            {
                _BegrotingUi._Begroting._OpdrachtVzl.Gewijzigd();
                BUcIdent ident = _UcInChild.GeefActiefUc();
                if (ident != null)
                {
                    if (ident._Sleutel == EViewKey.Meetstaat)
                    {
                        BMeetstaat meet = _UcMeetstaat.Meetstaat;
                        BucGrid grid = _UcMeetstaat.GegGrid;
                        int iMrkrij = grid.BGetActiveRowIndex();
                        // The URL is written here as is, including an empty one, unlike the
                        // estimate table branch below.
                        meet.GeefRegel(iMrkrij)._Url = e.Url;
                        meet.ZetMutatieStatus(BewaarItemMutatieStatus.Gewijzigd);
                    }
                    else
                    {
                        BucGrid grid = _ActieveGrid;
                        IFCTabel tabel = grid._Tabel as IFCTabel;
                        // A blank or whitespace URL is never written into the estimate table.
                        if ((tabel != null) && (!String.IsNullOrWhiteSpace(e.Url)))
                        {
                            int iRow = grid.BGetActiveRowIndex();
                            // Same mapping as in OnHyperlinkGewijzigd: structure index minus one
                            // gives the table row.
                            int iFromIndex = m_BegrotingUi.StuIndex(iRow) - 1;
                            tabel.VeldString((int)EBegrotingsRegelKolom.URL, iFromIndex, e.Url);
                        }
                    }
                }
            }
        }
        private void UcTree_ControlAddeOrRemoved(object sender, ControlEventArgs e)
        {
        }
        #endregion

        /// <overrides>BScherm.VerversMetingen</overrides>
        public void VerversMetingen()
        {
            // Only forwarded when the active user control itself holds measurements. Otherwise the
            // call does nothing.
            if (_ActieveUserControl is IMetingenContainer)
                ((IMetingenContainer)_ActieveUserControl).VerversMetingen();
        }
        #endregion

        #region CM procedures

        /// <summary>
        /// Saves the open estimate, including its measurement sheets, as a .xtb file in a folder
        /// the user picks. Every failure, including a missing folder, ends in the catch below,
        /// where it is logged and shown.
        /// </summary>
        public void CmOpaSqlServerBgrFoxproClick(bool isHetEenDemoVersie, string startPad)
        {
            try
            {
                // The demo version returns before any dialog is shown.
                if (isHetEenDemoVersie) return;
                int iFoutmeldingen = 0;
                using (FolderBrowserDialog dlg = new FolderBrowserDialog())
                {
                    dlg.Description = ProjectResources.TRA0007;
                    string startpad = startPad;
                    dlg.RootFolder = Environment.SpecialFolder.MyComputer;
                    dlg.SelectedPath = startpad;
                    // Anything other than OK leaves without saving and without changing the
                    // registered start path.
                    if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        if (dlg.SelectedPath == null)
                        {
                            return;
                        }
                        string sPath = dlg.SelectedPath;
                        string sBgr = ProjectResources.OpslaanAlsXtbBegroting;
                        // The exception is only built here. It is thrown just below when the
                        // chosen folder does not exist, so no start path is registered in that
                        // case.
                        Exception MyException = new Exception(string.Format(ProjectResources.TRA0032, sBgr, sPath));
                        //als de map niet bestaat geen geschiedenis opslaan
                        if (!System.IO.Directory.Exists(sPath))
                            throw MyException;
                        // The chosen folder is remembered as start path before the save runs, so
                        // it is kept even if saving fails later.
                        BForm._client.RegistreerStartPad("", sPath);
                        using (BZandloper zl = new BZandloper())
                        {
                            IBegroting mydbBgr = m_BegrotingUi._Begroting;
                            // A disturbed database is not converted. The name is logged and
                            // counted, which leads to the BRA009 message after the BZandloper
                            // scope.
                            if (m_BegrotingUi._BegrotingDb._Verstoord)
                            {
                                _logboek.Toevoegen(mydbBgr._Naam, ProjectResources.TRA0021);
                                iFoutmeldingen++;
                            }
                            else
                            {
                                ////'S-126127: meetstaat wordt ook meegenomen bij de sql/foxpro conversie
                                m_BegrotingUi._BegrotingDb.InlezenInclMeetstaten(true);

                                // The target file is <name>.xtb in the chosen folder.
                                string doelBgr = System.IO.Path.Combine(sPath, mydbBgr._Naam + ".xtb");
                                string opdNameBgr = mydbBgr._Naam;
                                // When that file already exists, the current time is appended to
                                // the estimate's name. Colons become underscores because Windows
                                // file names cannot contain ':'. For example, "12:30:05" becomes
                                // "12_30_05".
                                if (System.IO.File.Exists(doelBgr))
                                {
                                    string standaardTijd = _statics.GeefHuidigeTijd();
                                    if (standaardTijd.Contains(":")) { standaardTijd = standaardTijd.Replace(":", "_"); }
                                    mydbBgr._Naam += standaardTijd;
                                }
                                // The file-based factory builds the copy from the renamed
                                // estimate, so the new file gets the timestamped name.
                                var db = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.FileBased).MaakBegroting(mydbBgr, sPath);
                                db._Begroting._RKOrg = null;
                                db.OpslaanAls(false, m_BegrotingUi._BegrotingDb);
                                // The in-memory estimate gets its original name back only after
                                // OpslaanAls, since the copy is written under the temporary name.
                                mydbBgr._Naam = opdNameBgr;
                                db.ResetDbStatus();
                            }
                        }
                        // iFoutmeldingen is at most 1 here, because only one estimate is handled.
                        if (iFoutmeldingen > 0)
                        {
                            ToonMeldingStr(ProjectResources.BRA009);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                BForm._client.ToonMenuExceptionMelding(this, ex);
            }
        }

        /// <summary>
        /// A line the maintenance report takes: an active cost item with a maintenance code.
        /// </summary>
        private static bool GeldigeOnderhoudsregel(IBegrotingsRegel? regel) =>
            regel is BKostenpost { _Actief: true } kostenpost && !string.IsNullOrWhiteSpace(kostenpost._OndCde);

        /// <summary>
        /// [2741] Onderhoudsmodule Wonen: Resultaat instellingen + Maak rapportage
        /// </summary>
        internal void CmBstAfdVbMeerjarenOnderhoudClick(object sender)
        {
            // plantermijn decides which element rows count as parents: 1 keeps level-1 elements, 2
            // keeps level 1 and 2. It is fixed at 2 here.
            int plantermijn = 2;
            try
            {
                // Without the maintenance modules the report is not started at all.
                if (!_checkOnderhoudsModulesDK.CheckOnderhoudsmodulesD()) return;

                using (BOnderhoudsrapportDlg dlg = new BOnderhoudsrapportDlg(_BegrotingUi._Begroting))
                {
                    if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        // A grid selection limits the report to the selected rows. With no
                        // selection, the whole structure is used.
                        BSelectie? selectie = GeefSelectieVanActieveGrid(true);
                        List<BStructuurRegel>? selStu;
                        if (selectie != null)
                        {
                            selStu = new List<BStructuurRegel>();
                            selectie.Reset();
                            // Each range visits rows iFrom up to but not including iTo. The
                            // indexes are used directly on _Stu.Lijst.
                            while (selectie.GeefVolgendeRange(out int iFrom, out int iTo))
                            {
                                while (iFrom < iTo)
                                {
                                    bool result = false;
                                    if (plantermijn == 1)
                                        result = _BegrotingUi._Begroting._Stu.Lijst[iFrom]._Tpe == EOnderbouwing.Element && _BegrotingUi._Begroting._Stu.Lijst[iFrom]._Niveau == 1;
                                    if (plantermijn == 2)
                                        result = _BegrotingUi._Begroting._Stu.Lijst[iFrom]._Tpe == EOnderbouwing.Element && (_BegrotingUi._Begroting._Stu.Lijst[iFrom]._Niveau == 1 || _BegrotingUi._Begroting._Stu.Lijst[iFrom]._Niveau == 2);
                                    // A row is kept either as an element at the plan levels or as
                                    // a valid maintenance line. For example, a level-3 element
                                    // without a maintenance cost item is skipped.
                                    if (result)
                                        selStu.Add(_BegrotingUi._Begroting._Stu.Lijst[iFrom]);
                                    else if (GeldigeOnderhoudsregel(_BegrotingUi._Begroting._Stu.Lijst[iFrom]._Regel))
                                        selStu.Add(_BegrotingUi._Begroting._Stu.Lijst[iFrom]);

                                    iFrom += 1;
                                }
                            }
                        }
                        else
                        {
                            // With no selection, only valid maintenance lines are taken first.
                            // Parent elements are added further down.
                            selStu = [.. _BegrotingUi._Begroting._Stu.Lijst.Where(item => GeldigeOnderhoudsregel(item._Regel))];
                        }
                        // An empty result shows a warning and opens no report.
                        if (selStu == null || !selStu.Any())
                        {
                            ((IClient)BForm._client).ToonMelding(ProjectResources.TRK0005,
                                            EMessageBoxIcon.Warning);
                            return;
                        }
                        List<Int32> ids = [];
                        // The selected ids are gathered in a list so parents can be added without
                        // duplicates. For each selected element, its parent id (_PrtId) is added
                        // too.
                        ids.AddRange(selStu.Select(item => item._Id));
                        foreach (var item in selStu)
                        {
                            if (item._Tpe == EOnderbouwing.Element && !ids.Contains(item._PrtId))
                                ids.Add(item._PrtId);
                        }
                        // Only without a selection are all element rows at the plan levels added
                        // as headers, whether or not they hold maintenance lines.
                        if (selectie == null)
                        {
                            IEnumerable<BStructuurRegel>? parentItems = null;
                            if (plantermijn == 1)
                                parentItems = _BegrotingUi._Begroting._Stu.Lijst.Where(item => item._Niveau == 1 && item._Tpe == EOnderbouwing.Element);
                            if (plantermijn == 2)
                                parentItems = _BegrotingUi._Begroting._Stu.Lijst.Where(item => (item._Niveau == 1 || item._Niveau == 2) && item._Tpe == EOnderbouwing.Element);
                            foreach (var item in parentItems)
                                if (!ids.Contains(item._Id))
                                    ids.Add(item._Id);
                        }
                        // The enrichment table is filled in the same loop as the XML, so that its
                        // bgrregelnr matches the XML rglnr of the same row.
                        var table = _mjobRapport.GeefNieuwOnderhoudRapportVerrijkingsTabel();
                        // The rows are rebuilt from the full structure list, so the report follows
                        // the structure order and not the order in which ids were collected.
                        selStu = _BegrotingUi._Begroting._Stu.Lijst.Where((item, index) => ids.Contains(item._Id)).ToList();
                        string onderhoudsxmlVoorRapport;
                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            // The XML is written in UTF-16 to an in-memory stream and then read
                            // back as one string for the report service.
                            using (XmlTextWriter xmlWriter = new XmlTextWriter(memoryStream, Encoding.GetEncoding("utf-16")))
                            {
                                xmlWriter.Formatting = System.Xml.Formatting.Indented;
                                xmlWriter.WriteStartDocument();
                                xmlWriter.WriteStartElement("onderhoudsxml");
                                int n = 0;
                                foreach (var item in selStu)
                                {
                                    int niveau = item._Niveau;
                                    // The code attribute comes from the ID_CODE column and oms
                                    // from REKENSOM, while the maintenance code is read separately
                                    // from ONDERHCD below.
                                    string ondcode = item._Regel.GeefString((BBegrotingsRegel.EGegeven)EBegrotingsRegelKolom.ID_CODE, false);
                                    string oms = item._Regel.GeefString((BBegrotingsRegel.EGegeven)EBegrotingsRegelKolom.REKENSOM, false);
                                    xmlWriter.WriteStartElement("ond");
                                    xmlWriter.WriteAttributeString("niv", XmlConvert.ToString(niveau));
                                    // n counts the written rows from 0 and serves as both the XML
                                    // row number and the enrichment table key.
                                    xmlWriter.WriteAttributeString("rglnr", XmlConvert.ToString(n));
                                    xmlWriter.WriteAttributeString("code", ondcode);
                                    xmlWriter.WriteAttributeString("oms", oms);
                                    BRapportScenario scenario = new BRapportScenario(item._Regel, _BegrotingUi._Begroting._BrinkKostenbestandEigenschappenOnderhoud);
                                    VoegInformatieToeAanVerrijkingsTabel(table, n, item, scenario);
                                    string onderhoudsCode = item._Regel.GeefString((BBegrotingsRegel.EGegeven)EBegrotingsRegelKolom.ONDERHCD, false).Trim();
                                    // Only rows with a nonblank maintenance code get the ondcode,
                                    // hvh (HOVL quantity) and enh (unit) attributes. Element rows
                                    // usually have only niv, rglnr, code and oms.
                                    if (!string.IsNullOrEmpty(onderhoudsCode))
                                    {
                                        var hvh = item._Regel.GeefDouble((BBegrotingsRegel.EGegeven)EBegrotingsRegelKolom.HOVL, out var _);
                                        string enh = item._Regel.GeefString((BBegrotingsRegel.EGegeven)EBegrotingsRegelKolom.EENHEID, false);
                                        xmlWriter.WriteAttributeString("ondcode", onderhoudsCode);
                                        xmlWriter.WriteAttributeString("hvh", XmlConvert.ToString(hvh));
                                        xmlWriter.WriteAttributeString("enh", enh);
                                    }
                                    xmlWriter.WriteEndElement();
                                    n++;
                                }
                                xmlWriter.WriteEndElement();
                                xmlWriter.WriteEndDocument();
                                xmlWriter.Flush();
                                // The writer leaves the position at the end, so it is moved back
                                // to 0 before the XML text is read.
                                memoryStream.Position = 0;
                                using (StreamReader reader = new StreamReader(memoryStream))
                                {
                                    onderhoudsxmlVoorRapport = reader.ReadToEnd();
                                }
                            }
                        }
                        // The report service returns Guid.Empty when the data was not stored. In
                        // that case no form is opened and the TRK0003 message is shown instead.
                        var guid = _rapportService.RapportDataToevoegen(onderhoudsxmlVoorRapport, dlg._Id, _BegrotingUi._Begroting._Naam, "ONDERHOUD");
                        if (guid != Guid.Empty)
                        {
                            var rapportForm = BRapportFactory.MaakRapportForm(_brinkSwbBeheer.KlantNaam, dlg._RapportNaam, guid, dlg._Naam,
                                _BegrotingUi._Begroting._Naam, _BegrotingUi._Begroting._BrinkKostenbestandEigenschappenOnderhoud, table);
                            if (rapportForm != null)
                            {
                                // The report form is shown modelessly with this screen as owner,
                                // so the method returns while the report stays open.
                                rapportForm.Owner = this;
                                rapportForm.Show();
                            }
                        }
                        else
                        {
                            ToonMeldingStr(ProjectResources.TRK0003);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                // Errors are shown against the sender, which may be a menu item, rather than
                // against this form.
                BForm._client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Adds the enrichment rows for one report row. There is one row per scenario action, each
        /// with its own action code and cycle. For example, three actions give three rows with the
        /// same bgrregelnr, ondcode and drktot. Without scenario actions, a single row with an
        /// empty action code and cycle 0 is added.
        /// </summary>
        private void VoegInformatieToeAanVerrijkingsTabel(DataTable table, int bgrregelnr, BStructuurRegel item, BRapportScenario scenario)
        {
            string ondcode = item._Regel.GeefString((BBegrotingsRegel.EGegeven)EBegrotingsRegelKolom.ONDERHCD, false);
            double drktot;
            bool ok;
            // The ok flag from GeefDouble is not checked, so the value is used whether or not it
            // was read successfully.
            drktot = item._Regel.GeefDouble((BBegrotingsRegel.EGegeven)EBegrotingsRegelKolom.DRKTOT, out ok);

            if (scenario != null && scenario._OnderdeelKostenbestand != null && scenario._OnderdeelKostenbestand._Handelingen != null)
                foreach (BRapportScenarioHandeling handeling in scenario._OnderdeelKostenbestand._Handelingen)
                    VoegVerrijkingsTabelRijToe(table, bgrregelnr, ondcode, handeling._Code, drktot, (short)handeling._ScenarioCyclus);
            else
                VoegVerrijkingsTabelRijToe(table, bgrregelnr, ondcode, string.Empty, drktot, 0);

        }

        /// <summary>
        /// Column names must match the table from GeefNieuwOnderhoudRapportVerrijkingsTabel.
        /// Otherwise the indexer throws and the report action ends in its catch.
        /// </summary>
        private static void VoegVerrijkingsTabelRijToe(System.Data.DataTable table, int bgrregelnr, string ondcode, string hndcode, double drktot, short cyclus)
        {
            DataRow row = table.NewRow();
            row["bgrregelnr"] = bgrregelnr;
            row["ondcode"] = ondcode;
            row["hndcode"] = hndcode;
            row["cyclus"] = cyclus;
            // The total column is named after the EGegeven member whose value equals
            // EBegrotingsRegelKolom.DRKTOT, so renaming that member renames the expected column.
            row[Enum.GetName(typeof(BBegrotingsRegel.EGegeven), (BBegrotingsRegel.EGegeven)EBegrotingsRegelKolom.DRKTOT)] = drktot;
            table.Rows.Add(row);
        }

        //'S-124311 - Bij de statusbar de kostenbestanden benaming laten staan als de uitwisseling met de online kb is mislukt.  
        internal BBrinkKostenbestandEigenschappen GeefTeGebruikenKostenBestand(BBrinkKostenbestandEigenschappen kostenbestandEigenschappen)
        {
            // Without the checked module, the given cost file settings are returned unchanged.
            if (!_checkOnderhoudsModulesDK.CheckOnderhoudsmodulesDK())
                return kostenbestandEigenschappen;

            // If _Dtm_Toonbaar does not parse, datumTonen stays DateTime.MinValue and year 1 is
            // passed on.
            DateTime.TryParse(m_BegrotingUi._Begroting._Dtm_Toonbaar, out DateTime datumTonen);

            try
            {
                return _kostenbestandRaadplegen.LeesTegebruikenKostenBestand(kostenbestandEigenschappen, datumTonen.Year);
            }
            catch (KostenbestandException kex)
            {
                new BKbExceptionHandling().KbFoutAfhandeling(kex.Terugkoppeling, kex.Message);
            }
            catch (UnauthorizedAccessException uaEx)
            {
                MessageBox.Show(uaEx.Message,
                        ProjectResources.KBKostenDatabase,
                        MessageBoxButtons.OK);
            }

            return kostenbestandEigenschappen;
        }

        /// <summary>
        /// Returns the user control for viewKey and makes it the active one. Only the four keys in
        /// the switch are created on demand; any other key must already be present in _UcInChild.
        /// </summary>
        internal Control GeefControl(EViewKey viewKey)
        {
            if (!_UcInChild.HeeftUc(viewKey))
            {
                switch (viewKey)
                {
                    case EViewKey.BeheerMtsBgr:
                        MaakBucBeheerMtsBgrMeetstaten();
                        break;
                    case EViewKey.BeheerModelMts:
                        MaakBucBeheerMtsBgrModellen();
                        break;
                    case EViewKey.Uurloon:
                        MaakBucUurloon();
                        break;
                    case EViewKey.Valuta:
                        MaakBucValuta();
                        break;
                }
            }
            // The control is used as a BucTitel: its title is cleared and hidden before it is
            // returned.
            BucTitel uc = _UcInChild.GeefUc(viewKey) as BucTitel;
            _UcInChild.SetActiefUc(viewKey);
            uc._Titel = "";
            uc._ShowTitel = false;
            uc.Visible = true;

            return uc;
        }
        #endregion

        public void TradDockManager_PaneActivate(object sender, ControlPaneEventArgs e)
        {
            // Only activating the measurement sheet pane, and only once that control exists,
            // reaches the floating-form entry. Other panes are ignored.
            if (e.Pane?.Key == PANE_MEETSTAAT && _UcMeetstaat != null)
            {
                _UcMeetstaat.BetreedMeetstaatZwevendForm();
            }
        }
    }
}
