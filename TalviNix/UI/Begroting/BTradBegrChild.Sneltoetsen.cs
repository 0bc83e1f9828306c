/*
 * Holds the shortcut and menu handlers of the estimate window: cut, paste, adding rows, tree-node
 * actions, discount-group dialogs, recalculation and the admin-coding run. Admin coding starts
 * with DoAdmicodeDlg, which supplies a reference estimate and a mask. AdmiCoderen then pairs each
 * element row with the first reference element whose code passes AdmiValideCode and writes the
 * reference cost centre into the row. Most handlers call BewaarCel first to save the cell being
 * edited. Exceptions are caught, logged and shown through the menu exception message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Data.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Begroting.Controls;
using TalviNix.UI.Begroting.Dialogs;
using TalviNix.UI.Begroting.Grids;
using TalviNix.UI.Brink;
using TalviNix.UI.Modulen.Admi;
using TalviNix.UI.Programma;

namespace TalviNix.UI.Begroting;

public partial class BTradBegrChild : BTradRefChild, IReserveKopie
{
	/// <summary>
	/// Spaties in een Maskerstring <see cref="System.String" /> worden als wildcard opgevat, waar
	/// iets anders kan staan
	///
	/// parameter masker kan zijn: [m##g 5110 40 .. i.c.m. materiaal.xxxxxx] 
	/// - a.code is [EM99G 5110 40 .... TOTAAL ARBEID SPECIF.]
	/// - b.code is [MG99G 5110 40 .... TOTAAL MATERIAAL SPECIF.]
	/// - c.code is [OG99G 5110 40 .... TOTAAL ONDERAAN SPECIF.]
	/// - d.code is [MM008 5100 40 ... i.c.m. Materiaal.        ]
	/// parameter hoofdstroomcode kan zijn: [EM99G 5110 40 .... TOTAAL ARBEID SPECIF.]
	/// 
	/// resultaat
	/// [EM99G 5110 40 .... TOTAAL ARBEID SPECIF.]     = Valid Admi-Code
	/// [MG99G 5110 40 .... TOTAAL MATERIAAL SPECIF.]  = Valid Admi-Code
	/// [OG99G 5110 40 .... TOTAAL ONDERAAN SPECIF.]   = Valid Admi-Code
	/// [MM008 5100 40 ... i.c.m. Materiaal.        ]  = -
	/// </summary>
	/// <param name="code"> </param>
	/// <param name="refcode"> </param>
	/// <param name="masker"> </param>
	/// <returns> ja </returns>
	public static bool AdmiValideCode(string code, string refcode, string masker)
	{
		// Only positions covered by both refcode and masker are compared, so a longer code is
		// never looked at past that point.
		int lengte = Math.Min(refcode.Length, masker.Length);
		if (lengte == 0) return false;

		if (code.Length == 0) return false;
	
		StringBuilder codeSb = new();
		StringBuilder refcodeSb = new();

		for (int i = 0; i < lengte; i++)
		{
			// A code shorter than the mask fails as soon as a non-space mask position falls beyond
			// its end; trailing mask spaces are ignored.
			if (i > code.Length -1 && masker[i] != ' ')
			{
				return false;
			}

			char ch = masker[i];
			switch (ch)
			{
				case ' ':
					continue;
				// '#' demands a space in refcode and appends the code character, so the final
				// string compare also demands a space in code at that position.
				case '#':
					codeSb.Append(code[i]);
					if (refcode[i] != ' ')
					{
						return false;
					}
					refcodeSb.Append(refcode[i]);
					break;
				default:
				{
					// '*' puts no constraint on the character itself, only that code and refcode
					// hold the same one there, which the final compare enforces.
					if (ch == '*')
					{
						codeSb.Append(code[i]);
						refcodeSb.Append(refcode[i]);
					}
					else // letters en tekens
					{
						// A literal mask character must appear in refcode here, and through the
						// final compare in code too; the check is case-sensitive.
						codeSb.Append(code[i]);
						if (refcode[i] != masker[i])
						{
							return false;
						}
						refcodeSb.Append(refcode[i]);
					}

					break;
				}
			}
		}

		// Both builders get one character per non-space mask position, so equal strings mean every
		// such position matched. Example: masker "M*#1", refcode "MX 1" gives e = "MX 1"; code "MX
		// 1" matches, while code "MY 1" gives c = "MY 1" and fails.
		var c = codeSb.ToString();
		var e = refcodeSb.ToString();

		if (string.IsNullOrEmpty(c) || string.IsNullOrEmpty(e))
		{
			return false;
		}

		// An all-space mask leaves both strings empty and returns false above, so such a mask
		// matches nothing.
		return c == e;
	}

	#region Admicode

	/// <summary>
	/// Processes every editable element row of the current estimate, looking up its reference row
	/// by code and mask. The not-found and no-cost-centre rows are counted, written to the logbook
	/// and reported in one warning at the end.
	/// </summary>
	private void AdmiCoderen(IBegrotingDb referentieBegrotingDb, string masker)
	{
		_logboek.Document = m_BegrotingUi._BegrotingDb.GeefLocatie();
		_logboek.ContextView = EViewKey.KlassiekGrid;
		// The reference estimate is only read in when LeesBegroting succeeds; the structure lines
		// of both estimates are then loaded before any row is read.
		if (referentieBegrotingDb.LeesBegroting())
		{
			referentieBegrotingDb.Inlezen(true);
		}

		var cBgrBask = GeefBegroting();
		var cBgrBskStru = cBgrBask._Stu;
		cBgrBskStru.LeesStructuurRegels();
		var refBgr = referentieBegrotingDb._Begroting;
		var refBgrStru = refBgr._Stu;
		refBgrStru.LeesStructuurRegels();
		
		int aantalNietGevonden = 0;

		// doorloop begroting
		for (int cIdx = 0; cIdx < cBgrBask._Stu._Aantal; cIdx++)
		{
			cBgrBskStru.LeesBegrotingsRegel(cIdx);
			var cBgrBskRegel = cBgrBskStru[cIdx]._Regel;

			// Rows marked NIET_BEWERKEN and rows that are not elements are skipped and are never
			// counted as missing.
			if (cBgrBskRegel._OnderbouwingType == EOnderbouwing.Element
				&& ! cBgrBskRegel.HeeftStatus(ERegelStatus.NIET_BEWERKEN))
			{
				string cCode = cBgrBskRegel.GeefString(BBegrotingsRegel.EGegeven.CclCde, true);
				bool cGevonden = false;

				// doorloop referentiebegroting op zoek naar deze code
				for (int refIdx = 0; refIdx < refBgr._Stu._Aantal; refIdx++)
				{
					refBgrStru.LeesBegrotingsRegel(refIdx);
					var refBgrRegel = refBgrStru[refIdx]._Regel;

					if (refBgrRegel._OnderbouwingType == EOnderbouwing.Element)
					{
						string refCode = refBgrRegel.GeefString(BBegrotingsRegel.EGegeven.CclCde, true);
						// The first matching reference element wins; the breaks below stop the
						// search after it whether or not a cost centre was written.
						if (AdmiValideCode(cCode, refCode, masker))
						{
							// Set before the cost-centre check, so a match without a cost centre
							// is logged once under its own message and not again as not found.
							cGevonden = true;

							// bepaal de totalen van de posten
							double uren = cBgrBskRegel.GeefDouble(BBegrotingsRegel.EGegeven.Uren, out _);
							double materiaalBedrag = cBgrBskRegel.GeefDouble(BBegrotingsRegel.EGegeven.NettoMateriaal, out _);
							double materieelBedrag = cBgrBskRegel.GeefDouble(BBegrotingsRegel.EGegeven.NettoMaterieel, out _);
							double onderaannemerBedrag = cBgrBskRegel.GeefDouble(BBegrotingsRegel.EGegeven.NettoOnderaanneming, out _);

							// kostensoort bepalen
							string BepaalKostensoort()
							{
								// Priority is hours, then material, then equipment, then
								// subcontracting; with all four zero the kind is empty and no cost
								// centre is looked up.
								if (uren != 0)
									return ProjectResources.TRl_arbeid;

								if (materiaalBedrag != 0)
									return ProjectResources.TRl_materiaal;
								
								if (materieelBedrag != 0)
									return ProjectResources.TRl_materieel;
								
								if (onderaannemerBedrag != 0)
									return ProjectResources.TRl_onderaanneming;
								
								return string.Empty;
							}

							// kostenplaats: the reference code of the cost kind goes into the
							// monitoring code of that kind; an empty reference code is no cost centre
							BOpdracht? ZoekKostenPlaats(string kostenplaats)
							{
								if (string.IsNullOrWhiteSpace(kostenplaats))
									return null;

								// Uses the same priority order as the caller, so the monitoring
								// field always belongs to the kind whose reference group was
								// passed in.
								var gegeven = uren != 0 ? BBegrotingsRegel.EGegeven.BwcArb
									: materiaalBedrag != 0 ? BBegrotingsRegel.EGegeven.BwcMta
									: materieelBedrag != 0 ? BBegrotingsRegel.EGegeven.BwcMte
									: BBegrotingsRegel.EGegeven.BwcOda;
								return new BBegroting.BWijzigRegelGegeven(cIdx, gegeven, kostenplaats.Trim());
							}

							// Each cost kind takes its cost centre from its own group field in the
							// reference row: type of work for hours, group fields for the others.
							var refUren = refBgrRegel.GeefString(BBegrotingsRegel.EGegeven.SoortWerk, true);
							var refMateriaal = refBgrRegel.GeefString(BBegrotingsRegel.EGegeven.GroepMateriaal, true);
							var refMaterieel = refBgrRegel.GeefString(BBegrotingsRegel.EGegeven.GroepMaterieel, true);
							var refOnderaanneem = refBgrRegel.GeefString(BBegrotingsRegel.EGegeven.GroepOnderaannemen, true);
							BOpdracht? cSel = null;
							var kostensoort = BepaalKostensoort();
							if (uren != 0)
							{
								cSel = ZoekKostenPlaats(refUren);
							}
							else if (materiaalBedrag != 0)
							{
								cSel = ZoekKostenPlaats(refMateriaal);
							}
							else if (materieelBedrag != 0)
							{
								cSel = ZoekKostenPlaats(refMaterieel);
							}
							else if (onderaannemerBedrag != 0)
							{
								cSel = ZoekKostenPlaats(refOnderaanneem);
							}

							// Null covers both a blank reference group and a row whose four
							// amounts are all zero.
							if (null == cSel)
							{
								cBgrBask._Gezant.LogboekMelding(cBgrBskRegel, $"{ProjectResources.TRReferentiecode} {refCode} : {ProjectResources.TRA015053} {kostensoort} {ProjectResources.TRA015054}.");
								aantalNietGevonden++;
								break;
							}
	                    
							// The command is registered with the command administration before it
							// runs on the estimate.
							cBgrBask._OpdrachtVzl.Aanmelden(cSel);
							cSel.Uitvoeren(cBgrBask);

							break;
						}
					}
				}

				// Only reached when no reference element passed the mask test for this code.
				if (!cGevonden)
				{
					cBgrBask._Gezant.LogboekMelding(cBgrBskRegel, ProjectResources.TRA0150122105 + BStatics.c_Spatie + cCode + BStatics.c_Spatie + ProjectResources.TRC911319);
					aantalNietGevonden++;
				}
			}
		}
		// alle mutaties tekenen
		_ActieveGrid.TekenGewijzigdeRijen();

		
		// One summary warning carrying the combined count of both failure kinds.
		if (aantalNietGevonden > 0)
		{
			MessageBox.Show(string.Format(ProjectResources.TRD110, aantalNietGevonden), ProjectResources.TRD111, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
	}

	/// <summary>
	/// Returns the dialog result with the reference name and mask; both strings stay empty unless
	/// the user confirmed with OK.
	/// </summary>
	private Tuple<DialogResult,string,string> DoAdmicodeDlg()
	{
		string refName = string.Empty;
		string masker = string.Empty;

		using (AdmiBegrDlg admiBegrDlg = new AdmiBegrDlg(false))
		{
			DialogResult diglRes = admiBegrDlg.ShowDialog(this);
			if (diglRes == DialogResult.OK)
			{
				refName = admiBegrDlg._RefName;
				masker = admiBegrDlg._Masker;
			}

			return Tuple.Create(diglRes, refName, masker);
		}
	}

	#endregion

	/// <summary>
	/// In the measurement pane the tree shortcut is skipped; otherwise a focused tree adds a
	/// sub-element instead of a grid row.
	/// </summary>
	internal override void BwrRegelToevoegen(bool ervoor)
	{
		bool overzichtsmode = false;

		// Hier vragen we na of het om de meetstaat gaat.
		if (TradDockManager.ActivePane != null && TradDockManager.ActivePane.Key == PANE_MEETSTAAT)
		{
			overzichtsmode = true;
		}

		if ( ! overzichtsmode)
		{
			if (_UcBegroting._UcTree.TreeView.Focused || _UcBegroting.ActiveControl == _UcBegroting._UcTree)
			{
				CmBgrClcTvwNieuwClick(this);
				return;
			}
		}

		BucGrid grid = _ActieveGrid;
		IBegrotingTabel tabel = GeefBegrotingTabel();
		if (_UcInChild.GeefActiefUc()._Sleutel == EViewKey.KlassiekGrid)
		{
			// In the classic grid, adding after a collapsed row first unfolds it; adding before a
			// row unfolds all parents of the row above. Other views go straight to the base
			// method.
			IBegrotingsRegel? bgrRegel = null;
			int currentRowIndex = grid.BGetActiveRowIndex();
			if (currentRowIndex >= 0)
			{
				bgrRegel = tabel.GeefBegrotingsRegel(currentRowIndex);
			}

			// Bij ervoor gaan we ook klappen, als we verder gaan dus.
			if (!ervoor)
			{
				// KlappenTijdensWerk
				if (bgrRegel != null && bgrRegel.HeeftStatus(ERegelStatus.INGEKLAPT))
				{
					((BTucBegrotingGrid)grid).ToggleInUitKlappen(currentRowIndex);	
				}
			}
			else
			{
				// The row above the active one is used here, and the regel read from the current
				// row is replaced.
				int previousRow = currentRowIndex - 1;
				bgrRegel = tabel.GeefBegrotingsRegel(previousRow);
				if (bgrRegel != null)
				{
					_UcBegroting.KlapAlleParentsUitVanStuIndex((BTucBegrotingGrid)grid, previousRow);
				}
			}
			
			base.BwrRegelToevoegen(ervoor);
		}
		else
		{
			base.BwrRegelToevoegen(ervoor);
		}
	}

	#region Hotkey Functions

	/// <summary>
	/// Saves the cell, adds a special row when the grid is an estimate grid, then inserts before or
	/// after the active row.
	/// </summary>
	internal void CmBwrRglNieuwSpeciaalClick(object sender, bool ervoor)
	{
		try
		{
			BewaarCel();
			BucGrid grid = _ActieveGrid;
			if (grid is BTucBegrotingGrid)
			{
				_ActieveGrid.SetActieContext(EActieContext.Editmode);
				GeefBegrotingTabel().RijToevoegenSpeciaal();
			}
			grid.OnRegelBij(ervoor);
		}
		catch (Exception ex)
		{
			_logger.LogExceptionWithMessage(ex);
			_client.ToonMenuExceptionMelding(sender, ex);
		}
		finally
		{
			// Restores the other edit mode even when no special row was added or an exception
			// occurred.
			_ActieveGrid.SetActieContext(EActieContext.AnderEditMode);
		}
	}

	/// <summary>
	/// Cut tries several targets in turn: a text box in the active panel, the search panel, edit
	/// mode, read-only mode and then the grid selection of the active view.
	/// </summary>
	public override void CmBwrSlcKnippenClick(object sender)
	{
		try
		{
			// A text box in the active panel gets a plain text cut and the grid is left alone.
			Control? control = GetActivePanelControl(true, true);
			if (  control != null)
			{
				((TextBox)control).Cut();
				return;
			}

			BucGrid grid = _ActieveGrid;

			// The search panel may handle the cut itself, which ends the handler.
			if (BucZoek.BronVoorKnippen(_ActieveUserControl, true))
			{
				return;
			}

			if (grid == null || grid.BGetRowCount() == 0)
			{
				return;
			}

			// A block that spans more rows without whole rows being selected cannot be cut, and
			// the user is told so.
			int noRow = grid.BGetSelBlockRow(0);
			int noRow2 = grid.BGetSelBlockRow2(0);
			if (grid.BGetSelectedRows() == 0 && noRow != noRow2)
			{
				MessageBox.Show(ProjectResources.TRE26, ProjectResources.TRE27, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			using (new BZandloper())
			{
				// In edit mode the base class cuts cell text; in a read-only estimate the
				// selection is only copied.
				if (grid.BGetEditMode())
				{
					base.CmBwrSlcKnippenClick(sender);
				}
				else if (m_BegrotingUi._AlleenLezen)
				{
					CmBwrSlcKopierenClick(sender);
				}
				else
				{
					// Passing -1 hides the active-row colour while rows change; it is restored
					// with the active row index at the end.
					grid.ToonAktieveRijKleur(-1);
					UserControl? uc = _ActieveUserControl;
					if (uc is BTucBegroting bTucBegroting)
					{
						// Without a row selection only a single column may be cut; the selected
						// cells are cleared rather than whole rows.
						BSelectie? selectieVanActieveGrid = GeefSelectieVanActieveGrid(true, false);
						if (selectieVanActieveGrid == null)
						{
							if (grid.BGetSelBlockCol(0) == grid.BGetSelBlockCol2(0))
							{
								int tabelKolomNr = -1;
								bool enterIsKnippen = true;
								if (
									grid is BTucRegelVensterGrid regelvensterGrid)
								{
									// De regelvenstergrid lezen en wissen we kolom voor kolom.
									tabelKolomNr = grid.BGetActiveRowIndex();
									// Here the active row index stands for the field, so the field
									// on that row is cleared.
									regelvensterGrid.RegelVensterVeldLeegmaken(tabelKolomNr);
								}
								else
								{
									int gridKolom = grid.BGetActiveColumnIndex();
									// The grid column is mapped to its table column and cast to a
									// regel field to decide how that field is cleared.
									tabelKolomNr = grid._Opmaak.GeefKolom(gridKolom)._TabelKolomNr;
									 BBegrotingsRegel.EGegeven egiven = (BBegrotingsRegel.EGegeven)tabelKolomNr;
									  switch (egiven)
									  {
										// These two fields are reset to 0 on the active estimate
										// row instead of being cut.
										case BBegrotingsRegel.EGegeven.ProjectenSoort:
										case BBegrotingsRegel.EGegeven.VoorniveauHoevSrt:
										{
											int r = GeefActieveBegrotingsRegel();
											   m_BegrotingUi._Begroting.WijzigIntegerBgrRegel(r, (BBegrotingsRegel.EGegeven)tabelKolomNr, 0);
											   enterIsKnippen = false;
											   break;
										}
									// This field is left unchanged, so a cut on it does nothing.
									case BBegrotingsRegel.EGegeven.HandInvoerAantCyclus:
											enterIsKnippen = false;
											break;
									  }

									  if (enterIsKnippen)
									  {
										  base.CmBwrSlcKnippenClick(sender);
									  }
								}
							}
							else
							{
								ToonMeldingStr(ProjectResources.TRD11617);
							}
						}
						else
						{
							// In a filter view the selection is filtered first, then the rows are
							// copied to the clipboard with the cut flag set.
							if (_UcBegroting.IsFilterView())
							{
								FilterSelectie(selectieVanActieveGrid, EOnderbouwing.Geen, true);
							}
							KopieerRijenNaarClipboard(true, selectieVanActieveGrid);
						}
						Verversen(ETeVerversen.Alles);
					}
					else if (uc is BTucBegrotingblad uc1)
					{
						uc1.SlcKopierenNaarClipboard(true);
					}
					else if (uc is BucBegrMeetstaat uc2)
					{
						uc2.SlcVerwijderenKopierenNaarClipboard(true, true);
					}

					grid.ToonAktieveRijKleur(grid.BGetActiveRowIndex());
				}
			}
		}
		catch (Exception ex)
		{
			_logger.LogExceptionWithMessage(ex);
			_client.ToonMenuExceptionMelding(sender, ex);
		}
		finally
		{
			// The F8 selection is always cleared, also after an early return or an exception.
			_ActieveGrid.F8SelectieOpheffen();
		}
	}

	/// <summary>
	/// Paste follows the same order as cut: text box, search panel, other views, read-only, tree,
	/// edit mode, then a clipboard row paste for the active view type.
	/// </summary>
	public override void CmBwrSlcPlakkenClick(object sender)
	{
		try
		{
			Control? control = GetActivePanelControl(true, true);
			if (control != null)
			{
				((TextBox)control).Paste();
				return;
			}
		
			// A docked measurement view sends the search-panel paste to the estimate view; a
			// floating one uses itself.
			if (_ActieveUserControl.GetType() == typeof(BucBegrMeetstaat) && !(_ActieveUserControl.Parent is BZwevendForm))
			{
				if (BucZoek.DoelVoorPlakken(_UcBegroting, true))
				{
					return;
				}
			}
			else if (BucZoek.DoelVoorPlakken(_ActieveUserControl, true))
			{
				return;
			}

			UserControl? uc = _ActieveUserControl;
			BTucBegroting? bTucBegroting = uc as BTucBegroting;
			BTucBegrotingblad? bTucBegrotingblad = uc as BTucBegrotingblad;
			BucBegrMeetstaat? bucBegrMeetstaat = uc as BucBegrMeetstaat;
			// Views other than the three estimate views are handled entirely by the base class.
			if (bTucBegroting == null && bTucBegrotingblad == null && bucBegrMeetstaat == null)
			{
				base.CmBwrSlcPlakkenClick(sender);
			}
			else
			{
				// A read-only estimate ignores paste in these views.
				if (m_BegrotingUi._AlleenLezen)
				{
					return;
				}
				// With the tree focused, clipboard rows are pasted under the active tree element.
				if (bTucBegroting != null && bTucBegroting._UcTree.TreeView.Focused)
				{
					CmBgrClcTvwPlakkenClick(sender);
				}
				else
				{
					using (new BZandloper())
					{
						BucGrid grid = _ActieveGrid;
						if (grid.BGetEditMode())
						{
							base.CmBwrSlcPlakkenClick(sender);
						}
						else
						{
							grid.ToonAktieveRijKleur(-1);
							if (bTucBegroting != null)
							{
								// The estimate view pastes clipboard rows into the grid, with 0 in
								// place of the element id the tree paste passes.
								KopieerRijenVanClipboard(0, grid);
							}
							else if (bTucBegrotingblad != null)
							{
								bTucBegrotingblad.SlcKopierenVanClipboard();
							}
							else if (bucBegrMeetstaat != null)
							{
								bucBegrMeetstaat.SlcKopierenVanClipboard(_ActieveSleutel);
							}
						}

						// Runs after an edit-mode paste as well: restores the active-row colour,
						// clears the selection, reselects and scrolls to the active cell and
						// redraws changed rows.
						int row = grid.BGetActiveRowIndex();
						grid.ToonAktieveRijKleur(row);
						int column = grid.BGetActiveColumnIndex();
						grid.BClearSelection();
						grid.BSetActiveCell(column, row, true);
						grid.BShowActiveCell(EGridVerticalPosition.Nearest, EGridHorizontalPosition.Nearest);
						grid.TekenGewijzigdeRijen();
					}
				}
			}
		}
		catch (Exception ex)
		{
			_logger.LogExceptionWithMessage(ex);
			_client.ToonMenuExceptionMelding(sender, ex);
		}
	}

	/// <summary>
	/// Hernoemt de elementnaam dat geselecteerd is in de Treeview.
	/// </summary>
	/// <param name="sender"> </param>
	private void CmBgrClcTvwHernoemClick(object sender)
	{
		try
		{
			BewaarCel();
			var bucBegroting = (BTucBegroting)_UcRechts;
			var node = bucBegroting._UcTree.GeefActiviteitNode();
			if (node == null)
			{
				return;
			}

			// The root node cannot be renamed; label editing is switched on just before the edit
			// starts.
			if (node == bucBegroting._UcTree.TreeView.Nodes[0])
			{
				return;
			}

			bucBegroting._UcTree.TreeView.LabelEdit = true;
			node.BeginEdit();
		}
		catch (Exception ex)
		{
			_logger.LogExceptionWithMessage(ex);
			_client.ToonMenuExceptionMelding(sender, ex);
		}
	}

	/// <summary>
	/// Voegt onder de geselecteerde node van de Treeview een regel toe.
	/// De BucTree wordt op Labeledit-mode gezet.
	/// </summary>
	/// <param name="sender"> </param>
	private void CmBgrClcTvwNieuwClick(object sender)
	{
		try
		{
			BewaarCel();
			var bucBegroting = (BTucBegroting)_UcRechts;
			var bucTree = bucBegroting._UcTree;
			var activiteitNode = bucTree.GeefActiviteitNode();
			// Only tree nodes that carry a structure line can get a sub-element.
			if (activiteitNode?.Tag is not BStructuurRegel activiteitRegel)
			{
				return;
			}

			// EndEdit(false) accepts the label being edited before the new element is made.
			if (activiteitNode.IsEditing)
			{
				activiteitNode.EndEdit(false);
			}
			activiteitNode.Expand();
			var bucGrid = bucBegroting._UcGrid;
			int elementId = activiteitRegel._Id;
			// The sub-element command gets the current view; when it is a BMaakSubElement its new
			// element receives the default text.
			var opdr = GeefBegroting().MaakSubElement(elementId);
			opdr.SetView(GeefHuidigeContext());
			if (opdr is BBegroting.BMaakSubElement opdrachtMaakSubElement)
			{
				int currentRowIndex = -1;
				// The new element's structure index is turned into a grid row: through RijIndex in
				// the classic view, otherwise index minus one, so structure index 5 becomes row 4.
				int newElementIndex = _BegrotingUi._Begroting._Stu.ZoekElement(opdrachtMaakSubElement.ElementId);

				if (m_Onderwerp == EWeergave.Klassiek)
				{
					currentRowIndex = _BegrotingUi.RijIndex(newElementIndex);
					bucGrid.ToonDefaultTekst(currentRowIndex);
				}
				else
				{
					currentRowIndex = newElementIndex - 1;
					bucGrid.ToonDefaultTekst(currentRowIndex);
				}
			}
			Verversen(ETeVerversen.Alles);
			// After the refresh the last child node is selected and put into label edit so it can
			// be named.
			int childCount = activiteitNode.Nodes.Count;
			if (childCount != 0)
			{
				activiteitNode = activiteitNode.Nodes[childCount - 1];
				bucTree.TreeView.SelectedNode = activiteitNode;
				bucTree.TreeView.LabelEdit = true;
				activiteitNode.BeginEdit();
			}
		}
		catch (Exception ex)
		{
			_logger.LogExceptionWithMessage(ex);
			_client.ToonMenuExceptionMelding(sender, ex);
		}
	}

	/// <summary>
	/// Voegt boven de geselecteerde node van de Treeview elementen die zijn geplakt uit de
	/// klembord.
	/// </summary>
	/// <param name="sender"> </param>
	private void CmBgrClcTvwPlakkenClick(object sender)
	{
		try
		{
			BewaarCel();
			// A read-only file mode stops the tree paste before anything is read.
			if ((m_BestandMode & EBestandMode.AlleenLezen) != 0)
			{
				return;
			}

			var bucBegroting = (BTucBegroting)_UcRechts;
			var node = bucBegroting._UcTree.GeefActiviteitNode();
			if (node?.Tag is not BStructuurRegel activiteitRegel)
			{
				return;
			}

			// While the label is being edited the user must first confirm pasting the node.
			if (node.IsEditing)
			{
				bool b = BucDirTree.VraagNodePlakkenInEditMode(ProjectResources.TRA015055);
				if ( ! b)
				{
					return;
				}
			}
			// Clipboard rows are pasted with the active element's id as target.
			KopieerRijenVanClipboard(activiteitRegel._Id, bucBegroting._UcTree);
		}
		catch (Exception ex)
		{
			_logger.LogExceptionWithMessage(ex);
			_client.ToonMenuExceptionMelding(sender, ex);
		}
	}

	/// <summary>
	/// Verwijder elementen die tot het geselecteerde element horen
	/// </summary>
	/// <param name="sender"> </param>
	private void CmBgrClcTvwTussenuitClick(object sender)
	{
		try
		{
			BewaarCel();
			string question = ProjectResources.TRD11618;
			// Only the selected rows are removed, as opposed to the normal removal used by
			// CmBgrClcTvwVerwijderClick.
			VerwijderElement(question, EBgrRegelVerwijderen.AlleenGeselecteerdeRegels);
			_ActieveGrid.StatusBarToonAantalRijen(this);
		}
		catch (Exception ex)
		{
			_logger.LogExceptionWithMessage(ex);
			_client.ToonMenuExceptionMelding(sender, ex);
		}
	}
	
	/// <summary>
	/// Verwijder de geselecteerde node uit de Treeview.
	/// </summary>
	/// <param name="sender"> </param>
	private void CmBgrClcTvwVerwijderClick(object sender)
	{
		try
		{
			BewaarCel();
			string question = ProjectResources.TRD11619;
			// Normal removal of the selected element; the status bar row count is updated
			// afterwards.
			VerwijderElement(question, EBgrRegelVerwijderen.Normaal);
			_ActieveGrid.StatusBarToonAantalRijen(this);
		}
		catch (Exception ex)
		{
			_logger.LogExceptionWithMessage(ex);
			_client.ToonMenuExceptionMelding(sender, ex);
		}
	}

	/// <summary>
	/// Builds the customer-material discount table under an hourglass, shows it in a dialog and
	/// applies it on OK. The dialog is disposed in the finally block.
	/// </summary>
	internal void CmInstKlantmateriaalprijskortingClick(object sender)
	{
		IBegroting begroting = m_BegrotingUi._Begroting;
		try
		{
			BKortingGroepTabel tabel;
			using (new BZandloper())
			{
				tabel = new BKortingGroepTabel(begroting, BKortingGroep.EKortingPercentage.KlantMateriaal);
			}
			BKortingGroepDlg dlg = new BKortingGroepDlg(tabel);
			try
			{
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					BContext context = new BContext(m_BegrotingUi._BegrotingDb.GeefLocatie());
					context._View = m_BegrotingUi._ViewNr;

					// The commands made by Verwerken fall between the two GroepeerOpdrachten
					// calls, the second of which takes the view number and a description.
					begroting.GroepeerOpdrachten();
					long num = tabel.Verwerken(context);
					begroting.GroepeerOpdrachten(m_BegrotingUi._ViewNr, ProjectResources.TRD116110);
					// Verwerken returns how many changes were made; only a positive count redraws
					// the grid and shows the count.
					if (num > 0)
					{
						_ActieveGrid.TekenGewijzigdeRijen();
						Verversen(ETeVerversen.Alles);
						ToonMeldingStr(string.Format(ProjectResources.TRA0150199911914, num));
					}
				}
			}
			finally
			{
				if (dlg != null)
				{
					dlg.Dispose();
				}
			}
		}
		catch (Exception ex)
		{
			_logger.LogExceptionWithMessage(ex);
			_client.ToonMenuExceptionMelding(sender, ex);
		}
	}

	internal void CmBewerkenKortingsGroepenClick(object sender)
	{
		IBegroting begroting = m_BegrotingUi._Begroting;
		try
		{
			BKortingGroepTabel tabel;
			BKortingGroepDlg dlg;
			using ( new BZandloper())
			{
				// Customer discount percentages are used only when the estimate applies customer
				// discount, otherwise none.
				BKortingGroep.EKortingPercentage perc = (begroting._KlantkortingToepassen
					? BKortingGroep.EKortingPercentage.Klant
					: BKortingGroep.EKortingPercentage.Geen);
				tabel = new BKortingGroepTabel(begroting, perc);
			}
			dlg = new BKortingGroepDlg(tabel);
			try
			{
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					BContext context = new BContext(m_BegrotingUi._BegrotingDb.GeefLocatie());
					context._View = m_BegrotingUi._ViewNr;

					begroting.GroepeerOpdrachten();
					long num = tabel.Verwerken(context);
					begroting.GroepeerOpdrachten(m_BegrotingUi._ViewNr, ProjectResources.TRD116110);
					if (num > 0)
					{
						_ActieveGrid.TekenGewijzigdeRijen();
						Verversen(ETeVerversen.Alles);
						ToonMeldingStr(string.Format(ProjectResources.TRA0150199911914, num));
					}
				}
			}
			finally
			{
				if (dlg != null)
				{
					dlg.Dispose();
				}
			}
		}
		catch (Exception ex)
		{
			_logger.LogExceptionWithMessage(ex);
			_client.ToonMenuExceptionMelding(sender, ex);
		}
	}

	internal void CmBgrDoorrekenenClick(object sender)
	{
		try
		{
			// Holding Ctrl, Alt and Shift together only runs the structure check and reports its
			// errors; nothing is recalculated.
			if ((ModifierKeys & Keys.Control) != 0 && (ModifierKeys & Keys.Alt) != 0 && (ModifierKeys & Keys.Shift) != 0)
			{
				_structuurStatusFout.ZetStatusOpGeen();
				_logboek.Document = m_BegrotingUi._BegrotingDb.GeefLocatie();
				_logboek.ContextView = EViewKey.KlassiekGrid;
				// The check levels are reset before the full structure check, and the error status
				// read afterwards is collected while the logbook points at this document.
				m_BegrotingUi._Begroting._Stu.ResetNiveausBepaaldTenBehoeveVanControle();
				m_BegrotingUi._Begroting.ControleerStructuur(EBegrotingControleStap.Allemaal);
				EStructuurStatusFout statusFout = _structuurStatusFout.Status;
				_logboek.Document = null;

				List<string> statussen = new List<string>();

				if ((statusFout & EStructuurStatusFout.MateriaalKostenZonderPrijs) != 0)
				{
					statussen.Add(ProjectResources.TRD112);
				}

				if ((statusFout & EStructuurStatusFout.MateriaalKostenNieuweCombinatie) != 0)
				{
					statussen.Add(ProjectResources.TRD113);
				}

				if ((statusFout & EStructuurStatusFout.ClusterNietAlleenFormul) != 0)
				{
					statussen.Add(ProjectResources.TRD114);
				}

				if ((statusFout & EStructuurStatusFout.ClusterHandinvoerHoeveelheid) != 0)
				{
					statussen.Add(ProjectResources.TRD115);
				}

				if ((statusFout & EStructuurStatusFout.ClusterNietIndirect) != 0)
				{
					statussen.Add(ProjectResources.TRD116);
				}

				if ((statusFout & EStructuurStatusFout.ClusterOnderaanneem) != 0)
				{
					statussen.Add(ProjectResources.TRD1912);
				}

				if ((statusFout & EStructuurStatusFout.ClusterTeveelNiveaus) != 0)
				{
					statussen.Add(ProjectResources.TRD1913);
				}

				if ((statusFout & EStructuurStatusFout.ClusterWelIndirect) != 0)
				{
					statussen.Add(ProjectResources.TRD1914);
				}

				if ((statusFout & EStructuurStatusFout.RegelMaterieelCyclusOntbreekt) != 0)
				{
					statussen.Add(ProjectResources.TRD1915);
				}

				if ((statusFout & EStructuurStatusFout.RegelMaterieelKabel) != 0)
				{
					statussen.Add(ProjectResources.TRD1916);
				}

				if ((statusFout & EStructuurStatusFout.RegelMaterieelKostenIndirect) != 0)
				{
					statussen.Add(ProjectResources.TRD19171);
				}

				if ((statusFout & EStructuurStatusFout.RegelMaterieelOfMateriaal) != 0)
				{
					statussen.Add(ProjectResources.TRD19172);
				}

				if ((statusFout & EStructuurStatusFout.RegelMaterieelTeveelInvoerCycl) != 0)
				{
					statussen.Add(ProjectResources.TRD1917);
				}

				if ((statusFout & EStructuurStatusFout.ClusterWerknemer) != 0)
				{
					statussen.Add(ProjectResources.TRD191710);
				}

				// Starts with the no-errors text; any error status replaces it with one line per
				// error flag found.
				StringBuilder sb = new(ProjectResources.TRA0018);

				if (statusFout != EStructuurStatusFout.Geen)
				{
					sb.Length = 0;
					foreach (var s in statussen)
					{
						sb.AppendLine(s);
					}
				}

				ToonMeldingStr(sb.ToString());
				return;
			}

			// A normal recalculation saves the cell, clears the logbook and shows the previous
			// total before recalculating.
			BewaarCel();
			_logboek.Leegmaken();
			StatusBarToonTotaal(TradClient.EStatusbarItem.TotaalOud);

			BgrDoorrekenen(true, out int aantalMeldingen, out int totMetFout, true);
		}
		catch (Exception ex)
		{
			_logger.LogExceptionWithMessage(ex);
			_client.ToonMenuExceptionMelding(sender, ex);
		}
	}

	#endregion
}
