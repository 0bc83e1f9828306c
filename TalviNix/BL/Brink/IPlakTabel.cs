namespace TalviNix.BL.Brink;

/// <summary>
/// A table that decides itself into which row a pasted row goes, from the pasted values.
/// </summary>
public interface IPlakTabel
{
    /// <summary>
    /// The row a pasted row goes to; <paramref name="items"/> are its values in the order of the
    /// columns of <paramref name="opmaak"/>.
    /// </summary>
    int GeefRijNr(BTabelOpmaak opmaak, string[] items);
}
