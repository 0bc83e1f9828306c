/*
 * Declares the dialog's layout constants, string keys and control fields, and sets up the control
 * fields. The dialog keeps its own field for each control it uses, but those controls belong to
 * seven user controls. UserControlPropertiesKoppelen points each dialog field at the matching
 * member of its user control, so the rest of the class can use the controls directly. Every
 * control field in the UserControls region starts out null, and this method assigns all of them.
 * It must therefore run after the seven user controls exist and before any code reads those
 * fields.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.UI.Brink;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalviNix.UI.Begroting.BegrotingAlgemeneGegevens
{
  public partial class BBegrotingAlgemeneGegevensDlg : BDialog
  {
    #region Constanten

    /// <summary>
    /// Recomputed on every read, so it follows the current ScaleFactor instead of keeping the value
    /// from the first use. The cast to int drops the fraction: with c_Regelhoogte 30 and a height
    /// factor of 1.25, the result is 37.5, which becomes 37, not 38.
    /// </summary>
    private int _Regelhoogte => (int)(c_Regelhoogte * ScaleFactor.Height);
    /// <summary>
    /// The plain pixel constants from here to c_RuimteTussenControls are not multiplied by
    /// ScaleFactor in the shown code. Only c_Regelhoogte gets scaled, through _Regelhoogte.
    /// </summary>
    private const int c_SectieAfstand = 10;
    private const int c_ControlAfstand = 6;
    private const int c_XPosUserControl = 0;
    private const int c_YPosUserControl = 0;
    private const int c_XPosLinks = 16;
    private const int c_StandaardControlHoogte = 20;
    private const int c_Regelhoogte = 30;
    /// <summary>
    /// A count of rows, not a pixel value.
    /// </summary>
    private const int c_AantalRegelsInMultilineControl = 5;
    private const int c_RuimteTussenControls = 4;


    /// <summary>
    /// De eerste vaste item in ultraTreeCategorie.Nodes
    /// </summary>
    private const BBegrotingAlgemeneGegevensDlg.ECategorie c_EersteVasteCategorie = BBegrotingAlgemeneGegevensDlg.ECategorie.Begroting;

    /// <summary>
    /// De allerlaatste vaste item in ultraTreeCategorie.Nodes
    /// </summary>
    private const BBegrotingAlgemeneGegevensDlg.ECategorie c_LaatsteVasteCategorie = BBegrotingAlgemeneGegevensDlg.ECategorie.RAWInschrijfbiljet;

    /// <summary>
    /// De horizontale buitenmarge van de categorie-tabblad.
    /// </summary>
    private const int c_YPos = 5;

    /// <summary>
    /// Extra categorie attribuut t.b.v. afwijkend optiemenu;
    /// </summary>
    private const String c_opmaakbgr = "OPMAAKBGR";
    /// <summary>
    /// String keys for the three Ggv buttons, kept together so every lookup uses the same spelling.
    /// </summary>
    private const String c_ButtonGgvToevoegen = "btnggvtoevoegen";
    private const String c_ButtonGgvVerwijderen = "btnggvverwijderen";
    private const String c_ButtonGgvWijzigen = "btnggvwijzigen";
    /// <summary>
    /// The only public constant here. Because it is a const, its three characters are copied into
    /// any code that uses it when that code is compiled, so code in another assembly keeps the old
    /// value until it is rebuilt.
    /// </summary>
    public const string c_TradNiveauTekens = "*#+";
    /// <summary>
    /// Key strings for the cost-file kinds (Nieuwbouw, Onderhoud and MJOB), held as constants so
    /// each use shares one spelling.
    /// </summary>
    private const string c_kostenbestandNieuwbouw = "kostenbestandNieuwbouw";
    private const string c_kostenbestandOnderhoud = "kostenbestandOnderhoud";
    private const string c_kostenbestandMJOB = "kostenbestandMJOB";
    /// <summary>
    /// These constants have no access modifier, so like the others they are private to the class.
    /// Their values match their names, which keeps the keys readable wherever they are used.
    /// </summary>
    const String c_CategorieToevoegen = "CategorieToevoegen";
    const String c_CategorieVerwijderen = "CategorieVerwijderen";
    const String c_CategorieHernoemen = "CategorieHernoemen";
    const String c_GegevenToevoegen = "GegevenToevoegen";
    const String c_GegevenVerwijderen = "GegevenVerwijderen";
    const String c_GegevenWijzigen = "GegevenWijzigen";
    const String c_GegevenOmhoog = "GegevenOmhoog";
    const String c_GegevenOmlaag = "GegevenOmlaag";

    #endregion Constanten

    #region Tekst-Constanten
    /// <summary>
    /// De afkorting van de maateenheid-attribuutsoorten
    /// </summary>
    private const string c_prz = "prz";
    /// <summary>
    /// Part of the same set as c_prz; each constant holds one lowercase abbreviation.
    /// </summary>
    private const string c_elt = "elt";
    private const string c_oms = "oms";
    private const string c_lev = "lev";

    #endregion Tekst-Constanten


    #region Privede velden

    /// <summary>
    /// Readonly, so it can only be assigned in its declaration or in a constructor of this class
    /// and cannot be swapped later.
    /// </summary>
    private readonly BTradRefChild m_TradRefChild;

    /// <summary>
    /// Readonly like m_TradRefChild. The reference is fixed for the dialog's lifetime, but the
    /// object it points to can still change through its members.
    /// </summary>
    private readonly IBegroting m_Begroting;

    /// <summary>
    /// A bool field, so it starts as false until code sets it.
    /// </summary>
    private bool m_WaarschuwingBgrTpe;

    /// <summary>
    /// Two separate fields, one for the Bgv list and one for the Ggv list, each starting as null
    /// until assigned.
    /// </summary>
    private BBegrotingsGegevenVzl m_Bgv;
    private BGebruikersGegevenVzl m_Ggv;

    /// <summary>
    /// Starts as null until the grid is created and assigned.
    /// </summary>
    private BucGrid m_NiveauGrid;

    /// <summary>
    /// The current state value and its delegate are kept side by side as two separate fields.
    /// </summary>
    private EBgrOptieGewijzigd m_BgrOptieGewijzigd;
    private BgrOptieGewijzigdDlgte m_BgrOptieGewijzigdDlgte;

    /// <summary>
    /// Starts as false, like m_LoadDone and m_headerIsAdded, until code sets it.
    /// </summary>
    private bool m_Verversen;
    private BNiveauLijst m_NiveauLijst;
    private BAfgerondRekenen m_AfgerondRekenen;
    /// <summary>
    /// Starts as null, so the list has to be created before anything is added to it.
    /// </summary>
    private List<CategorieYPos> m_YPosPerCategorie;

    /// <summary>
    /// Starts as null until assigned.
    /// </summary>
    private string m_Tag;
    private bool m_LoadDone;

    /// <summary>
    /// Readonly, so its value is set once at construction and stays the same while the dialog is
    /// open.
    /// </summary>
    private readonly bool m_VastEindtotaalFocus;

    /// <summary>
    /// An int field, so it starts at 0 until code sets it.
    /// </summary>
    private int m_TabIndex;
    /// <summary>
    /// These user-control fields are the sources that UserControlPropertiesKoppelen reads from.
    /// Every one of them it uses must be set before that method runs, or the member access throws a
    /// NullReferenceException.
    /// </summary>
    private BTucAlgGegBegroting m_ucBegroting;
    private BTucAlgGegTotalen m_ucTotalen;
    private BTucAlgGegRekenmethodiek m_ucRekenmethodiek;
    private BTucAlgGegRaw m_ucRaw;
    private BTucAlgGegNieuwbouw m_ucNieuwbouw;
    private BTucAlgGegOnderhoud m_ucOnderhoud;
    private BTucAlgGegBim m_ucBim;
    private BTucAlgGegProjectgegevens m_ucProjectgegevens;
    /// <summary>
    /// Typed as the general UserControl, unlike the specific BTuc types above, so only members of
    /// UserControl can be reached through it without a cast.
    /// </summary>
    private UserControl m_ucRawVoorblad;
    private UserControl m_ucRawInschrijfbiljet;
    /// <summary>
    /// Unlike the control fields in the UserControls region, these three buttons are not set in
    /// UserControlPropertiesKoppelen.
    /// </summary>
    private Button m_btnGgvWijzigen;
    private Button m_btnGgvVerwijderen;
    private Button m_btnGgvToevoegen;

    /// <summary>
    /// One properties object for Nieuwbouw and one for Onderhoud, kept as separate fields.
    /// </summary>
    private BBrinkKostenbestandEigenschappen m_KostenbestandEigenschappenNieuwbouw;
    private BBrinkKostenbestandEigenschappen m_KostenbestandEigenschappenOnderhoud;
    
    #endregion Privede velden
    #region UserControls

    /// <summary>
    /// Starts at 0 until code sets it.
    /// </summary>
    private int m_CategorieIndex;

    /// <summary>
    /// Every field from here to the end of the region is an alias. UserControlPropertiesKoppelen
    /// fills it with a reference to a control owned by a user control, so there is still only one
    /// control object.
    /// </summary>
    private UltraCurrencyEditor UceVastTotaal;
    private BucGrafiek m_ucGrafiek;
    private UltraComboEditor m_cbxOMJOBJaar;
    private UltraComboEditor m_cbxOPeriode;
    private UltraNumericEditor m_dtbBrutoGebouwInhoud;
    private UltraNumericEditor m_dtbBrutoVloerOppervlak;
    private TextBox m_tbPrjProjectTotaal;
    private UltraNumericEditor m_dtbReserveringEindSaldo;
    private UltraNumericEditor m_dtbReserveringStartSaldo;
    private TextBox m_tbPrjFrequentie;
    private UltraNumericEditor m_udContanteWaardeJaar;
    private UltraNumericEditor m_udMJOBEindeExploitatie;
    private UltraNumericEditor m_udMJOBOpleverJaar;
    private UltraNumericEditor m_ptbContanteWaardeKapitaalRente;
    private UltraNumericEditor m_ptbContanteWaardePrognoseBTW;
    private UltraNumericEditor m_ptbMJOBIndex;
    private UltraNumericEditor m_ptbMJOBOpslagen;
    private UltraNumericEditor m_ptbReserveringCreditRente;
    private UltraNumericEditor m_ptbReserveringDebetRente;
    private UltraNumericEditor m_ptbReserveringIndex;
    private UltraNumericEditor m_ptbReserveringPrognoseBtw;
    private UltraTextEditor m_txbNPeildatum;
    private UltraTextEditor m_txbNWijzigdatum;
    private UltraTextEditor m_txbOPeildatum;
    private UltraTextEditor m_txbOWijzigdatum;
    private Button m_btnElmentenBoek;
    private Button m_btnLevPrijzenBoek;
    private Button m_btnNKiesKostenbestand;
    private Button m_btnNOntkoppelKostenbestand;
    private Button m_btnOKiesKostenbestand;
    private Button m_btnOOntkoppelKostenbestand;
    private Button m_btnPrijzenBoek;
    private Button m_btnRawInschrijfbiljet;
    private Button m_btnRawVoorblad;
    private Button m_btnRekenenAfronden;
    private Button m_btnRekenenVolgorde;
    private CheckBox m_MJOBActiefBerekenen;
    private CheckBox m_cbElementenOp0;
    private CheckBox m_cbxBbdMetBp;
    private CheckBox m_cbxNKbGebruiktLaatsteVersie;
    private CheckBox m_cbxNKbGebruiktProductieFactoren;
    private CheckBox m_cbxOKbGebruiktLaatsteVersie;
    private CheckBox m_cbxPrjInvoegIndicatie;
    private CheckBox m_cbxPrjTotaalIndicatie;
    private CheckBox m_cbxUmc;
    private CheckBox m_cbxVastehoeveelheid;
    private CheckBox m_cbxKlantkorting;
    private CheckBox m_cbxVastprijs;
    private CheckBox m_chkBtwToepassen;
    private CheckBox m_chkEnhPrsAfronden;
    private CheckBox m_chkHvhAfronden;
    private CheckBox m_chkPrsAfronden;
    private CheckBox m_chkTotAfronden;
    private CheckBox m_chkUurNrmAfronden;
    private ComboBox m_cbBgrValuta;
    private ComboBox m_cbRekenniveau;
    private ComboBox m_cbxNKbActOpNiveau;
    private ComboBox m_cbxNKbEltOpNiveau;
    private DateTimePicker m_TxtContractDatum;
    private DateTimePicker m_TxtContractDatumGew;
    private DateTimePicker m_TxtRegDatum;
    private DateTimePicker m_dtpRawDatum;
    private Label lblArb;
    private Label lblArbLeg;
    private Label lblMta;
    private Label lblMtaLeg;
    private Label lblMte;
    private Label lblMteLeg;
    private Label lblOda;
    private Label lblOdaLeg;
    private Label lblSta;
    private Label lblStaLeg;
    private Label m_lblElementenBoek;
    private Label m_lblNiveauTekens;
    private Label m_lblPrijzenBoek;
    private Label m_lblPrjFrequentie;
    private Label m_lblPrjInvoegindicatie;
    private Label m_lblPrjProjectTotaal;
    private Label m_stAlgarb;
    private Label m_stAlgmta;
    private Label m_stAlgmte;
    private Label m_stAlgoda;
    private Label m_stAlgstr;
    private MaskedTextBox m_TxtRegNummer;
    private NumericUpDown m_nudAtlDcmEnhPrs;
    private NumericUpDown m_nudAtlDcmHvh;
    private NumericUpDown m_nudAtlDcmPrs;
    private NumericUpDown m_nudAtlDcmTot;
    private NumericUpDown m_nudAtlDcmUurNrm;
    private NumericUpDown m_nudBtwHoog;
    private NumericUpDown m_nudBtwLaag;
    private RadioButton m_rbBgrTypeElement;
    private RadioButton m_rbBgrTypeRaw;
    private RadioButton m_rbBgrTypeTrad;
    private RadioButton m_rbEBT;
    private RadioButton m_rbTHE;
    private TextBox m_tbBgrDatum;
    private TextBox m_TxtBesteksnummer;
    private TextBox m_TxtBesteksomschrijving;
    private TextBox m_TxtCodeLicentieHouder;
    private TextBox m_TxtContractvorm;
    private TextBox m_TxtJaarversie;
    private TextBox m_TxtReleaseversie;
    private TextBox m_TxtOvkNummer;
    private TextBox m_tbAlgBtoarb;
    private TextBox m_tbAlgBtomta;
    private TextBox m_tbAlgBtomte;
    private TextBox m_tbAlgBtooda;
    private TextBox m_tbAlgBtostr;
    private TextBox m_tbAlgBtotot;
    private TextBox m_tbAlgContanteWaarde;
    private TextBox m_tbAlgInvestering;
    private TextBox m_tbAlgMjob;
    private TextBox m_tbAlgNtoarb;
    private TextBox m_tbAlgNtomta;
    private TextBox m_tbAlgNtomte;
    private TextBox m_tbAlgNtooda;
    private TextBox m_tbAlgNtostr;
    private TextBox m_tbAlgNtotot;
    private TextBox m_tbAlgTotuur;
    private TextBox m_tbBgrOmschrijving;
    private TextBox m_txbElementenBoek;
    private TextBox m_txbLevPrijzenBoek;
    private TextBox m_txbNKostenbestand;
    private TextBox m_txbOKostenbestand;
    private TextBox m_txbPrijzenBoek;
    private TextBox m_txbPrjProjectnaam;
    private TextBox m_txbRaw1eInschrijver;
    private TextBox m_txbRaw2eInschrijver;
    private TextBox m_txbRaw3eInschrijver;
    private TextBox m_txbRaw4eInschrijver;
    private TextBox m_txbRawGedaanTe;
    #endregion UserControls


    #region Ontwerpervelden
    /// <summary>
    /// Starts as false, so code that checks it sees "not yet added" until it is set.
    /// </summary>
    private bool m_headerIsAdded;
    private IContainer components;
    private UltraPanel m_ultraPanelButtons;
    private UltraPanel m_ultraPanelInstellingen;
    private UltraButton m_btnSluiten;
    private UltraPanel m_ultraPanelCategorie;
    private UltraTree m_ultraTreeCategorie;
    private UltraPanel m_ultraPanelCategorieInstellingen;
    private UltraToolbarsManager m_ultraToolbarsManager;
    private UltraToolbarsDockArea _BDialog_Toolbars_Dock_Area_Left;
    private UltraToolbarsDockArea _BDialog_Toolbars_Dock_Area_Right;
    private UltraToolbarsDockArea _BDialog_Toolbars_Dock_Area_Bottom;
    private UltraToolbarsDockArea _BDialog_Toolbars_Dock_Area_Top;
    private UltraPanel m_ultraPanelTreeviewButtons;
    private Button m_btnCatToevoegen;
    private Button m_btnCatVerwijderen;
    private Button m_btnCatHernoemen;
    #endregion Ontwerpervelden

    #region Private Methodes

    /// <summary>
    /// Assigns each control field from the matching member of one of seven user controls. Assigning
    /// a reference does not duplicate the control: setting a property through the dialog field,
    /// such as Checked or Text, changes the same control shown in the user control. If a user
    /// control later swaps one of its members for a new control, the dialog field keeps the old
    /// object until this method runs again. Running it more than once is harmless, because each run
    /// simply repeats the same assignments.
    /// </summary>
    private void UserControlPropertiesKoppelen()
    {
      #region m_ucRekenmethodiek 
      // The rounding checkboxes and the numeric up-downs for decimal places come from the same
      // user control, so each checkbox and its number field belong to one source.
      m_chkHvhAfronden = m_ucRekenmethodiek._chkHvhAfronden;
      m_chkUurNrmAfronden = m_ucRekenmethodiek._chkUurNrmAfronden;
      m_chkPrsAfronden = m_ucRekenmethodiek._chkPrsAfronden;
      m_chkEnhPrsAfronden = m_ucRekenmethodiek._chkEnhPrsAfronden;
      m_nudAtlDcmHvh = m_ucRekenmethodiek._nudAtlDcmHvh;
      m_nudAtlDcmUurNrm = m_ucRekenmethodiek._nudAtlDcmUurNrm;
      m_nudAtlDcmPrs = m_ucRekenmethodiek._nudAtlDcmPrs;
      m_nudAtlDcmEnhPrs = m_ucRekenmethodiek._nudAtlDcmEnhPrs;
      m_nudAtlDcmTot = m_ucRekenmethodiek._nudAtlDcmTot;
      // The two radio buttons come from the same user control, so their shared container decides
      // how they exclude each other.
      m_rbEBT = m_ucRekenmethodiek._rbEBT;
      m_rbTHE = m_ucRekenmethodiek._rbTHE;
      m_cbRekenniveau = m_ucRekenmethodiek._cbRekenniveau;
      m_chkTotAfronden = m_ucRekenmethodiek._chkTotAfronden;
      m_btnRekenenAfronden = m_ucRekenmethodiek._btnRekenenAfronden;
      m_btnRekenenVolgorde = m_ucRekenmethodiek._btnRekenenVolgorde;
      #endregion m_ucRekenmethodiek
      #region m_ucTotalen
      // The Bto and Nto text boxes are assigned as two sets of six, each ending in the same
      // suffixes (tot, mte, oda, str, mta, arb), so matching entries pair up by suffix.
      m_tbAlgBtotot = m_ucTotalen._tbAlgBtotot;
      m_tbAlgNtotot = m_ucTotalen._tbAlgNtotot;
      m_tbAlgTotuur = m_ucTotalen._tbAlgTotuur;
      m_tbAlgBtomte = m_ucTotalen._tbAlgBtomte;
      m_tbAlgBtooda = m_ucTotalen._tbAlgBtooda;
      m_tbAlgBtostr = m_ucTotalen._tbAlgBtostr;
      m_tbAlgBtomta = m_ucTotalen._tbAlgBtomta;
      m_tbAlgBtoarb = m_ucTotalen._tbAlgBtoarb;
      m_tbAlgNtomte = m_ucTotalen._tbAlgNtomte;
      m_tbAlgNtooda = m_ucTotalen._tbAlgNtooda;
      m_tbAlgNtostr = m_ucTotalen._tbAlgNtostr;
      m_tbAlgNtomta = m_ucTotalen._tbAlgNtomta;
      m_tbAlgNtoarb = m_ucTotalen._tbAlgNtoarb;
      // The five m_stAlg labels are taken from the same user control as the totals text boxes.
      m_stAlgstr = m_ucTotalen._stAlgstr;
      m_stAlgarb = m_ucTotalen._stAlgarb;
      m_stAlgmta = m_ucTotalen._stAlgmta;
      m_stAlgmte = m_ucTotalen._stAlgmte;
      m_stAlgoda = m_ucTotalen._stAlgoda;
      #endregion m_ucTotalen

      #region m_ucBegroting
      // m_ucBegroting exposes its controls under PascalCase names without an underscore, unlike
      // the other user controls used here. A rename on either side has to follow that user
      // control's own naming.
      UceVastTotaal = m_ucBegroting.UceVastTotaal;
      m_tbBgrDatum = m_ucBegroting.TbBgrDatum;
      m_rbBgrTypeElement = m_ucBegroting.RbBgrTypeElement;
      m_rbBgrTypeRaw = m_ucBegroting.RbBgrTypeRaw;
      m_rbBgrTypeTrad = m_ucBegroting.RbBgrTypeTrad;
      m_cbBgrValuta = m_ucBegroting.CbBgrValuta;
      m_tbBgrOmschrijving = m_ucBegroting.TbBgrOmschrijving;
      #endregion m_ucBegroting

      #region m_ucTotalen

      // The source member is named _bucGrafiek1, not _bucGrafiek, so the names do not line up one
      // to one here.
      m_ucGrafiek = m_ucTotalen._bucGrafiek1;

      // The five value labels and the five Leg labels are assigned separately but share the same
      // suffixes (Arb, Mta, Mte, Sta, Oda), so matching entries pair up by suffix.
      lblArb = m_ucTotalen._lblArb;
      lblMta = m_ucTotalen._lblMta;
      lblMte = m_ucTotalen._lblMte;
      lblSta = m_ucTotalen._lblSta;
      lblOda = m_ucTotalen._lblOda;

      lblStaLeg = m_ucTotalen._lblStaLeg;
      lblArbLeg = m_ucTotalen._lblArbLeg;
      lblMtaLeg = m_ucTotalen._lblMtaLeg;
      lblMteLeg = m_ucTotalen._lblMteLeg;
      lblOdaLeg = m_ucTotalen._lblOdaLeg;
      #endregion m_ucTotalen
      #region m_ucProjectgegevens

      // All eight project fields, both labels and inputs, come from m_ucProjectgegevens.
      m_txbPrjProjectnaam = m_ucProjectgegevens._txbPrjProjectnaam;
      m_cbxPrjInvoegIndicatie = m_ucProjectgegevens._cbxPrjInvoegIndicatie;
      m_tbPrjFrequentie = m_ucProjectgegevens._tbPrjFrequentie;
      m_lblPrjInvoegindicatie = m_ucProjectgegevens._lblPrjInvoegindicatie;
      m_lblPrjFrequentie = m_ucProjectgegevens._lblPrjFrequentie;
      m_cbxPrjTotaalIndicatie = m_ucProjectgegevens._cbxPrjTotaalIndicatie;
      m_tbPrjProjectTotaal = m_ucProjectgegevens._tbPrjProjectTotaal;
      m_lblPrjProjectTotaal = m_ucProjectgegevens._lblPrjProjectTotaal;
      #endregion m_ucProjectgegevens

      #region m_ucBegroting

      // The Elementen, Prijzen and LevPrijzen book fields are read from m_ucBegroting. Lev has no
      // label in this list, only a text box and a button.
      m_cbElementenOp0 = m_ucBegroting.CbElementenOp0;
      m_txbElementenBoek = m_ucBegroting.TxbElementenBoek;
      m_lblElementenBoek = m_ucBegroting.LblElementenBoek;
      // The misspelling "Elmenten" appears in both the dialog field and the source member, so code
      // searching for "Elementen" will not find these two.
      m_btnElmentenBoek = m_ucBegroting.BtnElmentenBoek;
      m_txbPrijzenBoek = m_ucBegroting.TxbPrijzenBoek;
      m_lblPrijzenBoek = m_ucBegroting.LblPrijzenBoek;
      m_btnPrijzenBoek = m_ucBegroting.BtnPrijzenBoek;
      m_txbLevPrijzenBoek = m_ucBegroting.TxbLevPrijzenBoek;
      m_btnLevPrijzenBoek = m_ucBegroting.BtnLevPrijzenBoek;
      #endregion m_ucBegroting
      #region m_ucRaw
      // The m_ucRaw fields in this region do not include the Txt fields that follow further down,
      // which also come from m_ucRaw.
      m_btnRawInschrijfbiljet = m_ucRaw._btnRawInschrijfbiljet;
      m_btnRawVoorblad = m_ucRaw._btnRawVoorblad;
      m_txbRawGedaanTe = m_ucRaw._txbRawGedaanTe;
      m_dtpRawDatum = m_ucRaw._dtpRawDatum;
      // The four Inschrijver text boxes are assigned in reverse order, 4 to 1. Order does not
      // matter because each line is an independent assignment.
      m_txbRaw4eInschrijver = m_ucRaw._txbRaw4eInschrijver;
      m_txbRaw3eInschrijver = m_ucRaw._txbRaw3eInschrijver;
      m_txbRaw2eInschrijver = m_ucRaw._txbRaw2eInschrijver;
      m_txbRaw1eInschrijver = m_ucRaw._txbRaw1eInschrijver;
      #endregion m_ucRaw
      // These three are outside any region but still come from m_ucBegroting.
      m_lblNiveauTekens = m_ucBegroting.LblNiveauTekens;
      m_cbxBbdMetBp = m_ucBegroting.CbxBbdMetBp;
      m_cbxUmc = m_ucBegroting.CbxUmc;


      // More fields from m_ucRaw, placed after the region of that name. Two of these are
      // DateTimePickers and one is a MaskedTextBox, so their values are read differently from the
      // plain text boxes.
      m_TxtBesteksomschrijving = m_ucRaw._TxtBesteksomschrijving;
      m_TxtBesteksnummer = m_ucRaw._TxtBesteksnummer;
      m_TxtOvkNummer = m_ucRaw._TxtOvkNummer;
      m_TxtCodeLicentieHouder = m_ucRaw._TxtCodeLicentieHouder;
      m_TxtRegDatum = m_ucRaw._TxtRegDatum;
      m_TxtContractDatumGew = m_ucRaw._TxtContractDatumGew;
      m_TxtContractDatum = m_ucRaw._TxtContractDatum;
      m_TxtRegNummer = m_ucRaw._TxtRegNummer;

      // From here on, the assignments mix several user controls in one block. The source of each
      // line is shown only by the user-control name at its start.
      m_nudBtwLaag = m_ucRekenmethodiek._nudBtwLaag;
      m_nudBtwHoog = m_ucRekenmethodiek._nudBtwHoog;
      m_dtbBrutoGebouwInhoud = m_ucBegroting.DtbBrutoGebouwInhoud;
      m_dtbBrutoVloerOppervlak = m_ucBegroting.DtbBrutoVloerOppervlak;
      m_cbxVastprijs = m_ucRekenmethodiek._cbxVastprijs;
      m_chkBtwToepassen = m_ucRekenmethodiek._chkBtwToepassen;
      // The Nieuwbouw and Onderhoud cost-file controls are assigned in parallel sets (Ontkoppel,
      // Kies, LaatsteVersie, Kostenbestand text box). Only Nieuwbouw has the activity,
      // element-level and production-factor controls.
      m_btnNOntkoppelKostenbestand = m_ucNieuwbouw._btnNOntkoppelKostenbestand;
      m_cbxNKbActOpNiveau = m_ucNieuwbouw._cbxNKbActOpNiveau;
      m_cbxNKbEltOpNiveau = m_ucNieuwbouw._cbxNKbEltOpNiveau;
      m_cbxNKbGebruiktLaatsteVersie = m_ucNieuwbouw._cbxNKbGebruiktLaatsteVersie;
      m_cbxNKbGebruiktProductieFactoren = m_ucNieuwbouw._cbxNKbGebruiktProductieFactoren;
      m_txbNKostenbestand = m_ucNieuwbouw._txbNKostenbestand;
      m_btnNKiesKostenbestand = m_ucNieuwbouw._btnNKiesKostenbestand;
      m_btnOOntkoppelKostenbestand = m_ucOnderhoud._btnOOntkoppelKostenbestand;
      m_cbxOKbGebruiktLaatsteVersie = m_ucOnderhoud._cbxOKbGebruiktLaatsteVersie;
      m_txbOKostenbestand = m_ucOnderhoud._txbOKostenbestand;
      m_btnOKiesKostenbestand = m_ucOnderhoud._btnOKiesKostenbestand;
      m_cbxOPeriode = m_ucOnderhoud._cbxOPeriode;
      m_MJOBActiefBerekenen = m_ucOnderhoud._MJOBActiefBerekenen;
      m_txbOWijzigdatum = m_ucOnderhoud._txbOWijzigdatum;
      m_txbOPeildatum = m_ucOnderhoud._txbOPeildatum;
      m_cbxOMJOBJaar = m_ucOnderhoud._cbxOMJOBJaar;
      m_txbNWijzigdatum = m_ucNieuwbouw._txbNWijzigdatum;
      m_txbNPeildatum = m_ucNieuwbouw._txbNPeildatum;
      // The MJOB, Reservering and ContanteWaarde numeric editors all come from m_ucOnderhoud, even
      // though their totals text boxes below come from m_ucTotalen.
      m_ptbMJOBOpslagen = m_ucOnderhoud._ptbMJOBOpslagen;
      m_ptbMJOBIndex = m_ucOnderhoud._ptbMJOBIndex;
      m_udMJOBEindeExploitatie = m_ucOnderhoud._udMJOBEindeExploitatie;
      m_udMJOBOpleverJaar = m_ucOnderhoud._udMJOBOpleverJaar;
      m_dtbReserveringEindSaldo = m_ucOnderhoud._dtbReserveringEindSaldo;
      m_ptbReserveringCreditRente = m_ucOnderhoud._ptbReserveringCreditRente;
      m_ptbReserveringDebetRente = m_ucOnderhoud._ptbReserveringDebetRente;
      m_dtbReserveringStartSaldo = m_ucOnderhoud._dtbReserveringStartSaldo;
      m_ptbReserveringPrognoseBtw = m_ucOnderhoud._ptbReserveringPrognoseBtw;
      m_ptbReserveringIndex = m_ucOnderhoud._ptbReserveringIndex;
      m_ptbContanteWaardePrognoseBTW = m_ucOnderhoud._ptbContanteWaardePrognoseBTW;
      m_ptbContanteWaardeKapitaalRente = m_ucOnderhoud._ptbContanteWaardeKapitaalRente;
      m_udContanteWaardeJaar = m_ucOnderhoud._udContanteWaardeJaar;
      // The totals text boxes for Investering, Mjob and ContanteWaarde come from m_ucTotalen, like
      // the other Alg totals.
      m_tbAlgInvestering = m_ucTotalen._tbAlgInvestering;
      m_tbAlgMjob = m_ucTotalen._tbAlgMjob;
      m_tbAlgContanteWaarde = m_ucTotalen._tbAlgContanteWaarde;
      // Three more m_ucRaw text boxes, assigned after the other m_ucRaw fields.
      m_TxtJaarversie = m_ucRaw._TxtJaarversie;
      m_TxtReleaseversie = m_ucRaw._TxtReleaseversie;
      m_TxtContractvorm = m_ucRaw._TxtContractvorm;
      // The last two checkboxes come from m_ucRekenmethodiek, alongside m_cbxVastprijs and
      // m_chkBtwToepassen above.
      m_cbxVastehoeveelheid = m_ucRekenmethodiek._cbxVastehoeveelheid;
      m_cbxKlantkorting = m_ucRekenmethodiek._cbxKlantkorting;
    }

    #endregion
  }
}
