using System;
using System.Data;
using System.Linq;
using TalviNix.Data.Kostenbestand;
using TalviNix.Data.Kostenbestand.Models;
using TalviNix.DependencyConfiguration;

namespace TalviNix.BL;

/// <summary>
/// Estimate: the maintenance data of a line from the maintenance cost database.
/// </summary>
public partial class BBegroting
{
    /// <summary>
    /// The actions (hndcode, hndoms, hierarch, cyclus, hndhoevh, hndeenh, bedrag; the columns the
    /// scenario reads) of the part with the maintenance code of the line at the index, in the
    /// maintenance cost database with this id. A part that is not in it gives one row without an
    /// action code; no cost database or no line gives no rows.
    /// </summary>
    public DataTable HaalOnderhoudsGegevensUitDeCloud(Guid? kostenbestandId, int index)
    {
        var tabel = new DataTable("onderhoud");
        foreach (var kolom in new[] { "hndcode", "hndoms", "hndeenh" })
            tabel.Columns.Add(kolom, typeof(string));
        foreach (var kolom in new[] { "hierarch", "cyclus" })
            tabel.Columns.Add(kolom, typeof(long));
        tabel.Columns.Add("hndhoevh", typeof(double));
        tabel.Columns.Add("bedrag", typeof(double));

        var regel = GeefBegrotingsRegel(index);
        if (kostenbestandId == null || regel == null)
            return tabel;

        string ondcode = regel.GeefString(BBegrotingsRegel.EGegeven.OndCde, false).Trim();
        var kostenModel = IoC.Resolve<IKostenModel>();
        var element = kostenModel.ElementenLezen(kostenbestandId.Value, -1, 0, EStandaardFilter.Alle, string.Empty, EFilterCode.Code, string.Empty, null, null)
            ?.Entiteiten?.FirstOrDefault(e => e.ohcode == ondcode);
        var handelingen = element == null ? [] : kostenModel.GeefOnderbouwingElementHandeling(kostenbestandId.Value, element.id);
        foreach (var h in handelingen)
            tabel.Rows.Add(h.code ?? string.Empty, h.oms ?? string.Empty, h.eenheid ?? string.Empty,
                (long)h.hiearch, (long)h.cyclus, (double)h.hoeveelheid, (double)h.eenheidsprijs);
        if (tabel.Rows.Count == 0)
            tabel.Rows.Add(string.Empty, string.Empty, string.Empty, -1L, 0L, 0.0, 0.0);
        return tabel;
    }
}
