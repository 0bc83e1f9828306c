using TalviNix.Interfaces;

namespace TalviNix.BL.Brink;

/// <summary>
/// Fills a row of a table with the default texts its model gives the columns.
/// </summary>
public delegate void BrinkModelDefaultTekstDlgte(IFCTabel tabel, int rij);
