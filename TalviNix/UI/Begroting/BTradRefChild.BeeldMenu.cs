/*
 * Menu command handlers for a budget child window. They copy rows into another budget, move
 * through tree levels and show side panes (row totals, row window, link web view, article viewer).
 * They also switch price-book difference mode, print or preview reports, run price actualization
 * and ERP export through async services, and open BIM or 2D measurement sessions. Most handlers
 * wrap their work in try/catch, logging the exception and showing a menu error message instead of
 * letting it propagate. BIM sessions live in the static list s_TradBegrotingBimSessies and are
 * reused when a live session already serves this window for the same application.
 */
using Microsoft.Extensions.Logging;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Extensions;
using TalviNix.BL.MetenInBim;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Begroting.Controls;
using TalviNix.UI.Begroting.Grids;
using TalviNix.UI.Brink;
using TalviNix.UI.PelmeTec;
using TalviNix.UI.ProgressBar;
using TalviNix.UI.Programma;
using Ixtavo.ErpIntegration.Interfaces;
using Ixtavo.IBArtikelenService.Business.IBActualisator;
using Ixtavo.IBArtikelenService.Webviewer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MediatR;
  
namespace TalviNix.UI.Begroting
{
  public partial class BTradRefChild : BGridChild, IBTradRefChild, IUserInterface, IMetingenContainer, IBimKoppelingProvider,
    ITradModule, IDockableForm, IOpdrachtGewijzigdHandler, IBegrotingBerekendHandler
  {
    /// <summary>
    /// Picks the row source in a fixed priority: clipboard first, then the filter list, then the
    /// active grid selection. Returns true only when the target budget reports a copy result
    /// (non-null) or the paste command executed. Here the fourth copy argument is 1, whereas the
    /// filter path passes the target's structure count.
    /// </summary>
    private bool OvernemenNaarNieuweBegroting(IBegroting begrotingNieuw, bool clipboardPlakken, bool filter)
    {
      if (clipboardPlakken)
      {
        return KopieerClipboardNaarNieuweBegroting(begrotingNieuw);
      }

      // Fetched only after the clipboard branch, because pasting from the clipboard does not read
      // the current budget.
      IBegroting begrotingHuidig = GeefBegroting();

      if (filter)
      {
        return KopieerFilterSelectieNaarNieuweBegroting(begrotingNieuw, begrotingHuidig);
      }

      BSelectie activeGridSelection = GeefSelectieVanActieveGrid(false, false);

      // A null selection means there is nothing to copy, so the target budget is left untouched
      // and false is returned.
      if (activeGridSelection == null)
      {
        return false;
      }

      return begrotingNieuw.KopieerBegrotingsRegels(begrotingHuidig, activeGridSelection, -1, 1, true) != null;
    }

    private bool KopieerFilterSelectieNaarNieuweBegroting(IBegroting begrotingNieuw, IBegroting dezeBegroting)
    {
      IList<int> filterLijst = GeefFilterRegels(false);

      // A null or empty filter list returns false before anything is copied into the target.
      if (filterLijst == null || filterLijst.Count == 0)
      {
        return false;
      }

      // The target's element count is read before copying and passed as the position argument; for
      // a target with 12 structure elements, 12 is passed.
      var strucIndex = begrotingNieuw._Stu._Aantal;

      return begrotingNieuw.KopieerBegrotingsRegels(dezeBegroting, new BSelectie(filterLijst), -1, strucIndex, true) != null;
    }

    private bool KopieerClipboardNaarNieuweBegroting(IBegroting begrotingNieuw)
    {
      var plakOpdracht = MaakPlakOpdracht();

      // A null paste command means there is nothing to paste, so the method returns false.
      if (plakOpdracht == null)
      {
        return false;
      }

      // The target structure index is set to 0 before execution, so the paste is placed at index 0
      // of the new budget.
      plakOpdracht.StuIndexDoel = 0;

      if (!begrotingNieuw.Uitvoeren(plakOpdracht))
      {
        return false;
      }

      // The command is registered with the target budget only after Uitvoeren succeeds; a failed
      // execution returns false without registering it.
      begrotingNieuw.OpdrachtAanmelden(plakOpdracht);
      return true;
    }

    /// <summary>
    /// Dispatches on the current view: the classic view copies rows and the Middel view copies
    /// resources. Any other view does nothing. Errors are logged and reported against the clicked
    /// menu item.
    /// </summary>
    internal void OvernemenSelectieInNieuweBegrotingClick(object sender)
    {
      try
      {
        if (m_Onderwerp == EWeergave.Klassiek)
        {
          OvernemenNaarNieuweBegroting(false, false);
        }
        else if (m_Onderwerp == EWeergave.Middel)
        {
          OvernemenMiddelenInNieuweBegroting();
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);

        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    internal void PlakkenInNieuweBegrotingClick(object sender)
    {
      try
      {
        // Pasting is handled only in the classic view; the filter flag follows whether the budget
        // control currently shows its filter view. The boolean result of the copy is discarded.
        if (m_Onderwerp == EWeergave.Klassiek)
        {
          bool filter = _UcBegroting.IsFilterView();
          OvernemenNaarNieuweBegroting(true, filter);
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);

        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    internal void CmBgrNivoDalenClick(object sender)
    {
      // If the tree grid is not a BTucBegroting, the null-conditional call makes this a no-op.
      try
      {
        (GeefTreeGrid() as BTucBegroting)?.CmBgrNivoDalenClick(sender);
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    internal void CmBgrNivoStijgenClick(object sender)
    {
      try
      {
        (GeefTreeGrid() as BTucBegroting)?.CmBgrNivoStijgenClick(sender);
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    /// <summary>
    /// Selects every row of the structure element under the cursor. The active grid row is mapped
    /// to a structure index through the budget table, turned into an element selection, then
    /// applied. Without a tree grid or inner grid nothing happens.
    /// </summary>
    internal void CmBgrSelecteerNiveauClick(object sender)
    {
      try
      {
        BucTreeGrid bucTreeGrid = GeefTreeGrid();

        if (bucTreeGrid != null)
        {
          BucGrid bucGrid = bucTreeGrid._UcGrid;
          int bgrStuIndex = 0;
          int activeRow = 0;

          if (bucGrid != null)
          {
            activeRow = bucGrid.BGetActiveRowIndex();
            bgrStuIndex = GeefBegrotingTabel().StuIndex(activeRow);
            BSelectie sel = GeefStuctuurLijst().MaakElementSelectie(bgrStuIndex);
            SelecteerBgrRegels(sel, false);
          }
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    internal void CmBldBoomstructuurClick(bool aan)
    {
      try
      {
        ZetBoomstructuurAanUit(aan);
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);

        // There is no sender parameter, so the window itself is passed as the source of the error
        // message.
        BForm._client.ToonMenuExceptionMelding(this, ex);
      }
    }

    internal void CmBldHyperlinkTonenClick(object sender)
    {
      try
      {
        // The hourglass object is disposed at the end of the using block, restoring the cursor
        // even when an exception is thrown.
        using (var zandloper = new BZandloper())
        {
          // The link pane is switched on before the link is read, so it opens even when there is
          // no active grid.
          ZetPaneAanUit(PANE_WEBBROWSER_KOPPELING, true);
          BucGrid tradGrid = _ActieveGrid;

          if (tradGrid != null)
          {
            // For the measurement grid the link is that of the sheet's active row.
            string uri = string.Empty;
            int tradRegelNr = tradGrid.BGetActiveRowIndex();
            if (_UcMeetstaat != null && tradGrid == _UcMeetstaat.GegGrid)
            {
              uri = _UcMeetstaat.GeefVerversLink(int.MinValue, tradRegelNr);
            }
            else
            {
              // Every grid other than the measurement sheet takes its link from the budget
              // control, using the active row of the active grid.
              uri = _UcBegroting.GeefVerversLink(int.MinValue, tradRegelNr);
            }

            // The viewer is shown first and then given the URL.
            _webViewerKoppeling.Show();
            _webViewerKoppeling.Url = uri;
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
    /// Unlike most handlers here, there is no try/catch, so an exception, including a failed cast
    /// of the grid, reaches the caller.
    /// </summary>
    internal void CmMaakLangtekstClick(object sender, EventArgs e)
    {
      ((BTucBegrotingGrid) _UcBegroting._UcGrid).cm_MaakLangtekst_Click(sender, e);
    }

    /// <summary>
    /// Plain forwarding to the resource (Middel) grid control; the sibling methods below do the
    /// same for sorting and currency choice.
    /// </summary>
    internal void CmMiddelSorteer1()
    {
      _UcBgrMiddelen.CmSorteer1();
    }

    internal void CmMiddelSorteer2()
    {
      _UcBgrMiddelen.CmSorteer2();
    }

    internal void CmMiddelKiesValuta()
    {
      _UcBgrMiddelen.CmKiesValuta();
    }
    
    internal void CmMiddelSorteerNormaal()
    {
      _UcBgrMiddelen.CmSorteerNormaal();
    }

    /// <summary>
    /// Filter-view sorting commands are forwarded to the budget control.
    /// </summary>
    internal void CmFilterSorteer1()
    {
      _UcBegroting.CmFilterSorteer1();
    }

    internal void CmFilterSorteer2()
    {
      _UcBegroting.CmFilterSorteer2();
    }

    internal void CmFilterSorteerNormaal()
    {
      _UcBegroting.CmFilterSorteerNormaal();
    }

    /// <summary>
    /// The visibility flag and pane are set even when _UcBegroting is null. The totals grid is
    /// created once on first activation, added to the pane and docked to fill; later activations
    /// reuse it. Switching off only hides the pane.
    /// </summary>
    internal void CmBldRegeltotalenClick(bool aan)
    {
      try
      {
        RegelTotalenVisible = aan;
        ZetPaneAanUit(PANE_REGELTOTALEN, aan);

        if (aan)
        {
          if (_UcBegroting != null)
          {
            if (m_UcRegelTotalenGrid == null)
            {
              m_UcRegelTotalenGrid = _UcBegroting.MaakRegelTotalenGrid();
              RegelTotalen.Controls.Add(m_UcRegelTotalenGrid);
              RegelTotalen.Controls[0].Dock = DockStyle.Fill;
            }

            m_UcRegelTotalenGrid.Enabled = true;
            m_UcRegelTotalenGrid.Visible = true;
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
    /// Same lazy-create pattern as the row totals pane. Each activation also refilters the
    /// row-window table to the active row and redraws that row, so the window follows the cursor
    /// only when switched on again.
    /// </summary>
    internal void CmBldRegelvensterClick(bool aan)
    {
      try
      {
        RegelVensterVisible = aan;
        ZetPaneAanUit(PANE_REGELVENSTER, aan);

        if (aan)
        {
          if (_UcBegroting != null)
          {
            if (m_UcRegelVensterGrid == null)
            {
              m_UcRegelVensterGrid = _UcBegroting.MaakRegelVensterGrid();
              RegelVenster.Controls.Add(m_UcRegelVensterGrid);
              RegelVenster.Controls[0].Dock = DockStyle.Fill;
            }

            m_UcRegelVensterGrid.Enabled = true;
            m_UcRegelVensterGrid.Visible = true;

            // The row comes from the main budget grid, not from _ActieveGrid, so a focused
            // measurement grid does not change what is shown.
            int activeRow = _UcBegroting._UcGrid.BGetActiveRowIndex();
            ((BTucBegroting.BBegrRegelFilter) m_UcRegelVensterGrid._Tabel).Filteren(activeRow);

            m_UcRegelVensterGrid.TekenRegelVensterRegel(activeRow);
          }
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        
        BForm._client.ToonMenuExceptionMelding(this, ex);
      }
    }

    internal void CmBldSynchroniserenClick(object sender)
    {
      try
      {
        // No-op when the budget control is absent; -1 is passed through unchanged.
        _UcBegroting?.SynchroniseerTreeMetGrid(-1);
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }
    
    internal void CmBldScenarioClick(object sender)
    {
      try
      {
        _UcBegroting?.ToonScenario();
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }
    
    /// <summary>
    /// Session factory: IxtavoMeten gets a session without arguments, and Meetstaten gets this
    /// window, the status-bar message callback and the connection manager. Any other application
    /// value yields null.
    /// </summary>
    private BTradBegrotingBimSessie MaakBimSessie(EBimApplication bimApplication)
    {
      if (bimApplication == EBimApplication.IxtavoMeten)
      {
        return new BTradBegrotingBimIxtavoMetenSessie();
      }

      if (bimApplication == EBimApplication.Meetstaten)
      {
        return new BTradBegrotingBimMeetstatenSessie(this, _bucStatusbar.StatusbarMsg, _verbindingsManager);
      }

      return null;
    }

    #region Artikelen-webview
    /// <summary>
    /// The order matters: the pane is switched on, the link of the current row is read, the viewer
    /// is placed in the pane, and then either the link is opened or the search dialog is shown.
    /// </summary>
    internal void ZoekIBArtikelClicked()
    {
      string paneKey = "IBArtikelenViewer";

      // Adds the viewer only while the pane's panel client area is empty, so repeated clicks do
      // not add it a second time. A null viewer is ignored.
      void PlaatsWebviewerInPane(Control webViewer)
      {
        if (webViewer is null)
        {
          return;
        }

        var pane = BForm._client.DockManager.ControlPanes[paneKey];

        if (pane.Control is Infragistics.Win.Misc.UltraPanel panel && panel.ClientArea.Controls.Count == 0)
        {
          panel.ClientArea.Controls.Add(webViewer);
          webViewer.Dock = DockStyle.Fill;
        }

        // Maak de pane zichtbaar
        if (pane.IsMdiChild)
        {
          // An MDI-child pane is toggled to its docked state so it becomes visible next to the
          // budget.
          pane.ToggleDockState();
        }
      }

      ZetPaneAanUit2(paneKey, true, BForm._client.DockManager);

      string linkOpHuidigeRegel = GeefDeWaardeVanDeLinkOpDeHuidigeRegelInDeBegroting();

      PlaatsWebviewerInPane(_iBArtikelenPresenter.WebViewer);

      // With a link on the current row the viewer navigates straight to it. Without one, the
      // configured default environment (or a fixed fallback when that value is null) is set and
      // the search dialog is shown.
      if (!string.IsNullOrEmpty(linkOpHuidigeRegel))
      {
        _iBArtikelenPresenter.NavigateTo(linkOpHuidigeRegel);
      }
      else
      {
        var defaultDomain = _lanraVan.ArtikelenService.StandaardOmgeving.Value ?? "artikelen.example";
        _iBArtikelenPresenter.SetDefaultDomain(defaultDomain);
        _iBArtikelenPresenter.ShowDialog();
      }
    }

    /// <summary>
    /// Returns null unless the active grid's table is an IBegrotingTabel, there is an active row
    /// (index 0 or higher) and that row's type-description field is non-empty. Otherwise it returns
    /// the row's link field, which may itself be empty.
    /// </summary>
    private string GeefDeWaardeVanDeLinkOpDeHuidigeRegelInDeBegroting()
    {
      BucGrid bucGrid = _ActieveGrid;
      if (bucGrid is null || bucGrid._Tabel is not IBegrotingTabel)
      {
        return null;
      }

      IROTabel tabel = bucGrid._Tabel;
      if (tabel is null)
      {
        return null;
      }

      int activeRow = bucGrid.BGetActiveRowIndex();
      if (activeRow < 0)
      {
        return null;
      }

      // A row with an empty type description is treated as having no link at all.
      int attributeIndexVoorDirecteRegel = (int)EBgrxAttribuut.BgrxGstrTypeOmsch;

      if (string.IsNullOrEmpty(tabel.VeldString(attributeIndexVoorDirecteRegel, activeRow)))
      {
        return null;
      }

      int attributeIndexVoorLink = (int)EBgrxAttribuut.BgrxGstrIBlLink_;

      return tabel.VeldString(attributeIndexVoorLink, activeRow);
    }
    #endregion

    #region Artikelactualisatie + ERP-integratie

    /// <summary>
    /// The request goes through MediatR. A failure is logged to the logbook and shown. Success with
    /// zero modified rows shows the zero-update warning text through the positive message. Any
    /// other success count opens the success dialog.
    /// </summary>
    internal async Task IBActualiserenClickedAsync()
    {
      var actualisatorResponse = await _mediator.Send(new IBActualisatorRequest());

      if (!actualisatorResponse.IsSucceeded)
      {
        HandleFailedActualiserenResponse();
        return;
      }

      if (actualisatorResponse.ModifiedRows == 0)
      {
        ToonPositieveMelding(ProjectResources.TRIBPriceZeroUpdateWarning);
      }
      else
      {
        _progressSuccededPresenter.ShowDialog();
      }
    }

    private void HandleFailedActualiserenResponse()
    {
      // The logbook entry is recorded under the current budget's name.
      _logboek.Toevoegen(m_BegrotingUi._Begroting._Naam, ProjectResources.TRIBPriceUpdateError);
      ToonMeldingStr(ProjectResources.TRIBPriceUpdateError);
    }

    /// <summary>
    /// A failed export shows the error text in the message. On success without a redirect URL, the
    /// success message appears directly. With a URL, the PelmeTec dialog must end with Finished,
    /// otherwise the not-sent message is shown.
    /// </summary>
    internal async Task BegrotingNaarErpVerzendenAsync()
    {
      var operationResult = await _erpExportService.ExportToErpAsync();
      string formCaption = ProjectResources.TRVerzendenNaarERP;

      if (!operationResult.Succeeded)
      {
        ToonErrorMelding(string.Format(ProjectResources.TRBegrotingNietVerstuurd, operationResult.Error), formCaption);
        return;
      }

      // Resolved from the container on every successful export, even when no redirect URL follows.
      var pelmeTecPresenter = TalviNix.DependencyConfiguration.IoC.Resolve<IPelmeTecPresenter>();

      // Short-circuit evaluation means the dialog opens only when a redirect URL exists.
      if (string.IsNullOrEmpty(operationResult.RedirectUrl) 
        || pelmeTecPresenter.ShowDialog(operationResult.RedirectUrl, formCaption) == PelmeTecResult.Finished)
      {
        ToonPositieveMelding(
          string.Format(ProjectResources.TRBegrotingSuccesvolVerstuurd, Environment.NewLine),
          formCaption);
      }
      else
      {
        ToonErrorMelding(ProjectResources.TRAanvullenGegevensAfgeslotenBegrotingNietVerstuurd, formCaption);
      }
    }
    #endregion

    #region 2D-meten

    /// <summary>
    /// Reuses a session from the shared static list when its application matches, it is alive and
    /// it serves this window; otherwise a new one is created and stored. A live session is asked to
    /// show the current row's link. A dead one is opened with that ID, and the result decides
    /// between showing the 2D-measuring pane and a connection-failure message.
    /// </summary>
    internal void CmBldBimSyncClick(EBimApplication bimApplication)
    {
      BTradBegrotingBimSessie sessie = null;

      if (s_TradBegrotingBimSessies == null)
      {
        // On the first call the list is created empty, so no search is needed.
        s_TradBegrotingBimSessies = new List<BTradBegrotingBimSessie>();
      }
      else
      {
        foreach (BTradBegrotingBimSessie tradBimSessie in s_TradBegrotingBimSessies)
        {
          if (tradBimSessie.BimApplication == bimApplication
            && tradBimSessie.IsAlive() && tradBimSessie.BedientTradRefChild(this, false))
          {
            sessie = tradBimSessie;
            break;
          }
        }
      }

      if (sessie == null)
      {
        // MaakBimSessie returns null for an application without a session here (IxtavoDelen); that
        // null is not added to the list, and sessie.IsAlive() below then throws, which the catch
        // reports.
        sessie = MaakBimSessie(bimApplication);
        if (sessie != null)
        {
          s_TradBegrotingBimSessies.Add(sessie);
        }
      }

      // Guid.Empty here means the current row has no measurement for this application.
      var bimKoppelingsID = BepaalBimKoppelingsIDHuidigeRegel(bimApplication);

      try
      {
        if (sessie.IsAlive())
        {
          if (bimKoppelingsID != Guid.Empty)
          {
            var i = sessie.SendRequestToShowLink(bimKoppelingsID);
            // The show-link task is not awaited, so the menu handler returns without waiting for
            // the external application.
            i.FireAndForget();
          }

          _logger.LogTrace("sessie.IsAlive() {KoppelingsID}", bimKoppelingsID);
        }
        else
        {
          // Openen is given the link ID even when it is Guid.Empty.
          sessie.Openen(bimKoppelingsID);
        }

        // Checked again because Openen may or may not have brought the session to life.
        if (sessie.IsAlive())
        {
          if (sessie.BimApplication == EBimApplication.IxtavoMeten)
          {
            _logger.LogTrace("{Sessie}", sessie);
            IxtavoMetenVisible = true;
          }
        }
        else
        {
          if (sessie.BimApplication == EBimApplication.IxtavoMeten)
          {
            _logger.LogTrace("{Message}", ProjectResources.TRVerbindingmet2Dmetennietgelukt);
            ToonMeldingStr(ProjectResources.TRVerbindingmet2Dmetennietgelukt);
          }
          else
          {
            ToonMeldingStr(ProjectResources.TRVerbindingmetBIMnietgelukt);
          }
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        
        BForm._client.ToonMenuExceptionMelding(this, ex);
      }
    }
    #endregion

    internal void CmBldZoomFactor(float zoomFactor)
    {
      // Without an active grid the zoom factor is ignored.
      if (_ActieveGrid != null)
      {
        _ActieveGrid.ZoomFactor = zoomFactor;
      }
    }

    /// <summary>
    /// Returns the measurement GUID of the active budget row when that row's measurement provider
    /// matches the application, else Guid.Empty. Only indexes above 0 are looked up, so index 0 and
    /// negative indexes give Guid.Empty.
    /// </summary>
    private Guid BepaalBimKoppelingsIDHuidigeRegel(EBimApplication bimApplication)
    {
      int bgrStuIndex = GeefActieveBegrotingsRegel();
      if (bgrStuIndex > 0)
      {
        IBegrotingsRegel bgrRegel = m_BegrotingUi._Begroting._Stu[bgrStuIndex]._Regel;
        if (BMeting.ApplicationMatchesMetingProvider(bimApplication, bgrRegel._MetingProvider))
        {
          return bgrRegel._Meting._MtnGuid;
        }
      }

      return Guid.Empty;
    }

    /// <summary>
    /// True only when the budget has a GUID and at least one row whose provider is BIM and whose
    /// measurement is non-null. A budget with a GUID but no such rows has its BIM link data removed
    /// as a side effect and returns false. Without a GUID nothing changes.
    /// </summary>
    internal static bool IsKoppelingConversieNodig(IBegroting begroting)
    {
      if (!string.IsNullOrEmpty(begroting._BegrotingsGuid))
      { 
        // en er zijn al BIM-posten op geexporteerd
        if (begroting._Stu.Lijst.Where(r => r._Regel._MetingProvider == EMetingProvider.BIM 
                                            && r._Regel._Meting != null).Any())
        {
          return true;
        }
        else
        {
          // Er zijn geen BIM-posten
          // Verwijder de "bimbegrotings gegevens"
          VerwijderBgrAlgemeneGegevensBimkoppeling(begroting);
        }
      }

      return false;
    }

    /// <summary>
    /// Removes seven keyed general budget entries, the first with false and the rest with true as
    /// second argument, then clears the command list with Wissen(false).
    /// </summary>
    private static void VerwijderBgrAlgemeneGegevensBimkoppeling(IBegroting begroting)
    {
      begroting._Bgv.VerwijderBegrotingsGegeven("_UNIEKEBEGROTINGGUID", false);
      begroting._Bgv.VerwijderBegrotingsGegeven("_PROJECTIDBIMONLI", true);
      begroting._Bgv.VerwijderBegrotingsGegeven("_MODELIDBIMONLINE", true);
      begroting._Bgv.VerwijderBegrotingsGegeven("_REVISIEBIMONLINE", true);
      begroting._Bgv.VerwijderBegrotingsGegeven("_BIMPROJECTNAAM", true);
      begroting._Bgv.VerwijderBegrotingsGegeven("_BIMMODELNAAM", true);
      begroting._Bgv.VerwijderBegrotingsGegeven("_BIMREVISIONNAAM", true);
      begroting._OpdrachtVzl.Wissen(false);
    }

    /// <summary>
    /// A fresh GUID is generated on every call, so the returned id is not stable between calls.
    /// </summary>
    string IBimKoppelingProvider.GeefId()
    {
      return Guid.NewGuid().ToString();
    }

    /// <summary>
    /// Toggles difference mode. The current mode is read from the grid of the current view, and
    /// Geen becomes MetLokaal while any other mode becomes Geen. Switching on needs a price book
    /// name. The price book is then opened, and if no price-book database results the grids are
    /// left unchanged.
    /// </summary>
    internal void CmBldVerschilClick(object sender)
    {
      if (m_BegrotingUi == null)
      {
        return;
      }

      try
      {
        EVerschilMode mode = EVerschilMode.Geen;
              
        switch (m_Onderwerp)
        {
          case EWeergave.Klassiek:
            // A missing classic grid returns before any mode is changed.
            BTucBegrotingGrid begrotingsGrid = (BTucBegrotingGrid)m_UcBegroting._NavgrnGrid;
            if (begrotingsGrid == null)
            {
              return;
            }
                  
            mode = begrotingsGrid._VerschillenMode;

            break;

          case EWeergave.Middel:
            mode = ((BucMiddelenGrid) m_BucBegrMiddel._MiddelGrid)._VerschillenMode;
            break;
        }

        // Example: a grid in ReadOnlyFoutief mode is treated as on, so this click switches it to
        // Geen.
        if (mode == EVerschilMode.Geen)
        {
          mode = EVerschilMode.MetLokaal;
        }
        else
        {
          mode = EVerschilMode.Geen;
        }

        string prijzenboekNaam = m_BegrotingUi._Begroting._PrijzenBoekNaam;

        if (mode != EVerschilMode.Geen && string.IsNullOrEmpty(prijzenboekNaam))
        {
          ToonMeldingStr(ProjectResources.TRA0022);
          return;
        }

        using (var zandloper = new BZandloper())
        {					
          _bucStatusbar.StatusbarMsg(ProjectResources.TRA0023);

          // On a failed open the price book is reset and a message names the book; the database
          // check below then decides whether to continue.
          if (!OpenPrijzenboek(prijzenboekNaam))
          {
            m_BegrotingUi.ResetPrijzenboek();

            string melding = string.Format(ProjectResources.TRA0029, prijzenboekNaam);
            ToonMeldingStr(melding);
          }

          // The status text set before opening is cleared whether or not the open succeeded.
          _bucStatusbar.StatusbarMsg(string.Empty);

          if (m_BegrotingUi._BegrotingDb._PrijzenBoekDb == null)
          {
            return;
          }

          switch (m_Onderwerp)
          {
            case EWeergave.Klassiek:
              BTucBegrotingGrid begrotingsGrid = (BTucBegrotingGrid)m_UcBegroting._NavgrnGrid;
              if (begrotingsGrid == null)
              {
                return;
              }

              begrotingsGrid._VerschillenMode = mode;

              if (mode != EVerschilMode.Geen)
              {
                // In the classic view only, switching on asks the user: Yes keeps MetLokaal, No
                // gives ReadOnlyFoutief.
                DialogResult result = MessageBox.Show(ProjectResources.TRC911311, ProjectResources.TRC911312,
                  MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                mode = result == DialogResult.Yes ? EVerschilMode.MetLokaal : EVerschilMode.ReadOnlyFoutief;
              }

              begrotingsGrid._VerschillenMode = mode;
                  
              ((BBegrotingTabel) begrotingsGrid._Tabel)._VerschilMode = mode;
              begrotingsGrid.VervangOpmaak(begrotingsGrid._BasisOpmaak);
              break;
                    
            case EWeergave.Middel:
              BucMiddelenGrid middelGrid = (BucMiddelenGrid) m_BucBegrMiddel._MiddelGrid;

              // The resource grid is switched without the question, so turning it on always gives
              // MetLokaal.
              middelGrid._VerschillenMode = mode;
              middelGrid.VervangOpmaak(middelGrid._BasisOpmaak);
              break;
          }
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);

        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    internal void CmBstAfdBegrotingClick(object sender, bool isHetEenDemoVersie)
    {
      try
      {
        // For a demo version the command returns silently, without printing or a message.
        if (isHetEenDemoVersie)
          return;

        // Printer sends the report directly, while the Voorbeeld handlers further down show a
        // preview.
        BstAfdrukken(BPrintDoc.AfdrukType.Printer, null, false);
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    internal void CmBstAfdMeetstaatClick(object sender, bool isHetEenDemoVersie)
    {
      try
      {
        if (isHetEenDemoVersie)
          return;

        MeetstaatAfdrukken(BPrintDoc.AfdrukType.Printer);
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    internal void CmBstAfdMiddelstaatClick(object sender, bool isHetEenDemoVersie)
    {
      try
      {
        if (isHetEenDemoVersie)
          return;

        MiddelstaatAfdrukken(BPrintDoc.AfdrukType.Printer);
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    internal void CmBstAfdRawInschrijfstaatClick(object sender, bool isHetEenDemoVersie)
    {
      try
      {
        if (isHetEenDemoVersie)
          return;

        RawInschrijfstaatAfdrukken(BPrintDoc.AfdrukType.Printer);
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    /// <summary>
    /// Unlike the printer handlers, this preview and the measurement-sheet preview below take no
    /// demo flag.
    /// </summary>
    internal void CmBstAfdVbBegrotingClick(object sender)
    {
      try
      {
        BstAfdrukken(BPrintDoc.AfdrukType.Voorbeeld, null, false);
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    internal void CmBstAfdVbMeetstaatClick(object sender)
    {
      try
      {
        MeetstaatAfdrukken(BPrintDoc.AfdrukType.Voorbeeld);
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }

    /// <summary>
    /// The resource-sheet preview and the raw tender-sheet preview below both return silently for a
    /// demo version.
    /// </summary>
    internal void CmBstAfdVbMiddelstaatClick(object sender, bool isHetEenDemoVersie)
    {
      try
      {
        if (isHetEenDemoVersie)
          return;

        MiddelstaatAfdrukken(BPrintDoc.AfdrukType.Voorbeeld);
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }
    internal void CmBstAfdVbRawInschrijfstaatClick(object sender, bool isHetEenDemoVersie)
    {
      try
      {
        if (isHetEenDemoVersie)
          return;

        RawInschrijfstaatAfdrukken(BPrintDoc.AfdrukType.Voorbeeld);
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        
        BForm._client.ToonMenuExceptionMelding(sender, ex);
      }
    }
  }
}
