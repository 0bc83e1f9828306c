/*
 * Builds a two-row measurement sheet and runs three column edits in order on it: replace all,
 * formula and copy column. Each edit reads its parameters from the dialog settings in LanraVan, so
 * those are set just before each call. IoC is initialised with the settings and BAfronden first.
 * The edits share the sheet, so the copy's expected text includes the earlier replacement.
 */
using Microsoft.Extensions.DependencyInjection;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using Xunit;

namespace TalviNix.Tests;

public class KolomBewerkenTests
{
    /// <summary>
    /// The column edits of a grid (Bewerken, kolom) on a measurement sheet, set as their dialogs
    /// store it: replace all in a text column, the calculator formula over a number column, a
    /// column copied after the text of another.
    /// </summary>
    [Fact]
    public void KolomBewerkingenWerkenDeMeetstaatBij()
    {
        // A fresh temp settings folder means every setting not set here keeps its default.
        var manager = new LanraVanManager(Path.Combine(Path.GetTempPath(), "TalviNixKlm_" + Guid.NewGuid().ToString("N")));
        var services = new ServiceCollection().AddLogging();
        services.AddSingleton(manager.LanraVan);
        services.AddSingleton<IBAfronden, BAfronden>();
        IoC.Init(services);
        ILanraVan lanraVan = manager.LanraVan;

        var model = new BMeetstaatModel(1, "Wanden", "Wanden", string.Empty, string.Empty, 0, string.Empty, "2024-01-01 00:00:00");
        model.KolomToevoegen(new BMeetstaatTekstKolom("Omschrijving"));
        model.KolomToevoegen(new BMeetstaatTekstKolom("Plaats"));
        model.KolomToevoegen(new BMeetstaatGetalKolom("Lengte"));
        var meetstaat = new BMeetstaat(model, true);
        int omschrijving = meetstaat.KolomIndex("Omschrijving");
        int plaats = meetstaat.KolomIndex("Plaats");
        int lengte = meetstaat.KolomIndex("Lengte");
        int rij1 = meetstaat.RijToevoegen(0);
        meetstaat.VeldString(omschrijving, rij1, "wand hal");
        meetstaat.VeldString(plaats, rij1, "begane grond");
        meetstaat.VeldDouble(lengte, rij1, 3);
        // The new row is placed relative to rij1, and RijToevoegen returns its index.
        int rij2 = meetstaat.RijToevoegen(rij1);
        meetstaat.VeldString(omschrijving, rij2, "wand keuken");
        meetstaat.VeldDouble(lengte, rij2, 4.5);
        // The end is exclusive, so the selection covers rij1 and rij2.
        var rijen = new BSelectie(rij1, rij2 + 1);
        int[] kolommen = { omschrijving, plaats, lengte };

        var replace = lanraVan.Dialog.Replace;
        replace.SearchText.SetValue("wand", "User");
        replace.ReplaceText.SetValue("muur", "User");
        replace.ColumnIndex.SetValue(omschrijving, "User");
        replace.ReplaceAll.SetValue(true, "User");
        replace.SearchAllRows.SetValue(true, "User");
        var vervangen = new BKlmVervangen(meetstaat, rij1, 0, kolommen, new int[3, 2], null);
        vervangen.Uitvoeren();
        // "wand" is found once in each row's description, which gives two replacements.
        Assert.Equal(2, vervangen._AantalVervangen);
        Assert.Equal(new[] { "muur hal", "muur keuken" }, new[] { meetstaat.VeldString(omschrijving, rij1), meetstaat.VeldString(omschrijving, rij2) });

        lanraVan.Dialog.KlmFormuleVeld.SetValue(lengte, "User");
        lanraVan.Dialog.Calculator.FormuleText.SetValue("2W+1", "User");
        BBewerk.KlmFormule(meetstaat, rijen);
        // W takes the column's own value: 2×3+1 = 7 and 2×4.5+1 = 10.
        Assert.Equal(new[] { 7.0, 10.0 }, new[] { meetstaat.VeldDouble(lengte, rij1, out _), meetstaat.VeldDouble(lengte, rij2, out _) });

        lanraVan.Dialog.CopyColumnDialog.FromColumnIndex.SetValue(plaats, "User");
        lanraVan.Dialog.CopyColumnDialog.ToColumnIndex.SetValue(omschrijving, "User");
        // With ReplaceAction 2, the source text is appended to the target without a separator:
        // "muur hal" plus "begane grond".
        lanraVan.Dialog.CopyColumnDialog.ReplaceAction.SetValue(2, "User");
        // Only rij1 is selected, so one row is changed.
        var kopie = BBewerk.KlmKopieren(meetstaat, new BSelectie(rij1, rij1 + 1));
        Assert.Equal("muur halbegane grond", meetstaat.VeldString(omschrijving, rij1));
        Assert.Equal(1, kopie._AantalRijen);
    }
}
