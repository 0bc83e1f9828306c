namespace TalviNix.Interfaces;

/// <summary>
/// Wordt aangeroepen voor een gewijzigde rij van een tabel.
/// </summary>
public delegate void GewijzigdeRijDlgte(int rijNr);
