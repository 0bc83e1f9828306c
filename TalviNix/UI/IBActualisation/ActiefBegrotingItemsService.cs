/*
 * Reads the middelen of the current budget from the IoC-resolved IBegrotingHelper and pairs their
 * cost items with table rows. KostenpostMetRijNummer is the read-only result pair.
 * ActiefBegrotingMiddelen lists the non-null middelen and, for given middelen, the kostenposten of
 * their usage entries sorted by row number.
 */
using TalviNix.BL;

namespace TalviNix.UI.IBActualisation
{
    public sealed class KostenpostMetRijNummer
    {
        public KostenpostMetRijNummer(IKostenpost kostenpost, int rijnummer)
        {
            Kostenpost = kostenpost;
            RijNummer = rijnummer;
        }

        public IKostenpost Kostenpost { get; }

        public int RijNummer { get; }
    }
    
    internal sealed class ActiefBegrotingMiddelen : IActiefBegrotingMiddelen
    {
        private readonly IBegrotingHelper
            _begrotingHelper = TalviNix.DependencyConfiguration.IoC.Resolve<IBegrotingHelper>();

        public IEnumerable<BMiddel> GeefMiddelen()
        {
            // The list is copied to an array before filtering, and null slots are dropped.
            return _begrotingHelper
                .Begroting._Mid._Lijst
                .ToArray()
                .Where(o => o != null)
                .Cast<BMiddel>();
        }

        public IEnumerable<KostenpostMetRijNummer> GeefKostenpostenMetRijNummer(IEnumerable<BMiddel> middelen)
        {
            var begroting = _begrotingHelper.Begroting;
            var middelService = begroting._Mid;
            var tabel = _begrotingHelper.Tabel;
            // Each usage entry's kostenpost is looked up by id in _Stu and turned into a table row
            // index. Sorting is ascending by row, and the query is evaluated anew on each
            // enumeration.
            var items = middelen.SelectMany(m =>
                    middelService.GeefMiddelenGebruikOpId(m._Id, addKostenpost: true))
                .Select(mg => new KostenpostMetRijNummer(mg._Kostenpost, tabel.RijIndex(begroting._Stu.ZoekId(mg._Kostenpost!._Id))))
                .OrderBy(kp => kp.RijNummer);
            return items;
        }
    }
}
