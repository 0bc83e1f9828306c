using TalviNix.Business.Interfaces;

namespace TalviNix.Data.MSSQL.Extensions;

/// <summary>
/// The object type of an authorised object (autobjrol.objtype, one character) and the folder
/// context it stands for: the context's number written as one character.
/// </summary>
internal static class EMapContextExtensions
{
    private const string c_Tekens = "0123456789ABC";

    public static string AlsTekst(this EMapContext context)
    {
        return c_Tekens[(int)context].ToString();
    }

    /// <summary>
    /// Text that is no context's character gives <see cref="EMapContext.Onbekend"/>.
    /// </summary>
    public static EMapContext VanTekst(this string? tekst)
    {
        int index = string.IsNullOrEmpty(tekst) ? -1 : c_Tekens.IndexOf(char.ToUpperInvariant(tekst![0]));
        return index < 0 ? EMapContext.Onbekend : (EMapContext)index;
    }
}
