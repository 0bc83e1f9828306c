using System.Configuration;
using System.Windows.Forms;
using AanmeldService;
using LicentieService;
using Microsoft.Extensions.DependencyInjection;
using TalviNix.Configuratie;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI;
using TalviNix.UI.Programma;
using TalviNix.UI.Programma.Background;
using TalviNix.UI.Programma.Startup;
using Xunit;

namespace TalviNix.Tests;

public class StartupTests
{
    /// <summary>
    /// Op een nieuwe computer (lege instellingen, mappen die nog niet bestaan) lopen alle
    /// opstartstappen met de registraties van het programma zelf goed af: de gebruiker is
    /// aangemeld, de ingestelde mappen bestaan daarna en het hoofdvenster heeft zijn lint.
    /// </summary>
    [Fact]
    public void OpstartstappenLopenMetDeRegistratiesVanHetProgramma()
    {
        using var servers = new Servers();
        var map = Path.Combine(Path.GetTempPath(), "TalviNixStart_" + Guid.NewGuid().ToString("N"));
        var hoofdvenster = Start(map);

        Assert.True(Directory.Exists(Path.Combine(map, "Begrotingen")));
        Assert.True(Directory.Exists(Path.Combine(map, "Reservekopieen")));
        Assert.Equal(Environment.UserName, IoC.Resolve<IBrinkSwbProvider>().Username);
        Assert.True(hoofdvenster.ToolbarsManager.Tools.Exists("Open begroting"));
        Assert.True(hoofdvenster.ToolbarsManager.Ribbon.Tabs.Exists("RibbonTabStart"));
        hoofdvenster.Form.Dispose();
    }

    /// <summary>
    /// De licentieserver weigert de activering; de licentiecontrole van de achtergrondtimer meldt
    /// dat er geen geldige licentie is en sluit het hoofdvenster.
    /// </summary>
    [Fact]
    public void LicentiecontroleSluitHetProgrammaNaEenGeweigerdeActivering()
    {
        using var servers = new Servers();
        var hoofdvenster = Start(Path.Combine(Path.GetTempPath(), "TalviNixStart_" + Guid.NewGuid().ToString("N")));
        hoofdvenster.Form.Show();
        var meldingen = new List<string>();
        using var melding = new System.Windows.Forms.Timer { Interval = 200 };
        melding.Tick += (_, _) =>
        {
            foreach (var venster in Application.OpenForms.Cast<Form>().Where(f => f != hoofdvenster.Form && f.Visible).ToList())
            {
                meldingen.Add(venster.Text);
                venster.Close();
            }
        };
        melding.Start();

        new ControleerLicentieActiveringTimerAction().Execute(1);

        Assert.Contains("POST /activaties", servers.Log.ToString());
        Assert.Equal(new[] { ProjectResources.BRLicentieVerkrijgen }, meldingen);
        Assert.False(hoofdvenster.Form.Visible);
    }

    internal static ITradClient Start(string map)
    {
        var configurationManager = new LanraVanManager(map);
        var locaties = configurationManager.LanraVan.Location;
        locaties.FileLocationBegrotingen.SetValue(Path.Combine(map, "Begrotingen"));
        locaties.FileLocationReferentiebegrotingen.SetValue(Path.Combine(map, "Referentiebegrotingen"));
        locaties.FileLocationBasisbegrotingen.SetValue(Path.Combine(map, "Basisbegrotingen"));
        locaties.FileLocationProjecten.SetValue(Path.Combine(map, "Projecten"));
        locaties.LocationStandaardbestanden.SetValue(Path.Combine(map, "Standaardbestanden"));
        locaties.LocationReservekopieen.SetValue(Path.Combine(map, "Reservekopieen"));
        locaties.LocationWerkbestanden.SetValue(Path.Combine(map, "Werkbestanden"));

        IoC.Init(TalviNix.UI.Program.RegistreerDiensten(new ServiceCollection(), configurationManager, Array.Empty<string>()));
        var startscherm = new Startscherm();

        Assert.True(StartupApplication.PerformStartupSteps(startscherm), string.Join(Environment.NewLine, startscherm.Foutmeldingen));
        return IoC.Resolve<ITradClient>();
    }

    /// <summary>
    /// De stand-ins van de aanmeld- en licentieserver op de poorten van de instellingen.
    /// </summary>
    internal sealed class Servers : IDisposable
    {
        public StringWriter Log { get; } = new();

        public LicentieServer Licentie { get; }

        private readonly AanmeldServer _aanmelden;

        public Servers()
        {
            Licentie = new LicentieServer(new Uri(ConfigurationManager.AppSettings["IxtavoApiUrl"]).Port, Log);
            _aanmelden = new AanmeldServer(new Uri(ConfigurationManager.AppSettings["IxtavoIdentityUrl"]).Port, Log);
            Licentie.Start();
            _aanmelden.Start();
        }

        public void Dispose()
        {
            Licentie.Dispose();
            _aanmelden.Dispose();
        }
    }

    internal sealed class Startscherm : ITradSplashScreen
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
