using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Data;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Brink;
using TalviNix.Verbindingen;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Begroting.BegrotingAlgemeneGegevens
{
    public partial class BBegrotingAlgemeneGegevensDlg : BDialog
    {


        #region Methoden voor PrivateData

        /// <summary>
        /// Verwijder een tab
        /// </summary>
        /// <param name="categorieIndex">Index van de categorie die verwijderd moet worden</param>
        private void VerwijderCategorie(int categorieIndex)
        {
            // Verwijder categorie uit de categorie-tree
            UltraTreeNode node = GeefCategorieNode(categorieIndex);
            if (node != null)
            {
                m_ultraTreeCategorie.Nodes.Remove(node);
            }

            // Verberg de user-control met de instellingen
            foreach (UserControl ctrl in m_UserControls)
            {
                if ((ctrl.Tag != null) && ((int)ctrl.Tag == categorieIndex))
                {
                    // Breaking straight after the removal is required, because changing
                    // m_UserControls while the foreach continues would throw on the next step.
                    // Only the first control with this index is removed.
                    m_UserControls.Remove(ctrl);
                    m_ultraPanelCategorieInstellingen.ClientArea.Controls.Remove(ctrl);
                    break;
                }
            }

            // Als er geen categorien meer zijn, de streep in de tree weer wegnemen.
            if (!HeeftEigenCategorie())
            {
                VerbergStreepInTreeview();
            }
        }

        /// <summary>
        /// Vindt een node in de tree met een bepaalde categorie-index
        /// </summary>
        /// <param name="categorieIndex">Index die gezocht moet worden</param>
        /// <returns>De gevonden node of null</returns>
        private UltraTreeNode GeefCategorieNode(int categorieIndex)
        {
            // Only top-level nodes are searched. Every non-null node Tag must be an int, or the
            // cast throws.
            foreach (UltraTreeNode node in m_ultraTreeCategorie.Nodes)
            {
                if ((node.Tag != null) && ((int)node.Tag == categorieIndex))
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Haalt een 'CategorieYPos' op uit de lijst met YPos'en per categorie waarin de laatste Y-positie wordt bijgehouden)
        /// Als deze nog niet aanwezig is wordt er een nieuwe gemaakt en de 'CategorieYPos' wordt op die plek opgeslagen. Deze wordt daarna terug gegeven.
        /// </summary>
        /// <param name="catIndex">de categorieIndex</param>
        /// <returns>De bestaande of nieuwe 'CategorieYPos'</returns>
        private CategorieYPos GeefCategorieYPos(int catIndex)
        {
            // This never returns null. A missing list is created, and an unknown index gets a new
            // entry that is added to the list.
            CategorieYPos categorie;
            // Is er al een instellingenbestand gemaakt of geladen
            if (m_YPosPerCategorie == null)
            {
                m_YPosPerCategorie = new List<CategorieYPos>();
            }
            else
            {
                foreach (CategorieYPos ypos in m_YPosPerCategorie)
                {
                    if (ypos._CategorieIndex == catIndex)
                    {
                        return ypos;
                    }
                }
            }
            categorie = new CategorieYPos(catIndex);
            m_YPosPerCategorie.Add(categorie);

            return categorie;
        }

        /// <summary>
        /// Haalt de y-positie (de top) (in pixels) van een control met een bepaalde tag in een usercontrol met als 1e argument de categorieIndex.
        /// </summary>
        /// <param name="categorieIndex">Het nummer van de tab.</param>
        /// <param name="tag">De tagnaam van het veld</param>
        /// <returns>de y-positie in pixels</returns>
        private int GeefYPos(int categorieIndex, string tag)
        {
            return GeefYPos(GeefUserControl(categorieIndex), tag);
        }

        /// <summary>
        /// Haalt de y-positie (de top) (in pixels) van een control met een bepaalde tag in een usercontrol met als 1e argument een Usercontrol
        /// </summary>
        /// <param name="uc">De usercontrol</param>
        /// <param name="tag">De tagnaam van het veld</param>
        /// <returns>de y-positie in pixels</returns>
        private static int GeefYPos(UserControl uc, string tag)
        {
            // -1 means either no user control or no direct child with this tag; nested controls
            // are not searched.
            if (uc == null)
            {
                return -1;
            }

            foreach (Control c in uc.Controls)
            {
                if ((c.Tag != null) && ((string)c.Tag == tag))
                {
                    return c.Top;
                }
            }
            return -1;
        }

        /// <summary>
        /// Om tag te kunnen gebruiken bij het ophalen van waarden uit velden ongeldig maken.
        /// De tag is namelijk de naam van het veld en heel soms zelfs ook nog het type
        /// </summary>
        ///<param name="uc">De userControl waar het veld in wordt verwezen</param>
        ///<param name="tag">de labelnaam van de tag die verandert moet worden</param>
        private static void RemoveTag(UserControl uc, string tag)
        {
            if (uc == null)
            {
                return;
            }

            // All matching controls are cleared, not just the first. Later lookups by this tag,
            // such as GeefYPos, then return -1.
            foreach (Control c in uc.Controls)
            {
                if ((c.Tag != null) && ((string)c.Tag == tag))
                {
                    c.Tag = null;
                }
            }
        }

        /// <summary>
        /// Zet fomele 1 om naar formele 2 en vice versa
        /// </summary>
        /// <param name="categorieIndex">De Index van de usercontrol met de controls waarvan de positie gewisseld moet worden.</param>
        /// <param name="yPos_1">de eerste y-positie</param>
        /// <param name="yPos_2">de tweede y-positie</param>
        private void WisselYPos(int categorieIndex, int yPos_1, int yPos_2)
        {
            // Both groups are swapped in one pass. The else-if moves each control at most once, so
            // a control moved to yPos_2 is not sent back. Example: yPos_1 = 100 and yPos_2 = 130
            // move a control at 102 to 130 and one at 128 to 100.
            foreach (Control c in GeefUserControl(categorieIndex).Controls)
            {
                // The test is "less than 4", so a control within 3 pixels counts as being on that
                // row and is snapped to the exact target. A control at 104 is left alone.
                if (Math.Abs(c.Top - yPos_1) < 4) ////marge voor pixels niet geheel consequent geplaatst
                {
                    c.Top = yPos_2;
                }
                else if (Math.Abs(c.Top - yPos_2) < 4) ////marge voor pixels niet geheel consequent geplaatst
                {
                    c.Top = yPos_1;
                }
            }
        }

        /// <summary>
        /// Zet fomele 1 om naar formele 2 en vice versa
        /// </summary>
        /// <param name="categorieIndex">De Index van de usercontrol met de controls waarvan de positie gewisseld moet worden.</param>
        /// <param name="oudeYPos_1">de eerste oude y-positie</param>
        /// <param name="oudeYPos_2">de tweede oude y-positie</param>
        /// <param name="nieuweYPos_1">de eerste nieuwe y-positie</param>
        /// <param name="nieuweYPos_2">de tweede nieuwe y-positie</param>
        private void WisselYPos(int categorieIndex, int oudeYPos_1, int oudeYPos_2, int nieuweYPos_1, int nieuweYPos_2)
        {
            // Same single-pass rule. A control that matches oudeYPos_1 is placed on nieuweYPos_1
            // and is not checked again against oudeYPos_2.
            foreach (Control c in GeefUserControl(categorieIndex).Controls)
            {
                if (Math.Abs(c.Top - oudeYPos_1) < 4) ////marge voor pixels niet geheel consequent geplaatst
                {
                    c.Top = nieuweYPos_1;
                }
                else if (Math.Abs(c.Top - oudeYPos_2) < 4) ////marge voor pixels niet geheel consequent geplaatst
                {
                    c.Top = nieuweYPos_2;
                }
            }
        }

        /// <summary>
        /// Zoekt node die de gevraagde tag heeft:
        /// </summary>
        /// <param name="categorieIndex">gezocht wordt op de node die de opgegeven index het tag-attribuut heeft</param>
        /// <returns>de gevonden node</returns>
        private UltraTreeNode ZoekNode(int categorieIndex)
        {
            // Searches the top level and one level of children, not deeper. A top-level match is
            // returned before its children are checked.
            foreach (UltraTreeNode node in m_ultraTreeCategorie.Nodes)
            {
                if ((node.Tag != null) && ((int)node.Tag == categorieIndex))
                {
                    return node;
                }
                if (node.Nodes.Count != 0)
                {
                    foreach (UltraTreeNode subNode in node.Nodes)
                    {
                        if ((subNode.Tag != null) && ((int)subNode.Tag == categorieIndex))
                        {
                            return subNode;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Alle algemene velden worden benaderd via deze routine, zo wordt slechts 1-maal per wijziging een bewerking op de data-opdracht uitgevoerd.
        /// </summary>
        /// <param name="veld">Naam van het veld</param>
        /// <param name="waarde">Nieuwe waarde</param>
        private void BewaarAlgVeld(string veld, string waarde)
        {
            try
            {
                BOpdracht opdracht = null;
                // A generic user field takes precedence. A name that is both a user field and one
                // of the constants below is stored as a user field.
                if (m_Ggv.GeefGebruikersGegeven(veld) != null)
                {
                    ////wijziging in generiek opslagveld
                    opdracht = m_Begroting.WijzigGebruikersGegeven(veld, waarde);
                }
                else
                {
                    switch (veld)
                    {
                        case c_oms:
                            opdracht = m_Begroting.WijzigBgrOms(waarde);
                            break;
                        // Book fields create no command here, so SetView is not called for them.
                        // ControleerBegroting writes the change and shows errors itself.
                        case c_elt:
                            ControleerBegroting(m_txbElementenBoek, m_Begroting._ElementenBoekNaam, true);
                            break;
                        case c_prz:
                            ControleerBegroting(m_txbPrijzenBoek, m_Begroting._PrijzenBoekNaam, true);
                            break;
                        case c_lev:
                            ControleerBegroting(m_txbLevPrijzenBoek, m_Begroting._LevPrijzenBoekNaam, true);
                            break;
                        case c_kostenbestandNieuwbouw:
                            opdracht = m_Begroting.WijzigKostenbestand(m_KostenbestandEigenschappenNieuwbouw._Identificatie, true);
                            break;
                        case c_kostenbestandOnderhoud:
                            opdracht = m_Begroting.WijzigKostenbestand(m_KostenbestandEigenschappenOnderhoud._Identificatie, false);
                            break;
                        case c_kostenbestandMJOB:
                            ////Gemengd onderhoud frequentie MJOB
                            if (m_LoadDone)
                            {
                                opdracht = m_Begroting.WijzigKostenbestandParameters(m_KostenbestandEigenschappenOnderhoud._Onderhoud);
                            }

                            break;
                    }
                }

                if (opdracht != null)
                {
                    opdracht.SetView(m_ViewNr);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed; the caller cannot tell whether the value was
                // stored.
                _logger.LogExceptionWithMessage(ex);
            }
        }

        /// <summary>
        /// Gewijzigde NiveauTekens wegschrijven
        /// </summary>
        private void WijzigNiveautekens()
        {
            // Nothing is written unless the list reports a change. The option flag is set only
            // when a command was created.
            if (m_NiveauLijst.IsGewijzigd())
            {
                BOpdracht opdracht = m_Begroting.WijzigNiveautekens(m_NiveauLijst._NiveauTekens);
                if (opdracht != null)
                {
                    opdracht.SetView(m_ViewNr);
                    m_BgrOptieGewijzigd |= EBgrOptieGewijzigd.BgrNiveauTekens;
                }
            }
        }

        /// <summary>
        /// Controleert en verwerkt een verwijzing naar een externe begroting
        /// </summary>
        /// <param name="txb">De te controleren textbox</param>
        /// <param name="oudeBgrNaam">De oude waarde</param>
        /// <param name="melding">Wel of niet melden wat er fout is</param>
        /// <returns>True als de controle goed gaat</returns>
        private bool ControleerBegroting(TextBox txb, string oudeBgrNaam, bool melding)
        {
            string txtv = txb.Text;
            txb.ForeColor = Color.Empty;

            // Pointing at the estimate itself, compared case-insensitively with its location, is
            // refused. The old name is put back and false is returned before any lookup.
            if (String.Compare(txb.Text, m_TradRefChild._BegrotingUi.Locatie(), true) == 0)
            {
                // verwijzing naar zelfde begroting
                ToonMeldingStr(ProjectResources.TRB0010);
                txb.Focus();
                txb.Text = oudeBgrNaam;
                return false;
            }

            IBegrotingDb destBgrRaw = null;
            string aanduiding;
            // Empty text skips the lookup, so the new value is still written in the switch below.
            // The method then returns false, because destBgrRaw stays null.
            if (!string.IsNullOrEmpty(txtv))
            {
                destBgrRaw = _begrotingFactory.GeefBegrotingNoException(txtv, true, out aanduiding);
                // The outdated state is read before the reference goes to AfsluitenReferentie. A
                // reference that could not be opened (null) is handed over and counts as outdated.
                bool verouderd = destBgrRaw == null || destBgrRaw._Verouderd;
                m_TradRefChild.AfsluitenReferentie(destBgrRaw, false);
                if (verouderd)
                {
                    if (melding)
                    {
                        string str = (destBgrRaw == null) ? ProjectResources.TRP0002 : ProjectResources.TRA0150122102;
                        ToonMeldingStr(str);
                        txb.Focus();
                    }

                    // The old name is restored even when melding is false, so a failed check never
                    // leaves the new text in the box.
                    txb.Text = oudeBgrNaam;
                    return false;
                }
            }

            // The textbox Tag must be set, since ToString on a null Tag throws. Only the book and
            // cost-file constants have an effect.
            switch (txb.Tag.ToString())
            {
                case c_elt:
                    // The element book is always written, even when the name is unchanged. The
                    // price books below are only written when the name differs, ignoring case.
                    m_Begroting.WijzigBgrRefElt(txtv);

                    // Opslag op lokale computer markeren
                    m_BgrOptieGewijzigd |= EBgrOptieGewijzigd.BgrMiddelElement;
                    if (m_TradRefChild.ZoekboomElementenVisible)
                    {
                        var tradRefChild = m_TradRefChild as BTradBegrChild;

                        tradRefChild?.CmExtZkbElementClick(true);
                    }

                    // The existence status is kept only for file-based storage, and it is
                    // refreshed even when the name did not change. The supplier price book gets no
                    // such check.
                    if (!Configuratie.ConfiguratieHelper.IsSqlServerDatabase)
                    {
                        m_Begroting._BestaatElementenBoek = new BestandBestaat().Initialize(txtv);
                    }

                    break;
                case c_prz:
                    if (string.Compare(m_Begroting._PrijzenBoekNaam, txtv, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        m_TradRefChild.WijzigPrijzenBoek(txtv);

                        // Opslag op lokale computer markeren
                        m_BgrOptieGewijzigd |= EBgrOptieGewijzigd.BgrMiddelElement;
                        if (m_TradRefChild.ZoekboomPrijzenVisible)
                        {
                            var tradRefChild = m_TradRefChild as BTradBegrChild;

                            tradRefChild?.CmExtZkbPrijzenClick(true);
                        }
                    }

                    if (!Configuratie.ConfiguratieHelper.IsSqlServerDatabase)
                    {
                        m_Begroting._BestaatPrijzenBoek = new BestandBestaat().Initialize(txtv);
                    }

                    break;
                case c_lev:
                    if (string.Compare(m_Begroting._LevPrijzenBoekNaam, txtv, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        m_TradRefChild.WijzigLevPrijzenboek(txtv);

                        // Opslag op lokale computer markeren
                        m_BgrOptieGewijzigd |= EBgrOptieGewijzigd.BgrMiddelElement;

                        if (m_TradRefChild.ZoekboomLevPrijzenVisible)
                        {
                            if (m_TradRefChild is BTradBegrChild tradRefChild)
                            {
                                tradRefChild.CmUnetoVNITijdnormenboekClick(true);
                            }
                        }
                    }

                    break;
                case c_kostenbestandNieuwbouw:
                case c_kostenbestandOnderhoud:
                    // Opslag op lokale computer markeren
                    m_BgrOptieGewijzigd |= EBgrOptieGewijzigd.BgrKostenbestand;
                    break;
            }

            // The delegate receives the accumulated flags from this whole dialog session, not just
            // this change. It is called even when no flag was added.
            m_BgrOptieGewijzigdDlgte?.Invoke(m_BgrOptieGewijzigd);
            return ((destBgrRaw != null) && !destBgrRaw._Verouderd);
        }

        /// <summary>
        /// Converteert een string dbfwaarde naar een string gelezen met requested cultureinfo.
        /// Voorwaarde: dbfwaarde bevat het teken '.' als decimaal-scheidings-teken
        /// </summary>
        /// <param name="dbfwaarde">string-waarde die geconverteerd moet worden</param>
        /// <returns>de tekst-waarde gebasseerd op de huidige-cultureinfo</returns>
        public static string DbfWaardeNaarTekst(string dbfwaarde)
        {
            if (String.IsNullOrEmpty(dbfwaarde))
            {
                return string.Empty;
            }

            // A new NumberFormatInfo uses '.' as the decimal separator and ',' as the group
            // separator, whatever the current culture. Example: "1234.5" becomes "1234,5" under a
            // Dutch culture. Double.Parse also accepts "1,234.5" here, because its default style
            // allows thousands separators.
            NumberFormatInfo nfiOrg = new NumberFormatInfo();
            double dbl = Double.NaN;
            string result;
            try
            {
                dbl = Double.Parse(dbfwaarde, nfiOrg);
                NumberFormatInfo nfi = NumberFormatInfo.CurrentInfo;
                result = dbl.ToString(nfi);
            }
            catch (Exception exc)
            {
                IoC.ResolveLogger<BBegrotingAlgemeneGegevensDlg>().LogExceptionWithMessage(exc);
                // On a parse failure dbl is still NaN, so the caller gets NaN's text rather than
                // an empty string.
                result = dbl.ToString();
            }

            return result;
        }

        /// <summary>
        /// Na verversen, het algemene panel en de staafgrafiek vernieuwen
        /// </summary>
        private void MaakGrafiek()
        {
            m_stAlgarb.ForeColor = lblArb.ForeColor = lblArbLeg.ForeColor = Color.FromArgb(224, 177, 24);
            m_stAlgmta.ForeColor = lblMta.ForeColor = lblMtaLeg.ForeColor = Color.FromArgb(191, 206, 26);
            m_stAlgmte.ForeColor = lblMte.ForeColor = lblMteLeg.ForeColor = Color.FromArgb(14, c_Regelhoogte, 72);
            m_stAlgoda.ForeColor = lblOda.ForeColor = lblOdaLeg.ForeColor = Color.FromArgb(0, 115, 185);
            m_stAlgstr.ForeColor = lblSta.ForeColor = lblStaLeg.ForeColor = Color.Red;

            double arb = m_Begroting.GeefXtoKst(EXto.Netto, EKst.Arbeid).Waarde;
            double mta = m_Begroting.GeefXtoKst(EXto.Netto, EKst.Materiaal).Waarde;
            double mte = m_Begroting.GeefXtoKst(EXto.Netto, EKst.Materieel).Waarde;
            double oda = m_Begroting.GeefXtoKst(EXto.Netto, EKst.Onderaanneming).Waarde;
            double sta = m_Begroting.GeefXtoKst(EXto.Netto, EKst.Staart).Waarde;
            double som = arb + mta + mte + oda + sta;

            m_ucGrafiek._ArbeidTotaal = _afronden.Getal(arb, 0);
            m_ucGrafiek._MateriaalTotaal = _afronden.Getal(mta, 0);
            m_ucGrafiek._MaterieelTotaal = _afronden.Getal(mte, 0);
            m_ucGrafiek._OnderaannemerTotaal = _afronden.Getal(oda, 0);
            m_ucGrafiek._StaartTotaal = _afronden.Getal(sta, 0);
            // With a zero sum the percentages are blanked and the legends hidden, instead of
            // showing NaN from dividing by zero. Example: arb 300, mta 100, rest 0 gives 75% and
            // 25%.
            if (som != 0)
            {
                // Each percentage is rounded on its own, so the five labels need not add up to
                // exactly 100.
                lblArb.Text = _afronden.Getal(100 * arb / som, 0) + "%";
                lblMta.Text = _afronden.Getal(100 * mta / som, 0) + "%";
                lblMte.Text = _afronden.Getal(100 * mte / som, 0) + "%";
                lblOda.Text = _afronden.Getal(100 * oda / som, 0) + "%";
                lblSta.Text = _afronden.Getal(100 * sta / som, 0) + "%";
            }
            else
            {
                lblArb.Text = lblMta.Text = lblMte.Text = lblOda.Text = lblSta.Text = string.Empty;
            }

            lblArbLeg.Visible = lblMtaLeg.Visible = lblMteLeg.Visible = lblOdaLeg.Visible = lblStaLeg.Visible = (som != 0);
        }
        #endregion

        #region Interfaces

        /// <summary>
        /// Bouw handmatig een "UITAB"-event in
        /// </summary>
        public void ForceerBewaren()
        {
            // Focus leaves the active control and then comes back, so its leave and validation
            // handlers run as if the user had tabbed out, and pending edits are stored. Nothing
            // happens without an active control.
            Control activeControl = ActiveControl;
            if (activeControl != null)
            {
                SelectNextControl(activeControl, true, true, true, true);
                ActiveControl = activeControl;
            }
        }

        /// <summary>
        /// Status algemene (gebruikers-) gegevens vast of niet vast nodig:
        /// Not supported: Wanneer in de view nodig, dan wordt opnieuw geladen.
        /// </summary>
        /// <param name="ggv">Algemene-gebruikersgegegeven</param>
        /// <param name="zichtbaar">Zichtbaar True of False</param>
        public void ToonGegeven(BGebruikersGegeven ggv, bool zichtbaar)
        {
        }
        #endregion

        #region IBControlRefresh Members

        /// <summary>
        /// Verversen Panel gegevens na wijzigingen elders
        /// </summary>
        /// <param name="teVerversen">Te verversen optie</param>
        /// <param name="view">views van de oproepende instantie</param>
        /// <returns>true alles goed</returns>
        public bool Verversen(ETeVerversen teVerversen, int view)
        {
            // The view number is not used.
            return Verversen(teVerversen);
        }

        /// <summary>
        /// Verversen Panel gegevens na wijzigingen elders
        /// </summary>
        /// <param name="teVerversen">Te verversen optie</param>
        /// <returns>true alles goed</returns>
        public bool Verversen(ETeVerversen teVerversen)
        {
            // The flag stays set for the whole load and is only cleared at the normal end.
            m_Verversen = true;
            BDocValuta basisValuta = m_Begroting._BasisValuta;
            m_tbBgrOmschrijving.Text = m_Begroting._Oms;
            m_cbBgrValuta.Text = basisValuta._Aanduiding;

            // Het valuta>Teken mag niet worden toegekend aan de Regionale_kosteninvoer, deze moeten allemaal in euro's worden ingevuld
            SetCurrencySymbol(UceVastTotaal, basisValuta._Teken);
            UceVastTotaal.Value = (decimal)m_Begroting._VstTot.Waarde;
            m_cbElementenOp0.Checked = m_Begroting._ElementenOp0;
            m_txbElementenBoek.Text = m_Begroting._ElementenBoekNaam;
            m_txbPrijzenBoek.Text = m_Begroting._PrijzenBoekNaam;

            ControleerAanwezigheidReferentieBestanden();

            m_KostenbestandEigenschappenNieuwbouw = new BBrinkKostenbestandEigenschappen(m_Begroting._KostenbestandEigenschappenNieuwbouw);

            // An unparseable date leaves DateTime.MinValue, so year 1 is passed on.
            DateTime.TryParse(m_Begroting._Dtm_Toonbaar, out var toonbaarVanaf);
            m_KostenbestandEigenschappenOnderhoud = new BBrinkKostenbestandEigenschappen(m_Begroting._KostenbestandEigenschappenOnderhoud, m_Begroting._KostenbestandOnderhoudParameters, toonbaarVanaf.Year);

            m_KostenbestandEigenschappenNieuwbouw = ControleerKostenbestand(m_KostenbestandEigenschappenNieuwbouw, true);
            m_KostenbestandEigenschappenOnderhoud = ControleerKostenbestand(m_KostenbestandEigenschappenOnderhoud, false);

            ////Begroting toegevoegde info
            m_cbBgrValuta.Items.Clear();
            IList<BValutaDeco> lijstBdvList = m_Begroting.BegrotingsValuta;
            for (int ix = 0; ix < lijstBdvList.Count; ix++)
            {
                basisValuta = lijstBdvList[ix] as BDocValuta;
                string aanduidingOmscrijving = $"{basisValuta._Aanduiding} {basisValuta._Omschrijving}";
                m_cbBgrValuta.Items.Add(aanduidingOmscrijving);
            }

            if (DateTime.TryParse(m_Begroting._Dtm, out var dttm))
            {
                // "g" gives the current culture's short date and short time. An unparseable date
                // leaves the previous text.
                var bgrDatum = dttm.ToString("g");
                m_tbBgrDatum.Text = bgrDatum;
            }

            // Other estimate types leave the radio buttons as they are.
            switch (m_Begroting._Tpe)
            {
                case EBgrTpe.Traditioneel:
                    if (!m_rbBgrTypeTrad.Checked)
                    {
                        m_rbBgrTypeTrad.Checked = true;
                    }

                    break;
                case EBgrTpe.Element:
                    if (!m_rbBgrTypeElement.Checked)
                    {
                        m_rbBgrTypeElement.Checked = true;
                    }

                    break;
                case EBgrTpe.Raw:
                    if (!m_rbBgrTypeRaw.Checked)
                    {
                        m_rbBgrTypeRaw.Checked = true;
                    }

                    break;
            }

            BRawInfo rawInfo = m_Begroting._RawInfo;
            m_txbRawGedaanTe.Text = rawInfo.RawStringGegeven(BRawInfo.ERawGegeven.cInGedaanTe); ////plaats
            m_dtpRawDatum.Text = rawInfo.RawStringGegeven(BRawInfo.ERawGegeven.cDatum); ////datum
            m_txbRaw1eInschrijver.Text = rawInfo.RawStringGegeven(BRawInfo.ERawGegeven.cNaam1); ////1e Inschrijver
            m_txbRaw2eInschrijver.Text = rawInfo.RawStringGegeven(BRawInfo.ERawGegeven.cNaam2); ////2e Inschrijver
            m_txbRaw3eInschrijver.Text = rawInfo.RawStringGegeven(BRawInfo.ERawGegeven.cNaam3); ////3e Inschrijver
            m_txbRaw4eInschrijver.Text = rawInfo.RawStringGegeven(BRawInfo.ERawGegeven.cNaam4); ////4e Inschrijver
            m_TxtBesteksnummer.Text = rawInfo._BestekNummer;
            m_TxtBesteksomschrijving.Text = rawInfo._BestekOmschrijving;
            if (!string.IsNullOrEmpty(rawInfo._ContractDatum))
            {
                // Empty dates leave the control's previous value in place.
                m_TxtContractDatum.Value = DatumNaarNlFormaat(rawInfo._ContractDatum);
            }

            if (!string.IsNullOrEmpty(rawInfo._ContractDatumGew))
            {
                m_TxtContractDatumGew.Value = DatumNaarNlFormaat(rawInfo._ContractDatumGew);
            }

            if (!string.IsNullOrEmpty(rawInfo._RegistratieDatum))
            {
                m_TxtRegDatum.Value = DatumNaarNlFormaat(rawInfo._RegistratieDatum);
            }

            m_TxtOvkNummer.Text = rawInfo._OvkNummer;
            m_TxtRegNummer.Text = rawInfo._RegistratieNummer;
            m_TxtCodeLicentieHouder.Text = rawInfo._CodeLicentieHouder;
            m_TxtContractvorm.Text = rawInfo._Contractvorm;
            m_TxtJaarversie.Text = rawInfo._Jaarversie;
            m_TxtReleaseversie.Text = rawInfo._Releaseversie;

            VerversBerekendeBedragen();
            m_AfgerondRekenen = m_Begroting._AfgerondRekenen;
            m_chkHvhAfronden.Checked = m_AfgerondRekenen._HvhAfronden;
            m_chkUurNrmAfronden.Checked = m_AfgerondRekenen._UurNrmAfronden;
            m_chkPrsAfronden.Checked = m_AfgerondRekenen._PrsAfronden;
            m_chkEnhPrsAfronden.Checked = m_AfgerondRekenen._EnhPrsAfronden;
            m_chkTotAfronden.Checked = m_AfgerondRekenen._TotAfronden;
            m_nudAtlDcmHvh.Value = m_AfgerondRekenen._AtlDcmHvh;
            m_nudAtlDcmUurNrm.Value = m_AfgerondRekenen._AtlDcmUurNrm;
            m_nudAtlDcmPrs.Value = m_AfgerondRekenen._AtlDcmPrs;
            m_nudAtlDcmEnhPrs.Value = m_AfgerondRekenen._AtlDcmEnhPrs;
            m_nudAtlDcmTot.Value = m_AfgerondRekenen._AtlDcmTot;
            // An out-of-range level is ignored and the previous selection stays.
            if (m_AfgerondRekenen._Niveau < m_cbRekenniveau.Items.Count)
            {
                m_cbRekenniveau.SelectedIndex = m_AfgerondRekenen._Niveau;
            }

            if (m_AfgerondRekenen._THE)
            {
                m_rbTHE.Checked = true;
            }
            else
            {
                m_rbEBT.Checked = true;
            }

            // The enabled state follows the checkbox as it already is; this method does not load
            // that checkbox.
            m_nudBtwHoog.Enabled = m_chkBtwToepassen.Checked;
            m_nudBtwLaag.Enabled = m_chkBtwToepassen.Checked;
            // NumericUpDown throws when the value lies outside its Minimum–Maximum range, so a
            // stored rate outside that range stops the refresh here.
            m_nudBtwHoog.Value = (decimal)m_Begroting._BtwHoog;
            m_nudBtwLaag.Value = (decimal)m_Begroting._BtwLaag;
            m_dtbBrutoVloerOppervlak.Value = m_Begroting._BrutoVloerOppervlak;
            m_dtbBrutoGebouwInhoud.Value = m_Begroting._BrutoGebouwInhoud;

            ////Haal het project op om de algemene tab correct in te kunnen vullen
            var project = ProjectDb.GeefProject(m_Begroting._ProjectId);
            if (project != null)
            {
                // This cast requires the SQL Server implementation; any other IBegrotingDb throws
                // here. It is only reached when the project exists.
                BegrotingMSSQLServer begrotingDb = (BegrotingMSSQLServer)m_TradRefChild._BegrotingUi._BegrotingDb;
                bool is_TotaalBegroting = project._Project._TotaalBegrotingId == begrotingDb._DocId;

                m_txbPrjProjectnaam.Text = $"{project._Project._Code}: {project._Project._Oms}";

                if (is_TotaalBegroting)
                {
                    m_cbxPrjTotaalIndicatie.Checked = true;
                }
                else
                {
                    m_cbxPrjInvoegIndicatie.Checked = m_Begroting._InvoegIndicatie != 0;
                    VerversWaarde(m_tbPrjFrequentie, m_Begroting._Frequentie.ToString());
                    // The project total is the gross amount times the frequency, with 2 decimals.
                    // Example: 1000 × 3 gives 3000.
                    VerversWaarde(m_tbPrjProjectTotaal, _statics.Dbl2BedragStrEnRondaf(m_Begroting._BgrBto.Waarde * Convert.ToInt64(m_Begroting._Frequentie), m_Begroting._BasisValuta._Teken, 2));
                }

                ZetProjectControlStatus(m_cbxPrjTotaalIndicatie, is_TotaalBegroting);
                ZetProjectControlStatus(m_cbxPrjInvoegIndicatie, !is_TotaalBegroting);
                ZetProjectControlStatus(m_lblPrjInvoegindicatie, !is_TotaalBegroting);
                ZetProjectControlStatus(m_lblPrjFrequentie, !is_TotaalBegroting);
                ZetProjectControlStatus(m_lblPrjProjectTotaal, !is_TotaalBegroting);
                // For a total estimate, the total indicator takes the place of the hidden insert
                // indicator. Otherwise it sits to its right, with a gap of c_Regelhoogte pixels.
                if (is_TotaalBegroting)
                {
                    m_cbxPrjTotaalIndicatie.Left = m_cbxPrjInvoegIndicatie.Left;
                }
                else
                {
                    m_cbxPrjTotaalIndicatie.Left = m_cbxPrjInvoegIndicatie.Right + c_Regelhoogte;
                }
            }

            if (m_ucRawVoorblad != null)
            {
                // The user control must contain at least one child; its first child holds the
                // text.
                m_ucRawVoorblad.Controls[0].Text = m_Begroting._RawVoorblad;
            }

            if (m_ucRawInschrijfbiljet != null)
            {
                m_ucRawInschrijfbiljet.Controls[0].Text = m_Begroting._RawInschrijfBiljet;
            }

            if (m_ucBim != null)
            {
                ToonBimGegevens();
            }

            m_Verversen = false;
            return true;
        }

        /// <summary>
        /// De BIM-pagina: het BIM-project, -model en de -versie van de begroting en de gekoppelde
        /// modellen, uit de algemene gegevens (_BIMPROJECTNAAM, _BIMMODELNAAM, _BIMREVISIONNAAM; een
        /// volgend model met hetzelfde achtervoegsel achter elk van de drie namen).
        /// </summary>
        private void ToonBimGegevens()
        {
            string Waarde(string naam) => m_Begroting._Bgv.GeefBegrotingsGegeven(naam)?._Wde ?? string.Empty;

            m_ucBim._txbBimProjectnaam.Text = Waarde("_BIMPROJECTNAAM");
            m_ucBim._txbBimModelnaam.Text = Waarde("_BIMMODELNAAM");
            m_ucBim._txbBimVersieNaam.Text = Waarde("_BIMREVISIONNAAM");
            m_ucBim._ulvBimModellen.Items.Clear();
            foreach (BBegrotingsGegeven project in m_Begroting._Bgv.Where(g => g._Nme.StartsWith("_BIMPROJECTNAAM")))
            {
                string achtervoegsel = project._Nme.Substring("_BIMPROJECTNAAM".Length);
                var model = m_ucBim._ulvBimModellen.Items.Add(project._Nme, project._Wde);
                model.SubItems["BimModel"].Value = Waarde("_BIMMODELNAAM" + achtervoegsel);
                model.SubItems["BimVersie"].Value = Waarde("_BIMREVISIONNAAM" + achtervoegsel);
            }
        }

        private BBrinkKostenbestandEigenschappen ControleerKostenbestand(BBrinkKostenbestandEigenschappen kostenbestandEigenschappen, bool nieuwbouw)
        {
            // Only cost files set to always use the latest version are checked. Without the
            // maintenance modules their controls are disabled. With them, the controls are enabled
            // unless the dialog is read-only, and a warning is shown when no usable cost file is
            // found.
            if (kostenbestandEigenschappen._AltijdLaatsteVersie)
            {
                if (!_checkOnderhoudsModulesDK.CheckOnderhoudsmodulesDK())
                {
                    if (nieuwbouw)
                    {
                        AlleenLezen(m_ucNieuwbouw, false);
                    }
                    else
                    {
                        foreach (Control c in m_OnderhoudKostenbestandControls)
                        {
                            c.Enabled = false;
                        }
                    }
                }
                else
                {
                    if (!_AlleenLezen)
                    {
                        if (nieuwbouw)
                        {
                            AlleenLezen(m_ucNieuwbouw, true);
                        }
                        else
                        {
                            foreach (Control c in m_OnderhoudKostenbestandControls)
                            {
                                c.Enabled = true;
                            }
                        }
                    }

                    string identificatie = kostenbestandEigenschappen._Naam;
                    if (m_TradRefChild.GeefTeGebruikenKostenBestand(kostenbestandEigenschappen) == null)
                    {
                        ToonMeldingStr(string.Format(ProjectResources.TRA015019, identificatie));
                    }
                }
            }

            // Runs for every cost file, whether or not it was checked above; the same instance is
            // returned.
            VerversKostenbestandEigenschappen(kostenbestandEigenschappen, nieuwbouw);

            return kostenbestandEigenschappen;
        }
        #endregion
    }
}
