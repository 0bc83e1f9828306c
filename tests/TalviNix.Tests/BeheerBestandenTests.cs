using System.Reflection;
using Infragistics.Win.UltraWinListView;
using TalviNix.BL;
using TalviNix.Data.FoxPro;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Beheer;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma.Services;
using Xunit;

namespace TalviNix.Tests;

/// <summary>
/// The budget management view of the started program ("Beheer Begrotingen": BucBeheerBegrotingen
/// over the BegrotingenLijst that BucBeheerWeergave makes) acting on the files of the budgets folder.
/// </summary>
public class BeheerBestandenTests
{
    private readonly string m_Map = Path.Combine(Path.GetTempPath(), "TalviNixBeheer_" + Guid.NewGuid().ToString("N"));

    private string Begrotingen => Path.Combine(m_Map, "Begrotingen");

    /// <summary>
    /// A budget renamed in the list's edit box gets the new file name; a budget deleted from the
    /// list leaves the folder and does not come back at the next refresh.
    /// </summary>
    [Fact]
    public void BegrotingInDeLijstHernoemenEnVerwijderen()
    {
        using var servers = new StartupTests.Servers();
        using var programma = new StartupTests.Programma(m_Map);
        MaakBegroting("Woning");
        MaakBegroting("Schuur");
        var (beheer, lijst) = ToonBeheerBegrotingen();

        var woning = beheer._ListView.Items.Cast<UltraListViewItem>().Single(i => i.Text == "Woning");
        var wijzigen = typeof(BucBeheerBestanden).GetMethod("ListViewItemWijzigen", BindingFlags.Instance | BindingFlags.NonPublic)!;
        Assert.True((bool)wijzigen.Invoke(beheer, new object[] { "Woning 2024", woning })!);
        Assert.True(File.Exists(Path.Combine(Begrotingen, "Woning 2024.xtb")));
        Assert.False(File.Exists(Path.Combine(Begrotingen, "Woning.xtb")));

        lijst.Verversen();
        lijst.Verwijderen(lijst.ZoekIdent("Schuur"));
        Assert.False(File.Exists(Path.Combine(Begrotingen, "Schuur.xtb")));
        lijst.Verversen();
        Assert.Equal(new[] { "Woning 2024" }, Enumerable.Range(0, lijst.Aantal()).Select(lijst.Naam));
    }

    /// <summary>
    /// While the view shows the list in another order than the folder list, renaming a free
    /// budget reads its own status, not that of the opened budget at its view position.
    /// </summary>
    [Fact]
    public void HernoemenInEenAndersGeordendeLijstLeestDeEigenStatus()
    {
        using var servers = new StartupTests.Servers();
        using var programma = new StartupTests.Programma(m_Map);
        MaakBegroting("Aap");
        MaakBegroting("Zebra");
        var zebra = IoC.Resolve<IBegrotingFactory>().GeefBegrotingNoException(Path.Combine(Begrotingen, "Zebra.xtb"), false, out _)!;
        Assert.True(zebra.Inlezen(true));
        var (beheer, _) = ToonBeheerBegrotingen();
        var items = beheer._ListView.Items.Cast<UltraListViewItem>().Reverse().ToArray();
        beheer._ListView.Items.Clear();
        beheer._ListView.Items.AddRange(items);

        var wijzigen = typeof(BucBeheerBestanden).GetMethod("ListViewItemWijzigen", BindingFlags.Instance | BindingFlags.NonPublic)!;
        Assert.True((bool)wijzigen.Invoke(beheer, new object[] { "Aap 2", items.Single(i => i.Text == "Aap") })!);
        Assert.True(File.Exists(Path.Combine(Begrotingen, "Aap 2.xtb")));
        zebra.Sluiten();
    }

    /// <summary>
    /// A budget in the older format (.xtbf, written with the FoxPro layer) is listed beside the
    /// current ones, so that "Bestand Converteren" can be chosen for it; converting writes it as a
    /// free .xtb with its lines.
    /// </summary>
    [Fact]
    public void OudeBegrotingInDeLijstConverteren()
    {
        using var servers = new StartupTests.Servers();
        using var programma = new StartupTests.Programma(m_Map);
        MaakBegroting("Woning");
        MaakXtbf("Oudbouw");
        var (_, lijst) = ToonBeheerBegrotingen();

        int index = lijst.ZoekIdent("Oudbouw");
        Assert.Equal("XTBF", lijst.Gegeven("Type", index));
        var oud = Assert.IsType<BegrotingFoxPro>(lijst.GeefBegrotingDb(index));

        var nieuw = OpenBestandService.ConvertToDatabaseTypeDefault(oud, IoC.ResolveLogger<BeheerBestandenTests>())!;
        Assert.Equal(Path.Combine(Begrotingen, "Oudbouw.xtb"), nieuw.GeefLocatie());
        Assert.False(File.Exists(nieuw.GeefLocatie() + ".lock"));
        Assert.True(nieuw.Inlezen(true));
        Assert.Equal("Fundering", nieuw._Begroting!._Stu[1]._Regel!._Omschrijving);
    }

    /// <summary>
    /// A backup copy left behind by a program that stopped with its budget open (the budget's lock
    /// stays) is listed in "Reservekopie" and put back over its budget with Openen, after the
    /// user's Yes.
    /// </summary>
    [Fact]
    public void ReservekopieNaEenOnverwachtEindeTerugzetten()
    {
        using var servers = new StartupTests.Servers();
        using var programma = new StartupTests.Programma(m_Map);
        MaakBegroting("Woning");
        string bestand = Path.Combine(Begrotingen, "Woning.xtb");
        var db = IoC.Resolve<IBegrotingFactory>().GeefBegrotingNoException(bestand, false, out _)!;
        Assert.True(db.Inlezen(true));
        db._Begroting!.WijzigStringBgrRegel(true, 0, BBegrotingsRegel.EGegeven.Omschrijving, "Na de kopie", null, out _);
        db.MaakReservekopie(bestand);
        string kopie = Path.Combine(m_Map, "Reservekopieen", "Woning.xtb");
        var kopieDb = IoC.Resolve<IBrinkDatabaseFactoryProvider>().CreateBrinkDatabase(kopie, modusWrite: false, regardNonBrinkDatabaseAsOpen: true);
        for (var einde = DateTime.Now.AddSeconds(30); DateTime.Now < einde && kopieDb.KanOpenen(false) is not { KanOpenen: true, AlleenLezen: false }; Thread.Sleep(200)) { }
        string slot = File.ReadAllText(bestand + ".lock");
        db.Sluiten();
        File.WriteAllText(bestand + ".lock", slot); // the program stopped: its lock stays

        var weergave = new BucBeheerWeergave(BucTitel.EWeergaveStatus.Onzichtbaar);
        var reserve = weergave._Reserve;
        reserve._BestandenLijst = weergave.MaakBeheerReserveLijst();
        reserve.ToonBestanden();
        using var venster = new Form { Controls = { reserve } };
        reserve.Visible = true;
        venster.Show();
        reserve._ListView.SelectedItems.Add(reserve._ListView.Items.Cast<UltraListViewItem>().Single(i => i.Text == "Woning"));
        ((System.Windows.Forms.Timer)typeof(StartupTests.Programma).GetField("_dialogen", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(programma)).Stop();
        using var ja = new System.Windows.Forms.Timer { Interval = 50 };
        ja.Tick += (_, _) => Application.OpenForms.OfType<BYesAllNoCancelDlg>().ToList().ForEach(dlg => dlg.DialogResult = DialogResult.Yes);
        ja.Start();
        reserve.Openen();

        Assert.False(File.Exists(kopie));
        var teruggezet = IoC.Resolve<IBegrotingFactory>().GeefBegrotingNoException(bestand, true, out _)!;
        Assert.True(teruggezet.Inlezen(true));
        Assert.Equal("Na de kopie", teruggezet._Begroting!._Stu[0]._Regel!._Omschrijving);
    }

    /// <summary>The management view and its list of the budgets folder, as "Beheer Begrotingen" shows them.</summary>
    private static (BucBeheerBegrotingen, TalviNix.Data.BegrotingenLijst) ToonBeheerBegrotingen()
    {
        var weergave = new BucBeheerWeergave(BucTitel.EWeergaveStatus.Onzichtbaar);
        var beheer = weergave._Begroting;
        beheer._BestandenLijst = weergave.MaakBeheerBegrotingenLijst();
        beheer.ToonBestanden();
        return (beheer, weergave._BegrotingenLijst);
    }

    private void MaakBegroting(string naam)
    {
        var begroting = new BBegroting(naam, BBegroting.GeefStdBasisValuta(), new BegrotingMaxIdBepaler());
        begroting.MaakElement(0, true);
        var db = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.FileBased).MaakBegroting(begroting, Begrotingen);
        db.OpslaanAls(true);
        db.Sluiten();
    }

    /// <summary>A budget with a top element and the element "Fundering" in the older format.</summary>
    private void MaakXtbf(string naam)
    {
        var db = new BrinkDatabaseFoxPro(Path.Combine(Begrotingen, naam + BrinkDatabaseFoxPro.c_Extensie), false);
        db.Aanmaken();
        void Tabel(string tabelNaam, DbfVeld[] velden, params object[][] rijen)
        {
            var tabel = new DbfTabel(velden);
            foreach (object[] rij in rijen)
            {
                int record = tabel.RecordToevoegen();
                for (int veld = 0; veld < rij.Length; veld++)
                {
                    tabel.ZetWaarde(record, veld, rij[veld]);
                }
            }

            db.SchrijfTabel(tabelNaam, tabel);
        }

        Tabel(BegrotingFoxPro.c_Bgr, new[] { DbfVeld.Tekst("tpe", 3), DbfVeld.Tekst("vlt", 3), DbfVeld.Getal("bvaid", 5, 0) }, new object[] { "TRD", "EUR", 1m });
        Tabel(BegrotingFoxPro.c_Bva, new[] { DbfVeld.Tekst("vlt", 3), DbfVeld.Getal("koers", 10, 4), DbfVeld.Getal("bvaid", 5, 0) }, new object[] { "EUR", 1m, 1m });
        Tabel(BegrotingFoxPro.c_Stu, new[] { DbfVeld.Getal("rglnr", 6, 0), DbfVeld.Tekst("tpe", 3), DbfVeld.Getal("rglid", 6, 0), DbfVeld.Getal("prtid", 6, 0) },
            new object[] { 0m, "ELT", 1m, 0m }, new object[] { 1m, "ELT", 2m, 1m });
        Tabel(BegrotingFoxPro.c_Elt, new[] { DbfVeld.Getal("eltid", 6, 0), DbfVeld.Tekst("oms", 60) }, new object[] { 1m, naam }, new object[] { 2m, "Fundering" });
        db.Sluiten();
    }
}
