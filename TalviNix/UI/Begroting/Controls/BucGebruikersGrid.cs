/*
 * Shows a resource-use table (BMiddelenGebruik) in the budget grid. The constructor stores the
 * layout UI, hooks row drawing and builds the layout. Entering the grid or a row updates the
 * status bar icons from that row's budget line. Row headers of rows whose cost item is not active
 * get the "NietActief" style.
 */
namespace TalviNix.UI.Begroting.Controls;

using System;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Interfaces;
using TalviNix.UI.Brink;
using TalviNix.UI.Extensions;
using System.Runtime.Versioning;

/// <summary>
///		Grid voor de weergave van de BMiddelenGebruik in de UcBegroting
///		</summary>
[SupportedOSPlatform("windows")]
public class BucGebruikersGrid : BucTradBegrGegGrid
{
	private readonly BMiddelenGebruik m_MiddelenGebruik;
	private readonly BTabelOpmaakUi m_TabelOpmaakUi;

	///<summary>Constructor</summary>
	public BucGebruikersGrid(BTradRefChild parwin,
		BMiddelenGebruik middelenGebruik, BTabelOpmaakUi tabelopmaakui)
		: base(parwin, middelenGebruik, tabelopmaakui._Opmaak)
	{
		m_TabelOpmaakUi = tabelopmaakui;
		_TekenRijDlgte = OnTekenRij;

		m_MiddelenGebruik = middelenGebruik;
		// Runs after the fields and the row-draw delegate are set, so drawing can already use
		// them.
		TekenenMaakOpmaak();
	}

	protected override IBegrotingsRegel GeefBegrotingsRegel(int rijNr)
	{
		return ((BMiddelenGebruik)_Tabel).GeefBegrotingsRegel(rijNr);
	}

	public override BNamedStyleCollection MaakOpmaakStyles(BTabelOpmaak opmaak, bool merge)
	{
		var stijlen = base.MaakOpmaakStyles(opmaak, merge);
		var ns = StyleToevoegen("NietActief");
		 // Background colour for the row headers of inactive cost items, as applied in OnTekenRij.
		 ns.BackColor = BTucBegroting._sNietActiefKleur;

		return stijlen;
	}

	private void ToonStatusbar(int rij)
	{
		// Row -1 switches every icon off. A row without a budget line leaves the icons as they
		// were.
		if (rij != -1)
		{
			var br = ((BMiddelenGebruik)_Tabel).GeefBegrotingsRegel(rij);
			if (br != null)
			{
				m_TradRefChild.StatusBarPicToonLangtekst(br._HeeftLangtekst);
				m_TradRefChild.StatusBarPicToonHyperlink(br._HeeftUrl);
				m_TradRefChild.StatusBarPicToonMeetstaat(br._HeeftInterneMeetstaat);
				m_TradRefChild.StatusBarPicToonFactor(br._HeeftOpslag);
				// The hourly-wage icon is shown when the line does not use the standard hourly
				// wage.
				m_TradRefChild.StatusBarPicToonUurloon(! br._HeeftStdUurloon);
			}
		}
		else
		{
			m_TradRefChild.StatusBarPicToonLangtekst(false);
			m_TradRefChild.StatusBarPicToonHyperlink(false);
			m_TradRefChild.StatusBarPicToonMeetstaat(false);
			m_TradRefChild.StatusBarPicToonFactor(false);
			m_TradRefChild.StatusBarPicToonUurloon(false);
		}
	}

	protected override void OnEnter(EventArgs e)
	{
		base.OnEnter(e);

		// Only when the grandparent control is a BTradRefChild. The layout combo, active view and
		// status bar are then set for this grid.
		if (Parent.Parent is BTradRefChild child)
		{
			child.VulOpmakenCombo(true, m_TabelOpmaakUi);
			child._UcInChild.SetActiefUc(EViewKey.Gebruikers);

			ToonStatusbar(BGetActiveRowIndex());
		}
	}

	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		// Skipped in the designer, where no grid properties are drawn.
		if (this.IsInDesignMode())
			return;

		TekenGridEigenschappen(false);
	}

	public override bool OnRijEnter(int rij)
	{
		bool rijSelected = base.OnRijEnter(rij);
		// The status bar is only updated when the base grid reports the row as selected.
		if (rijSelected)
		{
			ToonStatusbar(rij);
		}
		return rijSelected;
	}

	private void OnTekenRij(BucGrid grid, int rijNr, ETekenRijFase fase)
	{
		if (fase == ETekenRijFase.NaRijEgs)
		{
			var kp = ((BMiddelenGebruik)_Tabel).GeefKostenpost(rijNr);

			// A row without a cost item keeps its current header style.
			if (kp != null)
			{
				if (kp._Actief)
					ZetRijKopStyle((int)BBgrBladRegel.EBbdGegeven.RegelStatus, rijNr, String.Empty);
				else
					ZetRijKopStyle((int)BBgrBladRegel.EBbdGegeven.RegelStatus, rijNr, "NietActief");
			}
		}
	}
}
