namespace TalviNix.BL.Brink;

/// <summary>
/// A table that copies its own lines as a command that can be undone.
/// </summary>
public interface IRegelTabel
{
    /// <summary>
    /// Copies row <paramref name="rijNr"/> to <paramref name="doelRijNr"/> (before it with
    /// <paramref name="ervoor"/>); with <paramref name="registreren"/> the command is kept for undo.
    /// Gives null when nothing was copied.
    /// </summary>
    BOpdracht KopieerRegelIntern(int rijNr, int doelRijNr, bool ervoor, bool registreren);
}
