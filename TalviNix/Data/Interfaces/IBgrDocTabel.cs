using TalviNix.BL;
using TalviNix.BL.Brink;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// De tabel met de documenten bij een begroting.
/// </summary>
public interface IBgrDocTabel
{
    IList<BegrotingDocument> LeesBgrDocumenten();

    void LeesDocument(BegrotingDocument document);

    void SchrijfBgrDocumenten(IBegroting begroting, bool alleenWijzigingen);
}
