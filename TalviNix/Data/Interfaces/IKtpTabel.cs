/*
 * Declares the cost item table operations: reading one item by id for a given budget, writing or
 * deleting one or many items, and closing the table.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// De tabel met de kostenposten van een begroting.
/// </summary>
public interface IKtpTabel
{
    /// <summary>
    /// The result is nullable, so callers must handle a missing cost item.
    /// </summary>
    BKostenpost? LeesKostenpost(int ktpIdVergelijk, IBegroting begroting);

    void SchrijfKostenpost(BKostenpost kostenpost, bool alleenWijzigingen);

    void SchrijfKostenposten(IEnumerable<BKostenpost> kostenposten, bool alleenWijzigingen);

    void VerwijderKostenpost(int id);

    void Sluiten();

    void VerwijderKostenposten(IEnumerable<int> regelIds);
}
