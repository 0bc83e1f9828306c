/*
 * Prepares and draws the multi-line column header block of a printed table. Init reads per-column
 * header settings from the print document's layout into one BKolomKop per column: text, alignment,
 * font, colours, column span and line heights. Init must run before PrintKolomKoppen, which uses
 * only that cached state. Printing makes two passes over the header lines, first backgrounds and
 * text, then grid lines, and leaves yPos advanced by the total header height. Dispose releases the
 * string format and the overall background brush.
 */
using System; 
using System.Drawing;
using System.Windows.Forms;
using TalviNix.BL.Brink;
using TalviNix.Interfaces;

namespace TalviNix.UI.Brink
{
	public sealed class BKolomKoppen : IDisposable
	{
		/// <summary>
		/// Settings of one header line within one column; a span above 1 lets the text cover the
		/// following columns.
		/// </summary>
		private struct SKolomKopRegel
		{
			public string Tekst { get; set; }
			public StringAlignment Alignment { get; set; }
			public Brush Brush_FG { get; set; }
			public Brush Brush_BG { get; set; }
			public Font Font { get; set; }
			public int Span { get; set; }
		}

		/// <summary>
		/// Holds the per-line settings of a single column. The setters write through the array
		/// index, which changes the stored struct in place because an array element is a variable,
		/// not a copy.
		/// </summary>
		private class BKolomKop
		{
			public BKolomKop(int aantalRegels, SDatatype datatype)
			{
				m_KolomKopRegels = new SKolomKopRegel[aantalRegels];
				
				// Numeric datatypes start right-aligned and others left-aligned; Init can override
				// this per line with the configured horizontal alignment.
				StringAlignment alignment = datatype.IsNumeriek() ? StringAlignment.Far : StringAlignment.Near;
				for (int regel = aantalRegels - 1; regel >= 0; regel--)
				{
					m_KolomKopRegels[regel].Alignment = alignment;
				}
			}

			public void Tekst(int index, string tekst)
			{
				m_KolomKopRegels[index].Tekst = tekst;
			}

			public string Tekst(int index)
			{
				return m_KolomKopRegels[index].Tekst;
			}

			public void TekstAlignment(int index, StringAlignment alignment)
			{
				m_KolomKopRegels[index].Alignment = alignment;
			}

			public StringAlignment TekstAlignment(int index)
			{
				return m_KolomKopRegels[index].Alignment;
			}

			public void TekstFont(int index, Font tekstfont)
			{
				m_KolomKopRegels[index].Font = tekstfont;
			}

			public Font TekstFont(int index)
			{
				return m_KolomKopRegels[index].Font;
			}

			public void VoorgrondKleur(int index, Brush brush)
			{
				m_KolomKopRegels[index].Brush_FG = brush;
			}

			public Brush VoorgrondKleur(int index)
			{
				return m_KolomKopRegels[index].Brush_FG;
			}

			public void AchtergrondKleur(int index, Brush brush)
			{
				m_KolomKopRegels[index].Brush_BG = brush;
			}

			public Brush AchtergrondKleur(int index)
			{
				return m_KolomKopRegels[index].Brush_BG;
			}

			public void Span(int index, int aantalKolommen)
			{
				m_KolomKopRegels[index].Span = aantalKolommen;
			}

			public int Span(int index)
			{
				// An unset span is 0, so any value below 1 is read as 1 and each column covers at
				// least itself.
				return Math.Max(1, m_KolomKopRegels[index].Span);
			}

			private readonly SKolomKopRegel[] m_KolomKopRegels;
		}

		public BKolomKoppen()
		{
		}

		public void Init(BPrintDoc printDoc)
		{
			m_Opmaak = printDoc._Opmaak;
			// A table-wide header background brush is built from the layout; without that setting
			// any brush left from an earlier Init is disposed and cleared, so no overall fill is
			// drawn.
			BToegepasteGridEigenschap egs = m_Opmaak._Eigenschappen.GeefGridEigenschap(EgsID.KleurRegelBackgroundKolom);
			if (egs != null)
			{
				m_AchtergrondKleur = new SolidBrush(((BTGE_Kleur) egs)._Waarde);
			}
			else if (m_AchtergrondKleur != null)
			{
				m_AchtergrondKleur.Dispose();
				m_AchtergrondKleur = null;
			}
			m_GridHorizontaal = printDoc._GridHorizontaal;
			m_GridVerticaal = printDoc._GridVerticaal;
			egs = m_Opmaak._Eigenschappen.GeefGridEigenschap(EgsID.Sjabloon_AantalKopregelsInOpmaak);
			if (egs != null)
			{
				m_AantalKolomKopregels = ((BTGE_Integer) egs)._Waarde;
			}
			else
			{
				m_AantalKolomKopregels = 1; //geen eigenschapr gevonden > Default 
			}
			// Each header line starts at 20 units high; an Opmaak_RijHoogte setting on a header
			// row can replace this.
			m_RowHeight = new float[m_AantalKolomKopregels];
			for (int r = 0; r < m_AantalKolomKopregels; r++)
			{
				m_RowHeight[r] = 20;
			}
			foreach (int rij in m_Opmaak._Kop.Keys)
			{
				// Header rows are keyed from -1000 upward, so rij + 1000 is the zero-based line
				// index; keys beyond the configured line count are ignored.
				if ((rij + 1000) < m_AantalKolomKopregels)
				{
					egs = m_Opmaak.GeefKopRegelEigenschappen(rij).GeefGridEigenschap(EgsID.Opmaak_RijHoogte);
					if (egs != null)
					{
						m_RowHeight[rij+1000] = ((BTGE_Integer)egs)._Waarde;
					}
				}
			}
			// Total header height is the sum of the line heights, e.g. lines of 20, 30 and 20 give
			// 70.
			m_Hoogte = 0;
			for (int j = 0; j < m_AantalKolomKopregels; j++)
			{
				m_Hoogte += m_RowHeight[j];
			}

			m_Breedte = printDoc._TabelBreedte;
			m_BreedteFactor = printDoc._BreedteFactor;
			m_KolomkoptekstAanpassenDlgte = printDoc._KolomkoptekstAanpassen;
			m_AantalKolommen = printDoc._AantalKolommen;
			m_KolomKop = new BKolomKop[m_AantalKolommen];

			for (int k = m_AantalKolommen - 1; k >= 0; k--)
			{
				BOpmaakKolom kol = m_Opmaak.GeefKolom(k);
				m_KolomKop[k] = new BKolomKop(m_AantalKolomKopregels, kol._Datatype);
				// r walks the header row keys -1000, -999, ... while rij is the matching array
				// index 0, 1, ...; values found in the column's settings override the defaults,
				// and anything left null falls back to the print document's per-column font and
				// brushes.
				for (int r = -1000; r + 1000 < m_AantalKolomKopregels; r++)
				{
					int rij = r + 1000;
					Font tekstFont = null;
					Brush voorgrondKleur = null;
					Brush achtergrondKleur = null;
					int span = 1;
					BEgsVzl egsvzl = kol.GeefKopRegelEigenschappen(r);
					if (egsvzl != null)
					{
						tekstFont = egsvzl.MaakFont(false);
						egs = egsvzl.GeefGridEigenschap(EgsID.CelTekst_TekstUitlijningH);
						if (egs != null)
						{
							switch ((ETypeHAlign)((BTGE_Integer) egs)._Waarde)
							{
								case ETypeHAlign.Right:
									m_KolomKop[k].TekstAlignment(rij, StringAlignment.Far);
									break;
								case ETypeHAlign.Center:
									m_KolomKop[k].TekstAlignment(rij, StringAlignment.Center);
									break;
								case ETypeHAlign.Left:
									m_KolomKop[k].TekstAlignment(rij, StringAlignment.Near);
									break;
							}
						}
						egs = egsvzl.GeefGridEigenschap(EgsID.Kopregelschermtitel);
						if (egs != null)
						{
							string tekst = ((BTGE_Tekst) egs)._Waarde;
							// The optional callback may rewrite the title text through its ref
							// parameter before it is stored.
							if (m_KolomkoptekstAanpassenDlgte != null)
							{
								m_KolomkoptekstAanpassenDlgte(ref tekst);
							}
							m_KolomKop[k].Tekst(rij, tekst);
						}
						egs = egsvzl.GeefGridEigenschap(EgsID.KleurRegelForegroundKolom);
						if (egs != null)
						{
							voorgrondKleur = new SolidBrush(((BTGE_Kleur) egs)._Waarde);
						}
						egs = egsvzl.GeefGridEigenschap(EgsID.KleurRegelBackgroundKolom);
						if (egs != null)
						{
							achtergrondKleur = new SolidBrush(((BTGE_Kleur) egs)._Waarde);
						}
						egs = egsvzl.GeefGridEigenschap(EgsID.TGE_Brink_Cel_Span);
						if (egs != null)
						{
							span = ((BTGE_Integer) egs)._Waarde;
						}
					}
					if (tekstFont == null)
					{
						tekstFont = printDoc.GeefKolomFont(k);
					}
					m_KolomKop[k].TekstFont(rij, tekstFont);
					if (voorgrondKleur == null)
					{
						voorgrondKleur = printDoc.GeefKolomBrush_FG(k);
					}
					m_KolomKop[k].VoorgrondKleur(rij, voorgrondKleur);
					if (achtergrondKleur == null)
					{
						achtergrondKleur = printDoc.GeefKolomBrush_BG(k);
					}
					m_KolomKop[k].AchtergrondKleur(rij, achtergrondKleur);
					m_KolomKop[k].Span(rij, span);
				}
			}
			// Shared by all cells: one line only, centred vertically, trimmed with an ellipsis
			// when it does not fit; Alignment is set per cell while printing.
			m_StringFormat = new StringFormat();
			m_StringFormat.FormatFlags = StringFormatFlags.NoWrap;
			m_StringFormat.LineAlignment = StringAlignment.Center;
			m_StringFormat.Trimming = StringTrimming.EllipsisCharacter;
		}

		public void PrintKolomKoppen(Graphics graphics, float xPos, ref float yPos, bool kolomKopGridHorizontaal, bool printPagina)
		{
			// Both passes start from these positions, and yPos is reset between them.
			float startX = xPos;
			float startY = yPos;

			// achtergrond kleur
			//
			if (printPagina && m_AchtergrondKleur != null && BPrintDoc.sBerekenTotaalPagina)
			{
				graphics.FillRectangle(m_AchtergrondKleur, xPos, yPos, m_Breedte, m_Hoogte);
			}
			// kolomkoppen
			//
			for (int rij = 0; rij < m_AantalKolomKopregels; rij++)
			{
				if (printPagina)
				{
					for (int k = 0; k < m_AantalKolommen; k++)
					{
						// Haal eigenschappen op
						//
						BOpmaakKolom kol = m_Opmaak.GeefKolom(k);
						int span = m_KolomKop[k].Span(rij);
						int totaalBreedte = 0;
						// A spanning cell is as wide as the spanned columns together, cut off at
						// the last column, times m_BreedteFactor: spanning columns of 100 and 50
						// with factor 0.5 gives 75.
						for (int s = k; s < Math.Min(k + span, m_AantalKolommen); s++)
						{
							//span vanaf kolom k, indien grenzen niet overschreden!
							//
							BOpmaakKolom kolSpan = m_Opmaak.GeefKolom(s);
							totaalBreedte += kolSpan._Breedte;
						}
						float breedte = totaalBreedte * m_BreedteFactor;
						RectangleF rect = new RectangleF(xPos, yPos, breedte, m_RowHeight[rij]);
						// Kleur
						//
						Brush achtergrondKleur = m_KolomKop[k].AchtergrondKleur(rij);
						if (achtergrondKleur != null)
						{
							graphics.FillRectangle(achtergrondKleur, rect);
						}
						// Tekst
						//
						String tekst = m_KolomKop[k].Tekst(rij);
						if (tekst != null)
						{
							m_StringFormat.Alignment = m_KolomKop[k].TekstAlignment(rij);
							Font tekstFont = m_KolomKop[k].TekstFont(rij);
							Brush voorgrondKleur = m_KolomKop[k].VoorgrondKleur(rij);
							graphics.DrawString(tekst.TrimEnd(), tekstFont, voorgrondKleur, rect, m_StringFormat);
						}
						xPos += breedte;
						// Skips the columns already covered by this span; the loop's own k++ then
						// moves to the first column after it.
						k += span - 1; //span verwerkt
					}
				}
				xPos = startX;
				yPos = yPos + m_RowHeight[rij];
			}
			yPos = startY;
			// grid kolomkoppen
			//
			if (printPagina && m_GridVerticaal)
			{
				// Left border of the header block.
				graphics.DrawLine(Pens.DarkGray, startX, yPos, startX, yPos + m_Hoogte);
			}
			// | binds tighter than &&, so this reads printPagina && (m_GridHorizontaal |
			// kolomKopGridHorizontaal); it draws the top line of the header.
			if (printPagina && m_GridHorizontaal | kolomKopGridHorizontaal)
			{
				graphics.DrawLine(Pens.DarkGray, startX, yPos, startX + m_Breedte, yPos);
			}

			xPos = startX;
			// Second pass draws a vertical line at the right edge of each cell, spanned or not,
			// and a horizontal line under each header line, advancing yPos again so it ends at
			// startY plus the total height.
			for (int rij = 0; rij < m_AantalKolomKopregels; rij++)
			{
				if (printPagina)
				{
					for (int k = 0; k < m_AantalKolommen; k++)
					{
						// Haal eigenschappen op
						//
						BOpmaakKolom kol = m_Opmaak.GeefKolom(k);
						int span = m_KolomKop[k].Span(rij);
						int totaalBreedte = 0;
						for (int s = k; s < Math.Min(k + span, m_AantalKolommen); s++)
						{
							//span vanaf kolom k, indien grenzen niet overschreden!
							//
							BOpmaakKolom kolSpan = m_Opmaak.GeefKolom(s);
							totaalBreedte += kolSpan._Breedte;
						}
						float breedte = totaalBreedte * m_BreedteFactor;
						RectangleF rect = new RectangleF(xPos, yPos, breedte, m_RowHeight[rij]);
						if (m_GridVerticaal)
						{
							graphics.DrawLine(Pens.DarkGray, xPos + breedte, yPos, xPos + breedte, yPos + m_RowHeight[rij]);
						}
						xPos += breedte;
						k += span - 1; //span verwerkt
					}
				}
				xPos = startX;
				yPos = yPos + m_RowHeight[rij];

				if (printPagina && m_GridHorizontaal | kolomKopGridHorizontaal)
				{
					graphics.DrawLine(Pens.DarkGray, startX, yPos, startX + m_Breedte, yPos);
				}
			}
		}

		/// <summary>
		/// Table width used for the background fill and the horizontal grid lines; Init takes it
		/// from the print document and the setter can replace it afterwards.
		/// </summary>
		internal float _Breedte
		{
			get { return m_Breedte; }
			set { m_Breedte = value; }
		}

		/// <summary>
		/// Sum of the header line heights, valid after Init.
		/// </summary>
		public float _Hoogte { get { return m_Hoogte; } }

		public void Dispose()
		{
			m_StringFormat?.Dispose();
			m_AchtergrondKleur?.Dispose();
		}

		private int m_AantalKolommen;
		private int m_AantalKolomKopregels;
		private float m_BreedteFactor;
		private StringFormat m_StringFormat;
		private BTabelOpmaak m_Opmaak;
		private Brush m_AchtergrondKleur;
		/// <summary>
		/// Height per header line, indexed 0 to m_AantalKolomKopregels - 1.
		/// </summary>
		float[] m_RowHeight;
		private BKolomKop[] m_KolomKop;

		private Grid_KolomkoptekstAanpassenDlgte m_KolomkoptekstAanpassenDlgte;

		private bool m_GridHorizontaal;
		private bool m_GridVerticaal;
		private float m_Breedte;
		private float m_Hoogte;
	}
}
