using System;
using System.Windows.Forms;

namespace TalviNix.UI.Brink;

/// <summary>
/// Beheert een globale resource om de cursor op WaitCursor te zetten zolang er wordt gerekend.
/// </summary>
public sealed class BZandloper : IDisposable
{
    #region Fields

    /// <summary>
    /// Nesting level shared by all callers; the old cursor is kept only on entering the first
    /// level.
    /// </summary>
    private static int m_Niveau;
    private static Cursor m_CursorOud = Cursors.Default;

    #endregion Fields

    /// <summary>
    /// Verhoogt het niveau en zet de cursor op WaitCursor.
    /// </summary>
    public static void Begin()
    {
        if (m_Niveau++ == 0)
        {
            m_CursorOud = Cursor.Current;
        }

        Cursor.Current = Cursors.WaitCursor;
    }

    /// <summary>
    /// Verlaagt het niveau en herstelt de oude cursor op het laagste niveau.
    /// </summary>
    public static void Einde()
    {
        // Only the outermost Einde restores the cursor; an extra Einde makes the level negative
        // and it is then never restored.
        if (--m_Niveau == 0)
        {
            Cursor.Current = m_CursorOud;
        }
    }

    /// <summary>
    /// Sets the cursor again to what the current level requires, for example after something else
    /// has changed it.
    /// </summary>
    public static void Herstellen()
    {
        Cursor.Current = m_Niveau > 0 ? Cursors.WaitCursor : m_CursorOud;
    }


    public BZandloper()
    {
        Begin();
    }

    /// <summary>
    /// Beëindigt de zandloper die in de constructor is gestart.
    /// </summary>
    public void Dispose()
    {
        Einde();
    }
}
