using System.IO;

namespace TalviNix.BL;

/// <summary>
/// Saves an estimate as a CUF-XML file (for integrations), through <see cref="TradNaarCufXml"/> in its
/// file order: header, project, sort codes, totals, estimate, trailer. The view and hourly wage are the
/// ones current when the save was given; the CUF records written by <see cref="TradNaarCufXml"/> carry
/// the estimate's own stored values, so they do not change what is written.
/// </summary>
public sealed class BstOplsAlsCufXml
{
    private readonly string m_Bestandsnaam;
    private readonly IBegroting m_Begroting;

    public BstOplsAlsCufXml(string bestandsnaam, IBegroting begroting, EViewKey viewNr, BUurloonBVzl uurloon)
    {
        m_Bestandsnaam = bestandsnaam;
        m_Begroting = begroting;
    }

    /// <summary>Writes the file; an existing file is overwritten (the save dialog has asked).</summary>
    public void BewaarBestand()
    {
        using FileStream stream = new(m_Bestandsnaam, FileMode.Create, FileAccess.Write);
        using TradNaarCufXml cufExporter = new(m_Begroting);
        cufExporter.WriteToStream(stream);
        cufExporter.SchrijfKop();
        cufExporter.SchrijfProject();
        cufExporter.SchrijfSorteerCodes();
        cufExporter.SchrijfBegrotingTotalen();
        cufExporter.SchrijfBegroting();
        cufExporter.SchrijfStaartRegel();
    }
}
