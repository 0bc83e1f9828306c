/*
 * Handles budget-window actions: deleting tree elements, opening the resource and cost-database
 * search windows, adding, renaming and removing Word documents attached to the budget, spelling
 * setup, saving and closing, tree label edits, and copying or pasting budget rows. Many actions
 * follow one pattern: take the active tree node or grid row, map it to an index in the budget
 * structure (_Stu), call the budget object, then call Verversen to redraw. Pasting is the longest
 * path. KopieerRijenVanClipboard reads the clipboard version and either hands text to
 * KopieerRijenVanClipboardTekst, whose grid paste reports each added row to
 * RijToegevoegdDoorPlakken, or builds a paste command for the budget. The budget's MJOB
 * calculation flag is state shared by these paths: pasting switches it off and restores it.
 */
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;
using TalviNix.BL;
using static TalviNix.BL.BBegroting;
using TalviNix.BL.Brink;
using TalviNix.BL.Office;
using TalviNix.Data.Interfaces;
using TalviNix.Data.Kostenbestand;
using TalviNix.UI.Brink;
using TalviNix.UI.Begroting.Controls;
using TalviNix.UI.Begroting.Grids;
using TalviNix.UI.Modulen.Onderhoud;
using TalviNix.UI.Programma;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using LanraVan;
using LanraVan.Interfaces;
using LanraVan.Secties;
using Microsoft.Web.WebView2.WinForms;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
using System.Runtime.InteropServices;
using TalviNix.Interfaces.Extensions;
using TalviNix.Configuratie;
using TalviNix.Data;
using UiExtensions = TalviNix.UI.Extensions.FunctionsConfigurationExtensions;

namespace TalviNix.UI.Begroting
{
  public partial class BTradBegrChild : BTradRefChild, IReserveKopie
  {
    /// <summary>
    /// Deletes the structure row behind the tree's activity node. msgFormat receives the trimmed
    /// node text as {0}, and ebrv is passed unchanged to the budget's delete call.
    /// </summary>
    private void VerwijderElement(string msgFormat, EBgrRegelVerwijderen ebrv)
    {
      var ucTree = ((BTucBegroting)_UcRechts)._UcTree;
      TreeNode node = ucTree.GeefActiviteitNode();
      // Nothing happens when there is no activity node or its Tag is not a structure row, for
      // example a document node.
      if (node == null || !(node.Tag is BStructuurRegel stuRegel)) return;

      var doorgaan = DialogResult.Yes;
      // An unset setting (null) counts as true, so the confirmation question is shown unless the
      // setting is explicitly false.
      if (_lanraVan.Messages.OnElementRemoveShowControlQuestion.Value ?? true)
      {
        var msg = String.Format(msgFormat, node.Text.Trim());
        doorgaan = MessageBox.Show(msg, ProjectResources.TRA015050, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
      }
      if (doorgaan == DialogResult.Yes)
      {
        IBegroting begroting = GeefBegroting();
        int eltId = stuRegel._Id;
        // The tree row stores an id, but the delete call takes the position in the structure list,
        // so the id is looked up first.
        int eltIndex = begroting._Stu.ZoekElement(eltId);
        OvkDlgte opdracht = begroting.VerwijderBegrotingsRegel(eltIndex, ebrv);
        opdracht.SetView(GeefHuidigeContext());
        Verversen(ETeVerversen.Alles);

        // The full refresh can leave the tree without a selection; the parent node is then chosen
        // so the user stays near the deleted element.
        if (ucTree.TreeView.SelectedNode == null && node.Parent != null)
        {
          // Selecteer bovenliggende node na verwijderen node
          ucTree.TreeView.SelectedNode = node.Parent;
        }
      }
    }

    /// <summary>
    /// Opens the resources window for the budget. When a budget row is active, the row's code is
    /// passed so the window can start there; otherwise an empty code and the row value below zero
    /// are passed.
    /// </summary>
    private void MiddelenZoekboom()
    {
      string cclCde = String.Empty;

      int regel = GeefActieveBegrotingsRegel();
      if (regel >= 0)
      {
        cclCde = m_BegrotingUi._Begroting._Stu[regel]._Regel._CclCde;
      }
      Middelenboek.ToonMiddelen(m_BegrotingUi._Begroting, cclCde, regel);

      Middelenboek.Owner = this;
      Middelenboek.Show();
    }

    /// <summary>
    /// Opens the online cost-database search with the module type chosen from the available modules
    /// and the active column.
    /// </summary>
    private void KdbOnlineZoekboom()
    {
      // Commits the cell being edited before the search window takes over.
      BewaarCel();
      if (!_checkOnderhoudsModules.CheckOnderhoudsmodulesDK())
        return;

      EModule moduleId = GeefBeschikbareModulen();
      EModule modType = EModule.Geen;
      // With both modules available the type is Onderhoud, except when the active column is the
      // replacement year. For example, with the cursor in Vervangingsjaar the Nieuwbouw database
      // is used.
      if ((moduleId & EModule.Onderhoud) != 0 && (moduleId & EModule.Nieuwbouw) != 0)
      {
        modType = EModule.Onderhoud;
        if (_ActieveGrid._ActieveKolom._TabelKolomNr == (int)BMJOBRegel.EGegeven.Vervangingsjaar)
        {
          modType = EModule.Nieuwbouw;
        }
      }

      // These exact comparisons cover a single available module. With neither module, modType
      // stays Geen.
      if (moduleId == EModule.Onderhoud)
        modType = EModule.Onderhoud;

      if (moduleId == EModule.Nieuwbouw)
        modType = EModule.Nieuwbouw;

      var settings = GeefEigenschappenKostenBestanden(moduleId);
      ToonKostenDatabase(settings, moduleId, modType);
    }

    /// <summary>
    /// Sets the check mark and enabled state of the "column editable" tool for the active column
    /// and returns the resulting checked state.
    /// </summary>
    internal override bool SetKolomWijzigbaarMenuStatus(BBegrotingsRegel.EGegeven tabelkolomactief, bool toolEnabled)
    {
      bool menuWordEnabled;
      try
      {
        // Toolbar events are switched off so that setting Checked does not run the tool's click
        // handler. The finally block switches them back on on every path, including the return
        // inside try.
        BForm._client.ToolbarsManager.EventManager.AllEventsEnabled = false;
        // The tool is checked only when it is enabled and m_KolomWijzigbaar marks the active
        // column as editable.
        menuWordEnabled = toolEnabled && m_KolomWijzigbaar[(int)tabelkolomactief];
        _cmBgrToturenwijzigbaar.Checked = menuWordEnabled;
        _cmBgrToturenwijzigbaar.SharedProps.Enabled = toolEnabled;
        return menuWordEnabled;
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
      }
      finally
      {
        BForm._client.ToolbarsManager.EventManager.AllEventsEnabled = true;
      }

      // Reached only after an exception has been logged; the tool's state may then be partly
      // updated.
      return false;
    }

    /// <summary>
    /// Creates a new Word document for the budget, optionally from a template, registers it, shows
    /// it in the tree and opens it in Word.
    /// </summary>
    internal void WordDocumentInvoegen(bool obvSjabloon)
    {
      IBegroting begroting = GeefBegroting();

      string? selectie = null;
      // Without a template, selectie stays null and MaakNieuwDocument receives null. With a
      // template, a missing file or an unanswered selection stops the action.
      if (obvSjabloon)
      {
        // Bepaal sjabloon
        selectie = _wordIntegratieService.OpvragenWordSjabloon();
        if (!File.Exists(selectie))
          return;
      }

      var ibt = m_BegrotingUi._BegrotingDb;
      var locatie = ibt.GeefDocumentBewaarLocatie();
      // The documents need an existing storage folder next to the budget; without one, nothing is
      // created and no message is shown.
      if (String.IsNullOrEmpty(locatie) || !Directory.Exists(locatie))
      {
        return;
      }

      var begrotingGrid = GeefSelectieVanActieveGrid(true, true);
      var navigatorGrid = _UcBegroting._NavgrnGrid._Tabel;
      var layout = _ActieveGrid._Opmaak;
      // The selected rows of the active grid, the navigator table and the active layout are
      // bundled so the new document can be filled with a budget table.
      var ixtavoTabel = new IxtavoWordTabel(begrotingGrid, navigatorGrid, layout);
      var nieuwBegrotingDocument = BegrotingDocument.MaakNieuwDocument(begroting, locatie, selectie, ixtavoTabel);
      // When the budget refuses the document, the tree and Word are left untouched.
      if (!begroting.DocumentToevoegen(nieuwBegrotingDocument)) return;

      _UcBegroting.TekenTreeviewNieuwDocument(nieuwBegrotingDocument);

      begroting.GewijzigdGeenOpdracht();
      // The edit location is created before Word is started, because Word opens the file at
      // BewerkLocatie.
      ibt.MaakBewerkLocatie(nieuwBegrotingDocument);

      _wordIntegratieService.OpenWordBestand(nieuwBegrotingDocument.BewerkLocatie, false);
    }

    /// <summary>
    /// Marks the selected document as deleted and removes its tree node. The record stays in the
    /// budget's list with status Verwijderd.
    /// </summary>
    internal void WordDocumentVerwijderen()
    {
      BegrotingDocument? begrotingDocument = _UcBegroting.GeefBegrotingDocument();
      if (begrotingDocument == null) return;

      // A document that is still open for editing is refused with a warning.
      if (begrotingDocument.IsInBewerking())
      {
        BForm._client.ToonMelding(ProjectResources.DocumentIsNogGeopend, EMessageBoxIcon.Warning);
        return; // we kunnen niet iets wat nog wordt geopend verwijderen
      }

      begrotingDocument.Status = BewaarItemMutatieStatus.Verwijderd;
      _UcBegroting.TreeviewVerwijderDocument(begrotingDocument);
    }

    /// <summary>
    /// Starts in-place editing of the selected document's tree node. The new name is handled in
    /// TreeView_AfterBegrotingDocumentEdit.
    /// </summary>
    internal void WordDocumentHernoemen()
    {
      BegrotingDocument? begrotingDocument = _UcBegroting.GeefBegrotingDocument();
      if (begrotingDocument == null) return;

      if (begrotingDocument.IsInBewerking())
      {
        BForm._client.ToonMelding(ProjectResources.DocumentIsNogGeopend, EMessageBoxIcon.Warning);
        return;
      }

      _UcBegroting._UcTree.HernoemNode();
    }

    /// <summary>
    /// Gives the budget an external id once. An id that is already set is kept, so calling this
    /// again does not change it.
    /// </summary>
    internal void ExternalIdInstellen()
    {
      IBegroting begroting = GeefBegroting();

      if (begroting._ExternalId == Guid.Empty)
      {
        begroting._ExternalId = Guid.NewGuid();
      }
    }

    protected override ISpellingDocument GeefSpellingDocument()
    {
      return new BegrotingSpellingDocument(_ActieveGrid);
    }

    /// <summary>
    /// The call with -1 runs first. Then, per table kind, the listed text columns are passed with
    /// false. Table kinds not listed get only the first call.
    /// </summary>
    protected override void SpellingControleInstellen()
    {
      SpellingControle(true, -1);

      if (_ActieveGrid?._Tabel != null)
      {
        switch (_ActieveGrid._Tabel.TabelSoort())
        {
          case "bgr":
            SpellingControle(false, (int)BBegrotingsRegel.EGegeven.Omschrijving);
            SpellingControle(false, (int)BBegrotingsRegel.EGegeven.LangeTekst);
            break;
          case "mid":
            SpellingControle(false, (int)BMeetstaatRegel.EGegeven.Omschr);
            break;
          case "bbd":
            SpellingControle(false, (int)BBegrotingsRegel.EGegeven.Omschrijving);
            break;
        }
      }
    }

    /// <summary>
    /// Returns true when closing must be cancelled because Word documents of the budget are still
    /// open.
    /// </summary>
    private bool AnnulerenWegensGeopendeWordDocumenten()
    {
      if (_applicatie.Demo)
      {
        // in demomode laten we de gebruiker dit wel doen
        return false;
      }

      IBegroting begroting = GeefBegroting();
      if (begroting.DocumentenGeopend())
      {
        string titel = String.Format(ProjectResources.SluitenBegroting, begroting._Naam);

        // For a changed budget only OK is offered, so the warning cannot cancel the close. An
        // unchanged budget also gets Cancel, and choosing it returns true.
        MessageBoxButtons knoppen = begroting.IsGewijzigd() ? MessageBoxButtons.OK : MessageBoxButtons.OKCancel;
        if (MessageBox.Show(this, ProjectResources.WordDocumentenGeopend, titel, knoppen, MessageBoxIcon.Exclamation) !=
            DialogResult.OK)
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Saves the budget window. The view state and the sheet data are stored first, so the base
    /// save includes them.
    /// </summary>
    public override void DoeBstOpslaan(object? sender)
    {
      BewaarVensterStatus();
      BewaarBegrotingbladGegevens();

      IBegrotingDb ibt = m_BegrotingUi._BegrotingDb;

      // The last-opened budget location is kept in the SQL Server settings or in the general
      // settings, depending on the database in use.
      if (ConfiguratieHelper.IsSqlServerDatabase)
        _lanraVan.Sql.LastBegroting.SetValue(ibt.GeefLocatie());
      else
        _lanraVan.LastBegroting.SetValue(ibt.GeefLocatie());
      base.DoeBstOpslaan(sender);
      // Reset after the base save so the window no longer counts as changed.
      m_BgrGewijzigd = EWijzigStatus.Geen;
    }

    protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
    {
      // Mono's Application.Exit (after an unexpected error) disposes the main window with its
      // budget windows before it raises their closing events: a disposed window has nothing left
      // to close.
      if (IsDisposed)
      {
        return;
      }

      // Open Word documents can stop the close before any state is stored.
      if (AnnulerenWegensGeopendeWordDocumenten())
      {
        e.Cancel = true;
        return;
      }

      // A disposed price-book window is dropped so the reference does not point to a dead form.
      if (Prijzenboek != null && Prijzenboek.IsDisposed)
      {
        Prijzenboek = null;
      }

      if (_ActieveUserControl is BucBegrMeetstaat meetstaatControl)
      {
        meetstaatControl.Visible = false;
      }

      BewaarVensterStatus();
      BewaarBegrotingbladGegevens();
      base.OnClosing(e);

      // Cleanup rules for a new budget: a changed one is marked Opruimen only when the close was
      // cancelled, and an unchanged one is always marked. A changed new budget whose close goes
      // ahead is not marked, and an existing budget is never marked here.
      bool isbgwijzigd = m_BegrotingUi.IsGewijzigd();
      bool isNieuw = (m_BestandMode & EBestandMode.Nieuw) != 0;
      if (isbgwijzigd)
      {
        if (isNieuw && e.Cancel)
        {
          m_BestandMode |= EBestandMode.Opruimen;
        }
      }
      else if (isNieuw)
      {
        m_BestandMode |= EBestandMode.Opruimen;
      }

      // Each document attached to the budget has Sluiten called at the end of the closing handler.
      foreach (BegrotingDocument doc in GeefBegroting().GeefDocumenten())
      {
        doc.Sluiten();
      }
    }

    /// <summary>
    /// Forces the budget-sheet control to store its data, but only in the Begrotingblad view, when
    /// that control is active and its grid has at least one row.
    /// </summary>
    private void BewaarBegrotingbladGegevens()
    {
      if (m_Onderwerp != EWeergave.Begrotingblad)
      {
        return;
      }

      if (base.ActiveControl is BTucBegrotingblad tuc)
      {
        if (tuc._BucGrid.BGetRowCount() != 0)
        {
          tuc.ForceerBewaren();
        }
      }
    }

    /// <summary>
    /// Entering the window sets the context-menu functions for the current view.
    /// </summary>
    protected override void OnEnter(EventArgs e)
    {
      base.OnEnter(e);
      ZetContextMenufuncties(m_Onderwerp, true);
    }

    /// <summary>
    /// Reacts to settings that change while the window is open.
    /// </summary>
    protected override void OnConfigurationChanged(object? sender, LanraVan.Interfaces.ConfigurationItemChangedEventArgs e)
    {
      base.OnConfigurationChanged(sender, e);

      BTucBegroting tuc = (BTucBegroting)_UcRechts;

      // The name is cut to its first 13 characters, "SpecialeKleur", so every colour setting whose
      // name starts that way reloads the special colours and redraws the row headers.
      if (e.Name.StartsWith(nameof(TalviNix.Configuratie.Interfaces.ILanraVan.SpecialeKleurActieveRegelAchtergrond)[..13]))
      {
        tuc.LeesSpecialeKleuren(true);
        VerversRijkop();
      }
      else if (e.Name.StartsWith("Messages.ShowMessageUmcMiddel"))
      {
        tuc.LeesMeldingenStatus();
      }
    }

    #region Tekstboom events

    /// <summary>
    /// An empty or null label, as when editing is cancelled, changes nothing. Label editing is
    /// switched off again after every edit.
    /// </summary>
    private void TreeView_AfterLabelEdit(object? sender, NodeLabelEditEventArgs e)
    {
      if (!String.IsNullOrEmpty(e.Label))
      {
        TreeNode? node = e.Node;
        if (node.Tag is BStructuurRegel structuurRegel)
        {
          TreeView_AfterStructuurRegelEdit(e, node, structuurRegel);
        }
        else if (node.Tag is BegrotingDocument begrotingDocument)
        {
          TreeView_AfterBegrotingDocumentEdit(e, node, begrotingDocument);
        }
      }

      if (_UcRechts is BTucBegroting tuc)
      {
        tuc._UcTree.TreeView.LabelEdit = false;
      }
    }

    /// <summary>
    /// Applies an edited structure-row label to the row's code and description. Then everything
    /// except the tree is refreshed, because the tree already shows the new text.
    /// </summary>
    private void TreeView_AfterStructuurRegelEdit(NodeLabelEditEventArgs e, TreeNode node, BStructuurRegel structuurRegel)
    {
      int regelId = structuurRegel._Id;

      IStructuur structuur = GeefStuctuurLijst();
      int eltIndex = structuur.ZoekId(regelId);
      string cclCde;
      string? omschr;
      // The label is split at its first space. For example, "21.10 Fundering beton" gives code
      // "21.10" and description "Fundering beton".
      int idx = e.Label.IndexOf(' ');
      if (idx != -1)
      {
        cclCde = e.Label.Substring(0, idx);
        omschr = e.Label.Substring(idx + 1, e.Label.Length - idx - 1);
      }
      else
      {
        // A label with no space is taken as a code only. The current description is then read
        // back, the node text is rebuilt as "code description", and the edit is cancelled so the
        // tree keeps that rebuilt text.
        cclCde = e.Label;
        IBegrotingsRegel? bgrRegel = structuur.GeefBegrotingsRegel(regelId);
        if (bgrRegel != null)
        {
          omschr = bgrRegel.GeefString(BBegrotingsRegel.EGegeven.Omschrijving, false);
          node.Text = String.Format("{0} {1}", cclCde, omschr);
          e.CancelEdit = true;
        }
        else
        {
          omschr = null;
        }
      }
      if (cclCde != null)
      {
        m_BegrotingUi.VeldString(cclCde, BBegrotingsRegel.EGegeven.CclCde, eltIndex);
      }
      // An empty or missing description leaves the stored description unchanged.
      if (!String.IsNullOrEmpty(omschr))
      {
        m_BegrotingUi.VeldString(omschr, BBegrotingsRegel.EGegeven.Omschrijving, eltIndex);
      }

      Verversen(ETeVerversen.AllesBehalveTreeView);
    }

    /// <summary>
    /// Renames a Word document from its tree label. The stored name always ends in .docx.
    /// </summary>
    private void TreeView_AfterBegrotingDocumentEdit(NodeLabelEditEventArgs e, TreeNode node, BegrotingDocument begrotingDocument)
    {
      if (node == null) return;

      // de extension moet .docx zijn
      var nieuweNaam = e.Label;
      // The extension check ignores case. For example, "Offerte" becomes "Offerte.docx", and
      // "Offerte.DOCX" is kept as typed.
      if (!nieuweNaam.EndsWith(".docx", StringComparison.OrdinalIgnoreCase))
      {
        nieuweNaam = $"{nieuweNaam}.docx";
      }

      // This comparison is case-sensitive, but the duplicate check below ignores case and includes
      // the document being renamed. A name that differs from the current one only in letter case
      // therefore matches the document itself, and the edit is cancelled.
      if (String.Compare(nieuweNaam, begrotingDocument.Naam, false) == 0) return; // niets gewijzigd

      // check of de naam al bestaat
      var begroting = GeefBegroting();
      // Deleted documents are skipped, so a deleted document's name can be used again.
      if (begroting.GeefDocumenten().Any(doc => (String.Compare(doc.Naam, nieuweNaam, true) == 0) && doc.Status != BewaarItemMutatieStatus.Verwijderd))
      {
        e.CancelEdit = true;
        return;
      }

      IBegrotingDb ibt = m_BegrotingUi._BegrotingDb;
      // The rename returns a document object, which replaces the node's Tag so later actions on
      // the node use it.
      var begrootingDocument = ibt.DocumentHernoemen(begroting, begrotingDocument, nieuweNaam);
      node.Tag = begrootingDocument;
      return;
    }

    #endregion Tekstboom events

    #region Invoegen

    /// <summary>
    /// Copies budget rows as described by opdracht to the active row of the budget grid. This works
    /// only in the classic view, which has a navigator grid.
    /// </summary>
    public void BegrotingKopieer(BKopieerBgrRegels opdracht)
    {
      BucGrid? grid = null;
      if (m_Onderwerp == EWeergave.Klassiek)
      {
        grid = _UcBegroting?._NavgrnGrid;
      }

      if (grid == null)
      {
        MessageBox.Show(ProjectResources.TRD1619115, ProjectResources.TRD1619117);
        return;
      }

      // Nothing happens while the navigator grid is still in edit mode.
      if (grid.BGetEditMode()) return;

      _UcInChild.SetActiefUc(EViewKey.Bgr__BB);

      using (new BZandloper())
      {
        grid = _ActieveGrid;
        int tabelrij = grid.BGetActiveRowIndex();
        // The grid row is turned into a structure index. PrtIdDoel is set to -1 before the copy.
        opdracht.StuIndexDoel = GeefBegrotingTabel().StuIndex(tabelrij);
        opdracht.PrtIdDoel = -1;

        if (GeefBegroting().KopieerBegrotingsRegels(opdracht) != null)
        {
          grid = _ActieveGrid;
          grid.ToonAktieveRijKleur(-1);
          Verversen(ETeVerversen.Alles);
          Verversen(ETeVerversen.FocusIsBron);
          // The refresh can change which grid row shows each structure row, so the target row is
          // looked up again from the stored structure index before it is selected and coloured.
          tabelrij = GeefBegrotingTabel().RijIndex(opdracht.StuIndexDoel);
          grid.BSetActiveRowIndex(tabelrij);
          grid.BShowRow(EGridToonRij.Nearest);
          grid.ToonAktieveRijKleur(tabelrij);
        }
        // Runs whether or not the copy returned a result.
        opdracht.SetView(GeefHuidigeContext());
      }
    }

    /// <summary>
    /// Pastes clipboard rows at the active grid row. Plain-text content and content from another
    /// thread go through the text paste. A budget selection from this application is pasted through
    /// a paste command on the budget.
    /// </summary>
    private void KopieerRijenVanClipboard(int eltId, object? sender)
    {
      // Pasting is refused while this window is still filling the clipboard.
      if (m_ClipBoardVullen)
      {
        ToonMeldingStr(ProjectResources.TRD1618);
        return;
      }

      int clipboardVersion = _clipboardManager.TryLezen<int, BBegrotingSelectie>(out bool versionError, false);
      BucGrid grid = this._ActieveGrid;
      if (grid == null) return;
      // In filter mode the grid's own paste is used and none of the budget logic below runs.
      if (_UcBegroting._Mode == BucTreeGrid.ETreeGridMode.Filter)
      {
        grid.BClipboardPaste();
        return;
      }

      int tabelrij = grid.BGetActiveRowIndex();
      int eltIndex = GeefBegrotingTabel().StuIndex(tabelrij);
      IBegroting doelBgr = GeefBegroting();
      // A collapsed target row is expanded first so the pasted text lands in visible rows.
      // versionError decides whether the clipboard counts as holding information.
      if (clipboardVersion == (int)BBegrotingSelectie.EVersion.Tekst)
      {
        // Als het een niet inklapbaar element is, wordt de rij deels ingeklapt, dan de clipboard plakken
        if (doelBgr._Stu[eltIndex]._Regel.HeeftStatus(ERegelStatus.INGEKLAPT))
        {
          // als doel een niet inklapbaar element is, dan mogen we niet in gaan klappen
          int gridRijIndex = m_BegrotingUi.RijIndex(eltIndex);
          ((BTucBegrotingGrid)grid).ToggleInUitKlappen(gridRijIndex);
        }

        KopieerRijenVanClipboardTekst(grid, doelBgr, !versionError);
        Verversen(ETeVerversen.Alles);
        return;
      }

      BBegrotingSelectie? bgrSelectie = BBegrotingSelectie.GeefBegrotingSelectie(clipboardVersion);
      if (bgrSelectie == null && BBegrotingSelectie.IsAndereThread(clipboardVersion))
      {
        KopieerRijenVanClipboardTekst(grid, doelBgr, !versionError);
        return;
      }

      // An unknown version or an empty selection ends the paste without a message.
      if (bgrSelectie == null || bgrSelectie._Structuur.Count == 0) return;

      // The source of the first copied row identifies where the clipboard content came from; it is
      // compared with the target budget's own source below.
      BBegroting.BGezant clipboardBron = bgrSelectie._Structuur[0]._Regel._BgrGezant;

      using (new BZandloper())
      {
        // The MJOB calculation flag is switched off while pasting so each inserted row is not
        // recalculated; it is restored and the present value recalculated once afterwards.
        bool berekenenstagOpgeslagen = doelBgr._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen;
        // The result of this call decides, after pasting, whether the grouping overload is called
        // and the paste command moved into the returned group.
        bool groepStagOpgeslagen = doelBgr.GroepeerOpdrachten();
        try
        {
          if (berekenenstagOpgeslagen)
          {
            doelBgr._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen = false;
          }

          // Clipboard met andere gezant, waarbij doelbegroting ook een gezant is:
          bool? antwoord = null;
          // Only a budget with _Umc set and a different source asks the user about keeping
          // resources. A null answer means the question was not asked.
          if (doelBgr._Umc && clipboardBron != doelBgr._Gezant)
          {
            antwoord = UiExtensions.VraagMiddelOptie(_lanraVan.Functions, this);
          }

          BBegroting.BPlakBgrRegels opdrInvoegen;

          // Proberen BGezant-conversie te vermijden. (En dubbel vernieuwen
          // doelen/middelen met evt waarden te overschrijven) De kosten van de conversie zijn
          // overigens relatief beperkt omdat de GezantFamilies geen
          // producten bevatten bij het clipboard.

          if (doelBgr._Umc && clipboardBron != doelBgr._Gezant && antwoord == false)
          {
            opdrInvoegen = new BBegroting.BPlakBgrRegelsUMCRef(bgrSelectie);

            // Deze rekentag vindt nog geen doel omdat er een keten van conversies is vanuit Plakken
            doelBgr.Rekenen(ERekendiepte.Alles);
          }
          else
          {
            opdrInvoegen = new BBegroting.BPlakBgrRegels(bgrSelectie);
          }

          // Rows copied in another base currency are refused outright; nothing has been pasted at
          // this point, and the finally block restores the MJOB flag.
          if (doelBgr._BasisValuta._Aanduiding != opdrInvoegen.Valuta)
          {
            string melding = ProjectResources.TRA0037 + ". " + ProjectResources.TRA0038 + ".";
            BForm._client.ToonMelding(melding, EMessageBoxIcon.Error);
            return;
          }

          // Rows from another budget file are also refused when the target budget lacks one of
          // their currencies.
          if (bgrSelectie._Locatie != m_BegrotingUi._BegrotingDb.GeefLocatie() && opdrInvoegen.HeeftOntbrekendeValuta(m_BegrotingUi._Begroting))
          {
            string melding = $"{ProjectResources.TRA0039}. {ProjectResources.TRA0038}.\r\n{ProjectResources.TRA0040}";
            BForm._client.ToonMelding(melding, EMessageBoxIcon.Error);
            return;
          }

          opdrInvoegen.SetView(GeefHuidigeContext());

          // Pasting on the tree with element id 1 puts the rows at structure index 0. Every other
          // case targets the active grid row.
          if (sender is BucTreeView && eltId == 1)
          {
            opdrInvoegen.StuIndexDoel = 0;
          }
          else
          {
            opdrInvoegen.StuIndexDoel = eltIndex;

            // Onto an element, the target is expanded when the first copied row is a deeper
            // element or is not an element at all. For example, a target at level 2 with a copied
            // element at level 3 is expanded, but a copied element at level 2 is not.
            if (doelBgr._Stu[eltIndex]._Tpe == EOnderbouwing.Element)
            {
              bool kiesTw = false;
              int doelniveau = doelBgr._Stu[eltIndex]._Niveau;
              BStructuurRegel clipRij = opdrInvoegen.BegrotingSelectie._Structuur[0];
              if (clipRij._Tpe == EOnderbouwing.Element)
              {
                if (clipRij._Niveau > doelniveau)
                {
                  kiesTw = true;
                }
              }
              else
              {
                kiesTw = true;
              }

              if (kiesTw && doelBgr._Stu[eltIndex]._Regel.HeeftStatus(ERegelStatus.INGEKLAPT))
              {
                // als doel een niet inklapbaar element is, dan mogen we niet in gaan klappen
                int gridRijIndex = m_BegrotingUi.RijIndex(eltIndex);
                ((BTucBegrotingGrid)grid).ToggleInUitKlappen(gridRijIndex);
              }
            }
          }

          // The promote-message setting counts as true when unset and is passed on before pasting,
          // so the paste can collect level-change messages that are shown afterwards.
          var saveInsertRegel = _lanraVan.Messages.ShowMessageAutoElementPromoveren.Value ?? true;
          _optieNiveauWisseling.ZetPromoveerMelding(saveInsertRegel);

          bool success = doelBgr.PlakBegrotingsRegels(opdrInvoegen);

          if (success)
          {
            // Each corrected separate cost item is logged against this budget's location and the
            // budget view, with its row number and code.
            if (opdrInvoegen._GecorrigeerdeLosseKostenPosten.Count != 0)
            {
              _logboek.Document = _BegrotingUi._BegrotingDb.GeefLocatie();
              _logboek.ContextView = EViewKey.Bgr__BB;

              foreach (var item in opdrInvoegen._GecorrigeerdeLosseKostenPosten)
              {
                _logboek.Toevoegen(m_BegrotingUi._Begroting._Naam, item.RegelNr, $"{ProjectResources.TRE22}{BStatics.c_Spatie}{item.BgrRegel._CclCde}{BStatics.c_Spatie}{ProjectResources.TRE23}");
              }
            }

            // When the paste returns a context, the budget takes it over and the grid moves to its
            // row number.
            if (opdrInvoegen != null && opdrInvoegen._Context != null)
            {
              doelBgr._Context = opdrInvoegen._Context;
              _UcBegroting.GaNaarRegel(opdrInvoegen._Context._RegelNummer);
            }

            if (opdrInvoegen._GecorrigeerdeLosseKostenPosten.Count > 0)
            {
              MessageBox.Show(ProjectResources.TRD1619118, "Ixtavo-Trad");
            }

            _optieNiveauWisseling.ToonBoodschapVenster();
          }

          if (groepStagOpgeslagen && opdrInvoegen != null)
          {
            BGroepOpdracht? groepOpdracht = doelBgr.GroepeerOpdrachten(_BegrotingUi._ViewNr, opdrInvoegen._Omschrijving) as BGroepOpdracht;
            if (groepOpdracht != null)
            {
              groepOpdracht._RegelNummer = eltIndex;
              groepOpdracht.VerplaatsInGroepsLijst(opdrInvoegen, 0);
            }
          }

          // With the MJOB flag saved as on, it is switched back on and the present value is
          // calculated once for all pasted rows. Otherwise the present value is only marked out of
          // date.
          if (berekenenstagOpgeslagen)
          {
            doelBgr._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen = berekenenstagOpgeslagen;
            doelBgr.RekenenMjobContanteWaardeInvestering();
          }
          else
          {
            doelBgr._MjobContanteWaardeIsActueel = false;
          }

          Verversen(ETeVerversen.Alles);
        }
        catch (Exception ex)
        {
          _logger.LogExceptionWithMessage(ex);
        }
        finally
        {
          // Restores the flag also after an exception or one of the currency-check returns, since
          // those leave the try block early.
          if (berekenenstagOpgeslagen)
          {
            doelBgr._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen = berekenenstagOpgeslagen;
          }
        }
      }
    }

    /// <summary>
    /// Pastes clipboard text into the grid. The grid's paste flag is set while pasting, and
    /// grouping is closed in the finally block on every path after the information check.
    /// </summary>
    private void KopieerRijenVanClipboardTekst(BucGrid grid, IBegroting doelBgr, bool heeftInformatie)
    {
      if (!ClipboardBevatInformatie(heeftInformatie)) return;

      bool stagTeverwerkenBerekeningen = grid._ClipboardPlakken;
      try
      {
        // A structure list holding only one row counts as an empty budget, and nothing is pasted.
        if (doelBgr._Stu.Lijst.Count == 1)
        {
          // de begroting is (nog) leeg.
          return;
        }

        // Clipboard plakken is still busy
        grid._ClipboardPlakken = true;
        doelBgr.GroepeerOpdrachten();

        bool? antwoord = null;
        // When the user must choose about resources, only a yes answer is stored on the budget's
        // source. A null answer pastes nothing, and the finally block still runs.
        if (VraagstellenMiddelVervangen(doelBgr, grid))
        {
          antwoord = UiExtensions.VraagMiddelOptie(_lanraVan.Functions, this);
          if (antwoord.HasValue && antwoord.Value)
          {
            doelBgr._Gezant._MiddelBeHoudenBijGeneriekClipboard = antwoord.Value;
          }

          if (antwoord.HasValue)
          {
            string clp = _clipboardManager.TryLezen<string>(out bool clipboardError, false);

            // When the keep-resources setting is set, text without a tab character is treated as
            // invalid and is not pasted.
            if (doelBgr._Gezant._MiddelBeHoudenBijGeneriekClipboard != null && !clp.Contains('\t'))
              return; // Clipboard bevat geen geldige gegevens.

            grid.BClipboardPaste();
            return;
          }
        }
        else
        {
          // Without the question, the grid reports each added row to RijToegevoegdDoorPlakken, so
          // MJOB values are kept per row.
          BRijToegevoegdDoorPlakkenDlgte myRtd = new BRijToegevoegdDoorPlakkenDlgte(RijToegevoegdDoorPlakken);
          grid.BClipboardPaste(myRtd);
        }
      }
      finally
      {
        doelBgr.GroepeerOpdrachten(GeefHuidigeContext(), ProjectResources.TRA015051);

        grid._ClipboardPlakken = stagTeverwerkenBerekeningen;
      }
    }

    /// <summary>
    /// Returns whether the clipboard holds usable information. When it does not, an information
    /// message with the application name as title is shown before returning false.
    /// </summary>
    private bool ClipboardBevatInformatie(bool heeftInformatie)
    {
      if (!heeftInformatie)
      {
        var mbi = MessageBoxIcon.Information;
        string titel = _applicatie.Naam;
        MessageBox.Show(ProjectResources.TRClipboardLeeg, titel, MessageBoxButtons.OK, mbi);
        return false;
      }
      return true;
    }
    #endregion Invoegen

    /// <summary>
    /// Called for each row added by a text paste. With MJOB calculation on, the present value is
    /// recalculated only when the row has a starting-point text. With calculation off, it is marked
    /// out of date.
    /// </summary>
    public void RijToegevoegdDoorPlakken(int tabelRijIndex)
    {
      IBegroting begroting = m_BegrotingUi._Begroting;
      if (begroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen)
      {
        var bgrRegel = begroting.GeefBegrotingsRegel(tabelRijIndex);
        if (bgrRegel != null && !String.IsNullOrEmpty(bgrRegel.GeefString(BBegrotingsRegel.EGegeven.MJOBPrsUitgangspunt, true)))
          begroting.RekenenMjobContanteWaardeInvestering();
      }
      else
        begroting._MjobContanteWaardeIsActueel = false;
    }
  }
}
