using DocumentFormat.OpenXml.CustomProperties;
using DocumentFormat.OpenXml.Packaging;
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
            document.MaakDocument(null, true, BegrotingEigenschap.MaakAlgemeneLijst(), null);
            Assert.True(document.IsWordDocument());
            Assert.True(document.VerversEigenschappen(new[] { new BegrotingEigenschap("Naam", "Renovatie school"), new BegrotingEigenschap("Opdrachtgever", "Gemeente") }));
        }

        using var gelezen = WordprocessingDocument.Open(pad, false);
        var eigenschappen = gelezen.CustomFilePropertiesPart!.Properties.Elements<CustomDocumentProperty>().ToDictionary(p => p.Name!.Value!, p => p.InnerText);
        Assert.Equal("Renovatie school", eigenschappen["Naam"]);
        Assert.Equal("Gemeente", eigenschappen["Opdrachtgever"]);
        Assert.Equal(string.Empty, eigenschappen["Omschrijving"]);
        File.Delete(pad);
    }
}
