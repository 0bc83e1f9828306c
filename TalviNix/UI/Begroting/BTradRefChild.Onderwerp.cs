/*
 * Switches the budget child window between its views and puts the user back where they were. The
 * views are the classic or filter grid, resources, budget sheet, hourly wage, currency, and model
 * and measurement-list management. WisselOnderwerp saves the current grid position and window
 * state, sets m_Onderwerp, calls ToonOnderwerp to create and show the new view, then syncs the
 * three toolbar state buttons and the active user control. Stored window state is read from the
 * "_VENSTERSTATUS" budget datum by HerstelVensterStatus. HerstelBgrViewLocatie redraws the tree
 * grid and restores the active row and column from m_StuIndex and m_KolomIndex. The file also
 * builds the title tag and handles normal and forced closing.
 */
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.MetenInBim;
using TalviNix.Configuratie;
using TalviNix.Data;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Begroting.Controls;
using TalviNix.UI.Begroting.Grids;
using TalviNix.UI.Brink;
using TalviNix.UI.Extensions;
using TalviNix.UI.LicenseModule;
using TalviNix.UI.Programma;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using System.Data.Common;
using System.IO;
using System.Threading.Channels;
using System.Windows.Forms;

namespace TalviNix.UI.Begroting
{
	public partial class BTradRefChild : BGridChild, IBTradRefChild, IUserInterface, IMetingenContainer, IBimKoppelingProvider, ITradModule, IDockableForm, IOpdrachtGewijzigdHandler, IBegrotingBerekendHandler
	{
		 /// <summary>
		 /// Shows the view held in m_Onderwerp, creating its control on first use and reusing it
		 /// afterwards. nawissel is true only for a Klassiek-to-Klassiek switch and is passed on to
		 /// HerstelBgrViewLocatie, where it can avoid a full redraw of an already drawn filter
		 /// grid.
		 /// </summary>
		 private void ToonOnderwerp(bool nawissel)
		 {
			  using (new BZandloper())
			  {
					string titel = ProjectResources.TRToon + " " + m_Onderwerp;
					ZetContextMenufuncties(m_Onderwerp, true);
					// Measurement list visibility is captured before the view is swapped so that
					// it can be shown again at the end of this method.
					bool MeetstaatVisible = m_UcMeetstaat is not null && m_UcMeetstaat.Visible;

					switch (m_Onderwerp)
					{
						 case EWeergave.Klassiek:
						 // Any value without its own case, such as Onbekend, shows the classic
						 // grid.
						 default:
							  OrgWeergave = "Klassiek";
							  m_BegrotingUi._ViewNr = EViewKey.KlassiekGrid;
							  if (_ActieveGrid != null)
							  {
									_ActieveGrid.ToonAktieveRijKleur(nieuwerij: -1);
							  }
							  // In filter view the filter grid replaces the classic grid, _ViewNr
							  // is overwritten with FilterGrid, and the tree grid is restored in
							  // Filter mode rather than Navigatie mode.
							  if (_UcBegroting.IsFilterView())
							  {
									WisselGrid(EViewKey.FilterGrid);
									m_BegrotingUi._ViewNr = EViewKey.FilterGrid;
									// The tree grid is only touched when m_TreeGridMode is
									// non-zero; otherwise only the grid is swapped.
									if ((int)m_TreeGridMode != 0)
									{									
										var treegrid = GeefTreeGrid() as BTucBegroting;
										treegrid?.SetVensterStatus(BTradRefChild.EWeergave.Klassiek);
										_UcInChild.SetActiefUc(EViewKey.FilterGrid);
										HerstelBgrViewLocatie(BucTreeGrid.ETreeGridMode.Filter, nawissel);
									}
									titel += BStatics.c_Spatie + ProjectResources.TRA015065;
							  }
							  else
							  {
									WisselGrid(EViewKey.KlassiekGrid);
									if ((int)m_TreeGridMode != 0)
									{
										 var treegrid = GeefTreeGrid() as BTucBegroting;
										 if (treegrid != null)
										 {
											  treegrid.SetVensterStatus(BTradRefChild.EWeergave.Klassiek);
											  _UcInChild.SetActiefUc(EViewKey.KlassiekGrid);
										 }

										 HerstelBgrViewLocatie(BucTreeGrid.ETreeGridMode.Navigatie, nawissel);
									}
							  }
							  var grid = _ActieveGrid as BTucBegrotingGrid;
							  // Status bar pictures follow the active row when the grid has rows;
							  // an empty or non-budget grid gets index -1 instead.
							  if (grid != null && grid.BGetRowCount() > 0)
							  {
									ToonStatusBarPicturesRij(grid.BGetActiveRowIndex());
							  }
							  else
							  {
									ToonStatusBarPicturesIndex(-1);
							  }
							  Zoeken.Tonen(_UcBegroting, _ActieveTabel, _ActieveGrid, false, string.Empty);
							  break;
						 case EWeergave.Middel:
							  OrgWeergave = "Middelen";
							  m_BegrotingUi._ViewNr = EViewKey.Middelen;
							  // The resources grid is built on the first visit only.
							  // HerstelVensterStatus does real work only once per window because
							  // of m_VensterStatusHersteld.
							  if (!HeeftGrid(EViewKey.Middelen))
							  {
									MaakBucMiddel();
							  }
							  WisselGrid(EViewKey.Middelen);
							  HerstelVensterStatus(true);
							  Zoeken.Tonen(m_BucBegrMiddel, _ActieveTabel, _ActieveGrid, false, string.Empty);
							  break;
						 case EWeergave.Begrotingblad:
							  OrgWeergave = "Begrotingsblad";
							  m_BegrotingUi._ViewNr = EViewKey.Begrotingblad;
							  if (!HeeftGrid(EViewKey.Begrotingblad))
							  {
									MaakBucBegrotingBlad();
							  }
							  WisselGrid(EViewKey.Begrotingblad);
							  HerstelVensterStatus(true);
							  ToonStatusBarPicturesIndex(-1);
							  break;
						 case EWeergave.Uurloon:
							  m_BegrotingUi._ViewNr = EViewKey.Uurloon;
							  // Uurloon, Valuta, ModelBeheer and MeetstaatBeheer are plain
							  // controls, so they use HeeftUc and WisselControl instead of the
							  // grid variants.
							  if (!HeeftUc(EViewKey.Uurloon))
							  {
									MaakBucUurloon();
							  }
							  WisselControl(EViewKey.Uurloon);
							  ToonStatusBarPicturesIndex(-1);
							  break;
						 case EWeergave.Valuta:
							  m_BegrotingUi._ViewNr = EViewKey.Valuta;
							  if (!HeeftUc(EViewKey.Valuta))
							  {
									MaakBucValuta();
							  }
							  WisselControl(EViewKey.Valuta);
							  ToonStatusBarPicturesIndex(-1);
							  break;
						 case EWeergave.ModelBeheer:
							  m_BegrotingUi._ViewNr = EViewKey.ModelBeheer;
							  if (!HeeftUc(EViewKey.ModelBeheer))
							  {
									MaakBucBeheerMtsBgrModellen();
							  }
							  WisselControl(EViewKey.ModelBeheer);
							  ToonStatusBarPicturesIndex(-1);
							  break;
						 case EWeergave.MeetstaatBeheer:
							  m_BegrotingUi._ViewNr = EViewKey.MeetstaatBeheer;
							  if (!HeeftUc(EViewKey.MeetstaatBeheer))
							  {
									MaakBucBeheerMtsBgrMeetstaten();
							  }
							  WisselControl(EViewKey.MeetstaatBeheer);
							  ToonStatusBarPicturesIndex(-1);
							  break;
						 case EWeergave.Logboek:
							  // Logboek leaves the view number and the shown control unchanged.
							  break;
					}

					// The formatting combo is refilled only when the active control is a grid with
					// formatting and an active formatting with a model exists.
					if (m_cbOpmaken is not null
						 && _UcInChild.GeefActiefUc() is BGridsInChild.BGridMetOpmaak
						 && _ActieveOpmaak is not null
						 && _ActieveOpmaak._Model is not null)
					{
						 VulOpmakenCombo(true, null);
					}
					if (MeetstaatVisible)
					{
						 m_UcMeetstaat.Visible = true;
					}

					SpellingControleInstellen();
			  }
		 }

		 /// <summary>
		 /// Hook called at the end of every ToonOnderwerp; empty here so that derived windows can
		 /// override it.
		 /// </summary>
		 protected virtual void SpellingControleInstellen()
		 { }

		 public void ToonTitel()
		 {
			  ToonTitel(m_Onderwerp);
		 }

		 public void ToonTitel(EWeergave onderwerp)
		 {
			  ToonWindowTitel();
		 }

		 /// <summary>
		 /// Builds a bracketed tag from the budget type followed by "/"-separated flags for
		 /// read-only, UMC, budget posts and maintenance. For example, a read-only budget with UMC
		 /// gives "[type/reference/UMC]". In filter view, filter text and the filter total are
		 /// appended after the bracket.
		 /// </summary>
		 public string GeefTitel()
		 {
			  var alleen_lezen = m_BegrotingUi._AlleenLezen;
			  IBegroting begr = m_BegrotingUi._Begroting;
			  string typetxt = BBegroting.GeefTypeAlsLeesbareTekst(begr._Tpe);
			  string umc = string.Empty;
			  if (begr._Umc)
			  {
					umc = BStatics.c_FSlash + ProjectResources.TRUMC;
			  }
			  string bgrposten = string.Empty;
			  if (begr._Bbd_BgrPostToepassen)
			  {
					bgrposten = BStatics.c_FSlash + ProjectResources.TRBegrotingsposten;
			  }
			  string readnly = string.Empty;
			  if (alleen_lezen)
				  readnly = BStatics.c_FSlash + ProjectResources.TRReferentie;

			  string C911_encounter = string.Empty;
			  // The maintenance part appears only when the license has the maintenance module and
			  // the budget has a maintenance cost file; it is formatted with the MJOB period and
			  // the present-value year.
			  if (this._licenseProvider.HeeftModuleOnderhoud() && begr.HeeftKostenbestandOnderhoud())
					C911_encounter = string.Format(ProjectResources.TRC911,
						 begr._BrinkKostenbestandEigenschappenOnderhoud._MJOBPeriode,
						 begr._BrinkKostenbestandEigenschappenOnderhoud._ContanteWaardeJaar);

			  String titel = $"[{typetxt}{readnly}{umc}{bgrposten}{C911_encounter}]";

			  if (_UcBegroting is not null && _UcBegroting.IsFilterView())
			  {
					// The filter suffix starts with three spaces and the generic filter text. When
					// a filter file is chosen, that text is replaced by one naming the file
					// without folder or extension.
					String tmp = new String(BStatics.c_Spatie[0], 3) + ProjectResources.TRA015065;

					if (cm_InsFilter.Value.ToString() != ProjectResources.TRGeen)
					{
						 String filenaamAlleen = System.IO.Path.GetFileNameWithoutExtension(cm_InsFilter.Value.ToString());
						 tmp = string.Format(ProjectResources.TRA015066, filenaamAlleen);
					}

					// The total is rounded to 2 decimals and printed as 0.00, so 1234.567 shows as
					// "1234.57".
					var totaal = _afronden.Getal(_UcBegroting._BegrFilterFilter._Totaal, 2);
					tmp += $" {ProjectResources.TRTotaal}: {totaal:0.00}";

					titel += tmp;
			  }

			  return titel;
		 }

		 public virtual void BegrotingstypeGewijzigd()
		 { }

		 /// <summary>
		 /// The order matters here. The location is saved while m_Onderwerp still holds the old
		 /// view, because IsBegrotingWeergave checks the view being left.
		 /// </summary>
		 private void WisselOnderwerp(EWeergave nieuwOnderwerp)
		 {
			  switch (nieuwOnderwerp)
			  {
					case EWeergave.Onbekend:
					case EWeergave.Uurloon:
					case EWeergave.Valuta:
						 // Geen tabbladen die eerst naar een invoergrid schakelen.
						 return;
					default:
						 break;
			  }

			  // De oude waarde wordt hierin bewaard
			  EWeergave huidig_onderwerp = m_Onderwerp;
			  // Only the classic view has a budget grid position to remember, so leaving any other
			  // view skips saving it.
			  if (IsBegrotingWeergave(m_Onderwerp))
			  {
					BewaarBgrViewLocatie();
			  }
			  BewaarVensterStatus();

			  m_Onderwerp = nieuwOnderwerp;
			  bool nawissel = huidig_onderwerp == EWeergave.Klassiek && nieuwOnderwerp == EWeergave.Klassiek;

			  // The old view's context menu functions are switched off before ToonOnderwerp
			  // switches on those of the new view.
			  ZetContextMenufuncties(huidig_onderwerp, false);

			  ToonOnderwerp(nawissel);
			  // The three tools are used without a null check in the Klassiek, Middel and
			  // Begrotingblad cases, so tools with these keys must exist in the toolbar.
			  StateButtonTool classic_tool = BForm._client.ToolbarsManager.GeefTool<StateButtonTool>("Klassiek");
			  StateButtonTool middel_tool = BForm._client.ToolbarsManager.GeefTool<StateButtonTool>("Middelen");
			  StateButtonTool blad_tool = BForm._client.ToolbarsManager.GeefTool<StateButtonTool>("Begrotingsblad");

			  // The chosen tool is set through Checked, while the other two use InitializeChecked,
			  // which in Infragistics sets the state without raising the tool's click event.
			  switch (nieuwOnderwerp)
			  {
					// These views, and any view without a case here, leave the toolbar, the menu
					// functions and m_VoorgrondWeergave unchanged.
					case EWeergave.Onbekend:
					case EWeergave.MeetstaatBeheer:
					case EWeergave.Uurloon:
					case EWeergave.Verkenner_OBSOLETE_QM:
					case EWeergave.Valuta:
						 break;
					case EWeergave.Klassiek:
						 classic_tool.Checked = true;
						 middel_tool.InitializeChecked(false);
						 blad_tool.InitializeChecked(false);

						 if (m_BucBegrMiddel is not null)
						 {
							  m_BucBegrMiddel.Visible = false;
						 }
						 if (m_UcBegrotingBlad is not null)
						 {
							  m_UcBegrotingBlad.Visible = false;
						 }

						 SetMenuFuncties(EViewKey.KlassiekGrid, true);

						 OrgWeergave = "Klassiek";
						 if (m_UcBegroting.IsFilterView())
						 {
							  _UcInChild.SetActiefUc(EViewKey.FilterGrid);
						 }
						 else
						 {
							  _UcInChild.SetActiefUc(EViewKey.KlassiekGrid);
						 }

						 // m_VoorgrondWeergave remembers the last of the three grid views that was
						 // brought to the front.
						 m_VoorgrondWeergave = nieuwOnderwerp;
						 break;
					case EWeergave.Middel:
						 middel_tool.Checked = true;
						 classic_tool.InitializeChecked(false);
						 blad_tool.InitializeChecked(false);

						 if (m_UcBegroting is not null)
						 {
							  m_UcBegroting.Visible = false;
						 }
						 if (m_UcBegrotingBlad is not null)
						 {
							  m_UcBegrotingBlad.Visible = false;
						 }

						 SetMenuFuncties(EViewKey.Middelen, true);

						 OrgWeergave = "Middelen";
						 m_VoorgrondWeergave = nieuwOnderwerp;
						 _UcInChild.SetActiefUc(EViewKey.Middelen);
						 break;
					case EWeergave.Begrotingblad:
						 blad_tool.Checked = true;
						 classic_tool.InitializeChecked(false);
						 middel_tool.InitializeChecked(false);

						 if (m_BucBegrMiddel is not null)
						 {
							  m_BucBegrMiddel.Visible = false;
						 }

						 if (m_UcBegroting is not null)
						 {
							  m_UcBegroting.Visible = false;
						 }

						 SetMenuFuncties(EViewKey.Begrotingblad, true);
						 OrgWeergave = "Begrotingsblad";
						 m_VoorgrondWeergave = nieuwOnderwerp;
						 _UcInChild.SetActiefUc(EViewKey.Begrotingblad);
						 break;
			  }
		 }

		 /// <summary>
		 /// Only Klassiek counts as a budget view, so position saving happens only when leaving
		 /// that view.
		 /// </summary>
		 private static bool IsBegrotingWeergave(EWeergave weergave)
		 {
			  return weergave == EWeergave.Klassiek;
		 }

		 public bool HuidigeWeergaveIsBegrotingWeergave()
		 {
			  return IsBegrotingWeergave(m_Onderwerp);
		 }

		 public static EWeergave LeesDefaultWeergave()
		 {
			  return EWeergave.Klassiek;
		 }

		 public void GaNaarStuIndex(int stuIndex)
		 {
			  // Navigatie mode ignores nawissel, so this always does a full redraw and then
			  // selects the row for the given structure index.
			  m_StuIndex = stuIndex;
			  HerstelBgrViewLocatie(BucTreeGrid.ETreeGridMode.Navigatie, true);
		 }

		 // Na het opend laden van een bgw eerst na het tonen/wijzigen van de grid het venster status laden omdat voor het wijzigen van de grid geen gegevens
		 // over de bgw-structuur beschikbaar waren en anders de tabel- en rijindex niet goed worden gevonden.
		 private void HerstelVensterStatus(bool setActiveCell)
		 {
			  // Runs once per window; the flag is set at the end even when nothing was stored. The
			  // stored value is "row,column" with an optional ",dock,visible,width,stuIndex". For
			  // example, "12,3,3,True,150,40" selects row 12 and column 3, docks the tree left,
			  // shows it and makes it 150 wide. It sets m_StuIndex to 40, clamped to 29 when the
			  // structure has 30 entries.
			  if (m_VensterStatusHersteld)
					return;

			  BucGrid grid = _ActieveGrid;
			  if (grid != null)
			  {
					String naam = "_VENSTERSTATUS";
					var bgv = GeefBegroting()._Bgv;

					BBegrotingsGegeven bgvvensterstatus = bgv.GeefBegrotingsGegeven(naam);
					if (bgvvensterstatus != null &&
						 !String.IsNullOrEmpty(bgvvensterstatus._Wde))
					{
						 string[] venster_status = bgvvensterstatus._Wde.Split(',');
						 if (venster_status.Length >= 2)
						 {
							  // The first two fields are parsed outside the try block, so a
							  // non-numeric row or column throws out of this method before the
							  // flag is set.
							  int rijindex = int.Parse(venster_status[0]);
							  int kolomindex = m_KolomIndex = int.Parse(venster_status[1]);

							  if (venster_status.Length >= 6)
							  {
									int treedock;
									bool treezichtbaar;
									int treebreedte;
									// If fields 2 to 5 fail to parse, the error is logged and the
									// tree is shown docked left at width 150. m_StuIndex keeps its
									// old value unless field 5 itself was parsed.
									try
									{
										 treedock = int.Parse(venster_status[2]);
										 treezichtbaar = bool.Parse(venster_status[3]);
										 treebreedte = int.Parse(venster_status[4]);
										 m_StuIndex = int.Parse(venster_status[5]);
										 IStructuur stru = this.m_BegrotingUi._Begroting._Stu;
										 if (m_StuIndex > stru._Aantal - 1)
										 {
											  m_StuIndex = stru._Aantal - 1;
										 }
									}
									catch (Exception ex)
									{
										 // In de huidige versie slaan we Treedock en zichtbaarheid en treewidth op. Dit om te onthouden op welke plek de tree stond.
										 _logger.LogExceptionWithMessage(ex);
										 treedock = (int)DockStyle.Left;      // 3
										 treezichtbaar = true;
										 treebreedte = 150;
									}

									OrgTreeVisible = treezichtbaar;
									var treeControl = (BTucBegroting)_UcRechts;
									var tree = treeControl._UcTree;
									var splitter = treeControl._Splitter;
									tree.Visible = treezichtbaar;
									tree.Dock = (DockStyle)treedock;
									splitter.Dock = tree.Dock;
									// The stored width is used as the height when the tree is
									// docked at the top or bottom.
									if (tree.Dock == DockStyle.Top || tree.Dock == DockStyle.Bottom)
										 tree.Height = treebreedte;
									else
										 tree.Width = treebreedte;
							  }

							  // HerstelBgrViewLocatie passes false here because it sets the active
							  // cell itself after redrawing.
							  if (setActiveCell)
							  {
									grid.BSetActiveCell(kolomindex, rijindex, false);
									grid.BShowActiveCell();
							  }
						 }
					}
			  }

			  m_VensterStatusHersteld = true;
		 }
		 /// <summary>
		 /// Navigatie mode restores the tree to its saved visibility and finds the row in the
		 /// unfiltered table. Filter mode hides and disables the tree and uses the budget table.
		 /// Any other mode, or a missing tree grid, returns without doing anything. Negative row or
		 /// column values are raised to 0 before they are used.
		 /// </summary>
		 private void HerstelBgrViewLocatie(BucTreeGrid.ETreeGridMode treeGridMode, bool nawissel)
		 {
			  // Normaal: treeGridMode = 'BucTreeGrid.ETreeGridMode.Navigatie'
			  // Filter: treeGridMode = 'BucTreeGrid.ETreeGridMode.Filter'
			  bool terugOpSchijf = false;
			  BucTreeGrid treeGrid = GeefTreeGrid();

			  if (treeGrid is null)
					return;

			  int rij;

			  if (treeGridMode == BucTreeGrid.ETreeGridMode.Navigatie)
			  {
					HerstelVensterStatus(false);
					if (m_UcBegroting._UcTree.Controls.Count > 0)
					{
						 HerstelTreeViewStatus(true);
					}
					rij = GeefOngefilterdeTabel().RijIndex(m_StuIndex);
			  }
			  else if (treeGridMode == BucTreeGrid.ETreeGridMode.Filter)
			  {
					HerstelVensterStatus(false);
					HerstelTreeViewStatus(false);
					rij = GeefBegrotingTabel().RijIndex(m_StuIndex);

					// The full redraw is skipped only for a Klassiek-to-Klassiek switch in filter
					// mode when the grid is already drawn; a refresh of everything is used
					// instead.
					if (nawissel && treeGrid._UcGrid._GridStatus == EGridStatus.Getekend)
					{
						 terugOpSchijf = true;
					}
			  }
			  else
			  {
					return;
			  }

			  treeGrid.WijzigMode(treeGridMode);

			  BucGrid grid = treeGrid._UcGrid;
			  if (rij < 0)
			  {
					rij = 0;
			  }
			  if (m_KolomIndex < 0)
			  {
					m_KolomIndex = 0;
			  }

			  if (!terugOpSchijf)
			  {
					// Painting is suspended while the grid is cleared and redrawn and is resumed
					// further down.
					grid.Hertekenen(false);
					grid.WisGegevens(false);
					grid.TekenGridEigenschappen(true);
					grid.TekenRijen();
					grid.TekenGridEigenschap((EgsID)1194);
					try
					{
						 if (treeGridMode == BucTreeGrid.ETreeGridMode.Navigatie)
						 {
							  // Block changes are reset only in Navigatie mode. A failure is
							  // logged and not rethrown, so the cell position is still restored.
							  m_BegrotingUi._Begroting._Stu._BlokWijzigingen.Reset((int)treeGridMode);
						 }
					}
					catch (Exception ex)
					{
						 this._logger.LogError(ex, "Blokwijzigen reset na volledig tekenen fout");
					}
			  }
			  else
			  {
					Verversen(ETeVerversen.Alles);
			  }

			  grid.ToonAktieveRijKleur(nieuwerij: -1);
			  grid.ToonAktieveRijKleur(rij);
			  grid.BSetActiveRowIndex(rij);
			  (grid as BTucBegrotingGrid)?.ZetMenuItemsAanUit(rij);
			  grid.BShowActiveCell(EGridToonRij.Nearest);
			  // On an empty grid row 0 does not exist, so no cell is activated or entered.
			  if (grid.BGetRowCount() > 0)
			  {
					grid.BSetActiveCell(m_KolomIndex, rij, false);
					grid.OnCelEnter(m_KolomIndex, rij);
			  }
			  if (BucGridEgsVerdeler._sProgEditModePermanent)
			  {
					grid.BSetEditMode(true);
			  }
			  if (!terugOpSchijf)
			  {
					grid.Hertekenen(true);
			  }

			  if (treeGridMode == BucTreeGrid.ETreeGridMode.Navigatie)
			  {
					// The expand/collapse state of the navigation grid is reapplied only in
					// Navigatie mode.
					ZetInUitklapStatus();
			  }
		 }

		 protected void ZetInUitklapStatus()
		 {
			  if (_UcBegroting is not null && _UcBegroting._NavgrnGrid is not null)
			  {
					((BTucBegrotingGrid)_UcBegroting._NavgrnGrid).ZetInUitklapStatus(BTucBegrotingGrid.EInUitklapMode.Tonen, 0);
			  }
		 }

		 private void HerstelTreeViewStatus(bool restoreorg)
		 {
			  // false is the filter case: tree and splitter are hidden and the tree is disabled.
			  // true restores the tree to OrgTreeVisible and shows the splitter only when the tree
			  // has child controls.
			  if (!restoreorg)
			  {
					m_UcBegroting._UcTree.Visible = false;
					m_UcBegroting._Splitter.Visible = false;
					m_UcBegroting._UcTree.Enabled = false;
			  }
			  else
			  {
					m_UcBegroting._UcTree.Visible = OrgTreeVisible;
					m_UcBegroting._UcTree.Enabled = true;

					if (m_UcBegroting._UcTree.Controls.Count > 0)
					{
						m_UcBegroting._Splitter.Visible = true;
					}
			  }
		 }

		 private void ZetBoomstructuurAanUit(bool aan)
		 {
			  // ToggleTreeviewZichtbaar flips visibility, so it is called only when the current
			  // state differs from the wanted one. OrgTreeVisible is updated so that a later tree
			  // restore keeps this choice. Nothing changes when _UcRechts is not a BTucBegroting.
			  BTucBegroting ucbgr = _UcRechts as BTucBegroting;
			  if (ucbgr != null)
			  {
					if (aan)
					{
						 if (!ucbgr._UcTree.TreeView.Visible)
						 {
							  ucbgr._UcTree.ToggleTreeviewZichtbaar();
						 }
					}
					else
					{
						 if (ucbgr._UcTree.TreeView.Visible)
						 {
							  ucbgr._UcTree.ToggleTreeviewZichtbaar();
						 }
					}
					OrgTreeVisible = aan;
			  }
		 }

		 protected void BewaarBgrViewLocatie()
		 {
			  BucTreeGrid ucBegroting = _UcBegroting;

			  if (ucBegroting is null)
					return;

			  // The active row is stored as a structure index because row numbers differ between
			  // filtered and unfiltered tables. A table that is not a budget table leaves both
			  // fields untouched.
			  IBegrotingTabel tabel = ucBegroting._UcGrid._Tabel as IBegrotingTabel;
			  if (tabel == null) return;

			  // Both fields are reset first, so an empty table stores position 0,0.
			  m_StuIndex = 0;
			  m_KolomIndex = 0;

			  if (ucBegroting._UcGrid._Tabel.AantalRijen() == 0) return;

			  int rij = ucBegroting._UcGrid.BGetActiveRowIndex();
			  m_StuIndex = tabel.StuIndex(rij);
			  m_KolomIndex = ucBegroting._UcGrid.BGetActiveColumnIndex();
		 }

		 internal void BewaarBgrView()
		 {
			  // Only the classic view's position is saved, as in WisselOnderwerp.
			  if (IsBegrotingWeergave(m_Onderwerp))
			  {
					BewaarBgrViewLocatie();
			  }
		 }

		 public override void MaakUcRechts(bool btitel)
		 {
			  MaakBucBegroting();
		 }

		 public static BMeetstaat.EKopieerKoppeling VraagKopieerKoppeling(bool intern, BMeetstaat.EKopieerKoppeling verstekwaarde)
		 {
			  // This variant shows the dialog with cancelling allowed; the working-budget variant
			  // below disallows it.
			  return ToonVraagKopieerKoppelingDlg(intern, verstekwaarde, true);
		 }

		 private BMeetstaat.EKopieerKoppeling WerkbegrotingVraagKopieerKoppeling(bool intern, BMeetstaat.EKopieerKoppeling verstekwaarde)
		 {
			  return ToonVraagKopieerKoppelingDlg(intern, verstekwaarde, false);
		 }

		 private static BMeetstaat.EKopieerKoppeling ToonVraagKopieerKoppelingDlg(bool intern, BMeetstaat.EKopieerKoppeling verstekwaarde, bool magAnnuleren)
		 {
			  // Any dialog result other than OK returns MeetstaatAnders, whatever verstekwaarde
			  // is.
			  var optie = BMeetstaat.EKopieerKoppeling.MeetstaatAnders;

			  using (BMeetstaatKopieerOptieDlg optieDlg = new(intern, verstekwaarde, magAnnuleren))
			  {
					if (optieDlg.ShowDialog() == DialogResult.OK)
					{
						 optie = optieDlg._Optie;
					}

					return optie;
			  }
		 }
		 public void GeforceerdAfsluiten()
		 {
			  // Invoke is synchronous, so a call from another thread waits until the UI thread has
			  // closed the window.
			  if (this.InvokeRequired)
			  {
					this.Invoke(new System.Action(GeforceerdAfsluiten));
					return;
			  }
			  if (isBegrotingGesloten)
					return;
			  // The flag is set before Close so that AfsluitenForm returns false. The close then
			  // proceeds without calling BegrotingSluiten a second time.
			  BegrotingSluiten(true);
			  isBegrotingGesloten = true;
			  Close();
		 }

		 protected override bool AfsluitenForm()
		 {
			  bool afgesloten = false;

			  // After an earlier successful or forced close, false is returned so that the form
			  // closes without asking again.
			  if (isBegrotingGesloten)
					return afgesloten;

			  afgesloten = BegrotingSluiten(false);
			  // BegrotingSluiten returns true when the user cancelled, and that value cancels the
			  // form's close. The flag is set only when closing succeeded; after a cancelled close
			  // the next call tries again.
			  isBegrotingGesloten = !afgesloten;

			  return afgesloten;
		 }
	}
}
