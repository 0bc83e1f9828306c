using TalviNix.Configuratie;
using Xunit;

namespace TalviNix.Tests;

public class ConfiguratieTests
{
    [Fact]
    public void GewijzigdeInstellingIsNaOpslaanEnHerladenTerug()
    {
        var gebruikersMap = Path.Combine(Path.GetTempPath(), "TalviNix.Tests", Guid.NewGuid().ToString("N"));
        try
        {
            var manager = new LanraVanManager(gebruikersMap);
            Assert.Equal("nl", manager.LanraVan.Language.Value);

            manager.LanraVan.Print.KopvoetBestand.SetValue("offerte", "User");
            manager.LanraVan.BackupInterval.SetValue(20, "User");
            manager.SlaGebruikersInstellingenOp();

            var herladen = new LanraVanManager(gebruikersMap);
            Assert.Equal("offerte", herladen.LanraVan.Print.KopvoetBestand.Value);
            Assert.Equal(20, herladen.LanraVan.BackupInterval.Value);
        }
        finally
        {
            if (Directory.Exists(gebruikersMap))
            {
                Directory.Delete(gebruikersMap, true);
            }
        }
    }
}
