/*
 * Query option enums. EOpmaakType and EQueryType start at 1, so their zero default matches no
 * member; BLeesQuery sets explicit defaults.
 */
using TalviNix.Interfaces;

namespace TalviNix.Data.Kostenbestand.Models
{
    public enum EStandaardFilter
    {
        Alle,
        Onderbouwd,
        NietOnderbouwd,
        Gekoppeld,
        NietGekoppeld,
        LosseItems
    }

    public enum EOpmaakType
    {
        Bouw = 1,
        Gww = 2,
        Codes = 3,
        Alles = 4,
    }

    public enum EQueryType
    {
        Onderhoud = 1,
        Gekoppeld = 2,
        NietGekoppeld = 3
    }
}
