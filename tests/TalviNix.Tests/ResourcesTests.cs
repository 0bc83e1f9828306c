using System.Reflection;
using TalviNix.DependencyConfiguration;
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
}
