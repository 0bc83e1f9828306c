using System.IO;

namespace TalviNix.BL.Brink;

/// <summary>
/// Remembers a file name and tells whether the file is there. (Declared by the model area for the
/// estimate; the brink area owns this type.)
/// </summary>
public class BestandBestaat
{
    public string _Bestand { get; private set; } = string.Empty;

    public BestandBestaat Initialize(string bestand, string? map = null)
    {
        _Bestand = string.IsNullOrEmpty(map) || Path.IsPathRooted(bestand ?? string.Empty) ? bestand ?? string.Empty : Path.Combine(map, bestand ?? string.Empty);
        return this;
    }

    public bool BestandAanwezig() => !string.IsNullOrEmpty(_Bestand) && File.Exists(_Bestand);
}
