/*
 * Two tests of selection criteria. The first fills a measurement sheet with three rows of a text
 * column and a number column. It applies conditions joined by "and" directly, then joined by "or"
 * and added to an existing selection through the background work runner. The second writes a saved
 * selection file into the standard files folder that the program's settings point to. It picks
 * that file in the trade selection dialog by double-clicking, as a user would, and checks the
 * criteria the dialog finishes with.
 */
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Extensions.DependencyInjection;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Bewerkingen;
using Xunit;

namespace TalviNix.Tests;

public class SelectieTests
{
    [Fact]
    public void SelectieCriteriaKiezenRegelsEnVoegenZeBijDeBestaandeSelectie()
    {
        var model = new BMeetstaatModel(1, "Vloeren", "Vloeroppervlak", string.Empty, string.Empty, 0, string.Empty, "2024-01-01 00:00:00");
        model.KolomToevoegen(new BMeetstaatTekstKolom("Omschrijving"));
        model.KolomToevoegen(new BMeetstaatGetalKolom("Lengte"));
        var meetstaat = new BMeetstaat(model, true);
        int omschrijving = meetstaat.KolomIndex("Omschrijving");
        int lengte = meetstaat.KolomIndex("Lengte");
        string[] teksten = { "Vloer hal", "Wand hal", "Vloer keuken" };
        double[] lengtes = { 4, 12, 6 };
        int rij = 0;
        var rijen = new int[3];
        for (int i = 0; i < 3; i++)
        {
            // The first row is added at 0 and each later one at the index the previous call
            // returned; rijen keeps the returned indexes for the asserts.
            rij = meetstaat.RijToevoegen(i == 0 ? 0 : rij);
            rijen[i] = rij;
            meetstaat.VeldString(omschrijving, rij, teksten[i]);
            meetstaat.VeldDouble(lengte, rij, lengtes[i]);
        }

        var criteria = new BSelectieCriteria(meetstaat);
        criteria._Condities.Add(new BSelectieConditie(omschrijving, BSelectieConditie.EOperator.BegintMet, "vloer", false, true));
        criteria._Condities.Add(new BSelectieConditie(lengte, BSelectieConditie.EOperator.Groter, "5", false, false));
        // Under "and" only "Vloer keuken" both begins with the text and has a length above 5, so
        // its row alone is selected.
        Assert.Equal(new[] { rijen[2] }, criteria.Toepassen().GeefIndexen().ToArray());

        // Under "or" each of the three rows meets at least one condition, and Toevoegen keeps the
        // rows of the old selection; Distinct drops an index that appears twice in the expected
        // list.
        criteria._En = false;
        criteria._SelectieOud = new BSelectie(0, 1);
        criteria._BestaandeSelectie = BSelectieCriteria.EBestaandeSelectie.Toevoegen;
        var werk = new BSelectieCriteriaToepassen(criteria);
        BAchtergrondwerkBureau.WerkUitvoeren(werk);
        // The sheet's totals row (lengths 22 together) is longer than 5 as well.
        Assert.Equal(new[] { 0, rijen[0], rijen[1], rijen[2], meetstaat.AantalRijen() - 1 }.Distinct().OrderBy(r => r), werk._Selectie!.GeefIndexen().OrderBy(r => r));
    }

    /// <summary>
    /// A saved selection of the estimate, picked from the wizard's list of saved selections: the
    /// finished criteria hold its condition and "or" as well as its two trade options.
    /// </summary>
    [Fact]
    public void EenBewaardeTradeSelectieGeeftHaarVoorwaardenEnOpties()
    {
        var manager = new LanraVanManager(Path.Combine(Path.GetTempPath(), "TalviNixSel_" + Guid.NewGuid().ToString("N")));
        string map = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "TalviNixSel_" + Guid.NewGuid().ToString("N"))).FullName;
        // The saved selection file below must lie in the folder this setting names, while the
        // settings themselves stay in a separate temporary folder.
        manager.LanraVan.Location.LocationStandaardbestanden.SetValue(map, "User");
        IoC.Init(TalviNix.UI.Program.RegistreerDiensten(new ServiceCollection(), manager, Array.Empty<string>()));
        var tabel = new BBegrotingTabel(new BBegroting("Test", BBegroting.GeefStdBasisValuta(), new BegrotingMaxIdBepaler()), EViewKey.Alles);
        int omschrijving = (int)BBegrotingsRegel.EGegeven.Omschrijving;
        File.WriteAllText(Path.Combine(map, "Wanden.sel"), "<Selectie><En>false</En><BestaandeSelectie>Opheffen</BestaandeSelectie>"
            + $"<Conditie>{tabel.KolomNaam(omschrijving)}|{(int)BSelectieConditie.EOperator.BegintMet}|0|1|wand</Conditie><InclNiv>true</InclNiv><InclOnderb>false</InclOnderb></Selectie>");

        using var wizard = new Wizard(tabel);
        wizard.Lijst.SelectedItem = "Wanden";
        // OnDoubleClick is protected, so reflection raises the list's double-click on the chosen
        // entry as a user's double-click would.
        typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(wizard.Lijst, new object[] { EventArgs.Empty });
        var criteria = (BTradSelectieCriteria)wizard.Voltooien();

        var conditie = Assert.Single(criteria._Condities);
        Assert.Equal((omschrijving, "wand"), (conditie._KolomNr, conditie._Waarde));
        Assert.False(criteria._En);
        Assert.True(criteria._InclNiveau);
        Assert.False(criteria._InclOnderbouwing);
    }

    /// <summary>
    /// Exposes the dialog's protected list of saved selections and its finishing step to the test.
    /// </summary>
    private sealed class Wizard(BBegrotingTabel tabel) : TradSelectieDlg(tabel)
    {
        public ListBox Lijst => m_lbxBeheerBestand;

        public BSelectieCriteria Voltooien()
        {
            DoeVoltooien();
            return _SelectieCriteria;
        }
    }
}
