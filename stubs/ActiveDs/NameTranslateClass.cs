// Stand-in for Interop.ActiveDs (the Active Directory COM interop; not served here). There is no
// directory on this machine: the names are answered from the local machine's users (getent passwd).

using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Interop.ActiveDs;

/// <summary>
/// Translates a directory name from one format to another: a distinguished name (type 1, e.g.
/// "CN=Jan Jansen,CN=Users,DC=corp,DC=local") set with Set is read back with Get in the NT4 form
/// (type 3, "DOMAIN\login", e.g. "CORP\jjansen"). The domain is the first DC part of the name; the
/// login is the local user whose login name or full name is the CN part.
/// </summary>
public class NameTranslateClass
{
    private const int c_Type1779 = 1;
    private const int c_TypeNT4 = 3;

    private string m_Naam;

    public void Set(int lnSetType, string bstrADsPath)
    {
        if (lnSetType != c_Type1779)
        {
            throw new NotSupportedException($"Name type {lnSetType} is not supported; only distinguished names (1) are.");
        }
        m_Naam = bstrADsPath;
    }

    public string Get(int lnFormatType)
    {
        if (lnFormatType != c_TypeNT4)
        {
            throw new NotSupportedException($"Name type {lnFormatType} is not supported; only NT4 names (3) are.");
        }

        // The parts are split at commas that are not escaped with a backslash.
        List<KeyValuePair<string, string>> delen = Regex.Split(m_Naam ?? string.Empty, @"(?<!\\),")
            .Select(deel => deel.Split(new[] { '=' }, 2))
            .Where(deel => deel.Length == 2)
            .Select(deel => new KeyValuePair<string, string>(deel[0].Trim(), Regex.Replace(deel[1].Trim(), @"\\(.)", "$1")))
            .ToList();
        string cn = delen.FirstOrDefault(d => d.Key.Equals("CN", StringComparison.OrdinalIgnoreCase)).Value;
        string domein = delen.FirstOrDefault(d => d.Key.Equals("DC", StringComparison.OrdinalIgnoreCase)).Value;

        string login = cn == null ? null : LokaleGebruikers()
            .Where(g => g.Login.Equals(cn, StringComparison.OrdinalIgnoreCase) || g.VolledigeNaam.Equals(cn, StringComparison.OrdinalIgnoreCase))
            .Select(g => g.Login)
            .FirstOrDefault();
        if (login == null || domein == null)
        {
            throw new COMException($"The name \"{m_Naam}\" is not found.");
        }
        return domein.ToUpperInvariant() + "\\" + login;
    }

    /// <summary>
    /// The users of the local machine from "getent passwd": login name and full name (the first
    /// comma part of the GECOS field).
    /// </summary>
    private static List<(string Login, string VolledigeNaam)> LokaleGebruikers()
    {
        ProcessStartInfo startInfo = new ProcessStartInfo("getent", "passwd")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            CreateNoWindow = true
        };
        using Process proces = Process.Start(startInfo);
        string uitvoer = proces.StandardOutput.ReadToEnd();
        proces.WaitForExit();

        return uitvoer.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
            .Select(regel => regel.Split(':'))
            .Where(velden => velden.Length >= 5)
            .Select(velden => (velden[0], velden[4].Split(',')[0]))
            .ToList();
    }
}
