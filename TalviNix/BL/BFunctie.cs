/*
 * Holds a read-only application function: id, code, group, description, module and order position.
 */
namespace TalviNix.BL;

/// <summary>A function of the application that can be granted to roles.</summary>
public class BFunctie
{
    public BFunctie(int id, string code, int functieGroepId, string omschrijving, string module, int volgorde)
    {
        _Id = id;
        // Null texts become empty strings, so readers need no null checks.
        _Code = code ?? string.Empty;
        _FunctieGroepId = functieGroepId;
        _Omschrijving = omschrijving ?? string.Empty;
        _Module = module ?? string.Empty;
        _Volgorde = volgorde;
    }

    public int _Id { get; }

    public string _Code { get; }

    public int _FunctieGroepId { get; }

    public string _Omschrijving { get; }

    public string _Module { get; }

    public int _Volgorde { get; }
}
