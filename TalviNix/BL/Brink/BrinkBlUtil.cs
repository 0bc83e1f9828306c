using System.IO;
using TalviNix.DependencyConfiguration;

namespace TalviNix.BL.Brink;

/// <summary>
/// Folder operations of the file-based store.
/// </summary>
public static class BrinkBlUtil
{
    /// <summary>
    /// Copies a folder with its files and subfolders to doel, which is made when missing. What
    /// cannot be copied is written to the log (ILogboek) and the copy goes on with the rest.
    /// </summary>
    public static void CopyDirectory(string bron, string doel)
    {
        try
        {
            Directory.CreateDirectory(doel);
            foreach (string bestand in Directory.GetFiles(bron))
            {
                try
                {
                    File.Copy(bestand, Path.Combine(doel, Path.GetFileName(bestand)), false);
                }
                catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
                {
                    IoC.Resolve<ILogboek>().Toevoegen(bestand, ex.Message);
                }
            }

            foreach (string map in Directory.GetDirectories(bron))
            {
                CopyDirectory(map, Path.Combine(doel, Path.GetFileName(map)));
            }
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            IoC.Resolve<ILogboek>().Toevoegen(bron, ex.Message);
        }
    }

    /// <summary>
    /// Moves a folder into doel when doel is an existing folder, else to the path doel. When the
    /// move fails, melding gets the reason.
    /// </summary>
    public static void MoveDirectory(string bron, string doel, ref string melding)
    {
        try
        {
            if (Directory.Exists(doel))
            {
                doel = Path.Combine(doel, Path.GetFileName(bron.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)));
            }

            Directory.Move(bron, doel);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or ArgumentException)
        {
            melding = ex.Message;
        }
    }
}
