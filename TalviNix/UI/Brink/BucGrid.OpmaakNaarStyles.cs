/*
 * Turns a grid layout definition (m_Opmaak) into named styles for a FarPoint Spread grid: one
 * style for the whole layout, one per column, one per qualifying column header, one per row kind
 * and one per row-kind/column combination. OmzettenNaarStyles walks the layout and calls MaakStyle
 * for each of these. MaakStyle reuses or replaces a style of the same name depending on m_Merge,
 * fills it through MaakOpmaakStyle and registers it in m_NamedStyles. MaakOpmaakStyle reads the
 * applied properties, then sets colours, alignment and locking, configures the cell type's number,
 * text or date settings, and builds a font only when it differs from the parent's font. The layout
 * style must be built first, because later styles take m_DefaultStyle.Name as their parent and
 * m_DefaultFont as their fallback font.
 */
namespace TalviNix.UI.Brink
{
	using System;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	using FarPoint.Win.Spread;
	using FarPoint.Win.Spread.CellType;
	using Microsoft.Win32;

	using LanraVan;
	using TalviNix.BL.Brink;
	using TalviNix.Interfaces;

	using Ixtavo.Configuratiebeheer;
	using Ixtavo.Core; // BResourceHelper.
	using TalviNix.BL;

	/// <summary>
	/// Class met functionaliteit voor het tonen en beheren van een Brink grid.
	/// </summary>
	public partial class BucGrid : BUserControl
	{
		#region Hulpklasse

		public partial class BOpmaakNaarStyles
		{
			#region Private methoden

			/// <summary>
			/// Looks up an existing style by name. When m_Merge is false, an existing style is
			/// removed and replaced by a fresh BNamedStyle so no old settings survive; when it is
			/// true, the existing style is updated in place. If no style exists, namedStyle stays
			/// null and MaakOpmaakStyle creates it through the ref parameter. ToevoegenStyle then
			/// registers it only if the name is absent, so a merged style is not added twice.
			/// </summary>
			private BNamedStyle MaakStyle(ESoort styleSoort, String naam, BEgsVzl egsVzl, ICellType cellType, String parentStyleName)
			{
				BNamedStyle namedStyle = m_NamedStyles.Find(naam) as BNamedStyle;
				if (m_Merge == false && namedStyle != null)
				{
					m_NamedStyles.Remove(namedStyle);
					namedStyle = new BNamedStyle(naam);
				}

				MaakOpmaakStyle(styleSoort, naam, egsVzl, cellType, parentStyleName, ref namedStyle);

				ToevoegenStyle(namedStyle);

				return namedStyle;
			}

			/// <summary>
			/// Registers the style only when no style with the same name exists; with a duplicate
			/// name the collection is left unchanged and the existing entry stays.
			/// </summary>
			private void ToevoegenStyle(BNamedStyle style)
			{
				if (this.m_NamedStyles.Find(style.Name) == null)
				{
					this.m_NamedStyles.Add(style);
				}
			}
			#endregion Private methoden

			#region Publieke methoden

			/// <summary>
			/// Builds a row style whose name is the row kind's style name followed by the variant
			/// number (style name "R" with variant 2 gives "R2"). It relies on OmzettenNaarStyles
			/// having set m_DefaultStyle first, although MaakOpmaakStyle sets no parent on row
			/// styles.
			/// </summary>
			public BNamedStyle MaakRijStyleVariant(BOpmaakRijSoort ors, Int32 variant)
			{
				return MaakStyle(ESoort.Rij, String.Format("{0}{1}", ors._StyleName, variant), ors._Eigenschappen, null, m_DefaultStyle.Name);
			}

			/// <summary>
			/// Picks a signed lightness step from the base colour's brightness (0 to 1): light
			/// colours get a negative step and darker ones a positive step. Because the tests are
			/// strict, brightness 0.9 returns -0.1, 0.8 returns -0.1, 0.4 returns 0.1, and 0.3 or
			/// less returns 0.15.
			/// </summary>
			public static Single BepaalVariantStap(Color basisColor)
			{
				Single lightness = basisColor.GetBrightness();
				if (lightness > 0.9)
				{
					return -0.15f;
				}
				if (lightness > 0.7)
				{
					return -0.1f;
				}
				if (lightness > 0.5)
				{
					return 0.05f;
				}
				if (lightness > 0.3)
				{
					return 0.1f;
				}
				return 0.15f;
			}

			/// <summary>
			/// Keeps the hue and saturation of basisColor and applies the given lightness through
			/// _statics.HSLtoRGB. Lightness above 0.95 is replaced by 0.2, so a requested 0.97
			/// gives a dark variant instead of near-white. The three-argument FromArgb makes the
			/// result fully opaque.
			/// </summary>
			public static Color BepaalVariantKleur(Color basisColor, Single lightness)
			{
				if (lightness > 0.95)
				{
					lightness = 0.2f;
				}
				BStatics.RGB rgb = _statics.HSLtoRGB(basisColor.GetHue(), basisColor.GetSaturation(), lightness);
				return Color.FromArgb(rgb.Red, rgb.Green, rgb.Blue);
			}

			/// <summary>
			/// Without a layout there is nothing to convert and no style is touched.
			/// </summary>
			public void OmzettenNaarStyles()
			{
				if (m_Opmaak == null)
				{
					return;
				}

				// When the integer grid property with this id is present, its value becomes the
				// header occurrence count; otherwise the count stays 1.
				Int32 gelEgsId = 1183;
				BToegepasteGridEigenschap egs = m_Opmaak._Eigenschappen.GeefGridEigenschap((EgsID)gelEgsId);

				Int32 aantalKopVoorkomens = 1;
				if (egs != null)
				{
					aantalKopVoorkomens = ((BTGE_Integer)egs)._Waarde;
				}

				String styleNaam = m_Opmaak.GeefStyleName();
				// The layout style gets no parent and no cell type. It becomes m_DefaultStyle and,
				// when it has a font, supplies m_DefaultFont, which every later style uses as
				// parent name and fallback font.
				BNamedStyle opmaakStyle = MaakStyle(ESoort.Opmaak, styleNaam, m_Opmaak._Eigenschappen, null, null);
				if (opmaakStyle != null)
				{
					m_DefaultStyle = opmaakStyle;
					if (opmaakStyle.Font != null)
					{
						m_DefaultFont = opmaakStyle.Font;
					}
				}

				IFCTabel wijzigBareTabel = m_Grid._Tabel as IFCTabel;
				// The list of columns with wrapping text is rebuilt from scratch on every
				// conversion.
				m_Grid._InspringKolommen.Clear();
				for (Int32 kolomIx = 0; kolomIx < m_Opmaak.AantalKolommen(); kolomIx++)
				{
					BOpmaakKolom okl = m_Opmaak.GeefKolom(kolomIx);

					// Bepaal eerst het celtype.
					ICellType celType = m_Grid.MaakCellType(okl);

					if (okl.HeeftTeruglooptekst())
					{
						m_Grid._InspringKolommen.Add(kolomIx);
					}

					styleNaam = okl._StyleName;

					// Zet gridcelstyle + gridcelType voor deze kolom. Deze gridcelstyle en gridcelType wordt gebruikt bij het weergeven in gridcells van deze kolom.
					BNamedStyle okStyle = MaakStyle(ESoort.Kolom, styleNaam, okl._Eigenschappen, celType, m_DefaultStyle.Name);
					// A column is forced to locked when the table is not an IFCTabel, is
					// read-only, or marks the column as not editable. A lock already set by a
					// property is kept, and this step never unlocks a style.
					if (!okStyle.Locked) 
					{
						if (wijzigBareTabel == null || wijzigBareTabel.AlleenLezen() || !wijzigBareTabel.KolomWijzigbaar(okl._TabelKolomNr))
						{
							okStyle.Locked = true;
						}
					}

					// MaakOpmaakStyle returns before assigning the cell type when the column has
					// no properties, so this step makes sure the column still gets its cell type;
					// a cell type that was already present is kept.
					if (okStyle.CellType == null)
					{
						okStyle.CellType = celType;
					}

					foreach (Int32 kolKop in okl._Kop.Keys)
					{ // Voor iedere opmaakkolomkop, maak de corresponderende CelStijl aan en zet de stijleigenschappen.
						// Header keys are offset by 1000 before the comparison, so key k gets a
						// style only when k + 1000 is below the occurrence count. With the default
						// count of 1, no key of 0 or higher qualifies. The empty parent name means
						// no parent is set on header styles.
						if (kolKop + 1000 < aantalKopVoorkomens)
						{
							styleNaam = okl.KolKopCelStyleName(kolKop + 1000);
							BEgsVzl egsVzl = okl.GeefKopRegelEigenschappen(kolKop);
							MaakStyle(ESoort.Kolomkop, styleNaam, egsVzl, null, String.Empty);
						}
					}
				}

				// For each row kind, a row style is made first, then one style per listed column,
				// named "RK" plus the row kind's name plus the column index (name "Tot" with index
				// 3 gives "RKTot3"). Columns not found in the layout (index below 0) and columns
				// without properties are skipped.
				for (Int32 rijIx = 0; rijIx < m_Opmaak.AantalRijSoorten(); rijIx++)
				{
					BOpmaakRijSoort ors = m_Opmaak.GeefRijSoort(rijIx);
					if (ors != null)
					{
						MaakStyle(ESoort.Rij, ors._StyleName, ors._Eigenschappen, null, m_DefaultStyle.Name);

            foreach (Int32 kolomNr in ors._Kolommen.Keys)
            {
              Int32 kolomIx = m_Opmaak.GeefKolomIndex(kolomNr);

              if (kolomIx >= 0)
              {
                BEgsVzl egsVzl = ors.GeefKolomEigenschappen(kolomNr, false);
                if (egsVzl != null)
                {
                  styleNaam = String.Format("RK{0}{1}", ors._Naam, kolomIx);
                  MaakStyle(ESoort.Rijkop, styleNaam, egsVzl, null, m_DefaultStyle.Name);
                }
              }
            }
					}
				}
			}

			/// <summary>
			/// Creates the style when it is null, or otherwise renames it to naam. The parent is
			/// set for every kind except row styles. The method returns right after this when there
			/// are no properties. Note that egsVzl itself is changed below: it is reset and its
			/// recognised properties are moved to the end.
			/// </summary>
			private void MaakOpmaakStyle(ESoort styleSoort, String naam, BEgsVzl egsVzl, ICellType cellType, String parentStyleName, ref BNamedStyle style)
			{
				if (style == null)
				{
					style = new BNamedStyle(naam);
				}
				else
				{
					style.Name = naam;
				}

				if (!String.IsNullOrEmpty(parentStyleName)
						&& styleSoort != ESoort.Rij)
				{
					style.Parent = parentStyleName;
				}

				if (egsVzl._Vzl.Any() == false)
				{
					return;
				}

				// The layout-wide style is recognised only by comparing its name with the layout's
				// style name.
				Boolean isOpmaakStyle = naam == m_Opmaak.GeefStyleName();
				// Nodig voor het samenstellen van de te gebruiken font op basis van de eigenschappen van de opmaak en parent cell.
				Boolean fontBold = false; 
				Boolean fontItalic = false;
				Boolean fontStrikthru = false;
				Boolean fontUnderline = false;
				String fontName = String.Empty;
				Single fontSize = -1;

				// Returns true when the bold, italic, underline and strikeout flags gathered so
				// far match parentFont, the size matches or was never set (-1), and the names
				// match ignoring case. It reads the flags at call time, so it is only meaningful
				// after the property loop has run.
				Boolean IsFontEqualTo(Font parentFont)
				{
					if (parentFont.Bold == fontBold
								&& parentFont.Italic == fontItalic
								&& parentFont.Underline == fontUnderline
								&& parentFont.Strikeout == fontStrikthru
							)
					{
						if (parentFont.Size == fontSize
									|| fontSize == -1
								)
						{
							return (String.Compare(parentFont.Name, fontName, true) == 0);
						}
					}
					return false;
				}

				// Nodig voor CellType instellingen.
				Boolean ruimteAanHetEind = false;
				Boolean negative_Red = false;
				Int32 negative_format = -1;
				Int32 positiveFormat = -1;
				Int32 maxLength = -1;
				Int32 charcterCasing = 0;
				Double? maximumValue = null;
				Double? minimumValue = null;
				Int32? maxDecimalPlaces = null;
				Boolean multiline = false;
				Boolean wordWrap = false;
				Int32? dateTimeFormat = null;
				String userDefinedFormat = null;
				String currencySymbol = null;
				Boolean showCurrencySymbol = false;
				Boolean showSeparator = false;
				Boolean? toonPositie = null;
				String dateSeparator = null;

				// The loop runs over a copy because the original collection is reset and reordered
				// while the loop runs.
				BEgsVzl egsVzlKopie = new BEgsVzl(egsVzl);
				egsVzl.ResetStyles();
				Int32? aantalDecimalenWens = null;
				foreach (BToegepasteGridEigenschap toegepasteEgs in egsVzlKopie)
				{
					// Every id listed in the switch, including those with an empty case, stays
					// true and is moved to the end of egsVzl; unlisted ids leave it false and are
					// not moved. If an id appears twice, the later value overwrites the earlier
					// one.
					Boolean contin = true;
					switch (toegepasteEgs._Id)
					{
						case (EgsID)522:
						case (EgsID)1123:
						case (EgsID)1144:
						case (EgsID)1153:
							aantalDecimalenWens = ((BTGE_Integer)toegepasteEgs)._Waarde;
							break;
						case (EgsID)c_SPELLING_ROW_MIN_HEIGHT:
						case (EgsID)1125:
						case (EgsID)1146:
						case (EgsID)1155:
							maximumValue = ((BTGE_Double)toegepasteEgs)._Waarde;
							break;
						case (EgsID)18:
						case (EgsID)1126:
						case (EgsID)1147:
						case (EgsID)1156:
							minimumValue = ((BTGE_Double)toegepasteEgs)._Waarde;
							break;
						case (EgsID)510:
							toonPositie = ((BTGE_Boolean)toegepasteEgs)._Waarde;
							break;
						case (EgsID)1134:
							dateTimeFormat = ((BTGE_Integer)toegepasteEgs)._Waarde;
							break;
						case (EgsID)1135:
							userDefinedFormat = ((BTGE_Tekst)toegepasteEgs)._Waarde;
							break;
						case (EgsID)1138:
							dateSeparator = ((BTGE_Tekst)toegepasteEgs)._Waarde;
							break;
						case (EgsID)10:
						case (EgsID)1139:
							charcterCasing = ((BTGE_Integer)toegepasteEgs)._Waarde;
							break;
						case (EgsID)1197:
							maxLength = ((BTGE_Integer)toegepasteEgs)._Waarde;
							break;
						case (EgsID)1141:
							multiline = ((BTGE_Boolean)toegepasteEgs)._Waarde;
							break;
						case (EgsID)1171:
							wordWrap = ((BTGE_Boolean)toegepasteEgs)._Waarde;
							break;
						case (EgsID)1127:
						case (EgsID)1148:
						case (EgsID)1157:
							negative_format = ((BTGE_Integer)toegepasteEgs)._Waarde;
							break;
						case (EgsID)1128:
							positiveFormat = ((BTGE_Integer)toegepasteEgs)._Waarde;
							break;
						case (EgsID)1130:
						case (EgsID)1150:
							showSeparator = ((BTGE_Boolean)toegepasteEgs)._Waarde;
							break;
						case (EgsID)1131:
							showCurrencySymbol = ((BTGE_Boolean)toegepasteEgs)._Waarde;
							break;
						case (EgsID)1198:
							negative_Red = ((BTGE_Boolean)toegepasteEgs)._Waarde;
							break;
						case (EgsID)1132:
							currencySymbol = ((BTGE_Tekst)toegepasteEgs)._Waarde;
							break;
						case (EgsID)7:
							maxDecimalPlaces = ((BTGE_Integer)toegepasteEgs)._Waarde;
							break;
						case (EgsID)1008:
							style.BackColor = ((BTGE_Kleur)toegepasteEgs)._Waarde;
							break;
						case (EgsID)1027:
							style.ForeColor = ((BTGE_Kleur)toegepasteEgs)._Waarde;
							break;
						case (EgsID)1196:
							ETypeHAlign hAlign = (ETypeHAlign)((BTGE_Integer)toegepasteEgs)._Waarde;
							style.HorizontalAlignment = BucFPGridEgsVerdeler.GeefCellHorizontalAlignment(hAlign);
							break;
						case (EgsID)1094:
							style.Locked = ((BTGE_Boolean)toegepasteEgs)._Waarde;
							break;
						case (EgsID)1013:
							style.NoteStyle = (NoteStyle)((BTGE_Integer)toegepasteEgs)._Waarde;
							break;
						case (EgsID)1199:
							style.VerticalAlignment = (CellVerticalAlignment)((BTGE_Integer)toegepasteEgs)._Waarde;
							break;
						case (EgsID)1186:
							fontBold = ((BTGE_Boolean)toegepasteEgs)._Waarde;
							break;
						case (EgsID)1187:
							fontItalic = ((BTGE_Boolean)toegepasteEgs)._Waarde;
							break;
						case (EgsID)1188:
							fontName = ((BTGE_Tekst)toegepasteEgs)._Waarde;
							break;
						case (EgsID)1189:
							fontSize = (Single)((BTGE_Double)toegepasteEgs)._Waarde;
							break;
						case (EgsID)1190:
							fontStrikthru = ((BTGE_Boolean)toegepasteEgs)._Waarde;
							break;
						case (EgsID)1191:
							fontUnderline = ((BTGE_Boolean)toegepasteEgs)._Waarde;
							break;
						case (EgsID)1026:
						case (EgsID)1092:
						case (EgsID)1122:
						case (EgsID)1124:
						case (EgsID)1129:
						case (EgsID)1143:
						case (EgsID)1145:
						case (EgsID)1149:
						case (EgsID)1152:
						case (EgsID)1154:
							break;
						default:
							contin = false;
							break;
					}

					if (contin)
					{
						egsVzl.VerplaatsStyleEgsNaarEind(toegepasteEgs);
					}
				}

				// An explicit decimal wish takes precedence over the maximum, and the value stays
				// -1 when neither is set. For example, a wish of 2 with a maximum of 4 gives
				// DecimalPlaces 2 and _MaxDecimalPlaces 4.
				Int32 decimalPlaces = -1;
				if (aantalDecimalenWens != null)
				{
					decimalPlaces = aantalDecimalenWens.Value;
				}
				else if (maxDecimalPlaces != null)
				{
					decimalPlaces = maxDecimalPlaces.Value;
				}

				// Each branch only acts when the cell type is the expected class. With a null
				// cellType the as-casts yield null, so nothing is configured.
				ECellType soortCelType = BepaalCellType(cellType);
				switch (soortCelType)
				{
					case ECellType.Currency:
						BEditCurrencyCellType ectCur = cellType as BEditCurrencyCellType;
						if (ectCur != null)
						{
							ectCur.DecimalPlaces = decimalPlaces;
							ectCur.ShowCurrencySymbol = showCurrencySymbol;
							ectCur.ShowSeparator = showSeparator;
							ectCur._RuimteAanHetEind = ruimteAanHetEind;
							ectCur.NegativeRed = negative_Red;
							ectCur.NegativeFormat = (CurrencyNegativeFormat)negative_format;
							ectCur.PositiveFormat = (CurrencyPositiveFormat)positiveFormat;
							if (maximumValue != null)
							{
								ectCur.MaximumValue = (decimal)maximumValue.Value;
							}
							if (minimumValue != null)
							{
								ectCur.MinimumValue = (decimal)minimumValue.Value;
							}
							if (maxDecimalPlaces != null)
							{
								ectCur._MaxDecimalPlaces = maxDecimalPlaces.Value;
							}
							if (currencySymbol != null)
							{
								ectCur.CurrencySymbol = currencySymbol;
							}
						}
						break;
					case ECellType.Number:
						BEditNumberCellType encType = cellType as BEditNumberCellType;
						if (encType != null)
						{
							encType.DecimalPlaces   = decimalPlaces;
							encType.ShowSeparator   = showSeparator;
							encType._RuimteAanHetEind = ruimteAanHetEind;
							encType.NegativeRed     = negative_Red;
							encType.NegativeFormat  = (NegativeFormat)negative_format;
							if (maximumValue != null)
							{
								encType.MaximumValue    = maximumValue.Value;
							}
							if (minimumValue != null)
							{
								encType.MinimumValue    = minimumValue.Value;
							}
							if (maxDecimalPlaces != null)
							{
								encType._MaxDecimalPlaces = maxDecimalPlaces.Value;
							}
						}
						break;
					case ECellType.Text:
						BEditTextCellType ettEdit = cellType as BEditTextCellType;
						if (ettEdit != null)
						{
							// A length of 0 or more is applied; when no length was given, the cell
							// type keeps its current MaxLength.
							if (maxLength >= 0)
							{
								ettEdit.MaxLength = maxLength;
							}
							else if (maxLength == -1 && ettEdit.MaxLength == 64000)
							{
								ettEdit.MaxLength = 64000;
							}
							ettEdit.CharacterCasing = (CharacterCasing)charcterCasing;
							if (toonPositie != null)
							{
								ettEdit._ToonPositie = toonPositie.Value;
							}
							ettEdit.WordWrap = wordWrap;
							ettEdit.Multiline = multiline;
						}
						break;
					case ECellType.Percent:
						BEditPercentCellType eptPct = cellType as BEditPercentCellType;
						if (eptPct != null)
						{
							eptPct.DecimalPlaces = decimalPlaces;
							eptPct.ShowSeparator = showSeparator;
							eptPct.NegativeRed = negative_Red;
							eptPct.NegativeFormat = (PercentNegativeFormat)negative_format;
							eptPct.PositiveFormat = (PercentPositiveFormat)positiveFormat;
							if (maximumValue != null)
							{
								eptPct.MaximumValue = maximumValue.Value;
							}
							if (minimumValue != null)
							{
								eptPct.MinimumValue = minimumValue.Value;
							}
							if (maxDecimalPlaces != null)
							{
								eptPct._MaxDecimalPlaces = maxDecimalPlaces.Value;
							}
						}
						break;
					case ECellType.DateTime:
						DateTimeCellType cet = cellType as DateTimeCellType;
						if (cet != null)
						{
							if (dateTimeFormat != null)
							{
								cet.DateTimeFormat = (DateTimeFormat)dateTimeFormat.Value;
							}
							if (userDefinedFormat != null)
							{
								cet.UserDefinedFormat = userDefinedFormat;
							}
							if (dateSeparator != null)
							{
								cet.DateSeparator = dateSeparator;
							}
						}
						break;
					case ECellType.Onbekend:
						break;
				}

				// The cell type is attached only when one is passed in, which in this file happens
				// only for column styles.
				if (cellType != null)
				{
					style.CellType = cellType;
				}

				// The font name falls back to the default font's name. If there is still no name,
				// no font is set and the style inherits its font.
				if (String.IsNullOrEmpty(fontName) && m_DefaultFont != null)
				{
					fontName = m_DefaultFont.Name;
				}

				if (String.IsNullOrEmpty(fontName))
				{
					return;
				}


				Boolean maakStyle = true;

				// The parent font starts as the sheet's default font, is replaced by the named
				// parent style's font when that style is registered, and falls back to
				// m_DefaultFont when it is still null.
				NamedStyle parentStyle = null;
				Font parentFont = m_Grid.m_SheetView.DefaultStyle.Font;
				if (!String.IsNullOrEmpty(parentStyleName))
				{
					parentStyle = m_NamedStyles.Find(parentStyleName);
				}

				if (String.IsNullOrEmpty(parentStyleName) == false && parentStyle != null)
				{
					parentFont = parentStyle.Font;
				}

				if (parentFont == null)
				{
					parentFont = m_DefaultFont;
				}

				// A font equal to the parent's is not created, so the style keeps inheriting it.
				// Non-row styles apply this except for the layout style itself; row styles always
				// apply it.
				if (parentFont != null)
				{
					if (styleSoort != ESoort.Rij)
					{
						if (IsFontEqualTo(parentFont) && !isOpmaakStyle)
						{
							maakStyle = false;
						}
					}
					else if (IsFontEqualTo(parentFont))
					{
						maakStyle = false;
					}
				}

				// For the layout style, a font matching the current default font reuses that same
				// instance instead of creating a new one.
				if (maakStyle && m_DefaultFont != null && isOpmaakStyle && IsFontEqualTo(m_DefaultFont))
				{
					maakStyle = false;
					style.Font = m_DefaultFont;
				}

				if (maakStyle)
				{
					// For styles other than the layout style, each flag that was not set is
					// inherited when either the parent font or the default font has it; for
					// example, a bold parent makes the style bold unless a property says
					// otherwise.
					if (isOpmaakStyle == false)
					{
						if (fontBold == false)
						{
							fontBold = parentFont.Bold || m_DefaultFont.Bold;
						}
						if (fontItalic == false)
						{
							fontItalic = parentFont.Italic || m_DefaultFont.Italic;
						}
						if (fontStrikthru == false)
						{
							fontStrikthru = parentFont.Strikeout || m_DefaultFont.Strikeout;
						}
						if (fontUnderline == false)
						{
							fontUnderline = parentFont.Underline || m_DefaultFont.Underline;
						}
					}

					// A missing size (-1) or a zero size falls back to the default font's size.
					if (fontSize <= 0.0)
					{
						fontSize = m_DefaultFont.Size;
					}

					// Combines the System.Drawing FontStyle bits Bold 1, Italic 2, Underline 4 and
					// Strikeout 8; for example, bold plus underline gives 5.
					FontStyle fsty = (FontStyle)((fontBold ? 1 : 0) | (fontItalic ? 2 : 0) | (fontStrikthru ? 8 : 0) | (fontUnderline ? 4 : 0));
					style.Font = new Font(fontName, fontSize, fsty);
				}
			}
			#endregion Publieke methoden

			/// <summary>
			/// Maps a cell type instance to its ECellType by testing the classes in order, and the
			/// first match wins. A null or unmatched type leaves the value 0, and mask cells map to
			/// Onbekend.
			/// </summary>
			internal static ECellType BepaalCellType(ICellType cellType)
			{
				ECellType soort = 0;
				if (cellType != null)
				{
					if (cellType is BEditCurrencyCellType)
					{
						soort = ECellType.Currency;
					}
					else if (cellType is BEditNumberCellType)
					{
						soort = ECellType.Number;
					}
					else if (cellType is BEditPercentCellType)
					{
						soort = ECellType.Percent;
					}
					else if (cellType is BEditTextCellType)
					{
						soort = ECellType.Text;
					}
					else if (cellType is FarPoint.Win.Spread.CellType.DateTimeCellType)
					{
						soort = ECellType.DateTime;
					}
					else if (cellType is CheckBoxCellType)
					{
						soort = ECellType.CheckBox;
					}
					else if (cellType is BEditMaskCellType)
					{
						soort = ECellType.Onbekend;
					}
				}
				return soort;
			}

			/// <summary>
			/// Tells MaakOpmaakStyle which kind of style is being built. Of the values, only Rij
			/// changes behaviour: row styles get no parent and always use the parent-font
			/// comparison. The layout style is recognised by its name, not by Opmaak.
			/// </summary>
			private enum ESoort
			{
				Opmaak,
				Kolom,
				Kolomkop,
				Rij,
				Rijkop
			}
		}

		#endregion Hulpklasse

		/// <summary>
		/// A Spread action that, when triggered, forwards to BKeyEnter with Enter key arguments, so
		/// the grid's own Enter handling runs.
		/// </summary>
		private class BKeyEnterAction : FarPoint.Win.Spread.Action
		{
			#region Fields

			readonly BucGrid m_UcGrid;

			#endregion Fields

			#region Constructors

			public BKeyEnterAction(BucGrid ucGrid)
			{
				m_UcGrid = ucGrid;
			}

			#endregion Constructors

			#region Overrides

			public override void PerformAction(Object sender)
			{
				m_UcGrid.BKeyEnter(new KeyEventArgs(Keys.Enter));
			}

			#endregion Overrides
		}

		/// <summary>
		/// Copies the Spread drag-fill completion data into properties with private setters, so
		/// handlers receive the range, direction and copy count as read-only values.
		/// </summary>
		public class BDragFillBlockCompletedEventArgs : EventArgs
		{
			public Int32 ColumnBegin
			{
				get;
				private set;
			}

			public Int32 ColumnEnd
			{
				get;
				private set;
			}

			public Boolean DataOnly
			{
				get;
				private set;
			}

			public FillDirection Direction
			{
				get;
				private set;
			}

			public Int32 NumberToCopy
			{
				get;
				private set;
			}

			public Int32 RowBegin
			{
				get;
				private set;
			}

			public Int32 RowEnd
			{
				get;
				private set;
			}

			public BDragFillBlockCompletedEventArgs(DragFillBlockCompletedEventArgs e)
			{
				ColumnBegin = e.ColumnBegin;
				ColumnEnd = e.ColumnEnd;
				DataOnly = e.DataOnly;
				Direction = e.Direction;
				NumberToCopy = e.NumberToCopy;
				RowBegin = e.RowBegin;
				RowEnd = e.RowEnd;
			}
		}

		/// <summary>
		/// Authorisation flags, where Geen (0) means none and Alles (1) means all.
		/// </summary>
		[Flags]
		public enum EAutorisatie
		{
			Geen = 0,
			Alles = 1
		}

		/// <summary>
		/// Grid mode flags that can be combined, so AutoRegel | RegelBijHome gives 3.
		/// </summary>
		[Flags]
		public enum EGridMode
		{
			AutoRegel = 1,
			RegelBijHome = 2
		}

		/// <summary>
		/// Selection block options combine bitwise; for example, Cells | Rows gives 3, and Geen (0)
		/// allows none.
		/// </summary>
		[Flags]
		public enum ESelectionBlockOptions
		{
			Geen = 0,
			Cells = 1,
			Rows = 2,
			Columns = 4,
			Sheet = 8
		}
	}
}
