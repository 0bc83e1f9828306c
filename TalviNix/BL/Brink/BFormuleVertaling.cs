using System.Text;

namespace TalviNix.BL.Brink;

/// <summary>
/// Translates the function names in a formula between the standard names a formula is stored
/// with and the local names the user sees. Only a name followed by '(' is a function name;
/// names between [ ] and names that are the same in both forms stay as they are.
/// </summary>
public class BFormuleVertaling
{
    private readonly List<BBrinkFormule.BFunctienaamVertaling> m_Functienamen;

    private BFormuleVertaling(List<BBrinkFormule.BFunctienaamVertaling> functienamen, string taal)
    {
        m_Functienamen = functienamen ?? new List<BBrinkFormule.BFunctienaamVertaling>();
        _Taal = taal ?? string.Empty;
    }

    /// <summary>
    /// The language the local names are in (empty for Dutch).
    /// </summary>
    public string _Taal { get; }

    public static BFormuleVertaling Create(List<BBrinkFormule.BFunctienaamVertaling> functienamen, string taal) => new(functienamen, taal);

    public string VertaalFunctienaamNaarLokaal(string naam) => Vertaal(naam, true);

    public string VertaalFormuleNaarLokaal(string formule) => VertaalFormule(formule, true);

    public string VertaalFormuleNaarStd(string formule) => VertaalFormule(formule, false);

    /// <summary>
    /// The other form of a function name (not case sensitive); a name without another form is
    /// given back as it is.
    /// </summary>
    private string Vertaal(string naam, bool naarLokaal)
    {
        if (string.IsNullOrEmpty(naam))
        {
            return naam ?? string.Empty;
        }

        foreach (BBrinkFormule.BFunctienaamVertaling vertaling in m_Functienamen)
        {
            string van = naarLokaal ? vertaling._NaamStd : vertaling._NaamLokaal;
            string naar = naarLokaal ? vertaling._NaamLokaal : vertaling._NaamStd;
            if (string.Equals(van, naam, StringComparison.OrdinalIgnoreCase))
            {
                return string.Equals(van, naar, StringComparison.OrdinalIgnoreCase) ? naam : naar;
            }
        }

        return naam;
    }

    private string VertaalFormule(string formule, bool naarLokaal)
    {
        if (string.IsNullOrEmpty(formule))
        {
            return formule ?? string.Empty;
        }

        var resultaat = new StringBuilder(formule.Length);
        int i = 0;
        while (i < formule.Length)
        {
            char c = formule[i];
            if (c == '[')
            {
                int einde = formule.IndexOf(']', i);
                einde = einde < 0 ? formule.Length : einde + 1;
                resultaat.Append(formule, i, einde - i);
                i = einde;
            }
            else if (char.IsLetter(c) || c == '_')
            {
                int start = i;
                while (i < formule.Length && (char.IsLetterOrDigit(formule[i]) || formule[i] == '_'))
                {
                    i++;
                }

                string naam = formule.Substring(start, i - start);
                int volgend = i;
                while (volgend < formule.Length && char.IsWhiteSpace(formule[volgend]))
                {
                    volgend++;
                }

                resultaat.Append(volgend < formule.Length && formule[volgend] == '(' ? Vertaal(naam, naarLokaal) : naam);
            }
            else
            {
                resultaat.Append(c);
                i++;
            }
        }

        return resultaat.ToString();
    }
}
