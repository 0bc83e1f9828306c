/*
 * Shows one of three kinds of model lists in a list view: program models, general meetstaat
 * models, or the meetstaat models of one document. A layout panel below the list shows the layouts
 * of the focused row. The mode given to the constructor decides the columns, which store is read,
 * which context-menu options are offered and which permission bit guards edits. A refresh compares
 * store change times with the last ones seen and rebuilds the rows only when something changed,
 * then restores focus and updates the layout panel. Menu clicks reach their handlers through
 * ToolbarsManager_ToolClick, and handlers that edit a store do so between
 * VerversenActieRegistreren and VerversenActieUitvoeren. The splitter and window-state methods
 * keep the list/layout height split and store it per mode.
 */
namespace TalviNix.UI.Brink
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Linq;
  using System.Windows.Forms;
  using Infragistics.Win.UltraWinToolbars;
  using TalviNix.Configuratie;
  using TalviNix.Configuratie.Enums;
  using TalviNix.Configuratie.Extensions;
  using TalviNix.Data;
  using TalviNix.Data.Exceptions;
  using TalviNix.Data.FoxPro;
  using TalviNix.Data.Interfaces;
  using TalviNix.Data.MSSQL;
  using TalviNix.Interfaces;
  using TalviNix.Interfaces.Extensions;
  using TalviNix.BL;
  using TalviNix.BL.Brink;
  using TalviNix.DependencyConfiguration;
  using TalviNix.UI.Extensions;
  using TalviNix.UI.LicenseModule;
  using TalviNix.UI.Programma;
  using LanraVan;
  using Microsoft.ApplicationInsights;
  using Microsoft.Extensions.Logging;
  using ListViewItem = System.Windows.Forms.ListViewItem;
  using EnumConverter = TalviNix.BL.Brink.EnumConverter;

  /// <summary>
  /// The buc beheer modellen.
  /// </summary>
  [ToolboxItem(false)]
  public class BucBeheerModellen : BucListview
  {
    #region Constants (5)
    /// <summary>
    /// These constants are the tool keys created in InitializeComponent, the lookup keys into
    /// m_ToolbarsManager.Tools and the case labels in ToolbarsManager_ToolClick, so a changed value
    /// has to match in all three places.
    /// </summary>
    private const string CMNU_OPENEN = "Openen";
    private const string CMNU_NIEUW = "Nieuw";
    private const string CMNU_RAPPORTAGE = "Rapportage";
    private const string CMNU_HERNOEMEN = "Hernoemen";
    private const string CMNU_KNIPPEN = "Knippen";
    private const string CMNU_KOPIEREN = "Kopiëren";
    private const string CMNU_PLAKKEN = "Plakken";
    private const string CMNU_VERWIJDEREN = "Verwijderen";
    private const string CMNU_IMPORTEREN = "Importeren";
    private const string CMNU_EXPORTEREN = "Exporteren";
    private const string CMNU_ALS_STANDAARDMODEL_INSTELLEN = "Als standaardmodel instellen";
    private const string CMNU_VERWIJDER_ONGEBRUIKTE_MODELLEN = "Verwijder ongebruikte modellen";
    private const string CMNU_OVERNEMEN_VAN_ALGEMENE_MODELLEN = "Overnemen van algemene modellen";
    private const string CMNU_MODEL_VERALGEMENISEREN = "Model veralgemeniseren";
    private const string CMNU_DEFINITIE_VAN_ALGEMEEN_MODEL_OVERNEMEN = "Definitie van algemeen model overnemen";
    private const string CMNU_VERVERSEN = "Verversen";
    private const string CMNU_OPSLAAN_ALS_DBASE_MODEL = "Opslaan als DBase model";
    private const string CMNU_OPSLAAN_ALS_SQL_MODEL = "Opslaan als SQL model";

    /// <summary>
    /// Sub-item indices in a document view's rows: 3 holds the use count and 4 the check mark for a
    /// general model that the document store does not hold. VerversenDocumentMeetstaatModellen
    /// fills these columns and CmVerwijderen_Click reads them.
    /// </summary>
    private const int c_AantalMeetstatenKolomNr = 3;
    private const int c_AlgemeenModelKolomNr = 4;
    #endregion

    #region Fields (23)

    /// <summary>
    /// Static, so every instance of this control shares one general model store.
    /// MaakAlgMeetstaatModelVzl creates it on first need, and each instance keeps its own last-seen
    /// change time in m_AlgVzlGewijzigdOp.
    /// </summary>
    private static IMeetstaatModelDb m_AlgMeetstaatModelVzl;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BucGrid_Toolbars_Dock_Area_Bottom;

    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BucGrid_Toolbars_Dock_Area_Left;

    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BucGrid_Toolbars_Dock_Area_Right;

    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BucGrid_Toolbars_Dock_Area_Top;
    /// <summary>
    /// Set once in the constructor. When true, rename and paste are refused, cut keeps no document
    /// models, and the popup enables only a reduced set of options.
    /// </summary>
    private readonly bool m_AlleenLezen;
    /// <summary>
    /// Layout UI created in the constructor. It handles program-model XML import and export, and
    /// the save-as handlers cast it to BTabelOpmaakUi to reach the source layout database.
    /// </summary>
    private readonly IOpmaakUi m_OpmaakUi;

    private readonly IBTradBijzonderheden _tradBijzonderheden = IoC.Resolve<IBTradBijzonderheden>();
    private readonly ILogboek _logboek = IoC.Resolve<ILogboek>();
    private readonly IMeetstaatModelDbMaker _meetstaatModelDbMaker = IoC.Resolve<IMeetstaatModelDbMaker>();
    private readonly ILicenseProvider _licenseProvider = IoC.Resolve<ILicenseProvider>();
    private readonly ITradClient _client = IoC.Resolve<ITradClient>();
    private readonly ITabelOpmaakDbMaker _tabelOpmaakDbMaker = IoC.Resolve<ITabelOpmaakDbMaker>();
    private readonly TelemetryClient _telemetryClient = IoC.Resolve<TelemetryClient>();
    private readonly IBucStatusbar _bucStatusbar = IoC.Resolve<IBucStatusbar>();
    private readonly IClipboardManager _clipboardManager = IoC.Resolve<IClipboardManager>();

    private BucWebBrowser m_RapportUcWeb;

    private BucBeheerOpmaken m_BucOpmaken;
    /// <summary>
    /// Share of this control's height given to the layout panel. It starts at 0.5, Splitter_Move
    /// updates it with a floor of 0.25, and OnSizeChanged applies it.
    /// </summary>
    private double m_OpmHoogFakt = 0.5;
    /// <summary>
    /// Last change times seen for the general and document stores. MinValue makes the first
    /// comparison report a change, and ForceerVerversen resets the document one to force a rebuild.
    /// </summary>
    private DateTime m_AlgVzlGewijzigdOp = DateTime.MinValue;
    private DateTime m_DocVzlGewijzigdOp = DateTime.MinValue;
    /// <summary>
    /// Document store and document name supplied by DocumentMeetstaatModellen. While the store is
    /// null, a document view's refresh does nothing.
    /// </summary>
    private IMeetstaatModelVzl m_DocMeetstaatModelVzl;
    private string m_Document;
    /// <summary>
    /// Program model list taken from the client in MaakOpmaken. The program view fills its rows
    /// only when this is non-null.
    /// </summary>
    private IList<BModelInfo> m_ProgrammaModellen;
    /// <summary>
    /// Report window created lazily by Rapporteren and reused afterwards. Rapportform_Closed clears
    /// it so that the next report builds a new window.
    /// </summary>
    private BForm m_Rapportform;
    /// <summary>
    /// Name of the standard model. It is compared with model names, ignoring case, to place the
    /// check mark, and is reloaded from settings at each full refresh.
    /// </summary>
    private string m_StandaardModel;
    private Splitter m_Splitter;
    /// <summary>
    /// Splitter drag state: 0 is idle, 1 follows a MouseDown, and 2 follows a MouseUp that came
    /// after a MouseDown. Only a Move seen in state 2 records a new height share.
    /// </summary>
    private int m_SplitterMoveAktie;
    protected UltraToolbarsManager m_ToolbarsManager;
    private IContainer components;

    #endregion Fields

    #region Enums (1)

    /// <summary>
    /// The e sjabloon beheer.
    /// </summary>
    public enum ESjabloonBeheer
    {
      /// <summary>
      /// The programma model.
      /// </summary>
      ProgrammaModel,

      /// <summary>
      /// The alg meetstaat model.
      /// </summary>
      AlgMeetstaatModel,

      /// <summary>
      /// The doc meetstaat model.
      /// </summary>
      DocMeetstaatModel
    }

    #endregion Enums

    #region Properties (1)

    /// <summary>
    /// Gets or sets the venster status.
    /// </summary>
    public string VensterStatus { get; set; }

    /// <summary>
    /// Returns how often a model is used in the document. It is invoked for every document model
    /// without a null check, so it has to be assigned before a document view refreshes or removes
    /// unused models. A result of 0 leaves the count cell blank and counts the model as unused.
    /// </summary>
    public AantalInDocumentDlgte BepaalAantalInDocument { get; set; }

    /// <summary>
    /// Gets _BucOpmaken.
    /// </summary>
    public BucBeheerOpmaken _BucOpmaken => m_BucOpmaken;

    /// <summary>
    /// Gets _Splitter.
    /// </summary>
    public Splitter _Splitter => m_Splitter;

    /// <summary>
    /// Mode chosen in the constructor. Nearly every method branches on it, so it has to be set
    /// before MaakKolommen and MaakOpmaken run.
    /// </summary>
    public ESjabloonBeheer SjabloonBeheer { get; set; }

    /// <summary>
    /// Gets _DocMeetstaatModelVzl.
    /// </summary>
    public IMeetstaatModelVzl _DocMeetstaatModelVzl => m_DocMeetstaatModelVzl;

    /// <summary>
    /// Gets _OpmHoogFakt.
    /// </summary>
    public double _OpmHoogFakt => m_OpmHoogFakt;

    #endregion Properties

    #region Constructors (1)

    /// <summary>
    /// Initializes a new instance of the <see cref="BucBeheerModellen"/> class.
    /// </summary>
    /// <param name="parent">
    /// The parent.
    /// </param>
    /// <param name="sjabloonBeheer">
    /// The sjabloon beheer.
    /// </param>
    /// <param name="alleenlezen">
    /// The alleenlezen.
    /// </param>
    public BucBeheerModellen(ContainerControl parent, ESjabloonBeheer sjabloonBeheer, bool alleenlezen)
      : base(parent)
    {
      // InitializeComponent comes first because MaakPopupMenu later looks up the tools it creates
      // in m_ToolbarsManager.
      InitializeComponent();

      // The mode and the read-only flag are stored before the columns and the layout panel are
      // built, since both read them.
      SjabloonBeheer = sjabloonBeheer;
      m_AlleenLezen = alleenlezen;

      Dock = DockStyle.Fill;

      MaakKolommen();
      _ToonProductNaam = false;
      _Titel = ProjectResources.BRB0016;

      m_OpmaakUi = BTabelOpmaakUi.MaakOpmaakUi();

      // The standard model is read now so that the first refresh can mark it.
      m_StandaardModel = _lanraVan.Meetstaat.StandaardModel.Value;

      // MaakOpmaken wires up the selection handler and the sort comparer. MaakPopupMenu then
      // attaches the context menu and switches on the options for this mode.
      MaakOpmaken();
      MaakPopupMenu();
    }

    /// <summary>
    /// Builds the columns for the mode. The program view shows only a description. The general view
    /// shows name, description, changed date and status, which is 4 columns. The document view
    /// inserts use count and general flag before status, which gives 6 columns. Other methods index
    /// sub-items by this order, e.g. status is 3 in the general view and 5 in the document view.
    /// </summary>
    private void MaakKolommen()
    {
      ColumnHeader columnHeaderNaam = new ColumnHeader();
      columnHeaderNaam.Text = ProjectResources.BRB0227;
      columnHeaderNaam.Width = 100;

      ColumnHeader columnHeaderOmschrijving = new ColumnHeader();
      columnHeaderOmschrijving.Text = ProjectResources.BRB0353;
      columnHeaderOmschrijving.Width = 300;

      ColumnHeader columnHeaderWijzig = new ColumnHeader();
      columnHeaderWijzig.Text = ProjectResources.BRB0459;
      columnHeaderWijzig.Width = 140;

      ColumnHeader[] columnHeaders = null;

      if (SjabloonBeheer == ESjabloonBeheer.ProgrammaModel)
      {
        columnHeaders = new ColumnHeader[] { columnHeaderOmschrijving };
      }
      else
      {
        ColumnHeader columnHeaderSt = new ColumnHeader();
        columnHeaderSt.Text = ProjectResources.BRB0028;
        columnHeaderSt.TextAlign = HorizontalAlignment.Center;
        columnHeaderSt.Width = 70;

        if (SjabloonBeheer == ESjabloonBeheer.AlgMeetstaatModel)
        {
          columnHeaders = new ColumnHeader[] { columnHeaderNaam, columnHeaderOmschrijving, columnHeaderWijzig, columnHeaderSt };
        }
        else if (SjabloonBeheer == ESjabloonBeheer.DocMeetstaatModel)
        {
          // The count column is right-aligned because VerversenDocumentMeetstaatModellen left-pads
          // the counts to equal width.
          ColumnHeader columnHeaderAantMts = new ColumnHeader();
          columnHeaderAantMts.Text = ProjectResources.BRB0018;
          columnHeaderAantMts.TextAlign = HorizontalAlignment.Right;
          columnHeaderAantMts.Width = 100;
          ColumnHeader columnHeaderAlgemeen = new ColumnHeader();
          columnHeaderAlgemeen.Text = ProjectResources.BRB0344;
          columnHeaderAlgemeen.TextAlign = HorizontalAlignment.Center;
          columnHeaderAlgemeen.Width = 70;

          columnHeaders = new ColumnHeader[] { columnHeaderNaam, columnHeaderOmschrijving, columnHeaderWijzig, columnHeaderAantMts, columnHeaderAlgemeen, columnHeaderSt };
        }
      }

      // columnHeaders stays null only for a mode value outside the three cases; then no columns
      // are added.
      if (columnHeaders != null)
      {
        _ListView.Columns.AddRange(columnHeaders);
      }
    }

    #endregion Constructors

    #region Methods (30)

    /// <summary>
    /// The gee f reg key.
    /// </summary>
    /// <param name="beheerMode">
    /// The beheer mode.
    /// </param>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    internal static String GeefRegKey(ESjabloonBeheer beheerMode)
    {
      // Maps the mode to a settings key. For example, DocMeetstaatModel gives
      // "Model_DocMeetstaatModel", and a value outside the switch gives just "Model_".
      var ret = string.Empty;

      switch (beheerMode)
      {
        case ESjabloonBeheer.AlgMeetstaatModel:
          ret = "AlgMeetstaatModel";
          break;
        case ESjabloonBeheer.DocMeetstaatModel:
          ret = "DocMeetstaatModel";
          break;
        case ESjabloonBeheer.ProgrammaModel:
          ret = "ProgrammaModel";
          break;
      }

      return "Model_" + ret;
    }
    

    /// <summary>
    /// The default aktie.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    public override void DefaultAktie(object sender, EventArgs e)
    {
      // Opening needs the mode's permission. IsGeautoriseerd(true) shows a message when the
      // permission is missing, and then nothing opens.
      if (IsGeautoriseerd(true))
      {
        OpenActiefModel();
      }
    }

    /// <summary>
    /// The documenteer meetstaat modellen.
    /// </summary>
    /// <param name="meetstaatModellen">
    /// The meetstaat modellen.
    /// </param>
    /// <param name="document">
    /// The document.
    /// </param>
    public void DocumentMeetstaatModellen(IMeetstaatModelVzl meetstaatModellen, string document)
    {
      // Only stores the references and does not refresh. Call it before a document view is
      // refreshed.
      m_DocMeetstaatModelVzl = meetstaatModellen;
      m_Document = document;
    }

    /// <summary>
    /// The forceer verversen.
    /// </summary>
    public void ForceerVerversen()
    {
      // Clearing the document time makes the next document refresh rebuild the rows even when
      // neither store changed.
      m_DocVzlGewijzigdOp = DateTime.MinValue;
      Verversen(ETeVerversen.Alles);
    }

    /// <summary>
    /// The open actief model.
    /// </summary>
    private void OpenActiefModel()
    {
      // Program models have no edit dialog here.
      if (SjabloonBeheer == ESjabloonBeheer.ProgrammaModel)
      {
        return;
      }

      // The focused index is kept because the refresh after the dialog rebuilds the rows.
      int actActIdx = GeefActieveIndex();
      BMeetstaatModel mdl = GeefActiefMeetstaatmodel();
      // The dialog edits a copy that carries the same id, mutation status and change date, so a
      // cancelled dialog leaves the listed model untouched.
      BMeetstaatModel mdlTmp = new BMeetstaatModel(mdl._ModelId, mdl, mdl._MutatieStatus, mdl._WijzigDatum);

      bool docMts = false;
      BSjabloonMdlDlg sjabloonMdlDlg;
      // Choice of store: a general view edits the general store. A document view edits the
      // document store for models it holds, read-only if the control is. A general model listed in
      // a document view opens read-only against the general store.
      if (this.SjabloonBeheer == ESjabloonBeheer.AlgMeetstaatModel)
      {
        sjabloonMdlDlg = new BSjabloonMdlDlg(m_AlgMeetstaatModelVzl, mdlTmp, false);
      }
      else if (IsDocMeetstaatModel(mdl))
      {
        sjabloonMdlDlg = new BSjabloonMdlDlg(m_DocMeetstaatModelVzl, mdlTmp, false, m_AlleenLezen);
        docMts = true;
      }
      else
      {
        sjabloonMdlDlg = new BSjabloonMdlDlg(m_AlgMeetstaatModelVzl, mdlTmp, false, true);
      }

      int aant = 0;

      // For document models the logbook count is taken and its context set before the dialog
      // opens. That way, entries added while editing can be detected afterwards.
      if (docMts)
      {
        aant = _logboek.Aantal;
        _logboek.Document = m_Document;
        _logboek.ContextView = EViewKey.Meetstaat;
      }

      // The list is refreshed only after an accepted, editable dialog. Cancel or read-only leaves
      // the rows as they were.
      if (sjabloonMdlDlg.ShowDialog() == DialogResult.OK && !sjabloonMdlDlg._AlleenLezen)
      {
        if (this.SjabloonBeheer == ESjabloonBeheer.AlgMeetstaatModel)
        {
          VerversenAlgemeneMeetstaatModellen();
        }
        else
        {
          VerversenDocumentMeetstaatModellen(false);
        }
      }

      sjabloonMdlDlg.Dispose();

      if (docMts)
      {
        // More logbook entries than before means the edit logged something, and that is reported.
        // The logbook's document and context are cleared in either case.
        if (aant < _logboek.Aantal)
        {
          ToonMeldingStr(ProjectResources.BRB0526);
        }
        _logboek.Document = null;
        _logboek.ContextView = EViewKey.Geen;
      }

      // Focus returns to the saved index; SetActieveIndex clamps it if rows were removed.
      SetActieveIndex(actActIdx);
    }

    /// <summary>
    /// The verversen.
    /// </summary>
    /// <param name="teVerversen">
    /// The te verversen.
    /// </param>
    public void Verversen(BClient.EBeheerVerversen teVerversen)
    {
      // Only Alles triggers a refresh. Every other value of this enum is ignored.
      if (teVerversen == BClient.EBeheerVerversen.Alles)
      {
        Verversen(ETeVerversen.Alles);
      }
    }

    /// <summary>
    /// The verversen.
    /// </summary>
    /// <param name="teVerversen">
    /// The te verversen.
    /// </param>
    /// <param name="view">
    /// The view.
    /// </param>
    public override void Verversen(ETeVerversen teVerversen, int view)
    {
      // The view argument is not used; the call goes on to the one-argument refresh.
      Verversen(teVerversen);
    }

    /// <summary>
    /// The verversen.
    /// </summary>
    /// <param name="teVerversen">
    /// The te verversen.
    /// </param>
    public override void Verversen(ETeVerversen teVerversen)
    {
      // Only Alles is handled. The focus index is read before the rows are rebuilt. In a document
      // view, an index of -1 (nothing focused) makes the refresh focus the standard model instead.
      if (teVerversen == ETeVerversen.Alles)
      {
        int actIndex;
        actIndex = GeefFocusIndex();
        // The standard model is reloaded so that a change made elsewhere shows up in the check
        // mark.
        m_StandaardModel = _lanraVan.Meetstaat.StandaardModel.Value;
        switch (SjabloonBeheer)
        {
          case ESjabloonBeheer.ProgrammaModel:
            if (m_ProgrammaModellen != null)
            {
              VerversenProgrammaModellen();
            }
            break;
          case ESjabloonBeheer.AlgMeetstaatModel:
            VerversenAlgemeneMeetstaatModellen();
            break;
          case ESjabloonBeheer.DocMeetstaatModel:
            VerversenDocumentMeetstaatModellen(actIndex == -1);
            break;
        }

        // GaNaarItem gets the index from before the refresh. VerversLijsten then points the layout
        // panel at the selection.
        GaNaarItem(actIndex);

        VerversLijsten();
      }
    }

    /// <summary>
    /// Rebuilds the program rows from m_ProgrammaModellen, one description cell each, with the
    /// BModelInfo kept in Tag for later handlers. The array ss is reused because each ListViewItem
    /// builds its sub-items from the array when it is constructed.
    /// </summary>
    private void VerversenProgrammaModellen()
    {
      _ListView.Items.Clear();
      string[] ss = new string[1];
      foreach (BModelInfo mdlInfo in m_ProgrammaModellen)
      {
        ss[0] = mdlInfo._ModelOms;
        ListViewItem li = new ListViewItem(ss);
        li.Tag = mdlInfo;
        _ListView.Items.Add(li);
      }
    }

    /// <summary>
    /// Creates the shared general store on first use and asks it to refresh. It returns true only
    /// when the store's change time is later than the one this instance saw last, and then keeps
    /// the new time. Example: last seen 10:00 and the store reports 10:05, so the result is true
    /// and 10:05 is kept; a second call with no further change returns false.
    /// </summary>
    private bool MaakAlgMeetstaatModelVzl()
    {
      if (m_AlgMeetstaatModelVzl == null)
      {
        m_AlgMeetstaatModelVzl = _meetstaatModelDbMaker.MaakMeetstaatModelDb();
      }
      m_AlgMeetstaatModelVzl.Verversen();
      DateTime algVzlGewijzigdOp = m_AlgMeetstaatModelVzl.GewijzigdOp();
      if (m_AlgVzlGewijzigdOp < algVzlGewijzigdOp)
      {
        m_AlgVzlGewijzigdOp = algVzlGewijzigdOp;
        return true;
      }
      return false;
    }

    /// <summary>
    /// Rebuilds the general rows only when MaakAlgMeetstaatModelVzl reports a change; otherwise the
    /// list is left as it is.
    /// </summary>
    private void VerversenAlgemeneMeetstaatModellen()
    {
      if (MaakAlgMeetstaatModelVzl())
      {
        // Index 0 is used when nothing is focused.
        int actInx = 0;
        if (_ListView.FocusedItem != null)
        {
          actInx = _ListView.FocusedItem.Index;
        }
        _ListView.Items.Clear();
        string[] ss = new string[4];
        for (int i = 0; i < m_AlgMeetstaatModelVzl.Aantal(); i++)
        {
          IMeetstaatModel mdl = m_AlgMeetstaatModelVzl.GeefMeetstaatModel(i);
          ss[0] = mdl._Naam;
          ss[1] = mdl.Omschrijving;
          ss[2] = m_AlgMeetstaatModelVzl.DatumToonbaar(i);
          // The status column gets the check mark for the model whose name equals the standard
          // model, ignoring case.
          if (string.Compare(ss[0], m_StandaardModel, true) == 0)
          {
            ss[3] = BStatics.VinkTeken;
          }
          else
          {
            ss[3] = string.Empty;
          }
          ListViewItem li = new ListViewItem(ss);
          li.Tag = mdl;
          _ListView.Items.Add(li);
        }

        // Focus is restored, clamped to the new row count. Example: focus on row 9 of 10, and 9
        // rows afterwards, gives row 8. A failure here is only logged, so the list stays filled.
        try
        {
          if (_ListView.Items.Count > 0)
          {
            actInx = Math.Min(actInx, _ListView.Items.Count - 1);
            _ListView.Items[actInx].Selected = true;
            _ListView.Items[actInx].Focused = true;
            _ListView.EnsureVisible(actInx);
          }
        }
        catch (Exception ex)
        {
          this._logger.LogWarning(ex, "{message}", ex.Message);
        }
      }
    }

    /// <summary>
    /// Rebuilds the document rows. First come all models of the document store with their use
    /// counts. Then come all general models whose name the document store does not hold, marked in
    /// column 4. The standard model's check mark goes into column 5 after sorting. Without a
    /// document store nothing happens.
    /// </summary>
    private void VerversenDocumentMeetstaatModellen(bool naarStandaard)
    {
      if (m_DocMeetstaatModelVzl != null)
      {
        m_DocMeetstaatModelVzl.Verversen();
        var docVzlGewijzigdOp = m_DocMeetstaatModelVzl.GewijzigdOp();
        // MaakAlgMeetstaatModelVzl is evaluated first. When it reports a change, the document time
        // check is skipped. A change in either store leads to a rebuild, and the document time is
        // recorded either way.
        if (MaakAlgMeetstaatModelVzl() || m_DocVzlGewijzigdOp < docVzlGewijzigdOp)
        {
          m_DocVzlGewijzigdOp = docVzlGewijzigdOp;
          int actInx = -1;
          ListViewItem standaardModelLi = null;
          // With naarStandaard set, the old focus is not kept; the standard model, or else the
          // first row, gets focus further down.
          if (!naarStandaard)
          {
            actInx = GeefActieveIndex();
          }
          // BeginUpdate and EndUpdate hold back repaints while the rows are added.
          _ListView.BeginUpdate();
          _ListView.Items.Clear();
          string[] ss = new string[6];
          IMeetstaatModel mdl;
          int i;
          int aantmtsdoc;
          // Width of the widest count text. It starts at 1, so padding only happens when some
          // count has two or more digits.
          int aantmtsCol = 1;
          for (i = 0; i < m_DocMeetstaatModelVzl.Aantal(); i++)
          {
            mdl = m_DocMeetstaatModelVzl.GeefMeetstaatModel(i);
            ss[0] = mdl._Naam;
            ss[1] = mdl.Omschrijving;
            ss[2] = m_DocMeetstaatModelVzl.DatumToonbaar(i);
            aantmtsdoc = BepaalAantalInDocument(mdl);
            // A use count of zero gives an empty cell rather than "0".
            ss[3] = aantmtsdoc > 0 ? aantmtsdoc.ToString() : string.Empty;
            if (aantmtsCol < ss[3].Length)
            {
              aantmtsCol = ss[3].Length;
            }

            ListViewItem li = new ListViewItem(ss);
            li.Tag = mdl;
            _ListView.Items.Add(li);
            // The last matching row wins. A name appears only once across both stores, because
            // general models already in the document are skipped in the next loop.
            if (string.Compare(mdl._Naam, m_StandaardModel, true) == 0)
            {
              standaardModelLi = li;
            }
          }

          // Left-pads the counts to the widest one so that text sorting and right alignment agree.
          // Example: counts "7" and "123" give width 3, and "7" becomes "  7".
          if (aantmtsCol > 1)
          {
            foreach (ListViewItem li in _ListView.Items)
            {
              var aantstr = li.SubItems[3].Text;
              li.SubItems[3].Text = aantstr.PadLeft(aantmtsCol);
            }
          }

          // ss[4] holds the check mark for every general row added in this loop. The document rows
          // were built before it was set.
          ss[4] = BStatics.VinkTeken;
          for (i = 0; i < m_AlgMeetstaatModelVzl.Aantal(); i++)
          {
            mdl = m_AlgMeetstaatModelVzl.GeefMeetstaatModel(i);
            ss[0] = mdl._Naam;
            // ZoekIdent below 0 means the document store has no model with this name.
            if (m_DocMeetstaatModelVzl.ZoekIdent(ss[0]) < 0)
            {
              ss[1] = mdl.Omschrijving;
              ss[2] = m_AlgMeetstaatModelVzl.DatumToonbaar(i);
              ss[3] = string.Empty;
              ListViewItem li = new ListViewItem(ss);
              li.Tag = mdl;
              _ListView.Items.Add(li);
              if (string.Compare(mdl._Naam, m_StandaardModel, true) == 0)
              {
                standaardModelLi = li;
              }
            }
          }
          _ListView.EndUpdate();
          // Sorting runs after EndUpdate, using the comparer set in MaakOpmaken. The check mark is
          // then placed on the saved item, whose reference stays valid through the sort.
          _ListView.Sort();
          if (standaardModelLi != null)
          {
            standaardModelLi.SubItems[5].Text = BStatics.VinkTeken;
          }

          // If the standard model is not in the list, the first row is focused; an empty list
          // focuses nothing.
          if (naarStandaard)
          {
            ListViewItem li = standaardModelLi;
            if (li == null && _ListView.Items.Count != 0)
            {
              li = _ListView.Items[0];
            }
            if (li != null)
            {
              li.Focused = true;
              li.Selected = true;
              ToonMeetstaatModelOpmaken();
            }
          }
          else
          {
            // Otherwise the saved index is restored; for -1 nothing is selected.
            SetActieveIndex(actInx);
          }
        }
      }
    }

    /// <summary>
    /// The verwijder.
    /// </summary>
    public void Verwijder()
    {
      // When the layout list has focus, deletion is passed to the layout panel. Otherwise the
      // focused model is deleted after a Yes/No question whose default button is No.
      if (m_BucOpmaken._ListView.Focused)
      {
        m_BucOpmaken.Verwijder();
      }
      else
      {
        BMeetstaatModel mdl = GeefActiefMeetstaatmodel();
        if (mdl != null)
        {
          string bericht = string.Format(ProjectResources.BRB0528, mdl._Naam);
          if (DialogResult.Yes == MessageBox.Show(this, bericht, ProjectResources.BRB0527, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
          {
            if (SjabloonBeheer == ESjabloonBeheer.AlgMeetstaatModel)
            {
              m_AlgMeetstaatModelVzl.VerwijderMeetstaatModel(mdl);
              VerversenAlgemeneMeetstaatModellen();
            }
            else
            {
              m_DocMeetstaatModelVzl.VerwijderMeetstaatModel(mdl);
              VerversenDocumentMeetstaatModellen(false);
            }
          }
        }
      }
    }

    /// <summary>
    /// The slc kopieren naar clipboard.
    /// </summary>
    /// <param name="modellen">
    /// The modellen.
    /// </param>
    /// <param name="verwijderen">
    /// The verwijderen.
    /// </param>
    private void SlcKopierenNaarClipboard(IList<BMeetstaatModel> modellen, bool verwijderen)
    {
      // Serialises the models into one string and writes it under the BMeetstaatModel clipboard
      // format. With verwijderen set (cut), the models are then removed from the active store and
      // the list refreshed. An empty list writes nothing.
      using (new BZandloper())
      {
        if (modellen.Count > 0)
        {
          string sClip = BMeetstaatModel.GeefMeetstaatModelData(modellen);
          _clipboardManager.Schrijven<BMeetstaatModel>(sClip);

          if (verwijderen)
          {
            IMeetstaatModelVzl vzl;
            vzl = GeefActieveMeetstaatModelVzl();
            // The program view has no store, so nothing is removed there.
            if (vzl != null)
            {
              VerversenActieRegistreren();
              vzl.VerwijderMeetstaatModellen(modellen);
              VerversenActieUitvoeren();
            }
          }
        }
      }
    }

    /// <summary>
    /// The selecteer alles.
    /// </summary>
    public override void SelecteerAlles()
    {
      // Select-all follows focus: the layout list when it has focus, otherwise this list.
      if (m_BucOpmaken._ListView.Focused)
      {
        m_BucOpmaken.SelecteerAlles();
      }
      else
      {
        base.SelecteerAlles();
      }
    }

    /// <summary>
    /// The gee f actief meetstaatmodel.
    /// </summary>
    /// <returns>
    /// The <see cref="BMeetstaatModel"/>.
    /// </returns>
    private BMeetstaatModel GeefActiefMeetstaatmodel()
    {
      // Returns null when no row is focused, or when the row's Tag is not a BMeetstaatModel, as
      // with program rows.
      if (_ListView.FocusedItem == null)
      {
        return null;
      }

      return _ListView.FocusedItem.Tag as BMeetstaatModel;
    }

    /// <summary>
    /// The gee f actieve index.
    /// </summary>
    /// <returns>
    /// The <see cref="int"/>.
    /// </returns>
    private int GeefActieveIndex()
    {
      // Returns -1 when nothing is focused. Callers hand this value to SetActieveIndex, which then
      // selects nothing.
      if (_ListView.FocusedItem != null)
      {
        return _ListView.FocusedItem.Index;
      }

      return -1;
    }

    /// <summary>
    /// The is geautoriseerd.
    /// </summary>
    /// <param name="melding">
    /// The melding.
    /// </param>
    /// <returns>
    /// The <see cref="bool"/>.
    /// </returns>
    private bool IsGeautoriseerd(bool melding)
    {
      // Each mode checks its own bit in BTabelOpmaak.ModelAutorisatie: AlgDerden for the general
      // view, Meetstaatmodellen for the document view, Programmamodellen for the program view. A
      // clear bit refuses the action. With melding set, a message box explains the refusal.
      bool aktieToegestaan = true;
      if (SjabloonBeheer == ESjabloonBeheer.AlgMeetstaatModel)
       {
        if ((BTabelOpmaak.ModelAutorisatie & ModelAutorisatie.AlgDerden) == 0)
        {
          aktieToegestaan = false;
        }
      }
      else if (SjabloonBeheer == ESjabloonBeheer.DocMeetstaatModel)
      {
        if ((BTabelOpmaak.ModelAutorisatie & ModelAutorisatie.Meetstaatmodellen) == 0)
        {
          aktieToegestaan = false;
        }
      }
      else if (SjabloonBeheer == ESjabloonBeheer.ProgrammaModel)
      {
        if ((BTabelOpmaak.ModelAutorisatie & ModelAutorisatie.Programmamodellen) == 0)
        {
          aktieToegestaan = false;
        }
      }

      if (!aktieToegestaan & melding)
      {
        string s = ProjectResources.BRM0005;
        string t = ProjectResources.BRM0006;
        MessageBox.Show(s, t);
      }

      return aktieToegestaan;
    }

    /// <summary>
    /// The set actieve index.
    /// </summary>
    /// <param name="index">
    /// The index.
    /// </param>
    /// <returns>
    /// The <see cref="int"/>.
    /// </returns>
    private int SetActieveIndex(int index)
    {
      // Returns -1 and changes nothing for a negative index or an empty list. A too-large index is
      // clamped to the last row, e.g. 9 with 5 rows becomes 4.
      if (index < 0 || _ListView.Items == null || _ListView.Items.Count == 0)
      {
        return -1;
      }

      if (index > _ListView.Items.Count - 1)
      {
        index = _ListView.Items.Count - 1;
      }

      // The selection is cleared first so that exactly one row, the focused one, ends up selected.
      if (_ListView.SelectedItems != null)
      {
        _ListView.SelectedItems.Clear();
      }

      _ListView.Items[index].Focused = true;
      _ListView.Items[index].Selected = true;

      // The layout panel is then pointed at the new row, using the method that fits the mode.
      switch (SjabloonBeheer)
      {
        case ESjabloonBeheer.ProgrammaModel:
          ToonProgrammaModelOpmaken(false);
          break;
        case ESjabloonBeheer.AlgMeetstaatModel:
        case ESjabloonBeheer.DocMeetstaatModel:
          ToonMeetstaatModelOpmaken();
          break;
      }

      return index;
    }

    /// <summary>
    /// The toon meetstaat model opmaken.
    /// </summary>
    private void ToonMeetstaatModelOpmaken()
    {
      // Shows the layouts of the focused meetstaat model from the active store. Without a store,
      // the panel is cleared by passing empty names. With no focused model, the panel is left as
      // it was.
      BMeetstaatModel mdl = GeefActiefMeetstaatmodel();
      if (mdl != null)
      {
        IMeetstaatModelVzl vzl = GeefActieveMeetstaatModelVzl();
        if (vzl != null)
        {
          m_BucOpmaken.ToonModel(vzl, mdl);
        }
        else
        {
          m_BucOpmaken.ToonModel(string.Empty, string.Empty, false);
        }
      }
    }

    /// <summary>
    /// The is doc meetstaat model.
    /// </summary>
    /// <param name="model">
    /// The model.
    /// </param>
    /// <returns>
    /// The <see cref="bool"/>.
    /// </returns>
    private bool IsDocMeetstaatModel(BMeetstaatModel model)
    {
      // True only in a document view whose store holds this model. General models listed in that
      // view give false.
      if (SjabloonBeheer != ESjabloonBeheer.DocMeetstaatModel || m_DocMeetstaatModelVzl == null)
      {
        return false;
      }

      return m_DocMeetstaatModelVzl.HeeftModel(model);
    }

    /// <summary>
    /// The gee f actieve meetstaat model vzl.
    /// </summary>
    /// <returns>
    /// The <see cref="IMeetstaatModelVzl"/>.
    /// </returns>
    private IMeetstaatModelVzl GeefActieveMeetstaatModelVzl()
    {
      // Returns the store that matches the mode. The program view gets null, and callers treat
      // null as nothing to do.
      if (SjabloonBeheer == ESjabloonBeheer.AlgMeetstaatModel)
      {
        return m_AlgMeetstaatModelVzl;
      }

      if (this.SjabloonBeheer == ESjabloonBeheer.DocMeetstaatModel)
      {
        return this.m_DocMeetstaatModelVzl;
      }

      return null;
    }

    /// <summary>
    /// The toon programma model opmaken.
    /// </summary>
    /// <param name="forceerverversen">
    /// The forceerverversen.
    /// </param>
    private void ToonProgrammaModelOpmaken(bool forceerverversen)
    {
      // Program rows carry a BModelInfo, whose name and kind select the layouts. VerversLijsten
      // passes true for forceerverversen; selection changes pass false.
      ListViewItem li = _ListView.FocusedItem;
      if (li != null)
      {
        BModelInfo mdlInfo = li.Tag as BModelInfo;
        m_BucOpmaken.ToonModel(mdlInfo._ModelNaam, mdlInfo._ModelSoort, forceerverversen);
      }
    }

    /// <summary>
    /// The list view item comparer.
    /// </summary>
    /// <param name="columnToSort">
    /// The column to sort.
    /// </param>
    /// <param name="itemX">
    /// The item x.
    /// </param>
    /// <param name="itemY">
    /// The item y.
    /// </param>
    /// <returns>
    /// The <see cref="int"/>.
    /// </returns>
    public int ListViewItemComparer(int columnToSort, ListViewItem itemX, ListViewItem itemY)
    {
      // Compares rows on one column, ignoring case. In meetstaat views, column 2 shows a display
      // date, so the raw _WijzigDatum from the Tag is compared instead of the displayed text. Rows
      // without a BMeetstaatModel give null, which string.Compare places before any text.
      string x;
      string y;

      if (SjabloonBeheer != ESjabloonBeheer.ProgrammaModel && columnToSort == 2)
      {
        x = (itemX.Tag as BMeetstaatModel)?._WijzigDatum;
        y = (itemY.Tag as BMeetstaatModel)?._WijzigDatum;
      }
      else
      {
        x = itemX.SubItems[columnToSort].Text;
        y = itemY.SubItems[columnToSort].Text;
      }

      return string.Compare(x, y, true);
    }

    /// <summary>
    /// The plakken.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    public void Plakken(object sender)
    {
      // These public entry points run the same handlers as the menu, including telemetry and any
      // permission check those handlers make.
      CmPlakken_Click(sender, new EventArgs());
    }

    /// <summary>
    /// The kopieren.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    public void Kopieren(object sender)
    {
      CmKopieren_Click(sender, new EventArgs());
    }

    /// <summary>
    /// The verwijderen.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    public void Verwijderen(object sender)
    {
      CmVerwijderen_Click(sender, new EventArgs());
    }

    /// <summary>
    /// The dispose.
    /// </summary>
    /// <param name="disposing">
    /// The disposing.
    /// </param>
    protected override void Dispose(bool disposing)
    {
      // When disposing, the window state is saved before base disposal, while the heights can
      // still be read. An open report window is closed as well.
      if (disposing)
      {
        BewaarVensterStatus();
        if (m_Rapportform != null)
        {
          m_Rapportform.Close();
        }

        if (components != null)
        {
          components.Dispose();
        }
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// The bewaar venster status.
    /// </summary>
    private void BewaarVensterStatus()
    {
      // Document views do not store a window state. A visible control recomputes the state from
      // its current heights; a hidden one writes the value that was last loaded or set.
      if (SjabloonBeheer != ESjabloonBeheer.DocMeetstaatModel)
      {
        if (this.Visible)
        {
          BepaalVensterStatus();
        }

        this.SchrijfVensterStatus();
      }
    }

    /// <summary>
    /// Writes VensterStatus to the per-user setting of the mode. BewaarVensterStatus only calls
    /// this for the two non-document modes.
    /// </summary>
    private void SchrijfVensterStatus()
    {
      switch (SjabloonBeheer)
      {
        case ESjabloonBeheer.ProgrammaModel:
          _lanraVan.Beheer.Model_ProgrammaModel.SetValue(this.VensterStatus, "User");
          break;
        case ESjabloonBeheer.AlgMeetstaatModel:
          _lanraVan.Beheer.Model_AlgMeetstaatModel.SetValue(this.VensterStatus, "User");
          break;
        case ESjabloonBeheer.DocMeetstaatModel:
          break;
        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    /// <summary>
    /// The bepaal venster status.
    /// </summary>
    private void BepaalVensterStatus()
    {
      // Stores the state as "listHeight,layoutHeight". Example: Height 600 with a 200-high layout
      // panel gives "400,200".
      if (SjabloonBeheer != ESjabloonBeheer.DocMeetstaatModel)
      {
        var totH = Height;
        var opmH = m_BucOpmaken.Height;
        var lijstH = totH - opmH;

        VensterStatus = $"{lijstH},{opmH}";
      }
    }

    /// <summary>
    /// The lees venster status.
    /// </summary>
    private void LeesVensterStatus()
    {
      // Loads the "list,layout" heights for the mode, falling back to the default panel height for
      // both. If the two add up to more than twice the default, both are reset. Only the layout
      // height is applied. Example: client height 1000 gives a default of 350; "400,300" sums to
      // 700 and is kept, while "500,300" sums to 800 and becomes 350,350.
      if (SjabloonBeheer != ESjabloonBeheer.DocMeetstaatModel)
      {
        int[] kolBreedte = { 0, 0 };

        VensterStatus = string.Empty;
        var aantalPanels = 2;
        var defaultPanelHoogte = GeefDefaultPanelHoogte(aantalPanels);
        var defaultHoogte = defaultPanelHoogte;
        switch (SjabloonBeheer)
        {
          case ESjabloonBeheer.ProgrammaModel:
            VensterStatus = _lanraVan.Beheer.Model_ProgrammaModel.Value ?? $"{defaultPanelHoogte},{defaultHoogte}";
            break;
          case ESjabloonBeheer.AlgMeetstaatModel:
            VensterStatus = _lanraVan.Beheer.Model_AlgMeetstaatModel.Value ?? $"{defaultPanelHoogte},{defaultHoogte}";
            break;
          case ESjabloonBeheer.DocMeetstaatModel:
            VensterStatus = _lanraVan.Beheer.Model_DocMeetstaatModel.Value ?? $"{defaultPanelHoogte},{defaultHoogte}";
            break;
          default:
            throw new ArgumentOutOfRangeException();
        }

        var vals = VensterStatus.Split(',');
        if (vals.Length >= 2)
        {
          kolBreedte[0] = int.Parse(vals[0]);
          kolBreedte[1] = int.Parse(vals[1]);

          if (kolBreedte[0] + kolBreedte[1] > defaultPanelHoogte * 2)
          {
            kolBreedte[0] = defaultPanelHoogte;
            kolBreedte[1] = defaultHoogte;
          }
        }

        Dock = DockStyle.Fill;
        if (m_BucOpmaken != null)
        {
          m_BucOpmaken.Height = kolBreedte[1];
        }
      }
    }


    /// <summary>
    /// Gives 70% of the client height split over the panels, truncated to an int. Example: height
    /// 1000 and 2 panels gives 350. A count of zero or less gives 100.
    /// </summary>
    internal static int GeefDefaultPanelHoogte(int aantalPanels)
    {
      var defaultPanelHoogte = 100;
      if (aantalPanels > 0)
      {
        defaultPanelHoogte = (int)(IoC.Resolve<ITradClient>().Height * 0.7 / aantalPanels);
      }

      return defaultPanelHoogte;
    }

    /// <summary>
    /// The maak popup menu.
    /// </summary>
    private void MaakPopupMenu()
    {
      // Attaches the popup defined in InitializeComponent to the list before its options are set.
      m_ToolbarsManager.SetContextMenuUltra(_ListView, "Modellen beheer popup menu");

      InitialiseerPopupMenu();
    }

    /// <summary>
    /// The initialiseer popup menu.
    /// </summary>
    private void InitialiseerPopupMenu()
    {
      // The Pocket and ProMeetstaat product flags decide which captions the save-as options get.
      var aanwezigeProductbijzonderheden = _tradBijzonderheden._Bijzonderheden;
      bool isPocketCalculatie = (aanwezigeProductbijzonderheden & EBijzonderheden.Pocket) != 0;
      bool isProCalculatie = (aanwezigeProductbijzonderheden & EBijzonderheden.ProMeetstaat) != 0;

      string productnaam = _lanraVan.GeefApplicatieNaam();

      // commando tags
      m_ToolbarsManager.Tools[CMNU_IMPORTEREN].Tag = "I";
      // Each tool gets a one-letter tag, and CmPopup_Popup enables or disables tools by finding
      // these letters in its symbol strings. Knippen and the SQL save option both carry X, so any
      // string that contains X switches both tools.
      m_ToolbarsManager.Tools[CMNU_EXPORTEREN].Tag = "E";
      m_ToolbarsManager.Tools[CMNU_OPENEN].Tag = "O";
      m_ToolbarsManager.Tools[CMNU_NIEUW].Tag = "N";
      m_ToolbarsManager.Tools[CMNU_RAPPORTAGE].Tag = "R";
      m_ToolbarsManager.Tools[CMNU_HERNOEMEN].Tag = "H";
      m_ToolbarsManager.Tools[CMNU_KNIPPEN].Tag = "X";
      m_ToolbarsManager.Tools[CMNU_KOPIEREN].Tag = "K";
      m_ToolbarsManager.Tools[CMNU_PLAKKEN].Tag = "P";
      m_ToolbarsManager.Tools[CMNU_VERWIJDEREN].Tag = "V";
      m_ToolbarsManager.Tools[CMNU_ALS_STANDAARDMODEL_INSTELLEN].Tag = "S";
      m_ToolbarsManager.Tools[CMNU_VERWIJDER_ONGEBRUIKTE_MODELLEN].Tag = "G";
      m_ToolbarsManager.Tools[CMNU_MODEL_VERALGEMENISEREN].Tag = "L";
      m_ToolbarsManager.Tools[CMNU_OVERNEMEN_VAN_ALGEMENE_MODELLEN].Tag = "M";
      m_ToolbarsManager.Tools[CMNU_DEFINITIE_VAN_ALGEMEEN_MODEL_OVERNEMEN].Tag = "D";
      m_ToolbarsManager.Tools[CMNU_VERVERSEN].Tag = "Y";
      m_ToolbarsManager.Tools[CMNU_OPSLAAN_ALS_DBASE_MODEL].Tag = "W";
      m_ToolbarsManager.Tools[CMNU_OPSLAAN_ALS_SQL_MODEL].Tag = "X";

      string[] actie = { CMNU_OPENEN, CMNU_NIEUW, CMNU_RAPPORTAGE, CMNU_HERNOEMEN, CMNU_KNIPPEN, CMNU_KOPIEREN, CMNU_PLAKKEN, CMNU_VERWIJDEREN, CMNU_ALS_STANDAARDMODEL_INSTELLEN, CMNU_VERWIJDER_ONGEBRUIKTE_MODELLEN, CMNU_MODEL_VERALGEMENISEREN, CMNU_OVERNEMEN_VAN_ALGEMENE_MODELLEN, CMNU_DEFINITIE_VAN_ALGEMEEN_MODEL_OVERNEMEN, CMNU_VERVERSEN, CMNU_IMPORTEREN, CMNU_EXPORTEREN, CMNU_OPSLAAN_ALS_DBASE_MODEL, CMNU_OPSLAAN_ALS_SQL_MODEL };
      // All options are switched off first. Only those added to actieInterpretatie are switched on
      // again at the end.
      m_ToolbarsManager.ZetMenuoptiesAanUit(actie, false, false);

      List<string> actieInterpretatie = new List<string>();

      // Meetstaat views share the basic edit options. The program view gets none, which disables
      // the whole toolbar manager at the end.
      if (SjabloonBeheer != ESjabloonBeheer.ProgrammaModel)
      {
        actieInterpretatie.AddRange(new[]
        {
          CMNU_OPENEN, CMNU_NIEUW, CMNU_RAPPORTAGE, CMNU_HERNOEMEN, CMNU_KNIPPEN, CMNU_KOPIEREN,
          CMNU_PLAKKEN, CMNU_VERWIJDEREN, CMNU_ALS_STANDAARDMODEL_INSTELLEN, CMNU_IMPORTEREN, CMNU_EXPORTEREN
        });

        // The captions of the two save-as options are set from the default database type and the
        // product flags. An unknown type throws OnbekendeDbOrganisatieException. Xtbf and
        // FileBased are handled the same way.
        var defaultDbType = ConfiguratieHelper.DefaultDatabaseType;
        switch (defaultDbType)
        {
          case BrinkDatabaseType.Xtbf:
            if (isProCalculatie && _licenseProvider.HeeftModuleSQL()) // actie kan niet worden uitgevoerd in Pocket-Calculatie of als er geen module SQL-server ze ondersteunt is
            {
              var optieTitel = string.Format(ProjectResources.BRB0537, productnaam);
              m_ToolbarsManager.Tools[CMNU_OPSLAAN_ALS_SQL_MODEL].SharedProps.Caption = optieTitel;
            }
            break;
          case BrinkDatabaseType.FileBased:
            if (isProCalculatie && _licenseProvider.HeeftModuleSQL()) // actie kan niet worden uitgevoerd in Pocket-Calculatie of als er geen module SQL-server ze ondersteunt is
            {
              var optieTitel = string.Format(ProjectResources.BRB0537, productnaam);
              m_ToolbarsManager.Tools[CMNU_OPSLAAN_ALS_SQL_MODEL].SharedProps.Caption = optieTitel;
            }
            break;
          case BrinkDatabaseType.MicrosoftSqlServer:
            if (isPocketCalculatie)
            {
              var optieTitel = string.Format(ProjectResources.BRB0538, productnaam);
              m_ToolbarsManager.Tools[CMNU_OPSLAAN_ALS_DBASE_MODEL].SharedProps.Caption = optieTitel;
            }

            break;
          default:
            throw new OnbekendeDbOrganisatieException();
        }

        // A general view gets exactly one save-as option, pointing to the other storage kind than
        // the current default. A document view gets the document-only options instead.
        if (SjabloonBeheer == ESjabloonBeheer.AlgMeetstaatModel)
        {
          switch (defaultDbType)
          {
            case BrinkDatabaseType.Xtbf:
              actieInterpretatie.Add(CMNU_OPSLAAN_ALS_SQL_MODEL);
              break;
            case BrinkDatabaseType.FileBased:
              actieInterpretatie.Add(CMNU_OPSLAAN_ALS_SQL_MODEL);
              break;
            case BrinkDatabaseType.MicrosoftSqlServer:
              actieInterpretatie.Add(CMNU_OPSLAAN_ALS_DBASE_MODEL);
              break;
            default:
              throw new OnbekendeDbOrganisatieException();
          }
        }
        else
        {
          actieInterpretatie.AddRange(new[]
          {
            CMNU_VERWIJDER_ONGEBRUIKTE_MODELLEN, CMNU_MODEL_VERALGEMENISEREN,
            CMNU_OVERNEMEN_VAN_ALGEMENE_MODELLEN, CMNU_DEFINITIE_VAN_ALGEMEEN_MODEL_OVERNEMEN, CMNU_VERVERSEN
          });
        }
      }
      else
      {
        // For the program view only the captions are set and no option is added, so the list stays
        // empty.
        switch (ConfiguratieHelper.DefaultDatabaseType)
        {
          case BrinkDatabaseType.Xtbf:
            if (isProCalculatie && _licenseProvider.HeeftModuleSQL()) // actie kan niet worden uitgevoerd in Pocket-Calculatie of als er geen module SQL-server ze ondersteunt is
            {
              var optieTitel = string.Format(ProjectResources.BRB0537, productnaam);
              m_ToolbarsManager.Tools[CMNU_OPSLAAN_ALS_SQL_MODEL].SharedProps.Caption = optieTitel;
            }
            break;
          case BrinkDatabaseType.FileBased:
            if (isProCalculatie && _licenseProvider.HeeftModuleSQL()) // actie kan niet worden uitgevoerd in Pocket-Calculatie of als er geen module SQL-server ze ondersteunt is
            {
              var optieTitel = string.Format(ProjectResources.BRB0537, productnaam);
              m_ToolbarsManager.Tools[CMNU_OPSLAAN_ALS_SQL_MODEL].SharedProps.Caption = optieTitel;
            }
            break;
          case BrinkDatabaseType.MicrosoftSqlServer:
            if (isPocketCalculatie)
            {
              var optieTitel = string.Format(ProjectResources.BRB0538, productnaam);
              m_ToolbarsManager.Tools[CMNU_OPSLAAN_ALS_DBASE_MODEL].SharedProps.Caption = optieTitel;
            }

            break;
          default:
            throw new OnbekendeDbOrganisatieException();
        }
      }

      // With no options at all, the toolbar manager is disabled as a whole.
      if (actieInterpretatie.Any())
      {
        m_ToolbarsManager.ZetMenuoptiesAanUit(actieInterpretatie, true, true);
        m_ToolbarsManager.Enabled = true;
      }
      else
      {
        m_ToolbarsManager.Enabled = false;
      }
    }

    /// <summary>
    /// The rapporteren.
    /// </summary>
    public void Rapporteren()
    {
      // Writes an XML report of the selected meetstaat models and shows it in a browser inside an
      // MDI child window. The window is created on first use and reused while it stays open.
      // Navigation happens after the hourglass scope ends, and only when a file was written.
      if (this.SjabloonBeheer == ESjabloonBeheer.ProgrammaModel)
      {
        return;
      }

      string xmlBestand = null;
      using (new BZandloper())
      {
        if (m_Rapportform == null)
        {
          m_RapportUcWeb = new BucWebBrowser(null);
          m_RapportUcWeb.Dock = DockStyle.Fill;
          m_Rapportform = new BForm();
          m_Rapportform.Closed += Rapportform_Closed;
          m_Rapportform.Text = ProjectResources.BRB0545;
          m_Rapportform.Icon = _client.Icon;
          m_Rapportform.MdiParent = _client.Form;
          m_Rapportform.Controls.Add(m_RapportUcWeb);
          m_Rapportform.Show();
          m_Rapportform.WindowState = FormWindowState.Maximized;
        }

        var list = _ListView.SelectedItems;
        var count = list.Count;
        if (count != 0)
        {
          var modellen = new List<IMeetstaatModelListItem>(count);
          foreach (ListViewItem item in list)
          {
            if (item.Tag is BMeetstaatModel mdl)
            {
              modellen.Add(mdl);
            }
          }

          // Rows without a BMeetstaatModel are skipped; if none remain, no file is written and the
          // window keeps its old content.
          if (modellen.Count != 0)
          {
            var xmlSchrijver = new BMeetstaatXml(this);
            xmlSchrijver.SchrijfXml(modellen);
            xmlBestand = xmlSchrijver._XmlBestand;
          }
        }
      }

      if (xmlBestand != null)
      {
        m_RapportUcWeb.GaNaarUrl(xmlBestand, this);
      }
    }

    private void cmRapport_Click(object sender, EventArgs e)
    {
      // Each menu handler records its menu item in telemetry before it acts.
      _telemetryClient.TrackMenuItem("BucBeheerModellen.cmRapport_Click");
      Rapporteren();
    }

    /// <summary>
    /// The cm export mts mdl algm_ click.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void CmExportMtsMdlAlgm_Click(object sender, EventArgs e)
    {
      // Copies the selected document models into the general store as new models with id -1 and
      // status Origineel. Selected general rows are skipped, since the document store does not
      // hold them. The row index is passed along to the store, and the document list is refreshed
      // once if anything was written.
      _telemetryClient.TrackMenuItem("BucBeheerModellen.cmExportMtsMdlAlgm_Click");

      var list = _ListView.SelectedItems;
      if (list.Count == 0)
      {
        return;
      }

      using (new BZandloper())
      {
        bool wijzig = false;
        foreach (ListViewItem item in list)
        {
          if (!(item.Tag is BMeetstaatModel mdl))
          {
            continue;
          }

          if (!m_DocMeetstaatModelVzl.HeeftModel(mdl))
          {
            continue;
          }

          var nieuwModel = new BMeetstaatModel(-1, mdl, BewaarItemMutatieStatus.Origineel, null);
          m_AlgMeetstaatModelVzl.SchrijfMeetstaatModel(nieuwModel, EnumConverter.VanBooleans(true, false, true), item.Index, false);
          wijzig = true;
        }

        if (wijzig)
        {
          VerversenDocumentMeetstaatModellen(false);
        }
      }
    }

    /// <summary>
    /// The cm export xml_ click.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void CmExportXml_Click(object sender, EventArgs e)
    {
      // Asks for a file name and an XML version, starting from Major8; the dialog can change the
      // version through the ref parameter. A cancelled or empty name aborts. Program models go
      // through the layout UI conversion. Meetstaat models go through BMeetstaatXml, only when at
      // least one was collected. The status bar names each row while collecting and is cleared
      // afterwards. The final message is singular for one model and gives the count otherwise.
      _telemetryClient.TrackMenuItem("BucBeheerModellen.cmExportXml_Click");

      var list = _ListView.SelectedItems;
      var count = list.Count;
      if (count == 0)
      {
        return;
      }

      BTabelOpmaak.EOpmaakXmlVersie opmaakXmlVersie = BTabelOpmaak.EOpmaakXmlVersie.Major8;

      string xmlBestand = BucBeheerOpmaken.VraagXmlNaam(this, ProjectResources.BRB0546, false, ref opmaakXmlVersie);
      if (xmlBestand == null || xmlBestand.Length == 0)
      {
        return;
      }

      using (new BZandloper())
      {
        var modellen = new List<IMeetstaatModelListItem>(count);
        foreach (ListViewItem item in list)
        {
          if (this.SjabloonBeheer == ESjabloonBeheer.ProgrammaModel)
          {
            if (item.Tag is BModelInfo mdl)
            {
              modellen.Add(mdl);
            }
          }
          else
          {
            if (item.Tag is BMeetstaatModel mdl)
            {
              modellen.Add(mdl);
            }
          }

          _bucStatusbar.StatusbarMsg(string.Format(ProjectResources.BRB0547, item.SubItems[0]));
        }

        if (this.SjabloonBeheer == ESjabloonBeheer.ProgrammaModel)
        {
          m_OpmaakUi.ConversieNaarXml(this, xmlBestand, modellen, opmaakXmlVersie);
        }
        else
        {
          if (modellen.Count > 0)
          {
            var xmlSchrijver = new BMeetstaatXml(this, xmlBestand);
            xmlSchrijver.SchrijfXml(modellen);
          }
        }

        _bucStatusbar.StatusbarMsg(string.Empty);

        if (modellen.Count > 0)
        {
          string msg;
          if (modellen.Count == 1)
          {
            msg = ProjectResources.BRB0548;
          }
          else
          {
            msg = string.Format(ProjectResources.BRB0549, modellen.Count);
          }

          ToonMeldingStr(msg);
        }
      }
    }

    /// <summary>
    /// The cm hernoemen_ click.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void CmHernoemen_Click(object sender, EventArgs e)
    {
      // Renaming needs permission, a writable control and exactly one selected row. That row must
      // be focused and held by the active store, so general rows in a document view are not
      // renamed. The rename runs between the register and execute refresh calls.
      _telemetryClient.TrackMenuItem("BucBeheerModellen.cmHernoemen_Click");

      if (!IsGeautoriseerd(true))
      {
        return;
      }

      if (m_AlleenLezen)
      {
        return;
      }

      var selectedItems = _ListView.SelectedItems;
      if (selectedItems.Count != 1)
      {
        return;
      }

      var li = _ListView.FocusedItem;
      if (li == null)
      {
        return;
      }

      if (li.Tag is BMeetstaatModel mdl)
      {
        var vzl = GeefActieveMeetstaatModelVzl();
        if (vzl != null && vzl.HeeftModel(mdl))
        {
          BBeheerModelOpslaanAlsDlg opslaanAlsDlg = new BBeheerModelOpslaanAlsDlg(mdl, false, false);
          opslaanAlsDlg._MeetstaatModelVzl = vzl;
          if (opslaanAlsDlg.ShowDialog() == DialogResult.OK)
          {
            VerversenActieRegistreren();
            vzl.HernoemMeetstaatModel(mdl, opslaanAlsDlg._Naam, li.Index);
            VerversenActieUitvoeren();
          }

          opslaanAlsDlg.Dispose();
        }
      }
    }

    /// <summary>
    /// The cm import mts mdl algm_ click.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void CmImportMtsMdlAlgm_Click(object sender, EventArgs e)
    {
      // Copies the selected general models into the document store as new models, skipping any it
      // already holds. The writes are bracketed by two GroepeerOpdrachten calls on the document,
      // the second with a description. The finally block makes sure the closing call happens even
      // if a write throws.
      _telemetryClient.TrackMenuItem("BucBeheerModellen.cmImportMtsMdlAlgm_Click");

      if (!IsGeautoriseerd(true))
      {
        return;
      }

      var list = _ListView.SelectedItems;
      if (list.Count == 0)
      {
        return;
      }

      using (new BZandloper())
      {
        var wijzig = false;
        var document = m_DocMeetstaatModelVzl._MeetstaatDocument;
        document?.GroepeerOpdrachten();
        try
        {
          foreach (ListViewItem item in list)
          {
            if (!(item.Tag is BMeetstaatModel mdl))
            {
              continue;
            }

            if (m_DocMeetstaatModelVzl.HeeftModel(mdl))
            {
              continue;
            }

            var nieuwModel = new BMeetstaatModel(-1, mdl, BewaarItemMutatieStatus.Origineel, null);
            m_DocMeetstaatModelVzl.SchrijfMeetstaatModel(nieuwModel, EnumConverter.VanBooleans(true, false, true), item.Index, false);
            wijzig = true;
          }
        }
        finally
        {
          document?.GroepeerOpdrachten(string.Format(ProjectResources.BRB0550, document._DocumentSoortLidwoord));
        }

        if (wijzig)
        {
          VerversenDocumentMeetstaatModellen(false);
        }
      }
    }

    /// <summary>
    /// The cm import xml_ click.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void CmImportXml_Click(object sender, EventArgs e)
    {
      // Reads a chosen XML file into the mode's store, or through the layout UI for program
      // models. The current selection is cleared first, and a full refresh follows.
      _telemetryClient.TrackMenuItem("BucBeheerModellen.cmImportXml_Click");

      if (!IsGeautoriseerd(true))
      {
        return;
      }

      string xmlBestand = BucBeheerOpmaken.VraagXmlNaam(this, ProjectResources.BRB0551, true);
      if (xmlBestand == null || xmlBestand.Length == 0)
      {
        return;
      }

      using (new BZandloper())
      {
        if (_ListView.SelectedItems.Count > 0)
        {
          _ListView.SelectedItems.Clear();
        }

        if (SjabloonBeheer == ESjabloonBeheer.ProgrammaModel)
        {
          m_OpmaakUi.ConversieVanXml(this, xmlBestand);
        }
        else
        {
          var xmlLezer = new BMeetstaatXml(this, xmlBestand);
          if (this.SjabloonBeheer == ESjabloonBeheer.AlgMeetstaatModel)
          {
            xmlLezer.LeesXml(m_AlgMeetstaatModelVzl);
          }
          else if (SjabloonBeheer == ESjabloonBeheer.DocMeetstaatModel)
          {
            xmlLezer.LeesXml(m_DocMeetstaatModelVzl);
          }
        }

        Verversen(BClient.EBeheerVerversen.Alles);
      }
    }

    /// <summary>
    /// The cm knippen_ click.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void CmKnippen_Click(object sender, EventArgs e)
    {
      // Cutting in a general view takes every selected model. In a document view it takes only
      // models held by a writable document store, so general rows stay. If the resulting list is
      // empty, nothing is written to the clipboard.
      _telemetryClient.TrackMenuItem("BucBeheerModellen.cmKnippen_Click");

      if (!IsGeautoriseerd(true))
      {
        return;
      }

      if (SjabloonBeheer != ESjabloonBeheer.ProgrammaModel)
      {
        var list = _ListView.SelectedItems;
        var count = list.Count;
        if (count == 0)
        {
          return;
        }

        using (new BZandloper())
        {
          var modellen = new List<BMeetstaatModel>(count);
          foreach (ListViewItem item in list)
          {
            if (!(item.Tag is BMeetstaatModel mdl))
            {
              continue;
            }

            if (SjabloonBeheer == ESjabloonBeheer.AlgMeetstaatModel || !m_AlleenLezen && m_DocMeetstaatModelVzl != null && m_DocMeetstaatModelVzl.HeeftModel(mdl))
            {
              modellen.Add(mdl);
            }
          }


          SlcKopierenNaarClipboard(modellen, true);
        }
      }
    }

    /// <summary>
    /// The cm kopieren_ click.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void CmKopieren_Click(object sender, EventArgs e)
    {
      // Copying needs no permission and takes every selected meetstaat model, general or document.
      _telemetryClient.TrackMenuItem("BucBeheerModellen.cmKopieren_Click");

      if (SjabloonBeheer != ESjabloonBeheer.ProgrammaModel)
      {
        var list = _ListView.SelectedItems;
        var count = list.Count;
        if (count == 0)
        {
          return;
        }


        using (new BZandloper())
        {
          var modellen = new List<BMeetstaatModel>(count);
          foreach (ListViewItem item in list)
          {
            if (item.Tag is BMeetstaatModel mdl)
            {
              modellen.Add(mdl);
            }
          }

          SlcKopierenNaarClipboard(modellen, false);
        }
      }
    }

    /// <summary>
    /// The cm nieuw_ click.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void CmNieuw_Click(object sender, EventArgs e)
    {
      // A fresh, empty model is edited in the dialog with the new-model flag set. An accepted
      // dialog refreshes the mode's list.
      _telemetryClient.TrackMenuItem("BucBeheerModellen.cmNieuw_Click");

      if (!IsGeautoriseerd(true))
      {
        return;
      }

      if (SjabloonBeheer != ESjabloonBeheer.ProgrammaModel)
      {
        BMeetstaatModel mdlNieuw = new BMeetstaatModel();
        BSjabloonMdlDlg sjabloonMdlDlg;
        if (SjabloonBeheer == ESjabloonBeheer.AlgMeetstaatModel)
        {
          sjabloonMdlDlg = new BSjabloonMdlDlg(m_AlgMeetstaatModelVzl, mdlNieuw, true);
        }
        else
        {
          sjabloonMdlDlg = new BSjabloonMdlDlg(m_DocMeetstaatModelVzl, mdlNieuw, true);
        }

        if (sjabloonMdlDlg.ShowDialog() == DialogResult.OK)
        {
          if (SjabloonBeheer == ESjabloonBeheer.AlgMeetstaatModel)
          {
            VerversenAlgemeneMeetstaatModellen();
          }
          else
          {
            VerversenDocumentMeetstaatModellen(false);
          }
        }

        sjabloonMdlDlg.Dispose();
      }
    }

    /// <summary>
    /// The cm openen_ click.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void CmOpenen_Click(object sender, EventArgs e)
    {
      _telemetryClient.TrackMenuItem("BucBeheerModellen.cmOpenen_Click");

      // Opening goes through the base list's default-action delegate and does nothing while that
      // delegate is unassigned.
      m_ListviewDefaultAktieDlgte?.Invoke(sender, e);
    }

    /// <summary>
    /// The cm plakken_ click.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void CmPlakken_Click(object sender, EventArgs e)
    {
      // Pasting needs permission and a writable control. The clipboard is read only in the
      // BMeetstaatModel format, and empty or missing content ends here. The parsed models are
      // written into the active store between the refresh register and execute calls.
      _telemetryClient.TrackMenuItem("BucBeheerModellen.cmPlakken_Click");

      if (!IsGeautoriseerd(true))
      {
        return;
      }

      if (m_AlleenLezen)
      {
        return;
      }

      using (new BZandloper())
      {
        IMeetstaatModelVzl vzl = GeefActieveMeetstaatModelVzl();
        if (vzl == null)
        {
          return;
        }

        string clipTxt;
        bool isEmpty;
        clipTxt = _clipboardManager.TryLezen<string, BMeetstaatModel>(out isEmpty, false);
        if (isEmpty || string.IsNullOrEmpty(clipTxt))
        {
          return;
        }

        VerversenActieRegistreren();
        BMeetstaatModel.LeesClipboard(new BClipboardLezer(clipTxt), vzl);
        VerversenActieUitvoeren();
      }
    }

    /// <summary>
    /// Maakt meetstaatmodel aan in SQLServer database voor het geselecteerde bestand.
    /// </summary>
    private void Cm_OpaSqlServerMdl_Click(object sender, EventArgs e)
    {
      _telemetryClient.TrackMenuItem("BucBeheerModellen.cm_OpaSqlServerMdl_Click");


      // The current default type is passed along so that OpaSqlServerMdl can restore it
      // afterwards.
      var defaultDbType = ConfiguratieHelper.DefaultDatabaseType;
      var toDatabaseType = BrinkDatabaseType.MicrosoftSqlServer;
      OpaSqlServerMdl(defaultDbType, toDatabaseType);
    }

    private void OpaSqlServerMdl(BrinkDatabaseType defaultDbType, BrinkDatabaseType toSyratorDatabaseType)
    {
      // Program models: their layouts are read from the current layout database, get new ids and
      // are written to a SQL Server layout table under the model's name and kind. General models:
      // their layout templates are loaded from the standard files location if they are missing.
      // They are then written to the SQL Server model store while
      // ConfiguratieHelper.DefaultDatabaseType temporarily holds the target type. The global type
      // is restored after the loop and again in finally, and errors are logged and shown.
      try
      {
        using (new BZandloper())
        {
          IBrinkDatabase localDb = IoC.Resolve<IBrinkDatabaseFactory>(BrinkDatabaseType.MicrosoftSqlServer).CreateBrinkDatabase(null, false);

          // Nothing is copied when no row is focused, even if rows are selected.
          if (_ListView.FocusedItem != null)
          {
            IMeetstaatModelDb meetstaatModelDbTo = _meetstaatModelDbMaker.MaakMeetstaatModelDb(localDb, new AlgemeneDocIdBepaler(), BrinkDatabaseType.MicrosoftSqlServer);
            foreach (ListViewItem li in _ListView.SelectedItems)
            {
              if (this.SjabloonBeheer == ESjabloonBeheer.ProgrammaModel)
              {
                if (li.Tag is BModelInfo mdlInfo)
                {
                  IList<BOpmaakSjabloon> opmaakSjablonen = m_OpmaakUi.GeefTabelOpmaken(mdlInfo._ModelSoort, mdlInfo._ModelNaam);
                  ITabelOpmaakDb opmaakDbFrom = ((BTabelOpmaakUi)m_OpmaakUi).GeefOpmaakDb();


                  TabelOpmaakMSSQLServer tabelOpmaakDbTo = _tabelOpmaakDbMaker.MaakTabelOpmaakDb("STD", false, BrinkDatabaseType.MicrosoftSqlServer) as TabelOpmaakMSSQLServer;
                  if (tabelOpmaakDbTo != null)
                  {
                    tabelOpmaakDbTo.TabelNaam = mdlInfo._ModelNaam;
                    tabelOpmaakDbTo.TabelSoort = mdlInfo._ModelSoort;
                    foreach (BOpmaakSjabloon opm in opmaakSjablonen)
                    {
                      opm.Opmaak = opmaakDbFrom.LeesTabelOpmaak(opm);
                      opm.ZetMutatieStatus(BewaarItemMutatieStatus.Origineel);
                      // zorgt voor aanmaak van een afzonderlijk id
                      opm.ResetId();
                      tabelOpmaakDbTo.SchrijfTabelOpmaak(opm);
                    }
                  }
                }
              }
              else
              {
                if (this.SjabloonBeheer == ESjabloonBeheer.AlgMeetstaatModel)
                {
                  BMeetstaatModel mdl = li.Tag as BMeetstaatModel;
                  if (mdl._OpmaakSjablonen == null)
                  {
                    // A missing standard files location throws ConfigurationErrorsException, which
                    // the catch below logs and shows.
                    var connectionString = _lanraVan.GetLocation(ApplicationLocation.Standaardbestanden) ?? throw new System.Configuration.ConfigurationErrorsException("Location StandaardBestanden is not configured");
                    IBrinkDatabase localDb2 = IoC.Resolve<IBrinkDatabaseFactory>(defaultDbType).CreateLocalDatabase(connectionString);
                    var meetstaatModelDbFrom = _meetstaatModelDbMaker.MaakMeetstaatModelDb(localDb2, new AlgemeneDocIdBepaler(), defaultDbType);
                    meetstaatModelDbFrom.LeesOpmaakSjablonen(mdl, true, false);
                  }

                  // use a temporary meetstaatmodeldb for the conversion
                  ConfiguratieHelper.DefaultDatabaseType = toSyratorDatabaseType;
                  if (mdl != null)
                  {
                    meetstaatModelDbTo.SchrijfMeetstaatModel(mdl, EnumConverter.VanBooleans(true, false, true), -1, false);
                  }
                }
              }
            }
          }

          ConfiguratieHelper.DefaultDatabaseType = defaultDbType;
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        _client.ToonMenuExceptionMelding("Opslaan SqlServer Modellen", ex);
      }
      finally
      {
        ConfiguratieHelper.DefaultDatabaseType = defaultDbType;
      }
    }

    /// <summary>
    /// Maakt meetstaatmodel aan in filebased (FoxPro-) database voor het geselecteerde bestand.
    /// </summary>
    private void Cm_OpaSqlFilebasedMdl_Click(object sender, EventArgs e)
    {
      // Program models: their layouts are copied into a FoxPro layout table at the standard files
      // location. The global default database type is FileBased only while that table store is
      // created, and is then set to MicrosoftSqlServer. Meetstaat views write each selected model
      // to a file-based model store instead. The finally block sets the type to MicrosoftSqlServer
      // and ends the hourglass.
      try
      {
        _telemetryClient.TrackMenuItem("BucBeheerModellen.cm_OpaSqlFoxproMdl_Click");

        if (this.SjabloonBeheer == ESjabloonBeheer.ProgrammaModel)
        {
          foreach (ListViewItem li in _ListView.SelectedItems)
          {
            if (li.Tag is BModelInfo mdlInfo)
            {
              IList<BOpmaakSjabloon> opmaakSjablonen = m_OpmaakUi.GeefTabelOpmaken(mdlInfo._ModelSoort, mdlInfo._ModelNaam);
              ITabelOpmaakDb opmaakDbFrom = ((BTabelOpmaakUi)m_OpmaakUi).GeefOpmaakDb();


              var location = _lanraVan.GetLocation(ApplicationLocation.Standaardbestanden) ?? string.Empty;
              ConfiguratieHelper.DefaultDatabaseType = BrinkDatabaseType.FileBased;
              ITabelOpmaakDb tabelOpmaakDb = _tabelOpmaakDbMaker.MaakTabelOpmaakDb(location, false, BrinkDatabaseType.FileBased);
              ConfiguratieHelper.DefaultDatabaseType = BrinkDatabaseType.MicrosoftSqlServer;
              TabelOpmaakFoxPro tabelOpmaakDbFt = tabelOpmaakDb as TabelOpmaakFoxPro;
              if (tabelOpmaakDbFt != null)
              {
                tabelOpmaakDbFt.TabelNaam = mdlInfo._ModelNaam;
                tabelOpmaakDbFt.TabelSoort = mdlInfo._ModelSoort;
                foreach (BOpmaakSjabloon opm in opmaakSjablonen)
                {
                  opm.Opmaak = opmaakDbFrom.LeesTabelOpmaak(opm);
                  opm.ZetMutatieStatus(BewaarItemMutatieStatus.Origineel);
                  // zorgt voor aanmaak van een afzonderlijk id
                  opm.ResetId();
                  tabelOpmaakDbFt.SchrijfTabelOpmaak(opm);
                }
              }
            }
          }
        }
        else
        {
          if (_ListView.SelectedItems.Count < 1)
          {
            return;
          }
          using (new BZandloper())
          {
            var meetstaatModelDbTo = _meetstaatModelDbMaker.MaakMeetstaatModelDb(BrinkDatabaseType.FileBased);
            if (meetstaatModelDbTo != null)
            {
              foreach (ListViewItem li in _ListView.SelectedItems)
              {
                BMeetstaatModel mdl = li.Tag as BMeetstaatModel;

                meetstaatModelDbTo.SchrijfMeetstaatModelNaarFileBased(mdl);
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        _client.ToonMenuExceptionMelding("Opslaan als document georiënteerde modellen", ex);
      }
      finally
      {
        ConfiguratieHelper.DefaultDatabaseType = BrinkDatabaseType.MicrosoftSqlServer;
        BZandloper.Einde();
      }
    }

    private void Cm_OpaSqlXmlMdl_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The standaard model_ click.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void StandaardModel_Click(object sender, EventArgs e)
    {
      // With at most one selected row, the focused meetstaat model becomes the standard model and
      // is saved in the user settings. The check mark then moves: the first row showing it in the
      // status column (3 in general views, 5 otherwise) is cleared, and the focused row gets it.
      _telemetryClient.TrackMenuItem("BucBeheerModellen.cmStandaardModel_Click");

      if (_ListView.SelectedItems.Count > 1)
      {
        return;
      }

      var li = _ListView.FocusedItem;
      if (li != null)
      {
        if (li.Tag is BMeetstaatModel mdl)
        {
          m_StandaardModel = mdl._Naam;
          _lanraVan.Meetstaat.StandaardModel.SetValue(m_StandaardModel, "User");

          int kolInx = SjabloonBeheer == ESjabloonBeheer.AlgMeetstaatModel ? 3 : 5;
          foreach (ListViewItem li2 in _ListView.Items)
          {
            if (li2.SubItems[kolInx].Text == BStatics.VinkTeken)
            {
              li2.SubItems[kolInx].Text = string.Empty;
              break;
            }
          }

          li.SubItems[kolInx].Text = BStatics.VinkTeken;
        }
      }
    }

    /// <summary>
    /// The cm sync mts mdl algm_ click.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void cmSyncMtsMdlAlgm_Click(object sender, EventArgs e)
    {
      // After a Yes/No question, replaces each selected document model with the general model of
      // the same name. The general model is first copied with the document model's id and status
      // and matched against the document model under vergelijkMode. Only a Gelijk result is
      // written. Logbook entries added during the run trigger a message.
      _telemetryClient.TrackMenuItem("BucBeheerModellen.cmSyncMtsMdlAlgm_Click");

      var list = _ListView.SelectedItems;
      var count = list.Count;
      var document = m_DocMeetstaatModelVzl._MeetstaatDocument;
      // Runs only in a document view that has both stores, a document and a non-empty selection.
      if (count == 0 || (SjabloonBeheer != ESjabloonBeheer.DocMeetstaatModel) || document == null || m_DocMeetstaatModelVzl == null || m_AlgMeetstaatModelVzl == null)
      {
        return;
      }

      if (
        MessageBox.Show(string.Format(ProjectResources.BRB0552, document._DocumentSoortLidwoord), _lanraVan.GeefApplicatieNaam(), MessageBoxButtons.YesNo) != DialogResult.Yes)
      {
        return;
      }

      var aant = _logboek.Aantal;
      using (new BZandloper())
      {
        _logboek.Document = m_Document;
        _logboek.ContextView = EViewKey.Meetstaat;

        BMeetstaatModel.EMatch match = BMeetstaatModel.EMatch.Gelijk;
        BMeetstaatModel.EMatch vergelijkMode = BMeetstaatModel.EMatch.SluitStVw | BMeetstaatModel.EMatch.SluitOpSl;

        bool wijzig = false;

        foreach (ListViewItem item in list)
        {
          if (!(item.Tag is BMeetstaatModel mdlD))
          {
            continue;
          }

          var inxM = m_AlgMeetstaatModelVzl.ZoekIdent(mdlD._Naam);
          if (inxM >= 0)
          {
            var mdlM = m_AlgMeetstaatModelVzl.GeefMeetstaatModel(inxM);
            var mdlMtmp = new BMeetstaatModel(mdlD._ModelId, mdlM, mdlD._MutatieStatus, null);
            var matc = mdlD.MatchModel(mdlMtmp, vergelijkMode, true);
            if (matc == BMeetstaatModel.EMatch.Gelijk)
            {
              m_DocMeetstaatModelVzl.SchrijfMeetstaatModel(mdlMtmp, EnumConverter.VanBooleans(false, false, false), item.Index, false);
              wijzig = true;
            }

            match |= matc;
          }
        }

        if (wijzig)
        {
          VerversenDocumentMeetstaatModellen(false);
        }
      }

      if (aant < _logboek.Aantal)
      {
        ToonMeldingStr(ProjectResources.BRB0526);
      }
      _logboek.Document = null;
      _logboek.ContextView = EViewKey.Geen;
    }

    /// <summary>
    /// The cm verw ongebruikt_ click.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void CmVerwOngebruikt_Click(object sender, EventArgs e)
    {
      // Counts the document models with zero uses for the question, using the singular text when
      // there is one. It then deletes them back to front, so a removal does not shift the indices
      // still to be visited. A model the store refuses to delete is reported by name.
      _telemetryClient.TrackMenuItem("BucBeheerModellen.cmVerwOngebruikt_Click");

      if (!IsGeautoriseerd(true))
      {
        return;
      }

      var aant = 0;
      for (var i = 0; i < m_DocMeetstaatModelVzl.Aantal(); i++)
      {
        var mdl = m_DocMeetstaatModelVzl.GeefMeetstaatModel(i);
        if (BepaalAantalInDocument(mdl) == 0)
        {
          aant += 1;
        }
      }

      if (aant > 0)
      {
        if (MessageBox.Show(string.Format(aant == 1 ? ProjectResources.BRB0553 : ProjectResources.BRB0554, aant), _lanraVan.GeefApplicatieNaam(), MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
          VerversenActieRegistreren();
          // Example: with three models where 0 and 2 are unused, index 2 is removed first and
          // index 0 next, so index 1 keeps its place during the loop.
          for (var i = m_DocMeetstaatModelVzl.Aantal() - 1; i >= 0; i -= 1)
          {
            var mdl = m_DocMeetstaatModelVzl.GeefMeetstaatModel(i);
            if (BepaalAantalInDocument(mdl) == 0 && !m_DocMeetstaatModelVzl.VerwijderMeetstaatModel(mdl))
            {
              MessageBox.Show(string.Format(ProjectResources.BRB0555, mdl._Naam), _lanraVan.GeefApplicatieNaam());
            }
          }

          VerversenActieUitvoeren();
        }
      }
    }

    /// <summary>
    /// The cm verwijderen_ click.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void CmVerwijderen_Click(object sender, EventArgs e)
    {
      // One question covers all selected rows and names the focused one. In a general view, each
      // model is removed from the general store. The list is refreshed once at the end, and focus
      // goes back to the old index.
      _telemetryClient.TrackMenuItem("BucBeheerModellen.cmVerwijderen_Click");

      if (!IsGeautoriseerd(true))
      {
        return;
      }

      if (SjabloonBeheer != ESjabloonBeheer.ProgrammaModel)
      {
        var aantalGeselecteerd = _ListView.SelectedItems.Count;
        var naamEersteSelected = _ListView.FocusedItem?.Text;
        if (aantalGeselecteerd < 1)
        {
          return;
        }

        string queryTitel = string.Format(aantalGeselecteerd == 1 ? ProjectResources.BRB0557 : ProjectResources.BRB0558, aantalGeselecteerd);
        string verwijderTekst = string.Format(ProjectResources.BRB0556, naamEersteSelected);
        var knoppen = MessageBoxButtons.YesNo;
        const MessageBoxDefaultButton DEFAULT_BUTTON = MessageBoxDefaultButton.Button1;
        const MessageBoxIcon ICON = MessageBoxIcon.Question;

        var result = MessageBox.Show(this, queryTitel, verwijderTekst, knoppen, ICON, DEFAULT_BUTTON);

        if (result == DialogResult.Yes)
        {
          using (new BZandloper())
          {
            var actIdx = GeefActieveIndex();
            foreach (ListViewItem item in _ListView.SelectedItems)
            {
              if (!(item.Tag is BMeetstaatModel mdl))
              {
                continue;
              }

              if (SjabloonBeheer == ESjabloonBeheer.AlgMeetstaatModel)
              {
                VerversenActieRegistreren();
                m_AlgMeetstaatModelVzl.VerwijderMeetstaatModel(mdl);
              }
              else
              {
                // A refused delete builds a warning. It adds the use count from column 3 (the
                // singular text for "1") and a note when column 4 marks the row as a general
                // model.
                if (!m_DocMeetstaatModelVzl.VerwijderMeetstaatModel(mdl))
                {
                  var mld = new System.Text.StringBuilder();
                  mld.Append(string.Format(ProjectResources.BRB0559, mdl._Naam));
                  var txt = item.SubItems[3].Text;
                  if (txt.Length != 0)
                  {
                    if (txt == "1")
                    {
                      mld.Append(ProjectResources.BRB0560);
                    }
                    else
                    {
                      mld.Append(string.Format(ProjectResources.BRB0561, txt));
                    }
                  }

                  txt = item.SubItems[4].Text;
                  if (txt.Length != 0)
                  {
                    mld.Append(ProjectResources.BRB0562);
                  }

                  MessageBox.Show(this, mld.ToString(), ProjectResources.BRB0563, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
              }

              _bucStatusbar.StatusbarMsg(string.Format(ProjectResources.BRB0564, mdl._Naam));
            }

            VerversenActieUitvoeren();
            _bucStatusbar.StatusbarMsg(string.Empty);
            SetActieveIndex(actIdx);
          }
        }
      }
    }

    /// <summary>
    /// The cm verversen_ click.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void CmVerversen_Click(object sender, EventArgs e)
    {
      // The Verversen option is only offered in document views, so it always refreshes the
      // document list.
      _telemetryClient.TrackMenuItem("BucBeheerModellen.cmVerversen_Click");

      using (new BZandloper())
      {
        VerversenDocumentMeetstaatModellen(false);
      }
    }

    private void VerversenActieRegistreren()
    {

      // Called before a store edit. In a general view it sets m_AlgVzlGewijzigdOp to the current
      // time; other views keep their time.
      if (SjabloonBeheer == ESjabloonBeheer.AlgMeetstaatModel)
      {
        this.m_AlgVzlGewijzigdOp = DateTime.Now;
      }
    }

    private void VerversenActieUitvoeren()
    {
      // Called after a store edit. It refreshes the mode's list and then the layout panel, under
      // one hourglass.
      using (new BZandloper())
      {
        if (SjabloonBeheer == ESjabloonBeheer.AlgMeetstaatModel)
        {
          VerversenAlgemeneMeetstaatModellen();
        }
        else if (SjabloonBeheer == ESjabloonBeheer.DocMeetstaatModel)
        {
          VerversenDocumentMeetstaatModellen(false);
        }

        VerversLijsten();
      }
    }

    /// <summary>
    /// Verversen en opnieuw opmaken.
    /// </summary>
    private void VerversLijsten()
    {
      // With a selection, the layout panel is refreshed and pointed at the focused model. An empty
      // list clears the layout list instead. Rows without a selection leave the panel as it is.
      if (_ListView.Items.Count > 0)
      {
        if (_ListView.SelectedItems.Count > 0)
        {
          m_BucOpmaken.OpmaakUiVerversen();

          switch (SjabloonBeheer)
          {
            case ESjabloonBeheer.ProgrammaModel:
              ToonProgrammaModelOpmaken(true);
              break;
            case ESjabloonBeheer.AlgMeetstaatModel:
            case ESjabloonBeheer.DocMeetstaatModel:
              ToonMeetstaatModelOpmaken();
              break;
          }
        }
      }
      else
      {
        if (this.m_BucOpmaken != null && this.m_BucOpmaken._ListView != null && this.m_BucOpmaken._ListView.Items != null)
        {
          this.m_BucOpmaken._ListView.Items.Clear();
        }
      }
    }

    /// <summary>
    /// The cm popup_ popup closed.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void cmPopup_PopupClosed(object sender, EventArgs e)
    {
      // After the menu closes, every disabled tool is enabled again with its visibility kept. The
      // next popup therefore starts with everything enabled before CmPopup_Popup applies its
      // letters.
      foreach (ToolBase tool in (sender as UltraToolbarsManager).Tools)
      {
        if (!tool.EnabledResolved)
        {
          tool.ZetMenuoptieAanUit(tool.VisibleResolved, true);
        }
      }
    }

    /// <summary>
    /// The cm popup_ popup.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void CmPopup_Popup(object sender, EventArgs e)
    {
      // Picks a string of tag letters and a target state: eindig true enables the matching tools,
      // false disables them. Later checks override earlier ones. For example, a document view with
      // several rows selected uses "HS", but missing permission replaces that with
      // SYMBOLEN_ALG_BCM_EMPTY. Letters that no tool carries, such as A and C, match nothing.
      const string SYMBOLEN_ALG_MTS_ALL = "ONRHXKPVIECSGAMDLW";
      const string SYMBOLEN_ALG_MTS_NEW = "ORHXKVELW";
      const string SYMBOLEN_DOC_MTS_DOC = "HXVADL";
      const string SYMBOLEN_ALG_MTS_EMPTY = "OHRXKVEADLW";
      const string SYMBOLEN_ALG_BCM_ALL = "NHXPVICGMD";
      const string SYMBOLEN_ALG_BCM_EMPTY = "ONHXKPVICGMDW";
      const string SYMBOLEN_ALG_BCM_STA = "NHXPVICGMDA";
      var eindig = true;
      var symbolen = SYMBOLEN_ALG_MTS_ALL;
      ListViewItem li = _ListView.FocusedItem;
      BMeetstaatModel mdl = null;
      if (li != null)
      {
        mdl = li.Tag as BMeetstaatModel;
      }

      if (m_AlleenLezen)
      {
        eindig = false;
        if (li != null)
        {
          symbolen = SYMBOLEN_ALG_BCM_ALL;
          if (!this.IsDocMeetstaatModel(mdl))
          {
            symbolen = SYMBOLEN_ALG_BCM_STA;
          }
        }
        else
        {
          symbolen = SYMBOLEN_ALG_BCM_EMPTY;
        }
      }
      else if (this.SjabloonBeheer == ESjabloonBeheer.AlgMeetstaatModel)
      {
        // A general view without a focused row disables O, R, H, X, K, V, E, L and W, leaving new,
        // paste and import among the usable options.
        if (li == null)
        {
          eindig = false;
          symbolen = SYMBOLEN_ALG_MTS_NEW;
        }

        if (!IsGeautoriseerd(false))
        {
          eindig = false;
          symbolen = SYMBOLEN_ALG_BCM_EMPTY;
        }
      }
      else if (this.SjabloonBeheer == ESjabloonBeheer.DocMeetstaatModel)
      {
        // A general model shown in a document view disables H, X, V and L, so it cannot be
        // renamed, cut or deleted there.
        if (li != null)
        {
          if (!this.IsDocMeetstaatModel(mdl))
          {
            eindig = false;
            symbolen = SYMBOLEN_DOC_MTS_DOC;
          }
        }
        else
        {
          eindig = false;
          symbolen = SYMBOLEN_ALG_MTS_EMPTY;
        }

        if (this._ListView.SelectedItems.Count > 1)
        {
          eindig = false;
          symbolen = "HS";
        }

        if (!IsGeautoriseerd(false))
        {
          eindig = false;
          symbolen = SYMBOLEN_ALG_BCM_EMPTY;
        }
      }
      else if (this.SjabloonBeheer == ESjabloonBeheer.ProgrammaModel)
      {
        if (!IsGeautoriseerd(false))
        {
          eindig = false;
          symbolen = "IC";
        }
      }

      // Only tools whose enabled state differs from the target are changed.
      foreach (ToolBase tool in(sender as UltraToolbarsManager).Tools)
      {
        if (tool.Tag != null && symbolen.IndexOf(tool.Tag.ToString()) >= 0 && tool.EnabledResolved != eindig)
        {
          tool.ZetMenuoptieAanUit(tool.VisibleResolved, eindig);
        }
      }
    }

    /// <summary>
    /// The on load.
    /// </summary>
    /// <param name="e">
    /// The e.
    /// </param>
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      // In designer mode the method stops before settings or stores are read. Otherwise the window
      // state is loaded before the first full refresh.
      if (this.IsInDesignMode())
      {
        return;
      }

      LeesVensterStatus();
      Verversen(BClient.EBeheerVerversen.Alles);
    }

    /// <summary>
    /// The on visible changed.
    /// </summary>
    /// <param name="e">
    /// The e.
    /// </param>
    protected override void OnVisibleChanged(EventArgs e)
    {
      base.OnVisibleChanged(e);

      // Becoming visible shows the layout panel. A general view may also force a full refresh
      // under the condition below.
      if (this.Visible)
      {
        m_BucOpmaken.Visible = true;
        if (SjabloonBeheer == ESjabloonBeheer.AlgMeetstaatModel)
        {
          // Seconds is the seconds component of the TimeSpan (0–59), not the total elapsed time.
          // A list shown before its first refresh has no store yet: the refresh makes it.
          if (m_AlgMeetstaatModelVzl == null || (DateTime.Now - m_AlgMeetstaatModelVzl.GewijzigdOp()).Seconds > 3)
          {
            ForceerVerversen();
          }
        }
      }
    }

    /// <summary>
    /// The maak opmaken.
    /// </summary>
    private void MaakOpmaken()
    {
      // Adds the splitter and the layout panel, both docked at the bottom, and takes the program
      // model list from the client. Ascending sort uses ListViewItemComparer, and the selection
      // handler keeps the layout panel in step with the focused row.
      m_Splitter = new Splitter();
      m_Splitter.Dock = DockStyle.Bottom;
      this.Controls.Add(m_Splitter);
      m_Splitter.MouseUp += Splitter_MouseUp;
      m_Splitter.MouseDown += Splitter_MouseDown;
      m_Splitter.Move += Splitter_Move;

      m_BucOpmaken = new BucBeheerOpmaken(this, string.Empty, string.Empty, SjabloonBeheer, m_AlleenLezen);
      m_BucOpmaken.Dock = DockStyle.Bottom;

      m_ProgrammaModellen = _client.ModellenLijst;

      _ListView.Sorting = SortOrder.Ascending;
      _ListView.SelectedIndexChanged += ListView_SelectedIndexChanged;
      _Comparer = ListViewItemComparer;
    }

    /// <summary>
    /// The on size changed.
    /// </summary>
    /// <param name="e">
    /// The e.
    /// </param>
    protected override void OnSizeChanged(EventArgs e)
    {
      // Unless the form is minimised, resizes the layout panel. Above 80% of this control's height
      // it is halved; otherwise it gets m_OpmHoogFakt of the height. Example with Height 800: a
      // 700 panel exceeds 640 and becomes 400, and a 300 panel with factor 0.5 also becomes 400.
      // Non-document views then reload the saved state, which sets the panel height from settings
      // again.
      base.OnSizeChanged(e);
      var frm = FindForm();
      if (frm != null && frm.WindowState != FormWindowState.Minimized)
      {
        if (m_BucOpmaken != null && m_BucOpmaken._ListView.Visible)
        {
          if (m_BucOpmaken.Height > Height * 0.8)
          {
            m_BucOpmaken.Height = Height / 2;
          }
          else
          {
            m_BucOpmaken.Height = (int)(m_OpmHoogFakt * Height);
          }
        }

        if (SjabloonBeheer != ESjabloonBeheer.DocMeetstaatModel)
        {
          LeesVensterStatus();
        }
      }
    }

    private void Rapportform_Closed(object sender, EventArgs e)
    {
      // Clearing the reference makes Rapporteren build a new window next time.
      m_Rapportform = null;
    }

    /// <summary>
    /// The list view_ selected index changed.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void ListView_SelectedIndexChanged(object sender, EventArgs e)
    {
      // A selection change refreshes the layout panel without forcing a reload.
      switch (SjabloonBeheer)
      {
        case ESjabloonBeheer.ProgrammaModel:
          ToonProgrammaModelOpmaken(false);
          break;
        case ESjabloonBeheer.AlgMeetstaatModel:
        case ESjabloonBeheer.DocMeetstaatModel:
          ToonMeetstaatModelOpmaken();
          break;
      }
    }

    /// <summary>
    /// The splitter_ mouse up.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void Splitter_MouseUp(object sender, MouseEventArgs e)
    {
      // An up that follows a down arms the next Move to record the split; any other up resets the
      // state to idle.
      if (m_SplitterMoveAktie == 1)
      {
        m_SplitterMoveAktie = 2;
      }
      else
      {
        m_SplitterMoveAktie = 0;
      }
    }

    /// <summary>
    /// The splitter_ mouse down.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void Splitter_MouseDown(object sender, MouseEventArgs e)
    {
      // Marks the start of a possible drag.
      m_SplitterMoveAktie = 1;
    }

    /// <summary>
    /// The splitter_ move.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void Splitter_Move(object sender, EventArgs e)
    {
      // Records the layout panel's share of the height, floored at 0.25: 200 of 1000 gives 0.2,
      // which becomes 0.25. It then recomputes the window state. Every Move resets the state to
      // idle, so a Move before the MouseUp records nothing.
      if (m_SplitterMoveAktie == 2)
      {
        if (m_BucOpmaken.Visible)
        {
          if (Height > 0)
          {
            m_OpmHoogFakt = m_BucOpmaken.Height / (double)Height;
            if (m_OpmHoogFakt < 0.25)
            {
              m_OpmHoogFakt = 0.25;
            }

            BepaalVensterStatus();
          }
        }
      }

      m_SplitterMoveAktie = 0;
    }

    /// <summary>
    /// The m_ toolbars manager_ before tool dropdown.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void m_ToolbarsManager_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
    {
      // Opening the popup runs the enable logic; closing it (below) restores all tools.
      CmPopup_Popup(sender, e);
    }

    /// <summary>
    /// The m_ toolbars manager_ after_close up.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void m_ToolbarsManager_AfterToolCloseup(object sender, ToolDropdownEventArgs e)
    {
      cmPopup_PopupClosed(sender, e);
    }

    /// <summary>
    /// The toolbars manager_ tool click.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
    {
      // Dispatches on the tool key. Top-level tools and popup entries carry the same keys, so both
      // land here.
      switch (e.Tool.Key)
      {
        case CMNU_OPENEN: // "Openen":
          CmOpenen_Click(sender, e);
          break;
        case CMNU_NIEUW: // "Nieuw":
          CmNieuw_Click(sender, e);
          break;
        case CMNU_RAPPORTAGE: // "Rapportage":
          cmRapport_Click(sender, e);
          break;
        case CMNU_HERNOEMEN: // "Hernoemen":
          CmHernoemen_Click(sender, e);
          break;
        case CMNU_KNIPPEN: // "Knippen":
          CmKnippen_Click(sender, e);
          break;
        case CMNU_KOPIEREN: // "Kopiëren":
          CmKopieren_Click(sender, e);
          break;
        case CMNU_PLAKKEN: // "Plakken":
          CmPlakken_Click(sender, e);
          break;
        case CMNU_VERWIJDEREN: // "Verwijderen":
          CmVerwijderen_Click(sender, e);
          break;
        case CMNU_IMPORTEREN: // "Importeren":
          CmImportXml_Click(sender, e);
          break;
        case CMNU_EXPORTEREN: // "Exporteren":
          CmExportXml_Click(sender, e);
          break;
        case CMNU_ALS_STANDAARDMODEL_INSTELLEN: // "Als standaardmodel instellen":
          StandaardModel_Click(sender, e);
          break;
        case CMNU_VERWIJDER_ONGEBRUIKTE_MODELLEN: // "Verwijder ongebruikte modellen":
          CmVerwOngebruikt_Click(sender, e);
          break;
        case CMNU_OVERNEMEN_VAN_ALGEMENE_MODELLEN: // "Overnemen van algemene modellen":
          CmImportMtsMdlAlgm_Click(sender, e);
          break;
        case CMNU_MODEL_VERALGEMENISEREN: // "Model veralgemeniseren":
          CmExportMtsMdlAlgm_Click(sender, e);
          break;
        case CMNU_DEFINITIE_VAN_ALGEMEEN_MODEL_OVERNEMEN: // "Definitie van algemeen model overnemen":
          cmSyncMtsMdlAlgm_Click(sender, e);
          break;
        case CMNU_VERVERSEN: // "Verversen":
          CmVerversen_Click(sender, e);
          break;
        case CMNU_OPSLAAN_ALS_DBASE_MODEL:
          Cm_OpaSqlFilebasedMdl_Click(sender, e);
          break;
        case CMNU_OPSLAAN_ALS_SQL_MODEL:
          Cm_OpaSqlServerMdl_Click(sender, e);
          break;
      }
    }
    #endregion Methods

    /// <summary>
    /// Designer-built setup. It creates one root tool per menu constant and a popup menu holding
    /// entries with the same keys. It sets images and shortcuts (F9 new, F11 delete, F2 rename,
    /// Ctrl+X/C/V, F5 refresh) and puts group separators before rename, import, standard model and
    /// both save-as options. It also sets up the four dock areas and hooks the dropdown, closeup
    /// and click handlers. The keys have to stay equal to the constants used in
    /// InitialiseerPopupMenu.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      var cmNieuw = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_NIEUW);
      var appearance1 = new Infragistics.Win.Appearance();
      var appearance2 = new Infragistics.Win.Appearance();
      var cmVerwijderen = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_VERWIJDEREN);
      var appearance3 = new Infragistics.Win.Appearance();
      var appearance4 = new Infragistics.Win.Appearance();

      var popupTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Modellen beheer popup menu");
      var popupOpenen = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_OPENEN);
      var popupNieuw = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_NIEUW);
      var popupRapport = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_RAPPORTAGE);
      var popupHernoemen = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_HERNOEMEN);
      var popupKnippen = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_KNIPPEN);
      var popupKopieren = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_KOPIEREN);
      var popupPlakken = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_PLAKKEN);
      var popupVerwijderen = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_VERWIJDEREN);
      var popupImportXml = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_IMPORTEREN);
      var popupExportXml = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_EXPORTEREN);
      var popupStdMod = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_ALS_STANDAARDMODEL_INSTELLEN);
      var popupVerwOngebruikt = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_VERWIJDER_ONGEBRUIKTE_MODELLEN);
      var popupImpMtsMdlAlg = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_OVERNEMEN_VAN_ALGEMENE_MODELLEN);
      var popupExpMtsMdlAlg = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_MODEL_VERALGEMENISEREN);
      var popupSyncMtsMdlAlg = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_DEFINITIE_VAN_ALGEMEEN_MODEL_OVERNEMEN);
      var popupVerversen = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_VERVERSEN);
      var popupOpaSqlFilebasedMdl = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_OPSLAAN_ALS_DBASE_MODEL);
      var popupOpaSqlServerMdl = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_OPSLAAN_ALS_SQL_MODEL);

      var cmOpenen = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_OPENEN);
      var appearance5 = new Infragistics.Win.Appearance();
      var appearance6 = new Infragistics.Win.Appearance();
      var cmRapport = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_RAPPORTAGE);
      var cmHernoemen = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_HERNOEMEN);
      var cmKnippen = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_KNIPPEN);
      var appearance7 = new Infragistics.Win.Appearance();
      var appearance8 = new Infragistics.Win.Appearance();
      var cmKopieren = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_KOPIEREN);
      var appearance9 = new Infragistics.Win.Appearance();
      var appearance10 = new Infragistics.Win.Appearance();
      var cmPlakken = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_PLAKKEN);
      var appearance11 = new Infragistics.Win.Appearance();
      var appearance12 = new Infragistics.Win.Appearance();
      var cmImportXml = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_IMPORTEREN);
      var cmExportXml = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_EXPORTEREN);
      var cmStdMod = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_ALS_STANDAARDMODEL_INSTELLEN);
      var cmVerwOngebruikt = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_VERWIJDER_ONGEBRUIKTE_MODELLEN);
      var cmImpMtsMdlAlg = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_OVERNEMEN_VAN_ALGEMENE_MODELLEN);
      var cmExpMtsMdlAlg = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_MODEL_VERALGEMENISEREN);
      var cmSyncMtsMdlAlg = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_DEFINITIE_VAN_ALGEMEEN_MODEL_OVERNEMEN);
      var cmVerversen = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_VERVERSEN);
      var cmOpaSqlFilebasedMdl = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_OPSLAAN_ALS_DBASE_MODEL);
      var cmOpaSqlServerMdl = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_OPSLAAN_ALS_SQL_MODEL);
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(BucBeheerModellen));

      m_ToolbarsManager = new UltraToolbarsManager(components);
      _BucGrid_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      _BucGrid_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      _BucGrid_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      _BucGrid_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      ((System.ComponentModel.ISupportInitialize) (m_ToolbarsManager)).BeginInit();
      SuspendLayout();
      // 
      // m_ToolbarsManager
      // 
      m_ToolbarsManager.DesignerFlags = 1;
      m_ToolbarsManager.DockWithinContainer = this;
      m_ToolbarsManager.MdiMergeable = false;
      m_ToolbarsManager.ShowFullMenusDelay = 500;
      appearance1.Image = Properties.Resources.Nieuw_32x32;
      resources.ApplyResources(appearance1, "appearance1");
      cmNieuw.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
      appearance2.Image = Properties.Resources.Nieuw_16x16;
      resources.ApplyResources(appearance2, "appearance2");
      cmNieuw.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
      resources.ApplyResources(cmNieuw.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
      cmNieuw.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F9;
      cmNieuw.ForceApplyResources = "SharedPropsInternal";
      appearance3.Image = Properties.Resources.Verwijderen_32x32;
      resources.ApplyResources(appearance3, "appearance3");
      cmVerwijderen.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
      appearance4.Image = Properties.Resources.Verwijderen_16x16;
      resources.ApplyResources(appearance4, "appearance4");
      cmVerwijderen.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
      resources.ApplyResources(cmVerwijderen.SharedPropsInternal, "buttonTool2.SharedPropsInternal");
      cmVerwijderen.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F11;
      cmVerwijderen.ForceApplyResources = "SharedPropsInternal";
      resources.ApplyResources(popupTool.SharedPropsInternal, "popupMenuTool1.SharedPropsInternal");
      popupHernoemen.InstanceProps.IsFirstInGroup = true;
      popupImportXml.InstanceProps.IsFirstInGroup = true;
      popupStdMod.InstanceProps.IsFirstInGroup = true;
      popupOpaSqlFilebasedMdl.InstanceProps.IsFirstInGroup = true;
      popupOpaSqlServerMdl.InstanceProps.IsFirstInGroup = true;
      popupTool.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { popupOpenen, popupNieuw, popupRapport, popupHernoemen, popupKnippen, popupKopieren, popupPlakken, popupVerwijderen, popupImportXml, popupExportXml, popupStdMod, popupVerwOngebruikt, popupImpMtsMdlAlg, popupExpMtsMdlAlg, popupSyncMtsMdlAlg, popupVerversen, popupOpaSqlFilebasedMdl, popupOpaSqlServerMdl });
      popupTool.ForceApplyResources = "SharedPropsInternal";
      appearance5.Image = Properties.Resources.Openen_32x32;
      resources.ApplyResources(appearance5, "appearance5");
      cmOpenen.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
      appearance6.Image = Properties.Resources.Openen_16x16;
      resources.ApplyResources(appearance6, "appearance6");
      cmOpenen.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
      resources.ApplyResources(cmOpenen.SharedPropsInternal, "buttonTool6.SharedPropsInternal");
      cmOpenen.ForceApplyResources = "SharedPropsInternal";
      resources.ApplyResources(cmRapport.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
      cmRapport.ForceApplyResources = "SharedPropsInternal";
      resources.ApplyResources(cmHernoemen.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
      cmHernoemen.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F2;
      cmHernoemen.ForceApplyResources = "SharedPropsInternal";
      appearance7.Image = Properties.Resources.Knippen_32x32;
      resources.ApplyResources(appearance7, "appearance7");
      cmKnippen.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
      appearance8.Image = Properties.Resources.Knippen_16x16;
      resources.ApplyResources(appearance8, "appearance8");
      cmKnippen.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
      resources.ApplyResources(cmKnippen.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
      cmKnippen.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
      cmKnippen.ForceApplyResources = "SharedPropsInternal";
      appearance9.Image = Properties.Resources.Kopieren_32x32;
      resources.ApplyResources(appearance9, "appearance9");
      cmKopieren.SharedPropsInternal.AppearancesLarge.Appearance = appearance9;
      appearance10.Image = Properties.Resources.Kopieren_16x16;
      resources.ApplyResources(appearance10, "appearance10");
      cmKopieren.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
      resources.ApplyResources(cmKopieren.SharedPropsInternal, "buttonTool10.SharedPropsInternal");
      cmKopieren.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
      cmKopieren.ForceApplyResources = "SharedPropsInternal";
      appearance11.Image = Properties.Resources.Plakken_32x32;
      resources.ApplyResources(appearance11, "appearance11");
      cmPlakken.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
      appearance12.Image = Properties.Resources.Plakken_16x16;
      resources.ApplyResources(appearance12, "appearance12");
      cmPlakken.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
      resources.ApplyResources(cmPlakken.SharedPropsInternal, "buttonTool11.SharedPropsInternal");
      cmPlakken.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
      cmPlakken.ForceApplyResources = "SharedPropsInternal";
      resources.ApplyResources(cmImportXml.SharedPropsInternal, "buttonTool12.SharedPropsInternal");
      cmImportXml.ForceApplyResources = "SharedPropsInternal";
      resources.ApplyResources(cmExportXml.SharedPropsInternal, "buttonTool5.SharedPropsInternal");
      cmExportXml.ForceApplyResources = "SharedPropsInternal";
      resources.ApplyResources(cmStdMod.SharedPropsInternal, "buttonTool13.SharedPropsInternal");
      cmStdMod.ForceApplyResources = "SharedPropsInternal";
      resources.ApplyResources(cmVerwOngebruikt.SharedPropsInternal, "buttonTool14.SharedPropsInternal");
      cmVerwOngebruikt.ForceApplyResources = "SharedPropsInternal";
      resources.ApplyResources(cmImpMtsMdlAlg.SharedPropsInternal, "buttonTool15.SharedPropsInternal");
      cmImpMtsMdlAlg.ForceApplyResources = "SharedPropsInternal";
      resources.ApplyResources(cmExpMtsMdlAlg.SharedPropsInternal, "buttonTool16.SharedPropsInternal");
      cmExpMtsMdlAlg.ForceApplyResources = "SharedPropsInternal";
      resources.ApplyResources(cmSyncMtsMdlAlg.SharedPropsInternal, "buttonTool17.SharedPropsInternal");
      cmSyncMtsMdlAlg.ForceApplyResources = "SharedPropsInternal";
      resources.ApplyResources(cmVerversen.SharedPropsInternal, "buttonTool18.SharedPropsInternal");
      cmVerversen.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F5;
      cmVerversen.ForceApplyResources = "SharedPropsInternal";
      resources.ApplyResources(cmOpaSqlFilebasedMdl.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
      cmOpaSqlFilebasedMdl.ForceApplyResources = "SharedPropsInternal";
      resources.ApplyResources(cmOpaSqlServerMdl.SharedPropsInternal, "buttonTool19.SharedPropsInternal");
      cmOpaSqlServerMdl.ForceApplyResources = "SharedPropsInternal";
      m_ToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { cmNieuw, cmVerwijderen, popupTool, cmOpenen, cmRapport, cmHernoemen, cmKnippen, cmKopieren, cmPlakken, cmImportXml, cmExportXml, cmStdMod, cmVerwOngebruikt, cmImpMtsMdlAlg, cmExpMtsMdlAlg, cmSyncMtsMdlAlg, cmVerversen, cmOpaSqlFilebasedMdl, cmOpaSqlServerMdl });
      m_ToolbarsManager.AfterToolCloseup += m_ToolbarsManager_AfterToolCloseup;
      m_ToolbarsManager.BeforeToolDropdown += m_ToolbarsManager_BeforeToolDropdown;
      m_ToolbarsManager.ToolClick += ToolbarsManager_ToolClick;
      // 
      // _BucGrid_Toolbars_Dock_Area_Top
      // 
      resources.ApplyResources(_BucGrid_Toolbars_Dock_Area_Top, "_BucGrid_Toolbars_Dock_Area_Top");
      _BucGrid_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      _BucGrid_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
      _BucGrid_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
      _BucGrid_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
      _BucGrid_Toolbars_Dock_Area_Top.Name = "_BucGrid_Toolbars_Dock_Area_Top";
      _BucGrid_Toolbars_Dock_Area_Top.ToolbarsManager = m_ToolbarsManager;
      // 
      // _BucGrid_Toolbars_Dock_Area_Bottom
      // 
      resources.ApplyResources(_BucGrid_Toolbars_Dock_Area_Bottom, "_BucGrid_Toolbars_Dock_Area_Bottom");
      _BucGrid_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      _BucGrid_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
      _BucGrid_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
      _BucGrid_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
      _BucGrid_Toolbars_Dock_Area_Bottom.Name = "_BucGrid_Toolbars_Dock_Area_Bottom";
      _BucGrid_Toolbars_Dock_Area_Bottom.ToolbarsManager = m_ToolbarsManager;
      // 
      // _BucGrid_Toolbars_Dock_Area_Left
      // 
      resources.ApplyResources(_BucGrid_Toolbars_Dock_Area_Left, "_BucGrid_Toolbars_Dock_Area_Left");
      _BucGrid_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      _BucGrid_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
      _BucGrid_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
      _BucGrid_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
      _BucGrid_Toolbars_Dock_Area_Left.Name = "_BucGrid_Toolbars_Dock_Area_Left";
      _BucGrid_Toolbars_Dock_Area_Left.ToolbarsManager = m_ToolbarsManager;
      // 
      // _BucGrid_Toolbars_Dock_Area_Right
      // 
      resources.ApplyResources(_BucGrid_Toolbars_Dock_Area_Right, "_BucGrid_Toolbars_Dock_Area_Right");
      _BucGrid_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      _BucGrid_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
      _BucGrid_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
      _BucGrid_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
      _BucGrid_Toolbars_Dock_Area_Right.Name = "_BucGrid_Toolbars_Dock_Area_Right";
      _BucGrid_Toolbars_Dock_Area_Right.ToolbarsManager = m_ToolbarsManager;
      // 
      // this
      // 
      resources.ApplyResources(this, "$this");
      Controls.Add(_BucGrid_Toolbars_Dock_Area_Left);
      Controls.Add(_BucGrid_Toolbars_Dock_Area_Right);
      Controls.Add(_BucGrid_Toolbars_Dock_Area_Bottom);
      Controls.Add(_BucGrid_Toolbars_Dock_Area_Top);
      Name = "BucBeheerModellen";
      ((System.ComponentModel.ISupportInitialize) (m_ToolbarsManager)).EndInit();
      ResumeLayout(false);
    }
  }
}
