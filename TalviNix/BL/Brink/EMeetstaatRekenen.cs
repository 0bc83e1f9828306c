namespace TalviNix.BL.Brink;

/// <summary>
/// How a number column of a measurement sheet gets its values: typed in (I), from the column's
/// formula per row (F), from the formula on the totals row (T), or from a formula per cell (C).
/// </summary>
public enum EMeetstaatRekenen
{
    meetstaatRekenNiet,
    meetstaatDirectRekenen,
    meetstaatTotaaldatatypeRekenen,
    meetstaatCummulatieveWaarde
}
