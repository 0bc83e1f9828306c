using TalviNix.Data.Kostenbestand;
using TalviNix.Data.Kostenbestand.Models;

namespace TalviNix.BL.BrinkKostenbestand;

/// <summary>
/// Hooks through which the business layer signs in to and reads the cost databases; the UI sets them
/// at start-up (TalviNix.UI.BAssembly.Init).
/// </summary>
public static class KostenbestandFuncties
{
    public static Func<bool>? LoginFunction { get; set; }

    public static Func<IKostenDbClient>? KostenDbClientFunction { get; set; }

    public static Func<Guid, BKostenBestand>? KostenBestandFunction { get; set; }

    public static Func<ICollection<BKostenBestand>>? BestandenLezenFunction { get; set; }
}
