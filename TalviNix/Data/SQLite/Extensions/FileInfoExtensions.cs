namespace TalviNix.Data.SQLite.Extensions;

using System.IO;

/// <summary>
/// Finds a free file name by adding a counter in brackets.
/// </summary>
internal static class FileInfoExtensions
{
    /// <summary>
    /// Zorgt ervoor dat het bestand een uniekte bestandsnaam krijgt. Dat doet het door te kijken of het opgegeven bestand al bestaat. 
    /// Zo ja, dan wordt er een (1) toegevoegd aan het bestand, indien dat nog ook al bestaat wordt (2) toegevoegd, etc...
    /// enz.
    /// </summary>
    public static FileInfo MakeNameUnique(this FileInfo fileInfo)
    {
        // A name that is still free is returned as the same object.
        if (!fileInfo.Exists)
        {
            return fileInfo;
        }

        var counter = 1;

        string newFullName;
        do
        {
            // Example: report.xlsx taken tries report(1).xlsx, then report(2).xlsx, and so on. The
            // check and the later create are separate, so another process can take the name in
            // between.
            newFullName = GenerateNewFileName(fileInfo, counter++);
        } while (File.Exists(newFullName));

        return new FileInfo(newFullName);
    }

    private static string GenerateNewFileName(FileInfo fileInfo, int counter)
    {
        var filenameWithoutExtension = Path.GetFileNameWithoutExtension(fileInfo.Name);
        // Without a directory part only the bare name is returned, so it is resolved against the
        // current directory.
        return string.IsNullOrEmpty(fileInfo.DirectoryName)
            ? $"{filenameWithoutExtension}({counter}){fileInfo.Extension}"
            : Path.Combine(fileInfo.DirectoryName, $"{filenameWithoutExtension}({counter}){fileInfo.Extension}");
    }
}
