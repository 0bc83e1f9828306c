/*
 * Five status values; the zero default is Afgebroken, not Onbepaald.
 */
namespace TalviNix.Data.Kostenbestand
{
    internal enum ELoginStatus
    {
        Afgebroken,
        Onbepaald,
        Fout,
        Waarschuwing,
        Geslaagd
    }
}
