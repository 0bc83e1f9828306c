/*
 * Contract for a spelling dialog that exposes a document type and a spelling document, and opens
 * over a parent window with a WinForms result.
 */
using System.Windows.Forms;
using static TalviNix.UI.Spelling.BSpellChecker;
using TalviNix.BL;
using TalviNix.BL.Brink;

namespace TalviNix.UI.Spelling;

public interface IBSpellCheckerDlg
{
    EDocumentType DocumentType
    {
        get;
        set;
    }

    ISpellingDocument SpellingDocument
    {
        get;
        set;
    }

    /// <summary>
    /// Takes a document type and document, and returns a bool.
    /// </summary>
    bool InitSpelling(EDocumentType documentType, ISpellingDocument spelDocument);
    DialogResult ShowDialog(IWin32Window parent);
}
