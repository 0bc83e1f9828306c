/*
 * Base contract that IBrinkDatabaseBegroting and IBrinkDatabaseLocal extend, adding Entity
 * Framework Core sets for MeetstaatModel with its variables and columns, Opmaak and
 * MeetstaatOpmaak to IBrinkDatabase.
 */
using TalviNix.Data.Interfaces;
using TalviNix.Data.SQLite.Models;
using Microsoft.EntityFrameworkCore;

namespace TalviNix.Data.SQLite.Interfaces;

public interface IBrinkDatabaseSQLite : IBrinkDatabase
{
    DbSet<MeetstaatModel> MeetstaatModellen { get; }

    DbSet<MeetstaatModelVariabele> MeetstaatModelVariabelen { get; }

    DbSet<MeetstaatModelKolom> MeetstaatModelKolommen { get; }

    DbSet<Opmaak> Opmaken { get; }

    DbSet<MeetstaatOpmaak> MeetstaatOpmaken { get; }
}
