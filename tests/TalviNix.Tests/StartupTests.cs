using System.Windows.Forms;
using Microsoft.Extensions.DependencyInjection;
using TalviNix.Configuratie;
using TalviNix.DependencyConfiguration;
using TalviNix.UI;
using TalviNix.UI.Programma;
using TalviNix.UI.Programma.Startup;
using Xunit;

namespace TalviNix.Tests;

public class StartupTests
{
    /// <summary>
    /// Op een nieuwe computer (lege instellingen, mappen die nog niet bestaan) lopen alle
    /// opstartstappen met de registraties van het programma zelf goed af: de ingestelde mappen
    /// bestaan daarna en het hoofdvenster heeft zijn lint.
    /// </summary>
    [Fact]
    public void OpstartstappenLopenMetDeRegistratiesVanHetProgramma()
    {
        var map = Path.Combine(Path.GetTempPath(), "TalviNixStart_" + Guid.NewGuid().ToString("N"));
        var configurationManager = new LanraVanManager(map);
        var locaties = configurationManager.LanraVan.Location;
        locaties.FileLocationBegrotingen.SetValue(Path.Combine(map, "Begrotingen"));
        locaties.FileLocationReferentiebegrotingen.SetValue(Path.Combine(map, "Referentiebegrotingen"));
        locaties.FileLocationBasisbegrotingen.SetValue(Path.Combine(map, "Basisbegrotingen"));
        locaties.FileLocationProjecten.SetValue(Path.Combine(map, "Projecten"));
        locaties.LocationStandaardbestanden.SetValue(Path.Combine(map, "Standaardbestanden"));
        locaties.LocationReservekopieen.SetValue(Path.Combine(map, "Reservekopieen"));
        locaties.LocationWerkbestanden.SetValue(Path.Combine(map, "Werkbestanden"));

        IoC.Init(Program.RegistreerDiensten(new ServiceCollection(), configurationManager, Array.Empty<string>()));
        var startscherm = new Startscherm();

        Assert.True(StartupApplication.PerformStartupSteps(startscherm), string.Join(Environment.NewLine, startscherm.Foutmeldingen));

        Assert.True(Directory.Exists(Path.Combine(map, "Begrotingen")));
        Assert.True(Directory.Exists(Path.Combine(map, "Reservekopieen")));
        var hoofdvenster = IoC.Resolve<ITradClient>();
        Assert.True(hoofdvenster.ToolbarsManager.Tools.Exists("Open begroting"));
        Assert.True(hoofdvenster.ToolbarsManager.Ribbon.Tabs.Exists("RibbonTabStart"));
        hoofdvenster.Form.Dispose();
    }

    private sealed class Startscherm : ITradSplashScreen
    {
        public List<string> Foutmeldingen { get; } = new();

        public void UpdateMessage(string message)
        {
        }

        public DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Foutmeldingen.Add(text);
            return DialogResult.OK;
        }

        public DialogResult ShowMessageBox(string text, string caption)
        {
            Foutmeldingen.Add(text);
            return DialogResult.OK;
        }

        public void Invoke(Action method) => method();

        public bool Disposing => false;

        public bool IsDisposed { get; private set; }

        public void Close() => IsDisposed = true;
    }
}
