/*
 * Builds a BMeetstaat on a given model, taking its _Id from the row's Mdlid. Oms and Opm are
 * applied through WijzigOmschrijving and WijzigOpmaak, the document is attached, and
 * MutatieVerwerkt is called only after all of these.
 */
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;

namespace TalviNix.Data.MSSQL.Extensions;

internal static class MstExtensions
{
    public static BMeetstaat AsBMeetstaat(this Models.Mst mst, IMeetstaatModel model, IMeetstaatDocument meetstaatDocument)
    {
        BMeetstaat bMeetstaat = new BMeetstaat(model, false)
        {
            _Id = mst.Mdlid
        };
        string p = mst.Oms;
        bMeetstaat.WijzigOmschrijving(p);
        string p2 = mst.Opm;
        bMeetstaat.WijzigOpmaak(p2);
        bMeetstaat._MeetstaatDocument = meetstaatDocument;
        bMeetstaat.MutatieVerwerkt();
        return bMeetstaat;
    }
}
