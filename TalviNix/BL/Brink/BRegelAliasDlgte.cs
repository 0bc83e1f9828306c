namespace TalviNix.BL.Brink;

/// <summary>
/// Turns the line of a context into the line it stands for (as the logbook shows it) and gives the
/// row to go to.
/// </summary>
public delegate int BRegelAliasDlgte(BContext context);
