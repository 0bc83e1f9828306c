/*
 * Hosts one or more data grids inside an MDI child form, each paired with a table and a layout
 * (opmaak) UI, and routes the edit, selection, column, export and layout menu commands to
 * whichever grid is active. The nested BGridsInChild collection holds the grids by view key. Most
 * members reach the active grid through _ActieveGrid, _ActieveTabel and _ActieveOpmaak, which
 * yield null when the active entry is not a grid with layout. Commands that change table data
 * first call BewaarCel to commit the open cell, then wrap the change between
 * GroepOpdrachtenRegistrerenAan and GroepOpdrachtenRegistrerenKlaar so it forms one undo group.
 * The form subscribes to template-change notifications in OnLoad and unsubscribes in OnClosed, and
 * it refreshes the layout combo and status bar panels on enter, leave and deactivate.
 */
using System;
using System.Diagnostics;

namespace TalviNix.UI.Brink
{
  using Infragistics.Win;
  using Infragistics.Win.UltraWinListView;
  using Infragistics.Win.UltraWinToolbars;
  using System.Collections;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.IO;
  using System.Linq;
  using System.Windows.Forms;
  using FarPoint.Win.Spread.CellType;
  using TalviNix.BL.Brink;
  using TalviNix.BL.Brink.Extensions;
  using TalviNix.Configuratie.Enums;
  using TalviNix.Configuratie.Extensions;
  using TalviNix.Data.FoxPro;
  using TalviNix.Interfaces;
  using TalviNix.Interfaces.Extensions;
  using TalviNix.UI.Extensions;
  using LanraVan;
  using Microsoft.Extensions.Logging;
  using IoC = TalviNix.DependencyConfiguration.IoC;

  /// <summary>
  /// The empty virtual hooks (OpmaakWissel, Opslaan, AfsluitenForm, SetFilterMode, NaBewerking,
  /// InitialiseerHoofdMenu, IndelenStatusBar and others) do nothing here. The command handlers call
  /// them at fixed points, so overriding a hook changes behavior without touching the handlers
  /// themselves.
  /// </summary>
  public class BGridChild : BChild, Publishers.ISjabloonGewijzigdSubscriber
  {
    /// <summary>
    /// Field initializers run before the constructor body, so these resolved services are already
    /// available when InitializeComponent and InitStatusBar run.
    /// </summary>
    protected readonly BL.Brink.ILogboek _logboek = IoC.Resolve<BL.Brink.ILogboek>();
    protected readonly BL.Brink.IBAfronden _afronden = IoC.Resolve<BL.Brink.IBAfronden>();
    protected readonly BL.Brink.IBStatics _statics = IoC.Resolve<BL.Brink.IBStatics>();
    protected readonly IBucStatusbar _bucStatusbar = IoC.Resolve<IBucStatusbar>();
    private readonly Publishers.ISjabloonGewijzigdPublisher _sjabloonGewijzigdPublisher = IoC.Resolve<Publishers.ISjabloonGewijzigdPublisher>();
    private readonly Programma.IClipboardManager _clipboardManager = IoC.Resolve<Programma.IClipboardManager>();

    #region instance variables

    /// <summary>
    /// Set only by the first VulOpmakenCombo(combo, ui) call with a non-null combo, which also
    /// hooks its ToolValueChanged to CmInsOpmakenClick. Later calls with a different combo keep
    /// this first one.
    /// </summary>
    protected PopupControlContainerTool m_cbOpmaken;
    /// <summary>
    /// When non-null, VulOpmakenCombo enables or disables this tool from
    /// GeefOpmaakWijzigenAutorisatie. OnOpmaakWijzigen only opens the settings dialog while the
    /// tool resolves as enabled.
    /// </summary>
    protected ToolBase cm_InsOpmaak;
    /// <summary>
    /// Defaults to true. When it is false, newly added grids get no shortcut, header double-click
    /// or status bar delegates, and OnEnter does not enable the layout menu functions.
    /// </summary>
    private bool m_HeeftOpmaken = true;
    /// <summary>
    /// Table column numbers chosen for spell checking; null means no restriction list has been
    /// started. SpellingControle fills it and SpellingControleKolom reads it.
    /// </summary>
    private List<int> m_SpellingControleTabelkolomnrs;

    /// <summary>
    /// Serves two purposes: the maximum number of list rows the layout combo may show, and the
    /// bound for the go-to-line history.
    /// </summary>
    public const int c_OpmaakNaamLen = 20;
    /// <summary>
    /// Holds 1-based line numbers used in the go-to dialog. It is created on first use and kept for
    /// the lifetime of the form, so each new dialog gets the earlier entries.
    /// </summary>
    private IList<int> m_GaNaarHistorie;
    /// <summary>
    /// The layout UI the combo list was last built for. VulOpmakenCombo rebuilds only when the
    /// requested UI differs from this one, so setting it to null forces the next call to rebuild.
    /// </summary>
    private IOpmaakUi m_TabelOpmaakUi_cbOpmaken;
    /// <summary>
    /// Delegate handed to BBewerk.ControleerDubbeleCodes and exposed through _BRegelAliasDlgte.
    /// </summary>
    private BL.Brink.BRegelAliasDlgte m_RegelAliasDlgte;

    #region statusbalken

    /// <summary>
    /// Maps each c_StbIndex* slot to a status bar panel index. InitStatusBar creates it with eight
    /// entries and ZetStatusBarIndices overwrites them.
    /// </summary>
    protected int[] m_StatusBarIndex;

    /// <summary>
    /// These constants are slot numbers into m_StatusBarIndex, not panel numbers. For example,
    /// c_StbIndexPositie (4) reads m_StatusBarIndex[4], which InitStatusBar sets to 18.
    /// </summary>
    public const int c_StbIndexImgBewaren = 0;
    public const int c_StbIndexFunctietoetsen = 1;
    public const int c_StbIndexRijInfo = 2;
    public const int c_StbIndexVeldnaam = 3;
    public const int c_StbIndexPositie = 4;
    public const int c_StbIndexOpmaakNaam = 5;

    #endregion // statusbalken

    #endregion

    #region properties
    /// <summary>
    /// When set, SetMenuStatus copies the active grid's _AutoRegel into this tool's Checked state,
    /// and CmBwrRglAutomatischClick flips that grid value.
    /// </summary>
    public StateButtonTool BwrRglAutomatisch
    {
      get;
      set;
    }

    /// <summary>
    /// Returns 1 in every case, whatever the form's state.
    /// </summary>
    public static int _sNaRegelToevoegen
    {
      get { return 1; }
    }

    /// <summary>
    /// Yields null when the active entry is not a BGridMetOpmaak or has no grid.
    /// </summary>
    [Browsable(false)]
    protected IROTabel _ActieveTabel
    {
      get
      {
        BGridsInChild.BGridMetOpmaak grmetopm = _UcInChild.GeefActiefUc() as BGridsInChild.BGridMetOpmaak;
        return grmetopm?._Tabel;
      }
    }

    /// <summary>
    /// Grid of the active entry, or null when that entry is not a grid with layout. Most command
    /// handlers start from this value and return at once when it is null.
    /// </summary>
    [Browsable(false)]
    public BucGrid _ActieveGrid
    {
      get
      {
        BGridsInChild.BGridMetOpmaak grmetopm = _UcInChild.GeefActiefUc() as BGridsInChild.BGridMetOpmaak;
        return grmetopm?._Grid;
      }
    }

    /// <summary>
    /// Unlike _ActieveGrid, this scans every entry and returns the first grid that actually has
    /// keyboard focus. It checks both a bare BucGrid user control and the grid inside a
    /// grid-with-layout entry, and returns null when none has focus. CmBwrRglVerwijderClick uses it
    /// to refuse deleting while focus sits in another grid.
    /// </summary>
    [Browsable(false)]
    public BucGrid _GridMetFocus
    {
      get
      {
        foreach (BUcInChild.BUcIdent uci in _UcInChild)
        {
          BucGrid grid = uci._UserControl as BucGrid;
          if (grid != null && grid.GridHeeftFocus())
          {
            return grid;
          }

          BGridsInChild.BGridMetOpmaak gmo = uci as BGridsInChild.BGridMetOpmaak;
          if (gmo != null && gmo._Grid.GridHeeftFocus())
          {
            return gmo._Grid;
          }
        }

        return null;
      }
    }

    public Control _ActieveControl => ActiveControl;


    /// <summary>
    /// Null when the active entry is not a grid with layout; callers such as VulOpmakenCombo and
    /// InstellingenOpmaak read its _Naam and _SjbMode.
    /// </summary>
    protected IOpmaakUi _ActieveOpmaak
    {
      get
      {
        BGridsInChild.BGridMetOpmaak grmetopm = _UcInChild.GeefActiefUc() as BGridsInChild.BGridMetOpmaak;
        return grmetopm?._OpmaakUi;
      }
    }


    /// <summary>
    /// Reads the active entry's control directly; callers such as WisselGrid compare the result
    /// with null.
    /// </summary>
    public UserControl _ActieveUserControl => _UcInChild.GeefActiefUc()._UserControl;

    protected TalviNix.BL.EViewKey _ActieveSleutel
    {
      get
      {
        return _UcInChild.GeefActiefUc()._Sleutel;
      }
    }

    /// <summary>
    /// Goes through BGridsInChild.GeefActiefGrid, which returns a placeholder with a null grid when
    /// no entry is active. The property itself is null only if _UcInChild is not a BGridsInChild.
    /// </summary>
    protected BGridsInChild.BGridMetOpmaak _ActieveGridMetOpmaak
    {
      get
      {
        BGridsInChild uci = _UcInChild as BGridsInChild;
        return uci?.GeefActiefGrid();
      }
    }

    /// <summary>
    /// Write-only switch for m_HeeftOpmaken. It only affects grids added afterwards, because
    /// InstellenDefaultDelegates reads it when each grid is registered.
    /// </summary>
    protected bool _HeeftOpmaken
    {
      set { m_HeeftOpmaken = value; }
    }

    public int[] _StatusBarIndex => m_StatusBarIndex;

    #region ISjabloonGewijzigdSubscriber implementation
    /// <summary>
    /// Handles notifications from the template publisher. When this form is itself the sender, the
    /// table filter is skipped and the reload always runs.
    /// </summary>
    public void OnSjabloonGewijzigd(object sender, string tabelsoort, string tabelnaam)
    {
      if (sender != this)
      {
        // Alleen reageren als het gewijzigde sjabloon hoort bij dezelfde
        // tabelsoort en tabelnaam als de actieve tabel.

        IROTabel tabel = _ActieveTabel;
        if (tabel == null || tabel.TabelSoort() != tabelsoort || tabel.TabelNaam() != tabelnaam)
        {
          return;
        }
      }

      // De sjablonen van de actieve tabel zijn gewijzigd.
      // Er kunnen sjablonen zijn toegevoegd of verwijderd.
      // Deze opnieuw inlezen.
      _ActieveOpmaak.GeefTabelOpmaken(true);
      // Clearing the cached UI forces VulOpmakenCombo to rebuild the list. The reload above kept
      // the same UI object, so without this reset the combo would see no change and would not
      // rebuild.
      m_TabelOpmaakUi_cbOpmaken = null;
      VulOpmakenCombo(true, null);
    }
    #endregion

    #endregion

    #region methods

    /// <summary>
    /// The collection must exist before InitStatusBar runs and before any Toevoegen call, because
    /// Toevoegen casts _UcInChild to BGridsInChild.
    /// </summary>
    protected BGridChild()
    {
      InitializeComponent();

      _UcInChild = new BGridsInChild();

      InitStatusBar();
    }

    /// <summary>
    /// Makes the active grid's user control the right-hand control. GeefActiefGrid returns a
    /// placeholder with a null control when no entry is active, and that case is turned into
    /// GeenActiefGridException here.
    /// </summary>
    public override void MaakUcRechts(bool btitel)
    {
      BGridsInChild.BGridMetOpmaak grmetopm = ((BGridsInChild)_UcInChild).GeefActiefGrid();
      if (grmetopm._UserControl == null)
      {
        throw new Exceptions.GeenActiefGridException();
      }

      _UcRechts = grmetopm._UserControl;

      IFCTabel tabel = _ActieveGrid._Tabel as IFCTabel;
      // The table counts as read-only when it is not an IFCTabel or when it reports AlleenLezen;
      // the result is passed to InitialiseerHoofdMenu.
      bool alleenlezen = (tabel != null && tabel.AlleenLezen() || tabel == null);
      InitialiseerHoofdMenu(alleenlezen);
    }

    protected virtual void InitialiseerHoofdMenu(bool alleenlezen)
    {

    }

    /// <summary>
    /// Commits the cell being edited. It leaves edit mode first and then raises OnCelLeave for the
    /// active column and row, so the grid processes the cell as if the user had moved away. An
    /// empty grid is skipped. Most commands call this before they read or change table data.
    /// </summary>
    public virtual void BewaarCel()
    {
      BucGrid bucgrid = _ActieveGrid;
      if (bucgrid != null && bucgrid.BGetRowCount() > 0)
      {
        bucgrid.BSetEditMode(false);

        int kIndex = bucgrid.BGetActiveColumnIndex();
        int rIndex = bucgrid.BGetActiveRowIndex();

        bucgrid.OnCelLeave(kIndex, rIndex);
      }
    }

    protected BSelectie GeefSelectieRijen(bool heleRijen)
    {
      BucGrid grid = _ActieveGrid;

      return GeefSelectie(grid, heleRijen);
    }

    /// <summary>
    /// Turns the grid's selections into a BSelectie of half-open row ranges [start, end). With
    /// heleRijen true, only selections whose _Kol1 is negative count, and the result is null when
    /// there are none. With heleRijen false, every selection counts, and when there is none the
    /// active row alone is returned.
    /// </summary>
    protected virtual BSelectie GeefSelectie(BucGrid grid, bool heleRijen)
    {
      BSelectie selref = null;

      if (grid != null)
      {
        if (grid.BGetSelectionCount() > 0)
        {
          foreach (BCellRange cr in grid.BGetSelections())
          {
            if (cr._Kol1 >= 0 && heleRijen)
            {
              continue;
            }

            // A _Rij1 of -1 covers all rows: with 50 rows it becomes rows 0 to 49 and is added as
            // [0, 50). Otherwise rows 3 to 5 are added as [3, 6), since the end is exclusive.
            int r1 = cr._Rij1 == -1 ? 0 : cr._Rij1;
            int r2 = cr._Rij1 == -1 ? grid.BGetRowCount() - 1 : cr._Rij2;
            // Hook for moving the last row of each range; the base version returns it unchanged.
            r2 = BepaalSelectieEinde(r2);

            if (selref == null)
            {
              selref = new BSelectie();
            }

            int tm1 = r2 + 1;
            selref.Toevoegen(r1, tm1);
          }
        }

        // Active-row fallback, used only when no selection qualified: with active row 7 the result
        // is [7, 8).
        if (selref == null && !heleRijen)
        {
          int rijnr = grid.BGetActiveRowIndex();
          selref = new BSelectie(rijnr, rijnr + 1);
        }
      }

      return selref;
    }

    protected virtual int BepaalSelectieEinde(int rijNr)
    {
      return rijNr;
    }




    /// <summary>
    /// Looks up the table by view key. Returns null when the collection is not a BGridsInChild or
    /// when the key belongs to a non-grid entry.
    /// </summary>
    protected IROTabel GeefTabel(TalviNix.BL.EViewKey sleutel)
    {
      if (_UcInChild is BGridsInChild)
      {
        return ((BGridsInChild)_UcInChild).GeefTabel(sleutel);
      }

      return null;
    }

    protected IOpmaakUi GeefOpmaak(TalviNix.BL.EViewKey sleutel)
    {
      if (_UcInChild is BGridsInChild)
      {
        return ((BGridsInChild)_UcInChild).GeefOpmaak(sleutel);
      }

      return null;
    }

    /// <summary>
    /// True only when an entry with this key exists and is a grid with layout. HeeftUc also accepts
    /// other controls.
    /// </summary>
    protected bool HeeftGrid(TalviNix.BL.EViewKey sleutel)
    {
      return (_UcInChild is BGridsInChild && ((BGridsInChild)_UcInChild).HeeftGrid(sleutel));
    }

    protected bool HeeftUc(TalviNix.BL.EViewKey sleutel)
    {
      return _UcInChild.HeeftUc(sleutel);
    }

    /// <summary>
    /// Opens the layout template dialog for the active grid. col and row are handed to the dialog
    /// as a start cell unless either is -1001 or lower, or Ctrl is held. A warning is shown and
    /// nothing opens when any part of the grid with layout is missing, or when a non-standard
    /// layout name is no longer among the table's templates.
    /// </summary>
    public void InstellingenOpmaak(int col, int row)
    {
      BGridsInChild.BGridMetOpmaak grmetopm = _ActieveGridMetOpmaak;

      if (_ActieveOpmaak == null)
      {
        return;
      }

      string opm_naam = _ActieveOpmaak._Naam;  // Huidige opmaak

      if (grmetopm == null || grmetopm._Grid == null
        || grmetopm._OpmaakUi == null || grmetopm._OpmaakUi._Model == null
        || grmetopm._Tabel == null
        )
      {
        string melding = string.Format(ProjectResources.BRB0147, opm_naam);
        _ = MessageBox.Show(this, melding,
          _lanraVan.GeefApplicatieNaam(),
          MessageBoxButtons.OK, MessageBoxIcon.Warning);

        return;
      }

      // Nu nog controle of de opmaak nog wel bestaat.

      bool gevonden = false;
      // The existence check is skipped for the standard layout. Any other layout must still appear
      // by name in GeefTabelOpmaken(false), or the user gets a warning.
      if (!grmetopm._OpmaakUi._IsStandaardOpmaak)
      {
        IList<BOpmaakSjabloon> sjbs = grmetopm._OpmaakUi.GeefTabelOpmaken(false);
        if (sjbs != null)
        {
          foreach (BOpmaakSjabloon sjb in sjbs)
          {
            if (sjb.Naam == opm_naam)
            {
              gevonden = true;
              break;
            }
          }
        }

        if (!gevonden)
        {
          string melding = string.Format(ProjectResources.BRB0148, opm_naam);
          _ = MessageBox.Show(this, melding,
            _lanraVan.GeefApplicatieNaam(),
            MessageBoxButtons.OK, MessageBoxIcon.Warning);

          return;
        }
      }

      try
      {
        using (BSjabloonDlg sjabloondlg = new BSjabloonDlg(grmetopm._Grid,
          grmetopm._Tabel, grmetopm._OpmaakUi, EgsKen.Tabel, false))
        {
          // Example: a header double-click at column 3, row 0 arrives as (3, 0) and the dialog
          // receives that start cell. With Ctrl held, or with the (-1001, -1001) from
          // CmInsOpmaakClick, it receives none.
          if (col > -1001 && row > -1001 && (ModifierKeys & Keys.Control) == 0)
          {
            sjabloondlg.DoorstartenCol = col;
            sjabloondlg.DoorstartenRow = row;
          }

          if (sjabloondlg.ShowDialog(this) == DialogResult.OK)
          {
            // Only a saved dialog triggers OpmaakWissel, the publish to other subscribers, and a
            // reload of the layout under its current name with the last argument true.
            if (sjabloondlg.Opgeslagen)
            {
              OpmaakWissel();
              IROTabel tabel = _ActieveTabel;
              if (tabel != null)
              {
                _sjabloonGewijzigdPublisher.Publish(this, tabel.TabelSoort(), tabel.TabelNaam());
                _ = _ActieveOpmaak.Inlezen(tabel, _ActieveOpmaak._Opmaak._Naam, true);
              }

              // For a BMeetstaat, the image in slot c_StbIndexImgBewaren (index 0) is shown.
              if (tabel is BMeetstaat)
              {
                int ims = m_StatusBarIndex[0];
                _bucStatusbar.ToonImage(ims, 0, true);
              }
            }

            // Runs on every OK, saved or not. AlsOpgeslagen chooses between rebuilding the layout
            // UIs for the table and re-applying the current layout to the grids that share its
            // name.
            OpmakenGewijzigd(sjabloondlg.AlsOpgeslagen);
          }
        }
      }
      catch (Exceptions.UiException ex)
      {
        _logger.LogExceptionWithMessage(ex);
        MessageBox.Show(ex.Message, string.Format(ProjectResources.BRB0149, grmetopm._OpmaakUi._Naam), MessageBoxButtons.OK);
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(this, ex);
      }
    }


    /// <summary>
    /// With nieuweopmaken true, every layout UI tied to the active table is refreshed. With false,
    /// the active grid's current layout is pushed into every grid on that table whose layout has
    /// the same name. Does nothing without an active grid.
    /// </summary>
    protected void OpmakenGewijzigd(bool nieuweopmaken)
    {
      BucGrid grid = _ActieveGrid;
      if (grid != null)
      {
        IROTabel tabel = grid._Tabel;
        BGridsInChild gsinchild = (BGridsInChild)_UcInChild;

        if (nieuweopmaken)
        {
          gsinchild.OpmaakUiVerversen(tabel);
        }
        else
        {
          gsinchild.GridVerversen(tabel, grid._Opmaak);
        }
      }
    }

    // base methode is virtual, maar overriden op verschillende niveaus
    // in de overervingshierarchie van deze klasse.
    protected virtual void OpmaakWissel()
    {
    }

    /// <summary>
    /// The base version reports success without writing anything.
    /// </summary>
    public virtual bool SchrijfReserveKopie()
    {
      return true;
    }

    /// <summary>
    /// Only the RglAut flag is acted on in this class. With RglAut or All, the toggle tool shows
    /// the active grid's automatic-line state; other flags such as KlmVast pass through without
    /// effect here.
    /// </summary>
    public void SetMenuStatus(EMenuStatus status)
    {
      if (status == EMenuStatus.RglAut || status == EMenuStatus.All)
      {
        BucGrid bucgrid = _ActieveGrid;
        if (bucgrid != null)
        {
          if (BwrRglAutomatisch != null)
          {
            BwrRglAutomatisch.Checked = bucgrid._AutoRegel;
          }
        }
      }
    }

    /// <summary>
    /// The result becomes CancelEventArgs.Cancel in OnClosing, so the base value false lets the
    /// form close.
    /// </summary>
    protected virtual bool AfsluitenForm()
    {
      return false;
    }


    protected virtual void Opslaan()
    {

    }


    // Het importeren van een VFP database-tabel op deze form in een Supergrid.
    public virtual int BestandInvoegen(string bronBestand, IFCTabel doelTabel, int rIndex, BTabelOpmaak doelOpmaak, bool geautoriseerd)
    {
      // Returns the number of rows copied into doelTabel starting at row rIndex. Without
      // authorisation only a warning is shown and 0 is returned.
      int aantaltoegevoegd = 0;

      string msg = null;

      if (!geautoriseerd)
      {
        msg = ProjectResources.BRB0150;
      }
      else
      {
        // The source is opened as a database in the file's folder, with the file name without its
        // extension as the table name. For example, data\kost.dbf gives folder data and table
        // kost.
        string dir = System.IO.Path.GetDirectoryName(bronBestand);
        string bestand = System.IO.Path.GetFileNameWithoutExtension(bronBestand);

        IBrinkDatabaseFoxPro bronDatabase = (IBrinkDatabaseFoxPro)IoC
          .Resolve<IBrinkDatabaseFactoryFoxPro>()
          .CreateBrinkDatabase(dir, true);
        bronDatabase.Openen();
        VrijeTabelFoxPro brtabel = null;
        try
        {
          brtabel = new VrijeTabelFoxPro(new BrinkTabelFoxPro(bronDatabase, bestand, 2), bestand);
          brtabel._AlleenLezen = true;
          int oAantalOngeldig;
          aantaltoegevoegd = brtabel.OpslaanIn(doelTabel, rIndex, doelOpmaak, out oAantalOngeldig);
          // A non-zero count of invalid rows only adds a notice; the number of added rows is still
          // returned.
          if (oAantalOngeldig > 0)
          {
            string str1 = ProjectResources.BRA011;
            string str2 = ProjectResources.BRA009;
            ((Programma.IClient)BForm._client).ToonMelding(str1 + " " + str2);
          }
          // Re-applies the active grid's current layout to the grids on the target table after the
          // import.
          OpmakenGewijzigd(false);
        }
        catch (BL.Exceptions.BlException ex)
        {
          _logger.LogExceptionWithMessage(ex);
          msg = ex.Message;
        }
        catch (IOException ex)
        {
          _logger.LogExceptionWithMessage(ex);
          msg = string.Format(ProjectResources.BRB0151, ex.Message);
        }
        catch (Exception ex)
        {
          _logger.LogExceptionWithMessage(ex);
          msg = string.Format(ProjectResources.BRB0152, ex.Message);
        }
        finally
        {
          // This block closes the source table and database on every path, including after an
          // exception.
          if (brtabel != null)
          {
            brtabel.Sluiten();
          }
          bronDatabase.Sluiten();

          // A zero count replaces any message set by the catch blocks. A failed import with
          // nothing added therefore shows this fixed text instead of the exception text.
          if (aantaltoegevoegd == 0)
          {
            msg = ProjectResources.BRB0153;
          }
        }
      }

      if (msg != null)
      {
        MessageBox.Show(this, msg, ProjectResources.BRB0154, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }

      return aantaltoegevoegd;
    }


    /// <summary>
    /// With wissen true, the column list and the grid's column delegate are dropped, so spell
    /// checking is no longer restricted. Otherwise each non-negative table column number is
    /// appended, and the delegate is installed when the list is first created. Negative numbers are
    /// ignored. Duplicates are stored again but do not change what Contains answers.
    /// </summary>
    protected void SpellingControle(bool wissen, int tabelkolomnr)
    {
      if (wissen)
      {
        m_SpellingControleTabelkolomnrs = null;

        // Delegaat voor het bepalen van de te controleren kolommen weghalen.
        _ActieveGrid._SpellingControleKolomDlgte = null;
      }
      else if (tabelkolomnr >= 0)
      {
        if (m_SpellingControleTabelkolomnrs == null)
        {
          m_SpellingControleTabelkolomnrs = new List<int>();
          if (_ActieveGrid != null)
          {
            _ActieveGrid._SpellingControleKolomDlgte = new SpellingControleKolomDlgte(SpellingControleKolom);
          }
        }
        m_SpellingControleTabelkolomnrs.Add(tabelkolomnr);
      }
    }

    /// <summary>
    /// Maps a grid column to its table column through the active layout. With the list [2, 5], grid
    /// column 0 bound to table column 5 answers true. Returns false when the layout has no such
    /// column or no list exists.
    /// </summary>
    private bool SpellingControleKolom(int kolomnr)
    {
      // kolomnr is het kolomnummer in de supergrid.
      BOpmaakKolom bkol = _ActieveGrid?._Opmaak.GeefKolom(kolomnr);
      if (bkol == null)
      {
        return false;
      }
      return m_SpellingControleTabelkolomnrs?.Contains(bkol._TabelKolomNr) == true;
    }

    /// <summary>
    /// Returns false when the table or column is not editable, the column's cell type is neither
    /// text nor number, the cell type is a picture, or the cell or its whole column (row -1) is
    /// locked.
    /// </summary>
    private static bool MagCursorInCel(BucGrid grid, int kolomNr, int regelNr, IFCTabel tabel, int tabelKolomIndex)
    {
      if (tabel.AlleenLezen() || !tabel.KolomWijzigbaar(tabelKolomIndex))
      {
        return false;
      }

      ECellType ct = grid.BGetCellTypeE(kolomNr, -1);
      if (ct != ECellType.Text && ct != ECellType.Number && ct != ECellType.Number && ct != ECellType.Number)
      {
        return false;
      }

      if (grid.BGetCellType(-1, kolomNr) is BPictureCellType)
      {
        return false;
      }

      if (grid.BGetLock(kolomNr, regelNr) || grid.BGetLock(kolomNr, -1))
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Picks the message by count: 0 and 1 have their own texts and any other count uses the
    /// general one. Each is formatted with the search text from the Replace settings and the count.
    /// </summary>
    private void MeldingVervangen(int aantalVervangen)
    {
      string s = _lanraVan.Dialog.Replace.SearchText.Value;
      string zk = ProjectResources.BRB0155;
      if (aantalVervangen == 0)
      {
        zk = ProjectResources.BRB0156;
      }
      else if (aantalVervangen == 1)
      {
        zk = ProjectResources.BRB0157;
      }
      _ = MessageBox.Show(string.Format(zk, s, aantalVervangen.ToString()),
        _lanraVan.GeefApplicatieNaam(), MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>
    /// Wires the grid's callbacks back to this form. The active-column and edit-position callbacks
    /// are always set. The shortcut, header double-click and status bar callbacks are set only when
    /// m_HeeftOpmaken is true. A null grid is ignored.
    /// </summary>
    public void InstellenDefaultDelegates(BucGrid ucGrid)
    {
      if (ucGrid != null)
      {
        if (m_HeeftOpmaken)
        {
          ucGrid._CtrlToetsCijferDlgte = new CtrlToetsCijferDlgte(OnCtrlToetsCijfer);
          ucGrid._KolKopDubbelKlikDlgte = new KolKopDubbelKlikDlgte(OnOpmaakWijzigen);
          ucGrid._BStatusBarMeldingDlgte = new BStatusBarMeldingDlgte(OnStatusBarMelding);
        }

        ucGrid._ActieveKolomDlgte = new ActieveKolomDlgte(OnActieveKolom);
        ucGrid._EditPositieDlgte = new EditPositieDlgte(OnEditPositie);
      }
    }

    /// <summary>
    /// Registers a grid in three steps: its callbacks, then the user control on the form, then the
    /// entry in the collection under the key. WisselGrid, GeefTabel and GeefOpmaak later look up
    /// that key; duplicate keys are not refused, and the lookups stop at the first match.
    /// </summary>
    public void Toevoegen(BucGrid ucGrid, IOpmaakUi opmaakUi, UserControl userControl,
      TalviNix.BL.EViewKey sleutel)
    {
      InstellenDefaultDelegates(ucGrid);

      Controls.Add(userControl);

      ((BGridsInChild)_UcInChild).Toevoegen(ucGrid, opmaakUi, userControl, sleutel);
    }


    /// <summary>
    /// Changes the case of the active text or memo cell and writes the result straight to the table
    /// column bound to the active layout column. An empty table shows a notice. Empty cells, other
    /// data types and tables that are not IFCTabel are left alone.
    /// </summary>
    public void ToggleHoofdKleineLetters(EToggleHoofdKleineLetters toggle)
    {
      BucGrid bucgrid = _ActieveGrid;

      if (bucgrid != null)
      {
        if (bucgrid._Tabel.AantalRijen() <= 0)
        {
          ToonMeldingStr(ProjectResources.BRA002);
          return;
        }

        int col = bucgrid.BGetActiveColumnIndex();
        int row = bucgrid.BGetActiveRowIndex();

        BOpmaakKolom opmkol = bucgrid._Opmaak.GeefKolom(col);
        SDatatype kolomDatatype = opmkol._Datatype;
        if (kolomDatatype._Datatype == EDatatype.Tekst || kolomDatatype._Datatype == EDatatype.Memo)
        {
          IFCTabel tabel = bucgrid._Tabel as IFCTabel;
          if (tabel != null)
          {
            string waarde = bucgrid.BGetText(col, row);
            if (waarde.Length <= 0)
            {
              return;
            }

            switch (toggle)
            {
              case EToggleHoofdKleineLetters.Hoofd:
                waarde = waarde.ToUpper();
                break;
              case EToggleHoofdKleineLetters.Klein:
                waarde = waarde.ToLower();
                break;
              // Capitalises the first character and lowercases the rest: 'bOUTEN m8' becomes
              // 'Bouten m8', and a single 'q' becomes 'Q'.
              case EToggleHoofdKleineLetters.InitKap:
                {
                  string l1 = waarde.Substring(0, 1).ToUpper();
                  if (waarde.Length > 1)
                  {
                    waarde = l1 + waarde.Substring(1).ToLower();
                  }
                  else
                  {
                    waarde = l1;
                  }
                  break;
                }
              default:
                break;
            }
            tabel.VeldString(opmkol._TabelKolomNr, row, waarde);

            // Uses the active user control as title control, falling back to _UcRechts only when
            // there is no active control. A title control gets a full refresh; a bare grid redraws
            // only its changed rows.
            BucTitel uctitel = _ActieveUserControl != null ? _ActieveUserControl as BucTitel : _UcRechts as BucTitel;
            if (uctitel != null)
            {
              uctitel.Verversen(ETeVerversen.Alles);
            }
            else
            {
              bucgrid.TekenGewijzigdeRijen();
            }
          }
        }
      }
    }


    /// <summary>
    /// Herstellen passes -1 instead of a row; the commands use this to clear the highlight before
    /// they change rows. Instellen puts the highlight back on the current active row.
    /// </summary>
    public void ToonActieveRijKleur(ERijKleurMode rkm)
    {
      BucGrid bucgrid = _ActieveGrid;

      if (bucgrid != null)
      {
        if (rkm == ERijKleurMode.Herstellen)
        {
          bucgrid.ToonAktieveRijKleur(-1);
        }
        else
        {
          int rijnr = bucgrid.BGetActiveRowIndex();
          bucgrid.ToonAktieveRijKleur(rijnr);
        }
      }
    }


    /// <summary>
    /// Does nothing unless the active table is an IFCTabel; vanrij and totenmetrij are both
    /// inclusive.
    /// </summary>
    public virtual void Verwijderrange(int vanrij, int totenmetrij)
    {
      BucGrid bucgrid = _ActieveGrid;
      IFCTabel tabel = _ActieveTabel as IFCTabel;
      if (tabel != null)
      {
        // Rows are removed in descending order at index i, so removing a row does not move the
        // rows that are still to be removed.
        for (int i = totenmetrij; i >= vanrij; i--)
        {
          tabel.RijVerwijderen(i);
        }

        // The grid rows go in one call with a count: rows 3 to 5 give VerwijderGridRijen(3, 3).
        bucgrid.VerwijderGridRijen(vanrij, (totenmetrij - vanrij) + 1);
      }
    }

    public virtual void Verversen(ETeVerversen teVerversen)
    {

    }

    /// <summary>
    /// Makes the entry with this key the active one, hides the previously active control, shows the
    /// new one and gives it focus. When the key is already active, it only makes sure that control
    /// is visible.
    /// </summary>
    protected void WisselGrid(TalviNix.BL.EViewKey sleutel)
    {
      if (_ActieveSleutel == sleutel)
      {
        // Geselecteerde grid is actief uc.
        // Ervoor zorgen dat deze ook zichtbaar is.
        if (_ActieveUserControl != null && !_ActieveUserControl.Visible)
        {
          _ActieveUserControl.Visible = true;
        }
        return;
      }

      UserControl vorigActieveUc = _ActieveUserControl;
      ((BGridsInChild)_UcInChild).SetActiefUc(sleutel);
      UserControl geselecteerdeUc = _ActieveUserControl;
      // Visibility is swapped only when the key maps to a different control than before; focus is
      // set in both cases.
      if (geselecteerdeUc != vorigActieveUc)
      {
        // Vorige actieve uc moet worden verborgen.
        if (vorigActieveUc != null)
        {
          vorigActieveUc.Visible = false;

          ((BGridsInChild)_UcInChild).SetActiefUc(sleutel);
        }

        // Geselecteerde uc moet worden getoond.
        geselecteerdeUc.Visible = true;
      }

      // Forceert focuswissel tussen de gridtabellen.
      geselecteerdeUc.Focus();
    }


    // WisselControl kan anders dan WisselGrid ook gebruikt worden voor
    // niet-grid-achtige controls.
    protected void WisselControl(TalviNix.BL.EViewKey sleutel)
    {
      // Als het gevraagde control al actief is, is er niets aan de hand.
      if (_ActieveSleutel == sleutel)
      {
        // Unlike WisselGrid, an already-active key returns at once without forcing its control
        // visible.
        return;
      }

      // Het huidige actieve control bepalen en verbergen...
      UserControl uc = _ActieveUserControl;

      if (uc != null)
      {
        uc.Visible = false;
      }

      // ... en het nieuwe actieve control bepalen en tonen...
      _UcInChild.SetActiefUc(sleutel);
      uc = _ActieveUserControl;
      uc.Visible = true;

      // ... en de focus erop zetten.
      uc.Focus();
    }



    /// <summary>
    /// Hooks the combo only once. The first non-null combo is kept and gets the value-changed
    /// handler; later calls ignore their combo argument and just refill the list.
    /// </summary>
    public void VulOpmakenCombo(PopupControlContainerTool comboOpmaken, IOpmaakUi tabelopmaakUi)
    {
      if (m_cbOpmaken == null)
      {
        m_cbOpmaken = comboOpmaken;
        m_cbOpmaken.ToolValueChanged += new ToolEventHandler(CmInsOpmakenClick);
      }

      VulOpmakenCombo(true, tabelopmaakUi);
    }

    /// <summary>
    /// With benter true, fills the combo for the active grid, or for tabelopmaakUi when one is
    /// given, and updates the caption, the status bar layout name and the settings tool. With
    /// false, it only forgets the cached UI so the next fill rebuilds. Nothing happens until a
    /// combo has been hooked.
    /// </summary>
    public void VulOpmakenCombo(bool benter, IOpmaakUi tabelopmaakUi)
    {
      if (m_cbOpmaken != null)
      {
        if (benter)
        {
          BGridsInChild.BGridMetOpmaak grmetopm = _UcInChild.GeefActiefUc() as BGridsInChild.BGridMetOpmaak;
          // Without an active layout, the caption keeps only the label text and the cache is
          // cleared, so the list is rebuilt once a layout appears.
          if (grmetopm?._OpmaakUi?._Opmaak == null)
          {
            m_cbOpmaken.SharedProps.Caption = ProjectResources.BRA015991919110 + ":";
            m_TabelOpmaakUi_cbOpmaken = null;
            return;
          }

          IOpmaakUi opmakenuiref = tabelopmaakUi ?? grmetopm._OpmaakUi;

          // Alleen opnieuw opbouwen als de opmaak-ui anders is dan de
          // laatst getoonde.
          if (m_TabelOpmaakUi_cbOpmaken != opmakenuiref)
          {
            m_TabelOpmaakUi_cbOpmaken = opmakenuiref;

            List<BOpmaakSjabloon> cl = opmakenuiref.GeefTabelOpmaken(false)?.ToList();
            if (cl != null)
            {
              // A configured screen category narrows the list only for a BTabelOpmaakUi, and only
              // if at least one readable non-model template carries exactly that category under an
              // ordinal comparison. If any non-model template cannot be read, the category filter
              // is dropped.
              string cat = _lanraVan.Opmaken.CategorieScherm.Value;
              if (!string.IsNullOrEmpty(cat))
              {
                BTabelOpmaakUi tabelOpmaakUi = opmakenuiref as BTabelOpmaakUi;
                if (tabelOpmaakUi == null)
                {
                  cat = null;
                }
                else
                {
                  // Op basis van model categorieen zoeken.
                  Data.Interfaces.ITabelOpmaakDb tabelopmaakdb = tabelOpmaakUi.GeefOpmaakDb();
                  bool heeftModelOpmaken = false;
                  foreach (BOpmaakSjabloon sjb in cl)
                  {
                    if (!sjb.IsModelSjabloon)
                    {
                      BTabelOpmaak tabelopmaak = tabelopmaakdb.LeesTabelOpmaak(sjb);
                      if (tabelopmaak != null)
                      {
                        string categorie = tabelopmaak._Categorie;
                        if (!string.IsNullOrEmpty(categorie)
                          && string.Compare(categorie, cat, StringComparison.Ordinal) == 0
                          )
                        {
                          heeftModelOpmaken = true;
                        }
                      }
                      else
                      {
                        cat = null;
                      }
                    }
                  }

                  if (!heeftModelOpmaken)
                  {
                    cat = null;
                  }
                }
              }

              // The templates are sorted with their own comparison before the list view is filled.
              cl.Sort();

              BucKiesOpmaak kiesOpmaak = m_cbOpmaken.Control as BucKiesOpmaak;
              if (kiesOpmaak != null)
              {
                var lv = new List<UltraListViewItem>();
                UltraListView uv = kiesOpmaak._ListView;
                uv.Items.Clear();

                foreach (BOpmaakSjabloon c in cl)
                {
                  if (!c.IsModelSjabloon)
                  {
                    // A template is listed when no category filter applies, when it has no layout
                    // or no category, or when its category equals the filter; model templates
                    // never appear. Example with filter 'Offerte': categories 'Offerte' and empty
                    // are shown, 'Factuur' is not.
                    if (string.IsNullOrEmpty(cat) || c.Opmaak == null || string.IsNullOrEmpty(c.Opmaak._Categorie) || !(c.Opmaak._Categorie != cat))
                    {
                      UltraListViewSubItem[] sis = new UltraListViewSubItem[2];
                      UltraListViewSubItem sistek = new UltraListViewSubItem();
                      UltraListViewSubItem siomschrijving = new UltraListViewSubItem();
                      // Shortcuts 0 to 9 are shown as '(Ctrl+n)', for example '(Ctrl+3)'. Other
                      // values, including negative ones, leave the column empty.
                      if (c.Sneltoets >= 0 && c.Sneltoets <= 9)
                      {
                        sistek.Value = string.Format("(Ctrl+{0})", c.Sneltoets);
                      }
                      else
                      {
                        sistek.Value = string.Empty;
                      }
                      siomschrijving.Value = c.Omschrijving;
                      sis[0] = sistek;
                      sis[1] = siomschrijving;
                      UltraListViewItem lvitem = new UltraListViewItem(c.Naam, sis);
                      lv.Add(lvitem);
                    }
                  }
                }
                uv.Items.Clear();
                uv.Items.AddRange(lv.ToArray());

                // Beste max hoogte die het combo mag beslaan, bepalen.
                // Laatste lijstitem moet er net in passen.
                int minhgt = (int)(2.2 * uv.ItemSizeResolved.Height);
                int maxhgt = c_OpmaakNaamLen * uv.ItemSizeResolved.Height;
                int tothgt = (uv.Items.Count + 1) * uv.ItemSizeResolved.Height;
                tothgt = tothgt < minhgt ? minhgt : tothgt > maxhgt ? maxhgt : tothgt;
                m_cbOpmaken.Control.Height = tothgt;
              }
            }
          }
          ToonOpmaakNaam(opmakenuiref);

          m_cbOpmaken.SharedProps.Enabled = true;

          _bucStatusbar.StatusbarMsg(opmakenuiref._Naam, m_StatusBarIndex[c_StbIndexOpmaakNaam]);
          // The settings tool is enabled only if it is already visible and the user may change
          // this kind of layout. Without that right it is disabled, even when visible.
          if (GeefOpmaakWijzigenAutorisatie(_ActieveOpmaak._SjbMode))
          {
            if (cm_InsOpmaak != null)
            {
              if (cm_InsOpmaak.SharedProps.Visible)
              {
                cm_InsOpmaak.SharedProps.Enabled = true;
              }
            }
          }
          else if (cm_InsOpmaak != null)
          {
            cm_InsOpmaak.SharedProps.Enabled = false;
          }
        }
        else
        {
          m_TabelOpmaakUi_cbOpmaken = null;
        }
      }
    }

    /// <summary>
    /// The caption is written only when the name is non-empty and differs from the current caption,
    /// so an unchanged name causes no toolbar update.
    /// </summary>
    private void ToonOpmaakNaam(IOpmaakUi opmaak)
    {
      string naam = opmaak?._Naam;
      if (!string.IsNullOrEmpty(naam) && m_cbOpmaken != null)
      {
        string caption = ProjectResources.BRA015991919110 + ": " + naam;
        if (m_cbOpmaken.SharedProps.Caption != caption)
        {
          m_cbOpmaken.SharedProps.Caption = caption;
        }
      }
    }

    /// <summary>
    /// The switch reads the active layout's mode. Without AlleRechten, ProgrammaModel needs the
    /// Programmamodellen flag, DocMeetstaatModel needs Meetstaatmodellen, AlgMeetstaatModel is
    /// never editable, and any other mode stays editable. Example: rights holding only
    /// Meetstaatmodellen allow DocMeetstaatModel and refuse ProgrammaModel.
    /// </summary>
    public virtual bool GeefOpmaakWijzigenAutorisatie(BucBeheerModellen.ESjabloonBeheer sjabloonMode)
    {
      bool wijzig = true;

      // Met alle rechten mag elke opmaak worden gewijzigd.
      if (BL.Brink.BTabelOpmaak.ModelAutorisatie != ModelAutorisatie.AlleRechten)
      {
        switch (_ActieveOpmaak._SjbMode)
        {
          case BucBeheerModellen.ESjabloonBeheer.ProgrammaModel:
            wijzig = (BL.Brink.BTabelOpmaak.ModelAutorisatie & ModelAutorisatie.Programmamodellen) != 0;
            break;
          case BucBeheerModellen.ESjabloonBeheer.DocMeetstaatModel:
            wijzig = (BL.Brink.BTabelOpmaak.ModelAutorisatie & ModelAutorisatie.Meetstaatmodellen) != 0;
            break;
          case BucBeheerModellen.ESjabloonBeheer.AlgMeetstaatModel:
            wijzig = false;
            break;
          default:
            break;
        }
      }

      return wijzig;
    }

    #region undo, redo

    private void ToonUndoOpdrachten()
    {

    }

    private void ToonRedoOpdrachten()
    {

    }

    #endregion undo, redo


    #region filter

    /// <summary>
    /// The base version reports failure, so in this class CmInsFilterClick always rolls back to the
    /// previous filter choice.
    /// </summary>
    protected virtual bool SetFilterMode()
    {
      return false;
    }

    /// <summary>
    /// Applies the filter chosen in the combo. Choosing _Geen clears the grid selection and
    /// switches filter mode off; any other entry switches it on. The combo's Tag holds the last
    /// accepted choice: on failure the text returns to it, or to _Geen when Tag is empty, and a
    /// warning names the chosen file.
    /// </summary>
    protected bool CmInsFilterClick(ComboBoxTool comboBox, StateButtonTool filterMode, BucGrid grid)
    {
      try
      {
        using (new BZandloper())
        {
          _bucStatusbar.StatusbarMsg(ProjectResources.BRB0158);
          bool ok = true;
          string geselecteerd = comboBox.Text;
          if (geselecteerd == BSelectieBestanden._Geen)
          {
            grid.BClearSelection();
            filterMode.Checked = false;
            ok = SetFilterMode();
          }
          else
          {
            filterMode.Checked = true;
            ok = SetFilterMode();
          }

          if (!ok)
          {
            // Takes the name up to the first dot when the dot is not the first character:
            // 'kosten.sel' gives 'kosten', while '.sel' stays whole.
            int p = geselecteerd.IndexOf('.');
            string msgnaam = p > 0 ? geselecteerd.Substring(0, p) : geselecteerd;

            string msgcp = string.Format(ProjectResources.BRB0159, msgnaam);
            comboBox.Text = comboBox.Tag == null ? BSelectieBestanden._Geen : (string)comboBox.Tag;
            if (comboBox.Text == BSelectieBestanden._Geen)
            {
              grid.BClearSelection();
              filterMode.Checked = false;
              ok = SetFilterMode();
            }

            _ = MessageBox.Show(string.Format(ProjectResources.BRB0160, Environment.NewLine), msgcp, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return false;
          }

          // Only a successful choice is stored here, so it becomes the rollback target next time.
          comboBox.Tag = comboBox.Text;
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(comboBox, ex);
      }
      finally
      {
        // The status message set at the start is cleared on every path.
        _bucStatusbar.StatusbarMsg(string.Empty);
      }


      // Also returns true after an exception, because the catch only reports it.
      return true;
    }

    public virtual void CmInsFilterModeClick(object sender)
    {
      try
      {
        _ = SetFilterMode();
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }
    #endregion filter

    /// <summary>
    /// Rebuilds the list as _Geen followed by the selection files. If clearing the items changed
    /// the shown text, the text is set to the string in Tag, or to _Geen when Tag holds no string.
    /// </summary>
    protected void VulFilterCombo(ComboBoxTool cbFilter)
    {
      string geselecteerd = cbFilter.Text;

      cbFilter.ValueList.ValueListItems.Clear();

      cbFilter.ValueList.ValueListItems.Add(BSelectieBestanden._Geen);

      _logger.LogTrace("{naam} heeftSelectiebestandenInterface=FALSE", "VulFilterCombo");
      BSelectieBestanden bestandenlijst = new BSelectieBestanden();

      foreach (string zk in bestandenlijst._Lijst)
      {
        cbFilter.ValueList.ValueListItems.Add(zk);
      }

      if (geselecteerd != cbFilter.Text)
      {
        cbFilter.Text = BSelectieBestanden._Geen;
        if (cbFilter.Tag != null)
        {
          if (cbFilter.Tag is string str)
          {
            cbFilter.Text = str;
          }
        }
      }
    }

    /// <summary>
    /// Unsubscribes from the template notifications registered in OnLoad and blanks the status bar
    /// before the base close handling.
    /// </summary>
    protected override void OnClosed(EventArgs e)
    {
      _sjabloonGewijzigdPublisher.Verwijder(this);
      _bucStatusbar.StatusbarMsg(string.Empty, 0);
      _bucStatusbar.StatusbarMsg(string.Empty);
      base.OnClosed(e);
    }

    /// <summary>
    /// Commits any open cell edit before the close decision, then lets AfsluitenForm decide whether
    /// to cancel the close.
    /// </summary>
    private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      BucGrid bucgrid = _ActieveGrid;
      if (bucgrid != null && bucgrid.BGetRowCount() > 0)
      {
        BewaarCel();
      }

      e.Cancel = AfsluitenForm();
    }

    /// <summary>
    /// Same rule as in MaakUcRechts, but returns false when there is no active grid.
    /// </summary>
    protected virtual bool IsAlleenLezen()
    {
      if (_ActieveGrid != null)
      {
        IFCTabel ifc = _ActieveGrid._Tabel as IFCTabel;
        return (ifc != null && ifc.AlleenLezen() || ifc == null);
      }

      return false;
    }

    /// <summary>
    /// First fills the combo for the active grid, then runs the base enter logic, then sets the
    /// client menus. Read functions are always enabled, write functions only when the table is
    /// editable, and layout functions only when m_HeeftOpmaken is true.
    /// </summary>
    protected override void OnEnter(EventArgs e)
    {
      VulOpmakenCombo(true, null);
      base.OnEnter(e);

      bool alleenlezen = IsAlleenLezen();

      ((Programma.IClient)BForm._client).SetMenuStatus(GridChildLeesFuncties, true);
      if (!alleenlezen)
      {
        ((Programma.IClient)BForm._client).SetMenuStatus(GridChildSchrijfFuncties, true);
      }
      if (m_HeeftOpmaken)
      {
        ((Programma.IClient)BForm._client).SetMenuStatus(GridChildOpmaakFuncties, true);
      }

      SetMenuStatus(EMenuStatus.RglAut);
      SetMenuStatus(EMenuStatus.KlmVast);
    }

    /// <summary>
    /// Forgets the cached combo UI, so the list is rebuilt the next time a form is entered.
    /// </summary>
    protected override void OnLeave(EventArgs e)
    {
      VulOpmakenCombo(false, null);
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      // In the designer the method returns here, so no closing handler, status bar layout, menu
      // state or template subscription is set up.
      if (this.IsInDesignMode())
      {
        return;
      }

      Closing += new CancelEventHandler(OnClosing);

      IndelenStatusBar();

      SetMenuStatus(EMenuStatus.All);

      // Paired with Verwijder in OnClosed.
      _sjabloonGewijzigdPublisher.Registreer(this);
    }

    /// <summary>
    /// A change to any setting whose name starts with 'Functions.' refreshes the full menu state.
    /// </summary>
    protected override void OnConfigurationChanged(object sender, LanraVan.Interfaces.ConfigurationItemChangedEventArgs e)
    {
      base.OnConfigurationChanged(sender, e);

      if (e.Name.StartsWith("Functions."))
      {
        SetMenuStatus(EMenuStatus.All);
      }
    }

    #region delegates van supergrid afhandelen
    /// <summary>
    /// Called by the grid on a column change. It shows the new field name and clears the edit
    /// position panel, which referred to the previous cell.
    /// </summary>
    public void OnActieveKolom(string msg, int newkol)
    {
      _ActieveGrid?.StatusBarToonVeldnaam(this);

      // Ook de positie in de tekst (edit) verwijderen.
      _bucStatusbar.StatusbarMsg("", m_StatusBarIndex[c_StbIndexPositie]);
    }

    /// <summary>
    /// Handles the Ctrl+digit shortcut from the grid: it loads the template bound to that digit and
    /// applies it to the active grid. The digit is cast to Keys for Inlezen; a null result leaves
    /// the layout unchanged.
    /// </summary>
    public void OnCtrlToetsCijfer(short sneltoets)
    {
      try
      {
        _telemetryClient.TrackMenuItem($"BGridChild.OnAltCijfer: {sneltoets}");

        BGridsInChild.BGridMetOpmaak gmo = _UcInChild.GeefActiefUc() as BGridsInChild.BGridMetOpmaak;
        if (gmo == null || gmo._Grid == null || gmo._Tabel == null)
        {
          return;
        }

        using (new BZandloper())
        {
          // Ook als alleen lezen bepalen we het opmaaksjabloon.
          BewaarCel();

          BucGrid grid = gmo._Grid;

          IOpmaakUi opmakenui = gmo._OpmaakUi;
          BTabelOpmaak sjabloonopmaak = opmakenui.Inlezen(gmo._Tabel, (Keys)sneltoets);
          if (sjabloonopmaak != null)
          {
            int rijnr = grid.BGetActiveRowIndex();

            // The highlight is removed before the layout swap and put back on the saved row
            // afterwards.
            grid.ToonAktieveRijKleur(-1);

            grid.VervangOpmaak(sjabloonopmaak);
            ToonOpmaakNaam(opmakenui);
            OpmaakWissel();

            grid.ToonAktieveRijKleur(rijnr);
          }
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sneltoets, ex);
      }
    }


    /// <summary>
    /// Shows the cursor position inside the edited text in the position panel.
    /// </summary>
    public void OnEditPositie(int positie)
    {
      string s = string.Format(ProjectResources.BRB0165, positie);
      _bucStatusbar.StatusbarMsg(s, m_StatusBarIndex[c_StbIndexPositie]);
    }


    /// <summary>
    /// Handles a header double-click. With the settings tool enabled, the dialog opens only when
    /// col or row is 0 or less. When the tool is missing or disabled, a message is shown instead.
    /// </summary>
    public void OnOpmaakWijzigen(object sender, int col, int row)
    {
      if (cm_InsOpmaak != null && cm_InsOpmaak.EnabledResolved)
      {
        if (col <= 0 || row <= 0)
        {
          InstellingenOpmaak(col, row);
        }
      }
      else
      {
        string melding = ProjectResources.BRM0005;
        string titel = ProjectResources.BRM0006;
        _ = MessageBox.Show(melding, titel);
      }
    }

    #endregion delegates van supergrid afhandelen

    #region menu ai-hf

    /// <summary>
    /// Remembers the tree view of a tree grid as _FocusControl when it had focus, and otherwise
    /// clears _FocusControl. After the base deactivation, this form's status bar panels are
    /// blanked.
    /// </summary>
    protected override void OnDeactivate(EventArgs e)
    {
      _FocusControl = null;

      if (_ActieveUserControl != null)
      {
        BucTreeGrid uctreegrid = _ActieveUserControl as BucTreeGrid;
        if (uctreegrid != null)
        {
          if (uctreegrid._UcTree != null && uctreegrid._UcTree.TreeView.Focused)
          {
            _FocusControl = uctreegrid._UcTree.TreeView;
          }
        }
      }

      base.OnDeactivate(e);

      VerversStatusBalk(false);
    }

    /// <summary>
    /// Only the deactivate path (false) clears anything; true returns at once.
    /// </summary>
    private void VerversStatusBalk(bool activate)
    {
      if (activate)
      {
        return;
      }
      _bucStatusbar.StatusbarMsg(string.Empty, m_StatusBarIndex[c_StbIndexFunctietoetsen]);
      _bucStatusbar.StatusbarMsg(string.Empty, m_StatusBarIndex[c_StbIndexOpmaakNaam]);
      _bucStatusbar.StatusbarMsg(string.Empty, m_StatusBarIndex[c_StbIndexPositie]);
      _bucStatusbar.StatusbarMsg(string.Empty, m_StatusBarIndex[c_StbIndexRijInfo]);
      _bucStatusbar.StatusbarMsg(string.Empty, m_StatusBarIndex[c_StbIndexVeldnaam]);
    }


    #region ai-hf functions

    /// <summary>
    /// Snapshot of the active grid's cursor, or null without an active grid; HerstelGridContext
    /// accepts that null.
    /// </summary>
    internal GridContext GeefGridContext()
    {
      BucGrid grid = _ActieveGrid;
      if (grid != null)
      {
        return new GridContext(grid);
      }

      return null;
    }

    internal void HerstelGridContext(GridContext context)
    {
      context?.Herstellen();
    }

    public virtual void CmBstCnvVanTekstbestandClick(object sender)
    {
      ConversieVanTekstbestandClick(sender);
    }

    /// <summary>
    /// Imports a text file into the active table, which must be an editable IFCTabel.
    /// MaakVeldOud2Nieuw supplies an optional field mapping, which is null in this class.
    /// </summary>
    protected void ConversieVanTekstbestandClick(object sender)
    {
      try
      {
        IFCTabel tabel = _ActieveTabel as IFCTabel;
        if (tabel == null || tabel.AlleenLezen())
        {
          return;
        }

        // The export location is passed through the client's GeefStartPad under this key, and the
        // folder finally chosen is stored back under the same key.
        const string pad = "TekstPad";
        string startpad = _lanraVan.GetLocation(ApplicationLocation.Export) ?? string.Empty;
        startpad = BForm._client.GeefStartPad(pad, startpad);

        using (OpenFileDialog opendlg = new OpenFileDialog())
        {
          opendlg.DefaultExt = ".*";
          opendlg.Filter = ProjectResources.BRB0166 + " (*.*)|*.*";
          opendlg.InitialDirectory = startpad;
          opendlg.RestoreDirectory = true;
          opendlg.ShowReadOnly = false;
          opendlg.Title = ProjectResources.BRB0092;

          if (opendlg.ShowDialog(this) == DialogResult.OK)
          {
            BForm._client.RegistreerStartPad(pad, Path.GetDirectoryName(opendlg.FileName));
            Hashtable veldoud2nieuw = MaakVeldOud2Nieuw();
            using (BConvVanTekstbestandDlg cvt = new BConvVanTekstbestandDlg(opendlg.FileName, tabel, veldoud2nieuw))
            {
              if (cvt.ShowDialog() == DialogResult.OK)
              {
                (_UcRechts as BucTitel)?.Verversen(ETeVerversen.Alles);
                _ActieveGrid?.RijnummerKolomBreedte();
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    /// <summary>
    /// Only a form that implements IReserveKopie makes a backup; the management view is then
    /// refreshed for the backup location.
    /// </summary>
    public virtual void CmBstNoodkopieClick(object sender)
    {
      try
      {
        if (this is Programma.IReserveKopie reservekp)
        {
          reservekp.MaakReserveKopie(false);
          BForm._client.VerversBeheer(Programma.BClient.EBeheerVerversen.Status, _lanraVan.GetLocation(ApplicationLocation.Reservekopieen));
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        bool e1 = ex is Data.Exceptions.RecordlockBijSchrijvenNaarSqlServerException;
        bool e2 = ex is Data.Exceptions.TimeoutVerlopenBijSchrijvenNaarSqlServerException;
        // A record lock or timeout while writing is shown as a plain notice rather than as an
        // exception report.
        if (e1 || e2)
        {
          // Het bestand is nog niet vrij voor het maken van een reservekopie.
          // Dit alleen als melding tonen en niet als foutmelding.
          ((Programma.IClient)BForm._client).ToonMelding(ex.Message, TraceLevel.Error);
          return;
        }

        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    /// <summary>
    /// Exports the active table to a text file; nothing happens without an active grid or in demo
    /// mode. The option dialog's _Result chooses between an export with per-column layout data and
    /// a plain export. The layout data covers widths, decimals, currency signs, separators and
    /// alignment, all indexed by layout column.
    /// </summary>
    public void CmBstOpaASCIIBestandClick(object sender, bool isHetEenDemoVersie, string text)
    {
      BnaarASCII bnaarASCII = null;

      try
      {
        if (_ActieveGrid == null || isHetEenDemoVersie)
        {
          return;
        }

        IROTabel tabel = _ActieveGrid._Tabel;

        // Bestandsnaam: tabel met extensie .txt
        string titel = ProjectResources.BRB0168;
        string startpad = _lanraVan.GetLocation(ApplicationLocation.Export) ?? string.Empty;

        using (SaveFileDialog dlg = new SaveFileDialog())
        {
          dlg.AddExtension = true;
          dlg.CheckPathExists = true;
          dlg.DefaultExt = "txt";
          dlg.Filter = ProjectResources.TRTekstbestanden + " (*.txt)|*.txt";
          dlg.InitialDirectory = startpad;
          dlg.RestoreDirectory = true;
          dlg.Title = titel;

          if (dlg.ShowDialog(this) == DialogResult.OK)
          {
            using (NaarAsciiOptieDlg optieDlg = new NaarAsciiOptieDlg())
            {
              optieDlg.Text = _applicatie.Naam;
              if (optieDlg.ShowDialog() == DialogResult.Cancel)
              {
                return;
              }
              bool result = optieDlg._Result;
              using (new BZandloper())
              {
                // Met de huidige opmaak worden de opmaakgegevens per kolom meegegeven.
                if (result)
                {
                  BewaarCel();

                  bool[] vDuizTek = GeefDuizTekenKolom();
                  bool[] vNulSpat = GeefNulSpatieKolom();
                  bool[] vHAlign = GeefHAlignKolom();
                  bool[] vDrijvK = GeefDrijvKommaKolom();
                  string[] vValut = GeefValutaTekenKolom();
                  double[] vBreed = GeefKolomOpmBreedte();
                  int[] vDecim = GeefOpmDec();
                  int[] vtabKNr = GeefTabelKolomNummers();
                  bnaarASCII = new BnaarASCII(dlg.FileName, tabel, vBreed, vtabKNr, vDecim, vValut, vDuizTek, vNulSpat, vHAlign, vDrijvK);
                }
                else
                {
                  bnaarASCII = new BnaarASCII(dlg.FileName, tabel);
                }
              }

              // When the exporter flags a log entry, it is added under the given text and the user
              // is told.
              if (bnaarASCII._logboekmelding)
              {
                _logboek.Toevoegen(text, ProjectResources.BRB0170);
                _ = MessageBox.Show(ProjectResources.BRB0171, _applicatie.Naam, MessageBoxButtons.OK, MessageBoxIcon.Information);
              }

              int aantgeg = bnaarASCII._AantalGewGeg;
              // The message depends on the count: 0 and 1 have their own texts and every other
              // count uses the general one.
              string msg = ProjectResources.BRB0172;
              if (aantgeg == 0)
              {
                msg = ProjectResources.BRB0173;
              }
              else if (aantgeg == 1)
              {
                msg = ProjectResources.BRB0174;
              }
              ToonMeldingStr(string.Format(msg, aantgeg.ToString()));
            }
          }
        }

        return;
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
        return;
      }
      finally
      {
        // Disposed on every path, including cancel, early return and exceptions.
        bnaarASCII?.Dispose();
      }
    }



    /// <summary>
    /// Writes the active table to a .dbf file after two confirmations: one for the export itself
    /// and one for limiting it to the whole-row selection. Declining the second, or having no such
    /// selection, exports all rows [0, AantalRijen).
    /// </summary>
    public void CmBstOpaDbaseBestandClick(object sender)
    {
      try
      {
        BucGrid grid = _ActieveGrid;
        if (grid == null)
        {
          return;
        }

        IROTabel tabel = grid._Tabel;
        if (tabel == null)
        {
          return;
        }

        const MessageBoxButtons btns = MessageBoxButtons.YesNo;
        if (MessageBox.Show(string.Format(ProjectResources.BRB0175, Environment.NewLine), _applicatie.Naam, btns, MessageBoxIcon.Warning) == DialogResult.No)
        {
          return;
        }

        BSelectie selectie = GeefSelectieRijen(true);
        if (selectie != null)
        {
          if (MessageBox.Show(string.Format(ProjectResources.BRB0176, Environment.NewLine), _applicatie.Naam, btns, MessageBoxIcon.Warning) == DialogResult.No)
          {
            selectie = null;
          }
        }

        if (selectie == null)
        {
          selectie = new BSelectie(0, tabel.AantalRijen());
        }

        int[] vtabKNr = GeefTabelKolomNummers();
        string[] vkop = GeefKolomKopteksten(grid._Opmaak);
        double[] vBreed = GeefKolomOpmBreedte();
        int[] vDecim = GeefOpmDec();

        // Column headers become field names and must pass two checks before any file is written.
        int i = vtabKNr.Length;
        for (int k = 0; k < i; k++)
        {
          string kol = vkop[k];

          // Controle op geldige tekens: letters, '_' en cijfers (niet als eerste teken).
          for (int l = kol.Length - 1; l >= 0; l--)
          {
            char chr = kol[l];
            // Letters and '_' are allowed anywhere and digits everywhere except the first
            // position: 'prijs_2' passes, while '2prijs' and 'prijs-2' stop the export.
            if (!char.IsLetter(chr) && chr != '_' && !(char.IsDigit(chr) && l > 0))
            {
              _ = MessageBox.Show(string.Format(ProjectResources.BRB0177, kol, Environment.NewLine), _applicatie.Naam, MessageBoxButtons.OK, MessageBoxIcon.Stop);
              return;
            }
          }

          for (int m = k - 1; m >= 0; m--)
          {
            // Each header is compared case-insensitively with all earlier headers: 'Code' after
            // 'CODE' stops the export.
            if (string.Compare(kol, vkop[m], true) == 0)
            {
              _ = MessageBox.Show(string.Format(ProjectResources.BRB0178, kol, Environment.NewLine), _applicatie.Naam, MessageBoxButtons.OK, MessageBoxIcon.Stop);
              return;
            }
          }
        }

        int n = 0;
        string titel = ProjectResources.BRB0179;
        string startpad = _lanraVan.GetLocation(ApplicationLocation.Export) ?? string.Empty;
        using (SaveFileDialog dlg = new SaveFileDialog())
        {
          dlg.AddExtension = true;
          dlg.CheckPathExists = true;
          dlg.DefaultExt = "dbf";
          dlg.Filter = "dBase (*.dbf)|*.dbf";
          dlg.InitialDirectory = startpad;
          dlg.RestoreDirectory = true;
          dlg.Title = titel;
          dlg.OverwritePrompt = true;
          if (dlg.ShowDialog(this) == DialogResult.OK)
          {
            BewaarCel();

            // Bestaat bestand al?
            if (File.Exists(dlg.FileName))
            {
              // An existing file is deleted first; the dialog's overwrite prompt has already asked
              // the user.
              File.Delete(dlg.FileName);
            }

            // Opslaan gegevens naar FoxPro-bestand
            NaarFoxProDbase fpDbase = new NaarFoxProDbase(selectie, tabel, vtabKNr, vkop, vBreed, vDecim);
            n = fpDbase.Opslaan(dlg.FileName);

            // Exactly one row gets its own text; the error count is appended when it is non-zero.
            string msg = n == 1 ? ProjectResources.BRB0181 : string.Format(ProjectResources.BRB0182, n.ToString());
            if (fpDbase._AantalFout != 0)
            {
              msg = msg + Environment.NewLine + Environment.NewLine
                + string.Format(ProjectResources.BRB0183, fpDbase._AantalFout.ToString())
                + Environment.NewLine
                + ProjectResources.BRB0184;
            }

            ToonMeldingStr(msg);
          }
        }
      }
      catch (Exception ex)
      {
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }


    /// <summary>
    /// Demo mode skips saving altogether; otherwise the open cell is committed before
    /// DoeBstOpslaan.
    /// </summary>
    public virtual void CmBstOpslaanClick(object sender)
    {
      bool demo = _applicatie.Demo;
      try
      {
        if (!demo)
        {
          BewaarCel();

          DoeBstOpslaan(sender);
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    /// <summary>
    /// The undo and redo commands do nothing while a cell is being edited.
    /// </summary>
    private bool IsGridInEditMode => _ActieveGrid != null && _ActieveGrid.BGetEditMode();

    /// <summary>
    /// Undoes one step: the cell is committed, the highlight removed, one command undone, and the
    /// highlight set on the active row again.
    /// </summary>
    public void CmBwrOngedaanMakenClick(object sender)
    {
      try
      {
        if (IsGridInEditMode)
        {
          return;
        }

        BewaarCel();
        ToonActieveRijKleur(ERijKleurMode.Herstellen);

        OngedaanMakenUitLijst(1);

        ToonActieveRijKleur(ERijKleurMode.Instellen);
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }


    /// <summary>
    /// Same single-step undo, but without committing the open cell first.
    /// </summary>
    public void CmBwrOngedaanMakenLijstClick(object sender)
    {
      try
      {
        if (IsGridInEditMode)
        {
          return;
        }

        ToonActieveRijKleur(ERijKleurMode.Herstellen);

        OngedaanMakenUitLijst(1);

        ToonActieveRijKleur(ERijKleurMode.Instellen);
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    /// <summary>
    /// ToonUndoOpdrachten is empty, so selecting the list shows nothing in this class.
    /// </summary>
    private void CmBwrOngedaanMakenLijstSelected(object sender)
    {
      try
      {
        ToonUndoOpdrachten();
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    /// <summary>
    /// Redoes one step unless a cell is being edited.
    /// </summary>
    public void CmBwrOpnieuwUitvoerenClick(object sender)
    {
      try
      {
        if (IsGridInEditMode)
        {
          return;
        }

        OpnieuwUitvoerenUitLijst(1);
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }


    public void CmBwrOpnieuwUitvoerenLijstClick(object sender)
    {
      try
      {
        if (IsGridInEditMode)
        {
          return;
        }

        OpnieuwUitvoerenUitLijst(1);
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    /// <summary>
    /// ToonRedoOpdrachten is empty, so selecting the list shows nothing in this class.
    /// </summary>
    private void CmBwrOpnieuwUitvoerenLijstSelected(object sender)
    {
      try
      {
        ToonRedoOpdrachten();
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }


    /// <summary>
    /// Flips automatic line adding on the active grid, then refreshes its function indicator and
    /// the toggle tool's check state.
    /// </summary>
    public void CmBwrRglAutomatischClick(object sender)
    {
      try
      {
        BucGrid bucgrid = _ActieveGrid;
        if (bucgrid != null)
        {
          bucgrid._AutoRegel = !bucgrid._AutoRegel;
          bucgrid.VerversFunctieIndicatie();
        }

        SetMenuStatus(EMenuStatus.RglAut);
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }


    /// <summary>
    /// Duplicates the active row. Line tables copy through KopieerRegelIntern and register the
    /// returned command. Editable tables call RijToevoegen at the active index and copy the Double,
    /// Tekst and Integer fields inside one undo group; other tables get an error message.
    /// Afterwards the view is redrawn and the highlight is set on the active row.
    /// </summary>
    public void CmBwrRglKopierenClick(object sender)
    {
      try
      {
        BewaarCel();

        if (_ActieveGrid == null)
        {
          return;
        }

        BucGrid bucgrid = _ActieveGrid;

        int r = bucgrid.BGetActiveRowIndex();
        if (r < 0)
        {
          return;
        }

        bucgrid.ToonAktieveRijKleur(-1);

        int rk = r;

        if (_ActieveTabel is IRegelTabel)
        {
          IRegelTabel rt = _ActieveTabel as IRegelTabel;

          // Gegevens kopiëren ook als meetstaat alleen lezen is.

          bool registreren = true;
          BucTreeGrid btgrid = _UcRechts as BucTreeGrid;
          if (btgrid != null)
          {
            // The registreren flag is true when there is no tree grid, and otherwise only in
            // Navigatie mode.
            registreren = (btgrid._Mode == BucTreeGrid.ETreeGridMode.Navigatie);
          }

          BOpdracht opdr = rt.KopieerRegelIntern(r, rk, true, registreren);

          if (opdr == null)
          {
            return;
          }

          _OpdrachtVzl.Aanmelden(opdr);

          bucgrid.BSetActiveRowIndex(rk);
        }
        else if (_ActieveTabel is IFCTabel fcTabel)
        {
          GroepOpdrachtenRegistrerenAan(fcTabel);
          fcTabel.RijToevoegen(r, true);
          // After the increment, fields are read from r and written to rk, the original index;
          // columns of other data types are not copied.
          r++;
          bool status;
          for (int k = 0; k < fcTabel.AantalKolommen(); k++)
          {
            switch (fcTabel.KolomDatatype(k)._Datatype)
            {
              case EDatatype.Double:
                fcTabel.VeldDouble(k, rk, fcTabel.VeldDouble(k, r, out status));
                break;
              case EDatatype.Tekst:
                fcTabel.VeldString(k, rk, fcTabel.VeldString(k, r));
                break;
              case EDatatype.Integer:
                fcTabel.VeldInteger(k, rk, fcTabel.VeldInteger(k, r, out status));
                break;
              default:
                break;
            }
          }
          GroepOpdrachtenRegistrerenKlaar(fcTabel, "Kopieer regel");
        }
        else
        {
          _ = MessageBox.Show(ProjectResources.BRB0200, ProjectResources.BRB0199, MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }

        // Picks what to redraw: an active title control other than the right one, else the right
        // title control, else all rows of a bare grid, else only the changed rows.
        BucTitel uctitel = _UcRechts as BucTitel;
        BucTitel uctitel2 = _ActieveUserControl as BucTitel;
        if (uctitel2 != null && uctitel2 != uctitel)
        {
          uctitel2.Verversen(ETeVerversen.Alles);
        }
        else if (uctitel != null)
        {
          uctitel.Verversen(ETeVerversen.Alles);
        }
        else if (_ActieveUserControl is BucGrid)
        {
          bucgrid.TekenRijen();
        }
        else
        {
          bucgrid.TekenGewijzigdeRijen();
        }

        bucgrid.ToonAktieveRijKleur(bucgrid.BGetActiveRowIndex());
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    /// <summary>
    /// Same row copy as CmBwrRglKopierenClick, with the highlight removed before the active row is
    /// checked for -1.
    /// </summary>
    protected virtual void BwrRglKopieren()
    {
      try
      {
        BewaarCel();

        if (_ActieveGrid != null)
        {
          BucGrid bucgrid = _ActieveGrid;

          bucgrid.ToonAktieveRijKleur(-1);

          int r = bucgrid.BGetActiveRowIndex();
          int rk = r;

          if (rk == -1)
          {
            return;
          }

          if (_ActieveTabel is IRegelTabel)
          {
            IRegelTabel rt = _ActieveTabel as IRegelTabel;

            // Gegevens kopiëren ook als meetstaat alleen lezen is.

            bool registreren = true;
            BucTreeGrid btgrid = _UcRechts as BucTreeGrid;
            if (btgrid != null)
            {
              registreren = (btgrid._Mode == BucTreeGrid.ETreeGridMode.Navigatie);
            }

            BOpdracht opdr = rt.KopieerRegelIntern(r, rk, true, registreren);
            if (opdr == null)
            {
              return;
            }

            _OpdrachtVzl.Aanmelden(opdr);

            bucgrid.BSetActiveRowIndex(rk);
          }
          else if (_ActieveTabel is IFCTabel fcTabel)
          {
            GroepOpdrachtenRegistrerenAan(fcTabel);
            fcTabel.RijToevoegen(r, true);
            r++;
            bool status;
            for (int k = 0; k < fcTabel.AantalKolommen(); k++)
            {
              switch (fcTabel.KolomDatatype(k)._Datatype)
              {
                case EDatatype.Double:
                  fcTabel.VeldDouble(k, rk, fcTabel.VeldDouble(k, r, out status));
                  break;
                case EDatatype.Tekst:
                  fcTabel.VeldString(k, rk, fcTabel.VeldString(k, r));
                  break;
                case EDatatype.Integer:
                  fcTabel.VeldInteger(k, rk, fcTabel.VeldInteger(k, r, out status));
                  break;
                default:
                  break;
              }
            }
            GroepOpdrachtenRegistrerenKlaar(fcTabel, "Kopieer regel");
          }
          else
          {
            _ = MessageBox.Show(ProjectResources.BRB0200, ProjectResources.BRB0199, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }

          BucTitel uctitel = _UcRechts as BucTitel;
          BucTitel uctitel2 = _ActieveUserControl as BucTitel;
          if (uctitel2 != null && uctitel2 != uctitel)
          {
            uctitel2.Verversen(ETeVerversen.Alles);
          }
          else if (uctitel != null)
          {
            uctitel.Verversen(ETeVerversen.Alles);
          }
          else if (_ActieveUserControl is BucGrid)
          {
            bucgrid.TekenRijen();
          }
          else
          {
            bucgrid.TekenGewijzigdeRijen();
          }

          bucgrid.ToonAktieveRijKleur(bucgrid.BGetActiveRowIndex());
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(ex.InnerException, ex);
      }
    }

    // Opdrachten registreren...
    // Deze methode geeft false als er geen opdrachtenverzameling is.
    private bool GroepOpdrachtenRegistrerenAan(IROTabel tabel)
    {
      // A table with its own command collection is grouped directly; otherwise a BMeetstaat's
      // document is used. Callers pair a true result with GroepOpdrachtenRegistrerenKlaar on the
      // same table, usually in a finally block.
      bool gestart = false;
      IHeeftOpdrachtVzl heeftOpdr = tabel as IHeeftOpdrachtVzl;
      if (heeftOpdr != null)
      {
        heeftOpdr.GroepeerOpdrachten();
        gestart = true;
      }
      else
      {
        IOpdrachtBeheerder beheerder = HeeftOpdrachtBeheerder(tabel);
        if (beheerder != null)
        {
          beheerder.GroepeerOpdrachten();
          gestart = true;
        }
      }

      return gestart;
    }


    private void GroepOpdrachtenRegistrerenKlaar(IROTabel tabel, string opdrachtNaam)
    {
      // Closes the group under the given name; the BMeetstaat route also passes the active view
      // key.
      IHeeftOpdrachtVzl heeftOpdr = tabel as IHeeftOpdrachtVzl;
      if (heeftOpdr != null)
      {
        heeftOpdr.GroepeerOpdrachten(opdrachtNaam);
        return;
      }

      HeeftOpdrachtBeheerder(tabel)?.GroepeerOpdrachten(_ActieveSleutel, opdrachtNaam);
    }

    private IOpdrachtBeheerder HeeftOpdrachtBeheerder(IROTabel tabel)
    {
      // Only a BMeetstaat supplies a manager, through its document; every other table gives null.
      IOpdrachtBeheerder opdrbeheerder = null;

      BMeetstaat meetstaat = tabel as BMeetstaat;
      if (meetstaat != null)
      {
        opdrbeheerder = meetstaat._MeetstaatDocument;
      }

      return opdrbeheerder;
    }

    /// <summary>
    /// Sets Reguliereregel as the action context for the add and resets it to GeenActieContext in
    /// finally, even after an error.
    /// </summary>
    public void CmBwrRglNieuweronderClick(object sender)
    {
      try
      {
        if (_ActieveGrid != null)
        {
          _ActieveGrid.SetActieContext(EActieContext.Reguliereregel);
          BwrRegelToevoegen(false);
        }
      }
      catch (Exception ex2)
      {
        _logger.LogExceptionWithMessage(ex2);
        BForm._client.ToonMenuExceptionMelding(sender, ex2);
      }
      finally
      {
        _ActieveGrid?.SetActieContext(EActieContext.GeenActieContext);
      }
    }


    public void CmBwrRglNieuwervoorClick(object sender)
    {
      try
      {
        if (_ActieveGrid != null)
        {
          _ActieveGrid.SetActieContext(EActieContext.Tussenregel);
          BwrRegelToevoegen(true);
        }
      }
      catch (Exception ex2)
      {
        _logger.LogExceptionWithMessage(ex2);
        BForm._client.ToonMenuExceptionMelding(sender, ex2);
      }
      finally
      {
        _ActieveGrid?.SetActieContext(EActieContext.GeenActieContext);
      }
    }


    /// <summary>
    /// Deletes lines in the active grid, but not while another grid has focus. With the
    /// _sProgFntF11VerwijderdSelectie option set, a whole-row selection is deleted as one undo
    /// group and then cleared. Otherwise, or without a selection, only the active line goes through
    /// RegelUit.
    /// </summary>
    public virtual void CmBwrRglVerwijderClick(object sender)
    {
      try
      {
        BucGrid bucgrid = _ActieveGrid;

        if (bucgrid == null)
        {
          return;
        }

        BucGrid focusgrid = _GridMetFocus;
        if (focusgrid != null && focusgrid != bucgrid)
        {
          return;
        }

        if (BucGridEgsVerdeler._sProgFntF11VerwijderdSelectie == true)
        {
          BSelectie selectie = GeefSelectieRijen(true);
          if (selectie != null)
          {
            VerwijderSelectie(bucgrid, selectie);
            bucgrid.F8SelectieOpheffen();
            Verversen(ETeVerversen.Alles);
          }
          else
          {
            bucgrid.ToonAktieveRijKleur(-1);
            bucgrid.RegelUit();
          }
        }
        else
        {
          bucgrid.ToonAktieveRijKleur(-1);
          bucgrid.RegelUit();
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }


    /// <summary>
    /// Uses a fixed resource text as the name of the undo group.
    /// </summary>
    protected void VerwijderSelectie(BucGrid grid, BSelectie selectie)
    {
      VerwijderSelectie(grid, selectie, ProjectResources.BRB081316);
    }


    /// <summary>
    /// Removes every range of the selection by repeatedly making row r1 - i active and calling
    /// RegelUit, all inside one undo group that is closed in finally. An error is logged and ends
    /// the loop; the grid selection is cleared in every case.
    /// </summary>
    protected void VerwijderSelectie(BucGrid grid, BSelectie selectie, string opdrachtNaam)
    {
      IROTabel tabel = grid._Tabel;

      try
      {
        using (new BZandloper())
        {
          GroepOpdrachtenRegistrerenAan(tabel);
          selectie.Reset();
          int i = 0;
          while (true)
          {
            if (!selectie.GeefVolgendeRange(out int r1, out int r2))
            {
              break;
            }
            // i counts the rows handled in earlier ranges, so later ranges are shifted up by that
            // many. With ranges [2, 4) and [7, 9), RegelUit runs twice at row 2 and then twice at
            // row 5.
            int num = r2 - r1;
            int num2 = 0;
            for (int k = 0; k < num; k++)
            {
              _ActieveGrid.BSetActiveRowIndex(r1 - i);
              _ActieveGrid.ToonAktieveRijKleur(-1);
              _ActieveGrid.RegelUit();
              num2++;
            }
            i += num2;
          }
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
      }
      finally
      {
        GroepOpdrachtenRegistrerenKlaar(tabel, opdrachtNaam);
      }
      grid.BClearSelection();
    }
    #endregion // ai-hf functions

    /// <summary>
    /// Lets the user jump to a 1-based line number. A hidden target row is made visible, then
    /// activated and centred, and the number joins the history unless it is already there.
    /// </summary>
    public void CmBwrRglGaNaarClick(object sender)
    {
      BGaNaarRegelDlg ganaardlg = null;

      try
      {
        BucGrid bucgrid = _ActieveGrid;
        if (bucgrid != null)
        {
          if (m_GaNaarHistorie == null)
          {
            m_GaNaarHistorie = new List<int>();
          }

          bool toonrijen = true;
          bucgrid.ToonAktieveRijKleur(-1);

          int regelnummer = bucgrid.BGetActiveRowIndex() + 1;
          int aantalregels = _ActieveTabel.AantalRijen();

          ganaardlg = new BGaNaarRegelDlg(regelnummer, aantalregels, m_GaNaarHistorie);

          if (ganaardlg.ShowDialog() == DialogResult.OK && ganaardlg._GeldigRegelNummer)
          {
            regelnummer = ganaardlg._RegelNummer;

            int rijnummer = regelnummer - 1;         // nummer van eerste rij van grid is 0

            if (!bucgrid.BGetRowVisible(rijnummer))
            {
              bucgrid.BSetRowVisible(rijnummer, true);
              // After a row has been unhidden, the highlight step below is skipped.
              toonrijen = false;
            }

            bucgrid.BSetActiveRowIndex(rijnummer);
            bucgrid.BShowActiveCell(EGridToonRij.Center);

            if (m_GaNaarHistorie.IndexOf(regelnummer) < 0)
            {
              // Once the history holds more than c_OpmaakNaamLen (20) entries, the oldest is
              // dropped before adding, so it holds at most 21.
              if (m_GaNaarHistorie.Count > c_OpmaakNaamLen)
              {
                m_GaNaarHistorie.RemoveAt(0);
              }

              m_GaNaarHistorie.Add(regelnummer);
            }
          }

          if (toonrijen)
          {
            bucgrid.ToonAktieveRijKleur(regelnummer - 1);
          }
          // Row-enter processing runs for the resulting line even when the dialog was cancelled.
          bucgrid.OnRijEnter(regelnummer-1);
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
      finally
      {
        ganaardlg?.Dispose();
      }
    }

    /// <summary>
    /// Opens the selection wizard with the row count of the current whole-row selection. On OK, the
    /// criteria, carrying the previous selection, are applied by a background job whose completion
    /// callback is NaSelectieCriteriaToepassen.
    /// </summary>
    public void CmBwrSelectiewizardClick(object sender)
    {
      try
      {
        IROTabel tabel = _ActieveTabel;
        BSelectieCriteria sca = null; // = SelectieCriteria aangepast

        BSelectie selectie = GeefSelectieRijen(true);

        using (BwrKlmSelectieDlg dlg = MaakSelectieDlg(tabel))
        {
          dlg.AantalGeselecteerdeRegels((selectie != null) ? selectie.GeefAantal() : 0);

          if (dlg.ShowDialog() == DialogResult.OK)
          {
            sca = dlg._SelectieCriteria;
          }
        }

        if (sca != null)
        {
          sca._SelectieOud = selectie;
          BAchtergrondwerkBureau.WerkUitvoeren(
            // dit IAchtergrondwerk voert binnen de achtergrond thread de selectie uit
            new BSelectieCriteriaToepassen(sca)
            // ... en deze gedelegeerde wordt na de thread in de mainthread uitgevoerd
            {
              _WerkgereedMelder = NaSelectieCriteriaToepassen
            });
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    private BwrKlmSelectieDlg MaakSelectieDlg(IROTabel tabel)
    {
      return new BwrKlmSelectieDlg(tabel);
    }

    /// <summary>
    /// Replaces the grid selection with the job's result while redrawing is off. Each half-open
    /// range [tb, tm) is added with its row count, so [5, 8) selects 3 rows from row 5, and empty
    /// ranges are skipped. A message then reports 0, 1 or n rows.
    /// </summary>
    private void NaSelectieCriteriaToepassen(IAchtergrondwerk werk)
    {
      BSelectieCriteriaToepassen scatw = werk as BSelectieCriteriaToepassen;
      if (scatw == null || _ActieveGrid == null)
      {
        return;
      }

      BucGrid grid = _ActieveGrid;
      grid.Hertekenen(false);
      grid.BClearSelection();

      BSelectie selectie = scatw._Selectie;
      if (selectie == null) { return; }

      selectie.Reset();
      while (true)
      {
        if (!selectie.GeefVolgendeRange(out int tb, out int tm))
        {
          break;
        }
        int dit = tm - tb;
        if (dit > 0)
        {
          grid.BAddSelection(-1, tb, -1, dit);
        }
      }

      int aant = selectie.GeefAantal();
      grid.Hertekenen(true);

      string s;
      if (aant == 0)
      {
        s = ProjectResources.BRB0201;
      }
      else if (aant == 1)
      {
        s = ProjectResources.BRB0202;
      }
      else
      {
        s = string.Format(ProjectResources.BRB0203, aant.ToString());
      }

      ToonMeldingStr(s);
    }

    /// <summary>
    /// Type 2 is the c_StbIndexRijInfo slot, so the count returned by the grid goes to the row info
    /// panel.
    /// </summary>
    public void CmBwrSlcDefinierenClick(object sender)
    {
      try
      {
        int nMelding = _ActieveGrid.F8SelectieDefinieren();
        OnStatusBarMelding(this, 2, nMelding.ToString());
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }


    /// <summary>
    /// BucZoek gets the cut first, and when it returns true the grid is left alone. In edit mode
    /// the text editor cuts; otherwise the grid selection is cut through
    /// SlcKopierenNaarClipboard(true).
    /// </summary>
    public virtual void CmBwrSlcKnippenClick(object sender)
    {
      try
      {
        if (BucZoek.BronVoorKnippen(_ActieveUserControl, true))
        {
          return;
        }

        BucGrid bucgrid = _ActieveGrid;
        if (bucgrid == null)
        {
          return;
        }

        if (bucgrid.BGetEditMode())
        {
          (bucgrid.BGetEditingControl() as GeneralEditor)?.Cut();
        }
        else
        {
          SlcKopierenNaarClipboard(true);
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }


    /// <summary>
    /// BucZoek gets the copy first, and when it returns true the grid is left alone. In edit mode
    /// the text editor copies; otherwise the selection data goes to the clipboard.
    /// </summary>
    public virtual void CmBwrSlcKopierenClick(object sender)
    {
      try
      {
        if (BucZoek.BronVoorKopieren(_ActieveUserControl, true))
        {
          return;
        }

        BucGrid bucgrid = _ActieveGrid;
        if (bucgrid == null)
        {
          return;
        }

        if (bucgrid.BGetEditMode())
        {
          (bucgrid.BGetEditingControl() as GeneralEditor)?.Copy();
        }
        else
        {
          SlcKopierenNaarClipboard(false);
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }


    /// <summary>
    /// Clears the F8 selection and the row info panel that showed its count.
    /// </summary>
    public void CmBwrSlcOpheffenClick(object sender)
    {
      try
      {
        if (_ActieveGrid != null)
        {
          _ActieveGrid.F8SelectieOpheffen();

          // Hiermee wissen we de selectiemelding.
          _bucStatusbar.StatusbarMsg(string.Empty, m_StatusBarIndex[c_StbIndexRijInfo]);
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    /// <summary>
    /// BucZoek gets the paste first. In edit mode the text editor pastes; otherwise
    /// SlcKopierenVanClipboard lets the grid paste.
    /// </summary>
    public virtual void CmBwrSlcPlakkenClick(object sender)
    {
      try
      {
        if (BucZoek.DoelVoorPlakken(_ActieveUserControl, true))
        {
          return;
        }

        BucGrid bucgrid = _ActieveGrid;
        if (bucgrid == null)
        {
          return;
        }

        if (bucgrid.BGetEditMode())
        {
          (bucgrid.BGetEditingControl() as GeneralEditor)?.Paste();
        }
        else
        {
          SlcKopierenVanClipboard();
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    /// <summary>
    /// In edit mode this selects the edited text; otherwise it selects all cells (-1 for every
    /// coordinate) and shows the row count.
    /// </summary>
    public virtual void CmBwrSlcAllesSelecterenClick(object sender)
    {
      try
      {
        if (_ActieveGrid != null)
        {
          if (_ActieveGrid.BGetEditMode())
          {
            _ActieveGrid.SelectAllEditedText();
          }
          else
          {
            // Selecteer hele grid
            _ActieveGrid.BAddSelection(-1, -1, -1, -1);
            _ActieveGrid.StatusBarToonAantalRijen(sender);
          }
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    /// <summary>
    /// Applies a column formula to the table column behind the active layout column, for all rows
    /// or only the whole-row selection. Undo registration is switched off for the run and back on
    /// in finally, and the undo list is cleared after a successful run.
    /// </summary>
    public virtual void CmBwrKlmFormuleClick(object sender)
    {
      try
      {
        BucGrid bucgrid = _ActieveGrid;
        if (bucgrid == null)
        {
          return;
        }

        if (bucgrid._Tabel.AantalRijen() <= 0)
        {
          ToonMeldingStr(ProjectResources.BRA002);
          return;
        }

        int col = bucgrid.BGetCol();
        int row = bucgrid.BGetRow();

        IFCTabel ifctabel = _ActieveTabel as IFCTabel;
        if (ifctabel == null)
        {
          ToonMeldingStr(ProjectResources.BRB0185);
          return;
        }

        BSelectie selectie = GeefSelectieRijen(true);

        int[] vtabKNr = GeefTabelKolomNummers();
        // vtabKNr maps layout columns to table columns: with [4, 0, 7] and grid column 2, the
        // formula targets table column 7.
        int kolom = vtabKNr[col];
        if (!ifctabel.KolomWijzigbaar(kolom))
        {
          ToonMeldingStr(ProjectResources.BRB0186);
          return;
        }

        using (BBwrKlmFormuleDlg dlg = new BBwrKlmFormuleDlg(kolom, ifctabel, vtabKNr, selectie != null))
        {
          DialogResult dr = dlg.ShowDialog(this);

          // The selection is dropped when the dialog was not limited to it, before the dialog
          // result is checked.
          if (!dlg.AlleenSelectie)
          {
            selectie = null;
          }

          if (dr != DialogResult.OK)
          {
            return;
          }

          using (new BZandloper())
          {
            BewaarCel();
            bucgrid.ToonAktieveRijKleur(-1);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // Opdrachten registreren...
            IHeeftOpdrachtVzl regftabel = ifctabel as IHeeftOpdrachtVzl;
            // Overflow, format and argument errors map to specific notices, and other errors go to
            // the menu error report. In every case, finally restores registration and the
            // highlight.
            try
            {
              if (regftabel != null)
              {
                regftabel.RegistreerOpdrachten(false);
              }

              BBewerk.KlmFormule(ifctabel, selectie);

              UndoLijstWissen();

              if (_UcRechts is BucTitel uctitel)
              {
                uctitel.Verversen(ETeVerversen.Alles);
              }
              else
              {
                bucgrid.TekenGewijzigdeRijen();
              }
            }
            catch (OverflowException ex)
            {
              _logger.LogExceptionWithMessage(ex);
              ToonMeldingStr(ProjectResources.BRB0187);
            }
            catch (FormatException ex)
            {
              _logger.LogExceptionWithMessage(ex);
              ToonMeldingStr(ProjectResources.BRB0188);
            }
            catch (ArgumentException ex)
            {
              _logger.LogExceptionWithMessage(ex);
              ToonMeldingStr(ProjectResources.BRB0189);
            }
            catch (Exception ex)
            {
              _logger.LogExceptionWithMessage(ex);
              BForm._client.ToonMenuExceptionMelding(sender, ex);
            }
            finally
            {
              if (regftabel != null)
              {
                regftabel.RegistreerOpdrachten(true);
              }

              bucgrid.ToonAktieveRijKleur(row);
            }

            // Hook that runs after an edit command; empty in this class.
            NaBewerking();
          }
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }


    /// <summary>
    /// Initialises a column, possibly another one picked in the dialog (_KolomIndex), for all rows
    /// or for the selection. The dialog is offered a selection only when it has rows. When no undo
    /// group can be started, the undo list is cleared; otherwise the group is closed with the
    /// operation's own text or a default one.
    /// </summary>
    public virtual void CmBwrKlmInitialiseerClick(object sender)
    {
      BucGrid bucgrid = _ActieveGrid;
      if (bucgrid == null)
      {
        return;
      }

      IFCTabel ifctabel = bucgrid._Tabel as IFCTabel;
      if (ifctabel == null)
      {
        ToonMeldingStr(ProjectResources.BRB0190);
        return;
      }

      if (ifctabel.AantalRijen() <= 0)
      {
        ToonMeldingStr(ProjectResources.BRA002);
        return;
      }

      try
      {
        int col = bucgrid.BGetCol();
        int row = bucgrid.BGetRow();
        int[] vtabKNr = GeefTabelKolomNummers();
        int kolom = vtabKNr[col];

        if (!ifctabel.KolomWijzigbaar(kolom))
        {
          ToonMeldingStr(ProjectResources.BRB0191);
          return;
        }

        BSelectie selectie = GeefSelectieRijen(true);

        using (BBwrKlmInitialiseerDlg dlg = new BBwrKlmInitialiseerDlg(kolom, ifctabel, vtabKNr, selectie != null && selectie.GeefAantal() != 0))
        {
          if (dlg.ShowDialog(this) != DialogResult.OK)
          {
            return;
          }

          if (!dlg._AlleenSelectie)
          {
            selectie = null;
          }

          kolom = dlg._KolomIndex;

          using (new BZandloper())
          {
            bucgrid.ToonAktieveRijKleur(-1);
            bool geregistreerd = false;

            BBewerk.BInitialiseren initialisatie = null;

            try
            {
              using (new BZandloper())
              {
                geregistreerd = GroepOpdrachtenRegistrerenAan(ifctabel);

                initialisatie = BBewerk.Initialiseren(ifctabel, kolom, selectie, dlg._InitialiseerVanuitElement);

                if (!geregistreerd)
                {
                  UndoLijstWissen();
                }

                if (_UcRechts is BucTitel uctitel)
                {
                  uctitel.Verversen(ETeVerversen.Alles);
                }
                else
                {
                  bucgrid.TekenGewijzigdeRijen();
                }
              }
            }
            catch (OverflowException ex)
            {
              _logger.LogExceptionWithMessage(ex);
              ToonMeldingStr(ProjectResources.BRB0187);
            }
            catch (FormatException ex)
            {
              _logger.LogExceptionWithMessage(ex);
              ToonMeldingStr(ProjectResources.BRB0188);
            }
            catch (ArgumentException ex)
            {
              _logger.LogExceptionWithMessage(ex);
              ToonMeldingStr(ProjectResources.BRB0189);
            }
            finally
            {
              if (geregistreerd)
              {
                string opdrachtTekst = ProjectResources.BRB0192;
                if (initialisatie != null)
                {
                  opdrachtTekst = initialisatie.GeefOpdrachtTekst();
                }

                GroepOpdrachtenRegistrerenKlaar(ifctabel, opdrachtTekst);
              }
              bucgrid.ToonAktieveRijKleur(row);
            }

            NaBewerking();
          }
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }


    /// <summary>
    /// Copies column data for all rows or the selection inside one undo group; when no group can be
    /// started, the undo list is cleared instead.
    /// </summary>
    public virtual void CmBwrKlmKopierenClick(object sender)
    {
      try
      {
        BucGrid bucgrid = _ActieveGrid;
        if (bucgrid == null)
        {
          return;
        }

        if (bucgrid._Tabel.AantalRijen() <= 0)
        {
          ToonMeldingStr(ProjectResources.BRA002);
          return;
        }

        IFCTabel ifctabel = bucgrid._Tabel as IFCTabel;
        if (ifctabel == null)
        {
          ToonMeldingStr(ProjectResources.BRB0002);
          return;
        }

        int col = bucgrid.BGetCol();
        int row = bucgrid.BGetRow();

        int[] vtabKNr = GeefTabelKolomNummers();
        int kolom = vtabKNr[col];

        BSelectie selectie = GeefSelectieRijen(true);

        using (BBwrKlmKopieerDlg dlg = new BBwrKlmKopieerDlg(kolom, ifctabel, selectie != null && selectie.GeefAantal() != 0))
        {
          if (dlg.ShowDialog(this) != DialogResult.OK)
          {
            return;
          }

          using (new BZandloper())
          {
            BewaarCel();

            bucgrid.ToonAktieveRijKleur(-1);
            bool geregistreerd = false;

            BBewerk.BKlmKopieren kopieerVzl = null;
            try
            {
              geregistreerd = GroepOpdrachtenRegistrerenAan(ifctabel);

              if (!dlg._AlleenSelectie)
              {
                selectie = null;
              }

              kopieerVzl = BBewerk.KlmKopieren(ifctabel, selectie);

              if (!geregistreerd)
              {
                UndoLijstWissen();
              }

              if (_UcRechts is BucTitel uctitel)
              {
                uctitel.Verversen(ETeVerversen.Alles);
              }
              else
              {
                bucgrid.TekenGewijzigdeRijen();
              }
            }
            catch (OverflowException ex)
            {
              _logger.LogExceptionWithMessage(ex);
              ToonMeldingStr(ProjectResources.BRB0187);
            }
            catch (FormatException ex)
            {
              _logger.LogExceptionWithMessage(ex);
              ToonMeldingStr(ProjectResources.BRB0188);
            }
            catch (ArgumentException ex)
            {
              _logger.LogExceptionWithMessage(ex);
              ToonMeldingStr(ProjectResources.BRB0189);
            }
            finally
            {
              if (geregistreerd)
              {
                string opdrachtTekst = string.Empty;

                if (kopieerVzl != null)
                {
                  opdrachtTekst = kopieerVzl.GeefOpdrachtTekst();
                }
                else
                {
                  // Without an operation result, the group is named after the caption of the
                  // active toolbar tool when the sender is a toolbar manager, and stays empty
                  // otherwise.
                  ToolBase active = (sender as UltraToolbarsManager)?.ActiveTool;
                  if (active != null)
                  {
                    opdrachtTekst = active.CaptionResolved;
                  }
                }

                GroepOpdrachtenRegistrerenKlaar(ifctabel, opdrachtTekst);
              }

              bucgrid.ToonAktieveRijKleur(row);
            }

            NaBewerking();
          }
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }


    /// <summary>
    /// Aligns the column picked in the dialog and needs an active cell. No undo group is opened,
    /// and the undo list is cleared afterwards.
    /// </summary>
    public void CmBwrKlmUitlijnenClick(object sender)
    {
      try
      {
        BucGrid bucgrid = _ActieveGrid;
        if (bucgrid == null)
        {
          return;
        }

        IFCTabel ifctabel = bucgrid._Tabel as IFCTabel;
        if (ifctabel == null)
        {
          return;
        }

        int col = bucgrid.BGetCol();
        int row = bucgrid.BGetRow();
        if (col == -1 || row == -1)
        {
          return;
        }

        int[] vtabKNr = GeefTabelKolomNummers();
        int kolom = vtabKNr[col];

        BSelectie selectie = GeefSelectieRijen(true);

        using (BBwrKlmUitlijnenDlg dlg = new BBwrKlmUitlijnenDlg(kolom, ifctabel, selectie != null))
        {
          if (dlg.ShowDialog(this) != DialogResult.OK)
          {
            return;
          }

          if (!dlg._AlleenSelectie)
          {
            selectie = null;
          }

          using (new BZandloper())
          {
            bucgrid.ToonAktieveRijKleur(-1);

            BBewerk.Uitlijnen(ifctabel, dlg._kIndex, selectie);

            UndoLijstWissen();

            bucgrid.TekenGewijzigdeRijen();

            bucgrid.ToonAktieveRijKleur(row);
          }
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    /// <summary>
    /// Flips the fixed-column mode, which CmBwrVeldKopierenClick also reads, and refreshes the
    /// indicator. SetMenuStatus(KlmVast) has no effect in this class.
    /// </summary>
    public void CmBwrKlmVastClick(object sender)
    {
      try
      {
        if (_ActieveGrid != null)
        {
          _ActieveGrid._KolomVast = !_ActieveGrid._KolomVast;

          _ActieveGrid.VerversFunctieIndicatie();

          SetMenuStatus(EMenuStatus.KlmVast);
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    /// <summary>
    /// Reports duplicate codes in a column through the logbook instead of changing the table.
    /// ZetLogboekContext is installed as the line alias, and the logbook view is set to the grid's
    /// key when that key is positive. The message shown depends on whether the logbook grew during
    /// the check.
    /// </summary>
    public virtual void CmBwrKlmControleerCodes(object sender)
    {
      BucGrid bucgrid = _ActieveGrid;
      if (bucgrid == null)
      {
        return;
      }

      IFCTabel ifctabel = bucgrid._Tabel as IFCTabel;
      if (ifctabel == null)
      {
        ToonMeldingStr(ProjectResources.BRB0773);
        return;
      }

      if (ifctabel.AantalRijen() <= 0)
      {
        ToonMeldingStr(ProjectResources.BRA002);
        return;
      }

      try
      {
        int col = bucgrid.BGetCol();
        int[] vtabKNr = GeefTabelKolomNummers();
        int kolom = vtabKNr[col];

        if (!ifctabel.KolomWijzigbaar(kolom))
        {
          ToonMeldingStr(ProjectResources.BRB0773);
          return;
        }

        BSelectie selectie = GeefSelectieRijen(true);

        using (BBwrKlmControleerCodesDlg dlg = new BBwrKlmControleerCodesDlg(kolom, ifctabel, selectie != null))
        {
          DialogResult dr = dlg.ShowDialog(this);
          if (!dlg._AlleenSelectie)
          {
            selectie = null;
          }

          kolom = dlg._KolomIndex;

          if (dr == DialogResult.OK)
          {
            _BRegelAliasDlgte = ZetLogboekContext;

            // Registreren heeft geen zin, de tabel wordt niet gewijzigd.

            if (_ActieveGridMetOpmaak != null && _ActieveGridMetOpmaak._Sleutel > 0)
            {
              _logboek.ContextView = _ActieveGridMetOpmaak._Sleutel;
            }
            int aantalvooraf = _logboek.Aantal;

            BBewerk.ControleerDubbeleCodes(ifctabel, kolom, selectie, m_RegelAliasDlgte);

            if (aantalvooraf < _logboek.Aantal)
            {
              // Gevonden dubbele codes staan in het logboek.
              _ = MessageBox.Show(ProjectResources.BRA01599115, ProjectResources.BRA01599116, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
              _ = MessageBox.Show(ProjectResources.BRA01599117, ProjectResources.BRA01599118, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
          }
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    protected virtual int ZetLogboekContext(BContext context)
    {
      // regelnummer omzetten.
      context._ExtraNummer = context._RegelNummer;
      context._RegelNummer++;
      return context._ExtraNummer;
    }

    public BRegelAliasDlgte _BRegelAliasDlgte
    {
      get
      {
        return m_RegelAliasDlgte;
      }
      set
      {
        m_RegelAliasDlgte = value;
      }
    }

    /// <summary>
    /// Runs search and replace from the active cell and cursor position inside one undo group.
    /// Before the run, the start row, start column and a zero count are written to the Replace
    /// settings.
    /// </summary>
    public virtual void CmBwrKlmVervangClick(object sender)
    {
      try
      {
        IFCTabel ifctabel = _ActieveTabel as IFCTabel;
        if (ifctabel == null)
        {
          ToonMeldingStr(ProjectResources.BRB0194);
          return;
        }

        BucGrid bucgrid = _ActieveGrid;
        if (bucgrid == null)
        {
          return;
        }

        int col = bucgrid.BGetCol();
        int row = bucgrid.BGetRow();
        int pos = bucgrid.BGetCursorPositie();
        BSelectie selectie = GeefSelectieRijen(true);

        if (col == -1 || row == -1)
        {
          return;
        }

        // tabelkolomnummers op volgorde van kolomnummers van de opmaak.
        int[] vtabKNr = GeefTabelKolomNummers();

        int kolom = vtabKNr[col];

        // decimalen per regel van opmaak
        int[,] opmDec = GeefOpmaakKolomDecimalen();

        // The editable-column check is skipped when the search covers all columns.
        if (!_lanraVan.Dialog.Replace.SearchAllColumns.Value.GetValueOrDefault() && !ifctabel.KolomWijzigbaar(kolom))
        {
          ToonMeldingStr(ProjectResources.BRB0195);
          return;
        }

        bool stvervangen;

        using (BBwrKlmVervangDlg dlg = new BBwrKlmVervangDlg(kolom, ifctabel, vtabKNr, selectie != null && selectie.GeefAantal() != 0))
        {
          stvervangen = dlg.ShowDialog(this) == DialogResult.OK;
        }

        if (stvervangen)
        {
          BKlmVervangen vervangen = null;
          bool gestart = false;
          try
          {
            using (new BZandloper())
            {
              bucgrid.ToonAktieveRijKleur(-1);
              gestart = GroepOpdrachtenRegistrerenAan(ifctabel);

              bucgrid.BSetEditMode(false);

              _lanraVan.Dialog.Replace.StartRow.SetValue(row, "User");
              _lanraVan.Dialog.Replace.StartColumn.SetValue(col, "User");
              _lanraVan.Dialog.Replace.ReplaceCount.SetValue(0, "User");

              bucgrid.ToonAktieveRijKleur(-1);

              vervangen = new BKlmVervangen(ifctabel, row, pos, vtabKNr, opmDec, selectie);

              vervangen._ControleVraagDlgte = VervangenControleVraag;

              vervangen.Uitvoeren();
              // On a hit, the cursor moves to the found row and to the layout column of the table
              // column the search reports in ColumnIndex. Without a hit, the old row comes back
              // and a message names the search text.
              int vervangRow = vervangen._Gevonden ? vervangen._Regelnr : -1;

              if (vervangRow != -1)
              {
                bucgrid.BSetActiveRowIndex(vervangRow);
                bucgrid.ToonAktieveRijKleur(vervangRow);
                int ok = GeefOpmaakKolomNummer(_lanraVan.Dialog.Replace.ColumnIndex.Value.GetValueOrDefault(), vtabKNr);
                bucgrid.BSetActiveCell(ok, vervangRow, false);

                _lanraVan.Dialog.Replace.ReplaceCount.SetValue(vervangen._AantalVervangen, "User");
              }
              else
              {
                bucgrid.BSetActiveRowIndex(row);
                bucgrid.ToonAktieveRijKleur(row);

                _ = MessageBox.Show(string.Format(ProjectResources.BRB0196, vervangen._ZoekTekst),
                  _applicatie.Naam, MessageBoxButtons.OK, MessageBoxIcon.Information);
              }
            }
          }
          catch (OverflowException ex)
          {
            _logger.LogExceptionWithMessage(ex);
            ToonMeldingStr(ProjectResources.BRB0187);
          }
          catch (FormatException ex)
          {
            _logger.LogExceptionWithMessage(ex);
            ToonMeldingStr(ProjectResources.BRB0188);
          }
          catch (ArgumentException ex)
          {
            _logger.LogExceptionWithMessage(ex);
            ToonMeldingStr(ProjectResources.BRB0189);
          }
          finally
          {
            if (gestart)
            {
              string opdrachttekst = string.Format(ProjectResources.BRB0197, vervangen?._ZoekTekst, vervangen?._VervangTekst);
              GroepOpdrachtenRegistrerenKlaar(ifctabel, opdrachttekst);
            }

            // vervangen is still null if an exception was thrown before it was created.
            if (vervangen != null && vervangen._AantalVervangen >= 0)
            {
              // The redraw and the count message follow whenever a replacer was created, whether
              // or not anything was found.
              BucTitel uctitel = _UcRechts as BucTitel;
              if (uctitel != null)
              {
                uctitel.Verversen(ETeVerversen.Alles);
              }
              else
              {
                bucgrid.TekenGewijzigdeRijen();
              }

              MeldingVervangen(vervangen._AantalVervangen);
            }
          }

          // The whole-row selection from before the run is selected again.
          if (selectie != null)
          {
            // Selectie van voor het vervangen opnieuw selecteren.
            bucgrid.BSelectRows(selectie);
          }
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    /// <summary>
    /// Continues a replace from the current cell. It commits the cell, and when the Replace.Search
    /// setting is false it runs one more replace step and adds that step's count to ReplaceCount.
    /// Unlike CmBwrKlmVervangClick, no undo group is opened.
    /// </summary>
    private void CmBwrKlmZoekVolgendeClick(object sender)
    {
      try
      {
        BucGrid bucgrid = _ActieveGrid;
        if (bucgrid == null)
        {
          return;
        }

        int col = bucgrid.BGetCol();
        int row = bucgrid.BGetRow();
        int pos = bucgrid.BGetCursorPositie();
        int[] vtabKNr = GeefTabelKolomNummers();

        int kolom = vtabKNr[col];
        BSelectie selectie = GeefSelectieRijen(true);

        bucgrid.BSetEditMode(false);
        bucgrid.OnCelLeave(col, row, true);

        IFCTabel ifctabel = _ActieveTabel as IFCTabel;
        // Kijken of eerste cel in dezelfde kolom nog aan de beurt moet
        // komen, dus of hij wel wijzigbaar is.
        if (!MagCursorInCel(bucgrid, col, row, ifctabel, kolom))
        {
          // int.MaxValue puts the start position beyond the end of any text in the current cell.
          pos = int.MaxValue;
        }

        if (_lanraVan.Dialog.Replace.Search.Value == false)
        {
          // decimalen per regel van opmaak
          int[,] opmDec = GeefOpmaakKolomDecimalen();

          bucgrid.ToonAktieveRijKleur(-1);

          BKlmVervangen vervangen = new BKlmVervangen(ifctabel, row, pos, vtabKNr, opmDec, selectie);

          vervangen._ControleVraagDlgte = VervangenControleVraag;

          vervangen.Uitvoeren();
          int vervangRow = vervangen._Gevonden ? vervangen._Regelnr : -1;
          int aantalVervangen = _lanraVan.Dialog.Replace.ReplaceCount.Value.GetValueOrDefault();

          if (vervangRow != -1)
          {
            bucgrid.BSetActiveRowIndex(vervangRow);
            bucgrid.ToonAktieveRijKleur(vervangRow);
            int ok = GeefOpmaakKolomNummer(_lanraVan.Dialog.Replace.ColumnIndex.Value.GetValueOrDefault(), vtabKNr);
            bucgrid.BSetActiveCell(ok, vervangRow, false);

            BucTitel uctitel = _UcRechts as BucTitel;
            if (uctitel != null)
            {
              uctitel.Verversen(ETeVerversen.Alles);
            }
            else
            {
              bucgrid.TekenGewijzigdeRijen();
            }

            // Running total: 3 earlier replacements plus 2 now gives 5 in the message.
            aantalVervangen = aantalVervangen + vervangen._AantalVervangen;

            _lanraVan.Dialog.Replace.ReplaceCount.SetValue(aantalVervangen, "User");
          }
          else
          {
            bucgrid.BSetActiveRowIndex(row);
            bucgrid.ToonAktieveRijKleur(row);
          }

          MeldingVervangen(aantalVervangen);
        }
      }
      catch (OverflowException ex)
      {
        _logger.LogExceptionWithMessage(ex);
        ToonMeldingStr(ProjectResources.BRB0187);
      }
      catch (FormatException ex)
      {
        _logger.LogExceptionWithMessage(ex);
        ToonMeldingStr(ProjectResources.BRB0188);
      }
      catch (ArgumentException ex)
      {
        _logger.LogExceptionWithMessage(ex);
        ToonMeldingStr(ProjectResources.BRB0189);
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    /// <summary>
    /// Copies the active column's value from the row above into the active row at the edit
    /// position. Row 0, and the state with no active row, are skipped because there is no row
    /// above. In fixed-column mode the cursor then moves down one row when possible: at row 3 of
    /// 10, the value comes from row 2 and the cursor ends on row 4.
    /// </summary>
    public void CmBwrVeldKopierenClick(object sender)
    {
      int r = -1;
      try
      {
        BucGrid bucgrid = _ActieveGrid;
        if (bucgrid == null)
        {
          return;
        }

        r = bucgrid.BGetActiveRowIndex();
        if (r <= 0)
        {
          return;
        }

        int pos = bucgrid.BGetEditPos();

        bucgrid.ToonAktieveRijKleur(-1);

        int kIndex = bucgrid._ActieveKolom._TabelKolomNr;
        int rijVan = r - 1;

        // next is true only when the column is not fixed and the program option allows it.
        bool next = !bucgrid._KolomVast && BucGridEgsVerdeler._sProgFntKopieRubriekNext;

        bucgrid.KopieerVeldVanRij(kIndex, r, rijVan, pos, next);

        if (bucgrid._KolomVast && r + 1 < bucgrid.BGetRowCount())
        {
          r++;
          bucgrid.BSetActiveRowIndex(r);
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
      finally
      {
        // The highlight is restored on the final row even after an error, but only once a row has
        // been read.
        if (r >= 0)
        {
          _ActieveGrid?.ToonAktieveRijKleur(r);
        }
      }
    }


    public virtual void CmBwrVeldHoofdlettersClick(object sender)
    {
      try
      {
        ToggleHoofdKleineLetters(EToggleHoofdKleineLetters.Hoofd);
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    public virtual void CmBwrVeldKleineLettersClick(object sender)
    {
      try
      {
        ToggleHoofdKleineLetters(EToggleHoofdKleineLetters.Klein);
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    public virtual void CmBwrWerkbalkZoekClick(bool aan)
    {

    }

    /// <summary>
    /// Opens the formula calculator on the active cell's text and writes the result to the table
    /// cell. The check blocks only columns that are neither editable nor IsUurloonBedragKolom;
    /// since the base version returns true, nothing is blocked in this class.
    /// </summary>
    public void CmBwrFormuleCalculatorClick(object sender)
    {
      try
      {
        BucGrid bucgrid = _ActieveGrid;
        if (bucgrid == null || bucgrid.BGetRowCount() == 0)
        {
          return;
        }

        IFCTabel ifctabel = bucgrid._Tabel as IFCTabel;
        if (ifctabel == null)
        {
          return;
        }

        int k = bucgrid.BGetCol(); // Kolom in opmaak
        int r = bucgrid.BGetRow();

        int[] vtabKNr = GeefTabelKolomNummers();
        int c = vtabKNr[k];         // Kolom in tabel

        // c is the table column and k the layout column; the check uses the table column number.
        if (!ifctabel.KolomWijzigbaar(c) && !IsUurloonBedragKolom(c))
        {
          ToonMeldingStr(ProjectResources.BRB0186);
          return;
        }

        string titel = bucgrid._ActieveKolom._Naam;
        using (BBwrCalcFormuleDlg dlg = new BBwrCalcFormuleDlg(bucgrid.BGetText(k, r), titel))
        {
          if (dlg.ShowDialog(this) == DialogResult.OK)
          {
            BewaarCel();

            bucgrid.ToonAktieveRijKleur(-1);

            // Calculation errors are only logged, without a notice; the highlight and NaBewerking
            // still follow.
            try
            {
              BBewerk.FormuleCalculator(ifctabel, c, r, _lanraVan.Dialog.Calculator.Formule.Value);

              bucgrid.TekenGewijzigdeRijen();
            }
            catch (OverflowException ex)
            {
              _logger.LogExceptionWithMessage(ex);
            }
            catch (FormatException ex)
            {
              _logger.LogExceptionWithMessage(ex);
            }
            catch (ArgumentException ex)
            {
              _logger.LogExceptionWithMessage(ex);
            }

            bucgrid.ToonAktieveRijKleur(r);

            NaBewerking();
          }
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    /// <summary>
    /// Spell checking applies only when the active table implements ISpellingDocument.
    /// </summary>
    protected virtual BL.Brink.ISpellingDocument GeefSpellingDocument()
    {
      return _ActieveGrid?._Tabel as BL.Brink.ISpellingDocument;
    }

    /// <summary>
    /// Needs a spelling document, a grid with a layout and an editable table. When InitSpelling
    /// fails, a notice is shown instead of the dialog.
    /// </summary>
    public void CmBwrControleerSpellingClick(object sender)
    {
      try
      {
        BL.Brink.ISpellingDocument spelldoc = GeefSpellingDocument();
        if (spelldoc == null)
        {
          return;
        }

        BucGrid bucgrid = _ActieveGrid;
        if (bucgrid == null)
        {
          return;
        }

        if (bucgrid._Opmaak == null)
        {
          return;
        }

        string titel = ProjectResources.BRA0159919112;

        IFCTabel edittabel = bucgrid._Tabel as IFCTabel;
        if (edittabel == null || edittabel.AlleenLezen())
        {
          _ = MessageBox.Show(this, ProjectResources.BRB0208, titel, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
        }

        Spelling.IBSpellCheckerDlg spellCheckerDlg = IoC.Resolve<Spelling.IBSpellCheckerDlg>();
        if (spellCheckerDlg.InitSpelling(Spelling.BSpellChecker.EDocumentType.IFCTabel, spelldoc))
        {
          spellCheckerDlg.ShowDialog(this);
        }
        else
        {
          ToonMeldingStr(ProjectResources.BRA0159919110);
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    #endregion

    #region opmaak
    /// <summary>
    /// Passing -1001 for both keeps the dialog from receiving a start cell.
    /// </summary>
    public void CmInsOpmaakClick(object sender)
    {
      try
      {
        InstellingenOpmaak(-1001, -1001);
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    /// <summary>
    /// Returns unless this form is the client's active MDI child, so a combo change only swaps the
    /// layout of the form in front. Focus goes back to the grid when no control has it.
    /// </summary>
    protected virtual void CmInsOpmakenClick(object sender, ToolEventArgs e)
    {
      try
      {
        if (BForm._client.ActiveMdiChild != this)
        {
          return;
        }

        string opmaakNaam = ((ComboBoxTool)sender).Text;
        VervangOpmaak(opmaakNaam);

        if (ActiveControl == null && _ActieveGrid != null)
        {
          _ActieveGrid.Focus();
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }


    /// <summary>
    /// Loads the named template for the active grid and applies it. Nothing happens without an
    /// active entry or grid, or when the name equals the current one.
    /// </summary>
    public virtual void VervangOpmaak(string opmaakNaam)
    {
      BGridsInChild.BGridMetOpmaak grmetopm = _ActieveGridMetOpmaak;
      if (grmetopm == null)
      {
        return;
      }

      if (grmetopm._Grid == null || grmetopm._OpmaakUi._Naam == opmaakNaam)
      {
        return;
      }

      using (new BZandloper())
      {
        BTabelOpmaak opmaak = grmetopm._OpmaakUi.Inlezen(grmetopm._Tabel, opmaakNaam, false);

        _bucStatusbar.StatusbarMsg(opmaakNaam, m_StatusBarIndex[c_StbIndexOpmaakNaam]);
        ToonOpmaakNaam(grmetopm._OpmaakUi);
        // The grid gets its grid-with-layout entry before the layout swap.
        grmetopm._Grid._Gmo = grmetopm;

        grmetopm._Grid.VervangOpmaak(opmaak);

        OpmaakWissel();
      }
    }

    /// <summary>
    /// The base version treats every column as such a column.
    /// </summary>
    protected virtual bool IsUurloonBedragKolom(int col)
    {
      return true;
    }
    protected virtual void NaBewerking()
    {

    }
    #endregion // opmaak

    #region clipboardhelper
    protected virtual void SlcKopierenVanClipboard()
    {
      _ActieveGrid.BClipboardPaste();
    }

    /// <summary>
    /// Empty or null cell text is not written, so this call leaves the clipboard as it was.
    /// </summary>
    protected void KopieerActievecelNaarClipboard()
    {
      BucGrid bucgrid = _ActieveGrid;
      if (bucgrid != null)
      {
        int c = bucgrid.BGetActiveColumnIndex();
        int r = bucgrid.BGetActiveRowIndex();
        if (r >= 0 && c >= 0)
        {
          string str = bucgrid.BGetText(c, r);
          if (!string.IsNullOrEmpty(str))
          {
            _clipboardManager.Schrijven(DataFormats.StringFormat, str);
          }
        }
      }
    }

    protected virtual void SlcKopierenNaarClipboard(bool verwijderen)
    {
      BucGrid bucgrid = _ActieveGrid;
      if (bucgrid == null)
      {
        return;
      }

      if (verwijderen)
      {
        bucgrid.BClipboardCut();
      }
      else // copy
      {
        string data = bucgrid.GeefClipboardSelectieData();
        _clipboardManager.Schrijven<string>(data);
      }
    }
    #endregion

    /// <summary>
    /// ervoor comes as true from the 'new line above' handler and as false from 'new line below'.
    /// After adding, the cursor goes to the first column when the grid's _RegelBijHome is set.
    /// </summary>
    internal virtual void BwrRegelToevoegen(bool ervoor)
    {
      BucGrid bucgrid = _ActieveGrid;
      if (bucgrid != null)
      {
        BewaarCel();

        bucgrid.RegelBij(ervoor);

        if (bucgrid._RegelBijHome)
        {
          bucgrid.GaNaarEersteKolom();
        }
      }
    }

    /// <summary>
    /// Undoes aantal steps. The returned context moves the cursor, then the right title control or
    /// the grid is redrawn; with a null context nothing is redrawn.
    /// </summary>
    protected virtual void OngedaanMakenUitLijst(int aantal)
    {
      if (_OpdrachtVzl != null)
      {
        BContext ongdctx = _OpdrachtVzl.OngedaanMaken(aantal);
        if (ongdctx != null)
        {
          _ = ZoekContext(ongdctx);

          if (_UcRechts is BucTitel uctitel)
          {
            uctitel.Verversen(ETeVerversen.Alles);
          }
          else
          {
            _ActieveGrid.TekenGewijzigdeRijen();
          }
        }
      }
    }

    /// <summary>
    /// Moves the cursor to the context's row: the line number, or _ExtraNummer when _ExtraLetter is
    /// 'l'. A row strictly between the viewport's top and bottom rows is shown with Nearest, any
    /// other row centred. Out-of-range rows are ignored, but true is still returned whenever there
    /// is an active table.
    /// </summary>
    public override bool ZoekContext(BContext context)
    {
      if (_ActieveTabel == null)
      {
        return false;
      }

      int rijnr = context._RegelNummer;
      if (context._ExtraLetter == 'l')
      {
        rijnr = context._ExtraNummer;
      }

      if (rijnr >= 0)
      {
        BucGrid bucgrid = _ActieveGrid;
        if (bucgrid != null && rijnr < bucgrid.BGetRowCount())
        {
          bucgrid.BSetActiveRowIndex(rijnr);

          if (rijnr > bucgrid.BGetViewportTopRow(0) && rijnr < bucgrid.BGetViewportBottomRow(0))
          {
            bucgrid.BShowActiveCell(EGridToonRij.Nearest);
          }
          else
          {
            bucgrid.BShowActiveCell(EGridToonRij.Center);
          }
        }
      }

      return true;
    }

    protected virtual void OpnieuwUitvoerenUitLijst(int aantal)
    {
      if (_OpdrachtVzl != null)
      {
        BContext context = _OpdrachtVzl.OpnieuwUitvoeren(aantal);
        if (context != null)
        {
          _ = ZoekContext(context);
          if (_UcRechts is BucTitel uctitel)
          {
            uctitel.Verversen(ETeVerversen.Alles);
          }
          else
          {
            _ActieveGrid.TekenGewijzigdeRijen();
          }
        }
      }
    }

    public virtual void DoeBstOpslaan(object sender)
    {
      try
      {
        Opslaan();
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    protected virtual System.Collections.Hashtable MaakVeldOud2Nieuw()
    {
      return null;
    }

    /// <summary>
    /// Asks about one occurrence after moving the cursor to it. Yes replaces it, No skips it and
    /// continues, and Cancel keeps stoppen true; the only true result is Yes.
    /// </summary>
    private bool VervangenControleVraag(string oudeWaarde, string nieuweWaarde, int rijNr, int klmNr, out bool stoppen)
    {
      stoppen = true;
      BucGrid bucgrid = _ActieveGrid;
      if (bucgrid == null)
      {
        return false;
      }

      bucgrid.BSetActiveRowIndex(rijNr);
      bucgrid.BSetActiveColumnIndex(klmNr);

      EGridVerticalPosition positie = EGridVerticalPosition.Top;
      // Rows in the last screenful are shown at the bottom: with 100 rows and a 20-row viewport,
      // rows above 80 go to the bottom and the rest to the top.
      if (rijNr > bucgrid.BGetRowCount() - (bucgrid.BGetViewportBottomRow(0) - bucgrid.BGetViewportTopRow(0)))
      {
        positie = EGridVerticalPosition.Bottom;
      }
      bucgrid.BShowActiveCell(positie, EGridHorizontalPosition.Center);

      DialogResult vervangenVraagResultaat = MessageBox.Show(this, string.Format(ProjectResources.BRB0211, oudeWaarde, nieuweWaarde),
          _applicatie.Naam, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
      if (vervangenVraagResultaat != DialogResult.Cancel)
      {
        stoppen = false;
      }

      return vervangenVraagResultaat == DialogResult.Yes;
    }

    /// <summary>
    /// Clears the undo list, if there is one, with argument false.
    /// </summary>
    private void UndoLijstWissen()
    {
      _OpdrachtVzl?.Wissen(false);
    }

    /// <summary>
    /// The index is the layout column and the value the table column. Without an active grid the
    /// array is empty, so indexing it by grid column only works with a grid.
    /// </summary>
    private int[] GeefTabelKolomNummers()
    {
      BucGrid bucgrid = _ActieveGrid;
      if (bucgrid == null)
      {
        return new int[0];
      }

      BTabelOpmaak opmaak = bucgrid._Opmaak;
      int aantk = opmaak.AantalKolommen();
      int[] vtabKNr = new int[aantk];
      for (int k = 0; k < aantk; k++)
      {
        BOpmaakKolom bkol = opmaak.GeefKolom(k);
        vtabKNr[k] = bkol._TabelKolomNr;
      }
      return vtabKNr;
    }

    /// <summary>
    /// Gives two decimal counts per layout column: [k, 0] from AantalDecimalen with argument 5, and
    /// [k, 1] with the locale count. For currency and percentage columns the locale count is capped
    /// at 5. Non-Double columns get -1 in both places.
    /// </summary>
    private int[,] GeefOpmaakKolomDecimalen()
    {
      BucGrid bucgrid = _ActieveGrid;
      if (bucgrid == null)
      {
        return new int[0, 0];
      }

      int aantalkl = bucgrid._Opmaak.AantalKolommen();
      int[,] opmdec = new int[aantalkl, 2];
      const int oo = 0;
      const int od = 1;
      const int maxdec = 5;
      int vdglobaal = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalDigits;
      for (int k = 0; k < aantalkl; k++)
      {
        BOpmaakKolom bkol = bucgrid._Opmaak.GeefKolom(k);
        if (bkol._Datatype._Datatype == EDatatype.Double)
        {
          switch (bkol._Datatype._DoubleType)
          {
            case EDoubleType.Currency:
              vdglobaal = Math.Min(System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalDigits, maxdec);
              break;
            case EDoubleType.Percentage:
              vdglobaal = Math.Min(System.Globalization.NumberFormatInfo.CurrentInfo.PercentDecimalDigits, maxdec);
              break;
          }

          opmdec[k, oo] = bkol._Eigenschappen.AantalDecimalen(maxdec);
          opmdec[k, od] = bkol._Eigenschappen.AantalDecimalen(vdglobaal);
        }
        else
        {
          opmdec[k, oo] = -1;
          opmdec[k, od] = -1;
        }
      }

      return opmdec;
    }

    /// <summary>
    /// Uses the first header line's text property when present, and the column name otherwise,
    /// trimmed and passed through SubstringSafe(0, 10). The results become the .dbf field names
    /// checked in CmBstOpaDbaseBestandClick.
    /// </summary>
    private string[] GeefKolomKopteksten(BTabelOpmaak opmaak)
    {
      int aantalk = opmaak.AantalKolommen();
      string[] vkop = new string[aantalk];
      for (int k = 0; k < aantalk; k++)
      {
        BOpmaakKolom bkol = opmaak.GeefKolom(k);
        string koptekst = bkol._Naam;

        BEgsVzl gsvzl = bkol.GeefKopRegelEigenschappen(-1000);
        if (gsvzl != null)
        {
          BTGE_Tekst gseigKt13 = gsvzl.GeefGridEigenschap(EgsID.KopRegel1Tekst) as BTGE_Tekst;
          if (gseigKt13 != null)
          {
            koptekst = gseigKt13._Waarde;
          }
        }

        vkop[k] = koptekst.Trim().SubstringSafe(0, 10);
      }

      return vkop;
    }

    /// <summary>
    /// Gives each layout column's width in font-size units. The pixel width (the column width
    /// property, else the grid's width) is divided by the font size (the column property, else the
    /// layout's, else the grid font) and rounded. For example, 120 pixels at font size 10 gives 12.
    /// </summary>
    private double[] GeefKolomOpmBreedte()
    {
      BucGrid bucgrid = _ActieveGrid;
      BTabelOpmaak opmaak = bucgrid._Opmaak;

      double vFontsize;
      BTGE_Double gseigd18 = opmaak._Eigenschappen.GeefGridEigenschap(EgsID.FontGrootte) as BTGE_Double;
      if (gseigd18 != null)
      {
        vFontsize = gseigd18._Waarde;
      }
      else
      {
        vFontsize = bucgrid.Font.Size;
      }

      int aantk = opmaak.AantalKolommen();
      double[] vBreed = new double[aantk];
      for (int k = 0; k < aantk; k++)
      {
        double kolomFontsize = vFontsize;

        BEgsVzl bgevz = opmaak.GeefKolomEigenschappen(k);
        if (bgevz != null)
        {
          gseigd18 = bgevz.GeefGridEigenschap(EgsID.FontGrootte) as BTGE_Double;
          if (gseigd18 != null)
          {
            kolomFontsize = gseigd18._Waarde;
          }
        }

        double breedtePixels;
        BTGE_Integer gseigi3 = bgevz?.GeefGridEigenschap(EgsID.BreedteVanKolom) as BTGE_Integer;
        if (gseigi3 != null)
        {
          breedtePixels = gseigi3._Waarde;
        }
        else
        {
          breedtePixels = bucgrid.BGetColWidth(k);
        }
        vBreed[k] = _afronden.Getal(breedtePixels / kolomFontsize, 0, BAfronden.AfrondRegel.Positief);
      }

      return vBreed;
    }

    /// <summary>
    /// Each column gets the grid's currency symbol when it has a Currency property, and an empty
    /// string when its properties lack one.
    /// </summary>
    private string[] GeefValutaTekenKolom()
    {
      BTabelOpmaak opmaak = _ActieveGrid._Opmaak;

      //valuta die is ingesteld op de opmaak kolom
      string vValutaTeken = string.Empty;

      int aantk = opmaak.AantalKolommen();
      string[] vValut = new string[aantk];
      for (int k = 0; k < aantk; k++)
      {
        BEgsVzl bgevz = opmaak.GeefKolomEigenschappen(k);
        if (bgevz != null)
        {
          if (bgevz.GeefGridEigenschap(EgsID.Currency) != null)
          {
            vValutaTeken = _ActieveGrid._CurrencySymbol ?? string.Empty;
          }
          else
          {
            vValutaTeken = string.Empty;
          }
        }
        vValut[k] = vValutaTeken;
      }

      return vValut;
    }

    /// <summary>
    /// Thousands-separator flag: currency columns read the currency group-separator property and
    /// normal columns the number one; other types stay false.
    /// </summary>
    private bool[] GeefDuizTekenKolom()
    {
      IROTabel tabel = _ActieveGrid._Tabel;
      BTabelOpmaak opmaak = _ActieveGrid._Opmaak;

      int aantk = opmaak.AantalKolommen();
      bool[] vDuizTek = new bool[aantk];

      for (int k = 0; k < aantk; k++)
      {
        bool v = false;
        SDatatype kolomDatatype = tabel.KolomDatatype(opmaak.GeefKolom(k)._TabelKolomNr);
        BEgsVzl bgevz = opmaak.GeefKolomEigenschappen(k);
        if (bgevz != null)
        {
          if (kolomDatatype._DoubleType == EDoubleType.Currency)
          {
            v = bgevz.GeefGridEigenschap(EgsID.EgsCurrencyTypeUseGroupeSep) != null;
          }
          if (kolomDatatype._DoubleType == EDoubleType.Normaal)
          {
            v = bgevz.GeefGridEigenschap(EgsID.EgsNrUseGroupeSep) != null;
          }
        }
        vDuizTek[k] = v;
      }

      return vDuizTek;
    }

    private bool[] GeefNulSpatieKolom()
    {
      BTabelOpmaak opmaak = _ActieveGrid._Opmaak;

      int aantk = opmaak.AantalKolommen();
      bool[] vNulSpat = new bool[aantk];

      for (int k = 0; k < aantk; k++)
      {
        bool v = false;
        BEgsVzl bgevz = opmaak.GeefKolomEigenschappen(k);
        if (bgevz != null)
        {
          v = bgevz.GeefGridEigenschap(EgsID.EgsCellTypeSpecShowZeroAsSpace) != null;
        }
        vNulSpat[k] = v;
      }

      return vNulSpat;
    }

    /// <summary>
    /// The flag is true only when the halign property equals 1.
    /// </summary>
    private bool[] GeefHAlignKolom()
    {
      BTabelOpmaak opmaak = _ActieveGrid._Opmaak;

      int aantk = opmaak.AantalKolommen();
      bool[] vHAlign = new bool[aantk];

      for (int k = 0; k < aantk; k++)
      {
        bool v = false;
        BEgsVzl bgevz = opmaak.GeefKolomEigenschappen(k);
        if (bgevz != null)
        {
          BTGE_Integer gseigi32 = bgevz.GeefGridEigenschap(EgsID.RijHtmlEigens_halign) as BTGE_Integer;
          if (gseigi32 != null)
          {
            v = (gseigi32._Waarde == 1);
          }
        }
        vHAlign[k] = v;
      }

      return vHAlign;
    }

    private bool[] GeefDrijvKommaKolom()
    {
      BTabelOpmaak opmaak = _ActieveGrid._Opmaak;

      int aantk = opmaak.AantalKolommen();
      bool[] vDrijvK = new bool[aantk];

      for (int k = 0; k < aantk; k++)
      {
        bool v = false;
        BEgsVzl bgevz = opmaak.GeefKolomEigenschappen(k);
        if (bgevz != null)
        {
          v = (bgevz.GeefGridEigenschap(EgsID.EgsPercentTypeBrinkDriftKomma) != null);
        }
        vDrijvK[k] = v;
      }

      return vDrijvK;
    }

    /// <summary>
    /// Decimals per layout column: 0 for non-Double columns; otherwise the locale's currency or
    /// number digits, replaced by the column's own decimal property when it is set.
    /// </summary>
    private int[] GeefOpmDec()
    {
      IROTabel tabel = _ActieveGrid._Tabel;
      BTabelOpmaak opmaak = _ActieveGrid._Opmaak;

      int aantk = opmaak.AantalKolommen();
      int[] vDecim = new int[aantk];
      for (int k = 0; k < aantk; k++)
      {
        SDatatype kolomDatatype = tabel.KolomDatatype(opmaak.GeefKolom(k)._TabelKolomNr);
        int opmdec = 0;
        if (opmaak.GeefKolom(k)._Datatype._Datatype == EDatatype.Double)
        {
          if (kolomDatatype._DoubleType == EDoubleType.Currency)
          {
            opmdec = System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalDigits;
          }
          else
          {
            opmdec = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalDigits;
          }

          BEgsVzl bgevz = opmaak.GeefKolomEigenschappen(k);
          if (bgevz != null)
          {
            BTGE_Integer gseigi522 = bgevz.GeefGridEigenschap(EgsID.G_DOUBLE_AANTALDECIMALEN) as BTGE_Integer;
            if (gseigi522 != null)
            {
              opmdec = gseigi522._Waarde;
            }
          }
        }
        vDecim[k] = opmdec;
      }

      return vDecim;
    }

    // Retourneert kolomnummer van de opmaakspecificatie.
    // tabelKolomNummers: van opmaak
    private static int GeefOpmaakKolomNummer(int kIndex, int[] tabelKolomNummers)
    {
      // Searches from the end, so the last layout column bound to the table column wins: [4, 7, 4]
      // with 4 gives 2, and no match gives -1.
      for (int k = tabelKolomNummers.Length - 1; k >= 0; k--)
      {
        if (tabelKolomNummers[k] == kIndex)
        {
          return k;
        }
      }

      return -1;
    }

    private void cm_BwrOngedaanMakenLijst_Selected(object sender, EventArgs e)
    {
      CmBwrOngedaanMakenLijstSelected(sender);
    }

    private void cm_BwrOpnieuwUitvoerenLijst_Selected(object sender, EventArgs e)
    {
      CmBwrOpnieuwUitvoerenLijstSelected(sender);
    }

    private void cm_BwrSlcAllesSelecteren_Click(object sender, System.EventArgs e)
    {
      _telemetryClient.TrackMenuItem("BGridChild.cm_BwrSlcAllesSelecteren_Click");
      CmBwrSlcAllesSelecterenClick(sender);
    }
    #endregion

    #region statusbalken
    protected virtual void IndelenStatusBar()
    {
    }

    /// <summary>
    /// Eight slots receive seven values, so slot 7 keeps 0.
    /// </summary>
    private void InitStatusBar()
    {
      m_StatusBarIndex = new int[8];
      ZetStatusBarIndices(new[] { 0, 15, 16, 17, 18, 19, 20 });
    }

    /// <summary>
    /// Copies as many values as both arrays can hold: a three-value array changes only slots 0 to
    /// 2, and values beyond the eighth are ignored.
    /// </summary>
    public void ZetStatusBarIndices(int[] indices)
    {
      for (int i = 0; i < indices.Length && i < m_StatusBarIndex.Length; i++)
      {
        m_StatusBarIndex[i] = indices[i];
      }
    }

    public enum EStatusBarGroep
    {
      Geen,
      Grid,
      Opmaak,
      Allen
    }

    /// <summary>
    /// Only the Grid group blanks panels (position, layout name, row info, field name and function
    /// keys); the other groups do nothing here.
    /// </summary>
    public void VeegStatusbar(EStatusBarGroep groep)
    {
      if (groep == EStatusBarGroep.Grid)
      {
        _bucStatusbar.StatusbarMsg(string.Empty, m_StatusBarIndex[c_StbIndexPositie]);
        _bucStatusbar.StatusbarMsg(string.Empty, m_StatusBarIndex[c_StbIndexOpmaakNaam]);
        _bucStatusbar.StatusbarMsg(string.Empty, m_StatusBarIndex[c_StbIndexRijInfo]);
        _bucStatusbar.StatusbarMsg(string.Empty, m_StatusBarIndex[c_StbIndexVeldnaam]);
        _bucStatusbar.StatusbarMsg(string.Empty, m_StatusBarIndex[c_StbIndexFunctietoetsen]);
      }
    }


    // Toont een melding in het statusbalkvak dat hoort bij het soort melding (type).
    protected void OnStatusBarMelding(object sender, int type, string msg)
    {
      // type is a slot number into m_StatusBarIndex; a slot beyond the array is ignored.
      int sbi = -1;
      if (m_StatusBarIndex.Length > type)
      {
        sbi = m_StatusBarIndex[type];
      }

      if (sbi != -1)
      {
        _bucStatusbar.StatusbarMsg(msg, sbi);
      }
    }
    #endregion statusbalken

    #region ixtavo-digitizer-interface
    /// <summary>
    /// Applies a digitizer value to the active cell of the digitizer form's grid while a tree grid
    /// is the active control. Opsomming adds, Vegen subtracts and NieuweWaarde replaces, so 12.5
    /// with Opsomming and 2.5 gives 15. Non-number columns only beep.
    /// </summary>
    public virtual void DigitVerwerkWaarde(BGrafischObject sender, BDigiEventArgs dea)
    {
      if (ActiveControl is BucTreeGrid)
      {
        BucGrid grid = BForm._client._DigitizerForm._Grid;

        int k = grid.BGetActiveColumnIndex();
        int r = grid.BGetActiveRowIndex();

        IFCTabel ifctabel = grid._Tabel as IFCTabel;
        BOpmaakKolom bok = grid._Opmaak.GeefKolom(k);
        EDatatype datatype = bok._Datatype._Datatype;
        int kt = bok._TabelKolomNr;

        if (datatype == EDatatype.Double)
        {
          // Waarden overnemen.
          double v = ifctabel.VeldDouble(kt, r, out bool ok);

          switch (dea._RekenActie)
          {
            case ERekenActie.Opsomming:
              v = v + (double)dea._Waarde;
              break;
            case ERekenActie.Vegen:
              v = v - (double)dea._Waarde;
              break;
            case ERekenActie.NieuweWaarde:
              v = (double)dea._Waarde;
              break;
          }

          ifctabel.VeldDouble(kt, r, v);
          grid.TekenGewijzigdeRijen();
        }
        else if (datatype == EDatatype.Integer)
        {
          // Waarden overnemen.
          int v = ifctabel.VeldInteger(kt, r, out bool ok);

          switch (dea._RekenActie)
          {
            case ERekenActie.Opsomming:
              // For integer columns the value is cast to int before the same three actions.
              v = v + (int)dea._Waarde;
              break;
            case ERekenActie.Vegen:
              v = v - (int)dea._Waarde;
              break;
            case ERekenActie.NieuweWaarde:
              v = (int)dea._Waarde;
              break;
          }

          ifctabel.VeldInteger(kt, r, v);
          grid.TekenGewijzigdeRijen();
        }
        else
        {
          BL.Brink.User32.BInteropMessageBeep(1);
        }
      }

      // The post action sends a navigation key or F9 in every case, even when no value was
      // applied.
      switch (dea._PostActie)
      {
        case EPostActie.Op:
          SendKeys.SendWait("{UP}");
          break;
        case EPostActie.Neer:
          SendKeys.SendWait("{DOWN}");
          break;
        case EPostActie.Links:
          SendKeys.SendWait("{LEFT}");
          break;
        case EPostActie.Rechts:
          SendKeys.SendWait("{RIGHT}");
          break;
        case EPostActie.RegelBij:
          SendKeys.SendWait("{F9}");
          break;
      }
    }
    #endregion

    #region autorisatie
    /// <summary>
    /// Adds authorisation entries for this form's functions after the base entries; Authoriseer
    /// walks all of them by index.
    /// </summary>
    public override void InitFunctieVzl()
    {
      base.InitFunctieVzl();
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BstOpslaan));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BstNoodkopie));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BstCnvVanTekstbestand));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BstOpaASCIIBestand));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BstOpaDbaseBestand));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrOngedaanMaken));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrOpnieuwUitvoeren));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrRglKopieren));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrRglAutomatisch));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrRglNieuw));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrRglNieuwervoor));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrRglNieuweronder));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrRglNieuwSpeciaal));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrRglVerwijder));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrSelectiewizard));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrSlcDefinieren));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrSlcKnippen));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrSlcKopieren));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrSlcPlakken));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrSlcOpheffen));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrSlcAllesSelecteren));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrSlcFilter));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrKlmInitialiseer));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrKlmVervang));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrKlmControleerCodes));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrKlmOvernemen));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrKlmKopieren));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrKlmUitlijnen));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrKlmVast));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrKlmFormule));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrVeldKopieren));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrVeldHoofdletterGebruik));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrVeldHoofdletters));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrVeldKleineLetters));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrFormuleCalculator));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrControleerSpelling));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.InsOpmaak));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.InsOpmaken));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.InsOpmaakBeheer));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrRglGaNaar));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrRglGaNaar));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrWerkbalkZoek));
      _FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.BwrWerkbalkZoek));
    }

    /// <summary>
    /// Fills the list on first use. After the base pass, each entry is authorised by index, and
    /// true is returned in every case.
    /// </summary>
    public override bool Authoriseer()
    {
      if (_FunctieVzl == null)
      {
        InitFunctieVzl();
      }

      if (_FunctieVzl == null)
      {
        return true;
      }

      _ = base.Authoriseer();
      for (int i = 0; i < _FunctieVzl.Count; i++)
      {
        AuthoriseerFunctie(i);
      }

      return true;
    }
    #endregion

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BGridChild));
      SuspendLayout();
      resources.ApplyResources(this, "$this");
      Name = "BGridChild";
      ResumeLayout(false);
    }

    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
    }

    /// <summary>
    /// Menu function names enabled on every enter. The three lists overlap and OnEnter passes them
    /// to the client by name.
    /// </summary>
    public static IList<string> GridChildLeesFuncties { get; } = new List<string>
    {
      "Controleer dubbele codes",
      "Kolom vast",
      "Ga naar",
      "Alles selecteren",
      "Selectie kopiëren",
      "Zoeken",
      "Selectie wizard",
      "Werkbalk zoek",
      "Selecteer filter",
      "Filter actief",
      "Kies opmaak",
      "Opmaak wijzigen",
      "Vensters naast elkaar",
      "Vensters onder elkaar",
      "Andere vensters",
      "Venster MDIWindowList",
      "Venster tabbladen"
    };

    /// <summary>
    /// Enabled on enter only when the active table is editable.
    /// </summary>
    public static IList<string> GridChildSchrijfFuncties { get; } = new List<string>
    {
      "Regel kopiëren",
      "Regel automatisch toevoegen",
      "Nieuwe regel",
      "Nieuwe regel erboven",
      "Nieuwe regel eronder",
      "Nieuwe regel speciaal",
      "Regel verwijderen",
      "Selectie knippen",
      "Selectie plakken",
      "Kolom initialiseren",
      "Vervangen",
      "Overnemen",
      "Kolom kopiëren",
      "Kolom uitlijnen",
      "Kolom formule",
      "Veld kopiëren",
      "Hoofdlettergebruik",
      "Veld hoofdletters",
      "Veld kleine letters",
      "Formulecalculator",
      "Ongedaanmaken",
      "Opnieuw uitvoeren"
    };

    /// <summary>
    /// Enabled on enter only when m_HeeftOpmaken is true.
    /// </summary>
    public static IList<string> GridChildOpmaakFuncties { get; } = new List<string>
    {
      "Kies opmaak",
      "Opmaak wijzigen",
      "Formulecalculator",
      "Ga naar",
      "Kolom vast"
    };

    /// <summary>
    /// Verzameling van de grids met hun opmaak die in BGridChild
    /// geplaatst zijn.
    /// </summary>
    public class BGridsInChild : BChild.BUcInChild
    {
      public BGridsInChild()
      {
      }


      /// <summary>
      /// This overload takes a separate host control; the overload below uses the grid itself as
      /// the control.
      /// </summary>
      public void Toevoegen(BucGrid bucGrid, IOpmaakUi opmaakUi, UserControl userControl,
        TalviNix.BL.EViewKey sleutel)
      {
        _Vzl.Add(new BGridMetOpmaak(bucGrid, opmaakUi, userControl, sleutel));
      }

      /// <summary>
      /// Stops at the first matching key. If that entry is not a grid with layout, the result is
      /// null even when a later entry has the same key.
      /// </summary>
      public IROTabel GeefTabel(TalviNix.BL.EViewKey sleutel)
      {
        // Als de sleutels uniek zijn kan het niet verkeerd gaan.
        foreach (BUcIdent metopm in _Vzl)
        {
          if (metopm._Sleutel == sleutel)
          {
            BGridMetOpmaak gmo = metopm as BGridMetOpmaak;
            if (gmo == null)
            {
              break;
            }
            return gmo._Tabel;
          }
        }
        return null;
      }

      public IOpmaakUi GeefOpmaak(TalviNix.BL.EViewKey sleutel)
      {
        // Als de sleutels uniek zijn kan het niet verkeerd gaan.
        foreach (BUcIdent metopm in _Vzl)
        {
          if (metopm._Sleutel == sleutel)
          {
            BGridMetOpmaak gmo = metopm as BGridMetOpmaak;
            if (gmo == null)
            {
              break;
            }
            return gmo._OpmaakUi;
          }
        }
        return null;
      }

      public void Toevoegen(BucGrid bucGrid, IOpmaakUi opmaakUi,
        TalviNix.BL.EViewKey sleutel)
      {
        _Vzl.Add(new BGridMetOpmaak(bucGrid, opmaakUi, bucGrid, sleutel));
      }


      /// <summary>
      /// Returns a placeholder with a null grid, UI and control and key -1 when the active index is
      /// out of range, so callers test its members rather than the result itself.
      /// </summary>
      public BGridMetOpmaak GeefActiefGrid()
      {
        if (_ActiefUc < 0 || _ActiefUc >= _Vzl.Count)
        {
          return new BGridMetOpmaak(null, null, null, unchecked((TalviNix.BL.EViewKey)(-1)));
        }

        return (BGridMetOpmaak)_Vzl[_ActiefUc];
      }


      public bool HeeftGrid(TalviNix.BL.EViewKey sleutel)
      {
        foreach (BUcIdent metopm in _Vzl)
        {
          if (metopm is BGridMetOpmaak)
          {
            if (metopm._Sleutel == sleutel)
            {
              return true;
            }
          }
        }
        return false;
      }

      /// <summary>
      /// True when the table of any grid is an IFCTabel that reports changes.
      /// </summary>
      public bool IsGewijzigd()
      {
        for (int ui = 0; ui < _Vzl.Count; ui++)
        {
          BGridMetOpmaak gmo = _Vzl[ui] as BGridMetOpmaak;
          if (gmo != null)
          {
            IFCTabel ifctabel = gmo._Tabel as IFCTabel;
            if (ifctabel != null && ifctabel.IsGewijzigd())

            {
              return true;
            }
          }
        }
        return false;
      }

      /// <summary>
      /// Opruimen van de grids na het sluiten van de form.
      /// </summary>
      public void OnClosed()
      {
        foreach (BUcIdent metopm in _Vzl)
        {
          BGridMetOpmaak gmo = metopm as BGridMetOpmaak;
          gmo?._Grid.BClosed();
        }
      }



      /// <summary>
      /// Hands a new currency symbol to every grid.
      /// </summary>
      public void ValutaTekenGewijzigd(string valutateken)
      {
        foreach (BUcIdent metopm in _Vzl)
        {
          BGridMetOpmaak gmo = metopm as BGridMetOpmaak;
          gmo?._Grid.ValutaTekenGewijzigd(valutateken);
        }
      }

      // Ververst de opmaak-ui's die bij de tabel horen.
      public void OpmaakUiVerversen(IROTabel tabel)
      {
        // Each layout UI that concerns this table is refreshed, and its layout is then validated
        // against the entry's table.
        foreach (BUcIdent metopm in _Vzl)
        {
          BGridMetOpmaak gmo = metopm as BGridMetOpmaak;
          if (gmo != null && gmo._OpmaakUi.BetreftTabel(tabel))
          {
            gmo._OpmaakUi.Verversen();
            gmo._OpmaakUi._Opmaak.ValideerOpmaak(gmo._Tabel);
          }
        }
      }


      /// <summary>
      /// Matches by layout name: every grid on the same table whose UI layout has the given name
      /// receives the passed layout, including the grid it came from.
      /// </summary>
      public void GridVerversen(IROTabel tabel, BTabelOpmaak opmaak)
      {
        string naam = opmaak._Naam;
        foreach (BUcIdent metopm in _Vzl)
        {
          BGridMetOpmaak gmo = metopm as BGridMetOpmaak;
          if (gmo != null)
          {
            if (gmo._Grid == null || gmo._Grid._Opmaak == null)
            {
              continue;
            }

            if (gmo._OpmaakUi != null && gmo._OpmaakUi.BetreftTabel(tabel))
            {
              BTabelOpmaak tabelopmaak = gmo._OpmaakUi._Opmaak;
              if (tabelopmaak != null && tabelopmaak._Naam == naam)
              {
                // Andere grids met dezelfde opmaak ook verversen.
                gmo._Grid.VervangOpmaak(opmaak);
              }
            }
          }
        }
      }


      /// <summary>
      /// Een BucGrid met zijn opmaak in BGridChild.
      /// </summary>
      public class BGridMetOpmaak : BUcInChild.BUcIdent
      {
        /// <summary>
        /// The grid is fixed at construction, while the layout UI can be swapped through
        /// OpmaakUiVervangen.
        /// </summary>
        private readonly BucGrid m_BucGrid;
        private IOpmaakUi m_OpmaakUi;

        /// <summary>
        /// The table is read through the grid on each access and is null for the placeholder.
        /// </summary>
        public IROTabel _Tabel
        {
          get
          {
            return m_BucGrid?._Tabel;
          }
        }

        public BucGrid _Grid => m_BucGrid;

        public IOpmaakUi _OpmaakUi => m_OpmaakUi;

        public BGridMetOpmaak(BucGrid bucGrid, IOpmaakUi opmaakUi, UserControl userControl,
          TalviNix.BL.EViewKey sleutel)
          : base(userControl, sleutel)
        {
          m_BucGrid = bucGrid;
          m_OpmaakUi = opmaakUi;
        }

        public void OpmaakUiVervangen(IOpmaakUi opmaakUi)
        {
          m_OpmaakUi = opmaakUi;
        }
      }
    }

    /// <summary>
    /// Bit flags; All (7) is RglAut | RglBij | KlmVast.
    /// </summary>
    [Flags]
    public enum EMenuStatus
    {
      RglAut = 1,
      RglBij = 2,
      KlmVast = 4,
      All = 7
    }

    public enum ERijKleurMode
    {
      Herstellen,
      Instellen
    }

    private enum EOpdrachtLijst
    {
      OngedaanMaken,
      OpnieuwUitvoeren
    }

    /// <summary>
    /// type transformatie:
    /// - hoofdletters
    /// - kleine letters
    /// - eerste karakter hoofdletter
    /// </summary>
    public enum EToggleHoofdKleineLetters
    {
      Hoofd,
      Klein,
      InitKap
    }

    /// <summary>
    /// Bit flags that can be combined, for example 3 is Normaal | AlleenLezen.
    /// </summary>
    [Flags]
    public enum EBestandMode
    {
      Normaal = 1,
      AlleenLezen = 2,
      Nieuw = 4,
      Opruimen = 8
    }

    /// <summary>
    /// Records a grid's row, column and edit mode so they can be restored later; the cursor
    /// position is recorded only while editing.
    /// </summary>
    public class GridContext
    {
      public BucGrid Grid { get; private set; }

      public int RijNr { get; private set; }

      public int KolomNr { get; private set; }

      public bool InEditMode { get; private set; }

      public int EditPos { get; private set; }

      public bool GridContainsFocus { get; private set; }

      public GridContext(BucGrid grid)
      {
        Grid = grid;
        GridContainsFocus = grid.ContainsFocus;
        RijNr = grid.BGetActiveRowIndex();
        KolomNr = grid.BGetActiveColumnIndex();
        InEditMode = grid.BGetEditMode();
        if (InEditMode)
        {
          EditPos = grid.BGetCursorPositie();
        }
      }

      /// <summary>
      /// Sets focus first, then row and column, then edit mode. The cursor position is reapplied
      /// only for a snapshot taken while editing.
      /// </summary>
      public void Herstellen()
      {
        if (!Grid.Focused)
        {
          _ = Grid.Focus();
        }

        Grid.BSetActiveRowIndex(RijNr);
        Grid.BSetActiveColumnIndex(KolomNr);
        Grid.BSetEditMode(InEditMode);
        if (InEditMode)
        {
          Grid.BSetCursorPositie(KolomNr, RijNr, EditPos, 0);
        }
      }
    }
  }
}
