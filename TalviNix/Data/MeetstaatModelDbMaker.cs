/*
 * Creates the meetstaat model store through a factory looked up by database type. The overloads
 * chain downward: no argument uses the configured default type, and a type alone adds that type's
 * general database and a new AlgemeneDocIdBepaler.
 */
using TalviNix.Configuratie;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;

namespace TalviNix.Data;

/// <summary>
/// Maakt de opslag van meetstaatmodellen met de factory die bij het databasetype geregistreerd is.
/// </summary>
public class MeetstaatModelDbMaker : IMeetstaatModelDbMaker
{
    public IMeetstaatModelDb MaakMeetstaatModelDb() => MaakMeetstaatModelDb(ConfiguratieHelper.DefaultDatabaseType);

    public IMeetstaatModelDb MaakMeetstaatModelDb(BrinkDatabaseType databaseType)
    {
        // A new AlgemeneDocIdBepaler is made on every call, so stores built here never share one.
        return MaakMeetstaatModelDb(AlgemeneDatabase.Geef(databaseType), new AlgemeneDocIdBepaler(), databaseType);
    }

    public IMeetstaatModelDb MaakMeetstaatModelDb(IBrinkDatabase database, IDocIdBepaler docIdBepaler, BrinkDatabaseType databaseType)
    {
        return IoC.Resolve<IMeetstaatModelDbFactory>(databaseType).MaakMeetstaatModelDb(database, docIdBepaler, databaseType);
    }
}
