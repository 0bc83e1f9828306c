namespace TalviNix.BL.Brink;

/// <summary>
/// A window of the program that shows its document in grids (the budget windows build on it).
/// </summary>
public interface IBGridChild
{
}
