/*
 * Shows a budget's resources in a grid that fills the control, with a splitter and a bottom-docked
 * grid listing the usage of one resource. The constructor must build the resources grid first,
 * because the usage grid reads m_Middelen and links itself into that grid. Both grids share the
 * Verversen delegate, so a refresh requested by either recalculates the budget. Becoming visible
 * recomputes resource usage and redraws both grids while keeping the selected row. The
 * template-changed registration made while building the usage grid is undone in Dispose.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Brink;
using TalviNix.UI.Brink.Publishers;
using TalviNix.UI.Extensions;

namespace TalviNix.UI.Begroting.Controls {
  public class BTucBegrMiddelen : BucTitel, ISjabloonGewijzigdSubscriber {
    private BucMiddelenGrid m_MiddelenGrid;
    private Splitter m_Splitter;
    private BucGebruikersGrid m_GebruikersGrid;
    private readonly BTradRefChild m_TradRefChild;
    private BMiddelen m_Middelen;
    private readonly BBegrotingUi m_BegrotingUi;
    private readonly BTabelOpmaakUi m_MidOpmaakUi;
    private readonly BTabelOpmaakUi m_GbrOpmaakUi;
    private IContainer components = null;

    public BTabelOpmaakUi _MidOpmaakUi => m_MidOpmaakUi;

    public BTabelOpmaakUi _GbrOpmaakUi => m_GbrOpmaakUi;

    public BucGrid _MiddelGrid => m_MiddelenGrid;

    public BucGrid _GebruikersGrid => m_GebruikersGrid;

    /// <summary>
    /// Resolved in a field initializer, so the publisher exists before the constructor body calls
    /// MaakGebruikersGrid, which registers with it.
    /// </summary>
    private readonly ISjabloonGewijzigdPublisher _sjabloonGewijzigdPublisher =
        IoC.Resolve<ISjabloonGewijzigdPublisher>();

    public BTucBegrMiddelen(
        BTradRefChild parwin,
        BBegrotingUi begrotingUi,
        BTabelOpmaakUi opmaakUi) {

      InitializeComponent();

      m_TradRefChild = parwin;
      m_BegrotingUi = begrotingUi;
      m_MidOpmaakUi = opmaakUi;
      // The usage grid gets its own layout object, while the resources grid uses the one passed in
      // by the caller.
      m_GbrOpmaakUi = BTabelOpmaakUi.MaakOpmaakUi() as BTabelOpmaakUi;

      // Controles maken en tekenen
      MaakMiddelenGrid();
      // WinForms docks later-added controls first, so the usage grid takes the bottom edge, the
      // splitter sits above it and the resources grid fills the rest.
      MaakSplitter();
      MaakGebruikersGrid();

      if (m_MiddelenGrid != null && m_GebruikersGrid != null) {
        // One delegate serves both grids, so a refresh requested from either one runs the full
        // Verversen of this control.
        VerversenDlgte lVersVerversen = Verversen;
        m_MiddelenGrid._VerversenDlgte = lVersVerversen;
        m_GebruikersGrid._VerversenDlgte = lVersVerversen;
      }
    }

    private void MaakGebruikersGrid() {
      // Gegevens maken
      BMiddelenGebruik lGebruik = m_Middelen.GeefMiddelenGebruik(0);
      IBegroting lBegroting = m_BegrotingUi._BegrotingDb._Begroting;
      m_GbrOpmaakUi.Inlezen((IROTabel)lGebruik, lBegroting._OpmMgb, false);

      // Controles maken en tekenen
      m_GebruikersGrid = new(m_TradRefChild, lGebruik, m_GbrOpmaakUi);
      m_GebruikersGrid.Dock = DockStyle.Bottom;
      m_GebruikersGrid.Height = 100;
      m_GebruikersGrid.BSetTypeCurrencySymbol(-1, -1, lBegroting._BasisValuta._Teken);
      Controls.Add(m_GebruikersGrid);

      // Grids aan elkaar binden
      m_MiddelenGrid._GebruikersGrid = m_GebruikersGrid;

      // Abonneer deze grid op gewijzigde sjablonen
      _sjabloonGewijzigdPublisher.Registreer(this);
    }

    private void MaakMiddelenGrid() {
      // Gegevens maken
      IBegroting lBegroting = m_BegrotingUi._BegrotingDb._Begroting;
      m_Middelen = lBegroting.BerekenMiddelenGebruik(m_BegrotingUi);
      m_MidOpmaakUi.Inlezen((IROTabel)m_Middelen, lBegroting._OpmMid, false);

      // Controles maken en tekenen
      m_MiddelenGrid = new(m_TradRefChild, m_Middelen, m_MidOpmaakUi, false);
      m_MiddelenGrid.Dock = DockStyle.Fill;
      m_MiddelenGrid.BSetTypeCurrencySymbol(-1, -1, lBegroting._BasisValuta._Teken);
      m_MiddelenGrid.TekenenMaakOpmaak();
      Controls.Add(m_MiddelenGrid);

      // Ververs de middelen zodra dit scherm zichtbaar wordt
      VisibleChanged += BTucBegrMiddelen_VisibleChanged;
    }

    private void MaakSplitter() {
      m_Splitter = new();
      m_Splitter.Dock = DockStyle.Bottom;
      Controls.Add(m_Splitter);
    }

    /// <summary>
    /// The view argument is ignored and both overloads do the same work.
    /// </summary>
    public override void Verversen(ETeVerversen teVerversen, int view) {
      Verversen(teVerversen);
    }

    /// <summary>
    /// Stel middelen opnieuw vast en ververs de data en de opmaak van beide grids.
    /// </summary>
    /// <param name="teVerversen"></param>
    public override void Verversen(ETeVerversen teVerversen) {
      using BZandloper lZandloper = new(); // Zanderige muisaanwijzer (o.a. in GridControl)
      // Recalculates the whole budget, after which only the rows the grids mark as changed are
      // redrawn.
      m_BegrotingUi._Begroting.Rekenen(ERekendiepte.Alles);

      m_MiddelenGrid.TekenGewijzigdeRijen();
      m_GebruikersGrid.TekenGewijzigdeRijen();
    }

    private void VerversMiddelen() {
      m_BegrotingUi._BegrotingDb._Begroting.BerekenMiddelenGebruik(m_BegrotingUi);
      // De eventueel geselecteerde rij onthouden
      int lRijNr = m_MiddelenGrid.BGetActiveRowIndex();
      m_MiddelenGrid.WisGegevens(inclheader: false);
      m_MiddelenGrid.Tekenen();

      m_GebruikersGrid._Tabel = m_Middelen.GeefMiddelenGebruik(lRijNr);
      m_GebruikersGrid.WisGegevens(inclheader: false);
      m_GebruikersGrid.Tekenen();

      // De geselecteerde rij terugzetten
      if (lRijNr < m_MiddelenGrid.BGetRowCount()) {
        m_MiddelenGrid.BSetActiveRowIndex(lRijNr);
      }
    }

    public int GeefRijNummer(int stuIndex) {
      IStructuur lStuDeco = m_BegrotingUi._BegrotingDb._Begroting._Stu;
      int lMiddelId = lStuDeco.GeefMiddelId(stuIndex);
      // An id of zero or less means no recognition code is filled in, and the caller gets -1
      // instead of a row number.
      if (lMiddelId <= 0) {
        // Er is geen herken-code ingevuld
        return -1;
      }

      return m_Middelen.GeefRijNummer(lMiddelId);
    }

    public BSelectie GeefGeselecteerdeRegels(bool totaalRegel) {
      BSelectie lSelectie = new();
      int lAantal = m_MiddelenGrid.BGetSelectionCount();
      if (lAantal > 0) {
        int lRowCount = m_MiddelenGrid.BGetRowCount();

        int lRij = -1;
        int lKolom = -1;
        int lLaatsteRij = -1;
        int lLaatsteKolom = -1;

        // Selecties van achter naar voren overlopen
        while (lAantal > 0) {
          m_MiddelenGrid.BGetSelection(--lAantal, ref lKolom, ref lRij, ref lLaatsteKolom, ref lLaatsteRij);
          if (lKolom < 0) {
            if (lRij == -1) {
              lRij = 0;
              lLaatsteRij = lRowCount - 1;
            }
            // The end is passed as one past the last row, so the selection holds half-open ranges.
            lSelectie.Toevoegen(lRij, lLaatsteRij + 1);
          }
        }

        if (!totaalRegel) {
          // Het verborgen totaal middel niet berekenen
          lSelectie.Verwijder(lRowCount - 1);
        }
      }

      return lSelectie;
    }

    private BSelectie GeefAlleRegels(bool totaalRegel) {
      BSelectie lSelectie = new();
      int lAantal = m_MiddelenGrid.BGetRowCount();
      int lRij = 0;
      int lLaatsteRij = lAantal - 1;

      // With 4 rows the single range is 0 to 4, so every row, including the hidden total, is
      // covered before the optional removal.
      lSelectie.Toevoegen(lRij, lLaatsteRij + 1);

      if (!totaalRegel) {
        // Het verborgen totaal middel niet berekenen
        lSelectie.Verwijder(lAantal - 1);
      }

      return lSelectie;
    }

    public List<BMiddel> GeefGeselecteerdeMiddelen() {
      List<BMiddel> lMiddelen = new();
      BSelectie lSelectie = GeefGeselecteerdeRegels(true);
      lSelectie.Reset();
      while (lSelectie.GeefVolgendeRange(out int lRijNr, out int lAantalRegels)) {
        // The second value from GeefVolgendeRange is used as an exclusive end row, matching how
        // GeefGeselecteerdeRegels passes LaatsteRij plus one.
        for (int i = lRijNr; i < lAantalRegels; i++) {
          lMiddelen.Add(m_Middelen.GeefMiddel(i));
        }
      }

      return lMiddelen;
    }

    public List<BMiddel> GeefAlleMiddelen() {
      List<BMiddel> lMiddelen = new();
      BSelectie lSelectie = GeefAlleRegels(true);
      lSelectie.Reset();
      while (lSelectie.GeefVolgendeRange(out int lRijNr, out int lAantalRegels)) {
        for (int i = lRijNr; i < lAantalRegels; i++) {
          lMiddelen.Add(m_Middelen.GeefMiddel(i));
        }
      }

      return lMiddelen;
    }

    internal void CmSorteer1() {
      ((BucMiddelenGrid)_MiddelGrid).CmSorteer1();
    }

    internal void CmSorteer2() {
      ((BucMiddelenGrid)_MiddelGrid).CmSorteer2();
    }

    internal void CmKiesValuta() {
      ((BucMiddelenGrid)_MiddelGrid).CmKiesValuta(this);
    }

    internal void CmSorteerNormaal() {
      ((BucMiddelenGrid)_MiddelGrid).CmSorteerNormaal();
    }

    protected override void OnLoad(System.EventArgs e) {
      base.OnLoad(e);

      // In the designer the grids are not initialised.
      if (this.IsInDesignMode()) {
        return;
      }

      m_GebruikersGrid?.InitGrid();
      m_MiddelenGrid?.InitGrid();
    }

    public void OnSjabloonGewijzigd(object? sender, string tabelsoort, string tabelnaam) {
      IROTabel lTabel = m_GebruikersGrid._Tabel;
      // The layout is reloaded only when the changed template matches the kind and name of the
      // table shown in the usage grid.
      if (lTabel.TabelSoort() == tabelsoort && lTabel.TabelNaam() == tabelnaam) {
        m_GebruikersGrid.OpmaakUiVerversen(m_GbrOpmaakUi);
      }
    }

    private void BTucBegrMiddelen_VisibleChanged(object? sender, System.EventArgs e) {
      if (Visible) {
        VerversMiddelen();
      }
    }

    protected override void Dispose(bool disposing) {
      if (disposing) {
        components?.Dispose();
        // Unregisters so the publisher no longer calls OnSjabloonGewijzigd on a disposed control.
        _sjabloonGewijzigdPublisher.Verwijder(this);
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent() {
      SuspendLayout();
      // 
      // BTucBegrMiddelen
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      Name = "BTucBegrMiddelen";
      ResumeLayout(false);
    }

    #endregion Component Designer generated code
  }
}
