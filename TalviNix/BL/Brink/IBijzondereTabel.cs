namespace TalviNix.BL.Brink;

/// <summary>
/// A table with columns that play a special part (for pasting, row-type ranges, ...): it tells
/// which column that is for a purpose, -1 for none.
/// </summary>
public interface IBijzondereTabel
{
    int BijzondereKolom(string soort);

    int BijzondereKolom(string soort, object? argument);
}
