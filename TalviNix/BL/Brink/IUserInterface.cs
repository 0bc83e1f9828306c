namespace TalviNix.BL.Brink;

/// <summary>
/// A window of the program that shows a document to the user.
/// </summary>
public interface IUserInterface
{
}
