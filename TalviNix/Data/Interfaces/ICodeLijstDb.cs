using TalviNix.BL.Brink;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// De opslag van de codelijsten (code, categorie en omschrijving per codesoort).
/// </summary>
public interface ICodeLijstDb
{
    bool Initialized { get; }

    void Initialize(string? location = null);

    string[] LeesCodeSoorten();

    BCodeLijst LeesCodeLijst(string codeSoort);

    /// <returns>Het id van de nieuwe code, of 0 bij een fout.</returns>
    int ToevoegenCode(string soort, string categorie, string omschrijving, string code);

    int HerschrijfCode(BCode code);

    int VerwijderCode(int id, string soort);

    int VerwijderCodeSoort(string soort);

    int HernoemCodeSoort(string soortOud, string soortNieuw);
}
