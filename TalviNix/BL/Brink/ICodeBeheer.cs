namespace TalviNix.BL.Brink;

/// <summary>
/// Manages the code lists (per kind) of the program's code table.
/// </summary>
public interface ICodeBeheer
{
    string Naam { get; }

    /// <summary>
    /// True when the code table can be used; with <paramref name="melden"/> the user is told when
    /// it cannot.
    /// </summary>
    bool CodeTabelBestaat(bool melden);

    string[] GeefCodeSoorten();

    /// <summary>
    /// The list of a kind (read again from the database when <paramref name="opnieuwLezen"/>).
    /// </summary>
    BCodeLijst GeefCodeLijst(string soort, bool opnieuwLezen);

    /// <summary>
    /// Writes what changed in the list.
    /// </summary>
    void Opslaan(BCodeLijst lijst);

    /// <summary>
    /// Forgets the changes of the list: it is read again next time.
    /// </summary>
    void Reset(BCodeLijst lijst);

    int ToevoegenCode(string soort, string categorie, string omschrijving, string code);

    void HernoemCodeLijst(string soortOud, string soortNieuw);

    void VerwijderCodeLijst(string soort);
}
