/*
 * Finds the highest row id used by one estimate document across its per-document tables. The
 * document id comes from the BegrotingMSSQLServer given to the constructor. Each table that has
 * rows for that id adds its maximum to a list, and the largest entry is returned, which is 0 when
 * no table has rows.
 */
using System.CodeDom.Compiler;
using TalviNix.BL;
using TalviNix.Data.MSSQL.Models;
using TalviNix.DependencyConfiguration;

namespace TalviNix.Data.MSSQL;

public class SqlMaxIdBepaler : IMaxIdBepaler
{
    private readonly BegrotingMSSQLServer _begrotingMSSQLServer;

    public SqlMaxIdBepaler(BegrotingMSSQLServer begrotingMSSQLServer)
    {
        _begrotingMSSQLServer = begrotingMSSQLServer;
    }

    public int BepaalMaxId(IBegroting begroting)
    {
        // Because the context is registered as transient, each call gets its own new context.
        TalviNixContext talviNixContext = IoC.Resolve<TalviNixContext>();
        // Copied into a local so that each query compares Docid against this one captured value.
        var @docid = _begrotingMSSQLServer._DocId;
        // Stu is read as a nullable max that falls back to 0. The other tables are checked with Any first,
        // because Max on an empty int sequence throws.
        List<int> maxIds =
        [
            talviNixContext.Stu.Where(x => x.Docid == @docid).Max(x => (int?)x.Rglid) ?? 0
        ];
        // Each check runs two queries against the database: one for Any and one for Max.
        if (talviNixContext.Mst.Any(x => x.Docid == @docid))
            maxIds.Add(talviNixContext.Mst.Where(x => x.Docid == @docid).Max(m => m.Mstid));
        if (talviNixContext.Msk.Any(x => x.Docid == @docid))
            maxIds.Add(talviNixContext.Msk.Where(x => x.Docid == @docid).Max(m => m.Kid));
        if (talviNixContext.Mid.Any(x => x.Docid == @docid))
            maxIds.Add(talviNixContext.Mid.Where(x => x.Docid == @docid).Max(m => m.Midid));
        if (talviNixContext.Ktp.Any(x => x.Docid == @docid))
            maxIds.Add(talviNixContext.Ktp.Where(x => x.Docid == @docid).Max(m => m.Ktpid));
        if (talviNixContext.Cmt.Any(x => x.Docid == @docid))
            maxIds.Add(talviNixContext.Cmt.Where(x => x.Docid == @docid).Max(m => m.Cmtid));
        if (talviNixContext.Elt.Any(x => x.Docid == @docid))
            maxIds.Add(talviNixContext.Elt.Where(x => x.Docid == @docid).Max(m => m.Eltid));
        if (talviNixContext.Cmt.Any(x => x.Docid == @docid))
            maxIds.Add(talviNixContext.Cmt.Where(x => x.Docid == @docid).Max(m => m.Cmtid));
        if (talviNixContext.Osp.Any(x => x.Docid == @docid))
            maxIds.Add(talviNixContext.Osp.Where(x => x.Docid == @docid).Max(m => m.Ospid));
        // The list is never empty because the Stu entry is always added, so Max cannot throw. For
        // example, no Stu rows (0), Mst up to 12 and Elt up to 30 give 30.
        var maxId = maxIds.Max();
        return maxId;
    }
}
