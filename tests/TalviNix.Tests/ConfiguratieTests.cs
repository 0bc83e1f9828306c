/*
 * Tests the program's settings object (LanraVan, held by LanraVanManager) from three sides. A
 * user-level change is saved and then read back by a second manager on the same folder.
 * BInstellingen reads and writes the settings through section and key names. The SQL progress
 * window takes its bar position from a progress event. Each of the first two tests gives its
 * manager a new folder under the temp path, so no settings saved by an earlier run are read in.
 */
using TalviNix.BL.Brink;
using TalviNix.Configuratiebeheer;
using TalviNix.Configuratiebeheer.UI;
using TalviNix.Configuratie;
using TalviNix.Interfaces;
using Xunit;

namespace TalviNix.Tests;

public class ConfiguratieTests
{
    [Fact]
    public void GewijzigdeInstellingIsNaOpslaanEnHerladenTerug()
    {
        // A new GUID on each run keeps the folder empty, so the manager starts from its defaults,
        // such as the language "nl".
        var gebruikersMap = Path.Combine(Path.GetTempPath(), "TalviNix.Tests", Guid.NewGuid().ToString("N"));
        try
        {
            var manager = new LanraVanManager(gebruikersMap);
            Assert.Equal("nl", manager.LanraVan.Language.Value);

            manager.LanraVan.Print.KopvoetBestand.SetValue("offerte", "User");
            manager.LanraVan.BackupInterval.SetValue(20, "User");
            manager.SlaGebruikersInstellingenOp();

            // A second manager reads the same folder, so the asserts below pass only if the save
            // wrote both user-level values to disk.
            var herladen = new LanraVanManager(gebruikersMap);
            Assert.Equal("offerte", herladen.LanraVan.Print.KopvoetBestand.Value);
            Assert.Equal(20, herladen.LanraVan.BackupInterval.Value);
        }
        finally
        {
            // The recursive delete also removes whatever the save wrote inside the folder.
            if (Directory.Exists(gebruikersMap))
            {
                Directory.Delete(gebruikersMap, true);
            }
        }
    }

    [Fact]
    public void InstellingenDialoogSleutelsSchrijvenDeInstellingenVanHetProgramma()
    {
        var manager = new LanraVanManager(Path.Combine(Path.GetTempPath(), "TalviNix.Tests", Guid.NewGuid().ToString("N")));
        var instellingen = new BInstellingen(manager.LanraVan);
        Assert.Equal(string.Empty, instellingen.LeesString(-1, "Optie", "Taal"));
        Assert.True(instellingen.LeesBoolDef(-1, "meetstaat", "kopieerinternvraag", false));

        // Writing through BInstellingen must change the typed settings: the bool lands on
        // Functions.FntRegelBijBoven, and the int 1 becomes MicrosoftSqlServer, which LeesIntDef
        // then reads back as 1.
        instellingen.SchrijfBool(-1, "Optie", "FntRegelBijBoven", true);
        instellingen.SchrijfInt(-1, "Optie", "DatabaseType", 1);

        Assert.True(manager.LanraVan.Functions.FntRegelBijBoven.Value);
        Assert.Equal(BrinkDatabaseType.MicrosoftSqlServer, manager.LanraVan.DatabaseType.Value);
        Assert.Equal(1, instellingen.LeesIntDef(-1, "Optie", "DatabaseType", 0));
    }

    /// <summary>
    /// The SQL progress dialog shows a position past the bar's first maximum of 100 when the
    /// event raises the maximum.
    /// </summary>
    [Fact]
    public void SqlVoortgangBovenHetEersteMaximumWordtGetoond()
    {
        using var venster = new frmSqlProgress("TalviNix");
        // Position 150 is past the bar's first maximum of 100. The handler must therefore raise
        // Maximum to 200 before it sets Value, because a WinForms ProgressBar rejects a value
        // above its maximum.
        venster.HandleProgressEvent(this, new IxtavoProgressChangedEventArgs("Tabellen", 150, 200));

        Assert.Equal((150, 200, "Tabellen"), (venster.uProgressBar.Value, venster.uProgressBar.Maximum, venster.TaskMessage));
    }
}
