namespace TalviNix.BL;

/// <summary>
/// A RAW surcharge of the tail (its kind from the RAW code).
/// </summary>
public class BBgrBldFieTopRaw : BBgrBldFieTop
{
    public BBgrBldFieTopRaw(BRawInfo rawInfo, BRawInfo.EType type) : base(new BDblKst())
    {
        _RawInfo = rawInfo;
        _Type = type;
    }

    public override EFunctieSoort _FunctieSoort => EFunctieSoort.TopRaw;

    public BRawInfo _RawInfo { get; }

    public BRawInfo.EType _Type { get; }
}
