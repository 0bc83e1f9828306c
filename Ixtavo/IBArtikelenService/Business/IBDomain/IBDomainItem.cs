namespace Ixtavo.IBArtikelenService.Business.IBDomain;

/// <summary>
/// An IB domain the user has access to.
/// </summary>
public sealed class IBDomainItem
{
    public string Host { get; set; } = string.Empty;
}
