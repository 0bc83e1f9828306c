using TalviNix.UI.Extensions;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using TalviNix.BL.Brink;
using TalviNix.Interfaces;
using TalviNix.UI.Programma;

using FarPoint.Win;
using FarPoint.CalcEngine;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using GrapeCity.Spreadsheet;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabControl;

using Infragistics.Win.UltraWinListView;

using Infragistics.Win.UltraWinToolbars;

using Infragistics.Win.Misc;
using Infragistics.Win.SupportDialogs;

namespace TalviNix.UI.Brink
{
	public partial class BucGrid : BUserControl
	{
		#region verversjesbox
		void StatusBarToonFunctieIndicatie(object sender)
		{
			// The function indicator is only shown once the grid has got past the Geactiveerd
			// status.
			if (m_GridStatus > EGridStatus.InitDone)
			{
				int paneel = BGridChild.c_StbIndexFunctietoetsen;
				string txt = GeefFunctieIndicatie();
				if (_BStatusBarMeldingDlgte != null)
				{
					_BStatusBarMeldingDlgte(sender, paneel, txt);
				}
			}
		}
		public void StatusBarToonSelectieRijen(object sender)
		{
			StatusBarToonAantalRijen(sender);
		}
		#endregion

		#region functie8methodes

		/// <summary>
		/// F8 selectie opheffen.
		/// </summary>
		public void F8SelectieOpheffen()
		{
			BClearSelection();
			// A value of -1 marks that no F8 selection has been started, so the next
			// F8SelectieDefinieren starts a new anchor.
			m_F8SelectieStart = m_F8SelectieEinde = -1;
		}
		/// <summary>
		/// F8 selectie voortzetten door 'cursor naar huidige rij' te verplaatsen.
		/// </summary>
		/// <returns>Aantal geselecteerde rijen.</returns>
		internal int F8SelectieDefinieren()
		{
			int index = BGetActiveRowIndex();
			if (m_F8SelectieStart == -1)
			{
				m_F8SelectieStart = m_F8SelectieEinde = index;
			}
			else
			{
				m_F8SelectieEinde = index;
			}
			// Start and end can lie on either side of each other. The span always counts both
			// ends, so marking rows 9 and then 5 selects 5 rows starting at row 5.
			int aantal = Math.Abs(m_F8SelectieEinde - m_F8SelectieStart) + 1;
			BAddSelection(-1, Math.Min(m_F8SelectieStart, m_F8SelectieEinde), -1, aantal);
			return aantal;
		}
		#endregion

		#region selectiemethodes
		/// <summary>
		/// Geeft aan of rij geselecteerd is.
		/// </summary>
		/// <param name="rij">Rij waarvan selectieinformatie opgevraagd wordt.</param>
		/// <returns>Geeft <c>true</c> als rij een geselecteerde rij is.</returns>
		public bool IsRegelGeselecteerd(int rij)
		{
			if (rij < 0 || rij >= m_SheetView.RowCount)
			{
				return false;
			}
			return m_FPSpread.ActiveSheet.Models.Selection.IsSelected(rij, -1);
		}
		/// <summary>
		/// Geeft de huidige selectie terug.
		/// </summary>
		/// <returns>De huidige selectie.</returns>
		public BSelectie GeefSelectie()
		{
			BSelectie selectie = new BSelectie();
			int aantalSelecties = BGetSelectionCount();
			if (aantalSelecties > 0)
			{
				int nrijen = BGetRowCount();
				int nkols;
				int kol, rij;
				int rijen;
				int kk = -1;
				int rr = -1;
				int kk1 = -1;
				int rr1 = -1;
				while (aantalSelecties > 0)
				{
					// Selections are read from the last to the first. BGetSelection fills its ref
					// arguments column-first, so rr and kk hold the column and row in that order.
					BGetSelection(--aantalSelecties, ref rr, ref kk, ref rr1, ref kk1);
					kol = rr;
					rij = kk;
					nkols = rr1;
					rijen = kk1;
					// Only whole-row selections (column -1) are collected, and cell blocks are
					// skipped. A row of -1 means every row is selected, so the range becomes 0 up
					// to the last row.
					if (kol < 0)
					{ // Rijen
						if (rij == -1)
						{ // Alle rijen.
							rij = 0;
							rijen = nrijen - 1;
						}
						// The selection is added with an extent of rijen + 1.
						selectie.Toevoegen(rij, rijen + 1);
					}
				}
			}
			return selectie;
		}
		#endregion

		#region tekenmethodes
		/// <summary>
		/// Cel en sheet in gelijke pas brengen.
		/// </summary>
		protected void GelijkTrekkenCellEnSheet(int kol, int rij)
		{
			object val = m_SheetView.Cells[rij, kol].Value;
			if (BGetValue(kol, rij) != val)
			{
				BSetValue(kol, rij, val);
			}
		}
		/// <summary>
		/// Hertekenen tegen- of inschakelen.
		/// </summary>
		/// <param name="tekenen">Geef <c>true</c> op om hertekenen in te schakelen.</param>
		public void Hertekenen(bool tekenen)
		{
			m_Hertekenen.Hertekenen(tekenen);
		}
		/// <summary>
		/// Meldingen weer doorgeven.
		/// </summary>
		protected void HertekenMeldingenNegeren()
		{
			if (m_Hertekenen != null)
			{
				m_Hertekenen.ZetMelding(BucGrid.BHertekenen.EMelding.Geen);
			}
		}
		/// <summary>
		/// Tekent het gehele spread.
		/// </summary>
		public virtual void Tekenen()
		{
			TekenGridEigenschappen(false);
			if (m_Tabel != null)
			{
				TekenRijen();
			}
			TekenGridEigenschap(EgsID.RijkopMinimumHoogte);
		}
		/// <summary>
		/// Bouwt de opmaakstyles opnieuw op en tekent het grid.
		/// </summary>
		public void TekenenMaakOpmaak()
		{
			MaakOpmaakStyles(m_Opmaak, false);
			Tekenen();
		}
		/// <summary>
		/// Toon de rijen die gewijzigd zijn sinds het laatste hertekenen.
		/// </summary>
		public void TekenGewijzigdeRijen()
		{
			ToonAktieveRijKleur(-1);
			if (m_Tabel == null)
			{ // Geen Tabel.
				return;
			}
			// Only an IFCTabel can report changed rows. Drawing is switched off while VerversRij
			// is called for each of them, and m_ViewVersieNr is passed by reference so that the
			// table can advance the version.
			if (m_Tabel is IFCTabel)
			{
				Hertekenen(false);
				((IFCTabel)m_Tabel).GewijzigdeRijen(new GewijzigdeRijDlgte(VerversRij), ref m_ViewVersieNr);
				ToonMeldingenInLogboek();
				Hertekenen(true);
			}
			if (m_Tabel.AantalRijen() != 0)
			{
				// The active row may lie beyond the table after rows were removed, so it is
				// clamped to the last table row.
				int rij = Math.Min(m_SheetView.ActiveRowIndex, m_Tabel.AantalRijen() - 1);
				ToonAktieveRijKleur(rij);
			}
		}
		/// <summary>
		/// Herstel de kolombreedte van de kolom met de regelnummers
		/// aan de hand van het maximale regelnummer.
		/// </summary>
		/// <remarks>
		/// Herstel alleen als het getal breder is dan de kolom.
		/// </remarks>
		public void RijnummerKolomBreedte()
		{
			int seqNr = BGetRowCount();
			if (m_Tabel != null)
			{
				seqNr = Math.Max(seqNr, m_Tabel.AantalRijen());
			}
			int cijfers = _statics.AantalCijfers(seqNr);
			int rijkop = BepaalRijkopMetRegelnummers();
			const double vulruimte = 10.0D;
			const double CijferBreedte = 8.5D;
			double gewenst = cijfers * CijferBreedte + vulruimte;
			double huidig = BGetColWidth(rijkop);
			// The column only ever grows here. 4 digits need 4 * 8.5 + 10 = 44 units, and a column
			// that is already wider is left as it is.
			if (gewenst > huidig)
			{
				BSetColWidth(rijkop, gewenst);
				OpmaakGewijzigdHandler?.RijnummerKolomBreedteGewijzigd(this, rijkop, gewenst);
			}
		}

		private int BepaalRijkopMetRegelnummers()
		{
			// Row-header columns are addressed with negative indexes counting down from -1000.
			// This picks the last row-header column; with 2 header columns it gives -1001.
			return (-1000 - m_SheetView.RowHeader.Columns.Count) + 1;
		}

		/// <summary>
		/// Teken alle regels.
		/// </summary>
		private void TekenAlleRijen()
		{
			if (m_Tabel == null)
			{ // Geen Tabel.
				return;
			}
			ToonAktieveRijKleur(-1);

			int aantal = m_Tabel.AantalRijen();
			// RowCount has to match the table before drawing starts, because TekenRijen clamps its
			// range to the smaller of the two counts.
			m_SheetView.RowCount = aantal;
			m_UitgesteldTekenen = new BUitgesteldTekenen(aantal);
			SuspendLayout();

			// Small tables are drawn in full. Otherwise only a window of
			// m_SchermgrootteUitgesteldTekenen rows on each side of the active row is drawn, and
			// the remaining rows are drawn later.
			if (m_UitgesteldTekenen.AllesTekenen(_SchermgrootteUitgesteldTekenen))
			{
				m_UitgesteldTekenen = null;
				TekenRijen(0, -1, /* geforceerd */ false);
			}
			else
			{
				// Teken alleen rijen die in schermgebied vallen.
				int aktRij = BGetActiveRowIndex();
				TekenRijen(aktRij - m_SchermgrootteUitgesteldTekenen, aktRij + m_SchermgrootteUitgesteldTekenen, /* geforceerd */ false);
			}

			ResumeLayout();
			ToonAktieveRijKleur(BGetActiveRowIndex());
		}
		/// <summary>
		/// Teken alle rijen.
		/// </summary>
		public void TekenRijen()
		{
			// Every row that has been drawn is reset to "not drawn", so that the non-forced
			// drawing in TekenAlleRijen does not skip them.
			if (m_GetekendeRijen)
			{
				var cc = m_SheetView.Rows;
				for (int i = cc.Count - 1; i >= 0; i--)
				{
					BRowTag rt = cc[i].Tag as BRowTag;
					if (rt != null && rt._Getekend)
					{ 	// Markeer alle getekende tags als te tekenen.
						rt._Getekend = false;
					}
				}
			}
			TekenAlleRijen();
		}
		/// <summary>
		/// Teken een aantal rijen.
		/// </summary>
		/// <param name="nieuweRijen">Geef aan dat er nieuwe regels zijn die getekend moeten worden.</param>
		/// <param name="eersteRij">Nummer van de eerste te tekenen rij.</param>
		/// <param name="laatsteRij">Nummer van de laatste te tekenen rij.</param>
		public void TekenRijen(bool nieuweRijen, int eersteRij, int laatsteRij)
		{
			bool geforceerd = true;
			if (nieuweRijen)
			{
				if (m_UitgesteldTekenen != null)
				{
					// New rows are only drawn lazily when both the row before and the row after
					// them exist and carry no BRowTag yet, that is, when the whole neighbourhood
					// is still undrawn. In every other case they are drawn at once with forced
					// drawing.
					if (eersteRij > 0 && eersteRij <= laatsteRij && laatsteRij + 1 < m_SheetView.RowCount)
					{
						// De rij ervoor en de rij erna zijn beide nog niet getekend.
						if (!(m_SheetView.Rows[eersteRij - 1].Tag is BRowTag)
							&& !(m_SheetView.Rows[laatsteRij + 1].Tag is BRowTag))
						{
							geforceerd = false;
						}
					}
				}
			}
			TekenRijen(eersteRij, laatsteRij, geforceerd);
		}
		/// <summary>
		/// Teken een aantal rijen.
		/// </summary>
		/// <param name="eersteRij">Nummer van de eerste te tekenen rij.</param>
		/// <param name="laatsteRij">Nummer van de laatste te tekenen rij.</param>
		/// <param name="geforceerd">Ook rijen tekenen die al getekend zijn.</param>
		public void TekenRijen(int eersteRij, int laatsteRij, bool geforceerd)
		{
			if (m_Tabel == null)
			{ // Geen Tabel.
				return;
			}
			// A negative start is clamped to 0, and a negative end means through the last row. The
			// end is also limited to the smaller of the table row count and the sheet row count.
			if (eersteRij < 0) { eersteRij = 0; }
			int maxRij = Math.Min(m_Tabel.AantalRijen(), m_SheetView.RowCount) - 1;
			if (laatsteRij < 0)
			{
				laatsteRij = maxRij;
			}
			else
			{
				laatsteRij = Math.Min(laatsteRij, maxRij);
			}
			if (!geforceerd && m_UitgesteldTekenen != null)
			{
				// A non-forced request that falls entirely inside the most recently drawn range is
				// skipped.
				if (m_UitgesteldTekenen._ZojuistGetekend_EersteRijNummer <= eersteRij
					 && m_UitgesteldTekenen._ZojuistGetekend_LaatsteRijNummer >= laatsteRij)
				{ // Gevraagde rijen al getekend.
					return;
				}
			}

			// Setting cell values and styles below can move the active cell, so its position is
			// saved and restored after the loop.
			int kolInx = m_SheetView.ActiveColumnIndex;
			int rijInx = m_SheetView.ActiveRowIndex;

			int getekend = 0;
			bool cellAlFormatted;
			bool inhoudMoetTruncated = false;

			float rijhoogteVereistVoorInhoud = 0;
			int aantalKolommen = m_Opmaak.AantalKolommen();
			for (int rIndex = eersteRij; rIndex <= laatsteRij; rIndex++)
			{
				if (BGetRowVisible(rIndex))
				{
					if (!geforceerd && m_UitgesteldTekenen != null)
					{
						BRowTag t = m_SheetView.Rows[rIndex].Tag as BRowTag;
						// During lazy drawing, rows already marked as drawn are skipped. Hidden
						// rows are never drawn and are not counted.
						if (t != null && t._Getekend)
						{
							continue;
						}
					}

					ITabelValutaPerRegel valutaPerRegel = m_Tabel as ITabelValutaPerRegel;
					for (int kIndex = aantalKolommen - 1; kIndex >= 0; kIndex--)
					{
						BOpmaakKolom kol = m_Opmaak.GeefKolom(kIndex);
						bool _0alsSpatie = kol.Heeft0AlsSpatie();
						bool tt = kol.HeeftTeruglooptekst();
						bool toonValutaTeken = valutaPerRegel != null && kol.ToonValutateken();

						ICellType ct = BGetCellType(-1, kIndex);
						switch (kol._Datatype._Datatype)
						{
							case EDatatype.Double:
								{
                                    double value = m_Tabel.VeldDouble(kol._TabelKolomNr, rIndex, out cellAlFormatted);
									   // When the table reports that the cell is already
									   // formatted, the cell is left empty. A zero value is also
									   // left empty when the column shows 0 as a space.
									   if (!cellAlFormatted)
									   {
										   if (!_statics.IsNul(value) || !_0alsSpatie)
										   {
											   BSetFloat(kIndex, rIndex, value);
											   ToonValutateken(rIndex, kIndex, valutaPerRegel, kol._TabelKolomNr, toonValutaTeken);
											   continue;
										   }
									   }
									   BSetCellEmpty(kIndex, rIndex);
									   continue;
								}
							case EDatatype.Integer:
								{
									int value = m_Tabel.VeldInteger(kol._TabelKolomNr, rIndex, out cellAlFormatted);
									if (!cellAlFormatted)
									{
										if (value != 0 || !_0alsSpatie)
										{
											m_SheetView.Cells[rIndex, kIndex].Value = value;
										}
										else
										{
											BSetCellEmpty(kIndex, rIndex);
										}
									}
									else
									{
										BSetCellEmpty(kIndex, rIndex);
									}
									continue;
								}
							case EDatatype.Datum:
								{
									System.DateTime value = m_Tabel.VeldDatum(kol._TabelKolomNr, rIndex, out cellAlFormatted);
									if (!cellAlFormatted)
									{
										m_SheetView.Cells[rIndex, kIndex].Value = value;
									}
									else
									{
										BSetCellEmpty(kIndex, rIndex);
									}
									continue;
								}
							case EDatatype.Boolean:
								{
									bool value = m_Tabel.VeldBoolean(kol._TabelKolomNr, rIndex);
									m_SheetView.Cells[rIndex, kIndex].Value = value;
									continue;
								}
							// Only String columns fall through to the text handling below. Data
							// types not handled above are skipped entirely.
							case EDatatype.Tekst:
								break;
							default:
								continue;
						}

						string tekstWaarde = m_Tabel.VeldString(kol._TabelKolomNr, rIndex);
						MaskCellType maskct = ct as MaskCellType;
						if (maskct != null)
						{
							// A text that does not fit the mask is not written, so the cell keeps
							// its previous value.
							if (maskct.IsValid(tekstWaarde))
							{
								m_SheetView.SetValue(rIndex, kIndex, tekstWaarde);
							}
						}
						else
						{
							if (tekstWaarde != null)
							{
								TextCellType tct = ct as TextCellType;
								// MaxLength of the shared column cell type is raised so that
								// longer stored texts are not cut off.
								if (tct != null && tekstWaarde.Length > tct.MaxLength)
								{
									tct.MaxLength = tekstWaarde.Length;
								}
							}
							m_SheetView.SetValue(rIndex, kIndex, tekstWaarde);
						}

						if (tt)
						{
							inhoudMoetTruncated = true;
						}
					}

					BOpmaakRijSoort rijOpm = m_Opmaak.GeefRijSoort(m_Tabel.RijSoort(rIndex));
					BRowTag r;
					if (rijOpm != null)
					{
						#region Regel style.
						r = m_SheetView.Rows[rIndex].Tag as BRowTag;
						if (r == null)
						{
							m_SheetView.Rows[rIndex].Tag = new BRowTag(true);
						}
						else
						{
							r._Getekend = true;
						}
						ZetRijStyle(rIndex, rijOpm._StyleName);
						Font rijToegepastFont = m_SheetView.Rows[rIndex].Font;

						// Brink earst wat dingen doen
						if (_TekenRijDlgte != null)
						{
							_TekenRijDlgte(this, rIndex, ETekenRijFase.VoorRijEgs);
						}

						for (int eIndex = 0; eIndex < rijOpm._Eigenschappen._AantalBrinkEigenschappen; eIndex++)
						{
							BToegepasteGridEigenschap e = rijOpm._Eigenschappen._Vzl[eIndex];
							// With wrapping text, a row that has content gets at least its
							// configured height, or more if the content needs it. The continue
							// then skips applying the configured height property, which would
							// otherwise undo the enlarged height.
							if (e._Id == EgsID.Opmaak_RijHoogte && inhoudMoetTruncated && BrinkIsRowUsed(rIndex, true))
							{
								int natuurlijkeHoogte = ((BTGE_Integer)e)._Waarde;
								m_SheetView.SetRowHeight(rIndex, natuurlijkeHoogte);
								FarPoint.Win.Spread.Row rij = m_SheetView.Rows[rIndex];
								// A row without its own font falls back to the font from the row
								// style, so the required height is measured with the font that is
								// actually applied.
								if (rij.Font == null)
								{
									rij.Font = rijToegepastFont;
								}
								rijhoogteVereistVoorInhoud = BerekenVereisteHoogte(rIndex, natuurlijkeHoogte);
								if (rijhoogteVereistVoorInhoud > natuurlijkeHoogte && rijhoogteVereistVoorInhoud >= m_SheetView.Rows[rIndex].Height)
								{
									m_SheetView.SetRowHeight(rIndex, (int)rijhoogteVereistVoorInhoud);
									continue;
								}
							}
							GridEigenschapToepassen(e, -1, rIndex);
						}
						foreach (int kolNr in rijOpm._Kolommen.Keys)
						{
							int kIndex = m_Opmaak.GeefKolomIndex(kolNr);
							if (kIndex >= 0)
							{
								BEgsVzl egsVzl = rijOpm.GeefKolomEigenschappen(kolNr, false);
								if (egsVzl != null)
								{
									foreach (BToegepasteGridEigenschap eKol in egsVzl)
									{
										GridEigenschapToepassen(eKol, kIndex, rIndex);
									}
								}
							}
						}
						#endregion
					}
					BOpmaakRij rijOpm1 = m_Opmaak.GeefRij(rIndex, false);
					if (rijOpm1 != null)
					{
						foreach (BToegepasteGridEigenschap e in rijOpm1._Eigenschappen)
						{
							GridEigenschapToepassen(e, -1, rIndex);
						}
						foreach (int kolNr in rijOpm1._Kolommen.Keys)
						{
							int kIndex = m_Opmaak.GeefKolomIndex(kolNr);
							if (kIndex >= 0)
							{
								BEgsVzl egsVzl = rijOpm1.GeefKolomEigenschappen(kolNr, false);
								if (egsVzl != null)
								{
									foreach (BToegepasteGridEigenschap eKol in egsVzl)
									{
										GridEigenschapToepassen(eKol, kIndex, rIndex);
									}
								}
							}
						}
					}
					#region Regel style: soort style overrult regel style.
					// The row style is set a second time after the per-row properties, so the
					// style of the row kind takes precedence over them.
					if (rijOpm != null)
					{
						ZetRijStyle(rIndex, rijOpm._StyleName);
					}
					#endregion

					if (_TekenRijDlgte != null)
					{
						_TekenRijDlgte(this, rIndex, ETekenRijFase.NaRijEgs);
					}

					getekend++;
				}
			}

			m_SheetView.ActiveColumnIndex = kolInx;
			m_SheetView.ActiveRowIndex = rijInx;

			// Markeer rijen als getekend.
			if (m_UitgesteldTekenen != null)
			{
				m_UitgesteldTekenen.Getekend(getekend);
				// The drawn range is only remembered when every row in it was actually drawn. With
				// hidden rows the range is drawn again the next time.
				if (getekend == laatsteRij - eersteRij + 1)
				{
					m_UitgesteldTekenen._ZojuistGetekend_EersteRijNummer = eersteRij;
					m_UitgesteldTekenen._ZojuistGetekend_LaatsteRijNummer = laatsteRij;
				}
				if (rijInx >= 0 && rijInx < m_SheetView.RowCount)
				{
					if (_GekleurdeRij != rijInx || m_SheetView.Rows[rijInx].StyleName != c_ActieveRegelStyle)
					{
						ToonAktieveRijkleurAan(rijInx);
					}
				}
			}
			// From here on TekenRijen() will reset the drawn marks before redrawing.
			m_GetekendeRijen = true;
		}
		/// <summary>
		/// A currency sign is only set when the table supplies one per row and the column is
		/// configured to show it. A null sign leaves the cell as it is.
		/// </summary>
		private void ToonValutateken(int rIndex, int kIndex, ITabelValutaPerRegel valutaPerRegel, int tabelKolomNr, bool toonValutaTeken)
		{
			if (toonValutaTeken)
			{
                string tt = valutaPerRegel?.GeefValutaTeken(tabelKolomNr, rIndex);
				if (tt != null)
				{
					m_Verdeler.BSetTypeCurrencySymbol(kIndex, rIndex, tt);
				}
			}
		}
		/// <summary>
		/// Geef aan of de rij ingevuld is.
		/// </summary>
		/// <param name="rijIndex">De betreffende rij.</param>
		/// <param name="initieleSituatie">True, als tijdens opbouwen; false, als tijdens gebruik.</param>
		/// <returns>True, als de rij ingevuld is.</returns>
		private bool BrinkIsRowUsed(int rijIndex, bool initieleSituatie)
		{
			bool ingevuld = false;
			// While the sheet is being built, the data model is not yet reliable, so the cell
			// texts are checked one by one.
			if (initieleSituatie)
			{
				// Tijdens opbouwen m_SheetView, vereist handmatige berekening.
				for (int kIndex = 0; kIndex < m_SheetView.ColumnCount; kIndex++)
				{
					if (m_SheetView.Cells[rijIndex, kIndex].Text.Length > 0)
					{
						ingevuld = true;
						break;
					}
				}
			}
			else
			{
				// Gebruik m_SheetView.Models.
				ingevuld = m_SheetView.Models.Data.IsRowUsed(rijIndex);
			}
			return ingevuld;
		}

		/// <summary>
		/// Verplaats een rij naar een nieuwe positie.
		/// </summary>
		public void VerplaatsRij(int rIndexOud, int rIndexNieuw)
		{
			m_SheetView.MoveRow(rIndexOud, rIndexNieuw, /*tot*/ true);
		}
		#endregion

		#region editmethodes
		/// <summary>
		/// Wis alle gegevens van het grid.
		/// </summary>
		public void WisGegevens(bool inclheader)
		{
			EGridStatus origGridStatus = m_GridStatus;
			// The Wissen status lasts for the duration of the clearing and is restored afterwards,
			// so that handlers can tell clearing apart from editing.
			m_GridStatus = EGridStatus.Wissen;
			int nkols = m_SheetView.ColumnCount;
			int nrijen = m_SheetView.RowCount;
			if (nkols > 0 && nrijen > 0)
			{ 	// Eerst data
				if (inclheader)
				{
					m_SheetView.ClearRange(-1, -1, nkols, nrijen, true);
				}
				else
				{
					m_SheetView.ClearRange(0, 0, nkols, nrijen, true);
				}
				m_SheetView.Rows.Remove(0, m_SheetView.RowCount);
				AantalRijenGewijzigd();
			}
			m_GridStatus = origGridStatus;
		}
		/// <summary>
		/// Wis alle gegevens van het grid. Geforceerd wissen van cells.
		/// </summary>
		public void WisGegevens(bool inclheader, bool dataOnly)
		{
			int nkols = m_SheetView.ColumnCount;
			int nrijen = m_SheetView.RowCount;
			if (nkols > 0 && nrijen > 0)
			{
				if (inclheader)
				{
					m_SheetView.ClearRange(0, 0, nkols, nrijen, dataOnly);
					if (m_SheetView.DefaultStyle != null) m_SheetView.DefaultStyle.Reset();
				}
				else
				{
					m_SheetView.ClearRange(0, 0, nkols, nrijen, dataOnly);
				}
				BSetRowCount(0);
				AantalRijenGewijzigd();
			}
		}
		/// <summary>
		/// Wis aantal gegevens van het grid, vanaf bepaalde rij.
		/// </summary>
		public void WisGegevens(int rijNr, int aantal, bool dataOnly)
		{
			if (aantal < 0)
			{
				// A negative count means from rijNr through the last row.
				aantal = m_SheetView.RowCount - rijNr;
			}
			// ClearRange takes the row and then the column, so rijNr is the starting row and
			// aantal is the number of rows.
			m_SheetView.ClearRange(rijNr, 0, aantal, m_SheetView.ColumnCount, dataOnly);
			AantalRijenGewijzigd();
		}
		/// <summary>
		/// Wis aantal gegevens van het grid, vanaf bepaalde rij en kolom.
		/// </summary>
		public void WisGegevens(int rijNr, int aantalRijen, int kolomNr, int aantalKolommen, bool dataOnly)
		{
			if (aantalRijen < 0)
			{
				aantalRijen = m_SheetView.RowCount - rijNr;
			}
			m_SheetView.ClearRange(rijNr, kolomNr, aantalRijen, aantalKolommen, dataOnly);
			AantalRijenGewijzigd();
		}
		/// <summary>
		/// Toon de default tekst voor een rij.
		/// </summary>
		public virtual bool ToonDefaultTekst(int rij)
		{
			if (m_BrinkModelDefaultTekst == null)
			{
				return false;
			}
			if (m_Tabel is IFCTabel)
			{
				m_BrinkModelDefaultTekst((IFCTabel)m_Tabel, rij);
			}
			return true;
		}

		/// <summary>
		/// Vervang de opmaak van het grid.
		/// </summary>
		public virtual void VervangOpmaak(BTabelOpmaak nieuweOpmaak)
		{
			using (var za = new BZandloper())
			{
				ToonAktieveRijKleur(-1);
				Hertekenen(false);

				MaakOpmaakStyles(nieuweOpmaak, false);

				int rijIndex = BGetActiveRowIndex();
				int kolIndex = BGetActiveColumnIndex();
				int topRow = BGetViewportTopRow(m_FPSpread.GetActiveRowViewportIndex());

				// The active column is remembered by name, because its index can differ in the new
				// layout.
				string actKolNm = string.Empty;
				if (kolIndex >= 0)
				{
					BOpmaakKolom actieveKolom = m_Opmaak.GeefKolom(kolIndex);
					if (actieveKolom != null)
					{
						actKolNm = actieveKolom._Naam;
					}
				}

				#region Wis gegevens uit oude opmaak.
				int aantalKolomHdrs = m_SheetView.ColumnHeaderRowCount;
				foreach (int kkop in m_Opmaak._Kop.Keys)
				{
					// Header rows are numbered from -1000. Properties are only withdrawn from
					// header rows that still exist in the sheet.
					if (kkop + 1000 < aantalKolomHdrs)
					{
						BEgsVzl hRows = m_Opmaak.GeefKopRegelEigenschappen(kkop);
						GridEigenschappenIntrekken(hRows, -1, kkop);
					}
				}
				GridEigenschappenIntrekken(m_Opmaak._Eigenschappen, -1, -1);

				// Assigning _Opmaak is expected to replace m_Opmaak. From here on, m_Opmaak refers
				// to the new layout.
				_Opmaak = nieuweOpmaak;
				m_Opmaak.ResetKolomActies();

				// Kolomkoppen.
				m_SheetView.ColumnHeaderRowCount = 1;
				// Kolommen.
				m_SheetView.ColumnCount = 0;
				// Data.
				m_SheetView.RowCount = 0;
				AantalRijenGewijzigd();

				BSetGridShowHoriz(-1, -1, true);
				BSetGridShowVert(-1, -1, true);
				BSetColsFrozen(0);
				BSetRowsFrozen(0);
				#endregion

				Tekenen();

				Hertekenen(true);

				#region Restaureer eerdere focus.
				int nw = -1;
				if (actKolNm.Length != 0)
				{
					// Zoek naar eerdere kolomnaam.
					nw = m_Opmaak.GeefKolomIndex(actKolNm);
				}
				if (nw != -1)
				{	// Een kolomnaam tot onze beschikking.
					kolIndex = nw;
				}
				else if (kolIndex > BGetColumnCount() - 1)
				{	// Bevindt zich buiten de nieuwe kolomrange.
					kolIndex = 0;
				}
				// After the redraw the table may have fewer rows, so the cursor row is clamped. On
				// an empty grid this gives -1.
				if (rijIndex > BGetRowCount() - 1)
				{
					rijIndex = BGetRowCount() - 1;
				}
				BSetActiveCell(kolIndex, rijIndex, /* tempunprot: */ true);
				BShowActiveCell(EGridToonRij.Nearest);
				// The top visible row is restored after the active cell is shown, so the scroll
				// position stays as it was.
				BSetViewportTopRow(m_FPSpread.GetActiveRowViewportIndex(), topRow);
				#endregion
				if (kolIndex >= 0)
				{
					_ActieveKolom = m_Opmaak.GeefKolom(kolIndex);
				}

				SetSelectOnEntry();

				VervangOpmaakHandler?.VervangOpmaakMiddelen();
				ToonAktieveRijKleur(rijIndex);
			}
		}
		/// <summary>
		/// Ververst de op basis van de opmaak te tekenen grid.
		/// </summary>
		public void OpmaakUiVerversen(IOpmaakUi opmaakUi)
		{
			bool toonFoutmelding = false;
			string nieuweOpmaakNm = opmaakUi._Naam;
			opmaakUi.Verversen();
			if (opmaakUi._Opmaak == null)
			{ // Opmaak heeft Load niet overleefd.
				toonFoutmelding = true;
			}
			else
			{
				opmaakUi._Opmaak.ValideerOpmaak(m_Tabel);
			}
			if (toonFoutmelding)
			{ // Restauratie opmaak.
				BGridChild brinkMdiGrid = FindForm() as BGridChild;
				if (brinkMdiGrid != null)
				{	// Herstel opmaak.
					brinkMdiGrid.VervangOpmaak(nieuweOpmaakNm);
					brinkMdiGrid.BringToFront();
					brinkMdiGrid._ActieveGrid.Focus();
				}
				((IClient)_client).ToonMelding(string.Format(ProjectResources.BRA01592111, nieuweOpmaakNm));
			}
		}
		#endregion

		#region clipboard
		/// <summary>
		/// Wis de geselecteerde cellen.
		/// </summary>
		public void WisCellen()
		{
			IFCTabel ft = _Tabel as IFCTabel;
			if (ft == null)
			{ // Geen wijzigbare tabel.
				return;
			}
			int kol1 = -1;
			int kol2 = -1;
			int rij1 = -1;
			int rij2 = -1;
			if (BGetSelectionCount() > 0)
			{
				// Only the first selection is cleared, and only in its first row rij1.
				BGetSelection(0, ref kol1, ref rij1, ref kol2, ref rij2);
				for (int k = kol1; k <= kol2; k++)
				{
					BOpmaakKolom kol = m_Opmaak.GeefKolom(k);
					switch (kol._Datatype._Datatype)
					{
						case EDatatype.Tekst:
						case EDatatype.Memo:
						case EDatatype.Code:
							ft.VeldString(kol._TabelKolomNr, rij1, string.Empty);
							break;
						case EDatatype.Double:
							ft.VeldDouble(kol._TabelKolomNr, rij1, 0);
							break;
						case EDatatype.Boolean:
							ft.VeldBoolean(kol._TabelKolomNr, rij1, false);
							break;
						case EDatatype.Datum:
							ft.VeldDatum(kol._TabelKolomNr, rij1, DateTime.MinValue);
							break;
						case EDatatype.Integer:
							ft.VeldInteger(kol._TabelKolomNr, rij1, 0);
							break;
						default:
							continue;
					}
				}
			}
		}
		/// <summary>
		/// Geef de geselecteerde en gekopieerde data terug.
		/// </summary>
		/// <returns>String met kopie- informatie.</returns>
		public string GeefClipboardSelectieData()
		{
			return GeefClipboardSelectieData(/* magCelRangeKopieren: */ false);
		}
		/// <summary>
		/// Geef de geselecteerde en gekopieerde data terug.
		/// </summary>
		/// <returns>String met kopie- informatie.</returns>
		public string GeefClipboardSelectieData(bool magCelRangeKopieren)
		{
			BewaarCel(/* corrigeer: */ true);
			// Werkt bij alle geselecteerde ranges van 1 gridobject (sheetview); dus niet per tab afzonderlijk.
			return ScheetViewExtensions.MaakClipboardData(m_SheetView, this, magCelRangeKopieren);
		}
		/// <summary>
		/// Geselecteerde cellen knippen naar het clipboard.
		/// </summary>
		public void BClipboardCut()
		{
			m_SheetView.ClipboardCut();
			_WijzigingInCel = true;
		}
		/// <summary>
		/// Eerdere beschikbare clipboarddata plakken.
		/// </summary>
		public void BClipboardPaste()
		{
			BClipboardPaste(null);
		}
		/// <summary>
		/// Eerdere beschikbare clipboarddata plakken.
		/// </summary>
		/// <param name="rijToegevoegdDoorPlakkenDlgte">Delegate die alert dat er rijen zijn toegevoegd</param>
		public void BClipboardPaste(BRijToegevoegdDoorPlakkenDlgte rijToegevoegdDoorPlakkenDlgte)
		{
			IFCTabel ft = m_Tabel as IFCTabel;
			if (ft == null || ft.AlleenLezen())
			{ // Geen tabel of alleen-lezen tabel.
				return;
			}
			int kolIndex = BGetActiveColumnIndex();
			int rijIndex = BGetActiveRowIndex();
			string s;
            bool catch_object_is_null;
			s = _clipboardManager.TryLezen<string>(out catch_object_is_null, false);
            if (catch_object_is_null)
			{ // Clipboard onbekend formaat.
				return;
			}
			if (!string.IsNullOrEmpty(s) && ft.AantalRijen() > 0)
			{
				// With no tab and at most one line break near the end, the text is treated as a
				// single value for a single cell, and the row-wise paste is turned off.
				int indexOfAny = s.IndexOfAny(new char[] { '\t' });
				int indexOfAny2 = s.IndexOfAny(new char[] { '\r', '\n' });
				if (indexOfAny < 0)
				{ // NIET multi selectie.
					if (indexOfAny2 < 0)
					{ // NIET meer dan 1.
						_ClipboardPlakken = false;
					}
					else if (indexOfAny2 >= s.Length - 1 - "\r\n".Length)
					{ // Plak maar als 1 regel bevat.
						_ClipboardPlakken = false;
					}
				}
			}

			if (_ClipboardPlakken)
			{
				int n;
				int nEx;
				// n is the number of rows added by the paste, and nEx is the number of rows that
				// could not be pasted.
				n = BTabelOpmaakUi.LeesClipboard(ft, m_Opmaak, rijIndex, kolIndex, out nEx, rijToegevoegdDoorPlakkenDlgte);
				Hertekenen(false);
				bool toonActieveRijKleur = (m_Instellingen & EGridInstelling.ToonActieveRegel) == EGridInstelling.ToonActieveRegel;
				if (toonActieveRijKleur)
				{
					if (m_SheetView.RowCount > 0) { ToonAktieveRijKleur(-1); }
				}
				BSetChangeMade(/* showtrancount: */ true);

				#region Rijen toevoegen en hertekenen.
				if (n != 0)
				{
					// The new rows are inserted at the active row and then redrawn from the last
					// one to the first.
					m_SheetView.Rows.Add(rijIndex, n);
					AantalRijenGewijzigd();
				}
				TekenGewijzigdeRijen();
				if (n != 0)
				{
					for (int i = rijIndex + n - 1; i >= rijIndex; i--)
					{
						VerversRij(i);
					}
				}
				#endregion
				if (toonActieveRijKleur)
				{
					ToonAktieveRijKleur(rijIndex);
				}

				if (_VerversenDlgte != null)
				{
					_VerversenDlgte(ETeVerversen.AllesBehalveGrid);
				}

				Hertekenen(true);

				#region Waarschuwing voor rijen die niet geplakt kunnen worden
				if (nEx > 0)
				{
					string rijen = ProjectResources.BRA010;
					string rijtoegevoegd = ProjectResources.BRA009;
					string meldtxt = string.Format("{0}: {1}.", rijen, rijtoegevoegd.ToLower());
					((IClient)_client).ToonMelding(meldtxt);
				}
				#endregion
				return;
			}

			// Cel plakken in cel
			if (!string.IsNullOrEmpty(s))
			{// geplakte tekst omzetten naar Windows1252 tekencodering
				s = EncodeNaarWindows1252.Instance.StringNaarWindows1252(s);

				if (s != null && ft.AantalRijen() > 0)
				{
					// Only the text up to the first tab or line break is pasted. Text that starts
					// with a separator is ignored.
					int idx = s.IndexOfAny(new char[] { '\t', '\r', '\n' });
					if (idx == 0)
					{
						return;
					}
					if (idx > 0)
					{
						s = s.Substring(0, idx);
					}
					BOpmaakKolom ok = m_Opmaak.GeefKolom(kolIndex);
					IFCTabel tabel = m_Tabel as IFCTabel;
					// The paste is only done into a writable column of a writable table, and only
					// into a cell that is not locked.
					if (tabel != null && !tabel.AlleenLezen() && tabel.KolomWijzigbaar(ok._TabelKolomNr) && !m_SheetView.Models.Style.GetCompositeInfo(rijIndex, kolIndex, 0, null).Locked)
					{
						if (ok._Datatype._Datatype == EDatatype.Double && double.TryParse(s, out double dWaarde))
						{
							double origValue = BGetDouble(kolIndex, rijIndex, out bool origIsNull);
							// When setting the number fails, the original value is put back,
							// unless the cell was empty before.
							if (!BSetFloat(kolIndex, rijIndex, dWaarde) && !origIsNull)
							{ // Toch nog terug terugzetten na probeersel.
								BSetFloat(kolIndex, rijIndex, origValue);
							}
						}
						else
						{
							BSetText(kolIndex, rijIndex, s);
						}
						_WijzigingInCel = true;
						OnCelLeave(kolIndex, rijIndex);
					}
				}
			}

		}
		#endregion

		#region columndatamethodes
		/// <summary>
		/// Cellen samenvoegen.
		/// </summary>
		public void BAddCellSpan(int kol, int rij, int nkols, int nrijen)
		{
			m_Verdeler.BAddCellSpan(kol, rij, nkols, nrijen);
		}
		/// <summary>
		/// Kolommen toevoegen.
		/// </summary>
		/// <param name="kol">vanaf deze kolom</param>
		/// <param name="nkols">aantal kolommen toe te voegen</param>
		public void BAddColumns(int kol, int nkols)
		{
			if (nkols > 0)
			{
				// Within the existing range, columns are inserted. Any other index appends them at
				// the end.
				if (kol >= 0 && kol < m_SheetView.ColumnCount)
				{ // Insert.
					m_SheetView.AddColumns(kol, nkols);
				}
				else
				{   // Append.
					m_SheetView.ColumnCount += nkols;
				}
			}
		}
		/// <summary>
		/// Selectie toevoegen. 
		/// </summary>
		public void BAddSelection(int kol, int rij, int nkols, int nrijen)
		{
			// AddSelection takes the row first, so the column/row order of this method's
			// parameters is swapped here.
			m_SheetView.AddSelection(rij, kol, nrijen, nkols);
		}
		/// <summary>
		/// Opgebouwde selectie opheffen.
		/// </summary>
		public void BClearSelection()
		{
			m_RowColSelect = 0;
			m_SheetView.ClearSelection();
		}
		/// <summary>
		/// Regel(s) verwijderen.
		/// </summary>
		/// <param name="row">beginrij</param>
		/// <param name="numrows">aantal rijen</param>
		public void BDeleteRows(int row, int numrows)
		{
			m_SheetView.Rows.Remove(row, numrows);
			AantalRijenGewijzigd();
		}
		/// <summary>
		/// Regel(s) insereren.
		/// </summary>
		public void BInsertRows(int row, int numrows)
		{
			m_SheetView.Rows.Add(row, numrows);
			AantalRijenGewijzigd();
		}
		/// <summary>
		/// Controleer op cellenselectie.
		/// </summary>
		/// <returns></returns>
		public bool BIsBlockSelected()
		{
			return m_SheetView.IsBlockSelected;
		}
		/// <summary>
		/// Controleer op selectie van kolom.
		/// </summary>
		public bool BIsColSelected(int kol)
		{
			return m_SheetView.IsSelected(-1, kol);
		}
		/// <summary>
		/// Controleer op selectie van rij.
		/// </summary>
		public bool BIsRowSelected(int rij)
		{
			return m_SheetView.IsSelected(rij, -1);
		}
		/// <summary>
		/// Rij selecteren
		/// </summary>
		public void BSelectRow(int rij)
		{
			m_SheetView.AddSelection(rij, -1, 1, -1);
		}
		/// <summary>
		/// Rij deselecteren
		/// </summary>
		public void BUnselectRow(int rij)
		{
			m_SheetView.RemoveSelection(rij, -1, 1, -1);
		}
		/// <summary>
		/// Meerdere rijen selecteren
		/// </summary>
		public void BSelectRows(BSelectie selectie)
		{
			if (selectie != null)
			{
				selectie.Reset();
				int start, aantal;	// rijnummers, aantal
				while (selectie.GeefVolgendeRange(out start, out aantal))
				{
					// GeefVolgendeRange yields a start and an end row here, not a count. The range
					// 3..7 therefore adds 4 rows starting at row 3.
					m_SheetView.AddSelection(start, -1, aantal - start, -1);
				}
			}
		}
		/// <summary>
		/// Actieve cel plaatsen.
		/// </summary>
		/// <param name="kol">kolomindex</param>
		/// <param name="rij">rijindex</param>
		/// <param name="tempunprot">Voor het instellen van de cel wordt de bewakingsstaat opgeheven.</param>
		public void BSetActiveCell(int kol, int rij, bool tempunprot)
		{
			bool wasProtected = true;
			if (tempunprot)
			{
				wasProtected = m_SheetView.Protect;
				if (wasProtected)
				{
					m_SheetView.Protect = false;
				}
			}
			// Als dit niet gebeurt, dan werkt de choicelist soms niet:
			DoBGrid_LeaveCell(this, m_SheetView.ActiveColumnIndex, m_SheetView.ActiveRowIndex, kol, rij);

			m_SheetView.SetActiveCell(rij, kol);

			// Protection is only put back if it was switched off here.
			if (tempunprot && wasProtected != m_SheetView.Protect)
			{
				m_SheetView.Protect = wasProtected;
			}
		}
		/// <summary>
		/// Actieve kolomindex plaatsen.
		/// </summary>
		public void BSetActiveColumnIndex(int val)
		{
			m_SheetView.ActiveColumnIndex = val;
		}
		/// <summary>
		/// Actieve rijindex plaatsen.
		/// </summary>
		public void BSetActiveRowIndex(int val)
		{
			m_SheetView.ActiveRowIndex = val;
		}
		/// <summary>
		/// Cell overflow toestaan.
		/// </summary>
		public void BSetAllowCellOverflow(bool val)
		{
			m_FPSpread.AllowCellOverflow = val;
		}
		/// <summary>
		/// Edit overflow toestaan.
		/// </summary>
		public void BSetAllowEditOverflow(bool val)
		{
			m_FPSpread.AllowEditOverflow = val;
		}
		/// <summary>
		/// Drag drop toestaan.
		/// </summary>
		public void BSetAllowDragDrop(bool val)
		{
			m_FPSpread.AllowDragDrop = val;
		}
		/// <summary>
		/// Drag fill toestaan.
		/// </summary>
		public void BSetAllowDragFill(bool val)
		{
			m_FPSpread.AllowDragFill = val;
		}
		/// <summary>
		/// Auto calculatie.
		/// </summary>
		public void BSetAutoCalc(bool val)
		{
			m_SheetView.AutoCalculation = val;
		}
		/// <summary>
		/// Achtergrondkleur van cel plaatsen.
		/// </summary>
		public void BSetBackColor(int kol, int rij, Color color)
		{
			m_Verdeler.BSetBackColor(kol, rij, color);
		}
		/// <summary>
		/// Button teken modus.
		/// </summary>
		public void BSetButtonDrawMode(EGridButtonDrawmode val)
		{
			m_FPSpread.ButtonDrawMode = (ButtonDrawModes)val;
		}
		/// <summary>
		/// Rand stijl van grid.
		/// </summary>
		public void BSetBorderStyle(BorderStyle borderstyle)
		{
			m_FPSpread.BorderStyle = borderstyle;
		}
		public void BSetSelectionBlockOptions(ESelectionBlockOptions options)
		{
			m_FPSpread.SelectionBlockOptions = (SelectionBlockOptions)options;
		}
		/// <summary>
		/// Notitie bij cel plaatsen.
		/// </summary>
		/// <param name="kol">kolomindex</param>
		/// <param name="rij">rijindex</param>
		/// <param name="cellnote">het note=hint</param>
		public void BSetCellNote(int kol, int rij, string cellnote)
		{
			m_SheetView.SetNote(rij, kol, cellnote);
		}
		public void BSetCellTag(int kol, int rij, object val)
		{
			m_Verdeler.BSetCellTag(kol, rij, val);
		}
		#endregion

	}
}
