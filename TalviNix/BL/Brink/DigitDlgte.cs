namespace TalviNix.BL.Brink;

/// <summary>
/// Called by the digitizer terminal with an action for the digitizer form, the command in force
/// and the tablet position (x, y) where one belongs to the action.
/// </summary>
public delegate void DigitDlgte(EDigitActie mode, object sender, EventArgs e, EDigiCommand command, int x, int y);
