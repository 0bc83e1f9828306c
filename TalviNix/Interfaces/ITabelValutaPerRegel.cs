namespace TalviNix.Interfaces;

/// <summary>
/// A table whose amounts can be in a different currency on each row.
/// </summary>
public interface ITabelValutaPerRegel
{
    /// <summary>The currency sign of the amount in the cell, or null to leave the cell's sign as it is.</summary>
    string? GeefValutaTeken(int kolomNr, int rijNr);
}
