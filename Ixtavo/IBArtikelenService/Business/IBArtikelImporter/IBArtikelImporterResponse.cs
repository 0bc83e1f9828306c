namespace Ixtavo.IBArtikelenService.Business.IBArtikelImporter;

public sealed class IBArtikelImporterResponse
{
    public IBArtikelImporterResponse(IReadOnlyList<string> validationErrors)
    {
        ValidationErrors = validationErrors;
    }

    public bool IsSucceeded => ValidationErrors.Count == 0;

    /// <summary>
    /// Codes of what was wrong, as the article page shows them.
    /// </summary>
    public IReadOnlyList<string> ValidationErrors { get; }
}
