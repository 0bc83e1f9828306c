using TalviNix.BL;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.MSSQL.Extensions;

internal static class MapExtensions
{
    /// <summary>
    /// Maps a folder row to a ServerMap by id, parent id and name.
    /// </summary>
    public static ServerMap AsServerMap(this Map map)
    {
        return new ServerMap(map.Mapid, map.Prtid, map.Nme);
    }
}
