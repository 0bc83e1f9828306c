namespace Ixtavo.IBArtikelenService.Business.IBDomain;

/// <summary>
/// What the user may do in an IB domain (omgeving) and how the article pages sign them in.
/// </summary>
public sealed class IBDomainInfo
{
    public string IBOmgeving { get; set; } = string.Empty;

    public string IBGebruiker { get; set; } = string.Empty;

    public string Token { get; set; } = string.Empty;

    public string AbonnementType { get; set; } = string.Empty;

    public bool MagActualiseren { get; set; }
}
