namespace TalviNix.BL;

/// <summary>
/// One place in the structure of an estimate: the id and kind of the line, the id of the element
/// it hangs under, its level, and (once read) the line itself.
/// </summary>
public class BStructuurRegel
{
    public BStructuurRegel(int id, EOnderbouwing tpe, int prtId)
    {
        _Id = id;
        _IdOud = id;
        _Tpe = tpe;
        _PrtId = prtId;
    }

    public int _Id { get; set; }

    /// <summary>The id before the line was renumbered (for keeping tree nodes open).</summary>
    public int _IdOud { get; set; }

    public EOnderbouwing _Tpe { get; set; }

    /// <summary>Id of the element above; 0 for the top element.</summary>
    public int _PrtId { get; set; }

    /// <summary>Depth in the tree: 0 for the top element, 1 for the lines right under it.</summary>
    public int _Niveau { get; set; }

    /// <summary>The line; null until it is read.</summary>
    public IBegrotingsRegel? _Regel { get; private set; }

    /// <summary>Set when the amounts of this line have to be calculated again.</summary>
    public bool _Herberekenen { get; set; } = true;

    public void SetRegel(IBegrotingsRegel? regel)
    {
        _Regel = regel;
        if (regel != null) _Tpe = regel._OnderbouwingType;
    }

    /// <summary>The line kind as stored (three characters).</summary>
    public static string OnderbouwingAlsString(EOnderbouwing tpe) => tpe switch
    {
        EOnderbouwing.Element => "ELT",
        EOnderbouwing.Kostenpost => "KTP",
        EOnderbouwing.Opslagpost => "OSP",
        EOnderbouwing.Commentaar => "CMT",
        _ => string.Empty
    };

    public static EOnderbouwing MaakOnderbouwing(string? tekst) => tekst?.Trim().ToUpperInvariant() switch
    {
        "ELT" => EOnderbouwing.Element,
        "KTP" => EOnderbouwing.Kostenpost,
        "OSP" => EOnderbouwing.Opslagpost,
        "CMT" => EOnderbouwing.Commentaar,
        _ => EOnderbouwing.Geen
    };

    public override string ToString() => $"{_Tpe} {_Id} (onder {_PrtId}, niveau {_Niveau})";
}
