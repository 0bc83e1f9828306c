/*
 * Declares reading, writing and deleting the comment lines of an estimate, singly or in bulk. Both
 * write methods can limit themselves to changes through alleenWijzigingen.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// De tabel met de commentaarregels van een begroting.
/// </summary>
public interface ICmtTabel
{
    BCommentaar? LeesCommentaar(int cmtidVergelijk, IBegroting begroting);

    void SchrijfCommentaar(BCommentaar commentaar, bool alleenWijzigingen);

    void VerwijderCommentaar(int id);

    void SchrijfCommentaarRegels(IEnumerable<BCommentaar> commentaarRegels, bool alleenWijzigingen);

    void Sluiten();

    void VerwijderCommentaren(IEnumerable<int> regelIds);
}
