/*
 * Builds clipboard text from a Spread sheet's selections. A single selected cell returns its value
 * at once. Otherwise, any selection containing a row without a Tag is first redrawn by the grid,
 * and then its clip text is appended. Large selections show a status bar message, which is cleared
 * before returning.
 */
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Brink;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

namespace TalviNix.UI.Extensions;

public static class ScheetViewExtensions
{
    public static string MaakClipboardData(this SheetView sheetView, BucGrid grid, bool magCelRangeKopieren)
    {
        var selections = sheetView.GetSelections();
        if (selections is null || selections.Length == 0)
        {
            return string.Empty;
        }

        // Rows are summed across all selections. Example: two selections of 150 rows give 150,
        // then 300, so the message is shown from the second selection on and cleared at the end.
        const int BIG_SELECTION_ROW_THRESHOLD = 200;

        int selectionRowSum = 0;

        if (selections.Length == 1)
        {
            var rng = selections[0];
            if (rng.ColumnCount == 1 && rng.RowCount == 1)
            {
                // z.s.m. doen, niks vertragends doen, het gaat om 1 cel.
                return sheetView.GetValue(rng.Row, rng.Column)?.ToString() ?? string.Empty;
            }
        }

        var statusbar = DependencyConfiguration.IoC.Resolve<IBucStatusbar>();
        var result = new System.Text.StringBuilder();
        foreach (var selection in selections)
        {
            var from = selection.Row;
            var to = selection.Row + selection.RowCount;
            // Row -1 means whole columns or the whole sheet are selected, so every row is
            // covered.
            if (selection.Row == -1)
            {
                from = 0;
                to = sheetView.RowCount;
            }

            var rowCount = to - from;
            selectionRowSum += rowCount;
            if (selectionRowSum >= BIG_SELECTION_ROW_THRESHOLD)
            {
                statusbar.StatusbarMsg(ProjectResources.BRB0644);
            }

            var hasMiddelInSelection = false;

            for (int i = from; i < to; i++)
            {
                // A single row with a null Tag is enough to force TekenRijen over the whole
                // from..to range, so the scan stops there.
                if (sheetView.Rows[i].Tag == null)
                {
                    hasMiddelInSelection = true;
                    break;
                }
            }

            if (hasMiddelInSelection)
            {
                using (new BZandloper())
                {
                    grid.TekenRijen(from, to, geforceerd: true);
                }
            }

            // Whole rows over every column are copied when cell-range copying is not allowed or
            // the sheet selects by row. Only in the remaining case is just the selected block
            // copied.
            if (magCelRangeKopieren)
            {
                if (sheetView.SelectionUnit == SelectionUnit.Row)
                {
                    result.Append(sheetView.GetClip(selection.Row, 0, selection.RowCount, sheetView.Columns.Count));
                }
                else
                {
                    result.Append(sheetView.GetClip(selection.Row, selection.Column, selection.RowCount, selection.ColumnCount));
                }
            }
            else
            {
                result.Append(sheetView.GetClip(selection.Row, 0, selection.RowCount, sheetView.Columns.Count));
            }
        }

        string retVal = result.ToString();

        // In the joined text, a cell holding only a double quote between two tabs is rewritten as
        // that cell with four double quotes.
        const string quoteNewLine = "\t\"\t";
        const string doubleQuotes = "\t\"\"\"\"\t";
        string sresult = retVal.Replace(quoteNewLine, doubleQuotes);

        // opruimen van de statusbar tekstboodschap (ook bij voortijdige exits gebruiken!)
        if (selectionRowSum >= BIG_SELECTION_ROW_THRESHOLD)
        {
            // The same threshold test as above decides whether a message was shown and must now be
            // cleared.
            statusbar.Msg(string.Empty);
        }

        return sresult;
    }
}
