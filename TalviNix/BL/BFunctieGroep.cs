using System.Collections.Generic;

namespace TalviNix.BL;

/// <summary>A group of functions (a menu of the application).</summary>
public class BFunctieGroep
{
    public BFunctieGroep(int id, string code, string omschrijving)
    {
        _Id = id;
        _Code = code ?? string.Empty;
        _Omschrijving = omschrijving ?? string.Empty;
    }

    public int _Id { get; }

    public string _Code { get; }

    public string _Omschrijving { get; }

    public List<BFunctie> _Functies { get; } = new();
}
