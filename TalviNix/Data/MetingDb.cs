using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;

namespace TalviNix.Data;

/// <summary>
/// De basis van de opslag van metingen: de metingen van de begroting en hun koppelingen staan in
/// m_Metingen; lezen en schrijven doet de afgeleide klasse.
/// </summary>
public abstract class MetingDb : IMetingDb
{
    protected BMetingen m_Metingen = new();

    public BMetingen _Metingen
    {
        get => m_Metingen;
        set => m_Metingen = value;
    }

    public abstract void Aanmaken();

    public abstract void OpenTabellen();

    public abstract void SluitTabellen();

    /// <summary>De metingen horen altijd bij de begroting van de opslag; een ander document kan niet.</summary>
    public void WijzigDoc(int docId)
    {
        throw new NotSupportedException();
    }

    public abstract void LeesKoppelingen();

    public abstract void SchrijfKoppelingen();

    public abstract BMeting? LeesMeting(int objId);

    public abstract void LeesMeting(BMeting meting);

    public abstract void SchrijfMeting(BMeting meting, bool alleenWijzigingen);

    public abstract void SchrijfMetingGO(BMeting meting, bool alleenWijzigingen);

    public abstract void VerwijderMeting(int metingId);

    public abstract void VerwerkVerwijderdeMetingen();

    public abstract bool OpschonenCoordinaten(string naam, bool directVerwijderen);

    public BMetingKoppeling GeefMetingKoppeling(EMetingRegelSoort regelSoort, int mstId, int rijId, int kolId, int gobId, bool check)
    {
        return m_Metingen.GeefMetingKoppeling(regelSoort, mstId, rijId, kolId, gobId, check);
    }

    public IList<BMetingKoppeling> GeefMetingKoppelingen(EMetingRegelSoort regelSoort, int mstId, int rijId)
    {
        return m_Metingen.GeefMetingKoppelingen(regelSoort, mstId, rijId);
    }

    public BMetingKoppeling MaakMetingKoppeling(EMetingRegelSoort rglSoort, int mstId, int goId, int rglId, int klmId)
    {
        return m_Metingen.MaakMetingKoppeling(rglSoort, mstId, goId, rglId, klmId);
    }
}
