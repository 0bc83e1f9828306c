using System.Reflection;
using System.Windows.Forms;
using TalviNix.DependencyConfiguration;
using TalviNix.UI;
using TalviNix.UI.ImportEnExport;
using Xunit;

namespace TalviNix.Tests;

public class ResourcesTests
{
    // The resource classes are internal: read their static properties by reflection.
    private static string Read(string typeName, string property) =>
        (string)typeof(IoC).Assembly.GetType(typeName, throwOnError: true)!
            .GetProperty(property, BindingFlags.Static | BindingFlags.NonPublic)!
            .GetValue(null)!;

    [Fact]
    public void StringsComeFromTheEmbeddedResx()
    {
        Assert.Equal("Totaal Paragrafen", Read("TalviNix.UI.ProjectResources", "BRB0671"));
        Assert.Equal("Fout bij lezen activiteiten",
            Read("TalviNix.Data.Kostenbestand.Properties.Resources", "KBFout_bij_lezen_activiteiten"));
    }

    /// <summary>
    /// The warning about unreadable characters formats with the position and the character's code.
    /// </summary>
    [Fact]
    public void OnleesbareTekensMeldingNeemtPositieEnWaarde() =>
        Assert.Contains("karakterpositie 12, waarde 1A.", string.Format(ProjectResources.BREArgument, 12, 0x1A));

    /// <summary>
    /// Every resource a file dialog takes into its Filter parses as a file-dialog filter, put
    /// together as its dialog does: the Raw import's entry of all extensions (TRE7113) and one per
    /// extension (TRE7114), and the file kinds the other dialogs put before their pattern.
    /// </summary>
    [Fact]
    public void FilterResourcesZijnBestandsdialoogFilters()
    {
        var extensies = BstImportRaw.GeefRawExtensies();
        var filters = new List<string>
        {
            ProjectResources.TRE7113 + string.Concat(extensies.Select(e => "*" + e + ";"))
                + string.Concat(extensies.Select(e => $"|{e.Substring(1).ToUpper()} Raw {ProjectResources.TRE7114} |*{e}")),
        };
        filters.AddRange(new[]
        {
            ProjectResources.XTB_bestanden, ProjectResources.TRXTBF_bestanden, ProjectResources.TRTekstbestanden,
            ProjectResources.TRXML_bestand, ProjectResources.TRPricat_bestanden, ProjectResources.TRCUF_XML_formaat,
            ProjectResources.WordSjabloon, ProjectResources.TRD191713, ProjectResources.BRA0159218,
            ProjectResources.BRB0166, ProjectResources.BRB0231, ProjectResources.TRVoorgaandeVersieApplicatie,
        }.Select(soort => soort + " (*.xml)|*.xml"));

        using var dialoog = new OpenFileDialog();
        foreach (var filter in filters)
        {
            dialoog.Filter = filter;
            Assert.Equal(filter, dialoog.Filter);
        }
    }
}
