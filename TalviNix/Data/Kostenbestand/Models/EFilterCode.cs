/*
 * Four code fields; Code, value zero, is the default choice.
 */
namespace TalviNix.Data.Kostenbestand.Models
{
    public enum EFilterCode
    {
        Code,
        Bestekcode,
        Altcode,
        Eancode,
    }
}
