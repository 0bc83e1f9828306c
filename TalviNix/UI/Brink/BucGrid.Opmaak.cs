/*
 * Applies a table layout model (m_Opmaak) to a FarPoint Spread sheet and keeps the two in step. It
 * moves blocks of selected columns, steps the active cell to the next accessible column, and
 * measures row heights. It applies and withdraws grid properties at sheet, row, column and header
 * level, mostly through m_Verdeler, and manages named styles. Bulk changes are wrapped in
 * Hertekenen(false) … Hertekenen(true) so the sheet repaints once. Header rows are keyed in the
 * layout by their header index minus 1000, so a key rk stands for header row rk + 1000.
 */
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using TalviNix.BL.Brink;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;

namespace TalviNix.UI.Brink;

public partial class BucGrid : BUserControl
{
   #region methoden

   #region verplaats kolommen

   /// <summary>
   /// Shifts a run of aantal columns starting at col by verschuiving and returns the shift it
   /// actually applied. It returns 0 when nothing moved or the sheet refused the move. The layout
   /// model is moved first; the sheet columns only follow when KolommenVerplaatsen reports success.
   /// </summary>
   private int VerschuifKolommen(int col, int aantal, int verschuiving)
   {
      // Clamps a shift to the left so the block starts no lower than column 0. For example, col 2
      // with shift -5 becomes shift -2.
      if (col + verschuiving < 0)
      {
         verschuiving = -col;
      }
      // Clamps a shift to the right against the layout column count. For example, with 10 columns,
      // col 8, aantal 2 and shift 5: 8+5+1 = 14 > 10, so the shift becomes 10-8-2+1 = 1.
      if (col + verschuiving + aantal - 1 > m_Opmaak.AantalKolommen())
      {
         verschuiving = m_Opmaak.AantalKolommen() - col - aantal + 1;
      }

      // A shift clamped to zero or an empty block does nothing and reports 0.
      if (verschuiving == 0 || aantal <= 0) return 0;

      if (m_Opmaak.KolommenVerplaatsen(col, aantal, verschuiving))
      {
         Hertekenen(false);
         var toCol = col + verschuiving;
         // MoveColumn is given the new first column when moving left and the new last column when
         // moving right. For example, col 3, aantal 2, shift +1 gives toCol 4 and toPos 5, while
         // shift -1 gives toCol 2 and toPos 2.
         var toPos = verschuiving < 0 ? toCol : toCol + aantal - 1;
         try
         {
            // The last MoveColumn argument is true only when the sheet has rows.
            if (m_SheetView.RowCount > 0)
            {
               m_SheetView.MoveColumn(col, toPos, aantal, true);
            }
            else
            {
               m_SheetView.MoveColumn(col, toPos, aantal, false);
            }
         }
         catch (System.InvalidOperationException ex)
         {
            _logger.LogExceptionWithMessage(ex);
            _client.ToonMelding(ProjectResources.BRB0747);
            // Reporting 0 makes VerplaatsOpmaakKolom see a shift different from its one-step
            // direction, so it stops moving further blocks.
            verschuiving = 0;
         }
         // Reselects the block at its new place as whole columns (row -1, every row), so a
         // repeated key press moves the same block again.
         m_SheetView.AddSelection(-1, toCol, m_SheetView.RowCount, aantal);
         Hertekenen(true);
      }
      return verschuiving;
   }

   /// <summary>
   /// Copies header formatting from layout columns opmaakcol.. to grid columns tocol.., handling
   /// the last column first. For every header row the layout column has, it sets the default
   /// horizontal alignment for the column's datatype and then applies that header row's properties.
   /// </summary>
   protected virtual void TBDKopieerKolomKop(int fromcol, int tocol, int aantal,
      int opmaakcol, int aantalkopregels)
   {
      for (var i = aantal - 1; i >= 0; i--)
      {
         BOpmaakKolom ok = m_Opmaak.GeefKolom(opmaakcol + i);
         ETypeHAlign typeHAlign = DefaultAlignment(ok._Datatype);

         foreach (int rsi in ok._Kop.Keys)
         {
            // Skips header keys whose header row (rsi + 1000) does not exist within
            // aantalkopregels.
            if (rsi + 1000 >= aantalkopregels) continue;
            BSetTypeHAlign(tocol + i, rsi, typeHAlign);
            foreach (BToegepasteGridEigenschap tge in
                     ok.GeefKopRegelEigenschappen(rsi))
            {
               GridEigenschapToepassen(tge, tocol + i, rsi);
            }
         }
      }
   }


   /// <summary>
   /// Handles arrow keys for moving columns. When whole columns are block-selected (row -1) and the
   /// user has some authorization, every selected block moves one column: Left moves left, any
   /// other key moves right. Otherwise an Alt+key press is forwarded to _AltPijltjeDlgte.
   /// OpmaakGewijzigdHandler is notified afterwards, unless the authorization check returned early.
   /// </summary>
   public virtual void VerplaatsOpmaakKolom(KeyEventArgs e)
   {
      var selection = m_SheetView.GetSelection(0);
      if (m_SheetView.IsBlockSelected && null != selection && selection.Row == -1)
      {
         if (_Autorisatie == EAutorisatie.Geen) return;
         Hertekenen(false);
         /*---beschrijving----------------------------------------------------------
              * De gemarkeerde selectie is gebaseerd op het aantal kolommen
              * Het te verplaatsen aantal kolommen is dus mogelijk juist
              * maar de te verplaatsen selectie hoeft niet te kloppen met de huidige
              * selectie
              * De verplaatste selectie is smaller dan de huidige
              * Het verplaatsen van de selectie gaat in blokken.
              *------------------------------------------------------------------*/
         // verzamel het aantal blokken
         var lblokken = new BSelectie();
         // Counts layout columns, not sheet columns; selections outside this range are ignored.
         int koppen = _Opmaak.AantalKolommen();
         foreach (CellRange cr in m_SheetView.GetSelections())
         {
            if (cr.Row == -1 && cr.Column >= 0 && cr.Column < koppen)
            {
               // Stores each block as start and exclusive end. For example, a selection at Column
               // 2 with ColumnCount 3 is stored as (2, 5).
               lblokken.Toevoegen(cr.Column, cr.ColumnCount + cr.Column);
            }
         }
         // The selection is cleared before moving, because VerschuifKolommen adds a fresh
         // selection for each block it moves.
         m_SheetView.ClearSelection();
         // verplaats de blokken
         lblokken.Reset();
         // Only Keys.Left gives -1; every other key code, not only Right, moves the blocks to the
         // right.
         int direction = (e.KeyCode == Keys.Left ? -1 : 1);
         // ga na of we bij de eerste/laatste kolom gekomen zijn.
         // hier moet in de volgende lus mee rekening gehouden worden.
         // Deze wordt ingevuld wanneer na verplaatsing blijkt dat in de laatste
         // verplaatsing een regel is verplaatst.
         int newActiveColumn = -1;
         // During the loop, viewportLeft holds the start column of the current block; after the
         // loop it is reused for the scroll position.
         int viewportLeft;
         bool loop = true;

         while (loop)
         {
            // Moving right takes ranges through GeefVorigeRange and moving left through
            // GeefVolgendeRange; the loop ends when the chosen method reports no more ranges.
            loop = (direction > 0)
               ? lblokken.GeefVorigeRange(out viewportLeft, out var toColumn)
               : lblokken.GeefVolgendeRange(out viewportLeft, out toColumn);
            if (!loop) continue; // exit

            // A block ending past the last layout column is cut back to the column count.
            if (toColumn > koppen) toColumn = koppen;
            // Blocks already touching the right edge (moving right) or the left edge (moving left)
            // are skipped, but the loop goes on with the next block.
            if (direction > 0 && toColumn == koppen) continue;
            if (viewportLeft == 0 && direction < 0) continue;
            // The block width follows from the exclusive end. For example, range (2, 5) gives aant
            // 3.
            var aant = toColumn - viewportLeft;
            // Any result other than a full one-column step means the move was clamped or failed,
            // so the remaining blocks are left in place.
            if (direction != VerschuifKolommen(viewportLeft, aant, direction))
            {
               loop = false;
            }
            else if (newActiveColumn < 0)
            {
               // Taken from the first block that moved. Moving right, the old exclusive end
               // toColumn is now the block's last column; moving left, viewportLeft - 1 is now its
               // first column.
               newActiveColumn = (direction > 0) ? toColumn : viewportLeft - 1;
            }
         }
         // we tekenen de selectie opnieuw
         if (newActiveColumn >= 0)
         {
            // Scrolls only as far as needed to show the column that moved.
            viewportLeft = m_FPSpread.GetViewportLeftColumn(0);
            if (direction < 0)
            {
               if (newActiveColumn < viewportLeft)
               {
                  m_FPSpread.SetViewportLeftColumn(0,
                     newActiveColumn);
               }
            }
            else
            {
               var viewportRight = m_FPSpread.GetViewportRightColumn(0);
               if (newActiveColumn > viewportRight)
               {
                  // Scrolling right shifts the left edge by half the visible width. For example,
                  // visible columns 10..20 with new column 21 give a new left column of 15.
                  viewportLeft += (viewportRight - viewportLeft) / 2;
                  m_FPSpread.SetViewportLeftColumn(0,
                     viewportLeft);
               }
            }
         }
         Hertekenen(true);
      }
      // doorgeven naar dialoog als het niet naar het grid zelf gaat
      else
      {
         if (e.Alt)
         {
            // When the key does not move grid columns, Alt+arrow is passed on to the hosting
            // dialog; without Alt the key is ignored here.
            _AltPijltjeDlgte?.Invoke(e.KeyCode);
         }
      }

      // Reached from both branches, so listeners are told of a layout change even when no block
      // moved.
      OpmaakGewijzigdHandler?.OpmaakGewijzigd(this);
   }

   #endregion

   #region verwijder kolom

   /// <summary>
   /// Removes sheet columns only; the layout model in m_Opmaak is not changed here.
   /// </summary>
   public void VerwijderGridKolommen(int kIndex, int aantal)
   {
      Hertekenen(false);
      m_SheetView.Columns.Remove(kIndex, aantal);
      Hertekenen(true);
   }

   #endregion

   #region GaNaarVolgendeKolom

   /// <summary>
   /// Moves the active cell from newcol to the next column in the given direction whose cell
   /// IsCelToegankelijk reports accessible, wrapping around the row once. The gewezen flag allows a
   /// single wrap: a second wrap means no column qualified, and the method returns without moving.
   /// For example, with 5 columns, start 3 and none accessible, it visits 4, wraps to 0, then 1, 2,
   /// 3, 4 and stops at 5.
   /// </summary>
   public void GaNaarVolgendeKolom(int newcol, int newrow, bool prev)
   {
      var direction = prev ? -1 : 1;

      // lus doorloopt mogelijks alle kolommen. start bij ingegeven positie.
      // de lus moet begrensd als er niets te tekenen is, bv als er geen
      // regels en/of kolommen zijn.
      var knt = newcol;
      var gewezen = false;
      // An empty sheet has nothing to move to, and without this check the loop would have no exit.
      if (m_SheetView.RowCount < 1 || m_SheetView.ColumnCount < 1) return;
      do
      {
         knt += direction;
         // Moving backwards, arriving at column 0 already wraps to the last column.
         if (knt < 1)
         {
            if (gewezen) return; // exit lus, gaat anders oneindig door
            knt = BGetColumnCount() - 1;
            // A backward wrap that lands on the starting column also steps one row up, unless the
            // row is already 0.
            if (knt == newcol && newrow > 0)
            {
               newrow -= 1;
            }
            gewezen = true;
         }
         else if (knt >= BGetColumnCount())
         {
            if (gewezen) return;// exit lus
            knt = 0;
            gewezen = true;
         }
      } while (!IsCelToegankelijk(knt, newrow));
      BSetActiveCell(knt, newrow, true);
      BShowActiveCell(EGridToonRij.Nearest);
   }
   #endregion

   #region ZetKolomStijlBeschermd

   /// <summary>
   /// Changes the Locked flag of a named style only when the style exists and the flag differs; an
   /// unknown name is ignored.
   /// </summary>
   public void ZetKolomStijlBeschermd(string stijlNaam, bool beschermd)
   {
      if (m_SheetView.NamedStyles.Find(stijlNaam) is { } namedStyle)
      {
         if (namedStyle.Locked != beschermd)
         {
            namedStyle.Locked = beschermd;
         }
      }
   }

   #endregion

   #region Styles wijzigen

   /// <summary>
   /// Colours the active-row style when named styles are in use and the style has been created by
   /// MaakActieveRegelStyle. The background is always special colour 2. The foreground is special
   /// colour 3, or else currentForeColor, or else black.
   /// </summary>
   protected virtual void ActieveRegelStyleAankleden(int rij, Color currentForeColor)
   {
      if (_GebruikStyle != EGebruikStyles.Gebruiken) return;
      if (m_ActieveRegelStyle is null) return;
      m_ActieveRegelStyle.BackColor = GeefSpecialeKleur(2);
      var color = GeefSpecialeKleur(3);

      if (color != Color.Empty)
      {
         m_ActieveRegelStyle.ForeColor = color;
      }
      else if (currentForeColor != Color.Empty)
      {
         m_ActieveRegelStyle.ForeColor = currentForeColor;
      }
      else
      {
         m_ActieveRegelStyle.ForeColor = Color.Black;
      }
   }

   #endregion

   #region Berekenen vereiste hoogte

   /// <summary>
   /// Returns the height row rIndex needs, or defaultRijHoogte when no cell in the row shows text.
   /// Cell borders are taken off during the measurement so they do not add to the height, then put
   /// back. Tree-text columns get their indent margin set from the row's level first, so the
   /// measurement includes the indent.
   /// </summary>
   private float BerekenVereisteHoogte(int rIndex, int defaultRijHoogte)
   {
      var kolomCount = BGetColumnCount();
      var heeftTekst = false;
      // koppel tijdelijk de cellen los van het grid (om de hoogte niet te beinvloeden)
      bool[] celstate = new bool[kolomCount];
      for (var knt = kolomCount - 1; knt >= 0; knt--)
      {
         // celstate records which cells had a border, so only those get one back afterwards.
         if (m_SheetView.Cells[rIndex, knt].Border is not null)
         {
            celstate[knt] = true;
            m_SheetView.Cells[rIndex, knt].Border = null;
         }
         // heeftTekst turns true at the first cell with a non-empty text. Only then is the slow
         // exact measurement done.
         if (heeftTekst || m_SheetView.Cells[rIndex, knt].Value is null ||
             string.IsNullOrEmpty(m_SheetView.Cells[rIndex, knt].Text)) continue;
         heeftTekst = true;
      }

      if (m_InspringKolommen.Count > 0)
      {
         var niveau = GeefNiveau(rIndex, 0);
         foreach (var i in m_InspringKolommen)
         {
            var styleName = m_SheetView.Columns[i].StyleName;
            var namedStyle = m_SheetView.NamedStyles.Find(styleName);
            if (namedStyle is not null)
            {
               var cellType = namedStyle.CellType as BEditTreeTextCellType;
               if (cellType != null)
               {
                  // The indent grows with the level above 1. For example, level 3 with an indent
                  // step of 15 gives a margin of 30, and level 1 gives 0.
                  cellType._InspringMarge = (niveau - 1) * cellType._Inspringing;
               }
            }
         }
      }

      var hoogte = (float)defaultRijHoogte;
      // wanneer waarden aanwezig zijn meten die achteraf ook
      if (heeftTekst)
      {
         // 100% nauwkeurig maar traag
         hoogte = m_SheetView.GetPreferredRowHeight(rIndex, true,
            false);
      }
      // de tijdelijk losgekoppelde cellen terug aankoppeln
      for (var knt = kolomCount - 1; knt >= 0; knt--)
      {
         if (celstate[knt])
         {
            // Restored borders are set to m_CelRand, not to the border object that was removed.
            m_SheetView.Cells[rIndex, knt].Border = m_CelRand;
         }
      }

      // Borders are already restored at this point, so the row's appearance matches its state
      // before the call.
      return hoogte;
   }

   #endregion

   /// <summary>
   /// Base level for indentation; grids with tree rows override it. BerekenVereisteHoogte calls it
   /// for column 0.
   /// </summary>
   public virtual int GeefNiveau(int rijNr, int kol)
   {
      return 0;
   }

   #region regel toevoegen

   #region BRegelBij

   /// <summary>
   /// BRegelBij DEL/INS
   /// </summary>
   public bool RegelBij(bool ervoor)
   {
      // gebruiker gevraagde aantal (of 1) regels erbij
      if (_BRegelBijDlgte.Invoke(ervoor))
      {
         // Runs only after the delegate reports that rows were added; _RegelBijHome then moves the
         // cursor to the first accessible column.
         if (_RegelBijHome)
         {
            GaNaarEersteKolom();
         }
         return true;
      }

      return false;
   }

   #endregion
   #endregion

   /// <summary>
   ///    Zorgt dat het veld in de eerste kolom de focus krijgt,
   ///    en eerste de eerste (ongeldige) kolom daarvan.
   /// </summary>
   internal void GaNaarEersteKolom()
   {
      // Row and column are read before the active column changes, so the enter events use the row
      // the user was on.
      var rIndex = BGetActiveRowIndex();
      var kIndex = BGetActiveColumnIndex();
      // Accessibility of column 0 is asked with row -1, not for the active row.
      bool heefttoegang = IsCelToegankelijk(0, -1);
      if (kIndex != 0)
      {
         BSetActiveColumnIndex(0);
      }
      if (heefttoegang)
      {
         // Column 0 is accessible, so the cell and column enter events are raised directly;
         // otherwise GaNaarVolgendeKolom searches forward from column 0.
         OnCelEnter(0, rIndex);
         OnKolEnter(0);
      }
      else
      {
         GaNaarVolgendeKolom(0, rIndex, false);
      }
   }

   #region BRegelUit
   /// <summary>
   /// REGEL UIT CTRL + DEL
   /// </summary>
   public void RegelUit()
   {
      // Removal is left entirely to the delegate; the grid itself does nothing else here.
      _BRegelUitDlgte.Invoke();
   }
   #endregion

   #region grid rijen verwijderen
   public void VerwijderGridRijen(int rIndex, int aantal)
   {
      Hertekenen(false);
      m_SheetView.Rows.Remove(rIndex, aantal);
      // After rows go, the deferred-drawing state is reset and the row-number column width is
      // recalculated, since the row count may need fewer digits.
      AantalRijenGewijzigd();
      Hertekenen(true);
   }
   #endregion

   private void AantalRijenGewijzigd()
   {
      m_UitgesteldTekenen?.ZojuistGetekend_Reset();
         RijnummerKolomBreedte();
   }

   #region SetRijKopImage
   /// <summary>
   /// Sets or clears a centred background picture on a cell. A cell that is not a text cell is
   /// first turned into one, but only when an image is given. Passing null on a non-text cell
   /// therefore leaves it untouched.
   /// </summary>
   public void SetRijKopImage(int kol, int rijNr, Image image)
   {
      // om een afbeelding toe te voegen moet de celtype veranderen in een
      // textcell met een picture, dit kan alleen wanneer er nog geen inhoud
      // is toegevoegd.
      ICellType ct = BGetCellType(rijNr, kol);
      if (!(BGetCellType(rijNr, kol) is TextCellType) &&
         image is not null)
      {
         BSetCellTypeE(kol, rijNr, ECellType.Text, true);
         ct = BGetCellType(rijNr, kol);
      }
      if (ct is TextCellType tct)
      {
         if (image is not null)
         {
            tct.BackgroundImage = new Picture(image);
            tct.BackgroundImage.AlignHorz = FarPoint.Win.HorizontalAlignment.Center;
         }
         else
         {
            tct.BackgroundImage = null;
         }
      }
   }
   #endregion
   #region Overige Subs

   #region ZetActieveRegelStyle...
   public void ZetActieveRegelStyleOnbepaald()
   {
      m_ActieveRegelStyle = null;
   }
   #endregion
   #region het opvragen van specialekleuren
   /// <summary>
   /// Delegates to BucGridEgsVerdeler, so the special colours are shared by every grid.
   /// </summary>
   public static Color GeefSpecialeKleur(int index)
   {
      return BucGridEgsVerdeler.GeefSpecialeKleur(index);
   }

   #endregion

   #region GridEigenschap toepassen/intrekken
   protected void GridEigenschapIntrekken(BToegepasteGridEigenschap tge, int kol, int rij)
   {
      m_Verdeler.GridEigenschapIntrekken(tge, kol, rij);
   }

   /// <summary>
   ///    Trek een reeks gridegenschappen in.
   /// </summary>
   /// <param name="egsVzl">
   ///    Reeks met gridegenschappen (verzameling).
   /// </param>
   /// <param name="kIndex">
   ///    Het betreffende kolom- of rijnummer.
   /// </param>
   /// <param name="rIndex">
   ///    Het betreffende regelnummer
   /// </param>
   private void GridEigenschappenIntrekken(BEgsVzl egsVzl, int kIndex,
      int rIndex)
   {
      // Only the first _AantalBrinkEigenschappen entries are withdrawn; the style entries stored
      // after them are left alone.
      var iaantal = egsVzl._AantalBrinkEigenschappen;
      for (var knt = 0; knt < iaantal; knt++)
      {
         BToegepasteGridEigenschap tge = egsVzl._Vzl[knt];
         GridEigenschapIntrekken(tge, kIndex, rIndex);
      }
   }

   protected virtual void GridEigenschapToepassen(BToegepasteGridEigenschap tge, int kol, int rij)
   {
      m_Verdeler.GridEigenschapToepassen(tge, kol, rij);
   }
   /// <summary>
   ///    Pas een reeks gridegenschappen toe.
   /// </summary>
   /// <param name="egsVzl">
   ///    Reeks met gridegenschappen (verzameling).
   /// </param>
   /// <param name="kIndex">
   ///    Het betreffende kolom- of rijnummer.
   /// </param>
   /// <param name="rIndex">
   ///    Het betreffende regelnummer
   /// </param>
   protected void GridEigenschappenToepassen(BEgsVzl egsVzl, int kIndex,
      int rIndex, bool alleEigenschappen = false)
   {
      // _Vzl holds the brink properties first and the style properties after them, so
      // alleEigenschappen simply extends the count to include the style part.
      var iaantal = egsVzl._AantalBrinkEigenschappen;
      if (alleEigenschappen)
      {
         iaantal += egsVzl._AantalStyleEigenschappen;
      }
      for (var knt = 0; knt < iaantal; knt++)
      {
         BToegepasteGridEigenschap tge = egsVzl._Vzl[knt];
         GridEigenschapToepassen(tge, kIndex, rIndex);
      }
   }
   #endregion

   /// <summary>
   ///    Intrekken van de opmaak instellingen die gegelden hebben voor de
   ///    opgegeven rij
   /// </summary>
   /// <param name="rijNummer">
   ///    Het rijnummer waarvoor de instellingen ingetrokken moeten worden.
   /// </param>
   /// <param name="rijSoort">
   ///    De rijsoort waarvoor de instellingen ingetrokken moeten worden.
   /// </param>
   public void IntrekkenOpmaakRij(int rijNummer, char rijSoort)
   {
      // Row numbers are 1-based here and become 0-based sheet indexes. Without a table nothing is
      // withdrawn.
      var rIndex = rijNummer - 1;
      if (m_Tabel is null)
      {
         return;
      }
      BOpmaakRijSoort ors = m_Opmaak?.GeefRijSoort(rijSoort);
      IntrekkenOpmaakRij(rIndex, ors);
   }
   /// <summary>
   ///    Intrekken van de opmaak instellingen die gegelden hebben voor de
   ///    opgegeven rij
   /// </summary>
   /// <param name="rijNummer">
   ///    Het rijnummer waarvoor de instellingen ingetrokken moeten worden.
   /// </param>
   public void IntrekkenOpmaakRij(int rijNummer)
   {
      // The row type is looked up from the table for this row, then the row is handled like the
      // overload that takes an explicit row type.
      var rIndex = rijNummer - 1;
      if (m_Tabel is null)
      {
         return;
      }
      char rijSoort = m_Tabel.RijSoort(rIndex);
      BOpmaakRijSoort ors = m_Opmaak?.GeefRijSoort(rijSoort);
      IntrekkenOpmaakRij(rIndex, ors);
   }

   /// <summary>
   /// Mixes two colours channel by channel with weight amount for color. For example, red 200 over
   /// 100 at 0.25 gives 50 + 75 = 125. The result is opaque, whatever the alpha of the inputs.
   /// </summary>
   public static Color Blend(Color color, Color backColor, double amount)
   {
      var r = (byte)((color.R * amount) + (backColor.R * (1 - amount)));
      var g = (byte)((color.G * amount) + (backColor.G * (1 - amount)));
      var b = (byte)((color.B * amount) + (backColor.B * (1 - amount)));
      return Color.FromArgb(r, g, b);
   }

   #region geef styles, style toevoegen etc
   protected string GeefStyleNaam(int rIndex, int kIndex)
   {
      string styleName;
      // Row -1 reads the column style and column -1 reads the row style; any other pair reads the
      // cell style.
      if (rIndex == -1)
      {
         styleName = m_SheetView.Columns[kIndex].StyleName;
      }
      else if (kIndex == -1)
      {
         styleName = m_SheetView.Rows[rIndex].StyleName;
      }
      else
      {
         styleName = m_SheetView.Cells[rIndex, kIndex].StyleName;
      }
      return styleName;
   }

   public string GeefRijStyleName(int rIndex)
   {
      return m_SheetView.Rows[rIndex].StyleName;
   }

   public void ZetCellStyle(int rIndex, int kIndex, string styleName)
   {
      m_SheetView.Cells[rIndex, kIndex].StyleName = styleName;
   }

   protected virtual void ZetRijStyle(int rIndex, string styleName)
   {
      // The name passes through GetRijStyleName, so derived grids can swap a row's style name; the
      // base returns it unchanged.
      m_SheetView.Rows[rIndex].StyleName =
         GetRijStyleName(rIndex, styleName);
   }

   protected virtual string GetRijStyleName(int rIndex, string styleName)
   {
      return styleName;
   }

   protected void ZetKolomStyle(int kIndex, string styleName)
   {
      m_SheetView.Columns[kIndex].StyleName = styleName;
   }

   protected void ZetSheetStyle(string styleName)
   {
      m_SheetView.DefaultStyleName = styleName;
   }

   public void ZetRijKopStyle(int kIndex, int rIndex, string styleName)
   {
      // The background is taken from the named style, or cleared to Color.Empty when the name is
      // empty or unknown. Column -1000 addresses the row header in BSetBackColor.
      var backclr = Color.Empty;
      if (!string.IsNullOrEmpty(styleName))
      {
         if (m_SheetView.NamedStyles.Find(styleName) is
            { } namedStyle)
         {
            backclr = namedStyle.BackColor;
         }
      }
      BSetBackColor(-1000, rIndex, backclr);
      m_SheetView.RowHeader.Cells[rIndex, kIndex].StyleName = styleName;
   }

   public void ZetKolKopRijStyle(string styleName)
   {
      m_SheetView.ColumnHeader.DefaultStyleName = styleName;
   }

   public void ZetKolKopCelStyle(int kIndex, int krIndex, string styleName)
   {
      var backclr = Color.Empty;
      if (!string.IsNullOrEmpty(styleName))
      {
         if (m_SheetView.NamedStyles.Find(styleName) is
            { } namedStyle)
         {
            backclr = namedStyle.BackColor;
         }
      }
      // krIndex is the header row index; krIndex - 1000 is passed as the row, which addresses that
      // column-header row in BSetBackColor.
      BSetBackColor(kIndex, krIndex - 1000, backclr);
      m_SheetView.ColumnHeader.Cells[krIndex, kIndex].StyleName = styleName;
   }

   protected BNamedStyle StyleToevoegen(string naam)
   {
      // Returns an existing BNamedStyle with this name, or creates and registers one, so repeated
      // calls share a single style.
      var bStyle = m_SheetView.NamedStyles.Find(naam) as BNamedStyle;
      if (bStyle is null)
      {
         bStyle = new BNamedStyle(naam);
         m_SheetView.NamedStyles.Add(bStyle);
      }
      return bStyle;
   }

   /// <summary>
   /// Unlike the one-name overload, this always creates and adds a new style. Number, currency and
   /// percent get an editable cell type with 2 decimals; other types get no cell type.
   /// </summary>
   protected BNamedStyle StyleToevoegen(string naam, ECellType cellType)
   {
      var bStyle = new BNamedStyle(naam);
      switch (cellType)
      {
         case ECellType.Number:
            var number = new BEditNumberCellType(this);
            number.DecimalPlaces = 2;
            bStyle.CellType = number;
            break;

         case ECellType.Currency:
            var currency = new BEditCurrencyCellType(this);
            currency.DecimalPlaces = 2;
            bStyle.CellType = currency;
            break;

         case ECellType.Percent:
            var percent = new BEditPercentCellType(this);
            percent.DecimalPlaces = 2;
            bStyle.CellType = percent;
            break;
      }

      m_SheetView.NamedStyles.Add(bStyle);
      return bStyle;
   }

   #endregion

   /// <summary>
   ///    Intrekken van de opmaak instellingen die gegelden hebben voor de
   ///    opgegeven rij
   /// </summary>
   /// <param name="rIndex">
   ///    Het rijnummer waarvoor de instellingen ingetrokken moeten worden.
   /// </param>
   /// <param name="ors">
   ///    De rijsoort waarvoor de instellingen ingetrokken moeten worden.
   /// </param>
   private void IntrekkenOpmaakRij(int rIndex, BOpmaakRijSoort ors)
   {
      // Withdraws in two stages: first the row-type formatting, including clearing the row style,
      // then the properties stored for this single row. Layout column numbers are mapped to sheet
      // columns with GeefKolomIndex, and columns that map below 0 are skipped.
      if (m_Tabel is null)
      {
         return;
      }
      if (ors is not null)
      {
         ZetRijStyle(rIndex, string.Empty);
         GridEigenschappenIntrekken(ors._Eigenschappen, -1, rIndex);
         // kolomeigenschappen
         foreach (int i in ors._Kolommen.Keys)
         {
            int kIndex = m_Opmaak.GeefKolomIndex(i);
            if (kIndex < 0) continue;
            BEgsVzl egsVzl = ors.GeefKolomEigenschappen(i, false);
            if (egsVzl is not null)
            {
               GridEigenschappenIntrekken(egsVzl, kIndex, rIndex);
            }
         }
      }
      var rij = m_Opmaak?.GeefRij(rIndex, false);
      if (rij is not null)
      {
         // rij eigenschappen
         GridEigenschappenIntrekken(rij._Eigenschappen, -1, rIndex);
         // kolomeigenschappen
         foreach (int i in rij._Kolommen.Keys)
         {
            int kIndex = m_Opmaak.GeefKolomIndex(i);
            if (kIndex < 0) continue;
            BEgsVzl egsVzl = rij.GeefKolomEigenschappen(i, false);
            if (egsVzl is not null)
            {
               GridEigenschappenIntrekken(egsVzl, kIndex, rIndex);
            }
         }
      }
   }

   #region IntrekkenOpmaakAlgEgs
   public void IntrekkenOpmaakAlgEgs()
   {
      // Withdraws the sheet-wide properties, addressed as column -1 and row -1.
      GridEigenschappenIntrekken(m_Opmaak._Eigenschappen, -1, -1);
   }
   #endregion

   #region MaakActieveRegelStyle updateActievePositie
   /// <summary>
   ///    Zorgt dat het ACTIEVEREGEL style voor deze tabel gemaakt
   ///    en geldt zetten
   ///    zonder dit kan de actieveregel niet aangekleed worden omdat er
   ///    gewerkt wordt met named styles.
   /// </summary>
   private void MaakActieveRegelStyle()
   {
      // In single-select mode no active-row style is made, so m_ActieveRegelStyle keeps its
      // previous value.
      if (m_SheetView.OperationMode != OperationMode.SingleSelect)
      {
         if (m_SheetView.NamedStyles.Find(c_ActieveRegelStyle) is not
            { } sheetStyle)
         {
            // Created locked, so cells showing the active-row style cannot be edited.
            sheetStyle = new BNamedStyle(c_ActieveRegelStyle) { Locked = true };
            m_SheetView.NamedStyles.Add(sheetStyle);
         }

         m_ActieveRegelStyle = (BNamedStyle)sheetStyle;
      }
   }
   #endregion
   #region Modeleigenschappen toepassen
   public void ModelEigenschappenToepassen(BTabelModel model)
   {
      if (model is null)
      {
         return;
      }
      // We kijken bij het toepassen van het model eigenschappen alleen
      // naar DefaultTekst.
      var model2 = model;
      // Only the model's default-text delegate is taken; other model properties are not applied.
      m_BrinkModelDefaultTekst = model2.MaakBrinkModelDefaultTekstDlgte();
   }
   #endregion
   #region gegevensbestand kolomeigenschappen tekenen
   /// <summary>
   ///    Vernieuwen van de gridregels en gridkoprijen
   /// </summary>
   public void TekenGridEigenschappen(bool bclear)
   {
      // A full redraw suspends painting, resets column actions, removes template properties and
      // rebuilds the column header down to a single row.
      if (bclear)
      {
         Hertekenen(false);
         m_Opmaak?.ResetKolomActies();
         WisSjabloonEigenschappen();
         // verwijder de bestaande headers
         m_Verdeler.BSetColumnHeaderRowCount(0);
         m_Verdeler.BSetColumnHeaderRowCount(1);
      }
      // With bclear and no table, drawing is switched back on before the method returns.
      if (m_Opmaak is null && m_Tabel is null)
      {
         if (bclear) Hertekenen(true);
         return;
      }
      if (m_Tabel is null)
      {
         if (bclear) Hertekenen(true);
         return;
      }
      if (m_Opmaak is null)
      {
         // A table without a layout gets a default "std" layout, so the rest of the method always
         // has columns to draw.
         m_Opmaak = new BTabelOpmaak(m_Tabel, "std");
      }
      RijnummerKolomBreedte();
      // zet active kolom ongeacht strook
      var actColIdx = BGetActiveColumnIndex();
      // Keeps the active column inside the layout. For example, with 5 layout columns an active
      // index of 7 becomes 4, and -1 becomes 0.
      if (actColIdx < 0) actColIdx = 0;
      if (actColIdx > m_Opmaak.AantalKolommen() - 1) actColIdx = m_Opmaak.AantalKolommen() - 1;
      _ActieveKolom = m_Opmaak.GeefKolom(actColIdx);

      m_SheetView.ColumnHeaderAutoText = HeaderAutoText.Blank;


      var koppen = m_Opmaak.AantalKolommen();
      // The sheet column count is set to the layout column count, so the index opKolIdx below is
      // both a layout and a sheet column.
      m_SheetView.ColumnCount = koppen;
      if (m_Opmaak._Eigenschappen is not null)
      {
         for (var i = 0; i < m_Opmaak._Eigenschappen._AantalBrinkEigenschappen; i++)
         {
            BToegepasteGridEigenschap tge = m_Opmaak._Eigenschappen._Vzl[i];
            GridEigenschapToepassen(tge, -1, -1);
         }
      }
      var lreeds = m_SheetView.ColumnHeaderRowCount;
      // Loop alle opmaakkolommen met rk < ColumnHeader.Rows.Count
      foreach (int rk in m_Opmaak._Kop.Keys)
      {
         // Header keys are header row index minus 1000; rows beyond the existing header rows are
         // skipped.
         if (rk + 1000 >= lreeds) continue;
         foreach (BToegepasteGridEigenschap tge in
            m_Opmaak.GeefKopRegelEigenschappen(rk))
         {
            GridEigenschapToepassen(tge, -1, rk);
         }
      }

      // Loop alle opmaakkolommen
      for (var opKolIdx = koppen - 1; opKolIdx >= 0; opKolIdx--)
      {
         BOpmaakKolom opKol = m_Opmaak.GeefKolom(opKolIdx);
         m_SheetView.SetColumnWidth(opKolIdx, opKol._Breedte);
         ICellType cellType = null;
         // kolom eigenschappen 
         if (opKol._Eigenschappen is not null)
         {
            ZetKolomStyle(opKolIdx, opKol._StyleName);

            for (var knt = 0; knt < opKol._Eigenschappen._AantalBrinkEigenschappen; knt++)
            {
               BToegepasteGridEigenschap tge = opKol._Eigenschappen._Vzl[knt];
               if (tge._Id == EgsID.Kolom_ID)
               {
                  // Kolom_ID is not a visual property; it renames the column and relinks it to a
                  // table column.
                  KolomNaamInstellen(opKol, tge);
               }
               else if (tge._Id != EgsID.Grid_Herhaal_2_kolommen_aantal)
               {
                  GridEigenschapToepassen(tge, opKolIdx, -1);
               }
               else
               {
                  // Grid_Herhaal_2_kolommen_aantal is applied only when there is no
                  // Grid_Herhaal_met_1_kolom or that value is at least as large. For example, 3
                  // against 2 applies it, and 1 against 2 skips it.
                  var egs1 = opKol._Eigenschappen.GeefGridEigenschap(EgsID.Grid_Herhaal_met_1_kolom) as BTGE_Integer;
                  var egs2 = tge as BTGE_Integer;
                  if (egs1 is null || egs1._Waarde >= egs2._Waarde)
                  {
                     GridEigenschapToepassen(tge, opKolIdx, -1);
                  }
               }
            }

            // Eigenschappen van de kolom overnemen
            var bStyle = GeefStyle(opKol._StyleName);
            // The cell type comes from the column's named style when one exists, otherwise from
            // the column itself.
            cellType = bStyle is not null
               ? bStyle.CellType
               : BGetCellType(-1, opKolIdx);
            if (cellType is BEditTextCellType textCellType)
            {
               textCellType._Insluiten = opKol.GeefInsluiten();
               textCellType._Uitsluiten = opKol.GeefUitsluiten();
               textCellType._CharCasing = (BEditTextCellType.ECharCasing)opKol.GeefCharacterCasing();
            }
         }
         var typeHAlign = DefaultAlignment(opKol._Datatype);
         var typeVAlign = ETypeVAlign.Center;

         foreach (int rsi in opKol._Kop.Keys)
         {
            if (rsi + 1000 >= lreeds) continue;
            var egsVzl =
               opKol.GeefKopRegelEigenschappen(rsi);
            int rsi2 = rsi + 1000;
            var rsName = opKol.KolKopCelStyleName(rsi2);
            // A header cell only gets its named style when its property set has style entries; all
            // entries are then applied.
            if (egsVzl._AantalStyleEigenschappen > 0)
               ZetKolKopCelStyle(opKolIdx, rsi + 1000, rsName);
            GridEigenschappenToepassen(egsVzl, opKolIdx, rsi, true);
            var namedStyle = m_SheetView.NamedStyles.Find(rsName);
            // The default alignment for the datatype, and vertical centring, are used only where
            // the header style leaves alignment at General.
            if (namedStyle is null ||
                namedStyle.HorizontalAlignment == CellHorizontalAlignment.General)
               BSetTypeHAlign(opKolIdx, rsi, typeHAlign);
            if (namedStyle is null ||
                namedStyle.VerticalAlignment == CellVerticalAlignment.General)
               BSetTypeVAlign(opKolIdx, rsi, typeVAlign);
         }
         // Tot slot de plaatjes in de kolom
         if (cellType is BPictureCellType)
         {
            var rsName = opKol.KolKopCelStyleName(0);
            // A picture column's first header row gets its style only when no style is set yet and
            // the named style exists.
            if (string.IsNullOrEmpty(m_SheetView.ColumnHeader.Cells[0, opKolIdx].StyleName) &&
                (BNamedStyle)m_SheetView.NamedStyles.Find(rsName) is not null)
               ZetKolKopCelStyle(opKolIdx, 0, rsName);
         }
      }
      // Status becomes Getekend only after a full pass; the early returns leave it unchanged.
      m_GridStatus = EGridStatus.Getekend;
      if (bclear)
      {
         Hertekenen(true);
      }
   }
   #endregion
   #region tekenen 1 categorie gridegenschap
   /// <summary>
   /// Re-applies one sheet-level property by id; nothing happens when the layout does not carry it.
   /// </summary>
   public void TekenGridEigenschap(EgsID eigenschapId)
   {
      BToegepasteGridEigenschap pge =
         m_Opmaak._Eigenschappen?.GeefGridEigenschap(eigenschapId);
      if (pge is not null)
      {
         GridEigenschapToepassen(pge, -1, -1);
      }
   }
   #endregion
   #region kolomnaam instellen
   private void KolomNaamInstellen(BOpmaakKolom ok, BToegepasteGridEigenschap tge)
   {
      // Only tables implementing IBijzondereTabel that answer 0 for "naamkolommen" take their
      // column names from the Kolom_ID property.
      if (_Tabel is not IBijzondereTabel bt ||
         bt.BijzondereKolom("naamkolommen", ok) != 0) return;
      if (tge is not BTGE_Tekst btt) return;
      var ss = btt._Waarde;
      if (!string.IsNullOrEmpty(ss))
      {
         // An empty name is ignored; otherwise the column takes the name and its table column
         // number is looked up from it.
         ok._Naam = ss;
         var oknr = m_Tabel.KolomIndex(ok._Naam);
         ok._TabelKolomNr = oknr;
      }
   }

   private void KolomNamenInstellen(BTabelOpmaak opmaak)
   {
      // The table is first asked with no column; a non-zero answer skips all columns.
      if (_Tabel is not IBijzondereTabel bt || bt.BijzondereKolom("naamkolommen", null) != 0) return;
      for (var knt = opmaak.AantalKolommen() - 1; knt >= 0; knt--)
      {
         var ok = opmaak.GeefKolom(knt);
         if (bt.BijzondereKolom("naamkolommen", ok) != 0) continue;
         if (ok._Eigenschappen.GeefGridEigenschap(EgsID.Kolom_ID) is not BTGE_Tekst btt) continue;
         var ss = btt._Waarde;
         if (!string.IsNullOrEmpty(ss))
         {
            ok._Naam = ss;
            var oknr = m_Tabel.KolomIndex(ok._Naam);
            ok._TabelKolomNr = oknr;
         }
      }
   }
   #endregion
   #region Opmaak Toepassen
   /// <summary>
   ///    Ook wel ToepassenOpmaakRij
   /// </summary>
   /// <param name="rijNummer">
   ///    Het rijnummer waarvoor de instellingen toegepast moeten worden.
   /// </param>
   public void ToepassenOpmaakRij(int rijNummer)
   {
      int rIndex = rijNummer - 1;
      if (m_Tabel is null) return;

      // Mirrors the private IntrekkenOpmaakRij: row-type formatting first, then properties of this
      // single row, so row-specific settings override the row type. Unlike that method, m_Opmaak
      // is used without a null check.
      BOpmaakRijSoort opRijSoort = m_Opmaak.GeefRijSoort(m_Tabel.RijSoort(rIndex));
      if (opRijSoort is not null)
      {
         // rij eigenschappen
         ZetRijStyle(rIndex, opRijSoort._StyleName);
         // Row-type row properties are limited to the brink part of the list, while the column
         // sets below are enumerated in full.
         for (var knt = 0; knt < opRijSoort._Eigenschappen._AantalBrinkEigenschappen; knt++)
         {
            BToegepasteGridEigenschap tge = opRijSoort._Eigenschappen._Vzl[knt];
            GridEigenschapToepassen(tge, -1, rIndex);
         }
         foreach (int kol in opRijSoort._Kolommen.Keys)
         {
            int kIndex = m_Opmaak.GeefKolomIndex(kol);
            if (kIndex < 0) continue;
            BEgsVzl egsVzl = opRijSoort.GeefKolomEigenschappen(kol, false);
            if (egsVzl is not null)
            {
               foreach (BToegepasteGridEigenschap tge in egsVzl)
               {
                  GridEigenschapToepassen(tge, kIndex, rIndex);
               }
            }
         }
      }
      var rij = m_Opmaak.GeefRij(rIndex, false);
      if (rij is not null)
      {
         // rij eigenschappen
         foreach (BToegepasteGridEigenschap tge in rij._Eigenschappen)
         {
            GridEigenschapToepassen(tge, -1, rIndex);
         }
         // kolomeigenschappen
         foreach (int kol in rij._Kolommen.Keys)
         {
            int kIndex = m_Opmaak.GeefKolomIndex(kol);
            if (kIndex < 0) continue;
            BEgsVzl egsVzl = rij.GeefKolomEigenschappen(kol, false);
            if (egsVzl is not null)
            {
               foreach (BToegepasteGridEigenschap tge in egsVzl)
               {
                  GridEigenschapToepassen(tge, kIndex, rIndex);
               }
            }
         }
      }
   }
   #endregion
   #region aankleden rijen
   #region typehalign defaultalignment

   /// <summary>
   /// Text-like datatypes align left; every other datatype, such as numbers and dates, aligns
   /// right.
   /// </summary>
   internal static ETypeHAlign DefaultAlignment(SDatatype datatype)
   {
      switch (datatype._Datatype)
      {
         case EDatatype.Tekst:
         case EDatatype.Code:
         case EDatatype.Stuurcode:
         case EDatatype.Memo:
            return ETypeHAlign.Left;
         default:
            return ETypeHAlign.Right;
      }
   }
   #endregion
   #endregion
   #region Valuta teken e.d.
   public void ValutaTekenGewijzigd(string valutateken)
   {
      // Sets the sheet-wide symbol, then updates each column whose own cell type is a currency
      // cell type; cell types set on single cells are not visited.
      BSetTypeCurrencySymbol(-1, -1, valutateken);
      for (var knt = 0; knt < m_SheetView.ColumnCount; knt++)
      {
         if (m_SheetView.Columns[knt].CellType is BEditCurrencyCellType bectt)
         {
            bectt.CurrencySymbol = valutateken;
         }
      }
   }
   #endregion
   #endregion
   #endregion
}
