/*
 * Settable domain URL plus the host name derived from it.
 */
namespace Ixtavo.IBArtikelenService.Webviewer;

public interface IIBDomainUrl
{
    string DomainName { get; }
    string Url { get; set; }

}
