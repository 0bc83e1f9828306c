/*
 * Builds a three-row sheet and applies selection criteria to it. First, both conditions must hold:
 * the description begins with "vloer" and the length is above 5. Then either condition is enough,
 * and the result is added to an existing selection of row 0 through a background job.
 */
using TalviNix.BL.Brink;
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
            // The first row goes in at position 0, and each later one after the row before it.
            rij = meetstaat.RijToevoegen(i == 0 ? 0 : rij);
            rijen[i] = rij;
            meetstaat.VeldString(omschrijving, rij, teksten[i]);
            meetstaat.VeldDouble(lengte, rij, lengtes[i]);
        }

        var criteria = new BSelectieCriteria(meetstaat);
        criteria._Condities.Add(new BSelectieConditie(omschrijving, BSelectieConditie.EOperator.BegintMet, "vloer", false, true));
        criteria._Condities.Add(new BSelectieConditie(lengte, BSelectieConditie.EOperator.Groter, "5", false, false));
        // "Vloer hal" fails on length 4 and "Wand hal" fails on the text, so only "Vloer keuken"
        // with 6 remains.
        Assert.Equal(new[] { rijen[2] }, criteria.Toepassen().GeefIndexen().ToArray());

        criteria._En = false;
        criteria._SelectieOud = new BSelectie(0, 1);
        criteria._BestaandeSelectie = BSelectieCriteria.EBestaandeSelectie.Toevoegen;
        var werk = new BSelectieCriteriaToepassen(criteria);
        // The job is run here, and its result is read from werk._Selectie.
        BAchtergrondwerkBureau.WerkUitvoeren(werk);
        // The sheet's totals row (lengths 22 together) is longer than 5 as well.
        Assert.Equal(new[] { 0, rijen[0], rijen[1], rijen[2], meetstaat.AantalRijen() - 1 }.Distinct().OrderBy(r => r), werk._Selectie!.GeefIndexen().OrderBy(r => r));
    }
}
