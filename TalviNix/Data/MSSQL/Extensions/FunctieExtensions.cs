using TalviNix.BL;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.MSSQL.Extensions;

/// <summary>
/// Class met extension methods op objecten van het type Functie.<br />
/// Deze extensions konden eigenlijk weg, omdat de EF om de functie wordt gegenereerd.
/// Het is wel netter om dit soort logica in de partial class van deze generated class te onderhouden,
/// en niet te verstrooien met extension methods en andere code
/// </summary>
internal static class FunctieExtensions
{
    /// <summary>
    /// A missing group id becomes 0. The last constructor argument is always passed as 0 here,
    /// whatever the stored record holds.
    /// </summary>
    public static BFunctie AsBFunctie(this Functie functie)
    {
        BFunctie result = new BFunctie(functie.Id, functie.Cd, functie.Fungrpid.GetValueOrDefault(), functie.Oms,
            functie.Mdl, 0);

        return result;
    }
}
