namespace Ixtavo.ErpIntegration;

/// <summary>
/// The outcome of an export: on success possibly a page where the user completes it, otherwise the
/// reason it failed.
/// </summary>
public sealed class ErpExportResult
{
    private ErpExportResult(bool succeeded, string error, string redirectUrl)
    {
        Succeeded = succeeded;
        Error = error;
        RedirectUrl = redirectUrl;
    }

    public bool Succeeded { get; }

    public string Error { get; }

    public string RedirectUrl { get; }

    public static ErpExportResult Success(string redirectUrl) => new(true, string.Empty, redirectUrl);

    public static ErpExportResult Failure(string error) => new(false, error, string.Empty);
}
