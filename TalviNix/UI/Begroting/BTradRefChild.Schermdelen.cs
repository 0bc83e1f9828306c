/*
 * Builds the screen parts of a budget child window, switches between them, and handles closing the
 * budget. BegrotingSluiten asks whether to save, then saves, saves-as or deletes the budget, and
 * reports whether the close must stop. Most MaakBuc methods create a grid control with a layout
 * from BTabelOpmaakUi and register it under an EViewKey through Toevoegen, so other code can
 * activate it by that key. The measurement-sheet methods create one BucBegrMeetstaat in
 * m_UcMeetstaat or reuse it, and move the active view between it and the grid of the current
 * subject in m_Onderwerp. ZoekContext uses the same keys to jump to the view and row a context
 * names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LanraVan;
using LanraVan.Interfaces;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.MetenInBim;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.Data;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Beheer;
using TalviNix.UI.Begroting.Controls;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma;
using TalviNix.UI.Valuta;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using Microsoft.Extensions.DependencyInjection;


namespace TalviNix.UI.Begroting;

/// <summary>
///     Deze class toont de begroting als boomstructuur in een grid
/// </summary>
public partial class BTradRefChild : BGridChild, IBTradRefChild, IUserInterface, IMetingenContainer,
		IBimKoppelingProvider, ITradModule, IDockableForm, IOpdrachtGewijzigdHandler, IBegrotingBerekendHandler
{
	/// <summary>
	/// Returns true only when the close must stop. A cancel, a failed save or an exception sets
	/// afbreken, but a forced close always returns false. Example: in a forced close where Opslaan
	/// fails, afbreken is set and a gzip save-as is tried, yet the result is still false.
	/// </summary>
	private bool BegrotingSluiten(bool geforceerd = false)
	{
		var afbreken = false;

		// Decides the save question. Demo mode and an unchanged budget give No without asking, and
		// a read-only existing file does the same. A forced close offers only Yes and No, so the
		// user cannot cancel it.
		DialogResult WilGebruikerOpslaanBijSluiten(bool forced)
		{
			if (_applicatie.Demo)
			{
				return DialogResult.No;
			}

			// A missing UI, database or budget counts as unchanged.
			var heeftWijziging = m_BegrotingUi?._BegrotingDb._Begroting?.IsGewijzigd() ?? false;
			if (!heeftWijziging)
			{
				return DialogResult.No;
			}

			var buttons = forced ? MessageBoxButtons.YesNo : MessageBoxButtons.YesNoCancel;
			var caption = ProjectResources.TRD12193 + BStatics.c_Spatie + m_BegrotingUi.BegrotingNaam();
			// A new budget gets its own question before the read-only check, so a changed new
			// budget is asked even when the read-only flag is set.
			if ((m_BestandMode & EBestandMode.Nieuw) == EBestandMode.Nieuw)
			{
				return MessageBox.Show(this, ProjectResources.TRD12194, caption,
					buttons, MessageBoxIcon.Question);
			}

			if ((m_BestandMode & EBestandMode.AlleenLezen) != 0)
			{
				return DialogResult.No;
			}

			var begrotingDb = m_BegrotingUi._BegrotingDb;
			if (heeftWijziging || m_BgrGewijzigd != EWijzigStatus.Geen)
			{
				return MessageBox.Show(this, ProjectResources.TRD12195, caption, buttons, MessageBoxIcon.Question);
			}

			if (m_BgrGewijzigd == EWijzigStatus.Geen)
			{
				return DialogResult.No;
			}
			return DialogResult.Yes;
		}

		// Runs save-as with Sluiten set. When OpslaanAlsBegroting returns false, the close is
		// marked to stop, which only takes effect when the close is not forced.
		void BegrotingOpslaanAls(bool asSerializedGzip)
		{
			var caption = _applicatie.Naam + BStatics.c_Spatie + ProjectResources.TRD12196;
			var mode = asSerializedGzip ? EBgrOpslaan.OpslaanAlsSerializedGzip : EBgrOpslaan.OpslaanAls;
			var bgrOpslaan =
				new BgrOpslaan
				{
					Mode = mode,
					Sluiten = true
				};
			if (!OpslaanAlsBegroting(caption, bgrOpslaan))
			{
				afbreken = true;
			}
		}

		// Runs only when the budget keeps a backup copy. It makes sure the backup folder exists
		// and, when the user is not authorised for that folder, only shows a warning without
		// stopping the close.
		void AfhandelenReserveKopie(IBegrotingDb bgrDb)
		{
			if (!bgrDb.HeeftReserveKopie())
			{
				return;
			}

			// An unconfigured location becomes an empty string, for which no folder is created.
			var locatie = _lanraVan.GetLocation(ApplicationLocation.Reservekopieen) ?? string.Empty;
			if (!string.IsNullOrEmpty(locatie))
			{
				Directory.CreateDirectory(locatie);
			}
			var mapGeautoriseerd =
				IoC.Resolve<Business.Interfaces.IMap>(ConfiguratieHelper.DefaultDatabaseType)
					.IsGebruikerGeautoriseerdVoorMap(locatie, Business.Interfaces.EMapContext.Kopie);
			if (!mapGeautoriseerd)
			{
				var mapContextAlsTitel = BrinkDirectory.MapContextAlsTitel(Business.Interfaces.EMapContext.Kopie);
				var vraag = string.Format(ProjectResources.TRA0032, mapContextAlsTitel, locatie);
				vraag += Environment.NewLine + ProjectResources.TRA0034;
				ToonMeldingStr(vraag);
			}
		}

        try
        {
			var bgrDb = m_BegrotingUi._BegrotingDb;
			// Yes saves the budget, using save-as for a new one and saving in place otherwise. No
			// deletes a new budget that was never saved. Cancel stops the close.
			switch (WilGebruikerOpslaanBijSluiten(geforceerd))
			{
				case DialogResult.Cancel:
					afbreken = true;
					break;
				case DialogResult.Yes:
					if ((m_BestandMode & EBestandMode.Nieuw) == EBestandMode.Nieuw)
					{
						BegrotingOpslaanAls(false);
					}
					else
					{
						using (new BZandloper())
						{
							// Records this budget as the last one opened, in the SQL Server
							// setting or in the ordinary setting depending on the configured
							// database.
							if (ConfiguratieHelper.IsSqlServerDatabase)
							{
								_lanraVan.Sql.LastBegroting.SetValue(bgrDb.GeefLocatie());
							}
							else
							{
								_lanraVan.LastBegroting.SetValue(bgrDb.GeefLocatie());
							}
							AfhandelenReserveKopie(bgrDb);
							// If the in-place save fails, a forced close falls back to a gzip
							// save-as and a normal close shows a message.
							if (!bgrDb.Opslaan(true))
							{
								afbreken = true;
								if (geforceerd)
								{
									BegrotingOpslaanAls(true);
								}
								else
								{
									_client.ToonMelding(ProjectResources.TRA0144);
								}
							}

							// The management view status is refreshed whether or not the save
							// succeeded.
							_client.VerversBeheer(BClient.EBeheerVerversen.Status, bgrDb.GeefParentLocatie());
						}
					}

					// The view location is stored and the change status cleared after either save
					// path, even when the save failed.
					BewaarBgrViewLocatie();
					m_BgrGewijzigd = EWijzigStatus.Geen;
					break;
				case DialogResult.No:
					if ((m_BestandMode & EBestandMode.Nieuw) == EBestandMode.Nieuw)
					{
						using (new BZandloper())
						{
							// A new budget the user declines to keep is closed and then deleted
							// from its location.
							bgrDb.Sluiten();
							bgrDb.Verwijderen();
						}
					}
					break;
			}
        }
        catch (Exception header)
        {
			// Any exception is logged and shown, and it stops a normal close.
			_logger.LogExceptionWithMessage(header);
			BForm._client.ToonMenuExceptionMelding(ProjectResources.TRD12193, header);
			afbreken = true;
		}

		// Example: Cancel on a normal close gives true, so the close stops; the same afbreken on a
		// forced close gives false.
		return afbreken && !geforceerd;
	}

	/// <summary>
	/// Builds the classic view: the budget grid with its layout, the filter grid and the tree, each
	/// registered under its own view key. The row-totals and row-window panes are reopened when the
	/// layout marks them visible. When no layout can be made, only the copy-link callback is set.
	/// </summary>
	protected virtual void MaakBucBegroting()
	{
		m_BegrotingUi._Begroting.VraagKopieerKoppelingFunctie(VraagKopieerKoppeling);
		BTabelOpmaakUi opmaakUi = BTabelOpmaakUi.MaakOpmaakUi() as BTabelOpmaakUi;
		if (opmaakUi == null)
		{
			return;
		}

		opmaakUi.Inlezen(m_BegrotingUi, GeefBegroting()._OpmBgr, false);
		m_UcBegroting = new BTucBegroting(this, m_BegrotingUi, opmaakUi, true);

		if (m_UcBegroting.IsVensterZichtbaar("_REGELTOTALENGRID"))
		{
			CmBldRegeltotalenClick(true);
		}
		if (m_UcBegroting.IsVensterZichtbaar("_REGELVENSTERGRID"))
		{
			CmBldRegelvensterClick(true);
		}

		Toevoegen(m_UcBegroting._UcGrid, opmaakUi, m_UcBegroting, EViewKey.KlassiekGrid);
		_UcRechts = m_UcBegroting;
		Toevoegen(m_UcBegroting._FilterGrid, m_UcBegroting._FilterOpmaakUi, m_UcBegroting, EViewKey.FilterGrid);
		_UcInChild.Toevoegen(m_UcBegroting._UcTree, EViewKey.KlassiekTree);
		// One handler serves both the add and remove events of the tree's children.
		m_UcBegroting._UcTree.ControlRemoved += UcTree_ControlAddeOrRemoved;
		m_UcBegroting._UcTree.ControlAdded += UcTree_ControlAddeOrRemoved;
		m_UcBegroting._Splitter.DoubleClick += OnSplitterDoubleClick;
		InitialiseerHoofdMenu(_BegrotingUi._AlleenLezen);
		OrgTreeVisible = m_UcBegroting._UcTree.Visible;
	}

	/// <summary>
	/// Builds the budget sheet view with its title hidden and a column-header double-click that
	/// opens the layout editor. It is placed at child index 0, the top of the z-order.
	/// </summary>
	private void MaakBucBegrotingBlad()
	{
		BTabelOpmaakUi opmaakUi = BTabelOpmaakUi.MaakOpmaakUi() as BTabelOpmaakUi;
		if (opmaakUi == null)
		{
			return;
		}

		m_UcBegrotingBlad = new BTucBegrotingblad(m_BegrotingUi, opmaakUi, this);
		m_UcBegrotingBlad.Dock = DockStyle.Fill;
		m_UcBegrotingBlad._ShowTitel = false;
		m_UcBegrotingBlad._Titel = ProjectResources.TRStaart;
		BucGrid bucGrid = m_UcBegrotingBlad._BucGrid;
		bucGrid._KolKopDubbelKlikDlgte = OnOpmaakWijzigen;
		Toevoegen(bucGrid, opmaakUi, m_UcBegrotingBlad, EViewKey.Begrotingblad);
		Controls.SetChildIndex(m_UcBegrotingBlad, 0);
	}

	/// <summary>
	/// Makes a layout for the budget sheet from a fresh table built by the budget and the budget's
	/// stored sheet layout; no view is registered here.
	/// </summary>
	private BTabelOpmaakUi MaakOpmaakUiBbd()
	{
		BTabelOpmaakUi bTabelOpmaakUi = new BTabelOpmaakUi();
		IBegroting begroting = m_BegrotingUi._Begroting;
		BBgrBladTabel table = begroting.MaakBgrBladTabel();
		bTabelOpmaakUi.Inlezen(table, begroting._OpmBbd, false);
		return bTabelOpmaakUi;
	}

	/// <summary>
	/// Builds the resources view. It holds two grids: the resources grid with the new layout and
	/// the users grid with the control's own layout, both registered for the same control.
	/// </summary>
	private void MaakBucMiddel()
	{
		BTabelOpmaakUi opmaakUi = BTabelOpmaakUi.MaakOpmaakUi() as BTabelOpmaakUi;
		if (opmaakUi != null)
		{
			BTucBegrMiddelen bTucBegrMiddelen = new BTucBegrMiddelen(this, m_BegrotingUi, opmaakUi);
			m_BucBegrMiddel = bTucBegrMiddelen;
			BucGrid middelGrid = bTucBegrMiddelen._MiddelGrid;
			bTucBegrMiddelen.Dock = DockStyle.Fill;
			bTucBegrMiddelen._ShowTitel = false;
			bTucBegrMiddelen._Titel = ProjectResources.TRMiddelen;
			Toevoegen(middelGrid, opmaakUi, bTucBegrMiddelen, EViewKey.Middelen);
			BucGrid gebruikersGrid = bTucBegrMiddelen._GebruikersGrid;
			Toevoegen(gebruikersGrid, bTucBegrMiddelen._GbrOpmaakUi, bTucBegrMiddelen, EViewKey.Gebruikers);
			Controls.SetChildIndex(bTucBegrMiddelen, 0);
		}
	}

	/// <summary>
	/// Reloads the measurement control with another sheet. Both grids are emptied first, with
	/// frozen rows and columns set to zero before the row and column counts. The old sheet is
	/// closed before the new one is read and shown, and a null budget line is passed as id -1.
	/// </summary>
	public void VerversMeetstaatData(IBegrotingsRegel? bgrRegel, BMeetstaat meetstaat, string opmaakNaam)
	{
		if (m_UcMeetstaat.GegGrid is not null)
		{
			m_UcMeetstaat.GegGrid.BSetRowsFrozen(0);
			m_UcMeetstaat.GegGrid.BSetColsFrozen(0);
			m_UcMeetstaat.TotGrid.BSetRowsFrozen(0);
			m_UcMeetstaat.TotGrid.BSetColsFrozen(0);
			m_UcMeetstaat.GegGrid.BSetRowCount(0);
			m_UcMeetstaat.GegGrid.BSetColumnCount(0);
			m_UcMeetstaat.TotGrid.BSetRowCount(0);
			m_UcMeetstaat.TotGrid.BSetColumnCount(0);
		}
		m_UcMeetstaat.SluitMeetstaat();
		GeefBegroting().LeesMeetstaat(meetstaat);
		meetstaat._AlleenLezen = _BegrotingUi._AlleenLezen;
		int bgrRegelId = bgrRegel?._Id ?? -1;
		m_UcMeetstaat.ToonMeetstaat(bgrRegelId, meetstaat, opmaakNaam, true);
	}

	/// <summary>
	/// Shows a measurement sheet in its pane. The control is created on first use and reused
	/// afterwards. On reuse, the data is reloaded and the active grid's layout replaced only when a
	/// different sheet is requested. An empty or null layout name falls back to the name of the
	/// sheet's model.
	/// </summary>
	private void MaakBucMeetstaat(IBegrotingsRegel? bgrRegel, BMeetstaat meetstaat, string? opmaakNaam)
	{
		ZetPaneAanUit(PANE_MEETSTAAT, true);
		if (opmaakNaam is not { Length: > 0 })
		{
			opmaakNaam = meetstaat._Model._Naam;
		}

		if (m_UcMeetstaat != null)
		{
			EViewKey ucKey = EViewKey.Meetstaat;
			_UcInChild.SetActiefUc(ucKey);
			m_UcMeetstaat.Enabled = true;
			m_UcMeetstaat.Visible = true;
			if (m_UcMeetstaat.Meetstaat != meetstaat)
			{
				VerversMeetstaatData(bgrRegel, meetstaat, opmaakNaam);
				((BGridsInChild)_UcInChild).GeefActiefGrid().OpmaakUiVervangen(m_UcMeetstaat.OpmaakUi);
			}
		}
		else
		{
			IBegroting begroting = GeefBegroting();
			begroting.LeesMeetstaat(meetstaat);
			meetstaat._AlleenLezen = _BegrotingUi._AlleenLezen;
			// Only a sheet without a layout gets the given name; an existing layout is kept.
			if (string.IsNullOrEmpty(meetstaat._Opmaak))
			{
				meetstaat.WijzigOpmaak(opmaakNaam);
			}
			var id = bgrRegel?._Id ?? -1;
            m_UcMeetstaat = new BucBegrMeetstaat(this, begroting, id, meetstaat, EBucBegrMeetstaatStatus.Default, BucBegrMeetstaat.MeetstaatToepassing.Begroting);
			Meetstaat.Controls.Add(m_UcMeetstaat);
			Meetstaat.Controls[0].Dock = DockStyle.Fill;
			((BGridsInChild)_UcInChild).Toevoegen(m_UcMeetstaat.GegGrid, m_UcMeetstaat.OpmaakUi, m_UcMeetstaat, EViewKey.Meetstaat);
		}
		_client.ToolbarsManager.Ribbon.ApplicationMenu2010.CloseUp();
		// Opened without a budget line, as from ZoekContext, the control's document id is cleared.
		if (bgrRegel == null)
		{
			m_UcMeetstaat.DocumentId = 0;
		}
		// A sheet with incorrect passive items shows a message and is corrected before the grid
		// gets focus.
		if (meetstaat.HeeftPassiefIncorrect())
		{
			MessageBox.Show(ProjectResources.TRD161917, ProjectResources.TRD161918, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			m_UcMeetstaat.CorrPassief();
		}
		m_UcMeetstaat.GegGrid.Focus();
	}

	private void DockManager_PaneActivate(object sender, ControlPaneEventArgs e)
	{
		// Floating-form mode is entered only when the activated pane holds the measurement
		// control.
		if (e.Pane.Control == m_UcMeetstaat)
		{
			_UcMeetstaat.BetreedMeetstaatZwevendForm();
		}
	}

	private void UcMeetstaat_ParentChanged(object sender, EventArgs e)
	{
		// When the measurement control moves to another parent, the current cell is saved.
		if (sender is BucBegrMeetstaat)
		{
			BewaarCel();
		}
	}

	protected void MeetstaatPanelActivated()
	{
		_UcMeetstaat.BetreedMeetstaatZwevendForm();
	}

	/// <summary>
	/// Hands the active view back to the grid of the current subject when the measurement pane is
	/// left. Nothing happens while a digitizer form is open or when no measurement control exists.
	/// </summary>
	protected void MeetstaatPanelDeactivate()
	{
		if (_client._DigitizerForm != null || m_UcMeetstaat == null)
		{
			return;
		}
		switch (m_Onderwerp)
		{
			case EWeergave.Klassiek:
				if (m_UcBegroting.IsFilterView())
				{
					_UcInChild.SetActiefUc(EViewKey.FilterGrid);
				}
				_UcInChild.SetActiefUc(EViewKey.KlassiekGrid);
				m_UcBegroting.KlassiekGrid_Enter_ZwevendeForm();
				break;
			case EWeergave.Begrotingblad:
				_UcInChild.SetActiefUc(EViewKey.Begrotingblad);
				break;
		}
	}

	/// <summary>
	/// Points an open digitizer form at this window's active grid.
	/// </summary>
	internal void ZetActief()
	{
		if (_client._DigitizerForm != null)
		{
			_client._DigitizerForm._Grid = _ActieveGrid;
		}
	}

	/// <summary>
	/// Leaves floating mode and returns to the classic grid when that is the subject; the budget
	/// sheet subject keeps its active view.
	/// </summary>
	public void VerlaatMeetstaatZwevend()
	{
		if (m_Onderwerp == EWeergave.Klassiek)
		{
			if (m_UcBegroting.IsFilterView())
			{
				_UcInChild.SetActiefUc(EViewKey.FilterGrid);
			}
			_UcInChild.SetActiefUc(EViewKey.KlassiekGrid);
		}
		_UcMeetstaat.VerlaatMeetstaatZwevendForm();
		m_UcBegroting.KlassiekGrid_Enter_ZwevendeForm();
	}

	/// <summary>
	/// Builds the hourly-wage view, hidden at first, whose changes trigger a grid refresh through
	/// VerversenHandler.
	/// </summary>
	private void MaakBucUurloon()
	{
		BTabelOpmaakUi opmaakUi = BTabelOpmaakUi.MaakOpmaakUi() as BTabelOpmaakUi;
		if (opmaakUi == null)
		{
			return;
		}

		BTucBegrUurloon bTucBegrUurloon = new BTucBegrUurloon(m_BegrotingUi, opmaakUi, m_BegrotingUi._AlleenLezen);
		BucGrid bucGrid = bTucBegrUurloon._BucGrid;
		bTucBegrUurloon.VerversenHandler = VerversenFunctie;
		bTucBegrUurloon.Visible = false;
		bTucBegrUurloon.Dock = DockStyle.Fill;
		bTucBegrUurloon._ShowTitel = false;
		bTucBegrUurloon._BucGrid.BSetBorderStyle(BorderStyle.None);
		bucGrid._KolKopDubbelKlikDlgte = OnOpmaakWijzigen;
		Toevoegen(bucGrid, opmaakUi, bTucBegrUurloon, EViewKey.Uurloon);
		Controls.SetChildIndex(bTucBegrUurloon, 0);
	}

	/// <summary>
	/// Builds the currency view, hidden at first. Each change in its visibility recomputes the
	/// currency use in the budget when that use is out of date.
	/// </summary>
	private void MaakBucValuta()
	{
		BTabelOpmaakUi opmaakUi = BTabelOpmaakUi.MaakOpmaakUi() as BTabelOpmaakUi;
		if (opmaakUi == null)
		{
			return;
		}

		BucValuta bucValuta = new BucValuta(m_BegrotingUi, opmaakUi, m_BegrotingUi.AlleenLezen(), ValutaGewijzigInTabel);
		bucValuta.Visible = false;
		bucValuta.Dock = DockStyle.Fill;
		bucValuta._ShowTitel = false;
		bucValuta._ValutaGrid._KolKopDubbelKlikDlgte = OnOpmaakWijzigen;
		bucValuta.VisibleChanged += Valuta_VisibleChanged;
		Toevoegen(bucValuta._ValutaGrid, opmaakUi, bucValuta, EViewKey.Valuta);
		Controls.SetChildIndex(bucValuta, 0);
	}

	private void Valuta_VisibleChanged(object sender, EventArgs e)
	{
		UpdateValutaInBegroting();
	}

	private void VerversenFunctie(object sender, EventArgs a)
	{
		Verversen(ETeVerversen.Grid);
	}

	/// <summary>
	/// Recomputes only when the budget version is newer than the version the currency view last
	/// saw, then records the new version. Example: budget version 7 and view version 5 give a
	/// recompute and set the view to 7; a second call without changes does nothing.
	/// </summary>
	private void UpdateValutaInBegroting()
	{
		if (_UcInChild.GeefUc(EViewKey.Valuta) is BucValuta valuta && m_BegrotingUi is not null && m_BegrotingUi._Begroting._Versie > valuta._Versie)
		{
			m_BegrotingUi._Begroting.BerekenValutaGebruik();
			valuta._Versie = m_BegrotingUi._Begroting._Versie;
		}
	}

	/// <summary>
	/// Builds the management view for measurement-sheet models with the measurement-sheets part
	/// hidden, and loads all its items at once.
	/// </summary>
	private void MaakBucBeheerMtsBgrModellen()
	{
		IMeetstaatModelVzl meetstaatModelVzl = m_BegrotingUi._Begroting._MeetstaatModelVzl;
		IBegrotingDb begrotingDb = m_BegrotingUi._BegrotingDb;
		BTucBeheerMdlOpmMts bTucBeheerMdlOpmMts = new BTucBeheerMdlOpmMts(this, begrotingDb._Begroting, BucBeheerModellen.ESjabloonBeheer.DocMeetstaatModel, m_BegrotingUi._AlleenLezen);
		bTucBeheerMdlOpmMts._BucBeheerMeetstatenVisible = false;
		bTucBeheerMdlOpmMts._BucBeheerModellen.Verversen(BClient.EBeheerVerversen.Alles);
		Toevoegen(bTucBeheerMdlOpmMts, EViewKey.BeheerModelMts);
	}

	/// <summary>
	/// Builds the view that manages measurement sheets per budget line, hidden at first and placed
	/// in front.
	/// </summary>
	private void MaakBucBeheerMtsBgrMeetstaten()
	{
		BTucBeheerMtsBgrRgl bTucBeheerMtsBgrRgl = new BTucBeheerMtsBgrRgl(this, _BegrotingUi._Begroting, m_BegrotingUi._AlleenLezen);
		bTucBeheerMtsBgrRgl.Visible = false;
		bTucBeheerMtsBgrRgl.Dock = DockStyle.Fill;
		Toevoegen(bTucBeheerMtsBgrRgl, EViewKey.BeheerMtsBgr);
		Controls.SetChildIndex(bTucBeheerMtsBgrRgl, 0);
	}

	protected virtual void BewaarVensterStatus()
	{
	}

	/// <summary>
	/// Only the classic subject gives a finer context; any other subject gives EViewKey.Geen.
	/// </summary>
	public EViewKey GeefHuidigeContext()
	{
		EViewKey result = EViewKey.Geen;
		if (m_Onderwerp == EWeergave.Klassiek)
		{
			result = m_UcBegroting.GeefHuidigeContext();
		}
		return result;
	}

	/// <summary>
	/// The index is not checked; a value outside m_StatusBarIndex throws IndexOutOfRangeException.
	/// </summary>
	public int GeefStatusBarIndex(int index)
	{
		return m_StatusBarIndex[index];
	}

	public int[] GeefStatusBarIndexes()
	{
		// Returns the array itself, so changes made by a caller affect this window.
		return m_StatusBarIndex;
	}

	/// <summary>
	/// Returns the location prefixed with R, or null when the HistBstLijstInclRef setting is not
	/// true. When testdefext is set and the location is not a table, its extension must be allowed
	/// by BrinkDatabase and must pass TestDefExt against the default history extension, otherwise
	/// null is returned. Example: an accepted location "a.b" gives "Ra.b".
	/// </summary>
	protected override string? GeefVolledigeHistNaam(bool testdefext)
	{
		if (!_lanraVan.HistBstLijstInclRef.Value.GetValueOrDefault())
		{
			return null;
		}
		string locatie = m_BegrotingUi._BegrotingDb.GeefLocatie();
		bool applyDefExt = true;
		if (testdefext && m_BegrotingUi._BegrotingDb._LocatieType != ELocatieType.Tabel)
		{
			if (!BrinkDatabase.MagExtensie(Path.GetExtension(locatie)))
			{
				applyDefExt = false;
			}
			if (applyDefExt)
			{
				applyDefExt = TestDefExt(locatie, _applicatie.HistorieStandaardExtensie);
			}
		}
		if (applyDefExt)
		{
			return $"R{locatie}";
		}
		return null;
	}

	/// <summary>
	/// The telemetry name is the class name, a dot and the item name, for example
	/// "BTradRefChild.X".
	/// </summary>
	private void MenuItemLoggen(string naam) => _telemetryClient.TrackMenuItem($"{nameof(BTradRefChild)}.{naam}");

	protected void ToonWindowTitel()
	{
		ToonWindowTitel(onDeactivate: false);
	}

	/// <summary>
	/// A saved budget shows its location or its name, depending on HistPadInTitel; a new budget
	/// shows a "new" prefix with its name. Then " - " and GeefTitel are appended. On deactivation
	/// the text is cut to 50 characters plus "...", so a 70-character title becomes 53 characters.
	/// The BIM pane title repeats the same text.
	/// </summary>
	protected void ToonWindowTitel(bool onDeactivate)
	{
		if (m_BegrotingUi == null)
		{
			return;
		}
		IBegrotingDb begrotingDb = m_BegrotingUi._BegrotingDb;
		string text;
		if ((m_BestandMode & EBestandMode.Nieuw) != EBestandMode.Nieuw)
		{
			text = ((_lanraVan.HistPadInTitel.Value.GetValueOrDefault()) ? begrotingDb.GeefLocatie() : begrotingDb._Begroting._Naam);
		}
		else
		{
			text = $"{ProjectResources.TRNieuw}: {begrotingDb._Begroting._Naam}";
		}
		text += " - ";
		text += GeefTitel();
		if (onDeactivate && text.Length > 50)
		{
			text = text.Substring(0, 50) + "...";
		}
		Text = text;
		ZetPaneTitel("Web Browser BIM-meetstaten", $"{ProjectResources.TRBIM_meetstaten} [{text}]");
	}

	public virtual void SetMenuFuncties(EViewKey gridtype, bool mode)
	{
		_activeerMenukeuzes.ZetMenuKeuzes(gridtype, mode, GetType());
	}

	/// <summary>
	/// Registers this window as the active budget context before the menu choices are reset and
	/// set. Forcing happens only when both aan and forceren are true.
	/// </summary>
	protected virtual void ZetContextMenufuncties(EWeergave onderwerp, bool aan, bool forceren = false)
	{
		_actieveBegrotingContext.Registreer(this);
		_activeerMenukeuzes.Initialiseer();

		if (aan & forceren)
		{
			_activeerMenukeuzes.Forceren();
		}

		_activeerMenukeuzes.ZetContextMenufuncties(onderwerp, aan, GetType());
	}

	public void ShortcutsVrijgevenVoor(EViewKey viewKey)
	{
		// Only the measurement view frees the tree's shortcuts.
		if (viewKey == EViewKey.Meetstaat)
		{
			_UcBegroting._UcTree.ShortcutsVrijgeven();
		}
	}

	/// <summary>
	/// Moves this window to the view and row a context names. Returns false only when no budget is
	/// loaded or the context names another document; otherwise it returns true, even when no row
	/// gets selected. A negative line number only switches the subject.
	/// </summary>
	public override bool ZoekContext(BContext context)
	{
		if (m_BegrotingUi == null || m_BegrotingUi._BegrotingDb == null)
		{
			return false;
		}
		if (context._Document != null && !m_BegrotingUi._BegrotingDb.HeeftLocatie(context._Document))
		{
			return false;
		}
		EViewKey viewKey = context._View;
		EWeergave weergave = GeefWeergave(viewKey);
		if (m_Onderwerp != weergave)
		{
			m_Onderwerp = weergave;
			WisselOnderwerp(m_Onderwerp);
		}
		int rijIndex = 0;
		if (context._RegelNummer < 0)
		{
			return true;
		}
		bool activeerGrid = true;
		switch (m_Onderwerp)
		{
			case EWeergave.Klassiek:
				if (viewKey == EViewKey.Meetstaat || context._ExtraLetter == 'm')
				{
					int extraNummer = context._ExtraNummer;
					if (extraNummer > 0)
					{
						BMeetstaat bMeetstaat = m_BegrotingUi._Begroting.GeefMeetstaat(extraNummer);
						if (bMeetstaat != null)
						{
							MaakBucMeetstaat(null, bMeetstaat, bMeetstaat._Opmaak);
							rijIndex = context._RegelNummer - 1;
						}
					}
				}
				else if (viewKey == EViewKey.FilterGrid)
				{
					// The filter grid maps the line through the filtered table; the classic grid
					// maps it through the unfiltered one.
					rijIndex = GeefBegrotingTabel().RijIndex(context._RegelNummer);
				}
				else
				{
					rijIndex = GeefOngefilterdeTabel().RijIndex(context._RegelNummer);
				}
				break;
			case EWeergave.Begrotingblad:
				rijIndex = context._RegelNummer - 1;
				break;
			case EWeergave.Middel:
				if (_ActieveUserControl is BTucBegrMiddelen bTucBegrMiddelen)
				{
					// With letter l and an extra number other than -1, the row is looked up by
					// that number; otherwise it is looked up by the line number.
					rijIndex = ((context._ExtraNummer != -1 && context._ExtraLetter == 'l') ? bTucBegrMiddelen.GeefRijNummer(context._ExtraNummer) : bTucBegrMiddelen.GeefRijNummer(context._RegelNummer));
				}
				break;
			case EWeergave.ModelBeheer:
				(_ActieveUserControl as BTucBeheerMdlOpmMts)?._BucBeheerModellen.GaNaarItem(context._RegelNummer);
				// Management views move to the item themselves, so no grid is activated.
				activeerGrid = false;
				break;
			case EWeergave.MeetstaatBeheer:
				if (_ActieveUserControl is BTucBeheerMtsBgrRgl bTucBeheerMtsBgrRgl)
				{
					if (context._ExtraNummer != -1)
					{
						bTucBeheerMtsBgrRgl.GaNaarContext(context);
					}
				}
				activeerGrid = false;
				break;
		}
		if (!activeerGrid)
		{
			return true;
		}
		_UcInChild.SetActiefUc(viewKey);
		BucGrid bucGrid = _ActieveGrid;
		if (bucGrid == null || rijIndex < 0)
		{
			return true;
		}
		bucGrid.ToonAktieveRijKleur(-1);
		bucGrid.BSetActiveRowIndex(rijIndex);
		// A row strictly inside the visible range is scrolled to the nearest position; any other
		// row, including the first and last visible rows, is centred.
		if (rijIndex > bucGrid.BGetViewportTopRow(RowViewportIndex) && rijIndex < bucGrid.BGetViewportBottomRow(RowViewportIndex))
		{
			bucGrid.BShowActiveCell(EGridToonRij.Nearest);
		}
		else
		{
			bucGrid.BShowActiveCell(EGridToonRij.Center);
		}
		bucGrid.ToonAktieveRijKleur(rijIndex);
		// The tree follows the row only in the classic grid and when AutoSyncFoldersOnChangingLine
		// is on, which it is when unset. The row is clamped to the last row, and a StuIndex of 0
		// or less skips the sync.
		if (_lanraVan.Functions.AutoSyncFoldersOnChangingLine.Value.GetValueOrDefault(defaultValue: true) && m_Onderwerp == EWeergave.Klassiek && viewKey == EViewKey.KlassiekGrid)
		{
			rijIndex = Math.Min(rijIndex, bucGrid.BGetRowCount() - 1);
			int stuIndex = m_BegrotingUi.StuIndex(rijIndex);
			if (stuIndex > 0)
			{
				m_UcBegroting.SynchroniseerTreeMetGrid(stuIndex);
			}
		}
		bucGrid.ResetSpellingErrors();
		return true;
	}
}
