using System.Configuration;
using System.Reflection;
using System.Windows.Forms;
using AanmeldService;
using Infragistics.Win.UltraWinToolbars;
using Ixtavo.Configuratiebeheer;
using LicentieService;
using Microsoft.Extensions.DependencyInjection;
using TalviNix.Business.Licentie;
using TalviNix.UI.Licentie;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI;
using TalviNix.UI.Beheer;
using TalviNix.UI.Brink;
using TalviNix.UI.Identity;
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
        using var programma = new Programma(map);

        Assert.True(Directory.Exists(Path.Combine(map, "Begrotingen")));
        Assert.True(Directory.Exists(Path.Combine(map, "Reservekopieen")));
        Assert.Equal(Environment.UserName, IoC.Resolve<IBrinkSwbProvider>().Username);
        Assert.True(programma.Hoofdvenster.ToolbarsManager.Tools.Exists("Open begroting"));
        Assert.True(programma.Hoofdvenster.ToolbarsManager.Ribbon.Tabs.Exists("RibbonTabStart"));
    }

    /// <summary>
    /// De licentieserver weigert de activering; in de berichtenlus van het hoofdvenster meldt de
    /// licentiecontrole van de achtergrondtimer (tien seconden na de start) dat er geen geldige
    /// licentie is en sluit ze het hoofdvenster.
    /// </summary>
    [Fact]
    public void LicentiecontroleSluitHetProgrammaNaEenGeweigerdeActivering()
    {
        using var servers = new Servers();
        using var programma = new Programma(Path.Combine(Path.GetTempPath(), "TalviNixStart_" + Guid.NewGuid().ToString("N")), licentiecontrole: true);

        programma.Uitvoeren();

        Assert.Contains("POST /activaties", servers.Log.ToString());
        Assert.Equal(new[] { ProjectResources.BRLicentieVerkrijgen }, programma.Meldingen);
        Assert.False(programma.Hoofdvenster.Form.Visible);
    }

    /// <summary>
    /// Het hoofdvenster toont na de aanmelding het accountmenu met de aangemelde gebruiker;
    /// "Uitloggen" meldt de gebruiker af en sluit het hoofdvenster.
    /// </summary>
    [Fact]
    public void AccountmenuToontDeGebruikerEnUitloggenSluitHetHoofdvenster()
    {
        using var servers = new Servers();
        using var programma = new Programma(Path.Combine(Path.GetTempPath(), "TalviNixStart_" + Guid.NewGuid().ToString("N")));
        var hoofdvenster = programma.Hoofdvenster;
        var tools = hoofdvenster.ToolbarsManager.Tools;
        hoofdvenster.Form.Show();
        // Before the licence check of the background timer (ten seconds after the start).
        var wachten = System.Diagnostics.Stopwatch.StartNew();
        while (!tools.Exists("ACCOUNT") && wachten.Elapsed.TotalSeconds < 5)
        {
            Application.DoEvents();
        }

        var menu = (PopupMenuTool)tools["ACCOUNT"];
        Assert.Equal(Environment.UserName, menu.Tools["ACCOUNT_EMAILADRES"].SharedProps.Caption);
        Assert.True(menu.Tools.Exists("ACCOUNT_UITLOGGEN"));

        typeof(UltraToolbarsManager).GetMethod("OnToolClick", BindingFlags.Instance | BindingFlags.NonPublic)!
            .Invoke(hoofdvenster.ToolbarsManager, new object?[] { tools["ACCOUNT_UITLOGGEN"], null });

        Assert.False(IoC.Resolve<IBrinkSwbProvider>().IsIngelogd());
        Assert.False(hoofdvenster.Form.Visible);
    }

    /// <summary>
    /// Zonder laatst geopende begroting en met "begrotingsbeheer openen" uit toont het hoofdvenster
    /// na de start het achtermenu.
    /// </summary>
    [Fact]
    public void ZonderLaatsteBegrotingToontDeStartHetAchtermenu()
    {
        using var servers = new Servers();
        using var programma = new Programma(Path.Combine(Path.GetTempPath(), "TalviNixStart_" + Guid.NewGuid().ToString("N")),
            instellen: l => l.HistBstAutoOpenBeheer.SetValue(false));
        var menu = programma.Hoofdvenster.ToolbarsManager.Ribbon.ApplicationMenu2010;
        programma.Hoofdvenster.Form.Show();
        // Before the licence check of the background timer (ten seconds after the start).
        var wachten = System.Diagnostics.Stopwatch.StartNew();
        while (!menu.IsOpen && wachten.Elapsed.TotalSeconds < 5)
        {
            Application.DoEvents();
        }

        Assert.True(menu.IsOpen);
    }

    /// <summary>
    /// De groepenmodule van het applicatiebeheer (GroupManagementService, met de MijnIxtavoClient
    /// van het programma en de stand-in van het accountportaal): de groepen van het bedrijf van de
    /// aangemelde gebruiker met hun aantal gebruikers, en de aangemelde gebruiker onder de
    /// gebruikers van het bedrijf.
    /// </summary>
    [Fact]
    public void GroepenbeheerToontDeGroepenVanHetBedrijfUitHetAccountportaal()
    {
        using var servers = new Servers();
        // As at a new start of the program: no token of an earlier test's sign-in stand-in is kept.
        typeof(IdentityClient).GetField("s_AccessToken", BindingFlags.NonPublic | BindingFlags.Static)!.SetValue(null, null);
        using var programma = new Programma(Path.Combine(Path.GetTempPath(), "TalviNixStart_" + Guid.NewGuid().ToString("N")));

        var groepenbeheer = IoC.Resolve<IGroupManagementService>();

        Assert.Equal(new[] { "Calculatie 2", "Projectleiding 0", "Werkvoorbereiding 2" }, groepenbeheer.Groups.Select(g => g.Name + " " + g.UserCount));
        Assert.Contains(groepenbeheer.Users, u => u.UserName == Environment.UserName);
        Assert.Contains($"GET /groups gebruiker={Environment.UserName} -> 200", servers.Log.ToString());
    }

    /// <summary>
    /// De stap ControleerSqlVerbinding met de registraties van het programma en een verbinding naar
    /// een poort van deze computer waar niets luistert: met bestanden doet ze niets, met SQL Server
    /// stopt ze de start met de reden die het programma toont en die naar de instellingen wijst.
    /// </summary>
    [Fact]
    public void SqlVerbindingWordtAlleenMetSqlServerGecontroleerd()
    {
        var standaardType = typeof(ConfiguratieHelper).GetField("s_DefaultDatabaseType", BindingFlags.NonPublic | BindingFlags.Static)!;
        var configurationManager = new LanraVanManager(Path.Combine(Path.GetTempPath(), "TalviNixStart_" + Guid.NewGuid().ToString("N")));
        var instellingen = configurationManager.LanraVan;
        instellingen.ConnectionStrings.AddOrUpdate("Proef", "Data Source=127.0.0.1,1;Initial Catalog=TalviNix;Integrated Security=true;Connect Timeout=1");
        instellingen.DatabaseVerbindingsnaam.SetValue("Proef");
        IoC.Init(TalviNix.UI.Program.RegistreerDiensten(new ServiceCollection(), configurationManager, Array.Empty<string>()));
        standaardType.SetValue(null, null);
        try
        {
            Assert.False(new ControleerSqlVerbinding().RunStep().Failed);

            instellingen.DatabaseType.SetValue(BrinkDatabaseType.MicrosoftSqlServer);
            var resultaat = new ControleerSqlVerbinding().RunStep();

            Assert.True(resultaat.Failed);
            Assert.True(resultaat.FailureRelatesToConfiguration);
            Assert.StartsWith(ProjectResources.GeenSqlVerbindingMogelijk + Environment.NewLine, resultaat.FailReason);
        }
        finally
        {
            standaardType.SetValue(null, null);
        }
    }

    /// <summary>
    /// Na de start de stap LoadDbType opnieuw met het ingestelde type SQL Server via de IB-database:
    /// ze neemt het aan zoals SQL Server en haalt het logboek uit de weergavelijst van het beheer.
    /// </summary>
    [Fact]
    public void DatabasetypeSqlServerViaIbDatabaseWordtGeladen()
    {
        using var servers = new Servers();
        using var programma = new Programma(Path.Combine(Path.GetTempPath(), "TalviNixStart_" + Guid.NewGuid().ToString("N")));
        var standaardType = typeof(ConfiguratieHelper).GetField("s_DefaultDatabaseType", BindingFlags.NonPublic | BindingFlags.Static)!;
        var weergaveLijst = BucBeheerWeergave._sWeergaveLijst;
        IoC.Resolve<ILanraVan>().DatabaseType.SetValue(BrinkDatabaseType.MSSQLViaIbDatabase);
        standaardType.SetValue(null, null);
        try
        {
            Assert.False(new LoadDbType().RunStep().Failed);
            Assert.Equal(BrinkDatabaseType.MSSQLViaIbDatabase, ConfiguratieHelper.DefaultDatabaseType);
            Assert.False(BucBeheerWeergave._sWeergaveLijst.HasFlag(BucBeheerWeergave.EWeergaveLijst.Logboek));
        }
        finally
        {
            standaardType.SetValue(null, null);
            BucBeheerWeergave._sWeergaveLijst = weergaveLijst;
        }
    }

    /// <summary>
    /// Het programma, gestart zoals Program.Main het start: de instellingen met de mappen onder map,
    /// de registraties van het programma en de opstartstappen. Elke dialoog die het toont, wordt
    /// met zijn titel in Meldingen bewaard en gesloten, zodat geen melding een test laat wachten.
    /// Een test begint achter de licentie (een activering die slaagt), zodat de licentiecontrole
    /// van de achtergrondtimer geen test na tien seconden sluit; alleen licentiecontrole: true
    /// houdt de activering van het programma zelf.
    /// </summary>
    internal sealed class Programma : IDisposable
    {
        private readonly System.Windows.Forms.Timer _dialogen = new() { Interval = 200 };

        private readonly IBackgroundTimer _achtergrondtimer;

        public ITradClient Hoofdvenster { get; }

        public List<string> Meldingen { get; } = new();

        public Programma(string map, Action<ILanraVan>? instellen = null, bool licentiecontrole = false)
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
            instellen?.Invoke(configurationManager.LanraVan);

            var services = TalviNix.UI.Program.RegistreerDiensten(new ServiceCollection(), configurationManager, Array.Empty<string>());
            if (!licentiecontrole)
            {
                services.AddSingleton<ILicentieActivatie, Activatie>();
            }

            IoC.Init(services);
            // BForm houdt het hoofdvenster in een statisch veld vanaf het eerste venster van het
            // proces; het programma start eenmaal per proces, deze tests starten het vaker.
            typeof(BForm).GetField("_client", BindingFlags.NonPublic | BindingFlags.Static)!.SetValue(null, IoC.Resolve<ITradClient>());
            var startscherm = new Startscherm();

            Assert.True(StartupApplication.PerformStartupSteps(startscherm), string.Join(Environment.NewLine, startscherm.Foutmeldingen));
            Hoofdvenster = IoC.Resolve<ITradClient>();
            _achtergrondtimer = IoC.Resolve<IBackgroundTimer>();
            _dialogen.Tick += (_, _) =>
            {
                foreach (var dialoog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    Meldingen.Add(dialoog.Text);
                    dialoog.Close();
                }
            };
            _dialogen.Start();
        }

        /// <summary>
        /// Toont het hoofdvenster en verwerkt zijn berichten, zoals de berichtenlus van
        /// Program.Main, tot het venster sluit, hoogstens een minuut.
        /// </summary>
        public void Uitvoeren()
        {
            Hoofdvenster.Form.Show();
            for (var einde = DateTime.Now.AddMinutes(1); Hoofdvenster.Form.Visible && DateTime.Now < einde; Thread.Sleep(20))
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Sluit het hoofdvenster en stopt de achtergrondtimer, die anders in het testproces
        /// doorloopt: het programma zelf eindigt met zijn proces.
        /// </summary>
        public void Dispose()
        {
            _dialogen.Dispose();
            Hoofdvenster.Form.Dispose();
            ((IDisposable)_achtergrondtimer).Dispose();
        }
    }

    /// <summary>
    /// De stand-ins van de aanmeld- en licentieserver en van het accountportaal op de poorten van de
    /// instellingen.
    /// </summary>
    internal sealed class Servers : IDisposable
    {
        public StringWriter Log { get; } = new();

        public LicentieServer Licentie { get; }

        private readonly AanmeldServer _aanmelden;

        private readonly PortaalServer _portaal;

        public Servers()
        {
            Licentie = new LicentieServer(new Uri(ConfigurationManager.AppSettings["IxtavoApiUrl"]).Port, Log);
            _aanmelden = new AanmeldServer(new Uri(ConfigurationManager.AppSettings["IxtavoIdentityUrl"]).Port, Log);
            _portaal = new PortaalServer(new Uri(ConfigurationManager.AppSettings["MijnIxtavoUrl"]).Port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "portaal.json"), _aanmelden, Log);
            Licentie.Start();
            _aanmelden.Start();
            _portaal.Start();
        }

        public void Dispose()
        {
            Licentie.Dispose();
            _aanmelden.Dispose();
            _portaal.Dispose();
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

    /// <summary>De activering van een test achter de licentie: ze slaagt.</summary>
    internal sealed class Activatie : ILicentieActivatie
    {
        public bool HeeftActivatietoken => true;

        public bool IsGenadetijdVerstreken => false;

        public LicentieActivatie.EStatus ProbeerActivatietokenTeVerlengenIndienNodig() => LicentieActivatie.EStatus.Succes;

        public void ActivatieVrijgeven()
        {
        }
    }
}
