/*
 * Holds a folder record: its map id, a second id (_PrtId) and a name. Values are fixed at
 * construction, and the name passes through SubstringSafe with start 0 and length c_NmeLen.
 */
using TalviNix.BL.Brink.Extensions;

namespace TalviNix.Data.MSSQL;

internal class ServerMap
{
    /// <summary>
    /// Length limit passed to SubstringSafe for the name.
    /// </summary>
    public const int c_NmeLen = 80;

    private readonly int m_MapId;
    private readonly int m_PrtId;
    private readonly string m_Nme;

    public int _MapId
    {
        get { return m_MapId; }
    }

    public int _PrtId
    {
        get { return m_PrtId; }
    }

    public string _Nme
    {
        get { return m_Nme; }
    }

    public ServerMap(int mapId, int prtId, string nme)
    {
        m_MapId = mapId;
        m_PrtId = prtId;
        m_Nme = nme.SubstringSafe(0, c_NmeLen);
    }

}
