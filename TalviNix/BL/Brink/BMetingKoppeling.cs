namespace TalviNix.BL.Brink;

/// <summary>
/// Links a graphic measurement object to the field it measured: a row (of a measurement sheet or
/// the budget) and a column.
/// </summary>
public class BMetingKoppeling
{
    public BMetingKoppeling(EMetingRegelSoort regelSoort, int mstId, int mgoId, int regelId, int kolomId)
    {
        _RegelSoort = regelSoort;
        _MstId = mstId;
        _MgoId = mgoId;
        _RegelId = regelId;
        _KolomId = kolomId;
    }

    public EMetingRegelSoort _RegelSoort { get; }

    /// <summary>
    /// The measurement sheet's id; -1 for a budget line.
    /// </summary>
    public int _MstId { get; }

    /// <summary>
    /// The graphic object's id.
    /// </summary>
    public int _MgoId { get; set; }

    public int _RegelId { get; }

    public int _KolomId { get; }

    public bool Betreft(EMetingRegelSoort regelSoort, int mstId, int regelId) => _RegelSoort == regelSoort && _MstId == mstId && _RegelId == regelId;
}
