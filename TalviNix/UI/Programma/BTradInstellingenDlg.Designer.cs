#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;

namespace TalviNix.UI.Programma
{
    public partial class BTradInstellingenDlg : Brink.BDialog
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BTradInstellingenDlg));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode1 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode2 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode3 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode4 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode5 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode6 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override ultratreeOverrideCategorie = new Infragistics.Win.UltraWinTree.Override();

            this.m_ultraPanelButtons = new Infragistics.Win.Misc.UltraPanel();
            this.m_btnAnnuleren = new Infragistics.Win.Misc.UltraButton();
            this.m_btnOk = new Infragistics.Win.Misc.UltraButton();
            this.m_ultraPanelInstellingen = new Infragistics.Win.Misc.UltraPanel();
            this.m_ultraPanelCategorieInstellingen = new Infragistics.Win.Misc.UltraPanel();
            this.m_ultraLabelOpschrift = new Infragistics.Win.Misc.UltraLabel();
            this.m_ultraPictureBoxOpschrift = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.m_ultraPanelCategorie = new Infragistics.Win.Misc.UltraPanel();
            this.m_ultraTreeCategorie = new Infragistics.Win.UltraWinTree.UltraTree();

            this.m_ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.m_ultraPanelButtons.ClientArea.SuspendLayout();
            this.m_ultraPanelButtons.SuspendLayout();
            this.m_ultraPanelInstellingen.ClientArea.SuspendLayout();
            this.m_ultraPanelInstellingen.SuspendLayout();
            this.m_ultraPanelCategorieInstellingen.ClientArea.SuspendLayout();
            this.m_ultraPanelCategorieInstellingen.SuspendLayout();
            this.m_ultraPanelCategorie.ClientArea.SuspendLayout();
            this.m_ultraPanelCategorie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ultraTreeCategorie)).BeginInit();
            this.SuspendLayout();

            // 
            // m_ultraPanelButtons
            // 
            appearance1.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            this.m_ultraPanelButtons.Appearance = appearance1;
            this.m_ultraPanelButtons.ClientArea.Controls.Add(this.m_btnAnnuleren);
            this.m_ultraPanelButtons.ClientArea.Controls.Add(this.m_btnOk);
            resources.ApplyResources(this.m_ultraPanelButtons, "m_ultraPanelButtons");
            this.m_ultraPanelButtons.Name = "m_ultraPanelButtons";
            this.m_ultraPanelButtons.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.m_ultraPanelButtons.UseAppStyling = false;

            // 
            // m_btnAnnuleren
            // 
            resources.ApplyResources(this.m_btnAnnuleren, "m_btnAnnuleren");
            this.m_btnAnnuleren.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnAnnuleren.Name = "m_btnAnnuleren";
            this.m_btnAnnuleren.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.m_btnAnnuleren.UseAppStyling = false;
            this.m_btnAnnuleren.Click += new System.EventHandler(this.BtnAnnuleren_Click);

            // 
            // m_btnOk
            // 
            resources.ApplyResources(this.m_btnOk, "m_btnOk");
            this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.m_btnOk.UseAppStyling = false;
            this.m_btnOk.Click += new System.EventHandler(this.BtnOk_Click);

            // 
            // m_ultraPanelInstellingen
            // 
            this.m_ultraPanelInstellingen.ClientArea.Controls.Add(this.m_ultraPanelCategorieInstellingen);
            this.m_ultraPanelInstellingen.ClientArea.Controls.Add(this.m_ultraPanelCategorie);
            resources.ApplyResources(this.m_ultraPanelInstellingen, "m_ultraPanelInstellingen");
            this.m_ultraPanelInstellingen.Name = "m_ultraPanelInstellingen";
            this.m_ultraPanelInstellingen.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.m_ultraPanelInstellingen.UseAppStyling = false;

            // 
            // m_ultraPanelCategorieInstellingen
            // 
            resources.ApplyResources(this.m_ultraPanelCategorieInstellingen, "m_ultraPanelCategorieInstellingen");
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            this.m_ultraPanelCategorieInstellingen.Appearance = appearance2;
            this.m_ultraPanelCategorieInstellingen.AutoScroll = true;
            this.m_ultraPanelCategorieInstellingen.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.m_ultraPanelCategorieInstellingen.ClientArea.Controls.Add(this.m_ultraLabelOpschrift);
            this.m_ultraPanelCategorieInstellingen.ClientArea.Controls.Add(this.m_ultraPictureBoxOpschrift);
            this.m_ultraPanelCategorieInstellingen.Name = "m_ultraPanelCategorieInstellingen";
            this.m_ultraPanelCategorieInstellingen.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.m_ultraPanelCategorieInstellingen.UseAppStyling = false;

            // 
            // m_ultraLabelOpschrift
            // 
            resources.ApplyResources(appearance3, "appearance3");
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            appearance3.ForceApplyResources = "|FontData";
            this.m_ultraLabelOpschrift.Appearance = appearance3;
            resources.ApplyResources(this.m_ultraLabelOpschrift, "m_ultraLabelOpschrift");
            this.m_ultraLabelOpschrift.Name = "m_ultraLabelOpschrift";
            this.m_ultraLabelOpschrift.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.m_ultraLabelOpschrift.UseAppStyling = false;

            // 
            // m_ultraPictureBoxOpschrift
            // 
            this.m_ultraPictureBoxOpschrift.BorderShadowColor = System.Drawing.Color.Empty;
            this.m_ultraPictureBoxOpschrift.Image = ((object)(resources.GetObject("m_ultraPictureBoxOpschrift.Image")));
            resources.ApplyResources(this.m_ultraPictureBoxOpschrift, "m_ultraPictureBoxOpschrift");
            this.m_ultraPictureBoxOpschrift.Name = "m_ultraPictureBoxOpschrift";
            this.m_ultraPictureBoxOpschrift.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.m_ultraPictureBoxOpschrift.UseAppStyling = false;

            // 
            // m_ultraPanelCategorie
            // 
            this.m_ultraPanelCategorie.ClientArea.Controls.Add(this.m_ultraTreeCategorie);
            resources.ApplyResources(this.m_ultraPanelCategorie, "m_ultraPanelCategorie");
            this.m_ultraPanelCategorie.Name = "m_ultraPanelCategorie";
            this.m_ultraPanelCategorie.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.m_ultraPanelCategorie.UseAppStyling = false;

            // 
            // m_ultraTreeCategorie
            //
            resources.ApplyResources(this.m_ultraTreeCategorie, "m_ultraTreeCategorie");
            this.m_ultraTreeCategorie.FullRowSelect = true;
            this.m_ultraTreeCategorie.HideSelection = false;
            this.m_ultraTreeCategorie.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.m_ultraTreeCategorie.Name = "m_ultraTreeCategorie";
            this.m_ultraTreeCategorie.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            ultraTreeNode1.Tag = 0;
            resources.ApplyResources(ultraTreeNode1, "ultraTreeNode1");
            ultraTreeNode1.ForceApplyResources = "";
            ultraTreeNode2.Tag = 1;
            resources.ApplyResources(ultraTreeNode2, "ultraTreeNode2");
            ultraTreeNode2.ForceApplyResources = "";
            ultraTreeNode3.Tag = 2;
            resources.ApplyResources(ultraTreeNode3, "ultraTreeNode3");
            ultraTreeNode3.ForceApplyResources = "";
            ultraTreeNode4.Tag = 3;
            resources.ApplyResources(ultraTreeNode4, "ultraTreeNode4");
            ultraTreeNode4.ForceApplyResources = "";
            ultraTreeNode5.Tag = 4;
            resources.ApplyResources(ultraTreeNode5, "ultraTreeNode5");
            ultraTreeNode5.ForceApplyResources = "";
            ultraTreeNode6.Tag = 5;
            resources.ApplyResources(ultraTreeNode6, "ultraTreeNode6");
            ultraTreeNode6.ForceApplyResources = "";
            this.m_ultraTreeCategorie.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode1,
            ultraTreeNode2,
            ultraTreeNode3,
            ultraTreeNode4,
            ultraTreeNode5,
            ultraTreeNode6});
            ultratreeOverrideCategorie.NodeSpacingBefore = 8;
            this.m_ultraTreeCategorie.Override = ultratreeOverrideCategorie;
            this.m_ultraTreeCategorie.ShowLines = false;
            this.m_ultraTreeCategorie.ShowRootLines = false;
            this.m_ultraTreeCategorie.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.m_ultraTreeCategorie.UseAppStyling = false;
            this.m_ultraTreeCategorie.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.UltraTreeCategorie_AfterSelect);

            // 
            // m_ultraToolTipManager
            // 
            this.m_ultraToolTipManager.AutoPopDelay = 2000;
            this.m_ultraToolTipManager.ContainingControl = this;

            // 
            // BTradInstellingenDlg
            //
            this.AcceptButton = this.m_btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnAnnuleren;
            this.Controls.Add(this.m_ultraPanelInstellingen);
            this.Controls.Add(this.m_ultraPanelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "BTradInstellingenDlg";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.BTradInstellingenDlg_Load);
            this.m_ultraPanelButtons.ClientArea.ResumeLayout(false);
            this.m_ultraPanelButtons.ResumeLayout(false);
            this.m_ultraPanelInstellingen.ClientArea.ResumeLayout(false);
            this.m_ultraPanelInstellingen.ResumeLayout(false);
            this.m_ultraPanelCategorieInstellingen.ClientArea.ResumeLayout(false);
            this.m_ultraPanelCategorieInstellingen.ClientArea.PerformLayout();
            this.m_ultraPanelCategorieInstellingen.ResumeLayout(false);
            this.m_ultraPanelCategorie.ClientArea.ResumeLayout(false);
            this.m_ultraPanelCategorie.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ultraTreeCategorie)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private enum ECategorie { Algemeen, Werkblad, Meldingen, Meten, Codelijsten, Functies, IxtavoArtikelenService, LaatsteCategorie = IxtavoArtikelenService }
        private enum EAlgemeenControl
        {
            //LABELS
            LabelTaal, LabelDatabaseType, LabelAutomatischOpenen, LabelBestandenlijst,
            LaatstGewijzigdeBegroting, LaatstGebruikteReferentie, OpkomenBegrotingsbeheer, MaxAantalBestanden,
            InclReferentie, LaatstGebruiktOnthouden, ToonPadInTitelbalk, ReservekopieCyclus, ReservekopieDialogtonen,
            ReservekopieAutomatisch,
            OpmaakSchermCategorie, OpmaakAfdrukCategorie,
            //COMBOBOX
            Opmaakurenoverzicht, Opmaakvalutaoverzicht, OpmaakCodelijst, OpmaakValutaStamgegevens,
            //KLEUREN
            KleurNietActieveRegel, KleurNietAfdrukkenRegel, KleurAchtergrond, KleurVoorgrond,
            Taal, DatabaseType, BestandenProject, BestandenWerk, BestandenBackup, BestandenBegroting, BestandenReferentie, BestandenBasis, BestandenReservekopie,
            BestandenStandaard, BestandenBitmap, BestandenWordSjalonen, TijdelijkeBestanden, TijdelijkeBestandenZelfOpgeven
        }
        private enum EWerkbladControl
        {
            LabelScheidingstekens,
            Decimaal, Duizendtal, GetalIxtavoDecimaal, GetalWindowsDecimaal, GetalIxtavoDuizendtal, GetalWindowsDuizendtal,
            BedragIxtavoDecimaal, BedragWindowsDecimaal, BedragIxtavoDuizendtal, BedragWindowsDuizendtal, PercIxtavoDecimaal,
            PercWindowsDecimaal, EenheidsprijsTonen, TotalenTonen
        }
        private enum EMeldingControl
        {
            PassiefMetTotaal, PassiefZonderTotaal, Doorrekenteken, UniekMiddel, Promotie, Eenheidsprijs, Totaalprijs,
            Controlevraag, BtwGeen
        }
        private enum EMetenControl
        {
            InterneKopieVragen, ExterneKopieVragen, MeetstatenPlakken, KleurActieveKoppeling, KleurNietActieveKoppeling,
            MeetstaatSchermGesplitst, MeetstaatRelatieTonen, OpschonenMeetstaten, OpschonenMeetstaatmodellen
        }
        private enum ECodelijstControl
        {
            ActieveTabel, Calculatiecode, Bestekcode, AltCode, GtinArtcode, Plancode, Locatiecode, BwcArb, BwcMta, BwcMte, BwcOda
        }
        private enum EFunctieControl
        {
            F4VolgendVeld, F7Automatisch, F9Erboven, F9ZelfdeSoort, F9NaarBegin, EerstePositie, Meedegraderen, Bewakingscode,
            F11Selectie, MappenlijstSynchroon, Klantkorting, VraagUmc, UmcMiddel
        }
        private enum EIxtavoArtikelenServiceControl
        {
            StandaardIBHost
        }
    }

    partial class BTradInstellingenDlg
    {
        private class BepaalLinkerpositieCombobox
        {
            #region Fields
            private readonly float m_ScalefactorLabel;
            private readonly int _langsteTekst;
            #endregion Fields

            #region Constructor
            public BepaalLinkerpositieCombobox(float scaleFactor, int langsteTekst = 0)
            {
                m_ScalefactorLabel = scaleFactor;
                _langsteTekst = langsteTekst;
            }
            #endregion Constructor

            #region Methods
            public int BepaalLinkerpositie()
            {
                int left = CorrigeerLengte() * 3;
                return left;
            }

            private int CorrigeerLengte()
            {
                const int extraMarge = 46;
                int lengteTekstLabel = GeefLangsteTekst();
                int langsteTekst = lengteTekstLabel * (int)m_ScalefactorLabel + extraMarge;
                return langsteTekst;
            }

            private int GeefLangsteTekst()
            {
                if (_langsteTekst != 0) { return _langsteTekst; }
                List<int> controlTeksten = new()
                {
                        ProjectResources.TRA0150192.Length,
                        ProjectResources.TRA0150193.Length,
                        ProjectResources.TRVasteOpmaken.Length,
                        ProjectResources.TROpmaakurenoverzicht.Length,
                        ProjectResources.TROpmaakvalutaoverzicht.Length,
                        ProjectResources.TROpmaakCodelijst.Length,
                        ProjectResources.TROpmaakValutaStamgegevens.Length,
                        ProjectResources.TRA0150195.Length,
                        ProjectResources.TRA0150196.Length,
                        ProjectResources.TRA0150197.Length,
                        ProjectResources.TRA0150198.Length
                    };

                int langsteTekstNu = controlTeksten.Max();
                return langsteTekstNu;
            }
            #endregion Methods
        }

        private sealed class VulAlleComboboxOpmakenTbvMeertaligOpmakenBijAfdrukken
        {
            #region Fields
            private BTradInstellingenDlg? m_TradInstellingDlg;
            private List<OpmaakParameters> m_ComboboxenOpmaakParameters = new();
            #endregion Fields

            #region Constructor
            public VulAlleComboboxOpmakenTbvMeertaligOpmakenBijAfdrukken() { }
            #endregion Constructor

            #region Methods
            public void Vullen(BTradInstellingenDlg tradInstellingDlg)
            {
                m_TradInstellingDlg = tradInstellingDlg;
                OpmaakParameters opm00 = new();
                opm00.VulOpmaakParameters("url", EAlgemeenControl.Opmaakurenoverzicht,
                    "Uren", "Urenoverzicht");
                m_ComboboxenOpmaakParameters.Add(opm00);

                OpmaakParameters opm01 = new();
                opm01.VulOpmaakParameters("vlt", EAlgemeenControl.Opmaakvalutaoverzicht,
                    "Valuta", "Valutaoverzicht");
                m_ComboboxenOpmaakParameters.Add(opm01);

                OpmaakParameters opm02 = new();
                opm02.VulOpmaakParameters("vlt", EAlgemeenControl.OpmaakValutaStamgegevens,
                    "Valuta Stamgegevens", "Valuta Stamgegevens");
                m_ComboboxenOpmaakParameters.Add(opm02);

                OpmaakParameters opm03 = new();
                opm03.VulOpmaakParameters("cds", EAlgemeenControl.OpmaakCodelijst,
                     "CodeLijst", "Codelijst");
                m_ComboboxenOpmaakParameters.Add(opm03);

                foreach (OpmaakParameters opmaakParameters in m_ComboboxenOpmaakParameters)
                {
                    VulComboBoxOpmaken(opmaakParameters);
                }
            }

            public void SchrijfInstellingen()
            {
                foreach (OpmaakParameters opmaakParameters in m_ComboboxenOpmaakParameters)
                {
                    UltraComboEditor? comboBoxOpmaak = m_TradInstellingDlg?.GeefControl<UltraComboEditor>(ECategorie.Algemeen, opmaakParameters.m_AlgemeenControl);
                    SchrijfInstelling(comboBoxOpmaak, opmaakParameters);
                }
            }

            private void SchrijfInstelling(UltraComboEditor? ComboBox, OpmaakParameters opmaakEigenschappen)
            {
                string text = ComboBox.Text;
                if (text == AlleTekst) { text = string.Empty; }
                m_TradInstellingDlg?.m_Instellingen.SchrijfString(-1, "Opmaken",
                    opmaakEigenschappen.m_InstellingenInRegistry, text);
            }

            private void VulComboBoxOpmaken(OpmaakParameters opmParameters)
            {
                Brink.BTabelOpmaakUi tabelOpmaakUi = new();
                Data.Interfaces.ITabelOpmaakDb tabelOpmaakDb = tabelOpmaakUi.GeefOpmaakDb();
                //Construeer lijst met opmaakdefinities tbv de juiste tabel.
                IEnumerable<BL.Brink.BOpmaakSjabloon> opmaken = tabelOpmaakUi.GeefTabelOpmaken(opmParameters.m_TabelSoort, "", true)
                                .Where(o => !o.IsModelSjabloon);
                ValueListItem[] allOpmaken = new ValueListItem[opmaken.Count()];
                int i = 0;
                foreach (BL.Brink.BOpmaakSjabloon opmaak in opmaken)
                {
                    if (opmaak.IsModelSjabloon) { continue; }
                    //Lees de geleverde opmaak (ivm evt verplichte cq default-onderdelen).
                    tabelOpmaakDb.LeesTabelOpmaak(opmaak);
                    if (opmaak.Opmaak != null)
                    {
                        allOpmaken[i] = new ValueListItem(opmaak, opmaak.Naam);
                        ++i;
                    }
                }

                Array.Resize(ref allOpmaken, i);
                VulComboBoxOpmaak(opmParameters, allOpmaken);
            }

            private void VulComboBoxOpmaak(OpmaakParameters opmParameters, ValueListItem[] opmaken)
            {
                UltraComboEditor comboBoxOpmaken = m_TradInstellingDlg?.GeefControl<UltraComboEditor>(
                    ECategorie.Algemeen, opmParameters.m_AlgemeenControl);
                comboBoxOpmaken.Items.Clear();
                comboBoxOpmaken.Items.AddRange(opmaken);
                LeesInstelling(opmParameters, comboBoxOpmaken);
            }

            private void LeesInstelling(OpmaakParameters opmParameters, UltraComboEditor comboBoxOpmaak)
            {
                string leegOpmaakNaam = string.Empty;

                string opmaak = m_TradInstellingDlg.m_Instellingen.LeesStringDef
                        (-1, "Opmaken", opmParameters.m_InstellingenInRegistry, opmParameters.m_DefaultOpmaak);
                if (opmaak == leegOpmaakNaam) { opmaak = opmParameters.m_DefaultOpmaak; }
                comboBoxOpmaak.Text = opmaak;
            }

            internal sealed class OpmaakParameters
            {
                internal string m_TabelSoort;
                internal EAlgemeenControl m_AlgemeenControl;
                internal string m_InstellingenInRegistry;
                internal string m_DefaultOpmaak;

                internal void VulOpmaakParameters(string TabelSrt, EAlgemeenControl AlgemeenControl, string InstellingenInRegistry, string defaultOpmaak)
                {
                    m_TabelSoort = TabelSrt;
                    m_AlgemeenControl = AlgemeenControl;
                    m_InstellingenInRegistry = InstellingenInRegistry;
                    m_DefaultOpmaak = defaultOpmaak;
                }
            }
            #endregion Methods
        }
    }
}
