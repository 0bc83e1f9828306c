/*
 * Handles the edit, measure-sheet, filter, logbook and status-bar commands of an estimate child
 * window. Most handlers read the shared window state (`_ActieveGrid`, `_ActieveUserControl`,
 * `m_BegrotingUi`), act on the estimate behind it, and then refresh views or the context menu.
 * Several overrides do some local handling first and then call or skip the base handler. Most menu
 * handlers catch exceptions, log them and show them through `BForm._client`. The column operations
 * switch off the MJOB calculation flag around the base call, then restore it and recompute once.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Linq;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using TalviNix.Data.Interfaces;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.MetenInBim;
using TalviNix.UI.Bewerkingen;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma;
using TalviNix.UI.Begroting.Controls;
using TalviNix.UI.Begroting.Grids;
using TalviNix.UI.Extensions;
using TalviNix.BL.Office;
using TalviNix.Interfaces.Extensions;
using Microsoft.Extensions.Logging;
using TalviNix.UI.Programma.Services;
using static TalviNix.BL.BBegroting;
using System.Windows.Forms;

namespace TalviNix.UI.Begroting;

public partial class BTradRefChild : BGridChild, IBTradRefChild, IUserInterface, IMetingenContainer, IBimKoppelingProvider, ITradModule, IDockableForm, IOpdrachtGewijzigdHandler, IBegrotingBerekendHandler
{
	/// <summary>
	/// Returns OK only when a work estimate was built. It returns Cancel in these cases: demo
	/// version, a structure with exactly one entry, a failed old-estimate check, a dialog closed
	/// without OK, a declined new estimate, or an exception. With `dialog` false, no dialog is
	/// shown and fixed settings are used.
	/// </summary>
	internal DialogResult CmBstOpaWerkbegrotingClick(object sender, bool dialog, bool bestandsNiveau, bool isHetEenDemoVersie)
	{
		TradBegrWerkbegrotingDlg tradBegrWerkbegrotingDlg = null;
		IBegroting begroting = null;
		try
		{
			if (isHetEenDemoVersie)
			{
				return DialogResult.Cancel;
			}
			if (m_BegrotingUi._BegrotingDb._Begroting._Stu._Aantal == 1)
			{
				ToonMeldingStr(ProjectResources.TRA0046);
				return DialogResult.Cancel;
			}
			if (!ControleerOudeBgr(sender))
			{
				return DialogResult.Cancel;
			}
			// The title becomes `Werkbegroting` when the dialog is shown and `Admicodes` when it
			// is not.
			EBegrTitel titel = EBegrTitel.Werkbegroting;
			if (!dialog)
			{
				titel = EBegrTitel.Admicodes;
			}
			// Starts as No, so the path without a dialog gets through the check below only through
			// `!dialog`.
			DialogResult dialogResult = DialogResult.No;
			if (dialog)
			{
				tradBegrWerkbegrotingDlg = new TradBegrWerkbegrotingDlg();
				dialogResult = tradBegrWerkbegrotingDlg.ShowDialog(this);
			}
			if (dialogResult == DialogResult.OK || !dialog)
			{
				// A false result from creating the new estimate with the chosen title ends the
				// command with Cancel.
				if (!BstOpaNieuweBegroting(titel))
				{
					return DialogResult.Cancel;
				}
				Update();
				using (new BZandloper())
				{
					_bucStatusbar.UpdateValue(10);
					begroting = m_BegrotingUi._BegrotingDb._Begroting;
					// A Raw estimate is converted to the traditional form before the work estimate
					// is built from it.
					if (begroting._Tpe == EBgrTpe.Raw)
					{
						DoElement2Traditioneel();
					}
					_bucStatusbar.UpdateValue(30);
					// Seven settings feed `Werkbegroting`. With the dialog, the dialog's array
					// replaces this one. Without it, index 0 comes from `bestandsNiveau`, indexes
					// 1 and 4 are true, and the rest are false.
					bool[] array = new bool[7];
					if (dialog)
					{
						array = tradBegrWerkbegrotingDlg.GeefDlgInstellingen();
					}
					else
					{
						array[0] = bestandsNiveau;
						array[1] = true;
						array[2] = false;
						array[3] = false;
						array[4] = true;
						array[5] = false;
						array[6] = false;
					}
					// Grid drawing is switched off while `Werkbegroting` rebuilds the rows, and is
					// switched back on straight after.
					_ActieveGrid.Hertekenen(tekenen: false);
					BTradBewerk bTradBewerk = new BTradBewerk(begroting);
					// The copy-link callback is swapped for the work-estimate variant for the
					// duration of the build. The finally block restores `VraagKopieerKoppeling`,
					// but only when `begroting` was assigned.
					begroting.VraagKopieerKoppelingFunctie(WerkbegrotingVraagKopieerKoppeling);
					BOpdracht bOpdracht = bTradBewerk.Werkbegroting(array);
					_ActieveGrid.Hertekenen(tekenen: true);
					int num = 0;
					_bucStatusbar.ToonImage(num, num, true);
					ToonTitel();
					_bucStatusbar.UpdateValue(60);
					// `Werkbegroting` may return no command, so the view is set only when one
					// exists.
					bOpdracht?.SetView(m_BegrotingUi._ViewNr);
					Verversen(ETeVerversen.Alles);
					_bucStatusbar.UpdateValue(-1);
					// Only the dialog path re-reads the structure rows, stores the window state,
					// saves the database with `false` and refreshes again.
					if (dialog)
					{
						begroting._Stu.LeesStructuurRegels();
						BewaarVensterStatus();
						m_BegrotingUi._BegrotingDb.Opslaan(false);
						Verversen(ETeVerversen.Alles);
					}
					return DialogResult.OK;
				}
			}
		}
		catch (Exception ex)
		{
			_logger.LogExceptionWithMessage(ex);
			BForm._client.ToonMenuExceptionMelding(sender, ex);
		}
		finally
		{
			// The dialog is disposed on every exit, including early returns and exceptions.
			tradBegrWerkbegrotingDlg?.Dispose();
			begroting?.VraagKopieerKoppelingFunctie(VraagKopieerKoppeling);
		}
		return DialogResult.Cancel;
	}

	/// <summary>
	/// Copies only when the active control is a spreadsheet control. A selection count of zero
	/// shows a warning instead. Any other control does nothing.
	/// </summary>
	internal void CmBwrKopieerBgrBladNaarExcelClick(object sender)
	{
		try
		{
			if (_ActieveUserControl is BTucBegrotingblad bTucBegrotingblad)
			{
				bTucBegrotingblad.GeefSelectieBgrBladRegels(true, out var _, out var aantalGeselecteerde);
				if (aantalGeselecteerde > 0)
				{
					string clipboardData = _ActieveGrid.GeefClipboardSelectieData();
					_clipboardManager.Schrijven<string>(clipboardData);
				}
				else
				{
					MessageBox.Show(ProjectResources.TRC9113194, ProjectResources.TRC9113195, MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
	/// When a panel control is active, it returns without the base handler, and only a TextBox
	/// actually selects its text. When no panel control is active, or an exception was caught, the
	/// base select-all runs.
	/// </summary>
	public override void CmBwrSlcAllesSelecterenClick(object sender)
	{
		Control control = null;
		try
		{
			control = GetActivePanelControl(true, false);
			if (control != null)
			{
				if (control is TextBox)
				{
					((TextBoxBase)control).SelectAll();
				}
				return;
			}
		}
		catch (Exception ex)
		{
			_logger.LogExceptionWithMessage(ex);
			BForm._client.ToonMenuExceptionMelding(sender, ex);
		}
		base.CmBwrSlcAllesSelecterenClick(sender);
	}

	public override void CmBwrSlcKopierenClick(object sender)
	{
		try
		{
			Control control = GetActivePanelControl(true, false);
			if (control != null)
			{
				// A text box copies its own text and stops there. Any other panel control stops
				// the copy when the active grid has no selection.
				if (control is TextBox)
				{
					((TextBox)control).Copy();
					return;
				}
				else if (_ActieveGrid.BGetSelectionCount() == 0)
				{
					return;
				}
			}
			// When `BucZoek.BronVoorKopieren` returns true, nothing more is done here.
			if (!BucZoek.BronVoorKopieren(_ActieveUserControl, true))
			{
				BucGrid bucGrid = _ActieveGrid;
				if (bucGrid != null && bucGrid.BGetRowCount() != 0)
				{
					// The filter view is checked only in the Klassiek view. In it, the filtered
					// rows are passed along so the copy can use them.
					bool isfilterview = false;
					if (m_Onderwerp == EWeergave.Klassiek)
					{
						isfilterview = _UcBegroting.IsFilterView();
					}
					System.Collections.Generic.IList<int> regels;
					if (!isfilterview)
					{
						regels = new System.Collections.Generic.List<int>();
					}
					else
					{
						regels = GeefFilterRegels(false);
					}
					// A block with no whole rows selected that spans more than one row is refused
					// with an error. For example, cells from row 2 to row 5 are refused, while a
					// block from row 2 to row 2 goes on.
					int firstSelectedRow = bucGrid.BGetSelBlockRow(0);
					int lastSelectedRow = bucGrid.BGetSelBlockRow2(0);
					if (bucGrid.BGetSelectedRows() == 0 && firstSelectedRow != lastSelectedRow)
					{
						MessageBox.Show(ProjectResources.TRC9113192, ProjectResources.TRC9113193, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else
					{
						bucGrid.BGetActiveRowIndex();
						// While a cell is being edited, the base copy handles it.
						if (bucGrid.BGetEditMode())
						{
							base.CmBwrSlcKopierenClick(sender);
							return;
						}
						if (_ActieveUserControl is BTucBegroting bTucBegroting)
						{
							// A focused tree copies the tree node instead of grid rows.
							if (bTucBegroting._UcTree.TreeView.Focused)
							{
								CmBgrClcTvwKopieerClick(sender);
								return;
							}
							// With no row selection available, the grid's plain clipboard text is
							// written instead.
							BSelectie bSelectie = GeefSelectieVanActieveGrid(true, false);
							if (bSelectie != null)
							{
								if (!isfilterview)
								{
									KopieerRijenNaarClipboard(bdelete: false, bSelectie, null);
								}
								else
								{
									KopieerRijenNaarClipboard(bdelete: false, bSelectie, regels);
								}
							}
							else
							{
								string clipboardData = bucGrid.GeefClipboardSelectieData();
								_clipboardManager.Schrijven<string>(clipboardData);
							}
						}
						else if (_ActieveUserControl is BTucBegrotingblad bTucBegrotingblad)
						{
							bTucBegrotingblad.SlcKopierenNaarClipboard(false);
						}
						else if (_ActieveUserControl is BucBegrMeetstaat bucBegrMeetstaat)
						{
							bucBegrMeetstaat.SlcVerwijderenKopierenNaarClipboard(false, true);
						}
						else
						{
							string clipboardData = bucGrid.GeefClipboardSelectieData();
							_clipboardManager.Schrijven<string>(clipboardData);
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
	/// The measure-sheet grid deletes through its own control. Otherwise three flags steer the
	/// delete. `flag` means go ahead, `flag2` means use the base delete, and `flag3` means check
	/// only the active row.
	/// </summary>
	public override void CmBwrRglVerwijderClick(object sender)
	{
		if (_UcMeetstaat != null && _UcMeetstaat.GegGrid == _ActieveGrid)
		{
			_UcMeetstaat.CmRglVerwijderen(sender);
			return;
		}
		bool flag = true;
		bool flag2 = true;
		DialogResult dialogResult = DialogResult.OK;
		BTucBegrotingGrid bTucBegrotingGrid = _ActieveGrid as BTucBegrotingGrid;
		bool flag3 = false;
		// In the list view, the selection is cleared first, so only the active row counts there.
		if (_ActieveSleutel == EViewKey.ListView)
		{
			_ActieveGrid.BClearSelection();
		}
		if (bTucBegrotingGrid != null)
		{
			IBegroting begroting = GeefBegroting();
			if (begroting != null)
			{
				// With this setting on, every selected row is checked for the `Verdeeld` status.
				// For example, three selected rows with one `Verdeeld` row ask for confirmation.
				// OK sets `flag2` false so `VerwijderSelectie` is used, and Cancel deletes
				// nothing.
				if (BucGridEgsVerdeler._sProgFntF11VerwijderdSelectie)
				{
					BSelectie bSelectie = GeefSelectieRijen(heleRijen: true);
					if (bSelectie != null)
					{
						bool flag4 = false;
						System.Collections.Generic.IEnumerable<IBegrotingsRegel> enumerable = begroting.GeefSelectieBegrotingsRegels(bSelectie);
						foreach (IBegrotingsRegel item in enumerable)
						{
							if (!item.HeeftStatus(ERegelStatus.Verdeeld))
							{
								continue;
							}
							flag4 = true;
							break;
						}
						if (flag4)
						{
							DialogResult dialogResult2 = MessageBox.Show(ProjectResources.TRC9113191, _applicatie.Naam, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
							if (dialogResult2 == DialogResult.OK)
							{
								flag2 = false;
								flag = true;
							}
							else
							{
								flag = false;
							}
						}
					}
					else
					{
						flag3 = true;
						flag = true;
					}
				}
				else
				{
					flag3 = true;
				}
			}
			// This is reached when the setting is off or there is no selection. The active grid
			// row is mapped to its structure index, and that one row is tested for `Verdeeld`.
			if (flag3)
			{
				int stuIndex = GeefBegrotingTabel().StuIndex(bTucBegrotingGrid.BGetActiveRowIndex());
				if (begroting._Stu[stuIndex]._Regel.HeeftStatus(ERegelStatus.Verdeeld))
				{
					dialogResult = MessageBox.Show(ProjectResources.TRC9113194, _applicatie.Naam, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
					if (dialogResult == DialogResult.OK)
					{
						flag2 = false;
					}
					else
					{
						flag = false;
					}
				}
			}
		}
		// When no estimate is found, no flag changes and the base delete runs.
		if (flag)
		{
			if (flag2)
			{
				base.CmBwrRglVerwijderClick(sender);
				return;
			}
			BSelectie bSelectie2 = GeefSelectieRijen(false);
			VerwijderSelectie(bTucBegrotingGrid, bSelectie2);
		}
	}

	/// <summary>
	/// Without an active row, it returns before the search pane is shown or hidden. The active
	/// cell's text is passed in as the start text. Only the Klassiek and Middel views prepare the
	/// search before `Show`.
	/// </summary>
	public override void CmBwrWerkbalkZoekClick(bool aan)
	{
		try
		{
			if (_ActieveGrid != null)
			{
				BucGrid bActiveGrid = _ActieveGrid;
				int num = bActiveGrid.BGetActiveRowIndex();
				if (num == -1)
				{
					return;
				}
				string text = bActiveGrid.BGetText(bActiveGrid.BGetActiveColumnIndex(), num);
				ZoekenVisible = aan;
				ZetPaneAanUit(PANE_ZOEKEN, aan);
				if (aan)
				{
					switch (m_Onderwerp)
					{
					case EWeergave.Klassiek:
						Zoeken.Tonen(_UcBegroting, _ActieveTabel, bActiveGrid, focusOpZoekVenster: true, text);
						break;
					case EWeergave.Middel:
						Zoeken.Tonen(m_BucBegrMiddel, _ActieveTabel, bActiveGrid, focusOpZoekVenster: true, text);
						break;
					}
					Zoeken.Show();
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
	/// Acts only when this window is the active MDI child. The context menu is rebuilt for Klassiek
	/// only when the filter overload reports success.
	/// </summary>
	internal void CmInsFilterClick(object sender)
	{
		try
		{
			if (this == BForm._client.ActiveMdiChild && CmInsFilterClick(cm_InsFilter, cm_InsFilterMode, m_UcBegroting._NavgrnGrid))
			{
				ZetContextMenufuncties(EWeergave.Klassiek, true, false);
			}
		}
		catch (Exception ex)
		{
			_logger.LogExceptionWithMessage(ex);
			BForm._client.ToonMenuExceptionMelding(sender, ex);
		}
	}

	/// <summary>
	/// The base switches the filter mode. The context menu is then rebuilt for the Klassiek view.
	/// </summary>
	public override void CmInsFilterModeClick(object sender)
	{
		try
		{
			base.CmInsFilterModeClick(sender);
			ZetContextMenufuncties(EWeergave.Klassiek, true, false);
		}
		catch (Exception ex)
		{
			_logger.LogExceptionWithMessage(ex);
			BForm._client.ToonMenuExceptionMelding(sender, ex);
		}
	}

	/// <summary>
	/// Ignored unless this window is the active MDI child. The tool's text is used as the format to
	/// apply.
	/// </summary>
	protected override void CmInsOpmakenClick(object sender, ToolEventArgs e)
	{
		try
		{
			if (BForm._client.ActiveMdiChild != this)
			{
				return;
			}
			string tekst = ((TextBoxTool)(ComboBoxTool)sender).Text;
			VervangOpmaak(tekst);
		}
		catch (Exception ex)
		{
			_logger.LogExceptionWithMessage(ex);
			BForm._client.ToonMenuExceptionMelding(sender, ex);
		}
	}

	public void CmLogboekLeegmakenClick(object sender)
	{
		Logboek?.Leegmaken();
	}

	/// <summary>
	/// The MJOB flag is saved and switched off during the base column operation. When it was on, it
	/// is restored afterwards, the MJOB present value is recomputed once, and everything is
	/// refreshed.
	/// </summary>
	public override void CmBwrKlmInitialiseerClick(object sender)
	{
		bool mJOBActiefBerekenen = _BegrotingUi._Begroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen;
		if (mJOBActiefBerekenen)
		{
			_BegrotingUi._Begroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen = false;
		}
		base.CmBwrKlmInitialiseerClick(sender);
		if (mJOBActiefBerekenen)
		{
			_BegrotingUi._Begroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen = mJOBActiefBerekenen;
			_BegrotingUi._Begroting.RekenenMjobContanteWaardeInvestering();
			Verversen(ETeVerversen.Alles);
		}
	}

	/// <summary>
	/// Same MJOB off/restore/recompute pattern as column initialise, around the base column copy.
	/// </summary>
	public override void CmBwrKlmKopierenClick(object sender)
	{
		bool mJOBActiefBerekenen = _BegrotingUi._Begroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen;
		if (mJOBActiefBerekenen)
		{
			_BegrotingUi._Begroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen = false;
		}
		base.CmBwrKlmKopierenClick(sender);
		if (mJOBActiefBerekenen)
		{
			_BegrotingUi._Begroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen = mJOBActiefBerekenen;
			_BegrotingUi._Begroting.RekenenMjobContanteWaardeInvestering();
			Verversen(ETeVerversen.Alles);
		}
	}

	/// <summary>
	/// Same MJOB off/restore/recompute pattern as column initialise, around the base column
	/// replace.
	/// </summary>
	public override void CmBwrKlmVervangClick(object sender)
	{
		bool mJOBActiefBerekenen = _BegrotingUi._Begroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen;
		if (mJOBActiefBerekenen)
		{
			_BegrotingUi._Begroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen = false;
		}
		base.CmBwrKlmVervangClick(sender);
		if (mJOBActiefBerekenen)
		{
			_BegrotingUi._Begroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen = mJOBActiefBerekenen;
			_BegrotingUi._Begroting.RekenenMjobContanteWaardeInvestering();
			Verversen(ETeVerversen.Alles);
		}
	}

	/// <summary>
	/// An empty table shows a message. In the measure sheet, this jumps to the document line.
	/// Otherwise the active-row colour is cleared while the measure sheet opens, and it is restored
	/// if the sheet is not internal. Only an internal sheet jumps to the cell linked through the
	/// row's `_MstKid`.
	/// </summary>
	internal void CmMtnGelijktrekkenClick(object sender)
	{
		try
		{
			BucGrid bActiveGrid = _ActieveGrid;
			if (bActiveGrid._Tabel.AantalRijen() <= 0)
			{
				ToonMeldingStr(ProjectResources.TRA002U);
				return;
			}
			if (_ActieveUserControl is BucBegrMeetstaat)
			{
				m_UcMeetstaat.GaNaarDocumentRegel();
				return;
			}
			int num = bActiveGrid.BGetActiveRowIndex();
			bActiveGrid.ToonAktieveRijKleur(-1);
			if (OpenMeetstaat() != EOpenMeetstaat.Intern)
			{
				bActiveGrid.ToonAktieveRijKleur(num);
				return;
			}
			int actieveBegrotingsRegel = GeefActieveBegrotingsRegel();
			IBegrotingsRegel regel = m_BegrotingUi._Structuur[actieveBegrotingsRegel]._Regel;
			BMeetstaatKoppeling bMeetstaatKoppeling = m_BegrotingUi._Begroting.ZoekMeetstaatKoppeling(regel._MstKid);
			m_UcMeetstaat.GaNaarGekoppeldeCel(bMeetstaatKoppeling);
		}
		catch (Exception ex)
		{
			_logger.LogExceptionWithMessage(ex);
			BForm._client.ToonMenuExceptionMelding(sender, ex);
		}
	}

	/// <summary>
	/// The same command closes the measure sheet when it is the active control. Otherwise it opens
	/// the sheet, restoring the row colour when the sheet is not internal.
	/// </summary>
	public void CmMtnKiesModelClick(object sender)
	{
		try
		{
			if (_ActieveUserControl.GetType() == typeof(BucBegrMeetstaat))
			{
				SluitMeetstaatVenster();
				return;
			}
			BucGrid bActiveGrid = _ActieveGrid;
			if (bActiveGrid._Tabel.AantalRijen() <= 0)
			{
				ToonMeldingStr(ProjectResources.TRA002U);
				return;
			}
			int num = bActiveGrid.BGetActiveRowIndex();
			bActiveGrid.ToonAktieveRijKleur(-1);
			if (OpenMeetstaat() != EOpenMeetstaat.Intern)
			{
				bActiveGrid.ToonAktieveRijKleur(num);
			}
		}
		catch (Exception ex)
		{
			_logger.LogExceptionWithMessage(ex);
			BForm._client.ToonMenuExceptionMelding(sender, ex);
		}
	}

	internal void CmMtnToonkoppelingClick(object sender)
	{
		try
		{
			// Flips the relation display, and `WijzigToonMeetstaatRelatie` applies the new value.
			_UcBegroting._ToonMeetstaatRelatie = !_UcBegroting._ToonMeetstaatRelatie;
			WijzigToonMeetstaatRelatie();
		}
		catch (Exception ex)
		{
			_logger.LogExceptionWithMessage(ex);
			BForm._client.ToonMenuExceptionMelding(sender, ex);
		}
	}

	/// <summary>
	/// Works only while the navigation grid of the estimate control is active. The active estimate
	/// rule is converted to its grid row before toggling.
	/// </summary>
	internal void CmInUitKlappen()
	{
		if (_UcBegroting == null || _ActieveGrid != _UcBegroting._NavgrnGrid)
		{
			return;
		}
		if (_ActieveGrid is BTucBegrotingGrid bTucBegrotingGrid && m_BegrotingUi != null)
		{
			int actieveBegrotingsRegel = GeefActieveBegrotingsRegel();
			int indexInGrid = m_BegrotingUi.RijIndex(actieveBegrotingsRegel);
			bTucBegrotingGrid.ToggleInUitKlappen(indexInGrid);
		}
	}

	/// <summary>
	/// `GroepeerOpdrachten` is called once before the collapse and once after it, with the Klassiek
	/// grid key and a label that depends on `klapIn`.
	/// </summary>
	internal void CmAllesInOfUitKlappen(bool klapIn)
	{
		if (_UcBegroting == null || _ActieveGrid != _UcBegroting._NavgrnGrid)
		{
			return;
		}
		((IOpdrachtBeheerder)_BegrotingUi._Begroting).GroepeerOpdrachten();
		BTucBegrotingGrid bTucBegrotingGrid = _ActieveGrid as BTucBegrotingGrid;
		bTucBegrotingGrid?.AllesInOfUitKlappen(klapIn);
		EViewKey sleutel = EViewKey.KlassiekGrid;
		((IOpdrachtBeheerder)_BegrotingUi._Begroting).GroepeerOpdrachten(sleutel, klapIn ? ProjectResources.TRAlles_inklappen : ProjectResources.TRAlles_uitklappen);
	}

	/// <summary>
	/// Element levels are shown under the hourglass, and only for the navigation grid.
	/// </summary>
	internal void CmELementNiveauTonen()
	{
		if (_UcBegroting == null || _ActieveGrid != _UcBegroting._NavgrnGrid)
		{
			return;
		}
		if (_ActieveGrid is BTucBegrotingGrid bTucBegrotingGrid)
		{
			using (new BZandloper())
			{
				bTucBegrotingGrid.ElementNiveauTonen();
			}
		}
	}

	/// <summary>
	/// The "Logboek leegmaken" menu option is set the same way whether the pane is switched on or
	/// off.
	/// </summary>
	public void CmLogboek(bool aan)
	{
		try
		{
			ZetPaneAanUit(PANE_LOGBOEK, aan);
			LogboekVisible = aan;
			BForm._client.ToolbarsManager.ZetMenuoptieAanUit("Logboek leegmaken", true, true);
			if (aan)
			{
				Logboek.Show();
			}
		}
		catch (Exception ex)
		{
			_logger.LogExceptionWithMessage(ex);
			BForm._client.ToonMenuExceptionMelding(this, ex);
		}
	}

	/// <summary>
	/// A call from another thread is re-sent through `Invoke`, so `ToonLogboek` always runs on the
	/// logbook's own thread.
	/// </summary>
	public void LogboekRefresh(bool totalrefresh)
	{
		if (Logboek.InvokeRequired)
		{
			Logboek.Invoke(new Action(delegate
			{
				LogboekRefresh(totalrefresh);
			}));
		}
		else
		{
			Logboek.ToonLogboek(totalrefresh);
		}
	}

	/// <summary>
	/// Each of these wrappers logs its menu item name and then forwards to the matching command.
	/// </summary>
	internal void cm_BgrClcTvwKlapin_Click(object sender, EventArgs e)
	{
		MenuItemLoggen("cm_BgrClcTvwKlapin_Click");
		CmBgrClcTvwKlapinClick(sender);
	}

	internal void cm_BgrClcTvwKlapuit_Click(object sender, EventArgs e)
	{
		MenuItemLoggen("cm_BgrClcTvwKlapuit_Click");
		CmBgrClcTvwKlapuitClick(sender);
	}

	internal void cm_BgrClcTvwKopieer_Click(object sender, EventArgs e)
	{
		MenuItemLoggen("cm_BgrClcTvwKopieer_Click");
		CmBgrClcTvwKopieerClick(sender);
	}

	internal void cm_BgrClcTvwVerbergen_Click(object sender, EventArgs e)
	{
		MenuItemLoggen("cm_BgrClcTvwVerbergen_Click");
		_UcBegroting._UcTree.CmBgrClcTvwVerbergen();
	}

	private void Cm_InsFilter_ToolValueChanged(object sender, ToolEventArgs e)
	{
		CmInsFilterClick(sender);
	}

	/// <summary>
	/// Does nothing without a document, warns when it is already being edited, and stops when no
	/// file exists at the edit location.
	/// </summary>
	internal void WordDocumentOpenen()
	{
		BegrotingDocument begrotingDocument = _UcBegroting.GeefBegrotingDocument();
		if (begrotingDocument == null)
		{
			return;
		}
		if (begrotingDocument.IsInBewerking())
		{
			((IClient)BForm._client).ToonMelding(ProjectResources.DocumentIsNogGeopend, EMessageBoxIcon.Warning);
			return;
		}
		IBegrotingDb begrotingDb = m_BegrotingUi._BegrotingDb;
		begrotingDb.MaakBewerkLocatie(begrotingDocument);
		if (!File.Exists(begrotingDocument.BewerkLocatie))
		{
			return;
		}
		// For a writable estimate, the estimate properties are written into the Word file. A
		// changed document whose refresh succeeds goes back to `Origineel`, and one whose refresh
		// fails gets a file watcher. A read-only estimate opens without this.
		if (!begrotingDb._AlleenLezen)
		{
			IEnumerable<BegrotingEigenschap> eigenschappen = BegrotingEigenschap.MaakBegrotingLijst(GeefBegroting());
			using (IxtavoWordDocument ixtavoWordDocument = new IxtavoWordDocument(begrotingDocument.BewerkLocatie))
			{
				bool flag = ixtavoWordDocument.VerversEigenschappen(eigenschappen);
				if (begrotingDocument.Status == BewaarItemMutatieStatus.Gewijzigd)
				{
					if (flag)
					{
						begrotingDocument.Status = BewaarItemMutatieStatus.Origineel;
					}
					else
					{
						begrotingDocument.InstellenFileWatcher();
					}
				}
			}
		}
		_wordIntegratieService.OpenWordBestand(begrotingDocument.BewerkLocatie, alsSjabloon: false);
	}

	/// <summary>
	/// Beyond the panel indices, the uurloon-changed event is subscribed only when the wage list is
	/// a `BUurloonBVzl`.
	/// </summary>
	protected override void IndelenStatusBar()
	{
		ZetStatusBarIndices(new int[] { 0, 15, 16, 17, 18, 19 });
		if (m_BegrotingUi._Begroting._REl._Uln is BUurloonBVzl bUurloonBVzl)
		{
			bUurloonBVzl._UurloonGewijzigdDlgte = (BUurloonGewijzigdDlgte)Delegate.Combine(bUurloonBVzl._UurloonGewijzigdDlgte, new BUurloonGewijzigdDlgte(OnUurloonGewijzigd));
		}
	}

	private void OnUurloonGewijzigd(BUurloonBVzl.EUurloonGewijzigd type, string ulnCde)
	{
		StatusBarToonUurloon();
	}

	public void OnOpdrachtGewijzigd(bool gewijzigd)
	{
		StatusBarPicToonGewijzigd(gewijzigd);
	}

	/// <summary>
	/// Builds a short text from `[E] ` and `[P]` for the element and price books, and a long text
	/// with their file names. With neither book, the long text falls back to a resource and the
	/// short text stays empty.
	/// </summary>
	public void StatusBarToonMiddelElementNaam()
	{
		StringBuilder stringBuilder = new StringBuilder();
		StringBuilder stringBuilder2 = new StringBuilder();
		string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(m_BegrotingUi._Begroting._ElementenBoekNaam);
		string fileNameWithoutExtension2 = Path.GetFileNameWithoutExtension(m_BegrotingUi._Begroting._PrijzenBoekNaam);
		if (!string.IsNullOrEmpty(fileNameWithoutExtension))
		{
			stringBuilder.Append("[E] ");
			stringBuilder2.Append(ProjectResources.TRC911318).Append(fileNameWithoutExtension).Append(")");
		}
		if (!string.IsNullOrEmpty(fileNameWithoutExtension2))
		{
			if (stringBuilder.Length != 0)
			{
				stringBuilder.Append(", ");
				stringBuilder2.Append(", ");
			}
			stringBuilder.Append("[P]");
			stringBuilder2.Append(ProjectResources.TRC911317).Append(fileNameWithoutExtension2).Append(")");
		}
		if (stringBuilder2.Length == 0)
		{
			stringBuilder2.Append(ProjectResources.TRC911316);
		}
		// Width is 6 per short-text character, clamped to 80–320. For example, "[E] , [P]" is 9
		// characters, giving 54, which becomes 80.
		int num = unchecked(stringBuilder.Length * 6);
		num = Math.Max(80, num);
		num = Math.Min(320, num);
		_bucStatusbar.SetPanelInfo(14, num, stringBuilder2.ToString());
		_bucStatusbar.StatusbarMsg(stringBuilder.ToString(), 14);
	}

	/// <summary>
	/// The long format picks its format string depending on whether the item is `TotaalOud`. The
	/// enum value doubles as the panel index.
	/// </summary>
	protected void StatusBarToonTotaal(TradClient.EStatusbarItem item)
	{
		string text = m_BegrotingUi._Begroting._BgrBto.GeefAfgerondeBedragInLetters(2, m_BegrotingUi._Begroting.BegrotingsValuta);
		if (BucStatusbar._FormatLang)
		{
			text = ((item == TradClient.EStatusbarItem.TotaalOud) ? string.Format(ProjectResources.TRC911315, text) : string.Format(ProjectResources.TRC911314, text));
		}
		_bucStatusbar.StatusbarMsg(text, (int)item);
	}

	/// <summary>
	/// Total hours are written to panel 13, wrapped in a format string only in the long format.
	/// </summary>
	protected void StatusBarToonUren()
	{
		string text = _statics.Dbl2Str_NL(m_BegrotingUi._Begroting._TotUur);
		if (BucStatusbar._FormatLang)
		{
			text = string.Format(ProjectResources.TRC911313, text);
		}
		_bucStatusbar.StatusbarMsg(text, 13);
	}
}
