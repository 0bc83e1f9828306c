namespace TalviNix.UI.Programma.Info.Model;

/// <summary>
/// Plain data holder for product and helpdesk details; fields stay null, or false for
/// ProductIsDemoVersie, until a caller sets them.
/// </summary>
public class InfoModel
{
    public string ProductNaam;
    public string ProductUrl;
    public string ProductVersie;
    public string ProductVersieDatum;
    public bool ProductIsDemoVersie;

    public string PackagingAndPricingNaam;

    public string LicentieHouder;
    public string HelpdeskUrl;
    public string HelpdeskEmail;
    public string HelpdeskTelefoon;
    public string HelpdeskAdres1;
    public string HelpdeskAdres2;
    public string HelpdeskAdres3;
    public string Userfolder;
    public string Copyrights;
    public string SessionId;

    public InfoModel()
    {
    }
}
