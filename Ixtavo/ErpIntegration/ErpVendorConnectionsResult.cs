/*
 * Immutable outcome of fetching ERP vendor connections. Success carries the list and an empty
 * Error; failure carries the message and an empty array rather than null.
 */
namespace Ixtavo.ErpIntegration;

/// <summary>
/// De gevonden ERP-koppelingen, of waarom ze niet opgehaald konden worden.
/// </summary>
public sealed class ErpVendorConnectionsResult
{
    /// <summary>
    /// Private, so Success and Failure are the only ways to create a result.
    /// </summary>
    private ErpVendorConnectionsResult(bool succeeded, string error, IReadOnlyList<ErpVendorConnection> vendorConnections)
    {
        Succeeded = succeeded;
        Error = error;
        VendorConnections = vendorConnections;
    }

    public bool Succeeded { get; }

    public string Error { get; }

    public IReadOnlyList<ErpVendorConnection> VendorConnections { get; }

    public static ErpVendorConnectionsResult Success(IReadOnlyList<ErpVendorConnection> vendorConnections) => new(true, string.Empty, vendorConnections);

    public static ErpVendorConnectionsResult Failure(string error) => new(false, error, Array.Empty<ErpVendorConnection>());
}
