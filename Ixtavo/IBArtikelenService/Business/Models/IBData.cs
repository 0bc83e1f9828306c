namespace Ixtavo.IBArtikelenService.Business.Models;

/// <summary>
/// The article data the service returns for one IB code.
/// </summary>
public sealed class IBData
{
    public Begrotingsregel Article { get; set; } = new();
}
