using System.Windows.Forms;

namespace TalviNix.UI.Begroting.BegrotingAlgemeneGegevens
{
    public partial class BBegrotingAlgemeneGegevensDlg
    {
        private void UserControlEventsToevoegen()
        {
            m_ucBegroting.VisibleChanged += tp_Begroting_VisibleChanged;
            m_dtbBrutoGebouwInhoud.Leave += m_dtbBrutoGebouwInhoud_Leave;
            m_dtbBrutoVloerOppervlak.Leave += m_dtbBrutoVloerOppervlak_Leave;
            m_txbPrijzenBoek.Leave += tb_Leave;
            m_btnPrijzenBoek.Click += m_btnPrijzenBoek_Click;
            m_btnLevPrijzenBoek.Click += m_btnLevPrijzenBoek_Click;
            m_txbLevPrijzenBoek.Leave += tb_Leave;
            m_txbElementenBoek.Leave += tb_Leave;
            m_btnElmentenBoek.Click += m_btnElementenBoek_Click;
            m_cbElementenOp0.CheckedChanged += cb_CheckedChanged;
            m_cbElementenOp0.EnabledChanged += m_cbElementenOp0_EnabledChanged;
            m_cbxUmc.CheckedChanged += cb_CheckedChanged;
            m_cbxBbdMetBp.CheckedChanged += cb_CheckedChanged;
            m_tbBgrDatum.Leave += tb_Leave;
            m_rbBgrTypeElement.CheckedChanged += m_rbAlgType_CheckedChanged;
            m_rbBgrTypeRaw.CheckedChanged += m_rbAlgType_CheckedChanged;
            m_rbBgrTypeTrad.CheckedChanged += m_rbAlgType_CheckedChanged;
            m_cbBgrValuta.SelectedIndexChanged += m_cbAlgValuta_SelectedIndexChanged;
            m_tbBgrOmschrijving.Leave += tb_Leave;
            m_cbxVastehoeveelheid.CheckedChanged += m_cbxVastehoeveelheid_CheckedChanged;
            m_cbxVastehoeveelheid.CheckedChanged += cb_CheckedChanged;
            m_cbxVastprijs.CheckedChanged += m_cbxVastprijs_CheckedChanged;
            m_cbxVastprijs.CheckedChanged += cb_CheckedChanged;
            m_chkBtwToepassen.CheckedChanged += m_chkBtwToepassen_CheckedChanged;
            m_chkBtwToepassen.CheckedChanged += cb_CheckedChanged;
            m_cbxKlantkorting.CheckedChanged += cb_CheckedChanged;
            m_nudBtwLaag.ValueChanged += m_nudBtwLaag_ValueChanged;
            m_nudBtwHoog.ValueChanged += m_nudBtwHoog_ValueChanged;
            m_btnRekenenAfronden.Click += OnBtnRekenenClicked;
            m_btnRekenenVolgorde.Click += OnBtnRekenenClicked;
            m_nudAtlDcmTot.ValueChanged += OnNudARChanged;
            m_nudAtlDcmHvh.ValueChanged += OnNudARChanged;
            m_nudAtlDcmEnhPrs.ValueChanged += OnNudARChanged;
            m_chkHvhAfronden.CheckedChanged += OnChkARChanged;
            m_nudAtlDcmPrs.ValueChanged += OnNudARChanged;
            m_nudAtlDcmUurNrm.ValueChanged += OnNudARChanged;
            m_chkUurNrmAfronden.CheckedChanged += OnChkARChanged;
            m_chkTotAfronden.CheckedChanged += OnChkARChanged;
            m_chkPrsAfronden.CheckedChanged += OnChkARChanged;
            m_chkEnhPrsAfronden.CheckedChanged += OnChkARChanged;
            m_rbEBT.Click += OnRbARChanged;
            m_rbTHE.Click += OnRbARChanged;
            m_cbRekenniveau.SelectedIndexChanged += OnCbARChanged;
            m_dtpRawDatum.Leave += m_dtpRawDatum_ValueChanged;

            m_txbRaw4eInschrijver.Leave += m_RawGegeven_Leave;
            m_txbRaw3eInschrijver.Leave += m_RawGegeven_Leave;
            m_txbRaw2eInschrijver.Leave += m_RawGegeven_Leave;
            m_txbRaw1eInschrijver.Leave += m_RawGegeven_Leave;
            m_txbRawGedaanTe.Leave += m_RawGegeven_Leave;
            m_TxtJaarversie.Leave += m_RawGegeven_Leave;
            m_TxtReleaseversie.Leave += m_RawGegeven_Leave;
            m_TxtContractvorm.Leave += m_RawGegeven_Leave;
            m_TxtRegDatum.Leave += m_RawGegeven_Leave;
            m_TxtContractDatumGew.Leave += m_RawGegeven_Leave;
            m_TxtContractDatum.Leave += m_RawGegeven_Leave;
            m_TxtRegNummer.Leave += m_RawGegeven_Leave;
            m_TxtCodeLicentieHouder.Leave += m_RawGegeven_Leave;
            m_TxtOvkNummer.Leave += m_RawGegeven_Leave;
            m_TxtBesteksomschrijving.Leave += m_RawGegeven_Leave;
            m_TxtBesteksnummer.Leave += m_RawGegeven_Leave;
            m_btnRawInschrijfbiljet.Click += m_btnRawInschrijfbiljet_Click;
            m_btnRawVoorblad.Click += m_btnRawVoorblad_Click;

            m_btnNOntkoppelKostenbestand.Click += m_btnOntkoppelKostenbestand_Click;
            m_cbxNKbActOpNiveau.SelectedIndexChanged += m_cbxKbActOpNiveau_SelectedIndexChanged;
            m_cbxNKbEltOpNiveau.SelectedIndexChanged += m_cbxKbEltOpNiveau_SelectedIndexChanged;
            m_cbxNKbGebruiktLaatsteVersie.CheckedChanged += m_cbxKbGebruiktLaatsteVersie_CheckedChanged;
            m_cbxNKbGebruiktProductieFactoren.CheckedChanged += m_cbxKbGebruiktProductieFactoren_CheckedChanged;
            m_btnNKiesKostenbestand.Click += m_btnKostendatabaseNieuwbouw_Click;

            m_ptbContanteWaardePrognoseBTW.ValueChanged += m_ptbContanteWaardePrognoseBTW_ValueChanged;
            m_ptbContanteWaardeKapitaalRente.ValueChanged += m_ptbContanteWaardeKapitaalRente_ValueChanged;
            m_udContanteWaardeJaar.ValueChanged += m_udContanteWaardeJaar_ValueChanged;

            m_dtbReserveringEindSaldo.ValueChanged += m_dtbReserveringEindSaldo_ValueChanged;
            m_ptbReserveringCreditRente.ValueChanged += m_ptbReserveringCreditRente_ValueChanged;
            m_ptbReserveringDebetRente.ValueChanged += m_ptbReserveringDebetRente_ValueChanged;
            m_dtbReserveringStartSaldo.ValueChanged += m_dtbReserveringStartSaldo_ValueChanged;
            m_ptbReserveringPrognoseBtw.ValueChanged += m_ptbReserveringPrognoseBtw_ValueChanged;
            m_ptbReserveringIndex.ValueChanged += m_ptbReserveringIndex_ValueChanged;

            m_ptbMJOBOpslagen.ValueChanged += m_ptbMJOBOpslagen_ValueChanged;
            m_ptbMJOBIndex.ValueChanged += m_ptbMJOBIndex_ValueChanged;
            m_udMJOBEindeExploitatie.ValueChanged += m_udMJOBEindeExploitatie_ValueChanged;
            m_udMJOBOpleverJaar.ValueChanged += m_udMJOBOpleverJaar_ValueChanged;
            m_cbxOMJOBJaar.ValueChanged += m_cbxOMJOBJaar_SelectedIndexChanged;
            m_cbxOPeriode.ValueChanged += m_cbxOPeriode_SelectedIndexChanged;
            m_MJOBActiefBerekenen.CheckedChanged += m_MJOBActiefBerekenen_CheckedChanged;


            m_btnOOntkoppelKostenbestand.Click += m_btnOntkoppelKostenbestand_Click;
            m_cbxOKbGebruiktLaatsteVersie.CheckedChanged += m_cbxKbGebruiktLaatsteVersie_CheckedChanged;
            m_btnOKiesKostenbestand.Click += m_btnKostendatabaseOnderhoud_Click;

            UceVastTotaal.Leave += tb_Leave;
        }

        public BgrOptieGewijzigdDlgte _BgrOptieGewijzigdDlgte { set { m_BgrOptieGewijzigdDlgte = value; } }
        public bool _NietTotaalBegroting { get { return !m_cbxPrjTotaalIndicatie.Checked; } }
        public bool _TotaalBegroting { get { return m_cbxPrjTotaalIndicatie.Checked; } }

        private bool _AlleenLezen =>
            m_TradRefChild != null &&
            m_TradRefChild._BegrotingUi != null &&
            m_TradRefChild._BegrotingUi.AlleenLezen();

        internal TalviNix.BL.IBegroting _Begroting => m_Begroting;

        private readonly TalviNix.BL.Brink.IBAfronden _afronden = DependencyConfiguration.IoC.Resolve<TalviNix.BL.Brink.IBAfronden>();
        private readonly UI.Modulen.Onderhoud.ICheckOnderhoudsModulesDK _checkOnderhoudsModulesDK = DependencyConfiguration.IoC.Resolve<UI.Modulen.Onderhoud.ICheckOnderhoudsModulesDK>();
        private readonly UI.LicenseModule.ILicenseProvider _licenseProvider = DependencyConfiguration.IoC.Resolve<UI.LicenseModule.ILicenseProvider>();
        private readonly TalviNix.BL.Brink.ILogboek _logboek = DependencyConfiguration.IoC.Resolve<TalviNix.BL.Brink.ILogboek>();
        private readonly UI.BrinkKostenbestand.IRoepServiceAan _roepServiceAan = DependencyConfiguration.IoC.Resolve<UI.BrinkKostenbestand.IRoepServiceAan>();
        private readonly Microsoft.Extensions.Logging.ILogger<BBegrotingAlgemeneGegevensDlg> _logger = DependencyConfiguration.IoC.ResolveLogger<BBegrotingAlgemeneGegevensDlg>();
        private readonly TalviNix.BL.Brink.IBStatics _statics = DependencyConfiguration.IoC.Resolve<TalviNix.BL.Brink.IBStatics>();
        private readonly TalviNix.Data.Interfaces.IBegrotingFactory _begrotingFactory = DependencyConfiguration.IoC.Resolve<TalviNix.Data.Interfaces.IBegrotingFactory>();
        private readonly TalviNix.UI.Programma.Services.IOpenBestandService _openBestandService = DependencyConfiguration.IoC.Resolve<TalviNix.UI.Programma.Services.IOpenBestandService>();

        private readonly BL.EViewKey m_ViewNr = BL.EViewKey.Algemeen;
        private System.Drawing.SizeF ScaleFactor = new System.Drawing.SizeF(1, 1);
        private readonly System.Collections.Generic.List<System.Windows.Forms.UserControl> m_UserControls = new System.Collections.Generic.List<System.Windows.Forms.UserControl>();
        private readonly System.Collections.Generic.List<System.Windows.Forms.Control> m_OnderhoudKostenbestandControls = new System.Collections.Generic.List<System.Windows.Forms.Control>();

        public BBegrotingAlgemeneGegevensDlg(BTradRefChild tradrefChild, bool vastEindtotaalFocus)
        {
            InitializeComponent();
            _RegSubKey = "Optie";
            ResizeKey = "BegrAlgGegevensDlg";
            m_TradRefChild = tradrefChild;
            m_Begroting = tradrefChild._BegrotingUi._Begroting;
            m_VastEindtotaalFocus = vastEindtotaalFocus;
        }

        private void ToonGegevens(TalviNix.BL.BBegrotingsGegevenVzl vzl)
        {
            BegrotingAlgemeneGegevens.BBegrotingAlgemeneGegevensDlg.ECategorie ic = BBegrotingAlgemeneGegevensDlg.ECategorie.Begroting; ;
            GeefCategorieYPos((int)ic)._YPos = m_lblPrijzenBoek.Bottom + 5; //Eerste regel op default positie

            foreach (BL.BBegrotingsGegeven bg in vzl)
            {
                MaakGegeven(m_ucBegroting, (int)ic, bg);
            }
        }


        private void ToonGegevens(TalviNix.BL.BGebruikersGegevenVzl vzl, string categorie)
        {
            int index;

            foreach (BL.BGebruikersGegeven bgg in vzl)
            {
                if (string.IsNullOrEmpty(categorie) || bgg._Cat == categorie)
                {
                    index = GeefCategorieIndex(bgg._Cat, true);
                    if (index >= 0)
                    {
                        var uc = GeefUserControl(index);
                        if (uc != null)
                        {
                            MaakGegeven(uc, index, bgg);
                        }
                    }
                }
            }
        }

        private bool HeeftGebruikerGegevens(string categorie)
        {
            foreach (BL.BGebruikersGegeven bgg in m_Ggv)
            {
                if (bgg._Cat == categorie)
                {
                    return true;
                }
            }
            return false;
        }

        private void WisGegevens(string categorie)
        {
            int index = GeefCategorieIndex(categorie, false);
            if (index >= 0)
            {
                var uc = GeefUserControl(index);
                if (uc != null)
                {
                    uc.Controls.Clear();
                }
                GeefCategorieYPos(index)._YPos = 0;
            }
        }

        private void ToonStreepInTreeview()
        {
            Infragistics.Win.UltraWinTree.UltraTreeNode node = m_ultraTreeCategorie.Nodes.Add();
            node.Text = new string('_', 18);
        }

        private void VerbergStreepInTreeview()
        {
            foreach (Infragistics.Win.UltraWinTree.UltraTreeNode node in m_ultraTreeCategorie.Nodes)
            {
                if (node.Tag == null && node.Text.StartsWith("___"))
                {
                    m_ultraTreeCategorie.Nodes.Remove(node);
                    break;
                }
            }
        }

        private void MaakGegeven(System.Windows.Forms.UserControl uc, int catIndex, BL.BBegrotingsGegeven bgg)
        {
            if (uc == null) { return; }
            int y = GeefCategorieYPos(catIndex)._YPos;
            bool cgOk;
            string cat;

            if (!IsVasteCategorie(catIndex) && y <= 5)
            {
                y = 5;
                cat = GeefCategorieNaam(catIndex);
                MaakOpschrift(uc, cat, ref y);
            }

            cgOk = true;

            switch (bgg._Tpe)
            {
                case BL.EGgvTpe.Guid:
                    MaakInvoer(uc, bgg._Nme, bgg._Oms, ref y, 400, c_StandaardControlHoogte, HorizontalAlignment.Left, bgg._Wde, true, true);
                    break;

                case BL.EGgvTpe.Tekst:
                    switch (bgg._Nme)
                    {
                        case "REFERENTIELEVPRIJZEN":
                        case "_UNIEKEBEGROTINGGUID":
                        case "BESTEKOMSCHRIJVING":
                        case "CODELICENTIEHOUDER":
                        case "OPSLAG_DOOR_VERSIE":
                        case "REFERENTIEELEMENTEN":
                        case "REGISTRATIEDATUM":
                        case "CONTRACTDATUMGEW":
                        case "_BESTANDLICENTIE":
                        case "CONTRACTVORM":
                        case "_ELEMENTGRID":
                        case "ELEMENTEN_OP_0":
                        case "RAWGEDAANDATUM":
                        case "_VENSTERSTATUS":
                        case "REFERENTIEPRIJZEN":
                        case "REGISTRATIENUMMER":
                        case "_REGELTOTALENGRID":
                        case "_REGELVENSTERGRID":
                        case "_PROJECTIDBIMONLI":
                        case "_MODELIDBIMONLINE":
                        case "_REVISIEBIMONLINE":
                        case "RAWGEDAANTE":
                        case "_OPMAAKRTOT":
                        case "_OPMAAKRVEN":
                        case "_OPMAAKUURL":
                        case "KBNIEUWBOUW":
                        case "KBONDERHOUD":
                        case "_EXTERNALID":
                        case "RAWINSCHRIJVER1":
                        case "RAWINSCHRIJVER2":
                        case "RAWINSCHRIJVER3":
                        case "RAWINSCHRIJVER4":
                        case "AFGERONDREKENEN":
                        case "KBONDERHOUDPARA":
                        case "CONTRACTDATUM":
                        case "BESTEKSNUMMER":
                        case "RELEASEVERSIE":
                        case "OVKNUMMER":
                        case c_opmaakbgr:
                        case "JAARVERSIE":
                        case "_OPMAAKBBD":
                        case "_OPMAAKMID":
                        case "_OPMAAKBGR":
                        case "_OPMAAKMGB":
                        case "_OPMAAKELM":
                            break;
                        case "BTWTOEPASSEN":
                            MaakCheckBox(m_ucRekenmethodiek, bgg._Nme, bgg._Oms, 128, ref y, 400, c_StandaardControlHoogte, bgg._Wde == "J", bgg._Oms, m_chkBtwToepassen);
                            break;
                        case "KLTKRT_TOEPASSEN":
                            MaakCheckBox(m_ucRekenmethodiek, bgg._Nme, bgg._Oms, 128, ref y, 400, c_StandaardControlHoogte, bgg._Wde == "J", bgg._Oms, m_cbxKlantkorting);
                            break;
                        case "NIVEAUTEKENS":
                            MaakNiveauLijst(uc, bgg._Nme, ref y, bgg._Wde, m_lblNiveauTekens);
                            break;
                        case "UMC":
                            MaakCheckBox(uc, bgg._Nme, bgg._Oms, 128, ref y, 400, c_StandaardControlHoogte, bgg._Wde == "J", bgg._Oms, m_cbxUmc);
                            break;
                        case "BBD_BGRPOSTTOEPASSEN":
                            string s_bbdBgrPostToepassen = ProjectResources.TRA015016;
                            MaakCheckBox(uc, bgg._Nme, bgg._Oms, 128, ref y, 400, c_StandaardControlHoogte, bgg._Wde == "J", s_bbdBgrPostToepassen, m_cbxBbdMetBp);
                            break;
                        case "VASTPRIJSTOEPASSEN":
                            MaakCheckBox(m_ucRekenmethodiek, bgg._Nme, bgg._Oms, 128, ref y, 400, c_StandaardControlHoogte, bgg._Wde == "J", bgg._Oms, m_cbxVastprijs);
                            break;
                        case "VASTE_HVH_TOEPASSEN":
                            MaakCheckBox(m_ucRekenmethodiek, bgg._Nme, bgg._Oms, 128, ref y, 400, c_StandaardControlHoogte, bgg._Wde == "J", bgg._Oms, m_cbxVastehoeveelheid);
                            break;
                        case "CONVERSIONAPPVERSION":
                        case "CONVERSIONPCNAME":
                        case "CONVERSIONFILENAME":
                        case "CONVERSIONLOCATION":
                            if (!m_headerIsAdded)
                            {
                                MaakHeader(uc, ProjectResources.ConversionHeader, ref y);
                                m_headerIsAdded = true;
                            }
                            MaakTextBox(uc, bgg._Nme, ref y, bgg._Wde);
                            break;
                        default:
                            if (    !bgg._Nme.StartsWith("_MODELIDBIMONLINE") &&
                                    !bgg._Nme.StartsWith("_REVISIEBIMONLINE") &&
                                    !bgg._Nme.StartsWith("_PROJECTIDBIMONLI") &&
                                    !bgg._Nme.StartsWith("_BIMPROJECTNAAM") &&
                                    !bgg._Nme.StartsWith("_BIMMODELNAAM") &&
                                    !bgg._Nme.StartsWith("_BIMREVISIONNAAM"))
                            {
                                MaakInvoer(uc, bgg._Nme, bgg._Oms, ref y, 400, c_StandaardControlHoogte, HorizontalAlignment.Left, bgg._Wde, true, false);
                            }
                            break;
                    }
                    break;
                case BL.EGgvTpe.Getal:
                    switch (bgg._Nme)
                    {
                        case "RawPercentage":
                        case "FcoPercentage":
                        case "VsiPercentage":

                        case "RawMaxBedrag":
                        case "FcoMaxBedrag":
                        case "VsiMaxBedrag":

                        case "BTWHOOG":
                        case "BTWLAAG":

                        case "BVO":
                        case "BGI":
                            cgOk = false;
                            break;
                    }
                    if (cgOk)
                    {
                        MaakNumeriek(uc, bgg._Nme, bgg._Oms, ref y, 90, c_StandaardControlHoogte, HorizontalAlignment.Right, bgg._Wde, true);
                    }
                    break;
                case BL.EGgvTpe.Bedrag:
                    switch (bgg._Nme)
                    {
                        case "VSTTOT":
                        case "RAWSUBTOTAAL":
                        case "RAWALTSUBTOTAAL":
                            cgOk = false;
                            break;
                    }
                    if (cgOk)
                    {
                        MaakBedrag(uc, bgg._Nme, bgg._Oms, ref y, 70, c_StandaardControlHoogte, Infragistics.Win.HAlign.Right, bgg._Wde, true);
                    }
                    break;

                case BL.EGgvTpe.Datum:
                    MaakDatum(uc, bgg._Nme, bgg._Oms, ref y, 140, c_StandaardControlHoogte, bgg._Wde, true);
                    break;
            }

            //Maak de volgende regel zodat die onderaan wordt gemaakt.
            GeefCategorieYPos(catIndex)._YPos = y;
        }

        private void MaakTextBox(System.Windows.Forms.UserControl uc, string name, ref int yPosition, string value)
        {
            System.Windows.Forms.Label l = new System.Windows.Forms.Label()
            {
                Location = new System.Drawing.Point(c_XPosLinks, yPosition + 2),
                Size = new System.Drawing.Size(140, (int)(20F * ScaleFactor.Height)),
                Text = ProjectResources.ResourceManager.GetString(name) ?? name,
                AutoSize = false
            };

            System.Windows.Forms.TextBox tb = new System.Windows.Forms.TextBox()
            {
                Location = new System.Drawing.Point(155, yPosition),
                Size = new System.Drawing.Size(uc.Width - l.Width - 48, (int)(20F * ScaleFactor.Height)),
            };

            yPosition += _Regelhoogte;
            tb.TextAlign = HorizontalAlignment.Left;
            tb.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tb.Text = value;
            tb.Enabled = false;
            tb.ReadOnly = true;

            uc.Controls.AddRange(new System.Windows.Forms.Control[] { l, tb });
        }

        private void MaakHeader(System.Windows.Forms.UserControl uc, string text, ref int y)
        {
            y += (int)(10F * ScaleFactor.Height);

            int headerWidth = uc.Width - 48;

            System.Windows.Forms.Label header = new System.Windows.Forms.Label()
            {
                Text = text,
                Location = new System.Drawing.Point(c_XPosLinks, y),
                Size = new System.Drawing.Size(headerWidth, (int)(23F * ScaleFactor.Width)),
            };
            header.Font = new System.Drawing.Font(header.Font, System.Drawing.FontStyle.Bold);
            header.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            header.BackColor = System.Drawing.SystemColors.ControlLight;
            header.TextAlign = (System.Drawing.ContentAlignment)c_XPosLinks;
            header.AutoSize = true;

            y += header.Height + (2 * (int)(10F * ScaleFactor.Height));
            uc.Controls.Add(header);
        }
    }
}
