namespace TalviNix.BL.Brink;

/// <summary>
/// The level a set of grid properties belongs to (table, column, row type, header, cell), also
/// used as the mode of the layout dialogs.
/// </summary>
public enum EgsKen
{
    Unknown = 0,
    Tabel,
    Kolom,
    Rij,
    Cel,
    Kolomkop,
    Poort,
    Instellingen,
    EigenschapKanOverervenEnGebruiken,
    EigenschapKanOverervenEnOpOnderliggendNiveauGebruiktWorden,
    TotaalVeld
}
