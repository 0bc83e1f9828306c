namespace TalviNix.BL.Brink;

/// <summary>
/// Decides whether a command may be done on a document in the view that is shown (e.g. a
/// filtered view only allows the changes it can show).
/// </summary>
public interface IOpdrachtValidator
{
    bool ValideerOpdracht(BOpdracht opdracht);
}
