using System;
using System.IO;

namespace TalviNix.BL.Brink;

/// <summary>
/// Remembers a file name and tells whether the file is there. (Declared by the model area for the
/// estimate; the brink area owns this type.)
/// </summary>
public class BestandBestaat
{
    public string _Bestand { get; private set; } = string.Empty;

    /// <summary>
    /// Remembers the file; gecontroleerd, where given, is told whether the file is there (and for
    /// which file), as a window colours the name it shows.
    /// </summary>
    public BestandBestaat Initialize(string bestand, Action<bool, string>? gecontroleerd = null)
    {
        _Bestand = bestand ?? string.Empty;
        gecontroleerd?.Invoke(BestandAanwezig(), _Bestand);
        return this;
    }

    public bool BestandAanwezig() => !string.IsNullOrEmpty(_Bestand) && File.Exists(_Bestand);
}
