using System.IO;

namespace TalviNix.Data;

/// <summary>
/// Folders of the file-based store.
/// </summary>
public static class BrinkDirectory
{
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
