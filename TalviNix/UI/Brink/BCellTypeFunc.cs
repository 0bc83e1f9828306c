/*
 * Edits a spreadsheet cell editor's number text on a decimal-separator key. The selection is
 * removed, and the caret is placed just after an existing separator; otherwise the text is reset
 * to a default format.
 */
using System;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Infragistics.Shared;
using Infragistics.Win;

namespace TalviNix.UI.Brink
{
	public sealed class BCellTypeFunc
	{
		public const string c_decimaaltekens = ",.";

		private BCellTypeFunc()
		{
		}

		public static bool GetalVerwerkPuntEnKomma(FarPoint.Win.SuperEditBase editor, string decimalSeparator, string defaultFormast)
		{
			var tekst = editor.Text;
			var pos = 0;
			if( !string.IsNullOrEmpty(tekst) )
			{
				tekst = tekst.Remove(editor.SelectionStart, editor.SelectionLength);
				if( !string.IsNullOrEmpty(tekst) )
				{
					pos = tekst.IndexOf(decimalSeparator);
				}
			}
			// A separator at index 0 also takes the default branch. Example: "12,5" with "5"
			// selected becomes "12,", and the caret goes to 3.
			if( pos > 0 )
			{
				editor.Text = tekst;
				editor.Select(pos + 1, 0);
			}
			else
			{
				editor.Text = defaultFormast;
				editor.Select(defaultFormast.Length, 0);
			}
			return true;
		}
	}
}
