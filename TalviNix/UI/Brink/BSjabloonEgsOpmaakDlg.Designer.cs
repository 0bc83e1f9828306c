using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinListView;

namespace TalviNix.UI.Brink
{
    public partial class BSjabloonEgsOpmaakDlg : BDialog
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BSjabloonEgsOpmaakDlg));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab110 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab111 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab112 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab113 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab114 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab115 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab116 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab117 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab118 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab119 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab12 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab13 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab14 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab15 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab16 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab17 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab18 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab19 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Button m_CelTekbtn_BrinkInsluiten = new Button();
            Button m_CelTekbtn_BrinkUitsluiten = new Button();
            Button m_CelTekbtn_BrinkSelecteren = new Button();
            UtpCelTypeValuta = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            m_gbAfsluitregelValuta = new System.Windows.Forms.GroupBox();
            ucpSubElementenValuta = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            m_cbSubElementenStreepjeValuta = new System.Windows.Forms.ComboBox();
            ucpHoofdstukElementenValuta = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            m_cbHoofdstukElementStreepjeValuta = new System.Windows.Forms.ComboBox();
            m_lblSubElementenValuta = new System.Windows.Forms.Label();
            m_lblHoofdstukElementenValuta = new System.Windows.Forms.Label();
            m_CelValst_TypeCurrencyDecPlaces = new Label();
            m_CelValck_BrinkSelecteren = new CheckBox();
            m_CelValtb_TypeCurrencySeparator = new TextBox();
            m_CelValst_TypeCurrencyLeadingZero = new Label();
            m_CelValst_TypeCurrencySeparator = new Label();
            m_CelValcb_TypeCurrencyLeadingZero = new ComboBox();
            m_CelValst_TypeCurrencyDecimal = new Label();
            m_CelValck_UitvullenMet0 = new CheckBox();
            m_CelValtb_TypeCurrencyDecimal = new TextBox();
            m_CelValck_BrinkDrijvendeKomma = new CheckBox();
            m_CelValud_TypeCurrencyDecPlaces = new NumericUpDown();
            m_CelValck_BrinkSpatieAanEind = new CheckBox();
            m_CelValcb_TypeCurrencyNegStyle = new ComboBox();
            m_CelValck_Brink0AlsSpatie = new CheckBox();
            m_CelValst_TypeCurrencyNegStyle = new Label();
            m_CelValck_TypeNegRed = new CheckBox();
            m_CelValck_TypeCurrencyShowSep = new CheckBox();
            m_CelValck_TypeCurrencyShowSymbol = new CheckBox();
            m_CelValcb_TypeCurrencyPosStyle = new ComboBox();
            m_CelValst_TypeCurrencySymbol = new Label();
            m_CelValst_TypeCurrencyPosStyle = new Label();
            m_CelValtb_TypeCurrencySymbol = new TextBox();
            UtpCelTypePercentage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            m_CelPerck_BrinkDrijvendeKomma = new CheckBox();
            m_CelPerst_TypePercentDecPlaces = new Label();
            m_CelPerck_Brink0AlsSpatie = new CheckBox();
            m_CelPerck_TypeNegRed = new CheckBox();
            m_CelPerck_BrinkSelecteren = new CheckBox();
            m_CelPerst_TypePercentDecimal = new Label();
            m_CelPerst_TypePercentLeadingZero = new Label();
            m_CelPertb_TypePercentDecimal = new TextBox();
            m_CelPercb_TypePercentLeadingZero = new ComboBox();
            m_CelPerud_TypePercentDecPlaces = new NumericUpDown();
            m_CelPerst_TypePercentNegStyle = new Label();
            m_CelPercb_TypePercentNegStyle = new ComboBox();
            UtpCelTypeGetal = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            m_gbAfsluitregelGetal = new System.Windows.Forms.GroupBox();
            this.ucpSubElementenGetal = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ucpHoofdstukElementenGetal = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            m_cbSubElementenStreepjeGetal = new System.Windows.Forms.ComboBox();
            m_cbHoofdstukElementStreepjeGetal = new System.Windows.Forms.ComboBox();
            m_lblSubElementenGetal = new System.Windows.Forms.Label();
            m_lblHoofdstukElementenGetal = new System.Windows.Forms.Label();
            m_CelGetst_TypeNumberDecPlaces = new Label();
            m_CelGetck_BrinkSelecteren = new CheckBox();
            m_CelGettb_TypeNumberSeparator = new TextBox();
            m_CelGetst_TypeNumberLeadingZero = new Label();
            m_CelGetst_TypeNumberSeparator = new Label();
            m_CelGetcb_TypeNumberLeadingZero = new ComboBox();
            m_CelGetst_TypeNumberDecimal = new Label();
            m_CelGetck_TypeNegRed = new CheckBox();
            m_CelGettb_TypeNumberDecimal = new TextBox();
            m_CelGetck_BrinkUitvullenMet0 = new CheckBox();
            m_CelGetud_TypeNumberDecPlaces = new NumericUpDown();
            m_CelGetck_BrinkDrijvendeKomma = new CheckBox();
            m_CelGetcb_TypeNumberNegStyle = new ComboBox();
            m_CelGetck_BrinkSpatieAanEind = new CheckBox();
            m_CelGetst_TypeNumberNegStyle = new Label();
            m_CelGetck_Brink0AlsSpatie = new CheckBox();
            m_CelGetck_TypeNumberShowSep = new CheckBox();
            UtpCelTypeStatic = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            m_CelVasck_TypeTextWordWrap = new CheckBox();
            m_CelVasck_TypeTextShadow = new CheckBox();
            m_CelVasck_TypeTextShadowIn = new CheckBox();
            UtpCelTypeTekst = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            m_CelTeklb_BrinkSelecteren = new System.Windows.Forms.Label();
            m_CelTekst_TypeMaxEditLen = new Label();
            m_CelTekst_BrinkUitsluiten = new Label();
            m_CelTektb_BrinkUitsluiten = new TextBox();
            m_CelTekck_BrinkTerugloop = new CheckBox();
            m_CelTekst_TypeMaxEditLenUnit = new Label();
            m_CelTekck_BrinkToonPositie = new CheckBox();
            m_CelTekck_TypeEditMultiLine = new CheckBox();
            m_CelTekud_TypeMaxEditlen = new NumericUpDown();
            m_CelTektb_BrinkInsluiten = new TextBox();
            m_CelTekck_BrinkSelecteren = new CheckBox();
            m_CelTekst_BrinkInsluiten = new Label();
            UtpCelTypeMasker = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            m_CelMasck_BrinkToonPositie = new CheckBox();
            m_CelMasst_TypePicMask = new Label();
            listBox1 = new ListBox();
            m_CelMasst_BrinkMasker = new Label();
            m_CelMastb_TypePicDefaultText = new TextBox();
            m_CelMasck_BrinkMasker = new TextBox();
            m_CelMasst_TypePicDefaultText = new Label();
            m_CelMastb_TypePicMask = new TextBox();
            UtpCelTypeDatum = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            m_CelDatlv_TypeDateFormat = new ListView();
            m_CelDatst_TypeDateFormat = new Label();
            m_CelDatst_TypeDateSeparator2 = new Label();
            m_CelDatcb_TypeDateFormat = new ComboBox();
            m_CelDatcb_TypeDateUserDefined = new TextBox();
            m_CelDatst_TypeDateSeparator = new Label();
            m_CelDatst_TypeDateUserDefined = new Label();
            m_CelDatcb_TypeDateSeparator = new ComboBox();
            m_CelDatck_BrinkSelecteren = new CheckBox();
            UtpCelTypeCombo = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            m_CelButud_TypeMaxEditLen = new NumericUpDown();
            m_CelButst_TypeMaxEditLen = new Label();
            UtpCelTypeCheck = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            m_CelChest_TypeCheckType = new Label();
            m_CelCheck_TypeCheckCenter = new CheckBox();
            m_CelChecb_TypeCheckType = new ComboBox();
            m_CelChest_TypeCheckPicture = new Label();
            m_CelChest_TypeCheckTextAlign = new Label();
            m_CelChetb_TypeCheckPicture = new TextBox();
            m_CelChecb_TypeCheckTextAlign = new ComboBox();
            m_CelChest_TypeCheckText = new Label();
            m_CelChetb_TypeCheckText = new TextBox();
            UtpCelTypePicture = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            UtpCelTypeTijd = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            UtpCelTypeButton = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            UtpLettertype = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            m_BucLettertype = new BucLettertype();
            UtpUitlijning = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            m_Uitgb_TekstInspringen = new GroupBox();
            m_Uitud_InspringPixels = new NumericUpDown();
            m_Uitst_InspringPixels = new Label();
            m_Uitcb_NivoInspringen = new CheckBox();
            m_Uitgb_Tekstuitlijning = new GroupBox();
            m_Uitcb_TypeVAllign = new ComboBox();
            m_Uitlb_TypeVAllign = new Label();
            m_Uitcb_TypeHAllign = new ComboBox();
            m_Uitlb_TypeHAllign = new Label();
            m_Uitgb_Stand = new GroupBox();
            m_Uitcb_TypeTextOrient = new ComboBox();
            m_UitlbStand = new Label();
            m_Uitgb_TekstConfiguratie = new GroupBox();
            m_Uitst_TypeEllipses = new Label();
            m_Uitck_TypeEllipses = new CheckBox();
            UtpKolom = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            m_koltbNaam = new System.Windows.Forms.TextBox();
            m_Kolst_ColWidth = new System.Windows.Forms.Label();
            m_Kolcb_VergelijkenKolom = new System.Windows.Forms.CheckBox();
            m_Kolud_ColWidth = new System.Windows.Forms.NumericUpDown();
            m_Kolst_ColWidthUnit = new System.Windows.Forms.Label();
            m_Kolck_ColHidden = new System.Windows.Forms.CheckBox();
            m_Kollb_InfoKolomTitels = new System.Windows.Forms.ListBox();
            m_Kolst_InfoKolomTitels = new System.Windows.Forms.Label();
            m_kollblNaam = new System.Windows.Forms.Label();
            UtpCelType = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            UtcCelType = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            m_Cellv_Type = new ListView();
            UtpOpvulkleur = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            ucpmPatcuiBackColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            m_Patst_BackColor = new Label();
            m_Patpb_NoBackColor = new Button();
            UtpBescherming = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            m_Besck_Lock = new CheckBox();
            m_Besck_BrinkNietToegankelijk = new CheckBox();
            UtpAlgemeen = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            m_Algpb_Geavanceerd = new System.Windows.Forms.Button();
            m_Alggb_Kolomkoppen = new System.Windows.Forms.GroupBox();
            m_Algud_ColsFrozen = new System.Windows.Forms.NumericUpDown();
            m_Alglb_ColsFrozen = new System.Windows.Forms.Label();
            m_Algck_ColHeadersShow = new System.Windows.Forms.CheckBox();
            m_Algud_ColHeaderRows = new System.Windows.Forms.NumericUpDown();
            m_Alglb_ColHeaderRows = new System.Windows.Forms.Label();
            m_Algck_GridShowVert = new System.Windows.Forms.CheckBox();
            m_Alggb_Opmaak = new System.Windows.Forms.GroupBox();
            m_Alggb_PrinterOpmaak = new System.Windows.Forms.GroupBox();
            m_Algrb_PrintVolgensPrinter = new System.Windows.Forms.RadioButton();
            m_Algrb_PrintLiggend = new System.Windows.Forms.RadioButton();
            m_Algrb_PrintStaand = new System.Windows.Forms.RadioButton();
            m_Algtb_OpmaakCategorie = new System.Windows.Forms.TextBox();
            m_Algtb_OpmaakOmschrijving = new System.Windows.Forms.TextBox();
            m_Algtb_OpmaakNaam = new System.Windows.Forms.TextBox();
            m_stAlgOpmaakCategorie = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            m_Algst_OpmaakOmschrijving = new System.Windows.Forms.Label();
            m_Algst_OpmaakNaam = new System.Windows.Forms.Label();
            m_Alglb_BrinkCtrlKey = new System.Windows.Forms.Label();
            m_Algcb_BrinkCtrlKey = new System.Windows.Forms.ComboBox();
            m_Alggb_Rijkoppen = new System.Windows.Forms.GroupBox();
            m_Algud_RowsFrozen = new System.Windows.Forms.NumericUpDown();
            m_Alglb_RowsFrozen = new System.Windows.Forms.Label();
            m_Algck_RowHeadersShow = new System.Windows.Forms.CheckBox();
            m_Algud_RowHeaderCols = new System.Windows.Forms.NumericUpDown();
            m_Alglb_RowlHeaderCols = new System.Windows.Forms.Label();
            m_Algck_GridShowHoriz = new System.Windows.Forms.CheckBox();
            UtpRij = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            m_Rijst3_BrinkCellSpan = new System.Windows.Forms.Label();
            m_Rijst_RowHeight = new System.Windows.Forms.Label();
            m_Rijst2_BrinkCellSpan = new System.Windows.Forms.Label();
            m_Rijst_InfoRijTitels = new System.Windows.Forms.Label();
            m_Rijst1_BrinkCellSpan = new System.Windows.Forms.Label();
            m_Rijud_RowHeight = new System.Windows.Forms.NumericUpDown();
            m_lblRijsoortBereikTem = new System.Windows.Forms.Label();
            m_Rijck_RowHidden = new System.Windows.Forms.CheckBox();
            m_lblRijsoortBereikVan = new System.Windows.Forms.Label();
            m_Rijlb_InfoRijTitels = new System.Windows.Forms.ListBox();
            m_nudRijsoortBereikTem = new System.Windows.Forms.NumericUpDown();
            m_Rijud_BrinkCellSpan = new System.Windows.Forms.NumericUpDown();
            m_nudRijsoortBereikVan = new System.Windows.Forms.NumericUpDown();
            m_Rijst_BrinkCellSpan = new System.Windows.Forms.Label();
            UtpRand = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            m_ToolTip = new ToolTip(this.components);
            cm_Close = new System.Windows.Forms.Button();
            cm_Vorige = new System.Windows.Forms.Button();
            m_ilKnop = new System.Windows.Forms.ImageList(this.components);
            cm_Volgend = new System.Windows.Forms.Button();
            UtcOpmaak = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            UtpCelTypeValuta.SuspendLayout();
            m_gbAfsluitregelValuta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucpSubElementenValuta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpHoofdstukElementenValuta)).BeginInit();
            ((ISupportInitialize)(m_CelValud_TypeCurrencyDecPlaces)).BeginInit();
            UtpCelTypePercentage.SuspendLayout();
            ((ISupportInitialize)(m_CelPerud_TypePercentDecPlaces)).BeginInit();
            UtpCelTypeGetal.SuspendLayout();
            m_gbAfsluitregelGetal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucpSubElementenGetal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpHoofdstukElementenGetal)).BeginInit();
            ((ISupportInitialize)(m_CelGetud_TypeNumberDecPlaces)).BeginInit();
            UtpCelTypeStatic.SuspendLayout();
            UtpCelTypeTekst.SuspendLayout();
            ((ISupportInitialize)(m_CelTekud_TypeMaxEditlen)).BeginInit();
            UtpCelTypeMasker.SuspendLayout();
            UtpCelTypeDatum.SuspendLayout();
            UtpCelTypeCombo.SuspendLayout();
            ((ISupportInitialize)(m_CelButud_TypeMaxEditLen)).BeginInit();
            UtpCelTypeCheck.SuspendLayout();
            UtpLettertype.SuspendLayout();
            UtpUitlijning.SuspendLayout();
            m_Uitgb_TekstInspringen.SuspendLayout();
            ((ISupportInitialize)(m_Uitud_InspringPixels)).BeginInit();
            m_Uitgb_Tekstuitlijning.SuspendLayout();
            m_Uitgb_Stand.SuspendLayout();
            m_Uitgb_TekstConfiguratie.SuspendLayout();
            UtpKolom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_Kolud_ColWidth)).BeginInit();
            UtpCelType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UtcCelType)).BeginInit();
            this.UtcCelType.SuspendLayout();
            UtpOpvulkleur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucpmPatcuiBackColor)).BeginInit();
            UtpBescherming.SuspendLayout();
            UtpAlgemeen.SuspendLayout();
            m_Alggb_Kolomkoppen.SuspendLayout();
            ((ISupportInitialize)(m_Algud_ColsFrozen)).BeginInit();
            ((ISupportInitialize)(m_Algud_ColHeaderRows)).BeginInit();
            m_Alggb_Opmaak.SuspendLayout();
            m_Alggb_PrinterOpmaak.SuspendLayout();
            m_Alggb_Rijkoppen.SuspendLayout();
            ((ISupportInitialize)(m_Algud_RowsFrozen)).BeginInit();
            ((ISupportInitialize)(m_Algud_RowHeaderCols)).BeginInit();
            UtpRij.SuspendLayout();
            ((ISupportInitialize)(m_Rijud_RowHeight)).BeginInit();
            ((ISupportInitialize)(m_nudRijsoortBereikTem)).BeginInit();
            ((ISupportInitialize)(m_Rijud_BrinkCellSpan)).BeginInit();
            ((ISupportInitialize)(m_nudRijsoortBereikVan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UtcOpmaak)).BeginInit();
            UtcOpmaak.SuspendLayout();
            SuspendLayout();
            // 
            // m_CelTekbtn_BrinkInsluiten
            // 
            resources.ApplyResources(m_CelTekbtn_BrinkInsluiten, "m_CelTekbtn_BrinkInsluiten");
            m_CelTekbtn_BrinkInsluiten.Name = "m_CelTekbtn_BrinkInsluiten";
            m_CelTekbtn_BrinkInsluiten.Tag = "m_CelTektb_BrinkInsluiten";
            m_CelTekbtn_BrinkInsluiten.UseVisualStyleBackColor = true;
            m_CelTekbtn_BrinkInsluiten.Click += new EventHandler(m_CelTekbtn_ModelEigenschappen_Click);
            // 
            // m_CelTekbtn_BrinkUitsluiten
            // 
            resources.ApplyResources(m_CelTekbtn_BrinkUitsluiten, "m_CelTekbtn_BrinkUitsluiten");
            m_CelTekbtn_BrinkUitsluiten.Name = "m_CelTekbtn_BrinkUitsluiten";
            m_CelTekbtn_BrinkUitsluiten.Tag = "m_CelTektb_BrinkUitsluiten";
            m_CelTekbtn_BrinkUitsluiten.UseVisualStyleBackColor = true;
            m_CelTekbtn_BrinkUitsluiten.Click += new EventHandler(m_CelTekbtn_ModelEigenschappen_Click);
            // 
            // m_CelTekbtn_BrinkSelecteren
            // 
            resources.ApplyResources(m_CelTekbtn_BrinkSelecteren, "m_CelTekbtn_BrinkSelecteren");
            m_CelTekbtn_BrinkSelecteren.Name = "m_CelTekbtn_BrinkSelecteren";
            m_CelTekbtn_BrinkSelecteren.Tag = "m_CelTekck_BrinkSelecteren";
            m_CelTekbtn_BrinkSelecteren.UseVisualStyleBackColor = true;
            m_CelTekbtn_BrinkSelecteren.Click += new EventHandler(m_CelTekbtn_ModelEigenschappen_Click);
            // 
            // UtpCelTypeValuta
            // 
            UtpCelTypeValuta.Controls.Add(this.m_gbAfsluitregelValuta);
            UtpCelTypeValuta.Controls.Add(m_CelValst_TypeCurrencyDecPlaces);
            UtpCelTypeValuta.Controls.Add(m_CelValck_BrinkSelecteren);
            UtpCelTypeValuta.Controls.Add(m_CelValtb_TypeCurrencySeparator);
            UtpCelTypeValuta.Controls.Add(m_CelValst_TypeCurrencyLeadingZero);
            UtpCelTypeValuta.Controls.Add(m_CelValst_TypeCurrencySeparator);
            UtpCelTypeValuta.Controls.Add(m_CelValcb_TypeCurrencyLeadingZero);
            UtpCelTypeValuta.Controls.Add(m_CelValst_TypeCurrencyDecimal);
            UtpCelTypeValuta.Controls.Add(m_CelValck_UitvullenMet0);
            UtpCelTypeValuta.Controls.Add(m_CelValtb_TypeCurrencyDecimal);
            UtpCelTypeValuta.Controls.Add(m_CelValck_BrinkDrijvendeKomma);
            UtpCelTypeValuta.Controls.Add(m_CelValud_TypeCurrencyDecPlaces);
            UtpCelTypeValuta.Controls.Add(m_CelValck_BrinkSpatieAanEind);
            UtpCelTypeValuta.Controls.Add(m_CelValcb_TypeCurrencyNegStyle);
            UtpCelTypeValuta.Controls.Add(m_CelValck_Brink0AlsSpatie);
            UtpCelTypeValuta.Controls.Add(m_CelValst_TypeCurrencyNegStyle);
            UtpCelTypeValuta.Controls.Add(m_CelValck_TypeNegRed);
            UtpCelTypeValuta.Controls.Add(m_CelValck_TypeCurrencyShowSep);
            UtpCelTypeValuta.Controls.Add(m_CelValck_TypeCurrencyShowSymbol);
            UtpCelTypeValuta.Controls.Add(m_CelValcb_TypeCurrencyPosStyle);
            UtpCelTypeValuta.Controls.Add(m_CelValst_TypeCurrencySymbol);
            UtpCelTypeValuta.Controls.Add(m_CelValst_TypeCurrencyPosStyle);
            UtpCelTypeValuta.Controls.Add(m_CelValtb_TypeCurrencySymbol);
            resources.ApplyResources(UtpCelTypeValuta, "UtpCelTypeValuta");
            UtpCelTypeValuta.Name = "UtpCelTypeValuta";
            UtpCelTypeValuta.Layout += new System.Windows.Forms.LayoutEventHandler(this.m_Celtp_Valuta_Layout);
            // 
            // m_gbAfsluitregelValuta
            // 
            m_gbAfsluitregelValuta.Controls.Add(this.ucpSubElementenValuta);
            m_gbAfsluitregelValuta.Controls.Add(this.m_cbSubElementenStreepjeValuta);
            m_gbAfsluitregelValuta.Controls.Add(this.ucpHoofdstukElementenValuta);
            m_gbAfsluitregelValuta.Controls.Add(this.m_cbHoofdstukElementStreepjeValuta);
            m_gbAfsluitregelValuta.Controls.Add(this.m_lblSubElementenValuta);
            m_gbAfsluitregelValuta.Controls.Add(this.m_lblHoofdstukElementenValuta);
            resources.ApplyResources(m_gbAfsluitregelValuta, "m_gbAfsluitregelValuta");
            m_gbAfsluitregelValuta.Name = "m_gbAfsluitregelValuta";
            m_gbAfsluitregelValuta.TabStop = false;
            // 
            // ucpSubElementenValuta
            // 
            this.ucpSubElementenValuta.Color = System.Drawing.Color.Empty;
            resources.ApplyResources(this.ucpSubElementenValuta, "ucpSubElementenValuta");
            this.ucpSubElementenValuta.Name = "ucpSubElementenValuta";
            this.ucpSubElementenValuta.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.DropDown;
            this.ucpSubElementenValuta.ColorChanged += new System.EventHandler(this.UcpKleurenColorChanged);
            // 
            // m_cbSubElementenStreepjeValuta
            // 
            m_cbSubElementenStreepjeValuta.DisplayMember = "1";
            this.m_cbSubElementenStreepjeValuta.Items.AddRange(new object[] {
            resources.GetString("m_cbSubElementenStreepjeValuta.Items"),
            resources.GetString("m_cbSubElementenStreepjeValuta.Items1"),
            resources.GetString("m_cbSubElementenStreepjeValuta.Items2")});
            resources.ApplyResources(m_cbSubElementenStreepjeValuta, "m_cbSubElementenStreepjeValuta");
            m_cbSubElementenStreepjeValuta.Name = "m_cbSubElementenStreepjeValuta";
            m_cbSubElementenStreepjeValuta.ValueMember = "2";
            m_cbSubElementenStreepjeValuta.SelectedIndexChanged += new EventHandler(m_cbStreepje_SelectedIndexChanged);
            // 
            // ucpHoofdstukElementenValuta
            // 
            this.ucpHoofdstukElementenValuta.Color = System.Drawing.Color.Empty;
            resources.ApplyResources(this.ucpHoofdstukElementenValuta, "ucpHoofdstukElementenValuta");
            this.ucpHoofdstukElementenValuta.Name = "ucpHoofdstukElementenValuta";
            this.ucpHoofdstukElementenValuta.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.DropDown;
            this.ucpHoofdstukElementenValuta.ColorChanged += new System.EventHandler(this.UcpKleurenColorChanged);
            // 
            // m_cbHoofdstukElementStreepjeValuta
            // 
            m_cbHoofdstukElementStreepjeValuta.DisplayMember = "1";
            this.m_cbHoofdstukElementStreepjeValuta.Items.AddRange(new object[] {
            resources.GetString("m_cbHoofdstukElementStreepjeValuta.Items"),
            resources.GetString("m_cbHoofdstukElementStreepjeValuta.Items1"),
            resources.GetString("m_cbHoofdstukElementStreepjeValuta.Items2")});
            resources.ApplyResources(m_cbHoofdstukElementStreepjeValuta, "m_cbHoofdstukElementStreepjeValuta");
            m_cbHoofdstukElementStreepjeValuta.Name = "m_cbHoofdstukElementStreepjeValuta";
            m_cbHoofdstukElementStreepjeValuta.ValueMember = "2";
            m_cbHoofdstukElementStreepjeValuta.SelectedIndexChanged += new EventHandler(m_cbStreepje_SelectedIndexChanged);
            // 
            // m_lblSubElementenValuta
            // 
            resources.ApplyResources(this.m_lblSubElementenValuta, "m_lblSubElementenValuta");
            this.m_lblSubElementenValuta.Name = "m_lblSubElementenValuta";
            // 
            // m_lblHoofdstukElementenValuta
            // 
            resources.ApplyResources(this.m_lblHoofdstukElementenValuta, "m_lblHoofdstukElementenValuta");
            this.m_lblHoofdstukElementenValuta.Name = "m_lblHoofdstukElementenValuta";
            // 
            // m_CelValst_TypeCurrencyDecPlaces
            // 
            resources.ApplyResources(m_CelValst_TypeCurrencyDecPlaces, "m_CelValst_TypeCurrencyDecPlaces");
            m_CelValst_TypeCurrencyDecPlaces.Name = "m_CelValst_TypeCurrencyDecPlaces";
            // 
            // m_CelValck_BrinkSelecteren
            // 
            resources.ApplyResources(m_CelValck_BrinkSelecteren, "m_CelValck_BrinkSelecteren");
            m_CelValck_BrinkSelecteren.Name = "m_CelValck_BrinkSelecteren";
            m_CelValck_BrinkSelecteren.CheckedChanged += new EventHandler(m_Celck_BrinkSelecteren_CheckedChanged);
            // 
            // m_CelValtb_TypeCurrencySeparator
            // 
            resources.ApplyResources(m_CelValtb_TypeCurrencySeparator, "m_CelValtb_TypeCurrencySeparator");
            m_CelValtb_TypeCurrencySeparator.Name = "m_CelValtb_TypeCurrencySeparator";
            m_CelValtb_TypeCurrencySeparator.ReadOnly = true;
            m_CelValtb_TypeCurrencySeparator.TabStop = false;
            m_CelValtb_TypeCurrencySeparator.Leave += new EventHandler(m_CelValtb_TypeCurrencySeparator_Leave);
            m_CelValtb_TypeCurrencySeparator.MouseHover += new EventHandler(m_DeciDui_MouseHover);
            // 
            // m_CelValst_TypeCurrencyLeadingZero
            // 
            resources.ApplyResources(m_CelValst_TypeCurrencyLeadingZero, "m_CelValst_TypeCurrencyLeadingZero");
            m_CelValst_TypeCurrencyLeadingZero.Name = "m_CelValst_TypeCurrencyLeadingZero";
            // 
            // m_CelValst_TypeCurrencySeparator
            // 
            resources.ApplyResources(m_CelValst_TypeCurrencySeparator, "m_CelValst_TypeCurrencySeparator");
            m_CelValst_TypeCurrencySeparator.Name = "m_CelValst_TypeCurrencySeparator";
            // 
            // m_CelValcb_TypeCurrencyLeadingZero
            // 
            m_CelValcb_TypeCurrencyLeadingZero.DisplayMember = "1";
            resources.ApplyResources(m_CelValcb_TypeCurrencyLeadingZero, "m_CelValcb_TypeCurrencyLeadingZero");
            m_CelValcb_TypeCurrencyLeadingZero.Items.AddRange(new object[] {
            resources.GetString("m_CelValcb_TypeCurrencyLeadingZero.Items"),
            resources.GetString("m_CelValcb_TypeCurrencyLeadingZero.Items1"),
            resources.GetString("m_CelValcb_TypeCurrencyLeadingZero.Items2")});
            m_CelValcb_TypeCurrencyLeadingZero.Name = "m_CelValcb_TypeCurrencyLeadingZero";
            m_CelValcb_TypeCurrencyLeadingZero.ValueMember = "1";
            m_CelValcb_TypeCurrencyLeadingZero.SelectedIndexChanged += new EventHandler(m_CelValcb_TypeCurrencyLeadingZero_SelectedIndexChanged);
            // 
            // m_CelValst_TypeCurrencyDecimal
            // 
            resources.ApplyResources(m_CelValst_TypeCurrencyDecimal, "m_CelValst_TypeCurrencyDecimal");
            m_CelValst_TypeCurrencyDecimal.Name = "m_CelValst_TypeCurrencyDecimal";
            // 
            // m_CelValck_UitvullenMet0
            // 
            resources.ApplyResources(m_CelValck_UitvullenMet0, "m_CelValck_UitvullenMet0");
            m_CelValck_UitvullenMet0.ForeColor = System.Drawing.Color.Red;
            m_CelValck_UitvullenMet0.Name = "m_CelValck_UitvullenMet0";
            // 
            // m_CelValtb_TypeCurrencyDecimal
            // 
            resources.ApplyResources(m_CelValtb_TypeCurrencyDecimal, "m_CelValtb_TypeCurrencyDecimal");
            m_CelValtb_TypeCurrencyDecimal.Name = "m_CelValtb_TypeCurrencyDecimal";
            m_CelValtb_TypeCurrencyDecimal.ReadOnly = true;
            m_CelValtb_TypeCurrencyDecimal.TabStop = false;
            m_CelValtb_TypeCurrencyDecimal.Leave += new EventHandler(m_CelValtb_TypeCurrencyDecimal_Leave);
            m_CelValtb_TypeCurrencyDecimal.MouseHover += new EventHandler(m_DeciDui_MouseHover);
            // 
            // m_CelValck_BrinkDrijvendeKomma
            // 
            resources.ApplyResources(m_CelValck_BrinkDrijvendeKomma, "m_CelValck_BrinkDrijvendeKomma");
            m_CelValck_BrinkDrijvendeKomma.Name = "m_CelValck_BrinkDrijvendeKomma";
            m_CelValck_BrinkDrijvendeKomma.CheckedChanged += new EventHandler(m_Celck_BrinkDrijvendeKomma_CheckedChanged);
            // 
            // m_CelValud_TypeCurrencyDecPlaces
            // 
            resources.ApplyResources(m_CelValud_TypeCurrencyDecPlaces, "m_CelValud_TypeCurrencyDecPlaces");
            m_CelValud_TypeCurrencyDecPlaces.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            m_CelValud_TypeCurrencyDecPlaces.Name = "m_CelValud_TypeCurrencyDecPlaces";
            m_CelValud_TypeCurrencyDecPlaces.ValueChanged += new EventHandler(m_CelValud_TypeCurrencyDecPlaces_ValueChanged);
            m_CelValud_TypeCurrencyDecPlaces.Leave += new EventHandler(m_CelValud_TypeCurrencyDecPlaces_Leave);
            // 
            // m_CelValck_BrinkSpatieAanEind
            // 
            resources.ApplyResources(m_CelValck_BrinkSpatieAanEind, "m_CelValck_BrinkSpatieAanEind");
            m_CelValck_BrinkSpatieAanEind.Name = "m_CelValck_BrinkSpatieAanEind";
            m_CelValck_BrinkSpatieAanEind.CheckedChanged += new EventHandler(m_Celck_BrinkSpatieAanEind_CheckedChanged);
            // 
            // m_CelValcb_TypeCurrencyNegStyle
            // 
            m_CelValcb_TypeCurrencyNegStyle.DisplayMember = "1";
            m_CelValcb_TypeCurrencyNegStyle.Items.AddRange(new object[] {
            resources.GetString("m_CelValcb_TypeCurrencyNegStyle.Items"),
            resources.GetString("m_CelValcb_TypeCurrencyNegStyle.Items1"),
            resources.GetString("m_CelValcb_TypeCurrencyNegStyle.Items2"),
            resources.GetString("m_CelValcb_TypeCurrencyNegStyle.Items3"),
            resources.GetString("m_CelValcb_TypeCurrencyNegStyle.Items4"),
            resources.GetString("m_CelValcb_TypeCurrencyNegStyle.Items5"),
            resources.GetString("m_CelValcb_TypeCurrencyNegStyle.Items6"),
            resources.GetString("m_CelValcb_TypeCurrencyNegStyle.Items7"),
            resources.GetString("m_CelValcb_TypeCurrencyNegStyle.Items8"),
            resources.GetString("m_CelValcb_TypeCurrencyNegStyle.Items9"),
            resources.GetString("m_CelValcb_TypeCurrencyNegStyle.Items10"),
            resources.GetString("m_CelValcb_TypeCurrencyNegStyle.Items11"),
            resources.GetString("m_CelValcb_TypeCurrencyNegStyle.Items12"),
            resources.GetString("m_CelValcb_TypeCurrencyNegStyle.Items13"),
            resources.GetString("m_CelValcb_TypeCurrencyNegStyle.Items14"),
            resources.GetString("m_CelValcb_TypeCurrencyNegStyle.Items15"),
            resources.GetString("m_CelValcb_TypeCurrencyNegStyle.Items16")});
            resources.ApplyResources(m_CelValcb_TypeCurrencyNegStyle, "m_CelValcb_TypeCurrencyNegStyle");
            m_CelValcb_TypeCurrencyNegStyle.Name = "m_CelValcb_TypeCurrencyNegStyle";
            m_CelValcb_TypeCurrencyNegStyle.ValueMember = "1";
            m_CelValcb_TypeCurrencyNegStyle.SelectedIndexChanged += new EventHandler(m_CelValcb_TypeCurrencyNegStyle_SelectedIndexChanged);
            // 
            // m_CelValck_Brink0AlsSpatie
            // 
            resources.ApplyResources(m_CelValck_Brink0AlsSpatie, "m_CelValck_Brink0AlsSpatie");
            m_CelValck_Brink0AlsSpatie.Name = "m_CelValck_Brink0AlsSpatie";
            m_CelValck_Brink0AlsSpatie.CheckedChanged += new EventHandler(m_CelValck_Brink0AlsSpatie_CheckedChanged);
            // 
            // m_CelValst_TypeCurrencyNegStyle
            // 
            resources.ApplyResources(m_CelValst_TypeCurrencyNegStyle, "m_CelValst_TypeCurrencyNegStyle");
            m_CelValst_TypeCurrencyNegStyle.Name = "m_CelValst_TypeCurrencyNegStyle";
            // 
            // m_CelValck_TypeNegRed
            // 
            resources.ApplyResources(m_CelValck_TypeNegRed, "m_CelValck_TypeNegRed");
            m_CelValck_TypeNegRed.Name = "m_CelValck_TypeNegRed";
            m_CelValck_TypeNegRed.CheckedChanged += new EventHandler(m_CelValck_TypeNegRed_CheckedChanged);
            // 
            // m_CelValck_TypeCurrencyShowSep
            // 
            resources.ApplyResources(m_CelValck_TypeCurrencyShowSep, "m_CelValck_TypeCurrencyShowSep");
            m_CelValck_TypeCurrencyShowSep.Name = "m_CelValck_TypeCurrencyShowSep";
            m_CelValck_TypeCurrencyShowSep.CheckedChanged += new EventHandler(m_CelValck_TypeCurrencyShowSep_CheckedChanged);
            // 
            // m_CelValck_TypeCurrencyShowSymbol
            // 
            resources.ApplyResources(m_CelValck_TypeCurrencyShowSymbol, "m_CelValck_TypeCurrencyShowSymbol");
            m_CelValck_TypeCurrencyShowSymbol.Name = "m_CelValck_TypeCurrencyShowSymbol";
            m_CelValck_TypeCurrencyShowSymbol.CheckedChanged += new EventHandler(m_CelValck_TypeCurrencyShowSymbol_CheckedChanged);
            // 
            // m_CelValcb_TypeCurrencyPosStyle
            // 
            m_CelValcb_TypeCurrencyPosStyle.DisplayMember = "1";
            m_CelValcb_TypeCurrencyPosStyle.Items.AddRange(new object[] {
            resources.GetString("m_CelValcb_TypeCurrencyPosStyle.Items"),
            resources.GetString("m_CelValcb_TypeCurrencyPosStyle.Items1"),
            resources.GetString("m_CelValcb_TypeCurrencyPosStyle.Items2"),
            resources.GetString("m_CelValcb_TypeCurrencyPosStyle.Items3"),
            resources.GetString("m_CelValcb_TypeCurrencyPosStyle.Items4")});
            resources.ApplyResources(m_CelValcb_TypeCurrencyPosStyle, "m_CelValcb_TypeCurrencyPosStyle");
            m_CelValcb_TypeCurrencyPosStyle.Name = "m_CelValcb_TypeCurrencyPosStyle";
            m_CelValcb_TypeCurrencyPosStyle.ValueMember = "1";
            m_CelValcb_TypeCurrencyPosStyle.SelectedIndexChanged += new EventHandler(m_CelValcb_TypeCurrencyPosStyle_SelectedIndexChanged);
            // 
            // m_CelValst_TypeCurrencySymbol
            // 
            resources.ApplyResources(m_CelValst_TypeCurrencySymbol, "m_CelValst_TypeCurrencySymbol");
            m_CelValst_TypeCurrencySymbol.Name = "m_CelValst_TypeCurrencySymbol";
            // 
            // m_CelValst_TypeCurrencyPosStyle
            // 
            resources.ApplyResources(m_CelValst_TypeCurrencyPosStyle, "m_CelValst_TypeCurrencyPosStyle");
            m_CelValst_TypeCurrencyPosStyle.Name = "m_CelValst_TypeCurrencyPosStyle";
            // 
            // m_CelValtb_TypeCurrencySymbol
            // 
            resources.ApplyResources(m_CelValtb_TypeCurrencySymbol, "m_CelValtb_TypeCurrencySymbol");
            m_CelValtb_TypeCurrencySymbol.Name = "m_CelValtb_TypeCurrencySymbol";
            m_CelValtb_TypeCurrencySymbol.Leave += new EventHandler(m_CelValtb_TypeCurrencySymbol_Leave);
            // 
            // UtpCelTypePercentage
            // 
            UtpCelTypePercentage.Controls.Add(m_CelPerck_BrinkDrijvendeKomma);
            UtpCelTypePercentage.Controls.Add(m_CelPerst_TypePercentDecPlaces);
            UtpCelTypePercentage.Controls.Add(m_CelPerck_Brink0AlsSpatie);
            UtpCelTypePercentage.Controls.Add(m_CelPerck_TypeNegRed);
            UtpCelTypePercentage.Controls.Add(m_CelPerck_BrinkSelecteren);
            UtpCelTypePercentage.Controls.Add(m_CelPerst_TypePercentDecimal);
            UtpCelTypePercentage.Controls.Add(m_CelPerst_TypePercentLeadingZero);
            UtpCelTypePercentage.Controls.Add(m_CelPertb_TypePercentDecimal);
            UtpCelTypePercentage.Controls.Add(m_CelPercb_TypePercentLeadingZero);
            UtpCelTypePercentage.Controls.Add(m_CelPerud_TypePercentDecPlaces);
            UtpCelTypePercentage.Controls.Add(m_CelPerst_TypePercentNegStyle);
            UtpCelTypePercentage.Controls.Add(m_CelPercb_TypePercentNegStyle);
            resources.ApplyResources(UtpCelTypePercentage, "UtpCelTypePercentage");
            UtpCelTypePercentage.Name = "UtpCelTypePercentage";
            UtpCelTypePercentage.Layout += new System.Windows.Forms.LayoutEventHandler(this.m_Celtp_Percentage_Layout);
            // 
            // m_CelPerck_BrinkDrijvendeKomma
            // 
            resources.ApplyResources(m_CelPerck_BrinkDrijvendeKomma, "m_CelPerck_BrinkDrijvendeKomma");
            m_CelPerck_BrinkDrijvendeKomma.Name = "m_CelPerck_BrinkDrijvendeKomma";
            m_CelPerck_BrinkDrijvendeKomma.CheckedChanged += new EventHandler(m_CelPerck_BrinkDrijvendeKomma_CheckedChanged);
            // 
            // m_CelPerst_TypePercentDecPlaces
            // 
            resources.ApplyResources(m_CelPerst_TypePercentDecPlaces, "m_CelPerst_TypePercentDecPlaces");
            m_CelPerst_TypePercentDecPlaces.Name = "m_CelPerst_TypePercentDecPlaces";
            // 
            // m_CelPerck_Brink0AlsSpatie
            // 
            resources.ApplyResources(m_CelPerck_Brink0AlsSpatie, "m_CelPerck_Brink0AlsSpatie");
            m_CelPerck_Brink0AlsSpatie.Name = "m_CelPerck_Brink0AlsSpatie";
            m_CelPerck_Brink0AlsSpatie.CheckedChanged += new EventHandler(m_CelPerck_Brink0AlsSpatie_CheckedChanged);
            // 
            // m_CelPerck_TypeNegRed
            // 
            resources.ApplyResources(m_CelPerck_TypeNegRed, "m_CelPerck_TypeNegRed");
            m_CelPerck_TypeNegRed.Name = "m_CelPerck_TypeNegRed";
            m_CelPerck_TypeNegRed.CheckedChanged += new EventHandler(m_CelPerck_TypeNegRed_CheckedChanged);
            // 
            // m_CelPerck_BrinkSelecteren
            // 
            resources.ApplyResources(m_CelPerck_BrinkSelecteren, "m_CelPerck_BrinkSelecteren");
            m_CelPerck_BrinkSelecteren.Name = "m_CelPerck_BrinkSelecteren";
            m_CelPerck_BrinkSelecteren.CheckedChanged += new EventHandler(m_Celck_BrinkSelecteren_CheckedChanged);
            // 
            // m_CelPerst_TypePercentDecimal
            // 
            resources.ApplyResources(m_CelPerst_TypePercentDecimal, "m_CelPerst_TypePercentDecimal");
            m_CelPerst_TypePercentDecimal.Name = "m_CelPerst_TypePercentDecimal";
            // 
            // m_CelPerst_TypePercentLeadingZero
            // 
            resources.ApplyResources(m_CelPerst_TypePercentLeadingZero, "m_CelPerst_TypePercentLeadingZero");
            m_CelPerst_TypePercentLeadingZero.Name = "m_CelPerst_TypePercentLeadingZero";
            // 
            // m_CelPertb_TypePercentDecimal
            // 
            resources.ApplyResources(m_CelPertb_TypePercentDecimal, "m_CelPertb_TypePercentDecimal");
            m_CelPertb_TypePercentDecimal.Name = "m_CelPertb_TypePercentDecimal";
            m_CelPertb_TypePercentDecimal.ReadOnly = true;
            m_CelPertb_TypePercentDecimal.TabStop = false;
            m_CelPertb_TypePercentDecimal.Leave += new EventHandler(m_CelPertb_TypePercentDecimal_Leave);
            m_CelPertb_TypePercentDecimal.MouseHover += new EventHandler(m_DeciDui_MouseHover);
            // 
            // m_CelPercb_TypePercentLeadingZero
            // 
            m_CelPercb_TypePercentLeadingZero.DisplayMember = "1";
            resources.ApplyResources(m_CelPercb_TypePercentLeadingZero, "m_CelPercb_TypePercentLeadingZero");
            m_CelPercb_TypePercentLeadingZero.Items.AddRange(new object[] {
            resources.GetString("m_CelPercb_TypePercentLeadingZero.Items"),
            resources.GetString("m_CelPercb_TypePercentLeadingZero.Items1"),
            resources.GetString("m_CelPercb_TypePercentLeadingZero.Items2")});
            m_CelPercb_TypePercentLeadingZero.Name = "m_CelPercb_TypePercentLeadingZero";
            m_CelPercb_TypePercentLeadingZero.ValueMember = "1";
            m_CelPercb_TypePercentLeadingZero.SelectedIndexChanged += new EventHandler(m_CelPercb_TypePercentLeadingZero_SelectedIndexChanged);
            // 
            // m_CelPerud_TypePercentDecPlaces
            // 
            resources.ApplyResources(m_CelPerud_TypePercentDecPlaces, "m_CelPerud_TypePercentDecPlaces");
            m_CelPerud_TypePercentDecPlaces.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            m_CelPerud_TypePercentDecPlaces.Name = "m_CelPerud_TypePercentDecPlaces";
            m_CelPerud_TypePercentDecPlaces.ValueChanged += new EventHandler(m_CelPerud_TypePercentDecPlaces_ValueChanged);
            m_CelPerud_TypePercentDecPlaces.Leave += new EventHandler(m_CelPerud_TypePercentDecPlaces_Leave);
            // 
            // m_CelPerst_TypePercentNegStyle
            // 
            resources.ApplyResources(m_CelPerst_TypePercentNegStyle, "m_CelPerst_TypePercentNegStyle");
            m_CelPerst_TypePercentNegStyle.Name = "m_CelPerst_TypePercentNegStyle";
            // 
            // m_CelPercb_TypePercentNegStyle
            // 
            m_CelPercb_TypePercentNegStyle.DisplayMember = "1";
            resources.ApplyResources(m_CelPercb_TypePercentNegStyle, "m_CelPercb_TypePercentNegStyle");
            m_CelPercb_TypePercentNegStyle.Items.AddRange(new object[] {
            resources.GetString("m_CelPercb_TypePercentNegStyle.Items"),
            resources.GetString("m_CelPercb_TypePercentNegStyle.Items1"),
            resources.GetString("m_CelPercb_TypePercentNegStyle.Items2"),
            resources.GetString("m_CelPercb_TypePercentNegStyle.Items3"),
            resources.GetString("m_CelPercb_TypePercentNegStyle.Items4"),
            resources.GetString("m_CelPercb_TypePercentNegStyle.Items5")});
            m_CelPercb_TypePercentNegStyle.Name = "m_CelPercb_TypePercentNegStyle";
            m_CelPercb_TypePercentNegStyle.ValueMember = "1";
            m_CelPercb_TypePercentNegStyle.SelectedIndexChanged += new EventHandler(m_CelPercb_TypePercentNegStyle_SelectedIndexChanged);
            // 
            // UtpCelTypeGetal
            // 
            UtpCelTypeGetal.Controls.Add(this.m_gbAfsluitregelGetal);
            UtpCelTypeGetal.Controls.Add(this.m_CelGetst_TypeNumberDecPlaces);
            UtpCelTypeGetal.Controls.Add(m_CelGetck_BrinkSelecteren);
            UtpCelTypeGetal.Controls.Add(m_CelGettb_TypeNumberSeparator);
            UtpCelTypeGetal.Controls.Add(m_CelGetst_TypeNumberLeadingZero);
            UtpCelTypeGetal.Controls.Add(m_CelGetst_TypeNumberSeparator);
            UtpCelTypeGetal.Controls.Add(m_CelGetcb_TypeNumberLeadingZero);
            UtpCelTypeGetal.Controls.Add(m_CelGetst_TypeNumberDecimal);
            UtpCelTypeGetal.Controls.Add(m_CelGetck_TypeNegRed);
            UtpCelTypeGetal.Controls.Add(m_CelGettb_TypeNumberDecimal);
            UtpCelTypeGetal.Controls.Add(m_CelGetck_BrinkUitvullenMet0);
            UtpCelTypeGetal.Controls.Add(this.m_CelGetud_TypeNumberDecPlaces);
            UtpCelTypeGetal.Controls.Add(m_CelGetck_BrinkDrijvendeKomma);
            UtpCelTypeGetal.Controls.Add(m_CelGetcb_TypeNumberNegStyle);
            UtpCelTypeGetal.Controls.Add(m_CelGetck_BrinkSpatieAanEind);
            UtpCelTypeGetal.Controls.Add(m_CelGetst_TypeNumberNegStyle);
            UtpCelTypeGetal.Controls.Add(m_CelGetck_Brink0AlsSpatie);
            UtpCelTypeGetal.Controls.Add(m_CelGetck_TypeNumberShowSep);
            resources.ApplyResources(UtpCelTypeGetal, "UtpCelTypeGetal");
            UtpCelTypeGetal.Name = "UtpCelTypeGetal";
            UtpCelTypeGetal.Layout += new System.Windows.Forms.LayoutEventHandler(this.m_Celtp_Getal_Layout);
            // 
            // m_gbAfsluitregelGetal
            // 
            m_gbAfsluitregelGetal.Controls.Add(this.ucpSubElementenGetal);
            m_gbAfsluitregelGetal.Controls.Add(this.ucpHoofdstukElementenGetal);
            m_gbAfsluitregelGetal.Controls.Add(this.m_cbSubElementenStreepjeGetal);
            m_gbAfsluitregelGetal.Controls.Add(this.m_cbHoofdstukElementStreepjeGetal);
            m_gbAfsluitregelGetal.Controls.Add(this.m_lblSubElementenGetal);
            m_gbAfsluitregelGetal.Controls.Add(this.m_lblHoofdstukElementenGetal);
            resources.ApplyResources(m_gbAfsluitregelGetal, "m_gbAfsluitregelGetal");
            m_gbAfsluitregelGetal.Name = "m_gbAfsluitregelGetal";
            m_gbAfsluitregelGetal.TabStop = false;
            // 
            // ucpSubElementenGetal
            // 
            this.ucpSubElementenGetal.Color = System.Drawing.Color.Empty;
            resources.ApplyResources(this.ucpSubElementenGetal, "ucpSubElementenGetal");
            this.ucpSubElementenGetal.Name = "ucpSubElementenGetal";
            this.ucpSubElementenGetal.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.DropDown;
            this.ucpSubElementenGetal.ColorChanged += new System.EventHandler(this.UcpKleurenColorChanged);
            // 
            // ucpHoofdstukElementenGetal
            // 
            this.ucpHoofdstukElementenGetal.Color = System.Drawing.Color.Empty;
            resources.ApplyResources(this.ucpHoofdstukElementenGetal, "ucpHoofdstukElementenGetal");
            this.ucpHoofdstukElementenGetal.Name = "ucpHoofdstukElementenGetal";
            this.ucpHoofdstukElementenGetal.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.DropDown;
            this.ucpHoofdstukElementenGetal.ColorChanged += new System.EventHandler(this.UcpKleurenColorChanged);
            // 
            // m_cbSubElementenStreepjeGetal
            // 
            m_cbSubElementenStreepjeGetal.DisplayMember = "1";
            this.m_cbSubElementenStreepjeGetal.Items.AddRange(new object[] {
            resources.GetString("m_cbSubElementenStreepjeGetal.Items"),
            resources.GetString("m_cbSubElementenStreepjeGetal.Items1"),
            resources.GetString("m_cbSubElementenStreepjeGetal.Items2")});
            resources.ApplyResources(m_cbSubElementenStreepjeGetal, "m_cbSubElementenStreepjeGetal");
            m_cbSubElementenStreepjeGetal.Name = "m_cbSubElementenStreepjeGetal";
            m_cbSubElementenStreepjeGetal.ValueMember = "2";
            m_cbSubElementenStreepjeGetal.SelectedIndexChanged += new EventHandler(m_cbStreepje_SelectedIndexChanged);
            // 
            // m_cbHoofdstukElementStreepjeGetal
            // 
            m_cbHoofdstukElementStreepjeGetal.DisplayMember = "1";
            this.m_cbHoofdstukElementStreepjeGetal.Items.AddRange(new object[] {
            resources.GetString("m_cbHoofdstukElementStreepjeGetal.Items"),
            resources.GetString("m_cbHoofdstukElementStreepjeGetal.Items1"),
            resources.GetString("m_cbHoofdstukElementStreepjeGetal.Items2")});
            resources.ApplyResources(m_cbHoofdstukElementStreepjeGetal, "m_cbHoofdstukElementStreepjeGetal");
            m_cbHoofdstukElementStreepjeGetal.Name = "m_cbHoofdstukElementStreepjeGetal";
            m_cbHoofdstukElementStreepjeGetal.ValueMember = "2";
            m_cbHoofdstukElementStreepjeGetal.SelectedIndexChanged += new EventHandler(m_cbStreepje_SelectedIndexChanged);
            // 
            // m_lblSubElementenGetal
            // 
            resources.ApplyResources(this.m_lblSubElementenGetal, "m_lblSubElementenGetal");
            this.m_lblSubElementenGetal.Name = "m_lblSubElementenGetal";
            // 
            // m_lblHoofdstukElementenGetal
            // 
            resources.ApplyResources(this.m_lblHoofdstukElementenGetal, "m_lblHoofdstukElementenGetal");
            this.m_lblHoofdstukElementenGetal.Name = "m_lblHoofdstukElementenGetal";
            // 
            // m_CelGetst_TypeNumberDecPlaces
            // 
            resources.ApplyResources(m_CelGetst_TypeNumberDecPlaces, "m_CelGetst_TypeNumberDecPlaces");
            m_CelGetst_TypeNumberDecPlaces.Name = "m_CelGetst_TypeNumberDecPlaces";
            // 
            // m_CelGetck_BrinkSelecteren
            // 
            resources.ApplyResources(m_CelGetck_BrinkSelecteren, "m_CelGetck_BrinkSelecteren");
            m_CelGetck_BrinkSelecteren.Name = "m_CelGetck_BrinkSelecteren";
            m_CelGetck_BrinkSelecteren.CheckedChanged += new EventHandler(m_Celck_BrinkSelecteren_CheckedChanged);
            // 
            // m_CelGettb_TypeNumberSeparator
            // 
            resources.ApplyResources(m_CelGettb_TypeNumberSeparator, "m_CelGettb_TypeNumberSeparator");
            m_CelGettb_TypeNumberSeparator.Name = "m_CelGettb_TypeNumberSeparator";
            m_CelGettb_TypeNumberSeparator.ReadOnly = true;
            m_CelGettb_TypeNumberSeparator.TabStop = false;
            m_CelGettb_TypeNumberSeparator.Leave += new EventHandler(m_CelGettb_TypeNumberSeparator_Leave);
            m_CelGettb_TypeNumberSeparator.MouseHover += new EventHandler(m_DeciDui_MouseHover);
            // 
            // m_CelGetst_TypeNumberLeadingZero
            // 
            resources.ApplyResources(m_CelGetst_TypeNumberLeadingZero, "m_CelGetst_TypeNumberLeadingZero");
            m_CelGetst_TypeNumberLeadingZero.Name = "m_CelGetst_TypeNumberLeadingZero";
            // 
            // m_CelGetst_TypeNumberSeparator
            // 
            resources.ApplyResources(m_CelGetst_TypeNumberSeparator, "m_CelGetst_TypeNumberSeparator");
            m_CelGetst_TypeNumberSeparator.Name = "m_CelGetst_TypeNumberSeparator";
            // 
            // m_CelGetcb_TypeNumberLeadingZero
            // 
            m_CelGetcb_TypeNumberLeadingZero.DisplayMember = "1";
            resources.ApplyResources(m_CelGetcb_TypeNumberLeadingZero, "m_CelGetcb_TypeNumberLeadingZero");
            m_CelGetcb_TypeNumberLeadingZero.Items.AddRange(new object[] {
            resources.GetString("m_CelGetcb_TypeNumberLeadingZero.Items"),
            resources.GetString("m_CelGetcb_TypeNumberLeadingZero.Items1"),
            resources.GetString("m_CelGetcb_TypeNumberLeadingZero.Items2")});
            m_CelGetcb_TypeNumberLeadingZero.Name = "m_CelGetcb_TypeNumberLeadingZero";
            m_CelGetcb_TypeNumberLeadingZero.ValueMember = "1";
            m_CelGetcb_TypeNumberLeadingZero.SelectedIndexChanged += new EventHandler(m_CelGetcb_TypeNumberLeadingZero_SelectedIndexChanged);
            // 
            // m_CelGetst_TypeNumberDecimal
            // 
            resources.ApplyResources(m_CelGetst_TypeNumberDecimal, "m_CelGetst_TypeNumberDecimal");
            m_CelGetst_TypeNumberDecimal.Name = "m_CelGetst_TypeNumberDecimal";
            // 
            // m_CelGetck_TypeNegRed
            // 
            resources.ApplyResources(m_CelGetck_TypeNegRed, "m_CelGetck_TypeNegRed");
            m_CelGetck_TypeNegRed.Name = "m_CelGetck_TypeNegRed";
            m_CelGetck_TypeNegRed.CheckedChanged += new EventHandler(m_CelGetck_TypeNegRed_CheckedChanged);
            // 
            // m_CelGettb_TypeNumberDecimal
            // 
            resources.ApplyResources(m_CelGettb_TypeNumberDecimal, "m_CelGettb_TypeNumberDecimal");
            m_CelGettb_TypeNumberDecimal.Name = "m_CelGettb_TypeNumberDecimal";
            m_CelGettb_TypeNumberDecimal.ReadOnly = true;
            m_CelGettb_TypeNumberDecimal.TabStop = false;
            m_CelGettb_TypeNumberDecimal.Leave += new EventHandler(m_CelGettb_TypeNumberDecimal_Leave);
            m_CelGettb_TypeNumberDecimal.MouseHover += new EventHandler(m_DeciDui_MouseHover);
            // 
            // m_CelGetck_BrinkUitvullenMet0
            // 
            resources.ApplyResources(m_CelGetck_BrinkUitvullenMet0, "m_CelGetck_BrinkUitvullenMet0");
            m_CelGetck_BrinkUitvullenMet0.ForeColor = System.Drawing.Color.Red;
            m_CelGetck_BrinkUitvullenMet0.Name = "m_CelGetck_BrinkUitvullenMet0";
            // 
            // m_CelGetud_TypeNumberDecPlaces
            // 
            resources.ApplyResources(this.m_CelGetud_TypeNumberDecPlaces, "m_CelGetud_TypeNumberDecPlaces");
            this.m_CelGetud_TypeNumberDecPlaces.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.m_CelGetud_TypeNumberDecPlaces.Name = "m_CelGetud_TypeNumberDecPlaces";
            this.m_CelGetud_TypeNumberDecPlaces.ValueChanged += new EventHandler(m_CelGetud_TypeNumberDecPlaces_ValueChanged);
            this.m_CelGetud_TypeNumberDecPlaces.Leave += new EventHandler(m_CelGetud_TypeNumberDecPlaces_Leave);
            // 
            // m_CelGetck_BrinkDrijvendeKomma
            // 
            resources.ApplyResources(m_CelGetck_BrinkDrijvendeKomma, "m_CelGetck_BrinkDrijvendeKomma");
            m_CelGetck_BrinkDrijvendeKomma.Name = "m_CelGetck_BrinkDrijvendeKomma";
            m_CelGetck_BrinkDrijvendeKomma.CheckedChanged += new EventHandler(m_Celck_BrinkDrijvendeKomma_CheckedChanged);
            // 
            // m_CelGetcb_TypeNumberNegStyle
            // 
            m_CelGetcb_TypeNumberNegStyle.DisplayMember = "1";
            m_CelGetcb_TypeNumberNegStyle.Items.AddRange(new object[] {
            resources.GetString("m_CelGetcb_TypeNumberNegStyle.Items"),
            resources.GetString("m_CelGetcb_TypeNumberNegStyle.Items1"),
            resources.GetString("m_CelGetcb_TypeNumberNegStyle.Items2"),
            resources.GetString("m_CelGetcb_TypeNumberNegStyle.Items3"),
            resources.GetString("m_CelGetcb_TypeNumberNegStyle.Items4"),
            resources.GetString("m_CelGetcb_TypeNumberNegStyle.Items5")});
            resources.ApplyResources(m_CelGetcb_TypeNumberNegStyle, "m_CelGetcb_TypeNumberNegStyle");
            m_CelGetcb_TypeNumberNegStyle.Name = "m_CelGetcb_TypeNumberNegStyle";
            m_CelGetcb_TypeNumberNegStyle.ValueMember = "1";
            m_CelGetcb_TypeNumberNegStyle.SelectedIndexChanged += new EventHandler(m_CelGetcb_TypeNumberNegStyle_SelectedIndexChanged);
            // 
            // m_CelGetck_BrinkSpatieAanEind
            // 
            resources.ApplyResources(m_CelGetck_BrinkSpatieAanEind, "m_CelGetck_BrinkSpatieAanEind");
            m_CelGetck_BrinkSpatieAanEind.Name = "m_CelGetck_BrinkSpatieAanEind";
            m_CelGetck_BrinkSpatieAanEind.CheckedChanged += new EventHandler(m_Celck_BrinkSpatieAanEind_CheckedChanged);
            // 
            // m_CelGetst_TypeNumberNegStyle
            // 
            resources.ApplyResources(m_CelGetst_TypeNumberNegStyle, "m_CelGetst_TypeNumberNegStyle");
            m_CelGetst_TypeNumberNegStyle.Name = "m_CelGetst_TypeNumberNegStyle";
            // 
            // m_CelGetck_Brink0AlsSpatie
            // 
            resources.ApplyResources(m_CelGetck_Brink0AlsSpatie, "m_CelGetck_Brink0AlsSpatie");
            m_CelGetck_Brink0AlsSpatie.Name = "m_CelGetck_Brink0AlsSpatie";
            m_CelGetck_Brink0AlsSpatie.CheckedChanged += new EventHandler(m_CelGetck_Brink0AlsSpatie_CheckedChanged);
            // 
            // m_CelGetck_TypeNumberShowSep
            // 
            resources.ApplyResources(m_CelGetck_TypeNumberShowSep, "m_CelGetck_TypeNumberShowSep");
            m_CelGetck_TypeNumberShowSep.Name = "m_CelGetck_TypeNumberShowSep";
            m_CelGetck_TypeNumberShowSep.CheckedChanged += new EventHandler(m_CelGetck_TypeNumberShowSep_CheckedChanged);
            // 
            // UtpCelTypeStatic
            // 
            UtpCelTypeStatic.Controls.Add(m_CelVasck_TypeTextWordWrap);
            UtpCelTypeStatic.Controls.Add(m_CelVasck_TypeTextShadow);
            UtpCelTypeStatic.Controls.Add(m_CelVasck_TypeTextShadowIn);
            resources.ApplyResources(UtpCelTypeStatic, "UtpCelTypeStatic");
            UtpCelTypeStatic.Name = "UtpCelTypeStatic";
            UtpCelTypeStatic.Layout += new System.Windows.Forms.LayoutEventHandler(this.m_Celtp_Static_Layout);
            // 
            // m_CelVasck_TypeTextWordWrap
            // 
            resources.ApplyResources(m_CelVasck_TypeTextWordWrap, "m_CelVasck_TypeTextWordWrap");
            m_CelVasck_TypeTextWordWrap.Checked = true;
            m_CelVasck_TypeTextWordWrap.CheckState = System.Windows.Forms.CheckState.Checked;
            m_CelVasck_TypeTextWordWrap.Name = "m_CelVasck_TypeTextWordWrap";
            m_CelVasck_TypeTextWordWrap.CheckedChanged += new EventHandler(m_CelVasck_TypeTextWordWrap_CheckedChanged);
            // 
            // m_CelVasck_TypeTextShadow
            // 
            resources.ApplyResources(m_CelVasck_TypeTextShadow, "m_CelVasck_TypeTextShadow");
            m_CelVasck_TypeTextShadow.Name = "m_CelVasck_TypeTextShadow";
            m_CelVasck_TypeTextShadow.CheckedChanged += new EventHandler(m_CelVasck_TypeTextShadow_CheckedChanged);
            // 
            // m_CelVasck_TypeTextShadowIn
            // 
            resources.ApplyResources(m_CelVasck_TypeTextShadowIn, "m_CelVasck_TypeTextShadowIn");
            m_CelVasck_TypeTextShadowIn.Name = "m_CelVasck_TypeTextShadowIn";
            m_CelVasck_TypeTextShadowIn.CheckedChanged += new EventHandler(m_CelVasck_TypeTextShadowIn_CheckedChanged);
            // 
            // UtpCelTypeTekst
            // 
            UtpCelTypeTekst.Controls.Add(this.m_CelTeklb_BrinkSelecteren);
            UtpCelTypeTekst.Controls.Add(m_CelTekst_TypeMaxEditLen);
            UtpCelTypeTekst.Controls.Add(m_CelTekbtn_BrinkSelecteren);
            UtpCelTypeTekst.Controls.Add(m_CelTekst_BrinkUitsluiten);
            UtpCelTypeTekst.Controls.Add(m_CelTekbtn_BrinkUitsluiten);
            UtpCelTypeTekst.Controls.Add(m_CelTektb_BrinkUitsluiten);
            UtpCelTypeTekst.Controls.Add(m_CelTekbtn_BrinkInsluiten);
            UtpCelTypeTekst.Controls.Add(m_CelTekck_BrinkTerugloop);
            UtpCelTypeTekst.Controls.Add(m_CelTekst_TypeMaxEditLenUnit);
            UtpCelTypeTekst.Controls.Add(m_CelTekck_BrinkToonPositie);
            UtpCelTypeTekst.Controls.Add(m_CelTekck_TypeEditMultiLine);
            UtpCelTypeTekst.Controls.Add(m_CelTekud_TypeMaxEditlen);
            UtpCelTypeTekst.Controls.Add(m_CelTektb_BrinkInsluiten);
            UtpCelTypeTekst.Controls.Add(m_CelTekck_BrinkSelecteren);
            UtpCelTypeTekst.Controls.Add(m_CelTekst_BrinkInsluiten);
            resources.ApplyResources(UtpCelTypeTekst, "UtpCelTypeTekst");
            UtpCelTypeTekst.Name = "UtpCelTypeTekst";
            UtpCelTypeTekst.Layout += new System.Windows.Forms.LayoutEventHandler(this.m_Celtp_Tekst_Layout);
            // 
            // m_CelTeklb_BrinkSelecteren
            // 
            resources.ApplyResources(this.m_CelTeklb_BrinkSelecteren, "m_CelTeklb_BrinkSelecteren");
            this.m_CelTeklb_BrinkSelecteren.Name = "m_CelTeklb_BrinkSelecteren";
            // 
            // m_CelTekst_TypeMaxEditLen
            // 
            resources.ApplyResources(m_CelTekst_TypeMaxEditLen, "m_CelTekst_TypeMaxEditLen");
            m_CelTekst_TypeMaxEditLen.Name = "m_CelTekst_TypeMaxEditLen";
            // 
            // m_CelTekst_BrinkUitsluiten
            // 
            resources.ApplyResources(m_CelTekst_BrinkUitsluiten, "m_CelTekst_BrinkUitsluiten");
            m_CelTekst_BrinkUitsluiten.Name = "m_CelTekst_BrinkUitsluiten";
            // 
            // m_CelTektb_BrinkUitsluiten
            // 
            resources.ApplyResources(m_CelTektb_BrinkUitsluiten, "m_CelTektb_BrinkUitsluiten");
            m_CelTektb_BrinkUitsluiten.Name = "m_CelTektb_BrinkUitsluiten";
            m_CelTektb_BrinkUitsluiten.Leave += new EventHandler(m_CelTektb_BrinkUitsluiten_Leave);
            // 
            // m_CelTekck_BrinkTerugloop
            // 
            resources.ApplyResources(m_CelTekck_BrinkTerugloop, "m_CelTekck_BrinkTerugloop");
            m_CelTekck_BrinkTerugloop.Name = "m_CelTekck_BrinkTerugloop";
            // 
            // m_CelTekst_TypeMaxEditLenUnit
            // 
            resources.ApplyResources(m_CelTekst_TypeMaxEditLenUnit, "m_CelTekst_TypeMaxEditLenUnit");
            m_CelTekst_TypeMaxEditLenUnit.Name = "m_CelTekst_TypeMaxEditLenUnit";
            // 
            // m_CelTekck_BrinkToonPositie
            // 
            resources.ApplyResources(m_CelTekck_BrinkToonPositie, "m_CelTekck_BrinkToonPositie");
            m_CelTekck_BrinkToonPositie.Name = "m_CelTekck_BrinkToonPositie";
            m_CelTekck_BrinkToonPositie.CheckedChanged += new EventHandler(m_Celck_BrinkToonPositie_CheckedChanged);
            // 
            // m_CelTekck_TypeEditMultiLine
            // 
            resources.ApplyResources(m_CelTekck_TypeEditMultiLine, "m_CelTekck_TypeEditMultiLine");
            m_CelTekck_TypeEditMultiLine.Name = "m_CelTekck_TypeEditMultiLine";
            m_CelTekck_TypeEditMultiLine.CheckedChanged += new EventHandler(m_CelTekck_TypeEditMultiLine_CheckedChanged);
            // 
            // m_CelTekud_TypeMaxEditlen
            // 
            resources.ApplyResources(m_CelTekud_TypeMaxEditlen, "m_CelTekud_TypeMaxEditlen");
            m_CelTekud_TypeMaxEditlen.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            m_CelTekud_TypeMaxEditlen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            m_CelTekud_TypeMaxEditlen.Name = "m_CelTekud_TypeMaxEditlen";
            m_CelTekud_TypeMaxEditlen.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            m_CelTekud_TypeMaxEditlen.ValueChanged += new EventHandler(m_CelTekud_TypeMaxEditlen_ValueChanged);
            m_CelTekud_TypeMaxEditlen.Leave += new EventHandler(m_CelTekud_TypeMaxEditlen_Leave);
            // 
            // m_CelTektb_BrinkInsluiten
            // 
            resources.ApplyResources(m_CelTektb_BrinkInsluiten, "m_CelTektb_BrinkInsluiten");
            m_CelTektb_BrinkInsluiten.Name = "m_CelTektb_BrinkInsluiten";
            m_CelTektb_BrinkInsluiten.Leave += new EventHandler(m_CelTektb_BrinkInsluiten_Leave);
            // 
            // m_CelTekck_BrinkSelecteren
            // 
            resources.ApplyResources(m_CelTekck_BrinkSelecteren, "m_CelTekck_BrinkSelecteren");
            m_CelTekck_BrinkSelecteren.Name = "m_CelTekck_BrinkSelecteren";
            m_CelTekck_BrinkSelecteren.CheckedChanged += new EventHandler(m_Celck_BrinkSelecteren_CheckedChanged);
            // 
            // m_CelTekst_BrinkInsluiten
            // 
            resources.ApplyResources(m_CelTekst_BrinkInsluiten, "m_CelTekst_BrinkInsluiten");
            m_CelTekst_BrinkInsluiten.Name = "m_CelTekst_BrinkInsluiten";
            // 
            // UtpCelTypeMasker
            // 
            UtpCelTypeMasker.Controls.Add(m_CelMasck_BrinkToonPositie);
            UtpCelTypeMasker.Controls.Add(m_CelMasst_TypePicMask);
            UtpCelTypeMasker.Controls.Add(listBox1);
            UtpCelTypeMasker.Controls.Add(m_CelMasst_BrinkMasker);
            UtpCelTypeMasker.Controls.Add(m_CelMastb_TypePicDefaultText);
            UtpCelTypeMasker.Controls.Add(m_CelMasck_BrinkMasker);
            UtpCelTypeMasker.Controls.Add(m_CelMasst_TypePicDefaultText);
            UtpCelTypeMasker.Controls.Add(m_CelMastb_TypePicMask);
            resources.ApplyResources(UtpCelTypeMasker, "UtpCelTypeMasker");
            UtpCelTypeMasker.Name = "UtpCelTypeMasker";
            UtpCelTypeMasker.Layout += new System.Windows.Forms.LayoutEventHandler(this.m_Celtp_Masker_Layout);
            // 
            // m_CelMasck_BrinkToonPositie
            // 
            resources.ApplyResources(m_CelMasck_BrinkToonPositie, "m_CelMasck_BrinkToonPositie");
            m_CelMasck_BrinkToonPositie.Name = "m_CelMasck_BrinkToonPositie";
            m_CelMasck_BrinkToonPositie.CheckedChanged += new EventHandler(m_Celck_BrinkToonPositie_CheckedChanged);
            // 
            // m_CelMasst_TypePicMask
            // 
            resources.ApplyResources(m_CelMasst_TypePicMask, "m_CelMasst_TypePicMask");
            m_CelMasst_TypePicMask.Name = "m_CelMasst_TypePicMask";
            // 
            // listBox1
            // 
            listBox1.BackColor = System.Drawing.SystemColors.Control;
            listBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(listBox1, "listBox1");
            listBox1.Items.AddRange(new object[] {
            resources.GetString("listBox1.Items"),
            resources.GetString("listBox1.Items1"),
            resources.GetString("listBox1.Items2"),
            resources.GetString("listBox1.Items3"),
            resources.GetString("listBox1.Items4"),
            resources.GetString("listBox1.Items5"),
            resources.GetString("listBox1.Items6"),
            resources.GetString("listBox1.Items7"),
            resources.GetString("listBox1.Items8"),
            resources.GetString("listBox1.Items9")});
            listBox1.Name = "listBox1";
            // 
            // m_CelMasst_BrinkMasker
            // 
            resources.ApplyResources(m_CelMasst_BrinkMasker, "m_CelMasst_BrinkMasker");
            m_CelMasst_BrinkMasker.ForeColor = System.Drawing.Color.Red;
            m_CelMasst_BrinkMasker.Name = "m_CelMasst_BrinkMasker";
            // 
            // m_CelMastb_TypePicDefaultText
            // 
            resources.ApplyResources(m_CelMastb_TypePicDefaultText, "m_CelMastb_TypePicDefaultText");
            m_CelMastb_TypePicDefaultText.Name = "m_CelMastb_TypePicDefaultText";
            m_CelMastb_TypePicDefaultText.Leave += new EventHandler(m_CelMastb_TypePicDefaultText_Leave);
            // 
            // m_CelMasck_BrinkMasker
            // 
            resources.ApplyResources(m_CelMasck_BrinkMasker, "m_CelMasck_BrinkMasker");
            m_CelMasck_BrinkMasker.ForeColor = System.Drawing.Color.Red;
            m_CelMasck_BrinkMasker.Name = "m_CelMasck_BrinkMasker";
            // 
            // m_CelMasst_TypePicDefaultText
            // 
            resources.ApplyResources(m_CelMasst_TypePicDefaultText, "m_CelMasst_TypePicDefaultText");
            m_CelMasst_TypePicDefaultText.Name = "m_CelMasst_TypePicDefaultText";
            // 
            // m_CelMastb_TypePicMask
            // 
            resources.ApplyResources(m_CelMastb_TypePicMask, "m_CelMastb_TypePicMask");
            m_CelMastb_TypePicMask.Name = "m_CelMastb_TypePicMask";
            m_CelMastb_TypePicMask.Leave += new EventHandler(m_CelMastb_TypePicMask_Leave);
            // 
            // UtpCelTypeDatum
            // 
            UtpCelTypeDatum.Controls.Add(m_CelDatlv_TypeDateFormat);
            UtpCelTypeDatum.Controls.Add(m_CelDatst_TypeDateFormat);
            UtpCelTypeDatum.Controls.Add(m_CelDatst_TypeDateSeparator2);
            UtpCelTypeDatum.Controls.Add(m_CelDatcb_TypeDateFormat);
            UtpCelTypeDatum.Controls.Add(m_CelDatcb_TypeDateUserDefined);
            UtpCelTypeDatum.Controls.Add(m_CelDatst_TypeDateSeparator);
            UtpCelTypeDatum.Controls.Add(m_CelDatst_TypeDateUserDefined);
            UtpCelTypeDatum.Controls.Add(m_CelDatcb_TypeDateSeparator);
            UtpCelTypeDatum.Controls.Add(m_CelDatck_BrinkSelecteren);
            resources.ApplyResources(UtpCelTypeDatum, "UtpCelTypeDatum");
            UtpCelTypeDatum.Name = "UtpCelTypeDatum";
            UtpCelTypeDatum.Layout += new System.Windows.Forms.LayoutEventHandler(this.m_Celtp_Datum_Layout);
            // 
            // m_CelDatlv_TypeDateFormat
            // 
            resources.ApplyResources(m_CelDatlv_TypeDateFormat, "m_CelDatlv_TypeDateFormat");
            m_CelDatlv_TypeDateFormat.Name = "m_CelDatlv_TypeDateFormat";
            m_CelDatlv_TypeDateFormat.UseCompatibleStateImageBehavior = false;
            m_CelDatlv_TypeDateFormat.View = System.Windows.Forms.View.Details;
            // 
            // m_CelDatst_TypeDateFormat
            // 
            resources.ApplyResources(m_CelDatst_TypeDateFormat, "m_CelDatst_TypeDateFormat");
            m_CelDatst_TypeDateFormat.Name = "m_CelDatst_TypeDateFormat";
            // 
            // m_CelDatst_TypeDateSeparator2
            // 
            resources.ApplyResources(m_CelDatst_TypeDateSeparator2, "m_CelDatst_TypeDateSeparator2");
            m_CelDatst_TypeDateSeparator2.Name = "m_CelDatst_TypeDateSeparator2";
            // 
            // m_CelDatcb_TypeDateFormat
            // 
            m_CelDatcb_TypeDateFormat.Items.AddRange(new object[] {
            resources.GetString("m_CelDatcb_TypeDateFormat.Items"),
            resources.GetString("m_CelDatcb_TypeDateFormat.Items1"),
            resources.GetString("m_CelDatcb_TypeDateFormat.Items2"),
            resources.GetString("m_CelDatcb_TypeDateFormat.Items3"),
            resources.GetString("m_CelDatcb_TypeDateFormat.Items4"),
            resources.GetString("m_CelDatcb_TypeDateFormat.Items5")});
            resources.ApplyResources(m_CelDatcb_TypeDateFormat, "m_CelDatcb_TypeDateFormat");
            m_CelDatcb_TypeDateFormat.Name = "m_CelDatcb_TypeDateFormat";
            m_CelDatcb_TypeDateFormat.SelectedIndexChanged += new EventHandler(m_CelDatcb_TypeDateFormat_SelectedIndexChanged);
            // 
            // m_CelDatcb_TypeDateUserDefined
            // 
            resources.ApplyResources(m_CelDatcb_TypeDateUserDefined, "m_CelDatcb_TypeDateUserDefined");
            m_CelDatcb_TypeDateUserDefined.Name = "m_CelDatcb_TypeDateUserDefined";
            m_CelDatcb_TypeDateUserDefined.Leave += new EventHandler(m_CelDatcb_TypeDateUserDefined_Leave);
            // 
            // m_CelDatst_TypeDateSeparator
            // 
            resources.ApplyResources(m_CelDatst_TypeDateSeparator, "m_CelDatst_TypeDateSeparator");
            m_CelDatst_TypeDateSeparator.Name = "m_CelDatst_TypeDateSeparator";
            // 
            // m_CelDatst_TypeDateUserDefined
            // 
            resources.ApplyResources(m_CelDatst_TypeDateUserDefined, "m_CelDatst_TypeDateUserDefined");
            m_CelDatst_TypeDateUserDefined.Name = "m_CelDatst_TypeDateUserDefined";
            // 
            // m_CelDatcb_TypeDateSeparator
            // 
            m_CelDatcb_TypeDateSeparator.DisplayMember = "1";
            m_CelDatcb_TypeDateSeparator.Items.AddRange(new object[] {
            resources.GetString("m_CelDatcb_TypeDateSeparator.Items"),
            resources.GetString("m_CelDatcb_TypeDateSeparator.Items1"),
            resources.GetString("m_CelDatcb_TypeDateSeparator.Items2")});
            resources.ApplyResources(m_CelDatcb_TypeDateSeparator, "m_CelDatcb_TypeDateSeparator");
            m_CelDatcb_TypeDateSeparator.Name = "m_CelDatcb_TypeDateSeparator";
            m_CelDatcb_TypeDateSeparator.ValueMember = "1";
            m_CelDatcb_TypeDateSeparator.SelectedIndexChanged += new EventHandler(m_CelDatcb_TypeDateSeparator_SelectedIndexChanged);
            // 
            // m_CelDatck_BrinkSelecteren
            // 
            resources.ApplyResources(m_CelDatck_BrinkSelecteren, "m_CelDatck_BrinkSelecteren");
            m_CelDatck_BrinkSelecteren.Name = "m_CelDatck_BrinkSelecteren";
            m_CelDatck_BrinkSelecteren.CheckedChanged += new EventHandler(m_Celck_BrinkSelecteren_CheckedChanged);
            // 
            // UtpCelTypeCombo
            // 
            UtpCelTypeCombo.Controls.Add(m_CelButud_TypeMaxEditLen);
            UtpCelTypeCombo.Controls.Add(m_CelButst_TypeMaxEditLen);
            resources.ApplyResources(UtpCelTypeCombo, "UtpCelTypeCombo");
            UtpCelTypeCombo.Name = "UtpCelTypeCombo";
            // 
            // m_CelButud_TypeMaxEditLen
            // 
            resources.ApplyResources(m_CelButud_TypeMaxEditLen, "m_CelButud_TypeMaxEditLen");
            m_CelButud_TypeMaxEditLen.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            m_CelButud_TypeMaxEditLen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            m_CelButud_TypeMaxEditLen.Name = "m_CelButud_TypeMaxEditLen";
            m_CelButud_TypeMaxEditLen.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // m_CelButst_TypeMaxEditLen
            // 
            resources.ApplyResources(m_CelButst_TypeMaxEditLen, "m_CelButst_TypeMaxEditLen");
            m_CelButst_TypeMaxEditLen.Name = "m_CelButst_TypeMaxEditLen";
            // 
            // UtpCelTypeCheck
            // 
            UtpCelTypeCheck.Controls.Add(m_CelChest_TypeCheckType);
            UtpCelTypeCheck.Controls.Add(m_CelCheck_TypeCheckCenter);
            UtpCelTypeCheck.Controls.Add(m_CelChecb_TypeCheckType);
            UtpCelTypeCheck.Controls.Add(m_CelChest_TypeCheckPicture);
            UtpCelTypeCheck.Controls.Add(m_CelChest_TypeCheckTextAlign);
            UtpCelTypeCheck.Controls.Add(m_CelChetb_TypeCheckPicture);
            UtpCelTypeCheck.Controls.Add(m_CelChecb_TypeCheckTextAlign);
            UtpCelTypeCheck.Controls.Add(m_CelChest_TypeCheckText);
            UtpCelTypeCheck.Controls.Add(m_CelChetb_TypeCheckText);
            resources.ApplyResources(UtpCelTypeCheck, "UtpCelTypeCheck");
            UtpCelTypeCheck.Name = "UtpCelTypeCheck";
            // 
            // m_CelChest_TypeCheckType
            // 
            resources.ApplyResources(m_CelChest_TypeCheckType, "m_CelChest_TypeCheckType");
            m_CelChest_TypeCheckType.Name = "m_CelChest_TypeCheckType";
            // 
            // m_CelCheck_TypeCheckCenter
            // 
            resources.ApplyResources(m_CelCheck_TypeCheckCenter, "m_CelCheck_TypeCheckCenter");
            m_CelCheck_TypeCheckCenter.Name = "m_CelCheck_TypeCheckCenter";
            // 
            // m_CelChecb_TypeCheckType
            // 
            resources.ApplyResources(m_CelChecb_TypeCheckType, "m_CelChecb_TypeCheckType");
            m_CelChecb_TypeCheckType.Items.AddRange(new object[] {
            resources.GetString("m_CelChecb_TypeCheckType.Items"),
            resources.GetString("m_CelChecb_TypeCheckType.Items1")});
            m_CelChecb_TypeCheckType.Name = "m_CelChecb_TypeCheckType";
            // 
            // m_CelChest_TypeCheckPicture
            // 
            resources.ApplyResources(m_CelChest_TypeCheckPicture, "m_CelChest_TypeCheckPicture");
            m_CelChest_TypeCheckPicture.Name = "m_CelChest_TypeCheckPicture";
            // 
            // m_CelChest_TypeCheckTextAlign
            // 
            resources.ApplyResources(m_CelChest_TypeCheckTextAlign, "m_CelChest_TypeCheckTextAlign");
            m_CelChest_TypeCheckTextAlign.Name = "m_CelChest_TypeCheckTextAlign";
            // 
            // m_CelChetb_TypeCheckPicture
            // 
            resources.ApplyResources(m_CelChetb_TypeCheckPicture, "m_CelChetb_TypeCheckPicture");
            m_CelChetb_TypeCheckPicture.Name = "m_CelChetb_TypeCheckPicture";
            // 
            // m_CelChecb_TypeCheckTextAlign
            // 
            resources.ApplyResources(m_CelChecb_TypeCheckTextAlign, "m_CelChecb_TypeCheckTextAlign");
            m_CelChecb_TypeCheckTextAlign.Items.AddRange(new object[] {
            resources.GetString("m_CelChecb_TypeCheckTextAlign.Items"),
            resources.GetString("m_CelChecb_TypeCheckTextAlign.Items1")});
            m_CelChecb_TypeCheckTextAlign.Name = "m_CelChecb_TypeCheckTextAlign";
            // 
            // m_CelChest_TypeCheckText
            // 
            resources.ApplyResources(m_CelChest_TypeCheckText, "m_CelChest_TypeCheckText");
            m_CelChest_TypeCheckText.Name = "m_CelChest_TypeCheckText";
            // 
            // m_CelChetb_TypeCheckText
            // 
            resources.ApplyResources(m_CelChetb_TypeCheckText, "m_CelChetb_TypeCheckText");
            m_CelChetb_TypeCheckText.Name = "m_CelChetb_TypeCheckText";
            // 
            // UtpCelTypePicture
            // 
            resources.ApplyResources(UtpCelTypePicture, "UtpCelTypePicture");
            UtpCelTypePicture.Name = "UtpCelTypePicture";
            // 
            // UtpCelTypeTijd
            // 
            resources.ApplyResources(UtpCelTypeTijd, "UtpCelTypeTijd");
            UtpCelTypeTijd.Name = "UtpCelTypeTijd";
            // 
            // UtpCelTypeButton
            // 
            resources.ApplyResources(UtpCelTypeButton, "UtpCelTypeButton");
            UtpCelTypeButton.Name = "UtpCelTypeButton";
            // 
            // UtpLettertype
            // 
            UtpLettertype.Controls.Add(m_BucLettertype);
            resources.ApplyResources(UtpLettertype, "UtpLettertype");
            UtpLettertype.Name = "UtpLettertype";
            UtpLettertype.Layout += new System.Windows.Forms.LayoutEventHandler(this.tb_Lettertype_Layout);
            // 
            // m_BucLettertype
            // 
            this.m_BucLettertype._Color = System.Drawing.Color.Empty;
            this.m_BucLettertype._DefaultColor = System.Drawing.Color.Empty;
            this.m_BucLettertype._DefaultFont = null;
            this.m_BucLettertype._Font = null;
            resources.ApplyResources(m_BucLettertype, "m_BucLettertype");
            m_BucLettertype.Name = "m_BucLettertype";
            // 
            // UtpUitlijning
            // 
            UtpUitlijning.Controls.Add(m_Uitgb_TekstInspringen);
            UtpUitlijning.Controls.Add(m_Uitgb_Tekstuitlijning);
            UtpUitlijning.Controls.Add(m_Uitgb_Stand);
            UtpUitlijning.Controls.Add(m_Uitgb_TekstConfiguratie);
            resources.ApplyResources(UtpUitlijning, "UtpUitlijning");
            UtpUitlijning.Name = "UtpUitlijning";
            UtpUitlijning.Layout += new System.Windows.Forms.LayoutEventHandler(this.tb_Uitlijning_Layout);
            // 
            // m_Uitgb_TekstInspringen
            // 
            m_Uitgb_TekstInspringen.Controls.Add(m_Uitud_InspringPixels);
            m_Uitgb_TekstInspringen.Controls.Add(m_Uitst_InspringPixels);
            m_Uitgb_TekstInspringen.Controls.Add(m_Uitcb_NivoInspringen);
            resources.ApplyResources(m_Uitgb_TekstInspringen, "m_Uitgb_TekstInspringen");
            m_Uitgb_TekstInspringen.Name = "m_Uitgb_TekstInspringen";
            m_Uitgb_TekstInspringen.TabStop = false;
            // 
            // m_Uitud_InspringPixels
            // 
            resources.ApplyResources(m_Uitud_InspringPixels, "m_Uitud_InspringPixels");
            m_Uitud_InspringPixels.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            m_Uitud_InspringPixels.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            m_Uitud_InspringPixels.Name = "m_Uitud_InspringPixels";
            m_Uitud_InspringPixels.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            m_Uitud_InspringPixels.ValueChanged += new EventHandler(m_Uitud_InspringPixels_ValueChanged);
            m_Uitud_InspringPixels.Leave += new EventHandler(m_Uitud_InspringPixels_Leave);
            // 
            // m_Uitst_InspringPixels
            // 
            resources.ApplyResources(m_Uitst_InspringPixels, "m_Uitst_InspringPixels");
            m_Uitst_InspringPixels.Name = "m_Uitst_InspringPixels";
            // 
            // m_Uitcb_NivoInspringen
            // 
            resources.ApplyResources(m_Uitcb_NivoInspringen, "m_Uitcb_NivoInspringen");
            m_Uitcb_NivoInspringen.Name = "m_Uitcb_NivoInspringen";
            m_Uitcb_NivoInspringen.CheckedChanged += new EventHandler(m_Uitcb_NivoInspringen_CheckedChanged);
            // 
            // m_Uitgb_Tekstuitlijning
            // 
            m_Uitgb_Tekstuitlijning.Controls.Add(m_Uitcb_TypeVAllign);
            m_Uitgb_Tekstuitlijning.Controls.Add(m_Uitlb_TypeVAllign);
            m_Uitgb_Tekstuitlijning.Controls.Add(m_Uitcb_TypeHAllign);
            m_Uitgb_Tekstuitlijning.Controls.Add(m_Uitlb_TypeHAllign);
            resources.ApplyResources(m_Uitgb_Tekstuitlijning, "m_Uitgb_Tekstuitlijning");
            m_Uitgb_Tekstuitlijning.Name = "m_Uitgb_Tekstuitlijning";
            m_Uitgb_Tekstuitlijning.TabStop = false;
            // 
            // m_Uitcb_TypeVAllign
            // 
            resources.ApplyResources(m_Uitcb_TypeVAllign, "m_Uitcb_TypeVAllign");
            m_Uitcb_TypeVAllign.Name = "m_Uitcb_TypeVAllign";
            m_Uitcb_TypeVAllign.SelectedIndexChanged += new EventHandler(m_Uitcb_TypeVAllign_SelectedIndexChanged);
            // 
            // m_Uitlb_TypeVAllign
            // 
            resources.ApplyResources(m_Uitlb_TypeVAllign, "m_Uitlb_TypeVAllign");
            m_Uitlb_TypeVAllign.Name = "m_Uitlb_TypeVAllign";
            // 
            // m_Uitcb_TypeHAllign
            // 
            resources.ApplyResources(m_Uitcb_TypeHAllign, "m_Uitcb_TypeHAllign");
            m_Uitcb_TypeHAllign.Name = "m_Uitcb_TypeHAllign";
            m_Uitcb_TypeHAllign.SelectedIndexChanged += new EventHandler(m_Uitcb_TypeHAllign_SelectedIndexChanged);
            // 
            // m_Uitlb_TypeHAllign
            // 
            resources.ApplyResources(m_Uitlb_TypeHAllign, "m_Uitlb_TypeHAllign");
            m_Uitlb_TypeHAllign.Name = "m_Uitlb_TypeHAllign";
            // 
            // m_Uitgb_Stand
            // 
            m_Uitgb_Stand.Controls.Add(m_Uitcb_TypeTextOrient);
            m_Uitgb_Stand.Controls.Add(m_UitlbStand);
            resources.ApplyResources(m_Uitgb_Stand, "m_Uitgb_Stand");
            m_Uitgb_Stand.Name = "m_Uitgb_Stand";
            m_Uitgb_Stand.TabStop = false;
            // 
            // m_Uitcb_TypeTextOrient
            // 
            m_Uitcb_TypeTextOrient.DropDownWidth = 432;
            m_Uitcb_TypeTextOrient.Items.AddRange(new object[] {
            resources.GetString("m_Uitcb_TypeTextOrient.Items"),
            resources.GetString("m_Uitcb_TypeTextOrient.Items1"),
            resources.GetString("m_Uitcb_TypeTextOrient.Items2"),
            resources.GetString("m_Uitcb_TypeTextOrient.Items3"),
            resources.GetString("m_Uitcb_TypeTextOrient.Items4"),
            resources.GetString("m_Uitcb_TypeTextOrient.Items5")});
            resources.ApplyResources(m_Uitcb_TypeTextOrient, "m_Uitcb_TypeTextOrient");
            m_Uitcb_TypeTextOrient.Name = "m_Uitcb_TypeTextOrient";
            m_Uitcb_TypeTextOrient.SelectedIndexChanged += new EventHandler(m_Uitcb_TypeTextOrient_SelectedIndexChanged);
            // 
            // m_UitlbStand
            // 
            resources.ApplyResources(m_UitlbStand, "m_UitlbStand");
            m_UitlbStand.Name = "m_UitlbStand";
            // 
            // m_Uitgb_TekstConfiguratie
            // 
            m_Uitgb_TekstConfiguratie.Controls.Add(m_Uitst_TypeEllipses);
            m_Uitgb_TekstConfiguratie.Controls.Add(m_Uitck_TypeEllipses);
            resources.ApplyResources(m_Uitgb_TekstConfiguratie, "m_Uitgb_TekstConfiguratie");
            m_Uitgb_TekstConfiguratie.Name = "m_Uitgb_TekstConfiguratie";
            m_Uitgb_TekstConfiguratie.TabStop = false;
            // 
            // m_Uitst_TypeEllipses
            // 
            resources.ApplyResources(m_Uitst_TypeEllipses, "m_Uitst_TypeEllipses");
            m_Uitst_TypeEllipses.Name = "m_Uitst_TypeEllipses";
            // 
            // m_Uitck_TypeEllipses
            // 
            resources.ApplyResources(m_Uitck_TypeEllipses, "m_Uitck_TypeEllipses");
            m_Uitck_TypeEllipses.Name = "m_Uitck_TypeEllipses";
            m_Uitck_TypeEllipses.CheckedChanged += new EventHandler(m_Uitck_TypeEllipses_CheckedChanged);
            // 
            // UtpKolom
            // 
            UtpKolom.Controls.Add(this.m_koltbNaam);
            UtpKolom.Controls.Add(this.m_Kolst_ColWidth);
            UtpKolom.Controls.Add(this.m_Kolcb_VergelijkenKolom);
            UtpKolom.Controls.Add(this.m_Kolud_ColWidth);
            UtpKolom.Controls.Add(this.m_Kolst_ColWidthUnit);
            UtpKolom.Controls.Add(this.m_Kolck_ColHidden);
            UtpKolom.Controls.Add(this.m_Kollb_InfoKolomTitels);
            UtpKolom.Controls.Add(this.m_Kolst_InfoKolomTitels);
            UtpKolom.Controls.Add(this.m_kollblNaam);
            resources.ApplyResources(UtpKolom, "UtpKolom");
            UtpKolom.Name = "UtpKolom";
            UtpKolom.Layout += new System.Windows.Forms.LayoutEventHandler(this.tb_Kolom_Layout);
            // 
            // m_koltbNaam
            // 
            resources.ApplyResources(this.m_koltbNaam, "m_koltbNaam");
            this.m_koltbNaam.Name = "m_koltbNaam";
            this.m_koltbNaam.TextChanged += new System.EventHandler(this.m_koltbNaam_TextChanged);
            // 
            // m_Kolst_ColWidth
            // 
            resources.ApplyResources(this.m_Kolst_ColWidth, "m_Kolst_ColWidth");
            this.m_Kolst_ColWidth.Name = "m_Kolst_ColWidth";
            // 
            // m_Kolcb_VergelijkenKolom
            // 
            resources.ApplyResources(this.m_Kolcb_VergelijkenKolom, "m_Kolcb_VergelijkenKolom");
            this.m_Kolcb_VergelijkenKolom.Name = "m_Kolcb_VergelijkenKolom";
            this.m_Kolcb_VergelijkenKolom.UseVisualStyleBackColor = true;
            this.m_Kolcb_VergelijkenKolom.CheckedChanged += new System.EventHandler(this.m_Kolcb_VergelijkenKolom_CheckedChanged);
            // 
            // m_Kolud_ColWidth
            // 
            resources.ApplyResources(this.m_Kolud_ColWidth, "m_Kolud_ColWidth");
            this.m_Kolud_ColWidth.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.m_Kolud_ColWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_Kolud_ColWidth.Name = "m_Kolud_ColWidth";
            this.m_Kolud_ColWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_Kolud_ColWidth.ValueChanged += new System.EventHandler(this.m_Kolud_ColWidth_ValueChanged);
            this.m_Kolud_ColWidth.Leave += new System.EventHandler(this.m_Kolud_ColWidth_Leave);
            // 
            // m_Kolst_ColWidthUnit
            // 
            resources.ApplyResources(this.m_Kolst_ColWidthUnit, "m_Kolst_ColWidthUnit");
            this.m_Kolst_ColWidthUnit.Name = "m_Kolst_ColWidthUnit";
            // 
            // m_Kolck_ColHidden
            // 
            resources.ApplyResources(this.m_Kolck_ColHidden, "m_Kolck_ColHidden");
            this.m_Kolck_ColHidden.ForeColor = System.Drawing.Color.Red;
            this.m_Kolck_ColHidden.Name = "m_Kolck_ColHidden";
            // 
            // m_Kollb_InfoKolomTitels
            // 
            resources.ApplyResources(this.m_Kollb_InfoKolomTitels, "m_Kollb_InfoKolomTitels");
            this.m_Kollb_InfoKolomTitels.Items.AddRange(new object[] {
            resources.GetString("m_Kollb_InfoKolomTitels.Items"),
            resources.GetString("m_Kollb_InfoKolomTitels.Items1")});
            this.m_Kollb_InfoKolomTitels.Name = "m_Kollb_InfoKolomTitels";
            // 
            // m_Kolst_InfoKolomTitels
            // 
            resources.ApplyResources(this.m_Kolst_InfoKolomTitels, "m_Kolst_InfoKolomTitels");
            this.m_Kolst_InfoKolomTitels.Name = "m_Kolst_InfoKolomTitels";
            // 
            // m_kollblNaam
            // 
            resources.ApplyResources(this.m_kollblNaam, "m_kollblNaam");
            this.m_kollblNaam.Name = "m_kollblNaam";
            // 
            // UtpCelType
            // 
            UtpCelType.Controls.Add(UtcCelType);
            UtpCelType.Controls.Add(m_Cellv_Type);
            resources.ApplyResources(UtpCelType, "UtpCelType");
            UtpCelType.Name = "UtpCelType";
            UtpCelType.Layout += new System.Windows.Forms.LayoutEventHandler(this.tb_CellType_Layout);
            // 
            // UtcCelType
            // 
            UtcCelType.Controls.Add(ultraTabSharedControlsPage2);
            UtcCelType.Controls.Add(UtpCelTypeValuta);
            UtcCelType.Controls.Add(UtpCelTypePercentage);
            UtcCelType.Controls.Add(UtpCelTypeGetal);
            UtcCelType.Controls.Add(UtpCelTypeStatic);
            UtcCelType.Controls.Add(UtpCelTypeTekst);
            UtcCelType.Controls.Add(UtpCelTypeMasker);
            UtcCelType.Controls.Add(UtpCelTypeDatum);
            UtcCelType.Controls.Add(UtpCelTypeCombo);
            UtcCelType.Controls.Add(UtpCelTypeCheck);
            UtcCelType.Controls.Add(UtpCelTypePicture);
            UtcCelType.Controls.Add(UtpCelTypeTijd);
            UtcCelType.Controls.Add(UtpCelTypeButton);
            resources.ApplyResources(UtcCelType, "UtcCelType");
            UtcCelType.Name = "UtcCelType";
            UtcCelType.SharedControlsPage = ultraTabSharedControlsPage2;
            UtcCelType.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.ButtonAppearance;
            ultraTab110.Key = "Valuta";
            ultraTab110.TabPage = UtpCelTypeValuta;
            resources.ApplyResources(ultraTab110, "ultraTab110");
            ultraTab110.ForceApplyResources = "";
            ultraTab111.Key = "Percentage";
            ultraTab111.TabPage = UtpCelTypePercentage;
            resources.ApplyResources(ultraTab111, "ultraTab111");
            ultraTab111.ForceApplyResources = "";
            ultraTab112.Key = "Getal";
            ultraTab112.TabPage = UtpCelTypeGetal;
            resources.ApplyResources(ultraTab112, "ultraTab112");
            ultraTab112.ForceApplyResources = "";
            ultraTab1.Key = "Static";
            ultraTab1.TabPage = UtpCelTypeStatic;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            ultraTab113.Key = "Tekst";
            ultraTab113.TabPage = UtpCelTypeTekst;
            resources.ApplyResources(ultraTab113, "ultraTab113");
            ultraTab113.ForceApplyResources = "";
            ultraTab114.Key = "Masker";
            ultraTab114.TabPage = UtpCelTypeMasker;
            resources.ApplyResources(ultraTab114, "ultraTab114");
            ultraTab114.ForceApplyResources = "";
            ultraTab115.Key = "Datum";
            ultraTab115.TabPage = UtpCelTypeDatum;
            resources.ApplyResources(ultraTab115, "ultraTab115");
            ultraTab115.ForceApplyResources = "";
            ultraTab116.Key = "Combo";
            ultraTab116.TabPage = UtpCelTypeCombo;
            resources.ApplyResources(ultraTab116, "ultraTab116");
            ultraTab116.ForceApplyResources = "";
            ultraTab117.Key = "Check";
            ultraTab117.TabPage = UtpCelTypeCheck;
            resources.ApplyResources(ultraTab117, "ultraTab117");
            ultraTab117.ForceApplyResources = "";
            ultraTab118.Key = "Picture";
            ultraTab118.TabPage = UtpCelTypePicture;
            resources.ApplyResources(ultraTab118, "ultraTab118");
            ultraTab118.ForceApplyResources = "";
            ultraTab119.Key = "Tijd";
            ultraTab119.TabPage = UtpCelTypeTijd;
            resources.ApplyResources(ultraTab119, "ultraTab119");
            ultraTab119.ForceApplyResources = "";
            ultraTab2.Key = "Button";
            ultraTab2.TabPage = UtpCelTypeButton;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            UtcCelType.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab110,
            ultraTab111,
            ultraTab112,
            ultraTab1,
            ultraTab113,
            ultraTab114,
            ultraTab115,
            ultraTab116,
            ultraTab117,
            ultraTab118,
            ultraTab119,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage2
            // 
            resources.ApplyResources(ultraTabSharedControlsPage2, "ultraTabSharedControlsPage2");
            ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            // 
            // m_Cellv_Type
            // 
            m_Cellv_Type.Items.AddRange(new ListViewItem[] {
            ((ListViewItem)(resources.GetObject("m_Cellv_Type.Items"))),
            ((ListViewItem)(resources.GetObject("m_Cellv_Type.Items1"))),
            ((ListViewItem)(resources.GetObject("m_Cellv_Type.Items2"))),
            ((ListViewItem)(resources.GetObject("m_Cellv_Type.Items3"))),
            ((ListViewItem)(resources.GetObject("m_Cellv_Type.Items4"))),
            ((ListViewItem)(resources.GetObject("m_Cellv_Type.Items5"))),
            ((ListViewItem)(resources.GetObject("m_Cellv_Type.Items6")))});
            resources.ApplyResources(m_Cellv_Type, "m_Cellv_Type");
            m_Cellv_Type.MultiSelect = false;
            m_Cellv_Type.Name = "m_Cellv_Type";
            m_Cellv_Type.UseCompatibleStateImageBehavior = false;
            m_Cellv_Type.View = System.Windows.Forms.View.List;
            m_Cellv_Type.SelectedIndexChanged += new EventHandler(m_Cellv_Type_SelectedIndexChanged);
            m_Cellv_Type.Leave += new EventHandler(m_Cellv_Type_Leave);
            // 
            // UtpOpvulkleur
            // 
            UtpOpvulkleur.Controls.Add(ucpmPatcuiBackColor);
            UtpOpvulkleur.Controls.Add(m_Patst_BackColor);
            UtpOpvulkleur.Controls.Add(m_Patpb_NoBackColor);
            resources.ApplyResources(UtpOpvulkleur, "UtpOpvulkleur");
            UtpOpvulkleur.Name = "UtpOpvulkleur";
            UtpOpvulkleur.Layout += new System.Windows.Forms.LayoutEventHandler(this.tb_Patronen_Layout);
            // 
            // ucpmPatcuiBackColor
            // 
            ucpmPatcuiBackColor.AlwaysInEditMode = true;
            ucpmPatcuiBackColor.Color = System.Drawing.Color.Red;
            resources.ApplyResources(ucpmPatcuiBackColor, "ucpmPatcuiBackColor");
            ucpmPatcuiBackColor.Name = "ucpmPatcuiBackColor";
            ucpmPatcuiBackColor.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.DropDown;
            ucpmPatcuiBackColor.ColorChanged += new System.EventHandler(this.UcpmPatcuiBackColorChanged);
            // 
            // m_Patst_BackColor
            // 
            resources.ApplyResources(m_Patst_BackColor, "m_Patst_BackColor");
            m_Patst_BackColor.Name = "m_Patst_BackColor";
            // 
            // m_Patpb_NoBackColor
            // 
            resources.ApplyResources(m_Patpb_NoBackColor, "m_Patpb_NoBackColor");
            m_Patpb_NoBackColor.Name = "m_Patpb_NoBackColor";
            m_Patpb_NoBackColor.Click += new EventHandler(m_Patpb_NoBackColor_Click);
            // 
            // UtpBescherming
            // 
            UtpBescherming.Controls.Add(m_Besck_Lock);
            UtpBescherming.Controls.Add(m_Besck_BrinkNietToegankelijk);
            resources.ApplyResources(UtpBescherming, "UtpBescherming");
            UtpBescherming.Name = "UtpBescherming";
            UtpBescherming.Layout += new System.Windows.Forms.LayoutEventHandler(this.tb_Bescherming_Layout);
            // 
            // m_Besck_Lock
            // 
            resources.ApplyResources(m_Besck_Lock, "m_Besck_Lock");
            m_Besck_Lock.Name = "m_Besck_Lock";
            m_Besck_Lock.CheckedChanged += new EventHandler(m_Besck_Lock_CheckedChanged);
            // 
            // m_Besck_BrinkNietToegankelijk
            // 
            resources.ApplyResources(m_Besck_BrinkNietToegankelijk, "m_Besck_BrinkNietToegankelijk");
            m_Besck_BrinkNietToegankelijk.Name = "m_Besck_BrinkNietToegankelijk";
            m_Besck_BrinkNietToegankelijk.CheckedChanged += new EventHandler(m_Besck_BrinkNietToegankelijk_CheckedChanged);
            // 
            // UtpAlgemeen
            // 
            UtpAlgemeen.Controls.Add(m_Algpb_Geavanceerd);
            UtpAlgemeen.Controls.Add(m_Alggb_Kolomkoppen);
            UtpAlgemeen.Controls.Add(m_Alggb_Opmaak);
            UtpAlgemeen.Controls.Add(m_Alggb_Rijkoppen);
            resources.ApplyResources(UtpAlgemeen, "UtpAlgemeen");
            UtpAlgemeen.Name = "UtpAlgemeen";
            UtpAlgemeen.Layout += new System.Windows.Forms.LayoutEventHandler(this.tb_GridAlgemeen_Layout);
            // 
            // m_Algpb_Geavanceerd
            // 
            resources.ApplyResources(m_Algpb_Geavanceerd, "m_Algpb_Geavanceerd");
            m_Algpb_Geavanceerd.Name = "m_Algpb_Geavanceerd";
            m_Algpb_Geavanceerd.Click += new EventHandler(m_Algpb_Geavanceerd_Click);
            // 
            // m_Alggb_Kolomkoppen
            // 
            m_Alggb_Kolomkoppen.Controls.Add(m_Algud_ColsFrozen);
            m_Alggb_Kolomkoppen.Controls.Add(m_Alglb_ColsFrozen);
            m_Alggb_Kolomkoppen.Controls.Add(m_Algck_ColHeadersShow);
            m_Alggb_Kolomkoppen.Controls.Add(m_Algud_ColHeaderRows);
            m_Alggb_Kolomkoppen.Controls.Add(m_Alglb_ColHeaderRows);
            m_Alggb_Kolomkoppen.Controls.Add(m_Algck_GridShowVert);
            resources.ApplyResources(m_Alggb_Kolomkoppen, "m_Alggb_Kolomkoppen");
            m_Alggb_Kolomkoppen.Name = "m_Alggb_Kolomkoppen";
            m_Alggb_Kolomkoppen.TabStop = false;
            // 
            // m_Algud_ColsFrozen
            // 
            resources.ApplyResources(m_Algud_ColsFrozen, "m_Algud_ColsFrozen");
            m_Algud_ColsFrozen.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            m_Algud_ColsFrozen.Name = "m_Algud_ColsFrozen";
            m_Algud_ColsFrozen.ValueChanged += new System.EventHandler(this.m_Algud_ColsFrozen_ValueChanged);
            m_Algud_ColsFrozen.Leave += new System.EventHandler(this.m_Algud_ColsFrozen_ValueChanged);
            // 
            // m_Alglb_ColsFrozen
            // 
            resources.ApplyResources(m_Alglb_ColsFrozen, "m_Alglb_ColsFrozen");
            m_Alglb_ColsFrozen.Name = "m_Alglb_ColsFrozen";
            // 
            // m_Algck_ColHeadersShow
            // 
            resources.ApplyResources(m_Algck_ColHeadersShow, "m_Algck_ColHeadersShow");
            m_Algck_ColHeadersShow.Checked = true;
            m_Algck_ColHeadersShow.CheckState = System.Windows.Forms.CheckState.Checked;
            m_Algck_ColHeadersShow.Name = "m_Algck_ColHeadersShow";
            m_Algck_ColHeadersShow.CheckedChanged += new EventHandler(m_Algck_ColHeadersShow_CheckedChanged);
            // 
            // m_Algud_ColHeaderRows
            // 
            resources.ApplyResources(m_Algud_ColHeaderRows, "m_Algud_ColHeaderRows");
            m_Algud_ColHeaderRows.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            m_Algud_ColHeaderRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            m_Algud_ColHeaderRows.Name = "m_Algud_ColHeaderRows";
            m_Algud_ColHeaderRows.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            m_Algud_ColHeaderRows.ValueChanged += new System.EventHandler(this.m_Algud_ColHeaderRows_ValueChanged);
            m_Algud_ColHeaderRows.Leave += new System.EventHandler(this.m_Algud_ColHeaderRows_ValueChanged);
            // 
            // m_Alglb_ColHeaderRows
            // 
            resources.ApplyResources(m_Alglb_ColHeaderRows, "m_Alglb_ColHeaderRows");
            m_Alglb_ColHeaderRows.Name = "m_Alglb_ColHeaderRows";
            // 
            // m_Algck_GridShowVert
            // 
            resources.ApplyResources(m_Algck_GridShowVert, "m_Algck_GridShowVert");
            m_Algck_GridShowVert.Checked = true;
            m_Algck_GridShowVert.CheckState = System.Windows.Forms.CheckState.Checked;
            m_Algck_GridShowVert.Name = "m_Algck_GridShowVert";
            m_Algck_GridShowVert.CheckedChanged += new EventHandler(m_Algck_GridShowVert_CheckedChanged);
            // 
            // m_Alggb_Opmaak
            // 
            m_Alggb_Opmaak.Controls.Add(m_Alggb_PrinterOpmaak);
            m_Alggb_Opmaak.Controls.Add(m_Algtb_OpmaakCategorie);
            m_Alggb_Opmaak.Controls.Add(m_Algtb_OpmaakOmschrijving);
            m_Alggb_Opmaak.Controls.Add(m_Algtb_OpmaakNaam);
            m_Alggb_Opmaak.Controls.Add(m_stAlgOpmaakCategorie);
            m_Alggb_Opmaak.Controls.Add(label1);
            m_Alggb_Opmaak.Controls.Add(m_Algst_OpmaakOmschrijving);
            m_Alggb_Opmaak.Controls.Add(m_Algst_OpmaakNaam);
            m_Alggb_Opmaak.Controls.Add(m_Alglb_BrinkCtrlKey);
            m_Alggb_Opmaak.Controls.Add(m_Algcb_BrinkCtrlKey);
            resources.ApplyResources(m_Alggb_Opmaak, "m_Alggb_Opmaak");
            m_Alggb_Opmaak.Name = "m_Alggb_Opmaak";
            m_Alggb_Opmaak.TabStop = false;
            // 
            // m_Alggb_PrinterOpmaak
            // 
            m_Alggb_PrinterOpmaak.Controls.Add(m_Algrb_PrintVolgensPrinter);
            m_Alggb_PrinterOpmaak.Controls.Add(m_Algrb_PrintLiggend);
            m_Alggb_PrinterOpmaak.Controls.Add(m_Algrb_PrintStaand);
            resources.ApplyResources(m_Alggb_PrinterOpmaak, "m_Alggb_PrinterOpmaak");
            m_Alggb_PrinterOpmaak.Name = "m_Alggb_PrinterOpmaak";
            m_Alggb_PrinterOpmaak.TabStop = false;
            // 
            // m_Algrb_PrintVolgensPrinter
            // 
            resources.ApplyResources(m_Algrb_PrintVolgensPrinter, "m_Algrb_PrintVolgensPrinter");
            m_Algrb_PrintVolgensPrinter.Checked = true;
            m_Algrb_PrintVolgensPrinter.Name = "m_Algrb_PrintVolgensPrinter";
            m_Algrb_PrintVolgensPrinter.TabStop = true;
            m_Algrb_PrintVolgensPrinter.CheckedChanged += new EventHandler(m_Algrb_PrintOpmaak_CheckedChanged);
            // 
            // m_Algrb_PrintLiggend
            // 
            resources.ApplyResources(m_Algrb_PrintLiggend, "m_Algrb_PrintLiggend");
            m_Algrb_PrintLiggend.Name = "m_Algrb_PrintLiggend";
            m_Algrb_PrintLiggend.CheckedChanged += new EventHandler(m_Algrb_PrintOpmaak_CheckedChanged);
            // 
            // m_Algrb_PrintStaand
            // 
            resources.ApplyResources(m_Algrb_PrintStaand, "m_Algrb_PrintStaand");
            m_Algrb_PrintStaand.Name = "m_Algrb_PrintStaand";
            m_Algrb_PrintStaand.CheckedChanged += new EventHandler(m_Algrb_PrintOpmaak_CheckedChanged);
            // 
            // m_Algtb_OpmaakCategorie
            // 
            resources.ApplyResources(m_Algtb_OpmaakCategorie, "m_Algtb_OpmaakCategorie");
            m_Algtb_OpmaakCategorie.Name = "m_Algtb_OpmaakCategorie";
            m_Algtb_OpmaakCategorie.Leave += new EventHandler(m_Algtb_OpmaakCategorie_Leave);
            // 
            // m_Algtb_OpmaakOmschrijving
            // 
            resources.ApplyResources(m_Algtb_OpmaakOmschrijving, "m_Algtb_OpmaakOmschrijving");
            m_Algtb_OpmaakOmschrijving.Name = "m_Algtb_OpmaakOmschrijving";
            m_Algtb_OpmaakOmschrijving.Leave += new EventHandler(m_Algtb_OpmaakOmschrijving_Leave);
            // 
            // m_Algtb_OpmaakNaam
            // 
            resources.ApplyResources(m_Algtb_OpmaakNaam, "m_Algtb_OpmaakNaam");
            m_Algtb_OpmaakNaam.Name = "m_Algtb_OpmaakNaam";
            m_Algtb_OpmaakNaam.Leave += new EventHandler(m_Algtb_OpmaakNaam_Leave);
            // 
            // m_stAlgOpmaakCategorie
            // 
            resources.ApplyResources(m_stAlgOpmaakCategorie, "m_stAlgOpmaakCategorie");
            m_stAlgOpmaakCategorie.Name = "m_stAlgOpmaakCategorie";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // m_Algst_OpmaakOmschrijving
            // 
            resources.ApplyResources(m_Algst_OpmaakOmschrijving, "m_Algst_OpmaakOmschrijving");
            m_Algst_OpmaakOmschrijving.Name = "m_Algst_OpmaakOmschrijving";
            // 
            // m_Algst_OpmaakNaam
            // 
            resources.ApplyResources(m_Algst_OpmaakNaam, "m_Algst_OpmaakNaam");
            m_Algst_OpmaakNaam.Name = "m_Algst_OpmaakNaam";
            // 
            // m_Alglb_BrinkCtrlKey
            // 
            resources.ApplyResources(m_Alglb_BrinkCtrlKey, "m_Alglb_BrinkCtrlKey");
            m_Alglb_BrinkCtrlKey.Name = "m_Alglb_BrinkCtrlKey";
            // 
            // m_Algcb_BrinkCtrlKey
            // 
            m_Algcb_BrinkCtrlKey.Items.AddRange(new object[] {
            resources.GetString("m_Algcb_BrinkCtrlKey.Items"),
            resources.GetString("m_Algcb_BrinkCtrlKey.Items1"),
            resources.GetString("m_Algcb_BrinkCtrlKey.Items2"),
            resources.GetString("m_Algcb_BrinkCtrlKey.Items3"),
            resources.GetString("m_Algcb_BrinkCtrlKey.Items4"),
            resources.GetString("m_Algcb_BrinkCtrlKey.Items5"),
            resources.GetString("m_Algcb_BrinkCtrlKey.Items6"),
            resources.GetString("m_Algcb_BrinkCtrlKey.Items7"),
            resources.GetString("m_Algcb_BrinkCtrlKey.Items8"),
            resources.GetString("m_Algcb_BrinkCtrlKey.Items9"),
            resources.GetString("m_Algcb_BrinkCtrlKey.Items10")});
            resources.ApplyResources(m_Algcb_BrinkCtrlKey, "m_Algcb_BrinkCtrlKey");
            m_Algcb_BrinkCtrlKey.Name = "m_Algcb_BrinkCtrlKey";
            m_Algcb_BrinkCtrlKey.SelectedIndexChanged += new EventHandler(m_Algcb_BrinkCtrlKey_SelectedIndexChanged);
            // 
            // m_Alggb_Rijkoppen
            // 
            m_Alggb_Rijkoppen.Controls.Add(m_Algud_RowsFrozen);
            m_Alggb_Rijkoppen.Controls.Add(m_Alglb_RowsFrozen);
            m_Alggb_Rijkoppen.Controls.Add(m_Algck_RowHeadersShow);
            m_Alggb_Rijkoppen.Controls.Add(m_Algud_RowHeaderCols);
            m_Alggb_Rijkoppen.Controls.Add(m_Alglb_RowlHeaderCols);
            m_Alggb_Rijkoppen.Controls.Add(m_Algck_GridShowHoriz);
            resources.ApplyResources(m_Alggb_Rijkoppen, "m_Alggb_Rijkoppen");
            m_Alggb_Rijkoppen.Name = "m_Alggb_Rijkoppen";
            m_Alggb_Rijkoppen.TabStop = false;
            // 
            // m_Algud_RowsFrozen
            // 
            resources.ApplyResources(m_Algud_RowsFrozen, "m_Algud_RowsFrozen");
            m_Algud_RowsFrozen.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            m_Algud_RowsFrozen.Name = "m_Algud_RowsFrozen";
            m_Algud_RowsFrozen.ValueChanged += new System.EventHandler(this.m_Algud_RowsFrozen_ValueChanged);
            m_Algud_RowsFrozen.Leave += new System.EventHandler(this.m_Algud_RowsFrozen_ValueChanged);
            // 
            // m_Alglb_RowsFrozen
            // 
            resources.ApplyResources(m_Alglb_RowsFrozen, "m_Alglb_RowsFrozen");
            m_Alglb_RowsFrozen.Name = "m_Alglb_RowsFrozen";
            // 
            // m_Algck_RowHeadersShow
            // 
            resources.ApplyResources(m_Algck_RowHeadersShow, "m_Algck_RowHeadersShow");
            m_Algck_RowHeadersShow.Checked = true;
            m_Algck_RowHeadersShow.CheckState = System.Windows.Forms.CheckState.Checked;
            m_Algck_RowHeadersShow.Name = "m_Algck_RowHeadersShow";
            m_Algck_RowHeadersShow.CheckedChanged += new EventHandler(m_Algck_RowHeadersShow_CheckedChanged);
            // 
            // m_Algud_RowHeaderCols
            // 
            resources.ApplyResources(m_Algud_RowHeaderCols, "m_Algud_RowHeaderCols");
            m_Algud_RowHeaderCols.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            m_Algud_RowHeaderCols.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            m_Algud_RowHeaderCols.Name = "m_Algud_RowHeaderCols";
            m_Algud_RowHeaderCols.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            m_Algud_RowHeaderCols.ValueChanged += new System.EventHandler(this.m_Algud_RowHeaderCols_ValueChanged);
            m_Algud_RowHeaderCols.Leave += new System.EventHandler(this.m_Algud_RowHeaderCols_ValueChanged);
            // 
            // m_Alglb_RowlHeaderCols
            // 
            resources.ApplyResources(m_Alglb_RowlHeaderCols, "m_Alglb_RowlHeaderCols");
            m_Alglb_RowlHeaderCols.Name = "m_Alglb_RowlHeaderCols";
            // 
            // m_Algck_GridShowHoriz
            // 
            resources.ApplyResources(m_Algck_GridShowHoriz, "m_Algck_GridShowHoriz");
            m_Algck_GridShowHoriz.Checked = true;
            m_Algck_GridShowHoriz.CheckState = System.Windows.Forms.CheckState.Checked;
            m_Algck_GridShowHoriz.Name = "m_Algck_GridShowHoriz";
            m_Algck_GridShowHoriz.CheckedChanged += new EventHandler(m_Algck_GridShowHoriz_CheckedChanged);
            // 
            // UtpRij
            // 
            UtpRij.Controls.Add(m_Rijst3_BrinkCellSpan);
            UtpRij.Controls.Add(m_Rijst_RowHeight);
            UtpRij.Controls.Add(m_Rijst2_BrinkCellSpan);
            UtpRij.Controls.Add(m_Rijst_InfoRijTitels);
            UtpRij.Controls.Add(m_Rijst1_BrinkCellSpan);
            UtpRij.Controls.Add(m_Rijud_RowHeight);
            UtpRij.Controls.Add(m_lblRijsoortBereikTem);
            UtpRij.Controls.Add(m_Rijck_RowHidden);
            UtpRij.Controls.Add(m_lblRijsoortBereikVan);
            UtpRij.Controls.Add(m_Rijlb_InfoRijTitels);
            UtpRij.Controls.Add(m_nudRijsoortBereikTem);
            UtpRij.Controls.Add(m_Rijud_BrinkCellSpan);
            UtpRij.Controls.Add(m_nudRijsoortBereikVan);
            UtpRij.Controls.Add(m_Rijst_BrinkCellSpan);
            resources.ApplyResources(UtpRij, "UtpRij");
            UtpRij.Name = "UtpRij";
            UtpRij.Layout += new System.Windows.Forms.LayoutEventHandler(this.tb_Rij_Layout);
            // 
            // m_Rijst3_BrinkCellSpan
            // 
            resources.ApplyResources(m_Rijst3_BrinkCellSpan, "m_Rijst3_BrinkCellSpan");
            m_Rijst3_BrinkCellSpan.Name = "m_Rijst3_BrinkCellSpan";
            // 
            // m_Rijst_RowHeight
            // 
            resources.ApplyResources(m_Rijst_RowHeight, "m_Rijst_RowHeight");
            m_Rijst_RowHeight.Name = "m_Rijst_RowHeight";
            // 
            // m_Rijst2_BrinkCellSpan
            // 
            resources.ApplyResources(m_Rijst2_BrinkCellSpan, "m_Rijst2_BrinkCellSpan");
            m_Rijst2_BrinkCellSpan.Name = "m_Rijst2_BrinkCellSpan";
            // 
            // m_Rijst_InfoRijTitels
            // 
            resources.ApplyResources(m_Rijst_InfoRijTitels, "m_Rijst_InfoRijTitels");
            m_Rijst_InfoRijTitels.Name = "m_Rijst_InfoRijTitels";
            // 
            // m_Rijst1_BrinkCellSpan
            // 
            resources.ApplyResources(m_Rijst1_BrinkCellSpan, "m_Rijst1_BrinkCellSpan");
            m_Rijst1_BrinkCellSpan.Name = "m_Rijst1_BrinkCellSpan";
            // 
            // m_Rijud_RowHeight
            // 
            resources.ApplyResources(m_Rijud_RowHeight, "m_Rijud_RowHeight");
            m_Rijud_RowHeight.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            m_Rijud_RowHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            m_Rijud_RowHeight.Name = "m_Rijud_RowHeight";
            m_Rijud_RowHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            m_Rijud_RowHeight.ValueChanged += new System.EventHandler(this.m_Rijud_RowHeight_ValueChanged);
            m_Rijud_RowHeight.Leave += new System.EventHandler(this.m_Rijud_RowHeight_Leave);
            // 
            // m_lblRijsoortBereikTem
            // 
            resources.ApplyResources(m_lblRijsoortBereikTem, "m_lblRijsoortBereikTem");
            m_lblRijsoortBereikTem.Name = "m_lblRijsoortBereikTem";
            // 
            // m_Rijck_RowHidden
            // 
            resources.ApplyResources(m_Rijck_RowHidden, "m_Rijck_RowHidden");
            m_Rijck_RowHidden.Name = "m_Rijck_RowHidden";
            // 
            // m_lblRijsoortBereikVan
            // 
            resources.ApplyResources(m_lblRijsoortBereikVan, "m_lblRijsoortBereikVan");
            m_lblRijsoortBereikVan.Name = "m_lblRijsoortBereikVan";
            // 
            // m_Rijlb_InfoRijTitels
            // 
            resources.ApplyResources(m_Rijlb_InfoRijTitels, "m_Rijlb_InfoRijTitels");
            m_Rijlb_InfoRijTitels.Name = "m_Rijlb_InfoRijTitels";
            // 
            // m_nudRijsoortBereikTem
            // 
            resources.ApplyResources(m_nudRijsoortBereikTem, "m_nudRijsoortBereikTem");
            m_nudRijsoortBereikTem.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            m_nudRijsoortBereikTem.Name = "m_nudRijsoortBereikTem";
            m_nudRijsoortBereikTem.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            m_nudRijsoortBereikTem.ValueChanged += new System.EventHandler(this.m_nudRijsoortBereikTem_ValueChanged);
            m_nudRijsoortBereikTem.Leave += new System.EventHandler(this.m_nudRijsoortBereikTem_Leave);
            // 
            // m_Rijud_BrinkCellSpan
            // 
             resources.ApplyResources(m_Rijud_BrinkCellSpan, "m_Rijud_BrinkCellSpan");
            m_Rijud_BrinkCellSpan.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            m_Rijud_BrinkCellSpan.Name = "m_Rijud_BrinkCellSpan";
            m_Rijud_BrinkCellSpan.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            m_Rijud_BrinkCellSpan.ValueChanged += new System.EventHandler(this.m_Rijud_BrinkCellSpan_ValueChanged);
            m_Rijud_BrinkCellSpan.Leave += new System.EventHandler(this.m_Rijud_BrinkCellSpan_Leave);
            // 
            // m_nudRijsoortBereikVan
            // 
            resources.ApplyResources(m_nudRijsoortBereikVan, "m_nudRijsoortBereikVan");
            m_nudRijsoortBereikVan.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            m_nudRijsoortBereikVan.Name = "m_nudRijsoortBereikVan";
            m_nudRijsoortBereikVan.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            m_nudRijsoortBereikVan.ValueChanged += new System.EventHandler(this.m_nudRijsoortBereikVan_ValueChanged);
            m_nudRijsoortBereikVan.Leave += new System.EventHandler(this.m_nudRijsoortBereikVan_Leave);
            // 
            // m_Rijst_BrinkCellSpan
            // 
            resources.ApplyResources(m_Rijst_BrinkCellSpan, "m_Rijst_BrinkCellSpan");
            m_Rijst_BrinkCellSpan.Name = "m_Rijst_BrinkCellSpan";
            // 
            // UtpRand
            // 
            resources.ApplyResources(UtpRand, "UtpRand");
            UtpRand.Name = "UtpRand";
            // 
            // cm_Close
            // 
            this.cm_Close.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(cm_Close, "cm_Close");
            cm_Close.Name = "cm_Close";
            cm_Close.Click += new EventHandler(cm_Close_Click);
            // 
            // cm_Vorige
            // 
            resources.ApplyResources(cm_Vorige, "cm_Vorige");
            cm_Vorige.ImageList = m_ilKnop;
            cm_Vorige.Name = "cm_Vorige";
            cm_Vorige.Click += new EventHandler(cm_Vorige_Click);
            // 
            // m_ilKnop
            // 
            this.m_ilKnop.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_ilKnop.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ilKnop.ImageStream")));
            this.m_ilKnop.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ilKnop.Images.SetKeyName(0, "");
            this.m_ilKnop.Images.SetKeyName(1, "");
            this.m_ilKnop.Images.SetKeyName(2, "");
            this.m_ilKnop.Images.SetKeyName(3, "");
            // 
            // cm_Volgend
            // 
            resources.ApplyResources(cm_Volgend, "cm_Volgend");
            cm_Volgend.ImageList = m_ilKnop;
            cm_Volgend.Name = "cm_Volgend";
            cm_Volgend.Click += new EventHandler(cm_Volgend_Click);
            // 
            // UtcOpmaak
            // 
            UtcOpmaak.Controls.Add(ultraTabSharedControlsPage1);
            UtcOpmaak.Controls.Add(UtpLettertype);
            UtcOpmaak.Controls.Add(UtpUitlijning);
            UtcOpmaak.Controls.Add(UtpKolom);
            UtcOpmaak.Controls.Add(UtpCelType);
            UtcOpmaak.Controls.Add(UtpOpvulkleur);
            UtcOpmaak.Controls.Add(UtpBescherming);
            UtcOpmaak.Controls.Add(UtpAlgemeen);
            UtcOpmaak.Controls.Add(UtpRij);
            UtcOpmaak.Controls.Add(UtpRand);
            resources.ApplyResources(UtcOpmaak, "UtcOpmaak");
            UtcOpmaak.Name = "UtcOpmaak";
            UtcOpmaak.SharedControlsPage = ultraTabSharedControlsPage1;
            ultraTab11.Key = TabLettertype;
            ultraTab11.TabPage = UtpLettertype;
            resources.ApplyResources(ultraTab11, "ultraTab11");
            ultraTab11.ForceApplyResources = "";
            ultraTab12.Key = TabUitlijning;
            ultraTab12.TabPage = UtpUitlijning;
            resources.ApplyResources(ultraTab12, "ultraTab12");
            ultraTab12.ForceApplyResources = "";
            ultraTab13.Key = TabKolom;
            ultraTab13.TabPage = UtpKolom;
            resources.ApplyResources(ultraTab13, "ultraTab13");
            ultraTab13.ForceApplyResources = "";
            ultraTab14.Key = "Celtype";
            ultraTab14.TabPage = UtpCelType;
            resources.ApplyResources(ultraTab14, "ultraTab14");
            ultraTab14.ForceApplyResources = "";
            ultraTab15.Key = TabOpvulkleur;
            ultraTab15.TabPage = UtpOpvulkleur;
            resources.ApplyResources(ultraTab15, "ultraTab15");
            ultraTab15.ForceApplyResources = "";
            ultraTab16.Key = TabBescherming;
            ultraTab16.TabPage = UtpBescherming;
            resources.ApplyResources(ultraTab16, "ultraTab16");
            ultraTab16.ForceApplyResources = "";
            ultraTab17.Key = TabAlgemeen;
            ultraTab17.TabPage = UtpAlgemeen;
            resources.ApplyResources(ultraTab17, "ultraTab17");
            ultraTab17.ForceApplyResources = "";
            ultraTab18.Key = TabRij;
            ultraTab18.TabPage = UtpRij;
            resources.ApplyResources(ultraTab18, "ultraTab18");
            ultraTab18.ForceApplyResources = "";
            ultraTab19.Key = "Rand";
            ultraTab19.TabPage = UtpRand;
            resources.ApplyResources(ultraTab19, "ultraTab19");
            ultraTab19.Visible = false;
            ultraTab19.ForceApplyResources = "";
            UtcOpmaak.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab11,
            ultraTab12,
            ultraTab13,
            ultraTab14,
            ultraTab15,
            ultraTab16,
            ultraTab17,
            ultraTab18,
            ultraTab19});
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // BSjabloonEgsOpmaakDlg
            // 
            resources.ApplyResources(this, "$this");
            Controls.Add(UtcOpmaak);
            Controls.Add(cm_Close);
            Controls.Add(cm_Vorige);
            Controls.Add(cm_Volgend);
            Name = "BSjabloonEgsOpmaakDlg";
            Closing += new System.ComponentModel.CancelEventHandler(BSjabloonEgsOpmaakDlg_Closing);
            Load += new EventHandler(BSjabloonOpmaakDlg_Load);
            UtpCelTypeValuta.ResumeLayout(false);
            UtpCelTypeValuta.PerformLayout();
            m_gbAfsluitregelValuta.ResumeLayout(false);
            m_gbAfsluitregelValuta.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucpSubElementenValuta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpHoofdstukElementenValuta)).EndInit();
            ((ISupportInitialize)(m_CelValud_TypeCurrencyDecPlaces)).EndInit();
            UtpCelTypePercentage.ResumeLayout(false);
            UtpCelTypePercentage.PerformLayout();
            ((ISupportInitialize)(m_CelPerud_TypePercentDecPlaces)).EndInit();
            UtpCelTypeGetal.ResumeLayout(false);
            UtpCelTypeGetal.PerformLayout();
            m_gbAfsluitregelGetal.ResumeLayout(false);
            m_gbAfsluitregelGetal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucpSubElementenGetal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpHoofdstukElementenGetal)).EndInit();
            ((ISupportInitialize)(m_CelGetud_TypeNumberDecPlaces)).EndInit();
            UtpCelTypeStatic.ResumeLayout(false);
            UtpCelTypeStatic.PerformLayout();
            UtpCelTypeTekst.ResumeLayout(false);
            UtpCelTypeTekst.PerformLayout();
            ((ISupportInitialize)(m_CelTekud_TypeMaxEditlen)).EndInit();
            UtpCelTypeMasker.ResumeLayout(false);
            UtpCelTypeMasker.PerformLayout();
            UtpCelTypeDatum.ResumeLayout(false);
            UtpCelTypeDatum.PerformLayout();
            UtpCelTypeCombo.ResumeLayout(false);
            UtpCelTypeCombo.PerformLayout();
            ((ISupportInitialize)(m_CelButud_TypeMaxEditLen)).EndInit();
            UtpCelTypeCheck.ResumeLayout(false);
            UtpCelTypeCheck.PerformLayout();
            UtpLettertype.ResumeLayout(false);
            UtpUitlijning.ResumeLayout(false);
            m_Uitgb_TekstInspringen.ResumeLayout(false);
            m_Uitgb_TekstInspringen.PerformLayout();
            ((ISupportInitialize)(m_Uitud_InspringPixels)).EndInit();
            m_Uitgb_Tekstuitlijning.ResumeLayout(false);
            m_Uitgb_Tekstuitlijning.PerformLayout();
            m_Uitgb_Stand.ResumeLayout(false);
            m_Uitgb_TekstConfiguratie.ResumeLayout(false);
            m_Uitgb_TekstConfiguratie.PerformLayout();
            UtpKolom.ResumeLayout(false);
            UtpKolom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_Kolud_ColWidth)).EndInit();
            UtpCelType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UtcCelType)).EndInit();
            this.UtcCelType.ResumeLayout(false);
            UtpOpvulkleur.ResumeLayout(false);
            UtpOpvulkleur.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucpmPatcuiBackColor)).EndInit();
            UtpBescherming.ResumeLayout(false);
            UtpBescherming.PerformLayout();
            UtpAlgemeen.ResumeLayout(false);
            m_Alggb_Kolomkoppen.ResumeLayout(false);
            m_Alggb_Kolomkoppen.PerformLayout();
            ((ISupportInitialize)(m_Algud_ColsFrozen)).EndInit();
            ((ISupportInitialize)(m_Algud_ColHeaderRows)).EndInit();
            m_Alggb_Opmaak.ResumeLayout(false);
            m_Alggb_Opmaak.PerformLayout();
            m_Alggb_PrinterOpmaak.ResumeLayout(false);
            m_Alggb_PrinterOpmaak.PerformLayout();
            m_Alggb_Rijkoppen.ResumeLayout(false);
            m_Alggb_Rijkoppen.PerformLayout();
            ((ISupportInitialize)(m_Algud_RowsFrozen)).EndInit();
            ((ISupportInitialize)(m_Algud_RowHeaderCols)).EndInit();
            UtpRij.ResumeLayout(false);
            UtpRij.PerformLayout();
            ((ISupportInitialize)(m_Rijud_RowHeight)).EndInit();
            ((ISupportInitialize)(m_nudRijsoortBereikTem)).EndInit();
            ((ISupportInitialize)(m_Rijud_BrinkCellSpan)).EndInit();
            ((ISupportInitialize)(m_nudRijsoortBereikVan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UtcOpmaak)).EndInit();
            UtcOpmaak.ResumeLayout(false);
            ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UtpCelTypeValuta;
        private System.Windows.Forms.GroupBox m_gbAfsluitregelValuta;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpSubElementenValuta;
        private System.Windows.Forms.ComboBox m_cbSubElementenStreepjeValuta;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpHoofdstukElementenValuta;
        private System.Windows.Forms.ComboBox m_cbHoofdstukElementStreepjeValuta;
        private System.Windows.Forms.Label m_lblSubElementenValuta;
        private System.Windows.Forms.Label m_lblHoofdstukElementenValuta;
        private Label m_CelValst_TypeCurrencyDecPlaces;
        private CheckBox m_CelValck_BrinkSelecteren;
        private TextBox m_CelValtb_TypeCurrencySeparator;
        private Label m_CelValst_TypeCurrencyLeadingZero;
        private Label m_CelValst_TypeCurrencySeparator;
        private ComboBox m_CelValcb_TypeCurrencyLeadingZero;
        private Label m_CelValst_TypeCurrencyDecimal;
        private CheckBox m_CelValck_UitvullenMet0;
        private TextBox m_CelValtb_TypeCurrencyDecimal;
        private CheckBox m_CelValck_BrinkDrijvendeKomma;
        private NumericUpDown m_CelValud_TypeCurrencyDecPlaces;
        private CheckBox m_CelValck_BrinkSpatieAanEind;
        private ComboBox m_CelValcb_TypeCurrencyNegStyle;
        private CheckBox m_CelValck_Brink0AlsSpatie;
        private Label m_CelValst_TypeCurrencyNegStyle;
        private CheckBox m_CelValck_TypeNegRed;
        private CheckBox m_CelValck_TypeCurrencyShowSep;
        private CheckBox m_CelValck_TypeCurrencyShowSymbol;
        private ComboBox m_CelValcb_TypeCurrencyPosStyle;
        private Label m_CelValst_TypeCurrencySymbol;
        private Label m_CelValst_TypeCurrencyPosStyle;
        private TextBox m_CelValtb_TypeCurrencySymbol;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UtpCelTypePercentage;
        private CheckBox m_CelPerck_BrinkDrijvendeKomma;
        private Label m_CelPerst_TypePercentDecPlaces;
        private CheckBox m_CelPerck_Brink0AlsSpatie;
        private CheckBox m_CelPerck_TypeNegRed;
        private CheckBox m_CelPerck_BrinkSelecteren;
        private Label m_CelPerst_TypePercentDecimal;
        private Label m_CelPerst_TypePercentLeadingZero;
        private TextBox m_CelPertb_TypePercentDecimal;
        private ComboBox m_CelPercb_TypePercentLeadingZero;
        private NumericUpDown m_CelPerud_TypePercentDecPlaces;
        private Label m_CelPerst_TypePercentNegStyle;
        private ComboBox m_CelPercb_TypePercentNegStyle;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UtpCelTypeGetal;
        private System.Windows.Forms.GroupBox m_gbAfsluitregelGetal;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpSubElementenGetal;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpHoofdstukElementenGetal;
        private System.Windows.Forms.ComboBox m_cbSubElementenStreepjeGetal;
        private System.Windows.Forms.ComboBox m_cbHoofdstukElementStreepjeGetal;
        private System.Windows.Forms.Label m_lblSubElementenGetal;
        private System.Windows.Forms.Label m_lblHoofdstukElementenGetal;
        private Label m_CelGetst_TypeNumberDecPlaces;
        private CheckBox m_CelGetck_BrinkSelecteren;
        private TextBox m_CelGettb_TypeNumberSeparator;
        private Label m_CelGetst_TypeNumberLeadingZero;
        private Label m_CelGetst_TypeNumberSeparator;
        private ComboBox m_CelGetcb_TypeNumberLeadingZero;
        private Label m_CelGetst_TypeNumberDecimal;
        private CheckBox m_CelGetck_TypeNegRed;
        private TextBox m_CelGettb_TypeNumberDecimal;
        private CheckBox m_CelGetck_BrinkUitvullenMet0;
        private NumericUpDown m_CelGetud_TypeNumberDecPlaces;
        private CheckBox m_CelGetck_BrinkDrijvendeKomma;
        private ComboBox m_CelGetcb_TypeNumberNegStyle;
        private CheckBox m_CelGetck_BrinkSpatieAanEind;
        private Label m_CelGetst_TypeNumberNegStyle;
        private CheckBox m_CelGetck_Brink0AlsSpatie;
        private CheckBox m_CelGetck_TypeNumberShowSep;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UtpCelTypeStatic;
        private CheckBox m_CelVasck_TypeTextWordWrap;
        private CheckBox m_CelVasck_TypeTextShadow;
        private CheckBox m_CelVasck_TypeTextShadowIn;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UtpCelTypeTekst;
        private System.Windows.Forms.Label m_CelTeklb_BrinkSelecteren;
        private Label m_CelTekst_TypeMaxEditLen;
        private Label m_CelTekst_BrinkUitsluiten;
        private TextBox m_CelTektb_BrinkUitsluiten;
        private CheckBox m_CelTekck_BrinkTerugloop;
        private Label m_CelTekst_TypeMaxEditLenUnit;
        private CheckBox m_CelTekck_BrinkToonPositie;
        private CheckBox m_CelTekck_TypeEditMultiLine;
        private NumericUpDown m_CelTekud_TypeMaxEditlen;
        private TextBox m_CelTektb_BrinkInsluiten;
        private CheckBox m_CelTekck_BrinkSelecteren;
        private Label m_CelTekst_BrinkInsluiten;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UtpCelTypeMasker;
        private CheckBox m_CelMasck_BrinkToonPositie;
        private Label m_CelMasst_TypePicMask;
        private ListBox listBox1;
        private Label m_CelMasst_BrinkMasker;
        private TextBox m_CelMastb_TypePicDefaultText;
        private TextBox m_CelMasck_BrinkMasker;
        private Label m_CelMasst_TypePicDefaultText;
        private TextBox m_CelMastb_TypePicMask;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UtpCelTypeDatum;
        private ListView m_CelDatlv_TypeDateFormat;
        private Label m_CelDatst_TypeDateFormat;
        private Label m_CelDatst_TypeDateSeparator2;
        private ComboBox m_CelDatcb_TypeDateFormat;
        private TextBox m_CelDatcb_TypeDateUserDefined;
        private Label m_CelDatst_TypeDateSeparator;
        private Label m_CelDatst_TypeDateUserDefined;
        private ComboBox m_CelDatcb_TypeDateSeparator;
        private CheckBox m_CelDatck_BrinkSelecteren;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UtpCelTypeCombo;
        private NumericUpDown m_CelButud_TypeMaxEditLen;
        private Label m_CelButst_TypeMaxEditLen;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UtpCelTypeCheck;
        private Label m_CelChest_TypeCheckType;
        private CheckBox m_CelCheck_TypeCheckCenter;
        private ComboBox m_CelChecb_TypeCheckType;
        private Label m_CelChest_TypeCheckPicture;
        private Label m_CelChest_TypeCheckTextAlign;
        private TextBox m_CelChetb_TypeCheckPicture;
        private ComboBox m_CelChecb_TypeCheckTextAlign;
        private Label m_CelChest_TypeCheckText;
        private TextBox m_CelChetb_TypeCheckText;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UtpCelTypePicture;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UtpCelTypeTijd;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UtpCelTypeButton;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UtpLettertype;
        private BucLettertype m_BucLettertype;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UtpUitlijning;
        private GroupBox m_Uitgb_TekstInspringen;
        private NumericUpDown m_Uitud_InspringPixels;
        private Label m_Uitst_InspringPixels;
        private CheckBox m_Uitcb_NivoInspringen;
        private GroupBox m_Uitgb_Tekstuitlijning;
        private ComboBox m_Uitcb_TypeVAllign;
        private Label m_Uitlb_TypeVAllign;
        private ComboBox m_Uitcb_TypeHAllign;
        private Label m_Uitlb_TypeHAllign;
        private GroupBox m_Uitgb_Stand;
        private ComboBox m_Uitcb_TypeTextOrient;
        private Label m_UitlbStand;
        private GroupBox m_Uitgb_TekstConfiguratie;
        private Label m_Uitst_TypeEllipses;
        private CheckBox m_Uitck_TypeEllipses;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UtpKolom;
        private System.Windows.Forms.TextBox m_koltbNaam;
        private System.Windows.Forms.Label m_Kolst_ColWidth;
        private System.Windows.Forms.CheckBox m_Kolcb_VergelijkenKolom;
        private System.Windows.Forms.NumericUpDown m_Kolud_ColWidth;
        private System.Windows.Forms.Label m_Kolst_ColWidthUnit;
        private System.Windows.Forms.CheckBox m_Kolck_ColHidden;
        private System.Windows.Forms.ListBox m_Kollb_InfoKolomTitels;
        private System.Windows.Forms.Label m_Kolst_InfoKolomTitels;
        private System.Windows.Forms.Label m_kollblNaam;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UtpCelType;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl UtcCelType;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private ListView m_Cellv_Type;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UtpOpvulkleur;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpmPatcuiBackColor;
        private Label m_Patst_BackColor;
        private Button m_Patpb_NoBackColor;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UtpBescherming;
        private CheckBox m_Besck_Lock;
        private CheckBox m_Besck_BrinkNietToegankelijk;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UtpAlgemeen;
        private System.Windows.Forms.Button m_Algpb_Geavanceerd;
        private System.Windows.Forms.GroupBox m_Alggb_Kolomkoppen;
        private System.Windows.Forms.NumericUpDown m_Algud_ColsFrozen;
        private System.Windows.Forms.Label m_Alglb_ColsFrozen;
        private System.Windows.Forms.CheckBox m_Algck_ColHeadersShow;
        private System.Windows.Forms.NumericUpDown m_Algud_ColHeaderRows;
        private System.Windows.Forms.Label m_Alglb_ColHeaderRows;
        private System.Windows.Forms.CheckBox m_Algck_GridShowVert;
        private System.Windows.Forms.GroupBox m_Alggb_Opmaak;
        private System.Windows.Forms.GroupBox m_Alggb_PrinterOpmaak;
        private System.Windows.Forms.RadioButton m_Algrb_PrintVolgensPrinter;
        private System.Windows.Forms.RadioButton m_Algrb_PrintLiggend;
        private System.Windows.Forms.RadioButton m_Algrb_PrintStaand;
        private System.Windows.Forms.TextBox m_Algtb_OpmaakCategorie;
        private System.Windows.Forms.TextBox m_Algtb_OpmaakOmschrijving;
        private System.Windows.Forms.TextBox m_Algtb_OpmaakNaam;
        private System.Windows.Forms.Label m_stAlgOpmaakCategorie;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label m_Algst_OpmaakOmschrijving;
        private System.Windows.Forms.Label m_Algst_OpmaakNaam;
        private System.Windows.Forms.Label m_Alglb_BrinkCtrlKey;
        private System.Windows.Forms.ComboBox m_Algcb_BrinkCtrlKey;
        private System.Windows.Forms.GroupBox m_Alggb_Rijkoppen;
        private System.Windows.Forms.NumericUpDown m_Algud_RowsFrozen;
        private System.Windows.Forms.Label m_Alglb_RowsFrozen;
        private System.Windows.Forms.CheckBox m_Algck_RowHeadersShow;
        private System.Windows.Forms.NumericUpDown m_Algud_RowHeaderCols;
        private System.Windows.Forms.Label m_Alglb_RowlHeaderCols;
        private System.Windows.Forms.CheckBox m_Algck_GridShowHoriz;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UtpRij;
        private System.Windows.Forms.Label m_Rijst3_BrinkCellSpan;
        private System.Windows.Forms.Label m_Rijst_RowHeight;
        private System.Windows.Forms.Label m_Rijst2_BrinkCellSpan;
        private System.Windows.Forms.Label m_Rijst_InfoRijTitels;
        private System.Windows.Forms.Label m_Rijst1_BrinkCellSpan;
        private System.Windows.Forms.NumericUpDown m_Rijud_RowHeight;
        private System.Windows.Forms.Label m_lblRijsoortBereikTem;
        private System.Windows.Forms.CheckBox m_Rijck_RowHidden;
        private System.Windows.Forms.Label m_lblRijsoortBereikVan;
        private System.Windows.Forms.ListBox m_Rijlb_InfoRijTitels;
        private System.Windows.Forms.NumericUpDown m_nudRijsoortBereikTem;
        private System.Windows.Forms.NumericUpDown m_Rijud_BrinkCellSpan;
        private System.Windows.Forms.NumericUpDown m_nudRijsoortBereikVan;
        private System.Windows.Forms.Label m_Rijst_BrinkCellSpan;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UtpRand;
        private ToolTip m_ToolTip;
        private System.Windows.Forms.Button cm_Close;
        private System.Windows.Forms.Button cm_Vorige;
        private System.Windows.Forms.ImageList m_ilKnop;
        private System.Windows.Forms.Button cm_Volgend;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl UtcOpmaak;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
    }
}
