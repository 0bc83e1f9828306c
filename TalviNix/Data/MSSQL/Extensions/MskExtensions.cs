/*
 * Maps an Msk row to a BMeetstaatKoppeling by passing Mstid, Klmid and Rglid straight to its
 * constructor.
 */
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;

namespace TalviNix.Data.MSSQL.Extensions;

public static class MskExtensions
{
    public static BMeetstaatKoppeling AsBMeetstaatKoppeling(this Models.Msk msk)
    {
        return new BMeetstaatKoppeling(msk.Mstid, msk.Klmid, msk.Rglid);
    }
}
