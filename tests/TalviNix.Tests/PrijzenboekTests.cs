using Infragistics.Win.UltraWinTree;
using TalviNix.BL;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Begroting;
using TalviNix.UI.Programma.Services;
using Xunit;

namespace TalviNix.Tests;

/// <summary>
/// The price book pane of an estimate window ("Zoekboom prijzen", BPrijzenDlg) in the started program.
/// </summary>
public class PrijzenboekTests
{
    private readonly string m_Map = Path.Combine(Path.GetTempPath(), "TalviNixPrijzenboek_" + Guid.NewGuid().ToString("N"));

    /// <summary>
    /// A book whose items lie under element 21, one of them under its sub-element 21.9: the pane's
    /// tree shows the element with its items and the sub-element with its item, and the item
    /// 21.10.01 selected in the tree is added after the active line of the estimate.
    /// </summary>
    [Fact]
    public void PrijzenboekToontDeElementenMetHunPostenEnVoegtEenPostToe()
    {
        using var servers = new StartupTests.Servers();
        using var programma = new StartupTests.Programma(m_Map);
        programma.Hoofdvenster.Form.Show();
        var factory = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.FileBased);
        var boek = BegrotingTests.MaakBegroting();
        boek.MaakElement(3, false);
        boek.MaakKostenpostRegel(4, true);
        string[] codes = { "21", "21.10.01", "22.30.01", "21.9", "21.90.01" };
        for (var i = 0; i < codes.Length; i++)
            boek.WijzigStringBgrRegel(true, i + 1, BBegrotingsRegel.EGegeven.CclCde, codes[i], null, out _);
        var boekDb = factory.MaakBegroting(boek, m_Map);
        boekDb.OpslaanAls(true);
        boekDb.Sluiten();
        var doelDb = factory.MaakBegroting(BegrotingTests.MaakBegroting(), Path.Combine(m_Map, "Begrotingen"));
        doelDb.OpslaanAls(true);
        doelDb.Sluiten();
        Assert.True(IoC.Resolve<IOpenBestandService>().OpenTradBegroting(doelDb.GeefLocatie(), false).geopend);
        var venster = programma.Hoofdvenster.Form.MdiChildren.OfType<BTradBegrChild>().Single();
        venster._BegrotingUi._Begroting.WijzigBgrRefPrz(string.Empty, boekDb.GeefLocatie());
        venster._ActieveGrid.BSetActiveCell(0, 1, false);

        venster.CmExtZkbPrijzenClick(true);

        var tree = (UltraTree)venster.Prijzenboek.Controls.Find("m_ultraTree", true).Single();
        static string Code(UltraTreeNode node) => ((BStructuurRegel)node.Tag)._Regel!._CclCde;
        var element = Assert.Single(tree.Nodes);
        Assert.Equal("21", Code(element));
        Assert.Equal(new[] { "21.10.01", "22.30.01", "21.9" }, element.Nodes.Select(Code));
        Assert.Equal("21.90.01", Code(Assert.Single(element.Nodes[2].Nodes)));

        element.Nodes[0].Selected = true;
        venster.Prijzenboek.cm_Toevoegen_Click(null, EventArgs.Empty);

        var regels = venster._BegrotingUi._Begroting._Stu;
        Assert.Equal(5, regels._Aantal);
        Assert.Equal("21.10.01", regels.LeesBegrotingsRegel(3)._Regel!._CclCde);
    }

    /// <summary>
    /// The books an estimate names in its general data (price, element and supplier price book)
    /// are its books again when its saved file is opened: the price book pane opens the named book
    /// without asking for one.
    /// </summary>
    [Fact]
    public void BoekenUitDeAlgemeneGegevensGeldenNaHetOpenen()
    {
        using var servers = new StartupTests.Servers();
        using var programma = new StartupTests.Programma(m_Map);
        programma.Hoofdvenster.Form.Show();
        var factory = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.FileBased);
        var boekDb = factory.MaakBegroting(BegrotingTests.MaakBegroting(), m_Map);
        boekDb.OpslaanAls(true);
        boekDb.Sluiten();
        string boek = boekDb.GeefLocatie();
        var begroting = BegrotingTests.MaakBegroting();
        begroting.WijzigBgrRefElt(boek);
        begroting.WijzigBgrRefPrz(string.Empty, boek);
        begroting.WijzigBgrRefLevPrz(boek);
        var doelDb = factory.MaakBegroting(begroting, Path.Combine(m_Map, "Begrotingen"));
        doelDb.OpslaanAls(true);
        doelDb.Sluiten();

        Assert.True(IoC.Resolve<IOpenBestandService>().OpenTradBegroting(doelDb.GeefLocatie(), false).geopend);
        var venster = programma.Hoofdvenster.Form.MdiChildren.OfType<BTradBegrChild>().Single();
        var geopend = venster._BegrotingUi._Begroting;
        Assert.Equal((boek, boek, boek), (geopend._PrijzenBoekNaam, geopend._ElementenBoekNaam, geopend._LevPrijzenBoekNaam));
        venster.CmExtZkbPrijzenClick(true);
        Assert.True(venster.Prijzenboek.HeeftRefBegroting(boek));
        Assert.Empty(programma.Meldingen);
    }
}
