namespace TalviNix.Configuratie.Interfaces;

/// <summary>
/// The web addresses the program connects to, as configured.
/// </summary>
public interface IUrlService
{
    IEnumerable<VerbindingUrl> VerbindingUrls { get; }
}
