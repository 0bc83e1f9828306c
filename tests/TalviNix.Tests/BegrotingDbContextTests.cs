/*
 * Checks that a new SQLite estimate file gets its schema by migration and keeps an estimate with
 * one resource and one cost line. The data is read back three ways: through a second context,
 * through the entity model, and by raw SQL on the file. A second test checks that a
 * measurement-sheet model keeps what is added to its lists. Open builds a new context for a path,
 * and each using block disposes its context before the next one reads the file.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using TalviNix.Data.SQLite;
using TalviNix.Data.SQLite.Models;
using Xunit;

namespace TalviNix.Tests;

public class BegrotingDbContextTests
{
    [Fact]
    public void NieuwBegrotingsbestandKrijgtZijnSchemaEnBewaartEenKostenpost()
    {
        // A unique name in the temp folder keeps runs apart, and the finally block deletes the
        // file whatever the outcome.
        var bestand = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xtb");
        try
        {
            using (var context = Open(bestand))
            {
                // Migrate builds the tables in the empty file; the second context then asserts
                // that no migration is left pending.
                context.Database.Migrate();
                var begroting = new Begroting { Naam = "Test", Datum = "2024-01-01", Gebruiker = "test" };
                context.Begrotingen.Add(begroting);
                // The estimate is saved on its own first, so that begroting.BegrotingId holds its
                // stored key before the resource and the line refer to it.
                context.SaveChanges();
                context.Middelen.Add(new Middel { BegrotingId = begroting.BegrotingId, MiddelId = 1, MiddelCode = "M1", KortingGroepscode = "", UurloonCode = "U1", UnetoTaakcode = "", WijzigDatum = DateTime.Today });
                // The line goes into the BegrotingsRegels set but is a Kostenpost, and BtwArbeid
                // is left unset; both points are checked after the reload.
                context.BegrotingsRegels.Add(new Kostenpost { BegrotingId = begroting.BegrotingId, Id = 1, Regelnummer = 1, MiddelId = 1, Hoeveelheid = 2.5m, DoorrekenIndicatie = "J", VerzamelpostId = "A" });
                context.SaveChanges();
            }

            // A fresh context reads from the file rather than from the first context's tracked
            // objects.
            using (var context = Open(bestand))
            {
                Assert.Empty(context.Database.GetPendingMigrations());
                // Include loads the lines, each Single demands exactly one estimate and one line,
                // and IsType shows the row comes back as a Kostenpost.
                var regel = Assert.IsType<Kostenpost>(context.Begrotingen.Include(b => b.BegrotingsRegels).Single().BegrotingsRegels.Single());
                Assert.Equal(2.5m, regel.Hoeveelheid);
                Assert.Equal("", regel.BtwArbeid);
            }

            // The line's own columns are in the Kostenposten table of the file.
            using var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = bestand }.ToString());
            connection.Open();
            using var command = connection.CreateCommand();
            command.CommandText = "SELECT MiddelId FROM Kostenposten WHERE Id = 1";
            // SQLite returns INTEGER columns as long, which is why 1L is expected rather than 1.
            Assert.Equal(1L, command.ExecuteScalar());
        }
        finally
        {
            // The using-declared connection and command belong to the try block, so they are
            // disposed before this delete runs.
            File.Delete(bestand);
        }
    }

    /// <summary>
    /// A new measurement-sheet model (made with new, without a loader, as the save of an estimate's
    /// models makes one) keeps what is added to its lists when they are read again.
    /// </summary>
    [Fact]
    public void NieuwMeetstaatModelHoudtZijnOpmakenEnKolommen()
    {
        var model = new MeetstaatModel();
        model.MeetstaatOpmaken.Add(new MeetstaatOpmaak { Naam = "Standaard" });
        model.MeetstaatModelKolommen.Add(new MeetstaatModelKolom { Naam = "Lengte" });
        Assert.Equal("Standaard", Assert.Single(model.MeetstaatOpmaken).Naam);
        Assert.Equal("Lengte", Assert.Single(model.MeetstaatModelKolommen).Naam);
    }

    /// <summary>
    /// Every call returns a new context on the same file path, and the caller owns its disposal.
    /// </summary>
    private static BegrotingDbContext Open(string bestand) =>
        new(new DbContextOptionsBuilder<BegrotingDbContext>()
            .UseSqlite(new SqliteConnectionStringBuilder { DataSource = bestand }.ToString()).Options);
}
