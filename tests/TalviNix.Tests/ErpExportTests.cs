using System.Net;
using System.Windows.Forms;
using ErpDataService;
using Ixtavo.ErpIntegration.Interfaces;
using TalviNix.BL;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Begroting;
using TalviNix.UI.Programma.Services;
using Xunit;

namespace TalviNix.Tests;

/// <summary>
/// Sending an estimate to an ERP system against the stand-in of the ERP data service.
/// </summary>
public class ErpExportTests
{
    /// <summary>
    /// The program started with its own registrations, signed in at the sign-in stand-in, opens an
    /// estimate; the company's ERP connections come from the data service, and the export of the
    /// estimate to one of them (ErpExportService with the program's estimate info and XML export)
    /// gives the address of the page where the data service shows the estimate it received.
    /// </summary>
    [Fact]
    public void BegrotingNaarErpGeeftHetAdresVanDeExport()
    {
        using var servers = new StartupTests.Servers();
        using var erp = new ErpDataServer(KostenbestandPaneelTests.VrijePoort(),
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "erp.json"), TextWriter.Null);
        erp.Start();
        var map = Path.Combine(Path.GetTempPath(), "TalviNixErp_" + Guid.NewGuid().ToString("N"));
        using var programma = new StartupTests.Programma(map, lanraVan => lanraVan.DataService.Url.SetValue(new Uri(erp.Adres)));
        programma.Hoofdvenster.Form.Show();
        var begroting = new BBegroting("Kantoor Dorpsstraat", BBegroting.GeefStdBasisValuta(), new BegrotingMaxIdBepaler());
        begroting.MaakElement(0, true);
        var db = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.FileBased).MaakBegroting(begroting, Path.Combine(map, "Begrotingen"));
        db.OpslaanAls(true);
        db.Sluiten();
        IoC.Resolve<IOpenBestandService>().OpenTradBegroting(db.GeefLocatie(), false);
        var venster = programma.Hoofdvenster.Form.MdiChildren.OfType<BTradBegrChild>().Single();

        var koppelingen = Wacht(() => IoC.Resolve<IErpVendorConnectionService>().GetErpVendorsAsync(CancellationToken.None));
        Assert.True(koppelingen.Succeeded, koppelingen.Error);
        // As BegrotingVerzendenNaarErp does for the chosen connection.
        venster.ExternalIdInstellen();
        venster.GeefBegroting()._VendorConnectionId = koppelingen.VendorConnections[1].Id;
        var export = Wacht(() => IoC.Resolve<IErpExportService>().ExportToErpAsync());

        Assert.True(export.Succeeded, export.Error);
        Assert.StartsWith(erp.Adres + "erp/exports/", export.RedirectUrl);
        var pagina = new WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString(export.RedirectUrl);
        Assert.Contains("<h1>Kantoor Dorpsstraat</h1><p>Naar TwelveBuild - Projectplanning</p>", pagina);
        Assert.Contains(venster.GeefBegroting()._ExternalId.ToString(), pagina);
    }

    /// <summary>As from the tool's click: the service continues on the window's thread.</summary>
    private static T Wacht<T>(Func<Task<T>> aanroep)
    {
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        var taak = aanroep();
        while (!taak.IsCompleted)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return taak.Result;
    }
}
