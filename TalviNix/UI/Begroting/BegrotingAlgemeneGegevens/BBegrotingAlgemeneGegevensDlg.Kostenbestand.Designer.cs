using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Data;
using TalviNix.UI.Brink;
using LanraVan;

namespace TalviNix.UI.Begroting.BegrotingAlgemeneGegevens
{
    public partial class BBegrotingAlgemeneGegevensDlg : BDialog
    {
        #region Constructor Destructor

        private static DateTime DatumNaarNlFormaat(string datumInUsFormaat)
        {
            var format = new System.Globalization.CultureInfo("nl-NL");

            return DateTime.TryParseExact(datumInUsFormaat, "yyyy-MM-dd",
                format, System.Globalization.DateTimeStyles.None, out var result)
                ? result
                : DateTime.Now;
        }

        #endregion // Constructor Destructor

        #region Methodes

        #region Kleuren projectexport controls

        private void ZetProjectControlStatus(Control ctrl, bool status)
        {
            ctrl.Visible = status;
        }

        private void fStelVoorgrondKleurTextboxIn(bool bestaat, string locatie)
        {
            if (m_txbPrijzenBoek.Text == locatie)
            {
                m_txbPrijzenBoek.ForeColor = bestaat ? Color.Black : Color.Red;
            }

            if (m_txbElementenBoek.Text == locatie)
            {
                m_txbElementenBoek.ForeColor = bestaat ? Color.Black : Color.Red;
            }
        }

        private void ControleerAanwezigheidReferentieBestanden()
        {
            if (ConfiguratieHelper.IsSqlServerDatabase)
            {
                ControleerBegroting(m_txbPrijzenBoek, string.Empty, false);
                ControleerBegroting(m_txbElementenBoek, string.Empty, false);
                return;
            }

            if (m_Begroting._BestaatPrijzenBoek == null || m_Begroting._BestaatPrijzenBoek.BestandAanwezig())
            {
                ControleerBegroting(m_txbPrijzenBoek, string.Empty, false);
            }
            else
            {
                m_txbPrijzenBoek.ForeColor = Color.Red;
            }

            if (m_Begroting._BestaatElementenBoek == null || m_Begroting._BestaatElementenBoek.BestandAanwezig())
            {
                ControleerBegroting(m_txbElementenBoek, string.Empty, false);
            }
            else
            {
                m_txbElementenBoek.ForeColor = Color.Red;
            }

            var bestB1 = new BL.Brink.BestandBestaat();
            bestB1.Initialize(m_txbPrijzenBoek.Text, fStelVoorgrondKleurTextboxIn);

            var bestB2 = new BL.Brink.BestandBestaat();
            bestB2.Initialize(m_txbElementenBoek.Text, fStelVoorgrondKleurTextboxIn);
        }

        #endregion

        #region VerversBerekendeBedragen()

        public void VerversBerekendeBedragen()
        {
            // Haal de begrotingsvaluta op
            var begrotingsValuta = m_Begroting._BasisValuta;

            // ontwerpen
            VerversWaarde(m_tbAlgTotuur, _statics.Dbl2GetalStr(m_Begroting._REl._TotUur));
            VerversWaarde(m_tbAlgNtoarb, _statics.Dbl2BedragStrEnRondaf(
                m_Begroting.GeefXtoKst(EXto.Netto, EKst.Arbeid).Waarde,
                begrotingsValuta._Teken));
            VerversWaarde(m_tbAlgNtomta, _statics.Dbl2BedragStrEnRondaf(
                m_Begroting.GeefXtoKst(EXto.Netto, EKst.Materiaal).Waarde,
                begrotingsValuta._Teken));
            VerversWaarde(m_tbAlgNtomte, _statics.Dbl2BedragStrEnRondaf(
                m_Begroting.GeefXtoKst(EXto.Netto, EKst.Materieel).Waarde,
                begrotingsValuta._Teken));
            VerversWaarde(m_tbAlgNtooda, _statics.Dbl2BedragStrEnRondaf(
                m_Begroting.GeefXtoKst(EXto.Netto, EKst.Onderaanneming).Waarde,
                begrotingsValuta._Teken));
            VerversWaarde(m_tbAlgNtostr, _statics.Dbl2BedragStrEnRondaf(
                m_Begroting.GeefXtoKst(EXto.Netto, EKst.Staart).Waarde,
                begrotingsValuta._Teken));
            VerversWaarde(m_tbAlgNtotot, _statics.Dbl2BedragStrEnRondaf(m_Begroting._BgrNto.Waarde, begrotingsValuta._Teken));

            // Beheerfase
            VerversWaarde(m_tbAlgBtoarb, _statics.Dbl2BedragStrEnRondaf(
                m_Begroting.GeefXtoKst(EXto.Bruto, EKst.Arbeid).Waarde,
                begrotingsValuta._Teken));
            VerversWaarde(m_tbAlgBtomta, _statics.Dbl2BedragStrEnRondaf(
                m_Begroting.GeefXtoKst(EXto.Bruto, EKst.Materiaal).Waarde,
                begrotingsValuta._Teken));
            VerversWaarde(m_tbAlgBtomte, _statics.Dbl2BedragStrEnRondaf(
                m_Begroting.GeefXtoKst(EXto.Bruto, EKst.Materieel).Waarde,
                begrotingsValuta._Teken));
            VerversWaarde(m_tbAlgBtooda, _statics.Dbl2BedragStrEnRondaf(
                m_Begroting.GeefXtoKst(EXto.Bruto, EKst.Onderaanneming).Waarde,
                begrotingsValuta._Teken));
            VerversWaarde(m_tbAlgBtostr, _statics.Dbl2BedragStrEnRondaf(
                m_Begroting.GeefXtoKst(EXto.Bruto, EKst.Staart).Waarde,
                begrotingsValuta._Teken));
            VerversWaarde(m_tbAlgBtotot, _statics.Dbl2BedragStrEnRondaf(m_Begroting._BgrBto.Waarde, begrotingsValuta._Teken));

            // Vastgoedbeheer
            UceVastTotaal.Value = (decimal)m_Begroting._VstTot.Waarde;

            // Grafiek
            MaakGrafiek();

            //PKBG
            VerversWaarde(m_tbAlgMjob, _statics.Dbl2BedragStrEnRondaf(m_Begroting._TotaalMjob.Waarde, begrotingsValuta._Teken));
            VerversWaarde(m_tbAlgContanteWaarde, _statics.Dbl2BedragStrEnRondaf(m_Begroting._TotaalContanteWaarde.Waarde, begrotingsValuta._Teken));

            //Investering
            VerversWaarde(m_tbAlgInvestering, _statics.Dbl2BedragStrEnRondaf(m_Begroting._TotaalInvestering.Waarde, begrotingsValuta._Teken));
        }

        private static void VerversWaarde(Control ctrl, string waarde)
        {
            if (ctrl.Text != waarde)
            {
                ctrl.Text = waarde;
            }
        }

        #endregion

        #region Afgerond rekenen

        private BAfgerondRekenen ARInstellingenUitlezen()
        {
            var ar = new BAfgerondRekenen();

            if (m_rbTHE.Checked)
            {
                ar.THE();

                ar._Niveau = m_cbRekenniveau.SelectedIndex;
            }

            if (m_chkHvhAfronden.Checked)
            {
                ar._AtlDcmHvh = (int)m_nudAtlDcmHvh.Value;
            }

            if (m_chkUurNrmAfronden.Checked)
            {
                ar._AtlDcmUurNrm = (int)m_nudAtlDcmUurNrm.Value;
            }

            if (m_chkPrsAfronden.Checked)
            {
                ar._AtlDcmPrs = (int)m_nudAtlDcmPrs.Value;
            }

            if (m_chkEnhPrsAfronden.Checked)
            {
                ar._AtlDcmEnhPrs = (int)m_nudAtlDcmEnhPrs.Value;
            }

            if (m_chkTotAfronden.Checked)
            {
                ar._AtlDcmTot = (int)m_nudAtlDcmTot.Value;
            }

            return ar;
        }

        #endregion // Afgerond rekenen

        #region GegevenZichtbaar

        /// <summary>
        /// Stelt de zichtbaarheid van het gegeven in. Als het gegeven voor komt, wordt <b>true</b>
        /// geretourneerd.
        /// </summary>
        /// <param name="uc">A UserControl.</param>
        /// <param name="tag">De tag horende bij het gegeven</param>
        /// <returns>Wordt <b>true</b> geretourneerd indien het gegeven op de controls voor komt.</returns>
        private static bool GegevenZichtbaar(UserControl uc, string tag, bool zichtbaar)
        {
            var gevonden = false;

            foreach (Control ctrl in uc.Controls)
            {
                var lbl = ctrl as Label;
                var tagStr = ctrl.Tag as string;

                if ((tagStr != null && tagStr == tag)
                    || (lbl != null && lbl.ImageKey == tag))
                {
                    ctrl.Visible = zichtbaar;

                    gevonden = true;
                }
            }

            return gevonden;
        }

        private void GegevensOpschuiven(UserControl uc, BGebruikersGegeven vanafGegeven)
        {
            var yPos = GeefYPos(uc, vanafGegeven._Nme);

            var hoogte = GetControlHeight(vanafGegeven);

            GegevensOpschuiven(uc, yPos, hoogte);
        }

        private void GegevensOpschuiven(UserControl uc, int yPos, int hoogte)
        {
            foreach (Control ctrl in uc.Controls)
            {
                if (ctrl.Top > yPos - 4)
                {
                    ctrl.Top -= hoogte;
                }
            }

            if (uc.Tag != null)
            {
                var categorieIndex = (int) uc.Tag;

                var categorie = GeefCategorieYPos(categorieIndex);
                categorie._YPos -= hoogte;
            }
        }

        /// <summary>
        /// Stelt de zichtbaarheid van het gegeven in. Als het gegeven voor komt, wordt <b>true</b> geretourneerd.
        /// </summary>
        /// <param name="uc">A UserControl.</param>
        /// <param name="tag">De tag horende bij het gegeven</param>
        /// <returns>Wordt <b>true</b> geretourneerd indien het gegeven op de controls voor komt.</returns>
        private static bool GegevenZichtbaarWyz(UserControl uc, string tag, string oms, string waarde)
        {
            var gevonden = false;

            foreach (Control ctrl in uc.Controls)
            {
                var lbl = ctrl as Label;
                var tagStr = ctrl.Tag as string;

                if ((tagStr != null && tagStr == tag)
                    || (lbl != null && lbl.ImageKey == tag))
                {
                    if (ctrl is TextBox)
                    {
                        ctrl.Text = waarde;
                    }

                    if (lbl != null)
                    {
                        if (lbl.Location.X < c_StandaardControlHoogte)
                        {
                            lbl.Text = oms;
                        }
                    }

                    gevonden = true;
                }
            }

            return gevonden;
        }

        #endregion // GegevenZichtbaar

        #region WijzigingAfgerondRekenen()

        private void WijzigingAfgerondRekenen()
        {
            var assInstellingen = ARInstellingenUitlezen();

            m_btnRekenenAfronden.Enabled = m_btnRekenenVolgorde.Enabled
                = assInstellingen.Vergelijk(m_AfgerondRekenen);
        }

        #endregion

        #region Commando's

        private void WijzigRawGegeven(BRawInfo.ERawGegeven gegeven, string waardeNieuw, string waardeOud)
        {
            var op = m_Begroting.WijzigRawGegeven(gegeven, waardeNieuw, waardeOud);
            m_Begroting._Bbd.BgrBladGewijzigd();

            op?.SetView(m_ViewNr);
        }

        private void WijzigRawVoorblad(string voorbladNieuw)
        {
            var op = m_Begroting.WijzigRawVoorblad(voorbladNieuw);

            op?.SetView(m_ViewNr);
        }

        private void WijzigRawInschrijfbiljet(string inschrijfbiljetNieuw)
        {
            var op = m_Begroting.WijzigRawInschrijfbiljet(inschrijfbiljetNieuw);

            op?.SetView(m_ViewNr);
        }

        #endregion // Commando's

        #region Valuta

        internal void ValutaGewijzid()
        {
            m_cbBgrValuta.Items.Clear();

            var Valutas = m_Begroting.BegrotingsValuta;
            for (var i = 0; i < Valutas.Count; i++)
            {
                var valuta = Valutas[i] as BValutaDeco;
                var item = $@"{valuta._Aanduiding} {valuta._Omschrijving}";

                m_cbBgrValuta.Items.Add(item);
            }
        }

        #endregion

        #region KostenbestandEigenschappen

        private void VerversKostenbestandEigenschappen(BBrinkKostenbestandEigenschappen kostenbestandEigenschappen,
            bool tabNieuwbouw)
        {
            if (tabNieuwbouw)
            {
                m_KostenbestandEigenschappenNieuwbouw = kostenbestandEigenschappen;

                m_txbNKostenbestand.Text = m_KostenbestandEigenschappenNieuwbouw._Naam;
            }
            else
            {
                m_KostenbestandEigenschappenOnderhoud = kostenbestandEigenschappen;

                m_txbOKostenbestand.Text = m_KostenbestandEigenschappenOnderhoud._Naam;

                m_MJOBActiefBerekenen.Checked = m_KostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen;

                var valueItem = m_cbxOPeriode.ValueList.FindByDataValue(
                    m_KostenbestandEigenschappenOnderhoud._MJOBPeriode);
                if (valueItem != null)
                {
                    m_cbxOPeriode.SelectedItem = valueItem;
                }

                valueItem = m_cbxOMJOBJaar.ValueList.FindByDataValue(m_KostenbestandEigenschappenOnderhoud._MJOBJaar);
                if (valueItem != null)
                {
                    m_cbxOMJOBJaar.SelectedItem = valueItem;
                }

                m_udMJOBOpleverJaar.Value = m_KostenbestandEigenschappenOnderhoud._MJOBOpleverJaar;
                m_udMJOBEindeExploitatie.Value = m_KostenbestandEigenschappenOnderhoud._MJOBEindeExploitatie;
                m_ptbMJOBIndex.Value = m_KostenbestandEigenschappenOnderhoud._MJOBIndex;
                m_ptbMJOBOpslagen.Value = m_KostenbestandEigenschappenOnderhoud._MJOBOpslagen;

                // Reservering
                m_ptbReserveringIndex.Value = m_KostenbestandEigenschappenOnderhoud._ReserveringIndex;
                m_dtbReserveringStartSaldo.Value = m_KostenbestandEigenschappenOnderhoud._ReserveringStartSaldo;
                m_dtbReserveringEindSaldo.Value = m_KostenbestandEigenschappenOnderhoud._ReserveringEindSaldo;
                m_ptbReserveringDebetRente.Value = m_KostenbestandEigenschappenOnderhoud._ReserveringDebetRente;
                m_ptbReserveringCreditRente.Value = m_KostenbestandEigenschappenOnderhoud._ReserveringCreditRente;
                m_ptbReserveringPrognoseBtw.Value = m_KostenbestandEigenschappenOnderhoud._ReserveringPrognoseBtw;

                // ContanteWaarde
                m_udContanteWaardeJaar.Value = m_KostenbestandEigenschappenOnderhoud._ContanteWaardeJaar;
                m_ptbContanteWaardeKapitaalRente.Value =
                    m_KostenbestandEigenschappenOnderhoud._ContanteWaardeKapitaalRente;
                m_ptbContanteWaardePrognoseBTW.Value = m_KostenbestandEigenschappenOnderhoud._ContanteWaardePrognoseBTW;

        }
        
        ZetKostenbestandStatus(kostenbestandEigenschappen, tabNieuwbouw);
        }

        private void ZetKostenbestand(BBrinkKostenbestandEigenschappen kostenbestandEigenschappen, bool tabNieuwbouw)
        {
            if (tabNieuwbouw)
            {
                m_txbNKostenbestand.Text = kostenbestandEigenschappen._Naam;
                BewaarAlgVeld(c_kostenbestandNieuwbouw, kostenbestandEigenschappen._Identificatie);
            }
            else
            {
                m_txbOKostenbestand.Text = kostenbestandEigenschappen._Naam;
                BewaarAlgVeld(c_kostenbestandOnderhoud, kostenbestandEigenschappen._Identificatie);
            }

            ZetKostenbestandStatus(kostenbestandEigenschappen, tabNieuwbouw);
        }

        private void ZetKostenbestandStatus(BBrinkKostenbestandEigenschappen kostenbestandEigenschappen,
            bool tabNieuwbouw)
        {
            var geenKostenbestandGekoppeld = string.IsNullOrEmpty(kostenbestandEigenschappen._Identificatie);
            var schrijfbeveiligingUit = (_AlleenLezen == false);

            bool actPnvBased;
            if (tabNieuwbouw)
            {
                if (geenKostenbestandGekoppeld)
                {
                    m_cbxNKbGebruiktProductieFactoren.Checked = false;
                    m_cbxNKbGebruiktProductieFactoren.Enabled = false;

                    m_cbxNKbGebruiktLaatsteVersie.Checked = false;
                    m_cbxNKbGebruiktLaatsteVersie.Enabled = false;

                    m_cbxNKbActOpNiveau.Enabled = false;
                    m_cbxNKbEltOpNiveau.Enabled = false;

                    m_txbNPeildatum.Text = string.Empty;
                    m_txbNWijzigdatum.Text = string.Empty;
                }
                else
                {
                    m_cbxNKbGebruiktProductieFactoren.Enabled = schrijfbeveiligingUit;

                    m_cbxNKbGebruiktLaatsteVersie.Enabled = schrijfbeveiligingUit;
                    m_cbxNKbGebruiktLaatsteVersie.Checked = kostenbestandEigenschappen._AltijdLaatsteVersie;

                    m_cbxNKbActOpNiveau.Enabled = schrijfbeveiligingUit;
                    m_cbxNKbEltOpNiveau.Enabled = schrijfbeveiligingUit;

                    m_cbxNKbActOpNiveau.SelectedIndex = kostenbestandEigenschappen._ActiviteitenNiveau - 1;
                    m_cbxNKbEltOpNiveau.SelectedIndex = kostenbestandEigenschappen._ElementenNiveau - 1;

                    actPnvBased = kostenbestandEigenschappen._ProductieFactorenToepassen;
                    if (!actPnvBased)
                    {
                        actPnvBased = (m_Begroting._Tpe == EBgrTpe.Traditioneel);
                    }

                    m_cbxNKbGebruiktProductieFactoren.Checked = actPnvBased;

                    m_txbNPeildatum.Text = kostenbestandEigenschappen._Peildatum.ToShortDateString();
                    m_txbNWijzigdatum.Text = kostenbestandEigenschappen._Wijzigdatum.ToShortDateString();
                }
            }
            else
            {
                if (geenKostenbestandGekoppeld)
                {
                    m_cbxOKbGebruiktLaatsteVersie.Checked = false;
                    m_cbxOKbGebruiktLaatsteVersie.Enabled = false;

                    m_txbOPeildatum.Text = string.Empty;
                    m_txbOWijzigdatum.Text = string.Empty;

                    m_btnOOntkoppelKostenbestand.Enabled = false;

                    foreach (Control control in m_ucOnderhoud.Controls)
                    {
                        if (!m_OnderhoudKostenbestandControls.Contains(control))
                        {
                            AlleenLezenCtrl(control, false);
                        }
                    }
                }
                else
                {
                    m_cbxOKbGebruiktLaatsteVersie.Enabled = schrijfbeveiligingUit;
                    m_cbxOKbGebruiktLaatsteVersie.Checked = kostenbestandEigenschappen._AltijdLaatsteVersie;

                    m_txbOPeildatum.Text = kostenbestandEigenschappen._Peildatum.ToShortDateString();
                    m_txbOWijzigdatum.Text = kostenbestandEigenschappen._Wijzigdatum.ToShortDateString();

                    m_btnOOntkoppelKostenbestand.Enabled = schrijfbeveiligingUit;

                    foreach (Control control in m_ucOnderhoud.Controls)
                    {
                        if (!m_OnderhoudKostenbestandControls.Contains(control))
                        {
                            AlleenLezenCtrl(control, schrijfbeveiligingUit);
                        }
                    }
                }
            }
        }

        #endregion // KostenbestandEigenschappen

        #region Eventhandlers

        private void m_btnAnnuleren_Click(object sender, EventArgs e)
        {
            Cm_Cancel_Click(sender, e);
        }

        #region m_ultraTreeCategorie...

        private void UserControlInstellen(UserControl userControl, object tag)
        {
            userControl.Location = new Point(0, 0);
            userControl.Size = new Size(m_ultraPanelCategorieInstellingen.Width, m_ultraPanelCategorieInstellingen.Height);
            userControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            userControl.TabIndex = ++m_TabIndex;
            userControl.Visible = false;
            userControl.AutoScroll = true;
            userControl.Tag = tag;

            m_ultraPanelCategorieInstellingen.ClientArea.Controls.Add(userControl);

            m_UserControls.Add(userControl);
        }

        private void m_ultraTreeCategorie_AfterSelect(object sender, SelectEventArgs e)
        {
            var nodes = e.NewSelections;

            if (nodes.Count == 1)
            {
                var categorieIndex = GeefCategorieIndex(nodes[0]);

                if (categorieIndex != m_CategorieIndex)
                {
                    m_ultraPanelCategorieInstellingen.ClientArea.SuspendLayout();

                    m_Tag = null;

                    ActiveerCategorie(categorieIndex, false);

                    m_ultraPanelCategorieInstellingen.ClientArea.ResumeLayout(true);
                }

                var uc = GeefUserControl(categorieIndex);
                if (uc == null)
                {
                    return;
                }

                foreach (Control ctrl in uc.Controls)
                {
                    if (ctrl.TabIndex == 0)
                    {
                        ctrl.Select();

                        break;
                    }
                }
            }
        }

        private void btnCatToevoegen_Click(object sender, EventArgs e)
        {
            using (var toevoegenDlg = new BBgrGgvCategorieToevoegenDlg(CheckCategorieNaam, ProjectResources.TRA015012223))
            {
                if (DialogResult.OK == toevoegenDlg.ShowDialog(this))
                {
                    var categorieIndex = GeefCategorieIndex(toevoegenDlg.Naam, true);

                    if (categorieIndex >= 0)
                    {
                        ActiveerCategorie(categorieIndex, true);
                    }
                }
            }
        }

        private void btnCatVerwijderen_Click(object sender, EventArgs e)
        {
            if (IsVasteCategorie(m_CategorieIndex))
            {
                return;
            }

            var categorieNaam = GeefCategorieNaam(m_CategorieIndex);

            if (HeeftGebruikerGegevens(categorieNaam))
            {
                return;
            }

            VerwijderCategorie(m_CategorieIndex);

            var categorieIndex = VolgendeCategorieIndex();
            ActiveerCategorie(categorieIndex, true);
        }

        private void btnCatHernoemen_Click(object sender, EventArgs e)
        {
            if (IsVasteCategorie(m_CategorieIndex))
            {
                return;
            }

            var categorieNaam = GeefCategorieNaam(m_CategorieIndex);

            using (var toevoegenDlg = new BBgrGgvCategorieToevoegenDlg(CheckCategorieNaam, ProjectResources.CategorieHernoemen))
            {
                toevoegenDlg.Naam = categorieNaam;
                if (DialogResult.OK != toevoegenDlg.ShowDialog(this))
                {
                    return;
                }

                var nieuweCategorieNaam = toevoegenDlg.Naam;
                var categorieNode = GeefCategorieNode(m_CategorieIndex);
                if (categorieNode != null)
                {
                    CategorieNodeTekstInstellen(categorieNode, nieuweCategorieNaam);
                }

                var op = m_Begroting?.WijzigGebruikersGegevenCategorie(categorieNaam, nieuweCategorieNaam);

                if (op != null)
                {
                    op._ViewNr = m_ViewNr;
                }
            }
        }

        private int VolgendeCategorieIndex()
        {
            var categorieIndex = m_CategorieIndex;
            var categorieIndexVolgende = int.MaxValue;
            var categorieIndexVorige = 0;
            foreach (UserControl userControl in m_UserControls)
            {
                if (userControl.Tag == null)
                {
                    continue;
                }

                var categorieIndexUC = (int) userControl.Tag;

                if (categorieIndexUC == categorieIndex)
                {
                    continue;
                }

                if (categorieIndexUC > categorieIndex)
                {
                    if (categorieIndexUC < categorieIndexVolgende)
                    {
                        categorieIndexVolgende = categorieIndexUC;
                    }
                }
                else 
                {
                    if (categorieIndexUC > categorieIndexVorige)
                    {
                        categorieIndexVorige = categorieIndexUC;
                    }
                }
            }

            if (categorieIndexVolgende < int.MaxValue)
            {
                return categorieIndexVolgende;
            }

            return categorieIndexVorige;
        }

        #endregion // m_ultraTreeCategorie...
        #endregion // Eventhandlers
        #endregion // Methodes     
    }
}
