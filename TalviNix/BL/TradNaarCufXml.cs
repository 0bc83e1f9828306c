using System.IO;
using System.Xml;

namespace TalviNix.BL;

/// <summary>
/// Writes an estimate as CUF-XML for the ERP link, in the caller's steps: the output stream first
/// (WriteToStream), then header, project, sort codes, totals, estimate and trailer in file order.
/// The CUF layout itself is not described in this code base: the header opens the root "CUF", the
/// estimate goes into it as its records through <see cref="BegrotingXmlSchrijver.SchrijfXml(IBegroting, XmlWriter, EBgrXmlMode, int, bool, bool)"/>
/// (the project, its totals and its structure are among those records), and the trailer closes
/// the root and flushes.
/// </summary>
public sealed class TradNaarCufXml : IDisposable
{
    private readonly IBegroting m_Begroting;
    private XmlWriter? m_Schrijver;

    public TradNaarCufXml(IBegroting begroting)
    {
        m_Begroting = begroting;
    }

    /// <summary>The stream the steps write to; it stays open when the exporter is disposed.</summary>
    public void WriteToStream(Stream stream)
    {
        m_Schrijver?.Dispose();
        m_Schrijver = XmlWriter.Create(stream, new XmlWriterSettings { CloseOutput = false, Indent = true });
    }

    public void SchrijfKop()
    {
        Schrijver.WriteStartDocument();
        Schrijver.WriteStartElement("CUF");
    }

    /// <summary>The project is written with the estimate's own record (bgr.prjid) in <see cref="SchrijfBegroting"/>.</summary>
    public void SchrijfProject()
    {
    }

    /// <summary>The sort codes (the structure) are written with the estimate's records in <see cref="SchrijfBegroting"/>.</summary>
    public void SchrijfSorteerCodes()
    {
    }

    /// <summary>The totals are written with the estimate's own record (bgr) in <see cref="SchrijfBegroting"/>.</summary>
    public void SchrijfBegrotingTotalen()
    {
    }

    public void SchrijfBegroting()
    {
        m_Begroting.SchrijfXml(Schrijver, EBgrXmlMode.BewaarTussenstand, 17, false, true);
    }

    public void SchrijfStaartRegel()
    {
        Schrijver.WriteEndElement();
        Schrijver.WriteEndDocument();
        Schrijver.Flush();
    }

    public void Dispose()
    {
        m_Schrijver?.Dispose();
        m_Schrijver = null;
    }

    private XmlWriter Schrijver => m_Schrijver ?? throw new InvalidOperationException("WriteToStream is called before the write steps.");
}
