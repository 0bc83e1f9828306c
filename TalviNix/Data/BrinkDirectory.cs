using System.IO;
using TalviNix.Business.Interfaces;

namespace TalviNix.Data;

/// <summary>
/// Folders of the file-based store.
/// </summary>
public static class BrinkDirectory
{
    /// <summary>
    /// The title of the folders of a context, as messages about a folder name it (the folder kinds
    /// of the settings' locations); other contexts by their own name.
    /// </summary>
    public static string MapContextAlsTitel(EMapContext mapContext) => mapContext switch
    {
        EMapContext.Begroting => "Begrotingen",
        EMapContext.Referentie => "Referentiebegrotingen",
        EMapContext.ReferentieKostenbestanden => "Referentiekostenbestanden",
        EMapContext.Basis => "Basisbegrotingen",
        EMapContext.Kopie => "Kopieën",
        EMapContext.Backup => "Reservekopieën",
        EMapContext.Project => "Projecten",
        EMapContext.WRK => "Werkbestanden",
        EMapContext.STA => "Standaardbestanden",
        _ => mapContext.ToString(),
    };

    /// <summary>
    /// The subfolders of a folder, by name, with their full path or their name only.
    /// </summary>
    public static List<string> GetSubFolders(string parentMap, bool volledigPad)
    {
        return Directory.GetDirectories(parentMap)
            .Select(map => volledigPad ? map : Path.GetFileName(map))
            .OrderBy(map => map, StringComparer.CurrentCultureIgnoreCase)
            .ToList();
    }
}
