using System.Linq;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Business.Interfaces;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.MSSQL.Extensions;

/// <summary>
/// Class met extension methods op objecten van het type BRol.
/// Deze extensions konden eigenlijk weg, omdat de EF om de BRol wordt gegenereerd.
/// Het is wel netter om dit soort logica in de partial class van deze generated class te onderhouden, en niet te verstrooien met extension methods en andere code
/// </summary>
internal static class BRolExtensions
{
    private const string c_Ja = "J";
    private const string c_Nee = "N";

    /// <summary>
    /// appId is not on BRol, so the caller supplies it; it is set on the role and on every
    /// authorisation-object link.
    /// </summary>
    public static Rol AsRol(this BRol brol, int appId)
    {
        return new Rol()
        {
            Oms = brol._Omschrijving,
            Bdr = brol._Bedrag? c_Ja : c_Nee,
            Vw = brol._View? c_Ja : c_Nee,
            Stn = brol._Standaard? c_Ja : c_Nee,
            Appid = appId,
            Usrrol = brol._GebruikerIds.Where(a => a._MutatieStatus == BewaarItemMutatieStatus.Origineel)
                .Select(g => new Usrrol()
                {
                    Rolid = g._RolId,
                    Usrid = g._GebruikerId
                })
                .ToList(),
            Funrol = brol._FunctieIds.Where(b => b._MutatieStatus == BewaarItemMutatieStatus.Origineel)
                .Select(g => new Funrol()
                {
                    Rolid = g._RolId,
                    Funid = g._FunctieId
                })
                .ToList(),
            Rptrol = brol._RapportIds.Where(c => c._MutatieStatus == BewaarItemMutatieStatus.Origineel)
                .Select(g => new Rptrol()
                {
                    Rolid = g._RolId,
                    Rptid = g._RapportId
                })
                .ToList(),
            AutObjRol = brol._AutObjVzl.Where(e => e._MutatieStatus == BewaarItemMutatieStatus.Origineel)
                .Select(g =>
                    new AutObjRol()
                    {
                        AppId = appId,//niet echt thread save, maar verder worden geen AutObjRollen verwijderd...
                        RolId = g._RolId,
                        ObjId = g._AutObjId,
                        ObjType = g._ObjType.AlsTekst()
                    })
                .ToList(),
        };
    }
}
