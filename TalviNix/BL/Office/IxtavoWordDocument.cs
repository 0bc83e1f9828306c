namespace TalviNix.BL.Office;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.CustomProperties;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.VariantTypes;
using DocumentFormat.OpenXml.Wordprocessing;

/// <summary>
/// Een Word-document (of -sjabloon) waarvan de begrotingseigenschappen als aangepaste
/// documenteigenschappen bewaard worden; velden DOCPROPERTY in het document tonen ze en worden
/// bij het openen in Word bijgewerkt.
/// </summary>
public sealed class IxtavoWordDocument : IDisposable
{
    /// <summary>De vaste FMTID van aangepaste documenteigenschappen.</summary>
    private const string c_FormatIdAangepast = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}";

    private readonly string m_Pad;
    private WordprocessingDocument? m_Document;

    public IxtavoWordDocument(string pad)
    {
        m_Pad = pad;
    }

    /// <summary>Of het bestand een Word-document of -sjabloon is dat geopend kan worden.</summary>
    public bool IsWordDocument()
    {
        try
        {
            using var document = WordprocessingDocument.Open(m_Pad, false);
            return document.MainDocumentPart != null;
        }
        catch (Exception ex) when (ex is IOException or OpenXmlPackageException or InvalidDataException or UnauthorizedAccessException or System.IO.FileFormatException)
        {
            return false;
        }
    }

    /// <summary>
    /// Maakt het document (als sjabloon een .dotx, anders een .docx): een kopie van bronPad als die
    /// gegeven is, anders een leeg document met een titel en per eigenschap een regel met haar veld;
    /// daarna krijgt het de eigenschappen.
    /// </summary>
    public void MaakDocument(string? bronPad, bool alsSjabloon, IEnumerable<BegrotingEigenschap> eigenschappen, string? titel)
    {
        Sluit();
        if (!string.IsNullOrEmpty(bronPad))
        {
            File.Copy(bronPad, m_Pad, true);
            m_Document = WordprocessingDocument.Open(m_Pad, true);
            m_Document.ChangeDocumentType(alsSjabloon ? WordprocessingDocumentType.Template : WordprocessingDocumentType.Document);
        }
        else
        {
            m_Document = WordprocessingDocument.Create(m_Pad, alsSjabloon ? WordprocessingDocumentType.Template : WordprocessingDocumentType.Document);
            var body = new Body();
            if (!string.IsNullOrEmpty(titel))
            {
                body.Append(new Paragraph(new Run(new Text(titel))));
            }

            foreach (var eigenschap in eigenschappen)
            {
                body.Append(new Paragraph(
                    new Run(new Text(eigenschap.Naam + ": ") { Space = SpaceProcessingModeValues.Preserve }),
                    new SimpleField(new Run(new Text(eigenschap.Waarde))) { Instruction = $" DOCPROPERTY \"{eigenschap.Naam}\" \\* MERGEFORMAT " }));
            }

            m_Document.AddMainDocumentPart().Document = new Document(body);
        }

        ZetEigenschappen(eigenschappen);
        Sluit();
    }

    /// <summary>
    /// Zet de eigenschappen in het document en laat Word de velden bij het openen bijwerken.
    /// Geeft false als het document niet te wijzigen is (bijvoorbeeld omdat het open staat).
    /// </summary>
    public bool VerversEigenschappen(IEnumerable<BegrotingEigenschap> eigenschappen)
    {
        try
        {
            Sluit();
            m_Document = WordprocessingDocument.Open(m_Pad, true);
            ZetEigenschappen(eigenschappen);
            Sluit();
            return true;
        }
        catch (Exception ex) when (ex is IOException or OpenXmlPackageException or UnauthorizedAccessException)
        {
            Sluit();
            return false;
        }
    }

    public void Dispose() => Sluit();

    private void ZetEigenschappen(IEnumerable<BegrotingEigenschap> eigenschappen)
    {
        var document = m_Document!;
        var deel = document.CustomFilePropertiesPart ?? document.AddCustomFilePropertiesPart();
        deel.Properties ??= new Properties();
        var properties = deel.Properties;

        foreach (var eigenschap in eigenschappen)
        {
            var bestaand = properties.Elements<CustomDocumentProperty>().FirstOrDefault(p => p.Name?.Value == eigenschap.Naam);
            bestaand?.Remove();
            properties.AppendChild(new CustomDocumentProperty(new VTLPWSTR(eigenschap.Waarde))
            {
                FormatId = c_FormatIdAangepast,
                Name = eigenschap.Naam,
            });
        }

        // De nummering van aangepaste eigenschappen begint bij 2.
        int pid = 2;
        foreach (var property in properties.Elements<CustomDocumentProperty>())
        {
            property.PropertyId = pid++;
        }

        properties.Save();

        var instellingen = document.MainDocumentPart!.DocumentSettingsPart ?? document.MainDocumentPart.AddNewPart<DocumentSettingsPart>();
        instellingen.Settings ??= new Settings();
        if (!instellingen.Settings.Elements<UpdateFieldsOnOpen>().Any())
        {
            instellingen.Settings.Append(new UpdateFieldsOnOpen { Val = true });
        }

        instellingen.Settings.Save();
    }

    private void Sluit()
    {
        m_Document?.Dispose();
        m_Document = null;
    }
}
