// Stand-in for Infragistics (Infragistics.Shared): written from the program's callers, not the vendor's code.
namespace Infragistics.Shared;

/// <summary>
/// Holds the texts a program puts over a library's built-in texts, by resource name. The stand-in
/// controls ask it for the few texts they show themselves (see <see cref="GetCustomizedString"/>).
/// </summary>
public class ResourceCustomizer
{
    private readonly Dictionary<string, string> m_Strings = new(StringComparer.Ordinal);

    public void SetCustomizedString(string name, string customizedText)
    {
        if (customizedText == null) m_Strings.Remove(name);
        else m_Strings[name] = customizedText;
    }

    /// <summary>The customized text for the name, or null when none was set.</summary>
    public string GetCustomizedString(string name) => m_Strings.TryGetValue(name, out var text) ? text : null;

    public void ResetCustomizedString(string name) => m_Strings.Remove(name);

    public void ResetAllCustomizedStrings() => m_Strings.Clear();
}
