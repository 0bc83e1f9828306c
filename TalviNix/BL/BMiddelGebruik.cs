namespace TalviNix.BL;

/// <summary>A cost item that uses a resource, with the resource and the cost item's structure line.</summary>
public class BMiddelGebruik
{
    public BMiddelGebruik(BMiddel middel, BKostenpost? kostenpost, BStructuurRegel? stu)
    {
        _Middel = middel;
        _Kostenpost = kostenpost;
        _Stu = stu;
    }

    public BMiddel _Middel { get; }

    public BKostenpost? _Kostenpost { get; }

    public BStructuurRegel? _Stu { get; }

    public int _Id => _Kostenpost?._Id ?? _Middel._Id;
}
