using TalviNix.BL;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.MSSQL.Extensions;

/// <summary>
/// Class met extension methods op objecten van het type Fungroep.<br />
/// Deze extensions konden eigenlijk weg, omdat de EF om de Fungroep wordt gegenereerd.
/// Het is wel netter om dit soort logica in de partial class van deze generated class te onderhouden,
/// en niet te verstrooien met extension methods en andere code
/// </summary>
internal static class FungroepExtensions
{
    /// <summary>
    /// Functions are added only when the navigation collection is loaded; if it is null, the group
    /// is returned with no functions instead of failing.
    /// </summary>
    public static BFunctieGroep AsBFunctieGroep(this Fungroep fungroep)
    {
        BFunctieGroep result = new BFunctieGroep(fungroep.Id, fungroep.Cd, fungroep.Oms);
        if (fungroep.Functie != null)
            foreach (Functie m in fungroep.Functie)
            {
                result._Functies.Add(m.AsBFunctie());
            }

        return result;
    }
}
