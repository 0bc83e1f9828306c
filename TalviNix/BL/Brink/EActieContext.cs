namespace TalviNix.BL.Brink;

/// <summary>
/// Why a grid is being edited: a new row, an inserted row, edit mode, Enter, ...
/// </summary>
public enum EActieContext
{
    GeenActieContext,
    Init,
    KlikEnter,
    Editmode,
    AnderEditMode,
    Reguliereregel,
    Tussenregel
}
