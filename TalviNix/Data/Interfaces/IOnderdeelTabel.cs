/*
 * Declares code and existence checks for a project's parts, reading, writing and deleting them,
 * and reserving and releasing a part for a user.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// De tabel met de onderdelen van een project.
/// </summary>
public interface IOnderdeelTabel
{
    bool CodeBestaat(string code, BOnderdeel onderdeel);

    bool OnderdeelBestaat(BOnderdeel onderdeel);

    void LeesOnderdeelPrj();

    void SchrijfOnderdelen();

    void SchrijfOnderdeel(BOnderdeel onderdeel);

    void HerSchrijfOnderdeel(BOnderdeel onderdeel);

    void VerwijderOnderdeel(int ondid);

    /// <summary>
    /// Takes a candidate user and a force flag, and returns a string.
    /// </summary>
    string OnderdeelReserveren(BOnderdeel onderdeel, string kandidaatGebruiker, bool forceren);

    void OnderdeelVrijgeven(BOnderdeel onderdeel, string gebruiker);
}
