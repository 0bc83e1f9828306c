using Microsoft.Extensions.DependencyInjection;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Data.Interfaces;
using TalviNix.Data.SQLite;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI;
using TalviNix.UI.FileLocking;
using Xunit;

namespace TalviNix.Tests;

/// <summary>
/// The SQLite estimate file (.xtb) and the local database through the program's registrations
/// (RegisterSQLiteDependencies) and the SQLite layer's own classes.
/// </summary>
public class BegrotingsbestandTests : IDisposable
{
    private readonly string m_Map = Path.Combine(Path.GetTempPath(), "TalviNixXtb_" + Guid.NewGuid().ToString("N"));

    public BegrotingsbestandTests()
    {
        Directory.CreateDirectory(m_Map);
        var manager = new LanraVanManager(Path.Combine(m_Map, "instellingen"));
        // The standard files folder (of the local database), as the startup steps make it.
        string standaardbestanden = Directory.CreateDirectory(Path.Combine(m_Map, "Standaardbestanden")).FullName;
        manager.LanraVan.Location.LocationStandaardbestanden.SetValue(standaardbestanden, "User");
        var services = new ServiceCollection().AddLogging();
        services.RegisterConfiguratieDependencies(manager)
            .RegisterModelDependencies()
            .RegisterSQLiteDependencies()
            .RegisterFileLockingDependencies();
        // What the user interface registers (RegisterUiDependencies); the message window is the
        // main window there.
        services.AddSingleton<IAsyncHelper, AsyncHelperWrapper>();
        services.AddSingleton<ILogboek, BLogboek>();
        services.AddSingleton<IApplicatie, BApplicatie>();
        services.AddSingleton<IMeldingVenster, Meldingen>();
        IoC.Init(services);
    }

    public void Dispose()
    {
        try { Directory.Delete(m_Map, true); } catch (IOException) { }
    }

    /// <summary>
    /// A new estimate (an element with two cost items of different wages/prices, a comment line, a
    /// tail sheet with 10% on labour) is written to a new .xtb as the program's "save as" does, and
    /// opened again as the program opens a file: the same lines and totals come back.
    /// </summary>
    [Fact]
    public void NieuweBegrotingInXtbOpslaanEnTeruglezen()
    {
        var begroting = BegrotingTests.MaakBegroting();
        string bestand = SlaOpInNieuwBestand(begroting);
        Assert.True(File.Exists(bestand));

        var terug = IoC.Resolve<IBegrotingFactory>().GeefBegrotingNoException(bestand, false, out string? melding);
        Assert.True(terug != null, melding);
        Assert.True(terug!.Inlezen(true));
        var gelezen = terug._Begroting!;
        terug.Sluiten();

        Assert.Equal(begroting._Stu._Aantal, gelezen._Stu._Aantal);
        for (int i = 0; i < begroting._Stu._Aantal; i++)
        {
            Assert.Equal(begroting._Stu[i]._Tpe, gelezen._Stu[i]._Tpe);
            Assert.Equal(begroting._Stu[i]._Regel?._Omschrijving, gelezen._Stu[i]._Regel?._Omschrijving);
        }

        Assert.Equal(330.0, gelezen.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde, 6);
        Assert.Equal(20.0, gelezen.GeefXtoKst(EXto.Netto, EKst.Staart).Waarde, 6);
        Assert.Equal(350.0, gelezen._BgrBto.Waarde, 6);
        Assert.Equal(5.0, gelezen._TotUur, 6);
    }

    /// <summary>
    /// An estimate opened for editing holds the file's lock: a second opening of the file (the
    /// check the program makes before opening) may only read it, until the first one is closed.
    /// </summary>
    [Fact]
    public void TweedeOpeningVanEenGeopendBestandIsAlleenLezen()
    {
        string bestand = SlaOpInNieuwBestand(BegrotingTests.MaakBegroting());
        var begrotingFactory = IoC.Resolve<IBegrotingFactory>();

        var eerste = begrotingFactory.GeefBegrotingNoException(bestand, false, out _)!;
        Assert.True(eerste.Inlezen(true));
        Assert.False(eerste._AlleenLezen);

        var tweede = begrotingFactory.GeefBegrotingNoException(bestand, false, out _)!;
        var mogelijk = tweede.KanOpenen(false);
        Assert.True(mogelijk.KanOpenen);
        Assert.True(mogelijk.AlleenLezen);

        eerste.Sluiten();
        Assert.False(tweede.KanOpenen(false).AlleenLezen);
    }

    /// <summary>
    /// The local database (TalviNix.db in the standard files folder): a code added through the
    /// program's code management and a currency written through the file-based currency store are
    /// read back from it.
    /// </summary>
    [Fact]
    public void CodesEnValutaInDeLokaleDatabase()
    {
        var codeBeheer = IoC.Resolve<ICodeBeheer>();
        Assert.True(codeBeheer.ToevoegenCode("Eenheid", "Lengte", "strekkende meter", "m1") > 0);
        var codes = codeBeheer.GeefCodeLijst("Eenheid", true);
        Assert.Equal("strekkende meter", codes.Zoek("m1")!._Omschrijving);
        Assert.Contains("Eenheid", codeBeheer.GeefCodeSoorten());

        var valutaDb = IoC.Resolve<IValutaDbFactory>(BrinkDatabaseType.FileBased).ValutaDb;
        BValuta.MaakValuta("USD", 1.25, "Amerikaanse dollar", "$", "20240101");
        valutaDb.SchrijfValuta();
        BValuta.WisDatumValuta();
        Assert.Null(BValuta.GeefValuta("USD", false));
        valutaDb.LeesValuta(true);
        var dollar = BValuta.GeefValuta("USD", false)!;
        Assert.Equal(1.25, dollar._Koers, 6);
        Assert.Equal("$", dollar._Teken);
    }

    /// <summary>As the program's "save as" writes an estimate to a new file in a folder.</summary>
    private string SlaOpInNieuwBestand(IBegroting begroting)
    {
        var db = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.FileBased).MaakBegroting(begroting, m_Map);
        db.OpslaanAls(true);
        db.Sluiten();
        return db.GeefLocatie();
    }

    private sealed class Meldingen : IMeldingVenster
    {
        public List<string> Getoond { get; } = new();

        public void ToonMelding(string melding) => Getoond.Add(melding);

        public void ToonMelding(string melding, EMessageBoxIcon icoon) => Getoond.Add(melding);

        public int ToonOptie(string titel, IList<string> opties) => -1;
    }
}
