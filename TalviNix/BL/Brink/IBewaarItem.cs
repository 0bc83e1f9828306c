namespace TalviNix.BL.Brink;

/// <summary>
/// An item that is stored in a database and keeps track of what happened to it since it was read.
/// </summary>
public interface IBewaarItem
{
    BewaarItemMutatieStatus _MutatieStatus { get; }

    void ZetMutatieStatus(BewaarItemMutatieStatus status);

    /// <summary>
    /// The status to write with: when not only changes are written (a full copy), every item that
    /// is not removed counts as new.
    /// </summary>
    BewaarItemMutatieStatus GeefMutatieStatus(bool alleenWijzigingen);

    /// <summary>
    /// Called after a successful write: the item now equals what is stored.
    /// </summary>
    void MutatieVerwerkt();
}
