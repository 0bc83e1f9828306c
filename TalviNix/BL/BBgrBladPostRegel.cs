namespace TalviNix.BL;

/// <summary>
/// The row of an estimate item in the tail-sheet table: the item's net amounts, followed by the
/// lines of its own section.
/// </summary>
public class BBgrBladPostRegel : BBgrBladRegel
{
    public BBgrBladPostRegel(BElement begrotingsPost, int sectieId) : base(sectieId)
    {
        _BegrotingsPost = begrotingsPost;
    }

    public BElement _BegrotingsPost { get; }

    public override EBbdRegelSoort _RegelSoort => EBbdRegelSoort.Posteneigen;

    public override char RijSoort() => BBgrBladFunctieRegel.c_RijSoortPost;

    public override string GeefString(EBbdGegeven gegeven) => gegeven switch
    {
        EBbdGegeven.Omschrijving => _BegrotingsPost._Omschrijving,
        EBbdGegeven.BbdRamingscode => _BegrotingsPost._CclCde,
        _ => base.GeefString(gegeven)
    };

    public override double GeefDouble(EBbdGegeven gegeven, out bool geenWaarde)
    {
        if (IsKostensoortKolom(gegeven, out EKst kst))
        {
            geenWaarde = false;
            return _Bedragen[kst];
        }
        return base.GeefDouble(gegeven, out geenWaarde);
    }
}
