// Stand-in for Infragistics (Infragistics.Win.AppStyling): written from the program's callers, not the vendor's code.
namespace Infragistics.Win.AppStyling;

/// <summary>
/// Loads an application style library. The stand-in controls draw in the plain Windows Forms
/// look, so a loaded library is kept (its file and content) but not applied.
/// </summary>
public static class StyleManager
{
    public static string LibraryPath { get; private set; }
    public static byte[] Library { get; private set; }
    public static bool IsLoaded => Library != null;

    public static event EventHandler StyleChanged;

    public static void Load(string fileName)
    {
        Library = File.ReadAllBytes(fileName);
        LibraryPath = fileName;
        StyleChanged?.Invoke(null, EventArgs.Empty);
    }

    public static void Load(Stream stream)
    {
        using var copy = new MemoryStream();
        stream.CopyTo(copy);
        Library = copy.ToArray();
        LibraryPath = null;
        StyleChanged?.Invoke(null, EventArgs.Empty);
    }

    public static void Reset()
    {
        Library = null;
        LibraryPath = null;
        StyleChanged?.Invoke(null, EventArgs.Empty);
    }
}
