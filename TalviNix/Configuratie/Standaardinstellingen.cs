/*
 * Reads the embedded default settings JSON into a dictionary keyed by top-level property name.
 * Each value goes through VulMappenIn, which replaces a leading folder token with the current
 * user's actual folder. Lees reads the resource anew on every call.
 */
using Newtonsoft.Json.Linq;

namespace TalviNix.Configuratie;

/// <summary>
/// The default settings shipped with the program (Standaardinstellingen.json, embedded). Folder
/// values may start with {MyDocuments}, {ApplicationData} or {Temp}, replaced by that folder of the
/// current user.
/// </summary>
public static class Standaardinstellingen
{
    private const string c_Resource = "TalviNix.Configuratie.Standaardinstellingen.json";

    public static IDictionary<string, JToken> Lees()
    {
        // A resource that is not embedded throws, rather than giving empty defaults.
        using var stream = typeof(Standaardinstellingen).Assembly.GetManifestResourceStream(c_Resource)
                           ?? throw new InvalidOperationException(c_Resource + " is not embedded");
        using var reader = new StreamReader(stream);
        var json = JObject.Parse(reader.ReadToEnd());

        return json.Properties().ToDictionary(p => p.Name, p => VulMappenIn(p.Value));
    }

    private static JToken VulMappenIn(JToken waarde)
    {
        // Only top-level string values are rewritten. Numbers, objects and arrays pass through
        // unchanged, including any strings nested inside them.
        if (waarde.Type != JTokenType.String)
        {
            return waarde;
        }

        var tekst = (string)waarde!;
        var mappen = new Dictionary<string, string>
        {
            ["{MyDocuments}"] = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
            ["{ApplicationData}"] = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            ["{Temp}"] = Path.GetTempPath().TrimEnd(Path.DirectorySeparatorChar),
        };
        // At most one token can match, since none is a prefix of another. In the rest of the
        // value, backslashes become the platform separator. For example, "{Temp}\Logs\X" becomes
        // the temp folder followed by "/Logs/X" where the separator is '/'.
        foreach (var map in mappen.Where(m => tekst.StartsWith(m.Key, StringComparison.Ordinal)))
        {
            return map.Value + tekst.Substring(map.Key.Length).Replace('\\', Path.DirectorySeparatorChar);
        }

        return waarde;
    }
}
