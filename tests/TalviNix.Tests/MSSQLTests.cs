using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Data.SqlClient;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Data.MSSQL;
using TalviNix.Data.MSSQL.Extensions;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.Data.MSSQL.Models;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Autorisatie;
using TalviNix.UI.Brink;
using Xunit;

namespace TalviNix.Tests;

/// <summary>
/// The SQL Server mode reads an estimate from the XML the server gives: first the header, the
/// currencies, the whole structure and the lines of the first block, then each next block.
/// </summary>
public class MSSQLTests
{
    private static XmlReader Xml(string records) =>
        XmlReader.Create(new StringReader("<Tradbegroting>" + records + "</Tradbegroting>"));

    [Fact]
    public void BegrotingUitDeXmlVanDeServerMetHaarRegelsPerBlok()
    {
        const string start =
            "<bgr><docid>7</docid><nme>Kantoor</nme><tpe>TRD</tpe><vlt>EUR</vlt><oms>Nieuw kantoor</oms><totuur>12.5</totuur><ntotot>1234.50000</ntotot></bgr>" +
            "<bva><bvaid>1</bvaid><vlt>EUR</vlt><koers>1.00000</koers><oms>Euro</oms></bva>" +
            "<stu><rglid>1</rglid><tpe>ELT</tpe><prtid>0</prtid><rglnr>0</rglnr></stu>" +
            "<stu><rglid>2</rglid><tpe>ELT</tpe><prtid>1</prtid><rglnr>1</rglnr></stu>" +
            "<stu><rglid>1</rglid><tpe>KTP</tpe><prtid>2</prtid><rglnr>2</rglnr></stu>" +
            "<stu><rglid>2</rglid><tpe>KTP</tpe><prtid>2</prtid><rglnr>3</rglnr></stu>" +
            "<elt><eltid>1</eltid><oms>Kantoor</oms><dri>VAR</dri><hvh>1</hvh></elt>" +
            "<elt><eltid>2</eltid><oms>Metselwerk</oms><dri>VAR</dri><hvh>1</hvh></elt>" +
            "<mid><midid>1</midid><midcde>STEEN</midcde><oms>Baksteen</oms><enhprsmta>0.45000</enhprsmta></mid>" +
            "<ktp><ktpid>1</ktpid><midid>1</midid><dri>VAR</dri><hvh>1200.00000</hvh></ktp>";
        const string blok =
            "<mid><midid>2</midid><midcde>MORTEL</midcde><oms>Metselmortel</oms></mid>" +
            "<ktp><ktpid>2</ktpid><midid>2</midid><dri>VAR</dri><hvh>0.75000</hvh></ktp>";

        // The resources' change dates are read through the program's statics.
        var services = new ServiceCollection();
        services.AddSingleton<IBStatics, BStatics>();
        IoC.Init(services);

        IBegroting? begroting = BBegroting.LeesXml(Xml(start), EBgrXmlMode.VerwerkTotaal, new BegrotingMaxIdBepaler(), 100);

        Assert.NotNull(begroting);
        Assert.Equal("Kantoor", begroting!._Naam);
        Assert.Equal("Nieuw kantoor", begroting._Oms);
        Assert.Equal(4, begroting._Stu._Aantal);
        Assert.Equal("Metselwerk", ((BElement)begroting._Stu[1]._Regel!)._Omschrijving);
        var eerste = (BKostenpost)begroting._Stu[2]._Regel!;
        Assert.Equal(1200.0, eerste._Hvh, 6);
        Assert.Equal("STEEN", eerste._Middel._MidCde);
        Assert.Null(begroting._Stu[3]._Regel);

        begroting.VerwerkXml(Xml(blok), EBgrXmlMode.VerwerkTotaal, 100);

        var tweede = (BKostenpost)begroting._Stu[3]._Regel!;
        Assert.Equal(0.75, tweede._Hvh, 6);
        Assert.Equal("MORTEL", tweede._Middel._MidCde);
        Assert.Same(eerste, begroting._Stu[2]._Regel);
    }
    /// <summary>
    /// An estimate written by SchrijfXml (the XML export) reads back through the same reader with
    /// its lines and totals.
    /// </summary>
    [Fact]
    public void GeschrevenBegrotingLeestTerugMetDezelfdeRegelsEnTotalen()
    {
        var services = new ServiceCollection();
        services.AddSingleton<IBStatics, BStatics>();
        IoC.Init(services);
        BBegroting origineel = BegrotingTests.MaakBegroting();

        var tekst = new StringWriter();
        using (XmlWriter schrijver = XmlWriter.Create(tekst))
        {
            origineel.SchrijfXml(schrijver, EBgrXmlMode.BewaarTussenstand, 17, true, true);
        }

        IBegroting? gelezen = BBegroting.LeesXml(XmlReader.Create(new StringReader(tekst.ToString())), EBgrXmlMode.VerwerkTotaal, new BegrotingMaxIdBepaler(), 100);

        Assert.NotNull(gelezen);
        Assert.Equal(origineel._Stu._Aantal, gelezen!._Stu._Aantal);
        for (int i = 0; i < origineel._Stu._Aantal; i++)
        {
            var regel = (BBegrotingsRegel)origineel._Stu[i]._Regel!;
            var terug = (BBegrotingsRegel)gelezen._Stu[i]._Regel!;
            Assert.Equal(regel.GetType(), terug.GetType());
            Assert.Equal(regel.GeefDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, out _), terug.GeefDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, out _), 6);
            Assert.Equal(regel.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde, terug.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde, 6);
        }

        var kostenpost = (BKostenpost)origineel._Stu[2]._Regel!;
        var kostenpostTerug = (BKostenpost)gelezen._Stu[2]._Regel!;
        Assert.Equal(kostenpost._EnhPrs, kostenpostTerug._EnhPrs, 6);
        Assert.Equal(kostenpost._Middel._PrsMta, kostenpostTerug._Middel._PrsMta, 6);
        Assert.Equal(330.0, gelezen.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde, 6);
        Assert.Equal(20.0, gelezen.GeefXtoKst(EXto.Netto, EKst.Staart).Waarde, 6);
        Assert.Equal(350.0, gelezen.GeefXtoKst(EXto.Bruto, EKst.Totaal).Waarde, 6);
        Assert.Equal(5.0, gelezen._TotUur, 6);
    }

    /// <summary>
    /// Authorisation (BucAutorisatie, "Opslaan") on the SQL Server layer's AutorisatieDb, its context
    /// on SQLite in memory (no SQL Server here): a user taken out of a stored role leaves the store
    /// and the role keeps its report, also after "all reports in"; then the reports taken out
    /// ("remove all") leave it as well.
    /// </summary>
    [Fact]
    public void GebruikerEnRapportenUitEenOpgeslagenRolVerdwijnenUitDeDatabase()
    {
        using var verbinding = new SqliteConnection("Data Source=:memory:");
        var Context = SqlServerContextOpSqlite(verbinding, ct =>
        {
            ct.Rol.Add(new Rol { Id = 1, Appid = 1, Oms = "Calculatoren", Bdr = "J", Vw = "N", Stn = "N" });
            ct.User.AddRange(new User { Id = 1, Nme = "piet", Oms = "Piet" }, new User { Id = 2, Nme = "jan", Oms = "Jan" });
            ct.Usrrol.AddRange(new Usrrol { Usrid = 1, Rolid = 1 }, new Usrrol { Usrid = 2, Rolid = 1 });
            ct.Rapport.Add(new Rapport { Id = 1, Appid = 1, Nme = "Totalen", Pth = "", Hfdrpt = "" });
            ct.Rptrol.Add(new Rptrol { Rptid = 1, Rolid = 1 });
        });

        using var venster = new Form();
        var autorisatie = new BucAutorisatie(new UserControl { Parent = venster });
        autorisatie.ZetAutorisatieStatus(BucAutorisatie.EAutorisatieWeergave.Allen, BucAutorisatie.EAutorisatieFuncties.Functies);
        venster.Show();
        T Control<T>(string naam) where T : Control => (T)autorisatie.Controls.Find(naam, true).Single();
        using var gelezen = Context();

        autorisatie._UcTabControl.SelectedTab = Control<TabPage>("m_GebruikersTab");
        var inRol = Control<ListBox>("m_lbGebInRol");
        inRol.SelectedIndex = inRol.Items.Cast<BListboxItemGegevens>().ToList().FindIndex(g => g._Tekst == "Piet");
        Control<Button>("m_btnSelGebREen").PerformClick();
        Control<Button>("m_btnRolOpslaan").PerformClick();
        Assert.Equal(new[] { 2 }, gelezen.Usrrol.Select(ur => ur.Usrid).ToArray());
        Assert.Equal(new[] { 1 }, gelezen.Rptrol.Select(rr => rr.Rptid).ToArray());

        autorisatie._UcTabControl.SelectedTab = Control<TabPage>("m_RapportenTab");
        Control<Button>("m_btnSelRapLAll").PerformClick();
        Control<Button>("m_btnRolOpslaan").PerformClick();
        Assert.Equal(new[] { 1 }, gelezen.Rptrol.Select(rr => rr.Rptid).ToArray());
        Control<Button>("m_btnSelRapRAll").PerformClick();
        Control<Button>("m_btnRolOpslaan").PerformClick();
        Assert.Empty(gelezen.Rptrol);
    }

    /// <summary>
    /// Authorisation with its folder page, as the management view builds it: after a first "Rol
    /// opslaan" the next ones still store under this program (1): a folder taken out of the stored
    /// role and one put in, then a new role with a folder; opened again, the screen lists both roles and the
    /// stored role's one folder; the new role's folder is stored too.
    /// </summary>
    [Fact]
    public void RollenNaDeEersteOpslagStaanInHetHeropendeSchermMetHunMappen()
    {
        using var verbinding = new SqliteConnection("Data Source=:memory:");
        var Context = SqlServerContextOpSqlite(verbinding, ct =>
        {
            ct.Rol.Add(new Rol { Id = 1, Appid = 1, Oms = "Calculatoren", Bdr = "J", Vw = "N", Stn = "N" });
            ct.Map.AddRange(new Map { Mapid = 2, Prtid = 1, Nme = "Archief" }, new Map { Mapid = 3, Prtid = 1, Nme = "Kantoor" }, new Map { Mapid = 4, Prtid = 1, Nme = "Woningen" });
            ct.AutObjRol.AddRange(new AutObjRol { AppId = 1, RolId = 1, ObjId = 3, ObjType = "1" }, new AutObjRol { AppId = 1, RolId = 1, ObjId = 4, ObjType = "1" });
        });
        // Folder authorisation in use, so saving a role with folders asks nothing.
        IoC.Resolve<IApplicatie>().ObjectAutorisatieInGebruik = true;

        BucAutorisatie Openen(Form venster)
        {
            var autorisatie = new BucAutorisatie(new UserControl { Parent = venster });
            autorisatie.ZetAutorisatieStatus(BucAutorisatie.EAutorisatieWeergave.Allen, BucAutorisatie.EAutorisatieFuncties.Functies);
            var mappen = new TabPage("Mappen");
            mappen.Controls.Add(new TucAutorisatieMappen(autorisatie));
            autorisatie._UcTabControl.TabPages.Add(mappen);
            autorisatie._UcTabControl.SelectedTab = mappen;
            venster.Show();
            return autorisatie;
        }
        T Control<T>(BucAutorisatie autorisatie, string naam) where T : Control => (T)autorisatie.Controls.Find(naam, true).Single();

        using (var venster = new Form())
        {
            var autorisatie = Openen(venster);
            var mappen = Control<ListBox>(autorisatie, "m_lvMappen");
            mappen.SelectedIndex = 0;
            Control<Button>(autorisatie, "m_btnVerwijderen").PerformClick();
            Control<Button>(autorisatie, "m_btnRolOpslaan").PerformClick();

            mappen.SelectedIndex = 0;
            Control<Button>(autorisatie, "m_btnVerwijderen").PerformClick();
            // The folder dialog opens at the root with its first folder (Archief) chosen; OK takes it.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (_, _) =>
            {
                foreach (var dialoog in Application.OpenForms.OfType<BServerMapDlgMetIcon>().ToList())
                {
                    timer.Stop();
                    ((Button)dialoog.Controls.Find("m_btnOK", true).Single()).PerformClick();
                }
            };
            timer.Start();
            Control<Button>(autorisatie, "m_btnToevoegen").PerformClick();
            Control<Button>(autorisatie, "m_btnRolOpslaan").PerformClick();

            autorisatie._UcTabControl.SelectedIndex = 0;
            autorisatie._btnNieuw.PerformClick();
            Control<TextBox>(autorisatie, "m_txtRolnaam").Text = "Uitvoerders";
            autorisatie._UcTabControl.SelectedIndex = autorisatie._UcTabControl.TabPages.Count - 1;
            timer.Start();
            Control<Button>(autorisatie, "m_btnToevoegen").PerformClick();
            Control<Button>(autorisatie, "m_btnRolOpslaan").PerformClick();
        }
        // Each role keeps its folder (Archief, 2) under this program, the new role too.
        using (var ct = Context())
            Assert.Equal(new[] { 2, 2 }, ct.AutObjRol.Where(a => a.AppId == 1).Select(a => a.ObjId).ToArray());

        using (var venster = new Form())
        {
            var autorisatie = Openen(venster);
            Assert.Equal(new[] { "Calculatoren", "Uitvoerders" }, autorisatie._lbRollen.Items.Cast<BListboxItemGegevens>().Select(r => r._Tekst).ToArray());
            Assert.Equal(new[] { "Archief" }, Control<ListBox>(autorisatie, "m_lvMappen").Items.Cast<string>().ToArray());
        }
    }

    /// <summary>
    /// A user read from the store (the authorisation screen's list) and saved again unchanged stays
    /// the one stored user; it is not inserted a second time.
    /// </summary>
    [Fact]
    public void GelezenGebruikerOpnieuwOpgeslagenBlijftEenGebruiker()
    {
        using var verbinding = new SqliteConnection("Data Source=:memory:");
        var Context = SqlServerContextOpSqlite(verbinding, ct => ct.User.Add(new User { Id = 1, Nme = "piet", Oms = "Piet" }));
        var client = IoC.Resolve<IAutorisatieClient>();

        client.SchrijfUser(client.LeesUsers().Single());

        using var ct = Context();
        Assert.Equal(new[] { 1 }, ct.User.Select(u => u.Id).ToArray());
    }

    /// <summary>
    /// Saving the quote comparison (two new parts, quotes, lines and quote prices) where a later
    /// write fails rolls the whole save back: every item is new again with its own id, so the next
    /// save inserts it.
    /// </summary>
    [Theory]
    [InlineData("schrijfOnd")]
    [InlineData("schrijfOft")]
    [InlineData("schrijfOns")]
    [InlineData("schrijfOfs")]
    public void NaEenMisluktSchrijvenIsElkNieuwItemNogNieuw(string procedure)
    {
        var manager = new LanraVanManager(Path.Combine(Path.GetTempPath(), "TalviNixOfferte_" + Guid.NewGuid().ToString("N")));
        var services = TalviNix.UI.Program.RegistreerDiensten(new ServiceCollection(), manager, Array.Empty<string>());
        services.AddSingleton<ISqlHelper>(new SqlHelperDieWeigert(procedure));
        IoC.Init(services);
        var overzicht = IoC.Resolve<IOfferteOverzicht>();
        foreach (int id in new[] { -1, -2 })
        {
            overzicht._OnderdeelVzl.Toevoegen(new BOnderdeel(id, 1, "A" + id, "1", "Kozijn", "st", 1, "", 0, false, 0));
            overzicht._OfferteVzl.Toevoegen(new BOfferte(id, DateTime.Today, "Leverancier", "", id, 10));
            overzicht._OnderdeelSpecVzl.Toevoegen(new BOnderdeelSpec(id, id, "B", 1, 1, "st", 5, ' ', "Glas", 0, 0, 0, "", "", "", "", "", "", "", "", "", ""));
            overzicht._OfferteSpecVzl.Toevoegen(new BOfferteSpec(id, id, id, 5, true, false, ""));
        }

        Assert.ThrowsAny<Exception>(() => new OfferteVergelijkDbMSSQLServer().SchrijfOfferteOverzicht());

        Assert.All(overzicht._OnderdeelVzl, o => Assert.True(o._Nieuw && o._Ondid < 0));
        Assert.All(overzicht._OfferteVzl, o => Assert.True(o._MutatieStatus == BewaarItemMutatieStatus.Nieuw && o._Oftid < 0));
        Assert.All(overzicht._OnderdeelSpecVzl, o => Assert.True(o._MutatieStatus == BewaarItemMutatieStatus.Nieuw && o._Onsid < 0));
        Assert.All(overzicht._OfferteSpecVzl, o => Assert.True(o._MutatieStatus == BewaarItemMutatieStatus.Nieuw && o._Ofsid < 0));
    }

    /// <summary>
    /// Work on the server (here: clearing the currencies) runs ReadCommitted, not with the
    /// Serializable default of a transaction scope that locks what it reads.
    /// </summary>
    [Fact]
    public void WerkOpDeServerLooptReadCommitted()
    {
        var manager = new LanraVanManager(Path.Combine(Path.GetTempPath(), "TalviNixValuta_" + Guid.NewGuid().ToString("N")));
        var services = TalviNix.UI.Program.RegistreerDiensten(new ServiceCollection(), manager, Array.Empty<string>());
        var helper = new SqlHelperDieWeigert("");
        services.AddSingleton<ISqlHelper>(helper);
        IoC.Init(services);

        new ValutaMSSQLServer().WisValuta();

        Assert.Equal(System.Transactions.IsolationLevel.ReadCommitted, helper._Isolatie);
    }

    /// <summary>
    /// The server's procedures (no SQL Server here): each insert hands out the next id; the second
    /// call of the one procedure fails. The isolation level of the last call's transaction is kept.
    /// </summary>
    private sealed class SqlHelperDieWeigert(string procedure) : ISqlHelper
    {
        private int m_Id;
        private int m_Aanroepen;

        public System.Transactions.IsolationLevel? _Isolatie { get; private set; }

        public int UitvoerenNonQuery(SqlCommand sqlCommand)
        {
            _Isolatie = System.Transactions.Transaction.Current?.IsolationLevel;
            return sqlCommand.CommandText == procedure && ++m_Aanroepen == 2 ? throw new InvalidOperationException(procedure) : 1;
        }

        public T UitvoerenNonQuery<T>(SqlCommand command) => (T)(object)(UitvoerenNonQuery(command) + m_Id++);

        public (T, U) UitvoerenNonQuery<T, U>(SqlCommand command) => throw new NotSupportedException();

        public int UitvoerenScalar(SqlCommand sqlCommand) => throw new NotSupportedException();

        public SqlConnection MaakConnectie() => throw new NotSupportedException();
    }

    /// <summary>
    /// An estimate with no lines stored on the server yet (a new one) takes its ids from 1 on: the
    /// highest stored id is 0.
    /// </summary>
    [Fact]
    public void HoogsteIdVanEenBegrotingZonderOpgeslagenRegelsIsNul()
    {
        using var verbinding = new SqliteConnection("Data Source=:memory:");
        SqlServerContextOpSqlite(verbinding, _ => { });
        BBegroting begroting = BegrotingTests.MaakBegroting();

        Assert.Equal(0, new SqlMaxIdBepaler(new BegrotingMSSQLServer(begroting, 5, 1)).BepaalMaxId(begroting));
    }

    /// <summary>
    /// The SQL Server model's tables on SQLite in memory (no SQL Server here), filled by vullen, as
    /// the context of the program's services.
    /// </summary>
    private static Func<TalviNixContext> SqlServerContextOpSqlite(SqliteConnection verbinding, Action<TalviNixContext> vullen)
    {
        verbinding.Open();
        TalviNixContext Context() => new(new DbContextOptionsBuilder<TalviNixContext>().UseSqlite(verbinding).Options);
        using (var ct = Context())
        {
            // SQLite takes AUTOINCREMENT keys only as INTEGER and no (max).
            ct.Database.ExecuteSqlRaw(ct.Database.GenerateCreateScript().Replace(" int NOT NULL CONSTRAINT", " INTEGER NOT NULL CONSTRAINT").Replace("(max)", ""));
            vullen(ct);
            ct.SaveChanges();
        }
        var manager = new LanraVanManager(Path.Combine(Path.GetTempPath(), "TalviNixAutorisatie_" + Guid.NewGuid().ToString("N")));
        var services = TalviNix.UI.Program.RegistreerDiensten(new ServiceCollection(), manager, Array.Empty<string>());
        services.AddTransient(_ => Context());
        IoC.Init(services);
        return Context;
    }
}
