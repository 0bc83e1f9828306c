using System.Windows.Forms;
using Microsoft.Extensions.DependencyInjection;
using TalviNix.Configuratie;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Brink;
using Xunit;

namespace TalviNix.Tests;

public class WebViewerTests
{
    /// <summary>
    /// The web viewer of "Link tonen" (BucWebViewerNav) goes to the line's link: an address without
    /// a scheme becomes an https address, and once the browser reports the page, the address box
    /// shows it and keeps it in its history.
    /// </summary>
    [Fact]
    public void DeWebviewerGaatNaarDeLinkEnToontHetAdres()
    {
        using var venster = MaakVenster(out var viewer);

        viewer.Url = " www.example.org/bestek/hoofdstuk-21 ";
        Verwerk();

        Assert.Equal("https://www.example.org/bestek/hoofdstuk-21", viewer.WebView.Source.AbsoluteUri);
        var adres = viewer.Controls.OfType<ComboBox>().Single();
        Assert.Equal("www.example.org/bestek/hoofdstuk-21", adres.Text);
        Assert.Equal(new object[] { "www.example.org/bestek/hoofdstuk-21" }, adres.Items.Cast<object>());
    }

    /// <summary>
    /// A link to a local file the browser cannot show: the download is cancelled, the address box
    /// keeps the file (not the empty page shown instead) and the button to open the file appears.
    /// </summary>
    [Fact]
    public void EenGekoppeldBestandToontDeKnopOmHetTeOpenen()
    {
        string bestand = Path.Combine(Path.GetTempPath(), "TalviNixLink_" + Guid.NewGuid().ToString("N") + ".xlsx");
        File.WriteAllText(bestand, "x");
        using var venster = MaakVenster(out var viewer);
        var openen = viewer.Controls.OfType<Button>().Single(b => b.Name == "m_pbOpenBestand");

        viewer.Url = bestand;
        Verwerk();

        Assert.Equal("about:blank", viewer.WebView.Source.AbsoluteUri);
        Assert.Equal(bestand, viewer.Controls.OfType<ComboBox>().Single().Text);
        Assert.True(openen.Visible);
    }

    private static Form MaakVenster(out BucWebViewerNav viewer)
    {
        var manager = new LanraVanManager(Path.Combine(Path.GetTempPath(), "TalviNixWebviewer_" + Guid.NewGuid().ToString("N")));
        IoC.Init(TalviNix.UI.Program.RegistreerDiensten(new ServiceCollection(), manager, Array.Empty<string>()));
        viewer = new BucWebViewerNav { Dock = DockStyle.Fill };
        var venster = new Form { Size = new System.Drawing.Size(800, 500) };
        venster.Controls.Add(viewer);
        venster.Show();
        return venster;
    }

    /// <summary>The browser reports a navigation on the window's message loop, after the call.</summary>
    private static void Verwerk()
    {
        for (int i = 0; i < 10; i++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }
}
