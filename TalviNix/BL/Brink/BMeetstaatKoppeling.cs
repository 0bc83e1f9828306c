namespace TalviNix.BL.Brink;

/// <summary>
/// Links a measurement sheet to the budget line (document) whose quantity it gives: the sheet, the
/// column and row of the sheet the value comes from.
/// </summary>
public class BMeetstaatKoppeling : BBewaarItem
{
    public BMeetstaatKoppeling(int meetstaatId, int kolomId, int regelId) : base(BewaarItemMutatieStatus.Origineel)
    {
        _MeetstaatId = meetstaatId;
        _KolomId = kolomId;
        _RegelId = regelId;
    }

    public int _KoppelingId { get; set; }

    /// <summary>The link's id as the budget model reads it (the same value as <see cref="_KoppelingId"/>).</summary>
    public int _Id
    {
        get => _KoppelingId;
        set => _KoppelingId = value;
    }

    /// <summary>The sheet's id as the budget model reads it (the same value as <see cref="_MeetstaatId"/>).</summary>
    public int _MstId
    {
        get => _MeetstaatId;
        set => _MeetstaatId = value;
    }

    /// <summary>True when the link is removed.</summary>
    public bool _Verwijderd
    {
        get => _MutatieStatus == BewaarItemMutatieStatus.Verwijderd;
        set => ZetMutatieStatus(value ? BewaarItemMutatieStatus.Verwijderd : BewaarItemMutatieStatus.Origineel);
    }

    public int _MeetstaatId { get; set; }

    public int _KolomId { get; set; }

    public int _RegelId { get; set; }

    /// <summary>
    /// The id of the budget line the sheet belongs to; 0 when it is not linked.
    /// </summary>
    public int _DocumentId { get; set; }

    /// <summary>
    /// The position of the linked line in the budget structure.
    /// </summary>
    public int _DocumentNr { get; set; }
}
