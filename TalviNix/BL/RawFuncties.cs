namespace TalviNix.BL;

/// <summary>Functions on the post numbers of the RAW tail.</summary>
public static class RawFuncties
{
    /// <summary>
    /// A tail post whose amount is a percentage of the subtotal: the surcharge posts (O, opslag;
    /// R, risico), as BRawInfo.GeefRawOpslagType reads the code.
    /// </summary>
    public static bool NummerIsPercentagePost(string nummer, RawJaarversie jaarversie)
    {
        BRawInfo.EType type = BRawInfo.GeefRawOpslagType(nummer);
        return type == BRawInfo.EType.Opslag || type == BRawInfo.EType.Risico;
    }
}
