using Microsoft.Extensions.DependencyInjection;
using LazyProxy.ServiceProvider;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.FoxPro;
using TalviNix.Data.Interfaces;
using TalviNix.Data.SQLite;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI;
using TalviNix.UI.Brink;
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
            .RegisterFoxProDependencies()
            .RegisterFileLockingDependencies();
        // What the user interface registers (RegisterUiDependencies); the message window is the
        // main window there.
        services.AddSingleton<IAsyncHelper, AsyncHelperWrapper>();
        services.AddSingleton<ILogboek, BLogboek>();
        services.AddSingleton<IApplicatie, BApplicatie>();
        services.AddSingleton<IMeldingVenster, Meldingen>();
        services.AddSingleton<IBucStatusbar, BucStatusbar>();
        services.AddSingleton<IVoortgangsBalk, BVoortgangsBalk>();
        services.AddLazySingleton<TalviNix.UI.Programma.ITradClient, TalviNix.UI.Programma.TradClient>();
        IoC.Init(services);
    }

    public void Dispose()
    {
        try { Directory.Delete(m_Map, true); } catch (IOException) { }
    }

    /// <summary>
    /// A new estimate (under its top element an element with two cost items, one with hours at a
    /// wage and material, one material only; a tail sheet with 10% on labour) is written to a new
    /// .xtb as the program's "save as" does, and
    /// opened again as the program opens a file: the same lines and totals come back; a change
    /// saved into the open file (Save) is there on the next opening.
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

        // A change saved into the open file (the program's Save): item 2 now 8 units at 25.
        gelezen.WijzigDoubleBgrRegel(3, BBegrotingsRegel.EGegeven.Hoeveelheid, 8);
        gelezen.Rekenen(ERekendiepte.Alles);
        Assert.True(terug.Opslaan(true));

        var opnieuw = IoC.Resolve<IBegrotingFactory>().GeefBegrotingNoException(bestand, false, out _)!;
        Assert.True(opnieuw.Inlezen(true));
        opnieuw.Sluiten();
        Assert.Equal(430.0, opnieuw._Begroting!.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde, 6);
        Assert.Equal(450.0, opnieuw._Begroting._BgrBto.Waarde, 6);
    }

    /// <summary>
    /// What the general data dialog changes (VAT applied and its rates, gross floor area and
    /// volume, the maintenance cost database and its parameters) is kept in the .xtb and read back
    /// on the next opening.
    /// </summary>
    [Fact]
    public void AlgemeneGegevensInXtbOpslaanEnTeruglezen()
    {
        var begroting = BegrotingTests.MaakBegroting();
        begroting.WijzigBtwToepassen(true);
        begroting._BtwHoog = 19.5;
        begroting._BtwLaag = 6;
        begroting._BrutoVloerOppervlak = 1250.25;
        begroting._BrutoGebouwInhoud = 4000;
        var onderhoud = new BBrinkKostenbestandEigenschappen("id=6f1c2a47-0d7e-4c55-9b0e-3f3b1d2c4e5a;naam=Onderhoud 2020;peildatum=2020-01-01", string.Empty, 2024)
        {
            _MJOBPeriode = 25, _MJOBOpleverJaar = 2021, _MJOBIndex = 2.5, _ContanteWaardeKapitaalRente = 4,
        };
        begroting.WijzigKostenbestand(onderhoud._Identificatie, false);
        begroting.WijzigKostenbestandParameters(onderhoud._Onderhoud);
        string bestand = SlaOpInNieuwBestand(begroting);

        var terug = IoC.Resolve<IBegrotingFactory>().GeefBegrotingNoException(bestand, false, out _)!;
        Assert.True(terug.Inlezen(true));
        terug.Sluiten();
        var gelezen = terug._Begroting!;

        Assert.True(gelezen._BtwToepassen);
        Assert.Equal(19.5, gelezen._BtwHoog);
        Assert.Equal(6, gelezen._BtwLaag);
        Assert.Equal(1250.25, gelezen._BrutoVloerOppervlak);
        Assert.Equal(4000, gelezen._BrutoGebouwInhoud);
        var gelezenOnderhoud = gelezen._BrinkKostenbestandEigenschappenOnderhoud;
        Assert.Equal("Onderhoud 2020", gelezenOnderhoud._Naam);
        Assert.Equal((25, 2021, 2.5, 4.0), (gelezenOnderhoud._MJOBPeriode, gelezenOnderhoud._MJOBOpleverJaar, gelezenOnderhoud._MJOBIndex, gelezenOnderhoud._ContanteWaardeKapitaalRente));
    }

    /// <summary>
    /// A RAW surcharge line in the tail sheet (as an estimate read from the server has it) is
    /// written to a new .xtb and read back as that line, with its hour surcharge.
    /// </summary>
    [Fact]
    public void RawOpslagInDeStaartOpslaanEnTeruglezen()
    {
        var begroting = BegrotingTests.MaakBegroting();
        begroting._Bbd._Secties[0].ToevoegenOpVolgnummer(1, new BBgrBldFieTopRaw(begroting._RawInfo, BRawInfo.EType.Opslag) { _CclCde = "O", _UrenOpslag = 2.5 });

        var terug = IoC.Resolve<IBegrotingFactory>().GeefBegrotingNoException(SlaOpInNieuwBestand(begroting), false, out string? melding);
        Assert.True(terug != null, melding);
        Assert.True(terug!.Inlezen(true));
        terug.Sluiten();

        var raw = terug._Begroting!._Bbd._Secties[0].GeefFunctie(1)!;
        Assert.Equal(BBegrotingBladFunctie.EFunctieSoort.TopRaw, raw._FunctieSoort);
        Assert.Equal(BRawInfo.EType.Opslag, ((BBgrBldFieTopRaw)raw)._Type);
        Assert.Equal(2.5, raw._UrenOpslag);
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
    /// "Save as" of an estimate opened for editing: the window goes on in the new file, which it
    /// holds; the old file is free again, so its next opening (by this program or the next one
    /// started with it) is no read-only one that offers to release a lock.
    /// </summary>
    [Fact]
    public void OpslaanAlsGeeftHetOudeBestandVrij()
    {
        string bestand = SlaOpInNieuwBestand(BegrotingTests.MaakBegroting());
        var begrotingFactory = IoC.Resolve<IBegrotingFactory>();
        var db = begrotingFactory.GeefBegrotingNoException(bestand, false, out _)!;
        Assert.True(db.Inlezen(true));

        string kopie = Path.Combine(m_Map, "Kopie.xtb");
        db.OpslaanAls(kopie, new BgrOpslaan { Mode = EBgrOpslaan.OpslaanAls });

        Assert.False(begrotingFactory.GeefBegrotingNoException(bestand, false, out _)!.KanOpenen(false).AlleenLezen);
        Assert.True(begrotingFactory.GeefBegrotingNoException(kopie, false, out _)!.KanOpenen(false).AlleenLezen);
        db.Sluiten();
    }

    /// <summary>
    /// "Save as" after a cost item was removed (as "Comprimeren" removes the items it joins), then a
    /// save into the new file (as "Opslaan als werkbegroting" does): the resource of the removed
    /// item, which no line of the new file uses, is written again, not added a second time.
    /// </summary>
    [Fact]
    public void OpslaanNaOpslaanAlsMetEenVerwijderdeKostenpost()
    {
        var db = IoC.Resolve<IBegrotingFactory>().GeefBegrotingNoException(SlaOpInNieuwBestand(BegrotingTests.MaakBegroting()), false, out _)!;
        Assert.True(db.Inlezen(true));
        db._Begroting!.VerwijderBegrotingsRegel(3, EBgrRegelVerwijderen.Normaal);
        db.OpslaanAls(Path.Combine(m_Map, "Werk.xtb"), new BgrOpslaan { Mode = EBgrOpslaan.OpslaanAls });

        Assert.True(db.Opslaan(true));
    }

    /// <summary>
    /// The hourly refresh of an open estimate's lock (the background timer's FileLockVerversen):
    /// the lock file's refresh time, set back an hour, is now again, so the lock does not expire
    /// while the file is open.
    /// </summary>
    [Fact]
    public async Task HetUurlijksVerversenVernieuwtHetSlotVanEenGeopendBestand()
    {
        string bestand = SlaOpInNieuwBestand(BegrotingTests.MaakBegroting());
        var db = IoC.Resolve<IBegrotingFactory>().GeefBegrotingNoException(bestand, false, out _)!;
        Assert.True(db.Inlezen(true));
        string slotBestand = bestand + ".lock";
        var slot = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(slotBestand));
        var eerder = DateTime.Now.AddHours(-1);
        slot["Ververst"] = eerder;
        File.WriteAllText(slotBestand, slot.ToString());

        await db.FileLockVerversenAsync();

        var ververst = (DateTime)Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(slotBestand))["Ververst"]!;
        db.Sluiten();
        Assert.True(ververst > eerder.AddMinutes(59), ververst.ToString("O"));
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

    /// <summary>
    /// A layout of a table (the log as table) made from its table model and stored under a name
    /// through the program's layout store of the local database is found again by name by a new
    /// store, with its columns.
    /// </summary>
    [Fact]
    public void OpmaakInDeLokaleDatabaseOpslaanEnTeruglezen()
    {
        var tabel = new BLogboekTabel();
        // As the layout window does: the table's standard layout, stored under a name ("save as").
        var opmaakDb = IoC.Resolve<ITabelOpmaakDbMaker>().MaakTabelOpmaakDb();
        var sjabloon = opmaakDb.StandaardOpmaak(tabel, "Testopmaak", false);
        sjabloon.Opmaak.OpmaakKolommen.Last()._Breedte = 240;
        Assert.True(opmaakDb.SchrijfTabelOpmaakAls(sjabloon, false) > 0);

        var gelezen = IoC.Resolve<ITabelOpmaakDbMaker>().MaakTabelOpmaakDb().LeesTabelOpmaak(tabel, "Testopmaak");
        Assert.NotNull(gelezen);
        Assert.Equal(sjabloon.Id, gelezen!.Id);
        // As the layout window does after reading: the columns get their names from the table.
        gelezen.Opmaak.ValideerOpmaak(tabel);
        Assert.True(gelezen.Opmaak._ValideOpmaak);
        Assert.Equal(sjabloon.Opmaak.OpmaakKolommen.Select(k => (k._Naam, k._Breedte)),
            gelezen.Opmaak.OpmaakKolommen.Select(k => (k._Naam, k._Breedte)));
    }

    /// <summary>
    /// A general measurement-sheet model (columns with a formula, a variable) written as new to
    /// the local database through the program's model store is read back by a new store.
    /// </summary>
    [Fact]
    public void MeetstaatModelInDeLokaleDatabaseOpslaanEnTeruglezen()
    {
        var model = MeetstaatTests.MaakVloerModel();
        var modelDb = (IMeetstaatModelVzl)IoC.Resolve<IMeetstaatModelDbMaker>().MaakMeetstaatModelDb();
        Assert.Null(modelDb.SchrijfMeetstaatModel(model, EnumConverter.VanBooleans(true, false, true), -1, false));

        var opnieuw = (IMeetstaatModelVzl)IoC.Resolve<IMeetstaatModelDbMaker>().MaakMeetstaatModelDb();
        opnieuw.Verversen();
        var gelezen = Assert.Single(opnieuw._Modellen, m => m._Naam == "Vloeren");
        Assert.Equal("Vloeroppervlak", gelezen.Omschrijving);
        Assert.Equal(model._Kolommen.Select(k => k._Naam), gelezen._Kolommen.Select(k => k._Naam));
        Assert.Equal("Lengte*Breedte*Factor", ((BMeetstaatGetalKolom)gelezen._Kolommen.Single(k => k._Naam == "Oppervlakte"))._Formule);
    }

    /// <summary>
    /// A new header/footer text, as its window makes and saves it: made in a temporary .xtk file
    /// (BKopVoetUi), a variable on its cover page, saved under the name the user gives (OpslaanAls
    /// to the standard files folder, then the rename from the reserved name "kopvoet"); the store
    /// lists it under that name, a text opened by that name reads the variable back, and the next
    /// new text gets the same temporary file.
    /// </summary>
    [Fact]
    public void KopVoetTekstOnderZijnNaamOpgeslagen()
    {
        var kopVoetBestand = IoC.Resolve<IKopVoetBestand>(BrinkDatabaseType.FileBased);
        string nieuw = kopVoetBestand.MaakNieuwBestand(m_Map);
        Assert.Equal(".xtk", Path.GetExtension(nieuw));
        var kopVoetUi = new BKopVoetUi(nieuw, false, Path.GetFileNameWithoutExtension(nieuw));
        kopVoetUi.LeesSecties();
        Assert.True(kopVoetUi.GeefSectieData(Sectie.Voorblad, false, out var tabel, out _));
        tabel.RijToevoegen(0);
        tabel.VeldString(1, 0, "[Datum]");

        string standaardbestanden = IoC.Resolve<ILanraVan>().GetLocation(ApplicationLocation.Standaardbestanden)!;
        kopVoetUi.OpslaanAls(Path.Combine(standaardbestanden, "Kop1"), nieuw: true, laatste: true);
        kopVoetBestand.Hernoemen("kopvoet", "Kop1");
        // The temporary file is gone, so the next new text is made under "kopvoet" again.
        Assert.Equal(nieuw, kopVoetBestand.MaakNieuwBestand(m_Map));

        Assert.True(kopVoetBestand.MaakDirectoryLijst().ZoekIdent("Kop1") >= 0);
        var gelezen = new BKopVoetUi(kopVoetBestand.MaakBestandsNaam("Kop1"), true, "Kop1");
        gelezen.LeesSecties();
        Assert.True(gelezen.GeefSectieData(Sectie.Voorblad, true, out var terug, out _));
        Assert.Equal("[Datum]", terug.VeldString(1, 0));
    }

    /// <summary>
    /// A backup copy of an open estimate (as the estimate window makes one): written in the
    /// backups folder under the estimate's name, with the estimate's totals
    /// and the path of its original; a change saved after it and the window's close (Sluiten, then
    /// VerwijderReservekopie) remove the backup and leave the saved estimate in its folder.
    /// </summary>
    [Fact]
    public void ReservekopieVanEenGeopendeBegroting()
    {
        string reservekopieen = Path.Combine(m_Map, "Reservekopieen");
        IoC.Resolve<ILanraVan>().Location.LocationReservekopieen.SetValue(reservekopieen, "User");
        string bestand = SlaOpInNieuwBestand(BegrotingTests.MaakBegroting());
        var factory = IoC.Resolve<IBegrotingFactory>();
        var db = factory.GeefBegrotingNoException(bestand, false, out _)!;
        Assert.True(db.Inlezen(true));

        db.MaakReservekopie(bestand);
        string kopie = Path.Combine(reservekopieen, db._Begroting!._Naam + ".xtb");
        db.Sluiten();
        // The copy is closed when the backup save has written it.
        var wachten = System.Diagnostics.Stopwatch.StartNew();
        var kopieDb = IoC.Resolve<IBrinkDatabaseFactoryProvider>().CreateBrinkDatabase(kopie, modusWrite: false, regardNonBrinkDatabaseAsOpen: true);
        while (wachten.Elapsed.TotalSeconds < 30 && kopieDb.KanOpenen(false) is not { KanOpenen: true, AlleenLezen: false })
        {
            Thread.Sleep(200);
        }

        var terug = factory.GeefBegrotingNoException(kopie, false, out string? melding);
        Assert.True(terug != null, melding);
        Assert.True(terug!.Inlezen(true));
        terug.Sluiten();
        Assert.Equal(bestand, terug._Begroting!._RKOrg);
        Assert.Equal(350.0, terug._Begroting._BgrBto.Waarde, 6);

        IoC.Resolve<ILanraVan>().Location.FileLocationBegrotingen.SetValue(m_Map, "User");
        var open = factory.GeefBegrotingNoException(bestand, false, out _)!;
        Assert.True(open.Inlezen(true));
        open._Begroting!.WijzigDoubleBgrRegel(3, BBegrotingsRegel.EGegeven.Hoeveelheid, 8);
        open._Begroting.Rekenen(ERekendiepte.Alles);
        Assert.True(open.Opslaan(true));
        open.Sluiten();
        open.VerwijderReservekopie();
        Assert.False(File.Exists(kopie));
        var opgeslagen = factory.GeefBegrotingNoException(bestand, false, out _)!;
        Assert.True(opgeslagen.Inlezen(true));
        opgeslagen.Sluiten();
        Assert.Equal(450.0, opgeslagen._Begroting!._BgrBto.Waarde, 6);
    }

    /// <summary>
    /// A second backup of the open estimate after a change (as the window's timer makes one, over
    /// the first): the copy holds the change when MaakReservekopie returns, and the estimate still
    /// counts as changed, so closing its window still asks to save it.
    /// </summary>
    [Fact]
    public void ReservekopieOverEenEerdereNaEenWijziging()
    {
        string reservekopieen = Path.Combine(m_Map, "Reservekopieen");
        IoC.Resolve<ILanraVan>().Location.LocationReservekopieen.SetValue(reservekopieen, "User");
        string bestand = SlaOpInNieuwBestand(BegrotingTests.MaakBegroting());
        var factory = IoC.Resolve<IBegrotingFactory>();
        var db = factory.GeefBegrotingNoException(bestand, false, out _)!;
        Assert.True(db.Inlezen(true));
        db.MaakReservekopie(bestand);
        db._Begroting!.WijzigDoubleBgrRegel(3, BBegrotingsRegel.EGegeven.Hoeveelheid, 8);
        db._Begroting.Rekenen(ERekendiepte.Alles);
        db.MaakReservekopie(bestand);
        Assert.True(db._Begroting.IsGewijzigd());
        string pad = Path.Combine(reservekopieen, db._Begroting._Naam + ".xtb");
        var kopieDb = IoC.Resolve<IBrinkDatabaseFactoryProvider>().CreateBrinkDatabase(pad, modusWrite: false, regardNonBrinkDatabaseAsOpen: true);
        Assert.True(kopieDb.KanOpenen(false) is { KanOpenen: true, AlleenLezen: false });
        db.Sluiten();

        var kopie = factory.GeefBegrotingNoException(pad, false, out string? melding);
        Assert.True(kopie != null, melding);
        Assert.True(kopie!.Inlezen(true));
        kopie.Sluiten();
        Assert.Equal(450.0, kopie._Begroting!._BgrBto.Waarde, 6);
    }

    /// <summary>As the program's "save as" writes an estimate to a new file in a folder.</summary>
    /// <summary>
    /// The management view's list of a folder (BegrotingenLijst): a saved estimate is listed with
    /// its name (the file name without extension) and location, free while the open check reports it open for everyone and in
    /// use on this pc while this program has it open.
    /// </summary>
    [Fact]
    public void BegrotingenVanEenMapInDeBeheerlijst()
    {
        string bestand = SlaOpInNieuwBestand(BegrotingTests.MaakBegroting());
        bool geopend = false;
        var lijst = new TalviNix.Data.BegrotingenLijst(m_Map, TalviNix.Business.Interfaces.EMapContext.Begroting, "*")
        {
            IsBegrotingOpen = _ => geopend ? TalviNix.Data.BegrotingDb.EOpenBegrotingStatus.GeopendDoorAndereProcesHost : TalviNix.Data.BegrotingDb.EOpenBegrotingStatus.OpenVoorAlleGebruikers,
        };
        lijst.Verversen();

        Assert.Equal(1, lijst.Aantal());
        Assert.Equal(Path.GetFileNameWithoutExtension(bestand), lijst.Naam(0));
        Assert.Equal(Path.GetFullPath(bestand), Path.GetFullPath(lijst.Locatie(0)));
        Assert.Equal(EDLStatus.StatusVrij, lijst.Status(0));
        geopend = true;
        Assert.Equal(EDLStatus.BestandIsOpenMetEigenPc, lijst.Status(0));
    }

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
