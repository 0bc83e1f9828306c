/*
 * Writes a free dBase table with DbfTabel into a temp folder. The folder is then opened as a
 * FoxPro Brink database, and rows 0 and 2 are exported through NaarFoxProDbase to a new dbf, which
 * is read back through the same table layer. The source file must exist before Openen, tables are
 * made after it, and Sluiten comes before the folder is deleted.
 */
using System.IO;
using TalviNix.BL.Brink;
using TalviNix.Data.FoxPro;
using Xunit;

namespace TalviNix.Tests;

/// <summary>
/// The FoxPro table layer: a selection of a free dBase table exported to a new dBase table reads
/// back with the same rows.
/// </summary>
public class FoxProTests
{
    [Fact]
    public void GeselecteerdeRijenNaarDbaseLezenTerugMetDezelfdeWaarden()
    {
        string map = Path.Combine(Path.GetTempPath(), "foxprotest" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(map);
        try
        {
            // The fields are text of width 10, memo, numeric 10.2, numeric 5.0, logical and date;
            // each row's values follow this order.
            var bron = new DbfTabel(new[]
            {
                DbfVeld.Tekst("code", 10), DbfVeld.Memo("oms"), DbfVeld.Getal("prijs", 10, 2),
                DbfVeld.Getal("aantal", 5, 0), DbfVeld.Logisch("actief"), DbfVeld.Datum("datum")
            });
            // Row B2 sits in the middle, so a selection that skips it shows that only chosen rows
            // are exported.
            object[][] rijen =
            {
                new object[] { "A1", "Metselwerk, lang verhaal", 12.5m, 3m, true, new DateTime(2020, 1, 31) },
                new object[] { "B2", "Niet geselecteerd", 1m, 1m, false, new DateTime(2021, 2, 1) },
                new object[] { "C3", "Stukadoorswerk", 1234.56m, 40m, false, new DateTime(1999, 12, 31) },
            };
            foreach (object[] rij in rijen)
            {
                // RecordToevoegen returns the new record's index, which ZetWaarde then fills field
                // by field.
                int record = bron.RecordToevoegen();
                for (int veld = 0; veld < rij.Length; veld++)
                {
                    bron.ZetWaarde(record, veld, rij[veld]);
                }
            }

            bron.Schrijven(Path.Combine(map, "kosten.dbf"));

            var factory = new BrinkDatabaseFactoryFoxPro();
            // The cast gives access to Openen and Sluiten, which this test calls around its reads.
            var database = (IBrinkDatabaseFoxPro)factory.CreateBrinkDatabase(map, EnableJournalling: true);
            database.Openen();
            var kosten = new VrijeTabelFoxPro(new BrinkTabelFoxPro(database, "kosten", BrinkTabelFoxPro.c_ToegangLezen), "kosten");

            // The ranges are end-exclusive, so (0,1) plus (2,3) selects rows 0 and 2 and leaves
            // out B2.
            var selectie = new BSelectie(0, 1);
            selectie.Toevoegen(2, 3);
            // The arguments give the source columns, the new field names, their widths and their
            // decimals; Prijs at width 10 with 2 decimals holds 1234.56.
            var export = new NaarFoxProDbase(selectie, kosten, new[] { 0, 1, 2, 3, 4, 5 },
                new[] { "Code", "Oms", "Prijs", "Aantal", "Actief", "Datum" }, new double[] { 10, 30, 10, 5, 1, 8 }, new[] { 0, 0, 2, 0, 0, 0 });
            // Two rows are written, and the assert expects no errors counted.
            Assert.Equal(2, export.Opslaan(Path.Combine(map, "export.dbf")));
            Assert.Equal(0, export._AantalFout);

            var terug = new VrijeTabelFoxPro(new BrinkTabelFoxPro(database, "export", BrinkTabelFoxPro.c_ToegangLezen), "export");
            Assert.Equal(2, terug.AantalRijen());
            // The name given as "Code" reads back in upper case.
            Assert.Equal("CODE", terug.KolomNaam(0));
            for (int rij = 0; rij < 2; rij++)
            {
                // Export rows 0 and 1 come from source rows 0 and 2.
                object[] verwacht = rijen[rij * 2];
                Assert.Equal(verwacht[0], terug.VeldString(0, rij));
                Assert.Equal(verwacht[1], terug.VeldString(1, rij));
                // The decimal source values are converted to the double and int types that the
                // reader returns.
                Assert.Equal((double)(decimal)verwacht[2], terug.VeldDouble(2, rij, out _));
                Assert.Equal((int)(decimal)verwacht[3], terug.VeldInteger(3, rij, out _));
                Assert.Equal(verwacht[4], terug.VeldBoolean(4, rij));
                Assert.Equal(verwacht[5], terug.VeldDatum(5, rij, out _));
            }

            database.Sluiten();
        }
        finally
        {
            Directory.Delete(map, true);
        }
    }
}
