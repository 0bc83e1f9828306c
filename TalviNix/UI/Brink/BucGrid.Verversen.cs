/*
 * Keeps a spreadsheet grid in step with its backing table and sets up the grid control around it.
 * VerversRij refreshes one row. For each column it compares the cell with the table value for that
 * column's datatype, and writes, zeroes or clears the cell only where they differ. It then applies
 * the row-type and per-row formatting properties and restores the active cell. InitGrid configures
 * keys, lock state and delegates once, and SetInstellingenDlgte must come before it. Active-row
 * highlighting tracks the coloured row in _GekleurdeRij, and logbook messages from text refreshes
 * are counted until ToonMeldingenInLogboek reports and resets them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using TalviNix.BL.Brink;
using TalviNix.Interfaces;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Brink
{
	public partial class BucGrid : BUserControl
	{
		/// <summary>
		/// Refreshes row rIndex from m_Tabel, one column at a time, choosing per datatype whether
		/// to write the table value, write zero or clear the cell. Afterwards it applies row-type
		/// and row-level grid properties and calls _TekenRijDlgte around them.
		/// </summary>
		protected void VerversRij(int rIndex)
		{
			if (m_Tabel == null)
			{
				return;
			}

			// The row must exist both in the table and in the sheet; any other index is ignored
			// silently.
			if ((rIndex < 0) || (rIndex >= m_Tabel.AantalRijen()) || (rIndex >= m_SheetView.RowCount))
			{
				return;
			}

			// While deferred drawing is active, only rows whose BRowTag is marked as drawn are
			// refreshed; untagged or undrawn rows are left for later.
			if (m_UitgesteldTekenen != null)
			{
				BRowTag rijTag = m_SheetView.Rows[rIndex].Tag as BRowTag;
				if (rijTag == null || !rijTag._Getekend)
				{
					return;
				}
			}

			// The active cell is saved here and restored at the very end, so the refresh leaves
			// the cursor where it was.
			int actieveColumnIndex = m_SheetView.ActiveColumnIndex;
			int tActieveRowindex = m_SheetView.ActiveRowIndex;

			float dlgte = 0f;
			bool validerenNaSelectie = false;

			// Only tables implementing ITabelValutaPerRegel can show a per-row currency sign; for
			// others doeEur is always false.
			ITabelValutaPerRegel tbl = m_Tabel as ITabelValutaPerRegel;

			for (int iP = m_Opmaak.AantalKolommen() - 1; iP >= 0; iP--)
			{
				BOpmaakKolom oKol = m_Opmaak.GeefKolom(iP);
				bool doe0 = oKol.Heeft0AlsSpatie();
				bool doeTlp = oKol.HeeftTeruglooptekst();
				bool doeEur = (tbl != null) && oKol.ToonValutateken();
				SDatatype	_dt = oKol._Datatype;
				switch (_dt._Datatype)
				{
					case EDatatype.Double:
						{
							// flg classifies the cell: 1 when the cell is empty, 2 or 3 when its
							// value is zero (2 if zero shows as blank), 4 when it holds a nonzero
							// amount. A cell value that is neither double nor decimal leaves
							// TabVwrd at 0 and so counts as zero.
							double TabVwrd = 0.0;
							int flg = 4; // bedrag
							object cellValueUi = null;
							try
							{
								cellValueUi = this.m_SheetView.Cells[rIndex, iP].Value;
							}
							catch (Exception ex)
							{
								_logger.LogError(ex, "rIndex = {RijIndex}, kIndex = {KolomIndex}, rowCount = {RowCount}, columnCount = {ColumnCount}\r\n{Message}", rIndex, iP, this.m_SheetView.RowCount, this.m_SheetView.ColumnCount, ex.Message);
							}
							if (cellValueUi == null)
							{
								flg = 1; // leeg
							}
							else
							{
								if (cellValueUi is double)
								{
									var aDouble = (double)cellValueUi;
									TabVwrd = aDouble;
								} 
								else if (cellValueUi is decimal)
								{
									var aDecimal = (decimal)cellValueUi;
									TabVwrd = decimal.ToDouble(aDecimal);
								}
								if (_statics.IsNul(TabVwrd))
								{
									flg = doe0 ? 2 : 3; // spatie
								}
							}

							bool gevNul = false;
							// TabFlg classifies the table value: 1 when the table has it as null,
							// 2 or 3 when it is zero, 4 when it equals a nonempty cell, and 5
							// otherwise.
							double gvw = m_Tabel.VeldDouble(oKol._TabelKolomNr, rIndex, out gevNul);
							int TabFlg = 5; // F_Valide
							if (gevNul)
							{
								TabFlg = 1; // F_TegeNul
							}
							else if (_statics.IsNul(gvw))
							{
								TabFlg = doe0 ? 2 : 3; // spatie
							}
							else if (flg != 1) // niet leeg
							{
								if (_statics.IsGelijk(TabVwrd, gvw))
								{
									TabFlg = 4; // SameShowValue
								}
							}
							// With a currency sign, zero and equal values are promoted to 5 so
							// they are written and the sign is redrawn. For example, cell 7 and
							// table 7 give 45 instead of 44.
							if (doeEur && (TabFlg >= 3))
							{
								TabFlg = 5; // F_Valide
							}
							// The two flags combine into one two-digit case. Cell 12.5 against
							// table 13 gives 4 and 5, so 45 writes 13. An empty cell against table
							// 7 gives 15 and writes 7. Cell 7 against a zero table with
							// zero-as-blank gives 42 and clears the cell. Combinations not listed,
							// such as 44 (equal) or 11 (both empty), change nothing.
							switch ((flg * 10) + TabFlg)
							{
								case 35:		// bedrag : (spatie = doe0) : valide
								case 25:		// leeg : (spatie = doe0) : valide
								case 15:		// bedrag : te schrijven waarde : valide
								case 45:		// bedrag : same value : valide
									BSetFloat(iP, rIndex, gvw);
									ToonValutateken(rIndex, iP, tbl, oKol._TabelKolomNr, doeEur);
									break;
								case 13:		// bedrag : te schrijven waarde : nul
								case 23:		// leeg : (spatie = doe0) : nul
								case 43:		// bedrag : same value : nul
									BSetFloat(iP, rIndex, 0.0);
									ToonValutateken(rIndex, iP, tbl, oKol._TabelKolomNr, doeEur);
									break;
								case 12:		// bedrag : wisOK : nul
								case 22:		// leeg : wisOK : nul
								case 31:		// (spatie = doe0) : : spatie
								case 32:		// (spatie = doe0) : : valide
								case 41:		// bedrag : te wissen waarde : spatie
								case 42:		// bedrag : te wissen waarde : valide
									m_SheetView.ClearRange(rIndex, iP, 1, 1, true);
									break;
							}
						}
						break;

					case EDatatype.Integer:
						{
							bool gevNul;
							int gvw = m_Tabel.VeldInteger(oKol._TabelKolomNr, rIndex, out gevNul);
							// A non-null zero is treated like null when the column shows zero as
							// blank, so it ends up as an empty cell.
							if ((gvw == 0) && !gevNul)
							{
								gevNul = doe0;
							}
							// ('gvw' bevat nu altijd een getal)
							object cellValueUi = null;
							try
							{
								cellValueUi = this.m_SheetView.Cells[rIndex, iP].Value;
							}
							catch (Exception ex)
							{
								_logger.LogError(ex, "rIndex = {RijIndex}, kIndex = {KolomIndex}, rowCount = {RowCount}, columnCount = {ColumnCount}\r\n{Message}", rIndex, iP, this.m_SheetView.RowCount, this.m_SheetView.ColumnCount, ex.Message);
							}
							bool celleeg = cellValueUi == null;
							// Empty cell and blank value: nothing to do. Empty cell and a value:
							// write it. Filled cell and blank value: clear it. The continue
							// statements only move on to the next column.
							if (gevNul || celleeg)	// nul gezet; te wissen waarde aanwezig
							{
								if (celleeg)		// cel is leeg
								{
									if (gevNul)		// te zetten waarde mag leeg blijven
										continue;
									m_SheetView.SetValue(rIndex, iP, gvw);
								}
								else				// cel wissen
								{
									BSetCellEmpty(iP, rIndex);
								}
								continue;
							}

							// aantal cel heeft altijd integer
							int aint = int.MaxValue;
							// controleer op gelijkheid
							if (cellValueUi is int)
							{
								// Any other cell type leaves aint at int.MaxValue, which makes the
								// comparison below fail and forces a rewrite.
								aint = (int)cellValueUi;
							}
							// in eenvoudige grid worden in read only mode soms double gebruikt
							else if (cellValueUi is double)
							{
								// Convert.ToInt32 rounds the double, so a displayed 2.5 compares
								// as 2 under banker's rounding.
								aint = Convert.ToInt32(cellValueUi);
							}
							// gelijk? Dan ook niets doen. Tenslotte behoort de brontabel na de validatie het getal te bevatten
							if (aint == gvw)
								continue;

							m_SheetView.SetValue(rIndex, iP, gvw);
						}
						break;

					case EDatatype.Datum:
						{
							bool gevNul;
							DateTime gvw = m_Tabel.VeldDatum(oKol._TabelKolomNr, rIndex, out gevNul);
							DateTime oudeDt = DateTime.Today;

							bool emptyCell = true;

							object cellValueUi = null;
							try
							{
								cellValueUi = this.m_SheetView.Cells[rIndex, iP].Value;
							}
							catch (Exception ex)
							{
								_logger.LogError(ex, "rIndex = {RijIndex}, kIndex = {KolomIndex}, rowCount = {RowCount}, columnCount = {ColumnCount}\r\n{Message}", rIndex, iP, this.m_SheetView.RowCount, this.m_SheetView.ColumnCount, ex.Message);
							}
							// A cell holding anything other than a DateTime is treated as empty,
							// and oudeDt keeps its unused default.
							if (cellValueUi is DateTime)
							{
								var aDateTime = (DateTime) cellValueUi;
								emptyCell = false;
								oudeDt = aDateTime;
							}

							if (gevNul)	// nul gezet; te wissen waarde aanwezig
							{
								if (emptyCell)	// cel is leeg
									continue;

								m_SheetView.ClearRange(rIndex, iP, 1, 1, true);
								continue;
							}

							// controleer op gelijkheid
							if (emptyCell || oudeDt != gvw)
							{
								m_SheetView.SetValue(rIndex, iP, gvw);
							}
						}
						break;

					case EDatatype.Tekst:
						{
							// compenseer niet-wissen
							// Lengte kolom < opname has onherstelbaar verlies van tekst tot gevolg
							string gvw = m_Tabel.VeldString(oKol._TabelKolomNr, rIndex);
							// Comparing displayed text with the table string avoids rewriting
							// unchanged cells.
							if (m_SheetView.GetText(rIndex, iP) != gvw)
							{
								// controleer op gelijkheid
								try
								{
									m_SheetView.SetValue(rIndex, iP, gvw);
								}
								catch (System.ArgumentException ex)
								{
									_logger.LogWarning(ex, "{message}", ex.Message);
									// Vreemd genoeg zet SetValue een fout bij lengtes 0 en >2000.
									// over gaan op de moeilijke manier.
									m_SheetView.Models.Data.SetValue(rIndex, iP, gvw);
								}
								catch (Exception ex)
								{
									_logger.LogWarning(ex, "{message}", ex.Message);
									// Any other failure is recorded in the logbook and counted in
									// m_MeldingenInLogboek, for ToonMeldingenInLogboek to report
									// later.
									string melding = string.Format(TalviNix.UI.ProjectResources.BRB0648,
															oKol._Naam, rIndex);
									_logboek.Toevoegen(_client.Text, melding);
									m_MeldingenInLogboek++;
								}
							}
							if (doeTlp)
							{
								// A wrapping-text column makes the row height for this row be
								// recalculated in the row-type loop below.
								validerenNaSelectie = true;
							}
						}
						break;
				}
			}
			// Row-type properties are applied only when the table's row type has a definition in
			// the layout.
			BOpmaakRijSoort pSoort = m_Opmaak.GeefRijSoort(m_Tabel.RijSoort(rIndex));
			if (pSoort != null)
			{
				ZetRijStyle(rIndex, pSoort._StyleName);
				Font defFont = m_SheetView.Rows[rIndex].Font; // gedefinieerd in spreadsheet
				if (_TekenRijDlgte != null)
				{
					_TekenRijDlgte(this, rIndex, ETekenRijFase.VoorRijEgs);
				}

				// When a wrapping column needs more room than the configured row height, the row
				// is resized and that height property is skipped. For example, configured 20 and
				// needed 34 sets the row to 34. If the need fits within 20, the property is
				// applied normally.
				for (int ix = 0; ix < pSoort._Eigenschappen._AantalBrinkEigenschappen; ix++)
				{
					BToegepasteGridEigenschap oEgs = pSoort._Eigenschappen._Vzl[ix];
					// de hoogte bij tel_lpt
					if ((int)oEgs._Id == (int)EgsID.Opmaak_RijHoogte && validerenNaSelectie)
					{
						int confHoogte = ((BTGE_Integer)oEgs)._Waarde;
						FarPoint.Win.Spread.Row row = m_SheetView.Rows[rIndex];
						if (row.Font == null)
						{
							// Sets the row's font to the one read before ZetRijStyle when the row
							// has none.
							row.Font = defFont; // instellen omdat bv veranderd kan worden naar andere sjabloon
						}
						dlgte = BerekenVereisteHoogte(rIndex, confHoogte);
						if (dlgte > confHoogte)
						{
							int grootte = BGetRowHeight(rIndex);
							if (dlgte != grootte)
							{
								BSetRowHeight(rIndex, (int)dlgte);
							}
							continue;
						}
					}
					GridEigenschapToepassen(oEgs, -1, rIndex);
				}

				// alleen zinvol indien EigenschappenVZL gedefinieerd is:
				foreach (int sleutel in pSoort._Kolommen.Keys)
				{
					// Column keys unknown to the layout return a negative index and are skipped.
					int kIndex = m_Opmaak.GeefKolomIndex(sleutel);

					if (kIndex >= 0)
					{
						BEgsVzl oClVzl = pSoort.GeefKolomEigenschappen(sleutel, false);
						if (oClVzl != null)
						{
							foreach (BToegepasteGridEigenschap oEgs in oClVzl)
							{
								GridEigenschapToepassen(oEgs, kIndex, rIndex);
							}
						}
					}
				}
			}

			// Properties set for this particular row are applied after the row-type ones, so they
			// take precedence where both touch the same setting.
			BOpmaakRij pOpmRij = m_Opmaak.GeefRij(rIndex, false);
			if (pOpmRij != null)
			{
				// geen Tag wegens 'zzinvoerbaar'

				foreach (BToegepasteGridEigenschap oEgs in pOpmRij._Eigenschappen)
				{
					GridEigenschapToepassen(oEgs, -1, rIndex);
				}

				// alleen zinvol indien EigenschappenVZL gedefinieerd is:
				foreach (int sleutel in pOpmRij._Kolommen.Keys)
				{
					int kIndex = m_Opmaak.GeefKolomIndex(sleutel);

					if (kIndex >= 0)
					{
						BEgsVzl oClVzl = pOpmRij.GeefKolomEigenschappen(sleutel, false);
						if (oClVzl != null)
						{
							foreach (BToegepasteGridEigenschap oEgs in oClVzl)
							{
								GridEigenschapToepassen(oEgs, kIndex, rIndex);
							}
						}
					}
				}
			}
			// The row-type style is applied a second time, after the row-level properties.
			if (pSoort != null)
			{
				ZetRijStyle(rIndex, pSoort._StyleName);
			}

			if (_TekenRijDlgte != null)
			{
				_TekenRijDlgte(this, rIndex, ETekenRijFase.NaRijEgs);
			}
			m_SheetView.ActiveColumnIndex = actieveColumnIndex;
			m_SheetView.ActiveRowIndex = tActieveRowindex;
		}

		public void WisSjabloonEigenschappen()
		{
			// Clearing DefaultStyleName detaches the sheet from its template style.
			this.m_SheetView.DefaultStyleName = System.String.Empty;
		}

		/// <summary>
		/// Moves the active-row highlight from _GekleurdeRij to nieuwerij. A negative nieuwerij
		/// only removes the old highlight and stores the negative index, meaning no row is
		/// coloured.
		/// </summary>
		public void ToonAktieveRijKleur(int nieuwerij)
		{
			if (_GekleurdeRij != nieuwerij)
			{
				// The old row is unhighlighted only if it still exists in the table, since rows
				// may have been removed since it was coloured.
				if (_GekleurdeRij >= 0 && _GekleurdeRij < this.m_Tabel.AantalRijen())
				{
					ToonAktieveRijkleurUit(_GekleurdeRij);
				}

				if (nieuwerij >= 0)
				{
					ToonAktieveRijkleurAan(nieuwerij);
				}
				else
				{
					_GekleurdeRij = nieuwerij;
				}
			}
		}

		/// <summary>
		/// Does nothing unless the ToonActieveRegel setting is on, the sheet has rows, and rij is
		/// below RowCount.
		/// </summary>
		private void ToonAktieveRijkleurUit(int rij)
		{
			if ((m_Instellingen & EGridInstelling.ToonActieveRegel) == EGridInstelling.ToonActieveRegel)
			{
				if (this.m_SheetView.RowCount < 1)
				{
					return;
				}

				if (this.m_SheetView.RowCount <= rij)
				{
					return;
				}

				this.ActieveRegelStyleUit(rij);
			}
		}

		/// <summary>
		/// Records rij as the coloured row even when it lies beyond the sheet's rows, but applies
		/// the style only to an existing row.
		/// </summary>
		private void ToonAktieveRijkleurAan(int rij)
		{
			if ((m_Instellingen & EGridInstelling.ToonActieveRegel) == EGridInstelling.ToonActieveRegel)
			{
				if (_GekleurdeRij != rij && _GekleurdeRij >= 0 && _GekleurdeRij < this.m_Tabel.AantalRijen())
				{
					ActieveRegelStyleUit(_GekleurdeRij);
				}

				_GekleurdeRij = rij;

				if (rij >= m_SheetView.RowCount)
				{
					return;
				}

				ActieveRegelStyleAan(rij);
			}
		}
		/// <summary>
		/// Derives the active-row colour. An empty colour falls back to the skin's header colour
		/// and then to SteelBlue. Otherwise every channel is divided by 1.5, so (200,150,90)
		/// becomes (133,100,60), and the result is opaque.
		/// </summary>
		protected virtual Color MaakActieveKleur(Color color)
		{
			if (color == Color.Empty && m_SheetView.ActiveSkin != null)
			{
				color = m_SheetView.ActiveSkin.HeaderBackColor;
			}
			if (color == Color.Empty)
			{
				return Color.SteelBlue;
			}
			else
			{
				byte red = (byte)((float)color.R / 1.5f);
				byte grn = (byte)((float)color.G / 1.5f);
				byte blu = (byte)((float)color.B / 1.5f);
				return Color.FromArgb(red, grn, blu);
			}
		}

		public void BInstallButtonClickedEvent()
		{
			// nodig omdat pijlomlaag als een celknop wordt beschouwd
			this.m_FPSpread.ButtonClicked += new EditorNotifyEventHandler(this.m_FPSpread_ButtonClicked);
		}

		public void BClosed()
		{
			((LanraVan.Interfaces.IConfigurationItem)_lanraVan).ValueChanged -= new EventHandler<LanraVan.Interfaces.ConfigurationItemChangedEventArgs>(OnConfigurationValueChanged);
		}

		public bool GridHeeftFocus()
		{
			// The grid counts as focused while it has keyboard focus or a cell is being edited.
			return m_FPSpread.Focused || (m_FPSpread.EditMode == true);
		}


		public void InitDefaults()
		{
			// Sets the active cell's number type to 2 decimals, with limits c_NumberMin and
			// c_NumberMax.
			int column = BGetActiveColumnIndex();
			int row = BGetActiveRowIndex();

			this.BSetTypeNumberDecPlaces(column, row, 2);
			this.BSetTypeNumberMax(column, row, c_NumberMax);
			this.BSetTypeNumberMin(column, row, c_NumberMin);
		}

		/// <summary>
		/// One-time setup; returns false when the status is already InitDone or later. _Gmo is
		/// cleared even in that case.
		/// </summary>
		public bool InitGrid()
		{
			_Gmo = null;

			if (m_GridStatus >= EGridStatus.InitDone)
			{
				return false;
			}

			if (m_Hertekenen == null)
			{
				m_Hertekenen = new BHertekenen(m_FPSpread);
			}

			this.SuspendLayout();

			m_FPSpread.AllowDrop = true;
			m_FPSpread.AutoClipboard = true;
			m_FPSpread.RangeDragFillMode = DragFillMode.NoDrag;
			m_FPSpread.ButtonDrawMode = ButtonDrawModes.CurrentCell;
			m_FPSpread.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
			m_FPSpread.ClipboardOptions = ClipboardOptions.ColumnHeaders;

			this.m_FPSpread.GotFocus += new EventHandler(this.FPSpread_GotFocus);
			this.m_FPSpread.LostFocus += new EventHandler(this.FPSpread_LostFocus);

			m_FocusRendererAktief = new SolidFocusIndicatorRenderer(Color.Blue, 2);

			// A table that is not an IFCTabel, or is read-only, locks every cell (-1,-1). It also
			// forces style use unless styles are set to Nooit; an editable grid downgrades Altijd
			// to Gebruiken.
			if (_Tabel as IFCTabel == null || ((IFCTabel)_Tabel).AlleenLezen() == true)
			{
				if (_GebruikStyle != EGebruikStyles.Nooit)
				{
					_GebruikStyle = EGebruikStyles.Gebruiken;
				}
				BSetLock(-1, -1, true);
				m_AlleenLezen = true;
			}
			else
			{
				if (_GebruikStyle == EGebruikStyles.Altijd)
				{
					_GebruikStyle = EGebruikStyles.Gebruiken;
				}
			}

			InputMap imCellEdit = this.m_FPSpread.GetInputMap(InputMapMode.WhenFocused);

			// Ctrl+Z, X, C, V and Y are mapped to no action, so the control's own undo and
			// clipboard handling never run.
			imCellEdit.Put(new Keystroke(Keys.F2, 0), SpreadActions.StartEditing);
			imCellEdit.Put(new Keystroke(Keys.F3, 0), SpreadActions.None);
			imCellEdit.Put(new Keystroke(Keys.F4, 0), SpreadActions.None);

			imCellEdit.Put(new Keystroke(Keys.Z, Keys.Control, false), SpreadActions.None);
			imCellEdit.Put(new Keystroke(Keys.X, Keys.Control, false), SpreadActions.None);
			imCellEdit.Put(new Keystroke(Keys.C, Keys.Control, false), SpreadActions.None);	// ipv SpreadActions.ClipboardCopy
			imCellEdit.Put(new Keystroke(Keys.V, Keys.Control, false), SpreadActions.None);	// ipv SpreadActions.ClipboardPaste
			imCellEdit.Put(new Keystroke(Keys.Y, Keys.Control, false), SpreadActions.None);
			// Registers the named action that the Return key is mapped to below.
			this.m_FPSpread.GetActionMap().Put("BKeyEnterAction", new BKeyEnterAction(this));

			InputMap imInDialog = this.m_FPSpread.GetInputMap(InputMapMode.WhenAncestorOfFocused);

			imInDialog.Put(new Keystroke(Keys.Space, Keys.Shift, false), SpreadActions.None);
			imInDialog.Put(new Keystroke(Keys.Space, Keys.Control, false), SpreadActions.None);

			imInDialog.Put(new Keystroke(Keys.F2, 0), SpreadActions.StopEditing);
			imInDialog.Put(new Keystroke(Keys.F4, 0, false), SpreadActions.None);

			imInDialog.Put(new Keystroke(Keys.Return, 0, false), "BKeyEnterAction");
			imInDialog.Put(new Keystroke(Keys.Down, Keys.Alt, false), SpreadActions.None);
			imInDialog.Put(new Keystroke(Keys.Up, Keys.Alt, false), SpreadActions.None);

			imInDialog.Put(new Keystroke(Keys.X, Keys.Control, false), SpreadActions.None);
			imInDialog.Put(new Keystroke(Keys.C, Keys.Control, false), SpreadActions.None);	// ipv SpreadActions.ClipboardCopy
			imInDialog.Put(new Keystroke(Keys.V, Keys.Control, false), SpreadActions.None);	// ipv SpreadActions.ClipboardPaste
			imInDialog.Put(new Keystroke(Keys.Y, Keys.Control, false), SpreadActions.None);

			// SetToetsenInDialog runs after Return was mapped to BKeyEnterAction, and Keys.Enter
			// equals Keys.Return, so in dialog mode Enter does nothing instead.
			this.SetToetsen();
			if (m_ToetsenInDialog)
			{
				this.SetToetsenInDialog();
			}

			int row = 0;
			int column = 0;

			// the events called to update the dialog
			if (_BRegelBijDlgte == null)
			{
				_BRegelBijDlgte = new BRegelBijDlgte(OnRegelBij);
			}
			if (_BRegelUitDlgte == null)
			{
				_BRegelUitDlgte = new BRegelUitDlgte(OnRegelUit);
			}

			// Enters column 0, and cell (0,0) only if the sheet has a row, so column and cell
			// enter handlers run once for the starting position.
			if (m_Opmaak != null)
			{
				OnKolEnter(column);
				if (row < this.m_SheetView.RowCount)
				{
					OnCelEnter(column, row);
				}
			}

			this.m_SheetView.SelectionStyle = SelectionStyles.Both;
			this.m_SheetView.GrayAreaBackColor = Color.White;

			// The status is set before SetGridMode. The status-bar methods require a status beyond
			// InitDone, so they still show nothing right after init.
			m_GridStatus = EGridStatus.InitDone;
			this.SetGridMode();

			this.ResumeLayout();

			return true;
		}

		private void FPSpread_GotFocus(object sender, EventArgs e)
		{
			BGridGotFocus();
		}

		private void FPSpread_LostFocus(object sender, EventArgs e)
		{
			BGridLostFocus();
		}

		protected virtual void BGridGotFocus()
		{
			StatusBarToonVeldnaam(this);
		}
		protected virtual void BGridLostFocus()
		{
		}

		public void OnGridLeave()
		{
			BSetEditMode(false);
			OnCelLeave(BGetActiveColumnIndex(), BGetActiveRowIndex());
		}


		/// <summary>
		/// Copies the two static program settings into the AutoRegel and RegelBijHome bits of
		/// m_GridMode, and recolours the active-row style from special colours 2 and 3.
		/// </summary>
		public void SetGridMode()
		{
			if (BucGridEgsVerdeler._sProgFntAutRegelAan)
			{
				m_GridMode |= EGridMode.AutoRegel;
			}
			else
			{
				m_GridMode &= ~EGridMode.AutoRegel;
			}

			if (BucGridEgsVerdeler._sProgFntRegelBijHome)
			{
				m_GridMode |= EGridMode.RegelBijHome;
			}
			else
			{
				m_GridMode &= ~EGridMode.RegelBijHome;
			}

			if (m_ActieveRegelStyle != null)
			{
				m_ActieveRegelStyle.BackColor = GeefSpecialeKleur(2);
				m_ActieveRegelStyle.ForeColor = GeefSpecialeKleur(3);
			}
		}

		/// <summary>
		/// Replace-on-entry is on for double, integer and date columns and for any column with
		/// HeeftSelecteren. It is off for other columns, and the control is touched only when the
		/// value changes.
		/// </summary>
		protected void SetSelectOnEntry()
		{
			bool b2BeeingSelected = true;

			// velden met alleen het Dirty vlag default op 'te selecteren'
			// altijd alle tekst selecteren waar de tekst in het veld moet verschijnen, hoe het ook ontstaan mag zijn.
			if (this._ActieveKolom._Datatype._Datatype != EDatatype.Double &&
				this._ActieveKolom._Datatype._Datatype != EDatatype.Integer &&
				this._ActieveKolom._Datatype._Datatype != EDatatype.Datum &&
				this._ActieveKolom.HeeftSelecteren() == false)
				b2BeeingSelected = false;

			if (this.m_FPSpread.EditModeReplace != b2BeeingSelected)
				this.m_FPSpread.EditModeReplace = b2BeeingSelected;
		}
		public virtual void SetToetsen()
		{
			InputMap imCellEdit = this.m_FPSpread.GetInputMap(InputMapMode.WhenFocused);

			// Each key combination is mapped for both values of the Keystroke flag, so both
			// variants go to the first or last row.
			imCellEdit.Put(new Keystroke(Keys.Home, Keys.Control, true), SpreadActions.MoveToFirstRow);
			imCellEdit.Put(new Keystroke(Keys.End, Keys.Control, true), SpreadActions.MoveToLastRow);

			imCellEdit.Put(new Keystroke(Keys.Home, Keys.Control, false), SpreadActions.MoveToFirstRow);
			imCellEdit.Put(new Keystroke(Keys.End, Keys.Control, false), SpreadActions.MoveToLastRow);
		}
		private bool m_ToetsenInDialog;

		/// <summary>
		/// Whether the grid, once initialised, leaves Enter and Escape to the dialog it sits in
		/// (see <see cref="SetToetsenInDialog"/>); must be called before InitGrid.
		/// </summary>
		public void SetInstellingenDlgte(bool toetsenInDialog)
		{
			m_ToetsenInDialog = toetsenInDialog;
		}

		/// <summary>
		/// Disables Enter and Escape for the grid when it sits inside a dialog, and Enter while a
		/// cell is focused.
		/// </summary>
		public void SetToetsenInDialog()
		{
			var imInDialog = this.m_FPSpread.GetInputMap(InputMapMode.WhenAncestorOfFocused);
			imInDialog.Put(new Keystroke(Keys.Enter, Keys.None, false), SpreadActions.None);
			imInDialog.Put(new Keystroke(Keys.Escape, Keys.None, false), SpreadActions.None);
			var imCellEdit = this.m_FPSpread.GetInputMap(InputMapMode.WhenFocused);
			imCellEdit.Put(new Keystroke(Keys.Enter, Keys.None, false), SpreadActions.None);
		}

		protected void TBDToonKolomKopRegels(bool tonen)
		{
			this.m_SheetView.ColumnHeaderVisible = tonen;
		}

		public void BewaarAlsExcel(string xmlBestand)
		{
			m_FPSpread.SaveExcel(xmlBestand);
		}

		public void BewaarAlsTekst(string txtBestand)
		{
			// The three trailing strings separate rows (CRLF), columns (comma) and cells (pipe);
			// only custom column headers are included.
			m_SheetView.SaveTextFile(txtBestand, TextFileFlags.None, IncludeHeaders.ColumnHeadersCustomOnly, "\r\n", ",", "|");
		}

		public void TBDBPixelsToTwips(int x, int y, ref int xtwips, ref int ytwips)
		{
			using (var g = this.CreateGraphics())
			{
				// Twips are 1/1440 inch, so at 96 DPI 10 pixels becomes 150 twips; the int cast
				// truncates.
				xtwips = (int)((float)x * ((float)1440 / g.DpiX));
				ytwips = (int)((float)y * ((float)1440 / g.DpiY));
			}
		}

		public void TBDBTwipsToPixels(float xtwips, float ytwips, ref int x, ref int y)
		{
			using (var g = this.CreateGraphics())
			{
				// The reverse conversion: 150 twips at 96 DPI gives 10 pixels, with the fraction
				// truncated.
				x = (int)(xtwips / (float)1440 * g.DpiX);
				y = (int)(ytwips / (float)1440 * g.DpiY);
			}
		}

        /// <summary>
        /// Copies the active column's field from row tabelvanrijindex into row tabelcurrijindex of
        /// an editable table. Afterwards it optionally moves to the next column and refreshes
        /// through _VerversenDlgte or TekenGewijzigdeRijen.
        /// </summary>
        public virtual void KopieerVeldVanRij(int tabelkolindex, int tabelcurrijindex, int tabelvanrijindex, int vanafCursorPos, bool skipnext)
        {
            if (tabelvanrijindex < 0)
            {
                return;
            }

            BOpmaakKolom pCol = this._ActieveKolom;

            IFCTabel tbl = this._Tabel as IFCTabel;
            if (tbl == null || tbl.AlleenLezen() || (pCol == null))
            {
                return;
            }

            bool bLeeg;
            EDatatype soort = pCol._Datatype._Datatype;
            switch (soort)
            {
                case EDatatype.Integer:
                    // Edit mode is left before the table is written; a source field that is null
                    // leaves the target unchanged.
                    if (BGetEditMode() == true)
                    {
                        BSetEditMode(false);
                    }
                    int aanth = tbl.VeldInteger(tabelkolindex, tabelvanrijindex, out bLeeg);
                    if (!bLeeg)
                    {
                        tbl.VeldInteger(tabelkolindex, tabelcurrijindex, aanth);
                    }
                    break;
                case EDatatype.Datum:
                    if (BGetEditMode() == true)
                    {
                        BSetEditMode(false);
                    }
                    DateTime datu = tbl.VeldDatum(tabelkolindex, tabelvanrijindex, out bLeeg);
                    if (!bLeeg)
                    {
                        tbl.VeldDatum(tabelkolindex, tabelcurrijindex, datu);
                    }
                    break;
                case EDatatype.Double:
                    if (BGetEditMode() == true)
                    {
                        BSetEditMode(false);
                    }
                    double dval = tbl.VeldDouble(tabelkolindex, tabelvanrijindex, out bLeeg);
                    if (!bLeeg)
                    {
                        tbl.VeldDouble(tabelkolindex, tabelcurrijindex, dval);
                    }
                    break;
                case EDatatype.Tekst:
                case EDatatype.Memo:
                case EDatatype.Code:
                    string st = tbl.VeldString(tabelkolindex, tabelvanrijindex);
                    // Keeps the typed text up to the cursor and takes the rest from the source
                    // row. For example, editor text "AB", cursor 2 and source "XYZW" give "ABZW".
                    // If the cursor is at or past the source length, the whole source string is
                    // written.
                    if (vanafCursorPos >= 0 && pCol._Datatype._Lengte != 1)
                    {
                        GeneralEditor editor = this.BGetEditingControl() as GeneralEditor;
                        string hst;
                        if (editor != null)
                        {
                            hst = editor.Text;
                        }
                        else
                        {
                            hst = this.BGetText(BGetActiveColumnIndex(), BGetActiveRowIndex());
                        }
                        string srt = string.Empty;
                        if (hst != null)
                        {
                            srt = hst.Substring(0, vanafCursorPos);
                        }
                        if (vanafCursorPos < st.Length)
                        {
                            string stag = st.Substring(vanafCursorPos);
                            st = srt + stag;
                            tbl.VeldString(tabelkolindex, tabelcurrijindex, st);
                            _WijzigingInCel = false;
                        }
                        BSetEditMode(false);
                    }
                    // The target is written here as well, with either the merged or the plain
                    // source string.
                    tbl.VeldString(tabelkolindex, tabelcurrijindex, st);
                    _WijzigingInCel = false;
                    break;
            }
            if (skipnext)
            {
                GaNaarVolgendeKolom(BGetActiveColumnIndex(), BGetActiveRowIndex(), false);
            }
            if (_VerversenDlgte != null)
            {
                _VerversenDlgte(ETeVerversen.Alles);
            }
            else
            {
                TekenGewijzigdeRijen();
            }
        }

		/// <summary>
		/// Shows how many messages went to the logbook, then resets the counter so each batch is
		/// reported once.
		/// </summary>
		public void ToonMeldingenInLogboek()
		{
			if (m_MeldingenInLogboek > 0)
			{
				string melding = string.Format(TalviNix.UI.ProjectResources.BRB0088,
												m_MeldingenInLogboek);
				_client.ToonMelding(melding);
				m_MeldingenInLogboek = 0;
			}
		}

		/// <summary>
		/// Returns "T/K" when both auto-row and fixed-column modes are on, "T" or "K" for one, and
		/// an empty string for neither.
		/// </summary>
		protected virtual string GeefFunctieIndicatie()
		{
			string autoReN = _AutoRegel ? "T" : string.Empty;
			string kolVaN = _KolomVast ? "K" : string.Empty;
			string soortindicatie;
			if (_AutoRegel && _KolomVast)
			{
				soortindicatie = string.Format("{0}/{1}", autoReN, kolVaN);
			}
			else if (_AutoRegel)
			{
				soortindicatie = autoReN;
			}
			else
			{
				soortindicatie = kolVaN;
			}
			return soortindicatie;
		}
		public void VerversFunctieIndicatie()
		{
			StatusBarToonFunctieIndicatie(null);
		}

		/// <summary>
		/// Sends the active column's name to status panel 3 when initialisation has completed; the
		/// function indicator is refreshed in every case.
		/// </summary>
		public void StatusBarToonVeldnaam(object sender)
		{
			if (m_GridStatus > EGridStatus.InitDone && this._ActieveKolom != null)
			{
				int panel = 3; // *STATBAR

				string veldNaam = this._ActieveKolom._Naam;
				if (_BStatusBarMeldingDlgte != null)
				{
					_BStatusBarMeldingDlgte(sender, panel, veldNaam);
				}

			}
			StatusBarToonFunctieIndicatie(null);
		}

		/// <summary>
		/// Sends the row count text to status panel 2, only after initialisation and when a
		/// status-bar delegate exists.
		/// </summary>
		public void StatusBarToonAantalRijen(object sender)
		{
			if (m_GridStatus > EGridStatus.InitDone)
			{
				if (_BStatusBarMeldingDlgte != null)
				{
					int panel = 2; // *STATBAR
					string aantreg = GeefStatusBarToonAantalRijen(BGetRowCount(), BGetSelectedRows());
					_BStatusBarMeldingDlgte(sender, panel, aantreg);
				}

			}
		}

		/// <summary>
		/// With a selection, the short format gives "3/120" (selected/total) and without one just
		/// "120"; the long format uses resource texts with the same numbers.
		/// </summary>
		public string GeefStatusBarToonAantalRijen(int aantalRijen, int aantalGeselecteerd)
		{
			string selectieregel;
			if (BucStatusbar._FormatLang)
			{
				selectieregel = aantalGeselecteerd > 0
						? string.Format(TalviNix.UI.ProjectResources.BRB08138, aantalGeselecteerd, aantalRijen)
						: string.Format(TalviNix.UI.ProjectResources.BRB08139, aantalRijen);
			}
			else
			{
				selectieregel = aantalGeselecteerd > 0
						? string.Format("{0}/{1}", aantalGeselecteerd, aantalRijen)
						: aantalRijen.ToString();
			}

			return selectieregel;
		}
	}


}
