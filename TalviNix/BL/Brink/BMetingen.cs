using System.Collections;

namespace TalviNix.BL.Brink;

/// <summary>
/// The links between graphic measurement objects and fields of a document, and what was removed
/// since the last write.
/// </summary>
public class BMetingen
{
    public List<BMetingKoppeling> Koppelingen { get; } = new();

    public List<BMetingKoppeling> VerwijderdeKoppelingen { get; } = new();

    public List<BMeting> VerwijderdeMetingen { get; } = new();

    /// <summary>
    /// The link of a field; with a graphic object id and <paramref name="check"/> only a link to
    /// that object counts. Null when there is none.
    /// </summary>
    public BMetingKoppeling GeefMetingKoppeling(EMetingRegelSoort regelSoort, int mstId, int rijId, int kolId, int gobId, bool check)
    {
        return Koppelingen.Cast<BMetingKoppeling>().FirstOrDefault(k => k.Betreft(regelSoort, mstId, rijId) && k._KolomId == kolId
                                                                        && (!check || gobId < 0 || k._MgoId == gobId));
    }

    public IList<BMetingKoppeling> GeefMetingKoppelingen(EMetingRegelSoort regelSoort, int mstId, int rijId)
    {
        return Koppelingen.Cast<BMetingKoppeling>().Where(k => k.Betreft(regelSoort, mstId, rijId)).ToList();
    }

    public BMetingKoppeling MaakMetingKoppeling(EMetingRegelSoort regelSoort, int mstId, int goId, int rglId, int klmId)
    {
        var koppeling = new BMetingKoppeling(regelSoort, mstId, goId, rglId, klmId);
        Koppelingen.Add(koppeling);
        return koppeling;
    }

    public void VerwijderKoppeling(BMetingKoppeling koppeling)
    {
        Koppelingen.Remove(koppeling);
        VerwijderdeKoppelingen.Add(koppeling);
    }
}
