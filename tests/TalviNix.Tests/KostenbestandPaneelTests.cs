using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using AanmeldService;
using KostenbestandService;
using Microsoft.Extensions.DependencyInjection;
using TalviNix.BL.Brink;
using TalviNix.BL.BrinkKostenbestand;
using TalviNix.Configuratie;
using TalviNix.Data.Kostenbestand;
using TalviNix.Data.Kostenbestand.Models;
using TalviNix.DependencyConfiguration;
using TalviNix.UI;
using TalviNix.UI.BrinkKostenbestand;
using Xunit;

namespace TalviNix.Tests;

public class KostenbestandPaneelTests
{
    /// <summary>
    /// The estimate window's cost database pane (BKostenBestandDlg with its search BucKdbZoek) against
    /// the stand-in, through the program's registrations and its own sign-in client (at the sign-in
    /// stand-in): searching the new-build cost database for "halfsteens" lists its activity, and
    /// copying the selected line with its underpinning hands the activity and its resources to the
    /// estimate window's copy delegate (KdbKopieerRegels). With elements searched, the class
    /// "22 - Binnenwanden" chosen in the cost database's search tree narrows the list to its element,
    /// which is copied with its activity and that activity's resources.
    /// </summary>
    [Fact]
    public void HetPaneelToontDeActiviteitenEnKopieertDeGekozenRegel()
    {
        using var server = StartServer();

        // The program's own registrations and sign-in client (IdentityClient at the setting
        // IxtavoIdentityUrl, here the sign-in stand-in); the setting Kostenbestand.ApiUrl points at
        // the cost database stand-in.
        using var aanmelden = new AanmeldServer(new Uri(ConfigurationManager.AppSettings["IxtavoIdentityUrl"]).Port, TextWriter.Null);
        aanmelden.Start();
        var manager = new LanraVanManager(Path.Combine(Path.GetTempPath(), "TalviNixKdbPaneel_" + Guid.NewGuid().ToString("N")));
        manager.LanraVan.Kostenbestand.ApiUrl.SetValue(new Uri(server.Adres), "User");
        IoC.Init(TalviNix.UI.Program.RegistreerDiensten(new ServiceCollection(), manager, Array.Empty<string>()));

        var kb = IoC.Resolve<IKostenModel>().KostenBestandenLezen().Single(k => k.kenmerk == EKenmerk.NieuwBouw);
        var eigenschappen = new BBrinkKostenbestandEigenschappen(string.Empty) { _KostenbestandId = kb.id, _Naam = kb.naam };
        IList<IKostenbestandRaadplegenItem>? gekopieerd = null;
        bool metOnderbouwing = false;
        BKostenBestandDlg.SKdbKopieerRegelsDlgte = (regels, _, onderbouwing) => { gekopieerd = regels; metOnderbouwing = onderbouwing; };

        using var venster = new Form { Size = new System.Drawing.Size(800, 500) };
        var paneel = new BKostenBestandDlg { Dock = DockStyle.Fill };
        venster.Controls.Add(paneel);
        venster.Show();
        paneel.ToonKostenBestand(string.Empty, string.Empty, "halfsteens",
            new Dictionary<EModule, BBrinkKostenbestandEigenschappen> { [EModule.Nieuwbouw] = eigenschappen }, EModule.Nieuwbouw, EModule.Nieuwbouw, "EUR");

        var zoek = paneel.Controls.OfType<BucKdbZoek>().Single();
        var lijst = zoek.Controls.OfType<ListView>().Single();
        // The search runs when the pane's background worker has finished (on the window's thread).
        for (int i = 0; i < 200 && lijst.Items.Count == 0; i++)
        {
            Application.DoEvents();
            Thread.Sleep(25);
        }

        Assert.Equal(kb.naam, paneel.Controls.OfType<Label>().Single().Text);
        var regel = Assert.Single(lijst.Items.Cast<ListViewItem>());
        Assert.Contains("MW01", regel.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

        regel.Selected = true;
        zoek.Controls.OfType<CheckBox>().Single().Checked = true;
        zoek.Controls.OfType<Button>().Single(b => b.Text == ProjectResources.KBKopieer).PerformClick();

        Assert.True(metOnderbouwing);
        var activiteit = Assert.IsType<BActiviteitEnOnderbouwing>(Assert.Single(gekopieerd!));
        Assert.Equal("MW01", activiteit.Activiteit.code);
        Assert.Equal(new[] { "ARB01", "MAT01", "MAT02" }, activiteit.Middelen.Select(m => m.code).OrderBy(c => c));

        zoek.Controls.OfType<ComboBox>().Single(c => c.Items.Contains(EEntiteitType.Element)).SelectedItem = EEntiteitType.Element;
        zoek.Controls.OfType<TextBox>().Single().Text = string.Empty;
        var boom = zoek.Controls.OfType<TreeView>().Single();
        TreeNode Open(TreeNodeCollection knopen, string tekst)
        {
            var knoop = knopen.Cast<TreeNode>().Single(k => k.Text == tekst);
            knoop.Expand();
            return knoop;
        }
        boom.SelectedNode = Open(Open(Open(Open(boom.Nodes, kb.naam).Nodes, "NL-SfB").Nodes, "2 - Ruwbouw").Nodes, "22 - Binnenwanden");
        regel = Assert.Single(lijst.Items.Cast<ListViewItem>());
        Assert.Equal("22.10", regel.Text);

        regel.Selected = true;
        zoek.Controls.OfType<Button>().Single(b => b.Text == ProjectResources.KBKopieer).PerformClick();
        var element = Assert.IsType<BElementEnOnderbouwing>(Assert.Single(gekopieerd!));
        var kz01 = Assert.Single(element.Activiteiten);
        Assert.Equal("KZ01", kz01.Activiteit.code);
        Assert.Equal(new[] { "ARB01", "MAT03", "MTE01" }, kz01.Middelen.Select(m => m.code).OrderBy(c => c));
    }

    /// <summary>
    /// The pane's choice of a cost database (BKiesKostenBestandDlg, the "..." button) lists the
    /// stand-in's maintenance cost databases in the estimate's currency; OK with the 2026 version
    /// puts it in the estimate's cost database properties.
    /// </summary>
    [Fact]
    public void DeKeuzeVanHetKostenbestandToontDeKostenbestandenVanHetSoort()
    {
        using var server = StartServer();
        using var aanmelden = new AanmeldServer(new Uri(ConfigurationManager.AppSettings["IxtavoIdentityUrl"]).Port, TextWriter.Null);
        aanmelden.Start();
        var manager = new LanraVanManager(Path.Combine(Path.GetTempPath(), "TalviNixKdbKeuze_" + Guid.NewGuid().ToString("N")));
        manager.LanraVan.Kostenbestand.ApiUrl.SetValue(new Uri(server.Adres), "User");
        IoC.Init(TalviNix.UI.Program.RegistreerDiensten(new ServiceCollection(), manager, Array.Empty<string>()));

        var eigenschappen = new BBrinkKostenbestandEigenschappen(string.Empty);
        using var dialoog = new BKiesKostenBestandDlg(eigenschappen, "EUR", EKenmerk.Onderhoud);
        dialoog.Show();
        var lijst = dialoog.Controls.OfType<ListView>().Single();
        Assert.Equal(new[] { "Onderhoudskosten", "Onderhoudskosten" }, lijst.Items.Cast<ListViewItem>().Select(i => i.Text));

        var versie2026 = lijst.Items.Cast<ListViewItem>().Single(i => ((BKostenBestand)i.Tag).peildatum.Year == 2026);
        versie2026.Selected = true;
        dialoog.Controls.OfType<Button>().Single(b => b == dialoog.AcceptButton).PerformClick();

        Assert.Equal(((BKostenBestand)versie2026.Tag).id, dialoog.KostenBestand!.id);
        Assert.Equal(dialoog.KostenBestand.id, eigenschappen._KostenbestandId);
        Assert.Equal(new DateTime(2026, 1, 1), eigenschappen._Peildatum);
    }

    internal static KostenbestandServer StartServer()
    {
        var server = new KostenbestandServer(VrijePoort(), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "kostenbestand.json"));
        server.Start();
        return server;
    }

    /// <summary>A port on localhost that nothing listens on.</summary>
    internal static int VrijePoort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int poort = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return poort;
    }
}
