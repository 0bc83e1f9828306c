/*
 * Declares the store for an estimate's measurements and their links to sheet rows. It covers
 * creating and opening tables, reading and writing single measurements, links and removals, and
 * cleaning up coordinates.
 */
using TalviNix.BL.Brink;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// De opslag van de metingen (digitizer, BIM) van een begroting en hun koppelingen met meetstaatregels.
/// </summary>
public interface IMetingDb
{
    BMetingen _Metingen { get; set; }

    void Aanmaken();

    void OpenTabellen();

    void SluitTabellen();

    void WijzigDoc(int docId);

    void LeesKoppelingen();

    void SchrijfKoppelingen();

    BMeting? LeesMeting(int objId);

    void SchrijfMeting(BMeting meting, bool alleenWijzigingen);

    void SchrijfMetingGO(BMeting meting, bool alleenWijzigingen);

    void VerwijderMeting(int metingId);

    void VerwerkVerwijderdeMetingen();

    bool OpschonenCoordinaten(string naam, bool directVerwijderen);

    /// <summary>
    /// A link is keyed by row kind, sheet id and row id, plus column and object ids when a single
    /// link is wanted.
    /// </summary>
    BMetingKoppeling GeefMetingKoppeling(EMetingRegelSoort regelSoort, int mstId, int rijId, int kolId, int gobId, bool check);

    IList<BMetingKoppeling> GeefMetingKoppelingen(EMetingRegelSoort regelSoort, int mstId, int rijId);

    BMetingKoppeling MaakMetingKoppeling(EMetingRegelSoort rglSoort, int mstId, int goId, int rglId, int klmId);
}
