/*
 * Shows a budget sheet table in a spreadsheet grid and handles the sheet's row status, tooltips,
 * focus and refresh. The constructor hands its own methods to the base BucGrid as delegates, so
 * the base grid calls back into this class for special cell types, cell leave, refresh, row header
 * double-clicks and row drawing. Double-clicking the status cell or the row header toggles a row's
 * status. The toggle builds a command that the budget runs, and then only the changed rows are
 * redrawn. Focus and row-enter handlers keep the form's menus and the "Pagina-einde" toolbar
 * button in step with the active row.
 */
namespace TalviNix.UI.Begroting.Controls
{
#region NameSpaces

using System;
using System.Windows.Forms;

using FarPoint.Win.Spread.CellType;

using Infragistics.Win.UltraWinToolbars;

using LanraVan;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Data.Kostenbestand;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Brink;
using TalviNix.UI.Extensions;
using TalviNix.UI.Programma;
using GrapeCity.Spreadsheet.Win;
using FarPoint.Win;
using TalviNix.UI.Begroting.Dialogs;
using System.Runtime.Versioning;

#endregion NameSpaces

/// <summary>
///		Grid voor de weergave van de BBgrBladTabel in de UcBegroting
///		</summary>
[SupportedOSPlatform("windows")]
public class BbdBucGrid : BucGrid
{
	/// <summary>
	/// Budget UI. Its _BegrotingDb supplies the base currency sign, and its _Begroting._Bbd runs
	/// status commands and provides the table used by Verversen.
	/// </summary>
	private readonly BBegrotingUi m_BegrotingUi;
	/// <summary>
	/// Only set to true in this class, in DoBGrid_KeyDown, before the base grid handles the Enter
	/// key.
	/// </summary>
	private bool m_ToevoegenDoorEnterToets;

	public bool _ToevoegenDoorEnterToets
	{
		get => m_ToevoegenDoorEnterToets;
		set => m_ToevoegenDoorEnterToets = value;
	}

	///<summary>Constructor</summary>
	public BbdBucGrid(BBegrotingUi begrotingui, IROTabel tabel, BTabelOpmaak opmaak, bool tekenen)
		: base(tabel, opmaak, tekenen)
	{
		m_BegrotingUi = begrotingui;

		// These assignments replace any earlier handler. The row-header double-click delegate is
		// added with += instead, so handlers set elsewhere are kept.
		_GeefSpeciaalCelTypeDlgte = GeefSpeciaalCelType;
		_BCelLeaveDlgte = OnCelLeave;
		_VerversenDlgte = Verversen;
		_RijKopDubbelKlikDlgte += OnRijKopDubbelKlik;
		_TekenRijDlgte = OnTekenRij;

		var begroting = m_BegrotingUi._BegrotingDb._Begroting;
		BSetTypeCurrencySymbol(-1, -1, begroting._BasisValuta._Teken);
	}

	#region Volatiel

	/// <summary>
	/// Returns true when it has put a picture-box cell type on the status or bestek column, and
	/// false for any other column so the caller can fall back. The grid's grandparent must be a
	/// BTradRefChild, because its image lists supply the pictures.
	/// </summary>
	protected bool MaakSpeciaalCelType(BucGrid grid, BOpmaakKolom ok, int kIndex, int rIndex)
	{
		if (ok._TabelKolomNr == (int)BBgrBladRegel.EBbdGegeven.RegelStatus)
		{
			grid.MaakPictureBoxCellType(kIndex, rIndex, (Parent.Parent as BTradRefChild)._ilAfdModus, (int)BOnderbouwing.ESoort.Bedrag);
			return true;
		}
		if (ok._TabelKolomNr == (int)BBgrBladRegel.EBbdGegeven.BestekKoppeling)
		{
			grid.MaakPictureBoxCellType(kIndex, rIndex, (Parent.Parent as BTradRefChild)._ilMeten, (int)BRegelMeten.ESoort.Getal);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns null for every column except the status and bestek columns.
	/// </summary>
	protected ICellType GeefSpeciaalCelType(BOpmaakKolom ok)
	{
		ICellType celType = null;
		switch (ok._TabelKolomNr)
		{
		case (int)BBgrBladRegel.EBbdGegeven.RegelStatus:
			celType = GeefPictureBoxCellType((Parent.Parent as BTradRefChild)._ilAfdModus);
			break;
		case (int)BBgrBladRegel.EBbdGegeven.BestekKoppeling:
			celType = GeefPictureBoxCellType((Parent.Parent as BTradRefChild)._ilMeten);
			break;
		}
		return celType;
	}

	public override bool DoBGrid_DblClick(object sender, int col, int row)
	{
		// Header clicks (negative index) and read-only tables get the base behaviour only. Every
		// path returns true.
		if (col < 0 || row < 0 || (_Tabel is IFCTabel &&
			((IFCTabel)_Tabel).AlleenLezen()))
		{
			base.DoBGrid_DblClick(sender, col, row);
			return true;
		}

		if (_Opmaak.GeefKolom(col)._TabelKolomNr == (int)BBgrBladRegel.EBbdGegeven.RegelStatus)
		{
			// The active-row colour is switched off around the toggle and then applied again to
			// the same row.
			ToonAktieveRijKleur(-1);
			ToggleRegelStatus(this, row);
			ToonAktieveRijKleur(row);
		}
		else
			base.DoBGrid_DblClick(sender, col, row);
		return true;
	}

	public override void DoBGrid_KeyDown(KeyEventArgs e)
	{
		// With _AutoRegel on, Enter on the last column flags that a row is being added. With 5
		// columns that is active index 4, since 5 - 1 = 4. With _KolomVast on, Enter flags it on
		// any column.
		if (e.KeyCode == Keys.Enter && _AutoRegel)
		{
			var kolom = BGetActiveColumnIndex();
			var laatste = BGetColumnCount() - 1;

			if (_KolomVast || (kolom == laatste))
				m_ToevoegenDoorEnterToets = true;
		}

		base.DoBGrid_KeyDown(e);
	}

	public override void DoBGrid_KeyUp(KeyEventArgs e)
	{
		if (_Tabel is IFCTabel &&
			((IFCTabel)_Tabel).AlleenLezen()) return;

		// Space on the status column only re-applies the active-row colour. This method does not
		// change the status itself.
		if (e.KeyCode == Keys.Space)
		{
			var kolom = BGetActiveColumnIndex();
			var rij = BGetActiveRowIndex();
			if (_Opmaak.GeefKolom(kolom)._TabelKolomNr == (int)BBgrBladRegel.EBbdGegeven.RegelStatus)
			{
				ToonAktieveRijKleur(-1);
				ToonAktieveRijKleur(rij);
			}
		}
		base.DoBGrid_KeyUp(e);
	}

	protected override void BGridGotFocus()
	{
		// Only runs when the containing form is a BTradRefChild. It marks the budget sheet as the
		// active view and sets the menus and layout combo for it.
		if (FindForm() is BTradRefChild child)
		{
			child._UcInChild.SetActiefUc(EViewKey.Begrotingblad);
			child.SetMenuFuncties(EViewKey.Begrotingblad, true);
			child.VulOpmakenCombo(true, child._UcBegrotingBlad.m_OpmaakUi);
			ZetNieuwePaginaStatus(BGetActiveRowIndex());
		}

		base.BGridGotFocus();
	}

	protected override void BGridLostFocus()
	{
		if (! BGetEditMode())
			_client.ToolbarsManager.ZetMenuoptieAanUit("Regel actief", true, true);

		base.BGridLostFocus();
	}

	/// <summary>
	/// Works out the row's new status from its row kind and the optional toggleStatus. It then runs
	/// the change as a command and returns true on every path. Row kinds not listed keep their
	/// status, but the command still runs with the old and new status equal.
	/// </summary>
	public bool ToggleRegelStatus(BucGrid grid, int rij, ERegelStatus toggleStatus = ERegelStatus.Nvt)
	{
		var tabel = (BBgrBladTabel)grid._Tabel;
		var knr = (int)BBgrBladRegel.EBbdGegeven.RegelStatus;

		bool isElementarHzMeting;
		var regelStatus = (ERegelStatus)tabel.VeldInteger(knr, rij, out isElementarHzMeting);
		var nieuweStatus = regelStatus;

		switch (tabel.RijSoort(rij))
		{
			case '$':
			case '%':
			case 'A':
			case '^':
				// With an explicit STANDAARD or ATTENTIE, a row already in that status flips to
				// the other one, and otherwise it takes the requested status. Any other explicit
				// value leaves the status unchanged.
				if (toggleStatus != ERegelStatus.Nvt)
				{
					if (toggleStatus == ERegelStatus.STANDAARD ||
						toggleStatus == ERegelStatus.ATTENTIE)
					{
						var inverse = (int)(toggleStatus == ERegelStatus.STANDAARD ?
							ERegelStatus.ATTENTIE : ERegelStatus.STANDAARD);

						nieuweStatus = (int)regelStatus == (int)toggleStatus ?
							(ERegelStatus)inverse : toggleStatus;
					}
				}
				else
				{
					// Without toggleStatus these row kinds only swap between ATTENTIE and
					// STANDAARD.
					switch (regelStatus)
					{
						case ERegelStatus.ATTENTIE:
							nieuweStatus = ERegelStatus.STANDAARD;
							break;
						case ERegelStatus.STANDAARD:
							nieuweStatus = ERegelStatus.ATTENTIE;
							break;
					}
				}
				break;

			case '*':
			case '+':
			case '.':
			case '/':
			case '\\':
				if (toggleStatus != ERegelStatus.Nvt)
				{
					// An explicit value other than these three leaves the status unchanged.
					if (toggleStatus != ERegelStatus.STANDAARD &&
						toggleStatus != ERegelStatus.ATTENTIE &&
						toggleStatus != ERegelStatus.NIET_AFDRUKKEN)
						break;

					// Example: current STANDAARD with NIET_AFDRUKKEN gives NIET_AFDRUKKEN, while
					// STANDAARD with ATTENTIE or STANDAARD gives ATTENTIE. Current ATTENTIE simply
					// takes the requested value.
					switch (regelStatus)
					{
						case ERegelStatus.NIET_AFDRUKKEN:
							nieuweStatus = toggleStatus == ERegelStatus.STANDAARD ? toggleStatus : ERegelStatus.ATTENTIE;
							break;
						case ERegelStatus.STANDAARD:
							nieuweStatus = toggleStatus == ERegelStatus.NIET_AFDRUKKEN ?
								toggleStatus : ERegelStatus.ATTENTIE;
							break;
						case ERegelStatus.ATTENTIE:
							nieuweStatus = toggleStatus;
							break;
					}
				}
				else
				{
					// Without toggleStatus these row kinds cycle ATTENTIE → NIET_AFDRUKKEN →
					// STANDAARD → ATTENTIE.
					switch (regelStatus)
					{
						case ERegelStatus.ATTENTIE:
							nieuweStatus = ERegelStatus.NIET_AFDRUKKEN;
							break;
						case ERegelStatus.NIET_AFDRUKKEN:
							nieuweStatus = ERegelStatus.STANDAARD;
							break;
						case ERegelStatus.STANDAARD:
							nieuweStatus = ERegelStatus.ATTENTIE;
							break;
					}
				}
				break;
		}

		// The command carries both the old and the new status. Only the rows the table marks as
		// changed are redrawn afterwards.
		var opdr = new BWijzigRegelStatusBgrBladRegel(
			BBgrBladRegel.EBbdGegeven.RegelStatus, rij, regelStatus, nieuweStatus);
		m_BegrotingUi._Begroting._Bbd.OpdrachtUitvoeren(opdr);
		grid.TekenGewijzigdeRijen();
		return true;
	}

	private void OnTekenRij(BucGrid grid, int rij, ETekenRijFase fase)
	{
		// After a row is drawn, its header gets the "NietAfdrukken" style from MaakOpmaakStyles
		// when the row is not to be printed, and the style is cleared otherwise. The row border
		// follows the row's new-page flag.
		if (fase == ETekenRijFase.NaRijEgs)
		{
			var tabel = (BBgrBladTabel)grid._Tabel;
			if (tabel.VeldInteger((int)BBgrBladRegel.EBbdGegeven.RegelStatus, rij, out _) == (int)ERegelStatus.NIET_AFDRUKKEN)
				ZetRijKopStyle((int)BBgrBladRegel.EBbdGegeven.RegelStatus, rij, "NietAfdrukken");
			else
				ZetRijKopStyle((int)BBgrBladRegel.EBbdGegeven.RegelStatus, rij, String.Empty);

			grid.RijRand(rij, tabel.NieuwePagina(rij));
		}
	}

	/// <summary>
	/// Deliberately does nothing. ForceerOnCelLeave therefore calls the base implementation
	/// directly.
	/// </summary>
	public override bool OnCelLeave(int kol, int rij)
	{
		return true;
	}

	public void OnTextTipFetch(int col, int row, ref string tipText, ref bool showTip, ref short multiline, ref int tipWidth)
	{
		// Compares the grid column with the status column number. On that column the tip shows the
		// name of the row kind.
		if (col == (int)BBgrBladRegel.EBbdGegeven.RegelStatus && row >= 0)
		{
			char rs = _Tabel.RijSoort(row);
			tipText = _Tabel.RijSoortNaam(rs);
			showTip = true;
		}
	}

	private void OnRijKopDubbelKlik(object sender, int kol, int rij)
	{
		// Same toggle sequence as a double-click on the status cell.
		ToonAktieveRijKleur(-1);
		ToggleRegelStatus(this, rij);
		ToonAktieveRijKleur(rij);
	}


    public void Verversen(ETeVerversen teVerversen)
    {
		using (new BZandloper())
		{
			var tabel = m_BegrotingUi._Begroting._Bbd._Tabel;

			// A negative row number means there is nothing to clear. The single changed row is
			// cleared with count 1, and from _GewijzigdVanafRij the call uses count -1. The row
			// count is updated before the changed rows are redrawn.
			var nr = tabel._GewijzigdeRij;
			if (nr >= 0) WisGegevens(nr, 1, false);

			nr = tabel._GewijzigdVanafRij;
			if (nr >= 0) WisGegevens(nr, -1, false);

			BSetRowCount(tabel.AantalRijen());
			TekenGewijzigdeRijen();
		}
	}

	public void ForceerOnCelLeave()
	{
		base.OnCelLeave(BGetActiveColumnIndex(), BGetActiveRowIndex());
	}

	protected override void OnLeave(EventArgs e)
	{
		try
		{
			var rij = BGetActiveRowIndex();
			var kol = BGetActiveColumnIndex();
			// A pending edit is first copied from the cell into the sheet and edit mode is ended,
			// so the forced cell leave works on the committed value.
			if (BGetEditMode() && _WijzigingInCel)
			{
				GelijkTrekkenCellEnSheet(kol, rij);
				BSetEditMode(false);
			}

			if (rij >= 0 && kol >= 0)
				ForceerOnCelLeave();
			return;
		}
		catch (Exception ex)
		{
			_logger.LogExceptionWithMessage(ex);
			_client.ToonMelding(ProjectResources.TRD1613);
		}
		finally
		{
			base.OnLeave(e);
		}
	}

	public override bool OnRijEnter(int rij)
	{
		ZetNieuwePaginaStatus(rij);
		return base.OnRijEnter(rij);
	}

	/// <summary>
	/// Sets the "Pagina-einde" toolbar button to whether the given row starts a new page.
	/// </summary>
	internal void ZetNieuwePaginaStatus(int rijNr)
	{
		var tabel = (BBgrBladTabel)_Tabel;
		var knop = _client.ToolbarsManager.GeefTool<StateButtonTool>("Pagina-einde");
		var pagEinde = tabel.NieuwePagina(rijNr);
		knop.InitializeChecked(pagEinde);
	}

	public override BNamedStyleCollection MaakOpmaakStyles(BTabelOpmaak opmaak, bool merge)
	{
		var stijlen = base.MaakOpmaakStyles(opmaak, merge);
		var ns = StyleToevoegen("NietAfdrukken");
		 // Background colour for row headers of rows that are not to be printed, as applied in
		 // OnTekenRij.
		 ns.BackColor = BTucBegroting._sNietAfdrukkenKleur;

		for (int i = 0; i < opmaak.AantalKolommen(); i++)
		{
			var ok = opmaak.GeefKolom(i);
			switch ((BBgrBladRegel.EBbdGegeven)ok._TabelKolomNr)
			{
				case BBgrBladRegel.EBbdGegeven.RegelStatus:
					// The status header uses the _ilActModus image list, while the status cells
					// use _ilAfdModus.
					MaakPictureBoxKopStyle(ok, (Parent.Parent as BTradRefChild)._ilActModus, 2, stijlen);
					break;
				case BBgrBladRegel.EBbdGegeven.BestekKoppeling:
					MaakPictureBoxKopStyle(ok, (Parent.Parent as BTradRefChild)._ilMeten, 1, stijlen);
					break;
			}
		}
		return stijlen;
	}
	#endregion
}
}
