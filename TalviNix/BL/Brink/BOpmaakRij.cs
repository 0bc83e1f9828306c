using System.Collections.Specialized;

namespace TalviNix.BL.Brink;

/// <summary>
/// One fixed row of a table layout (as in header and footer tables): its properties and the
/// properties of its cells, keyed by column number.
/// </summary>
public class BOpmaakRij
{
    public BEgsVzl _Eigenschappen { get; } = new();

    /// <summary>
    /// Column number to the <see cref="BEgsVzl"/> of that cell.
    /// </summary>
    public ListDictionary _Kolommen { get; } = new();

    /// <summary>
    /// The properties of the cell in a column; with <paramref name="maak"/> they are made when
    /// missing, otherwise null is returned then.
    /// </summary>
    public BEgsVzl GeefKolomEigenschappen(int kolomNr, bool maak)
    {
        if (_Kolommen[kolomNr] is BEgsVzl vzl)
        {
            return vzl;
        }

        if (!maak)
        {
            return null;
        }

        vzl = new BEgsVzl();
        _Kolommen[kolomNr] = vzl;
        return vzl;
    }
}
