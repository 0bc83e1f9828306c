/*
 * Word documents are written through IxtavoWordDocument and BegrotingDocument, then read back with
 * the Open XML SDK to check the document type and the custom document properties. The first test
 * makes a template with the general estimate properties and refreshes two of their values. The
 * second test makes a .docx from such a template for an estimate. Each test writes under a temp
 * path made unique with a GUID.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.CustomProperties;
using DocumentFormat.OpenXml.Packaging;
using TalviNix.BL;
using TalviNix.BL.Office;
using Xunit;

namespace TalviNix.Tests;

public class WordDocumentTests
{
    /// <summary>
    /// Een nieuw Word-sjabloon krijgt de algemene begrotingseigenschappen; verversen met de
    /// waarden van een begroting zet die waarden in de documenteigenschappen.
    /// </summary>
    [Fact]
    public void SjabloonKrijgtDeEigenschappenVanDeBegroting()
    {
        var pad = Path.Combine(Path.GetTempPath(), "TalviNixWord_" + Guid.NewGuid().ToString("N") + ".dotx");
        using (var document = new IxtavoWordDocument(pad))
        {
            // The general list creates every property; any property left unrefreshed stays empty,
            // as the Omschrijving check shows.
            document.MaakDocument(null, true, BegrotingEigenschap.MaakAlgemeneLijst(), null);
            Assert.True(document.IsWordDocument());
            Assert.True(document.VerversEigenschappen(new[] { new BegrotingEigenschap("Naam", "Renovatie school"), new BegrotingEigenschap("Opdrachtgever", "Gemeente") }));
        }

        // The file is reopened only after the using block has disposed the document, so it is read
        // as it was written.
        using var gelezen = WordprocessingDocument.Open(pad, false);
        var eigenschappen = gelezen.CustomFilePropertiesPart!.Properties.Elements<CustomDocumentProperty>().ToDictionary(p => p.Name!.Value!, p => p.InnerText);
        Assert.Equal("Renovatie school", eigenschappen["Naam"]);
        Assert.Equal("Gemeente", eigenschappen["Opdrachtgever"]);
        Assert.Equal(string.Empty, eigenschappen["Omschrijving"]);
        File.Delete(pad);
    }

    /// <summary>
    /// A document made from a template (InvoegenDocumentObvSjabloon) is a Word document (.docx),
    /// not a template, and has the estimate's properties for the template's fields.
    /// </summary>
    [Fact]
    public void DocumentVanEenSjabloonIsEenDocxMetDeEigenschappenVanDeBegroting()
    {
        var map = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "TalviNixWord_" + Guid.NewGuid().ToString("N"))).FullName;
        var sjabloon = Path.Combine(map, "Sjabloon.dotx");
        new IxtavoWordDocument(sjabloon).MaakDocument(null, true, BegrotingEigenschap.MaakAlgemeneLijst(), null);
        var begroting = BegrotingTests.MaakBegroting();
        begroting._Oms = "Renovatie school";

        var document = BegrotingDocument.MaakNieuwDocument(begroting, map, sjabloon, null);

        // The first document in the fresh folder is expected to be named Document 1.docx.
        Assert.Equal("Document 1.docx", document.Naam);
        using var gelezen = WordprocessingDocument.Open(document.BewaarLocatie!, false);
        Assert.Equal(WordprocessingDocumentType.Document, gelezen.DocumentType);
        var eigenschappen = gelezen.CustomFilePropertiesPart!.Properties.Elements<CustomDocumentProperty>().ToDictionary(p => p.Name!.Value!, p => p.InnerText);
        // Naam is expected as Test from the shared estimate helper; Omschrijving is expected as
        // the description set above.
        Assert.Equal("Test", eigenschappen["Naam"]);
        Assert.Equal("Renovatie school", eigenschappen["Omschrijving"]);
    }
}
