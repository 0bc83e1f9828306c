/*
 * Builds a BRol from a Rol row. The three J-flag columns become booleans. The user, function,
 * report and authorization child rows are each mapped by their own extension and added to the
 * role's lists; authorization rows are first limited to application 1.
 */
using System.Linq;
using TalviNix.BL;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.MSSQL.Extensions;

internal static class RolExtensions
{
    private const char JaChar = 'J';

    private const int AppId = 1;

    public static BRol AsBRol(this Rol rol)
    {
        int num = rol.Id;
        int appId = rol.Appid;
        string oms = rol.Oms;
        string text = rol.Bdr;
        // A flag is true only for a non-empty string whose first character is an uppercase J: "Ja"
        // gives true, while "j", "" and null give false.
        bool bdr = text is { Length: > 0 } && text[0] == JaChar;
        text = rol.Vw;
        bool vw = text is { Length: > 0 } && text[0] == JaChar;
        text = rol.Stn;
        bool stn = text is { Length: > 0 } && text[0] == JaChar;
        BRol bRol = new BRol(num, appId, oms, bdr, vw, stn);
        // Each child collection may be null, and that list is then left as BRol's constructor made
        // it.
        if (rol.Usrrol != null)
        {
            bRol._GebruikerIds.Toevoegen(rol.Usrrol.Select((Usrrol usrrol) => usrrol.AsBGebruikerRol()).ToList());
        }
        if (rol.Funrol != null)
        {
            bRol._FunctieIds.Toevoegen(rol.Funrol.Select((Funrol funrol) => funrol.AsBFunctieRol()).ToList());
        }
        if (rol.Rptrol != null)
        {
            bRol._RapportIds.Toevoegen(rol.Rptrol.Select((Rptrol rptrol) => rptrol.AsRapportRol()).ToList());
        }
        if (rol.AutObjRol != null)
        {
            // Rows with any AppId other than 1 are dropped before mapping.
            bRol._AutObjVzl.Toevoegen(rol.AutObjRol.Where((AutObjRol a) => a.AppId == AppId).Select((AutObjRol autObjRol) => autObjRol.AsBAutObjRol()).ToList());
        }
        return bRol;
    }
}
